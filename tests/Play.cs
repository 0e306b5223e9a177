using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the built player as a child process on a PlayerPrefs file of its own.</summary>
static class Play
{
    /// <summary>In-process tests keep their saved game in a file of their own too.</summary>
    [ModuleInitializer]
    internal static void OwnPrefs()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS", Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid() + ".txt"));
    }

    /// <summary>A PlayerPrefs file holding the pairs of key and value (an int or a string).</summary>
    public static string Prefs(params object[] pairs)
    {
        string path = Path.Combine(Path.GetTempPath(), "player-" + Guid.NewGuid() + ".txt");
        File.WriteAllLines(path, Enumerable.Range(0, pairs.Length / 2).Select(i =>
            pairs[2 * i] + "\t" + (pairs[2 * i + 1] is int ? "i" : "s") + "\t" + pairs[2 * i + 1]));
        return path;
    }

    /// <summary>The keys of the last save, set to that long ago.</summary>
    public static object[] SavedAgo(TimeSpan ago)
    {
        DateTime t = DateTime.Now - ago;
        return new object[] { "firstyear", t.Year, "firstmonth", t.Month, "firstday", t.Day, "firsthour", t.Hour, "firstminute", t.Minute, "firstsecond", t.Second };
    }

    /// <summary>The player's standard output for the commands, one a line.</summary>
    public static string Run(string prefs, string commands, string lang = "en_US.UTF-8")
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", typeof(Player).Assembly.Location)
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        start.Environment["PLAYERPREFS"] = prefs;
        start.Environment["LANG"] = lang;
        using Process player = Process.Start(start);
        player.BeginErrorReadLine();
        player.StandardInput.Write(commands.Replace(";", "\n") + "\n");
        player.StandardInput.Close();
        string output = player.StandardOutput.ReadToEnd();
        Assert.True(player.WaitForExit(60000), "the player did not end");
        return output;
    }

    /// <summary>The value saved under the key, as the file holds it.</summary>
    public static string Saved(string prefs, string key)
    {
        return File.ReadAllLines(prefs).Select(l => l.Split('\t')).Where(p => p[0] == key).Select(p => p[2]).LastOrDefault();
    }

    /// <summary>The money that the screen's MoneyText shows.</summary>
    public static double Money(string screen)
    {
        string line = screen.Split('\n').Last(l => l.StartsWith("MoneyText"));
        return double.Parse(new string(line.Where(char.IsDigit).ToArray()));
    }
}
