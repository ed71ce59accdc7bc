/*
 * Cuts both paintings with one key sequence and checks the prompts, the radar going off and on,
 * the take within the ini's artwork range, and that a cut painting asks for nothing more.
 */
using System.Linq;
using Xunit;

namespace ThePalaceJewelHeist.Tests
{
    public class PaintingTests
    {
        /// <summary>
        /// E, then right, down, left and down 2.5 s apart, and 5 s for the cut to finish before
        /// status closes the section.
        /// </summary>
        const string Cut = "press Context;wait 2500;press MoveRightOnly;wait 2500;press MoveDownOnly;wait 2500;"
            + "press MoveLeftOnly;wait 2500;press MoveDownOnly;wait 5000;status;";

        [Fact]
        public void CuttingBothPaintingsAsksForEachCutAndAddsTheirValueOnce()
        {
            string[] sections = GameHost.Sections(GameHost.Run(
                GameHost.Begin + GameHost.ShootCameras +
                "goto 379.6 -759.55 28.4;wait 100;" + Cut + "goto 390.06 -765.46 28.4;wait 100;" + Cut + "goto 379.6 -759.55 28.4;wait 100;status",
                GameHost.Ini("ArtworkMinValue=1000;ArtworkMaxValue=2000")));

            string[] asked = { "Press ~INPUT_CONTEXT~ to cut the painting", "~INPUT_MOVE_RIGHT_ONLY~ to cut right.", "~INPUT_MOVE_DOWN_ONLY~ to cut down.",
                "~INPUT_MOVE_LEFT_ONLY~ to cut left.", "~INPUT_MOVE_DOWN_ONLY~ to cut down." };
            foreach (int painting in new[] { 0, 1 })
            {
                // Drops the begin prompt from the entrance; each painting must show exactly these
                // five prompts in this order.
                Assert.Equal(asked, GameHost.Lines(sections[painting], "help").Where(h => !h.Contains("begin")));
                Assert.Equal(new[] { "off", "on" }, GameHost.Lines(sections[painting], "radar"));
            }
            int take = GameHost.Take(string.Concat(sections));
            // With ArtworkMinValue=1000 and ArtworkMaxValue=2000, the bounds are 2 × 1000 and 2 ×
            // 1999.
            Assert.InRange(take, 2000, 3998);
            Assert.Empty(GameHost.Lines(sections[2], "help"));
        }
    }
}
