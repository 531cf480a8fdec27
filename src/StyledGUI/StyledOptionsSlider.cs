using UnityEngine;
using UnityEditor;

namespace Norsaza.StyledGUI
{
    public class StyledOptionsSlider
    {
        /// <summary>
        /// A slider on prop from min to max, its ends labelled nameMin and nameMax, and the point val
        /// labelled nameVal when that is not empty.
        /// </summary>
        public static void DrawSlider(Rect position, MaterialProperty prop, string label, Material material, string nameMin, string nameMax, string nameVal, float min, float max, float val, float top, float down)
        {
            position.yMin += top;
            position.yMax -= down;

            Rect slider = EditorGUI.PrefixLabel(position, new GUIContent(label));
            prop.floatValue = EditorGUI.Slider(slider, prop.floatValue, min, max);

            EditorGUI.LabelField(slider, nameMin);
            EditorGUI.LabelField(slider, nameMax, new GUIStyle("MiniLabel") { alignment = TextAnchor.UpperRight });

            if (nameVal != "")
            {
                slider.xMin += slider.width * (val - min) / (max - min);
                EditorGUI.LabelField(slider, nameVal);
            }
        }
    }
}
