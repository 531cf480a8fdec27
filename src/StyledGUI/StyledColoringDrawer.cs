/*
 * Material property drawer that hands every property to DefaultColor.Draw with the fixed name
 * "_Color" and always reserves one 16-pixel row.
 */
using UnityEngine;
using UnityEditor;

namespace Norsaza.StyledGUI
{
    public class StyledColoringDrawer : MaterialPropertyDrawer
    {
        public override void OnGUI(Rect position, MaterialProperty prop, string label, MaterialEditor materialEditor)
        {
            DefaultColor.Draw(position, prop, label, "_Color");
        }

        public override float GetPropertyHeight(MaterialProperty prop, string label, MaterialEditor editor)
        {
            return 16;
        }
    }
}
