/*
 * Drives the host through the jewelry counters. The first test smashes two counters whose glass
 * variants seed 1 fixes, then checks the swapped glass props, the single alarm and the take. The
 * second counts the dollar markers with ShowCabinetMarkers on and off.
 */
using System.Linq;
using Xunit;

namespace ThePalaceJewelHeist.Tests
{
    public class CabinetTests
    {
        [Fact]
        public void SmashingACounterOfEachGlassVariantSwapsItsGlassRingsTheAlarmOnceAndAddsTheCabinetValue()
        {
            // Seed 1 gives the counter at (392.67, -762.18) the second glass variant and the one at (388.89, -762.32) the first.
            string[] sections = GameHost.Sections(GameHost.Run(
                "seed 1;" + GameHost.Begin + "weapon AssaultRifle;weapon Unarmed;" + GameHost.ShootCameras +
                "goto 392.07 -762.18 28.34;wait 100;press Context;wait 3000;near 1.5;status;" +
                "goto 389.49 -762.32 28.34;wait 100;press Context;wait 3000;near 1.5;status;" +
                "goto 392.07 -762.18 28.34;wait 100;status",
                GameHost.Ini("JewelryValuePerCabinet=1000")));

            // Each goto stops 0.6 units short on X of its counter, and near 1.5 lists the props
            // there; sections[0] holds the first smash and sections[1] the second.
            string[] first = GameHost.Lines(sections[0], "near");
            Assert.Contains("Press ~INPUT_CONTEXT~ to steal the jewelry", GameHost.Lines(sections[0], "help"));
            Assert.Contains(first, l => l.StartsWith("des_jewel_cab4_end "));
            Assert.DoesNotContain(first, l => l.StartsWith("des_jewel_cab4_start ") || l.StartsWith("des_jewel_cab4_rootb "));
            // A status line's own text opens the next section, so sections[1] begins with the
            // state after the first smash: AssaultRifle, though Unarmed was chosen last.
            Assert.Contains(" weapon AssaultRifle ", sections[1]);
            string[] second = GameHost.Lines(sections[1], "near");
            Assert.Contains(second, l => l.StartsWith("des_jewel_cab_end "));
            Assert.Contains(second, l => l.StartsWith("des_jewel_cab_root "));
            Assert.DoesNotContain(second, l => l.StartsWith("des_jewel_cab_start "));
            // One bell over both smashes, and 2000 is two counters at the ini's 1000.
            Assert.Single(GameHost.Lines(string.Concat(sections), "sound"), s => s == "Burglar_Bell");
            Assert.Equal(2000, GameHost.Take(string.Concat(sections)));
            // Back at the first counter, a smashed counter shows no prompt.
            Assert.Empty(GameHost.Lines(sections[2], "help"));
        }

        [Fact]
        public void DollarMarkersShowOverTheCountersAndPaintingsOnlyWhenTheIniAsks()
        {
            foreach (bool show in new[] { true, false })
            {
                string output = GameHost.Run(GameHost.Begin + GameHost.ShootCameras, GameHost.Ini("ShowCabinetMarkers=" + show));

                // 21 is the 19 counters plus the 2 paintings that StoreTests finds.
                Assert.Equal(show ? 21 : 0, GameHost.Lines(output, "marker").Count(m => m.StartsWith("DollarSign ")));
            }
        }
    }
}
