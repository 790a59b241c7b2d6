/*
 * Enumerates six arc placements: none, all sides, or one of left, right, top, bottom.
 */
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace LanteFen.WinformComponents
{
    public enum ArcDirection
    {
        None,

        All,

        Left,

        Right,

        Top,

        Bottom,
    }
}
