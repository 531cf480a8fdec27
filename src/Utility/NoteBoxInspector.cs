/*
 * Custom Notebox inspector whose empty OnInspectorGUI draws nothing, hiding the default fields,
 * with multi-object editing enabled.
 */
using Norsaza.StyledGUI;
using UnityEditor;

namespace Norsaza.Utility
{
    [CustomEditor(typeof(Notebox))]
    [CanEditMultipleObjects]
    public class NoteBoxInspector : Editor
    {
        public override void OnInspectorGUI()
        {
        }
    }
}
