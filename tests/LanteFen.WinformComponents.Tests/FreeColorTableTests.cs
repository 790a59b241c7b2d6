/*
 * Checks that FreeColorTable, handed to ToolStripProfessionalRenderer, paints menu and tool strips
 * in a StripStyle's colours. It also checks that the renderer's table returns each StripStyle
 * colour from the same-named ProfessionalColorTable property, while the other entries keep the
 * system values.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using LanteFen.WinformComponents.Renderer;
using LanteFen.WinformComponents.Style;
using Xunit;

namespace LanteFen.WinformComponents.Tests
{
    public class FreeColorTableTests
    {
        [Fact]
        public void Strips_AreDrawnInTheStripStyleColours()
        {
            // The menu strip's begin and end colours are equal, so its gradient is one flat colour
            // that can be matched exactly.
            StripStyle style = new StripStyle
            {
                MenuStripGradientBegin = Color.FromArgb(0, 0, 40),
                MenuStripGradientEnd = Color.FromArgb(0, 0, 40),
                ToolStripGradientBegin = Color.FromArgb(40, 0, 0),
                ToolStripBorder = Color.FromArgb(90, 90, 0),
            };
            ToolStripProfessionalRenderer renderer = new ToolStripProfessionalRenderer(new FreeColorTable(style));
            MenuStrip menu = new MenuStrip { Renderer = renderer };
            menu.Items.Add(new ToolStripMenuItem("File", null, new ToolStripMenuItem("Open")));
            ToolStrip tool = new ToolStrip { Renderer = renderer };
            tool.Items.Add("Tool");
            using (Ui.Show(tool, menu))
            {
                // At x = 300 the pixel lies past the File item, so it shows the strip's
                // background.
                Assert.Equal(style.MenuStripGradientBegin, Ui.Paint(menu).GetPixel(300, 10));
                Bitmap toolStrip = Ui.Paint(tool);
                // The top row allows a tolerance of 6, because the gradient may already blend
                // toward its end colour there.
                Ui.Near(style.ToolStripGradientBegin, toolStrip.GetPixel(300, 0), 6);
                // The bottom row of the tool strip is its border line.
                Assert.Equal(style.ToolStripBorder, toolStrip.GetPixel(300, tool.Height - 1));
            }
        }

        [Fact]
        public void ColorTable_GivesEveryStyleColourAndKeepsTheSystemsForTheRest()
        {
            // A distinct colour for each property, so that no two entries can be swapped unseen.
            StripStyle style = new StripStyle();
            // Property i gets the colour (i, 2i, 3i), so no two are alike. 3i must stay at most
            // 255 and each public property must take a Color, or SetValue throws.
            int i = 1;
            foreach (PropertyInfo property in typeof(StripStyle).GetProperties())
                property.SetValue(style, Color.FromArgb(i, 2 * i, 3 * i++));
            ToolStripProfessionalRenderer renderer = new ToolStripProfessionalRenderer(new FreeColorTable(style));
            int compared = 0;
            foreach (PropertyInfo property in typeof(StripStyle).GetProperties())
            {
                // StripStyle properties that have no same-named table property are skipped and
                // left out of the count.
                PropertyInfo tableProperty = typeof(System.Windows.Forms.ProfessionalColorTable).GetProperty(property.Name);
                if (tableProperty == null)
                    continue;
                Assert.Equal(property.GetValue(style), tableProperty.GetValue(renderer.ColorTable));
                compared++;
            }
            Assert.Equal(41, compared);
            // ImageMarginGradientEnd is not overridden, so it matches a fresh default table.
            Assert.Equal(new System.Windows.Forms.ProfessionalColorTable().ImageMarginGradientEnd, renderer.ColorTable.ImageMarginGradientEnd);
        }
    }
}
