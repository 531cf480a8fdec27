using UnityEngine;
using UnityEditor;

namespace Norsaza.StyledGUI
{
    public class EmissiveIntensity
    {
        /// <summary>
        /// A float field for prop, editable only while the reference keyword is on for the material.
        /// top and down are the gaps above and below the field.
        /// </summary>
        public static void Draw(Rect position, MaterialProperty prop, string label, Material material, string reference, float top, float down)
        {
            position.yMin += top;
            position.yMax -= down;

            EditorGUI.BeginDisabledGroup(material.IsKeywordEnabled(reference) == false);
            prop.floatValue = EditorGUI.FloatField(position, label, prop.floatValue);
            EditorGUI.EndDisabledGroup();
        }
    }
}
