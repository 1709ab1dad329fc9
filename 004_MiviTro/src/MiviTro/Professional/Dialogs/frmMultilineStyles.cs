/*
 * A modal dialog for editing a document's multiline styles. It adds, renames, toggles deletion of
 * and activates styles, and edits each style's flags, angles, description and fill. It also edits
 * each style's line elements (offset, color, linetype, lineweight) and renders a preview bitmap.
 * The static Show gets the form, calls InitializeExtra to open an undo group, then LoadDialog to
 * fill the style list; selecting an entry writes the form back into the previously shown style
 * with FormToStyle and loads the new one with LoadProperties. Edits go straight into the
 * document's style objects; on close the undo group is closed and Cancel undoes it, while OK
 * updates and redraws every multiline figure. The CallUpdatePreviewEvents flag, SelectedElement
 * and the "ON"/"OFF" text in each element row's ToolTipText are state shared by the handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdFigures;
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Render;
using MiviTro.Professional.Constants;
using MiviTro.Serialize;

namespace MiviTro.Professional.Dialogs
{
	/// <summary>
	/// Dialog for manage the Multiline Styles
	/// </summary>
	[UIPermission(SecurityAction.Assert, Window = UIPermissionWindow.AllWindows)]
	[PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
	public class frmMultilineStyles : System.Windows.Forms.Form
	{
		/// <summary>
		/// Index of the style shown before the latest selection change, or -1 before the first one;
		/// listMultistyles_SelectedIndexChanged uses it to save that style's form values before
		/// loading the next.
		/// </summary>
		private Int32 PreviousSelectedStyle = -1;
		/// <summary>
		/// Document whose styles are edited; while it is null almost every handler returns without
		/// doing anything.
		/// </summary>
		private vdDocument mDoc = null;
		/// <summary>
		/// Element currently chosen in lstElements, set only by LoadElement; the color, linetype,
		/// lineweight, offset and remove-element handlers act on it.
		/// </summary>
		private vdMultilineStyleElement SelectedElement = null;
		/// <summary>
		/// When false, the change handlers return without writing to the style; LoadProperties
		/// clears it while it fills the controls, so setting checkboxes and text does not push
		/// half-loaded values back through FormToStyle.
		/// </summary>
		private bool CallUpdatePreviewEvents = true;

		public frmMultilineStyles()
		{
			InitializeComponent();


            // Button images are assigned from the shared resource set after InitializeComponent
            // has created the buttons.
            this.butLineweight.Image = MiviTro.Professional.Resources.ResourcesEx.penwidth;
            this.butRemoveElement.Image = MiviTro.Professional.Resources.ResourcesEx.erase;
            this.butLinetype.Image = MiviTro.Professional.Resources.ResourcesEx.line_types;
            this.butAddElement.Image = MiviTro.Professional.Resources.ResourcesEx.add;
            this.butColor.Image = MiviTro.Professional.Resources.ResourcesEx.color_picker;
            this.butCancel.Image = MiviTro.Professional.Resources.ResourcesEx.cancel;
            this.butRename.Image = MiviTro.Professional.Resources.ResourcesEx.edit;
            this.butCurrent.Image = MiviTro.Professional.Resources.ResourcesEx.accept;
            this.butRemove.Image = MiviTro.Professional.Resources.ResourcesEx.erase;
            this.butAdd.Image = MiviTro.Professional.Resources.ResourcesEx.add;
            this.butOk.Image = MiviTro.Professional.Resources.ResourcesEx.accept;
        }
		/// <summary>
		/// dialog load event handler
		/// </summary>
		private void frmMultilineStyles_Load(Object sender, System.EventArgs e)
		{
            // Columns are rebuilt on every load with localized header text; the widths are 65,
            // 100, 100 and 100 pixels.
            lstElements.Columns.Clear();
            lstElements.Columns.Add("Offset", GlobalizedDictionary.Dictionary["Offset"], 65, HorizontalAlignment.Left, -1);
            lstElements.Columns.Add("Color", GlobalizedDictionary.Dictionary["Color"], 100, HorizontalAlignment.Left, -1);
            lstElements.Columns.Add("Linetype", GlobalizedDictionary.Dictionary["Linetype"], 100, HorizontalAlignment.Left, -1);
            lstElements.Columns.Add("Lineweight", GlobalizedDictionary.Dictionary["Lineweight"], 100, HorizontalAlignment.Left, -1);
		}
		/// <summary>
		/// Initialize dialog
		/// </summary>
		public void InitializeExtra(vdDocument doc)
		{
			mDoc = doc;
			if (mDoc == null)
			{
				return;
			}
			// Undo recording is enabled just long enough to open an undo group and store the
			// form's Text as its first entry; the group stays open while the dialog is shown and
			// is closed in frmMultilineStyles_FormClosed, where Cancel rolls it back.
			mDoc.UndoHistory.PushEnable(true);
			mDoc.UndoHistory.StoreUndoGroup(true);
			mDoc.UndoHistory.Store(this, "Text", this.Text);
			mDoc.UndoHistory.PopEnable();
		}
		/// <summary>
		/// Initialize dialog with document styles
		/// </summary>
		public void LoadDialog()
		{
			if (mDoc == null)
			{
				return;
			}

			// The active style's name is read before the list is rebuilt, so it can be selected
			// again afterwards.
			string activeName = mDoc.ActiveMultiLineStyle.Name;
			this.listMultistyles.Items.Clear();
			foreach (vdMultilineStyle style in mDoc.MultilineStyles)
			{
				// Deleted styles and styles hidden from forms are not listed, so a style toggled
				// to deleted by butRemove_Click disappears on the next reload.
				if (!style.Deleted && style.VisibleOnForms)
				{
					this.listMultistyles.Items.Add(style.Name);
				}
			}
			// When no style qualifies, the document's Standard style is listed and shown as
			// active, whatever ActiveMultiLineStyle is.
			if (this.listMultistyles.Items.Count < 1)
			{
				vdMultilineStyle defStyle = mDoc.MultilineStyles.Standard;
				this.listMultistyles.Items.Add(defStyle.Name);
				this.labActiveStyle.Text = mDoc.MultilineStyles.Standard.Name;
			}
			else
			{
				this.labActiveStyle.Text = activeName;
			}
			// Selecting an entry raises SelectedIndexChanged, which loads that style's properties;
			// a name that is not listed falls back to the first entry.
			lstSelect(activeName);
		}
		/// <summary>
		/// Select the style with the specified name
		/// </summary>
		private void lstSelect(string name)
		{
			// With an empty list there is nothing to select, and SelectedIndex is left as it is.
			if (this.listMultistyles.Items.Count < 1)
			{
				return;
			}
			// Linear, case-sensitive search by string.Equals; with no match selectedIndex stays 0.
			// Example: for items "Standard" and "Wall", the name "wall" selects "Standard".
			int index = 0;
			int selectedIndex = 0;
			foreach (Object item in this.listMultistyles.Items)
			{
				if (((string)item).Equals(name))
				{
					selectedIndex = index;
					break;
				}
				index++;
			}
			this.listMultistyles.SelectedIndex = selectedIndex;
		}
		/// <summary>
		/// Load the multiline style
		/// </summary>
		/// <param name="style">multiline style</param>
		private void LoadProperties(vdMultilineStyle style)
		{
			if (mDoc == null)
			{
				return;
			}
			if (style == null)
			{
				// With no style, the editing group and the style buttons are disabled and the
				// fields are reset; events are off so the resets are not written anywhere.
				CallUpdatePreviewEvents = false;
				this.groupSelected.Enabled = false;
				this.butRename.Enabled = false;
				this.butRemove.Enabled = false;
				this.butCurrent.Enabled = false;
				this.textDescription.Text = "";
				this.textName.Text = "";
				this.checkMiters.Checked = false;
				this.checkInnerArcsEnd.Checked = false;
				this.checkInnerArcsStart.Checked = false;
				this.checkOuterArcEnd.Checked = false;
				this.checkOuterArcStart.Checked = false;
				this.checkLineEnd.Checked = false;
				// In this reset only the start-line box is left checked; every other flag box is
				// cleared.
				this.checkLineStart.Checked = true;
				this.checkFill.Checked = false;
				this.imgFillColor.BackColor = Color.Empty;
				this.imgFillColor.Refresh();
				CallUpdatePreviewEvents = true;
			}
			else
			{
				// Events stay off until every control matches the style, so no CheckedChanged or
				// TextChanged handler runs FormToStyle midway.
				CallUpdatePreviewEvents = false;
				this.groupSelected.Enabled = true;
				this.butRemove.Enabled = true;
				this.butRename.Enabled = true;
				this.butCurrent.Enabled = true;
				this.textDescription.Text = style.Description;
				this.textName.Text = style.Name;

				// Each checkbox mirrors one bit of style.Flags. FormToStyle does the reverse
				// mapping, so both must cover the same eight flags.
				if ((style.Flags & VdMultilineFlags.DisplayMiters) != 0)
				{
					this.checkMiters.Checked = true;
				}
				else
				{
					this.checkMiters.Checked = false;
				}

				if ((style.Flags & VdMultilineFlags.End_Inner_Arc) != 0)
				{
					this.checkInnerArcsEnd.Checked = true;
				}
				else
				{
					this.checkInnerArcsEnd.Checked = false;
				}

				if ((style.Flags & VdMultilineFlags.Start_Inner_Arc) != 0)
				{
					this.checkInnerArcsStart.Checked = true;
				}
				else
				{
					this.checkInnerArcsStart.Checked = false;
				}

				if ((style.Flags & VdMultilineFlags.End_Outer_Arc) != 0)
				{
					this.checkOuterArcEnd.Checked = true;
				}
				else
				{
					this.checkOuterArcEnd.Checked = false;
				}

				if ((style.Flags & VdMultilineFlags.Start_Outer_Arc) != 0)
				{
					this.checkOuterArcStart.Checked = true;
				}
				else
				{
					this.checkOuterArcStart.Checked = false;
				}

				if ((style.Flags & VdMultilineFlags.End_Square_Line) != 0)
				{
					this.checkLineEnd.Checked = true;
				}
				else
				{
					this.checkLineEnd.Checked = false;
				}

				if ((style.Flags & VdMultilineFlags.Start_Square_Line) != 0)
				{
					this.checkLineStart.Checked = true;
				}
				else
				{
					this.checkLineStart.Checked = false;
				}

				if ((style.Flags & VdMultilineFlags.Fill_on) != 0)
				{
					this.checkFill.Checked = true;
				}
				else
				{
					this.checkFill.Checked = false;
				}

				this.imgFillColor.BackColor = style.FillColor.AsSystemColor();
				this.imgFillColor.Refresh();

				// Angles are formatted through the document's angle units so that AngleFromString
				// in FormToStyle can read them back.
				this.textStartAngle.Text = mDoc.aunits.FormatAngle(style.StartAngle);
				this.textEndAngle.Text = mDoc.aunits.FormatAngle(style.EndAngle);

				// Every element row is marked "OFF" with none selected, and LoadElement(null)
				// disables the element controls until a row is clicked.
				LoadElements(style, true, null);

				LoadElement(null);

				CallUpdatePreviewEvents = true;
			}
			// The preview is redrawn in both branches; UpdatePreview returns early when no style
			// is selected.
			UpdatePreview();
		}
		
		/// <summary>
		/// fill a multiline style element list/form with the elemens of a specified multiline style
		/// </summary>
		/// <param name="style">multiline style</param>
		/// <param name="SetSelected">must be Tue for set the elements selected</param>
		/// <param name="SelectNew">the element to select</param>
		private void LoadElements(vdMultilineStyle style, bool SetSelected, vdMultilineStyleElement SelectNew)
		{
            // Rows are rebuilt from scratch, one per element, in the order of the style's element
            // collection.
            lstElements.Items.Clear();

			IEnumerator<vdMultilineStyleElement> elements = style.Elements.GetEnumerator();
			vdMultilineStyleElement mElement;
			while (elements.MoveNext())
			{
				mElement = elements.Current;
                // These placeholder texts are never painted, because the owner-draw handler paints
                // from Tag, but lstElements_MouseDown compares the clicked subitem's text to these
                // exact strings to recognize a hit on a row.
                ListViewItem item = new ListViewItem(new string[] { "offset", "color", "linetype", "lineweight" }, -1);
				// Each row keeps its element in Tag, and the element's Id as the row Name.
				item.Name = mElement.Id.ToString();
				item.Tag = mElement;
				// ToolTipText serves as the selection marker: "OFF" for unselected rows, "ON" for
				// the selected one, which lstElements_DrawSubItem paints highlighted.
				if (SetSelected)
				{
					item.ToolTipText = "OFF";
				}

				// The row whose element equals SelectNew is marked "ON"; passing null marks none.
				if (mElement.Equals(SelectNew))
				{
                    item.ToolTipText = "ON";
				}
				this.lstElements.Items.Add(item);
			}
		}
		/// <summary>
		/// Fill the multiline style form/paramaters with the corresponding values of the multiline style
		/// </summary>
		/// <param name="style">multiline style</param>
		private void FormToStyle(vdMultilineStyle style)
		{
			if (mDoc == null)
			{
				return;
			}
			if (style == null)
			{
				return;
			}
			// Flags are rebuilt from None, so each write clears any bit that no checkbox covers.
			VdMultilineFlags flags = VdMultilineFlags.None;
			if (checkMiters.Checked)
			{
				flags |= VdMultilineFlags.DisplayMiters;
			}
			if (checkInnerArcsEnd.Checked)
			{
				flags |= VdMultilineFlags.End_Inner_Arc;
			}
			if (checkInnerArcsStart.Checked)
			{
				flags |= VdMultilineFlags.Start_Inner_Arc;
			}
			if (checkLineEnd.Checked)
			{
				flags |= VdMultilineFlags.End_Square_Line;
			}
			if (checkLineStart.Checked)
			{
				flags |= VdMultilineFlags.Start_Square_Line;
			}
			if (checkOuterArcEnd.Checked)
			{
				flags |= VdMultilineFlags.End_Outer_Arc;
			}
			if (checkOuterArcStart.Checked)
			{
				flags |= VdMultilineFlags.Start_Outer_Arc;
			}
			if (checkFill.Checked)
			{
				flags |= VdMultilineFlags.Fill_on;
			}
			style.Flags = flags;

			// If AngleFromString throws for the start angle text, 90.0 is stored instead; the end
			// angle below is handled the same way.
			double startAngle = 90.0;
			try
			{
				startAngle = mDoc.aunits.AngleFromString(textStartAngle.Text);
			}
			catch
			{
				startAngle = 90.0;
			}
			style.StartAngle = startAngle;
			double endAngle = 90.0;
			try
			{
				endAngle = mDoc.aunits.AngleFromString(textEndAngle.Text);
			}
			catch
			{
				endAngle = 90.0;
			}
			style.EndAngle = endAngle;

			// Only the description is copied back. The name box is read-only, and renaming goes
			// through butRename_Click.
			style.Description = textDescription.Text;
		}
		#region Manage dialog
		/// <summary>
		/// Cancel dialog
		/// </summary>
		private void butCancel_Click(System.Object sender, System.EventArgs e)
		{
			// Setting DialogResult closes the modal form; frmMultilineStyles_FormClosed then
			// closes the undo group and undoes it.
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}
		/// <summary>
		/// Apply dialog changes
		/// </summary>
		private void butOk_Click(Object sender, System.EventArgs e)
		{
			// OK closes the form; the static Show then updates every multiline figure in the
			// document.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}
		#endregion
		#region Manage Multiline styles
		/// <summary>
		/// add new style event handler
		/// </summary>
		private void butAdd_Click(System.Object sender, System.EventArgs e)
		{
			if (mDoc == null)
			{
				return;
			}
			// An empty string from the input box is treated as cancelled.
			string name = frmInputText.Show("New Multiline Style", "Name", "", this);
			if (name == "")
			{
				return;
			}
			// A deleted style with the same name is revived rather than added again, so its
			// earlier elements and settings return; a live one with that name is rejected.
			vdMultilineStyle style = mDoc.MultilineStyles.FindName(name);
            if (style != null && !style.Deleted)
            {
                MessageBox.Show(GlobalizedDictionary.Dictionary["Multiline Style Name Must Be Unique"]);
            	return;
            }
            //if it's marked deleted, unmark
            if (style != null && style.Deleted)
            {
                style.Deleted = false;
            }
            else //it's new, create it
            {
                // A new style takes document defaults and two elements at offsets +0.5 and -0.5, a
                // pair of lines one unit apart.
                vdMultilineStyle newStyle = mDoc.MultilineStyles.Add(name);
                newStyle.SetUnRegisterDocument(mDoc);
                newStyle.setDocumentDefaults();
                newStyle.Name = name;
                vdMultilineStyleElement element = new vdMultilineStyleElement();
                element.Offset = 0.5;
                newStyle.Elements.Add(element);

                element = new vdMultilineStyleElement();
                element.Offset = -0.5;
                newStyle.Elements.Add(element);

                newStyle.Update();
            }

			// The name is appended to the list directly instead of through LoadDialog, then
			// selected, which loads its properties.
			this.listMultistyles.Items.Add(name);
			lstSelect(name);

		}
		/// <summary>
		/// Rename the selected style
		/// </summary>
		private void butRename_Click(System.Object sender, System.EventArgs e)
		{
			if (mDoc == null)
			{
				return;
			}
			if (this.listMultistyles.SelectedItem == null)
			{
				return;
			}
			string oldName = (this.listMultistyles.SelectedItem as string);
			vdMultilineStyle style = mDoc.MultilineStyles.FindName(oldName);
			if (style == null)
			{
				return;
			}

			// The prompt is prefilled with the current name; an empty answer cancels.
			string newName = frmInputText.Show("New Multiline Style", "Name", style.Name, this);
			if (newName == "")
			{
				return;
			}
			// Setting Name can throw CannotRenameException; its message is shown and nothing else
			// changes.
			try
			{
				style.Name = newName;
			}
			catch (MiviTro.Professional.Exceptions.CannotRenameException ex)
			{
				MessageBox.Show(ex.Message);
				return;
			}
			// The current form values are written into the renamed style before LoadDialog
			// rebuilds the list, and the style is then selected under its new name.
			FormToStyle(style);
			LoadDialog();
			lstSelect(newName);
		}
		/// <summary>
		/// Remove the selected style
		/// </summary>
		private void butRemove_Click(System.Object sender, System.EventArgs e)
		{
			if (mDoc == null)
			{
				return;
			}
			if (this.listMultistyles.SelectedItem == null)
			{
				return;
			}
			string oldName = (this.listMultistyles.SelectedItem as string);
			vdMultilineStyle style = mDoc.MultilineStyles.FindName(oldName);
			if (style == null)
			{
				return;
			}
			try
			{
				// Deleted is toggled; only non-deleted styles are listed, so from this dialog it
				// marks the style deleted. A CannotDeleteException is shown and the style is left
				// as it was.
				style.Deleted = !style.Deleted;
			}
			catch (MiviTro.Professional.Exceptions.CannotDeleteException ex)
			{
				MessageBox.Show(ex.Message);
				return;
			}
			LoadDialog();
		}
		/// <summary>
		/// Set the selected style as current
		/// </summary>
		private void butCurrent_Click(System.Object sender, System.EventArgs e)
		{
			if (mDoc == null)
			{
				return;
			}
			if (this.listMultistyles.SelectedItem == null)
			{
				return;
			}
			string Name = (this.listMultistyles.SelectedItem as string);
			vdMultilineStyle style = mDoc.MultilineStyles.FindName(Name);
			if (style == null)
			{
				return;
			}
			// The style becomes active and gets the current form values; the reload then shows its
			// name in labActiveStyle and selects it.
			mDoc.ActiveMultiLineStyle = style;
			FormToStyle(style);
			LoadDialog();
		}
		#endregion
		#region Manage Multiline style elements
		private void butAddElement_Click(System.Object sender, System.EventArgs e)
		{
			// A new element with default values is appended to the selected style, then the list
			// is rebuilt with that row marked "ON" and loaded into the element controls.
			if (mDoc == null)
			{
				return;
			}
			if (this.listMultistyles.SelectedItem == null)
			{
				return;
			}
			string Name = (this.listMultistyles.SelectedItem as string);
			vdMultilineStyle style = mDoc.MultilineStyles.FindName(Name);
			if (style == null)
			{
				return;
			}
			vdMultilineStyleElement element = new vdMultilineStyleElement();

			style.Elements.Add(element);
			LoadElements(style, true, element);
			LoadElement(element);
		}
		private void butRemoveElement_Click(System.Object sender, System.EventArgs e)
		{
			if (mDoc == null)
			{
				return;
			}
			if (this.listMultistyles.SelectedItem == null)
			{
				return;
			}
			string Name = (this.listMultistyles.SelectedItem as string);
			vdMultilineStyle style = mDoc.MultilineStyles.FindName(Name);
			if (style == null)
			{
				return;
			}
			if (SelectedElement == null)
			{
				return;
			}

			// After removal no element is selected, so the element controls are disabled until
			// another row is clicked.
			style.Elements.RemoveItem(SelectedElement);
			LoadElements(style, true, null);
			LoadElement(null);
		}
		private void butColor_Click(System.Object sender, System.EventArgs e)
		{
			if (mDoc == null)
			{
				return;
			}
			if (SelectedElement == null)
			{
				return;
			}
			// The color is edited on a clone, so a cancelled frmColor leaves the element
			// untouched; only on OK is the clone assigned.
			vdColor color = SelectedElement.ElementColor.Clone() as vdColor;
			frmColor diag = new frmColor(color, false);
			// The shared start position is set to CenterParent for the child dialog and restored
			// right after it closes.
			System.Windows.Forms.FormStartPosition oldSP = VdrawDialogs.staticStartPosition;
			VdrawDialogs.staticStartPosition = FormStartPosition.CenterParent;
			System.Windows.Forms.DialogResult res = diag.ShowDialog(this);
			VdrawDialogs.staticStartPosition = oldSP;
			if (res == System.Windows.Forms.DialogResult.OK)
			{
                SelectedElement.ElementColor = color;
				// All rows are repainted because the owner-draw code reads the element values
				// directly, not from subitem text.
				lstElements.RedrawItems(0, this.lstElements.Items.Count-1, false);
				UpdatePreview();
			}

		}
		private void butLineweight_Click(System.Object sender, System.EventArgs e)
		{
			if (mDoc == null)
			{
				return;
			}
			if (SelectedElement == null)
			{
				return;
			}
			// The lineweight dialog starts from the element's current weight, and its
			// finalSelected value becomes the element's new weight.
			System.Windows.Forms.FormStartPosition oldSP = VdrawDialogs.staticStartPosition;
			VdrawDialogs.staticStartPosition = FormStartPosition.CenterParent;
			GetLineWeightDialog diag = GetLineWeightDialog.Show(mDoc, this, SelectedElement.ElementLineWeight, true);
			VdrawDialogs.staticStartPosition = oldSP;
            SelectedElement.ElementLineWeight = diag.finalSelected;
            lstElements.RedrawItems(0, this.lstElements.Items.Count - 1, false);
			UpdatePreview();
		}
		private void butLinetype_Click(System.Object sender, System.EventArgs e)
		{
			if (mDoc == null)
			{
				return;
			}
			if (SelectedElement == null)
			{
				return;
			}

			System.Windows.Forms.FormStartPosition oldSP = VdrawDialogs.staticStartPosition;
			VdrawDialogs.staticStartPosition = FormStartPosition.CenterParent;
			// The linetype dialog works by name; on OK the chosen name is looked up in the
			// document's line types.
			GetLineTypeDialog diag = GetLineTypeDialog.Show(mDoc, this, SelectedElement.ElementLineType.Name, true);
			VdrawDialogs.staticStartPosition = oldSP;
			if (diag.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				vdLineType lt = mDoc.LineTypes.FindName(diag.finalSelected);
				SelectedElement.ElementLineType = lt;
                lstElements.RedrawItems(0, this.lstElements.Items.Count - 1, false);
				UpdatePreview();
			}
		}
		private void textOffset_TextChanged(System.Object sender, System.EventArgs e)
		{
			// Offsets are parsed as the user types, so each keystroke may update the element.
			if (!CallUpdatePreviewEvents)
			{
				return;
			}
			if (SelectedElement == null)
			{
				return;
			}
			string text = this.textOffset.Text;
			// Text ending in "." such as "1." is an unfinished number and is left alone until more
			// digits follow.
			if (text.EndsWith("."))
			{
				return;
			}
			// A lone "-" or "-0" is skipped so typing can continue, for example toward "-0.5".
			// Every leading '-' is trimmed and one is put back, so "--3" is parsed as "-3", while
			// "-" becomes "-" again and fails to parse below.
			if (text.StartsWith("-"))
			{
				text = text.TrimStart('-');
				if (text.CompareTo("0") == 0)
				{
					return;
				}
				text = "-" + text;
			}
			double val = 0.0;
			try
			{
				// Only a decimal point and a leading sign are allowed, in the current culture;
				// whitespace, group separators, exponents and empty text make Parse throw, and the
				// edit is ignored.
				val = Double.Parse(text, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign);
			}
			catch
			{
				return;
			}
			// The offset is written before the style lookup, so it applies even if the rest of the
			// method returns early.
			SelectedElement.Offset = val;

			if (mDoc == null)
			{
				return;
			}
			if (this.listMultistyles.SelectedItem == null)
			{
				return;
			}
			string name = (this.listMultistyles.SelectedItem as string);
			vdMultilineStyle style = mDoc.MultilineStyles.FindName(name);
			if (style == null)
			{
				return;
			}

			// The list is rebuilt with this element still "ON". LoadElement leaves textOffset
			// alone when the text already parses to the same value. Example: "0.50" is not
			// replaced by "0.5" while typing, and TextChanged is not raised again.
			LoadElements(style, true, SelectedElement);

			LoadElement(SelectedElement);

			UpdatePreview();
		}
		private void textStartAngle_Leave(System.Object sender, EventArgs e)
		{
		}
        private void lstElements_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // The header is painted on the default background in black with the shared mFont, at
            // the header's top-left corner.
            e.DrawBackground();
            e.Graphics.DrawString(e.Header.Text, mFont, Brushes.Black, (float)e.Bounds.Left, (float)e.Bounds.Top);
        }

        private void lstElements_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Every cell is painted from the element in the row's Tag; the subitem placeholder
            // texts are never drawn.
            vdMultilineStyleElement element = e.Item.Tag as vdMultilineStyleElement;
            Rectangle bounds = new Rectangle(e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height);
            Brush fontBrush = Brushes.Black;
            Pen fontPen = new Pen(fontBrush);
            Color foreColor = Color.Black;
            // The "ON" row gets a dark cyan background with white text; other rows get white with
            // black text.
            if (e.Item.ToolTipText.Equals("ON"))
            {
                e.Graphics.FillRectangle(Brushes.DarkCyan, new Rectangle(e.Bounds.Location.X, e.Bounds.Location.Y, e.Bounds.Width, e.Bounds.Height));
                fontBrush = Brushes.White;
                foreColor = Color.White;
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, new Rectangle(e.Bounds.Location.X, e.Bounds.Location.Y, e.Bounds.Width, e.Bounds.Height));
            }

            switch (e.ColumnIndex)
            {
                default:
                    break;
                case 0:
                    e.Graphics.DrawString(element.Offset.ToString(), mFont, fontBrush, bounds, StringFormat.GenericTypographic);
                    break;
                // Color cell: a 10 by 10 swatch inset 2 pixels and outlined, then the localized
                // color name starting 13 pixels in; the dictionary key is the color's ToString.
                case 1:
                    Brush selBrush = new SolidBrush(element.ElementColor.AsSystemColor());
                    String selText = GlobalizedDictionary.Dictionary[element.ElementColor.ToString()];
                    Rectangle selRect = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, 10, 10);
                    e.Graphics.FillRectangle(selBrush, selRect);
                    e.Graphics.DrawRectangle(fontPen, selRect);
                    selRect = new Rectangle(e.Bounds.Left + 13, e.Bounds.Top, e.Bounds.Width-14, e.Bounds.Height);
                    e.Graphics.DrawString(selText, mFont, fontBrush, selRect, StringFormat.GenericTypographic);
                    break;
                case 2:
                    e.Graphics.DrawString(element.ElementLineType.Name, mFont, fontBrush, bounds, StringFormat.GenericTypographic );
                    break;
                case 3:
                    // Lineweight cell: a GDI+ renderer sized to the cell draws a sample line in
                    // the left half, and the text goes in the right half.
                    vdRender render = new GDIPlusRender(null);
                    render.graphics = e.Graphics;
                    render.UpperLeft = e.Bounds.Location;
                    render.Width = e.Bounds.Width;
                    render.Height = e.Bounds.Height;
                    render.ViewCenter = new gPoint((double)((double)e.Bounds.Width / 2.0),
                                                            (double)((double)e.Bounds.Height / 2.0));
                    render.ViewSize = e.Bounds.Height;
                    render.Init();
                    render.StartDraw(false);
                    if (render.Started)
                    {
                        vdGdiPenStyle pen = new vdGdiPenStyle();
                        pen.LineType = mDoc.LineTypes.Solid.GetgrLineType();
                        pen.color = foreColor;
                        // The lineweight value is scaled for the pen: doubled up to 100 and
                        // multiplied by 1.5 above it. Example: 50 gives 100 and 200 gives 300.
                        double lineweight = (double)(int)element.ElementLineWeight;
                        if (lineweight > 100.0)
                        {
                            pen.SetLwWidth(1.5 * lineweight, null);
                        }
                        else
                        {
                            pen.SetLwWidth(2.0 * lineweight, null);
                        }
                        render.PushPenstyle(pen);
                        // The sample line runs from x = 5 to Width/2 - 5 at half height plus one,
                        // and is drawn only when the cell is wider than 5 pixels.
                        if (render.Width > 5)
                        {
                            render.DrawLine(null, new gPoint(5.0, (double)((double)render.Height / 2.0 + 1.0)),
                                                  new gPoint((double)(render.Width / 2 - 5), (double)((double)render.Height / 2.0 + 1.0)));
                        }
                        render.PopPenstyle();
                        render.EndDraw();
                        // Non-negative values are hundredths of a millimetre, e.g. 25 shows "0.25
                        // mm". Negative values show "Default" or "By Block" for those two
                        // constants and no text for any other.
                        lineweight = (double)lineweight / 100.0;
                        string lwText = ""; ;
                        if (lineweight >= 0.0)
                        {
                            lwText = lineweight.ToString("0.00") + " mm";
                        }
                        else
                        {
                            if (element.ElementLineWeight == VdConstLineWeight.LW_DOCUMENTDEFAULT)
                            {
                                lwText = "Default";
                            }
                            if (element.ElementLineWeight == VdConstLineWeight.LW_BYBLOCK)
                            {
                                lwText = "By Block";
                            }
                        }
                        Rectangle textRect = new Rectangle(e.Bounds.Left + e.Bounds.Width/2, e.Bounds.Top, e.Bounds.Width/2, e.Bounds.Height);
                        if (render.Width > 5)
                        {
                            e.Graphics.DrawString(lwText, mFont, fontBrush, textRect, StringFormat.GenericTypographic);
                        }
                    }
                    break;
            }
        }

        private void lstElements_MouseDown(object sender, MouseEventArgs e)
        {
            // The row and subitem under the cursor are hit-tested.
            ListViewItem item = this.lstElements.GetItemAt(e.X, e.Y);
            if (item != null)
            {
                ListViewItem.ListViewSubItem subItem = item.GetSubItemAt(e.X, e.Y);
                if (subItem != null)
                {
                    string text = subItem.Text;
                    // Only a hit on a subitem carrying one of the placeholder texts counts as a
                    // click on a row.
                    if (text == "offset" || text == "color" || text == "linetype" || text == "lineweight")
                    {
                        // Clicking the row that is already "ON" does nothing. Otherwise every row
                        // is reset to "OFF", this one is marked "ON", and its element is loaded.
                        if (item.ToolTipText.Equals("OFF"))
                        {
                            foreach (ListViewItem it in lstElements.Items)
                            {
                                it.ToolTipText = "OFF";
                            }
                            item.ToolTipText = "ON";
                            LoadElement(item.Tag as vdMultilineStyleElement);
                        }
                    }
                }
            }
            // All rows are repainted after every mouse down so the highlight follows the markers.
            if (this.lstElements.Items.Count > 0)
            {
                this.lstElements.RedrawItems(0, this.lstElements.Items.Count - 1, false);
            }
        }
		private void LoadElement(vdMultilineStyleElement element)
		{
			// With no element, the element controls are disabled and the offset box is cleared.
			// The empty text fails Double.Parse in textOffset_TextChanged, so clearing it does not
			// change any element.
			if (element == null)
			{
				this.textOffset.Enabled = false;
				this.labOffset.Enabled = false;
				this.butColor.Enabled = false;
				this.butLinetype.Enabled = false;
				this.butLineweight.Enabled = false;
				this.textOffset.Text = "";
				this.butRemoveElement.Enabled = false;
				SelectedElement = null;
			}
			else
			{
				SelectedElement = element;
				this.textOffset.Enabled = true;
				this.labOffset.Enabled = true;
				this.butColor.Enabled = true;
				this.butLinetype.Enabled = true;
				this.butLineweight.Enabled = true;
				this.butRemoveElement.Enabled = true;
				// The offset text is replaced only when it does not already parse to the element's
				// offset, so typing in progress is not overwritten.
				if (!Check0(this.textOffset.Text, element.Offset))
				{
					this.textOffset.Text = element.Offset.ToString();
				}
			}
			UpdatePreview();
		}
		private bool Check0(string text, double offset)
		{
			// Returns true only when the text parses in the current culture and equals offset
			// exactly; empty or unparsable text gives false.
			double i;
			if (double.TryParse(text, out i))
			{
				if (i == offset)
					return true;
			}
			return false;
		}
		/// <summary>
		/// Update preview
		/// </summary>
		private void EventCall(System.Object sender, System.EventArgs e)
		{
			// Shared handler for the flag checkboxes and both angle boxes; each change writes the
			// whole form into the selected style and redraws the preview.
			if (!CallUpdatePreviewEvents)
			{
				return;
			}
			if (mDoc == null)
			{
				return;
			}
			if (this.listMultistyles.SelectedItem == null)
			{
				return;
			}
			string name = (this.listMultistyles.SelectedItem as string);
			vdMultilineStyle style = mDoc.MultilineStyles.FindName(name);
			if (style == null)
			{
				return;
			}
			FormToStyle(style);
			UpdatePreview();
		}

		/// <summary>
		/// Update preview image
		/// </summary>
		private void UpdateFillImagePreview()
		{
			// Only repaints the fill swatch; imgFillColor_Paint does the drawing.
			if (!CallUpdatePreviewEvents)
			{
				return;
			}
			if (mDoc == null)
			{
				return;
			}
			if (this.listMultistyles.SelectedItem == null)
			{
				return;
			}
			string name = (this.listMultistyles.SelectedItem as string);
			vdMultilineStyle style = mDoc.MultilineStyles.FindName(name);
			this.imgFillColor.Refresh();
		}
		/// <summary>
		/// Update preview image
		/// </summary>
		private void UpdatePreview()
		{
			if (mDoc == null)
			{
				return;
			}
			if (this.listMultistyles.SelectedItem == null)
			{
				return;
			}
			string name = (this.listMultistyles.SelectedItem as string);
			vdMultilineStyle style = mDoc.MultilineStyles.FindName(name);
			if (style == null)
			{
				return;
			}
			// Undo recording is off while the temporary multiline is built and drawn, so the
			// preview adds no undo entries; PopEnable after the try restores it.
			mDoc.UndoHistory.PushEnable(false);
			try
			{
				int bmpWidth = this.picPreview.Width;
				int bmpHeight = this.picPreview.Height;
				// A new bitmap matching picPreview's current size is rendered on each call and
				// becomes the box's image.
				Bitmap bmp = new Bitmap(bmpWidth, bmpHeight);
				vdRender render = new GDIPlusRender(null);
				render.graphics = Graphics.FromImage(bmp);
				render.UpperLeft = new Point(0, 0);
				render.Width = bmpWidth;
				render.Height = bmpHeight;
				render.Init();
				render.StartDraw(false);
				if (render.Started)
				{
					render.Clear((Color)mDoc.Palette.Background);
					// The temporary multiline uses the selected style and runs from -90 to 90 on
					// the x axis; its middle vertex at the origin gives DisplayMiters an internal
					// vertex to mark.
					vdMultiline ml = new vdMultiline(mDoc);
					ml.MultilineStyle = style;
					ml.VertexList.Add(new gPoint(-90, 0));
					ml.VertexList.Add(new gPoint(0, 0));
					ml.VertexList.Add(new gPoint(90, 0));
					// ViewSize is the view height needed to show the whole bounding-box width at
					// the bitmap's aspect ratio, plus 10%. Example: a box 180 wide in a 657 by 160
					// bitmap gives 180 × 160 / 657 × 1.1 ≈ 48.2.
					render.ViewSize = ml.BoundingBox.Width * render.Height / render.Width * 1.1;
					render.ViewCenter = new gPoint(ml.BoundingBox.MidPoint);

					// Modify events are frozen, and the layer is switched on and unfrozen just for
					// the draw, so the preview shows even when that layer is hidden; both settings
					// are restored afterwards.
					mDoc.FreezeModifyEvents.Push(true);
					bool osOn = ml.Layer.On;
					bool osFrozen = ml.Layer.Frozen;
					ml.Layer.On = true;
					ml.Layer.Frozen = false;
					ml.Draw(render);
					ml.Layer.On = osOn;
					ml.Layer.Frozen = osFrozen;

					mDoc.FreezeModifyEvents.Pop();
					render.EndDraw();
				}
				// The graphics object is disposed, and the bitmap is kept as the picture box's
				// image.
				render.graphics.Dispose();
				render.graphics = null;
				this.picPreview.Image = bmp;
			}
			catch
			{ }
			// Any exception while rendering is swallowed, so picPreview keeps its previous image,
			// and undo recording is still restored here.
			mDoc.UndoHistory.PopEnable();
		}
        void imgFillColor_Paint(object sender, PaintEventArgs e)
        {
            // The fill swatch is painted from the selected style instead of a plain BackColor.
            if (!CallUpdatePreviewEvents)
            {
                return;
            }
            if (mDoc == null)
            {
                return;
            }
            if (this.listMultistyles.SelectedItem == null)
            {
                return;
            }
            string name = (this.listMultistyles.SelectedItem as string);
            vdMultilineStyle style = mDoc.MultilineStyles.FindName(name);

            // With fill unchecked, no hatch, or fill mode none, the whole swatch shows
            // style.FillColor, or white when FillColor is null.
            if (!this.checkFill.Checked ||
                style == null ||
                style.HatchProperties == null ||
                style.HatchProperties.FillMode == VdConstFill.VdFillModeNone)
            {
                if (style.FillColor != null)
                {
                    using (Brush brush = new SolidBrush(style.FillColor.AsSystemColor()))
                    {
                        e.Graphics.FillRectangle(brush, 0, 0, this.imgFillColor.Width, this.imgFillColor.Height);
                    }
                }
                else
                {
                    using (Brush brush = new SolidBrush(Color.White))
                    {
                        e.Graphics.FillRectangle(brush, 0, 0, this.imgFillColor.Width, this.imgFillColor.Height);
                    }
                }
            }
            else
            {
                // A solid hatch fills the swatch with the style's FillColor.
                if (style.HatchProperties.FillMode == VdConstFill.VdFillModeSolid)
                {
                    //one solid color
                    using (Brush brush = new SolidBrush(style.FillColor.AsSystemColor()))
                    {
                        e.Graphics.FillRectangle(brush, 0, 0, this.imgFillColor.Width, this.imgFillColor.Height);
                    }
                }
                else
                {
                    // For other hatch modes the swatch is split along the bottom-left to top-right
                    // diagonal: the top-left triangle uses the hatch FillColor, and the
                    // bottom-right triangle uses FillBkColor.
                    PointF p1 = new PointF(0.0f, 0.0f);
                    PointF p2 = new PointF((float)imgFillColor.Width - 1, 0.0f);
                    PointF p3 = new PointF((float)imgFillColor.Width - 1, 0.0f);
                    PointF p4 = new PointF(0.0f, (float)imgFillColor.Height - 1);
                    PointF p5 = new PointF(0.0f, (float)imgFillColor.Height - 1);
                    PointF p6 = new PointF(0.0f, 0.0f);
                    PointF[] polygon=new PointF[]{p1, p2, p3, p4, p5, p6};
                    //shapes , two or more solid color
                    using (Brush brush = new SolidBrush(style.HatchProperties.FillColor.AsSystemColor()))
                    {
                        e.Graphics.FillPolygon(brush, polygon );
                    }
                    polygon[0] = new PointF(0.0f, (float)imgFillColor.Height - 1);
                    polygon[1] = new PointF((float)imgFillColor.Width - 1, 0.0f);
                    polygon[2] = new PointF((float)imgFillColor.Width - 1, 0.0f);
                    polygon[3] = new PointF((float)imgFillColor.Width - 1, (float)imgFillColor.Height - 1);
                    polygon[4] = new PointF((float)imgFillColor.Width - 1, (float)imgFillColor.Height - 1);
                    polygon[5] = new PointF(0.0f, (float)imgFillColor.Height - 1);

                    Brush fillbrush = new SolidBrush(style.HatchProperties.FillBkColor.AsSystemColor());
                    // A background color set to ByBlock or ByLayer is replaced by the document's
                    // background color.
                    if (style.HatchProperties.FillBkColor.ByBlock || style.HatchProperties.FillBkColor.ByLayer)
                    {
                        fillbrush = new SolidBrush(mDoc.Palette.Background);
                    }
                    e.Graphics.FillPolygon(fillbrush, polygon);
                }
            }
        }
        private void imgFillColor_Click(System.Object sender, System.EventArgs e)
        {
            if (!CallUpdatePreviewEvents)
            {
                return;
            }
            if (mDoc == null)
            {
                return;
            }
            if (this.listMultistyles.SelectedItem == null)
            {
                return;
            }
            string name = (this.listMultistyles.SelectedItem as string);
            vdMultilineStyle style = mDoc.MultilineStyles.FindName(name);
            if (style == null)
            {
                return;
            }
            // A working copy of the hatch is handed to the dialog. A style with fill on but no
            // hatch gets a solid hatch seeded from FillColor; otherwise the existing hatch is
            // copied.
            vdHatchProperties hatch = new vdHatchProperties();
            if (style.HatchProperties == null &&
                (style.Flags & VdMultilineFlags.Fill_on) != 0 &&
                style.FillColor != null)
            {
                hatch.FillColor.CopyFrom(style.FillColor);
                hatch.FillMode = VdConstFill.VdFillModeSolid;
            }
            else if (style.HatchProperties != null)
            {
                hatch.CopyFrom(style.HatchProperties);
            }
            vdHatchProperties newhatch = frmGetHatchDialog.Show(hatch, mDoc);
            // A null result means the hatch dialog was cancelled. Otherwise the result is copied
            // into the style, creating its hatch first if needed, and both previews refresh either
            // way.
            if (newhatch != null)
            {
                if (style.HatchProperties == null)
                {
                    style.HatchProperties = new vdHatchProperties();
                }
                style.HatchProperties.CopyFrom(newhatch);
            }
            UpdateFillImagePreview();
            UpdatePreview();
        }


		private void checkFill_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (!CallUpdatePreviewEvents)
			{
				return;
			}
			if (mDoc == null)
			{
				return;
			}
			if (this.listMultistyles.SelectedItem == null)
			{
				return;
			}
			string name = (this.listMultistyles.SelectedItem as string);
			vdMultilineStyle style = mDoc.MultilineStyles.FindName(name);
			if (style == null)
			{
				return;
			}
			// The swatch background follows FillColor, FormToStyle stores the new Fill_on bit, and
			// the preview is redrawn.
			this.imgFillColor.BackColor = style.FillColor.AsSystemColor();
			this.imgFillColor.Refresh();
			FormToStyle(style);
			UpdatePreview();
		}
		
		private void frmMultilineStyles_FormClosed(System.Object sender, FormClosedEventArgs e)
		{
			if (mDoc == null)
			{
				return;
			}
			// Closes the undo group opened in InitializeExtra. On Cancel, Undo is called right
			// after, so the edits recorded in that group are rolled back.
			mDoc.UndoHistory.PushEnable(true);
			mDoc.UndoHistory.StoreUndoGroup(false);
			mDoc.UndoHistory.PopEnable();
			if (this.DialogResult == System.Windows.Forms.DialogResult.Cancel)
			{
				mDoc.UndoHistory.Undo();
				return;
			}
			// On any other close, the selected style receives the current form values one last
			// time.
			if (this.listMultistyles.SelectedItem == null)
			{
				return;
			}
			string name = (this.listMultistyles.SelectedItem as string);
			vdMultilineStyle style = mDoc.MultilineStyles.FindName(name);
			FormToStyle(style);
		}

		private void listMultistyles_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
            if (mDoc == null)
            {
                return;
            }
            //try to save last edited multiline style
            if (PreviousSelectedStyle != -1 && this.listMultistyles.Items.Count > PreviousSelectedStyle)
            {
                string oldStyleName = (this.listMultistyles.Items[PreviousSelectedStyle] as string);
                vdMultilineStyle oldStyle = mDoc.MultilineStyles.FindName(oldStyleName);
                FormToStyle(oldStyle);
            }
            // A null selection, e.g. after the list is cleared, resets and disables the property
            // controls.
            string name = (this.listMultistyles.SelectedItem as string);
            if (name == null)
            {
                LoadProperties(null);
            }
            else
            {
                vdMultilineStyle style = mDoc.MultilineStyles.FindName(name);
                LoadProperties(style);
            }
            // store prev style index
            PreviousSelectedStyle = this.listMultistyles.SelectedIndex;
		}
		#endregion

		#region SHOW

        /// <summary>
        /// Shared font for the owner-drawn header and cells of lstElements.
        /// </summary>
        private static Font mFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
        /// <summary>
        /// Size of the dialog when it last closed; it is (-1, -1) until Show has run once.
        /// </summary>
        private static System.Drawing.Size mvdFormSize = new System.Drawing.Size(-1, -1);


		/// <summary>
		/// Current Dialog for GUI needs
		/// </summary>
		/// <param name="Document">drawing document</param>
		/// <returns>DialogResult</returns>
		public static System.Windows.Forms.DialogResult Show(vdDocument Document)
		{
			MiviTro.Professional.Dialogs.frmMultilineStyles frmTextStyle = VdrawDialogs.getDialogRes(typeof(MiviTro.Professional.Dialogs.frmMultilineStyles), Document) as MiviTro.Professional.Dialogs.frmMultilineStyles;

			// InitializeExtra runs before LoadDialog, because LoadDialog needs the document stored
			// by it.
			frmTextStyle.InitializeExtra(Document);
			frmTextStyle.LoadDialog();
			System.Windows.Forms.DialogResult res = VdrawDialogs.ShowDialog(frmTextStyle, Document, Document.ActiveActionControl);
			// On OK, a temporary selection filtered to vdMultiline, nested objects included,
			// gathers every multiline figure. Each is updated and invalidated so it picks up the
			// edited styles, then the document is redrawn once.
			if (res == System.Windows.Forms.DialogResult.OK)
			{
				vdSelection tmp = new vdSelection("tmp");
				tmp.SetUnRegisterDocument(Document);
				vdFilterObject filterObject = new vdFilterObject();
				filterObject.NestedObjects = true;
				filterObject.Types.Add("vdMultiline");//spesify the filter
				tmp.FilterSelect(filterObject);//make a selection with the filter
				foreach (vdFigure fig in tmp)
				{
					fig.Update();
					fig.Invalidate();
				}
				Document.Redraw(false);
			}
            // The size is remembered whatever the dialog result.
            vdFormSize = new System.Drawing.Size(frmTextStyle.Width, frmTextStyle.Height);

			return res;
		}



        private void picPreview_SizeChanged(object sender, EventArgs e)
        {
            // The preview bitmap is rendered at picPreview's size, so it is redrawn whenever the
            // box is resized.
            UpdatePreview();
        }

        public static System.Drawing.Size vdFormSize
        {
            get { return mvdFormSize; }
            set { mvdFormSize = value; }
        }

		#endregion

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.Button butCancel;
		protected System.Windows.Forms.Button butOk;
		protected System.Windows.Forms.ListBox listMultistyles;
		protected System.Windows.Forms.Label label1;
		protected System.Windows.Forms.Label labActiveStyle;
		protected System.Windows.Forms.Button butAdd;
		protected System.Windows.Forms.Button butRemove;
		protected System.Windows.Forms.Button butCurrent;
		protected System.Windows.Forms.GroupBox groupSelected;
		protected System.Windows.Forms.GroupBox groupPreview;
		protected System.Windows.Forms.PictureBox picPreview;
		protected System.Windows.Forms.TextBox textName;
		protected System.Windows.Forms.Label labDescription;
		protected System.Windows.Forms.Label labName;
		protected System.Windows.Forms.TextBox textDescription;
		protected System.Windows.Forms.Button butRename;
		protected System.Windows.Forms.Label labend;
		protected System.Windows.Forms.Label labStart;
		protected System.Windows.Forms.CheckBox checkLineEnd;
		protected System.Windows.Forms.CheckBox checkLineStart;
		protected System.Windows.Forms.Label labLine;
		protected System.Windows.Forms.CheckBox checkInnerArcsEnd;
		protected System.Windows.Forms.CheckBox checkInnerArcsStart;
		protected System.Windows.Forms.Label labInnerArc;
		protected System.Windows.Forms.CheckBox checkOuterArcEnd;
		protected System.Windows.Forms.CheckBox checkOuterArcStart;
		protected System.Windows.Forms.Label labOuterArc;
		protected System.Windows.Forms.CheckBox checkMiters;
		protected System.Windows.Forms.Label labMiters;
		protected System.Windows.Forms.Label labFillColor;
		protected System.Windows.Forms.PictureBox imgFillColor;
		protected System.Windows.Forms.CheckBox checkFill;
		protected System.Windows.Forms.Label labStartAngle;
		protected System.Windows.Forms.TextBox textStartAngle;
		protected System.Windows.Forms.TextBox textEndAngle;
		protected System.Windows.Forms.Label labEndAngle;
		/// <summary>
		/// Owner-drawn list of elements; its rows hold the elements in Tag and their selection
		/// state in ToolTipText.
		/// </summary>
		protected vdInternalListView lstElements;
		protected System.Windows.Forms.GroupBox groupElement;
		protected System.Windows.Forms.TextBox textOffset;
		protected System.Windows.Forms.Label labOffset;
		protected System.Windows.Forms.Button butLineweight;
		protected System.Windows.Forms.Button butLinetype;
		protected System.Windows.Forms.Button butColor;
		protected System.Windows.Forms.Button butRemoveElement;
		protected System.Windows.Forms.Button butAddElement;
		protected System.Windows.Forms.GroupBox groupBox1;
		protected System.Windows.Forms.Label label2;
		protected System.Windows.Forms.Label label6;
		protected System.Windows.Forms.Label label5;
		protected System.Windows.Forms.Label label4;
		protected System.Windows.Forms.Label label3;
		protected System.Windows.Forms.Label label7;
		public System.Windows.Forms.ToolTip formToolTip;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container owns the tooltip component created in InitializeComponent.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMultilineStyles));
			this.listMultistyles = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.labActiveStyle = new System.Windows.Forms.Label();
			this.groupSelected = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labStart = new System.Windows.Forms.Label();
			this.labend = new System.Windows.Forms.Label();
			this.labLine = new System.Windows.Forms.Label();
			this.checkLineStart = new System.Windows.Forms.CheckBox();
			this.textEndAngle = new System.Windows.Forms.TextBox();
			this.checkLineEnd = new System.Windows.Forms.CheckBox();
			this.textStartAngle = new System.Windows.Forms.TextBox();
			this.labOuterArc = new System.Windows.Forms.Label();
			this.labStartAngle = new System.Windows.Forms.Label();
			this.labEndAngle = new System.Windows.Forms.Label();
			this.checkOuterArcStart = new System.Windows.Forms.CheckBox();
			this.checkFill = new System.Windows.Forms.CheckBox();
			this.checkOuterArcEnd = new System.Windows.Forms.CheckBox();
			this.imgFillColor = new System.Windows.Forms.PictureBox();
			this.labInnerArc = new System.Windows.Forms.Label();
			this.labFillColor = new System.Windows.Forms.Label();
			this.checkInnerArcsStart = new System.Windows.Forms.CheckBox();
			this.checkMiters = new System.Windows.Forms.CheckBox();
			this.checkInnerArcsEnd = new System.Windows.Forms.CheckBox();
			this.labMiters = new System.Windows.Forms.Label();
			this.groupElement = new System.Windows.Forms.GroupBox();
			this.butLineweight = new System.Windows.Forms.Button();
			this.butRemoveElement = new System.Windows.Forms.Button();
			this.butLinetype = new System.Windows.Forms.Button();
			this.butAddElement = new System.Windows.Forms.Button();
			this.butColor = new System.Windows.Forms.Button();
			this.textOffset = new System.Windows.Forms.TextBox();
			this.labOffset = new System.Windows.Forms.Label();
			this.textDescription = new System.Windows.Forms.TextBox();
			this.textName = new System.Windows.Forms.TextBox();
			this.labDescription = new System.Windows.Forms.Label();
			this.labName = new System.Windows.Forms.Label();
			this.lstElements = new vdInternalListView();
			this.groupPreview = new System.Windows.Forms.GroupBox();
			this.picPreview = new System.Windows.Forms.PictureBox();
			this.butCancel = new System.Windows.Forms.Button();
			this.butRename = new System.Windows.Forms.Button();
			this.butCurrent = new System.Windows.Forms.Button();
			this.butRemove = new System.Windows.Forms.Button();
			this.butAdd = new System.Windows.Forms.Button();
			this.butOk = new System.Windows.Forms.Button();
			this.formToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupSelected.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgFillColor)).BeginInit();
			this.groupElement.SuspendLayout();
			this.groupPreview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// listMultistyles
			// 
			this.listMultistyles.FormattingEnabled = true;
			this.listMultistyles.Location = new System.Drawing.Point(15, 25);
			this.listMultistyles.Name = "listMultistyles";
			this.listMultistyles.Size = new System.Drawing.Size(153, 225);
			this.listMultistyles.TabIndex = 220;
			this.listMultistyles.SelectedIndexChanged += new System.EventHandler(this.listMultistyles_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(15, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 15);
			this.label1.TabIndex = 3;
			this.label1.Text = "Active Multiline Style:";
			// 
			// labActiveStyle
			// 
			this.labActiveStyle.AutoSize = true;
			this.labActiveStyle.Location = new System.Drawing.Point(143, 9);
			this.labActiveStyle.Name = "labActiveStyle";
			this.labActiveStyle.Size = new System.Drawing.Size(0, 13);
			this.labActiveStyle.TabIndex = 4;
			// 
			// groupSelected
			// 
			this.groupSelected.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupSelected.Controls.Add(this.groupBox1);
			this.groupSelected.Controls.Add(this.groupElement);
			this.groupSelected.Controls.Add(this.textDescription);
			this.groupSelected.Controls.Add(this.textName);
			this.groupSelected.Controls.Add(this.labDescription);
			this.groupSelected.Controls.Add(this.labName);
			this.groupSelected.Controls.Add(this.lstElements);
			this.groupSelected.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupSelected.Location = new System.Drawing.Point(174, 25);
			this.groupSelected.Name = "groupSelected";
			this.groupSelected.Size = new System.Drawing.Size(513, 280);
			this.groupSelected.TabIndex = 1;
			this.groupSelected.TabStop = false;
			this.groupSelected.Text = "Properties";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.labStart);
			this.groupBox1.Controls.Add(this.labend);
			this.groupBox1.Controls.Add(this.labLine);
			this.groupBox1.Controls.Add(this.checkLineStart);
			this.groupBox1.Controls.Add(this.textEndAngle);
			this.groupBox1.Controls.Add(this.checkLineEnd);
			this.groupBox1.Controls.Add(this.textStartAngle);
			this.groupBox1.Controls.Add(this.labOuterArc);
			this.groupBox1.Controls.Add(this.labStartAngle);
			this.groupBox1.Controls.Add(this.labEndAngle);
			this.groupBox1.Controls.Add(this.checkOuterArcStart);
			this.groupBox1.Controls.Add(this.checkFill);
			this.groupBox1.Controls.Add(this.checkOuterArcEnd);
			this.groupBox1.Controls.Add(this.imgFillColor);
			this.groupBox1.Controls.Add(this.labInnerArc);
			this.groupBox1.Controls.Add(this.labFillColor);
			this.groupBox1.Controls.Add(this.checkInnerArcsStart);
			this.groupBox1.Controls.Add(this.checkMiters);
			this.groupBox1.Controls.Add(this.checkInnerArcsEnd);
			this.groupBox1.Controls.Add(this.labMiters);
			this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupBox1.Location = new System.Drawing.Point(370, 71);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(137, 198);
			this.groupBox1.TabIndex = 89;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Multiline Properties";
			// 
			// label7
			// 
			this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label7.Location = new System.Drawing.Point(8, 40);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(115, 2);
			this.label7.TabIndex = 29;
			// 
			// label6
			// 
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label6.Location = new System.Drawing.Point(8, 120);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(115, 2);
			this.label6.TabIndex = 28;
			// 
			// label5
			// 
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label5.Location = new System.Drawing.Point(8, 100);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(115, 2);
			this.label5.TabIndex = 27;
			// 
			// label4
			// 
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label4.Location = new System.Drawing.Point(8, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(115, 2);
			this.label4.TabIndex = 26;
			// 
			// label3
			// 
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label3.Location = new System.Drawing.Point(8, 60);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(115, 2);
			this.label3.TabIndex = 25;
			// 
			// label2
			// 
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Location = new System.Drawing.Point(8, 145);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(115, 2);
			this.label2.TabIndex = 24;
			// 
			// labStart
			// 
			this.labStart.AutoSize = true;
			this.labStart.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labStart.Location = new System.Drawing.Point(67, 26);
			this.labStart.Name = "labStart";
			this.labStart.Size = new System.Drawing.Size(29, 13);
			this.labStart.TabIndex = 4;
			this.labStart.Text = "Start";
			// 
			// labend
			// 
			this.labend.AutoSize = true;
			this.labend.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labend.Location = new System.Drawing.Point(103, 26);
			this.labend.Name = "labend";
			this.labend.Size = new System.Drawing.Size(26, 13);
			this.labend.TabIndex = 5;
			this.labend.Text = "End";
			// 
			// labLine
			// 
			this.labLine.AutoSize = true;
			this.labLine.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labLine.Location = new System.Drawing.Point(8, 45);
			this.labLine.Name = "labLine";
			this.labLine.Size = new System.Drawing.Size(27, 13);
			this.labLine.TabIndex = 6;
			this.labLine.Text = "Line";
			this.formToolTip.SetToolTip(this.labLine, "Add vertical lines");
			// 
			// checkLineStart
			// 
			this.checkLineStart.AutoSize = true;
			this.checkLineStart.Location = new System.Drawing.Point(74, 44);
			this.checkLineStart.Name = "checkLineStart";
			this.checkLineStart.Size = new System.Drawing.Size(15, 14);
			this.checkLineStart.TabIndex = 90;
			this.formToolTip.SetToolTip(this.checkLineStart, "Add vertical lines at the start of the multiline");
			this.checkLineStart.UseVisualStyleBackColor = true;
			this.checkLineStart.CheckedChanged += new System.EventHandler(this.EventCall);
			// 
			// textEndAngle
			// 
			this.textEndAngle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textEndAngle.Location = new System.Drawing.Point(75, 165);
			this.textEndAngle.Name = "textEndAngle";
			this.textEndAngle.Size = new System.Drawing.Size(55, 20);
			this.textEndAngle.TabIndex = 180;
			this.formToolTip.SetToolTip(this.textEndAngle, "Angle of vertical line at the end of the multiline");
			this.textEndAngle.TextChanged += new System.EventHandler(this.EventCall);
			// 
			// checkLineEnd
			// 
			this.checkLineEnd.AutoSize = true;
			this.checkLineEnd.Location = new System.Drawing.Point(109, 44);
			this.checkLineEnd.Name = "checkLineEnd";
			this.checkLineEnd.Size = new System.Drawing.Size(15, 14);
			this.checkLineEnd.TabIndex = 100;
			this.formToolTip.SetToolTip(this.checkLineEnd, "Add vertical lines at the end of the multiline");
			this.checkLineEnd.UseVisualStyleBackColor = true;
			this.checkLineEnd.CheckedChanged += new System.EventHandler(this.EventCall);
			// 
			// textStartAngle
			// 
			this.textStartAngle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textStartAngle.Location = new System.Drawing.Point(6, 165);
			this.textStartAngle.Name = "textStartAngle";
			this.textStartAngle.Size = new System.Drawing.Size(55, 20);
			this.textStartAngle.TabIndex = 170;
			this.formToolTip.SetToolTip(this.textStartAngle, "Angle of vertical line at the start of the multiline");
			this.textStartAngle.TextChanged += new System.EventHandler(this.EventCall);
			this.textStartAngle.Leave += new System.EventHandler(this.textStartAngle_Leave);
			// 
			// labOuterArc
			// 
			this.labOuterArc.AutoSize = true;
			this.labOuterArc.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labOuterArc.Location = new System.Drawing.Point(8, 65);
			this.labOuterArc.Name = "labOuterArc";
			this.labOuterArc.Size = new System.Drawing.Size(52, 13);
			this.labOuterArc.TabIndex = 9;
			this.labOuterArc.Text = "Outer Arc";
			this.formToolTip.SetToolTip(this.labOuterArc, "Add arc connecting the top and bottom element");
			// 
			// labStartAngle
			// 
			this.labStartAngle.AutoSize = true;
			this.labStartAngle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labStartAngle.Location = new System.Drawing.Point(6, 149);
			this.labStartAngle.Name = "labStartAngle";
			this.labStartAngle.Size = new System.Drawing.Size(59, 13);
			this.labStartAngle.TabIndex = 20;
			this.labStartAngle.Text = "Start Angle";
			this.formToolTip.SetToolTip(this.labStartAngle, "Angle of vertical line at the start of the multiline");
			// 
			// labEndAngle
			// 
			this.labEndAngle.AutoSize = true;
			this.labEndAngle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labEndAngle.Location = new System.Drawing.Point(75, 149);
			this.labEndAngle.Name = "labEndAngle";
			this.labEndAngle.Size = new System.Drawing.Size(56, 13);
			this.labEndAngle.TabIndex = 22;
			this.labEndAngle.Text = "End Angle";
			this.formToolTip.SetToolTip(this.labEndAngle, "Angle of vertical line at the end of the multiline");
			// 
			// checkOuterArcStart
			// 
			this.checkOuterArcStart.AutoSize = true;
			this.checkOuterArcStart.Location = new System.Drawing.Point(74, 64);
			this.checkOuterArcStart.Name = "checkOuterArcStart";
			this.checkOuterArcStart.Size = new System.Drawing.Size(15, 14);
			this.checkOuterArcStart.TabIndex = 110;
			this.formToolTip.SetToolTip(this.checkOuterArcStart, "Add arc connecting the top and bottom element at the start of the multiline");
			this.checkOuterArcStart.UseVisualStyleBackColor = true;
			this.checkOuterArcStart.CheckedChanged += new System.EventHandler(this.EventCall);
			// 
			// checkFill
			// 
			this.checkFill.AutoSize = true;
			this.checkFill.Location = new System.Drawing.Point(74, 126);
			this.checkFill.Name = "checkFill";
			this.checkFill.Size = new System.Drawing.Size(15, 14);
			this.checkFill.TabIndex = 160;
			this.formToolTip.SetToolTip(this.checkFill, "Fill multiline with solid color");
			this.checkFill.UseVisualStyleBackColor = true;
			this.checkFill.CheckedChanged += new System.EventHandler(this.checkFill_CheckedChanged);
			// 
			// checkOuterArcEnd
			// 
			this.checkOuterArcEnd.AutoSize = true;
			this.checkOuterArcEnd.Location = new System.Drawing.Point(109, 64);
			this.checkOuterArcEnd.Name = "checkOuterArcEnd";
			this.checkOuterArcEnd.Size = new System.Drawing.Size(15, 14);
			this.checkOuterArcEnd.TabIndex = 120;
			this.formToolTip.SetToolTip(this.checkOuterArcEnd, "Add arc connecting the top and bottom element at the end of the multiline");
			this.checkOuterArcEnd.UseVisualStyleBackColor = true;
			this.checkOuterArcEnd.CheckedChanged += new System.EventHandler(this.EventCall);
			// 
			// imgFillColor
			// 
			this.imgFillColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.imgFillColor.Location = new System.Drawing.Point(102, 123);
			this.imgFillColor.Name = "imgFillColor";
			this.imgFillColor.Size = new System.Drawing.Size(20, 20);
			this.imgFillColor.TabIndex = 18;
			this.imgFillColor.TabStop = false;
			this.formToolTip.SetToolTip(this.imgFillColor, "The color with which the multiline will be filled");
			this.imgFillColor.Click += new System.EventHandler(this.imgFillColor_Click);
			this.imgFillColor.Paint += new System.Windows.Forms.PaintEventHandler(this.imgFillColor_Paint);
			// 
			// labInnerArc
			// 
			this.labInnerArc.AutoSize = true;
			this.labInnerArc.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labInnerArc.Location = new System.Drawing.Point(8, 85);
			this.labInnerArc.Name = "labInnerArc";
			this.labInnerArc.Size = new System.Drawing.Size(55, 13);
			this.labInnerArc.TabIndex = 12;
			this.labInnerArc.Text = "Inner Arcs";
			this.formToolTip.SetToolTip(this.labInnerArc, "Add arcs connecting the inner elements");
			// 
			// labFillColor
			// 
			this.labFillColor.AutoSize = true;
			this.labFillColor.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labFillColor.Location = new System.Drawing.Point(8, 126);
			this.labFillColor.Name = "labFillColor";
			this.labFillColor.Size = new System.Drawing.Size(22, 13);
			this.labFillColor.TabIndex = 17;
			this.labFillColor.Text = "Fill ";
			this.formToolTip.SetToolTip(this.labFillColor, "Fill multiline with solid color");
			// 
			// checkInnerArcsStart
			// 
			this.checkInnerArcsStart.AutoSize = true;
			this.checkInnerArcsStart.Location = new System.Drawing.Point(74, 84);
			this.checkInnerArcsStart.Name = "checkInnerArcsStart";
			this.checkInnerArcsStart.Size = new System.Drawing.Size(15, 14);
			this.checkInnerArcsStart.TabIndex = 130;
			this.formToolTip.SetToolTip(this.checkInnerArcsStart, "Add arcs connecting the inner elements at the start of the multiline");
			this.checkInnerArcsStart.UseVisualStyleBackColor = true;
			this.checkInnerArcsStart.CheckedChanged += new System.EventHandler(this.EventCall);
			// 
			// checkMiters
			// 
			this.checkMiters.AutoSize = true;
			this.checkMiters.Location = new System.Drawing.Point(91, 104);
			this.checkMiters.Name = "checkMiters";
			this.checkMiters.Size = new System.Drawing.Size(15, 14);
			this.checkMiters.TabIndex = 150;
			this.formToolTip.SetToolTip(this.checkMiters, "Add vertical lines to each internal vertex of the multiline");
			this.checkMiters.UseVisualStyleBackColor = true;
			this.checkMiters.CheckedChanged += new System.EventHandler(this.EventCall);
			// 
			// checkInnerArcsEnd
			// 
			this.checkInnerArcsEnd.AutoSize = true;
			this.checkInnerArcsEnd.Location = new System.Drawing.Point(109, 84);
			this.checkInnerArcsEnd.Name = "checkInnerArcsEnd";
			this.checkInnerArcsEnd.Size = new System.Drawing.Size(15, 14);
			this.checkInnerArcsEnd.TabIndex = 140;
			this.formToolTip.SetToolTip(this.checkInnerArcsEnd, "Add arcs connecting the inner elements at the end of the multiline");
			this.checkInnerArcsEnd.UseVisualStyleBackColor = true;
			this.checkInnerArcsEnd.CheckedChanged += new System.EventHandler(this.EventCall);
			// 
			// labMiters
			// 
			this.labMiters.AutoSize = true;
			this.labMiters.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labMiters.Location = new System.Drawing.Point(8, 105);
			this.labMiters.Name = "labMiters";
			this.labMiters.Size = new System.Drawing.Size(35, 13);
			this.labMiters.TabIndex = 15;
			this.labMiters.Text = "Miters";
			this.formToolTip.SetToolTip(this.labMiters, "Add vertical lines to each internal vertex of the multiline");
			// 
			// groupElement
			// 
			this.groupElement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupElement.Controls.Add(this.butLineweight);
			this.groupElement.Controls.Add(this.butRemoveElement);
			this.groupElement.Controls.Add(this.butLinetype);
			this.groupElement.Controls.Add(this.butAddElement);
			this.groupElement.Controls.Add(this.butColor);
			this.groupElement.Controls.Add(this.textOffset);
			this.groupElement.Controls.Add(this.labOffset);
			this.groupElement.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupElement.Location = new System.Drawing.Point(9, 71);
			this.groupElement.Name = "groupElement";
			this.groupElement.Size = new System.Drawing.Size(355, 68);
			this.groupElement.TabIndex = 29;
			this.groupElement.TabStop = false;
			this.groupElement.Text = "New Element";
			// 
			// butLineweight
			// 
			this.butLineweight.ForeColor = System.Drawing.SystemColors.ControlText;
			this.butLineweight.Location = new System.Drawing.Point(113, 35);
			this.butLineweight.Name = "butLineweight";
			this.butLineweight.Size = new System.Drawing.Size(24, 23);
			this.butLineweight.TabIndex = 60;
			this.formToolTip.SetToolTip(this.butLineweight, "Select line weight of selected element");
			this.butLineweight.UseVisualStyleBackColor = true;
			this.butLineweight.Click += new System.EventHandler(this.butLineweight_Click);
			// 
			// butRemoveElement
			// 
			this.butRemoveElement.ForeColor = System.Drawing.SystemColors.ControlText;
			this.butRemoveElement.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.butRemoveElement.Location = new System.Drawing.Point(237, 35);
			this.butRemoveElement.Name = "butRemoveElement";
			this.butRemoveElement.Size = new System.Drawing.Size(111, 23);
			this.butRemoveElement.TabIndex = 80;
			this.butRemoveElement.Text = "Remove Element";
			this.butRemoveElement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.formToolTip.SetToolTip(this.butRemoveElement, "Remove selected element");
			this.butRemoveElement.UseVisualStyleBackColor = true;
			this.butRemoveElement.Click += new System.EventHandler(this.butRemoveElement_Click);
			// 
			// butLinetype
			// 
			this.butLinetype.ForeColor = System.Drawing.SystemColors.ControlText;
			this.butLinetype.Location = new System.Drawing.Point(84, 35);
			this.butLinetype.Name = "butLinetype";
			this.butLinetype.Size = new System.Drawing.Size(24, 23);
			this.butLinetype.TabIndex = 50;
			this.formToolTip.SetToolTip(this.butLinetype, "Select linetype of selected element");
			this.butLinetype.UseVisualStyleBackColor = true;
			this.butLinetype.Click += new System.EventHandler(this.butLinetype_Click);
			// 
			// butAddElement
			// 
			this.butAddElement.ForeColor = System.Drawing.SystemColors.ControlText;
			this.butAddElement.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butAddElement.Location = new System.Drawing.Point(142, 35);
			this.butAddElement.Name = "butAddElement";
			this.butAddElement.Size = new System.Drawing.Size(90, 23);
			this.butAddElement.TabIndex = 70;
			this.butAddElement.Text = "Add Element";
			this.butAddElement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.formToolTip.SetToolTip(this.butAddElement, "Add new line element to multiline");
			this.butAddElement.UseVisualStyleBackColor = true;
			this.butAddElement.Click += new System.EventHandler(this.butAddElement_Click);
			// 
			// butColor
			// 
			this.butColor.ForeColor = System.Drawing.SystemColors.ControlText;
			this.butColor.Location = new System.Drawing.Point(55, 35);
			this.butColor.Name = "butColor";
			this.butColor.Size = new System.Drawing.Size(24, 23);
			this.butColor.TabIndex = 40;
			this.formToolTip.SetToolTip(this.butColor, "Select color of selected element");
			this.butColor.UseVisualStyleBackColor = true;
			this.butColor.Click += new System.EventHandler(this.butColor_Click);
			// 
			// textOffset
			// 
			this.textOffset.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textOffset.Location = new System.Drawing.Point(6, 37);
			this.textOffset.Name = "textOffset";
			this.textOffset.Size = new System.Drawing.Size(44, 20);
			this.textOffset.TabIndex = 30;
			this.formToolTip.SetToolTip(this.textOffset, "Vertical offset of selected element");
			this.textOffset.TextChanged += new System.EventHandler(this.textOffset_TextChanged);
			// 
			// labOffset
			// 
			this.labOffset.AutoSize = true;
			this.labOffset.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labOffset.Location = new System.Drawing.Point(6, 22);
			this.labOffset.Name = "labOffset";
			this.labOffset.Size = new System.Drawing.Size(35, 13);
			this.labOffset.TabIndex = 0;
			this.labOffset.Text = "Offset";
			this.formToolTip.SetToolTip(this.labOffset, "Vertical offset of selected element");
			// 
			// textDescription
			// 
			this.textDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textDescription.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textDescription.Location = new System.Drawing.Point(87, 43);
			this.textDescription.Name = "textDescription";
			this.textDescription.Size = new System.Drawing.Size(420, 20);
			this.textDescription.TabIndex = 20;
			this.formToolTip.SetToolTip(this.textDescription, "Description of selected multiline style");
			// 
			// textName
			// 
			this.textName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textName.Location = new System.Drawing.Point(87, 17);
			this.textName.Name = "textName";
			this.textName.ReadOnly = true;
			this.textName.Size = new System.Drawing.Size(420, 20);
			this.textName.TabIndex = 10;
			this.formToolTip.SetToolTip(this.textName, "Name of selected multiline style");
			// 
			// labDescription
			// 
			this.labDescription.AutoSize = true;
			this.labDescription.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labDescription.Location = new System.Drawing.Point(15, 46);
			this.labDescription.Name = "labDescription";
			this.labDescription.Size = new System.Drawing.Size(66, 13);
			this.labDescription.TabIndex = 1;
			this.labDescription.Text = "Description :";
			this.formToolTip.SetToolTip(this.labDescription, "Description of selected multiline style");
			// 
			// labName
			// 
			this.labName.AutoSize = true;
			this.labName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labName.Location = new System.Drawing.Point(15, 20);
			this.labName.Name = "labName";
			this.labName.Size = new System.Drawing.Size(44, 13);
			this.labName.TabIndex = 0;
			this.labName.Text = "Name : ";
			this.formToolTip.SetToolTip(this.labName, "Name of selected multiline style");
			// 
			// lstElements
			// 
			this.lstElements.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.lstElements.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lstElements.FullRowSelect = true;
			this.lstElements.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lstElements.HideSelection = false;
			this.lstElements.Location = new System.Drawing.Point(9, 145);
			this.lstElements.Name = "lstElements";
			this.lstElements.OwnerDraw = true;
			this.lstElements.Size = new System.Drawing.Size(355, 124);
			this.lstElements.TabIndex = 190;
			this.lstElements.TileSize = new System.Drawing.Size(430, 16);
			this.lstElements.UseCompatibleStateImageBehavior = false;
			this.lstElements.View = System.Windows.Forms.View.Details;
			this.lstElements.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lstElements_DrawColumnHeader);
			this.lstElements.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lstElements_DrawSubItem);
			this.lstElements.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstElements_MouseDown);
			// 
			// groupPreview
			// 
			this.groupPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupPreview.Controls.Add(this.picPreview);
			this.groupPreview.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupPreview.Location = new System.Drawing.Point(15, 311);
			this.groupPreview.Name = "groupPreview";
			this.groupPreview.Size = new System.Drawing.Size(672, 189);
			this.groupPreview.TabIndex = 199;
			this.groupPreview.TabStop = false;
			this.groupPreview.Text = "Preview";
			// 
			// picPreview
			// 
			this.picPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.picPreview.Location = new System.Drawing.Point(6, 19);
			this.picPreview.Name = "picPreview";
			this.picPreview.Size = new System.Drawing.Size(657, 160);
			this.picPreview.TabIndex = 0;
			this.picPreview.TabStop = false;
			this.picPreview.SizeChanged += new System.EventHandler(this.picPreview_SizeChanged);
			// 
			// butCancel
			// 
			this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.butCancel.Location = new System.Drawing.Point(608, 506);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(70, 25);
			this.butCancel.TabIndex = 210;
			this.butCancel.Text = "Cancel";
			this.butCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.formToolTip.SetToolTip(this.butCancel, "Cancel changes and exit dialog");
			this.butCancel.UseVisualStyleBackColor = true;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butRename
			// 
			this.butRename.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.butRename.Location = new System.Drawing.Point(93, 253);
			this.butRename.Name = "butRename";
			this.butRename.Size = new System.Drawing.Size(75, 23);
			this.butRename.TabIndex = 240;
			this.butRename.Text = "Rename";
			this.butRename.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.formToolTip.SetToolTip(this.butRename, "Rename selected multiline style");
			this.butRename.UseVisualStyleBackColor = true;
			this.butRename.Click += new System.EventHandler(this.butRename_Click);
			// 
			// butCurrent
			// 
			this.butCurrent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butCurrent.Location = new System.Drawing.Point(93, 282);
			this.butCurrent.Name = "butCurrent";
			this.butCurrent.Size = new System.Drawing.Size(75, 23);
			this.butCurrent.TabIndex = 260;
			this.butCurrent.Text = "Current";
			this.butCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.formToolTip.SetToolTip(this.butCurrent, "Set selected style as active");
			this.butCurrent.UseVisualStyleBackColor = true;
			this.butCurrent.Click += new System.EventHandler(this.butCurrent_Click);
			// 
			// butRemove
			// 
			this.butRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butRemove.Location = new System.Drawing.Point(15, 282);
			this.butRemove.Name = "butRemove";
			this.butRemove.Size = new System.Drawing.Size(75, 23);
			this.butRemove.TabIndex = 250;
			this.butRemove.Text = "Remove";
			this.butRemove.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.formToolTip.SetToolTip(this.butRemove, "Remove selected multiline style");
			this.butRemove.UseVisualStyleBackColor = true;
			this.butRemove.Click += new System.EventHandler(this.butRemove_Click);
			// 
			// butAdd
			// 
			this.butAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butAdd.Location = new System.Drawing.Point(15, 253);
			this.butAdd.Name = "butAdd";
			this.butAdd.Size = new System.Drawing.Size(75, 23);
			this.butAdd.TabIndex = 230;
			this.butAdd.Text = "Add";
			this.formToolTip.SetToolTip(this.butAdd, "Add new multiline style");
			this.butAdd.UseVisualStyleBackColor = true;
			this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
			// 
			// butOk
			// 
			this.butOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.butOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butOk.Location = new System.Drawing.Point(535, 506);
			this.butOk.Name = "butOk";
			this.butOk.Size = new System.Drawing.Size(70, 25);
			this.butOk.TabIndex = 200;
			this.butOk.Text = "Apply";
			this.butOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.formToolTip.SetToolTip(this.butOk, "Keep changes and exit dialog");
			this.butOk.UseVisualStyleBackColor = true;
			this.butOk.Click += new System.EventHandler(this.butOk_Click);
			// 
			// frmMultilineStyles
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(699, 541);
			this.Controls.Add(this.butRename);
			this.Controls.Add(this.groupPreview);
			this.Controls.Add(this.groupSelected);
			this.Controls.Add(this.butCurrent);
			this.Controls.Add(this.butRemove);
			this.Controls.Add(this.butAdd);
			this.Controls.Add(this.labActiveStyle);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listMultistyles);
			this.Controls.Add(this.butOk);
			this.Controls.Add(this.butCancel);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 520);
			this.Name = "frmMultilineStyles";
			this.ShowInTaskbar = false;
			this.Text = "Multiline Styles";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMultilineStyles_FormClosed);
			this.Load += new System.EventHandler(this.frmMultilineStyles_Load);
			this.groupSelected.ResumeLayout(false);
			this.groupSelected.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgFillColor)).EndInit();
			this.groupElement.ResumeLayout(false);
			this.groupElement.PerformLayout();
			this.groupPreview.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
