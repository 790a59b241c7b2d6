/*
 * Supplies each color that a professional renderer asks for from a dictionary filled by a derived
 * class, and falls back to the system's professional color for any key the dictionary lacks. Each
 * overridden property passes its own key and the base class's value to FromKnownColor. On its
 * first call, FromKnownColor builds the dictionary by calling the virtual InitColors once, then
 * keeps that dictionary for the object's lifetime. A derived class only overrides InitColors, and
 * no setup call is needed first, because the dictionary is created on demand at the first color
 * read.
 */
using System.Collections.Generic;
using System.Drawing;

namespace LanteFen.WinformComponents.Renderer
{
    /// <summary>
    /// Professional color table whose colors come from a table that a derived class fills in
    /// InitColors. A color that the table does not hold is the system's professional color.
    /// </summary>
    public class ProfessionalColorTable : System.Windows.Forms.ProfessionalColorTable
    {
        /// <summary>
        /// This stays null until the first color is read. After that it is never rebuilt, so
        /// whatever InitColors wrote on that first call stays for the life of the table.
        /// </summary>
        private Dictionary<KnownColors, Color> _rgbTable;

        /// <summary>
        /// The colors that InitColors can set. MenuItemText and StatusStripText have no property
        /// on the system's table; they are held here for the strips' text.
        /// </summary>
        public enum KnownColors
        {
            /// <summary>
            /// The override reading each key bears the same name as the key. Lookups go by enum
            /// member, not by numeric value, so adding or reordering members does not change what
            /// any property returns.
            /// </summary>
            ButtonPressedGradientBegin,
            ButtonPressedGradientEnd,
            ButtonPressedGradientMiddle,
            ButtonSelectedBorder,
            ButtonSelectedGradientBegin,
            ButtonSelectedGradientEnd,
            ButtonSelectedGradientMiddle,
            ButtonSelectedHighlightBorder,
            CheckBackground,
            CheckSelectedBackground,
            /// <summary>
            /// GripDark and GripLight are read separately, so a table that writes only one of them
            /// draws the grip with one custom color and one system color.
            /// </summary>
            GripDark,
            GripLight,
            ImageMarginGradientBegin,
            MenuBorder,
            MenuItemBorder,
            MenuItemPressedGradientBegin,
            MenuItemPressedGradientEnd,
            MenuItemPressedGradientMiddle,
            MenuItemSelected,
            MenuItemSelectedGradientBegin,
            MenuItemSelectedGradientEnd,
            MenuItemText,
            /// <summary>
            /// MenuStripGradientBegin and MenuStripGradientEnd fall back independently; setting
            /// only Begin gives a gradient from the custom color to the system's End color.
            /// </summary>
            MenuStripGradientBegin,
            MenuStripGradientEnd,
            OverflowButtonGradientBegin,
            OverflowButtonGradientEnd,
            OverflowButtonGradientMiddle,
            RaftingContainerGradientBegin,
            RaftingContainerGradientEnd,
            /// <summary>
            /// SeparatorDark and SeparatorLight are separate keys, so a table must write both to
            /// replace the separator's two colors fully.
            /// </summary>
            SeparatorDark,
            SeparatorLight,
            StatusStripGradientBegin,
            StatusStripGradientEnd,
            StatusStripText,
            ToolStripBorder,
            ToolStripContentPanelGradientBegin,
            ToolStripContentPanelGradientEnd,
            ToolStripDropDownBackground,
            ToolStripGradientBegin,
            ToolStripGradientEnd,
            ToolStripGradientMiddle,
            ToolStripPanelGradientBegin,
            ToolStripPanelGradientEnd,
        }

        /// <summary>
        /// Writes the colors of this table by key; the base writes none.
        /// </summary>
        protected virtual void InitColors(ref Dictionary<KnownColors, Color> rgbTable)
        {
        }

        /// <summary>
        /// The table is built on first use, so InitColors runs after the derived constructor.
        /// </summary>
        private Color FromKnownColor(KnownColors key, Color systemColor)
        {
            // Only the first call finds the field null. Every later call goes straight to the
            // lookup, whichever property triggered the build.
            if (_rgbTable == null)
            {
                // The dictionary is built in a local and stored in the field only after InitColors
                // returns, so the field never holds a half-filled table. Because the parameter is
                // passed by ref, an override may hand back a dictionary of its own instead of
                // filling this one.
                Dictionary<KnownColors, Color> rgbTable = new Dictionary<KnownColors, Color>();
                InitColors(ref rgbTable);
                _rgbTable = rgbTable;
            }
            // Any key that InitColors did not write returns the system color passed in. For
            // example, a table that writes only MenuBorder returns its own MenuBorder and the
            // system's ToolStripBorder.
            Color color;
            return _rgbTable.TryGetValue(key, out color) ? color : systemColor;
        }

