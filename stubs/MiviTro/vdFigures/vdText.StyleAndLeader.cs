// Stand-in: the core of the CAD component is not in the commit. More of the single-line text that
// the slice's multiline and arc texts build their lines from: bold, oblique and line flags, a
// thickness, its box and background mask, and the leader a multiline text can belong to.
using System;
using MiviTro.Geometry;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;

namespace MiviTro.Professional.vdFigures
{
    public partial class vdText
    {
        internal double mThickness;
        public double Thickness { get { return mThickness; } set { mThickness = value; } }
        public grTextStyleExtra.TextLineFlags TextLine { get; set; }
        public bool Bold { get; set; }
        public double ObliqueAngle { get; set; }
        public bool AlignToView { get; set; }
        public double AlignToViewSize { get; set; }
        public bool BackGroundMask { get; set; }
        public bool BackgroundMaskBorder { get; set; }
        public double BackGroundMaskOffset { get; set; }
        public vdColor BackGroundMaskColor { get; set; }
        /// <summary>The text's box in its own coordinates (the baseline start at the origin).</summary>
        public Box TextBox { get { return new Box(new gPoint(0, 0), new gPoint(TextWidth, Height)); } }
        /// <summary>The style extras of the text (its own bold, oblique and line flags).</summary>
        public grTextStyleExtra CreateExtra() { return new grTextStyleExtra { Bold = Bold, ObliqueAngle = ObliqueAngle, TextLine = TextLine }; }
        /// <summary>Sets the string without the modify events.</summary>
        internal void InternalSetTextString(string s) { TextString = s ?? ""; }
    }

    public partial class vdArc
    {
        public Vector ExtrusionVector { get; set; } = new Vector(0, 0, 1);
    }

    /// <summary>A leader: an arrow line to a note, which may be a multiline text.</summary>
    [Serializable]
    public partial class vdLeader : vdFigure
    {
        public vdLeader() { }
        public vdLeader(vdDocument doc) { SetUnRegisterDocument(doc); setDocumentDefaults(); }
        public Vertexes VertexList { get; set; } = new Vertexes();
        public vdMText LeaderMText { get; set; }
        protected override void GetBounds(Box box) { foreach (Vertex v in VertexList) box.AddPoint(v); }
        public override vdRender.DrawStatus Draw(vdRender render)
        {
            if (!IsVisible()) return vdRender.DrawStatus.Successed;
            render.PushFigure(this);
            render.DrawPLine(this, VertexList.ToGPoints());
            render.PopFigure();
            return vdRender.DrawStatus.Successed;
        }
        public override void Transformby(Matrix mat) { foreach (Vertex v in VertexList) v.CopyFrom(mat.Transform(v)); }
    }

    /// <summary>How a paragraph of a multiline text is aligned.</summary>
    public enum ParagraphOrientationEnum { None = 0, Left = 1, Right = 2, Center = 3 }
}

namespace MiviTro.Render
{
    /// <summary>Measures the extent of a figure (from its BoundingBox in this stand-in, which draws no glyphs).</summary>
    public class BoundingBoxRender : vdRender
    {
        public Box BoundigBox { get; } = new Box();
        public BoundingBoxRender(MiviTro.Professional.vdPrimaries.vdFigure figure) { }
    }
}

namespace MiviTro.Professional.Utilities
{
    /// <summary>Conversions of multiline text contents for the rich text editor.</summary>
    public static partial class Reflections
    {
        /// <summary>The text as rich text: the paragraph codes (\P) become paragraphs; other format codes stay as text.</summary>
        public static string MtextContentsToRtf(string text)
        {
            string s = (text ?? "").Replace("\\P", "\n");
            System.Text.StringBuilder b = new System.Text.StringBuilder("{\\rtf1\\ansi ");
            foreach (char c in s)
            {
                if (c == '\\' || c == '{' || c == '}') b.Append('\\').Append(c);
                else if (c == '\n') b.Append("\\par ");
                else if (c > 127) b.Append("\\u").Append((int)c).Append('?');
                else b.Append(c);
            }
            return b.Append('}').ToString();
        }
        /// <summary>The plain text of the rich text, its paragraphs joined by the paragraph code (\P).</summary>
        public static string RtfToMtextContents(string rtf)
        {
            using (System.Windows.Forms.RichTextBox r = new System.Windows.Forms.RichTextBox())
            {
                try { r.Rtf = rtf; } catch (ArgumentException) { r.Text = rtf ?? ""; }
                return r.Text.Replace("\r\n", "\n").Replace("\n", "\\P");
            }
        }
    }
}

namespace MiviTro.Professional.Utilities
{
    public static partial class Reflections
    {
        // The print style files are read and written by the conversion module.
        public static int ImportPrintStyle(MiviTro.Professional.vdObjects.vdPrintStyleTable table, string fileName) { return vdxFcnv.ConversionUtilities.ImportPrintStyle(table, fileName); }
        public static int ExportPrintStyle(MiviTro.Professional.vdObjects.vdPrintStyleTable table, string directory) { return vdxFcnv.ConversionUtilities.ExportPrintStyle(table, directory); }
    }
}
