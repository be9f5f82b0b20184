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
        return output.ToString();
    }
}
