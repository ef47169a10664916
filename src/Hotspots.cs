/*
 * Keeps the program's hotspots in a dictionary keyed by name, along with a current spot and a
 * count that callers set themselves. Nothing here keeps SpotCount equal to the number of entries
 * in AllSpots.
 */
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace Spotter
{
    class Hotspots
    {
        private int _spotCount;
        private Hotspot _curSpot;
        public Dictionary<string, Hotspot> AllSpots {
            get { return this._allSpots; }
        }
        public Hotspot CurrentSpot
        {
            get { return this._curSpot; } set { this._curSpot = value; }
        }
        public int SpotCount {
            get { return this._spotCount; }
            set { this._spotCount = value; }
        }
        private Dictionary<string, Hotspot> _allSpots = new Dictionary<string, Hotspot>();

    }
}
