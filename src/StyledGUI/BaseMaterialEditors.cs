/*
 * Property drawers for three attributes placed on serialized string fields. Each drawer reads one
 * or more values from the field's string with StyledGUI.ExtractValue and compares them with 1 or
 * 0. That result decides which headers, help boxes, layer rows or sliders are drawn through the
 * StyledGUI helpers. OnGUI and GetPropertyHeight repeat the same lookups independently, so the
 * conditions in each pair must stay in step, or the reserved space and the drawn content will
 * disagree. Several heights are negative, which shrinks the space the inspector reserves and pulls
 * the following fields upward.
 */
using UnityEngine;
using UnityEditor;
using Norsaza.Constants;

namespace Norsaza.StyledGUI
{
    [CustomPropertyDrawer(typeof(StyledDisplay))]
    public class StyledDisplayAttributeDrawer : PropertyDrawer
    {
        public override void OnGUI(Rect position, SerializedProperty property, GUIContent label)
        {
            StyledDisplay attribute = (StyledDisplay)base.attribute;
            int val = StyledGUI.ExtractValue(property.stringValue, "Name", 1);

            if (attribute.hasHeader)
            {
                StyledGUI.DrawCategory(position, attribute.category, attribute.collapsable);

                if (val == 1)
                {
                    if (attribute.hasHelpBox)
                    {
                        MaterialHeader.Draw(position, attribute.category, attribute.helpBox, attribute.type);
                    }
                }
                else
                {
                    // With a header and a value other than 1, the rect is cut to its bottom 6
                    // pixels before the info text is drawn, so the label sits on the lower edge of
                    // the header.
                    position.yMin = position.yMax - 6;

                    if (attribute.infoText != "")
                    {
                        EditorGUI.PrefixLabel(position, new GUIContent(attribute.infoText), Constant.HeaderStyle);
                    }
                }
            }
            else if (attribute.hasHelpBox && val == 1)
            {
                // Without a header, the help box is drawn only for the value 1. Any other value
                // draws nothing.
                MaterialHeader.Draw(position, attribute.category, attribute.helpBox, attribute.type);
            }
        }

        public override float GetPropertyHeight(SerializedProperty property, GUIContent label)
        {
            StyledDisplay attribute = (StyledDisplay)base.attribute;
            int val = StyledGUI.ExtractValue(property.stringValue, "Name", 1);

            // Heights per case: no header, no help box and value 1 gives -8. A header without a
            // help box and value 0 gives -20. A header with a help box gives 12 only for value 1
            // and a non-empty helpBox, and -20 for value 1 with an empty helpBox or for value 0.
            // Every other combination gives 0, for example a header without a help box and value
            // 1, or a value other than 0 or 1.
            if (attribute.hasHeader == false && attribute.hasHelpBox == false && val == 1)
            {
                return -8;
            }
            else if (attribute.hasHeader == true && attribute.hasHelpBox == false && val == 0)
            {
                return -20;
            }
            else if (attribute.hasHeader == true && attribute.hasHelpBox == true && val == 1)
            {
                if (attribute.helpBox == "")
                {
                    return -20;
                }
                else
                {
                    return 12;
                }
            }
            else if (attribute.hasHeader == true && attribute.hasHelpBox == true && val == 0)
            {
                return -20;
            }
            else
            {
                return 0;
            }
        }
    }

