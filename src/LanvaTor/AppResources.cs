/*
 * Hands out the program's images, each built fresh by Blank, and the product id that the licence
 * lookups use.
 */
using System.Drawing;
using System.Reflection;

namespace LanvaTor
{
    /// <summary>
    /// The program's images and product id. The art is missing from this build, so every image is a
    /// blank placeholder.
    /// </summary>
    internal static class AppResources
    {
        /// <summary>
        /// The product id that the licence library is asked about: the assembly's product name.
        /// </summary>
        internal static string PopupProductId()
        {
            // The assembly must carry an AssemblyProductAttribute. Without one, GetCustomAttribute
            // returns null and reading Product throws a NullReferenceException.
            return typeof(AppResources).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
        }

        /// <summary>
        /// Like every image getter below, this returns the result of Blank(), so each call creates
        /// a new Image. Callers that need the same picture repeatedly can keep the one they got.
        /// </summary>
        internal static Image OpenImage()
        {
            return Blank();
        }

        internal static Image ExportImage()
        {
            return Blank();
        }

        internal static Image BatchImage()
        {
            return Blank();
        }

        internal static Image BatchExportImage()
        {
            return Blank();
        }

        internal static Image BuyImage()
        {
            return Blank();
        }

        internal static Image KeyImage()
        {
            return Blank();
        }

        internal static Image LogoImage()
        {
            return Blank();
        }

        internal static Image StopImage()
        {
            return Blank();
        }

        internal static Image ExitImage()
        {
            return Blank();
        }

        internal static Image MsgImage()
        {
            return Blank();
        }

        internal static Image EmlImage()
        {
            return Blank();
        }

        internal static Image RtfImage()
        {
            return Blank();
        }

        internal static Image HtmlImage()
        {
            return Blank();
        }

        internal static Image MhtmlImage()
        {
            return Blank();
        }

        internal static Image DetailsImage()
        {
            return Blank();
        }

        internal static Image UserImage()
        {
            return Blank();
        }

        internal static Image WebImage()
        {
            return Blank();
        }

        internal static Image CheckImage()
        {
            return Blank();
        }

        internal static Image AttachmentImage()
        {
            return Blank();
        }

        internal static Image EnvelopeImage()
        {
            return Blank();
        }

        internal static Image ClearImage()
        {
            return Blank();
        }

        /// <summary>
        /// Makes a new 16 by 16 Bitmap on each call, so no two callers share an Image object. Each
        /// caller owns the object it receives and can dispose of it.
        /// </summary>
        private static Image Blank()
        {
            return new Bitmap(16, 16);
        }
    }
}
