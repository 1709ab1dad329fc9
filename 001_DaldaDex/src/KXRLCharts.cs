/*
 * Holds one static, shared list of KXRLChart entries and lets callers replace, extend, search and
 * prune it, then fill TreeView, ComboBox and ListBox controls from it. Each entry's V1 is a
 * comma-separated list of level numbers, with "-" meaning none. AddLevel and DelLevel edit that
 * list, and xPopTV turns each number into a child node through KXLevels.GetByNo. Every method
 * catches its own exceptions, so callers never see an error.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public class KXRLCharts
    {
        /// <summary>
        /// Every method reads or edits this one list. LoadList swaps in the caller's list object
        /// itself, so later edits here also change the caller's list.
        /// </summary>
        public static List<KXRLChart> mLst = new List<KXRLChart>();

        private static double mCHFrom = 0;
        private static double mCHTo = 0;

        public static List<KXRLChart> GetList()
        {
            try
            {
                return mLst;
            }
            catch (Exception Ex)
            {
                return new();
            }

        }
        public static void LoadList(List<KXRLChart> xLst)
        {
            try
            {
                mLst = xLst;
            }
            catch
            {
            }

        }
        public static KXRLChart GetByName(string xName)
        {
            try
            {
                // Find returns null when no name matches. The catch's new() is returned only if
                // the lookup itself throws.
                return mLst.Find(p => p.xName == xName);
            }
            catch (Exception Ex)
            {
                return new();
            }

        }
        public static void AddLevel(string RLCName, string LevelName)
        {
            try
            {
                int xdx = mLst.FindIndex(p => p.xName == RLCName);
                // An unknown chart name leaves the list unchanged.
                if (xdx == -1) { return; }

                // The "-" placeholder is replaced rather than appended to. For example, V1 "-"
                // with level "3" becomes "3", and "3" then becomes "3,4".
                if (mLst[xdx].V1.Trim() == "-")
                {
                    mLst[xdx].V1 = LevelName;
                }
                else
                {
                    mLst[xdx].V1 = mLst[xdx].V1 + "," + LevelName;
                }
            }
            catch
            {

            }

        }
        public static void DelLevel(string RLCName, string LevelName)
        {
            try
            {
                // Items are matched against the level number that KXLevels.GetNoByName gives for
                // this name, not against the name itself.
                int LevNo = KXLevels.GetNoByName(LevelName);

                // If no chart has this name, GetByName gives null, LC.V1 throws, and the catch
                // leaves everything unchanged.
                KXRLChart LC = GetByName(RLCName);

                string[] Lev = LC.V1.Split(',');

                string xRec = "";

                // Each kept item is added with a leading comma. For example, V1 "2,5,7" with LevNo
                // 5 builds ",2,7", and Substring(1) then yields "2,7".
                for (int i = 0; i < Lev.Length; i++)
                {
                    if (Lev[i] != LevNo.ToString()) { xRec = xRec + ',' + Lev[i]; }
                }

                // If every item was removed, ",-" becomes "-" after Substring(1), which restores
                // the empty placeholder.
                if (xRec == "") { xRec = ",-"; }

                LC.V1 = xRec.Substring(1);

            }
            catch
            {

            }

        }
        public static void AddRange(List<KXRLChart> xEntity, bool xClr = false)
        {
            try
            {
                // With xClr the old entries are dropped first, so the call replaces the list
                // instead of extending it.
                if (xClr) { mLst.Clear(); }
                mLst.AddRange(xEntity);
            }
            catch (Exception Ex)
            {

            }
        }
        public static void Add(KXRLChart xEntity)
        {
            try
            {
                mLst.Add(xEntity);
            }
            catch (Exception Ex)
            {

            }
        }
        public static void Clear()
        {
            try
            {
                mLst.Clear();
            }
            catch (Exception Ex)
            {

            }
        }
        public static void Delete(string xName)
        {
            try
            {
                // Removes every entry with this name, including duplicates.
                mLst.RemoveAll(p => p.xName == xName);
            }
            catch (Exception Ex)
            {

            }
        }
        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();

                for (int i = 0; i < mLst.Count; i++)
                {
                    // The node key and the node text are both the chart name.
                    TreeNode T1 = TV.Nodes.Add(mLst[i].xName, mLst[i].xName);

                    string[] Lst = mLst[i].V1.Split(',');

                    foreach (var item in Lst)
                    {
                        if (item != "-")
                        {
                            // A non-numeric item makes Convert.ToInt32 throw. That ends the whole
                            // fill, and the nodes added so far stay in the tree.
                            KXLevel Obj = KXLevels.GetByNo(Convert.ToInt32(item));
                            if (Obj != null)
                            {
                                T1.Nodes.Add(Obj.xName, Obj.xName);
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {

            }
        }
        public static void xPopCmb(ComboBox Cmb)
        {
            try
            {
                Cmb.Items.Clear();

                for (int i = 0; i < mLst.Count; i++)
                {
                    Cmb.Items.Add(mLst[i].xName);
                }
            }
            catch (Exception Ex)
            {

            }
        }
        public static void xPopTVNode(TreeNode xNode)
        {
            try
            {
                xNode.Nodes.Clear();

                for (int i = 0; i < mLst.Count; i++)
                {
                    xNode.Nodes.Add(mLst[i].xName);
                }
            }
            catch (Exception Ex)
            {

            }
        }
        public static void xPopLst(ListBox lst)
        {
            try
            {
                lst.Items.Clear();
                // Distinct makes duplicate names appear once here, while xPopCmb and xPopTVNode
                // list each entry.
                List<string> xLst = mLst.Select(p => p.xName).Distinct().ToList();

                for (int i = 0; i < xLst.Count; i++)
                {
                    lst.Items.Add(xLst[i]);
                }

            }
            catch (Exception Ex)
            {

            }
        }
    }

}
