/*
 * Material property drawer that turns comma-separated settings into a keyword toggle through
 * StyledKeyword. The value "-" marks an unset list. Only the first keyword and the first property
 * are used, while the parent list is passed on unsplit.
 */
using UnityEngine;
using UnityEditor;

namespace Norsaza.StyledGUI
{
    public class StyledKeywordDrawer : MaterialPropertyDrawer
    {
        public string allParentOnStr = "";
        public string parentsStr = "-";
        public string propertiesStr = "-";
        public string keywordsStr = "-";

        public override void OnGUI(Rect position, MaterialProperty prop, string label, MaterialEditor materialEditor)
        {
            Material material = (Material)materialEditor.target;

            string[] parents = parentsStr.Split(","[0]);
            string[] properties = propertiesStr.Split(","[0]);
            string[] keywords = keywordsStr.Split(","[0]);

            // A non-empty allParentOnStr takes priority over parents and properties, and the
            // method returns right after drawing its toggle.
            if(allParentOnStr != "")
            {
                StyledKeyword.DrawToggle(position, prop, label, material, keywords[0], allParentOnStr);
                return;
            }

            if (parents[0] == "-")
            {
                StyledKeyword.DrawToggle(position, prop, label, material, keywords[0]);
            }
            else
            {
                // With parents set, a property name selects DrawToggleWithProperty; otherwise a
                // plain toggle gets the parent list. For example, parentsStr "A,B" with
                // propertiesStr "-" draws a toggle for keywords[0] with "A,B".
                if (properties[0] == "-")
                {
                    StyledKeyword.DrawToggle(position, prop, label, material, keywords[0], parentsStr);
                }
                else
                {
                    StyledKeyword.DrawToggleWithProperty(position, prop, label, material, keywords[0], properties[0], parentsStr);
                }
            }
        }

        public override float GetPropertyHeight(MaterialProperty prop, string label, MaterialEditor editor)
        {
            return 16;
        }
    }
}
