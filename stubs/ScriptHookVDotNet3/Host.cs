// Stand-in for GTA V and ScriptHookVDotNet v3: the small world behind the API, and the host loop that loads
// every script in ./scripts as ScriptHookVDotNet does, takes the player's actions from standard input and prints
// what the game would show the player.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using GTA.Math;
using GTA.Native;

namespace GTA
{
    static class Host
    {
        /// <summary>
        /// Each frame is a fixed 10 ms of game time, whereas the game's frame length follows the
        /// frame rate.
        /// </summary>
        internal const int FrameMs = 10;
        internal const float SceneLength = 2000f;
        internal const int AnimationLength = 1000;
        internal const int CutsceneLength = 20000;
        internal const int RespawnMs = 3000;
        internal const float SeeingRange = 5f;
        static readonly Vector3 Hospital = new Vector3(357.4f, -593.4f, 28.8f);

        internal static readonly List<Entity> Entities = new List<Entity>();
        internal static readonly List<Blip> Blips = new List<Blip>();
        internal static readonly HashSet<int> LoadedModels = new HashSet<int>();
        internal static int NextHandle = 1;
        internal static Random Random = new Random();
        internal static int GameTime;
        internal static int Hour = 12;
        internal static Player Player;

        static readonly List<Script> scripts = new List<Script>();
        static readonly Dictionary<Control, int> pressedFrame = new Dictionary<Control, int>();
        static readonly List<Control> pending = new List<Control>();
        static int frame;
        static int respawnAt = -1;

        internal static string HelpThisFrame;
        internal static readonly List<string> TextsThisFrame = new List<string>();
        internal static readonly HashSet<string> MarkersThisFrame = new HashSet<string>();
        static string lastHelp;
        static string lastText = "";
        static HashSet<string> lastMarkers = new HashSet<string>();
        static HashSet<string> lastBlips = new HashSet<string>();
        static string subtitle;
        static int subtitleEnd;
        static bool cutsceneWasActive;

        static void Main()
        {
            Player = new Player(new Ped(PedHash.Franklin, new Vector3(-18f, -1438f, 31.1f), 0f));
            // Only compiled .dll files are loaded, whereas ScriptHookVDotNet also compiles .cs and
            // .vb scripts from that folder.
            foreach (string file in Directory.Exists("scripts") ? Directory.GetFiles("scripts", "*.dll") : new string[0])
                foreach (Type type in Assembly.LoadFrom(file).GetTypes().Where(t => t.IsSubclassOf(typeof(Script)) && !t.IsAbstract))
                {
                    scripts.Add((Script)Activator.CreateInstance(type));
                    Print("loaded", type.FullName);
                }
            Flush();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try
                {
                    Command(line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                }
                catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
                {
                    Print("error", "cannot read '" + line + "': " + e.Message);
                }
            }
        }

        static float F(string text) => float.Parse(text, CultureInfo.InvariantCulture);

