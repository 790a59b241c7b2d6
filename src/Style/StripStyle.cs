/*
 * Holds a palette of colors for painting menu, tool and status strips, kept as plain fields with
 * matching get/set properties. Each new instance starts from the same defaults set in the field
 * initializers, and any property can then be replaced one at a time. Gradients are described by
 * Begin, optional Middle and End stops, alongside single border, text, separator and background
 * colors. Color is a value type, so fields that share a default RGB stay independent once one of
 * them is changed.
 */
using System.Drawing;

namespace LanteFen.WinformComponents.Style
{
    public class StripStyle
    {
        #region Fields

        /// <summary>
        /// FromArgb with three arguments builds an opaque color (alpha 255) from red, green and
        /// blue, each 0 to 255; the pressed-button gradient uses three stops, with Middle at
        /// (251,140,60).
        /// </summary>
        private Color _buttonPressedGradientBegin = Color.FromArgb(248,181,106);
        private Color _buttonPressedGradientEnd = Color.FromArgb(255,208,134);
        private Color _buttonPressedGradientMiddle = Color.FromArgb(251,140,60);
        /// <summary>
        /// ButtonSelectedBorder, ButtonSelectedHighlightBorder and MenuItemBorder all default to
        /// (255,189,105) but are separate fields, so changing one leaves the other two as they
        /// were.
        /// </summary>
        private Color _buttonSelectedBorder = Color.FromArgb(255, 189, 105);
        /// <summary>
        /// The selected-button gradient runs from (255,245,204) through Middle (255,231,162) to End
        /// (255,219,117); its Begin shares a default with MenuItemSelectedGradientBegin.
        /// </summary>
        private Color _buttonSelectedGradientBegin =Color.FromArgb(255,245,204);
        private Color _buttonSelectedGradientEnd = Color.FromArgb(255,219,117);
        private Color _buttonSelectedGradientMiddle = Color.FromArgb(255,231,162);
        private Color _buttonSelectedHighlightBorder = Color.FromArgb(255, 189, 105);
        /// <summary>
        /// CheckBackground and CheckSelectedBackground are separate fills, (255,227,149) and
        /// (254,128,62), one for each named check state.
        /// </summary>
        private Color _checkBackground = Color.FromArgb(255, 227, 149);
        private Color _checkSelectedBackground = Color.FromArgb(254, 128, 62);
        /// <summary>
        /// GripDark defaults to the same (111,157,217) as ToolStripBorder, while GripLight and
        /// SeparatorLight both start as white (255,255,255).
        /// </summary>
        private Color _gripDark = Color.FromArgb(111, 157, 217);
        private Color _gripLight = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// The image margin has a single Begin color, with no End or Middle counterpart declared in
        /// this class.
        /// </summary>
        private Color _imageMarginGradientBegin = Color.FromArgb(202,228,255);
        private Color _menuBorder = Color.FromArgb(152, 187, 213);
        private Color _menuItemBorder = Color.FromArgb(255, 189, 105);
        /// <summary>
        /// The three menu-item pressed stops default to exactly the ToolStripGradientBegin, End and
        /// Middle values: (227,239,255), (152,186,230) and (222,236,255).
        /// </summary>
        private Color _menuItemPressedGradientBegin = Color.FromArgb(227,239,255);
        private Color _menuItemPressedGradientEnd = Color.FromArgb(152,186,230);
        private Color _menuItemPressedGradientMiddle = Color.FromArgb(222,236,255);
        /// <summary>
        /// MenuItemText defaults to black (0,0,0).
        /// </summary>
        private Color _menuItemText = Color.FromArgb(0,0,0);
        /// <summary>
        /// MenuItemSelected is a single color, (255,238,194), kept apart from the Begin/End pair
        /// below, which has no Middle stop.
        /// </summary>
        private Color _menuItemSelected = Color.FromArgb(255,238,194);
        private Color _menuItemSelectedGradientBegin = Color.FromArgb(255,245,204);
        private Color _menuItemSelectedGradientEnd = Color.FromArgb(255,223,132);
        /// <summary>
        /// MenuStripGradientBegin and End are equal at (191,219,255), so a linear blend between
        /// them comes out as one flat color; the rafting container and tool strip panel pairs are
        /// set up the same way with the same value.
        /// </summary>
        private Color _menuStripGradientBegin = Color.FromArgb(191,219,255);
        private Color _menuStripGradientEnd = Color.FromArgb(191, 219, 255);
        /// <summary>
        /// OverflowButton Begin and Middle share (167,204,251), so a three-stop blend stays flat
        /// from Begin to Middle and only changes on the way to End (101,147,207).
        /// </summary>
        private Color _overflowButtonGradientBegin = Color.FromArgb(167,204,251);
        private Color _overflowButtonGradientEnd = Color.FromArgb(101,147,207);
        private Color _overflowButtonGradientMiddle = Color.FromArgb(167,204,251);
        private Color _raftingContainerGradientBegin = Color.FromArgb(191,219,255);
        private Color _raftingContainerGradientEnd = Color.FromArgb(191,219,255);
        /// <summary>
        /// SeparatorDark uses (173,209,255), the same value as StatusStripGradientEnd.
        /// </summary>
        private Color _separatorDark = Color.FromArgb(173,209,255);
        private Color _separatorLight = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// The status strip gradient starts at (227,239,255), the same as ToolStripGradientBegin,
        /// and the status strip text defaults to (21,66,139).
        /// </summary>
        private Color _statusStripGradientBegin = Color.FromArgb(227,239,255);
        private Color _statusStripGradientEnd = Color.FromArgb(173,209,255);
        private Color _statusStripText = Color.FromArgb(21,66,139);
        private Color _toolStripBorder = Color.FromArgb(111, 157, 217);
        /// <summary>
        /// The content panel gradient starts at the menu strip's (191,219,255) but ends at
        /// (101,145,205), so unlike the menu strip pair it is not flat.
        /// </summary>
        private Color _toolStripContentPanelGradientBegin = Color.FromArgb(191,219,255);
        private Color _toolStripContentPanelGradientEnd = Color.FromArgb(101,145,205);
        /// <summary>
        /// The drop-down background defaults to (250,250,250), a separate value from the pure white
        /// used by GripLight and SeparatorLight.
        /// </summary>
        private Color _toolStripDropDownBackground = Color.FromArgb(250, 250, 250);
        /// <summary>
        /// The tool strip gradient has three stops: Begin (227,239,255), End (152,186,230), and a
        /// Middle (222,236,255) that lies close to Begin.
        /// </summary>
        private Color _toolStripGradientBegin = Color.FromArgb(227, 239, 255);
        private Color _toolStripGradientEnd = Color.FromArgb(152, 186, 230);
        private Color _toolStripGradientMiddle = Color.FromArgb(222, 236, 255);
        private Color _toolStripPanelGradientBegin = Color.FromArgb(191, 219, 255);
        private Color _toolStripPanelGradientEnd = Color.FromArgb(191, 219, 255);

