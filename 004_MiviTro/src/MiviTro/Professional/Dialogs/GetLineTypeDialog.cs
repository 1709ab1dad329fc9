/*
 * Shows a document's line types in an owner-drawn list view, with a drawn preview of each pattern,
 * and reports which one the user picks. Show gets the form from FenberelDialogs, stores its
 * arguments through InitializeExtra, fills the list through LoadDialog, runs the dialog, and then
 * records the form size. LVFill tags each row with its vdLineType so that the draw handler can
 * render the pattern in the Appearance column, and the other cells are drawn as text with a
 * temporary text style. OK copies the selected row's Name into finalSelected, and Cancel clears
 * it. ListViewItemComparer sorts the rows but keeps BYLAYER and BYBLOCK first.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdFigures;
using MiviTro.Geometry;
using MiviTro.Professional.Resources;
using MiviTro.Operations;
using MiviTro.Professional.Constants;
using MiviTro.Render;
using MiviTro.Serialize;
using System.Security.Permissions;

namespace MiviTro.Professional.Dialogs
{
    using Control = System.Windows.Forms.Control;

	/// <summary>
	/// Dialog for selecting a line type of a document.
	/// </summary>
	[UIPermissionAttribute(SecurityAction.Assert,Window = UIPermissionWindow.AllWindows),  PermissionSet(SecurityAction.Assert, Name="FullTrust")]
	public class GetLineTypeDialog : Form
	{
		/// <summary>
		/// The document whose LineTypes are listed; text cells are also drawn against it. It is set
		/// only in InitializeExtra.
		/// </summary>
		vdDocument mDocument;
		Control mParentControl;
		/// <summary>
		/// When false, a row named exactly "BYLAYER" is built but not added to the list.
		/// </summary>
		bool mShowByLayer;
		/// <summary>
		/// One text style shared by every text cell; LoadDialog creates it, and it is set to null
		/// once the dialog is closed.
		/// </summary>
		vdTextstyle txtstyle;

		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.Button bOK;
		protected System.Windows.Forms.Button bCancel;
		protected vdInternalListView lvLinetypes;
		protected System.Windows.Forms.GroupBox lnTps;
		public System.Windows.Forms.ToolTip formToolTip;
		protected Button butImport;

		/// <summary>
		/// Must run before LoadDialog, which reads all four of these fields.
		/// </summary>
		private void InitializeExtra(vdDocument Document
									,Control parent
									,string Selected
			                        ,bool showBylayer)
		{
			mDocument=Document;
			mParentControl=parent;
			mSelected=Selected;
			mShowByLayer=showBylayer;
		}


		/// <summary>
		/// Sort direction for the next sort; LVFill and ColumnClick flip it after each use, so
		/// clicking the same column again reverses the order.
		/// </summary>
		bool order = true;
		string mSelected="";
		/// <summary>
		/// Name of the line type chosen with OK; it stays empty after Cancel or when OK is pressed
		/// with nothing selected.
		/// </summary>
		public string finalSelected = "";

		public GetLineTypeDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			bOK.Image = ResourcesEx.accept;
			bCancel.Image = ResourcesEx.cancel;

		}


		/// <summary>
		/// Shows the line type selection dialog for the passed document.
		/// </summary>
        /// <param name="Document"></param>
		/// <param name="parent"></param>
		/// <param name="Selected"></param>
	 	/// <param name="showBylayer"></param>
		/// <returns></returns>
		public static GetLineTypeDialog Show(vdDocument Document
									    ,Control parent
									    ,string Selected
									    ,bool showBylayer)
		{
			GetLineTypeDialog lineTypeDialog = FenberelDialogs.getDialogRes(typeof(GetLineTypeDialog), Document) as GetLineTypeDialog;

			lineTypeDialog.InitializeExtra(Document, parent, Selected, showBylayer);

			// Follows InitializeExtra because LoadDialog reads mDocument, mShowByLayer and
			// mSelected.
			lineTypeDialog.LoadDialog();
			FenberelDialogs.ShowDialog(lineTypeDialog, Document, parent);
			lineTypeDialog.txtstyle = null;
			// Keeps the size the dialog had when it closed, in a static field shared by all
			// instances.
			vdFormSize = new Size(lineTypeDialog.Width, lineTypeDialog.Height);
			return lineTypeDialog;
		}
		private void LoadDialog()
		{
			// Clearing first lets LoadDialog run again after Import without duplicating columns or
			// rows.
			lvLinetypes.Columns.Clear();
			lvLinetypes.Items.Clear();
			// The style takes the document's defaults without being registered in it; the font is
			// fixed to Arial.
			txtstyle = new vdTextstyle();
			txtstyle.SetUnRegisterDocument(mDocument);
			txtstyle.setDocumentDefaults();
			txtstyle.FontFile = "Arial";
			this.order=true;
			this.LVInitialize();
			this.LVFill();
			lvLinetypes.Select();

			if (mSelected != "" && mSelected != null)
			{
				// Matches on item Name, which LVFill sets to the line type name; if nothing
				// matches, no row is preselected.
				ListViewItem[] lvItems = lvLinetypes.Items.Find(mSelected, true);
				if (lvItems != null && lvItems.Length >= 1)
				{
					ListViewItem lvItem = lvItems[0];
					lvItem.EnsureVisible();
					lvItem.Selected = true;
					lvItem.Focused = true;
				}
			}
		}

		#region vdLineType

		#region Listview LineType

		/// <summary>
		/// The IMport Button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void butImport_Click(object sender, System.EventArgs e)
		{
			if (mDocument == null)
				return;

			// The list is rebuilt afterwards so that newly loaded line types appear.
			mDocument.LineTypes.LoadLinWithDlg(true);

			LoadDialog();
		}
		


	


		/// <summary>
		/// On click of the OK Button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bOK_Click(object sender, System.EventArgs e)
		{



			lvLinetypes.Select();

			// The chosen value is the item's Name, which is the line type name, and not the text
			// of the selected cell.
			if(lvLinetypes.SelectedItems.Count>0 && lvLinetypes.SelectedItems[0]!=null)
			                          finalSelected=lvLinetypes.SelectedItems[0].Name;
			lvLinetypes.Select();
			txtstyle=null;
			Close();
			this.DialogResult = DialogResult.OK;
		}

		private void bCancel_Click(object sender, EventArgs e)
		{
			lvLinetypes.Select();

			finalSelected = "";
			txtstyle = null;
			Close();
			this.DialogResult = DialogResult.Cancel;
		}



		/// <summary>
		/// List View Initialization method
		/// </summary>
		private void LVInitialize()
		{
			//add column headers
			lvLinetypes.Columns.Add("Linetype"   , MiviTro.Serialize.GlobalizedDictionary.Dictionary["Linetype"]   , 90, HorizontalAlignment.Left, -1);
			// Width 230 matches the image size below; DrawSubItem draws this column as a line
			// pattern, not as text.
			lvLinetypes.Columns.Add("Appearance" , MiviTro.Serialize.GlobalizedDictionary.Dictionary["Appearance"] , 230, HorizontalAlignment.Left, -1);
			lvLinetypes.Columns.Add("Description", MiviTro.Serialize.GlobalizedDictionary.Dictionary["Description"], 152, HorizontalAlignment.Left, -1);

			lvLinetypes.FullRowSelect = true;
			lvLinetypes.MultiSelect = false;


			//to draw lintype in list view
			lvLinetypes.OwnerDraw = true;


			// The image list holds no images; its 230x20 image size makes each row 20 pixels tall
			// in Details view.
			ImageList imlItems = new ImageList();
			imlItems.ImageSize = new Size(230, 20);
			lvLinetypes.SmallImageList = imlItems;
		}


		/// <summary>
		/// List View FIll Method
		/// </summary>
		private void LVFill()
		{
			ListViewItem item;


			lvLinetypes.BeginUpdate();
			// h counts every visible, undeleted line type, including a BYLAYER row that is left
			// out.
			int h = 0;
			foreach (vdLineType tp in mDocument.LineTypes)
			{
				if (tp.VisibleOnForms && !tp.Deleted )
				{
					string descript   = tp.Comment;
					string name       = tp.Name;
					// Placeholder text, for example "1003" for the fourth line type; the cell is
					// painted as a pattern, so this text is never shown.
					string appearance = (1000 + h).ToString();
					
					
					// The fourth value, h, has no column header; ColumnClick ignores index 3.
					string[] str = { name, appearance, descript, h.ToString() };

					item = new ListViewItem(str, -1);
					item.Name = name;
					// The Tag carries the line type object to DrawSubItem.
					item.Tag  = tp;
					if (name == "BYLAYER")
					{
						if (mShowByLayer)
							lvLinetypes.Items.Add(item);
					}
					else
						lvLinetypes.Items.Add(item);
					h++;
				}
			}
			lvLinetypes.EndUpdate();

			// Assigning the sorter sorts at once, ascending by name; order is then flipped, so the
			// first click on the name column sorts descending.
			lvLinetypes.ListViewItemSorter = new ListViewItemComparer(0, order);
			order=!order;
		}


		/// <summary>
		/// Adjusts the scale of default line types whose name marks them as double or half size
		/// </summary>
        /// <param name="lin"></param>
		/// <param name="length"></param>
		/// <returns></returns>
		double FixScale(vdLineType lin, double length)
		{
			// Only default line types without DPI scaling change. "X2" is tested before "2"
			// because "X2" also contains "2": with length 4, a name containing X2 gives 8, and a
			// name containing only 2 gives 2.
			double mscale = length;
			string linename = lin.Name.ToUpper(CultureInfo.InvariantCulture);

			if (lin.IsDPIScale)
				return mscale;

			if (!mDocument.LineTypes.isDefaultLinetype(linename))
				return mscale;

			if (linename.Contains("X2"))
			{
				mscale *= 2;
				return mscale;
			}
			if (linename.Contains("2"))
			{
				mscale /= 2;
				return mscale;
			}
			return mscale;
		}


		/// <summary>
		/// To calculate the scale of the item being drawn here
		/// </summary>
		/// <param name="lin"></param>
		/// <param name="pixelsize"></param>
		/// <param name="width"></param>
		/// <returns></returns>
		double CalculateScale(vdLineType lin, double pixelsize, double width)
		{
			double size;
			size = lin.Segments.OverAllLength;
			// A zero overall length, such as a solid line, returns 1 and avoids dividing by zero
			// below.
			if (size.Equals(0))
				return 1;

			if (lin.IsDPIScale)
				return 1;
			// The scaled pattern length is width*pixelsize/10, so ten repeats fill the cell before
			// FixScale. Example: width 230 and length 10 give 115*pixelsize/50.
			double mscale = ((width / 2) ) * pixelsize / (size * 5);
			mscale = FixScale(lin, mscale);
			return mscale;
		}


		/// <summary>
		///  Owner draw Subitem event, draws the linetype in the appearance column and the text in the others
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void lvLinetypes_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
				// A selected row gets a dark blue background, and its pattern and text are later
				// drawn in white so they stay readable.
				if (!e.Item.Selected)
					e.Graphics.FillRectangle(Brushes.White
						, new Rectangle(e.Bounds.Location.X, e.Bounds.Location.Y, e.Bounds.Width, e.Bounds.Height));
				else
				
					e.Graphics.FillRectangle(Brushes.DarkBlue , new Rectangle(e.Bounds.Location.X, e.Bounds.Location.Y, e.Bounds.Width, e.Bounds.Height));

				// Column 1 is the Appearance column.
				if (e.ColumnIndex == 1)
				{

					vdGdiPenStyle penstyleHeader = new vdGdiPenStyle();
					vdLineType lin = e.Item.Tag as vdLineType;
					if (lin != null)
					{
						penstyleHeader.LineType = lin.GetgrLineType();
					}
					else
						return;


					// The renderer draws straight into the event's Graphics, limited to this
					// cell's bounds.
					GDIPlusRender vdgdirender = new GDIPlusRender(null);
					vdgdirender.graphics = e.Graphics;

					vdgdirender.UpperLeft = e.Bounds.Location;
					vdgdirender.Width = e.Bounds.Width; 
					vdgdirender.Height = e.Bounds.Height;

					vdgdirender.ViewCenter = new gPoint(vdgdirender.Width / 2, vdgdirender.Height / 2);
					vdgdirender.ViewSize = e.Bounds.Height;
					vdgdirender.Init();
					vdgdirender.StartDraw(false);
					if (vdgdirender.Started)
					{
						penstyleHeader.LineTypeScale = this.CalculateScale(lin, vdgdirender.PixelSize, vdgdirender.Width);

						if (!e.Item.Selected)
							penstyleHeader.color = Color.Black;
						else
							penstyleHeader.color = Color.White;
						vdgdirender.PushPenstyle(penstyleHeader);



						// The pattern runs across the whole clip width, at half the cell height.
						lin.GetgrLineType().DrawLine(null
							, vdgdirender
							, new gPoint(vdgdirender.ClipBounds.Xmin, vdgdirender.Height / 2)
							, new gPoint(vdgdirender.ClipBounds.Xmax, vdgdirender.Height / 2)
							, 0
							, true
							, false);

						vdgdirender.EndDraw();
					}
					// The Graphics is detached so the renderer does not keep the event's Graphics
					// once the handler returns.
					vdgdirender.graphics = null;

					return;
				}
				
				// start the normal render
				GDIPlusRender vdgdirender2 = new GDIPlusRender(null);
				vdgdirender2.graphics = e.Graphics;

				vdgdirender2.UpperLeft = e.Bounds.Location;
				vdgdirender2.Width = e.Bounds.Width; 
				vdgdirender2.Height = e.Bounds.Height;

				vdgdirender2.ViewCenter = new gPoint(vdgdirender2.Width / 2, vdgdirender2.Height / 2);
				vdgdirender2.ViewSize = e.Bounds.Height;
				vdgdirender2.Init();
				vdgdirender2.StartDraw(false);
				if (vdgdirender2.Started)
				{
					vdText txt = new vdText();
					txt.SetUnRegisterDocument(mDocument);
					txt.setDocumentDefaults();
					txt.Style = this.txtstyle;
					txt.TextString = e.SubItem.Text;
					txt.HorJustify = VdConstHorJust.VdTextHorLeft;
					txt.VerJustify = VdConstVerJust.VdTextVerCen;
					
					if (!e.Item.Selected)
						txt.PenColor.SystemColor = Color.Black;
					else
						txt.PenColor.SystemColor = Color.White;


					// Text is half the view size high and starts one unit in from the left edge,
					// centred vertically.
					txt.Height = vdgdirender2.ViewSize * 0.5;
					txt.InsertionPoint = new gPoint(vdgdirender2.ClipBounds.Xmin + 1, (vdgdirender2.ClipBounds.Ymin+vdgdirender2.ClipBounds.Ymax)/2);
					// The layer's On and Frozen flags are forced while drawing, so the text shows
					// even when its layer is hidden, and are then restored. Modify events are
					// frozen around this, and every Push is matched by a Pop.
					mDocument.FreezeModifyEvents.Push(true);
					bool lay = txt.Layer.On;
					bool froz = txt.Layer.Frozen;
					txt.Layer.On = true;
					txt.Layer.Frozen = false;
					txt.Draw(vdgdirender2);
					txt.Layer.On = lay;
					txt.Layer.Frozen = froz;
					mDocument.FreezeModifyEvents.Pop();
					vdgdirender2.EndDraw();
				}
				vdgdirender2.graphics = null;
        }

		//----------------------------- List View Hdr ----------------------------//

		/// <summary>
		/// Drawing the List View Header
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvLinetypes_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			using (var stringFormat = new StringFormat())
			{

				// Only Center and Right change the alignment; Left keeps StringFormat's default
				// near alignment.
				switch (e.Header.TextAlign)
				{
					case HorizontalAlignment.Center:
						stringFormat.Alignment = StringAlignment.Center;
						break;

					case HorizontalAlignment.Right:
						stringFormat.Alignment = StringAlignment.Far;
						break;
				}

				e.DrawBackground();
					float size=8.25f;
				using (var headerFont = new Font("Microsoft Sans Serif", size))
					e.Graphics.DrawString(e.Header.Text, headerFont, Brushes.Black, e.Bounds, stringFormat);
			}
		}


		private void lvLinetypes_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Columns 1 and 3 hold the placeholder number and the row index, so clicks on them do
			// not sort.
			if (e.Column == 1 || e.Column == 3) return;
			ListViewItemComparer cmp;
			cmp = new ListViewItemComparer(e.Column, order);
			lvLinetypes.ListViewItemSorter = cmp;
			order=!order;
		}
		#endregion

		private void GetLineTypeDialog_Resize(object sender, EventArgs e)
		{
			// If no columns exist yet, LVInitialize adds them so that the "Description" lookup
			// finds a column.
			if (lvLinetypes.Columns.Count == 0)
				this.LVInitialize();
			// The Description column follows the form width: a 500-pixel form gives 150.
			this.lvLinetypes.Columns["Description"].Width = this.Width - 350;
		}

		#endregion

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

		/// <summary>
		/// (-1,-1) means no size has been recorded yet.
		/// </summary>
		private static Size mvdFormSize=new Size(-1,-1);
        /// <summary>
        /// Gets/Sets the size of the GetLineTypeDialog
        /// </summary>
		public static Size vdFormSize
		{
			get
			{
				return mvdFormSize;
			}
			set
			{
				mvdFormSize=value;
			}
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiviTro.Professional.Dialogs.GetLineTypeDialog));
            this.bOK = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.lnTps = new System.Windows.Forms.GroupBox();
            this.lvLinetypes = new MiviTro.Professional.Dialogs.vdInternalListView();
            this.formToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.butImport = new System.Windows.Forms.Button();
            this.lnTps.SuspendLayout();
            this.SuspendLayout();
            // 
            // bOK
            // 
            this.bOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bOK.AutoSize = true;
            this.bOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bOK.Location = new System.Drawing.Point(280, 485);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(70, 25);
            this.bOK.TabIndex = 0;
            this.bOK.Text = "OK";
            this.formToolTip.SetToolTip(this.bOK, "Select current line type and exit dialog");
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.AutoSize = true;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.bCancel.Location = new System.Drawing.Point(356, 485);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(70, 25);
            this.bCancel.TabIndex = 1;
            this.bCancel.Text = "Cancel";
            this.bCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.formToolTip.SetToolTip(this.bCancel, "Cancel selection and exit dialog");
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // lnTps
            // 
            this.lnTps.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lnTps.Controls.Add(this.lvLinetypes);
            this.lnTps.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lnTps.Location = new System.Drawing.Point(12, 12);
            this.lnTps.Name = "lnTps";
            this.lnTps.Size = new System.Drawing.Size(420, 467);
            this.lnTps.TabIndex = 4;
            this.lnTps.TabStop = false;
            this.lnTps.Text = "Line Types";
            // 
            // lvLinetypes
            // 
            this.lvLinetypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvLinetypes.FullRowSelect = true;
            this.lvLinetypes.HideSelection = false;
            this.lvLinetypes.Location = new System.Drawing.Point(6, 19);
            this.lvLinetypes.MinimumSize = new System.Drawing.Size(200, 200);
            this.lvLinetypes.MultiSelect = false;
            this.lvLinetypes.Name = "lvLinetypes";
            this.lvLinetypes.Size = new System.Drawing.Size(408, 442);
            this.lvLinetypes.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvLinetypes.TabIndex = 3;
            this.lvLinetypes.UseCompatibleStateImageBehavior = false;
            this.lvLinetypes.View = System.Windows.Forms.View.Details;
            this.lvLinetypes.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvLinetypes_ColumnClick);
            this.lvLinetypes.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvLinetypes_DrawColumnHeader);
            this.lvLinetypes.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lvLinetypes_DrawSubItem);
            // 
            // butImport
            // 
            this.butImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butImport.AutoSize = true;
            this.butImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butImport.Location = new System.Drawing.Point(12, 485);
            this.butImport.Name = "butImport";
            this.butImport.Size = new System.Drawing.Size(70, 25);
            this.butImport.TabIndex = 5;
            this.butImport.Text = "Import";
            this.formToolTip.SetToolTip(this.butImport, "Select current line type and exit dialog");
            this.butImport.UseVisualStyleBackColor = true;
            this.butImport.Click += new System.EventHandler(this.butImport_Click);
            // 
            // GetLineTypeDialog
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(444, 522);
            this.Controls.Add(this.butImport);
            this.Controls.Add(this.lnTps);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(325, 280);
            this.Name = "GetLineTypeDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select LineType";
            this.Resize += new System.EventHandler(this.GetLineTypeDialog_Resize);
            this.lnTps.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion



	}

	/// <summary>
	/// ListView items comparison
	/// </summary>
	internal class ListViewItemComparer : IComparer
	{
		/// <summary>
		/// Index of the subitem whose text is compared.
		/// </summary>
		private int col;

		public bool order;

		public ListViewItemComparer()
		{
			col = 0;
			order = true;
		}

		public ListViewItemComparer(int column, bool asc)
		{
			order = asc;
			col = column;
		}

		public int Compare(object x, object y)
		{
			int result = 0;
			// These checks come before the direction check, so BYLAYER and then BYBLOCK stay on
			// top in both directions.
			if (((ListViewItem)x).SubItems[0].Text == "BYLAYER")
				return -1;
			if (((ListViewItem)y).SubItems[0].Text == "BYLAYER")
				return 1;

			if (((ListViewItem)x).SubItems[0].Text == "BYBLOCK")
				return -1;
			if (((ListViewItem)y).SubItems[0].Text == "BYBLOCK")
				return 1;

			// Culture-sensitive text comparison; the result is negated for descending order.
			result = string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
			if (order)
				return result;
			return result*-1;
		}
	}
}
