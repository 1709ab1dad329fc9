/*
 * Holds parameter values that apply over chainage ranges, each entry being a parameter name, a
 * from and a to chainage, and a text value, in one static list mirrored to an XML file. Most
 * changes save the whole list straight away through xSerialize, and loading falls back to a binary
 * file when the XML gives nothing. Entries can be edited through a DevExpress worksheet (PopSpSh
 * shows them, xSave reads them back) or imported from a CSV through ReadFile, xReadFile1 and
 * xReadFile2, which restore the previous list if the import stops. xGetValue finds the value at
 * one chainage and uses the parameter's default from KXANParams when no range covers it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Spreadsheet;
using DrareRel;
using System.IO;
using System.Windows.Forms;

namespace DaldaDex
{
    public class KXANParamsRangeValues
    {
        /// <summary>
        /// Holds the entries of every parameter together; the methods filter them by exact,
        /// case-sensitive ParamName.
        /// </summary>
        static List<KXANParamRangeValue> mLst = new List<KXANParamRangeValue>();
        /// <summary>
        /// Set by xReadFile1 and read by ReadFile straight after, to decide whether to restore the
        /// backup.
        /// </summary>
        private static bool mReadOk = false;
        /// <summary>
        /// Writes the whole list each time; any failure is swallowed, so callers cannot tell
        /// whether the save happened.
        /// </summary>
        internal static void xSerialize()
        {
            try
            {
                var xFileName = "ANParamsRangeValues.XML";
                KXFunctions.XMLSerializeList<KXANParamRangeValue>(mLst, xFileName);
            }
            catch (Exception e){return;}
        }
        public static void xDeSerialize()
        {
            try
            {
                var xFileName = "ANParamsRangeValues.XML";
                mLst = new List<KXANParamRangeValue>();
                mLst = KXFunctions.XMLDeSerializeList<KXANParamRangeValue>(xFileName);
                // An empty result from the XML leads to the binary .CQB file; if that yields
                // entries they are written back to XML, so later loads read the XML.
                if (mLst.Count == 0)
                {
                    mLst = DaldaDex.CQ_KX_DLL.xBinDeSerParamRange(KXFunctions.GetFilePath("ANParamsRangeValues.CQB"));
                    if (mLst.Count > 0) xSerialize();
                }
            }
            catch (Exception e) { return;}
        }
        /// <summary>
        /// Returns true with the value when one is found. It searches in list order and takes the
        /// first range that contains CH, both ends included, so with 0–100 "A" and 100–200 "B" a
        /// chainage of 100 gets whichever entry was added first. With no covering range,
        /// AcceptDefault true falls back to the parameter's default value; otherwise the result is
        /// false and xRetVal stays "-".
        /// </summary>
        public static bool xGetValue(string ParamName, double CH, bool AcceptDefault, out string xRetVal)
        {
            xRetVal = "-";
            try
            {
                var xR = mLst.Find(p => p.ParamName == ParamName && p.ChFrom <= CH && CH <= p.ChTo);
                if (xR == null)
                {
                    if (AcceptDefault == false) return false;
                    var xPr=KXANParams.GetByName(ParamName);
                    if (xPr == null) return false;
                    xRetVal= xPr.xValue;
                }
                else xRetVal = xR.xVal;
                return true;
            }
            catch (Exception e) { return false; }
        }
        public static List<KXANParamRangeValue> GetList()
        {
            try { return mLst; }
            catch (Exception e) { return new List<KXANParamRangeValue>(); }
        }
        public static void PopSpSh(IWorkbook xWB, string ParamName)
        {
            try
            {
                // An empty list is treated as not yet loaded and is read from file first.
                if (mLst.Count == 0) xDeSerialize();
                xWB.BeginUpdate();
                DevExp.CheckWBStyle(xWB, "BOLD");
                Worksheet xSh = xWB.Worksheets.ActiveWorksheet;
                // Clears the previous content so that a shorter list leaves no stale rows from an
                // earlier parameter.
                xSh.GetUsedRange().Clear();
                xSh.Rows[0].Style = xWB.Styles["BOLD"];
                xSh.FreezeRows(0);
                var xRow = xSh.Rows[0];
                xRow[0].Value = "CHFrom"; xRow[1].Value = "CHTo"; xRow[2].Value = "Value";
                xSh.Columns[0].Width = 300;
                xSh.Columns[1].Width = 300;
                xSh.Columns[2].Width = 500;
                // Row 0 holds the headers, and this parameter's entries fill rows from 1 on in
                // ascending ChFrom order, the layout that xSave reads back.
                var tmpLst = mLst.FindAll(p => p.ParamName == ParamName).OrderBy(p => p.ChFrom).ToList();
                var xRowIndex = 0;
                for (int i = 0; i < tmpLst.Count; i++)
                {
                    xRowIndex++;
                    xRow = xSh.Rows[xRowIndex];
                    xRow[0].Value = tmpLst[i].ChFrom.ToString();
                    xRow[1].Value = tmpLst[i].ChTo.ToString();
                    xRow[2].Value = tmpLst[i].xVal;
                }
            }
            catch (Exception e) { return; }
            finally{xWB.EndUpdate();}

        }
        /// <summary>
        /// Adds one node per entry, not per distinct name, so a parameter with three ranges gives
        /// three nodes with the same key.
        /// </summary>
        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                for (int i = 0; i < mLst.Count; i++)
                {
                    TV.Nodes.Add(mLst[i].ParamName, mLst[i].ParamName);
                }
            }
            catch (Exception e) { }
        }
        /// <summary>
        /// Unlike KXANParams.AddRange, this saves to file straight away.
        /// </summary>
        public static void AddRange(List<KXANParamRangeValue> xParams, bool xClr = false)
        {
            try
            {
                if (xClr) mLst.Clear();
                mLst.AddRange(xParams);
                xSerialize();
            }
            catch (Exception e)
            {
                return;
            }
        }
        /// <summary>
        /// Adds without checking overlaps or chainages; it saves only when xSer is true, so a batch
        /// of adds can end with a single save.
        /// </summary>
        public static void xAdd(string xName, double CHFrom, double CHTo, string xValue, bool xSer)
        {
            try
            {
                var mR = new KXANParamRangeValue(xName, CHFrom, CHTo, xValue);
                mLst.Add(mR);
                if (xSer) xSerialize();
            }
            catch (Exception e) { }
        }
        public static void xSave(IWorkbook xWB, string ParamName)
        {
            try
            {
                if (mLst.Count == 0) xDeSerialize();
                // This parameter's entries are dropped and rebuilt entirely from the sheet, so
                // rows deleted in the sheet disappear from the list.
                mLst.RemoveAll(p => p.ParamName == ParamName);
                xWB.BeginUpdate();
                Worksheet xSh = xWB.Worksheets.ActiveWorksheet;
                CellRange xRng = xSh.GetUsedRange();
                int xMaxRows = xRng.BottomRowIndex;
                double xCHFrom = 0;
                double xCHTo = 0;
                // Starts at row 1 to skip the header. A row is kept only when both chainage cells
                // parse as numbers; other rows, blank ones included, are skipped without notice.
                // Example: 0 | 150 | Hard gives an entry from 0 to 150 with value "Hard". Unlike
                // the CSV import, these chainages are not checked against KXChainages.
                for (int i = 1; i <= xMaxRows; i++)
                {
                    xRng = xSh.Rows[i];
                    if (double.TryParse(xRng[0].Value.ToString(), out xCHFrom) == true
                        && double.TryParse(xRng[1].Value.ToString(), out xCHTo) == true)
                    {
                        mLst.Add(new KXANParamRangeValue(ParamName, xCHFrom, xCHTo, xRng[2].Value.ToString()));
                    }
                }
               xSerialize();
            }
            catch (Exception e) { return; }
            finally{xWB.EndUpdate();}
        }
        /// <summary>
        /// Renames by exact match and saves; KXANParams.xUpDate renames the parameter itself but
        /// not these entries.
        /// </summary>
        public static void xUpDateByParam(string xOldName, string xNewName)
        {
            try
            {
                foreach (var xR in mLst.FindAll(p => p.ParamName == xOldName))
                {
                    xR.ParamName = xNewName;
                }
                xSerialize();
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Removes every range of that exact name and rewrites the file.
        /// </summary>
        public static void xDeleteByParam(string xName)
        {
            try
            {
                mLst.RemoveAll(p => p.ParamName == xName);
                xSerialize();
            }
            catch (Exception e) { }
        }
        /// <summary>
        /// The XML file is overwritten with the empty list as well.
        /// </summary>
        public static void xClear()
        {
            try { mLst.Clear(); xSerialize(); }
            catch (Exception e) { }
        }
        public static void ReadFile(string xName)
        {
            try
            {
                var ofd = new OpenFileDialog();
                // The dialog opens in the project folder and lists CSV files only; cancelling
                // leaves the list unchanged.
                ofd.InitialDirectory = CQBVar.Path.Drive + CQBVar.PrjName;
                ofd.Filter = "CSV|*.csv";
                if (ofd.ShowDialog() == DialogResult.Cancel) return;
                string xFName = ofd.FileName;
                // Existing ranges go before the file is read. An import that stops partway puts
                // the previous list back and tells the user.
                var xBak = new List<KXANParamRangeValue>(mLst);
                mLst.RemoveAll(p => p.ParamName == xName);
                xReadFile1(xFName, xName);
                if (mReadOk == false)
                {
                    // No save is needed here, because xReadFile1 writes only after every line
                    // passes, so the file still holds the previous list.
                    mLst.Clear();
                    mLst.AddRange(xBak);
                    MessageBox.Show("Import Stopped, Existing Values Kept", "Error");
                }
            }
            catch (Exception e) { }
        }
        public static void xReadFile1(string xFName, string xName)
        {
            // Reset first, so a throw anywhere below leaves it false and ReadFile restores the
            // backup.
            mReadOk = false;
            try
            {
                string xData = "";
                FileStream mFS = new FileStream(xFName, FileMode.Open, FileAccess.Read);
                StreamReader mSR = new StreamReader(mFS);
                // The first line is a header and is not imported. For an empty file ReadLine
                // returns null, the call on it throws, and the import counts as failed.
                xData = mSR.ReadLine().ToString().Trim();
                var strData = xData.Split(',');
                // Counts file lines with the header as 1, so the first data line is 2; blank lines
                // are skipped but still counted, which keeps the number in the error prompt
                // matched to the file.
                var xLineNo = 1;
                while (mSR.EndOfStream == false)
                {
                    xLineNo++;
                    xData = mSR.ReadLine().ToString().Trim();
                    if (xData == string.Empty) continue;
                    if (xReadFile2(xData.Split(','), xName, xLineNo) == false)
                    {
                        // A line that fails a check stops the whole import without saving;
                        // ReadFile then puts the previous list back and tells the user.
                        mSR.Close(); mFS.Close();
                        return;
                    }
                }
                mSR.Close(); mFS.Close();
                // Saves once, after all lines have been added.
                xSerialize();
                mReadOk = true;
            }
            catch (Exception e) { }
        }
        /// <summary>
        /// A line needs at least three fields, and any extra fields are ignored. Both chainages
        /// must parse and exist in KXChainages, otherwise false stops the import. Example:
        /// "120.5,240,Soft" adds a range from 120.5 to 240 with value "Soft". The value is the
        /// third field, untrimmed, so a comma inside a value splits it and only the part before the
        /// comma is kept.
        /// </summary>
        public static bool xReadFile2(string[] xData, string xName, int xLineNo)
        {
            try
            {
                if (xData.Length < 3) return false;
                double xChFrom = 0;
                double xChTo = 0;
                if (double.TryParse(xData[0], out xChFrom) == false) return false;
                if (double.TryParse(xData[1], out xChTo) == false) return false;
                if (KXChainages.Exists(xChFrom) == false) return false;
                if (KXChainages.Exists(xChTo) == false) return false;
                var mP = new KXANParamRangeValue(xName, xChFrom, xChTo, xData[2]);
                mLst.Add(mP);
                return true;
            }
            catch (Exception e)
            {
                // An exception asks the user what to do: No stops the import like a failed check,
                // while Yes returns true and reading goes on.
                if (MessageBox.Show("Do You Wish To Continue, Error Reading Data For Chainage " + xLineNo.ToString(), "Error", MessageBoxButtons.YesNo) == DialogResult.No) return false;
                return true;
            }
        }
    }
}
