/*
 * Edits the settings of named "ASDBlock" entries for the selected type and previews the result as
 * a cross-section drawing in the VD control. Each setting is one DwgDetails1 row whose V1 is the
 * block name, V2 the setting label and V3 its value; PopTV1 lists the distinct names in TV, and
 * selecting one runs Pop to copy its rows into the controls. Saving validates the inputs, deletes
 * that name's rows and writes one row per setting. It then refreshes TV, reselects the saved name
 * and redraws with xDrawCS. The static fields mDocument, mCurFontName and mTypeNo hold the state
 * these methods share; mTypeNo is assigned only in xPop, which runs when a type is chosen in
 * CmbType.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MiviTro.Geometry;
using MiviTro.Professional.Control;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace DaldaDex
{
    public partial class frmDwgSetUpASD : Form
    {
        #region Variables
        /// <summary>
        /// Static, so every instance of the form shares it; the Load handler sets it to the VD
        /// control's active document, and the drawing, zoom and selection methods all act on it.
        /// </summary>
        private static vdDocument mDocument;
        /// <summary>
        /// Point names passed to KXDwg.DrawPtNames by xDrawCS; they are drawn only while the list
        /// has entries.
        /// </summary>
        private List<string> mLstShowPtNames = new List<string>();
        /// <summary>
        /// Font name written to the "FontID" row on save. TV_AfterSelect resets it to "KX-ASD" and
        /// Pop overwrites it when the block has a FontID row; the font dialog also changes it.
        /// </summary>
        private static string mCurFontName = "KX-ASD";
        /// <summary>
        /// Type id that filters every DwgDetails1 read and write here; it stays 0 until xPop parses
        /// the CmbType text.
        /// </summary>
        private static short mTypeNo = 0;
        /// <summary>
        /// Looks up the grip selection of the active layout by a name built from the layout handle
        /// plus, when there is one, the viewport handle. When Create is true and the lookup finds
        /// nothing, the selection is added to the document. If anything throws, a new empty
        /// vdSelection is returned that is not added to the document.
        /// </summary>
        private static vdSelection MGripSelection(bool Create)
        {
            try
            {
                vdSelection SS = null;
                string SSName = "VDGRIPSET_" +
                    mDocument.ActiveLayOut.Handle.ToStringValue() +
                    (mDocument.ActiveLayOut.ActiveViewPort != null ? mDocument.ActiveLayOut.ActiveViewPort.Handle.ToStringValue() : "");
                SS = mDocument.ActiveLayOut.Document.Selections.FindName(SSName);

                if (Create && SS == null)
                {
                    SS = mDocument.ActiveLayOut.Document.Selections.Add(SSName);
                }

                return SS;
            }
            catch (Exception ex)
            {
                return new vdSelection();
            }
        }
        /// <summary>
        /// Turns grips off on every figure in the grip selection and then empties it; exceptions
        /// are swallowed.
        /// </summary>
        private void ClearSelection()
        {
            try
            {
                if (MGripSelection(false) == null) return;
                vdSelection SS = MGripSelection(false);
                if (SS == null) return;
                foreach (vdFigure ent in SS)
                {
                    // Each figure is invalidated before and after ShowGrips changes, so both the
                    // area drawn with grips and the area drawn without them get repainted.
                    ent.Invalidate();
                    ent.ShowGrips = false;
                    ent.Invalidate();
                }
                SS.RemoveAll();
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Clears the grip selection before calling ActionRemoveAll on the given document, then
        /// redraws it; xDrawCS calls this after drawing point names.
        /// </summary>
        public void gvdDocumentClearNDraw(MiviTro.Professional.vdObjects.vdDocument xVDDoc)
        {
            try
            {
                ClearSelection();
                xVDDoc.ActionRemoveAll(true);
                xVDDoc.Redraw(true);
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region Form Events
        public frmDwgSetUpASD()
        {
            InitializeComponent();
        }
        /// <summary>
        /// TV and both level trees use owner-drawn text, and all three route node painting to this
        /// shared handler.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            BCFunctions.TVDrawNode(sender, e);
        }
        /// <summary>
        /// Settings are saved on close, and any failure is ignored so that the form can still
        /// close.
        /// </summary>
        private void frmDwgSetUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                KXFunctions.xSaveSettings();
            }
            catch { }
        }
        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null) return;
                // The font is reset before Pop so that a block without a FontID row shows the
                // default font rather than the font of the block selected before it.
                mCurFontName = "KX-ASD";
                Pop(TV.SelectedNode.Text);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Stores the chosen type name under "DwgSetUpType", so the next Load reopens on it, and
        /// then rebuilds TV for that type through xPop. If the name has no id, nothing is stored.
        /// </summary>
        private void CmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (CmbType.SelectedIndex == -1) return;
                short TypeNo = 1;
                if (KXTypes.GetIdFromName(CmbType.Text, out TypeNo) == false) return;

                Application.UserAppDataRegistry.SetValue("DwgSetUpType", CmbType.Text);
                CQBVar.KX.TypeNo = TypeNo;
                xPop();
            }
            catch (Exception ex)
            {
            }
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The node's Name (the "112" key) is passed to DeleteASD, but DeleteASD deletes by
                // the node's Text.
                if (TV.SelectedNode == null) return;
                if (MessageBox.Show("Do You Want To Delete ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No) return;
                DeleteASD(TV.SelectedNode.Name);
                PopTV1();
                // false keeps the current view centre and size while the drawing is reloaded.
                xDrawCS(false);
            }
            catch (Exception ex)
            {
            }
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The order of these steps matters. The type must be known before PopTV1 lists blocks, and
        /// TV must be filled before LoadSettings can select a node by its key. As the existing note
        /// explains, the level, corner and style lists must be filled before that selection fires
        /// Pop.
        /// </summary>
        private void frmDwgSetUp_Load(object sender, EventArgs e)
        {
            try
            {
                mDocument = VD.BaseControl.ActiveDocument;

                //Ks_Types
                KXTypes.PopComboBox(CmbType);
                // With no stored value, "1" is used as the type name.
                string sTypeName = Application.UserAppDataRegistry.GetValue("DwgSetUpType", "1").ToString();
                CQBVar.KX.TypeNo = KXTypes.GetIdFromName(sTypeName);
                // Setting Text on the drop-down list selects a matching item, and that fires
                // CmbType_SelectedIndexChanged and xPop, which sets mTypeNo. If no item matches,
                // the first item is selected on the next line.
                CmbType.Text = sTypeName;
                if (CmbType.SelectedIndex == -1) CmbType.SelectedIndex = 0;
                SelectTypeName();

                PopTV1();

                // The levels, corner and style lists are filled, on their first entries, before
                // LoadSettings, so the remembered block's stored values are set on them.
                PopTabAreaSecDetails();

                LoadSettings();

                // The three layout-style calls are made in this order, each with false.
                VD.SetLayoutStyle((vdControls.vdFramedControl.LayoutStyle)2, false);
                VD.SetLayoutStyle((vdControls.vdFramedControl.LayoutStyle)1, false);
                VD.SetLayoutStyle((vdControls.vdFramedControl.LayoutStyle)3, false);
                mDocument.Palette.Background = Color.White;
                // Hooks right-clicks on the drawing so that the Pan/Zoom context menu can be
                // shown.
                VD.BaseControl.vdMouseUp += BaseCont_MouseUp;

                // true makes xDrawCS zoom to the extents of the new drawing instead of restoring a
                // previous view.
                xDrawCS(true);

                lblFontASD.Text = mCurFontName;
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region Service Methods
        /// <summary>
        /// Parses the CmbType text into mTypeNo, publishes it to CQBVar.KX.TypeNo and refills TV.
        /// If the text has no id, mTypeNo and TV stay as they were.
        /// </summary>
        private void xPop()
        {
            try
            {
                if (KXTypes.GetIdFromName(CmbType.Text, out mTypeNo) == false) return;
                CQBVar.KX.TypeNo = mTypeNo;
                PopTV1();
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Copies the stored settings of block xName into the form. It filters the rows of the
        /// current type down to item "ASDBlock" with V1 equal to xName, and each row sets one
        /// control chosen by its V2 label. Labels that match no branch are ignored, and a control
        /// with no row keeps its current value. Errors stop the loop silently.
        /// </summary>
        private void Pop(string xName)
        {
            try
            {
                List<KXDwgDetails1> xLst = DwgDetails1.GetListType(mTypeNo).FindAll(p => p.xType == mTypeNo && p.xItem == "ASDBlock" && p.V1 == xName);
                for (int i = 0; i < xLst.Count; i++)
                {
                    if (xLst == null) return;

                    if (xLst[i].V2 == "Block Corner")
                    {
                        CmbASDConnectToCorner.Text = xLst[i].V3;
                    }
                    else if (xLst[i].V2 == "Border Corner")
                    {
                        CmbASDConnectToBorder.Text = xLst[i].V3;
                    }
                    else if (xLst[i].V2 == "Style")
                    {
                        CmbASDStyle.Text = xLst[i].V3;
                    }

                    else if (xLst[i].V2 == "dX")
                    {
                        txtASDDX.Text = xLst[i].V3;
                    }
                    else if (xLst[i].V2 == "dY")
                    {
                        txtASDDY.Text = xLst[i].V3;
                    }
                    else if (xLst[i].V2 == "RowH")
                    {
                        txtASDRowHeight.Text = xLst[i].V3;
                    }
                    else if (xLst[i].V2 == "ColW")
                    {
                        txtASDColWidth.Text = xLst[i].V3;
                    }
                    else if (xLst[i].V2 == "Headers")
                    {
                        txtASDHeaders.Text = xLst[i].V3;
                    }
                    else if (xLst[i].V2 == "Level1")
                    {
                        // The stored value is a level node Name. The search covers the top-level
                        // nodes and their direct children only, and a top-level match is also
                        // expanded. The inner break ends only the child loop, so the search goes
                        // on through the later top-level nodes.
                        foreach (TreeNode terrain in TVASDLevel1.Nodes)
                        {

                            if (terrain.Name == xLst[i].V3)
                            {
                                TVASDLevel1.SelectedNode = terrain;
                                TVASDLevel1.SelectedNode.Expand();
                                break;
                            }
                            else
                            {
                                foreach (TreeNode lane in terrain.Nodes)
                                {
                                    if (lane.Name == xLst[i].V3)
                                    {
                                        TVASDLevel1.SelectedNode = lane;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else if (xLst[i].V2 == "Level2")
                    {
                        foreach (TreeNode terrain in TVASDLevel2.Nodes)
                        {

                            if (terrain.Name == xLst[i].V3)
                            {
                                TVASDLevel2.SelectedNode = terrain;
                                TVASDLevel2.SelectedNode.Expand();
                                break;
                            }
                            else
                            {
                                foreach (TreeNode lane in terrain.Nodes)
                                {
                                    if (lane.Name == xLst[i].V3)
                                    {
                                        TVASDLevel2.SelectedNode = lane;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else if (xLst[i].V2 == "ShowGrid")
                    {
                        // "1" checks the box and "-1" clears it; any other value leaves the box as
                        // it is.
                        string v3 = xLst[i].V3;
                        if (v3 == "1") ChkASDShowGrid.Checked = true;
                        if (v3 == "-1") ChkASDShowGrid.Checked = false;
                    }
                    else if (xLst[i].V2 == "FontID")
                    {
                        mCurFontName = xLst[i].V3;
                        lblFontASD.Text = mCurFontName;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes the form's values as block "Level1Text_Level2Text"; for level nodes with Text "A"
        /// and "B" the name is "A_B". The old rows for that name are deleted first, so saving the
        /// same name again replaces the block instead of adding to it.
        /// </summary>
        private void btnASDSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (ASDValidation() == false) return;
                string xName = TVASDLevel1.SelectedNode.Text + "_" + TVASDLevel2.SelectedNode.Text;
                DwgDetails1.DelByTypeDBMisc(mTypeNo, "ASDBlock", xName);
                // Each label written here ("Border Corner", "dX", "Level1" and so on) is the V2
                // key that Pop matches, so a label must be renamed in both places together. Only
                // the final AddSingle passes true.
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", CmbASDConnectToBorder.Text, "Border Corner", xName, "ASDBlock", mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", CmbASDConnectToCorner.Text, "Block Corner", xName, "ASDBlock", mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtASDDX.Text, "dX", xName, "ASDBlock", mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtASDDY.Text, "dY", xName, "ASDBlock", mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtASDRowHeight.Text, "RowH", xName, "ASDBlock", mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtASDColWidth.Text, "ColW", xName, "ASDBlock", mTypeNo), false);
                // Until Save is pressed, the font exists only in mCurFontName; a font picked with
                // the Font button is stored only at this point.
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", Convert.ToString(mCurFontName), "FontID", xName, "ASDBlock", mTypeNo), false);
                string v3 = "-1";
                if (ChkASDShowGrid.Checked) v3 = "1";
                DwgDetails1.AddSingle(new DrareRel.KXDwgDetails1("-", "-", "-", v3, "ShowGrid", xName, "ASDBlock", mTypeNo), false);
                // The levels are stored by node Name, which is what Pop searches for, while the
                // block name is built from the nodes' Text.
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", TVASDLevel1.SelectedNode.Name, "Level1", xName, "ASDBlock", mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", TVASDLevel2.SelectedNode.Name, "Level2", xName, "ASDBlock", mTypeNo), false);
                // Style is written before Headers. When Pop replays the rows in this order,
                // setting the style resets the headers to their defaults, and the Headers row that
                // follows then restores the saved text.
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", CmbASDStyle.Text, "Style", xName, "ASDBlock", mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtASDHeaders.Text, "Headers", xName, "ASDBlock", mTypeNo), true);

                PopTV1();
                // The key matches the one PopTV1 gave the node, e.g. "112A_B". Selecting it fires
                // TV_AfterSelect, which reloads the form from the rows just saved.
                TV.SelectedNode = TV.Nodes["112" + xName];
                // These two values also become the defaults that LoadSettings puts in the boxes
                // the next time the form opens.
                Application.UserAppDataRegistry.SetValue("KXASDRowHeight", txtASDRowHeight.Text);
                Application.UserAppDataRegistry.SetValue("KXASDColumnWidth", txtASDColWidth.Text);
                xDrawCS(false);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// frmKXFont reports its result through CQBVar.Misc. The name is taken only when
        /// FontUpdateStatus is true, and the flag is then reset so that a later dialog closed
        /// without a choice does not reapply an old name.
        /// </summary>
        private void btnASDFont_Click(object sender, EventArgs e)
        {
            try
            {
                frmKXFont Frm = new frmKXFont(mCurFontName);
                Frm.ShowDialog();
                Frm.Dispose();
                if (CQBVar.Misc.FontUpdateStatus == true)
                {
                    mCurFontName = CQBVar.Misc.FontName;
                    lblFontASD.Text = mCurFontName;
                    xDrawCS(false);
                    CQBVar.Misc.FontUpdateStatus = false;
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Changing the style replaces whatever headers were typed with that style's default list
        /// and updates the label with the expected count; indexes 0 to 3 give 12, 8, 10 and 7
        /// names.
        /// </summary>
        private void CmbASDStyle_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (CmbASDStyle.SelectedIndex == 0)
            {
                txtASDHeaders.Text = "OS-1,OS-2,RL-11,RL-12,RL-21,RL-22,Width,Height1,Height2,Avg-Ht,Area-Cut,Area-Fill";
                lblASDHeaders.Text = "Headers - Total 12 seperated by comma";
            }
            else if (CmbASDStyle.SelectedIndex == 1)
            {
                txtASDHeaders.Text = "OffSet,RL-1,RL-2,Width,Height,Avg-Ht,Area-Cut,Area-Fill";
                lblASDHeaders.Text = "Headers - Total 8 seperated by comma";
            }
            else if (CmbASDStyle.SelectedIndex == 2)
            {
                txtASDHeaders.Text = "OffSet,RL-1,RL-2,Width,Cut-Height,Fill-Height,Cut-Avg-Ht,Fill-Avg-Ht,Area-Cut,Area-Fill";
                lblASDHeaders.Text = "Headers - Total 10 seperated by comma";
            }
            else if (CmbASDStyle.SelectedIndex == 3)
            {
                txtASDHeaders.Text = "OffSet,RL-1,RL-2,Width,Height,Avg-Ht,Area";
                lblASDHeaders.Text = "Headers - Total 7 seperated by comma";
            }
        }
        /// <summary>
        /// Rebuilds TV with one root node for each distinct V1 among the "ASDBlock" rows of
        /// mTypeNo, so several rows of one block give one node. Each node gets the key "112" + name
        /// and the name as its text. Clearing the nodes also drops the current selection.
        /// </summary>
        private void PopTV1()
        {
            try
            {
                TV.Nodes.Clear();
                List<string> xLvlOut1 = (from xList in DwgDetails1.GetListType(mTypeNo).FindAll(p => p.xItem == "ASDBlock")
                                         select xList.V1).Distinct().ToList();
                for (int i = 0; i < xLvlOut1.Count; i++)
                {
                    TV.Nodes.Add("112" + Convert.ToString(xLvlOut1[i]), xLvlOut1[i]);
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Returns false, after a message, when either level tree has no selection or the selected
        /// node's Name is below 1000. A Name that does not parse as an integer throws, and the
        /// catch returns false. The other fields are repaired rather than rejected: dX and dY
        /// become "0", the row height "0.3" and the column width "3" when the text is not a number.
        /// </summary>
        private bool ASDValidation()
        {
            try
            {
                if (CmbType.SelectedIndex == -1) return false;
                if (TVASDLevel1.SelectedNode == null)
                {
                    MessageBox.Show("Please Select Level-1"); return false;
                }
                if (Convert.ToInt32(TVASDLevel1.SelectedNode.Name) < 1000)
                {
                    MessageBox.Show("Please Select Level-1"); return false;
                }
                if (TVASDLevel2.SelectedNode == null)
                {
                    MessageBox.Show("Please Select Level-2"); return false;
                }
                if (Convert.ToInt32(TVASDLevel2.SelectedNode.Name) < 1000)
                {
                    MessageBox.Show("Please Select Level-2"); return false;
                }

                if (double.TryParse(txtASDDX.Text, out double result) == false) txtASDDX.Text = "0";
                if (double.TryParse(txtASDDY.Text, out result) == false) txtASDDY.Text = "0";
                if (double.TryParse(txtASDRowHeight.Text, out result) == false) txtASDRowHeight.Text = "0.3";
                if (double.TryParse(txtASDColWidth.Text, out result) == false) txtASDColWidth.Text = "3";
                // For styles 0 to 2, a header text whose comma count doesn't match the style is
                // replaced by the default; e.g. style 1 with "A,B,C" splits into 3 parts, not 8,
                // so the 8-name default is put back.
                if (CmbASDStyle.SelectedIndex == 0)
                {
                    if (txtASDHeaders.Text.Split(',').Length != 12)
                        txtASDHeaders.Text = "OS-1,OS-2,RL-11,RL-12,RL-21,RL-22,Width,Height1,Height2,Avg-Ht,Area-Cut,Area-Fill";
                }
                else if (CmbASDStyle.SelectedIndex == 1)
                {
                    if (txtASDHeaders.Text.Split(',').Length != 8)
                        txtASDHeaders.Text = "OffSet,RL-1,RL-2,Width,Height,Avg-Ht,Area-Cut,Area-Fill";
                }
                else if (CmbASDStyle.SelectedIndex == 2)
                {
                    if (txtASDHeaders.Text.Split(',').Length != 10)
                        txtASDHeaders.Text = "OffSet,RL-1,RL-2,Width,Cut-Height,Fill-Height,Cut-Avg-Ht,Fill-Avg-Ht,Area-Cut,Area-Fill";
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// A key of exactly three characters is the bare "112" prefix with an empty name, and in
        /// that case every "ASDBlock" row of the type is deleted. Otherwise only the rows whose V1
        /// equals the selected node's text are removed.
        /// </summary>
        private void DeleteASD(string xNo)
        {
            try
            {
                if (xNo.Length == 3)
                    DwgDetails1.DelByTypeItem(mTypeNo, "ASDBlock");
                else
                {
                    string xName = TV.SelectedNode.Text;
                    DwgDetails1.DelByTypeItemV1(mTypeNo, "ASDBlock", xName);
                }
                PopTV1();
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Fills both level trees and both corner lists, adds the four chart styles and selects the
        /// first entry of each combo. Selecting style 0 fires CmbASDStyle_SelectedIndexChanged,
        /// which puts in the 12-name default headers.
        /// </summary>
        private void PopTabAreaSecDetails()
        {
            try
            {
                KXLevels.PopTV(TVASDLevel1, false, false);
                KXLevels.PopTV(TVASDLevel2, false, false);
                DrareRel.BCFunctions.Pop.BlockLocation(CmbASDConnectToBorder);
                DrareRel.BCFunctions.Pop.BlockLocation(CmbASDConnectToCorner);
                CmbASDStyle.Items.Clear();
                CmbASDStyle.Items.Add("Chart Type 1");
                CmbASDStyle.Items.Add("Chart Type 2");
                CmbASDStyle.Items.Add("Chart Type 3");
                CmbASDStyle.Items.Add("Chart Type 4");

                CmbASDConnectToBorder.SelectedIndex = 0;
                CmbASDConnectToCorner.SelectedIndex = 0;
                CmbASDStyle.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
            }
        }
        private void BaseCont_MouseUp(MouseEventArgs e, ref bool cancel)
        {
            // Leaving cancel false lets MiviTro go on handling the mouse-up after the menu is
            // shown.
            cancel = false;

            // The menu is shown at the click point, in the coordinates of VD.BaseControl.
            if ((MouseButtons)e.Button == MouseButtons.Right)
            {
                MSPopUpVD.Show(VD.BaseControl, new Point(e.X, e.Y));
            }
        }
        private void MSVDPan_Click(object sender, EventArgs e)
        {
            mDocument.CommandAction.Pan();
        }
        private void MSVDZoomW_Click(object sender, EventArgs e)
        {
            // Window zoom is posted to the command line, so it runs as an interactive command on
            // the drawing.
            VD.CommandLine.PostExecuteCommand("ZoomW");
        }
        private void MSVDZoomAll_Click(object sender, EventArgs e)
        {
            mDocument.ZoomExtents();
            mDocument.Redraw(true);
        }
        /// <summary>
        /// Zoom In passes 0.5 and Zoom Out passes 2.0, so one of each gives a net scale of 1.
        /// </summary>
        private void MSVDZoomIn_Click(object sender, EventArgs e)
        {
            mDocument.ZoomScale(1 / 2.0);
            mDocument.Redraw(true);
        }
        private void MSVDZoomOut_Click(object sender, EventArgs e)
        {
            mDocument.ZoomScale(2.0);
            mDocument.Redraw(true);
        }
        /// <summary>
        /// TV keys all begin with "112", so a node is selected only if the stored
        /// "CSDetailsSelTVNode" value is such a key; the default "109" is not. A successful
        /// selection fires Pop. The row height and column width boxes then take their stored
        /// values, or ".5" and "2" when none are stored.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                string xNode = Application.UserAppDataRegistry.GetValue("CSDetailsSelTVNode", "109").ToString();
                TV.SelectedNode = TV.Nodes[xNode];

                txtASDRowHeight.Text = Application.UserAppDataRegistry.GetValue("KXASDRowHeight", ".5").ToString();
                txtASDColWidth.Text = Application.UserAppDataRegistry.GetValue("KXASDColumnWidth", "2").ToString();
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Refills CmbType and selects the name whose id equals CQBVar.KX.TypeNo, or the first
        /// entry when that id is unknown.
        /// </summary>
        private void SelectTypeName()
        {
            try
            {
                KXTypes.PopComboBox(CmbType);
                KXType xType = new KXType();
                if (true == KXTypes.GetById(CQBVar.KX.TypeNo, out xType))
                {
                    CmbType.Text = xType.Name;
                }
                else
                {
                    CmbType.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Redraws the preview from the current chainage. The view centre and size are captured
        /// first unless xFirst is true, and any error while reading them leaves the defaults of
        /// size 1 and the origin.
        /// </summary>
        private void xDrawCS(bool xFirst)
        {
            try
            {
                double vsize = 1.0;
                gPoint vcenter = new gPoint();
                try
                {
                    if (!xFirst)
                    {
                        vcenter = mDocument.ViewCenter;
                        vsize = mDocument.ViewSize;
                    }
                }
                catch (Exception ex)
                {
                }

                double xCurKM = KXChainages.CurKM;
                VD.CommandLine.History.Clear();
                // Every name containing "-CP-" is removed from the list that KXCS.GetPointNames
                // returns, before the section is drawn.
                KXCS.GetPointNames().RemoveAll(p => p.Contains("-CP-"));

                // The DXF file is opened only when DrawCSSingle returns true; its path is Drive +
                // PrjName + "\DWGCS\CS-" + the chainage padded to seven digits, so a CurKM of
                // 12345 gives "CS-0012345.dxf". The chainage is read before the drawing call.
                if (KXDwg.DrawCSSingle(mDocument, false, false))
                {
                    string xFileName = CQBVar.Path.Drive + CQBVar.PrjName + "\\DWGCS\\" + "CS-" + string.Format("{0:0000000}", xCurKM) + ".dxf";
                    mDocument.Open(xFileName);
                    // Opening the file gives a new drawing, so the white background is set again
                    // here and the saved view is put back afterwards.
                    mDocument.Palette.Background = Color.White;
                    if (xFirst)
                    {
                        mDocument.ZoomExtents();
                    }
                    else
                    {
                        mDocument.ViewCenter = vcenter;
                        mDocument.ViewSize = vsize;
                    }
                    mDocument.Redraw(true);
                }
                if (mLstShowPtNames.Count > 0)
                {
                    KXDwg.DrawPtNames(mDocument, KXChainages.CurKM, mLstShowPtNames);
                    gvdDocumentClearNDraw(mDocument);
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region Designer Code
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Besides the designer container, the context menu is disposed here on its own, as the
        /// note below explains.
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
        /// Designer layout: the type list and TV sit on the left; on the right, the level trees,
        /// options and headers are above the VD drawing control. The design-time values in the row
        /// height and column width boxes are replaced by LoadSettings when the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDwgSetUpASD));
            this.TV = new System.Windows.Forms.TreeView();
            this.MSPopUpVD = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MSVDPan = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomW = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.CmbType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.VD = new vdControls.vdFramedControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer53 = new System.Windows.Forms.SplitContainer();
            this.splitContainer50 = new System.Windows.Forms.SplitContainer();
            this.CmbASDStyle = new System.Windows.Forms.ComboBox();
            this.splitContainer52 = new System.Windows.Forms.SplitContainer();
            this.TVASDLevel1 = new System.Windows.Forms.TreeView();
            this.lblLevel1 = new System.Windows.Forms.Label();
            this.TVASDLevel2 = new System.Windows.Forms.TreeView();
            this.lblLevel2 = new System.Windows.Forms.Label();
            this.txtASDHeaders = new System.Windows.Forms.TextBox();
            this.lblASDHeaders = new System.Windows.Forms.Label();
            this.splitContainer55 = new System.Windows.Forms.SplitContainer();
            this.txtASDDX = new System.Windows.Forms.TextBox();
            this.txtASDDY = new System.Windows.Forms.TextBox();
            this.lblASDDX = new System.Windows.Forms.Label();
            this.CmbASDConnectToCorner = new System.Windows.Forms.ComboBox();
            this.lblASDDY = new System.Windows.Forms.Label();
            this.lblASDBorder = new System.Windows.Forms.Label();
            this.CmbASDConnectToBorder = new System.Windows.Forms.ComboBox();
            this.lblASDBlock = new System.Windows.Forms.Label();
            this.ChkASDShowGrid = new System.Windows.Forms.CheckBox();
            this.btnASDFont = new System.Windows.Forms.Button();
            this.lblASDRowHt = new System.Windows.Forms.Label();
            this.lblFontASD = new System.Windows.Forms.Label();
            this.txtASDColWidth = new System.Windows.Forms.TextBox();
            this.btnASDSave = new System.Windows.Forms.Button();
            this.txtASDRowHeight = new System.Windows.Forms.TextBox();
            this.lblASDColW = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.MSPopUpVD.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer53)).BeginInit();
            this.splitContainer53.Panel1.SuspendLayout();
            this.splitContainer53.Panel2.SuspendLayout();
            this.splitContainer53.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer50)).BeginInit();
            this.splitContainer50.Panel1.SuspendLayout();
            this.splitContainer50.Panel2.SuspendLayout();
            this.splitContainer50.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer52)).BeginInit();
            this.splitContainer52.Panel1.SuspendLayout();
            this.splitContainer52.Panel2.SuspendLayout();
            this.splitContainer52.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer55)).BeginInit();
            this.splitContainer55.Panel1.SuspendLayout();
            this.splitContainer55.Panel2.SuspendLayout();
            this.splitContainer55.SuspendLayout();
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
            this.btnDelete.Location = new System.Drawing.Point(23, 103);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(92, 29);
            this.btnDelete.TabIndex = 64;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(122, 103);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(92, 29);
            this.btnExit.TabIndex = 63;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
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
            this.VD.AccessibleRole = System.Windows.Forms.AccessibleRole.Diagram;
            this.VD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VD.DisplayPolarCoord = false;
            this.VD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VD.HistoryLines = ((uint)(1u));
            this.VD.LoadCommandstxt = true;
            this.VD.LoadMenutxt = true;
            this.VD.Location = new System.Drawing.Point(0, 0);
            this.VD.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.VD.Name = "VD";
            this.VD.PropertyGridWidth = ((uint)(300u));
            this.VD.Size = new System.Drawing.Size(941, 288);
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
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(1248, 655);
            this.splitContainer1.SplitterDistance = 300;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 66;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.lblType);
            this.splitContainer2.Panel1.Controls.Add(this.CmbType);
            // 
            // splitContainer2.Panel2
            // 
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
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer53);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.VD);
            this.splitContainer3.Size = new System.Drawing.Size(943, 655);
            this.splitContainer3.SplitterDistance = 360;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 0;
            // 
            // splitContainer53
            // 
            this.splitContainer53.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer53.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer53.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer53.IsSplitterFixed = true;
            this.splitContainer53.Location = new System.Drawing.Point(0, 0);
            this.splitContainer53.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer53.Name = "splitContainer53";
            this.splitContainer53.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer53.Panel1
            // 
            this.splitContainer53.Panel1.Controls.Add(this.splitContainer50);
            // 
            // splitContainer53.Panel2
            // 
            this.splitContainer53.Panel2.Controls.Add(this.txtASDHeaders);
            this.splitContainer53.Panel2.Controls.Add(this.lblASDHeaders);
            this.splitContainer53.Size = new System.Drawing.Size(943, 360);
            this.splitContainer53.SplitterDistance = 300;
            this.splitContainer53.SplitterWidth = 5;
            this.splitContainer53.TabIndex = 113;
            // 
            // splitContainer50
            // 
            this.splitContainer50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer50.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer50.IsSplitterFixed = true;
            this.splitContainer50.Location = new System.Drawing.Point(0, 0);
            this.splitContainer50.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer50.Name = "splitContainer50";
            // 
            // splitContainer50.Panel1
            // 
            this.splitContainer50.Panel1.Controls.Add(this.splitContainer52);
            // 
            // splitContainer50.Panel2
            // 
            this.splitContainer50.Panel2.Controls.Add(this.splitContainer55);
            this.splitContainer50.Size = new System.Drawing.Size(941, 298);
            this.splitContainer50.SplitterDistance = 600;
            this.splitContainer50.SplitterWidth = 5;
            this.splitContainer50.TabIndex = 112;
            // 
            // CmbASDStyle
            // 
            this.CmbASDStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbASDStyle.FormattingEnabled = true;
            this.CmbASDStyle.Location = new System.Drawing.Point(23, 30);
            this.CmbASDStyle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbASDStyle.Name = "CmbASDStyle";
            this.CmbASDStyle.Size = new System.Drawing.Size(116, 23);
            this.CmbASDStyle.TabIndex = 94;
            this.CmbASDStyle.SelectedIndexChanged += new System.EventHandler(this.CmbASDStyle_SelectedIndexChanged);
            // 
            // splitContainer52
            // 
            this.splitContainer52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer52.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer52.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer52.IsSplitterFixed = true;
            this.splitContainer52.Location = new System.Drawing.Point(0, 0);
            this.splitContainer52.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer52.Name = "splitContainer52";
            // 
            // splitContainer52.Panel1
            // 
            this.splitContainer52.Panel1.Controls.Add(this.TVASDLevel1);
            this.splitContainer52.Panel1.Controls.Add(this.lblLevel1);
            // 
            // splitContainer52.Panel2
            // 
            this.splitContainer52.Panel2.Controls.Add(this.TVASDLevel2);
            this.splitContainer52.Panel2.Controls.Add(this.lblLevel2);
            this.splitContainer52.Size = new System.Drawing.Size(600, 298);
            this.splitContainer52.SplitterDistance = 300;
            this.splitContainer52.SplitterWidth = 5;
            this.splitContainer52.TabIndex = 0;
            // 
            // TVASDLevel1
            // 
            this.TVASDLevel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVASDLevel1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVASDLevel1.HideSelection = false;
            this.TVASDLevel1.Location = new System.Drawing.Point(0, 30);
            this.TVASDLevel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVASDLevel1.Name = "TVASDLevel1";
            this.TVASDLevel1.Size = new System.Drawing.Size(298, 266);
            this.TVASDLevel1.TabIndex = 90;
            this.TVASDLevel1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblLevel1
            // 
            this.lblLevel1.BackColor = System.Drawing.Color.White;
            this.lblLevel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLevel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLevel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLevel1.Location = new System.Drawing.Point(0, 0);
            this.lblLevel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLevel1.Name = "lblLevel1";
            this.lblLevel1.Size = new System.Drawing.Size(298, 30);
            this.lblLevel1.TabIndex = 75;
            this.lblLevel1.Text = "Level1";
            this.lblLevel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TVASDLevel2
            // 
            this.TVASDLevel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVASDLevel2.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVASDLevel2.HideSelection = false;
            this.TVASDLevel2.Location = new System.Drawing.Point(0, 30);
            this.TVASDLevel2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVASDLevel2.Name = "TVASDLevel2";
            this.TVASDLevel2.Size = new System.Drawing.Size(293, 266);
            this.TVASDLevel2.TabIndex = 91;
            this.TVASDLevel2.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblLevel2
            // 
            this.lblLevel2.BackColor = System.Drawing.Color.Transparent;
            this.lblLevel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLevel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLevel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLevel2.Location = new System.Drawing.Point(0, 0);
            this.lblLevel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLevel2.Name = "lblLevel2";
            this.lblLevel2.Size = new System.Drawing.Size(293, 30);
            this.lblLevel2.TabIndex = 76;
            this.lblLevel2.Text = "Level2";
            this.lblLevel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtASDHeaders
            // 
            this.txtASDHeaders.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtASDHeaders.Location = new System.Drawing.Point(0, 30);
            this.txtASDHeaders.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtASDHeaders.Name = "txtASDHeaders";
            this.txtASDHeaders.Size = new System.Drawing.Size(941, 23);
            this.txtASDHeaders.TabIndex = 107;
            // 
            // lblASDHeaders
            // 
            this.lblASDHeaders.BackColor = System.Drawing.Color.Transparent;
            this.lblASDHeaders.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblASDHeaders.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblASDHeaders.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDHeaders.Location = new System.Drawing.Point(0, 0);
            this.lblASDHeaders.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDHeaders.Name = "lblASDHeaders";
            this.lblASDHeaders.Size = new System.Drawing.Size(941, 37);
            this.lblASDHeaders.TabIndex = 108;
            this.lblASDHeaders.Text = "Headers";
            this.lblASDHeaders.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer55
            // 
            this.splitContainer55.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer55.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer55.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer55.IsSplitterFixed = true;
            this.splitContainer55.Location = new System.Drawing.Point(0, 0);
            this.splitContainer55.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer55.Name = "splitContainer55";
            this.splitContainer55.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer55.Panel1
            // 
            this.splitContainer55.Panel1.Controls.Add(this.label1);
            this.splitContainer55.Panel1.Controls.Add(this.CmbASDStyle);
            this.splitContainer55.Panel1.Controls.Add(this.txtASDDX);
            this.splitContainer55.Panel1.Controls.Add(this.txtASDDY);
            this.splitContainer55.Panel1.Controls.Add(this.lblASDDX);
            this.splitContainer55.Panel1.Controls.Add(this.CmbASDConnectToCorner);
            this.splitContainer55.Panel1.Controls.Add(this.lblASDDY);
            this.splitContainer55.Panel1.Controls.Add(this.lblASDBorder);
            this.splitContainer55.Panel1.Controls.Add(this.CmbASDConnectToBorder);
            this.splitContainer55.Panel1.Controls.Add(this.lblASDBlock);
            // 
            // splitContainer55.Panel2
            // 
            this.splitContainer55.Panel2.Controls.Add(this.btnExit);
            this.splitContainer55.Panel2.Controls.Add(this.btnDelete);
            this.splitContainer55.Panel2.Controls.Add(this.ChkASDShowGrid);
            this.splitContainer55.Panel2.Controls.Add(this.btnASDFont);
            this.splitContainer55.Panel2.Controls.Add(this.lblASDRowHt);
            this.splitContainer55.Panel2.Controls.Add(this.lblFontASD);
            this.splitContainer55.Panel2.Controls.Add(this.txtASDColWidth);
            this.splitContainer55.Panel2.Controls.Add(this.btnASDSave);
            this.splitContainer55.Panel2.Controls.Add(this.txtASDRowHeight);
            this.splitContainer55.Panel2.Controls.Add(this.lblASDColW);
            this.splitContainer55.Size = new System.Drawing.Size(336, 298);
            this.splitContainer55.SplitterDistance = 130;
            this.splitContainer55.SplitterWidth = 5;
            this.splitContainer55.TabIndex = 0;
            // 
            // txtASDDX
            // 
            this.txtASDDX.Location = new System.Drawing.Point(205, 24);
            this.txtASDDX.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtASDDX.Name = "txtASDDX";
            this.txtASDDX.Size = new System.Drawing.Size(50, 23);
            this.txtASDDX.TabIndex = 17;
            this.txtASDDX.Text = "0";
            this.txtASDDX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtASDDY
            // 
            this.txtASDDY.Location = new System.Drawing.Point(147, 24);
            this.txtASDDY.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtASDDY.Name = "txtASDDY";
            this.txtASDDY.Size = new System.Drawing.Size(50, 23);
            this.txtASDDY.TabIndex = 19;
            this.txtASDDY.Text = "0";
            this.txtASDDY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblASDDX
            // 
            this.lblASDDX.AutoSize = true;
            this.lblASDDX.BackColor = System.Drawing.Color.White;
            this.lblASDDX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDDX.Location = new System.Drawing.Point(208, 9);
            this.lblASDDX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDDX.Name = "lblASDDX";
            this.lblASDDX.Size = new System.Drawing.Size(20, 13);
            this.lblASDDX.TabIndex = 16;
            this.lblASDDX.Text = "dX";
            this.lblASDDX.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // CmbASDConnectToCorner
            // 
            this.CmbASDConnectToCorner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbASDConnectToCorner.FormattingEnabled = true;
            this.CmbASDConnectToCorner.Location = new System.Drawing.Point(147, 82);
            this.CmbASDConnectToCorner.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbASDConnectToCorner.Name = "CmbASDConnectToCorner";
            this.CmbASDConnectToCorner.Size = new System.Drawing.Size(119, 23);
            this.CmbASDConnectToCorner.TabIndex = 60;
            // 
            // lblASDDY
            // 
            this.lblASDDY.AutoSize = true;
            this.lblASDDY.BackColor = System.Drawing.Color.White;
            this.lblASDDY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDDY.Location = new System.Drawing.Point(159, 5);
            this.lblASDDY.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDDY.Name = "lblASDDY";
            this.lblASDDY.Size = new System.Drawing.Size(20, 13);
            this.lblASDDY.TabIndex = 18;
            this.lblASDDY.Text = "dY";
            this.lblASDDY.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblASDBorder
            // 
            this.lblASDBorder.AutoSize = true;
            this.lblASDBorder.BackColor = System.Drawing.Color.White;
            this.lblASDBorder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDBorder.Location = new System.Drawing.Point(26, 66);
            this.lblASDBorder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDBorder.Name = "lblASDBorder";
            this.lblASDBorder.Size = new System.Drawing.Size(38, 13);
            this.lblASDBorder.TabIndex = 14;
            this.lblASDBorder.Text = "Border";
            this.lblASDBorder.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // CmbASDConnectToBorder
            // 
            this.CmbASDConnectToBorder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbASDConnectToBorder.FormattingEnabled = true;
            this.CmbASDConnectToBorder.Location = new System.Drawing.Point(23, 81);
            this.CmbASDConnectToBorder.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbASDConnectToBorder.Name = "CmbASDConnectToBorder";
            this.CmbASDConnectToBorder.Size = new System.Drawing.Size(116, 23);
            this.CmbASDConnectToBorder.TabIndex = 57;
            // 
            // lblASDBlock
            // 
            this.lblASDBlock.AutoSize = true;
            this.lblASDBlock.BackColor = System.Drawing.Color.White;
            this.lblASDBlock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDBlock.Location = new System.Drawing.Point(151, 66);
            this.lblASDBlock.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDBlock.Name = "lblASDBlock";
            this.lblASDBlock.Size = new System.Drawing.Size(34, 13);
            this.lblASDBlock.TabIndex = 59;
            this.lblASDBlock.Text = "Block";
            this.lblASDBlock.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // ChkASDShowGrid
            // 
            this.ChkASDShowGrid.AutoSize = true;
            this.ChkASDShowGrid.Checked = true;
            this.ChkASDShowGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkASDShowGrid.Location = new System.Drawing.Point(23, 23);
            this.ChkASDShowGrid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ChkASDShowGrid.Name = "ChkASDShowGrid";
            this.ChkASDShowGrid.Size = new System.Drawing.Size(80, 19);
            this.ChkASDShowGrid.TabIndex = 62;
            this.ChkASDShowGrid.Text = "Show Grid";
            this.ChkASDShowGrid.UseVisualStyleBackColor = true;
            // 
            // btnASDFont
            // 
            this.btnASDFont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnASDFont.Location = new System.Drawing.Point(23, 68);
            this.btnASDFont.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnASDFont.Name = "btnASDFont";
            this.btnASDFont.Size = new System.Drawing.Size(92, 29);
            this.btnASDFont.TabIndex = 105;
            this.btnASDFont.Text = "Font";
            this.btnASDFont.UseVisualStyleBackColor = true;
            this.btnASDFont.Click += new System.EventHandler(this.btnASDFont_Click);
            // 
            // lblASDRowHt
            // 
            this.lblASDRowHt.AutoSize = true;
            this.lblASDRowHt.BackColor = System.Drawing.Color.White;
            this.lblASDRowHt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDRowHt.Location = new System.Drawing.Point(150, 8);
            this.lblASDRowHt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDRowHt.Name = "lblASDRowHt";
            this.lblASDRowHt.Size = new System.Drawing.Size(40, 13);
            this.lblASDRowHt.TabIndex = 20;
            this.lblASDRowHt.Text = "Row H";
            this.lblASDRowHt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblFontASD
            // 
            this.lblFontASD.AutoSize = true;
            this.lblFontASD.Location = new System.Drawing.Point(25, 51);
            this.lblFontASD.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFontASD.Name = "lblFontASD";
            this.lblFontASD.Size = new System.Drawing.Size(31, 15);
            this.lblFontASD.TabIndex = 106;
            this.lblFontASD.Text = "Font";
            // 
            // txtASDColWidth
            // 
            this.txtASDColWidth.Location = new System.Drawing.Point(205, 21);
            this.txtASDColWidth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtASDColWidth.Name = "txtASDColWidth";
            this.txtASDColWidth.Size = new System.Drawing.Size(50, 23);
            this.txtASDColWidth.TabIndex = 23;
            this.txtASDColWidth.Text = "4";
            this.txtASDColWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnASDSave
            // 
            this.btnASDSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnASDSave.Location = new System.Drawing.Point(122, 68);
            this.btnASDSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnASDSave.Name = "btnASDSave";
            this.btnASDSave.Size = new System.Drawing.Size(92, 29);
            this.btnASDSave.TabIndex = 26;
            this.btnASDSave.Text = "Save";
            this.btnASDSave.UseVisualStyleBackColor = true;
            this.btnASDSave.Click += new System.EventHandler(this.btnASDSave_Click);
            // 
            // txtASDRowHeight
            // 
            this.txtASDRowHeight.Location = new System.Drawing.Point(147, 21);
            this.txtASDRowHeight.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtASDRowHeight.Name = "txtASDRowHeight";
            this.txtASDRowHeight.Size = new System.Drawing.Size(50, 23);
            this.txtASDRowHeight.TabIndex = 21;
            this.txtASDRowHeight.Text = "2";
            this.txtASDRowHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblASDColW
            // 
            this.lblASDColW.AutoSize = true;
            this.lblASDColW.BackColor = System.Drawing.Color.White;
            this.lblASDColW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDColW.Location = new System.Drawing.Point(214, 9);
            this.lblASDColW.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDColW.Name = "lblASDColW";
            this.lblASDColW.Size = new System.Drawing.Size(36, 13);
            this.lblASDColW.TabIndex = 22;
            this.lblASDColW.Text = "Col W";
            this.lblASDColW.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(26, 14);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 95;
            this.label1.Text = "Style";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // frmDwgSetUpASD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1254, 661);
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmDwgSetUpASD";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Drawing SetUp - ASD";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDwgSetUp_FormClosing);
            this.Load += new System.EventHandler(this.frmDwgSetUp_Load);
            this.MSPopUpVD.ResumeLayout(false);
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
            this.splitContainer53.Panel1.ResumeLayout(false);
            this.splitContainer53.Panel2.ResumeLayout(false);
            this.splitContainer53.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer53)).EndInit();
            this.splitContainer53.ResumeLayout(false);
            this.splitContainer50.Panel1.ResumeLayout(false);
            this.splitContainer50.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer50)).EndInit();
            this.splitContainer50.ResumeLayout(false);
            this.splitContainer52.Panel1.ResumeLayout(false);
            this.splitContainer52.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer52)).EndInit();
            this.splitContainer52.ResumeLayout(false);
            this.splitContainer55.Panel1.ResumeLayout(false);
            this.splitContainer55.Panel1.PerformLayout();
            this.splitContainer55.Panel2.ResumeLayout(false);
            this.splitContainer55.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer55)).EndInit();
            this.splitContainer55.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// TV holds one root node per saved block name, and each node's Name is "112" followed by
        /// that block name.
        /// </summary>
        private System.Windows.Forms.TreeView TV;
        private System.Windows.Forms.ContextMenuStrip MSPopUpVD;
        private System.Windows.Forms.ToolStripMenuItem MSVDPan;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomW;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomAll;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomIn;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomOut;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ComboBox CmbType;
        private System.Windows.Forms.Label lblType;
        /// <summary>
        /// VD hosts the drawing document that mDocument refers to once the form has loaded.
        /// </summary>
        private vdControls.vdFramedControl VD;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer53;
        private System.Windows.Forms.SplitContainer splitContainer50;
        private System.Windows.Forms.ComboBox CmbASDStyle;
        private System.Windows.Forms.SplitContainer splitContainer52;
        private System.Windows.Forms.TreeView TVASDLevel1;
        private System.Windows.Forms.Label lblLevel1;
        private System.Windows.Forms.TreeView TVASDLevel2;
        private System.Windows.Forms.Label lblLevel2;
        private System.Windows.Forms.TextBox txtASDHeaders;
        private System.Windows.Forms.Label lblASDHeaders;
        private System.Windows.Forms.SplitContainer splitContainer55;
        private System.Windows.Forms.TextBox txtASDDX;
        private System.Windows.Forms.TextBox txtASDDY;
        private System.Windows.Forms.Label lblASDDX;
        private System.Windows.Forms.ComboBox CmbASDConnectToCorner;
        private System.Windows.Forms.Label lblASDDY;
        private System.Windows.Forms.Label lblASDBorder;
        private System.Windows.Forms.ComboBox CmbASDConnectToBorder;
        private System.Windows.Forms.Label lblASDBlock;
        private System.Windows.Forms.CheckBox ChkASDShowGrid;
        private System.Windows.Forms.Button btnASDFont;
        private System.Windows.Forms.Label lblASDRowHt;
        private System.Windows.Forms.Label lblFontASD;
        private System.Windows.Forms.TextBox txtASDColWidth;
        private System.Windows.Forms.Button btnASDSave;
        private System.Windows.Forms.TextBox txtASDRowHeight;
        private System.Windows.Forms.Label lblASDColW;
        private System.Windows.Forms.Label label1;
        #endregion

    }
}
