/*
 * A modal rich-text editing dialog tied to a vdDocument. Show gets the form through VdrawDialogs,
 * hands it the document and shows it against the document's active action control. Show then
 * records the closing size in a static shared by every instance. The Color button turns the
 * current selection red and underlines it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using MiviTro.Professional.Dialogs;
using MiviTro.Professional.vdObjects;
using MiviTro.Geometry;
using MiviTro.Professional.vdFigures;
using MiviTro.Serialize;
using MiviTro.Professional.Constants;
using MiviTro.Professional.Utilities;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;

namespace MiviTro.Professional.vdForms
{
	internal class frmTextEdit : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RichTextBox mEditor;
        private System.Windows.Forms.Button button1;

        public frmTextEdit()
		{
			InitializeComponent();			
        }
        vdDocument doc;
        internal void InitializeExtra(vdDocument Document)
        {
            doc = Document;           
        }
        public static DialogResult Show(vdDocument Document)
        {
            // InitializeExtra runs before ShowDialog so doc is already set while the form is on
            // screen.
            frmTextEdit form = VdrawDialogs.getDialogRes(typeof(frmTextEdit), Document) as frmTextEdit;
            form.InitializeExtra(Document); 
            DialogResult res = VdrawDialogs.ShowDialog(form , Document , Document.ActiveActionControl);
            // Read after the dialog has closed, so vdFormSize holds the size the last shown form
            // had when it closed.
            vdFormSize = new System.Drawing.Size(form.Width , form.Height);
            return res;
        }
        /// <summary>
        /// Starts at (-1, -1) and changes only when a call to Show returns.
        /// </summary>
        static System.Drawing.Size mvdFormSize = new System.Drawing.Size(-1, -1);
        public static Size vdFormSize
        {
            get { return mvdFormSize; }
            set { mvdFormSize = value; }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            mEditor.SelectionColor = Color.Red;
            // Replaces the selection's styles with underline only, dropping bold or italic. This
            // is skipped when the selection mixes fonts.
            if (mEditor.SelectionFont != null)
                mEditor.SelectionFont = new Font(mEditor.SelectionFont, FontStyle.Underline);
            // Focus goes back to the editor so the selection stays active after the button click.
            mEditor.Focus(); 
        }

        private void mEditor_MouseDown(object sender, MouseEventArgs e)
        {            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mEditor = new System.Windows.Forms.RichTextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mEditor
            // 
            this.mEditor.Location = new System.Drawing.Point(2, 82);
            this.mEditor.Name = "mEditor";
            this.mEditor.Size = new System.Drawing.Size(517, 342);
            this.mEditor.TabIndex = 0;
            this.mEditor.Text = "";
            this.mEditor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mEditor_MouseDown);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(11, 16);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(82, 29);
            this.button1.TabIndex = 1;
            this.button1.Text = "Color";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmTextEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(643, 427);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.mEditor);
            this.Name = "frmTextEdit";
            this.Text = "frmTextEdit";
            this.ResumeLayout(false);
        }
	}
}
