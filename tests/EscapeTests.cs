/*
 * Covers the way out. Leaving before the police come brings the buyer's route blip and marker,
 * while after they come the wanted level has to be cleared first. The drop pays the take once,
 * with a cutscene. Dying sends the heist back to the camera stage with a new guard and clerk.
 */
using System.Linq;
using Xunit;

namespace ThePalaceJewelHeist.Tests
{
    public class EscapeTests
    {
        /// <summary>
        /// A point just outside the entrance, where the mod asks the player to leave; the later
        /// goto 420 -760 is far enough to count as gone.
        /// </summary>
        const string Exit = "goto 395.14 -759.20 29.41;wait 100;";
        /// <summary>
        /// Six drop spots, each visited for 100 ms; the handover test walks through all of them and
        /// expects exactly one buyer blip removed on the way.
        /// </summary>
        const string Buyers = "goto -167.68 -2658.95 5.0;wait 100;goto -760.88 -2588.77 12.87;wait 100;goto 879.51 -2173.52 29.52;wait 100;"
            + "goto 964.22 -1557.42 29.79;wait 100;goto 1378.52 -2076.33 50.99;wait 100;goto -1085.89 -2231.74 12.23;wait 100;";

        [Fact]
        public void BeforeThePoliceComeLeavingTheAreaStartsTheDelivery()
        {
            // The first status is taken at the door and the second after the walk to 420, -760, so
            // the delivery must appear only in sections[1].
            string[] sections = GameHost.Sections(GameHost.Run(GameHost.Begin + GameHost.ShootCameras + Exit + "status;goto 420 -760 29.4;wait 100;status"));

            Assert.Contains("Leave the area.", GameHost.Lines(sections[0], "subtitle"));
            Assert.DoesNotContain("Deliver the goods to the ~y~buyer.", GameHost.Lines(sections[0], "subtitle"));
            Assert.Contains("Deliver the goods to the ~y~buyer.", GameHost.Lines(sections[1], "subtitle"));
            // Exactly one added blip has color 66 and a route, and one yellow cylinder marks the
            // drop.
            Assert.Single(GameHost.Lines(sections[1], "blip added"), b => b.StartsWith("blip at ") && b.EndsWith("color 66, with route"));
            Assert.Single(GameHost.Lines(sections[1], "marker"), m => m.StartsWith("VerticalCylinder ") && m.EndsWith("Yellow"));
        }

        [Fact]
        public void AfterThePoliceCameTheCopsMustBeLostBeforeTheDelivery()
        {
            // CopTimerSeconds=1 and wait 2000 let the police come before the player reaches the
            // door.
            string[] sections = GameHost.Sections(GameHost.Run(
                GameHost.Begin + GameHost.ShootCameras + "wait 2000;" + Exit + "status;wanted 0;wait 100;status",
                GameHost.Ini("CopTimerSeconds=1;WantedLevel=2")));

            Assert.Contains("Lose the cops.", GameHost.Lines(sections[0], "subtitle"));
            Assert.DoesNotContain("Deliver the goods to the ~y~buyer.", GameHost.Lines(sections[0], "subtitle"));
            // The status before wanted 0 reports level 4, above the ini's 2; only after the host
            // clears it does the delivery subtitle show.
            Assert.Contains(" wanted 4 ", sections[1]);
            Assert.Contains("Deliver the goods to the ~y~buyer.", GameHost.Lines(sections[1], "subtitle"));
        }

        [Theory]
        [InlineData("Franklin", "Franklin")]
        [InlineData("FreemodeMale01", "Michael")]
        public void HandingTheGoodsToTheBuyerPaysTheTakeOnceAndLetsTheHeistBeginAgain(string model, string modelInCutscene)
        {
            // Seed 1 and the counter at 392.07 make one smashed cabinet worth the ini's 1000.
            // Sections: [0] the drop, [1] from the status 2 s into the cutscene, [2] from the
            // status after it ends and through E at the entrance, [3] the status after that E.
            string[] sections = GameHost.Sections(GameHost.Run(
                "seed 1;model " + model + ";" + GameHost.Begin + GameHost.ShootCameras + "goto 392.07 -762.18 28.34;wait 100;press Context;wait 3000;" +
                Exit + "goto 420 -760 29.4;wait 100;" + Buyers + "wait 2000;status;wait 20000;status;" +
                "goto 394.12 -760.19 29.41;wait 2000;press Context;wait 500;status",
                GameHost.Ini("JewelryValuePerCabinet=1000")));

            Assert.Single(GameHost.Lines(sections[0], "blip removed"), b => b.EndsWith("color 66, with route"));
            Assert.Single(GameHost.Lines(sections[0], "cutscene"), c => c.StartsWith("hs3f_all_drp"));
            Assert.Equal(new[] { "~p~JEWEL HEIST SUCCESS / Money earned  $1000" }, GameHost.Lines(sections[0], "shard"));
            // During the cutscene a freemode model is swapped for Michael, while Franklin stays
            // himself; the money is already 1000.
            Assert.Contains(" model " + modelInCutscene + " money 1000 ", sections[1]);
            Assert.Equal(new[] { "ended" }, GameHost.Lines(sections[1], "cutscene"));
            Assert.Contains("Heist Completed!", GameHost.Lines(sections[1], "notification"));
            // After the cutscene the chosen model is back, and the new heist's final status still
            // reports 1000, so the pay is not repeated.
            Assert.Contains(" model " + model + " money 1000 ", sections[2]);
            Assert.Contains("Shoot out the ~r~cameras~w~.", GameHost.Lines(sections[2], "subtitle"));
            Assert.Contains(" money 1000 ", sections[3]);
        }

        [Fact]
        public void DyingDuringTheHeistFailsItBackToItsSetup()
        {
            string[] sections = GameHost.Sections(GameHost.Run(
                GameHost.Begin + GameHost.ShootCameras + "goto 381 -766 28.4;wait 100;near 15;status;die;wait 4000;goto 391 -760.5 28.4;wait 100;near 15;status;goto 381 -766 28.4;wait 100;near 4"));
            // Counts one model's near lines at full health 200: -1395868234 is the armed guard and
            // 257763003 the clerk.
            int Count(string section, string model) => GameHost.Lines(section, "near").Count(l => l.StartsWith(model + " ") && l.Contains(" health 200 "));

            Assert.Contains("Loot the store", GameHost.Lines(sections[0], "subtitle"));
            Assert.Equal(new[] { "Heist Failed" }, GameHost.Lines(sections[1], "notification"));
            Assert.Contains("Shoot out the ~r~cameras~w~.", GameHost.Lines(sections[1], "subtitle"));
            // All five camera blips are added again for the new setup.
            Assert.Equal(5, GameHost.Lines(sections[1], "blip added").Count(b => b.StartsWith("prop_cctv_cam_07a ")));
            // One new setup after the respawn: the guard and the clerk take the place of the old ones, and the new clerk cowers when she sees the player.
            Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { Count(sections[0], "-1395868234"), Count(sections[0], "257763003"), Count(sections[1], "-1395868234"), Count(sections[1], "257763003") });
            // At 381, -766 exactly one clerk is within 4 units, and her line ends in task Cower.
            Assert.EndsWith("task Cower", Assert.Single(GameHost.Lines(sections[2], "near"), l => l.StartsWith("257763003 ")));
        }
    }
}
