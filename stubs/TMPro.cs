// A stand-in for TextMesh Pro, written for this project: it is not the real package. It holds
// only the members that src/ and game/ call.
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : Component
    {
        public string text = "";
    }

    public class TMP_Dropdown : Component
    {
        /// <summary>The index of the selected entry; -1 for no selection.</summary>
        public int value;
    }

    /// <summary>A custom check that an input field runs on each character typed into it.</summary>
    public abstract class TMP_InputValidator
    {
        public abstract char Validate(ref string text, ref int pos, char ch);
    }
}
