using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DaldaDex;
using DrareRel;
using MiviTro.Professional.vdFigures;
using Xunit;

namespace KX.Tests
{
    public class ProbeTmp
    {
        const BindingFlags cAny = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
        [Fact]
        public void Probe()
        {
            var xOut = new List<string>();
            var t = new Timer { Interval = 300 };
            t.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(p => p.GetType().Name == "MessageBoxForm").ToList()) { xOut.Add("BOX: " + f.GetType().GetField("msgbox_text", cAny)?.GetValue(f)); f.Close(); } };
            t.Start();
            foreach (string xName in (Environment.GetEnvironmentVariable("PROBE") ?? "ASD,ASDLoop,BTR,Blocks,CutWidths,DataBlock,Hatch,HorW,Leader,Linear,Parameter,RLChart,Slope,TTR,Trim,Vertical").Split(','))
            {
                using (TestProject xPrj = new TestProject())
                {
                    ComputeTests.xRoadProject(xPrj);
                    ComputeTests.xBuildRange(0, 20);
                    KXChainages.CurKM = 0;
                    Type xT = typeof(KXEngine).Assembly.GetType("DaldaDex.frmDwgSetUp" + xName);
                    Form xFrm = xName == "Slope" ? (Form)Activator.CreateInstance(xT, "Slope") : (Form)Activator.CreateInstance(xT);
                    xOut.Add("== " + xName);
                    try { xFrm.Show(); } catch (Exception ex) { xOut.Add("SHOW EX " + ex); }
                    Application.DoEvents();
                    foreach (FieldInfo fi in xT.GetFields(cAny))
                    {
                        object v = fi.IsStatic ? fi.GetValue(null) : fi.GetValue(xFrm);
                        if (v is TreeView tv) xOut.Add("  TV " + fi.Name + ": " + string.Join(" ", tv.Nodes.Cast<TreeNode>().Select(n => n.Name + "/" + n.Text + "(" + n.Nodes.Count + ")")) + " sel=" + tv.SelectedNode?.Name);
                        else if (v is ComboBox cb) xOut.Add("  CB " + fi.Name + ": '" + cb.Text + "' n=" + cb.Items.Count);
                        else if (v is ListBox lb) xOut.Add("  LB " + fi.Name + ": n=" + lb.Items.Count);
                        else if (v is TextBox tb && tb.Text != "") xOut.Add("  TB " + fi.Name + ": '" + tb.Text + "'");
                        else if (v is vdControls.vdFramedControl vd) xOut.Add("  VD " + fi.Name + ": " + vd.BaseControl.ActiveDocument.ActiveLayOut.Entities.Count + " ents");
                        else if (fi.FieldType.IsPrimitive || fi.FieldType == typeof(string)) xOut.Add("  F " + fi.Name + " = " + v);
                    }
                    xFrm.Close();
                    Application.DoEvents();
                }
            }
            t.Dispose();
            File.WriteAllLines("/tmp/w13-probe.txt", xOut);
        }
    }
}
