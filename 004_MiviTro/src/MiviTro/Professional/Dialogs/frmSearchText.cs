/*
 * Searches the text-bearing properties of figures in a vdDocument and replaces matches, from a
 * modal dialog. Show loops on the dialog until it closes with OK or Cancel; an Ignore result,
 * raised by the Select Objects button, lets the user pick entities into mSelSet and then shows the
 * dialog again. The checkbox handlers copy the options into bool fields. A search clears
 * mFoundItems, and SelectTest draws each candidate figure through a RenderFilterSelect whose
 * callback, OnDrawFigList, tests the figure's properties and records matches as LstItem entries.
 * RefreshList shows these as rows, and the replace buttons rewrite the tagged figures inside a
 * "TEXTREPLACE" undo group.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using MiviTro.Generics;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.Utilities;
using System.Security;
using System.Security.Permissions;
using MiviTro.Serialize;
using MiviTro.Professional.Resources;

namespace MiviTro.Professional.Dialogs
{
	[UIPermission(SecurityAction.Assert, Window=UIPermissionWindow.AllWindows)]
	[PermissionSet(SecurityAction.Assert, Name="FullTrust")]
	public partial class frmSearchText : System.Windows.Forms.Form
	{
		/// <summary>
		/// Document being searched, set by InitializeForm; the Load handler does nothing while it
		/// is null.
		/// </summary>
		private vdDocument  mDoc;
		/// <summary>
		/// Entities picked through Select Objects, filled by Show after an Ignore result; searched
		/// only when the scope index is 2.
		/// </summary>
		private vdSelection mSelSet;
		/// <summary>
		/// Row index drawn highlighted by lstResults_DrawSubItem; btnReplace_Click also starts its
		/// scan for the next unreplaced row here.
		/// </summary>
		private int         mSelectItem = -1;
		/// <summary>
		/// Copy of cmbSearchIn's index: 1 means active layout, 2 means selection set, and any other
		/// value, including the initial -1, makes SelectTest search the whole drawing.
		/// </summary>
		private int         mSelectedIndex = -1;
		/// <summary>
		/// Kept equal to txtSearch.Text by its TextChanged handler; searching and ReplaceString
		/// read this field rather than the control.
		/// </summary>
		private string      mSearchTXT = "";
		private string      mReplaceTXT = "";
		/// <summary>
		/// This flag and the ones below mirror the checkboxes and are refreshed by
		/// chkBoxes_CheckedChanged; OnDrawFigList and sContains read only these fields.
		/// </summary>
		private bool        mText;
		private bool        mMText;
		private bool        mDim;
		private bool        mAttrib;
		private bool        mURL;
		private bool        mTooltip;
		private bool        mLabel;
		private bool        mIgnCase;
		private bool        mInsideIns;
		private bool        mIgnFrozen;
		private bool        mWholeText;
		private bool        mInsideXRefs;
		

		/// <summary>
		/// Matches keyed by the figure handle string concatenated with the property name, so one
		/// figure can be listed once per property; ContainsKey checks stop a figure visited twice
		/// from adding a duplicate row.
		/// </summary>
		private Dictionary<string,LstItem> mFoundItems = new Dictionary<string,LstItem>();

		public frmSearchText()
		{
			// Designer layout must exist before the button images below are assigned to the
			// controls.
			InitializeComponent();

			((System.Windows.Forms.Button)this.btnALLobjects).Image = ResourcesEx.select_all1;
			((System.Windows.Forms.Button)this.btnOpAll).Image      = ResourcesEx.select_all1;
			((System.Windows.Forms.Button)this.btnDone).Image        = ResourcesEx.accept;
			((System.Windows.Forms.Button)this.btnReplaceAll).Image  = ResourcesEx.text_replace;
			((System.Windows.Forms.Button)this.btnReplace).Image     = ResourcesEx.text_replace;
			((System.Windows.Forms.Button)this.btnSearch).Image      = ResourcesEx.find;
			((System.Windows.Forms.Button)this.btnSelect).Image      = ResourcesEx.click;
		}
		/// <summary>
		/// Only defers to the base; the dialog's setup runs in frmSearchText_Load, which the
		/// designer wires to the Load event.
		/// </summary>
		protected override void  OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}
		private void frmSearchText_Load(object sender, System.EventArgs e)
		{
			// InitializeForm must run before the dialog is shown, or none of the setup below
			// happens.
			if (this.mDoc == null )
				return;

			this.btnSelect.Enabled = false;
			this.lblSelectedCount.Visible = false;
			this.lblSelectedObjects.Visible = false;
		
			// Called directly so the option flags match the designer's initial checkbox states
			// before any search.
			this.chkBoxes_CheckedChanged(sender, e);

			if ( mFoundItems == null || mFoundItems.Count < 1)
				this.btnReplace.Enabled = false;

			// The dialog is reshown after a selection pass with scope 2 still chosen, so the
			// selection controls are made visible again.
			if ( this.cmbSearchIn.SelectedIndex ==2 )
			{
				this.btnSelect.Enabled = true;
				this.lblSelectedCount.Visible = true;
				this.lblSelectedObjects.Visible = true;
			}
			if ( this.mSelSet == null )
			{
				// Without a selection set, scope falls back to whole drawing; this raises
				// SelectedIndexChanged, which also resets mSelectedIndex.
				this.cmbSearchIn.SelectedIndex = 0;
				this.lblSelectedCount.Text = "";
				this.lblSelectedObjects.Visible = false;
			}
		}

		public void InitializeForm(vdDocument Document)
		{
			this.mDoc = Document;
		}
		public static System.Windows.Forms.DialogResult Show(vdDocument doc)
		{
			// The dialog instance comes from VdrawDialogs.getDialogRes, and the document is
			// attached on every call to Show.
			frmSearchText dlg = VdrawDialogs.getDialogRes(typeof(frmSearchText), doc) as frmSearchText;

			dlg.InitializeForm(doc);
			dlg.StartPosition = FormStartPosition.CenterScreen;

			DialogResult res = DialogResult.OK;
			// Every result other than OK or Cancel shows the dialog again; Ignore additionally
			// runs an entity pick first.
			do
			{
				res = VdrawDialogs.ShowDialog (dlg, doc, doc.ActiveActionControl);
				if (res==System.Windows.Forms.DialogResult.Ignore)
				{
					doc.Prompt("Select Entities:");
					vdSelection selSet=new vdSelection();
					selSet.IgnoreGroups=true;
					selSet.SetUnRegisterDocument(doc);
					// Each pick starts from a new empty set, so a previous selection is dropped
					// even when the user then picks nothing.
					dlg.mSelSet = new vdSelection();
					selSet.IgnoreGroups = false;
					vdSelection sel=doc.ActionUtility.getUserSelection(selSet,true);
					// A null result leaves mSelSet empty and the count label unchanged.
					if (sel!=null)
					{
						doc.Prompt(null);
						// Entities are added without duplicate checks, and the label shows how
						// many were taken.
						dlg.mSelSet.AddRange(sel,vdSelection.AddItemCheck.Nochecking);
						dlg.lblSelectedCount.Text = dlg.mSelSet.Count.ToString();					
					}			
				}
				
			}while (res != DialogResult.OK && res != DialogResult.Cancel);

			// The final size is kept in the static vdFormSize after the loop ends.
			vdFormSize = new Size(dlg.Width, dlg.Height);

			return res;
		}

		#region Control/Methods

		/// <summary>
		/// Rebuilds the four result columns, with the last one sized from the form width; for a
		/// 584-pixel form, 584 - 465 gives a 119-pixel Text column.
		/// </summary>
		private void InitializeList()
		{	
			this.lstResults.Columns.Clear(); 
			this.lstResults.Columns.Add("Parent",GlobalizedDictionary.Dictionary["Parent"],140,HorizontalAlignment.Left, -1); 
			this.lstResults.Columns.Add("Type",GlobalizedDictionary.Dictionary["Type"],140,HorizontalAlignment.Left, -1);
			this.lstResults.Columns.Add("Property",GlobalizedDictionary.Dictionary["Property"],120,HorizontalAlignment.Left, -1); 
			this.lstResults.Columns.Add("Text",GlobalizedDictionary.Dictionary["Text"],this.Width-465,HorizontalAlignment.Left, -1); 
		}
		/// <summary>
		/// Creates the columns on first resize, then widens the Text column, found by its key, to
		/// form width minus 345; for example, 584 - 345 = 239.
		/// </summary>
		private void lstResults_Resize(object sender, System.EventArgs e) 
		{
			if ( this.lstResults.Columns.Count == 0 )
				this.InitializeList();
			if ( this.lstResults.Columns["Text"] == null )
				return;

			this.lstResults.Columns["Text"].Width = this.Width-345;
		}
		/// <summary>
		/// Rows are added in dictionary order with the LstItem as Tag; figures deleted since the
		/// search are skipped, and xref rows are grayed.
		/// </summary>
		private void RefreshList(Dictionary<string,LstItem> list)
		{
			this.lstResults.Items.Clear();
			this.lstResults.BeginUpdate(); 
			int i = 0;
			foreach (LstItem Item in list.Values)
			{
				if ( Item.Figure.Deleted )
					continue;

				string parent=Item.TypeParent;
				string text = Item.TextString;
				ListViewItem li= new ListViewItem(new string[] {parent, Item.Figure.ToString(),Item.PropName, text},-1);
				li.Tag = Item;
				if ( Item.IsXref)
					li.ForeColor = System.Drawing.Color.Gray;
				this.lstResults.Items.Add(li);
				i++;
			}
			this.lstResults.EndUpdate();

			// i counts only the rows actually added, so a result set made only of deleted figures
			// selects nothing.
			if ( i > 0 )
			{
				this.lstResults.SelectedIndices.Add(0);
				this.lstResults.Focus();
			}


		}

		/// <summary>
		/// Rows already replaced or coming from an xref are forcibly deselected so they cannot be
		/// replaced; the other rows copy their selection state into their LstItem.
		/// </summary>
		private void lstResults_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.btnReplace.Enabled = false;
			foreach( ListViewItem li in this.lstResults.Items)
			{
				if ((li.Tag as LstItem).Changed == true || (li.Tag as LstItem).IsXref == true)
				{
					li.Selected = false;
					continue;
				}

				(li.Tag as LstItem).Selected = li.Selected;
			}
			if ( this.lstResults.SelectedIndices.Count > 0 )
			{
				// The last selected index becomes the highlighted row, and Replace is enabled only
				// while at least one eligible row stays selected.
				this.mSelectItem = this.lstResults.SelectedIndices[this.lstResults.SelectedIndices.Count-1];
				this.btnReplace.Enabled  = true;
			}
			
		}

		private void lstResults_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawBackground();
			e.Graphics.DrawString(e.Header.Text, mFont, Brushes.Black,  new System.Drawing.Point(e.Bounds.Left,e.Bounds.Top));
		}
	

		/// <summary>
		/// Every cell is painted by hand: the row at mSelectItem is DarkCyan with white text and
		/// all other rows are white with black text, so the ForeColor set on a row is not used
		/// here.
		/// </summary>
		private void lstResults_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			if ( !(e.Item.Tag is LstItem) )
				return; // ignore

			Rectangle rect = new Rectangle(e.Bounds.Left, e.Bounds.Top , e.Bounds.Width, e.Bounds.Height);

			Brush fgBrush = Brushes.Black;
			
			if( e.Item.Index ==  this.mSelectItem )
			{
				e.Graphics.FillRectangle(Brushes.DarkCyan, new Rectangle(e.Bounds.Location, new Size(e.Bounds.Width, e.Bounds.Height)));
				fgBrush = Brushes.White;
			}
			else
				e.Graphics.FillRectangle(Brushes.White  , new Rectangle(e.Bounds.Location, new Size(e.Bounds.Width, e.Bounds.Height)));
			
			e.Graphics.DrawString(e.SubItem.Text, mFont , fgBrush , rect );

		}
		/// <summary>
		/// Restores the designer defaults for object types; each assignment raises CheckedChanged,
		/// which refreshes the flags.
		/// </summary>
		private void btnDefault_Click(object sender, System.EventArgs e)
		{
			this.chkvdAttribs.Checked    = true;
			this.chkvdTexts.Checked      = true;
			this.chkvdMtexts.Checked     = true;
			this.chkvdDims.Checked       = true;
			this.chkURLs.Checked         = false;
			this.chkTooltips.Checked     = false;
			this.chkLabels.Checked       = false;
		}
		/// <summary>
		/// Checks every object/property type; the flags follow through CheckedChanged.
		/// </summary>
		private void btnALLobjects_Click(object sender, System.EventArgs e)
		{
			this.chkvdAttribs.Checked    = true;
			this.chkvdTexts.Checked      = true;
			this.chkvdMtexts.Checked     = true;
			this.chkvdDims.Checked       = true;
			this.chkURLs.Checked         = true;
			this.chkTooltips.Checked     = true;
			this.chkLabels.Checked       = true;
		}
		/// <summary>
		/// Unchecks every type, after which a search matches only nothing-selected figures' none of
		/// their properties.
		/// </summary>
		private void btnNoObjects_Click(object sender, System.EventArgs e)
		{
			this.chkvdAttribs.Checked    = false;
			this.chkvdTexts.Checked      = false;
			this.chkvdMtexts.Checked     = false;
			this.chkvdDims.Checked       = false;
			this.chkURLs.Checked         = false;
			this.chkTooltips.Checked     = false;
			this.chkLabels.Checked       = false;
		}

		/// <summary>
		/// Restores the designer defaults for search options.
		/// </summary>
		private void btnOpDefault_Click(object sender, System.EventArgs e)
		{
			this.chkIgnoreCase.Checked     = true;
			this.chkIgnoreFrozen.Checked   = true;
			this.chkInserts.Checked        = true;
			this.chkInsideXRefs.Checked    = false;
			this.chkWholeText.Checked      = false;
		}

		/// <summary>
		/// Turns on every option, including whole-text matching and xref search.
		/// </summary>
		private void btnOpAll_Click(object sender, System.EventArgs e)
		{
			this.chkIgnoreCase.Checked     = true;
			this.chkIgnoreFrozen.Checked   = true;
			this.chkInserts.Checked        = true;
			this.chkInsideXRefs.Checked    = true;
			this.chkWholeText.Checked      = true;

		}

		/// <summary>
		/// Turns every option off, so matching becomes case-sensitive and substring-based, and
		/// blocks and xrefs are skipped.
		/// </summary>
		private void btnOpClear_Click(object sender, System.EventArgs e)
		{
			this.chkIgnoreCase.Checked     = false;
			this.chkIgnoreFrozen.Checked   = false;
			this.chkInserts.Checked        = false;
			this.chkInsideXRefs.Checked    = false;
			this.chkWholeText.Checked      = false;
		}
	
		/// <summary>
		/// Stores the scope index and shows the Select Objects button and count labels only for
		/// index 2, the selection set.
		/// </summary>
		private void cmbSearchIn_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.mSelectedIndex = this.cmbSearchIn.SelectedIndex;
			this.btnSelect.Enabled = false;
			this.lblSelectedCount.Visible = false;
			this.lblSelectedObjects.Visible = false;
			if ( this.mSelectedIndex == 2)
			{
				this.btnSelect.Enabled = true;
				this.lblSelectedCount.Visible = true;
				this.lblSelectedObjects.Visible = true;
			}
		}
		
		/// <summary>
		/// Shared handler for all twelve checkboxes; it copies every state at once, so the sender
		/// does not matter.
		/// </summary>
		private void chkBoxes_CheckedChanged(object sender, System.EventArgs e)
		{
			this.mText      = this.chkvdTexts.Checked;
			this.mMText     = this.chkvdMtexts.Checked;
			this.mDim       = this.chkvdDims.Checked;
			this.mAttrib    = this.chkvdAttribs.Checked;
			this.mURL       = this.chkURLs.Checked;       
			this.mTooltip   = this.chkTooltips.Checked;   
			this.mLabel     = this.chkLabels.Checked;    
			this.mIgnCase   = this.chkIgnoreCase.Checked;   
			this.mIgnFrozen = this.chkIgnoreFrozen.Checked; 
			this.mInsideIns = this.chkInserts.Checked;       
			this.mWholeText = this.chkWholeText.Checked;  
			this.mInsideXRefs = this.chkInsideXRefs.Checked; 
		}

		private void txtSearch_TextChanged(object sender, System.EventArgs e)
		{
			this.mSearchTXT = this.txtSearch.Text;
		}

		private void txtReplace_TextChanged(object sender, System.EventArgs e)
		{
			this.mReplaceTXT = this.txtReplace.Text;
		}
		/// <summary>
		/// Closing with Ignore makes the loop in Show run an entity pick and then reopen this
		/// dialog.
		/// </summary>
		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Ignore;
			this.Close();
			return;

		}
		/// <summary>
		/// Reads the figure from the top of the stack it receives and skips it unless it has an
		/// owner and is registered with a document.
		/// </summary>
		private void OnDrawFigList (Stack<Object> drawFigList)
		{
			vdFigure fig = drawFigList.Peek() as vdFigure;

			if ( fig == null )
				return;
			if ( fig.Owner == null )
				return;
			if ( !fig.IsDocumentRegister )
				return;

			StringComparison comp = StringComparison.CurrentCulture;
			if ( this.mIgnCase)
				comp = StringComparison.CurrentCultureIgnoreCase;
			else
				comp = StringComparison.CurrentCulture;

			Object parent = null;
			
			string parentName = "";
			// is inside xref?
			bool xref = false;
			{
				// Only figures with a grandparent owner get a parent name; that grandparent is
				// recorded as the row's parent.
				if ( fig != null && fig.Owner != null && fig.Owner.Owner != null)
				{
					parentName = "";
					parent = fig.Owner.Owner;

					// A figure whose document differs from mDoc counts as an xref; it is dropped
					// unless xref search is on, and otherwise its parent name is prefixed with
					// "Xref: " and the file name.
					if ( fig.Document != null && fig.Document != this.mDoc)
					{
						if ( this.mInsideXRefs )
						{
							xref = true;
							parentName = "Xref: " + vdGlobals.GetFileName(fig.Document.FileName) + " ";
						}
						else
							return;
					}
				
				
					// Figures inside a block named "DIM_UNONYM" are dropped when that block has no
					// owner or is owned by a vdDimension; other block contents are kept only when
					// insert search is on or the figure is from an xref.
					if ( parent is vdBlock)
					{
						vdBlock pBlk = parent as vdBlock;
						if ( String.Compare(pBlk.Name.ToString(), "DIM_UNONYM") == 0 )
						{
							if ( pBlk.Owner == null )
								return;
							if ( pBlk.Owner is vdDimension )
								return;
						}

						if ( this.mInsideIns || xref)
						{
							parentName +="vdBlock ";
						}
						else
							return;
					}
					// For example, an xref block member gets a parent name of "Xref: ", the file
					// name, "vdBlock ", and the block's ToString() text.
					parentName += parent.ToString();

				}

			}
			string fullKey = "";


			// Tooltip, label and URL are tested for every figure whatever its type, each under its
			// own key, before the type-specific text checks below.
			LstItem lItem = new LstItem(fig, fig.Owner.Owner, fig.ToolTip,fig.ToString(), parentName, "ToolTip", false, false, xref);
			fullKey = fig.Handle.ToString() + lItem.PropName;
			if (this.mTooltip && this.sContains(fig.ToolTip, this.mSearchTXT, comp) && !mFoundItems.ContainsKey(fullKey) )
							mFoundItems.Add(fullKey, lItem);

			lItem = new LstItem(fig, fig.Owner.Owner, fig.Label, fig.ToString(), parentName, "Label", false, false, xref);
			fullKey = fig.Handle.ToString() + lItem.PropName;
			if ( this.mLabel && this.sContains(fig.Label, this.mSearchTXT, comp) && !mFoundItems.ContainsKey(fullKey)) 
							mFoundItems.Add(fullKey, lItem);

			lItem = new LstItem(fig, fig.Owner.Owner, fig.URL, fig.ToString(), parentName, "URL", false, false, xref);
			fullKey = fig.Handle.ToString() + lItem.PropName;
			if (this.mURL && this.sContains(fig.URL, this.mSearchTXT, comp) && !mFoundItems.ContainsKey(fullKey)) 
							mFoundItems.Add(fullKey, lItem);

			// Attribute definitions and attributes are excluded here so that the attribute branch
			// handles them; each type branch returns once its type matches.
			if ( this.mText)
			{
				vdText objText = fig as vdText;
				if ( objText != null && !(fig is vdAttribDef) && !(fig is vdAttrib))
				{
					// Texts whose grandparent owner is a vdMText are skipped, and the multiline
					// text is matched through its own TextString instead.
					if ( objText.Owner != null && objText.Owner.Owner != null && objText.Owner.Owner is vdMText)
						return;
					lItem = new LstItem(fig, fig.Owner.Owner, objText.TextString, fig.ToString(), parentName, "TextString", false, false, xref);
					fullKey = fig.Handle.ToString() + lItem.PropName;
					if (this.sContains(objText.TextString, this.mSearchTXT, comp) && !mFoundItems.ContainsKey(fullKey)) 
							mFoundItems.Add(fullKey, lItem);
					
					return;
				}
			}
			if ( this.mMText )
			{
				vdMText objMText = fig as vdMText;
				if ( objMText != null )
				{
					lItem = new LstItem(fig, fig.Owner.Owner, objMText.TextString, fig.ToString(), parentName, "TextString", false, false, xref);
					fullKey = fig.Handle.ToString() + lItem.PropName;
					if (this.sContains(objMText.TextString, this.mSearchTXT, comp) && !mFoundItems.ContainsKey(fullKey)) 
						mFoundItems.Add(fullKey, lItem);
					return;
				}
			}
			if ( this.mDim )
			{
				vdDimension objDim = fig as vdDimension;
				if ( objDim != null)
				{
					// For dimensions, only dimText is tested.
					string dimText = objDim.dimText;
					lItem = new LstItem(fig, fig.Owner.Owner, dimText, fig.ToString(), parentName, "dimText", false, false, xref);
					fullKey = fig.Handle.ToString() + lItem.PropName; 
					if (this.sContains(dimText, this.mSearchTXT, comp) && !mFoundItems.ContainsKey(fullKey)) 
										mFoundItems.Add(fullKey, lItem);
					return;
				}

			}
			if ( this.mAttrib )
			{
				vdAttrib objAttrib = fig as vdAttrib;
				if ( objAttrib != null )
				{
					string attribTxt = objAttrib.ValueString;
					lItem = new LstItem(fig, fig.Owner.Owner, attribTxt, fig.ToString(), parentName, "ValueString", false, false, xref);
					fullKey = fig.Handle.ToString() + lItem.PropName;
					if (this.sContains(attribTxt, this.mSearchTXT, comp) && !mFoundItems.ContainsKey(fullKey)) 
							mFoundItems.Add(fullKey, lItem);
					return;
				}
				vdAttribDef objAttribDef = fig as vdAttribDef;
				if ( objAttribDef != null)
				{
					string attribText = objAttribDef.ValueString;
					lItem = new LstItem(fig, fig.Owner.Owner, attribText, fig.ToString(), parentName, "ValueString", false, false, xref);
					fullKey = fig.Handle.ToString() + lItem.PropName;
					if (this.sContains(attribText, this.mSearchTXT, comp) && !mFoundItems.ContainsKey(fullKey)) 
							mFoundItems.Add(fullKey, lItem);
					return;
				}
			}

		}
		/// <summary>
		/// With whole-text on, the property must equal the search text under comp; for example,
		/// "AB" does not match "ABC". Otherwise a substring match is enough. An empty search text
		/// matches any non-null property, because IndexOf of "" returns 0.
		/// </summary>
		private bool sContains( string source, string toCheck, StringComparison comp )
		{
			if ( this.mWholeText)
			{
				return source.Equals(toCheck, comp);
			}
			else
			{
				return (source.IndexOf(toCheck, comp) >= 0);
			}
		}
		/// <summary>
		/// Visits the figures in the chosen scope. With the frozen-layer option on, invisible
		/// figures are skipped; with it off, figures that are deleted or lack a layer or document
		/// are skipped. Each remaining figure is drawn through the filter that feeds OnDrawFigList.
		/// </summary>
		private void SelectTest()
		{
			RenderFilterSelect rf = new RenderFilterSelect(this.OnDrawFigList);
			int option = this.mSelectedIndex;
			switch(option)
			{
				case 1: // Layout only
					foreach (vdFigure fig in this.mDoc.ActiveLayOut.Entities )
					{
						if ( this.mIgnFrozen )
						{
							if ( !fig.IsVisible() )
								continue;
						}
						else
						{
							if ( fig.Deleted || fig.Layer == null || fig.Document == null)
								continue;
						}
						fig.Draw(rf);
				 
					}

					break;
				// An empty or missing selection set yields no results.
				case 2 : // Selected entities only 
					if ( this.mSelSet == null || this.mSelSet.Count <1  )
						return;

					foreach (vdFigure fig in this.mSelSet )
					{
						if ( this.mIgnFrozen )
						{
							if ( !fig.IsVisible() )
								continue;
						}
						else
						{
							if ( fig.Deleted || fig.Layer == null || fig.Document == null)
								continue;
						}
						fig.Draw(rf);
				 
					}
					break;
				// Whole drawing means the model entities followed by the entities of every layout.
				default: // whole drawing
					foreach (vdFigure fig in this.mDoc.Model.Entities )
					{
						if ( this.mIgnFrozen )
						{
							if ( !fig.IsVisible() )
								continue;
						}
						else
						{
							if ( fig.Deleted || fig.Layer == null || fig.Document == null)
								continue;
						}
						fig.Draw(rf);
					}
					
					foreach (vdLayout lay in this.mDoc.LayOuts )
					{
						foreach (vdFigure fig in (lay as vdLayout).Entities )
						{
							if ( this.mIgnFrozen )
							{
								if ( !fig.IsVisible() )
									continue;
							}
							else
							{
								if ( fig.Deleted || fig.Layer == null || fig.Document == null)
									continue;
							}
							fig.Draw(rf);
						}
						
					}
					break;
			}

		}

		/// <summary>
		/// The search text is escaped, so it matches literally; for example, "a.b" does not match
		/// "axb". Every occurrence in the property is replaced, and the replacement text is passed
		/// to Regex.Replace, so "$" sequences in it are substitution tokens.
		/// </summary>
		private bool ReplaceString(ListViewItem lstItem)
		{
			Regex regex = new Regex(Regex.Escape(this.mSearchTXT));
			if ( mIgnCase )	
				regex = new Regex(Regex.Escape(this.mSearchTXT), RegexOptions.IgnoreCase);

			LstItem li = lstItem.Tag as LstItem;
			// Each property branch writes the new value, updates the figure and any owning block,
			// marks the item changed and unselected, and shows the new value in the Text column;
			// an unknown property name returns false.
			if ( li.PropName == "ToolTip")
			{
				li.Figure.ToolTip = regex.Replace(li.Figure.ToolTip, this.mReplaceTXT);
				li.Figure.Update();
				if ( li.Parent is vdBlock)
					(li.Parent as vdBlock).Update();

				li.Changed  = true;
				li.Selected = false;
				lstItem.SubItems[3].Text = li.Figure.ToolTip;
				return true;
			}
			if ( li.PropName == "URL")
			{
				li.Figure.URL = regex.Replace(li.Figure.URL, this.mReplaceTXT);
				li.Figure.Update();
				if ( li.Parent is vdBlock)
					(li.Parent as vdBlock).Update();

				li.Changed  = true;
				li.Selected = false;
				lstItem.SubItems[3].Text = li.Figure.URL;
				return true;
			}
			if ( li.PropName == "Label" )
			{
				li.Figure.Label = regex.Replace(li.Figure.Label, this.mReplaceTXT);
				li.Figure.Update();
				if ( li.Parent is vdBlock)
					(li.Parent as vdBlock).Update();

				li.Changed  = true;
				li.Selected = false;
				lstItem.SubItems[3].Text  = li.Figure.Label;
				return true;
			}
			if ( li.PropName == "TextString")
			{
				if (li.Figure is vdText)
				{
					vdText text = li.Figure as vdText;
					text.TextString = regex.Replace(text.TextString, this.mReplaceTXT);
					lstItem.SubItems[3].Text  = text.TextString;
				}
				if (li.Figure is vdMText)
				{
					vdMText text = li.Figure as vdMText;
					text.TextString = regex.Replace(text.TextString, this.mReplaceTXT);
					lstItem.SubItems[3].Text  = text.TextString;
				}
				li.Figure.Update();
				if ( li.Parent is vdBlock)
					(li.Parent as vdBlock).Update();

				li.Changed  = true;
				li.Selected = false;
				return true;
			}
			if ( li.PropName == "dimText")
			{
				if (li.Figure is vdDimension)
				{
					vdDimension text = li.Figure as vdDimension;
					text.dimText = regex.Replace(text.dimText, this.mReplaceTXT);
					lstItem.SubItems[3].Text  = text.dimText;
				}
				li.Figure.Update();
				if ( li.Parent is vdBlock)
					(li.Parent as vdBlock).Update();

				li.Changed  = true;
				li.Selected = false;
				return true;
			}
			if ( li.PropName == "ValueString")
			{
				if (li.Figure is vdAttribDef)
				{
					vdAttribDef text = li.Figure as vdAttribDef;
					text.ValueString = regex.Replace(text.ValueString, this.mReplaceTXT);
					lstItem.SubItems[3].Text  = text.ValueString;
				}
				if (li.Figure is vdAttrib)
				{
					vdAttrib text = li.Figure as vdAttrib;
					text.ValueString = regex.Replace(text.ValueString, this.mReplaceTXT);
					lstItem.SubItems[3].Text  = text.ValueString;
				}
				li.Figure.Update();
				if ( li.Parent is vdBlock)
					(li.Parent as vdBlock).Update();

				li.Changed  = true;
				li.Selected = false;
				return true;
			}
			return false;
					
		}
		#endregion


		#region Buttons/Events

		/// <summary>
		/// Each search starts from an empty result set and rebuilds both the columns and the rows.
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			this.mFoundItems.Clear();
			this.SelectTest();
			this.InitializeList();
			this.RefreshList(this.mFoundItems);
			
			
		}

		private void btnReplace_Click(object sender, System.EventArgs e)
		{
			// An empty replacement text makes this button do nothing, so this path never deletes
			// text.
			if ( this.mReplaceTXT == "" )
				return;
			if ( this.lstResults.Items.Count < 1 )
				return;
			if ( this.lstResults.SelectedIndices.Count < 1 )
				return;

			this.mSelectItem = this.lstResults.SelectedIndices[this.lstResults.SelectedIndices.Count-1];
			// All replacements from one click fall within a single undo group, which is closed at
			// the end of the method.
			this.mDoc.UndoHistory.StoreUndoGroup(true, "TEXTREPLACE");
			foreach (ListViewItem li in this.lstResults.Items)
			{
				// Only selected, non-xref rows are replaced; rows that were replaced are struck
				// through and grayed.
				if ( li.Selected && (li.Tag as LstItem).IsXref == false && this.ReplaceString(li))
				{
					li.Font  = new Font (li.Font, FontStyle.Strikeout ) ;
					li.ForeColor = System.Drawing.Color.Gray;
					li.BackColor = System.Drawing.Color.LightGray;
					(li.Tag as LstItem).Changed = true;
				}
			}
			this.lstResults.SelectedIndices.Clear();

			// Finds the next row to select: first the first unchanged non-xref row at or after
			// mSelectItem. For five rows with row 2 just replaced and row 3 untouched, row 3 is
			// chosen. When nothing is found, index stays 0; row 0 is then chosen if it is
			// unchanged, or else the first unchanged row from row 1 on, and if there is none,
			// nothing is selected.
			int index =0;
			for ( int i = this.mSelectItem; i < this.lstResults.Items.Count; i++)
			{
				if ((this.lstResults.Items[i].Tag as LstItem).Changed == false && (this.lstResults.Items[i].Tag as LstItem).IsXref == false)
				{
					index = i;
					break;
				}
			}
			// maybe the first one is not changed ans so far not selected
			if (index == 0 && (this.lstResults.Items[0].Tag as LstItem).Changed == false)
			{
				this.lstResults.SelectedIndices.Add(index);
			}
			else
			{
				// probably the first one was selected and it was changed .. so let's try to select one above it
				if ( index == 0 &&(this.lstResults.Items[0].Tag as LstItem).Changed == true ) 
				{
					for ( int i = 1; i < this.lstResults.Items.Count; i++)
					{
						if ((this.lstResults.Items[i].Tag as LstItem).Changed == false && (this.lstResults.Items[i].Tag as LstItem).IsXref == false)
						{
							index = i;
							break;
						}
					}  
				}
				// check one more time 
				if ( index != 0)
					this.lstResults.SelectedIndices.Add(index);
			}

			if ( this.lstResults.SelectedIndices.Count >0 )
				this.lstResults.Items[this.lstResults.SelectedIndices[0]].EnsureVisible();

			this.lstResults.Focus();
			this.lstResults.Update();
			this.lstResults.Refresh();
			// All rows are redrawn so the strikeout styling and the moved highlight appear.
			this.lstResults.RedrawItems(0, this.lstResults.Items.Count-1,false);
			this.mDoc.UndoHistory.StoreUndoGroup(false, "TEXTREPLACE");
			this.mDoc.Redraw(false);
		}

		private void btnDone_Click(object sender, System.EventArgs e)
		{
			// OK ends the loop in Show.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnReplaceAll_Click(object sender, System.EventArgs e)
		{
			if ( this.mReplaceTXT == "" )
				return;

			// The search runs again first, so the replacement works on fresh LstItems that reflect
			// the current drawing, with no Changed flags carried over.
			this.btnSearch_Click(sender, e);
			if ( this.lstResults.Items.Count < 1)
			{
				MessageBox.Show(GlobalizedDictionary.Dictionary["No results."]);
				return;
			}
			int count = 0;
			
			this.mDoc.UndoHistory.StoreUndoGroup(true, "TEXTREPLACE");
			foreach (ListViewItem li in this.lstResults.Items)
			{
				// Every unchanged, non-xref row is replaced regardless of selection, and a message
				// reports the count.
				if (!(li.Tag as LstItem).Changed && !(li.Tag as LstItem).IsXref && this.ReplaceString(li))
				{
					count++;
					li.Font  = new Font (li.Font, FontStyle.Strikeout ) ;
					li.ForeColor = System.Drawing.Color.Gray;
					li.BackColor = System.Drawing.Color.LightGray;
					(li.Tag as LstItem).Changed = true;
				}
			}
			if (count > 0)
			{
				this.lstResults.SelectedIndices.Clear();
				this.lstResults.Focus();
				this.lstResults.Update();
				this.lstResults.Refresh();
				this.lstResults.RedrawItems(0, this.lstResults.Items.Count-1,false);
				this.mDoc.Redraw(false);
				MessageBox.Show(GlobalizedDictionary.Dictionary["Texts replaced:"]+" " + count.ToString());
			}
			else
				MessageBox.Show(GlobalizedDictionary.Dictionary["No texts replaced."]);

			// The undo group is closed whether or not anything was replaced.
			this.mDoc.UndoHistory.StoreUndoGroup(false, "TEXTREPLACE");
		}

		private void txtSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter runs a search only when the search text is non-empty.
			if (e.KeyCode != Keys.Enter)
				return;

			if ( this.mSearchTXT.Length == 0)
				return;
			this.btnSearch_Click(sender, e);

		}

		#endregion

		/// <summary>
		/// Static, so it is shared by every instance; it stays (-1,-1) until Show first completes.
		/// </summary>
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

	}
}
