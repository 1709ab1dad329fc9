/*
 * Holds bytes fetched for the "acad.ctb" resource in a static field.
 */
namespace vdxFcnv.Resources
{
    internal static class ResourcesEx
    {
        const string ResorcePath = "vdrawcore6.BusinessLogic.vdxFcnv.Resources";
		/// <summary>
		/// This runs once, when the class is initialized, before the field is first read.
		/// </summary>
		public static byte[] acad_ctb = MiviTro.Serialize.vdResourceManager.GetResourceBytes(typeof(ResourcesEx), "acad.ctb", ResorcePath,"", false);
	}
}
