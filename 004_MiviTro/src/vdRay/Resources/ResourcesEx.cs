/*
 * Loads the icon bitmaps this assembly uses from its embedded resources and keeps them in static
 * fields. Each bitmap is fetched with vdResourceManager.GetResourceBitmap during type
 * initialization, so every image loads together, at or before the first read of any field.
 */
using System.Drawing;
using MiviTro.Serialize;
using MiviTro.Professional.Components;

namespace vdRay.Resources
{
    static class ResourcesEx
    {

            /// <summary>
            /// Shared resource namespace for every lookup below; as a const it is set before any
            /// static field initializer runs.
            /// </summary>
            private const string ResorcePath="vdrawcore6.BusinessLogic.vdRay.Resources";
    	/// <summary>
    	/// If any of these loads throws, the type fails to initialize, and every later access to
    	/// any field raises TypeInitializationException.
    	/// </summary>
    	internal static System.Drawing.Bitmap accept = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "accept.png", ResorcePath, "", false);
        internal static System.Drawing.Bitmap accept1 = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "accept1.png", ResorcePath, "", false);
       	internal static System.Drawing.Bitmap cancel = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "cancel.png", ResorcePath, "", false);
        internal static System.Drawing.Bitmap cancel1 = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "cancel1.png", ResorcePath, "", false);
       	internal static System.Drawing.Bitmap cube = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "cube.png", ResorcePath, "", false);
      	internal static System.Drawing.Bitmap layer_redraw = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "layer_redraw.png", ResorcePath, "", false);
       	internal static System.Drawing.Bitmap layer_redraw1 = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "layer_redraw1.png", ResorcePath, "", false);
       	internal static System.Drawing.Bitmap ok = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "ok.png", ResorcePath, "", false);
       	internal static System.Drawing.Bitmap refresh = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "refresh.png", ResorcePath, "", false);
        internal static System.Drawing.Bitmap sphere = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "sphere.png", ResorcePath, "", false);
       	internal static System.Drawing.Bitmap square = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "square.png", ResorcePath, "", false);
    }
}
