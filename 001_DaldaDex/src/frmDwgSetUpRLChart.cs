/*
 * Edits the RL chart settings of the selected type and previews the resulting drawing. Load binds
 * mDocument to the drawing control, restores the type, lists one tree node per stored chart name
 * and draws the current chainage. Selecting a node copies that chart's rows into the controls.
 * Save validates the inputs, replaces the chart's rows with one row per setting, rebuilds the tree
 * and redraws. mTypeNo, mDocument and mCurFontName are static, so every open instance of the form
 * shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    public partial class frmDwgSetUpRLChart : Form
    {
        /// <summary>
        /// xDrawCS draws these point names only when the list has entries.
        /// </summary>
        List<string> mLstShowPtNames = new List<string>();
        /// <summary>
        /// Set by xPop from the type combo text; it keys every read, write and delete of RLChart
        /// rows here, so a failed name lookup leaves the previous type in force.
        /// </summary>
        static short mTypeNo;
        /// <summary>
        /// Assigned from the drawing control in Load; the zoom, selection and drawing methods all
        /// go through it, so they rely on Load having run first.
        /// </summary>
        static MiviTro.Professional.vdObjects.vdDocument mDocument;
        public frmDwgSetUpRLChart()
        {
            InitializeComponent();
        }

        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            BCFunctions.TVDrawNode(sender, e);
        }

        private void frmDwgSetUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                KXFunctions.xSaveSettings();
            }
            catch { }
        }

        /// <summary>
        /// The grip set's name is "VDGRIPSET_" plus the layout handle, plus the viewport handle
        /// when one exists. The set is added only when Create is true. An exception returns a new
        /// empty selection, so null means only "not found and not created".
        /// </summary>
        private MiviTro.Professional.vdCollections.vdSelection GetGripSelection(bool Create)
        {
            try
            {
                MiviTro.Professional.vdCollections.vdSelection SelList = null;
                string GripName = "VDGRIPSET_" + mDocument.ActiveLayOut.Handle.ToStringValue() + ((mDocument.ActiveLayOut.ActiveViewPort != null) ? mDocument.ActiveLayOut.ActiveViewPort.Handle.ToStringValue() : "");
                SelList = mDocument.ActiveLayOut.Document.Selections.FindName(GripName);
                if (Create && SelList == null)
                {
                    SelList = mDocument.ActiveLayOut.Document.Selections.Add(GripName);
                }
                return SelList;
            }
            catch (Exception)
            {
                return (new MiviTro.Professional.vdCollections.vdSelection());
            }
        }

        /// <summary>
        /// Each figure is invalidated both before and after its grips are hidden, so the old and
        /// the new state get repainted; the set is then emptied.
        /// </summary>
        private void ClearSelection()
        {
            try
            {
                if (GetGripSelection(false) == null) return;
                MiviTro.Professional.vdCollections.vdSelection BasePointSelList = GetGripSelection(false);
                if (BasePointSelList != null)
                {
                    foreach (MiviTro.Professional.vdPrimaries.vdFigure f in BasePointSelList)
                    {
                        f.Invalidate();
                        f.ShowGrips = false;
                        f.Invalidate();
                    }
                    BasePointSelList.RemoveAll();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Clears grips, removes every pending action and redraws; any error is swallowed.
        /// </summary>
        public void gvdDocumentClearNDraw(MiviTro.Professional.vdObjects.vdDocument xVDDoc)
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
                if (TV.SelectedNode == null) return;
                // Setting the list box text selects the item with the same text, if one exists;
                // RePopRLChart then fills the controls from the stored rows.
                lstRLCharts.Text = TV.SelectedNode.Text;
                RePopRLChart(lstRLCharts.Text);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Stops when the name maps to no type id. Otherwise it writes the name to the registry,
        /// where Load reads it back on the next open.
        /// </summary>
        private void CmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (CmbType.SelectedIndex == -1) return;
                short TypeNo = 1;
                if (!KXTypes.GetIdFromName(CmbType.Text, out TypeNo)) return;
                Application.UserAppDataRegistry.SetValue("DwgSetUpType", CmbType.Text);
                CQBVar.KX.TypeNo = TypeNo;
                xPop();
            }
            catch (Exception) { }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null) return;
                string ChName = TV.SelectedNode.Name;
                // Answering No leaves everything untouched; after a delete, the tree is rebuilt
                // and the drawing keeps the current view.
                if (MessageBox.Show("Do You Want To Delete ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No) return;
                DeleteRLChart(TV);
                PopTV1();
                xDrawCS(false);
            }
            catch (Exception) { }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Order matters. mDocument must be set before any drawing, and PopTV1 must run before
        /// LoadSettings, because LoadSettings selects a node by its key.
        /// </summary>
        private void frmDwgSetUp_Load(object sender, EventArgs e)
        {
            try
            {
                mDocument = VD.BaseControl.ActiveDocument;

                KXTypes.PopComboBox(CmbType);
                string CurTypeName = Application.UserAppDataRegistry.GetValue("DwgSetUpType", "1").ToString();
                CQBVar.KX.TypeNo = KXTypes.GetIdFromName(CurTypeName);
                CmbType.Text = CurTypeName;
                // A stored name that is not in the combo, such as the default "1", falls back to
                // the first entry.
                if (CmbType.SelectedIndex == -1) CmbType.SelectedIndex = 0;

                SelectTypeName();

                PopTV1();

                LoadSettings();

                VD.SetLayoutStyle((vdControls.vdFramedControl.LayoutStyle)2, false);
                VD.SetLayoutStyle((vdControls.vdFramedControl.LayoutStyle)1, false);
                VD.SetLayoutStyle((vdControls.vdFramedControl.LayoutStyle)3, false);
                mDocument.Palette.Background = System.Drawing.Color.White;
                // A right-click in the drawing opens the Pan/Zoom context menu.
                VD.BaseControl.vdMouseUp += new MiviTro.Professional.Control.MouseUpEventHandler(BaseCont_MouseUp);
                // True means a first draw, so the view zooms to the extents instead of restoring a
                // saved view.
                xDrawCS(true);
                KXRLCharts.xPopLst(lstRLCharts);
                BCFunctions.Pop.BlockLocation(CmbRLCBorderConnection);
                BCFunctions.Pop.BlockLocation(CmbRLCBlockConnection);
                // Once both corner combos are filled, each starts on its first entry.
                CmbRLCBorderConnection.SelectedIndex = 0;
                CmbRLCBlockConnection.SelectedIndex = 0;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Resolves the combo text into the static mTypeNo and rebuilds the tree for that type.
        /// </summary>
        private void xPop()
        {
            try
            {
                if (!KXTypes.GetIdFromName(CmbType.Text, out mTypeNo)) return;
                CQBVar.KX.TypeNo = mTypeNo;
                PopTV1();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Saves by replacement. Every row for this type, "RLChart" and this chart name is deleted,
        /// then one row per setting is added, with the value in the fourth argument and the key in
        /// the fifth. Only the last AddSingle passes true.
        /// </summary>
        private void btnRLChartSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!RLChartValidation()) return;
                // RLChartValidation has already checked that a list item is selected.
                string ChName = lstRLCharts.Text;

                DwgDetails1.DelByTypeItemV1(mTypeNo, "RLChart", ChName);

                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", Convert.ToString(mCurFontName), "FontID", ChName, "RLChart", mTypeNo), false);

                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", CmbRLCBlockConnection.Text, "Block Corner", ChName, "RLChart", mTypeNo), false);

                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", CmbRLCBorderConnection.Text, "Border Corner", ChName, "RLChart", mTypeNo), false);

                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtRLCWidthOfCol1.Text, "Width1", ChName, "RLChart", mTypeNo), false);

                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtRLCWidth.Text, "Width", ChName, "RLChart", mTypeNo), false);

                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtRLCHeight.Text, "Height", ChName, "RLChart", mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtRLCdXCorner.Text, "dX", ChName, "RLChart", mTypeNo), false);

                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtRLCdYCorner.Text, "dY", ChName, "RLChart", mTypeNo), false);
                // Stored as "0" or "1"; RePopRLChart treats "1" as checked.
                string ShowGrid = "0";
                if (chkRLCShowGrid.Checked) ShowGrid = "1";
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", ShowGrid, "ShowGrid", ChName, "RLChart", mTypeNo), true);
                PopTV1();
                // The key matches the "113" plus chart name keys that PopTV1 builds, so the saved
                // chart becomes selected again.
                TV.SelectedNode = TV.Nodes["113" + ChName];
                xDrawCS(false);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Only when the dialog sets FontUpdateStatus does the form take the new font name, show it
        /// and redraw. The flag is then reset, so the next check starts out false.
        /// </summary>
        private void btnRLChartFonts_Click(object sender, EventArgs e)
        {
            try
            {
                frmKXFont f = new frmKXFont(mCurFontName);
                f.ShowDialog();
                f.Dispose();
                if (CQBVar.Misc.FontUpdateStatus)
                {
                    mCurFontName = CQBVar.Misc.FontName;
                    lblFontRLChart.Text = mCurFontName;
                    xDrawCS(false);
                    CQBVar.Misc.FontUpdateStatus = false;
                }
            }
            catch (Exception) { }

        }

        /// <summary>
        /// Builds one root node for each distinct chart name (V1) among the type's RLChart rows,
        /// keyed "113" plus the name. For example, nine rows for chart "A" give one node "A".
        /// </summary>
        private void PopTV1()
        {
            try
            {
                TV.Nodes.Clear();
                List<string> LstChannels = new List<string>();
                List<KXDwgDetails1> LstChs1 = DwgDetails1.GetListType(mTypeNo).FindAll(p => p.xItem == "RLChart");
                LstChannels = LstChs1.Select(p => p.V1).Distinct().ToList();
                for (int i = 0; i < LstChannels.Count; i++)
                {
                    string ChName = LstChannels[i].ToString();
                    TV.Nodes.Add("113" + ChName, ChName);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns false only when no type or no list item is selected, or on an exception.
        /// Otherwise it repairs bad input with defaults: unparsable dX or dY becomes "0", column 1
        /// width becomes "4", and width or height becomes "1". For example, "abc" in the width box
        /// becomes "1" and the save goes ahead.
        /// </summary>
        private bool RLChartValidation()
        {
            try
            {
                if (CmbType.SelectedIndex == -1) return false;
                if (lstRLCharts.SelectedIndex == -1) return false;
                if (CmbRLCBlockConnection.SelectedIndex == -1)
                {
                    CmbRLCBlockConnection.SelectedIndex = 0;
                }
                if (CmbRLCBorderConnection.SelectedIndex == -1)
                {
                    CmbRLCBorderConnection.SelectedIndex = 0;
                }
                double dVal = 0;
                if(!double.TryParse(txtRLCdXCorner.Text,out dVal))
                {
                    txtRLCdXCorner.Text = "0";
                }
                if (!double.TryParse(txtRLCdYCorner.Text, out dVal))
                {
                    txtRLCdYCorner.Text = "0";
                }
                if (!double.TryParse(txtRLCWidthOfCol1.Text, out dVal))
                {
                    txtRLCWidthOfCol1.Text = "4";
                }
                if (!double.TryParse(txtRLCWidth.Text, out dVal))
                {
                    txtRLCWidth.Text = "1";
                }
                if (!double.TryParse(txtRLCHeight.Text, out dVal))
                {
                    txtRLCHeight.Text = "1";
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        private void DeleteRLChart(TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null) return;
                // A root node with child nodes deletes every RLChart row for the type, not just one chart.
                if (TV.SelectedNode.Level == 0 && TV.SelectedNode.Nodes.Count > 0)
                {
                    DwgDetails1.DelByTypeItem(mTypeNo, "RLChart");
                    return;
                }
                // Deletes by the node text, which PopTV1 set to the chart name.
                string ChName = TV.SelectedNode.Text;
                DwgDetails1.DelByTypeItemV1(mTypeNo, "RLChart", ChName);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Resets the font to its default, then applies each stored row by its V2 key to the
        /// matching control. Any key that has no row keeps the value already in its control.
        /// </summary>
        private void RePopRLChart(string xChartName)
        {
            try
            {
                mCurFontName = "KX-RL Chart";
                lblFontRLChart.Text = mCurFontName;
                // A chart named like the default font name loads no rows.
                if (xChartName == mCurFontName) return;
                List<KXDwgDetails1> Lst1 = DwgDetails1.GetListType(mTypeNo).FindAll(p => p.xType == mTypeNo && p.xItem == "RLChart" && p.V1 == xChartName);
                for (int i = 0; i < Lst1.Count; i++)
                {
                    if (Lst1[i].V2 == "Block Corner")
                    {
                        CmbRLCBlockConnection.Text = Lst1[i].V3;
                    }
                    if (Lst1[i].V2 == "Border Corner")
                    {
                        CmbRLCBorderConnection.Text = Lst1[i].V3;
                    }
                    if (Lst1[i].V2 == "Height")
                    {
                        txtRLCHeight.Text = Lst1[i].V3;
                    }
                    if (Lst1[i].V2 == "Width")
                    {
                        txtRLCWidth.Text = Lst1[i].V3;
                    }
                    if (Lst1[i].V2 == "Width1")
                    {
                        txtRLCWidthOfCol1.Text = Lst1[i].V3;
                    }
                    if (Lst1[i].V2 == "dX")
                    {
                        txtRLCdXCorner.Text = Lst1[i].V3;
                    }
                    if (Lst1[i].V2 == "dY")
                    {
                        txtRLCdYCorner.Text = Lst1[i].V3;
                    }
                    bool ShowGrid = false;
                    if (Lst1[i].V2 == "ShowGrid" && Lst1[i].V3 == "1")
                    {
                        ShowGrid = true;
                    }
                    chkRLCShowGrid.Checked = ShowGrid;
                    if (Lst1[i].V2 == "FontID")
                    {
                        mCurFontName = Lst1[i].V3;
                        lblFontRLChart.Text = mCurFontName;
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Reads DwgDetails rows rather than DwgDetails1 and maps V1, V2, V3 and V5 onto the
        /// controls; each later row overwrites the earlier one.
        /// </summary>
        private void PopRLChart()
        {
            try
            {
                if (lstRLCharts.SelectedIndex == -1) return;
                List<KXDwgDetails> LstChannel = DwgDetails.GetListType(mTypeNo).FindAll(p => p.xItem == "RLChart");
                for (int i = 0; i < LstChannel.Count; i++)
                {
                    lstRLCharts.Text = LstChannel[i].V1;
                    txtRLCdXCorner.Text = LstChannel[i].V2;
                    txtRLCdYCorner.Text = LstChannel[i].V3;
                    txtRLCWidthOfCol1.Text = LstChannel[i].V5;
                }
            }
            catch (Exception) { }
        }

        private void BaseCont_MouseUp(System.Windows.Forms.MouseEventArgs e, ref bool cancel)
        {
            // Leaving cancel false keeps the control's own mouse-up handling; a right button shows
            // the menu at the cursor, in the control's coordinates.
            cancel = false;
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                MSPopUpVD.Show(VD.BaseControl, new System.Drawing.Point(e.X, e.Y));
            }
        }

        private void MSVDPan_Click(object sender, EventArgs e)
        {
            mDocument.CommandAction.Pan();
        }

        private void MSVDZoomW_Click(object sender, EventArgs e)
        {
            // Posted to the command line, so it runs as an interactive command rather than as a
            // direct call.
            VD.CommandLine.PostExecuteCommand("ZoomW");
        }

        private void MSVDZoomAll_Click(object sender, EventArgs e)
        {
            mDocument.ZoomExtents();
            mDocument.Redraw(true);
        }

        /// <summary>
        /// Zoom In passes 0.5 and Zoom Out passes 2 to ZoomScale, each followed by a full redraw.
        /// </summary>
        private void MSVDZoomIn_Click(object sender, EventArgs e)
        {
            mDocument.ZoomScale(.5);
            mDocument.Redraw(true);
        }

        private void MSVDZoomOut_Click(object sender, EventArgs e)
        {
            mDocument.ZoomScale(2);
            mDocument.Redraw(true);
        }

        private void LoadSettings()
        {
            try
            {
                // Selects the node whose key is stored in the registry; with no such key, the
                // indexer yields null and nothing is selected.
                string CSDetailsSelTVNode = Application.UserAppDataRegistry.GetValue("CSDetailsSelTVNode", "109").ToString();
                TV.SelectedNode = TV.Nodes[CSDetailsSelTVNode];
                string StationInputOption = Application.UserAppDataRegistry.GetValue("PLineSeqOrLR", "PLine-Seq").ToString();

            }
            catch (Exception) { }
        }
        /// <summary>
        /// Refills the type combo and shows the name of CQBVar.KX.TypeNo, or the first entry when
        /// that id is unknown.
        /// </summary>
        private void SelectTypeName()
        {
            try
            {
                KXTypes.PopComboBox(CmbType);
                KXType T1 = new KXType();
                if (KXTypes.GetById(CQBVar.KX.TypeNo, out T1))
                {
                    CmbType.Text = T1.Name;
                }
                else
                {
                    CmbType.SelectedIndex = 0;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Unless this is the first draw, the current view center and size are kept. DrawCSSingle
        /// then regenerates the section, and on success the DXF is opened from drive, project,
        /// "\DWGCS\CS-" and the chainage as seven digits. For example, CurKM 1250 gives
        /// "CS-0001250.dxf". After that, the view is zoomed to extents or restored.
        /// </summary>
        private void xDrawCS(bool xFirst)
        {
            try
            {
                double mViewSize = 1;
                MiviTro.Geometry.gPoint ViewCenter = new MiviTro.Geometry.gPoint();
                try
                {
                    if (!xFirst)
                    {
                        ViewCenter = mDocument.ViewCenter;
                        mViewSize = mDocument.ViewSize;
                    }
                }
                catch (Exception) { }
                double CS = KXChainages.CurKM;
                VD.CommandLine.History.Clear();
                // Point names that contain "-CP-" are taken out of the list returned by
                // GetPointNames before drawing.
                KXCS.GetPointNames().RemoveAll(p => p.Contains("-CP-"));
                if (KXDwg.DrawCSSingle(mDocument, false, false))
                {
                    string CSFileName = CQBVar.Path.Drive + CQBVar.PrjName + "\\DWGCS\\CS-" + string.Format("{0:0000000}", CS) + ".dxf";
                    mDocument.Open(CSFileName);
                    mDocument.Palette.Background = System.Drawing.Color.White;
                    if (xFirst)
                    {
                        mDocument.ZoomExtents();
                    }
                    else
                    {
                        mDocument.ViewCenter = ViewCenter;
                        mDocument.ViewSize = mViewSize;
                    }
                    mDocument.Redraw(true);
                }
                // Point names are drawn only when mLstShowPtNames has entries; the grips and
                // pending actions are then cleared and the drawing is redrawn.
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
