/*
 * Edits the "vertical" drawing entries of the chosen type and redraws a cross-section preview
 * after each change. The left tree lists entries whose keys start with "107" and uses each entry's
 * V2 as the node text. Selecting a node loads that entry into the editor through
 * RePopVerticalsPtName. Save adds an entry with the next free "1071xx" key, and Update overwrites
 * the fields of the selected entry. Both then rebuild the tree with PopTV1, redraw through xDrawCS
 * and reselect the node. The static fields keep the type, colour and font between instances of the
 * form.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex;

public class frmDwgSetUpVertical : Form
{
	/// <summary>
	/// ARGB colour that Save and Update write as V11. A colour picked in the dialog or loaded from
	/// an entry replaces it.
	/// </summary>
	private static int mVerticalColorInd = -16777216;

	/// <summary>
	/// Current type id. xPop sets it from the combo box, and every DwgDetails, KXBuildDefs and
	/// GetChildEntKey lookup here filters by it.
	/// </summary>
	private static short mTypeNo;

	private static int mColorIndex;

	/// <summary>
	/// Font stored as xID. Selecting a node resets it to "KX-Verticals" before the entry's own font
	/// is read.
	/// </summary>
	private static string mCurFontName = "KX-General";

	private static string mLinItem = "Dist";

	private static string mHWNItem = "HorWidth";

	private static string mPSNItem = "Slope";

	private static string mLPNItem = "RLPoint";

	/// <summary>
	/// Item name passed to the KXDwgDetails constructor for each new entry that Save creates.
	/// </summary>
	private static string mVPNItem = "Vertical";

	private static string mVARItem = "Variable";

	private static string mTTRItem = "TTR";

	private static MiviTro.Professional.vdObjects.vdDocument mDocument;

	private static string mHatchSeqOrLR = "Seq";

	private List<string> mLstShowPtNames = new List<string>();

	private IContainer components;

	private TreeView TV;

	private Label lblFontVerticals;

	private Button btnVerticalsFonts;

	private RadioButton RBVerFull;

	private RadioButton RbtVerTopOnly;

	private RadioButton RBVerBotOnly;

	private TextBox txtVPNAddText;

	private RadioButton RBVerticalAddText;

	private RadioButton RBVerticalAddParameter;

	private ContextMenuStrip MSPopUpVD;

	private ToolStripMenuItem MSVDPan;

	private ToolStripMenuItem MSVDZoomW;

	private ToolStripMenuItem MSVDZoomAll;

	private ToolStripMenuItem MSVDZoomIn;

	private ToolStripMenuItem MSVDZoomOut;

	private Button btnDelete;

	private Button btnExit;

	private Button btnVerticalUpdate;

	private TreeView TVVerticalsPointNo1;

	private Label lblVPNPointNo1;

	private Button btnVerticalNSave;

	private ComboBox CmbType;

	private Label lblType;

	private vdControls.vdFramedControl VD;

	private ComboBox cmbLineType;

	private Label lblLineType;

	private Label lblVerColor;

	private ComboBox cmbLineWeight;

	private Label lblVerLineWt;

	private TextBox txtVerColor;

	private TextBox txtVerFixHt;

	private RadioButton rbtVerFixHt;

	private SplitContainer splitContainer1;

	private SplitContainer splitContainer2;

	private SplitContainer splitContainer3;

	private SplitContainer splitContainer31;

	private SplitContainer splitContainer32;

	private SplitContainer splitContainer33;

	public frmDwgSetUpVertical()
	{
		InitializeComponent();
	}

	/// <summary>
	/// TV and TVVerticalsPointNo1 are both owner-drawn, and both hand their node painting to
	/// BCFunctions.
	/// </summary>
	private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
	{
		BCFunctions.TVDrawNode(sender, e);
	}

	/// <summary>
	/// Settings are saved on every close. Any failure is swallowed so that closing still goes
	/// ahead.
	/// </summary>
	private void frmDwgSetUp_FormClosing(object sender, FormClosingEventArgs e)
	{
		try
		{
			KXFunctions.xSaveSettings();
		}
		catch
		{
		}
	}

	/// <summary>
	/// The selection is keyed by "VDGRIPSET_" plus the active layout handle, followed by the
	/// viewport handle when one exists. With Create false a missing set gives null. Any exception
	/// gives a new empty selection instead.
	/// </summary>
	private MiviTro.Professional.vdCollections.vdSelection GetGripSelection(bool Create)
	{
		try
		{
			MiviTro.Professional.vdCollections.vdSelection selection = null;
			string key = "VDGRIPSET_" + VD.BaseControl.ActiveDocument.ActiveLayOut.Handle.ToStringValue() + ((VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort != null) ? VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort.Handle.ToStringValue() : "");
			selection = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.FindName(key);
			if (Create && selection == null)
			{
				selection = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.Add(key);
			}
			return selection;
		}
		catch (Exception)
		{
			return new MiviTro.Professional.vdCollections.vdSelection();
		}
	}

	private void ClearSelection()
	{
		try
		{
			if (GetGripSelection(Create: false) == null)
			{
				return;
			}
			MiviTro.Professional.vdCollections.vdSelection gripSelection = GetGripSelection(Create: false);
			if (gripSelection != null)
			{
				// Each figure is invalidated before and after its grips are hidden, and the whole
				// set is emptied afterwards.
				foreach (MiviTro.Professional.vdPrimaries.vdFigure item in gripSelection)
				{
					item.Invalidate();
					item.ShowGrips = false;
					item.Invalidate();
				}
				gripSelection.RemoveAll();
			}
		}
		catch (Exception)
		{
		}
	}

	public void gvdDocumentClearNDraw(MiviTro.Professional.vdObjects.vdDocument xVDDoc)
	{
		try
		{
			// Grips are cleared first, so no gripped figure stays shown once the document's
			// actions are removed and it is redrawn.
			ClearSelection();
			xVDDoc.ActionRemoveAll(true);
			xVDDoc.Redraw(fast: true);
		}
		catch (Exception)
		{
		}
	}

	private void TV_AfterSelect(object sender, TreeViewEventArgs e)
	{
		try
		{
			if (TV.SelectedNode == null)
			{
				return;
			}
			// Only six-character keys load into the editor (see RePopVerticalsPtName). A group
			// node just resets the font label.
			RePopVerticalsPtName(TV.SelectedNode.Name);
		}
		catch (Exception)
		{
		}
	}

	private void CmbType_SelectedIndexChanged(object sender, EventArgs e)
	{
		try
		{
			if (CmbType.SelectedIndex == -1)
			{
				return;
			}
			if (!KXTypes.GetIdFromName(CmbType.Text, out var xTypeNo))
			{
				return;
			}
			// The type name is saved under "DwgSetUpType", and Load restores it from there on the
			// next opening.
			Application.UserAppDataRegistry.SetValue("DwgSetUpType", CmbType.Text);
			DrareRel.CQBVar.KX.TypeNo = xTypeNo;
			xPop();
		}
		catch (Exception)
		{
		}
	}

	private void btnDelete_Click(object sender, EventArgs e)
	{
		try
		{
			if (TV.SelectedNode == null || MessageBox.Show("Do You Want To Delete ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
			{
				return;
			}
			// A key below 999 deletes a whole group, and a longer key deletes one entry. The tree
			// is rebuilt, and the preview is redrawn with the current view kept.
			DeleteSelectedNodeByKey();
			PopTV1();
			xDrawCS(xFirst: false);
		}
		catch (Exception)
		{
		}
	}

	private void btnExit_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void frmDwgSetUp_Load(object sender, EventArgs e)
	{
		try
		{
			// This comes first because xDrawCS and the line-type list both draw on mDocument.
			mDocument = VD.BaseControl.ActiveDocument;
			KXTypes.PopComboBox(CmbType);
			// If the stored name is not in the list, SelectedIndex stays -1 and is forced to 0.
			// Setting the combo text raises SelectedIndexChanged, and that handler sets mTypeNo
			// through xPop.
			string text = Application.UserAppDataRegistry.GetValue("DwgSetUpType", "1").ToString();
			DrareRel.CQBVar.KX.TypeNo = KXTypes.GetIdFromName(text);
			CmbType.Text = text;
			if (CmbType.SelectedIndex == -1)
			{
				CmbType.SelectedIndex = 0;
			}
			SelectTypeName();
			PopTV1();
			VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.CommandLine, bvalue: false);
			VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.Menu, bvalue: false);
			VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.PropertyWindow, bvalue: false);
			VD.BaseControl.ActiveDocument.Palette.Background = Color.White;
			// Adds the right-click pan and zoom menu over the drawing.
			VD.BaseControl.vdMouseUp += new MiviTro.Professional.Control.MouseUpEventHandler(BaseCont_MouseUp);
			xDrawCS(xFirst: true);
			KXBuildDefs.PopPointsTVAllTypes(TVVerticalsPointNo1);
			BCFunctions.Pop.LineTypes(mDocument, cmbLineType);
			BCFunctions.Pop.LineWeights(cmbLineWeight);
			// Selects the node keyed "107" if it exists. Its AfterSelect only resets the font
			// label, because the key is not six characters long.
			TV.SelectedNode = TV.Nodes["107"];
		}
		catch (Exception)
		{
		}
	}

	private void xPop()
	{
		try
		{
			// If the current combo text gives no type id, the method returns and mTypeNo and the
			// tree stay as they were.
			if (!KXTypes.GetIdFromName(CmbType.Text, out mTypeNo))
			{
				return;
			}
			DrareRel.CQBVar.KX.TypeNo = mTypeNo;
			PopTV1();
		}
		catch (Exception)
		{
		}
	}

	private void rbtVerFixHt_CheckedChanged(object sender, EventArgs e)
	{
		txtVerFixHt.Enabled = rbtVerFixHt.Checked;
	}

	private void btnVerticalNSave_Click(object sender, EventArgs e)
	{
		try
		{
			if (!VerticalNameValidation())
			{
				return;
			}
			// Both point fields come from the same selected point node.
			string xPointName1 = TVVerticalsPointNo1.SelectedNode.Text;
			string xPointName2 = TVVerticalsPointNo1.SelectedNode.Text;
			string xAddText = "-";
			// Label mode "0" means parameter and "1" means free text. The text becomes "-" when
			// the box is blank, and that includes a parameter name that validation has cleared.
			string xLabelMode = "0";
			if (!RBVerticalAddParameter.Checked)
			{
				xLabelMode = "1";
			}
			if (txtVPNAddText.Text.Trim() != "")
			{
				xAddText = txtVPNAddText.Text.Trim();
			}
			string text5 = "-";
			string text6 = "-";
			string text7 = "-";
			string text8 = "-";
			// Extent codes: "0" full height, "1" bottom only, "2" top only, "3" fixed height with
			// the height text kept in V13. The radio buttons share one panel, so at most one of
			// the overriding checks applies.
			string xExtent = "0";
			if (RBVerBotOnly.Checked)
			{
				xExtent = "1";
			}
			if (RbtVerTopOnly.Checked)
			{
				xExtent = "2";
			}
			if (rbtVerFixHt.Checked)
			{
				xExtent = "3";
			}
			// "SOLID" and "LW_20" are the values used when a combo box has no selection.
			string xLineType = "SOLID";
			if (cmbLineType.SelectedIndex != -1)
			{
				xLineType = cmbLineType.Text;
			}
			string xLineWeight = "LW_20";
			if (cmbLineWeight.SelectedIndex != -1)
			{
				xLineWeight = cmbLineWeight.Text;
			}
			string xV = xLineType;
			string xV2 = Convert.ToString(mVerticalColorInd);
			string xV3 = xLineWeight;
			string xV4 = txtVerFixHt.Text;
			string xEntName = "--";
			// With no "1071" children this gives 107101. Children 107101 and 107103 give 107104.
			int childEntKey = GetChildEntKey(1071);
			DrareRel.KXDwgDetails xDwgDetail = new DrareRel.KXDwgDetails(xEntName, xV4, xV3, xV2, xV, xLabelMode, xExtent, text8, text7, text6, text5, xAddText, xPointName2, xPointName1, mVPNItem, mCurFontName, childEntKey, mTypeNo);
			DwgDetails.AddSingle(xDwgDetail);
			PopTV1();
			xDrawCS(xFirst: false);
			// Reselecting the new node raises AfterSelect, which reloads the saved entry into the
			// editor.
			TV.SelectedNode = TV.Nodes[xDwgDetail.EntKey.ToString()];
		}
		catch (Exception)
		{
		}
	}

	private void btnVerticalUpdate_Click(object sender, EventArgs e)
	{
		try
		{
			if (!CheckNodeSelection())
			{
				return;
			}
			// The key is read before validation, and a non-numeric node name makes Convert throw
			// into the catch.
			int entKey = Convert.ToInt32(TV.SelectedNode.Name);
			if (!VerticalNameValidation())
			{
				return;
			}
			if (!GetDwgDetailForUpdate(entKey, out var xDwgDetail))
			{
				return;
			}
			// The fields are written onto the entry returned by GetDwgDetailForUpdate. They use
			// the same codes and defaults as Save.
			xDwgDetail.V1 = TVVerticalsPointNo1.SelectedNode.Text;
			xDwgDetail.V2 = TVVerticalsPointNo1.SelectedNode.Text;
			string xAddText = "-";
			string xLabelMode = "0";
			if (!RBVerticalAddParameter.Checked)
			{
				xLabelMode = "1";
			}
			if (txtVPNAddText.Text.Trim() != "")
			{
				xAddText = txtVPNAddText.Text.Trim();
			}
			xDwgDetail.V3 = xAddText;
			string xExtent = "0";
			if (RBVerBotOnly.Checked)
			{
				xExtent = "1";
			}
			if (RbtVerTopOnly.Checked)
			{
				xExtent = "2";
			}
			if (rbtVerFixHt.Checked)
			{
				xExtent = "3";
			}
			xDwgDetail.V8 = xExtent;
			xDwgDetail.V9 = xLabelMode;
			string xLineType = "SOLID";
			if (cmbLineType.SelectedIndex != -1)
			{
				xLineType = cmbLineType.Text;
			}
			string xLineWeight = "LW_20";
			if (cmbLineWeight.SelectedIndex != -1)
			{
				xLineWeight = cmbLineWeight.Text;
			}
			xDwgDetail.V10 = xLineType;
			xDwgDetail.V11 = Convert.ToString(mVerticalColorInd);
			xDwgDetail.V12 = xLineWeight;
			xDwgDetail.V13 = txtVerFixHt.Text;
			xDwgDetail.xID = mCurFontName;
			PopTV1();
			xDrawCS(xFirst: false);
			TV.SelectedNode = TV.Nodes[xDwgDetail.EntKey.ToString()];
		}
		catch (Exception)
		{
		}
	}

	private void btnVerticalsFonts_Click(object sender, EventArgs e)
	{
		try
		{
			frmKXFont frmKXFont = new frmKXFont(mCurFontName);
			frmKXFont.ShowDialog();
			frmKXFont.Dispose();
			// frmKXFont reports its choice through CQBVar.Misc. The flag is reset after use, so a
			// later dialog closed without a choice is not taken as an update.
			if (DrareRel.CQBVar.Misc.FontUpdateStatus)
			{
				mCurFontName = DrareRel.CQBVar.Misc.FontName;
				lblFontVerticals.Text = mCurFontName;
				xDrawCS(xFirst: false);
				DrareRel.CQBVar.Misc.FontUpdateStatus = false;
			}
		}
		catch (Exception)
		{
		}
	}

	private void txtVPNAddText_MouseDoubleClick(object sender, MouseEventArgs e)
	{
		try
		{
			if (RBVerticalAddParameter.Checked)
			{
				// In parameter mode a double-click opens the parameter picker and copies the
				// chosen name. In text mode it only focuses the box.
				KXFunctions.ShowFrmCV();
				txtVPNAddText.Text = DrareRel.CQBVar.KX.ConVarName;
			}
			else
			{
				txtVPNAddText.Focus();
			}
		}
		catch (Exception)
		{
		}
	}

	private void PopTV1()
	{
		try
		{
			TV.Nodes.Clear();
			List<DrareRel.KXDwgDetails> listType = DwgDetails.GetListType(mTypeNo);
			// Only keys whose first three digits are "107" are listed. Any key in the type with
			// fewer than three digits makes Substring throw, and the tree is left empty.
			List<DrareRel.KXDwgDetails> list = listType.FindAll((DrareRel.KXDwgDetails P) => P.EntKey.ToString().Substring(0, 3) == "107");
			for (int i = 0; i <= list.Count - 1; i++)
			{
				TV.Nodes.Add(Convert.ToString(list[i].EntKey), list[i].V2);
			}
		}
		catch (Exception)
		{
		}
	}

	private bool VerticalNameValidation()
	{
		try
		{
			// The point and a fixed height are hard failures. An unknown parameter name is
			// blanked, and the entry is then stored with "-" as its text.
			if (TVVerticalsPointNo1.SelectedNode == null || !IsPoint(TVVerticalsPointNo1.SelectedNode.Text))
			{
				MessageBox.Show("Invalid Point");
				return false;
			}
			// KXParameters.Exists is checked against the raw, untrimmed text.
			if (RBVerticalAddParameter.Checked && !KXParameters.Exists(txtVPNAddText.Text))
			{
				txtVPNAddText.Text = "";
			}
			// A fixed height passes if it parses as a double or names a KXANParams entry, for
			// example "2.5" or a parameter name.
			if (rbtVerFixHt.Checked && !double.TryParse(txtVerFixHt.Text, out var _) && !KXANParams.Exists(txtVerFixHt.Text))
			{
				MessageBox.Show("Invalid Height");
				return false;
			}
			return true;
		}
		catch (Exception)
		{
			return false;
		}
	}

	private void RePopVerticalsPtName(string Key)
	{
		try
		{
			// The default font is set before the length check, so group nodes reset the label too.
			mCurFontName = "KX-Verticals";
			lblFontVerticals.Text = mCurFontName;
			if (Key.Length != 6)
			{
				return;
			}
			TVVerticalsPointNo1.CollapseAll();
			DrareRel.KXDwgDetails byTypeEntKey = DwgDetails.GetByTypeEntKey(mTypeNo, Key);
			// Any V9 other than "0" selects free-text mode.
			if (byTypeEntKey.V9 == "0")
			{
				RBVerticalAddParameter.Checked = true;
			}
			else
			{
				RBVerticalAddText.Checked = true;
			}
			txtVPNAddText.Text = byTypeEntKey.V3;
			mCurFontName = byTypeEntKey.xID;
			if (!gFonts.CheckFontName(mCurFontName))
			{
				mCurFontName = "KX-Verticals";
			}
			lblFontVerticals.Text = mCurFontName;
			// The height box is reset and disabled first, so only extent "3" re-enables it with
			// V13. An unknown V8 leaves the radio buttons as they were.
			txtVerFixHt.Text = "0";
			txtVerFixHt.Enabled = false;
			string v = byTypeEntKey.V8;
			if (!(v == "0"))
			{
				if (!(v == "1"))
				{
					if (!(v == "2"))
					{
						if (v == "3")
						{
							rbtVerFixHt.Checked = true;
							txtVerFixHt.Enabled = true;
							txtVerFixHt.Text = byTypeEntKey.V13;
						}
					}
					else
					{
						RbtVerTopOnly.Checked = true;
					}
				}
				else
				{
					RBVerBotOnly.Checked = true;
				}
			}
			else
			{
				RBVerFull.Checked = true;
			}
			cmbLineType.Text = byTypeEntKey.V10;
			cmbLineWeight.Text = byTypeEntKey.V12;
			// Selects and expands the entry's V1 point in the point tree.
			xSelectPointFromTreeView(TVVerticalsPointNo1, byTypeEntKey.V1);
			// V11 is an ARGB int. The swatch and mVerticalColorInd both take it, and
			// mVerticalColorInd is what Save and Update write.
			int argb = Convert.ToInt32(byTypeEntKey.V11);
			mVerticalColorInd = argb;
			txtVerColor.BackColor = Color.FromArgb(argb);
		}
		catch (Exception)
		{
		}
	}

	private void BaseCont_MouseUp(MouseEventArgs e, ref bool cancel)
	{
		// Leaves MiviTro's own mouse-up handling in place. The menu is only added on right
		// click, at the click point in control coordinates.
		cancel = false;
		if (e.Button == MouseButtons.Right)
		{
			MSPopUpVD.Show(VD.BaseControl, new Point(e.X, e.Y));
		}
	}

	private void MSVDPan_Click(object sender, EventArgs e)
	{
		VD.BaseControl.ActiveDocument.CommandAction.Pan();
	}

	private void MSVDZoomW_Click(object sender, EventArgs e)
	{
		VD.CommandLine.PostExecuteCommand("ZoomW");
	}

	private void MSVDZoomAll_Click(object sender, EventArgs e)
	{
		VD.BaseControl.ActiveDocument.ZoomExtents();
		VD.BaseControl.ActiveDocument.Redraw(fast: true);
	}

	private void MSVDZoomIn_Click(object sender, EventArgs e)
	{
		// A scale of 0.5 zooms in and 2.0 zooms out. Each is followed by a fast redraw.
		VD.BaseControl.ActiveDocument.ZoomScale(0.5);
		VD.BaseControl.ActiveDocument.Redraw(fast: true);
	}

	private void MSVDZoomOut_Click(object sender, EventArgs e)
	{
		VD.BaseControl.ActiveDocument.ZoomScale(2.0);
		VD.BaseControl.ActiveDocument.Redraw(fast: true);
	}

	private void xSetTab()
	{
	}

	/// <summary>
	/// Clears check marks four levels deep. Nodes below the fourth level keep their state.
	/// </summary>
	private void xTVUnchecked(TreeView TV)
	{
		try
		{
			foreach (TreeNode node in TV.Nodes)
			{
				node.Checked = false;
				foreach (TreeNode node2 in node.Nodes)
				{
					node2.Checked = false;
					foreach (TreeNode node3 in node2.Nodes)
					{
						node3.Checked = false;
						foreach (TreeNode node4 in node3.Nodes)
						{
							node4.Checked = false;
						}
					}
				}
			}
		}
		catch (Exception)
		{
		}
	}

	private void DeleteSelectedNodeByKey()
	{
		try
		{
			int xEntKey = Convert.ToInt32(TV.SelectedNode.Name);
			// Three-digit group keys such as 107 are below 999, and six-digit entry keys such as
			// 107101 are not.
			if (xEntKey < 999)
			{
				DwgDetails.DelByGroup(mTypeNo, xEntKey);
			}
			else
			{
				DwgDetails.DelByTypeEntKey(mTypeNo, xEntKey);
			}
			PopTV1();
		}
		catch (Exception)
		{
		}
	}

	private void SelectTypeName()
	{
		try
		{
			KXTypes.PopComboBox(CmbType);
			if (KXTypes.GetById(DrareRel.CQBVar.KX.TypeNo, out var xType))
			{
				CmbType.Text = xType.Name;
			}
			else
			{
				CmbType.SelectedIndex = 0;
			}
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// The key is built as ParentEntKey followed by "00", so 1071 becomes 107100. Only entries
	/// whose key starts with the parent's digits can raise the maximum, and the result is one more
	/// than that maximum. An exception returns 0.
	/// </summary>
	private int GetChildEntKey(int ParentEntKey)
	{
		try
		{
			string ChildKey = Convert.ToString(ParentEntKey) + "00";
			int num = Convert.ToInt32(ChildKey);
			List<DrareRel.KXDwgDetails> listType = DwgDetails.GetListType(mTypeNo);
			List<DrareRel.KXDwgDetails> list = listType.FindAll((DrareRel.KXDwgDetails p) => p.EntKey.ToString().Substring(0, 3) == ChildKey.Substring(0, 3));
			if (list == null)
			{
				return num++;
			}
			for (int i = 0; i <= list.Count - 1; i++)
			{
				if (Convert.ToString(list[i].EntKey).StartsWith(Convert.ToString(ParentEntKey), StringComparison.Ordinal) && num < list[i].EntKey)
				{
					num = list[i].EntKey;
				}
			}
			return ++num;
		}
		catch (Exception)
		{
			return 0;
		}
	}

	private bool CheckNodeSelection()
	{
		try
		{
			if (TV.SelectedNode == null)
			{
				MessageBox.Show("No Item Is Selected");
				return false;
			}
			return true;
		}
		catch (Exception)
		{
			return false;
		}
	}

	private bool GetDwgDetailForUpdate(int EntKey, out DrareRel.KXDwgDetails xDwgDetail)
	{
		// xDwgDetail is given a new object first because an out parameter must be set before the
		// try. Find then replaces it, with null when no key matches.
		xDwgDetail = new DrareRel.KXDwgDetails();
		try
		{
			xDwgDetail = DwgDetails.GetListType(mTypeNo).Find((DrareRel.KXDwgDetails p) => p.EntKey == EntKey);
			if (xDwgDetail == null)
			{
				return false;
			}
			return true;
		}
		catch (Exception)
		{
			return false;
		}
	}

	private bool IsPoint(string xPointName)
	{
		try
		{
			// A point is valid only if KXBuildDefs resolves the name for the current type.
			if (KXBuildDefs.GetPoint(mTypeNo, xPointName, true) == null)
			{
				return false;
			}
			return true;
		}
		catch (Exception)
		{
			return false;
		}
	}

	private void xSelectPointFromTreeView(TreeView TV, string xPointName)
	{
		try
		{
			// BeginUpdate is paired with EndUpdate in the finally block, so the early returns
			// still let the tree repaint.
			TV.BeginUpdate();
			DrareRel.KXBuildDef point = KXBuildDefs.GetPoint(mTypeNo, xPointName, true);
			if (point != null)
			{
				// A point that resolves is searched under the top node keyed by its two-digit
				// type, so type 3 looks under "03". Its xBDKey is matched against node names on
				// the third and fourth levels. An unresolved name is matched against node text on
				// those levels in every top node.
				int num = TV.Nodes.IndexOfKey(Convert.ToString(point.xType.ToString("00")));
				if (num == -1)
				{
					return;
				}
				for (int i = 0; i <= TV.Nodes[num].Nodes.Count - 1; i++)
				{
					foreach (TreeNode node in TV.Nodes[num].Nodes[i].Nodes)
					{
						if (Convert.ToString(point.xBDKey) == node.Name)
						{
							TV.Nodes[num].Nodes[i].Expand();
							TV.SelectedNode = node;
							return;
						}
						foreach (TreeNode node2 in node.Nodes)
						{
							if (Convert.ToString(point.xBDKey) == node2.Name)
							{
								TV.Nodes[num].Nodes[i].Expand();
								node2.Expand();
								TV.SelectedNode = node2;
								return;
							}
						}
					}
				}
			}
			else
			{
				foreach (TreeNode node3 in TV.Nodes)
				{
					foreach (TreeNode node4 in node3.Nodes)
					{
						foreach (TreeNode node5 in node4.Nodes)
						{
							if (node5.Text == xPointName)
							{
								node4.Expand();
								TV.SelectedNode = node5;
								return;
							}
							foreach (TreeNode node6 in node5.Nodes)
							{
								if (node6.Text == xPointName)
								{
									node5.Expand();
									TV.SelectedNode = node6;
									return;
								}
							}
						}
					}
				}
			}
		}
		catch (Exception)
		{
		}
		finally
		{
			TV.EndUpdate();
		}
	}

	private void xDrawCS(bool xFirst)
	{
		try
		{
			double viewSize = 1.0;
			MiviTro.Geometry.gPoint viewCenter = new MiviTro.Geometry.gPoint();
			try
			{
				// On later redraws the view centre and size are kept and restored after the
				// reload. The first draw zooms to extents instead.
				if (!xFirst)
				{
					viewCenter = VD.BaseControl.ActiveDocument.ViewCenter;
					viewSize = VD.BaseControl.ActiveDocument.ViewSize;
				}
			}
			catch (Exception)
			{
			}
			double curKM = KXChainages.CurKM;
			VD.CommandLine.History.Clear();
			// Names containing "-CP-" are removed from the list that GetPointNames returns before
			// the section is drawn.
			KXCS.GetPointNames().RemoveAll((string p) => p.Contains("-CP-"));
			if (KXDwg.DrawCSSingle(mDocument, false, false))
			{
				// The file is named from the current chainage, padded to seven digits, so a
				// chainage of 1250 opens "CS-0001250.dxf" in the project's DWGCS folder.
				string fileName = DrareRel.CQBVar.Path.Drive + DrareRel.CQBVar.PrjName + "\\DWGCS\\CS-" + $"{curKM:0000000}" + ".dxf";
				VD.BaseControl.ActiveDocument.Open(fileName);
				VD.BaseControl.ActiveDocument.Palette.Background = Color.White;
				if (xFirst)
				{
					VD.BaseControl.ActiveDocument.ZoomExtents();
				}
				else
				{
					VD.BaseControl.ActiveDocument.ViewCenter = viewCenter;
					VD.BaseControl.ActiveDocument.ViewSize = viewSize;
				}
				VD.BaseControl.ActiveDocument.Redraw(fast: true);
			}
			// Point names are drawn only when the list holds names, and the document is then
			// cleared of grips and redrawn.
			if (mLstShowPtNames.Count > 0)
			{
				KXDwg.DrawPtNames(mDocument, KXChainages.CurKM, mLstShowPtNames);
				gvdDocumentClearNDraw(mDocument);
			}
		}
		catch (Exception)
		{
		}
	}

	private void txtVerColor_MouseDoubleClick(object sender, MouseEventArgs e)
	{
		try
		{
			ColorDialog colorDialog = new ColorDialog();
			if (colorDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// The colour is stored as an ARGB int, the same form that RePopVerticalsPtName reads
			// back from V11.
			mVerticalColorInd = colorDialog.Color.ToArgb();
			txtVerColor.BackColor = colorDialog.Color;
		}
		catch (Exception)
		{
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
			// Mono's ContextMenuStrip(components) does not join components, so its window is closed here.
			MSPopUpVD.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// On the left, the type combo sits above the entry tree. On the right, the editor sits above
	/// the drawing control VD. The editor holds the point tree, the label and extent options, and a
	/// panel of style fields and buttons. RBVerBotOnly and RBVerticalAddParameter start checked, so
	/// these are the defaults until an entry is loaded.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(DaldaDex.frmDwgSetUpVertical));
		this.TV = new System.Windows.Forms.TreeView();
		this.lblFontVerticals = new System.Windows.Forms.Label();
		this.btnVerticalsFonts = new System.Windows.Forms.Button();
		this.txtVerFixHt = new System.Windows.Forms.TextBox();
		this.rbtVerFixHt = new System.Windows.Forms.RadioButton();
		this.RBVerFull = new System.Windows.Forms.RadioButton();
		this.RbtVerTopOnly = new System.Windows.Forms.RadioButton();
		this.RBVerBotOnly = new System.Windows.Forms.RadioButton();
		this.txtVPNAddText = new System.Windows.Forms.TextBox();
		this.RBVerticalAddText = new System.Windows.Forms.RadioButton();
		this.RBVerticalAddParameter = new System.Windows.Forms.RadioButton();
		this.MSPopUpVD = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.MSVDPan = new System.Windows.Forms.ToolStripMenuItem();
		this.MSVDZoomW = new System.Windows.Forms.ToolStripMenuItem();
		this.MSVDZoomAll = new System.Windows.Forms.ToolStripMenuItem();
		this.MSVDZoomIn = new System.Windows.Forms.ToolStripMenuItem();
		this.MSVDZoomOut = new System.Windows.Forms.ToolStripMenuItem();
		this.btnDelete = new System.Windows.Forms.Button();
		this.btnExit = new System.Windows.Forms.Button();
		this.splitContainer31 = new System.Windows.Forms.SplitContainer();
		this.TVVerticalsPointNo1 = new System.Windows.Forms.TreeView();
		this.lblVPNPointNo1 = new System.Windows.Forms.Label();
		this.splitContainer32 = new System.Windows.Forms.SplitContainer();
		this.splitContainer33 = new System.Windows.Forms.SplitContainer();
		this.cmbLineType = new System.Windows.Forms.ComboBox();
		this.btnVerticalNSave = new System.Windows.Forms.Button();
		this.txtVerColor = new System.Windows.Forms.TextBox();
		this.btnVerticalUpdate = new System.Windows.Forms.Button();
		this.lblLineType = new System.Windows.Forms.Label();
		this.cmbLineWeight = new System.Windows.Forms.ComboBox();
		this.lblVerColor = new System.Windows.Forms.Label();
		this.lblVerLineWt = new System.Windows.Forms.Label();
		this.CmbType = new System.Windows.Forms.ComboBox();
		this.lblType = new System.Windows.Forms.Label();
		this.VD = new vdControls.vdFramedControl();
		this.splitContainer1 = new System.Windows.Forms.SplitContainer();
		this.splitContainer2 = new System.Windows.Forms.SplitContainer();
		this.splitContainer3 = new System.Windows.Forms.SplitContainer();
		this.MSPopUpVD.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.splitContainer31).BeginInit();
		this.splitContainer31.Panel1.SuspendLayout();
		this.splitContainer31.Panel2.SuspendLayout();
		this.splitContainer31.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.splitContainer32).BeginInit();
		this.splitContainer32.Panel1.SuspendLayout();
		this.splitContainer32.Panel2.SuspendLayout();
		this.splitContainer32.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.splitContainer33).BeginInit();
		this.splitContainer33.Panel1.SuspendLayout();
		this.splitContainer33.Panel2.SuspendLayout();
		this.splitContainer33.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.splitContainer1).BeginInit();
		this.splitContainer1.Panel1.SuspendLayout();
		this.splitContainer1.Panel2.SuspendLayout();
		this.splitContainer1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.splitContainer2).BeginInit();
		this.splitContainer2.Panel1.SuspendLayout();
		this.splitContainer2.Panel2.SuspendLayout();
		this.splitContainer2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.splitContainer3).BeginInit();
		this.splitContainer3.Panel1.SuspendLayout();
		this.splitContainer3.Panel2.SuspendLayout();
		this.splitContainer3.SuspendLayout();
		base.SuspendLayout();
		this.TV.Dock = System.Windows.Forms.DockStyle.Fill;
		this.TV.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
		this.TV.HideSelection = false;
		this.TV.Location = new System.Drawing.Point(0, 0);
		this.TV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.TV.Name = "TV";
		this.TV.Size = new System.Drawing.Size(298, 583);
		this.TV.TabIndex = 61;
		this.TV.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(TV_DrawNode);
		this.TV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(TV_AfterSelect);
		this.lblFontVerticals.AutoSize = true;
		this.lblFontVerticals.BackColor = System.Drawing.Color.White;
		this.lblFontVerticals.Font = new System.Drawing.Font("Segoe UI", 9f);
		this.lblFontVerticals.Location = new System.Drawing.Point(26, 162);
		this.lblFontVerticals.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.lblFontVerticals.Name = "lblFontVerticals";
		this.lblFontVerticals.Size = new System.Drawing.Size(31, 15);
		this.lblFontVerticals.TabIndex = 97;
		this.lblFontVerticals.Text = "Font";
		this.btnVerticalsFonts.Location = new System.Drawing.Point(22, 178);
		this.btnVerticalsFonts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.btnVerticalsFonts.Name = "btnVerticalsFonts";
		this.btnVerticalsFonts.Size = new System.Drawing.Size(92, 29);
		this.btnVerticalsFonts.TabIndex = 92;
		this.btnVerticalsFonts.Text = "Font";
		this.btnVerticalsFonts.UseVisualStyleBackColor = true;
		this.btnVerticalsFonts.Click += new System.EventHandler(btnVerticalsFonts_Click);
		this.txtVerFixHt.Location = new System.Drawing.Point(173, 108);
		this.txtVerFixHt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.txtVerFixHt.Name = "txtVerFixHt";
		this.txtVerFixHt.Size = new System.Drawing.Size(101, 23);
		this.txtVerFixHt.TabIndex = 93;
		this.rbtVerFixHt.AutoSize = true;
		this.rbtVerFixHt.Location = new System.Drawing.Point(173, 72);
		this.rbtVerFixHt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.rbtVerFixHt.Name = "rbtVerFixHt";
		this.rbtVerFixHt.Size = new System.Drawing.Size(79, 19);
		this.rbtVerFixHt.TabIndex = 92;
		this.rbtVerFixHt.Text = "Fix Height";
		this.rbtVerFixHt.UseVisualStyleBackColor = true;
		this.rbtVerFixHt.CheckedChanged += new System.EventHandler(rbtVerFixHt_CheckedChanged);
		this.RBVerFull.AutoSize = true;
		this.RBVerFull.Location = new System.Drawing.Point(36, 72);
		this.RBVerFull.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.RBVerFull.Name = "RBVerFull";
		this.RBVerFull.Size = new System.Drawing.Size(83, 19);
		this.RBVerFull.TabIndex = 89;
		this.RBVerFull.Text = "Full Height";
		this.RBVerFull.UseVisualStyleBackColor = true;
		this.RbtVerTopOnly.AutoSize = true;
		this.RbtVerTopOnly.Location = new System.Drawing.Point(173, 29);
		this.RbtVerTopOnly.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.RbtVerTopOnly.Name = "RbtVerTopOnly";
		this.RbtVerTopOnly.Size = new System.Drawing.Size(72, 19);
		this.RbtVerTopOnly.TabIndex = 91;
		this.RbtVerTopOnly.Text = "Top Only";
		this.RbtVerTopOnly.UseVisualStyleBackColor = true;
		this.RBVerBotOnly.AutoSize = true;
		this.RBVerBotOnly.Checked = true;
		this.RBVerBotOnly.Location = new System.Drawing.Point(36, 29);
		this.RBVerBotOnly.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.RBVerBotOnly.Name = "RBVerBotOnly";
		this.RBVerBotOnly.Size = new System.Drawing.Size(93, 19);
		this.RBVerBotOnly.TabIndex = 90;
		this.RBVerBotOnly.TabStop = true;
		this.RBVerBotOnly.Text = "Bottom Only";
		this.RBVerBotOnly.UseVisualStyleBackColor = true;
		this.txtVPNAddText.Location = new System.Drawing.Point(21, 59);
		this.txtVPNAddText.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.txtVPNAddText.Name = "txtVPNAddText";
		this.txtVPNAddText.Size = new System.Drawing.Size(253, 23);
		this.txtVPNAddText.TabIndex = 51;
		this.txtVPNAddText.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtVPNAddText_MouseDoubleClick);
		this.RBVerticalAddText.AutoSize = true;
		this.RBVerticalAddText.Location = new System.Drawing.Point(156, 20);
		this.RBVerticalAddText.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.RBVerticalAddText.Name = "RBVerticalAddText";
		this.RBVerticalAddText.Size = new System.Drawing.Size(71, 19);
		this.RBVerticalAddText.TabIndex = 94;
		this.RBVerticalAddText.Text = "Add Text";
		this.RBVerticalAddText.UseVisualStyleBackColor = true;
		this.RBVerticalAddParameter.AutoSize = true;
		this.RBVerticalAddParameter.Checked = true;
		this.RBVerticalAddParameter.Location = new System.Drawing.Point(21, 20);
		this.RBVerticalAddParameter.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.RBVerticalAddParameter.Name = "RBVerticalAddParameter";
		this.RBVerticalAddParameter.Size = new System.Drawing.Size(104, 19);
		this.RBVerticalAddParameter.TabIndex = 93;
		this.RBVerticalAddParameter.TabStop = true;
		this.RBVerticalAddParameter.Text = "Add Parameter";
		this.RBVerticalAddParameter.UseVisualStyleBackColor = true;
		this.MSPopUpVD.ImageScalingSize = new System.Drawing.Size(20, 20);
		this.MSPopUpVD.Items.AddRange(new System.Windows.Forms.ToolStripItem[5] { this.MSVDPan, this.MSVDZoomW, this.MSVDZoomAll, this.MSVDZoomIn, this.MSVDZoomOut });
		this.MSPopUpVD.Name = "MSPopUpVD";
		this.MSPopUpVD.Size = new System.Drawing.Size(130, 114);
		this.MSPopUpVD.Text = "VD";
		this.MSVDPan.Name = "MSVDPan";
		this.MSVDPan.Size = new System.Drawing.Size(129, 22);
		this.MSVDPan.Text = "Pan";
		this.MSVDPan.Click += new System.EventHandler(MSVDPan_Click);
		this.MSVDZoomW.Name = "MSVDZoomW";
		this.MSVDZoomW.Size = new System.Drawing.Size(129, 22);
		this.MSVDZoomW.Text = "Zoom W";
		this.MSVDZoomW.Click += new System.EventHandler(MSVDZoomW_Click);
		this.MSVDZoomAll.Name = "MSVDZoomAll";
		this.MSVDZoomAll.Size = new System.Drawing.Size(129, 22);
		this.MSVDZoomAll.Text = "Zoom All";
		this.MSVDZoomAll.Click += new System.EventHandler(MSVDZoomAll_Click);
		this.MSVDZoomIn.Name = "MSVDZoomIn";
		this.MSVDZoomIn.Size = new System.Drawing.Size(129, 22);
		this.MSVDZoomIn.Text = "Zoom In";
		this.MSVDZoomIn.Click += new System.EventHandler(MSVDZoomIn_Click);
		this.MSVDZoomOut.Name = "MSVDZoomOut";
		this.MSVDZoomOut.Size = new System.Drawing.Size(129, 22);
		this.MSVDZoomOut.Text = "Zoom Out";
		this.MSVDZoomOut.Click += new System.EventHandler(MSVDZoomOut_Click);
		this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.btnDelete.Location = new System.Drawing.Point(22, 248);
		this.btnDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.btnDelete.Name = "btnDelete";
		this.btnDelete.Size = new System.Drawing.Size(92, 29);
		this.btnDelete.TabIndex = 64;
		this.btnDelete.Text = "Delete";
		this.btnDelete.UseVisualStyleBackColor = true;
		this.btnDelete.Click += new System.EventHandler(btnDelete_Click);
		this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.btnExit.Location = new System.Drawing.Point(122, 248);
		this.btnExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.btnExit.Name = "btnExit";
		this.btnExit.Size = new System.Drawing.Size(92, 29);
		this.btnExit.TabIndex = 63;
		this.btnExit.Text = "Exit";
		this.btnExit.UseVisualStyleBackColor = true;
		this.btnExit.Click += new System.EventHandler(btnExit_Click);
		this.splitContainer31.BackColor = System.Drawing.Color.White;
		this.splitContainer31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.splitContainer31.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer31.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
		this.splitContainer31.IsSplitterFixed = true;
		this.splitContainer31.Location = new System.Drawing.Point(0, 0);
		this.splitContainer31.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.splitContainer31.Name = "splitContainer31";
		this.splitContainer31.Panel1.Controls.Add(this.TVVerticalsPointNo1);
		this.splitContainer31.Panel1.Controls.Add(this.lblVPNPointNo1);
		this.splitContainer31.Panel2.Controls.Add(this.splitContainer32);
		this.splitContainer31.Size = new System.Drawing.Size(873, 300);
		this.splitContainer31.SplitterDistance = 300;
		this.splitContainer31.SplitterWidth = 5;
		this.splitContainer31.TabIndex = 105;
		this.TVVerticalsPointNo1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.TVVerticalsPointNo1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
		this.TVVerticalsPointNo1.HideSelection = false;
		this.TVVerticalsPointNo1.Location = new System.Drawing.Point(0, 32);
		this.TVVerticalsPointNo1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.TVVerticalsPointNo1.Name = "TVVerticalsPointNo1";
		this.TVVerticalsPointNo1.Size = new System.Drawing.Size(298, 266);
		this.TVVerticalsPointNo1.TabIndex = 49;
		this.TVVerticalsPointNo1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(TV_DrawNode);
		this.lblVPNPointNo1.BackColor = System.Drawing.Color.White;
		this.lblVPNPointNo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblVPNPointNo1.Dock = System.Windows.Forms.DockStyle.Top;
		this.lblVPNPointNo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.lblVPNPointNo1.Location = new System.Drawing.Point(0, 0);
		this.lblVPNPointNo1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.lblVPNPointNo1.Name = "lblVPNPointNo1";
		this.lblVPNPointNo1.Size = new System.Drawing.Size(298, 32);
		this.lblVPNPointNo1.TabIndex = 48;
		this.lblVPNPointNo1.Text = "PointNo1";
		this.lblVPNPointNo1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.splitContainer32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.splitContainer32.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer32.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
		this.splitContainer32.IsSplitterFixed = true;
		this.splitContainer32.Location = new System.Drawing.Point(0, 0);
		this.splitContainer32.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.splitContainer32.Name = "splitContainer32";
		this.splitContainer32.Panel1.Controls.Add(this.splitContainer33);
		this.splitContainer32.Panel2.Controls.Add(this.btnDelete);
		this.splitContainer32.Panel2.Controls.Add(this.btnExit);
		this.splitContainer32.Panel2.Controls.Add(this.cmbLineType);
		this.splitContainer32.Panel2.Controls.Add(this.btnVerticalNSave);
		this.splitContainer32.Panel2.Controls.Add(this.txtVerColor);
		this.splitContainer32.Panel2.Controls.Add(this.btnVerticalUpdate);
		this.splitContainer32.Panel2.Controls.Add(this.lblLineType);
		this.splitContainer32.Panel2.Controls.Add(this.lblFontVerticals);
		this.splitContainer32.Panel2.Controls.Add(this.cmbLineWeight);
		this.splitContainer32.Panel2.Controls.Add(this.btnVerticalsFonts);
		this.splitContainer32.Panel2.Controls.Add(this.lblVerColor);
		this.splitContainer32.Panel2.Controls.Add(this.lblVerLineWt);
		this.splitContainer32.Size = new System.Drawing.Size(568, 300);
		this.splitContainer32.SplitterDistance = 300;
		this.splitContainer32.SplitterWidth = 5;
		this.splitContainer32.TabIndex = 0;
		this.splitContainer33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.splitContainer33.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer33.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
		this.splitContainer33.IsSplitterFixed = true;
		this.splitContainer33.Location = new System.Drawing.Point(0, 0);
		this.splitContainer33.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.splitContainer33.Name = "splitContainer33";
		this.splitContainer33.Orientation = System.Windows.Forms.Orientation.Horizontal;
		this.splitContainer33.Panel1.Controls.Add(this.txtVPNAddText);
		this.splitContainer33.Panel1.Controls.Add(this.RBVerticalAddParameter);
		this.splitContainer33.Panel1.Controls.Add(this.RBVerticalAddText);
		this.splitContainer33.Panel2.Controls.Add(this.txtVerFixHt);
		this.splitContainer33.Panel2.Controls.Add(this.RBVerBotOnly);
		this.splitContainer33.Panel2.Controls.Add(this.rbtVerFixHt);
		this.splitContainer33.Panel2.Controls.Add(this.RbtVerTopOnly);
		this.splitContainer33.Panel2.Controls.Add(this.RBVerFull);
		this.splitContainer33.Size = new System.Drawing.Size(300, 300);
		this.splitContainer33.SplitterDistance = 100;
		this.splitContainer33.SplitterWidth = 5;
		this.splitContainer33.TabIndex = 0;
		this.cmbLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbLineType.FormattingEnabled = true;
		this.cmbLineType.Location = new System.Drawing.Point(24, 27);
		this.cmbLineType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.cmbLineType.Name = "cmbLineType";
		this.cmbLineType.Size = new System.Drawing.Size(198, 23);
		this.cmbLineType.TabIndex = 98;
		this.btnVerticalNSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.btnVerticalNSave.Location = new System.Drawing.Point(22, 213);
		this.btnVerticalNSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.btnVerticalNSave.Name = "btnVerticalNSave";
		this.btnVerticalNSave.Size = new System.Drawing.Size(92, 29);
		this.btnVerticalNSave.TabIndex = 64;
		this.btnVerticalNSave.Text = "Save";
		this.btnVerticalNSave.UseVisualStyleBackColor = true;
		this.btnVerticalNSave.Click += new System.EventHandler(btnVerticalNSave_Click);
		this.txtVerColor.Location = new System.Drawing.Point(22, 129);
		this.txtVerColor.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.txtVerColor.Name = "txtVerColor";
		this.txtVerColor.Size = new System.Drawing.Size(198, 23);
		this.txtVerColor.TabIndex = 104;
		this.txtVerColor.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtVerColor_MouseDoubleClick);
		this.btnVerticalUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.btnVerticalUpdate.Location = new System.Drawing.Point(122, 213);
		this.btnVerticalUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.btnVerticalUpdate.Name = "btnVerticalUpdate";
		this.btnVerticalUpdate.Size = new System.Drawing.Size(92, 29);
		this.btnVerticalUpdate.TabIndex = 93;
		this.btnVerticalUpdate.Text = "Update";
		this.btnVerticalUpdate.UseVisualStyleBackColor = true;
		this.btnVerticalUpdate.Click += new System.EventHandler(btnVerticalUpdate_Click);
		this.lblLineType.AutoSize = true;
		this.lblLineType.BackColor = System.Drawing.Color.White;
		this.lblLineType.Font = new System.Drawing.Font("Segoe UI", 9f);
		this.lblLineType.Location = new System.Drawing.Point(27, 10);
		this.lblLineType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.lblLineType.Name = "lblLineType";
		this.lblLineType.Size = new System.Drawing.Size(56, 15);
		this.lblLineType.TabIndex = 99;
		this.lblLineType.Text = "Line Type";
		this.lblLineType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		this.cmbLineWeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbLineWeight.FormattingEnabled = true;
		this.cmbLineWeight.Location = new System.Drawing.Point(22, 78);
		this.cmbLineWeight.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.cmbLineWeight.Name = "cmbLineWeight";
		this.cmbLineWeight.Size = new System.Drawing.Size(198, 23);
		this.cmbLineWeight.TabIndex = 102;
		this.lblVerColor.AutoSize = true;
		this.lblVerColor.BackColor = System.Drawing.Color.White;
		this.lblVerColor.Font = new System.Drawing.Font("Segoe UI", 9f);
		this.lblVerColor.Location = new System.Drawing.Point(25, 112);
		this.lblVerColor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.lblVerColor.Name = "lblVerColor";
		this.lblVerColor.Size = new System.Drawing.Size(36, 15);
		this.lblVerColor.TabIndex = 100;
		this.lblVerColor.Text = "Color";
		this.lblVerColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.lblVerLineWt.AutoSize = true;
		this.lblVerLineWt.BackColor = System.Drawing.Color.White;
		this.lblVerLineWt.Font = new System.Drawing.Font("Segoe UI", 9f);
		this.lblVerLineWt.Location = new System.Drawing.Point(25, 61);
		this.lblVerLineWt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.lblVerLineWt.Name = "lblVerLineWt";
		this.lblVerLineWt.Size = new System.Drawing.Size(70, 15);
		this.lblVerLineWt.TabIndex = 103;
		this.lblVerLineWt.Text = "Line Weight";
		this.lblVerLineWt.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		this.CmbType.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.CmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.CmbType.FormattingEnabled = true;
		this.CmbType.Location = new System.Drawing.Point(0, 40);
		this.CmbType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.CmbType.Name = "CmbType";
		this.CmbType.Size = new System.Drawing.Size(298, 23);
		this.CmbType.TabIndex = 60;
		this.CmbType.SelectedIndexChanged += new System.EventHandler(CmbType_SelectedIndexChanged);
		this.lblType.BackColor = System.Drawing.Color.White;
		this.lblType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblType.Dock = System.Windows.Forms.DockStyle.Top;
		this.lblType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.lblType.Location = new System.Drawing.Point(0, 0);
		this.lblType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.lblType.Name = "lblType";
		this.lblType.Padding = new System.Windows.Forms.Padding(6);
		this.lblType.Size = new System.Drawing.Size(298, 32);
		this.lblType.TabIndex = 59;
		this.lblType.Text = "Types";
		this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.VD.AccessibleRole = System.Windows.Forms.AccessibleRole.Pane;
		this.VD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.VD.DisplayPolarCoord = false;
		this.VD.Dock = System.Windows.Forms.DockStyle.Fill;
		this.VD.HistoryLines = 1u;
		this.VD.LoadCommandstxt = true;
		this.VD.LoadMenutxt = true;
		this.VD.Location = new System.Drawing.Point(0, 0);
		this.VD.Margin = new System.Windows.Forms.Padding(5);
		this.VD.Name = "VD";
		this.VD.PropertyGridWidth = 300u;
		this.VD.Size = new System.Drawing.Size(871, 348);
		this.VD.TabIndex = 65;
		this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
		this.splitContainer1.IsSplitterFixed = true;
		this.splitContainer1.Location = new System.Drawing.Point(3, 3);
		this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.splitContainer1.Name = "splitContainer1";
		this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
		this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
		this.splitContainer1.Size = new System.Drawing.Size(1178, 655);
		this.splitContainer1.SplitterDistance = 300;
		this.splitContainer1.SplitterWidth = 5;
		this.splitContainer1.TabIndex = 66;
		this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
		this.splitContainer2.IsSplitterFixed = true;
		this.splitContainer2.Location = new System.Drawing.Point(0, 0);
		this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.splitContainer2.Name = "splitContainer2";
		this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
		this.splitContainer2.Panel1.Controls.Add(this.lblType);
		this.splitContainer2.Panel1.Controls.Add(this.CmbType);
		this.splitContainer2.Panel2.Controls.Add(this.TV);
		this.splitContainer2.Size = new System.Drawing.Size(300, 655);
		this.splitContainer2.SplitterDistance = 65;
		this.splitContainer2.SplitterWidth = 5;
		this.splitContainer2.TabIndex = 0;
		this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
		this.splitContainer3.IsSplitterFixed = true;
		this.splitContainer3.Location = new System.Drawing.Point(0, 0);
		this.splitContainer3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.splitContainer3.Name = "splitContainer3";
		this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
		this.splitContainer3.Panel1.Controls.Add(this.splitContainer31);
		this.splitContainer3.Panel2.Controls.Add(this.VD);
		this.splitContainer3.Size = new System.Drawing.Size(873, 655);
		this.splitContainer3.SplitterDistance = 300;
		this.splitContainer3.SplitterWidth = 5;
		this.splitContainer3.TabIndex = 0;
		base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.AutoSize = true;
		this.BackColor = System.Drawing.Color.White;
		base.ClientSize = new System.Drawing.Size(1184, 661);
		base.Controls.Add(this.splitContainer1);
		base.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		base.Name = "frmDwgSetUpVertical";
		base.Padding = new System.Windows.Forms.Padding(3);
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Drawing SetUp - Vertical";
		base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmDwgSetUp_FormClosing);
		base.Load += new System.EventHandler(frmDwgSetUp_Load);
		this.MSPopUpVD.ResumeLayout(false);
		this.splitContainer31.Panel1.ResumeLayout(false);
		this.splitContainer31.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.splitContainer31).EndInit();
		this.splitContainer31.ResumeLayout(false);
		this.splitContainer32.Panel1.ResumeLayout(false);
		this.splitContainer32.Panel2.ResumeLayout(false);
		this.splitContainer32.Panel2.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.splitContainer32).EndInit();
		this.splitContainer32.ResumeLayout(false);
		this.splitContainer33.Panel1.ResumeLayout(false);
		this.splitContainer33.Panel1.PerformLayout();
		this.splitContainer33.Panel2.ResumeLayout(false);
		this.splitContainer33.Panel2.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.splitContainer33).EndInit();
		this.splitContainer33.ResumeLayout(false);
		this.splitContainer1.Panel1.ResumeLayout(false);
		this.splitContainer1.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.splitContainer1).EndInit();
		this.splitContainer1.ResumeLayout(false);
		this.splitContainer2.Panel1.ResumeLayout(false);
		this.splitContainer2.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.splitContainer2).EndInit();
		this.splitContainer2.ResumeLayout(false);
		this.splitContainer3.Panel1.ResumeLayout(false);
		this.splitContainer3.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.splitContainer3).EndInit();
		this.splitContainer3.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
