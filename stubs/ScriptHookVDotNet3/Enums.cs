// Stand-in for ScriptHookVDotNet v3: the enums that src/ uses, with the game's values.
namespace GTA
{
    public enum PedHash : uint
    {
        Cop01SMY = 1581098148,
        Franklin = 2602752943,
        FreemodeFemale01 = 2627665880,
        FreemodeMale01 = 1885233650,
        Michael = 225514697,
        Trevor = 2608926626,
    }

    public enum VehicleHash : uint
    {
        Police = 2046537925,
    }

    public enum WeaponHash : uint
    {
        Unarmed = 0xA2719263,
        Pistol = 0x1B06D571,
        AssaultRifle = 0xBFEFFF6D,
        AssaultrifleMk2 = 0x394F415C,
        AdvancedRifle = 0xAF113F99,
        BullpupRifle = 0x7F229F94,
        BullpupRifleMk2 = 0x84D6FAFD,
        CarbineRifle = 0x83BF0278,
        CarbineRifleMk2 = 0xFAD1F1C9,
        CompactRifle = 0x624FE830,
        HeavyRifle = 0xC78D71B4,
        MilitaryRifle = 0x9D1F17E6,
        SpecialCarbine = 0xC0A3098D,
        SpecialCarbineMk2 = 0x969C3D67,
    }

    public enum WeaponGroup : uint
    {
        AssaultRifle = 970310034,
    }

    public enum Control
    {
        MoveDownOnly = 33,
        MoveLeftOnly = 34,
        MoveRightOnly = 35,
        Context = 51,
        VehicleExit = 75,
        FrontendAccept = 201,
        CursorAccept = 237,
    }

    public enum MarkerType
    {
        UpsideDownCone = 0,
        VerticalCylinder = 1,
        DollarSign = 29,
    }

    public enum BlipColor
    {
        Red = 1,
    }

    /// <summary>
    /// Empty in this stub, unlike ScriptHookVDotNet, where BlipSprite names the map icons.
    /// </summary>
    public enum BlipSprite
    {
    }

    public enum InputMethod
    {
        MouseAndKeyboard = 0,
        GamePad = 2,
    }

    public enum VehicleSeat
    {
        Driver = -1,
        Passenger = 0,
    }
}