        static void Command(string[] w)
        {
            if (w.Length == 0) return;
            Ped me = Player.Character;
            switch (w[0])
            {
                case "hour": Hour = int.Parse(w[1]); break;
                case "model": me.SetModel((PedHash)Enum.Parse(typeof(PedHash), w[1], true)); break;
                case "seed": Random = new Random(int.Parse(w[1])); break;
                case "goto": me.Position = new Vector3(F(w[1]), F(w[2]), F(w[3])); break;
                case "press": pending.Add((Control)Enum.Parse(typeof(Control), w[1], true)); break;
                case "wait":
                    for (int ms = 0; ms < int.Parse(w[1]); ms += FrameMs) Frame();
                    break;
                case "weapon":
                    WeaponHash weapon = (WeaponHash)Enum.Parse(typeof(WeaponHash), w[1], true);
                    me.Weapons.Give(weapon, 250, true, true);
                    break;
                case "wanted": Player.WantedLevel = int.Parse(w[1]); break;
                case "die":
                    me.Health = 0;
                    respawnAt = GameTime + RespawnMs;
                    Print("player", "wasted");
                    break;
                case "shoot":
                    var point = new Vector3(F(w[1]), F(w[2]), F(w[3]));
                    Entity hit = Entities.Where(e => e.Exists() && e != me).OrderBy(e => e.Position.DistanceTo(point)).FirstOrDefault();
                    if (hit == null) break;
                    hit.Health = hit is Ped ? 0 : hit.Health - 100;
                    Print("shot", hit.Model + " #" + hit.Handle + " at " + hit.Position + ", health " + hit.Health);
                    break;
                case "near":
                    float radius = F(w[1]);
                    foreach (Entity e in Entities.Where(e => e.Exists() && e != me && e.Position.DistanceTo(me.Position) < radius))
                        Print("near", e.Model + " #" + e.Handle + " at " + e.Position + " rot " + e.Rotation + " health " + e.Health + (e.IsPositionFrozen ? " frozen" : "")
                            + (e is Ped ped ? " task " + ped.LastTask + (ped.Weapons.ToString() != "" ? " weapons " + ped.Weapons : "") : ""));
                    break;
                case "status":
                    Print("status", "at " + me.Position + " model " + me.Model + " money " + Player.Money + " wanted " + Player.WantedLevel
                        + " weapon " + me.Weapons.Current.Hash + " outfit " + string.Join(" ", me.Components.Where(c => c.Value[0] != 0).Select(c => c.Key + ":" + c.Value[0])));
                    break;
                case "unload":
                    foreach (Script script in scripts) script.RaiseAborted();
                    scripts.Clear();
                    Flush();
                    break;
                default: Print("error", "unknown command '" + w[0] + "'"); break;
            }
        }

        static void Frame()
        {
            frame++;
            foreach (Control control in pending) pressedFrame[control] = frame;
            pending.Clear();
            foreach (Script script in scripts.ToList())
            {
                try
                {
                    script.RaiseTick();
                }
                catch (Exception e)
                {
                    Print("exception", script.GetType().FullName + " aborted: " + e);
                    scripts.Remove(script);
                }
            }
            Advance(FrameMs);
            Flush();
        }

        internal static bool IsJustPressed(Control control) => pressedFrame.TryGetValue(control, out int f) && f == frame;

        /// <summary>
        /// Every press reads as released exactly one frame after it, since no key-up is ever taken.
        /// The game reports a release when the key actually goes up.
        /// </summary>
        internal static bool IsJustReleased(Control control) => pressedFrame.TryGetValue(control, out int f) && f == frame - 1;

        // Lets game time pass in the world, a frame's length at most at a time.
        internal static void Advance(int ms)
        {
            for (; ms > 0; ms -= FrameMs)
            {
                int step = System.Math.Min(ms, FrameMs);
                GameTime += step;
                Natives.Advance(step);
                if (respawnAt >= 0 && GameTime >= respawnAt)
                {
                    respawnAt = -1;
                    Player.Character.Health = 200;
                    Player.Character.Position = Hospital;
                    Player.WantedLevel = 0;
                    Print("player", "respawned at " + Hospital);
                }
            }
        }

        internal static void ShowSubtitle(string message, int duration)
        {
            if (message != subtitle || GameTime >= subtitleEnd) Print("subtitle", message);
            subtitle = message;
            subtitleEnd = GameTime + duration;
        }

        internal static void Print(string kind, string text) => Console.WriteLine("[" + GameTime + "] " + kind + ": " + text);

        // Prints what changed on screen since the last frame.
        static void Flush()
        {
            if (HelpThisFrame != null && HelpThisFrame != lastHelp) Print("help", HelpThisFrame);
            lastHelp = HelpThisFrame;
            HelpThisFrame = null;
            string text = string.Join(" | ", TextsThisFrame);
            if (text != lastText && text != "") Print("screen", text);
            lastText = text;
            TextsThisFrame.Clear();
            foreach (string marker in MarkersThisFrame.Except(lastMarkers)) Print("marker", marker);
            lastMarkers = new HashSet<string>(MarkersThisFrame);
            MarkersThisFrame.Clear();
            var blips = new HashSet<string>(Blips.Where(b => b.IsShown).Select(b => b.Description));
            foreach (string blip in lastBlips.Except(blips)) Print("blip removed", blip);
            foreach (string blip in blips.Except(lastBlips)) Print("blip added", blip);
            lastBlips = blips;
            if (cutsceneWasActive && !Natives.CutsceneActive) Print("cutscene", "ended");
            cutsceneWasActive = Natives.CutsceneActive;
        }
    }
}
