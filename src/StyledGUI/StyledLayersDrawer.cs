/*
 * Material property drawer that hands texture drawing to Layers.Draw and picks the row height from
 * two checks the editor makes on the label.
 */
using UnityEngine;
using UnityEditor;

namespace Norsaza.StyledGUI
{
    public class StyledLayersDrawer : MaterialPropertyDrawer
    {
        public float top = 2;
        public float down = 0;

        public override void OnGUI(Rect position, MaterialProperty prop, string label, MaterialEditor materialEditor)
        {
            Layers.Draw(position, prop, label, materialEditor, top, down);
        }

        public override float GetPropertyHeight(MaterialProperty prop, string label, MaterialEditor editor)
        {
            // Heights: a single texture with scale and offset gets 0, a single texture without
            // them gets 16, a non-single texture with scale and offset gets 64, and neither gets
            // 0. So the 64-pixel block is reserved in only one case.
            if (editor.IsSingleTextureProperty(label))
            {
                if (editor.IsTextureWithScaleOffsetProperty(label))
                {
                    return 0;
                }
                else
                {
                    return 16;
                }
            }
            else
            {
                if (editor.IsTextureWithScaleOffsetProperty(label))
                {
                    return 64;
                }
                else
                {
                    return 0;
                }
            }
        }
    }
}
