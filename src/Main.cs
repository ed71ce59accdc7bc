/*
 * Declares the state of a Script-derived class and, in its constructor, loads tunable numbers from
 * an INI file, builds a ten-step table of painting-steal animation clip names, records six
 * delivery points with six nearby cutscene points, and queues a long list of prop placements in
 * PropSpawnData. No game entity is created from these lists here; the constructor only fills data
 * and places one short-range map blip. It ends by attaching onTick, onShutdown and onKeyDown to
 * the Script's Tick, Aborted and KeyDown events, so the fields declared here are the state those
 * handlers have to work with from frame to frame.
 */
using GTA;
using GTA.Math;
using GTA.UI;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace ThePalaceJewelHeist
{
    public partial class Main : Script
    {
        /// <summary>
        /// Filled only by the constructor, in the order of its Add calls, so an entry's index is
        /// its position in that sequence. Each entry pairs a Model with a position and a rotation
        /// vector, so it describes a prop rather than being a spawned one.
        /// </summary>
        List<PropSpawnClass> PropSpawnData = new List<PropSpawnClass>();
        /// <summary>
        /// Holds Prop references, which are live game entities, unlike the descriptions in
        /// PropSpawnData. It starts empty and the constructor adds nothing to it.
        /// </summary>
        List<Prop> PalaceProps = new List<Prop>();
        /// <summary>
        /// A separate Prop list, also empty at construction, so its contents can be cleared or
        /// walked without touching PalaceProps.
        /// </summary>
        List<Prop> CamProps = new List<Prop>();
        /// <summary>
        /// Both flags start false and the constructor leaves them unchanged, so a handler reading
        /// them before anything assigns them sees false.
        /// </summary>
        bool PalaceSpawned = false;
        bool HeistStarted = false;
        /// <summary>
        /// Starts at -1, which can never be a valid List index, so it can't be mistaken for the
        /// first entry until something assigns a real index.
        /// </summary>
        int PalaceIndex = -1;
        /// <summary>
        /// Uses the same -1 starting value as PalaceIndex, keeping it apart from a real index of 0.
        /// </summary>
        int sceneindex = -1;
        /// <summary>
        /// These two flags start false; nothing in the constructor sets them.
        /// </summary>
        bool triggerbreak = false;
        bool CustomCamera = false;

        //Displays
        bool spawnedcab = false;
        /// <summary>
        /// This group of display flags starts false. Since C# bools default to false anyway, the
        /// explicit initialisers only state that starting value.
        /// </summary>
        bool creategrabprop = false;
        bool deletegrab = false;
        /// <summary>
        /// Starts false with the other display flags; the constructor doesn't touch it.
        /// </summary>
        bool smashingsceneactive = false;
        /// <summary>
        /// The initialiser value is overwritten in the constructor by the INI read, whose fallback
        /// is the same 23000, so a missing key and an untouched field give the same amount. At that
        /// default, three cabinets add up to 69,000.
        /// </summary>
        int cabinetvalue = 23000; //amount gained per cabinet
        /// <summary>
        /// Starts false; the constructor doesn't set it.
        /// </summary>
        bool spawnedglass = false;
        /// <summary>
        /// Starts empty and the constructor adds no Cabinets to it.
        /// </summary>
        List<Cabinets> CabinetList = new List<Cabinets>(); //cabinet objects

        //Alarm
        bool AlarmTrigger = false;
        /// <summary>
        /// A fixed world position. It lies about 9.05 units across and 3.42 units below the blip
        /// point placed at the end of the constructor (394.1244, -760.1874, 29.4119): dx 8.78, dy
        /// 2.19, dz 3.42.
        /// </summary>
        Vector3 alarmpos = new Vector3(385.34f, -762.38f, 32.83f);
        /// <summary>
        /// This flag and the hostage flags below all start false and keep that value through
        /// construction.
        /// </summary>
        bool alarm_voiceover = false;
        /// <summary>
        /// The two hostages each get a spawned flag and a separate cower flag, so the four values
        /// can change independently of one another.
        /// </summary>
        bool spawnedhostage1 = false;
        bool spawnedhostage2 = false;
        /// <summary>
        /// The cower flags are kept apart from the spawned flags above, so a hostage can be marked
        /// spawned while still not cowering.
        /// </summary>
        bool hostage1cower = false;
        bool hostage2cower = false;
        bool counterladycower = false;

        //Roofcutter stuff
        Model roofcuttermodel = new Model("ch_prop_laserdrill_01a");
        /// <summary>
        /// This field and the model field just above it are built from name strings only. Nothing
        /// in the constructor requests, loads or spawns either model.
        /// </summary>
        Model winchM = new Model("p_bison_winch_s");
        /// <summary>
        /// Starts false; the constructor doesn't change it.
        /// </summary>
        bool descent = false;
        /// <summary>
        /// The constructor replaces this initial value with the INI read, whose fallback is also 4.
        /// The read value isn't clamped, so a file value of 7 would be stored as 7.
        /// </summary>
        int WantedLevel = 4; //0-4 (max)

        /// <summary>
        /// The initialiser says false, but the constructor's INI read falls back to true. So with
        /// the key absent the field ends up true, not false.
        /// </summary>
        bool ShowCabinetMarkers = false;
        /// <summary>
        /// Starts at 60, but the constructor copies coptimerseconds into it after reading the INI.
        /// With the key absent the effective starting value is therefore 80.
        /// </summary>
        int timeleftcops = 60;
        /// <summary>
        /// The INI fallback of 80 differs from this initialiser's 60. After construction the field
        /// holds 80 when the key is missing, and never the 60 written here.
        /// </summary>
        int coptimerseconds = 60;
        /// <summary>
        /// A plain initial value; unlike the cop timer it isn't read from the INI, so changing it
        /// means editing this line.
        /// </summary>
        int timeleft = 35;
        /// <summary>
        /// Both timer flags start false; the constructor doesn't start either timer.
        /// </summary>
        bool begintimercops = false;
        bool begintimer=false;
        /// <summary>
        /// Field initialisers run when the instance is created, so this captures Game.GameTime (the
        /// game clock in milliseconds) at the moment the script object is built, not at any later
        /// point.
        /// </summary>
        int coptimer = Game.GameTime;
        /// <summary>
        /// Captured at construction in the same way as coptimer, so both start from the same clock
        /// reading, give or take the few steps between the two initialisers.
        /// </summary>
        int camtimer = Game.GameTime;
        /// <summary>
        /// Starts false; nothing in the constructor sets it.
        /// </summary>
        bool CamsFailed = false;

        //Paintings
        bool Painting1Taken = false;
        /// <summary>
        /// This flag and the Painting1Taken flag before it start false and are tracked separately,
        /// one per painting.
        /// </summary>
        bool Painting2Taken = false;
        /// <summary>
        /// Starts false; the constructor leaves it unchanged.
        /// </summary>
        bool firstIdle = false;
        /// <summary>
        /// Holds one animation dictionary name as a single string. The per-step clip names are
        /// built separately in the constructor and are not derived from this value.
        /// </summary>
        string PaintingAnimDict = "anim_heist@hs3f@ig11_steal_painting@male@";
        /// <summary>
        /// Starts at -1, outside any valid List index, like the other index fields in this class.
        /// </summary>
        int Passed_Index = -1;
        /// <summary>
        /// Read only while the constructor builds the clip names, so changing it afterwards doesn't
        /// rebuild AnimInfoV01. With 2, every name starts "ver_02_"; with 1 it would start
        /// "ver_01_". The "ver_0" prefix leaves room for one digit only.
        /// </summary>
        int animationchoice = 2; //1 or 2 for different sequences (old or new art)
        /// <summary>
        /// Set independently of animationchoice; the constructor doesn't derive it from that value.
        /// </summary>
        bool oldart = false;
        /// <summary>
        /// Starts false; the constructor doesn't change it.
        /// </summary>
        bool PaintingSceneActive = false;
        /// <summary>
        /// Starts at -1, so it can't be confused with index 0 of AnimInfoV01 or of the position
        /// lists.
        /// </summary>
        int PaintingIndex = -1;
        /// <summary>
        /// Gets exactly ten entries in the constructor, in a fixed order from enter to exit, so the
        /// index of an entry determines which clip set it is.
        /// </summary>
        List<StealPaintingVer01> AnimInfoV01 = new List<StealPaintingVer01>();
        /// <summary>
        /// Receives six world positions in the constructor; index 0 through 5 follow the order of
        /// the Add calls.
        /// </summary>
        List<Vector3> DeliveryPositions = new List<Vector3>();
        /// <summary>
        /// Receives six positions added in the same order as DeliveryPositions, so index i in one
        /// list sits close to index i in the other.
        /// </summary>
        List<Vector3> CutscenePositions = new List<Vector3>();

        //Vault - desk etc.
        int KeypadAnimIndex = -1;
        /// <summary>
        /// These vault flags start false and the constructor doesn't change them.
        /// </summary>
        bool KeycardB = false;
        bool VaultUnlocked = false;
        /// <summary>
        /// Starts false along with the other vault flags.
        /// </summary>
        bool VaultLootTaken = false;

        /// <summary>
        /// Starts false; nothing in the constructor sets it.
        /// </summary>
        bool active_crate = false;
        //*
        //Sync Data
        //*
        int syncanim_index = -1;
        /// <summary>
        /// This flag, the int after it and the float heading are plain fields with neutral starting
        /// values: false, -1 and 0.0.
        /// </summary>
        bool clicky = false;
        /// <summary>
        /// Starts at -1, outside any valid List index.
        /// </summary>
        int clickyint = -1;
        /// <summary>
        /// Starts at 0.0 and isn't assigned by the constructor.
        /// </summary>
        float currentheading = 0.0f;

        //Cayo loot positions in order of various index lists
        int cashindexcayo = -1;
        /// <summary>
        /// This index and the cash index just above both start at -1, so neither points at a real
        /// list entry until it is assigned.
        /// </summary>
        int goldindexcayo = -1;
        
        /// <summary>
        /// Replaced in the constructor by the INI value, whose fallback matches this 5000. At that
        /// default, four piles total 20,000.
        /// </summary>
        int cashamountperpile = 5000;
        /// <summary>
        /// Replaced in the constructor by the INI value, fallback 9000. At that default, three
        /// ingots total 27,000.
        /// </summary>
        int goldamountperingot = 9000;
        /// <summary>
        /// Starts empty; the constructor doesn't add to it.
        /// </summary>
        List<Prop> LootProps = new List<Prop>();

        /// <summary>
        /// Runs once when the script host creates this Script instance. Field initialisers have
        /// already run by then, so every assignment here overrides a declared initial value; the
        /// INI reads below depend on that order.
        /// </summary>
        public Main()
        {
            // The doubled slash is treated as one separator by Windows path handling. Every
            // GetValue call below passes a fallback, so a key missing from the file yields that
            // fallback, not an error.
            KeysData = ScriptSettings.Load("scripts//ThePalaceJewelHeist.ini");

            // Each read names the "settings" section and a key, and returns the third argument
            // when the key is absent. The result overwrites the field's initialiser.
            cabinetvalue = KeysData.GetValue<int>("settings", "JewelryValuePerCabinet", 23000);
            // Stored as read, with no range check, so the file decides the value even outside the
            // range the field comment gives.
            WantedLevel = KeysData.GetValue<int>("settings", "WantedLevel", 4);
            // The minimum and maximum are read separately, and nothing here checks that the
            // minimum stays at or below the maximum.
            ArtworkMinValue = KeysData.GetValue<int>("settings", "ArtworkMinValue", 50000);
            ArtworkMaxValue = KeysData.GetValue<int>("settings", "ArtworkMaxValue", 150000);
            // Unlike the other keys this one is written in lowercase; the string passed here must
            // match the key used in the file.
            cashamountperpile = KeysData.GetValue<int>("settings", "cashamountperpile", 5000);
            goldamountperingot = KeysData.GetValue<int>("settings", "goldamountperingot", 9000);
            // A bool read with a fallback of true, which is what makes the effective default
            // differ from the field's false initialiser.
            ShowCabinetMarkers = KeysData.GetValue<bool>("settings", "ShowCabinetMarkers", true);
            // The file value lands in coptimerseconds first, and the next line copies it, so the
            // order of these two lines matters: swapping them would leave timeleftcops at its old
            // value of 60.
            coptimerseconds = KeysData.GetValue<int>("settings", "CopTimerSeconds",80);
            // Copies the seconds value so timeleftcops starts equal to it; with the key absent
            // both fields hold 80 after this line.
            timeleftcops = coptimerseconds;

            // First of ten clip sets. Each set has five names: the bare step name, then the same
            // step name followed by a model name (cabinet, painting, bag, knife), one for each
            // prop that animates alongside. With animationchoice 2 the first string is
            // "ver_02_top_left_enter".
            AnimInfoV01.Add(new StealPaintingVer01("ver_0" + animationchoice + "_top_left_enter",
                "ver_0" + animationchoice + "_top_left_enter_ch_prop_ch_sec_cabinet_02a", "ver_0" + animationchoice + "_top_left_enter_ch_prop_vault_painting_01a",
                       "ver_0" + animationchoice + "_top_left_enter_hei_p_m_bag_var22_arm_s", "ver_0" + animationchoice + "_top_left_enter_w_me_switchblade")); //start

            // Index 1 holds the idle that follows the enter step. Entries go in strictly in call
            // order, so reordering these Add calls would change what every later index refers to.
            AnimInfoV01.Add(new StealPaintingVer01("ver_0" + animationchoice + "_cutting_top_left_idle",
                    "ver_0" + animationchoice + "_cutting_top_left_idle_ch_prop_ch_sec_cabinet_02a", "ver_0" + animationchoice + "_cutting_top_left_idle_ch_prop_vault_painting_01a",
                    "ver_0" + animationchoice + "_cutting_top_left_idle_hei_p_m_bag_var22_arm_s", "ver_0" + animationchoice + "_cutting_top_left_idle_w_me_switchblade"));
    
              // Index 2 holds the cut from top-left to top-right; the idle that follows it is
              // added next.
              AnimInfoV01.Add(new StealPaintingVer01("ver_0" + animationchoice + "_cutting_top_left_to_right",
                          "ver_0" + animationchoice + "_cutting_top_left_to_right_ch_prop_ch_sec_cabinet_02a", "ver_0" + animationchoice + "_cutting_top_left_to_right_ch_prop_vault_painting_01a",
                          "ver_0" + animationchoice + "_cutting_top_left_to_right_hei_p_m_bag_var22_arm_s", "ver_0" + animationchoice + "_cutting_top_left_to_right_w_me_switchblade"));
                          
              // Index 3 holds the top-right idle, sitting between the two cuts that meet at that
              // corner.
              AnimInfoV01.Add(new StealPaintingVer01("ver_0" + animationchoice + "_cutting_top_right_idle",
                          "ver_0" + animationchoice + "_cutting_top_right_idle_ch_prop_ch_sec_cabinet_02a", "ver_0" + animationchoice + "_cutting_top_right_idle_ch_prop_vault_painting_01a",
                          "ver_0" + animationchoice + "_cutting_top_right_idle_hei_p_m_bag_var22_arm_s", "ver_0" + animationchoice + "_cutting_top_right_idle_w_me_switchblade"));

            // Index 4 holds the cut down the right side. Cuts and idles alternate, so even indices
            // from 2 to 8 are cuts and odd indices from 1 to 7 are idles.
            AnimInfoV01.Add(new StealPaintingVer01("ver_0" + animationchoice + "_cutting_right_top_to_bottom",
                          "ver_0" + animationchoice + "_cutting_right_top_to_bottom_ch_prop_ch_sec_cabinet_02a", "ver_0" + animationchoice + "_cutting_right_top_to_bottom_ch_prop_vault_painting_01a",
                          "ver_0" + animationchoice + "_cutting_right_top_to_bottom_hei_p_m_bag_var22_arm_s", "ver_0" + animationchoice + "_cutting_right_top_to_bottom_w_me_switchblade"));


            // Index 5 holds the bottom-right idle.
            AnimInfoV01.Add(new StealPaintingVer01("ver_0" + animationchoice + "_cutting_bottom_right_idle",
                          "ver_0" + animationchoice + "_cutting_bottom_right_idle_ch_prop_ch_sec_cabinet_02a", "ver_0" + animationchoice + "_cutting_bottom_right_idle_ch_prop_vault_painting_01a",
                          "ver_0" + animationchoice + "_cutting_bottom_right_idle_hei_p_m_bag_var22_arm_s", "ver_0" + animationchoice + "_cutting_bottom_right_idle_w_me_switchblade"));

            // Index 6 holds the cut along the bottom from right to left.
            AnimInfoV01.Add(new StealPaintingVer01("ver_0" + animationchoice + "_cutting_bottom_right_to_left",
                          "ver_0" + animationchoice + "_cutting_bottom_right_to_left_ch_prop_ch_sec_cabinet_02a", "ver_0" + animationchoice + "_cutting_bottom_right_to_left_ch_prop_vault_painting_01a",
                          "ver_0" + animationchoice + "_cutting_bottom_right_to_left_hei_p_m_bag_var22_arm_s", "ver_0" + animationchoice + "_cutting_bottom_right_to_left_w_me_switchblade"));

              // Index 7 holds the bottom-left idle.
              AnimInfoV01.Add(new StealPaintingVer01("ver_0" + animationchoice + "_cutting_bottom_left_idle",
                          "ver_0" + animationchoice + "_cutting_bottom_left_idle_ch_prop_ch_sec_cabinet_02a", "ver_0" + animationchoice + "_cutting_bottom_left_idle_ch_prop_vault_painting_01a",
                          "ver_0" + animationchoice + "_cutting_bottom_left_idle_hei_p_m_bag_var22_arm_s", "ver_0" + animationchoice + "_cutting_bottom_left_idle_w_me_switchblade"));

              // Index 8 holds the cut down the left side, the last cut before the exit set.
              AnimInfoV01.Add(new StealPaintingVer01("ver_0" + animationchoice + "_cutting_left_top_to_bottom",
                          "ver_0" + animationchoice + "_cutting_left_top_to_bottom_ch_prop_ch_sec_cabinet_02a", "ver_0" + animationchoice + "_cutting_left_top_to_bottom_ch_prop_vault_painting_01a",
                          "ver_0" + animationchoice + "_cutting_left_top_to_bottom_hei_p_m_bag_var22_arm_s", "ver_0" + animationchoice + "_cutting_left_top_to_bottom_w_me_switchblade"));


              // Index 9, the final entry, holds the exit set that carries the painting. The list
              // has exactly ten entries once this line runs.
              AnimInfoV01.Add(new StealPaintingVer01("ver_0" + animationchoice + "_with_painting_exit",
                          "ver_0" + animationchoice + "_with_painting_exit_ch_prop_ch_sec_cabinet_02a", "ver_0" + animationchoice + "_with_painting_exit_ch_prop_vault_painting_01a",
                          "ver_0" + animationchoice + "_with_painting_exit_hei_p_m_bag_var22_arm_s", "ver_0" + animationchoice + "_with_painting_exit_w_me_switchblade"));

            // Six delivery points follow. Their heights range from about 5.0 to 51.0, so each
            // point keeps its own ground height rather than sharing one.
            DeliveryPositions.Add(new Vector3(-167.6761f, -2658.951f, 4.995553f));
            DeliveryPositions.Add(new Vector3(-760.8774f, -2588.771f, 12.86672f));
            DeliveryPositions.Add(new Vector3(879.5089f, -2173.52f, 29.51935f));
            DeliveryPositions.Add(new Vector3(964.2203f, -1557.422f, 29.78612f));
            DeliveryPositions.Add(new Vector3(1378.518f, -2076.325f, 50.99397f));
            DeliveryPositions.Add(new Vector3(-1085.892f, -2231.736f, 12.23244f));
                                         
            // Each cutscene point lies within about 50 units of the delivery point at the same
            // index. Index 0 is about 16 units away (dx 9.19, dy -13.25), and index 5, the
            // farthest, about 49.8 units (dx -43.27, dy 24.74).
            CutscenePositions.Add(new Vector3(-158.4883f, -2672.201f, 5.043783f));
            CutscenePositions.Add(new Vector3(-761.7558f, -2602.151f, 12.82468f));
            CutscenePositions.Add(new Vector3(869.6802f, -2188.969f, 29.51455f));
            CutscenePositions.Add(new Vector3(970.3627f, -1581.354f, 29.62289f));
            CutscenePositions.Add(new Vector3(1398.648f, -2059.737f, 50.99855f));
            CutscenePositions.Add(new Vector3(-1129.162f, -2206.994f, 12.19541f));

            // The prop list starts here. Each entry holds a model name, a position and a rotation
            // vector whose third component carries the turn values such as 90, -90 and 180. This
            // constructor only records the entries; it creates no prop from them.
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(393.89178f, -770.20013f, 24.6904f), new Vector3(0.0f, -0.0f, 90.0f))); //Lift roof (back entrance to bathroom)
            // The same wall model sits 0.2 units off in x and y from the previous entry and is
            // turned 180 instead of 90, so the two panels meet at a right angle.
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(394.09198f, -769.99994f, 24.6903f), new Vector3(0.0f, -0.0f, 180.0f))); 
            // Barrier entries turned 90 and -90 face opposite ways; this one is 90 and the later
            // ones at x 393.90765 are -90.
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_lab_barrier01"), new Vector3(393.90765f, -768.1278f, 30.6687f), new Vector3(0.0f, -0.0f, 90.0f))); 
            // The upright pillars at x 393.54 step along y by about 3.0: -769.6418, -766.6425,
            // -763.64325. The last of them sits 0.02 higher in z.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(393.54102f, -769.6418f, 30.9028f), new Vector3(0.0f, 0.0f, 90.0f))); //cabinet hole
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(393.97186f, -769.8f, 28.9003f), new Vector3(0.0f, -0.0f, 179.9999f))); 
            // A second rotation component of -90, instead of 0, sets this pillar apart from the
            // upright ones. It sits 1.5 units above them, at z 32.4028 against 30.9028.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(393.521f, -768.14215f, 32.4028f), new Vector3(-0.0f, -90.0f, 90.0f))); //vault tunnels
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(393.54102f, -766.6425f, 30.9028f), new Vector3(0.0f, 0.0f, 90.0f))); //cabinet hole
            // The rotation here is -90, so this barrier faces the other way from the one at y
            // -768.1278.
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_lab_barrier01"), new Vector3(393.90765f, -765.1384f, 30.6687f), new Vector3(0.0f, -0.0f, -90.0f))); //entrance
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(393.54102f, -763.64325f, 30.9228f), new Vector3(0.0f, 0.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_lab_barrier01"), new Vector3(393.90765f, -762.11914f, 30.6687f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(393.521f, -764.1431f, 32.4028f), new Vector3(-0.0f, -90.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(393.511f, -761.1751f, 32.4028f), new Vector3(-0.0f, -90.0f, 90.0f))); 
            // Pillars at the same x and y stack 4.0 units apart in z (30.9028 and 26.9028). Values
            // of 89.9999 and 90 are, for placement, the same turn.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(393.74103f, -760.68036f, 30.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(393.74103f, -760.68134f, 26.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); 
            // The two glass doors face opposite ways (90 and -90) and stand 2.08 units apart in y.
            // The blip placed at the end of the constructor uses this first door's exact position.
            PropSpawnData.Add(new PropSpawnClass(new Model("ch_prop_ch_glassdoor_01"), new Vector3(394.1244f, -760.1874f, 29.4119f), new Vector3(0.0f, -0.0f, 90.0f))); //security window
            PropSpawnData.Add(new PropSpawnClass(new Model("ch_prop_ch_glassdoor_01"), new Vector3(394.08435f, -758.1073f, 29.4119f), new Vector3(0.0f, -0.0f, -90.0f))); //security window
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(393.74103f, -757.60126f, 30.9028f), new Vector3(0.0f, -0.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(393.74103f, -757.6015f, 26.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); //studio front entrance
            // Three pillars share one x and y and step up by about 0.98: 31.0428, 32.0229,
            // 33.0027. They are listed out of height order, and the list order carries no meaning
            // for placement.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(393.711f, -759.1557f, 32.0229f), new Vector3(-0.0f, -90.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(393.711f, -759.1557f, 31.0428f), new Vector3(-0.0f, -90.0f, 90.0f))); //keypad entrance
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(393.711f, -759.1557f, 33.0027f), new Vector3(-0.0f, -90.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(393.97186f, -769.8f, 28.9003f), new Vector3(0.0f, -0.0f, 179.9999f))); 
            // Ceiling panels come in pairs at the same x and y, 0.4 apart in height (33.1003 and
            // 33.5003), giving each spot two layers.
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(389.5716f, -769.99994f, 33.1003f), new Vector3(90.0f, 90.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(389.5716f, -769.99994f, 33.5003f), new Vector3(90.0f, 90.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(389.5726f, -766.9991f, 33.1003f), new Vector3(90.0f, 90.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(389.5726f, -766.9991f, 33.5001f), new Vector3(90.0f, 90.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(384.1213f, -765.451f, 33.1003f), new Vector3(90.0f, -0.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(384.1213f, -765.451f, 33.5002f), new Vector3(90.0f, -0.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(393.511f, -759.17316f, 32.4028f), new Vector3(-0.0f, -90.0f, 90.0f))); //vault air tunnels (3,4)
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(393.521f, -768.14215f, 28.9028f), new Vector3(-0.0f, -90.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(393.521f, -765.1429f, 28.9028f), new Vector3(-0.0f, -90.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(393.51797f, -762.1801f, 28.9028f), new Vector3(-0.0f, -90.0f, 90.0f))); 
            // These four pillars repeat the positions at x 393.74103 but sit 0.29 units further
            // in, at x 393.45074, forming a second layer of the same wall.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(393.45074f, -760.68036f, 30.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(393.45074f, -760.68134f, 26.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(393.45074f, -757.60126f, 30.9028f), new Vector3(0.0f, -0.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(393.45074f, -757.6015f, 26.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); 
            // Like the first two entries, this wall panel sits at z 24.6903, the lowest height
            // used for this model in the list.
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(394.2221f, -757.12006f, 24.6903f), new Vector3(0.0f, -0.0f, 179.9999f))); //keypad area
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(393.97186f, -757.3195f, 28.9003f), new Vector3(0.0f, -0.0f, 179.9999f))); 
            // Another ceiling pair, 0.3999 apart. Rotations of -180 and -179.9999 describe the
            // same turn.
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(394.12192f, -761.55194f, 33.5002f), new Vector3(90.0f, -180.0f, 0.0f))); //Vault Ceiling 1 (keypad)
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(394.12192f, -761.55194f, 33.1003f), new Vector3(90.0f, -179.9999f, 0.0f))); 
            // The three ceiling lights at x 394.0138, z 32.4823 are spread about 3.0 apart in y:
            // -768.143, -765.1337, -762.14716. Two of them are added much later in the list.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_oldlight_01b"), new Vector3(394.0138f, -765.1337f, 32.4823f), new Vector3(0.0f, 0.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_oldlight_01b"), new Vector3(394.14133f, -756.9796f, 33.2957f), new Vector3(0.0f, 0.0f, 45.4802f))); 
            // The floor table grid starts here. Columns step 1.5215 in x (393.29, 391.78, 390.26,
            // 388.74 ...) and rows sit at y -759.08606, -762.74963 and -766.4132, 3.6636 apart.
            // This first table is at z 27.5015, the rest at 27.5515.
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(393.29437f, -759.08606f, 27.5015f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(391.78427f, -759.08606f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(390.2628f, -759.08606f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(388.7413f, -759.08606f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(387.21982f, -759.08606f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(385.69833f, -759.08606f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            // The second row begins here, at y -762.74963. The entries are not added in column
            // order, so position in the list says nothing about position in the grid.
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(391.78427f, -762.74963f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(393.30576f, -762.74963f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(393.30576f, -766.4132f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(391.78427f, -766.4132f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(390.2628f, -762.74963f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(388.7413f, -762.74963f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(387.21982f, -762.74963f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(385.69833f, -762.74963f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(390.2628f, -766.4132f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(387.21982f, -766.4132f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(385.69833f, -766.4132f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            // Tables along y -769.0126 are turned 180 and spaced about 3.65 apart in x (391.346,
            // 387.69244, 384.0489, 380.39532), a wider step than the 1.5215 used in the rotated
            // rows.
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(391.346f, -769.0126f, 27.5515f), new Vector3(0.0f, -0.0f, 180.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(387.69244f, -769.0126f, 27.5515f), new Vector3(0.0f, -0.0f, 179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(384.17685f, -759.08606f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(384.17685f, -762.74963f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(384.17685f, -766.4132f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(384.0489f, -769.0126f, 27.5515f), new Vector3(0.0f, -0.0f, 179.9999f))); 
            // Four wall panels at z 28.2003 mark the corners of a 9.5-unit span: x 393.97186 and
            // 384.4719, y about -757.61 and -769.52. Two more follow at x 380.90308.
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(393.97186f, -757.61945f, 28.2003f), new Vector3(0.0f, -0.0f, 179.9999f))); //desk wall
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(393.97186f, -769.51654f, 28.2003f), new Vector3(0.0f, -0.0f, 179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(384.4719f, -769.52655f, 28.2003f), new Vector3(0.0f, -0.0f, 179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(384.4719f, -757.60944f, 28.2003f), new Vector3(0.0f, -0.0f, 179.9999f))); 
            // The grid continues west with the same 1.5215 step: 382.65536, 381.13388, 379.6124.
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(382.65536f, -759.08606f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(382.65536f, -762.74963f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(382.65536f, -766.4132f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(381.13388f, -759.08606f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(381.13388f, -762.74963f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(381.13388f, -766.4132f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(379.6124f, -759.08606f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(379.6124f, -762.74963f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(380.39532f, -769.0126f, 27.5515f), new Vector3(0.0f, -0.0f, 179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(380.90308f, -769.5466f, 28.2003f), new Vector3(0.0f, -0.0f, 179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(380.90308f, -757.59955f, 28.2003f), new Vector3(0.0f, -0.0f, 179.9999f))); 
            // More ceiling pairs. Here the upper panel is at 33.4802, 0.38 above the lower, not
            // 0.4.
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(384.1213f, -761.55194f, 33.1003f), new Vector3(90.0f, -179.9999f, 0.0f))); //Vault Ceiling 2 (keypad)
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(384.1213f, -761.55194f, 33.4802f), new Vector3(90.0f, -179.9999f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(374.1207f, -765.451f, 33.5002f), new Vector3(90.0f, -0.0f, 0.0f))); //Vault Ceiling 3 (keypad)
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(374.1207f, -765.451f, 33.1003f), new Vector3(90.0f, -0.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(380.9011f, -761.582f, 33.1003f), new Vector3(90.0f, -179.9999f, 0.0f))); //Vault Ceiling 4 (keypad)
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(380.9011f, -761.582f, 33.5002f), new Vector3(90.0f, -179.9999f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(370.90048f, -765.441f, 33.1003f), new Vector3(90.0f, -0.0f, 0.0f))); //Vault Ceiling 5 (keypad)
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(370.90048f, -765.441f, 33.4802f), new Vector3(90.0f, -0.0f, 0.0f))); 
            // The door and its frame share the -90 turn and sit 0.66 apart in y, frame at
            // -760.87573 and door at -761.53345.
            PropSpawnData.Add(new PropSpawnClass(new Model("v_ilev_ss_door04"), new Vector3(370.7835f, -761.53345f, 29.4455f), new Vector3(0.0f, 0.0f, -90.0f))); //keypad entrance
            PropSpawnData.Add(new PropSpawnClass(new Model("v_ret_fh_doorframe"), new Vector3(370.84686f, -760.87573f, 29.4951f), new Vector3(0.0f, 0.0f, -90.0f))); //keypad entrance
            // A column of pillars at x about 371.38 steps about 0.991 in y. Lower ones are at z
            // 27.7293, upper ones at 31.7094. The lower run jumps 2.46 units from -759.6577 to
            // -762.1201, which is where the door at y -761.53345 stands.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.37784f, -757.6758f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.38785f, -757.6858f, 31.7094f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.37784f, -758.66675f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.37784f, -759.6577f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.38785f, -758.66187f, 31.7094f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.38785f, -759.6428f, 31.7094f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.37784f, -762.1201f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.38785f, -762.11523f, 31.7094f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.38785f, -763.1062f, 31.7094f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.38785f, -764.09717f, 31.7094f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.38785f, -765.08813f, 31.7094f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.38785f, -769.052f, 31.7094f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.37784f, -763.1111f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.37784f, -764.10205f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.37784f, -765.093f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.37784f, -766.074f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.37784f, -767.07495f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.37784f, -768.0559f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); //Vault trapped area
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.37784f, -769.0469f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            // Three horizontal pillars at y -760.874, matching the door frame's y, stack about
            // 0.99 apart (31.1694, 32.1594, 33.1492) above the opening.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.40787f, -760.874f, 31.1694f), new Vector3(0.0f, -90.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.40787f, -760.874f, 32.1594f), new Vector3(0.0f, -90.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.41788f, -760.874f, 33.1492f), new Vector3(0.0f, -90.0f, -90.0f))); 
            // Ceiling pairs here are 0.41 apart (33.5003 and 33.0904), with a -90 turn in the
            // second component.
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(375.44156f, -759.9899f, 33.5003f), new Vector3(90.0f, -90.0f, 0.0f))); //vault exit ceiling (1)
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(375.43155f, -757.0307f, 33.5003f), new Vector3(90.0f, -90.0f, 0.0f))); //vault exit ceiling (2)
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(375.43155f, -757.0307f, 33.0904f), new Vector3(90.0f, -90.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(375.44156f, -759.9899f, 33.0904f), new Vector3(90.0f, -90.0f, 0.0f))); 
            // Adds the remaining two ceiling lights of the set started at y -765.1337, making the
            // 3.0-unit spacing complete.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_oldlight_01b"), new Vector3(394.0138f, -768.143f, 32.4823f), new Vector3(0.0f, 0.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_oldlight_01b"), new Vector3(394.0138f, -762.14716f, 32.4823f), new Vector3(0.0f, 0.0f, 0.0f))); 
            // Both this model and the next sit at the x 394.3 to 394.7 line, beyond the wall
            // layers at x 393.7 to 394.2.
            PropSpawnData.Add(new PropSpawnClass(new Model("ch_prop_casino_diamonds_02a"), new Vector3(394.743f, -759.0371f, 31.9728f), new Vector3(0.0f, -0.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ba_prop_sign_palace"), new Vector3(394.3478f, -759.1466f, 33.4313f), new Vector3(0.0f, -0.0f, 90.0f))); //Palace 
            // The tables in this row are at z 27.5735, not 27.5515, and step about 1.51 in x:
            // 378.1123, 376.5922, 375.08072, 373.56924, 372.05777.
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(378.67154f, -757.4095f, 28.2003f), new Vector3(0.0f, 0.0f, -90.0f))); //Desks start
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(378.1123f, -767.51294f, 27.5735f), new Vector3(0.0f, 0.0f, -89.9999f)));
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(376.5922f, -767.51294f, 27.5735f), new Vector3(0.0f, 0.0f, -89.9999f)));
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(375.08072f, -767.51294f, 27.5735f), new Vector3(0.0f, 0.0f, -89.9999f)));
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(373.56924f, -767.51294f, 27.5735f), new Vector3(0.0f, 0.0f, -89.9999f)));
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(372.05777f, -767.51294f, 27.5735f), new Vector3(0.0f, 0.0f, -89.9999f)));
            // Six signs form two columns at x 377.1349 and 375.98376, with rows 1.69 apart in y
            // (-758.659, -760.35, -762.0423). The second column is 0.001 lower in z.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstsign_01"), new Vector3(377.1349f, -758.659f, 28.2559f), new Vector3(0.0f, -90.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstsign_01"), new Vector3(377.1349f, -760.35065f, 28.2559f), new Vector3(0.0f, -90.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstsign_01"), new Vector3(377.1349f, -762.0423f, 28.2559f), new Vector3(0.0f, -90.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstsign_01"), new Vector3(375.98376f, -762.0423f, 28.2549f), new Vector3(0.0f, -90.0f, 0.0f))); 
            // Another pillar column, at x 374.178, lower z 27.7293 and upper 31.7293, stepping
            // about 0.99 in y from -762.52 toward -757.9155.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(374.178f, -762.52f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(374.178f, -762.52f, 31.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(374.178f, -761.5303f, 31.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(374.178f, -760.5393f, 31.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(374.178f, -759.54834f, 31.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(374.178f, -758.6575f, 31.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(374.178f, -761.52905f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(374.178f, -760.5381f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(374.178f, -759.5471f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(374.178f, -758.65625f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(374.178f, -757.9155f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstsign_01"), new Vector3(375.98376f, -760.34064f, 28.2549f), new Vector3(0.0f, -90.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstsign_01"), new Vector3(375.98376f, -758.659f, 28.2549f), new Vector3(0.0f, -90.0f, 0.0f))); 
            // These three barriers are matched later by three at y -762.8215, 0.19 units away,
            // with the same turns, giving a double layer.
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_lab_barrier01"), new Vector3(377.43875f, -762.6313f, 32.2682f), new Vector3(0.0f, -90.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_lab_barrier01"), new Vector3(375.24863f, -762.6313f, 32.0682f), new Vector3(0.0f, -0.0f, 180.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_lab_barrier01"), new Vector3(375.24918f, -762.6303f, 29.6542f), new Vector3(0.0f, -0.0f, -180.0f))); 
            // This row skips one slot. The gap from 378.1123 to 375.0821 is 3.03, twice the usual
            // 1.51 step, and the table at x 376.60083 added much later fills it.
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(378.1123f, -763.84375f, 27.5735f), new Vector3(0.0f, 0.0f, -89.9999f))); //Chill system start (1)
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(375.0821f, -763.84375f, 27.5735f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(373.572f, -763.84375f, 27.5735f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(372.0619f, -763.84375f, 27.5735f), new Vector3(0.0f, 0.0f, -89.9999f))); //Chill system end (4)
            // Two tables at z 27.5235, slightly lower than the surrounding rows, 1.52148 apart in
            // x.
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(371.62146f, -760.17456f, 27.5235f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(373.14294f, -760.17456f, 27.5235f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            // Pillars along y about -757.916 step about 0.99 in x: 372.196, 373.177, 374.178,
            // 375.179, 376.17, 377.16, 378.15. Each x has an upper (31.7293) and a lower (27.7293)
            // entry.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(374.178f, -757.91675f, 31.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(373.17703f, -757.91675f, 31.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(372.19608f, -757.91675f, 31.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(373.18704f, -757.9155f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(372.19608f, -757.9155f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            // Horizontal pillars at z 33.3791, y -761.0204, step about 0.99 in x from 375.178 to
            // 378.141.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(375.17807f, -761.0204f, 33.3791f), new Vector3(0.0f, -90.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(375.179f, -757.91675f, 31.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(375.179f, -757.9155f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(376.16995f, -757.91675f, 31.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(376.16995f, -757.9155f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(377.16092f, -757.91675f, 31.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(377.16092f, -757.9155f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(378.1519f, -757.91675f, 31.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(378.1519f, -757.9155f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(376.16904f, -761.0204f, 33.3791f), new Vector3(0.0f, -90.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(377.16f, -761.0204f, 33.3791f), new Vector3(0.0f, -90.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(378.14096f, -761.0204f, 33.3791f), new Vector3(0.0f, -89.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(376.6709f, -758.531f, 33.3791f), new Vector3(0.0f, -90.0f, -180.0f))); //Roof square part 2
            // Four pillars at one x and y (371.4279, -767.58545) stack at 28.2293, 29.2294,
            // 32.2003 and 33.1902, leaving a gap between 29.23 and 32.20.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.4279f, -767.58545f, 29.2294f), new Vector3(0.0f, -90.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.4279f, -767.58545f, 28.2293f), new Vector3(0.0f, -90.0f, -90.0f))); 
            // The barriers at y -768.3056 and -765.8632 appear twice, 0.5 apart in x (371.81552
            // and 371.3155), making two layers.
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_lab_barrier01"), new Vector3(371.81552f, -768.3056f, 30.7543f), new Vector3(-0.0f, -90.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_lab_barrier01"), new Vector3(371.81552f, -765.8632f, 30.7543f), new Vector3(-0.0f, -90.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.4279f, -767.58545f, 32.2003f), new Vector3(0.0f, -90.0f, -90.0f))); //door entrance at roof square
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(371.4279f, -767.58545f, 33.1902f), new Vector3(0.0f, -90.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_lab_barrier01"), new Vector3(371.3155f, -765.8632f, 30.7543f), new Vector3(-0.0f, -90.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_lab_barrier01"), new Vector3(371.3155f, -768.3056f, 30.7543f), new Vector3(-0.0f, -90.0f, 90.0f))); 
            // Upper tables sit at z 33.6412, 6.09 above the floor grid. They are turned -179.9999
            // in the second component and step about 1.511 in x.
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(391.76434f, -759.08606f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); //Counter (14 apart (1)
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(390.25424f, -759.08606f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(388.74277f, -759.08606f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(387.2313f, -759.08606f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(385.71982f, -759.08606f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(384.20834f, -759.08606f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(382.69687f, -759.08606f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(381.1854f, -759.08606f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(379.67392f, -759.08606f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(379.67392f, -762.7352f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); //Counter (14 apart (2)
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(381.1854f, -762.7352f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(382.69687f, -762.7352f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            // A floor-level table (z 27.5515) among the upper tables. Its x of 388.7413 is one
            // 1.5215 step below 390.2628, so it fills a slot of the floor grid's third row.
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(388.7413f, -766.4132f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(384.21698f, -762.7352f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); //Counter (14 apart (3)
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(390.25287f, -762.7352f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(391.76434f, -762.7352f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(393.27582f, -762.7352f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(393.27582f, -759.08167f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(393.27582f, -766.3888f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(391.76434f, -766.3888f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(390.25287f, -766.3888f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(388.7414f, -766.3888f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(387.22992f, -766.3888f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(385.72845f, -766.3888f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(384.21698f, -766.3888f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(382.6955f, -766.3888f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(381.18402f, -766.3888f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(379.67255f, -766.3888f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            // This upper row turns both the second and third components to 179.9999 and steps
            // 3.65358 in x: 391.19, 387.54, 383.89, 380.23, then 376.57 and 372.91 later.
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(391.1938f, -768.96826f, 33.6412f), new Vector3(0.0f, 179.9999f, 179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(387.54022f, -768.96826f, 33.6412f), new Vector3(0.0f, 179.9999f, 179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(383.88666f, -768.96826f, 33.6412f), new Vector3(0.0f, 179.9999f, 179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(380.2331f, -768.96826f, 33.6412f), new Vector3(0.0f, 179.9999f, 179.9999f))); 
            // From here the upper row at y -766.3888 continues west with a 1.52148 step.
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(378.15106f, -766.3888f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); //End
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(376.62958f, -766.3888f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(375.1081f, -766.3888f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(373.5866f, -766.3888f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(372.06512f, -766.3888f, 33.6412f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(376.56952f, -768.96826f, 33.6412f), new Vector3(0.0f, 179.9999f, 179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(372.90594f, -768.96826f, 33.6412f), new Vector3(0.0f, 179.9999f, 179.9999f))); 
            // These pillars extend the row at y -765.088 that began at x 371.38785, moving east in
            // steps of about 0.9.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(372.3879f, -765.08813f, 31.7094f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(372.3779f, -765.093f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            // These three barriers match the ones at y -762.6313 with the same turns, 0.19 units
            // further along y.
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_lab_barrier01"), new Vector3(377.43875f, -762.8215f, 32.2682f), new Vector3(0.0f, -90.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_lab_barrier01"), new Vector3(375.24863f, -762.8215f, 32.0682f), new Vector3(0.0f, -0.0f, 180.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_lab_barrier01"), new Vector3(375.24918f, -762.8205f, 29.6542f), new Vector3(0.0f, -0.0f, -179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(373.28796f, -765.08813f, 31.7094f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(373.27795f, -765.093f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(374.18802f, -765.08813f, 31.7094f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(374.178f, -765.093f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            // Upper tables in this row sit at z 33.6612, 0.02 above the main upper rows.
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(378.15106f, -764.7892f, 33.6612f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(376.62958f, -764.78723f, 33.6612f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(375.1081f, -764.78723f, 33.6612f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(375.089f, -765.08813f, 31.7094f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(375.08807f, -765.093f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            // A barrier, a door and two barriers above it share the line x of about 375.48. The
            // pillar at y -767.17505 is at the midpoint (-767.178) of the upper barriers at
            // -768.3943 and -765.9619.
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_lab_barrier01"), new Vector3(375.49362f, -766.5325f, 29.4722f), new Vector3(0.0f, -0.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("v_ilev_ra_door2"), new Vector3(375.47748f, -768.86316f, 29.5227f), new Vector3(0.0f, -0.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(375.08807f, -769.35803f, 27.7293f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(375.089f, -769.35803f, 31.7094f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(383.59906f, -769.688f, 27.7193f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(383.59952f, -769.67834f, 31.7094f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_lab_barrier01"), new Vector3(375.49362f, -768.3943f, 31.7022f), new Vector3(-0.0f, -90.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_lab_barrier01"), new Vector3(375.49362f, -765.9619f, 31.7022f), new Vector3(-0.0f, -89.9999f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(375.07144f, -767.17505f, 33.0502f), new Vector3(0.0f, -90.0f, -90.0f))); 
            // Three seat covers step 0.85 in y (-768.3265, -767.4766, -766.6258) at one x and
            // height.
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_x17_seat_cover_01a"), new Vector3(392.8374f, -768.3265f, 30.7578f), new Vector3(-0.0f, -90.0f, 90.0f))); //barriers (Bathroom start)
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_x17_seat_cover_01a"), new Vector3(392.8374f, -767.4766f, 30.7578f), new Vector3(-0.0f, -90.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_x17_seat_cover_01a"), new Vector3(392.8374f, -766.6258f, 30.7578f), new Vector3(-0.0f, -90.0f, 90.0f))); 
            // Pillar pairs along y -766.6425 step 1.0 in x from 392.54 to 388.54, each with an
            // upper (30.9028) and a lower (26.9028) entry.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(392.54095f, -766.6425f, 30.9028f), new Vector3(0.0f, 0.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(392.54095f, -766.6425f, 26.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(391.5409f, -766.6425f, 30.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(391.5409f, -766.6425f, 26.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(390.54083f, -766.6425f, 30.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(390.54083f, -766.6425f, 26.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(389.54077f, -766.6425f, 30.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(389.54077f, -766.6425f, 26.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(388.5407f, -766.6425f, 26.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(388.5407f, -766.6425f, 30.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(378.14096f, -764.01965f, 33.3791f), new Vector3(0.0f, -89.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(377.1409f, -764.01965f, 33.3791f), new Vector3(0.0f, -89.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(376.14084f, -764.01965f, 33.3791f), new Vector3(0.0f, -89.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(375.14078f, -764.01965f, 33.3791f), new Vector3(0.0f, -89.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(376.64087f, -765.5193f, 33.3791f), new Vector3(0.0f, -89.9999f, -180.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(379.14102f, -763.5198f, 33.3791f), new Vector3(0.0f, -89.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(380.14108f, -763.5198f, 33.3791f), new Vector3(0.0f, -89.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(381.14114f, -763.5198f, 33.3791f), new Vector3(0.0f, -89.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(382.1412f, -763.5198f, 33.3791f), new Vector3(0.0f, -89.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(383.14127f, -763.5198f, 33.3791f), new Vector3(0.0f, -89.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(384.14133f, -763.5198f, 33.3791f), new Vector3(0.0f, -89.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(380.6411f, -765.5193f, 33.3791f), new Vector3(0.0f, -89.9999f, -180.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(384.64136f, -765.5193f, 33.3791f), new Vector3(0.0f, -89.9999f, -179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(387.64154f, -765.5193f, 33.3791f), new Vector3(0.0f, -89.9999f, -179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(380.6411f, -761.52026f, 33.3791f), new Vector3(0.0f, -89.9999f, -179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(378.14096f, -760.0206f, 33.3791f), new Vector3(0.0f, -89.9999f, -90.0f))); 
            // Two air-conditioning models, both turned -180, sit on top of the z 33.3791 layer, at
            // 33.8993 and 33.9167.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_aircon_l_03"), new Vector3(376.73727f, -761.7823f, 33.8993f), new Vector3(0.0f, -0.0f, -180.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_aircon_m_03"), new Vector3(382.8052f, -763.10876f, 33.9167f), new Vector3(0.0f, -0.0f, -180.0f))); 
            // Three more low wall panels at z 24.6903 join the two at the start of the list and
            // the one at x 394.2221.
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(384.2221f, -757.12006f, 24.6903f), new Vector3(0.0f, -0.0f, 179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(380.89188f, -757.12006f, 24.6903f), new Vector3(0.0f, -0.0f, 179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(384.09198f, -769.99994f, 24.6903f), new Vector3(0.0f, -0.0f, 179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xs_prop_arena_wall_02a_sf"), new Vector3(380.9117f, -769.89996f, 24.6903f), new Vector3(0.0f, -0.0f, 179.9999f))); 
            // Three neck displays turned 90.6, 58.0 and 122.6 are each matched by a jewel model
            // turned 89.6, 57.9 and 125.0, so each jewel lines up with one display.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_j_neck_disp_02"), new Vector3(393.26508f, -768.1328f, 29.5421f), new Vector3(0.0f, -0.0f, 90.615f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_j_neck_disp_03"), new Vector3(393.3874f, -767.78015f, 29.5362f), new Vector3(0.0f, 0.0f, 58.0477f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_j_neck_disp_01"), new Vector3(393.367f, -768.49243f, 29.5184f), new Vector3(0.0f, -0.0f, 122.5746f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_jewel_pickup_new_01"), new Vector3(393.5543f, -768.1227f, 29.4582f), new Vector3(0.0f, 0.0f, 89.574f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_jewel_04a"), new Vector3(393.58252f, -767.9004f, 29.4943f), new Vector3(0.0f, 0.0f, 57.8728f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_jewel_04a"), new Vector3(393.56915f, -768.352f, 29.4722f), new Vector3(0.0f, -0.0f, 124.9985f))); 
            // This painting sits about 0.5 units in front of the displays at x 393.3 and 0.5 above
            // them.
            PropSpawnData.Add(new PropSpawnClass(new Model("ch_prop_vault_painting_01c"), new Vector3(393.06824f, -768.1473f, 30.0711f), new Vector3(0.0f, 0.0f, 90.0f))); 
            // The door at y -768.3522 has pillar pairs at y -768.8647 and a barrier above it at z
            // 31.8402, all within about 1.0 unit of its x.
            PropSpawnData.Add(new PropSpawnClass(new Model("v_ilev_arm_secdoor"), new Vector3(388.09476f, -768.3522f, 29.5069f), new Vector3(0.0f, 0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(388.5407f, -768.8647f, 30.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(388.5407f, -768.8647f, 26.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_lab_barrier01"), new Vector3(388.13712f, -767.35f, 31.8402f), new Vector3(0.0f, -0.0f, 90.0f))); 
            // Another floor-grid table whose x of 379.6338 is one step below 381.13388, in the
            // third row at y -766.4132.
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(379.6338f, -766.4132f, 27.5515f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            // The desk at (391.45, -768.24) anchors a cluster of items, all within about 1.4
            // units: CCTV unit, keyboard, mouse, pendant light, plant and chair. Desk-top items
            // sit at z of about 29.09.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_office_desk_01"), new Vector3(391.44684f, -768.2444f, 28.7107f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_cctv_unit_05"), new Vector3(391.6383f, -767.9623f, 29.3475f), new Vector3(0.0f, 0.0f, -80.0404f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(392.54095f, -767.6423f, 30.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(392.54095f, -767.6423f, 26.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(392.54095f, -768.642f, 30.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(392.54095f, -768.642f, 26.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(392.54095f, -768.842f, 30.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(392.54095f, -768.842f, 26.9028f), new Vector3(0.0f, 0.0f, 89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("hei_prop_hei_cs_keyboard"), new Vector3(391.2363f, -768.09045f, 29.0917f), new Vector3(0.0f, -0.0f, -98.4827f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_cs_mouse_01"), new Vector3(391.29025f, -768.4534f, 29.0929f), new Vector3(0.0f, 0.0f, -79.8605f))); 
            // The pendant light is 4.1 units above the desk, at z 32.8305.
            PropSpawnData.Add(new PropSpawnClass(new Model("apa_mp_h_lit_lightpendant_05"), new Vector3(391.14877f, -768.18604f, 32.8305f), new Vector3(0.0f, -0.0f, -92.2443f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_plant_int_03a"), new Vector3(389.37872f, -768.96576f, 28.3918f), new Vector3(0.0f, -0.0f, -94.6122f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("vw_prop_vw_planter_01"), new Vector3(392.6574f, -760.6599f, 28.3519f), new Vector3(0.0f, -0.0f, -163.619f))); 
            // A second desk at (381.36, -768.22) carries a till, phone and laptop at z of about
            // 29.09, 0.73 above the desk's origin. A chair sits 1.0 unit west.
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_lab_desk_01"), new Vector3(381.36398f, -768.22284f, 28.3569f), new Vector3(0.0f, 0.0f, -89.2606f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("v_corp_offchair"), new Vector3(390.1076f, -768.90125f, 28.3602f), new Vector3(0.0f, -0.0f, 135.5327f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_till_03"), new Vector3(381.06046f, -767.9666f, 29.0891f), new Vector3(0.0f, 0.0f, -88.3952f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("v_corp_offchair"), new Vector3(380.368f, -768.0095f, 28.3602f), new Vector3(0.0f, -0.0f, 93.699f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("v_ret_gc_phone"), new Vector3(380.93564f, -767.53424f, 29.1381f), new Vector3(0.0f, 0.0f, -65.8755f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("p_cs_laptop_02"), new Vector3(381.16196f, -768.8114f, 29.0947f), new Vector3(0.0f, -0.0f, -103.8115f))); 
            // A cabinet door at y -756.84235, just past the y -757.12 wall panels.
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_base_cabinet_door_01"), new Vector3(381.2129f, -756.84235f, 28.7571f), new Vector3(0.0f, -0.0f, -179.9999f))); 
            // Upper tables here run at z 33.6612 and 33.6712, a little above the z 33.6412 rows.
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(373.598f, -764.78723f, 33.6612f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(372.0765f, -764.78723f, 33.6612f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(373.58798f, -761.11365f, 33.6712f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(372.0665f, -761.11365f, 33.6712f), new Vector3(-0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(372.567f, -759.1217f, 33.6812f), new Vector3(0.0f, -179.9999f, 180.0f))); 
            // The three planters along y -770.2317 are 2.7927 apart in x: 379.6642, 376.8715,
            // 374.07877.
            PropSpawnData.Add(new PropSpawnClass(new Model("port_xr_elecbox_3"), new Vector3(381.9347f, -769.9596f, 31.0375f), new Vector3(0.0f, 0.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstplanter_02"), new Vector3(379.6642f, -770.2317f, 28.334f), new Vector3(0.0f, 0.0f, -0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstplanter_02"), new Vector3(376.8715f, -770.2317f, 28.334f), new Vector3(0.0f, 0.0f, -0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstplanter_02"), new Vector3(374.07877f, -770.2317f, 28.334f), new Vector3(0.0f, 0.0f, -0.0f))); 
            // Two counters turned -90 at x 392.66714, 2.97 apart in y.
            PropSpawnData.Add(new PropSpawnClass(new Model("p_new_j_counter_02"), new Vector3(392.66714f, -762.1757f, 28.9402f), new Vector3(0.0f, 0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("p_new_j_counter_02"), new Vector3(392.66714f, -765.14496f, 28.9402f), new Vector3(0.0f, 0.0f, -90.0f))); 
            // Two seat covers at z 29.9104 sit 0.87 apart in x in front of the painting at x
            // 390.06.
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_x17_seat_cover_01a"), new Vector3(390.03857f, -766.3012f, 29.9104f), new Vector3(-0.0f, -90.0f, -180.0f)));
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_x17_seat_cover_01a"), new Vector3(389.16772f, -766.3012f, 29.9104f), new Vector3(-0.0f, -90.0f, -180.0f)));
            // This painting is turned -180. The three lights 0.66 apart at y -766.0704 and the
            // bench at (390.0568, -765.8326) are grouped around it.
            PropSpawnData.Add(new PropSpawnClass(new Model("ch_prop_vault_painting_01g"), new Vector3(390.05972f, -766.06036f, 29.5317f), new Vector3(0.0f, -0.0f, -180.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_wall_light_07a"), new Vector3(393.01053f, -763.6587f, 31.1377f), new Vector3(0.0f, -0.0f, -91.968f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_wall_light_07a"), new Vector3(392.92065f, -760.67365f, 31.1377f), new Vector3(0.0f, -0.0f, -91.4469f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_wall_light_03b"), new Vector3(389.38004f, -766.0704f, 31.4117f), new Vector3(0.0f, -0.0f, 180.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_wall_light_03b"), new Vector3(390.71133f, -766.0704f, 31.4117f), new Vector3(0.0f, -0.0f, 180.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_wall_light_03b"), new Vector3(390.0507f, -766.0704f, 31.4117f), new Vector3(0.0f, -0.0f, 179.9999f))); 
            // Four counters along y -758.1502 form two pairs 1.40 apart with a 3.2-unit gap
            // between them. The three floor lamps that follow stand in that gap, at x 385.15 to
            // 386.25.
            PropSpawnData.Add(new PropSpawnClass(new Model("p_new_j_counter_02"), new Vector3(388.7178f, -758.1502f, 28.9402f), new Vector3(0.0f, 0.0f, -0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("p_new_j_counter_02"), new Vector3(387.31772f, -758.1502f, 28.9402f), new Vector3(0.0f, 0.0f, -0.0f)));
            PropSpawnData.Add(new PropSpawnClass(new Model("p_new_j_counter_02"), new Vector3(384.11752f, -758.1502f, 28.9402f), new Vector3(0.0f, 0.0f, -0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("p_new_j_counter_02"), new Vector3(382.71744f, -758.1502f, 28.9402f), new Vector3(0.0f, 0.0f, -0.0f))); 
            // The lamps sit at x 385.15, 385.73 and 386.25, inside the gap from 384.12 to 387.32
            // left between the counter pairs.
            PropSpawnData.Add(new PropSpawnClass(new Model("apa_mp_h_lit_floorlamp_10"), new Vector3(385.73248f, -758.1539f, 28.3519f), new Vector3(0.0f, 0.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("apa_mp_h_lit_floorlamp_06"), new Vector3(386.24948f, -758.171f, 28.3519f), new Vector3(0.0f, 0.0f, 10.9027f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("apa_mp_h_lit_floorlamp_06"), new Vector3(385.1484f, -758.171f, 28.3519f), new Vector3(0.0f, -0.0f, 171.4035f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("apa_mp_h_stn_chairarm_01"), new Vector3(392.54813f, -763.68054f, 28.3537f), new Vector3(0.0f, -0.0f, -90.0f))); 
            // Four counters ring a point near (387.906, -762.319), about 0.98 away on each side
            // and turned 90, -180, 0 and -90, so each faces a different side.
            PropSpawnData.Add(new PropSpawnClass(new Model("p_new_j_counter_02"), new Vector3(388.88684f, -762.31903f, 28.9402f), new Vector3(0.0f, 0.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("p_new_j_counter_02"), new Vector3(387.90588f, -761.3481f, 28.9402f), new Vector3(0.0f, -0.0f, -180.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("p_new_j_counter_02"), new Vector3(387.90588f, -763.28705f, 28.9402f), new Vector3(0.0f, 0.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("p_new_j_counter_02"), new Vector3(386.92493f, -762.31903f, 28.9402f), new Vector3(0.0f, 0.0f, -90.0f))); 
            // A second ring of four counters around (382.90, -762.27) uses the same turns. The
            // pillar at (382.9108, -762.31464) stands at its centre.
            PropSpawnData.Add(new PropSpawnClass(new Model("p_new_j_counter_02"), new Vector3(383.87195f, -762.2665f, 28.9402f), new Vector3(0.0f, -0.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(382.9108f, -762.31464f, 30.3943f), new Vector3(0.0f, 0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("p_new_j_counter_02"), new Vector3(382.89557f, -761.288f, 28.9402f), new Vector3(0.0f, -0.0f, -180.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("p_new_j_counter_02"), new Vector3(382.89557f, -763.2476f, 28.9402f), new Vector3(0.0f, 0.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("p_new_j_counter_02"), new Vector3(381.92178f, -762.2665f, 28.9402f), new Vector3(-0.0f, -0.0f, -90.0f)));
            // The seat covers, the painting at (379.00793, -759.55365), the three lights 0.66
            // apart at x 378.87433 and the bench at (379.2343, -759.5662) mirror the layout around
            // the other painting.
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_x17_seat_cover_01a"), new Vector3(378.7671f, -758.70306f, 30.0104f), new Vector3(-0.0f, -90.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("xm_prop_x17_seat_cover_01a"), new Vector3(378.7671f, -759.5629f, 30.0104f), new Vector3(-0.0f, -90.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("apa_mp_h_lit_lightpendant_05"), new Vector3(390.34872f, -762.38745f, 32.8305f), new Vector3(0.0f, -0.0f, 173.7564f))); 
            // Turned 90, unlike the other painting's -180, so the two face different walls.
            PropSpawnData.Add(new PropSpawnClass(new Model("ch_prop_vault_painting_01d"), new Vector3(379.00793f, -759.55365f, 29.5597f), new Vector3(0.0f, 0.0f, 90.0f))); 
            // Two counters 1.70 apart in y, with the floor lamp between them at y -763.1105, close
            // to their midpoint of -763.1163.
            PropSpawnData.Add(new PropSpawnClass(new Model("p_new_j_counter_02"), new Vector3(379.23172f, -762.2665f, 28.9402f), new Vector3(0.0f, -0.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("p_new_j_counter_02"), new Vector3(379.23172f, -763.96606f, 28.9402f), new Vector3(0.0f, -0.0f, 89.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("apa_mp_h_lit_floorlamp_06"), new Vector3(379.12888f, -763.1105f, 28.3519f), new Vector3(0.0f, 0.0f, 86.5798f))); 
            // Three counters along y -768.85004 step 1.30221 in x; -180 and -179.9999 give the
            // same turn.
            PropSpawnData.Add(new PropSpawnClass(new Model("p_new_j_counter_02"), new Vector3(382.92673f, -768.85004f, 28.9402f), new Vector3(0.0f, -0.0f, -180.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("p_new_j_counter_02"), new Vector3(384.22894f, -768.85004f, 28.9402f), new Vector3(0.0f, -0.0f, -179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("p_new_j_counter_02"), new Vector3(385.53116f, -768.85004f, 28.9402f), new Vector3(0.0f, -0.0f, -179.9999f))); 
            // These lights at y -759.58, -758.92 and -760.23 are centred on the painting's y of
            // -759.55, 0.66 apart.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_wall_light_03b"), new Vector3(378.87433f, -759.58167f, 31.5192f), new Vector3(0.0f, -0.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_wall_light_03b"), new Vector3(378.87433f, -758.921f, 31.5192f), new Vector3(0.0f, -0.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_wall_light_03b"), new Vector3(378.87433f, -760.2323f, 31.5192f), new Vector3(0.0f, -0.0f, 90.0f))); 
            // A third desk at (373.835, -766.4589) holds a money counter, laptop and key card,
            // with a pendant above and two chairs beside it.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_office_desk_01"), new Vector3(373.835f, -766.4589f, 28.7327f), new Vector3(0.0f, -0.0f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("bkr_prop_money_counter"), new Vector3(373.9536f, -767.01447f, 29.0966f), new Vector3(0.0f, 0.0f, -81.2715f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("apa_mp_h_lit_lightpendant_05"), new Vector3(373.46332f, -767.5371f, 32.9652f), new Vector3(0.0f, 0.0f, 54.9729f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_prop_ex_laptop_01a"), new Vector3(373.8108f, -766.49133f, 29.0944f), new Vector3(0.0f, -0.0f, -90.8848f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("v_corp_offchair"), new Vector3(372.44833f, -766.16235f, 28.3822f), new Vector3(0.0f, 0.0f, 28.3836f))); //Desk corner
            PropSpawnData.Add(new PropSpawnClass(new Model("vw_prop_vw_planter_01"), new Vector3(372.4328f, -768.5412f, 28.3739f), new Vector3(-0.0f, 0.0f, 106.162f))); 
            // The two jewel boxes sit about 0.8 units either side of the shelf's x of 373.5422, at
            // z 29.5621.
            PropSpawnData.Add(new PropSpawnClass(new Model("apa_mp_h_str_shelfwallm_01"), new Vector3(373.5422f, -769.3167f, 28.9679f), new Vector3(0.0f, -0.0f, -179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("v_res_jewelbox"), new Vector3(374.36963f, -769.1495f, 29.5621f), new Vector3(0.0f, -0.0f, 179.0909f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("v_res_jewelbox"), new Vector3(372.77148f, -769.14825f, 29.5621f), new Vector3(0.0f, -0.0f, 179.9557f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("v_corp_offchair"), new Vector3(374.97736f, -766.1195f, 28.3822f), new Vector3(0.0f, 0.0f, -61.2616f))); 
            // Fills the slot at x 376.60083 left open in the z 27.5735 row at y -763.84375, about
            // 1.51 from its neighbours on each side.
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(376.60083f, -763.84375f, 27.5735f), new Vector3(0.0f, 0.0f, -89.9999f))); 
            // Frame and door share the 0.0491 turn. The door sits 0.83 west, 0.24 south and 1.25
            // above the frame's origin.
            PropSpawnData.Add(new PropSpawnClass(new Model("ch_prop_ch_vault_d_frame_01a"), new Vector3(377.3757f, -762.7241f, 28.4159f), new Vector3(0.0f, 0.0f, 0.0491f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ch_prop_ch_vault_d_door_01a"), new Vector3(376.5449f, -762.96436f, 29.6659f), new Vector3(0.0f, 0.0f, 0.0491f))); 
            // The cash and gold stacks added at the end sit 0.85 above this table and within 0.04
            // of its x and y.
            PropSpawnData.Add(new PropSpawnClass(new Model("tr_prop_tr_table_vault_01a"), new Vector3(376.6968f, -759.5472f, 28.4071f), new Vector3(0.0f, 0.0f, 0.0f))); 
            // Turned -90 and placed at z 29.6561, about 1.2 above floor-level objects.
            PropSpawnData.Add(new PropSpawnClass(new Model("hei_prop_hei_securitypanel"), new Vector3(378.3374f, -765.2742f, 29.6561f), new Vector3(0.0f, 0.0f, -90.0f))); 
            // More horizontal pillars at z of about 33.38 to 33.41, filling lines at y -765.05,
            // -763.52 and -761.11.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(387.64154f, -765.0488f, 33.3791f), new Vector3(0.0f, -89.9999f, -179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(386.63055f, -765.05273f, 33.3791f), new Vector3(0.0f, -89.9999f, -179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(384.47165f, -763.5198f, 33.3791f), new Vector3(0.0f, -89.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(387.64154f, -761.105f, 33.3791f), new Vector3(0.0f, -89.9999f, -179.9999f))); 
            // These three tables copy the x values of the upper row at y -759.08606 (388.74277,
            // 387.2313, 385.71982) but sit 0.68 further along y and 0.01 higher.
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(388.74277f, -759.7667f, 33.6512f), new Vector3(0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(387.2313f, -759.7667f, 33.6512f), new Vector3(0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ex_mp_h_din_table_05"), new Vector3(385.71982f, -759.7667f, 33.6512f), new Vector3(0.0f, -179.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(386.63055f, -761.1089f, 33.3891f), new Vector3(0.0f, -89.9999f, -179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(389.982f, -763.5198f, 33.3791f), new Vector3(0.0f, -89.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(382.6303f, -761.1089f, 33.3891f), new Vector3(0.0f, -89.9999f, -179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(378.63007f, -761.1089f, 33.3891f), new Vector3(0.0f, -89.9999f, -179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(388.47235f, -761.105f, 33.3891f), new Vector3(0.0f, -89.9999f, -179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(389.982f, -762.58887f, 33.3991f), new Vector3(0.0f, -89.9999f, -90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(388.47235f, -765.5193f, 33.3691f), new Vector3(0.0f, -89.9999f, -179.9999f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_ld_dstpillar_06"), new Vector3(389.982f, -764.01025f, 33.4091f), new Vector3(0.0f, -89.9999f, -90.0f))); 
            // Two glass panels at y -763.66797 lie between four poles at the corners of a 1.58 by
            // 2.32 rectangle: x 386.44 and 388.02, y -763.15 and -765.47.
            PropSpawnData.Add(new PropSpawnClass(new Model("apa_prop_yacht_glass_06"), new Vector3(388.81058f, -763.66797f, 33.8327f), new Vector3(-90.0f, 180.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("apa_prop_yacht_glass_06"), new Vector3(387.22903f, -763.66797f, 33.8327f), new Vector3(-90.0f, 180.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_fnccorgm_02pole"), new Vector3(388.02225f, -763.1456f, 33.8366f), new Vector3(90.0f, -180.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_fnccorgm_02pole"), new Vector3(388.02225f, -765.4679f, 33.8366f), new Vector3(90.0f, -180.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_fnccorgm_02pole"), new Vector3(386.4407f, -765.4679f, 33.8366f), new Vector3(90.0f, -179.9999f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_fnccorgm_02pole"), new Vector3(386.4407f, -763.15564f, 33.8366f), new Vector3(90.0f, -179.9999f, 0.0f))); 
            // The ladder-type models at z 32.0014 stand 0.66 apart in x above the steps at z
            // 28.2556.
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_portasteps_02"), new Vector3(384.33557f, -771.09644f, 28.2556f), new Vector3(0.0f, 0.0f, -0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_paint_stepl02"), new Vector3(384.08917f, -770.1612f, 32.0014f), new Vector3(0.0f, 0.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("prop_paint_stepl02"), new Vector3(383.42853f, -770.1612f, 32.0014f), new Vector3(0.0f, 0.0f, 0.0f))); 
            // Each bench lies within about 0.25 units of one of the two paintings: this one by the
            // painting turned 90, the next by the one turned -180.
            PropSpawnData.Add(new PropSpawnClass(new Model("hei_heist_stn_benchshort"), new Vector3(379.2343f, -759.5662f, 28.2921f), new Vector3(0.0f, -0.0f, 90.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("hei_heist_stn_benchshort"), new Vector3(390.0568f, -765.8326f, 28.2921f), new Vector3(0.0f, -0.0f, -180.0f))); 
            // The two cards share the rotation (-90, -64, 0) and height 29.0902, one on the desk
            // at x 373.8 and one on the desk at x 381.4.
            PropSpawnData.Add(new PropSpawnClass(new Model("ch_prop_vault_key_card_01a"), new Vector3(373.5832f, -767.2256f, 29.0902f), new Vector3(-90.0f, -64.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("ch_prop_swipe_card_01d"), new Vector3(380.8635f, -769.2256f, 29.0902f), new Vector3(-90.0f, -64.0f, 0.0f))); 
            // The cash and gold stacks are given identical position and rotation, so if both are
            // created they overlap exactly.
            PropSpawnData.Add(new PropSpawnClass(new Model("h4_prop_h4_cash_stack_01a"), new Vector3(376.6979f, -759.5804f, 29.2599f), new Vector3(0.0f, 0.0f, 0.0f))); 
            PropSpawnData.Add(new PropSpawnClass(new Model("h4_prop_h4_gold_stack_01a"), new Vector3(376.6979f, -759.5804f, 29.2599f), new Vector3(0.0f, 0.0f, 0.0f))); 
            //Blips

            Blip b = World.CreateBlip(new Vector3(394.1244f, -760.1874f, 29.4119f));
            // The blip takes the first glass door's exact position. The sprite and colour are cast
            // from raw integers, and such casts accept any int without checking it. The blip
            // reference lives only in the local b.
            b.Sprite = (BlipSprite)617;
            b.Color = (BlipColor)8;
            // A short-range blip shows on the minimap only when the player is nearby, instead of
            // across the whole map.
            b.IsShortRange = true;
            // This string is the label the blip shows in the map legend.
            b.Name = "Palace Jewel Heist";

            // Handlers are attached last, after every list above is filled. Script raises Tick
            // repeatedly while running, Aborted when the script stops, and KeyDown on key presses,
            // so from here on those handlers drive all behaviour.
            Tick += onTick;
            Aborted += onShutdown;
            KeyDown += onKeyDown;
        }
    }
}
