/*
 * Material property drawer that forwards the property, editor, target material and its space, top
 * and down settings to DefaultVector2.Draw. The height is 16, or -20 when the target's ToString
 * matches a fixed string. The direct cast in OnGUI requires the target to be a Material.
 */
using UnityEngine;
using UnityEditor;

namespace Norsaza.StyledGUI
{
    public class StyledVector2Drawer : MaterialPropertyDrawer
    {
        public float space = 1;
        public float top = 2;
        public float down = 0;

        public override void OnGUI(Rect position, MaterialProperty prop, string label, MaterialEditor materialEditor)
        {
            Material material = (Material)materialEditor.target;

            DefaultVector2.Draw(position, prop, label, materialEditor, material, space, top, down);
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
