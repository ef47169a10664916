/*
 * Groups viewer interface options as public, mutable fields whose initializers supply the
 * defaults; the class has no methods.
 */
namespace Spotter
{
    class UserInterface
    {
        public bool showArrows;
        public string toolbarAlign = "center";
        public string toolbarBackColor = "#ffffff";
        public bool showTogglePlayButton;
        public bool showZoomButtons;
        public bool showFullScreenButton;
        public bool showHotspotsButton;
        public bool showToolTips;
        public bool showFullScreenToolbar;
        public bool showToolbarOnLoadStart;
        /// <summary>
        /// Left at the float default of 0, unlike toolbarAlpha, which starts at 1.
        /// </summary>
        public float toolbarBackAlpha;
        public int toolbarPosition;
        public bool toolbarAutohide;
        public float toolbarAlpha = 1;
        public string fullScreenBackColor = "#ffffff";
        public string customCursorClass = "default_cursor";
        public bool showProgressPulse;
        /// <summary>
        /// Progress numbers and bar are shown by default, while the pulse above is off by default.
        /// </summary>
        public bool showProgressNumbers = true;
        public bool showProgressBar = true;
        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        public string viewerHint = string.Empty;
    }
}