        #endregion Fields


        #region Properties

        /// <summary>
        /// Like every property in this class, the getter returns the backing field and the setter
        /// overwrites it with no validation or change event, so callers must read the property
        /// again to pick up a new value.
        /// </summary>
        public Color ButtonPressedGradientBegin
        {
            get
            {
                return _buttonPressedGradientBegin;
            }

            set
            {
                _buttonPressedGradientBegin = value;
            }
        }

        public Color ButtonPressedGradientEnd
        {
            get
            {
                return _buttonPressedGradientEnd;
            }

            set
            {
                _buttonPressedGradientEnd = value;
            }
        }

        /// <summary>
        /// Setting only one stop of a gradient leaves the others at their current values, so Begin,
        /// Middle and End can drift apart from one another.
        /// </summary>
        public Color ButtonPressedGradientMiddle
        {
            get
            {
                return _buttonPressedGradientMiddle;
            }

            set
            {
                _buttonPressedGradientMiddle = value;
            }
        }

        public Color ButtonSelectedBorder
        {
            get
            {
                return _buttonSelectedBorder;
            }

            set
            {
                _buttonSelectedBorder = value;
            }
        }

        public Color ButtonSelectedGradientBegin
        {
            get
            {
                return _buttonSelectedGradientBegin;
            }

            set
            {
                _buttonSelectedGradientBegin = value;
            }
        }