        /// <summary>
        /// The argument is evaluated on every call, so the base value is read even when the table
        /// holds the key and is then dropped. Each getter below follows the same pattern: its own
        /// key, with the base property as the fallback. Any property of the system table not
        /// overridden here ignores the dictionary entirely.
        /// </summary>
        public override Color ButtonPressedGradientBegin { get { return FromKnownColor(KnownColors.ButtonPressedGradientBegin, base.ButtonPressedGradientBegin); } }
        public override Color ButtonPressedGradientEnd { get { return FromKnownColor(KnownColors.ButtonPressedGradientEnd, base.ButtonPressedGradientEnd); } }
        /// <summary>
        /// The pressed-button gradient has three stops, Begin, Middle and End, and each falls back
        /// on its own; a table must write all three for the pressed gradient to be fully custom.
        /// </summary>
        public override Color ButtonPressedGradientMiddle { get { return FromKnownColor(KnownColors.ButtonPressedGradientMiddle, base.ButtonPressedGradientMiddle); } }
        public override Color ButtonSelectedBorder { get { return FromKnownColor(KnownColors.ButtonSelectedBorder, base.ButtonSelectedBorder); } }
        public override Color ButtonSelectedGradientBegin { get { return FromKnownColor(KnownColors.ButtonSelectedGradientBegin, base.ButtonSelectedGradientBegin); } }
        public override Color ButtonSelectedGradientEnd { get { return FromKnownColor(KnownColors.ButtonSelectedGradientEnd, base.ButtonSelectedGradientEnd); } }
        /// <summary>
        /// The selected-button gradient has the same three independent stops as the pressed one.
        /// </summary>
        public override Color ButtonSelectedGradientMiddle { get { return FromKnownColor(KnownColors.ButtonSelectedGradientMiddle, base.ButtonSelectedGradientMiddle); } }
        public override Color ButtonSelectedHighlightBorder { get { return FromKnownColor(KnownColors.ButtonSelectedHighlightBorder, base.ButtonSelectedHighlightBorder); } }
        public override Color CheckBackground { get { return FromKnownColor(KnownColors.CheckBackground, base.CheckBackground); } }
        public override Color CheckSelectedBackground { get { return FromKnownColor(KnownColors.CheckSelectedBackground, base.CheckSelectedBackground); } }
        public override Color GripDark { get { return FromKnownColor(KnownColors.GripDark, base.GripDark); } }
        public override Color GripLight { get { return FromKnownColor(KnownColors.GripLight, base.GripLight); } }
        public override Color ImageMarginGradientBegin { get { return FromKnownColor(KnownColors.ImageMarginGradientBegin, base.ImageMarginGradientBegin); } }
        /// <summary>
        /// Each line passes the enum member spelled like its property. A mismatched key would make
        /// this property return another color's value without any error.
        /// </summary>
        public override Color MenuBorder { get { return FromKnownColor(KnownColors.MenuBorder, base.MenuBorder); } }
        public override Color MenuItemBorder { get { return FromKnownColor(KnownColors.MenuItemBorder, base.MenuItemBorder); } }
        public override Color MenuItemPressedGradientBegin { get { return FromKnownColor(KnownColors.MenuItemPressedGradientBegin, base.MenuItemPressedGradientBegin); } }
        public override Color MenuItemPressedGradientEnd { get { return FromKnownColor(KnownColors.MenuItemPressedGradientEnd, base.MenuItemPressedGradientEnd); } }
        /// <summary>
        /// The menu item's pressed gradient has the same three independent stops, so writing only
        /// some of them mixes custom and system colors.
        /// </summary>
        public override Color MenuItemPressedGradientMiddle { get { return FromKnownColor(KnownColors.MenuItemPressedGradientMiddle, base.MenuItemPressedGradientMiddle); } }
        public override Color MenuItemSelected { get { return FromKnownColor(KnownColors.MenuItemSelected, base.MenuItemSelected); } }
        public override Color MenuItemSelectedGradientBegin { get { return FromKnownColor(KnownColors.MenuItemSelectedGradientBegin, base.MenuItemSelectedGradientBegin); } }
        public override Color MenuItemSelectedGradientEnd { get { return FromKnownColor(KnownColors.MenuItemSelectedGradientEnd, base.MenuItemSelectedGradientEnd); } }
        public override Color MenuStripGradientBegin { get { return FromKnownColor(KnownColors.MenuStripGradientBegin, base.MenuStripGradientBegin); } }
        public override Color MenuStripGradientEnd { get { return FromKnownColor(KnownColors.MenuStripGradientEnd, base.MenuStripGradientEnd); } }
        public override Color OverflowButtonGradientBegin { get { return FromKnownColor(KnownColors.OverflowButtonGradientBegin, base.OverflowButtonGradientBegin); } }
        public override Color OverflowButtonGradientEnd { get { return FromKnownColor(KnownColors.OverflowButtonGradientEnd, base.OverflowButtonGradientEnd); } }
        /// <summary>
        /// The overflow button has a Middle stop as well, which falls back separately from Begin
        /// and End.
        /// </summary>
        public override Color OverflowButtonGradientMiddle { get { return FromKnownColor(KnownColors.OverflowButtonGradientMiddle, base.OverflowButtonGradientMiddle); } }
        public override Color RaftingContainerGradientBegin { get { return FromKnownColor(KnownColors.RaftingContainerGradientBegin, base.RaftingContainerGradientBegin); } }
        public override Color RaftingContainerGradientEnd { get { return FromKnownColor(KnownColors.RaftingContainerGradientEnd, base.RaftingContainerGradientEnd); } }
        public override Color SeparatorDark { get { return FromKnownColor(KnownColors.SeparatorDark, base.SeparatorDark); } }
        public override Color SeparatorLight { get { return FromKnownColor(KnownColors.SeparatorLight, base.SeparatorLight); } }
        /// <summary>
        /// StatusStripGradientBegin and StatusStripGradientEnd form the status strip's background.
        /// Writing only one mixes a custom color with a system color in the same gradient.
        /// </summary>
        public override Color StatusStripGradientBegin { get { return FromKnownColor(KnownColors.StatusStripGradientBegin, base.StatusStripGradientBegin); } }
        public override Color StatusStripGradientEnd { get { return FromKnownColor(KnownColors.StatusStripGradientEnd, base.StatusStripGradientEnd); } }
        public override Color ToolStripBorder { get { return FromKnownColor(KnownColors.ToolStripBorder, base.ToolStripBorder); } }
        public override Color ToolStripContentPanelGradientBegin { get { return FromKnownColor(KnownColors.ToolStripContentPanelGradientBegin, base.ToolStripContentPanelGradientBegin); } }
        public override Color ToolStripContentPanelGradientEnd { get { return FromKnownColor(KnownColors.ToolStripContentPanelGradientEnd, base.ToolStripContentPanelGradientEnd); } }
        /// <summary>
        /// The drop-down background is a single color rather than a gradient, so one key fully
        /// replaces it.
        /// </summary>
        public override Color ToolStripDropDownBackground { get { return FromKnownColor(KnownColors.ToolStripDropDownBackground, base.ToolStripDropDownBackground); } }
        public override Color ToolStripGradientBegin { get { return FromKnownColor(KnownColors.ToolStripGradientBegin, base.ToolStripGradientBegin); } }
        public override Color ToolStripGradientEnd { get { return FromKnownColor(KnownColors.ToolStripGradientEnd, base.ToolStripGradientEnd); } }
        /// <summary>
        /// ToolStripGradientMiddle falls back independently of Begin and End, like the other
        /// three-stop gradients.
        /// </summary>
        public override Color ToolStripGradientMiddle { get { return FromKnownColor(KnownColors.ToolStripGradientMiddle, base.ToolStripGradientMiddle); } }
        public override Color ToolStripPanelGradientBegin { get { return FromKnownColor(KnownColors.ToolStripPanelGradientBegin, base.ToolStripPanelGradientBegin); } }
        /// <summary>
        /// This is the last override. The text keys in the enum have no property reading them in
        /// this class.
        /// </summary>
        public override Color ToolStripPanelGradientEnd { get { return FromKnownColor(KnownColors.ToolStripPanelGradientEnd, base.ToolStripPanelGradientEnd); } }
    }
}
