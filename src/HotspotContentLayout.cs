/*
 * Holds layout values for hotspot content, all plain get/set with no checks: a height defaulting
 * to 100, a max width and max height defaulting to zero, and a position string defaulting to
 * "relative".
 */
namespace Spotter {
    class HotspotContentLayout {
        public HotspotContentLayout() {
        }

        /// <summary>
        /// These stay at zero unless set, and nothing here keeps Height within them.
        /// </summary>
        private int _maxWidth;
        private int _maxHeight;

        private int _height = 100;

        private string _position = "relative";

        public int Height {
            get {
                return _height;
            }

            set {
                _height = value;
            }
        }

        public int MaxWidth {
            get {
                return _maxWidth;
            }

            set {
                _maxWidth = value;
            }
        }

        public int MaxHeight {
            get {
                return _maxHeight;
            }

            set {
                _maxHeight = value;
            }
        }

        public string Position {
            get {
                return _position;
            }

            set {
                _position = value;
            }
        }
    }
}
