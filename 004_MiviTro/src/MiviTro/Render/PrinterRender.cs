/*
 * Exports layouts of a vdDocument through a RenderFormat, mostly PDF, by sizing the render to a
 * vdPrint's paper, drawing the layout into it, and returning or saving a MemoryStream. Single-page
 * export runs Export or StreamExport, then StreamExport_Internal, PrintOut, PrintOutOnePage and
 * PureDraw. Multi-page export and PDFMultiPage call PrintOutOnePage once per printer instead. Each
 * export path draws its pages twice: first with a null stream, then into a fresh MemoryStream that
 * is the only one returned or saved. PDFMultiPage spreads this over StartPrint, PrintPage for each
 * page and EndPrint, keeping a copy of each page's printer so EndPrint can redraw them all once
 * the page count is known.
 */
using System;
using System.IO;

using System.Drawing;
using System.Drawing.Imaging;

using MiviTro.Geometry;
using MiviTro.Generics;
using MiviTro.Professional.Utilities;
using MiviTro.Professional.vdCommandLine;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.ActionUtilities;
using MiviTro.Serialize;
using GpcWrapper = MiviTro.Geometry.GpcWrapper;

using MiviTro.Professional.PtToolTipTool;


namespace MiviTro.Render
{
	/// <summary>
	/// This class is responsible for 2d drawings printing.
	/// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
	public static class PrinterRender
{
    /// <summary>
    /// Returns false when StreamExport_Internal gives back null; otherwise the result of writing
    /// the stream to filename.
    /// </summary>
    public static bool Export(RenderFormats.RenderFormat render, vdDocument document, vdPrint printer, string filename)
    {
        // Null means the export was refused by the check inside StreamExport_Internal or failed
        // there, in which case the error was already raised on the document.
        Stream vv = StreamExport_Internal(render, document, printer, filename);
        if (vv == null)
            return false;
        bool exportOK = true;
        // StreamExport_Internal hands back a MemoryStream, so on success its bytes are written to
        // filename through the render.
        if (vv is MemoryStream)
            exportOK = render.StreamToFile(vv as MemoryStream, filename);

        vv.Close();

        // Raised after the stream is closed, whatever StreamToFile returned, with the extra files
        // the render reports.
        document.RaiseExportedExtraFiles(filename, render.ExtraSavedFiles);

        return exportOK;
    }
    /// <summary>
    /// Same path as Export but nothing is written; on success the stream is already rewound to its
    /// start, on failure the result is null.
    /// </summary>
    public static MemoryStream StreamExport(RenderFormats.RenderFormat render, vdDocument document, vdPrint printer, string filePathname)
    {
        return StreamExport_Internal(render, document, printer, filePathname) as MemoryStream;
    }
    internal static Stream StreamExport_Internal(RenderFormats.RenderFormat render, vdDocument document, vdPrint printer, string filePathname)
    {
        try
        {
            // A supplied printer with isevlchecked false is refused when document.testevl(0) is
            // true; without a printer this check is skipped.
            if (printer != null && printer.isevlchecked == false && document.testevl(0))
                return null;


            bool reportProgress = false;
            // Layers and global render properties come from the document; the progress meter is
            // read from these global properties below.
            render.DocumentLayers = document.Layers;
            render.GlobalProperties = document.GlobalRenderProperties;

            //set double precision
            render.DoublePrecision = document.FileProperties.DoublePrecision;
            

            // PathFileName is only the target's directory plus a trailing separator, so a target
            // out\plan.pdf on Windows gives out\.
            render.PathFileName = System.IO.Path.GetDirectoryName(filePathname) + System.IO.Path.DirectorySeparatorChar.ToString();
            // One page, so PrintOutOnePage finishes the drawing after that page.
            render.NumPages = 1;
            
            if (render.GlobalProperties.MeterProgress != null)
                reportProgress = true;

            if (printer == null)
            {
                // With the UsePrinterProperties flag the active layout's own printer is used
                // unchanged; otherwise a new printer is fitted to the drawing.
                if ((document.FileProperties.PDFExportProperties & vdFileProperties.PDFExportPropertiesFlags.UsePrinterProperties) != 0)
                    printer = document.ActiveLayOut.Printer;
                else
                {
                    printer = new vdPrint();
                    printer.SetLayout(document.ActiveLayOut);
                    // The entity bounds are taken in layout-render coordinates so orientation
                    // follows what is seen: a box 400 wide and 300 high gives landscape.
                    Box box = new Box(document.ActiveLayOut.Entities.GetBoundingBox(true, true, reportProgress));
                    box.TransformBy(printer.LayoutRender.CurrentMatrix);
                    printer.LandScape = box.Width > box.Height;
                    printer.margins = new MARGINS(25, 25, 25, 25);
                    // On the fixed paper size and margins set above, the printer then prints
                    // extents, scales to fit and centers the drawing on the paper.
                    printer.paperSize = new Rectangle(0, 0, 827, 1169);
                    printer.PrintExtents();
                    printer.PrintScaleToFit();
                    printer.CenterDrawingToPaper();
                    printer.ColorPalette = document.ActiveLayOut.ActiveRender.ColorPalette;
                }
            }

            // Two meter steps, one for each drawing pass below.
            if (reportProgress)
                render.GlobalProperties.MeterProgress.start("Printing...", 2);

            if(reportProgress)
                render.GlobalProperties.MeterProgress.Progress();
            Stream nullStream = null;
            // First pass draws the whole page with no stream; its output is not kept.
            PrintOut(render, document, printer, nullStream);

            if (reportProgress)
                render.GlobalProperties.MeterProgress.Progress();
            MemoryStream streamTemp = new MemoryStream();
            // Second pass draws into the MemoryStream that is returned.
            PrintOut(render, document, printer, streamTemp);

            if (reportProgress)
                render.GlobalProperties.MeterProgress.stop();

            // Rewound so the caller reads from the first byte.
            streamTemp.Seek(0, SeekOrigin.Begin);

            return streamTemp;
        }
        catch (Exception ss)
        {
            // Any exception is reported on the document under this name and turns into a null
            // result.
            document.RaiseGenericError("PrintRender.StreamExport", ss.Message);
            return null;
        }
    }
    /// <summary>
    /// Draws the layout into the render, either through the printer directly or as a grid of image
    /// pieces covering PrintableAreaBox.
    /// </summary>
    static void PureDraw(vdDocument document, vdPrint printer, RenderFormats.RenderFormat render,
                        Box PrintableAreaBox)
    {
        // The global bitmap memory limit is changed while pieces are drawn and restored
        // afterwards, also when drawing throws.
        int oldsize = render.GlobalProperties.MaxBmpMemorySize;
        try
        {
            // Image pieces are used when the render is not 2D wire, when the printer does not
            // allow API printing, or when the layout is in perspective.
            if (!render.IsWire2d ||
                !printer.PrintAsAPIWhenPossible ||
                printer.LayoutRender.PerspectiveMod == vdRender.VdConstPerspectiveMod.PerspectON)
            {
                int wp, hp;
                // Pixel size of the whole area: a box 2000 units wide with PixelSize 0.5 gives
                // 4000 pixels.
                wp = (int)(PrintableAreaBox.Width / render.PixelSize);
                hp = (int)(PrintableAreaBox.Height / render.PixelSize);

                int MaxBitmapMemory = render.GlobalProperties.MaxBmpMemorySize;
                // Limits up to 65535 become 64 MiB, then anything above 256 MiB is capped; so 0
                // gives 67108864 and 500000000 gives 268435456.
                if (MaxBitmapMemory <= 65535)
                    MaxBitmapMemory = 67108864; //64*1024*1024
                MaxBitmapMemory = Math.Min(MaxBitmapMemory, 268435456); //256*1024*1024
                Size maxsize = printer.GetMaxBitmapSize();
                // SplitRender returns the view pieces drawn below, one image each; it takes the
                // memory limit by ref and the value it leaves is kept in the global properties
                // while drawing.
                vdArray<vdRenderViewProperties> arr = vdGlobals.SplitRender(
                    new vdRenderViewProperties(PrintableAreaBox.Height,
                    PrintableAreaBox.MidPoint, wp, hp, new Point(0, 0), render.PerspectiveMod),
                    ref MaxBitmapMemory, maxsize.Width, maxsize.Height);
                    
                render.GlobalProperties.MaxBmpMemorySize = MaxBitmapMemory;
                int page = 0;
                bool usemeter = render.CanUseProgressMeter;
                if (usemeter)
                    render.GlobalProperties.MeterProgress.start("Printing...", arr.Count);
                
                foreach (vdRenderViewProperties pr in arr)
                {
                    ImageBind DrawingImage = null;
                    Box pageBox = pr.Extends;
                    // Each piece gets a tag from the printer Id and its index, so printer 7 yields
                    // tags 7_0, 7_1 and so on.
                    string pageTag = printer.Id.ToString() + "_" + page.ToString();
                    // Only in scan mode is a bitmap rendered; otherwise DrawImage gets a null
                    // image with the piece's tag and size.
                    if (render.IsScanMode)
                    {
                        try
                        {
                            Bitmap memimage = new Bitmap(pr.mWidth, pr.mHeight, BitmapWrapper.DefaultPixelFormat);
							// Both axes take DpiY, so the Graphics made from this bitmap reports
							// that DPI and the scale passed below is Resolution divided by it.
							memimage.SetResolution(render.DpiY, render.DpiY);
							Graphics renderGraphics = Graphics.FromImage(memimage);
							printer.RenderToGraphics(pageBox, 0, 0, renderGraphics, memimage,
                                1, render.Resolution / renderGraphics.DpiY, render.BackGroundColor, 0, render.Display);
                                
                            // The Graphics is released; the bitmap itself goes to the ImageBind,
                            // which draws it with nearest neighbor interpolation.
                            renderGraphics.Dispose();

                            DrawingImage = new ImageBind();
                            DrawingImage.SelectImage(memimage);
                            DrawingImage.InterpolationMode = ImageBind.ImageInterpolationMode.NearestNeighbor;
                        }
                        catch (Exception ss)
                        {
                            // A failure is only written to the console; the piece is still passed
                            // to DrawImage, with a null image if the failure came before the
                            // ImageBind was made.
                            Console.WriteLine(ss.Message);
                        }
                    }

                    // View matrix first, then a translation to the piece's minimum corner, so the
                    // image lands at pageBox.Min; both are popped after drawing.
                    render.PushToViewMatrix();

                    Matrix mat = new Matrix();
                    mat.TranslateMatrix(pageBox.Min);
                    
                    render.PushMatrix(mat);

                    render.DrawImage(pageTag, DrawingImage, pageBox.Width, pageBox.Height);

                    render.PopMatrix();
                    render.PopMatrix();
                    page++;
                    if(usemeter)
                        render.GlobalProperties.MeterProgress.Progress();
                }
                if(usemeter)
                    render.GlobalProperties.MeterProgress.stop();
                // Restored on the normal path; the catch below restores it when drawing throws.
                render.GlobalProperties.MaxBmpMemorySize = oldsize;
            }
            else
                printer.PureDraw(render, false);
        }
        catch
        {
            // Same restore on failure before the exception goes on to the caller.
            render.GlobalProperties.MaxBmpMemorySize = oldsize;
            throw;
        }
    }

