using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Holds the text styles of the drawing set-up in one static list, the list that KXSettings
    /// saves as mFonts. Set-up rows name their style in xID, by name (older files by number), and
    /// every item has a default style named "KX-...". A prefix, suffix or layer of "-" means none.
    /// </summary>
    public static class gFonts
    {
        static List<gFont> mLst = new List<gFont>();

        /// <summary>
        /// The default styles, one per drawing item; vertical texts stand at 90 degrees.
        /// </summary>
        static readonly string[] mDefaults = { "KX-General", "KX-Linear", "KX-Hor Width", "KX-% Slope", "KX-Side-Slope", "KX-Leader", "KX - Leader",
            "KX-Verticals", "KX - Verticals", "KX-Variable", "KX-BTR", "KX-TTR", "KX-Data Block Area", "KX-Cut-Width", "KX-RL Chart", "KX-ASD", "KX-ASDLoops" };

        /// <summary>
        /// xWithDefaults adds the missing default styles first; saving takes the list as it is.
        /// </summary>
        public static List<gFont> GetList(bool xWithDefaults = true)
        {
            if (xWithDefaults) { LoadDefaults(); }
            return mLst;
        }

        public static void AddRange(List<gFont> xEntity, bool xClr = false)
        {
            try
            {
                if (xClr) { mLst.Clear(); }
                if (xEntity != null) { mLst.AddRange(xEntity); }
            }
            catch (Exception) { }
        }

        public static void Clear()
        {
            mLst.Clear();
        }

        /// <summary>
        /// Adds each default style that is missing by name, so calling it again adds nothing.
        /// </summary>
        public static void LoadDefaults()
        {
            try
            {
                foreach (string xName in mDefaults)
                {
                    if (mLst.Exists(p => p.xName == xName)) { continue; }
                    double xOri = xName.Contains("Verticals") ? 90 : 0;
                    mLst.Add(new gFont(xGetNewNo(), xName, 0.2, xOri, 0, 0, "0.000", "Center", "Bot", -16777216, "-", "-", "-", ":"));
                }
            }
            catch (Exception) { }
        }

        private static string xGetNewNo()
        {
            int xMax = 0;
            foreach (gFont xF in mLst)
            {
                int xNo;
                if (int.TryParse(xF.xNo, out xNo) && xNo > xMax) { xMax = xNo; }
            }
            return (xMax + 1).ToString();
        }

        public static bool CheckFontName(string xName)
        {
            return mLst.Exists(p => p.xName == xName);
        }

        public static gFont GetByID(string xNo)
        {
            return mLst.Find(p => p.xNo == xNo);
        }

        public static bool GetByID(string xNo, out gFont xFont)
        {
            xFont = GetByID(xNo);
            return xFont != null;
        }

        /// <summary>
        /// The style with this name (or, in older files, this number); null when there is none.
        /// </summary>
        public static gFont GetByName(string xName)
        {
            return mLst.Find(p => p.xName == xName) ?? mLst.Find(p => p.xNo == xName);
        }

        public static bool GetByName(string xName, out gFont xFont)
        {
            xFont = mLst.Find(p => p.xName == xName);
            return xFont != null;
        }

        /// <summary>
        /// The style a set-up row names (by name, or by number in older files); when it is gone,
        /// the item's default style xDefault, and failing that a new style with default values.
        /// </summary>
        public static gFont GetByName(string xName, string xDefault)
        {
            try
            {
                gFont xFont = mLst.Find(p => p.xName == xName) ?? mLst.Find(p => p.xNo == xName) ?? mLst.Find(p => p.xName == xDefault);
                if (xFont != null) { return xFont; }
                return new gFont("0", xDefault, 0.2, 0, 0, 0, "0.000", "Center", "Bot", -16777216, "-", "-", "-", ":");
            }
            catch (Exception) { return new gFont(); }
        }

        /// <summary>
        /// The style name for a set-up row's xID; an unknown xID is shown as it is.
        /// </summary>
        public static string GetName(string xID)
        {
            gFont xFont = mLst.Find(p => p.xNo == xID) ?? mLst.Find(p => p.xName == xID);
            return xFont == null ? xID : xFont.xName;
        }

        public static void xDelete(string xNo)
        {
            try
            {
                mLst.RemoveAll(p => p.xNo == xNo);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Nodes are keyed by the style number and show its name, in number order.
        /// </summary>
        public static void PopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                foreach (gFont xF in mLst.OrderBy(p => { int n; return int.TryParse(p.xNo, out n) ? n : int.MaxValue; }))
                {
                    TV.Nodes.Add(xF.xNo, xF.xName);
                }
            }
            catch (Exception) { }
        }

        public static void PopPrecision(ComboBox Cmb)
        {
            Cmb.Items.Clear();
            Cmb.Items.AddRange(new object[] { "0", "0.0", "0.00", "0.000", "0.0000" });
        }

        /// <summary>
        /// The alignment words that the drawing code tests.
        /// </summary>
        public static void PopTextAlignment(ComboBox CmbHorAln, ComboBox CmbVerAln)
        {
            CmbHorAln.Items.Clear();
            CmbHorAln.Items.AddRange(new object[] { "Left", "Center", "Right" });
            CmbVerAln.Items.Clear();
            CmbVerAln.Items.AddRange(new object[] { "Bot", "Center", "Top" });
        }

        /// <summary>
        /// Saves the style named in txtName: an existing style of that name is updated, otherwise
        /// a new one is added. Numbers that do not parse are kept as 0. The tree is filled again
        /// with the saved style selected.
        /// </summary>
        public static void xSave(TreeView TV, TextBox txtName, TextBox txtSize, TextBox txtOritentation, TextBox txtdX, TextBox txtdY, TextBox txtLayer, TextBox txtPrefix, TextBox txtSuffix, TextBox txtSeprator, ComboBox CmbPrecision, ComboBox CmbHorAln, ComboBox CmbVerAln, int xColorIndex)
        {
            try
            {
                string xName = txtName.Text.Trim();
                if (xName == "") { MessageBox.Show("Enter Font Name", "CalQuan"); return; }
                double xSize, xOri, xdX, xdY;
                double.TryParse(txtSize.Text, out xSize);
                double.TryParse(txtOritentation.Text, out xOri);
                double.TryParse(txtdX.Text, out xdX);
                double.TryParse(txtdY.Text, out xdY);
                gFont xFont = mLst.Find(p => p.xName == xName);
                if (xFont == null)
                {
                    xFont = new gFont { xNo = xGetNewNo(), xName = xName };
                    mLst.Add(xFont);
                }
                xFont.Size = xSize; xFont.Oritentation = xOri; xFont.dX = xdX; xFont.dY = xdY;
                xFont.Precision = CmbPrecision.Text; xFont.HorAln = CmbHorAln.Text; xFont.VerAln = CmbVerAln.Text;
                xFont.Color = xColorIndex;
                xFont.Layer = xNone(txtLayer.Text); xFont.Prefix = xNone(txtPrefix.Text); xFont.Suffix = xNone(txtSuffix.Text);
                xFont.Seprator = txtSeprator.Text;
                PopTV(TV);
                TV.SelectedNode = TV.Nodes[xFont.xNo];
            }
            catch (Exception) { }
        }

        private static string xNone(string xText)
        {
            return xText.Trim() == "" ? "-" : xText;
        }

        /// <summary>
        /// Colours saved as palette indices (zero or more) become ARGB, as in KXLevels.UpDateColor.
        /// </summary>
        public static void xUpDateColor()
        {
            try
            {
                foreach (gFont xF in mLst.FindAll(p => p.Color >= 0 && p.Color <= short.MaxValue))
                {
                    xF.Color = KXFunctions.xGetARGBColor(Convert.ToInt16(xF.Color));
                }
            }
            catch (Exception) { }
        }
    }
}
