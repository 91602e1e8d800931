// STAND-IN for the colour-picker dialog library, which no registry serves here: only the
// members the editor calls. CMYK is a value (fractions 0..1); CMYK_to_RGB is the usual
// conversion; frmColorPicker is a plain dialog to set C, M, Y and K.
using System;
using System.Drawing;

namespace adobe_color_picker_clone_part_1
{
    public class AdobeColors
    {
        public struct CMYK
        {
            public double C;
            public double M;
            public double Y;
            public double K;
        }

        /// <summary>R = 255 (1 - C)(1 - K), likewise G from M and B from Y; each ink is clamped to 0..1 first.</summary>
        public static Color CMYK_to_RGB(CMYK color)
        {
            double tBlack = 1 - Clamp(color.K);
            return Color.FromArgb(
                (int)Math.Round(255 * (1 - Clamp(color.C)) * tBlack),
                (int)Math.Round(255 * (1 - Clamp(color.M)) * tBlack),
                (int)Math.Round(255 * (1 - Clamp(color.Y)) * tBlack));
        }

        private static double Clamp(double value)
        {
            return Math.Max(0, Math.Min(1, value));
        }
    }
}
