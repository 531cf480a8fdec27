/*
 * Settings for StyledLayersAttributeDrawer, set in the attribute's initializer: a type and
 * reference for the main row, and a type, reference and texture name for each of the R, G, B and A
 * rows.
 */
using UnityEngine;

namespace Norsaza.StyledGUI
{
    /// <summary>
    /// Marks a string field for StyledLayersAttributeDrawer: the main row and one row a channel.
    /// </summary>
    public class StyledLayers : PropertyAttribute
    {
        public string type = "";
        public string typeR = "";
        public string typeG = "";
        public string typeB = "";
        public string typeA = "";
        public string category = "";
        public string helpBox = "";
        public string reference = "";
        public string referenceR = "";
        public string referenceG = "";
        public string referenceB = "";
        public string referenceA = "";
        public string textureR = "";
        public string textureG = "";
        public string textureB = "";
        public string textureA = "";
        /// <summary>
        /// top and down are the gaps above and below a row, as Layers.Draw takes them;
        /// hasAtlasIndex matches that method's mode 2 column.
        /// </summary>
        public float top = 0;
        public float down = 0;
        public bool hasAtlasIndex = false;
    }
}
