/*
 * Holds the shared state of the Main script: handles to props, peds, vehicles, a rope and a
 * camera, integer scene and timer counters, and values tied to a settings file. Every member is a
 * private instance field, so any part of this partial class can read and change it.
 */
using GTA;
using GTA.Math;
using GTA.Native;
using The_Palace_Jewel_Heist;



namespace ThePalaceJewelHeist
{
    public partial class Main : GTA.Script
    {
        private SoundPlayerEx soundplayer;
        Prop _thermiteProp;
        Prop bagProp;
        Prop _card;
        Prop Cam1;
        Prop Cam2;
        Prop Cam3;
        Prop Cam4;
        Prop Cam5;
        Rope ropes;
        int rope;
        int choiceanimation;

        GTA.Camera _mainCamera;
        /// <summary>
        /// Has no setter, so the camera can only be replaced by assigning _mainCamera directly.
        /// </summary>
        GTA.Camera MainCamera => _mainCamera;

        Prop jewelcab;
        Prop jewelstand;
        Prop jewelglass;
        Prop jewelfrontglass;
        Prop jeweltopglass;

        /// <summary>
        /// These scene counters start at zero, as do the other numeric fields without an
        /// initializer.
        /// </summary>
        float shattertrigger = 0.0f;
        int scene = 0;
        Vector3 cabpos;
        Vector3 cabrot;

        int newscene = 0;

        int take = 0;
        int Smash_Sound = 0;

        GTA.WeaponHash guns;
        Prop smashedCabinet;
        int sidescene = 0;
        int sidescene2 = 0;
        int Alarm_Sound = 0;
        Prop grabProp;
        Ped Guard1;
        Prop SecurityPanel;
        Ped Hostage1;
        Ped Hostage2;
        Ped counterLady;
        Prop roofcut1;
        Prop roofcut2;
        int roofcuttime;
        Prop roofglass;
        Prop winchprop;

        //Settings File data

        ScriptSettings KeysData;

        string CabinetModel;
        string PaintingModel;
        int Scale;
        int timeamount;
        int time;
        int scene_art = 0;
        int scene_art2 = 0;
        int scene_art3 = 0;
        int ArtworkMinValue;
        int ArtworkMaxValue;
        Prop artwork1;
        Prop artwork2;
        Prop ManagerDoor;
        Prop VaultDoor;
        Prop door1;
        Prop door2;



        Prop Cabinet1;
        Prop Cabinet2;
        Prop Cabinet;
        Prop Painting;
        Prop Bag;
        Prop Switchblade;

        Vector3 RandomDelivery;
        Vector3 RandomCutscene;
        Blip DeliveryBlip;
        Model currentModel;

        /// <summary>
        /// D0 to D11 and T0 to T11 form two parallel sets of twelve integers with no initializer,
        /// so each starts at zero.
        /// </summary>
        int D0;
        int D1;
        int D2;
        int D3;
        int D4;
        int D5;
        int D6;
        int D7;
        int D8;
        int D9;
        int D10;
        int D11;

        int T0;
        int T1;
        int T2;
        int T3;
        int T4;
        int T5;
        int T6;
        int T7;
        int T8;
        int T9;
        int T10;
        int T11;
        //Cutscene Data
        Ped cutscenePed2;
        Ped cutscenePed3;
        Ped cutscenePed4;
        Vehicle copcar1;
        Ped Cop1;
        Ped Cop2;
        float rotationz;
        int randkeycardpos;
        Prop Keycard;
        int cratescene;
        int crate2scene;
        Prop Crate;
        Prop Stand;
        Prop Stand1;
        Prop LootBag;

        // Camera control variables.
        int clickytimer = 1;
        /// <summary>
        /// Starts at zero and has no fixed range here.
        /// </summary>
        float _orbitAngle = 0f;

        string AnimType;
        string AnimTypeDict;

        /// <summary>
        /// Paired with LootStack below; it has no initializer, so it starts at zero.
        /// </summary>
        int cayoloottype;
        Prop LootStack;

    }

}
