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
    /// Levels declared, read from files, interpolated and extended on frmLevels (shown
    /// under Xvfb as the main window shows it), its handlers reached by name.
    /// </summary>
    public class LevelsTests : BoxGuarded
    {
        static Form xOpen()
        {
            Form xFrm = new frmLevels();
            xFrm.Show();
            return xFrm;
        }

        static void xSelect(Form xFrm, string xTree, string xKey)
        {
            TreeView TV = Priv.Get<TreeView>(xFrm, xTree);
            TV.SelectedNode = TV.Nodes.Find(xKey, true)[0];
        }

        /// <summary>The points of a level at a chainage, as "OS,RL" left to right.</summary>
        static string[] xPts(double xCH, int xLevelNo)
        {
            KXCS.Deserialise(xCH);
            KXCS.GetPointsForLineNo1(xLevelNo, out List<KXPoint> xLst);
            return (xLst ?? new List<KXPoint>()).OrderBy(p => p.OS).Select(p => p.OS + "," + p.Z).ToArray();
        }

        /// <summary>The survey file of OGL read on the form's file tab in the vertical format.</summary>
        static void xReadOGL(Form xFrm, TestProject xPrj, params string[] xRows)
        {
            File.WriteAllLines(xPrj.File("ogl.csv"), new[] { "CH,OS,RL" }.Concat(xRows));
            xSelect(xFrm, "TVDataReadFileFormat", "Ver");
            xSelect(xFrm, "TVDataReadLevel", "102101");
            Priv.Call(xFrm, "xReadData", new object[] { new[] { xPrj.File("ogl.csv") } });
        }

        [Fact]
        public void LevelDeclaredInAGroupIsSavedWithTheProject()
        {
            using (TestProject xPrj = new TestProject())
            {
                Form xFrm = xOpen();
                xSelect(xFrm, "TVDeclare", "102");
                Priv.Get<TextBox>(xFrm, "txtDeclareLevelName").Text = "Ground2, Rock";
                Priv.Click(xFrm, "btnDeclareSave_Click");
                // Closing saves the project's settings.
                xFrm.Close();

                KXLevels.DeleteAll();
                KXFunctions.XMLDeserializeKXSettings();
                Assert.Equal(new[] { 102102, 102103 }, new[] { KXLevels.GetNoByName("Ground2"), KXLevels.GetNoByName("Rock") });
            }
        }

        [Fact]
        public void FilesInEachFormatAreReadIntoTheSections()
        {
            using (TestProject xPrj = new TestProject())
            using (Form xFrm = xOpen())
            {
                // Vertical: CH, OS, RL rows, sorted left to right.
                xReadOGL(xFrm, xPrj, "0,5,101", "0,-5,100.5", "0,0,100.75", "bad,row");
                Assert.Equal(new[] { "-5,100.5", "0,100.75", "5,101" }, xPts(0, 102101));

                // Horizontal: offsets across the first row, a chainage and its levels on each next.
                KXLevels.AddRange(new List<KXLevel> { new KXLevel("LW_BYLAYER", "SOLID", 0, "FRL", 102102, 10020) });
                File.WriteAllLines(xPrj.File("frl.csv"), new[] { "CH,-3,0,3", "10,99,99.5,99" });
                Priv.Call(xFrm, "PopTabs");
                xSelect(xFrm, "TVDataReadFileFormat", "Hor");
                xSelect(xFrm, "TVDataReadLevel", "102102");
                Priv.Call(xFrm, "xReadData", new object[] { new[] { xPrj.File("frl.csv") } });
                Assert.Equal(new[] { "-3,99", "0,99.5", "3,99" }, xPts(10, 102102));

                // Several levels in one file, named in the header; and in several files at once.
                File.WriteAllLines(xPrj.File("mul1.csv"), new[] { "CH,OS,OGL,FRL", "20,-1,98,97", "20,1,98.2,97.2" });
                File.WriteAllLines(xPrj.File("mul2.csv"), new[] { "CH,OS,FRL", "30,0,96" });
                xSelect(xFrm, "TVDataReadFileFormat", "MulFiles");
                Priv.Call(xFrm, "xReadData", new object[] { new[] { xPrj.File("mul1.csv"), xPrj.File("mul2.csv") } });
                Assert.Equal(new[] { "-1,98", "1,98.2" }, xPts(20, 102101));
                Assert.Equal(new[] { "-1,97", "1,97.2" }, xPts(20, 102102));
                Assert.Equal(new[] { "0,96" }, xPts(30, 102102));
                Assert.Equal(new List<double> { 0, 10, 20, 30 }, KXChainages.GetList(false));
            }
        }

        [Fact]
        public void LevelIsInterpolatedAtChainagesWithoutIt()
        {
            using (TestProject xPrj = new TestProject())
            using (Form xFrm = xOpen())
            {
                xReadOGL(xFrm, xPrj, "0,-5,100", "0,5,102", "20,-5,104", "20,5,104");
                KXChainages.AddSingle(5);
                Priv.Call(xFrm, "PopTabs");
                xSelect(xFrm, "TVIntChLvToInterpolate", "102101");
                Priv.Get<RadioButton>(xFrm, "RBIntChOsToOsOnly").Checked = true;
                Priv.Click(xFrm, "btnIntChInterpolate_Click");
                Assert.Equal(new[] { "-5,101", "5,102.5" }, xPts(5, 102101));
            }
        }

        [Fact]
        public void OffsetsAreAddedOnAndBeyondTheLevel()
        {
            using (TestProject xPrj = new TestProject())
            using (Form xFrm = xOpen())
            {
                xReadOGL(xFrm, xPrj, "0,-5,100", "0,5,102", "10,-5,100", "10,5,100");
                Priv.Call(xFrm, "PopTabs");
                xSelect(xFrm, "TVAddOsLevel", "102101");
                Priv.Get<CheckBox>(xFrm, "ChkAddOsAllRange").Checked = true;
                Priv.Get<RadioButton>(xFrm, "RBAddOsLastSlope").Checked = true;
                Priv.Get<TextBox>(xFrm, "txtAddOsCrossCh").Text = "0,10";
                Priv.Click(xFrm, "btnAddOsAdd_Click");
                // On the line it is read off it; beyond it the last slope goes on.
                Assert.Equal(new[] { "-5,100", "0,101", "5,102", "10,103" }, xPts(0, 102101));
                Assert.Equal(new[] { "-5,100", "0,100", "5,100", "10,100" }, xPts(10, 102101));
            }
        }
    }
}
