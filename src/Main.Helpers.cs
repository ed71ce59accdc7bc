/*
 * Helpers for the palace heist script. They draw HUD text, numbers, timers and sprites with native
 * calls, map a loot prop model to its grab animation, orbit the rendering camera around the
 * player, and swap a duffel bag onto known player models. SpawnPalaceProps resets the mission
 * flags and builds the whole set from PropSpawnData. It stores the special props in shared fields
 * and adds every spawned prop to PalaceProps. DeletePalaceProps, run from onShutdown, removes what
 * that list holds. The model and dictionary loads wait inside the calling script until the game
 * reports them loaded.
 */
using System;
using System.Windows.Forms;
using GTA;
using GTA.UI;
using GTA.Native;
using GTA.Math;
namespace ThePalaceJewelHeist
{
    public partial class Main : Script
    {
        /// <summary>
        /// Has an empty body, so key presses routed to this handler change nothing.
        /// </summary>
        private void onKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// The flag is set to true just before the test, so every shutdown deletes the spawned
        /// palace props and Guard1 and leaves nothing behind in the world.
        /// </summary>
        public void onShutdown(object sender, EventArgs e)
        {
            // Stays true on every run, so the cleanup branch below is always taken.
            bool isModDeletion = true;
            if (isModDeletion)
            {
                DeletePalaceProps();
            }
        }

        /// <summary>
        /// Meant to be called every frame, because a native sprite draw lasts one frame. The
        /// dictionary request is repeated on each call, and nothing is drawn until the game reports
        /// it loaded, so the first frames may show no sprite. This overload always tints white at
        /// alpha 200.
        /// </summary>
        private void drawSprite(string textureDict, string textureName, float screenX, float screenY, float width, float height)
        {
            // Load the texture dictionary (if not already loaded)
            Function.Call(Hash.REQUEST_STREAMED_TEXTURE_DICT, textureDict, 0);

            // Draw only once the texture dictionary is loaded
            if (GTA.Native.Function.Call<bool>(Hash.HAS_STREAMED_TEXTURE_DICT_LOADED, textureDict))
            {
                // Draw the sprite with the loaded texture
                GTA.Native.Function.Call(
                    Hash.DRAW_SPRITE,
                    textureDict,      // Texture dictionary name
                    textureName,      // Specific texture name within the dictionary
                    screenX,          // X coordinate (0.0 to 1.0, left to right)
                    screenY,          // Y coordinate (0.0 to 1.0, top to bottom)
                    width,            // Sprite width (0.0 to 1.0 relative to screen width)
                    height,           // Sprite height (0.0 to 1.0 relative to screen height)
                    0f,               // Rotation (degrees)
                    255,              // Red color (0-255)
                    255,              // Green color (0-255)
                    255,              // Blue color (0-255)
                    200,              // Alpha (transparency, 0-255)
                    0
                );
            }
        }

