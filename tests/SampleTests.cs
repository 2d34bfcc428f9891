/*
 * Runs DropdownSample through Play.Run to check the text panel that OnButtonClick is expected to
 * fill from the two dropdowns, and the phone-number field that type commands edit.
 */
using Xunit;

public class SampleTests
{
    [Fact]
    public void DropdownSampleShowsBothValuesOrAsksForASelection()
    {
        string output = Play.Run("DropdownSample", "select dropdownWithoutPlaceholder 1",
            "select dropdownWithPlaceholder 2", "click OnButtonClick", "select dropdownWithPlaceholder 0",
            "click OnButtonClick", "select dropdownWithPlaceholder -1", "click OnButtonClick");
        // Only a negative value is no selection; the first entry, 0, is one.
        Play.InOrder(output, "  text: Selected values:\n    1 - 2\n", "  text: Selected values:\n    1 - 0\n",
            "  text: Error: Please make a selection\n");
    }

    [Fact]
    public void PhoneNumberFieldFormatsDigitsRefusesLettersAndStopsWhenFull()
    {
        // The field and its caret carry over between type commands in one run, so each expected
        // line is the whole field so far; the last command, 9, is expected to leave it unchanged.
        string output = Play.Run("DropdownSample", "type 55a5", "type 555x1234", "type 9");
        Play.InOrder(output, "field: (555) \n", "field: (555) 555-1234\n", "field: (555) 555-1234\n");
    }
}
