/*
 * Holds the viewer's mouse, zoom, full screen and preload settings as public fields whose initial
 * values are the defaults, plus an integer constant for one hotspot render mode.
 */
namespace Spotter.Config
{
    /// <summary>
    /// The viewer's mouse, zoom and full screen settings (the config's &lt;control&gt; element).
    /// </summary>
    public class Control
    {
        /// <summary>
        /// Fractional setting; the float default is 0.5.
        /// </summary>
        public float dragSpeed = 0.5f;
        public bool disableMouseControl = false;
        public bool doubleClickZooms = true;
        public bool showHighresOnFullScreen = true;
        public bool mouseHoverDrag = false;
        public bool hideHotspotsOnLoad = false;
        public bool hideHotspotsOnZoom = true;
        public int rowSensitivity = 15;
        public int dragSensitivity = 10;
        public bool inBrowserFullScreen = false;
        public bool doubleClickFullscreen = false;
        public int zoomSteps = 1;
        public int zoomSpeed = 500;
        public bool singleClickZooms = false;
        public bool pauseOnPreload = false;
        public bool resumePreloadOnHover = true;
        public bool mouseWheelDrag = false;
        public bool mouseWheelDragZoomOnly = false;
        public bool allowRotateInputInZoom = false;
        public bool allowPanX = true;
        public bool allowPanY = true;
        /// <summary>
        /// Defaults to zero, a float like dragSpeed.
        /// </summary>
        public float dragAcceleration = 0;
        public bool centerZoom = false;
        public int maxZoom = 100;
    }

    /// <summary>
    /// Hotspot render modes that the config writer treats apart.
    /// </summary>
    public static class RenderMode
    {
        /// <summary>
        /// Casting the enum member gives a compile-time int constant, usable wherever render modes
        /// are held as plain integers.
        /// </summary>
        public const int lightbox = (int)Hotspot.RenderModeTypes.RotatingLightboxRollover;
    }
}