    [CustomPropertyDrawer(typeof(StyledLayers))]
    public class StyledLayersAttributeDrawer : PropertyDrawer
    {
        public override void OnGUI(Rect position, SerializedProperty property, GUIContent label)
        {
            StyledLayers attribute = (StyledLayers)base.attribute;
            // Five independent lookups, one per key. Each value of 1 adds one row, so any subset
            // of the main row and the R, G, B and A channel rows can appear.
            int val = StyledGUI.ExtractValue(property.stringValue, attribute.type, 1);
            int valR = StyledGUI.ExtractValue(property.stringValue, attribute.typeR, 1);
            int valG = StyledGUI.ExtractValue(property.stringValue, attribute.typeG, 1);
            int valB = StyledGUI.ExtractValue(property.stringValue, attribute.typeB, 1);
            int valA = StyledGUI.ExtractValue(property.stringValue, attribute.typeA, 1);

            if (val == 1)
            {
                // The main row passes an empty texture name and mode 1. Channel rows pass their
                // own texture names with mode 0, or mode 2 when hasAtlasIndex is set.
                Layers.Draw(position, attribute.category, attribute.helpBox, attribute.reference, "", attribute.top, attribute.down, 1);
            }

            if (valR == 1)
            {
                if (attribute.hasAtlasIndex == false)
                {
                    Layers.Draw(position, attribute.category, attribute.helpBox, attribute.referenceR, attribute.textureR, attribute.top, attribute.down, 0);
                }
                else
                {
                    Layers.Draw(position, attribute.category, attribute.helpBox, attribute.referenceR, attribute.textureR, attribute.top, attribute.down, 2);
                }
            }

            if (valG == 1)
            {
                if (attribute.hasAtlasIndex == false)
                {
                    Layers.Draw(position, attribute.category, attribute.helpBox, attribute.referenceG, attribute.textureG, attribute.top, attribute.down, 0);
                }
                else
                {
                    Layers.Draw(position, attribute.category, attribute.helpBox, attribute.referenceG, attribute.textureG, attribute.top, attribute.down, 2);
                }
            }

            if (valB == 1)
            {
                if (attribute.hasAtlasIndex == false)
                {
                    Layers.Draw(position, attribute.category, attribute.helpBox, attribute.referenceB, attribute.textureB, attribute.top, attribute.down, 0);
                }
                else
                {
                    Layers.Draw(position, attribute.category, attribute.helpBox, attribute.referenceB, attribute.textureB, attribute.top, attribute.down, 2);
                }
            }

            if (valA == 1)
            {
                if (attribute.hasAtlasIndex == false)
                {
                    Layers.Draw(position, attribute.category, attribute.helpBox, attribute.referenceA, attribute.textureA, attribute.top, attribute.down, 0);
                }
                else
                {
                    Layers.Draw(position, attribute.category, attribute.helpBox, attribute.referenceA, attribute.textureA, attribute.top, attribute.down, 2);
                }
            }
        }

        public override float GetPropertyHeight(SerializedProperty property, GUIContent label)
        {
            StyledLayers attribute = (StyledLayers)base.attribute;
            int val = StyledGUI.ExtractValue(property.stringValue, attribute.type, 1);
            int valR = StyledGUI.ExtractValue(property.stringValue, attribute.typeR, 1);
            int valG = StyledGUI.ExtractValue(property.stringValue, attribute.typeG, 1);
            int valB = StyledGUI.ExtractValue(property.stringValue, attribute.typeB, 1);
            int valA = StyledGUI.ExtractValue(property.stringValue, attribute.typeA, 1);

            // Each visible row adds 16 pixels, matching the five conditions in OnGUI. For example,
            // main and R shown with G, B and A hidden gives 32.
            float height = 0;

            if (val == 1)
            {
                height += 16;
            }

            if (valR == 1)
            {
                height += 16;
            }

            if (valG == 1)
            {
                height += 16;
            }

            if (valB == 1)
            {
                height += 16;
            }

            if (valA == 1)
            {
                height += 16;
            }

            return height;
        }
    }

    [CustomPropertyDrawer(typeof(StyledRemap))]
    public class StyledRemapAttributeDrawer : PropertyDrawer
    {
        public override void OnGUI(Rect position, SerializedProperty property, GUIContent label)
        {
            StyledRemap attribute = (StyledRemap)base.attribute;

            // With a help box, the slider gets top -10 and down 0; without one, it gets 2 and -2.
            // OnGUI never checks the lookup value itself; only the height depends on it.
            float top = attribute.hasHelpBox == true ? -10f : 2;
            float down = attribute.hasHelpBox == true ? 0 : -2;

            MinMaxSlider.Draw(position, attribute.category, attribute.helpBox, attribute.minRemap, attribute.maxRemap, attribute.reference, attribute.type, top, down);
        }

        public override float GetPropertyHeight(SerializedProperty property, GUIContent label)
        {
            StyledRemap attribute = (StyledRemap)base.attribute;

            // Here ExtractValue is called with two arguments, so no explicit fallback of 1 is
            // passed. The height is 16 when the value is 1, otherwise 0.
            int val = StyledGUI.ExtractValue(property.stringValue, attribute.type);

            if (val == 1)
            {
                return 16;
            }
            else
            {
                return 0;
            }
        }
    }
}
