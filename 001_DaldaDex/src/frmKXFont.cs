/*
 * A Windows Forms dialog for browsing, editing, saving, deleting and choosing a text-style record
 * kept by gFonts. Load fills the tree and combo boxes from gFonts and selects the node for the
 * record named by the constructor argument; selecting a node copies that record's fields into the
 * editors. Save passes the controls to gFonts.xSave and also writes the entered values to the
 * per-user application registry. Select & Exit publishes the chosen record through CQBVar.Misc and
 * sets FontUpdateStatus, which Load clears first, so a caller can tell whether a choice was made.
 */
using System;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex;

public class frmKXFont : Form
    {
        /// <summary>
        /// ARGB color from the color dialog or from the selected record, passed to xSave and stored
        /// in the registry; it is static, so the value carries over to later instances of the form,
        /// and stays -1 until first set.
        /// </summary>
        private static int mColorIndex = -1;
        /// <summary>
        /// Static record name used by Load to preselect a node; the constructor always overwrites
        /// it.
        /// </summary>
        private static string mName = "KX-General";

        private System.ComponentModel.IContainer components;
        private Button btnExit;
        private TextBox txtName;
        private Label lblName;
        private Button btnDelete;
        private TextBox txtSeprator;
        private Label lblSeperator;
        private Button btnSelectExit;
        private Button btnOk;
        private ComboBox CmbPrecision;
        private ComboBox CmbVerAln;
        private ComboBox CmbHorAln;
        private TextBox txtdY;
        private TextBox txtdX;
        private TextBox txtSuffix;
        private TextBox txtPrefix;
        private TextBox txtLayer;
        private TextBox txtColor;
        private TextBox txtOritentation;
        private TextBox txtSize;
        private Label lblSuffix;
        private Label lblPerfix;
        private Label lblLayer;
        private Label lblColor;
        private Label lblPrecision;
        private Label lblVer;
        private Label lblHor;
        private Label lbldy;
        private Label lbldx;
        private Label lblOri;
        private Label lblSize;
        private TreeView TV;
        private SplitContainer splitContainer1;

        /// <summary>
        /// xName may be a name or a numeric ID: if it parses as a double it is looked up by ID,
        /// using id.ToString() so "05" is looked up as "5", and replaced by the record's name when
        /// found; otherwise it is kept as given.
        /// </summary>
        public  frmKXFont(string xName)
        {
            InitializeComponent();
            mName = xName;
            if (double.TryParse(xName , out double id))
                if (gFonts.GetByID(id.ToString(), out gFont font ))
                    mName = font.xName;
        }

        private void frmKXFont_Load(object sender, EventArgs e)
        {
            try
            {
                // Cleared here so that only a later Select & Exit can report a choice back.
                CQBVar.Misc.FontUpdateStatus = false;
                gFonts.PopTV(TV);
                gFonts.PopPrecision(CmbPrecision);
                gFonts.PopTextAlignment(CmbHorAln , CmbVerAln);

                // SelectedIndex = 0 throws on an empty list; the catch below then swallows it and
                // the preselection step is skipped.
                CmbPrecision.SelectedIndex = 0;
                CmbHorAln.SelectedIndex = 0;
                CmbVerAln.SelectedIndex = 0;
                
                // Without a matching record the tree is left unselected; setting SelectedNode
                // raises TV_AfterSelect, which fills the editors.
                if (!gFonts.GetByName(mName, out gFont font1)) return;
                TV.SelectedNode = TV.Nodes[font1.xNo];
            }
            catch (Exception)
            {
            }
        }

        private  void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                string mPrecision = CmbPrecision.Text;
                string hor = CmbHorAln.Text;
                string ver = CmbVerAln.Text;
                gFonts.xSave(TV, txtName, txtSize, txtOritentation, txtdX, txtdY, txtLayer, txtPrefix, txtSuffix, txtSeprator, CmbPrecision, CmbHorAln, CmbVerAln, mColorIndex);

                // Each value is written as a string except FontColorIndex, which is written as an
                // int.
                Application.UserAppDataRegistry.SetValue("FontTextSize", txtSize.Text);
                Application.UserAppDataRegistry.SetValue("FontOritentation", txtOritentation.Text);
                Application.UserAppDataRegistry.SetValue("FontdX", txtdX.Text);
                Application.UserAppDataRegistry.SetValue("FontdY", txtdY.Text);
                Application.UserAppDataRegistry.SetValue("FontPrecision", mPrecision);
                Application.UserAppDataRegistry.SetValue("FontHorAln", hor);
                Application.UserAppDataRegistry.SetValue("FontVerAln", ver);
                Application.UserAppDataRegistry.SetValue("FontColorIndex", mColorIndex);
                Application.UserAppDataRegistry.SetValue("FontLayer", txtLayer.Text);
                Application.UserAppDataRegistry.SetValue("FontPrefix", txtPrefix.Text);
                Application.UserAppDataRegistry.SetValue("FontSuffix", txtSuffix.Text);
            }
            catch (Exception ex)
            {
                // A failure stops the remaining registry writes, and only its message is shown.
                MessageBox.Show(ex.Message, "CalQuan");
            }
        }

        private void txtColor_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                ColorDialog CD = new ColorDialog();
                if (CD.ShowDialog() != DialogResult.OK) return;
                // ToArgb packs alpha, red, green and blue into one int; opaque red, for example,
                // gives 0xFFFF0000, which is -65536.
                mColorIndex = CD.Color.ToArgb();
                txtColor.BackColor = CD.Color;
            }
            catch (Exception)
            {
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // With no node selected this throws and is swallowed, so nothing is deleted; the
                // tree is rebuilt so a deleted node disappears.
                gFonts.xDelete(TV.SelectedNode.Name) ;
                gFonts.PopTV(TV);
            }
            catch (Exception)
            {
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception)
            {
            }
        }

        private void lstNames_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                EventArgs EA = new EventArgs();
                btnSelectExit_Click(sender, EA);
            }
            catch (Exception)
            {
            }
        }

        private void btnSelectExit_Click(object sender, EventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    MessageBox.Show("Please Select Font." , "CalQuan");
                    return;
                }
                // Looks up by the node's Name as an ID, whereas TV_AfterSelect looks up by the
                // node's Text.
                gFont font1 = gFonts.GetByID(TV.SelectedNode.Name);
                if(font1 == null)
                {
                    MessageBox.Show("InValid Font.");
                    return ;
                }
                CQBVar.Misc.FontName = font1.xName;
                CQBVar.Misc.FontID = font1.xNo;
                // Set after name and ID so a reader that sees true also finds both values filled.
                CQBVar.Misc.FontUpdateStatus = true;
                Close();
            }
            catch (Exception)
            {
            }
        }

        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null) return;
                // When no record matches the node text, the editors keep their previous values.
                if (!gFonts.GetByName(TV.SelectedNode.Text, out gFont font1))
                    return  ;
                txtName.Text = font1.xName;
                txtSize.Text = Convert.ToString(font1.Size);
                txtOritentation.Text = Convert.ToString(font1.Oritentation);
                CmbHorAln.Text = font1.HorAln;
                CmbVerAln.Text = font1.VerAln;
                CmbPrecision.Text = font1.Precision;
                txtdX.Text = Convert.ToString(font1.dX);
                txtdY.Text = Convert.ToString(font1.dY);
                txtPrefix.Text = font1.Prefix;
                txtSuffix.Text = font1.Suffix;
                txtLayer.Text = font1.Layer ;
                // Keeps the pending color in step with the record, so Save without a new color
                // pick keeps the record's color.
                mColorIndex = font1.Color;
                txtColor.BackColor = System.Drawing.Color.FromArgb(font1.Color);
                txtSeprator.Text = font1.Seprator;
            }
            catch (Exception)
            {
            }
        }

        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // The tree uses OwnerDrawText, so its text is drawn by this shared helper.
            BCFunctions.TVDrawNode (sender, e);
        }

        private void frmKXFont_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Runs on every close path; errors are ignored so they cannot block the close.
                KXFunctions.xSaveSettings(); 
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enter triggers Select &amp; Exit through AcceptButton and Escape triggers Exit through
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKXFont));
            this.btnExit = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.txtSeprator = new System.Windows.Forms.TextBox();
            this.lblSeperator = new System.Windows.Forms.Label();
            this.btnSelectExit = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.CmbPrecision = new System.Windows.Forms.ComboBox();
            this.CmbVerAln = new System.Windows.Forms.ComboBox();
            this.CmbHorAln = new System.Windows.Forms.ComboBox();
            this.txtdY = new System.Windows.Forms.TextBox();
            this.txtdX = new System.Windows.Forms.TextBox();
            this.txtSuffix = new System.Windows.Forms.TextBox();
            this.txtPrefix = new System.Windows.Forms.TextBox();
            this.txtLayer = new System.Windows.Forms.TextBox();
            this.txtColor = new System.Windows.Forms.TextBox();
            this.txtOritentation = new System.Windows.Forms.TextBox();
            this.txtSize = new System.Windows.Forms.TextBox();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.lblPerfix = new System.Windows.Forms.Label();
            this.lblLayer = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.lblPrecision = new System.Windows.Forms.Label();
            this.lblVer = new System.Windows.Forms.Label();
            this.lblHor = new System.Windows.Forms.Label();
            this.lbldy = new System.Windows.Forms.Label();
            this.lbldx = new System.Windows.Forms.Label();
            this.lblOri = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.TV = new System.Windows.Forms.TreeView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(260, 257);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(114, 35);
            this.btnExit.TabIndex = 64;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(108, 18);
            this.txtName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(265, 23);
            this.txtName.TabIndex = 44;
            this.txtName.Text = "KX-General";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(23, 18);
            this.lblName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(82, 23);
            this.lblName.TabIndex = 63;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(260, 182);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(114, 35);
            this.btnDelete.TabIndex = 62;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtSeprator
            // 
            this.txtSeprator.Location = new System.Drawing.Point(108, 272);
            this.txtSeprator.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtSeprator.Name = "txtSeprator";
            this.txtSeprator.Size = new System.Drawing.Size(58, 23);
            this.txtSeprator.TabIndex = 60;
            this.txtSeprator.Text = "-";
            // 
            // lblSeperator
            // 
            this.lblSeperator.Location = new System.Drawing.Point(23, 272);
            this.lblSeperator.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSeperator.Name = "lblSeperator";
            this.lblSeperator.Size = new System.Drawing.Size(82, 23);
            this.lblSeperator.TabIndex = 59;
            this.lblSeperator.Text = "Separator";
            this.lblSeperator.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSelectExit
            // 
            this.btnSelectExit.Location = new System.Drawing.Point(260, 220);
            this.btnSelectExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSelectExit.Name = "btnSelectExit";
            this.btnSelectExit.Size = new System.Drawing.Size(114, 35);
            this.btnSelectExit.TabIndex = 57;
            this.btnSelectExit.Text = "Select && Exit";
            this.btnSelectExit.UseVisualStyleBackColor = true;
            this.btnSelectExit.Click += new System.EventHandler(this.btnSelectExit_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(260, 145);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(114, 35);
            this.btnOk.TabIndex = 56;
            this.btnOk.Text = "Save";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // CmbPrecision
            // 
            this.CmbPrecision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPrecision.FormattingEnabled = true;
            this.CmbPrecision.Location = new System.Drawing.Point(260, 103);
            this.CmbPrecision.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbPrecision.Name = "CmbPrecision";
            this.CmbPrecision.Size = new System.Drawing.Size(114, 23);
            this.CmbPrecision.TabIndex = 55;
            // 
            // CmbVerAln
            // 
            this.CmbVerAln.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbVerAln.FormattingEnabled = true;
            this.CmbVerAln.Location = new System.Drawing.Point(260, 75);
            this.CmbVerAln.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbVerAln.Name = "CmbVerAln";
            this.CmbVerAln.Size = new System.Drawing.Size(114, 23);
            this.CmbVerAln.TabIndex = 54;
            // 
            // CmbHorAln
            // 
            this.CmbHorAln.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbHorAln.FormattingEnabled = true;
            this.CmbHorAln.Location = new System.Drawing.Point(260, 47);
            this.CmbHorAln.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbHorAln.Name = "CmbHorAln";
            this.CmbHorAln.Size = new System.Drawing.Size(114, 23);
            this.CmbHorAln.TabIndex = 53;
            // 
            // txtdY
            // 
            this.txtdY.Location = new System.Drawing.Point(108, 187);
            this.txtdY.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtdY.Name = "txtdY";
            this.txtdY.Size = new System.Drawing.Size(58, 23);
            this.txtdY.TabIndex = 52;
            this.txtdY.Text = "0";
            // 
            // txtdX
            // 
            this.txtdX.Location = new System.Drawing.Point(108, 159);
            this.txtdX.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtdX.Name = "txtdX";
            this.txtdX.Size = new System.Drawing.Size(58, 23);
            this.txtdX.TabIndex = 51;
            this.txtdX.Text = "0";
            // 
            // txtSuffix
            // 
            this.txtSuffix.Location = new System.Drawing.Point(108, 243);
            this.txtSuffix.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Size = new System.Drawing.Size(58, 23);
            this.txtSuffix.TabIndex = 50;
            this.txtSuffix.Text = "-";
            // 
            // txtPrefix
            // 
            this.txtPrefix.Location = new System.Drawing.Point(108, 216);
            this.txtPrefix.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Size = new System.Drawing.Size(58, 23);
            this.txtPrefix.TabIndex = 49;
            this.txtPrefix.Text = "-";
            // 
            // txtLayer
            // 
            this.txtLayer.Location = new System.Drawing.Point(108, 132);
            this.txtLayer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtLayer.Name = "txtLayer";
            this.txtLayer.Size = new System.Drawing.Size(58, 23);
            this.txtLayer.TabIndex = 48;
            this.txtLayer.Text = "-";
            // 
            // txtColor
            // 
            this.txtColor.Location = new System.Drawing.Point(108, 103);
            this.txtColor.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtColor.Name = "txtColor";
            this.txtColor.Size = new System.Drawing.Size(58, 23);
            this.txtColor.TabIndex = 47;
            this.txtColor.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtColor_MouseDoubleClick);
            // 
            // txtOritentation
            // 
            this.txtOritentation.Location = new System.Drawing.Point(108, 75);
            this.txtOritentation.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtOritentation.Name = "txtOritentation";
            this.txtOritentation.Size = new System.Drawing.Size(58, 23);
            this.txtOritentation.TabIndex = 46;
            this.txtOritentation.Text = "0";
            // 
            // txtSize
            // 
            this.txtSize.Location = new System.Drawing.Point(108, 47);
            this.txtSize.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtSize.Name = "txtSize";
            this.txtSize.Size = new System.Drawing.Size(58, 23);
            this.txtSize.TabIndex = 45;
            this.txtSize.Text = ".2";
            // 
            // lblSuffix
            // 
            this.lblSuffix.Location = new System.Drawing.Point(23, 243);
            this.lblSuffix.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Size = new System.Drawing.Size(82, 23);
            this.lblSuffix.TabIndex = 43;
            this.lblSuffix.Text = "Suffix";
            this.lblSuffix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPerfix
            // 
            this.lblPerfix.Location = new System.Drawing.Point(23, 216);
            this.lblPerfix.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPerfix.Name = "lblPerfix";
            this.lblPerfix.Size = new System.Drawing.Size(82, 23);
            this.lblPerfix.TabIndex = 42;
            this.lblPerfix.Text = "PreFix";
            this.lblPerfix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLayer
            // 
            this.lblLayer.Location = new System.Drawing.Point(23, 132);
            this.lblLayer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLayer.Name = "lblLayer";
            this.lblLayer.Size = new System.Drawing.Size(82, 23);
            this.lblLayer.TabIndex = 41;
            this.lblLayer.Text = "Layer";
            this.lblLayer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblColor
            // 
            this.lblColor.Location = new System.Drawing.Point(23, 103);
            this.lblColor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(82, 23);
            this.lblColor.TabIndex = 40;
            this.lblColor.Text = "Color";
            this.lblColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPrecision
            // 
            this.lblPrecision.Location = new System.Drawing.Point(175, 103);
            this.lblPrecision.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrecision.Name = "lblPrecision";
            this.lblPrecision.Size = new System.Drawing.Size(82, 17);
            this.lblPrecision.TabIndex = 39;
            this.lblPrecision.Text = "Precision";
            this.lblPrecision.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVer
            // 
            this.lblVer.Location = new System.Drawing.Point(175, 75);
            this.lblVer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVer.Name = "lblVer";
            this.lblVer.Size = new System.Drawing.Size(82, 17);
            this.lblVer.TabIndex = 38;
            this.lblVer.Text = "Ver Aln";
            this.lblVer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHor
            // 
            this.lblHor.Location = new System.Drawing.Point(175, 47);
            this.lblHor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHor.Name = "lblHor";
            this.lblHor.Size = new System.Drawing.Size(82, 17);
            this.lblHor.TabIndex = 37;
            this.lblHor.Text = "Hor Aln";
            this.lblHor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbldy
            // 
            this.lbldy.Location = new System.Drawing.Point(23, 187);
            this.lbldy.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldy.Name = "lbldy";
            this.lbldy.Size = new System.Drawing.Size(82, 23);
            this.lbldy.TabIndex = 36;
            this.lbldy.Text = "dY";
            this.lbldy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbldx
            // 
            this.lbldx.Location = new System.Drawing.Point(23, 159);
            this.lbldx.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldx.Name = "lbldx";
            this.lbldx.Size = new System.Drawing.Size(82, 23);
            this.lbldx.TabIndex = 35;
            this.lbldx.Text = "dX";
            this.lbldx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOri
            // 
            this.lblOri.Location = new System.Drawing.Point(23, 75);
            this.lblOri.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOri.Name = "lblOri";
            this.lblOri.Size = new System.Drawing.Size(82, 23);
            this.lblOri.TabIndex = 34;
            this.lblOri.Text = "Orientation";
            this.lblOri.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSize
            // 
            this.lblSize.Location = new System.Drawing.Point(23, 47);
            this.lblSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(82, 23);
            this.lblSize.TabIndex = 33;
            this.lblSize.Text = "Size";
            this.lblSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TV
            // 
            this.TV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TV.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TV.HideSelection = false;
            this.TV.Location = new System.Drawing.Point(0, 0);
            this.TV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TV.Name = "TV";
            this.TV.ShowNodeToolTips = true;
            this.TV.Size = new System.Drawing.Size(231, 306);
            this.TV.TabIndex = 65;
            this.TV.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV_AfterSelect);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(4, 3);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.TV);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnExit);
            this.splitContainer1.Panel2.Controls.Add(this.lblName);
            this.splitContainer1.Panel2.Controls.Add(this.lblSize);
            this.splitContainer1.Panel2.Controls.Add(this.txtPrefix);
            this.splitContainer1.Panel2.Controls.Add(this.txtName);
            this.splitContainer1.Panel2.Controls.Add(this.txtSuffix);
            this.splitContainer1.Panel2.Controls.Add(this.lblOri);
            this.splitContainer1.Panel2.Controls.Add(this.txtLayer);
            this.splitContainer1.Panel2.Controls.Add(this.txtdX);
            this.splitContainer1.Panel2.Controls.Add(this.lbldx);
            this.splitContainer1.Panel2.Controls.Add(this.txtColor);
            this.splitContainer1.Panel2.Controls.Add(this.btnDelete);
            this.splitContainer1.Panel2.Controls.Add(this.txtdY);
            this.splitContainer1.Panel2.Controls.Add(this.lbldy);
            this.splitContainer1.Panel2.Controls.Add(this.txtOritentation);
            this.splitContainer1.Panel2.Controls.Add(this.lblHor);
            this.splitContainer1.Panel2.Controls.Add(this.CmbHorAln);
            this.splitContainer1.Panel2.Controls.Add(this.txtSeprator);
            this.splitContainer1.Panel2.Controls.Add(this.txtSize);
            this.splitContainer1.Panel2.Controls.Add(this.lblVer);
            this.splitContainer1.Panel2.Controls.Add(this.CmbVerAln);
            this.splitContainer1.Panel2.Controls.Add(this.lblSeperator);
            this.splitContainer1.Panel2.Controls.Add(this.lblSuffix);
            this.splitContainer1.Panel2.Controls.Add(this.lblPrecision);
            this.splitContainer1.Panel2.Controls.Add(this.CmbPrecision);
            this.splitContainer1.Panel2.Controls.Add(this.lblColor);
            this.splitContainer1.Panel2.Controls.Add(this.lblPerfix);
            this.splitContainer1.Panel2.Controls.Add(this.btnSelectExit);
            this.splitContainer1.Panel2.Controls.Add(this.btnOk);
            this.splitContainer1.Panel2.Controls.Add(this.lblLayer);
            this.splitContainer1.Size = new System.Drawing.Size(632, 308);
            this.splitContainer1.SplitterDistance = 233;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 66;
            // 
            // frmKXFont
            // 
            this.AcceptButton = this.btnSelectExit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(640, 314);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKXFont";
            this.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Font";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmKXFont_FormClosing);
            this.Load += new System.EventHandler(this.frmKXFont_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
