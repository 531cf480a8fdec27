// Does Unity's part, and no more: runs the menu item, draws the material and attribute drawers, shows
// the Notebox inspector and uses a settings file. Run it from the repository's root.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEditor;
using Norsaza.StyledGUI;
using Norsaza.Utility;

// Added to every height the drawers report, in both loops below; a drawer that reports 0 still
// gets a 20-pixel rect.
const float LineHeight = 20;
// Top of the next rect. Both drawer loops advance it, so the attribute drawers go on below the
// material drawers instead of starting again at 0.
float y = 0;

Console.WriteLine("== Window/NORSAZA/Report Bug");
// Picks the first public method of BugReporter whose MenuItem path matches and calls it as a
// static method with no arguments, as the menu would. First throws if no method has that path, and
// Invoke throws if the method needs an instance or parameters.
typeof(BugReporter).GetMethods()
    .First(m => m.GetCustomAttribute<MenuItem>()?.menuItem == "Window/NORSAZA/Report Bug")
    .Invoke(null, null);

Console.WriteLine("== Material drawers");
var material = new Material { name = "Example" };
// EMISSION is the parent keyword named by both keyword drawers below, so it is on before they run.
material.EnableKeyword("EMISSION");

// Each property made here has the one material as its only target, so each value set on it is also
// written to the material under the property's name.
MaterialProperty Property(string name, string displayName, MaterialProperty.PropType type)
{
    // targets is set in the initializer, before any value is assigned; a value set before it would
    // reach no material.
    return new MaterialProperty { name = name, displayName = displayName, type = type, targets = new UnityEngine.Object[] { material } };
}

var header = Property("_AdvancedCategory", "Advanced", MaterialProperty.PropType.Float);
header.floatValue = 1;
var detail = Property("_UseDetail", "Use Detail", MaterialProperty.PropType.Float);
detail.floatValue = 1;
// No value is set, so floatValue reads as 0 and the material holds nothing under _NoFog until a
// drawer writes it.
var noFog = Property("_NoFog", "No Fog", MaterialProperty.PropType.Float);
var tint = Property("_Tint", "Tint", MaterialProperty.PropType.Color);
tint.colorValue = new Color(1f, 0.5f, 0.25f);
var intensity = Property("_EmissiveIntensity", "Emissive Intensity", MaterialProperty.PropType.Float);
intensity.floatValue = 2.5f;
var mainTex = Property("_MainTex", "Main Texture", MaterialProperty.PropType.Texture);
mainTex.textureValue = new Texture2D { name = "Bricks" };
var projection = Property("_Projection", "Projection", MaterialProperty.PropType.Range);
projection.floatValue = 0.5f;
var remap = Property("_Remap", "Remap", MaterialProperty.PropType.Vector);
remap.vectorValue = new Vector4(0.2f, 0.8f, 0, 0);
var tiling = Property("_Tiling", "Tiling", MaterialProperty.PropType.Vector);
tiling.vectorValue = new Vector4(1, 2, 3, 4);

// The same array goes to the editor, whose texture lookups search it by display name. Main Texture
// is its only Texture entry and has no NoScaleOffset flag, so it counts as a single texture with
// scale and offset.
var properties = new[] { header, detail, noFog, tint, intensity, mainTex, projection, remap, tiling };
var editor = new MaterialEditor { target = material, properties = properties };

// Each drawer is paired with the property it draws; tiling is drawn three times, by the two-,
// three- and four-component drawers.
var drawers = new (MaterialPropertyDrawer, MaterialProperty)[]
{
    (new StyledHeaderDrawer { category = "Advanced Settings", infoText = "Expanded" }, header),
    (new StyledKeywordDrawer { keywordsStr = "_DETAIL", parentsStr = "EMISSION", propertiesStr = "_DetailMode" }, detail),
    (new StyledKeywordInvertedDrawer { keywordsStr = "_NOFOG", parentsStr = "EMISSION" }, noFog),
    (new StyledColoringDrawer(), tint),
    (new StyledEmissiveIntensityDrawer(), intensity),
    (new StyledLayersDrawer(), mainTex),
    (new StyledOptionsSliderDrawer { nameVal = "blend", val = 0.5f }, projection),
    (new StyledRemapSliderDrawer(), remap),
    (new StyledVector2Drawer(), tiling),
    (new StyledVector3Drawer(), tiling),
    (new StyledVector4Drawer(), tiling),
};

