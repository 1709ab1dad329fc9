/*
 * Manages the layers of a drawing document in a modal dialog: a filter tree on the left and an
 * owner-drawn layer list on the right. The static Show method builds the form, fills the columns,
 * the tree and the rows, shows it, and then saves the size, pane state, chosen tree node and
 * column widths in static fields for the next opening. A row is selected when its ToolTipText is
 * "ON" and unselected when it is "OFF". The mouse, key, button and drag handlers use that flag to
 * apply edits, deletion, group moves and drags to every selected row. All edits go into one undo
 * group, opened in LoadDialog and closed when the form closes; on Cancel that group is undone. The
 * search box turns a wildcard pattern into a regular expression, which every fill method applies
 * to layer names.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.Utilities;
using MiviTro.Generics;
using MiviTro.Serialize;

namespace MiviTro.Professional.Dialogs
{
    using Control = System.Windows.Forms.Control;
	using MiviTro.Professional.Exceptions;
	using MiviTro.Render;
	using ToolStripMenuItem = System.Windows.Forms.ToolStripMenuItem;

	/// <summary>
	/// Layer dialog definition.
	/// </summary>
	[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
	[System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Assert, Name = "FullTrust")]
	public class LayersDialog : Form
	{
		#region Variables definition

		/// <summary>
		/// Sorter installed on the list by FillColums; DrawColumnHeader reads its column and order
		/// to draw the sort marker.
		/// </summary>
		private ListViewColumnSorter lwsorter;
		/// <summary>
		/// Static, so every dialog instance shares it; the constructor replaces it with the form's
		/// font, and all header and cell text is measured and drawn with it.
		/// </summary>
		private static Font mFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
		/// <summary>
		/// Count of rows flagged "ON", kept up to date by the selection handlers; the flag on each
		/// row remains the real selection.
		/// </summary>
		private int mselectedlayers;
		/// <summary>
		/// Number of rows the last fill added; each fill method resets it to zero when it clears
		/// the list.
		/// </summary>
		private int mAllLayers;
		private vdArray<ListViewItem> items = new vdArray<ListViewItem>();
		/// <summary>
		/// Row index used as the anchor for Shift-click range selection; set to the active layer's
		/// row when the list is filled and to the clicked row on each mouse-up.
		/// </summary>
		private int currentClickedIndex;
		/// <summary>
		/// Sort markers built in FillColums: a space followed by an arrow character, appended to
		/// the header of the sorted column.
		/// </summary>
		private string mDefaultAscending = "";
		private string mDefaultDescenting = "";
		private MiviTro.Professional.vdObjects.vdDocument mDocument;
		/// <summary>
		/// Natural header widths measured in FillColums, one per column in column order;
		/// DrawColumnHeader compares them with the real column width to decide whether to truncate.
		/// </summary>
		private vdArray<float> mColumnLengths = new vdArray<float>();
		/// <summary>
		/// Measured width of the descending marker, added to a header's natural width when checking
		/// whether the header plus a marker still fits.
		/// </summary>
		private float mDefaultLen;
		/// <summary>
		/// True until the constructor ends, so that ResizelstControl ignores the resize events
		/// raised while the designer code builds the form.
		/// </summary>
		private bool mIsInitializing = true;
		/// <summary>
		/// Stays false until LoadDialog finishes, so column width changes made while the dialog
		/// loads do not trigger ResizelstControl.
		/// </summary>
		private bool mResizelst;
		/// <summary>
		/// True while the filter pane is collapsed; ShowHideFilters keeps it in step with the split
		/// container.
		/// </summary>
		private bool mIsTreeHide = true;
		/// <summary>
		/// Text of the tree node to select when the tree is rebuilt; Show copies it to
		/// mSelectedFilter for the next opening.
		/// </summary>
		private string mSelectedTree = "";
		/// <summary>
		/// When false, UpdateScreen skips redrawing the document after a layer property changes.
		/// </summary>
		private static bool mInstantupdate = true;
		/// <summary>
		/// Set to false while code writes into the search box, so textSearch_TextChanged does not
		/// refill the list for that write.
		/// </summary>
		private bool runsearch = true;
		/// <summary>
		/// Set by FixSearchstr when the pattern began with '~'; IsFilterAcceptable then inverts its
		/// regex result. FixSearchstr must run before the fill that uses its pattern.
		/// </summary>
		private bool reverse = false;
		/// <summary>
		/// Set by a single-click mouse-down and cleared once a drag starts, so one press starts at
		/// most one drag.
		/// </summary>
		private bool mDoDrag = false;
		/// <summary>
		/// Tree node that the right-click menu was opened on; the menu item handlers read its Name
		/// and Tag.
		/// </summary>
		private TreeNode mSelectedNodeForMenu = null;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// A width and height of -1 mean no size has been saved yet; Show records the form's size
		/// here when the dialog closes.
		/// </summary>
		private static Size mvdFormSize = new Size(-1, -1);
		public static Size vdFormSize
		{
			get { return LayersDialog.mvdFormSize; }
			set { LayersDialog.mvdFormSize = value; }
		}
		/// <summary>
		/// Holds the hidden state of the filter pane: Show copies mIsTreeHide here and
		/// InitializeExtra copies it back.
		/// </summary>
		internal static bool mIsFiltersVisible = true;
		internal static string mSelectedFilter = "";

		public static bool InstantUpdate
		{
			get { return LayersDialog.mInstantupdate; }
			set { LayersDialog.mInstantupdate = value; }
		}

		/// <summary>
		/// Saved column widths, stored by Show as a vdArray of nine ints; FillColums applies them
		/// only when the count matches the list's columns.
		/// </summary>
		public static object vdFormOtherProps = null;
		#endregion

		#region Control Variables definition

		protected Button NewLayer;
		protected ImageList imageList1;
		protected vdInternalListView lstLayers;
		protected Button Delete;
		protected Button Current;
		protected TextBox LayerName;
		protected Button Cancel;
		protected Button Ok;
		protected Button butSelectAll;
		protected Button butDeselectAll;
		protected Button butFilters;
		protected TreeView treeFilters;
		protected SplitContainer splitContainer1;
		protected TextBox textSearch;
		public ToolTip formToolTip;
		protected ContextMenuStrip contextMenuStrip1;

		#endregion

		#region Constructors

		/// <summary>
		/// MiviTro layers dialog  constructor.
		/// </summary>
		public LayersDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			// Takes the form's own font so that the measurements in FillColums match the font used
			// for drawing.
			mFont = this.Font;

			this.NewLayer.Image = MiviTro.Professional.Resources.ResourcesEx.add;
			this.Delete.Image = MiviTro.Professional.Resources.ResourcesEx.erase;
			this.Cancel.Image = MiviTro.Professional.Resources.ResourcesEx.cancel;
			this.Ok.Image = MiviTro.Professional.Resources.ResourcesEx.accept;
			this.butSelectAll.Image = MiviTro.Professional.Resources.ResourcesEx.select_all1;
			this.butDeselectAll.Image = MiviTro.Professional.Resources.ResourcesEx.select_none;

			// From here on, resize events may lay out the list columns.
			mIsInitializing = false;
		}

		#endregion

		#region VDNet methods

		/// <summary>
		/// Shows a modal dialog for layer processing.
		/// </summary>
		/// <param name="Document">MiviTro Layer Document.</param>
		/// <returns>The DialogResult value of the window that returns from showing a form as a dialog box.</returns>
		public static DialogResult Show(MiviTro.Professional.vdObjects.vdDocument Document)
		{
			// The form comes from the shared dialog factory and is cast with 'as'. The order that
			// follows matters: the document and the saved state must be set before LoadDialog
			// fills the controls.
			LayersDialog form = MiviTro.Professional.Dialogs.VdrawDialogs.getDialogRes(typeof(LayersDialog), Document) as LayersDialog;

			// InitializeExtra must run first, because LoadDialog and every fill method read
			// mDocument, and FillTreeView reads mSelectedTree.
			form.InitializeExtra(Document);
			form.LoadDialog();
			DialogResult res = Professional.Dialogs.VdrawDialogs.ShowDialog(form, Document, Document.ActiveActionControl);
			// On OK the document is repainted so that the layer changes show; on Cancel the
			// FormClosed handler has already undone them.
			if (res == DialogResult.OK)
				Document.Redraw(false);

			// State is saved whatever the dialog result, so the next dialog reopens with the same
			// size, pane state, tree selection and column widths.
			vdFormSize = new Size(form.Width, form.Height);
			LayersDialog.mIsFiltersVisible = form.mIsTreeHide;
			LayersDialog.mSelectedFilter = form.mSelectedTree;

			vdArray<int> mOtherProps = new vdArray<int>();
			// Reads exactly nine columns, the number FillColums creates; FillColums restores the
			// widths only if the counts still match.
			for (int i = 0; i < 9; i++)
				mOtherProps.AddItem(form.lstLayers.Columns[i].Width);

			vdFormOtherProps = mOtherProps;

			return res;
		}

		/// <summary>
		/// Copies the document and the saved static pane and tree state into instance fields before
		/// any control is filled.
		/// </summary>
		private void InitializeExtra(MiviTro.Professional.vdObjects.vdDocument Document)
		{
			this.mDocument = Document;
			this.mIsTreeHide = LayersDialog.mIsFiltersVisible;
			this.mSelectedTree = LayersDialog.mSelectedFilter;
		}

		/// <summary>
		/// Fills the dialog in order: columns first so rows have somewhere to go, then the tree,
		/// whose selected node picks which layers are listed. Next it lays out the pane and
		/// columns, opens the undo group that FormClosed closes, and puts the search prompt in
		/// place.
		/// </summary>
		private void LoadDialog()
		{
			lstLayers.Select();
			FillColums();
			FillTreeView();
			// Setting SelectedNode inside FillTreeView already raised AfterSelect; this call
			// refills the list for that node without a search pattern.
			SelectTreeView(treeFilters.SelectedNode);

			ShowHideFilters(this.mIsTreeHide);
			ResizelstControl();

			// Undo recording is forced on for these calls and then restored. A new undo group is
			// opened that collects every change made while the dialog is open; FormClosed closes
			// it and undoes it on Cancel.
			mDocument.UndoHistory.PushEnable(true);
			mDocument.UndoHistory.StoreUndoGroup(true);
			mDocument.UndoHistory.Store(this, "Text", this.Text);
			mDocument.UndoHistory.PopEnable();

			lstLayers.Select();
			// Only now may column width changes trigger ResizelstControl.
			mResizelst = true;

			// Puts the localized search prompt in the box without filtering the list, since
			// ResetFilter turns runsearch off around the write.
			ResetFilter();

			// Built once per load; treeFilters_MouseDown enables and disables these items by
			// position, so their order here must not change.
			CreateRightClickMenu();

			this.AddImagesToTreeView();
		}

		/// <summary>
		/// Gives the tree its own image list keyed "Group", "Filter" and "Layers"; FillTreeView and
		/// the fill helpers set node image keys to these names.
		/// </summary>
		private void AddImagesToTreeView()
		{
			treeFilters.ImageList = new System.Windows.Forms.ImageList();
			treeFilters.ImageList.Images.Add("Group", this.imageList1.Images[21]);
			treeFilters.ImageList.Images.Add("Filter", this.imageList1.Images[20]);
			treeFilters.ImageList.Images.Add("Layers", this.imageList1.Images[19]);
		}

		/// <summary>
		/// Adds four items in a fixed order: index 0 Create Group, 1 Create Filter, 2 separator, 3
		/// Remove. treeFilters_MouseDown relies on indices 0 and 3.
		/// </summary>
		private void CreateRightClickMenu()
		{
			ToolStripMenuItem createGroupToolStripMenuItem = new ToolStripMenuItem();
			createGroupToolStripMenuItem.Name = "createGroupToolStripMenuItem";
			createGroupToolStripMenuItem.Size = new Size(144, 22);
			createGroupToolStripMenuItem.Text = GlobalizedDictionary.Dictionary["Create Group"];
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { createGroupToolStripMenuItem });
			createGroupToolStripMenuItem.Click += new System.EventHandler(this.createGroupToolStripMenuItem_Click);

			ToolStripMenuItem createFilterToolStripMenuItem = new ToolStripMenuItem();
			createFilterToolStripMenuItem.Name = "createFilterToolStripMenuItem";
			createFilterToolStripMenuItem.Size = new Size(144, 22);
			createFilterToolStripMenuItem.Text = GlobalizedDictionary.Dictionary["Create Filter"];
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { createFilterToolStripMenuItem });
			createFilterToolStripMenuItem.Click += new System.EventHandler(this.createFilterToolStripMenuItem_Click);

			ToolStripSeparator createSeparatorStripMenuItem = new ToolStripSeparator();
			createSeparatorStripMenuItem.Name = "createSeparatorStripMenuItem";
			createSeparatorStripMenuItem.Size = new Size(144, 22);
			createSeparatorStripMenuItem.Text = "-";
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { createSeparatorStripMenuItem });

			ToolStripMenuItem createRemoveToolStripMenuItem = new ToolStripMenuItem();
			createRemoveToolStripMenuItem.Name = "createRemoveToolStripMenuItem";
			createRemoveToolStripMenuItem.Size = new Size(144, 22);
			createRemoveToolStripMenuItem.Text = GlobalizedDictionary.Dictionary["Remove"];
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { createRemoveToolStripMenuItem });
			createRemoveToolStripMenuItem.Click += new System.EventHandler(this.createRemoveToolStripMenuItem_Click);
		}

#endregion

		#region internal methods

		private void FillColums()
		{
			// Scale factor for the measured widths; for example, a ScreenScale of 1 at 144 DPI
			// gives 1 × 144 / 96 = 1.5, so a header 40 pixels wide is stored as 60.
			float screenScale = (float)(vdRenderGlobalProperties.ScreenScale * vdRenderGlobalProperties.ScreenDPI / 96.0);

			Graphics gfx = lstLayers.CreateGraphics();
			if (gfx != null)
			{
				// Each header is measured with a few underscores appended so the column gets
				// padding beyond its text; the name column gets the most.
				this.mColumnLengths.AddItem(gfx.MeasureString(GlobalizedDictionary.Dictionary["Status"] + "__", mFont).Width * screenScale);
				mColumnLengths.AddItem(gfx.MeasureString(GlobalizedDictionary.Dictionary["Name"] + "_________", mFont).Width * screenScale);
				mColumnLengths.AddItem(gfx.MeasureString(GlobalizedDictionary.Dictionary["On"] + "__", mFont).Width * screenScale);
				mColumnLengths.AddItem(gfx.MeasureString(GlobalizedDictionary.Dictionary["Freeze"] + "__", mFont).Width * screenScale);
				mColumnLengths.AddItem(gfx.MeasureString(GlobalizedDictionary.Dictionary["Lock"] + "__", mFont).Width * screenScale);
				mColumnLengths.AddItem(gfx.MeasureString(GlobalizedDictionary.Dictionary["Plot"] + "__", mFont).Width * screenScale);
				mColumnLengths.AddItem(gfx.MeasureString(GlobalizedDictionary.Dictionary["Color"] + "__", mFont).Width * screenScale);
				mColumnLengths.AddItem(gfx.MeasureString(GlobalizedDictionary.Dictionary["Linetype"] + "___", mFont).Width * screenScale);
				mColumnLengths.AddItem(gfx.MeasureString(GlobalizedDictionary.Dictionary["LineWeight"] + "__", mFont).Width * screenScale);

				// The markers are built here because they are measured in the same pass;
				// mDefaultLen keeps the width of the descending one.
				mDefaultAscending = " " + Convert.ToChar(8593);
				mDefaultDescenting = " " + Convert.ToChar(8595);
				mDefaultLen = gfx.MeasureString(mDefaultDescenting, mFont).Width * screenScale;
			}

			// Columns are rebuilt from scratch with keys matching their English names;
			// ResizelstControl finds the last one by the key "LineWeight".
			this.lstLayers.Columns.Clear();
			this.lstLayers.Columns.Add("Status", GlobalizedDictionary.Dictionary["Status"], (int)Math.Ceiling(mColumnLengths[0]), HorizontalAlignment.Left, -1);
			this.lstLayers.Columns.Add("Name", GlobalizedDictionary.Dictionary["Name"], (int)Math.Ceiling(mColumnLengths[1]), HorizontalAlignment.Left, -1);
			this.lstLayers.Columns.Add("On", GlobalizedDictionary.Dictionary["On"], (int)Math.Ceiling(mColumnLengths[2]), HorizontalAlignment.Left, -1);
			this.lstLayers.Columns.Add("Freeze", GlobalizedDictionary.Dictionary["Freeze"], (int)Math.Ceiling(mColumnLengths[3]), HorizontalAlignment.Left, -1);
			this.lstLayers.Columns.Add("Lock", GlobalizedDictionary.Dictionary["Lock"], (int)Math.Ceiling(mColumnLengths[4]), HorizontalAlignment.Left, -1);
			this.lstLayers.Columns.Add("Plot", GlobalizedDictionary.Dictionary["Plot"], (int)Math.Ceiling(mColumnLengths[5]), HorizontalAlignment.Left, -1);
			this.lstLayers.Columns.Add("Color", GlobalizedDictionary.Dictionary["Color"], (int)Math.Ceiling(mColumnLengths[6]), HorizontalAlignment.Left, -1);
			this.lstLayers.Columns.Add("Linetype", GlobalizedDictionary.Dictionary["Linetype"], (int)Math.Ceiling(mColumnLengths[7]), HorizontalAlignment.Left, -1);
			this.lstLayers.Columns.Add("LineWeight", GlobalizedDictionary.Dictionary["LineWeight"], (int)Math.Ceiling(mColumnLengths[8]), HorizontalAlignment.Left, -1);

			// This comparer is replaced a few lines below by lwsorter, which is the sorter left on
			// the list.
			this.lstLayers.ListViewItemSorter = new ListViewItemComparer(1);

			if (vdFormOtherProps != null)
			{
				vdArray<int> mOtherProps = vdFormOtherProps as vdArray<int>;
				// Saved widths are applied only when exactly one width per column was saved;
				// otherwise the measured widths stay.
				if (mOtherProps != null && mOtherProps.Count == this.lstLayers.Columns.Count)
				{
					int i = 0;
					foreach (int prop in mOtherProps)
					{
						this.lstLayers.Columns[i].Width = prop;
						i++;
					}
				}
			}

			// Sorting starts on the name column in ascending order.
			lwsorter = new ListViewColumnSorter(this.mDocument);
			lwsorter.ColumnToSort = 1;
			lwsorter.Order = SortOrder.Ascending;
			lstLayers.ListViewItemSorter = lwsorter;
			// Removing the handler before adding it keeps it attached once, even if FillColums
			// runs again from ResizelstControl.
			this.lstLayers.ColumnClick -= new System.Windows.Forms.ColumnClickEventHandler(this.lstLayers_ColumnClick);
			this.lstLayers.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstLayers_ColumnClick);
		}

		/// <summary>
		/// Adds one row per layer of the main document that is visible on forms, not deleted and
		/// matching the search pattern. With clear false the rows are appended, which the "All"
		/// node uses to list main and xref layers together.
		/// </summary>
		private void FillLayersMainList(bool clear, string filter)
		{
			if (clear)
			{
				lstLayers.Items.Clear();
				mAllLayers = 0;
			}

			lstLayers.BeginUpdate();
			foreach (vdLayer pLayer in mDocument.Layers)
			{
				// Deleted layers are skipped here, so a layer deleted in this dialog stays listed
				// until the next refill, drawn with the deleted icon.
				if (pLayer.VisibleOnForms && !pLayer.Deleted && this.IsFilterAcceptable(pLayer.Name, filter))
				{
					bool current = (mDocument.ActiveLayer.Name == pLayer.Name);
					// Each sub-item holds a fixed keyword naming its column, except the second,
					// which holds the layer name. The mouse handlers switch on these texts to know
					// which column was hit, and DrawSubItem paints the real content.
					ListViewItem item = new ListViewItem(new string[] { "current", pLayer.Name, "on", "frozen", "lock", "plot", "color", "linetype", "lineweight" }, -1);
					item.Name = pLayer.Name;
					item.Tag = pLayer;
					lstLayers.Items.Add(item);

					if (current)
					{
						// The active layer's row starts selected in both senses: the ListView
						// selection and the "ON" flag.
						item.Selected = true;
						item.ToolTipText = "ON";
						// Makes the active layer the anchor for the first Shift-click.
						currentClickedIndex = item.Index;
					}
					else
						item.ToolTipText = "OFF";

					mAllLayers++;
				}
			}

			lstLayers.EndUpdate();
		}

		/// <summary>
		/// Lists the layers of every external reference, named "file|layer" where file is the
		/// reference's file name without extension. Layer "0" is left out. Xref rows always start
		/// unselected and never set the Shift anchor.
		/// </summary>
		private void FillLayersXrefList(bool clear, string filter)
		{
			if (clear)
			{
				lstLayers.Items.Clear();
				mAllLayers = 0;
			}

			lstLayers.BeginUpdate();

			if (mDocument.ExternalReferences.Count != 0)
			{
				string tempname = "";
				foreach (vdDocument doc in mDocument.ExternalReferences)
				{
					string docname = vdGlobals.GetFileNameWithoutExtension(doc.FileName);
					foreach (vdLayer pLayer in doc.Layers)
					{
						// Same acceptance test as the main list, plus the exclusion of the layer
						// named "0".
						if (pLayer.VisibleOnForms && !pLayer.Deleted && pLayer.Name != "0" && this.IsFilterAcceptable(pLayer.Name, filter))
						{
							tempname = docname + "|" + pLayer.Name;
							ListViewItem item = new ListViewItem(new string[] { "current", tempname, "on", "frozen", "lock", "plot", "color", "linetype", "lineweight" }, -1);
							item.Name = tempname;
							item.Tag = pLayer;
							item.ToolTipText = "OFF";
							lstLayers.Items.Add(item);

							mAllLayers++;
						}
					}
				}
			}
			lstLayers.EndUpdate();
		}

		/// <summary>
		/// Same as the overload above but for a single external reference, used when its node is
		/// chosen in the tree.
		/// </summary>
		private void FillLayersXrefList(vdDocument doc, bool clear, string filter)
		{
			if (clear)
			{
				lstLayers.Items.Clear();
				mAllLayers = 0;
			}

			lstLayers.BeginUpdate();

			string tempname = "";
			string docname = vdGlobals.GetFileNameWithoutExtension(doc.FileName);

			foreach (vdLayer pLayer in doc.Layers)
			{
				if (pLayer.VisibleOnForms && !pLayer.Deleted && pLayer.Name != "0" && this.IsFilterAcceptable(pLayer.Name, filter))
				{
					tempname = docname + "|" + pLayer.Name;
					ListViewItem item = new ListViewItem(new string[] { "current", tempname, "on", "frozen", "lock", "plot", "color", "linetype", "lineweight" }, -1);
					item.Name = tempname;
					item.Tag = pLayer;
					item.ToolTipText = "OFF";
					lstLayers.Items.Add(item);

					mAllLayers++;
				}
			}
			lstLayers.EndUpdate();
		}

		/// <summary>
		/// Lists the layers returned by the layer filter named like the node. If no filter has that
		/// name, the method returns before clearing, so the list keeps its previous rows.
		/// </summary>
		private void FillFilteredLayers(TreeNode node, string Filter)
		{
			vdLayersFilter layersfilter = this.mDocument.Layers.LayersFilters.FindName(node.Name) as vdLayersFilter;
			if (layersfilter == null) return;
			this.lstLayers.Items.Clear();
			this.mAllLayers = 0;
			foreach (vdLayer pLayer in layersfilter.GetFilteredLayers())
			{
				if (pLayer.VisibleOnForms && !pLayer.Deleted && this.IsFilterAcceptable(pLayer.Name, Filter))
				{
					bool current = (mDocument.ActiveLayer.Name == pLayer.Name);
					ListViewItem item = new ListViewItem(new string[] { "current", pLayer.Name, "on", "frozen", "lock", "plot", "color", "linetype", "lineweight" }, -1);
					item.Name = pLayer.Name;
					item.Tag = pLayer;
					lstLayers.Items.Add(item);

					if (current)
					{
						item.Selected = true;
						item.ToolTipText = "ON";
						currentClickedIndex = item.Index;
					}
					else
						item.ToolTipText = "OFF";

					mAllLayers++;
				}
			}
		}

		/// <summary>
		/// Lists the layers of the group named like the node, applying the same visibility,
		/// deletion and search tests; an unknown group name leaves the list untouched.
		/// </summary>
		private void FillGroupsLayers(TreeNode node, string Filter)
		{
			vdLayersGroup group = this.mDocument.Layers.LayersGroups.FindName(node.Name) as vdLayersGroup;
			if (group == null) return;
			this.lstLayers.Items.Clear();
			this.mAllLayers = 0;
			foreach (vdLayer pLayer in group)
			{
				if (pLayer.VisibleOnForms && !pLayer.Deleted && this.IsFilterAcceptable(pLayer.Name, Filter))
				{
					bool current = (mDocument.ActiveLayer.Name == pLayer.Name);
					ListViewItem item = new ListViewItem(new string[] { "current", pLayer.Name, "on", "frozen", "lock", "plot", "color", "linetype", "lineweight" }, -1);
					item.Name = pLayer.Name;
					item.Tag = pLayer;
					lstLayers.Items.Add(item);

					if (current)
					{
						item.Selected = true;
						item.ToolTipText = "ON";
						currentClickedIndex = item.Index;
					}
					else
						item.ToolTipText = "OFF";

					mAllLayers++;
				}
			}
		}

		/// <summary>
		/// Adds filter nodes in two passes: first filters without an owner under "All", then owned
		/// filters under the node found by their owner's name. Groups must be in the tree before
		/// this runs, so filters owned by groups can find their parent.
		/// </summary>
		private void FillFiltersLayers(TreeNode All)
		{
			foreach (vdLayersFilter filt in this.mDocument.Layers.LayersFilters)
			{
				if (filt.Deleted == false && filt.GroupOwner == null)
				{
					TreeNode node = All.Nodes.Add(filt.FilterName, filt.FilterName);
					node.Tag = "IsFilter";
					node.ImageKey = "Filter";
					node.SelectedImageKey = "Filter";
				}
			}

			// An owned filter is attached only if exactly one node in the whole tree has its
			// owner's name; with no match or several matches it is left out of the tree.
			foreach (vdLayersFilter filt in this.mDocument.Layers.LayersFilters)
			{
				if (filt.Deleted == false && filt.GroupOwner != null)
				{
					TreeNode parentNode = null;
					TreeNode[] nodes = null;
					if (filt.GroupOwner is vdLayersFilter)
					{
						vdLayersFilter owner = filt.GroupOwner as vdLayersFilter;
						nodes = treeFilters.Nodes.Find(owner.FilterName, true);
					}
					if (filt.GroupOwner is vdLayersGroup)
					{
						vdLayersGroup owner = filt.GroupOwner as vdLayersGroup;
						nodes = treeFilters.Nodes.Find(owner.Name, true);
					}
					if (nodes.Length == 1)
						parentNode = nodes[0];

					if (parentNode != null)
					{
						TreeNode node = parentNode.Nodes.Add(filt.FilterName, filt.FilterName);
						node.Tag = "IsFilter";
						node.ImageKey = "Filter";
						node.SelectedImageKey = "Filter";
					}
				}
			}
		}

		/// <summary>
		/// Adds group nodes in two passes like FillFiltersLayers: groups without an owner go under
		/// "All", then owned groups go under their owner's node. A nested group is placed only if
		/// its owner's node was added earlier.
		/// </summary>
		private void FillGroupLayers(TreeNode All)
		{
			foreach (vdLayersGroup group in this.mDocument.Layers.LayersGroups)
			{
				if (group.Deleted == false && group.VisibleOnForms && group.GroupOwner == null)
				{
					TreeNode node = All.Nodes.Add(group.Name, group.Name);
					node.Tag = "IsGroup";
					node.ImageKey = "Group";
					node.SelectedImageKey = "Group";
				}
			}

			foreach (vdLayersGroup group in this.mDocument.Layers.LayersGroups)
			{
				if (group.Deleted == false && group.VisibleOnForms && group.GroupOwner != null)
				{
					TreeNode parentNode = null;
					// The search covers the whole tree, and a group is placed only when exactly
					// one node has its owner's name.
					TreeNode[] nodes = treeFilters.Nodes.Find(group.GroupOwner.Name, true);
					if (nodes.Length == 1)
						parentNode = nodes[0];

					if (parentNode != null)
					{
						TreeNode node = parentNode.Nodes.Add(group.Name, group.Name);
						node.Tag = "IsGroup";
						node.ImageKey = "Group";
						node.SelectedImageKey = "Group";
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the whole tree: "All" at the root, then "Main Drawing", an "xRef" branch with
		/// one node per referenced file when there are references, then groups and filters. Finally
		/// it reselects the node named mSelectedTree, which fires AfterSelect and refills the list.
		/// </summary>
		private void FillTreeView()
		{
			this.treeFilters.Nodes.Clear();
			// Node keys equal their display text; SelectTreeView and treeFilters_MouseDown compare
			// against the same localized strings.
			TreeNode All = this.treeFilters.Nodes.Add(GlobalizedDictionary.Dictionary["All"], GlobalizedDictionary.Dictionary["All"]);
			TreeNode node = All.Nodes.Add(GlobalizedDictionary.Dictionary["Main Drawing"], GlobalizedDictionary.Dictionary["Main Drawing"]);

			if (mDocument.ExternalReferences.Count != 0)
			{
				TreeNode extern1 = All.Nodes.Add(GlobalizedDictionary.Dictionary["xRef"], GlobalizedDictionary.Dictionary["xRef"]);
				foreach (object doc in this.mDocument.ExternalReferences)
				{
					string filename = vdGlobals.GetFileNameWithoutExtension(((vdDocument)doc).FileName);
					TreeNode xrefnode = extern1.Nodes.Add(filename, filename);

					xrefnode.ImageKey = "Layers";
					xrefnode.SelectedImageKey = "Layers";
				}
				extern1.ImageKey = "Layers";
				extern1.SelectedImageKey = "Layers";
			}

			All.ImageKey = "Layers";
			All.SelectedImageKey = "Layers";
			node.ImageKey = "Layers";
			node.SelectedImageKey = "Layers";

			// Groups are added before filters because FillFiltersLayers searches the tree for
			// group owners.
			FillGroupLayers(All);
			FillFiltersLayers(All);
			this.treeFilters.ExpandAll();

			// With no saved selection, or a saved name no longer in the tree, "Main Drawing" is
			// selected.
			if (mSelectedTree == "")
			{
				treeFilters.SelectedNode = node;
			}
			else
			{
				TreeNode[] nodes = treeFilters.Nodes.Find(mSelectedTree, true);
				if (nodes.Length == 0)
					treeFilters.SelectedNode = node;
				else
					treeFilters.SelectedNode = nodes[0];
			}
		}

		/// <summary>
		/// Function to handle the filters pane in the VDNet layer management dialog.
		/// </summary>
		private void butFilters_Click(object sender, EventArgs e)
		{
			// A visible pane is collapsed and a hidden one is shown, which also swaps the button's
			// arrow text.
			if (treeFilters.Visible == true)
				ShowHideFilters(true);
			else
				ShowHideFilters(false);
		}

		/// <summary>
		/// Function to handle the OK button in the VDNet layer management dialog.
		/// </summary>
		private void Ok_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Function that handles the Cancel button in the VDNet layer management dialog.
		/// </summary>
		private void Cancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Function to handle the add new layer button in the VDNet layer management dialog.
		/// </summary>
		private void NewLayer_Click(object sender, EventArgs e)
		{
			this.Newlayer();
			ResizelstControl();
		}

		/// <summary>
		/// Returns new name in case the textbox is empty.
		/// </summary>
		/// <returns></returns>
		private string FindLayerName()
		{
			// Tries "Layer1", "Layer2" and so on, and returns the first name the layer table does
			// not find; with Layer1 and Layer2 present it returns "Layer3".
			int counter = 1;
			string name = "";
			bool found = false;
			while (!found)
			{
				name = "Layer" + counter.ToString();
				if (mDocument.Layers.FindName(name) != null)
					counter++;
				else
					found = true;
			}
			return name;
		}

		/// <summary>
		/// Creates a new layer in case the name doesn't already exist. If it exists then make it visible
		/// </summary>
		/// <returns></returns>
		private void Newlayer()
		{
			string newLayerName = "";

			// An empty name box means an automatic name from FindLayerName.
			if (this.LayerName.Text == "")
				newLayerName = FindLayerName();
			else
				newLayerName = LayerName.Text;

			try
			{
				vdLayer findLay = mDocument.Layers.FindName(newLayerName);
				if (findLay != null)
				{
					// A deleted layer with this name is brought back instead of adding a new one,
					// and the list is refilled with the current search.
					if (findLay.Deleted == true)
					{
						findLay.Deleted = false;
						findLay.Name = newLayerName;
                        string mtempSearch = FixSearchstr(this.textSearch.Text);
                        this.SelectTreeView(this.treeFilters.SelectedNode, mtempSearch);
                        RedrawList();
						return;
					}
					else
					{
						MessageBox.Show(GlobalizedDictionary.Dictionary["Layer Name Already Exists"]);
						return;
					}
				}

				// After adding, the list is refilled with the current search pattern and the new
				// layer is looked up among the rows, so the user is told when the search hides it.
				vdLayer layer = this.mDocument.Layers.Add(newLayerName);
                string mtempSearch1 = FixSearchstr(this.textSearch.Text);
                this.SelectTreeView(this.treeFilters.SelectedNode, mtempSearch1);
                RedrawList();

				bool found = false;
				foreach (ListViewItem item in lstLayers.Items)
					if (item.Tag as vdLayer == layer)
					{
						found = true;
						break;
					}				

				if (found == false)
					MessageBox.Show("The new layer is not shown because it does not meet the current filter's requirements");
			}
			catch (InvalidTableNameException e)
			{
				MessageBox.Show(e.Message);
			}
			catch (CannotRenameException e)
			{
				MessageBox.Show(e.Message);
			}

		}

		/// <summary>
		/// Function to handle the delete layer button in the VDNet layers management dialog.
		/// </summary>
		private void Delete_Click(object sender, EventArgs e)
		{
			{
				// Acts on every row flagged "ON", not on the ListView's own selection.
				foreach (ListViewItem item in lstLayers.Items)
				{
					if (item.ToolTipText == "ON")
					{
						vdLayer pLayer = item.Tag as vdLayer;
						if (pLayer != null)
						{
							if (this.mDocument != pLayer.Document)
							{
								// Layers owned by another document are external-reference layers
								// and cannot be changed from here.
								MessageBox.Show(GlobalizedDictionary.Dictionary["Cannot Modify Layer of an xRef"]);
							}
							else
							{
								try
								{
									// Toggles the flag, so using Delete on a layer already marked
									// deleted restores it. A refusal from the layer shows the
									// message in the catch block instead.
									pLayer.Deleted = !pLayer.Deleted;
								}
								catch
								{
									MessageBox.Show(GlobalizedDictionary.Dictionary["This layer cannot be deleted because either it is used in the drawing or it is the default layer"]);
								}
							}
						}
					}
				}
			}
			// The list is only repainted, not refilled, so deleted layers stay visible with the
			// deleted status icon.
			RedrawList();
		}

		/// <summary>
		/// Function to handle the set as current layer button in the VDNet layers management dialog.
		/// </summary>
		private void Current_Click(object sender, EventArgs e)
		{
			// Uses the ListView's own selection, not the "ON" flag, and only its first item.
			if (lstLayers.SelectedItems.Count == 0) return;
			ListViewItem item = lstLayers.SelectedItems[0];
			if (item != null)
			{
				vdLayer pLayer = item.Tag as vdLayer;
				if (pLayer != null)
				{
					if (this.mDocument != pLayer.Document)
					{
						MessageBox.Show(GlobalizedDictionary.Dictionary["Cannot set as current a layer of an xRef"]);
						return;
					}
					try
					{
						mDocument.ActiveLayer = pLayer;
						RedrawList();
					}
					catch (InvalidPropertyValueException ex)
					{
						MessageBox.Show(ex.Message);
					}
				}
			}
		}

		/// <summary>
		/// Function to handle the select all layers button in the VDNet layers management dialog.
		/// </summary>
		private void butSelectAll_Click(object sender, EventArgs e)
		{
			// Marks every listed row and sets the count to the number of rows.
			mselectedlayers = 0;
			foreach (ListViewItem item in lstLayers.Items)
			{
				item.ToolTipText = "ON";
				mselectedlayers++;
			}
			RedrawList();
		}

		/// <summary>
		/// Function to handle the deselect all layers button in the VDNet layers management dialog.
		/// </summary>
		private void butDeselectAll_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in lstLayers.Items)
				item.ToolTipText = "OFF";
			mselectedlayers = 0;
			RedrawList();
		}

		/// <summary>
		/// Function to handle the display of each column's headers in the VDNet layers management dialog.
		/// </summary>
		private void lstLayers_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			// Draws the header by hand. If the measured natural width plus a sort marker no longer
			// fits the column, the text is cut and ends with "..." or, on the sorted column, with
			// "." plus the marker. Otherwise the full text is drawn, with the marker on the sorted
			// column.
			e.DrawBackground();

			if (this.mColumnLengths.Count != 0)
			{
				// For example, with a natural width of 60 plus a marker width of 8 and a column 50
				// wide, 68 exceeds 50 and the truncation path runs.
				if (this.mColumnLengths[e.ColumnIndex] + this.mDefaultLen > e.Bounds.Width)
				{
					string tempname = "";
					float counter = 0;
					int index = 0;
					bool finish = false;
					string small = "...";
					bool ifsorted = false;
					// On the sorted column the ellipsis is replaced by a single dot followed by
					// the direction marker, so the sort direction stays visible even when the
					// header is cut.
					if (lwsorter.ColumnToSort == e.ColumnIndex && lwsorter.Order != SortOrder.None)
					{
						if (lwsorter.Order == SortOrder.Ascending)
							small = "." + mDefaultAscending;
						else if (lwsorter.Order == SortOrder.Descending)
							small = "." + mDefaultDescenting;
						ifsorted = true;
					}

					// Grows the prefix one character at a time and measures prefix plus suffix. It
					// stops at the first prefix whose width reaches the column width, or when the
					// whole text has been used.
					while (counter < e.Bounds.Width && !finish)
					{
						index++;

						tempname = e.Header.Text.Substring(0, index) + small;

						counter = e.Graphics.MeasureString(tempname, mFont).Width;

						if (index == e.Header.Text.Length)
							finish = true;
					}//end while

					// If the whole text was used and the column is not sorted, no suffix is drawn;
					// a sorted column always keeps its marker.
					if (finish == true && !ifsorted)
						tempname = e.Header.Text.Substring(0, index);
					else
						tempname = e.Header.Text.Substring(0, index) + small;

					e.Graphics.DrawString(tempname, mFont, System.Drawing.Brushes.Black, e.Bounds.Left, e.Bounds.Top);
				}//end if
				else
				{
					// The full text fits, so the marker is appended only on the sorted column, and
					// only when the order is not None.
					if (lwsorter.ColumnToSort == e.ColumnIndex)
					{
						if (lwsorter.Order == SortOrder.Ascending)
							e.Graphics.DrawString(e.Header.Text + mDefaultAscending, mFont, System.Drawing.Brushes.Black, e.Bounds.Left, e.Bounds.Top);
						else if (lwsorter.Order == SortOrder.Descending)
							e.Graphics.DrawString(e.Header.Text + mDefaultDescenting, mFont, System.Drawing.Brushes.Black, e.Bounds.Left, e.Bounds.Top);
						else
							e.Graphics.DrawString(e.Header.Text, mFont, System.Drawing.Brushes.Black, e.Bounds.Left, e.Bounds.Top);
					}
					else
						e.Graphics.DrawString(e.Header.Text, mFont, System.Drawing.Brushes.Black, e.Bounds.Left, e.Bounds.Top);
				}
			}
			else
				e.Graphics.DrawString(e.Header.Text, mFont, System.Drawing.Brushes.Black, e.Bounds.Left, e.Bounds.Top);
		}

		/// <summary>
		/// Main function responsible for the handling of each item including the background and layer icon in the VDNet layer management dialog.
		/// </summary>
		private void lstLayers_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
		}

		/// <summary>
		/// Function that handles what happens when a subitem is drawn in the VDNet layer management dialog.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lstLayers_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			// Paints every cell from the layer stored in the row's Tag, ignoring the placeholder
			// sub-item text except for the name column, which draws the item's Name.
			vdLayer pLayer = e.Item.Tag as vdLayer;

			Rectangle rectangle = new Rectangle(e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height);
			System.Drawing.Brush brush = System.Drawing.Brushes.Black;
			System.Drawing.Pen pen = new System.Drawing.Pen(brush);
			System.Drawing.Color color = System.Drawing.Color.Black;

			// Selected rows, flagged "ON", get a dark cyan background with white text and a white
			// line sample; all other rows get white with black.
			if (e.Item.ToolTipText.Equals("ON"))
			{
				e.Graphics.FillRectangle(System.Drawing.Brushes.DarkCyan, new System.Drawing.Rectangle(e.Bounds.Location.X, e.Bounds.Location.Y, e.Bounds.Width, e.Bounds.Height));
				brush = System.Drawing.Brushes.White;
				color = Color.White;
			}
			else
			{
				e.Graphics.FillRectangle(System.Drawing.Brushes.White, new System.Drawing.Rectangle(e.Bounds.Location.X, e.Bounds.Location.Y, e.Bounds.Width, e.Bounds.Height));
			}

			switch (e.ColumnIndex)
			{
				case 0:
					{
						// The status icon shows whether the layer is active, otherwise whether it
						// is deleted, otherwise the normal state, in that order of priority.
						if (pLayer.Name == mDocument.ActiveLayer.Name)
							e.Graphics.DrawImage(this.imageList1.Images[9], new Point(e.Bounds.Width / 2 - 8, e.Bounds.Top));
						else if (pLayer.Deleted == true)
							e.Graphics.DrawImage(this.imageList1.Images[8], new Point(e.Bounds.Width / 2 - 8, e.Bounds.Top));
						else
							e.Graphics.DrawImage(this.imageList1.Images[7], new Point(e.Bounds.Width / 2 - 8, e.Bounds.Top));
					}
					break;

				case 1:
					{
						e.Graphics.DrawString(e.Item.Name, mFont, brush, rectangle, StringFormat.GenericTypographic);
					}
					break;

				case 2:
					{
						// Columns 2 to 5 each draw one of two icons depending on the layer's On,
						// Frozen, Lock or Plot flag, centred horizontally in the cell.
						if (pLayer.On == true)
							e.Graphics.DrawImage(this.imageList1.Images[13], new Point(e.Bounds.Left + e.Bounds.Width / 2 - 7, e.Bounds.Top));
						else
							e.Graphics.DrawImage(this.imageList1.Images[14], new Point(e.Bounds.Left + e.Bounds.Width / 2 - 7, e.Bounds.Top));
					}
					break;

				case 3:
					{
						if (pLayer.Frozen == true)
							e.Graphics.DrawImage(this.imageList1.Images[12], new Point(e.Bounds.Left + e.Bounds.Width / 2 - 7, e.Bounds.Top));
						else
							e.Graphics.DrawImage(this.imageList1.Images[17], new Point(e.Bounds.Left + e.Bounds.Width / 2 - 7, e.Bounds.Top));
					}
					break;

				case 4:
					{
						if (pLayer.Lock == true)
							e.Graphics.DrawImage(this.imageList1.Images[15], new Point(e.Bounds.Left + e.Bounds.Width / 2 - 7, e.Bounds.Top));
						else
							e.Graphics.DrawImage(this.imageList1.Images[16], new Point(e.Bounds.Left + e.Bounds.Width / 2 - 7, e.Bounds.Top));
					}
					break;

				case 5:
					{
						if (pLayer.Plot == true)
							e.Graphics.DrawImage(this.imageList1.Images[22], new Point(e.Bounds.Left + e.Bounds.Width / 2 - 7, e.Bounds.Top));
						else
							e.Graphics.DrawImage(this.imageList1.Images[23], new Point(e.Bounds.Left + e.Bounds.Width / 2 - 7, e.Bounds.Top));
					}
					break;

				case 6:
					{
						// A 10-by-10 swatch in the layer's pen color with a black outline,
						// followed by the color's name looked up through the localized dictionary.
						System.Drawing.Brush newBrush = new System.Drawing.SolidBrush(pLayer.PenColor.AsSystemColor());

						string printString = GlobalizedDictionary.Dictionary[pLayer.PenColor.ToString()];
						Rectangle colorRect = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, 10, 10);
						e.Graphics.FillRectangle(newBrush, colorRect);
						e.Graphics.DrawRectangle(pen, colorRect);
						rectangle = new Rectangle(e.Bounds.Left + 13, e.Bounds.Top, e.Bounds.Width - 14, e.Bounds.Height);
						e.Graphics.DrawString(printString, mFont, brush, rectangle, StringFormat.GenericTypographic);
					}
					break;

				case 7:
					{
						e.Graphics.DrawString(pLayer.LineType.Name, mFont, brush, rectangle, StringFormat.GenericTypographic);
					}
					break;

				case 8:
				{
					// A throwaway GDI+ render set up on the cell's graphics and bounds, used only
					// to draw a sample line in the layer's line weight.
					vdRender myrender = new GDIPlusRender(null);
					myrender.graphics = e.Graphics;
					myrender.UpperLeft = e.Bounds.Location;
					myrender.Width = e.Bounds.Width;
					myrender.Height = e.Bounds.Height;
					myrender.ViewCenter = new MiviTro.Geometry.gPoint(e.Bounds.Width / 2.0, e.Bounds.Height / 2.0);
					myrender.ViewSize = e.Bounds.Height;
					myrender.Init();
					myrender.StartDraw(false);
					
					if (myrender.Started)
					{
						vdGdiPenStyle newStyle = new vdGdiPenStyle();
						newStyle.LineType = this.mDocument.LineTypes.Solid.GetgrLineType();
						newStyle.color = color;

                        // The pen width is derived from the line weight value: above 100 it is
                        // scaled by 1.5, otherwise by 2. For example, 50 gives 100 and 200 gives
                        // 300.
                        double bb = (int)pLayer.LineWeight;
                        if (bb > 100)
							newStyle.SetLwWidth(1.5 * bb, null);
						else
							newStyle.SetLwWidth(2 * bb, null);

						myrender.PushPenstyle(newStyle);
						// The sample line runs from x = 5 to half the cell width minus 5, one
						// pixel below the middle; it is skipped in cells 5 pixels wide or less.
						if (myrender.Width > 5)
							myrender.DrawLine(null, new MiviTro.Geometry.gPoint(5, myrender.Height / 2.0 + 1), new MiviTro.Geometry.gPoint(myrender.Width / 2 - 5, myrender.Height / 2.0 + 1));
						myrender.PopPenstyle();
						myrender.EndDraw();

                        // The same value divided by 100 gives millimetres for the label, so 50
                        // prints as "0.50 mm".
                        bb /= 100.0;

						string printString = "";

                        // Negative values are special line weights; only document default and
                        // by-block get a label, and any other negative value prints nothing.
                        if (bb >= 0)
                        {
                            printString = bb.ToString("0.00") + " mm";
                        }
                        else
                        {
                            if (pLayer.LineWeight == VdConstLineWeight.LW_DOCUMENTDEFAULT)
                                printString = "Default";
                            if (pLayer.LineWeight == VdConstLineWeight.LW_BYBLOCK)
                                printString = "By Block";
                        }
						// The label goes in the right half of the cell, beside the sample line.
						Rectangle printRect = new Rectangle(e.Bounds.Left + e.Bounds.Width / 2, e.Bounds.Top, e.Bounds.Width / 2, e.Bounds.Height);
						if (myrender.Width > 5)
							e.Graphics.DrawString(printString, mFont, brush, printRect, StringFormat.GenericTypographic);
					}
					
					break;
				}
			}
		}

		/// <summary>
		/// function to redraw list.
		/// </summary>
		private void RedrawList()
		{
			{
				// Repaints every row without rebuilding it, so changes to the "ON" flags or layer
				// properties show.
				if (lstLayers.Items.Count > 0)
					lstLayers.RedrawItems(0, lstLayers.Items.Count - 1, false);
			}
		}

		/// <summary>
		/// Fills the list for the given tree node. Filter and group nodes are recognized by their
		/// Tag. Other nodes are matched by their text against the localized "Main Drawing", "All"
		/// and "xRef" labels, and finally against each reference's file name.
		/// </summary>
		private void SelectTreeView(TreeNode node, string Filter)
		{
			string selected = node.Text;
			// Nodes without a Tag cast to a null string, which matches neither check, so they fall
			// through to the text comparisons.
			if (string.Compare((string)node.Tag, "IsFilter", StringComparison.OrdinalIgnoreCase) == 0)
			{
				this.FillFilteredLayers(node, Filter);
			}
			else if ((string)node.Tag == "IsGroup")
			{
				this.FillGroupsLayers(node, Filter);
			}
			else if (selected == GlobalizedDictionary.Dictionary["Main Drawing"])
			{
				FillLayersMainList(true, Filter);
			}
			else if (selected == GlobalizedDictionary.Dictionary["All"])
			{
				// "All" lists the main drawing first, then appends the external reference layers
				// without clearing.
				FillLayersMainList(true, Filter);
				FillLayersXrefList(false, Filter);
			}
			else if (selected == GlobalizedDictionary.Dictionary["xRef"])
			{
				FillLayersXrefList(true, Filter);
			}
			else if (mDocument.ExternalReferences.Count != 0)
			{
				// Any other node is taken as a single external reference, found by comparing its
				// text with each reference's file name without extension.
				foreach (vdDocument doc in mDocument.ExternalReferences)
				{
					string docname = vdGlobals.GetFileNameWithoutExtension(doc.FileName);
					if (docname == selected)
					{
						FillLayersXrefList(doc, true, Filter);
						return;
					}
				}
			}
		}

		private void SelectTreeView(TreeNode selected)
		{
            // "*" makes IsFilterAcceptable accept every name, so this overload lists the node's
            // layers unfiltered.
            SelectTreeView(selected, "*");
		}

		private void treeFilters_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// With the filter pane shown, choosing a node clears the search box back to its
			// prompt, matching the unfiltered refill below.
			if (this.mIsTreeHide == false)
				this.ResetFilter();

			this.SelectTreeView(e.Node);
			// Remembered so FillTreeView can reselect the node, and so Show can save it for the
			// next opening.
			mSelectedTree = e.Node.Text;
		}

		private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
		{
			this.ResizelstControl();
		}

		private void UpdateScreen(vdLayer lay1)
		{
			// Every call in this class passes null, so the whole document is redrawn with a wait
			// cursor while InstantUpdate is on.
			if (!mInstantupdate)
				return;
			this.Cursor = Cursors.WaitCursor;

			if (lay1 == null)
			{
				mDocument.Redraw(true);
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Function to show to the layers filter pane in the VDNet layers management dialog.
		/// </summary>
		private void ShowHideFilters(bool hide)
		{
			// Collapsing or expanding Panel1 changes the list's width, so the columns are laid out
			// again right away.
			if (hide == true)
			{
				splitContainer1.Panel1Collapsed = true;
				this.ResizelstControl();
				butFilters.Text = "<<";
				this.mIsTreeHide = true;
			}
			else
			{
				splitContainer1.Panel1Collapsed = false;
				this.ResizelstControl();
				butFilters.Text = ">>";
				this.mIsTreeHide = false;
			}
		}

		private bool HasVerticalScroll()
		{
			if (this.mDocument == null) return false;

			// Estimates the content height as 17 pixels per layer plus 24 for the header and 5 of
			// margin, counting all non-deleted layers visible on forms rather than the listed
			// rows; 20 layers give 369, which fits a list 382 high.
			int height = this.mDocument.Layers.GetNotDeletedItemsAndVisibleOnForms().Length * 17 + 24 + 5;
			if (this.lstLayers.Height > height)
				return false;
			return true;
		}

		private int ColumnsWidth()
		{
			int counter = 0;
			// Adds up every column but the last, plus 30 pixels, giving the space the last column
			// has to share with.
			for (int i = 0; i < lstLayers.Columns.Count - 1; i++)
			{
				counter += lstLayers.Columns[i].Width;
			}
			counter += 30;
			return counter;
		}

		private void ResizelstControl()
		{
			if (this.mIsInitializing) return;
			if (lstLayers.Columns.Count == 0)
			{
				FillColums();
			}
			int width = this.ColumnsWidth();
			if (HasVerticalScroll())
				width += SystemInformation.VerticalScrollBarWidth;
			// The last column takes the remaining width. For example, columns summing to 500 give
			// 530; a list 637 wide then yields 637 + 25 - 530 = 132, less the scrollbar width when
			// one is expected.
			lstLayers.Columns["LineWeight"].Width = lstLayers.Width + 25 - width;
		}

		private void lstLayers_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
			// Skipped until LoadDialog finishes, and for column 8, because ResizelstControl sets
			// that column's width itself and would otherwise re-enter here.
			if (this.mResizelst == false) return;
			if (e.ColumnIndex == 8)
				return;

			ResizelstControl();
		}

		private void GetLayersDialog_Resize(object sender, EventArgs e)
		{
			this.ResizelstControl();
		}

		private void GetLayersDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Closes the undo group opened in LoadDialog, with recording forced on for the call.
			mDocument.UndoHistory.PushEnable(true);
			mDocument.UndoHistory.StoreUndoGroup(false);
			mDocument.UndoHistory.PopEnable();
			// Cancel rolls back the whole group, undoing every layer change made while the dialog
			// was open.
			if (DialogResult == DialogResult.Cancel)
				mDocument.UndoHistory.Undo();
		}

		private void lstLayers_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// The hit sub-item's keyword picks the action; property columns do nothing here
			// because MouseUp already handled the click.
			ListViewItem item = lstLayers.GetItemAt(e.X, e.Y);
			if (item != null)
			{
				ListViewItem.ListViewSubItem pitem = item.GetSubItemAt(e.X, e.Y);
				if (pitem != null)
				{
					vdLayer pLayer = item.Tag as vdLayer;
					if (pLayer != null)
					switch (pitem.Text)
					{
						case "on":
							break;
						case "frozen":
							break;
						case "lock":
							break;
						case "plot":
							break;
						case "color":
							break;
						case "linetype":
							break;
						case "lineweight":
							break;
						// Double-clicking the status cell makes the layer active, unless it
						// belongs to an external reference.
						case "current":
							{
								try
								{
									if (this.mDocument != pLayer.Document)
									{
										MessageBox.Show(GlobalizedDictionary.Dictionary["Cannot set as current a layer of an xRef"]);
										break;
									}
									mDocument.ActiveLayer = pLayer;
									RedrawList();
								}
								catch (InvalidPropertyValueException ex)
								{
									MessageBox.Show(ex.Message);
								}
							}
							break;

						default:
							{
								// Any other cell, in practice the name cell, opens an input box
								// placed 100 pixels left of the pointer to rename the layer.
								Point location = this.PointToScreen(new Point(e.X, e.Y));
								location.X -= 100;
								string tempString = frmInputText.Show(GlobalizedDictionary.Dictionary["New Layer Name"], GlobalizedDictionary.Dictionary["New Name:"], pLayer.Name, this, location);
								// An empty result means no new name, and the layer keeps its name.
								if (tempString == "")
									break;

								try
								{
									pLayer.Name = tempString;
									item.Name = tempString;
									this.RedrawList();
								}
								catch (CannotRenameException ex)
								{
									MessageBox.Show(ex.Message);
								}
								break;
							}
					}
				}
			}
		}

		/// <summary>
		/// Function to handle the mouse clicks inside the list view items in the VDNet layers management dialog.
		/// </summary>
		private void lstLayers_MouseDown(object sender, MouseEventArgs e)
		{
			// A double click cancels the pending drag; only a single-click press arms one.
			if (e.Clicks != 1)
			{
				mDoDrag = false;
				return;
			}
			mDoDrag = true;
		}

		/// <summary>
		/// Function to handle the mouse up clicks inside the list view items in the VDNet layers dialog.
		/// </summary>
		private void lstLayers_MouseUp(object sender, MouseEventArgs e)
		{
			// Works in two phases: first it updates the "ON" flags from the click and modifier
			// keys, then it applies a property change for the clicked column to every flagged row.
			ListViewItem item = lstLayers.GetItemAt(e.X, e.Y);
			if (item != null)
			{
				ListViewItem.ListViewSubItem pitem = item.GetSubItemAt(e.X, e.Y);
				if (pitem != null)
				{
					switch (pitem.Text)
					{
						case "on":
						case "frozen":
						case "lock":
						case "plot":
						case "color":
						case "linetype":
						case "lineweight":
							// On a property cell of an unselected row, that row becomes the only
							// selection. On a row already flagged, the flags stay as they are, so
							// the change applies to the whole multiple selection.
							if (item.ToolTipText.Equals("OFF"))
							{
								foreach (ListViewItem r in lstLayers.Items)
									r.ToolTipText = "OFF";
								item.ToolTipText = "ON";
								mselectedlayers = 1;
							}
							break;
						default:
							if ((Control.ModifierKeys & Keys.Shift) != 0)
							{
								// Shift flags every row from the clicked one toward the anchor,
								// leaving the anchor out; with the anchor at 2 and a click on 5,
								// rows 5, 4 and 3 are flagged, and the count rises only for rows
								// not already flagged.
								int currentIndex = item.Index;
								if (currentIndex > currentClickedIndex)
								{
									for (int i = currentIndex; i > currentClickedIndex; i--)
									{
										if (lstLayers.Items[i].ToolTipText != "ON")
										{
											lstLayers.Items[i].ToolTipText = "ON";
											mselectedlayers++;
										}
									}//end for
								}//end if
								else
								{
									for (int i = currentIndex; i < currentClickedIndex; i++)
										if (lstLayers.Items[i].ToolTipText != "ON")
										{
											lstLayers.Items[i].ToolTipText = "ON";
											mselectedlayers++;
										}
								}//end else
							}
							else if ((Control.ModifierKeys & Keys.Control) != 0)
							{
								// Ctrl toggles only the clicked row and keeps the others.
								if (item.ToolTipText == "ON")
								{
									item.ToolTipText = "OFF";
									mselectedlayers--;
								}
								else
								{
									item.ToolTipText = "ON";
									mselectedlayers++;
								}
							}
							else
							{
								// A plain click leaves the clicked row as the only selection.
								foreach (ListViewItem r in lstLayers.Items)
									r.ToolTipText = "OFF";
								item.ToolTipText = "ON";
								mselectedlayers = 1;
							}
							break;
					}
				}
			}

			if (item != null)
			{
				// The clicked row becomes the anchor for the next Shift-click.
				currentClickedIndex = item.Index;
				ListViewItem.ListViewSubItem pitem = item.GetSubItemAt(e.X, e.Y);
				if (pitem != null)
				{
					vdLayer pLayer = item.Tag as vdLayer;
					if (pLayer != null)
					{
						bool selectedItems = (this.mselectedlayers > this.mAllLayers / 2.0) && (this.mAllLayers > 10);
						switch (pitem.Text)
						{
							case "on":
								{
									// The new value is the opposite of the clicked layer's value
									// and is written to every flagged row, so a mixed selection
									// ends up uniform.
									bool newOn = !pLayer.On;
									foreach (ListViewItem r in lstLayers.Items)
									{
										if (r.ToolTipText.Equals("ON"))
										{
											vdLayer selLayer = r.Tag as vdLayer;
											selLayer.On = newOn;
										}
									}
									this.RedrawList();
									this.UpdateScreen(null);
								}
								break;
							case "frozen":
								{
									// Freezing can be refused per layer; each refusal shows its
									// message, and the loop goes on with the other rows.
									bool newFrozen = !pLayer.Frozen;
									foreach (ListViewItem r in lstLayers.Items)
										if (r.ToolTipText.Equals("ON"))
										{
											vdLayer selLayer = r.Tag as vdLayer;
											try
											{
												selLayer.Frozen = newFrozen;
											}
											catch (InvalidPropertyValueException ex)
											{
												MessageBox.Show(ex.Message);
											}
										}
									this.RedrawList();
									this.UpdateScreen(null);
								}
								break;
							case "lock":
								{
									bool newLock = !pLayer.Lock;
									foreach (ListViewItem r in lstLayers.Items)
										if (r.ToolTipText.Equals("ON"))
										{
											vdLayer selLayer = r.Tag as vdLayer;
											selLayer.Lock = newLock;
										}
									this.RedrawList();
								}
								break;
							case "plot":
								{
									bool newPlot = !pLayer.Plot;
									foreach (ListViewItem r in lstLayers.Items)
										if (r.ToolTipText.Equals("ON"))
										{
											vdLayer selLayer = r.Tag as vdLayer;
											selLayer.Plot = newPlot;
										}
									this.RedrawList();
								}
								break;
							case "color":
								{
									// A clone is edited in the color dialog, so the clicked
									// layer's own color is untouched unless the user confirms with
									// OK.
									vdColor newcolor = pLayer.PenColor.Clone() as vdColor;
									if (MiviTro.Professional.Dialogs.VdrawDialogs.ShowDialog(new frmColor(newcolor), mDocument, this) != DialogResult.OK)
										break;
									foreach (ListViewItem r in lstLayers.Items)
										if (r.ToolTipText.Equals("ON"))
										{
											vdLayer selLayer = r.Tag as vdLayer;
											selLayer.PenColor = newcolor;
										}
									this.RedrawList();
									this.UpdateScreen(null);
								}
								break;
							case "linetype":
								{
									// The linetype dialog starts on the clicked layer's linetype;
									// on OK the chosen name is looked up in the document's
									// linetype table and assigned to every flagged row.
									GetLineTypeDialog form1 = GetLineTypeDialog.Show(mDocument, this, pLayer.LineType.Name, false);
									if (form1.DialogResult == DialogResult.OK)
									{
										vdLineType newLinetype = mDocument.LineTypes.FindName(form1.finalSelected);
										foreach (ListViewItem r in lstLayers.Items)
											if (r.ToolTipText.Equals("ON"))
											{
												vdLayer selLayer = r.Tag as vdLayer;
												selLayer.LineType = newLinetype;
											}
										this.RedrawList();
										this.UpdateScreen(null);
									}
								}
								break;
							case "lineweight":
								{
									// Same pattern for line weight: nothing changes unless the
									// dialog returns OK.
									var formLw = GetLineWeightDialog.Show(mDocument, this, pLayer.LineWeight, false);
									if (formLw.DialogResult != DialogResult.OK)
										break;
									VdConstLineWeight newLineWeight = formLw.finalSelected;
									foreach (ListViewItem r in lstLayers.Items)
										if (r.ToolTipText.Equals("ON"))
										{
											vdLayer selLayer = r.Tag as vdLayer;
											selLayer.LineWeight = newLineWeight;
										}
									this.RedrawList();
									this.UpdateScreen(null);
								}
								break;
							default:
								{
									this.RedrawList();
								}
								break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Handles the pressing of the key down method at the text box in the VDNet layers dialog.
		/// </summary>
		private void LayerName_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter in the name box creates the layer, as the New Layer button does.
			if (e.KeyChar == 13)//Enter
				Newlayer();
		}

		/// <summary>
		/// Handles the key down event in the VDNet layers management dialog.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LayersDialog_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control == true)
			{
				// Ctrl+A flags every listed row and sets the count to match.
				if (e.KeyCode == Keys.A)
				{
					foreach (ListViewItem item in lstLayers.Items)
						item.ToolTipText = "ON";
					this.RedrawList();
					mselectedlayers = lstLayers.Items.Count;
				}
			}
			else if (e.KeyCode == Keys.Delete)
			{
				TreeNode node = this.treeFilters.SelectedNode;
				if (node != null)
				{
					// Delete removes the flagged layers from the group selected in the tree, then
					// refills the list with the current search. It does nothing for other nodes
					// and never deletes layers.
					if ((string)node.Tag == "IsGroup")
					{
						vdLayersGroup group = this.mDocument.Layers.LayersGroups.FindName(node.Name) as vdLayersGroup;
						if (group != null)
						{
							foreach (ListViewItem item in lstLayers.Items)
							{
								if (item.ToolTipText.Equals("ON"))
								{
									vdLayer pLayer = item.Tag as vdLayer;
									group.RemoveItem(pLayer);
								}
							}
                            string mtempSearch = FixSearchstr(this.textSearch.Text);
                            this.SelectTreeView(node, mtempSearch);
                        }
					}
				}
			}
		}

		/// <summary>
		/// Handles the right click in the list view items in the VDNet layers management dialog.
		/// </summary>
		private void lstLayers_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Determine if clicked column is already the column that is being sorted.
			if (e.Column == lwsorter.ColumnToSort)
			{
				// Reverse the current sort direction for this column.
				if (lwsorter.Order == SortOrder.Ascending)
				{
					lwsorter.Order = SortOrder.Descending;
				}
				else
				{
					lwsorter.Order = SortOrder.Ascending;
				}
			}
			else
			{
				// Set the column number that is to be sorted; default to ascending.
				lwsorter.ColumnToSort = e.Column;
				lwsorter.Order = SortOrder.Ascending;
			}
			// Perform the sort with these new sort options.
            lstLayers.Refresh();
			// Refresh repaints the headers so the sort marker follows the new column and order
			// before the rows are sorted.
			this.lstLayers.Sort();
		}

		private void ResetFilter()
		{
			// The guard stops textSearch_TextChanged from treating the prompt text as a search.
			runsearch = false;
			this.textSearch.Text = GlobalizedDictionary.Dictionary["Search"];
			runsearch = true;
		}

		private void textSearch_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == 27) // escape
			{
				// Writing "*" while the guard is on refills the list unfiltered; the prompt is
				// then written back without another refill.
				this.textSearch.Text = "*";
				this.ResetFilter();
				this.lstLayers.Focus();
			}
		}

		private void textSearch_MouseDown(object sender, MouseEventArgs e)
		{
			// Clicking into the box while it shows the prompt or "*" replaces the text with "*"
			// without refilling, ready for typing.
			if (this.textSearch.Text == GlobalizedDictionary.Dictionary["Search"] || this.textSearch.Text == "*")
			{
				runsearch = false;
				this.textSearch.Text = "*";
				this.textSearch.SelectionStart = 0;
				this.textSearch.SelectionLength = 0;
				runsearch = true;
			}
		}

		private bool IsFilterAcceptable(string layerName, string filter)
		{
			// "*" and the empty string accept every name before the regex runs, so the reverse
			// flag does not apply to them.
			if (filter == "*")
				return true;

			if (filter == "")
				return true;

			// The match ignores case and culture; a pattern the regex engine rejects falls back to
			// a prefix test with the raw pattern.
			bool found = false;
			try
			{
				// The name is matched as it is; only the pattern carries regular expression syntax.
				found = System.Text.RegularExpressions.Regex.IsMatch(layerName, filter, System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.CultureInvariant | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			}
			catch
			{
				found = layerName.StartsWith(filter);
			}
			// Applies the '~' negation recorded by the last FixSearchstr call.
			if (reverse)
				return (found == false);
			else
				return found;
		}
		
		private string FixSearchstr(string search)
		{
			// Cleared on every call, so negation lasts only for the pattern produced by this call.
			this.reverse = false;

			search = search.Trim();
			if (search == GlobalizedDictionary.Dictionary["Search"])
				return "*";

			if (search == "")
				return "*";

			// Leading tildes negate the search; all of them are removed from the start.
			if (search.StartsWith("~"))
			{
				this.reverse = true;
				search = search.TrimStart('~');
			}

			// Wildcards map to regex: '#' to a digit class, '@' to a non-digit, '.' to a non-word
			// character, '*' to any run, '?' to any single character, and a remaining '~' to a
			// start anchor.
			if (search.Contains("#")) search = search.Replace("#", "[0-9]");
			if (search.Contains("@")) search = search.Replace("@", "\\D");
			if (search.Contains(".")) search = search.Replace(".", "\\W");
			// The order matters: '.' is rewritten before '*' and '?' so the dots they introduce
			// stay as regex dots. For example, "A#*" becomes "A[0-9].*".
			if (search.Contains("*")) search = search.Replace("*", ".*");
			if (search.Contains("?")) search = search.Replace("?", ".");
			if (search.Contains("~")) search = search.Replace("~", "^");
			if (search.Contains("'")) search = search.Replace("'", "\\\\\\");

			// The pattern must match the whole name, allowing surrounding spaces; "A#*" ends as
			// "^\s*A[0-9].*\s*$". With a leading "~" it lists the names that do not match.
			search = "^\\s*" + search + "\\s*$";

			return search;
		}
		
		private void textSearch_TextChanged(object sender, EventArgs e)
		{
			// Skipped while code, not the user, is writing into the box.
			if (this.runsearch == false) return;

			string mtempSearch = this.textSearch.Text;

			mtempSearch = FixSearchstr(mtempSearch);

			this.SelectTreeView(this.treeFilters.SelectedNode, mtempSearch);
		}

		#endregion

		#region Drag & Drop

		private void lstLayers_MouseMove(object sender, MouseEventArgs e)
		{
			// Runs only after a single-click press and while the left button is held.
			if (mDoDrag == false) return;
			if (e.Button == MouseButtons.Left)
			{
				ListViewItem item = lstLayers.GetItemAt(e.X, e.Y);
				if (item != null)
				{
					ListViewItem.ListViewSubItem pitem = item.GetSubItemAt(e.X, e.Y);
					if ((pitem != null) && (item.Tag is vdLayer))
					{
						// The drag data is every flagged row's layer as a vdArray of layers, which
						// the tree's drag handlers check for by type.
						vdArray<vdLayer> layers = new vdArray<vdLayer>();
						foreach (ListViewItem r in lstLayers.Items)
						{
							if (r.ToolTipText.Equals("ON"))
							{
								vdLayer selLayer = r.Tag as vdLayer;
								layers.AddItem(selLayer);
							}
						}
						// DoDragDrop blocks until the drop ends; clearing the flag afterwards
						// means the next drag needs a new press.
						lstLayers.DoDragDrop(layers, DragDropEffects.Move);
						mDoDrag = false;
					}
				}
			}
		}

		private void treeFilters_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Move;
		}

		private void treeFilters_DragOver(object sender, DragEventArgs e)
		{
			// Only layer arrays can be dropped, and only onto group nodes; every other target
			// shows no drop effect.
			if (e.Data.GetDataPresent(typeof(MiviTro.Generics.vdArray<MiviTro.Professional.vdPrimaries.vdLayer>)))
			{
				System.Drawing.Point p = this.treeFilters.PointToClient(new System.Drawing.Point(e.X, e.Y));
				TreeNode node = this.treeFilters.GetNodeAt(p.X, p.Y);
				if (node == null)
				{
					e.Effect = DragDropEffects.None;
					return;
				}

				if ((string)node.Tag == "IsGroup")
					e.Effect = DragDropEffects.Move;
				else
					e.Effect = DragDropEffects.None;
			}
			else
				e.Effect = DragDropEffects.None;
		}

		private void treeFilters_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(MiviTro.Generics.vdArray<MiviTro.Professional.vdPrimaries.vdLayer>)))
			{
				// Each dragged layer is added to the group under the pointer; the tree and list
				// are not refilled here.
				vdArray<vdLayer> layers = e.Data.GetData(typeof(MiviTro.Generics.vdArray<MiviTro.Professional.vdPrimaries.vdLayer>)) as vdArray<vdLayer>;
				if (layers != null && layers.Count != 0)
				{
					System.Drawing.Point p = this.treeFilters.PointToClient(new System.Drawing.Point(e.X, e.Y));
					TreeNode node = this.treeFilters.GetNodeAt(p.X, p.Y);
					if (node == null)
						return;

					if ((string)node.Tag == "IsGroup")
					{
						vdLayersGroup group = this.mDocument.Layers.LayersGroups.FindName(node.Name) as vdLayersGroup;
						foreach (vdLayer pLayer in layers)
						{
							group.AddItem(pLayer);
						}
					}
				}
			}
		}

		#endregion

		private void treeFilters_MouseDown(object sender, MouseEventArgs e)
		{
			// Only a right click on a node opens the menu, and only for group nodes, filter nodes
			// and the "All" node.
			if (e.Button != MouseButtons.Right)
				return;

			TreeNode node = this.treeFilters.GetNodeAt(e.X, e.Y);
			if (node == null)
				return;

			// The field is cleared first, so it is set only when the menu is actually shown.
			bool selectableNode = false;
			mSelectedNodeForMenu = null;
			if ((string)node.Tag == "IsGroup") selectableNode = true;
			if ((string)node.Tag == "IsFilter") selectableNode = true;
			if (node.Name == GlobalizedDictionary.Dictionary["All"]) selectableNode = true;

			if (selectableNode)
			{
				// Remove (index 3) is enabled for groups and filters only; Create Group (index 0)
				// is disabled on filter nodes, and Create Filter is always enabled.
				this.contextMenuStrip1.Items[3].Enabled = false;
				if ((string)node.Tag == "IsFilter")
				{
					this.contextMenuStrip1.Items[0].Enabled = false;
					this.contextMenuStrip1.Items[3].Enabled = true;
				}
				else
				{
					if ((string)node.Tag == "IsGroup")
						this.contextMenuStrip1.Items[3].Enabled = true;
					this.contextMenuStrip1.Items[0].Enabled = true;
				}
				// The node is selected, which fires AfterSelect and lists its layers before the
				// menu appears.
				this.treeFilters.SelectedNode = node;
				this.contextMenuStrip1.Show(this.treeFilters, new System.Drawing.Point(e.X, e.Y));
				mSelectedNodeForMenu = node;
			}
		}

		private void treeFilters_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;

			TreeNode node = this.treeFilters.GetNodeAt(e.X, e.Y);
			if (node == null)
				return;

			// Double-clicking a group asks for a new name; double-clicking a filter opens the
			// filter editor. Both rebuild the tree and keep the node selected.
			if ((string)node.Tag == "IsGroup")
			{
				vdLayersGroup group = this.mDocument.Layers.LayersGroups.FindName(node.Name) as vdLayersGroup;
				if (group != null)
				{
					System.Drawing.Point location = new System.Drawing.Point((int)(this.Location.X + this.Width / 3.0), (int)(this.Location.Y + this.Height / 3.0));
					string tempString = frmInputText.Show(GlobalizedDictionary.Dictionary["Group Name"], GlobalizedDictionary.Dictionary["Name"] + ":", group.Name, this, location);
					if (tempString == "")
						return;
					
					// The name may stay the same, since the existing name belongs to this group;
					// only a name held by another group is refused.
					vdLayersGroup found = this.mDocument.Layers.LayersGroups.FindName(tempString) as vdLayersGroup;
					if (found != null && found.Equals(group) == false)
					{
						MessageBox.Show(GlobalizedDictionary.Dictionary["Group name already exists"]);
						return;
					}

					group.Name = tempString;
					this.mSelectedTree = tempString;
					this.FillTreeView();
				}
			}
			else if ((string)node.Tag == "IsFilter")
			{
				vdLayersFilter filter = this.mDocument.Layers.LayersFilters.FindName(node.Name) as vdLayersFilter;
				if (filter != null)
				{
					// The editor gets the filter's owner and the filter itself; afterwards the
					// tree is rebuilt and the filter reselected by name.
					frmCreateLayersFilter.Show(this.mDocument, this, this.imageList1, filter.GroupOwner, filter);
					this.mSelectedTree = filter.FilterName;
					this.FillTreeView();
				}
			}
		}

		private void createFilterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The owner of the new filter is the group, or otherwise the filter, named like the
			// node the menu opened on; for the "All" node neither lookup succeeds and the owner is
			// null.
			string tempName = this.mSelectedNodeForMenu.Name;
			vdPrimary group = this.mDocument.Layers.LayersGroups.FindName(tempName) as vdPrimary;
			if (group == null)
				group = this.mDocument.Layers.LayersFilters.FindName(tempName) as vdPrimary;

			frmCreateLayersFilter.Show(this.mDocument, this, this.imageList1, group, null);
			this.FillTreeView();

		}

		private void createGroupToolStripMenuItem_Click(object sender, EventArgs e)
		{
			System.Drawing.Point location = new Point((int)(this.Location.X + this.Width / 3.0), (int)(this.Location.Y + this.Height / 3.0));
			// Proposes a name the group table reports as unique, built from the localized "Layers
			// Group" label.
			string newUniqueName = this.mDocument.Layers.LayersGroups.getUniqueTableName(GlobalizedDictionary.Dictionary["Layers Group"]);
			string tempString = frmInputText.Show(GlobalizedDictionary.Dictionary["Group Name"], GlobalizedDictionary.Dictionary["Name"] + ":", newUniqueName, this, location);
			if (tempString == "")
				return;

			if (this.mDocument.Layers.LayersGroups.FindName(tempString) != null)
			{
				MessageBox.Show(GlobalizedDictionary.Dictionary["Group name already exists"]);
				return;
			}

			vdLayersGroup group = new vdLayersGroup(this.mDocument, tempString);

			// The new group is nested only when the menu's node is itself a group; from "All" the
			// 'as' cast leaves the owner null and the group goes at the top level.
			if (this.mSelectedNodeForMenu != null)
			{
				string tempName = this.mSelectedNodeForMenu.Name;
				group.GroupOwner = this.mDocument.Layers.LayersGroups.FindName(tempName) as vdLayersGroup;
			}

			this.mDocument.Layers.LayersGroups.AddItem(group);

			this.FillTreeView();
		}

		private void createRemoveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Groups and filters are only marked deleted; the rebuilt tree leaves out deleted
			// entries.
			string tempName = this.mSelectedNodeForMenu.Name;
			if ((string)this.mSelectedNodeForMenu.Tag == "IsGroup")
			{
				vdLayersGroup group = this.mDocument.Layers.LayersGroups.FindName(tempName) as vdLayersGroup;
				if (group != null)
					group.Deleted = true;
			}
			else if ((string)this.mSelectedNodeForMenu.Tag == "IsFilter")
			{
				vdLayersFilter filter = this.mDocument.Layers.LayersFilters.FindName(tempName) as vdLayersFilter;
				if (filter != null)
					filter.Deleted = true;
			}

			this.FillTreeView();
		}

		#region helper class defintion

		/// <summary>
		/// Implements the manual sorting of items by columns.
		/// </summary>
		class ListViewItemComparer : IComparer
		{
			/// <summary>
			/// Index of the sub-item whose text is compared; 0 by default.
			/// </summary>
			private int col;
			public ListViewItemComparer()
			{
				col = 0;
			}
			public ListViewItemComparer(int column)
			{
				col = column;
			}
			/// <summary>
			/// Culture-sensitive comparison of the two rows' sub-item text in the chosen column,
			/// always ascending.
			/// </summary>
			public int Compare(object x, object y)
			{
				ListViewItem lstItemx = (ListViewItem)x;
				ListViewItem lstItemy = (ListViewItem)y;
				return String.Compare(lstItemx.SubItems[col].Text, lstItemy.SubItems[col].Text);
			}
		}

		class ListViewColumnSorter : IComparer
		{
			/// <summary>
			/// Column whose values decide the order, using the same indices as the list columns.
			/// </summary>
			private int mColumnToSort;
			private SortOrder mOrder;
			private vdDocument mDoc = null;

			/// <summary>
			/// Case-insensitive comparer used for layer and linetype names.
			/// </summary>
			System.Collections.CaseInsensitiveComparer objectcomparer = new System.Collections.CaseInsensitiveComparer();

			/// <summary>
			/// Starts on the name column with no order; FillColums sets ascending before installing
			/// it.
			/// </summary>
			public ListViewColumnSorter(vdDocument doc)
			{
				ColumnToSort = 1;
				Order = SortOrder.None;
				mDoc = doc;
			}

			public int ColumnToSort
			{
				get
				{
					return mColumnToSort;
				}
				set
				{
					mColumnToSort = value;
				}
			}

			public SortOrder Order
			{
				get
				{
					return mOrder;
				}
				set
				{
					mOrder = value;
				}
			}

			/// <summary>
			/// Hold the two layers of the current comparison only; they are overwritten on each
			/// call.
			/// </summary>
			private vdLayer lstItemx, lstItemy;

			/// <summary>
			/// Compares two rows by the layers in their Tags for the current column, then reverses
			/// the sign for descending. With order None every branch falls through and the method
			/// returns 0; rows without a layer compare equal.
			/// </summary>
			public int Compare(object x, object y)
			{
				int outval = 0;
				lstItemx = ((ListViewItem)x).Tag as vdLayer;
				lstItemy = ((ListViewItem)y).Tag as vdLayer;
				if (lstItemx == null || lstItemy == null) return 0;
				// Column 0 puts the active layer first in ascending order; a row that is not
				// active always compares as greater, whatever the other row is.
				if (mColumnToSort == 0)
				{
					if (mDoc == null) return 0;
					if (lstItemx.Name == mDoc.ActiveLayer.Name)
						outval = -1;
					else
						outval = 1;
					if (mOrder == SortOrder.Ascending)
						return outval;
					else if (mOrder == SortOrder.Descending)
						return -outval;
				}
				else if (mColumnToSort == 1)
				{
					// Sorts by the item Name, so xref rows sort by their "file|layer" text.
					outval = objectcomparer.Compare(((ListViewItem)x).Name, ((ListViewItem)y).Name);
					if (mOrder == SortOrder.Ascending)
						return outval;
					else if (mOrder == SortOrder.Descending)
						return -outval;
				}
				else if (mColumnToSort == 2)
				{
					// Columns 2 to 5 sort false before true in ascending order; equal flags
					// compare equal.
					if (lstItemx.On == true && lstItemy.On == false)
						outval = 1;
					else if (lstItemx.On == false && lstItemy.On == true)
						outval = -1;
					else
						return 0;

					if (mOrder == SortOrder.Ascending)
						return outval;
					else if (mOrder == SortOrder.Descending)
						return -outval;
				}
				else if (mColumnToSort == 3)
				{
					if (lstItemx.Frozen == true && lstItemy.Frozen == false)
						outval = 1;
					else if (lstItemx.Frozen == false && lstItemy.Frozen == true)
						outval = -1;
					else
						return 0;

					if (mOrder == SortOrder.Ascending)
						return outval;
					else if (mOrder == SortOrder.Descending)
						return -outval;
				}
				else if (mColumnToSort == 4)
				{
					if (lstItemx.Lock == true && lstItemy.Lock == false)
						outval = 1;
					else if (lstItemx.Lock == false && lstItemy.Lock == true)
						outval = -1;
					else
						return 0;

					if (mOrder == SortOrder.Ascending)
						return outval;
					else if (mOrder == SortOrder.Descending)
						return -outval;
				}
				else if (this.mColumnToSort == 5)
				{
					if (lstItemx.Plot == true && lstItemy.Plot == false)
						outval = 1;
					else if (lstItemx.Plot == false && lstItemy.Plot == true)
						outval = -1;
					else
						return 0;

					if (mOrder == SortOrder.Ascending)
						return outval;
					else if (mOrder == SortOrder.Descending)
						return -outval;
				}
				else if (mColumnToSort == 6)
				{
					vdColor xcol, ycol;
					xcol = lstItemx.PenColor;
					ycol = lstItemy.PenColor;
					// Foreground colors sort after other colors in ascending order, and colors
					// with equal red, green and blue compare equal.
					if (xcol.IsForGround && ycol.IsForGround)
						return 0;
					else if (xcol.Red == ycol.Red && xcol.Blue == ycol.Blue && xcol.Green == ycol.Green)
						return 0;
					else if (xcol.IsForGround)
						outval = 1;
					else if (ycol.IsForGround)
						outval = -1;
					else
					{
						// Two index colors sort by index with the higher index first in ascending
						// order, and index colors sort after explicit RGB colors.
						if (xcol.ColorFlag == vdColor.ColorType.ByColorIndex && ycol.ColorFlag == vdColor.ColorType.ByColorIndex)
						{
							if (xcol.ColorIndex < ycol.ColorIndex)
								outval = 1;
							else if (xcol.ColorIndex > ycol.ColorIndex)
								outval = -1;
							else
								return 0;
						}
						else if (xcol.ColorFlag == vdColor.ColorType.ByColorIndex && ycol.ColorFlag == vdColor.ColorType.ByColor)
							outval = 1;
						else if (xcol.ColorFlag == vdColor.ColorType.ByColor && ycol.ColorFlag == vdColor.ColorType.ByColorIndex)
							outval = -1;
						else
						{
							// Two RGB colors are compared by their red component only, higher red
							// first in ascending order; equal red compares equal.
							if (xcol.Red < ycol.Red)
								outval = 1;
							else if (xcol.Red > ycol.Red)
								outval = -1;
							else
								return 0;
						}
					}

					if (mOrder == SortOrder.Ascending)
						return outval;
					else if (mOrder == SortOrder.Descending)
						return -outval;
				}
				else if (mColumnToSort == 7)
				{
					if (lstItemx.LineType == null || lstItemy.LineType == null) return 0;
					outval = objectcomparer.Compare(lstItemx.LineType.Name, lstItemy.LineType.Name);
					if (mOrder == SortOrder.Ascending)
						return outval;
					else if (mOrder == SortOrder.Descending)
						return -outval;
				}
				else if (mColumnToSort == 8)
				{
					// Line weights compare by their numeric value, smaller first in ascending
					// order, so negative special values come first.
					if (lstItemx.LineWeight < lstItemy.LineWeight)
						outval = -1;
					else if (lstItemx.LineWeight > lstItemy.LineWeight)
						outval = 1;
					else
						return 0;

					if (mOrder == SortOrder.Ascending)
						return outval;
					else if (mOrder == SortOrder.Descending)
						return -outval;
				}
				// Reached for an order of None or for a column index above 8.
				return 0;
			}
		}
		#endregion

		#region VDNet generated code

		/// <summary>
		/// Disposes the designer's component container, which owns the image list, tooltip and
		/// context menu, before the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayersDialog));
			this.NewLayer = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.Delete = new System.Windows.Forms.Button();
			this.Current = new System.Windows.Forms.Button();
			this.LayerName = new System.Windows.Forms.TextBox();
			this.Cancel = new System.Windows.Forms.Button();
			this.Ok = new System.Windows.Forms.Button();
			this.butSelectAll = new System.Windows.Forms.Button();
			this.butDeselectAll = new System.Windows.Forms.Button();
			this.butFilters = new System.Windows.Forms.Button();
			this.treeFilters = new System.Windows.Forms.TreeView();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.textSearch = new System.Windows.Forms.TextBox();
			this.formToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.lstLayers = new MiviTro.Professional.Dialogs.vdInternalListView();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// NewLayer
			// 
			this.NewLayer.AutoSize = true;
			this.NewLayer.Location = new System.Drawing.Point(6, 8);
			this.NewLayer.Name = "NewLayer";
			this.NewLayer.Size = new System.Drawing.Size(85, 23);
			this.NewLayer.TabIndex = 20;
			this.NewLayer.Text = "New Layer";
			this.NewLayer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.NewLayer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.formToolTip.SetToolTip(this.NewLayer, "Create new layer with given name");
			this.NewLayer.UseVisualStyleBackColor = true;
			this.NewLayer.Click += new System.EventHandler(this.NewLayer_Click);
			this.NewLayer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LayersDialog_KeyDown);
			// 
			// imageList1
			// 
			MiviTro.Professional.Resources.BlankImages.Fill(this.imageList1, 24);
			this.imageList1.TransparentColor = System.Drawing.Color.White;
			this.imageList1.Images.SetKeyName(0, "DeleteHS.png");
			this.imageList1.Images.SetKeyName(1, "LineColorHS.png");
			this.imageList1.Images.SetKeyName(2, "OK.bmp");
			this.imageList1.Images.SetKeyName(3, "304.bmp");
			this.imageList1.Images.SetKeyName(4, "305.bmp");
			this.imageList1.Images.SetKeyName(5, "306.bmp");
			this.imageList1.Images.SetKeyName(6, "307.bmp");
			this.imageList1.Images.SetKeyName(7, "DocumentHS-on.png");
			this.imageList1.Images.SetKeyName(8, "DocumentHS-off.png");
			this.imageList1.Images.SetKeyName(9, "ok.png");
			this.imageList1.Images.SetKeyName(10, "On.png");
			this.imageList1.Images.SetKeyName(11, "Off.png");
			this.imageList1.Images.SetKeyName(12, "blue_snow.ico");
			this.imageList1.Images.SetKeyName(13, "lamp_active.ico");
			this.imageList1.Images.SetKeyName(14, "lamp_inactive.ico");
			this.imageList1.Images.SetKeyName(15, "Lock Lock-01.ico");
			this.imageList1.Images.SetKeyName(16, "Lock Unlock-01.ico");
			this.imageList1.Images.SetKeyName(17, "sun.ico");
			this.imageList1.Images.SetKeyName(18, "cancel.png");
			this.imageList1.Images.SetKeyName(19, "layers_filter_01.png");
			this.imageList1.Images.SetKeyName(20, "layers_filter_02.png");
			this.imageList1.Images.SetKeyName(21, "layers_filter_03.png");
			this.imageList1.Images.SetKeyName(22, "printer.ico");
			this.imageList1.Images.SetKeyName(23, "printer-not.ico");
			// 
			// Delete
			// 
			this.Delete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Delete.Location = new System.Drawing.Point(97, 8);
			this.Delete.Name = "Delete";
			this.Delete.Size = new System.Drawing.Size(90, 23);
			this.Delete.TabIndex = 30;
			this.Delete.Text = "Delete Layer";
			this.Delete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip(this.Delete, "Delete selected layers");
			this.Delete.Click += new System.EventHandler(this.Delete_Click);
			this.Delete.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LayersDialog_KeyDown);
			// 
			// Current
			// 
			this.Current.AutoSize = true;
			this.Current.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Current.ImageKey = "OK.bmp";
			this.Current.ImageList = this.imageList1;
			this.Current.Location = new System.Drawing.Point(193, 8);
			this.Current.Name = "Current";
			this.Current.Size = new System.Drawing.Size(85, 23);
			this.Current.TabIndex = 40;
			this.Current.Text = "Set Current";
			this.Current.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip(this.Current, "Set current layer as active");
			this.Current.UseVisualStyleBackColor = true;
			this.Current.Click += new System.EventHandler(this.Current_Click);
			this.Current.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LayersDialog_KeyDown);
			// 
			// LayerName
			// 
			this.LayerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.LayerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LayerName.Location = new System.Drawing.Point(284, 6);
			this.LayerName.Name = "LayerName";
			this.LayerName.Size = new System.Drawing.Size(266, 26);
			this.LayerName.TabIndex = 10;
			this.formToolTip.SetToolTip(this.LayerName, "Set name for new layer");
			this.LayerName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LayersDialog_KeyDown);
			this.LayerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LayerName_KeyPress);
			// 
			// Cancel
			// 
			this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Cancel.AutoSize = true;
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.Cancel.Location = new System.Drawing.Point(573, 426);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(70, 25);
			this.Cancel.TabIndex = 100;
			this.Cancel.Text = "Cancel";
			this.Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip(this.Cancel, "Cancel changes and exit dialog");
			this.Cancel.UseVisualStyleBackColor = true;
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// Ok
			// 
			this.Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Ok.AutoSize = true;
			this.Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Ok.Location = new System.Drawing.Point(497, 426);
			this.Ok.Name = "Ok";
			this.Ok.Size = new System.Drawing.Size(70, 25);
			this.Ok.TabIndex = 90;
			this.Ok.Text = "OK";
			this.formToolTip.SetToolTip(this.Ok, "Keep changes and exit dialog");
			this.Ok.UseVisualStyleBackColor = true;
			this.Ok.Click += new System.EventHandler(this.Ok_Click);
			// 
			// butSelectAll
			// 
			this.butSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butSelectAll.AutoSize = true;
			this.butSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butSelectAll.Location = new System.Drawing.Point(6, 426);
			this.butSelectAll.Name = "butSelectAll";
			this.butSelectAll.Size = new System.Drawing.Size(75, 23);
			this.butSelectAll.TabIndex = 70;
			this.butSelectAll.Text = "Select All";
			this.butSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip(this.butSelectAll, "Select all layers");
			this.butSelectAll.UseVisualStyleBackColor = true;
			this.butSelectAll.Click += new System.EventHandler(this.butSelectAll_Click);
			// 
			// butDeselectAll
			// 
			this.butDeselectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butDeselectAll.AutoSize = true;
			this.butDeselectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butDeselectAll.Location = new System.Drawing.Point(87, 426);
			this.butDeselectAll.Name = "butDeselectAll";
			this.butDeselectAll.Size = new System.Drawing.Size(70, 23);
			this.butDeselectAll.TabIndex = 80;
			this.butDeselectAll.Text = "Clear";
			this.butDeselectAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip(this.butDeselectAll, "Select no layer");
			this.butDeselectAll.UseVisualStyleBackColor = true;
			this.butDeselectAll.Click += new System.EventHandler(this.butDeselectAll_Click);
			// 
			// butFilters
			// 
			this.butFilters.Location = new System.Drawing.Point(1, 42);
			this.butFilters.Name = "butFilters";
			this.butFilters.Size = new System.Drawing.Size(15, 39);
			this.butFilters.TabIndex = 110;
			this.butFilters.Text = "<<";
			this.formToolTip.SetToolTip(this.butFilters, "Show/Hide layer filters");
			this.butFilters.UseVisualStyleBackColor = true;
			this.butFilters.Click += new System.EventHandler(this.butFilters_Click);
			// 
			// treeFilters
			// 
			this.treeFilters.AllowDrop = true;
			this.treeFilters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.treeFilters.FullRowSelect = true;
			this.treeFilters.HideSelection = false;
			this.treeFilters.Location = new System.Drawing.Point(3, 3);
			this.treeFilters.Name = "treeFilters";
			this.treeFilters.Size = new System.Drawing.Size(190, 446);
			this.treeFilters.TabIndex = 120;
			this.treeFilters.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeFilters_MouseDoubleClick);
			this.treeFilters.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeFilters_DragDrop);
			this.treeFilters.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeFilters_AfterSelect);
			this.treeFilters.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeFilters_MouseDown);
			this.treeFilters.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeFilters_DragEnter);
			this.treeFilters.DragOver += new System.Windows.Forms.DragEventHandler(this.treeFilters_DragOver);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.Location = new System.Drawing.Point(13, 5);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.treeFilters);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.textSearch);
			this.splitContainer1.Panel2.Controls.Add(this.lstLayers);
			this.splitContainer1.Panel2.Controls.Add(this.butSelectAll);
			this.splitContainer1.Panel2.Controls.Add(this.NewLayer);
			this.splitContainer1.Panel2.Controls.Add(this.butDeselectAll);
			this.splitContainer1.Panel2.Controls.Add(this.Delete);
			this.splitContainer1.Panel2.Controls.Add(this.Current);
			this.splitContainer1.Panel2.Controls.Add(this.Ok);
			this.splitContainer1.Panel2.Controls.Add(this.LayerName);
			this.splitContainer1.Panel2.Controls.Add(this.Cancel);
			this.splitContainer1.Size = new System.Drawing.Size(847, 456);
			this.splitContainer1.SplitterDistance = 196;
			this.splitContainer1.TabIndex = 11;
			this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
			// 
			// textSearch
			// 
			this.textSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textSearch.Location = new System.Drawing.Point(556, 6);
			this.textSearch.Name = "textSearch";
			this.textSearch.Size = new System.Drawing.Size(87, 26);
			this.textSearch.TabIndex = 50;
			this.textSearch.TabStop = false;
			this.formToolTip.SetToolTip(this.textSearch, "Search layers by name");
			this.textSearch.TextChanged += new System.EventHandler(this.textSearch_TextChanged);
			this.textSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textSearch_MouseDown);
			this.textSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textSearch_KeyPress);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
			// 
			// lstLayers
			// 
			this.lstLayers.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.lstLayers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstLayers.FullRowSelect = true;
			this.lstLayers.Location = new System.Drawing.Point(6, 38);
			this.lstLayers.Name = "lstLayers";
			this.lstLayers.OwnerDraw = true;
			this.lstLayers.Size = new System.Drawing.Size(637, 382);
			this.lstLayers.StateImageList = this.imageList1;
			this.lstLayers.TabIndex = 60;
			this.lstLayers.TileSize = new System.Drawing.Size(430, 16);
			this.lstLayers.UseCompatibleStateImageBehavior = false;
			this.lstLayers.View = System.Windows.Forms.View.Details;
			this.lstLayers.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstLayers_MouseDoubleClick);
			this.lstLayers.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lstLayers_DrawColumnHeader);
			this.lstLayers.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.lstLayers_ColumnWidthChanged);
			this.lstLayers.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstLayers_MouseUp);
			this.lstLayers.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstLayers_MouseMove);
			this.lstLayers.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstLayers_MouseDown);
			this.lstLayers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LayersDialog_KeyDown);
			this.lstLayers.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lstLayers_DrawSubItem);
			// 
			// LayersDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Cancel;
			this.ClientSize = new System.Drawing.Size(868, 466);
			this.Controls.Add(this.butFilters);
			this.Controls.Add(this.splitContainer1);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(590, 313);
			this.Name = "LayersDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Layer Properties Manager";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GetLayersDialog_FormClosed);
			this.Resize += new System.EventHandler(this.GetLayersDialog_Resize);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LayersDialog_KeyDown);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
