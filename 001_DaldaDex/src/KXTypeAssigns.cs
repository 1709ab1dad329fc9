/*
 * Keeps every type assignment in one static list, where each entry ties a type number to a
 * chainage at a sequence position, and saves the list to TypeAssign.XML through KXFunctions. On a
 * sheet each row is one chainage and the sequence position is the column that holds the type name,
 * so PopSpSh writes the layout that xSave reads back. The list can also be rebuilt from a
 * comma-separated file, from the ranges in KXTypeAssignRangess, or by giving a single type to
 * every chainage. Chainages come from KXChainages and are matched by exact double equality.
 */
using DrareRel;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public class KXTypeAssigns
    {
        private static List<KXTypeAssign> mLst = new List<KXTypeAssign>();

        #region Main Functions
        internal static void xSerialize()
        {
            try
            {
                string FName = "TypeAssign.XML";
                KXFunctions.XMLSerializeList(mLst, FName);
            }
            catch { }

        }

        public static void xDeserialize()
        {
            try
            {
                string FName = "TypeAssign.XML";
                mLst = new List<KXTypeAssign>();
                // When the XML yields nothing, the binary TypeAssign.CQB in the settings folder is
                // read, and if it holds entries they are saved back as XML, so later loads take
                // the XML path.
                mLst = KXFunctions.XMLDeSerializeList<KXTypeAssign>(FName);
                if (mLst.Count == 0)
                {
                    mLst = (List<KXTypeAssign>)BaseFunctions.BinDeserialise(CQBVar.Path.Settings + "TypeAssign.CQB");
                    if (mLst.Count > 0) xSerialize();
                }
            }
            catch { }
        }

        public static List<KXTypeAssign> GetList()
        {
            try
            {
                // ToList returns a new list, so callers can add or remove items without touching
                // the stored list, although the entry objects themselves are shared.
                return mLst.ToList();
            }
            catch (Exception)
            {
                return new List<KXTypeAssign>();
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

        public static List<KXTypeAssign> GetListForCH(double CH)
        {
            try
            {
                // Chainages are matched by exact equality, so a value that differs only by
                // rounding finds nothing.
                var xT = mLst.FindAll(p => p.CH == CH).ToList();
                if (xT.Count == 0)
                {
                    // When no entry matches, the caller gets one entry with sequence 1 and the
                    // default type; that entry is returned only and never added to the stored
                    // list.
                    xT.Add(new KXTypeAssign(1, KXTypes.GetDefaultType(), CH));
                }
                return xT;
            }
            catch (Exception)
            {
                return new List<KXTypeAssign>();
            }
        }

        /// <summary>
        /// Rewrites the active sheet with a CH column and one type column per sequence position.
        /// With an empty list, the sheet is left cleared, and row 0 gets the bold style but no
        /// header text.
        /// </summary>
        public static void PopSpSh(IWorkbook xWB)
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
                if (mLst.Count == 0) return;

                // Headers run one column past the highest SeqNo, leaving a spare column for adding
                // a type; e.g. a highest SeqNo of 3 writes 'Type 1' to 'Type 4' in columns 1 to 4.
                int xMaxSeq = mLst.Select(p => p.SeqNo).Max();
                for (int j = 1; j <= xMaxSeq + 1; j++)
                {
                    xRow[j].Value = "Type " + j.ToString();
                }
                xRow[0].Value = "CH";
                // Rows follow the sorted chainage list rather than the stored entries, so entries
                // at a chainage missing from that list are not shown, and a chainage with no
                // entries gets a row holding only its value.
                List<double> xChainages = KXChainages.GetList(false).OrderBy(p => p).ToList();
                int xRNO = 0;
                for (int i = 0; i < xChainages.Count; i++)
                {
                    xRNO++;
                    xRow = WS.Rows[xRNO];
                    xRow[0].Value = xChainages[i];
                    List<KXTypeAssign> xDataLst = mLst.FindAll(p => p.CH == xChainages[i]).OrderBy(p => p.SeqNo).ToList();
                    for (int j = 0; j < xDataLst.Count; j++)
                    {
                        KXType xK = new KXType();
                        if (KXTypes.GetById1(xDataLst[j].TypeNo, out xK))
                        {
                            // SeqNo is used directly as the column index, which is how xSave reads
                            // it back. Entries that share a SeqNo at one chainage write to the
                            // same cell, and the one later in the list remains. Unknown type
                            // numbers leave the cell blank.
                            xRow[xDataLst[j].SeqNo].Value = xK.Name;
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

        /// <summary>
        /// Lists the type names at one chainage down column 0 under a 'Type' header, in stored
        /// order rather than SeqNo order. An unknown type number still moves down a row and leaves
        /// a blank. Exceptions are ignored silently here.
        /// </summary>
        public static void PopSingle(IWorkbook xWB, double xKmNo)
        {
            try
            {
                xWB.BeginUpdate();
                DevExp.CheckWBStyle(xWB, "BOLD");
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                WS.GetUsedRange().Clear();
                WS.Rows[0].Style = xWB.Styles["BOLD"];
                WS.FreezeRows(0);
                WS.Columns[0].Width = 800;
                List<KXTypeAssign> xList = mLst.FindAll(p => p.CH == xKmNo).ToList();
                int j = 0;
                WS.Rows[j][0].Value = "Type";
                for (int i = 0; i < xList.Count; i++)
                {
                    j = j + 1;
                    KXType xT = new KXType();
                    if (KXTypes.GetById(Convert.ToInt16(xList[i].TypeNo), out xT))
                        WS.Rows[j][0].Value = xT.Name;
                }

            }
            catch (Exception)
            { }
            finally
            {
                xWB.EndUpdate();
            }
        }


        /// <summary>
        /// Adds every entry first and then saves once.
        /// </summary>
        public static void xAdd(List<KXTypeAssign> xTemp)
        {
            try
            {
                for (int i = 0; i < xTemp.Count; i++)
                {
                    mLst.Add(xTemp[i]);
                }
                xSerialize();
            }
            catch { }
        }

        /// <summary>
        /// Passing xser as false lets a caller add many entries and then save once with xSerialize.
        /// </summary>
        public static void xAdd(KXTypeAssign xTemp, bool xser = true)
        {
            try
            {
                mLst.Add(xTemp);
                if (xser) xSerialize();
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the list from the active sheet, read in the layout that PopSpSh writes.
        /// </summary>
        public static void xSave(IWorkbook xWB)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                // These are zero-based last indexes, so the loops use <= to include the last row
                // and column, and they start at 1 to skip the header row and the CH column.
                int UsedTillRow = WS.GetUsedRange().BottomRowIndex;
                int UsedTillCol = WS.GetUsedRange().RightColumnIndex;
                List<double> xChainages = KXChainages.GetList(true);
                mLst.Clear();
                for (int i = 1; i <= UsedTillRow; i++)
                {
                    CellRange xRow = WS.Rows[i];
                    double xCH = 0;
                    // Because the list was already cleared, a row is dropped when its first cell
                    // is not a number or holds a chainage that KXChainages does not list.
                    if (double.TryParse(xRow[0].Value.ToString(), out xCH))
                    {
                        if (xChainages.Contains(xCH))
                        {
                            for (int j = 1; j <= UsedTillCol; j++)
                            {
                                Int16 xTN = 0;
                                if (KXTypes.GetIdFromName(xRow[j].Value.ToString(), out xTN))
                                {
                                    // The column index becomes the sequence position, so gaps are
                                    // kept: a row 120.5 | A | blank | B stores A at 1 and B at 3.
                                    // Cells that name no known type add nothing.
                                    mLst.Add(new KXTypeAssign(j, xTN, xCH));
                                }
                            }
                        }
                    }
                }
                xSerialize();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Removes every entry at exactly this chainage but does not save, so TypeAssign.XML keeps
        /// those entries until a later call saves.
        /// </summary>
        public static void DeleteByCH(double xCH)
        {
            try
            {
                mLst.RemoveAll(p => p.CH == xCH);
            }
            catch { }
        }

        /// <summary>
        /// Empties the list first when xClr is true, then appends the entries and saves.
        /// </summary>
        internal static void AddRange(List<KXTypeAssign> xLst, bool xClr)
        {
            try
            {
                if (xClr) mLst.Clear();
                mLst.AddRange(xLst);
                xSerialize();
            }
            catch { }
        }
        #endregion

        #region Functions for Spread CLear

        /// <summary>
        /// After the user answers Yes, clears every cell in the active cell's column on the sheet
        /// only. The stored list changes only if xSave runs afterwards.
        /// </summary>
        public static void ClearColumn(SpreadsheetControl SpSh)
        {
            try
            {
                int xS = SpSh.ActiveCell.ColumnIndex;
                if (MessageBox.Show("Are You Sure, You Wish to Delete Column :  ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                SpSh.ActiveWorksheet.Columns[xS].Clear();
            }
            catch { }
        }
        #endregion

        #region Functions for Write/Read Csv File From And To Datagrid
        /// <summary>
        /// Turns one split CSV line into entries. Field 0 is the chainage, which must parse and
        /// appear in xChainages, and each later field at position j becomes the type at sequence j.
        /// </summary>
        private static void SaveReadFromFile(string[] Data, List<double> xChainages)
        {
            try
            {
                double xCH = 0;
                double xTemp = 1;
                if (!double.TryParse(Data[0].ToString(), out xCH)) return;
                if (!xChainages.Contains(xCH)) return;
                for (Int16 j = 1; j < Data.Length; j++)
                {
                    Int16 xLay = j;
                    // A numeric field is taken as a type number without checking that the type
                    // exists. Convert.ToInt32 rounds to the nearest whole number, with halves
                    // going to the even one, so 2.6 gives 3 and 2.5 gives 2.
                    if (double.TryParse(Data[j].ToString(), out xTemp))
                    {
                        KXTypeAssign xNewTypeAssing = new KXTypeAssign(xLay, Convert.ToInt32(xTemp), xCH);
                        mLst.Add(xNewTypeAssing);
                    }
                    else
                    {
                        // Any other field is looked up as a type name, and only ids above 0 are
                        // kept; e.g. '250,3,Slab' gives type 3 at sequence 1 and Slab's id at
                        // sequence 2.
                        int xPLevel = KXTypes.GetIdFromName(Convert.ToString(Data[j]));
                        if (xPLevel > 0)
                        {
                            KXTypeAssign xNewTypeAssing = new KXTypeAssign(xLay, Convert.ToInt32(xPLevel), xCH);
                            mLst.Add(xNewTypeAssing);
                        }
                    }
                }
                // Saves after every line, in addition to the single save that ReadFromFile makes
                // once the whole file has been read.
                xSerialize();
                return;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Returns false when the file is missing or reading fails. The list is cleared only after
        /// the file opens, so a missing file leaves the list unchanged. Blank lines are skipped,
        /// and each other line goes to SaveReadFromFile.
        /// </summary>
        public static bool ReadFromFile(string xFileName)
        {
            try
            {
                if (!File.Exists(xFileName)) return false;
                List<double> xChainages = KXChainages.GetList(true);
                if (xChainages.Count == 0) xChainages = KXChainages.GetList(true);
                FileStream xFsCell = new FileStream(xFileName, FileMode.Open, FileAccess.Read);
                mLst.Clear();
                StreamReader xStrReader = new StreamReader(xFsCell);
                string xValue;
                while (!xStrReader.EndOfStream)
                {
                    xValue = xStrReader.ReadLine().Trim();
                    if (xValue != "")
                    {
                        string[] xData = xValue.Split(',');
                        SaveReadFromFile(xData, xChainages);
                    }

                }
                xStrReader.Close();
                xFsCell.Close();
                xSerialize();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes each cell value followed by a comma, so every line ends with a comma and blank
        /// cells keep their place as empty fields. Convert.ToString turns a null value into an
        /// empty string. An empty file name writes nothing.
        /// </summary>
        public static void WriteToFile(DataGridView DGV, string xFName)
        {
            try
            {
                if (xFName != "")
                {
                    StreamWriter swOut = new StreamWriter(xFName);
                    for (int curRow = 0; curRow < DGV.Rows.Count; curRow++)
                    {
                        foreach (DataGridViewCell ndgvc in DGV.Rows[curRow].Cells)
                        {
                            String xValue = Convert.ToString(ndgvc.Value);
                            swOut.Write(xValue);
                            swOut.Write(',');
                        }
                        swOut.Write(swOut.NewLine);
                    }
                    swOut.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// Deletes any existing file, then writes a 'CH,Type' header and one line per requested
        /// chainage, with its type names in SeqNo order. A chainage with no entries gets a line
        /// holding only its value.
        /// </summary>
        public static void WriteToFileForCHs(List<double> xLstCHs, string xFullFileName)
        {
            try
            {
                if (File.Exists(xFullFileName)) File.Delete(xFullFileName);
                if (xFullFileName != "")
                {
                    StreamWriter swOut = new StreamWriter(xFullFileName);
                    swOut.WriteLine("CH" + ",Type");
                    for (int i = 0; i < xLstCHs.Count; i++)
                    {
                        string xDet = xLstCHs[i].ToString();
                        List<KXTypeAssign> xList = mLst.FindAll(p => p.CH == xLstCHs[i]).OrderBy(p => p.SeqNo).ToList();
                        for (int j = 0; j < xList.Count; j++)
                        {
                            xDet = xDet + "," + KXTypes.GetById(xList[j].TypeNo).Name;
                        }
                        swOut.WriteLine(xDet);
                    }
                    swOut.Close();
                }

            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Copies the active cell's text into rows 1 through the last used row of its column,
        /// overwriting what was there, but only when the text names an existing type. Only the
        /// sheet changes. BeginUpdate sits before try, so EndUpdate in finally always pairs with
        /// it.
        /// </summary>
        public static void AssignTypesToCol(SpreadsheetControl SpSh)
        {
            SpSh.BeginUpdate();
            try
            {
                string xTypeName = SpSh.ActiveCell.Value.ToString();
                if (!KXTypes.NameExists(xTypeName)) return;
                int xLastRow = SpSh.ActiveWorksheet.GetUsedRange().BottomRowIndex;
                int xColIndex = SpSh.ActiveCell.ColumnIndex;
                for (int i = 1; i <= xLastRow; i++)
                {
                    SpSh.ActiveWorksheet.Rows[i][xColIndex].Value = xTypeName;
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                SpSh.EndUpdate();
            }
        }

        /// <summary>
        /// Gives each chainage that has no entry a single entry at sequence 1 with the default
        /// type, and leaves chainages that already have entries alone.
        /// </summary>
        public static void xDefault()
        {
            try
            {
                List<double> xChainages = KXChainages.GetList(false);
                int xDefTN = KXTypes.GetDefaultType();
                bool xF = false;
                for (int i = 0; i < xChainages.Count; i++)
                {
                    if (mLst.FindAll(p => p.CH == xChainages[i]).Count == 0)
                    {
                        mLst.Add(new KXTypeAssign(1, xDefTN, xChainages[i]));
                    }
                    // The flag is set for every chainage visited, so the list is saved whenever
                    // the chainage list is non-empty.
                    xF = true;
                }
                if (xF) xSerialize();
            }
            catch { }
        }

        /// <summary>
        /// Replaces every assignment, after confirmation, by expanding each range over the
        /// chainages inside it, with both ends included. False when the user declines.
        /// </summary>
        public static bool ReAssignByRanges()
        {
            try
            {
                // The chainage list is read before the prompt; if the user answers No, nothing
                // else changes.
                List<double> xChainages = KXChainages.GetList(true);
                if (MessageBox.Show("All Existing Assign Will Be Deleted, Are You Sure?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return false;
                }
                mLst.Clear();
                List<KXTypeAssignRanges1> xAsgnLst = KXTypeAssignRangess.GetList();
                for (int i = 0; i < xAsgnLst.Count; i++)
                {
                    double RangeFrom = xAsgnLst[i].From;
                    double RangeTo = xAsgnLst[i].To;
                    List<short> xTypes = xAsgnLst[i].LstTypeNos;
                    // Both ends are inclusive and compared exactly, so a range from 100 to 300
                    // over chainages 100, 200, 300 and 400 takes the first three.
                    List<double> xxChainages = xChainages.FindAll(p => p >= RangeFrom && p <= RangeTo);
                    for (int cIndex = 0; cIndex < xxChainages.Count; cIndex++)
                    {
                        for (int j = 0; j < xTypes.Count; j++)
                        {
                            int xSeqNo = 1;
                            var xT = mLst.FindAll(p => p.CH == xxChainages[cIndex]);
                            // Each type is placed after the highest sequence already at that
                            // chainage, so overlapping ranges stack: types [A, B] give A at 1 and
                            // B at 2, and a second range over the same chainage with [C] adds C at
                            // 3.
                            if (xT.Count > 0) xSeqNo = xT.Max(p => p.SeqNo) + 1;
                            mLst.Add(new KXTypeAssign(xSeqNo, xTypes[j], xxChainages[cIndex]));
                        }
                    }
                }
                xSerialize();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false, with the list untouched, when the name is unknown. Otherwise every
        /// existing entry is replaced by this one type at sequence 1 on every chainage.
        /// </summary>
        public static bool AssignToAll(string TypeName)
        {
            try
            {
                Int16 xTNo = 0;
                if (!KXTypes.GetIdFromName(TypeName, out xTNo)) return false;
                List<double> xxChainages = KXChainages.GetList(true);
                mLst.Clear();
                for (int cIndex = 0; cIndex < xxChainages.Count; cIndex++)
                {
                    mLst.Add(new KXTypeAssign(1, xTNo, xxChainages[cIndex]));
                }
                xSerialize();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static List<double> GetChForTypes(List<int> xTypes)
        {
            try
            {
                // Returns each chainage that carries any of the given type numbers, once each and
                // in ascending order; an empty type list gives an empty result.
                return mLst.FindAll(p => xTypes.Contains(p.TypeNo)).Select(p => p.CH).Distinct().OrderBy(P => P).ToList();
            }
            catch
            {
                return new List<double>();
            }
        }

    }
}
