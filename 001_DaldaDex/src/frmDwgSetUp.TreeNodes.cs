/*
 * Fills the form's main tree view TV with child nodes for each group of drawing details of the
 * current type mTypeNo, lists the block drawing and image files from the Blocks folder, checks and
 * normalizes the input of each setup tab before an entry is kept, and loads the tab controls back
 * from a stored entry. Group nodes are found by three-digit keys such as "101" or "121", and their
 * children are keyed by EntKey or by the group key plus a value, so DeleteSelectedNodeByKey and
 * the RePop methods can turn the selected node's Name back into a stored key. Each method catches
 * every exception, so a failure ends a fill method quietly and makes a validator return false. The
 * validators both check input and write defaults into text boxes that don't hold a number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrareRel;
using System.IO;

namespace DaldaDex
{
    public partial class frmDwgSetUp : Form
    {

        void PopNodeDataBlock()
        {
            try
            {
                // The group's children are cleared first, so calling this again rebuilds the list
                // rather than appending to it.
                TV.Nodes["111"].Nodes.Clear();

                // Entries of DwgDetails1 with item "DataBlock" are reduced to their distinct V1
                // values; without Distinct two entries with one V1 would try to add two nodes with
                // the same key "111"+V1.
                List<string> xList = DwgDetails1.GetListType(mTypeNo).FindAll(delegate (KXDwgDetails1 p) { return (p.xItem == "DataBlock"); }).Select(P => P.V1).Distinct().ToList();
                for (int i = 0; i < xList.Count; i++)
                {
                    TV.Nodes["111"].Nodes.Add("111" + xList[i], xList[i]);
                }
            }
            catch(Exception ex)
            {

            }
        }

        void PopNodeDwgBlock() 
        {
            try
            {
                TV.Nodes["116"].Nodes.Clear();
            
                List<string> xList = DwgDetails1.GetListType(mTypeNo).FindAll(delegate (KXDwgDetails1 P) { return (P.xItem == "DwgBlocks"); }).Select(P => P.V1).Distinct().ToList();
                for (int i = 0; i < xList.Count; i++)
                {
                    // Keys are built from the position, not the value: the first name gets
                    // "116100", the second "116101", so each child has a six-digit numeric name.
                    TV.Nodes["116"].Nodes.Add("116" + Convert.ToString(i+100), xList[i]);
                }
            }
            catch(Exception ex)
            { }
        }

        void PopNodeHatch()
        {
            try
            {
                TV.Nodes["115"].Nodes.Clear();

                // Hatch entries come from DwgDetails, not DwgDetails1, and the node key is the
                // entry's EntKey.
                List<KXDwgDetails> xList = DwgDetails.GetListType(mTypeNo).FindAll(delegate (KXDwgDetails p) { return (p.xItem == "Hatch"); });
                for (int i = 0; i < xList.Count; i++)
                {
                    // A "Seq" entry shows one level name from V1; any other entry shows two names
                    // from V1 and V5 joined by a comma. A V1 or V5 that isn't an integer throws in
                    // Convert.ToInt32, which ends the fill with the nodes added so far.
                    if (xList[i].V6 == "Seq")
                    {
                        string xKey = KXLevels.GetNameByNo(Convert.ToInt32(xList[i].V1));
                        TV.Nodes["115"].Nodes.Add(Convert.ToString(xList[i].EntKey), xKey);
                    }
                    else 
                    {
                        string xKey1 = KXLevels.GetNameByNo(Convert.ToInt32(xList[i].V1));
                        string xKey2 = KXLevels.GetNameByNo(Convert.ToInt32(xList[i].V5));

                        TV.Nodes["115"].Nodes.Add(Convert.ToString(xList[i].EntKey), xKey1 + "," + xKey2);
                    }
                }

            }
            catch(Exception ex)
            {

            }
        }

        void PopNodeASD()
        {
            try
            {
                TV.Nodes["112"].Nodes.Clear();

                List<string> xList = DwgDetails1.GetListType(mTypeNo).FindAll(delegate (KXDwgDetails1 p) { return (p.xItem == "ASDBlock"); }).Select(P => P.V1).Distinct().ToList();
                for (int i = 0; i < xList.Count; i++)
                {
                    // Same pattern as the data block group, keyed "112"+V1 for distinct "ASDBlock"
                    // values.
                    TV.Nodes["112"].Nodes.Add("112" + Convert.ToString(xList[i]), xList[i]);
                }
            }
            catch (Exception ex)
            {

            }
        }

        void PopNodeASDLoop()
        {
            try
            {
                TV.Nodes["120"].Nodes.Clear();

                List<string> xList = DwgDetails1.GetListType(mTypeNo).FindAll(delegate (KXDwgDetails1 p) { return (p.xItem == "ASDLoopBlock"); }).Select(P => P.V1).Distinct().ToList();
                for (int i = 0; i < xList.Count; i++)
                {
                    // Keyed "120"+V1 for distinct "ASDLoopBlock" values.
                    TV.Nodes["120"].Nodes.Add("120" + Convert.ToString(xList[i]), xList[i]);
                }
            }
            catch (Exception ex)
            {

            }
        }


        void PopNodeVerticals()
        {
            try
            {
                TV.Nodes["107"].Nodes.Clear();

                // Membership is decided by the first three digits of EntKey, so entry 107105
                // belongs here and 1071 does too. An EntKey shorter than three characters throws
                // inside FindAll, and then no child is added.
                List<KXDwgDetails> xList = DwgDetails.GetListType(mTypeNo).FindAll(delegate (KXDwgDetails P) { return (P.EntKey.ToString().Substring(0, 3) == "107"); });
                for (int i = 0; i < xList.Count; i++)
                {
                    TV.Nodes["107"].Nodes.Add(Convert.ToString(xList[i].EntKey), xList[i].V2);
                }
            }
            catch(Exception ex)
            {

            }
        }

        void PopNodeLeader()
        {
            try
            {

                // BeginUpdate holds repainting while nodes change; EndUpdate sits in finally so
                // the tree repaints even when the fill fails part way.
                TV.BeginUpdate();

                TV.Nodes["105"].Nodes.Clear();
                List<KXDwgDetails> xList = DwgDetails.GetListType(mTypeNo).FindAll(delegate (KXDwgDetails p) { return (p.EntKey.ToString().Substring(0, 3) == "105"); });
                for (int i = 0; i < xList.Count; i++)
                {
                    TV.Nodes["105"].Nodes.Add(Convert.ToString(xList[i].EntKey), xList[i].V2);
                }
            }
            catch(Exception ex)
            {

            }
            finally
            {
                TV.EndUpdate();
            }

        }

        void PopNodeHorWidths()
        {
            try
            {
                TV.Nodes["102"].Nodes.Clear();
                // Entries whose EntKey starts with "102" are picked; the node text is the entry's
                // V1.
                List<KXDwgDetails> xList = DwgDetails.GetListType(mTypeNo).FindAll(delegate (KXDwgDetails p) { return (p.EntKey.ToString().Substring(0, 3) == "102"); });
                for (int i = 0; i < xList.Count; i++)
                {
                    // Several stored entries can share one EntKey, as RePopHorWidthPtName reads a
                    // whole list for one key, so only the first entry of each key adds a node and
                    // the rest are skipped.
                    if (!TV.Nodes["102"].Nodes.ContainsKey(Convert.ToString(xList[i].EntKey))) 
                    {
                        TV.Nodes["102"].Nodes.Add(Convert.ToString(xList[i].EntKey), xList[i].V1);
                    }
                    

                }
            }
            catch(Exception ex)
            {

            }
        }

        void PopNodeTTR()
        {
            try
            {
                TV.Nodes["121"].Nodes.Clear();
                List<KXDwgDetails> xList = DwgDetails.GetListType(mTypeNo).FindAll(delegate (KXDwgDetails p) { return (p.EntKey.ToString().Substring(0, 3) == "121"); });
                for (int i = 0; i < xList.Count; i++)
                {
                    // As with the horizontal widths, only the first entry of each EntKey adds a
                    // node.
                    if (!TV.Nodes["121"].Nodes.ContainsKey(Convert.ToString(xList[i].EntKey)))
                    {
                        TV.Nodes["121"].Nodes.Add(Convert.ToString(xList[i].EntKey), xList[i].V1);
                    }


                }
            }
            catch (Exception ex)
            {

            }
        }

        void PopNodeCutWidth()
        {
            try
            {
                TV.Nodes["122"].Nodes.Clear();
                List<KXDwgDetails> xList = DwgDetails.GetListType(mTypeNo).FindAll(delegate (KXDwgDetails p) { return (p.EntKey.ToString().Substring(0, 3) == "122"); });
                for (int i = 0; i < xList.Count; i++)
                {
                    // The node text joins the level names of V1 and V2 with " : ", so one entry
                    // reads as a pair of levels.
                    string xKey = KXLevels.GetNameByNo(xList[i].V1) + " : " + KXLevels.GetNameByNo(xList[i].V2);
                    TV.Nodes["122"].Nodes.Add(Convert.ToString(xList[i].EntKey), xKey);
                }
            }
            catch (Exception ex)
            {

            }
        }

        void PopNodeLinear()
        {
            try
            {
                TV.Nodes["101"].Nodes.Clear();

                List<KXDwgDetails> xList = DwgDetails.GetListType(mTypeNo).FindAll(delegate (KXDwgDetails p) { return (p.EntKey.ToString().Substring(0, 3) == "101"); });
                for (int i = 0; i < xList.Count; i++)
                {
                    // The node text is "V1,V2" of each entry whose EntKey starts with "101".
                    TV.Nodes["101"].Nodes.Add(Convert.ToString(xList[i].EntKey), xList[i].V1 + "," + xList[i].V2);

                }
            }
            catch(Exception ex)
            {

            }
        }

        /// <summary>
        /// ParentEntKey serves both as the key of the root node to fill and as the three-digit
        /// EntKey prefix to match; a key that isn't three characters long can never match a prefix,
        /// so the group is just cleared.
        /// </summary>
        void PopNodeSlopePtName(string ParentEntKey)
        {
            try
            {
                // If TV has no root node with this key, the indexer yields null and the method
                // stops here with no change.
                TV.Nodes[ParentEntKey].Nodes.Clear();
                List<KXDwgDetails> xList = DwgDetails.GetListType(mTypeNo).FindAll(delegate (KXDwgDetails p) { return (p.EntKey.ToString().Substring(0, 3) == ParentEntKey); });
                for (int i = 0; i < xList.Count; i++)
                {
                    TV.Nodes[ParentEntKey].Nodes.Add(Convert.ToString(xList[i].EntKey), xList[i].V1 + "," + xList[i].V2);

                }
            }
            catch(Exception ex)
            {

            }
        }

        void PopLeaderText()
        {
            try
            {
                // The ten choices are appended to whatever the list already holds; nothing clears
                // it here.
                lstLeaderText.Items.Add("None");
                lstLeaderText.Items.Add("OS");
                lstLeaderText.Items.Add("RL");
                lstLeaderText.Items.Add("OS,RL");
                lstLeaderText.Items.Add("X");
                lstLeaderText.Items.Add("Y");
                lstLeaderText.Items.Add("X,Y");
                lstLeaderText.Items.Add("Data");
                lstLeaderText.Items.Add("PtName,OS,RL");
                lstLeaderText.Items.Add("PtName,OS");
            }
            catch(Exception ex)
            {

            }
        }
        
        void PopBlocks(ListBox Lst)
        {
            try
            {
                // "None" is added first, so it always sits at index 0 ahead of the file names.
                Lst.Items.Clear();

                // The Blocks folder is taken from CQBVar.Path.Drive with "Blocks" appended
                // directly, so Drive must already end with a separator.
                string xPath = CQBVar.Path.Drive + "Blocks";
                // GetFileSystemEntries with "*.dxf" looks only in the Blocks folder itself, not
                // its subfolders.
                var files = Directory.GetFileSystemEntries(xPath, "*.dxf");
                Lst.Items.Add("None");
                foreach (var xFile in files)
                {
                    // The Blocks folder path and its separator are dropped from each entry, so the
                    // listed name is the part of the path inside the Blocks folder.
                    string xFile1 = xFile.Substring(xPath.Length + 1);
                    // Removing the dots shortens the name by its dot count, so this keeps names
                    // with at most one dot: "door.dxf" gives 7 >= 7 and is kept, "door.old.dxf"
                    // gives 10 < 11 and is skipped.
                    if (xFile1.Replace(".", "").Length >= (xFile1.Length - 1))
                        Lst.Items.Add(xFile1);
                }

                // Unlike the DXF search above, this one walks subfolders too, so bitmap and JPEG
                // names may carry a subfolder part after the Blocks folder cut.
                var files1 = System.IO.Directory.EnumerateFiles(xPath, "*.*", SearchOption.AllDirectories).Where(p => (p.ToLower().EndsWith(".bmp") || (p.ToLower().EndsWith(".jpg"))));
                foreach (var xFile in files1)
                {
                    string xFile1 = xFile.Substring(xPath.Length + 1);
                    // The same one-dot rule runs on the cut path, so a subfolder name containing a
                    // dot also makes an image be skipped.
                    if (xFile1.Replace(".", "").Length >= (xFile1.Length - 1))
                        Lst.Items.Add(xFile1);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Appends nodes to xNode without clearing it, so the caller decides whether old children
        /// stay.
        /// </summary>
        static void xPopDwg(TreeNode xNode)
        {
            try
            {
                string xPath = CQBVar.Path.Drive + "Blocks";
                var files = Directory.GetFileSystemEntries(xPath, "*.dxf");

                // xNo is raised before each use, so the first key is "901101"; it is shared by
                // both loops, so image keys continue after the drawing keys and never collide with
                // them.
                int xNo = 100;

                foreach (var xFile in files)
                {
                    // Same Blocks folder cut as in PopBlocks; node text is the file name left
                    // after the Blocks prefix.
                    string xFile1 = xFile.Substring(xPath.Length + 1);
                    if (xFile1.Replace(".", "").Length >= (xFile1.Length - 1))
                    {
                        xNo++;
                        xNode.Nodes.Add("901" + Convert.ToString(xNo), xFile1);
                    }
                }

                // Unlike PopBlocks, bitmap and JPEG files here get no dot-count check, so every
                // match under the folder tree is added.
                var files1 = System.IO.Directory.EnumerateFiles(xPath, "*.*", SearchOption.AllDirectories).Where(p => (p.ToLower().EndsWith(".bmp") || (p.ToLower().EndsWith(".jpg"))));
                foreach (var xFile in files1)
                {
                    string xFile1 = xFile.Substring(xPath.Length + 1);
                    xNo++;
                    xNode.Nodes.Add("901" + Convert.ToString(xNo), xFile1);
                }
            }
            catch(Exception ex)
            {

            }
        }

        bool LinearValidation()
        {
            try
            {
                // Both point trees need a selected node, and each selected node's text must pass
                // IsPoint.
                if ((TVLinPointNo1.SelectedNode == null) || (TVLinPointNo2.SelectedNode == null))
                {
                    MessageBox.Show("Invalid Point");
                    return false;
                }

                if ((!IsPoint(TVLinPointNo1.SelectedNode.Text)) ||(!IsPoint(TVLinPointNo2.SelectedNode.Text)))
                {
                    MessageBox.Show("Invalid Point");
                    return false;
                }

                Double xVal = 0;
                // A side distance that isn't a number is written back as "0" instead of failing
                // the check.
                if (!double.TryParse(txtLinSideDist.Text, out xVal))
                    txtLinSideDist.Text = "0";
                
                // With the condition box unchecked, the condition text is cleared so no leftover
                // condition is kept with the entry.
                if (!chkLinCondt.Checked)
                    txtLinCondt.Text = "";

                return true;
            }
            catch(Exception ex)
            {
                return false;
            }
        }
        
        bool HorWidthPtNameValidation(Boolean UpdateFlag)
        {
            try
            {
                Double xHt;
                // Defaults are written before the duplicate check, so an empty line number becomes
                // "1" and is then checked like any other value.
                if (!Double.TryParse(txtHWNLineNo.Text.Trim(), out xHt))
                    txtHWNLineNo.Text = "1";

                if (!Double.TryParse(txtHWNMargins.Text.Trim(), out xHt))
                    txtHWNMargins.Text = "2";

                List<KXDwgDetails> xList = DwgDetails.GetListType(mTypeNo).FindAll(delegate (KXDwgDetails p) { return (p.EntKey.ToString().Substring(0, 3) == "102"); });

                // The line number must not already be used in this group; on update the selected
                // entry itself is left out, so it keeps its own number.
                if (xList != null)
                    if (xList.Find(delegate (KXDwgDetails p) { return (p.V1 == txtHWNLineNo.Text.Trim() && !(UpdateFlag && p.EntKey.ToString() == TV.SelectedNode.Name)); }) != null)
                    {
                        MessageBox.Show("Line No Already Used");
                        return false;
                    }

                // With no block chosen the first list item is selected; on an empty list this
                // throws and the method returns false.
                if (lstHWBlock.SelectedIndex == -1)
                    lstHWBlock.SelectedIndex = 0;

                return true;
            }
            catch(Exception ex)
            { 
                return false;
            }
        }

        bool TTRPtNameValidation(Boolean UpdateFlag)
        {
            try
            {
                Double xHt;
                if (!Double.TryParse(txtTTRLineNo.Text.Trim(), out xHt))
                    txtTTRLineNo.Text = "1";

                if (!Double.TryParse(txtTTRMargin.Text.Trim(), out xHt))
                    txtTTRMargin.Text = "2";

                List<KXDwgDetails> xList = DwgDetails.GetListType(mTypeNo).FindAll(delegate (KXDwgDetails p) { return (p.EntKey.ToString().Substring(0, 3) == "121"); });

                // On update the selected entry itself is left out, so it keeps its own number.
                if (xList != null)
                    if (xList.Find(delegate (KXDwgDetails p) { return (p.V1 == txtTTRLineNo.Text.Trim() && !(UpdateFlag && p.EntKey.ToString() == TV.SelectedNode.Name)); }) != null)
                    {
                        MessageBox.Show("Line No Already Used");
                        return false;
                    }

                // Checked point names are gathered from a tree four levels deep: levels, surfaces,
                // sections, and strings under a section.
                List<string> xPointArr = new List<string>();
                foreach (TreeNode xLev1 in TVTTRpointNo1.Nodes)//Levels
                {
                    foreach (TreeNode ySrf in xLev1.Nodes)//Srfaces
                    {
                        foreach (TreeNode ySec in ySrf.Nodes)//Sections
                        {
                            // A section that has strings contributes its checked strings, and a
                            // section without children counts as a point itself when it is
                            // checked.
                            if (ySec.Nodes.Count > 0)
                            {
                                foreach (TreeNode ySecStr in ySec.Nodes)//Strings
                                {
                                    if (ySecStr.Checked && IsPoint(ySecStr.Text))
                                    {
                                        xPointArr.Add(ySecStr.Text);
                                    }
                                }
                            }
                            else
                            {
                                if (ySec.Checked && IsPoint(ySec.Text)) 
                                {
                                    xPointArr.Add(ySec.Text);
                                }
                            }
                        }
                    }

                }//Levels

                // The text is split on commas, and its part count plus one must equal the point
                // count: "A,B" gives two parts and needs three points. An empty text still gives
                // one part, so it needs two points.
                if ((txtTTRText.Text.Split(',').Length+1) != xPointArr.Count)
                {
                    MessageBox.Show("Count of Text Seperated by Comma should be one less than the Number of Points Selected");
                    return false;
                }

                return true;
            }
            catch(Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// The parameter TV hides the form's field TV, so only the tree passed in is changed. Nodes
        /// deeper than four levels keep their check state.
        /// </summary>
        void xTVUnchecked(TreeView TV)
        {
            try
            {
                foreach (TreeNode x1 in TV.Nodes)
                {
                    x1.Checked = false;
                    foreach (TreeNode x2 in x1.Nodes)
                    {
                        x2.Checked = false;
                        foreach (TreeNode x3 in x2.Nodes)
                        {
                            x3.Checked = false;
                            foreach (TreeNode x4 in x3.Nodes)
                            { x4.Checked = false; }
                        }
                    }
                }
            }
            catch(Exception ex)
            { 

            }
        }


        void DeleteSelectedNodeByKey()
        {
            try
            {
                // A node name that isn't an integer throws here, and then nothing is deleted and
                // the tree is not rebuilt.
                int xKey = Convert.ToInt32(TV.SelectedNode.Name);

                // Names below 999 are three-digit group keys, so a whole group is deleted; longer
                // names such as "102105" delete one entry by its EntKey.
                if (xKey < 999)
                    DwgDetails.DelByGroup(mTypeNo, xKey);
                else
                    DwgDetails.DelByTypeEntKey(mTypeNo, xKey);

                // The whole tree is rebuilt from the stored data after the delete.
                PopTVMainAll();

            }
            catch(Exception ex)
            {

            }
        }

        Boolean PerSlopNameValidation()
        {
            try
            {
                // A missing type choice fails the check without a message, unlike the point checks
                // below.
                if (CmbType.SelectedIndex == -1)
                    return false;

                if ((TVPerSlopePointNo1.SelectedNode == null) || (!IsPoint(TVPerSlopePointNo1.SelectedNode.Text)))
                {
                    MessageBox.Show("Invalid Point");
                    return false;
                }

                if ((TVPerSlopePointNo2.SelectedNode == null) || (!IsPoint(TVPerSlopePointNo2.SelectedNode.Text)))
                {
                    MessageBox.Show("Invalid Point");
                    return false;
                }


                return true;
            }
            catch(Exception ex)
            {
                return false;
            }
        }

        bool LeaderNameValidation()
        {
            try
            {
                // Only the first point tree is checked, and it is checked for a selection only;
                // the node text doesn't go through IsPoint here.
                if (TVLeaderPointNo1.SelectedNode == null)
                {
                    MessageBox.Show("Invalid Point");
                    return false;
                }

                Double xVal;

                // Non-numeric offsets get defaults: the four fields dx1, dy1, dx2 and dy2 fall
                // back to "1", while dX and dY fall back to "0".
                if(!double.TryParse(txtLPNdx1.Text,out xVal))
                    txtLPNdx1.Text = "1";

                if (!double.TryParse(txtLPNdy1.Text, out xVal))
                    txtLPNdy1.Text = "1";

                if (!double.TryParse(txtLPNdX.Text, out xVal))
                    txtLPNdX.Text = "0";

                if (!double.TryParse(txtLPNdY.Text, out xVal))
                    txtLPNdY.Text = "0";

                if (!double.TryParse(txtLPNdx2.Text, out xVal))
                    txtLPNdx2.Text = "1";

                if (!double.TryParse(txtLPNdy2.Text, out xVal))
                    txtLPNdy2.Text = "1";

                if (lstLeaderHeadBlock.SelectedIndex == -1)
                    lstLeaderHeadBlock.SelectedIndex = 0;

                return true;
            }
            catch(Exception ex)
            {
                return false;
            }
        }

        bool VerticalNameValidation()
        {
            try
            {
                if((TVVerticalsPointNo1.SelectedNode == null) || (!IsPoint(TVVerticalsPointNo1.SelectedNode.Text)))
                {
                    MessageBox.Show("Invalid Point");
                    return false;
                }

                // An unknown parameter name doesn't fail the check; the text is cleared and
                // validation goes on.
                if((RBVerticalAddParameter.Checked) && (!KXParameters.Exists(txtVPNAddText.Text)))
                    txtVPNAddText.Text = "";

                if (rbtVerFixHt.Checked)
                {
                    double xHt = 0;
                    // A fixed height passes if it is either a number or the name of an existing
                    // KXANParams entry; only when it is neither does the check fail.
                    if (!double.TryParse(txtVerFixHt.Text, out xHt))
                        if(!KXANParams.Exists(txtVerFixHt.Text))
                        {
                            MessageBox.Show("Invalid Height");
                            return false;
                        }
                }

                return true;
            }
            catch(Exception ex)
            {
                return false;
            }
        }

        bool VariableValidation()
        {
            try
            {
                if ((TVParamPointNo1.SelectedNode == null) || (!IsPoint(TVParamPointNo1.SelectedNode.Text)))
                {
                    MessageBox.Show("Invalid Point");
                    return false;
                }

                Double xVal;
                // A plain number switches the type label to Number, skipping the name checks
                // but not the default filling below.
                if (double.TryParse(txtParameter.Text, out xVal))
                {
                    lblVarType.Text = "Number";
                }

                // For the Area, Groups Area, Length, Parameters and ANVariable types the text must
                // name an existing definition of that kind, and a miss returns false with no
                // message.
                if(lblVarType.Text  == "Area") 
                {
                    if (!KXAreaDefns.Exists(txtParameter.Text))
                        return false ;
                }
                else if (lblVarType.Text  == "Groups Area") 
                {
                    if (!KXGrpAreas.Exists(txtParameter.Text))
                        return false ;
                }
                else if (lblVarType.Text  == "Length") 
                {
                    if (!KXLengthDefs.Exists(txtParameter.Text))
                        return false ;
                }
                else if (lblVarType.Text  == "Parameters") 
                {
                    if (!KXParameters.Exists(txtParameter.Text))
                        return false ;
                }
                else if (lblVarType.Text  == "ANVariable") 
                {
                    if (!KXANParams.Exists(txtParameter.Text))
                        return false ;
                }
                else if (lblVarType.Text  == "PointX") 
                {
                    KXBuildDefs.PointExists(txtParameter.Text, true);
                }
                else if (lblVarType.Text == "PointY") 
                {
                    KXBuildDefs.PointExists(txtParameter.Text, true);
                }
                else if (lblVarType.Text == "TextMisc") 
                {
                }
                else if (lblVarType.Text == "TextDirect") 
                {
                }

                // The factor falls back to "1" and the two offsets to "0" when they don't hold
                // numbers.
                if (!double.TryParse(txtParamMF.Text, out xVal))
                    txtParamMF.Text = "1";

                if (!double.TryParse(txtParamdx.Text, out xVal))
                    txtParamdx.Text = "0";

                if (!double.TryParse(txtParamdy.Text, out xVal))
                    txtParamdy.Text = "0";
                return true;
            }
            catch(Exception ex)
            {
                return false;
            }
        }

        void SelectTypeName()
        {
            try
            {


                // The combo is filled before the lookup, because setting Text only selects an item
                // that is already in the list.
                KXTypes.PopComboBox(CmbType);
                KXType xType = new KXType();
                // If no type with CQBVar.KX.TypeNo is found, the first entry is selected, which
                // throws on an empty combo and leaves the combo unselected.
                bool xFlag = KXTypes.GetById(CQBVar.KX.TypeNo, out xType);
                if (xFlag)
                    CmbType.Text = xType.Name;
                else
                    CmbType.SelectedIndex = 0;
            }
            catch(Exception ex)
            {

            }
        }

        void SetTabs(TabPage xTab)
        {
            // Every page is disabled first and the given one enabled last, so the given page ends
            // up enabled even though the loop also passes over it.
            for (int i = 0; i < TC.TabCount; i++)
                TC.TabPages[i].Enabled = false;
            xTab.Enabled = true;
        }

        void RePopHorWidthPtName(string Key)
        {
            try
            {
                // The default font is shown before the key check, so even an early return leaves
                // the label reset to the default.
                mCurFontName = "KX-Hor Width";
                lblFontHorWidth.Text = mCurFontName;

                // Only six-character keys name a stored entry; a three-digit group key leaves the
                // tab at its defaults.
                if (Key.Length != 6)
                    return;

                xTVUnchecked(TVHorWidthPointNo1);
                TVHorWidthPointNo1.CollapseAll();
                // All entries sharing this EntKey are read; shared fields come from the first one,
                // and each entry is then passed to RePopHorWidthPtName1.
                List<KXDwgDetails> xListArr = DwgDetails.GetListByTypeEntKey((int)mTypeNo, Key);

                if (xListArr == null)
                    return;

                txtHWNLineNo.Text = xListArr[0].V1;
                txtHWNMargins.Text = xListArr[0].V4;

                // Clearing the index first lets the check below tell whether setting Text found a
                // matching item; if V5 matches no item the first item is selected.
                lstHWBlock.SelectedIndex = -1;
                lstHWBlock.Text = xListArr[0].V5;
                if(lstHWBlock.SelectedIndex == -1)
                    lstHWBlock.SelectedIndex = 0;
                mCurFontName = xListArr[0].xID;

                for (int i = 0; i < xListArr.Count; i++)
                    RePopHorWidthPtName1(xListArr[i]);

                // The font is taken again from the first entry after the loop and falls back to
                // the default when gFonts doesn't know it.
                mCurFontName = xListArr[0].xID;
                if (!gFonts.CheckFontName(mCurFontName))
                    mCurFontName = "KX-Hor Width";

                string xCondt = xListArr[0].V6;

                // An empty V6 means the entry has no condition, so the box is unchecked; any other
                // value is shown as the condition.
                if (xCondt == "")
                {
                    chkHorWidthCondt.Checked = false;
                    txtHorWidthCondt.Text = "";
                }
                else
                {
                    chkHorWidthCondt.Checked = true;
                    txtHorWidthCondt.Text = xCondt;
                }

                lblFontHorWidth.Text = mCurFontName;

            }
            catch(Exception ex)
            {

            }
        }

        void RePopPersentSlopePtName(string Key)
        {
            try
            {
                mCurFontName = "KX-% Slope";
                lblFontSlope.Text = mCurFontName;
                RBPerSlope.Checked = true;
                // As in the horizontal width tab, the defaults stay when the key isn't six
                // characters long.
                if (Key.Length != 6)
                    return;

                // If no entry is found, reading V1 throws, and the tab keeps the defaults set
                // above.
                KXDwgDetails xDtls = DwgDetails.GetByTypeEntKey((int)mTypeNo, Key);

                xSelectPointFromTreeView(TVPerSlopePointNo1, xDtls.V1);   //Point No - 1
                xSelectPointFromTreeView(TVPerSlopePointNo2, xDtls.V2);   //Point No - 2
                
                // V10 equal to "1" turns the arrow on; any other value turns it off.
                if (xDtls.V10 == "1")
                    chkShowArrow.Checked = true;
                else
                    chkShowArrow.Checked = false;

                mCurFontName = xDtls.xID;
                if (!gFonts.CheckFontName(mCurFontName))
                    mCurFontName = "KX-% Slope";

                // V11 holds the condition, and empty means none.
                string xCondt = xDtls.V11;
                if (xCondt == "")
                {
                    chkSlopeCondt.Checked = false;
                    txtSlopeCondt.Text = "";
                }
                else
                {
                    chkSlopeCondt.Checked = true;
                    txtSlopeCondt.Text = xCondt;
                }
                lblFontSlope.Text = mCurFontName;

            }
            catch(Exception ex)
            {

            }
        }

        void RePopTrim()
        {
            try
            {
                int xKey = Convert.ToInt32(TV.SelectedNode.Name);
                // Keys with fewer than six digits are group nodes, so there is no single trim
                // entry to load.
                if (xKey.ToString().Length < 6)
                    return;
                KXDwgDetails xDetails = DwgDetails.GetListType(mTypeNo).Find(delegate (KXDwgDetails p) { return ((p.xItem == "Trim") && (p.EntKey == xKey)); });

                string xTmp = xDetails.V1;
                // The first four characters of V1 are dropped; the next three name the top-level
                // node and the whole remainder names its child. Example: a remainder of "101105"
                // selects node "101105" under "101".
                xTmp = xTmp.Substring(4);
                TVTrimLevelToTrim.SelectedNode = TVTrimLevelToTrim.Nodes[xTmp.Substring(0, 3)].Nodes[xTmp];

                // The cutting edge is found in its own tree from V2 with the same cut.
                xTmp = xDetails.V2;
                xTmp = xTmp.Substring(4);
                TVTrimCuttingEdge.SelectedNode = TVTrimCuttingEdge.Nodes[xTmp.Substring(0, 3)].Nodes[xTmp];

                // V3 equal to "1" selects High; any other value selects Low.
                if (xDetails.V3 == "1")
                    RBTrimHigh.Checked = true;
                else
                    RBTrimLow.Checked = true;

                string xTmp1 = xDetails.V4;
                txtTrimCondition.Text = xTmp1;
                // V4 is shown as the condition text even when it is "0"; "0" only leaves the check
                // box unchecked.
                if (xTmp1 == "0")
                    CHKTrimCondition.Checked = false;
                else
                    CHKTrimCondition.Checked = true;

                // V5 equal to "1" keeps the extension; any other value clears the box.
                if (xDetails.V5 == "1")
                    ChkTrimRetainExt.Checked = true;
                else
                    ChkTrimRetainExt.Checked = false;

            }
            catch(Exception ex)
            {

            }
        }

        void RePopSlopePtName(int Key)
        {
            try
            {
                // The default font and slope mode are set before the key check, so short keys
                // still reset the tab.
                mCurFontName = "KX-Side-Slope";
                lblFontSlope.Text = mCurFontName;
                RBSlope.Checked = true;
                // Keys below 104100, such as a three-digit group key, stop here with only the
                // defaults set.
                if (Key < 104100)
                    return;

                TVPerSlopePointNo1.CollapseAll();
                TVPerSlopePointNo2.CollapseAll();


                KXDwgDetails xDtls = DwgDetails.GetByTypeEntKey((int)mTypeNo, Key);

                // V9 picks the slope mode; a value that matches none of the four leaves the
                // default mode set above.
                if (xDtls.V9 == "KX-Side-Slope")
                    RBSlope.Checked = true;
                else if (xDtls.V9 == "SideSlope")
                {
                    RBSideSlope.Checked = true;

                    string xTmp = xDtls.V10;

                    // For SideSlope, V10 picks the side: "-1" left, "1" right, "0" any; any other
                    // value leaves the side buttons as they were.
                    if (xTmp == "-1")
                        RBSlopeLeft.Checked = true;
                    if (xTmp == "1")
                        RBSlopeRight.Checked = true;
                    if (xTmp == "0")
                        RBSlopeAny.Checked = true;

                }
                else if (xDtls.V9 == "Slope1InHor")
                {
                    RBSlope1inHor.Checked = true;
                }
                else if (xDtls.V9 == "SlopeDegrees")
                {
                    rbtDegrees.Checked = true;
                }



                // The stored font is used only if gFonts knows it; otherwise the default
                // side-slope font is kept.
                mCurFontName = xDtls.xID;
                if (!gFonts.CheckFontName(mCurFontName))
                    mCurFontName = "KX-Side-Slope";
                lblFontSlope.Text = mCurFontName;


                // The two slope points are selected in their trees from V1 and V2, which were
                // collapsed above.
                xSelectPointFromTreeView(TVPerSlopePointNo1, xDtls.V1);   //Point No - 1
                xSelectPointFromTreeView(TVPerSlopePointNo2, xDtls.V2);   //Point No - 2

                // V11 holds the condition; empty unchecks the box and clears the text.
                string xCondt = xDtls.V11;
                if (xCondt == "")
                {
                    chkSlopeCondt.Checked = false;
                    txtSlopeCondt.Text = "";
                }
                else
                {
                    chkSlopeCondt.Checked = true;
                    txtSlopeCondt.Text = xCondt;

                }
            }
            catch(Exception ex)
            {

            }
        }

    }
}
