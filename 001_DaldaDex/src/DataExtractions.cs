using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// One extraction definition: a group (3-character xID, xName its name) or an item of a group
    /// (xID the group's plus 3 digits) with its kind and its column list.
    /// </summary>
    [Serializable()]
    public class KXDataExtraction
    {
        public string xID;
        public string xName;
        public string xType;
        public string xDef;

        public KXDataExtraction()
        {
        }
    }

    /// <summary>
    /// The extraction definitions of frmExtractData, saved in the project's Settings folder as
    /// DataExtractions.xml. A group holds items of three kinds, each a list of sheet columns:
    /// "Level" is CH,OS1,RL1,...,OSn,RLn and fills the OGL level; "Value" is Name,CH,Value and
    /// "Difference" is Name,CH,Col1,Col2 (Col2 - Col1), both filling chainage values of the
    /// parameter Name. Rows whose CH cell is no number (e.g. the header) are skipped; "237+000"
    /// reads as 237000.
    /// </summary>
    public static class DataExtractions
    {
        const string gcFile = "DataExtractions.XML";
        static readonly string[] mTypes = { "Level", "Value", "Difference" };
        static List<KXDataExtraction> mLst = new List<KXDataExtraction>();

        public static void xXMLDeserialize()
        {
            try
            {
                mLst = KXFunctions.XMLDeSerializeList<KXDataExtraction>(gcFile);
            }
            catch (Exception) { mLst = new List<KXDataExtraction>(); }
        }

        private static void xXMLSerialize()
        {
            try
            {
                KXFunctions.XMLSerializeList(mLst, gcFile);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Groups, each with the three kinds and their items (keyed by xID, showing the columns).
        /// </summary>
        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                foreach (KXDataExtraction xG in mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xID))
                {
                    TreeNode xNode = TV.Nodes.Add(xG.xID, xG.xName);
                    foreach (string xType in mTypes)
                    {
                        TreeNode xTNode = xNode.Nodes.Add(xType, xType);
                        foreach (KXDataExtraction xI in mLst.FindAll(p => p.xID.Length == 6 && p.xID.StartsWith(xG.xID) && p.xType == xType).OrderBy(p => p.xID))
                        {
                            xTNode.Nodes.Add(xI.xID, xI.xDef);
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        public static void xPopTVDefStyles(TreeView TV)
        {
            TV.Nodes.Clear();
            TV.Nodes.Add("Value", "Value");
            TV.Nodes.Add("Difference", "Difference");
        }

        private static string xFormat(string xType)
        {
            if (xType == "Level") { return "CH,OS1,RL1,OS2,RL2.....OSn,RLn"; }
            if (xType == "Value") { return "Name,CH,Value"; }
            if (xType == "Difference") { return "Name,CH,Col1,Col2"; }
            return "-";
        }

        public static void xPopLabel(TreeView TV, Label lbl)
        {
            lbl.Text = TV.SelectedNode == null ? "-" : xFormat(TV.SelectedNode.Name);
        }

        /// <summary>
        /// Adds a group named xName and returns its key.
        /// </summary>
        public static string Add3(string xName)
        {
            List<int> xIds = mLst.FindAll(p => p.xID.Length == 3).Select(p => Convert.ToInt32(p.xID)).ToList();
            string xID = (xIds.Count == 0 ? 101 : xIds.Max() + 1).ToString();
            mLst.Add(new KXDataExtraction { xID = xID, xName = xName, xType = "-", xDef = "-" });
            xXMLSerialize();
            return xID;
        }

        /// <summary>
        /// Adds an item of kind xType with the column list xDef to group xID3.
        /// </summary>
        public static string Add6(string xID3, string xType, string xDef)
        {
            List<int> xIds = mLst.FindAll(p => p.xID.Length == 6 && p.xID.StartsWith(xID3)).Select(p => Convert.ToInt32(p.xID.Substring(3))).ToList();
            string xID = xID3 + (xIds.Count == 0 ? 101 : xIds.Max() + 1).ToString("000");
            mLst.Add(new KXDataExtraction { xID = xID, xName = xType, xType = xType, xDef = xDef });
            xXMLSerialize();
            return xID;
        }

        /// <summary>
        /// Adds the columns typed in txtDef to the group selected in TV, as the kind selected there
        /// (or, with a group selected, the style selected in TVDefStyle), after checking that
        /// they fit the kind's layout.
        /// </summary>
        public static void AddCol(TreeView TV, TreeView TVDefStyle, TextBox txtDef)
        {
            try
            {
                if (TV.SelectedNode == null) { return; }
                TreeNode xNode = TV.SelectedNode;
                while (xNode.Level > 0) { xNode = xNode.Parent; }
                string xType = TV.SelectedNode.Level == 1 ? TV.SelectedNode.Name : (TV.SelectedNode.Level == 2 ? TV.SelectedNode.Parent.Name : (TVDefStyle.SelectedNode == null ? "" : TVDefStyle.SelectedNode.Name));
                string[] xParts = txtDef.Text.Split(',').Select(p => p.Trim()).ToArray();
                bool xOK = xType == "Level" ? (xParts.Length >= 3 && xParts.Length % 2 == 1 && xParts.All(p => xColIndex(p) >= 0))
                    : xType == "Value" ? (xParts.Length == 3 && xParts[0] != "" && xParts.Skip(1).All(p => xColIndex(p) >= 0))
                    : xType == "Difference" && xParts.Length == 4 && xParts[0] != "" && xParts.Skip(1).All(p => xColIndex(p) >= 0);
                if (!xOK) { MessageBox.Show("InValid Definition, Format : " + xFormat(xType), "CalQuan"); return; }
                string xID = Add6(xNode.Name, xType, string.Join(",", xParts));
                xPopTV(TV);
                TreeNode[] xFound = TV.Nodes.Find(xID, true);
                if (xFound.Length > 0) { TV.SelectedNode = xFound[0]; }
                txtDef.Text = "";
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Deletes the item selected in TV.
        /// </summary>
        public static void Delete6(TreeView TV)
        {
            if (TV.SelectedNode == null || TV.SelectedNode.Level != 2) { return; }
            mLst.RemoveAll(p => p.xID == TV.SelectedNode.Name);
            xXMLSerialize();
            xPopTV(TV);
        }

        public static void DelGrp(string xID3)
        {
            if (string.IsNullOrEmpty(xID3)) { return; }
            mLst.RemoveAll(p => p.xID.StartsWith(xID3));
            xXMLSerialize();
        }

        /// <summary>
        /// Lists every definition on the sheet "Definitions" of the open workbook, replacing it.
        /// </summary>
        public static void PopDef(IWorkbook xWB)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets["Definitions"] ?? xWB.Worksheets.Add("Definitions");
                xWS.GetUsedRange().Clear();
                xWS.Rows[0][0].Value = "Group"; xWS.Rows[0][1].Value = "Kind"; xWS.Rows[0][2].Value = "Columns"; xWS.Rows[0][3].Value = "Layout";
                int r = 1;
                foreach (KXDataExtraction xI in mLst.FindAll(p => p.xID.Length == 6).OrderBy(p => p.xID))
                {
                    KXDataExtraction xG = mLst.Find(p => p.xID == xI.xID.Substring(0, 3));
                    xWS.Rows[r][0].Value = xG == null ? "-" : xG.xName;
                    xWS.Rows[r][1].Value = xI.xType;
                    xWS.Rows[r][2].Value = xI.xDef;
                    xWS.Rows[r][3].Value = xFormat(xI.xType);
                    r++;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Reads the levels of item xID6 from the sheet into the OGL level (102101), replacing it
        /// at each chainage read.
        /// </summary>
        public static void ExtractLevel(string xID6, Worksheet xWS)
        {
            try
            {
                KXDataExtraction xI = mLst.Find(p => p.xID == xID6);
                if (xI == null || xI.xType != "Level") { return; }
                int[] xCols = xI.xDef.Split(',').Select(p => xColIndex(p.Trim())).ToArray();
                List<KXPoint> xPts = new List<KXPoint>();
                int xLast = xWS.GetUsedRange().BottomRowIndex;
                for (int r = 0; r <= xLast; r++)
                {
                    double xCH;
                    if (!xGetNumber(xWS, r, xCols[0], out xCH)) { continue; }
                    for (int k = 1; k + 1 < xCols.Length; k += 2)
                    {
                        double xOS, xRL;
                        if (xGetNumber(xWS, r, xCols[k], out xOS) && xGetNumber(xWS, r, xCols[k + 1], out xRL)) { xPts.Add(new KXPoint(102101, 0, true, xPts.Count + 1, "0", "0", xOS, xCH, xRL, xOS, xCH)); }
                    }
                }
                if (xPts.Count == 0) { MessageBox.Show("No Data Found", "CalQuan"); return; }
                KXLevels.SaveReadData(xPts, 102101, true, true, false);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Reads every Value and Difference item of group xID3 into chainage values of its
        /// parameter, creating the parameter when missing (values under Y, differences under dx).
        /// </summary>
        public static void ExtractParams(string xID3, Worksheet xWS)
        {
            try
            {
                int xLast = xWS.GetUsedRange().BottomRowIndex;
                foreach (KXDataExtraction xI in mLst.FindAll(p => p.xID.Length == 6 && p.xID.StartsWith(xID3) && p.xType != "Level"))
                {
                    string[] xParts = xI.xDef.Split(',').Select(p => p.Trim()).ToArray();
                    string xName = xParts[0];
                    int[] xCols = xParts.Skip(1).Select(p => xColIndex(p)).ToArray();
                    KXParameters.CreateIfReqd(xName, "Variable", xI.xType == "Value" ? 102 : 103, 0);
                    for (int r = 0; r <= xLast; r++)
                    {
                        double xCH, xV1, xV2 = 0;
                        if (!xGetNumber(xWS, r, xCols[0], out xCH) || !xGetNumber(xWS, r, xCols[1], out xV1)) { continue; }
                        if (xI.xType == "Difference" && !xGetNumber(xWS, r, xCols[2], out xV2)) { continue; }
                        KXParamChValues.Add(xCH, xName, xI.xType == "Value" ? xV1 : Math.Round(xV2 - xV1, 4), false);
                    }
                }
                KXParamChValues.xSerialize();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Column letters to a 0-based index: A is 0, Z 25, AA 26; -1 when they are no letters.
        /// </summary>
        private static int xColIndex(string xCol)
        {
            if (string.IsNullOrEmpty(xCol) || !xCol.All(char.IsLetter)) { return -1; }
            int n = 0;
            foreach (char c in xCol.ToUpperInvariant()) { n = n * 26 + (c - 'A' + 1); }
            return n - 1;
        }

        private static bool xGetNumber(Worksheet xWS, int r, int c, out double xValue)
        {
            string xText = xWS.Rows[r][c].Value.ToString().Replace("+", "");
            return double.TryParse(xText, NumberStyles.Float, CultureInfo.CurrentCulture, out xValue) || double.TryParse(xText, NumberStyles.Float, CultureInfo.InvariantCulture, out xValue);
        }
    }
}
