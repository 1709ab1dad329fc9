/*
 * Keeps type-assignment ranges in one static list that every method here shares, each range
 * holding From and To values and a list of type numbers. The list is loaded from and saved to
 * TypeAssignRanges1.XML through KXFunctions, and the methods that change it save it afterwards.
 * Ranges come in from a spreadsheet sheet, from a comma-separated file or from another list, and
 * go out to a sheet for editing. KXTypeAssigns.ReAssignByRanges reads this list to spread each
 * range over the chainages it covers.
 */
using DrareRel;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    public class KXTypeAssignRangess
    {
        /// <summary>
        /// xDeserialize replaces this list with a new one, so a reference taken earlier from
        /// GetList no longer follows it after a reload.
        /// </summary>
        private static List<KXTypeAssignRanges1> mLst = new List<KXTypeAssignRanges1>();

        #region Main Functions
        internal static void xSerialize()
        {
            try
            {
                string FName = "TypeAssignRanges1.XML";
                KXFunctions.XMLSerializeList(mLst, FName);
            }
            catch { }
        }

        public static void xDeserialize()
        {
            try
            {
                string FName = "TypeAssignRanges1.XML";
                mLst = new List<KXTypeAssignRanges1>();
                // XMLDeSerializeList1 is tried first, and the reader on the next line runs only
                // when it yields no entries. If either throws, the exception is swallowed and the
                // list keeps its last assigned value, usually the empty list made just above.
                mLst = KXFunctions.XMLDeSerializeList1<KXTypeAssignRanges1>(FName);
                if (mLst.Count == 0) mLst = KXFunctions.XMLDeSerializeList<KXTypeAssignRanges1>(FName);
            }
            catch { }
        }

        /// <summary>
        /// Returns the stored list itself, not a copy, so a caller that adds or removes items
        /// changes the shared state, which reaches the XML file only at the next save.
        /// </summary>
        public static List<KXTypeAssignRanges1> GetList()
        {
            try
            {
                return mLst;
            }
            catch (Exception)
            {
                return new List<KXTypeAssignRanges1>();
            }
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

        #endregion


        /// <summary>
        /// Clears the used cells of the active sheet, writes a bold header row, then one row per
        /// range from row 1. Exceptions are shown in a message box, and EndUpdate in finally still
        /// pairs with BeginUpdate.
        /// </summary>
        public static void PopSpSc(IWorkbook xWB)
        {
            try
            {
                xWB.BeginUpdate();
                DevExp.CheckWBStyle(xWB, "BOLD");
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                WS.GetUsedRange().Clear();
                WS.Rows[0].Style = xWB.Styles["BOLD"];
                WS.FreezePanes(0, 0);
                WS.Columns[0].Width = 300;
                WS.Columns[1].Width = 500;
                WS.Columns[2].Width = 500;
                WS.Columns[3].Width = 500;
                CellRange xRow = WS.Rows[0];
                xRow[0].Value = "From";
                xRow[1].Value = "To";
                xRow[2].Value = "Types";

                int xRNO = 0;
                for (int i = 0; i < mLst.Count; i++)
                {
                    xRNO++;
                    xRow = WS.Rows[xRNO];
                    xRow[0].Value = mLst[i].From;
                    xRow[1].Value = mLst[i].To;
                    KXType xK = new KXType();
                    for (int j = 0; j < mLst[i].LstTypeNos.Count; j++)
                    {
                        if (KXTypes.GetById(mLst[i].LstTypeNos[j], out xK))
                        {
                            // The column is 2 plus the type's position in LstTypeNos, so a number
                            // that KXTypes cannot find leaves a blank cell and later names do not
                            // shift left; e.g. numbers [4, 9, 6] with 9 unknown fill columns 2 and
                            // 4.
                            xRow[2 + j].Value = xK.Name;
                        }
                    }

                }

            }
            catch (Exception xEx)
            {
                MessageBox.Show(xEx.Message);
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        public static void xSave(Worksheet WS)
        {
            try
            {
                mLst.Clear();
                // BottomRowIndex and RightColumnIndex are zero-based, so adding 1 makes them
                // exclusive loop bounds. Row 0 is read too, but its header text fails the number
                // parse and is skipped.
                int UsedTillRow = WS.GetUsedRange().BottomRowIndex + 1;
                int UsedTillCol = WS.GetUsedRange().RightColumnIndex + 1;
                for (int i = 0; i < UsedTillRow; i++)
                {
                    DevExpress.Spreadsheet.Row xRow = WS.Rows[i];
                    double xFrm = 0;
                    double xTo = 0;
                    // A row becomes a range only when the displayed text of both of its first two
                    // cells parses as a number; rows that fail are dropped, because the list was
                    // cleared above.
                    if (double.TryParse(xRow[0].DisplayText, out xFrm) && double.TryParse(xRow[1].DisplayText, out xTo))
                    {
                        KXTypeAssignRanges1 TRNew = new KXTypeAssignRanges1(xFrm, xTo);
                        for (int j = 2; j < UsedTillCol; j++)
                        {
                            KXType xT = new KXType();
                            // Cells from column 2 to the last used column are matched by type
                            // name, and cells that match no type add nothing.
                            if (KXTypes.GetByName(xRow[j].DisplayText, out xT))
                            {
                                TRNew.LstTypeNos.Add(xT.No);
                            }
                        }
                        mLst.Add(TRNew);
                    }
                }
                xSerialize();
            }
            catch (Exception) { }
        }

        internal static void AddRange(List<KXTypeAssignRanges1> xLst, bool xClr)
        {
            try
            {
                if (xClr) mLst.Clear();
                mLst.AddRange(xLst);
                xSerialize();
            }
            catch { }
        }

        public static void DeleteRange(Int16 xTypeNo, TextBox txtAssignRangeFrom, TextBox txtAssignRangeTo)
        {
            try
            {
                xSerialize();
            }
            catch (Exception)
            {
            }
        }

        public static void RangeReadFileMulCol(string xPath)
        {
            try
            {
                List<double> xChs = KXChainages.GetList(true);
                mLst.Clear();
                FileStream xFsCell = new FileStream(xPath, FileMode.Open, FileAccess.Read);
                StreamReader xStrReader = new StreamReader(xFsCell);
                string xValue = "";
                while (!xStrReader.EndOfStream)
                {
                    xValue = xStrReader.ReadLine().Trim();
                    if (xValue != "")
                    {
                        string[] xData = xValue.Split(',');
                        int xCols = xData.Length - 2;
                        // xCols counts the fields after From and To, so '100,200' alone is
                        // ignored, while '100,200,A,B' gives xCols 2.
                        if (xCols > 0)
                        {
                            double xFrm = 0;
                            double xto = 0;
                            if (double.TryParse(xData[0], out xFrm) && double.TryParse(xData[1], out xto))
                            {
                                KXTypeAssignRanges1 TRNew = new KXTypeAssignRanges1(xFrm, xto);
                                for (int i = 0; i < xCols; i++)
                                {
                                    Int16 xTN = 0;
                                    // Names that cannot be resolved are skipped, but the range is
                                    // still added even when none of its names resolve.
                                    if (KXTypes.GetIdFromName(xData[i + 2], out xTN))
                                    {
                                        TRNew.LstTypeNos.Add(xTN);
                                    }
                                }
                                mLst.Add(TRNew);
                            }
                        }
                    }
                }
                xSerialize();
            }
            catch (Exception)
            {
            }
        }


        public static void WriteToFile(DataGridView DGV, bool xOpen = true)
        {
            try
            {
                // The CSV is written under the project folder built from CQBVar.Path.Drive and
                // CQBVar.PrjName, and it is overwritten on each call.
                string xPath = CQBVar.Path.Drive + CQBVar.PrjName + "\\ TypeRange.csv";
                if (xPath != "")
                {
                    StringBuilder xBuilder = new StringBuilder();
                    for (int iRow = 0; iRow < DGV.Rows.Count; iRow++)
                    {
                        string xDet = "";
                        foreach (DataGridViewCell ndgvc in DGV.Rows[iRow].Cells)
                        {
                            // Only non-blank cells are written, each with a comma in front, so
                            // blank cells in the middle close up: cells 100, empty, 200, A give
                            // ',100,200,A'.
                            if (ndgvc.Value != null && ndgvc.Value.ToString().Trim().Length > 0)
                            {
                                xDet = xDet + "," + ndgvc.Value.ToString();
                            }
                        }
                        if (xDet.Length > 1)
                        {
                            // Substring(1) drops the leading comma, giving '100,200,A', and the
                            // length check leaves out rows that had no written cells.
                            xBuilder.AppendLine(xDet.Substring(1));
                        }
                    }
                    StreamWriter xSr = new StreamWriter(xPath);
                    xSr.Write(xBuilder.ToString());
                    xSr.Close();
                    if (xOpen) BaseFunctions.OpenFile(xPath);
                }
            }
            catch (Exception)
            { }
        }
    }
}
