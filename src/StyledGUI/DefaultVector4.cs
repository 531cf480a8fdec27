using UnityEngine;
using UnityEditor;

namespace Norsaza.StyledGUI
{
    public class DefaultVector4
    {
        /// <summary>
        /// A field of four components on prop.
        /// </summary>
        public static void Draw(Rect position, MaterialProperty prop, string label, MaterialEditor editor, Material material, float space, float top, float down)
        {
            prop.vectorValue = EditorGUI.Vector4Field(FieldRect(position, label, space, top, down), "", prop.vectorValue);
        }

        /// <summary>
        /// Draws the label and returns the rect of the fields, space pixels right of it; top and down
        /// are the gaps above and below.
        /// </summary>
        internal static Rect FieldRect(Rect position, string label, float space, float top, float down)
        {
            position.yMin += top;
            position.yMax -= down;

            Rect field = EditorGUI.PrefixLabel(position, new GUIContent(label));
            field.xMin += space;

            return field;
        }
    }
}
