using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DaldaDex;
using DrareRel;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// Projects created, deleted and filled with a demo through frmPrjSelKX's own buttons,
    /// on a temporary drive folder; a timer answers the name box as a user would, and the
    /// message boxes are answered Yes. (Opening a project is the start's test, MainWindowTests.)
    /// </summary>
    public class ProjectTests : BoxGuarded
    {
        // The dialog remembers its choice in the user's registry; it is put back afterwards.
        readonly KeptSettings mKept = new KeptSettings("SelectedProject", "SelectedDrive", "SelPrjSelTab", "DwgSetUpType");
        readonly TestProject mPrj = new TestProject();
        readonly frmPrjSelKX mFrm = new frmPrjSelKX("");
        readonly Timer mTimer = new Timer { Interval = 300 };
        readonly List<string> mSeen = new List<string>();
        string mName; // typed into the name box; null keeps the suggested name

        public ProjectTests()
        {
            ComboBox xCmb = Priv.Get<ComboBox>(mFrm, "CmbDrives");
            xCmb.SelectedIndex = xCmb.Items.Add(mPrj.Drive);
            mTimer.Tick += (s, e) =>
            {
                foreach (frmKXInputBox f in Application.OpenForms.OfType<frmKXInputBox>().ToList())
                {
                    TextBox txtName = Priv.Get<TextBox>(f, "txtName");
                    mSeen.Add(txtName.Text);
                    txtName.Text = mName ?? txtName.Text;
                    Priv.Click(f, "btnOk_Click");
                }
            };
            mTimer.Start();
        }

        protected override void xAnswer(Form f, string xText) { mSeen.Add(xText); f.DialogResult = DialogResult.Yes; }

        public override void Dispose()
        {
            mTimer.Dispose();
            mKept.Dispose();
            mFrm.Dispose();
            KXChainages.Clear();
            mPrj.Dispose();
            base.Dispose();
        }

        /// <summary>Create pressed with xSelected selected in the list and xName typed (null: the suggestion kept).</summary>
        void xCreate(string xSelected, string xName)
        {
            TreeView TV = Priv.Get<TreeView>(mFrm, "TVSelPrj");
            TV.SelectedNode = xSelected == null ? null : TV.Nodes[xSelected];
            mName = xName;
            Priv.Click(mFrm, "btnCreate_Click");
        }

        [Fact]
        public void CreateSuggestsTheNextNameMakesTheFoldersAndDeleteMovesTheProjectAway()
        {
            TreeView TV = Priv.Get<TreeView>(mFrm, "TVSelPrj");
            xCreate(null, "Road07");
            Assert.Equal("Road07", CQBVar.PrjName);
            foreach (string xSub in new[] { "Settings", "CS", "DWGCS", "Reports" })
                Assert.True(Directory.Exists(mPrj.Drive + "Road07/" + xSub), xSub);
            Assert.Equal(new[] { "Prj1", "Road07" }, TV.Nodes.Cast<TreeNode>().Select(n => n.Name).OrderBy(n => n));
            Assert.Equal("Road07", TV.SelectedNode.Name);
            Assert.Equal(new[] { "Road07", mPrj.Drive }, new[] { "SelectedProject", "SelectedDrive" }.Select(n => Application.UserAppDataRegistry.GetValue(n)));

            // The suggestion follows the selected project, keeps its zero padding and skips names
            // already listed; dots are taken out of a typed name.
            xCreate("Road07", null);
            xCreate("Road07", "Road.07");
            Assert.Equal(new[] { "Project-1", "Road08", "Road09", "Project Already Exists" }, mSeen);
            Assert.Equal("Road08", CQBVar.PrjName);

            // Delete moves the project into the drive's ReCycleBin.
            TV.SelectedNode = TV.Nodes["Road08"];
            Priv.Click(mFrm, "btnDelete_Click");
            Assert.Equal("Are You Sure, You Want To Delete The Project ? ", mSeen.Last());
            Assert.Equal(new[] { "Prj1", "Road07" }, TV.Nodes.Cast<TreeNode>().Select(n => n.Name).OrderBy(n => n));
            Assert.StartsWith("Road08", Path.GetFileName(Assert.Single(Directory.GetDirectories(mPrj.Drive + "ReCycleBin"))));
        }

        [Fact]
        public void DemoProjectsLoadIntoTheirOwnFoldersAndDrawingSetUpListsTheirTypes()
        {
            TreeView xTV = Priv.Get<TreeView>(mFrm, "TVPublicSettings1");
            PrjDemo_Index.PopPrjSettingsPublic(xTV); // as the dialog's Load fills it
            Priv.Get<CheckBox>(mFrm, "chkSettingsDeleteData").Checked = true;
            string xStale = mPrj.Drive + "HC-003-BD-Comp-FourLane/stale.txt";
            Directory.CreateDirectory(Path.GetDirectoryName(xStale));
            File.WriteAllText(xStale, "x");

            xTV.SelectedNode = xTV.Nodes["100"].Nodes["100103"];
            Priv.Click(mFrm, "btnPublicSettings1Select_Click");
            Assert.Equal("HC-003-BD-Comp-FourLane", CQBVar.PrjName);
            Assert.False(File.Exists(xStale));
            foreach (string xFile in new[] { "OGL.CSV", "Sectional Data.csv", "Type Assign.csv" })
                Assert.True(File.Exists(mPrj.Drive + CQBVar.PrjName + "/" + xFile), xFile);
            Assert.Equal(11, KXChainages.GetList(false).Count);
            Assert.True(KXParamChValues.GetValue("FRL-L", 50, out double xFRL));
            Assert.Equal(612.5, xFRL);
            Assert.Equal(new[] { 1, 2, 5 }, KXTypeAssigns.GetListForCH(100).ConvertAll(p => p.TypeNo));
            KXCS.Deserialise(50);
            Assert.True(KXCS.GetPointsForLineNo(102101, out List<KXPoint> xOGL));
            Assert.Equal(13, xOGL.Count);
            // The demo survey is what lets an unregistered copy run the gated jobs.
            Assert.True((bool)Priv.Call("DaldaDex.gAuthentication", "DemoOGL"));

            // The main window reads the chosen project's settings; drawing set-up lists its types.
            KXFunctions.XMLDeserializeKXSettings();
            using (frmDwgSetUp1 xFrm = new frmDwgSetUp1("General"))
            {
                Priv.Click(xFrm, "frmDwgSetUp_Load");
                ComboBox xTypes = Priv.Get<ComboBox>(xFrm, "CmbType");
                Assert.Equal(new[] { "Type-R", "Type-L" }, xTypes.Items.Cast<string>());
                Assert.NotEqual(-1, xTypes.SelectedIndex);
            }

            // The other keys with a loader, each into its own folder.
            foreach (string xKey in new[] { "100109", "100111", "100128" })
            {
                xTV.SelectedNode = xTV.Nodes["100"].Nodes[xKey];
                Priv.Click(mFrm, "btnPublicSettings1Select_Click");
                Assert.Equal(xTV.SelectedNode.Text, CQBVar.PrjName);
                Assert.Equal(11, KXChainages.GetList(false).Count);
                KXCS.Deserialise(0);
                Assert.True(KXCS.GetPointsForLineNo(102101, out xOGL), xKey);
            }
            Assert.Empty(mSeen);
        }
    }
}
