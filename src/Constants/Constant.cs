/*
 * Shared editor colors and GUI styles. Every getter builds a new Color or GUIStyle on each access,
 * so a caller can change what it receives without affecting other callers, at the cost of one
 * allocation per call.
 */
using UnityEngine;
using UnityEditor;

namespace Norsaza.Constants
{
    public static class Constant
    {
        // Colors

        public static Color CategoryColor
        {
            // The dark (pro) skin gets the stronger orange and the light skin a paler one. The
            // choice is made on every call, so a skin switch takes effect at once.
            get { return EditorGUIUtility.isProSkin ? new Color(0.90f, 0.30f, 0.05f) : new Color(0.90f, 0.50f, 0.30f); }
        }

        public static Color LineColor
        {
            get { return new Color(1f, 1f, 1f, 0.2f); }
        }

        public static Color ColorDarkGray
        {
            get { return new Color(0.5f, 0.5f, 0.5f); }
        }

        public static Color ColorLightGray
        {
            get { return new Color(1f, 1f, 1f, 0.1f); }
        }

        // GUI Style

        public static GUIStyle TitleStyle
        {
            get { return new GUIStyle("BoldLabel") { border = new RectOffset(4, 4, 4, 4), fontSize = 16 }; }
        }

        public static GUIStyle HeaderStyle
        {
            get
            {
                // Built on the built-in "IN BigTitle" style. The overflow extends the box 40
                // pixels to the left and 8 below, and pulls it 10 pixels in on the right.
                return new GUIStyle("IN BigTitle")
                {
                    border = new RectOffset(4, 30, 4, 4),
                    alignment = TextAnchor.UpperRight,
                    padding = new RectOffset(0, 4, 2, 0),
                    overflow = new RectOffset(40, -10, 0, 8),
                    fontSize = 8,
                    normal = { background = Texture2D.blackTexture }
                };
            }
        }
    }
}
