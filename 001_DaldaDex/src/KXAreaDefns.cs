/*
 * Keeps one in-memory, process-wide list of area definitions arranged as a two-level hierarchy
 * keyed by the length of xID. A three-character ID marks a named area, and a six-character ID
 * marks one of its items, whose first three characters are the parent's ID. Lookups filter that
 * shared list by ID length and prefix, and most sort by xSeqNo to get display order. The Add
 * methods derive new IDs and sequence numbers from what is already stored before appending. Nearly
 * every method catches exceptions and returns an empty or default result.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public class KXAreaDefns
    {
        /// <summary>
        /// Shared by every static method; LoadList replaces it and AddRange with xClr empties it,
        /// so the order in which loading and adding calls happen decides the contents.
        /// </summary>
        static List<KXAreaDefn> mLst = new List<KXAreaDefn>();

        #region Static Functions

        public static List<string> GetListNames()
        {
            try
            {
                // Parent names in xSeqNo order; if any entry has a null xID, the Length check
                // throws and the caller gets an empty list.
                return mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).Select(p => p.Tb1).ToList<string>();
            }
            catch (Exception ex)
            {
                return new List<string>();
            }
        }

        public static KXAreaDefn GetById(string xID)
        {
            try
            {
                // An unknown ID yields a fresh default KXAreaDefn rather than null, so callers
                // cannot tell "missing" from "found" by the return value.
                KXAreaDefn xE = mLst.Find(p => p.xID == xID);
                if (xE == null)
                {
                    return new KXAreaDefn();
                }
                return xE;
            }
            catch
            {
                return new KXAreaDefn();
            }
        }

        public static bool GetById(string xID, out KXAreaDefn xDef)
        {
            xDef = new KXAreaDefn();

            try
            {
                // Find returns null on no match, so after a false return xDef is null despite the
                // default assigned above; check the bool before touching xDef.
                xDef = mLst.Find(p => p.xID == xID);

                if (xDef == null)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static List<KXAreaDefn> GetListByName(string xName)
        {
            try
            {
                // Name match is exact and case-sensitive; the children are then returned in list
                // order, not sorted by xSeqNo as GetList6 does.
                KXAreaDefn xTemp = mLst.Find(p => p.xID.Length == 3 && p.Tb1 == xName);
                if (xTemp == null)
                {
                    return new List<KXAreaDefn>();
                }
                return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xTemp.xID);
            }
            catch (Exception ex)
            {
                return new List<KXAreaDefn>();
            }
        }

        public static List<KXAreaDefn> GetListByID3(string xID3)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3);
            }
            catch (Exception ex)
            {
                return new List<KXAreaDefn>();
            }
        }

        public static bool GetID3ByName(string xName, out string xID3)
        {
            // "000" is left in xID3 whenever the name is not found or the search throws.
            xID3 = "000";
            try
            {
                KXAreaDefn xTemp = mLst.Find(p => p.xID.Length == 3 && p.Tb1 == xName);
                if (xTemp == null)
                {
                    return false;
                }
                xID3 = xTemp.xID;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public static bool GetID6ByName(string xName, out string xID6)
        {
            xID6 = "000";
            try
            {
                // Searches child entries by Tb1, so it only finds items whose Tb1 holds this text.
                KXAreaDefn xTemp = mLst.Find(p => p.xID.Length == 6 && p.Tb1 == xName);
                if (xTemp == null)
                {
                    return false;
                }
                xID6 = xTemp.xID;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public static bool GetNameByID3(string xID3, out string xName)
        {
            xName = "-";
            try
            {
                // Matches the full ID exactly, so despite the parameter name a six-character ID
                // also works and returns that item's Tb1.
                KXAreaDefn xTemp = mLst.Find(p => p.xID == xID3);
                if (xTemp == null)
                {
                    return false;
                }
                xName = xTemp.Tb1;

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public static List<KXAreaDefn> GetList()
        {
            try
            {
                // Returns the stored list itself, so adding to or removing from the result changes
                // the store seen by every other method.
                return mLst;
            }
            catch
            {
                return new List<KXAreaDefn>();
            }
        }

        public static List<KXAreaDefn> GetListFromListID(List<string> xLstId)
        {
            try
            {
                // A null xLstId makes Contains throw, which ends up as an empty list.
                return mLst.FindAll(p => xLstId.Contains(p.xID)).ToList();
            }
            catch
            {
                return new List<KXAreaDefn>();
            }
        }

        public static void LoadList(List<KXAreaDefn> xLst)
        {
            try
            {
                // Keeps the caller's list object, so later changes made through either reference
                // are shared.
                mLst = xLst;
            }
            catch { }
        }

        public static List<KXAreaDefn> GetList3()
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
            }
            catch (Exception ex)
            {
                return new List<KXAreaDefn>();
            }
        }

        public static List<KXAreaDefn> GetList6(string xID3)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderBy(p => p.xSeqNo).ToList();
            }
            catch (Exception ex)
            {
                return new List<KXAreaDefn>();
            }
        }

        public static int GetSeqNo3()
        {
            try
            {
                // An empty store starts numbering at 100001; a store with entries but no parents
                // makes Max throw on an empty sequence, and the catch also returns 100001.
                if (mLst.Count == 0)
                {
                    return 100001;
                }

                // One above the highest parent sequence number, e.g. parents at 100001 and 100004
                // give 100005, so gaps are not reused.
                return mLst.FindAll(p => p.xID.Length == 3).Select(p => p.xSeqNo).Max() + 1;
            }
            catch (Exception ex)
            {
                return 100001;
            }
        }

        public static int GetSeqNo6(string xID3)
        {
            try
            {
                List<KXAreaDefn> xLstTemp = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3);
                if (xLstTemp.Count == 0)
                {
                    return 100001;
                }

                // Sequence numbers are per parent: children of "101" with 100001 and 100002 give
                // 100003 regardless of other parents.
                return xLstTemp.FindAll(p => p.xID.Length == 6).Select(p => p.xSeqNo).Max() + 1;
            }
            catch (Exception ex)
            {
                return 100001;
            }
        }

        public static string GetNewID3()
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return "101";
                }

                // Sorted as strings; with three-digit IDs this matches numeric order, so index 0
                // is the highest.
                List<KXAreaDefn> xLstTmp = mLst.FindAll(p => p.xID.Length == 3).OrderByDescending(p => p.xID).ToList();

                // Normal case adds one to the highest ID, e.g. "105" gives "106"; if no parent
                // exists, index 0 throws and the catch returns "101".
                if (Convert.ToInt16(xLstTmp[0].xID) < 999)
                {
                    return Convert.ToString(Convert.ToInt16(xLstTmp[0].xID) + 1);
                }

                // Only reached once "999" is taken: scans 101 to 998 for the first unused ID, and
                // returns "1000" if all are taken.
                for (int i = 101; i < 999; i++)
                {
                    if ((mLst.FindAll(p => p.xID.Length == 3 && p.xID == i.ToString())).Count == 0)
                    {
                        return i.ToString();
                    }
                }

                return "1000";
            }
            catch (Exception ex)
            {
                return "101";
            }
        }

        public static string GetNewID6(string xID3)
        {
            try
            {
                List<KXAreaDefn> xLstTmp = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderByDescending(p => p.xID).ToList();
                if (xLstTmp.Count == 0)
                {
                    // The first child of parent "101" gets "101101".
                    return xID3 + "101";
                }
                // Increments the highest child ID as a whole number, e.g. "101105" becomes 101106,
                // which keeps the parent prefix.
                int xA = Convert.ToInt32(xLstTmp[0].xID);
                xA = xA + 1;
                return xA.ToString();
            }
            catch (Exception ex)
            {
                return xID3 + "101";
            }
        }

        public static void Add6(string xID3, int xAreaType, double xAddSub, string xLine1, string xLine2, string Cond)
        {
            try
            {
                // Both values are computed before the append so they reflect only entries already
                // present.
                string xID = GetNewID6(xID3);
                int xSeqNo = GetSeqNo6(xID3);

                // A blank condition is stored as "-"; a null Cond throws here and nothing is
                // added.
                if (Cond.Trim() == "")
                {
                    Cond = "-";
                }

                // xLine2 is passed before xLine1, the same order AddAreaName uses for LevelNo2 and
                // LevelNo1, which xPopTV later reads back as Tb2 and Tb1.
                KXAreaDefn xNew = new KXAreaDefn(xAreaType, xAddSub, xLine2, xLine1, xID, xSeqNo, Cond);

                mLst.Add(xNew);
            }
            catch (Exception ex)
            {

            }
        }       

        public static void Add3(string xName, string Cond)
        {
            try
            {
                string xID = GetNewID3();
                int xSeqNo = GetSeqNo3();

                if (Cond.Trim() == "")
                {
                    Cond = "-";
                }

                // Duplicate check ignores case and surrounding spaces, unlike Exists and the other
                // name lookups, which compare exactly.
                if (mLst.Exists(p => p.xID.Length == 3 && p.Tb1.Trim().ToLower() == xName.Trim().ToLower()))
                {
                    // Shows a dialog and adds nothing; the ID and sequence number computed above
                    // are discarded.
                    MessageBox.Show("Name Already Exists");
                    return;
                }

                KXAreaDefn xNew = new KXAreaDefn(0, 1, "000000", xName, xID, xSeqNo, Cond);
                mLst.Add(xNew);
            }
            catch (Exception ex)
            {

            }
        }

        public static void AddAreaName(string xAreaName, int LevelNo1, int LevelNo2, int AddSub,
            bool xDelChildren)
        {
            try
            {
                int xSeqNo = 0;
                string xID = "0";

                // An existing parent is reused and its ID kept, so the new item is appended under
                // it.
                KXAreaDefn xT = mLst.Find(p => p.xID.Length == 3 && p.Tb1 == xAreaName);
                if (xT == null)
                {
                    xSeqNo = GetSeqNo3();
                    xID = GetNewID3();
                    xT = new KXAreaDefn(2, 1, "000000", xAreaName, xID, xSeqNo, "-");
                    mLst.Add(xT);
                }
                else
                {
                    xID = xT.xID;

                    // Old children are cleared only when the parent already existed; a newly
                    // created parent has none.
                    if (xDelChildren == true)
                    {
                        // Removes every entry longer than three characters with this prefix,
                        // leaving the parent itself in place.
                        mLst.RemoveAll(p => p.xID.Length > 3 && p.xID.Substring(0, 3) == xT.xID);
                    }
                }

                xSeqNo = GetSeqNo6(xID);
                string xID6 = GetNewID6(xID);
                // Type 1 is rendered by xPopTV as an area between two levels, with LevelNo1 shown
                // first.
                KXAreaDefn xNew = new KXAreaDefn(1, AddSub, Convert.ToString(LevelNo2),
                    Convert.ToString(LevelNo1), xID6, xSeqNo, "-");
                mLst.Add(xNew);
            }
            catch (Exception ex)
            {

            }
        }

        public static void Add(KXAreaDefn xNew)
        {
            mLst.Add(xNew);
        }

        public static void AddRange(List<KXAreaDefn> xEntity, bool xClr = false)
        {
            try
            {
                if (xClr == true)
                {
                    mLst.Clear();
                }
                mLst.AddRange(xEntity);
            }
            catch (Exception ex)
            {

            }
        }

        public static void AddLoopAreaName(string xAreaName, int LevelNo)
        {
            try
            {
                KXAreaDefn xTemp = mLst.Find(p => p.xID.Length == 3 && p.Tb1 == xAreaName);
                if (xTemp != null)
                {
                    // Removes the parent and all its children; an entry with an xID shorter than
                    // three characters makes Substring throw, which aborts the whole add.
                    mLst.RemoveAll(p => p.xID.Substring(0, 3) == xTemp.xID);
                }

                // The replacement parent gets a newly computed ID and sequence number, so it moves
                // to the end of the display order.
                string xID3 = GetNewID3();
                int xSeqNo = GetSeqNo3();
                KXAreaDefn xMain = new KXAreaDefn(2, 1, "000000", xAreaName, xID3, xSeqNo, "-");
                mLst.Add(xMain);

                string xID6 = GetNewID6(xID3);
                xSeqNo = GetSeqNo6(xID3);
                // A single type 2 child holding the level number, which xPopTV shows as a loop
                // area.
                KXAreaDefn xNew = new KXAreaDefn(2, 1, "000000", Convert.ToString(LevelNo), xID6, xSeqNo, "-");
                mLst.Add(xNew);
            }
            catch (Exception ex)
            {

            }
        }

        public static void xPopLstNames(ListBox Lst)
        {
            try
            {
                Lst.Items.Clear();
                List<KXAreaDefn> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();

                for (int i = 0; i < xLst3.Count; i++)
                {
                    Lst.Items.Add(xLst3[i].Tb1);
                }
            }
            catch (Exception ex)
            {

            }
        }

        public static void xPopTVNames(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<KXAreaDefn> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();

                for (int i = 0; i < xLst3.Count; i++)
                {
                    // Nodes are keyed by xID, which lets UpOrDown and xSelectTVNode look them up
                    // with TV.Nodes[key].
                    TV.Nodes.Add(xLst3[i].xID, xLst3[i].Tb1);
                }
            }
            catch (Exception ex)
            {

            }
        }

        public static void xPopTV(TreeView TV)
        {
            try
            {
                string k = "";
                TV.Nodes.Clear();
                List<KXAreaDefn> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();

                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode xNode1 = TV.Nodes.Add(xLst3[i].xID, xLst3[i].Tb1);
                    // Children are filtered and sorted once per parent, so the tree shows each
                    // parent's items in their own xSeqNo order.
                    List<KXAreaDefn> xLst6 = mLst.FindAll(p => p.xID.Length == 6 &&
                    p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        k = "Add : ";
                        // Only AddSub1 == -1 is labelled "Sub"; any other value is shown as "Add".
                        if (xLst6[j].AddSub1 == -1)
                        {
                            k = "Sub : ";
                        }

                        if (xLst6[j].xType == 0)
                        {
                            k = k + "Value : " + xLst6[j].Tb1;
                            xNode1.Nodes.Add(xLst6[j].xID, k);
                        }
                        else if (xLst6[j].xType == 1)
                        {
                            // Tb1 and Tb2 hold level numbers that KXLevels turns into names; an
                            // exception here stops the fill and leaves the tree partly built.
                            string xL1 = KXLevels.GetByNo(xLst6[j].Tb1).xName;
                            string xL2 = KXLevels.GetByNo(xLst6[j].Tb2).xName;

                            k = k + "Area Bet : " + xL1 + " : " + xL2;
                            xNode1.Nodes.Add(xLst6[j].xID, k);
                        }
                        else if (xLst6[j].xType == 2)
                        {
                            string xL1 = KXLevels.GetByNo(xLst6[j].Tb1).xName;

                            k = k + "Loop Area Of : " + xL1;
                            xNode1.Nodes.Add(xLst6[j].xID, k);
                        }
                        else if (xLst6[j].xType == 3)
                        {
                            string xL1 = KXLevels.GetByNo(xLst6[j].Tb1).xName;

                            k = k + "MPLine Area Of : " + xL1;
                            xNode1.Nodes.Add(xLst6[j].xID, k);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        public static void xPopCmb(ComboBox Cmb)
        {
            try
            {
                Cmb.Items.Clear();
                List<KXAreaDefn> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();

                for (int i = 0; i < xLst3.Count; i++)
                {
                    Cmb.Items.Add(xLst3[i].Tb1);
                }
            }
            catch (Exception ex)
            {

            }
        }

        public static void xPopTVNode(TreeNode xNode)
        {
            try
            {
                xNode.Nodes.Clear();
                List<KXAreaDefn> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();

                for (int i = 0; i < xLst3.Count; i++)
                {
                    xNode.Nodes.Add(xLst3[i].xID, xLst3[i].Tb1);
                }
            }
            catch (Exception ex)
            {

            }
        }

        public static bool Exists(string xName)
        {
            try
            {
                return mLst.Exists(p => p.xID.Length == 3 && p.Tb1 == xName);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public static void Clear()
        {
            mLst.Clear();
        }

        public static void Delete3(string ID3)
        {
            try
            {
                mLst.RemoveAll(p => p.xID.Substring(0, 3) == ID3);
            }
            catch (Exception ex)
            {

            }
        }

        public static void Delete6(string xID6)
        {
            try
            {
                mLst.RemoveAll(p => p.xID == xID6);
            }
            catch (Exception ex)
            {

            }
        }

        public static void UpOrDown(TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                // The node key is the entry's xID, set when the tree was filled, so its length
                // tells a parent node from a child node.
                string xID = TV.SelectedNode.Name;
                List<KXAreaDefn> xLst = new List<KXAreaDefn>();
                switch (xID.Length)
                {
                    case 6:
                        xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID.Substring(0, 3));
                        break;
                    default:
                        xLst = mLst.FindAll(p => p.xID.Length == 3);
                        break;
                }

                if (xLst.Count < 2)
                {
                    return;
                }

                // Sorts and renumbers the siblings to 0..n-1, e.g. 100001, 100002, 100003 become
                // 0, 1, 2; the objects are shared with mLst, so this renumbering persists even if
                // nothing moves.
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    xLst[i].xSeqNo = i;
                }

                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                if (MoveUp == false)
                {
                    // Reversing for a move down lets the same "swap with the previous element"
                    // step below work for both directions.
                    xLst.Reverse();
                }
                // The selected entry is already first in the chosen direction, so nothing is
                // swapped.
                if (xLst[0].xID == xID)
                {
                    return;
                }

                // With A, B, C at 0, 1, 2, moving B up swaps with A to give B=0, A=1; moving B
                // down works on C, B, A and gives B=2, C=1.
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID)
                    {
                        int xTemp = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = xTemp;
                    }
                }

                // Rebuilds the full two-level tree and reselects by key, since refilling clears
                // the old nodes and selection.
                xPopTV(TV);
                if (xID.Length == 3)
                {
                    TV.SelectedNode = TV.Nodes[xID];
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

        public static void xSelectTVNode(TreeView TV, string xName)
        {
            try
            {
                KXAreaDefn xDef = mLst.Find(p => p.xID.Length == 3 && p.Tb1 == xName);
                if (xDef == null)
                {
                    return;
                }
                // If the tree has no node with this key the indexer returns null, and the Expand
                // call throws and is caught.
                TV.SelectedNode = TV.Nodes[xDef.xID];
                TV.SelectedNode.Expand();
            }
            catch (Exception ex)
            {

            }
        }

        #endregion
    }
}
