/*
 * Groups color settings for three pointer states (initial, mouse enter and mouse down), plus a
 * title color and a fore color. Each color sits in a field with a default and is exposed through a
 * plain get/set property.
 */
using System.Drawing;

namespace LanteFen.WinformComponents.Style
{
    /// <summary>
    /// The setters accept any Color without validation, including Color.Empty and transparent
    /// values.
    /// </summary>
    public class ButtonStyle
    {
        /// <summary>
        /// The defaults are opaque because Color.FromArgb with three arguments sets alpha to 255.
        /// </summary>
        private Color _initialBackColor = Color.FromArgb(186, 209, 240);
        private Color _initialBorderColor = Color.FromArgb(152, 187, 213);

        private Color _mouseDownBackColor = Color.FromArgb(255, 128, 0);
        private Color _mouseDownBorderColor = Color.FromArgb(128, 64, 0);

        private Color _mouseEnterBackColor = Color.FromArgb(255, 214, 78);
        private Color _mouseEnterBorderColor = Color.FromArgb(196, 177, 118);

        /// <summary>
        /// The title and fore colors both default to black but are separate fields, so changing one
        /// leaves the other unchanged.
        /// </summary>
        private Color _titleColor = Color.Black;
        private Color _foreColor = Color.Black;

        public Color InitialBackColor { get { return _initialBackColor; } set { _initialBackColor = value; } }
        public Color InitialBorderColor { get { return _initialBorderColor; } set { _initialBorderColor = value; } }
        
        public Color MouseDownBackColor { get { return _mouseDownBackColor; } set { _mouseDownBackColor = value; } }
        public Color MouseDownBorderColor { get { return _mouseDownBorderColor; } set { _mouseDownBorderColor = value; } }

        public Color MouseEnterBackColor { get { return _mouseEnterBackColor; } set { _mouseEnterBackColor = value; } }
        public Color MouseEnterBorderColor { get { return _mouseEnterBorderColor; } set { _mouseEnterBorderColor = value; } }

        public Color TitleColor { get { return _titleColor; } set { _titleColor = value; } }
        public Color ForeColor { get { return _foreColor; } set { _foreColor = value; } }
    }
}
