// Stand-in for the commercial spreadsheet suite's ranges (DevExpress.Spreadsheet): CellRange, Row,
// Column, Cell and CellValue over the plain worksheet model, with only the members DaldaDex calls.
// A format set on whole rows is kept as the row's format; cells without their own format show it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DevExpress.Spreadsheet
{
    public class CellRange
    {
        internal readonly Worksheet mWS;

        internal CellRange(Worksheet xWS, int xLeft, int xTop, int xRight, int xBottom)
        {
            mWS = xWS;
            LeftColumnIndex = Math.Min(xLeft, xRight);
            RightColumnIndex = Math.Max(xLeft, xRight);
            TopRowIndex = Math.Min(xTop, xBottom);
            BottomRowIndex = Math.Max(xTop, xBottom);
        }

        public Worksheet Worksheet => mWS;
        public int TopRowIndex { get; }
        public int BottomRowIndex { get; }
        public int LeftColumnIndex { get; }
        public int RightColumnIndex { get; }
        public int RowCount => BottomRowIndex - TopRowIndex + 1;
        public int ColumnCount => RightColumnIndex - LeftColumnIndex + 1;

        // Cells are counted row by row from the top-left cell: in a row, index i is column i.
        public Cell this[int index]
        {
            get
            {
                long n = ColumnCount;
                return new Cell(mWS, (int)(TopRowIndex + index / n), (int)(LeftColumnIndex + index % n));
            }
        }

        public CellValue Value
        {
            get { return mWS.xGet(TopRowIndex, LeftColumnIndex); }
            set { foreach (var x in xCells().ToList()) mWS.xSet(x.RowIndex, x.ColumnIndex, value ?? CellValue.Empty); }
        }

        public string DisplayText => Value.ToString();

        public Style Style
        {
            get { var f = mWS.xFmtAt(TopRowIndex, LeftColumnIndex); return f == null ? null : mWS.mWB.Styles[f.StyleName]; }
            set { xApply(value?.mFmt, true); }
        }

        public SpreadsheetFont Font => new SpreadsheetFont(xRead, a => xApply(a, false));
        public Alignment Alignment => new Alignment(xRead, a => xApply(a, false));
        public Borders Borders => new Borders(xRead, a => xApply(a, false));
        public Fill Fill => new Fill(xRead, a => xApply(a, false));

        // Values and formats go; whole rows also lose their row format.
        public void Clear()
        {
            foreach (var k in mWS.mCells.Keys.ToList())
                if (xHas((int)(k / Worksheet.MaxCols), (int)(k % Worksheet.MaxCols))) mWS.mCells.Remove(k);
            if (LeftColumnIndex == 0 && (xWholeRows || RightColumnIndex >= mWS.GetUsedRange().RightColumnIndex))
                foreach (var r in mWS.mRowFmt.Keys.ToList()) if (r >= TopRowIndex && r <= BottomRowIndex) mWS.mRowFmt.Remove(r);
            mWS.mUsedB = -1;
            mWS.mWB.xTouch();
        }

        internal bool xWholeRows => LeftColumnIndex == 0 && RightColumnIndex == Worksheet.MaxCols - 1;
        internal bool xWholeCols => TopRowIndex == 0 && BottomRowIndex == Worksheet.MaxRows - 1;

        internal bool xHas(int r, int c) => r >= TopRowIndex && r <= BottomRowIndex && c >= LeftColumnIndex && c <= RightColumnIndex;

        // Every cell of a bounded range; of whole rows or columns, only the cells that exist.
        internal IEnumerable<Cell> xCells()
        {
            if (xWholeRows || xWholeCols)
                return mWS.mCells.Keys.Where(k => xHas((int)(k / Worksheet.MaxCols), (int)(k % Worksheet.MaxCols))).OrderBy(k => k)
                    .Select(k => new Cell(mWS, (int)(k / Worksheet.MaxCols), (int)(k % Worksheet.MaxCols))).ToList();
            return Enumerable.Range(TopRowIndex, RowCount).SelectMany(r => Enumerable.Range(LeftColumnIndex, ColumnCount).Select(c => new Cell(mWS, r, c)));
        }

        private xFmt xRead() => mWS.xFmtAt(TopRowIndex, LeftColumnIndex) ?? new xFmt();

        // xStyle true: the format becomes a copy of a named style's (null: none);
        // else xChange alters the format each cell or whole row already shows.
        private void xApply(object xWhat, bool xStyle)
        {
            var xFrom = xWhat as xFmt;
            var xChange = xWhat as Action<xFmt>;
            Func<xFmt, xFmt> xNew = f => xStyle ? xFrom?.Clone() : xDo(f?.Clone() ?? new xFmt(), xChange);
            if (xWholeRows)
                for (int r = TopRowIndex; r <= BottomRowIndex; r++)
                {
                    mWS.mRowFmt.TryGetValue(r, out var f);
                    f = xNew(f);
                    if (f == null) mWS.mRowFmt.Remove(r); else mWS.mRowFmt[r] = f;
                }
            foreach (var x in xCells().ToList())
            {
                var xC = mWS.xCellAt(x.RowIndex, x.ColumnIndex, !xWholeRows);
                if (xC == null) continue;
                if (xWholeRows && xStyle) xC.Fmt = null;
                else if (xC.Fmt != null || !xWholeRows) xC.Fmt = xNew(xC.Fmt ?? (mWS.mRowFmt.TryGetValue(x.RowIndex, out var f) ? f : null));
                if (xC.Fmt == null && xC.Value.IsEmpty) mWS.mCells.Remove(Worksheet.xKey(x.RowIndex, x.ColumnIndex));
            }
            mWS.mUsedB = -1;
            mWS.mWB.xTouch();
        }

        private static xFmt xDo(xFmt f, Action<xFmt> a) { a(f); return f; }
    }

    public class Row : CellRange
    {
        internal Row(Worksheet xWS, int xIndex) : base(xWS, 0, xIndex, Worksheet.MaxCols - 1, xIndex) { }
    }

    public class Column : CellRange
    {
        internal Column(Worksheet xWS, int xIndex) : base(xWS, xIndex, 0, xIndex, Worksheet.MaxRows - 1) { }

        // In the suite's document units (1/300 inch).
        public double Width
        {
            get { return mWS.xWidth(LeftColumnIndex); }
            set { mWS.mColWidth[LeftColumnIndex] = value; mWS.mWB.xTouch(); }
        }
    }

    public class Cell : CellRange
    {
        internal Cell(Worksheet xWS, int xRow, int xCol) : base(xWS, xCol, xRow, xCol, xRow) { }
        public int RowIndex => TopRowIndex;
        public int ColumnIndex => LeftColumnIndex;
    }

    public static class RangeExtensions
    {
        public static void Clear(CellRange range) { range.Clear(); }
    }

    // A cell's value: empty, a number, a text or a truth value.
    public class CellValue
    {
        internal readonly object mV;
        private CellValue(object xV) { mV = xV; }

        public static readonly CellValue Empty = new CellValue(null);
        public bool IsEmpty => mV == null;

        public static implicit operator CellValue(string value) => string.IsNullOrEmpty(value) ? Empty : new CellValue(value);
        public static implicit operator CellValue(double value) => new CellValue(value);
        public static implicit operator CellValue(int value) => new CellValue((double)value);
        public static implicit operator CellValue(bool value) => new CellValue(value);

        public override string ToString()
        {
            if (mV is double d) return d.ToString(CultureInfo.CurrentCulture);
            if (mV is bool b) return b ? "TRUE" : "FALSE";
            return (string)mV ?? "";
        }

        // A text that reads as a number is kept as one.
        internal static CellValue xParse(string s)
            => double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out var d) ? new CellValue(d) : (CellValue)s;
    }
}
