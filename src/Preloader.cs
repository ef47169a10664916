/*
 * Holds a single image string field, empty until assigned.
 */
using System.Xml.Serialization;

namespace Spotter
{
    class Preloader
    {
        public string image = string.Empty;
    }
}
