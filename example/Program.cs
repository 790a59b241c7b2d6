/*
 * Builds and runs a demo window. A single professional renderer draws the menu strip, the tool
 * strip and the status strip; that renderer uses a FreeColorTable built over a StripStyle. A row
 * of ButtonEx controls shows the button's options: kept press, a split part with a drop menu, an
 * image with a title, a ButtonStyle, text broken at a backslash-n, and the disabled state. Every
 * menu item, tool item and button shares one click handler, which writes the sender's text into
 * the status label. Below the buttons, a grid has a date column whose cells are
 * DataGridViewDateTimeCell.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LanteFen.WinformComponents.Renderer;
using LanteFen.WinformComponents.Style;

namespace LanteFen.WinformComponents.Example
{
    /// <summary>
    /// One form with every control of the library on it; a click shows its text in the status strip.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on its UI thread for features such as
        /// the clipboard and common dialogs.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // This runs before CreateForm builds any control, so every control is created with
            // visual styles on.
            Application.EnableVisualStyles();
            // The message loop runs until the form closes, which the Exit item triggers through
            // form.Close.
            Application.Run(CreateForm());
        }

        private static Form CreateForm()
        {
            Form form = new Form { Text = "LanteFen.WinformComponents", ClientSize = new Size(660, 420) };
            // The three strips share this one renderer instance, so they all draw from the same
            // color table.
            ToolStripProfessionalRenderer renderer = new ToolStripProfessionalRenderer(new FreeColorTable(new StripStyle()));

            ToolStripStatusLabel label = new ToolStripStatusLabel("Ready");
            StatusStrip status = new StatusStrip { Renderer = renderer };
            status.Items.Add(label);
            // Strip items are not controls, so the handler reads Text through ToolStripItem for
            // menu and tool items and through Control for the buttons.
            EventHandler show = (sender, e) => label.Text = sender is ToolStripItem ? ((ToolStripItem)sender).Text : ((Control)sender).Text;

            MenuStrip menu = new MenuStrip { Renderer = renderer };
            menu.Items.Add(new ToolStripMenuItem("&File", null, new ToolStripMenuItem("Open", null, show), new ToolStripMenuItem("Exit", null, (sender, e) => form.Close())));
            ToolStrip tool = new ToolStrip { Renderer = renderer };
            // This Add overload creates a tool item with the given text, no image and show as its
            // click handler.
            tool.Items.Add("Tool", null, show);

            ContextMenuStrip splitMenu = new ContextMenuStrip();
            splitMenu.Items.Add("Split item", null, show);
            ButtonEx styled = new ButtonEx { Name = "styled", Text = "Styled" };
            styled.RefreshStyle(new ButtonStyle());
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 130, Padding = new Padding(6) };
            // keepA and keepB share this panel, so pressing one releases the other. The lines
            // button's string holds a literal backslash followed by n, not a newline character;
            // ButtonEx breaks the line at that pair.
            buttons.Controls.AddRange(new Control[]
            {
                new ButtonEx { Name = "keepA", Text = "Keep A", KeepPress = true },
                new ButtonEx { Name = "keepB", Text = "Keep B", KeepPress = true },
                new ButtonEx { Name = "split", Text = "Split", Width = 110, ShowSplit = true, SplitDistance = 26, ArrowDirection = ArrowDirection.PointToDown, ContextMenuStrip = splitMenu },
                new ButtonEx { Name = "image", Text = "with image", ButtonTitle = "Title", Image = SystemIcons.Information.ToBitmap(), ImageSize = new Size(28, 28), UseMnemonic = false, Size = new Size(160, 48) },
                styled,
                new ButtonEx { Name = "lines", Text = "&Multi\\nline", Size = new Size(100, 48) },
                new ButtonEx { Name = "disabled", Text = "Disabled", Enabled = false },
            });
            foreach (Control button in buttons.Controls)
                button.Click += show;

            DataGridView grid = new DataGridView { Dock = DockStyle.Fill };
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Task" });
            // The column copies DataGridViewDateTimeCell as the template for each row's cell.
            grid.Columns.Add(new DataGridViewColumn(new DataGridViewDateTimeCell()) { HeaderText = "Date" });
            grid.Rows.Add("Write", new DateTime(2026, 1, 5));
            grid.Rows.Add("Review", new DateTime(2026, 2, 14));
            grid.Rows.Add("Ship", new DateTime(2026, 3, 31));

            // Docking works from the end of the collection. The status strip takes the bottom, the
            // menu takes the top, the tool strip goes under the menu and the buttons under the
            // tool strip, and the grid, listed first, fills what is left.
            form.Controls.AddRange(new Control[] { grid, buttons, tool, menu, status });
            // Registering the menu as the form's main menu lets Alt and the &File mnemonic
            // activate it.
            form.MainMenuStrip = menu;
            return form;
        }
    }
}
