// Stand-in for the commercial spreadsheet suite's workbook (DevExpress.Spreadsheet): a plain
// model of sheets, cells and named styles with only the members that DaldaDex calls. Files are
// read and written through NPOI (WorkbookFile.cs); .csv is read and written here as plain text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DevExpress.Spreadsheet
{
    public enum DocumentFormat { Xlsx = 1, Xlsm, Xltm, Xls, Xlt, Csv }

    public interface ISpreadsheetComponent
    {
        void BeginUpdate();
        void EndUpdate();
        void LoadDocument(string fileName);
        void LoadDocument(string fileName, DocumentFormat format);
        void LoadDocument(Stream stream, DocumentFormat format);
        void SaveDocument(string fileName);
        void SaveDocument(string fileName, DocumentFormat format);
        void SaveDocument(Stream stream, DocumentFormat format);
    }

    public interface IWorkbook : ISpreadsheetComponent
    {
        WorksheetCollection Worksheets { get; }
        StyleCollection Styles { get; }
    }

    public class Workbook : IWorkbook
    {
        private int mUpdates;
        private bool mDirty;
        // Raised after a change made outside BeginUpdate/EndUpdate, or at the last EndUpdate.
        internal event Action Changed;

        public Workbook()
        {
            Worksheets = new WorksheetCollection(this);
            Styles = new StyleCollection();
            Worksheets.Add();
        }

        public WorksheetCollection Worksheets { get; }
        public StyleCollection Styles { get; private set; }

        public void BeginUpdate() { mUpdates++; }

        public void EndUpdate()
        {
            if (mUpdates > 0) mUpdates--;
            if (mUpdates == 0 && mDirty) xTouch();
        }

        internal void xTouch()
        {
            mDirty = true;
            if (mUpdates > 0) return;
            mDirty = false;
            Changed?.Invoke();
        }

        internal static DocumentFormat xFormatOf(string fileName)
        {
            switch (Path.GetExtension(fileName ?? "").ToLowerInvariant())
            {
                case ".xls": return DocumentFormat.Xls;
                case ".xlt": return DocumentFormat.Xlt;
                case ".xlsm": return DocumentFormat.Xlsm;
                case ".xltm": return DocumentFormat.Xltm;
                case ".csv": return DocumentFormat.Csv;
                default: return DocumentFormat.Xlsx;
            }
        }

        public void LoadDocument(string fileName) { LoadDocument(fileName, xFormatOf(fileName)); }

        public void LoadDocument(string fileName, DocumentFormat format)
        {
            using (var xS = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) LoadDocument(xS, format);
        }

        public void LoadDocument(Stream stream, DocumentFormat format)
        {
            // A loaded file replaces the sheets and the named styles, as a new document does.
            var xSheets = format == DocumentFormat.Csv ? new List<Worksheet> { xReadCsv(stream) } : WorkbookFile.xRead(this, stream);
            if (xSheets.Count == 0) xSheets.Add(new Worksheet(this, "Sheet1"));
            Styles = new StyleCollection();
            Worksheets.xReplace(xSheets);
            xTouch();
        }

        public void SaveDocument(string fileName) { SaveDocument(fileName, xFormatOf(fileName)); }

        public void SaveDocument(string fileName, DocumentFormat format)
        {
            using (var xS = new FileStream(fileName, FileMode.Create, FileAccess.Write)) SaveDocument(xS, format);
        }

        /// <summary>
        /// The format only chooses between the .xls and .xlsx writers here: Xlt is written as a
        /// plain .xls and Xlsm and Xltm as a plain .xlsx, whereas the library writes each format as
        /// named.
        /// </summary>
        public void SaveDocument(Stream stream, DocumentFormat format)
        {
            if (format == DocumentFormat.Csv) xWriteCsv(Worksheets.ActiveWorksheet, stream);
            else WorkbookFile.xWrite(this, stream, format == DocumentFormat.Xls || format == DocumentFormat.Xlt);
        }

        // .csv holds the active sheet only: one line a row, fields split by commas, quoted where needed.
        private Worksheet xReadCsv(Stream stream)
        {
            var xWS = new Worksheet(this, "Sheet1");
            string xText = new StreamReader(stream).ReadToEnd();
            var xF = new System.Text.StringBuilder();
            bool xQuoted = false;
            int r = 0, c = 0;
            for (int i = 0; i < xText.Length; i++)
            {
                char ch = xText[i];
                if (xQuoted)
                {
                    if (ch != '"') xF.Append(ch);
                    else if (i + 1 < xText.Length && xText[i + 1] == '"') { xF.Append('"'); i++; }
                    else xQuoted = false;
                }
                else if (ch == '"') xQuoted = true;
                else if (ch == ',' || ch == '\n')
                {
                    if (xF.Length > 0) xWS.xSet(r, c, CellValue.xParse(xF.ToString()));
                    xF.Clear();
                    if (ch == ',') c++; else { r++; c = 0; }
                }
                else if (ch != '\r') xF.Append(ch);
            }
            if (xF.Length > 0) xWS.xSet(r, c, CellValue.xParse(xF.ToString()));
            return xWS;
        }

        private static void xWriteCsv(Worksheet xWS, Stream stream)
        {
            var xW = new StreamWriter(stream);
            var xU = xWS.GetUsedRange();
            for (int r = 0; r <= xU.BottomRowIndex; r++)
            {
                var xL = new List<string>();
                for (int c = 0; c <= xU.RightColumnIndex; c++)
                {
                    string s = xWS.xGet(r, c).ToString();
                    if (s.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0) s = "\"" + s.Replace("\"", "\"\"") + "\"";
                    xL.Add(s);
                }
                xW.WriteLine(string.Join(",", xL));
            }
            xW.Flush();
        }
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly Workbook mWB;
        private readonly List<Worksheet> mLst = new List<Worksheet>();
        private Worksheet mActive;

        internal WorksheetCollection(Workbook xWB) { mWB = xWB; }

        public int Count => mLst.Count;
        public Worksheet this[int index] => mLst[index];
        // A name that no sheet has gives null.
        public Worksheet this[string name] => mLst.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));

        public Worksheet ActiveWorksheet
        {
            get { return mActive; }
            set { if (value != null && mLst.Contains(value)) { mActive = value; mWB.xTouch(); } }
        }

        public bool Contains(string name) => this[name] != null;

        public Worksheet Add()
        {
            int n = mLst.Count + 1;
            while (Contains("Sheet" + n)) n++;
            return Add("Sheet" + n);
        }

        public Worksheet Add(string name)
        {
            if (Contains(name)) throw new ArgumentException("A worksheet named '" + name + "' already exists.");
            var xWS = new Worksheet(mWB, name);
            mLst.Add(xWS);
            if (mActive == null) mActive = xWS;
            mWB.xTouch();
            return xWS;
        }

        public void Remove(Worksheet sheet) { RemoveAt(mLst.IndexOf(sheet)); }

        public void RemoveAt(int index)
        {
            if (mLst.Count < 2) throw new InvalidOperationException("A workbook must contain at least one visible worksheet.");
            var xWS = mLst[index];
            mLst.RemoveAt(index);
            if (mActive == xWS) mActive = mLst[Math.Min(index, mLst.Count - 1)];
            mWB.xTouch();
        }

        internal void xReplace(List<Worksheet> xSheets)
        {
            mLst.Clear();
            mLst.AddRange(xSheets);
            mActive = mLst[0];
        }

        public IEnumerator<Worksheet> GetEnumerator() => mLst.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
