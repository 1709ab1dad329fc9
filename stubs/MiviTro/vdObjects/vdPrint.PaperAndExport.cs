// Stand-in: the core of the CAD component is not in the commit. More of the printer settings of a
// layout that the slice's print dialog and print render use: copies, colours, line weights, the
// print style table, file export by extension, papers, and drawing a preview into a bitmap.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;

namespace MiviTro.Professional.vdObjects
{
    public partial class vdPrint
    {
        public enum PrinterLineWeights { On = 0, Off = 1 }
        vdLayout mOtherLayout;
        vdPrintStyleTable mPrintStyleTable;

        /// <summary>The layout printed (the one the printer belongs to unless SetLayout gave another).</summary>
        public vdLayout Layout { get { return mOtherLayout ?? mLayout; } }
        public void SetLayout(vdLayout layout) { mOtherLayout = layout; }
        public vdRender LayoutRender { get { return Layout.Render; } }
        public vdEntities LayoutEntities { get { return Layout.Entities; } }
        public bool IsSplitLayout { get { return Layout is vdLayoutSplit; } }
        public int Copies { get; set; } = 1;
        public bool OutInBlackWhite { get; set; }
        public bool IgnoreGradientBG { get; set; }
        public bool PrintAsAPIWhenPossible { get; set; } = true;
        public vdRender.ColorDisplay ColorPalette { get; set; }
        public PrinterLineWeights LineWeights { get; set; }
        /// <summary>Print resolution in dots per inch.</summary>
        public int Resolution { get; set; } = 300;
        public int ResolutionPositive { get { return Resolution > 0 ? Resolution : 300; } }
        public int[] ResolutionsInt { get { return new[] { 72, 96, 150, 200, 300, 600 }; } }
        /// <summary>Whether the evaluation check was done for this printer (never: the licence is not imitated).</summary>
        public bool isevlchecked { get { return false; } }
        public vdPrintStyleTable PrintStyleTable
        {
            get { if (mPrintStyleTable == null) { mPrintStyleTable = new vdPrintStyleTable(); mPrintStyleTable.SetOwner(this); } return mPrintStyleTable; }
        }

