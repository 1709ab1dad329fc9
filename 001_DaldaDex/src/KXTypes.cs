/*
 * Keeps one static in-memory list of KXType entries, each a name and a short number. It looks
 * entries up by name or number, fills WinForms tree views, list boxes and combo boxes from the
 * list, and round-trips it through the active worksheet of a DevExpress workbook. PopSpSh writes
 * the list as a two-column sheet under a header row. After the user edits the sheet, xSave runs
 * Validation and then rebuilds the list from the sheet. Most methods catch exceptions and return a
 * fallback such as 0, -1, an empty string or false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrareRel;
using DevExpress.Spreadsheet;
using static DrareRel.CQBVar;

namespace DaldaDex
{
    public class KXTypes
    {
        /// <summary>
        /// Shared by every method and the only store of entries. Lookups return their fallbacks
        /// until GetList, AddDefaults, AddRange or xSave fills it. Nothing stops duplicate names or
        /// numbers here, and Find returns the first match.
        /// </summary>
        static List<KXType> mLst = new List<KXType>();


        /// <summary>
        /// On an empty list the index throws ArgumentOutOfRangeException, which is caught, so the
        /// result is 0.
        /// </summary>
        public static int GetDefaultType()
        {
            try
            {
                return mLst[0].No;
            }
            catch { return 0; }
        }
        /// <summary>
        /// Matches names case-insensitively through ToLower. xNo stays -1 and the result is false
        /// when no entry matches. A null xName throws inside the lambda on a non-empty list and
        /// also yields false.
        /// </summary>
        public static bool GetIdFromName(string xName, out short xNo)
        {
            xNo = -1;
            try
            {
                KXType xTemp = mLst.Find(p => p.Name.ToLower() == xName.ToLower());
                if (xTemp == null)
                    return false;
                xNo = xTemp.No;
                return true;
            }
            catch { return false; }
        }

        public static List<KXType> GetList()
        {
            try
            {
                // Seeds two entries only when the list is empty. It returns the live shared list,
                // so a caller that changes it changes the shared state.
                if (mLst.Count == 0)
                {
                    mLst.Add(new KXType("Type-R", 1, true));
                    mLst.Add(new KXType("Type-L", 2, true));
                }
                return mLst;
            }
            catch (Exception Ex) { return new List<KXType>(); }
        }
        /// <summary>
        /// Matches names case-insensitively like the out overload, but reports "not found" as 0. A
        /// real entry numbered 0 cannot be told apart from a miss.
        /// </summary>
        public static short GetIdFromName(string xName)
        {
            try
            {
                KXType xTemp = mLst.Find(p => p.Name.ToLower() == xName.ToLower());
                if (xTemp == null)
                    return 0;
                return xTemp.No;
            }
            catch { return 0; }
        }
        public static string GetNameFromId(int xId)
        {
            try
            {
                // A miss returns an empty string rather than null.
                KXType xTemp = mLst.Find(p => p.No == xId);
                if (xTemp == null)
                    return "";
                return xTemp.Name;
            }
            catch { return ""; }
        }
        public static KXType GetById(int xId)
        {
            KXType xTemp = new KXType();
            try
            {
                xTemp = mLst.Find(p => p.No == xId);
                // A miss returns a placeholder named "-" with number 0, never null.
                if (xTemp == null)
                    return new KXType("-",0,true);
                return xTemp;
            }
            catch (Exception Ex) { return new KXType("-", 0, true); }
        }
        public static bool GetByName(string xName, out KXType xRet)
        {
            xRet = new KXType();
            try
            {
                // Compares names exactly and case-sensitively, unlike GetIdFromName. When nothing
                // matches, Find overwrites xRet with null.
                xRet = mLst.Find(p => p.Name == xName);
                if (xRet == null)
                    return false;
                return true;
            }
            catch (Exception Ex) { return false; }
        }
        public static bool GetById(short xId, out KXType xRet)
        {
            xRet = new KXType();
            try
            {
                // Same lookup as GetById1 but takes a short. On a miss xRet ends up null, not the
                // new KXType.
                xRet = mLst.Find(p => p.No == xId);
                if (xRet == null)
                    return false;
                return true;
            }
            catch (Exception Ex) { return false; }
        }
        public static bool GetById1(int xId, out KXType xRet)
        {
            xRet = new KXType();
            try
            {
                xRet = mLst.Find(p => p.No == xId);
                if (xRet == null)
                    return false;
                return true;
            }
            catch (Exception Ex) { return false; }
        }


        public static void PopSpSh(IWorkbook xWB)
        {
            try
            {
                // EndUpdate runs in the finally block, so the workbook leaves update mode even
                // when writing fails.
                xWB.BeginUpdate();
                DevExp.CheckWBStyle(xWB, "BOLD");
                var xWS = xWB.Worksheets.ActiveWorksheet;
                // Clearing the whole used range removes stale rows when the new list is shorter
                // than the sheet's old content.
                xWS.GetUsedRange().Clear();

                xWS.Rows[0].Style = xWB.Styles["BOLD"];
                xWS.FreezeRows(0);
                xWS.Columns[0].Width = 200;
                xWS.Columns[1].Width = 1000;

                Row xR = xWS.Rows[0];
                xR[0].Value = "No";
                xR[1].Value = "Names";
                int xj = 0;
                // Entry xi goes to sheet row xi+1 under the header. The 13 entries from
                // AddDefaults fill rows 1 to 13.
                for (int xi = 0; xi < mLst.Count; xi++)
                {
                    xj++;
                    Row xRow = xWS.Rows[xj];
                    xRow[0].Value = (int)mLst[xi].No;
                    xRow[1].Value = mLst[xi].Name;

                }
            }
            catch (Exception Ex) { MessageBox.Show(Ex.Message); }
            finally { xWB.EndUpdate(); }

            
        }

        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                for (int xi = 0; xi < KXTypes.mLst.Count; xi++)
                {
                    // The node key is the number as text and the node text is the name.
                    TV.Nodes.Add(KXTypes.mLst[xi].No.ToString(), KXTypes.mLst[xi].Name);
                }
            }
            catch { }
        }

        public static void xPopLst(ListBox lstBox)
        {
            try
            {
                lstBox.Items.Clear();
                for (int xi = 0; xi < KXTypes.mLst.Count; xi++)
                {
                    lstBox.Items.Add(KXTypes.mLst[xi].Name);
                }
            }
            catch { }
        }

        public static void xPopCmb(ComboBox Cmb)
        {
            try
            {
                Cmb.Items.Clear();
                for (int xi = 0; xi < KXTypes.mLst.Count; xi++)
                {
                    Cmb.Items.Add(KXTypes.mLst[xi].Name);
                }
            }
            catch { }
        }



        /// <summary>
        /// Compares every pair of filled rows below the header and stops at the first duplicate
        /// name or number, reporting it in a message box. Rows with a blank number or name are
        /// skipped on both sides. Values are trimmed and lowercased, so "Type-R" and " type-r "
        /// count as the same name.
        /// </summary>
        public static bool Validation(IWorkbook xWB)
        {

            try
            {
                int xRow = xWB.Worksheets.ActiveWorksheet.GetUsedRange().BottomRowIndex;
                // The outer loop stops before BottomRowIndex because the inner loop, starting at
                // xi+1, reaches that last row.
                for (int xi = 1; xi < xRow; xi++)
                {
                    var xRow1 = xWB.Worksheets.ActiveWorksheet.Rows[xi];
                    if (xRow1[0].Value.ToString().Trim() == "" || xRow1[1].Value.ToString().Trim() == "")
                        continue;
                    for (int xj = xi + 1; xj <= xRow; xj++)
                    {
                        var xRow2 = xWB.Worksheets.ActiveWorksheet.Rows[xj];
                        if (xRow2[0].Value.ToString().Trim() == "" || xRow2[1].Value.ToString().Trim() == "")
                            continue;
                        if (xRow1[1].Value.ToString().Trim().ToLower() == xRow2[1].Value.ToString().Trim().ToLower())
                        {
                            MessageBox.Show($"Duplicate Type Names {xRow1[1].Value}");
                            return false;
                        }
                        if (xRow1[0].Value.ToString().Trim().ToLower() == xRow2[0].Value.ToString().Trim().ToLower())
                        {
                            MessageBox.Show($"Duplicate Type Number {xRow1[0].Value}");
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception Ex) { MessageBox.Show(Ex.Message); return false; }
        }

        public static short xAdd(KXType xTemp)
        {
            try
            {
                mLst.Add(xTemp);
                // Returns the added entry's own number. The list is not checked for duplicates.
                return xTemp.No;
            }
            catch { return -1; }
        }
        public static void Add(KXType	 xEntity)
        {
            try
            {
                mLst.Add(xEntity);
            }
            catch (Exception Ex) { }

        }
        public static void AddRange(List<KXType> xEntity, bool xClr = false)
        {
            try
            {
                // With xClr true the given entries replace the list; otherwise they are appended.
                if (xClr)
                    mLst.Clear();
                mLst.AddRange(xEntity);
            }
            catch (Exception Ex) { }

        }
        public static void xSave(IWorkbook xWB)
        {
            try
            {
                // Validating first leaves the current list untouched when the sheet has
                // duplicates.
                if (!Validation(xWB))
                    return;
                // The list is cleared before reading. If a number cell fails Convert.ToInt16 (for
                // example text, or a value outside -32768 to 32767), the catch shows the message
                // and the list keeps only the rows read before that cell.
                mLst.Clear();
                int xRow = xWB.Worksheets.ActiveWorksheet.GetUsedRange().BottomRowIndex;
                // Unlike Validation, this loop includes BottomRowIndex, so the last used row is
                // read.
                for (int xi = 1; xi <= xRow; xi++)
                {

                    var xRow1 = xWB.Worksheets.ActiveWorksheet.Rows[xi];
                    if (xRow1[0].Value.ToString().Trim() == "" || xRow1[1].Value.ToString().Trim() == "")
                        continue;
                    string xStr =  "0";

                    if (xRow1[0].Value.ToString().Trim() != "")
                        xStr = xRow1[0].Value.ToString();
                    xAdd(new KXType(xRow1[1].Value.ToString(),Convert.ToInt16(xStr), true));
                }
                // Rewrites the sheet from the rebuilt list, dropping blank rows and showing what
                // was stored.
                KXTypes.PopSpSh(xWB);
            }
            catch (Exception Ex) { MessageBox.Show(Ex.Message); }
        }

        public static void xAdd(int SeqNo, string xName, double xCH)
        {
            try
            {
                // Resolves the name exactly and case-sensitively to its number, then records a
                // KXTypeAssign carrying SeqNo, that number and xCH. Unknown names are ignored
                // without any message.
                KXType xTemp = mLst.Find(p => p.Name == xName);
                if (xTemp == null)
                    return;
                else
                    KXTypeAssigns.xAdd(new KXTypeAssign(SeqNo,xTemp.No, xCH), true);
                return;
            }
            catch (Exception Ex) { }

        }
        public static void xDelete(short xNo)
        {
            try
            {
                // Removes every entry with that number, including duplicates.
                mLst.RemoveAll(p => p.No == xNo);
            }
            catch { }
        }
        public static void AddDefaults()
        {
            try
            {
                // Replaces any existing entries with 13 fixed ones numbered 1 to 13.
                mLst.Clear();
                mLst.Add(new KXType("New-Fill-R", 1, true));
                mLst.Add(new KXType("New-Fill-L", 2, true));
                mLst.Add(new KXType("New-Cut-R", 3, true));
                mLst.Add(new KXType("New-Cut-L", 4, true));
                mLst.Add(new KXType("PCC-Fill-R", 5, true));
                mLst.Add(new KXType("PCC-Fill-L", 6, true));
                mLst.Add(new KXType("PCC-Cut-R", 7, true));
                mLst.Add(new KXType("PCC-Cut-L", 8, true));
                mLst.Add(new KXType("PCC-Fill-InnSh-R", 9, true));
                mLst.Add(new KXType("PCC-Fill-InnSh-L", 10, true));
                mLst.Add(new KXType("PCC-Cut-InnSh-R", 11, true));
                mLst.Add(new KXType("PCC-Cut-InnSh-L", 12, true));
                mLst.Add(new KXType("DwgSetUp", 13, true));

            }
            catch (Exception Ex) {  }
        }

        public static void Clear()
        {
            try
            {
                mLst.Clear();
            }
            catch (Exception Ex) { }
        }

        public static void SelFromLst(ListBox lst)
        {
            try
            {
                // Looks for the entry whose number equals KX.TypeNo and selects it by setting the
                // ListBox text to its name. If none matches it selects the first item. On an empty
                // ListBox that selection throws and is caught.
                int XX = mLst.FindIndex(p => p.No == KX.TypeNo);
                if (XX == -1)
                {
                    lst.SelectedIndex = 0;
                    return;
                }
                lst.Text = mLst[XX].Name;
            }
            catch (Exception Ex) { }
        }
        public static void PopComboBox(ComboBox Cmb)
        {
            try
            {
                // Fills the combo box the same way xPopCmb does, by name only.
                Cmb.Items.Clear();
                for (int xi = 0; xi < mLst.Count; xi++)
                {
                    Cmb.Items.Add(mLst[xi].Name);
                }
            }
            catch (Exception Ex) { }
        }
        public static bool NameExists(string xName)
        {
            // Exact, case-sensitive match with no try block, unlike the other lookups.
            return mLst.Exists(p => p.Name == xName);
        }

    }

}
