/*
 * Material property drawer that draws a collapsible category header from its fields, driven by the
 * property's float value. Its heights are always negative, which shrinks the space the inspector
 * reserves.
 */
using UnityEngine;
using UnityEditor;
using Norsaza.Constants;

namespace Norsaza.StyledGUI
{
    public class StyledHeaderDrawer : MaterialPropertyDrawer
    {
        public bool isEnabled = true;
        public string category = "Advanced Settings";
        public string colapsable = "_AdvancedCategoryFoldout";
        public string infoText = "";
        public float top = 0;
        public float down = 0;

        public override void OnGUI(Rect position, MaterialProperty prop, string label, MaterialEditor materialEditor)
        {
            int collapsed = (int)prop.floatValue;
            // With isEnabled, the header is drawn only when the truncated value is odd, such as 1
            // or 3. A value of 2 hides it, and so does -1, because the C# remainder keeps the
            // sign. Without isEnabled, the header is always drawn.
            bool canDraw = isEnabled == true ? ((int)prop.floatValue % 2 == 1) : true;

            if (canDraw == true)
            {
                StyledGUI.DrawCategory(position, category, colapsable);

                position.yMin = position.yMax - 6;

                // The info text appears only for exactly 1, so a value of 3 draws the header
                // without it.
                if (collapsed == 1)
                {
                    if (infoText != "")
                    {
                        EditorGUI.PrefixLabel(position, new GUIContent(infoText), Constant.HeaderStyle);
                    }
                }
            }
        }

        public override float GetPropertyHeight(MaterialProperty prop, string label, MaterialEditor editor)
        {
            int collapsed = (int)prop.floatValue;

            // A value of 1 gives -20; every other value, including 0 and 3, gives -36.
            if (collapsed == 1)
            {
                return -20;
            }
            else
            {
                return -36;
            }
        }
    }
}
