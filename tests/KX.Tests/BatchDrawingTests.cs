using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DrareRel;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// Job 14: batch processing of the section drawings of a project folder on frmBPro (which
    /// clsBProMain.ShowMain opens), and the merge of its PDF folder. The form is internal and its
    /// controls and handlers private, so they are reached by name.
    /// </summary>
    public class BatchDrawingTests : BoxGuarded
    {
        /// <summary>A drawing with the OGL and FRL lines of a section, tagged as KXDwg tags them.</summary>
        static void xDrawing(string xFile)
        {
            vdDocument xDoc = new vdControls.vdFramedControl().BaseControl.ActiveDocument;
            foreach (string xLevel in new[] { "OGL", "FRL" })
            {
                vdPolyline xPl = new vdPolyline(xDoc);
                xPl.VertexList.Add(-5, xLevel == "OGL" ? 0 : 1, 0, 0);
                xPl.VertexList.Add(5, xLevel == "OGL" ? 0 : 1, 0, 0);
                xPl.PenColor = new vdColor(Color.Red);
                xPl.XProperties.AddItem(new vdXProperty { Name = "xName", PropValue = xLevel });
                xDoc.ActiveLayOut.Entities.AddItem(xPl);
            }
            Assert.True(xDoc.SaveAs(xFile));
        }

        [Fact]
        public void LevelColourIsChangedInEverySelectedDrawingOfTheFolder()
        {
            using (TestProject xPrj = new TestProject())
            {
                xDrawing(xPrj.File("DWGCS/CS-10.dxf"));
                xDrawing(xPrj.File("DWGCS/CS-0.dxf"));
                using (Form xFrm = (Form)Priv.New("DraroRa.frmBPro", CQBVar.Path.Drive, CQBVar.PrjName))
                {
                    Priv.Click(xFrm, "frmBPro_Load");
                    TreeView xFolders = Priv.Get<TreeView>(xFrm, "TVFolders");
                    Assert.Contains("DWGCS", xFolders.Nodes.Cast<TreeNode>().Select(p => p.Text));
                    xFolders.SelectedNode = xFolders.Nodes.Cast<TreeNode>().First(p => p.Text == "DWGCS");
                    Priv.Click(xFrm, "TVFolders_AfterSelect");
                    Priv.Click(xFrm, "btnSelAll_Click");
                    Assert.Equal(new[] { "CS-0.dxf", "CS-10.dxf" }, Priv.Get<ListBox>(xFrm, "lstFiles").Items.Cast<string>());

                    // Properties tab: a drawing opened lists its levels; OGL picked, a new colour chosen.
                    TreeView xDwgs = Priv.Get<TreeView>(xFrm, "TVPropDwg"), xLevels = Priv.Get<TreeView>(xFrm, "TVLayers");
                    Priv.Call(xFrm, "PopSelDwg", xDwgs);
                    xDwgs.SelectedNode = xDwgs.Nodes[0];
                    Priv.Click(xFrm, "TVPropDwg_AfterSelect");
                    xLevels.SelectedNode = xLevels.Nodes.Cast<TreeNode>().First(p => p.Text == "OGL");
                    Priv.Set(xFrm.GetType(), "mColor", Color.Blue.ToArgb());
                    Priv.Click(xFrm, "btnProcColor_Click");
                }
                foreach (string xFile in new[] { "DWGCS/CS-0.dxf", "DWGCS/CS-10.dxf" })
                {
                    vdDocument xDoc = new vdDocument();
                    Assert.True(xDoc.Open(xPrj.File(xFile)));
                    Assert.Equal(new[] { Color.Blue.ToArgb(), Color.Red.ToArgb() },
                        xDoc.Model.Entities.Cast<vdPolyline>().Select(p => p.PenColor.SystemColor.ToArgb()));
                }
            }
        }

        /// <summary>A one-page PDF of the given page size.</summary>
        static void xPdf(string xFile, int xWidth)
        {
            string[] xObjs = { "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + xWidth + " 100] >>" };
            StringBuilder xSb = new StringBuilder("%PDF-1.4\n");
            List<int> xAt = new List<int>();
            for (int i = 0; i < xObjs.Length; i++) { xAt.Add(xSb.Length); xSb.Append((i + 1) + " 0 obj " + xObjs[i] + " endobj\n"); }
            int xXref = xSb.Length;
            xSb.Append("xref\n0 4\n0000000000 65535 f \n");
            foreach (int a in xAt) { xSb.Append(a.ToString("0000000000") + " 00000 n \n"); }
            xSb.Append("trailer << /Size 4 /Root 1 0 R >>\nstartxref\n" + xXref + "\n%%EOF\n");
            File.WriteAllText(xFile, xSb.ToString(), Encoding.ASCII);
        }

        [Fact]
        public void PdfFolderIsMergedInChainageOrder()
        {
            using (TestProject xPrj = new TestProject())
            {
                Directory.CreateDirectory(CQBVar.Path.DWGCS + "PDF");
                xPdf(xPrj.File("DWGCS/PDF/CS-10.pdf"), 310);
                xPdf(xPrj.File("DWGCS/PDF/CS-2.pdf"), 302);
                using (Form xFrm = (Form)Priv.New("DraroRa.frmBPro", CQBVar.Path.Drive, CQBVar.PrjName))
                {
                    Priv.Click(xFrm, "frmBPro_Load");
                    TreeView xFolders = Priv.Get<TreeView>(xFrm, "TVFolders");
                    xFolders.SelectedNode = xFolders.Nodes.Cast<TreeNode>().First(p => p.Text == "DWGCS");
                    Priv.Click(xFrm, "btnPrintMergePDF_Click");
                }
                Assert.EndsWith("Merge PDF Complete", xSeen());
                string xMerged = File.ReadAllText(xPrj.File("DWGCS/PDF/PDF_Merged.PDF"), Encoding.GetEncoding(28591));
                Assert.Equal(new[] { "302", "310" }, Regex.Matches(xMerged, @"/MediaBox\s*\[\s*0\s+0\s+(\d+)").Cast<Match>().Select(m => m.Groups[1].Value));
            }
        }
    }
}
