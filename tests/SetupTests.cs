/*
 * Covers the setup and the loot phase: what Begin spawns and marks, the camera blips going as the
 * cameras are shot, the cameras countdown that starts the loot with the alarm when it runs out,
 * the police countdown with the ini's wanted level, and the witnesses cowering.
 */
using System.Linq;
using Xunit;

namespace ThePalaceJewelHeist.Tests
{
    public class SetupTests
    {
        [Fact]
        public void BeginningSpawnsTheArmedGuardTheHostagesAndTheClerkAndMarksTheCameras()
        {
            // Seed 1 and near 15 from 391, -760.5 list the staff and hostages; the two
            // PROP_HUMAN_STAND_IMPATIENT scenarios belong to the hostages.
            string output = GameHost.Run("seed 1;" + GameHost.Begin + "near 15");

            string[] near = GameHost.Lines(output, "near");
            Assert.Single(near, l => l.StartsWith("-1395868234 ") && l.EndsWith("weapons Pistol"));
            Assert.Equal(2, near.Count(l => l.Contains("task scenario PROP_HUMAN_STAND_IMPATIENT")));
            // Seed 1 picks the last of the seven hostage models.
            Assert.Single(near, l => l.StartsWith("a_f_y_business_03 "));
            Assert.Single(near, l => l.StartsWith("257763003 "));
            string[] blips = GameHost.Lines(output, "blip added");
            Assert.Single(blips, b => b.StartsWith("-1395868234 at") && b.EndsWith("color Red"));
            Assert.Equal(5, blips.Count(b => b.StartsWith("prop_cctv_cam_07a at") && b.EndsWith("color Red")));
            Assert.Contains("Shoot out the ~r~cameras~w~.", GameHost.Lines(output, "subtitle"));
        }

        [Fact]
        public void ShotCamerasLoseTheirBlipsAndTheLastOneStartsTheLootAndThePoliceCountdown()
        {
            // One camera is shot first and then all five, including it again, so [0] has one blip
            // removed and [1] the other four.
            string[] sections = GameHost.Sections(GameHost.Run(
                GameHost.Begin + "shoot 376.01 -768.90 32.80;wait 100;status;" + GameHost.ShootCameras + "status",
                GameHost.Ini("CopTimerSeconds=30")));

            Assert.Equal(new[] { "prop_cctv_cam_07a at (376.01, -768.90, 32.80), color Red" }, GameHost.Lines(sections[0], "blip removed"));
            // The cameras countdown reads 00:34 just after the first shot; the next test sees
            // 00:02 after a further 33 s.
            Assert.Contains("Cameras Disabled:  | 00:34", GameHost.Lines(sections[0], "screen"));
            Assert.DoesNotContain("Loot the store", GameHost.Lines(sections[0], "subtitle"));
            Assert.Equal(4, GameHost.Lines(sections[1], "blip removed").Length);
            Assert.Contains("Loot the store", GameHost.Lines(sections[1], "subtitle"));
            // With CopTimerSeconds=30 the police countdown shows 00:29 a moment after the last
            // camera, and the take is still $0.
            Assert.Equal("Police Arrive:  | 00:29 | TAKE: | $0", GameHost.Lines(sections[1], "screen").Last());
            // sections[2] is the text of the second status: shooting the cameras raises no wanted
            // level.
            Assert.Contains(" wanted 0 ", sections[2]);
        }

        [Fact]
        public void CamerasCountdownRunningOutSetsOffTheAlarmAndTheWantedLevelAtOnceAndStartsTheLoot()
        {
            // One camera is shot, then the test waits 33 s: [0] sees 00:02 left, [1] opens with a
            // status at wanted 0 and holds the next 3 s, and [2] shows the ini's 3.
            string[] sections = GameHost.Sections(GameHost.Run(
                GameHost.Begin + "shoot 376.01 -768.90 32.80;wait 33000;status;wait 3000;status",
                GameHost.Ini("WantedLevel=3")));

            Assert.Contains("Cameras Disabled:  | 00:02", GameHost.Lines(sections[0], "screen"));
            Assert.Contains(" wanted 0 ", sections[1]);
            Assert.Contains("Burglar_Bell", GameHost.Lines(sections[1], "sound"));
            Assert.Contains("Loot the store", GameHost.Lines(sections[1], "subtitle"));
            // The four unshot cameras lose their blips once the countdown runs out.
            Assert.Equal(4, GameHost.Lines(sections[1], "blip removed").Count(b => b.StartsWith("prop_cctv_cam_07a at")));
            Assert.Contains(" wanted 3 ", sections[2]);
        }

        [Fact]
        public void PoliceArriveWhenTheirCountdownEndsWithTheWantedLevelOfTheIni()
        {
            string[] sections = GameHost.Sections(GameHost.Run(
                GameHost.Begin + GameHost.ShootCameras + "status;wait 4000;near 20;status",
                GameHost.Ini("CopTimerSeconds=3;WantedLevel=2")));

            // CopTimerSeconds=3 reads 00:02, 00:01, 00:00, and then the label goes and only the
            // take is left.
            Assert.Equal(new[] { "Police Arrive:  | 00:02 | TAKE: | $0", "Police Arrive:  | 00:01 | TAKE: | $0", "Police Arrive:  | 00:00 | TAKE: | $0", "TAKE: | $0" },
                GameHost.Lines(sections[0] + sections[1], "screen").Where(l => l.Contains("TAKE")));
            string[] near = GameHost.Lines(sections[1], "near");
            // Within 20 units there is one police car with two Cop01SMY in its seats.
            Assert.Single(near, l => l.StartsWith("Police "));
            Assert.Equal(2, near.Count(l => l.StartsWith("Cop01SMY ") && l.Contains("task in vehicle seat")));
            // The first status comes before the police (wanted 0); the second, after them, shows
            // the ini's 2.
            Assert.Contains(" wanted 0 ", sections[1]);
            Assert.Contains(" wanted 2 ", sections[2]);
        }

        [Fact]
        public void HostagesCowerWhenTheySeeThePlayerAndAllWitnessesCowerWhenTheGuardDies()
        {
            // At 386.5, -764.5 one hostage sees the player; the shot at 391.56, -765.87 is the
            // guard's death in the test name.
            string[] sections = GameHost.Sections(GameHost.Run(
                GameHost.Begin + "goto 386.5 -764.5 28.4;wait 100;near 15;status;wanted 3;shoot 391.56 -765.87 27.35;wait 100;near 15;status"));

            string[] before = GameHost.Lines(sections[0], "near");
            // Lines starting with a_ are the hostage models; before the shot only one of them
            // cowers.
            Assert.Single(before, l => l.StartsWith("a_") && l.EndsWith("task Cower"));
            // After the guard dies, both hostages and the clerk cower.
            Assert.Equal(3, GameHost.Lines(sections[1], "near").Count(l => (l.StartsWith("a_") || l.StartsWith("257763003 ")) && l.EndsWith("task Cower")));
            // The status after the shot reports wanted 0, though the host set 3 just before.
            Assert.Contains(" wanted 0 ", sections[2]);
        }
    }
}