        public Color ButtonSelectedGradientEnd
        {
            get
            {
                return _buttonSelectedGradientEnd;
            }

            set
            {
                _buttonSelectedGradientEnd = value;
            }
        }

        public Color ButtonSelectedGradientMiddle
        {
            get
            {
                return _buttonSelectedGradientMiddle;
            }

            set
            {
                _buttonSelectedGradientMiddle = value;
            }
        }

        /// <summary>
        /// Changing this border does not update ButtonSelectedBorder or MenuItemBorder, even though
        /// all three start equal.
        /// </summary>
        public Color ButtonSelectedHighlightBorder
        {
            get
            {
                return _buttonSelectedHighlightBorder;
            }

            set
            {
                _buttonSelectedHighlightBorder = value;
            }
        }

        public Color CheckBackground
        {
            get
            {
                return _checkBackground;
            }

            set
            {
                _checkBackground = value;
            }
        }

        public Color CheckSelectedBackground
        {
            get
            {
                return _checkSelectedBackground;
            }

            set
            {
                _checkSelectedBackground = value;
            }
        }

        public Color GripDark
        {
            get
            {
                return _gripDark;
            }

            set
            {
                _gripDark = value;
            }
        }

        public Color GripLight
        {
            get
            {
                return _gripLight;
            }

            set
            {
                _gripLight = value;
            }
        }

        /// <summary>
        /// Color.Empty or a named color can be assigned here or to any property; the setter stores
        /// the value exactly as passed.
        /// </summary>
        public Color ImageMarginGradientBegin
        {
            get
            {
                return _imageMarginGradientBegin;
            }

            set
            {
                _imageMarginGradientBegin = value;
            }
        }

        public Color MenuBorder
        {
            get
            {
                return _menuBorder;
            }

            set
            {
                _menuBorder = value;
            }
        }

        public Color MenuItemBorder
        {
            get
            {
                return _menuItemBorder;
            }

            set
            {
                _menuItemBorder = value;
            }
        }

        public Color MenuItemPressedGradientBegin
        {
            get
            {
                return _menuItemPressedGradientBegin;
            }

            set
            {
                _menuItemPressedGradientBegin = value;
            }
        }

        public Color MenuItemPressedGradientEnd
        {
            get
            {
                return _menuItemPressedGradientEnd;
            }

            set
            {
                _menuItemPressedGradientEnd = value;
            }
        }

        public Color MenuItemPressedGradientMiddle
        {
            get
            {
                return _menuItemPressedGradientMiddle;
            }

            set
            {
                _menuItemPressedGradientMiddle = value;
            }
        }

        /// <summary>
        /// The text color is stored apart from the menu item backgrounds, and nothing here checks
        /// the contrast between them.
        /// </summary>
        public Color MenuItemText
        {
            get
            {
                return _menuItemText;
            }

            set
            {
                _menuItemText = value;
            }
        }

        public Color MenuItemSelected
        {
            get
            {
                return _menuItemSelected;
            }

            set
            {
                _menuItemSelected = value;
            }
        }

        public Color MenuItemSelectedGradientBegin
        {
            get
            {
                return _menuItemSelectedGradientBegin;
            }

            set
            {
                _menuItemSelectedGradientBegin = value;
            }
        }

        public Color MenuItemSelectedGradientEnd
        {
            get
            {
                return _menuItemSelectedGradientEnd;
            }

            set
            {
                _menuItemSelectedGradientEnd = value;
            }
        }

        /// <summary>
        /// Assigning a different value here makes the Begin/End pair unequal, so a blend between
        /// them is no longer flat.
        /// </summary>
        public Color MenuStripGradientBegin
        {
            get
            {
                return _menuStripGradientBegin;
            }

            set
            {
                _menuStripGradientBegin = value;
            }
        }

        public Color MenuStripGradientEnd
        {
            get
            {
                return _menuStripGradientEnd;
            }

            set
            {
                _menuStripGradientEnd = value;
            }
        }

