/*
 * Checks the store's props and the conditions to begin. The props stream in within 2 s at the
 * entrance and are gone far away and after unload. E begins the heist at hour 12 with no wanted
 * level, but not at hour 3 or while wanted.
 */
using System.Linq;
using Xunit;

namespace ThePalaceJewelHeist.Tests
{
    public class StoreTests
    {
        const string Entrance = "goto 394.12 -760.19 29.41";

        [Fact]
        public void StoreStreamsInNearbyAndOutFarAwayAndOnUnload()
        {
            // Sections: [0] 2 s at the entrance, [1] just back from far away with no wait, [2] 2 s
            // later, [3] after unload.
            string[] sections = GameHost.Sections(GameHost.Run(
                "hour 12;" + Entrance + ";wait 2000;near 30;status;" +
                "goto 1000 1000 30;wait 500;" + Entrance + ";near 30;status;" +
                "wait 2000;near 30;status;unload;near 30;status"));

            foreach (int spawned in new[] { 0, 2 })
            {
                string[] near = GameHost.Lines(sections[spawned], "near");
                Assert.Equal(5, near.Count(l => l.StartsWith("prop_cctv_cam_07a ")));
                // 19 counters, each with one glass of either variant, then two paintings, and one
                // keycard and one vault stack, each in either model.
                Assert.Equal(19, near.Count(l => l.StartsWith("p_new_j_counter_02 ")));
                Assert.Equal(19, near.Count(l => l.StartsWith("p_counter_02_glass ") || l.StartsWith("p_counter_04_glass ")));
                Assert.Single(near, l => l.StartsWith("ch_prop_vault_painting_01d "));
                Assert.Single(near, l => l.StartsWith("ch_prop_vault_painting_01g "));
                Assert.Single(near, l => l.StartsWith("ch_prop_vault_key_card_01a ") || l.StartsWith("ch_prop_swipe_card_01d "));
                Assert.Single(near, l => l.StartsWith("h4_prop_h4_cash_stack_01a ") || l.StartsWith("h4_prop_h4_gold_stack_01a "));
            }
            Assert.Empty(GameHost.Lines(sections[1], "near"));
            Assert.Empty(GameHost.Lines(sections[3], "near"));
        }

        [Fact]
        public void HeistBeginsOnEOnlyWhenTheStoreIsOpenAndThePlayerIsNotWanted()
        {
            // Three tries at E: at hour 3, at hour 12 with wanted 2, and at hour 12 with wanted 0.
            string[] sections = GameHost.Sections(GameHost.Run(
                "hour 3;" + Entrance + ";wait 2000;press Context;wait 100;status;" +
                "hour 12;wanted 2;wait 100;press Context;wait 100;status;" +
                "wanted 0;wait 100;press Context;wait 500;near 15;status"));

            Assert.Equal(new[] { "The store is closed, ~n~Come back another time." }, GameHost.Lines(sections[0], "help"));
            // While wanted, no prompt at all is shown.
            Assert.Empty(GameHost.Lines(sections[1], "help"));
            Assert.Empty(GameHost.Lines(sections[0] + sections[1], "subtitle"));
            Assert.Equal(new[] { "Press ~INPUT_CONTEXT~ to begin The Palace Jewel Heist." }, GameHost.Lines(sections[2], "help"));
            Assert.Contains("Shoot out the ~r~cameras~w~.", GameHost.Lines(sections[2], "subtitle"));
            // The status after the heist begins reports outfit 9:1; VaultTests finds it missing
            // mid-grab.
            Assert.Contains("outfit 9:1", sections[3]);
            string[] near = GameHost.Lines(sections[2], "near");
            // Once the heist begins, neither glass door's line ends with frozen.
            Assert.Equal(2, near.Count(l => l.StartsWith("ch_prop_ch_glassdoor_01 ") && !l.EndsWith("frozen")));
        }
    }
}
