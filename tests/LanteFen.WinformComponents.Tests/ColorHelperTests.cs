/*
 * Checks that ColorHelper splits a colour into brightness and saturation and rebuilds the same RGB
 * colour. It also checks that changing brightness or saturation keeps the hue.
 */
using System.Drawing;
using LanteFen.WinformComponents.Util;
using Xunit;

namespace LanteFen.WinformComponents.Tests
{
    public class ColorHelperTests
    {
        // One colour for each sixth of the hue circle, whichever channel is largest, and a grey.
        [Theory]
        [InlineData(255, 0, 0, 100)]
        [InlineData(200, 150, 20, 78)]
        [InlineData(120, 200, 40, 78)]
        [InlineData(20, 200, 150, 78)]
        [InlineData(186, 209, 240, 94)]
        [InlineData(150, 20, 200, 78)]
        [InlineData(200, 20, 150, 78)]
        [InlineData(128, 128, 128, 50)]
        public void Colour_IsTakenApartAndBuiltAgain(int r, int g, int b, int brightness)
        {
            ColorHelper helper = new ColorHelper(Color.FromArgb(r, g, b));
            // Each expected brightness is the largest channel as a percentage of 255, rounded, so
            // 200 gives 78.4 and then 78.
            Assert.Equal(brightness, helper.BC);
            Assert.Equal(brightness, helper.GetBrightness());
            Assert.Equal(Color.FromArgb(r, g, b), helper.GetColor());
        }

        [Fact]
        public void BrightnessAndSaturation_ChangeTheColourButNotItsHue()
        {
            ColorHelper helper = new ColorHelper(Color.FromArgb(0, 40, 120));
            helper.SetBrightness(60);
            // Brightness 60 sets the largest channel to 153, which is 60% of 255, and keeps the
            // channel ratios, so 40 of 120 becomes 51.
            Assert.Equal(Color.FromArgb(0, 51, 153), helper.GetColor());
            helper.BC = 100;
            helper.SC = 20;
            Assert.Equal(Color.FromArgb(204, 221, 255), helper.GetColor());
            ColorHelper grey = new ColorHelper(Color.Gray);
            grey.BC = 1;
            grey.SC = 80;
            // A grey has no hue of its own, and the expected colour puts red highest.
            Assert.Equal(Color.FromArgb(3, 1, 1), grey.GetColor());
        }
    }
}
