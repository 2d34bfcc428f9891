/*
 * Formats digits typed into a TextMesh Pro input field as a phone number shaped like (555)
 * 555-5555 and refuses any other character. Validate appends the digit, along with any bracket,
 * space or dash that belongs before or after it, based on the current text length. It then moves
 * the caret pos to the end of the result.
 */
using UnityEngine;
using UnityEngine.Serialization;

namespace TMPro
{
    /// <summary>
    /// Example custom Input Validation script.
    /// </summary>
    [System.Serializable]
    public class TMP_PhoneNumberValidator : TMP_InputValidator
    {
        /// <summary>
        /// Returns ch to accept it and (char)0 to refuse it. The text and the caret are changed in
        /// place through the ref parameters.
        /// </summary>
        public override char Validate(ref string text, ref int pos, char ch)
        {
            Debug.Log("Trying to validate...");

            // Check to make sure ch is a digit.
            if (ch < '0' || ch > '9')
                return (char)0;

            int length = text.Length;
            // Only the last pass, where i equals the length captured before the loop, finds i ==
            // text.Length and appends. Earlier passes only set pos, and the last pass overwrites
            // it. At 14 or more characters no case matches that pass, so the text stays unchanged
            // and pos ends at 14.
            for (int i = 0; i < length + 1; i++)
            {
                switch(i)
                {
                    case 0:
                        // Empty text gets the opening bracket first: "" becomes "(5" and the caret
                        // goes to 2.
                        if (i == text.Length) text += "(" + ch;
                        pos = 2;
                        break;
                    case 1:
                        if (i == text.Length) text += ch;
                        pos = 2;
                        break;
                    case 2:
                        if (i == text.Length) text += ch;
                        pos = 3;
                        break;
                    case 3:
                        // The third area-code digit closes the bracket: "(55" becomes "(555) "
                        // with the caret at 6. Cases 4 and 5 supply the missing ") " or space when
                        // the text stops partway through it.
                        if (i == text.Length) text += ch + ") ";
                        pos = 6;
                        break;
                    case 4:
                        if (i == text.Length) text += ") " + ch;
                        pos = 7;
                        break;
                    case 5:
                        if (i == text.Length) text += " " + ch;
                        pos = 7;
                        break;
                    case 6:
                        if (i == text.Length) text += ch;
                        pos = 7;
                        break;
                    case 7:
                        if (i == text.Length) text += ch;
                        pos = 8;
                        break;
                    case 8:
                        // The third digit after the space adds the dash: "(555) 55" becomes "(555)
                        // 555-" with the caret at 10. Case 9 adds the dash if the text ends right
                        // before it.
                        if (i == text.Length) text += ch + "-";
                        pos = 10;
                        break;
                    case 9:
                        if (i == text.Length) text += "-" + ch;
                        pos = 11;
                        break;
                    case 10:
                        if (i == text.Length) text += ch;
                        pos = 11;
                        break;
                    case 11:
                        if (i == text.Length) text += ch;
                        pos = 12;
                        break;
                    case 12:
                        if (i == text.Length) text += ch;
                        pos = 13;
                        break;
                    case 13:
                        if (i == text.Length) text += ch;
                        pos = 14;
                        break;
                }

            }
            return ch;
        }
    }
}
