// Stand-in: the core of the CAD component is not in the commit; small render types the file
// properties name.
using System.Drawing.Imaging;

namespace MiviTro.Render
{
    /// <summary>The document as a render sees it.</summary>
    public interface IDocumentProperties { }
    public static class BitmapWrapper
    {
        public static PixelFormat DefaultPixelFormat { get { return PixelFormat.Format32bppArgb; } }
    }
    /// <summary>The drawing data of a text style.</summary>
    public class grTextStyle
    {
        public enum VdConstCodePage { DrawingDefault = 0, ANSI_1252 = 1252, UTF8 = 65001 }
        /// <summary>The code page of the system (used for text without one of its own).</summary>
        public static VdConstCodePage SystemCodePage() { return VdConstCodePage.ANSI_1252; }
    }
}
