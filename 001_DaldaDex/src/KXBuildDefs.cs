using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Holds every build definition of every type in one static list, the list that KXSettings
    /// saves as mBuildDefs. Keys are unique within a type only: a group has a 3-digit key, its
    /// commands the group key plus 3 digits (6 digits). A component (6 digits) owns sub-groups of
    /// its key plus 1 digit (7 digits), and those own commands of 10 digits. Lookups by key work on
    /// the current type, CQBVar.KX.TypeNo.
    /// </summary>
    public static class KXBuildDefs
    {
        static List<KXBuildDef> mLst = new List<KXBuildDef>();

        /// <summary>
        /// The group tree last filled by PopTV. xMoveUpDown7 takes no key and moves the sub-group
        /// selected in this tree.
        /// </summary>
        static TreeView mTVGroups;

        #region Lists

        /// <summary>
        /// The live list, so KXSettings saves what the screens changed.
        /// </summary>
        public static List<KXBuildDef> GetList()
        {
            return mLst;
        }

        public static List<KXBuildDef> GetListByType(int xTypeNo)
        {
            try
            {
                return mLst.FindAll(p => p.xType == xTypeNo);
            }
            catch (Exception) { return new List<KXBuildDef>(); }
        }

        public static List<KXBuildDef> GetListByCurType()
        {
            return GetListByType(CQBVar.KX.TypeNo);
        }

        /// <summary>
        /// Loading a project replaces the list, so xClr defaults to true here.
        /// </summary>
        public static void AddRange(List<KXBuildDef> xEntity, bool xClr = true)
        {
            try
            {
                if (xClr) { mLst.Clear(); }
                if (xEntity != null) { mLst.AddRange(xEntity); }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Appends without checks; the caller gives a key that is free in its type.
        /// </summary>
        public static void Add(KXBuildDef xEntity)
        {
            try
            {
                mLst.Add(xEntity);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns null when the current type holds no definition with this key.
        /// </summary>
        public static KXBuildDef GetById(int xKey)
        {
            try
            {
                return mLst.Find(p => p.xType == CQBVar.KX.TypeNo && p.xBDKey == xKey);
            }
            catch (Exception) { return null; }
        }

        public static KXBuildDef GetById(string xKey)
        {
            int xId;
            if (!int.TryParse(xKey, out xId)) { return null; }
            return GetById(xId);
        }

        /// <summary>
        /// Point names are held in xBDName of the "Point" rows. xAllTypes looks in every type,
        /// otherwise only in the current type.
        /// </summary>
        public static bool PointExists(string xName, bool xAllTypes)
        {
            try
            {
                if (string.IsNullOrEmpty(xName)) { return false; }
                return mLst.Exists(p => p.xCMDType == "Point" && p.xBDName == xName && (xAllTypes || p.xType == CQBVar.KX.TypeNo));
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// The point of type xTypeNo with this name; when the type has none and xAnyType is true,
        /// the first one of any type. Null when there is none.
        /// </summary>
        public static KXBuildDef GetPoint(int xTypeNo, string xName, bool xAnyType)
        {
            try
            {
                KXBuildDef xBD = mLst.Find(p => p.xCMDType == "Point" && p.xBDName == xName && p.xType == xTypeNo);
                if (xBD == null && xAnyType)
                {
                    xBD = mLst.Find(p => p.xCMDType == "Point" && p.xBDName == xName);
                }
                return xBD;
            }
            catch (Exception) { return null; }
        }

        #endregion

        #region New keys

        /// <summary>
        /// Next free group key of the current type, from 101.
        /// </summary>
        public static int GetNewID3()
        {
            try
            {
                List<KXBuildDef> xLst = GetListByCurType().FindAll(p => p.xBDKey.ToString().Length == 3);
                if (xLst.Count == 0) { return 101; }
                return xLst.Max(p => p.xBDKey) + 1;
            }
            catch (Exception) { return 101; }
        }

        /// <summary>
        /// Next free command key in group xKey3: group 101 gives 101001, then one above the highest.
        /// </summary>
        public static int GetNewID6(int xKey3)
        {
            return xGetNewChild(xKey3, 3, 1000);
        }

        /// <summary>
        /// Next free command key in the 7-digit sub-group xKey7.
        /// </summary>
        public static int GetNewID10(int xKey7)
        {
            return xGetNewChild(xKey7, 3, 1000);
        }

        private static int xGetNewChild(int xParent, int xDigits, int xMul)
        {
            try
            {
                string xP = xParent.ToString();
                List<KXBuildDef> xLst = GetListByCurType().FindAll(p => p.xBDKey.ToString().Length == xP.Length + xDigits && p.xBDKey.ToString().StartsWith(xP));
                if (xLst.Count == 0) { return xParent * xMul + 1; }
                return xLst.Max(p => p.xBDKey) + 1;
            }
            catch (Exception) { return xParent * xMul + 1; }
        }

        /// <summary>
        /// One above the highest sequence number of any definition, so a new row runs last.
        /// </summary>
        public static int GetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0) { return 1; }
                return mLst.Max(p => p.xSeqNo) + 1;
            }
            catch (Exception) { return 1; }
        }

        /// <summary>
        /// A type with no group yet gets the default groups: components, points and lines. xPlus
        /// is the side suffix of the type name ("-L", "-R" or "") and ends each group name.
        /// </summary>
        public static void AddDefault3(string xPlus)
        {
            try
            {
                int xType = CQBVar.KX.TypeNo;
                if (GetListByCurType().Exists(p => p.xBDKey.ToString().Length == 3)) { return; }
                string[,] xDef = { { "Components", "ComponentDefGroup" }, { "Points", "PointGroup" }, { "Lines", "LinesSeqGroup" } };
                for (int i = 0; i < xDef.GetLength(0); i++)
                {
                    mLst.Add(new KXBuildDef(xType, xDef[i, 0] + xPlus, GetNewID3(), xDef[i, 1], GetNewSeqNo(), "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-"));
                }
            }
            catch (Exception) { }
        }

        #endregion

        #region Delete

        public static void DeleteAll()
        {
            mLst.Clear();
        }

        public static void DeleteByType(int xTypeNo)
        {
            try
            {
                mLst.RemoveAll(p => p.xType == xTypeNo);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Removes the one row with this key in the current type; its children stay, so an update
        /// that deletes and adds under the same key keeps them.
        /// </summary>
        public static void DeleteByBDKey(int xKey)
        {
            try
            {
                mLst.RemoveAll(p => p.xType == CQBVar.KX.TypeNo && p.xBDKey == xKey);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Removes the row and every row below it (keys that start with its key).
        /// </summary>
        public static void DeleteGrMembers(int xKey)
        {
            try
            {
                string xK = xKey.ToString();
                mLst.RemoveAll(p => p.xType == CQBVar.KX.TypeNo && p.xBDKey.ToString().StartsWith(xK));
            }
            catch (Exception) { }
        }

        /// <summary>
        /// A line node of a line-sequence group stands for all rows of that line: they are removed
        /// together. A group key removes the group with its members.
        /// </summary>
        public static void DeleteByBDKeyForPL(string xKey)
        {
            try
            {
                if (xKey.Length == 3 || xKey.Length == 7) { DeleteGrMembers(Convert.ToInt32(xKey)); return; }
                KXBuildDef xBD = GetById(xKey);
                if (xBD == null) { return; }
                string xGr = xKey.Substring(0, xKey.Length - 3);
                mLst.RemoveAll(p => p.xType == CQBVar.KX.TypeNo && p.xBDKey.ToString().Length == xKey.Length && p.xBDKey.ToString().StartsWith(xGr) && p.V2 == xBD.V2);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Removes the groups and sub-groups of the type that hold no command.
        /// </summary>
        public static void DeleteUnUsedGrMembers(int xTypeNo)
        {
            try
            {
                List<KXBuildDef> xLst = GetListByType(xTypeNo);
                List<KXBuildDef> xGroups = xLst.FindAll(p => p.xBDKey.ToString().Length == 3 || p.xBDKey.ToString().Length == 7);
                foreach (KXBuildDef xG in xGroups)
                {
                    string xK = xG.xBDKey.ToString();
                    if (!xLst.Exists(p => p.xBDKey.ToString().Length > xK.Length && p.xBDKey.ToString().StartsWith(xK)))
                    {
                        mLst.Remove(xG);
                    }
                }
            }
            catch (Exception) { }
        }

        #endregion

        #region Order

        /// <summary>
        /// Swaps the sequence number of a row with its neighbour among xSiblings, which are in
        /// sequence order. xDown moves it later.
        /// </summary>
        private static void xSwapSeq(List<KXBuildDef> xSiblings, int xKey, bool xDown)
        {
            try
            {
                xSiblings = xSiblings.OrderBy(p => p.xSeqNo).ToList();
                int i = xSiblings.FindIndex(p => p.xBDKey == xKey);
                int j = xDown ? i + 1 : i - 1;
                if (i < 0 || j < 0 || j >= xSiblings.Count) { return; }
                // Equal numbers would make the swap do nothing, so the list is numbered afresh
                // first, keeping its order.
                if (xSiblings.Select(p => p.xSeqNo).Distinct().Count() < xSiblings.Count)
                {
                    int xS = xSiblings[0].xSeqNo;
                    for (int k = 0; k < xSiblings.Count; k++) { xSiblings[k].xSeqNo = xS + k; }
                }
                int xTemp = xSiblings[i].xSeqNo;
                xSiblings[i].xSeqNo = xSiblings[j].xSeqNo;
                xSiblings[j].xSeqNo = xTemp;
            }
            catch (Exception) { }
        }

        private static List<KXBuildDef> xGetChildren(string xParent, int xDigits)
        {
            return GetListByCurType().FindAll(p => p.xBDKey.ToString().Length == xParent.Length + xDigits && p.xBDKey.ToString().StartsWith(xParent));
        }

        public static void xMoveUpDown3(bool xDown, string xKey3)
        {
            xSwapSeq(GetListByCurType().FindAll(p => p.xBDKey.ToString().Length == 3), Convert.ToInt32(xKey3), xDown);
        }

        /// <summary>
        /// The rows of a line sequence keep their vertex order, so a line node is not moved.
        /// </summary>
        public static void xMoveUpDown6(bool xDown, string xCMDType3, string xKey6)
        {
            if (xCMDType3 == "LinesSeqGroup" || xCMDType3 == "PLineMiscGroup") { return; }
            xSwapSeq(xGetChildren(xKey6.Substring(0, 3), 3), Convert.ToInt32(xKey6), xDown);
        }

        /// <summary>
        /// Moves the component sub-group selected in the tree last filled by PopTV.
        /// </summary>
        public static void xMoveUpDown7(bool xDown)
        {
            try
            {
                if (mTVGroups == null || mTVGroups.SelectedNode == null) { return; }
                string xKey7 = mTVGroups.SelectedNode.Name;
                if (xKey7.Length != 7) { return; }
                xSwapSeq(xGetChildren(xKey7.Substring(0, 6), 1), Convert.ToInt32(xKey7), xDown);
            }
            catch (Exception) { }
        }

        public static void xMoveUpDown10(bool xDown, string xCMDType7, string xKey10)
        {
            if (xCMDType7 == "LinesSeqGroup" || xCMDType7 == "PLineMiscGroup") { return; }
            xSwapSeq(xGetChildren(xKey10.Substring(0, 7), 3), Convert.ToInt32(xKey10), xDown);
        }

        #endregion

        #region Trees

        /// <summary>
        /// Fills the group tree of the current type: groups in sequence order, their commands
        /// below. A line-sequence or polyline group shows one node per line, named after its first
        /// row and titled with the level name. A component shows its sub-groups and their
        /// commands.
        /// </summary>
        public static void PopTV(TreeView TV)
        {
            try
            {
                mTVGroups = TV;
                TV.BeginUpdate();
                TV.Nodes.Clear();
                List<KXBuildDef> xLst = GetListByCurType();
                foreach (KXBuildDef xG in xLst.FindAll(p => p.xBDKey.ToString().Length == 3).OrderBy(p => p.xSeqNo))
                {
                    TreeNode xNode = TV.Nodes.Add(xG.xBDKey.ToString(), xG.xBDName);
                    xPopChildren(xNode, xLst, xG);
                }
            }
            catch (Exception) { }
            finally { TV.EndUpdate(); }
        }

        private static void xPopChildren(TreeNode xNode, List<KXBuildDef> xLst, KXBuildDef xParent)
        {
            string xP = xParent.xBDKey.ToString();
            List<KXBuildDef> xKids = xLst.FindAll(p => p.xBDKey.ToString().Length == xP.Length + 3 && p.xBDKey.ToString().StartsWith(xP)).OrderBy(p => p.xSeqNo).ToList();
            if (xParent.xCMDType == "LinesSeqGroup" || xParent.xCMDType == "PLineMiscGroup")
            {
                foreach (string xLine in xKids.Select(p => p.V2).Distinct())
                {
                    KXBuildDef xFirst = xKids.Find(p => p.V2 == xLine);
                    xNode.Nodes.Add(xFirst.xBDKey.ToString(), KXLevels.GetNameByNo(xLine));
                }
                return;
            }
            foreach (KXBuildDef xKid in xKids)
            {
                TreeNode xKidNode = xNode.Nodes.Add(xKid.xBDKey.ToString(), xText(xKid));
                if (xParent.xCMDType != "ComponentDefGroup") { continue; }
                string xK = xKid.xBDKey.ToString();
                foreach (KXBuildDef xSub in xLst.FindAll(p => p.xBDKey.ToString().Length == 7 && p.xBDKey.ToString().StartsWith(xK)).OrderBy(p => p.xSeqNo))
                {
                    xPopChildren(xKidNode.Nodes.Add(xSub.xBDKey.ToString(), xText(xSub)), xLst, xSub);
                }
            }
        }

        private static string xText(KXBuildDef xBD)
        {
            if (string.IsNullOrEmpty(xBD.xBDName) || xBD.xBDName == "-") { return xBD.xCMDType; }
            return xBD.xBDName;
        }

        /// <summary>
        /// Selects the node with this key; a row of a line shows as the node of its line, and a
        /// key with no node of its own falls back to its group. xExpand opens the selected node.
        /// </summary>
        public static void xSelectTreeNode(TreeView TV, int xKey, bool xExpand)
        {
            try
            {
                string xK = xKey.ToString();
                TreeNode[] xFound = TV.Nodes.Find(xK, true);
                if (xFound.Length == 0)
                {
                    KXBuildDef xBD = GetById(xKey);
                    if (xBD != null && xK.Length > 3)
                    {
                        string xGr = xK.Substring(0, xK.Length - 3);
                        foreach (KXBuildDef xSame in GetListByCurType().FindAll(p => p.xBDKey.ToString().Length == xK.Length && p.xBDKey.ToString().StartsWith(xGr) && p.V2 == xBD.V2))
                        {
                            xFound = TV.Nodes.Find(xSame.xBDKey.ToString(), true);
                            if (xFound.Length > 0) { break; }
                        }
                    }
                }
                while (xFound.Length == 0 && xK.Length > 3)
                {
                    xK = xK.Length == 7 ? xK.Substring(0, 6) : xK.Substring(0, xK.Length == 6 ? 3 : 7);
                    xFound = TV.Nodes.Find(xK, true);
                }
                if (xFound.Length == 0) { return; }
                TV.SelectedNode = xFound[0];
                if (xExpand) { xFound[0].Expand(); }
                xFound[0].EnsureVisible();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Adds under xNodes the groups of xLst that hold points: each group with its points, and
        /// for a component its sub-groups with their points. Point nodes are named by key and
        /// titled with the point name.
        /// </summary>
        private static void xPopPointGroups(TreeNodeCollection xNodes, List<KXBuildDef> xLst)
        {
            List<KXBuildDef> xPts = xLst.FindAll(p => p.xCMDType == "Point");
            foreach (KXBuildDef xG in xLst.FindAll(p => p.xBDKey.ToString().Length == 3).OrderBy(p => p.xSeqNo))
            {
                string xK = xG.xBDKey.ToString();
                List<KXBuildDef> xGrPts = xPts.FindAll(p => p.xBDKey.ToString().StartsWith(xK));
                if (xGrPts.Count == 0) { continue; }
                TreeNode xNode = xNodes.Add(xK, xG.xBDName);
                foreach (KXBuildDef xP in xGrPts.FindAll(p => p.xBDKey.ToString().Length == 6).OrderBy(p => p.xSeqNo))
                {
                    xNode.Nodes.Add(xP.xBDKey.ToString(), xP.xBDName);
                }
                foreach (KXBuildDef xSub in xLst.FindAll(p => p.xBDKey.ToString().Length == 7 && p.xBDKey.ToString().StartsWith(xK)).OrderBy(p => p.xSeqNo))
                {
                    string xS = xSub.xBDKey.ToString();
                    List<KXBuildDef> xSubPts = xGrPts.FindAll(p => p.xBDKey.ToString().Length == 10 && p.xBDKey.ToString().StartsWith(xS));
                    if (xSubPts.Count == 0) { continue; }
                    TreeNode xSubNode = xNode.Nodes.Add(xS, xText(xSub));
                    foreach (KXBuildDef xP in xSubPts.OrderBy(p => p.xSeqNo)) { xSubNode.Nodes.Add(xP.xBDKey.ToString(), xP.xBDName); }
                }
            }
        }

        /// <summary>
        /// The points of the current type, under their groups.
        /// </summary>
        public static void PopPointsTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                xPopPointGroups(TV.Nodes, GetListByCurType());
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The points of every type: one top node per type, keyed by its number as two digits
        /// ("03"), then groups and points as in PopPointsTV.
        /// </summary>
        public static void PopPointsTVAllTypes(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                foreach (KXType xType in KXTypes.GetList())
                {
                    List<KXBuildDef> xLst = GetListByType(xType.No);
                    if (!xLst.Exists(p => p.xCMDType == "Point")) { continue; }
                    xPopPointGroups(TV.Nodes.Add(xType.No.ToString("00"), xType.Name).Nodes, xLst);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Every point name of every type, once each, in name order.
        /// </summary>
        public static void PopPointsCmbAllTypes(ComboBox Cmb)
        {
            try
            {
                Cmb.Items.Clear();
                foreach (string xName in mLst.FindAll(p => p.xCMDType == "Point").Select(p => p.xBDName).Distinct().OrderBy(p => p))
                {
                    Cmb.Items.Add(xName);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The point styles that the point builder knows, under their families. Family nodes have
        /// 3-digit names and style nodes 6-digit ones; the style text is what V1 of a point holds.
        /// </summary>
        public static void PopTVPointCommandName(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                xAddStyles(TV, "101", "Basic", "X-Y", "dx-dy", "dx-Y", "X-dy", "dx-Sl", "dy-Sl", "X-Sl", "Y-Sl", "L-Sl", "L-Per-Sl", "R-Theta", "OS-To-PLine");
                xAddStyles(TV, "102", "Intersections", "Int", "Int-PLines", "Compare-Points", "Multi-Ref-Points", "RadialHit", "RadialExt");
                xAddStyles(TV, "103", "Toe", "Toe", "Toe-XMax", "Toe-XMin", "Toe-YMax", "Toe-YMin", "Toe-dxMax", "Toe-dxMin", "Toe-dyMax", "Toe-dyMin", "Toe-LMax", "Toe-LMin");
                xAddStyles(TV, "104", "On Level", "Point-On-Level", "Point-On-PLine-Seq", "Existing-Toe-Point-On-Level", "Pt-From-Other-Type", "Tangent-Point-On-Level-1", "Tangent-Point-On-Level-2", "Tangent-Point-On-Level-Ext", "Shoulder-Point-On-Level", "dx-On-Level", "X-On-Level", "Max-RL-On-Level", "Min-RL-On-Level");
                xAddStyles(TV, "105", "Alignment", "ALN");
            }
            catch (Exception) { }
        }

        private static void xAddStyles(TreeView TV, string xFamily, string xName, params string[] xStyles)
        {
            TreeNode xNode = TV.Nodes.Add(xFamily, xName);
            for (int i = 0; i < xStyles.Length; i++)
            {
                xNode.Nodes.Add(xFamily + (101 + i).ToString(), xStyles[i]);
            }
        }

        /// <summary>
        /// The level commands that the level processor runs; each node is keyed by its text.
        /// </summary>
        public static void xPopLevelEditTypes(TreeView TV)
        {
            xPopFlat(TV, "Copy Level", "Trim Level", "Trim By Edge", "Trim By Toe", "Trim By Int", "Trim By Entity", "Mix Level", "Mix Loop", "Delete Level",
                "Add Point", "Add Ex Point", "Extend Level", "Extend For Toe", "Read Level", "Sort Level");
        }

        /// <summary>
        /// The calculate-data methods; each node is keyed by its text, as the data editor selects
        /// them by V1.
        /// </summary>
        public static void xPopDataEditCommandName(TreeView TV)
        {
            xPopFlat(TV, KXBuildDef.gcOCLFromPoints, KXBuildDef.gcOCLFromLines, "Point-Line", "BetTwoOS-Line", KXBuildDef.gcOCLAvgLevel, "MinOrMax-RL-On-Level",
                KXBuildDef.gcOCLFromEqn, KXBuildDef.gcOCLFromLookUp, KXBuildDef.gcOCLConditional, KXBuildDef.gcOCLXY, KXBuildDef.gcOCLArea, KXBuildDef.gcOCLLength,
                KXBuildDef.gcOCLCutFillWidths, KXBuildDef.gcOCLModifyIfBet, KXBuildDef.gcOCLShiftIfBet, KXBuildDef.gcOCLModifyIfNotInBet, "FromAlignment-RL", "FromString-RL");
        }

        private static void xPopFlat(TreeView TV, params string[] xNames)
        {
            try
            {
                TV.Nodes.Clear();
                foreach (string xName in xNames) { TV.Nodes.Add(xName, xName); }
            }
            catch (Exception) { }
        }

        #endregion
    }
}
