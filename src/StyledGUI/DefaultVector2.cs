using UnityEngine;
using UnityEditor;

namespace Norsaza.StyledGUI
{
    public class DefaultVector2
    {
        /// <summary>
        /// A field of the first two components of prop; the others are kept.
        /// </summary>
        public static void Draw(Rect position, MaterialProperty prop, string label, MaterialEditor editor, Material material, float space, float top, float down)
        {
            Vector4 value = prop.vectorValue;
            Vector2 shown = EditorGUI.Vector2Field(DefaultVector4.FieldRect(position, label, space, top, down), "", new Vector2(value.x, value.y));
            prop.vectorValue = new Vector4(shown.x, shown.y, value.z, value.w);
        }
    }
}
