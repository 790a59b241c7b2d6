/*
 * Enumerates three mouse interaction states, declared in the order enter, leave, press.
 */
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace LanteFen.WinformComponents
{
    public enum CurrentMode
    {
        //鼠标移入
        MouseEnter,

        //鼠标离开
        MouseLeave,

        //鼠标按下
        MouseDown
    }
}
