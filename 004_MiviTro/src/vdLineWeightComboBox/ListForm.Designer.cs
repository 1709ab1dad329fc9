using System.Drawing;
using System.Windows.Forms;

namespace vdLineWeightComboBox
{
#pragma warning disable CA1416
    internal partial class ListForm
    {
        private System.ComponentModel.IContainer components;
        public ListBox MainlistBox;
        private ImageList imageList1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListForm));
            this.MainlistBox = new ListBox();
            this.imageList1 = new ImageList(this.components);
            this.SuspendLayout();
            // 
            // MainlistBox
            // 
            this.MainlistBox.Dock = DockStyle.Fill;
            this.MainlistBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.MainlistBox.FormattingEnabled = true;
            this.MainlistBox.ItemHeight = 15;
            this.MainlistBox.Location = new Point(0, 0);
            this.MainlistBox.Margin = new Padding(3, 4, 3, 4);
            this.MainlistBox.Name = "MainlistBox";
            this.MainlistBox.Size = new Size(272, 214);
            this.MainlistBox.TabIndex = 2;
            this.MainlistBox.MouseUp += new MouseEventHandler(this.MainlistBox_MouseUp);
            // 
            // imageList1
            // 
            MiviTro.Professional.Resources.BlankImages.Fill(this.imageList1, 12);
            this.imageList1.TransparentColor = Color.Black;
            this.imageList1.Images.SetKeyName(0, "thaw.bmp");
            this.imageList1.Images.SetKeyName(1, "freeze.bmp");
            this.imageList1.Images.SetKeyName(2, "unlock.bmp");
            this.imageList1.Images.SetKeyName(3, "lock.bmp");
            this.imageList1.Images.SetKeyName(4, "On.png");
            this.imageList1.Images.SetKeyName(5, "Off.png");
            this.imageList1.Images.SetKeyName(6, "blue_snow.ico");
            this.imageList1.Images.SetKeyName(7, "lamp_active.ico");
            this.imageList1.Images.SetKeyName(8, "lamp_inactive.ico");
            this.imageList1.Images.SetKeyName(9, "Lock Lock-01.ico");
            this.imageList1.Images.SetKeyName(10, "Lock Unlock-01.ico");
            this.imageList1.Images.SetKeyName(11, "sun.ico");
            // 
            // ListForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(272, 228);
            this.Controls.Add(this.MainlistBox);
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ListForm";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "ListForm";
            this.Load += new System.EventHandler(this.ListForm_Load);
            this.ResumeLayout(false);
        }
    }
#pragma warning restore CA1416
}
