/*
 * Shows a modal list of every line weight in VdConstLineWeight and returns the one the user picks,
 * or the starting value if nothing new is picked. Show fills the per-document fields, localizes
 * the captions, builds the list, shows the form and then records its size. Each row is owner-drawn
 * with a sample stroke and a millimetre caption, and painting the selected row also updates the
 * "New" label. When the form closes, the FormClosed handler writes the result to finalSelected,
 * and the caller reads it from the returned form.
 */
using System; 
using System.Collections.Generic; 
using System.ComponentModel; 
using System.Drawing; 
using System.Windows.Forms; 
using System.Resources; 
 
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.Constants;
using MiviTro.Render;
using MiviTro.Geometry;
 
 
namespace MiviTro.Professional.Dialogs 
{ 
    using Control = System.Windows.Forms.Control;
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Assert,Name="FullTrust")]
    [System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.Assert, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
    public class GetLineWeightDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared by every instance and starts at (-1, -1); Show overwrites it with the form's size
        /// after each dialog closes.
        /// </summary>
        private static System.Drawing.Size mvdFormSize = new Size(-1, -1);

        private vdDocument mDocument;
        private Control mParentControl;
        /// <summary>
        /// The starting value. It is returned when the dialog is cancelled or no row is selected.
        /// </summary>
        private VdConstLineWeight mSelected;
        /// <summary>
        /// Set only in the FormClosed handler, so it is valid only after the dialog has closed.
        /// </summary>
        public VdConstLineWeight finalSelected;

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Button bCancel;
        protected System.Windows.Forms.Button bOK;
        protected vdInternalListView lvLineWeights;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.GroupBox lnWght;
        public System.Windows.Forms.ToolTip formToolTip;

        /// <summary>
        /// Must run before LoadDialog, because LoadDialog and LVFill read these fields.
        /// </summary>
        private void InitializeExtra(vdDocument Document, Control parent, VdConstLineWeight Selected, bool showBylayer)
        {
            this.mDocument = Document;
            this.mParentControl = parent;
            this.mSelected = Selected;
            mShowByLayer = showBylayer;
        }
        private bool mShowByLayer = true;

        Font mFont = new Font("Microsoft Sans Serif", (float) 8.25);
        Brush brush = Brushes.Black;

        public GetLineWeightDialog() 
        { 
            this.InitializeComponent();
            bCancel.Image = MiviTro.Professional.Resources.ResourcesEx.cancel;
            bOK.Image = MiviTro.Professional.Resources.ResourcesEx.accept;
        }
 
		/// <summary>
		/// The steps run in a fixed order: create, inject the arguments, load, show, then store the
		/// size. Read finalSelected from the returned form.
		/// </summary>
		public static GetLineWeightDialog Show(vdDocument Document, Control parent, VdConstLineWeight Selected, bool showBylayer) 
        {
            GetLineWeightDialog form = VdrawDialogs.getDialogRes(typeof(GetLineWeightDialog), Document) as GetLineWeightDialog; 
            form.InitializeExtra(Document, parent, Selected, showBylayer);
            form.LoadDialog();

            MiviTro.Professional.Dialogs.VdrawDialogs.ShowDialog(form, Document, parent);
            vdFormSize = new Size(form.Width, form.Height);

            return form;
        }

        private void LVInitialize()
        {            
            // A single 300-px column. The header is hidden by the designer's HeaderStyle.None.
            lvLineWeights.Columns.Add("LineWeight", "LineWeight", 300, HorizontalAlignment.Left, -1);
        }

        private void LVFill()
        {
            // Each row's text and Tag hold the raw enum name. The draw handler and Enum.Parse on
            // close both depend on that name.
            string[] names = System.Enum.GetNames(typeof(VdConstLineWeight));

            string name = System.Enum.GetName(typeof(VdConstLineWeight), this.mSelected);
            foreach (string linewieghtname in names)
            {
                // With showBylayer false, the LW_BYLAYER row is left out. If that was the starting
                // value, no row is preselected.
                if (!mShowByLayer && linewieghtname.Equals("LW_BYLAYER"))
                    continue;
                
                ListViewItem item = lvLineWeights.Items.Add(linewieghtname);
                item.Tag = linewieghtname;
                if (linewieghtname.Equals(name))
                {
                    item.Selected = true;
                }
            }
        }

        private void LoadDialog()
        {
            // The designer's text is used as the lookup key, so the designer strings must stay as
            // the dictionary keys.
            this.Text = MiviTro.Serialize.GlobalizedDictionary.Dictionary[this.Text];
            bCancel.Text = MiviTro.Serialize.GlobalizedDictionary.Dictionary[bCancel.Text];
            bOK.Text = MiviTro.Serialize.GlobalizedDictionary.Dictionary[bOK.Text];

            string str = mSelected.ToString();
            // Drops the first three characters of the enum name and parses the rest as hundredths
            // of a millimetre. For example, a remainder of "25" becomes "0.25 mm". A non-numeric
            // remainder, such as "BYLAYER" from LW_BYLAYER, fails to parse and is shown as it
            // stands.
            str = str.Remove(0, 3);
            double d = 0;
            try
            {
                d = double.Parse(str, MiviTro.Serialize.Activator.GetNumberFormat());
            }
            catch
            {
                d = -1;
            }
            string linewCaption = "";
            if (d >= 0)
            {
                // Like the list entries, the hundredths value is divided by 100 and shown in mm.
                d /= 100;
                linewCaption = d.ToString("0.00") + MiviTro.Serialize.GlobalizedDictionary.Dictionary[" mm"];
            }
            else
            {
                linewCaption = str;
            }

            label1.Text = MiviTro.Serialize.GlobalizedDictionary.Dictionary["Original"] + ": " + linewCaption;
                        
            // Clears the list before rebuilding it, so loading again does not duplicate the column
            // or the rows.
            lvLineWeights.Columns.Clear();
            lvLineWeights.Items.Clear();
            
            lvLineWeights.Select();
            this.LVInitialize();
            this.LVFill();
            lvLineWeights.Select();
        }

        /// <summary>
        /// Close alone is enough here, because the designer gives bOK DialogResult.OK. The same is
        /// true for bCancel with Cancel.
        /// </summary>
        private void bOK_Click(object sender, System.EventArgs e)
        {            
            this.Close();
        }

        private void bCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void GetLineWeightDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cancel comes from bCancel, from Escape through CancelButton, or from closing the
            // window, and it keeps the starting value.
            if (this.DialogResult == DialogResult.Cancel)
            {
                finalSelected = mSelected;
                return;
            }

            ListView.SelectedListViewItemCollection selItems = lvLineWeights.SelectedItems;
            if (selItems.Count == 0)
            {
                finalSelected = mSelected;
                return;
            }

            ListViewItem lvi = selItems[0];
            // The Tag holds the exact enum name, so Parse rebuilds the same value.
            finalSelected = (VdConstLineWeight)System.Enum.Parse(typeof(VdConstLineWeight), lvi.Tag.ToString());
        }

        /// <summary>
        /// Called for each row because OwnerDraw is true. It paints the background, sets up a GDI+
        /// renderer over the row bounds, draws a sample line, then draws the caption at the right.
        /// </summary>
        private void lvLineWeights_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            vdGdiPenStyle lPen = new vdGdiPenStyle();

            if (e.Item.Selected)
            {
                // The brush field is reassigned on every call, so the caption colour follows the
                // selection state of the row being drawn.
                brush = Brushes.White;
                lPen.color = Color.White;
                e.Graphics.FillRectangle(Brushes.DarkBlue, new Rectangle(e.Bounds.Location.X, e.Bounds.Location.Y, e.Bounds.Width, e.Bounds.Height));
            }
            else
            {
                brush = Brushes.Black;
                lPen.color = Color.Black;
                e.Graphics.FillRectangle(Brushes.White, new Rectangle(e.Bounds.Location.X, e.Bounds.Location.Y, e.Bounds.Width, e.Bounds.Height));
            }

            vdRender drawRender = new GDIPlusRender(null);
            drawRender.graphics = e.Graphics;
            drawRender.UpperLeft = e.Bounds.Location;
            drawRender.Width = e.Bounds.Width;
            drawRender.Height = e.Bounds.Height;

            // The view is centred on the row, and its size equals the row height.
            drawRender.ViewCenter = new gPoint(e.Bounds.Width / 2d, e.Bounds.Height / 2d);
            drawRender.ViewSize = e.Bounds.Height;

            drawRender.Init();
            drawRender.StartDraw(false);

            //draw the image
            if (drawRender.Started)
            {
                lPen.LineType = this.mDocument.LineTypes.Solid.GetgrLineType();

                string str = e.Item.Tag.ToString();
                str = str.Remove(0,3);
                double d = 0;
                try
                {
                    d = double.Parse(str, MiviTro.Serialize.Activator.GetNumberFormat());
                }
                catch
                {
                    d = -1;
                }
                // Widths above 100 hundredths are scaled by 1.5, and the rest by 2. For example,
                // 25 gives 50 and 200 gives 300.
                if (d > 100)
                {
                    lPen.SetLwWidth(1.5 * d, null);
                }
                else
                {
                    lPen.SetLwWidth(2* d, null);
                }
                drawRender.PushPenstyle(lPen);

                // The stroke runs from x=5 to 120 px short of the right edge, leaving room for the
                // caption, which starts 105 px from the right.
                drawRender.DrawLine(null, new gPoint(5, (drawRender.Height / 2d) + 1), new gPoint(drawRender.Width - 120, (drawRender.Height / 2d) + 1));
                
                drawRender.PopPenstyle();
                drawRender.EndDraw();
                
                string linewCaption = "";

                if (d >= 0)
                {
                    d /= 100;
                    linewCaption = d.ToString("0.00") + MiviTro.Serialize.GlobalizedDictionary.Dictionary[" mm"];
                }
                else
                {
                    linewCaption = str;
                }
 
                Rectangle crect = new Rectangle(e.Bounds.Width - 105, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height);
                e.Graphics.DrawString(linewCaption, mFont, brush, crect);

                // The "New" label is refreshed only when the selected row is painted, so it
                // changes as the list repaints.
                if (e.Item.Selected)
                {
                    label2.Text = MiviTro.Serialize.GlobalizedDictionary.Dictionary["New"] + ": " + linewCaption;
                }
            }
        }

        /// <summary>
        /// Static, so the size recorded by one dialog is visible to every later caller.
        /// </summary>
        public static System.Drawing.Size vdFormSize
        {
            get { return mvdFormSize; }
            set { mvdFormSize = value; }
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
        /// Designer layout. The OK and Cancel buttons carry DialogResult values that the FormClosed
        /// handler later reads. OwnerDraw routes row painting to the DrawItem handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetLineWeightDialog));
            this.bCancel = new System.Windows.Forms.Button();
            this.bOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lnWght = new System.Windows.Forms.GroupBox();
            this.lvLineWeights = new vdInternalListView();
            this.formToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lnWght.SuspendLayout();
            this.SuspendLayout();
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.AutoSize = true;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.bCancel.Location = new System.Drawing.Point(356, 490);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(70, 25);
            this.bCancel.TabIndex = 30;
            this.bCancel.Text = "Cancel";
            this.bCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.formToolTip.SetToolTip(this.bCancel, "Cancel selection and exit dialog");
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // bOK
            // 
            this.bOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bOK.AutoSize = true;
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bOK.Location = new System.Drawing.Point(280, 490);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(70, 25);
            this.bOK.TabIndex = 20;
            this.bOK.Text = "OK";
            this.formToolTip.SetToolTip(this.bOK, "Select current line weight and exit dialog");
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 487);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Original:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 503);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "New:";
            // 
            // lnWght
            // 
            this.lnWght.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lnWght.Controls.Add(this.lvLineWeights);
            this.lnWght.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lnWght.Location = new System.Drawing.Point(12, 12);
            this.lnWght.Name = "lnWght";
            this.lnWght.Size = new System.Drawing.Size(420, 472);
            this.lnWght.TabIndex = 9;
            this.lnWght.TabStop = false;
            this.lnWght.Text = "Line Weights";
            // 
            // lvLineWeights
            // 
            this.lvLineWeights.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lvLineWeights.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvLineWeights.FullRowSelect = true;
            this.lvLineWeights.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvLineWeights.Location = new System.Drawing.Point(6, 19);
            this.lvLineWeights.MinimumSize = new System.Drawing.Size(200, 200);
            this.lvLineWeights.MultiSelect = false;
            this.lvLineWeights.Name = "lvLineWeights";
            this.lvLineWeights.OwnerDraw = true;
            this.lvLineWeights.Size = new System.Drawing.Size(408, 447);
            this.lvLineWeights.TabIndex = 10;
            this.lvLineWeights.UseCompatibleStateImageBehavior = false;
            this.lvLineWeights.View = System.Windows.Forms.View.Details;
            this.lvLineWeights.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvLineWeights_DrawItem);
            // 
            // GetLineWeightDialog
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(444, 522);
            this.Controls.Add(this.lnWght);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(325, 280);
            this.Name = "GetLineWeightDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select LineWeight";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GetLineWeightDialog_FormClosed);
            this.lnWght.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