        public Color OverflowButtonGradientBegin
        {
            get
            {
                return _overflowButtonGradientBegin;
            }

            set
            {
                _overflowButtonGradientBegin = value;
            }
        }

        public Color OverflowButtonGradientEnd
        {
            get
            {
                return _overflowButtonGradientEnd;
            }

            set
            {
                _overflowButtonGradientEnd = value;
            }
        }

        public Color OverflowButtonGradientMiddle
        {
            get
            {
                return _overflowButtonGradientMiddle;
            }

            set
            {
                _overflowButtonGradientMiddle = value;
            }
        }

        public Color RaftingContainerGradientBegin
        {
            get
            {
                return _raftingContainerGradientBegin;
            }

            set
            {
                _raftingContainerGradientBegin = value;
            }
        }

        public Color RaftingContainerGradientEnd
        {
            get
            {
                return _raftingContainerGradientEnd;
            }

            set
            {
                _raftingContainerGradientEnd = value;
            }
        }

        /// <summary>
        /// SeparatorDark and SeparatorLight form a pair, but replacing one does not adjust the
        /// other.
        /// </summary>
        public Color SeparatorDark
        {
            get
            {
                return _separatorDark;
            }

            set
            {
                _separatorDark = value;
            }
        }

        public Color SeparatorLight
        {
            get
            {
                return _separatorLight;
            }

            set
            {
                _separatorLight = value;
            }
        }

        public Color StatusStripGradientBegin
        {
            get
            {
                return _statusStripGradientBegin;
            }

            set
            {
                _statusStripGradientBegin = value;
            }
        }

        public Color StatusStripGradientEnd
        {
            get
            {
                return _statusStripGradientEnd;
            }

            set
            {
                _statusStripGradientEnd = value;
            }
        }

        /// <summary>
        /// StatusStripText is independent of MenuItemText, so each text color has to be set on its
        /// own.
        /// </summary>
        public Color StatusStripText
        {
            get
            {
                return _statusStripText;
            }

            set
            {
                _statusStripText = value;
            }
        }

        public Color ToolStripBorder
        {
            get
            {
                return _toolStripBorder;
            }

            set
            {
                _toolStripBorder = value;
            }
        }

        public Color ToolStripContentPanelGradientBegin
        {
            get
            {
                return _toolStripContentPanelGradientBegin;
            }

            set
            {
                _toolStripContentPanelGradientBegin = value;
            }
        }

        public Color ToolStripContentPanelGradientEnd
        {
            get
            {
                return _toolStripContentPanelGradientEnd;
            }

            set
            {
                _toolStripContentPanelGradientEnd = value;
            }
        }

        /// <summary>
        /// The drop-down background is a single color with no gradient stops.
        /// </summary>
        public Color ToolStripDropDownBackground
        {
            get
            {
                return _toolStripDropDownBackground;
            }

            set
            {
                _toolStripDropDownBackground = value;
            }
        }

        public Color ToolStripGradientBegin
        {
            get
            {
                return _toolStripGradientBegin;
            }

            set
            {
                _toolStripGradientBegin = value;
            }
        }

        public Color ToolStripGradientEnd
        {
            get
            {
                return _toolStripGradientEnd;
            }

            set
            {
                _toolStripGradientEnd = value;
            }
        }

        public Color ToolStripGradientMiddle
        {
            get
            {
                return _toolStripGradientMiddle;
            }

            set
            {
                _toolStripGradientMiddle = value;
            }
        }

        public Color ToolStripPanelGradientBegin
        {
            get
            {
                return _toolStripPanelGradientBegin;
            }

            set
            {
                _toolStripPanelGradientBegin = value;
            }
        }

        /// <summary>
        /// Like the other setters, this one accepts any Color, including one with partial alpha,
        /// and stores it unchanged.
        /// </summary>
        public Color ToolStripPanelGradientEnd
        {
            get
            {
                return _toolStripPanelGradientEnd;
            }

            set
            {
                _toolStripPanelGradientEnd = value;
            }
        }
        #endregion
    }
}
