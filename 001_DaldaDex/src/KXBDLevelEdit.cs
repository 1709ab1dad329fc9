using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// The level-edit tab of frmBD. A level command is a row of a ProcessLevelGroup: xCMDType is
    /// the command, xBDName the name shown in field 1, and fields 2 to 10 are V2 to V10 as the
    /// level processor in KXEngine reads them. Level fields show level names and store level
    /// numbers; fields a command does not use store "0".
    /// </summary>
    class KXBDLevelEdit
    {
        /// <summary>
        /// Caption and kind of fields 2 to 10 per command. Kinds: LR a level, X/Y/dx/dy/Sl a
        /// parameter or number, EP an existing point, EPs a comma list of points, T:a|b a choice
        /// cycled by double-click, "-" plain text; an empty entry hides the field.
        /// </summary>
        static readonly Dictionary<string, string[]> mFields = new Dictionary<string, string[]>
        {
            { "Copy Level", new[] { "Level|LR", "New Level|LR", "dx|dx", "dy|dy", "Copy Style|T:Always|IfExists", "", "", "", "" } },
            { "Trim Level", new[] { "Level|LR", "Trim Option|T:Left Edge|Right Edge|Left Toe|Right Toe|Left InterSection|Right InterSection", "Level 2|LR", "Edge / Distance|X", "", "", "", "", "" } },
            { "Trim By Edge", new[] { "Level|LR", "Side|T:Left|Right", "", "Edge OS|X", "", "", "", "", "" } },
            { "Trim By Toe", new[] { "Level|LR", "Side|T:Left|Right", "Toe Level|LR", "Distance From Toe|dx", "", "", "", "", "" } },
            { "Trim By Int", new[] { "Level|LR", "Side|T:Left|Right", "Cutting Level|LR", "Cut Style|T:Inner|Outer", "", "", "", "", "" } },
            { "Trim By Entity", new[] { "Level To Trim|LR", "Cutting Level|LR", "Side|T:Left|Right", "Trim Style|T:Inner|Outer", "", "", "", "", "" } },
            { "Mix Level", new[] { "Level 1|LR", "Level 2|LR", "New Level|LR", "High / Low|T:High|Low", "Extend|T:Yes|No", "", "", "", "" } },
            { "Mix Loop", new[] { "Level 1|LR", "Level 2|LR", "New Level|LR", "Out / In|T:Out|In", "Start Point|EP", "", "", "", "" } },
            { "Delete Level", new[] { "Level|LR", "", "", "", "", "", "", "", "" } },
            { "Add Point", new[] { "Level|LR", "Hor (0) / Last Slope (1)|T:0|1", "", "Offsets (Comma Sep)|-", "", "", "", "", "" } },
            { "Add Ex Point", new[] { "Level|LR", "Point|EP", "", "", "", "", "", "", "" } },
            { "Extend Level", new[] { "Level To Extend|LR", "Base Level|LR", "Slope Cut Left|Sl", "New Level|LR", "Slope Cut Right|Sl", "Slope Fill Left|Sl", "Slope Fill Right|Sl", "Append Base|T:Yes|No", "" } },
            { "Extend For Toe", new[] { "Side|T:Left|Right", "Level|LR", "From Point|EP", "Slope|Sl", "Extension|dx", "", "", "", "" } },
            { "Read Level", new[] { "Level|LR", "", "", "CSV File Name|-", "", "", "", "", "" } },
            { "Sort Level", new[] { "Level|LR", "Direction|T:Left To Right|Right To Left", "", "", "", "", "", "", "" } },
        };

        /// <summary>
        /// Field xNo (2 to 10) of the command: its caption and kind, or null when unused.
        /// </summary>
        private static string[] xField(string xCmd, int xNo)
        {
            string[] xF;
            if (!mFields.TryGetValue(xCmd ?? "", out xF) || xF[xNo - 2] == "") { return null; }
            string xS = xF[xNo - 2];
            int i = xS.IndexOf('|');
            return new[] { xS.Substring(0, i), xS.Substring(i + 1) };
        }

        internal static void PopLabels(TreeView TV, Label lblLE2, Label lblLE3, Label lblLE4, Label lblLE5, Label lblLE6, Label lblLE7, Label lblLE8, Label lblLE9, Label lblLE10,
            TextBox txtLE1, TextBox txtLE2, TextBox txtLE3, TextBox txtLE4, TextBox txtLE5, TextBox txtLE6, TextBox txtLE7, TextBox txtLE8, TextBox txtLE9, TextBox txtLE10,
            CheckBox CHKCondition, TextBox txtCondition)
        {
            try
            {
                string xCmd = TV.SelectedNode.Text;
                Label[] xLbl = { lblLE2, lblLE3, lblLE4, lblLE5, lblLE6, lblLE7, lblLE8, lblLE9, lblLE10 };
                TextBox[] xTxt = { txtLE2, txtLE3, txtLE4, txtLE5, txtLE6, txtLE7, txtLE8, txtLE9, txtLE10 };
                txtLE1.Text = "";
                CHKCondition.Checked = false; txtCondition.Text = "";
                for (int i = 0; i < xTxt.Length; i++)
                {
                    string[] xF = xField(xCmd, i + 2);
                    xTxt[i].Text = "";
                    xLbl[i].Visible = xF != null; xTxt[i].Visible = xF != null;
                    xLbl[i].Text = xF == null ? "" : xF[0];
                    // A choice field starts at its first option.
                    if (xF != null && xF[1].StartsWith("T:")) { xTxt[i].Text = xF[1].Substring(2).Split('|')[0]; }
                }
            }
            catch (Exception) { }
        }

        private static void xDoubleClick(string xCmd, int xNo, TextBox txt)
        {
            try
            {
                string[] xF = xField(xCmd, xNo);
                if (xF == null) { return; }
                string xKind = xF[1];
                if (xKind == "LR")
                {
                    frmKXPLineLR frm = new frmKXPLineLR();
                    frm.ShowDialog(); frm.Dispose();
                    if (!CQBVar.Misc.Cancel) { txt.Text = CQBVar.KX.LineName; }
                }
                else if (xKind == "EP" || xKind == "EPs")
                {
                    frmKXExistingPoints frm = new frmKXExistingPoints(false);
                    frm.ShowDialog(); frm.Dispose();
                    if (CQBVar.Misc.Cancel) { return; }
                    txt.Text = (xKind == "EPs" && txt.Text.Trim() != "") ? txt.Text + "," + CQBVar.KX.Point : CQBVar.KX.Point;
                }
                else if (xKind.StartsWith("T:"))
                {
                    // Steps to the next option, back to the first after the last.
                    string[] xOpt = xKind.Substring(2).Split('|');
                    int i = Array.IndexOf(xOpt, txt.Text);
                    txt.Text = xOpt[(i + 1) % xOpt.Length];
                }
                else if (xKind != "-")
                {
                    CQBVar.KX.ParameterFlag = xKind;
                    KXFunctions.ShowFrmCV();
                    if (!CQBVar.Misc.Cancel) { txt.Text = CQBVar.KX.ConVarName; }
                }
            }
            catch (Exception) { }
        }

        internal static void txt2_MouseDoubleClick(string xCmd, TextBox txt) { xDoubleClick(xCmd, 2, txt); }
        internal static void txt3_MouseDoubleClick(string xCmd, TextBox txt) { xDoubleClick(xCmd, 3, txt); }
        internal static void txt4_MouseDoubleClick(string xCmd, TextBox txt) { xDoubleClick(xCmd, 4, txt); }
        internal static void txt5_MouseDoubleClick(string xCmd, TextBox txt) { xDoubleClick(xCmd, 5, txt); }
        internal static void txt6_MouseDoubleClick(string xCmd, TextBox txt) { xDoubleClick(xCmd, 6, txt); }
        internal static void txt7_MouseDoubleClick(string xCmd, TextBox txt) { xDoubleClick(xCmd, 7, txt); }
        internal static void txt8_MouseDoubleClick(string xCmd, TextBox txt) { xDoubleClick(xCmd, 8, txt); }
        internal static void txt9_MouseDoubleClick(string xCmd, TextBox txt) { xDoubleClick(xCmd, 9, txt); }
        internal static void txt10_MouseDoubleClick(string xCmd, TextBox txt) { xDoubleClick(xCmd, 10, txt); }

        /// <summary>
        /// Saves the command selected in TV. A new command goes into the group selected in the
        /// build tree (xHoldName is its node key), which must be a level group; an update replaces
        /// row xKeyIn and keeps SeqNo. xKeyOut returns the key; false means nothing was saved.
        /// </summary>
        internal static bool SaveLevelEdit(string xHoldName, TreeView TV, TextBox txtLE1, TextBox txtLE2, TextBox txtLE3, TextBox txtLE4, TextBox txtLE5, TextBox txtLE6,
            TextBox txtLE7, TextBox txtLE8, TextBox txtLE9, TextBox txtLE10, CheckBox CHKCondition, TextBox txtCondition, int xTypeNo, bool xUpdate, int xKeyIn, out int xKeyOut, int SeqNo)
        {
            xKeyOut = 0;
            try
            {
                if (TV.SelectedNode == null) { MessageBox.Show("Select Level Command", "CalQuan"); return false; }
                string xCmd = TV.SelectedNode.Text;
                TextBox[] xTxt = { txtLE2, txtLE3, txtLE4, txtLE5, txtLE6, txtLE7, txtLE8, txtLE9, txtLE10 };
                string[] xV = new string[9];
                for (int i = 0; i < xTxt.Length; i++)
                {
                    string[] xF = xField(xCmd, i + 2);
                    string xText = xTxt[i].Text.Trim();
                    if (xF == null) { xV[i] = "0"; continue; }
                    if (xText == "") { MessageBox.Show("Enter " + xF[0], "CalQuan"); return false; }
                    if (xF[1] == "LR")
                    {
                        int xNo;
                        if (!KXLevels.GetNoByName(xText, out xNo)) { MessageBox.Show("InValid Level : " + xText, "CalQuan"); return false; }
                        xV[i] = xNo.ToString();
                    }
                    else if ((xF[1] == "X" || xF[1] == "Y" || xF[1] == "dx" || xF[1] == "dy" || xF[1] == "Sl") && !KXParameters.IsParameterOrValue(xText))
                    {
                        MessageBox.Show("InValid " + xF[0], "CalQuan"); return false;
                    }
                    else if (xF[1] == "EP" && !KXBuildDefs.PointExists(xText, false))
                    {
                        MessageBox.Show("InValid Point", "CalQuan"); return false;
                    }
                    else { xV[i] = xText; }
                }
                int xKey = xKeyIn;
                if (!xUpdate)
                {
                    string xGroup = xHoldName.Length > 6 ? xHoldName.Substring(0, 7) : xHoldName.Substring(0, 3);
                    KXBuildDef xGr = KXBuildDefs.GetById(xGroup);
                    if (xGr == null || xGr.xCMDType != "ProcessLevelGroup") { MessageBox.Show("Select Level Edit Group", "CalQuan"); return false; }
                    xKey = xGroup.Length == 7 ? KXBuildDefs.GetNewID10(xGr.xBDKey) : KXBuildDefs.GetNewID6(xGr.xBDKey);
                    SeqNo = KXBuildDefs.GetNewSeqNo();
                }
                // Field 1 is the automatic name: the command and its first level.
                txtLE1.Text = xCmd + " : " + (xField(xCmd, 2) != null && xField(xCmd, 2)[1] == "LR" ? txtLE2.Text.Trim() : txtLE3.Text.Trim());
                string xCond = (CHKCondition.Checked && txtCondition.Text.Trim() != "") ? txtCondition.Text.Trim() : "-";
                // "Trim By Entity" reads its side from V1; the others leave V1 unused.
                string xV1 = xCmd == "Trim By Entity" ? xV[2] : "-";
                if (xUpdate) { KXBuildDefs.DeleteByBDKey(xKey); }
                KXBuildDefs.Add(new KXBuildDef(xTypeNo, txtLE1.Text, xKey, xCmd, SeqNo, xV1, xV[0], xV[1], xV[2], xV[3], xV[4], xV[5], xV[6], xV[7], xV[8], "0", "0", "0", "0", xCond));
                xKeyOut = xKey;
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Shows a saved level command: selects its command (which clears the fields through
        /// PopLabels), then fills the fields with level names in place of numbers.
        /// </summary>
        internal static void PopInReverse(KXBuildDef xBD, TreeView TV, TextBox txtLE1, TextBox txtLE2, TextBox txtLE3, TextBox txtLE4, TextBox txtLE5, TextBox txtLE6,
            TextBox txtLE7, TextBox txtLE8, TextBox txtLE9, TextBox txtLE10, CheckBox CHKCondition, TextBox txtCondition)
        {
            try
            {
                if (xBD == null) { return; }
                TreeNode[] xNode = TV.Nodes.Find(xBD.xCMDType, false);
                if (xNode.Length > 0) { TV.SelectedNode = xNode[0]; }
                TextBox[] xTxt = { txtLE2, txtLE3, txtLE4, txtLE5, txtLE6, txtLE7, txtLE8, txtLE9, txtLE10 };
                string[] xV = { xBD.V2, xBD.V3, xBD.V4, xBD.V5, xBD.V6, xBD.V7, xBD.V8, xBD.V9, xBD.V10 };
                txtLE1.Text = xBD.xBDName;
                for (int i = 0; i < xTxt.Length; i++)
                {
                    string[] xF = xField(xBD.xCMDType, i + 2);
                    if (xF == null) { continue; }
                    xTxt[i].Text = xF[1] == "LR" ? KXLevels.GetNameByNo(xV[i]) : xV[i];
                }
                CHKCondition.Checked = xBD.xCondition != "-";
                txtCondition.Text = xBD.xCondition == "-" ? "" : xBD.xCondition;
            }
            catch (Exception) { }
        }
    }
}
