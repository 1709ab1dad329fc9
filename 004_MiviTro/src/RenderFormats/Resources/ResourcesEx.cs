/*
 * Looks up the text of an embedded resource by name for ResourcesEx, under a fixed resource path
 * prefix.
 */
using Microsoft.VisualBasic;

namespace RenderFormats.Resources
{
    static class ResourcesEx
    {
        private const string ResorcePath = "vdrawcore6.BusinessLogic.RenderFormats.Resources";
        internal static string GetJavaScript(string scriptname)
        {
            // Passes ResourcesEx's type, the script name and the fixed prefix to
            // vdResourceManager.GetResourceText.
            return MiviTro.Serialize.vdResourceManager.GetResourceText(typeof(ResourcesEx), scriptname, ResorcePath, "", false);
        }
    }
}
