/*
 * Holds the fill colour strings and opacities of a hotspot polygon in two states, active and
 * inactive, with defaults of "#888888" and "#000000" at opacity 1.0. The copy constructor takes
 * over all four values, so the new object can be edited without changing the source.
 */
namespace Spotter
{
    class HotspotPolyStyles
    {
        private string _activeBackground = "#888888";
        private string _inactiveBackground = "#000000";
        private float _activeOpacity = 1.0f;
        private float _inactiveOpacity = 1.0f;

        public HotspotPolyStyles()
        {

        }

        /// <summary>
        /// A null copy throws NullReferenceException on its first field read.
        /// </summary>
        public HotspotPolyStyles(HotspotPolyStyles copy)
        {
            _inactiveBackground = copy._inactiveBackground;
            _activeBackground = copy._activeBackground;
            _activeOpacity = copy._activeOpacity;
            _inactiveOpacity = copy._inactiveOpacity;
        }

        public string ActiveBackground
        {
            get { return _activeBackground; }
            set { _activeBackground = value; }
        }

        public string InactiveBackground
        {
            get { return _inactiveBackground; }
            set { _inactiveBackground = value; }
        }

        /// <summary>
        /// The opacity setters store any float as given, with no check of range.
        /// </summary>
        public float ActiveOpacity
        {
            get { return _activeOpacity; }
            set { _activeOpacity = value; }
        }

        public float InactiveOpacity
        {
            get { return _inactiveOpacity; }
            set { _inactiveOpacity = value; }
        }
    }
}
