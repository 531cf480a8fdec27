/*
 * Material property drawer that passes its defaults to StyledOptionsSlider.DrawSlider: the end
 * names "radial" and "triplanar", a 0 to 1 range, value 0, and top and down offsets. The row is 16
 * pixels, or -20 when the target's ToString equals a fixed string, which shrinks the layout
 * instead.
 */
using UnityEngine;
using UnityEditor;

namespace Norsaza.StyledGUI
{
    public class StyledOptionsSliderDrawer : MaterialPropertyDrawer
    {
        public string nameMin = "radial";
        public string nameMax = "triplanar";
        public string nameVal = "";
        public float min = 0;
        public float max = 1;
        public float val = 0;
        public float top = 0;
        public float down = -2;


        public override void OnGUI(Rect position, MaterialProperty prop, string label, MaterialEditor editor)
        {
            StyledOptionsSlider.DrawSlider(position, prop, label, editor.target as Material, nameMin, nameMax, nameVal, min, max, val, top, down);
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