        /// <summary>
        /// Displays arbitrary text through the "STRING" label, with the player-name substring
        /// component carrying the text as given. Scale goes into the second scale argument, and x
        /// and y are normalised screen positions like the sprite coordinates. Like the sprite draw,
        /// this must run each frame to stay visible.
        /// </summary>
        private void drawText(string text, float x, float y, float scale, int r, int g, int b)
        {
            // The begin, component, style and end calls must come in this order within one frame.
            // Colour and scale only apply to the text command opened here.
            Function.Call(Hash.BEGIN_TEXT_COMMAND_DISPLAY_TEXT, "STRING");
            Function.Call(Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME, text);
            Function.Call(Hash.SET_TEXT_COLOUR, r, g, b, 255);
            Function.Call(Hash.SET_TEXT_SCALE, 0.0f, scale);
            Function.Call(Hash.END_TEXT_COMMAND_DISPLAY_TEXT, x, y, 0.1);
        }
        /// <summary>
        /// Formats an integer through the game's "ESDOLLA" text label instead of a literal string.
        /// The same amount is supplied twice, as a plain integer component and as a formatted
        /// integer component, to fill the label's placeholders.
        /// </summary>
        private void drawNumber(int amount, float x, float y, float scale, int r, int g, int b)
        {
            Function.Call(Hash.BEGIN_TEXT_COMMAND_DISPLAY_TEXT, "ESDOLLA");
            Function.Call(Hash.ADD_TEXT_COMPONENT_INTEGER, amount);
            Function.Call(Hash.ADD_TEXT_COMPONENT_FORMATTED_INTEGER, amount, 1);
            Function.Call(Hash.SET_TEXT_COLOUR, r, g, b, 255);
            Function.Call(Hash.SET_TEXT_SCALE, 0.0f, scale);
            Function.Call(Hash.END_TEXT_COMMAND_DISPLAY_TEXT, x, y, 0.1);
        }
        /// <summary>
        /// Hands a millisecond count to the game's time formatter with the given format flags, so
        /// the caller never builds the time string itself.
        /// </summary>
        private void drawTime(int milliseconds, float x, float y, float scale, int r, int g, int b)
        {
            Function.Call(Hash.BEGIN_TEXT_COMMAND_DISPLAY_TEXT, "STRING");
            Function.Call(Hash.ADD_TEXT_COMPONENT_SUBSTRING_TIME, milliseconds, 70);
            Function.Call(Hash.SET_TEXT_COLOUR, r, g, b, 255);
            Function.Call(Hash.SET_TEXT_SCALE, 0.0f, scale);
            Function.Call(Hash.END_TEXT_COMMAND_DISPLAY_TEXT, x, y, 0.1);
        }
        /// <summary>
        /// Same loading and per-frame rules as the other drawSprite, but the caller picks the tint
        /// and alpha. With 255 for every channel it draws the texture unaltered and opaque.
        /// </summary>
        private void drawSprite(string textureDict, string textureName, float screenX, float screenY, float width, float height,
                                                             int red, int green, int blue, int alpha)
        {
            // Load the texture dictionary (if not already loaded)
            Function.Call(Hash.REQUEST_STREAMED_TEXTURE_DICT, textureDict, 0);

            // Draw only once the texture dictionary is loaded
            if (GTA.Native.Function.Call<bool>(Hash.HAS_STREAMED_TEXTURE_DICT_LOADED, textureDict))
            {
                // Draw the sprite with the loaded texture
                GTA.Native.Function.Call(
                    Hash.DRAW_SPRITE,
                    textureDict,      // Texture dictionary name
                    textureName,      // Specific texture name within the dictionary
                    screenX,          // X coordinate (0.0 to 1.0, left to right)
                    screenY,          // Y coordinate (0.0 to 1.0, top to bottom)
                    width,            // Sprite width (0.0 to 1.0 relative to screen width)
                    height,           // Sprite height (0.0 to 1.0 relative to screen height)
                    0f,               // Rotation (degrees)
                    red,              // Red color (0-255)
                    green,              // Green color (0-255)
                    blue,              // Blue color (0-255)
                    alpha,              // Alpha (transparency, 0-255)
                    0
                );
            }
        }
        /// <summary>
        /// The cash stack model is the only one that maps to the cash grab animation. Any other
        /// model, including one that is neither cash nor gold, falls through to the gold
        /// dictionary. calclootname and loottype use the same test, so all three always agree for a
        /// given model.
        /// </summary>
        private string calclootdict(Model lootmod)
        {
            if (lootmod == new Model("h4_prop_h4_cash_stack_01a"))
            {
                return "anim@scripted@heist@ig1_table_grab@cash@male@";
            }
            else
            {
                return "anim@scripted@heist@ig1_table_grab@gold@male@";
            }
        }

        /// <summary>
        /// Gives "cash" for the cash stack model and "gold" for everything else, matching
        /// calclootdict.
        /// </summary>
        private string calclootname(Model lootmod)
        {
            if (lootmod == new Model("h4_prop_h4_cash_stack_01a"))
            {
                return "cash";
            }
            else
            {
                return "gold";
            }
        }

