// Stand-in: the core of the CAD component is not in the commit. The printer settings of a layout:
// paper, margins, scale and area; PrintOut paints the drawing on the named printer, or writes a
// PDF file when the name ends with .pdf.
using System;
using System.Drawing;
using System.Drawing.Printing;
using MiviTro.Geometry;
using MiviTro.Professional.vdPrimaries;

namespace MiviTro.Professional.vdObjects
{
    /// <summary>Printed units per drawing units.</summary>
    [Serializable]
    public partial class PrinterScale
    {
        public double PrintUnits = 1.0, DrawingUnits = 1.0;
        public PrinterScale() { }
        public PrinterScale(double printUnits, double drawingUnits) { PrintUnits = printUnits; DrawingUnits = drawingUnits; }
        /// <summary>Paper millimetres per drawing unit.</summary>
        public double Value { get { return DrawingUnits == 0 ? 1.0 : PrintUnits / DrawingUnits; } }
    }

    /// <summary>Paper margins in hundredths of an inch.</summary>
    [Serializable]
    public partial class MARGINS
    {
        public int Left, Right, Top, Bottom;
        public MARGINS() { }
        public MARGINS(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
    }

    [Serializable]
    public partial class vdPrint : vdBaseObject
    {
        readonly vdLayout mLayout;
        public vdPrint(vdLayout layout) { mLayout = layout; }
        /// <summary>A printer of no layout yet (SetLayout gives it one).</summary>
        public vdPrint() { }
        /// <summary>A copy of the settings of another printer, for the same layout.</summary>
        public vdPrint(vdPrint from)
        {
            mLayout = from.mLayout; mOtherLayout = from.mOtherLayout; SetUnRegisterDocument(from.Document);
            PrinterName = from.PrinterName; paperSize = from.paperSize; LandScape = from.LandScape;
            margins = new MARGINS(from.margins.Left, from.margins.Right, from.margins.Top, from.margins.Bottom);
            PrintScale = new PrinterScale(from.PrintScale.PrintUnits, from.PrintScale.DrawingUnits);
            PrintWindow = new Box(from.PrintWindow); PaperOffset = new gPoint(from.PaperOffset);
            Copies = from.Copies; OutInBlackWhite = from.OutInBlackWhite; ColorPalette = from.ColorPalette; LineWeights = from.LineWeights; Resolution = from.Resolution;
        }

        public string PrinterName { get; set; } = "";
        /// <summary>The paper in hundredths of an inch, portrait.</summary>
        public Rectangle paperSize { get; set; } = new Rectangle(0, 0, 827, 1169);
        public bool LandScape { get; set; }
        /// <summary>Margins in hundredths of an inch.</summary>
        public MARGINS margins { get; set; } = new MARGINS(0, 0, 0, 0);
        public PrinterScale PrintScale { get; set; } = new PrinterScale();
        /// <summary>The drawing area to print (drawing units).</summary>
        public Box PrintWindow { get; set; } = new Box();
        /// <summary>Where the print area's lower left corner sits on the printable area (millimetres).</summary>
        public gPoint PaperOffset { get; set; } = new gPoint();

        /// <summary>The printable size (paper less margins, turned for landscape) in millimetres.</summary>
        public SizeF PrintableMM
        {
            get
            {
                Rectangle p = paperSize;
                double w = LandScape ? p.Height : p.Width, h = LandScape ? p.Width : p.Height;
                w -= margins.Left + margins.Right; h -= margins.Top + margins.Bottom;
                return new SizeF((float)(Math.Max(1, w) * 0.254), (float)(Math.Max(1, h) * 0.254));
            }
        }
        /// <summary>The print area becomes the extent of the layout's visible figures.</summary>
        public void PrintExtents() { PrintWindow = Layout.Entities.GetBoundingBox(true, true); }
        /// <summary>The scale that fits the print area on the printable area.</summary>
        public void PrintScaleToFit()
        {
            Box b = PrintWindow;
            if (b.IsEmpty || b.Width <= 0 && b.Height <= 0) return;
            SizeF mm = PrintableMM;
            double s = Math.Min(b.Width > 0 ? mm.Width / b.Width : double.MaxValue, b.Height > 0 ? mm.Height / b.Height : double.MaxValue);
            PrintScale = new PrinterScale(s, 1.0);
            PaperOffset = new gPoint();
        }
        /// <summary>Centres the print area on the printable area at the current scale.</summary>
        public void CenterDrawingToPaper()
        {
            SizeF mm = PrintableMM;
            double s = PrintScale.Value;
            PaperOffset = new gPoint((mm.Width - PrintWindow.Width * s) / 2.0, (mm.Height - PrintWindow.Height * s) / 2.0);
        }
        /// <summary>Takes the settings of the printer again (nothing is cached by this stand-in).</summary>
        public void Update() { }

        /// <summary>Prints the print area; a PrinterName ending with .pdf writes that PDF file instead.</summary>
        public bool PrintOut()
        {
            if (PrintWindow.IsEmpty) PrintExtents();
            if (PrinterName != null && PrinterName.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
                return PdfPlotter.Write(this, Layout, PrinterName);
            try
            {
                using (PrintDocument pd = new PrintDocument())
                {
                    if (!string.IsNullOrEmpty(PrinterName)) pd.PrinterSettings.PrinterName = PrinterName;
                    if (!pd.PrinterSettings.IsValid) { if (Document != null) Document.RaiseGenericError("PrintOut", "Printer not found: " + PrinterName); return false; }
                    pd.DefaultPageSettings.Landscape = LandScape;
                    pd.DefaultPageSettings.Margins = new Margins(margins.Left, margins.Right, margins.Top, margins.Bottom);
                    pd.PrintPage += (s, e) =>
                    {
                        // Page units are hundredths of an inch; the drawing is placed in millimetres.
                        e.Graphics.PageUnit = GraphicsUnit.Millimeter;
                        PaintOn(e.Graphics, e.MarginBounds.Left * 0.254f, e.MarginBounds.Top * 0.254f);
                        e.HasMorePages = false;
                    };
                    pd.Print();
                }
                return true;
            }
            catch (Exception ex) { if (Document != null) Document.RaiseGenericError("PrintOut", ex.Message); return false; }
        }

        /// <summary>Paints the print area with its scale and offset on a Graphics whose unit is the millimetre.</summary>
        internal void PaintOn(Graphics g, float leftMM, float topMM)
        {
            SizeF mm = PrintableMM;
            double s = PrintScale.Value;
            MiviTro.Render.GDIPlusRender r = new MiviTro.Render.GDIPlusRender(g);
            r.BkColor = Color.White;
            r.Palette = Document == null ? null : Document.Palette;
            r.IsPrinting = true;
            r.DpiY = 25.4f;
            r.PixelArea = mm;
            r.ViewSize = mm.Height / s;
            double cx = PrintWindow.Min.x + (mm.Width / 2.0 - PaperOffset.x) / s, cy = PrintWindow.Min.y + (mm.Height / 2.0 - PaperOffset.y) / s;
            r.ViewCenter = new gPoint(cx, cy);
            g.TranslateTransform(leftMM, topMM);
            foreach (vdFigure f in Layout.Entities) f.Draw(r);
        }
    }
}
