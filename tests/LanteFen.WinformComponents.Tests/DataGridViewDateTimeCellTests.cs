/*
 * Puts a DataGridViewDateTimeCell column on a shown grid and checks how the cell and its editing
 * control format, parse and commit dates. It also checks that the control marks the grid's cell
 * dirty and how keys are split between the control and the grid.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace LanteFen.WinformComponents.Tests
{
    public class DataGridViewDateTimeCellTests
    {
        /// <summary>
        /// Records what the editing control tells the grid; Mono's grid only repaints the cell.
        /// </summary>
        private class RecordingGrid : DataGridView
        {
            /// <summary>
            /// Holds the last value passed to NotifyCurrentCellDirty and stays false until
            /// something calls it.
            /// </summary>
            public bool NotifiedDirty;

            public override void NotifyCurrentCellDirty(bool dirty)
            {
                NotifiedDirty = dirty;
                base.NotifyCurrentCellDirty(dirty);
            }
        }

        private static RecordingGrid NewGrid()
        {
            RecordingGrid grid = new RecordingGrid();
            // The date cell is the column's cell template, so every row gets one, the new row
            // included.
            grid.Columns.Add(new DataGridViewColumn(new DataGridViewDateTimeCell()) { Name = "Date" });
            // The stored value has a time of day, which the short-date display must drop.
            grid.Rows.Add(new DateTime(2024, 5, 17, 13, 45, 0));
            return grid;
        }

        [Fact]
        public void Column_ShowsShortDatesAndTakesThePickedDate()
        {
            RecordingGrid grid = NewGrid();
            using (Ui.Show(grid))
            {
                DataGridViewCell cell = grid.Rows[0].Cells[0];
                Assert.Equal(typeof(DateTime), cell.ValueType);
                Assert.Equal(typeof(DataGridViewDateTimeEditingControl), cell.EditType);
                Assert.Equal(new DateTime(2024, 5, 17).ToString("d"), cell.FormattedValue);
                DateTime before = DateTime.Now;
                // The new row's default value is the current time, so it must fall between the two
                // clock reads.
                object newRowValue = grid.Rows[grid.NewRowIndex].Cells[0].Value;
                Assert.InRange((DateTime)newRowValue, before, DateTime.Now);

                // The grid commits an edit by parsing the editing control's formatted value.
                DataGridViewDateTimeEditingControl picker = new DataGridViewDateTimeEditingControl();
                picker.Value = new DateTime(2025, 1, 2, 8, 30, 0);
                // Null converters let the cell use its defaults, and the 8:30 time is lost because
                // the picker's formatted value holds only the short date.
                object committed = cell.ParseFormattedValue(picker.GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Commit), cell.InheritedStyle, null, null);
                Assert.Equal(new DateTime(2025, 1, 2), committed);
            }
        }

        [Fact]
        public void EditingControl_FormatsParsesAndMarksTheGridsCellDirty()
        {
            RecordingGrid grid = NewGrid();
            using (Ui.Show(grid))
            {
                grid.CurrentCell = grid.Rows[0].Cells[0];
                DataGridViewDateTimeEditingControl picker = new DataGridViewDateTimeEditingControl { EditingControlDataGridView = grid };
                Assert.Equal(DateTimePickerFormat.Short, picker.Format);
                // The short-date string is parsed in the current culture, and setting it counts as
                // a change.
                picker.EditingControlFormattedValue = new DateTime(2023, 7, 8).ToString("d");
                Assert.Equal(new DateTime(2023, 7, 8), picker.Value.Date);
                Assert.Equal(new DateTime(2023, 7, 8).ToString("d"), picker.EditingControlFormattedValue);
                Assert.True(picker.EditingControlValueChanged);
                Assert.True(grid.NotifiedDirty);
            }
        }

        [Theory]
        [InlineData(Keys.Left, true, true)]
        [InlineData(Keys.PageUp | Keys.Shift, true, true)]
        [InlineData(Keys.Tab, true, false)]
        [InlineData(Keys.A, false, true)]
        public void EditingControl_KeepsTheDateKeysAndLeavesTheRestToTheGrid(Keys key, bool gridWantsKey, bool controlWantsKey)
        {
            // The arrow and PageUp keys stay with the picker even when the grid wants them. Tab
            // goes to the grid when the grid asks for it, and a key the grid declines stays with
            // the picker.
            Assert.Equal(controlWantsKey, new DataGridViewDateTimeEditingControl().EditingControlWantsInputKey(key, gridWantsKey));
        }
    }
}
