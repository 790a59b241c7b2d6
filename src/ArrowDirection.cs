/*
 * Enumerates three arrow options: no arrow, pointing right, or pointing down.
 */
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace LanteFen.WinformComponents
{
    public enum ArrowDirection
    {
        None,

        PointToRight,

        PointToDown,
    }
}
