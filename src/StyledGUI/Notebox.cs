using UnityEngine;

namespace Norsaza.StyledGUI
{
    /// <summary>
    /// The component that NoteBoxInspector draws.
    /// </summary>
    public class Notebox : MonoBehaviour
    {
    }
}
