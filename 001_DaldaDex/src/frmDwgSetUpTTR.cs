/*
 * Lets the user define "TTR" text entries for the drawing type chosen in the combo box, and
 * previews the result in the MiviTro control. The user ticks points in the four-level point tree,
 * then types comma-separated text, a line number, a margin, an optional condition and a font. Save
 * writes one KXDwgDetails record per ticked point, and all of them share one new EntKey in the
 * 1211xx range. The left tree lists one node per EntKey, labelled by line number; selecting a node
 * loads that entry back into the fields and the ticks. Every change ends in xDrawCS, which
 * regenerates the cross-section DXF and reopens it while keeping the current view. mTypeNo, set
 * through xPop, picks the records that every lookup reads.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Render;
using MiviTro.Serialize;

namespace DaldaDex
{
    public partial class frmDwgSetUpTTR : Form
    {

        /// <summary>
        /// Font name saved with new records. It is reset to "KX-TTR" whenever a tree node is
        /// selected, and replaced by the font dialog or by the xID of a loaded entry.
        /// </summary>
        static string mCurFontName = "KX-TTR";

        /// <summary>
        /// Fixed item value passed into every record this form saves.
        /// </summary>
        static string mTTRItem = "TTR";
        /// <summary>
        /// Type id used by every DwgDetails lookup here; xPop assigns it from the combo text.
        /// </summary>
        static short mTypeNo;

        /// <summary>
        /// Document captured on load; xDrawCS hands it to KXDwg for drawing and clearing.
        /// </summary>
        static MiviTro.Professional.vdObjects.vdDocument mDocument;

        /// <summary>
        /// xDrawCS draws point names only while this list has entries.
        /// </summary>
        List<string> mLstShowPtNames = new List<string> { };

        public frmDwgSetUpTTR()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Shared owner-draw handler: the designer wires both TV and TVTTRpointNo1 to it.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            BCFunctions.TVDrawNode(sender, e);
        }


        /// <summary>
        /// Settings are saved on close and any error is swallowed, so a failed save never blocks
        /// closing.
        /// </summary>
        private void frmDwgSetUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                KXFunctions.xSaveSettings();
            }
            catch (Exception) { }
        }


        /// <summary>
        /// The selection is looked up under a name built from the active layout handle plus the
        /// viewport handle, or an empty string when there is no viewport. With Create true, a
        /// missing selection is added; with false, null is returned. Any exception yields a new
        /// empty selection.
        /// </summary>
        private MiviTro.Professional.vdCollections.vdSelection GetGripSelection(bool Create)
        {
            try
            {
                MiviTro.Professional.vdCollections.vdSelection vdSelction = null;
                string Name = "VDGRIPSET_" + ((MiviTro.Professional.vdObjects.vdObject)VD.BaseControl.ActiveDocument.ActiveLayOut).Handle.ToStringValue() + (VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort?.Handle.ToStringValue() ?? "");

                vdSelction = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.FindName(Name);

                if (Create && vdSelction == null) { vdSelction = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.Add(Name); }

                return vdSelction;
            }
            catch (Exception) { return new MiviTro.Professional.vdCollections.vdSelection(); }
        }


        private void ClearSelection()
        {
            try
            {
                if (GetGripSelection(false) == null) { return; }
                vdSelection vdSelect = GetGripSelection(false);
                if (vdSelect == null) { return; }

                // Invalidate runs both before and after grips are switched off, so the figure is
                // marked for repaint around the change. RemoveAll then empties the set itself.
                foreach (MiviTro.Professional.vdPrimaries.vdFigure vdFig in vdSelect)
                {
                    vdFig.Invalidate();
                    vdFig.ShowGrips = false;
                    vdFig.Invalidate();
                }

                vdSelect.RemoveAll();
            }
            catch (Exception) { }
        }


        /// <summary>
        /// Clears grips first, then removes all actions from the given document and redraws it.
        /// </summary>
        public void gvdDocumentClearNDraw(vdDocument xVDDoc)
        {
            try
            {
                ClearSelection();
                xVDDoc.ActionRemoveAll(true);
                xVDDoc.Redraw(true);
            }
            catch (Exception) { }
        }


        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null) { return; }
                // A newly selected entry starts from the default font until RePopTTRPtName reads
                // the entry's own xID.
                mCurFontName = "KX-TTR";
                RePopTTRPtName(TV.SelectedNode.Name);
            }
            catch (Exception) { }
        }


        private void CmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (CmbType.SelectedIndex == -1) { return; }

                // This local hides the field of the same name; the field itself is set when xPop
                // parses the combo text again.
                short mTypeNo = new short();
                if (!KXTypes.GetIdFromName(CmbType.Text, out mTypeNo)) { return; }

                // The type name is stored so the next load reselects it.
                Application.UserAppDataRegistry.SetValue("DwgSetUpType", CmbType.Text);
                CQBVar.KX.TypeNo = mTypeNo;
                xPop();

            }
            catch (Exception) { }
        }


        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null) { return; }

                if (MessageBox.Show("Do You Want To Delete ?", "PelbeLia", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) { return; }
                // DeleteSelectedNodeByKey also rebuilds TV; the redraw then keeps the current view
                // because false is passed.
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


        private void frmDwgSetUp_Load(object sender, EventArgs e)
        {
            try
            {
                // Order matters. The combo is filled and its text set, which can raise
                // SelectedIndexChanged and so xPop. SelectTypeName aligns the combo with
                // CQBVar.KX.TypeNo, PopTV1 builds the entry list, and LoadSettings may select a
                // node. Only then is the viewer set up and the point tree filled.
                mDocument = VD.BaseControl.ActiveDocument;

                KXTypes.PopComboBox(CmbType);
                // Registry default "1" is used when no type name was stored; an unmatched name
                // leaves SelectedIndex at -1, so the first item is chosen.
                string xType = Application.UserAppDataRegistry.GetValue("DwgSetUpType", "1").ToString();
                CQBVar.KX.TypeNo = KXTypes.GetIdFromName(xType);
                CmbType.Text = xType;

                if (CmbType.SelectedIndex == -1) { CmbType.SelectedIndex = 0; }

                SelectTypeName();
                PopTV1();
                LoadSettings();


                VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.ctlCommandLine, false);
                VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.ctlMenubar, false);
                VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.ctlStatusBar, false);
                VD.BaseControl.ActiveDocument.Palette.Background = System.Drawing.Color.White;
                // Right mouse-up in the viewer opens the pan and zoom menu.
                VD.BaseControl.vdMouseUp += BaseCont_MouseUp;

                // True here zooms to extents instead of restoring a saved view.
                xDrawCS(true);
                KXBuildDefs.PopPointsTVAllTypes(TVTTRpointNo1);
            }
            catch (Exception) { }
        }


        private void xPop()
        {
            try
            {
                // On a failed lookup, mTypeNo keeps its earlier value and the tree is not rebuilt.
                if (!KXTypes.GetIdFromName(CmbType.Text, out mTypeNo)) { return; }
                CQBVar.KX.TypeNo = mTypeNo;
                PopTV1();
            }
            catch (Exception) { }
        }

        private void btnTTRSave_Click(object sender, EventArgs e)
        {
            try
            {
                // False means a new entry: no existing entry is excluded from the line-number
                // check.
                if (!TTRPtNameValidation(false)) { return; }

                string LineNo = txtTTRLineNo.Text;

                string Margin = txtTTRMargin.Text;

                string Text = txtTTRText.Text;

                // An unchecked box stores an empty condition; RePopTTRPtName treats "" and "-" as
                // no condition.
                string Condition = "";
                if (chkTTRCondt.Checked)
                {
                    Condition = txtTTRCondt.Text;
                }

                // Fixed placeholders for fields this form does not edit.
                string Font = "-";
                string Is_Ortho = "-";
                string Dis_Max = "-";
                string Dis_Min = "-";
                string Rot_Ang = "-";
                string Delta_X = "--";
                string Delta_Y = "--";
                string Add_Pt_Name = "--";

                // Next free key under 1211; see GetChildEntKey. All records saved in this pass
                // share it, which groups them into one TV node.
                int EntKey = GetChildEntKey(1211);

                // Third-level nodes that have children are containers, so only their ticked
                // children that resolve as points are saved. Childless third-level nodes are saved
                // themselves when ticked. Both point fields get the same name.
                foreach (TreeNode Nd in TVTTRpointNo1.Nodes)
                {
                    foreach (TreeNode Nd1 in Nd.Nodes)
                    {
                        foreach (TreeNode Nd2 in Nd1.Nodes)
                        {
                            if (Nd2.Nodes.Count > 0)
                            {
                                foreach (TreeNode Nd3 in Nd2.Nodes)
                                {
                                    if (!Nd3.Checked) { continue; }
                                    if (!IsPoint(Nd3.Text)) { continue; }
                                    string Pt2 = Nd3.Text;
                                    string Pt1 = Nd3.Text;

                                    // As RePopTTRPtName reads them back, V1 holds the line number,
                                    // V2 the point, V4 the margin, V5 the text, V6 the condition
                                    // and xID the font name.
                                    DwgDetails.AddSingle(new KXDwgDetails(Add_Pt_Name, Delta_Y, Delta_X, Rot_Ang, Dis_Min, Dis_Max, Is_Ortho, Font, Condition, Text, Margin, Pt2, Pt1, LineNo, mTTRItem, mCurFontName, EntKey, mTypeNo));

                                }
                                continue;
                            }
                            if (!Nd2.Checked) { continue; }
                            if (!IsPoint(Nd2.Text)) { continue; }
                            string Pt21 = Nd2.Text;
                            string Pt11 = Nd2.Text;

                            DwgDetails.AddSingle(new KXDwgDetails(Add_Pt_Name, Delta_Y, Delta_X, Rot_Ang, Dis_Min, Dis_Max, Is_Ortho, Font, Condition, Text, Margin, Pt21, Pt11, LineNo, mTTRItem, mCurFontName, EntKey, mTypeNo));

                        }

                    }

                }
                // The list is rebuilt so the new key exists as a node; selecting it raises
                // AfterSelect, which reloads the entry from the stored records.
                PopTV1();
                foreach (TreeNode Nd in TV.Nodes)
                {
                    if (Nd.Name == Convert.ToString(EntKey))
                    {
                        TV.SelectedNode = Nd;
                    }
                }

                xTVUnchecked(TVTTRpointNo1);
                TV.SelectedNode = TV.Nodes[Convert.ToString(EntKey)];
                xDrawCS(false);
            }
            catch (Exception)
            { }
        }

        private void btnTTRFont_Click(object sender, EventArgs e)
        {
            try
            {
                // frmKXFont reports back through CQBVar.Misc. The flag is cleared after use so a
                // later cancelled dialog does not reapply an old font.
                frmKXFont frmFont = new frmKXFont(mCurFontName);
                frmFont.ShowDialog();
                frmFont.Dispose();
                if (CQBVar.Misc.FontUpdateStatus)
                {
                    mCurFontName = CQBVar.Misc.FontName;
                    lblFontTTR.Text = mCurFontName;
                    xDrawCS(false);
                    CQBVar.Misc.FontUpdateStatus = false;
                }
            }
            catch (Exception) { }
        }

        private void btnTTRUpDate_Click(object sender, EventArgs e)
        {
            // Validation passes true so the entry being replaced is not counted as a line-number
            // clash.
            if (!CheckNodeSelection()) { return; }
            if (!TTRPtNameValidation(true)) { return; }

            // The old records are deleted first, so the validation inside Save does not hit the
            // entry's own line number. Save then takes a fresh key: deleting 121101 while 121103
            // exists gives 121104, not 121101.
            DeleteSelectedNodeByKey();
            btnTTRSave_Click(sender, e);
        }

        private void chkTTRCondt_CheckedChanged(object sender, EventArgs e)
        {
            txtTTRCondt.Enabled = chkTTRCondt.Checked;
        }

        private void txtTTRCondt_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The picker leaves its choice in CQBVar.KX.CondName.
            KXFunctions.ShowFrmKXSelCondition();
            txtTTRCondt.Text = CQBVar.KX.CondName;
        }

        private void PopTV1()
        {
            try
            {
                TV.Nodes.Clear();
                // Only records whose EntKey starts with "121" belong to this form. Records sharing
                // a key become one node, keyed by the key text and labelled with V1; for example
                // key 121101 with line number "3" shows as "3".
                List<KXDwgDetails> _lstDwgDetails = DwgDetails.GetListType(mTypeNo).FindAll(p => p.EntKey.ToString().Substring(0, 3) == "121");
                for (int i = 0; i < _lstDwgDetails.Count; i++)
                {
                    if (!TV.Nodes.ContainsKey(Convert.ToString(_lstDwgDetails[i].EntKey)))
                    {
                        TV.Nodes.Add(Convert.ToString(_lstDwgDetails[i].EntKey), _lstDwgDetails[i].V1);
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Ticks and reveals only the first node whose text equals the record's point name, using
        /// the same tree shape as the Save walk.
        /// </summary>
        private void RePopTTRPtName1(KXDwgDetails xDwgDetail)
        {
            try
            {
                foreach (TreeNode Tv in TVTTRpointNo1.Nodes)
                {
                    foreach (TreeNode Nd1 in Tv.Nodes)
                    {
                        foreach (TreeNode Nd2 in Nd1.Nodes)
                        {
                            if (Nd2.Nodes.Count > 0)
                            {
                                foreach (TreeNode Nd3 in Nd2.Nodes)
                                {
                                    if (Nd3.Text == xDwgDetail.V2)
                                    {
                                        Nd3.Checked = true;
                                        Tv.Expand(); Nd1.Expand(); Nd2.Expand();
                                        return;
                                    }
                                }
                                continue;
                            }
                            if (Nd2.Text == xDwgDetail.V2)
                            {
                                Nd2.Checked = true;
                                Tv.Expand(); Nd1.Expand();
                                return;
                            }

                        }
                    }
                }
            }
            catch (Exception) { }
        }

        private bool TTRPtNameValidation(bool UpdateFlag)
        {
            try
            {
                double number;
                // Non-numeric entries are replaced with defaults instead of rejected: "1" for the
                // line number and "2" for the margin.
                if (!double.TryParse(txtTTRLineNo.Text.Trim(), out number))
                {
                    txtTTRLineNo.Text = $"1";
                }
                if (!double.TryParse(txtTTRMargin.Text.Trim(), out number))
                {
                    txtTTRMargin.Text = "2";
                }

                List<KXDwgDetails> xDwgDetailsExisting = DwgDetails.GetListType(mTypeNo).FindAll(p => p.EntKey.ToString().Substring(0, 3) == "121");
                // On update the selected entry itself is left out, so it keeps its own number.
                if (xDwgDetailsExisting != null)
                {
                    if (xDwgDetailsExisting.Find(p => p.V1 == txtTTRLineNo.Text.Trim() && !(UpdateFlag && p.EntKey.ToString() == TV.SelectedNode.Name)) != null)
                    {
                        MessageBox.Show("Line No Already Used");
                        return false;
                    }
                }

                // Collects ticked points with the same walk as Save, so the count below matches
                // what Save will write.
                List<string> LstSelPointNames = new List<string> { };
                foreach (TreeNode Tv in TVTTRpointNo1.Nodes)
                {
                    foreach (TreeNode Nd in Tv.Nodes)
                    {
                        foreach (TreeNode Nd1 in Nd.Nodes)
                        {
                            if (Nd1.Nodes.Count > 0)
                            {
                                foreach (TreeNode Nd2 in Nd1.Nodes)
                                {
                                    if (!Nd2.Checked) { continue; }
                                    if (!IsPoint(Nd2.Text)) { continue; }
                                    LstSelPointNames.Add(Nd2.Text);
                                }
                                continue;
                            }
                            if (!Nd1.Checked) { continue; }
                            if (!IsPoint(Nd1.Text)) { continue; }
                            LstSelPointNames.Add(Nd1.Text);
                        }
                    }
                }

                // Worked case: text "A,B" splits into 2 pieces, so exactly 3 points must be
                // ticked. Empty text still splits into 1 piece, so it needs 2 points.
                if (txtTTRText.Text.Split(',').Length + 1 != LstSelPointNames.Count)
                {
                    MessageBox.Show("Count of Text Seperated by Comma should be one less than the Number of Points Selected");
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                // Any exception counts as failed validation, so nothing is saved.
                return false;
            }
        }

        private void RePopTTRPtName(string Key)
        {
            try
            {
                mCurFontName = "KX-TTR";
                lblFontTTR.Text = mCurFontName;

                // Only six-character keys such as "121101" are entries. A shorter key, like the
                // registry default "109", stops after the font reset and leaves the other fields
                // as they were.
                if (Key.Length != 6) { return; }

                xTVUnchecked(TVTTRpointNo1);
                TVTTRpointNo1.CollapseAll();

                List<KXDwgDetails> xDwgDetails = DwgDetails.GetListByTypeEntKey((Int32)mTypeNo, Key);
                if (xDwgDetails.Count == 0) { return; }

                // Line number, margin, text and condition are taken from the first record only;
                // the records of one key were saved with the same values.
                txtTTRLineNo.Text = xDwgDetails[0].V1;
                txtTTRMargin.Text = xDwgDetails[0].V4;
                txtTTRText.Text = xDwgDetails[0].V5;
                mCurFontName = xDwgDetails[0].xID; // Font

                for (int i = 0; i < xDwgDetails.Count; i++)
                {
                    RePopTTRPtName1(xDwgDetails[i]);
                }
                mCurFontName = xDwgDetails[0].xID;
                // A stored font that gFonts does not accept falls back to "KX-TTR".
                if (!gFonts.CheckFontName(mCurFontName))
                {
                    mCurFontName = "KX-TTR";
                }

                if (xDwgDetails[0].V6 == "" || xDwgDetails[0].V6 == "-")
                {
                    chkTTRCondt.Checked = false;
                    txtTTRCondt.Text = "";
                }
                else
                {
                    chkTTRCondt.Checked = true;
                    txtTTRCondt.Text = xDwgDetails[0].V6;
                }

                lblFontTTR.Text = mCurFontName;
            }
            catch (Exception) { }
        }

        void BaseCont_MouseUp(System.Windows.Forms.MouseEventArgs e, ref bool cancel)
        {
            // Leaving cancel false lets MiviTro run its own mouse-up handling. The right button
            // opens the pan and zoom menu at the click point.
            cancel = false;
            // The menu is shown relative to the viewer control, at the mouse position.
            if (e.Button == MouseButtons.Right) { MSPopUpVD.Show(VD.BaseControl, new Point(e.X, e.Y)); }
        }

        private void MSVDPan_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.CommandAction.Pan();
        }

        private void MSVDZoomW_Click(object sender, EventArgs e)
        {
            // Window zoom is posted as a command string through the command line, which load hides
            // but does not remove.
            VD.CommandLine.PostExecuteCommand("ZoomW");
        }

        private void MSVDZoomAll_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.ZoomExtents();
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomIn_Click(object sender, EventArgs e)
        {
            // The menu pairs factor 0.5 with Zoom In and 2 with Zoom Out; each change is followed
            // by a redraw.
            VD.BaseControl.ActiveDocument.ZoomScale(0.5);
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomOut_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.ZoomScale(2);
            VD.BaseControl.ActiveDocument.Redraw(true);
        }


        private void LoadSettings()
        {
            try
            {
                // Restores the last selected node key, "109" by default. The key indexer returns
                // null when no node has that name. A real selection raises AfterSelect and fills
                // the fields.
                string TVNodeName = Application.UserAppDataRegistry.GetValue("CSDetailsSelTVNode", "109").ToString();
                TV.SelectedNode = TV.Nodes[TVNodeName];
            }
            catch (Exception) { }
        }


        /// <summary>
        /// The parameter hides the TV field, so this works on whichever tree is passed in, clearing
        /// ticks on all four levels.
        /// </summary>
        private void xTVUnchecked(TreeView TV)
        {
            try
            {
                foreach (TreeNode Nd in TV.Nodes)
                {
                    Nd.Checked = false;
                    foreach (TreeNode Nd1 in Nd.Nodes)
                    {
                        Nd1.Checked = false;
                        foreach (TreeNode Nd2 in Nd1.Nodes)
                        {
                            Nd2.Checked = false;
                            foreach (TreeNode Nd3 in Nd2.Nodes)
                            {
                                Nd3.Checked = false;
                            }
                        }
                    }

                }
            }
            catch (Exception) { }
        }


        private void DeleteSelectedNodeByKey()
        {
            try
            {
                Int32 Key = Convert.ToInt32(TV.SelectedNode.Name);
                // Keys below 999 are deleted as a group; larger keys, such as 121101, are deleted
                // as one entry key for the current type. A null selection throws and is swallowed.
                if (Key < 999) { DwgDetails.DelByGroup(mTypeNo, Key); }
                else { DwgDetails.DelByTypeEntKey(mTypeNo, Key); }
                PopTV1();
            }
            catch (Exception) { }
        }


        private void SelectTypeName()
        {
            try
            {
                // Refills the combo, then shows the name for CQBVar.KX.TypeNo, or the first item
                // when that id is unknown.
                KXTypes.PopComboBox(CmbType);
                KXType xType = new KXType();
                if (KXTypes.GetById(CQBVar.KX.TypeNo, out xType)) { CmbType.Text = xType.Name; }
                else { CmbType.SelectedIndex = 0; }
            }
            catch (Exception) { }
        }


        private int GetChildEntKey(int ParentEntKey)
        {
            try
            {
                // For 1211 the base is 121100. Among keys starting "121", the largest that begins
                // with "1211" and exceeds the base is taken, then incremented. With 121101 and
                // 121103 present the result is 121104; with none it is 121101. An exception
                // returns 0.
                string ChildKey = Convert.ToString(ParentEntKey) + "00";
                Int32 EntKey = Convert.ToInt32(ChildKey);

                List<KXDwgDetails> _lstDwgDetails = DwgDetails.GetListType(mTypeNo).FindAll(p => p.EntKey.ToString().Substring(0, 3) == ChildKey.Substring(0, 3));
                if (_lstDwgDetails == null) { return EntKey++; }


                for (int i = 0; i < _lstDwgDetails.Count; i++)
                {
                    if (Convert.ToString(_lstDwgDetails[i].EntKey).StartsWith(Convert.ToString(ParentEntKey), StringComparison.Ordinal))
                    {
                        if (EntKey < _lstDwgDetails[i].EntKey) { EntKey = _lstDwgDetails[i].EntKey; }
                    }
                }

                EntKey++;
                return EntKey;
            }
            catch (Exception)
            {
                return 0;
            }
        }


        private bool CheckNodeSelection()
        {
            try
            {
                if (TV.SelectedNode == null) { MessageBox.Show("No Item Is Selected"); return false; }
                return true;
            }
            catch (Exception) { return false; }
        }

        private bool IsPoint(string xPointName)
        {
            try
            {
                // A name counts as a point only when KXBuildDefs finds it for the current type;
                // container nodes in the tree fail this test.
                KXBuildDef gPnt = KXBuildDefs.GetPoint(mTypeNo, xPointName, true);
                if (gPnt == null) { return false; }
                return true;
            }
            catch (Exception) { return false; }
        }

        private void xDrawCS(bool xFirst)
        {
            try
            {
                double SavedZoom = 1;
                gPoint SavedVC = new MiviTro.Geometry.gPoint();

                try
                {
                    // On a redraw, the current view centre and size are kept so reopening the
                    // drawing does not move the user's view.
                    if (!xFirst)
                    {
                        SavedVC = VD.BaseControl.ActiveDocument.ViewCenter;
                        SavedZoom = VD.BaseControl.ActiveDocument.ViewSize;
                    }
                }
                catch (Exception) { }

                double CurRP = KXChainages.CurKM;
                VD.CommandLine.History.Clear();
                // Names containing "-CP-" are removed from KXCS's point-name list before drawing.
                KXCS.GetPointNames().RemoveAll(p => p.Contains("-CP-"));
                if (KXDwg.DrawCSSingle(mDocument, false, false))
                {
                    // The file name uses the current chainage rounded to a seven-digit,
                    // zero-padded whole number; for example, 1234.6 gives "CS-0001235.dxf".
                    string CSDWGFullPath = CQBVar.Path.Drive + CQBVar.PrjName + "\\DWGCS\\CS-" + string.Format("{0:0000000}", CurRP) + ".dxf";
                    VD.BaseControl.ActiveDocument.Open(CSDWGFullPath);

                    // The background is set white again after Open, as on load.
                    VD.BaseControl.ActiveDocument.Palette.Background = System.Drawing.Color.White;
                    if (xFirst)
                    {
                        VD.BaseControl.ActiveDocument.ZoomExtents();
                    }
                    else
                    {
                        VD.BaseControl.ActiveDocument.ViewCenter = SavedVC;
                        VD.BaseControl.ActiveDocument.ViewSize = SavedZoom;
                    }
                    VD.BaseControl.ActiveDocument.Redraw(true);
                }


                if (mLstShowPtNames.Count > 0)
                {
                    KXDwg.DrawPtNames(mDocument, KXChainages.CurKM, mLstShowPtNames);
                    gvdDocumentClearNDraw(mDocument);
                }


            }
            catch (Exception) { }
        }
    }
}
