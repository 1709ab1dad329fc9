/*
 * Builds spreadsheet reports inside a form that hosts a DevExpress SpreadsheetControl. The first
 * constructor matches a report-type string to one gReportGen method, fills the active worksheet
 * and saves the workbook as .xlsx under the report path, named from the type, the selection values
 * and a timestamp. The second constructor fills the sheet for two types without saving. Both run
 * generation between BeginUpdate and EndUpdate and swallow any exception. The spreadsheet's
 * context menu gains a "Save File" item that saves the current document and opens the file, naming
 * it from the static report type.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using MsgBx = System.Windows.Forms.MessageBox;

namespace DaldaDex
{
    /// <summary>
    /// Form whose whole content is produced in its constructors: each call builds one report, and
    /// the static selection fields are shared by every instance.
    /// </summary>
    internal class ReportData : Form
    {
        /// <summary>
        /// Designer container released in Dispose; InitializeComponent leaves it unassigned, so it
        /// can remain null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MenuStrip menuStrip1;
        /// <summary>
        /// Spreadsheet control that every report is written into; it fills the form below the menu
        /// strip.
        /// </summary>
        private SpreadsheetControl SpSh;

        List<int> mTypes = new List<int>();
        /// <summary>
        /// Static, so each run of the first constructor overwrites it for all open forms, and
        /// SPSH_ClickHandler names saved files from the latest value; the second constructor never
        /// sets it, so a form built that way saves under the previous type, or "" if none.
        /// </summary>
        static string mType = "";
        /// <summary>
        /// Raw selection values from the caller, also static and overwritten by each run of the
        /// first constructor.
        /// </summary>
        static string mV1, mV2, mV3;

        /// <summary>
        /// Dispatches on mType to one report generator, passing V1 to V3 as level names, IDs or
        /// comma lists, depending on the branch. The chosen generator fills Ws, and the workbook is
        /// saved at once.
        /// </summary>
        public ReportData(string mType, string V1, string V2, string V3, List<int> xTypes)
        {
            InitializeComponent();

            // The parameter shadows the static field, so the class name is needed to reach the
            // field.
            ReportData.mType = mType;
            mV1 = V1; mV2 = V2; mV3 = V3;

            gReportGen gEx = new gReportGen();

            // Defers control updates while the generator writes many cells; the finally block
            // always ends the update, even after an exception.
            SpSh.BeginUpdate();

            // Called before generation, so the named styles are requested before any generator
            // reads StyleCol.
            DevExp.CheckWBStyle(SpSh.Document, "BOLDGRAY", "BOLD");

            StyleCollection StyleCol = SpSh.Document.Styles;
            Worksheet Ws = SpSh.ActiveWorksheet;
            string xSaveFName = "";
            int mLevel2;
            try
            {
                if (mType == "Level Data - V")
                {
                    // The generator receives the level number looked up from the name in mV1, but
                    // the file name keeps the name text.
                    gReportGen.LevelDataV(KXLevels.GetNoByName(mV1), Ws, xTypes, StyleCol);
                    // The stamp is 14 digits, year down to second, so for the same type and values
                    // a second run in a different second gets a different file name.
                    xSaveFName = mType + "_" + mV1 + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }


                // A plain if rather than else-if, so a "Level Data - V" request also runs through
                // this chain but matches none of its branches.
                if (mType == "Level Data - H")
                {
                    gReportGen.LevelDataH(KXLevels.GetNoByName(mV1), Ws, xTypes, StyleCol);
                    xSaveFName = mType + "_" + mV1 + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Sectional Areas")
                {
                    // Sectional reports take two level names and pass both numbers to the
                    // generator.
                    int xSec = KXLevels.GetNoByName(mV1);
                    mLevel2 = KXLevels.GetNoByName(mV2);
                    gReportGen.SecAreas(xSec, mLevel2, Ws, xTypes, StyleCol);
                    // Example: type "Sectional Areas", V1 "A" and V2 "B" give "Sectional
                    // Areas_A_B_" plus the stamp and ".xlsx".
                    xSaveFName = mType + "_" + mV1 + "_" + mV2 + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Sectional Details")
                {
                    int xSec = KXLevels.GetNoByName(mV1);
                    mLevel2 = KXLevels.GetNoByName(mV2);
                    gReportGen.SecDetails(xSec, mLevel2, Ws, xTypes, StyleCol);
                    xSaveFName = mType + "_" + mV1 + "_" + mV2 + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Sectional Details-A")
                {
                    int xSec = KXLevels.GetNoByName(mV1);
                    mLevel2 = KXLevels.GetNoByName(mV2);
                    gReportGen.SecDetailsA(xSec, mLevel2, Ws, xTypes, StyleCol);
                    xSaveFName = mType + "_" + mV1 + "_" + mV2 + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Sectional Details-B")
                {
                    int xSec = KXLevels.GetNoByName(mV1);
                    mLevel2 = KXLevels.GetNoByName(mV2);
                    gReportGen.SecDetailsB(xSec, mLevel2, Ws, xTypes, StyleCol);
                    xSaveFName = mType + "_" + mV1 + "_" + mV2 + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Area Groups All")
                {
                    // The All branch passes an empty list where the Sel branch passes the parsed
                    // selection.
                    gReportGen.GroupAreasAll(new List<string>(), Ws, xTypes, StyleCol);
                    xSaveFName = mType + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Area Groups Sel")
                {
                    // String.Split keeps spaces and empty entries: "a, b" gives "a" and " b", and
                    // an empty mV1 gives one empty element rather than an empty list.
                    gReportGen.GroupAreasAll(mV1.Split(new[] { ',' }).ToList(), Ws, xTypes, StyleCol);
                    xSaveFName = mType + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Area Groups")
                {
                    gReportGen.GroupAreas(mV1, Ws, xTypes, StyleCol);
                    // The file name uses the xItemId of the group found by mV1, not the raw ID.
                    string xReportName = KXGrpAreas.GetByID(mV1).xItemId;
                    xSaveFName = mType + "_" + xReportName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Area Group Members")
                {
                    gReportGen.GroupAreaMembers(mV1, Ws, xTypes, StyleCol);
                    xSaveFName = mType + "_" + mV1 + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Areas All")
                {
                    gReportGen.AreasAll(Ws, new List<DrareRel.KXAreaDefn>(), xTypes, StyleCol);
                    xSaveFName = mType + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Areas Sel")
                {
                    // The comma-separated IDs are turned into area definition objects before
                    // AreasAll runs.
                    List<DrareRel.KXAreaDefn> AL = KXAreaDefns.GetListFromListID(mV1.Split(new[] { ',' }).ToList());
                    gReportGen.AreasAll(Ws, AL, xTypes, StyleCol);
                    xSaveFName = mType + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Volume All")
                {
                    // Unlike the other list reports, VolumeAll receives no xTypes.
                    gReportGen.VolumeAll(Ws, new List<string>(), StyleCol);
                    xSaveFName = mType + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Volume Sel")
                {
                    List<string> mALS = mV1.Split(new[] { ',' }).ToList();
                    gReportGen.VolumeAll(Ws, mALS, StyleCol);
                    xSaveFName = mType + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Areas")
                {
                    gReportGen.Areas(mV1, Ws, xTypes, StyleCol);
                    var mAreaName = "";
                    // The file name uses the area name that GetNameByID3 writes to mAreaName, not
                    // the ID.
                    KXAreaDefns.GetNameByID3(mV1, out mAreaName);
                    xSaveFName = mType + "_" + mAreaName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Area Loop")
                {
                    gReportGen.LoopAreas(mV1, Ws, xTypes, StyleCol);
                    var mAreaName = "";
                    KXAreaDefns.GetNameByID3(mV1, out mAreaName);
                    xSaveFName = mType + "_" + mV1 + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Area Loop Details")
                {
                    gReportGen.LoopAreasDetails(mV1, Ws, xTypes, StyleCol);
                    xSaveFName = mType + "_" + mV1 + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Sectional Details Loop")
                {
                    gReportGen.SecDetailsLoop(KXLevels.GetNoByName(mV1), Ws, xTypes, StyleCol);
                    xSaveFName = mType + "_" + mV1 + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Area Details")
                {
                    // The first argument picks the variant: 0 here, 1 for "Area Details A" and 2
                    // for "Area Details B".
                    gReportGen.AreaDetails(0, mV1, Ws, xTypes, StyleCol);
                    var mAreaName = "";
                    KXAreaDefns.GetNameByID3(mV1, out mAreaName);
                    xSaveFName = mType + "_" + mAreaName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Area Details A")
                {
                    gReportGen.AreaDetails(1, mV1, Ws, xTypes, StyleCol);
                    var mAreaName = "";
                    KXAreaDefns.GetNameByID3(mV1, out mAreaName);
                    xSaveFName = mType + "_" + mAreaName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Area Details B")
                {
                    gReportGen.AreaDetails(2, mV1, Ws, xTypes, StyleCol);
                    var mAreaName = "";
                    KXAreaDefns.GetNameByID3(mV1, out mAreaName);
                    xSaveFName = mType + "_" + mAreaName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Length")
                {
                    gReportGen.ProcessLength(mV1, Ws, xTypes, StyleCol);
                    var mAreaName = "";
                    KXLengthDefs.GetNameByID3(mV1, out mAreaName);
                    xSaveFName = mType + "_" + mAreaName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Length All")
                {
                    gReportGen.ProcessLengthAll(new List<string>(), Ws, xTypes, StyleCol);
                    xSaveFName = mType + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Length Sel")
                {
                    gReportGen.ProcessLengthAll(mV1.Split(new[] { ',' }).ToList(), Ws, xTypes, StyleCol);
                    xSaveFName = mType + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "L - Section")
                {
                    // L-Section uses the level from mV1 and the raw mV3; mV2 is ignored here and
                    // left out of the file name.
                    gReportGen.LSection(KXLevels.GetNoByName(mV1), mV3, Ws, xTypes, StyleCol);
                    xSaveFName = mType + "_" + mV1 + "_" + mV3 + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Height")
                {
                    int mSec = KXLevels.GetNoByName(mV1);
                    int xLevel = KXLevels.GetNoByName(mV2);
                    // Height uses all three values: two levels looked up by name and mV3 passed
                    // through unchanged.
                    gReportGen.Height(mSec, xLevel, mV3, Ws, xTypes, StyleCol);
                    xSaveFName = mType + "_" + mV1 + "_" + mV2 + "_" + mV3 + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Average Level")
                {
                    gReportGen.AvgLevel(KXLevels.GetNoByName(mV1), Ws, xTypes, StyleCol);
                    xSaveFName = mType + "_" + mV1 + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Points")
                {
                    gReportGen.Points(mV1, Ws, xTypes, StyleCol);
                    xSaveFName = mType + "_" + mV1 + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "RL Charts")
                {
                    gReportGen.ProcessRLCharts(mV1, Ws, xTypes, StyleCol);
                    xSaveFName = mType + "_" + mV1 + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Custom Report")
                {
                    gReportGen.ProcessCustomReport(mV1, Ws, xTypes, StyleCol);
                    xSaveFName = mType + "_" + mV1 + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Cut Fill Widths")
                {
                    gReportGen.ProcessCutFillWidths(mV1, mV2, Ws, xTypes, StyleCol);
                    xSaveFName = mType + "_" + mV1 + "_" + mV2 + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Cut Fill Lengths")
                {
                    gReportGen.ProcessCutFillWidths(mV1, mV2, Ws, xTypes, StyleCol);
                    xSaveFName = mType + "_" + mV1 + "_" + mV2 + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Emb-Fill-Layers")
                {
                    gReportGen.ProcessEmbLayers(mV1, mV2, Ws, xTypes, StyleCol);
                    xSaveFName = mType + "_" + mV1 + "_" + mV2 + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else if (mType == "Emb-Fill-Layers-Points")
                {
                    gReportGen.ProcessEmbLayersPoints(mV1, Ws, xTypes, StyleCol);
                    xSaveFName = mType + "_" + mV1 + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }

                // Plain concatenation inserts no separator, so the report path must end with one
                // for the file to land inside that folder.
                xSaveFName = DrareRel.CQBVar.Path.Report + xSaveFName;

                // The save happens inside the try block, so a failed save is swallowed like a
                // generator failure.
                SpSh.SaveDocument(xSaveFName);
                return;
            }
            catch
            {
                // Any exception from a lookup, generator or save ends the constructor silently;
                // the form still opens, showing whatever was written before the failure, and
                // nothing is saved.
                return;
            }
            finally
            {
                SpSh.EndUpdate();
            }
        }

        /// <summary>
        /// Fills the sheet for the "Conditions" or "Areas" report from a list of selections;
        /// nothing is saved here, so the user saves through the context menu. Any other xType
        /// leaves the sheet empty.
        /// </summary>
        public ReportData(string xType, List<string> xSelList, List<int> xTypes)
        {
            InitializeComponent();

            SpSh.BeginUpdate();
            // Only the "BOLDGRAY" style is passed here, unlike the two names in the first
            // constructor.
            DevExp.CheckWBStyle(SpSh.Document, "BOLDGRAY");

            StyleCollection StyleCol = SpSh.Document.Styles;
            Worksheet Ws = SpSh.ActiveWorksheet;

            gReportGen gEx = new gReportGen();

            try
            {
                if (xType == "Conditions")
                {
                    gReportGen.GenCondRep(xSelList, Ws, xTypes, StyleCol);
                }
                else if (xType == "Areas")
                {
                    // This Areas overload receives the whole document rather than the active
                    // worksheet.
                    gReportGen.Areas(xSelList, SpSh.Document, xTypes, StyleCol);
                }

                return;
            }
            catch
            {
                return;
            }
            finally
            {
                SpSh.EndUpdate();
            }
        }

        /// <summary>
        /// Runs each time the spreadsheet's context menu opens and adds a new "Save File" item to
        /// that menu; errors are ignored, so the menu still opens.
        /// </summary>
        private void SpSh_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                var SM = new SpreadsheetMenuItem("Save File", SPSH_ClickHandler);
                e.Menu.Items.Add(SM);
            }
            catch { }
        }

        public void SPSH_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                // Example: with mType "Points" the name is "Rep-Points" followed by the 14-digit
                // stamp and ".xls", with no separator between the type and the stamp.
                var xFName = DrareRel.CQBVar.Path.Report + "Rep-" + mType + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SpSh.Document.SaveDocument(xFName);
                // The file is opened only after the save returns; if the save throws, the catch
                // skips the open and no message is shown.
                DrareRel.BaseFunctions.OpenFile(xFName);
            }
            catch { }
        }

        /// <summary>
        /// Standard designer disposal: owned components are released only on an explicit dispose,
        /// then the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the menu strip and spreadsheet control and wires the popup handler; each
        /// constructor calls this first, so SpSh exists before BeginUpdate. SpSh is added before
        /// the menu strip, so the menu docks first at the top and the spreadsheet fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportData));
            this.menuStrip1 = new MenuStrip();
            this.SpSh = new SpreadsheetControl();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1184, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // SpSh
            // 
            this.SpSh.Dock = DockStyle.Fill;
            this.SpSh.Location = new System.Drawing.Point(0, 24);
            this.SpSh.Margin = new Padding(4, 3, 4, 3);
            this.SpSh.Name = "SpSh";
            this.SpSh.Size = new System.Drawing.Size(1184, 637);
            this.SpSh.TabIndex = 4;
            this.SpSh.Text = "spreadsheetControl1";
            this.SpSh.PopupMenuShowing += new PopupMenuShowingEventHandler(this.SpSh_PopupMenuShowing);
            // 
            // ReportData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = Color.White;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.SpSh);
            this.Controls.Add(this.menuStrip1);
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "ReportData";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Report Data";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
