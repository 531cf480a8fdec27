/*
 * Checks the material property drawers against a one-property material built by Host.Material.
 * Each test reads both what a draw prints and what it leaves in the material, such as enabled
 * keywords and stored floats, colors and vectors. Draw passes the property's display name as the
 * label, so the printed lines carry "Prop". Between draws the tests change the property value or
 * the material's keywords to see how the same drawer reacts. The last test calls
 * StyledGUI.ExtractValue directly to pin how key=value strings are read.
 */
using Norsaza.StyledGUI;
using UnityEditor;
using UnityEngine;
using Xunit;
using PropType = UnityEditor.MaterialProperty.PropType;

namespace Norsaza.Tests
{
    public class MaterialDrawerTests
    {
        static readonly Rect Line = new Rect(0, 0, 400, 16);

        static string Draw(MaterialPropertyDrawer drawer, MaterialProperty prop, MaterialEditor editor)
        {
            return Host.Drawn(() => drawer.OnGUI(Line, prop, prop.displayName, editor));
        }

        [Fact]
        public void HeaderDrawsForOddValuesOnly()
        {
            var (prop, editor) = Host.Material(PropType.Float);
            var drawer = new StyledHeaderDrawer { infoText = "More" };

            // With the value 1 the header prints Advanced Settings and the info text at height
            // -20. With 2 it prints nothing, and the height becomes -36.
            prop.floatValue = 1;
            string output = Draw(drawer, prop, editor);
            Assert.Contains("\"Advanced Settings\"", output);
            Assert.Contains("\"More\"", output);
            Assert.Equal(-20, drawer.GetPropertyHeight(prop, "Prop", editor));

            prop.floatValue = 2;
            Assert.Empty(Draw(drawer, prop, editor));
            Assert.Equal(-36, drawer.GetPropertyHeight(prop, "Prop", editor));
        }

        [Fact]
        public void KeywordFollowsTheToggleWhileItsParentsAreOn()
        {
            // The material starts with PARENT enabled, so CHILD follows the toggle value 1, and
            // the draw also writes that value into _Mode, the float named by propertiesStr.
            var (prop, editor) = Host.Material(PropType.Float, "PARENT");
            var material = (Material)editor.target;
            var drawer = new StyledKeywordDrawer { keywordsStr = "CHILD", parentsStr = "PARENT", propertiesStr = "_Mode" };

            prop.floatValue = 1;
            Assert.DoesNotContain("[disabled]", Draw(drawer, prop, editor));
            Assert.True(material.IsKeywordEnabled("CHILD"));
            Assert.Equal(1, material.GetFloat("_Mode"));

            // Turning the parent off greys out the toggle and disables CHILD, yet the property
            // keeps its value 1.
            material.DisableKeyword("PARENT");
            Assert.Contains("[disabled]", Draw(drawer, prop, editor));
            Assert.False(material.IsKeywordEnabled("CHILD"));
            Assert.Equal(1, prop.floatValue);

            // A parents string of "-" lets CHILD follow the toggle with no parent check.
            // allParentOnStr then requires PARENT again, and PARENT is still off here.
            drawer.parentsStr = "-";
            Draw(drawer, prop, editor);
            Assert.True(material.IsKeywordEnabled("CHILD"));

            drawer.allParentOnStr = "PARENT";
            Draw(drawer, prop, editor);
            Assert.False(material.IsKeywordEnabled("CHILD"));

            // With the toggle at 0 and no parent rules, CHILD stays off.
            prop.floatValue = 0;
            drawer.allParentOnStr = "";
            Draw(drawer, prop, editor);
            Assert.False(material.IsKeywordEnabled("CHILD"));
        }

        [Fact]
        public void InvertedKeywordIsOnlyEditableWhileNoParentIsOn()
        {
            var (prop, editor) = Host.Material(PropType.Float, "PARENT");
            var material = (Material)editor.target;
            // For the inverted drawer, any listed parent that is on (PARENT here, OTHER is never
            // set) disables the toggle and keeps CHILD off. Once none is on, the toggle value 1
            // enables CHILD.
            var drawer = new StyledKeywordInvertedDrawer { keywordsStr = "CHILD", parentsStr = "OTHER,PARENT" };
            prop.floatValue = 1;

            Assert.Contains("[disabled]", Draw(drawer, prop, editor));
            Assert.False(material.IsKeywordEnabled("CHILD"));

            material.DisableKeyword("PARENT");
            Draw(drawer, prop, editor);
            Assert.True(material.IsKeywordEnabled("CHILD"));
        }

