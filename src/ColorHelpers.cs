/*
 * Converts colors to and from hex strings, using the word transparent for any color with zero
 * alpha.
 */
using System;
using System.Drawing;

namespace Spotter
{
    public class ColorHelpers
    {
        public static string ColorToHexConverter(Color c, bool addDash = true)
        {
            // Any zero-alpha color becomes transparent, and other alpha values are dropped:
            // Color.FromArgb(200, 1, 166, 254) gives "#01A6FE".
            if (c.A == 0)
            {
                return "transparent";
            }
            string hexcolor = c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
            if (addDash)
            {
                hexcolor = "#"+hexcolor;
            }
            return hexcolor;
        }

        public static Color ColorFromHexConverter(string hexColor)
        {
            try
            {
                if (hexColor == "transparent")
                {
                    return Color.FromArgb(0,255,255,255);
                }
                else if (hexColor == "#000000")
                {
                    // plain black is returned as an opaque RGB color
                    return Color.FromArgb(0, 0, 0);
                }
                else
                {
                    return ColorTranslator.FromHtml(hexColor);
                }
            }
            catch (Exception)
            {
                // Any string that makes FromHtml throw falls back to opaque white.
                return Color.White;
            }
        }
    }
}
