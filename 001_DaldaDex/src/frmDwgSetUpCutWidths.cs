/*
 * Edits the cut-width entries of a drawing set-up type and previews them on a cross-section
 * drawing. The user picks a type in CmbType, and that choice sets the static mTypeNo through xPop.
 * PopTV1 then lists that type's records whose EntKey begins with 122, and selecting one loads its
 * two levels, margin and font into the editing controls through RePopCutFillWidth. Save builds a
 * KXDwgDetails record under a fresh key from GetChildEntKey and Delete removes one by key; both
 * relist the entries and call xDrawCS, which regenerates the section DXF and reloads it in VD
 * while keeping the current view. The chosen type name is kept in the user registry for the next
 * load.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using vdControls;
using MiviTro.Geometry;
using MiviTro.Professional.ActionUtilities;
using MiviTro.Professional.Control;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;

namespace DaldaDex
{
    /// <summary>
    /// Window with the type picker and entry list on the left, the two level trees and buttons at
    /// top right, and the VD drawing control below them.
    /// </summary>
    public class frmDwgSetUpCutWidths : Form
    {
        /// <summary>
        /// Type number that filters every DwgDetails query here; it is assigned only in xPop. Being
        /// static, it is shared by all instances of this form.
        /// </summary>
        static short mTypeNo;
        /// <summary>
        /// VD's active document, captured on load and passed to KXDwg.DrawCSSingle.
        /// </summary>
        static vdDocument mDocument;
        /// <summary>
        /// Font stored with the next saved record. A selected entry or the font dialog changes it,
        /// and it falls back to this default whenever an entry is selected or its stored font fails
        /// gFonts.CheckFontName.
        /// </summary>
        static string mCurFontName = "KX-Cut-Width";
        /// <summary>
        /// Fixed value passed into every saved record.
        /// </summary>
        static string mLinItem = "Dist";

        /// <summary>
        /// Owns the designer components created with it, including MSPopUpVD.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// One root node per saved cut-width entry; each node's Name is the record's EntKey as
        /// text.
        /// </summary>
        private TreeView TV;
        private ContextMenuStrip MSPopUpVD;
        private ToolStripMenuItem MSVDPan;
        private ToolStripMenuItem MSVDZoomW;
        private ToolStripMenuItem MSVDZoomAll;
        private ToolStripMenuItem MSVDZoomIn;
        private ToolStripMenuItem MSVDZoomOut;
        private Button btnDelete;
        private Button btnExit;
        private ComboBox CmbType;
        private Label lblType;
        private vdFramedControl VD;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private SplitContainer splitContainer61;
        /// <summary>
        /// Level tree for the first level of a pair; only a child node (Level above 0) is accepted
        /// on save.
        /// </summary>
        private TreeView TVCutWidthLv1;
        private Label label20;
        private SplitContainer splitContainer62;
        private TreeView TVCutWidthLv2;
        private Label label21;
        private TextBox txtCutWidthMargin;
        private Label label22;
        private Button btnCutWidthFont;
        private Label lblCutWidthFont;
        private Button btnCutWidthSave;

        public frmDwgSetUpCutWidths()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any exception stops the remaining load steps without a message.
        /// </summary>
        private void frmDwgSetUp_Load(object sender, EventArgs e)
        {
            try
            {
                // Captured first because xDrawCS draws into mDocument further down.
                mDocument = VD.BaseControl.ActiveDocument;
                KXTypes.PopComboBox(CmbType);

                // Reads back the type name that CmbType_SelectedIndexChanged wrote; "1" is used
                // when the value is absent.
                string xx = Application.UserAppDataRegistry.GetValue("DwgSetUpType", "1").ToString();
                CQBVar.KX.TypeNo = KXTypes.GetIdFromName(xx);
                CmbType.Text = xx;
                // If the stored name matches no item, the first type is selected instead.
                if (CmbType.SelectedIndex == -1) { CmbType.SelectedIndex = 0; }
                SelectTypeName();
                PopTV1();

                // Runs after PopTV1 so that the remembered entry key can be found among TV's
                // nodes.
                LoadSettings();

                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.CommandLine, false);
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.PropertyGrid, false);
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.LayoutTab, false);
                VD.BaseControl.ActiveDocument.Palette.Background = Color.White;
                VD.BaseControl.vdMouseUp += BaseCont_MouseUp;
                // First draw, so the view zooms to the drawing's extents instead of restoring a
                // previous view.
                xDrawCS(true);

                KXLevels.PopTV(TVCutWidthLv1, false, false);
                KXLevels.PopTV(TVCutWidthLv2, false, false);

            }
            catch (Exception) { }
        }

        private void frmDwgSetUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Exceptions are swallowed so that a failed save never blocks closing.
                KXFunctions.xSaveSettings();
            }
            catch { }
        }

        /// <summary>
        /// Shared by TV and both level trees for owner-drawn node text.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            BCFunctions.TVDrawNode(sender, e);
        }

        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null) { return; }
                // Resets the font before loading, so an entry without a valid stored font shows
                // the default.
                mCurFontName = "KX-Cut-Width";
                RePopCutFillWidth(TV.SelectedNode.Name);
            }
            catch (Exception) { }
        }

        private void CmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (CmbType.SelectedIndex == -1) { return; }
                short typeNo = 1;
                // If the name does not resolve to a type id, nothing is stored and the list is
                // left as it was.
                if (!KXTypes.GetIdFromName(CmbType.Text, out typeNo)) { return; }
                Application.UserAppDataRegistry.SetValue("DwgSetUpType", CmbType.Text);
                CQBVar.KX.TypeNo = typeNo;
                // xPop resolves the name again and sets mTypeNo, which the entry list and later
                // saves depend on.
                xPop();
            }
            catch (Exception) { }
        }

        private void btnCutWidthFont_Click(object sender, EventArgs e)
        {
            try
            {
                using (frmKXFont frm = new frmKXFont(mCurFontName))
                { frm.ShowDialog(); }

                // The dialog reports a change through shared flags rather than its result. The
                // flag is cleared after use so a later cancelled dialog is not taken as a new
                // choice.
                if (CQBVar.Misc.FontUpdateStatus)
                {
                    mCurFontName = CQBVar.Misc.FontName;
                    lblCutWidthFont.Text = mCurFontName;
                    // The new font is only kept in mCurFontName; it reaches stored data when Save
                    // is pressed.
                    xDrawCS(false);
                    CQBVar.Misc.FontUpdateStatus = false;
                }
            }
            catch (Exception) { }
        }

        private void btnCutWidthSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns false when either level tree lacks a child selection; a margin that does
                // not parse is reset to "0" and the save goes ahead.
                if (!CutWidthValidation()) { return; }
                string xLeft = TVCutWidthLv1.SelectedNode.Name;
                string xRight = TVCutWidthLv2.SelectedNode.Name;
                string xMargin = txtCutWidthMargin.Text;

                // Unused value slots of the record are filled with "-".
                string xV4 = "-";
                string xV5 = "-";
                string xV6 = "-";
                string xV7 = "-";
                string xV8 = "-";
                string xV9 = "-";
                string xV10 = "-";
                string xV11 = "-";
                string xV12 = "-";
                string xV13 = "-";
                string xV14 = "-";

                // New key under parent 1221: with existing keys 122100 and 122103 this yields
                // 122104, so the key never equals a listed entry.
                int xEntKey = GetChildEntKey(1221);
                // RePopCutFillWidth reads this record back as V1 = Level1 node, V2 = Level2 node,
                // V3 = margin and xID = font.
                KXDwgDetails dd = new KXDwgDetails(xV14, xV13, xV12, xV11, xV10, xV9, xV8, xV7, xV6, xV5, xV4, xMargin, xRight, xLeft,
                    mLinItem, mCurFontName, xEntKey, mTypeNo);

                DwgDetails.AddSingle(dd);
                PopTV1();
                xDrawCS(false);
                // Selecting the new node fires TV_AfterSelect, which reloads the editing controls
                // from the saved record.
                TV.SelectedNode = TV.Nodes[dd.EntKey.ToString()];
            }
            catch (Exception) { }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null) { return; }
                string xx = TV.SelectedNode.Name;
                // Choosing No leaves the data untouched.
                if (MessageBox.Show("Do You Want To Delete ?", "PelbeLia", MessageBoxButtons.YesNo) == DialogResult.No)
                { return; }
                DeleteSelectedNodeByKey();
                PopTV1();
                xDrawCS(false);
            }
            catch (Exception) { }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Right-click opens the pan/zoom menu at the mouse position; cancel stays false so the
        /// drawing control keeps its own handling.
        /// </summary>
        private void BaseCont_MouseUp(MouseEventArgs e, ref bool cancel)
        {
            cancel = false;
            if (e.Button == MouseButtons.Right)
            {
                MSPopUpVD.Show(VD.BaseControl, new System.Drawing.Point(e.X, e.Y));
            }
        }

        private void MSVDPan_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.CommandAction.Pan();
        }

        private void MSVDZoomW_Click(object sender, EventArgs e)
        {
            // Window zoom is posted as a command so the user can pick the window in the drawing.
            VD.CommandLine.PostExecuteCommand("ZoomW");
        }

        private void MSVDZoomAll_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.ZoomExtents();
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomIn_Click(object sender, EventArgs e)
        {
            // "Zoom In" passes 0.5 and "Zoom Out" passes 2.0 to ZoomScale, each followed by a
            // redraw.
            VD.BaseControl.ActiveDocument.ZoomScale(0.5);
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomOut_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.ZoomScale(2.0);
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        /// <summary>
        /// Reselects the remembered entry (key "109" when none is stored); if no node has that key,
        /// nothing is selected.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                string xCSDetailsSelTVNode = Application.UserAppDataRegistry.GetValue("CSDetailsSelTVNode", "109").ToString();
                TV.SelectedNode = TV.Nodes[xCSDetailsSelTVNode];
                string xLRChoice = Application.UserAppDataRegistry.GetValue("PLineSeqOrLR", "PLine-Seq").ToString();
            }
            catch (Exception) { }
        }

        private void DeleteSelectedNodeByKey()
        {
            try
            {
                int xKey = Convert.ToInt32(TV.SelectedNode.Name);
                // Keys below 999 are handled as group numbers and deleted with DelByGroup; the
                // six-digit entry keys listed in TV go to DelByTypeEntKey.
                if (xKey < 999) { DwgDetails.DelByGroup(mTypeNo, xKey); }
                else { DwgDetails.DelByTypeEntKey(mTypeNo, xKey); }
                PopTV1();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Refills the type list and shows the name of CQBVar.KX.TypeNo, or the first type if that
        /// id is not found.
        /// </summary>
        private void SelectTypeName()
        {
            try
            {
                KXTypes.PopComboBox(CmbType);

                KXType ss = new KXType();
                if (KXTypes.GetById(CQBVar.KX.TypeNo, out ss)) { CmbType.Text = ss.Name; }
                else { CmbType.SelectedIndex = 0; }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Builds the base key by appending "00" (1221 becomes 122100). It takes the largest
        /// existing key of this type that starts with the parent digits, and returns that value
        /// plus one; it returns 0 on any exception.
        /// </summary>
        private int GetChildEntKey(int ParentEntKey)
        {
            try
            {
                string ChildKey = Convert.ToString(ParentEntKey) + "00";
                int xChildKey = Convert.ToInt32(ChildKey);
                List<KXDwgDetails> xList = new List<KXDwgDetails>();
                // Narrows first to keys whose first three digits match, then the loop keeps only
                // those starting with the full parent number.
                xList = DwgDetails.GetListType(mTypeNo).FindAll(p => p.EntKey.ToString().Substring(0, 3) == ChildKey.Substring(0, 3));
                if (xList == null) { return xChildKey++; }
                for (int i = 0; i < xList.Count; i++)
                {
                    if (Convert.ToString(xList[i].EntKey).StartsWith(Convert.ToString(ParentEntKey), StringComparison.Ordinal))
                    {
                        if (xChildKey < xList[i].EntKey) { xChildKey = xList[i].EntKey; }
                    }
                }
                xChildKey++;
                return xChildKey;
            }
            catch (Exception) { return 0; }
        }

        /// <summary>
        /// xFirst true zooms to extents; false saves the view centre and size beforehand and puts
        /// them back after reload, so a redraw does not move the user's view.
        /// </summary>
        private void xDrawCS(bool xFirst)
        {
            try
            {
                double xZoomSize = 1;
                gPoint xCenter = new gPoint();
                try
                {
                    if (!xFirst)
                    {
                        xCenter = VD.BaseControl.ActiveDocument.ViewCenter;
                        xZoomSize = VD.BaseControl.ActiveDocument.ViewSize;
                    }
                }
                catch (Exception) { }

                double xCurKM = KXChainages.CurKM;
                VD.CommandLine.History.Clear();
                // Strips names containing "-CP-" from the list KXCS returns before the section is
                // drawn again.
                KXCS.GetPointNames().RemoveAll(p => p.Contains("-CP-"));

                // If drawing fails, the previously loaded drawing stays on screen.
                if (!KXDwg.DrawCSSingle(mDocument, false, false)) { return; }
                // File name uses the current chainage padded to seven digits: CurKM 1234 gives
                // CS-0001234.dxf under the project's DWGCS folder.
                string xFileName = CQBVar.Path.Drive + CQBVar.PrjName + @"\DWGCS\" + "CS-" + String.Format("{0:0000000}", xCurKM) + ".dxf";
                VD.BaseControl.ActiveDocument.Open(xFileName);
                // The white background is applied again after the file is opened.
                VD.BaseControl.ActiveDocument.Palette.Background = Color.White;
                if (xFirst) { VD.BaseControl.ActiveDocument.ZoomExtents(); }
                else
                {
                    VD.BaseControl.ActiveDocument.ViewCenter = xCenter;
                    VD.BaseControl.ActiveDocument.ViewSize = xZoomSize;
                }
                VD.BaseControl.ActiveDocument.Redraw(true);
            }
            catch (Exception) { }
        }

        private void xPop()
        {
            try
            {
                // Sets mTypeNo through the out argument; when the name is not found, the list is
                // not rebuilt.
                if (!KXTypes.GetIdFromName(CmbType.Text, out mTypeNo)) { return; }
                CQBVar.KX.TypeNo = mTypeNo;
                PopTV1();
            }
            catch (Exception) { }
        }

        private bool CutWidthValidation()
        {
            try
            {
                // Level 0 nodes are group headers in the level trees, so a pair needs a child node
                // in each tree.
                if (TVCutWidthLv1.SelectedNode == null || TVCutWidthLv2.SelectedNode == null || TVCutWidthLv1.SelectedNode.Level == 0 || TVCutWidthLv2.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Invalid Level");
                    return false;
                }

                double xVal = 0;
                if (!double.TryParse(txtCutWidthMargin.Text, out xVal)) { txtCutWidthMargin.Text = "0"; }

                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Rebuilds TV from scratch for mTypeNo; each node text is the two level names joined by "
        /// : ", looked up from V1 and V2.
        /// </summary>
        private void PopTV1()
        {
            try
            {
                TV.Nodes.Clear();
                List<KXDwgDetails> xLC = DwgDetails.GetListType(mTypeNo).FindAll(p => p.EntKey.ToString().Substring(0, 3) == "122");
                for (int i = 0; i < xLC.Count; i++)
                {
                    string xStr = KXLevels.GetNameByNo(xLC[i].V1) + " : " + KXLevels.GetNameByNo(xLC[i].V2);
                    TV.Nodes.Add(Convert.ToString(xLC[i].EntKey), xStr);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Only six-digit keys (e.g. 122104) are loaded. The level nodes are found under a parent
        /// keyed by the first three characters of the stored value, so V1 "101005" is looked up as
        /// Nodes["101"].Nodes["101005"].
        /// </summary>
        private void RePopCutFillWidth(string Key)
        {
            try
            {
                mCurFontName = "KX-Cut-Width";
                lblCutWidthFont.Text = mCurFontName;

                if (Key.Length != 6) { return; }
                KXDwgDetails dd = DwgDetails.GetListType(mTypeNo).Find(p => p.EntKey == Convert.ToInt32(Key));
                TVCutWidthLv1.SelectedNode = TVCutWidthLv1.Nodes[dd.V1.Substring(0, 3)].Nodes[dd.V1];
                TVCutWidthLv2.SelectedNode = TVCutWidthLv2.Nodes[dd.V2.Substring(0, 3)].Nodes[dd.V2];
                txtCutWidthMargin.Text = dd.V3;
                mCurFontName = dd.xID;
                // A stored font name that gFonts no longer recognises is replaced by the default
                // before it is shown.
                if (!gFonts.CheckFontName(mCurFontName)) { mCurFontName = "KX-Cut-Width"; }
                lblCutWidthFont.Text = mCurFontName;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// base.Dispose runs whether or not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                // Mono's ContextMenuStrip(components) does not join components, so its window is closed here.
                MSPopUpVD.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: splitContainer1 splits the left column (type combo over TV) from the
        /// right, where splitContainer3 puts the level trees and buttons above VD.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDwgSetUpCutWidths));
            TV = new TreeView();
            MSPopUpVD = new ContextMenuStrip(components);
            MSVDPan = new ToolStripMenuItem();
            MSVDZoomW = new ToolStripMenuItem();
            MSVDZoomAll = new ToolStripMenuItem();
            MSVDZoomIn = new ToolStripMenuItem();
            MSVDZoomOut = new ToolStripMenuItem();
            btnDelete = new Button();
            btnExit = new Button();
            splitContainer61 = new SplitContainer();
            TVCutWidthLv1 = new TreeView();
            label20 = new Label();
            splitContainer62 = new SplitContainer();
            TVCutWidthLv2 = new TreeView();
            label21 = new Label();
            btnCutWidthSave = new Button();
            btnCutWidthFont = new Button();
            lblCutWidthFont = new Label();
            txtCutWidthMargin = new TextBox();
            label22 = new Label();
            CmbType = new ComboBox();
            lblType = new Label();
            VD = new vdFramedControl();
            splitContainer1 = new SplitContainer();
            splitContainer2 = new SplitContainer();
            splitContainer3 = new SplitContainer();
            MSPopUpVD.SuspendLayout();
            ((ISupportInitialize)splitContainer61).BeginInit();
            splitContainer61.Panel1.SuspendLayout();
            splitContainer61.Panel2.SuspendLayout();
            splitContainer61.SuspendLayout();
            ((ISupportInitialize)splitContainer62).BeginInit();
            splitContainer62.Panel1.SuspendLayout();
            splitContainer62.Panel2.SuspendLayout();
            splitContainer62.SuspendLayout();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((ISupportInitialize)splitContainer3).BeginInit();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            SuspendLayout();

            TV.Dock = DockStyle.Fill;
            TV.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TV.HideSelection = false;
            TV.Location = new System.Drawing.Point(0, 0);
            TV.Margin = new Padding(4, 3, 4, 3);
            TV.Name = "TV";
            TV.Size = new System.Drawing.Size(298, 583);
            TV.TabIndex = 61;
            TV.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            TV.AfterSelect += new TreeViewEventHandler(TV_AfterSelect);

            MSPopUpVD.ImageScalingSize = new System.Drawing.Size(20, 20);
            MSPopUpVD.Items.AddRange(new ToolStripItem[] { MSVDPan, MSVDZoomW, MSVDZoomAll, MSVDZoomIn, MSVDZoomOut });
            MSPopUpVD.Name = "MSPopUpVD";
            MSPopUpVD.Size = new System.Drawing.Size(130, 114);
            MSPopUpVD.Text = "VD";

            MSVDPan.Name = "MSVDPan";
            MSVDPan.Size = new System.Drawing.Size(129, 22);
            MSVDPan.Text = "Pan";
            MSVDPan.Click += new EventHandler(MSVDPan_Click);

            MSVDZoomW.Name = "MSVDZoomW";
            MSVDZoomW.Size = new System.Drawing.Size(129, 22);
            MSVDZoomW.Text = "Zoom W";
            MSVDZoomW.Click += new EventHandler(MSVDZoomW_Click);

            MSVDZoomAll.Name = "MSVDZoomAll";
            MSVDZoomAll.Size = new System.Drawing.Size(129, 22);
            MSVDZoomAll.Text = "Zoom All";
            MSVDZoomAll.Click += new EventHandler(MSVDZoomAll_Click);

            MSVDZoomIn.Name = "MSVDZoomIn";
            MSVDZoomIn.Size = new System.Drawing.Size(129, 22);
            MSVDZoomIn.Text = "Zoom In";
            MSVDZoomIn.Click += new EventHandler(MSVDZoomIn_Click);

            MSVDZoomOut.Name = "MSVDZoomOut";
            MSVDZoomOut.Size = new System.Drawing.Size(129, 22);
            MSVDZoomOut.Text = "Zoom Out";
            MSVDZoomOut.Click += new EventHandler(MSVDZoomOut_Click);

            btnDelete.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDelete.Location = new System.Drawing.Point(20, 249);
            btnDelete.Margin = new Padding(4, 3, 4, 3);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(92, 29);
            btnDelete.TabIndex = 64;
            btnDelete.Text = "Delete";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += new EventHandler(btnDelete_Click);

            btnExit.DialogResult = DialogResult.Cancel;
            btnExit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnExit.Location = new System.Drawing.Point(121, 249);
            btnExit.Margin = new Padding(4, 3, 4, 3);
            btnExit.Name = "btnExit";
            btnExit.Size = new System.Drawing.Size(92, 29);
            btnExit.TabIndex = 63;
            btnExit.Text = "Exit";
            btnExit.UseVisualStyleBackColor = true;
            btnExit.Click += new EventHandler(btnExit_Click);

            splitContainer61.BorderStyle = BorderStyle.FixedSingle;
            splitContainer61.Dock = DockStyle.Fill;
            splitContainer61.FixedPanel = FixedPanel.Panel1;
            splitContainer61.IsSplitterFixed = true;
            splitContainer61.Location = new System.Drawing.Point(0, 0);
            splitContainer61.Margin = new Padding(4, 3, 4, 3);
            splitContainer61.Name = "splitContainer61";
            splitContainer61.Panel1.Controls.Add(TVCutWidthLv1);
            splitContainer61.Panel1.Controls.Add(label20);
            splitContainer61.Panel2.Controls.Add(splitContainer62);
            splitContainer61.Size = new System.Drawing.Size(873, 300);
            splitContainer61.SplitterDistance = 300;
            splitContainer61.SplitterWidth = 5;
            splitContainer61.TabIndex = 1;

            TVCutWidthLv1.Dock = DockStyle.Fill;
            TVCutWidthLv1.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVCutWidthLv1.HideSelection = false;
            TVCutWidthLv1.Location = new System.Drawing.Point(0, 32);
            TVCutWidthLv1.Margin = new Padding(4, 3, 4, 3);
            TVCutWidthLv1.Name = "TVCutWidthLv1";
            TVCutWidthLv1.Size = new System.Drawing.Size(298, 266);
            TVCutWidthLv1.TabIndex = 92;
            TVCutWidthLv1.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);

            label20.BackColor = Color.White;
            label20.BorderStyle = BorderStyle.FixedSingle;
            label20.Dock = DockStyle.Top;
            label20.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label20.Location = new System.Drawing.Point(0, 0);
            label20.Margin = new Padding(4, 0, 4, 0);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(298, 32);
            label20.TabIndex = 93;
            label20.Text = "Level1";
            label20.TextAlign = ContentAlignment.MiddleLeft;

            splitContainer62.BorderStyle = BorderStyle.FixedSingle;
            splitContainer62.Dock = DockStyle.Fill;
            splitContainer62.FixedPanel = FixedPanel.Panel1;
            splitContainer62.IsSplitterFixed = true;
            splitContainer62.Location = new System.Drawing.Point(0, 0);
            splitContainer62.Margin = new Padding(4, 3, 4, 3);
            splitContainer62.Name = "splitContainer62";
            splitContainer62.Panel1.Controls.Add(TVCutWidthLv2);
            splitContainer62.Panel1.Controls.Add(label21);
            splitContainer62.Panel2.Controls.Add(btnDelete);
            splitContainer62.Panel2.Controls.Add(btnExit);
            splitContainer62.Panel2.Controls.Add(btnCutWidthSave);
            splitContainer62.Panel2.Controls.Add(btnCutWidthFont);
            splitContainer62.Panel2.Controls.Add(lblCutWidthFont);
            splitContainer62.Panel2.Controls.Add(txtCutWidthMargin);
            splitContainer62.Panel2.Controls.Add(label22);
            splitContainer62.Size = new System.Drawing.Size(568, 300);
            splitContainer62.SplitterDistance = 300;
            splitContainer62.SplitterWidth = 5;
            splitContainer62.TabIndex = 0;

            TVCutWidthLv2.Dock = DockStyle.Fill;
            TVCutWidthLv2.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVCutWidthLv2.HideSelection = false;
            TVCutWidthLv2.Location = new System.Drawing.Point(0, 32);
            TVCutWidthLv2.Margin = new Padding(4, 3, 4, 3);
            TVCutWidthLv2.Name = "TVCutWidthLv2";
            TVCutWidthLv2.Size = new System.Drawing.Size(298, 266);
            TVCutWidthLv2.TabIndex = 103;
            TVCutWidthLv2.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);

            label21.BackColor = Color.White;
            label21.BorderStyle = BorderStyle.FixedSingle;
            label21.Dock = DockStyle.Top;
            label21.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label21.Location = new System.Drawing.Point(0, 0);
            label21.Margin = new Padding(4, 0, 4, 0);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(298, 32);
            label21.TabIndex = 104;
            label21.Text = "Level2";
            label21.TextAlign = ContentAlignment.MiddleLeft;

            btnCutWidthSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCutWidthSave.Location = new System.Drawing.Point(121, 214);
            btnCutWidthSave.Margin = new Padding(4, 3, 4, 3);
            btnCutWidthSave.Name = "btnCutWidthSave";
            btnCutWidthSave.Size = new System.Drawing.Size(92, 29);
            btnCutWidthSave.TabIndex = 109;
            btnCutWidthSave.Text = "Save";
            btnCutWidthSave.UseVisualStyleBackColor = true;
            btnCutWidthSave.Click += new EventHandler(btnCutWidthSave_Click);

            btnCutWidthFont.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCutWidthFont.Location = new System.Drawing.Point(21, 214);
            btnCutWidthFont.Margin = new Padding(4, 3, 4, 3);
            btnCutWidthFont.Name = "btnCutWidthFont";
            btnCutWidthFont.Size = new System.Drawing.Size(92, 29);
            btnCutWidthFont.TabIndex = 107;
            btnCutWidthFont.Text = "Font";
            btnCutWidthFont.UseVisualStyleBackColor = true;
            btnCutWidthFont.Click += new EventHandler(btnCutWidthFont_Click);

            lblCutWidthFont.AutoSize = true;
            lblCutWidthFont.Location = new System.Drawing.Point(25, 198);
            lblCutWidthFont.Margin = new Padding(4, 0, 4, 0);
            lblCutWidthFont.Name = "lblCutWidthFont";
            lblCutWidthFont.Size = new System.Drawing.Size(12, 15);
            lblCutWidthFont.TabIndex = 108;
            lblCutWidthFont.Text = "-";

            txtCutWidthMargin.Location = new System.Drawing.Point(20, 140);
            txtCutWidthMargin.Margin = new Padding(4, 3, 4, 3);
            txtCutWidthMargin.Name = "txtCutWidthMargin";
            txtCutWidthMargin.Size = new System.Drawing.Size(116, 23);
            txtCutWidthMargin.TabIndex = 64;
            txtCutWidthMargin.Text = "0";

            label22.AutoSize = true;
            label22.BackColor = Color.White;
            label22.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label22.Location = new System.Drawing.Point(23, 125);
            label22.Margin = new Padding(4, 0, 4, 0);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(99, 13);
            label22.TabIndex = 63;
            label22.Text = "Margin ( From Top )";
            label22.TextAlign = ContentAlignment.BottomLeft;

            CmbType.Dock = DockStyle.Bottom;
            CmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbType.FormattingEnabled = true;
            CmbType.Location = new System.Drawing.Point(0, 40);
            CmbType.Margin = new Padding(4, 3, 4, 3);
            CmbType.Name = "CmbType";
            CmbType.Size = new System.Drawing.Size(298, 23);
            CmbType.TabIndex = 60;
            CmbType.SelectedIndexChanged += new EventHandler(CmbType_SelectedIndexChanged);

            lblType.BackColor = Color.White;
            lblType.BorderStyle = BorderStyle.FixedSingle;
            lblType.Dock = DockStyle.Top;
            lblType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblType.Location = new System.Drawing.Point(0, 0);
            lblType.Margin = new Padding(4, 0, 4, 0);
            lblType.Name = "lblType";
            lblType.Padding = new Padding(6);
            lblType.Size = new System.Drawing.Size(298, 32);
            lblType.TabIndex = 59;
            lblType.Text = "Types";
            lblType.TextAlign = ContentAlignment.MiddleLeft;

            VD.AccessibleRole = AccessibleRole.Pane;
            VD.BorderStyle = BorderStyle.FixedSingle;
            VD.DisplayPolarCoord = false;
            VD.Dock = DockStyle.Fill;
            VD.HistoryLines = 1u;
            VD.LoadCommandstxt = true;
            VD.LoadMenutxt = true;
            VD.Location = new System.Drawing.Point(0, 0);
            VD.Margin = new Padding(5);
            VD.Name = "VD";
            VD.PropertyGridWidth = 300u;
            VD.Size = new System.Drawing.Size(871, 348);
            VD.TabIndex = 65;

            splitContainer1.BorderStyle = BorderStyle.FixedSingle;
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new System.Drawing.Point(3, 3);
            splitContainer1.Margin = new Padding(4, 3, 4, 3);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(splitContainer2);
            splitContainer1.Panel2.Controls.Add(splitContainer3);
            splitContainer1.Size = new System.Drawing.Size(1178, 655);
            splitContainer1.SplitterDistance = 300;
            splitContainer1.SplitterWidth = 5;
            splitContainer1.TabIndex = 66;

            splitContainer2.BorderStyle = BorderStyle.FixedSingle;
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.FixedPanel = FixedPanel.Panel1;
            splitContainer2.IsSplitterFixed = true;
            splitContainer2.Location = new System.Drawing.Point(0, 0);
            splitContainer2.Margin = new Padding(4, 3, 4, 3);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = Orientation.Horizontal;
            splitContainer2.Panel1.Controls.Add(lblType);
            splitContainer2.Panel1.Controls.Add(CmbType);
            splitContainer2.Panel2.Controls.Add(TV);
            splitContainer2.Size = new System.Drawing.Size(300, 655);
            splitContainer2.SplitterDistance = 65;
            splitContainer2.SplitterWidth = 5;
            splitContainer2.TabIndex = 0;

            splitContainer3.BorderStyle = BorderStyle.FixedSingle;
            splitContainer3.Dock = DockStyle.Fill;
            splitContainer3.FixedPanel = FixedPanel.Panel1;
            splitContainer3.IsSplitterFixed = true;
            splitContainer3.Location = new System.Drawing.Point(0, 0);
            splitContainer3.Margin = new Padding(4, 3, 4, 3);
            splitContainer3.Name = "splitContainer3";
            splitContainer3.Orientation = Orientation.Horizontal;
            splitContainer3.Panel1.Controls.Add(splitContainer61);
            splitContainer3.Panel2.Controls.Add(VD);
            splitContainer3.Size = new System.Drawing.Size(873, 655);
            splitContainer3.SplitterDistance = 300;
            splitContainer3.SplitterWidth = 5;
            splitContainer3.TabIndex = 0;

            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.None;
            AutoSize = true;
            BackColor = Color.White;
            ClientSize = new System.Drawing.Size(1184, 661);
            Controls.Add(splitContainer1);
            Margin = new Padding(4, 3, 4, 3);
            Name = "frmDwgSetUpCutWidths";
            Padding = new Padding(3);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Drawing SetUp - Cut Widths";
            FormClosing += new FormClosingEventHandler(frmDwgSetUp_FormClosing);
            Load += new EventHandler(frmDwgSetUp_Load);
            MSPopUpVD.ResumeLayout(false);
            splitContainer61.Panel1.ResumeLayout(false);
            splitContainer61.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer61).EndInit();
            splitContainer61.ResumeLayout(false);
            splitContainer62.Panel1.ResumeLayout(false);
            splitContainer62.Panel2.ResumeLayout(false);
            splitContainer62.Panel2.PerformLayout();
            ((ISupportInitialize)splitContainer62).EndInit();
            splitContainer62.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer3).EndInit();
            splitContainer3.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
