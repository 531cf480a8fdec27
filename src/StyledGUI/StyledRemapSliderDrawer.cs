/*
 * Material property drawer that forwards its min and max range and its top and down offsets to
 * RangeSlider.Draw, with the target cast as Material. The height is 16 pixels, or -20 when the
 * target's ToString equals a fixed string.
 */
using UnityEngine;
using UnityEditor;

namespace Norsaza.StyledGUI
{
    public class StyledRemapSliderDrawer : MaterialPropertyDrawer
    {
        public float min = 0;
        public float max = 1;
        public float top = 2;
        public float down = 0;

        public override void OnGUI(Rect position, MaterialProperty prop, string label, MaterialEditor editor)
        {
            RangeSlider.Draw(position, prop, label, editor.target as Material, min, max, top, down);
        }

        public override float GetPropertyHeight(MaterialProperty prop, string label, MaterialEditor editor)
        {
            if (editor.target.ToString() == "UnityEngine.Material (UnityEngine.Object)")
            {
                return -20;
            }
            else
            {
                return 16;
            }
        }
    }
}