        // File export: the printer name is a file whose extension gives the format.
        bool Ext(params string[] exts) { string e = Path.GetExtension(PrinterName ?? "").ToLowerInvariant(); return Array.IndexOf(exts, e) >= 0; }
        public bool IsFileExport { get { return Ext(".pdf", ".svg", ".plt", ".hpgl", ".emf", ".bmp", ".gif", ".jpg", ".jpeg", ".tif", ".tiff", ".png", ".txt"); } }
        public bool IsPdfExport { get { return Ext(".pdf"); } }
        public bool IsSvgExport { get { return Ext(".svg"); } }
        public bool IsHPGLExport { get { return Ext(".plt", ".hpgl"); } }
        public bool IsEmfExport { get { return Ext(".emf"); } }
        public bool IsBmpExport { get { return Ext(".bmp"); } }
        public bool IsGifExport { get { return Ext(".gif"); } }
        public bool IsJpgExport { get { return Ext(".jpg", ".jpeg"); } }
        public bool IsTifExport { get { return Ext(".tif", ".tiff"); } }
        public bool IsPngExport { get { return Ext(".png"); } }
        public bool IsLinesExport { get { return Ext(".txt"); } }
        public bool FilePathNameExist { get { string d = Path.GetDirectoryName(PrinterName ?? ""); return IsFileExport && (d == "" || Directory.Exists(d)); } }
        /// <summary>Makes the printer a file export (a PDF next to the drawing, when no file is named).</summary>
        public void MakeAsFileExport() { if (!IsFileExport) PrinterName = Path.ChangeExtension(Document == null || Document.FileName == "" ? "drawing" : Document.FileName, ".pdf"); }
        /// <summary>The system settings of the named printer; null when it is not installed.</summary>
        public PrinterSettings UpdatePrinterFromProperties()
        {
            try { PrinterSettings s = new PrinterSettings(); if (!string.IsNullOrEmpty(PrinterName)) s.PrinterName = PrinterName; return s.IsValid ? s : null; }
            catch { return null; }
        }
        public static PrinterSettings.PaperSizeCollection GetStandardPaperSizes()
        {
            return new PrinterSettings.PaperSizeCollection(new[] { new PaperSize("A4", 827, 1169), new PaperSize("A3", 1169, 1654), new PaperSize("A2", 1654, 2339), new PaperSize("A1", 2339, 3311), new PaperSize("A0", 3311, 4681), new PaperSize("Letter", 850, 1100) });
        }
        /// <summary>The paper names of the printer (the standard ones for file export or an unknown printer).</summary>
        public StringArray GetPapers()
        {
            StringArray r = new StringArray();
            PrinterSettings s = IsFileExport ? null : UpdatePrinterFromProperties();
            foreach (PaperSize p in s == null ? GetStandardPaperSizes() : s.PaperSizes) r.AddItem(p.PaperName);
            return r;
        }
        /// <summary>The name of the paper that has the printer's paper size, or "".</summary>
        public string GetPaper()
        {
            foreach (PaperSize p in GetStandardPaperSizes()) if (p.Width == paperSize.Width && p.Height == paperSize.Height) return p.PaperName;
            return "";
        }
        public void SelectPaper(string name)
        {
            foreach (PaperSize p in GetStandardPaperSizes()) if (p.PaperName == name) { paperSize = new Rectangle(0, 0, p.Width, p.Height); return; }
        }
        /// <summary>Opens the system printer dialog and takes the printer chosen.</summary>
        public void PrinterSetup(System.Windows.Forms.IWin32Window owner)
        {
            using (System.Windows.Forms.PrintDialog d = new System.Windows.Forms.PrintDialog { PrinterSettings = new PrinterSettings() })
                if (d.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK) PrinterName = d.PrinterSettings.PrinterName;
        }
        /// <summary>Turns the paper by 180 degrees (landscape and portrait swap twice: the offset is mirrored).</summary>
        public void UpsideDown() { SizeF mm = PrintableMM; PaperOffset = new gPoint(mm.Width - PaperOffset.x - PrintWindow.Width * PrintScale.Value, mm.Height - PaperOffset.y - PrintWindow.Height * PrintScale.Value); }
        /// <summary>The area of the layout shown in its view.</summary>
        public Box GetDisplay()
        {
            vdLayout l = Layout;
            double h = l.ViewSize / 2.0, w = h * l.RenderPixelSize.Width / Math.Max(1, l.RenderPixelSize.Height);
            return new Box(new gPoint(l.ViewCenter.x - w, l.ViewCenter.y - h), new gPoint(l.ViewCenter.x + w, l.ViewCenter.y + h));
        }
        /// <summary>The paper in drawing units of a paper layout (the printable area from the origin).</summary>
        public Box WhitePaperDU() { SizeF mm = PrintableMM; double s = PrintScale.Value; return new Box(new gPoint(0, 0), new gPoint(mm.Width / s, mm.Height / s)); }
        /// <summary>The printable area in drawing units: the print window placed at its offset on the paper.</summary>
        public Box VdprintableRectDU()
        {
            SizeF mm = PrintableMM; double s = PrintScale.Value;
            gPoint o = new gPoint(PrintWindow.Min.x - PaperOffset.x / s, PrintWindow.Min.y - PaperOffset.y / s);
            return new Box(o, new gPoint(o.x + mm.Width / s, o.y + mm.Height / s));
        }
        /// <summary>The largest bitmap a print is drawn into at once.</summary>
        public Size GetMaxBitmapSize() { return new Size(4096, 4096); }
        /// <summary>Draws the white paper of a paper layout.</summary>
        public void DrawPaper(vdRender render)
        {
            Box b = WhitePaperDU();
            render.PushPenstyle(Color.White, true);
            render.DrawSolidBoundBox(this, b);
            render.PopPenstyle();
        }
        /// <summary>Draws the layout's figures on the render.</summary>
        public void PureDraw(vdRender render, bool drawPaper)
        {
            if (drawPaper && !Layout.IsModelLayout) DrawPaper(render);
            foreach (vdFigure f in LayoutEntities) if (f.IsVisible()) f.Draw(render);
        }
        /// <summary>Paints the area of the layout on the Graphics (its size given by the image, or the graphics' clip).</summary>
        public void RenderToGraphics(Box area, int x, int y, Graphics g, Image image, int splitSize, double scale, Color background, int flags, vdRender.DisplayMode mode)
        {
            int w = image == null ? (int)g.VisibleClipBounds.Width : image.Width, h = image == null ? (int)g.VisibleClipBounds.Height : image.Height;
            Layout.RenderToGraphics(g, area, x, y, w, h, splitSize);
        }
        /// <summary>A preview of the print: the paper with the print area drawn at its place.</summary>
        public Bitmap DrawToBitmap(float dpi, Rectangle rect, bool partial)
        {
            Bitmap bmp = new Bitmap(Math.Max(1, rect.Width), Math.Max(1, rect.Height));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                SizeF mm = PrintableMM;
                float k = Math.Min(bmp.Width / Math.Max(1f, mm.Width), bmp.Height / Math.Max(1f, mm.Height));
                g.PageUnit = GraphicsUnit.Pixel;
                g.ScaleTransform(k, k);
                PaintOn(g, 0, 0);
            }
            return bmp;
        }
        /// <summary>Opens the print dialog on this printer; true when the user printed (or confirmed).</summary>
        public bool DialogPreview(MiviTro.Professional.Dialogs.vdPrintDlg.vdPrintInitialFlags flags)
        {
            using (MiviTro.Professional.Dialogs.frmPrintManager f = new MiviTro.Professional.Dialogs.frmPrintManager())
            {
                f.InitializeExtra(this);
                return f.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            }
        }
    }

    public partial interface IvdPrintStyleTable { vdPrint Printer { get; } }
}
