using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace ThePalaceJewelHeist.Tests
{
    // Starts the stand-in host in a fresh game folder with the built mod in its scripts/ folder, types the player's actions and returns what it printed.
    static class GameHost
    {
        // At the entrance at noon, E begins the heist; then into the store, away from the entrance.
        public const string Begin = "hour 12;goto 394.12 -760.19 29.41;wait 2000;press Context;wait 500;goto 391 -760.5 28.4;wait 100;";
        /// <summary>
        /// One shot at each of the five cameras, then a short wait so the last hit is handled
        /// before the next command.
        /// </summary>
        public const string ShootCameras = "shoot 376.01 -768.90 32.80;shoot 379.33 -758.32 32.80;shoot 387.04 -768.80 32.80;"
            + "shoot 372.31 -764.28 32.82;shoot 392.52 -758.39 32.80;wait 100;";

        /// <summary>
        /// Semicolons become lines under one [settings] section, so "A=1;B=2" gives
        /// "[settings]\nA=1\nB=2\n".
        /// </summary>
        public static string Ini(string settings) =>
            "[settings]\n" + settings.Replace(';', '\n') + "\n";

        public static string Run(string actions, string ini = null)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // A unique folder per run, so runs never share a scripts folder or ini; it is deleted
            // once the host exits.
            string game = Path.Combine(Path.GetTempPath(), "pjh-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(game, "scripts"));
            File.Copy(Path.Combine(bin, "ThePalaceJewelHeist.dll"), Path.Combine(game, "scripts", "ThePalaceJewelHeist.dll"));
            // With no ini given, the ini built next to the tests is used.
            File.WriteAllText(Path.Combine(game, "scripts", "ThePalaceJewelHeist.ini"), ini ?? File.ReadAllText(Path.Combine(bin, "ThePalaceJewelHeist.ini")));
            string exe = Path.Combine(bin, "ScriptHookVDotNet3.exe");
            // Under Mono the host exe is started through mono, with its quoted path as the
            // argument.
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\"" : "")
            {
                WorkingDirectory = game,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            using (Process host = Process.Start(start))
            {
                host.StandardInput.Write(actions.Replace(';', '\n') + "\n");
                // Closing input ends the action list, so the host can run out of commands and
                // exit.
                host.StandardInput.Close();
                // Output is read to the end before waiting, so a full output pipe cannot block the
                // host while it waits to exit.
                string output = host.StandardOutput.ReadToEnd();
                host.WaitForExit();
                Directory.Delete(game, true);
                return output;
            }
        }

        // The lines that the host printed of one kind ("help", "near", ...).
        public static string[] Lines(string output, string kind) =>
            output.Split('\n').Where(l => l.Contains("] " + kind + ": ")).Select(l => l.Substring(l.IndexOf("] " + kind + ": ") + kind.Length + 4).Trim()).ToArray();

        // The output cut at each "status" command: what came before the first, between the first and the second, ...
        public static string[] Sections(string output) => Regex.Split(output, @"\] status: ");

        /// <summary>
        /// The last "TAKE: | $n" shown on screen, or 0 if none was shown.
        /// </summary>
        public static int Take(string output) =>
            Lines(output, "screen").Select(l => Regex.Match(l, @"TAKE: \| \$(\d+)")).Where(m => m.Success).Select(m => int.Parse(m.Groups[1].Value)).LastOrDefault();
    }
}
