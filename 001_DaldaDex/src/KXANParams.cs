/*
 * Keeps one static, in-memory list of named parameters, each with a default value and a sequence
 * number that sets its display order, and binds that list to a WinForms TreeView and two
 * TextBoxes. Each new entry takes the next sequence number above the current highest. Reordering
 * swaps sequence numbers between neighbours, and PopTV rebuilds the tree sorted by them after each
 * change. Tree nodes are keyed and labelled by parameter name, so the methods that act on the
 * selected node look entries up by that name. Nothing here writes to disk; AddRange and xClear let
 * other code load or reset the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    public class KXANParams
    {
        /// <summary>
        /// Shared by every method and caller, and GetList hands out this same instance; UpOrDown
        /// replaces it with a sorted copy, so a reference taken earlier stops seeing later changes.
        /// </summary>
        static List<KXANParameter> mLst = new List<KXANParameter>();
        /// <summary>
        /// The next number is one above the highest current SeqNo, so gaps left by deletions are
        /// not reused, and an empty list starts at 100001. Example: SeqNos 100001 and 100004 give
        /// 100005. Any exception yields 0.
        /// </summary>
        private static int GetNewSeqNo()
        {
            try
            {
                var tmpLst = mLst.OrderByDescending(p => p.SeqNo).ToList();
                if (tmpLst.Count == 0) return 100001;
                return Convert.ToInt32(tmpLst[0].SeqNo) + 1;
            }
            catch (Exception e){return 0;}
        }
        /// <summary>
        /// Matches without regard to case and returns the first match, or null when none matches;
        /// if the lookup throws, a blank KXANParameter comes back instead of null.
        /// </summary>
        public static KXANParameter GetByName(string xName)
        {
            try { return mLst.Find(p => p.xName.ToLower() == xName.ToLower()); }
            catch (Exception e) { return new KXANParameter(); }
        }
        public static List<KXANParameter> GetList()
        {
            return mLst;
        }
        /// <summary>
        /// Names are unique without regard to case: adding "Depth" when "DEPTH" exists shows a
        /// message and adds nothing.
        /// </summary>
        public static void xAdd(string xName, string xDefValue, bool xSer)
        {
            try
            {
                if (mLst.Exists(p => p.xName.ToLower() == xName.ToLower()))
                {
                    MessageBox.Show("Name already in use.");
                    return;
                }
                var xSeqNo =GetNewSeqNo();
                var mP = new KXANParameter(xSeqNo, xName, xDefValue);
                mLst.Add(mP);
            }
            catch (Exception e) { }
        }
        /// <summary>
        /// Both boxes must be non-empty; the values are trimmed before the shared add, and the tree
        /// is rebuilt so the new entry shows in SeqNo order.
        /// </summary>
        public static void xAdd(TreeView TV, TextBox txtName, TextBox txtDefValue)
        {
            try
            {
                if (string.IsNullOrEmpty(txtName.Text))
                {
                    MessageBox.Show("Please Enter Parameter Name");
                    return;
                }
                if (string.IsNullOrEmpty(txtDefValue.Text))
                {
                    MessageBox.Show("Please Enter Parameter default Value");
                    return;
                }
                var mP = new KXANParameter();
                var xtName = txtName.Text.Trim();
                var xValue = txtDefValue.Text.Trim();
                xAdd(xtName, xValue, true);
                PopTV(TV);
            }
            catch (Exception e) { }
        }
        /// <summary>
        /// Unlike xAdd, this appends entries as given, with no duplicate-name check, and keeps
        /// their incoming SeqNo values; xClr true replaces the list instead of appending.
        /// </summary>
        public static void AddRange(List<KXANParameter> xParams, bool xClr = false)
        {
            try
            {
                if (xClr) mLst.Clear();
                mLst.AddRange(xParams);
            }
            catch (Exception e)
            {
                return;
            }
        }
        public static void UpOrDown(TreeView TV, bool MoveUp)
        {
            try
            {
                string xName = string.Empty;
                var mnd = TV.SelectedNode;
                if (mnd == null) return;
                xName = mnd.Name;
                if (mLst.Count < 2) return;
                // Sorting ascending, then reversing for a move down, makes index i-1 the neighbour
                // in the direction of travel, so one swap loop serves both cases. Example: A
                // 100001, B 100002, C 100003; moving B up swaps it with A (B 100001, A 100002),
                // while moving B down walks C, B, A and swaps it with C (B 100003, C 100002).
                mLst = mLst.OrderBy(p => p.SeqNo).ToList();
                if (MoveUp == false) mLst.Reverse();
                // The entry is already first in that direction (top for up, bottom for down), so
                // nothing moves.
                if (mLst[0].xName == xName) return;

                for (int i = 1; i < mLst.Count; i++)
                {
                    if (mLst[i].xName == xName)
                    {
                        int xSeqNo = mLst[i].SeqNo;
                        mLst[i].SeqNo = mLst[i - 1].SeqNo;
                        mLst[i - 1].SeqNo = xSeqNo;
                        break;
                    }
                }
                // The rebuilt tree uses names as node keys, so the moved entry is found again by
                // name and stays selected.
                PopTV(TV);
                TV.SelectedNode = TV.Nodes[xName];
            }
            catch (Exception e) { }
        }
        public static bool xUpDate(TreeView TV, TextBox txtName, TextBox txtDefValue)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    MessageBox.Show("Please Select gcParameter");
                    return false;
                }
                if (string.IsNullOrEmpty(txtName.Text))
                {
                    MessageBox.Show("Please Enter Parameter Name");
                    return false;
                }
                if (string.IsNullOrEmpty(txtDefValue.Text))
                {
                    MessageBox.Show("Please Enter Parameter Default Value");
                    return false;
                }
                var mP = new KXANParameter();
                // PopTV sets both the node key and the node text to the name, so the selected
                // node's text is the entry's current name.
                var xOldName = TV.SelectedNode.Text;
                var xNewName = txtName.Text.Trim();
                var xDefValue = txtDefValue.Text.Trim();
                if (!xUpDate(xOldName, xNewName, xDefValue, true)) return false;
                PopTV(TV);
                return true;
            }
            catch (Exception e) { return false; }
        }
        /// <summary>
        /// Renames the entry found by xOldName without regard to case and sets its default value.
        /// The duplicate check skips the entry itself, so a rename that only changes case passes.
        /// Range values stored under the old name in KXANParamsRangeValues are not renamed here.
        /// </summary>
        public static bool xUpDate(string xOldName, string xNewName, string xDefValue, bool xSer)
        {
            try
            {
                int xInd = mLst.FindIndex(p => p.xName.ToLower() == xOldName.ToLower());
                if (xInd == -1) return false;
                int xDup = mLst.FindIndex(p => p.xName.ToLower() == xNewName.ToLower());
                if (xDup != -1 && xDup != xInd) { MessageBox.Show("Name already in use."); return false; }
                mLst[xInd].xName = xNewName; mLst[xInd].xValue = xDefValue;
                return true;
            }
            catch (Exception e) { return false; }
        }
        public static void xDelete(TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null) return;
                var xName = TV.SelectedNode.Name;
                // Unlike the add and rename checks, this match against the node key is
                // case-sensitive.
                mLst.RemoveAll(p => p.xName == xName);
                PopTV(TV);
            }
            catch (Exception e) { }
        }
        public static void xClear()
        {
            try { mLst.Clear(); }
            catch (Exception e) { }
        }
        public static bool Exists(string xName)
        {
            try
            {
                // Exact, case-sensitive match, unlike GetByName.
                var mR = mLst.Find(p => p.xName == xName);
                if (mR == null) return false;
                return true;
            }
            catch (Exception e) { return false; }
        }
        public static void PopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                // Sorts a copy, so mLst keeps its own order; each node gets the name as both key
                // and text.
                var mLst1 = mLst.OrderBy(p => Convert.ToInt64(p.SeqNo)).ToList();
                for (int i = 0; i < mLst1.Count; i++)
                {
                    TV.Nodes.Add(mLst1[i].xName, mLst1[i].xName);
                }
            }
            catch (Exception e) { }
        }
        /// <summary>
        /// Fills the boxes from the selected entry; it returns without change when nothing is
        /// selected or the name is not found.
        /// </summary>
        public static void PopInRev(TreeView TV, TextBox txtName, TextBox txtDefValue)
        {
            if (TV.SelectedNode == null) return;
            var xPr = GetByName(TV.SelectedNode.Name);
            if (xPr == null) return;
            txtName.Text = xPr.xName; txtDefValue.Text = xPr.xValue;
        }

    }
}
