/*
 * Edits three sections of a drawing setup: RL charts, cut-width entries and drawing blocks. It
 * also handles the viewer's right-click menu and zoom commands, and loads the section tree and
 * saved form defaults. Entries are validated, with bad numbers replaced by defaults, and saved as
 * rows in DwgDetails or DwgDetails1 under the current mTypeNo. The tree children under the fixed
 * root keys "113", "116" and "122" are then rebuilt from those rows, and xDrawCS(false) redraws.
 * Selecting a node lets the RePop methods copy the stored rows back into the controls.
 * mCurFontName is shared: the font dialogs set it, the save methods store it, and the RePop
 * methods reset it before loading. Most methods swallow exceptions, so a failure simply ends the
 * method early.
 */
namespace DaldaDex
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using DrareRel;

    public partial class frmDwgSetUp1 : Form
    {
        /// <summary>
        /// Opens the font picker with the current font preselected. The result comes back through
        /// the shared CQBVar.Misc flags rather than a dialog result, and is applied to the RL chart
        /// label.
        /// </summary>
        private void btnRLChartFonts_Click(object sender, EventArgs e)
        {
            try
            {
                frmKXFont frmKXFont = new frmKXFont(mCurFontName);
                frmKXFont.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is released
                // here explicitly.
                frmKXFont.Dispose();
                if (CQBVar.Misc.FontUpdateStatus)
                {
                    mCurFontName = CQBVar.Misc.FontName;
                    lblFontRLChart.Text = mCurFontName;
                    xDrawCS(false);
                    // The shared flag is cleared after use, so the next font check starts from
                    // false.
                    CQBVar.Misc.FontUpdateStatus = false;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Rebuilds the children of the RL Chart root ("113") from the DwgDetails1 rows of the
        /// current type.
        /// </summary>
        private void PopNodeRLChart()
        {
            try
            {
                TV.Nodes["113"].Nodes.Clear();
                // Each chart is stored as several property rows that share one V1 chart name, so
                // Distinct keeps one entry per chart. For example, rows with V1 "A", "A", "B" give
                // the child keys "113A" and "113B".
                List<string> stringList = DwgDetails1.GetListType(this.mTypeNo).FindAll((Predicate<KXDwgDetails1>)(p => p.xItem == "RLChart")).Select<KXDwgDetails1, string>((Func<KXDwgDetails1, string>)(p => p.V1)).Distinct<string>().ToList<string>();
                for (int index = 0; index < stringList.Count; ++index)
                    TV.Nodes["113"].Nodes.Add("113" + stringList[index].ToString(), stringList[index].ToString());
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fails only when no type or no chart is chosen. Every other field is repaired in place
        /// rather than rejected, so the caller always gets usable numbers.
        /// </summary>
        private bool RLChartValidation()
        {
            try
            {
                if (CmbType.SelectedIndex == -1)
                    return false;
                if (lstRLCharts.SelectedIndex == -1)
                    return false;
                // An empty corner choice falls back to the first location in the list.
                if (CmbRLCBlockConnection.SelectedIndex == -1)
                    CmbRLCBlockConnection.SelectedIndex = 0;
                if (CmbRLCBorderConnection.SelectedIndex == -1)
                    CmbRLCBorderConnection.SelectedIndex = 0;
                // Unparsable numbers are overwritten with defaults: offsets become 0, the first
                // column width becomes 4, and width and height become 1. For example, "abc" in
                // txtRLCWidth becomes "1".
                if (!double.TryParse(txtRLCdXCorner.Text, out double _))
                    txtRLCdXCorner.Text = "0";
                if (!double.TryParse(txtRLCdYCorner.Text, out double _))
                    txtRLCdYCorner.Text = "0";
                if (!double.TryParse(txtRLCWidthOfCol1.Text, out double _))
                    txtRLCWidthOfCol1.Text = "4";
                if (!double.TryParse(txtRLCWidth.Text, out double _))
                    txtRLCWidth.Text = "1";
                if (!double.TryParse(txtRLCHeight.Text, out double _))
                    txtRLCHeight.Text = "1";
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes rows only. The tree is not rebuilt here.
        /// </summary>
        private void DeleteRLChart(TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                    return;
                // Level 0 is the RL Chart root itself, so every RLChart row of the type is
                // deleted. A child node deletes only the rows whose V1 matches its text, which is
                // the chart name.
                if (TV.SelectedNode.Level == 0)
                    DwgDetails1.DelByTypeItem(this.mTypeNo, "RLChart");
                else
                    DwgDetails1.DelByTypeItemV1(this.mTypeNo, "RLChart", TV.SelectedNode.Text);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Copies the stored property rows of one chart back into the controls.
        /// </summary>
        private void RePopRLChart(string xChartName)
        {
            try
            {
                // The font label is reset first, so a chart that has no FontID row shows the
                // default font.
                mCurFontName = "KX-RL Chart";
                lblFontRLChart.Text = mCurFontName;
                // When the name equals the default font name, the method stops after the reset and
                // loads nothing.
                if (xChartName == "KX-RL Chart")
                    return;
                // Each row is a property/value pair: V2 names the property and V3 holds the value.
                // For example, V2 "Width" with V3 "2.5" sets txtRLCWidth to "2.5". Properties not
                // listed below are ignored, and when two rows share a V2, the later one wins.
                List<KXDwgDetails1> list = DwgDetails1.GetListType(this.mTypeNo).FindAll((Predicate<KXDwgDetails1>)(p => p.xType == this.mTypeNo && p.xItem == "RLChart" && p.V1 == xChartName));
                for (int index = 0; index < list.Count; ++index)
                {
                    if (list[index].V2 == "Block Corner")
                        CmbRLCBlockConnection.Text = list[index].V3;
                    if (list[index].V2 == "Border Corner")
                        CmbRLCBorderConnection.Text = list[index].V3;
                    if (list[index].V2 == "Height")
                        txtRLCHeight.Text = list[index].V3;
                    if (list[index].V2 == "Width")
                        txtRLCWidth.Text = list[index].V3;
                    if (list[index].V2 == "Width1")
                        txtRLCWidthOfCol1.Text = list[index].V3;
                    if (list[index].V2 == "dX")
                        txtRLCdXCorner.Text = list[index].V3;
                    if (list[index].V2 == "dY")
                        txtRLCdYCorner.Text = list[index].V3;
                    // Only the exact string "1" checks the box. Any other value unchecks it.
                    if (list[index].V2 == "ShowGrid")
                        chkRLCShowGrid.Checked = list[index].V3 == "1";
                    if (list[index].V2 == "FontID")
                    {
                        mCurFontName = list[index].V3;
                        lblFontRLChart.Text = mCurFontName;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Nothing happens unless a chart is selected in the list.
        /// </summary>
        private void PopRLChart()
        {
            try
            {
                if (lstRLCharts.SelectedIndex == -1)
                    return;
                // These rows come from DwgDetails, not DwgDetails1. Each pass overwrites the same
                // controls, so the values of the last matching row remain.
                List<KXDwgDetails> list = DwgDetails.GetListType(this.mTypeNo).FindAll((Predicate<KXDwgDetails>)(p => p.xItem == "RLChart"));
                for (int index = 0; index < list.Count; ++index)
                {
                    lstRLCharts.Text = list[index].V1;
                    txtRLCdXCorner.Text = list[index].V2;
                    txtRLCdYCorner.Text = list[index].V3;
                    txtRLCWidthOfCol1.Text = list[index].V5;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Both corner combos are filled from the same location list and set to the first entry.
        /// </summary>
        private void PopTabRLChart()
        {
            try
            {
                KXRLCharts.xPopLst(lstRLCharts);
                BCFunctions.Pop.BlockLocation(CmbRLCBorderConnection);
                BCFunctions.Pop.BlockLocation(CmbRLCBlockConnection);
                // If the location list is empty, setting index 0 throws. The catch then ends the
                // method with the combos left empty.
                CmbRLCBorderConnection.SelectedIndex = 0;
                CmbRLCBlockConnection.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Works like the RL chart font button but updates the cut-width label. It returns early
        /// when the dialog reports no change, so mCurFontName stays as it was.
        /// </summary>
        private void btnCutWidthFont_Click(object sender, EventArgs e)
        {
            try
            {
                frmKXFont frmKXFont = new frmKXFont(mCurFontName);
                frmKXFont.ShowDialog();
                frmKXFont.Dispose();
                if (!CQBVar.Misc.FontUpdateStatus)
                    return;
                mCurFontName = CQBVar.Misc.FontName;
                lblCutWidthFont.Text = mCurFontName;
                xDrawCS(false);
                CQBVar.Misc.FontUpdateStatus = false;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Saves one cut-width entry as a single DwgDetails row. Its new key is the next free child
        /// of 1221, and the new entry is then selected in the tree.
        /// </summary>
        private void btnCutWidthSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CutWidthValidation())
                    return;
                // CutWidthValidation has already checked that both selections exist and are not
                // roots.
                string name1 = TVCutWidthLv1.SelectedNode.Name;
                string name2 = TVCutWidthLv2.SelectedNode.Name;
                string xMargin = txtCutWidthMargin.Text;
                // For example, with rows 122100 and 122103 present, the new key is 122104.
                int childEntKey = GetChildEntKey(1221);
                // The unused columns are filled with "-". The margin, both level keys, mLinItem,
                // the current font and the new key fill the remaining fields.
                KXDwgDetails kxDwgDetails = new KXDwgDetails("-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", xMargin, name2, name1, this.mLinItem, this.mCurFontName, childEntKey, (int)mTypeNo);
                DwgDetails.AddSingle(kxDwgDetails);
                PopNodeCutWidth();
                xDrawCS(false);
                TV.Nodes["122"].Expand();
                // PopNodeCutWidth names each child node after its EntKey string, so the new row's
                // key finds the node it just added.
                TV.SelectedNode = TV.Nodes["122"].Nodes[kxDwgDetails.EntKey.ToString()];
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Both level trees need a child node. Level 0 nodes are only group headers. The margin is
        /// repaired to 0 instead of being rejected.
        /// </summary>
        private bool CutWidthValidation()
        {
            try
            {
                if (TVCutWidthLv1.SelectedNode == null || TVCutWidthLv2.SelectedNode == null || TVCutWidthLv1.SelectedNode.Level == 0 || TVCutWidthLv2.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Invalid Level");
                    return false;
                }
                if (!double.TryParse(txtCutWidthMargin.Text, out double _))
                    txtCutWidthMargin.Text = "0";
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the Cut-Width root ("122") from every DwgDetails row whose key starts with
        /// "122".
        /// </summary>
        private void PopNodeCutWidth()
        {
            try
            {
                TV.Nodes["122"].Nodes.Clear();
                // The test is on the key's decimal text, so 122104 matches and 121999 does not.
                List<KXDwgDetails> list = DwgDetails.GetListType(this.mTypeNo).FindAll((Predicate<KXDwgDetails>)(p => p.EntKey.ToString().Substring(0, 3) == "122"));
                for (int index = 0; index < list.Count; ++index)
                {
                    // The node text pairs the names of the two stored level keys, as "<V1 name> :
                    // <V2 name>".
                    string text = KXLevels.GetNameByNo(list[index].V1) + " : " + KXLevels.GetNameByNo(list[index].V2);
                    TV.Nodes["122"].Nodes.Add(Convert.ToString(list[index].EntKey), text);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fills the cut-width controls from the row whose EntKey equals the selected node's name.
        /// </summary>
        private void RePopCutFillWidth(string Key)
        {
            try
            {
                // The default font is shown first, so it remains when the key is not a child key.
                mCurFontName = "KX-Cut-Width";
                lblCutWidthFont.Text = mCurFontName;
                // Child nodes are named by six-digit EntKeys such as "122104". The three-character
                // root "122" stops here.
                if (Key.Length != 6)
                    return;
                // If no row has the key, the result is null. The next line then throws, the catch
                // ends the method, and the controls keep their previous values.
                KXDwgDetails kxDwgDetails = DwgDetails.GetListType(this.mTypeNo).Find((Predicate<KXDwgDetails>)(p => p.EntKey == Convert.ToInt32(Key)));
                // The first three characters of a stored level key name its group node, and the
                // full key names the child node inside it.
                TVCutWidthLv1.SelectedNode = TVCutWidthLv1.Nodes[kxDwgDetails.V1.Substring(0, 3)].Nodes[kxDwgDetails.V1];
                TVCutWidthLv2.SelectedNode = TVCutWidthLv2.Nodes[kxDwgDetails.V2.Substring(0, 3)].Nodes[kxDwgDetails.V2];
                txtCutWidthMargin.Text = kxDwgDetails.V3;
                // The font is kept in xID. A name that gFonts does not recognise is replaced by
                // the default.
                mCurFontName = kxDwgDetails.xID;
                if (!gFonts.CheckFontName(mCurFontName))
                    mCurFontName = "KX-Cut-Width";
                lblCutWidthFont.Text = mCurFontName;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The condition box can only be edited while its checkbox is ticked.
        /// </summary>
        private void chkBlockCondt_CheckedChanged(object sender, EventArgs e) => txtBlockCondt.Enabled = chkBlockCondt.Checked;

        /// <summary>
        /// The condition picker returns its choice through the shared CQBVar.KX.CondName, which is
        /// copied into the box.
        /// </summary>
        private void txtBlockCondt_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            KXFunctions.ShowFrmKXSelCondition();
            txtBlockCondt.Text = CQBVar.KX.CondName;
        }

        /// <summary>
        /// Stores a block as nine DwgDetails1 rows, one per property. Every row carries the trimmed
        /// block name and the item "DwgBlocks", and RePopDwgBlock reads these rows back. The tree
        /// is then rebuilt and the numeric inputs are remembered as defaults.
        /// </summary>
        private void btnBlockSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!BlockValidation())
                    return;
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", lstBlocks.Text.Trim(), "BlockName", lstBlocks.Text.Trim(), "DwgBlocks", (int)mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", CmbBlockBorderConnection.Text, "Border Corner", lstBlocks.Text.Trim(), "DwgBlocks", (int)mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtBlockdX.Text, "dX", lstBlocks.Text.Trim(), "DwgBlocks", (int)mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtBlockdY.Text, "dY", lstBlocks.Text.Trim(), "DwgBlocks", (int)mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtBlockXScale.Text, "XScale", lstBlocks.Text.Trim(), "DwgBlocks", (int)mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtBlockYScale.Text, "YScale", lstBlocks.Text.Trim(), "DwgBlocks", (int)mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtBlockRotationAngle.Text, "RotationAngle", lstBlocks.Text.Trim(), "DwgBlocks", (int)mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", Convert.ToString(mCurFontName), "FontID", lstBlocks.Text.Trim(), "DwgBlocks", (int)mTypeNo), true);
                // The Condition row stores the condition chosen in txtBlockCondt.
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtBlockCondt.Text, "Condition", lstBlocks.Text.Trim(), "DwgBlocks", (int)mTypeNo), true);
                PopNodeDwgBlock();
                TV.Nodes["116"].Expand();
                TV.SelectedNode = TV.Nodes["116"].Nodes["116" + lstBlocks.Text.Trim()];
                // These per-user registry values are the ones LoadSettings reads to pre-fill the
                // block fields next time.
                Application.UserAppDataRegistry.SetValue("KXBlocksdX", txtBlockdX.Text);
                Application.UserAppDataRegistry.SetValue("KXBlocksdY", txtBlockdY.Text);
                Application.UserAppDataRegistry.SetValue("KXBlocksXScale", txtBlockXScale.Text);
                Application.UserAppDataRegistry.SetValue("KXBlocksYScale", txtBlockYScale.Text);
                Application.UserAppDataRegistry.SetValue("KXBlocksRotationAngle", txtBlockRotationAngle.Text);
                xDrawCS(false);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Rebuilds the Dwg Block root ("116") with one child per distinct block name.
        /// </summary>
        private void PopNodeDwgBlock()
        {
            try
            {
                TV.Nodes["116"].Nodes.Clear();
                List<string> stringList = DwgDetails1.GetListType(this.mTypeNo).FindAll((Predicate<KXDwgDetails1>)(P => P.xItem == "DwgBlocks")).Select<KXDwgDetails1, string>((Func<KXDwgDetails1, string>)(P => P.V1)).Distinct<string>().ToList<string>();
                // Child keys come from the position in the list, not the name: the first block is
                // "116100" and the second "116101". This gives the six-character keys that
                // RePopDwgBlock expects.
                for (int index = 0; index < stringList.Count; ++index)
                    TV.Nodes["116"].Nodes.Add("116" + Convert.ToString(index + 100), stringList[index]);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Lists the choosable blocks, with "None" always first.
        /// </summary>
        private void PopBlocks(ListBox Lst)
        {
            try
            {
                Lst.Items.Clear();
                string str = CQBVar.Path.Drive + "Blocks";
                // This search is not recursive, so only DXF files directly in the Blocks folder
                // are listed. If the folder is missing, it throws before "None" is added, and the
                // list stays empty.
                string[] fileSystemEntries = Directory.GetFileSystemEntries(str, "*.dxf");
                Lst.Items.Add("None");
                foreach (string enumerateFileSystemEntry in fileSystemEntries)
                {
                    // The Blocks folder path and its separator are cut off. The remainder is shown
                    // as the item name, including any subfolder for images.
                    string name = enumerateFileSystemEntry.Substring(str.Length + 1);
                    // A name is kept only if it has at most one dot. For example, "door.dxf" has 8
                    // characters and 7 without the dot, so it is kept. "door.v2.dxf" has 11 and 9,
                    // so it is dropped.
                    if (name.Replace(".", "").Length >= name.Length - 1)
                        Lst.Items.Add(name);
                }
                // Images are collected from every subfolder. Lowercasing makes the extension test
                // case-insensitive, so "A.JPG" matches.
                foreach (string path in ((IEnumerable<string>)Directory.EnumerateFiles(str, "*.*", SearchOption.AllDirectories)).Where<string>((Func<string, bool>)(p => p.ToLower().EndsWith(".bmp") || p.ToLower().EndsWith(".jpg"))))
                {
                    string name = path.Substring(str.Length + 1);
                    if (name.Replace(".", "").Length >= name.Length - 1)
                        Lst.Items.Add(name);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Prepares the Blocks tab: corner locations with the first one selected, then the file
        /// list.
        /// </summary>
        private void PopTabBlocks()
        {
            try
            {
                BCFunctions.Pop.BlockLocation(CmbBlockBorderConnection);
                CmbBlockBorderConnection.SelectedIndex = 0;
                this.PopBlocks(lstBlocks);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Copies a stored block's property rows back into the controls. The rows are matched by
        /// the selected node's text, which is the block name, not by the key.
        /// </summary>
        private void RePopDwgBlock(string Key)
        {
            try
            {
                // Only six-character child keys such as "116100" load. The root "116" returns at
                // once.
                if (Key.Length != 6)
                    return;
                List<KXDwgDetails1> list = DwgDetails1.GetListType(this.mTypeNo).FindAll((Predicate<KXDwgDetails1>)(p => p.xItem == "DwgBlocks" && p.V1 == TV.SelectedNode.Text));
                if (list == null)
                    return;
                for (int index = 0; index < list.Count; ++index)
                {
                    if (list[index].V2 == "BlockName")
                    {
                        lstBlocks.Text = list[index].V3;
                    }
                    else
                    {
                        if (list[index].V2 == "Border Corner")
                        {
                            CmbBlockBorderConnection.Text = list[index].V3;
                            continue;
                        }
                        if (list[index].V2 == "dX")
                        {
                            txtBlockdX.Text = list[index].V3;
                            continue;
                        }
                        if (list[index].V2 == "dY")
                        {
                            txtBlockdY.Text = list[index].V3;
                            continue;
                        }
                        if (list[index].V2 == "XScale")
                        {
                            txtBlockXScale.Text = list[index].V3;
                            continue;
                        }
                        if (list[index].V2 == "YScale")
                        {
                            txtBlockYScale.Text = list[index].V3;
                            continue;
                        }
                        if (list[index].V2 == "RotationAngle")
                        {
                            txtBlockRotationAngle.Text = list[index].V3;
                            continue;
                        }
                        // The font is stored in mCurFontName only. No label is updated here.
                        if (list[index].V2 == "FontID")
                        {
                            mCurFontName = list[index].V3;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// A block must be chosen in the list. Offsets and rotation fall back to 0 instead of
        /// failing.
        /// </summary>
        private bool BlockValidation()
        {
            try
            {
                if (this.lstBlocks.SelectedIndex == -1)
                {
                    MessageBox.Show("Please Select Block");
                    return false;
                }
                if (!double.TryParse(this.txtBlockdX.Text, out double _))
                    this.txtBlockdX.Text = "0";
                if (!double.TryParse(this.txtBlockdY.Text, out double _))
                    this.txtBlockdY.Text = "0";
                // Scales fall back to 1, as the RL chart fields do.
                if (!double.TryParse(this.txtBlockXScale.Text, out double _))
                    this.txtBlockXScale.Text = "1";
                if (!double.TryParse(this.txtBlockYScale.Text, out double _))
                    this.txtBlockYScale.Text = "1";
                if (!double.TryParse(this.txtBlockRotationAngle.Text, out double _))
                    this.txtBlockRotationAngle.Text = "0";
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// A right click opens the viewer's popup menu at the cursor position, in coordinates
        /// relative to the viewer control. Other buttons pass through unchanged.
        /// </summary>
        private void BaseCont_MouseUp(MouseEventArgs e, ref bool cancel)
        {
            cancel = false;
            if (e.Button != MouseButtons.Right)
                return;
            MSPopUpVD.Show(VD.BaseControl, new System.Drawing.Point(e.X, e.Y));
        }

        private void MSVDPan_Click(object sender, EventArgs e) => VD.BaseControl.ActiveDocument.CommandAction.Pan();

        private void MSVDZoomW_Click(object sender, EventArgs e) => VD.CommandLine.PostExecuteCommand("ZoomW");

        private void MSVDZoomAll_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.ZoomExtents();
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomIn_Click(object sender, EventArgs e)
        {
            // This handler uses a factor of 0.5, and zoom-out uses 2.0. Each redraws after the
            // scale change so the new view is shown.
            VD.BaseControl.ActiveDocument.ZoomScale(0.5);
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomOut_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.ZoomScale(2.0);
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        /// <summary>
        /// Selects the root node that matches the section name the form was opened for. An unknown
        /// caller leaves the selection unchanged.
        /// </summary>
        private void xSetTab()
        {
            // Several of these keys, such as "109" and "101", are not roots added by PopTVMainAll.
            // For a missing key the collection indexer yields null, which clears the selection.
            if (this.mCaller == "General")
                TV.SelectedNode = TV.Nodes["109"];
            else if (this.mCaller == "Margins")
                TV.SelectedNode = TV.Nodes["117"];
            else if (this.mCaller == "Linear")
                TV.SelectedNode = TV.Nodes["101"];
            else if (this.mCaller == "Hor Widths")
                TV.SelectedNode = TV.Nodes["102"];
            else if (this.mCaller == "Slope")
                TV.SelectedNode = TV.Nodes["104"];
            else if (this.mCaller == "% Slope")
                TV.SelectedNode = TV.Nodes["103"];
            else if (this.mCaller == "Leader")
                TV.SelectedNode = TV.Nodes["105"];
            else if (this.mCaller == "Vertical")
                TV.SelectedNode = TV.Nodes["107"];
            else if (this.mCaller == "Parameter")
                TV.SelectedNode = TV.Nodes["108"];
            else if (this.mCaller == "BTR")
                TV.SelectedNode = TV.Nodes["110"];
            else if (this.mCaller == "Data Block")
                TV.SelectedNode = TV.Nodes["111"];
            else if (this.mCaller == "Trim")
                TV.SelectedNode = TV.Nodes["114"];
            else if (this.mCaller == "Hatch")
                TV.SelectedNode = TV.Nodes["115"];
            else if (this.mCaller == "Blocks")
                TV.SelectedNode = TV.Nodes["116"];
            else if (this.mCaller == "ASD")
                TV.SelectedNode = TV.Nodes["112"];
            else if (this.mCaller == "ASD Loops")
                TV.SelectedNode = TV.Nodes["120"];
            else if (this.mCaller == "RL Chart")
                TV.SelectedNode = TV.Nodes["113"];
            else if (this.mCaller == "TTR")
                TV.SelectedNode = TV.Nodes["121"];
            else
            {
                if (!(this.mCaller == "Cut-Fill Widths"))
                    return;
                TV.SelectedNode = TV.Nodes["122"];
            }
        }

        /// <summary>
        /// Reads per-user registry values, using the given default when a value is missing. Any
        /// exception stops the remaining reads.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                TV.SelectedNode = TV.Nodes[Application.UserAppDataRegistry.GetValue("CSDetailsSelTVNode", "109").ToString()];
                txtBTRMargin.Text = Application.UserAppDataRegistry.GetValue("KXBTRMargin", "5").ToString();
                txtDataBlockRowHeight.Text = Application.UserAppDataRegistry.GetValue("KXDBRowHeight", ".5").ToString();
                txtDataBlockColWidth.Text = Application.UserAppDataRegistry.GetValue("KXDBColumnWidth", "2").ToString();
                txtASDRowHeight.Text = Application.UserAppDataRegistry.GetValue("KXASDRowHeight", ".5").ToString();
                txtASDColWidth.Text = Application.UserAppDataRegistry.GetValue("KXASDColumnWidth", "2").ToString();
                txtASDLoopRowH.Text = Application.UserAppDataRegistry.GetValue("KXASDLoopRowHeight", ".5").ToString();
                txtASDLoopColW.Text = Application.UserAppDataRegistry.GetValue("KXASDLoopColumnWidth", "2").ToString();
                txtBlockdX.Text = Application.UserAppDataRegistry.GetValue("KXBlocksdX", ".5").ToString();
                txtBlockdY.Text = Application.UserAppDataRegistry.GetValue("KXBlocksdY", "2").ToString();
                txtBlockXScale.Text = Application.UserAppDataRegistry.GetValue("KXBlocksXScale", ".5").ToString();
                txtBlockYScale.Text = Application.UserAppDataRegistry.GetValue("KXBlocksYScale", "2").ToString();
                txtBlockRotationAngle.Text = Application.UserAppDataRegistry.GetValue("KXBlocksRotationAngle", ".5").ToString();
                // A stored value of "PLine-Seq", or no stored value, gives "Seq". Anything else
                // gives "LR".
                mHatchSeqOrLR = !(Application.UserAppDataRegistry.GetValue("PLineSeqOrLR", "PLine-Seq").ToString() == "PLine-Seq") ? "LR" : "Seq";
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Rebuilds the whole tree. The roots must be added first, because every PopNode method
        /// indexes its root by these three-digit keys and would fail without it.
        /// </summary>
        private void PopTVMainAll()
        {
            try
            {
                TV.Nodes.Clear();
                TV.Nodes.Add("107", "Verticals");
                TV.Nodes.Add("108", "Parameter");
                TV.Nodes.Add("110", "Bottom Text Row");
                TV.Nodes.Add("111", "Data Block");
                TV.Nodes.Add("112", "Area Sec Details");
                TV.Nodes.Add("113", "RL Chart");
                TV.Nodes.Add("114", "Trim");
                TV.Nodes.Add("115", "Hatch");
                TV.Nodes.Add("116", "Dwg Block");
                TV.Nodes.Add("120", "ASD Loop");
                TV.Nodes.Add("121", "TTR");
                TV.Nodes.Add("122", "Cut-Width");
                PopNodeVerticals();
                PopNodeVariable();
                PopNodeBTR();
                PopNodeDataBlock();
                PopNodeASD();
                PopNodeRLChart();
                PopNodeTrim();
                PopNodeHatch();
                PopNodeDwgBlock();
                PopNodeASDLoop();
                PopNodeTTR();
                this.PopNodeCutWidth();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Clears check marks four levels deep. Nodes nested deeper keep their state.
        /// </summary>
        private void xTVUnchecked(TreeView TV)
        {
            try
            {
                foreach (TreeNode node1 in TV.Nodes)
                {
                    node1.Checked = false;
                    foreach (TreeNode node2 in node1.Nodes)
                    {
                        node2.Checked = false;
                        foreach (TreeNode node3 in node2.Nodes)
                        {
                            node3.Checked = false;
                            foreach (TreeNode node in node3.Nodes)
                                node.Checked = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The selected node's name is read as a number. Three-digit root keys (below 999) delete a
        /// whole group, while six-digit child keys delete one entry. For example, "122" deletes the
        /// group 122, and "122104" deletes one row.
        /// </summary>
        private void DeleteSelectedNodeByKey()
        {
            try
            {
                // A non-numeric name such as "113A" throws here. Nothing is deleted, and the tree
                // is not rebuilt.
                int EntKey = Convert.ToInt32(TV.SelectedNode.Name);
                if (EntKey < 999)
                    DwgDetails.DelByGroup(mTypeNo, EntKey);
                else
                    DwgDetails.DelByTypeEntKey(mTypeNo, EntKey);
                PopTVMainAll();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fills the type list and selects the current type. If that type is not found, the first
        /// type is selected.
        /// </summary>
        private void SelectTypeName()
        {
            try
            {
                KXTypes.PopComboBox(CmbType);
                if (KXTypes.GetById(CQBVar.KX.TypeNo, out KXType type))
                    CmbType.Text = type.Name;
                else
                    CmbType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Disables every page first, then enables the given one. This order keeps xTab enabled
        /// even though the loop also disabled it.
        /// </summary>
        private void SetTabs(TabPage xTab)
        {
            for (int index = 0; index < TC.TabCount; ++index)
                TC.TabPages[index].Enabled = false;
            xTab.Enabled = true;
        }

        private void xResetIndexes()
        {
            try
            {
                this.lstDataBlockNo.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Returns the next free six-digit key under a four-digit parent. For parent 1221, the base
        /// is 122100. The highest key that starts with "1221" and is above the base, plus one, is
        /// returned. For example, existing 122100 and 122103 give 122104, and no such rows give
        /// 122101.
        /// </summary>
        private int GetChildEntKey(int ParentEntKey)
        {
            try
            {
                string ChildKey = Convert.ToString(ParentEntKey) + "00";
                int entKey = Convert.ToInt32(ChildKey);
                // The pre-filter keeps rows whose key starts with the same three digits, "122"
                // here. The loop then narrows these to the full parent prefix.
                List<KXDwgDetails> kxDwgDetailsList = DwgDetails.GetListType(this.mTypeNo).FindAll((Predicate<KXDwgDetails>)(p => p.EntKey.ToString().Substring(0, 3) == ChildKey.Substring(0, 3)));
                if (kxDwgDetailsList == null)
                    return entKey++;
                for (int index = 0; index < kxDwgDetailsList.Count; ++index)
                {
                    if (Convert.ToString(kxDwgDetailsList[index].EntKey).StartsWith(Convert.ToString(ParentEntKey), StringComparison.Ordinal) && entKey < kxDwgDetailsList[index].EntKey)
                        entKey = kxDwgDetailsList[index].EntKey;
                }
                int num = entKey + 1;
                return num;
            }
            catch (Exception ex)
            {
                // Any exception gives 0 instead of a key.
                return 0;
            }
        }
    }
}
