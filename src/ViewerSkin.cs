/*
 * Maps each skin style to the height of its toolbar, in the units its callers use.
 */
using System.Windows.Forms;

namespace Spotter
{
    class ViewerSkin
    {
        public enum SkinType
        {
            basic = 0,
            thin = 1,
            round = 2,
            empty = 3,
            retina = 4,
            zoom_dark = 5,
            zoom_light = 6
        };
        /// <summary>
        /// The empty skin yields 0. The two zoom styles share 66.
        /// </summary>
        public static int ToolbarHeight(ViewerSkin.SkinType type)
        {
            switch (type)
            {
                case ViewerSkin.SkinType.basic:
                    return 34;
                case ViewerSkin.SkinType.thin:
                    return 28;
                case ViewerSkin.SkinType.round:
                    return 38;
                case ViewerSkin.SkinType.empty:
                    return 0;
                case ViewerSkin.SkinType.retina:
                    return 50;
                case ViewerSkin.SkinType.zoom_dark:
                case ViewerSkin.SkinType.zoom_light:
                    return 66;
            }
            // Reached only for an int cast to SkinType outside the listed values, which then gets
            // no toolbar height, like empty.
            return 0;
        }
    }
}
