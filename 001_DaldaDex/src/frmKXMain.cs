/*
 * Hosts a menu bar and a drawing control; on Load it takes the control's active document, checks
 * the licence and asks for a project, then shows the drawing of the current chainage. Nearly every
 * menu item goes through xOpen, which makes sure a project is set, builds the job form, shows it
 * modally, disposes it and refreshes the drawing. Two fields carry the shared state: mPrjSet gates
 * every job and the drawing view, and mLicStr feeds the title, the project dialog and the
 * not-registered message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Main window of KX-Main. Load runs the licence check for the mode stored under
    /// "KXRegistration", then asks for the project; the menu opens each job on the selected
    /// project, and the drawing view shows the project's current cross-section drawing.
    /// </summary>
    public class frmKXMain : Form
    {
        private IContainer components;
        private MenuStrip MS;
        private vdControls.vdFramedControl VD;

        /// <summary>
        /// Taken from VD on Load; every open, zoom and redraw goes through it, and it is passed to
        /// the folder check and the script form.
        /// </summary>
        private MiviTro.Professional.vdObjects.vdDocument mDocument;
        // Set once a project folder is in place and its settings are read; data jobs wait for it.
        private bool mPrjSet = false;
        /// <summary>
        /// Title suffix: the registration display string when valid, otherwise the stored mode in
        /// brackets. Empty until xCheckLic runs.
        /// </summary>
        private string mLicStr = "";

        public frmKXMain()
        {
            InitializeComponent();
        }

        private void frmKXMain_Load(object sender, EventArgs e)
        {
            try
            {
                // VD is created in InitializeComponent, so its document is read here rather than
                // kept from design time.
                mDocument = VD.BaseControl.ActiveDocument;
                mDocument.Palette.Background = Color.White;
                HelpVideos.xLoadKX();
                // The licence string is needed by the project dialog, so the check runs first.
                xCheckLic();
                xSelectProject();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs the dongle check of the stored mode. Demo needs no registration and runs none, so
        /// mValidRegistration stays false and only the demo survey data passes the gated jobs.
        /// </summary>
        private void xCheckLic()
        {
            try
            {
                // A missing value reads as "Demo". Any text outside the listed modes also lands in
                // the else branch, so it runs no check.
                string xReg = Application.UserAppDataRegistry.GetValue("KXRegistration", "Demo").ToString();
                // Reset before each check, so a second run after the mode changes does not inherit
                // an earlier pass.
                gAuthentication.mValidRegistration = false;
                bool xChecked = true;
                if (xReg == "Portable") { gAuthentication.Check_Portable_Lock(); }
                else if (xReg == "NonPortable1" || xReg == "NonPortable2") { gAuthentication.Check_NonPortable_Lock(); }
                else if (xReg == "LAN") { gAuthentication.Check_LAN_Lock(); }
                else { xChecked = false; }

                // For example, a failed "LAN" check leaves mLicStr as "( KX : LAN ) ".
                mLicStr = gAuthentication.mValidRegistration ? gAuthentication.mDisplayString : "( KX : " + xReg + " ) ";
                // Only a mode that ran a check reports its error, so Demo or an unknown mode
                // starts silently.
                if (xChecked && !gAuthentication.mValidRegistration)
                {
                    MessageBox.Show("Error .......  " + gAuthentication.mErrString);
                }
                // The title is rebuilt here because mLicStr may have changed while the project
                // state stays as it is.
                xSetTitle();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void xSetTitle()
        {
            this.Text = "PelbeLia Kross X  [ " + (mPrjSet ? CQBVar.PrjName : "No Project") + " ]  " + mLicStr;
        }

        /// <summary>
        /// Shows the project dialog and makes its choice current. Exit in the dialog ("Are You Sure,
        /// You Want To Exit ?") closes the application.
        /// </summary>
        private void xSelectProject()
        {
            try
            {
                frmPrjSelKX xFrm = new frmPrjSelKX(mLicStr);
                xFrm.ShowDialog();
                xFrm.Dispose();
                if (CQBVar.Cancel) { this.Close(); return; }
                // Escape closes the dialog without Select, so the folders and paths are set here
                // again for the project it left current.
                mPrjSet = false;
                // Settings are read only for a named project whose folder check passes. Otherwise
                // mPrjSet stays false, and the next job asks for a project again.
                if (!string.IsNullOrEmpty(CQBVar.PrjName) && KXFunctions.CheckProjFolderStructure(mDocument))
                {
                    KXFunctions.XMLDeserializeKXSettings();
                    mPrjSet = true;
                }
                xSetTitle();
                // Runs even with no project; xShowDrawing then returns at once and the view keeps
                // what it showed.
                xShowDrawing();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the drawing of the current chainage, or the project's blank CS drawing when none
        /// has been generated yet.
        /// </summary>
        private void xShowDrawing()
        {
            try
            {
                if (!mPrjSet) { return; }
                // The drawing file is named from the current chainage.
                string xDwgFn = BCFunctions.GetDwgName(KXChainages.CurKM);
                // Falls back to the blank drawing in the project's CS drawing folder.
                if (!File.Exists(xDwgFn)) { xDwgFn = CQBVar.Path.DWGCS + "Drawing1.DXF"; }
                // With neither file present, the view is left unchanged.
                if (!File.Exists(xDwgFn)) { return; }
                mDocument.Open(xDwgFn);
                // Set again after Open, since the opened file brings its own palette.
                mDocument.Palette.Background = Color.White;
                mDocument.ZoomExtents();
                mDocument.Redraw(true);
            }
            catch (Exception ex)
            {
                string xErr = ex.Message;
            }
        }

        /// <summary>
        /// Opens a job on the current project, asking for a project first when none is set. A form
        /// that refused in its constructor (licence) is already disposed, and the reason shows.
        /// </summary>
        private void xOpen(Func<Form> xNew)
        {
            try
            {
                // The user gets one chance to pick a project. If the dialog ends without one, the
                // job does not open.
                if (!mPrjSet) { xSelectProject(); }
                if (!mPrjSet) { return; }
                // The form is built only after the project check, so constructors such as
                // frmKXBuildAll read the project name that is current by then.
                Form xFrm = xNew();
                if (xFrm.IsDisposed)
                {
                    MessageBox.Show("Not Registered " + mLicStr);
                    return;
                }
                xFrm.ShowDialog();
                xFrm.Dispose();
                // Refreshes the view after the job, so it follows the current chainage and any
                // drawing the job wrote.
                xShowDrawing();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void mnuProject_Click(object sender, EventArgs e) { xSelectProject(); }
        private void mnuLevels_Click(object sender, EventArgs e) { xOpen(() => new frmLevels()); }
        private void mnuParameters_Click(object sender, EventArgs e) { xOpen(() => new frmParameters("Declare")); }
        private void mnuBD_Click(object sender, EventArgs e) { xOpen(() => new frmBD("KX-Main")); }
        private void mnuBuildAll_Click(object sender, EventArgs e) { xOpen(() => new frmKXBuildAll(CQBVar.PrjName)); }
        private void mnuDwgSetUp1_Click(object sender, EventArgs e) { xOpen(() => new frmDwgSetUp1("General")); }
        private void mnuDwgSetUp_Click(object sender, EventArgs e) { xOpen(() => new frmDwgSetUp("101")); }
        private void mnuScripts_Click(object sender, EventArgs e) { xOpen(() => new frmKXAutoRunScript(mDocument)); }
        private void mnuDataTables_Click(object sender, EventArgs e) { xOpen(() => new frmKXDataImportExport()); }
        private void mnuExtractData_Click(object sender, EventArgs e) { xOpen(() => new frmExtractData()); }
        private void mnuSettings_Click(object sender, EventArgs e) { xOpen(() => new frmKXSettings()); }
        private void mnuMT_Click(object sender, EventArgs e) { xOpen(() => new frmMT("Roads")); }
        private void mnuReports_Click(object sender, EventArgs e) { xOpen(() => new frmReports("Areas")); }

        /// <summary>
        /// Each menu text must match a case below exactly. A text with no case opens nothing.
        /// </summary>
        private void mnuDwgItem_Click(object sender, EventArgs e)
        {
            // The item forms by their menu text; the slope form takes its caller's name, which
            // selects its group ("Slope" or "% Slope") in its tree.
            switch (((ToolStripMenuItem)sender).Text)
            {
                case "ASD": xOpen(() => new frmDwgSetUpASD()); break;
                case "ASD Loops": xOpen(() => new frmDwgSetUpASDLoop()); break;
                case "BTR": xOpen(() => new frmDwgSetUpBTR()); break;
                case "Blocks": xOpen(() => new frmDwgSetUpBlocks()); break;
                case "Cut-Fill Widths": xOpen(() => new frmDwgSetUpCutWidths()); break;
                case "Data Block": xOpen(() => new frmDwgSetUpDataBlock()); break;
                case "Hatch": xOpen(() => new frmDwgSetUpHatch()); break;
                case "Hor Widths": xOpen(() => new frmDwgSetUpHorW()); break;
                case "Leader": xOpen(() => new frmDwgSetUpLeader()); break;
                case "Linear": xOpen(() => new frmDwgSetUpLinear()); break;
                case "Parameter": xOpen(() => new frmDwgSetUpParameter()); break;
                case "RL Chart": xOpen(() => new frmDwgSetUpRLChart()); break;
                case "Slope": xOpen(() => new frmDwgSetUpSlope("Slope")); break;
                case "% Slope": xOpen(() => new frmDwgSetUpSlope("% Slope")); break;
                case "TTR": xOpen(() => new frmDwgSetUpTTR()); break;
                case "Trim": xOpen(() => new frmDwgSetUpTrim()); break;
                case "Vertical": xOpen(() => new frmDwgSetUpVertical()); break;
            }
        }

        private void mnuExercises_Click(object sender, EventArgs e) { xOpen(() => new frmDemoLDT()); }

        private void mnuBatchDwg_Click(object sender, EventArgs e)
        {
            // Batch drawings skip xOpen. There is no modal form to wait for and no refresh
            // afterwards; only the drive and project name are handed over.
            if (!mPrjSet) { xSelectProject(); }
            if (!mPrjSet) { return; }
            DraroRa.clsBProMain.ShowMain(CQBVar.Path.Drive, CQBVar.PrjName);
        }

        private void mnuRegistration_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog may change the stored "KXRegistration" mode that xCheckLic reads.
                frmRegistration xFrm = new frmRegistration();
                xFrm.ShowDialog();
                xFrm.Dispose();
                // The mode may have changed, so its check runs again.
                xCheckLic();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void mnuResetPW_Click(object sender, EventArgs e)
        {
            try
            {
                // The connection fields are set from the server setting, as the network window's
                // sign-in sets them, so the form shows and asks that server.
                string xCn = CQBVar.ConnString.KXEndUserQualiSpace;
                frmResetPW xFrm = new frmResetPW("PWD");
                xFrm.ShowDialog();
                xFrm.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void mnuHelpVideos_Click(object sender, EventArgs e) { HelpVideos.xShowKX("A-000"); }

        private void mnuKXNet_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("This Application Will Close, You will Have To Start PelbeLia Again. " +
                    "\nAre You Sure You Want To Switch KX-Net? ", "", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                // Only stores "KX-Net" under "StartApp" and closes. As the prompt says, the switch
                // takes effect on the next start.
                Application.UserAppDataRegistry.SetValue("StartApp", "KX-Net");
                this.Close();
            }
            catch
            {
            }
        }

        private void mnuExit_Click(object sender, EventArgs e) { this.Close(); }

        /// <summary>
        /// Releases the container created in InitializeComponent before the base form disposes its
        /// controls.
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
        /// Builds a menu item with the given text and click handler. mnuDwgItem_Click depends on
        /// this text, because it tells the set-up items apart by it.
        /// </summary>
        private ToolStripMenuItem xMenu(string xText, EventHandler xClick)
        {
            ToolStripMenuItem xItem = new ToolStripMenuItem(xText);
            xItem.Click += xClick;
            return xItem;
        }

        /// <summary>
        /// Builds the menus in code. The 17 set-up item names must stay identical to the cases in
        /// mnuDwgItem_Click, or a click does nothing.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            MS = new MenuStrip();
            VD = new vdControls.vdFramedControl();
            SuspendLayout();
            //
            // MS
            //
            ToolStripMenuItem mnuPrj = new ToolStripMenuItem("Project");
            mnuPrj.DropDownItems.AddRange(new ToolStripItem[] {
                xMenu("Select / Create / Demo Project", mnuProject_Click),
                xMenu("Registration", mnuRegistration_Click),
                xMenu("ReSet Password", mnuResetPW_Click),
                xMenu("Switch To KX-Net", mnuKXNet_Click),
                xMenu("Exit", mnuExit_Click) });
            ToolStripMenuItem mnuData = new ToolStripMenuItem("Data");
            mnuData.DropDownItems.AddRange(new ToolStripItem[] {
                xMenu("Levels", mnuLevels_Click),
                xMenu("Parameters", mnuParameters_Click),
                xMenu("Build Definitions", mnuBD_Click),
                xMenu("Build All", mnuBuildAll_Click),
                xMenu("Scripts", mnuScripts_Click),
                xMenu("View DataTables", mnuDataTables_Click),
                xMenu("Extract Data", mnuExtractData_Click),
                xMenu("BackUp Settings", mnuSettings_Click),
                xMenu("Master Templates", mnuMT_Click) });
            ToolStripMenuItem mnuDwgItems = new ToolStripMenuItem("Set-Up Items");
            foreach (string xItem in new[] { "Linear", "Hor Widths", "% Slope", "Slope", "Leader", "Vertical", "Parameter", "BTR",
                "Data Block", "ASD", "RL Chart", "Trim", "Hatch", "Blocks", "ASD Loops", "TTR", "Cut-Fill Widths" })
            {
                mnuDwgItems.DropDownItems.Add(xMenu(xItem, mnuDwgItem_Click));
            }
            ToolStripMenuItem mnuDwg = new ToolStripMenuItem("Drawings");
            mnuDwg.DropDownItems.AddRange(new ToolStripItem[] {
                xMenu("Drawing Set-Up", mnuDwgSetUp1_Click),
                xMenu("Drawing Set-Up (All Items)", mnuDwgSetUp_Click),
                mnuDwgItems,
                xMenu("Batch Drawings", mnuBatchDwg_Click) });
            ToolStripMenuItem mnuRep = new ToolStripMenuItem("Reports");
            mnuRep.DropDownItems.Add(xMenu("Reports", mnuReports_Click));
            ToolStripMenuItem mnuHelp = new ToolStripMenuItem("Help");
            mnuHelp.DropDownItems.Add(xMenu("Help Videos", mnuHelpVideos_Click));
            mnuHelp.DropDownItems.Add(xMenu("LDT Exercise Files", mnuExercises_Click));
            MS.Items.AddRange(new ToolStripItem[] { mnuPrj, mnuData, mnuDwg, mnuRep, mnuHelp });
            MS.Name = "MS";
            MS.Dock = DockStyle.Top;
            //
            // VD
            //
            VD.Dock = DockStyle.Fill;
            VD.LoadCommandstxt = true;
            VD.LoadMenutxt = true;
            VD.Name = "VD";
            VD.TabIndex = 1;
            //
            // frmKXMain
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1000, 650);
            Controls.Add(VD);
            Controls.Add(MS);
            MainMenuStrip = MS;
            Name = "frmKXMain";
            StartPosition = FormStartPosition.CenterScreen;
            WindowState = FormWindowState.Maximized;
            Text = "PelbeLia Kross X";
            Load += frmKXMain_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
