/*
 * A road-design main form that holds the whole working flow on one tab control. At load it reads
 * the machine ID and fills the drive and server lists. It hides every working tab and, when a
 * registration number is stored, checks the license through a stored procedure before showing the
 * Project tab. Picking a project fills the shared path globals (CQBVar.Path, GNetVar.Path), loads
 * the project settings and shows the data tabs. Each data tab is a spreadsheet loaded from its
 * saved workbook on entry and read back into the static model classes on exit, so survey and
 * design edits reach the cross-section store before Drawings and Reports use it. Most handlers
 * catch every exception and either show its message or drop it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;

using DrareRel;

using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;


namespace DaldaDex
{
    /// <summary>
    /// KX-Main is used for Road Projects. This Code is used to create all modules related to roads. It also has irrigation functionality.
    /// </summary>
    public partial class frmKXNetMain : Form
    {
        /// <summary>
        /// mIPAdress is the server name picked in cmbRegIPAdress, which GetDBConn uses when
        /// registering. mMCID is the machine ID read once at load and sent with both the license
        /// check and registration. Both are static, so every instance of the form shares them.
        /// </summary>
        private static string mIPAdress = "", mMCID = string.Empty;
        /// <summary>
        /// Static drawing document passed to the project folder check in PrjSelect and to
        /// gvdDocumentClearNDraw after each cross section is drawn. The visible drawing itself is
        /// reached through VD.BaseControl.ActiveDocument.
        /// </summary>
        private static MiviTro.Professional.vdObjects.vdDocument mDocument;
        /// <summary>
        /// Polled by the Process All loop after each chainage. The Stop button can set it during
        /// that loop only because the loop calls Application.DoEvents between chainages.
        /// </summary>
        private bool mStop = false;
        private string mLicInfo = "";
        /// <summary>
        /// Flat list of survey points that BuildSurveyData1 appends to. SaveSurveyData replaces it
        /// with a new list before reading the sheets, so points from an earlier save are not
        /// counted twice.
        /// </summary>
        private List<KXPoint> mLstSurveyData = new List<KXPoint>();
        /// <summary>
        /// Survey, design and type-assign file paths whose contents those sheets currently hold.
        /// </summary>
        private string mSurveyLoadedPath = "", mDesLoadedPath = "", mTypeAssignLoadedPath = "";
        /// <summary>
        /// Filled from the stored procedure's output parameters in CheckLic. mValDate and mLicType
        /// appear in the window title, mLicType also filters the server template list, and mLicID
        /// is used for downloads and for the settings version stamp "NET" + mLicID.
        /// </summary>
        private string mValDate = "", mLicID = "", mLicType = "";

        /// <summary>
        /// This is the Constructor for the frmKXNetMain
        /// </summary>
        public frmKXNetMain()
        {
            // A failure while building the controls is shown in a message box and not rethrown.
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //----------------------------------
        //Startup Functions
        //----------------------------------

        /// <summary>
        /// This is called when the form is loaded, it Initializes the component and loads the drive.
        /// </summary>
        private async void frmMain_Load(object sender, EventArgs e)
        {
            // Created empty first so the finally block has an object to close even when the method
            // returns before GetDBConn runs. Closing a connection that was never opened does not
            // throw.
            SqlConnection mQSConn = new SqlConnection();

            try
            {
                // Read before anything else because both CheckLic and registration send it.
                mMCID = MCID.xGetValue_1();

                WindowState = FormWindowState.Maximized;

                // The drive list must be filled before LoadRegSettings, because that method falls
                // back to item 0 of this list when no drive is stored.
                PopDrives(CmbDrives);


                // Selecting the only server name raises cmbRegIPAdress_SelectedIndexChanged_1,
                // which writes that name to "KXNetIP" in the registry. LoadRegSettings then reads
                // that same value back.
                LoadIPAdress();

                // Only the Server tab stays visible until a license check passes.
                ShowHideTabs(false);

                // Setting SelectedIndex to 0 here raises CmbDrives_SelectedIndexChanged, which
                // sets CQBVar.Path.Drive and fills the project tree.
                LoadRegSettings();

                // With no stored registration number the license is not checked at all. The user
                // stays on the Server tab to enter one.
                txtRegRegNo.Text = Application.UserAppDataRegistry.GetValue("RegNo", "").ToString();
                if (txtRegRegNo.Text.Trim() == "") return;

                // The fallback is the same name that LoadIPAdress offers, so a fresh install can
                // still connect.
                string xIPAdressReg = Application.UserAppDataRegistry.GetValue("KXNetIP", "QualiSpace").ToString();

                mQSConn = GetDBConn(xIPAdressReg);

                // Any failure to open is caught below and shown. The finally block still closes
                // the connection.
                mQSConn.Open();

                // On a failed check the web page is shown on the Server tab and the working tabs
                // stay hidden.
                if (!CheckLic(mQSConn))
                {
                    ShowCQWebPage();
                    return;
                }

                // Only the Project tab comes back here; the other tabs wait for PrjSelect.
                // Selecting the tab raises TC_SelectedIndexChanged, which fills TVProjects and
                // reselects the last project stored under "KXNetPrj".
                if (!TC.TabPages.Contains(tabProjects))
                    TC.TabPages.Add(tabProjects);
                TC.SelectedTab = tabProjects;

                // The title shows the version and the license values that CheckLic just stored.
                Text = "CQ KX NET  (" + DrareRel.CQBVar.Version + "): License Validity UpTo : " + mValDate + " : License Type : " + mLicType;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after every path, including the early returns, so a connection opened above
                // is always released.
                mQSConn.Close();
            }
        }

        /// <summary>
        /// This method is called to display the website in a WebView2 control.
        /// </summary>
        private async void ShowCQWebPage()
        {
            // The method is async void, so every error has to be caught here; nothing above it
            // could observe the task. It is called each time the Server tab is selected and after
            // a failed license check, and each call navigates again.
            try
            {
                // CoreWebView2 is null until this await completes, so Navigate cannot run before
                // it.
                await webView21.EnsureCoreWebView2Async(null);
                // The control is made visible after Navigate, as the existing comment explains.
                webView21.CoreWebView2.Navigate("https://www.product-home.example");
                // Hidden until the browser is in place: the bare control cannot paint itself.
                webView21.Visible = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Checks for the license
        /// </summary>
        /// <param name="DBKXEUConn"></param>
        /// <returns></returns>
        private bool CheckLic(SqlConnection DBKXEUConn)
        {
            // Calls the machine-registration stored procedure with the machine ID and reads three
            // short strings back. The caller must have opened the connection first. Any SQL or
            // network error is shown, and the method returns false, which the caller treats as no
            // license.
            try
            {
                // Runs on the caller's connection and does not open or close it.
                SqlCommand mSQLCmd = new SqlCommand("CPC.xCheckMCRegKXNet", DBKXEUConn);
                mSQLCmd.CommandType = CommandType.StoredProcedure;

                // The machine ID is the only input the procedure receives.
                mSQLCmd.Parameters.Add(new SqlParameter("@xMCID", mMCID));
                // Output string parameters need a Size. With Size 10, any longer value comes back
                // cut to 10 characters.
                SqlParameter xValDate = new SqlParameter
                {
                    ParameterName = "@xValDate",
                    Direction = ParameterDirection.Output,
                    DbType = DbType.String,
                    Size = 10
                };
                mSQLCmd.Parameters.Add(xValDate);

                // Same shape as the validity parameter. This ID later forms the settings stamp
                // "NET" + ID in PrjSelect.
                SqlParameter xLicID = new SqlParameter
                {
                    ParameterName = "@xLicID",
                    Direction = ParameterDirection.Output,
                    DbType = DbType.String,
                    Size = 10
                };
                mSQLCmd.Parameters.Add(xLicID);

                // The license type also goes to the server template list in btnTmpLoadList_Click.
                SqlParameter xLicType = new SqlParameter
                {
                    ParameterName = "@xLicType",
                    Direction = ParameterDirection.Output,
                    DbType = DbType.String,
                    Size = 10
                };
                mSQLCmd.Parameters.Add(xLicType);

                // The output parameter values are only filled once the command has executed.
                mSQLCmd.ExecuteNonQuery();

                // A validity of "0" means no usable license. Only mValDate is updated in that
                // case, and the ID and type keep whatever they held before.
                if (xValDate.Value.ToString() == "0")
                {
                    mValDate = xValDate.Value.ToString();
                    return false;
                }

                // On success all three values are stored for the title bar, downloads and template
                // filtering.
                mValDate = xValDate.Value.ToString();
                mLicID = xLicID.Value.ToString();
                mLicType = xLicType.Value.ToString();

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Controls whether a given panel is displayed or not.
        /// </summary>
        /// <param name="Show"></param>
        private void ShowHideTabs(bool Show)
        {
            // Adds or removes the six working tabs together; the Server tab is never touched. The
            // Contains checks make repeated calls harmless. Add appends at the end, so re-added
            // tabs appear in the order written below, after Server. Remove does not dispose a
            // page, so the tab fields stay usable for adding back later.
            try
            {
                // True is passed once a project is selected (PrjSelect). False is passed at
                // startup.
                if (Show)
                {
                    // The Project tab may already be present, because frmMain_Load adds it alone
                    // after a good license check.
                    if (!TC.TabPages.Contains(tabProjects))
                        TC.TabPages.Add(tabProjects);

                    if (!TC.TabPages.Contains(tabSurveyData))
                        TC.TabPages.Add(tabSurveyData);
                    if (!TC.TabPages.Contains(tabDesignData))
                        TC.TabPages.Add(tabDesignData);
                    if (!TC.TabPages.Contains(tabTypeAssign))
                        TC.TabPages.Add(tabTypeAssign);
                    if (!TC.TabPages.Contains(tabDrawings))
                        TC.TabPages.Add(tabDrawings);
                    if (!TC.TabPages.Contains(tabReports))
                        TC.TabPages.Add(tabReports);
                }
                else
                {
                    // Removing the tabs also removes their controls from view, but the
                    // spreadsheets keep their documents.
                    if (TC.TabPages.Contains(tabProjects))
                        TC.TabPages.Remove(tabProjects);

                    if (TC.TabPages.Contains(tabSurveyData))
                        TC.TabPages.Remove(tabSurveyData);
                    if (TC.TabPages.Contains(tabDesignData))
                        TC.TabPages.Remove(tabDesignData);
                    if (TC.TabPages.Contains(tabTypeAssign))
                        TC.TabPages.Remove(tabTypeAssign);
                    if (TC.TabPages.Contains(tabDrawings))
                        TC.TabPages.Remove(tabDrawings);
                    if (TC.TabPages.Contains(tabReports))
                        TC.TabPages.Remove(tabReports);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads Mapping and drive path from the registry.
        /// </summary>
        private void LoadRegSettings()
        {
            // Reads the server name and the working drive stored by earlier sessions. When the
            // combo list is empty, SelectedIndex = 0 throws, and the catch leaves the drive text
            // blank.
            try
            {
                // Read after LoadIPAdress has already written the default name, so on startup this
                // equals the combo's selection.
                mIPAdress = Application.UserAppDataRegistry.GetValue("KXNetIP", "").ToString();
                // The current text is passed as the default, so a missing registry value leaves
                // the combo as it was.
                CmbDrives.Text = Application.UserAppDataRegistry.GetValue("KXNetPrjDrive", CmbDrives.Text).ToString();
                if (CmbDrives.Text.Trim() == "")
                    CmbDrives.SelectedIndex = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns database based on connections on weather on server or on desktop.
        /// </summary>
        /// <param name="xIPAdressReg"></param>
        /// <returns></returns>
        private SqlConnection GetDBConn(string xIPAdressReg)
        {
            // Maps one of the two recognised server names to its connection string in
            // CQBVar.ConnString. Any other name returns a connection with no connection string, so
            // the caller's Open fails and the caller's catch shows the message.
            try
            {
                // Starts unconfigured. It is replaced only when the name matches one of the two
                // branches.
                SqlConnection mQSConn = new SqlConnection();

                if (xIPAdressReg == "Azure")
                {
                    mQSConn = new SqlConnection(DrareRel.CQBVar.ConnString.KXEndUserAzure);
                }
                else if (xIPAdressReg == "QualiSpace")
                {
                    mQSConn = new SqlConnection(DrareRel.CQBVar.ConnString.KXEndUserQualiSpace);
                }

                return mQSConn;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Draws treeview nodes for treeview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Shared owner-draw handler for the three trees, which all use OwnerDrawText. Drawing
            // errors are dropped so that one bad node does not stop the tree painting.
            try
            {
                BCFunctions.TVDrawNode(sender, e);
            }
            catch
            {
            }
        }

        /// <summary>
        /// For a chosen tab select, the contents of the user interface are loaded accordingly.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loads each tab's content when the tab becomes active. The spreadsheet tabs load
            // their saved workbook only when the project's path differs from the one last loaded,
            // so unsaved sheet edits survive switching tabs within the same project.
            try
            {
                // Navigates again on every visit to the Server tab.
                if (TC.SelectedTab == tabServer)
                {
                    ShowCQWebPage();
                }
                else if (TC.SelectedTab == tabProjects)
                {
                    // Rebuilds the tree from the drive folder each time, so folders created
                    // outside the form appear.
                    PopProjects(TVProjects);
                    // The stored key is the folder name. Selecting the node raises
                    // TVProjects_AfterSelect and so reloads the project through PrjSelect.
                    string xPrj = Application.UserAppDataRegistry.GetValue("KXNetPrj", "").ToString();
                    if (TVProjects.Nodes[xPrj] != null)
                        TVProjects.SelectedNode = TVProjects.Nodes[xPrj];
                }
                else if (TC.SelectedTab == tabSurveyData)
                {
                    // A saved workbook takes precedence and is loaded once per project, so edits in
                    // the sheets survive tab switches; the empty sheets are built only when no
                    // file exists for this project.
                    if (File.Exists(GNetVar.Path.SurveyData))
                    {
                        // Example: after PrjSelect moves to another project,
                        // GNetVar.Path.SurveyData changes, the comparison fails and that project's
                        // workbook is loaded. A second visit with the same path skips the load.
                        if (mSurveyLoadedPath != GNetVar.Path.SurveyData)
                            SpShSurveyData.LoadDocument(GNetVar.Path.SurveyData);
                    }
                    else
                        LoadSurveySheets();
                    // Recorded even when the sheets were built fresh. A later Save button then
                    // creates the file, and the next visit does not reload over the open sheets.
                    mSurveyLoadedPath = GNetVar.Path.SurveyData;
                }
                else if (TC.SelectedTab == tabDesignData)
                {
                    // Same load-once rule as the survey tab, applied to the design workbook.
                    if (File.Exists(GNetVar.Path.DesData))
                    {
                        if (mDesLoadedPath != GNetVar.Path.DesData)
                            SpShDesData.LoadDocument(GNetVar.Path.DesData);
                    }
                    else
                        LoadDesDataSheets();
                    // Keeps the design sheets from being reloaded over unsaved edits on later
                    // visits.
                    mDesLoadedPath = GNetVar.Path.DesData;
                }
                else if (TC.SelectedTab == tabTypeAssign)
                {
                    // Same rule again, for the type-assignment workbook.
                    if (File.Exists(GNetVar.Path.TypeAssign))
                    {
                        if (mTypeAssignLoadedPath != GNetVar.Path.TypeAssign)
                            SpShTypeAssign.LoadDocument(GNetVar.Path.TypeAssign);
                    }
                    else
                        PopTypeAssign();
                    mTypeAssignLoadedPath = GNetVar.Path.TypeAssign;
                }
                else if (TC.SelectedTab == tabDrawings)
                {
                    // Setting the text raises lblChainages_TextChanged at once, before the drawing
                    // setup is loaded on the next line.
                    lblChainages.Text = KXChainages.First().ToString();
                    // Loads the drawing definitions saved for this project, if the setup file
                    // exists.
                    Load_Dwg();
                    // Draws again now that the setup is loaded. It also ensures a draw when the
                    // label already held the first chainage, because then setting Text raised no
                    // event.
                    lblChainages_TextChanged(sender, e);
                }
                else if (TC.SelectedTab == tabReports)
                {
                    // Settings are read from disk on every visit, so deleting the definition files
                    // takes effect the next time the tab is opened.
                    KXNetReports.Load_RepSettings();
                    // The report tree is rebuilt from the settings just loaded.
                    KXNetReports.PopReportTV(TVReports);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Called when a tab is deselected, saves data in the associated data structures.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TC_Deselected(object sender, TabControlEventArgs e)
        {
            // Sheet contents reach the model only when their tab is left. Edits made on a tab
            // without leaving it are not read, and the Drawings tab saves nothing here.
            try
            {
                if (e.TabPage == tabSurveyData)
                {

                    // Rebuilds the cross sections from every level sheet. See SaveSurveyData.
                    SaveSurveyData();
                }
                else if (e.TabPage == tabTypeAssign)
                {
                    // Hands the whole type-assignment workbook to KXTypeAssigns.
                    SaveTypeAssign();

                }
                else if (e.TabPage == tabDesignData)
                {
                    // Defaults are read before the per-chainage values; the two sheets are read
                    // independently.
                    SaveParamDefaultVal();
                    SaveParamCHValues();

                }
                else if (e.TabPage == tabDrawings)
                {

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills the server list with the available server names.
        /// </summary>
        private void LoadIPAdress()
        {
            try
            {
                // Lists a single server name. Selecting it raises the index-changed handler, which
                // stores the name in mIPAdress and the registry.
                cmbRegIPAdress.Items.Clear();
                cmbRegIPAdress.Items.Add("QualiSpace");
                cmbRegIPAdress.SelectedItem = "QualiSpace";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Registers the entered registration number for this Machine ID and stores it in the registry.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegRegNo_Click(object sender, EventArgs e)
        {
            // Registers using the server currently chosen in the combo, held in mIPAdress.
            Cursor = Cursors.WaitCursor;

            SqlConnection mQSConn = new SqlConnection();

            try
            {
                // An unrecognised name gives an unconfigured connection, and Open below then fails
                // into the catch.
                mQSConn = GetDBConn(mIPAdress);

                string xRegNo = txtRegRegNo.Text.Trim();
                mQSConn.Open();
                // Throwaway controls that MCRegister writes into. Only the text box's text is
                // shown afterwards, and only on success.
                TextBox xTB = new TextBox();
                Label xLabel = new Label();

                // The registration number is written to the registry only when registration
                // succeeds. The license itself is checked at the next startup, in frmMain_Load.
                if (BCFunctions.MCRegister(mQSConn, mMCID, xRegNo, xTB, xLabel))
                {
                    Application.UserAppDataRegistry.SetValue("RegNo", xRegNo);
                    MessageBox.Show(xTB.Text);
                }
                else
                {
                    // One message covers every refusal, because MCRegister returns only true or
                    // false.
                    MessageBox.Show("License Not Available / Has Expired / Reset Count Exceeded / Cancelled.");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
                // Closes the connection whether or not registration succeeded.
                mQSConn.Close();
            }
        }


        //Registration and Packages: End        


        /// <summary>
        /// Exits the application.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegExit_Click(object sender, EventArgs e)
        {
            // Closing the main form ends the normal message loop.
            this.Close();
        }

        /// <summary>
        /// Downloads a selected file from a navigated server.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnDLFiles_Click(object sender, EventArgs e)
        {
            // Downloads the selected server template into a new project folder, then selects that
            // project. Errors are dropped without a message, and the finally block always restores
            // the cursor and the button.
            try
            {
                // Only level-1 nodes, the templates under a group, can be downloaded. Group nodes
                // are rejected.
                if (TVTmpAll.SelectedNode == null || TVTmpAll.SelectedNode.Level != 1)
                {
                    MessageBox.Show("Select a Template To Download.");
                    return;
                }

                Cursor = Cursors.WaitCursor;
                // Disabled for the length of the await so that a second click cannot start another
                // download.
                btnDLFiles.Enabled = false;

                string xGroup = TVTmpAll.SelectedNode.Parent.Text;
                string xPrjName = TVTmpAll.SelectedNode.Text;
                string xPath;
                // GetPath creates the target folder first. If no free folder name is found,
                // nothing is downloaded.
                if (GetPath(xPrjName, out xPath))
                {
                    // The files are fetched for this license, group and template into the folder
                    // just created.
                    await NetSettings.GetFiles(mLicID, xPath, xGroup, xPrjName);
                    // Dark blue marks a template whose files now exist locally, matching the
                    // marking in TVTmpAll_AfterSelect.
                    TVTmpAll.SelectedNode.ForeColor = Color.DarkBlue;
                    PopProjects(TVProjects);

                    // The folder may carry a suffix. For example, with Road1 already present, the
                    // path ends in Road1_01, so the project node "Road1_01" is selected and
                    // PrjSelect runs for it.
                    xPrjName = Path.GetFileNameWithoutExtension(xPath);
                    if (TVProjects.Nodes[xPrjName] != null)
                        TVProjects.SelectedNode = TVProjects.Nodes[xPrjName];
                }
            }
            catch
            {
            }
            finally
            {
                Cursor = Cursors.Default;
                btnDLFiles.Enabled = true;
            }
        }

        /// <summary>
        /// Generates a path variable for the project with CQ_Projects folder in respective drive.
        /// </summary>
        /// <param name="PrjName"></param>
        /// <param name="xPath"></param>
        /// <returns></returns>
        private bool GetPath(string PrjName, out string xPath)
        {
            // The drive entry already ends with a backslash (see PopDrives), so the name is simply
            // appended. xPath is assigned first so that the out value is set even when the method
            // returns false.
            xPath = CQBVar.Path.Drive + PrjName;
            try
            {
                // Suffix counter. The loop tries the plain name, then _01, _02 and so on, with two
                // digits from the "00" format.
                int xTN = 1;

                string xTmpPath = xPath;

                // Example: Road1 and Road1_01 exist, so Road1_02 is the first free name and is
                // created.
                while (Directory.Exists(xTmpPath))
                {
                    xTmpPath = xPath + "_" + xTN.ToString("00");
                    xTN++;
                    // Gives up and returns false once the counter passes 99.
                    if (xTN > 99)
                        return false;
                }

                if (Directory.Exists(xTmpPath))
                    Directory.Delete(xTmpPath, true);

                // CreateDirectory also creates any missing parent, including the drive's project
                // root folder.
                Directory.CreateDirectory(xTmpPath);

                xPath = xTmpPath;

                return true;

            }
            catch
            {
                // Any IO failure returns false, and the caller downloads nothing.
                return false;
            }
        }


        /// <summary>
        /// Fetches templates stored in the server.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTmpLoadList_Click(object sender, EventArgs e)
        {
            // Fills the template tree with the groups available to the current license type.
            Cursor = Cursors.WaitCursor;

            try
            {
                // Clears a shared registration flag before the server list is fetched.
                gAuthentication.mValidRegistration = false;

                // mLicType comes from CheckLic, so it is empty when no license check has passed.
                NetSettings.PopGroup(mLicType, TVTmpAll);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes each projects and their corresponding data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTmpDelAll_Click(object sender, EventArgs e)
        {
            // Empties the folder named by CQBVar.Path.xProj after a Yes/No prompt. Files are
            // deleted first, then each subfolder with everything in it. A locked file raises an
            // exception that stops the deletion part way through, without any message.
            try
            {
                if (MessageBox.Show("Are You Sure You Want to Delete the Project Data ?", "Delete", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;

                DirectoryInfo di = new DirectoryInfo(CQBVar.Path.xProj);

                // Deletes only the files that sit directly in the folder. Subfolders are handled
                // by the next loop.
                foreach (System.IO.FileInfo file in di.GetFiles())
                    file.Delete();

                // The recursive delete removes each subfolder together with all its contents.
                foreach (System.IO.DirectoryInfo subDirectory in di.GetDirectories())
                    subDirectory.Delete(true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// For a selected node, the tree view nodes are selected accordingly. Populates Projects and downloaded files.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void TVTmpAll_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A group node (level 0) loads its templates; a template node (level 1) selects the
            // local project of the same name. The cursor is reset in the finally block, which runs
            // after the await completes.
            Cursor = Cursors.WaitCursor;
            try
            {

                // Clears the project selection first, so a stale project stays unselected when the
                // template has no local copy.
                TVProjects.SelectedNode = null;
                if (TVTmpAll.SelectedNode == null)
                    return;

                if (TVTmpAll.SelectedNode.Level == 0)
                {
                    TreeNode xNode = TVTmpAll.SelectedNode;

                    // Fills this group's child nodes from the server for the current license type.
                    await NetSettings.PopProjects(mLicType, xNode);


                    //Files used
                    List<string> ProjectDirs = Directory.GetDirectories(CQBVar.Path.Drive).ToList();
                    // Each local project folder whose name equals a template node key marks that
                    // template as already downloaded. Suffixed copies such as Road1_01 do not
                    // match and stay unmarked.
                    foreach (string Project in ProjectDirs)
                    {
                        string xProj = Project.ToString();
                        // Keeps the folder name of the full path, which the nodes use as their
                        // key.
                        xProj = Path.GetFileName(xProj);

                        if (xNode.Nodes[xProj] != null)
                            xNode.Nodes[xProj].ForeColor = Color.DarkBlue;

                    }

                    // Keeps only the chosen group expanded.
                    foreach (TreeNode TN in TVTmpAll.Nodes)
                    {
                        if (xNode != TN)
                            TN.Collapse();
                    }
                }
                else if (TVTmpAll.SelectedNode.Level == 1)
                {
                    // The template node's Name is used as the project key, because PopProjects
                    // keys project nodes by folder name.
                    string xNodeName = TVTmpAll.SelectedNode.Name;
                    if (TVProjects.Nodes[xNodeName] != null)
                        TVProjects.SelectedNode = TVProjects.Nodes[xNodeName];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// For the Selected Project, the selection and drawing is done accordingly.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TVProjects_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Runs for user clicks and also when code sets SelectedNode, as the download, template
            // and tab handlers do. All project loading goes through PrjSelect.
            SqlConnection mQSConn = new SqlConnection();

            Cursor = Cursors.WaitCursor;

            try
            {
                if (TVProjects.SelectedNode == null)
                    return;

                PrjSelect();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
                mQSConn.Close();
            }

        }

        /// <summary>
        /// Populates the folders (drives) that are default. Creates a folder CQ_Projects in default folders.
        /// </summary>
        /// <param name="CmbDrives"></param>
        private void PopDrives(ComboBox CmbDrives)
        {
            // Lists one entry per fixed drive, in the form root + "CQ_Projects\". Example: drive
            // "D:\" becomes "D:\CQ_Projects\". The trailing backslash lets callers append a
            // project name directly.
            try
            {
                CmbDrives.Items.Clear();

                DriveInfo[] allDrives = DriveInfo.GetDrives();

                foreach (DriveInfo drive in allDrives)
                {
                    // The drive type is compared through its enum name. Removable, network and
                    // optical drives are left out.
                    if (Convert.ToString(drive.DriveType) == "Fixed")
                        CmbDrives.Items.Add(drive.Name + "CQ_Projects\\");
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// For a selected Drive set the Drives accordingly and Populate Projects.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbDrives_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the chosen drive, makes it the active project root and refills the project
            // tree. Errors are dropped.
            try
            {

                if (CmbDrives.SelectedIndex == -1)
                    return;

                // Written before the checks below, so the choice is remembered even if loading the
                // projects fails.
                Application.UserAppDataRegistry.SetValue("KXNetPrjDrive", CmbDrives.Text);

                if (CmbDrives.Items.Count == 0)
                    return;

                if (CmbDrives.SelectedIndex == -1)
                    return;

                // Every project path is built from this value.
                CQBVar.Path.Drive = CmbDrives.Text.Trim();

                // When the root folder does not exist, the current project name is cleared and
                // CreateDefaultProject sets a default name. Nothing here creates the folder, so
                // the tree stays empty until a download creates it.
                if (!Directory.Exists(CQBVar.Path.Drive))
                {
                    CQBVar.PrjName = "";
                    CreateDefaultProject();
                }

                // Rebuilds the tree for the new drive.
                PopProjects(TVProjects);

            }
            catch
            {
            }
        }

        /// <summary>
        /// For a project select, the project is loaded with the project name, folder name, file paths and lot sizes defined and loaded.
        /// </summary>
        private void PrjSelect()
        {
            // Makes the selected tree node the active project. The order matters: the drive and
            // project name must be set before SetFileNames and the settings path, because both are
            // built by joining those two values.
            try
            {
                // The outer try exists only so the cursor is always restored, including after the
                // early return.
                Cursor = Cursors.WaitCursor;

                try
                {
                    if (TVProjects.SelectedNode == null)
                        return;

                    // The drive is taken from the combo text as it stands.
                    CQBVar.Path.Drive = CmbDrives.Text;
                    CQBVar.PrjName = TVProjects.SelectedNode.Text;

                    BCFunctions.SetProjectName(TVProjects.SelectedNode.Text);

                    // The project folders are checked once the project name is set.
                    KXFunctions.CheckProjFolderStructure(mDocument);

                    // Must run before any tab load or save, since they all read GNetVar.Path.
                    SetFileNames();

                    Application.UserAppDataRegistry.SetValue("SelectedDrive", CmbDrives.Text.Trim());

                    // Drawing and cross-section caches are reset so that data from the previous
                    // project is not drawn for this one.
                    KXDwg.ResetDwgVariables();


                    KXCS.ReSet();

                    KXSettings mSettings = new KXSettings();
                    // Example: "D:\CQ_Projects\" + "Road1" gives
                    // "D:\CQ_Projects\Road1\Settings.net".
                    string xFileName = CQBVar.Path.Drive + CQBVar.PrjName + "\\" + "Settings.net";
                    KXSettings mSettings1 = (KXSettings)KXFunctions.XMLDeserialize(mSettings, xFileName);

                    // The deserialised settings are spread into their global holders before the
                    // version check below.
                    KXFunctions.SplitSettings(mSettings1);


                    // Example: license ID "123" expects the stamp "NET123". On any other stamp the
                    // settings file is deleted.
                    if (mSettings1.mVerNo != "NET" + mLicID)
                    {
                        File.Delete(xFileName);
                        KXSettings xSET = new KXSettings();
                    }



                    // The working tabs are shown only once a project is loaded.
                    ShowHideTabs(true);

                    // The node's Name equals its folder name (see PopProjects), so frmMain_Load
                    // and the Project tab can find the node again by key.
                    Application.UserAppDataRegistry.SetValue("KXNetPrj", TVProjects.SelectedNode.Name);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sets up the directory where files can be stored under projects like SurveyData.xls, DesignData.xls etc.
        /// </summary>
        private void SetFileNames()
        {
            // Builds every per-project file path from the drive and project name. Example:
            // "D:\CQ_Projects\" + "Road1" gives "D:\CQ_Projects\Road1\SurveyData.xls".
            // TC_SelectedIndexChanged compares these paths with the ones last loaded to decide
            // whether to reload a sheet.
            try
            {
                GNetVar.Path.SurveyData = CQBVar.Path.Drive + CQBVar.PrjName + "\\SurveyData.xls";
                GNetVar.Path.DesData = CQBVar.Path.Drive + CQBVar.PrjName + "\\DesignData.xls";
                GNetVar.Path.TypeAssign = CQBVar.Path.Drive + CQBVar.PrjName + "\\TypeAssignData.xls";
                GNetVar.Path.AreaDef = CQBVar.Path.Drive + CQBVar.PrjName + "\\KXAreaDefn.XML";
                GNetVar.Path.LenDef = CQBVar.Path.Drive + CQBVar.PrjName + "\\KXLenDef.XML";
                GNetVar.Path.GrpArea = CQBVar.Path.Drive + CQBVar.PrjName + "\\KXGrpArea.XML";
                GNetVar.Path.RLChart = CQBVar.Path.Drive + CQBVar.PrjName + "\\KXRLChart.XML";
                GNetVar.Path.CustRep = CQBVar.Path.Drive + CQBVar.PrjName + "\\KXCustomRep.XML";
                // The two drawing setup files are written by btnDwgSave_Click and read by
                // Load_Dwg.
                GNetVar.Path.DwgSetUp = CQBVar.Path.Drive + CQBVar.PrjName + "\\DwgSetUp.XML";
                GNetVar.Path.DwgSetUp1 = CQBVar.Path.Drive + CQBVar.PrjName + "\\DwgSetUp1.XML";
            }
            catch
            {
            }

        }

        /// <summary>
        /// Trees anre populated accordingly based on drive nodes.
        /// </summary>
        /// <param name="TV"></param>
        private void PopProjects(TreeView TV)
        {
            // The tree is cleared first, so it always mirrors the folders on disk. A missing root
            // folder leaves it empty.
            try
            {
                TV.Nodes.Clear();

                if (new System.IO.DirectoryInfo(CQBVar.Path.Drive).Exists == true)
                {
                    // Only the folders directly under the root are listed; each is a candidate
                    // project.
                    List<string> ProjectDirs = Directory.GetDirectories(CQBVar.Path.Drive).ToList();

                    foreach (string Project in ProjectDirs)
                    {
                        string xProj = Project.ToString();
                        // As in TVTmpAll_AfterSelect: "C:\CQ_Projects\Road1" becomes "Road1".
                        // That name is both the key and the text of the node, so Nodes[name]
                        // lookups elsewhere find it.
                        xProj = Path.GetFileName(xProj);

                        // The folder name is filtered in lower case. Text and key are the same
                        // name, so lookups by Nodes[name] work.
                        if (BCFunctions.xChkFolderName(xProj.ToLower()))
                            TV.Nodes.Add(xProj, xProj);

                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates a project with the input string as name of the project.
        /// </summary>
        /// <returns></returns>
        private bool CreateDefaultProject()
        {
            // Returns true unless SetProjectName throws. CmbDrives_SelectedIndexChanged ignores
            // the result.
            try
            {

                BCFunctions.SetProjectName("Project1");

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void cmbRegIPAdress_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Keeps the chosen server name for registration and stores it in the registry, where
            // frmMain_Load and LoadRegSettings read it at the next start.
            try
            {
                mIPAdress = cmbRegIPAdress.Text;
                Application.UserAppDataRegistry.SetValue("KXNetIP", mIPAdress);
            }
            catch (Exception)
            { }
        }

        //----------------------------------
        //Spreadsheet: Survey Data
        //----------------------------------

        /// <summary>
        /// Generates new spreadsheet tabs for each OGL.
        /// </summary>
        private void LoadSurveySheets()
        {
            // Ensures there is one survey sheet per qualifying level, each with the header row CH,
            // OS, RL, Code. Existing rows below the header are left as they are. EndUpdate sits in
            // finally so that it runs even after the early return.
            try
            {
                SpShSurveyData.BeginUpdate();

                // A level qualifies when its number has six digits and it is locked. Example:
                // 100101 qualifies, 1001 does not. SaveSurveyData uses the same filter, so the
                // sheets and the levels match by name.
                var xLines = KXLevels.GetList().FindAll(p => p.xNo.ToString().Length == 6 && p.xLock).ToList();
                if (xLines.Count == 0)
                    return;

                for (int ix = 0; ix < xLines.Count; ix++)
                {

                    // Makes sure a sheet with the level's name exists before it is looked up by
                    // that name on the next line.
                    DevExp.CheckWSExists(SpShSurveyData.Document, xLines[ix].xName);

                    Worksheet xWS = SpShSurveyData.Document.Worksheets[xLines[ix].xName];
                    xWS.DefaultColumnWidth = 300;

                    // Only the header row is written and made bold; data rows stay untouched.
                    Row xRow = xWS.Rows[0];
                    xRow.Font.Bold = true;

                    xRow[0].Value = "CH";
                    xRow[1].Value = "OS";
                    xRow[2].Value = "RL";
                    xRow[3].Value = "Code";
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                SpShSurveyData.EndUpdate();
            }
        }

        /// <summary>
        /// Populates each sheet to produce the output.
        /// </summary>
        /// <param name="WS"></param>
        private void PopDemoData(Worksheet WS)
        {
            // Writes the demo points sorted by chainage, and by offset within each chainage,
            // starting at row 1. ij counts rows across all chainages. Example: CH 0 with OS -5, 0,
            // 5 fills rows 1 to 3, and CH 20 starts at row 4. Rows beyond the demo data are not
            // cleared.
            try
            {
                var xLstSurvey = DemoData.GetDemoOGL();

                // Get Ch list which is sorted
                var xLstCH = xLstSurvey.Select(p => p.CH).Distinct().OrderBy(p => p).ToList();

                int ij = 0;
                Row xRow = WS.Rows[0];
                xRow[0].Value = "CH";
                xRow[1].Value = "OS";
                xRow[2].Value = "RL";
                xRow.Font.Bold = true;

                for (int i = 0; i < xLstCH.Count; i++)
                {
                    // Offsets are sorted within each chainage, so the points in a section run from
                    // one side to the other.
                    var xCHSurvey = xLstSurvey.FindAll(p => p.CH == xLstCH[i]).OrderBy(p => p.OS).ToList();

                    for (int j = 0; j < xCHSurvey.Count; j++)
                    {
                        ij++;

                        WS.Rows[ij][0].Value = xCHSurvey[j].CH;
                        WS.Rows[ij][1].Value = xCHSurvey[j].OS;
                        WS.Rows[ij][2].Value = xCHSurvey[j].Z;
                        // The Code column gets values even though only three headers are written
                        // here.
                        WS.Rows[ij][3].Value = xCHSurvey[j].Code;
                    }
                }

                WS.DefaultColumnWidth = 300;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The spreadsheet data is stored in mLstSurveyData. It has OGL data with cross section generated and stored in KXCS. 
        /// </summary>
        private void SaveSurveyData()
        {
            // Turns the survey sheets into stored cross sections. It reads every level sheet into
            // mLstSurveyData, derives the sorted distinct chainages and registers them, then for
            // each chainage loads its section, replaces each level's line and saves it. When no
            // row parses, it returns early and leaves the existing sections and chainage list as
            // they were.
            try
            {
                // mLstSurveyData is the List used to store Survey Points
                mLstSurveyData = new List<KXPoint>();

                SpShSurveyData.BeginUpdate();
                // The same level filter as LoadSurveySheets, so each sheet is found by its level
                // name.
                var xLevels = KXLevels.GetList().FindAll(p => p.xNo.ToString().Length == 6 && p.xLock).ToList();

                for (int ix = 0; ix < xLevels.Count; ix++)
                {
                    Worksheet Ws = SpShSurveyData.Document.Worksheets[xLevels[ix].xName];

                    // A level whose sheet was deleted is skipped, not treated as an error.
                    if (Ws == null)
                        continue;

                    // Appends the parsed rows of this sheet, tagged with the level number.
                    BuildSurveyData1(Ws, xLevels[ix].xNo);
                }

                // With no points, the min/max and chainage updates below are skipped.
                if (mLstSurveyData.Count == 0)
                    return;

                // Get Ch list which is sorted
                var xDistinctCH = mLstSurveyData.Select(p => p.CH).Distinct().ToList();
                xDistinctCH.Sort();

                // Example: chainages 40, 0, 20 sort to 0, 20, 40, giving a minimum of 0 and a
                // maximum of 40.
                CQBVar.KX.MinKmNo = xDistinctCH.First();
                CQBVar.KX.MaxKmNo = xDistinctCH.Last();

                // The chainage list that the drawing navigation and the other sheets use is filled
                // from the surveyed chainages.
                KXChainages.AddRange1(xDistinctCH, true);

                for (int ij = 0; ij < xDistinctCH.Count; ij++)
                {
                    // Each chainage's stored section is loaded before its lines are replaced and
                    // saved again by Searilize.
                    KXCS.Deserialise(xDistinctCH[ij]);

                    for (int ix = 0; ix < xLevels.Count; ix++)
                    {
                        int xLineNo = xLevels[ix].xNo;

                        // Exact double equality works here, because both values come from the same
                        // parse of the same cell text.
                        var xLstPoint = mLstSurveyData.FindAll(p => p.CH == xDistinctCH[ij] && p.LvNo == xLineNo);

                        // Deleting the line before appending means that saving again replaces the
                        // points instead of doubling them.
                        KXCS.DeleteLine(xLineNo);

                        // Points with a repeated offset are reduced before they are stored.
                        xLstPoint = KXFunctions.RemoveDuplicateOS(xLstPoint);

                        KXCS.AppendCSData(xLineNo, xLstPoint, true);
                    }

                    // Written after all levels of this chainage, so each section is saved once.
                    KXCS.Searilize();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                SpShSurveyData.EndUpdate();
            }
        }

        /// <summary>
        /// Tempararily generates a set of OS, CH and RL and Code for each level and stored in a List called mLstSurveyData.
        /// </summary>
        /// <param name="WS"></param>
        /// <param name="xLineNo"></param>
        private void BuildSurveyData1(Worksheet WS, int xLineNo)
        {
            // Reads one level sheet from row 0 to the last used row. A row is kept only when its
            // first three cells parse as numbers, so the header row and blank or text rows drop
            // out. Example: the row 120, -3.5, 101.25, EG becomes a point with CH 120, OS -3.5, Z
            // 101.25 and code EG. Parsing follows the current culture.
            try
            {
                // Index of the last row holding any value. The loop includes it.
                int ix = WS.GetUsedRange().BottomRowIndex;



                Row xRow = WS.Rows[0];

                double xDbl1 = 0, xDbl2 = 0, xDbl3 = 0;
                string xStr = "";

                for (int i = 0; i <= ix; i++)
                {
                    xRow = WS.Rows[i];

                    if (
                        double.TryParse(xRow[0].Value.ToString(), out xDbl1) &&
                        double.TryParse(xRow[1].Value.ToString(), out xDbl2) &&
                        double.TryParse(xRow[2].Value.ToString(), out xDbl3))
                    {
                        // The code is taken as plain text and may be empty.
                        xStr = xRow[3].Value.ToString();

                        // Every point gets point number "0" and flag 1. Only the level and the
                        // four cell values differ.
                        var xPT = new KXPoint
                        {
                            LvNo = xLineNo,
                            CH = xDbl1,
                            OS = xDbl2,
                            Z = xDbl3,
                            Code = xStr,
                            PtNo = "0",
                            PktFlag = 1
                        };

                        mLstSurveyData.Add(xPT);
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                SpShSurveyData.EndUpdate();
            }
        }

        /// <summary>
        /// Manually stores spreadsheet as an excel file in SurveyData.xls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSurveyDataSaveFile_Click(object sender, EventArgs e)
        {
            // Writes the open survey sheets to the project's SurveyData.xls, deleting any old file
            // first. Once the file exists, TC_SelectedIndexChanged loads it for later projects.
            // Errors are dropped.
            try
            {
                if (File.Exists(GNetVar.Path.SurveyData))
                    File.Delete(GNetVar.Path.SurveyData);

                SpShSurveyData.SaveDocument(GNetVar.Path.SurveyData);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Fills the active survey sheet with demo data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoadDemoData_Click(object sender, EventArgs e)
        {
            // Fills whichever survey sheet is active, so the demo points go to that level only.
            try
            {
                SpShSurveyData.BeginUpdate();
                Worksheet xWS = SpShSurveyData.ActiveWorksheet;
                PopDemoData(xWS);
            }
            catch
            {

            }
            finally
            {
                SpShSurveyData.EndUpdate();
            }
        }

        //delete saved data and recreate the empty sheets for each OGL.
        private void btnSurveyClear_Click(object sender, EventArgs e)
        {
            // After confirmation, deletes the saved survey workbook, clears the chainage list and
            // rebuilds empty sheets. Cross sections already stored by SaveSurveyData are not
            // touched here.
            try
            {
                string xMsg = "All Survey Data Will Be Deleted ," +
                        " Do You Wish To Delete";
                string xMode = "";
                var xF = new frmSel_Confirmation(xMsg, out xMode);
                xF.ShowDialog();
                xF.Dispose();

                // Anything other than the confirmation mode leaves everything unchanged.
                if (xMode != CQBVar.PTM.Sel.Confirmation)
                    return;

                // File.Delete does not throw when the file is absent, but it does throw when its
                // folder is missing; the catch drops that case.
                File.Delete(GNetVar.Path.SurveyData);
                KXChainages.Clear();
                SpShSurveyData.BeginUpdate();

                // All sheets are removed so that LoadSurveySheets starts from an empty workbook.
                DevExp.DeleteAllSheets(SpShSurveyData.Document);
                LoadSurveySheets();
            }
            catch
            {

            }
            finally
            {
                SpShSurveyData.EndUpdate();
            }

        }
        //Adds the save file to show shortcut menu
        private void SpShSurveyData_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Adds a "Save File" entry to the survey sheet's context menu each time the menu
            // opens.
            try
            {


                SpreadsheetMenuItem mShowChainageMenu = new SpreadsheetMenuItem("Save File", SPSH_ClickHandler);
                e.Menu.Items.Add(mShowChainageMenu);
            }
            catch
            {

            }
        }
        //Saves a timestamped copy of the survey data and opens it
        public void SPSH_ClickHandler(object sender, EventArgs e)
        {
            // The file name has no folder, so the copy is saved in the process's current
            // directory. The name carries the save time to the second, so repeated saves do not
            // overwrite each other unless they fall in the same second. The copy is then opened.
            try
            {
                string xFileName = "SurveyData_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SpShSurveyData.Document.SaveDocument(xFileName);
                BaseFunctions.OpenFile(xFileName);
            }
            catch
            {

            }

        }

        //-----------------
        //Design Data
        //-----------------

        /// <summary>
        /// Populate sheets based on loaded file or sheet names : Param-Defaults, Param-Values
        /// </summary>
        private void LoadDesDataSheets()
        {
            // Opens the saved design workbook, or builds the two design sheets when there is none.
            // TC_SelectedIndexChanged calls it only when the file is absent, and
            // btnDesDataClear_Click calls it after deleting the file, so the build branch is the
            // usual one.
            try
            {

                if (File.Exists(GNetVar.Path.DesData))
                {
                    SpShDesData.LoadDocument(GNetVar.Path.DesData);
                }
                else
                {
                    SpShDesData.BeginUpdate();
                    // Both sheets are made to exist before PopParamDefaults and PopParamCH look
                    // them up by name.
                    DevExp.CheckWSExists(SpShDesData.Document, "Param-Defaults");
                    DevExp.CheckWSExists(SpShDesData.Document, "Param-Values");

                    // Defaults first, then the per-chainage grid. The two sheets do not depend on
                    // each other.
                    PopParamDefaults();
                    PopParamCH();


                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                SpShDesData.EndUpdate();
            }
        }

        /// <summary>
        /// Populate the Param-values sheet with CH, GroupNo as columns, and ParamName as rows.
        /// </summary>
        private void PopParamCH()
        {
            // Builds the Param-Values grid: row 0 holds "CH / Param" and then one column per
            // parameter, and column 0 holds the chainages from row 1 down. The used range is
            // cleared first, so old values are dropped.
            try
            {
                Worksheet xWS = SpShDesData.Document.Worksheets["Param-Values"];
                xWS.GetUsedRange().Clear();

                // Groups are the parameters with a three-digit GroupNo, ordered by SeqNo.
                var xLstGroup = KXParameters.GetList()
                               .FindAll(p => p.GroupNo.ToString().Length == 3)
                               .OrderBy(p => p.SeqNo)
                               .Select(p => p.GroupNo.ToString())
                               .ToList();

                int ij = 0;
                Row xRow = xWS.Rows[0];
                xRow[0].Value = "CH / Param";

                //Variable
                for (int i = 0; i < xLstGroup.Count; i++)
                {
                    // Members are the six-digit GroupNos whose first three digits name the group.
                    // Example: 101001 and 101002 belong to group 101.
                    var xLstPara =
                        KXParameters.GetList()
                            .FindAll(p => p.IsVariable && p.GroupNo.ToString().Length == 6 &&
                                          p.GroupNo.ToString().Substring(0, 3) == xLstGroup[i]);

                    for (int j = 0; j < xLstPara.Count; j++)
                    {
                        ij++;
                        // Variable parameters of every group come first. Example: group 101 with
                        // variable 101001 and fixed 101002, and group 102 with variable 102001,
                        // gives the columns 101001, 102001, 101002.
                        xRow[ij].Value = xLstPara[j].ParaName;
                    }
                }

                //Non-Variable
                for (int i = 0; i < xLstGroup.Count; i++)
                {
                    // The second pass adds the non-variable parameters, again in group order.
                    var xLstPara =
                        KXParameters.GetList()
                            .FindAll(p => !p.IsVariable && p.GroupNo.ToString().Length == 6 &&
                                          p.GroupNo.ToString().Substring(0, 3) == xLstGroup[i]);

                    for (int j = 0; j < xLstPara.Count; j++)
                    {
                        ij++;
                        xRow[ij].Value = xLstPara[j].ParaName;
                    }
                }

                xRow.Font.Bold = true;

                var xLstCHs = KXChainages.GetList(true);
                for (int i = 0; i < xLstCHs.Count; i++)
                {
                    // One chainage per row, starting below the header, in the order the chainage
                    // list returns them.
                    xWS.Columns[0][i + 1].Value = xLstCHs[i];
                }

                xWS.DefaultColumnWidth = 400;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Adds Parameter description and default values from KXParameter in Param-Defaults sheet.
        /// </summary>
        private void PopParamDefaults()
        {
            // Lists every grouped parameter, variable or not, one per row with its default value,
            // under a bold header. The rows are written over the sheet without clearing it first.
            try
            {
                Worksheet xWS = SpShDesData.Document.Worksheets["Param-Defaults"];

                var xLstGroup = KXParameters.GetList()
                                .FindAll(p => p.GroupNo.ToString().Length == 3)
                                .OrderBy(p => p.SeqNo)
                                .Select(p => p.GroupNo.ToString())
                                .ToList();

                int i = 0;
                xWS.Rows[i][0].Value = "Parameter";
                xWS.Rows[i][1].Value = "Default Value";
                xWS.Rows[i].Font.Bold = true;

                for (int ix = 0; ix < xLstGroup.Count; ix++)
                {
                    // Same group-prefix rule as PopParamCH, but without the variable split.
                    var xLstPara =
                        KXParameters.GetList()
                            .FindAll(p => p.GroupNo.ToString().Length == 6 &&
                                          p.GroupNo.ToString().Substring(0, 3) == xLstGroup[ix]);

                    for (int j = 0; j < xLstPara.Count; j++)
                    {
                        i++;
                        xWS.Rows[i][0].Value = xLstPara[j].ParaName;
                        xWS.Rows[i][1].Value = xLstPara[j].ParaDefaultValue;
                    }
                }

                xWS.Columns[0].Width = 600;
                xWS.Columns[1].Width = 400;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Saves ParamDefaultVal taken from ParameterName, Default Value based on loaded files.
        /// </summary>
        private void SaveParamDefaultVal()
        {
            // Reads Param-Defaults back into the parameters. Each row whose value is numeric and
            // whose name is a known parameter updates that parameter's default; any other row is
            // skipped silently. A missing sheet makes this a no-op.
            try
            {
                Worksheet xWS = SpShDesData.Document.Worksheets["Param-Defaults"];

                if (xWS == null) return;

                int rEnd = xWS.GetUsedRange().BottomRowIndex;

                // Starts at row 1 to skip the header.
                for (int i = 1; i <= rEnd; i++)
                {
                    Row xRow = xWS.Rows[i];
                    double xDbl = 0;

                    // A blank or text value is skipped, so the earlier default stays.
                    if (double.TryParse(xRow[1].Value.ToString(), out xDbl))
                    {
                        if (KXParameters.Exists(xRow[0].Value.ToString()))
                            KXParameters.UpDate(xRow[0].Value.ToString(), xDbl);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// From the chainages, Parameters names, ParamValues are stored in a list called mListParamCHValues
        /// </summary>
        private void SaveParamCHValues()
        {
            // Rebuilds every per-chainage parameter value from the Param-Values grid. A column
            // counts only when its header is a known parameter, and a row only when column 0
            // parses to a chainage already in the chainage list. Example: header "Width" in column
            // 3 and row 5 holding CH 120 and 7.5 adds (120, "Width", 7.5).
            try
            {
                Worksheet xWS = SpShDesData.Document.Worksheets["Param-Values"];

                if (xWS == null) return;

                int rEnd = xWS.GetUsedRange().BottomRowIndex;
                int cEnd = xWS.GetUsedRange().RightColumnIndex;

                Row xRow = xWS.Rows[0];

                Column xCol = xWS.Columns[0];

                // The store is emptied first, so a cell left blank removes that value instead of
                // keeping an older one.
                KXParamChValues.Clear();

                for (int i = 1; i <= cEnd; i++)
                {
                    var xPara = xRow[i].Value.ToString();

                    if (KXParameters.Exists(xPara))
                    {
                        Column xCHCol = xWS.Columns[i];

                        for (int j = 1; j <= rEnd; j++)
                        {
                            double xCH = 0;
                            if (double.TryParse(xCol[j].Value.ToString(), out xCH))
                            {
                                // Chainages must already be registered, which SaveSurveyData does,
                                // so rows for unsurveyed chainages are ignored.
                                if (KXChainages.Exists(xCH))
                                {
                                    double xVal = 0;
                                    if (double.TryParse(xCHCol[j].Value.ToString(), out xVal))
                                    {
                                        KXParamChValues.Add(xCH, xPara, xVal, false);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Populates IsCalc Data into Spreadsheet
        /// </summary>
        private void PopParamCHCalcValues()
        {
            // Writes the stored values marked IsCalc into their cells in Param-Values, matched by
            // parameter column and chainage row. Other cells are left as they are. The return on a
            // missing sheet still runs EndUpdate in finally.
            try
            {
                SpShDesData.Document.BeginUpdate();

                Worksheet xWS = SpShDesData.Document.Worksheets["Param-Values"];

                if (xWS == null) return;

                int rEnd = xWS.GetUsedRange().BottomRowIndex;
                int cEnd = xWS.GetUsedRange().RightColumnIndex;

                Row xRow = xWS.Rows[0];

                Column xCol = xWS.Columns[0];

                var xLstCalculate = KXParamChValues.GetList().FindAll(p => p.IsCalc);

                for (int i = 1; i <= cEnd; i++)
                {
                    var xParamName = xRow[i].Value.ToString();

                    // A column is skipped unless at least one calculated value exists for its
                    // parameter.
                    if (xLstCalculate.Exists(p => p.ParamName == xParamName) && KXParameters.Exists(xParamName))
                    {
                        Column xCHCol = xWS.Columns[i];

                        for (int j = 1; j <= rEnd; j++)
                        {
                            double CH = 0;
                            if (double.TryParse(xCol[j].Value.ToString(), out CH))
                            {
                                if (KXChainages.Exists(CH))
                                {
                                    // Found by exact chainage and parameter name. Cells with no
                                    // calculated value are left as they are.
                                    var xParamChValue = xLstCalculate.Find(p => p.CH == CH && p.ParamName == xParamName);

                                    if (xParamChValue != null)
                                    {
                                        // Written as text with up to four decimals. Example:
                                        // 12.345678 becomes "12.3457", and 5 becomes "5".
                                        xCHCol[j].Value = xParamChValue.ParamValue.ToString("0.####");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                SpShDesData.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Manually saves data as into DesignData.xls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDesDataSaveFile_Click(object sender, EventArgs e)
        {
            // Writes the design sheets to the project's DesignData.xls, replacing any old file.
            // Errors are dropped.
            try
            {
                if (File.Exists(GNetVar.Path.DesData))
                    File.Delete(GNetVar.Path.DesData);

                SpShDesData.SaveDocument(GNetVar.Path.DesData);

            }
            catch
            {

            }
        }
        /// <summary>
        /// Clears all design data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDesDataClear_Click(object sender, EventArgs e)
        {
            // After confirmation, deletes the design workbook and rebuilds both sheets from the
            // parameter list and chainages. The stored values change only when the tab is left:
            // SaveParamCHValues then clears them and reads the rebuilt grid, which has no values.
            try
            {
                string xMsg = "All Design Data Will Be Deleted ," +
                        " Do You Wish To Delete";
                string xMode = "";
                var xF = new frmSel_Confirmation(xMsg, out xMode);
                xF.ShowDialog();
                xF.Dispose();

                if (xMode != CQBVar.PTM.Sel.Confirmation)
                    return;

                File.Delete(GNetVar.Path.DesData);

                DevExp.DeleteAllSheets(SpShDesData.Document);
                // The file was just deleted, so this takes the build branch.
                LoadDesDataSheets();

            }
            catch
            {

            }
        }

        /// <summary>
        /// Adds event handler when right button event is called for SpreadSheet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SpShDesData_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Adds a "Save File" entry to the design sheet's context menu.
            try
            {


                SpreadsheetMenuItem mShowChainageMenu = new SpreadsheetMenuItem("Save File", SpShDesData_ClickHandler);
                e.Menu.Items.Add(mShowChainageMenu);
            }
            catch
            {

            }
        }
       
        /// <summary>
        /// contextMenu event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SpShDesData_ClickHandler(object sender, EventArgs e)
        {
            // Saves a time-stamped copy in the current directory and opens it, in the same way as
            // the survey handler.
            try
            {
                string xFileName = "DesignData_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SpShDesData.Document.SaveDocument(xFileName);
                BaseFunctions.OpenFile(xFileName);
            }
            catch
            {

            }

        }


        
        /// <summary>
        /// Builds the TypeAssign sheet: chainages down column 0 under "CH", and the headers Type1
        /// to Type3 in columns 1 to 3. The used range is cleared first, so earlier assignments are
        /// dropped.
        /// </summary>
        private void PopTypeAssign()
        {
            try
            {
                SpShTypeAssign.BeginUpdate();
                DevExp.CheckWSExists(SpShTypeAssign.Document, "TypeAssign");

                Worksheet xWS = SpShTypeAssign.Document.Worksheets["TypeAssign"];

                xWS.GetUsedRange().Clear();

                Row xRow = xWS.Rows[0];
                xRow.Font.Bold = true;



                xRow[1].Value = "Type1";
                xRow[2].Value = "Type2";
                xRow[3].Value = "Type3";

                Column xCol = xWS.Columns[0];
                xCol[0].Value = "CH";
                // The chainages come from the same list that PopParamCH uses, so the rows line up
                // with the design grid.
                var xLstCHs = KXChainages.GetList(true);

                for (int i = 0; i < xLstCHs.Count; i++)
                {
                    xCol[i + 1].Value = xLstCHs[i];
                }

                xWS.DefaultColumnWidth = 400;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                SpShTypeAssign.EndUpdate();
            }
        }

        /// <summary>
        /// Saves the type assignments entered in the spreadsheet.
        /// </summary>
        private void SaveTypeAssign()
        {
            // Hands the whole workbook to KXTypeAssigns.xSave; errors are shown.
            try
            {
                KXTypeAssigns.xSave(SpShTypeAssign.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }




        #region Combodata

        /// <summary>
        /// A click on any cell right of the chainage column sets that row's font to black and
        /// attaches a type picker to the clicked cell. Clicks in column 0, or outside any cell, do
        /// nothing.
        /// </summary>
        private void SpShTypes_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Returns null when the point is not over a cell.
                Cell xCell = SpShTypeAssign.GetCellFromPoint(e.Location);

                if (xCell == null)
                    return;

                int xCol = xCell.ColumnIndex;
                if (xCol < 1)
                    return;

                SpShTypeAssign.BeginUpdate();
                Worksheet xWS = SpShTypeAssign.Document.Worksheets.ActiveWorksheet;


                int xRow = xCell.RowIndex;

                xWS.Rows[xRow].Font.Color = System.Drawing.Color.Black;


                // The active workbook and the clicked position decide which cell gets the picker.
                xPopComboForTypes(SpShTypeAssign.Document, xRow, xCol);
            }
            catch
            {

            }
            finally
            {
                SpShTypeAssign.EndUpdate();
            }
        }

        /// <summary>
        /// Offers the type names for one cell. With no types nothing happens. With one type its
        /// name is written straight into the cell. With more, the names are listed in column A of a
        /// helper sheet "SSLst" and a combo-box editor bound to that range is added to the cell.
        /// Errors are dropped.
        /// </summary>
        public void xPopComboForTypes(IWorkbook xWB, int xRowIndex, int xColIndex)
        {
            try
            {


                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;

                var xLstTypes = KXTypes.GetList();

                if (xLstTypes.Count == 0)
                    return;

                // A single type needs no choice, so no editor is created.
                if (xLstTypes.Count == 1)
                {
                    xWS.Rows[xRowIndex][xColIndex].Value = xLstTypes[0].Name;
                    return;
                }

                // Adding a sheet can change the active sheet, so the current sheet's name is kept
                // and made active again afterwards.
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string xSheetName1 = xWS.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xSheetName1];
                }

                Worksheet xWS1 = xWB.Worksheets["SSLst"];
                // The helper list is cleared and refilled on every click, so it holds the current
                // type names.
                xWS1.GetUsedRange().Clear();

                CellRange xCellModify = xWS.Rows[xRowIndex][xColIndex];

                // A single-column range starting at A1. Its first cells receive the type names.
                CellRange xDataLst = xWS1.Range.FromLTRB(0, 0, 0, xLstTypes.Count + 2);

                for (int i = 0; i < xLstTypes.Count; i++)
                {
                    xDataLst[i].Value = xLstTypes[i].Name;
                }

                // The editor applies only to the clicked cell. Other cells get one when they are
                // clicked.
                xWS.CustomCellInplaceEditors.Add(xCellModify, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xDataLst), true);

            }
            catch
            {

            }
        }



        #endregion


        /// <summary>
        /// Deletes the saved type assignment data and rebuilds the TypeAssign sheet.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTypeAssignLoadFile_Click(object sender, EventArgs e)
        {
            // After confirmation, deletes the saved type-assignment workbook and rebuilds the
            // sheet from the chainage list. KXTypeAssigns is updated from the rebuilt sheet only
            // when the tab is left.
            try
            {
                string xMsg = "All TypeAssign Data Will Be Deleted ," +
                        " Do You Wish To Delete";
                string xMode = "";
                var xF = new frmSel_Confirmation(xMsg, out xMode);
                xF.ShowDialog();
                xF.Dispose();

                if (xMode != CQBVar.PTM.Sel.Confirmation)
                    return;

                File.Delete(GNetVar.Path.TypeAssign);
                SpShTypeAssign.BeginUpdate();

                // All sheets are removed, including the "SSLst" helper, and PopTypeAssign then
                // recreates the main sheet.
                DevExp.DeleteAllSheets(SpShTypeAssign.Document);
                PopTypeAssign();

            }
            catch
            {

            }
            finally
            {
                SpShTypeAssign.EndUpdate();
            }
        }

        /// <summary>
        /// Saves as an excel file in the project's TypeAssignData.xls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTypeAssignSaveFile_Click(object sender, EventArgs e)
        {
            // Writes the type-assignment sheets to the project's TypeAssignData.xls, replacing any
            // old file.
            try
            {
                if (File.Exists(GNetVar.Path.TypeAssign))
                    File.Delete(GNetVar.Path.TypeAssign);

                SpShTypeAssign.SaveDocument(GNetVar.Path.TypeAssign);

            }
            catch
            {

            }
        }
        /// <summary>
        /// Appends event handler to SpreadSheet for Save
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SpShTypeAssign_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Adds a "Save File" entry to the type-assignment context menu.
            try
            {


                SpreadsheetMenuItem mShowChainageMenu = new SpreadsheetMenuItem("Save File", SpShTypeAssign_ClickHandler);
                e.Menu.Items.Add(mShowChainageMenu);
            }
            catch
            {

            }
        }
        /// <summary>
        /// contextMenu event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SpShTypeAssign_ClickHandler(object sender, EventArgs e)
        {
            // Saves a time-stamped copy in the current directory and opens it.
            try
            {
                string xFileName = "TypeAssign_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SpShTypeAssign.Document.SaveDocument(xFileName);
                BaseFunctions.OpenFile(xFileName);
            }
            catch
            {

            }

        }


        #region Drawings

        /// <summary>
        /// show first chainage on the chainages field
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFirstCH_Click(object sender, EventArgs e)
        {
            // Setting the label raises lblChainages_TextChanged, which draws that chainage. If the
            // label already shows the first chainage, nothing is raised and nothing is redrawn.
            try
            {
                lblChainages.Text = KXChainages.First().ToString();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// show previous chainage on the chainages field
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPreviousCH_Click(object sender, EventArgs e)
        {
            try
            {
                // Draws through the label's TextChanged event, in the same way as the First
                // button.
                lblChainages.Text = KXChainages.Previous().ToString();
            }
            catch
            {
            }
        }
        /// <summary>
        /// shows the next chainage on the chainages field if field is empty it shows 0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNextCH_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty label is first set to "0". That alone raises TextChanged and draws
                // chainage 0 before Next moves on.
                if (lblChainages.Text == "")
                    lblChainages.Text = "0";

                // The label then shows the chainage that Next() returns.
                lblChainages.Text = KXChainages.Next().ToString();



            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Shows the last chainage in the chainages field
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLastCH_Click(object sender, EventArgs e)
        {
            try
            {
                // Draws the last chainage through the TextChanged event.
                lblChainages.Text = KXChainages.Last().ToString();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// If Lblchainages field is not empty it stores the value and process cs for the value passed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblChainages_TextChanged(object sender, EventArgs e)
        {
            // The single place where a chainage gets drawn. It stores the chainage under "KXCH",
            // makes it current, builds and draws its cross section, then redraws. Other handlers
            // call it directly after changing the setup, so the current chainage is drawn again
            // even when the label text did not change. Empty text returns before anything happens.
            Cursor = Cursors.WaitCursor;
            try
            {
                if (lblChainages.Text.Trim() == "")
                {
                    return;
                }

                Application.UserAppDataRegistry.SetValue("KXCH", lblChainages.Text.Trim());

                double xDbl = 0;
                // Text that does not parse skips the build and draw, but the redraw below still
                // runs.
                if (double.TryParse(lblChainages.Text.Trim(), out xDbl))
                {
                    // CurKM must be set before ProcessCS, because the engine builds the section
                    // for the current chainage.
                    KXChainages.CurKM = xDbl;

                    ProcessCS(true);

                }

                VD.BaseControl.ActiveDocument.Redraw(true);
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Processes the CS using the current chainage and draws drawing also applicable to the chainages
        /// </summary>
        /// <param name="xBuild"></param>
        private void ProcessCS(bool xBuild)
        {
            // Builds the section for the current chainage when xBuild is true, draws it into the
            // visible document and zooms to fit. It then clears the static document through
            // gvdDocumentClearNDraw. Every caller passes true.
            try
            {
                if (xBuild)
                {
                    KXEngine.xBuildSingle(true);
                }


                KXDwg.DrawCSSingle(VD.BaseControl.ActiveDocument, false, false);
                // Zooms after drawing, so each chainage fills the view whatever its width.
                VD.BaseControl.ActiveDocument.ZoomExtents();


                gvdDocumentClearNDraw(mDocument);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Button Edit call frmDwgSetUp with DwgGrp 101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDwgEdit_Click(object sender, EventArgs e)
        {
            // Opens the drawing setup for group "101" as a modal dialog, then draws the current
            // chainage again so the changes show. The changes are written to disk only by the Save
            // button.
            try
            {
                string xDwgGrp = "101";

                var xF = new frmDwgSetUp(xDwgGrp);
                xF.ShowDialog();

                lblChainages_TextChanged(sender, e);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Saves the drawing setup definitions to their XML files
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDwgSave_Click(object sender, EventArgs e)
        {
            // Writes both drawing-definition lists to their XML files, deleting the old files
            // first. Errors are dropped.
            try
            {
                List<KXDwgDetails> xLst = DwgDetails.GetList();

                if (File.Exists(GNetVar.Path.DwgSetUp))
                    File.Delete(GNetVar.Path.DwgSetUp);
                BaseFunctions.xXMLSerialize(xLst, GNetVar.Path.DwgSetUp);

                List<KXDwgDetails1> xLst1 = DwgDetails1.GetList();

                if (File.Exists(GNetVar.Path.DwgSetUp1))
                    File.Delete(GNetVar.Path.DwgSetUp1);
                BaseFunctions.xXMLSerialize(xLst1, GNetVar.Path.DwgSetUp1);
            }
            catch
            {

            }

        }

        /// <summary>
        /// Loads both drawing-definition lists for the project. If the setup file is absent, the
        /// lists keep their current contents.
        /// </summary>
        private void Load_Dwg()
        {
            try
            {
                if (!File.Exists(GNetVar.Path.DwgSetUp))
                    return;
                List<KXDwgDetails> xLst = BaseFunctions.xXMLDeSerialize<KXDwgDetails>(GNetVar.Path.DwgSetUp);
                DwgDetails.LoadList(xLst);


                if (!File.Exists(GNetVar.Path.DwgSetUp))
                    return;
                List<KXDwgDetails1> xLst1 = BaseFunctions.xXMLDeSerialize<KXDwgDetails1>(GNetVar.Path.DwgSetUp1);
                DwgDetails1.LoadList(xLst1);
               

            }
            catch
            {

            }
        }

        /// <summary>
        /// Clears any grip selection, then removes every entity from the given document and redraws
        /// it.
        /// </summary>
        public void gvdDocumentClearNDraw(vdDocument xVDDoc)
        {
            try
            {
                ClearSelection();
                xVDDoc.ActionRemoveAll(true);
                xVDDoc.Redraw(true);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// cleares selection that is removes the grips, all object grips are removed except the for the ones selected any new selection grips are displayed
        /// </summary>
        private void ClearSelection()
        {
            // Hides the grips of every figure in the current grip set and empties the set.
            // GetGripSelection(false) never creates a set, so a missing set means there is nothing
            // to clear.
            try
            {
                if (GetGripSelection(false) == null)
                    return;

                vdSelection xSEL = GetGripSelection(false);

                if (xSEL != null)
                {

                    foreach (vdFigure xSELObj in xSEL)
                    {
                        // Each figure is invalidated both before and after its grips are hidden,
                        // so the area that showed the grips and the figure's new state are both
                        // repainted.
                        xSELObj.Invalidate();
                        xSELObj.ShowGrips = false;
                        xSELObj.Invalidate();
                    }
                    xSEL.RemoveAll();
                }

            }
            catch (Exception)
            {



            }

        }

        /// <summary>
        /// returns the selection of the current active document
        /// </summary>
        /// <param name="Create"></param>
        /// <returns></returns>
        private vdSelection GetGripSelection(bool Create)
        {
            // The grip set is named by the active layout handle plus the active viewport handle,
            // if there is one, so each layout and viewport has its own set. Example: layout handle
            // 1A with no viewport gives "VDGRIPSET_1A". Create true adds the set when it is
            // missing. On an exception an empty selection is returned, not null.
            try
            {
                vdSelection xGSel = null;
                string xSelName = "VDGRIPSET_" + VD.BaseControl.ActiveDocument.ActiveLayOut.Handle.ToStringValue() +
                                   (VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort != null ? VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort.Handle.ToStringValue() : "");
                xGSel = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.FindName(xSelName);

                if (Create && xGSel == null)
                    xGSel = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.Add(xSelName);
                return xGSel;
            }
            catch (Exception)
            {

                return new vdSelection();
            }
        }
        /// <summary>
        /// Deletes the drawing definitions and redraws the current chainage
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDwgClear_Click(object sender, EventArgs e)
        {
            // After confirmation, deletes both drawing setup files and empties both lists, then
            // draws the current chainage with no definitions.
            try
            {
                string xMsg = "All Dwg Definitions Will Be Deleted ," +
                        " Do You Wish To Delete";
                string xMode = "";
                var xF = new frmSel_Confirmation(xMsg, out xMode);
                xF.ShowDialog();
                xF.Dispose();

                if (xMode != CQBVar.PTM.Sel.Confirmation)
                    return;

                // Deleting a missing file does not throw. Both files go before the in-memory lists
                // are cleared.
                File.Delete(GNetVar.Path.DwgSetUp);
                File.Delete(GNetVar.Path.DwgSetUp1);

                DwgDetails.Clear();
                DwgDetails1.Clear();
                lblChainages_TextChanged(sender, e);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Generate the drawings for each Datachainages and displays in the Drawings panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDwgProcessAll_Click(object sender, EventArgs e)
        {
            // Builds and draws the cross section of every chainage in turn, showing each one in
            // lblProcess. Application.DoEvents lets the label repaint and lets the Stop button, or
            // any other handler, run between chainages. An exception ends the run silently.
            try
            {
                mStop = false;

                // Starts from the first chainage; lblChainages is not changed during the run.
                KXChainages.First();
                ProcessCS(true);
                lblProcess.Text = KXChainages.CurKM.ToString();
                Application.DoEvents();

                do
                {
                    KXChainages.Next();
                    ProcessCS(true);
                    lblProcess.Text = KXChainages.CurKM.ToString();

                    // Checked after the current chainage is drawn, so Stop takes effect once that
                    // chainage is finished.
                    if (mStop)
                        break;

                    Application.DoEvents();
                } while (!KXChainages.EOF());
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Only raises the flag. The Process All loop reads it after its next chainage.
        /// </summary>
        private void btnProcesssSstop_Click(object sender, EventArgs e)
        {
            try
            {
                mStop = true;
            }
            catch (Exception)
            {

            }
        }


        #endregion Drawings



        /// <summary>
        /// Opens the report definition form for "Areas", then draws the current chainage again.
        /// </summary>
        private void btnReportEdit_Click(object sender, EventArgs e)
        {
            try
            {
                new frmReports("Areas").ShowDialog();


                lblChainages_TextChanged(sender, e);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Writes the report settings held by KXNetReports to disk.
        /// </summary>
        private void btnReportSave_Click(object sender, EventArgs e)
        {
            try
            {

                KXNetReports.Save_RepSettings();

            }
            catch
            {

            }
        }

        /// <summary>
        /// After confirmation, deletes the five report definition files. The definitions in memory
        /// are not reset here; the files are read again when the Reports tab is next selected.
        /// </summary>
        private void btnReportClear_Click(object sender, EventArgs e)
        {
            try
            {
                string xMsg = "All Report Definitions Will Be Deleted ," +
                    " Do You Wish To Delete";
                string xMode = "";
                var xF = new frmSel_Confirmation(xMsg, out xMode);
                xF.ShowDialog();
                xF.Dispose();

                if (xMode != CQBVar.PTM.Sel.Confirmation)
                    return;

                File.Delete(GNetVar.Path.AreaDef);
                File.Delete(GNetVar.Path.LenDef);
                File.Delete(GNetVar.Path.GrpArea);
                File.Delete(GNetVar.Path.RLChart);
                File.Delete(GNetVar.Path.CustRep);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Fills the report spreadsheet for the selected report node, using the two combo texts and
        /// the OS text box. The bold style is set up before the node check, and a return on a
        /// missing or top-level node still reaches EndUpdate.
        /// </summary>
        private void btnReportGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                SpShReports.BeginUpdate();
                IWorkbook xWB = SpShReports.Document;

                DevExp.CheckWBStyle(SpShReports.Document, "BOLDGRAY", "BOLD");


                // Level-0 nodes are categories, so there is nothing to generate for them.
                if (TVReports.SelectedNode == null || TVReports.SelectedNode.Level == 0)
                    return;

                KXNetReports.RepGen(xWB, TVReports, cmbReport3.Text, cmbReport4.Text, txtOS);

            }
            catch
            {

            }
            finally
            {
                SpShReports.EndUpdate();
            }
        }



        /// <summary>
        /// Expands the selected report node and fills the report combo boxes for miscellaneous reports.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TVReports_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Keeps the report tree to one expanded level-1 entry. On any selection other than a
            // level-2 leaf, it removes every level-2 child and then repopulates only the selected
            // entry, according to its category. Selecting a leaf keeps the tree as it is, so that
            // leaf can be generated.
            try
            {
                if (TVReports.SelectedNode == null || TVReports.SelectedNode.Level == 2)
                    return;

                // Removes the children of every level-1 node in every category.
                foreach (var xoBj in TVReports.Nodes)
                {
                    foreach (var xObj1 in ((System.Windows.Forms.TreeNode)(xoBj)).Nodes)
                    {
                        ((System.Windows.Forms.TreeNode)(xObj1)).Nodes.Clear();

                    }
                }


                if (TVReports.SelectedNode.Level != 0)
                {
                    if (TVReports.SelectedNode.Level == 1)
                    {
                        var xTN = TVReports.SelectedNode;
                        var xParentTN = TVReports.SelectedNode.Parent;

                        // The category node's Name decides which definition list fills the
                        // children.
                        switch (xParentTN.Name)
                        {
                            case "Areas":
                                // Only these four Areas entries get child definitions; the others
                                // stay empty.
                                if ((new List<string> { "Generate", "Sec.Details", "Sec.DetailsA", "Sec.DetailsB" }).Contains(xTN.Text))
                                {
                                    KXAreaDefns.xPopTVNode(xTN);
                                    xTN.Expand();
                                }

                                break;
                            case "Length":
                                if (xTN.Text == "Generate")
                                {
                                    KXLengthDefs.xPopTVNode(xTN);
                                    xTN.Expand();
                                }

                                break;
                            case "Grp Areas":
                                if (xTN.Text == "Generate" || xTN.Text == "Generate Grp Mem")
                                {
                                    KXGrpAreas.xPopTVNode(xTN);
                                    xTN.Expand();
                                }

                                break;

                            case "Misc":
                                // Misc entries have no children; instead they fill the two combos
                                // and three labels that btnReportGenerate_Click reads.
                                KXNetReports.PopCmbForMiscReport(TVReports, cmbReport3, cmbReport4, lblRep1, lblRep2, lblRepOS);
                                break;
                        }


                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a "Save File" entry to the report sheet's context menu.
        /// </summary>
        private void SpShReports_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem mShowChainageMenu = new SpreadsheetMenuItem("Save File", SpShReports_ClickHandler);
                e.Menu.Items.Add(mShowChainageMenu);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Saves a time-stamped copy of the report in the current directory and opens it.
        /// </summary>
        public void SpShReports_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string xFileName = "Reports_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SpShReports.Document.SaveDocument(xFileName);
                BaseFunctions.OpenFile(xFileName);
            }
            catch
            {

            }

        }

        private void chkDongle_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the calculated parameter values in the design grid. Only stored entries marked
        /// IsCalc are written.
        /// </summary>
        private void btnDesCalData_Click(object sender, EventArgs e)
        {
            try
            {
                PopParamCHCalcValues();

            }
            catch
            {

            }
        }

        /// <summary>
        /// After a Yes, stores "KX-Main" under "StartApp" in the registry and closes this form. The
        /// message tells the user to start the application again.
        /// </summary>
        private void btnKXMain_Click(object sender, EventArgs e)
        {
            try
            {

                if (MessageBox.Show("This Application Will Close, You will Have To Start PelbeLia Again. " +
                    "\nAre You Sure You Want To Switch KX-Main? ", "", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                Application.UserAppDataRegistry.SetValue("StartApp", "KX-Main");
                this.Close();

            }
            catch
            {

            }
        }
    }
}
