/*
 * Enumerates four color choices: red, green, blue, or none.
 */
using System.Windows.Forms;

namespace LanteFen.WinformComponents.Util
{
    public enum ColorChoice
    {
        Red,

        Green,

        Blue,

        None
    }
}
