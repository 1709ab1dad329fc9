using System;
using System.Linq;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// The component tab of frmBD. A component is a 6-digit row of a ComponentDefGroup: V1 the
    /// catalogue id (or "Dwg Block"), xBDName the component's own level, and field i of the tab in
    /// V(i+1), with level fields stored as level numbers ("-"-joined for lists) as
    /// KXComponents.xPopInRevComponent reads them back. V14 is "1" for the components that the
    /// section builder makes itself (fill layers 103103, benching 103105, rock toe 301104).
    /// The sub-groups that hold the geometry of other components are not made here (see the
    /// README).
    /// </summary>
    class KXBDCompDef
    {
        static readonly string[] mSelfBuilt = { "103103", "103105", "301104" };

        /// <summary>
        /// Proposes a name for a new component level: the component name with the side ("-L" or
        /// "-R" from field 2) and a number that makes it unused.
        /// </summary>
        internal static void txtCompDef1_MouseDoubleClickHandler(string xCompName, TextBox txtCompDef1, TextBox txtCompDef2)
        {
            try
            {
                string xSide = txtCompDef2.Text == "Left" ? "-L" : (txtCompDef2.Text == "Right" ? "-R" : "");
                string xName = xCompName.Replace(" ", "") + xSide;
                int n = 1;
                while (KXLevels.NameExists(xName + "-" + n)) { n++; }
                txtCompDef1.Text = xName + "-" + n;
            }
            catch (Exception) { }
        }

        internal static bool CompDefSave(int xKey3, int xCompKey, ComboBox CmbTypes, string xLevel, string xCompName, TextBox txtCompDef1, TextBox txtCompDef2, TextBox txtCompDef3,
            TextBox txtCompDef4, TextBox txtCompDef5, TextBox txtCompDef6, TextBox txtCompDef7, TextBox txtCompDef8, TextBox txtCompDef9, TextBox txtCompDef10,
            CheckBox CHKCondition, TextBox txtCondition, int xTypeNo)
        {
            try
            {
                KXBuildDef xGr = KXBuildDefs.GetById(xKey3);
                if (CmbTypes.SelectedIndex == -1 || xGr == null || xGr.xCMDType != "ComponentDefGroup") { MessageBox.Show("Select Component Group", "CalQuan"); return false; }
                return xSave(KXBuildDefs.GetNewID6(xKey3), KXBuildDefs.GetNewSeqNo(), xCompKey, xLevel, xCompName,
                    new[] { txtCompDef1, txtCompDef2, txtCompDef3, txtCompDef4, txtCompDef5, txtCompDef6, txtCompDef7, txtCompDef8, txtCompDef9, txtCompDef10 },
                    CHKCondition, txtCondition, xTypeNo, false);
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Replaces component xBDKey, keeping its key, sequence number and sub-groups.
        /// </summary>
        internal static bool CompDefUpdate(int xCompKey, ComboBox CmbTypes, string xLevel, string xCompName, TextBox txtCompDef1, TextBox txtCompDef2, TextBox txtCompDef3,
            TextBox txtCompDef4, TextBox txtCompDef5, TextBox txtCompDef6, TextBox txtCompDef7, TextBox txtCompDef8, TextBox txtCompDef9, TextBox txtCompDef10,
            CheckBox CHKCondition, TextBox txtCondition, int xTypeNo, int xBDKey, int xSeqNo)
        {
            try
            {
                if (CmbTypes.SelectedIndex == -1) { return false; }
                return xSave(xBDKey, xSeqNo, xCompKey, xLevel, xCompName,
                    new[] { txtCompDef1, txtCompDef2, txtCompDef3, txtCompDef4, txtCompDef5, txtCompDef6, txtCompDef7, txtCompDef8, txtCompDef9, txtCompDef10 },
                    CHKCondition, txtCondition, xTypeNo, true);
            }
            catch (Exception) { return false; }
        }

        private static bool xSave(int xKey, int xSeqNo, int xCompKey, string xLevel, string xCompName, TextBox[] xTxt, CheckBox CHKCondition, TextBox txtCondition, int xTypeNo, bool xUpdate)
        {
            string[] xV = Enumerable.Repeat("0", 14).ToArray();
            string xName = xTxt[0].Text.Trim();
            if (xName == "") { MessageBox.Show("Enter Name", "CalQuan"); return false; }
            if (xLevel == "Dwg Block")
            {
                // A drawing block keeps the block file in V2 and fields 2 to 7 in V3 to V8.
                if (!KXBuildDefs.PointExists(xTxt[1].Text.Trim(), false)) { MessageBox.Show("InValid Ins Point", "CalQuan"); return false; }
                xV[0] = "Dwg Block"; xV[1] = xCompName;
                for (int i = 1; i < 7; i++) { xV[i + 1] = xTxt[i].Text.Trim() == "" ? "0" : xTxt[i].Text.Trim(); }
            }
            else
            {
                gKXGeneral xEntity = KXComponents.mComponents.Find(p => p.xId == xCompKey);
                if (xEntity == null) { MessageBox.Show("Select Component", "CalQuan"); return false; }
                string[] xFlags = { xEntity.xV101, xEntity.xV102, xEntity.xV103, xEntity.xV104, xEntity.xV105, xEntity.xV106, xEntity.xV107, xEntity.xV108, xEntity.xV109, xEntity.xV110 };
                string[] xCaps = { xEntity.xV01, xEntity.xV02, xEntity.xV03, xEntity.xV04, xEntity.xV05, xEntity.xV06, xEntity.xV07, xEntity.xV08, xEntity.xV09, xEntity.xV010 };
                xV[0] = xCompKey.ToString();
                // The component's own level goes under the side group of field 2 (Left 103, Right
                // 104, none Main 102) when it does not exist yet.
                int xGroup = xTxt[1].Text == "Left" ? 103 : (xTxt[1].Text == "Right" ? 104 : 102);
                if (!KXLevels.NameExists(xName)) { KXLevels.Add(xName, "SOLID", "LW_BYLAYER", xGroup, false, true, -16777216); }
                xV[1] = KXLevels.GetNoByName(xName).ToString();
                for (int i = 1; i < 10; i++)
                {
                    string xText = xTxt[i].Text.Trim();
                    if (xCaps[i] == "-") { continue; }
                    if (xText == "") { MessageBox.Show("Enter " + xCaps[i].Trim(), "CalQuan"); return false; }
                    string xOut;
                    if (!xToStored(xFlags[i], xText, out xOut)) { MessageBox.Show("InValid " + xCaps[i].Trim() + " : " + xText, "CalQuan"); return false; }
                    xV[i + 1] = xOut;
                }
                if (mSelfBuilt.Contains(xV[0])) { xV[13] = "1"; }
            }
            string xCond = (CHKCondition.Checked && txtCondition.Text.Trim() != "") ? txtCondition.Text.Trim() : "-";
            if (xUpdate) { KXBuildDefs.DeleteByBDKey(xKey); }
            KXBuildDefs.Add(new KXBuildDef(xTypeNo, xName, xKey, "Component", xSeqNo, xV[0], xV[1], xV[2], xV[3], xV[4], xV[5], xV[6], xV[7], xV[8], xV[9], xV[10], xV[11], xV[12], xV[13], xCond));
            return true;
        }

        /// <summary>
        /// Level fields become level numbers; lists of levels (names joined by ',') become
        /// numbers joined by '-'. Other fields are kept as typed.
        /// </summary>
        private static bool xToStored(string xFlag, string xText, out string xOut)
        {
            xOut = xText;
            int xNo;
            if (xFlag == "LR" || xFlag == "LRandSeq" || xFlag == "Seq")
            {
                if (!KXLevels.GetNoByName(xText, out xNo)) { return false; }
                xOut = xNo.ToString();
            }
            else if (xFlag == "MTempSeq" || xFlag == "MTemp" || xFlag == "MTempLR")
            {
                string[] xNames = xText.Split(',');
                string[] xNos = new string[xNames.Length];
                for (int i = 0; i < xNames.Length; i++)
                {
                    if (!KXLevels.GetNoByName(xNames[i].Trim(), out xNo)) { return false; }
                    xNos[i] = xNo.ToString();
                }
                xOut = string.Join("-", xNos);
            }
            else if (xFlag == "ExPoint" && !KXBuildDefs.PointExists(xText, false))
            {
                return false;
            }
            return true;
        }
    }
}
