// Stand-in: the core of the CAD component is not in the commit; nor is the assembly of its file
// format renders. The values and steps the slice's print render sets and calls on them: the format
// writers are not part of this stand-in, so the pages are counted and the stream kept, but nothing
// is written into it.
using System;
using System.Drawing;
using System.IO;
using MiviTro.Geometry;
using MiviTro.Generics;
using MiviTro.Geometry.GpcWrapper;

namespace MiviTro.Render
{
    public partial class vdRender
    {
        /// <summary>The direction the view looks along (down the z axis for the plan views of this stand-in).</summary>
        public Vector ViewDir { get { return new Vector(0, 0, 1); } }
        /// <summary>The world point of a point of the view (the same point in the plan views of this stand-in).</summary>
        public gPoint ViewToRealWorldPoint(gPoint p) { return new gPoint(p); }
        /// <summary>An image of the given size in drawing units at the current origin.</summary>
        public void DrawImage(object sender, ImageBind image, double width, double height)
        {
            if (image != null && image.Image != null) DrawImage(sender, image.Image, new gPoint(), width, height);
        }
    }
}

namespace MiviTro.Geometry
{
    public partial class Vector
    {
        public bool Equals(double x, double y, double z, double equality) { return Globals.AreEqual(this.x, x, equality) && Globals.AreEqual(this.y, y, equality) && Globals.AreEqual(this.z, z, equality); }
    }
}

namespace RenderFormats
{
    using MiviTro.Render;

    public partial class RenderFormat : IDisposable
    {
        Stream mStream;
        public string Title = "", Subject = "", Author = "", Keywords = "";
        public string PathFileName { get; set; } = "";
        public int DoublePrecision { get; set; } = 8;
        public MiviTro.Professional.vdCollections.vdLayers DocumentLayers { get; set; }
        /// <summary>The resolution of the output, in dots per inch.</summary>
        public float Resolution { get; set; } = 300f;
        public Color BackGroundColor { get; set; } = Color.White;
        public bool CanUseProgressMeter { get { return true; } }
        public bool DrawOutlineText { get; set; }
        /// <summary>Other files the format wrote beside the main one.</summary>
        public StringArrayList ExtraSavedFiles { get; } = new StringArrayList();
        public int NumPages { get; set; } = 1;
        public int CurrentPage { get; private set; } = -1;
        public double DpiScale { get { return Resolution / 72.0; } }
        /// <summary>The earth positions of the viewports (written by the PDF format).</summary>
        public vdArray<string> VPORT_GPS_MAP_VALUES { get; set; } = new vdArray<string>();
        public void InitializeStream(Stream stream) { mStream = stream; CurrentPage = -1; }
        public void IntializePaper(gPoint origin, double width, double height) { }
        public void StartPage() { CurrentPage++; }
        public void EndPage() { }
        /// <summary>The text of the evaluation stamp (none is drawn by this stand-in).</summary>
        public void DrawEvTxt() { }
        public void PenStyleChanged(vdGdiPenStyle pen) { }
        public void PushClipPerigram(MiviTro.Geometry.Matrix m, gPoints outline, ClippingOperation operation) { if (outline != null) PushClipPolygon(outline); }
        public void PopClipPerigram() { PopClipPolygon(); }
        /// <summary>Writes the stream to the file; false when the file cannot be written.</summary>
        public bool StreamToFile(MemoryStream stream, string fileName)
        {
            try { File.WriteAllBytes(fileName, stream.ToArray()); return true; } catch { return false; }
        }
        public void Dispose() { mStream = null; }
    }

    /// <summary>A list of file names.</summary>
    public class StringArrayList : System.Collections.Generic.List<string> { }
}
