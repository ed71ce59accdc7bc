/*
 * Subclasses SoundPlayer without adding or overriding any member.
 */
using System.Media;

namespace The_Palace_Jewel_Heist
{
    public class SoundPlayerEx : SoundPlayer
    {
    }
}
