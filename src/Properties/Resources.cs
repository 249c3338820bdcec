// Blank placeholder images: the program's own image resources are not in the repository,
// each image property returns an empty (transparent) bitmap of its size.
using System.Drawing;
using System.Resources;

namespace TeldeVan.Properties
{
    /// <summary>
    /// Image resources of the program (blank placeholders)
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Cached manager, null until the ResourceManager property is first read.
        /// </summary>
        private static ResourceManager oResourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Created once, on first read, for the embedded resources named
                // TeldeVan.Properties.Resources in this assembly. None of the image properties
                // below go through it.
                if (oResourceMan == null) oResourceMan = new ResourceManager("TeldeVan.Properties.Resources", typeof(Resources).Assembly);
                return oResourceMan;
            }
        }

        /// <summary>
        /// Every call allocates a new pnSize by pnSize bitmap in 32-bit ARGB with all pixels
        /// transparent; the caller owns it and should dispose it. A size of 0 or less makes the
        /// Bitmap constructor throw ArgumentException.
        /// </summary>
        private static Bitmap SP_GEToBlank(int pnSize)
        {
            return new Bitmap(pnSize, pnSize);
        }

        /// <summary>
        /// Each property below builds a fresh bitmap on every read, so two reads never return the
        /// same object, and reading one in a paint handler allocates every time. Names without a
        /// size suffix, like this one, get 32 pixels.
        /// </summary>
        internal static Bitmap S {
            get { return SP_GEToBlank(32); }
        }

        /// <summary>
        /// Names ending in _24, _32, _48 or _64 get that size in pixels.
        /// </summary>
        internal static Bitmap AcceptCirB_24 {
            get { return SP_GEToBlank(24); }
        }

        internal static Bitmap AcceptCirW_24 {
            get { return SP_GEToBlank(24); }
        }

        internal static Bitmap Accept_32 {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap AddCirW_32 {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap BackPdt_32 {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap BackW_32 {
            get { return SP_GEToBlank(32); }
        }

        /// <summary>
        /// The C_KBDx images carry no suffix and are 32 pixels.
        /// </summary>
        internal static Bitmap C_KBDxRcvPayment {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap C_KBDxRcvPaymentB {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap C_KBDxSearchPdt {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap C_KBDxTaxInvoice {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap CancelCirB_24 {
            get { return SP_GEToBlank(24); }
        }

        internal static Bitmap CancelCirW_24 {
            get { return SP_GEToBlank(24); }
        }

        internal static Bitmap CstSearch {
            get { return SP_GEToBlank(32); }
        }

        /// <summary>
        /// This is the largest image: 256 by 256 pixels at 4 bytes each is 262,144 bytes of pixel
        /// data per read.
        /// </summary>
        internal static Bitmap DefaultUser_256 {
            get { return SP_GEToBlank(256); }
        }

        internal static Bitmap DeleteB_32 {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap Delete_32 {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap Edit_32 {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap Help_32 {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap HomeB_32 {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap Input_32 {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap KBB_32 {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap LeftPdt_32 {
            get { return SP_GEToBlank(32); }
        }

        /// <summary>
        /// 64 by 64 pixels at 4 bytes each is 16,384 bytes per read, four times the 4,096 bytes of
        /// a 32-pixel image.
        /// </summary>
        internal static Bitmap Menu_64 {
            get { return SP_GEToBlank(64); }
        }

        /// <summary>
        /// NextB_48 and PreviousB_48 are the only 48-pixel images.
        /// </summary>
        internal static Bitmap NextB_48 {
            get { return SP_GEToBlank(48); }
        }

        internal static Bitmap Notify_32 {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap Online_32 {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap PreviousB_48 {
            get { return SP_GEToBlank(48); }
        }

        /// <summary>
        /// The 32 here sits inside the name rather than as a suffix, and the size is 32.
        /// </summary>
        internal static Bitmap Print32_Enable {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap PrintB_64 {
            get { return SP_GEToBlank(64); }
        }

        internal static Bitmap PrintDis_32 {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap PrintW_32 {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap PrintW_64 {
            get { return SP_GEToBlank(64); }
        }

        internal static Bitmap ProductW_64 {
            get { return SP_GEToBlank(64); }
        }

        internal static Bitmap Reader {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap Refresh_32 {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap Save_32 {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap SearchW_32 {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap SendW_32 {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap TaxB_32 {
            get { return SP_GEToBlank(32); }
        }

        /// <summary>
        /// No suffix, so this image is 32 pixels like the other unsuffixed ones.
        /// </summary>
        internal static Bitmap TeldeVan__Logo {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap Tools {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap VersionB_32 {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap Writer {
            get { return SP_GEToBlank(32); }
        }

        /// <summary>
        /// The lower-case names from here to no_image have no suffix and get 32 pixels.
        /// </summary>
        internal static Bitmap arrow_alt_circle_down_solid {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap arrow_alt_circle_right_solid {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap btn_next {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap btn_previous1 {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap dots_horizontal {
            get { return SP_GEToBlank(32); }
        }

        /// <summary>
        /// lost_image and no_image are as empty as any other image here, so showing one in place of
        /// a missing picture draws nothing.
        /// </summary>
        internal static Bitmap lost_image {
            get { return SP_GEToBlank(32); }
        }

        internal static Bitmap no_image {
            get { return SP_GEToBlank(32); }
        }

        /// <summary>
        /// The two save images end in _24 and are 24 pixels.
        /// </summary>
        internal static Bitmap saveB_24 {
            get { return SP_GEToBlank(24); }
        }

        internal static Bitmap saveW_24 {
            get { return SP_GEToBlank(24); }
        }
    }
}
