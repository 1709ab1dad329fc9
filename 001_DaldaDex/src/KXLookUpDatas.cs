/*
 * Keeps every lookup table in one static list of single-cell entries, each tagged with a table
 * name, a numeric row key, a column (variable) name and a numeric value. Entries arrive from CSV
 * lines, from a DevExpress worksheet or through Add/AddRange. A worksheet is rebuilt from the list
 * with the row keys sorted as rows and the defined column names as headers. The remaining methods
 * edit a DataGridView in place by interpolating or extrapolating a selected column run, blanking
 * cells or exporting the grid to CSV. Every method absorbs its own exceptions; only xPopSpSh
 * reports one, in a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrareRel;
using DevExpress.Spreadsheet;
using System.IO;
using DaldaDex;

namespace DaldaDex {
    public class KXLookUpDatas{
        /// <summary>
        /// Shared by all tables; the entries of one table are selected by TBName, so loading one
        /// table removes or replaces only entries with that name.
        /// </summary>
        private static List<KXLookUpData> mLst = new List<KXLookUpData>();
        /// <summary>
        /// Returns the live list itself, so changes a caller makes to it change the shared store.
        /// </summary>
        public static List<KXLookUpData> GetList(){
            try{
                return mLst;
            }catch {
                return new List<KXLookUpData>();
            }
        }
        /// <summary>
        /// FindAll builds a new list, but its elements are the same entry objects held in the
        /// store.
        /// </summary>
        public static List<KXLookUpData> GetByName(string xName){
            try {
                return mLst.FindAll(p => p.TBName == xName);
            }catch {
                return new List<KXLookUpData>();
            }
        }
        /// <summary>
        /// Redraws the active sheet for one table: the used range is cleared, row 0 gets the column
        /// names and each later row starts with a row key in column 0. A cell is filled only when
        /// an entry matches both that row key and that column's name, so missing entries leave
        /// blanks.
        /// </summary>
        public static void xPopSpSh(IWorkbook xWB, string xName) {
            try {
                xWB.BeginUpdate();
                DevExp.CheckWBStyle(xWB, "BOLD");
                Worksheet xWB1 = xWB.Worksheets.ActiveWorksheet;
                xWB1.GetUsedRange().Clear();
                xWB1.Rows[0].Style = xWB.Styles["BOLD"];
                xWB1.FreezePanes(0, 0);
                CellRange xNext = xWB1.Rows[0];
                List<string> xLstCols = KXLookUpDefs.GetColumnsByName(xName, false);
                for (int i = 0; i < xLstCols.Count; i++) {
                    xWB1.Columns[i].Width = 200;
                    xNext[i].Value = xLstCols[i];
                }
                List<KXLookUpData> xTemp = mLst.FindAll(p => p.TBName == xName);
                // Distinct row keys sorted ascending become the sheet rows; for example keys 3, 1,
                // 1, 2 give rows 1 to 3 holding 1, 2, 3.
                List<double> xRowHeads = mLst.FindAll(p => p.TBName == xName).
                                          Select(p => p.RowNo).Distinct().ToList();
                xRowHeads.Sort();
                int kk = 0;
                for (int i = 0; i < xRowHeads.Count; i++) {
                    kk++;
                    xNext = xWB1.Rows[kk];
                    xNext[0].Value = xRowHeads[i].ToString();
                    for (int j = 1; j < xLstCols.Count; j++) {
                        KXLookUpData xRead = xTemp.Find(p => p.RowNo == xRowHeads[i] && p.VariName == xLstCols[j]);
                        if (xRead != null) {
                            xNext[j].Value = xRead.VariValue;
                        }
                    }
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            } finally {
                xWB.EndUpdate();
            }
        }
        public static void AddRange(List<KXLookUpData> xEntity, bool xClr = false) {
            try {
                if (xClr) {
                    mLst.Clear();
                }
                mLst.AddRange(xEntity);
            } catch (Exception) {
            }
        }
        public static void Add(KXLookUpData xEntity) {
            try {
                mLst.Add(xEntity);
            } catch (Exception) {
            }
        }
        /// <summary>
        /// Rebuilds one table from the active sheet. Row 0 supplies the variable names, and only
        /// rows whose first cell parses as a number are read. Within those rows, only cells that
        /// parse as numbers become entries. For example, a row 1.5 | 10 | x under headers Key | A |
        /// B gives one entry, value 10 for A at row 1.5. The sheet is then redrawn from the list,
        /// which sorts the rows and keeps only defined columns; the nested Begin/EndUpdate pair
        /// inside xPopSpSh is balanced by this method's own pair.
        /// </summary>
        public static void xSaveLookUpData(string xLookUpTBName, IWorkbook xWB) {
            try {
                mLst.RemoveAll(p => p.TBName == xLookUpTBName);
                xWB.BeginUpdate();
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                var xRange = WS.GetUsedRange();
                int xRows = xRange.RowCount;
                int xCols = xRange.ColumnCount;
                CellRange xTemp1, xTemp2;
                xTemp1 = WS.Rows[0];
                for (int i = 1; i < xRows; i++) {
                    xTemp2 = WS.Rows[i];
                    double xTemp2Value = 0;
                    if (double.TryParse(xTemp2[0].Value.ToString(), out xTemp2Value)) {
                        for (int j = 1; j < xCols; j++) {
                            string xTemp1Value = xTemp1[j].Value.ToString();
                            double xVariValue = 0;
                            if (double.TryParse(xTemp2[j].Value.ToString(), out xVariValue)) {
                                mLst.Add(new KXLookUpData(xVariValue, xTemp1Value, xTemp2Value, xLookUpTBName));
                            }
                        }
                    }
                }
                xPopSpSh(xWB, xLookUpTBName);
            } catch (Exception) {
            } finally {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Turns one split CSV line into entries: field 0 is the row key and xCols[i] pairs with
        /// field i+1. A line whose first field is not numeric, such as a header line, adds nothing.
        /// </summary>
        public static void xSaveLookUpForReadLine(List<string> xCols,string[] xData, string TBName) {
            try {
                double xRow = 0;
                if (!double.TryParse(xData[0], out xRow)) {
                    return;
                }
                for (int i = 0; i < xCols.Count; i++) {
                    double xVariValue = 0;
                    // When a line has fewer values than columns, reading stops at the first
                    // missing value, either here or through the index exception the catch absorbs;
                    // entries already added from that line stay.
                    if ((i+1) > xData.Length) {
                        return;
                    }

                    if(double.TryParse(xData[i + 1], out xVariValue)) {
                        mLst.Add(new KXLookUpData(xVariValue, xCols[i], xRow, TBName));
                    }
                }
            } catch (Exception) {
            }
        }
        /// <summary>
        /// Only the grid cells change; the stored entries are left as they are.
        /// </summary>
        public static void DeleteSelCells(string xName, DataGridView DGV) {
            try {
                foreach(DataGridViewCell Cel in DGV.SelectedCells) {
                    Cel.Value = "";
                }
            } catch(Exception) {
            }
        }
        public static void DeleteAll() {
            try {
                // A confirmation prompt comes before the list is emptied, unlike Clear, which
                // empties it without asking.
                if (MessageBox.Show("Do You Want To Delete Data", "PelbeLia", MessageBoxButtons.YesNo) == DialogResult.No) {
                    return;
                }
                mLst.Clear();
            } catch (Exception) {
            }
        }
        public static void DeleteByName(string xName) {
            try {
                if (MessageBox.Show("Do You Want To Delete Data ?", "PelbeLia", MessageBoxButtons.YesNo) == DialogResult.No) {
                    return;
                }
                mLst.RemoveAll(p=> p.TBName == xName);
            } catch (Exception) {
            }
        }

        public static void Clear() {
            try {
                mLst.Clear();
            }catch {

            }
        }
        /// <summary>
        /// The current cell is taken as the bottom of a selected run in one column, and the run's
        /// top cell is the start value. The rows between are filled with evenly spaced values, and
        /// the step is rounded to four decimals. For example, 10 at row 2 and 20 at row 5 give a
        /// step of 3.3333, so row 3 gets 13.3333 and row 4 gets 16.6666; row 5 is not rewritten.
        /// </summary>
        public static void Interpolate(DataGridView DGVLookUpData) {
            try {
                double xEndValue = Convert.ToDouble(DGVLookUpData.CurrentCell.Value);
                double xSelSpan = (double)(Convert.ToInt32(DGVLookUpData.SelectedCells.Count) - 1);
                int columnIndex = DGVLookUpData.CurrentCell.ColumnIndex;
                int rowIndex = DGVLookUpData.CurrentCell.RowIndex;
                int rh = rowIndex - Convert.ToInt32(xSelSpan);
                double xStartValue = Convert.ToDouble(DGVLookUpData.Rows[rh].Cells[columnIndex].Value);
                double xStartRow = Convert.ToDouble(rh);
                double xSteps = Convert.ToDouble(rowIndex) - xStartRow;
                double xBase = Convert.ToDouble(xStartValue);
                // With a single selected cell, xSteps is 0, so the division yields a non-finite
                // double and the loop below runs zero times.
                double xStep = (xEndValue - xBase) / xSteps;
                xStep = Math.Round(xStep,4);
                double xIncrement = xStep;
                for (int index = 0; index < (int)Math.Round(xSteps); ++index)
                {
                    if (index == 0)
                        DGVLookUpData.Rows[rh].Cells[columnIndex].Value = (object)xBase;
                    else
                    {
                        double xNewValue = xBase + xStep;
                        DGVLookUpData.Rows[rh + 1].Cells[columnIndex].Value = (object)xNewValue;
                        // xStep accumulates, so the value written to the row at offset k is xBase
                        // + k times the rounded step.
                        xStep += xIncrement;
                        ++rh;
                    }
                }
            } catch (Exception) {
            }
        }
        /// <summary>
        /// Uses the difference between the first two rows of the selected run as a constant step
        /// and continues it down to the current cell. For example, rows 0 to 4 holding 5 and 7 in
        /// the first two rows give 9, 11 and 13. Unlike Interpolate, the step is not rounded, and
        /// the current row is written as well.
        /// </summary>
        public static void Extrapolate(DataGridView DGVLookUpData) {
            try {
                double xSelSpan = DGVLookUpData.SelectedCells.Count - 1;
                int xx2 = DGVLookUpData.SelectedCells.Count - 1;
                int columnIndex = DGVLookUpData.CurrentCell.ColumnIndex;
                int rowIndex1 = DGVLookUpData.CurrentCell.RowIndex;
                int rowIndex2 = rowIndex1 - Convert.ToInt32(xSelSpan);
                double xFirstValue = Convert.ToDouble(DGVLookUpData.Rows[rowIndex2].Cells[columnIndex].Value);
                double xDiff = Convert.ToDouble(DGVLookUpData.Rows[rowIndex2 + 1].Cells[columnIndex].Value) - xFirstValue;
                DGVLookUpData.Rows[rowIndex1].Cells[columnIndex].Value = (object)(xFirstValue + xDiff * (double)xx2);
                double xLastValue = Convert.ToDouble(DGVLookUpData.Rows[rowIndex1].Cells[columnIndex].Value);
                double xStartRow = Convert.ToDouble(rowIndex2);
                double xSteps = Convert.ToDouble(rowIndex1) - xStartRow;
                double xBase = Convert.ToDouble(xFirstValue);
                double xStep = (xLastValue - xBase) / xSteps;
                double xIncrement = xStep;
                for (int index = 0; (double)index <= xSteps; ++index)
                {
                    if (index == 0)
                        DGVLookUpData.Rows[rowIndex2].Cells[columnIndex].Value = (object)xBase;
                    else
                    {
                        double xNewValue = xBase + xStep;
                        DGVLookUpData.Rows[rowIndex2 + 1].Cells[columnIndex].Value = (object)xNewValue;
                        xStep += xIncrement;
                        ++rowIndex2;
                    }
                }
            } catch (Exception) {
            }
        }
        /// <summary>
        /// Existing entries for the table are removed before the column check, so a table with no
        /// defined columns ends up empty. A cancelled dialog returns before anything is removed.
        /// </summary>
        public static void ReadFromFileLookUpData(string xName) {
            try {
                OpenFileDialog file = new OpenFileDialog();
                file.InitialDirectory = CQBVar.Path.Drive + CQBVar.PrjName;
                file.Filter = "CSV|*.csv";
                if (file.ShowDialog() == DialogResult.Cancel) {
                    return;
                }
                String str = file.FileName;
                if (str != "") {
                    mLst.RemoveAll(p => p.TBName == xName);
                    List<string> xCols = KXLookUpDefs.GetColumnsByName(xName, true);
                    if (xCols.Count == 0) {
                        return;
                    }
                    FileStream pathread = new FileStream(str, FileMode.Open, FileAccess.Read);
                    StreamReader reader = new StreamReader(pathread);
                    string[] xStringSplitSafe;
                    while (!(reader.EndOfStream)) {
                        xStringSplitSafe = reader.ReadLine().ToString().Split(',');
                        xSaveLookUpForReadLine(xCols,xStringSplitSafe,xName);
                    }
                    reader.Close();
                    pathread.Close();
                }
            } catch (Exception) {
            }
        }
        /// <summary>
        /// Same load as ReadFromFileLookUpData, but from a given path with no dialog.
        /// </summary>
        public static void ReadFromFileLookUpData1(string xName,string xxFName) {
            try {
                mLst.RemoveAll(p => p.TBName == xName);
                List<string> xCols = KXLookUpDefs.GetColumnsByName(xName, true);
                if (xCols.Count == 0) {
                    return;
                }
                FileStream pathread = new FileStream(xxFName, FileMode.Open, FileAccess.Read);
                StreamReader reader = new StreamReader(pathread);
                string[] xStringSplitSafe;
                while (!(reader.EndOfStream)) {
                    xStringSplitSafe = reader.ReadLine().ToString().Split(',');
                    xSaveLookUpForReadLine(xCols, xStringSplitSafe, xName);
                }
                reader.Close();
                pathread.Close();
               } catch (Exception) {
            }
        }
        /// <summary>
        /// Every header and cell value is followed by a comma, so each line ends with one. Read
        /// back through ReadFromFileLookUpData, the header line is skipped because its first field
        /// is not numeric.
        /// </summary>
        public static void WriteToFile(string xName, DataGridView DGVLookUpData,bool xOpen = true) {
            try {
                string xFileName;
                xFileName = BCFunctions.GetFileName.CSV("LookUpTable-" + xName);
                StreamWriter pathwrite = new StreamWriter(xFileName);
                int row = 0;
                for (int COUNT = 0; COUNT < DGVLookUpData.Columns.Count; COUNT++) {
                    string columns = DGVLookUpData.Columns[COUNT].HeaderText;
                    pathwrite.Write(columns);
                    pathwrite.Write(',');
                }
                pathwrite.Write(pathwrite.NewLine);
                // Rows includes the blank new-row line when the grid allows adding rows; its empty
                // first field is likewise skipped when the file is read back.
                foreach (DataGridViewRow rowdata in DGVLookUpData.Rows) {
                    foreach (DataGridViewCell Cels in DGVLookUpData.Rows[row].Cells) {
                        string strloop = Convert.ToString(Cels.Value);
                        pathwrite.Write(strloop);
                        pathwrite.Write(',');
                    }
                    pathwrite.Write(pathwrite.NewLine);
                    row++;
                }
                pathwrite.Close();
                if (xOpen) {
                    BaseFunctions.OpenFile(xFileName);
                }
            } catch (Exception) {
            }
        }
    }
}
