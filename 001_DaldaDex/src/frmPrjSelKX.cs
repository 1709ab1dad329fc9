/*
 * Drives the project chooser window: it finds fixed drives, lists the project folders under each
 * drive's CQ_Projects folder, and lets the user pick, create, move to a recycle folder or reload a
 * sample project. Selection state is shared through the static CQBVar fields (Path.Drive, PrjName,
 * Misc.InputName, Cancel) and the per-user application registry key, which stores the last drive,
 * project, tab and delete option across runs. Load fills the drive list first, then the project
 * tree, then restores the remembered choice. Every path that commits a choice ends in xSelect,
 * which writes the drive and project, makes sure a settings file exists, saves the choice and
 * resets drawing state. Most handlers catch and discard exceptions, so a failing step leaves the
 * form open with whatever state was already set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using DrareRel;
using MiviTro.Professional.vdObjects;
using System.Data;

namespace DaldaDex
{
    /// <summary>
    /// The form owns a hidden drawing control, VD, whose active document is what the project folder
    /// check in xSelect works on.
    /// </summary>
    public class frmPrjSelKX : Form
    {
        /// <summary>
        /// Taken from VD's active document in Load and handed to
        /// KXFunctions.CheckProjFolderStructure in xSelect. It is static, so every instance of the
        /// form shares the last value set.
        /// </summary>
        static MiviTro.Professional.vdObjects.vdDocument mDocument;
        /// <summary>
        /// The license text passed to the constructor, kept statically and appended to the window
        /// title by Get_Title.
        /// </summary>
        static string mLicStr;

        #region CONSTRUCTOR

        /// <summary>
        /// Any exception from building the controls is swallowed. mLicStr is then left unset and
        /// the title shows no license text.
        /// </summary>
        public frmPrjSelKX(string xLicStr)
        {
            try
            {
                InitializeComponent();
                mLicStr = xLicStr;
            }
            catch
            {

            }
        }
        /// <summary>
        /// The order matters. Drives must be listed before projects, because the project tree is
        /// read from CQBVar.Path.Drive, which is set from the drive combo. If no fixed drive
        /// exists, the form closes at once.
        /// </summary>
        private void frmProjectSelectKX_Load(object sender, EventArgs e)
        {
            try
            {
                // Cancel is cleared on every open; only btnExit_Click sets it back to true.
                CQBVar.Cancel = false;
                this.Text = Get_Title();
                mDocument = VD.BaseControl.ActiveDocument;
                // Writes a fixed value under the user's application registry key. Nothing in this
                // form reads it back.
                Application.UserAppDataRegistry.SetValue("CPC9965", "CPC9965");
                PopDrives(CmbDrives);
                if (CmbDrives.Items.Count == 0)
                {
                    this.Close();
                }
                else
                {
                    // Setting SelectedIndex raises CmbDrives_SelectedIndexChanged, which already
                    // sets the drive, fills the tree and copies demo files. The assignment on the
                    // next line repeats the drive for this path.
                    if (CmbDrives.SelectedIndex == -1)
                    {
                        CmbDrives.SelectedIndex = 0;
                        CQBVar.Path.Drive = CmbDrives.Text.Trim();
                    }
                    else
                    {
                        CQBVar.Path.Drive = CmbDrives.Text.Trim();
                    }
                }
                PopProjects(TVSelPrj, CQBVar.Path.Drive);
                if (TVSelPrj.Nodes.Count == 0)
                {
                    // With no project folder on the drive, a "Project1" project is set up, the
                    // tree is refilled, and that node is looked up by its key (the folder name).
                    CreateDefaultProject();
                    PopProjects(TVSelPrj, CQBVar.Path.Drive);
                    TVSelPrj.SelectedNode = TVSelPrj.Nodes["Project1"];
                    CQBVar.PrjName = TVSelPrj.SelectedNode.Text.Trim();
                }
                else
                {
                    // Restores the drive saved by xSelect. If nothing is saved, the default
                    // "C:\CQ_Projects\" is used. The drive is then taken from whatever Text the
                    // combo holds.
                    CmbDrives.Text = Application.UserAppDataRegistry.GetValue("SelectedDrive", "C:\\CQ_Projects\\").ToString();
                    CQBVar.Path.Drive = CmbDrives.Text;
                    string xPrjName = Application.UserAppDataRegistry.GetValue("SelectedProject", "Project1").ToString();
                    // TreeNodeCollection's string indexer returns null when no node has that key.
                    // In that case PrjName keeps its earlier value.
                    TVSelPrj.SelectedNode = TVSelPrj.Nodes[xPrjName];
                    if (TVSelPrj.SelectedNode != null)
                    {
                        CQBVar.PrjName = TVSelPrj.SelectedNode.Text.Trim();
                    }
                }

                // Runs after the drive is settled, because the demo destinations are built from
                // CQBVar.Path.Drive.
                CopyDemoFiles();

                PopReadMe();
                PrjDemo_Index.PopPrjSettingsPublic(TVPublicSettings1);
                HelpVideos.xLoadKX();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// The title is built from fixed slices of CQBVar.Version: characters 0-3, 4-5, 6-7, then
        /// 8-9 in brackets, followed by the license text. For example, "ABCDEFGHIJ" with license
        /// "L" gives "Release Date : ABCD EF GH [ IJ ]  L". A version shorter than 10 characters
        /// makes Substring throw. The part built so far is then shown in a message box and an empty
        /// title is returned.
        /// </summary>
        private string Get_Title()
        {
            string xTitle = string.Empty;
            try
            {
                xTitle = "Release Date : " + CQBVar.Version.Substring(0, 4);
                xTitle = xTitle + " " + CQBVar.Version.Substring(4, 2);
                xTitle = xTitle + " " + CQBVar.Version.Substring(6, 2);
                xTitle = xTitle + " [ " + CQBVar.Version.Substring(8, 2) + " ] ";
                xTitle = xTitle + " " + mLicStr;
                return xTitle;
            }
            catch
            {
                MessageBox.Show(xTitle);
                return "";
            }
        }
        /// <summary>
        /// Copies two sets of files. Demo files are copied with overwrite, so each run replaces
        /// them. Block files are copied only when no copy exists yet, so edited blocks are kept.
        /// </summary>
        private void CopyDemoFiles()
        {
            try
            {
                // Only the drive root is kept. For example, "D:\CQ_Projects\" gives "D:\", so the
                // destinations become D:\CQ_Projects\ and D:\CQ_Projects\Blocks\.
                string xDestFoldr1 = Path.GetPathRoot(CQBVar.Path.Drive) + "CQ_Projects\\";
                string xDestFoldr2 = Path.GetPathRoot(CQBVar.Path.Drive) + "CQ_Projects\\Blocks\\";

                // Demo files are read from CQ18\DemoFiles on the same drive root as the selected
                // project drive. If that folder is missing, GetFiles throws and the Blocks copy
                // below is skipped as well, because both copies share one try.
                string[] files = Directory.GetFiles(Path.GetPathRoot(CQBVar.Path.Drive) + "CQ18\\DemoFiles\\");
                foreach (string file in files)
                {
                    CopyDemoFiles1(file, xDestFoldr1 + Path.GetFileName(file), true);
                }

                files = Directory.GetFiles(Application.StartupPath.ToString() + "\\Blocks\\");
                foreach (string file in files)
                {
                    CopyDemoFiles1(file, xDestFoldr2 + Path.GetFileName(file), false);
                }
            }
            catch (Exception ex)
            {
                string err = ex.Message;
            }
        }
        /// <summary>
        /// When the destination exists, DeleteIfExisting picks between replacing it (delete then
        /// copy) and leaving it alone. A copy error is reported for that one file, and the loop in
        /// CopyDemoFiles moves on to the next file.
        /// </summary>
        private void CopyDemoFiles1(string xSrcFileName, string xxDestFileName, bool DeleteIfExisting)
        {
            try
            {
                if (File.Exists(xxDestFileName))
                {
                    if (DeleteIfExisting)
                    {
                        File.Delete(xxDestFileName);
                    }
                    else
                    {
                        return;
                    }
                }
                File.Copy(xSrcFileName, xxDestFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Each item is the drive root plus the project folder. For example, "D:\" becomes
        /// "D:\CQ_Projects\". Every other method treats this string as CQBVar.Path.Drive and joins
        /// project names straight onto it, so it has to keep its trailing backslash.
        /// </summary>
        private void PopDrives(ComboBox CmbDrives)
        {
            try
            {
                CmbDrives.Items.Clear();
                DriveInfo[] allDrives = DriveInfo.GetDrives();

                foreach (DriveInfo d in allDrives)
                {
                    // Drive type is compared by its enum name. Removable, network, optical and RAM
                    // drives are left out.
                    if (Convert.ToString(d.DriveType) == "Fixed")  // we are including only permanent drives
                    {
                        CmbDrives.Items.Add(d.Name + @"CQ_Projects\");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Each node is added with its key equal to its text, the folder name. Lookups such as
        /// Nodes["Project1"] and Nodes[CQBVar.PrjName] rely on this. A missing drive folder leaves
        /// the tree empty rather than throwing.
        /// </summary>
        private void PopProjects(TreeView TV, string xDrive)
        {
            try
            {
                TV.Nodes.Clear();

                string xPath;
                string xItem;
                xPath = xDrive;
                DirectoryInfo dirInfo = new DirectoryInfo(xPath);
                if (dirInfo.Exists)
                {
                    string[] dirs = System.IO.Directory.GetDirectories(xPath);
                    foreach (string dir in dirs)
                    {
                        xItem = dir.ToString();
                        // Only the folder name is kept. For example, C:\CQ_Projects\Project1
                        // becomes Project1, whatever the length of the drive string.
                        xItem = Path.GetFileName(xItem);
                        // The name is lowercased before the check, so BCFunctions.xChkFolderName
                        // sees "project1" for a folder named Project1, while the node keeps the
                        // original casing.
                        if (BCFunctions.xChkFolderName(xItem.ToLower()))
                        {
                            TV.Nodes.Add(xItem, xItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string err = ex.Message;
            }
        }
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Without this guard, reading SelectedNode.Text below would throw and the catch
                // would hide it.
                if (TVSelPrj.SelectedNode == null)
                {
                    MessageBox.Show("Select a Project.");
                    return;
                }
                CQBVar.Misc.Cancel = false;

                xSelect(CmbDrives.Text, TVSelPrj.SelectedNode.Text, true);

            }
            catch (Exception ex)
            {
                string xErr = ex.Message;
            }
        }
        /// <summary>
        /// The common commit path for Select, New and the sample projects. The project name is set
        /// before the folder check, because the check and the settings path depend on it. xClose is
        /// false only when creating a project, so the form stays open for further choices.
        /// </summary>
        private void xSelect(string xDrive, string xPrjName, bool xClose = true)
        {
            try
            {
                CQBVar.Path.Drive = xDrive;

                BCFunctions.SetProjectName(xPrjName);
                KXFunctions.CheckProjFolderStructure(mDocument);
                // A project with no settings file yet (a new one, or a demo before its loader runs)
                // gets a new project's settings saved, so its default types exist.
                if (!File.Exists(CQBVar.Path.Settings + "KXSettings-" + xPrjName + ".XML")) { KXFunctions.XMLDeserializeKXSettings(); KXFunctions.xSaveSettings(); }

                // These two values are what Load reads back on the next open. The drive saved is
                // the combo's trimmed text, not the xDrive argument.
                Application.UserAppDataRegistry.SetValue("SelectedProject", xPrjName);
                Application.UserAppDataRegistry.SetValue("SelectedDrive", CmbDrives.Text.Trim());

                // Clears per-drawing state so nothing from the previously open project carries
                // over.
                KXDwg.ResetDwgVariables();
                KXCS.ReSet();

                if (xClose)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                string xErr = ex.Message;
            }
        }
        /// <summary>
        /// Nothing is deleted here. The project folder is moved to
        /// &lt;drive&gt;ReCycleBin\&lt;name&gt;&lt;timestamp&gt;, and the timestamp runs down to
        /// hundredths of a second. For example, Project1 becomes ReCycleBin\Project1 followed by a
        /// 16-digit stamp. This lets the same name be removed more than once. Buttons are disabled
        /// during the move and enabled again on both the success and the error path.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVSelPrj.SelectedNode == null)
                {
                    MessageBox.Show("Please Select Project To Delete", "PelbeLia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The index is saved before the tree is rebuilt so that a nearby project can be
                // selected afterwards.
                int xSelIndex = TVSelPrj.SelectedNode.Index;


                if (MessageBox.Show("Are You Sure, You Want To Delete The Project ? ", "PelbeLia", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                Cursor = Cursors.WaitCursor;
                SetButtons(false);
                string xFullName = CQBVar.Path.Drive + TVSelPrj.SelectedNode.Text;
                string xReCyclePath = CQBVar.Path.Drive + "ReCycleBin\\" + TVSelPrj.SelectedNode.Text;
                // Directory.Move throws if the ReCycleBin folder does not exist. The catch then
                // restores the cursor and buttons and shows the message.
                Directory.Move(xFullName, xReCyclePath + DateTime.Now.ToString("yyyyMMddHHmmssff"));
                Cursor = Cursors.Default;
                SetButtons(true);
                PopProjects(TVSelPrj, CQBVar.Path.Drive);
                if (TVSelPrj.Nodes.Count == 0)
                {
                    CreateDefaultProject();
                    PopProjects(TVSelPrj, CQBVar.Path.Drive);
                    TVSelPrj.SelectedNode = TVSelPrj.Nodes[0];

                }
                else
                {
                    if (xSelIndex == -1)
                    {
                        TVSelPrj.SelectedNode = TVSelPrj.Nodes[0];
                    }
                    else if (xSelIndex > TVSelPrj.Nodes.Count - 1)
                    {
                        TVSelPrj.SelectedNode = TVSelPrj.Nodes[xSelIndex - 1];
                    }
                    else
                    {
                        TVSelPrj.SelectedNode = TVSelPrj.Nodes[xSelIndex];

                    }
                }

            }
            catch (Exception ex)
            {
                string err = ex.Message;
                Cursor = Cursors.Default;
                SetButtons(true);
                MessageBox.Show(err);
            }
        }
        /// <summary>
        /// Turns the four action buttons on the Select tab on or off together. Print and the sample
        /// Select button are left as they are.
        /// </summary>
        private void SetButtons(bool xVal)
        {
            try
            {
                btnCreate.Enabled = xVal;
                btnDelete.Enabled = xVal;
                btnSelect.Enabled = xVal;
                btnExit.Enabled = xVal;
            }
            catch (Exception ex)
            {
                string err = ex.Message;
            }
        }
        /// <summary>
        /// Only sets the project name to "Project1" through BCFunctions. Callers refill the tree
        /// straight after and expect a Project1 node.
        /// </summary>
        private bool CreateDefaultProject()
        {
            try
            {
                BCFunctions.SetProjectName("Project1");
                return true;
            }
            catch (Exception ex)
            {
                string err = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// The new project's name passes through the shared CQBVar.Misc.InputName. frmKXInputBox is
        /// shown modally and leaves its result there, and an empty string means the user gave no
        /// name.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            try
            {
                if (CmbDrives.SelectedIndex == -1)
                {
                    MessageBox.Show("Please Select Drive", "PelbeLia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string xInputStr = "Project";
                // The suggested name is derived from the selected project, so selecting Project07
                // offers Project08.
                if (TVSelPrj.SelectedNode != null) xInputStr = TVSelPrj.SelectedNode.Text;
                string xDefaultValue = GetDefautPrjName(xInputStr);
                CQBVar.Misc.ParentFormName = "Project Name";

                frmKXInputBox xInputBox = new frmKXInputBox(xDefaultValue);
                xInputBox.ShowDialog();
                xInputBox.Dispose();
                if (CQBVar.Misc.InputName == "")
                {
                    return;
                }

                // Dots are stripped, so "Road.A" becomes "RoadA". The existence check then runs on
                // the stripped name.
                CQBVar.Misc.InputName = CQBVar.Misc.InputName.Replace(".", "");
                if (Directory.Exists(CQBVar.Path.Drive + CQBVar.Misc.InputName))
                {
                    MessageBox.Show("Project Already Exists", "PelbeLia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }


                CreateProject(CQBVar.Misc.InputName);
                xClearData();
                // xSelect runs without closing the form. The tree is then refilled and the new
                // project is selected by the name xSelect stored in CQBVar.PrjName.
                xSelect(CmbDrives.Text, CQBVar.Misc.InputName, false);
                PopProjects(TVSelPrj, CQBVar.Path.Drive);
                TVSelPrj.SelectedNode = TVSelPrj.Nodes[CQBVar.PrjName];

            }
            catch (Exception ex)
            {
                string xErr = ex.Message;
            }
        }
        /// <summary>
        /// Empties the static parameter collections so that a newly created project starts without
        /// values left from the previous one.
        /// </summary>
        private void xClearData()
        {
            try
            {
                KXANParams.xClear();
                KXANParamsRangeValues.xClear();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Counts the trailing digits, adds one and pads back to the same width. The first
        /// candidate not already in the tree wins. For "Project07" the scan stops at 't', which
        /// gives 2 digits; 7+1=8 formats as "08", so "Project08" is offered. "Project99" gives
        /// "Project100" because the padding is only a minimum width. A name with no trailing digit
        /// gets "-1" appended.
        /// </summary>
        private string GetDefautPrjName(string xCurPrjName)
        {
            string xName = "";
            try
            {
                int xVal = 0;
                int xMaxDigits = 1;
                // The loop stops one short of the full length, so an all-digit name keeps its
                // first character as the prefix. For example, "123" becomes "1" plus 23+1, giving
                // "124".
                for (; xMaxDigits < xCurPrjName.Length; xMaxDigits++)
                {
                    if (!int.TryParse(xCurPrjName.Substring(xCurPrjName.Length - xMaxDigits, 1), out xVal)) break;
                }
                xMaxDigits = xMaxDigits - 1;
                if (xMaxDigits == 0)
                {
                    return xCurPrjName + "-1";
                }

                xVal = Convert.ToInt32(xCurPrjName.Substring(xCurPrjName.Length - xMaxDigits));
                xVal = xVal + 1;
                string xDefaultStr = "";
                string xStrVal = "";
                do
                {
                    string xFrmt = "{0:";
                    for (int i = 0; i < xMaxDigits; i++)
                    {
                        xFrmt = xFrmt + "0";
                    }
                    xFrmt = xFrmt + "}";
                    xStrVal = String.Format(xFrmt, xVal);
                    xDefaultStr = xCurPrjName.Substring(0, xCurPrjName.Length - xMaxDigits) + xStrVal;
                    bool xSame = false;
                    foreach (TreeNode item in TVSelPrj.Nodes)
                    {
                        if (item.Text == xDefaultStr)
                        {
                            xSame = true;
                        }
                    }
                    if (!xSame)
                    {
                        return xDefaultStr;
                    }
                    xVal++;
                } while (xVal < 999);
                return xDefaultStr;
            }
            catch (Exception ex)
            {
                string err = ex.Message;
                return xName;
            }
        }
        /// <summary>
        /// Makes no folder itself. It refills the tree and selects the node named xName if that
        /// folder is already present.
        /// </summary>
        private void CreateProject(string xName)
        {
            try
            {
                if (xName == "") return;
                PopProjects(TVSelPrj, CQBVar.Path.Drive.Trim());
                if (TVSelPrj.Nodes[xName] != null)
                {
                    TVSelPrj.SelectedNode = TVSelPrj.Nodes[xName];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Sets CQBVar.Cancel so code outside this form can tell that the user left without
        /// choosing a project.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Exit ? ", "PelbeLia", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                CQBVar.Cancel = true;
                this.Close();
            }
            catch (Exception ex)
            {
                string xErr = ex.Message;
            }
        }
        /// <summary>
        /// Fires both when the user picks a drive and when Load sets SelectedIndex. A drive with no
        /// CQ_Projects folder gets its project name cleared and a default project set up before the
        /// tree is filled.
        /// </summary>
        private void CmbDrives_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (CmbDrives.Items.Count == 0)
                {
                    return;
                }
                if (CmbDrives.SelectedIndex == -1)
                {
                    return;
                }

                CQBVar.Path.Drive = CmbDrives.Text.Trim();

                if (!Directory.Exists(CQBVar.Path.Drive))
                {
                    CQBVar.PrjName = "";
                    CreateDefaultProject();
                }
                PopProjects(TVSelPrj, CQBVar.Path.Drive);
                CopyDemoFiles();
            }
            catch (Exception ex)
            {
                string xErr = ex.Message;
            }
        }
        private void lstProjects_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Escape closes the form without the confirmation asked for by btnExit and without setting
        /// CQBVar.Cancel.
        /// </summary>
        private void frmProjectSelectKX_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                string err = ex.Message;
            }
        }
        /// <summary>
        /// Fills the Read Me tab's tree with fixed text: top-level lines, plus headed groups whose
        /// lines are child nodes. Nothing here is read back by other code.
        /// </summary>
        private void PopReadMe()
        {
            try
            {
                TV.Nodes.Add("PLEASE READ THE TERMS AND CONDITIONS VERY CAREFULLY");
                TV.Nodes.Add("BEFORE USING THE SOFTWARE.");
                TV.Nodes.Add("IN CASE YOU FIND THE TERMS AND CONDITIONS UNACCEPTABLE,");
                TV.Nodes.Add("PLEASE UNINSTALL THE SOFTWARE IMMEDIATELY.");

                TV.Nodes.Add("This software suite (collection of seperate applications) is developed and exclusively owned by Mr. Zaldetor Torvarel, Sole Proprietor of Pelbelia.");
                TV.Nodes.Add("It includes KrossX, LDT, StEst, PTM, ");
                TV.Nodes.Add("Your license to use any one or all or none, for commercial purpose is based on your purchase and corresponding license agreement.");
                TV.Nodes.Add("LDT and other Add-On tools are complimentery,  provided along with KrossX, you may use it for commercial purpose.");
                TV.Nodes.Add("You are requested to understand the limitations of LDT.");
                TV.Nodes.Add("StruEst & Project Management Software (PTM) are for evaluation purpose only, not for commercial use.");

                TreeNode TN13 = TV.Nodes.Add("LIMITATIONS, TERMS AND CONDITIONS");
                TN13.Nodes.Add("All PelbeLia softwares are continually updated.");
                TN13.Nodes.Add("We try our level best to upgrade the self learning videos.");
                TN13.Nodes.Add("But It is NOT possible to upgrade the corresponding self learning Videos immidiately along with the software upgradations");
                TN13.Nodes.Add("Other than Self Learning Videos we don not provide any other help documents.");

                TreeNode TN12 = TV.Nodes.Add("FREE ON LINE TRAINING and Technical Support.");
                TN12.Nodes.Add("Conducted daily as per a predfined schedule.");
                TN12.Nodes.Add("Covers the general concepts about the softwares.");
                TN12.Nodes.Add("Client specific Covers the general concepts about the softwares.");
                TN12.Nodes.Add("Technical Support Timmings - 9 am To 1 pm and 2 pm to 5pm.   Monday to Friday.");
                TN12.Nodes.Add("For Remote On-Line Assitance, Team Viewer Rel 12 will be used.");

                TreeNode TN6 = TV.Nodes.Add("End User - Wishes, Upgradations, Revisions, Bug Fixes");
                TN6.Nodes.Add("End User Feed back is always welcome. We try to incorporate as much as possible,");
                TN6.Nodes.Add("But, We do not assure that every suggestion will be accepted.");
                TN6.Nodes.Add("Bugs, errors, are  inevitable for all softwares. this is more when the software is an enginnering application.");
                TN6.Nodes.Add("We do not assure that this software is bug free, also we are not liable for any losses arrising due to miscalculation or bugs.");
                TN6.Nodes.Add("Software crash may result in loss of data, its expected that you back up your data routinly.");

                TV.Nodes.Add("Some features may be discontinued, modified at our discrition.");

                TreeNode TN8 = TV.Nodes.Add("Software Requirements");
                TN8.Nodes.Add("Operating System - Windows 10 Professional");
                TN8.Nodes.Add("Microsoft Dot Net Framework version 4.5.2");
                TN8.Nodes.Add("Read - Write Permissions on C: Drive");
                TN8.Nodes.Add(@"Installation Folder     C:\CQ18");
                TN8.Nodes.Add(@"Working Folder     AnyDrive:\CQProjects\");
                TN8.Nodes.Add("Third Party AntiVirus Program If Installed, Should be Appropriately Configured");
                TreeNode TN7 = TV.Nodes.Add("Hard Ware Requirements");
                TN7.Nodes.Add("Minimum Intel Core3 or Equivalent");
                TN7.Nodes.Add("4 GB RAM");
                TN7.Nodes.Add("1 GB Free Hard Disk Space");
                TN7.Nodes.Add("USB Port - With Proper Read - Write Access");
                TN7.Nodes.Add("Screen Resolution for Best viewing is 1366 X 768 pixel.");
                TN7.Nodes.Add("Mouse With Central Scroll Button.");

                TreeNode TN10 = TV.Nodes.Add("Hard Ware Requirements For Non Portable License");
                TN10.Nodes.Add("Copy Protection Device ( USB Dongle ) is Configured to the Hardware ");
                TN10.Nodes.Add("Some Hardware's By Some Manufacturer's are not Compatible");
                TN10.Nodes.Add("In Such Case You Will Have to Replace the Computer with brand recomended By Us.");

                TreeNode TN9 = TV.Nodes.Add("InterNet Connectivity");
                TN9.Nodes.Add("All Self Learning Videos Are Available On   www.pelbelia.com");
                TN9.Nodes.Add("e-mail : info@pelbelia.com ");
            }
            catch (Exception ex)
            {
                string err = ex.Message;
            }
        }
        /// <summary>
        /// A second way to fill the project tree. It skips a folder named "Templates", and when
        /// xSelect is true it restores the saved project, falling back to the first node if that
        /// project is not found.
        /// </summary>
        private void PopProjects(string xPath, bool xSelect)
        {
            try
            {
                TVSelPrj.Nodes.Clear();
                DirectoryInfo dirInfo = new DirectoryInfo(xPath);
                if (dirInfo.Exists)
                {
                    string[] dirs = System.IO.Directory.GetDirectories(xPath);
                    string xItem;
                    foreach (string dir in dirs)
                    {
                        xItem = dir.ToString();
                        xItem = xItem.Substring(10);
                        if (xItem.Trim() == "Templates") continue;
                        if (BCFunctions.xChkFolderName(xItem.ToLower()))
                        {
                            TVSelPrj.Nodes.Add(xItem);
                        }
                    }
                }
                // An empty result sets up the default project and calls this method again on the
                // current drive.
                if (TVSelPrj.Nodes.Count == 0)
                {
                    CreateDefaultProject();
                    PopProjects(CQBVar.Path.Drive, xSelect);
                }
                else if (xSelect)
                {
                    CQBVar.Path.Drive = CmbDrives.Text;
                    string xPrjName = Application.UserAppDataRegistry.GetValue("SelectedProject", "Project1").ToString();
                    TVSelPrj.SelectedNode = TVSelPrj.Nodes[xPrjName];
                    if (TVSelPrj.SelectedNode == null)
                    {
                        TVSelPrj.SelectedNode = TVSelPrj.Nodes[0];
                    }
                    CQBVar.PrjName = TVSelPrj.SelectedNode.Text.Trim();
                }

            }
            catch (Exception ex)
            {
                string err = ex.Message;
            }
        }
        /// <summary>
        /// Removes the whole ReCycleBin folder and everything in it, then creates it again empty,
        /// so later deletes have a folder to move into. If the folder is missing, Delete throws,
        /// the message is shown, and no folder is created.
        /// </summary>
        private void btnPrjSelDelAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Are You Sure, You Wish To Empty RecycleBin ? ", "PelbeLia", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }


                Directory.Delete(CQBVar.Path.Drive + "ReCycleBin", true);
                Directory.CreateDirectory(CQBVar.Path.Drive + "ReCycleBin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Both project trees are owner-drawn and share this handler. Any drawing error is ignored.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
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
        /// Opening the Select tab refills the tree and reselects the current project. Opening the
        /// settings tab reloads the delete option, which defaults to "TRUE". The chosen tab index
        /// is saved every time.
        /// </summary>
        private void tabSelectProject_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (TC.SelectedTab == tabSelectSingle)
                {
                    PopProjects(TVSelPrj, CQBVar.Path.Drive);
                    TVSelPrj.SelectedNode = TVSelPrj.Nodes[CQBVar.PrjName];
                }
                if (TC.SelectedTab == tabPublicSettings)
                {
                    chkSettingsDeleteData.Checked = Convert.ToBoolean(Application.UserAppDataRegistry.GetValue("DeleteData", "TRUE"));
                }

                Application.UserAppDataRegistry.SetValue("SelPrjSelTab", TC.SelectedIndex.ToString());
            }
            catch
            {

            }
        }
        /// <summary>
        /// Only child nodes (Level above 0) are sample projects. Top-level nodes are group headings
        /// and are ignored. The node's text is used as the project folder name, and its Name picks
        /// the sample loader.
        /// </summary>
        private void btnPublicSettings1Select_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVPublicSettings1.SelectedNode == null) return;
                if (TVPublicSettings1.SelectedNode.Level == 0) return;
                string xtext = TVPublicSettings1.SelectedNode.Text;
                
                // first delete data if any
                if (chkSettingsDeleteData.Checked)
                {
                    if (System.IO.Directory.Exists(CQBVar.Path.Drive + xtext))
                    {
                        System.IO.Directory.Delete(CQBVar.Path.Drive + xtext, true);
                    }
                }
                

                // xSelect runs before the loader so that the loader works against the newly
                // selected project, its folders and its settings. The saved tab is reset to 0 so
                // the next open starts on the Select tab.
                xSelect(CmbDrives.Text, xtext, true);
                Application.UserAppDataRegistry.SetValue("SelPrjSelTab", "0");
                // Some inital data 
                switch (TVPublicSettings1.SelectedNode.Name)
                {
                    // Several keys call the same loader. A key that is not listed loads nothing
                    // beyond what xSelect did. Only the four sample projects in this code base have
                    // a loader; the other keys of PrjDemo_Index load nothing (see the README).
                    case "100103":
                        DemoPrj_HC_003_BD_Comp_FourLane.LoadProject();
                        break;

                    case "100109":
                        DemoPrj_HC_012_BD_Comp_MedianFill.LoadProject();
                        break;

                    case "100111":
                        DemoPrj_HC_014_BD_Comp_Kerb.LoadProject();
                        break;

                    case "100128":
                        DemoPrj_HC_032_BD_Comp_OverlappingEmbankment.LoadProject();
                        break;

                    case "104103":
                        DemoPrj_HC_003_BD_Comp_FourLane.LoadProject();
                        break;

                    case "114102":
                        DemoPrj_HC_003_BD_Comp_FourLane.LoadProject();
                        break;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Stores the box's state as "True" or "False". Convert.ToBoolean reads this back when the
        /// settings tab is opened.
        /// </summary>
        private void chkSettingsDeleteData_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("DeleteData", chkSettingsDeleteData.Checked.ToString());
            }
            catch
            {

            }
        }
        #endregion

        #region DESIGNER CODE

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Standard designer disposal. The container of components is released only during an
        /// explicit dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrjSelKX));
            this.tabSelectSingle = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.TVSelPrj = new System.Windows.Forms.TreeView();
            this.label7 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnPrjSelDelAll = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabPublicSettings = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.TVPublicSettings1 = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.chkSettingsDeleteData = new System.Windows.Forms.CheckBox();
            this.btnSettingsSelect = new System.Windows.Forms.Button();
            this.tabReadMe = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.TV = new System.Windows.Forms.TreeView();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.chkAgree = new System.Windows.Forms.CheckBox();
            this.lblProjectDrive = new System.Windows.Forms.Label();
            this.FBD = new System.Windows.Forms.FolderBrowserDialog();
            this.CmbDrives = new System.Windows.Forms.ComboBox();
            this.VD = new vdControls.vdFramedControl();
            this.FBD1 = new System.Windows.Forms.FolderBrowserDialog();
            this.Chainage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.tabSelectSingle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.TC.SuspendLayout();
            this.tabPublicSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabReadMe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).BeginInit();
            this.splitContainer9.Panel1.SuspendLayout();
            this.splitContainer9.Panel2.SuspendLayout();
            this.splitContainer9.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSelectSingle
            // 
            this.tabSelectSingle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabSelectSingle.Controls.Add(this.splitContainer1);
            this.tabSelectSingle.Location = new System.Drawing.Point(4, 24);
            this.tabSelectSingle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabSelectSingle.Name = "tabSelectSingle";
            this.tabSelectSingle.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabSelectSingle.Size = new System.Drawing.Size(827, 456);
            this.tabSelectSingle.TabIndex = 0;
            this.tabSelectSingle.Text = "Select";
            this.tabSelectSingle.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(4, 3);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.TVSelPrj);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnExit);
            this.splitContainer1.Panel2.Controls.Add(this.btnSelect);
            this.splitContainer1.Panel2.Controls.Add(this.btnCreate);
            this.splitContainer1.Panel2.Controls.Add(this.btnPrjSelDelAll);
            this.splitContainer1.Panel2.Controls.Add(this.btnDelete);
            this.splitContainer1.Size = new System.Drawing.Size(817, 448);
            this.splitContainer1.SplitterDistance = 600;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 50;
            // 
            // TVSelPrj
            // 
            this.TVSelPrj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVSelPrj.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVSelPrj.HideSelection = false;
            this.TVSelPrj.Location = new System.Drawing.Point(0, 32);
            this.TVSelPrj.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVSelPrj.Name = "TVSelPrj";
            this.TVSelPrj.Size = new System.Drawing.Size(598, 414);
            this.TVSelPrj.TabIndex = 54;
            this.TVSelPrj.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Padding = new System.Windows.Forms.Padding(6);
            this.label7.Size = new System.Drawing.Size(598, 32);
            this.label7.TabIndex = 47;
            this.label7.Text = "Projects";
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(10, 403);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(181, 28);
            this.btnExit.TabIndex = 49;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Location = new System.Drawing.Point(10, 263);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(181, 28);
            this.btnSelect.TabIndex = 23;
            this.btnSelect.Text = "Select";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.BackColor = System.Drawing.Color.Transparent;
            this.btnCreate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreate.Location = new System.Drawing.Point(10, 298);
            this.btnCreate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(181, 28);
            this.btnCreate.TabIndex = 24;
            this.btnCreate.Text = "New";
            this.btnCreate.UseVisualStyleBackColor = false;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnPrjSelDelAll
            // 
            this.btnPrjSelDelAll.BackColor = System.Drawing.Color.Transparent;
            this.btnPrjSelDelAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrjSelDelAll.Location = new System.Drawing.Point(10, 369);
            this.btnPrjSelDelAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPrjSelDelAll.Name = "btnPrjSelDelAll";
            this.btnPrjSelDelAll.Size = new System.Drawing.Size(181, 28);
            this.btnPrjSelDelAll.TabIndex = 48;
            this.btnPrjSelDelAll.Text = "Empty ReCycleBin";
            this.btnPrjSelDelAll.UseVisualStyleBackColor = false;
            this.btnPrjSelDelAll.Click += new System.EventHandler(this.btnPrjSelDelAll_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(10, 332);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(181, 28);
            this.btnDelete.TabIndex = 25;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabSelectSingle);
            this.TC.Controls.Add(this.tabPublicSettings);
            this.TC.Controls.Add(this.tabReadMe);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(0, 0);
            this.TC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(835, 484);
            this.TC.TabIndex = 39;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.tabSelectProject_SelectedIndexChanged);
            // 
            // tabPublicSettings
            // 
            this.tabPublicSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPublicSettings.Controls.Add(this.splitContainer2);
            this.tabPublicSettings.Location = new System.Drawing.Point(4, 24);
            this.tabPublicSettings.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPublicSettings.Name = "tabPublicSettings";
            this.tabPublicSettings.Padding = new System.Windows.Forms.Padding(6);
            this.tabPublicSettings.Size = new System.Drawing.Size(827, 456);
            this.tabPublicSettings.TabIndex = 11;
            this.tabPublicSettings.Text = "Public Settings";
            this.tabPublicSettings.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(6, 6);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.TVPublicSettings1);
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.chkSettingsDeleteData);
            this.splitContainer2.Panel2.Controls.Add(this.btnSettingsSelect);
            this.splitContainer2.Size = new System.Drawing.Size(813, 442);
            this.splitContainer2.SplitterDistance = 600;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 1;
            // 
            // TVPublicSettings1
            // 
            this.TVPublicSettings1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVPublicSettings1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVPublicSettings1.HideSelection = false;
            this.TVPublicSettings1.Location = new System.Drawing.Point(0, 32);
            this.TVPublicSettings1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVPublicSettings1.Name = "TVPublicSettings1";
            this.TVPublicSettings1.Size = new System.Drawing.Size(598, 408);
            this.TVPublicSettings1.TabIndex = 53;
            this.TVPublicSettings1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(6);
            this.label1.Size = new System.Drawing.Size(598, 32);
            this.label1.TabIndex = 52;
            this.label1.Text = "Server Projects";
            // 
            // chkSettingsDeleteData
            // 
            this.chkSettingsDeleteData.AutoSize = true;
            this.chkSettingsDeleteData.Location = new System.Drawing.Point(15, 367);
            this.chkSettingsDeleteData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkSettingsDeleteData.Name = "chkSettingsDeleteData";
            this.chkSettingsDeleteData.Size = new System.Drawing.Size(120, 19);
            this.chkSettingsDeleteData.TabIndex = 46;
            this.chkSettingsDeleteData.Text = "Delete Data If Any";
            this.chkSettingsDeleteData.UseVisualStyleBackColor = true;
            this.chkSettingsDeleteData.CheckedChanged += new System.EventHandler(this.chkSettingsDeleteData_CheckedChanged);
            // 
            // btnSettingsSelect
            // 
            this.btnSettingsSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnSettingsSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettingsSelect.Location = new System.Drawing.Point(10, 404);
            this.btnSettingsSelect.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSettingsSelect.Name = "btnSettingsSelect";
            this.btnSettingsSelect.Size = new System.Drawing.Size(181, 28);
            this.btnSettingsSelect.TabIndex = 26;
            this.btnSettingsSelect.Text = "Select";
            this.btnSettingsSelect.UseVisualStyleBackColor = false;
            this.btnSettingsSelect.Click += new System.EventHandler(this.btnPublicSettings1Select_Click);
            // 
            // tabReadMe
            // 
            this.tabReadMe.Controls.Add(this.splitContainer4);
            this.tabReadMe.Location = new System.Drawing.Point(4, 24);
            this.tabReadMe.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabReadMe.Name = "tabReadMe";
            this.tabReadMe.Size = new System.Drawing.Size(827, 456);
            this.tabReadMe.TabIndex = 2;
            this.tabReadMe.Text = "Read Me";
            this.tabReadMe.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.TV);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.label4);
            this.splitContainer4.Panel2.Controls.Add(this.label3);
            this.splitContainer4.Panel2.Controls.Add(this.label2);
            this.splitContainer4.Panel2.Controls.Add(this.btnPrint);
            this.splitContainer4.Panel2.Controls.Add(this.chkAgree);
            this.splitContainer4.Size = new System.Drawing.Size(827, 456);
            this.splitContainer4.SplitterDistance = 600;
            this.splitContainer4.SplitterWidth = 5;
            this.splitContainer4.TabIndex = 47;
            // 
            // TV
            // 
            this.TV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TV.Location = new System.Drawing.Point(0, 0);
            this.TV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TV.Name = "TV";
            this.TV.Size = new System.Drawing.Size(598, 454);
            this.TV.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(21, 93);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(117, 13);
            this.label4.TabIndex = 49;
            this.label4.Text = "And I accept the same.";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(21, 64);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 48;
            this.label3.Text = "I Have Read";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(21, 78);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 13);
            this.label2.TabIndex = 47;
            this.label2.Text = "the Terms && Conditions";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new System.Drawing.Point(10, 404);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(193, 28);
            this.btnPrint.TabIndex = 46;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = false;
            // 
            // chkAgree
            // 
            this.chkAgree.AutoSize = true;
            this.chkAgree.Location = new System.Drawing.Point(21, 38);
            this.chkAgree.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkAgree.Name = "chkAgree";
            this.chkAgree.Size = new System.Drawing.Size(72, 19);
            this.chkAgree.TabIndex = 45;
            this.chkAgree.Text = "Read Me";
            this.chkAgree.UseVisualStyleBackColor = true;
            // 
            // lblProjectDrive
            // 
            this.lblProjectDrive.AutoSize = true;
            this.lblProjectDrive.BackColor = System.Drawing.Color.Transparent;
            this.lblProjectDrive.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProjectDrive.Location = new System.Drawing.Point(44, 17);
            this.lblProjectDrive.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProjectDrive.Name = "lblProjectDrive";
            this.lblProjectDrive.Size = new System.Drawing.Size(74, 13);
            this.lblProjectDrive.TabIndex = 38;
            this.lblProjectDrive.Text = "Project Drive :";
            this.lblProjectDrive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CmbDrives
            // 
            this.CmbDrives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDrives.FormattingEnabled = true;
            this.CmbDrives.Location = new System.Drawing.Point(133, 14);
            this.CmbDrives.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbDrives.Name = "CmbDrives";
            this.CmbDrives.Size = new System.Drawing.Size(263, 23);
            this.CmbDrives.TabIndex = 34;
            this.CmbDrives.SelectedIndexChanged += new System.EventHandler(this.CmbDrives_SelectedIndexChanged);
            // 
            // VD
            // 
            this.VD.AccessibleRole = System.Windows.Forms.AccessibleRole.Pane;
            this.VD.DisplayPolarCoord = false;
            this.VD.HistoryLines = ((uint)(0u));
            this.VD.LoadCommandstxt = true;
            this.VD.LoadMenutxt = true;
            this.VD.Location = new System.Drawing.Point(656, 195);
            this.VD.Margin = new System.Windows.Forms.Padding(5);
            this.VD.Name = "VD";
            this.VD.PropertyGridWidth = ((uint)(300u));
            this.VD.Size = new System.Drawing.Size(68, 100);
            this.VD.TabIndex = 45;
            // 
            // Chainage
            // 
            this.Chainage.HeaderText = "Chainage";
            this.Chainage.Name = "Chainage";
            this.Chainage.Width = 250;
            // 
            // splitContainer9
            // 
            this.splitContainer9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer9.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer9.IsSplitterFixed = true;
            this.splitContainer9.Location = new System.Drawing.Point(6, 6);
            this.splitContainer9.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer9.Name = "splitContainer9";
            this.splitContainer9.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer9.Panel1
            // 
            this.splitContainer9.Panel1.Controls.Add(this.CmbDrives);
            this.splitContainer9.Panel1.Controls.Add(this.lblProjectDrive);
            // 
            // splitContainer9.Panel2
            // 
            this.splitContainer9.Panel2.Controls.Add(this.TC);
            this.splitContainer9.Size = new System.Drawing.Size(837, 538);
            this.splitContainer9.SplitterDistance = 47;
            this.splitContainer9.SplitterWidth = 5;
            this.splitContainer9.TabIndex = 46;
            // 
            // frmPrjSelKX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(849, 550);
            this.Controls.Add(this.splitContainer9);
            this.Controls.Add(this.VD);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrjSelKX";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LogIn / Select Project";
            this.Load += new System.EventHandler(this.frmProjectSelectKX_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProjectSelectKX_KeyDown);
            this.tabSelectSingle.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.TC.ResumeLayout(false);
            this.tabPublicSettings.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabReadMe.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer9.Panel1.ResumeLayout(false);
            this.splitContainer9.Panel1.PerformLayout();
            this.splitContainer9.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).EndInit();
            this.splitContainer9.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TabPage tabSelectSingle;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSelect;
        /// <summary>
        /// Tab order is Select (0), Public Settings (1) and Read Me (2). The registry value
        /// SelPrjSelTab stores this index.
        /// </summary>
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.Label lblProjectDrive;
        private System.Windows.Forms.FolderBrowserDialog FBD;
        /// <summary>
        /// A drop-down list, so the user can only pick entries added by PopDrives, each in the
        /// "X:\CQ_Projects\" form.
        /// </summary>
        private System.Windows.Forms.ComboBox CmbDrives;
        private System.Windows.Forms.TabPage tabReadMe;
        private System.Windows.Forms.TreeView TV;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.CheckBox chkAgree;
        /// <summary>
        /// Sits outside the main layout at a small fixed size. The code reads only its
        /// ActiveDocument.
        /// </summary>
        private vdControls.vdFramedControl VD;
        private System.Windows.Forms.FolderBrowserDialog FBD1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Chainage;
        private System.Windows.Forms.Button btnPrjSelDelAll;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.SplitContainer splitContainer9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage tabPublicSettings;
        private System.Windows.Forms.SplitContainer splitContainer2;
        /// <summary>
        /// Filled by PrjDemo_Index.PopPrjSettingsPublic. Child node names are the keys matched in
        /// btnPublicSettings1Select_Click.
        /// </summary>
        private System.Windows.Forms.TreeView TVPublicSettings1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSettingsSelect;
        /// <summary>
        /// Holds one node per project folder, keyed by folder name. The current project is the
        /// selected node.
        /// </summary>
        private System.Windows.Forms.TreeView TVSelPrj;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnExit;
        /// <summary>
        /// Decides whether a sample project's existing folder is removed before the sample is
        /// loaded again.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSettingsDeleteData;
        #endregion
    }
}
