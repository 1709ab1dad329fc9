// Part of the spreadsheet stand-in: reads and writes the plain workbook model as .xls (HSSF) or
// .xlsx (XSSF) through NPOI, with values, fonts, fills, borders, alignment, widths and frozen panes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using N = NPOI.SS.UserModel;

namespace DevExpress.Spreadsheet
{
    internal static class WorkbookFile
    {
        // Document units (1/300 inch) to the file's 1/256 of a character width (7 pixels at 96 dpi).
        private const double PxPerUnit = 96.0 / 300.0, PxPerChar = 7.0;

        internal static void xWrite(Workbook xWB, Stream xS, bool xXls)
        {
            N.IWorkbook xN = xXls ? (N.IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            var xStyles = new Dictionary<string, ICellStyle>();
            Func<xFmt, ICellStyle> xStyleOf = f =>
            {
                if (f == null) return null;
                if (!xStyles.TryGetValue(f.Key, out var cs)) xStyles[f.Key] = cs = xNewStyle(xN, f);
                return cs;
            };
            foreach (var xWS in xWB.Worksheets)
            {
                var xSh = xN.CreateSheet(xWS.Name);
                N.IRow xRowOf(int r) => xSh.GetRow(r) ?? xSh.CreateRow(r);
                foreach (var kv in xWS.mRowFmt.OrderBy(p => p.Key)) xRowOf(kv.Key).RowStyle = xStyleOf(kv.Value);
                foreach (var kv in xWS.mCells.OrderBy(p => p.Key))
                {
                    int r = (int)(kv.Key / Worksheet.MaxCols), c = (int)(kv.Key % Worksheet.MaxCols);
                    var xC = xRowOf(r).CreateCell(c);
                    object v = kv.Value.Value.mV;
                    if (v is double d) xC.SetCellValue(d);
                    else if (v is bool b) xC.SetCellValue(b);
                    else if (v is string s) xC.SetCellValue(s);
                    var cs = xStyleOf(xWS.xFmtAt(r, c));
                    if (cs != null) xC.CellStyle = cs;
                }
                xSh.DefaultColumnWidth = Math.Max(1, (int)Math.Round(xWS.DefaultColumnWidth * PxPerUnit / PxPerChar));
                foreach (var kv in xWS.mColWidth)
                    xSh.SetColumnWidth(kv.Key, Math.Min(255 * 256, (int)(kv.Value * PxPerUnit / PxPerChar * 256)));
                if (xWS.mFrozenRows > 0 || xWS.mFrozenCols > 0) xSh.CreateFreezePane(xWS.mFrozenCols, xWS.mFrozenRows);
            }
            if (xWB.Worksheets.ActiveWorksheet != null) xN.SetActiveSheet(xWB.Worksheets.ToList().IndexOf(xWB.Worksheets.ActiveWorksheet));
            xN.Write(xS, true);
        }

        /// <summary>
        /// Only bold, font colour, horizontal alignment, rotation, one border style for all four
        /// edges and a solid fill are written; font name, size, italics and number formats are left
        /// at the file's defaults, where the library keeps them.
        /// </summary>
        private static ICellStyle xNewStyle(N.IWorkbook xN, xFmt f)
        {
            var cs = xN.CreateCellStyle();
            var xF = xN.CreateFont();
            xF.IsBold = f.Bold;
            if (!f.FontColor.IsEmpty)
            {
                if (xF is XSSFFont xx) xx.SetColor(new XSSFColor(xRgb(f.FontColor)));
                else xF.Color = xIndex(xN, f.FontColor);
            }
            cs.SetFont(xF);
            cs.Alignment = f.Horizontal == SpreadsheetHorizontalAlignment.Left ? HorizontalAlignment.Left
                : f.Horizontal == SpreadsheetHorizontalAlignment.Center ? HorizontalAlignment.Center
                : f.Horizontal == SpreadsheetHorizontalAlignment.Right ? HorizontalAlignment.Right : HorizontalAlignment.General;
            cs.Rotation = (short)Math.Max(-90, Math.Min(90, f.Rotation));
            if (f.Border != BorderLineStyle.None)
            {
                var xB = f.Border == BorderLineStyle.Medium ? BorderStyle.Medium : BorderStyle.Thin;
                cs.BorderTop = cs.BorderBottom = cs.BorderLeft = cs.BorderRight = xB;
                var xColor = f.BorderColor.IsEmpty ? Color.Black : f.BorderColor;
                if (cs is XSSFCellStyle xs)
                {
                    var xc = new XSSFColor(xRgb(xColor));
                    xs.SetTopBorderColor(xc); xs.SetBottomBorderColor(xc); xs.SetLeftBorderColor(xc); xs.SetRightBorderColor(xc);
                }
                else cs.TopBorderColor = cs.BottomBorderColor = cs.LeftBorderColor = cs.RightBorderColor = xIndex(xN, xColor);
            }
            if (f.Pattern == PatternType.Solid && !f.Back.IsEmpty)
            {
                cs.FillPattern = FillPattern.SolidForeground;
                if (cs is XSSFCellStyle xs) xs.SetFillForegroundColor(new XSSFColor(xRgb(f.Back)));
                else cs.FillForegroundColor = xIndex(xN, f.Back);
            }
            return cs;
        }

        private static byte[] xRgb(Color c) => new[] { c.R, c.G, c.B };

        // .xls keeps colours in a palette: the nearest entry is taken.
        private static short xIndex(N.IWorkbook xN, Color c)
            => ((HSSFWorkbook)xN).GetCustomPalette().FindSimilarColor(c.R, c.G, c.B)?.Indexed ?? NPOI.HSSF.Util.HSSFColor.Black.Index;

        internal static List<Worksheet> xRead(Workbook xWB, Stream xS)
        {
            var xN = WorkbookFactory.Create(xS);
            var xLst = new List<Worksheet>();
            var xFmts = new Dictionary<short, xFmt>();
            Func<ICellStyle, xFmt> xFmtOf = cs =>
            {
                if (cs == null || cs.Index == 0) return null;
                if (!xFmts.TryGetValue(cs.Index, out var f)) xFmts[cs.Index] = f = xReadStyle(xN, cs);
                return f;
            };
            for (int i = 0; i < xN.NumberOfSheets; i++)
            {
                var xSh = xN.GetSheetAt(i);
                var xWS = new Worksheet(xWB, xSh.SheetName);
                int xMaxCol = 0;
                for (int r = xSh.FirstRowNum; r <= xSh.LastRowNum; r++)
                {
                    var xRow = xSh.GetRow(r);
                    if (xRow == null) continue;
                    if (xRow.IsFormatted && xFmtOf(xRow.RowStyle) is xFmt rf) xWS.mRowFmt[r] = rf.Clone();
                    foreach (var xC in xRow)
                    {
                        // A formula cell is read as its cached result and the formula is dropped,
                        // unlike the library, which loads the formula itself.
                        var v = xValue(xC, xC.CellType == N.CellType.Formula ? xC.CachedFormulaResultType : xC.CellType);
                        var f = xFmtOf(xC.CellStyle);
                        if (v.IsEmpty && f == null) continue;
                        var x = xWS.xCellAt(r, xC.ColumnIndex, true);
                        x.Value = v;
                        x.Fmt = f?.Clone();
                        xMaxCol = Math.Max(xMaxCol, xC.ColumnIndex);
                    }
                }
                xWS.DefaultColumnWidth = xSh.DefaultColumnWidth * PxPerChar / PxPerUnit;
                for (int c = 0; c <= xMaxCol; c++)
                    if (xSh.GetColumnWidth(c) != xSh.DefaultColumnWidth * 256) xWS.mColWidth[c] = xSh.GetColumnWidth(c) / 256.0 * PxPerChar / PxPerUnit;
                var xPane = xSh.PaneInformation;
                if (xPane != null && xPane.IsFreezePane()) { xWS.mFrozenRows = xPane.HorizontalSplitTopRow; xWS.mFrozenCols = xPane.VerticalSplitLeftColumn; }
                xLst.Add(xWS);
            }
            return xLst;
        }

        private static CellValue xValue(ICell xC, N.CellType xT)
        {
            switch (xT)
            {
                case N.CellType.Numeric: return xC.NumericCellValue;
                case N.CellType.Boolean: return xC.BooleanCellValue;
                case N.CellType.String: return xC.StringCellValue;
                default: return CellValue.Empty;
            }
        }

        private static xFmt xReadStyle(N.IWorkbook xN, ICellStyle cs)
        {
            var f = new xFmt();
            var xF = cs.GetFont(xN);
            f.Bold = xF.IsBold;
            f.FontColor = xColorOf(xF is XSSFFont xx ? xx.GetXSSFColor()?.RGB : (xF as HSSFFont)?.GetHSSFColor((HSSFWorkbook)xN)?.GetTriplet());
            f.Horizontal = cs.Alignment == HorizontalAlignment.Left ? SpreadsheetHorizontalAlignment.Left
                : cs.Alignment == HorizontalAlignment.Center ? SpreadsheetHorizontalAlignment.Center
                : cs.Alignment == HorizontalAlignment.Right ? SpreadsheetHorizontalAlignment.Right : SpreadsheetHorizontalAlignment.General;
            f.Rotation = cs.Rotation;
            if (cs.BorderTop != BorderStyle.None)
            {
                // The border is taken from the top edge alone and always as black, where the
                // library reads each edge and its colour.
                f.Border = cs.BorderTop == BorderStyle.Thin || cs.BorderTop == BorderStyle.Hair ? BorderLineStyle.Thin : BorderLineStyle.Medium;
                f.BorderColor = Color.Black;
            }
            if (cs.FillPattern == FillPattern.SolidForeground)
            {
                f.Back = xColorOf(cs.FillForegroundColorColor?.RGB);
                f.Pattern = f.Back.IsEmpty ? PatternType.None : PatternType.Solid;
            }
            return f;
        }

        private static Color xColorOf(object xRgb)
        {
            if (xRgb is byte[] b && b.Length >= 3) return Color.FromArgb(b[b.Length - 3], b[b.Length - 2], b[b.Length - 1]);
            if (xRgb is short[] s && s.Length >= 3) return Color.FromArgb(s[0], s[1], s[2]);
            return Color.Empty;
        }
    }
}