        /// <summary>
        /// Gives 1 for the cash stack model and 2 for any other model, the same split as the two
        /// methods above.
        /// </summary>
        private int loottype(Model lootmod)
        {
            if (lootmod == new Model("h4_prop_h4_cash_stack_01a"))
            {
                return 1;
            }
            else
            {
                return 2;
            }
        }
        /// <summary>
        /// Orbits the rendering camera around a point just in front of the player. It reads look
        /// input on pad 0 with the disabled-control query, so it still gets values while those
        /// controls are disabled. Each frame adds input times 10 degrees to both angles. Only
        /// values of 360 or more wrap, and they wrap to 0: 355 plus an input of 0.6 gives 361,
        /// which becomes 0.
        /// </summary>
        private void CamRotate()
        {
            float lookLeftRight = Function.Call<float>(Hash.GET_DISABLED_CONTROL_NORMAL, 0, 1);
            float lookUpDown = Function.Call<float>(Hash.GET_DISABLED_CONTROL_NORMAL, 0, 2);
            _polarAngleDeg += lookLeftRight * 10f;
            if (_polarAngleDeg >= 360.0f)
                _polarAngleDeg = 0.0f;
            _azimuthAngleDeg += lookUpDown * 10f;
            if (_azimuthAngleDeg >= 360.0f)
                _azimuthAngleDeg = 0.0f;
            // The pivot sits 0.65 forward of the player and 0.15 up, in the character's own axes.
            // The camera then looks back at this point.
            Vector3 entityPosition = Game.Player.Character.GetOffsetPosition(new Vector3(0.0f, 0.65f, 0.15f));
            // _radius sets the orbit distance, so a larger value moves the camera further out
            // without changing where it points.
            Vector3 worldPosition = polar3DToWorld3D(entityPosition, _radius, _polarAngleDeg, _azimuthAngleDeg);
            World.RenderingCamera.Position = new Vector3(worldPosition.X, worldPosition.Y, worldPosition.Z);
            World.RenderingCamera.PointAt(entityPosition);
        }

