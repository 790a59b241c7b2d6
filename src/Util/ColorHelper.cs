using System;
using System.Drawing;

namespace LanteFen.WinformComponents.Util
{
    /// <summary>
    /// Takes a colour apart into hue, saturation and brightness (the HSB model) so that the
    /// saturation and brightness can be changed and the colour built again.
    /// </summary>
    public class ColorHelper
    {
        //色相 0-360
        private double _hue;
        //饱和度 0-1
        private double _saturation;
        //亮度 0-1
        private double _brightness;

        public ColorHelper(Color color)
        {
            int max = Math.Max(color.R, Math.Max(color.G, color.B));
            int min = Math.Min(color.R, Math.Min(color.G, color.B));
            double delta = max - min;
            _brightness = max / 255.0;
            _saturation = max == 0 ? 0 : delta / max;

            // The largest channel decides which sixth of the colour wheel the hue lies in; a grey
            // has no largest channel and no hue.
            ColorChoice choice = ColorChoice.None;
            if (delta > 0)
            {
                if (color.R == max)
                    choice = ColorChoice.Red;
                else if (color.G == max)
                    choice = ColorChoice.Green;
                else
                    choice = ColorChoice.Blue;
            }
            switch (choice)
            {
                case ColorChoice.Red:
                    _hue = 60 * ((color.G - color.B) / delta);
                    break;
                case ColorChoice.Green:
                    _hue = 60 * ((color.B - color.R) / delta + 2);
                    break;
                case ColorChoice.Blue:
                    _hue = 60 * ((color.R - color.G) / delta + 4);
                    break;
                default:
                    _hue = 0;
                    break;
            }
            if (_hue < 0)
                _hue += 360;
        }

        /// <summary>
        /// Brightness from 0 to 100, where 100 puts the largest channel at 255.
        /// </summary>
        public int BC
        {
            get { return (int)Math.Round(_brightness * 100); }
            set { _brightness = value / 100.0; }
        }

        /// <summary>
        /// Saturation from 0 (grey) to 100 (the smallest channel at 0).
        /// </summary>
        public int SC
        {
            set { _saturation = value / 100.0; }
        }

        public void SetBrightness(int brightness)
        {
            this.BC = brightness;
        }

        public int GetBrightness()
        {
            return this.BC;
        }

        /// <summary>
        /// The opaque colour for the hue with the current saturation and brightness.
        /// </summary>
        public Color GetColor()
        {
            double max = _brightness * 255;
            double min = max * (1 - _saturation);
            double sector = _hue / 60;
            double fraction = sector - Math.Floor(sector);
            int i = (int)Math.Floor(sector) % 6;
            double rising = min + (max - min) * fraction;
            double falling = max - (max - min) * fraction;
            double r, g, b;
            switch (i)
            {
                case 0: r = max; g = rising; b = min; break;
                case 1: r = falling; g = max; b = min; break;
                case 2: r = min; g = max; b = rising; break;
                case 3: r = min; g = falling; b = max; break;
                case 4: r = rising; g = min; b = max; break;
                default: r = max; g = min; b = falling; break;
            }
            return Color.FromArgb((int)Math.Round(r), (int)Math.Round(g), (int)Math.Round(b));
        }
    }
}