    /// <summary>
    /// Fills the PDF render's VPORT_GPS_MAP_VALUES with the map's projection and, for each drawn
    /// area, its pixel corners and four GPS values.
    /// </summary>
    private static void GetGPS_ViewPorts(MiviTro.Geometry.GPS.GPS_MAP map, RenderFormats.RenderFormat _render, vdDocument document, vdPrint printer)
    {
        if (map == null)
            return;

        // Only a top view along +Z without perspective, on a PdfRender in scan mode, gets these
        // values; any other case returns with nothing set.
        if (!_render.ViewDir.Equals(0, 0, 1, Globals.DefaultVectorEquality))
            return;

        if (_render.PerspectiveMod == vdRender.VdConstPerspectiveMod.PerspectON)
            return;

        RenderFormats.PdfRender render = _render as RenderFormats.PdfRender;
        if(render == null)
            return;


        if (render.IsScanMode)     
        {
            // The list starts with the projection string; each later entry holds one area's
            // values.
            render.VPORT_GPS_MAP_VALUES = new vdArray<string>();
            render.VPORT_GPS_MAP_VALUES.AddItem(map.ProjectionString);

            gPoint pp1, pp2, computepp1, computepp2, mappp0, mappp1, mappp2, mappp3;
            Matrix mat = new Matrix();
            // Pixel corners come from the view-to-pixel matrix scaled by DpiScale in X and Y only.
            mat = new Matrix(render.View2PixelMatrix);
            mat.ScaleMatrix(render.DpiScale, render.DpiScale, 1);
            string s = "";

            // Model space has one area, the render's clip bounds; a paper layout gets one entry
            // for each qualifying viewport.
            if (printer.Layout.IsModel)
            {
                s = "";

                // Top-left and bottom-right corners, written as " x1 y1 x2 y2 | " with eight
                // decimals each, for example " 10.00000000 20.00000000 30.00000000 40.00000000 |
                // ".
                pp1 = mat.Transform(new gPoint(render.ClipBounds.Xmin, render.ClipBounds.Ymax));
                pp2 = mat.Transform(new gPoint(render.ClipBounds.Xmax, render.ClipBounds.Ymin));
                s += string.Format(" {0} {1} {2} {3} | ", Serializer.DoubleToString(pp1.x, "0.00000000"),
                        Serializer.DoubleToString(pp1.y, "0.00000000"), Serializer.DoubleToString(pp2.x, "0.00000000"), Serializer.DoubleToString(pp2.y, "0.00000000"));

                computepp1 = new gPoint(render.ClipBounds.Xmin, render.ClipBounds.Ymin);
                computepp2 = new gPoint(render.ClipBounds.Xmax, render.ClipBounds.Ymax);

                // Corner order here is min-min, min-max, max-max, max-min.
                mappp0 = new gPoint(computepp1.x, computepp1.y);
                mappp1 = new gPoint(computepp1.x, computepp2.y);
                mappp2 = new gPoint(computepp2.x, computepp2.y);
                mappp3 = new gPoint(computepp2.x, computepp1.y);

                // Each corner is turned into real world coordinates before the map gives its GPS
                // value.
                mappp0 = render.ViewToRealWorldPoint(mappp0);
                mappp1 = render.ViewToRealWorldPoint(mappp1);
                mappp2 = render.ViewToRealWorldPoint(mappp2);
                mappp3 = render.ViewToRealWorldPoint(mappp3);

                s += map.GPS_AtPoint(mappp0).ToString() + " ";
                s += map.GPS_AtPoint(mappp1).ToString() + " ";
                s += map.GPS_AtPoint(mappp2).ToString() + " ";
                s += map.GPS_AtPoint(mappp3).ToString() + " ";
                // Commas in the GPS text become spaces, so the whole entry is space separated.
                s = s.Replace(",", " ");
                render.VPORT_GPS_MAP_VALUES.AddItem(s);
            }
            else
            {
                // Entities that are not viewports, not top views, or in perspective are skipped.
                foreach (vdFigure fig in printer.Layout.Entities)
                {
                    vdViewport pt = fig as vdViewport;
                    if (pt == null)
                        continue;

                    if (pt.Render.ViewDir.Equals(0, 0, 1, Globals.DefaultVectorEquality) == false)
                        continue;

                    if (pt.Render.PerspectiveMod == vdRender.VdConstPerspectiveMod.PerspectON)
                        continue;

                    // The viewport's pixel corners come from its clip boundary points, not its
                    // view's clip bounds.
                    Box box = pt.ClipBoundaryPoints.GetBox();

                    s = "";

                    pp1 = mat.Transform(new gPoint(box.Min.x, box.Max.y));
                    pp2 = mat.Transform(new gPoint(box.Max.x, box.Min.y));
                    // Y is flipped against the scaled page height: Height 1000, DpiScale 2 and
                    // pp1.y 300 give 1700.
                    s += string.Format(" {0} {1} {2} {3} | ", Serializer.DoubleToString(pp1.x, "0.00000000"),
                            Serializer.DoubleToString((render.Height * render.DpiScale) - pp1.y, "0.00000000"), 
                            Serializer.DoubleToString(pp2.x, "0.00000000"), 
                            Serializer.DoubleToString((render.Height*render.DpiScale) - pp2.y, "0.00000000"));

                    computepp1 = new gPoint(pt.Render.ClipBounds.Xmin, pt.Render.ClipBounds.Ymin);
                    computepp2 = new gPoint(pt.Render.ClipBounds.Xmax, pt.Render.ClipBounds.Ymax);

                    // Corner order here is min-max, min-min, max-min, max-max, taken from the
                    // viewport's own view.
                    mappp0 = new gPoint(computepp1.x, computepp2.y);
                    mappp1 = new gPoint(computepp1.x, computepp1.y);
                    mappp2 = new gPoint(computepp2.x, computepp1.y);
                    mappp3 = new gPoint(computepp2.x, computepp2.y);

                    mappp0 = pt.Render.ViewToRealWorldPoint(mappp0);
                    mappp1 = pt.Render.ViewToRealWorldPoint(mappp1);
                    mappp2 = pt.Render.ViewToRealWorldPoint(mappp2);
                    mappp3 = pt.Render.ViewToRealWorldPoint(mappp3);

                    s += map.GPS_AtPoint(mappp0).ToString() + " ";
                    s += map.GPS_AtPoint(mappp1).ToString() + " ";
                    s += map.GPS_AtPoint(mappp2).ToString() + " ";
                    s += map.GPS_AtPoint(mappp3).ToString() + " ";
                    s = s.Replace(",", " ");
                    render.VPORT_GPS_MAP_VALUES.AddItem(s);
                }
            }
        }
    }

