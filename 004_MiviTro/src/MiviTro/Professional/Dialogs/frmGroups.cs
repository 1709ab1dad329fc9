/*
 * A Windows Forms dialog that lists a document's groups and lets the user create, rename, delete
 * and toggle them, and pick on-screen entities for a group. Show reopens the same form in a loop.
 * Each time it closes with Ignore (from New or Edit Entities), the user is prompted for a
 * selection seeded with mSelectedGroup's members, and the picked entities are added to that group.
 * The loop ends on OK or Cancel. InitializeForm must set mDoc before the form loads. Delete only
 * flags a group Deleted; RefreshList hides such groups, and New or Apply Properties with a deleted
 * group's name revives it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace MiviTro.Professional.Dialogs
{

	/// <summary>
	/// <para>frmGroups is a base class for presenting Group lists in the document and being able to modify them.</para>
	/// </summary>
	[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Window = System.Security.Permissions.UIPermissionWindow.AllWindows), System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Assert, Name = "FullTrust")]
	public class frmGroups : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared by the owner-draw handlers for cell and header text.
		/// </summary>
		private static Font mFont = new Font("Microsoft Sans Serif", 8.25f);

		/// <summary>
		/// Show writes the form's final width and height here after its loop ends; it holds (-1,
		/// -1) until then.
		/// </summary>
		public static Size vdFormSize { get; set; } = new Size(-1, -1);

		#region members

		MiviTro.Professional.vdObjects.vdDocument mDoc = null;
		MiviTro.Professional.vdPrimaries.vdGroup mSelectedGroup;
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.Button butClose;
		protected System.Windows.Forms.GroupBox groupCreate;
		protected System.Windows.Forms.Label labDescription;
		protected System.Windows.Forms.Label labName;
		protected System.Windows.Forms.TextBox textDescription;
		protected System.Windows.Forms.TextBox textName;
		protected System.Windows.Forms.Button butCreate;
		protected System.Windows.Forms.CheckBox checkSelectable;
		protected System.Windows.Forms.ListView listGroups;
		protected System.Windows.Forms.Button butEdit;
		protected System.Windows.Forms.Button butDelete;
		protected System.Windows.Forms.Button butAdd;
		protected System.Windows.Forms.CheckBox IgnoreCheck;
		public System.Windows.Forms.ToolTip formToolTip;
		/// <summary>
		/// Row index in listGroups of the group loaded into the text fields, or -1 for none.
		/// FixForm disables Edit, Delete and Edit Entities at -1, and DrawSubItem highlights only
		/// this row.
		/// </summary>
		private int selectedIndex = -1;

		public frmGroups()
		{
			InitializeComponent();
			this.butCreate.Image = MiviTro.Professional.Resources.ResourcesEx.add;
			this.butClose.Image = MiviTro.Professional.Resources.ResourcesEx.accept;
			this.butAdd.Image = MiviTro.Professional.Resources.ResourcesEx.edit_group;
			this.butEdit.Image = MiviTro.Professional.Resources.ResourcesEx.edit;
			this.butDelete.Image = MiviTro.Professional.Resources.ResourcesEx.erase;
		}
		#endregion

		#region _call_backs

		/// <summary>
		/// Columns must exist before RefreshList adds four-cell rows and before ResizeList looks up
		/// the Description column by key.
		/// </summary>
		private void frmGroups_Load(object sender, System.EventArgs e)
		{
			if (mDoc == null)
				return;
			InitializeList();
			RefreshList();
			ResizeList();
		}
		#endregion

		#region methods

		/// <summary>
		/// <para>Shows the main dialog for the editing of the groups.</para>
		/// </summary>
		public static void Show(MiviTro.Professional.vdObjects.vdDocument Document)
		{
			// One instance serves every pass of the loop below, so mSelectedGroup and the fields
			// persist between entity picks.
			frmGroups _frmGroups = FenberelDialogs.getDialogRes(typeof(frmGroups), Document) as frmGroups;
			_frmGroups.InitializeForm(Document);
			_frmGroups.StartPosition = FormStartPosition.CenterScreen;
			var result = System.Windows.Forms.DialogResult.None;
			do
			{
				// Ignore is set by butCreate_Click or butAdd_Click just before closing, with
				// mSelectedGroup naming the group to fill.
				result = FenberelDialogs.ShowDialog(_frmGroups, Document, Document.ActiveActionControl);
				if (result == System.Windows.Forms.DialogResult.Ignore)
				{
					Document.Prompt("Select Entities:");
					vdSelection vdSel = new vdSelection();
					vdSel.IgnoreGroups = true;
					vdSel.SetUnRegisterDocument(Document);
					// The selection starts from the group's current members, so the user sees and
					// extends what the group already holds.
					foreach (vdFigure var in _frmGroups.mSelectedGroup)
						vdSel.AddItem(var, true, vdSelection.AddItemCheck.Nochecking);
					vdSel.IgnoreGroups = false;
					// A null result leaves the group unchanged and the dialog simply reopens.
					vdSelection newSel = Document.ActionUtility.getUserSelection(vdSel, false);
					if (newSel != null)
					{
						Document.Prompt(null);
						_frmGroups.mSelectedGroup.AddRange(newSel);
					}
				}
			}
			while ((result != System.Windows.Forms.DialogResult.Cancel) && (result != System.Windows.Forms.DialogResult.OK));
			// Recorded only once the loop has ended with OK or Cancel.
			vdFormSize = new System.Drawing.Size(_frmGroups.Width, _frmGroups.Height);
		}

		/// <summary>
		/// <para>Closes the dialog.</para>
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void butClose_Click(object sender, System.EventArgs e)
		{
			// The designer also gives this button DialogResult Cancel and makes it the
			// CancelButton, so Escape yields Cancel; either value ends the loop in Show.
			DialogResult = DialogResult.OK;
			Close();
		}
		/// <summary>
		/// <para>Initializes the dialog with the document whose groups are presented.</para>
		/// </summary>
		/// <param name="Document">
		/// represents the <see cref="MiviTro.Professional.vdObjects.vdDocument"/> that contain the groups we want to present
		/// </param>
		public void InitializeForm(MiviTro.Professional.vdObjects.vdDocument Document)
		{
			mDoc = Document;
			// Changing Checked raises IgnoreCheck_CheckedChanged, which writes the same value back
			// to the document.
			this.IgnoreCheck.Checked = this.mDoc.Groups.IgnoreGroups;
		}
		/// <summary>
		/// <para>Create Group button pressed in the dialog.</para>
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void butCreate_Click(object sender, System.EventArgs e)
		{
			System.String name = this.textName.Text;
			// Only the empty string is caught here; other unusable names are left to the vdGroup
			// Name setter.
			if (name == "")
			{
                MessageBox.Show("Please select a name for the group.");
				return;
			}
			//check for existing!!
			vdGroup mg = this.mDoc.Groups.FindName(name);
			if (mg != null)
			{//A member exist.Have i deleted  it??
				if (mg.Deleted)
				{
					mg.Deleted = false;
					mg.Description = this.textDescription.Text;
					mg.Selectable = this.checkSelectable.Checked;
					// The revived group goes on to the entity pick, as a new group does.
					this.mSelectedGroup = mg;
					this.DialogResult = DialogResult.Ignore;
					// RefreshList runs after Close so the list includes the revived group when
					// Show reopens the form.
					this.Close();
					RefreshList();
					return;
				}
				else
				{
                    MessageBox.Show("A group already exists in the Document with this name.");
					return;
				}
			}

			// Reached only for a brand-new name; the revive path returns above, so no second
			// group with that name is added.
			System.String description = this.textDescription.Text;
			System.Boolean selectable = this.checkSelectable.Checked;

			vdGroup newg = new vdGroup();
			// The Name setter may throw; the unsaved group is then dropped before it reaches
			// mDoc.Groups.
			try
			{
				newg.Name = name;
			}
			catch
			{
                MessageBox.Show("Invalid group name.");
				return;
			}
			newg.Description = description;
			newg.Selectable = selectable;
			this.mDoc.Groups.AddItem(newg);
			this.mSelectedGroup = newg;
			this.DialogResult = DialogResult.Ignore;
			this.Close();
			RefreshList();
			// The last list row is taken as the new group's row for highlighting and for Edit and
			// Delete.
			this.selectedIndex = this.listGroups.Items.Count - 1;
		}
		/// <summary>
		/// <para>Edit button pressed in the dialog.</para>
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void butEdit_Click(object sender, System.EventArgs e)
		{
			//Get the selected group
			vdGroup g = this.listGroups.Items[selectedIndex].Tag as vdGroup;
			// The button is enabled only while selectedIndex is not -1, so the index names a row;
			// a Tag that isn't a vdGroup ends the edit.
			if (g == null)
				return;
			System.String name = this.textName.Text;
			if (name == "")
			{
                MessageBox.Show("Please select a name for the group.");
				return;
			}
			// With an unchanged name no duplicate lookup is needed, only the two properties are
			// written.
			if (g.Name == name)
			{//The name is not changed just the properties.
				g.Description = this.textDescription.Text;
				g.Selectable = this.checkSelectable.Checked;
				RefreshList();
				return;
			}

			//i change the name.Check it
			vdGroup mg = this.mDoc.Groups.FindName(name);
			if (mg != null)
			{//A member exist.Have i deleted  it??
				// Renaming onto a deleted group's name swaps them: the edited group is marked
				// Deleted and the old one revived, and the new properties go to the revived
				// group.
				if (mg.Deleted)
				{
					g.Deleted = true;
					mg.Deleted = false;
					mg.Description = this.textDescription.Text;
					mg.Selectable = this.checkSelectable.Checked;
					RefreshList();
				}
				else
				{
                    MessageBox.Show("A group already exists in the Document with this name.");
					return;
				}
			}
			else
			{
				//old not deleted we have to change
				try
				{
					// If the setter throws, the old name, description and Selectable flag all stay
					// as they were.
					g.Name = this.textName.Text;
				}
				catch
				{
                    MessageBox.Show("Invalid group name.");
					return;
				}
				g.Description = this.textDescription.Text;
				g.Selectable = this.checkSelectable.Checked;
				RefreshList();
			}
		}
		/// <summary>
		/// <para>Delete button pressed in the dialog.</para>
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void butDelete_Click(object sender, System.EventArgs e)
		{
			//Get the selected group
			vdGroup g = this.listGroups.Items[selectedIndex].Tag as vdGroup;
			if (g == null)
				return;
			// The group stays in mDoc.Groups, so its name can later be revived by New or Apply
			// Properties.
			g.Deleted = true;
			// With -1, FixForm inside RefreshList disables the row buttons and clears the fields.
			this.selectedIndex = -1;
			mSelectedGroup = null;
			RefreshList();
		}
		/// <summary>
		/// <para>Add Entities button pressed in the dialog.</para>
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void butAdd_Click(object sender, System.EventArgs e)
		{
			// Tells Show to run the entity pick for mSelectedGroup, which is set by list selection
			// since this button needs a selected row.
			this.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			this.Close();
		}
		/// <summary>
		/// CheckedChanged event of IgnoreCheck the dialog.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void IgnoreCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			// Written straight to the document's group collection as soon as the box changes.
			this.mDoc.Groups.IgnoreGroups = this.IgnoreCheck.Checked;
		}

		private void RefreshList()
		{
			this.listGroups.Items.Clear();

			this.listGroups.BeginUpdate();
			foreach (vdGroup g in this.mDoc.Groups)
			{
				// Hidden and deleted groups are skipped, so row indices don't match positions in
				// mDoc.Groups; each row's Tag carries its group instead.
				if (!g.VisibleOnForms)
					continue;
				if (g.Deleted)
					continue;
				ListViewItem item = new ListViewItem(new string[] { g.Name, g.Description, g.Selectable.ToString(), g.Count.ToString() });
				// The sub-item name lets listGroups_MouseDown recognise a click in the Selectable
				// column.
				item.SubItems[2].Name = "Selectable";
				item.Tag = g;
				this.listGroups.Items.Add(item);
			}
			this.listGroups.EndUpdate();
			FixForm();
		}

		private void FixForm()
		{
			this.butEdit.Enabled = (selectedIndex != -1);
			this.butDelete.Enabled = (selectedIndex != -1);
			this.butAdd.Enabled = (selectedIndex != -1);
			//Fix texts
			if (selectedIndex == -1)
			{
				// Blank fields with Selectable on are the starting values for a new group.
				this.textName.Text = "";
				this.textDescription.Text = "";
				this.checkSelectable.Checked = true;
			}
		}
		#endregion

		private void InitializeList()
		{

            listGroups.Columns.Clear();

            // Column keys are used by ResizeList's lookup; header text comes from
            // GlobalizedDictionary.
            listGroups.Columns.Add("Name", MiviTro.Serialize.GlobalizedDictionary.Dictionary["Name"],
                                    100, HorizontalAlignment.Left, -1);
            // Description takes the width left after the other three columns (100 + 80 + 50 = 230)
            // and a margin; e.g. a 555-pixel form gives 285.
            listGroups.Columns.Add("Description", MiviTro.Serialize.GlobalizedDictionary.Dictionary["Description"],
                                    this.Width - 270, HorizontalAlignment.Left, -1);
            listGroups.Columns.Add("Selectable", MiviTro.Serialize.GlobalizedDictionary.Dictionary["Selectable"],
                               80, HorizontalAlignment.Left, -1);
            listGroups.Columns.Add("Items", MiviTro.Serialize.GlobalizedDictionary.Dictionary["Items"],
                               50, HorizontalAlignment.Left, -1);
        }

		private void listGroups_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Deselecting also raises this event; the fields and selectedIndex then keep the last
			// row.
			if (this.listGroups.SelectedItems.Count == 0)
				return;
			vdGroup g = this.listGroups.SelectedItems[0].Tag as vdGroup;
			if (g == null)
				return;
			this.textName.Text = g.Name;
			this.textDescription.Text = g.Description;
			this.checkSelectable.Checked = g.Selectable;
			// RedrawItems is needed because the owner-drawn highlight follows selectedIndex, not
			// the ListView's own selection state.
			this.selectedIndex = listGroups.SelectedIndices[0];
			mSelectedGroup = g;
			this.listGroups.RedrawItems(0, this.listGroups.Items.Count - 1, false);
			FixForm();
		}

		private void listGroups_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			var g = e.Item.Tag as vdGroup;
			if (g == null)
			    return;
			
			var newBounds = new Rectangle(e.Bounds.Left,
					e.Bounds.Top,
					e.Bounds.Width,
					e.Bounds.Height);

			var brush = Brushes.Black;
			// The highlight depends only on selectedIndex, so every row must be redrawn when it
			// changes.
			if (e.Item.Index == selectedIndex)
			{
				e.Graphics.FillRectangle(Brushes.DarkCyan, new Rectangle(e.Bounds.Location.X, e.Bounds.Location.Y, e.Bounds.Width, e.Bounds.Height));
				brush = Brushes.White;
			}
			else
				e.Graphics.FillRectangle(Brushes.White, new Rectangle(e.Bounds.Location.X, e.Bounds.Location.Y, e.Bounds.Width, e.Bounds.Height));

			switch (e.ColumnIndex)
			{
				case 0:
					// Text is read from the group rather than from the sub-items, so a toggled
					// Selectable or changed count shows after a redraw without rebuilding rows.
					e.Graphics.DrawString(g.Name, mFont, brush, newBounds);
					break;
				case 1:
					e.Graphics.DrawString(g.Description, mFont, brush, newBounds);
					break;
				case 2:
					e.Graphics.DrawString(g.Selectable.ToString(), mFont, brush, newBounds);
					break;
				case 3:
					e.Graphics.DrawString(g.Count.ToString(), mFont, brush, newBounds);
					break;
				default:
					break;
			}
		}
		private void listGroups_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawBackground();
			// Headers are drawn at their top-left corner in the shared font over the default
			// background.
			e.Graphics.DrawString(e.Header.Text, mFont, Brushes.Black, e.Bounds.Left, e.Bounds.Top);
		}
		private void listGroups_MouseDown(object sender, MouseEventArgs e)
		{
			// A click on the Selectable cell of any row flips that group's flag, even when the row
			// isn't the selected one.
			ListViewItem item = this.listGroups.GetItemAt(e.X, e.Y);
			if (item != null)
			{
				ListViewItem.ListViewSubItem subitem = item.GetSubItemAt(e.X, e.Y);
				if (subitem != null)
				{
					if (subitem.Name == ("Selectable"))
					{
						vdGroup g = item.Tag as vdGroup;
						if (g != null)
						{
							g.Selectable = !g.Selectable;
							this.listGroups.RedrawItems(0, this.listGroups.Items.Count - 1, false);

							// Setting the check box raises checkSelectable_CheckedChanged, which
							// writes the value to whichever row is selected, so it is only set
							// when the clicked row is the selected one.
							if (item.Selected)
								this.checkSelectable.Checked = g.Selectable;
						}
						// Returning skips any further handling once the Selectable cell has been
						// dealt with.
						return;
					}
				}
				return;
			}
		}
		private void ResizeList()
		{
			if (this.listGroups.Columns.Count == 0)
				InitializeList();
            // Uses 275 where InitializeList uses 270, so the first resize narrows Description by 5
            // pixels.
            listGroups.Columns["Description"].Width = this.Width - 275;
        }

		private void frmGroups_Resize(object sender, System.EventArgs e)
		{
			ResizeList();
		}

		/// <summary>
		/// Also raised when FixForm or listGroups_SelectedIndexChanged set Checked; in the latter
		/// case it writes back the group's own value.
		/// </summary>
		private void checkSelectable_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.listGroups.SelectedItems.Count == 0)
				return;
			vdGroup g = this.listGroups.SelectedItems[0].Tag as vdGroup;
			if (g == null)
				return;
			g.Selectable = this.checkSelectable.Checked;
			this.listGroups.RedrawItems(0, this.listGroups.Items.Count - 1, false);
			FixForm();
		}

		protected override void Dispose(bool disposing)
		{
			// components holds the tooltip; the other controls are disposed through the form's
			// Controls by the base class.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// OwnerDraw is on for listGroups, so the DrawSubItem and DrawColumnHeader handlers paint
		/// all of its cells and headers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGroups));
			this.groupCreate = new System.Windows.Forms.GroupBox();
			this.checkSelectable = new System.Windows.Forms.CheckBox();
			this.butCreate = new System.Windows.Forms.Button();
			this.textDescription = new System.Windows.Forms.TextBox();
			this.textName = new System.Windows.Forms.TextBox();
			this.labDescription = new System.Windows.Forms.Label();
			this.labName = new System.Windows.Forms.Label();
			this.listGroups = new System.Windows.Forms.ListView();
			this.IgnoreCheck = new System.Windows.Forms.CheckBox();
			this.butClose = new System.Windows.Forms.Button();
			this.butAdd = new System.Windows.Forms.Button();
			this.butEdit = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.formToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupCreate.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupCreate
			// 
			this.groupCreate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupCreate.Controls.Add(this.checkSelectable);
			this.groupCreate.Controls.Add(this.butCreate);
			this.groupCreate.Controls.Add(this.textDescription);
			this.groupCreate.Controls.Add(this.textName);
			this.groupCreate.Controls.Add(this.labDescription);
			this.groupCreate.Controls.Add(this.labName);
			this.groupCreate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupCreate.Location = new System.Drawing.Point(13, 169);
			this.groupCreate.Name = "groupCreate";
			this.groupCreate.Size = new System.Drawing.Size(523, 130);
			this.groupCreate.TabIndex = 59;
			this.groupCreate.TabStop = false;
			this.groupCreate.Text = "Group Properties";
			// 
			// checkSelectable
			// 
			this.checkSelectable.AutoSize = true;
			this.checkSelectable.Checked = true;
			this.checkSelectable.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkSelectable.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkSelectable.Location = new System.Drawing.Point(9, 97);
			this.checkSelectable.Name = "checkSelectable";
			this.checkSelectable.Size = new System.Drawing.Size(76, 17);
			this.checkSelectable.TabIndex = 80;
			this.checkSelectable.Text = "Selectable";
			this.formToolTip.SetToolTip(this.checkSelectable, "If checked this specific group can be selected");
			this.checkSelectable.UseVisualStyleBackColor = true;
			this.checkSelectable.CheckedChanged += new System.EventHandler(this.checkSelectable_CheckedChanged);
			// 
			// butCreate
			// 
			this.butCreate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.butCreate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butCreate.Location = new System.Drawing.Point(91, 96);
			this.butCreate.Name = "butCreate";
			this.butCreate.Size = new System.Drawing.Size(70, 23);
			this.butCreate.TabIndex = 90;
			this.butCreate.Text = "New";
			this.formToolTip.SetToolTip(this.butCreate, "Create new group with current properties");
			this.butCreate.UseVisualStyleBackColor = true;
			this.butCreate.Click += new System.EventHandler(this.butCreate_Click);
			// 
			// textDescription
			// 
			this.textDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textDescription.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textDescription.Location = new System.Drawing.Point(9, 71);
			this.textDescription.Name = "textDescription";
			this.textDescription.Size = new System.Drawing.Size(508, 20);
			this.textDescription.TabIndex = 70;
			this.formToolTip.SetToolTip(this.textDescription, "Description of the group");
			// 
			// textName
			// 
			this.textName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textName.Location = new System.Drawing.Point(9, 32);
			this.textName.Name = "textName";
			this.textName.Size = new System.Drawing.Size(508, 20);
			this.textName.TabIndex = 60;
			this.formToolTip.SetToolTip(this.textName, "Name of the group");
			// 
			// labDescription
			// 
			this.labDescription.AutoSize = true;
			this.labDescription.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labDescription.Location = new System.Drawing.Point(6, 55);
			this.labDescription.Name = "labDescription";
			this.labDescription.Size = new System.Drawing.Size(60, 13);
			this.labDescription.TabIndex = 1;
			this.labDescription.Text = "Description";
			this.formToolTip.SetToolTip(this.labDescription, "Description of the group");
			// 
			// labName
			// 
			this.labName.AutoSize = true;
			this.labName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labName.Location = new System.Drawing.Point(6, 16);
			this.labName.Name = "labName";
			this.labName.Size = new System.Drawing.Size(35, 13);
			this.labName.TabIndex = 0;
			this.labName.Text = "Name";
			this.formToolTip.SetToolTip(this.labName, "Name of the group");
			// 
			// listGroups
			// 
			this.listGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.listGroups.FullRowSelect = true;
			this.listGroups.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listGroups.Location = new System.Drawing.Point(13, 35);
			this.listGroups.MultiSelect = false;
			this.listGroups.Name = "listGroups";
			this.listGroups.OwnerDraw = true;
			this.listGroups.Size = new System.Drawing.Size(523, 100);
			this.listGroups.TabIndex = 120;
			this.listGroups.UseCompatibleStateImageBehavior = false;
			this.listGroups.View = System.Windows.Forms.View.Details;
			this.listGroups.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listGroups_DrawColumnHeader);
			this.listGroups.SelectedIndexChanged += new System.EventHandler(this.listGroups_SelectedIndexChanged);
			this.listGroups.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listGroups_MouseDown);
			this.listGroups.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listGroups_DrawSubItem);
			// 
			// IgnoreCheck
			// 
			this.IgnoreCheck.AutoSize = true;
			this.IgnoreCheck.Location = new System.Drawing.Point(13, 12);
			this.IgnoreCheck.Name = "IgnoreCheck";
			this.IgnoreCheck.Size = new System.Drawing.Size(93, 17);
			this.IgnoreCheck.TabIndex = 110;
			this.IgnoreCheck.Text = "Ignore Groups";
			this.formToolTip.SetToolTip(this.IgnoreCheck, "Groups of the Document are not selectable");
			this.IgnoreCheck.UseVisualStyleBackColor = true;
			this.IgnoreCheck.CheckedChanged += new System.EventHandler(this.IgnoreCheck_CheckedChanged);
			// 
			// butClose
			// 
			this.butClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.butClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butClose.Location = new System.Drawing.Point(460, 304);
			this.butClose.Name = "butClose";
			this.butClose.Size = new System.Drawing.Size(70, 25);
			this.butClose.TabIndex = 100;
			this.butClose.Text = "Close";
			this.butClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip(this.butClose, "Exit the dialog");
			this.butClose.UseVisualStyleBackColor = true;
			this.butClose.Click += new System.EventHandler(this.butClose_Click);
			// 
			// butAdd
			// 
			this.butAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.butAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butAdd.Location = new System.Drawing.Point(250, 141);
			this.butAdd.Name = "butAdd";
			this.butAdd.Size = new System.Drawing.Size(88, 23);
			this.butAdd.TabIndex = 130;
			this.butAdd.Text = "Edit Entities";
			this.butAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip(this.butAdd, "Change the entities of the group on screen");
			this.butAdd.UseVisualStyleBackColor = true;
			this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
			// 
			// butEdit
			// 
			this.butEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.butEdit.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.butEdit.Location = new System.Drawing.Point(344, 141);
			this.butEdit.Name = "butEdit";
			this.butEdit.Size = new System.Drawing.Size(110, 23);
			this.butEdit.TabIndex = 140;
			this.butEdit.Text = "Apply Properties";
			this.butEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip(this.butEdit, "Apply the group properties to the selected group");
			this.butEdit.UseVisualStyleBackColor = true;
			this.butEdit.Click += new System.EventHandler(this.butEdit_Click);
			// 
			// butDelete
			// 
			this.butDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.butDelete.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.butDelete.Location = new System.Drawing.Point(460, 141);
			this.butDelete.Name = "butDelete";
			this.butDelete.Size = new System.Drawing.Size(70, 23);
			this.butDelete.TabIndex = 150;
			this.butDelete.Text = "Delete";
			this.butDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip(this.butDelete, "Delete selected group");
			this.butDelete.UseVisualStyleBackColor = true;
			this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
			// 
			// frmGroups
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.butClose;
			this.ClientSize = new System.Drawing.Size(547, 341);
			this.Controls.Add(this.butAdd);
			this.Controls.Add(this.IgnoreCheck);
			this.Controls.Add(this.butEdit);
			this.Controls.Add(this.butDelete);
			this.Controls.Add(this.listGroups);
			this.Controls.Add(this.groupCreate);
			this.Controls.Add(this.butClose);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(555, 330);
			this.Name = "frmGroups";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Groups";
			this.Load += new System.EventHandler(this.frmGroups_Load);
			this.Resize += new System.EventHandler(this.frmGroups_Resize);
			this.groupCreate.ResumeLayout(false);
			this.groupCreate.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
