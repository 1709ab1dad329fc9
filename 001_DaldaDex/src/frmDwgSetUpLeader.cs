/*
 * Edits the leader entries of drawing details for the chosen type and previews them in the
 * embedded drawing control. On load the form restores the last type from the registry, fills the
 * entry list, the leader text options, the head block files and the point tree, then draws the
 * section. Selecting an entry in TV copies its stored values into the editors through
 * RePopLeaderPtName. Save builds a new KXDwgDetails under a fresh child key, and Update writes the
 * editors onto the existing record; both then rebuild TV and redraw through xDrawCS. mTypeNo,
 * mDocument and mCurFontName are static, so every instance of the form shares them.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.Linq;
using vdControls;
using MiviTro.Professional.Control;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace DaldaDex
{
    public partial class frmDwgSetUpLeader : System.Windows.Forms.Form
    {
        /// <summary>
        /// Type filter for every DwgDetails lookup in this form. xPop writes it, from the combo
        /// text.
        /// </summary>
        private static short mTypeNo;
        /// <summary>
        /// Active document of the drawing control, captured on load and handed to the KXDwg drawing
        /// calls.
        /// </summary>
        private static vdDocument mDocument;
        /// <summary>
        /// Font stored into xID on save and update. RePopLeaderPtName resets it to "KX-Leader" and
        /// then takes the record's font if gFonts accepts the name.
        /// </summary>
        private static string mCurFontName = "KX-General";
        private static string mLPNItem = "RLPoint";
        /// <summary>
        /// When this list has entries, xDrawCS draws these point names after the section.
        /// </summary>
        private List<string> mLstShowPtNames = new List<string>();

        public frmDwgSetUpLeader()
        {
            InitializeComponent();
        }

        #region FormLoad, Edit, Delete, Exit
        /// <summary>
        /// Node names in TV are EntKey strings, so the selected name is the key that
        /// RePopLeaderPtName looks up.
        /// </summary>
        private void TV_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null) return;
                RePopLeaderPtName(TV.SelectedNode.Name);
            }
            catch (Exception )
            {
            }
        }

        private void CmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (CmbType.SelectedIndex == -1) return;
                // An unknown type name leaves the registry value and mTypeNo untouched.
                if (KXTypes.GetIdFromName(CmbType.Text, out short xID) == false) return;
                // The registry value is read back by frmDwgSetUp_Load, so the form reopens on this
                // type.
                System.Windows.Forms.Application.UserAppDataRegistry.SetValue("DwgSetUpType", CmbType.Text);
                CQBVar.KX.TypeNo = xID;
                xPop();
                return;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The selected key is remembered so the same node can be reselected after the list is
        /// rebuilt.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null) return;
                var xTvSelNodeKey = TV.SelectedNode.Name;
                if (System.Windows.Forms.MessageBox.Show("Do You Want To Delete ?", "PelbeLia", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) return;

                DeleteSelectedNodeByKey();
                PopTV1();
                xDrawCS(false);
                // If the deleted entry was itself the selected node, its key is absent after
                // PopTV1, the lookup yields null and the remaining steps end in the catch.
                TV.SelectedNode = TV.Nodes[xTvSelNodeKey];
                TV.Nodes[xTvSelNodeKey].Expand();
            }
            catch (Exception )
            {
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The order matters here. The combo must be filled and set before PopTV1, because setting
        /// CmbType.Text selects the matching item and raises SelectedIndexChanged, which runs xPop
        /// and sets mTypeNo.
        /// </summary>
        private void frmDwgSetUp_Load(object sender, EventArgs e)
        {
            try
            {
                mDocument = VD.BaseControl.ActiveDocument;
                KXTypes.PopComboBox(CmbType);
                // "1" is the default when nothing has been stored yet.
                var xType = System.Windows.Forms.Application.UserAppDataRegistry.GetValue("DwgSetUpType", "1").ToString();
                CQBVar.KX.TypeNo = KXTypes.GetIdFromName(xType);
                CmbType.Text = xType;
                // A stored name that matches no item leaves the combo without a selection, so the
                // first type is picked instead.
                if (CmbType.SelectedIndex == -1) CmbType.SelectedIndex = 0;
                // Fills the combo again and selects it by the id now held in CQBVar.KX.TypeNo.
                SelectTypeName();
                PopTV1();
                // Hides the command line, the property grid and the layout tabs, leaving only the
                // drawing area.
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.CommandLine, false);
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.PropertyGrid, false);
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.LayoutTab, false);
                VD.BaseControl.ActiveDocument.Palette.Background = System.Drawing.Color.White;
                // Right clicks in the drawing open MSPopUpVD.
                VD.BaseControl.vdMouseUp += new MouseUpEventHandler(BaseCont_MouseUp);
                PopLeaderText();

                PopBlocks(TVLeaderHeadBlock);

                KXBuildDefs.PopPointsTVAllTypes(TVLeaderPointNo1);
                // Passing true makes the first draw zoom to extents instead of restoring a saved
                // view.
                xDrawCS(true);
                return;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Leader Settings
        /// <summary>
        /// Stores a new leader entry built from the current editors.
        /// </summary>
        private void btnLPNSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation also resets unparsable numbers and picks a head block if none is
                // chosen. A leader text option must already be selected, because this method reads
                // TVLeaderText.SelectedNode without a null check.
                if (!LeaderNameValidation()) return;
                // V1 and V2 both take the point's node text, and PopTV1 shows V2 as the entry
                // label.
                var xV1 = TVLeaderPointNo1.SelectedNode.Text;
                var xV2 = TVLeaderPointNo1.SelectedNode.Text;
                var xV3 = "0";
                // The "Data" option stores the typed value itself. Any other option stores its
                // node key, which RePopLeaderPtName later uses to reselect that node.
                if (TVLeaderText.SelectedNode.Text == "Data")
                    xV3 = txtLeaderValue.Text;
                else
                    xV3 = TVLeaderText.SelectedNode.Name;
                var xV4 = "-";
                var xV5 = txtLPNdx1.Text;
                var xV6 = txtLPNdy1.Text;
                var xV7 = txtLPNdX.Text;
                var xV8 = txtLPNdY.Text;
                var xV9 = "-";
                var xV10 = "-";
                var xV11 = TVLeaderHeadBlock.SelectedNode.Name;
                var xV12 = txtLPNdx2.Text;
                var xV13 = txtLPNdy2.Text;
                var xV14 = "";
                // An empty V14 means no condition, and RePopLeaderPtName unchecks the box when it
                // sees one.
                if (chkLeaderCondt.Checked == true)
                    xV14 = txtLeaderCondt.Text;

                // Gives the next six-digit key under 1051. With existing keys 105101 and 105102
                // this returns 105103, and with none it returns 105101.
                var xT = GetChildEntKey(1051);
                // The values are passed in reverse order, V14 first down to V1, followed by the
                // item, the font, the key and the type.
                KXDwgDetails xKXDetail = new KXDwgDetails(xV14, xV13, xV12, xV11, xV10, xV9, xV8, xV7, xV6, xV5, xV4, xV3, xV2, xV1, mLPNItem, mCurFontName, xT, mTypeNo);
                DwgDetails.AddSingle(xKXDetail);
                PopTV1();
                xDrawCS(false);
                // Selecting the new node raises AfterSelect, which reloads the editors from the
                // stored record.
                TV.SelectedNode = TV.Nodes[xKXDetail.EntKey.ToString()];
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Writes the editors onto the record object found for the selected key. V4, V9 and V10
        /// keep their stored values.
        /// </summary>
        private void btnLeaderUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // The key is read only after a node is confirmed selected, because Convert.ToInt32
                // needs TV.SelectedNode.Name.
                if (!CheckNodeSelection()) return;
                var xEntKey = Convert.ToInt32(TV.SelectedNode.Name);
                if (!LeaderNameValidation()) return;
                if (!GetDwgDetailForUpdate(xEntKey, out var xDwgDetail)) return;
                xDwgDetail.V1 = TVLeaderPointNo1.SelectedNode.Text;
                xDwgDetail.V2 = TVLeaderPointNo1.SelectedNode.Text;
                if (TVLeaderText.SelectedNode.Text == "Data")
                    xDwgDetail.V3 = txtLeaderValue.Text;
                else
                    xDwgDetail.V3 = TVLeaderText.SelectedNode.Name;
                xDwgDetail.V5 = txtLPNdx1.Text;
                xDwgDetail.V6 = txtLPNdy1.Text;
                xDwgDetail.V7 = txtLPNdX.Text;
                xDwgDetail.V8 = txtLPNdY.Text;
                if (TVLeaderHeadBlock.SelectedNode == null) TVLeaderHeadBlock.SelectedNode = TVLeaderHeadBlock.Nodes[1];
                xDwgDetail.V11 = TVLeaderHeadBlock.SelectedNode.Name;
                xDwgDetail.V12 = txtLPNdx2.Text;
                xDwgDetail.V13 = txtLPNdy2.Text;
                if (chkLeaderCondt.Checked == true)
                    xDwgDetail.V14 = txtLeaderCondt.Text.Trim();
                else
                    xDwgDetail.V14 = "";

                // xID carries the font name, matching the field that RePopLeaderPtName reads back.
                xDwgDetail.xID = mCurFontName;

                PopTV1();
                xDrawCS(false);
                TV.SelectedNode = TV.Nodes[xDwgDetail.EntKey.ToString()];
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// The font dialog returns its result through CQBVar.Misc and not through a return value.
        /// </summary>
        private void btnLeaderFonts_Click(object sender, EventArgs e)
        {
            try
            {
                frmKXFont FormLF = new frmKXFont(mCurFontName);
                FormLF.ShowDialog();
                FormLF.Dispose();
                if (CQBVar.Misc.FontUpdateStatus == true)
                {
                    mCurFontName = CQBVar.Misc.FontName;
                    lblFontLeader.Text = mCurFontName;
                    xDrawCS(false);
                    // The flag is cleared so that a later close of the dialog without a change
                    // does not apply the old name again.
                    CQBVar.Misc.FontUpdateStatus = false;
                }
                return;
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// The data dialog leaves its pick in CQBVar.KX.
        /// </summary>
        private void txtLeaderValue_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                frmKXData FormKD = new frmKXData();
                FormKD.ShowDialog();
                FormKD.Dispose();
                // The " : " separator is what lets RePopLeaderPtName recognise a stored Data
                // value, since it splits V3 on ':'.
                txtLeaderValue.Text = CQBVar.KX.DataBlockData + " : " + CQBVar.KX.DataBlockType;
            }
            catch (Exception )
            {
            }
        }
        #endregion

        #region Right Click
        /// <summary>
        /// Leaving cancel false lets the drawing control go on with its own mouse-up handling.
        /// </summary>
        private void BaseCont_MouseUp(System.Windows.Forms.MouseEventArgs e, ref bool cancel)
        {
            cancel = false;
            // The popup opens at the click point, in the base control's coordinates.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                this.MSPopUpVD.Show(this.VD.BaseControl, new System.Drawing.Point(e.X, e.Y));
        }

        private void MSVDPan_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.CommandAction.Pan();
        }

        private void MSVDZoomW_Click(object sender, EventArgs e)
        {
            // Posts the window zoom as a command, so the user picks the window in the drawing.
            VD.CommandLine.PostExecuteCommand("ZoomW");
        }

        private void MSVDZoomAll_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.ZoomExtents();
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomIn_Click(object sender, EventArgs e)
        {
            // Factor 0.5 is the Zoom In item and 2 the Zoom Out item. Each zoom is followed by a
            // redraw so the view updates at once.
            VD.BaseControl.ActiveDocument.ZoomScale(0.5);
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomOut_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.ZoomScale(2);
            VD.BaseControl.ActiveDocument.Redraw(true);
        }
        #endregion

        #region Other Events
        /// <summary>
        /// All four trees share this owner-draw handler.
        /// </summary>
        private void TV_DrawNode(object sender, System.Windows.Forms.DrawTreeNodeEventArgs e)
        {
            BCFunctions.TVDrawNode(sender, e);
        }

        private void frmDwgSetUp_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // Settings are saved on every close, and any exception is ignored so the form
                // still closes.
                KXFunctions.xSaveSettings();
            }
            catch
            {
            }
        }
        #endregion

        #region General Functions
        /// <summary>
        /// Finds the grip selection for the active layout and viewport, and adds it when Create is
        /// true.
        /// </summary>
        private vdSelection GetGripSelection(bool Create)
        {
            try
            {
                vdSelection sel = null;
                // The name joins "VDGRIPSET_", the layout handle and the viewport handle when
                // there is one, so each layout and viewport pair has its own set.
                var name = "VDGRIPSET_" + this.VD.BaseControl.ActiveDocument.ActiveLayOut.Handle.ToStringValue() + (this.VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort != null ? this.VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort.Handle.ToStringValue() : "");
                sel = this.VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.FindName(name);
                if (Create && sel == null)
                {
                    sel = this.VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.Add(name);
                }
                return sel;
            }
            catch (Exception )
            {
                // On an exception the caller gets a new empty selection that is not added to the
                // document.
                return new vdSelection();
            }
        }

        private void ClearSelection()
        {
            try
            {
                if (GetGripSelection(false) == null) return;
                var selGrip = GetGripSelection(false);
                if (selGrip != null)
                {
                    foreach (vdFigure f in selGrip)
                    {
                        // Invalidating both before and after hiding the grips repaints the old
                        // grip area and the new state.
                        f.Invalidate();
                        f.ShowGrips = false;
                        f.Invalidate();
                    }
                    // Empties the set once every figure has lost its grips.
                    selGrip.RemoveAll();
                }
                return;
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Clears the grips, then calls ActionRemoveAll on the given document and redraws it.
        /// </summary>
        public void gvdDocumentClearNDraw(vdDocument xVDDoc)
        {
            try
            {
                ClearSelection();
                xVDDoc.ActionRemoveAll(true);
                xVDDoc.Redraw(true);
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Rebuilds TV from the records of mTypeNo, keeping only keys that begin with "105".
        /// </summary>
        private void PopTV1()
        {
            try
            {
                TV.BeginUpdate();
                TV.Nodes.Clear();
                var xDwgDetailSub = DwgDetails.GetListType(mTypeNo);
                // A key of 105103 is kept and a key of 102001 is dropped.
                var xDwgDetailSub1 = xDwgDetailSub.FindAll(p => p.EntKey.ToString().Substring(0, 3) == "105");
                for (var i0 = 0; i0 <= xDwgDetailSub1.Count - 1; i0++)
                {
                    // The node key is the EntKey and the node text is V2, the point name.
                    TV.Nodes.Add(Convert.ToString(xDwgDetailSub1[i0].EntKey), xDwgDetailSub1[i0].V2);
                }
                return;
            }
            catch (Exception )
            {
            }
            finally
            {
                // EndUpdate sits in finally so the tree repaints even when the rebuild fails.
                TV.EndUpdate();
            }
        }

        /// <summary>
        /// Each node's key equals its text, so a stored V3 can reselect its node through Nodes[V3].
        /// </summary>
        private void PopLeaderText()
        {
            try
            {
                TVLeaderText.Nodes.Add("None", "None");
                TVLeaderText.Nodes.Add("OS", "OS");
                TVLeaderText.Nodes.Add("RL", "RL");
                TVLeaderText.Nodes.Add("OS,RL", "OS,RL");
                TVLeaderText.Nodes.Add("X", "X");
                TVLeaderText.Nodes.Add("Y", "Y");
                TVLeaderText.Nodes.Add("X,Y", "X,Y");
                TVLeaderText.Nodes.Add("Data", "Data");
                TVLeaderText.Nodes.Add("PtName,OS,RL", "PtName,OS,RL");
                TVLeaderText.Nodes.Add("PtName,OS", "PtName,OS");
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// The TV parameter hides the form's TV field, so this method fills the tree it is given.
        /// </summary>
        private void PopBlocks(System.Windows.Forms.TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                var xSource = CQBVar.Path.Drive + "Blocks";
                // "None" is always node 0. LeaderNameValidation falls back to it, and
                // RePopLeaderPtName uses node 1 for a stored "-".
                TV.Nodes.Add("None", "None");
                // DXF files are taken from the Blocks folder only, not from its subfolders.
                var xFiles = System.IO.Directory.GetFileSystemEntries(xSource, "*.dxf");
                foreach (var xFile in xFiles)
                {
                    // The Blocks folder path and its separator are dropped. The rest becomes both the
                    // node key and the node text, which V11 stores and RePopLeaderPtName looks up.
                    var xFileName = xFile.Substring(xSource.Length + 1);
                    // Keeps names with at most one dot. "arrow.dxf" drops from 9 to 8 characters
                    // and is kept, while "arrow.v2.dxf" drops from 12 to 10, which is less than
                    // 11, and is skipped.
                    if (xFileName.Replace(".", "").Length >= xFileName.Length - 1)
                        TV.Nodes.Add(xFileName, xFileName);
                }
                // BMP and JPG files are searched in subfolders as well, so their names can include
                // a subfolder path. Lower-casing lets ".JPG" match too.
                var xJpgFiles = System.IO.Directory.EnumerateFiles(xSource, "*.*", System.IO.SearchOption.AllDirectories).Where(p => p.ToLower().EndsWith(".bmp") || p.ToLower().EndsWith(".jpg"));
                System.Collections.Generic.List<string> xH = new System.Collections.Generic.List<string>();
                foreach (var s in xJpgFiles)
                {
                    xH.Add(s);
                }
                foreach (var xFile in xH)
                {
                    var xFileName = xFile.Substring(xSource.Length + 1);
                    if (xFileName.Replace(".", "").Length >= xFileName.Length - 1)
                        TV.Nodes.Add(xFileName, xFileName);
                }
            }
            catch (Exception )
            {
            }
        }

        private void DeleteSelectedNodeByKey()
        {
            try
            {
                // Keys below 999 are deleted as a whole group. Larger keys, such as 105101, delete
                // a single entry of this type.
                var xTreeKey = Convert.ToInt32(TV.SelectedNode.Name);
                if (xTreeKey < 999)
                    DwgDetails.DelByGroup(mTypeNo, xTreeKey);
                else
                    DwgDetails.DelByTypeEntKey(mTypeNo, xTreeKey);
                PopTV1();
                return;
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Fails only when no point is selected. Every other problem is corrected in place.
        /// </summary>
        private bool LeaderNameValidation()
        {
            try
            {
                if (TVLeaderPointNo1.SelectedNode == null)
                {
                    System.Windows.Forms.MessageBox.Show("Invalid Point");
                    return false;
                }

                // Unparsable lengths reset to 1 and start offsets to 0, the same values the
                // editors start with. Parsing follows the current culture.
                if (double.TryParse(txtLPNdx1.Text, out double xDouble) == false) txtLPNdx1.Text = "1";
                if (double.TryParse(txtLPNdy1.Text, out xDouble) == false) txtLPNdy1.Text = "1";
                if (double.TryParse(txtLPNdX.Text, out xDouble) == false) txtLPNdX.Text = "0";
                if (double.TryParse(txtLPNdY.Text, out xDouble) == false) txtLPNdY.Text = "0";
                if (double.TryParse(txtLPNdx2.Text, out xDouble) == false) txtLPNdx2.Text = "1";
                if (double.TryParse(txtLPNdy2.Text, out xDouble) == false) txtLPNdy2.Text = "1";

                // With no head block chosen, "None" is used.
                if (TVLeaderHeadBlock.SelectedNode == null) TVLeaderHeadBlock.SelectedNode = TVLeaderHeadBlock.Nodes[0];

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region Misc Functions

        /// <summary>
        /// Shows the type held in CQBVar.KX.TypeNo, or the first type if that id is not found.
        /// </summary>
        private void SelectTypeName()
        {
            try
            {
                KXTypes.PopComboBox(CmbType);
                if (KXTypes.GetById(CQBVar.KX.TypeNo, out KXType xKXType) == true)
                    CmbType.Text = xKXType.Name;
                else
                    CmbType.SelectedIndex = 0;
                return;
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Copies the stored record for the key into the editors.
        /// </summary>
        private void RePopLeaderPtName(string Key)
        {
            try
            {
                // The font is reset first, so an invalid key or a missing record still leaves the
                // default font shown.
                mCurFontName = "KX-Leader";
                lblFontLeader.Text = mCurFontName;
                // Only six-digit keys such as 105101, the form made by GetChildEntKey, are loaded.
                if (Key.Length != 6) return;

                TVLeaderPointNo1.CollapseAll();
                var dd1 = DwgDetails.GetByTypeEntKey(mTypeNo, Key);
                if (dd1 == null) return;

                // A colon marks a value from the data dialog, so "Data" is selected and the value
                // is shown as is.
                if (dd1.V3.Split(':').Length > 1)
                {
                    txtLeaderValue.Text = dd1.V3;
                    TVLeaderText.SelectedNode = TVLeaderText.Nodes["Data"];
                }
                else
                {
                    // If V3 matches no option key, the indexer yields null and the selection is
                    // cleared.
                    TVLeaderText.SelectedNode = TVLeaderText.Nodes[dd1.V3];
                }

                txtLPNdx1.Text = dd1.V5;
                txtLPNdy1.Text = dd1.V6;
                txtLPNdX.Text = dd1.V7;
                txtLPNdY.Text = dd1.V8;

                mCurFontName = dd1.xID;
                if (!gFonts.CheckFontName(mCurFontName)) mCurFontName = "KX-Leader";
                lblFontLeader.Text = mCurFontName;
                txtLPNdx2.Text = dd1.V12;
                txtLPNdy2.Text = dd1.V13;
                // "-" is taken as the first block after "None". Otherwise the stored file name is
                // used as the node key.
                if (dd1.V11 == "-")
                    TVLeaderHeadBlock.SelectedNode = TVLeaderHeadBlock.Nodes[1];
                else
                    TVLeaderHeadBlock.SelectedNode = TVLeaderHeadBlock.Nodes[dd1.V11];
                if (dd1.V14 == "")
                {
                    // Setting Checked raises CheckedChanged, which enables or disables
                    // txtLeaderCondt to match.
                    chkLeaderCondt.Checked = false;
                    txtLeaderCondt.Text = "";
                }
                else
                {
                    chkLeaderCondt.Checked = true;
                    txtLeaderCondt.Text = dd1.V14;
                }

                // V1 holds the point's node text, and that is what is searched for here.
                xSelectPointFromTreeView(TVLeaderPointNo1, dd1.V1);

                return;
            }
            catch (Exception )
            {
            }
        }

        private void xPop()
        {
            try
            {
                // mTypeNo is the out target, so it is overwritten even when the name is not found
                // and the method returns early.
                if (KXTypes.GetIdFromName(CmbType.Text, out mTypeNo) == false) return;
                CQBVar.KX.TypeNo = mTypeNo;
                PopTV1();
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Returns one more than the highest existing key that starts with the parent key, counting
        /// from the parent followed by "00".
        /// </summary>
        private int GetChildEntKey(int ParentEntKey)
        {
            try
            {
                var ChildKey = Convert.ToString(ParentEntKey) + "00";
                var xLinEntKey = Convert.ToInt32(ChildKey);
                var xDwgDetailSub = DwgDetails.GetListType(mTypeNo);
                // This first narrows to keys sharing the first three digits. The loop then keeps
                // only those that start with the full parent key.
                var xDwgDetailSub1 = xDwgDetailSub.FindAll(p => p.EntKey.ToString().Substring(0, 3) == ChildKey.Substring(0, 3));
                if (xDwgDetailSub1 == null) return xLinEntKey++;
                for (var i0 = 0; i0 <= xDwgDetailSub1.Count - 1; i0++)
                {
                    if (Convert.ToString(xDwgDetailSub1[i0].EntKey).StartsWith(Convert.ToString(ParentEntKey), StringComparison.Ordinal) & xLinEntKey < xDwgDetailSub1[i0].EntKey) xLinEntKey = xDwgDetailSub1[i0].EntKey;
                }
                xLinEntKey = xLinEntKey + 1;
                return xLinEntKey;
            }
            catch (Exception )
            {
            }
            // Reached only after an exception, and gives 0 as the key.
            return 0;
        }

        private bool CheckNodeSelection()
        {
            try
            {
                if (TV.SelectedNode == null) { System.Windows.Forms.MessageBox.Show("No Item Is Selected"); return false; }
                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// The out value is set first so it is assigned even on an exception. When nothing matches,
        /// Find gives null and the method returns false.
        /// </summary>
        private bool GetDwgDetailForUpdate(int EntKey, out KXDwgDetails xDwgDetail)
        {
            xDwgDetail = new KXDwgDetails();
            try
            {
                xDwgDetail = DwgDetails.GetListType(mTypeNo).Find(p => p.EntKey == EntKey);
                if (xDwgDetail == null) return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Selects and reveals the node for a point name. The TV parameter hides the form's field.
        /// </summary>
        private void xSelectPointFromTreeView(System.Windows.Forms.TreeView TV, string xPointName)
        {
            try
            {
                TV.BeginUpdate();
                // A known point is found by its type and key. Any other name is matched by node
                // text instead.
                var xKXBD = KXBuildDefs.GetPoint(mTypeNo, xPointName, true);
                if (xKXBD != null)
                {
                    // The top node's key is the point type written with two digits, so type 3
                    // looks for "03".
                    var xIn = TV.Nodes.IndexOfKey(Convert.ToString(xKXBD.xType.ToString("00")));
                    if (xIn == -1) return;
                    for (var i0 = 0; i0 <= TV.Nodes[xIn].Nodes.Count - 1; i0++)
                    {
                        // Grandchildren and their children are searched. The matching node's
                        // grandparent is expanded so the selection is visible.
                        foreach (System.Windows.Forms.TreeNode xTn in TV.Nodes[xIn].Nodes[i0].Nodes)
                        {
                            if (Convert.ToString(xKXBD.xBDKey) == xTn.Name)
                            {
                                TV.Nodes[xIn].Nodes[i0].Expand();
                                TV.SelectedNode = xTn;
                                // Returning inside try still runs finally, so EndUpdate is always
                                // called.
                                return;
                            }

                            foreach (System.Windows.Forms.TreeNode xTn1 in xTn.Nodes)
                            {
                                if (Convert.ToString(xKXBD.xBDKey) == xTn1.Name)
                                {
                                    TV.Nodes[xIn].Nodes[i0].Expand();
                                    xTn1.Expand();
                                    TV.SelectedNode = xTn1;
                                    return;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Fallback search by text at the third and fourth levels, expanding the parent
                    // of the match.
                    foreach (System.Windows.Forms.TreeNode xTn in TV.Nodes)
                    {
                        foreach (System.Windows.Forms.TreeNode xTn1 in xTn.Nodes)
                        {
                            foreach (System.Windows.Forms.TreeNode xTn2 in xTn1.Nodes)
                            {
                                if (xTn2.Text == xPointName)
                                {
                                    xTn1.Expand();
                                    TV.SelectedNode = xTn2;
                                    return;
                                }

                                foreach (System.Windows.Forms.TreeNode xTn3 in xTn2.Nodes)
                                {
                                    if (xTn3.Text == xPointName)
                                    {
                                        xTn2.Expand();
                                        TV.SelectedNode = xTn3;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                return;
            }
            catch (Exception )
            {
            }
            finally
            {
                TV.EndUpdate();
            }
        }

        /// <summary>
        /// Redraws the cross-section preview. Passing false keeps the user's pan and zoom, and
        /// passing true zooms to extents.
        /// </summary>
        private void xDrawCS(bool xFirst)
        {
            try
            {
                var xViewSize = 1d;
                var xViewCenter = new MiviTro.Geometry.gPoint();
                // Reading the view is guarded on its own. If it fails, the center stays a default
                // point and the size stays 1, and drawing still goes ahead.
                try
                {
                    if (!xFirst)
                    {
                        xViewCenter = VD.BaseControl.ActiveDocument.ViewCenter;
                        xViewSize = VD.BaseControl.ActiveDocument.ViewSize;
                    }
                }
                catch (Exception )
                {

                }

                var xOsChainage = KXChainages.CurKM;
                VD.CommandLine.History.Clear();
                // Names containing "-CP-" are removed from the list that GetPointNames returns
                // before the section is drawn.
                KXCS.GetPointNames().RemoveAll(p => p.Contains("-CP-"));
                if (KXDwg.DrawCSSingle(mDocument, false, false))
                {
                    // The chainage is padded to seven digits, so 1250 opens "CS-0001250.dxf" in
                    // the project's DWGCS folder.
                    string xFile = CQBVar.Path.Drive + CQBVar.PrjName + @"\DWGCS\CS-" + string.Format("{0:0000000}", xOsChainage) + ".dxf";
                    VD.BaseControl.ActiveDocument.Open(xFile);
                    // Opening the file replaces the document, so the white background is set
                    // again.
                    VD.BaseControl.ActiveDocument.Palette.Background = System.Drawing.Color.White;
                    if (xFirst)
                        VD.BaseControl.ActiveDocument.ZoomExtents();
                    else
                    {
                        VD.BaseControl.ActiveDocument.ViewCenter = xViewCenter;
                        VD.BaseControl.ActiveDocument.ViewSize = xViewSize;
                    }

                    VD.BaseControl.ActiveDocument.Redraw(true);
                }

                if (mLstShowPtNames.Count > 0)
                {
                    // Point names are drawn on mDocument, and then grips are cleared and the
                    // document redrawn.
                    KXDwg.DrawPtNames(mDocument, KXChainages.CurKM, mLstShowPtNames);
                    gvdDocumentClearNDraw(mDocument);
                }
            }
            catch (Exception )
            {
            }
        }

        #endregion

        /// <summary>
        /// The condition text can only be edited while the box is checked.
        /// </summary>
        private void chkLeaderCondt_CheckedChanged(object sender, EventArgs e)
        {
            txtLeaderCondt.Enabled = chkLeaderCondt.Checked;
        }

        /// <summary>
        /// The condition dialog leaves its pick in CQBVar.KX.CondName.
        /// </summary>
        private void txtLeaderCondt_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            KXFunctions.ShowFrmKXSelCondition();
            txtLeaderCondt.Text = CQBVar.KX.CondName;
        }

        /// <summary>
        /// Selecting "Data" leaves the value text as it is, so RePopLeaderPtName can set the stored
        /// value before selecting this node. Any other option replaces the value with "-" and
        /// disables the box.
        /// </summary>
        private void TVLeaderText_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                if (TVLeaderText.SelectedNode.Text == "Data")
                {
                    lblLeaderValue.Text = "Data";
                    txtLeaderValue.Enabled = true;
                }
                else
                {
                    lblLeaderValue.Text = "-";
                    txtLeaderValue.Text = "-";
                    txtLeaderValue.Enabled = false;
                }
            }
            catch (Exception )
            {
            }
        }
    }
}