    /// <summary>
    /// Sizes the render to the printer's paper, sets document info and palette, draws one page
    /// through PureDraw and ends the page, closing the drawing after the last page.
    /// </summary>
    private static void PrintOutOnePage(RenderFormats.RenderFormat render, vdDocument document, vdPrint printer, Stream stream)
    {
        vdLayout layout = null;

        // Without a printer the same default setup as in StreamExport_Internal is built; with one,
        // its layout is the layout used.
        if (printer == null)
        {
            layout = document.ActiveLayOut;
            if ((document.FileProperties.PDFExportProperties & vdFileProperties.PDFExportPropertiesFlags.UsePrinterProperties) != 0)
                printer = layout.Printer;
            else
            {
                printer = new vdPrint();
                printer.SetLayout(layout);
                Box box = new Box(document.ActiveLayOut.Entities.GetBoundingBox(true, true, true));
                box.TransformBy(printer.LayoutRender.CurrentMatrix);
                printer.LandScape = box.Width > box.Height;
                printer.margins = new MARGINS(25, 25, 25, 25);
                printer.paperSize = new Rectangle(0, 0, 827, 1169);
                printer.PrintExtents();
                printer.PrintScaleToFit();
                printer.CenterDrawingToPaper();
                printer.ColorPalette = layout.ActiveRender.ColorPalette;
            }
        }
        else
            layout = printer.Layout;

        if (render is RenderFormats.PdfRender)
        {
            ((RenderFormats.PdfRender)render).DefaultNavigationPane = document.FileProperties.PDFExportDefaultNavigationPane.ToString();
        }

        // The printable area limits what PureDraw draws; the paper box sets the render's size and
        // view.
        Box PrintableAreaBox = printer.VdprintableRectDU(); //limits area for drawing

        Box pageBox = printer.WhitePaperDU();
        gPoint originOffset = new gPoint();
        // Physical size is paper size times the print scale: a paper 200 wide at 1/2 gives 100.
        double wphysicalPage = (pageBox.Width * printer.PrintScale.Numerator) / printer.PrintScale.Denumerator;
        double hphysicalPage = (pageBox.Height * printer.PrintScale.Numerator) / printer.PrintScale.Denumerator;

        // Kept so MatchProperties below cannot change which global properties the render uses.
        vdRenderGlobalProperties savedGlobalProperties = render.GlobalProperties;

        render.MatchProperties(printer.LayoutRender);
        render.GlobalProperties = savedGlobalProperties;

        // Extents are of the printer's layout entities, not of the whole document.
        render.DrawingExtents = new Box(printer.LayoutEntities.GetBoundingBox(true, false, true));

        // In perspective with image drawing, the resolution is halved until the page fits the
        // largest bitmap; otherwise it stays the printer's.
        double resolutionScale = 1.0;
        if (printer.LayoutRender.PerspectiveMod == vdRender.VdConstPerspectiveMod.PerspectON)
        {
            if (!printer.LayoutRender.IsWire2d ||
                !printer.PrintAsAPIWhenPossible)
            {
                int wp, hp;
                // Page pixels at the printer resolution, rounded: 300 with a physical width of 254
                // gives 300 / 25.4 * 254 + 0.5, which truncates to 3000.
                wp = (int)((printer.ResolutionPositive / 25.4) * wphysicalPage + 0.5);
                hp = (int)((printer.ResolutionPositive / 25.4) * hphysicalPage + 0.5);

                Size maxsize = printer.GetMaxBitmapSize();
                int maxWidth = maxsize.Width;
                int maxHeight = maxsize.Height;

                // Same limits as in PureDraw: up to 65535 means 64 MiB, and more than 256 MiB is
                // capped.
                int MaxBitmapMemory = document.GlobalRenderProperties.MaxBmpMemorySize;
                if (MaxBitmapMemory <= 65535)
                    MaxBitmapMemory = 67108864; //64*1024*1024
                MaxBitmapMemory = Math.Min(MaxBitmapMemory, 268435456); //256*1024*1024
                if (maxWidth == 0 && maxHeight == 0)
                {
                    // With no printer bitmap limit, a square of four bytes per pixel fills the
                    // memory: 67108864 / 4 is 16777216, whose root gives 4096 by 4096.
                    maxWidth = maxHeight = (int)Math.Sqrt(MaxBitmapMemory / 4);
                }
                // When either maximum side is zero the product is zero and no halving is done.
                MaxBitmapMemory = maxWidth * maxHeight * 4;
                if (MaxBitmapMemory > 0)
                {
                    // With 3000 pixels and a maximum of 1000, two halvings give 750 and a scale of
                    // 0.25, so a printer resolution of 300 renders at 75.
                    while (wp > maxWidth || hp > maxHeight)
                    {
                        wp = (int)(wp * 0.5);
                        hp = (int)(hp * 0.5);
                        resolutionScale *= 0.5;
                    }
                }
            }
        }
        render.Resolution = (int)(printer.ResolutionPositive * resolutionScale);
        render.UpperLeft = new Point((int)originOffset.x, (int)originOffset.y);
        // Render size uses its own DpiY with the same rounding as above.
        render.Width = (int)((render.DpiY / 25.4) * wphysicalPage + 0.5);
        render.Height = (int)((render.DpiY / 25.4) * hphysicalPage + 0.5);

        // The view is centered on the paper and shows its full height.
        render.ViewCenter = pageBox.MidPoint;
        render.ViewSize = pageBox.Height;

        Color bkcolor = System.Drawing.Color.Empty;
        if (layout != null)
            bkcolor = layout.BkColorEx;

        // Undo recording is off while drawing and popped both in the catch around PureDraw and in
        // the finally after EndPage.
        document.UndoHistory.PushEnable(false);

        render.Palette = document.Palette.AsSystemPalette();

        // The style table updates the palette before the printer's color palette is set on the
        // render.
        printer.PrintStyleTable.UpdateRenderPalette(render.Palette);
        //set active pallet to rendering
        render.ColorPalette = printer.ColorPalette;

        // Off and On force line weight display; any other setting keeps the current one, and the
        // old value is restored after the page.
        bool lweightOld = render.GlobalProperties.LineWeightDisplay;
        if (printer.LineWeights == vdPrint.PrinterLineWeights.Off)
            render.GlobalProperties.LineWeightDisplay = false;
        else if (printer.LineWeights == vdPrint.PrinterLineWeights.On)
            render.GlobalProperties.LineWeightDisplay = true;

        render.IntializePaper(originOffset, wphysicalPage, hphysicalPage);

        render.Title = document.FileProperties.Title;
        render.Subject = document.FileProperties.Subject;
        render.Author = document.FileProperties.Author;
        // The text after the first '=' of a custom property starting with "keywords" in any case
        // becomes the keywords, so "Keywords=a b=c" gives "a b"; the last matching entry wins.
        if (document.FileProperties.CustomProperties.Count > 0)//take keywords if exists
        {
            foreach (string s in document.FileProperties.CustomProperties)
            {
                if (s.ToLower().StartsWith("keywords") && s.Contains("="))
                {
                    string[] arr = s.Split('=');
                    if (arr.Length > 1)
                    {
                        render.Keywords = arr[1];
                    }
                }
            }
        }
        // The drawing is started only when CurrentPage is -1, so later pages of one drawing reuse
        // it.
        if (render.CurrentPage == -1)
            render.StartDraw(true);


        render.UpdateProperties();

        // GPS values are set after UpdateProperties and before StartPage, from a clone of the
        // document's map.
        if (document.FileProperties.Gps_Map != null)
            GetGPS_ViewPorts(document.FileProperties.Gps_Map.Clone(), render, document, printer);

        render.StartPage();

        // The background is cleared with the layout color only when no handler drew it.
        if (document.RaiseOnDrawBackground(render) == false)//not overriden
            render.Clear(bkcolor);

        // The OnDraw event runs before clipping, so its drawing is not limited to the print
        // window.
        document.RaiseOnDraw(render);
        //push clip region
        gPoints ppoints = new gPoints();
        ppoints.AddRange(printer.PrintWindow);
        {
            // An unbounded union clip, then an intersection with the print window; both are popped
            // after drawing, in reverse order.
            render.PushClipPerigram(new Matrix(), null, GpcWrapper.ClippingOperation.Union);
            render.PushClipPerigram(new Matrix(), ppoints, GpcWrapper.ClippingOperation.Intersection);

            // The foreground is fixed against the background color before it becomes the pen for
            // drawing.
            render.Palette.SetBkColorFixForground(render.BackGroundColor);
            render.PushPenstyle(render.Palette.Forground, 0.0, null);
            render.PenStyleChanged(null);
            try
            {
                PureDraw(document, printer, render, PrintableAreaBox);
            }
            catch
            {
                // A failed page still gives back the line weight setting and undo recording.
                render.GlobalProperties.LineWeightDisplay = lweightOld;
                document.UndoHistory.PopEnable();
                throw;
            }

            // Pops run in reverse push order; they are skipped when PureDraw throws.
            render.PopPenstyle();
            render.PopClipPerigram();
            render.PopClipPerigram();
        }
        render.DrawEvTxt();
        try
        {
            render.EndPage();
        }
        catch(Exception s)
        {
            // The original exception is rethrown as a new one whose message is its full text.
            throw new Exception(s.ToString());
        }
        finally
        {
            // EndDraw and the after-draw event run only after the last page, or when pages are
            // not counted (CurrentPage is -1). Multi-page output therefore finishes only once.
            // The line weight setting is restored after every page.
            if (render.CurrentPage == -1 ||
                render.CurrentPage == render.NumPages - 1)
            {
                // The after-draw event comes before EndDraw, once per drawing.
                document.RaiseOnDrawAfter(render);
                render.EndDraw();
            }
            render.GlobalProperties.LineWeightDisplay = lweightOld;
            document.UndoHistory.PopEnable();
        }
    }
    /// <summary>
    /// Sets outline text from the document flag, points the render at the stream and draws one
    /// page; a failure disposes the render and rethrows with the message.
    /// </summary>
    private static void PrintOut(RenderFormats.RenderFormat render, vdDocument document, vdPrint printer, Stream stream)
    {
        try
        {
            render.DrawOutlineText = false;
            // Outline text is drawn unless DrawTextAsSelected is set.
            if ((document.FileProperties.PDFExportProperties & vdFileProperties.PDFExportPropertiesFlags.DrawTextAsSelected) == 0)
                render.DrawOutlineText = true;


            render.InitializeStream(stream);
            PrintOutOnePage(render, document, printer, stream);
        }
        catch (Exception ss)
        {
            render.Dispose();
            throw new Exception(ss.Message, ss);
        }

    }
    /// <summary>
    /// Saves a PDF with one page per printer, in array order; returns false when the internal
    /// export gives null.
    /// </summary>
    public static bool ExportMultiPagePDF(RenderFormats.PdfRender render, vdDocument document, vdPrint[] printers, string filename)
    {
        Stream vv = StreamExportMultiPagePDF_Internal(render, document, printers, filename);
        if (vv == null)
            return false;
        bool exportOK = true;
        if (vv is MemoryStream)
            exportOK = render.StreamToFile(vv as MemoryStream, filename);

        vv.Close();
        return exportOK;
    }
    public static MemoryStream StreamExportMultiPagePDF(RenderFormats.PdfRender render, vdDocument document, vdPrint[] printers, string filePathname)
    {
        return StreamExportMultiPagePDF_Internal(render, document, printers, filePathname) as MemoryStream;
    }
    internal static Stream StreamExportMultiPagePDF_Internal(RenderFormats.PdfRender render, vdDocument document, vdPrint[] printers, string filePathname)
    {
        try
        {
            // A true document.testevl(2) refuses the export with null.
            if (document.testevl(2))
                return null;

            bool reportProgress = false;
            render.DocumentLayers = document.Layers;
            render.GlobalProperties = document.GlobalRenderProperties;

            //set double precision
            render.DoublePrecision = document.FileProperties.DoublePrecision;

            render.PathFileName = System.IO.Path.GetDirectoryName(filePathname) + System.IO.Path.DirectorySeparatorChar.ToString();
            // The page count is known up front, so the drawing ends after the last printer's page.
            render.NumPages = printers.Length;
            
            render.DrawOutlineText = false;
            if ((document.FileProperties.PDFExportProperties & vdFileProperties.PDFExportPropertiesFlags.DrawTextAsSelected) == 0)
                render.DrawOutlineText = true;

            // First pass draws every page with a null stream; its output is not kept.
            Stream stream = null;
            render.InitializeStream(stream);

            if (render.GlobalProperties.MeterProgress != null)
                reportProgress = true;
            if (reportProgress)
                render.GlobalProperties.MeterProgress.start("Printing...", printers.Length * 2);
            
            foreach (vdPrint printer in printers)
            {
                // Once a printer's layout is from another document the layer list is dropped, and
                // it stays null for the remaining printers.
                if (render.DocumentLayers != null && printer.Layout != null && document != printer.Layout.Document)
                    render.DocumentLayers = null;//different document need to get by layer Id
                
                if (reportProgress)
                    render.GlobalProperties.MeterProgress.Progress();

                PrintOutOnePage(render, document, printer, stream);
            }

            // Second pass draws all pages again into the MemoryStream that is returned.
            stream = new MemoryStream();
            render.InitializeStream(stream);
            foreach (vdPrint printer in printers)
            {
                if (reportProgress)
                    render.GlobalProperties.MeterProgress.Progress();

                PrintOutOnePage(render, document, printer, stream);
            }
            if (reportProgress)
                render.GlobalProperties.MeterProgress.stop();
            return stream;
        }
        catch (Exception ex)
        {
            // The render is disposed and the error raised on the document; the result is null.
            render.Dispose();
            document.RaiseGenericError("PrintRender.StreamExport", ex.Message);
            return null;
        }

    }

