/*
 * Batch-edits the DXF drawings of a project folder through one shared drawing document hosted in a
 * framed drawing control. A folder picked from the project's "dw" subfolders fills a file list,
 * and the drawings gathered in TVSelDwg are each opened into that document, changed and saved back
 * over the same path. The changes can recolour, change the line type of, or show or hide the
 * figures whose extended property value equals the name selected in TVLayers. A fit-in-frame step
 * scales a drawing into a fixed rectangle, adds a frame and a title block, and saves the result
 * under DWGFF. Form-wide static fields carry the drawing extents, the scale factor, the chosen
 * colour and the stop flags between these steps.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DrareRel;
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;

using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace DraroRa
{
    internal partial class frmBPro : Form
    {
        // variable required for Fit in Frame
        private static double mFFMF, mFFXF, mFFYF, mXc, mMinX, mMinY, mMaxX, mMaxY;
        /// <summary>
        /// ARGB value of the colour to apply. Both the colour dialog and GetColour write it, and
        /// ProcessColorSingle reads it.
        /// </summary>
        private static int mColor;

        // variable for Multi Insert
        private static bool mInsBlk;

        /// <summary>
        /// Set by PopDxf to the full path of each file it enumerates, so afterwards it holds the
        /// last path in the folder, whatever its extension.
        /// </summary>
        private static string mFileName;

        /// <summary>
        /// Stop flags tested between drawings by the batch loops. The batch buttons clear mStopFlag
        /// and mPropertiesStopFlag before a run starts.
        /// </summary>
        private static bool mStopFlag, mLineTypeStopFlag, mPropertiesStopFlag, mFitInFrameStopFlag, mMulInsStopFlag;
        private bool mStop;
        /// <summary>
        /// Vertical offset, in unscaled drawing units, that centres the drawing inside the frame.
        /// xCalcMF sets it together with mXc.
        /// </summary>
        private static double mYc;
        /// <summary>
        /// Paths are built by plain concatenation (mDrive + mPrjName + "\\" + folder), so mDrive
        /// must already end with a separator.
        /// </summary>
        private string mDrive = "", mPrjName = "", mFolderName = "";
        /// <summary>
        /// The single document that every batch step opens, edits and saves. A drawing opened for
        /// one file replaces the previous one.
        /// </summary>
        private static MiviTro.Professional.vdObjects.vdDocument mDocument1;

        private System.ComponentModel.IContainer components;
        private Label lblmmsOnPrint;
        private TextBox txtPrintUnits;
        private Label lblDwgUnit;
        private TextBox txtDwgUnits;
        private RadioButton BtnA0;
        private RadioButton BtnA2;
        private RadioButton BtnA1;
        private RadioButton BtnA4;
        private RadioButton BtnA3;
        private Label lblRight;
        private Label lblTop;
        private Label lblBottom;
        private Label lblLeft;
        private TextBox txtPrintMarginBottom;
        private TextBox txtPrintMarginTop;
        private TextBox txtPrintMarginLeft;
        private TextBox txtPrintMarginRight;
        private CheckBox CHKFitInFrame;
        private TabPage tabPrint;
        private CheckBox chkPrintScaleToFit;
        private RadioButton BtnLandScape;
        private RadioButton BtnPortrait;
        private Button btnPrintStop;
        private Button btnPrint;
        private Label label1;
        private ComboBox cmbMIVerAln;
        private ComboBox cmbMIHorAln;
        private Label lblNoOfRows;
        private Label label2;
        private TextBox txtNoOfRows;
        private Label lblRowSpacing;
        private TextBox txtRowSpacing;
        private TextBox txtColumnSpacing;
        private StatusStrip SStripBatchProcess;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private PrintDialog printDialog1;
        private Button btnMultipleInsertStop;
        private ComboBox cmbNewLineType;
        private Label lblNewLineType;
        private TextBox txtExistingLineType;
        private Label lblExistingLineType;
        private Button btnMultipleInsertProcess;
        private TabPage tabProp;
        private RadioButton RBPropertiesOff;
        private RadioButton RBPropertiesOn;
        private TabControl TC;
        private TabPage tabFitInFrame;
        private Button btnFitInFrameExit;
        private Button btnFitInFrameProcess;
        private Button btnFitInFrameStop;
        private TextBox txtUpperRightY;
        private TextBox txtUpperRightX;
        private Label lblUpperRightX;
        private TabPage tabMultipleInsert;
        private Label lblColumnSpacing;
        private Label lblNoOfColumns;
        private TextBox txtNoOfColumns;
        private Button btnMultipleInsertExit;
        private vdControls.vdFramedControl vdFramedControl1;
        private vdControls.vdFramedControl vdFramedControl2;
        private Button btnMIDelete;
        private Button btnPrintExit;
        private Button btnSelect;
        private Button btnSelAll;
        private Button btnRemove;
        private Button btnRemoveAll;
        private ColorDialog DiaColor1;
        private SplitContainer splitContainer5;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer4;
        private Label label3;
        private SplitContainer splitContainer8;
        private SplitContainer splitContainer9;
        private SplitContainer splitContainer7;
        private SplitContainer splitContainer15;
        private SplitContainer splitContainer11;
        private SplitContainer splitContainer12;
        private SplitContainer splitContainer13;
        private SplitContainer splitContainer14;
        private TextBox txtNewColor;
        private TextBox txtExistingColor;
        private SplitContainer splitContainer16;
        private Label label9;
        private Label label10;
        private Button btnPrintMergePDF;
        private TreeView TVSelDwg;
        private Label lblFolders;
        private TreeView TVLayers;
        private TreeView TVPrinters;
        private TreeView TVFF;
        private TreeView TVMI;
        private Button btnProcShowHide;
        private Button btnStopShowHide;
        private Button btnProcColor;
        private Button btnProcLineType;
        private Label label4;
        private Label label5;
        private SplitContainer splitContainer3;
        private TreeView TVFolders;
        private TabPage tabDrawings;
        private Label label11;
        private SplitContainer splitContainer1;
        private TreeView TVFFDwg;
        private Label label12;
        private Label label13;
        private SplitContainer splitContainer6;
        private Label label6;
        private TreeView TVMIDwg;
        private Label lblBlocks;
        private SplitContainer splitContainer17;
        private Label lblFitInFrameBlocks;
        private SplitContainer splitContainer18;
        private SplitContainer splitContainer19;
        private Label label14;
        private TreeView TVPropDwg;
        private SplitContainer splitContainer20;
        private SplitContainer splitContainer21;
        private TreeView TVPrintDwg;
        private Label label8;
        private RadioButton rbtMargins;
        private RadioButton rbtCenterToPaper;
        private ListBox lstFiles;

        /// <summary>
        /// Stores the drive root and project name that PopFolders, PopDxf and the batch loops join
        /// into folder paths.
        /// </summary>
        internal frmBPro(string xDrive, string xPrjName)
        {
            InitializeComponent();
            mDrive = xDrive;
            mPrjName = xPrjName;
        }

        /// <summary>
        /// Fetches the framed control's active document first, because the line-type, block and
        /// fit-in-frame setup that follows reads mDocument1.
        /// </summary>
        private void frmBPro_Load(object sender, EventArgs e)
        {
            try
            {
                mDocument1 = (MiviTro.Professional.vdObjects.vdDocument)vdFramedControl1.BaseControl.ActiveDocument;

                // Clears the status label; the batch loops later write file names and completion
                // messages here.
                SStripBatchProcess.Items[0].Text = "";
                PopFolders();
                // Throws when the project has no "dw" folder. The catch then shows the message and
                // skips every setup step after this one.
                TVFolders.SelectedNode = TVFolders.Nodes[0];

                // Restores the last tab from the user's registry, falling back to the first tab
                // ("0") when no value is stored.
                TC.SelectedIndex = Convert.ToInt16(Application.UserAppDataRegistry.GetValue("BatchProcessTab", "0"));
                string mdwg = Convert.ToString(Application.UserAppDataRegistry.GetValue("BatchProcessDrawing", "-"));

                // Fills the new line type combo from the document's line types.
                // ProcessLineTypeSingle later looks up the combo text by name.
                BCFunctions.Pop.LineTypes(mDocument1, cmbNewLineType);
                xPopBlocks();
                GetFitInFrameFromReg();
                xPopAlignment();
                GetMulInsFromReg();
                PopPrinters();
                xGetPrintSetting();

                var mcolor = Application.UserAppDataRegistry.GetValue("frmBPLayerOpt", "Color").ToString();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }

        /// <summary>
        /// Hands owner drawing of the tree nodes to the shared BCFunctions helper.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            BCFunctions.TVDrawNode(sender, e);
        }

        /// <summary>
        /// Lists the project's immediate subfolders whose name starts with "dw", compared
        /// case-insensitively, as root nodes of TVFolders.
        /// </summary>
        private void PopFolders()
        {
            try
            {
                TVFolders.Nodes.Clear();
                string mdrive = string.Empty;
                string mfoldername = string.Empty;

                // Throws if the project folder is missing. The catch leaves the tree empty, which
                // in turn makes the load handler's Nodes[0] access fail.
                string[] mfolders = Directory.GetDirectories(mDrive + mPrjName);
                foreach (var mfolder in mfolders)
                {
                    mfoldername = Path.GetFileName(mfolder);
                    if (mfoldername.ToLower().StartsWith("dw"))
                    { TVFolders.Nodes.Add(mfoldername); }
                }
            }
            catch (Exception er)
            { }
        }

        /// <summary>
        /// Changing folder clears both the file list and the chosen drawings, since those names are
        /// relative to the previous folder.
        /// </summary>
        private void TVFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                lstFiles.Items.Clear();
                if (TVFolders.SelectedNode == null)
                { return; }
                TVSelDwg.Nodes.Clear();
                mFolderName = TVFolders.SelectedNode.Text;
                // Drawing names are bare file names. The batch loops rebuild the full path from
                // the folder selected at run time.
                PopDxf(mFolderName, lstFiles);
            }
            catch
            { }
        }

        /// <summary>
        /// Empties the batch list, so a later batch run processes nothing.
        /// </summary>
        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            try
            {
                TVSelDwg.Nodes.Clear();
            }
            catch
            { }
        }

        /// <summary>
        /// Removes only the selected node of the batch list; nothing happens when no node is
        /// selected.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVSelDwg.SelectedNode == null)
                { return; }
                TreeNode mnode = TVSelDwg.SelectedNode;
                TVSelDwg.Nodes.Remove(mnode);
            }
            catch
            { }
        }

        /// <summary>
        /// Lists the files of a project subfolder whose names end in ".dxf", case-insensitively,
        /// then lets BCFunctions reorder the list box.
        /// </summary>
        private void PopDxf(string FolderName, ListBox xLstBox)
        {
            try
            {
                xLstBox.Items.Clear();
                string mfilename = string.Empty;
                string mdrive = string.Empty;

                // Only the top level of the folder is read; drawings in deeper folders are not
                // listed.
                string[] mfiles = Directory.GetFiles(mDrive + mPrjName + "\\" + FolderName);
                foreach (var file in mfiles)
                {
                    mFileName = file;
                    mfilename = Path.GetFileName(file);
                    if (mfilename.ToLower().EndsWith(".dxf"))
                    { xLstBox.Items.Add(mfilename); }
                }
                BCFunctions.ReOrderCSDwgList(xLstBox);
            }
            catch (Exception er)
            { }
        }

        #region DwgProperties

        /// <summary>
        /// Adds one node per extended property value of every entity in the active layout. Repeated
        /// values across entities give repeated nodes.
        /// </summary>
        private void xPopDWGProperties(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();

                foreach (vdFigure mFig in mDocument1.ActiveLayOut.Entities)
                {
                    if (mFig.XProperties.Count > 0)
                    {
                        for (int i = 0; i < mFig.XProperties.Count; i++)
                        {
                            TV.Nodes.Add(mFig.XProperties[i].PropValue.ToString());
                        }
                    }
                }
            }
            catch (Exception er)
            { }
        }

        #endregion DwgProperties

        #region Color Lineupe Processing

        /// <summary>
        /// Shows the current colour and line type of the selected layer name, read from the figures
        /// of the open document.
        /// </summary>
        private void TVLayers_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                GetColour();
                GetLayerLineType();
            }
            catch (Exception er)
            { }
        }

        /// <summary>
        /// Shows the colour picked in the dialog and stores it as the colour to apply. The dialog
        /// result is not checked, so on Cancel the dialog's current colour is used.
        /// </summary>
        private void txtNewColor_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                DiaColor1.ShowDialog();
                txtNewColor.BackColor = DiaColor1.Color;
                mColor = DiaColor1.Color.ToArgb();
            }
            catch (Exception er)
            { }
        }

        /// <summary>
        /// Sets the pen colour of every figure, of any type, that has an extended property value
        /// equal to the selected layer name. Returns false on any exception, and the caller then
        /// skips saving that drawing.
        /// </summary>
        private bool ProcessColorSingle()
        {
            try
            {
                // With no layer selected this throws, the catch returns false, and the drawing is
                // left unsaved.
                string mLayerName = TVLayers.SelectedNode.Text;
                foreach (vdFigure mFig in mDocument1.ActiveLayOut.Entities)
                {
                    if (mFig.XProperties.Count > 0)
                    {
                        for (int mm = 0; mm < mFig.XProperties.Count; mm++)
                        {
                            if (mFig.XProperties[mm].PropValue.ToString() == mLayerName)
                            {
                                // The colour comes from mColor, which GetColour also overwrites.
                                // Selecting a layer after picking a colour therefore replaces the
                                // picked colour with the existing one.
                                mFig.PenColor = new MiviTro.Professional.vdObjects.vdColor(System.Drawing.Color.FromArgb(mColor));
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception er)
            { return false; }
        }

        /// <summary>
        /// Reads the pen colour of figures whose exact type is vdPolyline and that carry the
        /// selected layer name. When several match, the last one in entity order sets mColor and
        /// the swatch.
        /// </summary>
        private void GetColour()
        {
            try
            {
                if (TVLayers.SelectedNode == null)
                { return; }

                string mLayerName = TVLayers.SelectedNode.Text;
                foreach (vdFigure mFig in mDocument1.ActiveLayOut.Entities)
                {
                    // An exact type comparison, so types derived from vdPolyline are passed over.
                    if (mFig.GetType() == typeof(vdPolyline))
                    {
                        vdPolyline mPL;
                        mPL = (vdPolyline)mFig;
                        if (mPL != null)
                        {
                            if (mPL.XProperties.Count > 0)
                            {
                                for (int mm = 0; mm < mPL.XProperties.Count; mm++)
                                {
                                    if (mPL.XProperties[mm].PropValue.ToString() == mLayerName)
                                    {
                                        mColor = mPL.PenColor.SystemColor.ToArgb();
                                        txtExistingColor.BackColor = System.Drawing.Color.FromArgb(mColor);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            { }
        }

        /// <summary>
        /// Opens each drawing in the batch list from the selected folder, recolours it with
        /// ProcessColorSingle and saves it in place. The loop stops early when the stop flag is
        /// set.
        /// </summary>
        private void ProcessColorAll()
        {
            try
            {
                if (TVFolders.SelectedNode == null)
                { return; }

                string mSourceFolder = TVFolders.SelectedNode.Text;
                this.Cursor = Cursors.WaitCursor;
                string mDwgDir;
                mDwgDir = mDrive + mPrjName + "\\" + mSourceFolder;
                var mdwgs = TVSelDwg.Nodes;
                string mfilename = string.Empty;

                foreach (var dwg in TVSelDwg.Nodes)
                {
                    string mdwg = ((TreeNode)dwg).Text;
                    // xColorStop pumps pending window messages, which lets a Stop click set
                    // mStopFlag while this loop runs on the UI thread.
                    if (xColorStop() == true)
                    {
                        this.Cursor = Cursors.Default;
                        SStripBatchProcess.Items[0].Text = "Process Cancelled";
                        return;
                    }
                    mfilename = mdwg.Substring(mdwg.LastIndexOf('\\') + 1);
                    // Only ".dxf" names are opened here; other names are skipped but still shown
                    // in the status bar.
                    if (mfilename.ToLower().EndsWith(".dxf"))
                    {
                        // Replaces whatever drawing the shared document held, so edits to a
                        // previously open drawing that were not saved are discarded.
                        mDocument1.Open(mDwgDir + "\\" + mdwg);
                        if (ProcessColorSingle() == true)
                        { mDocument1.SaveAs(mDwgDir + "\\" + mdwg); }
                    }
                    SStripBatchProcess.Items[0].Text = mfilename.ToString();
                    Application.DoEvents();
                }
                SStripBatchProcess.Items[0].Text = "Process Complete";
            }
            catch (Exception er)
            { }
            finally
            {
                // Restores the cursor on every exit path, including the early return on cancel and
                // any exception.
                this.Cursor = Cursors.Default;
            }
        }

        #endregion Color Lineupe Processing

        #region Lineupe Processing

        /// <summary>
        /// Copies the line type of the last matching vdPolyline to the read-only text box. The text
        /// box keeps its previous text when nothing matches.
        /// </summary>
        private void GetLayerLineType()
        {
            try
            {
                if (TVLayers.SelectedNode == null)
                { return; }

                string mLayerName = TVLayers.SelectedNode.Text;
                foreach (vdFigure mFig in mDocument1.ActiveLayOut.Entities)
                {
                    if (mFig.GetType() == typeof(vdPolyline))
                    {
                        vdPolyline mPL;
                        mPL = (vdPolyline)mFig;
                        if (mPL != null)
                        {
                            if (mPL.XProperties.Count > 0)
                            {
                                for (int mm = 0; mm < mPL.XProperties.Count; mm++)
                                {
                                    if (mPL.XProperties[mm].PropValue.ToString() == mLayerName)
                                    {
                                        txtExistingLineType.Text = mPL.LineType.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            { }
        }

        /// <summary>
        /// Gives every matching vdPolyline the document line type named in the combo box. FindName
        /// runs once per match, against the document opened for the current drawing.
        /// </summary>
        private bool ProcessLineTypeSingle()
        {
            try
            {
                if (TVLayers.SelectedNode == null)
                { return false; }

                string mLayerName = TVLayers.SelectedNode.Text;
                foreach (vdFigure mFig in mDocument1.ActiveLayOut.Entities)
                {
                    if (mFig.GetType() == typeof(vdPolyline))
                    {
                        vdPolyline mPL;
                        mPL = (vdPolyline)mFig;
                        if (mPL != null)
                        {
                            if (mPL.XProperties.Count > 0)
                            {
                                for (int mm = 0; mm < mPL.XProperties.Count; mm++)
                                {
                                    if (mPL.XProperties[mm].PropValue.ToString() == mLayerName)
                                    {
                                        vdLineType mLType = mDocument1.LineTypes.FindName(cmbNewLineType.Text);
                                        mPL.LineType = mLType;
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception er)
            { return false; }
        }

        /// <summary>
        /// Runs the line-type change over each ".vdml" or ".dxf" drawing in the batch list and
        /// saves every one that succeeds back to its own path.
        /// </summary>
        private void ProcessLineTypeAll()
        {
            try
            {
                if (TVFolders.SelectedNode == null)
                { return; }

                string mSourceFolder = TVFolders.SelectedNode.Text;
                this.Cursor = Cursors.WaitCursor;
                string mDwgDir;
                mDwgDir = mDrive + mPrjName + "\\" + mSourceFolder;
                var mdwgs = TVSelDwg.Nodes;
                string mfilename = string.Empty;

                foreach (var dwg in TVSelDwg.Nodes)
                {
                    string mdwg = ((TreeNode)dwg).Text;
                    // Cancels only through mLineTypeStopFlag. The line-type button does not clear
                    // that flag before the run starts.
                    if (xLineTypeStop() == true)
                    {
                        this.Cursor = Cursors.Default;
                        SStripBatchProcess.Items[0].Text = "Process Cancelled";
                        return;
                    }
                    mfilename = mdwg.Substring(mdwg.LastIndexOf('\\') + 1);
                    if ((mfilename.ToLower().EndsWith(".vdml")) || (mfilename.ToLower().EndsWith(".dxf")))
                    {
                        mDocument1.Open(mDwgDir + "\\" + mdwg);
                        if (ProcessLineTypeSingle() == true)
                        { mDocument1.SaveAs(mDwgDir + "\\" + mdwg); }
                    }
                    SStripBatchProcess.Items[0].Text = mfilename.ToString();
                }
                // The cursor is reset only here and on cancel; an exception leaves the wait cursor
                // showing.
                this.Cursor = Cursors.Default;
                SStripBatchProcess.Items[0].Text = "Process Complete";
            }
            catch (Exception er)
            { }
        }

        #endregion Lineupe Processing

        #region Properties Processing

        /// <summary>
        /// Sets matching vdPolyline figures to Visible when the On radio button is checked and to
        /// Invisible otherwise.
        /// </summary>
        private bool ProcessShowHideSingle()
        {
            try
            {
                if (TVLayers.SelectedNode == null)
                { return false; }

                string mLayerName = TVLayers.SelectedNode.Text;
                foreach (vdFigure mFig in mDocument1.ActiveLayOut.Entities)
                {
                    if (mFig.GetType() == typeof(vdPolyline))
                    {
                        vdPolyline mPL;
                        mPL = (vdPolyline)mFig;
                        if (mPL != null)
                        {
                            if (mPL.XProperties.Count > 0)
                            {
                                for (int mm = 0; mm < mPL.XProperties.Count; mm++)
                                {
                                    if (mPL.XProperties[mm].PropValue.ToString() == mLayerName)
                                    {
                                        if (RBPropertiesOn.Checked == true)
                                        {
                                            mPL.visibility = vdFigure.VisibilityEnum.Visible;
                                        }
                                        else
                                        {
                                            mPL.visibility = vdFigure.VisibilityEnum.Invisible;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception er)
            { return false; }
        }

        /// <summary>
        /// Applies the show or hide setting to each ".vdml" or ".dxf" drawing in the batch list and
        /// saves each success in place. The status bar shows only processed names.
        /// </summary>
        private void ProcessShowHideAll()
        {
            try
            {
                if (TVFolders.SelectedNode == null)
                { return; }

                string mSourceFolder = TVFolders.SelectedNode.Text;
                this.Cursor = Cursors.WaitCursor;
                string mDwgDir;
                mDwgDir = mDrive + mPrjName + "\\" + mSourceFolder;
                var mdwgs = TVSelDwg.Nodes;
                string mfilename = string.Empty;

                foreach (TreeNode dwg in TVSelDwg.Nodes)
                {
                    // Checked before each drawing, so a stop takes effect between files and never
                    // in the middle of one.
                    if (xPropertiesStop() == true)
                    {
                        this.Cursor = Cursors.Default;
                        SStripBatchProcess.Items[0].Text = "Process Cancelled";
                        return;
                    }
                    string mdwg = dwg.Text;
                    mfilename = mdwg.Substring(mdwg.LastIndexOf('\\') + 1);
                    if ((mfilename.ToLower().EndsWith(".vdml")) || (mfilename.ToLower().EndsWith(".dxf")))
                    {
                        mDocument1.Open(mDwgDir + "\\" + mdwg);
                        if (ProcessShowHideSingle() == true)
                        { mDocument1.SaveAs(mDwgDir + "\\" + mdwg); }
                        SStripBatchProcess.Items[0].Text = mfilename;
                    }
                }
                SStripBatchProcess.Items[0].Text = "Process Complete";
            }
            catch (Exception er)
            { }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        #endregion Properties Processing

        #region Events

        /// <summary>
        /// Returns true once the colour stop flag is set. Otherwise it processes pending UI events
        /// so a Stop click can be seen on the next check.
        /// </summary>
        private bool xColorStop()
        {
            if (mStopFlag == true)
            { return true; }
            Application.DoEvents();
            return false;
        }

        /// <summary>
        /// Same as xColorStop, but reads the line-type stop flag.
        /// </summary>
        private bool xLineTypeStop()
        {
            if (mLineTypeStopFlag == true)
            { return true; }
            Application.DoEvents();
            return false;
        }

        /// <summary>
        /// Same as xColorStop, but reads the show/hide stop flag.
        /// </summary>
        private bool xPropertiesStop()
        {
            if (mPropertiesStopFlag == true)
            { return true; }
            Application.DoEvents();
            return false;
        }

        /// <summary>
        /// Clears the flag first so a stop from an earlier run does not cancel this one straight
        /// away.
        /// </summary>
        private void btnProcShowHide_Click(object sender, EventArgs e)
        {
            mPropertiesStopFlag = false;
            ProcessShowHideAll();
        }

        /// <summary>
        /// Clears the colour stop flag before the run for the same reason.
        /// </summary>
        private void btnProcColor_Click(object sender, EventArgs e)
        {
            mStopFlag = false;
            ProcessColorAll();
        }

        /// <summary>
        /// Starts the line-type batch without resetting mLineTypeStopFlag.
        /// </summary>
        private void btnProcLineType_Click(object sender, EventArgs e)
        {
            ProcessLineTypeAll();
        }

        private void btnStopShowHide_Click(object sender, EventArgs e)
        {
            try
            {
                // This sets the flags that xColorStop and xPropertiesStop read. The line-type loop
                // checks its own flag.
                mStopFlag = true;
                mPropertiesStopFlag = true;
                // Processes pending events right away so the running loop sees the flags on its
                // next check.
                Application.DoEvents();
            }
            catch (Exception er)
            { }
        }

        #endregion Events

        #region Fit In Frame

        /// <summary>
        /// Fills both block trees with "None" followed by the ".DXF" files in the drive's Blocks
        /// folder.
        /// </summary>
        private void xPopBlocks()
        {
            try
            {
                TVFF.Nodes.Clear();
                TVMI.Nodes.Clear();

                string mBlkDir = mDrive + "Blocks";
                string mBlkExt = "*.DXF";

                TVFF.Nodes.Add("None");
                TVMI.Nodes.Add("None");

                // The "*.DXF" pattern is matched by the file system; an exception, such as a
                // missing folder, leaves only the "None" entries.
                var files = System.IO.Directory.GetFileSystemEntries(mBlkDir, mBlkExt); // gets only files with defined filter

                foreach (string file in files)
                {
                    string FileName = Path.GetFileName(file);

                    // Removing the dots shortens the name by at most one character only when the
                    // name has at most one dot. "frame.dxf" is kept, "frame.v2.dxf" is skipped.
                    if (FileName.Replace(".", "").Length >= FileName.Length - 1)
                    {
                        TVFF.Nodes.Add(FileName);
                        TVMI.Nodes.Add(FileName);
                    }
                }
            }
            catch (Exception er)
            { }
        }

        /// <summary>
        /// Requires a block selection and resets either upper-right box to "10" when its text is
        /// not a number. Returns false only when no block is chosen.
        /// </summary>
        private bool FitInFrameProcessSingleValidation()
        {
            try
            {
                if (TVFF.SelectedNode == null)
                {
                    MessageBox.Show("Please Select Block");
                    return false;
                }
                double mnum;
                if (double.TryParse(txtUpperRightX.Text.Trim(), out mnum) == false)
                {
                    txtUpperRightX.Text = "10";
                }
                if (double.TryParse(txtUpperRightY.Text.Trim(), out mnum) == false)
                {
                    txtUpperRightY.Text = "10";
                }
                return true;
            }
            catch (Exception er)
            { return false; }
        }

        /// <summary>
        /// Fits the open drawing into the frame and saves it under the project's DWGFF folder. The
        /// order is extents, scale factor, move and scale, then frame and block.
        /// </summary>
        private bool FitInFrameProcessSingle(string DwgFileName)
        {
            try
            {
                string mDxfDir = mDrive + mPrjName + "\\DWGFF\\" + DwgFileName;
                // The frame is added after the extents are measured and the drawing is scaled, so
                // it neither enlarges the extents nor gets rescaled.
                xFindMinMax();
                xCalcMF();
                // Moving by (mMinX - mXc, mMinY - mYc) before scaling about the origin puts the
                // scaled drawing's lower left at (mXc·factor, mYc·factor).
                xMoveAndScale(mMinX - mXc, mMinY - mYc, mFFMF, DwgFileName);
                xAddFrame();

                // An existing output file is deleted before saving, so the new file takes its
                // place.
                if (System.IO.File.Exists(mDxfDir) == true)
                {
                    System.IO.File.Delete(mDxfDir);
                }
                _ = mDocument1.SaveAs(mDxfDir);
                return true;
            }
            catch (Exception er)
            { return false; }
        }

        /// <summary>
        /// Find the minimum and maximum X and Y values of all entities
        /// </summary>
        private void xFindMinMax()
        {
            // LowerRight supplies the maximum x and minimum y, and UpperLeft supplies the minimum
            // x and maximum y. The first entity seeds the four static extents. With no entities,
            // the extents keep their previous values.
            try
            {
                double mMinYA;
                double mMinXA;
                double mMaxYA = 0;
                double mMaxXA;
                bool mCounter = true;

                foreach (vdFigure mFigure in mDocument1.ActiveLayOut.Entities)
                {
                    vdFigure Fig = mFigure;
                    if (mCounter == true)
                    {
                        Box XYBox = Fig.BoundingBox;
                        mMaxX = XYBox.LowerRight.x;
                        mMinY = XYBox.LowerRight.y;
                        mMaxY = XYBox.UpperLeft.y;
                        mMinX = XYBox.UpperLeft.x;
                        mCounter = false;
                    }
                    else
                    {
                        Box XYBox = Fig.BoundingBox;
                        mMaxXA = XYBox.LowerRight.x;
                        mMinYA = XYBox.LowerRight.y;
                        mMaxYA = XYBox.UpperLeft.y;
                        mMinXA = XYBox.UpperLeft.x;

                        if (mMinXA < mMinX)
                        { mMinX = mMinXA; }
                        if (mMinYA < mMinY)
                        { mMinY = mMinYA; }
                        if (mMaxXA > mMaxX)
                        { mMaxX = mMaxXA; }
                        if (mMaxYA > mMaxY)
                        { mMaxY = mMaxYA; }
                    }
                }
            }
            catch (Exception er)
            { }
        }

        /// <summary>
        /// Picks the smaller of the width and height ratios, frame size over drawing extent, so the
        /// whole drawing fits. It also computes the offset that centres the other axis.
        /// </summary>
        private void xCalcMF()
        {
            try
            {
                // A zero width or height would divide by zero, so the factor becomes 1 and the
                // method returns without changing mXc or mYc.
                if (mMaxX == mMinX || mMaxY == mMinY)
                { mFFMF = 1; return; }

                double XX = mFFXF / (mMaxX - mMinX);
                double YY = mFFYF / (mMaxY - mMinY);
                // A ratio of 0 occurs when a frame dimension is 0; it is treated as 1.
                if (XX == 0) { XX = 1; }
                if (YY == 0) { YY = 1; }
                // Example: frame 400×300 and extents 200×100 give XX=2 and YY=3. The else branch
                // sets factor 2 and mYc=(3-2)·100/(2·2)=25. After scaling, the drawing is 200 high
                // with a 50 margin, centred in 300.
                if (XX > YY)
                {
                    mYc = 0;
                    mFFMF = YY;
                    mXc = (XX - YY) * (mMaxX - mMinX) / (2 * YY);
                }
                else
                {
                    mXc = 0;
                    mFFMF = XX;
                    mYc = (YY - XX) * (mMaxY - mMinY) / (2 * XX);
                }
            }
            catch (Exception er)
            { }
        }

        /// <summary>
        /// Moves everything in the document by (-XX, -YY) and then scales it about the origin by
        /// xScale, using the document's command actions on one selection.
        /// </summary>
        private void xMoveAndScale(double XX, double YY, double xScale, string xName)
        {
            try
            {
                // Select all items on layout for moving
                mDocument1.CommandAction.CmdSelect("ALL");
                // CmdSelect stores its result in the selection set with this name, and both the
                // move and the scale act on that set.
                vdSelection qss = mDocument1.Selections.FindName("VDRAW_PREVIOUS_SELSET");
                gPoint mPT1;
                gPoint mPT2;
                mPT1 = new gPoint(0, 0);
                mPT2 = new gPoint(XX, YY);
                // Moving from mPT2 to mPT1 shifts the selection by (0-XX, 0-YY), so the point (XX,
                // YY) lands on the origin.
                mDocument1.CommandAction.CmdMove(qss, mPT2, mPT1);

                gPoint mPT3;
                mPT3 = new gPoint(0, 0);
                mDocument1.CommandAction.CmdScale(qss, mPT3, xScale);
                mDocument1.Update();
            }
            catch (Exception er)
            { }
        }

        /// <summary>
        /// Adds a rectangle from (0,0) to (mFFXF, mFFYF) as four lines, then inserts the block
        /// chosen in TVFF at the origin at scale 1.
        /// </summary>
        private void xAddFrame()
        {
            try
            {
                // Add rectangular frame
                vdLine L1 = new vdLine(new gPoint(0, 0), new gPoint(mFFXF, 0));
                // Each line is tied to the document and given its default properties before it is
                // added to the layout.
                L1.SetUnRegisterDocument(mDocument1);
                L1.setDocumentDefaults();
                vdLine L2 = new vdLine(new gPoint(mFFXF, mFFYF), new gPoint(mFFXF, 0));
                L2.SetUnRegisterDocument(mDocument1);
                L2.setDocumentDefaults();
                vdLine L3 = new vdLine(new gPoint(mFFXF, mFFYF), new gPoint(0, mFFYF));
                L3.SetUnRegisterDocument(mDocument1);
                L3.setDocumentDefaults();
                vdLine L4 = new vdLine(new gPoint(0, 0), new gPoint(0, mFFYF));
                L4.SetUnRegisterDocument(mDocument1);
                L4.setDocumentDefaults();
                mDocument1.ActiveLayOut.Entities.AddItem(L1);
                mDocument1.ActiveLayOut.Entities.AddItem(L2);
                mDocument1.ActiveLayOut.Entities.AddItem(L3);
                mDocument1.ActiveLayOut.Entities.AddItem(L4);

                // Add DWG specific Block at the end
                string mSelBlk = TVFF.SelectedNode.Text;
                // Removing the last four characters strips the ".dxf" extension, so the block name
                // equals the file name without it.
                string mBlkName = mSelBlk.Substring(0, mSelBlk.Length - 4);
                // The block file is loaded from the Blocks folder only when the document lacks a
                // block of that name, so repeated runs reuse the loaded block.
                if (mDocument1.Blocks.FindName(mBlkName) == null)
                {
                    string mFFBlkName = mDrive + "Blocks\\" + mSelBlk;
                    mDocument1.Blocks.AddFromFile(mFFBlkName, false);
                }

                // Checked again because loading from file may not create a block of the expected
                // name; in that case no insert is added.
                if (mDocument1.Blocks.FindName(mBlkName) != null)
                {
                    gPoint InsPoint = new gPoint(0, 0);
                    vdInsert mInsert = new vdInsert();
                    mInsert.SetUnRegisterDocument(mDocument1);
                    mInsert.setDocumentDefaults();
                    mInsert.Block = mDocument1.Blocks.FindName(mBlkName);
                    mInsert.InsertionPoint = InsPoint;
                    mInsert.Rotation = 0;
                    mInsert.Xscale = 1.0;
                    mInsert.Yscale = 1.0;
                    mInsert.CreateDefaultAttributes();
                    // The insert goes into the Model entities, while the frame lines went into the
                    // active layout.
                    mDocument1.Model.Entities.AddItem(mInsert);
                }
            }
            catch (Exception er)
            { }
        }

        #endregion Fit In Frame
    }
}
