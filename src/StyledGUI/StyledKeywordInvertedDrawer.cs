/*
 * Works like the keyword drawer but calls the inverted StyledKeyword toggles whenever parents are
 * set. With parentsStr "-" it falls back to the ordinary, non-inverted DrawToggle. Only the first
 * entry of the keyword and property lists is used.
 */
using UnityEngine;
using UnityEditor;

namespace Norsaza.StyledGUI
{
    public class StyledKeywordInvertedDrawer : MaterialPropertyDrawer
    {
        public string parentsStr = "-";
        public string propertiesStr = "-";
        public string keywordsStr = "-";

        public override void OnGUI(Rect position, MaterialProperty prop, string label, MaterialEditor materialEditor)
        {
            Material material = (Material)materialEditor.target;

            string[] parents = parentsStr.Split(","[0]);
            string[] properties = propertiesStr.Split(","[0]);
            string[] keywords = keywordsStr.Split(","[0]);

            if (parents[0] == "-")
            {
                StyledKeyword.DrawToggle(position, prop, label, material, keywords[0]);
            }
            else
            {
                // A properties value other than "-" selects the variant that also takes
                // properties[0]. Both branches pass the whole parentsStr string.
                if (properties[0] == "-")
                {
                    StyledKeyword.DrawToggleInverted(position, prop, label, material, keywords[0], parentsStr);
                }
                else
                {
                    StyledKeyword.DrawToggleWithPropertyInverted(position, prop, label, material, keywords[0], properties[0], parentsStr);
                }
            }
        }

        public override float GetPropertyHeight(MaterialProperty prop, string label, MaterialEditor editor)
        {
            return 16;
        }
    }
}
