/*
 * Keeps one static in-memory list of group-area records in two levels: three-character IDs are
 * groups, and six-character IDs are members whose first three characters are their group's ID.
 * Add3 and Add6 build the next ID and sequence number from the current list, and Del3 and Del6
 * remove records. The xPop methods rebuild WinForms trees and combo boxes from the list, sorted by
 * sequence number. A member stores an area ID looked up through KXAreaDefns, and that ID is turned
 * back into a display name when the tree is drawn. UpOrDown reorders siblings by swapping sequence
 * numbers and then redraws the tree.
 */
namespace DaldaDex;

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using DrareRel;

public class KXGrpAreas
{
    /// <summary>
    /// Shared by every caller; LoadList can replace the list object itself, so a caller holding the
    /// old reference no longer sees later changes.
    /// </summary>
    public static List<KXGrpArea> mLst = new List<KXGrpArea>();
    public static void Add(KXGrpArea xEntity, bool xSer = false)
    {
        try
        {
            mLst.Add(xEntity);
        }
        catch (Exception)
        {

        }
    }
    public static void AddRange(List<KXGrpArea> xEntity, bool xClr = false)
    {
        try
        {
            // With xClr the incoming records replace the current ones instead of being appended.
            if (xClr)
            {
                mLst.Clear();
            }
            mLst.AddRange(xEntity);
        }
        catch (Exception)
        {

        }
    }
    public static void Add3(string xName, TreeView TV)
    {
        try
        {
            // The name check ignores case, so "North" is refused when "north" is already a group,
            // while Exists compares with exact case.
            if (mLst.Find(p => p.xID.Length == 3 && p.xItemId.ToLower() == xName.ToLower()) != null)
            {
                return;
            }
            int mSeqNo = GetSeqNo3();
            string mID = GetNewID3();
            mLst.Add(new KXGrpArea(mSeqNo, mID, xName));
            // The tree is redrawn before the new node is selected, because the node with key mID
            // exists only after the redraw.
            xPopTV(TV);
            TV.SelectedNode = TV.Nodes[mID];
        }
        catch (Exception)
        {

        }
    }
    public static void Add6(string xID3, string xItemName)
    {
        try
        {
            if (mLst.Find(p => p.xID == xID3) == null)
            {
                return;
            }
            // The sequence number and ID are counted only among this group's members, so each
            // group numbers its members on its own.
            int mSeqNo = GetSeqNo6(xID3);
            string mID = GetNewID6(xID3);
            string mArea = "000";
            // The member stores the area's three-character ID rather than the name; if the name is
            // unknown nothing is added.
            if (!KXAreaDefns.GetID3ByName(xItemName, out mArea))
            {
                return;
            }


            mLst.Add(new KXGrpArea(mSeqNo, mID, mArea));
        }
        catch (Exception)
        {

        }
    }
    public static void Del3(string xID3)
    {
        try
        {
            // Matching on the first three characters removes the group and all its members at
            // once, since a member ID starts with its group ID.
            mLst.RemoveAll(p => p.xID.Substring(0, 3) == xID3);
        }
        catch (Exception)
        {

        }
    }
    public static void Del6(string xID6)
    {
        try
        {
            mLst.RemoveAll(p => p.xID == xID6);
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
            List<KXGrpArea> mLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
            for (int i = 0; i < mLst3.Count; i++)
            {
                TreeNode mNode = TV.Nodes.Add(mLst3[i].xID, mLst3[i].xItemId);
                // Members are found by ID prefix and ordered by their own sequence numbers under
                // each group node.
                List<KXGrpArea> mLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == mLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                for (int j = 0; j < mLst6.Count; j++)
                {
                    string xAgent = "-";
                    // A member whose area ID has no known name is left out of the tree but stays
                    // in the list.
                    if (KXAreaDefns.GetNameByID3(mLst6[j].xItemId, out xAgent))
                    {
                        mNode.Nodes.Add(mLst6[j].xID, xAgent);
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
            List<KXGrpArea> mLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
            for (int i = 0; i < mLst3.Count; i++)
            {
                Cmb.Items.Add(mLst3[i].xItemId);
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
            List<KXGrpArea> mLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
            for (int i = 0; i < mLst3.Count; i++)
            {
                TV.Nodes.Add(mLst3[i].xID, mLst3[i].xItemId);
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
            xNode.Nodes.Clear();
            List<KXGrpArea> mLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
            for (int i = 0; i < mLst3.Count; i++)
            {
                xNode.Nodes.Add(mLst3[i].xID, mLst3[i].xItemId);
            }
        }
        catch (Exception)
        {

        }
    }
    public static List<KXGrpArea> GetList()
    {
        // A new list is returned, but it holds the same record objects, so changing a record
        // changes the stored one.
        return mLst.ToList();
    }
    public static List<KXGrpArea> GetList3()
    {
        return mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
    }
    public static List<KXGrpArea> GetList6(string xID3)
    {
        return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderBy(p => p.xSeqNo).ToList();
    }
    public static List<KXGrpArea> GetListByListID(List<string> xLstID)
    {
        // Results follow the order of mLst, not the order of xLstID.
        return mLst.FindAll(p => xLstID.Contains(p.xID)).ToList();
    }
    public static KXGrpArea GetByID(string xID)
    {
        try
        {
            KXGrpArea xEnt = mLst.Find(p => p.xID == xID);
            if (xEnt == null)
            {
                // A missing ID gives an empty record rather than null, so callers can read its
                // fields without a null check.
                return new KXGrpArea();
            }
            return xEnt;
        }
        catch
        {
            return new KXGrpArea();
        }
    }
    public static bool GetIDByName(string xName, out string xID)
    {
        xID = "";
        try
        {
            KXGrpArea xEnt = mLst.Find(p => p.xItemId == xName);
            if (xEnt == null)
            {
                return false;
            }
            xID = xEnt.xID;
            return true;
        }
        catch
        {
            return false;
        }
    }
    public static KXGrpArea GetByName(string xName)
    {
        try
        {
            // Unlike GetByID, a missing name gives null here, because List.Find returns null when
            // nothing matches.
            return mLst.Find(p => p.xItemId == xName);
        }
        catch
        {
            return new KXGrpArea();
        }
    }
    public static int GetSeqNo3()
    {
        try
        {
            if (mLst.Count == 0)
            {
                return 100001;
            }
            // When only members exist, Max runs on an empty sequence and throws, and the catch
            // then returns the starting value 100001.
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
            List<KXGrpArea> mLst3 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3);
            if (mLst3.Count == 0)
            {
                return 100001;
            }
            return mLst3.Select(p => p.xSeqNo).Max() + 1;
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
            if (mLst.Count == 0)
            {
                return "101";
            }
            // The highest group ID, by string order, is parsed and incremented: with "101" and
            // "102" present the result is "103". If the list holds only members, indexing the
            // empty result throws and "101" is returned.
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
            List<KXGrpArea> mLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderByDescending(p => p.xID).ToList();
            if (mLst6.Count == 0)
            {
                return xID3 + "101";
            }
            // The whole six-character ID is parsed and incremented, so "101105" gives "101106" and
            // the group prefix is kept.
            return Convert.ToString(Convert.ToInt32(mLst6[0].xID) + 1);
        }
        catch (Exception)
        {
            return xID3 + "101";
        }
    }//GetNewID
    public static void Clear()
    {
        try
        {
            mLst.Clear();
        }
        catch (Exception)
        {

        }
    }
    public static void LoadList(List<KXGrpArea> xLst)
    {
        try
        {
            // The passed list is used as is, not copied, so later changes through either reference
            // affect both.
            mLst = xLst;
        }
        catch
        {

        }
    }
    public static bool Exists(string xName)
    {
        try
        {
            return mLst.Exists(p => p.xID.Length == 3 && p.xItemId == xName);
        }
        catch
        {
            return false;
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
            string xID = TV.SelectedNode.Name;
            List<KXGrpArea> mLst2 = new List<KXGrpArea>();
            // A six-character selection moves among the members of its own group; any other
            // selection moves among the groups.
            int xLen = xID.Length;
            if (xLen == 6)
            {
                mLst2 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID.Substring(0, 3));
            }
            else
            {
                mLst2 = mLst.FindAll(p => p.xID.Length == 3);
            }
            if (mLst2.Count < 2)
            {
                return;
            }
            mLst2 = mLst2.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();//一旦按照当前排序方式从小到大排序,重新生成序号,必须改变当前序号
            for (int i = 0; i < mLst2.Count; i++)
            {
                // Sequence numbers become 0, 1, 2... in their current order, so a gap such as 5,
                // 9, 12 cannot stop a swap from taking effect.
                mLst2[i].xSeqNo = i;             //除去不是连续的序号
            }
            mLst2 = mLst2.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
            if (MoveUp == false)
            {
                // Reversing turns a move down into a move up over the reversed order, so the same
                // swap loop below handles both directions.
                mLst2.Reverse();
            }
            // The item already first in the chosen direction cannot move further, so nothing
            // changes.
            if (mLst2[0].xID == xID)
            {
                return;
            }
            for (int i = 1; i < mLst2.Count; i++)
            {
                if (mLst2[i].xID != xID)
                {
                    continue;//寻找选中的ID
                }
                int mSeqNo = mLst2[i].xSeqNo;
                // The selected item swaps numbers with its neighbour. For A, B, C numbered 0, 1,
                // 2, moving C up gives C 1 and B 2; moving A down walks C, B, A and gives A 1 and
                // B 0.
                mLst2[i].xSeqNo = mLst2[i - 1].xSeqNo;   //两个序号互换
                mLst2[i - 1].xSeqNo = mSeqNo;
            }
            xPopTV(TV);
            if (xID.Length == 3)
            {
                TV.SelectedNode = TV.Nodes[xID];
            }
            if (xID.Length == 6)
            {
                // A member node is found under its group's node, because the redrawn tree nests
                // members by their three-character prefix.
                TV.SelectedNode = TV.Nodes[xID.Substring(0, 3)].Nodes[xID];
            }
            TV.SelectedNode.Expand();
        }
        catch
        {

        }
    }
}
