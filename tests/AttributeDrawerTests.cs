/*
 * Checks the serialized-property attribute drawers in two ways: it matches the lines their OnGUI
 * prints, captured by Host.Drawn, and it reads GetPropertyHeight for the same value. Each draw and
 * each height check builds a fresh SerializedProperty. Its stringValue holds semicolon-separated
 * key=value pairs, and the tests change those keys to switch parts of the drawer on and off. The
 * expected coordinates and heights in the assertions pin the exact layout each drawer produces for
 * a given attribute setup.
 */
using Norsaza.StyledGUI;
using UnityEditor;
using UnityEngine;
using Xunit;

namespace Norsaza.Tests
{
    public class AttributeDrawerTests
    {
        /// <summary>
        /// Every draw uses the same 400 by 16 rect at the origin, so the x, y, w and h in the
        /// expected lines come straight from the drawer's own offsets.
        /// </summary>
        static readonly Rect Line = new Rect(0, 0, 400, 16);
        static readonly GUIContent Label = new GUIContent("field");

        /// <summary>
        /// Host.Drawn redirects standard output during the one OnGUI call, so this returns only
        /// what that call printed.
        /// </summary>
        static string Draw(PropertyDrawer drawer, string value)
        {
            return Host.Drawn(() => drawer.OnGUI(Line, new SerializedProperty { stringValue = value }, Label));
        }

        static float Height(PropertyDrawer drawer, string value)
        {
            return drawer.GetPropertyHeight(new SerializedProperty { stringValue = value }, Label);
        }

        [Fact]
        public void DisplayDrawsHelpBoxWhenOpenAndInfoTextWhenCollapsed()
        {
            // Header, category and help box are all set, so with the Name key at 1 both the help
            // box text and the category label are expected, at height 12.
            var attribute = new StyledDisplay { category = "Main", hasHeader = true, hasHelpBox = true, helpBox = "Help", type = "Warning", infoText = "Info" };
            var drawer = new StyledDisplayAttributeDrawer { attribute = attribute };

            string open = Draw(drawer, "Name=1");
            Assert.Contains("EditorGUI.HelpBox (x:0, y:0, w:400, h:16) \"Help\" = Warning", open);
            Assert.Contains("\"Main\"", open);
            Assert.Equal(12, Height(drawer, "Name=1"));

            // With Name at 0 the help box is gone and the info text is drawn as a prefix label at
            // y 10, and the height falls to -20.
            string collapsed = Draw(drawer, "Name=0");
            Assert.DoesNotContain("HelpBox", collapsed);
            Assert.Contains("PrefixLabel (x:0, y:10, w:400, h:6) \"Info\"", collapsed);
            Assert.Equal(-20, Height(drawer, "Name=0"));

            // An empty help box text counts as no help box for height, so the open value gives the
            // same -20 as the collapsed one.
            attribute.helpBox = "";
            Assert.Equal(-20, Height(drawer, "Name=1"));
            // With the help box off, only the Name key changes the height: -20 at 0 and 0 at 1.
            // Dropping the header too gives -8 and an empty draw.
            attribute.hasHelpBox = false;
            Assert.Equal(-20, Height(drawer, "Name=0"));
            Assert.Equal(0, Height(drawer, "Name=1"));
            attribute.hasHeader = false;
            Assert.Equal(-8, Height(drawer, "Name=1"));
            Assert.Empty(Draw(drawer, "Name=1"));
        }

        [Fact]
        public void LayersDrawARowForEachTypeKeyAtOne()
        {
            var drawer = new StyledLayersAttributeDrawer
            {
                attribute = new StyledLayers { type = "Main", reference = "Layer", typeR = "R", referenceR = "Red", textureR = "_Mask", typeG = "G", typeB = "B", typeA = "A", hasAtlasIndex = true }
            };
            // Only Main and R are 1, so two rows are expected: the Layer reference, and Red with
            // its mask texture and atlas index. Together they report a height of 32.
            string value = "Main=1;R=1;G=0;B=0;A=0";

            string output = Draw(drawer, value);

            // Split yields one more piece than there are newlines, so subtracting one counts the
            // printed lines.
            Assert.Equal(2, output.Split('\n').Length - 1);
            Assert.Contains("\"Layer\"", output);
            Assert.Contains("\"Red\" = _Mask | Atlas Index", output);
            Assert.Equal(32, Height(drawer, value));
        }

        [Fact]
        public void RemapTakesRoomOnlyWhenItsTypeKeyIsOne()
        {
            var drawer = new StyledRemapAttributeDrawer { attribute = new StyledRemap { reference = "Remap", type = "T", minRemap = 0.1f, maxRemap = 0.9f } };

            Assert.Contains("MinMaxSlider (x:0, y:2, w:400, h:16) \"Remap\" = 0.1..0.9", Draw(drawer, "T=1"));
            Assert.Equal(16, Height(drawer, "T=1"));
            // An empty value has no T key, so the remap row takes no height at all.
            Assert.Equal(0, Height(drawer, ""));
        }

        [Fact]
        public void LayersDrawerDrawsASingleTextureOnOneLine()
        {
            // With NoScaleOffset only the mini thumbnail is drawn, at y 2 and height 14, and the
            // drawer reports 16. Clearing the flag adds the scale and offset fields, and the
            // reported height becomes 0.
            var (prop, editor) = Host.Material(MaterialProperty.PropType.Texture);
            prop.flags = MaterialProperty.PropFlags.NoScaleOffset;
            var drawer = new StyledLayersDrawer();

            string output = Host.Drawn(() => drawer.OnGUI(Line, prop, "Prop", editor));

            Assert.Contains("TexturePropertyMiniThumbnail (x:0, y:2, w:400, h:14) \"Prop\"", output);
            Assert.DoesNotContain("ScaleOffset", output);
            Assert.Equal(16, drawer.GetPropertyHeight(prop, "Prop", editor));
            prop.flags = MaterialProperty.PropFlags.None;
            Assert.Contains("TextureScaleOffsetProperty", Host.Drawn(() => drawer.OnGUI(Line, prop, "Prop", editor)));
            Assert.Equal(0, drawer.GetPropertyHeight(prop, "Prop", editor));
        }
    }
}