    /// <summary>
    /// Builds a PDF one page at a time: StartPrint first, PrintPage for each page, then EndPrint,
    /// which redraws every recorded page into the file and resets the object.
    /// </summary>
    public class PDFMultiPage
    {

        /// <summary>
        /// The document is valid after the select document step
        /// </summary>
        private vdDocument applicationDocument = null;

        /// <summary>
        /// A document which contains 1 file and its layouts, so that the vdPrint
        /// can search for a layout to be printed.
        /// </summary>
        private vdDocument mBaseDocument = null;

        /// <summary>
        /// The pdf file that we are going to create.
        /// </summary>
        private string mPDFFileName;

        /// <summary>
        /// The rendering device
        /// </summary>
        private RenderFormats.PdfRender render = null;

        /// <summary>
        /// The stream that will be used by the render instance
        /// </summary>
        private MemoryStream mstream;
        /// <summary>
        /// Counts pages recorded by PrintPage so far.
        /// </summary>
        public int NumPages { get { return mprintpros.Count; } }

        /// <summary>
        /// Contains the properties of vdPrint which is needed to recreate it.
        /// </summary>
        /// <remarks>
        /// We create a copy of vdPrint, so that if document is closed and another
        /// is loaded `vdPrint.Layout` does not become null.
        /// </remarks>
        private class printProps
        {
            public vdPrint mprinter;
            public string mDrawingFileName;
            public string mLayoutName = "";

