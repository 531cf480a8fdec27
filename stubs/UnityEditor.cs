// A plain stand-in for Unity's UnityEditor namespace, the host that loads src/: only the types and
// members that src/ calls. No user is at the keyboard: each drawing call prints one line (the call,
// its rect, its label and its value) to standard output and returns the value it is given.
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UnityEditor
{
    [AttributeUsage(AttributeTargets.Method)]
    public class MenuItem : Attribute
    {
        public string menuItem;

        /// <summary>
        /// Only the three-argument constructor exists in this stub, and it ignores the validate
        /// flag and priority; Unity also has one- and two-argument forms and uses both values.
        /// </summary>
        public MenuItem(string itemName, bool isValidateFunction, int priority) { menuItem = itemName; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CustomPropertyDrawer : Attribute
    {
        /// <summary>
        /// This stub ignores the type, unlike Unity, which uses it to link the drawer to the
        /// attribute or type it draws.
        /// </summary>
        public CustomPropertyDrawer(Type type) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CustomEditor : Attribute
    {
        public CustomEditor(Type inspectedType) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CanEditMultipleObjects : Attribute
    {
    }

    public class EditorWindow : Object
    {
    }

    public class Editor : Object
    {
        public Object target;

        /// <summary>
        /// This stub draws nothing, unlike Unity, whose base method draws the default inspector.
        /// </summary>
        public virtual void OnInspectorGUI() { }
    }

    public static class EditorGUIUtility
    {
        public static bool isProSkin;
    }

    public static class AssetDatabase
    {
        /// <summary>
        /// Empty in this stub, unlike Unity, which imports changed assets.
        /// </summary>
        public static void Refresh() { }
    }

    public class SerializedProperty
    {
        public string stringValue = "";
    }

    public abstract class PropertyDrawer
    {
        public PropertyAttribute attribute;

        public abstract void OnGUI(Rect position, SerializedProperty property, GUIContent label);
        public abstract float GetPropertyHeight(SerializedProperty property, GUIContent label);
    }

    public abstract class MaterialPropertyDrawer
    {
        public abstract void OnGUI(Rect position, MaterialProperty prop, string label, MaterialEditor editor);
        public abstract float GetPropertyHeight(MaterialProperty prop, string label, MaterialEditor editor);
    }

    public class MaterialProperty
    {
        public enum PropType { Color, Vector, Float, Range, Texture }

        [Flags]
        public enum PropFlags { None = 0, NoScaleOffset = 4 }

        public string name, displayName;
        public PropType type;
        public PropFlags flags;
        public Object[] targets = new Object[0];

        private object value;

        private T Get<T>() { return value is T typed ? typed : default(T); }

        // Setting a value sets it on every target material.
        private void Set(object value)
        {
            this.value = value;
            foreach (Material material in targets) material.Set(name, value);
        }

        public float floatValue { get { return Get<float>(); } set { Set(value); } }
        public Color colorValue { get { return Get<Color>(); } set { Set(value); } }
        public Vector4 vectorValue { get { return Get<Vector4>(); } set { Set(value); } }
        public Texture textureValue { get { return Get<Texture>(); } set { Set(value); } }
    }

    public class MaterialEditor : Editor
    {
        // The shader's properties, handed in by the host.
        public MaterialProperty[] properties = new MaterialProperty[0];

        private MaterialProperty FindTexture(string displayName)
        {
            return Array.Find(properties, p => p.displayName == displayName && p.type == MaterialProperty.PropType.Texture);
        }

        public bool IsSingleTextureProperty(string displayName)
        {
            return FindTexture(displayName) != null;
        }

        public bool IsTextureWithScaleOffsetProperty(string displayName)
        {
            MaterialProperty prop = FindTexture(displayName);
            return prop != null && (prop.flags & MaterialProperty.PropFlags.NoScaleOffset) == 0;
        }

        public Texture TextureProperty(Rect position, MaterialProperty prop, string label)
        {
            return EditorGUI.Print("MaterialEditor.TextureProperty", position, label, prop.textureValue);
        }

        public Texture TexturePropertyMiniThumbnail(Rect position, MaterialProperty prop, string label, string tooltip)
        {
            return EditorGUI.Print("MaterialEditor.TexturePropertyMiniThumbnail", position, label, prop.textureValue);
        }

        public void TextureScaleOffsetProperty(Rect position, MaterialProperty property)
        {
            EditorGUI.Print("MaterialEditor.TextureScaleOffsetProperty", position, property.displayName, property.textureValue);
        }
    }

    public enum MessageType { None, Info, Warning, Error }

    public static class EditorGUI
    {
        private const float LabelWidth = 150;
        private static bool disabled;

        internal static T Print<T>(string call, Rect rect, string label, T value)
        {
            Console.WriteLine($"{call} {rect} \"{label}\" = {value}" + (disabled ? " [disabled]" : ""));
            return value;
        }

        /// <summary>
        /// In this stub, a single flag that the next End call clears, unlike Unity, where disabled
        /// groups nest and an inner group cannot enable controls that an outer group disabled.
        /// </summary>
        public static void BeginDisabledGroup(bool disabled) { EditorGUI.disabled = disabled; }
        public static void EndDisabledGroup() { disabled = false; }

        // Returns the rect that is left for the control beside the label.
        public static Rect PrefixLabel(Rect totalPosition, GUIContent label, GUIStyle style = null)
        {
            Print("EditorGUI.PrefixLabel", totalPosition, label.text, style?.name);
            // Uses a fixed 150-pixel label width in this stub, unlike Unity, which uses the
            // current label width and indent.
            return new Rect(totalPosition.x + LabelWidth, totalPosition.y, totalPosition.width - LabelWidth, totalPosition.height);
        }

        public static void LabelField(Rect position, string label, GUIStyle style = null) { Print("EditorGUI.LabelField", position, label, style?.name); }
        public static void LabelField(Rect position, string label, string label2) { Print("EditorGUI.LabelField", position, label, label2); }
        public static void DrawRect(Rect rect, Color color) { Print("EditorGUI.DrawRect", rect, "", color); }
        public static void HelpBox(Rect position, string message, MessageType type) { Print("EditorGUI.HelpBox", position, message, type); }

        public static bool Toggle(Rect position, string label, bool value) { return Print("EditorGUI.Toggle", position, label, value); }
        public static float FloatField(Rect position, string label, float value) { return Print("EditorGUI.FloatField", position, label, value); }
        public static Color ColorField(Rect position, string label, Color value) { return Print("EditorGUI.ColorField", position, label, value); }
        public static Vector2 Vector2Field(Rect position, string label, Vector2 value) { return Print("EditorGUI.Vector2Field", position, label, value); }
        public static Vector3 Vector3Field(Rect position, string label, Vector3 value) { return Print("EditorGUI.Vector3Field", position, label, value); }
        public static Vector4 Vector4Field(Rect position, string label, Vector4 value) { return Print("EditorGUI.Vector4Field", position, label, value); }

        public static float Slider(Rect position, float value, float leftValue, float rightValue)
        {
            return Print("EditorGUI.Slider", position, $"{leftValue}..{rightValue}", value);
        }

        public static void MinMaxSlider(Rect position, string label, ref float minValue, ref float maxValue, float minLimit, float maxLimit)
        {
            Print("EditorGUI.MinMaxSlider", position, label, $"{minValue}..{maxValue} of {minLimit}..{maxLimit}");
        }
    }
}
