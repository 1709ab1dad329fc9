/*
 * Batch printing and drawing selection for this form: PrintSingle opens one drawing from the
 * selected project folder, applies the orientation, paper size, scale and margin choices, then
 * prints to the chosen printer or to a PDF path. SetMargin converts the four margin text boxes
 * into printer margins for PrintSingle. The selection handlers fill TVSelDwg from the folder tree
 * and file list without duplicates. Switching tabs copies that list into each tab's own tree. The
 * radio buttons enable or disable the margin boxes that SetMargin reads.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MiviTro.Professional.vdCollections;
using MiviTro.Actions;
using MiviTro.Professional.Constants;
using DrareRel;

namespace DraroRa
{
    partial class frmBPro
    {
        /// <summary>
        /// Files whose names do not end in .vdml or .dxf (any case) are skipped, though the status
        /// line is still updated. Any exception resets the cursor and puts its message in the
        /// status strip instead of stopping a batch.
        /// </summary>
        private void PrintSingle(string xName)
        {
            try
            {
                // The path is built from the node selected in TVFolders, so a folder must be
                // selected before this runs; otherwise the exception is caught below.
                string xFolder = mDrive + mPrjName + "\\" + TVFolders.SelectedNode.Text + "\\";
                string xName1 = string.Empty;
                xName1 = xName.Substring(xName.LastIndexOf('\\') + 1);
                // xName may carry a subfolder prefix; only the part after the last backslash is
                // tested and later used for the PDF name.
                if (xName1.ToLower().EndsWith(".vdml") || xName1.ToLower().EndsWith(".dxf"))
                {
                    mDocument1.Open(xFolder + xName);
                    mDocument1.ActiveLayOut.ZoomExtents();
                    // Landscape is the default and Portrait only overrides it, so an unchecked
                    // pair still prints landscape.
                    mDocument1.ActiveLayOut.Printer.LandScape = true;
                    if (BtnPortrait.Checked == true)
                    {
                        mDocument1.ActiveLayOut.Printer.LandScape = false;
                    }
                    double xDwgUnits = 1.0;
                    double xPrintUnits = 1.0;
                    // Every paper size is derived from these two base values by doubling. For
                    // example, A3 gives 1169 x 1654, A2 gives 1654 x 2338 and A0 gives 3308 x
                    // 4676. If no size button is checked, the layout keeps whatever paper size it
                    // already had.
                    var xa4W = 827;
                    var xa4H = 1169;
                    if (BtnA4.Checked == true)
                    {
                        var paperSize = new System.Drawing.Rectangle(0, 0, xa4W, xa4H);
                        mDocument1.ActiveLayOut.Printer.paperSize = paperSize;
                    }
                    else if (BtnA3.Checked == true)
                    {
                        var paperSize = new System.Drawing.Rectangle(0, 0, xa4H, 2 * xa4W);
                        mDocument1.ActiveLayOut.Printer.paperSize = paperSize;
                    }
                    else if (BtnA2.Checked == true)
                    {
                        var paperSize = new System.Drawing.Rectangle(0, 0, 2 * xa4W, 2 * xa4H);
                        mDocument1.ActiveLayOut.Printer.paperSize = paperSize;
                    }
                    else if (BtnA1.Checked == true)
                    {
                        var paperSize = new System.Drawing.Rectangle(0, 0, 2 * xa4H, 4 * xa4W);
                        mDocument1.ActiveLayOut.Printer.paperSize = paperSize;
                    }
                    else if (BtnA0.Checked == true)
                    {
                        var paperSize = new System.Drawing.Rectangle(0, 0, 4 * xa4W, 4 * xa4H);
                        mDocument1.ActiveLayOut.Printer.paperSize = paperSize;
                    }
                   
                    // This check comes after the drawing is opened and the paper is set, so with
                    // no printer selected the file is opened but nothing is printed and the status
                    // line is not updated.
                    if (TVPrinters.SelectedNode == null)
                    {
                        MessageBox.Show("Select Printer");
                        return;
                    }
 
                    // This call runs before any scaling or centring, so the print area covers the
                    // drawing's full extents.
                    mDocument1.ActiveLayOut.Printer.PrintExtents();
                    // The four paths differ. Center-to-paper with fit applies margins, fits and
                    // centres. Center-to-paper with a manual scale centres without margins. The
                    // margins option always applies margins, but with fit it does not centre.
                    if (rbtCenterToPaper.Checked == true)
                    {
                        if (chkPrintScaleToFit.Checked == true)
                        {
                            SetMargin();
                            mDocument1.ActiveLayOut.Printer.PrintScaleToFit();
                            mDocument1.ActiveLayOut.Printer.CenterDrawingToPaper();
                        }
                        else
                        {

                            // Unparsable unit text is rewritten to 1 in the box, so a bad entry
                            // becomes a 1:1 scale and the user sees the corrected value.
                            if (!double.TryParse(txtDwgUnits.Text, out xDwgUnits))
                            {
                                txtDwgUnits.Text = "1";
                                xDwgUnits = 1.0;
                            }
                            if (!double.TryParse(txtPrintUnits.Text, out xPrintUnits))
                            {
                                txtPrintUnits.Text = "1";
                                xPrintUnits = 1.0;
                            }
                            // The printer-units value goes first and the drawing-units value
                            // second. For example, Print 1 and Dwg 100 passes (1, 100).
                            var xPrintScale = new MiviTro.Professional.vdObjects.PrinterScale(xPrintUnits, xDwgUnits);
                            mDocument1.ActiveLayOut.Printer.PrintScale = xPrintScale;
                            mDocument1.ActiveLayOut.Printer.CenterDrawingToPaper();
                        }
                    }
                    else
                    {
                        SetMargin();
                        if (chkPrintScaleToFit.Checked == true)
                        {
                            mDocument1.ActiveLayOut.Printer.PrintScaleToFit();

                        }
                        else
                        {

                            if (!double.TryParse(txtDwgUnits.Text, out xDwgUnits))
                            {
                                txtDwgUnits.Text = "1";
                                xDwgUnits = 1.0;
                            }
                            if (!double.TryParse(txtPrintUnits.Text, out xPrintUnits))
                            {
                                txtPrintUnits.Text = "1";
                                xPrintUnits = 1.0;
                            }
                            var xPrintScale = new MiviTro.Professional.vdObjects.PrinterScale(xPrintUnits, xDwgUnits);
                            mDocument1.ActiveLayOut.Printer.PrintScale = xPrintScale;
                            mDocument1.ActiveLayOut.Printer.CenterDrawingToPaper();
                        }
                    }
                    // The first entry of the printer tree is treated as PDF output. For a.dxf in
                    // folder F the printer name becomes F + "PDF\\a.pdf". Other entries use the
                    // node text as the printer name and call Update before PrintOut.
                    if (TVPrinters.SelectedNode.Index == 0)
                    {
                        var xName2 = xFolder + "PDF\\" + Path.GetFileNameWithoutExtension(xName1) + ".pdf";
                        mDocument1.ActiveLayOut.Printer.PrinterName = xName2;
                        mDocument1.ActiveLayOut.Printer.PrintOut();
                    }
                    else
                    {
                        mDocument1.ActiveLayOut.Printer.PrinterName = TVPrinters.SelectedNode.Text;
                        mDocument1.ActiveLayOut.Printer.Update();
                        mDocument1.ActiveLayOut.Printer.PrintOut();

                    }
                }
                SStripBatchProcess.Items[0].Text = "Printing File : " + xName;
                // DoEvents lets the status strip repaint between files during a batch.
                Application.DoEvents();

            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                SStripBatchProcess.Items[0].Text = exc.Message;

            }

        }
        /// <summary>
        /// Each margin is entered as millimetres and stored as hundredths of an inch. For example,
        /// 10 gives 100*10/25.4 = 39.37, which Convert.ToInt16 rounds to 39.
        /// </summary>
        private void SetMargin()
        {
            try
            {

                double Left = 0, Right = 0, Top = 0, Bottom = 0;
                // A failed TryParse leaves the out value at 0 and resets the box to "0", so bad
                // input means no margin on that side.
                if (!double.TryParse(txtPrintMarginLeft.Text, out Left))
                {
                    txtPrintMarginLeft.Text = "0";
                }
                if (!double.TryParse(txtPrintMarginRight.Text, out Right))
                {
                    txtPrintMarginRight.Text = "0";
                }
                if (!double.TryParse(txtPrintMarginTop.Text, out Top))
                {
                    txtPrintMarginTop.Text = "0";
                }
                if (!double.TryParse(txtPrintMarginBottom.Text, out Bottom))
                {
                    txtPrintMarginBottom.Text = "0";
                }
               
                    // Convert.ToInt16 throws for results outside the Int16 range. The empty catch
                    // then skips the assignments that follow, so margins are set in the order
                    // Bottom, Top, Left, Right up to the failing one.
                    mDocument1.ActiveLayOut.Printer.margins.Bottom =(int)(Convert.ToInt16(100 * Bottom / 25.4));
                    mDocument1.ActiveLayOut.Printer.margins.Top = (int)(Convert.ToInt16(100 * Top / 25.4));
                    mDocument1.ActiveLayOut.Printer.margins.Left = (int)(Convert.ToInt16(100 * Left / 25.4));
                    mDocument1.ActiveLayOut.Printer.margins.Right = (int)(Convert.ToInt16(100 * Right / 25.4));

              
            }
            catch
            {

            }
        }
        /// <summary>
        /// Only level-1 nodes of the folder tree are added as drawings. Other levels and a missing
        /// selection are ignored.
        /// </summary>
        private void TVFolders_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (TVFolders.SelectedNode == null)
                {
                    return;
                }
                TreeNode xNode = TVFolders.SelectedNode;
                if (xNode.Level == 1)
                {
                    bool xFlag = false;
                    // The whole list is scanned by text, so a name already present is never added
                    // twice.
                    for (int i = 0; i < TVSelDwg.Nodes.Count; i++)
                    {
                        if (TVSelDwg.Nodes[i].Text == xNode.Text)
                        {
                            xFlag = true;
                        }
                    }
                    if (xFlag == false)
                    {
                        TVSelDwg.Nodes.Add(xNode.Text);
                        // BCFunctions.ReOrderCSDwgList runs only when a node was actually added.
                        BCFunctions.ReOrderCSDwgList(TVSelDwg);
                    }
                }
            }
            catch
            {
            }
        }
        
        
        /// <summary>
        /// Each selected file name is checked against the current TVSelDwg nodes, including ones
        /// added earlier in this loop, so repeated names in the selection are added once. The list
        /// is passed to ReOrderCSDwgList once at the end.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                ListBox.SelectedObjectCollection selectedItems = lstFiles.SelectedItems;
                for (int i = 0; i < selectedItems.Count; i++)
                {
                    bool xFlag = false;
                    for (int j = 0; j < TVSelDwg.Nodes.Count; j++)
                    {
                        if (TVSelDwg.Nodes[j].Text == selectedItems[i].ToString())
                        {
                            xFlag = true;
                        }
                    }
                    if (xFlag == false)
                    {
                        TVSelDwg.Nodes.Add(selectedItems[i].ToString());
                    }
                }
                BCFunctions.ReOrderCSDwgList(TVSelDwg);

            }
            catch
            {
            }
        }

        /// <summary>
        /// A double click on the file tree behaves exactly like the Select button.
        /// </summary>
        private void TVFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btnSelect_Click(sender, e);
        }

        /// <summary>
        /// Replaces the selection with every item in lstFiles, unsorted and without a duplicate
        /// check.
        /// </summary>
        private void btnSelAll_Click(object sender, EventArgs e)
        {
            try
            {
                // The clear happens before the folder check, so with no folder selected the
                // selection is left empty.
                TVSelDwg.Nodes.Clear();
                TreeNode xNode = new TreeNode();
                if (TVFolders.SelectedNode == null)
                {
                    return;
                }
                for (int i = 0; i < lstFiles.Items.Count; i++)
                {
                    TVSelDwg.Nodes.Add(lstFiles.Items[i].ToString());
                }
            }
            catch (Exception exc)
            {

                MessageBox.Show(exc.Message);
            }
        }
        /// <summary>
        /// Copies the shared selection into a tab's tree, keeping each node's Name and Text. If no
        /// folder is selected or the selection is empty, the target tree is left unchanged.
        /// </summary>
        private void PopSelDwg(TreeView TV)
        {
            try
            {
                if (TVFolders.SelectedNode == null || TVSelDwg.Nodes.Count == 0)
                {
                    return;
                }
                TV.Nodes.Clear();
                foreach (TreeNode xNode in TVSelDwg.Nodes)
                {
                    TV.Nodes.Add(xNode.Name, xNode.Text);
                }

            }
            catch (Exception)
            {

            }
        }

        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // No tab other than Drawings can be used while nothing is selected; the user is
                // sent back to the Drawings tab.
                if (TVSelDwg.Nodes.Count == 0)
                {
                    MessageBox.Show("Select Drawings");
                    TC.SelectedTab = tabDrawings;
                    return;
                }
                if (TC.SelectedTab == tabProp)
                {
                    PopSelDwg(TVPropDwg);
                }
                else if (TC.SelectedTab == tabFitInFrame)
                {
                    PopSelDwg(TVFFDwg);
                }
                else if (TC.SelectedTab == tabMultipleInsert)
                {
                    PopSelDwg(TVMIDwg);
                }
                else if (TC.SelectedTab == tabPrint)
                {
                    PopSelDwg(TVPrintDwg);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A double click on a selected drawing is routed to btnRemove_Click with the same sender
        /// and arguments.
        /// </summary>
        private void TVSelDwg_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                btnRemove_Click(sender, e);
            }
            catch
            {
            }
        }

        private void TVPropDwg_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVPropDwg.SelectedNode == null)
                {
                    return;
                }
                // The path uses mFolderName rather than the TVFolders selection, so mFolderName
                // must already name the current folder.
                string xFolder = mDrive + mPrjName + "\\" + mFolderName + "\\" + TVPropDwg.SelectedNode.Text.Trim();
                // Layer properties are refreshed only when Open reports success.
                if (mDocument1.Open(xFolder))
                {
                    xPopDWGProperties(TVLayers);
                }
                // The value stored comes from TVSelDwg's selected node, not TVPropDwg's. If
                // TVSelDwg has no selection, the exception is swallowed after the properties are
                // shown.
                Application.UserAppDataRegistry.SetValue("BatchProcessDrawing",TVSelDwg.SelectedNode.Text);

            }
            catch (Exception)
            {

            }
        }

        private void rbtCenterToPaper_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // CheckedChanged fires on both the button that loses the check and the one that
                // gains it, so only the newly checked button acts.
                if (rbtCenterToPaper.Checked == true)
                {
                    PopMargins(false);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Enables or disables all four margin boxes together. Their text, which SetMargin still
        /// reads, is not cleared.
        /// </summary>
        private void PopMargins(bool xFlag)
        {
            try
            {
                txtPrintMarginTop.Enabled = xFlag;
                txtPrintMarginBottom.Enabled = xFlag;
                txtPrintMarginRight.Enabled = xFlag;
                txtPrintMarginLeft.Enabled = xFlag;

            }
            catch
            {
            }
        }

        private void rbtMargins_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtMargins.Checked == true)
                {
                    PopMargins(true);
                }
            }
            catch
            {
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components may be null when the designer created no components, hence the guard.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
