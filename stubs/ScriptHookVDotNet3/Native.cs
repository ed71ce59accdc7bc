// Stand-in for ScriptHookVDotNet v3 (GTA.Native): Function.Call answers the natives from the stand-in's small world (Host).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace GTA.Native
{
    public sealed class InputArgument
    {
        internal readonly object Value;

        InputArgument(object value)
        {
            Value = value;
        }

        public static implicit operator InputArgument(int value) => new InputArgument(value);
        public static implicit operator InputArgument(uint value) => new InputArgument(value);
        public static implicit operator InputArgument(float value) => new InputArgument(value);
        public static implicit operator InputArgument(double value) => new InputArgument((float)value);
        public static implicit operator InputArgument(bool value) => new InputArgument(value);
        public static implicit operator InputArgument(string value) => new InputArgument(value);
        public static implicit operator InputArgument(Entity value) => new InputArgument(value);
        public static implicit operator InputArgument(Player value) => new InputArgument(value);
        public static implicit operator InputArgument(Camera value) => new InputArgument(value);
        public static implicit operator InputArgument(Model value) => new InputArgument(value.Hash);
        public static implicit operator InputArgument(RelationshipGroup value) => new InputArgument(value.Hash);
        public static unsafe implicit operator InputArgument(void* value) => new InputArgument(new IntPtr(value));
    }

    public static class Function
    {
        public static void Call(Hash hash, params InputArgument[] arguments) => Natives.Invoke(hash, arguments.Select(a => a.Value).ToArray());

        public static T Call<T>(Hash hash, params InputArgument[] arguments)
        {
            object result = Natives.Invoke(hash, arguments.Select(a => a.Value).ToArray());
            if (result == null) return default;
            if (result is T typed) return typed;
            return (T)Convert.ChangeType(result, typeof(T), CultureInfo.InvariantCulture);
        }
    }

    // What the world answers to each native that src/ reads; any other native is taken and answers its type's default.
    static class Natives
    {
        class Scene
        {
            public float Phase;
            public float Rate = 1f;
            public bool Detached;
        }

        static readonly Dictionary<int, Scene> scenes = new Dictionary<int, Scene>();
        static readonly HashSet<string> animDicts = new HashSet<string>();
        static readonly HashSet<string> textureDicts = new HashSet<string>();
        static readonly List<string> components = new List<string>();
        static string textFormat;
        static string scaleformMethod;
        static readonly List<string> scaleformStrings = new List<string>();
        static int cutsceneEnd = -1;
        static string cutscene;
        static bool radar = true;

        internal static bool CutsceneActive => Game.GameTime < cutsceneEnd;

        static int I(object value) => Convert.ToInt32(value, CultureInfo.InvariantCulture);
        static float F(object value) => Convert.ToSingle(value, CultureInfo.InvariantCulture);
        static Scene S(object value) => scenes.TryGetValue(I(value), out Scene scene) ? scene : null;

        /// <summary>
        /// Phase grows by rate times elapsed ms over 2000, capped at 0.005 per step. A 10 ms step
        /// at rate 1 adds 0.005, so a scene ends after 200 steps, about 2000 ms. Rate 2 would give
        /// 0.01, which is capped back to 0.005, so rates above 1 bring no speed-up. In the game the
        /// phase follows the clip's own length.
        /// </summary>
        internal static void Advance(int ms)
        {
            foreach (Scene scene in scenes.Values.Where(s => !s.Detached && s.Phase < 1f))
                scene.Phase = System.Math.Min(1f, scene.Phase + System.Math.Min(0.005f, scene.Rate * ms / Host.SceneLength));
        }

        internal static object Invoke(Hash hash, object[] a)
        {
            switch (hash)
            {
                case Hash.GET_CLOCK_HOURS: return Host.Hour;
                case Hash.GET_RANDOM_INT_IN_RANGE: return Host.Random.Next(I(a[0]), I(a[1]));
                case Hash.GET_HASH_KEY: return Game.GenerateHash((string)a[0]);
                // Answers the Player object itself instead of the game's integer player index.
                case Hash.PLAYER_ID: return Game.Player;
                // Echoes the bone id as its index, while the game maps it onto the ped's skeleton.
                case Hash.GET_PED_BONE_INDEX: return I(a[1]);
                case Hash.GET_SOUND_ID: return Host.NextHandle++;

                // Dictionaries count as loaded as soon as they are requested, with no streaming
                // delay.
                case Hash.REQUEST_ANIM_DICT: animDicts.Add((string)a[0]); return null;
                case Hash.HAS_ANIM_DICT_LOADED: return animDicts.Contains((string)a[0]);
                case Hash.REQUEST_STREAMED_TEXTURE_DICT: textureDicts.Add((string)a[0]); return null;
                case Hash.HAS_STREAMED_TEXTURE_DICT_LOADED: return textureDicts.Contains((string)a[0]);
                case Hash.REQUEST_SCALEFORM_MOVIE: return Host.NextHandle++;
                case Hash.HAS_SCALEFORM_MOVIE_LOADED: return I(a[0]) != 0;

                case Hash.IS_CONTROL_JUST_PRESSED:
                case Hash.IS_DISABLED_CONTROL_JUST_PRESSED: return Host.IsJustPressed((Control)I(a[1]));

                case Hash.CREATE_SYNCHRONIZED_SCENE:
                    int id = Host.NextHandle++;
                    scenes[id] = new Scene();
                    return id;
                case Hash.IS_SYNCHRONIZED_SCENE_RUNNING: return S(a[0]) is Scene running && running.Phase < 1f && !running.Detached;
                case Hash.GET_SYNCHRONIZED_SCENE_PHASE: return S(a[0])?.Phase ?? 0f;
                case Hash.GET_SYNCHRONIZED_SCENE_RATE: return S(a[0])?.Rate ?? 0f;
                case Hash.SET_SYNCHRONIZED_SCENE_PHASE: if (S(a[0]) is Scene phased) phased.Phase = F(a[1]); return null;
                case Hash.SET_SYNCHRONIZED_SCENE_RATE: if (S(a[0]) is Scene rated) rated.Rate = F(a[1]); return null;
                case Hash.DETACH_SYNCHRONIZED_SCENE: if (S(a[0]) is Scene detached) detached.Detached = true; return null;
                case Hash.TASK_SYNCHRONIZED_SCENE: ((Ped)a[0]).LastTask = "scene " + a[2] + " " + a[3]; return null;

                // A duration of zero or less plays for a fixed 1000 ms here, whereas the game
                // plays the clip's own length for -1.
                case Hash.TASK_PLAY_ANIM:
                    ((Ped)a[0]).PlayAnimation((string)a[1], (string)a[2], I(a[5]) > 0 ? I(a[5]) : Host.AnimationLength);
                    return null;
                case Hash.IS_ENTITY_PLAYING_ANIM:
                    return a[0] is Ped animated && animated.Animation == a[1] + " " + a[2] && Game.GameTime < animated.AnimationEnd;
                case Hash.TASK_START_SCENARIO_IN_PLACE:
                case Hash.TASK_START_SCENARIO_AT_POSITION: ((Ped)a[0]).LastTask = "scenario " + a[1]; return null;

                case Hash.DOES_ENTITY_EXIST: return a[0] is Entity entity && entity.Exists();
                case Hash.IS_PED_IN_ANY_VEHICLE: return ((Ped)a[0]).CurrentVehicle != null;
                // Sight is just a 5 m range between two living peds, with none of the game's
                // line-of-sight check.
                case Hash.CAN_PED_SEE_HATED_PED:
                    Ped seer = (Ped)a[1], target = ((Player)a[0]).Character;
                    return seer.IsAlive && target.IsAlive && seer.Position.DistanceTo(target.Position) < Host.SeeingRange;
                case Hash.CREATE_CAM: return new Camera();
                case Hash.GIVE_WEAPON_TO_PED: ((Ped)a[0]).Weapons.Give((WeaponHash)I(a[1]), I(a[2]), (bool)a[4], true); return null;

                case Hash.GET_PED_DRAWABLE_VARIATION: return ((Ped)a[0]).Components.TryGetValue(I(a[1]), out int[] d) ? d[0] : 0;
                case Hash.GET_PED_TEXTURE_VARIATION: return ((Ped)a[0]).Components.TryGetValue(I(a[1]), out int[] t) ? t[1] : 0;
                case Hash.SET_PED_COMPONENT_VARIATION: ((Ped)a[0]).Components[I(a[1])] = new[] { I(a[2]), I(a[3]) }; return null;

                case Hash.REQUEST_CUTSCENE: cutscene = (string)a[0]; return null;
                case Hash.START_CUTSCENE_AT_COORDS:
                    // Every cutscene lasts a fixed 20 s of game time, whatever its length in the
                    // game.
                    cutsceneEnd = Game.GameTime + Host.CutsceneLength;
                    Host.Print("cutscene", cutscene + " starts at " + new Math.Vector3(F(a[0]), F(a[1]), F(a[2])));
                    return null;
                case Hash.IS_CUTSCENE_ACTIVE: return CutsceneActive;

                case Hash.DISPLAY_RADAR:
                    if (radar != (bool)a[0]) Host.Print("radar", (bool)a[0] ? "on" : "off");
                    radar = (bool)a[0];
                    return null;
                case Hash.PLAY_SOUND_FRONTEND:
                case Hash.PLAY_SOUND_FROM_COORD: Host.Print("sound", (string)a[1]); return null;

                case Hash.BEGIN_TEXT_COMMAND_DISPLAY_TEXT: textFormat = (string)a[0]; components.Clear(); return null;
                case Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME: components.Add((string)a[0]); return null;
                case Hash.ADD_TEXT_COMPONENT_INTEGER:
                case Hash.ADD_TEXT_COMPONENT_FORMATTED_INTEGER: components.Add(I(a[0]).ToString(CultureInfo.InvariantCulture)); return null;
                case Hash.ADD_TEXT_COMPONENT_SUBSTRING_TIME:
                    components.Add(string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}", I(a[0]) / 60000, I(a[0]) / 1000 % 60));
                    return null;
                case Hash.END_TEXT_COMMAND_DISPLAY_TEXT:
                    Host.TextsThisFrame.Add(textFormat == "ESDOLLA" ? "$" + components[0] : string.Concat(components));
                    return null;
                case Hash.BEGIN_SCALEFORM_MOVIE_METHOD: scaleformMethod = (string)a[1]; scaleformStrings.Clear(); return null;
                case Hash.BEGIN_TEXT_COMMAND_SCALEFORM_STRING: components.Clear(); return null;
                case Hash.END_TEXT_COMMAND_SCALEFORM_STRING: scaleformStrings.Add(string.Concat(components)); return null;
                case Hash.END_SCALEFORM_MOVIE_METHOD:
                    if (scaleformMethod == "SHOW_SHARD_MIDSIZED_MESSAGE") Host.Print("shard", string.Join(" / ", scaleformStrings));
                    return null;
                default: return null;
            }
        }
    }
}
