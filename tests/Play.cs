using System.IO;
using Xunit;

// The engine stand-in is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    /// <summary>Starts the host on level 0, runs the commands and gives back what it printed.</summary>
    public static string Run(params string[] commands)
    {
        var output = new StringWriter();
        var host = new Host(output);
        foreach (string command in commands) host.Run(command);
        return output.ToString().Replace("\r", "");
    }

    /// <summary>Each text is found in the output after the one before it.</summary>
    public static void InOrder(string output, params string[] texts)
    {
        int at = 0;
        foreach (string text in texts)
        {
            int found = output.IndexOf(text, at);
            Assert.True(found >= 0, "not found after position " + at + ": " + text + "\n" + output);
            at = found + text.Length;
        }
    }
}
