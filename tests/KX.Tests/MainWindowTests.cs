using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DaldaDex;
using DrareRel;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace KX.Tests
{
    /// <summary>
    /// The main window: it opens with the project dialog, makes the chosen project current and
    /// opens each job on it from its menu; the project's settings are read. The dialogs it opens
    /// are driven by a timer, as a user would answer them.
    /// </summary>
    public class MainWindowTests : BoxGuarded
    {
        [Fact]
        public void OpensWithTheProjectDialogAndAMenuJobOpensOnTheProject()
        {
            List<string> xOpened = new List<string>();
            HashSet<Form> xDone = new HashSet<Form>();
            using (new KeptSettings("SelectedProject", "SelectedDrive", "SelPrjSelTab"))
            using (TestProject xPrj = new TestProject("Main1"))
            using (Timer xTimer = new Timer { Interval = 300 })
            {
                // A setting of its own in the project's settings file, not in memory when the window opens.
                KXTypes.AddRange(new List<KXType> { new KXType("Only-In-Main1", 7, true) }, true);
                KXFunctions.xSaveSettings();
                KXTypes.Clear();
                xTimer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(p => p is frmPrjSelKX || p is frmLevels).ToList())
                    {
                        if (!xDone.Add(f)) { f.Close(); continue; }
                        xOpened.Add(f.GetType().Name + ":" + CQBVar.PrjName);
                        if (f is frmPrjSelKX)
                        {
                            // The drive picked, the project chosen in the list, Select.
                            ComboBox xCmb = Priv.Get<ComboBox>(f, "CmbDrives");
                            xCmb.SelectedIndex = xCmb.Items.Add(xPrj.Drive);
                            TreeView TV = Priv.Get<TreeView>(f, "TVSelPrj");
                            TV.SelectedNode = TV.Nodes["Main1"];
                            Priv.Click(f, "btnSelect_Click");
                        }
                        else f.Close();
                    }
                };
                xTimer.Start();
                using (Form xMain = new frmKXMain())
                {
                    xMain.Show();
                    Assert.Equal("Main1", CQBVar.PrjName);
                    Assert.Contains("[ Main1 ]", xMain.Text);
                    Assert.Equal(7, KXTypes.GetIdFromName("Only-In-Main1"));
                    Priv.Click(xMain, "mnuLevels_Click");
                }
                Assert.Equal(new[] { "frmPrjSelKX:", "frmLevels:Main1" }, xOpened.Select(p => p.StartsWith("frmPrjSelKX") ? "frmPrjSelKX:" : p));
            }
        }
    }
}
