/*
 * Holds rotation, inertia and page-scroll settings as public fields with default values, with no
 * behavior of its own.
 */
namespace Spotter
{
    class Rotation
    {
        /// <summary>
        /// rotate and forceDirection are strings holding "false" by default, unlike the bool fields
        /// below.
        /// </summary>
        public string rotate = "false";
        public int rotateDirection = -1;
        public string forceDirection = "false";
        public int firstImage = 0;
        public int rotatePeriod = 7;

        public bool bounce = false;
        public bool bounceRows = true;
        public bool flipHorizontalInput = false;
        public bool flipVerticalInput = false;
        public bool rowsOnSingleIndex = false;
        public bool flipAxis = false;

        public bool useInertia = true;
        public bool inertiaRelToDragSpeed = true;
        public int inertiaTimeToStop = 700;
        public int inertiaMaxInterval = 120;

        public bool spinOnPageScroll = false;
        public bool pageScrollFollow = false;
        public int pageScrollDelay = 300;
        public int pageScrollPeriod = 3;

        public bool autoPlayOnDragRelease = false;

        /// <summary>
        /// Defaults to an empty string rather than null.
        /// </summary>
        public string label = string.Empty;
    }
}
