/*
 * Defines scripts on frmKXAutoRunScript and checks what its Auto Run does to the project, reaching
 * the form's private controls and handlers by name. Each test opens a TestProject and adds a
 * script with KXScripts.Add3, which the tests then find under the key "101". A step is added
 * either through the form, by selecting a command in TVAutoKXCommands and the script in
 * TVAutoKXScript, filling the text boxes and pressing Add, or directly with Add6. The Load handler
 * is clicked first so both trees are filled before their nodes are looked up by key.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DaldaDex;
using DrareRel;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// A script defined on frmKXAutoRunScript (kept by KXScripts) and run by its Auto Run
    /// button. The form's controls and handlers are private, so they are reached by name.
    /// </summary>
    public class ScriptTests : BoxGuarded
    {
        [Fact]
        public void LevelImportStepDefinedOnFormIsRunByAutoRun()
        {
            using (TestProject xPrj = new TestProject())
            {
                KXFunctions.XMLDeserializeKXSettings();
                // The Main group and the OGL level with line number 102101 must exist for the
                // import step to have a level to write into.
                KXLevels.AddRange(new List<KXLevel> { new KXLevel("SOLID", 1, "Main", 102, 1), new KXLevel("SOLID", 1, "OGL", 102101, 2) }, true);
                // At chainage 10 the offsets -5 and 5 have levels 99 and 99.5, the points checked
                // at the end.
                File.WriteAllLines(xPrj.File("OGL.CSV"), new[] { "CH,OS,RL", "0,-5,100", "0,5,101", "10,-5,99", "10,5,99.5" });
                KXScripts.Add3("Survey");

                using (Form xFrm = new frmKXAutoRunScript(null))
                {
                    Priv.Click(xFrm, "frmKXExportImport_Load");
                    TreeView xCmds = Priv.Get<TreeView>(xFrm, "TVAutoKXCommands"), xScripts = Priv.Get<TreeView>(xFrm, "TVAutoKXScript");
                    xCmds.SelectedNode = xCmds.Nodes["101"].Nodes["101101"];
                    xScripts.SelectedNode = xScripts.Nodes["101"];
                    // Level name, file (blank: the level's name) and format ("v..." becomes "Ver").
                    Priv.Get<TextBox>(xFrm, "txtAutoKXDS2").Text = "OGL";
                    Priv.Get<TextBox>(xFrm, "txtAutoKXDS4").Text = "vertical";
                    Priv.Click(xFrm, "btnAutoKXAddScript_Click");

                    // The script itself has the three-character ID "101", so the one entry with a
                    // six-character ID is the step just added.
                    KXScript xStep = KXScripts.GetListByID3("101").Find(p => p.xID.Length == 6);
                    Assert.Equal(new[] { "101101", "OGL", "OGL", "Ver" }, new[] { xStep.xCmdID, xStep.V2, xStep.V3, xStep.V4 });

                    // Auto Run acts on the script node selected in TVAutoKXScript.
                    xScripts.SelectedNode = xScripts.Nodes["101"];
                    Priv.Click(xFrm, "btnAutoRun_Click");
                }
                // The chainages come from the CSV's CH column: 0 and 10.
                Assert.Equal(new List<double> { 0, 10 }, KXChainages.GetList(false));
                KXCS.Deserialise(10);
                Assert.True(KXCS.GetPointsForLineNo(102101, out List<KXPoint> xPts));
                Assert.Equal(new[] { 99, 99.5 }, xPts.ConvertAll(p => p.Z));
            }
        }

        [Fact]
        public void FixedOffsetInterpolationStepIsCheckedWhenAdded()
        {
            using (TestProject xPrj = new TestProject())
            {
                KXFunctions.XMLDeserializeKXSettings();
                KXScripts.Add3("Survey");
                using (Form xFrm = new frmKXAutoRunScript(null))
                {
                    Priv.Click(xFrm, "frmKXExportImport_Load");
                    TreeView xCmds = Priv.Get<TreeView>(xFrm, "TVAutoKXCommands"), xScripts = Priv.Get<TreeView>(xFrm, "TVAutoKXScript");
                    // Command 101115 is the fixed-offset interpolation step, which takes a level
                    // and an interval.
                    xCmds.SelectedNode = xCmds.Nodes["101"].Nodes["101115"];
                    xScripts.SelectedNode = xScripts.Nodes["101"];
                    // Level and interval: an interval of 0 is stored as 1.
                    Priv.Get<TextBox>(xFrm, "txtAutoKXDS2").Text = "OGL";
                    Priv.Get<TextBox>(xFrm, "txtAutoKXDS3").Text = "0";
                    Priv.Click(xFrm, "btnAutoKXAddScript_Click");

                    KXScript xStep = KXScripts.GetListByID3("101").Find(p => p.xID.Length == 6);
                    // The 0 typed as the interval comes back as "1".
                    Assert.Equal(new[] { "101115", "OGL", "1" }, new[] { xStep.xCmdID, xStep.V2, xStep.V3 });
                }
            }
        }

        [Fact]
        public void ParamFillBlankStepStoresTheValuesBetweenItsChainages()
        {
            using (TestProject xPrj = new TestProject())
            {
                KXParameters.Add(new KXParameter(114, 10014, "Drain", 0, false));
                KXParameters.Add(new KXParameter(114101, 10015, "DrainW", 0, true));
                // Values are set only at 10, 40 and 60, so 0, 20, 30 and 50 are the blanks the
                // step fills.
                KXChainages.AddRange1(new List<double> { 0, 10, 20, 30, 40, 50, 60 }, false);
                KXParamChValues.Add(10, "DrainW", 1, false);
                KXParamChValues.Add(40, "DrainW", 4, false);
                KXParamChValues.Add(60, "DrainW", 8, false);
                KXScripts.Add3("Widths");
                // The step is stored directly under script "101" for the parameter DrainW, with
                // its unused fields set to "-".
                KXScripts.Add6("101", "Param-Fill-Blank", "102103", "DrainW", "-", "-", "-", "-");

                using (Form xFrm = new frmKXAutoRunScript(null))
                {
                    Priv.Click(xFrm, "frmKXExportImport_Load");
                    TreeView xScripts = Priv.Get<TreeView>(xFrm, "TVAutoKXScript");
                    xScripts.SelectedNode = xScripts.Nodes["101"];
                    Priv.Click(xFrm, "btnAutoRun_Click");
                }
                // Blanks before the first value take it; the others lie on the line between their neighbours.
                double[] xValues = new double[6];
                // Chainage 40 already has its value, so only the blanks and the last set value are
                // read back.
                double[] xChs = { 0, 10, 20, 30, 50, 60 };
                for (int i = 0; i < xChs.Length; i++) Assert.True(KXParamChValues.GetValue("DrainW", xChs[i], out xValues[i]));
                // 0 takes the first value, 1; 20 and 30 lie a third and two thirds of the way from
                // 10 (1) to 40 (4), giving 2 and 3; 50 is halfway from 40 (4) to 60 (8), giving 6.
                Assert.Equal(new double[] { 1, 1, 2, 3, 6, 8 }, xValues);
            }
        }
    }
}
