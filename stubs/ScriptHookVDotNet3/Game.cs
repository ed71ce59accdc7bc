// Stand-in for ScriptHookVDotNet v3: Game, World, Script and ScriptSettings, answered from the stand-in's small world (Host).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GTA.Math;

namespace GTA
{
    public static class Game
    {
        public static Player Player => Host.Player;
        public static int GameTime => Host.GameTime;
        /// <summary>
        /// Fixed to mouse and keyboard, whereas the game reports the device that was used last.
        /// </summary>
        public static InputMethod LastInputMethod => InputMethod.MouseAndKeyboard;

        public static bool IsControlJustPressed(Control control) => Host.IsJustPressed(control);

        public static bool IsControlJustReleased(Control control) => Host.IsJustReleased(control);

        // The game's joaat (Jenkins one-at-a-time) hash of the lower-cased text.
        public static int GenerateHash(string input)
        {
            uint hash = 0;
            foreach (char c in input.ToLowerInvariant())
            {
                hash += c;
                hash += hash << 10;
                hash ^= hash >> 6;
            }
            hash += hash << 3;
            hash ^= hash >> 11;
            hash += hash << 15;
            return unchecked((int)hash);
        }
    }

    public static class World
    {
        static Camera renderingCamera;

        // Never null, as in the game: without a script camera it is the gameplay camera.
        public static Camera RenderingCamera
        {
            get => renderingCamera ?? new Camera();
            set => renderingCamera = value;
        }

        public static Blip CreateBlip(Vector3 position) => new Blip(null, position);

        /// <summary>
        /// dynamic and placeOnGround are ignored, so the prop stays exactly at the given position.
        /// </summary>
        public static Prop CreateProp(Model model, Vector3 position, bool dynamic, bool placeOnGround) => new Prop(model, position, default);

        public static Prop CreateProp(Model model, Vector3 position, Vector3 rotation, bool dynamic, bool placeOnGround) => new Prop(model, position, rotation);

        public static Ped CreatePed(Model model, Vector3 position, float heading = 0f) => new Ped(model, position, heading);

        public static Vehicle CreateVehicle(Model model, Vector3 position, float heading = 0f) => new Vehicle(model, position, heading);

        /// <summary>
        /// Rotation and field of view are not kept; only the position is stored.
        /// </summary>
        public static Camera CreateCamera(Vector3 position, Vector3 rotation, float fov) => new Camera { Position = position };

        public static RelationshipGroup AddRelationshipGroup(string name) => Game.GenerateHash(name);

        public static void DrawMarker(MarkerType type, Vector3 pos, Vector3 dir, Vector3 rot, Vector3 scale, Color color)
            => Host.MarkersThisFrame.Add(type + " at " + pos + ", " + color.Name);
    }

    public abstract class Script
    {
        public event EventHandler Tick;
        public event EventHandler Aborted;
        /// <summary>
        /// Nothing in these stubs raises KeyDown, unlike ScriptHookVDotNet, which raises it for
        /// each key press.
        /// </summary>
        public event KeyEventHandler KeyDown;

        internal void RaiseTick() => Tick?.Invoke(this, EventArgs.Empty);

        internal void RaiseAborted() => Aborted?.Invoke(this, EventArgs.Empty);

        // Inside a tick, lets that much game time pass in the world.
        public static void Wait(int ms) => Host.Advance(ms);

        public static void Yield() => Host.Advance(Host.FrameMs);
    }

    public sealed class ScriptSettings
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static ScriptSettings Load(string filename)
        {
            var settings = new ScriptSettings();
            if (!File.Exists(filename)) return settings;
            string section = "";
            foreach (string raw in File.ReadAllLines(filename))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]")) section = line.Substring(1, line.Length - 2).Trim();
                else if (line.Contains("=") && !line.StartsWith(";") && !line.StartsWith("#"))
                {
                    int eq = line.IndexOf('=');
                    settings.values[section + "]" + line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            return settings;
        }

        public T GetValue<T>(string section, string name, T defaultvalue)
        {
            if (!values.TryGetValue(section + "]" + name, out string value)) return defaultvalue;
            try
            {
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(value);
            }
            catch (Exception)
            {
                return defaultvalue;
            }
        }
    }
}
