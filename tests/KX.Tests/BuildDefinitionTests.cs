using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DaldaDex;
using DrareRel;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// Build definitions entered on frmBD (opened as the main window opens it, shown under
    /// Xvfb) and the preview it draws. The form's controls and handlers are private, so they are
    /// reached by name; only handlers whose paths show no message box are run.
    /// </summary>
    public class BuildDefinitionTests : BoxGuarded
    {
        static void xSelect(TreeView TV, string xKey) { TV.SelectedNode = TV.Nodes.Find(xKey, true)[0]; }
        static void xType(Form xFrm, params string[] xBoxValue)
        {
            for (int i = 0; i < xBoxValue.Length; i += 2) { Priv.Get<TextBox>(xFrm, xBoxValue[i]).Text = xBoxValue[i + 1]; }
        }

        /// <summary>
        /// A project with the OGL surveyed at chainage 0 (rising 1 in 20 to the right), one type
        /// "Road-R", a design level FRL-R and a parameter, then frmBD opened on it.
        /// </summary>
        internal static Form xOpenBD(TestProject xPrj)
        {
            KXFunctions.XMLDeserializeKXSettings();
            KXTypes.AddRange(new List<KXType> { new KXType("Road-R", 1, true) }, true);
            KXLevels.AddDefaults();
            KXLevels.AddRange(new List<KXLevel> { new KXLevel("LW_BYLAYER", "SOLID", -16777216, "FRL-R", 104101, 10020) });
            KXParameters.AddRange(new List<KXParameter> { new KXParameter(101, 1, "CarriageWidth", 0, true) });
            string xCsv = xPrj.File("ogl.csv");
            File.WriteAllLines(xCsv, new[] { "CH,OS,RL", "0,-20,99", "0,0,100", "0,20,101" });
            Assert.True(KXLevels.ReadFile_V(xCsv, 102101, true, true, false));
            KXChainages.CurKM = 0;
            Form xFrm = (Form)Priv.New("DaldaDex.frmBD", "KX-Main");
            xFrm.Show();
            return xFrm;
        }

        /// <summary>
        /// Three points (absolute, relative, toe on the OGL), a line through them and a calculated
        /// value, each entered on its tab and saved with its button.
        /// </summary>
        internal static void xDefineRoad(Form xFrm)
        {
            TreeView TVGroupNames = Priv.Get<TreeView>(xFrm, "TVGroupNames");
            TreeView TVPointStyle = Priv.Get<TreeView>(xFrm, "TVPointStyle");
            xSelect(TVGroupNames, "102");
            xSelect(TVPointStyle, "101101");
            xType(xFrm, "txtPoint1", "CL", "txtPoint4", "0", "txtPoint5", "102");
            Priv.Click(xFrm, "btnPointSave_Click");
            xSelect(TVGroupNames, "102");
            xSelect(TVPointStyle, "101102");
            xType(xFrm, "txtPoint1", "EP", "txtPoint3", "CL", "txtPoint4", "3.5", "txtPoint5", "-0.07");
            Priv.Click(xFrm, "btnPointSave_Click");
            xSelect(TVGroupNames, "102");
            xSelect(TVPointStyle, "103101");
            xType(xFrm, "txtPoint1", "TOE", "txtPoint3", "EP", "txtPoint4", "OGL", "txtPoint5", "RightDown", "txtPoint6", "0.5");
            Priv.Click(xFrm, "btnPointSave_Click");

            xSelect(TVGroupNames, "103");
            xSelect(Priv.Get<TreeView>(xFrm, "TVPLine"), "104101");
            TreeView TVPLinePoints = Priv.Get<TreeView>(xFrm, "TVPLinePoints");
            foreach (string xPt in new[] { "CL", "EP", "TOE" })
            {
                TVPLinePoints.SelectedNode = TVPLinePoints.Nodes.Cast<TreeNode>().SelectMany(p => p.Nodes.Cast<TreeNode>()).First(p => p.Text == xPt);
                Priv.Click(xFrm, "btnPLineSeqAdd_Click");
            }
            Priv.Click(xFrm, "btnPLineSave_Click");

            // A calculated-data group, added as btnMainAdd_Click adds one through its dialog.
            CQBVar.KX.TypeName1 = Priv.Get<ComboBox>(xFrm, "CmbTypes").Text;
            using (frmKXBDCompGrAdd xAdd = new frmKXBDCompGrAdd())
            {
                Priv.Get<ComboBox>(xAdd, "CmbGroup").SelectedIndex = 6;
                Priv.Click(xAdd, "btnAdd_Click");
            }
            KXBuildDefs.PopTV(TVGroupNames);
            TVGroupNames.SelectedNode = TVGroupNames.Nodes[TVGroupNames.Nodes.Count - 1];
            xSelect(Priv.Get<TreeView>(xFrm, "TVDataEdit"), "FromPoints");
            xType(xFrm, "txtDEPoint1", "CW", "txtDEPoint4", "CL", "txtDEPoint5", "EP", "txtDEPoint6", "HorDist", "txtDEPoint7", "CarriageWidth");
            Priv.Click(xFrm, "btnDESave_Click");
        }

        /// <summary>The vertices of the preview polylines (levels) in the drawing, each as "OS,RL;OS,RL...".</summary>
        internal static List<string> xPLines(vdDocument xDoc, string xLayer) { return xPLines(xDoc.ActiveLayOut.Entities.Cast<vdFigure>(), xLayer); }

        internal static List<string> xPLines(IEnumerable<vdFigure> xFigs, string xLayer)
        {
            return xFigs.OfType<vdPolyline>().Where(p => p.Layer.Name == xLayer)
                .Select(p => string.Join(";", p.VertexList.Cast<MiviTro.Geometry.Vertex>().Select(v => v.x + "," + v.y))).ToList();
        }

        [Fact]
        public void PointsLineAndDataEnteredOnFormAreSavedBuiltAndPreviewed()
        {
            using (TestProject xPrj = new TestProject())
            {
                Form xFrm = xOpenBD(xPrj);
                xDefineRoad(xFrm);

                List<KXBuildDef> xBD = KXBuildDefs.GetListByType(1);
                Assert.Equal(new[] { 101, 102, 103, 104, 102001, 102002, 102003, 103001, 103002, 103003, 104001 }, xBD.Select(p => p.xBDKey).OrderBy(p => p));
                KXBuildDef xToe = xBD.Find(p => p.xBDName == "TOE");
                Assert.Equal(new[] { "Point", "Toe", "EP", "102101", "RightDown", "0.5", "RefPoint", "1" }, new[] { xToe.xCMDType, xToe.V1, xToe.V3, xToe.V4, xToe.V5, xToe.V6, xToe.V8, xToe.V11 });
                Assert.Equal(new[] { "1", "1" }, new[] { xBD.Find(p => p.xBDName == "CL").V6, xBD.Find(p => p.xBDName == "CL").V7 });

                // The preview is the drawing of the section just built: the OGL and the new line,
                // whose toe meets the OGL at 1 in 2 down from the edge (3.5, 101.93).
                vdDocument xDoc = Priv.Get<vdControls.vdFramedControl>(xFrm, "VD").BaseControl.ActiveDocument;
                Assert.Equal(new[] { "-20,99;0,100;20,101", "0,102;3.5,101.93;6.6909,100.3345" }, xPLines(xDoc, "CS-0000000"));
                Assert.True(KXParamChValues.GetValue("CarriageWidth", 0, out double xCW));
                Assert.Equal(3.5, xCW);

                // Closing saves the settings; opening the project again reads the same definitions.
                xFrm.Close();
                KXBuildDefs.DeleteAll();
                KXFunctions.XMLDeserializeKXSettings();
                Assert.Equal(xBD.Select(p => p.xBDKey + p.V1 + p.V2), KXBuildDefs.GetListByType(1).Select(p => p.xBDKey + p.V1 + p.V2));
            }
        }

        [Fact]
        public void EditsRejectionsAndGroupOrderShowInPreview()
        {
            using (TestProject xPrj = new TestProject())
            {
                Form xFrm = xOpenBD(xPrj);
                xDefineRoad(xFrm);
                TreeView TVGroupNames = Priv.Get<TreeView>(xFrm, "TVGroupNames");
                vdDocument xDoc = Priv.Get<vdControls.vdFramedControl>(xFrm, "VD").BaseControl.ActiveDocument;

                // Selecting a point fills its tab; Update keeps its key and place, and the points
                // built from it follow.
                xSelect(TVGroupNames, "102001");
                Assert.Equal("102", Priv.Get<TextBox>(xFrm, "txtPoint5").Text);
                xType(xFrm, "txtPoint5", "102.5");
                Priv.Click(xFrm, "btnPointUpdate_Click");
                KXBuildDef xCL = KXBuildDefs.GetById(102001);
                Assert.Equal(new object[] { "102.5", 4 }, new object[] { xCL.V5, xCL.xSeqNo });
                Assert.Contains("0,102.5;3.5,102.43;7.6,100.38", xPLines(xDoc, "CS-0000000"));

                // A calculated value whose name is taken, or whose point is unknown, is not saved.
                int xCount = KXBuildDefs.GetList().Count;
                xSelect(TVGroupNames, "104");
                xSelect(Priv.Get<TreeView>(xFrm, "TVDataEdit"), "FromPoints");
                xType(xFrm, "txtDEPoint1", "CW", "txtDEPoint4", "CL", "txtDEPoint5", "EP", "txtDEPoint6", "HorDist", "txtDEPoint7", "CarriageWidth");
                Priv.Click(xFrm, "btnDESave_Click");
                xType(xFrm, "txtDEPoint1", "CW2", "txtDEPoint4", "NONE", "txtDEPoint5", "EP", "txtDEPoint6", "HorDist", "txtDEPoint7", "CarriageWidth");
                Priv.Click(xFrm, "btnDESave_Click");
                Assert.Equal(xCount, KXBuildDefs.GetList().Count);

                // Groups build in their order: the line group moved above the points finds no
                // points and draws nothing; moved back, the line is drawn again.
                xSelect(TVGroupNames, "103");
                Priv.Click(xFrm, "btnMainUP_Click");
                Assert.Single(xPLines(xDoc, "CS-0000000"));
                Priv.Click(xFrm, "btnMainDown_Click");
                Assert.Equal(2, xPLines(xDoc, "CS-0000000").Count);
                xFrm.Close();
            }
        }

        /// <summary>
        /// Max-RL-On-Level (104111) and Min-RL-On-Level (104112) take two points and a level: the
        /// points are kept by name and the level by number, and selecting the point shows them again.
        /// </summary>
        [Theory]
        [InlineData("104111")]
        [InlineData("104112")]
        public void MinOrMaxRLPointKeepsItsPointsAndLevel(string xStyle)
        {
            using (TestProject xPrj = new TestProject())
            {
                Form xFrm = xOpenBD(xPrj);
                xDefineRoad(xFrm);
                TreeView TVGroupNames = Priv.Get<TreeView>(xFrm, "TVGroupNames");
                xSelect(TVGroupNames, "102");
                xSelect(Priv.Get<TreeView>(xFrm, "TVPointStyle"), xStyle);
                xType(xFrm, "txtPoint1", "RL", "txtPoint4", "CL", "txtPoint5", "TOE", "txtPoint6", "OGL", "txtPoint7", "0", "txtPoint8", "0");
                Priv.Click(xFrm, "btnPointSave_Click");
                KXBuildDef xRL = KXBuildDefs.GetListByType(1).Find(p => p.xBDName == "RL");
                Assert.Equal(new[] { "CL", "TOE", "102101" }, new[] { xRL.V4, xRL.V5, xRL.V6 });

                xSelect(TVGroupNames, xRL.xBDKey.ToString());
                Assert.Equal(new[] { "CL", "TOE", "OGL" }, new[] { "txtPoint4", "txtPoint5", "txtPoint6" }.Select(p => Priv.Get<TextBox>(xFrm, p).Text));
                Priv.Click(xFrm, "btnPointUpdate_Click");
                xRL = KXBuildDefs.GetById(xRL.xBDKey);
                Assert.Equal(new[] { "CL", "TOE", "102101" }, new[] { xRL.V4, xRL.V5, xRL.V6 });
                xFrm.Close();
            }
        }
    }
}
