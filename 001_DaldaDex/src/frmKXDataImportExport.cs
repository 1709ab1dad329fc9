/*
 * Shows program data tables in a spreadsheet, with a tree on the left choosing which table to
 * show. Two radio buttons pick the source, and the choice is remembered in the user's application
 * registry. The KX-LDT source is a list of named tables that fill the sheet only when View is
 * pressed. The KX-CS source fills the sheet as soon as a node is selected, using the cross-section
 * data held in KXCS.CS for the current chainage, which the chainage buttons reload. Every fill
 * method clears the worksheet, writes a header row at row 0 and then one data row per record, all
 * inside a Begin/EndUpdate pair. The sheet can be copied out as tab-separated text or saved as an
 * .xls file named after the last table viewed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DaldaDex;
using DrareRel;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
namespace DaldaDex
{
	/// <summary>
	/// mWS is set in the Load handler, and every fill method writes through it, so no fill may run
	/// before Load. A tree node's Name is the key used for KX-CS dispatch and for the saved
	/// selection. Its Text is what xLoad switches on for KX-LDT tables.
	/// </summary>
	public class frmKXDataImportExport : Form
	{
		/// <summary>
		/// Active worksheet of SpSh, taken once at Load. Each fill method clears this sheet and
		/// writes its table into it.
		/// </summary>
		private Worksheet mWS;

		private IContainer components;

		/// <summary>
		/// Table picker. Each node's Name is its key and its Text is its caption. In KX-CS mode the
		/// KXPoint root can also hold one child per level.
		/// </summary>
		private TreeView TV;

		private Button btnView;

		/// <summary>
		/// Exit button; its Click handler closes the form.
		/// </summary>
		private Button button2;

		/// <summary>
		/// Selects the KX-LDT table list. The designer checks it by default, which affects which
		/// CheckedChanged events fire at Load.
		/// </summary>
		private RadioButton rbtnKX;

		private Button btnCopyToClipBoard;

		/// <summary>
		/// Selects the KX-CS list. Its CheckedChanged handler runs on both check and uncheck.
		/// </summary>
		private RadioButton rbtnKXCS;

		/// <summary>
		/// Group holding the chainage navigation buttons and label. It is hidden by the designer
		/// and shown only while KX-CS mode is checked.
		/// </summary>
		private GroupBox GBCH;

		private Button btnFirstCH;

		private Button btnNextCH;

		private Label lblChainages;

		private Button btnPreviousCH;

		private Button btnLastCH;

		/// <summary>
		/// The spreadsheet control whose active sheet becomes mWS. It also has the context menu
		/// that offers Save File.
		/// </summary>
		private DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh;

		private SplitContainer splitContainer1;

		private SplitContainer splitContainer2;

		private SplitContainer splitContainer3;

		private SplitContainer splitContainer4;

		/// <summary>
		/// Text of the tree node last chosen with View. It picks the table in xLoad and names the
		/// file saved from the context menu. It stays empty until View is first pressed, so a save
		/// before that produces a name made of only the data path and the extension.
		/// </summary>
		private string mTBName = "";

		/// <summary>
		/// Header names collected by some fill methods. Every fill method clears it first, so names
		/// never carry over from the previous table.
		/// </summary>
		private List<string> mLstHideColumns = new List<string>();

		public frmKXDataImportExport()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Rebuilds the tree with the KX-LDT table names as top-level nodes, each added with a key
		/// and a display text. BeginUpdate and EndUpdate suspend repainting while the nodes are
		/// added. EndUpdate sits in finally, so the tree repaints even if an add throws, and the
		/// catch then swallows the error.
		/// </summary>
		private void PopTVKXLDT()
		{
			try
			{
				TV.BeginUpdate();
				// Clearing first stops a switch between sources from mixing the two lists in one
				// tree.
				TV.Nodes.Clear();
				TV.Nodes.Add("ANParameters", "ANParameters");
				TV.Nodes.Add("ANParameters Range Value", "ANParameters Range Value");
				TV.Nodes.Add("AreaDef", "AreaDef");
				TV.Nodes.Add("DwgSetups", "DwgSetups");
				TV.Nodes.Add("Levels", "Levels");
				TV.Nodes.Add("Parameters", "Parameters");
				TV.Nodes.Add("Parameters Range Value", "Parameters Range Value");
				TV.Nodes.Add("Parameters Ch Value", "Parameters Ch Value");
				TV.Nodes.Add("Types", "Types");
				TV.Nodes.Add("TypeAssign", "TypeAssign");
				TV.Nodes.Add("TypeAssignRanges", "TypeAssignRanges");
				TV.Nodes.Add("TypeConditions", "TypeConditions");
				TV.Nodes.Add("Condition1", "Condition1");
				TV.Nodes.Add("LengthDef", "LengthDef");
				TV.Nodes.Add("GroupArea", "GroupArea");
				TV.Nodes.Add("LookUp", "LookUp");
				TV.Nodes.Add("LookUpData", "LookUpData");
				TV.Nodes.Add("CustomReport", "CustomReport");
				TV.Nodes.Add("Deduction", "Deduction");
				TV.Nodes.Add("MergeReport", "MergeReport");
				TV.Nodes.Add("RLChart", "RLChart");
				TV.Nodes.Add("DwgDetails", "DwgDetails");
				TV.Nodes.Add("DwgDetails1", "DwgDetails1");
				TV.Nodes.Add("BuildDefs", "BuildDefs");
				TV.Nodes.Add("Font", "Font");
				// This entry's text differs from its key. Because xLoad matches the text, the
				// Drawing Profile case is reached through this node.
				TV.Nodes.Add("LSDwgDef", "Drawing Profile");
				TV.Nodes.Add("3DModel", "3DModel");
				TV.Nodes.Add("3DBuildDef", "3DBuildDef");
				TV.Nodes.Add("gEntity", "gEntity");
				TV.Nodes.Add("LSDwgDef", "LSDwgDef");
				// The default sort orders nodes by their text, so the list appears alphabetical
				// rather than in the order of the adds.
				TV.Sort();
			}
			catch
			{
			}
			finally
			{
				TV.EndUpdate();
			}
		}

		/// <summary>
		/// Rebuilds the tree with the KX-CS item kinds. Unlike the KX-LDT list it is not sorted, so
		/// the nodes stay in the order they were added. Selecting any of them fills the sheet at
		/// once through TV_AfterSelect and PopKXCS.
		/// </summary>
		private void xPopTVKXCS()
		{
			try
			{
				TV.BeginUpdate();
				TV.Nodes.Clear();
				TV.Nodes.Add("KXPoint", "KXPoint");
				TV.Nodes.Add("KXMiscLines", "KXMiscLines");
				TV.Nodes.Add("KXMiscPLines", "KXMiscPLines");
				TV.Nodes.Add("KXCircle", "KXCircle");
				TV.Nodes.Add("KXDwgBlocks", "KXDwgBlocks");
				TV.Nodes.Add("KXCondition1", "KXCondition1");
			}
			catch
			{
			}
			finally
			{
				TV.EndUpdate();
			}
		}

		/// <summary>
		/// Fills the sheet with level records. The header range spans columns 0 to 9 but only the
		/// first eight are written, so columns 8 and 9 stay empty in the header and data rows.
		/// </summary>
		private void PopLevels()
		{
			try
			{
				// Row 0 holds the headers. xRow is raised before each write, so data starts at row
				// 1 and xRow ends equal to the count of data rows.
				int xRow = 0;
				// Batches all sheet changes until the matching EndUpdate in finally, which runs
				// even when a write throws. The catch swallows the error, so the rows already
				// written stay on the sheet.
				SpSh.Document.BeginUpdate();
				// Clears the previous table's cells so that a shorter table leaves no stale rows
				// below its own data.
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				// FromLTRB takes the left, top, right and bottom indexes, so this range is one row
				// high and cellRange[k] addresses column k of row 0.
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 9, 0);
				cellRange[0].Value = "xNo";
				cellRange[1].Value = "xName";
				cellRange[2].Value = "xLineWeight";
				cellRange[3].Value = "xLineType";
				cellRange[4].Value = "xColor";
				cellRange[5].Value = "xShow";
				cellRange[6].Value = "xLock";
				cellRange[7].Value = "SeqNo";
				// Top-level level records. The nested GetList6 call below adds the records that
				// belong under each one.
				List<KXLevel> list = KXLevels.GetList3();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 9, xRow);
					cellRange2[0].Value = list[i].xNo;
					cellRange2[1].Value = list[i].xName;
					cellRange2[2].Value = list[i].xLineWeight;
					cellRange2[3].Value = list[i].xLineType;
					cellRange2[4].Value = list[i].xColor;
					cellRange2[5].Value = list[i].xShow;
					cellRange2[6].Value = list[i].xLock;
					cellRange2[7].Value = list[i].SeqNo;
					// Each parent row from GetList3 is followed directly by its rows from
					// GetList6, and both share the row counter xRow. For example, a parent with two
					// children fills rows 1 to 3, and the next parent starts at row 4.
					List<KXLevel> list2 = KXLevels.GetList6(list[i].xNo.ToString());
					for (int j = 0; j < list2.Count; j++)
					{
						xRow++;
						CellRange cellRange3 = mWS.Range.FromLTRB(0, xRow, 9, xRow);
						cellRange3[0].Value = list2[j].xNo;
						cellRange3[1].Value = list2[j].xName;
						cellRange3[2].Value = list2[j].xLineWeight;
						cellRange3[3].Value = list2[j].xLineType;
						cellRange3[4].Value = list2[j].xColor;
						cellRange3[5].Value = list2[j].xShow;
						cellRange3[6].Value = list2[j].xLock;
						cellRange3[7].Value = list2[j].SeqNo;
					}
				}
				mLstHideColumns.Add("xId");
				mLstHideColumns.Add("SeqNo");
				xHideCols();
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// Fills parameters in the same nested way as PopLevels. Each record from GetList3 is
		/// followed by the records GetList6 returns for its GroupNo, and all of them share the one
		/// row counter. Five of the seven columns in each range are written.
		/// </summary>
		private void PopParameters()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 6, 0);
				cellRange[0].Value = "GroupNo";
				cellRange[1].Value = "SeqNo";
				cellRange[2].Value = "ParaName";
				cellRange[3].Value = "ParaDefaultValue";
				cellRange[4].Value = "IsVariable";
				List<KXParameter> list = KXParameters.GetList3();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 6, xRow);
					cellRange2[0].Value = list[i].GroupNo;
					cellRange2[1].Value = list[i].SeqNo;
					cellRange2[2].Value = list[i].ParaName;
					cellRange2[3].Value = list[i].ParaDefaultValue;
					cellRange2[4].Value = list[i].IsVariable;
					// The lookup key is the parent's GroupNo converted to a string. A parent with
					// GroupNo 4 passes "4".
					List<KXParameter> list2 = KXParameters.GetList6(list[i].GroupNo.ToString());
					for (int j = 0; j < list2.Count; j++)
					{
						xRow++;
						CellRange cellRange3 = mWS.Range.FromLTRB(0, xRow, 6, xRow);
						cellRange3[0].Value = list2[j].GroupNo;
						cellRange3[1].Value = list2[j].SeqNo;
						cellRange3[2].Value = list2[j].ParaName;
						cellRange3[3].Value = list2[j].ParaDefaultValue;
						cellRange3[4].Value = list2[j].IsVariable;
					}
				}
				mLstHideColumns.Add("SeqNo");
				xHideCols();
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// Flat list with one row per record from KXParamRangeValues.GetList, holding the parameter
		/// name and its ChFrom, ChTo, ValFrom and ValTo values. An empty list leaves only the
		/// header row.
		/// </summary>
		private void PopParameterRangeValue()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 6, 0);
				cellRange[0].Value = "ParamName";
				cellRange[1].Value = "ChFrom";
				cellRange[2].Value = "ChTo";
				cellRange[3].Value = "ValFrom";
				cellRange[4].Value = "ValTo";
				List<KXParamRangeValue> list = KXParamRangeValues.GetList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 6, xRow);
					cellRange2[0].Value = list[i].ParamName;
					cellRange2[1].Value = list[i].ChFrom;
					cellRange2[2].Value = list[i].ChTo;
					cellRange2[3].Value = list[i].ValFrom;
					cellRange2[4].Value = list[i].ValTo;
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// One row per record from KXParamChValues.GetList, in list order. No grouping or sorting
		/// is applied here.
		/// </summary>
		private void PopParameterCHValue()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 4, 0);
				cellRange[0].Value = "CH";
				cellRange[1].Value = "ParamName";
				cellRange[2].Value = "ParamValue";
				List<KXParamChValue> list = KXParamChValues.GetList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 4, xRow);
					cellRange2[0].Value = list[i].CH;
					cellRange2[1].Value = list[i].ParamName;
					cellRange2[2].Value = list[i].ParamValue;
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// One row per type with its Show flag, number and name.
		/// </summary>
		private void PopTypes()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 4, 0);
				cellRange[0].Value = "Show";
				cellRange[1].Value = "No";
				cellRange[2].Value = "Name";
				List<KXType> list = KXTypes.GetList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 4, xRow);
					cellRange2[0].Value = list[i].Show;
					// The cell receives No converted to int by the explicit cast, not No as
					// declared.
					cellRange2[1].Value = (int)list[i].No;
					cellRange2[2].Value = list[i].Name;
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// One row per type assignment, holding the CH, TypeNo and SeqNo of each record in list
		/// order.
		/// </summary>
		private void PopTypeAssign()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 4, 0);
				cellRange[0].Value = "CH";
				cellRange[1].Value = "TypeNo";
				cellRange[2].Value = "SeqNo";
				List<KXTypeAssign> list = KXTypeAssigns.GetList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 4, xRow);
					cellRange2[0].Value = list[i].CH;
					cellRange2[1].Value = list[i].TypeNo;
					cellRange2[2].Value = list[i].SeqNo;
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// One row per range, with the From and To values followed by the type numbers assigned to
		/// that range.
		/// </summary>
		private void PopTypeAssignRanges()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 4, 0);
				cellRange[0].Value = "From";
				cellRange[1].Value = "To";
				cellRange[2].Value = "TypeNo";
				List<KXTypeAssignRanges1> list = KXTypeAssignRangess.GetList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 4, xRow);
					cellRange2[0].Value = list[i].From;
					cellRange2[1].Value = list[i].To;
					// The list of type numbers is joined into one comma-separated cell. A range
					// with types 2, 5 and 7 shows "2,5,7", and an empty list gives an empty cell.
					cellRange2[2].Value = string.Join(",", list[i].LstTypeNos);
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// One row per type condition, holding its sequence number, condition name, type number and
		/// xResult.
		/// </summary>
		private void PopTypeCondition()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 5, 0);
				cellRange[0].Value = "SeqNo";
				cellRange[1].Value = "ConditionName";
				cellRange[2].Value = "TypeNo";
				cellRange[3].Value = "xResult";
				List<KXTypeCondition> list = KXTypeConditions.GetList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 5, xRow);
					cellRange2[0].Value = list[i].SeqNo;
					cellRange2[1].Value = list[i].ConditionName;
					cellRange2[2].Value = list[i].TypeNo;
					cellRange2[3].Value = list[i].xResult;
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// Writes all sixteen fields of each record from KXCondition1s into columns 0 to 15. The
		/// range reaches column 16, which stays empty. xPopDGVKXCondition1 writes the same column
		/// layout from the cross-section data instead.
		/// </summary>
		private void PopCondition1()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 16, 0);
				cellRange[0].Value = "SeqNo";
				cellRange[1].Value = "CondName";
				cellRange[2].Value = "xStyle1";
				cellRange[3].Value = "xVar1";
				cellRange[4].Value = "xStatus1";
				cellRange[5].Value = "xStyle2";
				cellRange[6].Value = "xVar2";
				cellRange[7].Value = "xStatus2";
				cellRange[8].Value = "xOperator";
				cellRange[9].Value = "xFinalStatus";
				cellRange[10].Value = "xFinalStatus1";
				cellRange[11].Value = "xFinalStatus2";
				cellRange[12].Value = "xV11";
				cellRange[13].Value = "xV12";
				cellRange[14].Value = "xV21";
				cellRange[15].Value = "xV22";
				List<KXCondition1> list = KXCondition1s.GetList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 16, xRow);
					cellRange2[0].Value = list[i].SeqNo;
					cellRange2[1].Value = list[i].CondName;
					cellRange2[2].Value = list[i].xStyle1;
					cellRange2[3].Value = list[i].xVar1;
					cellRange2[4].Value = list[i].xStatus1;
					cellRange2[5].Value = list[i].xStyle2;
					cellRange2[6].Value = list[i].xVar2;
					cellRange2[7].Value = list[i].xStatus2;
					cellRange2[8].Value = list[i].xOperator;
					cellRange2[9].Value = list[i].xFinalStatus;
					cellRange2[10].Value = list[i].xFinalStatus1;
					cellRange2[11].Value = list[i].xFinalStatus2;
					cellRange2[12].Value = list[i].xV11;
					cellRange2[13].Value = list[i].xV12;
					cellRange2[14].Value = list[i].xV21;
					cellRange2[15].Value = list[i].xV22;
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// Nested like PopLevels but keyed on xID. Each GetList3 record is followed by the records
		/// GetList6 returns for its xID, and both loops advance the same xRow. For example, two
		/// parents with one child each fill rows 1 to 4.
		/// </summary>
		private void PopAreaDef()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 8, 0);
				cellRange[0].Value = "xID";
				cellRange[1].Value = "xSeqNo";
				cellRange[2].Value = "Tb1";
				cellRange[3].Value = "Tb2";
				cellRange[4].Value = "AddSub1";
				cellRange[5].Value = "xType";
				cellRange[6].Value = "xCondName";
				List<KXAreaDefn> list = KXAreaDefns.GetList3();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 8, xRow);
					cellRange2[0].Value = list[i].xID;
					cellRange2[1].Value = list[i].xSeqNo;
					cellRange2[2].Value = list[i].Tb1;
					cellRange2[3].Value = list[i].Tb2;
					cellRange2[4].Value = list[i].AddSub1;
					cellRange2[5].Value = list[i].xType;
					cellRange2[6].Value = list[i].xCondName;
					List<KXAreaDefn> list2 = KXAreaDefns.GetList6(list[i].xID);
					for (int j = 0; j < list2.Count; j++)
					{
						xRow++;
						CellRange cellRange3 = mWS.Range.FromLTRB(0, xRow, 8, xRow);
						cellRange3[0].Value = list2[j].xID;
						cellRange3[1].Value = list2[j].xSeqNo;
						cellRange3[2].Value = list2[j].Tb1;
						cellRange3[3].Value = list2[j].Tb2;
						cellRange3[4].Value = list2[j].AddSub1;
						cellRange3[5].Value = list2[j].xType;
						cellRange3[6].Value = list2[j].xCondName;
					}
				}
				mLstHideColumns.Add("xID");
				mLstHideColumns.Add("xSeqNo");
				xHideCols();
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// One row per deduction record, holding its item id, CH from and to values, validity flag
		/// and remarks. The range reaches column 8, but only columns 0 to 4 are filled.
		/// </summary>
		private void PopDeduction()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 8, 0);
				cellRange[0].Value = "mItemID";
				cellRange[1].Value = "mCHFrom";
				cellRange[2].Value = "mCHTo";
				cellRange[3].Value = "mIsValid";
				cellRange[4].Value = "mRemarks";
				List<KXRepDeduction> list = KXRepDeductions.GetList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 8, xRow);
					cellRange2[0].Value = list[i].mItemID;
					cellRange2[1].Value = list[i].mCHFrom;
					cellRange2[2].Value = list[i].mCHTo;
					cellRange2[3].Value = list[i].mIsValid;
					cellRange2[4].Value = list[i].mRemarks;
				}
				xHideCols();
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// Same columns and nesting as PopAreaDef. The difference is that the top-level records
		/// come from KXLengthDefs.GetList rather than from a GetList3 call.
		/// </summary>
		private void PopLengthDef()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 8, 0);
				cellRange[0].Value = "xID";
				cellRange[1].Value = "xSeqNo";
				cellRange[2].Value = "Tb1";
				cellRange[3].Value = "Tb2";
				cellRange[4].Value = "AddSub1";
				cellRange[5].Value = "xType";
				cellRange[6].Value = "xCondName";
				List<KXLenDef> list = KXLengthDefs.GetList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 8, xRow);
					cellRange2[0].Value = list[i].xID;
					cellRange2[1].Value = list[i].xSeqNo;
					cellRange2[2].Value = list[i].Tb1;
					cellRange2[3].Value = list[i].Tb2;
					cellRange2[4].Value = list[i].AddSub1;
					cellRange2[5].Value = list[i].xType;
					cellRange2[6].Value = list[i].xCondName;
					// The children are fetched by the parent's xID and written directly below it,
					// before the next parent's row.
					List<KXLenDef> list2 = KXLengthDefs.GetList6(list[i].xID);
					for (int j = 0; j < list2.Count; j++)
					{
						xRow++;
						CellRange cellRange3 = mWS.Range.FromLTRB(0, xRow, 8, xRow);
						cellRange3[0].Value = list2[j].xID;
						cellRange3[1].Value = list2[j].xSeqNo;
						cellRange3[2].Value = list2[j].Tb1;
						cellRange3[3].Value = list2[j].Tb2;
						cellRange3[4].Value = list2[j].AddSub1;
						cellRange3[5].Value = list2[j].xType;
						cellRange3[6].Value = list2[j].xCondName;
					}
				}
				mLstHideColumns.Add("xID");
				mLstHideColumns.Add("xSeqNo");
				xHideCols();
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// One row per group-area record, holding xSeqNo, xID and xItemId in list order.
		/// </summary>
		private void PopGroupArea()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 4, 0);
				cellRange[0].Value = "xSeqNo";
				cellRange[1].Value = "xID";
				cellRange[2].Value = "xItemId";
				List<KXGrpArea> list = KXGrpAreas.GetList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 4, xRow);
					cellRange2[0].Value = list[i].xSeqNo;
					cellRange2[1].Value = list[i].xID;
					cellRange2[2].Value = list[i].xItemId;
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// One row per lookup definition, holding its sequence number, id and name.
		/// </summary>
		private void PopLookUp()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 4, 0);
				cellRange[0].Value = "xSeqNo";
				cellRange[1].Value = "xID";
				cellRange[2].Value = "xName";
				List<KXLookUpDef> list = KXLookUpDefs.GetList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 4, xRow);
					cellRange2[0].Value = list[i].xSeqNo;
					cellRange2[1].Value = list[i].xID;
					cellRange2[2].Value = list[i].xName;
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// One record per sheet row, with the columns TBName, RowNo, VariName and VariValue taken
		/// straight from KXLookUpDatas.GetList.
		/// </summary>
		private void PopLookUpData()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 5, 0);
				cellRange[0].Value = "TBName";
				cellRange[1].Value = "RowNo";
				cellRange[2].Value = "VariName";
				cellRange[3].Value = "VariValue";
				List<KXLookUpData> list = KXLookUpDatas.GetList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 5, xRow);
					cellRange2[0].Value = list[i].TBName;
					cellRange2[1].Value = list[i].RowNo;
					cellRange2[2].Value = list[i].VariName;
					cellRange2[3].Value = list[i].VariValue;
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// Nested by ID. Each report line from GetList3 is followed by the lines GetList6 returns
		/// for that ID, sharing the row counter so that children sit directly under their parent.
		/// </summary>
		private void PopCustomReport()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 8, 0);
				cellRange[0].Value = "SeqNo";
				cellRange[1].Value = "ID";
				cellRange[2].Value = "xName";
				cellRange[3].Value = "xCommand";
				cellRange[4].Value = "xCommandData";
				cellRange[5].Value = "V1";
				cellRange[6].Value = "V2";
				List<KXCustomRep> list = KXCustomReps.GetList3();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 8, xRow);
					cellRange2[0].Value = list[i].SeqNo;
					cellRange2[1].Value = list[i].ID;
					cellRange2[2].Value = list[i].xName;
					cellRange2[3].Value = list[i].xCommand;
					cellRange2[4].Value = list[i].xCommandData;
					cellRange2[5].Value = list[i].V1;
					cellRange2[6].Value = list[i].V2;
					List<KXCustomRep> list2 = KXCustomReps.GetList6(list[i].ID);
					for (int j = 0; j < list2.Count; j++)
					{
						xRow++;
						CellRange cellRange3 = mWS.Range.FromLTRB(0, xRow, 8, xRow);
						cellRange3[0].Value = list2[j].SeqNo;
						cellRange3[1].Value = list2[j].ID;
						cellRange3[2].Value = list2[j].xName;
						cellRange3[3].Value = list2[j].xCommand;
						cellRange3[4].Value = list2[j].xCommandData;
						cellRange3[5].Value = list2[j].V1;
						cellRange3[6].Value = list2[j].V2;
					}
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// One row per AN parameter, holding its sequence number, name and value.
		/// </summary>
		private void PopANParameters()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 4, 0);
				cellRange[0].Value = "SeqNo";
				cellRange[1].Value = "xName";
				cellRange[2].Value = "xValue";
				List<KXANParameter> list = KXANParams.GetList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 4, xRow);
					cellRange2[0].Value = list[i].SeqNo;
					cellRange2[1].Value = list[i].xName;
					cellRange2[2].Value = list[i].xValue;
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// One row per AN parameter range, holding the parameter name, its ChFrom and ChTo values
		/// and the single value xVal for that span.
		/// </summary>
		private void PopANParameterRangeValue()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 5, 0);
				cellRange[0].Value = "ParamName";
				cellRange[1].Value = "ChFrom";
				cellRange[2].Value = "ChTo";
				cellRange[3].Value = "xVal";
				List<KXANParamRangeValue> list = KXANParamsRangeValues.GetList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 5, xRow);
					cellRange2[0].Value = list[i].ParamName;
					cellRange2[1].Value = list[i].ChFrom;
					cellRange2[2].Value = list[i].ChTo;
					cellRange2[3].Value = list[i].xVal;
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// One row per chart record, holding the name and the ten values V1 to V10. Columns 11 and
		/// 12 of each range stay empty.
		/// </summary>
		private void PopRLChart()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 12, 0);
				cellRange[0].Value = "xName";
				cellRange[1].Value = "V1";
				cellRange[2].Value = "V2";
				cellRange[3].Value = "V3";
				cellRange[4].Value = "V4";
				cellRange[5].Value = "V5";
				cellRange[6].Value = "V6";
				cellRange[7].Value = "V7";
				cellRange[8].Value = "V8";
				cellRange[9].Value = "V9";
				cellRange[10].Value = "V10";
				List<KXRLChart> list = KXRLCharts.GetList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 12, xRow);
					cellRange2[0].Value = list[i].xName;
					cellRange2[1].Value = list[i].V1;
					cellRange2[2].Value = list[i].V2;
					cellRange2[3].Value = list[i].V3;
					cellRange2[4].Value = list[i].V4;
					cellRange2[5].Value = list[i].V5;
					cellRange2[6].Value = list[i].V6;
					cellRange2[7].Value = list[i].V7;
					cellRange2[8].Value = list[i].V8;
					cellRange2[9].Value = list[i].V9;
					cellRange2[10].Value = list[i].V10;
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// Eighteen columns per record: type, entity key, id, item and the values V1 to V14. The
		/// range reaches column 20, so the last three columns stay empty.
		/// </summary>
		private void PopDwgDetails()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 20, 0);
				cellRange[0].Value = "xType";
				cellRange[1].Value = "EntKey";
				cellRange[2].Value = "xID";
				cellRange[3].Value = "xItem";
				cellRange[4].Value = "V1";
				cellRange[5].Value = "V2";
				cellRange[6].Value = "V3";
				cellRange[7].Value = "V4";
				cellRange[8].Value = "V5";
				cellRange[9].Value = "V6";
				cellRange[10].Value = "V7";
				cellRange[11].Value = "V8";
				cellRange[12].Value = "V9";
				cellRange[13].Value = "V10";
				cellRange[14].Value = "V11";
				cellRange[15].Value = "V12";
				cellRange[16].Value = "V13";
				cellRange[17].Value = "V14";
				List<KXDwgDetails> list = DwgDetails.GetList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 20, xRow);
					cellRange2[0].Value = list[i].xType;
					cellRange2[1].Value = list[i].EntKey;
					cellRange2[2].Value = list[i].xID;
					cellRange2[3].Value = list[i].xItem;
					cellRange2[4].Value = list[i].V1;
					cellRange2[5].Value = list[i].V2;
					cellRange2[6].Value = list[i].V3;
					cellRange2[7].Value = list[i].V4;
					cellRange2[8].Value = list[i].V5;
					cellRange2[9].Value = list[i].V6;
					cellRange2[10].Value = list[i].V7;
					cellRange2[11].Value = list[i].V8;
					cellRange2[12].Value = list[i].V9;
					cellRange2[13].Value = list[i].V10;
					cellRange2[14].Value = list[i].V11;
					cellRange2[15].Value = list[i].V12;
					cellRange2[16].Value = list[i].V13;
					cellRange2[17].Value = list[i].V14;
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// Eight columns per record, holding the type, the item and the values V1 to V6, all taken
		/// from DwgDetails1.GetList.
		/// </summary>
		private void PopDwgDetails1()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 9, 0);
				cellRange[0].Value = "xType";
				cellRange[1].Value = "xItem";
				cellRange[2].Value = "V1";
				cellRange[3].Value = "V2";
				cellRange[4].Value = "V3";
				cellRange[5].Value = "V4";
				cellRange[6].Value = "V5";
				cellRange[7].Value = "V6";
				List<KXDwgDetails1> list = DwgDetails1.GetList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 9, xRow);
					cellRange2[0].Value = list[i].xType;
					cellRange2[1].Value = list[i].xItem;
					cellRange2[2].Value = list[i].V1;
					cellRange2[3].Value = list[i].V2;
					cellRange2[4].Value = list[i].V3;
					cellRange2[5].Value = list[i].V4;
					cellRange2[6].Value = list[i].V5;
					cellRange2[7].Value = list[i].V6;
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// Writes through whole rows with mWS.Rows[index] instead of a bounded range, so column
		/// indexes 0 to 19 are used directly. Column 19 holds each record's xCondition under the
		/// header Condition.
		/// </summary>
		private void PopBuildDef()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				// Row 0 is the header row, and the data rows start at index 1 because xRow is
				// raised before each one is written.
				Row row = mWS.Rows[0];
				row[0].Value = "xType";
				row[1].Value = "xBDName";
				row[2].Value = "xBDKey";
				row[3].Value = "xCMDType";
				row[4].Value = "xSeqNo";
				row[5].Value = "V1";
				row[6].Value = "V2";
				row[7].Value = "V3";
				row[8].Value = "V4";
				row[9].Value = "V5";
				row[10].Value = "V6";
				row[11].Value = "V7";
				row[12].Value = "V8";
				row[13].Value = "V9";
				row[14].Value = "V10";
				row[15].Value = "V11";
				row[16].Value = "V12";
				row[17].Value = "V13";
				row[18].Value = "V14";
				row[19].Value = "Condition";
				List<KXBuildDef> list = KXBuildDefs.GetList();
				// Freezes the top row, the header, so it stays visible while the data rows scroll.
				mWS.FreezeRows(0);
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					Row row2 = mWS.Rows[xRow];
					row2[0].Value = list[i].xType;
					row2[1].Value = list[i].xBDName;
					row2[2].Value = list[i].xBDKey;
					row2[3].Value = list[i].xCMDType;
					row2[4].Value = list[i].xSeqNo;
					row2[5].Value = list[i].V1;
					row2[6].Value = list[i].V2;
					row2[7].Value = list[i].V3;
					row2[8].Value = list[i].V4;
					row2[9].Value = list[i].V5;
					row2[10].Value = list[i].V6;
					row2[11].Value = list[i].V7;
					row2[12].Value = list[i].V8;
					row2[13].Value = list[i].V9;
					row2[14].Value = list[i].V10;
					row2[15].Value = list[i].V11;
					row2[16].Value = list[i].V12;
					row2[17].Value = list[i].V13;
					row2[18].Value = list[i].V14;
					row2[19].Value = list[i].xCondition;
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// Fourteen font settings per record, written in columns 0 to 13. The header texts repeat
		/// the property names exactly as they are spelled.
		/// </summary>
		private void PopFonts()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 15, 0);
				cellRange[0].Value = "xNo";
				cellRange[1].Value = "xName";
				cellRange[2].Value = "Size";
				cellRange[3].Value = "Oritentation";
				cellRange[4].Value = "dX";
				cellRange[5].Value = "dY";
				cellRange[6].Value = "Precision";
				cellRange[7].Value = "HorAln";
				cellRange[8].Value = "VerAln";
				cellRange[9].Value = "Color";
				cellRange[10].Value = "Layer";
				cellRange[11].Value = "Prefix";
				cellRange[12].Value = "Suffix";
				cellRange[13].Value = "Seprator";
				List<gFont> list = gFonts.GetList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 15, xRow);
					cellRange2[0].Value = list[i].xNo;
					cellRange2[1].Value = list[i].xName;
					cellRange2[2].Value = list[i].Size;
					cellRange2[3].Value = list[i].Oritentation;
					cellRange2[4].Value = list[i].dX;
					cellRange2[5].Value = list[i].dY;
					cellRange2[6].Value = list[i].Precision;
					cellRange2[7].Value = list[i].HorAln;
					cellRange2[8].Value = list[i].VerAln;
					cellRange2[9].Value = list[i].Color;
					cellRange2[10].Value = list[i].Layer;
					cellRange2[11].Value = list[i].Prefix;
					cellRange2[12].Value = list[i].Suffix;
					cellRange2[13].Value = list[i].Seprator;
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// Clears the sheet and writes the seventeen headers, ID, xSeqNo and V1 to V15, in one row.
		/// </summary>
		private void PopDrawingProfile()
		{
			try
			{
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 18, 0);
				cellRange[0].Value = "ID";
				cellRange[1].Value = "xSeqNo";
				cellRange[2].Value = "V1";
				cellRange[3].Value = "V2";
				cellRange[4].Value = "V3";
				cellRange[5].Value = "V4";
				cellRange[6].Value = "V5";
				cellRange[7].Value = "V6";
				cellRange[8].Value = "V7";
				cellRange[9].Value = "V8";
				cellRange[10].Value = "V9";
				cellRange[11].Value = "V10";
				cellRange[12].Value = "V11";
				cellRange[13].Value = "V12";
				cellRange[14].Value = "V13";
				cellRange[15].Value = "V14";
				cellRange[16].Value = "V15";
				xHideCols();
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// Lists cross-section points from KXCS.CS.mPoints. With xShowSelLvData true, only points
		/// whose LvNo equals xLvNo are kept, which is what happens when a level child under KXPoint
		/// is selected. With false, every point is shown, including those with LvNo 0, which get no
		/// child node of their own.
		/// </summary>
		private void xPopDGVKXPoints(bool xShowSelLvData, int xLvNo)
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 15, 0);
				cellRange[0].Value = "LvNo";
				cellRange[1].Value = "PktFlag";
				cellRange[2].Value = "TypeNo";
				cellRange[3].Value = "Status";
				cellRange[4].Value = "SeqNo";
				cellRange[5].Value = "PtNo";
				cellRange[6].Value = "Code";
				cellRange[7].Value = "OS";
				cellRange[8].Value = "CH";
				cellRange[9].Value = "Z";
				cellRange[10].Value = "Y";
				cellRange[11].Value = "X";
				// This empty list is replaced in both branches below, so it only serves as the
				// declared starting value.
				List<KXPoint> list = new List<KXPoint>();
				if (xShowSelLvData)
				{
					// The lambda captures xLvNo. For example, xLvNo 3 keeps only the points on
					// level 3.
					list = KXCS.CS.mPoints.FindAll((KXPoint p) => p.LvNo == xLvNo).ToList();
				}
				else
				{
					list = KXCS.CS.mPoints.ToList();
				}
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 15, xRow);
					cellRange2[0].Value = list[i].LvNo;
					cellRange2[1].Value = list[i].PktFlag;
					cellRange2[2].Value = list[i].TypeNo;
					cellRange2[3].Value = list[i].Status;
					cellRange2[4].Value = list[i].SeqNo;
					cellRange2[5].Value = list[i].PtNo;
					cellRange2[6].Value = list[i].Code;
					cellRange2[7].Value = list[i].OS;
					cellRange2[8].Value = list[i].CH;
					cellRange2[9].Value = list[i].Z;
					cellRange2[10].Value = list[i].Y;
					cellRange2[11].Value = list[i].X;
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// Lists every misc line of the loaded cross-section. No level filter applies, so selecting
		/// a different node does not change which rows appear.
		/// </summary>
		private void xPopDGVKXMiscLines()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 8, 0);
				cellRange[0].Value = "OS1";
				cellRange[1].Value = "RL1";
				cellRange[2].Value = "OS2";
				cellRange[3].Value = "RL2";
				cellRange[4].Value = "LineType";
				cellRange[5].Value = "Color";
				cellRange[6].Value = "CH";
				// KXCS.CS is read at the time of the call, so the rows reflect whichever chainage
				// was last passed to KXCS.Deserialise.
				List<KXMiscLines> list = KXCS.CS.mMiscLines.ToList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 8, xRow);
					cellRange2[0].Value = list[i].OS1;
					cellRange2[1].Value = list[i].RL1;
					cellRange2[2].Value = list[i].OS2;
					cellRange2[3].Value = list[i].RL2;
					cellRange2[4].Value = list[i].LineType;
					cellRange2[5].Value = list[i].Color;
					cellRange2[6].Value = list[i].CH;
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// Lists every misc polyline vertex of the loaded cross-section, holding its level, type,
		/// sequence and point numbers, the OS value, Z and R.
		/// </summary>
		private void xPopDGVKXMiscPLines()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 8, 0);
				cellRange[0].Value = "LvNo";
				cellRange[1].Value = "TypeNo";
				cellRange[2].Value = "SeqNo";
				cellRange[3].Value = "PtNo";
				cellRange[4].Value = "OS";
				cellRange[5].Value = "Z";
				cellRange[6].Value = "R";
				List<KXMiscPLines> list = KXCS.CS.mMiscPLines.ToList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 8, xRow);
					cellRange2[0].Value = list[i].LvNo;
					cellRange2[1].Value = list[i].TypeNo;
					cellRange2[2].Value = list[i].SeqNo;
					cellRange2[3].Value = list[i].PtNo;
					cellRange2[4].Value = list[i].OS;
					cellRange2[5].Value = list[i].Z;
					cellRange2[6].Value = list[i].R;
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// Lists every circle or arc of the loaded cross-section, holding its centre OS1 and RL1,
		/// the radius, the start and end angles, the line type, the colour and CH.
		/// </summary>
		private void xPopDGVKXCircle()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 9, 0);
				cellRange[0].Value = "OS1";
				cellRange[1].Value = "RL1";
				cellRange[2].Value = "Radious";
				cellRange[3].Value = "StartAng";
				cellRange[4].Value = "EndAng";
				cellRange[5].Value = "LineType";
				cellRange[6].Value = "Color";
				cellRange[7].Value = "CH";
				List<KXCircle> list = KXCS.CS.mCircles.ToList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 9, xRow);
					cellRange2[0].Value = list[i].OS1;
					cellRange2[1].Value = list[i].RL1;
					cellRange2[2].Value = list[i].Radious;
					cellRange2[3].Value = list[i].StartAng;
					cellRange2[4].Value = list[i].EndAng;
					cellRange2[5].Value = list[i].LineType;
					cellRange2[6].Value = list[i].Color;
					cellRange2[7].Value = list[i].CH;
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// Lists every drawing block of the loaded cross-section, holding its name, insertion
		/// point, scales, rotation angle, offsets dX and dY, CH and type number.
		/// </summary>
		private void xPopDGVKXDwgBlocks()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 10, 0);
				cellRange[0].Value = "xName";
				cellRange[1].Value = "xInsPoint";
				cellRange[2].Value = "xScale";
				cellRange[3].Value = "yScale";
				cellRange[4].Value = "xRotationAng";
				cellRange[5].Value = "dX";
				cellRange[6].Value = "dY";
				cellRange[7].Value = "CH";
				cellRange[8].Value = "xTypeNo";
				List<KXDwgBlocks> list = KXCS.CS.mDwgBlocks.ToList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 10, xRow);
					cellRange2[0].Value = list[i].xName;
					cellRange2[1].Value = list[i].xInsPoint;
					cellRange2[2].Value = list[i].xScale;
					cellRange2[3].Value = list[i].yScale;
					cellRange2[4].Value = list[i].xRotationAng;
					cellRange2[5].Value = list[i].dX;
					cellRange2[6].Value = list[i].dY;
					cellRange2[7].Value = list[i].CH;
					cellRange2[8].Value = list[i].xTypeNo;
				}
			}
			catch
			{
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// Same sixteen-column layout as PopCondition1, but the rows come from KXCS.CS.mConditions.
		/// It has no catch of its own, so an error travels up to PopKXCS, whose catch swallows it,
		/// while EndUpdate still runs in finally.
		/// </summary>
		private void xPopDGVKXCondition1()
		{
			try
			{
				int xRow = 0;
				SpSh.Document.BeginUpdate();
				mWS.GetUsedRange().Clear();
				mLstHideColumns.Clear();
				CellRange cellRange = mWS.Range.FromLTRB(0, 0, 18, 0);
				cellRange[0].Value = "SeqNo";
				cellRange[1].Value = "CondName";
				cellRange[2].Value = "xStyle1";
				cellRange[3].Value = "xVar1";
				cellRange[4].Value = "xStatus1";
				cellRange[5].Value = "xStyle2";
				cellRange[6].Value = "xVar2";
				cellRange[7].Value = "xStatus2";
				cellRange[8].Value = "xOperator";
				cellRange[9].Value = "xFinalStatus";
				cellRange[10].Value = "xFinalStatus1";
				cellRange[11].Value = "xFinalStatus2";
				cellRange[12].Value = "xV11";
				cellRange[13].Value = "xV12";
				cellRange[14].Value = "xV21";
				cellRange[15].Value = "xV22";
				List<KXCondition1> list = KXCS.CS.mConditions.ToList();
				for (int i = 0; i < list.Count; i++)
				{
					xRow++;
					CellRange cellRange2 = mWS.Range.FromLTRB(0, xRow, 18, xRow);
					cellRange2[0].Value = list[i].SeqNo;
					cellRange2[1].Value = list[i].CondName;
					cellRange2[2].Value = list[i].xStyle1;
					cellRange2[3].Value = list[i].xVar1;
					cellRange2[4].Value = list[i].xStatus1;
					cellRange2[5].Value = list[i].xStyle2;
					cellRange2[6].Value = list[i].xVar2;
					cellRange2[7].Value = list[i].xStatus2;
					cellRange2[8].Value = list[i].xOperator;
					cellRange2[9].Value = list[i].xFinalStatus;
					cellRange2[10].Value = list[i].xFinalStatus1;
					cellRange2[11].Value = list[i].xFinalStatus2;
					cellRange2[12].Value = list[i].xV11;
					cellRange2[13].Value = list[i].xV12;
					cellRange2[14].Value = list[i].xV21;
					cellRange2[15].Value = list[i].xV22;
				}
			}
			finally
			{
				SpSh.Document.EndUpdate();
			}
		}

		/// <summary>
		/// Rebuilds the children of the KXPoint node, one for each distinct nonzero LvNo among the
		/// loaded points. Each child is keyed by the number and captioned with the level name from
		/// KXLevels.GetNameByNo. Points with LvNo 0, 3, 3 and 5 give two children, keyed "3" and
		/// "5".
		/// </summary>
		private void xPopTVPOints(TreeNode xNode3)
		{
			// Clearing first stops repeated selections of the root from adding duplicate level
			// children.
			xNode3.Nodes.Clear();
			List<int> list = KXCS.CS.mPoints.FindAll((KXPoint p) => p.LvNo != 0).Select((KXPoint p) => p.LvNo).Distinct()
				.ToList();
			for (int i = 0; i < list.Count; i++)
			{
				string name = KXLevels.GetNameByNo(list[i]);
				xNode3.Nodes.Add(list[i].ToString(), name);
			}
		}

		/// <summary>
		/// Restores the last chosen source and node. mWS must be assigned before anything here can
		/// trigger a fill.
		/// </summary>
		private void frmDataImportExport_Load(object sender, EventArgs e)
		{
			mWS = SpSh.ActiveWorksheet;
			// The rbtn value holds the last chosen source, and a missing value reads as KXLDT.
			// rbtnKX is already checked by the designer, so setting it again raises no
			// CheckedChanged, and the tree is filled by the explicit call instead.
			string a = Application.UserAppDataRegistry.GetValue("rbtn", "KXLDT").ToString();
			if (a == "KXLDT")
			{
				rbtnKX.Checked = true;
				PopTVKXLDT();
			}
			else if (a == "KXCS")
			{
				// Checking rbtnKXCS changes its value and so raises rbtnKXCS_CheckedChanged. That
				// handler also shows GBCH, sets the chainage label and fills the tree.
				GBCH.Visible = true;
				rbtnKXCS.Checked = true;
				xPopTVKXCS();
			}
			// Restores the last top-level node by key. Nodes[key] gives null when no node has that
			// key, which leaves nothing selected. An actual selection raises TV_AfterSelect, which
			// fills the sheet at once in KX-CS mode.
			string text = Application.UserAppDataRegistry.GetValue("DwgViewerTVSel", "").ToString();
			TV.SelectedNode = TV.Nodes[text];
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Uses the node's Text, not its Name, so the Drawing Profile node reaches its case. In
		/// KX-CS mode the node texts match no xLoad case, so the sheet is left as it is while
		/// mTBName still takes the text.
		/// </summary>
		private void btnView_Click(object sender, EventArgs e)
		{
			if (TV.SelectedNode != null)
			{
				mTBName = TV.SelectedNode.Text;
				xLoad();
			}
		}

		/// <summary>
		/// Dispatches on the selected node's depth. A top-level node is matched by its own Name,
		/// and a child node by its parent's Name. Selecting the KXPoint root rebuilds its level
		/// children and then shows all points. Selecting a child under KXPoint shows only that
		/// level, with the child's Name parsed as the LvNo.
		/// </summary>
		private void PopKXCS()
		{
			try
			{
				if (TV.SelectedNode == null)
				{
					return;
				}
				string text = "";
				if (TV.SelectedNode.Level == 0)
				{
					text = TV.SelectedNode.Name;
					if (text == "KXPoint")
					{
						// The children are rebuilt before the sheet is filled, so the level list
						// matches the points loaded for the current chainage.
						xPopTVPOints(TV.SelectedNode);
						xPopDGVKXPoints(xShowSelLvData: false, 0);
					}
					else if (text == "KXMiscLines")
					{
						xPopDGVKXMiscLines();
					}
					else if (text == "KXMiscPLines")
					{
						xPopDGVKXMiscPLines();
					}
					else if (text == "KXCircle")
					{
						xPopDGVKXCircle();
					}
					else if (text == "KXDwgBlocks")
					{
						xPopDGVKXDwgBlocks();
					}
					else if (text == "KXCondition1")
					{
						xPopDGVKXCondition1();
					}
				}
				else if (TV.SelectedNode.Level == 1)
				{
					text = TV.SelectedNode.Parent.Name;
					if (text == "KXPoint")
					{
						// A child's key is the level number as text, so Convert.ToInt32 turns "3"
						// back into 3 for the filter.
						int xLvNo = Convert.ToInt32(TV.SelectedNode.Name);
						xPopDGVKXPoints(xShowSelLvData: true, xLvNo);
					}
					else if (text == "KXMiscLines")
					{
						xPopDGVKXMiscLines();
					}
					else if (text == "KXMiscPLines")
					{
						xPopDGVKXMiscPLines();
					}
					else if (text == "KXCircle")
					{
						xPopDGVKXCircle();
					}
					else if (text == "KXDwgBlocks")
					{
						xPopDGVKXDwgBlocks();
					}
					else if (text == "KXCondition1")
					{
						xPopDGVKXCondition1();
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Fills the sheet on selection only in KX-CS mode; in KX-LDT mode the View button does it.
		/// Only top-level names are saved to DwgViewerTVSel, so choosing a level child keeps the
		/// KXPoint root as the remembered node. Both modes share this one registry value, so after
		/// a switch the saved name may not exist in the new tree.
		/// </summary>
		private void TV_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				if (!rbtnKX.Checked && rbtnKXCS.Checked)
				{
					PopKXCS();
				}
				if (TV.SelectedNode != null && TV.SelectedNode.Level == 0)
				{
					Application.UserAppDataRegistry.SetValue("DwgViewerTVSel", TV.SelectedNode.Name);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// TV draws in OwnerDrawText mode, so this handler paints each node's text through
		/// BCFunctions.TVDrawNode. Any error while drawing is swallowed.
		/// </summary>
		private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
		{
			try
			{
				BCFunctions.TVDrawNode(sender, e);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Also raised when the button is unchecked. Only the checked case saves the choice to the
		/// registry and refills the tree.
		/// </summary>
		private void rbtnKX_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (rbtnKX.Checked)
				{
					Application.UserAppDataRegistry.SetValue("rbtn", "KXLDT");
					PopTVKXLDT();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Maps the table text held in mTBName to its fill method. A text with no case leaves the
		/// current sheet unchanged.
		/// </summary>
		private void xLoad()
		{
			try
			{
				switch (mTBName)
				{
				case "Levels":
					PopLevels();
					break;
				case "Parameters":
					PopParameters();
					break;
				case "Parameters Range Value":
					PopParameterRangeValue();
					break;
				case "Parameters Ch Value":
					PopParameterCHValue();
					break;
				case "Types":
					PopTypes();
					break;
				case "TypeAssign":
					PopTypeAssign();
					break;
				case "TypeAssignRanges":
					PopTypeAssignRanges();
					break;
				case "TypeConditions":
					PopTypeCondition();
					break;
				case "Condition1":
					PopCondition1();
					break;
				case "AreaDef":
					PopAreaDef();
					break;
				case "Deduction":
					PopDeduction();
					break;
				case "LengthDef":
					PopLengthDef();
					break;
				case "GroupArea":
					PopGroupArea();
					break;
				case "LookUp":
					PopLookUp();
					break;
				case "LookUpData":
					PopLookUpData();
					break;
				case "CustomReport":
					PopCustomReport();
					break;
				case "ANParameters":
					PopANParameters();
					break;
				case "ANParameters Range Value":
					PopANParameterRangeValue();
					break;
				case "RLChart":
					PopRLChart();
					break;
				case "DwgDetails":
					PopDwgDetails();
					break;
				case "DwgDetails1":
					PopDwgDetails1();
					break;
				case "BuildDefs":
					PopBuildDef();
					break;
				case "Font":
					PopFonts();
					break;
				case "Drawing Profile":
					PopDrawingProfile();
					break;
				}
			}
			catch
			{
			}
		}

		private void xHideCols()
		{
			try
			{
				_ = mLstHideColumns;
			}
			catch
			{
			}
		}

		private void btnCopyToClipBoard_Click(object sender, EventArgs e)
		{
			try
			{
				// The sheet shown goes to the clipboard as tab-separated rows, the text that the
				// program's own paste (KXFunctions.xCopyFromClipBoard) reads back.
				CellRange xUsed = SpSh.ActiveWorksheet.GetUsedRange();
				// The used range's linear indexer runs row by row. With 3 columns, row 1 and
				// column 2 is item 1*3+2 = 5. DisplayText copies the text as shown rather than the
				// raw cell value.
				Clipboard.SetText(string.Join("\r\n", Enumerable.Range(0, xUsed.RowCount).Select(r => string.Join("\t", Enumerable.Range(0, xUsed.ColumnCount).Select(c => xUsed[r * xUsed.ColumnCount + c].DisplayText)))));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Also raised when leaving KX-CS mode, so GBCH is hidden first. Only the checked case
		/// shows it again, puts KXChainages.CurKM in the label, saves the choice and loads the
		/// KX-CS tree.
		/// </summary>
		private void rbtnKXCS_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				GBCH.Visible = false;
				if (rbtnKXCS.Checked)
				{
					Application.UserAppDataRegistry.SetValue("rbtn", "KXCS");
					GBCH.Visible = true;
					lblChainages.Text = KXChainages.CurKM.ToString();
					xPopTVKXCS();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Moves to the first chainage, shows it in the label and reloads the cross-section data
		/// through KXCS.Deserialise, parsing the label text back as a double. The sheet and tree
		/// are not refilled here; they reflect the new data on the next node selection.
		/// </summary>
		private void btnFirstCH_Click(object sender, EventArgs e)
		{
			try
			{
				lblChainages.Text = KXChainages.First().ToString();
				KXCS.Deserialise(Convert.ToDouble(lblChainages.Text.Trim()));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Moves one chainage back and reloads KXCS for it. As with the other navigation buttons,
		/// the sheet keeps the old rows until a node is selected again.
		/// </summary>
		private void btnPreviousCH_Click(object sender, EventArgs e)
		{
			try
			{
				lblChainages.Text = KXChainages.Previous().ToString();
				KXCS.Deserialise(Convert.ToDouble(lblChainages.Text.Trim()));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Opens the chainage list modally, then shows and loads whatever chainage is current once
		/// it closes. The dialog is disposed explicitly because ShowDialog does not dispose a form
		/// when it closes.
		/// </summary>
		private void lblChainages_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			try
			{
				frmKXChainages frmKXChainages = new frmKXChainages();
				frmKXChainages.ShowDialog();
				frmKXChainages.Dispose();
				lblChainages.Text = KXChainages.CurKM.ToString();
				KXCS.Deserialise(Convert.ToDouble(lblChainages.Text.Trim()));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Moves one chainage forward and reloads KXCS for it. This handler reports a failure in a
		/// message box, whereas the other chainage handlers stay silent.
		/// </summary>
		private void btnNextCH_Click(object sender, EventArgs e)
		{
			try
			{
				if (lblChainages.Text == "")
				{
					lblChainages.Text = "0";
				}
				lblChainages.Text = KXChainages.Next().ToString();
				KXCS.Deserialise(Convert.ToDouble(lblChainages.Text.Trim()));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Moves to the last chainage and reloads KXCS for it. A parse or load error is swallowed,
		/// leaving the label showing the new text.
		/// </summary>
		private void btnLastCH_Click(object sender, EventArgs e)
		{
			try
			{
				lblChainages.Text = KXChainages.Last().ToString();
				KXCS.Deserialise(Convert.ToDouble(lblChainages.Text.Trim()));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Adds a Save File item to the spreadsheet's context menu as the menu is about to show,
		/// wired to SSCInValidItemWF_ClickHandler.
		/// </summary>
		private void SpSh_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
		{
			try
			{
				SpreadsheetMenuItem item = new SpreadsheetMenuItem("Save File", SSCInValidItemWF_ClickHandler);
				e.Menu.Items.Add(item);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Saves the sheet under the data folder as mTBName plus .xls and then opens it. With
		/// mTBName set to Levels, the file is Levels.xls in that folder. Errors in saving or
		/// opening are swallowed.
		/// </summary>
		public void SSCInValidItemWF_ClickHandler(object sender, EventArgs e)
		{
			try
			{
				string text = CQBVar.Path.DataFile + mTBName + ".xls";
				SpSh.Document.SaveDocument(text);
				BaseFunctions.OpenFile(text);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Releases the designer components only when called through Dispose, not from the
		/// finalizer, and then lets the base form release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout as nested split panels. The top strip holds View, Copy To Clipboard
		/// and Exit. Below it, the left side has the two radio buttons above the tree, and the
		/// right side has the chainage group above the spreadsheet. It also wires each control
		/// event to its handler in this form.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DaldaDex.frmKXDataImportExport));
			TV = new System.Windows.Forms.TreeView();
			btnView = new System.Windows.Forms.Button();
			button2 = new System.Windows.Forms.Button();
			rbtnKX = new System.Windows.Forms.RadioButton();
			btnCopyToClipBoard = new System.Windows.Forms.Button();
			rbtnKXCS = new System.Windows.Forms.RadioButton();
			GBCH = new System.Windows.Forms.GroupBox();
			btnFirstCH = new System.Windows.Forms.Button();
			btnNextCH = new System.Windows.Forms.Button();
			lblChainages = new System.Windows.Forms.Label();
			btnPreviousCH = new System.Windows.Forms.Button();
			btnLastCH = new System.Windows.Forms.Button();
			SpSh = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
			splitContainer1 = new System.Windows.Forms.SplitContainer();
			splitContainer2 = new System.Windows.Forms.SplitContainer();
			splitContainer3 = new System.Windows.Forms.SplitContainer();
			splitContainer4 = new System.Windows.Forms.SplitContainer();
			GBCH.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)splitContainer2).BeginInit();
			splitContainer2.Panel1.SuspendLayout();
			splitContainer2.Panel2.SuspendLayout();
			splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)splitContainer3).BeginInit();
			splitContainer3.Panel1.SuspendLayout();
			splitContainer3.Panel2.SuspendLayout();
			splitContainer3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)splitContainer4).BeginInit();
			splitContainer4.Panel1.SuspendLayout();
			splitContainer4.Panel2.SuspendLayout();
			splitContainer4.SuspendLayout();
			SuspendLayout();
			TV.Dock = System.Windows.Forms.DockStyle.Fill;
			TV.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
			TV.HideSelection = false;
			TV.Location = new System.Drawing.Point(0, 0);
			TV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			TV.Name = "TV";
			TV.Size = new System.Drawing.Size(347, 449);
			TV.TabIndex = 63;
			TV.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(TV_DrawNode);
			TV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(TV_AfterSelect);
			btnView.Location = new System.Drawing.Point(4, 23);
			btnView.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			btnView.Name = "btnView";
			btnView.Size = new System.Drawing.Size(159, 37);
			btnView.TabIndex = 65;
			btnView.Text = "View";
			btnView.UseVisualStyleBackColor = true;
			btnView.Click += new System.EventHandler(btnView_Click);
			button2.Location = new System.Drawing.Point(335, 23);
			button2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			button2.Name = "button2";
			button2.Size = new System.Drawing.Size(159, 37);
			button2.TabIndex = 64;
			button2.Text = "Exit";
			button2.UseVisualStyleBackColor = true;
			button2.Click += new System.EventHandler(btnExit_Click);
			rbtnKX.AutoSize = true;
			rbtnKX.Checked = true;
			rbtnKX.Location = new System.Drawing.Point(50, 17);
			rbtnKX.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			rbtnKX.Name = "rbtnKX";
			rbtnKX.Size = new System.Drawing.Size(69, 19);
			rbtnKX.TabIndex = 66;
			rbtnKX.TabStop = true;
			rbtnKX.Text = "KX - LDT";
			rbtnKX.UseVisualStyleBackColor = true;
			rbtnKX.CheckedChanged += new System.EventHandler(rbtnKX_CheckedChanged);
			btnCopyToClipBoard.Location = new System.Drawing.Point(169, 23);
			btnCopyToClipBoard.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			btnCopyToClipBoard.Name = "btnCopyToClipBoard";
			btnCopyToClipBoard.Size = new System.Drawing.Size(159, 37);
			btnCopyToClipBoard.TabIndex = 72;
			btnCopyToClipBoard.Text = "Copy To Clipboard";
			btnCopyToClipBoard.UseVisualStyleBackColor = true;
			btnCopyToClipBoard.Click += new System.EventHandler(btnCopyToClipBoard_Click);
			rbtnKXCS.AutoSize = true;
			rbtnKXCS.Location = new System.Drawing.Point(163, 17);
			rbtnKXCS.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			rbtnKXCS.Name = "rbtnKXCS";
			rbtnKXCS.Size = new System.Drawing.Size(64, 19);
			rbtnKXCS.TabIndex = 73;
			rbtnKXCS.Text = "KX - CS";
			rbtnKXCS.UseVisualStyleBackColor = true;
			rbtnKXCS.CheckedChanged += new System.EventHandler(rbtnKXCS_CheckedChanged);
			GBCH.Controls.Add(btnFirstCH);
			GBCH.Controls.Add(btnNextCH);
			GBCH.Controls.Add(lblChainages);
			GBCH.Controls.Add(btnPreviousCH);
			GBCH.Controls.Add(btnLastCH);
			GBCH.Location = new System.Drawing.Point(22, 3);
			GBCH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			GBCH.Name = "GBCH";
			GBCH.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
			GBCH.Size = new System.Drawing.Size(234, 43);
			GBCH.TabIndex = 74;
			GBCH.TabStop = false;
			GBCH.Visible = false;
			btnFirstCH.Location = new System.Drawing.Point(13, 9);
			btnFirstCH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			btnFirstCH.Name = "btnFirstCH";
			btnFirstCH.Size = new System.Drawing.Size(26, 28);
			btnFirstCH.TabIndex = 105;
			btnFirstCH.UseVisualStyleBackColor = true;
			btnFirstCH.Click += new System.EventHandler(btnFirstCH_Click);
			btnNextCH.Location = new System.Drawing.Point(162, 9);
			btnNextCH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			btnNextCH.Name = "btnNextCH";
			btnNextCH.Size = new System.Drawing.Size(26, 28);
			btnNextCH.TabIndex = 103;
			btnNextCH.UseVisualStyleBackColor = true;
			btnNextCH.Click += new System.EventHandler(btnNextCH_Click);
			lblChainages.BackColor = System.Drawing.SystemColors.Window;
			lblChainages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			lblChainages.Location = new System.Drawing.Point(71, 12);
			lblChainages.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblChainages.Name = "lblChainages";
			lblChainages.Size = new System.Drawing.Size(88, 25);
			lblChainages.TabIndex = 104;
			lblChainages.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			lblChainages.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(lblChainages_MouseDoubleClick);
			btnPreviousCH.Location = new System.Drawing.Point(42, 9);
			btnPreviousCH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			btnPreviousCH.Name = "btnPreviousCH";
			btnPreviousCH.Size = new System.Drawing.Size(26, 28);
			btnPreviousCH.TabIndex = 102;
			btnPreviousCH.UseVisualStyleBackColor = true;
			btnPreviousCH.Click += new System.EventHandler(btnPreviousCH_Click);
			btnLastCH.Location = new System.Drawing.Point(192, 9);
			btnLastCH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			btnLastCH.Name = "btnLastCH";
			btnLastCH.Size = new System.Drawing.Size(26, 28);
			btnLastCH.TabIndex = 106;
			btnLastCH.UseVisualStyleBackColor = true;
			btnLastCH.Click += new System.EventHandler(btnLastCH_Click);
			SpSh.Dock = System.Windows.Forms.DockStyle.Fill;
			SpSh.Location = new System.Drawing.Point(0, 0);
			SpSh.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			SpSh.Name = "SpSh";
			SpSh.Size = new System.Drawing.Size(919, 449);
			SpSh.TabIndex = 76;
			SpSh.Text = "spreadsheetControl1";
			SpSh.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(SpSh_PopupMenuShowing);
			splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			splitContainer1.IsSplitterFixed = true;
			splitContainer1.Location = new System.Drawing.Point(0, 0);
			splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Panel1.Controls.Add(splitContainer2);
			splitContainer1.Panel2.Controls.Add(splitContainer3);
			splitContainer1.Size = new System.Drawing.Size(1275, 511);
			splitContainer1.SplitterDistance = 349;
			splitContainer1.SplitterWidth = 5;
			splitContainer1.TabIndex = 77;
			splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			splitContainer2.IsSplitterFixed = true;
			splitContainer2.Location = new System.Drawing.Point(0, 0);
			splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			splitContainer2.Name = "splitContainer2";
			splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			splitContainer2.Panel1.Controls.Add(rbtnKXCS);
			splitContainer2.Panel1.Controls.Add(rbtnKX);
			splitContainer2.Panel2.Controls.Add(TV);
			splitContainer2.Size = new System.Drawing.Size(349, 511);
			splitContainer2.SplitterDistance = 55;
			splitContainer2.SplitterWidth = 5;
			splitContainer2.TabIndex = 0;
			splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			splitContainer3.IsSplitterFixed = true;
			splitContainer3.Location = new System.Drawing.Point(0, 0);
			splitContainer3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			splitContainer3.Name = "splitContainer3";
			splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
			splitContainer3.Panel1.Controls.Add(GBCH);
			splitContainer3.Panel2.Controls.Add(SpSh);
			splitContainer3.Size = new System.Drawing.Size(921, 511);
			splitContainer3.SplitterDistance = 55;
			splitContainer3.SplitterWidth = 5;
			splitContainer3.TabIndex = 0;
			splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
			splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			splitContainer4.IsSplitterFixed = true;
			splitContainer4.Location = new System.Drawing.Point(6, 6);
			splitContainer4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			splitContainer4.Name = "splitContainer4";
			splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
			splitContainer4.Panel1.Controls.Add(btnView);
			splitContainer4.Panel1.Controls.Add(btnCopyToClipBoard);
			splitContainer4.Panel1.Controls.Add(button2);
			splitContainer4.Panel2.Controls.Add(splitContainer1);
			splitContainer4.Size = new System.Drawing.Size(1275, 593);
			splitContainer4.SplitterDistance = 77;
			splitContainer4.SplitterWidth = 5;
			splitContainer4.TabIndex = 78;
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			BackColor = System.Drawing.Color.White;
			base.ClientSize = new System.Drawing.Size(1287, 605);
			base.Controls.Add(splitContainer4);
			base.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			base.Name = "frmKXDataImportExport";
			base.Padding = new System.Windows.Forms.Padding(6);
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "View DataTables";
			base.Load += new System.EventHandler(frmDataImportExport_Load);
			GBCH.ResumeLayout(false);
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
			splitContainer1.ResumeLayout(false);
			splitContainer2.Panel1.ResumeLayout(false);
			splitContainer2.Panel1.PerformLayout();
			splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainer2).EndInit();
			splitContainer2.ResumeLayout(false);
			splitContainer3.Panel1.ResumeLayout(false);
			splitContainer3.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainer3).EndInit();
			splitContainer3.ResumeLayout(false);
			splitContainer4.Panel1.ResumeLayout(false);
			splitContainer4.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainer4).EndInit();
			splitContainer4.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