        [Fact]
        public void ColoringKeepsColorEqualToTheProperty()
        {
            var (prop, editor) = Host.Material(PropType.Color);
            prop.colorValue = new Color(0.1f, 0.2f, 0.3f);

            // After one draw the material's _Color must equal the property color, even though the
            // property itself is named _Prop.
            Draw(new StyledColoringDrawer(), prop, editor);

            Assert.Equal(prop.colorValue, ((Material)editor.target).GetColor("_Color"));
        }

        [Fact]
        public void EmissiveIntensityIsDisabledWithoutEmission()
        {
            var (prop, editor) = Host.Material(PropType.Float);
            var drawer = new StyledEmissiveIntensityDrawer();

            // Without the EMISSION keyword the intensity field is drawn disabled, and enabling the
            // keyword on the material makes it editable.
            Assert.Contains("FloatField (x:0, y:2, w:400, h:14) \"Prop\" = 0 [disabled]", Draw(drawer, prop, editor));
            ((Material)editor.target).EnableKeyword("EMISSION");
            Assert.DoesNotContain("[disabled]", Draw(drawer, prop, editor));

            // Worked values: EV 0 converts to 2.5 and EV 1 to 5, so the luminance doubles between
            // them.
            Assert.Equal(2.5f, drawer.ConvertEvToLuminance(0));
            Assert.Equal(5f, drawer.ConvertEvToLuminance(1));
        }

        [Fact]
        public void OptionsSliderLabelsItsEndsAndValue()
        {
            var (prop, editor) = Host.Material(PropType.Range);
            prop.floatValue = 0.25f;

            string output = Draw(new StyledOptionsSliderDrawer { nameVal = "half", val = 0.5f }, prop, editor);

            // The slider starts at x 150 with width 250. The half label for val 0.5 sits at 150 +
            // 0.5 × 250 = 275, the slider's midpoint, and the two end labels are printed as well.
            Assert.Contains("EditorGUI.Slider (x:150, y:0, w:250, h:18) \"0..1\" = 0.25", output);
            Assert.Contains("\"radial\"", output);
            Assert.Contains("\"triplanar\"", output);
            Assert.Contains("(x:275, y:0, w:125, h:18) \"half\"", output);
            // Without a nameVal the drawer prints four lines.
            Assert.Equal(4, Draw(new StyledOptionsSliderDrawer(), prop, editor).Split('\n').Length - 1);
        }

        [Fact]
        public void RemapSliderShowsTheLowAndHighEnds()
        {
            var (prop, editor) = Host.Material(PropType.Vector);
            // The x and y components are shown as the low and high ends within 0..1, and z and w
            // must stay as they were in the material.
            prop.vectorValue = new Vector4(0.2f, 0.7f, 3, 4);

            Assert.Contains("\"Prop\" = 0.2..0.7 of 0..1", Draw(new StyledRemapSliderDrawer(), prop, editor));
            Assert.Equal(new Vector4(0.2f, 0.7f, 3, 4), ((Material)editor.target).GetVector("_Prop"));
        }

        [Fact]
        public void VectorsShowTheirComponentsAndKeepTheRest()
        {
            var (prop, editor) = Host.Material(PropType.Vector);
            prop.vectorValue = new Vector4(1, 2, 3, 4);

            // Each vector drawer shows only as many components as its size, in a field at x 151
            // beside the label. None of them changes the stored vector.
            Assert.Contains("Vector2Field (x:151, y:2, w:249, h:14) \"\" = (1, 2)", Draw(new StyledVector2Drawer(), prop, editor));
            Assert.Contains("= (1, 2, 3)", Draw(new StyledVector3Drawer(), prop, editor));
            Assert.Contains("= (1, 2, 3, 4)", Draw(new StyledVector4Drawer(), prop, editor));
            Assert.Equal(new Vector4(1, 2, 3, 4), prop.vectorValue);
        }

        [Fact]
        public void ExtractValueReadsTheNamedInteger()
        {
            // ExtractValue returns the integer after key=, or the default when the key is missing
            // or its value is not a number, and uses 0 when no default is passed.
            Assert.Equal(0, StyledGUI.StyledGUI.ExtractValue("Name=1;R=0", "R", 5));
            Assert.Equal(5, StyledGUI.StyledGUI.ExtractValue("Name=1;R=0", "G", 5));
            Assert.Equal(5, StyledGUI.StyledGUI.ExtractValue("Name=x;R=0", "Name", 5));
            Assert.Equal(0, StyledGUI.StyledGUI.ExtractValue("Name=1", "G"));
        }
    }
}
