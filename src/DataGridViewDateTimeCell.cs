/*
 * Defines a text-box grid cell that holds DateTime values and is edited through
 * DataGridViewDateTimeEditingControl, which the grid creates from EditType before calling
 * InitializeEditingControl.
 */
using System;
using System.Windows.Forms;

namespace LanteFen.WinformComponents
{
    public class DataGridViewDateTimeCell :DataGridViewTextBoxCell
    {
        public DataGridViewDateTimeCell() : base()
        {
            // Format "d" displays the culture's short date pattern, so the time of day is hidden.
            this.Style.Format = "d";
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // 设置初始值
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            DataGridViewDateTimeEditingControl ctl = this.DataGridView.EditingControl as DataGridViewDateTimeEditingControl;
            // A null, DBNull or any non-DateTime value falls back to DefaultNewRowValue, which is
            // DateTime.Now at the moment of the call.
            ctl.Value = this.Value is DateTime ? (DateTime)this.Value : (DateTime)this.DefaultNewRowValue;
        }

        public override Type EditType
        {
            get
            {
                // 设置编辑控件
                return typeof(DataGridViewDateTimeEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {
                // 设置值类型
                return typeof(DateTime);
            }
        }

        public override object DefaultNewRowValue
        {
            get
            {
                //当单元格用于预输入行时设置默认值
                return DateTime.Now;
            }
        }
    }
}
