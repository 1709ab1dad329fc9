/*
 * Keeps one in-memory list of parameter values keyed by parameter name and chainage (CH), and
 * moves that list between an XML file, CSV files and spreadsheet or grid views. Loading tries the
 * XML file first and falls back to a binary settings file. Most edits change the shared list and
 * then call xSerialize to rewrite the XML file. The spreadsheet tools share one layout: row 0
 * holds parameter names, column 0 holds chainages, and each other cell is the value for that pair.
 * Interpolation, extrapolation and blank filling all compute points on a straight line through
 * GetN.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    public class KXParamChValues
    {
        /// <summary>
        /// The single shared store for every method here. Add, Interpolate1 and the CSV reader
        /// delete any entry with the same name and CH before adding, so those paths keep at most
        /// one value per pair. AddRange and SaveVData add without that per-pair check.
        /// </summary>
        private static List<KXParamChValue> mLst = new List<KXParamChValue>();

        /// <summary>
        /// Writes the whole list to ParamChValues.XML through KXFunctions. Any exception is
        /// swallowed, so callers get no signal when the save fails.
        /// </summary>
        internal static void xSerialize()
        {
            try
            {
                var xFileName = "ParamChValues.XML";
                KXFunctions.XMLSerializeList(mLst, xFileName);
            }
            catch { }
        }

        /// <summary>
        /// Loads the list at startup. An empty XML result triggers a fallback read of
        /// ParamChValues.CQB from the settings folder. If that read yields entries, they are
        /// written straight back as XML so the next load comes from XML.
        /// </summary>
        public static void xDeserialize()
        {
            try
            {
                var xFileName = "ParamChValues.XML";
                // If the XML read throws, this assignment leaves the list empty.
                mLst = new List<KXParamChValue>();
                mLst = KXFunctions.XMLDeSerializeList<KXParamChValue>(xFileName);
                if (mLst.Count == 0)
                {
                    mLst = (List<KXParamChValue>)BaseFunctions.BinDeserialise(CQBVar.Path.Settings + "ParamChValues.CQB");
                    if (mLst.Count > 0) xSerialize();
                }
            }
            catch { }
        }

        /// <summary>
        /// Counts the distinct chainages that have at least one stored value. For example, entries
        /// at CH 100, 100 and 200 give 2. On any exception it returns 0.
        /// </summary>
        public static double GetCHCount()
        {
            try
            {
                return mLst.Select(p => p.CH).Distinct().Count();
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Evaluates the straight line through (M1, N1) and (M2, N2) at M, which interpolates
        /// inside the pair and extrapolates outside it. For example, N1=10, M1=100, N2=20, M2=200
        /// and M=150 give 10 + 50*10/100 = 15. Interpolate1 skips the M1 == M2 case before calling.
        /// </summary>
        private static double GetN(double N1, double M1, double N2, double M2, double M)
        {
            try
            {
                return N1 + ((M - M1) * (N2 - N1) / (M2 - M1));
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Looks up one value by exact name and exact double CH equality, so a CH that differs only
        /// by rounding is not found. Returns false with xValue 0 when nothing matches.
        /// </summary>
        public static bool GetValue(string ParamName, double CH, out double xValue)
        {
            xValue = 0;
            try
            {
                var xEntity = mLst.Find(p => p.CH == CH && p.ParamName == ParamName);
                if (xEntity == null) return false;
                xValue = xEntity.ParamValue;
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Returns every entry for one parameter name, in list order. The result is a new list
        /// holding the same entry objects.
        /// </summary>
        public static List<KXParamChValue> GetListByName(string Name)
        {
            try
            {
                return mLst.FindAll(p => p.ParamName == Name);
            }
            catch
            {
                return new List<KXParamChValue>();
            }
        }

        /// <summary>
        /// Returns the shared list itself, not a copy. Changes a caller makes to it alter the store
        /// without being written to the XML file.
        /// </summary>
        public static List<KXParamChValue> GetList()
        {
            try
            {
                return mLst;
            }
            catch (Exception)
            {
                return new List<KXParamChValue>();
            }
        }

        /// <summary>
        /// Replaces all entries of one parameter with the given entries, then saves. The incoming
        /// entries are not filtered by xParamName, so entries with other names are appended
        /// alongside the existing ones.
        /// </summary>
        public static void AddRange(List<KXParamChValue> xEntity, string xParamName)
        {
            try
            {
                mLst.RemoveAll(p => p.ParamName == xParamName);
                mLst.AddRange(xEntity);
                xSerialize();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Appends entries, optionally clearing the store first, then saves. No duplicate check is
        /// made, so the same name and CH pair can end up stored twice.
        /// </summary>
        public static void AddRange(List<KXParamChValue> xEntity, bool xClr = false)
        {
            try
            {
                if (xClr) mLst.Clear();
                mLst.AddRange(xEntity);
                xSerialize();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Sets one value, replacing any existing entry for the same name and CH. Pass xSer false
        /// while adding in a batch and save once at the end.
        /// </summary>
        public static void Add(double xCH, string xName, double xValues, bool xSer)
        {
            try
            {
                mLst.RemoveAll(p => p.ParamName == xName && p.CH == xCH);
                mLst.Add(new KXParamChValue(xValues, xName, xCH));
                if (xSer) xSerialize();
            }
            catch { }
        }

        /// <summary>
        /// Same as the other Add, but also passes xIsCalc to the entry constructor.
        /// </summary>
        public static void Add(double xCH, string xName, double xValues, bool xSer, bool xIsCalc)
        {
            try
            {
                mLst.RemoveAll(p => p.ParamName == xName && p.CH == xCH);
                mLst.Add(new KXParamChValue(xValues, xName, xCH, xIsCalc));
                if (xSer) xSerialize();
            }
            catch { }
        }
        /// <summary>
        /// Copies the active sheet back into the store. First every entry whose name appears in a
        /// header cell is removed. Then each numeric cell is added under its column's header name
        /// and its row's chainage. A cell that is cleared or not numeric therefore deletes that
        /// value, because nothing is added back for it.
        /// </summary>
        public static void SaveVData(DevExpress.Spreadsheet.IWorkbook xWB)
        {
            try
            {
                xWB.BeginUpdate();

                var xWS = xWB.Worksheets.ActiveWorksheet;
                int rowCount = xWS.GetUsedRange().RowCount;
                int colCount = xWS.GetUsedRange().ColumnCount;

                for (int i = 0; i < colCount; i++)
                {
                    // This removal covers every header column, including column 0.
                    mLst.RemoveAll(p => p.ParamName == xWS.Rows[0][i].Value.ToString());
                }

                // Row 0 is the header, so data starts at row 1. Rows whose column 0 does not parse
                // as a number are skipped entirely.
                for (int i = 1; i <= rowCount - 1; i++)
                {
                    var xRow = xWS.Rows[i];
                    double xCh = 0;
                    if (!double.TryParse(xRow[0].Value.ToString(), out xCh)) continue;
                    // j runs from 1 through colCount.
                    for (int j = 1; j <= colCount; j++)
                    {
                        string xName = xWS.Rows[0][j].Value.ToString();
                        double xValue = 0;
                        if (!double.TryParse(xRow[j].Value.ToString(), out xValue)) continue;
                        mLst.Add(new KXParamChValue(xValue, xName, xCh));
                    }
                }
                xSerialize();
            }
            catch (Exception ex)
            {
                // Errors are shown to the user here. The finally block still ends the workbook
                // update.
                MessageBox.Show(ex.Message);
            }
            finally
            { xWB.EndUpdate(); }
        }

        /// <summary>
        /// Exports the value table for every variable parameter to a timestamped CSV file in the
        /// project folder, then optionally opens it. A variable is a parameter with IsVariable set
        /// and GroupNo above 999. The header and every row end with a trailing comma, and a missing
        /// value is an empty field.
        /// </summary>
        public static void WriteAllToFile(bool xOpen = true)
        {
            try
            {
                var xFileName = CQBVar.Path.Drive + CQBVar.PrjName + "\\ParamAll_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                if (File.Exists(xFileName)) File.Delete(xFileName);
                StreamWriter xSW = new StreamWriter(xFileName);
                var xVariables = KXParameters.GetList().FindAll(p => p.IsVariable && p.GroupNo > 999);
                // With no variables the method returns here, before the header is written and
                // before the writer is closed.
                if (xVariables.Count == 0) return;
                xSW.Write("CH");
                xSW.Write(',');
                for (int i = 0; i < xVariables.Count; i++)
                {
                    xSW.Write(xVariables[i].ParaName);
                    xSW.Write(',');
                }
                xSW.Write(xSW.NewLine);

                var xChainages = KXChainages.GetList(false);
                // Rows follow the order of KXChainages.GetList(false), not the order of the stored
                // entries.
                for (int i = 0; i < xChainages.Count; i++)
                {
                    double xCH = xChainages[i];
                    // Invariant culture keeps '.' as the decimal point, which matches the
                    // invariant parsing in xReadFromFileVData2.
                    xSW.Write(Convert.ToString(xCH, CultureInfo.InvariantCulture));
                    xSW.Write(',');
                    for (int j = 0; j < xVariables.Count; j++)
                    {
                        var xParamChValue = mLst.Find(p => p.ParamName == xVariables[j].ParaName && p.CH == xCH);
                        if (xParamChValue != null)
                        {
                            xSW.Write(Convert.ToString(xParamChValue.ParamValue, CultureInfo.InvariantCulture));
                            xSW.Write(',');
                        }
                        else
                        {
                            xSW.Write("");
                            xSW.Write(',');
                        }
                    }
                    xSW.Write(xSW.NewLine);
                }
                xSW.Close();

                if (xOpen) BaseFunctions.OpenFile(xFileName);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Same CSV layout as WriteAllToFile, but limited to the given chainages and written to a
        /// caller-chosen path. When no point value exists for a cell, it uses
        /// KXParamRangeValues.GetValue for that name and CH, and writes an empty field only if that
        /// also fails.
        /// </summary>
        public static void WriteAllToFileForCHs(List<double> xChainages, string xFullFileName)
        {
            try
            {
                if (File.Exists(xFullFileName)) File.Delete(xFullFileName);
                StreamWriter xSW = new StreamWriter(xFullFileName);
                var xVariables = KXParameters.GetList().FindAll(p => p.IsVariable && p.GroupNo > 999);
                if (xVariables.Count == 0) return;
                xSW.Write("CH");
                xSW.Write(',');
                for (int i = 0; i < xVariables.Count; i++)
                {
                    xSW.Write(xVariables[i].ParaName);
                    xSW.Write(',');
                }
                xSW.Write(xSW.NewLine);

                for (int i = 0; i < xChainages.Count; i++)
                {
                    double xCH = xChainages[i];
                    xSW.Write(Convert.ToString(xCH, CultureInfo.InvariantCulture));
                    xSW.Write(',');
                    for (int j = 0; j < xVariables.Count; j++)
                    {
                        var xParamChValue = mLst.Find(p => p.ParamName == xVariables[j].ParaName && p.CH == xCH);
                        if (xParamChValue != null)
                        {
                            xSW.Write(Convert.ToString(xParamChValue.ParamValue, CultureInfo.InvariantCulture));
                            xSW.Write(',');
                        }
                        else
                        {
                            var xValue = 0.0;
                            if (KXParamRangeValues.GetValue(xVariables[j].ParaName, xCH, out xValue))
                            {
                                xSW.Write(Convert.ToString(xValue, CultureInfo.InvariantCulture));
                                xSW.Write(',');
                            }
                            else
                            {
                                xSW.Write("");
                                xSW.Write(',');
                            }
                        }
                    }
                    xSW.Write(xSW.NewLine);
                }
                xSW.Close();
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Column names taken from the last CSV header read. xReadFromFileVData2 uses them by
        /// position. PopSpSh and PopAllSpSh also append to this list without clearing it.
        /// </summary>
        private static List<string> mNames = new List<string>();
        /// <summary>
        /// Asks the user for a CSV file in the project folder and imports it, keeping only rows
        /// whose chainage lies between xCHFrom and xCHTo. Cancel leaves the store unchanged.
        /// </summary>
        public static void xReadFromFileVData(double xCHFrom, double xCHTo)
        {
            try
            {
                mNames.Clear();
                OpenFileDialog xOpenFileDialog = new OpenFileDialog();
                xOpenFileDialog.InitialDirectory = CQBVar.Path.Drive + CQBVar.PrjName;
                xOpenFileDialog.Filter = "CSV|*.csv";
                if (xOpenFileDialog.ShowDialog() == DialogResult.Cancel) return;
                xReadFromFileVData1(xOpenFileDialog.FileName, xCHFrom, xCHTo);
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Reads the header into mNames, then imports each non-empty line. The file is saved to XML
        /// only when every line is processed. If the user stops after a row error, the rows already
        /// read stay in memory but are not written to the file.
        /// </summary>
        public static void xReadFromFileVData1(string xFNames, double xCHFrom, double xCHTo)
        {
            try
            {
                string xText = "";
                using FileStream xFStreamL = new FileStream(xFNames, FileMode.Open, FileAccess.Read);
                using StreamReader xStreamL = new StreamReader(xFStreamL);
                // The first line must be the header. An empty file makes ReadLine return null, and
                // the catch below swallows the resulting exception.
                xText = xStreamL.ReadLine().ToString().Trim();

                //Write Names
                if (!xReadFromFileVDataNames(xText.Split(','))) return;

                // The counter starts at 1 for the header, so each data row is reported by its line
                // number in the file.
                int xLineCounter = 1;
                while (!xStreamL.EndOfStream)
                {
                    xLineCounter++;
                    xText = xStreamL.ReadLine().ToString().Trim();
                    if (xText == "") continue;
                    if (!xReadFromFileVData2(xText.Split(','), xCHFrom, xCHTo, xLineCounter)) return;
                }
                xStreamL.Close();
                xFStreamL.Close();
                xSerialize();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Skips field 0, the CH column, and stores the other header fields in order. A header
        /// written by WriteAllToFile ends with a comma, so "CH,A,B," gives the names A, B and an
        /// empty name.
        /// </summary>
        public static bool xReadFromFileVDataNames(string[] xData)
        {
            try
            {
                mNames.Clear();
                for (int i = 1; i < xData.Length; i++)
                {
                    var xName = xData[i].ToString();
                    mNames.Add(xName);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Imports one CSV row. Rows with a non-numeric chainage, a chainage outside xCHFrom to
        /// xCHTo, or a chainage that KXChainages does not know are skipped but still return true,
        /// so reading continues.
        /// </summary>
        public static bool xReadFromFileVData2(string[] xData, double xCHFrom, double xCHTo, int xLineNo)
        {
            try
            {
                double xChainage = 0;
                if (!double.TryParse(xData[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out xChainage)) return true;
                if (xChainage < xCHFrom || xCHTo < xChainage) return true;
                if (!KXChainages.Exists(xChainage)) return true;
                // Removes all existing values at this chainage for every named column before
                // adding the new ones. A blank or non-numeric field therefore clears that value.
                // For example, with names A and B, the row "100,1.5,," stores only A=1.5 at CH 100
                // and leaves no B.
                mLst.RemoveAll(p => p.CH == xChainage && mNames.Contains(p.ParamName));
                for (int i = 0; i < mNames.Count; i++)
                {
                    double xValue = 0;
                    // Field i+1 lines up with mNames[i] because field 0 is the chainage. A row
                    // with fewer fields than names throws here, which leads to the prompt below.
                    if (!double.TryParse(xData[i + 1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out xValue)) continue;
                    var xEntity = new KXParamChValue(xValue, mNames[i], xChainage);
                    mLst.Add(xEntity);
                }
                return true;
            }
            catch (Exception)
            {
                // Returning false makes the caller stop reading. Yes skips the bad row and
                // continues.
                if (MessageBox.Show("Do You Wish To Continue, Error Reading Data For Chainage " + xLineNo.ToString(), "Error", MessageBoxButtons.YesNo) == DialogResult.No) return false;
                return true;
            }
        }

        /// <summary>
        /// Deletes the stored values behind every selected cell in the active sheet, then saves.
        /// Each cell is identified by its row's chainage and its column's header name. The sheet
        /// cells themselves are not cleared. The header row is skipped because its column 0 is not
        /// numeric.
        /// </summary>
        public static void DeleteSelCells(DevExpress.Spreadsheet.IWorkbook xWB)
        {
            try
            {
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                List<DevExpress.Spreadsheet.CellRange> xCellRangeList = xWS.GetSelectedRanges().ToList();
                for (int i = 0; i < xCellRangeList.Count; i++)
                {
                    DevExpress.Spreadsheet.CellRange xCellRange = xCellRangeList[i];
                    var xTopI = xCellRange.TopRowIndex;
                    var xBotI = xCellRange.BottomRowIndex;
                    var xLeftI = xCellRange.LeftColumnIndex;
                    var xRightI = xCellRange.RightColumnIndex;

                    for (int j = xTopI; j <= xBotI; j++)
                    {
                        var xRow = xWS.Rows[j];
                        double xCH = 0;
                        if (!double.TryParse(xRow[0].Value.ToString(), out xCH)) continue;
                        for (int k = xLeftI; k <= xRightI; k++)
                        {
                            var xName = xWS.Rows[0][k].Value.ToString();
                            mLst.RemoveAll(p => p.CH == xCH && p.ParamName == xName);
                        }
                    }
                }
                xSerialize();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Deletes the stored value behind the active cell and blanks that cell. Column 0, the
        /// chainage column, is ignored, and so is a row whose chainage cell is not numeric.
        /// </summary>
        public static void DeleteSingleCell(DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh)
        {
            try
            {
                var xColNo = SpSh.ActiveCell.ColumnIndex;
                if (xColNo == 0) return;
                var xRowNo = SpSh.ActiveCell.RowIndex;
                string xKey = SpSh.ActiveWorksheet.Rows[0][xColNo].Value.ToString();
                double xKmNo = 0;
                if (!double.TryParse(SpSh.ActiveWorksheet.Rows[xRowNo][0].Value.ToString(), out xKmNo)) return;
                mLst.RemoveAll(p => p.ParamName == xKey && p.CH == xKmNo);
                xSerialize();
                SpSh.ActiveCell.Value = "";
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Deletes every stored value for the active cell's column name across all chainages. Only
        /// the active cell is blanked on the sheet, so the rest of the column still shows the old
        /// values until the sheet is repopulated.
        /// </summary>
        public static void DeleteSingleColumn(DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh)
        {
            try
            {
                var xColNo = SpSh.ActiveCell.ColumnIndex;
                if (xColNo == 0) return;
                string xKey = SpSh.ActiveWorksheet.Rows[0][xColNo].Value.ToString();
                mLst.RemoveAll(p => p.ParamName == xKey);
                xSerialize();
                SpSh.ActiveCell.Value = "";
            }
            catch (Exception) { }

        }

        /// <summary>
        /// Empties the store and saves the empty list. Clear below does the same.
        /// </summary>
        public static void DeleteAll()
        {
            try
            {
                mLst.Clear();
                xSerialize();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Deletes every value of one parameter, then saves.
        /// </summary>
        public static void DeleteByName(string ParamName)
        {
            try
            {
                mLst.RemoveAll(p => p.ParamName == ParamName);
                xSerialize();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Deletes the value for one name and CH pair, then saves. Nothing happens beyond the save
        /// when no entry matches.
        /// </summary>
        public static void DeleteByNameAndCh(string ParamName, double xCh)
        {
            try
            {
                mLst.RemoveAll(p => p.ParamName == ParamName && p.CH == xCh);
                xSerialize();
            }
            catch (Exception) { }
        }

        public static void Clear()
        {
            try
            {
                mLst.Clear();
                xSerialize();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Runs a linear interpolation over each selected range, updating both the sheet and the
        /// store, then saves once.
        /// </summary>
        public static void Interpolate(DevExpress.Spreadsheet.IWorkbook xWB)
        {
            try
            {
                xWB.BeginUpdate();
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                List<DevExpress.Spreadsheet.CellRange> xCellRangeList = xWS.GetSelectedRanges().ToList();
                for (int i = 0; i < xCellRangeList.Count; i++)
                {
                    Interpolate1(xWS, xCellRangeList[i]);
                }
                xSerialize();
            }
            catch (Exception)
            { return; }
            finally { xWB.EndUpdate(); }
        }

        /// <summary>
        /// For each column in the range, draws a line between the values in the top and bottom rows
        /// against their chainages. Every row in between, and both end rows, are then overwritten
        /// with the line's value. For example, CH 100 holding 10 and CH 200 holding 20 set CH 150
        /// to 15. The end rows reproduce their own values.
        /// </summary>
        public static void Interpolate1(DevExpress.Spreadsheet.Worksheet xWS, DevExpress.Spreadsheet.CellRange xRange)
        {
            try
            {
                var xTopI = xRange.TopRowIndex;
                var xBotI = xRange.BottomRowIndex;
                var xLeftI = xRange.LeftColumnIndex;
                var xRightI = xRange.RightColumnIndex;

                // Moving the range off row 0 and column 0 keeps the header row and the chainage
                // column from being used as data.
                if (xTopI == 0) xTopI = 1;
                if (xLeftI == 0) xLeftI = 1;

                for (int k = xLeftI; k <= xRightI; k++)
                {
                    var xName = xWS.Rows[0][k].Value.ToString();
                    // Columns whose header is not a known parameter name are left untouched.
                    if (!KXParameters.Exists(xName)) continue;

                    double N1 = 0, N2 = 0, M1 = 0, M2 = 0;
                    if (!double.TryParse(xWS.Rows[xTopI][0].Value.ToString(), out M1)) continue;
                    if (!double.TryParse(xWS.Rows[xBotI][0].Value.ToString(), out M2)) continue;
                    if (!double.TryParse(xWS.Rows[xTopI][k].Value.ToString(), out N1)) continue;
                    if (!double.TryParse(xWS.Rows[xBotI][k].Value.ToString(), out N2)) continue;
                    // Equal chainages at both ends would make GetN divide by zero, so such a
                    // column is skipped.
                    if (M1 == M2) continue;

                    for (int j = xTopI; j <= xBotI; j++)
                    {
                        double xCH = 0;
                        if (!double.TryParse(xWS.Rows[j][0].Value.ToString(), out xCH)) continue;
                        double xR = GetN(N1, M1, N2, M2, xCH);
                        xWS.Rows[j][k].Value = xR;
                        mLst.RemoveAll(p => p.CH == xCH && p.ParamName == xName);
                        mLst.Add(new KXParamChValue(xR, xName, xCH));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Extends the trend of the first two rows of each selected range down the rest of that
        /// range. It then reloads the whole sheet into the store through SaveVData, which also
        /// saves.
        /// </summary>
        public static void ExtrapolateVData(DevExpress.Spreadsheet.IWorkbook xWB)
        {
            try
            {
                xWB.BeginUpdate();
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                List<DevExpress.Spreadsheet.CellRange> xCellRangeList = xWS.GetSelectedRanges().ToList();
                for (int i = 0; i < xCellRangeList.Count; i++)
                {
                    ExtrapolateVData1(xWS, xCellRangeList[i]);
                }
                SaveVData(xWB);
            }
            catch (Exception)
            { return; }
            finally
            { xWB.EndUpdate(); }
        }

        /// <summary>
        /// Uses the first two data rows of the range as the line and writes the line's value into
        /// each later row. For example, CH 100 holding 10 and CH 110 holding 12 give CH 130 = 10 +
        /// 30*2/10 = 16. Only the sheet is changed here; the store is updated by the caller's
        /// SaveVData.
        /// </summary>
        public static void ExtrapolateVData1(DevExpress.Spreadsheet.Worksheet xWS, DevExpress.Spreadsheet.CellRange xRange)
        {
            try
            {
                var xTopI = xRange.TopRowIndex;
                var xBotI = xRange.BottomRowIndex;
                var xLeftI = xRange.LeftColumnIndex;
                var xRightI = xRange.RightColumnIndex;

                if (xTopI == 0) xTopI = 1;
                if (xLeftI == 0) xLeftI = 1;

                // At least three rows must remain after moving off the header: two to define the
                // line and one to fill.
                if ((xBotI - xTopI) < 2) return;

                for (int k = xLeftI; k <= xRightI; k++)
                {
                    double N1 = 0, N2 = 0, M1 = 0, M2 = 0;

                    if (!double.TryParse(xWS.Rows[xTopI][0].Value.ToString(), out M1)) continue;
                    if (!double.TryParse(xWS.Rows[xTopI + 1][0].Value.ToString(), out M2)) continue;
                    if (!double.TryParse(xWS.Rows[xTopI][k].Value.ToString(), out N1)) continue;
                    if (!double.TryParse(xWS.Rows[xTopI + 1][k].Value.ToString(), out N2)) continue;

                    for (int j = xTopI + 2; j <= xBotI; j++)
                    {
                        double xCH = 0;
                        if (!double.TryParse(xWS.Rows[j][0].Value.ToString(), out xCH)) continue;
                        double xR = GetN(N1, M1, N2, M2, xCH);
                        xWS.Rows[j][k].Value = xR;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills every blank cell in each parameter column of the used range, then copies the sheet
        /// into the store with SaveVData. A sheet with only a header row returns at once. The
        /// chainage range always covers column 0 from row 1 down to the last used row.
        /// </summary>
        public static void FillBlanks(DevExpress.Spreadsheet.IWorkbook xWB)
        {
            try
            {
                xWB.BeginUpdate();
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                var xRange = xWS.GetUsedRange();
                var xBotI = xRange.BottomRowIndex;
                var xRightI = xRange.RightColumnIndex;
                if (xBotI == 0) return;
                var xCHRange = xWS.Range.FromLTRB(0, 1, 0, xBotI);
                for (int i = 1; i <= xRightI; i++)
                {
                    xRange = xWS.Range.FromLTRB(i, 1, i, xBotI);
                    FillBlanks1(xCHRange, xRange);
                }
                SaveVData(xWB);
            }
            catch
            { return; }
            finally { xWB.EndUpdate(); }
        }

        /// <summary>
        /// The order matters. FillBlanksStart makes the first number available at the returned row,
        /// FillBlanksInt interpolates gaps from that row downward, and FillBlanksEnd copies the
        /// last number into trailing blanks. A column with no number at all is left blank, because
        /// FillBlanksInt returns when its start cell does not parse.
        /// </summary>
        public static void FillBlanks1(DevExpress.Spreadsheet.CellRange xCHRange, DevExpress.Spreadsheet.CellRange xRange)
        {
            try
            {

                int xTopI = 0;
                FillBlanksStart(xRange, out xTopI);
                FillBlanksInt(xCHRange, xRange, xTopI);
                FillBlanksEnd(xRange);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Copies the first numeric value up into the leading blank cells and returns its row
        /// index. For example, blank, blank, 5 becomes 5, 5, 5 with xRowNo = 2. xRowNo stays 0 when
        /// the first cell is already numeric or when no cell is numeric.
        /// </summary>
        public static void FillBlanksStart(DevExpress.Spreadsheet.CellRange xRange, out int xRowNo)
        {
            xRowNo = 0;
            try
            {
                double xValue = 0;
                for (int i = 0; i < xRange.RowCount; i++)
                {
                    var xCell = xRange[i][0];
                    if (!double.TryParse(xCell.Value.ToString(), out xValue)) continue;
                    //It is a number
                    if (i == 0) return; //If first cell has Number exit.

                    //Fill blanks with first Number
                    for (int j = 0; j < i; j++)
                    {
                        xRange[j][0].Value = xValue;
                    }
                    xRowNo = i;
                    return;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Scans down from xRowIndex. Numeric cells move the current left anchor (value, chainage).
        /// A run of blanks is filled when the next numeric cell appears, on the line between the
        /// left anchor and that cell. For example, 10 at CH 100, blank at CH 150 and 20 at CH 200
        /// fill 15.
        /// </summary>
        public static void FillBlanksInt(DevExpress.Spreadsheet.CellRange xCHRange, DevExpress.Spreadsheet.CellRange xRange, int xRowIndex)
        {
            try
            {
                double xValue = 0;
                bool blanks = false;
                int xStart = 0;
                double xN = 0, xM = 0, xN1 = 0, xM1 = 0;
                //First value of xRange
                if (!double.TryParse(xRange[xRowIndex][0].Value.ToString(), out xN)) return;
                if (!double.TryParse(xCHRange[xRowIndex][0].Value.ToString(), out xM)) return;
                xRowIndex++;
                for (int i = xRowIndex; i <= xRange.RowCount - 1; i++)
                {
                    if (!blanks)
                    {
                        // Searching for First Blank
                        if (double.TryParse(xRange[i][0].Value.ToString(), out xValue))
                        {
                            xN = xValue;
                            // A numeric value whose chainage cell is not numeric ends the whole
                            // column scan, leaving later blanks unfilled.
                            if (double.TryParse(xCHRange[i][0].Value.ToString(), out xM)) continue; else return;
                        }
                        xStart = i;
                        blanks = true;
                    }
                    else
                    {
                        //Search the end of blanks
                        if (double.TryParse(xRange[i][0].Value.ToString(), out xValue))
                        {
                            xN1 = xValue;
                            int xEnd = i - 1;
                            if (!double.TryParse(xCHRange[i][0].Value.ToString(), out xM1)) return;
                            for (int j = xStart; j <= xEnd; j++)
                            {
                                double xM2 = Convert.ToDouble(xCHRange[j][0].Value.ToString());
                                xValue = GetN(xN, xM, xN1, xM1, xM2);
                                xRange[j][0].Value = xValue;

                            }
                            // The right end of the filled gap becomes the next left anchor, so
                            // consecutive gaps chain correctly.
                            blanks = false;
                            xN = xN1;
                            xM = xM1;
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Copies the last numeric value down into the trailing blank cells. The loop stops before
        /// row 0, which FillBlanksStart has already handled.
        /// </summary>
        public static void FillBlanksEnd(DevExpress.Spreadsheet.CellRange xRange)
        {
            try
            {
                double xValue = 0;
                for (int i = xRange.RowCount - 1; i > 0; i--)
                {
                    var xCell = xRange[i][0];
                    if (!double.TryParse(xCell.Value.ToString(), out xValue)) continue;
                    //It is a number
                    if (i == (xRange.RowCount - 1)) return; //If last cell has Number exit.

                    //Fill blanks with last Number
                    for (int j = xRange.RowCount - 1; j > i; j--)
                    {
                        xRange[j][0].Value = xValue;
                    }
                    return;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Rebuilds the active sheet for the parameter group selected in the tree. Chainages go in
        /// column 0 and each variable parameter of the group gets its own column, filled from the
        /// store. The selected node name is remembered in the user's application registry under
        /// ParameterGroupNo.
        /// </summary>
        public static void PopSpSh(DevExpress.Spreadsheet.IWorkbook xWB, TreeView TV, bool SetRange)
        {
            try
            {
                if (TV.SelectedNode == null) return;
                System.Windows.Forms.Application.UserAppDataRegistry.SetValue("ParameterGroupNo", TV.SelectedNode.Name);
                // The first three characters of the node name are the group prefix.
                string xID3 = TV.SelectedNode.Name.Substring(0, 3);
                xWB.BeginUpdate();
                DevExp.CheckWBStyle(xWB, "BOLD");
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                xWS.Rows[0].Style = xWB.Styles["BOLD"];
                xWS.FreezePanes(0, 0);

                int xRowNo = 0;
                var xChainages = KXChainages.GetList(false);
                // With SetRange, only chainages from CQBVar.KX.MinKmNo to MaxKmNo are listed.
                // PopGridVData2 applies the same filter, so its row numbers line up with these
                // rows.
                if (SetRange) xChainages.RemoveAll(p => p < CQBVar.KX.MinKmNo || p > CQBVar.KX.MaxKmNo);
                for (int i = 0; i < xChainages.Count; i++)
                {
                    xRowNo++;
                    double xCH = xChainages[i];
                    xWS.Rows[xRowNo][0].Value = xCH;
                }

                // A parameter belongs when its GroupNo is above 999 and its first three digits
                // equal the prefix. For example, prefix 101 matches GroupNo 1012.
                var xParams = KXParameters.GetList().FindAll(p => p.GroupNo.ToString().Substring(0, 3) == xID3 && p.GroupNo > 999);
                if (xParams.Count == 0) return;
                int xColNo = 0;
                xWS.Rows[0][0].Value = "CH";
                for (int i = 0; i < xParams.Count; i++)
                {
                    if (xParams[i].IsVariable)
                    {
                        xColNo++;
                        xWS.Rows[0][xColNo].Value = xParams[i].ParaName;
                        string xName = xParams[i].ParaName;
                        mNames.Add(xName);
                        PopGridVData2(xWS, xName, xColNo, SetRange);
                    }
                }
                return;
            }
            catch (Exception)
            { return; }
            finally { xWB.EndUpdate(); }
        }

        /// <summary>
        /// Same layout as PopSpSh, but with the columns of every group returned by
        /// KXParameters.GetList3 placed side by side. The column number keeps counting across
        /// groups.
        /// </summary>
        public static void PopAllSpSh(DevExpress.Spreadsheet.IWorkbook xWB, bool SetRange)
        {
            try
            {
                xWB.BeginUpdate();
                DevExp.CheckWBStyle(xWB, "BOLD");
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                xWS.Rows[0].Style = xWB.Styles["BOLD"];
                xWS.FreezePanes(0, 0);

                int xRowNo = 0;
                var xChainages = KXChainages.GetList(false);
                if (SetRange) xChainages.RemoveAll(p => p < CQBVar.KX.MinKmNo || p > CQBVar.KX.MaxKmNo);
                int xColNo = 0;
                xWS.Rows[0][0].Value = "CH";
                for (int i = 0; i < xChainages.Count; i++)
                {
                    xRowNo++;
                    double xCH = xChainages[i];
                    xWS.Rows[xRowNo][0].Value = xCH;
                }
                var xGroups = KXParameters.GetList3();
                for (int i = 0; i < xGroups.Count; i++)
                {
                    string xID3 = xGroups[i].GroupNo.ToString();
                    var xParams = KXParameters.GetList().FindAll(p => p.GroupNo.ToString().Substring(0, 3) == xID3 && p.GroupNo > 999);
                    for (int j = 0; j < xParams.Count; j++)
                    {
                        if (xParams[j].IsVariable)
                        {
                            xColNo++;
                            xWS.Rows[0][xColNo].Value = xParams[j].ParaName;
                            string xName = xParams[j].ParaName;
                            mNames.Add(xName);
                            PopGridVData2(xWS, xName, xColNo, SetRange);
                        }
                    }
                }

            }
            catch (Exception)
            { return; }
            finally { xWB.EndUpdate(); }
        }

        /// <summary>
        /// Fills one column with the stored values for xName. It rebuilds the chainage list with
        /// the same source and filter as the caller, so row n is the nth chainage in both.
        /// Chainages with no stored value leave their cell untouched.
        /// </summary>
        public static void PopGridVData2(DevExpress.Spreadsheet.Worksheet xWS, string xName, int xColNo, bool SetRangedata)
        {
            try
            {
                var xData = mLst.FindAll(p => p.ParamName == xName).ToList();
                var xChainages = KXChainages.GetList(false).ToList();
                if (SetRangedata) xChainages.RemoveAll(p => p < CQBVar.KX.MinKmNo || p > CQBVar.KX.MaxKmNo);
                int xRowNo = 0;
                for (int h = 0; h < xChainages.Count; h++)
                {
                    xRowNo++;
                    var xEntity = xData.Find(p => p.CH == xChainages[h]);
                    if (xEntity != null) xWS.Rows[xRowNo][xColNo].Value = xEntity.ParamValue;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shows every variable parameter for one chainage as Name and Value rows. Names with no
        /// stored value at that exact CH get an empty Value cell.
        /// </summary>
        public static void PopSingle(DevExpress.Spreadsheet.IWorkbook xWB, double xKmNo)
        {
            try
            {
                xWB.BeginUpdate();
                DevExp.CheckWBStyle(xWB, "BOLD");
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                xWS.Rows[0].Style = xWB.Styles["BOLD"];
                xWS.FreezeRows(0);
                var xData = mLst.FindAll(p => p.CH == xKmNo);
                var xVariables = KXParameters.GetList().FindAll(p => p.GroupNo > 999 && p.IsVariable);
                int xRowNo = 0;
                xWS.Rows[xRowNo][0].Value = "Name";
                xWS.Rows[xRowNo][1].Value = "Value";

                for (int h = 0; h < xVariables.Count; h++)
                {
                    xRowNo++;
                    string xVariName = Convert.ToString(xVariables[h].ParaName);
                    xWS.Rows[xRowNo][0].Value = xVariName;
                    var xEntity = xData.Find(p => p.ParamName == xVariName);
                    if (xEntity != null) xWS.Rows[xRowNo][1].Value = Convert.ToDouble(xEntity.ParamValue);
                }
            }
            catch (Exception) { return; }
            finally { xWB.EndUpdate(); }
        }

        /// <summary>
        /// Copies the top value of each selected column into every selected cell of that column,
        /// except column 0. It changes only the grid, not the store. The current cell is taken as
        /// the bottom row of the selection: with 3 rows by 2 columns selected and the current row
        /// at 7, rows per column = 6/2 = 3 and the source row is 7 - 2 = 5.
        /// </summary>
        public static void CopyVData(DataGridView DGV)
        {
            try
            {
                int xRowCount = DGV.CurrentCell.RowIndex;
                List<int> xColI = new List<int>();
                foreach (DataGridViewCell xCell in DGV.SelectedCells)
                {
                    var xColI1 = xCell.ColumnIndex;
                    if (!xColI.Contains(xColI1)) xColI.Add(xColI1);
                }
                // Integer division assumes a rectangular selection. An empty selection makes
                // xColI.Count zero, which throws and is swallowed.
                var xRowCount1 = (Convert.ToInt32(DGV.SelectedCells.Count) / Convert.ToInt32(xColI.Count));
                var xRowS = xRowCount - (xRowCount1 - 1);
                for (int i = 0; i < xColI.Count; i++)
                {
                    foreach (DataGridViewCell xCell in DGV.SelectedCells)
                    {
                        if (xCell.ColumnIndex == xColI[i] && xCell.ColumnIndex != 0) xCell.Value = Convert.ToString(DGV.Rows[xRowS].Cells[xColI[i]].Value);
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Writes the stored values of one parameter into column ColNo of the grid, with row i
        /// matching the ith entry of KXChainages.GetList(true). If CH is true, the chainage text
        /// also goes in column 0. The grid must already have at least one row per chainage;
        /// otherwise the exception stops filling at the first missing row.
        /// </summary>
        public static void PopDGV(DataGridView DGV, bool CH, string xName, int ColNo)
        {
            try
            {
                var xChainages = KXChainages.GetList(true);
                for (int i = 0; i < xChainages.Count; i++)
                {
                    if (CH) DGV.Rows[i].Cells[0].Value = xChainages[i].ToString();
                    var xEntity = mLst.Find(p => p.ParamName == xName && p.CH == xChainages[i]);
                    if (xEntity != null) DGV.Rows[i].Cells[ColNo].Value = xEntity.ParamValue.ToString();
                }
            }
            catch (Exception) { }
        }

    }

}
