/*
 * Builds and runs stored command scripts against the current project from a single window. The
 * left tree lists commands keyed by a three-digit group id plus a three-digit command id. Picking
 * a command relabels and shows up to four parameter boxes (DS2 to DS5), and double-clicking a box
 * fills it from a file picker, a selection dialog whose choice comes back through CQBVar.KX, or a
 * fixed toggle. Adding a step validates the boxes, then stores the command and the box texts in
 * KXScripts under the script's three-character id; selecting a stored step loads them back. Auto
 * RUN takes the selected script's six-character records in order, sends each to an AR handler by
 * command-id prefix, asks whether to go on after a failure, and polls a static stop flag between
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DaldaDex;
using DrareRel;


namespace DaldaDex
{
    public class frmKXAutoRunScript : Form
    {
        class ListItem
        {
            public int No;
            public string Name = "";
            private ListItem(int _No, string _Name)
            {
                No = _No;
                Name = _Name;
            }

        }

        /// <summary>
        /// Scratch values for GetFileName: the picked file name, its length, and the index where
        /// its last four characters (the extension) begin.
        /// </summary>
        private static string xFileName;
        private static int xTCount;
        private static int xSI;
        /// <summary>
        /// Filled by the Load handler: the name of level number 102101, and the name of the type
        /// with id 1. The type name stays "0" when that type lookup comes back null.
        /// </summary>
        private static string mDefaultLvName;
        private static string mDefaultTypeName;
        /// <summary>
        /// Chainage window set by CheckForStretches at the start of every Auto RUN and passed to
        /// the VData import. As static doubles they hold 0 until a run sets them.
        /// </summary>
        private static double mCHFrom;
        private static double mCHTo;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabPage tabDefineExecuteScript;
        private System.Windows.Forms.TextBox txtAutoKXNotes;
        private System.Windows.Forms.Label lblDS5;
        private System.Windows.Forms.TextBox txtAutoKXDS5;
        private System.Windows.Forms.TreeView TVAutoKXCommands;
        private System.Windows.Forms.TreeView TVAutoKXScript;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnAutoRun;
        private System.Windows.Forms.Label lblAutoKXScripts;
        private System.Windows.Forms.Button btnDefineScriptClose;
        private System.Windows.Forms.Button btnAutoKXSeqDown;
        private System.Windows.Forms.Button btnAutoKXSeqUp;
        private System.Windows.Forms.Button btnAutoKXDeleteScript;
        private System.Windows.Forms.Button btnAutoKXAddScript;
        private System.Windows.Forms.Button btnNewScripts;
        private System.Windows.Forms.Button btnDeleteScripts;
        private System.Windows.Forms.Label lblAutoKXCommand;
        private System.Windows.Forms.TextBox txtAutoKXDS4;
        private System.Windows.Forms.Label lblDS3;
        private System.Windows.Forms.Label lblDS4;
        private System.Windows.Forms.TextBox txtAutoKXDS3;
        private System.Windows.Forms.Label lblDS2;
        private System.Windows.Forms.TextBox txtAutoKXDS2;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.ToolStripStatusLabel SLblMessage;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.SplitContainer splitContainer7;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.SplitContainer splitContainer6;

        /// <summary>
        /// The document goes into the static mDocument. ARDwgCrossSection draws into it, so every
        /// instance draws into the document given to the most recently constructed form.
        /// </summary>
        public frmKXAutoRunScript(MiviTro.Professional.vdObjects.vdDocument xDocument)
        {
            InitializeComponent();
            mDocument = xDocument;
        }

        private void frmKXExportImport_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
        /// <summary>
        /// Loads the section data through KXCS.Deserialise(0), builds the fixed command tree, fills
        /// the script tree from KXScripts, and records the default level and type names. An
        /// exception ends these steps where it happens, with no message, so any later step such as
        /// the default names does not run.
        /// </summary>
        private void frmKXExportImport_Load(object sender, EventArgs e)
        {
            try
            {
                KXCS.Deserialise(0);
                PopCommandGroupKX();
                KXScripts.PopTV(TVAutoKXScript);
                KXLevel xLevel = KXLevels.GetByNo(102101);
                if (xLevel != null)
                {
                    mDefaultLvName = xLevel.xName;
                }
                KXType xType = new KXType();
                // GetById fills xType through its out parameter and replaces the instance created
                // above. The null check covers the case where that out value comes back null.
                KXTypes.GetById(1, out xType);
                mDefaultTypeName = "0";
                if (xType != null)
                {
                    mDefaultTypeName = xType.Name;
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Rebuilds the parameter panel for the picked command. All four boxes are emptied and
        /// hidden first, then the branch matching the command shows the boxes it needs and titles
        /// their labels. No selection, or a group node, leaves everything hidden. The handler also
        /// fires when TVAutoKXScript_AfterSelect selects a command in code, which is why that
        /// handler writes the boxes only after selecting.
        /// </summary>
        private void TVAutoRunCommands_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Clearing comes before the early returns, so clicking a group node also throws
                // away any values typed so far.
                txtAutoKXDS2.Text = "";
                txtAutoKXDS3.Text = "";
                txtAutoKXDS4.Text = "";
                txtAutoKXDS5.Text = "";
                xPopLabels(false, false, false, false, "", "", "", "");
                if (TVAutoKXCommands.SelectedNode == null)
                {
                    return;
                }
                // Group nodes carry the three-digit keys added in PopCommandGroupKX, and command
                // nodes carry six-digit keys, so a name length of 3 identifies a group.
                if (TVAutoKXCommands.SelectedNode.Name.Length == 3)
                {
                    return;
                }
                TreeNode mNode = TVAutoKXCommands.SelectedNode;
                // Level
                if (mNode.Name == "101101")
                { xPopLabels(true, true, true, false, "Level", "File", "Format", ""); }

                else if (mNode.Name == "101102")
                { xPopLabels(true, true, true, true, "Lv-Iniitial", "Lv-Final", "dx", "dy"); }

                else if (mNode.Name == "101103")
                { xPopLabels(true, true, true, true, "Lv-ToExtend", "Lv-Base", "SL-SIDE-Cut", "SL-SIDE-Fill"); }

                else if (mNode.Name == "101105")
                { xPopLabels(true, true, true, true, "Level 1", "Level 2", "Lv-Mixed", "Style"); }

                else if (mNode.Name == "Level-Remove-Spikes")
                { xPopLabels(true, true, false, false, "Level", "MaxSlope", "", ""); }

                else if (mNode.Name == "101106")
                { xPopLabels(true, true, false, false, "Level", "OffSet", "", ""); }

                else if (mNode.Name == "Level-Hide")
                { xPopLabels(true, false, false, false, "Level", "", "", ""); }

                else if (mNode.Name == "101109")
                { xPopLabels(true, false, false, false, "File", "", "", ""); }

                else if (mNode.Name == "101116")
                { xPopLabels(true, true, false, false, "Start CH", "Interval", "", ""); }

                else if (mNode.Name == "101117")
                { xPopLabels(false, false, false, false, "", "", "", ""); }

                else if (mNode.Name == "Level-Trim-Edge")
                { xPopLabels(true, true, true, false, "Lv-ToTrim", "Left/Right", "Dist", ""); }

                else if (mNode.Name == "Level-Trim-Toe")
                { xPopLabels(true, true, true, true, "Lv-ToTrim", "Left/Right", "Level-Toe", "Dist"); }

                else if (mNode.Name == "Level-Trim-Intersection")
                { xPopLabels(true, true, true, true, "Lv-ToTrim", "Left/Right", "Level-Int", "Style"); }

                else if (mNode.Name == "101113")
                { xPopLabels(true, false, false, false, "Level", "", "", ""); }

                else if (mNode.Name == "101114")
                { xPopLabels(true, true, false, false, "Level", "OS Dist", "", ""); }

                else if (mNode.Name == "101115")
                { xPopLabels(true, true, false, false, "Level", "OS Dist", "", ""); }

                // Parameters
                else if (mNode.Text == "Param-Defaults-Import")
                { xPopLabels(true, false, false, false, "File", "", "", ""); }

                else if (mNode.Text == "Param-VData-Import")
                { xPopLabels(true, false, false, false, "File", "", "", ""); }

                else if (mNode.Text == "Param-Fill-Blank")
                { xPopLabels(true, false, false, false, "Variable", "", "", ""); }

                else if (mNode.Text == "Param-Fill-Blank-All")
                { xPopLabels(false, false, false, false, "", "", "", ""); }

                else if (mNode.Text == "Param-LookUp-Import")
                { xPopLabels(true, true, false, false, "LookUp Table", "File", "", ""); }

                else if (mNode.Text == "Param-LDT-Pt-Code-OS")
                { xPopLabels(true, true, false, false, "Pts-Group", "Variable", "", ""); }

                else if (mNode.Text == "Param-LDT-Pt-Code-RL")
                { xPopLabels(true, true, false, false, "Pts-Group", "Variable", "", ""); }

                else if (mNode.Text == "Param-LDT-Alignments")
                { xPopLabels(true, true, false, false, "ALN", "Variable", "", ""); }

                else if (mNode.Text == "Param-LDT-Strings-RL")
                { xPopLabels(true, true, false, false, "String", "Variable", "", ""); }

                else if (mNode.Text == "Param-Constant-Update")
                { xPopLabels(true, true, false, false, "Variable", "Value", "", ""); }

                else if (mNode.Text == "Param-Delete")
                { xPopLabels(true, false, false, false, "Variable", "", "", ""); }

                else if (mNode.Text == "Param-Delete-All")
                { xPopLabels(false, false, false, false, "", "", "", ""); }

                // Alignment / Center Line 
                else if (mNode.Text == "CL-Bearing")
                { xPopLabels(true, false, false, false, "File", "", "", ""); }

                else if (mNode.Text == "CL-HlP")
                { xPopLabels(true, false, false, false, "File", "", "", ""); }

                else if (mNode.Text == "CL-XY")
                { xPopLabels(true, false, false, false, "File", "", "", ""); }

                else if (mNode.Text == "CL-Calculate")
                { xPopLabels(true, false, false, false, "Distance", "", "", ""); }

                else if (mNode.Text == "CL-Interpolate")
                { xPopLabels(false, false, false, false, "", "", "", ""); }

                //Type
                else if (mNode.Text == "Type-Read")
                { xPopLabels(true, false, false, false, "File", "", "", ""); }

                else if (mNode.Text == "Type-Range-Read")
                { xPopLabels(true, false, false, false, "File", "", "", ""); }

                else if (mNode.Text == "Type-Assign-To-All")
                { xPopLabels(true, false, false, false, "Type", "", "", ""); }

                else if (mNode.Text == "Type-Delete-All")
                { xPopLabels(false, false, false, false, "", "", "", ""); }

                else if (mNode.Text == "Type-Evaluate-Condition")
                { xPopLabels(true, false, false, false, "Type", "", "", ""); }
                else if (mNode.Text == "Build-All")
                { xPopLabels(false, false, false, false, "", "", "", ""); }
                else if (mNode.Text == "Dwg-Cross-Section")
                { xPopLabels(false, false, false, false, "", "", "", ""); }
                else if (mNode.Text == "Dwg-L-Section")
                { xPopLabels(true, false, false, false, "Name", "", "", ""); }
                else if (mNode.Text == "Dwg-Points-Plan")
                { xPopLabels(true, false, false, false, "Name", "", "", ""); }
                else if (mNode.Text == "Dwg-Grid-Plan")
                { xPopLabels(true, false, false, false, "Name", "", "", ""); }
                // Report
                else if (mNode.Text == "Report-Level-H")
                { xPopLabels(true, false, false, false, "Level", "", "", ""); }
                else if (mNode.Text == "Report-Level-V")
                { xPopLabels(true, false, false, false, "Level", "", "", ""); }
                else if (mNode.Text == "Report-Level-Average")
                { xPopLabels(true, false, false, false, "Level", "", "", ""); }
                else if (mNode.Text == "Report-Sec-Area")
                { xPopLabels(true, true, false, false, "Level 1", "Level 2", "", ""); }
                else if (mNode.Text == "Report-Sec-Area-Details")
                { xPopLabels(true, true, false, false, "Level 1", "Level 2", "", ""); }
                else if (mNode.Text == "Report-Sec-Area-DetailsA")
                { xPopLabels(true, true, false, false, "Level 1", "Level 2", "", ""); }
                else if (mNode.Text == "Report-Sec-Area-DetailsB")
                { xPopLabels(true, true, false, false, "Level 1", "Level 2", "", ""); }
                else if (mNode.Text == "Report-L-Section")
                { xPopLabels(true, true, false, false, "Level", "OffSet", "", ""); }
                else if (mNode.Text == "Report-Toe")
                { xPopLabels(true, false, false, false, "Level", "", "", ""); }
                else if (mNode.Text == "Report-Gr-Area-All")
                { xPopLabels(false, false, false, false, "", "", "", ""); }
                else if (mNode.Text == "Report-Area-All")
                { xPopLabels(false, false, false, false, "", "", "", ""); }
                else if (mNode.Text == "Report-Point-Status")
                { xPopLabels(false, false, false, false, "", "", "", ""); }
                else if (mNode.Text == "Report-Area-Loops-All")
                { xPopLabels(false, false, false, false, "", "", "", ""); }
                else if (mNode.Text == "Report-Gr-Area")
                { xPopLabels(true, false, false, false, "Area Group", "", "", ""); }
                else if (mNode.Text == "Report-Area")
                { xPopLabels(true, false, false, false, "Area", "", "", ""); }
                else if (mNode.Text == "Report-Area-Details")
                { xPopLabels(true, false, false, false, "Area", "", "", ""); }
                else if (mNode.Text == "Report-Area-DetailsA")
                { xPopLabels(true, false, false, false, "Area", "", "", ""); }
                else if (mNode.Text == "Report-Area-DetailsB")
                { xPopLabels(true, false, false, false, "Area", "", "", ""); }
                else if (mNode.Text == "Report-Height")
                { xPopLabels(true, true, true, false, "Level-1", "Level-2", "OffSet", ""); }
                else if (mNode.Text == "Report-Length")
                { xPopLabels(true, false, false, false, "Length", "", "", ""); }
                else if (mNode.Text == "Report-Point")
                { xPopLabels(true, false, false, false, "Point", "", "", ""); }
                else if (mNode.Text == "Report-RL-Chart")
                { xPopLabels(true, false, false, false, "RL Chart", "", "", ""); }
                else if (mNode.Text == "Report-Area-Loop")
                { xPopLabels(true, false, false, false, "Loop Area", "", "", ""); }
                else if (mNode.Text == "Report-Area-Loop-Details")
                { xPopLabels(true, false, false, false, "Loop Area", "", "", ""); }
                //Export 
                else if (mNode.Text == "Export-Level-LDT-Pts")
                { xPopLabels(true, true, false, false, "Level", "Pts-Gr", "", ""); }
                else if (mNode.Text == "Export-Point-LDT-String")
                { xPopLabels(true, true, false, false, "Point", "String", "", ""); }
                else if (mNode.Text == "Export-Point-LDT-CL")
                { xPopLabels(true, true, false, false, "Point", "ALN", "", ""); }

            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// One owner-draw handler serves both tree views: the designer sets OwnerDrawText on each
        /// and wires DrawNode here, and the painting itself is done by BCFunctions.TVDrawNode. Any
        /// exception while drawing is dropped, so it does not escape the paint event.
        /// </summary>
        private void TVAutoKXScript_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                BCFunctions.TVDrawNode(sender, e);
            }
            catch
            {
            }

        }
        /// <summary>
        /// Fills the first parameter box by opening the picker that the selected command's id calls
        /// for. The choices are the CSV picker (GetFileName), the level picker frmKXPLineLR, the
        /// variable picker ShowFrmCV, the type picker frmSelTypes, the data form frmKXData, or the
        /// points form frmKXExistingPoints. Each dialog is shown modally and disposed, and its
        /// choice is then read from the shared CQBVar field that dialog sets. Branches are tested
        /// top to bottom, so the specific 101 ids must stay ahead of the catch-all 101 prefix test.
        /// </summary>
        private void txtAutoKXDS2_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            try
            {
                // Level 0 means a group node is selected, and groups take no parameters.
                if (TVAutoKXCommands.SelectedNode == null || TVAutoKXCommands.SelectedNode.Level == 0)
                {
                    return;
                }
                TreeNode mNode = TVAutoKXCommands.SelectedNode;
                //Level
                if (mNode.Name == "101116")
                {
                    // Edit text manull for Start CH
                    return;
                }
                else if (mNode.Name == "101109")
                {
                    // Level-Import-BaseCH takes a CSV name. GetFileName returns it without its
                    // extension, or "" on cancel, and validation later refuses an empty box.
                    txtAutoKXDS2.Text = GetFileName();
                }
                else if (mNode.Name.Substring(0, 3) == "101")
                {
                    // Every other level command (prefix 101) takes a level chosen in frmKXPLineLR.
                    // Once the modal dialog has closed, its choice is read back from
                    // CQBVar.KX.LineName.
                    frmKXPLineLR xfrm = new frmKXPLineLR();
                    xfrm.ShowDialog();
                    xfrm.Dispose();
                    txtAutoKXDS2.Text = CQBVar.KX.LineName;
                }
                //Parameters

                else if (mNode.Name == "102101" || mNode.Name == "102102")
                {
                    // Both import commands store the file name without its extension. At run time
                    // ARParamDefaultsImport and ARParamVDataImport turn it into a path with
                    // BCFunctions.GetFileName.CSV.
                    txtAutoKXDS2.Text = GetFileName();
                }
                else if (mNode.Name == "102103")
                {
                    // ShowFrmCV opens the variable picker, and the chosen name is read from
                    // CQBVar.KX.ConVarName after it returns.
                    KXFunctions.ShowFrmCV();
                    txtAutoKXDS2.Text = CQBVar.KX.ConVarName;
                }
                else if (mNode.Name == "102104")
                {
                }
                else if (mNode.Name == "102105")
                {
                }
                else if (mNode.Name == "102110")
                {
                    KXFunctions.ShowFrmCV();
                    txtAutoKXDS2.Text = CQBVar.KX.ConVarName;
                }
                else if (mNode.Name == "102111")
                {
                    KXFunctions.ShowFrmCV();
                    txtAutoKXDS2.Text = CQBVar.KX.ConVarName;
                }
                //Type
                else if (mNode.Name == "103101")
                {
                    // Type-Read's file name. At run time ARTypeRead looks for it in the project
                    // folder first, then directly under the drive path.
                    txtAutoKXDS2.Text = GetFileName();
                }
                else if (mNode.Name == "103102")
                {
                    // Type-Range-Read's file name. At run time ARTypeRangeRead builds only the
                    // project-folder path, with no second location.
                    txtAutoKXDS2.Text = GetFileName();
                }
                else if (mNode.Name == "103103")
                {
                    // The type picker leaves its choice in CQBVar.KX.TypeName, and that text is
                    // what the step later stores as V2.
                    frmSelTypes xForm = new frmSelTypes();
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS2.Text = CQBVar.KX.TypeName;
                }
                else if (mNode.Name == "103104")
                {
                }
                else if (mNode.Name == "103105")
                {
                    frmSelTypes xFrm = new frmSelTypes();
                    xFrm.ShowDialog();
                    xFrm.Dispose();
                    txtAutoKXDS2.Text = CQBVar.KX.TypeName;
                }
                else if (mNode.Name == "104101")
                {

                }
                //Dwg
                else if (mNode.Name == "105101")
                {
                }
                else if (mNode.Name == "105102")
                {
                }
                else if (mNode.Name == "105103")
                {
                }
                else if (mNode.Name == "105104")
                {
                }
                else if (mNode.Name == "106101")
                {
                    txtAutoKXDS2.Text = GetFileName();
                }
                else if (mNode.Name == "106102")
                {
                    txtAutoKXDS2.Text = GetFileName();
                }
                else if (mNode.Name == "106103")
                {
                    txtAutoKXDS2.Text = GetFileName();
                }
                else if (mNode.Name == "106104")
                {
                    KXFunctions.ShowFrmCV();
                    txtAutoKXDS2.Text = CQBVar.KX.ConVarName;
                }
                else if (mNode.Name == "106105")
                {
                }
                //Reports
                else if (mNode.Name == "107101")
                {
                    // Report-Level-H takes a level name, which the report receives exactly as
                    // typed.
                    frmKXPLineLR xForm = new frmKXPLineLR();
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS2.Text = CQBVar.KX.LineName;
                }
                else if (mNode.Name == "107102" || mNode.Name == "107103" || mNode.Name == "107104" || mNode.Name == "107105" || mNode.Name == "107106")
                {
                    // The vertical level report and the three sectional-area reports take their
                    // first level here; the sectional ones take their second level in DS3.
                    frmKXPLineLR xForm = new frmKXPLineLR();
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS2.Text = CQBVar.KX.LineName;


                }
                else if (mNode.Name == "107107")
                {
                    // Report-L-Section's level. Its offset goes in DS3 as a number or a variable
                    // name.
                    frmKXPLineLR xForm = new frmKXPLineLR();
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS2.Text = CQBVar.KX.LineName;


                }
                else if (mNode.Name == "107109")
                {

                }
                else if (mNode.Name == "107110")
                {
                    // The group-area report takes the name that frmKXData puts in
                    // CQBVar.KX.DataBlockData. ARReportGrArea looks the group up by that name at
                    // run time.
                    frmKXData xForm = new frmKXData();
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS2.Text = CQBVar.KX.DataBlockData;
                }
                else if (mNode.Name == "107116")
                {
                    frmKXPLineLR xFrmPLLR = new frmKXPLineLR();
                    xFrmPLLR.ShowDialog();
                    xFrmPLLR.Dispose();
                    txtAutoKXDS2.Text = CQBVar.KX.LineName;
                }
                else if (mNode.Name == "107111")
                {

                }
                else if (mNode.Name == "107120")
                {

                }
                else if (mNode.Name == "107123")
                {

                }
                else if (mNode.Name == "107112")
                {
                    // Area reports take an area name, which ARReportArea turns into a
                    // three-character id at run time.
                    frmKXData xForm = new frmKXData();
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS2.Text = CQBVar.KX.DataBlockData;
                }
                else if (mNode.Name == "107113" || mNode.Name == "107114" || mNode.Name == "107115")
                {
                    frmKXData xForm = new frmKXData();
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS2.Text = CQBVar.KX.DataBlockData;
                }
                else if (mNode.Name == "107117")
                {
                    frmKXPLineLR xForm = new frmKXPLineLR();
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS2.Text = CQBVar.KX.LineName;
                }
                else if (mNode.Name == "107118")
                {
                    frmKXData xForm = new frmKXData();
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS2.Text = CQBVar.KX.DataBlockData;
                }
                else if (mNode.Name == "107119")
                {
                    // Only this branch checks CQBVar.Misc.Cancel after its dialog closes, so
                    // cancelling the points form leaves the box unchanged. The other dialog
                    // branches copy the shared field without that check.
                    frmKXExistingPoints xForm = new frmKXExistingPoints(true);
                    xForm.ShowDialog();
                    xForm.Dispose();
                    if (!CQBVar.Misc.Cancel)
                    {
                        txtAutoKXDS2.Text = CQBVar.KX.Point;
                    }
                }
                else if (mNode.Name == "107121")
                {
                    frmKXData xForm = new frmKXData();
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS2.Text = CQBVar.KX.DataBlockData;
                }
                else if (mNode.Name == "107122")
                {
                    frmKXData xForm = new frmKXData();
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS2.Text = CQBVar.KX.DataBlockData;
                }
                else if (mNode.Name == "107124")
                {
                    frmKXData xForm = new frmKXData();
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS2.Text = CQBVar.KX.DataBlockData;
                }
                else if (mNode.Name == "108101")
                {
                    frmKXPLineLR xForm = new frmKXPLineLR();
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS2.Text = CQBVar.KX.LineName;
                }
                else if (mNode.Name == "108111")
                {
                    // The points form is opened with false here and with true for Report-Point
                    // above.
                    frmKXExistingPoints xForm = new frmKXExistingPoints(false);
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS2.Text = CQBVar.KX.Point;
                }
                else if (mNode.Name == "108121")
                {
                    frmKXExistingPoints xForm = new frmKXExistingPoints(false);
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS2.Text = CQBVar.KX.Point;
                }


            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Fills or toggles the second parameter box. Unlike the DS2 handler, it matches the
        /// command by node Text, so renaming a command in PopCommandGroupKX means updating these
        /// strings as well. Toggling commands cycle fixed words instead of opening a dialog.
        /// </summary>
        private void txtAutoKXDS3_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (TVAutoKXCommands.SelectedNode == null)
                {
                    return;
                }
                if (TVAutoKXCommands.SelectedNode.Name.Length == 3)
                {
                    return;
                }
                TreeNode mNode = TVAutoKXCommands.SelectedNode;
                if (mNode.Text == "Level-Import")
                {
                    // Level-Import's second box holds the CSV name. Validation copies the level
                    // name into it when it is left empty.
                    txtAutoKXDS3.Text = GetFileName();
                }
                else if (mNode.Text == "Level-Copy" || mNode.Text == "Level-Extend")
                {
                    frmKXPLineLR xForm = new frmKXPLineLR();
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS3.Text = CQBVar.KX.LineName;
                }
                else if (mNode.Text == "Level-Mix")
                {
                    frmKXPLineLR xForm = new frmKXPLineLR();
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS3.Text = CQBVar.KX.LineName;
                }
                else if (mNode.Text == "Level-Remove-Spikes")
                {
                    // The slope field is set to 9, the same value validation puts in when this
                    // text does not parse.
                    txtAutoKXDS3.Text = "9";
                }
                else if (mNode.Text == "Level-Add-Points")
                {
                    KXFunctions.ShowFrmCV();
                    txtAutoKXDS3.Text = CQBVar.KX.ConVarName;
                }
                else if (mNode.Text == "Level-Hide")
                {

                }
                else if (mNode.Text == "Level-Trim-Edge" || mNode.Text == "Level-Trim-Toe" || mNode.Text == "Level-Trim-Intersection")
                {
                    // Empty text is first set to "Left", and the test below then flips it, so
                    // double-clicking an empty box gives "Right"; after that every double-click
                    // alternates. Setting it first also keeps Substring(0, 1) from throwing on an
                    // empty string.
                    if (txtAutoKXDS3.Text.Trim() == "")
                    {
                        txtAutoKXDS3.Text = "Left";
                    }
                    if (txtAutoKXDS3.Text.Substring(0, 1).ToUpper() == "L")
                    {
                        txtAutoKXDS3.Text = "Right";
                    }
                    else
                    {
                        txtAutoKXDS3.Text = "Left";
                    }
                }
                // Parameters
                else if (mNode.Text == "Param-Defaults-Import")
                {
                }
                else if (mNode.Text == "Param-VData-Import")
                {
                }
                else if (mNode.Text == "Param-Fill-Blank")
                {

                }
                else if (mNode.Text == "Param-Fill-Blank-All")
                {

                }
                else if (mNode.Text == "Param-LookUp-Import")
                {
                    // The look-up import takes the table name in DS2 and the CSV file here.
                    txtAutoKXDS3.Text = GetFileName();
                }
                else if (mNode.Text == "Param-LDT-Pt-Code-OS")
                {
                    KXFunctions.ShowFrmCV();
                    txtAutoKXDS3.Text = CQBVar.KX.ConVarName;
                }
                else if (mNode.Text == "Param-LDT-Pt-Code-RL")
                {
                    KXFunctions.ShowFrmCV();
                    txtAutoKXDS3.Text = CQBVar.KX.ConVarName;
                }
                else if (mNode.Text == "Param-LDT-Alignments")
                {
                    KXFunctions.ShowFrmCV();
                    txtAutoKXDS3.Text = CQBVar.KX.ConVarName;
                }
                else if (mNode.Text == "Param-LDT-Strings-RL")
                {
                    KXFunctions.ShowFrmCV();
                    txtAutoKXDS3.Text = CQBVar.KX.ConVarName;
                }

                //Type 
                else if (mNode.Text == "Type-Read")
                {
                }
                else if (mNode.Text == "Type-Range-Read")
                {
                }
                else if (mNode.Text == "Type-Assign-To-All")
                {
                }
                else if (mNode.Text == "Type-Delete-All")
                {
                }
                else if (mNode.Text == "Type-Evaluate-Condition")
                {
                }
                // Build
                else if (mNode.Text == "Build-All")
                {
                }
                // Dwg
                else if (mNode.Text == "Cross Section")
                {
                }
                else if (mNode.Text == "L Section")
                {
                }
                else if (mNode.Text == "Points Plan")
                {
                }
                else if (mNode.Text == "Grid Plan")
                {
                }

                // Report
                else if (mNode.Text == "Report-Levels")
                {

                }
                else if (mNode.Text == "Report-Sec-Area")
                {
                    // Sectional reports need a second level, and ARReportSecArea checks that both
                    // names exist before making the report.
                    frmKXPLineLR xForm = new frmKXPLineLR();
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS3.Text = CQBVar.KX.LineName;
                }
                else if (mNode.Text == "Report-Sec-Area-Details" || mNode.Text == "Report-Sec-Area-DetailsA" || mNode.Text == "Report-Sec-Area-DetailsB")
                {
                    frmKXPLineLR xForm = new frmKXPLineLR();
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS3.Text = CQBVar.KX.LineName;
                }
                else if (mNode.Text == "Report-L-Section")
                {
                    // The L-section offset may be a number or a variable name; validation accepts
                    // either.
                    KXFunctions.ShowFrmCV();
                    txtAutoKXDS3.Text = CQBVar.KX.ConVarName;
                }
                else if (mNode.Text == "Report-Toe")
                {

                }
                else if (mNode.Text == "Report-Gr-Area-All")
                {

                }
                else if (mNode.Text == "Report-Level-Average")
                {

                }
                else if (mNode.Text == "Report-Area-All")
                {

                }
                else if (mNode.Text == "Report-Point-Status")
                {

                }
                else if (mNode.Text == "Report-Area-Loops-All")
                {

                }
                else if (mNode.Text == "Report-Gr-Area")
                {

                }
                else if (mNode.Text == "Report-Area")
                {

                }
                else if (mNode.Text == "Report-Area-Details")
                {

                }
                else if (mNode.Text == "Report-Area-DetailsA")
                {

                }
                else if (mNode.Text == "Report-Area-DetailsB")
                {

                }
                else if (mNode.Text == "Report-Height")
                {
                    // Report-Height's second level. Its offset is chosen in DS4.
                    frmKXPLineLR xForm = new frmKXPLineLR();
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS3.Text = CQBVar.KX.LineName;
                }
                else if (mNode.Text == "Report-Length")
                {

                }
                else if (mNode.Text == "Report-Point")
                {

                }
                else if (mNode.Text == "Report-RL-Chart")
                {

                }
                else if (mNode.Text == "Report-Area-Loop")
                {

                }
                else if (mNode.Text == "Report-Area-Loop-Details")
                {

                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Fills or cycles the third parameter box. As in the DS3 handler, the command is matched
        /// by node Text.
        /// </summary>
        private void txtAutoKXDS4_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (TVAutoKXCommands.SelectedNode == null)
                {
                    return;
                }
                if (TVAutoKXCommands.SelectedNode.Name.Length == 3)
                {
                    return;
                }
                TreeNode mNode = TVAutoKXCommands.SelectedNode;
                if (mNode.Text == "Level-Import")
                {
                    // Cycles the import layout Ver, Hor, MulLv and back to Ver; any other text,
                    // including empty, becomes "Ver". ARLevelImport picks its file reader from
                    // this word.
                    if (txtAutoKXDS4.Text == "Ver")
                    {
                        txtAutoKXDS4.Text = "Hor";
                    }
                    else
                        if (txtAutoKXDS4.Text == "Hor")
                    {
                        txtAutoKXDS4.Text = "MulLv";
                    }
                    else
                    {
                        txtAutoKXDS4.Text = "Ver";
                    }
                }
                else if (mNode.Text == "Level-Copy")
                {
                    // Level-Copy's third value may be a number or a variable name; validation
                    // accepts either.
                    KXFunctions.ShowFrmCV();
                    txtAutoKXDS4.Text = CQBVar.KX.ConVarName;
                }
                else if (mNode.Text == "Level-Extend")
                {
                    KXFunctions.ShowFrmCV();
                    txtAutoKXDS4.Text = CQBVar.KX.ConVarName;
                }
                else if (mNode.Text == "Level-Mix")
                {
                    frmKXPLineLR xForm = new frmKXPLineLR();
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS4.Text = CQBVar.KX.LineName;
                }
                else if (mNode.Text == "Level-Remove-Spikes")
                {

                }
                else if (mNode.Text == "Level-Add-Points")
                {

                }
                else if (mNode.Text == "Level-Hide")
                {

                }
                else if (mNode.Text == "Level-UnHide")
                {

                }
                else if (mNode.Text == "Level-Trim-Edge")
                {
                    KXFunctions.ShowFrmCV();
                    txtAutoKXDS4.Text = CQBVar.KX.ConVarName;
                }
                else if (mNode.Text == "Level-Trim-Toe" || mNode.Text == "Level-Trim-Intersection")
                {
                    // The toe and intersection trims take a second level here.
                    frmKXPLineLR xForm = new frmKXPLineLR();
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS4.Text = CQBVar.KX.LineName;
                }
                else if (mNode.Text == "Report-Height")
                {
                    // Report-Height's offset, picked as a variable name.
                    KXFunctions.ShowFrmCV();
                    txtAutoKXDS4.Text = CQBVar.KX.ConVarName;
                }

            }
            catch (Exception ex)
            {
            }

        }
        /// <summary>
        /// Fills or toggles the fourth parameter box, matching the command by node Text.
        /// </summary>
        private void txtAutoKXDS5_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (TVAutoKXCommands.SelectedNode == null)
                {
                    return;
                }
                if (TVAutoKXCommands.SelectedNode.Name.Length == 3)
                {
                    return;
                }
                TreeNode mNode = TVAutoKXCommands.SelectedNode;
                if (mNode.Text == "Level-Import")
                {
                    // Level-Import's fourth box opens the level picker.
                    frmKXPLineLR xForm = new frmKXPLineLR();
                    xForm.ShowDialog();
                    xForm.Dispose();
                    txtAutoKXDS5.Text = CQBVar.KX.LineName;
                }
                else if (mNode.Text == "Level-Copy")
                {
                    KXFunctions.ShowFrmCV();
                    txtAutoKXDS5.Text = CQBVar.KX.ConVarName;
                }
                else if (mNode.Text == "Level-Extend")
                {
                    KXFunctions.ShowFrmCV();
                    txtAutoKXDS5.Text = CQBVar.KX.ConVarName;
                }
                else if (mNode.Text == "Level-Trim")
                {
                }
                else if (mNode.Text == "Level-Mix")
                {
                    // Toggles between Low and High; any other text, including empty, becomes
                    // "Low".
                    if (txtAutoKXDS5.Text == "Low")
                    {
                        txtAutoKXDS5.Text = "High";
                    }
                    else
                    {
                        txtAutoKXDS5.Text = "Low";
                    }
                }
                else if (mNode.Text == "Level-Trim-Edge")
                {
                }
                else if (mNode.Text == "Level-Trim-Toe")
                {
                    KXFunctions.ShowFrmCV();
                    txtAutoKXDS5.Text = CQBVar.KX.ConVarName;
                }
                else if (mNode.Text == "Level-Trim-Intersection")
                {
                    // Same pattern as the Left/Right toggle: empty text becomes "Inner" and is
                    // flipped at once, so the first double-click on an empty box gives "Outter".
                    // This spelling must match the word validation writes for the same command.
                    if (txtAutoKXDS5.Text.Trim() == "")
                    {
                        txtAutoKXDS5.Text = "Inner";
                    }
                    if (txtAutoKXDS5.Text.Substring(0, 1).ToUpper() == "I")
                    {
                        txtAutoKXDS5.Text = "Outter";
                    }
                    else
                    {
                        txtAutoKXDS5.Text = "Inner";
                    }
                }

            }
            catch (Exception ex)
            {
            }

        }
        private void txtAutoKXDS2_TextChanged(object sender, EventArgs e)
        {

        }
        private void txtAutoKXDS3_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Appends the selected command, with the four box values and the notes, as a step of the
        /// script selected on the right. Validation runs before the boxes are read because it can
        /// rewrite them with defaults such as "Left", "Ver" or "9". The values stored are the box
        /// texts after that rewrite, not the mV2 to mV5 fields validation also sets.
        /// </summary>
        private void btnAutoKXAddScript_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVAutoKXCommands.SelectedNode == null)
                {
                    return;
                }
                if (TVAutoKXScript.SelectedNode == null)
                {
                    return;
                }
                if (TVAutoKXCommands.SelectedNode.Level == 0)
                {
                    // Top Level is Selected
                    return;
                }
                // The first three characters of the selected node's name serve as the script id;
                // the same id keys the script's root node, which is selected again after PopTV.
                string xP_ID = TVAutoKXScript.SelectedNode.Name.Substring(0, 3);
                string xC_NAME = TVAutoKXCommands.SelectedNode.Text;
                string xC_ID = TVAutoKXCommands.SelectedNode.Name;
                string xNotes = txtAutoKXNotes.Text;
                // A failed check returns here without a message, so the user is not told which box
                // was refused.
                if (!DefineScriptValidation(xC_NAME))
                {
                    return;
                }
                string xV2 = txtAutoKXDS2.Text;
                string xV3 = txtAutoKXDS3.Text;
                string xV4 = txtAutoKXDS4.Text;
                string xV5 = txtAutoKXDS5.Text;
                // Add6 stores the step. PopTV then rebuilds the whole tree, which drops the
                // previous selection, so the script's root is selected and expanded again.
                KXScripts.Add6(xP_ID, xC_NAME, xC_ID, xV2, xV3, xV4, xV5, xNotes);
                KXScripts.PopTV(TVAutoKXScript);
                TVAutoKXScript.SelectedNode = TVAutoKXScript.Nodes[xP_ID];
                TVAutoKXScript.Nodes[xP_ID].Expand();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Removes the selected step by its node name, rebuilds the tree, and selects the step's
        /// script again.
        /// </summary>
        private void btnAutoKXDeleteScript_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVAutoKXScript.SelectedNode == null)
                {
                    return;
                }
                // The parent is read before deleting because the tree is rebuilt afterwards. With
                // a script root selected, Parent is null, so this line throws into the empty catch
                // before anything is deleted.
                string xP_ID = TVAutoKXScript.SelectedNode.Parent.Name;
                KXScripts.DeleteByID6(TVAutoKXScript.SelectedNode.Name);
                KXScripts.PopTV(TVAutoKXScript);
                TVAutoKXScript.SelectedNode = TVAutoKXScript.Nodes[xP_ID];
                TVAutoKXScript.Nodes[xP_ID].Expand();
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Deletes a whole script: DeleteByID3 receives the selected root's name, or the parent's
        /// name when a step is selected.
        /// </summary>
        private void btnDeleteScripts_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVAutoKXScript.SelectedNode == null)
                {
                    return;
                }
                string xP_ID = "";
                if (TVAutoKXScript.SelectedNode.Level == 0)
                {
                    xP_ID = TVAutoKXScript.SelectedNode.Name;
                }
                if (TVAutoKXScript.SelectedNode.Level == 1)
                {
                    xP_ID = TVAutoKXScript.SelectedNode.Parent.Name;
                }
                KXScripts.DeleteByID3(xP_ID);
                KXScripts.PopTV(TVAutoKXScript);

            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Reordering is done by KXScripts.MoveUp on the tree passed to it; any exception is
        /// dropped.
        /// </summary>
        private void btnAutoKXSeqUp_Click(object sender, EventArgs e)
        {
            try
            {
                KXScripts.MoveUp(TVAutoKXScript);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Reordering is done by KXScripts.MoveDown on the tree passed to it; any exception is
        /// dropped.
        /// </summary>
        private void btnAutoKXSeqDown_Click(object sender, EventArgs e)
        {
            try
            {
                KXScripts.MoveDown(TVAutoKXScript);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Loads a stored step back into the panel. Selecting its command node first fires
        /// TVAutoRunCommands_AfterSelect, which clears and relabels the boxes. Only then are V2 to
        /// V5 and the notes (V8) written, so reversing the order would wipe them. Script roots
        /// (level 0), and ids with no stored step, leave the panel alone.
        /// </summary>
        private void TVAutoKXScript_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVAutoKXScript.SelectedNode == null)
                {
                    return;
                }
                if (TVAutoKXScript.SelectedNode.Level == 0)
                {
                    return;
                }
                KXScript xScript = KXScripts.GetById6(TVAutoKXScript.SelectedNode.Name);
                if (xScript == null)
                {
                    return;
                }
                string xID = xScript.xCmdID;
                // The command node is found by the group key (the first three characters of
                // xCmdID) and then by the command key. A group key missing from the tree makes the
                // indexer return null, the next Nodes access throws, and the boxes keep their old
                // contents.
                TVAutoKXCommands.SelectedNode = TVAutoKXCommands.Nodes[xID.Substring(0, 3).ToString()].Nodes[xID.ToString()];
                txtAutoKXDS2.Text = xScript.V2;
                txtAutoKXDS3.Text = xScript.V3;
                txtAutoKXDS4.Text = xScript.V4;
                txtAutoKXDS5.Text = xScript.V5;
                txtAutoKXNotes.Text = xScript.V8;
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Each flag shows or hides a label together with its box, and each string becomes that
        /// label's text. Hiding a box does not clear its text.
        /// </summary>
        private void xPopLabels(bool T2, bool T3, bool T4, bool T5, string S2, string S3, string S4, string S5)
        {

            try
            {
                lblDS2.Visible = T2;
                txtAutoKXDS2.Visible = T2;
                lblDS3.Visible = T3;
                txtAutoKXDS3.Visible = T3;
                lblDS4.Visible = T4;
                txtAutoKXDS4.Visible = T4;
                lblDS5.Visible = T5;
                txtAutoKXDS5.Visible = T5;
                lblDS2.Text = S2;
                lblDS3.Text = S3;
                lblDS4.Text = S4;
                lblDS5.Text = S5;
            }
            catch (Exception ex)
            {
            }

        }
        private void mnuVideoSaveBackUp_Click(object sender, EventArgs e)
        {
            try
            {
                HelpVideos.xShowKX("A-001", true);
            }
            catch
            {
            }
        }
        private void mnVideoAutoRunKx_Click(object sender, EventArgs e)
        {
            try
            {
                HelpVideos.xShowKX("A-002", true);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds the fixed command tree: six groups keyed by three-digit ids, and their commands
        /// keyed by the group id plus three more digits. btnAutoRun_Click and the AR dispatchers
        /// match these keys in xCmdID, and TVAutoKXScript_AfterSelect uses them to select a command
        /// again, so a new command needs a key here and a branch in its dispatcher. The Text values
        /// are what the DS3 to DS5 handlers and the validators compare. Nodes are added without
        /// clearing, and Load calls this once per form.
        /// </summary>
        private void PopCommandGroupKX()
        {
            try
            {
                TVAutoKXCommands.Nodes.Add("101", "Level");
                TVAutoKXCommands.Nodes.Add("102", "Param");
                TVAutoKXCommands.Nodes.Add("103", "Type");
                TVAutoKXCommands.Nodes.Add("104", "Build");
                TVAutoKXCommands.Nodes.Add("105", "Dwg");
                TVAutoKXCommands.Nodes.Add("107", "Report");
                TVAutoKXCommands.Nodes["101"].Nodes.Add("101101", "Level-Import");
                TVAutoKXCommands.Nodes["101"].Nodes.Add("101106", "Level-Add-OS");
                TVAutoKXCommands.Nodes["101"].Nodes.Add("101109", "Level-Import-BaseCH");
                TVAutoKXCommands.Nodes["101"].Nodes.Add("101113", "Level-Interpolate-OS To OS");
                TVAutoKXCommands.Nodes["101"].Nodes.Add("101114", "Level-Interpolate-Fixed OS-For UnEqual OS");
                TVAutoKXCommands.Nodes["101"].Nodes.Add("101115", "Level-Interpolate-Fixed OS");
                TVAutoKXCommands.Nodes["101"].Nodes.Add("101116", "Level-Del-Odd CH");
                TVAutoKXCommands.Nodes["101"].Nodes.Add("101117", "Level-Del-Base CH All");
                TVAutoKXCommands.Nodes["102"].Nodes.Add("102101", "Param-Defaults-Import");
                TVAutoKXCommands.Nodes["102"].Nodes.Add("102102", "Param-VData-Import");
                TVAutoKXCommands.Nodes["103"].Nodes.Add("103101", "Type-Read");
                TVAutoKXCommands.Nodes["103"].Nodes.Add("103102", "Type-Range-Read");
                TVAutoKXCommands.Nodes["103"].Nodes.Add("103103", "Type-Assign-To-All");
                TVAutoKXCommands.Nodes["104"].Nodes.Add("104101", "Build-All");
                TVAutoKXCommands.Nodes["105"].Nodes.Add("105101", "Dwg-Cross-Section");
                TVAutoKXCommands.Nodes["107"].Nodes.Add("107101", "Report-Level-H");
                TVAutoKXCommands.Nodes["107"].Nodes.Add("107102", "Report-Level-V");
                TVAutoKXCommands.Nodes["107"].Nodes.Add("107103", "Report-Sec-Area");
                TVAutoKXCommands.Nodes["107"].Nodes.Add("107104", "Report-Sec-Area-Details");
                TVAutoKXCommands.Nodes["107"].Nodes.Add("107105", "Report-Sec-Area-DetailsA");
                TVAutoKXCommands.Nodes["107"].Nodes.Add("107106", "Report-Sec-Area-DetailsB");
                TVAutoKXCommands.Nodes["107"].Nodes.Add("107107", "Report-L-Section");
                TVAutoKXCommands.Nodes["107"].Nodes.Add("107109", "Report-Gr-Area-All");
                TVAutoKXCommands.Nodes["107"].Nodes.Add("107110", "Report-Gr-Area");
                TVAutoKXCommands.Nodes["107"].Nodes.Add("107111", "Report-Area-All");
                TVAutoKXCommands.Nodes["107"].Nodes.Add("107112", "Report-Area");
                TVAutoKXCommands.Nodes["107"].Nodes.Add("107113", "Report-Area-Details");
                TVAutoKXCommands.Nodes["107"].Nodes.Add("107114", "Report-Area-DetailsA");
                TVAutoKXCommands.Nodes["107"].Nodes.Add("107115", "Report-Area-DetailsB");
                TVAutoKXCommands.Nodes["107"].Nodes.Add("107116", "Report-Level-Average");
                TVAutoKXCommands.Nodes["107"].Nodes.Add("107117", "Report-Height");
                TVAutoKXCommands.Nodes["107"].Nodes.Add("107118", "Report-Length");
                TVAutoKXCommands.Nodes["107"].Nodes.Add("107119", "Report-Point");
                TVAutoKXCommands.Nodes["107"].Nodes.Add("107121", "Report-Volume-All");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// One picker shared by all instances; GetFileName sets its folder and filter again on
        /// every use.
        /// </summary>
        private static OpenFileDialog OFD = new OpenFileDialog();
        private static MiviTro.Professional.vdObjects.vdDocument mDocument;
        static bool mAROldNamesUpated = false;
        /// <summary>
        /// Values recorded by the DefineScriptValidation methods. They are reset to "0" at the
        /// start of each validation, so one command's values never carry over to the next.
        /// </summary>
        private static string mV2 = "0";
        private static string mV3 = "0";
        private static string mV4 = "0";
        private static string mV5 = "0";
        private static string mV6 = "0";
        private static string mV7 = "0";
        /// <summary>
        /// Set by btnStop_Click, cleared at the start of each run, and read by xStop before each
        /// step.
        /// </summary>
        private static bool mStopFlag = false;
        private static DataSet mDS = new DataSet();
        /// <summary>
        /// Runs the selected script's steps in stored order on the UI thread. Each step goes to the
        /// handler for its command-id prefix. A false result asks the user whether to continue, and
        /// No ends the run. The stop flag is checked before each step, and Application.DoEvents
        /// lets a Stop click be handled between steps, not during one. The default cursor is
        /// restored on every exit path, including the catch.
        /// </summary>
        private void btnAutoRun_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets mCHFrom and mCHTo from the project name before any step runs, so a VData
                // import in this run reads the matching chainage window.
                CheckForStretches();
                if (TVAutoKXScript.SelectedNode == null)
                {
                    return;
                }
                // Takes the records for the selected node's three-character id and keeps only
                // those whose xID has six characters. An empty result ends the run before the
                // cursor changes.
                List<KXScript> mF = (KXScripts.GetListByID3(TVAutoKXScript.SelectedNode.Name.Substring(0, 3)).FindAll(p => p.xID.Length == 6)).ToList();
                if (mF.Count == 0)
                {
                    return;
                }
                mStopFlag = false;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // The result is not reset for each step. A step whose prefix matches none of the
                // six groups keeps the previous step's result, or false if no step has run yet.
                bool mActionStatus = false;
                for (int i = 0; i < mF.Count; i++)
                {
                    if (xStop())
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    KXScript xS = new KXScript();
                    xS = mF[i];
                    mAROldNamesUpated = false;
                    if (xS != null)
                    {
                        if (xS.xCmdID.Substring(0, 3) == "101")
                        {
                            mActionStatus = ARLevel(xS);
                        }
                        else if (xS.xCmdID.Substring(0, 3) == "102")
                        {
                            mActionStatus = ARParam(xS);
                        }
                        else if (xS.xCmdID.Substring(0, 3) == "103")
                        {
                            mActionStatus = ARType(xS);
                        }
                        else if (xS.xCmdID.Substring(0, 3) == "104")
                        {
                            mActionStatus = ARSectionBuild(xS);
                        }
                        else if (xS.xCmdID.Substring(0, 3) == "105")
                        {
                            mActionStatus = ARDwg(xS);
                        }
                        else if (xS.xCmdID.Substring(0, 3) == "107")
                        {
                            mActionStatus = ARReport(xS);
                        }
                        if (!mActionStatus)
                        {
                            // DisplayMessage returns false for No, or when the message box itself
                            // fails, and either ends the run.
                            if (!DisplayMessage(xS.xName))
                            {
                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                return;
                            }
                        }


                    }
                    // Lets the window repaint and handle the Stop button between steps.
                    Application.DoEvents();
                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Reads a chainage window from fixed positions in the project name: characters 4 to 10
        /// give the start and 12 to 18 the end. For example "PRJ-0001200-0004800" gives 1200 to
        /// 4800. If the name is shorter than 19 characters, either part does not parse, or either
        /// value is negative, the window stays at -9999999 to 9999999. Those defaults are assigned
        /// before parsing for exactly that reason.
        /// </summary>
        private  void CheckForStretches()
        {
            try
            {
                double mF = 0;
                double mL = 0;
                string mPrjName = CQBVar.PrjName;
                mCHFrom = -9999999;
                mCHTo = 9999999;
                if (double.TryParse(mPrjName.Substring(4, 7), out mF) && double.TryParse(mPrjName.Substring(12, 7), out mL))
                {
                    if (mF >= 0 && mL >= 0)
                    {
                        mCHFrom = mF;
                        mCHTo = mL;
                    }
                }
            }
            catch (Exception)
            { }
        }


        /// <summary>
        /// Routes a Param step by its full command id. 102105 succeeds without doing anything, and
        /// an id not listed here fails the step.
        /// </summary>
        private bool ARParam(KXScript xScript)
        {
            try
            {
                if (xScript.xCmdID == "102101")
                {
                    return ARParamDefaultsImport(xScript);
                }
                else if (xScript.xCmdID == "102102")
                {
                    return ARParamVDataImport(xScript);
                }
                else if (xScript.xCmdID == "102103")
                {
                    return ARParamFillBlanks(xScript.V2);
                }
                else if (xScript.xCmdID == "102104")
                {
                    return ARParamFillBlankAll();
                }
                else if (xScript.xCmdID == "102105")
                {
                    return true;
                }
                else if (xScript.xCmdID == "102106")
                {
                    return ARParamLDTPtCodeOS(xScript);
                }
                else if (xScript.xCmdID == "102107")
                {
                    return ARParamLDTPtCodeRL(xScript);
                }
                else if (xScript.xCmdID == "102110")
                {
                    return ARParamConstUpdate(xScript);
                }
                else if (xScript.xCmdID == "102111")
                {
                    return ARParamDelete(xScript);
                }
                else if (xScript.xCmdID == "102112")
                {
                    return ARParamDeleteAll(xScript);
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the stored per-chainage values of the parameter named in V2; only an exception
        /// fails the step.
        /// </summary>
        private bool ARParamDelete(KXScript xScript)
        {
            try
            {
                KXParamChValues.DeleteByName(xScript.V2);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        
        private bool ARParamDeleteAll(KXScript xScript)
        {
            try
            {
                KXParamChValues.DeleteByName(xScript.V2);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool ARParamConstUpdate(KXScript xScript)
        {
            try
            {
                KXParameter xPara = KXParameters.GetByName(xScript.V2);
                xPara.ParaDefaultValue = Convert.ToDouble(xScript.V3);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        
        private bool ARParamLDTPtCodeOS(KXScript xScript)
        {
            try
            {                
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool ARParamLDTPtCodeRL(KXScript xScript)
        {
            try
            {

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Routes a Type step by command id; any id other than the three listed fails the step.
        /// </summary>
        private bool ARType(KXScript xScript)
        {
            try
            {
                if (xScript.xCmdID == "103101")
                {
                    return ARTypeRead(xScript);
                }
                else if (xScript.xCmdID == "103102")
                {
                    return ARTypeRangeRead(xScript);
                }
                else if (xScript.xCmdID == "103103")
                {
                    return ARTypeAssignToAll(xScript);
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Only the cross-section drawing id is routed; any other Dwg id fails the step.
        /// </summary>
        private bool ARDwg(KXScript xScript)
        {
            try
            {
                if (xScript.xCmdID == "105101")
                {
                    return ARDwgCrossSection(xScript);
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Routes a Report step by command id. Unlike the other dispatchers, an id not listed here
        /// returns true, so the run goes on without asking. The three area-detail ids share one
        /// handler and pass 0, 1 or 2 to choose the report kind.
        /// </summary>
        private bool ARReport(KXScript xScript)
        {
            try
            {
                if (xScript.xCmdID == "107101")
                {
                    // The horizontal level report has no name check and passes V2 straight
                    // through.
                    return xMakeReport("Level Data - H", xScript.V2, "", "");
                }
                else if (xScript.xCmdID == "107102")
                {
                    return ARReportLevelV(xScript);
                }
                else if (xScript.xCmdID == "107103")
                {
                    return ARReportSecArea(xScript);
                }
                else if (xScript.xCmdID == "107104")
                {
                    return ARReportSecAreaDetails(xScript);
                }
                else if (xScript.xCmdID == "107105")
                {
                    return ARReportSecAreaDetailsA(xScript);
                }
                else if (xScript.xCmdID == "107106")
                {
                    return ARReportSecAreaDetailsB(xScript);
                }
                else if (xScript.xCmdID == "107107")
                {
                    return ARReportLSection(xScript);
                }
                else if (xScript.xCmdID == "107109")
                {
                    return ARReportGrAreaAll(xScript);
                }
                else if (xScript.xCmdID == "107110")
                {
                    return ARReportGrArea(xScript);
                }
                else if (xScript.xCmdID == "107111")
                {
                    return ARReportAreaAll(xScript);
                }
                else if (xScript.xCmdID == "107112")
                {
                    return ARReportArea(xScript);
                }
                else if (xScript.xCmdID == "107113")
                {
                    return ARReportAreaDetails(0, xScript);
                }
                else if (xScript.xCmdID == "107114")
                {
                    return ARReportAreaDetails(1, xScript);
                }
                else if (xScript.xCmdID == "107115")
                {
                    return ARReportAreaDetails(2, xScript);
                }
                else if (xScript.xCmdID == "107116")
                {
                    return ARReportLevelAverage(xScript);
                }
                else if (xScript.xCmdID == "107117")
                {
                    return ARReportHeight(xScript);
                }
                else if (xScript.xCmdID == "107118")
                {
                    return ARReportLength(xScript);
                }
                else if (xScript.xCmdID == "107119")
                {
                    return ARReportPoint(xScript);
                }
                else if (xScript.xCmdID == "107121")
                {
                    return ARReportVolumeAll(xScript);
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Asks whether to continue after a failed step; Yes returns true and No returns false. If
        /// showing the box throws, false is returned, so the run stops.
        /// </summary>
        private bool DisplayMessage(string CommandName)
        {
            try
            {
                if (MessageBox.Show(CommandName + ": Failed Do You Want To Continue ?", "CalQuan", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads a level CSV into the level named in V2. The file V3 plus ".CSV" is looked for
        /// first in the project folder, then directly under CQBVar.Path.Drive. With Drive
        /// "D:\Data\", project "Road1" and V3 "Survey", the paths tried are
        /// "D:\Data\Road1\Survey.CSV" and then "D:\Data\Survey.CSV". V4 selects the reader (Ver,
        /// Hor or MulLv), and any other word fails the step.
        /// </summary>
        private bool ARLevelImport(KXScript xScript)
        {
            try
            {
                string xType = xScript.V4;
                string xFHS = CQBVar.Path.Drive + CQBVar.PrjName + "\\" + xScript.V3 + ".CSV";
                if (!File.Exists(xFHS))
                {
                    xFHS = CQBVar.Path.Drive + xScript.V3 + ".CSV";
                    if (!File.Exists(xFHS))
                    {
                        MessageBox.Show("File Not Found : " + xScript.V3 + ".CSV", "CalQuan");
                        return false;
                    }
                }
                int xLvNo = 100;
                // The level name must resolve even for MulLv, although that reader does not take
                // the level number.
                if (!KXLevels.GetNoByName(xScript.V2, out xLvNo))
                {
                    return false;
                }
                if (xType == "Ver")
                {
                    if (KXLevels.ReadFile_V(xFHS, xLvNo, true, true, false))
                    {
                        return true;
                    }
                    return false;
                }
                else if (xType == "Hor")
                {
                    if (KXLevels.ReadFile_H(xFHS, xLvNo, true, true, false))
                    {
                        return true;
                    }
                    return false;
                }
                else if (xType == "MulLv")
                {
                    if (KXLevels.ReadFile_MulLevV(xFHS, true, true, false))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Interpolates the level named in V2 in OSToOS mode, with the interval argument fixed at
        /// 1.
        /// </summary>
        private bool ARLevelInterpolateOSToOS(KXScript xScript)
        {
            try
            {
                if (KXFunctions.Interpolate1(xScript.V2, "OSToOS", 1))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool ARLevelInterpolateFixedOSForUnequalOS(KXScript xScript)
        {
            try
            {
                if (KXFunctions.Interpolate1(xScript.V2, "FixedIntervalWhenOSNotMatch", Convert.ToDouble(xScript.V3)))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Works like ARLevelInterpolateFixedOSForUnequalOS but passes the FixedInterval mode.
        /// </summary>
        private bool ARLevelInterpolateFixedOS(KXScript xScript)
        {
            try
            {
                if (KXFunctions.Interpolate1(xScript.V2, "FixedInterval", Convert.ToDouble(xScript.V3)))
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds offset RL V3 to the level named in V2 at every chainage returned by GetList(true).
        /// Each chainage's section is loaded with Deserialise before the change, and written back
        /// with Searilize only when LevelAddExternal returns true. The step succeeds once the loop
        /// ends, even if no chainage changed.
        /// </summary>
        private bool ARLevelAddOS(KXScript xScript)
        {
            try
            {
                //Level Add OS 
                int xLvNo = 102101;
                // The 102101 starting value is overwritten by the out parameter, and a name that
                // does not resolve fails the step.
                if (!KXLevels.GetNoByName(xScript.V2, out xLvNo))
                {
                    return false;
                }
                string xRL = xScript.V3;
                List<double> mList = KXChainages.GetList(true);
                for (int i = 0; i < mList.Count; i++)
                {
                    double xCH = mList[i];
                    KXCS.Deserialise(xCH);
                    if (KXEngine.LevelAddExternal(xCH, xLvNo, 1, xRL, "-"))
                    {
                        KXCS.Searilize();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads base chainages from the CSV named in V2, using the same project-folder-then-drive
        /// lookup as ARLevelImport.
        /// </summary>
        private bool ARLevelImportBaseCH(KXScript xScript)
        {
            try
            {
                string xFHS = CQBVar.Path.Drive + CQBVar.PrjName + "\\" + xScript.V2 + ".CSV";
                if (!File.Exists(xFHS))
                {
                    xFHS = CQBVar.Path.Drive + xScript.V2 + ".CSV";
                    if (!File.Exists(xFHS))
                    {
                        MessageBox.Show("File Not Found : " + xScript.V2 + ".CSV", "CalQuan");
                        return false;
                    }
                }
                if (KXChainages.ReadFromFile(xFHS))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes all base chainages; only an exception fails the step.
        /// </summary>
        private bool ARLevelDelBaseCHAll(KXScript xScript)
        {
            try
            {
                KXChainages.DelBaseCHAll();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        
        private bool ARLevelDelOddBaseCH(KXScript xScript)
        {
            try
            {
                double xFromCH = Convert.ToDouble(xScript.V2);
                double xInt = Convert.ToDouble(xScript.V3);
                KXChainages.DelOddBaseCH(xFromCH, 0, xInt);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// There is no existence check here. The path comes from BCFunctions.GetFileName.CSV, and
        /// the step fails only if ReadDefaults throws.
        /// </summary>
        private bool ARParamDefaultsImport(KXScript xScript)
        {
            try
            {
                KXParameters.ReadDefaults(BCFunctions.GetFileName.CSV(xScript.V2));
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads per-chainage parameter data limited to mCHFrom through mCHTo. The method is
        /// public, so a caller outside an Auto RUN gets the window from the last CheckForStretches,
        /// or 0 to 0 if no run has happened yet. The file is looked for first at the
        /// BCFunctions.GetFileName.CSV(V2) path, then directly under the drive path.
        /// </summary>
        public bool ARParamVDataImport(KXScript xScript)
        {
            try
            {
                string xFHS = BCFunctions.GetFileName.CSV(xScript.V2);
                if (!File.Exists(xFHS))
                {
                    xFHS = CQBVar.Path.Drive + xScript.V2 + ".CSV";
                    if (!File.Exists(xFHS))
                    {
                        MessageBox.Show("File Not Found : " + xScript.V2 + ".CSV", "CalQuan");
                        return false;
                    }
                }
                KXParamChValues.xReadFromFileVData1(xFHS, mCHFrom, mCHTo);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Tries the project folder, then the drive path; the step fails only when both reads
        /// return false.
        /// </summary>
        private bool ARTypeRead(KXScript xScript)
        {
            try
            {
                if (!KXTypeAssigns.ReadFromFile(CQBVar.Path.Drive + CQBVar.PrjName + "\\" + xScript.V2 + ".CSV"))
                    if (!KXTypeAssigns.ReadFromFile(CQBVar.Path.Drive + xScript.V2 + ".CSV"))
                        return false;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Looks up the type whose number, written as text, equals V2, and evaluates conditions for
        /// it. A V2 that matches no type is not a failure: nothing runs and true is returned.
        /// </summary>
        private bool ARTypeEvaluateCondition(KXScript xScript)
        {
            try
            {
                List<KXType> Mts = new List<KXType>();
                KXType xType = KXTypes.GetList().Find(p => p.No.ToString() == xScript.V2);
                if (xType != null)
                {
                    KXEngine.EvalCondAndAssignType(xType.No, false);
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the ranges file (From, To, type names) of the project folder and assigns its types
        /// over its ranges. The step fails when the file is missing, holds no range, or the
        /// reassignment is declined.
        /// </summary>
        private bool ARTypeRangeRead(KXScript xScript)
        {
            try
            {
                // Only the project-folder path is built here, without the drive-path second try
                // that ARTypeRead makes.
                string xFHS = CQBVar.Path.Drive + CQBVar.PrjName + @"\" + xScript.V2 + ".CSV";
                KXTypeAssignRangess.RangeReadFileMulCol(xFHS);
                if (KXTypeAssignRangess.GetList().Count == 0)
                {
                    return false;
                }
                return KXTypeAssigns.ReAssignByRanges();
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Passes V2, the box text stored with the step, to AssignToAll; only an exception fails
        /// the step.
        /// </summary>
        private bool ARTypeAssignToAll(KXScript xScript)
        {
            try
            {
                KXTypeAssigns.AssignToAll(xScript.V2);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the TypeAssign data file. A missing file still counts as success.
        /// </summary>
        private bool ARTypeDeleteAll(KXScript xScript)
        {
            try
            {
                if (File.Exists(BCFunctions.GetFileName.Data("TypeAssign")))
                {
                    File.Delete(BCFunctions.GetFileName.Data("TypeAssign"));
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds every chainage returned by GetList(true). xBuildSingle takes no chainage, so
        /// setting CurKM first is what chooses the section that gets built. Parameter values are
        /// serialized once after the loop, not once per chainage.
        /// </summary>
        private bool ARSectionBuild(KXScript xScript)
        {
            try
            {
                List<double> mList = KXChainages.GetList(true);
                for (int i = 0; i < mList.Count; i++)
                {
                    KXChainages.CurKM = mList[i];
                    KXEngine.xBuildSingle(false);
                }
                KXParamChValues.xSerialize();

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Draws each chainage's cross-section into mDocument, the document passed to the
        /// constructor. As in ARSectionBuild, CurKM is set before each draw to choose the section.
        /// </summary>
        private bool ARDwgCrossSection(KXScript xScript)
        {
            try
            {
                List<double> mList = KXChainages.GetList(true);
                for (int i = 0; i < mList.Count; i++)
                {
                    KXChainages.CurKM = mList[i];
                    KXDwg.DrawCSSingle(mDocument, false, false);
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        private bool ARDwgLSection(KXScript xScript)
        {
            try
            {
                List<double> mList = KXChainages.GetList(true);
                for (int i = 0; i < mList.Count; i++)
                {
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        private bool ARDwgPointPlan(KXScript xScript)
        {
            try
            {
                List<double> mList = KXChainages.GetList(true);
                for (int i = 0; i < mList.Count; i++)
                {
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        private bool ARDwgGridPlan(KXScript xScript)
        {
            try
            {

                List<double> mList = KXChainages.GetList(true);
                for (int i = 0; i < mList.Count; i++)
                {
                    KXChainages.CurKM = mList[i];
                    KXEngine.xBuildSingle(false);
                }
                KXParamChValues.xSerialize();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs ARParamFillBlanks for every parameter flagged IsVariable. Their results are not
        /// checked, so a parameter with no values is skipped silently and the step still succeeds.
        /// </summary>
        private bool ARParamFillBlankAll()
        {
            try
            {
                List<KXParameter> xParams = new List<KXParameter>();
                xParams = KXParameters.GetList();
                for (int i = 0; i < xParams.Count; i++)
                {
                    if (xParams[i].IsVariable)
                    {
                        ARParamFillBlanks(xParams[i].ParaName);
                    }

                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Walks the chainages in order and collects those that have no value for the parameter.
        /// Each time a chainage with a value is reached, the collected run is filled through
        /// RangeVariableGetN between the previous value xFV at xFmCh and this one xLV, and a new
        /// run starts. Blanks before the first value take that value; blanks after the last
        /// value stay blank. The step fails for an unknown parameter or one with no values. With
        /// no chainages at all, xChs[0] throws and the step fails.
        /// </summary>
        private bool ARParamFillBlanks(string VariName)
        {
            try
            {
                if (KXParameters.GetByName(VariName) == null)
                {
                    return false;
                }
                List<KXParamChValue> xV = new List<KXParamChValue>();
                xV = KXParamChValues.GetListByName(VariName);
                if (xV.Count == 0)
                {
                    return false;
                }
                List<double> xChs = KXChainages.GetList(true);
                // xFmCh starts at the first chainage, so blanks before the first value are
                // interpolated between two equal values and take that value.
                double xFmCh = xChs[0];
                double xTmCh = xChs[xChs.Count - 1];
                string xFV = "";
                string xLV = "";
                List<double> xCH = new List<double>();
                // Example: chainages 0, 20, 40, 60, 80 with values 5 at 20 and 11 at 80. Chainage
                // 0 is collected, and at 20 both xFV and xLV are 5, so 0 gets 5. From 20 onward,
                // 40 and 60 are collected; at 80 they get 5 + 20 × 6 / 60 = 7 and 5 + 40 × 6 / 60
                // = 9.
                for (int i = 0; i < xChs.Count(); i++)
                {
                    KXParamChValue xPV = new KXParamChValue();
                    // A stored value matches only when its chainage equals the list entry exactly
                    // as a double.
                    xPV = xV.Find(p => p.CH == xChs[i]);
                    if (xPV != null)
                    {
                        // True only for the first value found. With no earlier value, xFV takes
                        // this one, so the leading blanks come out flat.
                        if (xLV == "")
                        {
                            xFV = Convert.ToString(xPV.ParamValue);
                        }
                        xLV = Convert.ToString(xPV.ParamValue);
                        for (int j = 0; j < xCH.Count; j++)
                        {
                            // Entries are added with false and written once by xSerialize after
                            // the loop.
                            KXParamChValues.Add(xCH[j], VariName, RangeVariableGetN(Convert.ToDouble(xFV), xFmCh, Convert.ToDouble(xLV), xChs[i], xCH[j]), false);
                        }
                        xFV = xLV;
                        xFmCh = xChs[i];
                        xCH = new List<double>();
                    }
                    else
                    {
                        xCH.Add(xChs[i]);
                    }
                }
                KXParamChValues.xSerialize();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool ARParamFillBlankByInterpolate(KXScript xScript)
        {
            try
            {
                string xParamName = xScript.V2;
                List<double> xChs = KXChainages.GetList(true);
                double xFmCh = xChs[0];
                double xTmCh = xChs[xChs.Count - 1];
                var mStream = new FileStream(BCFunctions.GetFileName.CSV(xScript.V2), FileMode.Open, FileAccess.Read);
                StreamReader mReader = new StreamReader(mStream);
                string xLine = "";
                while (!mReader.EndOfStream)
                {
                    xLine = mReader.ReadLine().Trim();
                    if (xLine != "")
                    {
                        string[] xSplit = xLine.Split(char.Parse(","));
                        if (xSplit.Length >= 5)
                        {
                            string xNo = Convert.ToString(xSplit[0]);  // No
                            double xFmCH = 0;
                            double xToCH = 0;
                            double xType = 0;
                            if (double.TryParse(xSplit[1], out xFmCH) && double.TryParse(xSplit[2], out xToCH) && double.TryParse(xSplit[3], out xType))
                            {
                                double xFmOS = 0;
                                double.TryParse(xSplit[4], out xFmOS);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Linear interpolation of N at M between (M1, N1) and (M2, N2). Example: N1 5, M1 20, N2
        /// 11, M2 80 and M 40 give 5 + 20 × 6 / 60 = 7. Double division by zero does not throw, so
        /// M1 equal to M2 gives infinity or NaN rather than the 0 below.
        /// </summary>
        private double RangeVariableGetN(double N1, double M1, double N2, double M2, double M)
        {
            try
            {
                return N1 + (M - M1) * (N2 - N1) / (M2 - M1);
            }
            catch (Exception ex)
            {
            }
            return 0;
        }

        /// <summary>
        /// Opens the shared CSV picker in the project folder and returns the chosen file's name
        /// without its folder and without its last four characters. For "Survey.csv", the length is
        /// 10, xSI is 6, and Remove(6, 4) gives "Survey". Cancel returns "" and an exception
        /// returns "-".
        /// </summary>
        private string GetFileName()
        {
            try
            {
                // Set on every call because the dialog object is static and shared.
                OFD.InitialDirectory = CQBVar.Path.Drive + CQBVar.PrjName + "\\";
                OFD.Filter = "CSV|*.csv";
                if (OFD.ShowDialog() == DialogResult.Cancel)
                {
                    return "";
                }
                xFileName = OFD.SafeFileName;
                xTCount = OFD.SafeFileName.Length;
                xSI = xTCount - 4;
                return xFileName.Remove(xSI, 4);
            }
            catch (Exception ex)
            {
                return "-";
            }
        }

        /// <summary>
        /// Only sets the flag. The running loop sees it at the next step boundary through xStop, so
        /// the current step finishes first.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                mStopFlag = true;
                Application.DoEvents();
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Returns true once Stop has been clicked. Otherwise it pumps pending messages, which is
        /// how a Stop click reaches btnStop_Click while the run holds the UI thread.
        /// </summary>
        private bool xStop()
        {
            try
            {
                if (mStopFlag)
                {
                    return true;
                }
                Application.DoEvents();
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Routes a Level step by its full command id to one of eight handlers; any other id fails
        /// the step.
        /// </summary>
        private bool ARLevel(KXScript xScript)
        {
            try
            {
                if (xScript.xCmdID == "101101")
                {
                    return ARLevelImport(xScript);
                }
                else if (xScript.xCmdID == "101106")
                {
                    return ARLevelAddOS(xScript);
                }
                else if (xScript.xCmdID == "101109")
                {
                    return ARLevelImportBaseCH(xScript);
                }
                else if (xScript.xCmdID == "101113")
                {
                    return ARLevelInterpolateOSToOS(xScript);
                }
                else if (xScript.xCmdID == "101114")
                {
                    return ARLevelInterpolateFixedOSForUnequalOS(xScript);
                }
                else if (xScript.xCmdID == "101115")
                {
                    return ARLevelInterpolateFixedOS(xScript);
                }
                else if (xScript.xCmdID == "101116")
                {
                    return ARLevelDelOddBaseCH(xScript);
                }
                else if (xScript.xCmdID == "101117")
                {
                    return ARLevelDelBaseCHAll(xScript);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool ARPoints(KXScript xScript)
        {
            try
            {
                //Points-Data-Read
                if (xScript.xName == "Points-Data-Read")
                {
                    ARPointsDataRead(xScript);
                }
                //Points-Delete-By-Code
                else if (xScript.xName == "Points-Delete-By-Code")
                {
                    ARPointsDelByCode(xScript);
                }
                //Points-Delete-By-Rl
                else if (xScript.xName == "Points-Delete-By-Rl")
                {
                    ARPointsDelByRL(xScript);
                }
                //Points-Apply-Alignment
                else if (xScript.xName == "Points-Apply-Alignment")
                {
                    ARPointsApplyAln(xScript);
                }
                //Points-RoundZ
                else if (xScript.xName == "Points-RoundZ")
                {
                    ARPointsRoundZ(xScript);
                }
                //Points-Swap-Ch-Os
                else if (xScript.xName == "Points-Swap-Ch-Os")
                {
                    ARPointsSwapCHOS(xScript);
                }
                //Points-Scale-XYZ
                else if (xScript.xName == "Points-Scale-XYZ")
                {
                    ARPointsScaleXYZ(xScript);
                }
                //Points-Move-XYZ
                else if (xScript.xName == "Points-Move-XYZ")
                {
                    ARPointsMoveXYZ(xScript);
                }
                //Points-Append-Groups
                else if (xScript.xName == "Points-Append-Groups")
                {
                    ARPointsAppendGroups(xScript);
                }
                //Points-Add-WithIn-Boundary
                else if (xScript.xName == "Points-Add-WithIn-Boundary")
                {
                    ARPointsAddWithinBon(xScript);
                }
                //Points-Add-From-String
                else if (xScript.xName == "Points-Add-From-String")
                {
                    ARPointsAddFromStr(xScript);
                }
                // Points-Calc-Grid-From-TIN
                else if (xScript.xName == "Points-Calc-Grid-From-TIN")
                {
                    ARPointsCalGridFromTIN(xScript);
                }
                //Points-Calc-Grid-From-Approx-XY
                else if (xScript.xName == "Points-Calc-Grid-From-Approx-XY")
                {
                    ARPointsCalGridFromApproxXY(xScript);
                }
                //Points-Calc-Grid-From-Approx-Aln
                else if (xScript.xName == "Points-Calc-Grid-From-Approx-Aln")
                {
                    ARPointsCalGridFromApproxAln(xScript);
                }
                //Points-Project-On-TIN
                else if (xScript.xName == "Points-Project-On-TIN")
                {
                    ARPointsProjOnTIN(xScript);
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool ARPointsDataRead(KXScript xScript)
        {
            try
            {
                string xFS = CQBVar.Path.Drive + CQBVar.PrjName + @"\" + xScript.V4 + ".CSV";
                if (xScript.V3 == "X,Y,Z")
                {
                }
                else if (xScript.V3 == "X,Y,Z,Code")
                {
                }
                else if (xScript.V3 == "Pt No,X,Y,Z,Code")
                {
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool ARPointsDelByCode(KXScript xScript)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool ARPointsDelByRL(KXScript xScript)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool ARPointsApplyAln(KXScript xScript)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool ARPointsRoundZ(KXScript xScript)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool ARPointsSwapCHOS(KXScript xScript)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool ARPointsScaleXYZ(KXScript xScript)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
   
        private bool ARPointsMoveXYZ(KXScript xScript)
        {
            try
            {                                
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        private bool ARPointsAppendGroups(KXScript xScript)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

       
        
        private bool ARPointsAddWithinBon(KXScript xScript)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        private bool ARPointsAddFromStr(KXScript xScript)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        private bool ARPointsCalGridFromTIN(KXScript xScript)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        private bool ARPointsCalGridFromApproxXY(KXScript xScript)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        private bool ARPointsCalGridFromApproxAln(KXScript xScript)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        private bool ARPointsProjOnTIN(KXScript xScript)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Makes the report of the given kind as the Reports form makes it: over the range the
        /// form sets on opening, ReportData builds it and saves it to the reports folder. The step
        /// is refused where the Reports form would close on opening, that is without registration
        /// unless the project holds the demo survey.
        /// </summary>
        private static bool xMakeReport(string xType, string V1, string V2, string V3)
        {
            if (!gAuthentication.mValidRegistration && !gAuthentication.DemoOGL())
            {
                return false;
            }
            // The range is set before ReportData is built. The using block is empty and ends at
            // once, so all report work happens in ReportData's constructor and its Dispose.
            frmReports.xSetFullRange();
            using (ReportData xRD = new ReportData(xType, V1, V2, V3, new List<int>()))
            {
            }
            return true;
        }

        /// <summary>
        /// Vertical level report for the level named in V2, with no name check here.
        /// </summary>
        private bool ARReportLevelV(KXScript xScript)
        {
            try
            {
                return xMakeReport("Level Data - V", xScript.V2, "", "");
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Both level names must resolve before the report runs. The numbers found are not used
        /// further, because the report takes the names.
        /// </summary>
        private bool ARReportSecArea(KXScript xScript)
        {
            try
            {
                int xLvNoHead = 0;
                int xLvNoTail = 0;
                if (!KXLevels.GetNoByName(xScript.V2, out xLvNoHead))
                {
                    return false;
                }
                if (!KXLevels.GetNoByName(xScript.V3, out xLvNoTail))
                {
                    return false;
                }
                return xMakeReport("Sectional Areas", xScript.V2, xScript.V3, "");
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Same checks as ARReportSecArea, for the Sectional Details report.
        /// </summary>
        private bool ARReportSecAreaDetails(KXScript xScript)
        {
            try
            {
                int xLvNoHead = 0;
                int xLvNoTail = 0;
                if (!KXLevels.GetNoByName(xScript.V2, out xLvNoHead))
                {
                    return false;
                }
                if (!KXLevels.GetNoByName(xScript.V3, out xLvNoTail))
                {
                    return false;
                }

                return xMakeReport("Sectional Details", xScript.V2, xScript.V3, "");
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Same checks as ARReportSecArea, for the Sectional Details-A report.
        /// </summary>
        private bool ARReportSecAreaDetailsA(KXScript xScript)
        {
            try
            {
                int xLvNoHead = 0;
                int xLvNoTail = 0;
                if (!KXLevels.GetNoByName(xScript.V2, out xLvNoHead))
                {
                    return false;
                }
                if (!KXLevels.GetNoByName(xScript.V3, out xLvNoTail))
                {
                    return false;
                }

                return xMakeReport("Sectional Details-A", xScript.V2, xScript.V3, "");
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Same checks as ARReportSecArea, for the Sectional Details-B report.
        /// </summary>
        private bool ARReportSecAreaDetailsB(KXScript xScript)
        {
            try
            {
                int xLvNoHead = 0;
                int xLvNoTail = 0;
                if (!KXLevels.GetNoByName(xScript.V2, out xLvNoHead))
                {
                    return false;
                }
                if (!KXLevels.GetNoByName(xScript.V3, out xLvNoTail))
                {
                    return false;
                }

                return xMakeReport("Sectional Details-B", xScript.V2, xScript.V3, "");
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// The area name in V2 is turned into its three-character id, and the report takes that id
        /// in place of the name. "000" is only the value held before the lookup.
        /// </summary>
        private bool ARReportArea(KXScript xScript)
        {
            try
            {
                string xAreaID = "000";
                if (!KXAreaDefns.GetID3ByName(xScript.V2, out xAreaID))
                {
                    return false;
                }
                return xMakeReport("Areas", xAreaID, "", "");
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Static, like xMakeReport. xType 0 selects Area Details, 1 selects Area Details A, and
        /// any other value selects Area Details B.
        /// </summary>
        private static bool ARReportAreaDetails(int xType, KXScript xScript)
        {
            try
            {
                string xAreaID = "000";
                if (!KXAreaDefns.GetID3ByName(xScript.V2, out xAreaID))
                {
                    return false;
                }
                return xMakeReport(xType == 0 ? "Area Details" : xType == 1 ? "Area Details A" : "Area Details B", xAreaID, "", "");
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Checks that the level named in V2 exists, then passes V3, the offset, as the fourth
        /// report argument and leaves the third empty.
        /// </summary>
        private bool ARReportLSection(KXScript xScript)
        {
            try
            {
                int xLvNo = 0;
                if (!KXLevels.GetNoByName(xScript.V2, out xLvNo))
                {
                    return false;
                }
                return xMakeReport("L - Section", xScript.V2, "", xScript.V3);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Reports every area group; the step takes no inputs.
        /// </summary>
        private bool ARReportGrAreaAll(KXScript xScript)
        {
            try
            {
                return xMakeReport("Area Groups All", "", "", "");
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Finds the group by the name stored in V2 and passes its xID. An unknown name fails the
        /// step.
        /// </summary>
        private bool ARReportGrArea(KXScript xScript)
        {
            try
            {
                KXGrpArea xGrArea = KXGrpAreas.GetByName(xScript.V2);
                if (xGrArea == null)
                {
                    return false;
                }
                return xMakeReport("Area Groups", xGrArea.xID, "", "");
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Reports every area; the step takes no inputs.
        /// </summary>
        private bool ARReportAreaAll(KXScript xScript)
        {
            try
            {
                return xMakeReport("Areas All", "", "", "");
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Average level report for the level named in V2, after checking that the name exists.
        /// </summary>
        private bool ARReportLevelAverage(KXScript xScript)
        {
            try
            {
                int xLvNo = 0;
                if (!KXLevels.GetNoByName(xScript.V2, out xLvNo))
                {
                    return false;
                }
                return xMakeReport("Average Level", xScript.V2, "", "");
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Both level names must resolve, and V4, the offset, is passed as typed.
        /// </summary>
        private bool ARReportHeight(KXScript xScript)
        {
            try
            {
                int xLvNoHead = 0;
                int xLvNoTail = 0;
                if (!KXLevels.GetNoByName(xScript.V2, out xLvNoHead))
                {
                    return false;
                }
                if (!KXLevels.GetNoByName(xScript.V3, out xLvNoTail))
                {
                    return false;
                }
                return xMakeReport("Height", xScript.V2, xScript.V3, xScript.V4);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// The length definition named in V2 is turned into its three-character id for the report,
        /// and an unknown name fails the step.
        /// </summary>
        private bool ARReportLength(KXScript xScript)
        {
            try
            {
                string xLengID = "000";
                if (!KXLengthDefs.GetID3ByName(xScript.V2, out xLengID))
                {
                    return false;
                }
                return xMakeReport("Length", xLengID, "", "");
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Points report for the point in V2, passed without a check.
        /// </summary>
        private bool ARReportPoint(KXScript xScript)
        {
            try
            {
                return xMakeReport("Points", xScript.V2, "", "");
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool ARReportPointStatus(KXScript xScript)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool ARReportRLChart(KXScript xScript)
        {
            try
            {
                return xMakeReport("RL Charts", xScript.V2, "", "");
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool ARReportAreaLoop(KXScript xScript)
        {
            try
            {
                return xMakeReport("Area Loop", xScript.V2, "", "");
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool ARReportAreaLoopsAll(KXScript xScript)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool ARReportAreaLoopsDetails(KXScript xScript)
        {
            try
            {
                return xMakeReport("Area Loop Details", xScript.V2, "", "");
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Volume report over everything; the step takes no inputs.
        /// </summary>
        private bool ARReportVolumeAll(KXScript xScript)
        {
            try
            {
                return xMakeReport("Volume All", "", "", "");
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Closing raises FormClosing, which saves settings through KXFunctions.xSaveSettings.
        /// </summary>
        private void btnDefineScriptClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Refreshes the script tree whenever the script tab becomes current, and stores the tab
        /// index under frmMainTabIndex in the per-user application registry key.
        /// </summary>
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int iIndex = TC.SelectedIndex;
                if (TC.SelectedTab == tabDefineExecuteScript)
                {
                    KXScripts.PopTV(TVAutoKXScript);
                }
                Application.UserAppDataRegistry.SetValue("frmMainTabIndex", iIndex); ;
            }
            catch (Exception ex)
            {
            }
        }

        private void tabDefineExecuteScript_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Asks for a script name, offering one derived from the selected script by
        /// GetDefautScriptName, and adds a new script with that name. CQBVar.Misc.ParentFormName is
        /// set before the input box opens, and the entered text comes back in
        /// CQBVar.Misc.InputName. An empty result adds nothing.
        /// </summary>
        private void btnNewScripts_Click(object sender, EventArgs e)
        {
            try
            {
                CQBVar.Misc.ParentFormName = "Script Name";
                frmKXInputBox xForm = new frmKXInputBox(GetDefautScriptName(TVAutoKXScript));
                xForm.ShowDialog();
                xForm.Dispose();
                if (CQBVar.Misc.InputName == "")
                {
                    return;
                }
                KXScripts.Add3(CQBVar.Misc.InputName);
                KXScripts.PopTV(TVAutoKXScript);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

        }
        /// <summary>
        /// Suggests the next free script name by raising the number at the end of the selected
        /// script's name while keeping its zero padding. "Script07" becomes "Script08", or
        /// "Script09" if a root node already has that name. A name with no trailing digit, such as
        /// "Road", just gets "1" appended. Candidates stop at 999, and the last one is returned
        /// even if it is taken.
        /// </summary>
        private string GetDefautScriptName(TreeView tvScript)
        {
            try
            {

                int R1 = 0;
                if (tvScript.SelectedNode == null) { return ""; }
                // With a step selected, the script name comes from its parent node.
                string xSelName = tvScript.SelectedNode.Level > 0 ? tvScript.SelectedNode.Parent.Text : tvScript.SelectedNode.Text;
                string R2 = "";
                int i = 1;
                // Grows the suffix one character at a time until it no longer parses as an int.
                // For "Script07" it stops at "t07" with i = 3.
                for (; i < xSelName.Length; i++)
                {
                    R2 = xSelName.Substring(xSelName.Length - i);
                    if (!int.TryParse(R2, out R1))
                    {
                        break;
                    }
                }
                // i now counts the trailing digits (2 for "Script07"), and R2 still carries the
                // one non-digit in front of them, which Substring(1) drops below.
                i = i - 1;
                // A one-character R2 means the last character was not a digit, so there is no
                // number to raise.
                if (R2.Length == 1) { return xSelName + "1"; }
                R1 = Convert.ToInt32(R2.Substring(1)); R1 += 1;
                bool HasSameName = false; string R3 = ""; string R4 = "";
                do
                {
                    HasSameName = false;
                    // Builds a format such as "{0:00}" with one zero per original digit, so 8
                    // prints as "08".
                    string R5 = "{0:";
                    for (int k = 0; k < i; k++)
                    {
                        R5 += "0";
                    }
                    R5 += "}";
                    R4 = string.Format(R5, R1);
                    R3 = xSelName.Substring(0, xSelName.Length - i) + R4;
                    // Only root nodes, which hold the script names, are compared.
                    for (int j = 0; j < tvScript.Nodes.Count; j++)
                    {
                        if (tvScript.Nodes[j].Text == R3)
                        {
                            HasSameName = true;
                        }
                    }
                    if (!HasSameName)
                    {
                        return R3;
                    }
                    R1 += 1;
                } while (R1 < 999);
                return R3;
            }
            catch (Exception ex)
            {
                return "-";
            }
        }

        /// <summary>
        /// Checks the boxes for the command named xName by sending it, by its prefix, to the
        /// validator for its group; a name with no matching prefix passes. The mV fields are reset
        /// to "0" first so values from an earlier check do not carry over. Any exception, including
        /// Substring on a name shorter than a tested prefix, counts as a failure.
        /// </summary>
        private bool DefineScriptValidation(string xName)
        {
            try
            {
                mV2 = "0";
                mV3 = "0";
                mV4 = "0";
                mV5 = "0";

                if (xName.Substring(0, 5) == "Level")
                {
                    return DefineScriptValidationLevel(xName);
                }
                else if (xName.Substring(0, 5) == "Param")
                {
                    return DefineScriptValidationParam(xName);
                }
                else if (xName.Substring(0, 2) == "CL")
                {
                    return DefineScriptValidationCL(xName);
                }
                else if (xName.Substring(0, 4) == "Type")
                {
                    return DefineScriptValidationType(xName);
                }
                else if (xName.Substring(0, 5) == "Build")
                {
                    return DefineScriptValidationBuild(xName);
                }
                else if (xName.Substring(0, 3) == "Dwg")
                {
                    return DefineScriptValidationDwg(xName);
                }
                else if (xName.Substring(0, 6) == "Report")
                {
                    return DefineScriptValidationReport(xName);
                }


                else if (xName.Substring(0, 6) == "Export")
                {
                    return DefineScriptValidationExport(xName);
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        private bool DefineScriptValidationExport(string xName)
        {
            try
            {
                if (xName == "Export-Level-LDT-Pts")
                {
                    if (!KXLevels.NameExists(txtAutoKXDS2.Text))
                    {
                        return false;
                    }
                    if (txtAutoKXDS3.Text.Trim() == "")
                    {
                        txtAutoKXDS3.Text = "Pts1";
                    }
                    mV2 = "Line" + KXLevels.GetNoByName(txtAutoKXDS2.Text);
                    mV3 = txtAutoKXDS3.Text.Trim();
                    mV4 = "-";
                }
                if (xName == "Export-Point-LDT-String")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    if (txtAutoKXDS3.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text.Trim();
                    mV3 = txtAutoKXDS3.Text.Trim();
                    mV4 = "-";
                }
                if (xName == "Export-Point-LDT-CL")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    if (txtAutoKXDS3.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text.Trim();
                    mV3 = txtAutoKXDS3.Text.Trim();
                    mV4 = "-";
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Each block checks the boxes for one level command, writes normalized text back into the
        /// boxes, and records the values in mV2 to mV5. A level reference is recorded as "Line"
        /// followed by what the one-argument GetNoByName returns for its name. A false result makes
        /// btnAutoKXAddScript_Click add nothing, with no message.
        /// </summary>
        private bool DefineScriptValidationLevel(string xName)
        {
            try
            {
                double xTDbl = 0;
                if (xName == "Level-Import")
                {
                    if (!KXLevels.NameExists(txtAutoKXDS2.Text))
                    {
                        return false;
                    }
                    // An empty file-name box defaults to the level name.
                    if (txtAutoKXDS3.Text.Trim() == "")
                    {
                        txtAutoKXDS3.Text = txtAutoKXDS2.Text;
                    }

                    // The first letter picks the layout: m gives MulLv, h gives Hor, anything else
                    // Ver. An empty box makes Substring throw, which fails the check.
                    if (txtAutoKXDS4.Text.Substring(0, 1).ToLower() == "m")
                    {
                        txtAutoKXDS4.Text = "MulLv";
                    }
                    else
                    {
                        if (txtAutoKXDS4.Text.Substring(0, 1).ToLower() == "h")
                        {
                            txtAutoKXDS4.Text = "Hor";
                        }
                        else
                        {
                            txtAutoKXDS4.Text = "Ver";
                        }
                    }

                    mV2 = "Line" + KXLevels.GetNoByName(txtAutoKXDS2.Text);
                    mV3 = txtAutoKXDS3.Text;
                    mV4 = txtAutoKXDS4.Text;
                }
                if (xName == "Level-Copy")
                {
                    if (!KXLevels.NameExists(txtAutoKXDS2.Text))
                    {
                        return false;
                    }
                    if (!KXLevels.NameExists(txtAutoKXDS3.Text))
                    {
                        return false;
                    }
                    if (txtAutoKXDS4.Text.Trim() == "")
                    {
                        txtAutoKXDS4.Text = "0";
                    }
                    else
                    {
                        if (!double.TryParse(txtAutoKXDS4.Text, out xTDbl) && !KXParameters.Exists(txtAutoKXDS4.Text))
                        {
                            return false;
                        }
                    }
                    if (txtAutoKXDS5.Text.Trim() == "")
                    {
                        txtAutoKXDS5.Text = "0";
                    }
                    else
                    {
                        if (!double.TryParse(txtAutoKXDS5.Text, out xTDbl) && !KXParameters.Exists(txtAutoKXDS5.Text))
                        {
                            return false;
                        }
                    }
                    mV2 = "Line" + KXLevels.GetNoByName(txtAutoKXDS2.Text);
                    mV3 = "Line" + KXLevels.GetNoByName(txtAutoKXDS3.Text);
                    mV4 = txtAutoKXDS4.Text;
                    mV5 = txtAutoKXDS5.Text;
                }
                if (xName == "Level-Extend")
                {
                    if (!KXLevels.NameExists(txtAutoKXDS2.Text))
                    {
                        return false;
                    }
                    if (!KXLevels.NameExists(txtAutoKXDS3.Text))
                    {
                        return false;
                    }
                    if (!double.TryParse(txtAutoKXDS4.Text, out xTDbl) && !KXParameters.Exists(txtAutoKXDS4.Text))
                    {
                        return false;
                    }
                    if (!double.TryParse(txtAutoKXDS5.Text, out xTDbl) && !KXParameters.Exists(txtAutoKXDS5.Text))
                    {
                        return false;
                    }
                    mV2 = "Line" + KXLevels.GetNoByName(txtAutoKXDS2.Text);
                    mV3 = "Line" + KXLevels.GetNoByName(txtAutoKXDS3.Text);
                    mV4 = txtAutoKXDS4.Text;
                    mV5 = txtAutoKXDS5.Text;
                }
                if (xName == "Level-Mix")
                {
                    if (!KXLevels.NameExists(txtAutoKXDS2.Text))
                    {
                        return false;
                    }
                    if (!KXLevels.NameExists(txtAutoKXDS3.Text))
                    {
                        return false;
                    }
                    if (!KXLevels.NameExists(txtAutoKXDS4.Text))
                    {
                        return false;
                    }
                    if (txtAutoKXDS5.Text == "")
                    {
                        txtAutoKXDS5.Text = "Low";
                    }
                    if (txtAutoKXDS5.Text.Substring(0, 1).ToLower() == "l")
                    {
                        txtAutoKXDS5.Text = "Low";
                    }
                    else
                    {
                        txtAutoKXDS5.Text = "High";
                    }
                    mV2 = "Line" + KXLevels.GetNoByName(txtAutoKXDS2.Text);
                    mV3 = "Line" + KXLevels.GetNoByName(txtAutoKXDS3.Text);
                    mV4 = "Line" + KXLevels.GetNoByName(txtAutoKXDS4.Text);
                    mV5 = txtAutoKXDS5.Text;
                }
                if (xName == "Level-Add-Points")
                {
                    if (!KXLevels.NameExists(txtAutoKXDS2.Text))
                    {
                        return false;
                    }
                    if (!double.TryParse(txtAutoKXDS3.Text, out xTDbl) && !KXParameters.Exists(txtAutoKXDS3.Text))
                    {
                        return false;
                    }
                    mV2 = "Line" + KXLevels.GetNoByName(txtAutoKXDS2.Text);
                    mV3 = txtAutoKXDS3.Text;
                }
                if (xName == "Level-Del-Odd CH")
                {
                    // Both values must be plain numbers; a parameter name is not accepted here,
                    // unlike most numeric fields.
                    if (!double.TryParse(txtAutoKXDS2.Text, out xTDbl) || (txtAutoKXDS2.Text == ""))
                    {
                        return false;
                    }
                    if (!double.TryParse(txtAutoKXDS3.Text, out xTDbl) || (txtAutoKXDS3.Text == ""))
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                    mV3 = txtAutoKXDS3.Text;
                }
                if (xName == "Level-Remove-Spikes")
                {
                    if (!KXLevels.NameExists(txtAutoKXDS2.Text))
                    {
                        return false;
                    }
                    // A slope that does not parse is replaced by 9 rather than refused.
                    if (!double.TryParse(txtAutoKXDS3.Text, out xTDbl) || (txtAutoKXDS3.Text == ""))
                    {
                        txtAutoKXDS3.Text = "9";
                    }
                    mV2 = "Line" + KXLevels.GetNoByName(txtAutoKXDS2.Text);
                    mV3 = txtAutoKXDS3.Text;
                }
                if (xName == "Level-Hide")
                {
                    if (!KXLevels.NameExists(txtAutoKXDS2.Text))
                    {
                        return false;
                    }
                    mV2 = "Line" + KXLevels.GetNoByName(txtAutoKXDS2.Text);
                }
                if (xName == "Level-Import-BaseCH")
                {
                    if (txtAutoKXDS2.Text == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "Level-Trim-Edge")
                {
                    if (!KXLevels.NameExists(txtAutoKXDS2.Text))
                    {
                        return false;
                    }
                    // The first letter decides the side: l gives Left, anything else Right. An
                    // empty box throws and fails the check.
                    if (txtAutoKXDS3.Text.Substring(0, 1).ToLower() == "l")
                    {
                        txtAutoKXDS3.Text = "Left";
                    }
                    else
                    {
                        txtAutoKXDS3.Text = "Right";
                    }
                    if (!double.TryParse(txtAutoKXDS4.Text, out xTDbl) && !KXParameters.Exists(txtAutoKXDS4.Text))
                    {
                        return false;
                    }
                    mV2 = "Line" + KXLevels.GetNoByName(txtAutoKXDS2.Text);
                    mV3 = txtAutoKXDS3.Text;
                    mV4 = txtAutoKXDS4.Text;

                }
                if (xName == "Level-Trim-Toe")
                {
                    if (!KXLevels.NameExists(txtAutoKXDS2.Text))
                    {
                        return false;
                    }
                    if (txtAutoKXDS3.Text.Substring(0, 1).ToLower() == "l")
                    {
                        txtAutoKXDS3.Text = "Left";
                    }
                    else
                    {
                        txtAutoKXDS3.Text = "Right";
                    }
                    if (!KXLevels.NameExists(txtAutoKXDS4.Text))
                    {
                        return false;
                    }
                    if (!double.TryParse(txtAutoKXDS5.Text, out xTDbl) && !KXParameters.Exists(txtAutoKXDS5.Text))
                    {
                        return false;
                    }
                    mV2 = "Line" + KXLevels.GetNoByName(txtAutoKXDS2.Text);
                    mV3 = txtAutoKXDS3.Text;
                    mV4 = "Line" + KXLevels.GetNoByName(txtAutoKXDS4.Text);
                    mV5 = txtAutoKXDS5.Text;
                }
                if (xName == "Level-Trim-Intersection")
                {
                    if (!KXLevels.NameExists(txtAutoKXDS2.Text))
                    {
                        return false;
                    }
                    if (txtAutoKXDS3.Text.Substring(0, 1).ToLower() == "l")
                    {
                        txtAutoKXDS3.Text = "Left";
                    }
                    else
                    {
                        txtAutoKXDS3.Text = "Right";
                    }
                    if (!KXLevels.NameExists(txtAutoKXDS4.Text))
                    {
                        return false;
                    }
                    if (txtAutoKXDS5.Text.Substring(0, 1).ToLower() == "i")
                    {
                        txtAutoKXDS5.Text = "Inner";
                    }
                    else
                    {
                        txtAutoKXDS5.Text = "Outter";
                    }

                    mV2 = "Line" + KXLevels.GetNoByName(txtAutoKXDS2.Text);
                    mV3 = txtAutoKXDS3.Text;
                    mV4 = "Line" + KXLevels.GetNoByName(txtAutoKXDS4.Text);
                    mV5 = txtAutoKXDS5.Text;

                }
                if (xName == "Level-Interpolate-OS To OS")
                {
                    if (txtAutoKXDS2.Text == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "Level-Interpolate-Fixed OS-For UnEqual OS")
                {
                    if (txtAutoKXDS2.Text == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                    // The interval must parse. Exactly "0" is then changed to "1", while text such
                    // as "0.0" passes unchanged.
                    if (!double.TryParse(txtAutoKXDS3.Text, out xTDbl))
                    {
                        return false;
                    }
                    if (txtAutoKXDS3.Text == "0")
                    {
                        txtAutoKXDS3.Text = "1";
                    }
                    mV3 = txtAutoKXDS3.Text;
                }
                if (xName == "Level-Interpolate-Fixed OS")
                {
                    if (txtAutoKXDS2.Text == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                    if (!double.TryParse(txtAutoKXDS3.Text, out xTDbl))
                    {
                        return false;
                    }
                    if (txtAutoKXDS3.Text == "0")
                    {
                        txtAutoKXDS3.Text = "1";
                    }
                    mV3 = txtAutoKXDS3.Text;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }

        }
        /// <summary>
        /// Most Param commands only need non-empty boxes. Param-Fill-Blank also needs an existing
        /// parameter, because ARParamFillBlanks fails on an unknown name at run time.
        /// </summary>
        private bool DefineScriptValidationParam(string xName)
        {
            try
            {
                if (xName == "Param-Defaults-Import")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "Param-VData-Import")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "Param-Fill-Blank")
                {
                    if (!KXParameters.Exists(txtAutoKXDS2.Text))
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "Param-Fill-Blank-All")
                {
                }
                if (xName == "Param-LookUp-Import")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    if (txtAutoKXDS3.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                    mV3 = txtAutoKXDS3.Text;
                }
                if (xName == "Param-LDT-Pt-Code-OS")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    if (txtAutoKXDS3.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                    mV3 = txtAutoKXDS3.Text;
                }
                if (xName == "Param-LDT-Pt-Code-RL")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    if (txtAutoKXDS3.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                    mV3 = txtAutoKXDS3.Text;
                }
                if (xName == "Param-LDT-Alignments")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    if (txtAutoKXDS3.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                    mV3 = txtAutoKXDS3.Text;
                }
                if (xName == "Param-LDT-Strings-RL")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    if (txtAutoKXDS3.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                    mV3 = txtAutoKXDS3.Text;
                }
                if (xName == "Param-Constant-Update")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    if (txtAutoKXDS3.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                    mV3 = txtAutoKXDS3.Text;
                }
                if (xName == "Param-Delete")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "Param-Delete-All")
                {
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// The type boxes must be non-empty. For the two commands that take a type, mV2 holds the
        /// id from GetIdFromName, while the step itself stores the box text.
        /// </summary>
        private bool DefineScriptValidationType(string xName)
        {
            try
            {
                if (xName == "Type-Read")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "Type-Evaluate-Condition")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = KXTypes.GetIdFromName(txtAutoKXDS2.Text).ToString();
                }
                if (xName == "Type-Range-Read")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "Type-Assign-To-All")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = KXTypes.GetIdFromName(txtAutoKXDS2.Text).ToString();
                }
                if (xName == "Type-Delete-All")
                {

                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        private bool DefineScriptValidationBuild(string xName)
        {
            try
            {
                if (xName == "Build-All")
                {
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        private bool DefineScriptValidationCL(string xName)
        {
            try
            {
                double xTDbl = 0;
                if (xName == "CL-Bearing")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "CL-HlP")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "CL-XY")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "CL-Calculate")
                {
                    if (!double.TryParse(txtAutoKXDS2.Text, out xTDbl) && !KXParameters.Exists(txtAutoKXDS2.Text))
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "CL-Interpolate")
                {
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        private bool DefineScriptValidationDwg(string xName)
        {
            try
            {
                if (xName == "Dwg-Cross-Section")
                {
                }
                if (xName == "Dwg-L-Section")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "Dwg-Points-Plan")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "Dwg-Grid-Plan")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Level names must exist, and numeric fields accept either a number or a parameter name;
        /// the other Report commands only need a non-empty first box. The level-name checks match
        /// the lookups the ARReport handlers repeat at run time.
        /// </summary>
        private bool DefineScriptValidationReport(string xName)
        {
            try
            {
                double xTDbl = 0;
                if (xName == "Report-Level-H")
                {
                    if (!KXLevels.NameExists(txtAutoKXDS2.Text))
                    {
                        return false;
                    }
                    mV2 = "Line" + KXLevels.GetNoByName(txtAutoKXDS2.Text);
                }
                if (xName == "Report-Level-V")
                {
                    if (!KXLevels.NameExists(txtAutoKXDS2.Text))
                    {
                        return false;
                    }
                    mV2 = "Line" + KXLevels.GetNoByName(txtAutoKXDS2.Text);
                }
                if (xName == "Report-Sec-Area")
                {
                    if (!KXLevels.NameExists(txtAutoKXDS2.Text))
                    {
                        return false;
                    }
                    if (!KXLevels.NameExists(txtAutoKXDS3.Text))
                    {
                        return false;
                    }
                    mV2 = "Line" + KXLevels.GetNoByName(txtAutoKXDS2.Text);
                    mV3 = "Line" + KXLevels.GetNoByName(txtAutoKXDS3.Text);
                }
                if (xName == "Report-Sec-Area-Details" || xName == "Report-Sec-Area-DetailsA" || xName == "Report-Sec-Area-DetailsB")
                {
                    if (!KXLevels.NameExists(txtAutoKXDS2.Text))
                    {
                        return false;
                    }
                    if (!KXLevels.NameExists(txtAutoKXDS3.Text))
                    {
                        return false;
                    }
                    mV2 = "Line" + KXLevels.GetNoByName(txtAutoKXDS2.Text);
                    mV3 = "Line" + KXLevels.GetNoByName(txtAutoKXDS3.Text);
                }
                // The offset may be a number or a parameter name.
                if (xName == "Report-L-Section")
                {
                    if (!KXLevels.NameExists(txtAutoKXDS2.Text))
                    {
                        return false;
                    }
                    if (!double.TryParse(txtAutoKXDS3.Text, out xTDbl) && !KXParameters.Exists(txtAutoKXDS3.Text))
                    {
                        return false;
                    }
                    mV2 = "Line" + KXLevels.GetNoByName(txtAutoKXDS2.Text);
                    mV3 = txtAutoKXDS3.Text;
                }
                if (xName == "Report-Toe")
                {
                    if (!KXLevels.NameExists(txtAutoKXDS2.Text))
                    {
                        return false;
                    }
                    mV2 = "Line" + KXLevels.GetNoByName(txtAutoKXDS2.Text);
                }
                if (xName == "Report-Gr-Area-All")
                {
                }
                if (xName == "Report-Gr-Area")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "Report-Area-All")
                {
                }
                if (xName == "Report-Area")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "Report-Area-Details" || xName == "Report-Area-DetailsA" || xName == "Report-Area-DetailsB")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "Report-Level-Average")
                {
                    if (!KXLevels.NameExists(txtAutoKXDS2.Text))
                    {
                        return false;
                    }
                    mV2 = "Line" + KXLevels.GetNoByName(txtAutoKXDS2.Text);
                }
                // Height needs two existing levels and an offset that is a number or a parameter
                // name.
                if (xName == "Report-Height")
                {
                    if (!KXLevels.NameExists(txtAutoKXDS2.Text))
                    {
                        return false;
                    }
                    if (!KXLevels.NameExists(txtAutoKXDS3.Text))
                    {
                        return false;
                    }
                    if (!double.TryParse(txtAutoKXDS4.Text, out xTDbl) && !KXParameters.Exists(txtAutoKXDS4.Text))
                    {
                        return false;
                    }
                    mV2 = "Line" + KXLevels.GetNoByName(txtAutoKXDS2.Text);
                    mV3 = "Line" + KXLevels.GetNoByName(txtAutoKXDS3.Text);
                    mV4 = txtAutoKXDS4.Text;
                }
                if (xName == "Report-Length")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "Report-Point")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "Report-Point-Status")
                {
                }
                if (xName == "Report-RL-Chart")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "Report-Area-Loop")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "Report-Area-Loops-All")
                {

                }
                if (xName == "Report-Area-Loop-Details")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "Report-Volume")
                {
                    if (txtAutoKXDS2.Text.Trim() == "")
                    {
                        return false;
                    }
                    mV2 = txtAutoKXDS2.Text;
                }
                if (xName == "Report-Volume-All")
                {
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Saves settings however the form is closed. A failure while saving is dropped, so it does
        /// not stop the close.
        /// </summary>
        private void frmKXAutoRunScript_FormClosing(object sender, FormClosingEventArgs e)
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
        /// Designer dispose: releases the components held in the container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a tab page with nested split containers. They hold the command tree and
        /// its label; the four parameter boxes with their labels and the add, remove and order
        /// buttons; the script tree with the notes box below it; and the New, Delete, Auto RUN,
        /// Stop and Exit buttons. Both trees are owner-drawn through TVAutoKXScript_DrawNode and
        /// keep their selection visible when unfocused. Each box's MouseDoubleClick, each button's
        /// Click, Load and FormClosing are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKXAutoRunScript));
            this.tabDefineExecuteScript = new System.Windows.Forms.TabPage();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.TVAutoKXCommands = new System.Windows.Forms.TreeView();
            this.lblAutoKXCommand = new System.Windows.Forms.Label();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.txtAutoKXDS2 = new System.Windows.Forms.TextBox();
            this.lblDS5 = new System.Windows.Forms.Label();
            this.lblDS2 = new System.Windows.Forms.Label();
            this.txtAutoKXDS5 = new System.Windows.Forms.TextBox();
            this.txtAutoKXDS3 = new System.Windows.Forms.TextBox();
            this.btnAutoKXSeqDown = new System.Windows.Forms.Button();
            this.lblDS4 = new System.Windows.Forms.Label();
            this.btnAutoKXSeqUp = new System.Windows.Forms.Button();
            this.lblDS3 = new System.Windows.Forms.Label();
            this.btnAutoKXDeleteScript = new System.Windows.Forms.Button();
            this.txtAutoKXDS4 = new System.Windows.Forms.TextBox();
            this.btnAutoKXAddScript = new System.Windows.Forms.Button();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.TVAutoKXScript = new System.Windows.Forms.TreeView();
            this.lblAutoKXScripts = new System.Windows.Forms.Label();
            this.txtAutoKXNotes = new System.Windows.Forms.TextBox();
            this.btnDeleteScripts = new System.Windows.Forms.Button();
            this.btnNewScripts = new System.Windows.Forms.Button();
            this.btnDefineScriptClose = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnAutoRun = new System.Windows.Forms.Button();
            this.TC = new System.Windows.Forms.TabControl();
            this.SLblMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tabDefineExecuteScript.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.TC.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabDefineExecuteScript
            // 
            this.tabDefineExecuteScript.Controls.Add(this.splitContainer7);
            this.tabDefineExecuteScript.Location = new System.Drawing.Point(4, 24);
            this.tabDefineExecuteScript.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDefineExecuteScript.Name = "tabDefineExecuteScript";
            this.tabDefineExecuteScript.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDefineExecuteScript.Size = new System.Drawing.Size(1037, 621);
            this.tabDefineExecuteScript.TabIndex = 3;
            this.tabDefineExecuteScript.Text = "Auto Run KX";
            this.tabDefineExecuteScript.UseVisualStyleBackColor = true;
            this.tabDefineExecuteScript.Click += new System.EventHandler(this.tabDefineExecuteScript_Click);
            // 
            // splitContainer7
            // 
            this.splitContainer7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.Location = new System.Drawing.Point(4, 3);
            this.splitContainer7.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.splitContainer4);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.btnDeleteScripts);
            this.splitContainer7.Panel2.Controls.Add(this.btnNewScripts);
            this.splitContainer7.Panel2.Controls.Add(this.btnDefineScriptClose);
            this.splitContainer7.Panel2.Controls.Add(this.btnStop);
            this.splitContainer7.Panel2.Controls.Add(this.btnAutoRun);
            this.splitContainer7.Size = new System.Drawing.Size(1029, 615);
            this.splitContainer7.SplitterDistance = 527;
            this.splitContainer7.SplitterWidth = 5;
            this.splitContainer7.TabIndex = 89;
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.TVAutoKXCommands);
            this.splitContainer4.Panel1.Controls.Add(this.lblAutoKXCommand);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer5);
            this.splitContainer4.Size = new System.Drawing.Size(1029, 527);
            this.splitContainer4.SplitterDistance = 410;
            this.splitContainer4.SplitterWidth = 5;
            this.splitContainer4.TabIndex = 88;
            // 
            // TVAutoKXCommands
            // 
            this.TVAutoKXCommands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVAutoKXCommands.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVAutoKXCommands.HideSelection = false;
            this.TVAutoKXCommands.Location = new System.Drawing.Point(0, 32);
            this.TVAutoKXCommands.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVAutoKXCommands.Name = "TVAutoKXCommands";
            this.TVAutoKXCommands.Size = new System.Drawing.Size(408, 493);
            this.TVAutoKXCommands.TabIndex = 84;
            this.TVAutoKXCommands.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TVAutoKXScript_DrawNode);
            this.TVAutoKXCommands.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVAutoRunCommands_AfterSelect);
            // 
            // lblAutoKXCommand
            // 
            this.lblAutoKXCommand.BackColor = System.Drawing.Color.Transparent;
            this.lblAutoKXCommand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAutoKXCommand.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAutoKXCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoKXCommand.Location = new System.Drawing.Point(0, 0);
            this.lblAutoKXCommand.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAutoKXCommand.Name = "lblAutoKXCommand";
            this.lblAutoKXCommand.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.lblAutoKXCommand.Size = new System.Drawing.Size(408, 32);
            this.lblAutoKXCommand.TabIndex = 63;
            this.lblAutoKXCommand.Text = "Commands";
            // 
            // splitContainer5
            // 
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.txtAutoKXDS2);
            this.splitContainer5.Panel1.Controls.Add(this.lblDS5);
            this.splitContainer5.Panel1.Controls.Add(this.lblDS2);
            this.splitContainer5.Panel1.Controls.Add(this.txtAutoKXDS5);
            this.splitContainer5.Panel1.Controls.Add(this.txtAutoKXDS3);
            this.splitContainer5.Panel1.Controls.Add(this.btnAutoKXSeqDown);
            this.splitContainer5.Panel1.Controls.Add(this.lblDS4);
            this.splitContainer5.Panel1.Controls.Add(this.btnAutoKXSeqUp);
            this.splitContainer5.Panel1.Controls.Add(this.lblDS3);
            this.splitContainer5.Panel1.Controls.Add(this.btnAutoKXDeleteScript);
            this.splitContainer5.Panel1.Controls.Add(this.txtAutoKXDS4);
            this.splitContainer5.Panel1.Controls.Add(this.btnAutoKXAddScript);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.splitContainer6);
            this.splitContainer5.Size = new System.Drawing.Size(614, 527);
            this.splitContainer5.SplitterDistance = 144;
            this.splitContainer5.SplitterWidth = 5;
            this.splitContainer5.TabIndex = 0;
            // 
            // txtAutoKXDS2
            // 
            this.txtAutoKXDS2.Location = new System.Drawing.Point(8, 28);
            this.txtAutoKXDS2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtAutoKXDS2.Name = "txtAutoKXDS2";
            this.txtAutoKXDS2.Size = new System.Drawing.Size(114, 23);
            this.txtAutoKXDS2.TabIndex = 69;
            this.txtAutoKXDS2.TextChanged += new System.EventHandler(this.txtAutoKXDS2_TextChanged);
            this.txtAutoKXDS2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtAutoKXDS2_MouseDoubleClick);
            // 
            // lblDS5
            // 
            this.lblDS5.AutoSize = true;
            this.lblDS5.BackColor = System.Drawing.Color.Transparent;
            this.lblDS5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDS5.Location = new System.Drawing.Point(12, 157);
            this.lblDS5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDS5.Name = "lblDS5";
            this.lblDS5.Size = new System.Drawing.Size(10, 13);
            this.lblDS5.TabIndex = 86;
            this.lblDS5.Text = "-";
            this.lblDS5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblDS2
            // 
            this.lblDS2.AutoSize = true;
            this.lblDS2.BackColor = System.Drawing.Color.Transparent;
            this.lblDS2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDS2.Location = new System.Drawing.Point(12, 10);
            this.lblDS2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDS2.Name = "lblDS2";
            this.lblDS2.Size = new System.Drawing.Size(10, 13);
            this.lblDS2.TabIndex = 68;
            this.lblDS2.Text = "-";
            this.lblDS2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtAutoKXDS5
            // 
            this.txtAutoKXDS5.Location = new System.Drawing.Point(8, 174);
            this.txtAutoKXDS5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtAutoKXDS5.Name = "txtAutoKXDS5";
            this.txtAutoKXDS5.Size = new System.Drawing.Size(114, 23);
            this.txtAutoKXDS5.TabIndex = 85;
            this.txtAutoKXDS5.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtAutoKXDS5_MouseDoubleClick);
            // 
            // txtAutoKXDS3
            // 
            this.txtAutoKXDS3.Location = new System.Drawing.Point(8, 77);
            this.txtAutoKXDS3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtAutoKXDS3.Name = "txtAutoKXDS3";
            this.txtAutoKXDS3.Size = new System.Drawing.Size(114, 23);
            this.txtAutoKXDS3.TabIndex = 71;
            this.txtAutoKXDS3.TextChanged += new System.EventHandler(this.txtAutoKXDS3_TextChanged);
            this.txtAutoKXDS3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtAutoKXDS3_MouseDoubleClick);
            // 
            // btnAutoKXSeqDown
            // 
            this.btnAutoKXSeqDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAutoKXSeqDown.Location = new System.Drawing.Point(8, 458);
            this.btnAutoKXSeqDown.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAutoKXSeqDown.Name = "btnAutoKXSeqDown";
            this.btnAutoKXSeqDown.Size = new System.Drawing.Size(114, 35);
            this.btnAutoKXSeqDown.TabIndex = 79;
            this.btnAutoKXSeqDown.Text = "\\/";
            this.btnAutoKXSeqDown.UseVisualStyleBackColor = true;
            this.btnAutoKXSeqDown.Click += new System.EventHandler(this.btnAutoKXSeqDown_Click);
            // 
            // lblDS4
            // 
            this.lblDS4.AutoSize = true;
            this.lblDS4.BackColor = System.Drawing.Color.Transparent;
            this.lblDS4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDS4.Location = new System.Drawing.Point(12, 108);
            this.lblDS4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDS4.Name = "lblDS4";
            this.lblDS4.Size = new System.Drawing.Size(10, 13);
            this.lblDS4.TabIndex = 72;
            this.lblDS4.Text = "-";
            this.lblDS4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // btnAutoKXSeqUp
            // 
            this.btnAutoKXSeqUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAutoKXSeqUp.Location = new System.Drawing.Point(8, 421);
            this.btnAutoKXSeqUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAutoKXSeqUp.Name = "btnAutoKXSeqUp";
            this.btnAutoKXSeqUp.Size = new System.Drawing.Size(114, 35);
            this.btnAutoKXSeqUp.TabIndex = 78;
            this.btnAutoKXSeqUp.Text = "/\\";
            this.btnAutoKXSeqUp.UseVisualStyleBackColor = true;
            this.btnAutoKXSeqUp.Click += new System.EventHandler(this.btnAutoKXSeqUp_Click);
            // 
            // lblDS3
            // 
            this.lblDS3.AutoSize = true;
            this.lblDS3.BackColor = System.Drawing.Color.Transparent;
            this.lblDS3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDS3.Location = new System.Drawing.Point(12, 60);
            this.lblDS3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDS3.Name = "lblDS3";
            this.lblDS3.Size = new System.Drawing.Size(10, 13);
            this.lblDS3.TabIndex = 70;
            this.lblDS3.Text = "-";
            this.lblDS3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // btnAutoKXDeleteScript
            // 
            this.btnAutoKXDeleteScript.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAutoKXDeleteScript.Location = new System.Drawing.Point(8, 358);
            this.btnAutoKXDeleteScript.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAutoKXDeleteScript.Name = "btnAutoKXDeleteScript";
            this.btnAutoKXDeleteScript.Size = new System.Drawing.Size(114, 35);
            this.btnAutoKXDeleteScript.TabIndex = 77;
            this.btnAutoKXDeleteScript.Text = "<";
            this.btnAutoKXDeleteScript.UseVisualStyleBackColor = true;
            this.btnAutoKXDeleteScript.Click += new System.EventHandler(this.btnAutoKXDeleteScript_Click);
            // 
            // txtAutoKXDS4
            // 
            this.txtAutoKXDS4.Location = new System.Drawing.Point(8, 126);
            this.txtAutoKXDS4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtAutoKXDS4.Name = "txtAutoKXDS4";
            this.txtAutoKXDS4.Size = new System.Drawing.Size(114, 23);
            this.txtAutoKXDS4.TabIndex = 73;
            this.txtAutoKXDS4.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtAutoKXDS4_MouseDoubleClick);
            // 
            // btnAutoKXAddScript
            // 
            this.btnAutoKXAddScript.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAutoKXAddScript.Location = new System.Drawing.Point(8, 321);
            this.btnAutoKXAddScript.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAutoKXAddScript.Name = "btnAutoKXAddScript";
            this.btnAutoKXAddScript.Size = new System.Drawing.Size(114, 35);
            this.btnAutoKXAddScript.TabIndex = 76;
            this.btnAutoKXAddScript.Text = ">";
            this.btnAutoKXAddScript.UseVisualStyleBackColor = true;
            this.btnAutoKXAddScript.Click += new System.EventHandler(this.btnAutoKXAddScript_Click);
            // 
            // splitContainer6
            // 
            this.splitContainer6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.TVAutoKXScript);
            this.splitContainer6.Panel1.Controls.Add(this.lblAutoKXScripts);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.txtAutoKXNotes);
            this.splitContainer6.Size = new System.Drawing.Size(465, 527);
            this.splitContainer6.SplitterDistance = 423;
            this.splitContainer6.SplitterWidth = 5;
            this.splitContainer6.TabIndex = 0;
            // 
            // TVAutoKXScript
            // 
            this.TVAutoKXScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVAutoKXScript.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVAutoKXScript.HideSelection = false;
            this.TVAutoKXScript.Location = new System.Drawing.Point(0, 32);
            this.TVAutoKXScript.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVAutoKXScript.Name = "TVAutoKXScript";
            this.TVAutoKXScript.Size = new System.Drawing.Size(463, 389);
            this.TVAutoKXScript.TabIndex = 83;
            this.TVAutoKXScript.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TVAutoKXScript_DrawNode);
            this.TVAutoKXScript.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVAutoKXScript_AfterSelect);
            // 
            // lblAutoKXScripts
            // 
            this.lblAutoKXScripts.BackColor = System.Drawing.Color.Transparent;
            this.lblAutoKXScripts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAutoKXScripts.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAutoKXScripts.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoKXScripts.Location = new System.Drawing.Point(0, 0);
            this.lblAutoKXScripts.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAutoKXScripts.Name = "lblAutoKXScripts";
            this.lblAutoKXScripts.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.lblAutoKXScripts.Size = new System.Drawing.Size(463, 32);
            this.lblAutoKXScripts.TabIndex = 74;
            this.lblAutoKXScripts.Text = "Scripts";
            // 
            // txtAutoKXNotes
            // 
            this.txtAutoKXNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAutoKXNotes.Location = new System.Drawing.Point(0, 0);
            this.txtAutoKXNotes.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtAutoKXNotes.Multiline = true;
            this.txtAutoKXNotes.Name = "txtAutoKXNotes";
            this.txtAutoKXNotes.Size = new System.Drawing.Size(463, 97);
            this.txtAutoKXNotes.TabIndex = 87;
            // 
            // btnDeleteScripts
            // 
            this.btnDeleteScripts.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteScripts.Location = new System.Drawing.Point(126, 22);
            this.btnDeleteScripts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDeleteScripts.Name = "btnDeleteScripts";
            this.btnDeleteScripts.Size = new System.Drawing.Size(114, 35);
            this.btnDeleteScripts.TabIndex = 62;
            this.btnDeleteScripts.Text = "Delete Script";
            this.btnDeleteScripts.UseVisualStyleBackColor = true;
            this.btnDeleteScripts.Click += new System.EventHandler(this.btnDeleteScripts_Click);
            // 
            // btnNewScripts
            // 
            this.btnNewScripts.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewScripts.Location = new System.Drawing.Point(10, 22);
            this.btnNewScripts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnNewScripts.Name = "btnNewScripts";
            this.btnNewScripts.Size = new System.Drawing.Size(114, 35);
            this.btnNewScripts.TabIndex = 61;
            this.btnNewScripts.Text = "New Script";
            this.btnNewScripts.UseVisualStyleBackColor = true;
            this.btnNewScripts.Click += new System.EventHandler(this.btnNewScripts_Click);
            // 
            // btnDefineScriptClose
            // 
            this.btnDefineScriptClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefineScriptClose.Location = new System.Drawing.Point(475, 22);
            this.btnDefineScriptClose.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDefineScriptClose.Name = "btnDefineScriptClose";
            this.btnDefineScriptClose.Size = new System.Drawing.Size(114, 35);
            this.btnDefineScriptClose.TabIndex = 80;
            this.btnDefineScriptClose.Text = "Exit";
            this.btnDefineScriptClose.UseVisualStyleBackColor = true;
            this.btnDefineScriptClose.Click += new System.EventHandler(this.btnDefineScriptClose_Click);
            // 
            // btnStop
            // 
            this.btnStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.Location = new System.Drawing.Point(359, 22);
            this.btnStop.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(114, 35);
            this.btnStop.TabIndex = 82;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnAutoRun
            // 
            this.btnAutoRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAutoRun.Location = new System.Drawing.Point(243, 22);
            this.btnAutoRun.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAutoRun.Name = "btnAutoRun";
            this.btnAutoRun.Size = new System.Drawing.Size(114, 35);
            this.btnAutoRun.TabIndex = 81;
            this.btnAutoRun.Text = "Auto RUN";
            this.btnAutoRun.UseVisualStyleBackColor = true;
            this.btnAutoRun.Click += new System.EventHandler(this.btnAutoRun_Click);
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabDefineExecuteScript);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(6, 6);
            this.TC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1045, 649);
            this.TC.TabIndex = 17;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // SLblMessage
            // 
            this.SLblMessage.Name = "SLblMessage";
            this.SLblMessage.Size = new System.Drawing.Size(0, 17);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SLblMessage});
            this.statusStrip1.Location = new System.Drawing.Point(6, 655);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1045, 22);
            this.statusStrip1.TabIndex = 16;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // frmKXAutoRunScript
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1057, 683);
            this.Controls.Add(this.TC);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKXAutoRunScript";
            this.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Auto Run Script";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmKXAutoRunScript_FormClosing);
            this.Load += new System.EventHandler(this.frmKXExportImport_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmKXExportImport_KeyPress);
            this.tabDefineExecuteScript.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).EndInit();
            this.splitContainer7.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel1.PerformLayout();
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.TC.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
