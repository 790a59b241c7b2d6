/*
 * Provides tool strip, menu and status strip colors taken from a StripStyle object rather than
 * fixed values. The constructor only stores the style. The InitColors override later copies the
 * style's colors into the base table's color dictionary, one KnownColors key per matching
 * StripStyle property. As a result, whatever reads colors from this table sees the style's values.
 */
using System.Collections.Generic;
using System.Drawing;
using LanteFen.WinformComponents.Style;
using System.Windows.Forms;
namespace LanteFen.WinformComponents.Renderer
{
    /// <summary>
    /// InitColors is an override, so the base class decides when it runs. The style's colors are
    /// read at that point, not when the table is constructed.
    /// </summary>
    public class FreeColorTable : ProfessionalColorTable
    {
        /// <summary>
        /// Source of every color written in InitColors. It is set once by the constructor and never
        /// reassigned.
        /// </summary>
        private StripStyle _stripStyle;

        /// <summary>
        /// Stores the style without checking the argument. Nothing is read from it until InitColors
        /// runs.
        /// </summary>
        public FreeColorTable(StripStyle stripStyle)
        {
            _stripStyle = stripStyle;
        }

        /// <summary>
        /// Each assignment uses the dictionary indexer, which adds a missing key and replaces any
        /// value already present. Keys not assigned below keep whatever the dictionary held before.
        /// The ref parameter is never reassigned, so all changes land in the dictionary the caller
        /// passed in.
        /// </summary>
        protected override void InitColors(ref Dictionary<KnownColors, Color> rgbTable)
        {
            // Pressed and selected button gradients each have begin, middle and end stops. Every
            // stop is copied from the StripStyle property of the same name.
            rgbTable[KnownColors.ButtonPressedGradientBegin] = _stripStyle.ButtonPressedGradientBegin;
            rgbTable[KnownColors.ButtonPressedGradientEnd] = _stripStyle.ButtonPressedGradientEnd;
            rgbTable[KnownColors.ButtonPressedGradientMiddle] = _stripStyle.ButtonPressedGradientMiddle;
            rgbTable[KnownColors.ButtonSelectedBorder] = _stripStyle.ButtonSelectedBorder;
            rgbTable[KnownColors.ButtonSelectedGradientBegin] = _stripStyle.ButtonSelectedGradientBegin;
            rgbTable[KnownColors.ButtonSelectedGradientEnd] = _stripStyle.ButtonSelectedGradientEnd;
            rgbTable[KnownColors.ButtonSelectedGradientMiddle] = _stripStyle.ButtonSelectedGradientMiddle;
            rgbTable[KnownColors.ButtonSelectedHighlightBorder] = _stripStyle.ButtonSelectedHighlightBorder;
            rgbTable[KnownColors.CheckBackground] = _stripStyle.CheckBackground;
            rgbTable[KnownColors.CheckSelectedBackground] = _stripStyle.CheckSelectedBackground;
            rgbTable[KnownColors.GripDark] = _stripStyle.GripDark;
            rgbTable[KnownColors.GripLight] = _stripStyle.GripLight;
            // Only the begin stop of the image margin gradient comes from the style. Any other
            // image margin entries keep their existing values.
            rgbTable[KnownColors.ImageMarginGradientBegin] = _stripStyle.ImageMarginGradientBegin;
            rgbTable[KnownColors.MenuBorder] = _stripStyle.MenuBorder;
            rgbTable[KnownColors.MenuItemBorder] = _stripStyle.MenuItemBorder;
            rgbTable[KnownColors.MenuItemPressedGradientBegin] = _stripStyle.MenuItemPressedGradientBegin;
            rgbTable[KnownColors.MenuItemPressedGradientEnd] = _stripStyle.MenuItemPressedGradientEnd;
            rgbTable[KnownColors.MenuItemPressedGradientMiddle] = _stripStyle.MenuItemPressedGradientMiddle;
            rgbTable[KnownColors.MenuItemSelected] = _stripStyle.MenuItemSelected;
            rgbTable[KnownColors.MenuItemSelectedGradientBegin] = _stripStyle.MenuItemSelectedGradientBegin;
            rgbTable[KnownColors.MenuItemSelectedGradientEnd] = _stripStyle.MenuItemSelectedGradientEnd;
            // Text colors for menu items and the status strip are set here along with the
            // background colors, so one style covers both text and fill.
            rgbTable[KnownColors.MenuItemText] = _stripStyle.MenuItemText;
            rgbTable[KnownColors.MenuStripGradientBegin] = _stripStyle.MenuStripGradientBegin;
            rgbTable[KnownColors.MenuStripGradientEnd] = _stripStyle.MenuStripGradientEnd;
            rgbTable[KnownColors.OverflowButtonGradientBegin] = _stripStyle.OverflowButtonGradientBegin;
            rgbTable[KnownColors.OverflowButtonGradientEnd] = _stripStyle.OverflowButtonGradientEnd;
            rgbTable[KnownColors.OverflowButtonGradientMiddle] = _stripStyle.OverflowButtonGradientMiddle;
            rgbTable[KnownColors.RaftingContainerGradientBegin] = _stripStyle.RaftingContainerGradientBegin;
            rgbTable[KnownColors.RaftingContainerGradientEnd] = _stripStyle.RaftingContainerGradientEnd;
            rgbTable[KnownColors.SeparatorDark] = _stripStyle.SeparatorDark;
            rgbTable[KnownColors.SeparatorLight] = _stripStyle.SeparatorLight;
            rgbTable[KnownColors.StatusStripGradientBegin] = _stripStyle.StatusStripGradientBegin;
            rgbTable[KnownColors.StatusStripGradientEnd] = _stripStyle.StatusStripGradientEnd;
            rgbTable[KnownColors.StatusStripText] = _stripStyle.StatusStripText;
            rgbTable[KnownColors.ToolStripBorder] = _stripStyle.ToolStripBorder;
            rgbTable[KnownColors.ToolStripContentPanelGradientBegin] = _stripStyle.ToolStripContentPanelGradientBegin;
            rgbTable[KnownColors.ToolStripContentPanelGradientEnd] = _stripStyle.ToolStripContentPanelGradientEnd;
            rgbTable[KnownColors.ToolStripDropDownBackground] = _stripStyle.ToolStripDropDownBackground;
            rgbTable[KnownColors.ToolStripGradientBegin] = _stripStyle.ToolStripGradientBegin;
            rgbTable[KnownColors.ToolStripGradientEnd] = _stripStyle.ToolStripGradientEnd;
            rgbTable[KnownColors.ToolStripGradientMiddle] = _stripStyle.ToolStripGradientMiddle;
            rgbTable[KnownColors.ToolStripPanelGradientBegin] = _stripStyle.ToolStripPanelGradientBegin;
            // This is the last key written. The style must supply a value for every property read
            // above.
            rgbTable[KnownColors.ToolStripPanelGradientEnd] = _stripStyle.ToolStripPanelGradientEnd;
            
        }
    }
}
