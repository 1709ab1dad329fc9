/*
 * A condition picker dialog that lets the user choose one condition name from three sources: a
 * list of defined conditions, a tree of variables grouped by number, and a tree of points. The
 * chosen text is written to CQBVar.KX.CondName and the form closes, while Cancel writes an empty
 * string. Selecting in one source clears the selection in the others, so Select - Exit normally
 * finds just one active source. On load the three sources are filled and the variable tree is
 * moved to the group of the current parameter flag.
 */
using DrareRel;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex
{
    public class frmKXSelCondition : Form
    {
        private IContainer components;
        private TreeView TVPoints;
        private Label lblPtCond;
        /// <summary>
        /// Variable tree whose node Name holds a group number as text, which the selection and
        /// double-click code parse.
        /// </summary>
        private TreeView TV;
        private ListBox lstConditions;
        private Button btnCancel;
        private Button btnSelectExit;
        private Label lblVariables;
        private Label lblConditions;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;

        public frmKXSelCondition() => this.InitializeComponent();

        /// <summary>
        /// Finds the parameter named by CQBVar.KX.ParameterFlag and expands its group, highlighting
        /// it in yellow for top-level groups. A missing key gives IndexOfKey -1, the indexer
        /// throws, and the empty catch lets the form open anyway.
        /// </summary>
        private void SelectParameterName(int GroupNo)
        {
            try
            {
                KXParameter byName = KXParameters.GetByName(CQBVar.KX.ParameterFlag);
                if (byName == null)
                    return;
                int xGroupIndex;
                if (byName.GroupNo < 999)
                {
                    xGroupIndex = this.TV.Nodes.IndexOfKey(Convert.ToString(byName.GroupNo));
                    this.TV.Nodes[xGroupIndex].Expand();
                    this.TV.SelectedNode = this.TV.Nodes[xGroupIndex];
                    this.TV.Nodes[xGroupIndex].BackColor = Color.Yellow;
                }
                else
                {
                    // Group numbers above 998 live under a parent keyed by their first three
                    // digits; for example, 1204 expands node "120".
                    xGroupIndex = this.TV.Nodes.IndexOfKey(Convert.ToString(byName.GroupNo).Substring(0, 3));
                    this.TV.Nodes[xGroupIndex].Expand();
                    this.TV.Nodes[xGroupIndex].Nodes.IndexOfKey(Convert.ToString(byName.GroupNo));
                    this.TV.SelectedNode = this.TV.Nodes[xGroupIndex];
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Close does not leave the method, so the list, variable tree and point tree are checked
        /// in that order. A later valid source would overwrite CondName.
        /// </summary>
        private void btnSelectExit_Click(object sender, EventArgs e)
        {
           
            try
            {
                if (this.lstConditions.SelectedIndex != -1)
                {
                    CQBVar.KX.CondName = this.lstConditions.Text;
                    this.Close();
                }
                // A variable-tree node counts only if KXParameters.Exists6 accepts its text.
                if (this.TV.SelectedNode != null && KXParameters.Exists6(this.TV.SelectedNode.Text))
                {
                    CQBVar.KX.CondName = this.TV.SelectedNode.Text;
                    this.Close();
                }
                if (this.TVPoints.SelectedNode == null || !KXBuildDefs.PointExists(this.TVPoints.SelectedNode.Text, true))
                    return;
                CQBVar.KX.CondName = this.TVPoints.SelectedNode.Text;
                this.Close();
            }
            catch (Exception ex)
            {
            }
        }

        private void lstConditions_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lstConditions.SelectedIndex == -1)
                return;
            CQBVar.KX.CondName = this.lstConditions.Text;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the name means an earlier choice is not kept after cancelling.
                CQBVar.KX.CondName = "";
                this.Close();
            }
            catch
            {
            }
        }

        private void lstConditions_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.TVPoints.SelectedNode = null;
                this.TV.SelectedNode = null;
            }
            catch (Exception ex)
            {
            }
        }

        private void frmKXSelectCondition_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Escape)
                    return;
                this.Close();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Keeps this tree the only active source and saves the chosen node's Name in the user
        /// registry for the next load.
        /// </summary>
        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                this.lstConditions.SelectedIndex = -1;
                this.TVPoints.SelectedNode = null;
                Application.UserAppDataRegistry.SetValue("SelectCondVariGroupNo", (object)this.TV.SelectedNode.Name);
                Convert.ToInt32(this.TV.SelectedNode.Name);
            }
            catch (Exception ex)
            {
            }
        }

        private void TV_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Names up to 999 are group nodes and are ignored. A non-numeric name throws and
                // is swallowed.
                if (Convert.ToInt32(this.TV.SelectedNode.Name) <= 999)
                    return;
                CQBVar.KX.CondName = this.TV.SelectedNode.Text;
                this.Close();
            }
            catch (Exception ex)
            {
            }
        }

        private void TVPoints_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                this.TV.SelectedNode = null;
                this.lstConditions.SelectedIndex = -1;
            }
            catch
            {
            }
        }

        private void frmKXSelCondition_Load(object sender, EventArgs e)
        {
            try
            {
                KXCondition1s.PopLst(this.lstConditions);
                KXParameters.xPopTV(this.TV, 0, false);
                KXBuildDefs.PopPointsTVAllTypes(this.TVPoints);
                // This runs last so the trees are already filled. If no group was saved, the
                // default "" makes Convert.ToInt32 throw, and only this step is skipped.
                this.SelectParameterName(Convert.ToInt32(Application.UserAppDataRegistry.GetValue("SelectCondVariGroupNo", (object)"")));
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Shared by both trees because they use OwnerDrawText, so all node text painting goes
        /// through BCFunctions.TVDrawNode.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                BCFunctions.TVDrawNode(sender, e);
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// splitContainer3 stacks the buttons below splitContainer1, which splits the conditions
        /// list from splitContainer2 (variables beside points). Enter triggers Select - Exit
        /// through AcceptButton, and Esc triggers Cancel through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmKXSelCondition));
            this.TVPoints = new TreeView();
            this.lblPtCond = new Label();
            this.TV = new TreeView();
            this.lstConditions = new ListBox();
            this.btnCancel = new Button();
            this.btnSelectExit = new Button();
            this.lblVariables = new Label();
            this.lblConditions = new Label();
            this.splitContainer1 = new SplitContainer();
            this.splitContainer2 = new SplitContainer();
            this.splitContainer3 = new SplitContainer();
            ((ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)this.splitContainer2).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((ISupportInitialize)this.splitContainer3).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.SuspendLayout();
            this.TVPoints.Dock = DockStyle.Fill;
            this.TVPoints.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVPoints.Location = new Point(0, 32);
            this.TVPoints.Margin = new Padding(4, 3, 4, 3);
            this.TVPoints.Name = "TVPoints";
            this.TVPoints.Size = new Size(292, 344);
            this.TVPoints.TabIndex = 32;
            this.TVPoints.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVPoints.AfterSelect += new TreeViewEventHandler(this.TVPoints_AfterSelect);
            this.lblPtCond.BackColor = Color.White;
            this.lblPtCond.BorderStyle = BorderStyle.FixedSingle;
            this.lblPtCond.Dock = DockStyle.Top;
            this.lblPtCond.Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblPtCond.Location = new Point(0, 0);
            this.lblPtCond.Margin = new Padding(4, 0, 4, 0);
            this.lblPtCond.Name = "lblPtCond";
            this.lblPtCond.Padding = new Padding(6, 6, 6, 6);
            this.lblPtCond.Size = new Size(292, 32);
            this.lblPtCond.TabIndex = 31;
            this.lblPtCond.Text = "Point As Condition";
            this.lblPtCond.TextAlign = ContentAlignment.MiddleCenter;
            this.TV.Dock = DockStyle.Fill;
            this.TV.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TV.Location = new Point(0, 32);
            this.TV.Margin = new Padding(4, 3, 4, 3);
            this.TV.Name = "TV";
            this.TV.Size = new Size(235, 344);
            this.TV.TabIndex = 30;
            this.TV.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TV.AfterSelect += new TreeViewEventHandler(this.TV_AfterSelect);
            this.TV.MouseDoubleClick += new MouseEventHandler(this.TV_MouseDoubleClick);
            this.lstConditions.Dock = DockStyle.Fill;
            this.lstConditions.FormattingEnabled = true;
            this.lstConditions.ItemHeight = 15;
            this.lstConditions.Location = new Point(0, 32);
            this.lstConditions.Margin = new Padding(4, 3, 4, 3);
            this.lstConditions.Name = "lstConditions";
            this.lstConditions.Size = new Size(266, 344);
            this.lstConditions.TabIndex = 29;
            this.lstConditions.MouseClick += new MouseEventHandler(this.lstConditions_MouseClick);
            this.lstConditions.MouseDoubleClick += new MouseEventHandler(this.lstConditions_MouseDoubleClick);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnCancel.Location = new Point(134, 9);
            this.btnCancel.Margin = new Padding(4, 3, 4, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(114, 35);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnSelectExit.Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnSelectExit.Location = new Point(13, 9);
            this.btnSelectExit.Margin = new Padding(4, 3, 4, 3);
            this.btnSelectExit.Name = "btnSelectExit";
            this.btnSelectExit.Size = new Size(114, 35);
            this.btnSelectExit.TabIndex = 27;
            this.btnSelectExit.Text = "Select - Exit";
            this.btnSelectExit.UseVisualStyleBackColor = true;
            this.btnSelectExit.Click += new EventHandler(this.btnSelectExit_Click);
            this.lblVariables.BackColor = Color.White;
            this.lblVariables.BorderStyle = BorderStyle.FixedSingle;
            this.lblVariables.Dock = DockStyle.Top;
            this.lblVariables.Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblVariables.Location = new Point(0, 0);
            this.lblVariables.Margin = new Padding(4, 0, 4, 0);
            this.lblVariables.Name = "lblVariables";
            this.lblVariables.Padding = new Padding(6, 6, 6, 6);
            this.lblVariables.Size = new Size(235, 32);
            this.lblVariables.TabIndex = 26;
            this.lblVariables.Text = "Variable As Condition";
            this.lblVariables.TextAlign = ContentAlignment.MiddleCenter;
            this.lblConditions.BackColor = Color.White;
            this.lblConditions.BorderStyle = BorderStyle.FixedSingle;
            this.lblConditions.Dock = DockStyle.Top;
            this.lblConditions.Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblConditions.Location = new Point(0, 0);
            this.lblConditions.Margin = new Padding(4, 0, 4, 0);
            this.lblConditions.Name = "lblConditions";
            this.lblConditions.Padding = new Padding(6, 6, 6, 6);
            this.lblConditions.Size = new Size(266, 32);
            this.lblConditions.TabIndex = 25;
            this.lblConditions.Text = "Defined Conditions";
            this.lblConditions.TextAlign = ContentAlignment.MiddleCenter;
            this.splitContainer1.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Margin = new Padding(4, 3, 4, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.lstConditions);
            this.splitContainer1.Panel1.Controls.Add(this.lblConditions);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new Size(809, 378);
            this.splitContainer1.SplitterDistance = 268;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 33;
            this.splitContainer2.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Margin = new Padding(4, 3, 4, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.TV);
            this.splitContainer2.Panel1.Controls.Add(this.lblVariables);
            this.splitContainer2.Panel2.Controls.Add(this.TVPoints);
            this.splitContainer2.Panel2.Controls.Add(this.lblPtCond);
            this.splitContainer2.Size = new Size(536, 378);
            this.splitContainer2.SplitterDistance = 237;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer3.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer3.Dock = DockStyle.Fill;
            this.splitContainer3.Location = new Point(6, 6);
            this.splitContainer3.Margin = new Padding(4, 3, 4, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer1);
            this.splitContainer3.Panel2.Controls.Add(this.btnCancel);
            this.splitContainer3.Panel2.Controls.Add(this.btnSelectExit);
            this.splitContainer3.Size = new Size(809, 436);
            this.splitContainer3.SplitterDistance = 378;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 34;
            this.AcceptButton = this.btnSelectExit;
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(821, 448);
            this.Controls.Add(this.splitContainer3);
            this.Margin = new Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKXSelCondition";
            this.Padding = new Padding(6, 6, 6, 6);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Select Condition";
            this.Load += new EventHandler(this.frmKXSelCondition_Load);
            this.KeyDown += new KeyEventHandler(this.frmKXSelectCondition_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer2).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer3).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