            private PDFMultiPage mowner;

            /// <summary>
            /// A printer without a layout leaves mprinter null, which PrintPage treats as failure.
            /// </summary>
            public printProps(vdPrint printer, PDFMultiPage owner)
            {
                if (printer.Layout == null)
                    return;

                mowner = owner;
                mprinter = new vdPrint(printer);

                // Model space is stored with an empty layout name; paper layouts keep their name
                // for lookup.
                mDrawingFileName = printer.Layout.Document.FileName;
                if (!printer.Layout.IsModel)
                    mLayoutName = printer.Layout.Name;
            }
            public void ClearLayout()
            {
                if (mprinter == null)
                    return;

                // we need to disconnect the printer from the Layout, because
                // it is overridden by vdPrint.Layout in the PrintOutOnePage method
                mprinter.SetLayout(null);
            }
            /// <summary>
            /// Ensures Printer has a Layout.
            /// </summary>
            /// <returns></returns>
            public bool EnsurePrinterLayout()
            {
                // Returns true at once when attached; otherwise loads the drawing file through the
                // owner and attaches the named layout, or the model when no name is stored.
                if (mprinter == null)
                    return false;

                if (mprinter.Layout != null)
                    return true;

                vdDocument doc = mowner.SelectDocument(mDrawingFileName);
                if (doc == null)
                    return false;

                vdLayout layoutPrint = null;
                if (mLayoutName == "" || mLayoutName == null)
                {
                    layoutPrint = doc.Model;
                }
                else
                {
                    layoutPrint = doc.LayOuts.FindName(mLayoutName);
                }
                mprinter.SetLayout(layoutPrint);				

                // False when the file cannot be opened or no layout has that name.
                return (mprinter.Layout != null);
            }
        }
        /// <summary>
        /// One entry per page printed, in order; EndPrint walks it to redraw the pages.
        /// </summary>
        private vdArray<printProps> mprintpros = new vdArray<printProps>();
        #region Public functions/
        /// <summary>
        /// Initializes the exporting procedure.
        /// </summary>
        /// <param name="baseDocument">The document of the application</param>
        /// <param name="pdfFileName">The PDF file name we are going to create</param>
        /// <remarks>
        /// <para>We have to use a PDFMultiPage object, because we want to print
        /// in a step-by-step manner. Therefore we can't get
        /// the geometrical information of all pages in advance, which we need to
        /// initialize the PdfRender object.</para>
        /// </remarks>
        public PDFMultiPage(vdDocument baseDocument, string pdfFileName)
        {
            // Nothing is drawn here; StartPrint creates the render.
            applicationDocument = baseDocument;
            mPDFFileName = pdfFileName;
        }
        /// <summary>
        /// Gets the document where `drawingFile` is loaded.
        /// </summary>
        /// <param name="drawingFile">The drawing file we need to use</param>
        /// <returns>Null, if drawingFile is invalid.</returns>
        public vdDocument SelectDocument(string drawingFile)
        {
            // First see if the document instance is created
            if (mBaseDocument == null)
            {
                // The helper document is created once and takes open flags, meter, support path,
                // file and render properties from the application document.
                mBaseDocument = new vdDocument(true);
                mBaseDocument.Openflags |= applicationDocument.TopMostDocumet.Openflags;
                mBaseDocument.InternalSetMeterProgress(applicationDocument.MeterProgress);
                mBaseDocument.SupportPath = applicationDocument.SupportPath;

                mBaseDocument.FileProperties.CopyFrom(applicationDocument.FileProperties);
                mBaseDocument.GlobalRenderProperties.CopyFrom(applicationDocument.GlobalRenderProperties);
            }

            string drawingPath1 = "";
            // A file that cannot be found gives null.
            if (!mBaseDocument.FindFile(drawingFile, out drawingPath1))
                return null;

            // Now check if file already loaded
            string currDrawingPath = "";
            bool alreadyLoaded = false;

            if (mBaseDocument.FindFile(mBaseDocument.FileName, out currDrawingPath))
            {
                // The compare ignores case; only one drawing is held, so pages from different
                // files load them in turn.
                alreadyLoaded = (string.Compare(currDrawingPath, drawingPath1, true) == 0);
            }

            if (alreadyLoaded)
                return mBaseDocument;

            // Try to open
            if (mBaseDocument.Open(drawingPath1))
                return mBaseDocument;

            // FAILED
            return null;
        }

