/*
 * Checks ButtonEx through its painted pixels, its region and its events. Each test builds a
 * button, passes it to Ui.Show in a using block, drives it through Ui calls, and compares pixels
 * of the Bitmap from Ui.Paint with the button's own colour properties. The cases cover the rounded
 * face and its corners, hover fading and step size, pressing and clicking, KeepPress siblings, the
 * split part and its arrow, image placement, text layout and disabled grey, border colours that
 * follow ColorHelper arithmetic, and RefreshStyle. Face reads one pixel below the gloss band, and
 * Box measures the extent of matching pixels, so layout is asserted as rectangles rather than as
 * exact images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LanteFen.WinformComponents.Style;
using Xunit;

namespace LanteFen.WinformComponents.Tests
{
    public class ButtonExTests
    {
        // On a 120 × 60 face, row 21 is past the gloss band, where the gradient holds the working
        // colour; row 10 is inside the band.
        private static Color Face(ButtonEx button)
        {
            // Column 60 is the middle of the 120-wide button, so this point lands on the face only
            // for buttons sized by NewButton.
            return Ui.Paint(button).GetPixel(60, 21);
        }

        private static ButtonEx NewButton()
        {
            // Every pixel coordinate in these tests assumes this 120 × 60 size unless a test sets
            // its own.
            return new ButtonEx { Size = new Size(120, 60) };
        }

        [Fact]
        public void Face_IsARoundedGradientWithGlossBorderAndRegion()
        {
            ButtonEx button = NewButton();
            // With radius 20, the corner pixel (0, 0) falls outside the rounded region, while the
            // centre (60, 30) stays inside it.
            button.Radius = 20;
            using (Ui.Show(button))
            {
                Bitmap face = Ui.Paint(button);
                Ui.Near(button.InitialColor, face.GetPixel(60, 21));
                // Red in row 10 must exceed red in row 21 by more than 20, which shows the top
                // band is lighter than the body.
                Assert.True(face.GetPixel(60, 10).R > face.GetPixel(60, 21).R + 20, "gloss band");
                // Row 0 at the middle column lies on the top edge, so it carries the border
                // colour.
                Ui.Near(button.InitialColorRBorder, face.GetPixel(60, 0));
                Assert.False(button.Region.IsVisible(0, 0));
                Assert.True(button.Region.IsVisible(60, 30));
            }
        }

        [Theory]
        [InlineData(ArcDirection.All, true, true, true, true)]
        [InlineData(ArcDirection.Left, true, false, false, true)]
        [InlineData(ArcDirection.Right, false, true, true, false)]
        [InlineData(ArcDirection.Top, true, true, false, false)]
        [InlineData(ArcDirection.Bottom, false, false, true, true)]
        [InlineData(ArcDirection.None, false, false, false, false)]
        public void Face_RoundsTheCornersThatArcDirectionNames(ArcDirection arcDirection, bool topLeft, bool topRight, bool bottomRight, bool bottomLeft)
        {
            ButtonEx button = NewButton();
            button.Radius = 20;
            button.ArcDirection = arcDirection;
            using (Ui.Show(button))
            {
                // A rounded corner leaves the form's white showing.
                Bitmap face = Ui.Paint(button);
                Func<int, int, bool> white = (x, y) => face.GetPixel(x, y).ToArgb() == Color.White.ToArgb();
                // The four probes sit one pixel in from each corner of the 120 × 60 button, in the
                // same clockwise order as the InlineData flags. For Left, only (1, 1) and (1, 58)
                // must show white.
                Assert.Equal(new[] { topLeft, topRight, bottomRight, bottomLeft }, new[] { white(1, 1), white(118, 1), white(118, 58), white(1, 58) });
            }
        }

        [Fact]
        public void Hover_FadesToMouseEnterColorAndBackToInitialColor()
        {
            ButtonEx button = NewButton();
            using (Ui.Show(button))
            {
                Ui.Enter(button, 10, 10);
                Ui.Fade(button);
                Ui.Near(Ui.OverWhite(button.MouseEnterColor, 200), Face(button));
                Ui.Call(button, "OnMouseLeave", EventArgs.Empty);
                Ui.Fade(button);
                Ui.Near(button.InitialColor, Face(button));
                // A named InitialColor such as Transparent: the leave fade still reaches it and stops.
                button.InitialColor = Color.Transparent;
                Ui.Enter(button, 10, 10);
                Ui.Fade(button);
                Ui.Call(button, "OnMouseLeave", EventArgs.Empty);
                Assert.True(Ui.Fade(button) < 300, "the leave fade stops");
            }
        }

        [Fact]
        public void Hover_StepsEachChannelBySpeciallySpeedThenByOne()
        {
            // From (186, 209, 240) toward (255, 214, 78): red and blue are far off, green is 5 away.
            ButtonEx button = NewButton();
            using (Ui.Show(button))
            {
                Ui.Enter(button, 10, 10);
                // The expected colour after one step is (206, 210, 220). Red moves 186 + 20 and
                // blue moves 240 − 20, while green, only 5 from 214, moves by one to 210.
                Ui.Fade(button, 1);
                Ui.Near(Ui.OverWhite(Color.FromArgb(206, 210, 220), 200), Face(button), 1);
            }
        }

        [Fact]
        public void Hover_WithSpeedZeroTakesTheColourAtOnce()
        {
            ButtonEx button = NewButton();
            // Speed 0 makes the first Ui.Fade result exactly 1, with the hover colour already on
            // the face.
            button.SpeciallySpeed = 0;
            using (Ui.Show(button))
            {
                Ui.Enter(button, 10, 10);
                Assert.Equal(1, Ui.Fade(button));
                Ui.Near(Ui.OverWhite(button.MouseEnterColor, 200), Face(button));
            }
        }

        [Fact]
        public void Press_ShowsMouseDownColorAtOnceAndReleaseClicks()
        {
            ButtonEx button = NewButton();
            int clicks = 0;
            button.Click += (sender, e) => clicks++;
            using (Ui.Show(button))
            {
                Ui.Enter(button, 30, 30);
                // No Ui.Fade runs between the press and the read, so the down colour must appear
                // immediately.
                Ui.Press(button, 30, 30);
                Ui.Near(Ui.OverWhite(button.MouseDownColor, 200), Face(button));
                Ui.Release(button, 30, 30);
                // After the release the pointer is still over the button, so the face shows the
                // hover colour rather than InitialColor.
                Ui.Near(Ui.OverWhite(button.MouseEnterColor, 200), Face(button));
                Assert.Equal(1, clicks);
            }
        }

        [Fact]
        public void KeepPress_KeepsTheClickedButtonAndReleasesItsSiblings()
        {
            ButtonEx first = NewButton();
            first.Name = "first";
            first.KeepPress = true;
            ButtonEx second = NewButton();
            second.Name = "second";
            second.KeepPress = true;
            // Placing the second button at y 70 keeps the two 60-high buttons from overlapping.
            second.Location = new Point(0, 70);
            // Both buttons go to one Ui.Show call, so they are siblings, and clicking the second
            // releases the first.
            using (Ui.Show(first, second))
            {
                Ui.Click(first);
                Ui.Fade(first);
                Ui.Near(Ui.OverWhite(first.MouseEnterColor, 200), Face(first));
                Ui.Click(second);
                Ui.Fade(first);
                Ui.Fade(second);
                Ui.Near(first.InitialColor, Face(first));
                Ui.Near(Ui.OverWhite(second.MouseEnterColor, 200), Face(second));
            }
        }

        /// <summary>
        /// With a 120 × 60 button and SplitDistance 20, the rows imply that Left puts the split
        /// part in columns 100 to 119, so x 110 opens the menu and x 60 clicks. Top puts it in rows
        /// 40 to 59, so y 50 opens the menu and y 20 clicks.
        /// </summary>
        [Theory]
        [InlineData(ImageDirection.Left, 110, 30, true)]
        [InlineData(ImageDirection.Left, 60, 30, false)]
        [InlineData(ImageDirection.Top, 60, 50, true)]
        [InlineData(ImageDirection.Top, 60, 20, false)]
        public void Split_ReleaseInTheStripOpensTheMenuInsteadOfClicking(ImageDirection imageDirection, int x, int y, bool opens)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("item");
            ButtonEx button = NewButton();
            button.ImageDirection = imageDirection;
            button.ShowSplit = true;
            button.SplitDistance = 20;
            button.ArrowDirection = ArrowDirection.PointToDown;
            button.ContextMenuStrip = menu;
            int clicks = 0;
            button.Click += (sender, e) => clicks++;
            using (Ui.Show(button))
            {
                Ui.Enter(button, x, y);
                Ui.Press(button, x, y);
                Ui.Release(button, x, y);
                Assert.Equal(opens, menu.Visible);
                Assert.Equal(opens ? 0 : 1, clicks);
                // The menu is closed here so it is not left open for later tests.
                menu.Close();
            }
        }

        [Fact]
        public void Split_DrawsArrowAndLineAndPalesTheHalfAwayFromThePointer()
        {
            // SplitDistance 30 gives the split part columns 90 to 119, so (105, 20) lies on the
            // arrow.
            ButtonEx button = new ButtonEx { Size = new Size(120, 40), ShowSplit = true, SplitDistance = 30, ArrowDirection = ArrowDirection.PointToDown };
            // For a grey ForeColor, ColorHelper yields hue 0. At brightness 1 the top channel is
            // 2.55, rounding to 3, and at saturation 80 the other channels are 2.55 × 0.2 = 0.51,
            // rounding to 1, which gives (3, 1, 1).
            using (Ui.Show(button))
            {
                // On the light face at rest the arrow is dark: ForeColor's hue at brightness 1, saturation 80.
                Ui.Near(Color.FromArgb(3, 1, 1), Ui.Paint(button).GetPixel(105, 20), 8);
                Ui.Enter(button, 20, 20);
                Ui.Fade(button);
                Bitmap face = Ui.Paint(button);
                // (90, 30) lies on the dividing line at the split part's left edge.
                Ui.Near(button.MouseEnterColorRBorder, face.GetPixel(90, 30));
                Color hover = Ui.OverWhite(button.MouseEnterColor, 200);
                Ui.Near(hover, face.GetPixel(50, 15), 6);
                // The pointer sits at (20, 20) in the main part, so the split part at (110, 15) is
                // the paler half.
                Ui.Near(Ui.OverWhite(hover, 55), face.GetPixel(110, 15), 6);
            }
        }

        /// <summary>
        /// The 32 × 16 image keeps its 2 : 1 shape: 40 × 20 in the 200 × 40 Left case, and 20 × 10
        /// when ImageSize caps it at 10. Each placement leaves 10 pixels to the nearest edges;
        /// Right starts at 150 = 200 − 10 − 40, and Bottom at 70 = 100 − 10 − 20.
        /// </summary>
        [Theory]
        [InlineData(ImageDirection.Left, 200, 40, 0, 10, 10, 40, 20)]
        [InlineData(ImageDirection.Left, 200, 40, 10, 10, 10, 20, 10)]
        [InlineData(ImageDirection.Right, 200, 40, 0, 150, 10, 40, 20)]
        [InlineData(ImageDirection.Top, 60, 100, 0, 10, 10, 40, 20)]
        [InlineData(ImageDirection.Bottom, 60, 100, 0, 10, 70, 40, 20)]
        public void Image_IsPlacedByImageDirectionAndScaledToItsAspect(ImageDirection imageDirection, int width, int height, int sizeCap, int x, int y, int imageWidth, int imageHeight)
        {
            // Solid red makes the image the only region the predicate passed to Box can match.
            Bitmap image = new Bitmap(32, 16);
            using (Graphics g = Graphics.FromImage(image))
                g.Clear(Color.Red);
            ButtonEx button = new ButtonEx { Size = new Size(width, height), Image = image, ImageDirection = imageDirection, ImageSize = new Size(sizeCap, sizeCap) };
            using (Ui.Show(button))
            {
                Assert.Equal(new Rectangle(x, y, imageWidth, imageHeight), Box(Ui.Paint(button), c => c.R > 200 && c.G < 60 && c.B < 60));
            }
        }

        [Fact]
        public void Text_BreaksAtBackslashNAndUnderlinesTheMnemonic()
        {
            ButtonEx button = new ButtonEx { Size = new Size(200, 80), Text = "Ab" };
            using (Ui.Show(button))
            {
                Rectangle plain = Box(Ui.Paint(button), IsInk);
                button.Text = "&Ab";
                Rectangle mnemonic = Box(Ui.Paint(button), IsInk);
                // The string holds a literal backslash followed by n, which is the sequence
                // ButtonEx breaks lines on.
                button.Text = "Ab\\nAb";
                Rectangle twoLines = Box(Ui.Paint(button), IsInk);
                Assert.True(mnemonic.Bottom > plain.Bottom, "underline below " + plain + ": " + mnemonic);
                // The two-line box must be taller than twice the one-line ink height.
                Assert.True(twoLines.Height > plain.Height * 2, "two lines: " + twoLines);
            }
        }

        [Fact]
        public void TitleAndText_AreDrawnAndTurnGreyWhenDisabled()
        {
            ButtonEx button = new ButtonEx { Size = new Size(200, 60), Text = "text", ImageDirection = ImageDirection.Left };
            using (Ui.Show(button))
            {
                Rectangle text = Box(Ui.Paint(button), IsInk);
                button.ButtonTitle = "Title";
                Rectangle withTitle = Box(Ui.Paint(button), IsInk);
                Assert.True(withTitle.Top < text.Top, "title above the text: " + text + ", " + withTitle);
                // Near-black pixels come only from the enabled text. After disabling, none remain,
                // yet the IsInk box stays the same, so only the colour changes and the layout does
                // not.
                Func<Color, bool> black = c => c.R < 60 && c.G < 60 && c.B < 60;
                Assert.NotEqual(Rectangle.Empty, Box(Ui.Paint(button), black));
                button.Enabled = false;
                Assert.Equal(Rectangle.Empty, Box(Ui.Paint(button), black));
                Assert.Equal(withTitle, Box(Ui.Paint(button), IsInk));
            }
        }

        [Fact]
        public void ColourSetters_DeriveBorderColoursThroughColorHelper()
        {
            // No Ui.Show call is made, because the border colours are asserted straight after each
            // setter without any painting.
            ButtonEx button = new ButtonEx();
            // A light colour gets brightness 30 at alpha 100.
            button.InitialColor = Color.FromArgb(186, 209, 240);
            // ColorHelper arithmetic gives the expected value. The maximum channel 240 becomes 0.3
            // × 255 = 76.5, rounding to 76; saturation 54 / 240 = 0.225 gives a minimum of 59.3,
            // rounding to 59; the hue of 214.4 falls in sector 3, where green falls to 66.6,
            // rounding to 67.
            Assert.Equal(100, button.InitialColorRBorder.A);
            Ui.Near(Color.FromArgb(59, 67, 76), button.InitialColorRBorder, 1);
            // A dark colour gets brightness 60.
            button.MouseDownColor = Color.FromArgb(0, 40, 120);
            // Brightness 60 gives a maximum of 153 and saturation 1 gives a minimum of 0. The hue
            // of 220 places green at 153 × (1 − 0.667) = 51, giving (0, 51, 153).
            Ui.Near(Color.FromArgb(0, 51, 153), button.MouseDownColorRBorder, 1);
            // A transparent colour gives a transparent border, and the hover border follows it.
            button.InitialColor = Color.Transparent;
            Assert.Equal(0, button.InitialColorRBorder.A);
            button.MouseEnterColor = Color.FromArgb(255, 214, 78);
            Assert.Equal(0, button.MouseEnterColorRBorder.A);
        }

        [Fact]
        public void RefreshStyle_AppliesTheWholeButtonStyle()
        {
            ButtonStyle style = new ButtonStyle
            {
                InitialBackColor = Color.FromArgb(10, 120, 30),
                InitialBorderColor = Color.FromArgb(1, 2, 3),
                MouseEnterBackColor = Color.FromArgb(40, 50, 60),
                MouseEnterBorderColor = Color.FromArgb(4, 5, 6),
                MouseDownBackColor = Color.FromArgb(70, 80, 90),
                MouseDownBorderColor = Color.FromArgb(7, 8, 9),
                TitleColor = Color.Blue,
                ForeColor = Color.Red,
            };
            ButtonEx button = NewButton();
            using (Ui.Show(button))
            {
                // RefreshStyle is called on a button that is already shown, so it must update a
                // live button.
                button.RefreshStyle(style);
                Assert.Equal(new[] { style.InitialBackColor, style.InitialBorderColor, style.MouseEnterBackColor, style.MouseEnterBorderColor, style.MouseDownBackColor, style.MouseDownBorderColor, style.TitleColor, style.ForeColor },
                    new[] { button.InitialColor, button.InitialColorRBorder, button.MouseEnterColor, button.MouseEnterColorRBorder, button.MouseDownColor, button.MouseDownColorRBorder, button.TitleColor, button.ForeColor });
                Ui.Near(style.InitialBackColor, Face(button));
            }
        }

        // Text, its underline and its grey when disabled are all darker than the lightest face.
        private static bool IsInk(Color color)
        {
            // White sums to 765 and a (186, 209, 240) face sums to 635, both above 560, so neither
            // counts as ink.
            return color.R + color.G + color.B < 560;
        }

        /// <summary>
        /// The smallest rectangle that holds every pixel inside the border that matches.
        /// </summary>
        private static Rectangle Box(Bitmap bitmap, Func<Color, bool> matches)
        {
            // The box stays Rectangle.Empty when nothing matches, and the disabled case relies on
            // that to show no black is left.
            Rectangle box = Rectangle.Empty;
            // The 3-pixel margin on every side keeps border and corner pixels out of the
            // measurement.
            for (int y = 3; y < bitmap.Height - 3; y++)
                for (int x = 3; x < bitmap.Width - 3; x++)
                    if (matches(bitmap.GetPixel(x, y)))
                        box = box.IsEmpty ? new Rectangle(x, y, 1, 1) : Rectangle.Union(box, new Rectangle(x, y, 1, 1));
            return box;
        }
    }
}
