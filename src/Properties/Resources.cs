/*
 * Exposes the assembly's embedded image resources as static Bitmap properties. Every property goes
 * through one lazily created ResourceManager, and every lookup passes the optional Culture
 * override. A null override makes the manager use the current thread's UI culture and fall back to
 * the neutral resources. Each getter casts the returned object to Bitmap.
 */
namespace Spotter.Properties {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Written in the shape of the class that Visual Studio generates from Resources.resx
    // (ResXFileCodeGenerator). Each image property reads the entry of the same name.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        /// <summary>
        /// Stays null until ResourceManager is first read, then is reused for every lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null unless Culture is set; passing null makes lookups follow the thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The check has no lock, so two threads reading it at the same time may each build
                // a manager. The last one assigned is kept, and both read the same resources.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource name. If the namespace or
                    // class is renamed without it, the first lookup fails to find any resource
                    // set.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Spotter.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            // Changing this affects only lookups made afterwards through this class, not Bitmaps
            // already returned.
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap ajax_loader {
            get {
                // A name with no entry yields null, which the cast passes through, so callers get
                // null rather than an exception. An entry of another type would instead fail at
                // the cast.
                object obj = ResourceManager.GetObject("ajax_loader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Read through the same manager and culture as every other image, so a Culture override
        /// applies here too.
        /// </summary>
        internal static System.Drawing.Bitmap block_plus {
            get {
                object obj = ResourceManager.GetObject("block_plus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Each getter performs a new lookup; nothing is cached at the property level.
        /// </summary>
        internal static System.Drawing.Bitmap border_outside {
            get {
                object obj = ResourceManager.GetObject("border_outside", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Forms one pair with centerguideon; the two are looked up independently.
        /// </summary>
        internal static System.Drawing.Bitmap centerguideoff {
            get {
                object obj = ResourceManager.GetObject("centerguideoff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap centerguideon {
            get {
                object obj = ResourceManager.GetObject("centerguideon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap clip {
            get {
                object obj = ResourceManager.GetObject("clip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Cast to Bitmap like the rest; an entry stored as an Icon rather than an image would
        /// throw InvalidCastException here.
        /// </summary>
        internal static System.Drawing.Bitmap close_icon {
            get {
                object obj = ResourceManager.GetObject("close_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cross_circle {
            get {
                object obj = ResourceManager.GetObject("cross_circle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cross_script {
            get {
                object obj = ResourceManager.GetObject("cross_script", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap disk {
            get {
                object obj = ResourceManager.GetObject("disk", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap drive_globe {
            get {
                object obj = ResourceManager.GetObject("drive_globe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dummy_replace {
            get {
                object obj = ResourceManager.GetObject("dummy_replace", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap edges {
            get {
                object obj = ResourceManager.GetObject("edges", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap edges2 {
            get {
                object obj = ResourceManager.GetObject("edges2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap eye {
            get {
                object obj = ResourceManager.GetObject("eye", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap eye_half {
            get {
                object obj = ResourceManager.GetObject("eye_half", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Assigned to the publish dialog's output-folder button when that dialog builds its
        /// controls.
        /// </summary>
        internal static System.Drawing.Bitmap folder_horizontal {
            get {
                object obj = ResourceManager.GetObject("folder_horizontal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folder_open {
            get {
                object obj = ResourceManager.GetObject("folder_open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folder_plus {
            get {
                object obj = ResourceManager.GetObject("folder_plus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// One of a pair with gridon; each state reads its own entry.
        /// </summary>
        internal static System.Drawing.Bitmap gridoff {
            get {
                object obj = ResourceManager.GetObject("gridoff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap gridon {
            get {
                object obj = ResourceManager.GetObject("gridon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap image_resize1 {
            get {
                object obj = ResourceManager.GetObject("image_resize1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap image_resize_actual1 {
            get {
                object obj = ResourceManager.GetObject("image_resize_actual1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imageguideoff {
            get {
                object obj = ResourceManager.GetObject("imageguideoff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imageguideon {
            get {
                object obj = ResourceManager.GetObject("imageguideon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap information_frame {
            get {
                object obj = ResourceManager.GetObject("information_frame", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap integr_config {
            get {
                object obj = ResourceManager.GetObject("integr_config", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The "integr_" images are separate entries and are not derived from one another.
        /// </summary>
        internal static System.Drawing.Bitmap integr_next_frame {
            get {
                object obj = ResourceManager.GetObject("integr_next_frame", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap integr_off {
            get {
                object obj = ResourceManager.GetObject("integr_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap integr_on {
            get {
                object obj = ResourceManager.GetObject("integr_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap integr_play {
            get {
                object obj = ResourceManager.GetObject("integr_play", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap integr_reset {
            get {
                object obj = ResourceManager.GetObject("integr_reset", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap integr_trigger {
            get {
                object obj = ResourceManager.GetObject("integr_trigger", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap integr_trigger_next {
            get {
                object obj = ResourceManager.GetObject("integr_trigger_next", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap layer_arrow {
            get {
                object obj = ResourceManager.GetObject("layer_arrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap layer_plus {
            get {
                object obj = ResourceManager.GetObject("layer_plus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap layer_shape_polygon {
            get {
                object obj = ResourceManager.GetObject("layer_shape_polygon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap layers_stack {
            get {
                object obj = ResourceManager.GetObject("layers_stack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap leftspin {
            get {
                object obj = ResourceManager.GetObject("leftspin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The leading underscore exists only because lock is a C# keyword; the lookup key is still
        /// "lock". A property rename must leave that string alone.
        /// </summary>
        internal static System.Drawing.Bitmap _lock {
            get {
                object obj = ResourceManager.GetObject("lock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap lock_unlock {
            get {
                object obj = ResourceManager.GetObject("lock_unlock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap logo_new {
            get {
                object obj = ResourceManager.GetObject("logo_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Used as the image of the publish dialog's remove-connection button.
        /// </summary>
        internal static System.Drawing.Bitmap minus_circle {
            get {
                object obj = ResourceManager.GetObject("minus_circle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap noclip {
            get {
                object obj = ResourceManager.GetObject("noclip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pause {
            get {
                object obj = ResourceManager.GetObject("pause", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Forms a pair with pause; the two are read as separate entries.
        /// </summary>
        internal static System.Drawing.Bitmap play {
            get {
                object obj = ResourceManager.GetObject("play", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Used as the image of the publish dialog's add-connection button.
        /// </summary>
        internal static System.Drawing.Bitmap plus {
            get {
                object obj = ResourceManager.GetObject("plus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap rightspin {
            get {
                object obj = ResourceManager.GetObject("rightspin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap rowdown {
            get {
                object obj = ResourceManager.GetObject("rowdown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap rowup {
            get {
                object obj = ResourceManager.GetObject("rowup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap social_facebook {
            get {
                object obj = ResourceManager.GetObject("social_facebook", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap social_rss {
            get {
                object obj = ResourceManager.GetObject("social_rss", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap social_twitter {
            get {
                object obj = ResourceManager.GetObject("social_twitter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap social_youtube {
            get {
                object obj = ResourceManager.GetObject("social_youtube", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sort_down_1 {
            get {
                object obj = ResourceManager.GetObject("sort_down_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sort_up_1 {
            get {
                object obj = ResourceManager.GetObject("sort_up_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The key must match the resource entry exactly, including its suffix. Renaming the image
        /// in the resource file without changing this string makes the getter return null.
        /// </summary>
        internal static System.Drawing.Bitmap spoteditor_banner_2021v5 {
            get {
                object obj = ResourceManager.GetObject("spoteditor_banner_2021v5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap spotoff {
            get {
                object obj = ResourceManager.GetObject("spotoff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap spoton {
            get {
                object obj = ResourceManager.GetObject("spoton", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap svgindictype {
            get {
                object obj = ResourceManager.GetObject("svgindictype", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap toolbarguideoff {
            get {
                object obj = ResourceManager.GetObject("toolbarguideoff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap toolbarguideon {
            get {
                object obj = ResourceManager.GetObject("toolbarguideon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Forms a pair with zoomout, the last property in the class; both follow the same lookup
        /// and cast as all the others.
        /// </summary>
        internal static System.Drawing.Bitmap zoomin {
            get {
                object obj = ResourceManager.GetObject("zoomin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoomout {
            get {
                object obj = ResourceManager.GetObject("zoomout", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
