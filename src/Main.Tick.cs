/*
 * Runs once per game tick and drives the whole jewel-store heist as several integer-indexed state
 * machines that share fields of the partial Main class. Before the heist starts, it streams the
 * store props in and out around the entrance point and waits for the player to press Context
 * there. After that, PalaceIndex steps through spawning the guard and civilians, shooting out five
 * cameras, looting cabinets, paintings and vault crates, escaping the police, delivering to a
 * random buyer and a handoff cutscene, and finally pays out take. Side machines run in the same
 * tick: PaintingIndex cuts a painting, sceneindex smashes a display cabinet, syncanim_index grabs
 * vault loot, KeypadAnimIndex opens the vault and Passed_Index shows the success banner. Most
 * states do a little work and return while they wait on a scene phase, a GameTime deadline or a
 * key press, but several spots block the script with Script.Wait while models load.
 */
using GTA;
using GTA.Math;
using GTA.Native;
using GTA.UI;
using System;
using System.Drawing;

namespace ThePalaceJewelHeist
{
    public partial class Main : Script
    {
        /// <summary>
        /// The method is marked unsafe because the rope and scaleform natives take pointers to int
        /// handles and the cutscene step writes through raw ped memory. Every branch is entered
        /// again on every tick, so any progress must live in fields, never in locals.
        /// </summary>
        private unsafe void onTick(object sender, EventArgs e)
        {
            // While no heist is running, this branch only manages the store props and the start
            // prompt. PalaceIndex and every side machine below are ignored until HeistStarted
            // turns true.
            if (HeistStarted == false)
            {
                //Load props after close to be seen.
                if (PalaceSpawned == false)
                {
                    // The store props are created once the player comes within 200 m of the
                    // entrance point. PalaceSpawned records this so the props are not spawned
                    // again on every tick the player stays inside the radius.
                    if (Game.Player.Character.Position.DistanceTo(new GTA.Math.Vector3(394.1244f, -760.1874f, 29.4119f)) < 200f)
                    {
                        SpawnPalaceProps();
                        PalaceSpawned = true;
                    }
                } else
                {
                    // Leaving the 200 m radius deletes the props again. The test is >= so a player
                    // standing exactly at 200 m counts as outside, which is the exact complement
                    // of the < 200 test that spawns them.
                    if (Game.Player.Character.Position.DistanceTo(new GTA.Math.Vector3(394.1244f, -760.1874f, 29.4119f)) >= 200f)
                    {
                        // If PalaceProps is empty, PalaceSpawned stays true, so this despawn check
                        // repeats on each tick until props exist or the player comes back inside
                        // the radius.
                        if (PalaceProps.Count > 0 && PalaceSpawned == true)
                        {
                            DeletePalaceProps();
                            PalaceSpawned = false;
                        }
                    }

                    // The start prompt only appears within 3.7 m of the same entrance point, and
                    // then only with no wanted level, so a player who is being chased cannot begin
                    // the heist.
                    if (Game.Player.Character.Position.DistanceTo(new GTA.Math.Vector3(394.1244f, -760.1874f, 29.4119f)) < 3.7f)
                    {
                        if (Game.Player.WantedLevel == 0)
                        {
                            // GET_CLOCK_HOURS gives the in-game hour, and hours 0 through 4 count
                            // as closed. For example, at 3 the closed text shows and at 5 the
                            // start prompt does. The second test excludes nothing for hours in
                            // 0..23.
                            if (Function.Call<int>(Hash.GET_CLOCK_HOURS) < 5 && !(Function.Call<int>(Hash.GET_CLOCK_HOURS) < 0))
                                Screen.ShowHelpTextThisFrame("The store is closed, ~n~Come back another time.");
                            else
                            {
                                // The prompt is reissued on every frame. IsControlJustPressed is
                                // true only on the frame the key goes down, so holding Context
                                // does not restart the heist on later frames.
                                Screen.ShowHelpTextThisFrame("Press ~INPUT_CONTEXT~ to begin " + "The Palace Jewel Heist.");
                                if (Game.IsControlJustPressed(GTA.Control.Context))
                                {
                                    {
                                        // The start sequence gives the duffel, loads the
                                        // glass-smash audio bank that the cabinet smashing uses
                                        // later, and unfreezes the doors. Only after that are
                                        // HeistStarted and PalaceIndex set, so the next tick runs
                                        // the spawning state.
                                        AddDuffel();
                                        Function.Call(Hash.REQUEST_AMBIENT_AUDIO_BANK, "JWL_HEIST_RAID_GLASS_SMASH", 0, -1);
                                        // Every prop in PalaceProps whose model is the glass door
                                        // is unfrozen so it can move once the heist begins. Props
                                        // with any other model keep their frozen state.
                                        for (int i = 0; i < PalaceProps.Count; ++i)
                                        {
                                            if (PalaceProps[i].Model == new Model("ch_prop_ch_glassdoor_01"))
                                                PalaceProps[i].IsPositionFrozen = false;
                                        }
                                        // door1 and door2 are null-checked on their own because
                                        // the loop above only walks PalaceProps and does not touch
                                        // them.
                                        if (door1 != null)
                                            door1.IsPositionFrozen = false;
                                        if (door2 != null)
                                            door2.IsPositionFrozen = false;
                                        // These are set last. From the next tick on, the else
                                        // branch runs, and case 0 of the PalaceIndex switch spawns
                                        // the guard, the hostages and the clerk.
                                        HeistStarted = true;
                                        PalaceIndex = 0;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                //Painting logic
                if (PalaceIndex == 40)
                {
                    // A painting can only be started in the loot state (PalaceIndex 40) and only
                    // while no painting scene is running. A second painting cannot begin until
                    // PaintingIndex 100 clears PaintingSceneActive.
                    if (PaintingSceneActive == false)
                    {
                        // Each painting has its own taken flag, artwork prop and cabinet anchor.
                        // The two blocks are the same except for artwork1/Cabinet1/Painting1Taken
                        // versus artwork2/Cabinet2/Painting2Taken.
                        if (Painting1Taken == false)
                        {
                            if (artwork1 != null)
                            {
                                // The dollar marker sits 0.6 m in front of the painting's origin
                                // and 0.1 m below it, in the painting's own frame. This is the
                                // same offset the cabinet markers use in state 40.
                                if (ShowCabinetMarkers == true)
                                {
                                    World.DrawMarker(MarkerType.DollarSign, artwork1.GetOffsetPosition(new Vector3(0f, -0.6f, -0.1f)),
                                    new Vector3(), new Vector3(), new Vector3(0.4f, 0.4f, 0.4f), Color.Aqua);
                                }
                                // The prompt needs the player within 1.6 m of the painting. State
                                // 100 uses the same 1.6 m to decide which painting was taken, so
                                // the two distances have to be changed together.
                                if (Game.Player.Character.Position.DistanceTo(artwork1.Position) < 1.6f)
                                {
                                    // oldart must be false for the prompt to show. State 100 sets
                                    // it back to false after a painting has been cut.
                                    if(oldart == false)
                                    {
                                        Screen.ShowHelpTextThisFrame("Press ~INPUT_CONTEXT~ to cut the " + "painting");
                                        // Reads control group 2 through the native instead of
                                        // Game.IsControlJustPressed. It still fires only on the
                                        // frame the Context key goes down.
                                        if (Function.Call<bool>(Hash.IS_CONTROL_JUST_PRESSED, 2, (int)GTA.Control.Context))
                                        {
                                            // Unarmed is given and equipped so no weapon shows in
                                            // the player's hands while the cutting animation
                                            // plays.
                                            Game.Player.Character.Weapons.Give(WeaponHash.Unarmed, 0, true, true);
                                            // playerpos is one metre in front of the player. The
                                            // bag and knife are spawned about 0.98 m below that
                                            // point, near the floor, and both face back toward the
                                            // player by turning 180 degrees from the player's
                                            // heading.
                                            Vector3 playerpos = Game.Player.Character.GetOffsetPosition(new Vector3(0, 1, 0));
                                            artwork1.IsPositionFrozen = false;
                                            // An invisible, frozen cabinet prop is placed 0.42 m
                                            // in front of the painting and about 1.19 m below it,
                                            // with the painting's rotation. Every synchronized
                                            // scene of the painting machine is anchored at this
                                            // prop's position and heading, so it must exist until
                                            // state 100 deletes it.
                                            Model Cabinetmodel = new Model("ch_prop_ch_sec_cabinet_02a");
                                            // The result of Request is not checked, so the prop is
                                            // created right after the call either way.
                                            Cabinetmodel.Request(10000);
                                            Cabinet1 = World.CreateProp(Cabinetmodel, artwork1.GetOffsetPosition(new Vector3(0f, -0.42f, -1.1932f)), artwork1.Rotation, false, false);
                                            Cabinet1.IsPositionFrozen = true;
                                            Cabinet1.IsVisible = false;
                                            Cabinet1.IsCollisionProof = false;
                                            // This releases only the model request. The prop
                                            // itself stays referenced through Cabinet1 and later
                                            // Cabinet.
                                            Cabinetmodel.MarkAsNoLongerNeeded();
                                            // The bag prop is animated by the painting scenes. It
                                            // is frozen and has no collision so it cannot be
                                            // pushed before a scene takes it over, and it is
                                            // invincible so it survives until state 100 deletes
                                            // it.
                                            Model BagModel = new Model("hei_p_m_bag_var22_arm_s");
                                            BagModel.Request(10000);
                                            Bag = World.CreateProp(BagModel, new Vector3(playerpos.X, playerpos.Y, playerpos.Z - 0.9754f), new Vector3(0f, 0f, Game.Player.Character.Rotation.Z - 180f), false, false);
                                            Bag.IsPositionFrozen = true;
                                            Bag.IsCollisionEnabled = false;
                                            Bag.IsInvincible = true;
                                            BagModel.MarkAsNoLongerNeeded();
                                            // The knife gets the same setup as the bag, at the
                                            // same spot. Each scene step drives it with the
                                            // KnifeAnimation entry of AnimInfoV01.
                                            Model Switchbladeprop = new Model("w_me_switchblade");
                                            Switchbladeprop.Request(10000);
                                            Switchblade = World.CreateProp(Switchbladeprop, new Vector3(playerpos.X, playerpos.Y, playerpos.Z - 0.9754f), new Vector3(0f, 0f, Game.Player.Character.Rotation.Z - 180f), false, false);
                                            Switchblade.IsPositionFrozen = true;
                                            Switchblade.IsCollisionEnabled = false;
                                            Switchblade.IsInvincible = true;
                                            Switchbladeprop.MarkAsNoLongerNeeded();
                                            // The worn duffel is removed because the scene
                                            // animates the separate Bag prop. State 100 calls
                                            // AddDuffel to put it back.
                                            DelDuffel();
                                            // The radar stays hidden for the whole cut and is
                                            // shown again in state 100.
                                            Function.Call(Hash.DISPLAY_RADAR, false);
                                            // An animated camera is created so the synchronized
                                            // camera clips in the painting steps have a camera to
                                            // drive. State 100 hands rendering back by setting
                                            // World.RenderingCamera to null.
                                            _mainCamera = Function.Call<Camera>(Hash.CREATE_CAM, "DEFAULT_ANIMATED_CAMERA", true);
                                            MainCamera.IsActive = true;
                                            World.RenderingCamera = MainCamera;
                                            // Painting and Cabinet are the shared handles that the
                                            // PaintingIndex machine reads, so both must be set
                                            // before PaintingSceneActive becomes true.
                                            if (artwork1 != null)
                                            {
                                                artwork1.IsPositionFrozen = false;
                                                Painting = artwork1;
                                            }
                                            Cabinet = Cabinet1;
                                            // The painting block runs later in this same method,
                                            // so PaintingIndex 0 starts the enter clips on this
                                            // very tick.
                                            PaintingSceneActive = true;
                                            PaintingIndex = 0;
                                        }
                                    }
                                }
                            }
                        }
                        if (Painting2Taken == false)
                        {
                            if (artwork2 != null)
                            {
                                if (ShowCabinetMarkers == true)
                                {
                                    World.DrawMarker(MarkerType.DollarSign, artwork2.GetOffsetPosition(new Vector3(0f, -0.6f, -0.1f)),
                                    new Vector3(), new Vector3(), new Vector3(0.4f, 0.4f, 0.4f), Color.Aqua);
                                }
                                if (Game.Player.Character.Position.DistanceTo(artwork2.Position) < 1.6f)
                                {
                                    if(oldart == false)
                                    {
                                        Screen.ShowHelpTextThisFrame("Press ~INPUT_CONTEXT~ to cut the " + "painting");
                                        if (Function.Call<bool>(Hash.IS_CONTROL_JUST_PRESSED, 2, (int)GTA.Control.Context))
                                        {
                                            Game.Player.Character.Weapons.Give(WeaponHash.Unarmed, 0, true, true);
                                            Vector3 playerpos = Game.Player.Character.GetOffsetPosition(new Vector3(0, 1, 0));
                                            artwork2.IsPositionFrozen = false;
                                            Model Cabinetmodel = new Model("ch_prop_ch_sec_cabinet_02a");
                                            Cabinetmodel.Request(10000);
                                            // Cabinet2 is kept in its own field but is copied into
                                            // the shared Cabinet below. The painting machine only
                                            // ever reads Cabinet.
                                            Cabinet2 = World.CreateProp(Cabinetmodel, artwork2.GetOffsetPosition(new Vector3(0f, -0.42f, -1.1932f)), artwork2.Rotation, false, false);
                                            Cabinet2.IsPositionFrozen = true;
                                            Cabinet2.IsVisible = false;
                                            Cabinet2.IsCollisionProof = false;
                                            Cabinetmodel.MarkAsNoLongerNeeded();
                                            Model BagModel = new Model("hei_p_m_bag_var22_arm_s");
                                            BagModel.Request(10000);
                                            Bag = World.CreateProp(BagModel, new Vector3(playerpos.X, playerpos.Y, playerpos.Z - 0.9754f), new Vector3(0f, 0f, Game.Player.Character.Rotation.Z - 180f), false, false);
                                            Bag.IsPositionFrozen = true;
                                            Bag.IsCollisionEnabled = false;
                                            Bag.IsInvincible = true;
                                            BagModel.MarkAsNoLongerNeeded();
                                            Model Switchbladeprop = new Model("w_me_switchblade");
                                            Switchbladeprop.Request(10000);
                                            Switchblade = World.CreateProp(Switchbladeprop, new Vector3(playerpos.X, playerpos.Y, playerpos.Z - 0.9754f), new Vector3(0f, 0f, Game.Player.Character.Rotation.Z - 180f), false, false);
                                            Switchblade.IsPositionFrozen = true;
                                            Switchblade.IsCollisionEnabled = false;
                                            Switchblade.IsInvincible = true;
                                            Switchbladeprop.MarkAsNoLongerNeeded();
                                            DelDuffel();
                                            Function.Call(Hash.DISPLAY_RADAR, false);
                                            _mainCamera = Function.Call<Camera>(Hash.CREATE_CAM, "DEFAULT_ANIMATED_CAMERA", true);
                                            MainCamera.IsActive = true;
                                            World.RenderingCamera = MainCamera;
                                            if (artwork2 != null)
                                            {
                                                artwork2.IsPositionFrozen = false;
                                                Painting = artwork2;
                                            }
                                            Cabinet = Cabinet2;
                                            PaintingSceneActive = true;
                                            PaintingIndex = 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                //Timer bars
                if (PalaceIndex <= 55)
                {
                    // Police countdown. timeleftcops counts whole seconds. Each time GameTime
                    // passes coptimer, one second is taken off and coptimer is pushed 1000 ms
                    // ahead, so a start value of 30 reaches 0 after about 30 s.
                    if (begintimercops == true)
                    {
                        if (timeleftcops > 0)
                        {
                            if (coptimer < Game.GameTime)
                            {
                                timeleftcops = timeleftcops - 1;
                                coptimer = Game.GameTime + 1000;
                            }
                        }

                        // When the countdown reaches zero, the cops spawn and the wanted level is
                        // forced to WantedLevel, with a multiplier of 0 so crimes do not raise it
                        // further. Clearing begintimercops makes this fire only once.
                        if (timeleftcops == 0)
                        {
                            SpawnCops();

                            Function.Call(Hash.SET_WANTED_LEVEL_MULTIPLIER, 0);
                            Game.Player.WantedLevel = WantedLevel;
                            timeleftcops = 0;
                            begintimercops = false;
                        }
                        // The bar is drawn while the countdown runs. drawTime takes milliseconds,
                        // so 45 seconds left is passed as 45000.
                        drawSprite("timerbars", "all_black_bg", 0.89f, 0.925f, 0.21f, 0.04f);
                        drawText("Police Arrive: ", 0.88f, 0.916f, 0.3f, 255, 255, 255);
                        drawTime(timeleftcops * 1000, 0.96f, 0.907f, 0.48f, 255, 255, 255);
                    }

                    // The take bar shows in states 40, 50 and 55. It sits one row below the police
                    // bar and shows take in green.
                    if (PalaceIndex >= 40)
                    {
                        drawSprite("timerbars", "all_black_bg", 0.89f, 0.97f, 0.21f, 0.04f);
                        drawText("TAKE:", 0.88f, 0.961f, 0.3f, 255, 255, 255);
                        drawNumber(take, 0.915f, 0.952f, 0.48f, 114, 204, 114);
                    }
                }

                // Called on every tick while PalaceIndex is in 30..49, that is, from the camera
                // state until looting ends.
                if (PalaceIndex >= 30 && PalaceIndex < 50)
                {
                    Function.Call(Hash.SET_PED_MAX_MOVE_BLEND_RATIO, 20.0f);
                }

                if (PalaceIndex > 0)
                {
                    if (PalaceIndex < 70)
                    {
                        // A death in states 1..69 fails the run. The notice shows, the script
                        // blocks in 50 ms waits until the player is alive again, and PalaceIndex 0
                        // then re-runs the spawn state. HeistStarted stays true, so the heist
                        // starts over rather than ending.
                        if (Game.Player.IsDead == true)
                        {
                            GTA.UI.Notification.Show("Heist Failed", false);
                            while (Game.Player.IsDead) Script.Wait(50);
                            PalaceIndex = 0;
                        }
                    }
                }
                // In states 1..49, each civilian switches to cowering the first time
                // CAN_PED_SEE_HATED_PED reports the player. The cower flag stops this from
                // re-tasking the same ped on every later tick.
                if (PalaceIndex > 0 && PalaceIndex < 50)
                {
                    if (hostage1cower == false)
                    {
                        if (Function.Call<bool>(Hash.CAN_PED_SEE_HATED_PED, Game.Player, Hostage1))
                        {
                            // ClearAllImmediately drops the idle scenario first, so the cower
                            // scenario and the Cower task take over at once. Cower(-1) has no time
                            // limit.
                            Hostage1.Task.ClearAllImmediately();
                            Function.Call(Hash.TASK_START_SCENARIO_IN_PLACE, Hostage1, "CODE_HUMAN_STAND_COWER");
                            Hostage1.Task.Cower(-1);
                            hostage1cower = true;
                        }
                    }
                    if (hostage2cower == false)
                    {
                        if (Function.Call<bool>(Hash.CAN_PED_SEE_HATED_PED, Game.Player,
                Hostage2))
                        {
                            Hostage2.Task.ClearAllImmediately();
                            Function.Call(Hash.TASK_START_SCENARIO_IN_PLACE, Hostage2, "CODE_HUMAN_STAND_COWER");
                            Hostage2.Task.Cower(-1);
                            hostage2cower = true;
                        }
                    }
                    if (counterladycower == false)
                    {
                        if (Function.Call<bool>(Hash.CAN_PED_SEE_HATED_PED, Game.Player,
                counterLady))
                        {
                            counterLady.Task.ClearAllImmediately();
                            Function.Call(Hash.TASK_START_SCENARIO_IN_PLACE, counterLady, "CODE_HUMAN_STAND_COWER");
                            counterLady.Task.Cower(-1);
                            counterladycower = true;
                        }
                    }
                    // begintimer is set true again on every tick while Guard1 exists. This keeps
                    // the camera-disable countdown in state 30 armed even after the failure path
                    // clears it.
                    if (Guard1 != null)
                    {
                        begintimer = true;
                        // Once the guard is dead, every civilian is forced to cower whether or not
                        // they saw the player, the wanted level is cleared and the multiplier is
                        // set to WantedLevel. This repeats on every tick while the guard lies
                        // dead.
                        if (Guard1.IsDead == true)
                        {
                            // Hiding the blip through Alpha leaves it attached, so the blip handle
                            // stays valid for later SET_BLIP_AS_FRIENDLY calls on it.
                            Guard1.AttachedBlip.Alpha = 0;
                            if (counterladycower == false)
                            {
                                counterLady.Task.ClearAllImmediately();
                                Function.Call(Hash.TASK_START_SCENARIO_IN_PLACE, counterLady, "CODE_HUMAN_STAND_COWER");
                                counterLady.Task.Cower(-1);
                                counterladycower = true;
                            }
                            if (hostage1cower == false)
                            {
                                Hostage1.Task.ClearAllImmediately();
                                Function.Call(Hash.TASK_START_SCENARIO_IN_PLACE, Hostage1, "CODE_HUMAN_STAND_COWER");
                                Hostage1.Task.Cower(-1);
                                hostage1cower = true;
                            }
                            if (hostage2cower == false)
                            {
                                Hostage2.Task.ClearAllImmediately();
                                Function.Call(Hash.TASK_START_SCENARIO_IN_PLACE, Hostage2, "CODE_HUMAN_STAND_COWER");
                                Hostage2.Task.Cower(-1);
                                hostage2cower = true;
                            }
                            Game.Player.WantedLevel = 0;
                            Function.Call(Hash.SET_WANTED_LEVEL_MULTIPLIER, WantedLevel);
                            // Clearing both spawnedhostage flags makes the spawn state create new
                            // hostages if it runs again, for example after a player death.
                            spawnedhostage1 = false;
                            spawnedhostage2 = false;
                        }
                    }
                }

                // Main heist sequence. Cases 0 and 20 and the short transition states finish in
                // one tick. The other states wait for a distance, a key press, a timer or the game
                // state before they move on.
                switch (PalaceIndex)

                {
                    //Spawn the guard, the hostages and the counter clerk.
                    case 0:
                        //Create the guard

                        Model guardm = new Model(-1395868234);
                        // The guard model gets a 250 ms load attempt. If it is valid and present
                        // in the game archives, the loop below then blocks in 50 ms waits until it
                        // is loaded. A model that fails the check is skipped, and Guard1 stays as
                        // it was.
                        guardm.Request(250);
                        if (guardm.IsInCdImage && guardm.IsValid)
                        {
                            while (!guardm.IsLoaded) Script.Wait(50);
                            // Any existing guard is deleted before the new one is made, so running
                            // this state again after a death does not leave two guards.
                            if (Guard1 != null)
                                Guard1.Delete();
                            // The spawn heading is replaced by the heading set a few lines below,
                            // after the relationship and weapon setup.
                            Guard1 = World.CreatePed(guardm, new GTA.Math.Vector3(391.5568f, -765.8685f, 27.35189f), 330.97006f);
                            // The guard gets his own relationship group, JEWEL_GUARD. That group's
                            // relation toward the player's group is set, and he receives a pistol
                            // with 100 rounds.
                            World.AddRelationshipGroup("JEWEL_GUARD");
                            Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, Game.GenerateHash("JEWEL_GUARD"), Game.Player.Character.RelationshipGroup);
                            Guard1.RelationshipGroup = Game.GenerateHash("JEWEL_GUARD");
                            Guard1.Weapons.Give(WeaponHash.Pistol, 100, false, true);
                            // With hearing at 0 and sight at 4 m, the guard can only notice the
                            // player by seeing him up close.
                            Function.Call(Hash.SET_PED_HEARING_RANGE, Guard1, 0f);
                            Function.Call(Hash.SET_PED_SEEING_RANGE, Guard1, 4f);
                            Guard1.Heading = 303.9279f;
                            // The guard's blip is small, red and short-range. It is hidden through
                            // Alpha = 0 once he dies.
                            Guard1.AddBlip();
                            Guard1.AttachedBlip.Sprite = (BlipSprite)270;
                            Guard1.AttachedBlip.Color = BlipColor.Red;
                            Guard1.AttachedBlip.Scale = 0.7f;
                            Guard1.AttachedBlip.IsShortRange = true;
                            Function.Call(Hash.SET_BLIP_AS_FRIENDLY, Guard1.AttachedBlip.Handle, true);
                            Function.Call(Hash.SET_PED_ALERTNESS, Guard1, 0);
                            // Alertness 0 and the guard-stand scenario start the guard as an idle
                            // sentry.
                            Function.Call(Hash.TASK_START_SCENARIO_IN_PLACE, Guard1, "WORLD_HUMAN_GUARD_STAND", 0, false);
                        }
                        // Each hostage is spawned only while its flag is false. The flag is set on
                        // success and cleared when the guard dies, so a respawn after a death
                        // makes new hostages.
                        if (spawnedhostage1 == false)
                        {
                            // A random index picks the hostage model, and the cases cover 1
                            // through 7. The string starts at the case 1 model so it has a value
                            // even when no case matches.
                            int modelindex1 = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 8);
                            string randomhostage = "a_m_y_stbla_01";
                            switch (modelindex1)
                            {
                                case 1:
                                    randomhostage = "a_m_y_stbla_01";
                                    break;

                                case 2:
                                    randomhostage = "a_m_y_stbla_02";
                                    break;

                                case 3:
                                    randomhostage = "a_f_y_tourist_01";
                                    break;

                                case 4:
                                    randomhostage = "a_f_y_tourist_02";
                                    break;

                                case 5:
                                    randomhostage = "a_m_m_stlat_02";
                                    break;

                                case 6:
                                    randomhostage = "a_m_y_genstreet_01";
                                    break;

                                case 7:
                                    randomhostage = "a_f_y_business_03";
                                    break;
                            }
                            // The model name from the switch is loaded with the same short
                            // request, archive check and blocking wait that the guard uses.
                            Model hostage1m = new Model(randomhostage);
                            hostage1m.Request(250);
                            if (hostage1m.IsInCdImage && hostage1m.IsValid)
                            {
                                while (!hostage1m.IsLoaded) Script.Wait(50);
                                // Any previous Hostage1 is deleted and its cower flag reset, so
                                // the new ped can react to the player on sight.
                                if (Hostage1 != null)
                                    Hostage1.Delete();
                                hostage1cower = false;
                                Ped hostage1 = World.CreatePed(hostage1m, new GTA.Math.Vector3(384.0702f, -763.3997f, 28.35191f), 38.54698f);

                                Hostage1 = hostage1;
                                // The hostage is kept persistent and given a random outfit. The
                                // calls that follow make it untargetable, non-ragdolling,
                                // non-diving and not an enemy, so it stays standing through
                                // gunfire and cannot be locked onto. The numbered config and reset
                                // flags belong to the same setup.
                                Hostage1.CanBeTargetted = false;
                                Hostage1.Rotation = new Vector3(0f, 0f, -88f);
                                hostage1.IsPersistent = true;
                                hostage1.Style.RandomizeOutfit();
                                Function.Call(Hash.SET_PED_CAN_EVASIVE_DIVE, hostage1, 0);
                                Function.Call(Hash.SET_PED_CAN_RAGDOLL_FROM_PLAYER_IMPACT, hostage1, 0);
                                Function.Call(Hash.SET_PED_RESET_FLAG, hostage1, 249, true);
                                Function.Call(Hash.SET_PED_CONFIG_FLAG, hostage1, 185, true);
                                Function.Call(Hash.SET_PED_CONFIG_FLAG, hostage1, 108, true);
                                Function.Call(Hash.SET_PED_CONFIG_FLAG, hostage1, 106, true);
                                Function.Call(Hash.SET_PED_CONFIG_FLAG, hostage1, 208, true);
                                Function.Call(Hash.SET_TREAT_AS_AMBIENT_PED_FOR_DRIVER_LOCKON, hostage1, 1);
                                Function.Call(Hash.SET_PED_CONFIG_FLAG, hostage1, 208, true);
                                Function.Call(Hash.SET_PED_CAN_BE_TARGETTED, hostage1, false);
                                Function.Call(Hash.SET_PED_CAN_RAGDOLL, hostage1, false);
                                Function.Call(Hash.SET_ENTITY_IS_TARGET_PRIORITY, hostage1, false, false);
                                Function.Call(Hash.SET_PED_CAN_BE_TARGETED_WITHOUT_LOS, hostage1, false);
                                Function.Call(Hash.SET_PED_AS_ENEMY, hostage1, false);
                                // AlwaysKeepTask and BlockPermanentEvents keep the ped on its
                                // scripted scenario instead of reacting to events on its own.
                                // Cowering comes only from the checks earlier in this method.
                                hostage1.AlwaysKeepTask = true;
                                hostage1.BlockPermanentEvents = true;
                                hostage1.Task.ClearAllImmediately();
                                // The impatient-stand scenario starts at the ped's own position
                                // and heading, with no time limit.
                                Function.Call(Hash.TASK_START_SCENARIO_AT_POSITION, hostage1, "PROP_HUMAN_STAND_IMPATIENT", hostage1.Position.X, hostage1.Position.Y, hostage1.Position.Z, hostage1.Heading, -1, false, 0);
                                Hostage1.MarkAsNoLongerNeeded();
                                hostage1m.MarkAsNoLongerNeeded();
                                spawnedhostage1 = true;
                            }
                        }
                        // Hostage 2 is built the same way at a second spot and rolls its own
                        // random model, so both hostages can end up with the same model.
                        if (spawnedhostage2 == false)
                        {
                            int modelindex2 = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 8);
                            string randomhostage = "a_m_y_stbla_01";
                            switch (modelindex2)
                            {
                                case 1:
                                    randomhostage = "a_m_y_stbla_01";
                                    break;

                                case 2:
                                    randomhostage = "a_m_y_stbla_02";
                                    break;

                                case 3:
                                    randomhostage = "a_f_y_tourist_01";
                                    break;

                                case 4:
                                    randomhostage = "a_f_y_tourist_02";
                                    break;

                                case 5:
                                    randomhostage = "a_m_m_stlat_02";
                                    break;

                                case 6:
                                    randomhostage = "a_m_y_genstreet_01";
                                    break;

                                case 7:
                                    randomhostage = "a_f_y_business_03";
                                    break;
                            }

                            // Same load, archive check and blocking wait as for hostage 1.
                            Model hostage2m = new Model(randomhostage);
                            hostage2m.Request(250);
                            if (hostage2m.IsInCdImage && hostage2m.IsValid)
                            {
                                while (!hostage2m.IsLoaded) Script.Wait(50);
                                if (Hostage2 != null)
                                    Hostage2.Delete();
                                // Resetting hostage2cower lets the new ped react to the player
                                // again on sight.
                                hostage2cower = false;
                                Ped hostage2 = World.CreatePed(hostage2m, new GTA.Math.Vector3(385.6161f, -759.0981f, 28.35188f), 55.96378f);

                                Hostage2 = hostage2;
                                Hostage2.CanBeTargetted = false;
                                Hostage2.Rotation = new Vector3(0f, 0f, 83f);
                                hostage2.IsPersistent = true;
                                hostage2.Style.RandomizeOutfit();
                                Function.Call(Hash.SET_PED_CAN_EVASIVE_DIVE, hostage2, 0);
                                Function.Call(Hash.SET_PED_CAN_RAGDOLL_FROM_PLAYER_IMPACT, hostage2, 0);
                                Function.Call(Hash.SET_PED_RESET_FLAG, hostage2, 249, true);
                                Function.Call(Hash.SET_PED_CONFIG_FLAG, hostage2, 185, true);
                                Function.Call(Hash.SET_PED_CONFIG_FLAG, hostage2, 108, true);
                                Function.Call(Hash.SET_PED_CONFIG_FLAG, hostage2, 106, true);
                                Function.Call(Hash.SET_PED_CONFIG_FLAG, hostage2, 208, true);
                                Function.Call(Hash.SET_TREAT_AS_AMBIENT_PED_FOR_DRIVER_LOCKON, hostage2, 1);
                                Function.Call(Hash.SET_PED_CONFIG_FLAG, hostage2, 208, true);
                                Function.Call(Hash.SET_PED_CAN_BE_TARGETTED, hostage2, false);
                                Function.Call(Hash.SET_PED_CAN_RAGDOLL, hostage2, false);
                                Function.Call(Hash.SET_ENTITY_IS_TARGET_PRIORITY, hostage2, false, false);
                                Function.Call(Hash.SET_PED_CAN_BE_TARGETED_WITHOUT_LOS, hostage2, false);
                                Function.Call(Hash.SET_PED_AS_ENEMY, hostage2, false);
                                hostage2.AlwaysKeepTask = true;
                                hostage2.BlockPermanentEvents = true;
                                hostage2.Task.ClearAllImmediately();
                                Function.Call(Hash.TASK_START_SCENARIO_AT_POSITION, hostage2, "PROP_HUMAN_STAND_IMPATIENT", hostage2.Position.X, hostage2.Position.Y, hostage2.Position.Z, hostage2.Heading, -1, false, 0);
                                Hostage2.MarkAsNoLongerNeeded();
                                hostage2m.MarkAsNoLongerNeeded();
                                spawnedhostage2 = true;
                            }
                        }
                        // The counter clerk always uses the same model hash. Unlike the hostages
                        // she has no spawned flag, so every run of this state replaces her.
                        Model lady = new Model(257763003);
                        lady.Request(250);
                        if (lady.IsInCdImage && lady.IsValid)
                        {
                            while (!lady.IsLoaded) Script.Wait(50);
                            if (counterLady != null)
                                counterLady.Delete();
                            counterladycower = false;
                            // The heading given at creation is overridden by the Z rotation of 150
                            // set right after.
                            counterLady = World.CreatePed(lady, new GTA.Math.Vector3(380.3921f, -767.3834f, 28.35189f), 272.5407f);
                            counterLady.Rotation = new Vector3(0f, 0f, 150f);
                            Function.Call(Hash.SET_PED_CAN_EVASIVE_DIVE, counterLady, 0);
                            Function.Call(Hash.SET_PED_CAN_RAGDOLL_FROM_PLAYER_IMPACT, counterLady, 0);
                            Function.Call(Hash.SET_PED_RESET_FLAG, counterLady, 249, true);
                            Function.Call(Hash.SET_PED_CONFIG_FLAG, counterLady, 185, true);
                            Function.Call(Hash.SET_PED_CONFIG_FLAG, counterLady, 108, true);
                            Function.Call(Hash.SET_PED_CONFIG_FLAG, counterLady, 106, true);
                            Function.Call(Hash.SET_PED_CONFIG_FLAG, counterLady, 208, true);
                            Function.Call(Hash.SET_TREAT_AS_AMBIENT_PED_FOR_DRIVER_LOCKON, counterLady, 1);
                            Function.Call(Hash.SET_PED_CONFIG_FLAG, counterLady, 208, true);
                            Function.Call(Hash.SET_PED_CAN_BE_TARGETTED, counterLady, false);
                            Function.Call(Hash.SET_PED_CAN_RAGDOLL, counterLady, false);
                            Function.Call(Hash.SET_ENTITY_IS_TARGET_PRIORITY, counterLady, false, false);
                            Function.Call(Hash.SET_PED_CAN_BE_TARGETED_WITHOUT_LOS, counterLady, false);
                            Function.Call(Hash.SET_PED_AS_ENEMY, counterLady, false);
                            counterLady.AlwaysKeepTask = true;
                            counterLady.BlockPermanentEvents = true;
                            counterLady.Task.ClearAllImmediately();
                            counterLady.MarkAsNoLongerNeeded();
                            // The clerk's impatient idle scenario is started after her handle is
                            // released to the game. counterLady still holds her for the cower
                            // checks.
                            Function.Call(Hash.TASK_START_SCENARIO_IN_PLACE, counterLady, "WORLD_HUMAN_STAND_IMPATIENT_UPRIGHT", 0, false);
                        }
                        // The drill dictionary is loaded for the glass-cutter step. PalaceIndex
                        // then jumps straight to 20, so this state never leads to the roof-entry
                        // states 5 to 10.
                        LoadDict("amb@world_human_const_drill@male@drill@base");
                        PalaceIndex = 20; break;

                    //Glass Cutter animation
                    case 5:
                        // Case 5 waits for the player to come within 2 m of the roof spot. Until
                        // then the 2.5 s subtitle is reissued on every tick.
                        Screen.ShowSubtitle("Place the glass cutter", 2500);
                        if (Game.Player.Character.Position.DistanceTo(new GTA.Math.Vector3(385.8032f, -765.3162f, 33.90849f)) < 2f)
                        {
                            Screen.ShowHelpTextThisFrame("Press ~INPUT_CONTEXT~ to use the " + "glass cutter");
                            if (Game.IsControlJustPressed(GTA.Control.Context))
                            {
                                // The cutter model is loaded with a blocking wait. Both cutter
                                // props are first created at the player's position and moved to
                                // their fixed roof spots below.
                                roofcuttermodel.Request(10000);
                                while (!roofcuttermodel.IsLoaded) Script.Wait(50);
                                roofcut1 = World.CreateProp(roofcuttermodel, Game.Player.Character.Position, false, false);
                                roofcut2 = World.CreateProp(roofcuttermodel, Game.Player.Character.Position, false, false);

                                // roofcuttime is set 20 s ahead. State 6 waits for GameTime to
                                // pass it while the drill animation, requested for 60000 ms, keeps
                                // playing.
                                roofcuttime = Game.GameTime + 20000;
                                // Only roofcut2 is null-checked before both props get collision
                                // turned off and are moved. The two props face opposite ways, with
                                // a Y rotation of -180 and 0.
                                if (roofcut2 != null)
                                {
                                    roofcut1.IsCollisionEnabled = false;
                                    roofcut2.IsCollisionEnabled = false;

                                    roofcut1.Position = new Vector3(385.813f, -764.3883f, 35.0822f);
                                    roofcut1.Rotation = new Vector3(90f, -180f, 0f);
                                    roofcut2.Position = new Vector3(385.823f, -764.3585f, 35.0822f);
                                    roofcut2.Rotation = new Vector3(90f, 0f, 0f);
                                }
                                // The player is snapped to a fixed spot facing heading 0 so the
                                // drill animation lines up with the cutter props.
                                Game.Player.Character.Position = new GTA.Math.Vector3(385.7364f, -764.7004f, 33.8966f);
                                Game.Player.Character.Rotation = new GTA.Math.Vector3(0f, 0f, 0f);
                                Function.Call(Hash.TASK_PLAY_ANIM, Game.Player.Character, "amb@world_human_const_drill@male@drill@base", "base", 4.0f, 1.0f, 60000, 1, 0f, 0, 0, 0);
                                PalaceIndex = 6;
                            }
                        }
                        break;

                    //Cleanup Drill
                    case 6:
                        // When the 20 s are up, the cutter props and the roof glass are deleted
                        // and the drill task is cleared. A winch prop is placed, and it is added
                        // to PalaceProps so DeletePalaceProps removes it along with the rest of
                        // the store.
                        if (roofcuttime < Game.GameTime)
                        {
                            if (roofcut2 != null)
                            {
                                roofcut2.Delete();
                            }
                            if (roofcut1 != null)
                            {
                                roofcut1.Delete();
                            }
                            Game.Player.Character.Task.ClearAll();
                            if (roofglass != null)
                            {
                                roofglass.Delete();
                            }

                            winchM.Request(10000);
                            while (!winchM.IsLoaded) Script.Wait(50);
                            // The winch's position and rotation are set again after creation, with
                            // the same values used to create it.
                            winchprop = World.CreateProp(winchM, new Vector3(384.665f, -763.0303f, 33.6729f), new Vector3(0f, 0f, 90f), false, false);
                            if (winchprop != null)
                            {
                                winchprop.Position = new Vector3(384.665f, -763.0303f, 33.6729f);
                                winchprop.Rotation = new Vector3(0f, 0f, 90f);
                                PalaceProps.Add(winchprop);
                            }
                            Screen.ShowSubtitle("Abseil into the store.", 2500);
                            // The freefall dictionary is loaded here for the abseil pose used in
                            // states 7 and 8.
                            LoadDict("skydive@freefall");
                            PalaceIndex = 7; break;
                        }
                        break;
                    //Slide down logic
                    case 7:
                        // The abseil prompt uses the same 2 m point as the cutter step.
                        if (Game.Player.Character.Position.DistanceTo(new GTA.Math.Vector3(385.8032f, -765.3162f, 33.90849f)) < 2f)
                        {
                            Screen.ShowHelpTextThisFrame("Press ~INPUT_CONTEXT~ to abseil.");
                            if (Game.IsControlJustPressed(GTA.Control.Context))
                            {
                                // The player is frozen and placed under the hole, so state 8 can
                                // move him by setting Position directly.
                                Game.Player.Character.IsPositionFrozen = true;
                                Game.Player.Character.Position = new GTA.Math.Vector3(385.7925f, -762.9675f, 32.95f);
                                Game.Player.Character.Rotation = new GTA.Math.Vector3(0f, 0f, -5.7365f);
                                Game.Player.Character.AlwaysKeepTask = true;
                                Function.Call(Hash.TASK_PLAY_ANIM, Game.Player.Character, "skydive@freefall", "free_back", 4.0f, 1.0f, 100000, 1, 0f, 0, 0, 0);
                                Game.Player.Character.AlwaysKeepTask = true;

                                // The rope handle is copied into a local because the rope natives
                                // take a pointer, and C# cannot take the address of a class field
                                // without pinning it.
                                int rappelRope = rope;
                                // A rope is only made if none exists yet. If the rope textures
                                // have not loaded when the player presses, nothing else happens,
                                // and the press has to be repeated on a later tick.
                                if (!Function.Call<bool>(Hash.DOES_ROPE_EXIST, (void*)&rappelRope))
                                {
                                    Function.Call(Hash.ROPE_LOAD_TEXTURES);
                                    if (Function.Call<bool>(Hash.ROPE_ARE_TEXTURES_LOADED))
                                    {
                                        Game.Player.Character.Weapons.Select(WeaponHash.Unarmed);
                                        // The new handle is stored back in rope, so the
                                        // DOES_ROPE_EXIST check on later ticks sees it. The local
                                        // copy is then refreshed for the activate and attach calls
                                        // that follow.
                                        rope = Function.Call<int>(Hash.ADD_ROPE, 2573.575f, -254.2f, -64.8f, -90f, 90f, -90f, 78f, 7, 78f, 78f, 1.2f, false, false, true, 10f, false, 0);
                                        rappelRope = rope;
                                        Function.Call(Hash.ACTIVATE_PHYSICS, (void*)&rappelRope, true);
                                        // The rope is attached to the player before PalaceIndex
                                        // advances, so state 8 always starts with an attached
                                        // rope.
                                        Function.Call(Hash.ATTACH_ROPE_TO_ENTITY, (void*)&rappelRope, Game.Player.Character, 0f, 0f, 0f, false);
                                        PalaceIndex = 8;
                                    }
                                }
                            }
                        }
                        break;

                    case 8:
                        // descent is latched on when the button is pressed and cleared when it is
                        // released, so holding the button keeps the player moving down.
                        Screen.ShowHelpTextThisFrame("Press ~INPUT_CURSOR_ACCEPT~ to descend");
                        if (Game.IsControlJustPressed(GTA.Control.CursorAccept))
                        {
                            descent = true;
                        }
                        if (descent == true)
                        {
                            // While descending, X and Y are pinned to the rope point and Z drops
                            // by 0.0001 on each tick. The freefall clip is reissued on every tick
                            // to hold the pose.
                            Game.Player.Character.Position = new GTA.Math.Vector3(385.7925f, -762.9675f, Game.Player.Character.Position.Z - (0.0001f));
                            Function.Call(Hash.TASK_PLAY_ANIM, Game.Player.Character, "skydive@freefall", "free_back", 4.0f, 1.0f, 100000, 1, 0f, 0, 0, 0);
                            if (Game.IsControlJustReleased(GTA.Control.CursorAccept))
                            {
                                descent = false;
                            }
                        }
                        // Crossing below Z 28.7019, which is just above the ground-floor spawn
                        // heights of about 28.35, ends the abseil. The task is cleared, the player
                        // unfrozen and the heist jumps to marking the cameras.
                        if (Game.Player.Character.Position.Z < 28.7019f)
                        {
                            Game.Player.Character.Task.ClearAll();
                            Game.Player.Character.IsPositionFrozen = false;
                            PalaceIndex = 20;
                        }
                        break;

                    case 10:
                        // State 10 only waits for a Context press and then moves on to the
                        // cameras. Nothing else happens on the press.
                        Screen.ShowHelpTextThisFrame("Press ~INPUT_CONTEXT~ to wirelessly " + "inject the malware.");
                        if (Game.IsControlJustPressed(GTA.Control.Context))
                        {
                            PalaceIndex = 20;
                        }
                        break;
                    //Mark the cameras
                    case 20:
                        // All five cameras are marked in a single tick. Each gets Health 1000 as a
                        // known baseline and a small red blip. State 30 treats a camera as shot
                        // once its Health drops below 990, so 11 points of damage are enough.
                        Screen.ShowSubtitle("Shoot out the ~r~cameras~w~.", 12000);
                        Cam1.Health = 1000;
                        Cam1.AddBlip();
                        Cam1.AttachedBlip.Sprite = (BlipSprite)604;
                        Cam1.AttachedBlip.Color = BlipColor.Red;
                        Cam1.AttachedBlip.IsFlashing = false;
                        Cam1.AttachedBlip.Scale = 0.82f;
                        Cam2.Health = 1000;
                        Cam2.AddBlip();
                        Cam2.AttachedBlip.Sprite = (BlipSprite)604;
                        Cam2.AttachedBlip.Color = BlipColor.Red;
                        Cam2.AttachedBlip.IsFlashing = false;
                        Cam2.AttachedBlip.Scale = 0.82f;
                        Cam3.Health = 1000;
                        Cam3.AddBlip();
                        Cam3.AttachedBlip.Sprite = (BlipSprite)604;
                        Cam3.AttachedBlip.Color = BlipColor.Red;
                        Cam3.AttachedBlip.IsFlashing = false;
                        Cam3.AttachedBlip.Scale = 0.82f;
                        Cam4.Health = 1000;
                        Cam4.AddBlip();
                        Cam4.AttachedBlip.Sprite = (BlipSprite)604;
                        Cam4.AttachedBlip.Color = BlipColor.Red;
                        Cam4.AttachedBlip.IsFlashing = false;
                        Cam4.AttachedBlip.Scale = 0.82f;
                        Cam5.Health = 1000;
                        Cam5.AddBlip();
                        Cam5.AttachedBlip.Sprite = (BlipSprite)604;
                        Cam5.AttachedBlip.Color = BlipColor.Red;
                        Cam5.AttachedBlip.IsFlashing = false;
                        Cam5.AttachedBlip.Scale = 0.82f;
                        // State 20 is left on the same tick it starts, so the subtitle and blips
                        // are set up only once.
                        PalaceIndex = 30; break;

                    //Wait for the cameras to be shot out
                    case 30:
                        // Each camera's blip is hidden as soon as that camera drops below 990. The
                        // cameras are checked one by one, so the blips disappear as each is hit.
                        if (Cam1 != null)
                        {
                            if (Cam1.Health < 990)
                            {
                                Cam1.AttachedBlip.Alpha = 0;
                            }
                        }
                        if (Cam2 != null)
                        {
                            if (Cam2.Health < 990)
                            {
                                Cam2.AttachedBlip.Alpha = 0;
                            }
                        }
                        if (Cam3 != null)
                        {
                            if (Cam3.Health < 990)
                            {
                                Cam3.AttachedBlip.Alpha = 0;
                            }
                        }
                        if (Cam4 != null)
                        {
                            if (Cam4.Health < 990)
                            {
                                Cam4.AttachedBlip.Alpha = 0;
                            }
                        }
                        if (Cam5 != null)
                        {
                            if (Cam5.Health < 990)
                            {
                                Cam5.AttachedBlip.Alpha = 0;
                            }
                        }
                        // When all five cameras are below 990, this state ends. The loot subtitle
                        // shows and, unless the countdown has already run out (CamsFailed), the
                        // police timer starts at coptimerseconds.
                        if (Cam5 != null && Cam4 != null && Cam3 != null && Cam2 != null && Cam1 != null)
                        {
                            if (Cam1.Health < 990 && Cam2.Health < 990 && Cam3.Health < 990 && Cam4.Health < 990 && Cam5.Health < 990)
                            {
                                Screen.ShowSubtitle("Loot the store", 6000);
                                if (CamsFailed == false)
                                {
                                    begintimercops = true;
                                    timeleftcops = coptimerseconds;
                                }
                                PalaceIndex = 40;
                            }
                        }
                        // The camera countdown only runs once the guard is dead or at least one
                        // camera has been hit. timeleft loses one second per 1000 ms of GameTime,
                        // and if it reaches 0 while still in state 30, the failure path below
                        // runs.
                        if (Guard1 != null)
                        {
                            if (Guard1.IsAlive == false || Cam1.Health < 990 || Cam2.Health < 990 || Cam3.Health < 990 || Cam4.Health < 990 || Cam5.Health < 990)
                            {
                                if (begintimer == true)
                                {
                                    if (timeleft > 0)
                                    {
                                        if (camtimer < Game.GameTime)
                                        {
                                            timeleft = timeleft - 1;
                                            camtimer = Game.GameTime + 1000;
                                        }
                                    }
                                    if (timeleft == 0)
                                    {
                                        // Failure path: CamsFailed is set, all camera blips are
                                        // hidden, the alarm sounds if it has not already, the
                                        // wanted level is applied with a zero multiplier, and
                                        // looting begins anyway.
                                        if (PalaceIndex == 30)
                                        {
                                            begintimercops = true;
                                            CamsFailed = true;
                                            begintimer = false;
                                            timeleft = 0;
                                            Screen.ShowSubtitle("Loot the store", 6000);
                                            // The guard's blip is set friendly and his alertness
                                            // is reset to 0 again when this path runs.
                                            Function.Call(Hash.SET_BLIP_AS_FRIENDLY, Guard1.AttachedBlip.Handle, true);
                                            Function.Call(Hash.SET_PED_ALERTNESS, Guard1, 0);
                                            Cam1.AttachedBlip.Alpha = 0;
                                            Cam2.AttachedBlip.Alpha = 0;
                                            Cam3.AttachedBlip.Alpha = 0;
                                            Cam4.AttachedBlip.Alpha = 0;
                                            Cam5.AttachedBlip.Alpha = 0;

                                            //Restart the police timer if any camera is still intact.
                                            if (Cam4 != null && Cam3 != null && Cam2 != null && Cam1 != null && Cam5 != null)
                                            {
                                                // If at least one camera is still at 990 or above,
                                                // the police countdown restarts at coptimerseconds.
                                                // The lines after this block set begintimercops,
                                                // begintimer and timeleft again either way.
                                                if (!(Cam1.Health < 990 && Cam2.Health < 990 && Cam3.Health < 990 && Cam4.Health < 990 && Cam5.Health < 990))
                                                {
                                                    timeleft = 0;
                                                    timeleftcops = coptimerseconds;
                                                    begintimercops = true;
                                                    begintimer = false;
                                                }
                                            }
                                            // AlarmTrigger makes the burglar bell play at most
                                            // once per heist. The cabinet smash code checks the
                                            // same flag at scene phase 0.623.
                                            if (AlarmTrigger == false)
                                            {
                                                Function.Call(Hash.PLAY_SOUND_FROM_COORD, Alarm_Sound, "Burglar_Bell", alarmpos.X, alarmpos.Y, alarmpos.Z, "Generic_Alarms", 0, 0, 0);
                                                AlarmTrigger = true;
                                            }
                                            timeleft = 0;
                                            begintimercops = true;
                                            begintimer = false;
                                            // The multiplier of 0 stops crimes from raising the
                                            // wanted level above the WantedLevel just set.
                                            Game.Player.WantedLevel = WantedLevel;
                                            Function.Call(Hash.SET_WANTED_LEVEL_MULTIPLIER, 0);
                                            PalaceIndex = 40;
                                        }
                                    }
                                    // When the police bar is also showing, the camera bar is drawn
                                    // one row higher (y 0.88) so the two do not overlap. Otherwise
                                    // it takes the police bar's slot at 0.925. In the first case
                                    // it also waits for coptimer to be non-zero, which happens
                                    // once the police timer has ticked.
                                    if (begintimercops == true)
                                    {
                                        if (coptimer != 0)
                                        {
                                            drawSprite("timerbars", "all_black_bg", 0.89f, 0.88f, 0.21f, 0.04f);
                                            drawText("Cameras Disabled: ", 0.855f, 0.871f, 0.3f, 255, 255, 255);
                                            drawTime(timeleft * 1000, 0.96f, 0.862f, 0.48f, 255, 255, 255);
                                        }
                                    }
                                    else
                                    {
                                        drawSprite("timerbars", "all_black_bg", 0.89f, 0.925f, 0.21f, 0.04f);
                                        drawText("Cameras Disabled: ", 0.855f, 0.916f, 0.3f, 255, 255, 255);
                                        drawTime(timeleft * 1000, 0.96f, 0.907f, 0.48f, 255, 255, 255);
                                    }
                                }
                            }
                        }
                        break;

                    //Loot the store
                    case 40:
                        // While the police timer sits at 0, each loot tick sets the multiplier to
                        // 0 and the wanted level to WantedLevel again.
                        if (timeleftcops == 0)
                        {

                            Function.Call(Hash.SET_WANTED_LEVEL_MULTIPLIER, 0);
                            Game.Player.WantedLevel = WantedLevel;
                        }
                        // Each cabinet that has not been smashed gets a marker and a 1.1 m prompt,
                        // measured from a point 0.6 m in front of the cabinet prop's origin and
                        // 0.6 m below it. Smashed is never cleared in this method, so a smashed
                        // cabinet drops out for the rest of the heist.
                        for (int i = 0; i < CabinetList.Count; ++i)
                        {
                            if (CabinetList[i].Smashed == false)
                            {
                                if (ShowCabinetMarkers == true)
                                {
                                    World.DrawMarker(MarkerType.DollarSign, CabinetList[i].CabinetProp.GetOffsetPosition(new Vector3(0f, -0.6f, -0.1f)),
                                    new Vector3(), new Vector3(), new Vector3(0.4f, 0.4f, 0.4f), Color.Aqua);
                                }
                                if (Game.Player.Character.Position.DistanceTo(CabinetList[i].CabinetProp.GetOffsetPosition(new Vector3(0f, -0.6f, -0.6f))) < 1.1f)
                                {
                                    Screen.ShowHelpTextThisFrame("Press ~INPUT_CONTEXT~ to steal the " + "jewelry");
                                    if (Game.IsControlJustPressed(GTA.Control.Context))
                                    {
                                        // With CustomCamera set, a script camera is created and
                                        // script rendering is switched on with a 3000 ms blend.
                                        // The smash setup then plays a synchronized camera clip on
                                        // MainCamera, and the smash end deletes _mainCamera.
                                        if(CustomCamera == true)
                                        {
                                            _mainCamera = Function.Call<Camera>(Hash.CREATE_CAM, "DEFAULT_ANIMATED_CAMERA", false);
                                            _mainCamera.Position = new GTA.Math.Vector3(1f, 1f, 1f);
                                            _mainCamera.IsActive = true;
                                            Function.Call(Hash.SET_CAM_CONTROLS_MINI_MAP_HEADING, _mainCamera, 1);
                                            Function.Call(Hash.RENDER_SCRIPT_CAMS, true, false, 3000, 1, 0, 0);
                                            Function.Call(Hash.SET_CAM_CONTROLS_MINI_MAP_HEADING, _mainCamera, true);
                                        }

                                        // The smash clip is picked by cabinet type. For
                                        // des_jewel_cab_start cabinets, random values 0 to 3 map
                                        // to choices 1 to 4, and any other value falls back to 1.
                                        if (CabinetList[i].LootProp.Model == new Model("des_jewel_cab_start"))
                                        {
                                            int modelindex1 = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, 5);
                                            if (modelindex1 == 0)
                                            {
                                                choiceanimation = 1;
                                            }
                                            else if (modelindex1 == 1)
                                            {
                                                choiceanimation = 2;
                                            }
                                            else if (modelindex1 == 2)
                                            {
                                                choiceanimation = 3;
                                            }
                                            else if (modelindex1 == 3)
                                            {
                                                choiceanimation = 4;
                                            }
                                            else
                                            {
                                                choiceanimation = 1;
                                            }
                                        }
                                        else
                                        {
                                            // For other cabinets the if-chain is followed by
                                            // choiceanimation = modelindex1, so the random value
                                            // itself is used. All of 5, 6 and 7 play the same
                                            // tray_b smash.
                                            int modelindex1 = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 5, 8);
                                            if (modelindex1 == 5)
                                            {
                                                choiceanimation = 5;
                                            }
                                            else if (modelindex1 == 6)
                                            {
                                                choiceanimation = 6;
                                            }
                                            else if (modelindex1 == 7)
                                            {
                                                choiceanimation = 7;
                                            }
                                            else
                                            {
                                                choiceanimation = 5;
                                            }
                                            choiceanimation = modelindex1;
                                        }

                                        // The smash machine reads jewelcab, jewelglass and
                                        // jewelstand, so they are copied from this cabinet entry
                                        // before smashingsceneactive is set. Smashed is set in the
                                        // same step so the prompt never returns for this cabinet.
                                        LoadDict("missheist_jewel");
                                        jewelcab = CabinetList[i].LootProp;
                                        jewelglass = CabinetList[i].GlassProp;
                                        CabinetList[i].Smashed = true;
                                        jewelstand = CabinetList[i].CabinetProp;
                                        // The broken-cabinet models are requested now so they have
                                        // time to load before the shatter phase, where the code
                                        // blocks until they are loaded.
                                        RequestModel("des_jewel_cab_end");
                                        RequestModel("des_jewel_cab_root");
                                        RequestModel("des_jewel_cab4_end");
                                        RequestModel("des_jewel_cab4_rootb");
                                        RequestModel("p_counter_04_glass");
                                        // sceneindex 0 makes the smash block at the end of this
                                        // method start the animation on this same tick.
                                        smashingsceneactive = true;
                                        sceneindex = 0;
                                    }
                                }
                            }
                        }

                        //Keycard
                        if (Game.Player.Character.Position.DistanceTo(new GTA.Math.Vector3(395.1437f, -759.2006f, 29.4119f)) < 2.14159f)
                        {
                            // Coming within 2.14159 m of this point, which is about 1.4 m from the
                            // entrance start point, ends looting and moves the heist to 50. The
                            // test runs on every loot tick, so simply walking past the point also
                            // ends the phase.
                            PalaceIndex = 50;
                        }

                        // Vault flow: until the vault is unlocked, the player first has to pick up
                        // the keycard (KeycardB) and then use it at the keypad. Both prompts
                        // accept F or E through the disabled-control natives, which still report
                        // presses while those controls are disabled.
                        if (VaultUnlocked == false)
                        {
                            if (KeycardB == true)
                            {
                                if (Game.Player.Character.Position.DistanceTo(new GTA.Math.Vector3(377.8238f, -765.117f, 29.3739f)) < 2.14159f)
                                {
                                    Screen.ShowHelpTextThisFrame("Press ~INPUT_CONTEXT~ to use " + "the keycard.");
                                    bool cond1 = Function.Call<bool>(Hash.IS_DISABLED_CONTROL_JUST_PRESSED, 2, (int)GTA.Control.VehicleExit);
                                    bool cond2 = Function.Call<bool>(Hash.IS_DISABLED_CONTROL_JUST_PRESSED, 2, (int)GTA.Control.Context);
                                    if (cond1 | cond2) //Key F or E
                                    {
                                        Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "CHECKPOINT_PERFECT", "HUD_MINI_GAME_SOUNDSET", 1);
                                        LoadDict("anim@heists@keycard@");
                                        Function.Call(Hash.GIVE_WEAPON_TO_PED, Game.Player.Character, Function.Call<int>(Hash.GET_HASH_KEY, "weapon_unarmed"), 200, false, true);
                                        // Using the card freezes the player, snaps him one metre
                                        // below the prompt point at heading -90, and starts
                                        // KeypadAnimIndex at 0. VaultUnlocked switches this block
                                        // to the vault branch from the next tick on.
                                        Game.Player.Character.IsPositionFrozen = true;
                                        Game.Player.Character.Position = new GTA.Math.Vector3(377.8238f, -765.117f, 28.3739f);
                                        Game.Player.Character.Rotation = new GTA.Math.Vector3(0f, 0f, -90f);
                                        KeypadAnimIndex = 0;
                                        VaultUnlocked = true;
                                    }
                                }
                            }
                            else
                            {
                                // Until it is taken, a light blue cone floats 0.5 m above the
                                // keycard. The marker and the distance check read Keycard.Position
                                // on every tick, so the keycard prop must exist for as long as
                                // KeycardB is false.
                                World.DrawMarker(MarkerType.UpsideDownCone, new Vector3(Keycard.Position.X, Keycard.Position.Y, Keycard.Position.Z + 0.5f),
                                new Vector3(), new Vector3(), new Vector3(0.4f, 0.4f, 0.4f), Color.LightBlue);

                                if (Game.Player.Character.Position.DistanceTo(Keycard.Position) < 2.14159f)
                                {
                                    Screen.ShowHelpTextThisFrame("Press ~INPUT_CONTEXT~ to take the " + "keycard.");
                                    bool cond1 = Function.Call<bool>(Hash.IS_DISABLED_CONTROL_JUST_PRESSED, 2, (int)GTA.Control.VehicleExit);
                                    bool cond2 = Function.Call<bool>(Hash.IS_DISABLED_CONTROL_JUST_PRESSED, 2, (int)GTA.Control.Context);
                                    if (cond1 | cond2) //Key F or E
                                    {
                                        // The keycard prop is deleted and KeycardB set in the same
                                        // press, so the marker branch stops running from the next
                                        // tick on.
                                        if (Keycard != null)
                                        {
                                            Keycard.Delete();
                                        }
                                        KeycardB = true;
                                        Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "CHECKPOINT_PERFECT", "HUD_MINI_GAME_SOUNDSET", 1);
                                    }
                                }
                                // Standing at the keypad without the card shows a reminder. This
                                // point is about 0.16 m from the keycard-use point above.
                                if (Game.Player.Character.Position.DistanceTo(new GTA.Math.Vector3(377.8364f, -765.2745f, 29.3739f)) < 2.14159f)
                                {
                                    Screen.ShowHelpTextThisFrame("Search for the keycard");
                                }
                            }
                        }
                        //Vault
                        else
                        {
                            // Keypad sequence: the enter, idle and exit clips are chained by
                            // waiting on each tick until IS_ENTITY_PLAYING_ANIM reports that the
                            // previous clip has stopped. The player is snapped back before each
                            // clip so drift during an animation does not carry over.
                            switch (KeypadAnimIndex)
                            {
                                case 0:
                                    Game.Player.Character.Position = new GTA.Math.Vector3(377.8238f, -765.117f, 28.3739f);
                                    Game.Player.Character.Rotation = new GTA.Math.Vector3(0f, 0f, -90f);
                                    Game.Player.Character.Task.PlayAnimation("anim@heists@keycard@", "enter");
                                    KeypadAnimIndex = 10;
                                    break;

                                case 10:
                                    if (!Function.Call<bool>(Hash.IS_ENTITY_PLAYING_ANIM, Game.Player.Character, "anim@heists@keycard@", "enter", 3))
                                    {
                                        Game.Player.Character.Position = new GTA.Math.Vector3(377.8238f, -765.117f, 28.3739f);
                                        Game.Player.Character.Rotation = new GTA.Math.Vector3(0f, 0f, -90f);
                                        Game.Player.Character.Task.PlayAnimation("anim@heists@keycard@", "idle_a");
                                        KeypadAnimIndex = 20;
                                    }
                                    break;

                                case 20:
                                    if (!Function.Call<bool>(Hash.IS_ENTITY_PLAYING_ANIM, Game.Player.Character, "anim@heists@keycard@", "idle_a", 3))
                                    {
                                        Game.Player.Character.Position = new GTA.Math.Vector3(377.8238f, -765.117f, 28.3739f);
                                        Game.Player.Character.Rotation = new GTA.Math.Vector3(0f, 0f, -90f);
                                        Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "HACKING_SUCCESS", 0);
                                        Game.Player.Character.Task.PlayAnimation("anim@heists@keycard@", "exit");
                                        // The player is unfrozen as the exit clip starts, so
                                        // movement comes back as soon as the clip ends.
                                        Game.Player.Character.IsPositionFrozen = false;
                                        KeypadAnimIndex = 30;
                                    }
                                    break;

                                case 30:
                                    // After the exit clip, the vault audio bank is requested and
                                    // the script is blocked for 1000 ms before the unlock sound
                                    // plays in state 40.
                                    if (!Function.Call<bool>(Hash.IS_ENTITY_PLAYING_ANIM, Game.Player.Character, "anim@heists@keycard@", "exit", 3))
                                    {
                                        //Opening the vault door
                                        Function.Call(Hash.REQUEST_AMBIENT_AUDIO_BANK, "vault_door", 0, -1);
                                        Script.Wait(1000);
                                        KeypadAnimIndex = 40;
                                    }
                                    break;

                                case 40:
                                    // The unlock sound plays from the vault door. The animation
                                    // dictionary for every loot prop is loaded up front so
                                    // grabbing can start without waiting.
                                    Function.Call(Hash.PLAY_SOUND_FROM_COORD, -1, "vault_unlock", VaultDoor.Position.X, VaultDoor.Position.Y, VaultDoor.Position.Z, "dlc_heist_fleeca_bank_door_sounds", 0, 0, 0);
                                    for (int i = 0; i < LootProps.Count; ++i)
                                    {
                                        LoadDict(calclootdict(LootProps[i].Model));
                                    }
                                    KeypadAnimIndex = 50;
                                    break;

                                case 50:
                                    // The door turns 0.5 degrees per tick on Z until its rotation
                                    // reaches -170, then it is clamped there and the machine parks
                                    // at 55, which has no case. Starting from a rotationz of 0
                                    // this takes 340 ticks. rotationz is a field, so it keeps its
                                    // value between ticks.
                                    if (VaultDoor.Rotation.Z > -170f)
                                    {
                                        rotationz = rotationz - 0.5f;
                                        VaultDoor.Rotation = new GTA.Math.Vector3(0f, 0f, rotationz);
                                    }
                                    if (VaultDoor.Rotation.Z <= -170f)
                                    {
                                        VaultDoor.Rotation = new GTA.Math.Vector3(0f, 0f, -170f);
                                        KeypadAnimIndex = 55;
                                    }
                                    break;
                            }

                            // While the vault branch runs, every loot prop within 1.2 m offers a
                            // grab prompt, unless the GET_IS_TASK_ACTIVE check for task 135 is
                            // true.
                            for (int i = 0; i < LootProps.Count; ++i)
                            {
                                if (Game.Player.Character.Position.DistanceTo(LootProps[i].Position) < 1.2f)
                                {
                                    if (!Function.Call<bool>(Hash.GET_IS_TASK_ACTIVE, Game.Player.Character, 135))
                                    {
                                        Screen.ShowHelpTextThisFrame("Press ~INPUT_CONTEXT~ to begin grabbing the loot.");
                                        if (Game.IsControlJustPressed(GTA.Control.Context))
                                        {
                                            // A press copies this prop into Crate and derives its
                                            // animation dictionary, clip suffix and loot type from
                                            // its model. active_crate and syncanim_index 0 then
                                            // start the grab sequence below.
                                            DelDuffel();
                                            Crate = LootProps[i];
                                            AnimTypeDict = calclootdict(LootProps[i].Model);
                                            AnimType = calclootname(LootProps[i].Model);
                                            cayoloottype = loottype(LootProps[i].Model);
                                            active_crate = true;
                                            syncanim_index = 0;
                                        }
                                    }
                                }
                            }
                        }

                        //Looting Animation
                        if (active_crate == true)
                        {
                            // Tap combo: each CursorAccept or FrontendAccept press raises
                            // clickyint by one, up to 6, and restarts a 500 ms timer. Every 500 ms
                            // without a press takes one off. For example, three quick taps give 3
                            // (rate 0.9), and half a second idle drops it to 2 (rate 0.75).
                            if (clicky == true)
                            {
                                if (clickyint < 6)
                                {
                                    if (Function.Call<bool>(Hash.IS_CONTROL_JUST_PRESSED, 2, (int)GTA.Control.CursorAccept) || Function.Call<bool>(Hash.IS_CONTROL_JUST_PRESSED, 2, (int)GTA.Control.FrontendAccept))
                                    {
                                        clickyint = clickyint + 1;
                                        clickytimer = Game.GameTime + 500;
                                    }
                                }
                                if (clickyint > 0)
                                {
                                    if (Game.GameTime > clickytimer)
                                    {
                                        clickyint = clickyint - 1;
                                        clickytimer = Game.GameTime + 500;
                                    }
                                }
                                // clickyint sets the grab scene's playback rate, from 0.55 at 0 to
                                // 1.12 at 6. The rate is only written when it differs from the
                                // current one, so the setter is not called on every tick.
                                switch (clickyint)
                                {
                                    case 0: //Less than 1 comb
                                        if (!(Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_RATE, cratescene) == 0.55f)) { Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, cratescene, 0.55); }
                                        break;

                                    case 1: //Rate 1 comb
                                        if (!(Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_RATE, cratescene) == 0.6f)) { Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, cratescene, 0.6); }
                                        break;

                                    case 2: //Rate 2 comb
                                        if (!(Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_RATE, cratescene) == 0.75f)) { Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, cratescene, 0.75); }
                                        break;

                                    case 3: //Rate 3 comb
                                        if (!(Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_RATE, cratescene) == 0.9f)) { Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, cratescene, 0.9); }
                                        break;

                                    case 4: //Rate 4 comb
                                        if (!(Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_RATE, cratescene) == 1f)) { Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, cratescene, 1.0); }
                                        break;

                                    case 5: //Rate 5 comb
                                        if (!(Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_RATE, cratescene) == 1.05f)) { Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, cratescene, 1.05); }
                                        break;

