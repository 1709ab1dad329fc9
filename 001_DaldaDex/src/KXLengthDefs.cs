/*
 * Keeps one static, in-memory list of KXLenDef records arranged as a two-level tree: records with
 * three-character IDs are groups named by Tb1, and records with six-character IDs are children
 * whose first three characters are their group's ID. Callers fill the list with LoadList,
 * AddRange, Add, Add3 or Add6, then query, reorder or delete records, and every member works on
 * the same shared field. New IDs and sequence numbers are worked out from what is already in the
 * list, so the results of Add3 and Add6 depend on what was loaded before. The fill methods
 * populate WinForms controls in xSeqNo order and use each record's ID as the tree-node key, which
 * UpOrDown and xSelectTVNode rely on to find nodes again. Almost every member catches all
 * exceptions and returns a default value or does nothing.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public class KXLengthDefs
    {
        /// <summary>
        /// The store shared by all members. LoadList replaces this reference, so after that call
        /// the caller's own list is the store.
        /// </summary>
        private static List<KXLenDef> mLst = new List<KXLenDef>();
        public static List<string> GetListNames()
        {
            try
            {
                // Returns only the group names, in xSeqNo order. Child records are skipped.
                return mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).Select(p => p.Tb1).ToList();
            }

            catch (Exception)
            {


                return new List<string>();
            }
        }
        public static KXLenDef GetByID(string xID)
        {
            try
            {
                KXLenDef xItm = mLst.Find(p => p.xID == xID);
                // When no record matches, the caller gets a new empty KXLenDef instead of null.
                if (xItm == null) return new KXLenDef();
                return xItm;
            }
            catch
            {
                return new KXLenDef();
            }
        }

        public static List<KXLenDef> GetList()
        {
            try
            {
                // Returns the live store, not a copy, so a caller that adds to or removes from the
                // result changes the data every other member sees.
                return mLst;
            }

            catch (Exception)
            {


                return new List<KXLenDef>();
            }
        }

        public static List<KXLenDef> GetList3()
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList() ;
            }

            catch (Exception)
            {


                return new List<KXLenDef>();
            }
        }
        public static void LoadList(List<KXLenDef> xLst)
        {
            try
            {
                // Keeps the passed list itself. Later Add, Add3, Add6 and delete calls modify the
                // caller's list object.
                mLst = xLst;
              
            }
            catch
            {
            }
        }
        public static List<KXLenDef> GetList6(string xID3)
        {
            try
            {
                // Returns the children of group xID3, matched by length and prefix. For example,
                // "101" gives "101101" and "101102" but not "102101".
                return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderBy(p => p.xSeqNo).ToList();
            }

            catch (Exception)
            {


                return new List<KXLenDef>();
            }
        }

        public static int GetSeqNo3()
        {
            try
            {
                // An empty store starts numbering at 100001. If records exist but none is a group,
                // Max on the empty sequence throws, and the catch also returns 100001.
                if (mLst.Count == 0) return 100001;
                // The next group sequence is the highest group xSeqNo plus one, so 100001 and
                // 100002 give 100003. Child sequence numbers are ignored.
                return mLst.FindAll(p => p.xID.Length == 3).Select(p => p.xSeqNo).Max() + 1;
            }
            catch (Exception)
            {
                return 100001;
            }
        }

        public static int GetSeqNo6(string xID3)
        {
            try
            {
                List<KXLenDef> xLs6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3);
                // Sequence numbers are counted per group, so each group's first child gets 100001
                // no matter what other groups hold.
                if (xLs6.Count == 0) return 100001;



                return xLs6.Select(p => p.xSeqNo).Max() + 1;
            }
            catch (Exception)
            {
                return 100001;
            }
        }

        public static string GetNewID3()
        {
            try
            {
                if (mLst.Count == 0) return "101";
                
                // Takes the highest group ID in descending string order, parses it as a 16-bit
                // integer and adds one, so "101" and "102" give "103". If the store has records
                // but no groups, indexing [0] throws and the catch returns "101".
                return Convert.ToString(Convert.ToInt16(mLst.FindAll(p => p.xID.Length == 3).OrderByDescending(p => p.xID).ToList()[0].xID) + 1);
            }
            catch (Exception)
            {
                return "101";
            }
        }


        public static string GetNewID6(string xID3)
        {
            try
            {
                List<KXLenDef> xLs = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderByDescending(p => p.xID).ToList();
                if (xLs.Count == 0)
                {
                    // A group's first child ID is the group prefix followed by "101", for example
                    // "104101".
                    return xID3 + "101";
                }
                // The whole six-character ID is parsed and incremented, so "104101" becomes
                // "104102". The group prefix is kept because only the last digits change.
                int xMaxNo = Convert.ToInt32(xLs[0].xID);
                xMaxNo++;
                return xMaxNo.ToString();


            }
            catch (Exception)
            {
                return xID3 + "101";
            }
        }

        public static bool GetID3ByName(string xName, out string xID3)
        {
            // Set before the lookup so that a failed search still leaves "000" in the out value.
            // The name has to match Tb1 exactly, including case.
            xID3 = "000";
            try
            {
                KXLenDef xItm = mLst.Find(p => p.xID.Length == 3 && p.Tb1 == xName);
                if (xItm == null) return false;
                xID3 = xItm.xID;
                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool GetNameByID3(string xID3, out string xName)
        {
            xName = "-";
            try
            {
                // Compares xID3 with each record's full ID, so a six-character ID also finds a
                // record here.
                KXLenDef xItm = mLst.Find(p => p.xID == xID3);
                if (xItm == null) return false;
                xName = xItm.Tb1;
                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }


        public static void Add6(string xID3, int xAreaType, double xAddSub, string xLine1, string xLine2, string Cond)
        {
            try
            {
                // The ID and sequence number are computed before the record is added, so the new
                // child sorts after the group's existing children. Note that xLine2 is passed
                // before xLine1 to the constructor.
                string xNewID = GetNewID6(xID3);
                int xNewSeq = GetSeqNo6(xID3);
                KXLenDef xNew = new KXLenDef(xAreaType, xAddSub, xLine2, xLine1,  xNewID, xNewSeq, Cond);
                mLst.Add(xNew);
            }
            catch (Exception)
            {
            }
        }

        public static void Add3(string xName, string Cond)
        {
            try
            {
                // The duplicate check ignores case and surrounding spaces. A name that already
                // exists makes the method return without adding anything. Exists and GetID3ByName,
                // by contrast, compare names exactly.
                if (mLst.Exists(p => p.xID.Length == 3 && p.Tb1.ToLower().Trim() == xName.ToLower().Trim()))
                {
                    return;
                }
                string xNewID = GetNewID3();
                int xNewSeq = GetSeqNo3();
                // A group record is created with fixed values 0, 1 and "000000", plus the given
                // name and Cond.
                KXLenDef xNew = new KXLenDef(0, 1, "000000", xName, xNewID, xNewSeq, Cond);
                mLst.Add(xNew);
            }
            catch (Exception)
            {
            }
        }


        public static void Add(KXLenDef xNew)
        {
            mLst.Add(xNew);
        }

       

        public static void AddRange(List<KXLenDef> xEntity, bool xClr = false)
        {
            try
            {
                // With xClr true the store is emptied before the append. Otherwise the new records
                // are added to the existing ones without any duplicate check.
                if (xClr == true) mLst.Clear();
                mLst.AddRange(xEntity);
            }
            catch (Exception)
            {
            }
        }

        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<KXLenDef> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    // The group ID is used as the node key, so TV.Nodes[xID] can find this node
                    // later.
                    TreeNode treeNode = TV.Nodes.Add(xLst3[i].xID, xLst3[i].Tb1);
                    List<KXLenDef> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        string xTemp = "Add : ";
                        // A child is labelled "Sub" only when AddSub1 is exactly -1. Any other
                        // value shows "Add".
                        if (xLst6[j].AddSub1 == -1) xTemp = "Sub : ";
                        // xType picks the label. Types 1 to 3 show Tb1 and Tb2, types 4 and 6 look
                        // up a level name through KXLevels.GetByNo using Tb1, and type 5 shows
                        // Tb1. Any other xType produces no child node.
                        if (xLst6[j].xType == 1)
                        {

                            xTemp = xTemp + " Horizontal : " + xLst6[j].Tb1 + " : " + xLst6[j].Tb2;
                            treeNode.Nodes.Add(xLst6[j].xID, xTemp);

                        }
                        else if (xLst6[j].xType == 2)
                        {
                            xTemp = xTemp + " Vertical : " + xLst6[j].Tb1 + " : " + xLst6[j].Tb2;
                            treeNode.Nodes.Add(xLst6[j].xID, xTemp);
                        }
                        else if (xLst6[j].xType == 3)
                        {
                            xTemp = xTemp + " Aligned : " + xLst6[j].Tb1 + " : " + xLst6[j].Tb2;
                            treeNode.Nodes.Add(xLst6[j].xID, xTemp);
                        }
                        else if (xLst6[j].xType == 4)
                        {
                            xTemp = xTemp + " Along Level : " + KXLevels.GetByNo(xLst6[j].Tb1).xName;
                            treeNode.Nodes.Add(xLst6[j].xID, xTemp);
                        }
                        else if (xLst6[j].xType == 5)
                        {
                            xTemp = xTemp + "Value : " + xLst6[j].Tb1 ;
                            treeNode.Nodes.Add(xLst6[j].xID, xTemp);
                        }
                        else if (xLst6[j].xType == 6)
                        {
                            xTemp = xTemp + " Level-Width : " + KXLevels.GetByNo(xLst6[j].Tb1).xName;
                            treeNode.Nodes.Add(xLst6[j].xID, xTemp);
                        }

                    }

                }
            }
            catch (Exception)
            {
            }
        }


        public static void xPopCmb(ComboBox Cmb)
        {
            try
            {
                Cmb.Items.Clear();
                List<KXLenDef> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    Cmb.Items.Add(xLst3[i].Tb1);
                }
            }
            catch (Exception)
            {
            }
        }

        public static void xPopTVNode(TreeNode xNode)
        {
            try
            {
                // Lists the groups, without their children, under an existing node instead of at
                // the tree root.
                xNode.Nodes.Clear();
                List<KXLenDef> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    xNode.Nodes.Add(xLst3[i].xID, xLst3[i].Tb1);

                }
            }
            catch (Exception)
            {
            }
        }
        public static void xPopLstNames(ListBox Lst)
        {
            try
            {
                Lst.Items.Clear();
                List<KXLenDef> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    Lst.Items.Add(xLst3[i].Tb1);
                }
            }
            catch (Exception)
            {
            }
        }
        public static void xPopTVNames(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<KXLenDef> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TV.Nodes.Add(xLst3[i].xID, xLst3[i].Tb1);
                }
            }
            catch (Exception)
            {
            }
        }

       

        public static bool Exists(string xName)
        {
            try
            {
                // Exact, case-sensitive name match on groups only, which is stricter than the
                // check in Add3.
                return mLst.Exists(p => p.xID.Length == 3 && p.Tb1 == xName);


            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void UpOrDown(TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null) return;
                // The node Name is the record ID set by xPopTV, so its length tells whether a
                // group or a child is selected.
                string xID = TV.SelectedNode.Name;
                List<KXLenDef> xLst;
                switch (xID.Length)
                {
                    case 3:

                        xLst = mLst.FindAll(p => p.xID.Length == 3);
                        break;
                    case 6:

                        // A child can only move among the children of its own group.
                        xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID.Substring(0, 3));
                        break;
                    default:

                        xLst = new List<KXLenDef>();
                        xLst = mLst.FindAll(p => p.xID.Length == 3);
                        break;
                }


                // With fewer than two siblings there is nothing to swap with.
                if (xLst.Count < 2)
                {
                    return;
                }

                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                // Renumbers the siblings 0 to n-1 in their current order, so the swap below
                // exchanges adjacent values. For example, 100001, 100005 and 100009 become 0, 1
                // and 2.
                for (int i = 0; i < xLst.Count; i++)
                {
                    xLst[i].xSeqNo = i;
                }
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                // For a move down the list is reversed, so the previous element is the sibling
                // below. If the selected record is already first, it is at the top or bottom and
                // the method stops.
                if (MoveUp == false) xLst.Reverse();
                if (xLst[0].xID == xID) return;
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID)
                    {
                        // Swaps sequence numbers with the neighbour. Moving up the record at 2
                        // past the record at 1 leaves them at 1 and 2.
                        int Tp = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = Tp;
                        break;
                    }

                }
                // Rebuilding the tree clears the selection, so the moved node is found again by
                // its key and selected.
                xPopTV(TV);
                if (xID.Length == 3)
                {
                    TV.SelectedNode = TV.Nodes[xID];// Use direct node access
                }
                if (xID.Length == 6)
                {
                    TV.SelectedNode = TV.Nodes[xID.Substring(0, 3)].Nodes[xID];

                }
                TV.SelectedNode.Expand();
            }
            catch
            {
            }
        }

        public static void Delete3(string ID3)
        {
            try
            {
                // Matching on the first three characters removes the group together with all of
                // its children.
                mLst.RemoveAll(p => p.xID.Substring(0, 3) == ID3);


            }
            catch (Exception)
            {
            }
        }
        public static void Delete6(string xID6)
        {
            try
            {
                // Removes only the record with exactly this ID. The parent group and the other
                // children stay.
                mLst.RemoveAll(p => p.xID == xID6);


            }
            catch (Exception)
            {
            }
        }

        public static void Clear()
        {
            mLst.Clear();
        }

        public static void xSelectTVNode(TreeView TV, string xName)
        {
            try
            {
                KXLenDef xItm = mLst.Find(p => p.xID.Length == 3 && p.Tb1 == xName);
                if (xItm == null) return;
                // Finds the node by group ID, so the tree must have been filled by xPopTV or
                // xPopTVNames for the key to exist.
                TV.SelectedNode = TV.Nodes[xItm.xID];// Use direct node access
                TV.SelectedNode.Expand();
            }
            catch (Exception)
            {
            }
        }

       
    }

}
