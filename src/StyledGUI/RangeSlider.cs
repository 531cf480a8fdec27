using UnityEngine;
using UnityEditor;

namespace Norsaza.StyledGUI
{
    public class RangeSlider
    {
        /// <summary>
        /// A min-max slider between min and max on prop's x (low end) and y (high end).
        /// </summary>
        public static void Draw(Rect position, MaterialProperty prop, string label, Material material, float min, float max, float top, float down)
        {
            position.yMin += top;
            position.yMax -= down;

            Vector4 value = prop.vectorValue;
            EditorGUI.MinMaxSlider(position, label, ref value.x, ref value.y, min, max);
            prop.vectorValue = value;
        }
    }
}
