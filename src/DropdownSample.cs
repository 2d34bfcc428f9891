/*
 * Writes the two dropdowns' selected indices into a text label when the button is clicked, or an
 * error message if no choice has been made.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class DropdownSample : MonoBehaviour
{
    [SerializeField] private TextMeshProUGUI text;

    // Dropdown without placeholder
    [SerializeField] private TMP_Dropdown dropdownWithoutPlaceholder;

    // Dropdown with placeholder
    [SerializeField] private TMP_Dropdown dropdownWithPlaceholder;

    public void OnButtonClick()
    {
        // Only the dropdown with a placeholder is tested, and a value of -1 counts as no selection
        // yet.
        text.text = dropdownWithPlaceholder.value > -1 ?
                            $"Selected values:\n" +
                            $"{dropdownWithoutPlaceholder.value} - {dropdownWithPlaceholder.value}" :
                            "Error: Please make a selection";
    }

}
