/*
 * Lists the settings XML files kept in the current project folder and can save a new one or delete
 * one, lists project folders found on fixed drives, and lists demo projects shipped beside the
 * program; the actual loading is handed to KXMulSettings. On load it fills the local settings tree
 * and the drive list, then restores the last drive from the per-user registry. If that value
 * matches a list item, the drive handler runs and lists the projects. CQBVar.Path.Drive plus
 * CQBVar.PrjName is the folder that every save, delete and listing here works in, and choosing a
 * drive overwrites CQBVar.Path.Drive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DrareRel;

namespace DaldaDex
{
    public partial class frmKXSettings : Form
    {
        /// <summary>
        /// Static, so it is shared by every instance of the form and outlives it;
        /// PopPrjSettingsPublic adds each demo project name to it every time that method runs.
        /// </summary>
        static List<string> mLstDemoProjects = new List<string>();
        public frmKXSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// PopDrives must run before the combo's Text is set, because a drop-down list only accepts
        /// text that matches an existing item. The default path is used when the registry has no
        /// value.
        /// </summary>
        private void frmKXExportImport_Load(object sender, EventArgs e)
        {
            try
            {
                PopPrjSettings(TVMulSettings);
                PopDrives(CmbPrjDrives);
                CmbPrjDrives.Text = Application.UserAppDataRegistry.GetValue("SelectedDrive", @"C:\CQ_Projects\").ToString();
            }
            catch (Exception ex) { }
        }
        private void PopDrives(ComboBox CmbDrives)
        {
            try
            {
                CmbDrives.Items.Clear();
                var allDrives = DriveInfo.GetDrives();

                foreach (var d in allDrives)
                {
                    // Compares the enum's name as text, so only Fixed drives are kept; "D:\"
                    // becomes "D:\CQ_Projects\" whether or not that folder exists. The trailing
                    // backslash is what the path joins in the save and delete handlers rely on.
                    if (Convert.ToString(d.DriveType) == "Fixed")
                    {
                        CmbDrives.Items.Add(d.Name + @"CQ_Projects\");
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }

        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // With PrjName "Alpha", Suffix checked with "v2" and Time unchecked, this yields
                // "C:\CQ_Projects\Alpha\KXSettings-Alpha-v2.XML". The 14-digit yyyyMMddHHmmss
                // stamp makes later saves sort higher, so the descending listing shows them first.
                string xFile = "KXSettings-" + CQBVar.PrjName;
                if (ChkSaveSuffix.Checked) xFile = xFile + "-" + txtSaveSuffix.Text.Trim();
                if (ChkSaveTime.Checked) xFile = xFile + "-" + DateTime.Now.ToString("yyyyMMddHHmmss");
                xFile = CQBVar.Path.Drive + CQBVar.PrjName + @"\" + xFile + ".XML";
                KXFunctions.xSaveSettings(xFile);
                // Rebuilds the tree so the file just written appears.
                PopPrjSettings(TVMulSettings);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch
            {
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVMulSettings.SelectedNode == null) return;
                if (MessageBox.Show("Are You Sure , Do you Want To Delete Selected Settings File ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                // The node's Name is the file name without extension, set in PopPrjSettings. Any
                // failure, including a missing file, is ignored silently.
                File.Delete(CQBVar.Path.Drive + CQBVar.PrjName + @"\" + TVMulSettings.SelectedNode.Name + ".XML");
                PopPrjSettings(TVMulSettings);
            }
            catch (Exception ex)
            {

            }
        }
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            BCFunctions.TVDrawNode(sender, e);
        }

        private void PopPrjSettings(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                // Sorts full paths in descending string order and keeps only names starting with
                // "KXSettings" or "Settings". If the folder is missing, the exception is swallowed
                // and the tree stays empty.
                var Files = Directory.GetFiles(CQBVar.Path.Drive + CQBVar.PrjName).OrderByDescending(p => p).ToList();
                for (int i = 0; i < Files.Count; i++)
                {
                    string sName = Path.GetFileNameWithoutExtension(Files[i]);
                    if (sName.StartsWith("KXSettings") || sName.StartsWith("Settings"))
                    {
                        TV.Nodes.Add(sName, sName);
                    }

                }
            }
            catch
            {
            }
        }

        private void btnLoadSettings_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The return still passes through finally, so the wait cursor is reset.
                if (TVMulSettings.SelectedNode == null)
                {
                    MessageBox.Show("Select a Setting File to Load.");
                    return;
                }
                // Builds the path from the node's Text, which matches its Name here. The object
                // read from that file is handed to XMLSerializeKXSettings before
                // XMLDeserializeKXSettings runs.
                var XMLFile = CQBVar.Path.Drive + CQBVar.PrjName + @"\" + TVMulSettings.SelectedNode.Text + ".XML";
                KXFunctions.XMLSerializeKXSettings((KXSettings)KXFunctions.XMLDeserialize(new KXSettings(), XMLFile));
                KXFunctions.XMLDeserializeKXSettings();
                toolStripStatusLabel1.Text = "Settings Imported ";
            }
            catch { }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void MulSettingsExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }

        private void btnMulSettingsLoad_Click(object sender, EventArgs e)
        {
            try
            {
                KXMulSettings.LoadSettings(TVMulSettings);
            }
            catch { }
        }
        private void CmbPrjDrives_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips the run while the list is empty or has no selection, such as just after
                // Items.Clear in PopDrives.
                if (CmbPrjDrives.Items.Count == 0) return;
                if (CmbPrjDrives.SelectedIndex == -1) return;
                // This global drive becomes the base folder for saving, deleting and listing
                // settings files.
                CQBVar.Path.Drive = CmbPrjDrives.Text.Trim();
                PopProjects(TVProjects, CQBVar.Path.Drive);
            }
            catch (Exception ex) { }
        }
        private void PopProjects(TreeView TV, string xDrive)
        {
            try
            {
                TV.Nodes.Clear();
                string xPrj;
                string dpath = xDrive;
                if (new DirectoryInfo(dpath).Exists)
                {
                    foreach (var folder in Directory.GetDirectories(dpath))
                    {
                        xPrj = folder.ToString();
                        // The folder name of the full path: "C:\CQ_Projects\Alpha" gives "Alpha".
                        xPrj = Path.GetFileName(xPrj);
                        // Only folders whose lower-cased name passes xChkFolderName are listed.
                        if (BCFunctions.xChkFolderName(xPrj.ToLower()))
                        {
                            TV.Nodes.Add(xPrj);
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Rebuilds the tree on every tab switch. The local settings tab is not refreshed here.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.TC.SelectedTab == tabProject)
                {
                    PopProjects(TVProjects, CQBVar.Path.Drive);
                }
                else if (this.TC.SelectedTab == tabPublicSettings)
                {
                    PopPrjSettingsPublic(TVPublicSettings);
                }
            }
            catch { }
        }
        private void PopPrjSettingsPublic(TreeView TV)
        {
            try
            {

                // Reads two levels under StartupPath\DemoPrj. Each top-level folder with at least
                // one subfolder becomes a parent node, and each subfolder becomes a child.
                // GetFileNameWithoutExtension drops text after the last dot, so "Demo.v1" shows as
                // "Demo". A missing DemoPrj folder shows the exception message.
                var dirs = Directory.GetDirectories(Application.StartupPath + @"\DemoPrj").ToList();
                TV.Nodes.Clear();
                for (int i = 0; i < dirs.Count; i++)
                {
                    var subdirs = Directory.GetDirectories(dirs[i]).ToList();
                    if (subdirs.Count != 0)
                    {
                        var tnParent = TV.Nodes.Add(Path.GetFileNameWithoutExtension(dirs[i]));
                        for (int j = 0; j < subdirs.Count; j++)
                        {
                            tnParent.Nodes.Add(Path.GetFileNameWithoutExtension(subdirs[j]));
                            mLstDemoProjects.Add(Path.GetFileNameWithoutExtension(subdirs[j]));
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void btnPrjLoad_Click(object sender, EventArgs e)
        {
            try
            {
                KXMulSettings.LoadProjects(CmbPrjDrives, TVProjects);
            }
            catch { }

        }

        private void btnPrjExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();

            }
            catch { }
        }

        private void btnPublicSettingsLoad_Click(object sender, EventArgs e)
        {
            try
            {
                KXMulSettings.LoadPublicSettings(TVPublicSettings);
            }
            catch { }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();

            }
            catch { }
        }

        private void splitContainer2_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
