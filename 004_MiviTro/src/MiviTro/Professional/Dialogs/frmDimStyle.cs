/*
 * A modal dialog that lists a document's dimension styles and lets the user add, rename, delete
 * and edit them in a property grid, with a preview drawn from sample geometry. Show binds the
 * document before display, and Load fills the style list, opens an undo group and subscribes to
 * object-modified events. Picking a style makes it the document's active style, loads it into the
 * grid and redraws the preview. Grid edits redraw the preview and set a flag, so that OK
 * regenerates the document only when a property actually changed. On close the undo group is
 * ended, and a Cancel result undoes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;

namespace MiviTro.Professional.Dialogs;

[System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.Assert, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Assert, Name = "FullTrust")]
public class frmDimStyle : System.Windows.Forms.Form
{
	// Members
	private vdDocument mDocument;
	/// <summary>
	/// Set only by grid property edits and cleared by InitializeExtra and Load; creating, renaming
	/// or deleting a style does not set it, so those actions alone never trigger the regeneration
	/// in buttonOK_Click.
	/// </summary>
	private bool mchanged;
	/// <summary>
	/// While true, comboStyles_SelectedIndexChanged returns at once, so index changes during the
	/// Clear and refill in fillItems do not touch the active style, the grid or the preview.
	/// </summary>
	private bool holdIndexChange;
	private System.ComponentModel.IContainer components;
	protected System.Windows.Forms.PropertyGrid propertyStyle;
	protected System.Windows.Forms.ComboBox comboStyles;
	protected System.Windows.Forms.Label label1;
	protected System.Windows.Forms.ImageList imageList1;
	protected System.Windows.Forms.Button buttonNew;
	protected System.Windows.Forms.Button buttonDelete;
	protected System.Windows.Forms.SplitContainer splitContainer1;
	protected System.Windows.Forms.Label label2;
	protected System.Windows.Forms.PictureBox picturePreview;
	protected System.Windows.Forms.Button buttonOK;
	protected System.Windows.Forms.Button buttonCancel;
	protected System.Windows.Forms.Button buttonRename;
	public System.Windows.Forms.ToolTip formToolTip;

	public frmDimStyle()
	{
		InitializeComponent();
		// Set Resources Images.
		buttonNew.Image = MiviTro.Professional.Resources.ResourcesEx.add;
		buttonDelete.Image = MiviTro.Professional.Resources.ResourcesEx.erase;
		buttonRename.Image = MiviTro.Professional.Resources.ResourcesEx.edit;
		buttonOK.Image = MiviTro.Professional.Resources.ResourcesEx.accept;
		buttonCancel.Image = MiviTro.Professional.Resources.ResourcesEx.cancel;
	}

	/// <summary>
	/// Must run before the form is shown: Load and every handler that checks mDocument return early
	/// while it is null.
	/// </summary>
	private void InitializeExtra(vdDocument currentDocument)
	{
		mDocument = currentDocument;
		mchanged = false;
	}

	/// <summary>
	/// Show the dialog.
	/// </summary>
	public static DialogResult Show(vdDocument currentDocument)
	{
		frmDimStyle form = MiviTro.Professional.Dialogs.VdrawDialogs.getDialogRes(typeof(frmDimStyle), currentDocument) as frmDimStyle;
		form.InitializeExtra(currentDocument);
		DialogResult res = MiviTro.Professional.Dialogs.VdrawDialogs.ShowDialog(form, currentDocument, currentDocument.ActiveActionControl);
		// Stored in a static property shared by every instance, after the modal call has returned.
		frmDimStyle.vdFormSize = new Size(form.Width, form.Height);
		return res;
	}

	// Form RiseEvents
	private void frmDimStyle_Load(object sender, System.EventArgs e)
	{
		if (mDocument == null)
		{
			return;
		}
		mchanged = false;
		comboStyles.DisplayMember = MiviTro.Serialize.GlobalizedDictionary.Dictionary["Name"];
		// Fill comobox with document Dimstyles.
		fillItems();
		DrawPreviewImage();
		// Undo recording is switched on just for these calls, which open an undo group and record
		// the form's Text in it; frmDimStyle_FormClosed closes the group and undoes it on Cancel.
		mDocument.UndoHistory.PushEnable(true);
		mDocument.UndoHistory.StoreUndoGroup(true);
		mDocument.UndoHistory.Store(this, "Text", this.Text);
		mDocument.UndoHistory.PopEnable();
		// Removed again in frmDimStyle_FormClosed, so a closed form stops reacting to document
		// changes.
		mDocument.OnAfterModifyObject += mDocument_OnAfterModifyObject;
	}

	private void mDocument_OnAfterModifyObject(object sender, string propertyname)
	{
		if (!(sender is vdDimstyle))
		{
			return;
		}
		// Only a name change rebuilds the list, because the combo shows names and is sorted by
		// them.
		if (propertyname == "Name")
		{
			fillItems();
		}
	}

	/// <summary>
	/// Fills combobox with document Dimstyles.
	/// </summary>
	private void fillItems()
	{
		if (mDocument == null)
		{
			return;
		}
		holdIndexChange = true;
		comboStyles.Items.Clear();
		foreach (vdDimstyle style in mDocument.DimStyles)
		{
			if (style.VisibleOnForms && style.Deleted == false)
			{
				comboStyles.Items.Add(style);
			}
		}
		// When no style is both visible and undeleted, the Standard style is listed by itself so
		// the combo and grid still have an object.
		if (comboStyles.Items.Count < 1)
		{
			vdDimstyle namedItem = mDocument.DimStyles.Standard;
			comboStyles.Items.Add(namedItem);
			// The hold is lifted before the selection is set, so that assignment raises
			// SelectedIndexChanged and loads the grid, sets the active style and redraws the
			// preview.
			holdIndexChange = false;
			comboStyles.SelectedItem = mDocument.DimStyles.Standard;
		}
		else
		{
			holdIndexChange = false;
			comboStyles.SelectedItem = mDocument.ActiveDimStyle;
		}
		comboStyles.Update();
		comboStyles.Refresh();
	}

	private void comboStyles_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		if (mDocument == null)
		{
			return;
		}
		if (holdIndexChange)
		{
			return;
		}
		// Set the selected Dimstyle.
		propertyStyle.SelectedObject = comboStyles.SelectedItem;
		// The selection becomes the document's active style at once, not only when OK is pressed.
		mDocument.ActiveDimStyle = comboStyles.SelectedItem as vdDimstyle;
		DrawPreviewImage();
		picturePreview.Refresh();
	}

	private void propertyStyle_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
	{
		DrawPreviewImage();
		picturePreview.Refresh();
		mchanged = true;
	}

	/// <summary>
	/// Create Temproary Dimensions to draw int a preview image.
	/// </summary>
	private vdSelection DrawingEntities()
	{
		if (mDocument == null)
		{
			return null;
		}

		vdSelection Selection = new vdSelection();
		Selection.FreezeEvents = true;
		Selection.SetUnRegisterDocument(mDocument);

		// Reads the style from the grid, so comboStyles_SelectedIndexChanged must have loaded it
		// first. Every size comes from TextHeight * ScaleFactor: with 0.18 and 1, the radius is
		// 0.9 and the first line runs from (0, -0.9) to (3.6, -0.9), length 3.6.
		vdDimstyle namedDimStyle = (vdDimstyle) propertyStyle.SelectedObject;
		vdCircle circle = new vdCircle();
		circle.SetUnRegisterDocument(mDocument);
		circle.setDocumentDefaults();
		circle.Center = new MiviTro.Geometry.gPoint(0, 0);
		circle.Radius = namedDimStyle.TextHeight * namedDimStyle.ScaleFactor * 5.0;
		Selection.AddItem(circle, false, vdSelection.AddItemCheck.Nochecking);

		vdLine dim_line = new vdLine();
		dim_line.SetUnRegisterDocument(mDocument);
		dim_line.setDocumentDefaults();
		dim_line.StartPoint = new MiviTro.Geometry.gPoint(circle.Center.x, -circle.Radius);
		dim_line.EndPoint = new MiviTro.Geometry.gPoint(circle.Radius * 4, -circle.Radius);
		Selection.AddItem(dim_line, false, vdSelection.AddItemCheck.Nochecking);

		vdLine dim_line2 = new vdLine();
		dim_line2.SetUnRegisterDocument(mDocument);
		dim_line2.setDocumentDefaults();
		dim_line2.StartPoint = dim_line.EndPoint;
		// The second line starts where the first ends and has the same length, 3.6 in the example,
		// set at the given polar angle.
		dim_line2.EndPoint = dim_line.EndPoint.Polar(2.6516, dim_line.Length());
		Selection.AddItem(dim_line2, false, vdSelection.AddItemCheck.Nochecking);

		//**** Diameter
		vdDimension dim = new vdDimension();
		dim.SetUnRegisterDocument(mDocument);
		dim.setDocumentDefaults();
		dim.Style = namedDimStyle;
		dim.dimType = MiviTro.Professional.Constants.VdConstDimType.dim_Diameter;
		dim.DefPoint1 = dim_line.StartPoint;
		dim.LinePosition = dim_line2.EndPoint;
		Selection.AddItem(dim, false, vdSelection.AddItemCheck.Nochecking);

		//**** Angular
		vdDimension dim1 = new vdDimension();
		dim1.SetUnRegisterDocument(mDocument);
		dim1.setDocumentDefaults();
		dim1.Style = namedDimStyle;
		dim1.dimType = MiviTro.Professional.Constants.VdConstDimType.dim_Angular;
		// The angle's vertex is the shared end of the two lines, (3.6, -0.9) in the example; its
		// label is placed three radii, 2.7, from the vertex toward the circle's center.
		dim1.DefPoint1 = dim_line.EndPoint;
		dim1.DefPoint3 = dim_line2.EndPoint;
		dim1.DefPoint4 = dim_line.StartPoint;
		dim1.LinePosition = MiviTro.Geometry.gPoint.Polar(dim_line.EndPoint, MiviTro.Geometry.Globals.GetAngle(dim_line.EndPoint, circle.Center), circle.Radius * 3);
		Selection.AddItem(dim1, false, vdSelection.AddItemCheck.Nochecking);

		vdDimension dim2 = new vdDimension();
		dim2.SetUnRegisterDocument(mDocument);
		dim2.setDocumentDefaults();
		dim2.Style = namedDimStyle;
		dim2.dimType = MiviTro.Professional.Constants.VdConstDimType.dim_Aligned;
		dim2.DefPoint1 = dim_line2.StartPoint;
		dim2.DefPoint2 = dim_line2.EndPoint;
		// Adding a quarter turn to the line's direction offsets the aligned dimension sideways
		// from the second line by a third of the radius, 0.3 in the example.
		dim2.LinePosition = MiviTro.Geometry.gPoint.Polar(dim_line2.EndPoint, MiviTro.Geometry.Globals.GetAngle(dim_line2.EndPoint, dim_line2.StartPoint) + 1.5707963267948, circle.Radius / 3.0);
		Selection.AddItem(dim2, false, vdSelection.AddItemCheck.Nochecking);
		return Selection;
	}

	/// <summary>
	/// Create preview image and draws Selection of Temporary editing Entities.
	/// </summary>
	private void DrawPreviewImage()
	{
		if (mDocument == null)
		{
			return;
		}

		// Undo recording is off while the layer flag is changed and the sample entities are built.
		// The active layer's Frozen state is saved, cleared for the draw and restored at the end.
		mDocument.UndoHistory.PushEnable(false);
		bool prevLayerState = mDocument.ActiveLayer.Frozen;
		mDocument.ActiveLayer.Frozen = false;
		int W = picturePreview.Width;
		int H = picturePreview.Height;
		// A new bitmap is made on every redraw at the picture box's current size.
		System.Drawing.Bitmap memoryBitmap = new System.Drawing.Bitmap(W, H);
		var memoryContext = vdRenderGlobalProperties.CreateFormsPreviewRender();
		memoryContext.MemoryBitmap = memoryBitmap;
		memoryContext.graphics = System.Drawing.Graphics.FromImage(memoryBitmap);
		memoryContext.UpperLeft = new Point(0, 0);
		memoryContext.Width = W;
		memoryContext.Height = H;
		// Create Entities to preview....
		var sel = DrawingEntities();
		// Every sample entity is drawn with the foreground color.
		foreach (vdFigure item in sel)
		{
			item.PenColor = new MiviTro.Professional.vdObjects.vdColor(MiviTro.Professional.vdObjects.vdColor.ColorType.Foreground);
		}
		// Manipulate image size.
		MiviTro.Geometry.Box box = sel.GetBoundingBox();

		// Fits the view to the samples' bounding box with 5% extra margin, centered on the box.
		memoryContext.ViewSize = memoryContext.GetFittingViewSize(box) * 1.05;
		memoryContext.ViewCenter = box.MidPoint;
		memoryContext.Palette = mDocument.Palette.AsSystemPalette();
		memoryContext.Init();
		memoryContext.StartDraw(false);
		// When drawing cannot start, the bitmap stays blank but is still shown.
		if (memoryContext.Started)
		{
			memoryContext.Clear(mDocument.Palette.Background);
			vdGdiPenStyle mstyle = new vdGdiPenStyle();
			mstyle.LineType = mDocument.LineTypes.Solid.GetgrLineType();
			memoryContext.PushPenstyle(mstyle);
			// Draw Entities...
			sel.Draw(memoryContext, null);
			memoryContext.PopPenstyle();
			memoryContext.EndDraw();
		}
		// The Graphics is disposed and the bitmap detached from the render before the picture box
		// takes it.
		memoryContext.graphics.Dispose();
		memoryContext.graphics = null;
		memoryContext.MemoryBitmap = null;
		picturePreview.Image = memoryBitmap;
		mDocument.ActiveLayer.Frozen = prevLayerState;
		mDocument.UndoHistory.PopEnable();
	}

	private void picturePreview_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
	}

	// Buttons RiseEvents
	private void buttonNew_Click(object sender, System.EventArgs e)
	{
		if (mDocument == null)
		{
			return;
		}

		// An empty answer cancels without adding anything.
		string name = frmInputText.Show("New Dimension Style", "Name", "", this);
		if (name == "")
		{
			return;
		}
		// A live style with the same name is refused; a deleted one is revived with its old
		// settings instead of a second style being added.
		vdDimstyle namedItem = mDocument.DimStyles.FindName(name);
		if (namedItem != null && namedItem.Deleted == false)
		{
			System.Windows.Forms.MessageBox.Show(MiviTro.Serialize.GlobalizedDictionary.Dictionary["Dimension Style Name Must Be Unique"]);
			return;
		}
		if (namedItem != null && namedItem.Deleted == true)
		{
			namedItem.Deleted = false;
		}
		else
		{
			namedItem = mDocument.DimStyles.Add(name);
		}
		mDocument.ActiveDimStyle = namedItem;
		fillItems();
	}

	private void buttonDelete_Click(object sender, System.EventArgs e)
	{
		if (mDocument == null)
		{
			return;
		}

		// The active style is moved to Standard before deleting and is put back only when the
		// delete throws CannotDeleteException; on success Standard stays active and fillItems
		// selects it.
		vdDimstyle oldDimStyle = mDocument.ActiveDimStyle;
		mDocument.ActiveDimStyle = mDocument.DimStyles.Standard;
		vdDimstyle namedItem = (vdDimstyle) propertyStyle.SelectedObject;
		try
		{
			namedItem.Deleted = true;
		}
		catch (MiviTro.Professional.Exceptions.CannotDeleteException cdex)
		{
			mDocument.ActiveDimStyle = oldDimStyle;
			System.Windows.Forms.MessageBox.Show(cdex.Message);
		}

		// Fills comboboxs with Dimsyle names.
		fillItems();
	}

	private void frmDimStyle_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
	{
		if (mDocument == null)
		{
			return;
		}

		// Ends the undo group opened in Load; a Cancel result, which also comes from the form's
		// Cancel button, then undoes that group.
		mDocument.OnAfterModifyObject -= mDocument_OnAfterModifyObject;
		mDocument.UndoHistory.PushEnable(true);
		mDocument.UndoHistory.StoreUndoGroup(false);
		mDocument.UndoHistory.PopEnable();
		if (this.DialogResult == System.Windows.Forms.DialogResult.Cancel)
		{
			mDocument.UndoHistory.Undo();
		}
	}

	private void buttonRename_Click(object sender, System.EventArgs e)
	{
		// Works on the combo's selection; when the new name is refused, the exception's message is
		// shown and the old name stays.
		vdDimstyle namedItem = (vdDimstyle) comboStyles.SelectedItem;
		int indexOfItem = comboStyles.SelectedIndex;
		string name = frmInputText.Show("New Dimension Style", "Name", namedItem.Name, this);
		if (name == "")
		{
			return;
		}
		try
		{
			namedItem.Name = name;
		}
		catch (MiviTro.Professional.Exceptions.CannotRenameException crnex)
		{
			System.Windows.Forms.MessageBox.Show(crnex.Message);
		}
		fillItems();
	}

	private void buttonOK_Click(object sender, System.EventArgs e)
	{
		// The button's DialogResult closes the form after this handler; regeneration runs only
		// when a grid property was edited.
		if (mchanged)
		{
			mDocument.CommandAction.RegenAll();
		}
	}

	/// <summary>
	/// Holds (-1, -1) until the first Show call returns.
	/// </summary>
	private static Size mvdFormSize = new System.Drawing.Size(-1, -1);
	public static Size vdFormSize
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

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Lays out the style list, buttons and property grid in the left split panel and the preview
	/// in the right; OK and Cancel carry DialogResult values and are the accept and cancel buttons,
	/// so either one closes the modal form.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDimStyle));
		this.propertyStyle = new System.Windows.Forms.PropertyGrid();
		this.comboStyles = new System.Windows.Forms.ComboBox();
		this.label1 = new System.Windows.Forms.Label();
		this.imageList1 = new System.Windows.Forms.ImageList(this.components);
		this.buttonNew = new System.Windows.Forms.Button();
		this.buttonDelete = new System.Windows.Forms.Button();
		this.splitContainer1 = new System.Windows.Forms.SplitContainer();
		this.buttonRename = new System.Windows.Forms.Button();
		this.label2 = new System.Windows.Forms.Label();
		this.picturePreview = new System.Windows.Forms.PictureBox();
		this.buttonOK = new System.Windows.Forms.Button();
		this.buttonCancel = new System.Windows.Forms.Button();
		this.formToolTip = new System.Windows.Forms.ToolTip(this.components);
		this.splitContainer1.Panel1.SuspendLayout();
		this.splitContainer1.Panel2.SuspendLayout();
		this.splitContainer1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize) (this.picturePreview)).BeginInit();
		this.SuspendLayout();
		//
		// propertyStyle
		//
		this.propertyStyle.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.propertyStyle.Location = new System.Drawing.Point(4, 83);
		this.propertyStyle.Name = "propertyStyle";
		this.propertyStyle.PropertySort = System.Windows.Forms.PropertySort.Categorized;
		this.propertyStyle.Size = new System.Drawing.Size(252, 337);
		this.propertyStyle.TabIndex = 50;
		this.propertyStyle.PropertyValueChanged += this.propertyStyle_PropertyValueChanged;
		//
		// comboStyles
		//
		this.comboStyles.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.comboStyles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboStyles.FormattingEnabled = true;
		this.comboStyles.Location = new System.Drawing.Point(4, 55);
		this.comboStyles.Name = "comboStyles";
		this.comboStyles.Size = new System.Drawing.Size(252, 21);
		this.comboStyles.Sorted = true;
		this.comboStyles.TabIndex = 40;
		this.formToolTip.SetToolTip(this.comboStyles, "Available dimension styles");
		this.comboStyles.SelectedIndexChanged += this.comboStyles_SelectedIndexChanged;
		//
		// label1
		//
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(3, 8);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(82, 13);
		this.label1.TabIndex = 4;
		this.label1.Text = "Dimension Style";
		//
		// imageList1
		//
		MiviTro.Professional.Resources.BlankImages.Fill(this.imageList1, 3);
		this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList1.Images.SetKeyName(0, "");
		this.imageList1.Images.SetKeyName(1, "");
		this.imageList1.Images.SetKeyName(2, "");
		//
		// buttonNew
		//
		this.buttonNew.AutoSize = true;
		this.buttonNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.buttonNew.Location = new System.Drawing.Point(4, 24);
		this.buttonNew.Name = "buttonNew";
		this.buttonNew.Size = new System.Drawing.Size(80, 23);
		this.buttonNew.TabIndex = 10;
		this.buttonNew.Text = "   New";
		this.buttonNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.formToolTip.SetToolTip(this.buttonNew, "Add new dimension style");
		this.buttonNew.UseVisualStyleBackColor = true;
		this.buttonNew.Click += this.buttonNew_Click;
		//
		// buttonDelete
		//
		this.buttonDelete.AutoSize = true;
		this.buttonDelete.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
		this.buttonDelete.Location = new System.Drawing.Point(176, 24);
		this.buttonDelete.Name = "buttonDelete";
		this.buttonDelete.Size = new System.Drawing.Size(80, 23);
		this.buttonDelete.TabIndex = 30;
		this.buttonDelete.Text = "  Delete";
		this.buttonDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.buttonDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.formToolTip.SetToolTip(this.buttonDelete, "Delete selected style");
		this.buttonDelete.UseVisualStyleBackColor = true;
		this.buttonDelete.Click += this.buttonDelete_Click;
		//
		// splitContainer1
		//
		this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.splitContainer1.Location = new System.Drawing.Point(1, 6);
		this.splitContainer1.Name = "splitContainer1";
		//
		// splitContainer1.Panel1
		//
		this.splitContainer1.Panel1.Controls.Add(this.buttonRename);
		this.splitContainer1.Panel1.Controls.Add(this.propertyStyle);
		this.splitContainer1.Panel1.Controls.Add(this.buttonDelete);
		this.splitContainer1.Panel1.Controls.Add(this.comboStyles);
		this.splitContainer1.Panel1.Controls.Add(this.buttonNew);
		this.splitContainer1.Panel1.Controls.Add(this.label1);
		//
		// splitContainer1.Panel2
		//
		this.splitContainer1.Panel2.Controls.Add(this.label2);
		this.splitContainer1.Panel2.Controls.Add(this.picturePreview);
		this.splitContainer1.Size = new System.Drawing.Size(719, 440);
		this.splitContainer1.SplitterDistance = 262;
		this.splitContainer1.TabIndex = 80;
		//
		// buttonRename
		//
		this.buttonRename.AutoSize = true;
		this.buttonRename.Location = new System.Drawing.Point(90, 24);
		this.buttonRename.Name = "buttonRename";
		this.buttonRename.Size = new System.Drawing.Size(80, 23);
		this.buttonRename.TabIndex = 20;
		this.buttonRename.Text = "Rename";
		this.buttonRename.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.formToolTip.SetToolTip(this.buttonRename, "Rename Selected style");
		this.buttonRename.UseVisualStyleBackColor = true;
		this.buttonRename.Click += this.buttonRename_Click;
		//
		// label2
		//
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(2, 8);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(97, 13);
		this.label2.TabIndex = 0;
		this.label2.Text = "Dimension Preview";
		//
		// picturePreview
		//
		this.picturePreview.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.picturePreview.BackColor = System.Drawing.SystemColors.ButtonHighlight;
		this.picturePreview.Location = new System.Drawing.Point(5, 29);
		this.picturePreview.MinimumSize = new System.Drawing.Size(200, 200);
		this.picturePreview.Name = "picturePreview";
		this.picturePreview.Size = new System.Drawing.Size(440, 391);
		this.picturePreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
		this.picturePreview.TabIndex = 0;
		this.picturePreview.TabStop = false;
		this.picturePreview.Paint += this.picturePreview_Paint;
		//
		// buttonOK
		//
		this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.buttonOK.AutoSize = true;
		this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.buttonOK.Location = new System.Drawing.Point(567, 452);
		this.buttonOK.Name = "buttonOK";
		this.buttonOK.Size = new System.Drawing.Size(70, 25);
		this.buttonOK.TabIndex = 60;
		this.buttonOK.Text = "OK";
		this.formToolTip.SetToolTip(this.buttonOK, "Keep changes and exit dialog");
		this.buttonOK.UseVisualStyleBackColor = true;
		this.buttonOK.Click += this.buttonOK_Click;
		//
		// buttonCancel
		//
		this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.buttonCancel.AutoSize = true;
		this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.buttonCancel.Location = new System.Drawing.Point(643, 452);
		this.buttonCancel.Name = "buttonCancel";
		this.buttonCancel.Size = new System.Drawing.Size(70, 25);
		this.buttonCancel.TabIndex = 70;
		this.buttonCancel.Text = "Cancel";
		this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.formToolTip.SetToolTip(this.buttonCancel, "Cancel changes and exit dialog");
		this.buttonCancel.UseVisualStyleBackColor = true;
		//
		// frmDimStyle
		//
		this.AcceptButton = this.buttonOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.buttonCancel;
		this.ClientSize = new System.Drawing.Size(721, 485);
		this.Controls.Add(this.buttonCancel);
		this.Controls.Add(this.buttonOK);
		this.Controls.Add(this.splitContainer1);
		this.MinimizeBox = false;
		this.MinimumSize = new System.Drawing.Size(737, 523);
		this.Name = "frmDimStyle";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Dimension Styles";
		this.FormClosed += this.frmDimStyle_FormClosed;
		this.Load += this.frmDimStyle_Load;
		this.splitContainer1.Panel1.ResumeLayout(false);
		this.splitContainer1.Panel1.PerformLayout();
		this.splitContainer1.Panel2.ResumeLayout(false);
		this.splitContainer1.Panel2.PerformLayout();
		this.splitContainer1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize) (this.picturePreview)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
