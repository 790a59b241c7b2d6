/*
 * Enumerates four image placement sides: top, bottom, left and right.
 */
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace LanteFen.WinformComponents
{
    public enum ImageDirection
    {
        //在上
        Top,

        //在下
        Bottom,

        //在左
        Left,

        //在右
        Right
    }
}
