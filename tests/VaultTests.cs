/*
 * Opens the vault. The seed decides where the keycard lies and what the vault stack holds. Swiping
 * the card at the keypad turns the door to -170°, and this still works after the store has
 * streamed in twice. Grabbing the cash or gold stack pile by pile adds the take the ini sets.
 */
using System.Linq;
using Xunit;

namespace ThePalaceJewelHeist.Tests
{
    public class VaultTests
    {
        /// <summary>
        /// OpenVault goes to the keypad first, so the search prompt shows before the card is found.
        /// </summary>
        const string Keypad = "goto 377.82 -765.12 29.37;wait 100;";

        // Seed 1 puts the swipe card by the counter and cash in the vault; seed 2 the key card on the desk and gold.
        static string OpenVault(int seed) =>
            "seed " + seed + ";" + GameHost.Begin + GameHost.ShootCameras + Keypad +
            (seed == 1 ? "goto 380.86 -769.23 29.09" : "goto 373.58 -767.23 29.09") + ";wait 100;press Context;wait 100;near 1;status;" +
            Keypad + "press VehicleExit;wait 8000;near 15;status;";

        [Fact]
        public void TheKeycardFoundAndSwipedAtTheKeypadOpensTheVaultDoor()
        {
            // OpenVault's two statuses give [0] the search and pickup and [1] the swipe; it
            // presses VehicleExit at the keypad, while the next test presses Context there.
            string[] sections = GameHost.Sections(GameHost.Run(OpenVault(2)));

            Assert.Equal(new[] { "Search for the keycard", "Press ~INPUT_CONTEXT~ to take the keycard." },
                GameHost.Lines(sections[0], "help").Where(h => !h.Contains("begin")));
            // Within 1 unit of the desk spot, the key card prop is gone once taken.
            Assert.DoesNotContain(GameHost.Lines(sections[0], "near"), l => l.StartsWith("ch_prop_vault_key_card_01a "));
            Assert.Contains("Press ~INPUT_CONTEXT~ to use the keycard.", GameHost.Lines(sections[1], "help"));
            Assert.Contains("HACKING_SUCCESS", GameHost.Lines(sections[1], "sound"));
            Assert.Contains(GameHost.Lines(sections[1], "near"), l => l.StartsWith("ch_prop_ch_vault_d_door_01a ") && l.Contains(" rot (0.00, 0.00, -170.00) "));
        }

        [Fact]
        public void TheKeycardAndTheVaultDoorStillWorkAfterTheStoreHasStreamedInTwice()
        {
            // There is no seed, so E is pressed at both keycard spots; the store streams in, out,
            // and back in through Begin.
            string output = GameHost.Run(
                "hour 12;goto 394.12 -760.19 29.41;wait 2000;goto 1000 1000 30;wait 1000;" + GameHost.Begin + GameHost.ShootCameras +
                "goto 373.58 -767.23 29.09;wait 100;press Context;wait 100;goto 380.86 -769.23 29.09;wait 100;press Context;wait 100;" +
                Keypad + "press Context;wait 8000;near 15");

            Assert.Contains("Press ~INPUT_CONTEXT~ to take the keycard.", GameHost.Lines(output, "help"));
            Assert.Contains(GameHost.Lines(output, "near"), l => l.StartsWith("ch_prop_ch_vault_d_door_01a ") && l.Contains(" rot (0.00, 0.00, -170.00) "));
        }

        [Theory]
        [InlineData(1, "h4_prop_h4_cash_stack_01a", 43 * 100)]
        [InlineData(2, "h4_prop_h4_gold_stack_01a", 24 * 1000)]
        public void GrabbingTheVaultStackTakesItPileByPile(int seed, string stack, int take)
        {
            // After OpenVault's sections: [2] ends at the stack, [3] runs 2.5 s past E, [4] opens
            // with a mid-grab status and holds the three taps, and [5] is the final status.
            string[] sections = GameHost.Sections(GameHost.Run(
                OpenVault(seed) + "goto 376.70 -759.58 29.26;wait 100;near 1;status;press Context;wait 2500;status;" +
                "press CursorAccept;wait 200;press CursorAccept;wait 200;press CursorAccept;wait 6000;near 1;status",
                GameHost.Ini("cashamountperpile=100;goldamountperingot=1000")));

            Assert.Contains(GameHost.Lines(sections[2], "near"), l => l.StartsWith(stack + " "));
            Assert.Contains("Press ~INPUT_CONTEXT~ to begin grabbing the loot.", GameHost.Lines(sections[2], "help"));
            // The mid-grab status lacks outfit 9:1, which the final status has again.
            Assert.DoesNotContain(" outfit 9:1", sections[4]);
            Assert.Contains("Repeatedly tap ~INPUT_CURSOR_ACCEPT~ to quickly grab the loot.", GameHost.Lines(sections[3], "help"));
            Assert.DoesNotContain(GameHost.Lines(sections[4], "near"), l => l.StartsWith(stack + " "));
            // 43 cash piles at 100 make 4300, and 24 gold ingots at 1000 make 24000; no other loot
            // is taken in this run.
            Assert.Equal(take, GameHost.Take(string.Concat(sections)));
            Assert.Contains(" outfit 9:1", sections[5]);
        }
    }
}
