using System.IO;
using System.Linq;
using Xunit;

// The stand-in world is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    /// <summary>Runs the host's loop on scene with the commands, one a line, and returns what it printed.</summary>
    public static string Run(string scene, params string[] commands)
    {
        var screen = new StringWriter();
        Program.Run(new StringReader(string.Join("\n", commands)), screen, scene);
        return screen.ToString();
    }

    /// <summary>Clicks method the given times, waiting after each click.</summary>
    public static string Clicks(string method, int times, double wait = 2)
    {
        return string.Join("\n", Enumerable.Repeat($"click {method}\nwait {wait}", times));
    }

    /// <summary>
    /// One care action: the screen at 2 s shows its picture or line, at 4.3 s its caption or
    /// answer, and at 6.3 s the buttons are back.
    /// </summary>
    public static string Action(string method)
    {
        return $"click {method}\nwait 2\nwait 2.3\nwait 2";
    }

    /// <summary>Asserts that the parts stand in the output in this order, each starting after the one before starts.</summary>
    public static void InOrder(string output, params string[] parts)
    {
        int at = 0;
        foreach (string part in parts)
        {
            int found = output.IndexOf(part, at, System.StringComparison.Ordinal);
            Assert.True(found >= 0, "missing, in order: " + part + "\n" + output);
            at = found + 1;
        }
    }
}
