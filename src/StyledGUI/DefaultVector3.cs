using UnityEngine;
using UnityEditor;

namespace Norsaza.StyledGUI
{
    public class DefaultVector3
    {
        /// <summary>
        /// A field of the first three components of prop; the others are kept.
        /// </summary>
        public static void Draw(Rect position, MaterialProperty prop, string label, MaterialEditor editor, Material material, float space, float top, float down)
        {
            Vector4 value = prop.vectorValue;
            Vector3 shown = EditorGUI.Vector3Field(DefaultVector4.FieldRect(position, label, space, top, down), "", new Vector3(value.x, value.y, value.z));
            prop.vectorValue = new Vector4(shown.x, shown.y, shown.z, value.w);
        }
    }
}
