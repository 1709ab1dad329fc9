using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DaldaDex;
using DrareRel;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdObjects;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// Job 18: the LDT exercise dialog that the main window opens from Help. Create writes the
    /// selected exercise's files into the project folder; the CSV loads in the spreadsheet as
    /// frmExtractData's Open File loads it, and the DXF opens in the drawing document.
    /// </summary>
    public class ExerciseTests : BoxGuarded
    {
        const BindingFlags cAny = BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void SelectedExerciseWritesItsFilesIntoTheProject()
        {
            using (TestProject xPrj = new TestProject())
            using (frmDemoLDT xFrm = new frmDemoLDT())
            {
                xFrm.Show();
                TreeView TV = (TreeView)typeof(frmDemoLDT).GetField("TV", cAny).GetValue(xFrm);
                Label lblInfo = (Label)typeof(frmDemoLDT).GetField("lblInfo", cAny).GetValue(xFrm);
                Action xCreate = () => typeof(frmDemoLDT).GetMethod("btnCreate_Click", cAny).Invoke(xFrm, new object[] { xFrm, EventArgs.Empty });
                Assert.Equal(10, TV.Nodes.Count);

                // A group, and an exercise with no files of its own, write nothing.
                TV.SelectedNode = TV.Nodes["101"];
                xCreate();
                TV.SelectedNode = TV.Nodes.Find("104101", true)[0];
                xCreate();
                Assert.Empty(Directory.GetFiles(xPrj.File("")));
                Assert.Equal("No Files For This Exercise", lblInfo.Text);

                // "Volume Calculation By Grid": the initial and final points and the boundary.
                TV.SelectedNode = TV.Nodes.Find("103101", true)[0];
                xCreate();
                Assert.Equal(new[] { "Demo Boundary.CSV", "Demo Pts Fin.CSV", "Demo Pts Ini.CSV" }, Directory.GetFiles(xPrj.File("")).Select(Path.GetFileName).OrderBy(p => p));
                DevExpress.Spreadsheet.Workbook xWB = new DevExpress.Spreadsheet.Workbook();
                xWB.LoadDocument(xPrj.File("Demo Pts Ini.CSV"));
                Assert.Equal(DemoLDT.LoadPtsIni()[0].Split(',')[0], xWB.Worksheets.ActiveWorksheet.Rows[0][0].DisplayText);
                Assert.Equal(DemoLDT.LoadPtsIni().Count - 1, xWB.Worksheets.ActiveWorksheet.GetUsedRange().BottomRowIndex);

                // "Read From Drawing - Text": points with their levels as text, in a DXF.
                TV.SelectedNode = TV.Nodes.Find("105102", true)[0];
                xCreate();
                vdDocument xDoc = new vdDocument();
                Assert.True(xDoc.Open(xPrj.File("Demo PtsWithText.DXF")));
                Assert.Equal(DemoLDT.LoadPtsIni().Count - 1, xDoc.Model.Entities.Cast<vdFigure>().OfType<vdText>().Count());
            }
        }
    }

    /// <summary>
    /// Job 16: the password change that the main window opens under Project. It asks the server
    /// that the setting names (this machine, where nothing answers) and shows the refusal.
    /// </summary>
    public class PasswordChangeTests
    {
        const BindingFlags cAny = BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void PasswordChangeAsksTheSettingsServerAndIsRefused()
        {
            string xIP = null, xBox = null, xTitle = null;
            bool xShown = false;
            string xTimeOut = CQBVar.ConnString.TimeOut;
            // Waited for 2 s here, not the program's 30 s.
            CQBVar.ConnString.TimeOut = "2";
            using (frmKXMain xMain = new frmKXMain())
            using (Timer xBoxTimer = new Timer { Interval = 100 })
            using (Timer xTimer = new Timer { Interval = 100 })
            {
                xBoxTimer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(p => p.GetType().Name == "MessageBoxForm").ToList())
                    {
                        xBox = (string)f.GetType().GetField("msgbox_text", cAny).GetValue(f);
                        f.Close();
                    }
                };
                xTimer.Tick += (s, e) =>
                {
                    frmResetPW f = Application.OpenForms.OfType<frmResetPW>().FirstOrDefault(p => p.Visible);
                    if (f == null) { return; }
                    xTimer.Stop();
                    xIP = ((TextBox)typeof(frmResetPW).GetField("txtResetPWIPAddr", cAny).GetValue(f)).Text;
                    xTitle = f.Text;
                    xShown = ((TextBox)typeof(frmResetPW).GetField("txtResetPWOldPW", cAny).GetValue(f)).Visible;
                    foreach (string xName in new[] { "txtResetPWOldPW", "txtResetPWNewPW1", "txtResetPWNewPW2" })
                        ((TextBox)typeof(frmResetPW).GetField(xName, cAny).GetValue(f)).Text = "pw-" + xName.Length;
                    typeof(frmResetPW).GetMethod("btnReSetPW_Click", cAny).Invoke(f, new object[] { f, EventArgs.Empty });
                    f.Close();
                };
                xBoxTimer.Start();
                xTimer.Start();
                typeof(frmKXMain).GetMethod("mnuResetPW_Click", cAny).Invoke(xMain, new object[] { xMain, EventArgs.Empty });
            }
            CQBVar.ConnString.TimeOut = xTimeOut;
            Assert.Equal("127.0.0.1", xIP);
            Assert.Equal("ReSet Password", xTitle);
            Assert.True(xShown);
            // The connection to that server is refused, and the form shows why.
            Assert.Contains("Connect", xBox);
        }
    }
}
