using UnityEngine;
using UnityEditor;

namespace Norsaza.StyledGUI
{
    public class DefaultColor
    {
        /// <summary>
        /// A colour field for prop; the colour property called name on prop's target materials is
        /// kept equal to it.
        /// </summary>
        public static void Draw(Rect position, MaterialProperty prop, string label, string name)
        {
            prop.colorValue = EditorGUI.ColorField(position, label, prop.colorValue);

            foreach (Material material in prop.targets)
            {
                material.SetColor(name, prop.colorValue);
            }
        }
    }
}
