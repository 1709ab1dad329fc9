using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DaldaDex;
using DrareRel;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// Batch processing of the section drawings of a project folder on frmBPro (which
    /// clsBProMain.ShowMain opens), its print and the merge of its PDF folder. The form is
    /// internal and its controls and handlers private, so they are reached by name.
    /// </summary>
    public class BatchDrawingTests : BoxGuarded
    {
        readonly List<string> mBoxes = new List<string>();

        protected override void xAnswer(Form f, string xText) { mBoxes.Add(xText); f.Close(); }

        /// <summary>frmBPro as clsBProMain.ShowMain opens it, with the DWGCS folder's drawings all selected.</summary>
        static Form xBPro()
        {
            Form xFrm = (Form)Priv.New("DraroRa.frmBPro", CQBVar.Path.Drive, CQBVar.PrjName);
            Priv.Click(xFrm, "frmBPro_Load");
            TreeView xFolders = Priv.Get<TreeView>(xFrm, "TVFolders");
            xFolders.SelectedNode = xFolders.Nodes.Cast<TreeNode>().First(p => p.Text == "DWGCS");
            Priv.Click(xFrm, "TVFolders_AfterSelect");
            Priv.Click(xFrm, "btnSelAll_Click");
            return xFrm;
        }

        [Fact]
        public void LevelColourIsChangedInEverySelectedDrawingOfTheFolder()
        {
            using (TestProject xPrj = new TestProject())
            {
                DrawingTests.xBuiltRoad(xPrj);
                vdDocument xDoc = new vdControls.vdFramedControl().BaseControl.ActiveDocument;
                foreach (double xCH in new[] { 10, 0 })
                {
                    KXChainages.CurKM = xCH;
                    Assert.True(KXDwg.DrawCSSingle(xDoc, false, false));
                }
                using (Form xFrm = xBPro())
                {
                    Assert.Equal(new[] { "CS-0000000.dxf", "CS-0000010.dxf" }, Priv.Get<ListBox>(xFrm, "lstFiles").Items.Cast<string>());
                    // Properties tab: a drawing opened lists its levels; OGL picked, a new colour chosen.
                    Priv.Get<TabControl>(xFrm, "TC").SelectedTab = Priv.Get<TabPage>(xFrm, "tabProp");
                    Priv.Click(xFrm, "TC_SelectedIndexChanged");
                    TreeView xDwgs = Priv.Get<TreeView>(xFrm, "TVPropDwg"), xLevels = Priv.Get<TreeView>(xFrm, "TVLayers");
                    xDwgs.SelectedNode = xDwgs.Nodes[0];
                    Priv.Click(xFrm, "TVPropDwg_AfterSelect");
                    xLevels.SelectedNode = xLevels.Nodes.Cast<TreeNode>().First(p => p.Text == "OGL");
                    Priv.Set(xFrm.GetType(), "mColor", Color.Blue.ToArgb());
                    Priv.Click(xFrm, "btnProcColor_Click");
                }
                foreach (string xFile in new[] { "DWGCS/CS-0000000.dxf", "DWGCS/CS-0000010.dxf" })
                {
                    xDoc = new vdDocument();
                    Assert.True(xDoc.Open(xPrj.File(xFile)));
                    List<vdPolyline> xPls = xDoc.Model.Entities.OfType<vdPolyline>().ToList();
                    Assert.Contains(xPls, p => "OGL".Equals(p.XProperties["xName"]));
                    Assert.All(xPls, p => Assert.Equal("OGL".Equals(p.XProperties["xName"]), p.PenColor.SystemColor.ToArgb() == Color.Blue.ToArgb()));
                }
            }
        }

        [Fact]
        public void PrintWithNoPrinterChosenAsksForOneForEachDrawing()
        {
            using (TestProject xPrj = new TestProject())
            {
                foreach (string xName in new[] { "CS-0.dxf", "CS-10.dxf" })
                    File.WriteAllText(xPrj.File("DWGCS/" + xName), "0\nSECTION\n2\nENTITIES\n0\nENDSEC\n0\nEOF\n");
                using (Form xFrm = xBPro())
                {
                    Assert.Null(Priv.Get<TreeView>(xFrm, "TVPrinters").SelectedNode);
                    Priv.Click(xFrm, "btnPrint_Click");
                }
                Assert.Equal(new[] { "Select Printer", "Select Printer" }, mBoxes);
            }
        }

        [Fact]
        public void PdfFolderIsMergedInChainageOrderLeavingOutAnEarlierMerge()
        {
            using (TestProject xPrj = new TestProject())
            {
                Directory.CreateDirectory(CQBVar.Path.DWGCS + "PDF");
                foreach (int xCH in new[] { 10, 2 })
                {
                    using (PdfDocument xDoc = new PdfDocument())
                    {
                        xDoc.AddPage().Width = PdfSharp.Drawing.XUnit.FromPoint(300 + xCH);
                        xDoc.Save(xPrj.File("DWGCS/PDF/CS-" + xCH + ".pdf"));
                    }
                }
                File.WriteAllText(xPrj.File("DWGCS/PDF/notes.txt"), "not a drawing");
                using (Form xFrm = xBPro())
                {
                    Priv.Click(xFrm, "btnPrintMergePDF_Click");
                    Priv.Click(xFrm, "btnPrintMergePDF_Click");
                }
                Assert.Equal(new[] { "Merge PDF Complete", "Merge PDF Complete" }, mBoxes);
                PdfDocument xMerged = PdfReader.Open(xPrj.File("DWGCS/PDF/PDF_Merged.PDF"), PdfDocumentOpenMode.Import);
                Assert.Equal(new[] { 302.0, 310.0 }, xMerged.Pages.Cast<PdfPage>().Select(p => p.Width.Point));
            }
        }
    }
}
