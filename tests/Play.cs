using System.IO;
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

    /// <summary>Asserts that the parts stand in the output in this order.</summary>
    public static void InOrder(string output, params string[] parts)
    {
        int at = 0;
        foreach (string part in parts)
        {
            int found = output.IndexOf(part, at, System.StringComparison.Ordinal);
            Assert.True(found >= 0, "missing, in order: " + part + "\n" + output);
            at = found + part.Length;
        }
    }
}
