/*
 * Keeps one static, process-wide list of KXCondition1 records and links it to WinForms controls.
 * Save checks the form with ValidationCondition, turns one or two condition parts into strings,
 * takes the next sequence number from GetNewSeqNo and appends the record. PopTV, PopTVWithDetails
 * and PopDGV sort the list by SeqNo and write it into tree or grid controls. MoveUp, MoveDown and
 * Delete read the selection from a tree filled by PopTVWithDetails, change the list and then
 * refill that tree. Most methods wrap their body in a catch that ignores the exception or returns
 * a default value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{

    public  class KXCondition1s
    {

        /// <summary>
        /// Shared by every method and every caller. PopDGV, PopTV, PopTVWithDetails and ReSeq
        /// replace this field with a new sorted list, so a list obtained earlier from GetList no
        /// longer sees later additions.
        /// </summary>
        static List<DrareRel.KXCondition1> mLst = new List<DrareRel.KXCondition1>();


        /// <summary>
        /// After this, GetNewSeqNo starts again at 101.
        /// </summary>
        public static void Clear( )
        {
            mLst.Clear();
        }
        /// <summary>
        /// Fills both lists with the three style strings. Save and ValidationCondition compare
        /// against these exact texts, so renaming one here changes which branch they take.
        /// </summary>
        public static void xPopStyles(ListBox lstStyle1, ListBox lstStyle2)
        {
            try
            {

                lstStyle1.Items.Clear();
                lstStyle1.Items.Add("Point");
                lstStyle1.Items.Add("Variable");
                lstStyle1.Items.Add("Existing");

                lstStyle2.Items.Clear();
                lstStyle2.Items.Add("Point");
                lstStyle2.Items.Add("Variable");
                lstStyle2.Items.Add("Existing");


            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Returns null when validation fails, when a Point name is not found, or on any exception.
        /// Otherwise it returns the new record, which has already been appended to the shared list.
        /// </summary>
        public static DrareRel.KXCondition1 Save(TextBox txtName, TreeView TVCondPt1, TreeView TVCondPt2,ListBox lstStyle1, ListBox lstStyle2, ListBox lstPVE1, ListBox lstPVE2, RadioButton RBC1True, RadioButton RBC2True, TextBox txtStyle1FromValue, TextBox txtStyle2FromValue, TextBox txtStyle1ToValue, TextBox txtStyle2ToValue, CheckBox   CHKDefineCondition, RadioButton RBOr)
        {
            try
            {

                if (!ValidationCondition(txtName, TVCondPt1, TVCondPt2, lstStyle1, lstStyle2, lstPVE1, lstPVE2, RBC1True, RBC2True, txtStyle1FromValue, txtStyle2FromValue, txtStyle1ToValue, txtStyle2ToValue, CHKDefineCondition, RBOr))
                {
                    return null;
                }

                // Nothing is stored until the record is added at the end, so a Point that fails
                // its check below does not use up this number.
                double xSeqNo = GetNewSeqNo();

                bool xReverse1IsTrue = false;
                if (RBC1True.Checked)
                {
                    xReverse1IsTrue = true;
                }

                bool xReverse2IsTrue = false;
                if (RBC2True.Checked)
                {
                    xReverse2IsTrue = true;
                }

                // "0" marks an unused second part. PopTVWithDetails tests xVar2 against "0" to
                // decide whether to show a second child line.
                string xStyle2 = "0";
                string xVariable1 = "0";
                string xVariable2 = "0";

                if (lstStyle1.Text == "Existing")
                {
                    xVariable1 = lstPVE1.Text;
                }
                else if (lstStyle1.Text == "Variable")
                {
                    // Variable and Point both take the text of the selected tree node. Only Point
                    // also checks that the name exists through KXBuildDefs.PointExists.
                    xVariable1 = TVCondPt1.SelectedNode.Text;
                }
                else if (lstStyle1.Text == "Point")
                {
                    xVariable1 = TVCondPt1.SelectedNode.Text;
                    if(!KXBuildDefs.PointExists(xVariable1, true))
                    {
                        MessageBox.Show("InValid Point");
                        return null;
                    }
                }

                // The second part is read only when the checkbox is ticked. Otherwise xStyle2 and
                // xVariable2 stay "0".
                if (CHKDefineCondition.Checked)
                {
                    xStyle2 = lstStyle2.Text;

                    if (lstStyle2.Text == "Existing")
                    {
                        xVariable2 = lstPVE2.Text;
                    }
                    else if (lstStyle2.Text == "Variable")
                    {
                        xVariable2 = TVCondPt2.SelectedNode.Text;
                    }
                    else if (lstStyle2.Text == "Point")
                    {
                        xVariable2 = TVCondPt2.SelectedNode.Text;
                        if (!KXBuildDefs.PointExists(xVariable2, true))
                        {
                            MessageBox.Show("InValid Point");
                            return null;
                        }
                    }
                }


                // Operator codes: "0" means no second part, "1" is AND and "2" is OR.
                // PopTVWithDetails shows OR only for "2" and AND for anything else.
                string xOperator = "0";

                if (CHKDefineCondition.Checked)
                {
                    if (RBOr.Checked)
                    {
                        xOperator = "2";
                    }
                    else
                    {
                        xOperator = "1";
                    }
                }

                // Non-Variable styles get the fixed range 0 to 999999999. Variable styles take the
                // textbox text as typed, which validation allows to be a number or a parameter
                // name.
                string xStyle2ToValue = "999999999";
                string xStyle2FromValue = "0";

                string xStyle1ToValue = "999999999";
                string xStyle1FromValue = "0";

                if (lstStyle1.Text == "Variable")
                {
                    xStyle1FromValue = txtStyle1FromValue.Text;
                    xStyle1ToValue = txtStyle1ToValue.Text;
                }

                if (lstStyle2.Text == "Variable" && CHKDefineCondition.Checked)
                {
                    xStyle2FromValue = txtStyle2FromValue.Text;
                    xStyle2ToValue = txtStyle2ToValue.Text;
                }


                // Arguments run from the second part back to the first. Style 1 is passed as the
                // raw list text, while style 2 is "0" when no second part is defined.
                DrareRel.KXCondition1 xLink = new DrareRel.KXCondition1(xStyle2ToValue, xStyle2FromValue, xStyle1ToValue, xStyle1FromValue, xOperator, xReverse2IsTrue, xVariable2, xStyle2, xReverse1IsTrue, xVariable1, lstStyle1.Text, txtName.Text, xSeqNo);


                mLst.Add(xLink);

                return xLink;

            }
            catch (Exception ex)
            {

            }

            return null;


        }


        /// <summary>
        /// Rebuilds the columns, sorts the list and writes one row per condition into the first
        /// four columns, leaving the fifth empty. The grid is then padded to at least ten rows: if
        /// it holds 3 rows, 7 blank rows are added.
        /// </summary>
        public static void PopDGV(DataGridView DGV)
        {
            try
            {
                SetConditionGrid(DGV);

                mLst = mLst.OrderBy(p => p.SeqNo).ToList();
                for (int i = 0; i < mLst.Count; i++)
                {
                    // Row i is filled right after it is added, which assumes the grid had no rows
                    // before the loop began.
                    DGV.Rows.Add(1);
                    DGV.Rows[i].Cells[0].Value = mLst[i].SeqNo;
                    DGV.Rows[i].Cells[1].Value = mLst[i].CondName;
                    DGV.Rows[i].Cells[2].Value = mLst[i].xVar1;
                    DGV.Rows[i].Cells[3].Value = mLst[i].xVar2;
                }


                int xRows = DGV.Rows.Count;
                if (xRows < 10)
                {
                    int xVal = 10 - xRows;
                    DGV.Rows.Add(xVal);
                }

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Runs its checks in order and stops at the first failure, showing one message and
        /// returning false.
        /// </summary>
        public static bool ValidationCondition(TextBox txtName, TreeView TVCondPt1, TreeView TVCondPt2, ListBox lstStyle1, ListBox lstStyle2, ListBox lstPVE1, ListBox lstPVE2, RadioButton RBC1True, RadioButton RBC2True, TextBox txtStyle1FromValue, TextBox txtStyle2FromValue, TextBox txtStyle1ToValue, TextBox txtStyle2ToValue, CheckBox CHKDefineCondition, RadioButton RBOr)
        {
            try
            {

                List<string> xList = KXParameters.GetList().Select(p => p.ParaName).ToList();

                if (txtName.Text == "")
                {
                    MessageBox.Show("Enter Name Of Condition");
                    return false;
                }

                // Names must be unique under exact, case-sensitive comparison: "Cond1" and "cond1"
                // may both exist.
                for (int i = 0; i < mLst.Count; i++)
                {

                    if (mLst[i].CondName == txtName.Text)
                    {
                        MessageBox.Show("Condition With This Name Already Exist");
                        return false;
                    }
                }


                if(lstStyle1.SelectedIndex== -1)
                {
                    MessageBox.Show("Select Style For Condition");
                    return false;
                }

                if (lstStyle1.Text == "Existing" &&  lstPVE1.SelectedIndex== -1)
                {
                    MessageBox.Show("Select Existing Condition For Style 1");
                    return false;
                }

                if (lstStyle1.Text == "Point" && TVCondPt1.SelectedNode == null)
                {
                    MessageBox.Show("Select Point For Style 1");
                    return false;
                }

                if (lstStyle1.Text == "Variable" )
                {
                    if(TVCondPt1.SelectedNode== null)
                    {
                        MessageBox.Show("Select Parameter For Style 1");
                        return false;
                    }

                    double xValue1;
                    // Each bound passes if it parses as a double, such as "12.5", or else if
                    // KXParameters.Exists accepts the text as a parameter name.
                    if (!double.TryParse(txtStyle1FromValue.Text,out xValue1) && !KXParameters.Exists(txtStyle1FromValue.Text))
                    {
                        MessageBox.Show("From Value Must Be Numeric Or Parameter");
                        return false;
                    }
                    if (!double.TryParse(txtStyle1ToValue.Text, out xValue1) && !KXParameters.Exists(txtStyle1ToValue.Text))
                    {
                        MessageBox.Show("To Value Must Be Numeric Or Parameter");
                        return false;
                    }

                }

                // The second part is checked only when the checkbox is ticked, matching what Save
                // reads.
                if (CHKDefineCondition.Checked)
                {

                    if (lstStyle2.SelectedIndex == -1)
                    {
                        MessageBox.Show("Select Style For Condition 2");
                        return false;
                    }

                    if (lstStyle2.Text == "Existing" && lstPVE2.SelectedIndex == -1)
                    {
                        MessageBox.Show("Select Existing Condition For Style 2");
                        return false;
                    }

                    if (lstStyle2.Text == "Point" && TVCondPt2.SelectedNode == null)
                    {
                        MessageBox.Show("Select Point For Style 2");
                        return false;
                    }

                    if (lstStyle2.Text == "Variable"  )
                    {

                        if (TVCondPt2.SelectedNode == null)
                        {
                            MessageBox.Show("Select Parameter For Style 2");
                            return false;
                        }

                        double xValue1;
                        if (!double.TryParse(txtStyle2FromValue.Text, out xValue1) && !KXParameters.Exists(txtStyle2FromValue.Text))
                        {
                            MessageBox.Show("From Value Must Be Numeric Or Parameter");
                            return false;
                        }
                        if (!double.TryParse(txtStyle2ToValue.Text, out xValue1) && !KXParameters.Exists(txtStyle2ToValue.Text))
                        {
                            MessageBox.Show("To Value Must Be Numeric Or Parameter");
                            return false;
                        }


                    }

                }


                return true;

            }
            catch (Exception ex)
            {
                // Any exception counts as invalid, so Save then returns null.
                return false;
            }
        }

        /// <summary>
        /// Clears and recreates five text columns; the fifth has no header. Sorting is turned off
        /// so rows stay in the SeqNo order that PopDGV writes.
        /// </summary>
        public static void SetConditionGrid(DataGridView DGV)
        {
            try
            {
                DGV.Columns.Clear();
                DataGridViewTextBoxColumn cSeqNo = new DataGridViewTextBoxColumn();

                cSeqNo.HeaderText = "Seq no"; 
                cSeqNo.Width = 184;
                cSeqNo.DisplayIndex = 0;
                DGV.Columns.Add(cSeqNo);

                DataGridViewTextBoxColumn cName = new DataGridViewTextBoxColumn();

                cName.HeaderText = "Condition Name"; 
                cName.Width = 184;
                cName.DisplayIndex = 1;
                DGV.Columns.Add(cName);

                DataGridViewTextBoxColumn cCond = new DataGridViewTextBoxColumn();

                cCond.HeaderText = "Parameter-1"; 
                cCond.Width = 184;
                cCond.DisplayIndex = 2;
                DGV.Columns.Add(cCond);

                DataGridViewTextBoxColumn cCond2 = new DataGridViewTextBoxColumn();

                cCond2.HeaderText = "Parameter-2";
                cCond2.Width = 185;
                cCond2.DisplayIndex = 3;
                DGV.Columns.Add(cCond2);


                DataGridViewTextBoxColumn cOperator = new DataGridViewTextBoxColumn();

                cOperator.HeaderText = "";
                cOperator.Width = 185;
                cOperator.DisplayIndex = 4;
                DGV.Columns.Add(cOperator);

                DGV.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                DGV.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                DGV.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                DGV.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                DGV.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Appends names without clearing the list first, in the current order of the shared list,
        /// which is sorted only if a sorting method ran since the last addition.
        /// </summary>
        public static void PopLst(ListBox lstPVE1)
        {


            for (int i = 0; i < mLst.Count; i++)
            {
                lstPVE1.Items.Add(mLst[i].CondName);
            }
        }

        /// <summary>
        /// Level 0 nodes are conditions and level 1 nodes are their detail lines, so a detail
        /// selection resolves to its parent. After the refill, the same position is selected again,
        /// or the last node if the removed one was last.
        /// </summary>
        public static void Delete(TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                string xName = "";

                int xSelIndex = -1;

                if (TV.SelectedNode.Level == 0)
                {
                    xName = TV.SelectedNode.Text;
                    xSelIndex = TV.SelectedNode.Index;
                }
                else if (TV.SelectedNode.Level == 1)
                {
                    xName = TV.SelectedNode.Parent.Text;
                    xSelIndex = TV.SelectedNode.Parent.Index;
                }

                // The dialog offers only Yes and No, so anything except No goes on to delete.
                if (MessageBox.Show("Delete condition " + xName + "; Are You Sure?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                // Removes every record with that name, not just the first.
                mLst.RemoveAll(p => p.CondName == xName);

                PopTVWithDetails(TV);

                if (TV.Nodes.Count == 0)
                {
                    return;
                }

                // Example: deleting the third of three conditions (index 2) leaves two nodes, so
                // index 1 is selected.
                if (xSelIndex == TV.Nodes.Count)
                {
                    xSelIndex = xSelIndex - 1;
                }

                TV.SelectedNode = TV.Nodes[xSelIndex];


            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Reads SeqNo from the node Name, which PopTVWithDetails builds as "X" plus SeqNo.
        /// Substring(1) drops the "X". Trees filled by PopTV use condition names as keys instead.
        /// </summary>
        public static void MoveUp(TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                string xSeqNo = "";
                if (TV.SelectedNode.Level == 0)
                {
                    xSeqNo = TV.SelectedNode.Name.Substring(1);
                }

                if (TV.SelectedNode.Level == 1)
                {
                    xSeqNo = TV.SelectedNode.Parent.Name.Substring(1);
                }

                int xIndex = mLst.FindIndex(p => p.SeqNo == Convert.ToDouble(xSeqNo));

                // Covers both a missing entry (-1) and the first entry (0).
                if (xIndex < 1)
                {
                    return;
                }

                // Swaps the two sequence numbers. Example: with 101, 102, 103, moving 103 up gives
                // it 102 and gives the old 102 the value 103. The refill re-sorts, so the moved
                // node ends up at index 1.
                double xTemp = mLst[xIndex].SeqNo;
                mLst[xIndex].SeqNo = mLst[xIndex - 1].SeqNo;
                mLst[xIndex - 1].SeqNo = xTemp;

                PopTVWithDetails(TV);
                TV.SelectedNode = TV.Nodes[xIndex - 1];
                TV.SelectedNode.Expand();


            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Keeps the current order and renumbers from 101 upward: 101, 104, 110 become 101, 102,
        /// 103. This closes gaps left by Delete.
        /// </summary>
        public static void ReSeq()
        {
            try
            {
                mLst = mLst.OrderBy(p => p.SeqNo).ToList();
                for (int i = 0; i < mLst.Count; i++)
                {
                    mLst[i].SeqNo = 101 + i;
                }

            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Returns 101 for an empty list, otherwise the highest number plus one: with 101 and 105
        /// present it returns 106.
        /// </summary>
        public static double GetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return 101;
                }

                return mLst.Max(p => p.SeqNo) + 1;

            }
            catch (Exception ex)
            {
                return 101;
            }
        }

        /// <summary>
        /// Mirror of MoveUp: returns when the entry is not found or is already last, otherwise
        /// swaps with the next entry and selects index xIndex + 1 after the refill.
        /// </summary>
        public static void MoveDown(TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                string xSeqNo = "";
                if (TV.SelectedNode.Level == 0)
                {
                    xSeqNo = TV.SelectedNode.Name.Substring(1);
                }

                if (TV.SelectedNode.Level == 1)
                {
                    xSeqNo = TV.SelectedNode.Parent.Name.Substring(1);
                }

                int xIndex = mLst.FindIndex(p => p.SeqNo == Convert.ToDouble(xSeqNo));

                if (xIndex < 0)
                {
                    return;
                }

                if (xIndex == mLst.Count - 1)
                {
                    return;
                }

                double xTemp = mLst[xIndex].SeqNo;
                mLst[xIndex].SeqNo = mLst[xIndex + 1].SeqNo;
                mLst[xIndex + 1].SeqNo = xTemp;


                PopTVWithDetails(TV);
                TV.SelectedNode = TV.Nodes[xIndex + 1];
                TV.SelectedNode.Expand();
            }
            catch (Exception ex)
            {
            }

        }


        /// <summary>
        /// Returns the first exact, case-sensitive name match, or null if there is none.
        /// </summary>
        public static DrareRel.KXCondition1 GetByName(string xName)
        {
            try
            {
                return mLst.Find(p => p.CondName == xName);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the stored list itself, so changes a caller makes alter the stored conditions
        /// until a sorting method replaces the field.
        /// </summary>
        public static List<DrareRel.KXCondition1> GetList()
        {
            try
            {
                return mLst;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Matches by exact double equality, the same test MoveUp and MoveDown use.
        /// </summary>
        public static DrareRel.KXCondition1 GetBySeqNo(double SeqNo)
        {
            try
            {
                return mLst.Find(p => p.SeqNo == SeqNo);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Node keys and texts are both the condition name, so MoveUp and MoveDown cannot read a
        /// SeqNo from a tree filled here.
        /// </summary>
        public static void PopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();

                mLst = mLst.OrderBy(p => p.SeqNo).ToList();

                for (int i = 0; i < mLst.Count; i++)
                {
                    TV.Nodes.Add(mLst[i].CondName, mLst[i].CondName);
                }

            }
            catch (Exception ex)
            {
            }
        }

        public static void PopTVWithDetails(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();

                mLst = mLst.OrderBy(p => p.SeqNo).ToList();

                for (int i = 0; i < mLst.Count; i++)
                {
                    // The "X" plus SeqNo key is what MoveUp and MoveDown parse back. Its position
                    // equals the list index because the list was just sorted.
                    TreeNode xNode = TV.Nodes.Add("X"+mLst[i].SeqNo.ToString(), mLst[i].CondName);
                    // The first child always shows style 1 and its value. A second child appears
                    // only when xVar2 is not the "0" marker.
                    xNode.Nodes.Add( mLst[i].xVar1, mLst[i].xStyle1 + " : " + mLst[i].xVar1);

                    if (mLst[i].xVar2 != "0")
                    {
                        string xOp = "AND";
                        if (mLst[i].xOperator.Trim() == "2")
                        {
                            xOp = "OR";
                        }
                        xNode.Nodes.Add( mLst[i].xVar2, xOp + " : " + mLst[i].xStyle2 + " : " + mLst[i].xVar2);

                    }

                }

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// With xClr true the list is replaced, otherwise entries are appended. Unlike Save, names
        /// are not checked for duplicates and no sequence numbers are assigned.
        /// </summary>
        public static void AddRange(List<DrareRel.KXCondition1> xEntity, bool xClr = false)
        {
            try
            {
                if (xClr)
                {
                    mLst.Clear();
                }

                mLst.AddRange(xEntity);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Appends as given, with no validation and no new sequence number.
        /// </summary>
        public static void Add(DrareRel.KXCondition1 xEntity)
        {
            try
            {
                mLst.Add(xEntity);
            }
            catch (Exception ex)
            {
            }
        }

    }

    

}
