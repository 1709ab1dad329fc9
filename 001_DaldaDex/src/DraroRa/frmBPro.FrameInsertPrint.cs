/*
 * Runs three batch jobs over the drawings listed in TVSelDwg. Fit-in-frame opens each drawing and
 * passes it to FitInFrameProcessSingle. Multiple insert tiles drawings into grid sheets and saves
 * them as DXF files. Print calls PrintSingle for each drawing, and a separate handler merges the
 * resulting PDFs. All paths are built as mDrive + mPrjName + folder, with the folder taken from
 * TVFolders. Each job has its own stop flag (mFitInFrameStopFlag, mMulInsStopFlag, mStop), which
 * its Stop button sets and its loop checks between items, while Application.DoEvents lets that
 * click be handled mid-run. Settings are saved to UserAppDataRegistry after a run and read back by
 * the Get* methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiviTro.Geometry;
using MiviTro.Professional.ComponentModel;
using MiviTro.Professional.Constants;
using MiviTro.Serialize;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdCollections;

namespace DraroRa
{
    internal partial class frmBPro : Form
    {
        private void btnFitInFrameProcess_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Without a selected folder there is no source path, so the handler returns before
                // the cursor changes.
                if (TVFolders.SelectedNode == null)
                    return;

                string xDrawingFolderName = TVFolders.SelectedNode.Text;
                Cursor = Cursors.WaitCursor;

                // Both flags are reset so that a Stop click from an earlier run cannot cancel this
                // one at the first check.
                mInsBlk = false;
                mFitInFrameStopFlag = false;

                // The cursor is restored here because the catch below does not restore it.
                if (!FitInFrameProcessSingleValidation())
                {
                    Cursor = Cursors.Default;
                    return;
                }

                string xBlkName = string.Empty;
                // Index 0 in TVFF means no block. Any other node makes mInsBlk true and supplies
                // the block name from its text.
                if (TVFF.SelectedNode.Index == 0)
                {
                    mInsBlk = false;
                }
                else
                {
                    mInsBlk = true;
                    xBlkName = TVFF.SelectedNode.Text;
                }

                double xFFXF;
                // Non-numeric corner text throws here, which ends the run in the catch before any
                // drawing is opened.
                xFFXF = Convert.ToDouble(txtUpperRightX.Text);

                double xFFYF;
                xFFYF = Convert.ToDouble(txtUpperRightY.Text);

                // The parsed upper-right corner is kept in the form fields mFFXF and mFFYF, so it
                // stays available after this handler's locals are gone.
                mFFXF = xFFXF;
                mFFYF = xFFYF;

                foreach (TreeNode child in TVSelDwg.Nodes)
                {
                    string CurDwg = child.Text;
                    
                    // The check runs before each drawing, so a drawing already being processed
                    // always finishes. A Stop click is seen only at the next iteration.
                    if (xFitInFrameStop())
                    {
                        Cursor = Cursors.Default;
                        SStripBatchProcess.Items[0].Text = "Process Cancelled";
                        return;
                    }

                    // mDrive and mPrjName are joined with no separator, so mDrive must already end
                    // in a backslash. For example, drive "D:\", project "P1", folder "F" and
                    // drawing "a.dwg" give D:\P1\F\a.dwg.
                    string xDwgPath = mDrive + mPrjName + "\\" + xDrawingFolderName + "\\" + CurDwg;

                    // A drawing that fails to open is skipped, yet its name still appears in the
                    // status strip below.
                    if (mDocument1.Open(xDwgPath) == true)
                    {
                        FitInFrameProcessSingle(CurDwg);
                    }

                    System.Windows.Forms.Application.DoEvents();
                    SStripBatchProcess.Items[0].Text = CurDwg;
                }

                // The settings are saved only when the loop runs to the end. A cancelled run
                // returns earlier and leaves the registry unchanged.
                SaveFitInFrameToReg();

                Cursor = Cursors.Default;
                SStripBatchProcess.Items[0].Text = "Process Complete";

            }
            catch (Exception x)
            {

            }
        }

        private void btnFitInFrameStop_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Only the flag is set here. The running loop reads it through xFitInFrameStop
                // between drawings.
                mFitInFrameStopFlag = true;
                Application.DoEvents();
            }
            catch (Exception x)
            {

            }

        }

        private void GetFitInFrameFromReg()
        {
            try
            {
                // Each corner defaults to "10" when its registry value does not exist yet.
                txtUpperRightX.Text = Convert.ToString(Application.UserAppDataRegistry.GetValue("FitInFrameUpperRightX", "10"));
                txtUpperRightY.Text = Convert.ToString(Application.UserAppDataRegistry.GetValue("FitInFrameUpperRightY", "10"));
            }
            catch (Exception x)
            {

            }
        }

        private void SaveFitInFrameToReg()
        {
            try
            {

                // These key names must match the ones GetFitInFrameFromReg reads, or the saved
                // values will not be restored.
                Application.UserAppDataRegistry.SetValue("FitInFrameUpperRightX", txtUpperRightX.Text.Trim());
                Application.UserAppDataRegistry.SetValue("FitInFrameUpperRightY", txtUpperRightY.Text.Trim());
            }
            catch (Exception x)
            {

            }

        }

        private bool xFitInFrameStop()
        {

            // The flag is read before messages are pumped. A Stop click handled inside this call's
            // DoEvents is therefore noticed on the next call.
            if (mFitInFrameStopFlag)
                return true;

            Application.DoEvents();

            return false;
        }

        private void btnFitInFrameExit_Click(System.Object sender, System.EventArgs e)
        {
            
            Close();
        }

        private void xPopAlignment()
        {
            try
            {
                // The item order matters because the alignment settings are stored as
                // SelectedIndex. Left is 0 and Bottom is 2, which are the registry defaults in
                // GetMulInsFromReg, so reordering these items changes what saved values mean.
                cmbMIHorAln.Items.Add("Left");
                cmbMIHorAln.Items.Add("Center");
                cmbMIHorAln.Items.Add("Right");

                cmbMIVerAln.Items.Add("Top");
                cmbMIVerAln.Items.Add("Center");
                cmbMIVerAln.Items.Add("Bottom");

            }
            catch (Exception x)
            {
            }
        }

        private void btnMultipleInsertProcess_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (TVFolders.SelectedNode == null)
                    return;

                string xDrawingFolderName = TVFolders.SelectedNode.Text;
                Cursor = Cursors.WaitCursor;

                // Inputs are normalised before MultipleInsert reads them, so an empty box becomes
                // "10" rather than failing to parse.
                MultipleInsertSetDefault();
                MultipleInsert(xDrawingFolderName);
                SaveMulInsToReg();
                SStripBatchProcess.Items[0].Text = "Process Complete";
                Cursor = Cursors.Default;
            }
            catch
            {
                // Only the cursor is reset on failure, and the status text is left as it was.
                Cursor = Cursors.Default;
            }
        }

        private void btnMultipleInsertExit_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception x)
            {
            }
        }

        private void xMIAddFrame()
        {
            try
            {
                if (TVMI.SelectedNode == null)
                    return;

                string xBlkFileName = TVMI.SelectedNode.Text;
                // The last four characters are removed as the extension, so "Frame.dwg" gives the
                // block name "Frame".
                string xBlkName = xBlkFileName.Substring(0, xBlkFileName.Length - 4);

                // The block file is loaded from the Blocks folder under mDrive only when the
                // document does not already hold a block of that name.
                if (mDocument1.Blocks.FindName(xBlkName) == null)
                {
                    string xBlkPath = mDrive + "Blocks\\" + xBlkFileName;
                    mDocument1.Blocks.AddFromFile(xBlkPath, false);
                }

                // This second lookup also catches the case where AddFromFile did not produce the
                // block, and then nothing is inserted.
                if (mDocument1.Blocks.FindName(xBlkName) != null)
                {
                    // The frame is inserted at the origin at scale 1, where DrawFrame also starts
                    // the grid.
                    MiviTro.Geometry.gPoint xInsPt = new MiviTro.Geometry.gPoint(0, 0);

                    vdInsert xDwgBlk = new vdInsert();
                    xDwgBlk.SetUnRegisterDocument(mDocument1);
                    xDwgBlk.setDocumentDefaults();
                    xDwgBlk.Block = mDocument1.Blocks.FindName(xBlkName);
                    xDwgBlk.InsertionPoint = xInsPt;
                    xDwgBlk.Rotation = 0.0;
                    xDwgBlk.Xscale = 1;
                    xDwgBlk.Yscale = 1;
                    xDwgBlk.CreateDefaultAttributes();

                    mDocument1.Model.Entities.AddItem(xDwgBlk);

                }
            }
            catch (Exception x)
            {

            }

        }

        private void MultipleInsertSetDefault()
        {
            try
            {
                double gRes;

                // Any text that does not parse as a number is replaced by "10". A value such as
                // "2.5" still passes here, and MultipleInsert then reads it with Convert.ToInt32.
                if (!double.TryParse(txtNoOfRows.Text.Trim(), out gRes))
                    txtNoOfRows.Text = "10";

                if (!double.TryParse(txtNoOfColumns.Text.Trim(), out gRes))
                    txtNoOfColumns.Text = "10";

                if (!double.TryParse(txtRowSpacing.Text.Trim(), out gRes))
                    txtRowSpacing.Text = "10";

                if (!double.TryParse(txtColumnSpacing.Text.Trim(), out gRes))
                    txtColumnSpacing.Text = "10";

                // Anything other than Right or Center becomes Left, and anything other than Top or
                // Center becomes Bottom. As a result, MIAddDwg and GetRefPtOfDwg always see one of
                // three known strings.
                if (cmbMIHorAln.Text.Trim() != "Right" && cmbMIHorAln.Text.Trim() != "Center")
                    cmbMIHorAln.Text = "Left";

                if (cmbMIVerAln.Text.Trim() != "Top" && cmbMIVerAln.Text.Trim() != "Center")
                    cmbMIVerAln.Text = "Bottom";

            }
            catch (Exception x)
            {
            }
        }

        private void GetMulInsFromReg()
        {
            try
            {
                txtNoOfRows.Text = Convert.ToString(Application.UserAppDataRegistry.GetValue("MulInsNoOfRows", "10"));
                txtNoOfColumns.Text = Convert.ToString(Application.UserAppDataRegistry.GetValue("MulInsNoOfColumns", "10"));
                txtRowSpacing.Text = Convert.ToString(Application.UserAppDataRegistry.GetValue("MulInsRowSpacing", "10"));
                txtColumnSpacing.Text = Convert.ToString(Application.UserAppDataRegistry.GetValue("MulInsColumnSpacing", "10"));

                string xVal = Convert.ToString(Application.UserAppDataRegistry.GetValue("MulInsHorAln", "0"));
                // The combos must already be filled by xPopAlignment. Otherwise setting
                // SelectedIndex throws, the catch is reached, and CHKFitInFrame below keeps its
                // current state.
                cmbMIHorAln.SelectedIndex = Convert.ToInt32(xVal);

                xVal = Convert.ToString(Application.UserAppDataRegistry.GetValue("MulInsVerAln", "2"));
                cmbMIVerAln.SelectedIndex = Convert.ToInt32(xVal);

                CHKFitInFrame.Checked = false;
                // Fit-in-frame defaults to checked, because a missing value reads as "1".
                if (Application.UserAppDataRegistry.GetValue("MulInsFF", "1").ToString() == "1")
                    CHKFitInFrame.Checked = true;

            }
            catch (Exception x)
            {
            }
        }

        private void SaveMulInsToReg()
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("MulInsNoOfRows", txtNoOfRows.Text.Trim());
                Application.UserAppDataRegistry.SetValue("MulInsNoOfColumns", txtNoOfColumns.Text.Trim());
                Application.UserAppDataRegistry.SetValue("MulInsRowSpacing", txtRowSpacing.Text.Trim());
                Application.UserAppDataRegistry.SetValue("MulInsColumnSpacing", txtColumnSpacing.Text.Trim());

                // The alignment is stored as an index, not as text. GetMulInsFromReg reads it back
                // as an index.
                string xVal = cmbMIHorAln.SelectedIndex.ToString();
                Application.UserAppDataRegistry.SetValue("MulInsHorAln", xVal);

                xVal = cmbMIVerAln.SelectedIndex.ToString();
                Application.UserAppDataRegistry.SetValue("MulInsVerAln", xVal);

                xVal = "0";
                if (CHKFitInFrame.Checked == true)
                    xVal = "1";
                Application.UserAppDataRegistry.SetValue("MulInsFF", xVal);
            }
            catch (Exception x)
            {
            }
        }
        private bool xMulInsStop()
        {

            // This follows the same pattern as xFitInFrameStop: the flag is checked first, then
            // messages are pumped so that a Stop click can set it for the next check.
            if (mMulInsStopFlag)
                return true;

            Application.DoEvents();

            return false;
        }
        
        private void MultipleInsert(string xFolderName)
        {
            try
            {
                mMulInsStopFlag = false;
                // Convert.ToInt32 throws on non-integer text. The catch below then shows the
                // message, and no sheet is produced.
                int xNoOfColumns = Convert.ToInt32(txtNoOfColumns.Text);
                int xNoOfRows = Convert.ToInt32(txtNoOfRows.Text);
                int xMICount = 0;

                double xMIColWidth = Convert.ToDouble(txtColumnSpacing.Text);
                double xMIRowHeight = Convert.ToDouble(txtRowSpacing.Text);

                bool xMIFF = false;
                bool xFileCreated = false;

                if (CHKFitInFrame.Checked)
                    xMIFF = true;

                // The order of this list sets which cell each drawing gets: left to right along a
                // row, then down to the next row.
                List<string> xDwgColl = CreateCSDwgList(TVSelDwg);

                // Each pass builds one sheet, fills its cells and saves it as DXF. For example, a
                // 10x10 grid with 250 drawings gives Dwg-100, Dwg-200 and Dwg-250, and the last
                // sheet has 50 filled cells.
                do
                {

                    // New() discards the previous sheet, which has already been saved at the end
                    // of the previous pass.
                    mDocument1.New();
                    DrawFrame((double)xNoOfRows, (double)xNoOfColumns, xMIRowHeight, xMIColWidth);

                    double gdy1;
                    // Filling starts at the grid's top edge, rows × row height. For 10 rows of 10
                    // units, row tops are 100, 90, down to 10, and x restarts at 0 for each row.
                    gdy1 = xMIRowHeight * xNoOfRows;

                    for (int xRowCnt = 0; xRowCnt < xNoOfRows; xRowCnt++)
                    {
                        double gdx1 = 0.0;
                        for (int xColCnt = 0; xColCnt < xNoOfColumns; xColCnt++)
                        {
                            if (xMICount < xDwgColl.Count)
                            {
                                // Stopping returns immediately, so the sheet being filled is not
                                // saved.
                                if (xMulInsStop())
                                    return;

                                string xCurDwg = xDwgColl[xMICount];

                                gPoint xInsPt = new gPoint();
                                xInsPt.x = gdx1;
                                xInsPt.y = gdy1;

                                // The point passed is the cell's top-left corner. MIAddDwg's
                                // result is ignored, so a drawing that fails still uses up its
                                // cell and leaves it empty.
                                MIAddDwg(xFolderName, xCurDwg, xInsPt, xMIRowHeight, xMIColWidth, xMIFF);

                                xMICount = xMICount + 1;
                                // x moves on only when a drawing is placed. Empty cells appear
                                // only after the list runs out, so no drawing lands in the wrong
                                // column.
                                gdx1 = gdx1 + xMIColWidth;
                                xFileCreated = true;

                            }

                            SStripBatchProcess.Items[0].Text = " File :  Dwg-" + Convert.ToString(xMICount) + ".DXF";
                            Application.DoEvents();
                        }

                        gdy1 = gdy1 - xMIRowHeight;
                    }

                    // Index 0 in TVMI means no frame block. Any later node is inserted as a frame
                    // over the grid by xMIAddFrame.
                    if (TVMI.SelectedNode != null)
                        if (TVMI.SelectedNode.Index > 0)
                            xMIAddFrame();

                    if (xFileCreated)
                    {
                        // Each sheet is named after the running count of drawings placed so far,
                        // and saved under the project's DWGMI folder.
                        string xFilePath = mDrive + mPrjName + "\\DWGMI\\Dwg-" + Convert.ToString(xMICount) + ".DXF";

                        mDocument1.SaveAs(xFilePath);
                        SStripBatchProcess.Items[0].Text = " File :  Dwg-" + Convert.ToString(xMICount) + ".DXF";
                        Application.DoEvents();
                        // The flag is cleared so that the next pass saves only if it places at
                        // least one drawing.
                        xFileCreated = false;
                    }

                } while (xMICount < xDwgColl.Count && xNoOfRows > 0 && xNoOfColumns > 0);
            }
            catch (Exception x)
            {
                // The error message is shown, and any sheets not yet created are skipped.
                MessageBox.Show(x.Message);
            }
        }
        private bool MIAddDwg(string FolderName, string CurDwg, gPoint NewInsPoint, double RowHeight, double ColWidth, bool xMIFF)
        {
            try
            {
                // The source path uses the same project and folder layout as the fit-in-frame run.
                string xFFDwgPath = mDrive + mPrjName + "\\" + FolderName + "\\" + CurDwg;

                gPoint xRefPt = new gPoint();

                double xMIRescalingFactor = 1;

                // get offset and MF of current drawing
                if (!GetRefPtOfDwg(xFFDwgPath, xRefPt, cmbMIHorAln.Text, cmbMIVerAln.Text, RowHeight, ColWidth, out xMIRescalingFactor))
                {
                    return false;
                }

                // The factor is still computed when fit-in-frame is off, but it is discarded here
                // so the drawing is inserted at its own size.
                if (!xMIFF)
                    xMIRescalingFactor = 1;

                mDocument1.Blocks.AddFromFile(xFFDwgPath, false);

                vdInsert xDwgBlk = new vdInsert();
                xDwgBlk.SetUnRegisterDocument(mDocument1);
                xDwgBlk.setDocumentDefaults();

                string[] xDwgArr = CurDwg.Split('.');
                // The block is found by the text before the first dot of the file name, so
                // "a.b.dwg" is looked up as "a".
                xDwgBlk.Block = mDocument1.Blocks.FindName(xDwgArr[0]);

                // NewInsPoint.y arrives as the cell's top edge, and the scaled reference point is
                // placed on the chosen edge. For example, with cell top 100, row height 10, factor
                // 0.5 and drawing bottom 4, Bottom gives y = 100 − 2 − 10 = 88. The drawing's
                // bottom then lands at 88 + 2 = 90, the cell's bottom edge.
                if (cmbMIVerAln.Text == "Top")
                {
                    NewInsPoint.y = NewInsPoint.y - xMIRescalingFactor * xRefPt.y;
                }
                else if (cmbMIVerAln.Text == "Bottom")
                {
                    NewInsPoint.y = NewInsPoint.y - (xMIRescalingFactor * xRefPt.y) - RowHeight;
                }
                else if (cmbMIVerAln.Text == "Center")
                {
                    NewInsPoint.y = NewInsPoint.y - (xMIRescalingFactor * xRefPt.y) - RowHeight / 2;
                }

                // NewInsPoint.x arrives as the cell's left edge. For example, with cell left 20,
                // width 10, factor 2 and drawing right 3, Right gives x = 20 − 6 + 10 = 24. The
                // scaled right edge then lands at 24 + 6 = 30, the cell's right edge.
                if (cmbMIHorAln.Text == "Left")
                {
                    NewInsPoint.x = NewInsPoint.x - xMIRescalingFactor * xRefPt.x;
                }
                else if (cmbMIHorAln.Text == "Right")
                {
                    NewInsPoint.x = NewInsPoint.x - xMIRescalingFactor * xRefPt.x + ColWidth;
                }
                else if (cmbMIHorAln.Text == "Center")
                {
                    NewInsPoint.x = NewInsPoint.x - xMIRescalingFactor * xRefPt.x + ColWidth / 2;
                }

                // NewInsPoint is changed in place. MultipleInsert creates a new point for each
                // cell, so no change carries into the next cell.
                xDwgBlk.InsertionPoint = NewInsPoint;
                xDwgBlk.Rotation = 0.0;
                xDwgBlk.Xscale = xMIRescalingFactor;
                xDwgBlk.Yscale = xMIRescalingFactor;
                xDwgBlk.CreateDefaultAttributes();

                mDocument1.Model.Entities.AddItem(xDwgBlk);

                return true;

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Passes node texts to DrareRel.BCFunctions.CreateCSDwgList and returns an empty list on
        /// any error, so a failure produces no sheets rather than an exception.
        /// </summary>
        private List<string> CreateCSDwgList(TreeView TV)
        {
            try
            {
                List<string> xCollection = new List<string>();
                foreach (TreeNode child in TV.Nodes)
                {
                    xCollection.Add(child.Text);
                }

                return DrareRel.BCFunctions.CreateCSDwgList(xCollection);
            }
            catch
            {
                return new List<string>();
            }
        }
        private void btnMIDelete_Click(System.Object sender, System.EventArgs e)
        {
            // Deleting works on the selected node's file in the project's DWGCS folder. The tree
            // node itself is not removed here.
            if (TVSelDwg.SelectedNode == null)
                return;

            if (MessageBox.Show("Are You Sure, You Wish To Delete The Current Drawing ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            string xFilePath;
            xFilePath = mDrive + mPrjName + "\\DWGCS\\" + TVSelDwg.SelectedNode.Text;
            if (!(string.IsNullOrEmpty(xFilePath)) && System.IO.File.Exists(xFilePath))
            {
                System.IO.File.Delete(xFilePath);
            }

        }

        private void btnMultipleInsertStop_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The flag is read by xMulInsStop on the next cell that holds a drawing.
                mMulInsStopFlag = true;
                Application.DoEvents();
            }
            catch (Exception x)
            {

            }
        }

        /// <summary>
        /// Opens the drawing in vdFramedControl2's active document and measures the combined
        /// bounding box of its layout. It writes the alignment point into the caller's gPoint, then
        /// returns a fit factor: the smaller of ColWidth/width and RowHeight/height. For example, a
        /// drawing 40 wide and 10 high in a 10×10 cell gives factors 0.25 and 1, so the result is
        /// 0.25.
        /// </summary>
        private bool GetRefPtOfDwg(string CurDwg, gPoint xInsPoint, string HorAln, string VerAln, double RowHeight, double ColWidth, out double xFFMF)
        {
            // The out value gets a default first so that it is assigned on every return path,
            // including failure.
            xFFMF = 1;

            try
            {
                if (vdFramedControl2.BaseControl.ActiveDocument.Open(CurDwg) == false)
                    return false;

                double xLeft, xBottom, xRight, xTop;

                xLeft = 0;
                xRight = 0;
                xBottom = 0;
                xTop = 0;

                // The first non-empty box sets all four extents. Later boxes can only widen them,
                // so starting from 0 cannot pull the union toward the origin.
                bool xBLKBoxSetFlag = true;

                foreach (vdFigure xCurFig in vdFramedControl2.BaseControl.ActiveDocument.ActiveLayOut.Entities)
                {
                    Box xCurFigBox = xCurFig.BoundingBox;

                    // Figures with empty boxes add nothing. If every box is empty, all extents
                    // stay 0, the reference point is the origin, and the factor comes out as 1.
                    if (!xCurFigBox.IsEmpty)
                    {
                        if (xBLKBoxSetFlag)
                        {
                            xLeft = xCurFigBox.UpperLeft.x;
                            xRight = xCurFigBox.LowerRight.x;

                            xBottom = xCurFigBox.LowerRight.y;
                            xTop = xCurFigBox.UpperLeft.y;

                            xBLKBoxSetFlag = false;
                        }
                        else
                        {

                            if (xCurFigBox.UpperLeft.x < xLeft)
                                xLeft = xCurFigBox.UpperLeft.x;

                            if (xCurFigBox.LowerRight.y < xBottom)
                                xBottom = xCurFigBox.LowerRight.y;

                            if (xCurFigBox.LowerRight.x > xRight)
                                xRight = xCurFigBox.LowerRight.x;

                            if (xCurFigBox.UpperLeft.y > xTop)
                                xTop = xCurFigBox.UpperLeft.y;

                        }

                    }
                }

                // The reference point is the box edge or midpoint named by the alignment. MIAddDwg
                // then aligns that point with the matching edge or midpoint of the cell.
                if (VerAln == "Top")
                {
                    xInsPoint.y = xTop;
                }
                else if (VerAln == "Bottom")
                {
                    xInsPoint.y = xBottom;
                }
                else if (VerAln == "Center")
                {
                    xInsPoint.y = (xBottom + xTop) / 2;
                }

                if (HorAln == "Left")
                {
                    xInsPoint.x = xLeft;
                }
                else if (HorAln == "Right")
                {
                    xInsPoint.x = xRight;
                }
                else if (HorAln == "Center")
                {
                    xInsPoint.x = (xLeft + xRight) / 2;
                }

                if (xRight == xLeft || xTop == xBottom)
                    xFFMF = 1.0;

                double xXFactor;
                // An axis with no extent gets factor 1, which avoids dividing by zero. For a flat
                // line, the other axis alone then decides the scale.
                if (xRight == xLeft)
                {
                    xXFactor = 1.0;
                }
                else
                {
                    xXFactor = ColWidth / (xRight - xLeft);
                }

                double xYFactor;
                if (xTop == xBottom)
                {
                    xYFactor = 1.0;
                }
                else
                {
                    xYFactor = RowHeight / (xTop - xBottom);
                }

                // A zero cell size would give factor 0, so it is treated as 1 instead.
                if (xXFactor == 0)
                    xXFactor = 1.0;

                if (xYFactor == 0)
                    xYFactor = 1.0;

                // Taking the smaller factor keeps the aspect ratio and makes the drawing fit
                // inside the cell on both axes.
                if (xXFactor > xYFactor)
                {
                    xFFMF = xYFactor;
                }
                else
                {
                    xFFMF = xXFactor;
                }
                return true;
            }
            catch (Exception x)
            {
                // Failing to open or measure the drawing returns false, and MIAddDwg then adds
                // nothing.
                return false;
            }
        }

        /// <summary>
        /// Draws the sheet grid from the origin to (columns × width, rows × height), using rows+1
        /// horizontal and columns+1 vertical lines. For example, 2 rows and 3 columns of 10 give
        /// horizontal lines at y 0, 10, 20 of length 30, and vertical lines at x 0, 10, 20, 30 of
        /// height 20.
        /// </summary>
        private void DrawFrame(double xRowCount, double xColCount, double xRowHeight, double xColWidth)
        {
            try
            {
                // Create the horizontal lines
                for (int i = 0; i <= xRowCount; i++)
                {
                    vdLine xDwgLine = new vdLine(new gPoint(0, i * xRowHeight), new gPoint(xColCount * xColWidth, i * xRowHeight));
                    xDwgLine.SetUnRegisterDocument(mDocument1);
                    xDwgLine.setDocumentDefaults();
                    mDocument1.ActiveLayOut.Entities.AddItem(xDwgLine);
                }

                // Create the vertical lines
                for (int j = 0; j <= xColCount; j++)
                {
                    vdLine xDwgLine = new vdLine(new gPoint(j * xColWidth, 0), new gPoint(j * xColWidth, xRowCount * xRowHeight));
                    xDwgLine.SetUnRegisterDocument(mDocument1);
                    xDwgLine.setDocumentDefaults();
                    mDocument1.ActiveLayOut.Entities.AddItem(xDwgLine);
                }
            }
            catch (Exception x)
            {
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // mStop is cleared before the loop so that a Stop click from an earlier run is not
                // carried over.
                mStop = false;

                Cursor = Cursors.WaitCursor;

                // A missing folder selection throws here, and the catch writes the exception text
                // to the status strip.
                string xOutF = mDrive + mPrjName + "\\" + TVFolders.SelectedNode.Text;

                // Index 0 is the "PDF" entry that PopPrinters always adds first, so the PDF output
                // folder is created before any drawing is printed.
                if (TVPrinters.SelectedNode?.Index == 0)
                {
                    string xPDFPath = mDrive + mPrjName + "\\" + TVFolders.SelectedNode.Text + "\\PDF";
                    if (!Directory.Exists(xPDFPath))
                        Directory.CreateDirectory(xPDFPath);

                }

                foreach (TreeNode child in TVSelDwg.Nodes)
                {
                    string xCurDwg = child.Text;

                    PrintSingle(xCurDwg);

                    // The flag is checked after each PrintSingle call. The DoEvents at the end of
                    // each iteration is what lets a Stop click be handled during the loop.
                    if (mStop)
                    {
                        // The settings are saved whether the run is cancelled or completed.
                        xSavePrintSetting();
                        Cursor = Cursors.Default;
                        SStripBatchProcess.Items[0].Text = "Process Cancelled";
                        return;
                    }

                    Application.DoEvents();

                }

                xSavePrintSetting();
                Cursor = Cursors.Default;
                SStripBatchProcess.Items[0].Text = "Printing File Complete";
            }
            catch (Exception x)
            {
                Cursor = Cursors.Default;
                SStripBatchProcess.Items[0].Text = x.Message;
            }
        }

        private void btnPrintStop_Click(object sender, System.EventArgs e)
        {
            // This only sets the flag. btnPrint reads it after the drawing currently printing has
            // finished.
            mStop = true;
        }

        private void btnPrintSingle_Click(object sender, EventArgs e)
        {
            try
            {
                xSavePrintSetting();
            }
            catch
            {
            }

        }

        private void xSavePrintSetting()
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("frmBPPrintMarginLeft", txtPrintMarginLeft.Text.Trim());
                Application.UserAppDataRegistry.SetValue("frmBPPrintMarginRight", txtPrintMarginRight.Text.Trim());
                Application.UserAppDataRegistry.SetValue("frmBPPrintMarginTop", txtPrintMarginTop.Text.Trim());
                Application.UserAppDataRegistry.SetValue("frmBPPrintMarginBottom", txtPrintMarginBottom.Text.Trim());
                Application.UserAppDataRegistry.SetValue("frmBPPrintXScale", txtDwgUnits.Text.Trim());
                Application.UserAppDataRegistry.SetValue("frmBPPrintYScale", txtPrintUnits.Text.Trim());

                // The checks run from A3 to A0, so a later checked button wins over an earlier
                // one. If none is checked, the value stays "A4".
                string xV = "A4";
                if (BtnA3.Checked)
                    xV = "A3";
                if (BtnA2.Checked)
                    xV = "A2";
                if (BtnA1.Checked)
                    xV = "A1";
                if (BtnA0.Checked)
                    xV = "A0";
                Application.UserAppDataRegistry.SetValue("frmBPPrintPaperSize", xV);

                // Any orientation other than Portrait is stored as "LS", matching the default used
                // by xGetPrintSetting.
                xV = "LS";
                if (BtnPortrait.Checked)
                    xV = "PO";
                Application.UserAppDataRegistry.SetValue("frmBPPrintPaperOrientation", xV);

                xV = "Scale";
                if (chkPrintScaleToFit.Checked)
                    xV = "ScaleToFit";
                Application.UserAppDataRegistry.SetValue("frmBPPrintScale", xV);

                xV = "CenterToPaperNo";
                if (rbtCenterToPaper.Checked)
                    xV = "CenterToPaperYes";
                Application.UserAppDataRegistry.SetValue("frmBPCenterToPaper", xV);

            }
            catch
            {
            }

        }

        private void xGetPrintSetting()
        {
            try
            {
                // These keys must match the names written by xSavePrintSetting. Margins default to
                // 0 and both scale values to 1.
                txtPrintMarginLeft.Text = Application.UserAppDataRegistry.GetValue("frmBPPrintMarginLeft", "0").ToString();
                txtPrintMarginRight.Text = Application.UserAppDataRegistry.GetValue("frmBPPrintMarginRight", "0").ToString();
                txtPrintMarginTop.Text = Application.UserAppDataRegistry.GetValue("frmBPPrintMarginTop", "0").ToString();
                txtPrintMarginBottom.Text = Application.UserAppDataRegistry.GetValue("frmBPPrintMarginBottom", "0").ToString();
                txtDwgUnits.Text = Application.UserAppDataRegistry.GetValue("frmBPPrintXScale", "1").ToString();
                txtPrintUnits.Text = Application.UserAppDataRegistry.GetValue("frmBPPrintYScale", "1").ToString();

                string xV = Application.UserAppDataRegistry.GetValue("frmBPPrintPaperSize", "A4").ToString();
                // An unknown paper string leaves all paper buttons as they were.
                if (xV == "A4")
                {
                    BtnA4.Checked = true;
                }
                else if (xV == "A3")
                {
                    BtnA3.Checked = true;
                }
                else if (xV == "A2")
                {
                    BtnA2.Checked = true;
                }
                else if (xV == "A1")
                {
                    BtnA1.Checked = true;
                }
                else if (xV == "A0")
                {
                    BtnA0.Checked = true;
                }

                xV = Application.UserAppDataRegistry.GetValue("frmBPPrintScale", "Scale").ToString();
                // Any stored value other than "Scale" turns scale-to-fit on.
                if (xV == "Scale")
                {
                    chkPrintScaleToFit.Checked = false;
                }
                else
                {
                    chkPrintScaleToFit.Checked = true;
                }

                xV = Application.UserAppDataRegistry.GetValue("frmBPPrintPaperOrientation", "LS").ToString();
                if (xV == "LS")
                {
                    BtnLandScape.Checked = true;
                }
                else
                {
                    BtnPortrait.Checked = true;
                }

                xV = Application.UserAppDataRegistry.GetValue("frmBPCenterToPaper", "CenterToPaperYes").ToString();
                // Center-to-paper defaults to on, and the two radio buttons are always set as
                // opposite states.
                if (xV == "CenterToPaperYes")
                {
                    rbtCenterToPaper.Checked = true;
                    rbtMargins.Checked = false;
                }
                else
                {
                    rbtCenterToPaper.Checked = false;
                    rbtMargins.Checked = true;
                }

            }
            catch
            {
            }
        }

        private void PopPrinters()
        {
            try
            {
                string printerName = "";
                TVPrinters.Nodes.Clear();

                // "PDF" is always added first at index 0, so installed printers start at index 1,
                // and btnPrint relies on this.
                TVPrinters.Nodes.Add("PDF");

                for (int i = 0; i < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; i++)
                {
                    printerName = System.Drawing.Printing.PrinterSettings.InstalledPrinters[i];

                    TVPrinters.Nodes.Add(printerName);
                }

            }
            catch
            {
            }
        }

        private void btnPrintExit_Click(object sender, EventArgs e)
        {
            
            try
            {
                // The relative paths resolve against the process's current working directory. Any
                // error is ignored, so the form closes either way.
                using (DevExpress.Pdf.PdfDocumentProcessor pdfProcessor = new DevExpress.Pdf.PdfDocumentProcessor())
                {
                    // Create an empty PDF document for merged files.
                    pdfProcessor.CreateEmptyDocument("..\\..\\docs\\Merged.pdf");

                    // Load two PDF documents. 
                    pdfProcessor.AppendDocument("..\\..\\docs\\TextMerge1.pdf");
                    pdfProcessor.AppendDocument("..\\..\\docs\\TextMerge2.pdf");
                }
            }
            catch
            {
            }
            


            Close();
        }

        private void btnPrintMergePDF_Click(object sender, EventArgs e)
        {
            try
            {
                SStripBatchProcess.Items[0].Text = "Merge PDF In Progress.....";

                // This is the same PDF folder that btnPrint creates under the selected drawing
                // folder. A missing folder selection throws, and the catch shows the message.
                string xDrawingFolder = mDrive + mPrjName + "\\" + TVFolders.SelectedNode.Text + "\\PDF";

                if (!(Directory.Exists(xDrawingFolder)))
                {
                    MessageBox.Show("No PDF Files Found.");
                    return;
                }

                // The merge order comes from DrareRel.BCFunctions.CreateCSDwgList, not from the
                // directory listing order. The merged file is written to the path given to
                // CreateEmptyDocument in the same folder, so only the other PDF files are taken.
                List<string> xPDFFilesList = (from p in Directory.GetFiles(xDrawingFolder)
                                              where p.ToLower().EndsWith(".pdf") && !p.ToLower().EndsWith("pdf_merged.pdf")
                                              select Path.GetFileName(p)).ToList();

                xPDFFilesList = DrareRel.BCFunctions.CreateCSDwgList(xPDFFilesList);

                using (DevExpress.Pdf.PdfDocumentProcessor pdfProcessor = new DevExpress.Pdf.PdfDocumentProcessor())
                {
                    // Create an empty PDF document for merged files.
                    pdfProcessor.CreateEmptyDocument(xDrawingFolder + "\\PDF_Merged.PDF");

                    // The files are appended in the order of the list returned by CreateCSDwgList.
                    foreach (string child in xPDFFilesList)
                    {
                        // Append each PDF document.
                        pdfProcessor.AppendDocument(xDrawingFolder + "\\" + child);
                    }
                }

                SStripBatchProcess.Items[0].Text = "Merge PDF Complete";
                MessageBox.Show("Merge PDF Complete");

            }
            catch (Exception x)
            {
                // Any failure, such as an unreadable PDF, is shown as a message, and the status
                // strip keeps the in-progress text.
                MessageBox.Show(x.Message);
            }

        }

    }
}