foreach (var (drawer, prop) in drawers)
{
    // The drawer's height is taken on top of one line.
    float height = LineHeight + drawer.GetPropertyHeight(prop, prop.displayName, editor);
    Console.WriteLine($"-- {drawer.GetType().Name} on {prop.name}, height {height}");
    // Rects stack with no gap: if the first drawer reports 24, it gets y 0 and height 44, and the
    // next rect starts at 44.
    drawer.OnGUI(new Rect(0, y, 400, height), prop, prop.displayName, editor);
    y += height;
}

Console.WriteLine("== Attribute drawers");
// Each entry is a drawer, the attribute it takes its settings from and the field's string in the
// name=value;... form that StyledGUI.ExtractValue parses. For example, ExtractValue of the layers
// string for "B" gives 0, and for a name that is not in it gives the default.
var fields = new (PropertyDrawer, PropertyAttribute, string)[]
{
    (new StyledDisplayAttributeDrawer(), new StyledDisplay { category = "Main", hasHeader = true, hasHelpBox = true, helpBox = "Base maps and colours.", type = "Info" }, "Name=1"),
    (new StyledLayersAttributeDrawer(), new StyledLayers { type = "Layers", reference = "Layer", typeR = "R", referenceR = "Red", textureR = "_MaskMap", typeG = "G", referenceG = "Green", textureG = "_MaskMap", typeB = "B", typeA = "A", hasAtlasIndex = true }, "Layers=1;R=1;G=1;B=0;A=0"),
    (new StyledRemapAttributeDrawer(), new StyledRemap { reference = "Height Remap", type = "Remap", minRemap = 0.1f, maxRemap = 0.9f }, "Remap=1"),
};

foreach (var (drawer, attribute, value) in fields)
{
    // The host fills attribute from the field's attribute; here it is set by hand, before the
    // height and draw calls.
    drawer.attribute = attribute;
    var property = new SerializedProperty { stringValue = value };
    float height = LineHeight + drawer.GetPropertyHeight(property, new GUIContent("field"));
    Console.WriteLine($"-- {drawer.GetType().Name} on \"{value}\", height {height}");
    drawer.OnGUI(new Rect(0, y, 400, height), property, new GUIContent("field"));
    y += height;
}

Console.WriteLine("== Notebox inspector");
new NoteBoxInspector { target = new Notebox { name = "Readme note" } }.OnInspectorGUI();
Console.WriteLine("(draws nothing)");

Console.WriteLine("== Settings");
string settingsPath = Path.Combine(Path.GetTempPath(), "norsaza-example-settings.txt");
// Deleting first makes the first load start from a missing file on every run; File.Delete does
// nothing when the file is absent.
File.Delete(settingsPath);
Console.WriteLine("first load: " + SettingsUtils.LoadSettingsData(settingsPath, "theme=dark"));
SettingsUtils.SaveSettingsData(settingsPath, "theme=light");
// Uses the same default as the first load, so a different output means the saved text came back.
Console.WriteLine("read back: " + SettingsUtils.LoadSettingsData(settingsPath, "theme=dark"));

// Object.ToString gives the name and the full type name, here "Example (UnityEngine.Material)".
Console.WriteLine("== Material " + material);
Console.WriteLine("keywords: " + string.Join(", ", material.shaderKeywords));
// _DetailMode and _Color belong to no property above, so they show only what drawers wrote to the
// material directly; a name that was never written reads as 0 or RGBA(0, 0, 0, 0).
Console.WriteLine("_DetailMode = " + material.GetFloat("_DetailMode"));
Console.WriteLine("_Color = " + material.GetColor("_Color"));
foreach (var prop in properties)
{
    // The getter has to match the stored type, because the material's Get casts and asking for a
    // float where a Vector4 was stored would throw. Float and Range both fall to GetFloat, and the
    // texture prints as "Bricks (UnityEngine.Texture2D)".
    object value = prop.type switch
    {
        MaterialProperty.PropType.Color => material.GetColor(prop.name),
        MaterialProperty.PropType.Vector => material.GetVector(prop.name),
        MaterialProperty.PropType.Texture => material.GetTexture(prop.name),
        _ => material.GetFloat(prop.name),
    };
    Console.WriteLine($"{prop.name} = {value}");
}
