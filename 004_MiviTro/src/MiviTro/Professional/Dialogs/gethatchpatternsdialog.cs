/*
 * Shows a document's hatch patterns as owner-drawn preview tiles and returns the one the user
 * picks. Show builds the dialog through FenberelDialogs, stores the document and starting pattern
 * with InitializeExtra, then fills the list before showing it. Each list item keeps its pattern in
 * Tag and a preview scale as text in ToolTipText, which DrawItem parses back to render a hatched
 * rectangle. With no starting pattern the dialog only browses: OK is hidden and Cancel reads
 * "Close". OK sets finalSelected to the highlighted pattern, Cancel sets it to null, and Import
 * loads a .pat file into the document and refills the list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

// fenberel
using MiviTro.DrawElements;
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;
using MiviTro.Serialize;

namespace MiviTro.Professional.Dialogs
{
	/// <summary>
	/// Summary description for GetHatchPatternsDialog.
	/// </summary>
	[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.Assert,Window=System.Security.Permissions.UIPermissionWindow.AllWindows)]
	[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Assert, Name = "FullTrust")]
	public class GetHatchPatternsDialog : System.Windows.Forms.Form
	{
		private vdDocument mDocument=null;
		private System.Windows.Forms.Control mParentControl;
		private vdHatchPattern mSelected=null;
		/// <summary>
		/// Result the caller reads from the dialog Show returns; Cancel leaves it null.
		/// </summary>
		public vdHatchPattern finalSelected=null;
		/// <summary>
		/// Reassigned on every DrawItem call, so after painting it holds only the last tile's
		/// outline.
		/// </summary>
		private gPoints points=null;
		private grPLine pl=null;
		/// <summary>
		/// Static brushes and font are shared by every instance of the dialog and are not disposed
		/// here.
		/// </summary>
		private static System.Drawing.Font drawFont=new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
		private static SolidBrush drawBrushwhite=new System.Drawing.SolidBrush(Color.White);
		private static SolidBrush drawBrushblack=new System.Drawing.SolidBrush(Color.Black);

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.Button Cancel;
		protected System.Windows.Forms.Button Ok;
		protected vdInternalListView lsthatchpatterns;
		protected System.Windows.Forms.GroupBox htchPttrns;
		public System.Windows.Forms.ToolTip formToolTip;
		protected System.Windows.Forms.Button butImport;

		#endregion


        /// <summary>
        /// (-1,-1) means no size has been recorded yet; Show stores the dialog's width and height
        /// here after it closes.
        /// </summary>
        private static System.Drawing.Size mvdFormSize = new System.Drawing.Size(-1, -1);
        public static System.Drawing.Size vdFormSize
        {
            get
            {
                return mvdFormSize;
            }
            set
            {
                mvdFormSize = value;
            }
        }

		public GetHatchPatternsDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Cancel.Image=MiviTro.Professional.Resources.ResourcesEx.cancel;
			Ok.Image=MiviTro.Professional.Resources.ResourcesEx.accept;
		}
		/// <summary>
		/// When Selected is null this returns before storing parent, so mParentControl keeps
		/// whatever it held before.
		/// </summary>
		private void InitializeExtra(vdDocument Document, System.Windows.Forms.Control parent, vdHatchPattern Selected)
		{
			if (Selected==null)
			{
				mDocument=Document;
				mSelected=null;
				Ok.Visible=false;
				Cancel.Text="Close";
				return;
			}
			mDocument=Document;
			mParentControl=parent;
			mSelected=Selected;
		}


		private void LoadPatternsToList()
		{
			// Columns and items are cleared first so that refilling after Import does not add
			// duplicate entries.
			lsthatchpatterns.Columns.Clear(); 
			lsthatchpatterns.Items.Clear();
			lsthatchpatterns.Select();
			ListInitialize();
			ListFill();
		}

		public static GetHatchPatternsDialog Show(vdDocument Document,System.Windows.Forms.Control parent, vdHatchPattern Selected)
		{
			GetHatchPatternsDialog dlg=FenberelDialogs.getDialogRes(typeof(GetHatchPatternsDialog),Document) as GetHatchPatternsDialog;
			// Must run before LoadPatternsToList, because ListFill and DrawItem read mDocument and
			// mSelected.
			dlg.InitializeExtra(Document,parent,Selected);

			dlg.LoadPatternsToList();
			FenberelDialogs.ShowDialog(dlg,Document,parent);
            GetHatchPatternsDialog.vdFormSize = new Size(dlg.Width, dlg.Height);
			return dlg;
		}

		private void ListFill()
		{
			lsthatchpatterns.BeginUpdate();
			foreach(vdHatchPattern pat in mDocument.HatchPatterns)
			{
				// Deleted patterns and patterns not marked visible on forms are left out of the
				// list.
				if (pat.Deleted) continue;
				if (!pat.VisibleOnForms) continue;
				ListViewItem item=new ListViewItem();
				item.Name="";
				item.Tag=pat;

                // Rotating each line's offset by minus its angle turns its y into the spacing
                // between that family's parallel lines. The smallest spacing across all lines sets
                // the preview scale, so the densest family is drawn 10 units apart. For example, a
                // single line at angle 0 with offset (0, 0.125) gives spacing 0.125 and sc = 80.
                Matrix m = new Matrix();
                double scale = double.MaxValue;
                foreach (grPatternLine line in pat.PatternLines)
                {
                    gPoint p = new gPoint(line.Offset);
                    m.IdentityMatrix();
                    m.RotateZMatrix(-line.Angle);
                    p = m.Transform(p);
                    scale = Math.Min(scale, Math.Abs(p.y));
                }
                double sc = 1.0;
                if (scale != 0)
                {
                    sc = 10.0 / scale;
                }
                else sc = 1;
                // DrawItem parses this text with the same number format, so the value round-trips
                // through the string.
                item.ToolTipText = sc.ToString(MiviTro.Serialize.Activator.GetNumberFormat());

				// Matched by name rather than by reference, so a pattern with the same name is
				// highlighted.
				if(mSelected!=null && pat.Name==mSelected.Name)
				{
					item.Selected=true;
				}
				lsthatchpatterns.Items.Add(item);
			}
			lsthatchpatterns.EndUpdate();
		}
		private void ListInitialize()
		{
			lsthatchpatterns.OwnerDraw=true;

			ImageList imglist=new ImageList();
			// No images are added; the image list only sets the 57x119 item size used in
			// large-icon view.
			imglist.ImageSize=new System.Drawing.Size(57,119); 
			lsthatchpatterns.LargeImageList=imglist;
        }
		/// <summary>
		/// Handles the Ok button click event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Ok_Click(object sender, System.EventArgs e)
		{
			lsthatchpatterns.Select();
			// With nothing highlighted, the starting pattern is returned unchanged.
			if (lsthatchpatterns.SelectedItems.Count==0) finalSelected=mSelected;
			else
			{
				ListViewItem item=(ListViewItem)lsthatchpatterns.SelectedItems[0];
				finalSelected=item.Tag as vdHatchPattern;
			}
			Close();
			this.DialogResult=DialogResult.OK;
		}
		/// <summary>
		/// Handles the Cancel button click event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Cancel_Click(object sender, System.EventArgs e)
		{
			lsthatchpatterns.Select();
			finalSelected=null;
			Close ();
			this.DialogResult=DialogResult.Cancel;
		}

		private void lsthatchpatterns_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ListViewItem item=lsthatchpatterns.GetItemAt(e.X,e.Y);

			// Clears the focus flag of the item under the pointer after a click.
			if (item!=null) item.Focused=false;
		}

		private void butImport_Click(object sender, System.EventArgs e)
		{
			if (mDocument==null) return;
			OpenFileDialog ofd=new OpenFileDialog();
			ofd.Filter="Pat Files(*.pat)|*.pat||";
			if(ofd.ShowDialog()==DialogResult.OK)
			{
				// Refills the list afterwards so any newly loaded patterns appear.
				mDocument.HatchPatterns.Load(ofd.FileName,true);
				LoadPatternsToList();
			}
		}

		private void lsthatchpatterns_DrawItem(object sender, System.Windows.Forms.DrawListViewItemEventArgs e)
		{
			vdHatchPattern pat=e.Item.Tag as vdHatchPattern ;
            Rectangle r = e.Bounds;
            vdGdiPenStyle penstyle = new vdGdiPenStyle();
			System.Drawing.SolidBrush brush;
			System.Drawing.Brush penbrush;
            penstyle.LineType = mDocument.LineTypes.Solid.GetgrLineType();
			Point p=new Point();;
			Rectangle itemrect;

			// Items are highlighted only when a starting pattern was given, so in browse mode
			// every tile is black on white.
			if(mSelected==null || !e.Item.Selected)
			{
                penstyle.color = Color.Black;
				brush=new System.Drawing.SolidBrush(Color.White);
				// The fill leaves the bottom 15 pixels of the item bounds unpainted. The name is
				// drawn 20 pixels right of the top-left corner.
				itemrect=new Rectangle(e.Bounds.Location.X,e.Bounds.Location.Y,e.Bounds.Width,e.Bounds.Height-15);
				p=e.Bounds.Location;
				p.X+=20;
				penbrush=GetHatchPatternsDialog.drawBrushblack;
			}else
			{
                penstyle.color = Color.White;
				brush=new System.Drawing.SolidBrush(Color.Blue);
				itemrect=new Rectangle(e.Bounds.Location.X,e.Bounds.Location.Y,e.Bounds.Width,e.Bounds.Height-15);
				p=e.Bounds.Location;
				p.X+=20;
				penbrush=GetHatchPatternsDialog.drawBrushwhite;
			}

			e.Graphics.FillRectangle(brush,itemrect);
			e.Graphics.DrawString(pat.Name,GetHatchPatternsDialog.drawFont,penbrush,p);
			// The preview is rendered into an off-screen bitmap the size of the item, then copied
			// onto the list unscaled.
			System.Drawing.Bitmap bmp=new System.Drawing.Bitmap(e.Bounds.Width,e.Bounds.Height);
			vdRender render = new MiviTro.Render.vdrawglRender(null);
			render.graphics=System.Drawing.Graphics.FromImage(bmp);
			render.MemoryBitmap=bmp;
			render.UpperLeft=new System.Drawing.Point();
			render.Width=e.Bounds.Width;
			render.Height=e.Bounds.Height;
			// The view is centred on the bitmap and spans its height, so render units line up with
			// bitmap pixels.
			render.ViewCenter=new gPoint(e.Bounds.Width/2.0,e.Bounds.Height/2.0); 
			render.ViewSize=e.Bounds.Height;
			render.Init();
			render.StartDraw(false);
			if(render.Started)
			{
				// The outline is built from the clip bounds inset by 20 at the top and bottom, and
				// AddWidth(-20) narrows it.
				Box b=new Box();
                double ofset = 20;
                b.AddPoint(new gPoint(render.ClipBounds.Xmin, render.ClipBounds.Ymin + ofset));
                b.AddPoint(new gPoint(render.ClipBounds.Xmax, render.ClipBounds.Ymax - ofset));
                b.AddWidth(-ofset);
				points=new gPoints();
				points.AddRange(b);
				pl=new grPLine(points);
				grHatch hatch=new grHatch();
				hatch.Childs.AddItem(pl);
				grPattern newp=new grPattern();
				// The lines are cloned so that scaling them for the preview leaves the document's
				// pattern unchanged.
				newp._patterns=(grPatternLines)pat.PatternLines.Clone();
				newp.Name=pat.Name;
                if (newp != null)
                    hatch._pattern = newp;
                // Parses the scale that ListFill stored in the item's tooltip text.
                double sc = double.Parse(e.Item.ToolTipText, MiviTro.Serialize.Activator.GetNumberFormat());
                hatch._pattern._patterns.Transform(0, sc);
                render.PushPenstyle(penstyle);
                hatch.Draw(render);
                // The outline is drawn after the hatch so it lies on top of the fill.
                render.DrawPLine(null, points);
				render.PopPenstyle();
				render.EndDraw();
			}
			// The render's graphics is disposed before the bitmap is drawn, and the bitmap is
			// disposed after it.
			render.graphics.Dispose();
			render.graphics=null;
			render.MemoryBitmap=null;
			e.Graphics.DrawImageUnscaled(bmp,e.Bounds.Location);
			bmp.Dispose();

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetHatchPatternsDialog));
            this.Cancel = new System.Windows.Forms.Button();
            this.Ok = new System.Windows.Forms.Button();
            this.htchPttrns = new System.Windows.Forms.GroupBox();
            this.lsthatchpatterns = new MiviTro.Professional.Dialogs.vdInternalListView();
            this.formToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.butImport = new System.Windows.Forms.Button();
            this.htchPttrns.SuspendLayout();
            this.SuspendLayout();
            // 
            // Cancel
            // 
            this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel.AutoSize = true;
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.Cancel.Location = new System.Drawing.Point(356, 485);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(70, 25);
            this.Cancel.TabIndex = 30;
            this.Cancel.Text = "Cancel";
            this.Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.formToolTip.SetToolTip(this.Cancel, "Cancel selection and exit dialog");
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Ok
            // 
            this.Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Ok.AutoSize = true;
            this.Ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ok.Location = new System.Drawing.Point(280, 485);
            this.Ok.Name = "Ok";
            this.Ok.Size = new System.Drawing.Size(70, 25);
            this.Ok.TabIndex = 20;
            this.Ok.Text = "OK";
            this.formToolTip.SetToolTip(this.Ok, "Select current pattern and exit dialog");
            this.Ok.UseVisualStyleBackColor = true;
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            // 
            // htchPttrns
            // 
            this.htchPttrns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.htchPttrns.Controls.Add(this.lsthatchpatterns);
            this.htchPttrns.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.htchPttrns.Location = new System.Drawing.Point(12, 12);
            this.htchPttrns.Name = "htchPttrns";
            this.htchPttrns.Size = new System.Drawing.Size(420, 467);
            this.htchPttrns.TabIndex = 9;
            this.htchPttrns.TabStop = false;
            this.htchPttrns.Text = "Hatch Patterns";
            // 
            // lsthatchpatterns
            // 
            this.lsthatchpatterns.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.lsthatchpatterns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lsthatchpatterns.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lsthatchpatterns.HideSelection = false;
            this.lsthatchpatterns.Location = new System.Drawing.Point(6, 19);
            this.lsthatchpatterns.MultiSelect = false;
            this.lsthatchpatterns.Name = "lsthatchpatterns";
            this.lsthatchpatterns.OwnerDraw = true;
            this.lsthatchpatterns.ShowGroups = false;
            this.lsthatchpatterns.Size = new System.Drawing.Size(408, 442);
            this.lsthatchpatterns.TabIndex = 10;
            this.lsthatchpatterns.TileSize = new System.Drawing.Size(1, 1);
            this.lsthatchpatterns.UseCompatibleStateImageBehavior = false;
            this.lsthatchpatterns.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lsthatchpatterns_DrawItem);
            this.lsthatchpatterns.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lsthatchpatterns_MouseUp);
            // 
            // butImport
            // 
            this.butImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butImport.AutoSize = true;
            this.butImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butImport.Location = new System.Drawing.Point(12, 478);
            this.butImport.Name = "butImport";
            this.butImport.Size = new System.Drawing.Size(70, 38);
            this.butImport.TabIndex = 31;
            this.butImport.Text = "Import";
            this.butImport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.formToolTip.SetToolTip(this.butImport, "Select current pattern and exit dialog");
            this.butImport.UseVisualStyleBackColor = true;
            this.butImport.Click += new System.EventHandler(this.butImport_Click);
            // 
            // GetHatchPatternsDialog
            // 
            this.AcceptButton = this.Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(444, 522);
            this.Controls.Add(this.butImport);
            this.Controls.Add(this.htchPttrns);
            this.Controls.Add(this.Ok);
            this.Controls.Add(this.Cancel);
            this.DoubleBuffered = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(325, 280);
            this.Name = "GetHatchPatternsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Hatch Pattern";
            this.htchPttrns.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
    }//class ends
	/// <summary>
	/// A ListView that is always double-buffered and is hidden from the toolbox and the designer.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignTimeVisible(false)]
	[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.Assert,Window=System.Security.Permissions.UIPermissionWindow.AllWindows)]
	[System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Assert, Name = "FullTrust")]
	public class vdInternalListView : System.Windows.Forms.ListView
	{
		protected override bool DoubleBuffered
		{
			get { return true; }
			// Ignores the assigned value and always keeps buffering on.
			set { base.DoubleBuffered = true; }
		}
	}

}//namespace ends
