using UnityEngine;
using UnityEditor;

namespace Norsaza.StyledGUI
{
    public class MinMaxSlider
    {
        /// <summary>
        /// A min-max slider labelled reference, showing the range from minRemap to maxRemap.
        /// </summary>
        public static void Draw(Rect position, string category, string helpBox, float minRemap, float maxRemap, string reference, string type, float top, float down)
        {
            position.yMin += top;
            position.yMax -= down;

            EditorGUI.MinMaxSlider(position, reference, ref minRemap, ref maxRemap, minRemap, maxRemap);
        }
    }
}
