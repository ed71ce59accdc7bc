/*
 * Starts the host at noon far from the store and checks that Main loads, adds the entrance blip in
 * color 8 and prints no exception.
 */
using Xunit;

namespace ThePalaceJewelHeist.Tests
{
    public class LoadTests
    {
        [Fact]
        public void HostLoadsTheModAndItPutsTheStoreBlipOnTheMap()
        {
            string output = GameHost.Run("hour 12;goto 1000 1000 30;wait 1000");

            Assert.Contains("ThePalaceJewelHeist.Main", GameHost.Lines(output, "loaded"));
            Assert.Contains("Palace Jewel Heist at (394.12, -760.19, 29.41), color 8", GameHost.Lines(output, "blip added"));
            Assert.DoesNotContain("exception:", output);
        }
    }
}
