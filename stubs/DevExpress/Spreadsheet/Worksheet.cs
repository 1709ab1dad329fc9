// Stand-in for the commercial spreadsheet suite's worksheet (DevExpress.Spreadsheet): cells kept
// in a dictionary by row and column, row formats, column widths, frozen panes, the selection that
// the control reports, and the in-place combo lists. Only the members that DaldaDex calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Spreadsheet
{
    public class Worksheet
    {
        internal const int MaxRows = 1048576, MaxCols = 16384;
        // Widths are in the suite's document units, 1/300 inch.
        internal const double DefaultWidth = 200;
        internal readonly Workbook mWB;
        internal readonly Dictionary<long, xCell> mCells = new Dictionary<long, xCell>();
        internal readonly Dictionary<int, xFmt> mRowFmt = new Dictionary<int, xFmt>();
        internal readonly Dictionary<int, double> mColWidth = new Dictionary<int, double>();
        internal int mFrozenRows, mFrozenCols;
        internal int mActiveRow, mActiveCol;
        internal List<CellRange> mSelection;
        private string mName;
        private double mDefaultColumnWidth = DefaultWidth;

        internal Worksheet(Workbook xWB, string xName)
        {
            mWB = xWB;
            mName = xName;
            Rows = new RowCollection(this);
            Columns = new ColumnCollection(this);
            Range = new RangeProvider(this);
            CustomCellInplaceEditors = new CustomCellInplaceEditorCollection(this);
        }

        public string Name
        {
            get { return mName; }
            set { mName = value; mWB.xTouch(); }
        }

        public RowCollection Rows { get; }
        public ColumnCollection Columns { get; }
        public RangeProvider Range { get; }
        public CustomCellInplaceEditorCollection CustomCellInplaceEditors { get; }

        public double DefaultColumnWidth
        {
            get { return mDefaultColumnWidth; }
            set { mDefaultColumnWidth = value; mWB.xTouch(); }
        }

        // From A1 to the last row and column that hold a value or a format; A1 alone on an empty sheet.
        public CellRange GetUsedRange()
        {
            if (mUsedB < 0)
            {
                mUsedB = 0; mUsedR = 0;
                foreach (var k in mCells.Keys) { mUsedB = Math.Max(mUsedB, (int)(k / MaxCols)); mUsedR = Math.Max(mUsedR, (int)(k % MaxCols)); }
                foreach (var r in mRowFmt.Keys) mUsedB = Math.Max(mUsedB, r);
            }
            return new CellRange(this, 0, 0, mUsedR, mUsedB);
        }

        // The used range is worked out again after a cell or row format goes (-1 until then).
        internal int mUsedB = -1, mUsedR;

        public IList<CellRange> GetSelectedRanges()
        {
            return mSelection ?? new List<CellRange> { new CellRange(this, mActiveCol, mActiveRow, mActiveCol, mActiveRow) };
        }

        // The offsets count from the top-left visible cell: FreezeRows(0) keeps the first row in view.
        public void FreezeRows(int rowOffset) { FreezePanes(rowOffset, -1); }
        public void FreezeColumns(int columnOffset) { FreezePanes(-1, columnOffset); }
        public void FreezePanes(int rowOffset, int columnOffset)
        {
            mFrozenRows = rowOffset + 1;
            mFrozenCols = columnOffset + 1;
            mWB.xTouch();
        }

        internal static long xKey(int r, int c) => (long)r * MaxCols + c;

        internal CellValue xGet(int r, int c) => mCells.TryGetValue(xKey(r, c), out var x) ? x.Value : CellValue.Empty;

        internal xCell xCellAt(int r, int c, bool xCreate)
        {
            if (!mCells.TryGetValue(xKey(r, c), out var x) && xCreate)
            {
                mCells[xKey(r, c)] = x = new xCell();
                if (mUsedB >= 0) { mUsedB = Math.Max(mUsedB, r); mUsedR = Math.Max(mUsedR, c); }
            }
            return x;
        }

        internal void xSet(int r, int c, CellValue xV)
        {
            var x = xCellAt(r, c, !xV.IsEmpty);
            if (x == null) return;
            x.Value = xV;
            if (xV.IsEmpty && x.Fmt == null) { mCells.Remove(xKey(r, c)); mUsedB = -1; }
            mWB.xTouch();
        }

        // The format a cell shows: its own, else its row's, else none.
        internal xFmt xFmtAt(int r, int c)
        {
            var x = xCellAt(r, c, false);
            if (x?.Fmt != null) return x.Fmt;
            return mRowFmt.TryGetValue(r, out var f) ? f : null;
        }

        internal double xWidth(int c) => mColWidth.TryGetValue(c, out var w) ? w : mDefaultColumnWidth;
    }

    internal sealed class xCell
    {
        public CellValue Value = CellValue.Empty;
        public xFmt Fmt;
    }

    public class RowCollection
    {
        private readonly Worksheet mWS;
        internal RowCollection(Worksheet xWS) { mWS = xWS; }
        public Row this[int index] => new Row(mWS, index);
    }

    public class ColumnCollection
    {
        private readonly Worksheet mWS;
        internal ColumnCollection(Worksheet xWS) { mWS = xWS; }
        public Column this[int index] => new Column(mWS, index);
    }

    public class RangeProvider
    {
        private readonly Worksheet mWS;
        internal RangeProvider(Worksheet xWS) { mWS = xWS; }
        public CellRange FromLTRB(int leftColumnIndex, int topRowIndex, int rightColumnIndex, int bottomRowIndex)
            => new CellRange(mWS, leftColumnIndex, topRowIndex, rightColumnIndex, bottomRowIndex);
    }

    public enum CustomCellInplaceEditorType { ComboBox }

    // The list of values an in-place editor offers, read from a range when the editor opens.
    public class ValueObject
    {
        internal CellRange mRange;
        public static ValueObject FromRange(CellRange range) => new ValueObject { mRange = range };
        internal List<string> xValues() => mRange.xCells().Select(p => p.Value.ToString()).Where(p => p != "").ToList();
    }

    public class CustomCellInplaceEditorCollection
    {
        private readonly Worksheet mWS;
        internal readonly List<Tuple<CellRange, ValueObject>> mLst = new List<Tuple<CellRange, ValueObject>>();
        internal CustomCellInplaceEditorCollection(Worksheet xWS) { mWS = xWS; }

        public void Add(CellRange range, CustomCellInplaceEditorType type, ValueObject value, bool useOnlyListValues)
        {
            mLst.Add(Tuple.Create(range, value));
        }

        // The list for a cell, from the editor added last that covers it.
        internal List<string> xListAt(int r, int c)
        {
            var x = mLst.LastOrDefault(p => p.Item1.xHas(r, c));
            return x?.Item2.xValues();
        }
    }
}
