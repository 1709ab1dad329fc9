/*
 * Keeps an in-memory, static list of lookup definitions and edits it through WinForms controls.
 * The entries form a two-level tree. A three-character ID is a lookup header. Six-character IDs
 * whose first three characters match a header are its entries: the one ending in "100" holds the
 * master variable, and later ones hold the selected variables. Save rebuilds one lookup from the
 * form, Pop and PopLst read the list back into the controls, and MoveUp and MoveDown reorder
 * entries by swapping sequence numbers and then refreshing through Pop. Every method catches its
 * own exceptions and falls back to a default value or does nothing.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public class KXLookUpDefs
    {
        /// <summary>
        /// Shared by all callers for the life of the process. Display order comes from xSeqNo, not
        /// from position in this list.
        /// </summary>
        static List<KXLookUpDef> mLst = new List<KXLookUpDef>();
        public static string GetSeqNo3()
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return "100001";
                }
                // Parses each header's sequence number as Int64 and adds one to the largest, so
                // headers at "100001" and "100002" give "100003". If there are entries but no
                // headers, Max throws on the empty sequence and the catch returns the starting
                // value.
                return (mLst.FindAll(delegate (KXLookUpDef p) { return p.xID.Length == 3; }).Select((KXLookUpDef p) => Convert.ToInt64(p.xSeqNo)).Max()+1).ToString();
            }
            catch (Exception)
            {
                return "100001";
            }
        }
        public static string GetSeqNo6(string xID3)
        {
            try
            {
                // Collects the six-character entries under the given header. If there are none,
                // the starting value is returned.
                List<KXLookUpDef> aux = mLst.FindAll(delegate (KXLookUpDef p) { return p.xID.Length == 6 && p.xID.Substring(0,3) == xID3; });
                if (aux.Count == 0)
                {
                    return "100001";
                }
                return (aux.FindAll(delegate (KXLookUpDef p) { return p.xID.Length == 3; }).Select((Func<KXLookUpDef, string>)((KXLookUpDef p) => p.xSeqNo)).Max() + 1).ToString();
            }
            catch (Exception)
            {
                return "100001";
            }
        }
        public static string GetNewID3()
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return 101.ToString();
                }
                // Header IDs are ordered as strings, which matches numeric order because every
                // header ID has three characters. The top ID plus one is returned, so "105" gives
                // "106". With no headers, the [0] index throws and the catch returns "101".
                return (Convert.ToInt16 ((mLst.FindAll(delegate (KXLookUpDef p) { return p.xID.Length == 3; }).OrderByDescending(delegate (KXLookUpDef p) { return p.xID; }).ToList())[0].xID)+1).ToString();
            }
            catch (Exception)
            {
                return 101.ToString();
            }
        }
        public static string GetNewID6(string xID3)
        {
            try
            {
                // The highest entry ID under the header includes the master entry ending in 100,
                // so a lookup holding only "104100" yields "104101".
                var aux = (mLst.FindAll(delegate (KXLookUpDef p) { return p.xID.Length==6 && p.xID.Substring(0,3)==xID3; }).OrderByDescending(delegate (KXLookUpDef p) { return p.xID; }).ToList());
                if(aux.Count==0)
                {
                    // With no entries yet, the first ID is the header followed by 101.
                    return xID3 + 101.ToString();
                }
                int a= Convert.ToInt32(aux[0].xID);
                a++;
                return a.ToString(); 
            }
            catch (Exception)
            {
                return xID3 + 101.ToString();
            }
        }
        public static string GetIDFromLookUpName(string xName)
        {
            try
            {
                // Only headers match, so a variable with the same name is not returned. "-" is the
                // not-found marker that Save and Pop rely on.
                KXLookUpDef xT = mLst.Find(delegate (KXLookUpDef p) { return p.xName == xName && p.xID.Length == 3; });
                if (xT == null)
                {
                    return "-";
                }
                return xT.xID;

            }
            catch
            {
                return "-";
            }
        }
        public static bool GetMasterVName(string xTBName, out string MasterVName)
        {
            MasterVName = "-";
            try
            {
                KXLookUpDef xT = mLst.Find(delegate (KXLookUpDef p) { return p.xID.Length == 3 && p.xName == xTBName; });
                if (xT == null)
                {
                    return false;
                }
                // The master entry is found by its fixed ID suffix, not by sequence number.
                KXLookUpDef xT1 = mLst.Find(delegate (KXLookUpDef p) { return p.xID == (xT.xID + "100"); });
                if (xT1 == null)
                {
                    return false;
                }
                MasterVName = xT1.xName;
                return true;

            }
            catch
            {
                return false;
            }
        }
        public static List<string> GetColumnsByName(string xName, bool RemoveMasterV)
        {
            try
            {
               KXLookUpDef xT = mLst.Find(delegate (KXLookUpDef p) { return p.xID.Length == 3 && p.xName == xName; });
                if (xT == null)
                {
                    return new List<string>();
                }
                // xSeqNo is compared as a string, so the master's "0" sorts before the variables'
                // "101" and up.
                List<KXLookUpDef> xLst= mLst.FindAll(delegate (KXLookUpDef p) { return p.xID.Length == 6 && p.xID.Substring(0,3)== xT.xID; }).OrderBy(delegate (KXLookUpDef p) { return p.xSeqNo; }).ToList();
                if (RemoveMasterV)
                {
                    xLst.RemoveAll(delegate (KXLookUpDef p) { return p.xID == (xT.xID + "100"); });
                }
                xLst = xLst.OrderBy(delegate (KXLookUpDef p) { return p.xSeqNo; }).ToList();
                return xLst.Select((KXLookUpDef p) => p.xName).ToList();
            }
            catch
            {
                return new List<string>();
            }
        }
        public static string GetNextName(string xName)
        {
            try
            {
                List<KXLookUpDef>  xLst = mLst.FindAll(delegate (KXLookUpDef p) { return p.xID.Length == 3; }).OrderBy(delegate (KXLookUpDef p) { return p.xSeqNo; }).ToList();
                if(xLst.Count==0)
                {
                    return "-";
                }
                // A name that is not found gives -1, so the increment lands on the first header.
                // Stepping past the last header wraps to 0: with three headers, index 2 goes to 0.
                int xIndex = xLst.FindIndex(delegate (KXLookUpDef p) { return p.xName == xName; });
                xIndex++;
                if (xIndex > xLst.Count - 1)
                {
                    xIndex = 0;
                }
                return xLst[xIndex].xName;

            }
            catch
            {
                return "-";
            }
        }
        public static List<KXLookUpDef> GetList()
        {
            try
            {
                // Returns the live shared list, so changes made by a caller alter the state every
                // other method reads.
                return mLst;
            }
            catch
            {
                return new List<KXLookUpDef>();
            }
        }
        public static void Add(KXLookUpDef xEntity)
        {
            try
            {
                mLst.Add(xEntity);
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// With xClear false, the new entries are appended after the existing ones. The return
        /// value is the live shared list, not a copy.
        /// </summary>
        public static List<KXLookUpDef> AddRange(List<KXLookUpDef> xLst,bool xClear)
        {
            try
            {
                if (xClear)
                {
                    mLst.Clear();
                }
                mLst.AddRange(xLst);
                return mLst;
            }
            catch
            {
                return new List<KXLookUpDef>();
            }
        }
        public static void Save(ListBox lst, TextBox txtMasterVarible,ListBox LstSelV)
        {
            try
            {
                if (!Validation(lst, txtMasterVarible))
                {
                    return;
                }
                // Nothing is saved unless at least one variable is selected.
                if (LstSelV.Items.Count == 0)
                {
                    return;
                }
                string v = lst.Text;
                string xID3 = GetIDFromLookUpName(v);
                if (xID3 == "-")
                {
                    xID3 = GetNewID3();
                }
                else
                {
                    // An existing lookup loses its header and all of its entries here, so the
                    // steps below can rebuild them from the controls.
                    mLst.RemoveAll(delegate (KXLookUpDef p) { return p.xID.Substring(0,3) == xID3; });
                }
                // This runs after the removal, so an edited lookup takes the next sequence number
                // and moves to the end of the header order shown by PopLst.
                string xSeqNo = GetSeqNo3();
                mLst.Add(new KXLookUpDef(xID3,xSeqNo,  v));
                // Entry IDs are built from the header ID. For header "104", the master gets
                // "104100" with sequence "0", and two variables get "104101"/"101" and
                // "104102"/"102", which keeps the master first in xSeqNo order.
                double xID = Convert.ToInt32(xID3 + "100");
                mLst.Add(new KXLookUpDef(xID.ToString(), "0", txtMasterVarible.Text));
                for (int i = 0; i < LstSelV.Items.Count; i++)
                {
                    mLst.Add(new KXLookUpDef((xID=xID+1).ToString(), (i+101).ToString(), LstSelV.Items[i].ToString()));
                }
                // Refreshes the header list and reselects the saved lookup by its text.
                PopLst(lst);
                lst.Text = v;
            }
            catch (Exception ex)
            {

            }
        }
        public static bool Validation(ListBox lst, TextBox txtMasterVariable)
        {
            try
            {
                if (lst.SelectedIndex == -1)
                {
                    return false;
                }
                // A lookup needs a selected header and a master variable accepted by KXParameters.
                // Only the second failure shows a message.
                if(!KXParameters.IsParameterOrValue(txtMasterVariable.Text))
                {
                    MessageBox.Show("Please Select Master Variable");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        public static bool Exists(string xName)
        {
            try
            {
              KXLookUpDef xT = mLst.Find(delegate (KXLookUpDef p) { return p.xID.Length == 3 && p.xName == xName; });
               return xT != null;
            }
            catch
            {
                return false;
            }
        }
        public static void DelByID3(string xID3)
        {
            try
            {
                // Matching on the first three characters removes the header and every entry under
                // it together.
                mLst.RemoveAll(delegate (KXLookUpDef p) { return p.xID.Substring(0, 3) == xID3; });
            }
            catch 
            {

            }
        }
        public static void Clear()
        {
            try
            {
                mLst.Clear();
            }
            catch
            {

            }
        }    
        public static void Pop(ListBox lst, TextBox txtMasterVarible, ListBox LstSelV)
        {
            try
            {
                // The controls are cleared first, so any early return leaves them empty rather
                // than showing the previous lookup.
                txtMasterVarible.Text = "";
                LstSelV.Items.Clear();
                if (lst.SelectedIndex == -1)
                {
                    return;
                }
                string xId3 = GetIDFromLookUpName(lst.Text);
                KXLookUpDef xT = mLst.Find(delegate (KXLookUpDef p) { return p.xID == (xId3 + "100"); });
                if (xT == null)
                {
                    return;
                }
                txtMasterVarible.Text = xT.xName;
                List<KXLookUpDef> xLst = mLst.FindAll(delegate (KXLookUpDef p) { return p.xID.Length == 6 && p.xID.Substring(0,3) == xId3; }).OrderBy(delegate (KXLookUpDef p) { return p.xSeqNo; }).ToList();
                // The master is shown in the text box, so it is left out of the variable list.
                xLst.RemoveAll(delegate (KXLookUpDef p) { return p.xID == (xId3 + "100"); });
                for (int i = 0; i < xLst.Count; i++)
                {
                    LstSelV.Items.Add(xLst[i].xName);
                }
            }
            catch (Exception ex)
            {

            }
        }
        public static void PopLst(ListBox lst)
        {
            try
            {
                lst.Items.Clear();
                // Header names are listed in sequence-number order, which is the order Save
                // assigns and GetNextName walks.
                List<KXLookUpDef> xLst = mLst.FindAll(delegate (KXLookUpDef p) { return p.xID.Length == 3; }).OrderBy(delegate (KXLookUpDef p) { return p.xSeqNo; }).ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    lst.Items.Add(xLst[i].xName);
                }
            }
            catch (Exception ex)
            {

            }
        }
        public static void MoveUp(ListBox lstLookUp, TextBox txtMasterVarible, ListBox lstselV)
        {
            try
            {
                if (lstLookUp.SelectedIndex == -1)
                {
                    return;
                }
                if (lstselV.SelectedIndex == -1)
                {
                    return;
                }
                // The name is matched without the header-length test, so the first entry with that
                // name is used as the header.
                KXLookUpDef xT = mLst.Find(delegate (KXLookUpDef p) { return p.xName == lstLookUp.Text; });
                if (xT == null)
                {
                    return;
                }
                // FindAll returns the same objects held in mLst, so swapping xSeqNo on them
                // reorders the stored entries.
                List<KXLookUpDef> xLst = mLst.FindAll(delegate (KXLookUpDef p) { return p.xID.Length == 6 && p.xID.Substring(0, 3) == xT.xID; }).OrderBy(delegate (KXLookUpDef p) { return p.xSeqNo; }).ToList();
                if (xLst.Count == 0)
                {
                    return;
                }
                xLst.RemoveAll(delegate (KXLookUpDef p) { return p.xID == (xT.xID + "100"); });
                // Once the master is removed, fewer than two variables leaves nothing to swap.
                if (xLst.Count < 2)
                {
                    return;
                }
                int xIndex = xLst.FindIndex(delegate (KXLookUpDef p) { return p.xName == lstselV.Text; });
                // The first variable cannot move up.
                if (xIndex == 0)
                {
                    return;
                }
                string xl = lstselV.Text;
                string xTemp = xLst[xIndex].xSeqNo;
                // Swaps sequence numbers with the previous variable, so "102" and "101" trade
                // places, rather than moving list positions.
                xLst[xIndex].xSeqNo = xLst[xIndex - 1].xSeqNo;
                xLst[xIndex-1].xSeqNo = xTemp;
                // Pop rebuilds the variable list in the new order and clears the selection, so the
                // moved item is reselected by its saved text.
                Pop(lstLookUp, txtMasterVarible, lstselV);
                lstselV.Text = xl;
            }
            catch
            {

            }
        }    
        public static void MoveDown(ListBox lstLookUp,TextBox txtMasterVarible,ListBox lstselV)
        {
            try
            {
                if(lstLookUp.SelectedIndex==-1)
                {
                    return;
                }
                if (lstselV.SelectedIndex == -1)
                {
                    return;
                }
                KXLookUpDef xT= mLst.Find(delegate (KXLookUpDef p) { return p.xName == lstLookUp.Text; });
                if (xT == null)
                {
                    return;
                }
                List<KXLookUpDef> xLst = mLst.FindAll(delegate (KXLookUpDef p) { return p.xID.Length == 6 && p.xID.Substring(0, 3) == xT.xID; }).OrderBy(delegate (KXLookUpDef p) { return p.xSeqNo; }).ToList();
                 if (xLst.Count == 0)
                {
                    return;
                }
                xLst.RemoveAll(delegate (KXLookUpDef p) { return p.xID == (xT.xID + "100"); });
                if(xLst.Count < 2)
                {
                    return;
                }
                int xIndex = xLst.FindIndex(delegate (KXLookUpDef p) { return p.xName ==lstselV.Text ; });
                // The last variable cannot move down.
                if(xIndex== xLst.Count-1)
                {
                    return;
                }
                string xl = lstselV.Text;
                string xTemp =xLst[xIndex].xSeqNo;
                // Swaps sequence numbers with the next variable, so "101" and "102" trade places
                // and the selected item sorts one place later.
                xLst[xIndex].xSeqNo = xLst[xIndex+1].xSeqNo;
                xLst[xIndex+1].xSeqNo = xTemp;
                // Refreshes through Pop and then reselects the moved item by its text, the same as
                // MoveUp.
                Pop(lstLookUp, txtMasterVarible, lstselV);
                lstselV.Text=xl;
            }
            catch
            {

            }
        }
    }
}
