/*
 * Supplies UI colours that switch between light and dark values depending on how bright the system
 * window colour is, re-checking it on every property read; callers reach them through one lazily
 * created shared instance.
 */
using System.Drawing;

namespace Spotter
{
    public class ThemeHelpers
    {
        public static ThemeHelpers _this;
        /// <summary>
        /// True when the system's window colour is light.
        /// </summary>
        public static bool IsLightTheme { get { return SystemColors.Window.GetBrightness() > 0.5f; } }
        /// <summary>
        /// A white window has brightness 1.0, so light values apply here, such as (246, 246, 246).
        /// </summary>
        public Color Color_ValueBoxControl { get { return IsLightTheme ? Color.FromArgb(246, 246, 246) : Color.FromArgb(60, 60, 60); } }
        public Color Color_InactiveTopPanel { get { return IsLightTheme ? Color.Gray : Color.FromArgb(101, 101, 101); } }
        public Color Color_ListViewBack { get { return IsLightTheme ? Color.White : Color.FromArgb(60, 60, 60); } }
        public Color Color_ImageListViewBack { get { return IsLightTheme ? Color.Gray : Color.FromArgb(60, 60, 60); } }
        /// <summary>
        /// Follows the system Window colour directly, with no light or dark choice.
        /// </summary>
        public Color Color_MainWindowBack { get { return Color.FromKnownColor(KnownColor.Window); } }

        public static ThemeHelpers THEME 
        {
            get 
            {
                // Created on the first read, then reused by later reads.
                if (_this == null)
                    _this = new ThemeHelpers();
                return _this;
            }
        }
    }
}
