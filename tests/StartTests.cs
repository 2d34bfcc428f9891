/*
 * Runs the OneControler scene with waits and two TextMove clicks, then checks that its output
 * shows the button and both texts before the LittleFish scene.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void FirstIntroShowsItsTextsAndLeavesForLittleFish()
    {
        string output = Play.Run("OneControler", "wait 1", "click TextMove", "wait 2", "click TextMove", "wait 2");
        Play.InOrder(output, "== scene OneControler ==", "[OneControler]\n  button\n  text1\n",
            "  text2\n", "== scene LittleFish ==");
    }
}