                                    case 6: //More than 5 comb
                                        if (!(Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_RATE, cratescene) == 1.12f)) { Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, cratescene, 1.12); }
                                        break;
                                }
                            }

                            //Cam Logic
                            CamRotate();

                            // Grab sequence. Each case either advances at once or waits on the
                            // current scene's phase. cratescene always holds the most recent
                            // scene, and the payout switch below reads the same handle.
                            switch (syncanim_index)
                            {
                                // Case 0 jumps straight to 10, so this method never reaches the
                                // stand step at 5.
                                case 0:
                                    syncanim_index = 10;
                                    break;

                                // Case 5 makes two frozen empty crates, 0.13 m to either side of
                                // the loot prop and 0.09 m below it, turned to the player's
                                // rotation. State 50 deletes them if they exist.
                                case 5:
                                    //Create the stands
                                    Model standmodel = new Model("hei_prop_cash_crate_empty");
                                    standmodel.Request(10000);
                                    if (standmodel.IsValid && standmodel.IsInCdImage)
                                    {
                                        while (!standmodel.IsLoaded) Script.Wait(50);

                                        GTA.Math.Vector3 playerpos = Crate.GetOffsetPosition(new Vector3(-0.13f, 0f, -0.09f));
                                        GTA.Math.Vector3 playerpos2 = Crate.GetOffsetPosition(new Vector3(0.13f, 0f, -0.09f));
                                        GTA.Math.Vector3 playerRotation = Game.Player.Character.Rotation;
                                        Stand = World.CreateProp(standmodel, playerpos, false, false);
                                        Stand1 = World.CreateProp(standmodel, playerpos2, false, false);
                                        Stand.IsPositionFrozen = true;
                                        Stand1.IsPositionFrozen = true;
                                        Stand.Rotation = playerRotation;
                                        Stand1.Rotation = playerRotation;
                                    }
                                    syncanim_index = 10;
                                    break;

                                case 10:
                                    // The bag prop is created at the crate. The state only
                                    // advances once the model is valid and in the archives,
                                    // otherwise it retries on the next tick.
                                    Model bagmodel = new Model("hei_p_m_bag_var22_arm_s");
                                    bagmodel.Request(10000);
                                    if (bagmodel.IsValid && bagmodel.IsInCdImage)
                                    {
                                        while (!bagmodel.IsLoaded) Script.Wait(50);

                                        LootBag = World.CreateProp(bagmodel, Crate.Position, false, false);
                                        syncanim_index = 20;
                                    }
                                    break;

                                // A script camera is placed on a sphere around a point 0.65 m
                                // ahead of and 0.15 m above the player, using _radius and the two
                                // angles, and aimed back at that point. Rendering blends into it
                                // over 2000 ms, and CamRotate runs on every tick of the grab.
                                case 20:
                                    Function.Call(Hash.REQUEST_ANIM_DICT, AnimTypeDict);
                                    GTA.Math.Vector3 cameraTarget = Game.Player.Character.GetOffsetPosition(new Vector3(0f, 0.65f, 0.15f));

                                    GTA.Math.Vector3 cameraPosition = polar3DToWorld3D(cameraTarget, _radius, _polarAngleDeg, _azimuthAngleDeg);
                                    _mainCamera = World.CreateCamera(new GTA.Math.Vector3(cameraPosition.X, cameraPosition.Y, cameraPosition.Z), new GTA.Math.Vector3(0f, 0f, 0f), 50.0f);
                                    _mainCamera.PointAt(cameraTarget);
                                    Function.Call(Hash.RENDER_SCRIPT_CAMS, true, true, 2000, true, 0, 0);
                                    syncanim_index = 22;
                                    break;

                                // A new scene is created at the crate's position and rotation, and
                                // the enter clips are played on the player and the bag.
                                // FORCE_ENTITY_AI_AND_ANIMATION_UPDATE applies each clip at once.
                                case 22:
                                    GTA.Math.Vector3 cratepos = Crate.Position;
                                    GTA.Math.Vector3 craterot = Crate.Rotation;
                                    cratescene = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, cratepos.X, cratepos.Y, cratepos.Z, craterot.X, craterot.Y, craterot.Z, 2);
                                    Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, cratescene, AnimTypeDict, "enter", 1f, -1f, 3341, 16, 1148846080, 0);
                                    Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, LootBag, cratescene, "enter_bag", AnimTypeDict, 1f, -1f, 0, 1148846080);
                                    Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, LootBag);
                                    syncanim_index = 24;
                                    break;

                                // When the enter clip is nearly done (phase above 0.99), the
                                // payout counter for this loot type is reset and tapping is
                                // switched on. The reset keys on AnimType == "cash" but the payout
                                // switch keys on cayoloottype, so calclootname and loottype must
                                // agree for every prop.
                                case 24:
                                    //start cam thing
                                    if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) > 0.99f)
                                    {
                                        if (AnimType == "cash")
                                        {
                                            cashindexcayo = 0;
                                        }
                                        else
                                        {
                                            goldindexcayo = 0;
                                        }
                                        clicky = true;
                                        clickyint = 0;
                                        syncanim_index = 30;
                                    }
                                    break;

                                // The grab scene animates the player, the crate's grab_ clip and
                                // the bag together. From here on, the payout switch reads this
                                // scene's phase.
                                case 30:
                                    GTA.Math.Vector3 cratepos1 = Crate.Position;
                                    GTA.Math.Vector3 craterot1 = Crate.Rotation;
                                    cratescene = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, cratepos1.X, cratepos1.Y, cratepos1.Z, craterot1.X, craterot1.Y, craterot1.Z, 2);
                                    Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, cratescene, AnimTypeDict, "grab", 4.0f, -4.0f, 3341, 16, 1148846080, 0);
                                    Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);

                                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Crate, cratescene, "grab_" + AnimType, AnimTypeDict, 4f, -4f, 0, 1148846080);
                                    Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Crate);
                                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, LootBag, cratescene, "grab_bag", AnimTypeDict, 1f, -1f, 0, 1148846080);
                                    Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, LootBag);
                                    syncanim_index = 40;
                                    break;

                                // The prompt text follows the last input device used. Once the
                                // grab is nearly done, tapping is turned off and clickyint is
                                // parked at -1, which matches none of the rate cases.
                                case 40:
                                    if (Game.LastInputMethod == InputMethod.GamePad)
                                    {
                                        Screen.ShowHelpTextThisFrame("Repeatedly tap ~INPUT_FRONTEND_ACCEPT~ to quickly grab the loot.");
                                    }
                                    if (Game.LastInputMethod == InputMethod.MouseAndKeyboard)
                                    {
                                        Screen.ShowHelpTextThisFrame("Repeatedly tap ~INPUT_CURSOR_ACCEPT~ to quickly grab the loot.");
                                    }
                                    if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) > 0.99f)
                                    {
                                        clicky = false;
                                        clickyint = -1;
                                        syncanim_index = 42;
                                    }
                                    break;

                                // The exit clips play on the player and the bag. The crate is
                                // moved to a second scene that replays its grab clip frozen at
                                // rate 0 and phase 0.9999, so it holds its emptied end pose while
                                // the player walks away.
                                case 42:
                                    GTA.Math.Vector3 cratepos2 = Crate.Position;
                                    GTA.Math.Vector3 craterot2 = Crate.Rotation;
                                    cratescene = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, cratepos2.X, cratepos2.Y, cratepos2.Z, craterot2.X, craterot2.Y, craterot2.Z, 2);
                                    Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, cratescene, AnimTypeDict, "exit", 1f, -1f, 3341, 16, 1148846080, 0);
                                    Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, LootBag, cratescene, "exit_bag", AnimTypeDict, 1f, -1f, 0, 1148846080);
                                    Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, LootBag);
                                    crate2scene = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, cratepos2.X, cratepos2.Y, cratepos2.Z, craterot2.X, craterot2.Y, craterot2.Z, 2);
                                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Crate, crate2scene, "grab_" + AnimType, AnimTypeDict, 1f, -1f, 0, 1148846080);
                                    Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Crate);
                                    Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, crate2scene, 0f);
                                    Function.Call(Hash.SET_SYNCHRONIZED_SCENE_PHASE, crate2scene, 0.9999f);
                                    syncanim_index = 44;
                                    break;

                                // At phase 0.6 of the exit scene, rendering blends back to the
                                // gameplay camera over 1000 ms, before the clip ends.
                                case 44:
                                    if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) > 0.6f)
                                    {
                                        Function.Call(Hash.RENDER_SCRIPT_CAMS, false, true, 1000, true, 0, 0);
                                        syncanim_index = 46;
                                    }
                                    break;

                                // Tasks are cleared once the exit clip finishes, which releases
                                // the player from the synchronized scene.
                                case 46:
                                    if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) > 0.99f)
                                    {
                                        Game.Player.Character.Task.ClearAll();
                                        syncanim_index = 50;
                                    }
                                    break;

                                // Cleanup deletes the crate, both stands and the bag, and parks
                                // syncanim_index at -1. Setting active_crate false stops this
                                // whole block, including the payout switch.
                                case 50:
                                    if(Crate != null)
                                    {
                                        Crate.MarkAsNoLongerNeeded();
                                        Crate.Delete();
                                    }
                                    if (Stand != null)
                                    {
                                        Stand.MarkAsNoLongerNeeded();
                                        Stand.Delete();
                                    }
                                    if (Stand1 != null)
                                    {
                                        Stand1.MarkAsNoLongerNeeded();
                                        Stand1.Delete();
                                    }
                                    if (LootBag != null)
                                    {
                                        LootBag.Delete();
                                    }
                                    // The worn duffel removed when the grab began comes back here.
                                    AddDuffel();
                                    syncanim_index = -1;
                                    active_crate = false;
                                    break;
                            }
                            //Evaluate which type of loot it is
                            switch (cayoloottype)
                            {
                                // Cash payout. Each step waits for the grab scene to reach a fixed
                                // phase, adds that many piles of cashamountperpile to take and
                                // plays the money sound. The steps add up to 43 piles, so 1000 per
                                // pile pays 43000. Only one step can fire per tick, so if the
                                // phase jumps past several marks, they pay out on the ticks that
                                // follow.
                                case 1: //cash
                                    switch (cashindexcayo)
                                    {
                                        // Only the first two steps request the frontend sound
                                        // bank; the later steps rely on it already being loaded.
                                        case 0:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.0674)
                                            {
                                                take = take + (4 * cashamountperpile);
                                                Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                cashindexcayo = 1;
                                            }
                                            break;

                                        case 1:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.185)
                                            {
                                                take = take + (4 * cashamountperpile);
                                                Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                cashindexcayo = 2;
                                            }
                                            break;

                                        case 2:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.287)
                                            {
                                                take = take + (4 * cashamountperpile);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                cashindexcayo = 3;
                                            }
                                            break;

                                        case 3:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.374)
                                            {
                                                take = take + (3 * cashamountperpile);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                cashindexcayo = 4;
                                            }
                                            break;

                                        case 4:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.443)
                                            {
                                                take = take + (2 * cashamountperpile);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                cashindexcayo = 5;
                                            }
                                            break;

                                        case 5:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.535)
                                            {
                                                take = take + (4 * cashamountperpile);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                cashindexcayo = 6;
                                            }
                                            break;

                                        case 6:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.628)
                                            {
                                                take = take + (6 * cashamountperpile);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                cashindexcayo = 7;
                                            }
                                            break;

                                        case 7:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.754)
                                            {
                                                take = take + (5 * cashamountperpile);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                cashindexcayo = 8;
                                            }
                                            break;

                                        case 8:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.78)
                                            {
                                                take = take + (cashamountperpile);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                cashindexcayo = 9;
                                            }
                                            break;

                                        case 9:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.862)
                                            {
                                                take = take + (7 * cashamountperpile);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                cashindexcayo = 10;
                                            }
                                            break;

                                        case 10:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.876)
                                            {
                                                take = take + (cashamountperpile);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                cashindexcayo = 11;
                                            }
                                            break;

                                        case 11:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.948)
                                            {
                                                take = take + (cashamountperpile);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                cashindexcayo = 12;
                                            }
                                            break;

                                        case 12:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.9899)
                                            {
                                                take = take + (cashamountperpile);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                // Parking at -1 stops all further cash payouts until
                                                // case 24 of the next grab resets the counter.
                                                cashindexcayo = -1;
                                            }
                                            break;
                                    }
                                    break;

                                // Gold payout works the same way with goldamountperingot. The
                                // steps add up to 24 ingots, so 500 per ingot pays 12000.
                                case 2: //gold
                                    switch (goldindexcayo)
                                    {
                                        case 0:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.09)
                                            {
                                                take = take + (2 * goldamountperingot);
                                                Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                goldindexcayo = 1;
                                            }
                                            break;

                                        case 1:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.18)
                                            {
                                                take = take + (2 * goldamountperingot);
                                                Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                goldindexcayo = 2;
                                            }
                                            break;

                                        case 2:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.202)
                                            {
                                                take = take + (2 * goldamountperingot);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                goldindexcayo = 3;
                                            }
                                            break;

                                        case 3:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.288)
                                            {
                                                take = take + (2 * goldamountperingot);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                goldindexcayo = 4;
                                            }
                                            break;

                                        case 4:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.409)
                                            {
                                                take = take + (4 * goldamountperingot);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                goldindexcayo = 5;
                                            }
                                            break;

                                        case 5:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.522)
                                            {
                                                take = take + (goldamountperingot);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                goldindexcayo = 6;
                                            }
                                            break;

                                        case 6:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.614)
                                            {
                                                take = take + (3 * goldamountperingot);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                goldindexcayo = 7;
                                            }
                                            break;

                                        case 7:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.761)
                                            {
                                                take = take + (2 * goldamountperingot);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                goldindexcayo = 8;
                                            }
                                            break;

                                        case 8:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.797)
                                            {
                                                take = take + (2 * goldamountperingot);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                goldindexcayo = 9;
                                            }
                                            break;

                                        case 9:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.931)
                                            {
                                                take = take + (2 * goldamountperingot);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                goldindexcayo = 10;
                                            }
                                            break;

                                        case 10:
                                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, cratescene) >= 0.988)
                                            {
                                                take = take + (2 * goldamountperingot);
                                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                                // -1 parks the gold counter the same way -1 parks
                                                // the cash counter.
                                                goldindexcayo = -1;
                                            }
                                            break;
                                    }
                                    break;
                            }
                        }
                        break;

                    //Complete
                    case 50:
                        // If the police countdown is still running when looting ends, the escape
                        // is clean: wanted level 0 and a leave-the-area step at 55. Otherwise the
                        // player must first shake off a chase in states 56 and 57.
                        if (begintimercops == true && timeleftcops > 0)
                        {
                            Screen.ShowSubtitle("Leave the area.", 2500);
                            Game.Player.WantedLevel = 0;

                            Function.Call(Hash.SET_WANTED_LEVEL_MULTIPLIER, WantedLevel);
                            PalaceIndex = 55; break;
                        }
                        else
                        {
                            // On this path the multiplier is set to 0 and the wanted level to
                            // WantedLevel before state 56 raises it to 4.
                            Screen.ShowSubtitle("Lose the cops.", 2500);
                            Function.Call(Hash.SET_WANTED_LEVEL_MULTIPLIER, 0);

                            Game.Player.WantedLevel = WantedLevel;
                            PalaceIndex = 56; break;
                        }
                        
                    //Wait until leaving the area around the store.
                    case 55:
                        // The player must get more than 20.14159 m from the exit point, which is
                        // 18 m beyond the 2.14159 m trigger that ended looting. Then the wanted
                        // level is cleared and kept down with a zero multiplier.
                        if (Game.Player.Character.Position.DistanceTo(new GTA.Math.Vector3(395.1437f, -759.2006f, 29.4119f)) > 20.14159f)
                        {
                            Game.Player.WantedLevel = 0;
                            Function.Call(Hash.SET_WANTED_LEVEL_MULTIPLIER, 0);

                            PalaceIndex = 58;
                        }
                        break;

                    //Set the wanted level
                    case 56:
                        // A fixed wanted level of 4 is set for the chase. State 57 waits until the
                        // player has lost it and it is back to 0.
                        Game.Player.WantedLevel = 4;
                        PalaceIndex = 57;
                        break;

                    //Wait until you lose the cops
                    case 57:
                        if (Game.Player.WantedLevel == 0)
                        {
                            PalaceIndex = 58;
                        }
                        break;

                    //Pick a random delivery point
                    case 58:
                        // A random index picks a delivery point and its matching cutscene
                        // position. Both arrays are read at the same index, so they must be in the
                        // same order and hold entries for indexes 0 to 5.
                        int handoff = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, 6);
                        // Cancels the named music event before the drive to the buyer.
                        Function.Call(Hash.CANCEL_MUSIC_EVENT, "JH2B_ENTER_SHOP_MA");

                        if (handoff == 0)
                        {
                            RandomDelivery = DeliveryPositions[0];
                            RandomCutscene = CutscenePositions[0];
                            // Each branch makes a route blip at the chosen point; only the array
                            // index differs between branches.
                            DeliveryBlip = World.CreateBlip(RandomDelivery);
                            DeliveryBlip.Color = (BlipColor)66;
                            DeliveryBlip.ShowRoute = true;
                        }
                        if (handoff == 1)
                        {
                            RandomDelivery = DeliveryPositions[1];
                            RandomCutscene = CutscenePositions[1];
                            DeliveryBlip = World.CreateBlip(RandomDelivery);
                            DeliveryBlip.Color = (BlipColor)66;
                            DeliveryBlip.ShowRoute = true;
                        }
                        if (handoff == 2)
                        {
                            RandomDelivery = DeliveryPositions[2];
                            RandomCutscene = CutscenePositions[2];
                            DeliveryBlip = World.CreateBlip(RandomDelivery);
                            DeliveryBlip.Color = (BlipColor)66;
                            DeliveryBlip.ShowRoute = true;
                        }
                        if (handoff == 3)
                        {
                            RandomDelivery = DeliveryPositions[3];
                            RandomCutscene = CutscenePositions[3];
                            DeliveryBlip = World.CreateBlip(RandomDelivery);
                            DeliveryBlip.Color = (BlipColor)66;
                            DeliveryBlip.ShowRoute = true;
                        }
                        if (handoff == 4)
                        {
                            RandomDelivery = DeliveryPositions[4];
                            RandomCutscene = CutscenePositions[4];
                            DeliveryBlip = World.CreateBlip(RandomDelivery);
                            DeliveryBlip.Color = (BlipColor)66;
                            DeliveryBlip.ShowRoute = true;
                        }
                        if (handoff == 5)
                        {
                            RandomDelivery = DeliveryPositions[5];
                            RandomCutscene = CutscenePositions[5];
                            DeliveryBlip = World.CreateBlip(RandomDelivery);
                            DeliveryBlip.Color = (BlipColor)66;
                            DeliveryBlip.ShowRoute = true;
                        }
                        Screen.ShowSubtitle("Deliver the goods to the ~y~buyer.", 20000);
                        PalaceIndex = 59; break;

                    //Wait at the delivery point
                    case 59:
                        // While the player drives to the buyer, the wanted multiplier is kept at 0
                        // on every tick and a yellow cylinder 5 m wide and 1.5 m tall is drawn at
                        // the drop point.
                        Function.Call(Hash.SET_WANTED_LEVEL_MULTIPLIER, 0);
                        World.DrawMarker(MarkerType.VerticalCylinder, RandomDelivery,
                        new Vector3(), new Vector3(), new Vector3(5f, 5f,1.5f), Color.Yellow);
                        // Within 4 m of the drop point, a vehicle the player is in is stopped, the
                        // route blip is removed, the duffel is taken off and the freemode male
                        // model is requested for the cutscene helper peds.
                        if (Game.Player.Character.Position.DistanceTo(RandomDelivery) < 4f)
                        {
                            if (Function.Call<bool>(Hash.IS_PED_IN_ANY_VEHICLE, Game.Player.Character, false))
                            {
                                Game.Player.Character.CurrentVehicle.Speed = 0f;
                            }
                            DeliveryBlip.Alpha = 0;
                            DeliveryBlip.Delete();
                            DelDuffel();
                            RequestModel(PedHash.FreemodeMale01);
                            PalaceIndex = 60;
                        }
                        break;
                    //Set up the handoff cutscene
                    case 60:
                        // The player's current model is remembered so state 62 knows whether to
                        // undo the memory write made below.
                        currentModel = Game.Player.Character.Model;
                        RequestModel(PedHash.FreemodeMale01);
                        Script.Wait(50);

                        // The outfit is saved before the cutscene. setOutfit is applied after the
                        // cutscene starts and again in state 62, so clothing changed by the
                        // cutscene is put back.
                        saveOutfit(Game.Player.Character);
                        // Three freemode male peds are created at the player's position and made
                        // fully transparent. They are registered as cutscene characters MP_2 to
                        // MP_4, and the player as MP_1.
                        cutscenePed2 = World.CreatePed(PedHash.FreemodeMale01, Game.Player.Character.Position, 0f);
                        cutscenePed3 = World.CreatePed(PedHash.FreemodeMale01, Game.Player.Character.Position, 0f);
                        cutscenePed4 = World.CreatePed(PedHash.FreemodeMale01, Game.Player.Character.Position, 0f);
                        Function.Call(Hash.SET_ENTITY_ALPHA, cutscenePed2, 0, false);
                        Function.Call(Hash.SET_ENTITY_ALPHA, cutscenePed3, 0, false);
                        Function.Call(Hash.SET_ENTITY_ALPHA, cutscenePed4, 0, false);
                        // clothingindex picks one of two drop-off cutscenes; only the values 1 and
                        // 2 are handled.
                        int clothingindex = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 3);
                        if (clothingindex == 1)
                        {
                            Function.Call(Hash.REQUEST_CUTSCENE, "hs3f_all_drp2");
                        }
                        if (clothingindex == 2)
                        {
                            Function.Call(Hash.REQUEST_CUTSCENE, "hs3f_all_drp3");
                        }
                        // For a freemode male player, the PalaceIndex 60 step writes the
                        // PedHash.Michael value into ped memory through a raw pointer while the
                        // cutscene is set up. State 62 writes FreemodeMale01 back through the same
                        // pointer path once the cutscene ends, so the two writes must be kept as a
                        // pair.
                        if (currentModel == PedHash.FreemodeMale01)
                        {
                            unsafe
                            {
                                ulong* ptr = (ulong*)Game.Player.Character.MemoryAddress.ToPointer();
                                ulong value = *(ulong*)((ulong)ptr + 32u);
                                *(ulong*)(value + 24u) = (uint)PedHash.Michael;
                            }
                        }
                        // The waits give the cutscene request time to load before the entities are
                        // registered and the cutscene starts at RandomCutscene. Together with the
                        // 50 ms wait above, this state blocks the script for about 1.9 s.
                        Script.Wait(1500);
                        Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, cutscenePed2, "MP_2", 0, Game.Player.Character.Model, 64);
                        Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, cutscenePed3, "MP_3", 0, Game.Player.Character.Model, 64);
                        Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, cutscenePed4, "MP_4", 0, Game.Player.Character.Model, 64);
                        Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, Game.Player.Character, "MP_1", 0, Game.Player.Character.Model, 64);
                        Script.Wait(250);
                        Function.Call(Hash.START_CUTSCENE_AT_COORDS, RandomCutscene.X, RandomCutscene.Y, RandomCutscene.Z, 8);
                        Script.Wait(100);
                        setOutfit(Game.Player.Character);

                        // Passed_Index 0 starts the success banner machine below, which runs
                        // alongside the cutscene and the states that follow.
                        Passed_Index = 0;

                        setOutfit(Game.Player.Character);

                        PalaceIndex = 62;
                        break;

                    //Clean up after the cutscene
                    case 62:
                        // Once the cutscene is no longer active, the helper peds are deleted and
                        // the model value written in state 60 is set back for a freemode player.
                        // The saved outfit is then applied again.
                        if (!Function.Call<bool>(Hash.IS_CUTSCENE_ACTIVE))
                        {
                            if (cutscenePed2.Exists())
                            {
                                cutscenePed2.Delete();
                            }
                            if (cutscenePed3.Exists())
                            {
                                cutscenePed3.Delete();
                            }
                            if (cutscenePed4.Exists())
                            {
                                cutscenePed4.Delete();
                            }
                            if (currentModel == PedHash.FreemodeMale01)
                            {
                                unsafe
                                {
                                    ulong* ptr = (ulong*)Game.Player.Character.MemoryAddress.ToPointer();
                                    ulong value = *(ulong*)((ulong)ptr + 32u);
                                    *(ulong*)(value + 24u) = (uint)PedHash.FreemodeMale01;
                                }
                            }
                            setOutfit(Game.Player.Character);
                            PalaceIndex = 64;
                        }
                        break;

                    // State 64 only passes on to 70 on the next tick.
                    case 64:
                        PalaceIndex = 70;
                        break;

                    //Clean up and end the thing.
                    case 70:

                        // Completion: take is added to the player's money and zeroed, HeistStarted
                        // is cleared so the pre-heist branch runs again, PalaceIndex is parked at
                        // -1 and the duffel is removed.
                        GTA.UI.Notification.Show("Heist Completed!", false);
                        Function.Call(Hash.SET_WANTED_LEVEL_MULTIPLIER, 0);

                        //Give the cash and cleanup
                        Game.Player.Money = Game.Player.Money + take;
                        take = 0;
                        HeistStarted = false;
                        PalaceIndex = -1;
                        DelDuffel();
                        break;
                }

                // Success banner: state 0 loads the MIDSIZED_MESSAGE scaleform, 1 fills it in
                // after 1.5 s, 2 draws it and plays the out animation, and 3 releases it. -1 means
                // idle.
                switch (Passed_Index)

                {
                    //Set the scaleform
                    case 0:
                        Scale = Function.Call<int>(Hash.REQUEST_SCALEFORM_MOVIE, "MIDSIZED_MESSAGE");
                        time = (Game.GameTime + 1500);
                        Passed_Index = 1;
                        break;

                    //Show the message after 1.5 seconds
                    case 1:
                        if (Game.GameTime > time)
                        {
                            // The banner is only filled in once the scaleform has loaded; until
                            // then this case retries on every tick. The money text is built before
                            // take is zeroed, so it shows the amount just added.
                            if (Function.Call<bool>(Hash.HAS_SCALEFORM_MOVIE_LOADED, Scale))
                            {
                                Function.Call(Hash.ANIMPOSTFX_PLAY, "SuccessNeutral", 8500, false);
                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "CHECKPOINT_PERFECT", "HUD_MINI_GAME_SOUNDSET", 1);
                                Function.Call(Hash.PLAY_MISSION_COMPLETE_AUDIO, "MICHAEL_BIG_01");
                                Function.Call(Hash.BEGIN_SCALEFORM_MOVIE_METHOD, Scale, "SHOW_SHARD_MIDSIZED_MESSAGE");
                                Function.Call(Hash.BEGIN_TEXT_COMMAND_SCALEFORM_STRING, "STRING");
                                Function.Call(Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME, "~p~JEWEL HEIST SUCCESS");
                                Function.Call(Hash.END_TEXT_COMMAND_SCALEFORM_STRING);
                                Game.Player.Money = Game.Player.Money + take;
                                Function.Call(Hash.BEGIN_TEXT_COMMAND_SCALEFORM_STRING, "STRING");
                                Function.Call(Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME, "Money earned  $" + take);
                                Function.Call(Hash.END_TEXT_COMMAND_SCALEFORM_STRING);
                                Function.Call(Hash.END_SCALEFORM_MOVIE_METHOD);
                                take = 0;
                                // time now marks the end of a 10 s display.
                                time = (Game.GameTime + 10000);
                                Passed_Index = 2;
                            }
                        }
                        break;

                    //Display text for rest of the display time of about 10 seconds
                    case 2:
                        // take is held at zero on every tick while the banner shows.
                        take = 0;
                        if (Function.Call<bool>(Hash.HAS_SCALEFORM_MOVIE_LOADED, Scale))
                        {
                            // Timeline for case 2 with deadline T: up to T the banner is drawn. On
                            // the first tick after T, within the next 100 ms, SHARD_ANIM_OUT is
                            // sent and time is pulled back to T-100, so the out animation is sent
                            // only once. After that it keeps drawing until GameTime reaches time +
                            // 2000 = T + 1900, then moves to cleanup.
                            if (!(Game.GameTime <= time))
                            {
                                if (Game.GameTime >= (time + 100))
                                {
                                    if (Game.GameTime >= (time + 2000))
                                    {
                                        Passed_Index = 3;
                                    }
                                    else
                                    {
                                        Function.Call(Hash.DRAW_SCALEFORM_MOVIE_FULLSCREEN, Scale, 255, 255, 255, 255);
                                    }
                                }
                                else
                                {
                                    Function.Call(Hash.BEGIN_SCALEFORM_MOVIE_METHOD, Scale, "SHARD_ANIM_OUT");
                                    Function.Call(Hash.SCALEFORM_MOVIE_METHOD_ADD_PARAM_INT, 1);
                                    Function.Call(Hash.SCALEFORM_MOVIE_METHOD_ADD_PARAM_FLOAT, 0.33f);
                                    Function.Call(Hash.END_SCALEFORM_MOVIE_METHOD);
                                    time = (time - 100);
                                }
                            }
                            else
                            {
                                Function.Call(Hash.DRAW_SCALEFORM_MOVIE_FULLSCREEN, Scale, 255, 255, 255, 255);
                            }
                        }
                        break;
                    //Cleanup
                    case 3:
                        // Scale is copied into a local because the release native takes a pointer
                        // to the handle.
                        int scalearg = Scale;
                        Function.Call(Hash.SET_SCALEFORM_MOVIE_AS_NO_LONGER_NEEDED, (void*)&scalearg);
                        Passed_Index = -1;
                        break;
                }
            // Painting cut machine. It runs after the main switch and only while
            // PaintingSceneActive is set. Steps 0, 20, 40, 60 and 80 play a one-shot cut in
            // scene_art, and steps 10 to 90 in between play an idle in scene_art2 that waits for
            // the next direction key. A new scene is only created when the handle it reuses is not
            // running.
            if (PaintingSceneActive == true)
            {
                // The hi-DOF setting is sent again on every tick while the painting scene is
                // active.
                Function.Call(Hash.SET_USE_HI_DOF, 0);
                // Each help text matches the key its idle step waits for: right at 10, down at 30
                // and 70, and left at 50.
                if (PaintingIndex == 10)
                {
                    Screen.ShowHelpTextThisFrame("~INPUT_MOVE_RIGHT_ONLY~ to cut right.");
                }
                if (PaintingIndex == 30 || PaintingIndex == 70)
                {
                    Screen.ShowHelpTextThisFrame("~INPUT_MOVE_DOWN_ONLY~ to cut down.");
                }
                if (PaintingIndex == 50)
                {
                    Screen.ShowHelpTextThisFrame("~INPUT_MOVE_LEFT_ONLY~ to cut left.");
                }
                switch (PaintingIndex)
                {
                    case 0:
                        // Step 0 plays the enter clips from AnimInfoV01[0] on the cabinet, player,
                        // painting, bag and knife, plus a synchronized camera clip. The scene is
                        // anchored at the invisible cabinet with only its heading, and no clips
                        // start if Bag does not exist.
                        if (!Function.Call<bool>(Hash.IS_SYNCHRONIZED_SCENE_RUNNING, scene_art))
                        {
                            scene_art = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, Cabinet.Position.X, Cabinet.Position.Y, Cabinet.Position.Z, 0f, 0f, Cabinet.Rotation.Z, 2, true, false, 1065353216, 0, 1.3f);
                            //Sometimes the bag spawns weirdly, so make sure the bag exists before starting the animation.
                            if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, Bag))
                            {
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Cabinet, scene_art, AnimInfoV01[0].CabinetAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Cabinet);
                                Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, scene_art, LoadDict(PaintingAnimDict), AnimInfoV01[0].PlayerAnimation, 4.0f, -4.0f, 1033, 0, 1000.0f, 0);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Painting, scene_art, AnimInfoV01[0].PaintingAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Painting);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Bag, scene_art, AnimInfoV01[0].BagAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Bag);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Switchblade, scene_art, AnimInfoV01[0].KnifeAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Switchblade);
                                // The camera clip name is built from animationchoice; for example,
                                // 1 gives ver_01_top_left_enter_cam_re.
                                Function.Call(Hash.PLAY_SYNCHRONIZED_CAM_ANIM, MainCamera, scene_art, "ver_0" + animationchoice + "_top_left_enter_cam_re", LoadDict(PaintingAnimDict));
                            }
                        }

                        else if (Function.Call<bool>(Hash.IS_SYNCHRONIZED_SCENE_RUNNING, scene_art))
                        {
                            // At phase 0.99 the step moves on to the first idle instead of waiting
                            // for the scene to end.
                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, scene_art) >= 0.99f)
                            {
                                PaintingIndex = 10;
                            }
                        }
                        break;

                    case 10:
                        // Idle steps start their AnimInfoV01 entry again whenever scene_art2 is no
                        // longer running, so the idle loops until the matching key press moves the
                        // step on. firstIdle is set each time the idle scene starts.
                        if (!Function.Call<bool>(Hash.IS_SYNCHRONIZED_SCENE_RUNNING, scene_art2))
                        {
                            scene_art2 = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, Cabinet.Position.X, Cabinet.Position.Y, Cabinet.Position.Z, 0f, 0f, Cabinet.Rotation.Z, 2, true, false, 1065353216, 0, 1.3f);
                            //Sometimes the bag spawns weirdly, so make sure the bag exists before starting the animation.
                            if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, Bag))
                            {
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Cabinet, scene_art2, AnimInfoV01[1].CabinetAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Cabinet);
                                Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, scene_art2, LoadDict(PaintingAnimDict), AnimInfoV01[1].PlayerAnimation, 4.0f, -4.0f, 1033, 0, 1000.0f, 0);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Painting, scene_art2, AnimInfoV01[1].PaintingAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Painting);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Bag, scene_art2, AnimInfoV01[1].BagAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Bag);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Switchblade, scene_art2, AnimInfoV01[1].KnifeAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Switchblade);
                            }
                            firstIdle = true;
                        }
                        if(Function.Call<bool>(Hash.IS_CONTROL_JUST_PRESSED, 2, (int)GTA.Control.MoveRightOnly))
                        {
                            PaintingIndex = 20;
                        }
                        break;

                    case 20:
                        // The right-hand cut uses entry 2 and its camera clip, and at phase 0.99
                        // moves on to the idle before cutting down.
                        if (!Function.Call<bool>(Hash.IS_SYNCHRONIZED_SCENE_RUNNING, scene_art))
                        {
                            scene_art = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, Cabinet.Position.X, Cabinet.Position.Y, Cabinet.Position.Z, 0f, 0f, Cabinet.Rotation.Z, 2, true, false, 1065353216, 0, 1.3f);
                            //Sometimes the bag spawns weirdly, so make sure the bag exists before starting the animation.
                            if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, Bag))
                            {
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Cabinet, scene_art, AnimInfoV01[2].CabinetAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Cabinet);
                                Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, scene_art, LoadDict(PaintingAnimDict), AnimInfoV01[2].PlayerAnimation, 4.0f, -4.0f, 1033, 0, 1000.0f, 0);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Painting, scene_art, AnimInfoV01[2].PaintingAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Painting);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Bag, scene_art, AnimInfoV01[2].BagAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Bag);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Switchblade, scene_art, AnimInfoV01[2].KnifeAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Switchblade);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_CAM_ANIM, MainCamera, scene_art, "ver_0" + animationchoice + "_cutting_top_left_to_right_cam", LoadDict(PaintingAnimDict));
                            }
                        }

                        else if (Function.Call<bool>(Hash.IS_SYNCHRONIZED_SCENE_RUNNING, scene_art))
                        {
                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, scene_art) >= 0.99f)
                            {
                                PaintingIndex = 30;
                            }
                        }
                        break;

                    case 30:
                        if (!Function.Call<bool>(Hash.IS_SYNCHRONIZED_SCENE_RUNNING, scene_art2))
                        {
                            scene_art2 = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, Cabinet.Position.X, Cabinet.Position.Y, Cabinet.Position.Z, 0f, 0f, Cabinet.Rotation.Z, 2, true, false, 1065353216, 0, 1.3f);
                            //Sometimes the bag spawns weirdly, so make sure the bag exists before starting the animation.
                            if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, Bag))
                            {
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Cabinet, scene_art2, AnimInfoV01[3].CabinetAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Cabinet);
                                Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, scene_art2, LoadDict(PaintingAnimDict), AnimInfoV01[3].PlayerAnimation, 2.0f, -2.0f, 1033, 0, 1000.0f, 0);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Painting, scene_art2, AnimInfoV01[3].PaintingAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Painting);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Bag, scene_art2, AnimInfoV01[3].BagAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Bag);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Switchblade, scene_art2, AnimInfoV01[3].KnifeAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Switchblade);
                            }
                            firstIdle = true;
                        }
                        if (Function.Call<bool>(Hash.IS_CONTROL_JUST_PRESSED, 2, (int)GTA.Control.MoveDownOnly))
                        {
                            PaintingIndex = 40;
                        }
                        break;

                    case 40:
                        // The right-side downward cut uses entry 4 and moves on to the left-cut
                        // idle at phase 0.99.
                        if (!Function.Call<bool>(Hash.IS_SYNCHRONIZED_SCENE_RUNNING, scene_art))
                        {
                            scene_art = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, Cabinet.Position.X, Cabinet.Position.Y, Cabinet.Position.Z, 0f, 0f, Cabinet.Rotation.Z, 2, true, false, 1065353216, 0, 1.3f);
                            //Sometimes the bag spawns weirdly, so make sure the bag exists before starting the animation.
                            if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, Bag))
                            {
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Cabinet, scene_art, AnimInfoV01[4].CabinetAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Cabinet);
                                Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, scene_art, LoadDict(PaintingAnimDict), AnimInfoV01[4].PlayerAnimation, 4.0f, -4.0f, 1033, 0, 1000.0f, 0);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Painting, scene_art, AnimInfoV01[4].PaintingAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Painting);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Bag, scene_art, AnimInfoV01[4].BagAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Bag);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Switchblade, scene_art, AnimInfoV01[4].KnifeAnimation, LoadDict(PaintingAnimDict), 1000.0f, -1000.0f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Switchblade);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_CAM_ANIM, MainCamera, scene_art, "ver_0" + animationchoice + "_cutting_right_top_to_bottom_cam", LoadDict(PaintingAnimDict));
                            }
                        }

                        else if (Function.Call<bool>(Hash.IS_SYNCHRONIZED_SCENE_RUNNING, scene_art))
                        {
                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, scene_art) >= 0.99f)
                            {
                                PaintingIndex = 50;
                            }
                        }
                        break;

                    case 50:
                        if (!Function.Call<bool>(Hash.IS_SYNCHRONIZED_SCENE_RUNNING, scene_art2))
                        {
                            scene_art2 = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, Cabinet.Position.X, Cabinet.Position.Y, Cabinet.Position.Z, 0f, 0f, Cabinet.Rotation.Z, 2, true, false, 1065353216, 0, 1.3f);
                            //Sometimes the bag spawns weirdly, so make sure the bag exists before starting the animation.
                            if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, Bag))
                            {
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Cabinet, scene_art2, AnimInfoV01[5].CabinetAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Cabinet);
                                Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, scene_art2, LoadDict(PaintingAnimDict), AnimInfoV01[5].PlayerAnimation, 2.0f, -2.0f, 1033, 0, 1000.0f, 0);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Painting, scene_art2, AnimInfoV01[5].PaintingAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Painting);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Bag, scene_art2, AnimInfoV01[5].BagAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Bag);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Switchblade, scene_art2, AnimInfoV01[5].KnifeAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Switchblade);
                            }
                            firstIdle = true;
                        }
                        if (Function.Call<bool>(Hash.IS_CONTROL_JUST_PRESSED, 2, (int)GTA.Control.MoveLeftOnly))
                        {
                            PaintingIndex = 60;
                        }
                        break;

                    case 60:
                        if (!Function.Call<bool>(Hash.IS_SYNCHRONIZED_SCENE_RUNNING, scene_art))
                        {
                            scene_art = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, Cabinet.Position.X, Cabinet.Position.Y, Cabinet.Position.Z, 0f, 0f, Cabinet.Rotation.Z, 2, true, false, 1065353216, 0, 1.3f);
                            //Sometimes the bag spawns weirdly, so make sure the bag exists before starting the animation.
                            if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, Bag))
                            {
                                // Step 60 passes PaintingAnimDict straight to the natives instead
                                // of through LoadDict, for everything except the camera clip, so
                                // the dictionary must already be loaded by the earlier steps.
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Cabinet, scene_art, AnimInfoV01[6].CabinetAnimation, PaintingAnimDict, 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Cabinet);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Painting, scene_art, AnimInfoV01[6].PaintingAnimation, PaintingAnimDict, 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, scene_art, PaintingAnimDict, AnimInfoV01[6].PlayerAnimation, 4.0f, -4.0f, 1033, 0, 1000.0f, 0);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Painting);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Bag, scene_art, AnimInfoV01[6].BagAnimation, PaintingAnimDict, 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Bag);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Switchblade, scene_art, AnimInfoV01[6].KnifeAnimation, PaintingAnimDict, 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Switchblade);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_CAM_ANIM, MainCamera, scene_art, "ver_0" + animationchoice + "_cutting_bottom_right_to_left_cam", LoadDict(PaintingAnimDict));
                            }
                        }

                        else if (Function.Call<bool>(Hash.IS_SYNCHRONIZED_SCENE_RUNNING, scene_art))
                        {
                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, scene_art) >= 0.99f)
                            {
                                PaintingIndex = 70;
                            }
                        }
                        break;

                    case 70:
                        // Step 70 uses idle entry 1 again for the cabinet, player, bag and knife.
                        // The painting is held in a third scene frozen at phase 0.99 of entry 6's
                        // clip, so it keeps its cut-left state while the player idles.
                        if (!Function.Call<bool>(Hash.IS_SYNCHRONIZED_SCENE_RUNNING, scene_art2))
                        {
                            scene_art2 = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, Cabinet.Position.X, Cabinet.Position.Y, Cabinet.Position.Z, 0f, 0f, Cabinet.Rotation.Z, 2, true, false, 1065353216, 0, 1.3f);
                            //Sometimes the bag spawns weirdly, so make sure the bag exists before starting the animation.
                            if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, Bag))
                            {
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Cabinet, scene_art2, AnimInfoV01[1].CabinetAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Cabinet);
                                Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, scene_art2, LoadDict(PaintingAnimDict), AnimInfoV01[1].PlayerAnimation, 1.5f, -1.0f, 13, 16, 1.5f, 0);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Bag, scene_art2, AnimInfoV01[1].BagAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Bag);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Switchblade, scene_art2, AnimInfoV01[1].KnifeAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Switchblade);
                                //Play animation on just the painting
                                scene_art3 = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, Cabinet.Position.X, Cabinet.Position.Y, Cabinet.Position.Z, 0f, 0f, Cabinet.Rotation.Z, 2, true, false, 1065353216, 0, 1.3f);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Painting, scene_art3, AnimInfoV01[6].PaintingAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Painting);
                                Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, scene_art3, 0f);
                                Function.Call(Hash.SET_SYNCHRONIZED_SCENE_PHASE, scene_art3, 0.99f);
                            }
                            firstIdle = true;
                        }
                        if (Function.Call<bool>(Hash.IS_CONTROL_JUST_PRESSED, 2, (int)GTA.Control.MoveDownOnly))
                        {
                            PaintingIndex = 80;
                        }
                        break;

                    // The final downward cut on the left side uses entry 8 and moves to the exit
                    // at phase 0.99.
                    case 80:
                        if (!Function.Call<bool>(Hash.IS_SYNCHRONIZED_SCENE_RUNNING, scene_art))
                        {
                            scene_art = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, Cabinet.Position.X, Cabinet.Position.Y, Cabinet.Position.Z, 0f, 0f, Cabinet.Rotation.Z, 2, true, false, 1065353216, 0, 1.3f);
                            //Sometimes the bag spawns weirdly, so make sure the bag exists before starting the animation.
                            if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, Bag))
                            {
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Cabinet, scene_art, AnimInfoV01[8].CabinetAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Cabinet);
                                Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, scene_art, LoadDict(PaintingAnimDict), AnimInfoV01[8].PlayerAnimation, 4.0f, -4.0f, 1033, 0, 1000.0f, 0);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Painting, scene_art, AnimInfoV01[8].PaintingAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Painting);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Bag, scene_art, AnimInfoV01[8].BagAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Bag);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Switchblade, scene_art, AnimInfoV01[8].KnifeAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Switchblade);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_CAM_ANIM, MainCamera, scene_art, "ver_0" + animationchoice + "_cutting_left_top_to_bottom_cam", LoadDict(PaintingAnimDict));
                            }
                        }
                        else if (Function.Call<bool>(Hash.IS_SYNCHRONIZED_SCENE_RUNNING, scene_art))
                        {
                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, scene_art) >= 0.99f)
                            {
                                PaintingIndex = 90;
                            }
                        }
                        break;

                    // Step 90 plays the exit from entry 9. It checks that the cabinet exists
                    // rather than the bag, and it uses a fixed exit camera clip name instead of
                    // one built from animationchoice.
                    case 90:
                        if (!Function.Call<bool>(Hash.IS_SYNCHRONIZED_SCENE_RUNNING, scene_art2))
                        {
                            scene_art2 = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, Cabinet.Position.X, Cabinet.Position.Y, Cabinet.Position.Z, 0f, 0f, Cabinet.Rotation.Z, 2, true, false, 1065353216, 0, 1.3f);
                            if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, Cabinet))
                            {
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Cabinet, scene_art2, AnimInfoV01[9].CabinetAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Cabinet);
                                Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, scene_art2, LoadDict(PaintingAnimDict), AnimInfoV01[9].PlayerAnimation, 4.0f, -4.0f, 1033, 0, 1000.0f, 0);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Painting, scene_art2, AnimInfoV01[9].PaintingAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Painting);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Bag, scene_art2, AnimInfoV01[9].BagAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Bag);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Switchblade, scene_art2, AnimInfoV01[9].KnifeAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                                Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Switchblade);
                                Function.Call(Hash.PLAY_SYNCHRONIZED_CAM_ANIM, MainCamera, scene_art2, "VER_02_WITH_PAINTING_EXIT_CAM", LoadDict(PaintingAnimDict));
                            }
                            firstIdle = true;
                        }
                        else if (Function.Call<bool>(Hash.IS_SYNCHRONIZED_SCENE_RUNNING, scene_art2))
                        {
                            if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, scene_art2) >= 0.99f)
                            {
                                PaintingIndex = 100;
                            }
                        }
                        break;

                    // Cleanup deletes the bag and knife and clears the player's tasks. The cabinet
                    // and painting are frozen at phase 0.99 of their exit clips in scene_art3,
                    // then both working scenes are detached.
                    case 100:
                        Bag.Delete();
                        Switchblade.Delete();
                        Game.Player.Character.Task.ClearAll(); //Hopefully kill some potential anim issues.
                        scene_art3 = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, Cabinet.Position.X, Cabinet.Position.Y, Cabinet.Position.Z, 0f, 0f, Cabinet.Rotation.Z, 2, true, false, 1065353216, 0, 1.3f);
                        if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, Cabinet))
                        {
                            Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Cabinet, scene_art3, AnimInfoV01[9].CabinetAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                            Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Cabinet);
                            Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, Painting, scene_art3, AnimInfoV01[9].PaintingAnimation, LoadDict(PaintingAnimDict), 1f, -1f, 0, 1148846080);
                            Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Painting);
                            Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, scene_art3, 0f);
                            Function.Call(Hash.SET_SYNCHRONIZED_SCENE_PHASE, scene_art3, 0.99f);
                        }
                        Function.Call(Hash.DETACH_SYNCHRONIZED_SCENE, scene_art);
                        Function.Call(Hash.DETACH_SYNCHRONIZED_SCENE, scene_art2);
                        // The painting pays a random amount between ArtworkMinValue and
                        // ArtworkMaxValue into take.
                        int loot = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, ArtworkMinValue, ArtworkMaxValue);
                        Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);

                        take = take + loot;
                        AddDuffel();
                        // Camera, radar and duffel are restored and the machine is parked at -1.
                        // The cabinet anchor is deleted only after the script camera stops
                        // rendering.
                        oldart = false;
                        MainCamera.IsActive = false;
                        World.RenderingCamera = null;
                        Cabinet.Delete();
                        Function.Call(Hash.DISPLAY_RADAR, true);
                        PaintingIndex = -1;
                        PaintingSceneActive = false;
                        // The taken flag is set by distance: whichever painting the player is
                        // within 1.6 m of is marked, which is the one just cut, since the player
                        // stands at it throughout the scene.
                        if (Game.Player.Character.Position.DistanceTo(artwork2.Position) < 1.6f)
                        {
                            Painting2Taken = true;
                        }
                        if (Game.Player.Character.Position.DistanceTo(artwork1.Position) < 1.6f)
                        {
                            Painting1Taken = true;
                        }
                        break;
                }
            }
            // Cabinet smash machine, started by the cabinet prompt in state 40. While it runs, the
            // disable-all-controls native is called with 265 on every tick.
            if (smashingsceneactive == true)
            {
                Function.Call(Hash.DISABLE_ALL_CONTROL_ACTIONS, 265);
                // sceneindex 0 runs once: pick a rifle, start the smash scene for choiceanimation,
                // and move to 1.
                if (sceneindex == 0)
                {
                    //Weapon logic
                    if (Game.Player.Character.Weapons.Current.Hash != WeaponHash.Unarmed)
                    {
                        // guns records the held weapon only when it belongs to the assault rifle
                        // group.
                        if (Game.Player.Character.Weapons.Current.Group == WeaponGroup.AssaultRifle)
                        {
                            guns = Game.Player.Character.Weapons.Current.Hash;
                        }
                    }
                    // The smash needs a rifle in hand. A compact rifle is swapped for the first
                    // other rifle the player owns, and any non-rifle weapon is replaced by the
                    // first owned rifle in the same order. If the player owns none of them, the
                    // current weapon stays.
                    if (Game.Player.Character.Weapons.Current.Group == WeaponGroup.AssaultRifle)
                    {
                        if (Game.Player.Character.Weapons.Current.Hash == WeaponHash.CompactRifle)
                        {
                            if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.AssaultRifle))
                            {
                                Game.Player.Character.Weapons.Select(WeaponHash.AssaultRifle);
                            }
                            else if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.CarbineRifle))
                            {
                                Game.Player.Character.Weapons.Select(WeaponHash.CarbineRifle);
                            }
                            else if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.HeavyRifle))
                            {
                                Game.Player.Character.Weapons.Select(WeaponHash.HeavyRifle);
                            }
                            else if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.AdvancedRifle))
                            {
                                Game.Player.Character.Weapons.Select(WeaponHash.AdvancedRifle);
                            }
                            else if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.BullpupRifle))
                            {
                                Game.Player.Character.Weapons.Select(WeaponHash.BullpupRifle);
                            }
                            else if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.BullpupRifleMk2))
                            {
                                Game.Player.Character.Weapons.Select(WeaponHash.BullpupRifleMk2);
                            }
                            else if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.CarbineRifleMk2))
                            {
                                Game.Player.Character.Weapons.Select(WeaponHash.CarbineRifleMk2);
                            }
                            else if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.AssaultrifleMk2))
                            {
                                Game.Player.Character.Weapons.Select(WeaponHash.AssaultrifleMk2);
                            }
                            else if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.SpecialCarbine))
                            {
                                Game.Player.Character.Weapons.Select(WeaponHash.SpecialCarbine);
                            }
                            else if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.SpecialCarbineMk2))
                            {
                                Game.Player.Character.Weapons.Select(WeaponHash.SpecialCarbineMk2);
                            }
                            else if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.SpecialCarbineMk2))
                            {
                                Game.Player.Character.Weapons.Select(WeaponHash.SpecialCarbineMk2);
                            }
                            else if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.MilitaryRifle))
                            {
                                Game.Player.Character.Weapons.Select(WeaponHash.MilitaryRifle);
                            }
                        }
                    }
                    else
                    {
                        if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.AssaultRifle))
                        {
                            Game.Player.Character.Weapons.Select(WeaponHash.AssaultRifle);
                        }
                        else if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.CarbineRifle))
                        {
                            Game.Player.Character.Weapons.Select(WeaponHash.CarbineRifle);
                        }
                        else if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.HeavyRifle))
                        {
                            Game.Player.Character.Weapons.Select(WeaponHash.HeavyRifle);
                        }
                        else if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.AdvancedRifle))
                        {
                            Game.Player.Character.Weapons.Select(WeaponHash.AdvancedRifle);
                        }
                        else if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.BullpupRifle))
                        {
                            Game.Player.Character.Weapons.Select(WeaponHash.BullpupRifle);
                        }
                        else if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.BullpupRifleMk2))
                        {
                            Game.Player.Character.Weapons.Select(WeaponHash.BullpupRifleMk2);
                        }
                        else if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.CarbineRifleMk2))
                        {
                            Game.Player.Character.Weapons.Select(WeaponHash.CarbineRifleMk2);
                        }
                        else if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.AssaultrifleMk2))
                        {
                            Game.Player.Character.Weapons.Select(WeaponHash.AssaultrifleMk2);
                        }
                        else if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.SpecialCarbine))
                        {
                            Game.Player.Character.Weapons.Select(WeaponHash.SpecialCarbine);
                        }
                        else if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.SpecialCarbineMk2))
                        {
                            Game.Player.Character.Weapons.Select(WeaponHash.SpecialCarbineMk2);
                        }
                        else if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.SpecialCarbineMk2))
                        {
                            Game.Player.Character.Weapons.Select(WeaponHash.SpecialCarbineMk2);
                        }
                        else if (Game.Player.Character.Weapons.HasWeapon(WeaponHash.MilitaryRifle))
                        {
                            Game.Player.Character.Weapons.Select(WeaponHash.MilitaryRifle);
                        }
                    }

                    // Each choice creates sidescene at the cabinet with only its heading and plays
                    // its smash clip on the player. With CustomCamera set, it also takes away
                    // player control and plays the matching camera clip. shattertrigger is the
                    // phase at which the glass breaks.
                    if (choiceanimation == 1)
                    {
                        Function.Call(Hash.REQUEST_AMBIENT_AUDIO_BANK, "JWL_HEIST_RAID_GLASS_SMASH", 0, -1);
                        // A sound id is taken for the smash sound; it is stopped and released when
                        // the scene ends.
                        Smash_Sound = Function.Call<int>(Hash.GET_SOUND_ID);
                        sidescene = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, jewelcab.Position.X, jewelcab.Position.Y, jewelcab.Position.Z, 0f, 0f, jewelcab.Rotation.Z, 2, true, false, 1065353216, 0, 1.3f);
                        Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, sidescene, "missheist_jewel", "smash_case_d", 2f, -4f, 1, 0, 0x447a0000, 0);
                        Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                        if (CustomCamera == true)
                        {
                            Function.Call(Hash.SET_PLAYER_CONTROL, Function.Call<Player>(Hash.PLAYER_ID), false, 0);
                            Function.Call(Hash.PLAY_SYNCHRONIZED_CAM_ANIM, MainCamera, sidescene, "cam_smash_case_d", "missheist_jewel");
                        }
                        // The player is attached to the stand at offset (-0.11, -0.92, 0.43) so
                        // the clip lines up with the cabinet. The tray choices use (0, -1.2, 0.43)
                        // instead.
                        Game.Player.Character.AttachTo(jewelstand, new Vector3(-0.11f, -0.92f, 0.43f), new Vector3());
                        spawnedcab = false;
                        triggerbreak = false;
                        scene = 0;
                        shattertrigger = 0.123f;
                        sceneindex = 1;
                    }

                    if (choiceanimation == 2)
                    {
                        Function.Call(Hash.REQUEST_AMBIENT_AUDIO_BANK, "JWL_HEIST_RAID_GLASS_SMASH", 0, -1);
                        Smash_Sound = Function.Call<int>(Hash.GET_SOUND_ID);
                        sidescene = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, jewelcab.Position.X, jewelcab.Position.Y, jewelcab.Position.Z, 0f, 0f, jewelcab.Rotation.Z, 2, true, false, 1065353216, 0, 1.3f);
                        Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, sidescene, "missheist_jewel", "smash_case_tray_a", 2f, -4f, 1, 0, 0x447a0000, 0);
                        Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                        if (CustomCamera == true)
                        {
                            Function.Call(Hash.SET_PLAYER_CONTROL, Function.Call<Player>(Hash.PLAYER_ID), false, 0);
                            Function.Call(Hash.PLAY_SYNCHRONIZED_CAM_ANIM, MainCamera, sidescene, "cam_smash_case_tray_a", "missheist_jewel");
                        }
                        Game.Player.Character.AttachTo(jewelstand, new Vector3(-0.11f, -0.92f, 0.43f), new Vector3());
                        spawnedcab = false;
                        triggerbreak = false;
                        scene = 0;
                        // Choice 2 breaks later, at phase 0.151. Choices 1, 3 and 4 break at
                        // 0.123, and the tray choices at 0.135.
                        shattertrigger = 0.151f;
                        sceneindex = 1;
                    }

                    if (choiceanimation == 3)
                    {
                        Function.Call(Hash.REQUEST_AMBIENT_AUDIO_BANK, "JWL_HEIST_RAID_GLASS_SMASH", 0, -1);
                        Smash_Sound = Function.Call<int>(Hash.GET_SOUND_ID);
                        sidescene = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, jewelcab.Position.X, jewelcab.Position.Y, jewelcab.Position.Z, 0f, 0f, jewelcab.Rotation.Z, 2, true, false, 1065353216, 0, 1.3f);
                        Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, sidescene, "missheist_jewel", "smash_case_f", 2f, -4f, 1, 0, 0x447a0000, 0);
                        Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                        if (CustomCamera == true)
                        {
                            Function.Call(Hash.SET_PLAYER_CONTROL, Function.Call<Player>(Hash.PLAYER_ID), false, 0);
                            Function.Call(Hash.PLAY_SYNCHRONIZED_CAM_ANIM, MainCamera, sidescene, "cam_smash_case_f", "missheist_jewel");
                        }
                        Game.Player.Character.AttachTo(jewelstand, new Vector3(-0.11f, -0.92f, 0.43f), new Vector3());
                        spawnedcab = false;
                        triggerbreak = false;
                        scene = 0;
                        shattertrigger = 0.123f;
                        sceneindex = 1;
                    }

                    if (choiceanimation == 4)
                    {
                        Function.Call(Hash.REQUEST_AMBIENT_AUDIO_BANK, "JWL_HEIST_RAID_GLASS_SMASH", 0, -1);
                        Smash_Sound = Function.Call<int>(Hash.GET_SOUND_ID);
                        sidescene = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, jewelcab.Position.X, jewelcab.Position.Y, jewelcab.Position.Z, 0f, 0f, jewelcab.Rotation.Z, 2, true, false, 1065353216, 0, 1.3f);
                        Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, sidescene, "missheist_jewel", "smash_case_e", 2f, -4f, 1, 0, 0x447a0000, 0);
                        Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                        if (CustomCamera == true)
                        {
                            Function.Call(Hash.SET_PLAYER_CONTROL, Function.Call<Player>(Hash.PLAYER_ID), false, 0);
                            Function.Call(Hash.PLAY_SYNCHRONIZED_CAM_ANIM, MainCamera, sidescene, "cam_smash_case_e", "missheist_jewel");
                        }
                        Game.Player.Character.AttachTo(jewelstand, new Vector3(-0.11f, -0.92f, 0.43f), new Vector3());
                        spawnedcab = false;
                        triggerbreak = false;
                        scene = 0;
                        shattertrigger = 0.123f;
                        sceneindex = 1;
                    }

                    // Choices 5, 6 and 7 all play smash_case_tray_b, and they also share the tray
                    // handling after the shatter phase.
                    if (choiceanimation == 5 || choiceanimation == 6 || choiceanimation == 7)
                    {
                        LoadDict("missheist_jewel");
                        Function.Call(Hash.REQUEST_AMBIENT_AUDIO_BANK, "JWL_HEIST_RAID_GLASS_SMASH", 0, -1);
                        //Get sound ID
                        Smash_Sound = Function.Call<int>(Hash.GET_SOUND_ID);
                        sidescene = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, jewelcab.Position.X, jewelcab.Position.Y, jewelcab.Position.Z, 0f, 0f, jewelcab.Rotation.Z, 2, true, false, 1065353216, 0, 1.3f);
                        Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, sidescene, "missheist_jewel", "smash_case_tray_b", 2f, -4f, 1, 0, 0x447a0000, 0);
                        Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                        if (CustomCamera == true)
                        {
                            Function.Call(Hash.SET_PLAYER_CONTROL, Function.Call<Player>(Hash.PLAYER_ID), false, 0);
                            Function.Call(Hash.PLAY_SYNCHRONIZED_CAM_ANIM, MainCamera, sidescene, "cam_smash_case_tray_b", "missheist_jewel");
                        }
                        Game.Player.Character.AttachTo(jewelstand, new Vector3(0.00f, -1.2f, 0.43f), new Vector3());
                        spawnedcab = false;
                        triggerbreak = false;
                        scene = 0;
                        shattertrigger = 0.135f;
                        sceneindex = 1;
                    }
                }
                // Phase-driven part of the smash. Each threshold below is guarded by a flag so its
                // action runs once, and every flag is reset when the scene reaches 0.99.
                if (sceneindex == 1)
                {
                    if (choiceanimation == 5 || choiceanimation == 6 || choiceanimation == 7)
                    {
                        // For tray cabinets at shattertrigger, the code waits for both models,
                        // then swaps the cabinet prop for des_jewel_cab4_rootb at the same place.
                        // It plays that model's break clip in newscene and adds the counter glass
                        // prop. Both props go into PalaceProps, so the store cleanup deletes them.
                        if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, sidescene) >= shattertrigger)
                        {
                            if (triggerbreak == false)
                            {
                                if (jewelcab != null)
                                {
                                    if (spawnedcab == false)
                                    {
                                        Model cabmodel = new Model("des_jewel_cab4_rootb");
                                        Model glassmodel = new Model("p_counter_04_glass");
                                        if (cabmodel.IsInCdImage && cabmodel.IsValid && glassmodel.IsValid && glassmodel.IsInCdImage)
                                        {
                                            while (!cabmodel.IsLoaded || !glassmodel.IsLoaded) Script.Wait(50);
                                            if (jewelfrontglass != null)
                                            {
                                                jewelfrontglass.MarkAsNoLongerNeeded();
                                                jewelfrontglass.Delete();
                                            }
                                            // cabpos and cabrot are kept in fields because the
                                            // swap at phase 0.62 needs them after jewelcab has
                                            // been replaced.
                                            cabpos = jewelcab.Position;
                                            cabrot = jewelcab.Rotation;
                                            GTA.Math.Vector3 glassrot = jewelglass.Rotation;
                                            jewelcab.MarkAsNoLongerNeeded();
                                            jewelcab.Delete();
                                            jewelcab = World.CreateProp(cabmodel, cabpos, cabrot, false, false);
                                            jewelcab.IsPositionFrozen = true;
                                            jewelcab.Position = cabpos;
                                            jewelcab.IsVisible = true;
                                            Function.Call(Hash.PLAY_SOUND_FROM_COORD, Smash_Sound, "SMASH_CABINET_PLAYER", Game.Player.Character.Position.X, Game.Player.Character.Position.Y, Game.Player.Character.Position.Z, "JEWEL_HEIST_SOUNDS", 0, 0, 0);
                                            Function.Call(Hash.REQUEST_NAMED_PTFX_ASSET, "scr_jewelheist");
                                            Function.Call(Hash.USE_PARTICLE_FX_ASSET, "scr_jewelheist");
                                            cabmodel.MarkAsNoLongerNeeded();
                                            PalaceProps.Add(jewelcab);
                                            jewelcab.MarkAsNoLongerNeeded();
                                            newscene = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, cabpos.X, cabpos.Y, cabpos.Z, cabrot.X, cabrot.Y, cabrot.Z, 2, true, false, 1065353216, 0, 1.3f);
                                            Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, jewelcab, newscene, "des_jewel_cab4_rootb", LoadDict("des_jewel_cab4"), 1000.0f, -4f, 1);
                                            Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, jewelcab);
                                            Prop glasswall = World.CreateProp(glassmodel, cabpos, glassrot, false, false);
                                            glasswall.Position = cabpos;
                                            glasswall.IsVisible = true;
                                            PalaceProps.Add(glasswall);
                                            glasswall.MarkAsNoLongerNeeded();
                                            glassmodel.MarkAsNoLongerNeeded();
                                            spawnedcab = true;
                                            triggerbreak = true;
                                        }
                                    }
                                }
                            }
                        }
                        // At phase 0.743, cabinetvalue is added to take once; deletegrab stops it
                        // repeating on later ticks.
                        if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, sidescene) >= 0.743f)
                        {
                            if (deletegrab == false)
                            {
                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                take = take + cabinetvalue;
                                deletegrab = true;
                            }
                        }
                        // At phase 0.62, the broken cabinet is swapped for des_jewel_cab4_end at
                        // the saved position, and spawnedglass keeps this to once.
                        if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, sidescene) >= 0.62f)
                        {
                            if (spawnedglass == false)
                            {
                                Model cabendmodel = RequestModel("des_jewel_cab4_end");
                                if (cabendmodel.IsInCdImage && cabendmodel.IsValid)
                                {
                                    while (!cabendmodel.IsLoaded) Script.Wait(50);
                                    if (jewelcab != null)
                                    {
                                        jewelcab.MarkAsNoLongerNeeded();
                                        jewelcab.Delete();
                                    }
                                    smashedCabinet = World.CreateProp(cabendmodel, cabpos, cabrot, false, false);
                                    smashedCabinet.Position = cabpos;
                                    smashedCabinet.IsVisible = true;
                                    PalaceProps.Add(smashedCabinet);
                                    smashedCabinet.MarkAsNoLongerNeeded();
                                    cabendmodel.MarkAsNoLongerNeeded();
                                    spawnedglass = true;
                                }
                            }
                        }
                        // The alarm sounds at phase 0.623 unless an earlier step has already
                        // sounded it.
                        if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, sidescene) >= 0.623f && AlarmTrigger == false)
                        {
                            Function.Call(Hash.PLAY_SOUND_FROM_COORD, Alarm_Sound, "Burglar_Bell", alarmpos.X, alarmpos.Y, alarmpos.Z, "Generic_Alarms", 0, 0, 0);
                            AlarmTrigger = true;
                        }
                        // At 0.99 the scene is torn down. The custom camera is deleted, control
                        // returned, tasks cleared, all script cameras destroyed, the smash sound
                        // stopped and released and the player detached, and every flag is reset so
                        // the next cabinet starts clean.
                        if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, sidescene) >= 0.99f)
                        {
                            if (CustomCamera == true)
                            {
                                _mainCamera.IsActive = false;
                                _mainCamera.Delete();
                                Function.Call(Hash.RENDER_SCRIPT_CAMS, false, false, 50, true, 0, 0);
                                Function.Call(Hash.SET_PLAYER_CONTROL, Function.Call<Player>(Hash.PLAYER_ID), true, 0);
                            }
                            Game.Player.Character.Task.ClearAll();
                            triggerbreak = false;
                            creategrabprop = false;
                            deletegrab = false;
                            Function.Call(Hash.DETACH_SYNCHRONIZED_SCENE, scene);
                            Function.Call(Hash.DESTROY_ALL_CAMS, true);
                            Function.Call(Hash.STOP_SOUND, Smash_Sound);
                            Function.Call(Hash.RELEASE_SOUND_ID, Smash_Sound);
                            Function.Call(Hash.SET_PLAYER_CONTROL, Function.Call<Player>(Hash.PLAYER_ID), true, 0);
                            Game.Player.Character.Detach();
                            sceneindex = -1;
                            spawnedglass = false;
                            spawnedcab = false;
                            smashingsceneactive = false;
                        }
                    }
                    // For case cabinets at shattertrigger, the cabinet is swapped for
                    // des_jewel_cab_end at the player's heading and its top glass removed. A
                    // des_jewel_cab_root prop is spawned with its break clip in newscene.
                    // triggerbreak is only set once both swaps have succeeded, and a swap whose
                    // prop is null clears its flag so it is tried again on the next tick.
                    if (choiceanimation <= 4)
                    {
                        if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, sidescene) >= shattertrigger)
                        {
                            if (triggerbreak == false)
                            {
                                if (jewelcab != null)
                                {
                                    GTA.Math.Vector3 cabpos = jewelcab.Position;
                                    if (spawnedcab == false)
                                    {
                                        Model cabendmodel = RequestModel("des_jewel_cab_end");
                                        if (cabendmodel.IsInCdImage && cabendmodel.IsValid)
                                        {
                                            while (!cabendmodel.IsLoaded) Script.Wait(50);
                                            jewelcab.MarkAsNoLongerNeeded();
                                            jewelcab.Delete();
                                            jewelcab = World.CreateProp(cabendmodel, cabpos, new GTA.Math.Vector3(cabrot.X, cabrot.Y, Game.Player.Character.Rotation.Z), false, false);
                                            jewelcab.IsPositionFrozen = true;
                                            jewelcab.Position = cabpos;
                                            jewelcab.IsVisible = true;
                                            Function.Call(Hash.PLAY_SOUND_FROM_COORD, Smash_Sound, "SMASH_CABINET_PLAYER", Game.Player.Character.Position.X, Game.Player.Character.Position.Y, Game.Player.Character.Position.Z, "JEWEL_HEIST_SOUNDS", 0, 0, 0);
                                            Function.Call(Hash.REQUEST_NAMED_PTFX_ASSET, "scr_jewelheist");
                                            Function.Call(Hash.USE_PARTICLE_FX_ASSET, "scr_jewelheist");
                                            if (jeweltopglass != null)
                                            {
                                                jeweltopglass.Delete();
                                            }
                                            PalaceProps.Add(jewelcab);
                                            cabendmodel.MarkAsNoLongerNeeded();
                                            jewelcab.MarkAsNoLongerNeeded();
                                            spawnedcab = true;
                                        }
                                    }
                                    if (spawnedglass == false)
                                    {
                                        Model cabrootmodel = RequestModel("des_jewel_cab_root");
                                        if (cabrootmodel.IsInCdImage && cabrootmodel.IsValid)
                                        {
                                            while (!cabrootmodel.IsLoaded) Script.Wait(50);
                                            smashedCabinet = World.CreateProp(cabrootmodel, cabpos, new GTA.Math.Vector3(cabrot.X, cabrot.Y,
                                                Game.Player.Character.Rotation.Z), false, false);
                                            smashedCabinet.Position = cabpos;
                                            smashedCabinet.IsVisible = true;
                                            PalaceProps.Add(smashedCabinet);
                                            smashedCabinet.MarkAsNoLongerNeeded();
                                            cabrootmodel.MarkAsNoLongerNeeded();
                                            newscene = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, cabpos.X, cabpos.Y,
                                                cabpos.Z, cabrot.X, cabrot.Y, Game.Player.Character.Rotation.Z, 2, true, false, 1065353216, 0, 1.3f);
                                            Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, smashedCabinet, newscene, "des_jewel_cab_root", LoadDict("des_jewel_cab"), 1000.0f, -4f, 1);
                                            Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, smashedCabinet);
                                            spawnedglass = true;
                                        }
                                    }
                                    if (spawnedcab == true)
                                    {
                                        if (jewelcab == null)
                                        {
                                            spawnedcab = false;
                                        }
                                    }
                                    if (spawnedglass == true)
                                    {
                                        if (smashedCabinet == null)
                                        {
                                            spawnedglass = false;
                                        }
                                    }
                                    if (spawnedglass == true && spawnedcab == true)
                                    {
                                        triggerbreak = true;
                                    }
                                }
                            }
                        }
                        // At phase 0.476, a jewellery prop is created at the cabinet and attached
                        // to a bone of the player so it appears in his hand. At 0.743 it is
                        // deleted and cabinetvalue is added to take.
                        if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, sidescene) >= 0.476f)
                        {
                            if (creategrabprop == false)
                            {
                                GTA.Math.Vector3 cabpos = jewelcab.Position;
                                GTA.Math.Vector3 cabrot = jewelcab.Rotation;
                                Model grabmodel = new Model("prop_jewel_04a");
                                grabmodel.Request(250);
                                if (grabmodel.IsInCdImage && grabmodel.IsValid)
                                {
                                    while (!grabmodel.IsLoaded) Script.Wait(50);

                                    grabProp = World.CreateProp(grabmodel, cabpos, cabrot, false, false);
                                    Function.Call(Hash.ATTACH_ENTITY_TO_ENTITY, grabProp, Game.Player.Character, Function.Call<int>(Hash.GET_PED_BONE_INDEX, Game.Player.Character, 60309), 0f, 0f, 0f, 0f, 0f, 0f, 0, 0, 0, 0, 2, 1);
                                    grabmodel.MarkAsNoLongerNeeded();
                                    creategrabprop = true;
                                }
                            }
                        }
                        if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, sidescene) >= 0.623f && AlarmTrigger == false)
                        {
                            Function.Call(Hash.PLAY_SOUND_FROM_COORD, Alarm_Sound, "Burglar_Bell", alarmpos.X, alarmpos.Y, alarmpos.Z, "Generic_Alarms", 0, 0, 0);
                            AlarmTrigger = true;
                        }
                        if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, sidescene) >= 0.743f)
                        {
                            if (deletegrab == false)
                            {
                                grabProp.MarkAsNoLongerNeeded();
                                grabProp.Delete();
                                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ROBBERY_MONEY_TOTAL", "HUD_FRONTEND_CUSTOM_SOUNDSET", 1);
                                take = take + cabinetvalue;
                                deletegrab = true;
                            }
                        }
                        // The broken root prop is removed once its own scene finishes, separately
                        // from the player's scene.
                        if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, newscene) >= 0.99f)
                        {
                            if (spawnedglass == true)
                            {
                                smashedCabinet.MarkAsNoLongerNeeded();
                                smashedCabinet.Delete();
                                Function.Call(Hash.DETACH_SYNCHRONIZED_SCENE, newscene);
                            }
                        }
                        // Same teardown as in the tray path, resetting every flag so the next
                        // cabinet starts clean.
                        if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, sidescene) >= 0.99f)
                        {
                            if (CustomCamera == true)
                            {
                                _mainCamera.IsActive = false;
                                _mainCamera.Delete();
                                Function.Call(Hash.RENDER_SCRIPT_CAMS, false, false, 50, 1, 0, 0);
                                Function.Call(Hash.SET_PLAYER_CONTROL, Function.Call<Player>(Hash.PLAYER_ID), true, 0);
                            }
                            Game.Player.Character.Task.ClearAll();
                            triggerbreak = false;
                            creategrabprop = false;
                            deletegrab = false;
                            Function.Call(Hash.DETACH_SYNCHRONIZED_SCENE, scene);
                            Function.Call(Hash.DESTROY_ALL_CAMS, true);
                            Function.Call(Hash.STOP_SOUND, Smash_Sound);
                            Function.Call(Hash.RELEASE_SOUND_ID, Smash_Sound);
                            Game.Player.Character.Detach();
                            sceneindex = -1;
                            spawnedglass = false;
                            spawnedcab = false;
                            smashingsceneactive = false;
                        }
                    }
                }
            }
            }
        }
    }
}
