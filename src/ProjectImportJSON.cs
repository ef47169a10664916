/*
 * Data shapes for a project import: a hotspot list, each entry with image, id, x and y.
 */
using System.Collections.Generic;

namespace Spotter
{
    public class HotspotFrameJSON
    {
        public int image;
        public string id;
        public float x;
        public float y;
    }
    public class ProjectImportJSON
    {
        public List<HotspotFrameJSON> hotspots;
    }
}
