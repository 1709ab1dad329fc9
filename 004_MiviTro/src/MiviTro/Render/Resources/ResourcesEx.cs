/*
 * Loads embedded resources into static fields the first time the class is used: a cursor, a shape
 * font stream and shader sources as text. Each is found by file name under the ResorcePath prefix
 * through vdResourceManager.
 */
using System;
using System.Windows.Forms;
using System.IO;
using MiviTro.Serialize;

namespace MiviTro.Render.Resources
{
    internal static class ResourcesEx
    {

        const string ResorcePath = "vdrawcore6.MiviTro.Render.Resources";

        internal static Cursor NullCursor = vdResourceManager.GetResourceCursor(typeof(ResourcesEx), "Null.cur", ResorcePath, "", false);

        internal static string FIlterEdgeD3 = vdResourceManager.GetResourceText(typeof(ResourcesEx), "FIlterEdgeD3.cpp", ResorcePath, "", false);

        /// <summary>
        /// One Stream instance is shared by every caller, so reading it moves the position for all
        /// of them.
        /// </summary>
        internal static Stream Txt = vdResourceManager.GetResourceStream(typeof(ResourcesEx), "Txt.shx", ResorcePath, "", false);

        internal static String fshader_lights = vdResourceManager.GetResourceText(typeof(ResourcesEx), "fshader_lights.cpp", ResorcePath, "", false);

        internal static String vshader_lights = vdResourceManager.GetResourceText(typeof(ResourcesEx), "vshader_lights.cpp", ResorcePath, "", false);

        #region opengl
        internal static String lights_shader2 = vdResourceManager.GetResourceText(typeof(ResourcesEx), "lights_shader2.txt", ResorcePath, "", false);
        #endregion

    }

}
