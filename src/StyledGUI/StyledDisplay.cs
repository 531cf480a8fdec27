using UnityEngine;

namespace Norsaza.StyledGUI
{
    /// <summary>
    /// Marks a string field for StyledDisplayAttributeDrawer, as in
    /// [StyledDisplay(category = "Main", hasHeader = true)].
    /// </summary>
    public class StyledDisplay : PropertyAttribute
    {
        public bool hasHeader = false;
        public bool hasHelpBox = false;
        public string category = "";
        public string collapsable = "";
        public string helpBox = "";
        public string type = "";
        public string infoText = "";
    }
}
