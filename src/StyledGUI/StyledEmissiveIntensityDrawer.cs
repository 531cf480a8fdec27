/*
 * Material property drawer that passes its reference keyword and top and down offsets to
 * EmissiveIntensity.Draw. It skips drawing when the target's ToString equals a fixed string, and
 * the height stays 16 either way.
 */
using UnityEngine;
using UnityEditor;

namespace Norsaza.StyledGUI
{
    public class StyledEmissiveIntensityDrawer : MaterialPropertyDrawer
    {
        public string reference = "EMISSION";
        public float top = 2;
        public float down = 0;

        public override void OnGUI(Rect position, MaterialProperty prop, string label, MaterialEditor editor)
        {
            if (editor.target.ToString() != "UnityEngine.Material (UnityEngine.Object)")
            {
                EmissiveIntensity.Draw(position, prop, label, editor.target as Material, reference, top, down);
            }
        }

        public override float GetPropertyHeight(MaterialProperty prop, string label, MaterialEditor editor)
        {
            return 16;
        }

        public float ConvertEvToLuminance(float ev)
        {
            // Each step of ev doubles the result: ev 3 gives 2^0 * 20 = 20, and ev 5 gives 80.
            return Mathf.Pow(2f, ev - 3) * 20f;
        }
    }
}
