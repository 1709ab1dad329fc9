/*
 * Edits the hatch definitions stored for one type. A tree lists the saved hatch records, the lower
 * canvas shows a cross-section that is regenerated after each change, and a small second canvas
 * previews the chosen pattern on a unit square. Choosing a type sets the static mTypeNo that every
 * DwgDetails query uses, and PopTV1 rebuilds the record tree from records whose xItem is "Hatch".
 * Selecting a record runs PopInRevHatch, which fills the editor from fields V1 to V9 and switches
 * between closed-loop (Seq) and two-level (LR) mode. Save validates the editor, stores a new
 * record under a child key of 1151 and redraws the section; Update deletes the selected record
 * first and then saves.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DrareRel;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using vdControls;
using static DrareRel.BCFunctions.Pop;
using System.Collections.Generic;
using static DrareRel.BCFunctions;
using System.Linq;

namespace DaldaDex
{
    /// <summary>
    /// Form whose static fields (document, type number, font name, colour and mode) are shared by
    /// every instance of the form, so two open copies would see the same values.
    /// </summary>
    public class frmDwgSetUpHatch : Form
    {
        /// <summary>
        /// Set in the Load handler to the main canvas's active document; xDrawCS and PopTabHatch
        /// use it, so it must be assigned before either of them runs.
        /// </summary>
        static MiviTro.Professional.vdObjects.vdDocument mDocument;
        /// <summary>
        /// Type number used by every DwgDetails lookup in this form; xPop sets it from the combo
        /// text, and it keeps its previous value when the name lookup fails.
        /// </summary>
        static short mTypeNo;
        /// <summary>
        /// mCurFontName is stored in the xID field of each saved record and is replaced by the xID
        /// of the last record loaded into the editor.
        /// </summary>
        static string mCurFontName = "KX-General", mLinItem = "Dist", mHWNItem = "HorWidth", mPSNItem = "Slope",
                      mLPNItem = "RLPoint", mVPNItem = "Vertical", mVARItem = "Variable", mTTRItem = "TTR";
        /// <summary>
        /// mColorIndex holds a full ARGB value from Color.ToArgb, not a palette index; it is saved
        /// as text in V8 and read back with Color.FromArgb.
        /// </summary>
        static int mColorIndex, mVerticalColorInd = unchecked((int)0xFF000000);
        /// <summary>
        /// Either "Seq" or "LR". It is set by LoadSettings and by the RePop methods from the loaded
        /// record, not by the radio buttons, and it decides which level trees PopTabHatch fills.
        /// </summary>
        static string mHatchSeqOrLR = "Seq";
        /// <summary>
        /// Point names to label on the section; while the list is empty, xDrawCS skips the label
        /// pass.
        /// </summary>
        List<string> mLstShowPtNames = new List<string> { };
        public frmDwgSetUpHatch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared owner-draw handler; the designer wires it to TV and to both level trees, so all
        /// their nodes render the same way.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            BCFunctions.TVDrawNode(sender, e);
        }

        /// <summary>
        /// Persists settings on close; any exception is swallowed so a failed save never cancels
        /// the close.
        /// </summary>
        private void frmDwgSetUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                KXFunctions.xSaveSettings();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns the selection set whose name is built from the active layout's handle plus the
        /// active viewport's handle (empty when there is no viewport), so each layout and viewport
        /// pair has its own grip set. With Create true a missing set is added; with false, null is
        /// returned. On an exception a new unattached selection is returned instead of null.
        /// </summary>
        vdSelection GetGripSelection(bool Create)
        {
            try
            {
                vdSelection mGripSelection = null;
                string Name = "VDGRIPSET_" + VD.BaseControl.ActiveDocument.ActiveLayOut.Handle.ToStringValue() +
                    (VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort != null ?
                    VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort.Handle.ToStringValue() : "");
                mGripSelection = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.FindName(Name);
                if (Create && mGripSelection == null)
                {
                    mGripSelection = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.Add(Name);
                }
                return mGripSelection;
            }
            catch (System.Exception)
            {
                return new MiviTro.Professional.vdCollections.vdSelection();
            }
        }
        private void ClearSelection()
        {
            try
            {
                // Returns early when no grip set exists; nothing is created here because Create is
                // false.
                if (GetGripSelection(false) == null)
                {
                    return;
                }
                MiviTro.Professional.vdCollections.vdSelection mGripSelection = GetGripSelection(false);
                if (mGripSelection != null)
                {
                    foreach (MiviTro.Professional.vdPrimaries.vdFigure fig in mGripSelection)
                    {
                        // Invalidating both before and after turning grips off marks the figure
                        // for repaint in both states, so the grips that were drawn get erased.
                        fig.Invalidate();
                        fig.ShowGrips = false;
                        fig.Invalidate();
                    }
                    // The set is emptied after the loop rather than inside it, so the foreach
                    // walks the full set first.
                    mGripSelection.RemoveAll();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Drops grips, removes all pending document actions with ActionRemoveAll(true) and forces
        /// a full redraw; errors are ignored.
        /// </summary>
        public void gvdDocumentClearNDraw(MiviTro.Professional.vdObjects.vdDocument xVDDoc)
        {
            try
            {
                ClearSelection();
                xVDDoc.ActionRemoveAll(true);
                xVDDoc.Redraw(true);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// When a record is picked in TV, this shows or hides the two-level controls to match the
        /// mode radio, refills the matching level tree and then loads the record. PopInRevHatch may
        /// flip the mode radio, which fires the CheckedChanged handlers and refills the trees
        /// again.
        /// </summary>
        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }
                if (RBHatchSeq.Checked)
                {
                    RBHatchHigh.Visible = false;
                    RBHatchLow.Visible = false;
                    RBHatchBoth.Visible = false;
                    TVHatchLevel2.Visible = false;
                    // In Seq mode only the Level1 tree is refilled; the LR branch below refills
                    // only Level2.
                    KXLevels.PopTV(TVHatchLevel1, false, false);
                }
                else
                {
                    RBHatchHigh.Visible = true;
                    RBHatchLow.Visible = true;
                    RBHatchBoth.Visible = true;
                    TVHatchLevel2.Visible = true;
                    KXLevels.PopTV(TVHatchLevel2, false, false);
                }
                // The node Name holds the record's EntKey as text, as set by PopTV1.
                PopInRevHatch(TV.SelectedNode.Name);
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Stores the chosen type name under the DwgSetUpType registry value, which the Load
        /// handler reads back, then rebuilds the tree for that type through xPop.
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
                // A name that does not resolve leaves the registry and the type number unchanged.
                if (!KXTypes.GetIdFromName(CmbType.Text, out xTypeNo))
                {
                    return;
                }
                Application.UserAppDataRegistry.SetValue("DwgSetUpType", CmbType.Text);
                CQBVar.KX.TypeNo = xTypeNo;
                // xPop resolves the name again into mTypeNo, the field the DwgDetails queries
                // read; setting CQBVar.KX.TypeNo alone would not change the tree.
                xPop();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Asks for confirmation, deletes the selected record, rebuilds the tree and redraws the
        /// section while keeping the current view centre and size.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }
                string TypeEntKey = TV.SelectedNode.Name;
                if (MessageBox.Show("Do You Want To Delete ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                DeleteSelectedNodeByKey();
                PopTV1();
                xDrawCS(false);
            }
            catch (Exception)
            {
            }
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// The startup order matters. mDocument is captured first; the type is restored from the
        /// registry (default name "1") before PopTV1 builds the tree; and LoadSettings sets
        /// mHatchSeqOrLR before PopTabHatch uses it to fill the level trees.
        /// </summary>
        private void frmDwgSetUp_Load(object sender, EventArgs e)
        {
            try
            {
                mDocument = VD.BaseControl.ActiveDocument;

                KXTypes.PopComboBox(CmbType);
                string xTypeName = Application.UserAppDataRegistry.GetValue("DwgSetUpType", "1").ToString();
                CQBVar.KX.TypeNo = KXTypes.GetIdFromName(xTypeName);
                // Setting Text on the drop-down list selects a matching item, which fires
                // CmbType_SelectedIndexChanged and sets mTypeNo; a name that is not in the list
                // leaves SelectedIndex at -1, which the next check handles.
                CmbType.Text = xTypeName;
                if (CmbType.SelectedIndex == -1)
                {
                    CmbType.SelectedIndex = 0;
                }
                SelectTypeName();
                PopTV1();
                LoadSettings();

                // Hides the main canvas's developer menus, menu bar and status bar.
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.developerMenus, false);
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.menuBar, false);
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.status_Bar, false);

                VD.BaseControl.ActiveDocument.Palette.Background = Color.White;
                // Right-clicks on the main canvas open the pan and zoom menu through
                // BaseCont_MouseUp.
                VD.BaseControl.vdMouseUp += new MiviTro.Professional.Control.MouseUpEventHandler(BaseCont_MouseUp);
                // On the first draw the section is zoomed to its extents instead of restoring a
                // saved view.
                xDrawCS(true);
                // Looks up a root node keyed "115"; if there is none, the selection becomes null.
                TV.SelectedNode = TV.Nodes["115"];

                // The preview canvas is then stripped of its menus, toolbars, command line and
                // tabs, and its UCS axis is hidden, so it shows only the hatched square.
                PopTabHatch();
                VDFCHatch.SetLayoutStyle(vdFramedControl.LayoutStyle.developerMenus, false);
                VDFCHatch.SetLayoutStyle(vdFramedControl.LayoutStyle.menuBar, false);
                VDFCHatch.SetLayoutStyle(vdFramedControl.LayoutStyle.status_Bar, false);
                VDFCHatch.SetLayoutStyle(vdFramedControl.LayoutStyle.commandLine, false);
                VDFCHatch.SetLayoutStyle(vdFramedControl.LayoutStyle.modelLayoutTabs, false);
                VDFCHatch.SetLayoutStyle(vdFramedControl.LayoutStyle.standard_ToolBar, false);
                VDFCHatch.BaseControl.ActiveDocument.ShowUCSAxis = false;
                VDFCHatch.BaseControl.ActiveDocument.Palette.Background = Color.White;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Resolves the combo text into mTypeNo and mirrors it into CQBVar.KX.TypeNo before
        /// rebuilding the tree; a name that does not resolve leaves both unchanged.
        /// </summary>
        void xPop()
        {
            try
            {
                if (!KXTypes.GetIdFromName(CmbType.Text, out mTypeNo))
                {
                    return;
                }
                CQBVar.KX.TypeNo = mTypeNo;
                PopTV1();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Copies the picked pattern name into the name box, which is the value xHatchSave stores,
        /// and redraws the preview.
        /// </summary>
        private void lstHatchPatterns_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtHatchPatternName.Text = lstHatchPatterns.Text;
                HatchPreview();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Clears the preview canvas and draws a unit square from (0,0) to (1,1) as a polyline
        /// whose five vertices end where they start. It then hatches the square with the named
        /// pattern, scale and angle in fill colour index 6. The limits are set to the same square
        /// and the view is zoomed to extents, so the square fills the preview.
        /// </summary>
        void HatchLevels1(string xPattern, double xScale, double xAngle)
        {
            try
            {
                VDFCHatch.BaseControl.ActiveDocument.ActiveLayOut.Entities.EraseAll();
                vdPolyline pl = new vdPolyline(VDFCHatch.BaseControl.ActiveDocument);
                Vertexes vertexes1 = new Vertexes();
                vertexes1.Add(new gPoint(0, 0));
                vertexes1.Add(new gPoint(1, 0));
                vertexes1.Add(new gPoint(1, 1));
                vertexes1.Add(new gPoint(0, 1));
                vertexes1.Add(new gPoint(0, 0));
                pl.VertexList = vertexes1;
                VDFCHatch.BaseControl.ActiveDocument.ActiveLayOut.Entities.AddItem(pl);
                pl.HatchProperties = new MiviTro.Professional.vdObjects.vdHatchProperties();
                pl.HatchProperties.FillMode = VdConstFill.VdFillModeHatch;
                // The pattern is looked up by name in the preview document's own pattern table,
                // not in mDocument's.
                pl.HatchProperties.HatchPattern = VDFCHatch.BaseControl.ActiveDocument.HatchPatterns.FindName(xPattern);
                pl.HatchProperties.HatchScale = xScale;
                pl.HatchProperties.HatchAngle = xAngle;
                pl.HatchProperties.FillColor.ColorIndex = 6;

                VDFCHatch.BaseControl.ActiveDocument.Limits = new MiviTro.Geometry.Box(new MiviTro.Geometry.gPoint(0, 0), new MiviTro.Geometry.gPoint(1, 1));
                VDFCHatch.BaseControl.ActiveDocument.Redraw(true);
                VDFCHatch.BaseControl.ActiveDocument.ZoomExtents();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Each change to the scale box refreshes the preview, including changes made in code by
        /// validation or by loading a record.
        /// </summary>
        private void txtHatchScale_TextChanged(object sender, EventArgs e)
        {
            HatchPreview();
        }
        /// <summary>
        /// Same for the angle box, which validation and record loading also write to.
        /// </summary>
        private void txtHatchAngle_TextChanged(object sender, EventArgs e)
        {
            HatchPreview();
        }
        /// <summary>
        /// Lets the user pick a colour; the swatch shows it and mColorIndex keeps its ARGB value
        /// for the next save.
        /// </summary>
        private void txtHatchColor_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                ColorDialog cDialog = new ColorDialog();
                // Cancel keeps the current colour.
                if (cDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                txtHatchColor.BackColor = cDialog.Color;
                mColorIndex = cDialog.Color.ToArgb();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Acts only when this button becomes checked; the button that loses its check gets the
        /// same event and does nothing. It hides the Level2 tree, the area choice and the colour
        /// box, which are shown only in LR mode, but mColorIndex keeps its value and is still
        /// saved.
        /// </summary>
        private void RBHatchSeq_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (RBHatchSeq.Checked)
                {
                    TVHatchLevel2.Visible = false;
                    RBHatchHigh.Visible = false;
                    RBHatchLow.Visible = false;
                    RBHatchBoth.Visible = false;
                    txtHatchColor.Visible = false;
                    lblLevelColor.Visible = false;
                    KXLevels.PopTV(TVHatchLevel1, false, false);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Counterpart for LR mode: shows the two-level controls and refills both level trees.
        /// </summary>
        private void RBHatchLR_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (RBHatchLR.Checked)
                {
                    TVHatchLevel2.Visible = true;
                    RBHatchHigh.Visible = true;
                    RBHatchLow.Visible = true;
                    RBHatchBoth.Visible = true;
                    txtHatchColor.Visible = true;
                    lblLevelColor.Visible = true;
                    KXLevels.PopTV(TVHatchLevel1, false, false);
                    KXLevels.PopTV(TVHatchLevel2, false, false);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Validates, saves a new record, rebuilds the tree and redraws the section in the current
        /// view. The PLineSeqOrLR registry value is written as "PLine-Seq" or "PLine-LR" from
        /// mHatchSeqOrLR, and LoadSettings reads it on the next start.
        /// </summary>
        private void btnHatchSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!xHatchValidation())
                {
                    return;
                }
                KXDwgDetails xDwdDetail = xHatchSave();
                // xHatchSave returns null when building or storing the record throws; nothing is
                // refreshed in that case.
                if (xDwdDetail == null)
                {
                    return;
                }
                PopTV1();
                Application.UserAppDataRegistry.SetValue("PLineSeqOrLR", "PLine-" + mHatchSeqOrLR);
                xDrawCS(false);
                TV.SelectedNode = TV.Nodes[0].Nodes[xDwdDetail.EntKey.ToString()];
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Only while this is checked does xHatchSave copy the condition text into the record.
        /// </summary>
        private void chkHatchCondt_CheckedChanged(object sender, EventArgs e)
        {
            txtHatchCondt.Enabled = chkHatchCondt.Checked;
        }
        /// <summary>
        /// Opens the condition picker and copies whatever CQBVar.KX.CondName holds once it returns.
        /// </summary>
        private void txtHatchCondt_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            KXFunctions.ShowFrmKXSelCondition();
            txtHatchCondt.Text = CQBVar.KX.CondName;
        }
        /// <summary>
        /// Reads the pattern, angle and scale from the controls and redraws the preview; nothing
        /// happens unless a pattern is selected in the list. double.TryParse writes 0 on failure,
        /// so the defaults of 1 and 0 are overwritten: a scale box holding "abc" previews at scale
        /// 0.
        /// </summary>
        void HatchPreview()
        {
            if (lstHatchPatterns.SelectedIndex == -1)
            {
                return;
            }
            string Pattern = lstHatchPatterns.Text;
            double Scale = 1;
            double Angle = 0;
            double.TryParse(txtHatchAngle.Text, out Angle);
            double.TryParse(txtHatchScale.Text, out Scale);
            HatchLevels1(Pattern, Scale, Angle);
        }
        /// <summary>
        /// Rebuilds TV as a flat list of this type's records whose xItem is "Hatch", with each node
        /// keyed by its EntKey as text. A Seq record is labelled with the Level1 name looked up
        /// from V1; any other record is labelled with the names from V1 and V5 joined by a comma.
        /// V1 and V5 must hold integer text, or Convert.ToInt32 throws and the catch stops the
        /// loop, so later records are not listed.
        /// </summary>
        void PopTV1()
        {
            try
            {
                TV.Nodes.Clear();

                List<KXDwgDetails> mListPLine = DwgDetails.GetListType(mTypeNo).FindAll(p => p.xItem == "Hatch");
                for (int i = 0; i < mListPLine.Count; i++)
                {
                    if (mListPLine[i].V6 == "Seq")
                    {
                        string Level1 = KXLevels.GetNameByNo(Convert.ToInt32(mListPLine[i].V1));
                        TV.Nodes.Add(Convert.ToString(mListPLine[i].EntKey), Level1);
                    }
                    else
                    {
                        string Level1 = KXLevels.GetNameByNo(Convert.ToInt32(mListPLine[i].V1));
                        string Level2 = KXLevels.GetNameByNo(Convert.ToInt32(mListPLine[i].V5));
                        TV.Nodes.Add(Convert.ToString(mListPLine[i].EntKey), Level1 + ',' + Level2);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Fills the level trees for the mode in mHatchSeqOrLR (Level1 always, Level2 only in LR
        /// mode) and lists the hatch patterns of mDocument.
        /// </summary>
        void PopTabHatch()
        {
            try
            {
                if (mHatchSeqOrLR == "Seq")
                {
                    KXLevels.PopTV(TVHatchLevel1, false, false);
                }
                else
                {
                    KXLevels.PopTV(TVHatchLevel1, false, false);
                    KXLevels.PopTV(TVHatchLevel2, false, false);
                }
                BCFunctions.Pop.Hatchlst(mDocument, lstHatchPatterns);
            }
            catch (Exception)
            {
            }
        }
        Boolean xHatchValidation()
        {
            try
            {
                if (TVHatchLevel1.SelectedNode == null || TVHatchLevel1.SelectedNode.Parent == null)
                {
                    MessageBox.Show("Select Level1 To Hatch.");
                    return false;
                }
                if (RBHatchLR.Checked)
                {
                    if (TVHatchLevel2.SelectedNode == null || TVHatchLevel2.SelectedNode.Parent == null)
                    {
                        MessageBox.Show("Select Level2 To Hatch.");
                        return false;
                    }
                    // Compares display text, not keys, so two distinct levels that share the same
                    // text are rejected.
                    if (TVHatchLevel1.SelectedNode.Text == TVHatchLevel2.SelectedNode.Text)
                    {
                        MessageBox.Show("Select Different Levels For Hatch.");
                        return false;
                    }
                }
                // For example, a node named "999" fails here and one named "1000" passes.
                if (Convert.ToDouble(TVHatchLevel1.SelectedNode.Name) < 1000)
                {
                    MessageBox.Show("Select Level To Hatch.");
                    return false;
                }
                if (lstHatchPatterns.SelectedIndex == -1 && txtHatchPatternName.Text.Trim() == "")
                {
                    MessageBox.Show("Select Hatch Pattern.");
                    return false;
                }
                double xParse = 0;
                // Unparseable angle text becomes "0" and unparseable scale text becomes "1"; each
                // assignment fires TextChanged and refreshes the preview.
                if (!double.TryParse(txtHatchAngle.Text, out xParse))
                {
                    txtHatchAngle.Text = "0";
                }
                if (!double.TryParse(txtHatchScale.Text, out xParse))
                {
                    txtHatchScale.Text = "1";
                }
                // A scale that parses but is below 0.0001, such as "0" or "-2", is also reset to
                // "1".
                if (Convert.ToDouble(txtHatchScale.Text) < 0.0001)
                {
                    txtHatchScale.Text = "1";
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Builds and stores one record from the editor and returns it, or null on an exception.
        /// The positional values match what the RePop methods read back: V1 is the Level1 key, V2
        /// the pattern, V3 the scale, V4 the angle, V5 the Level2 key ("-" in Seq mode), V6 "Seq"
        /// or "LR", V7 the area, V8 the ARGB colour, V9 the condition (empty when unchecked) and
        /// xID the font name. The "Hatch" argument is the item name PopTV1 filters on.
        /// </summary>
        KXDwgDetails xHatchSave()
        {
            try
            {
                string Level1 = TVHatchLevel1.SelectedNode.Name;
                string PatternName = txtHatchPatternName.Text;
                string Scale = txtHatchScale.Text;
                string Angle = txtHatchAngle.Text;
                string Level2 = "-";
                string HatchType = "LR";
                // The mode is taken from the radio here, whereas the radio does not update
                // mHatchSeqOrLR.
                if (RBHatchSeq.Checked)
                {
                    HatchType = "Seq";
                }
                if (HatchType == "LR")
                {
                    Level2 = TVHatchLevel2.SelectedNode.Name;
                }
                // High is the default and Low or Both override it, so with none of them checked
                // the area is High.
                string HatchArea = "High";
                if (RBHatchLow.Checked)
                {
                    HatchArea = "Low";
                }
                if (RBHatchBoth.Checked)
                {
                    HatchArea = "Both";
                }
                string xCaseName = "";
                if (chkHatchCondt.Checked)
                {
                    xCaseName = txtHatchCondt.Text;
                }
                // New records are numbered as children of 1151; see GetChildEntKey.
                int EntKey = GetChildEntKey(1151);
                KXDwgDetails xDwgDetail = new KXDwgDetails("-", "-", "-", "-", "-", xCaseName, Convert.ToString(mColorIndex), HatchArea, HatchType, Level2, Angle, Scale, PatternName, Level1, "Hatch", mCurFontName, EntKey, mTypeNo);
                DwgDetails.AddSingle(xDwgDetail);
                return xDwgDetail;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Loads the record keyed by the selected node into the editor. Only six-digit keys, such
        /// as 115101 from GetChildEntKey, are loaded; any other key returns at once. Each matching
        /// record sets the mode radio and fills the fields, and the condition box is then taken
        /// from the first record's V9, where "" or "-" means no condition. With no match, reading
        /// element 0 throws, and the catch ends the method with the trees already collapsed.
        /// </summary>
        void PopInRevHatch(string Key)
        {
            try
            {
                if (Key.Length != 6)
                {
                    return;
                }
                TVHatchLevel1.CollapseAll();
                TVHatchLevel2.CollapseAll();
                List<KXDwgDetails> xTypeDwgDetail = DwgDetails.GetListByTypeEntKey(mTypeNo, Key);
                for (int i = 0; i < xTypeDwgDetail.Count; i++)
                {
                    if (xTypeDwgDetail[i].V6 == "Seq")
                    {
                        // Checking the radio fires its CheckedChanged handler, which refills the
                        // level trees before RePopHatchSeq selects a node in them.
                        RBHatchSeq.Checked = true;
                        RePopHatchSeq(xTypeDwgDetail[i]);
                    }
                    else
                    {
                        RBHatchLR.Checked = true;
                        RePopHatchLR(xTypeDwgDetail[i]);
                    }
                }
                if (xTypeDwgDetail[0].V9 == "" || xTypeDwgDetail[0].V9 == "-")
                {
                    chkHatchCondt.Checked = false;
                    txtHatchCondt.Text = "";
                }
                else
                {
                    chkHatchCondt.Checked = true;
                    txtHatchCondt.Text = xTypeDwgDetail[0].V9;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Fills the editor from an LR record. Setting lstHatchPatterns.Text selects the matching
        /// list item and fires the preview, and the angle and scale boxes refresh it again. Both is
        /// checked first, so any V7 other than High or Low shows as Both. A V8 of "-" paints the
        /// swatch black and leaves mColorIndex unchanged; any other V8 must be integer text. The
        /// nodes named by V1 and V5 are then selected in the two trees.
        /// </summary>
        void RePopHatchLR(KXDwgDetails xTypeDwgDetails)
        {
            try
            {
                txtHatchPatternName.Text = xTypeDwgDetails.V2;
                lstHatchPatterns.Text = xTypeDwgDetails.V2;
                txtHatchAngle.Text = xTypeDwgDetails.V4;
                txtHatchScale.Text = xTypeDwgDetails.V3;

                mHatchSeqOrLR = "LR";
                RBHatchBoth.Checked = true;
                string xArea = xTypeDwgDetails.V7;
                if (xArea == "High")
                {
                    RBHatchHigh.Checked = true;
                }
                if (xArea == "Low")
                {
                    RBHatchLow.Checked = true;
                }

                mCurFontName = xTypeDwgDetails.xID;
                if (xTypeDwgDetails.V8 != "-")
                {
                    txtHatchColor.BackColor = Color.FromArgb(Convert.ToInt32(xTypeDwgDetails.V8));
                    mColorIndex = Convert.ToInt32(xTypeDwgDetails.V8);
                }
                else
                {
                    txtHatchColor.BackColor = Color.Black;
                }

                SelectNode(TVHatchLevel1, xTypeDwgDetails.V1);
                SelectNode(TVHatchLevel2, xTypeDwgDetails.V5);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Selects the node whose Name equals xName, searching only the roots and their direct
        /// children. A root match is selected and expanded and the search stops; a child match is
        /// selected without its parent being expanded here.
        /// </summary>
        private void SelectNode(TreeView TV, string xName)
        {
            try
            {
                foreach (TreeNode tn in TV.Nodes)
                {
                    if (tn.Name == xName)
                    {
                        TV.SelectedNode = tn;
                        TV.SelectedNode.Expand();
                        break;
                    }
                    foreach (TreeNode tn1 in tn.Nodes)
                    {
                        if (tn1.Name == xName)
                        {
                            TV.SelectedNode = tn1;
                            return;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Seq counterpart of RePopHatchLR with the same field mapping, except that it sets
        /// mHatchSeqOrLR to "Seq", ignores V5 and selects only the Level1 node.
        /// </summary>
        void RePopHatchSeq(KXDwgDetails xTypeDwgDetails)
        {
            try
            {
                txtHatchPatternName.Text = xTypeDwgDetails.V2;
                lstHatchPatterns.Text = xTypeDwgDetails.V2;
                txtHatchAngle.Text = xTypeDwgDetails.V4;
                txtHatchScale.Text = xTypeDwgDetails.V3;

                mHatchSeqOrLR = "Seq";
                RBHatchBoth.Checked = true;
                string xArea = xTypeDwgDetails.V7;
                if (xArea == "High")
                {
                    RBHatchHigh.Checked = true;
                }
                if (xArea == "Low")
                {
                    RBHatchLow.Checked = true;
                }

                mCurFontName = xTypeDwgDetails.xID;
                if (xTypeDwgDetails.V8 != "-")
                {
                    txtHatchColor.BackColor = Color.FromArgb(Convert.ToInt32(xTypeDwgDetails.V8));
                    mColorIndex = Convert.ToInt32(xTypeDwgDetails.V8);
                }
                else
                {
                    txtHatchColor.BackColor = Color.Black;
                }

                SelectNode(TVHatchLevel1, xTypeDwgDetails.V1);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// cancel stays false so MiviTro still handles the mouse-up itself. A right click opens
        /// the pan and zoom menu at the cursor.
        /// </summary>
        private void BaseCont_MouseUp(System.Windows.Forms.MouseEventArgs e, ref bool cancel)
        {
            cancel = false;
            if (e.Button == MouseButtons.Right)
            {
                MSPopUpVD.Show(VD.BaseControl, new Point(e.X, e.Y));
            }
        }

        private void MSVDPan_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.CommandAction.Pan();
        }

        private void MSVDZoomW_Click(object sender, EventArgs e)
        {
            // Runs ZoomW by name through the command line rather than calling a document method,
            // so it executes as a posted command.
            VD.CommandLine.PostExecuteCommand("ZoomW");
        }

        private void MSVDZoomAll_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.ZoomExtents();
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomIn_Click(object sender, EventArgs e)
        {
            // The scale factors 0.5 here and 2 in MSVDZoomOut_Click are reciprocals, so one of
            // each leaves the view scale as it was; each is followed by a redraw.
            VD.BaseControl.ActiveDocument.ZoomScale(0.5);
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomOut_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.ZoomScale(2);
            VD.BaseControl.ActiveDocument.Redraw(true);
        }
        /// <summary>
        /// Restores the last tree selection and the hatch mode from the per-user registry. The
        /// saved node key defaults to "109", and a key that is not in TV sets the selection to
        /// null. Any PLineSeqOrLR value other than "PLine-Seq" selects LR. It runs after PopTV1, so
        /// the node exists to be selected, and before PopTabHatch, which reads the mode.
        /// </summary>
        void LoadSettings()
        {
            try
            {
                string xTVNode = Application.UserAppDataRegistry.GetValue("CSDetailsSelTVNode", "109").ToString();
                TV.SelectedNode = TV.Nodes[xTVNode];
                string xPL = Application.UserAppDataRegistry.GetValue("PLineSeqOrLR", "PLine-Seq").ToString();
                if (xPL == "PLine-Seq")
                {
                    mHatchSeqOrLR = "Seq";
                }
                else
                {
                    mHatchSeqOrLR = "LR";
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Clears the check marks on the top four levels of a tree; nodes deeper than that keep
        /// theirs.
        /// </summary>
        void xTVUnchecked(TreeView TV)
        {
            try
            {
                foreach (TreeNode tn in TV.Nodes)
                {
                    tn.Checked = false;
                    foreach (TreeNode tn1 in tn.Nodes)
                    {
                        tn1.Checked = false;
                        foreach (TreeNode tn3 in tn1.Nodes)
                        {
                            tn3.Checked = false;
                            foreach (TreeNode tn4 in tn3.Nodes)
                            {
                                tn4.Checked = false;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Deletes by the selected node's key and rebuilds the tree. Keys below 999 go to
        /// DelByGroup and larger ones to DelByTypeEntKey, so the six-digit keys PopTV1 gives its
        /// nodes delete a single record. A node name that is not integer text throws, and nothing
        /// is deleted.
        /// </summary>
        void DeleteSelectedNodeByKey()
        {
            try
            {
                int EntKey = Convert.ToInt32(TV.SelectedNode.Name);
                if (EntKey < 999)
                {
                    DwgDetails.DelByGroup(mTypeNo, EntKey);
                }
                else
                {
                    DwgDetails.DelByTypeEntKey(mTypeNo, EntKey);
                }
                PopTV1();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Refills the type combo and shows the name for CQBVar.KX.TypeNo, falling back to the
        /// first entry when that number has no type; either assignment can fire
        /// CmbType_SelectedIndexChanged.
        /// </summary>
        void SelectTypeName()
        {
            try
            {
                KXTypes.PopComboBox(CmbType);
                KXType tt = new DrareRel.KXType();
                if (KXTypes.GetById(CQBVar.KX.TypeNo, out tt))
                {
                    CmbType.Text = tt.Name;
                }
                else
                {
                    CmbType.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Returns the next free six-digit key under a four-digit parent. It takes the largest
        /// stored key of this type that starts with the parent's digits and adds 1, using the
        /// parent followed by "00" as the floor. For parent 1151, no children gives 115101, and
        /// stored keys 115101 and 115103 give 115104. Candidates are first narrowed to keys sharing
        /// the first three digits, then to those starting with all four. Any exception returns 0.
        /// </summary>
        int GetChildEntKey(int ParentEntKey)
        {
            try
            {
                string ChildKey = Convert.ToString(ParentEntKey) + "00";

                int xChildKey = Convert.ToInt32(ChildKey);
                List<KXDwgDetails> xChildEntKeys = DwgDetails.GetListType(mTypeNo).FindAll(p => p.EntKey.ToString().Substring(0, 3) == ChildKey.Substring(0, 3));
                if (xChildEntKeys == null)
                {
                    return xChildKey++;
                }
                else
                {
                    for (int i = 0; i < xChildEntKeys.Count; i++)
                    {
                        if (Convert.ToString(xChildEntKeys[i].EntKey).StartsWith(Convert.ToString(ParentEntKey), StringComparison.Ordinal) && xChildKey < xChildEntKeys[i].EntKey)
                        {
                            xChildKey = xChildEntKeys[i].EntKey;
                        }
                    }
                    xChildKey++;
                    return xChildKey;
                }
            }
            catch (System.Exception)
            {
                return 0;
            }
        }
        /// <summary>
        /// Shows a message and returns false when TV has no selection.
        /// </summary>
        Boolean CheckNodeSelection()
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    MessageBox.Show("No Item Is Selected");
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Selects the node for a level name. When a build definition exists, the root keyed by its
        /// xType as two digits (3 becomes "03") is searched two and three levels down for a node
        /// named by xBDKey, and the path to it is expanded. Otherwise, nodes two and three levels
        /// down are matched by their display text. EndUpdate sits in finally, so tree drawing
        /// resumes after every return and every exception.
        /// </summary>
        void xSelectLevelFromTreeView(TreeView TV, string xLevelName)
        {
            try
            {
                TV.BeginUpdate();
                KXBuildDef kxBuildDef = KXBuildDefs.GetPoint(mTypeNo, xLevelName, true);
                if (kxBuildDef != null)
                {
                    //Select Parent
                    int ParentNode = TV.Nodes.IndexOfKey(Convert.ToString(kxBuildDef.xType.ToString("00")));
                    if (ParentNode == -1)
                    {
                        return;
                    }
                    for (int i = 0; i < TV.Nodes[ParentNode].Nodes.Count; i++)
                    {
                        foreach (TreeNode childGroup in TV.Nodes[ParentNode].Nodes[i].Nodes)
                        {
                            if (Convert.ToString(kxBuildDef.xBDKey) == childGroup.Name)
                            {
                                TV.Nodes[ParentNode].Nodes[i].Expand();
                                TV.SelectedNode = childGroup;
                                return;
                            }
                            foreach (TreeNode childCategory in childGroup.Nodes)
                            {
                                if (Convert.ToString(kxBuildDef.xBDKey) == childCategory.Name)
                                {
                                    TV.Nodes[ParentNode].Nodes[i].Expand();
                                    childCategory.Expand();
                                    TV.SelectedNode = childCategory;
                                    return;
                                }
                            }
                        }
                    }
                }
                else
                {
                    foreach (TreeNode tn in TV.Nodes)
                    {
                        foreach (TreeNode tn1 in tn.Nodes)
                        {
                            foreach (TreeNode tn2 in tn1.Nodes)
                            {
                                if (tn2.Text == xLevelName)
                                {
                                    tn1.Expand();
                                    TV.SelectedNode = tn2;
                                    return;
                                }
                                foreach (TreeNode tn3 in tn2.Nodes)
                                {
                                    if (tn3.Text == xLevelName)
                                    {
                                        tn2.Expand();
                                        TV.SelectedNode = tn3;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                return;
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                TV.EndUpdate();
            }
        }
        /// <summary>
        /// Finds this type's record with the given EntKey. It returns true with the record in
        /// xDwgDetail, or false with xDwgDetail null when nothing matches, or false with the empty
        /// placeholder when the lookup throws.
        /// </summary>
        private Boolean GetDwgDetailForUpdate(int EntKey, out KXDwgDetails xDwgDetail)
        {
            xDwgDetail = new KXDwgDetails();
            try
            {
                xDwgDetail = DwgDetails.GetListType(mTypeNo).Find(p => p.EntKey == EntKey);
                if (xDwgDetail == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// True when a build definition exists for the name under the current type; lookup errors
        /// count as false.
        /// </summary>
        Boolean IsPoint(string xPointName)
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
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Regenerates the cross-section for the current chainage and reloads it into the main
        /// canvas. With xFirst false, the view centre and size are captured first and restored
        /// after the reload, so saving or deleting does not move the view; with xFirst true, the
        /// section is zoomed to extents. The file is opened only when DrawCSSingle reports success.
        /// </summary>
        void xDrawCS(Boolean xFirst)
        {
            try
            {
                double xHSize = 1;
                gPoint xViewCenter = new gPoint();
                try
                {
                    if (!xFirst)
                    {
                        xViewCenter = VD.BaseControl.ActiveDocument.ViewCenter;
                        xHSize = VD.BaseControl.ActiveDocument.ViewSize;
                    }
                }
                catch (Exception)
                {
                }

                double xCS = KXChainages.CurKM;
                VD.CommandLine.History.Clear();

                // Point names containing "-CP-" are removed from the list GetPointNames returns
                // before the section is drawn.
                KXCS.GetPointNames().RemoveAll(p => p.Contains("-CP-"));
                //Draw CS
                if (KXDwg.DrawCSSingle(mDocument, false, false))
                {
                    // The chainage is formatted to seven digits, so 1250 opens
                    // DWGCS\CS-0001250.dxf under the project folder.
                    string xFile = CQBVar.Path.Drive + CQBVar.PrjName + "\\DWGCS\\CS-" + string.Format("{0:0000000}", xCS) + ".dxf";
                    VD.BaseControl.ActiveDocument.Open(xFile);
                    VD.BaseControl.ActiveDocument.Palette.Background = Color.White;
                    if (xFirst)
                    {
                        VD.BaseControl.ActiveDocument.ZoomExtents();
                    }
                    else
                    {
                        VD.BaseControl.ActiveDocument.ViewCenter = xViewCenter;
                        VD.BaseControl.ActiveDocument.ViewSize = xHSize;
                    }
                    VD.BaseControl.ActiveDocument.Redraw(true);
                }
                // Point labels are drawn only when names have been listed; pending actions are
                // then cleared and the document is redrawn.
                if (mLstShowPtNames.Count > 0)
                {
                    KXDwg.DrawPtNames(mDocument, KXChainages.CurKM, mLstShowPtNames);
                    gvdDocumentClearNDraw(mDocument);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Replaces the selected record: after validation the old record is deleted, then a new one
        /// is saved under a freshly computed key. Deleting 115103 when it is the highest key yields
        /// 115103 again; deleting 115101 while 115103 exists yields 115104. If the save fails, the
        /// old record stays deleted.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (!xHatchValidation())
                {
                    return;
                }
                DeleteSelectedNodeByKey();
                KXDwgDetails xDwdDetail = xHatchSave();
                if (xDwdDetail == null)
                {
                    return;
                }
                PopTV1();
                Application.UserAppDataRegistry.SetValue("PLineSeqOrLR", "PLine-" + mHatchSeqOrLR);
                xDrawCS(false);
                TV.SelectedNode = TV.Nodes[0].Nodes[xDwdDetail.EntKey.ToString()];
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Releases the designer components; disposing is true only for an explicit disposal, not
        /// for finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                // Mono's ContextMenuStrip(components) does not join components, so its window is closed here.
                MSPopUpVD.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. On the left are the type combo above the record tree. On the right
        /// are the Level1 and Level2 trees, the pattern list with its name box above the preview
        /// canvas, then the area and mode radios, the scale, angle, colour and condition inputs and
        /// the buttons. The main drawing canvas runs along the bottom. Seq and Both start checked,
        /// the colour controls start hidden, and the condition box starts disabled until its check
        /// box is ticked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDwgSetUpHatch));
            this.TV = new System.Windows.Forms.TreeView();
            this.MSPopUpVD = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MSVDPan = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomW = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.splitContainer24 = new System.Windows.Forms.SplitContainer();
            this.splitContainer27 = new System.Windows.Forms.SplitContainer();
            this.TVHatchLevel1 = new System.Windows.Forms.TreeView();
            this.label11 = new System.Windows.Forms.Label();
            this.splitContainer28 = new System.Windows.Forms.SplitContainer();
            this.TVHatchLevel2 = new System.Windows.Forms.TreeView();
            this.label12 = new System.Windows.Forms.Label();
            this.splitContainer29 = new System.Windows.Forms.SplitContainer();
            this.txtHatchPatternName = new System.Windows.Forms.TextBox();
            this.lstHatchPatterns = new System.Windows.Forms.ListBox();
            this.label13 = new System.Windows.Forms.Label();
            this.VDFCHatch = new vdControls.vdFramedControl();
            this.splitContainer25 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.RBHatchHigh = new System.Windows.Forms.RadioButton();
            this.RBHatchBoth = new System.Windows.Forms.RadioButton();
            this.RBHatchLow = new System.Windows.Forms.RadioButton();
            this.RBHatchLR = new System.Windows.Forms.RadioButton();
            this.RBHatchSeq = new System.Windows.Forms.RadioButton();
            this.splitContainer26 = new System.Windows.Forms.SplitContainer();
            this.txtHatchColor = new System.Windows.Forms.TextBox();
            this.lblAngle = new System.Windows.Forms.Label();
            this.txtHatchScale = new System.Windows.Forms.TextBox();
            this.lblScale = new System.Windows.Forms.Label();
            this.lblLevelColor = new System.Windows.Forms.Label();
            this.txtHatchAngle = new System.Windows.Forms.TextBox();
            this.chkHatchCondt = new System.Windows.Forms.CheckBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.txtHatchCondt = new System.Windows.Forms.TextBox();
            this.btnHatchSave = new System.Windows.Forms.Button();
            this.CmbType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.VD = new vdControls.vdFramedControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.MSPopUpVD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer24)).BeginInit();
            this.splitContainer24.Panel1.SuspendLayout();
            this.splitContainer24.Panel2.SuspendLayout();
            this.splitContainer24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer27)).BeginInit();
            this.splitContainer27.Panel1.SuspendLayout();
            this.splitContainer27.Panel2.SuspendLayout();
            this.splitContainer27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer28)).BeginInit();
            this.splitContainer28.Panel1.SuspendLayout();
            this.splitContainer28.Panel2.SuspendLayout();
            this.splitContainer28.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer29)).BeginInit();
            this.splitContainer29.Panel1.SuspendLayout();
            this.splitContainer29.Panel2.SuspendLayout();
            this.splitContainer29.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer25)).BeginInit();
            this.splitContainer25.Panel1.SuspendLayout();
            this.splitContainer25.Panel2.SuspendLayout();
            this.splitContainer25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer26)).BeginInit();
            this.splitContainer26.Panel1.SuspendLayout();
            this.splitContainer26.Panel2.SuspendLayout();
            this.splitContainer26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // TV
            // 
            this.TV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TV.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TV.HideSelection = false;
            this.TV.Location = new System.Drawing.Point(0, 0);
            this.TV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TV.Name = "TV";
            this.TV.Size = new System.Drawing.Size(298, 583);
            this.TV.TabIndex = 61;
            this.TV.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV_AfterSelect);
            // 
            // MSPopUpVD
            // 
            this.MSPopUpVD.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.MSPopUpVD.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MSVDPan,
            this.MSVDZoomW,
            this.MSVDZoomAll,
            this.MSVDZoomIn,
            this.MSVDZoomOut});
            this.MSPopUpVD.Name = "MSPopUpVD";
            this.MSPopUpVD.Size = new System.Drawing.Size(130, 114);
            this.MSPopUpVD.Text = "VD";
            // 
            // MSVDPan
            // 
            this.MSVDPan.Name = "MSVDPan";
            this.MSVDPan.Size = new System.Drawing.Size(129, 22);
            this.MSVDPan.Text = "Pan";
            this.MSVDPan.Click += new System.EventHandler(this.MSVDPan_Click);
            // 
            // MSVDZoomW
            // 
            this.MSVDZoomW.Name = "MSVDZoomW";
            this.MSVDZoomW.Size = new System.Drawing.Size(129, 22);
            this.MSVDZoomW.Text = "Zoom W";
            this.MSVDZoomW.Click += new System.EventHandler(this.MSVDZoomW_Click);
            // 
            // MSVDZoomAll
            // 
            this.MSVDZoomAll.Name = "MSVDZoomAll";
            this.MSVDZoomAll.Size = new System.Drawing.Size(129, 22);
            this.MSVDZoomAll.Text = "Zoom All";
            this.MSVDZoomAll.Click += new System.EventHandler(this.MSVDZoomAll_Click);
            // 
            // MSVDZoomIn
            // 
            this.MSVDZoomIn.Name = "MSVDZoomIn";
            this.MSVDZoomIn.Size = new System.Drawing.Size(129, 22);
            this.MSVDZoomIn.Text = "Zoom In";
            this.MSVDZoomIn.Click += new System.EventHandler(this.MSVDZoomIn_Click);
            // 
            // MSVDZoomOut
            // 
            this.MSVDZoomOut.Name = "MSVDZoomOut";
            this.MSVDZoomOut.Size = new System.Drawing.Size(129, 22);
            this.MSVDZoomOut.Text = "Zoom Out";
            this.MSVDZoomOut.Click += new System.EventHandler(this.MSVDZoomOut_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(14, 60);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(91, 28);
            this.btnDelete.TabIndex = 64;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(113, 60);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(91, 28);
            this.btnExit.TabIndex = 63;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // splitContainer24
            // 
            this.splitContainer24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer24.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer24.IsSplitterFixed = true;
            this.splitContainer24.Location = new System.Drawing.Point(0, 0);
            this.splitContainer24.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer24.Name = "splitContainer24";
            this.splitContainer24.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer24.Panel1.Controls.Add(this.splitContainer27);
            this.splitContainer24.Panel2.Controls.Add(this.splitContainer25);
            this.splitContainer24.Size = new System.Drawing.Size(873, 400);
            this.splitContainer24.SplitterDistance = 280;
            this.splitContainer24.SplitterWidth = 5;
            this.splitContainer24.TabIndex = 114;
            // 
            // splitContainer27
            // 
            this.splitContainer27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer27.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer27.IsSplitterFixed = true;
            this.splitContainer27.Location = new System.Drawing.Point(0, 0);
            this.splitContainer27.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer27.Name = "splitContainer27";
            this.splitContainer27.Panel1.Controls.Add(this.TVHatchLevel1);
            this.splitContainer27.Panel1.Controls.Add(this.label11);
            this.splitContainer27.Panel2.Controls.Add(this.splitContainer28);
            this.splitContainer27.Size = new System.Drawing.Size(873, 280);
            this.splitContainer27.SplitterDistance = 250;
            this.splitContainer27.SplitterWidth = 5;
            this.splitContainer27.TabIndex = 0;
            // 
            // TVHatchLevel1
            // 
            this.TVHatchLevel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVHatchLevel1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVHatchLevel1.HideSelection = false;
            this.TVHatchLevel1.Location = new System.Drawing.Point(0, 32);
            this.TVHatchLevel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVHatchLevel1.Name = "TVHatchLevel1";
            this.TVHatchLevel1.Size = new System.Drawing.Size(248, 246);
            this.TVHatchLevel1.TabIndex = 92;
            this.TVHatchLevel1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Dock = System.Windows.Forms.DockStyle.Top;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(0, 0);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(248, 32);
            this.label11.TabIndex = 93;
            this.label11.Text = "Level1";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer28
            // 
            this.splitContainer28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer28.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer28.IsSplitterFixed = true;
            this.splitContainer28.Location = new System.Drawing.Point(0, 0);
            this.splitContainer28.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer28.Name = "splitContainer28";
            this.splitContainer28.Panel1.Controls.Add(this.TVHatchLevel2);
            this.splitContainer28.Panel1.Controls.Add(this.label12);
            this.splitContainer28.Panel2.Controls.Add(this.splitContainer29);
            this.splitContainer28.Size = new System.Drawing.Size(618, 280);
            this.splitContainer28.SplitterDistance = 250;
            this.splitContainer28.SplitterWidth = 5;
            this.splitContainer28.TabIndex = 0;
            // 
            // TVHatchLevel2
            // 
            this.TVHatchLevel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVHatchLevel2.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVHatchLevel2.HideSelection = false;
            this.TVHatchLevel2.Location = new System.Drawing.Point(0, 32);
            this.TVHatchLevel2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVHatchLevel2.Name = "TVHatchLevel2";
            this.TVHatchLevel2.Size = new System.Drawing.Size(248, 246);
            this.TVHatchLevel2.TabIndex = 105;
            this.TVHatchLevel2.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.Dock = System.Windows.Forms.DockStyle.Top;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(0, 0);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(248, 32);
            this.label12.TabIndex = 104;
            this.label12.Text = "Level2";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer29
            // 
            this.splitContainer29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer29.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer29.IsSplitterFixed = true;
            this.splitContainer29.Location = new System.Drawing.Point(0, 0);
            this.splitContainer29.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer29.Name = "splitContainer29";
            this.splitContainer29.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer29.Panel1.Controls.Add(this.txtHatchPatternName);
            this.splitContainer29.Panel1.Controls.Add(this.lstHatchPatterns);
            this.splitContainer29.Panel1.Controls.Add(this.label13);
            this.splitContainer29.Panel2.Controls.Add(this.VDFCHatch);
            this.splitContainer29.Size = new System.Drawing.Size(363, 280);
            this.splitContainer29.SplitterDistance = 152;
            this.splitContainer29.SplitterWidth = 5;
            this.splitContainer29.TabIndex = 0;
            // 
            // txtHatchPatternName
            // 
            this.txtHatchPatternName.Location = new System.Drawing.Point(56, 5);
            this.txtHatchPatternName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtHatchPatternName.Name = "txtHatchPatternName";
            this.txtHatchPatternName.Size = new System.Drawing.Size(199, 23);
            this.txtHatchPatternName.TabIndex = 106;
            this.txtHatchPatternName.Text = "SOLID";
            // 
            // lstHatchPatterns
            // 
            this.lstHatchPatterns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstHatchPatterns.FormattingEnabled = true;
            this.lstHatchPatterns.ItemHeight = 15;
            this.lstHatchPatterns.Location = new System.Drawing.Point(0, 32);
            this.lstHatchPatterns.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.lstHatchPatterns.Name = "lstHatchPatterns";
            this.lstHatchPatterns.Size = new System.Drawing.Size(361, 118);
            this.lstHatchPatterns.TabIndex = 94;
            this.lstHatchPatterns.SelectedIndexChanged += new System.EventHandler(this.lstHatchPatterns_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.White;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Dock = System.Windows.Forms.DockStyle.Top;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(361, 32);
            this.label13.TabIndex = 105;
            this.label13.Text = "Patterns";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // VDFCHatch
            // 
            this.VDFCHatch.AccessibleRole = System.Windows.Forms.AccessibleRole.Pane;
            this.VDFCHatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VDFCHatch.DisplayPolarCoord = false;
            this.VDFCHatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VDFCHatch.HistoryLines = ((uint)(0u));
            this.VDFCHatch.LoadCommandstxt = true;
            this.VDFCHatch.LoadMenutxt = true;
            this.VDFCHatch.Location = new System.Drawing.Point(0, 0);
            this.VDFCHatch.Margin = new System.Windows.Forms.Padding(5);
            this.VDFCHatch.Name = "VDFCHatch";
            this.VDFCHatch.PropertyGridWidth = ((uint)(300u));
            this.VDFCHatch.Size = new System.Drawing.Size(361, 121);
            this.VDFCHatch.TabIndex = 112;
            // 
            // splitContainer25
            // 
            this.splitContainer25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer25.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer25.IsSplitterFixed = true;
            this.splitContainer25.Location = new System.Drawing.Point(0, 0);
            this.splitContainer25.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer25.Name = "splitContainer25";
            this.splitContainer25.Panel1.Controls.Add(this.splitContainer5);
            this.splitContainer25.Panel2.Controls.Add(this.splitContainer26);
            this.splitContainer25.Size = new System.Drawing.Size(873, 115);
            this.splitContainer25.SplitterDistance = 250;
            this.splitContainer25.SplitterWidth = 5;
            this.splitContainer25.TabIndex = 0;
            // 
            // splitContainer5
            // 
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer5.Panel1.Controls.Add(this.RBHatchHigh);
            this.splitContainer5.Panel1.Controls.Add(this.RBHatchBoth);
            this.splitContainer5.Panel1.Controls.Add(this.RBHatchLow);
            this.splitContainer5.Panel2.Controls.Add(this.RBHatchLR);
            this.splitContainer5.Panel2.Controls.Add(this.RBHatchSeq);
            this.splitContainer5.Size = new System.Drawing.Size(250, 115);
            this.splitContainer5.SplitterDistance = 55;
            this.splitContainer5.TabIndex = 110;
            // 
            // RBHatchHigh
            // 
            this.RBHatchHigh.AutoSize = true;
            this.RBHatchHigh.Location = new System.Drawing.Point(24, 20);
            this.RBHatchHigh.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RBHatchHigh.Name = "RBHatchHigh";
            this.RBHatchHigh.Size = new System.Drawing.Size(51, 19);
            this.RBHatchHigh.TabIndex = 108;
            this.RBHatchHigh.Text = "High";
            this.RBHatchHigh.UseVisualStyleBackColor = true;
            // 
            // RBHatchBoth
            // 
            this.RBHatchBoth.AutoSize = true;
            this.RBHatchBoth.Checked = true;
            this.RBHatchBoth.Location = new System.Drawing.Point(191, 20);
            this.RBHatchBoth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RBHatchBoth.Name = "RBHatchBoth";
            this.RBHatchBoth.Size = new System.Drawing.Size(50, 19);
            this.RBHatchBoth.TabIndex = 109;
            this.RBHatchBoth.TabStop = true;
            this.RBHatchBoth.Text = "Both";
            this.RBHatchBoth.UseVisualStyleBackColor = true;
            // 
            // RBHatchLow
            // 
            this.RBHatchLow.AutoSize = true;
            this.RBHatchLow.Location = new System.Drawing.Point(106, 20);
            this.RBHatchLow.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RBHatchLow.Name = "RBHatchLow";
            this.RBHatchLow.Size = new System.Drawing.Size(47, 19);
            this.RBHatchLow.TabIndex = 109;
            this.RBHatchLow.Text = "Low";
            this.RBHatchLow.UseVisualStyleBackColor = true;
            // 
            // RBHatchLR
            // 
            this.RBHatchLR.AutoSize = true;
            this.RBHatchLR.Location = new System.Drawing.Point(145, 21);
            this.RBHatchLR.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RBHatchLR.Name = "RBHatchLR";
            this.RBHatchLR.Size = new System.Drawing.Size(96, 19);
            this.RBHatchLR.TabIndex = 108;
            this.RBHatchLR.Text = "Bet Two Lines";
            this.RBHatchLR.UseVisualStyleBackColor = true;
            this.RBHatchLR.CheckedChanged += new System.EventHandler(this.RBHatchLR_CheckedChanged);
            // 
            // RBHatchSeq
            // 
            this.RBHatchSeq.AutoSize = true;
            this.RBHatchSeq.Checked = true;
            this.RBHatchSeq.Location = new System.Drawing.Point(24, 21);
            this.RBHatchSeq.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RBHatchSeq.Name = "RBHatchSeq";
            this.RBHatchSeq.Size = new System.Drawing.Size(96, 19);
            this.RBHatchSeq.TabIndex = 109;
            this.RBHatchSeq.TabStop = true;
            this.RBHatchSeq.Text = "Closed Loops";
            this.RBHatchSeq.UseVisualStyleBackColor = true;
            this.RBHatchSeq.CheckedChanged += new System.EventHandler(this.RBHatchSeq_CheckedChanged);
            // 
            // splitContainer26
            // 
            this.splitContainer26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer26.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer26.IsSplitterFixed = true;
            this.splitContainer26.Location = new System.Drawing.Point(0, 0);
            this.splitContainer26.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer26.Name = "splitContainer26";
            this.splitContainer26.Panel1.Controls.Add(this.txtHatchColor);
            this.splitContainer26.Panel1.Controls.Add(this.chkHatchCondt);
            this.splitContainer26.Panel1.Controls.Add(this.lblAngle);
            this.splitContainer26.Panel1.Controls.Add(this.txtHatchScale);
            this.splitContainer26.Panel1.Controls.Add(this.lblScale);
            this.splitContainer26.Panel1.Controls.Add(this.txtHatchCondt);
            this.splitContainer26.Panel1.Controls.Add(this.lblLevelColor);
            this.splitContainer26.Panel1.Controls.Add(this.txtHatchAngle);
            this.splitContainer26.Panel2.Controls.Add(this.btnDelete);
            this.splitContainer26.Panel2.Controls.Add(this.btnExit);
            this.splitContainer26.Panel2.Controls.Add(this.btnUpdate);
            this.splitContainer26.Panel2.Controls.Add(this.btnHatchSave);
            this.splitContainer26.Size = new System.Drawing.Size(618, 115);
            this.splitContainer26.SplitterDistance = 250;
            this.splitContainer26.SplitterWidth = 5;
            this.splitContainer26.TabIndex = 0;
            // 
            // txtHatchColor
            // 
            this.txtHatchColor.Location = new System.Drawing.Point(159, 25);
            this.txtHatchColor.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtHatchColor.Name = "txtHatchColor";
            this.txtHatchColor.Size = new System.Drawing.Size(61, 23);
            this.txtHatchColor.TabIndex = 113;
            this.txtHatchColor.Visible = false;
            this.txtHatchColor.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtHatchColor_MouseDoubleClick);
            // 
            // lblAngle
            // 
            this.lblAngle.AutoSize = true;
            this.lblAngle.BackColor = System.Drawing.Color.White;
            this.lblAngle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAngle.Location = new System.Drawing.Point(93, 10);
            this.lblAngle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new System.Drawing.Size(34, 13);
            this.lblAngle.TabIndex = 97;
            this.lblAngle.Text = "Angle";
            this.lblAngle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtHatchScale
            // 
            this.txtHatchScale.Location = new System.Drawing.Point(21, 25);
            this.txtHatchScale.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtHatchScale.Name = "txtHatchScale";
            this.txtHatchScale.Size = new System.Drawing.Size(61, 23);
            this.txtHatchScale.TabIndex = 96;
            this.txtHatchScale.Text = "1";
            this.txtHatchScale.TextChanged += new System.EventHandler(this.txtHatchScale_TextChanged);
            // 
            // lblScale
            // 
            this.lblScale.AutoSize = true;
            this.lblScale.BackColor = System.Drawing.Color.White;
            this.lblScale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScale.Location = new System.Drawing.Point(24, 10);
            this.lblScale.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblScale.Name = "lblScale";
            this.lblScale.Size = new System.Drawing.Size(34, 13);
            this.lblScale.TabIndex = 95;
            this.lblScale.Text = "Scale";
            this.lblScale.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblLevelColor
            // 
            this.lblLevelColor.AutoSize = true;
            this.lblLevelColor.BackColor = System.Drawing.Color.White;
            this.lblLevelColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLevelColor.Location = new System.Drawing.Point(162, 10);
            this.lblLevelColor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLevelColor.Name = "lblLevelColor";
            this.lblLevelColor.Size = new System.Drawing.Size(31, 13);
            this.lblLevelColor.TabIndex = 109;
            this.lblLevelColor.Text = "Color";
            this.lblLevelColor.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblLevelColor.Visible = false;
            // 
            // txtHatchAngle
            // 
            this.txtHatchAngle.Location = new System.Drawing.Point(90, 25);
            this.txtHatchAngle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtHatchAngle.Name = "txtHatchAngle";
            this.txtHatchAngle.Size = new System.Drawing.Size(61, 23);
            this.txtHatchAngle.TabIndex = 98;
            this.txtHatchAngle.Text = "0";
            this.txtHatchAngle.TextChanged += new System.EventHandler(this.txtHatchAngle_TextChanged);
            // 
            // chkHatchCondt
            // 
            this.chkHatchCondt.AutoSize = true;
            this.chkHatchCondt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkHatchCondt.Location = new System.Drawing.Point(24, 60);
            this.chkHatchCondt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkHatchCondt.Name = "chkHatchCondt";
            this.chkHatchCondt.Size = new System.Drawing.Size(70, 17);
            this.chkHatchCondt.TabIndex = 110;
            this.chkHatchCondt.Text = "Condition";
            this.chkHatchCondt.UseVisualStyleBackColor = true;
            this.chkHatchCondt.CheckedChanged += new System.EventHandler(this.chkHatchCondt_CheckedChanged);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(113, 20);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(91, 28);
            this.btnUpdate.TabIndex = 100;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // txtHatchCondt
            // 
            this.txtHatchCondt.Enabled = false;
            this.txtHatchCondt.Location = new System.Drawing.Point(21, 83);
            this.txtHatchCondt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtHatchCondt.Name = "txtHatchCondt";
            this.txtHatchCondt.Size = new System.Drawing.Size(199, 23);
            this.txtHatchCondt.TabIndex = 111;
            this.txtHatchCondt.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtHatchCondt_MouseDoubleClick);
            // 
            // btnHatchSave
            // 
            this.btnHatchSave.Location = new System.Drawing.Point(14, 20);
            this.btnHatchSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnHatchSave.Name = "btnHatchSave";
            this.btnHatchSave.Size = new System.Drawing.Size(91, 28);
            this.btnHatchSave.TabIndex = 99;
            this.btnHatchSave.Text = "Save";
            this.btnHatchSave.UseVisualStyleBackColor = true;
            this.btnHatchSave.Click += new System.EventHandler(this.btnHatchSave_Click);
            // 
            // CmbType
            // 
            this.CmbType.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.CmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbType.FormattingEnabled = true;
            this.CmbType.Location = new System.Drawing.Point(0, 40);
            this.CmbType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbType.Name = "CmbType";
            this.CmbType.Size = new System.Drawing.Size(298, 23);
            this.CmbType.TabIndex = 60;
            this.CmbType.SelectedIndexChanged += new System.EventHandler(this.CmbType_SelectedIndexChanged);
            // 
            // lblType
            // 
            this.lblType.BackColor = System.Drawing.Color.White;
            this.lblType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.Location = new System.Drawing.Point(0, 0);
            this.lblType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblType.Name = "lblType";
            this.lblType.Padding = new System.Windows.Forms.Padding(6);
            this.lblType.Size = new System.Drawing.Size(298, 32);
            this.lblType.TabIndex = 59;
            this.lblType.Text = "Types";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VD
            // 
            this.VD.AccessibleRole = System.Windows.Forms.AccessibleRole.Pane;
            this.VD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VD.DisplayPolarCoord = false;
            this.VD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VD.HistoryLines = ((uint)(1u));
            this.VD.LoadCommandstxt = true;
            this.VD.LoadMenutxt = true;
            this.VD.Location = new System.Drawing.Point(0, 0);
            this.VD.Margin = new System.Windows.Forms.Padding(5);
            this.VD.Name = "VD";
            this.VD.PropertyGridWidth = ((uint)(300u));
            this.VD.Size = new System.Drawing.Size(871, 248);
            this.VD.TabIndex = 65;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(1178, 655);
            this.splitContainer1.SplitterDistance = 300;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 66;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.lblType);
            this.splitContainer2.Panel1.Controls.Add(this.CmbType);
            this.splitContainer2.Panel2.Controls.Add(this.TV);
            this.splitContainer2.Size = new System.Drawing.Size(300, 655);
            this.splitContainer2.SplitterDistance = 65;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer24);
            this.splitContainer3.Panel2.Controls.Add(this.VD);
            this.splitContainer3.Size = new System.Drawing.Size(873, 655);
            this.splitContainer3.SplitterDistance = 400;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 0;
            // 
            // frmDwgSetUpHatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmDwgSetUpHatch";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Drawing SetUp - Hatch";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDwgSetUp_FormClosing);
            this.Load += new System.EventHandler(this.frmDwgSetUp_Load);
            this.MSPopUpVD.ResumeLayout(false);
            this.splitContainer24.Panel1.ResumeLayout(false);
            this.splitContainer24.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer24)).EndInit();
            this.splitContainer24.ResumeLayout(false);
            this.splitContainer27.Panel1.ResumeLayout(false);
            this.splitContainer27.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer27)).EndInit();
            this.splitContainer27.ResumeLayout(false);
            this.splitContainer28.Panel1.ResumeLayout(false);
            this.splitContainer28.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer28)).EndInit();
            this.splitContainer28.ResumeLayout(false);
            this.splitContainer29.Panel1.ResumeLayout(false);
            this.splitContainer29.Panel1.PerformLayout();
            this.splitContainer29.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer29)).EndInit();
            this.splitContainer29.ResumeLayout(false);
            this.splitContainer25.Panel1.ResumeLayout(false);
            this.splitContainer25.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer25)).EndInit();
            this.splitContainer25.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel1.PerformLayout();
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.splitContainer26.Panel1.ResumeLayout(false);
            this.splitContainer26.Panel1.PerformLayout();
            this.splitContainer26.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer26)).EndInit();
            this.splitContainer26.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container that the designer-created context menu is registered with; Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TreeView TV;
        private System.Windows.Forms.ContextMenuStrip MSPopUpVD;
        private System.Windows.Forms.ToolStripMenuItem MSVDPan;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomW;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomAll;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomIn;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomOut;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.RadioButton RBHatchBoth;
        private System.Windows.Forms.RadioButton RBHatchLow;
        private System.Windows.Forms.RadioButton RBHatchHigh;
        private System.Windows.Forms.RadioButton RBHatchSeq;
        private System.Windows.Forms.RadioButton RBHatchLR;
        private System.Windows.Forms.Label lblLevelColor;
        private System.Windows.Forms.Button btnHatchSave;
        private System.Windows.Forms.TextBox txtHatchAngle;
        private System.Windows.Forms.Label lblAngle;
        private System.Windows.Forms.TextBox txtHatchScale;
        private System.Windows.Forms.Label lblScale;
        private System.Windows.Forms.ListBox lstHatchPatterns;
        private System.Windows.Forms.TreeView TVHatchLevel1;
        private System.Windows.Forms.ComboBox CmbType;
        private System.Windows.Forms.Label lblType;
        /// <summary>
        /// Main canvas showing the regenerated section; VDFCHatch below is the separate preview
        /// canvas that HatchLevels1 draws on.
        /// </summary>
        private vdControls.vdFramedControl VD;
        private vdControls.vdFramedControl VDFCHatch;
        private System.Windows.Forms.TextBox txtHatchColor;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer24;
        private System.Windows.Forms.SplitContainer splitContainer27;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.SplitContainer splitContainer28;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.SplitContainer splitContainer29;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.SplitContainer splitContainer25;
        private System.Windows.Forms.SplitContainer splitContainer26;
        private System.Windows.Forms.TextBox txtHatchPatternName;
        private System.Windows.Forms.CheckBox chkHatchCondt;
        private System.Windows.Forms.TextBox txtHatchCondt;
        private System.Windows.Forms.TreeView TVHatchLevel2;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.Button btnUpdate;
    }
}
