using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Holds the scripts in one static list, the list that KXSettings saves as mCQScripts. A
    /// script is a row with a 3-character xID (from "101") and its name; its steps have the
    /// script's xID plus 3 digits, the command name and id, the values V2 to V5 and the notes in
    /// V8. Steps run in xSeqNo order.
    /// </summary>
    public static class KXScripts
    {
        static List<KXScript> mLst = new List<KXScript>();

        public static List<KXScript> GetList()
        {
            return mLst;
        }

        public static void AddRange(List<KXScript> xEntity, bool xClr = false)
        {
            try
            {
                if (xClr) { mLst.Clear(); }
                if (xEntity != null) { mLst.AddRange(xEntity); }
            }
            catch (Exception) { }
        }

        private static int xNewSeqNo()
        {
            return mLst.Count == 0 ? 1 : mLst.Max(p => p.xSeqNo) + 1;
        }

        /// <summary>
        /// Adds a script named xName under the next free 3-character id.
        /// </summary>
        public static void Add3(string xName)
        {
            try
            {
                List<int> xIds = mLst.FindAll(p => p.xID.Length == 3).Select(p => Convert.ToInt32(p.xID)).ToList();
                string xID = (xIds.Count == 0 ? 101 : xIds.Max() + 1).ToString();
                mLst.Add(new KXScript("-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", xNewSeqNo(), xName, xID));
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Appends a step to script xP_ID, after its last step.
        /// </summary>
        public static void Add6(string xP_ID, string xC_NAME, string xC_ID, string xV2, string xV3, string xV4, string xV5, string xNotes)
        {
            try
            {
                List<int> xIds = mLst.FindAll(p => p.xID.Length == 6 && p.xID.StartsWith(xP_ID)).Select(p => Convert.ToInt32(p.xID.Substring(3))).ToList();
                string xID = xP_ID + (xIds.Count == 0 ? 101 : xIds.Max() + 1).ToString("000");
                mLst.Add(new KXScript("-", "-", xNotes, "-", "-", xV5, xV4, xV3, xV2, "-", xC_ID, xNewSeqNo(), xC_NAME, xID));
            }
            catch (Exception) { }
        }

        public static KXScript GetById6(string xID)
        {
            return mLst.Find(p => p.xID == xID);
        }

        /// <summary>
        /// The script row and its steps, in run order.
        /// </summary>
        public static List<KXScript> GetListByID3(string xID3)
        {
            try
            {
                return mLst.FindAll(p => p.xID.StartsWith(xID3)).OrderBy(p => p.xSeqNo).ToList();
            }
            catch (Exception) { return new List<KXScript>(); }
        }

        /// <summary>
        /// Removes the script with all its steps.
        /// </summary>
        public static void DeleteByID3(string xID3)
        {
            if (string.IsNullOrEmpty(xID3)) { return; }
            mLst.RemoveAll(p => p.xID.StartsWith(xID3));
        }

        public static void DeleteByID6(string xID6)
        {
            mLst.RemoveAll(p => p.xID == xID6);
        }

        /// <summary>
        /// Scripts with their steps; nodes are keyed by xID.
        /// </summary>
        public static void PopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                foreach (KXScript xS in mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo))
                {
                    TreeNode xNode = TV.Nodes.Add(xS.xID, xS.xName);
                    foreach (KXScript xStep in GetListByID3(xS.xID).FindAll(p => p.xID.Length == 6))
                    {
                        string xText = xStep.xName;
                        if (!string.IsNullOrEmpty(xStep.V2) && xStep.V2 != "-") { xText += " : " + xStep.V2; }
                        xNode.Nodes.Add(xStep.xID, xText);
                    }
                }
            }
            catch (Exception) { }
        }

        public static void MoveUp(TreeView TV)
        {
            xMove(TV, -1);
        }

        public static void MoveDown(TreeView TV)
        {
            xMove(TV, 1);
        }

        /// <summary>
        /// Swaps the run order of the selected step with its neighbour and keeps it selected.
        /// </summary>
        private static void xMove(TreeView TV, int xStep)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level != 1) { return; }
                string xID = TV.SelectedNode.Name;
                List<KXScript> xSteps = GetListByID3(xID.Substring(0, 3)).FindAll(p => p.xID.Length == 6);
                int i = xSteps.FindIndex(p => p.xID == xID);
                int j = i + xStep;
                if (i < 0 || j < 0 || j >= xSteps.Count) { return; }
                int xTemp = xSteps[i].xSeqNo;
                xSteps[i].xSeqNo = xSteps[j].xSeqNo;
                xSteps[j].xSeqNo = xTemp;
                PopTV(TV);
                TreeNode[] xFound = TV.Nodes.Find(xID, true);
                if (xFound.Length > 0) { TV.SelectedNode = xFound[0]; }
            }
            catch (Exception) { }
        }
    }
}