        /// <summary>
        /// Returns false when already started or when applicationDocument.testevl(2) is true.
        /// </summary>
        public bool StartPrint()
        {
            // If render is already initialized do nothing, and return false.
            if (render != null)
                return false;

            if (applicationDocument.testevl(2))
                return false;


            // Start initializing the rendering engine
            vdDocument document = applicationDocument;
            // The PDF/A setting comes from the document's export flags.
            render = new RenderFormats.PdfRender((document.FileProperties.PDFExportProperties & vdFileProperties.PDFExportPropertiesFlags.ExportAs_PDF_A) != 0, true);
            render.GlobalProperties = document.GlobalRenderProperties;

            //set double precision
            render.DoublePrecision = document.FileProperties.DoublePrecision;

            render.PathFileName = System.IO.Path.GetDirectoryName(mPDFFileName) + System.IO.Path.DirectorySeparatorChar.ToString();
            // With -1 pages the drawing is not ended after each page; EndPrint sets the real count
            // and ends it.
            render.NumPages = -1; // unknown

            render.DrawOutlineText = false;
            if ((document.FileProperties.PDFExportProperties & vdFileProperties.PDFExportPropertiesFlags.DrawTextAsSelected) == 0)
                render.DrawOutlineText = true;

            // mstream is still null here, so pages drawn by PrintPage go to no stream.
            render.InitializeStream(mstream);

            return true;
        }
        /// <summary>
        /// Draws one page in the first pass and records a copy of its printer; false when not
        /// started or when the layout cannot be found.
        /// </summary>
        public bool PrintPage(vdPrint print)
        {
            // Printing cannot be done without initializing
            if (render == null)
                return false;

            // Create printProps instance.
            printProps pp = new printProps(print, this);
            if (pp.mprinter == null)
                return false;

            if (!pp.EnsurePrinterLayout())
                return false;

            // The application document supplies file properties and events even when the layout
            // comes from the helper document.
            PrintOutOnePage(render, applicationDocument, pp.mprinter, mstream);
            // The copy is detached after drawing and reattached when EndPrint redraws it.
            pp.ClearLayout();

            // See for more details about the class printProps and why we are using it.
            mprintpros.AddItem(pp);

            return true;
        }
        /// <summary>
        /// Ends the first pass with the real page count, redraws all recorded pages into a new
        /// stream, writes the file and clears everything; with no pages nothing is written and the
        /// result is false.
        /// </summary>
        public bool EndPrint()
        {
            bool rv = false;

            if (render == null)
                return false;

            // Set the total number of pages, so that the rendering engine finalizes
            // the pdf output document properly.
            render.NumPages = NumPages;
            render.EndDraw();

            if (mprintpros.Count > 0)
            {
                mstream = new MemoryStream();
                render.InitializeStream(mstream);
                bool reportProgress = false;
                if (render.GlobalProperties.MeterProgress != null)
                    reportProgress = true;
                if (reportProgress)
                    render.GlobalProperties.MeterProgress.start("Printing...", mprintpros.Count);

                foreach (printProps pp in mprintpros)
                {
                    if (reportProgress)
                        render.GlobalProperties.MeterProgress.Progress();
                    // Returns false at the first page whose layout cannot be restored.
                    if (!pp.EnsurePrinterLayout())
                        return false;

                    PrintOutOnePage(render, applicationDocument, pp.mprinter, mstream);
                }
                if (reportProgress)
                    render.GlobalProperties.MeterProgress.stop();
                // The result is whether the stream was written to the PDF file.
                rv = render.StreamToFile(mstream, mPDFFileName);
                mstream.Close();
            }
            Clear();
            return rv;
        }
        #endregion

        #region Private functions/
        /// <summary>
        /// Disposes render, stream and helper document, and resets every field, including the
        /// application document and the page list.
        /// </summary>
        private void Clear()
        {
            if (render != null)
                render.Dispose();
            if (mstream != null)
                mstream.Dispose();
            if (mBaseDocument != null)
                mBaseDocument.Dispose();

            render = null;
            mstream = null;
            mprintpros = new vdArray<printProps>();
            mBaseDocument = null;
            applicationDocument = null;
        }
        #endregion
    }
}
}
