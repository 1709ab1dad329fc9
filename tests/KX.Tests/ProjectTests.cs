using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DaldaDex;
using DrareRel;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// Job 1: projects created, opened and filled with a demo through frmPrjSelKX's own private
    /// steps (called by reflection; the paths with a confirmation box are left out).
    /// </summary>
    public class ProjectTests : IDisposable
    {
        // The dialog cuts 15 characters off each folder path, as "C:\CQ_Projects\" is long.
        private readonly string mDrive = "/tmp/kx" + Guid.NewGuid().ToString("N").Substring(0, 7) + "/";
        private readonly frmPrjSelKX mFrm;
        // The dialog remembers its choice in the user's registry; it is put back afterwards.
        private static readonly string[] mRegNames = { "SelectedProject", "SelectedDrive", "SelPrjSelTab" };
        private readonly object[] mReg = Array.ConvertAll(mRegNames, n => Application.UserAppDataRegistry.GetValue(n));

        public ProjectTests()
        {
            Directory.CreateDirectory(mDrive);
            mFrm = new frmPrjSelKX("");
            ComboBox xCmb = Field<ComboBox>("CmbDrives");
            xCmb.Items.Add(mDrive);
            xCmb.SelectedIndex = 0;
        }

        public void Dispose()
        {
            for (int i = 0; i < mRegNames.Length; i++)
                if (mReg[i] == null) Application.UserAppDataRegistry.DeleteValue(mRegNames[i], false);
                else Application.UserAppDataRegistry.SetValue(mRegNames[i], mReg[i]);
            mFrm.Dispose();
            KXChainages.Clear();
            try { Directory.Delete(mDrive, true); } catch (IOException) { }
        }

        internal static T Get<T>(object xObj, string xName) { return (T)xObj.GetType().GetField(xName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(xObj); }

        internal static object Call(object xObj, string xName, params object[] xArgs)
        {
            foreach (MethodInfo m in xObj.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance))
                if (m.Name == xName && m.GetParameters().Length == xArgs.Length && (xArgs.Length == 0 || m.GetParameters()[0].ParameterType.IsInstanceOfType(xArgs[0]) || xArgs[0] == null))
                    return m.Invoke(xObj, xArgs);
            throw new MissingMethodException(xName);
        }

        private T Field<T>(string xName) { return Get<T>(mFrm, xName); }

        /// <summary>btnCreate_Click after its name box: CreateProject, xClearData, xSelect(.., false), relist.</summary>
        private void xCreate(string xName)
        {
            Call(mFrm, "CreateProject", xName);
            Call(mFrm, "xClearData");
            Call(mFrm, "xSelect", mDrive, xName, false);
            Call(mFrm, "PopProjects", Field<TreeView>("TVSelPrj"), CQBVar.Path.Drive);
        }

        [Fact]
        public void CreateMakesTheProjectFoldersListsItAndSuggestsTheNextName()
        {
            TreeView xTV = Field<TreeView>("TVSelPrj");
            Assert.Equal("Project-1", Call(mFrm, "GetDefautPrjName", "Project"));

            xCreate("Road07");

            Assert.Equal("Road07", CQBVar.PrjName);
            foreach (string xSub in new[] { "Settings", "CS", "DWGCS", "Reports" })
                Assert.True(Directory.Exists(mDrive + "Road07/" + xSub), xSub);
            // Delete moves projects into ReCycleBin, so the folder must be there; it is no project.
            Assert.True(Directory.Exists(mDrive + "ReCycleBin"));
            Assert.Equal(new[] { "Road07" }, xNames(xTV));
            Assert.Equal("Road07", Application.UserAppDataRegistry.GetValue("SelectedProject"));
            Assert.Equal(mDrive, Application.UserAppDataRegistry.GetValue("SelectedDrive"));

            // The next name keeps the zero padding and skips names already listed.
            Assert.Equal("Road08", Call(mFrm, "GetDefautPrjName", "Road07"));
            xCreate("Road08");
            Assert.Equal("Road09", Call(mFrm, "GetDefautPrjName", "Road07"));
            Assert.Equal(new[] { "Road07", "Road08" }, xNames(xTV));
        }

        [Fact]
        public void OpeningAProjectSwitchesPathsAndItsSettingsLoad()
        {
            xCreate("A");
            KXTypes.AddRange(new List<KXType> { new KXType("Only-In-A", 7, true) }, true);
            KXFunctions.xSaveSettings();
            xCreate("B");
            KXTypes.Clear();
            KXFunctions.xSaveSettings();

            // Select closes the dialog; the main window then reads the project's settings.
            Call(mFrm, "xSelect", mDrive, "A", true);
            KXFunctions.XMLDeserializeKXSettings();

            Assert.Equal("A", CQBVar.PrjName);
            Assert.Equal(mDrive + "A\\Settings\\", CQBVar.Path.Settings);
            Assert.Equal(7, KXTypes.GetIdFromName("Only-In-A"));
        }

        [Fact]
        public void DemoProjectsLoadFromTheirIndexKeys()
        {
            TreeView xTV = Field<TreeView>("TVPublicSettings1");
            PrjDemo_Index.PopPrjSettingsPublic(xTV);
            Field<CheckBox>("chkSettingsDeleteData").Checked = true;
            string xStale = mDrive + "HC-003-BD-Comp-FourLane/stale.txt";
            Directory.CreateDirectory(Path.GetDirectoryName(xStale));
            File.WriteAllText(xStale, "x");

            xTV.SelectedNode = xTV.Nodes["100"].Nodes["100103"];
            Call(mFrm, "btnPublicSettings1Select_Click", null, EventArgs.Empty);

            Assert.Equal("HC-003-BD-Comp-FourLane", CQBVar.PrjName);
            Assert.False(File.Exists(xStale));
            foreach (string xFile in new[] { "OGL.CSV", "Sectional Data.csv", "Type Assign.csv" })
                Assert.True(File.Exists(mDrive + CQBVar.PrjName + "/" + xFile), xFile);
            Assert.Equal(11, KXChainages.GetList(false).Count);
            Assert.True(KXParamChValues.GetValue("FRL-L", 50, out double xFRL));
            Assert.Equal(612.5, xFRL);
            Assert.Equal(new[] { 1, 2, 5 }, KXTypeAssigns.GetListForCH(100).ConvertAll(p => p.TypeNo));
            KXCS.Deserialise(50);
            Assert.True(KXCS.GetPointsForLineNo(102101, out List<KXPoint> xOGL));
            Assert.Equal(13, xOGL.Count);
            // The demo survey is what lets an unregistered copy run the gated jobs.
            Assert.True((bool)typeof(KXCS).Assembly.GetType("DaldaDex.gAuthentication").GetMethod("DemoOGL", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));

            // The other keys with a loader, each into its own folder.
            foreach (string xKey in new[] { "100109", "100111", "100128" })
            {
                xTV.SelectedNode = xTV.Nodes["100"].Nodes[xKey];
                Call(mFrm, "btnPublicSettings1Select_Click", null, EventArgs.Empty);
                Assert.Equal(xTV.SelectedNode.Text, CQBVar.PrjName);
                Assert.Equal(11, KXChainages.GetList(false).Count);
                KXCS.Deserialise(0);
                Assert.True(KXCS.GetPointsForLineNo(102101, out xOGL), xKey);
            }
        }

        private static List<string> xNames(TreeView xTV)
        {
            List<string> xRet = new List<string>();
            foreach (TreeNode n in xTV.Nodes) xRet.Add(n.Name);
            return xRet;
        }
    }
}
