/*
 * Edits, per drawing type, the records whose item is "BotTextRow" in DwgDetails, and shows the
 * result as a cross-section drawing in the VD control. Each record belongs to a row numbered 11 to
 * 98. It holds a style, one or two parameters picked from level or point trees, a title, a margin,
 * a font and a no-data flag. On load the form picks the type, fills TV with row numbers and TVBTR
 * with every row and its entries, then draws the section. Picking a row in TV selects it in TVBTR,
 * whose AfterSelect handler copies the stored values into the editing controls. Save validates the
 * controls, adds a record and redraws through xDrawCS. The static fields mTypeNo and mCurFontName
 * are shared by every method and every instance of the form, so the type and font picked last stay
 * in force until they are set again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MiviTro.Professional.Control;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdCollections;
using DrareRel;
using MiviTro.Geometry;
using MiviTro.Professional.vdObjects;
using MiviTro.Actions;
using vdControls;
using MiviTro.Professional.vdFigures;
using System.Drawing;

namespace DaldaDex
{
    public partial class frmDwgSetUpBTR : Form
    {
        /// <summary>
        /// Drawing type whose records the form reads and writes. It is assigned only in xPop,
        /// through the out argument of GetIdFromName, and is read by every DwgDetails call in this
        /// form.
        /// </summary>
        private static short mTypeNo = 0;
        private static int mColorIndex;
        private static int mVerticalColorInd = unchecked((int)0xff000000);
        /// <summary>
        /// Document of the VD control, captured in Load and passed to the KXDwg drawing calls in
        /// xDrawCS.
        /// </summary>
        private static MiviTro.Professional.vdObjects.vdDocument mDocument;
        /// <summary>
        /// Font name written into each saved row record. RePopBTR resets it to this default on
        /// every TV selection, and the font dialog replaces it.
        /// </summary>
        private static string mCurFontName = "KX-BTR";
        /// <summary>
        /// Point names passed to DrawPtNames after a redraw. xDrawCS draws them only when the list
        /// is non-empty.
        /// </summary>
        private List<string> mLstShowPtNames = new List<string>();
        private static string mLinItem = "Dist";
        private static string mHWNItem = "HorWidth";
        private static string mPSNItem = "Slope";
        private static string mLPNItem = "RLPoint";
        private static string mVPNItem = "Vertical";
        private static string mVARItem = "Variable";
        private static string mTTRItem = "TTR";
        /// <summary>
        /// Set by LoadSettings from the stored "PLineSeqOrLR" value: "Seq" when that value is
        /// "PLine-Seq", otherwise "LR".
        /// </summary>
        private static string mHatchSeqOrLR = "Seq";


        public frmDwgSetUpBTR()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Owner-draw handler shared by TV, TVBTR and both parameter trees; the drawing itself is
        /// done by BCFunctions.TVDrawNode.
        /// </summary>
        private void TV_DrawNode(object sender, System.Windows.Forms.DrawTreeNodeEventArgs e)
        {
            DrareRel.BCFunctions.TVDrawNode(sender, e);

        }

        /// <summary>
        /// Saves the application settings as the form closes. Any error is swallowed so closing
        /// always goes ahead.
        /// </summary>
        private void frmDwgSetUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {

                KXFunctions.xSaveSettings();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Finds the selection set that holds gripped figures for the active layout, and creates it
        /// when Create is true. Its name is "VDGRIPSET_" followed by the layout handle and, when
        /// there is an active viewport, the viewport handle. On any exception it returns a new,
        /// empty vdSelection that is not in the document's Selections.
        /// </summary>
        private vdSelection GetGripSelection(bool Create)
        {
            try
            {

                vdSelection GripSelection = null;
                string GripSelectionName = "VDGRIPSET_" + VD.BaseControl.ActiveDocument.ActiveLayOut.Handle.ToStringValue() + (VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort != null ? VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort.Handle.ToStringValue() : "");

                GripSelection = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.FindName(GripSelectionName);
                if ((Create) && (GripSelection == null))
                {
                    GripSelection = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.Add(GripSelectionName);
                }
                return GripSelection;
            }
            catch (System.Exception)
            {
                return new vdSelection();
            }
        }
        private void ClearSelection()
        {
            try
            {
                // With Create false a missing set gives null, so there is nothing to clear.
                if (this.GetGripSelection(false) == null)
                {
                    return;
                }
                vdSelection GripSelection = this.GetGripSelection(false);
                if ((GripSelection != null))
                {
                    // Each figure is invalidated before and after grips are switched off, so both
                    // the old gripped state and the new plain state are repainted.
                    foreach (vdFigure fig in GripSelection)
                    {
                        fig.Invalidate();
                        fig.ShowGrips = false;
                        fig.Invalidate();
                    }
                    // The set is emptied only after every figure has had its grips hidden.
                    GripSelection.RemoveAll();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Clears grip selection first, then removes all action entities with ActionRemoveAll and
        /// redraws the given document. Errors are ignored.
        /// </summary>
        public void gvdDocumentClearNDraw(MiviTro.Professional.vdObjects.vdDocument xVDDoc)
        {
            try
            {
                this.ClearSelection();
                xVDDoc.ActionRemoveAll(true);
                xVDDoc.Redraw(true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A TV selection is forwarded to RePopBTR, which selects the matching row in TVBTR and so
        /// loads that row's values into the editors.
        /// </summary>
        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }


                this.RePopBTR();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Runs when the type combo changes. The type name must resolve to an id through KXTypes;
        /// an unknown name leaves everything unchanged. A known name is stored under "DwgSetUpType"
        /// for the next load, made the global current type, and then xPop reloads both trees for
        /// it.
        /// </summary>
        private void CmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (CmbType.SelectedIndex == -1)
                {
                    return;
                }
                short xTypeNo = 1;
                if (!KXTypes.GetIdFromName(CmbType.Text, out xTypeNo))
                {
                    return;
                }

                Application.UserAppDataRegistry.SetValue("DwgSetUpType", CmbType.Text);
                CQBVar.KX.TypeNo = xTypeNo;
                this.xPop();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// After a Yes to the confirmation, DeleteBTR removes the row records for the TV node, and
        /// TV and the drawing are rebuilt so they no longer show them.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if ((TV.SelectedNode == null))
                {
                    return;
                }
                string nodeName = TV.SelectedNode.Name;
                if (MessageBox.Show("Do You Want To Delete ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No) return;

                this.DeleteBTR();
                this.PopTV1();
                this.xDrawCS(false);
            }
            catch (System.Exception)
            {
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Load order matters. mDocument must be captured before any drawing. The type is restored
        /// from the registry (default "1") and the combo filled before PopTV1 reads records for it.
        /// LoadSettings restores the TV node and margin. The frame layout is hidden and the mouse
        /// hook attached before the first xDrawCS(true), which zooms to extents.
        /// </summary>
        private void frmDwgSetUp_Load(object sender, EventArgs e)
        {
            try
            {
                mDocument = VD.BaseControl.ActiveDocument;
                KXTypes.PopComboBox(this.CmbType);

                string xTypeName = Application.UserAppDataRegistry.GetValue("DwgSetUpType", "1").ToString();
                CQBVar.KX.TypeNo = KXTypes.GetIdFromName(xTypeName);
                // Setting Text can change SelectedIndex and raise CmbType_SelectedIndexChanged,
                // which runs xPop; when the name is not in the list, the first item is chosen
                // instead.
                CmbType.Text = xTypeName;
                if (CmbType.SelectedIndex == -1)
                {
                    CmbType.SelectedIndex = 0;
                }
                this.SelectTypeName();
                this.PopTV1();
                this.LoadSettings();

                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.CmdBar, false);
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.MenuBar, false);
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.PropertyGrid, false);
                VD.BaseControl.ActiveDocument.Palette.Background = Color.White;

                // The vdMouseUp hook is what lets a right click on the drawing open the zoom menu.
                VD.BaseControl.vdMouseUp += new MouseUpEventHandler(this.BaseCont_MouseUp);
                this.xDrawCS(true);
                // Selecting "110" here is overwritten only if that key exists in TV; otherwise
                // SelectedNode becomes null and nothing is selected.
                TV.SelectedNode = TV.Nodes["110"];
                this.PopBTRStyles();
                this.PopBTR();
                // Index 0 is "Level-RLs" from PopBTRStyles. The combo stays disabled until an
                // unused row is picked in TVBTR and xEnabled runs.
                CmbBTRStyle.SelectedIndex = 0;
                CmbBTRStyle.Enabled = false;
            }
            catch (System.Exception)
            {
            }
        }

        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resolves the combo text into the static mTypeNo, publishes it as the global type, then
        /// rebuilds TV and TVBTR with every TVBTR row collapsed. An unresolved name leaves both
        /// trees as they were.
        /// </summary>
        private void xPop()
        {
            try
            {



                if (!KXTypes.GetIdFromName(CmbType.Text, out mTypeNo)) return;

                CQBVar.KX.TypeNo = mTypeNo;
                this.PopTV1();
                this.PopTVBTR("-");
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Save path: validate, write one record, redraw, rebuild TV, then select in TV the row
        /// just saved. xSaveBTR leaves TVBTR on the root row node, so its Name is the two-digit row
        /// number that TV nodes use as keys. The margin is stored so later loads start with it.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.BottomTextRowValidation()) return;

                this.xSaveBTR();
                this.xDrawCS(false);
                this.PopTV1();


                string xNode = TVBTR.SelectedNode.Name;
                // This selection raises TV_AfterSelect, which reselects the same row in TVBTR and
                // reloads its values into the controls.
                TV.SelectedNode = TV.Nodes[xNode];
                Application.UserAppDataRegistry.SetValue("KXBTRMargin", txtBTRMargin.Text);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Fills the parameter trees to match the chosen style. Level styles get level trees, point
        /// styles get point trees, and two-parameter styles fill both trees. "Blank" leaves both
        /// empty. Only point-based styles enable the delete-point button, and only "Text" shows the
        /// round-off box with its label.
        /// </summary>
        private void CmbBTRStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                TVBTRParam1.Nodes.Clear();
                TVBTRParam2.Nodes.Clear();
                btnBTRDeletePoint.Enabled = false;
                if (CmbBTRStyle.Text == "Level-RLs" || CmbBTRStyle.Text == "Level-OffSets")
                {
                    KXLevels.PopTV(TVBTRParam1, false, false);
                }
                if (CmbBTRStyle.Text == "Level-Height" || CmbBTRStyle.Text == "Ht-Cut-Fill" || CmbBTRStyle.Text == "Ht-Cut-Fill-1")
                {
                    KXLevels.PopTV(TVBTRParam1, false, false);
                    KXLevels.PopTV(TVBTRParam2, false, false);
                }
                if (CmbBTRStyle.Text == "Point-Height")
                {
                    KXBuildDefs.PopPointsTVAllTypes(TVBTRParam1);
                    KXBuildDefs.PopPointsTVAllTypes(TVBTRParam2);
                    btnBTRDeletePoint.Enabled = true;
                }
                // Contains matches all four Area-SD entries (SD1, SD2, SD3, SD5) in the style
                // list.
                if (CmbBTRStyle.Text.Contains("Area-SD"))
                {
                    KXLevels.PopTV(TVBTRParam1, false, false);
                    KXLevels.PopTV(TVBTRParam2, false, false);
                }

                // "Text" is placed with a point tree as its first parameter; its second value
                // comes from txtBTRRoundOff in xSaveBTR.
                if (CmbBTRStyle.Text == "Point-RLs" || CmbBTRStyle.Text == "Point-OffSets" || CmbBTRStyle.Text == "Text")
                {
                    KXBuildDefs.PopPointsTVAllTypes(TVBTRParam1);
                    btnBTRDeletePoint.Enabled = true;
                }
                if (CmbBTRStyle.Text == "Text")
                {
                    txtBTRRoundOff.Visible = true;
                    lblText.Visible = true;
                }
                if (CmbBTRStyle.Text != "Text")
                {
                    txtBTRRoundOff.Visible = false;
                    lblText.Visible = false;
                }
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Opens the font dialog on the current font. The dialog reports a choice through
        /// CQBVar.Misc.FontUpdateStatus, which is reset here after use so a later cancel is not
        /// taken as a change. The new name is shown and the drawing is redrawn.
        /// </summary>
        private void btnBTRFonts_Click(object sender, EventArgs e)
        {
            try
            {
                frmKXFont frm = new frmKXFont(mCurFontName);
                frm.ShowDialog();
                frm.Dispose();

                if (CQBVar.Misc.FontUpdateStatus)
                {
                    mCurFontName = CQBVar.Misc.FontName;
                    lblFontBTR.Text = mCurFontName;
                    this.xDrawCS(false);
                    CQBVar.Misc.FontUpdateStatus = false;
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Loads the stored values of the picked TVBTR node into the editors. A root whose Text
        /// still equals its Name has no record, because PopTVBTR renames a root to its style once a
        /// record exists. Such a row is opened for entry with an empty title. Any other node locks
        /// the editors, so stored values are shown read-only.
        /// </summary>
        private void TVBTR_AfterSelect(object sender, TreeViewEventArgs e)
        {

            if (TVBTR.SelectedNode.Text == TVBTR.SelectedNode.Name)
            {
                this.xEnabled();
                txtBTRRowTitle.Text = "";
                return;
            }
            this.xBTRDisabled();
            KXDwgDetails xDetail;
            if (TVBTR.SelectedNode.Level == 0)
            {
                string BTRNo = TVBTR.SelectedNode.Name;
                // A root node looks up the first BotTextRow record whose V1 equals the row number.
                // The font label shows the name gFonts returns for the stored xID.
                xDetail = DwgDetails.GetListType(mTypeNo)
                    .Find(p => p.xItem == "BotTextRow" && p.V1 == BTRNo);
                CmbBTRStyle.Text = xDetail.V2;
                txtBTRRowTitle.Text = xDetail.V6;
                txtBTRMargin.Text = xDetail.V8;
                lblFontBTR.Text = gFonts.GetName(xDetail.xID);
                // V5 holds the no-data flag as "1" or "0", as written by xSaveBTR.
                if (xDetail.V5 == "1")
                {
                    chkBTRNoDataNoRow.Checked = true;
                }
                else
                {
                    chkBTRNoDataNoRow.Checked = false;
                }
                // For a root this compares the node text, which is the style name, so only "Text"
                // rows get the round-off box re-enabled.
                if (TVBTR.SelectedNode.Text == "Text")
                {
                    txtBTRRoundOff.Enabled = true;
                }
                return;
            }

            if (TVBTR.SelectedNode.Level == 1 && TVBTR.SelectedNode.Parent.Text == "Text")
            {
                txtBTRRoundOff.Enabled = true;
            }

            // A child node's Name is its record's EntKey, so the record is found by key. Here the
            // font label shows xID directly.
            string xEntKey = TVBTR.SelectedNode.Name;
            xDetail = DwgDetails.GetListType(mTypeNo)
                .Find(p => p.EntKey.ToString() == xEntKey);
            if (xDetail != null)
            {
                CmbBTRStyle.Text = xDetail.V2;
                txtBTRRowTitle.Text = xDetail.V6;
                txtBTRMargin.Text = xDetail.V8;
                lblFontBTR.Text = xDetail.xID;
                // For "Text" rows V4 carries the round-off text that xSaveBTR stored as the second
                // parameter.
                if (xDetail.V2 == "Text")
                {
                    txtBTRRoundOff.Text = xDetail.V4;
                }
                if (xDetail.V5 == "1")
                {
                    chkBTRNoDataNoRow.Checked = true;
                }
                else
                {
                    chkBTRNoDataNoRow.Checked = false;
                }
            }
        }

        /// <summary>
        /// Double-clicking the title box fills a suggested title from the style and the first
        /// parameter.
        /// </summary>
        private void txtBTRRowTitle_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.PopRowTitle();
        }

        /// <summary>
        /// Applies the current font to the first record of the selected row. A child node is mapped
        /// to its parent row, and the first two characters give the row number, for example "23".
        /// Only xID is changed on the object in the list, then the drawing is redrawn. The TV node
        /// under "110" with the row's key is then selected.
        /// </summary>
        private void btnBTRUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if ((TVBTR.SelectedNode == null))
                {
                    return;
                }
                string xName = TVBTR.SelectedNode.Name;
                if (TVBTR.SelectedNode.Level == 1)
                {
                    xName = TVBTR.SelectedNode.Parent.Name;
                }
                xName = xName.Substring(0, 2);
                if (xName == "") return;
                int xEntKey = this.GetChildEntKey(1101);

                KXDwgDetails xDetail = DwgDetails.GetListType(mTypeNo)
                    .Find(p => p.xItem == "BotTextRow" && p.V1 == xName);
                if (xDetail == null) return;

                xDetail.xID = mCurFontName;

                this.xDrawCS(false);
                string xNode = TVBTR.SelectedNode.Name;
                if (TVBTR.SelectedNode.Level == 1)
                {
                    xNode = TVBTR.SelectedNode.Parent.Name;
                }
                TV.SelectedNode = TV.Nodes["110"].Nodes[xNode];
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Works only on a child node of TVBTR. After a Yes, the record keyed by that node's Name
        /// is removed, the drawing is redrawn and the parent row is shown expanded. The margin is
        /// stored, and xPop then rebuilds both trees for the current type.
        /// </summary>
        private void btnBTRDeletePoint_Click(object sender, System.EventArgs e)
        {
            try
            {
                if ((TVBTR.SelectedNode == null) || (TVBTR.SelectedNode.Level != 1))
                {
                    return;
                }
                if (MessageBox.Show("Do You Want To Delete ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No) return;

                string xNode = TVBTR.SelectedNode.Parent.Name;

                int xEntKey = Convert.ToInt32(TVBTR.SelectedNode.Name);
                DwgDetails.DelSingle(mTypeNo, xEntKey);

                this.xDrawCS(false);
                this.PopTVBTR(xNode);
                TV.Nodes["110"].Expand();
                Application.UserAppDataRegistry.SetValue("KXBTRMargin", txtBTRMargin.Text);
                this.xPop();
            }
            catch (System.Exception)
            {
            }
        }


        /// <summary>
        /// Fixed list of row styles. The same strings are compared throughout this form to decide
        /// which parameters a row takes and how they are stored, so renaming an entry here changes
        /// how rows of that style are handled.
        /// </summary>
        private void PopBTRStyles()
        {
            try
            {

                CmbBTRStyle.Items.Clear();
                CmbBTRStyle.Items.Add("Level-RLs");
                CmbBTRStyle.Items.Add("Level-OffSets");
                CmbBTRStyle.Items.Add("Point-RLs");
                CmbBTRStyle.Items.Add("Point-OffSets");
                CmbBTRStyle.Items.Add("Text");
                CmbBTRStyle.Items.Add("Level-Height");
                CmbBTRStyle.Items.Add("Point-Height");
                CmbBTRStyle.Items.Add("Ht-Cut-Fill");
                CmbBTRStyle.Items.Add("Ht-Cut-Fill-1");
                CmbBTRStyle.Items.Add("Blank");
                CmbBTRStyle.Items.Add("Area-SD1");
                CmbBTRStyle.Items.Add("Area-SD2");
                CmbBTRStyle.Items.Add("Area-SD3");
                CmbBTRStyle.Items.Add("Area-SD5");
            }
            catch (System.Exception)
            {
            }
        }



        /// <summary>
        /// Lists in TV each distinct row number (V1) of records whose EntKey text starts with
        /// "110". The row number is both key and text. Sorting is by string, which for the
        /// two-digit numbers 11 to 98 gives numeric order. A key shorter than three digits makes
        /// Substring throw, and the catch then leaves the tree empty.
        /// </summary>
        private void PopTV1()
        {
            try
            {
                TV.Nodes.Clear();

                List<string> lstNodes = DwgDetails.GetListType(mTypeNo)
                    .FindAll(p => p.EntKey.ToString().Substring(0, 3) == "110")
                    .Select(p => p.V1).Distinct().ToList();
                lstNodes.Sort();

                for (int i = 0; i < lstNodes.Count; i++)
                {
                    TV.Nodes.Add(Convert.ToString(lstNodes[i]), lstNodes[i]);
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Opens the editors for entry and rebuilds TVBTR with all rows collapsed.
        /// </summary>
        private void PopBTR()
        {
            try
            {
                this.xEnabled();
                this.PopTVBTR("-");

            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Resets the font to the default, then selects the TVBTR row whose key equals the TV
        /// node's text. That raises TVBTR_AfterSelect, which loads the row's values.
        /// </summary>
        private void RePopBTR()
        {
            try
            {
                mCurFontName = "KX-BTR";
                lblFontBTR.Text = mCurFontName;
                string xNode = TV.SelectedNode.Text;
                TVBTR.SelectedNode = TVBTR.Nodes[xNode];
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Rebuilds TVBTR with one root for each row number 11 to 98 (88 roots), keyed and titled
        /// by the number. Each BotTextRow record renames its row root to its style and, unless the
        /// style is "Blank", adds a child keyed by its EntKey. xExpand names the row to expand; "-"
        /// expands none.
        /// </summary>
        internal void PopTVBTR(string xExpand)
        {
            try
            {

                TVBTR.Nodes.Clear();

                for (int i = 11; i < 99; i++)
                {
                    TVBTR.Nodes.Add(Convert.ToString(i), Convert.ToString(i));
                }
                List<KXDwgDetails> xDetails = DwgDetails.GetListType(mTypeNo)
                    .FindAll(p => p.xItem == "BotTextRow");
                for (int i = 0; i < xDetails.Count; i++)
                {
                    string xIndex = Convert.ToString(xDetails[i].V1);
                    string Tag1 = Convert.ToString(xDetails[i].V2);
                    TreeNode xNode = TVBTR.Nodes[xIndex];
                    xNode.Text = Tag1;
                    // This value is computed but not used when the child is added below.
                    string xChildIndex = Convert.ToString(xNode.Nodes.Count + 11);
                    string xItemName = "";
                    if (Tag1 == "Level-RLs" || Tag1 == "Level-OffSets")
                    {
                        // Level parameters are stored as "Line" plus the level node name, so
                        // Substring(4) drops the four-letter prefix. For example "Line1005"
                        // becomes 1005, whose level name is shown.
                        xItemName = KXLevels.GetNameByNo(Convert.ToInt32(xDetails[i].V3.Substring(4)));
                    }
                    else if (Tag1 == "Level-Height" || Tag1 == "Ht-Cut-Fill" || Tag1 == "Ht-Cut-Fill-1" || Tag1.Contains("Area-SD"))
                    {
                        // Two-level styles show both level names joined by " : ".
                        xItemName = KXLevels.GetNameByNo(Convert.ToInt32(xDetails[i].V3.Substring(4)));
                        xItemName = xItemName + " : " + KXLevels.GetNameByNo(Convert.ToInt32(xDetails[i].V4.Substring(4)));

                    }
                    else if (Tag1 == "Point-RLs" || Tag1 == "Point-OffSets" || Tag1 == "Text")
                    {
                        xItemName = xDetails[i].V3;
                    }
                    else if (Tag1 == "Point-Height")
                    {
                        xItemName = xDetails[i].V3 + " : " + xDetails[i].V4;
                    }
                    // A "Blank" row keeps its renamed root but gets no child entry.
                    if (Tag1 == "Blank") continue;
                    string xEntKey = xDetails[i].EntKey.ToString();
                    xNode.Nodes.Add(xEntKey, xItemName);
                }
                if (xExpand == "-")
                {
                    return;
                }

                // A key that is not among the roots makes the indexer return null, and the
                // resulting exception is swallowed.
                TVBTR.Nodes[xExpand].ExpandAll();
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Checks the editors before a save. A row and a style must be chosen, and the margin must
        /// parse as a double. Level-RLs and Level-OffSets need a first-parameter node whose numeric
        /// name is at least 999. Point-RLs, Point-OffSets and Text need a node whose text is a
        /// known point of the type. Level-Height, Ht-Cut-Fill and Area-SD styles need a node in
        /// both trees. A non-numeric node name makes ToInt32 throw, which returns false with no
        /// message.
        /// </summary>
        private bool BottomTextRowValidation()
        {
            try
            {
                if ((TVBTR.SelectedNode == null))
                {
                    return false;
                }
                if (CmbBTRStyle.SelectedIndex == -1)
                {
                    return false;
                }

                if (CmbBTRStyle.Text == "Level-RLs" || CmbBTRStyle.Text == "Level-OffSets")
                {
                    if ((TVBTRParam1.SelectedNode == null))
                    {
                        MessageBox.Show("Please Select Level");
                        return false;
                    }
                    if (Convert.ToInt32(TVBTRParam1.SelectedNode.Name) < 999)
                    {
                        MessageBox.Show("Please Select Level");
                        return false;
                    }
                }

                if (CmbBTRStyle.Text == "Point-RLs" || CmbBTRStyle.Text == "Point-OffSets" || CmbBTRStyle.Text == "Text")
                {
                    if ((TVBTRParam1.SelectedNode == null) ||
                        (this.IsPoint(TVBTRParam1.SelectedNode.Text) == false))
                    {
                        MessageBox.Show("Please Select Point");
                        return false;
                    }
                }

                if (CmbBTRStyle.Text == "Level-Height" || CmbBTRStyle.Text == "Ht-Cut-Fill" || CmbBTRStyle.Text.Contains("Area-SD"))
                {
                    if ((TVBTRParam1.SelectedNode == null) ||
                                                (TVBTRParam2.SelectedNode == null))
                    {
                        MessageBox.Show("Please Select Both Levels");
                        return false;
                    }
                }

                Double Value;
                if (!(Double.TryParse(txtBTRMargin.Text, out Value)))
                {
                    MessageBox.Show("Margin Not Numeric");
                    return false;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Locks the row editors so a stored row is shown read-only; xEnabled reverses it.
        /// </summary>
        internal void xBTRDisabled()
        {
            CmbBTRStyle.Enabled = false;
            txtBTRMargin.Enabled = false;
            txtBTRRowTitle.Enabled = false;
            txtBTRRoundOff.Enabled = false;
            chkBTRNoDataNoRow.Enabled = false;

        }

        /// <summary>
        /// Adds one BotTextRow record for the selected row; a child node maps to its parent row.
        /// The record carries margin, title, no-data flag, the two parameters, style, row number,
        /// item name, current font, a fresh key from GetChildEntKey(1101) and the type. Elsewhere
        /// in this form those values are read back as V8, V6, V5, V4, V3, V2 and V1 and as xID.
        /// </summary>
        internal void xSaveBTR()
        {
            try
            {
                string xIndex = "11";

                if (TVBTR.SelectedNode.Level == 0)
                {
                    xIndex = TVBTR.SelectedNode.Name;
                }
                else if (TVBTR.SelectedNode.Level == 1)
                {
                    xIndex = TVBTR.SelectedNode.Parent.Name;
                }
                else
                {
                    MessageBox.Show("Error");
                }

                string xTag2 = "-";
                string Tag3 = "-";
                // Level-based styles store the first level as "Line" plus its node name; PopTVBTR
                // strips that prefix again.
                if (CmbBTRStyle.Text == "Level-RLs" || CmbBTRStyle.Text == "Level-OffSets" || CmbBTRStyle.Text == "Level-Height" || CmbBTRStyle.Text == "Ht-Cut-Fill" || CmbBTRStyle.Text == "Ht-Cut-Fill-1" || CmbBTRStyle.Text.Contains("Area-SD"))
                {
                    xTag2 = "Line" + TVBTRParam1.SelectedNode.Name;
                }
                else if (CmbBTRStyle.Text == "Point-RLs" || CmbBTRStyle.Text == "Point-OffSets" || CmbBTRStyle.Text == "Text" || CmbBTRStyle.Text == "Point-Height")
                {
                    // Point-based styles store the point's display text rather than its node name.
                    xTag2 = TVBTRParam1.SelectedNode.Text;
                }

                if (CmbBTRStyle.Text == "Level-Height" || CmbBTRStyle.Text == "Ht-Cut-Fill" || CmbBTRStyle.Text == "Ht-Cut-Fill-1" || CmbBTRStyle.Text.Contains("Area-SD"))
                {
                    Tag3 = "Line" + TVBTRParam2.SelectedNode.Name;
                }
                else if (CmbBTRStyle.Text == "Point-Height")
                {
                    Tag3 = TVBTRParam2.SelectedNode.Text;
                }

                // For "Text" the round-off box replaces the second parameter.
                if (CmbBTRStyle.Text == "Text")
                {
                    Tag3 = txtBTRRoundOff.Text;
                }

                string chkNoDataNoRow = "0";
                if (chkBTRNoDataNoRow.Checked)
                {
                    chkNoDataNoRow = "1";
                }

                int xEntKey = this.GetChildEntKey(1101);
                // GetChildEntKey returns 0 on failure, so a record can still be added with key 0.
                DwgDetails.AddSingle(new KXDwgDetails("--", "--", "-", "-", "--", "-", txtBTRMargin.Text,
                    "-", txtBTRRowTitle.Text, chkNoDataNoRow, Tag3, xTag2, CmbBTRStyle.Text, xIndex, "BotTextRow", mCurFontName, xEntKey, mTypeNo));

                // Rebuilding with xIndex expands the saved row. Selecting its root then runs
                // TVBTR_AfterSelect, which locks the editors and reloads the stored values.
                this.PopTVBTR(xIndex);
                TVBTR.SelectedNode = TVBTR.Nodes[xIndex];

                this.xBTRDisabled();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Removes the selected child record of a point-based row, excluding "Text", and shows the
        /// parent row expanded and locked. Level and two-level styles return without any change.
        /// </summary>
        internal void xDelBTRPoint()
        {
            try
            {
                string xIndex = "11";
                if ((TVBTR.SelectedNode == null) || (TVBTR.SelectedNode.Level != 1))
                {
                    return;
                }

                if (CmbBTRStyle.Text == "Level-RLs" || CmbBTRStyle.Text == "Level-OffSets" || CmbBTRStyle.Text == "Level-Height" || CmbBTRStyle.Text == "Ht-Cut-Fill" || CmbBTRStyle.Text == "Ht-Cut-Fill-1" || CmbBTRStyle.Text.Contains("Area-SD"))
                {
                    return;
                }
                if (CmbBTRStyle.Text == "Level-Height" || CmbBTRStyle.Text == "Ht-Cut-Fill" || CmbBTRStyle.Text == "Ht-Cut-Fill-1" || CmbBTRStyle.Text.Contains("Area-SD"))
                {
                    return;
                }
                if (CmbBTRStyle.Text == "Text")
                {
                    return;
                }

                xIndex = TVBTR.SelectedNode.Parent.Name;
                string xTag2 = "-";
                string Tag3 = "-";
                xTag2 = TVBTRParam1.SelectedNode.Text;

                if (CmbBTRStyle.Text == "Point-Height")
                {
                    Tag3 = TVBTRParam2.SelectedNode.Text;
                }

                string chkNoDataNoRow = "0";
                if (chkBTRNoDataNoRow.Checked)
                {
                    chkNoDataNoRow = "1";
                }

                // The selected point entry is removed by its key, as btnBTRDeletePoint_Click does.
                DwgDetails.DelSingle(mTypeNo, Convert.ToInt32(TVBTR.SelectedNode.Name));

                this.PopTVBTR(xIndex);
                TVBTR.SelectedNode = TVBTR.Nodes[xIndex];
                this.xBTRDisabled();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// A three-character TV node name removes every BotTextRow record of the type. Any other
        /// name removes only records whose V1 equals the node text, that is one row. TVBTR is then
        /// rebuilt and the editors opened.
        /// </summary>
        private void DeleteBTR()
        {
            try
            {

                if (TV.SelectedNode.Name.Length == 3)
                {
                    DwgDetails.DelByTypeAndItem(mTypeNo, "BotTextRow");
                }
                else
                {
                    DwgDetails.DelByTypeAndItemV1(mTypeNo, "BotTextRow", TV.SelectedNode.Text);
                }
                this.PopTVBTR("-");
                this.xEnabled();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Suggests a title as a fixed prefix followed by the first parameter's node text. It runs
        /// only when the title box is enabled and the selected node's numeric name is at least 999.
        /// For example, Level-RLs with a node text of "Top" gives "RL-Top", and Level-Height gives
        /// "HeightTop". With no selected node the null access is caught and the title is left
        /// unchanged.
        /// </summary>
        internal void PopRowTitle()
        {
            try
            {
                if (TVBTRParam1.Name == "")
                {
                    return;
                }
                if (!txtBTRRowTitle.Enabled)
                {
                    return;
                }
                if (Convert.ToInt32(TVBTRParam1.SelectedNode.Name) < 999)
                {
                    return;
                }

                if (CmbBTRStyle.Text == "Level-RLs" || CmbBTRStyle.Text == "Point-RLs")
                {
                    txtBTRRowTitle.Text = "RL-" + TVBTRParam1.SelectedNode.Text;
                }
                if (CmbBTRStyle.Text == "Level-OffSets" || CmbBTRStyle.Text == "Point-OffSets" || CmbBTRStyle.Text == "Text")
                {
                    txtBTRRowTitle.Text = "Off Set" + TVBTRParam1.SelectedNode.Text;
                }
                if (CmbBTRStyle.Text == "Level-Height" || CmbBTRStyle.Text == "Point-Height")
                {
                    txtBTRRowTitle.Text = "Height" + TVBTRParam1.SelectedNode.Text;
                }
                if (CmbBTRStyle.Text.Contains("Area-SD"))
                {
                    txtBTRRowTitle.Text = "SD" + TVBTRParam1.SelectedNode.Text;
                }
                if (CmbBTRStyle.Text == "Ht-Cut-Fill")
                {
                    txtBTRRowTitle.Text = "HT-Cut-Fill" + TVBTRParam1.SelectedNode.Text;
                }

            }
            catch (System.Exception)
            {
            }
        }

        private void BaseCont_MouseUp(System.Windows.Forms.MouseEventArgs e, ref bool cancel)
        {
            // cancel stays false so MiviTro still handles the mouse-up. A right click also
            // opens the zoom menu at the cursor.
            cancel = false;
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                MSPopUpVD.Show(VD.BaseControl, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// Starts MiviTro's interactive pan on the active document.
        /// </summary>
        private void MSVDPan_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.CommandAction.Pan();
        }

        private void MSVDZoomW_Click(object sender, EventArgs e)
        {
            // Window zoom is run by posting the "ZoomW" command to the control's command line, so
            // the user then picks the window corners.
            VD.CommandLine.PostExecuteCommand("ZoomW");
        }

        private void MSVDZoomAll_Click(object sender, EventArgs e)
        {
            // Each zoom item redraws after changing the view so the new extents appear at once.
            VD.BaseControl.ActiveDocument.ZoomExtents();
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomIn_Click(object sender, EventArgs e)
        {
            // ZoomScale with 0.5 is used for zoom in and 2 for zoom out.
            VD.BaseControl.ActiveDocument.ZoomScale(.5);
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomOut_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.ZoomScale(2);
            VD.BaseControl.ActiveDocument.Redraw(true);
        }
        /// <summary>
        /// Restores the TV node stored under "CSDetailsSelTVNode" (default "109"), the margin
        /// (default "5") and the sequence-or-left/right setting. Any error leaves the rest unset.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                string xNode = Application.UserAppDataRegistry.GetValue("CSDetailsSelTVNode", "109").ToString();
                TV.SelectedNode = TV.Nodes[xNode];
                txtBTRMargin.Text = Application.UserAppDataRegistry.GetValue("KXBTRMargin", "5").ToString();

                if (Application.UserAppDataRegistry.GetValue("PLineSeqOrLR", "PLine-Seq").ToString() == "PLine-Seq")
                {
                    mHatchSeqOrLR = "Seq";
                }
                else
                {
                    mHatchSeqOrLR = "LR";
                }

            }
            catch (System.Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Clears check marks on the given tree's nodes down to four levels; deeper nodes keep
        /// their state.
        /// </summary>
        private void xTVUnchecked(TreeView TV)
        {
            try
            {
                foreach (TreeNode xNode in TV.Nodes)
                {
                    xNode.Checked = false;
                    foreach (TreeNode xChild in xNode.Nodes)
                    {
                        xChild.Checked = false;

                        foreach (TreeNode xPoint in xChild.Nodes)
                        {
                            xPoint.Checked = false;
                            foreach (TreeNode xLevel in xPoint.Nodes)
                            {
                                xLevel.Checked = false;
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Deletes by the TV node's numeric name: a value below 999 goes to DelByGroup, a larger
        /// one to DelByTypeEntKey. TV is then rebuilt.
        /// </summary>
        private void DeleteSelectedNodeByKey()
        {
            try
            {
                int xEntKey = Convert.ToInt32(TV.SelectedNode.Name);
                if (xEntKey < 999)
                {
                    DwgDetails.DelByGroup(mTypeNo, xEntKey);
                }
                else
                {
                    DwgDetails.DelByTypeEntKey(mTypeNo, xEntKey);
                }

                this.PopTV1();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Refills the type combo and shows the name of the global type. If that id is not found,
        /// the first entry is chosen, which raises CmbType_SelectedIndexChanged.
        /// </summary>
        private void SelectTypeName()
        {
            try
            {
                KXTypes.PopComboBox(CmbType);
                KXType xType = new KXType();
                if (KXTypes.GetById(CQBVar.KX.TypeNo, out xType))
                {
                    CmbType.Text = xType.Name;
                }
                else
                {
                    CmbType.SelectedIndex = 0;
                }
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Gives the next free key under a parent key. Two zeros are appended to the parent to form
        /// the base, the largest existing key that starts with the parent's digits is found, and
        /// one is added. For parent 1101 the base is 110100. With keys 110103 and 110107 present it
        /// returns 110108; with none it returns 110101. An exception returns 0.
        /// </summary>
        private int GetChildEntKey(int ParentEntKey)
        {
            try
            {
                string ChildKey = Convert.ToString(ParentEntKey) + "00";

                int xValue = Convert.ToInt32(ChildKey);
                List<KXDwgDetails> xDetails = DwgDetails.GetListType(mTypeNo)
                    .FindAll(p => p.EntKey.ToString().Substring(0, 3) == ChildKey.Substring(0, 3));
                if (xDetails == null)
                {
                    return xValue++;
                }
                for (int i = 0; i < xDetails.Count; i++)
                {
                    if (Convert.ToString(xDetails[i].EntKey).StartsWith(Convert.ToString(ParentEntKey), StringComparison.Ordinal) &&
                        (xValue < xDetails[i].EntKey))
                    {
                        xValue = xDetails[i].EntKey;
                    }
                }
                xValue++;
                return xValue;
            }
            catch (System.Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Opens all row editors for entry of a new row.
        /// </summary>
        internal void xEnabled()
        {
            CmbBTRStyle.Enabled = true;
            txtBTRMargin.Enabled = true;
            txtBTRRowTitle.Enabled = true;
            txtBTRRoundOff.Enabled = true;
            chkBTRNoDataNoRow.Enabled = true;
        }

        /// <summary>
        /// Shows a message and returns false when no TV node is selected.
        /// </summary>
        private bool CheckNodeSelection()
        {
            try
            {
                if ((TV.SelectedNode == null))
                {
                    MessageBox.Show("No Item Is Selected");
                    return false;
                }
                return true;
            }

            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Looks up the type's record with the given key. On a miss List.Find yields null, so the
        /// out value is null when this returns false, not the empty record set first.
        /// </summary>
        private bool GetDwgDetailForUpdate(int EntKey, out KXDwgDetails xDwgDetail)
        {
            xDwgDetail = new KXDwgDetails();

            try
            {
                xDwgDetail = DwgDetails.GetListType(mTypeNo)
                    .Find(p => p.EntKey == EntKey);

                if (xDwgDetail == null)
                {
                    return false;
                }
                return true;

            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A name counts as a point when KXBuildDefs.GetPoint finds it for the current type; any
        /// error counts as not a point.
        /// </summary>
        private bool IsPoint(string xPointName)
        {
            try
            {
                if (KXBuildDefs.GetPoint(mTypeNo, xPointName, true) == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Selects a point in a point tree. A known point is found under the root whose key is its
        /// xType formatted to two digits (3 becomes "03"), by matching xBDKey against node names
        /// one or two levels below. An unknown point is matched by node text across the whole tree.
        /// BeginUpdate is paired with EndUpdate in finally, so painting resumes on every return
        /// path.
        /// </summary>
        private void xSelectPointFromTreeView(System.Windows.Forms.TreeView TV, string xPointName)
        {
            try
            {
                TV.BeginUpdate();

                KXBuildDef xBP0 = KXBuildDefs.GetPoint(mTypeNo, xPointName, true);

                if (xBP0 != null)
                {
                    int xIndex = TV.Nodes.IndexOfKey(Convert.ToString(xBP0.xType.ToString("00")));
                    if (xIndex == -1) return;

                    for (int i = 0; i < TV.Nodes[xIndex].Nodes.Count; i++)
                    {
                        foreach (TreeNode xXNode in TV.Nodes[xIndex].Nodes[i].Nodes)
                        {
                            if (Convert.ToString(xBP0.xBDKey) == xXNode.Name)
                            {
                                TV.Nodes[xIndex].Nodes[i].Expand();
                                TV.SelectedNode = xXNode;
                                return;
                            }
                            foreach (TreeNode xChild in xXNode.Nodes)
                            {
                                if (Convert.ToString(xBP0.xBDKey) == xChild.Name)
                                {
                                    TV.Nodes[xIndex].Nodes[i].Expand();
                                    xChild.Expand();
                                    TV.SelectedNode = xChild;
                                    return;
                                }
                            }
                        }
                    }
                }
                else
                {
                    foreach (TreeNode xType in TV.Nodes)
                    {
                        foreach (TreeNode xIndex in xType.Nodes)
                        {
                            foreach (TreeNode xYNode in xIndex.Nodes)
                            {
                                if (xYNode.Text == xPointName)
                                {
                                    xIndex.Expand();
                                    TV.SelectedNode = xYNode;
                                    return;
                                }
                                foreach (TreeNode xZYChild in xYNode.Nodes)
                                {
                                    if (xZYChild.Text == xPointName)
                                    {
                                        xYNode.Expand();
                                        TV.SelectedNode = xZYChild;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                return;
            }
            catch (System.Exception)
            {
                return;
            }
            finally
            {
                TV.EndUpdate();
            }
        }

        /// <summary>
        /// Rebuilds the preview. KXDwg.DrawCSSingle draws the section, and on success the section's
        /// DXF file is reopened in VD. A first draw zooms to extents; a later draw restores the
        /// view center and size taken beforehand, so the user's zoom survives a redraw.
        /// </summary>
        private void xDrawCS(bool xFirst)
        {
            try
            {
                double xVSize = 1;
                gPoint xVCenter = new gPoint();
                try
                {
                    if (!xFirst)
                    {
                        xVCenter = VD.BaseControl.ActiveDocument.ViewCenter;
                        xVSize = VD.BaseControl.ActiveDocument.ViewSize;
                    }
                }
                catch (Exception ex) { }

                // The chainage is read before drawing because it also names the file.
                double xChainage = KXChainages.CurKM;
                VD.CommandLine.History.Clear();
                // Point names containing "-CP-" are removed from the shared KXCS list before each
                // draw.
                KXCS.GetPointNames().RemoveAll(p => p.Contains("-CP-"));

                if (KXDwg.DrawCSSingle(mDocument, false, false))
                {
                    // The file name is the project's DWGCS folder plus "CS-" and the chainage
                    // padded to seven digits. A chainage of 1234.6 gives "CS-0001235.dxf", because
                    // the custom format rounds to a whole number.
                    string CPointName = CQBVar.Path.Drive + CQBVar.PrjName + "\\DWGCS\\CS-" +
                        string.Format("{0:0000000}", xChainage) + ".dxf";
                    VD.BaseControl.ActiveDocument.Open(CPointName);
                    // Opening a file replaces the document settings, so the white background is
                    // set again.
                    VD.BaseControl.ActiveDocument.Palette.Background = Color.White;
                    if (xFirst)
                    {
                        VD.BaseControl.ActiveDocument.ZoomExtents();
                    }
                    else
                    {
                        VD.BaseControl.ActiveDocument.ViewCenter = xVCenter;
                        VD.BaseControl.ActiveDocument.ViewSize = xVSize;
                    }
                    VD.BaseControl.ActiveDocument.Redraw(true);
                }
                if (mLstShowPtNames.Count > 0)
                {
                    KXDwg.DrawPtNames(mDocument, KXChainages.CurKM, mLstShowPtNames);
                    this.gvdDocumentClearNDraw(mDocument);
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Double-clicking either parameter tree saves the row at once, through the same validation
        /// as the Save button.
        /// </summary>
        private void TVBTRParam1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.btnAdd_Click(sender, e);
        }

        private void TVBTRParam2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.btnAdd_Click(sender, e);
        }
    }


}
