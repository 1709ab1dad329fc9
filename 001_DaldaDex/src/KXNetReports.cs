/*
 * Drives the report screen. It loads and saves the five report-definition lists as XML, fills a
 * TreeView with report categories, fills the misc-report combos, and turns the selected tree node
 * into a gReportGen call that writes into the workbook. PopReportTV must run first, because RepGen
 * and its helpers identify a report only by node text and depth. The root text picks the category
 * helper, and the node's own text or its parent's text picks the generator. Misc reports also need
 * PopCmbForMiscReport to have filled the combos, whose chosen texts RepGen passes on. Most errors
 * are shown in a message box rather than thrown.
 */
using DrareRel;
using DaldaDex;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace DaldaDex
{
    public static class KXNetReports
    {
        #region Load/Save Parameters
        /// <summary>
        /// Reads area definitions, length definitions, group areas, RL charts and custom reports,
        /// in that order, from XML files in the folder CQBVar.Path.Drive + CQBVar.PrjName, and
        /// hands each list to its store's LoadList. A missing file ends the load at that point, so
        /// if KXGrpArea.XML is absent the RL chart and custom report lists are not loaded either.
        /// Any exception is swallowed, and lists loaded before it stay loaded.
        /// </summary>
        public static void Load_RepSettings()
        {
            try
            {
                string xFile = CQBVar.Path.Drive + CQBVar.PrjName + "\\" + "KXAreaDefn.XML";
                if (!File.Exists(xFile))
                    return;
                KXAreaDefns.LoadList(BaseFunctions.xXMLDeSerialize<KXAreaDefn>(xFile));

                xFile = CQBVar.Path.Drive + CQBVar.PrjName + "\\" + "KXLenDef.XML";
                if (!File.Exists(xFile))
                    return;
                KXLengthDefs.LoadList(BaseFunctions.xXMLDeSerialize<KXLenDef>(xFile));

                xFile = CQBVar.Path.Drive + CQBVar.PrjName + "\\" + "KXGrpArea.XML";
                if (!File.Exists(xFile))
                    return;
                KXGrpAreas.LoadList(BaseFunctions.xXMLDeSerialize<KXGrpArea>(xFile));

                xFile = CQBVar.Path.Drive + CQBVar.PrjName + "\\" + "KXRLChart.XML";
                if (!File.Exists(xFile))
                    return;
                KXRLCharts.LoadList(BaseFunctions.xXMLDeSerialize<KXRLChart>(xFile));

                xFile = CQBVar.Path.Drive + CQBVar.PrjName + "\\" + "KXCustomRep.XML";
                if (!File.Exists(xFile))
                    return;
                KXCustomReps.LoadList(BaseFunctions.xXMLDeSerialize<KXCustomRep>(xFile));
            }
            catch { }
        }

        /// <summary>
        /// Writes the same five lists through xSaveViaTmp to the paths held in GNetVar.Path, one
        /// after another. The first failure stops the sequence and is shown in a message box; files
        /// written before it keep their new contents.
        /// </summary>
        public static void Save_RepSettings()
        {
            try
            {
                var xLst1 = KXAreaDefns.GetList();
                xSaveViaTmp(xLst1, GNetVar.Path.AreaDef);

                var xLst2 = KXLengthDefs.GetList();
                xSaveViaTmp(xLst2, GNetVar.Path.LenDef);

                var xLst3 = KXGrpAreas.GetList();
                xSaveViaTmp(xLst3, GNetVar.Path.GrpArea);

                var xLst4 = KXRLCharts.GetList();
                xSaveViaTmp(xLst4, GNetVar.Path.RLChart);

                var xLst5 = KXCustomReps.GetList();
                xSaveViaTmp(xLst5, GNetVar.Path.CustRep);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes the list to a temporary file beside xFile and only then replaces xFile, so a
        /// failed write leaves the saved file as it was. Errors go to the caller.
        /// </summary>
        private static void xSaveViaTmp<T>(List<T> xLst, string xFile)
        {
            BaseFunctions.xXMLSerialize<T>(xLst, xFile + ".tmp");
            // File.Move throws when the destination already exists, so the old file is removed
            // before the temporary file takes its name.
            if (File.Exists(xFile))
                File.Delete(xFile);
            File.Move(xFile + ".tmp", xFile);
        }

        #endregion

        #region Manage Reports
        /// <summary>
        /// Rebuilds the tree from scratch between BeginUpdate and EndUpdate. The finally block
        /// makes EndUpdate run even if filling fails, so the control is never left frozen. Root
        /// texts here must match exactly the strings RepGen compares against, and child texts must
        /// match the strings the RepGen helpers compare.
        /// </summary>
        public static void PopReportTV(TreeView TV)
        {
            try
            {
                TV.BeginUpdate();
                TV.Nodes.Clear();
                // Root nodes get the same key and text, so they can be found by key as well as by
                // text.
                TreeNode xNode = TV.Nodes.Add("Areas", "Areas");
                xNode.Nodes.Add("Generate", "Generate");
                xNode.Nodes.Add("All Single File");
                xNode.Nodes.Add("All Multiple Files");
                xNode.Nodes.Add("Volume All");
                xNode.Nodes.Add("Sec.Details");
                xNode.Nodes.Add("Sec.DetailsA");
                xNode.Nodes.Add("Sec.DetailsB");

                xNode = TV.Nodes.Add("Length", "Length");
                xNode.Nodes.Add("Generate");
                xNode.Nodes.Add("Generate All");

                xNode = TV.Nodes.Add("Grp Areas", "Grp Areas");
                xNode.Nodes.Add("Generate");
                xNode.Nodes.Add("Generate All");
                xNode.Nodes.Add("Generate Grp Mem");

                xNode = TV.Nodes.Add("RL Chart", "RL Chart");
                // The RL chart and custom report children are filled by their own stores;
                // RepGenRLChart and RepGenRLCustom act on these Level 1 nodes by their text.
                KXRLCharts.xPopTVNode(xNode);

                xNode = TV.Nodes.Add("Custom", "Custom");
                KXCustomReps.xPopTVNode(xNode);

                xNode = TV.Nodes.Add("Misc", "Misc");
                xNode.Nodes.Add("Level Data - H");
                xNode.Nodes.Add("Level Data - V");
                xNode.Nodes.Add("Sectional Areas");
                xNode.Nodes.Add("Sectional Details");
                xNode.Nodes.Add("Sectional Details-A");
                xNode.Nodes.Add("Sectional Details-B");
                xNode.Nodes.Add("L - Section");
                xNode.Nodes.Add("Average Level");
                xNode.Nodes.Add("Height");
                xNode.Nodes.Add("Points");
                xNode.Nodes.Add("Conditions");
                xNode.Nodes.Add("Emb-Fill-Layers");
                xNode.Nodes.Add("Emb-Fill-Layers-Points");
                xNode.Nodes.Add("Cut Fill Widths");
            }
            catch(Exception ex) 
            {
            }
            finally
            {
                TV.EndUpdate();
            }
        }

        /// <summary>
        /// Prepares the two combos and three labels for the misc report picked in the tree.
        /// Everything is reset first, so a root node, no selection or an unlisted name leaves empty
        /// combos and N.A labels. Each report name then fills cmb3, and sometimes cmb4, with
        /// levels, fill layers or points, and sets the prompts. These names must match those in
        /// PopReportTV and RepGenMisc.
        /// </summary>
        public static void PopCmbForMiscReport(TreeView TV , ComboBox cmb3 , ComboBox cmb4 , Label lbl1 , Label lbl2 , Label lblOS)
        {
            try
            {
                lbl1.Text = "N.A";
                lbl2.Text = "N.A.";
                lblOS.Text = "N.A.";
                cmb3.Items.Clear();
                cmb4.Items.Clear();
                cmb3.Text = "";
                cmb4.Text = "";
                // lblOS is cleared right after being set to N.A., so it shows text only for the
                // reports that take an offset (L - Section and Height).
                lblOS.Text = "";

                if (TV.SelectedNode == null || (TV.SelectedNode.Level) == 0)
                    return;

                string xNodeText = TV.SelectedNode.Text;
                if (xNodeText == "Level Data - H" || xNodeText == "Level Data - V")
                {
                    KXLevels.PopCmb(cmb3);
                    lbl1.Text = "Select Level";
                    return;
                }

                if (xNodeText == "Sectional Areas" || xNodeText == "Sectional Details" || xNodeText == "Sectional Details-A" || xNodeText == "Sectional Details-B")
                {
                    KXLevels.PopCmb(cmb3);
                    KXLevels.PopCmb(cmb4);
                    lbl1.Text = "Select Level 1";
                    lbl2.Text = "Select Level 2";
                    return;
                }

                if (xNodeText == "L - Section")
                {
                    KXLevels.PopCmb(cmb3);
                    lbl1.Text = "Select Level";
                    lblOS.Text = "OS";
                    return;
                }

                if (xNodeText == "Average Level")
                {
                    KXLevels.PopCmb(cmb3);
                    lbl1.Text = "Select Level";
                    return;
                }

                if (xNodeText == "Height")
                {
                    KXLevels.PopCmb(cmb3);
                    KXLevels.PopCmb(cmb4);
                    lbl1.Text = "Select Level 1";
                    lbl2.Text = "Select Level 2";
                    lblOS.Text = "OS";
                    return;
                }

                if (xNodeText == "Points")
                {
                    KXBuildDefs.PopPointsCmbAllTypes(cmb3);
                    lbl1.Text = "Select Point";
                    return;
                }

                // Conditions only sets the prompt and leaves cmb3 empty. It has no return, but
                // none of the later checks can match this text, so falling through them changes
                // nothing.
                if (xNodeText == "Conditions")
                {
                    lbl1.Text = "Select Condition";
                }

                if (xNodeText == "Emb-Fill-Layers")
                {
                    KXLevels.PopCmb(cmb3);
                    KXLevels.PopFillLayers(cmb4);
                    lbl1.Text = "Select Ground Level";
                    lbl2.Text = "Select Emb Fill Level";
                }

                if (xNodeText == "Emb-Fill-Layers-Points")
                {
                    KXLevels.PopFillLayers(cmb3);
                    lbl1.Text = "Select Emb Fill Level";
                }

                if (xNodeText == "Cut Fill Widths")
                {
                    KXLevels.PopCmb(cmb3);
                    KXLevels.PopCmb(cmb4);
                    lbl1.Text = "Select Level 1";
                    lbl2.Text = "Select Level 2";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region RepGen
        /// <summary>
        /// Entry point for report generation. It finds the root of the selected node and hands off
        /// to the helper for that category, passing the workbook's style collection.
        /// DevExp.CheckWBStyle is called with BOLDGRAY and BOLD before any helper runs. Only the
        /// Misc branch uses the combo texts and the offset box.
        /// </summary>
        public static void RepGen(IWorkbook WB, TreeView TV,string cmb3Text,string cmb4Text,TextBox txtOS)
        {
            try
            {
                if ((TV.SelectedNode) == null)
                    return;

                DevExp.CheckWBStyle(WB, "BOLDGRAY", "BOLD");
                StyleCollection xStyles = WB.Styles;

                // The category is decided only by the root name from KXFunctions.GetRootNodeName;
                // a name that matches none of the six leaves the workbook untouched.
                string xRootNode = KXFunctions.GetRootNodeName(TV.SelectedNode);
                if (xRootNode == "Areas")
                {
                    RepGenAreas(WB, TV, xStyles);
                    return;
                }
                if (xRootNode == "Length")
                {
                    RepGenLength(WB, TV, xStyles);
                    return;
                }
                if (xRootNode == "Grp Areas")
                {
                    RepGenGrpAreas(WB, TV, xStyles);
                    return;
                }
                if (xRootNode == "RL Chart")
                {
                    RepGenRLChart(WB, TV, xStyles);
                    return;
                }
                if (xRootNode == "Custom")
                {
                    RepGenRLCustom(WB, TV, xStyles);
                    return;
                }
                if (xRootNode == "Misc")
                {
                    RepGenMisc(WB, TV,cmb3Text,cmb4Text, txtOS, xStyles);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Handles the Areas branch. At Level 1, All Single File and Volume All call their
        /// generators on the active sheet with empty lists, and All Multiple Files passes every ID
        /// from GetList3 together with the whole workbook. Level 2 nodes are area names under
        /// Generate or one of the Sec.Details nodes. The name is turned into an ID first, and an
        /// unknown name produces nothing.
        /// </summary>
        public static void RepGenAreas(IWorkbook WB, TreeView TV , StyleCollection xStyles)
        {
            try
            {
                if ((TV.SelectedNode) == null)
                    return;

                if (TV.SelectedNode.Level == 1)
                {
                    string xt = TV.SelectedNode.Text;
                    if (xt == "All Single File")
                    {
                        gReportGen.AreasAll(WB.Worksheets.ActiveWorksheet, new List<KXAreaDefn>(), new List<int>(), xStyles);
                        return;
                    }

                    if (xt == "All Multiple Files")
                    {
                        // Only the xID of each definition is kept; this call gets the workbook
                        // itself rather than its active sheet.
                        List<string> xLst = KXAreaDefns.GetList3().Select(p => p.xID).ToList();
                        gReportGen.Areas(xLst, WB,new List<int>(), xStyles);
                        return;
                    }

                    if(xt == "Volume All")
                    {
                        // There is no return here, but the Level 2 check below cannot match a
                        // Level 1 node, so control simply leaves.
                        gReportGen.VolumeAll(WB.Worksheets.ActiveWorksheet, new List<string>(), xStyles);
                    }
                }

                if(TV.SelectedNode.Level == 2)
                {
                    // For a Level 2 node, the parent's text names the action and the node's own
                    // text is the area name.
                    string xRoot = TV.SelectedNode.Parent.Text;
                    string xName = TV.SelectedNode.Text;
                    string xID = "";
                    if(!KXAreaDefns.GetID3ByName(xName , out xID))
                        return;

                    if (xRoot == "Generate")
                    {
                        gReportGen.Areas(xID, WB.Worksheets.ActiveWorksheet, new List<int>(), xStyles);
                        return;
                    }

                    if(xRoot == "Sec.Details")
                    {
                        // The three Sec.Details variants share one generator and differ only in
                        // the KXGPar.SecDetails value passed.
                        gReportGen.AreaDetails(KXGPar.SecDetails.Main , xID, WB.Worksheets.ActiveWorksheet, new List<int>(), xStyles);
                        return;
                    }

                    if(xRoot == "Sec.DetailsA")
                    {
                        gReportGen.AreaDetails(KXGPar.SecDetails.DetailsA, xID, WB.Worksheets.ActiveWorksheet, new List<int>(), xStyles);
                        return;
                    }

                    if(xRoot == "Sec.DetailsB")
                    {
                        gReportGen.AreaDetails(KXGPar.SecDetails.DetailsB, xID, WB.Worksheets.ActiveWorksheet, new List<int>(), xStyles);
                        return;
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Handles the Length branch. Generate All at Level 1 runs the all-lengths report, and a
        /// Level 2 node under Generate is looked up by name with GetID3ByName and reported alone.
        /// Any other node, including Generate itself, does nothing.
        /// </summary>
        public static void RepGenLength(IWorkbook WB, TreeView TV, StyleCollection xStyles)
        {
            try
            {
                if ((TV.SelectedNode) == null)
                    return;

                if (TV.SelectedNode.Level == 1 && TV.SelectedNode.Text == "Generate All")
                {
                    gReportGen.ProcessLengthAll(new List<string>(), WB.Worksheets.ActiveWorksheet, new List<int>(), xStyles);
                    return;
                }

                if (TV.SelectedNode.Level == 2 && TV.SelectedNode.Parent.Text == "Generate")
                {
                    string xID = "";
                    if(KXLengthDefs.GetID3ByName(TV.SelectedNode.Text , out xID))
                    {
                        gReportGen.ProcessLength(xID, WB.Worksheets.ActiveWorksheet, new List<int>(), xStyles);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Handles the group area branch. Generate All is the only Level 1 action; any other Level
        /// 1 node returns. At Level 2 the group name is resolved to an ID with GetIDByName, and the
        /// parent's text chooses between the group report and the member report.
        /// </summary>
        public static void RepGenGrpAreas(IWorkbook WB, TreeView TV, StyleCollection xStyles)
        {
            try
            {
                if ((TV.SelectedNode) == null || TV.SelectedNode.Level == 0)
                    return;
                
                if(TV.SelectedNode.Level == 1)
                {
                    if(TV.SelectedNode.Text == "Generate All")
                    {
                        gReportGen.GroupAreasAll(new List<string>(), WB.Worksheets.ActiveWorksheet, new List<int>(), xStyles);
                    }
                    return;
                }
                
                if(TV.SelectedNode.Level == 2)
                {
                    string xID = "" ;
                    if (!KXGrpAreas.GetIDByName(TV.SelectedNode.Text ,out xID))
                        return;
                    
                    if(TV.SelectedNode.Parent.Text == "Generate")
                    {
                        gReportGen.GroupAreas(xID , WB.Worksheets.ActiveWorksheet , new List<int>(), xStyles);
                    }
                    else if(TV.SelectedNode.Parent.Text == "Generate Grp Mem")
                    {
                        gReportGen.GroupAreaMembers(xID, WB.Worksheets.ActiveWorksheet, new List<int>(), xStyles);
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Each Level 1 node under RL Chart is passed by its text straight to ProcessRLCharts; no
        /// ID lookup is made, and deeper nodes are ignored.
        /// </summary>
        public static void RepGenRLChart(IWorkbook WB, TreeView TV, StyleCollection xStyles)
        {
            try
            {
                if ((TV.SelectedNode) == null || TV.SelectedNode.Level == 0)
                    return;

                if (TV.SelectedNode.Level == 1)
                {
                    gReportGen.ProcessRLCharts(TV.SelectedNode.Text , WB.Worksheets.ActiveWorksheet , new List<int>(), xStyles);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Custom reports are looked up by node text with KXCustomReps.GetID; an unknown name
        /// returns without output.
        /// </summary>
        public static void RepGenRLCustom(IWorkbook WB, TreeView TV, StyleCollection xStyles)
        {
            try
            {
                if ((TV.SelectedNode) == null || TV.SelectedNode.Level == 0)
                    return;

                if (TV.SelectedNode.Level == 1)
                {
                    string xID = "";
                    if(!KXCustomReps.GetID(TV.SelectedNode.Text, out xID))
                        return;
                    gReportGen.ProcessCustomReport(xID, WB.Worksheets.ActiveWorksheet, new List<int>(), xStyles);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Handles the Misc branch. The node text picks the report, and the combo texts chosen
        /// after PopCmbForMiscReport supply its inputs. Reports that take levels run only when
        /// KXLevels.GetLevelNo accepts every level text they need; otherwise they do nothing.
        /// Points, Conditions and Emb-Fill-Layers pass the combo texts through unchecked.
        /// </summary>
        public static void RepGenMisc(IWorkbook WB, TreeView TV,string cmb3Text,string cmb4Text, TextBox txtOS, StyleCollection xStyles)
        {
            try
            {
                if ((TV.SelectedNode) == null || TV.SelectedNode.Level == 0)
                    return;

                string xNodeText = TV.SelectedNode.Text;
                int xLev1 = 0;
                int xLev2 = 0;

                if (xNodeText == "Level Data - H")
                {
                    if (KXLevels.GetLevelNo(cmb3Text, out xLev1))
                        gReportGen.LevelDataH(xLev1, WB.Worksheets.ActiveWorksheet, new List<int>(), xStyles);
                    return;
                }

                if (xNodeText == "Level Data - V")
                {
                    if (KXLevels.GetLevelNo(cmb3Text, out xLev1))
                        gReportGen.LevelDataV(xLev1, WB.Worksheets.ActiveWorksheet, new List<int>(), xStyles);
                    return;
                }

                if (xNodeText == "Sectional Areas")
                {
                    if (KXLevels.GetLevelNo(cmb3Text, out xLev1) && KXLevels.GetLevelNo(cmb4Text, out xLev2))
                        gReportGen.SecAreas(xLev1, xLev2, WB.Worksheets.ActiveWorksheet, new List<int>(), xStyles);
                    return;
                }

                if (xNodeText == "Sectional Details")
                {
                    if (KXLevels.GetLevelNo(cmb3Text, out xLev1) && KXLevels.GetLevelNo(cmb4Text, out xLev2))
                        gReportGen.SecDetails(xLev1, xLev2, WB.Worksheets.ActiveWorksheet, new List<int>(), xStyles);
                    return;
                }

                if (xNodeText == "Sectional Details-A")
                {
                    if (KXLevels.GetLevelNo(cmb3Text, out xLev1) && KXLevels.GetLevelNo(cmb4Text, out xLev2))
                        gReportGen.SecDetailsA(xLev1, xLev2, WB.Worksheets.ActiveWorksheet, new List<int>(), xStyles);
                    return;
                }

                if (xNodeText == "Sectional Details-B")
                {
                    if (KXLevels.GetLevelNo(cmb3Text, out xLev1) && KXLevels.GetLevelNo(cmb4Text, out xLev2))
                        gReportGen.SecDetailsB(xLev1, xLev2, WB.Worksheets.ActiveWorksheet, new List<int>(), xStyles);
                    return;
                }

                if (xNodeText == "L - Section")
                {
                    // double.TryParse leaves xOS at 0 when the box is empty or not a number, so
                    // the offset sent is then "0". A valid entry such as 12.5 is parsed and sent
                    // back as "12.5", formatted in the current culture.
                    double xOS = 0;
                    double.TryParse(txtOS.Text, out xOS);
                    if (KXLevels.GetLevelNo(cmb3Text, out xLev1))
                        gReportGen.LSection(xLev1, xOS.ToString(), WB.Worksheets.ActiveWorksheet, new List<int>(), xStyles);
                    return;
                }

                if (xNodeText == "Average Level")
                {
                    if (KXLevels.GetLevelNo(cmb3Text, out xLev1))
                        gReportGen.AvgLevel(xLev1, WB.Worksheets.ActiveWorksheet, new List<int>(), xStyles);
                    return;
                }

                if (xNodeText == "Height")
                {
                    // Same offset handling as L - Section: empty or unparsable input becomes "0".
                    double xOS = 0;
                    double.TryParse(txtOS.Text, out xOS);
                    if (KXLevels.GetLevelNo(cmb3Text, out xLev1) && KXLevels.GetLevelNo(cmb4Text, out xLev2))
                        gReportGen.Height(xLev1, xLev2, xOS.ToString(), WB.Worksheets.ActiveWorksheet, new List<int>(), xStyles);
                    return;
                }

                if (xNodeText == "Points")
                {
                    gReportGen.Points(cmb3Text, WB.Worksheets.ActiveWorksheet, new List<int>(), xStyles);
                    return;
                }

                if (xNodeText == "Conditions")
                {
                    gReportGen.GenCondRep(new List<string>() { cmb3Text }, WB.Worksheets.ActiveWorksheet, new List<int>(), xStyles);
                    return;
                }

                if (xNodeText == "Emb-Fill-Layers")
                {
                    // The argument order is cmb4Text first, then cmb3Text; going by the prompts
                    // PopCmbForMiscReport sets, that is the emb fill level before the ground
                    // level.
                    gReportGen.ProcessEmbLayers(cmb4Text, cmb3Text, WB.Worksheets.ActiveWorksheet, new List<int>(), xStyles);
                    return;
                }

                if (xNodeText == "Emb-Fill-Layers-Points")
                {
                    return;
                }

                if (xNodeText == "Cut Fill Widths")
                {
                    // Both texts must resolve to level numbers, but the generator is given the
                    // combo texts, not xLev1 and xLev2.
                    if (KXLevels.GetLevelNo(cmb3Text, out xLev1) && KXLevels.GetLevelNo(cmb4Text, out xLev2))
                        gReportGen.ProcessCutFillWidths(cmb3Text,cmb4Text, WB.Worksheets.ActiveWorksheet, new List<int>(), xStyles);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion
    }
}
