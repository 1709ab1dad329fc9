// Stand-in: the core of the CAD component is not in the commit; small render types the file
// properties name.
using System.Drawing.Imaging;

namespace MiviTro.Render
{
    /// <summary>The document as a render sees it.</summary>
    public interface IDocumentProperties { }
    public static partial class BitmapWrapper
    {
        public static PixelFormat DefaultPixelFormat { get { return PixelFormat.Format32bppArgb; } }
    }
    /// <summary>The drawing data of a text style.</summary>
    public partial class grTextStyle
    {
        /// <summary>The measures of the font, in font units: a glyph is 0.6 wide and the ascent 1 (this stand-in reads no font files).</summary>
        public const double CharWidth = 0.6;
        public grTextStyle() : this("") { }
        public grTextStyle(string fontName) { FontName = fontName ?? ""; }
        public string FontName { get; private set; }
        public double Ascent { get { return 1.0; } }
        public double SpaceWidth { get { return CharWidth; } }
        public double SpaceToNextChar { get { return CharWidth / 6; } }
        public double TopLeftOffsetX { get { return 0; } }
        public bool IsStandardTTF { get { return true; } }
        /// <summary>True when the style has no font to draw with.</summary>
        public bool IsClear() { return false; }
        public char[] StringToCharArray(string s, bool keepCodes) { return (s ?? "").ToCharArray(); }
        /// <summary>The box of the string at unit scale, its left end at the origin on the baseline.</summary>
        public MiviTro.Geometry.Box GetBaseTextBox(string s, grTextStyleExtra extra)
        {
            return new MiviTro.Geometry.Box(new MiviTro.Geometry.gPoint(0, 0), new MiviTro.Geometry.gPoint(CharWidth * (s ?? "").Length, Ascent));
        }
        public void getShapeInfo(char c, grTextStyleExtra extra, out double left, out double bottom, out double max, out double baseline, out double lowestBottom, out double lowestTop)
        {
            left = 0; bottom = 0; max = CharWidth; baseline = 0; lowestBottom = 0; lowestTop = Ascent;
        }
        public enum VdConstCodePage { DrawingDefault = 0, ANSI_1252 = 1252 }
        /// <summary>The code page of the system (used for text without one of its own).</summary>
        public static VdConstCodePage SystemCodePage() { return VdConstCodePage.ANSI_1252; }
    }
}

namespace MiviTro.Render
{
    /// <summary>The palette calls the core adds to the slice's pen classes.</summary>
    public static partial class vdGdiPenStyleExtensions
    {
        /// <summary>The palette in system colours (the pens of this stand-in hold system colours already).</summary>
        public static vdGdiPenStyles AsSystemPalette(this vdGdiPenStyles palette) { return palette; }
        public static System.Drawing.Color AsSystemColor(this vdGdiPenStyle pen) { return pen == null ? System.Drawing.Color.Empty : pen.color; }
    }
}
