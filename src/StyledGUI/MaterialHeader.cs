using System;
using UnityEngine;
using UnityEditor;

namespace Norsaza.StyledGUI
{
    public class MaterialHeader
    {
        /// <summary>
        /// A help box with helpBox's text; type names its message type, and any other text gives
        /// MessageType.None.
        /// </summary>
        public static void Draw(Rect position, string category, string helpBox, string type)
        {
            MessageType messageType;

            Enum.TryParse(type, out messageType);
            EditorGUI.HelpBox(position, helpBox, messageType);
        }
    }
}
