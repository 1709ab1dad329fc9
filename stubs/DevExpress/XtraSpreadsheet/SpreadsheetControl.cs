// Stand-in for the commercial spreadsheet suite's WinForms control (DevExpress.XtraSpreadsheet):
// a UserControl that holds a workbook (Document) and shows the active sheet's cells plainly in a
// DataGridView, with a tab a sheet below it. Typed cells go into the sheet; a right click raises
// PopupMenuShowing and shows the items the handlers add; a cell given a combo list opens that list.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Menu;

namespace DevExpress.XtraSpreadsheet
{
    public enum CellEditorEnterValueMode { Default }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(SpreadsheetPopupMenu menu) { Menu = menu; }
        public SpreadsheetPopupMenu Menu { get; }
    }

    public class SpreadsheetControl : UserControl, ISpreadsheetComponent
    {
        private const double PxPerUnit = 96.0 / 300.0;
        private readonly Workbook mDocument = new Workbook();
        private readonly DataGridView mGrid = new DataGridView();
        private readonly TabControl mTabs = new TabControl();
        private bool mSync;

        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public SpreadsheetControl()
        {
            mGrid.Dock = DockStyle.Fill;
            mGrid.VirtualMode = true;
            mGrid.AllowUserToAddRows = false;
            mGrid.AllowUserToDeleteRows = false;
            mGrid.AllowUserToResizeRows = false;
            mGrid.RowHeadersWidth = 56;
            mGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            mGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // Cells show their value's plain ToString text with no number format applied, unlike
            // the library's control, which shows the formatted text.
            mGrid.CellValueNeeded += (s, e) => e.Value = ActiveWorksheet.xGet(e.RowIndex, e.ColumnIndex).ToString();
            mGrid.CellValuePushed += (s, e) => ActiveWorksheet.xSet(e.RowIndex, e.ColumnIndex, CellValue.xParse(Convert.ToString(e.Value)));
            mGrid.CellFormatting += xGrid_CellFormatting;
            mGrid.RowPostPaint += (s, e) => TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), mGrid.Font,
                new Rectangle(e.RowBounds.Left, e.RowBounds.Top, mGrid.RowHeadersWidth - 4, e.RowBounds.Height), SystemColors.ControlText,
                TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            mGrid.CurrentCellChanged += (s, e) => xReadSelection();
            mGrid.SelectionChanged += (s, e) => xReadSelection();
            mGrid.CellBeginEdit += xGrid_CellBeginEdit;
            mGrid.MouseClick += (s, e) => { OnMouseClick(e); if (e.Button == MouseButtons.Right) xShowPopup(e.Location); };
            mTabs.Dock = DockStyle.Bottom;
            mTabs.Height = 22;
            mTabs.Alignment = TabAlignment.Bottom;
            mTabs.SelectedIndexChanged += (s, e) =>
            {
                if (!mSync && mTabs.SelectedIndex >= 0) mDocument.Worksheets.ActiveWorksheet = mDocument.Worksheets[mTabs.SelectedIndex];
            };
            Controls.Add(mGrid);
            Controls.Add(mTabs);
            mDocument.Changed += xRefresh;
            xRefresh();
        }

        public IWorkbook Document => mDocument;
        public Worksheet ActiveWorksheet => mDocument.Worksheets.ActiveWorksheet;
        public Cell ActiveCell => ActiveWorksheet.Rows[ActiveWorksheet.mActiveRow][ActiveWorksheet.mActiveCol];

        public void BeginUpdate() { mDocument.BeginUpdate(); }
        public void EndUpdate() { mDocument.EndUpdate(); }
        public void LoadDocument(string fileName) { mDocument.LoadDocument(fileName); }
        public void LoadDocument(string fileName, DocumentFormat format) { mDocument.LoadDocument(fileName, format); }
        public void LoadDocument(Stream stream, DocumentFormat format) { mDocument.LoadDocument(stream, format); }
        public void SaveDocument(string fileName) { mDocument.SaveDocument(fileName); }
        public void SaveDocument(string fileName, DocumentFormat format) { mDocument.SaveDocument(fileName, format); }
        public void SaveDocument(Stream stream, DocumentFormat format) { mDocument.SaveDocument(stream, format); }

        // Ends an edit in progress, so the typed text is in the sheet.
        public void CloseCellEditor(CellEditorEnterValueMode mode) { mGrid.EndEdit(); }

        public Cell GetCellFromPoint(Point point)
        {
            var xHit = mGrid.HitTest(point.X, point.Y);
            if (xHit.Type != DataGridViewHitTestType.Cell) return null;
            return ActiveWorksheet.Rows[xHit.RowIndex][xHit.ColumnIndex];
        }

        // The grid shows the used range and a margin beyond it, with the sheet's widths and frozen panes.
        private void xRefresh()
        {
            if (IsDisposed) return;
            mSync = true;
            var xSheets = mDocument.Worksheets.ToList();
            if (mTabs.TabPages.Count != xSheets.Count || xSheets.Where((p, i) => mTabs.TabPages[i].Text != p.Name).Any())
            {
                mTabs.TabPages.Clear();
                foreach (var p in xSheets) mTabs.TabPages.Add(p.Name);
            }
            mTabs.SelectedIndex = xSheets.IndexOf(ActiveWorksheet);
            mSync = false;
            var xWS = ActiveWorksheet;
            var xU = xWS.GetUsedRange();
            int xCols = Math.Max(26, xU.RightColumnIndex + 5);
            if (mGrid.ColumnCount > xCols) mGrid.Columns.Clear();
            while (mGrid.ColumnCount < xCols)
                mGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = xColName(mGrid.ColumnCount), SortMode = DataGridViewColumnSortMode.NotSortable });
            for (int c = 0; c < xCols; c++)
            {
                mGrid.Columns[c].Width = Math.Max(8, (int)(xWS.xWidth(c) * PxPerUnit));
                mGrid.Columns[c].Frozen = c < xWS.mFrozenCols;
            }
            mGrid.RowCount = Math.Max(100, xU.BottomRowIndex + 21);
            mGrid.Invalidate();
        }

        private static string xColName(int c) => c < 26 ? ((char)('A' + c)).ToString() : xColName(c / 26 - 1) + (char)('A' + c % 26);

        private void xGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var f = ActiveWorksheet.xFmtAt(e.RowIndex, e.ColumnIndex);
            // Frozen rows are only shaded here and still scroll with the grid, unlike the library,
            // which keeps them in view; only frozen columns stay fixed.
            if (e.RowIndex < ActiveWorksheet.mFrozenRows) e.CellStyle.BackColor = Color.FromArgb(245, 245, 245);
            if (f == null) return;
            if (f.Bold) e.CellStyle.Font = new Font(mGrid.Font, FontStyle.Bold);
            if (!f.FontColor.IsEmpty) e.CellStyle.ForeColor = f.FontColor;
            if (f.Pattern == PatternType.Solid && !f.Back.IsEmpty) e.CellStyle.BackColor = f.Back;
            if (f.Horizontal == SpreadsheetHorizontalAlignment.Center) e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            else if (f.Horizontal == SpreadsheetHorizontalAlignment.Right) e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        // The current cell and the bounds of the selected cells go to the sheet.
        private void xReadSelection()
        {
            var xWS = ActiveWorksheet;
            if (mGrid.CurrentCell != null) { xWS.mActiveRow = mGrid.CurrentCell.RowIndex; xWS.mActiveCol = mGrid.CurrentCell.ColumnIndex; }
            var xSel = mGrid.SelectedCells.Cast<DataGridViewCell>().ToList();
            xWS.mSelection = xSel.Count == 0 ? null : new List<CellRange> { xWS.Range.FromLTRB(xSel.Min(p => p.ColumnIndex), xSel.Min(p => p.RowIndex), xSel.Max(p => p.ColumnIndex), xSel.Max(p => p.RowIndex)) };
        }

        // A cell with a combo list offers the list instead of a text edit.
        private void xGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var xLst = ActiveWorksheet.CustomCellInplaceEditors.xListAt(e.RowIndex, e.ColumnIndex);
            if (xLst == null) return;
            e.Cancel = true;
            var xMenu = new ContextMenuStrip();
            int r = e.RowIndex, c = e.ColumnIndex;
            var xWS = ActiveWorksheet;
            foreach (var s in xLst) xMenu.Items.Add(s, null, (o, a) => xWS.xSet(r, c, s));
            var xRect = mGrid.GetCellDisplayRectangle(c, r, false);
            xMenu.Show(mGrid, new Point(xRect.Left, xRect.Bottom));
        }

        private void xShowPopup(Point xAt)
        {
            var xMenu = new SpreadsheetPopupMenu();
            // The menu handed to the handlers starts empty here, so only the items they add are
            // shown; the library's menu already holds its own commands.
            PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(xMenu));
            if (xMenu.Items.Count == 0) return;
            var xStrip = new ContextMenuStrip();
            foreach (var xItem in xMenu.Items)
            {
                var x = xItem;
                xStrip.Items.Add(x.Caption, null, (o, a) => x.xClick());
            }
            xStrip.Show(mGrid, xAt);
        }
    }
}

namespace DevExpress.XtraSpreadsheet.Menu
{
    public class SpreadsheetMenuItem
    {
        private readonly EventHandler mClick;
        public SpreadsheetMenuItem(string caption, EventHandler click) { Caption = caption; mClick = click; }
        public string Caption { get; set; }
        internal void xClick() { mClick?.Invoke(this, EventArgs.Empty); }
    }

    public class SpreadsheetPopupMenu
    {
        public List<SpreadsheetMenuItem> Items { get; } = new List<SpreadsheetMenuItem>();
    }
}