        /// <summary>
        /// Spherical-to-Cartesian conversion around entityPosition, with the azimuth measured from
        /// straight down. Azimuth 0 puts the point radius below the centre. With radius 2, polar 0
        /// and azimuth 90 the result is (X+2, Y, Z). Polar 90 with azimuth 90 gives (X, Y-2, Z),
        /// because Y is subtracted.
        /// </summary>
        private static Vector3 polar3DToWorld3D(
            Vector3 entityPosition,
            float radius,
            float polarAngleDeg,
            float azimuthAngleDeg)
        {
            // Degrees go to radians in double precision, and each trig product is cast back to
            // float only after it is computed.
            double polarAngleRad = polarAngleDeg * Math.PI / 180.0;
            double azimuthAngleRad = azimuthAngleDeg * Math.PI / 180.0;
            float x = entityPosition.X + radius * (float)(Math.Sin(azimuthAngleRad) * Math.Cos(polarAngleRad));
            float y = entityPosition.Y - radius * (float)(Math.Sin(azimuthAngleRad) * Math.Sin(polarAngleRad));
            float z = entityPosition.Z - radius * (float)Math.Cos(azimuthAngleRad);
            return new Vector3(x, y, z);
        }
        /// <summary>
        /// Story characters wear the bag as drawable 1 in component 9, and the two freemode models
        /// as drawable 45 in component 5. Both use texture 0 and palette 2. Any other player model
        /// is left unchanged.
        /// </summary>
        private void AddDuffel()
        {
            // Duffel bag
            if (Game.Player.Character.Model == new Model(PedHash.Franklin))
            {
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 9, 1, 0, 2);
            }
            if (Game.Player.Character.Model == new Model(PedHash.Michael))
            {
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 9, 1, 0, 2);
            }
            if (Game.Player.Character.Model == new Model(PedHash.Trevor))
            {
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 9, 1, 0, 2);
            }
            if (Game.Player.Character.Model == new Model(PedHash.FreemodeMale01))
            {
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 5, 45, 0, 2);
            }
            if (Game.Player.Character.Model == new Model(PedHash.FreemodeFemale01))
            {
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 5, 45, 0, 2);
            }
        }
        /// <summary>
        /// Reverses AddDuffel by setting drawable 0 in the same component the bag used for each
        /// model. Other models are again untouched.
        /// </summary>
        private void DelDuffel()
        {
            if (Game.Player.Character.Model == new Model(PedHash.Franklin))
            {
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 9, 0, 0, 2);
            }
            if (Game.Player.Character.Model == new Model(PedHash.Michael))
            {
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 9, 0, 0, 2);
            }
            if (Game.Player.Character.Model == new Model(PedHash.Trevor))
            {
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 9, 0, 0, 2);
            }
            if (Game.Player.Character.Model == new Model(PedHash.FreemodeMale01))
            {
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 5, 0, 0, 2);
            }
            if (Game.Player.Character.Model == new Model(PedHash.FreemodeFemale01))
            {
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 5, 0, 0, 2);
            }
        }

        /// <summary>
        /// Spawns a patrol car with a driver and a passenger cop at a fixed street position. Each
        /// model load waits in 50 ms steps until the game reports it loaded. The car gets a small
        /// pitch and roll so it sits on the slope.
        /// </summary>
        public void SpawnCops()
        {
            Model policecarhash = new Model(VehicleHash.Police);
            policecarhash.Request(10000);
            while (!policecarhash.IsLoaded) Script.Wait(50);
            copcar1 = World.CreateVehicle(policecarhash, new Vector3(396.9488f, -770.046f, 28.9077f), 0.0f);
            copcar1.Rotation = new Vector3(4, 3, 0);

            Model copmodel = new Model(PedHash.Cop01SMY);
            copmodel.Request(10000);
            while (!copmodel.IsLoaded) Script.Wait(50);
            // Both cops are created at the car's position and only then seated, so they never
            // stand loose on the street.
            Cop1 = World.CreatePed(copmodel, copcar1.Position, 0.0f);
            Cop1.Heading = 303.8818f;
            Cop1.Style.RandomizeOutfit();
            Cop1.Weapons.Give(WeaponHash.Pistol, 250, true, true);
            // Both peds get a random outfit, a pistol with 250 rounds, and the native cop flag.
            Function.Call(Hash.SET_PED_AS_COP, Cop1);
            Cop1.SetIntoVehicle(copcar1, VehicleSeat.Driver);

            Cop2 = World.CreatePed(copmodel, copcar1.Position, 0.0f);
            Cop2.Heading = 312.2791f;
            Cop2.Style.RandomizeOutfit();
            Cop2.Weapons.Give(WeaponHash.Pistol, 250, true, true);
            Function.Call(Hash.SET_PED_AS_COP, Cop2);
            Cop2.SetIntoVehicle(copcar1, VehicleSeat.Passenger);
            // Marked as no longer needed so the game may despawn them like ambient traffic.
            // copcar1, Cop1 and Cop2 still hold the handles after this.
            copcar1.MarkAsNoLongerNeeded();
            Cop1.MarkAsNoLongerNeeded();
            Cop2.MarkAsNoLongerNeeded();
        }

        /// <summary>
        /// Resets the mission flags and timers before spawning, so a second run starts from the
        /// same state as the first. Each entry in PropSpawnData is loaded, created and then placed
        /// again by position and rotation. Props are frozen by default, and only the doors that
        /// must swing are unfrozen. Every created prop, including those deleted in the branches
        /// below, is added to PalaceProps.
        /// </summary>
        private void SpawnPalaceProps()
        {
            timeleftcops = 60;
            timeleft = 35;
            begintimercops = false;
            begintimer = false;
            KeycardB = false;
            Keycard = null;
            VaultDoor = null;
            VaultUnlocked = false;
            VaultLootTaken = false;
            KeypadAnimIndex = -1;
            // The range 0 to 101 gives values 0 through 100. Values above 50 (51 to 100) choose
            // the vault key card with gold loot, and 0 to 50 choose the swipe card with cash. So
            // the gold layout has 50 chances in 101.
            randkeycardpos = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, 101);
            for (int index = 0; index < PropSpawnData.Count; ++index)
            {
                PropSpawnData[index].PropModel.Request(10000);
                while (!PropSpawnData[index].PropModel.IsLoaded)
                    Script.Wait(50);
                Prop prop1 = World.CreateProp(PropSpawnData[index].PropModel, PropSpawnData[index].Position, PropSpawnData[index].Rotation, false, false);
                // Position and rotation are set again after creation, so each prop sits exactly at
                // the spawn data values.
                prop1.Position = PropSpawnData[index].Position;
                prop1.Rotation = PropSpawnData[index].Rotation;
                prop1.IsPositionFrozen = true;
                if (PropSpawnData[index].PropModel == new Model("ch_prop_casino_door_02a"))
                { prop1.IsPositionFrozen = false; }
                if (PropSpawnData[index].PropModel == new Model("ch_prop_vault_painting_01d"))
                {
                    artwork1 = prop1;
                }
                if (PropSpawnData[index].PropModel == new Model("ch_prop_vault_painting_01g"))
                {
                    artwork2 = prop1;
                }
                // The first two glass doors spawned become door1 and door2, and any further ones
                // stay anonymous. Both are unfrozen so they can move.
                if (PropSpawnData[index].PropModel == new Model("ch_prop_ch_glassdoor_01"))
                {
                    if (door1 == null)
                    {
                        door1 = prop1;

                        door1.IsPositionFrozen = false;
                    }
                    else
                    {
                        if (door2 == null)
                        {
                            door2 = prop1;

                            door2.IsPositionFrozen = false;
                        }
                    }
                }
                if (PropSpawnData[index].PropModel == new Model("v_ilev_ra_door2"))
                {
                    if (ManagerDoor == null)
                    {
                        ManagerDoor = prop1;

                        ManagerDoor.IsPositionFrozen = false;
                    }
                }
                // Only the first vault door is kept. Its starting Z rotation is saved in rotationz
                // as the closed heading.
                if (PropSpawnData[index].PropModel == new Model("ch_prop_ch_vault_d_door_01a"))
                {
                    if (VaultDoor == null)
                    {
                        VaultDoor = prop1;

                        VaultDoor.IsPositionFrozen = true;
                        rotationz = VaultDoor.Rotation.Z;
                    }
                }
                // The barrier is made invincible so damage cannot break it.
                if (PropSpawnData[index].PropModel == new Model("xm_prop_lab_barrier01"))
                {
                    prop1.IsInvincible = true;
                }
                if (PropSpawnData[index].PropModel == new Model("hei_prop_hei_securitypanel"))
                {
                    if (SecurityPanel == null)
                    {
                        SecurityPanel = prop1;

                        SecurityPanel.IsPositionFrozen = true;
                    }
                }


                // Keeps the key card and loot of one layout and deletes the other layout's card
                // and loot. Only the surviving loot goes into LootProps. With randkeycardpos 80,
                // the vault key card becomes Keycard, the gold stacks are collected, and the swipe
                // cards and cash stacks are deleted.
                if (randkeycardpos > 50)
                {
                    if (PropSpawnData[index].PropModel == new Model("ch_prop_vault_key_card_01a"))
                    {
                        if (Keycard == null)
                        {
                            Keycard = prop1;

                            Keycard.IsPositionFrozen = true;
                        }
                    }
                    if (PropSpawnData[index].PropModel == new Model("ch_prop_swipe_card_01d"))
                    {
                        if(prop1 != null) { prop1.Delete(); }
                    }
                    if (PropSpawnData[index].PropModel == new Model("h4_prop_h4_cash_stack_01a"))
                    {
                        if (prop1 != null) { prop1.Delete(); }
                    }
                    if (PropSpawnData[index].PropModel == new Model("h4_prop_h4_gold_stack_01a"))
                    {
                        LootProps.Add(prop1);
                    }
                }
                else
                {
                    if (PropSpawnData[index].PropModel == new Model("ch_prop_swipe_card_01d"))
                    {
                        if (Keycard == null)
                        {
                            Keycard = prop1;

                            Keycard.IsPositionFrozen = true;
                        }
                    }
                    if (PropSpawnData[index].PropModel == new Model("ch_prop_vault_key_card_01a"))
                    {
                        if (prop1 != null) { prop1.Delete(); }
                    }
                    if (PropSpawnData[index].PropModel == new Model("h4_prop_h4_gold_stack_01a"))
                    {
                        if (prop1 != null) { prop1.Delete(); }
                    }
                    if (PropSpawnData[index].PropModel == new Model("h4_prop_h4_cash_stack_01a"))
                    {
                        LootProps.Add(prop1);
                    }
                }

                // Each jewel counter rolls its own 0 to 100 value. Above 50 it gets the counter_02
                // glass and cabinet pair, otherwise the counter_04 pair. Both pieces are attached
                // to the counter at zero offset. In the counter_04 layout the cabinet is turned
                // -90 degrees about Z.
                if (PropSpawnData[index].PropModel == new Model("p_new_j_counter_02"))
                {
                    int randomNum = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, 101);

                    Prop gprop2 = null;
                    Prop gprop3 = null;
                    if (randomNum > 50)
                    {
                        Model model = new Model("p_counter_02_glass");
                        model.Request(10000);
                        while (!model.IsLoaded)
                            Script.Wait(50);
                        Model model2 = new Model("des_jewel_cab_start");
                        model2.Request(10000);
                        while (!model2.IsLoaded)
                            Script.Wait(50);
                        gprop2 = World.CreateProp(model, prop1.Position, false, false);
                        gprop3 = World.CreateProp(model2, prop1.Position, false, false);
                        if (gprop2 != null)
                        {
                            gprop2.AttachTo(prop1, new GTA.Math.Vector3(), new GTA.Math.Vector3());
                            PalaceProps.Add(gprop2);
                        }
                        if (gprop3 != null)
                        {
                            gprop3.AttachTo(prop1, new GTA.Math.Vector3(), new GTA.Math.Vector3());
                            PalaceProps.Add(gprop3);
                        }
                    }
                    else
                    {
                        Model model = new Model("p_counter_04_glass");
                        model.Request(10000);
                        while (!model.IsLoaded)
                            Script.Wait(50);
                        Model model2 = new Model("des_jewel_cab4_start");
                        model2.Request(10000);
                        while (!model2.IsLoaded)
                            Script.Wait(50);
                        gprop2 = World.CreateProp(model, prop1.Position, false, false);
                        gprop3 = World.CreateProp(model2, prop1.Position, false, false);
                        if (gprop2 != null)
                        {
                            gprop2.AttachTo(prop1, new GTA.Math.Vector3(), new GTA.Math.Vector3());
                            PalaceProps.Add(gprop2);
                        }
                        if (gprop3 != null)
                        {
                            gprop3.AttachTo(prop1, new GTA.Math.Vector3(0.0f, 0.0f, 0.0f), new GTA.Math.Vector3(0.0f, 0.0f, -90.0f));
                            PalaceProps.Add(gprop3);
                        }
                    }
                    // Records the counter, the des_ cabinet prop and the glass prop in that order.
                    // Either of the last two may be null if creation failed.
                    CabinetList.Add(new Cabinets(prop1, gprop3, gprop2, false));
                }


                PalaceProps.Add(prop1);
                // The short wait after each prop spreads the spawning over several frames.
                Script.Wait(5);
            }
            // The five CCTV camera props are placed at fixed coordinates, frozen, and added to
            // PalaceProps so shutdown cleanup removes them.
            Cam1 = World.CreateProp(new Model("prop_cctv_cam_07a"), new GTA.Math.Vector3(376.01407f, -768.8974f, 32.8047f), new GTA.Math.Vector3(0, -0, 110.5099f), false, false);
            Cam1.Position = new GTA.Math.Vector3(376.01407f, -768.8974f, 32.8047f);
            Cam1.Rotation = new GTA.Math.Vector3(0, -0, 110.5099f);
            Cam1.IsPositionFrozen = true;
            PalaceProps.Add(Cam1);
            Cam2 = World.CreateProp(new Model("prop_cctv_cam_07a"), new GTA.Math.Vector3(379.33273f, -758.3231f, 32.8047f), new GTA.Math.Vector3(0, -0, 94.3993f), false, false);
            Cam2.Position = new GTA.Math.Vector3(379.33273f, -758.3231f, 32.8047f);
            Cam2.Rotation = new GTA.Math.Vector3(0, -0, 94.3993f);
            Cam2.IsPositionFrozen = true;
            PalaceProps.Add(Cam2);
            Cam3 = World.CreateProp(new Model("prop_cctv_cam_07a"), new GTA.Math.Vector3(387.0419f, -768.8044f, 32.8047f), new GTA.Math.Vector3(0, -0, -140.7888f), false, false);
            Cam3.Position = new GTA.Math.Vector3(387.0419f, -768.8044f, 32.8047f);
            Cam3.Rotation = new GTA.Math.Vector3(0, -0, -140.7888f);
            Cam3.IsPositionFrozen = true;
            PalaceProps.Add(Cam3);
            Cam4 = World.CreateProp(new Model("prop_cctv_cam_07a"), new GTA.Math.Vector3(372.30917f, -764.276f, 32.8247f), new GTA.Math.Vector3(0, -0, 92.1476f), false, false);
            Cam4.Position = new GTA.Math.Vector3(372.30917f, -764.276f, 32.8247f);
            Cam4.Rotation = new GTA.Math.Vector3(0, -0, 92.1476f);
            Cam4.IsPositionFrozen = true;
            PalaceProps.Add(Cam4);
            Cam5 = World.CreateProp(new Model("prop_cctv_cam_07a"), new GTA.Math.Vector3(392.52002f, -758.3852f, 32.8047f), new GTA.Math.Vector3(0, 0, -38.6718f), false, false);
            Cam5.Position = new GTA.Math.Vector3(392.52002f, -758.3852f, 32.8047f);
            Cam5.Rotation = new GTA.Math.Vector3(0, 0, -38.6718f);
            Cam5.IsPositionFrozen = true;
            PalaceProps.Add(Cam5);

            Model model3 = new Model("apa_prop_yacht_glass_06");
            model3.Request(10000);
            while (!model3.IsLoaded)
                Script.Wait(50);
            // The roof glass is added to PalaceProps only if creation returned a prop.
            roofglass = World.CreateProp(model3, new GTA.Math.Vector3(385.6475f, -763.66797f, 33.8327f), new GTA.Math.Vector3(-90.0f, 179.9999f, 0.0f), false, false);
            if (roofglass != null)
            {
            roofglass.Position = new GTA.Math.Vector3(385.6475f, -763.66797f, 33.8327f);
            roofglass.Rotation = new GTA.Math.Vector3(-90.0f, 179.9999f, 0.0f);
            PalaceProps.Add(roofglass);
            }
        }
        /// <summary>
        /// Deletes everything recorded in PalaceProps: the spawned set, the attached cabinet and
        /// glass pieces, the cameras and the roof glass. PalaceSpawned is cleared inside the loop,
        /// so it changes only when the list had entries. Guard1 is deleted separately when it
        /// exists.
        /// </summary>
        private void DeletePalaceProps()
        {
            if (PalaceProps.Count > 0)
            {
                for (int i = 0; i < PalaceProps.Count; i++)
                {
                    PalaceProps[i].Delete();
                    PalaceSpawned = false;
                }
            }
            if (Guard1 != null)
            {
                Guard1.Delete();
            }
        }
        /// <summary>
        /// Requests the animation dictionary and yields once per frame until it is loaded, with no
        /// time limit. It returns the same name so the caller can pass the call straight into an
        /// animation native.
        /// </summary>
        public static string LoadDict(string dict)
        {
            while (!Function.Call<bool>(Hash.HAS_ANIM_DICT_LOADED, dict))
            {
                Function.Call(Hash.REQUEST_ANIM_DICT, dict);
                Script.Yield();
            }

            return dict;
        }
    }
}
