using UnityEngine;
using UnityEditor;
using Norsaza.Constants;

namespace Norsaza.StyledGUI
{
    public class StyledGUI
    {
        /// <summary>
        /// Reads the integer stored under name in data, written as name=value entries separated by
        /// ";" (for example "Name=1;R=0"). A missing name, or a value that is not an integer, gives
        /// the default.
        /// </summary>
        public static int ExtractValue(string data, string name, int defaultValue = 0)
        {
            foreach (string entry in data.Split(';'))
            {
                string[] pair = entry.Split('=');

                if (pair.Length == 2 && pair[0] == name)
                {
                    int value;

                    return int.TryParse(pair[1], out value) ? value : defaultValue;
                }
            }

            return defaultValue;
        }

        public static void DrawCategory(Rect position, string category, string collapsable)
        {
            EditorGUI.DrawRect(position, Constant.CategoryColor);
            EditorGUI.DrawRect(new Rect(position.x, position.yMax - 1, position.width, 1), Constant.LineColor);
            EditorGUI.LabelField(position, category, Constant.TitleStyle);
        }
    }
}
