using UnityEngine;
using UnityEditor;

namespace Norsaza.StyledGUI
{
    /// <summary>
    /// A toggle on prop.floatValue (1 on, 0 off) that the material keyword follows ("-" is no
    /// keyword). parents is a comma-separated list of keywords: the toggle can be changed only while
    /// every parent is on (for the inverted forms, while none is on); otherwise it is drawn disabled
    /// and its keyword is off, while prop keeps its value.
    /// </summary>
    public class StyledKeyword
    {
        public static void DrawToggle(Rect position, MaterialProperty prop, string label, Material material, string keyword)
        {
            Draw(position, prop, label, material, keyword, null, new string[0], false);
        }

        public static void DrawToggle(Rect position, MaterialProperty prop, string label, Material material, string keyword, string parents)
        {
            Draw(position, prop, label, material, keyword, null, parents.Split(','), false);
        }

        public static void DrawToggleWithProperty(Rect position, MaterialProperty prop, string label, Material material, string keyword, string property, string parents)
        {
            Draw(position, prop, label, material, keyword, property, parents.Split(','), false);
        }

        public static void DrawToggleInverted(Rect position, MaterialProperty prop, string label, Material material, string keyword, string parents)
        {
            Draw(position, prop, label, material, keyword, null, parents.Split(','), true);
        }

        public static void DrawToggleWithPropertyInverted(Rect position, MaterialProperty prop, string label, Material material, string keyword, string property, string parents)
        {
            Draw(position, prop, label, material, keyword, property, parents.Split(','), true);
        }

        private static void Draw(Rect position, MaterialProperty prop, string label, Material material, string keyword, string property, string[] parents, bool inverted)
        {
            bool enabled = true;

            foreach (string parent in parents)
            {
                if (material.IsKeywordEnabled(parent) == inverted)
                {
                    enabled = false;
                }
            }

            EditorGUI.BeginDisabledGroup(enabled == false);
            bool value = EditorGUI.Toggle(position, label, prop.floatValue == 1);
            EditorGUI.EndDisabledGroup();

            if (enabled == true)
            {
                prop.floatValue = value ? 1 : 0;
            }

            if (keyword != "-")
            {
                if (enabled == true && value == true)
                {
                    material.EnableKeyword(keyword);
                }
                else
                {
                    material.DisableKeyword(keyword);
                }
            }

            if (property != null)
            {
                material.SetFloat(property, value ? 1 : 0);
            }
        }
    }
}
