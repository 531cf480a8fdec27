/*
 * Settings for StyledRemapAttributeDrawer, set in the attribute's initializer; minRemap and
 * maxRemap both default to 0, which is an empty range.
 */
using UnityEngine;

namespace Norsaza.StyledGUI
{
    /// <summary>
    /// Marks a string field for StyledRemapAttributeDrawer.
    /// </summary>
    public class StyledRemap : PropertyAttribute
    {
        public bool hasHelpBox = false;
        public string category = "";
        public string helpBox = "";
        public string reference = "";
        public string type = "";
        public float minRemap = 0;
        public float maxRemap = 0;
    }
}
