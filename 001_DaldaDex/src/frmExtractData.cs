/*
 * Drives a form where extraction definitions live in a three-level tree (group, type, definition)
 * in TV, a workbook is loaded into SpSh, and extraction runs against the active worksheet. Load
 * deserializes the stored definitions and fills TV. Selecting a node records its group, type and
 * definition keys through SetVal and fills either the style tree or the pattern label. The add and
 * delete handlers change definitions through DataExtractions and then call PopDef on the
 * spreadsheet document. Apart from the constructor and the two empty handlers, each method catches
 * every exception and shows nothing, so a failing step just ends that handler.
 */
using DrareRel;
using DevExpress.Spreadsheet;
using System;
using System.Windows.Forms;
namespace DaldaDex;

public partial class frmExtractData : Form
{
	/// <summary>
	/// Path picked in the last open dialog; it is set only when the dialog is not cancelled, and
	/// the same path is passed to SpSh.LoadDocument.
	/// </summary>
	private string mFileName = "";

	/// <summary>
	/// Name key of the root (group) node above the current TV selection. It is filled by SetVal,
	/// read by btnDelGrp_Click and ReSetVal, and holds "" when nothing is selected.
	/// </summary>
	private string mID3 = "";

	/// <summary>
	/// Name key of the level-1 node on the selected path; it is "" when a root node is selected.
	/// </summary>
	private string mType = "";

	/// <summary>
	/// Name key of the selected level-2 node; it is "" unless the selection is at level 2.
	/// </summary>
	private string mName = "";

	public frmExtractData()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Maximizes the window, deserializes the stored definitions, then rebuilds TV from them, in
	/// that order.
	/// </summary>
	private void frmExtractData_Load(object sender, EventArgs e)
	{
		try
		{
			base.WindowState = FormWindowState.Maximized;
			DataExtractions.xXMLDeserialize();
			DataExtractions.xPopTV(TV);
		}
		catch
		{
		}
	}

	private void btnOpenfile_Click(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Both trees are owner-drawn (OwnerDrawText) and both send DrawNode here, so
	/// BCFunctions.TVDrawNode paints the text of every node in either tree.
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

	private void btnNew_Click(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// The label is reset and the keys are captured first. Root nodes then leave the style tree as
	/// it is. A level-1 node is matched on its own Text and a level-2 node on its parent's Text:
	/// "Level" shows the fixed column pattern and empties the style tree, and any other type fills
	/// the style tree.
	/// </summary>
	private void TV2_AfterSelect(object sender, TreeViewEventArgs e)
	{
		try
		{
			lblDefStyle.Text = "-";
			SetVal(TV);
			if (TV.SelectedNode != null && TV.SelectedNode.Level != 0)
			{
				if (TV.SelectedNode.Level == 1)
				{
					if (TV.SelectedNode.Text == "Level")
					{
						// Fixed hint for a Level definition: a CH column followed by repeated
						// OS/RL pairs, numbered 1 to n.
						lblDefStyle.Text = "CH,OS1,RL1,OS2,RL2.....OSn,RLn";
						TVDefStyle.Nodes.Clear();
					}
					else
					{
						DataExtractions.xPopTVDefStyles(TVDefStyle);
					}
				}
				else if (TV.SelectedNode.Level == 2)
				{
					if (TV.SelectedNode.Parent.Text == "Level")
					{
						lblDefStyle.Text = "CH,OS1,RL1,OS2,RL2.....OSn,RLn";
						TVDefStyle.Nodes.Clear();
					}
					else
					{
						DataExtractions.xPopTVDefStyles(TVDefStyle);
					}
				}
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Passes the style chosen in TVDefStyle to xPopLabel, which shows it in lblDefStyle.
	/// </summary>
	private void TVDefStyle_AfterSelect(object sender, TreeViewEventArgs e)
	{
		try
		{
			DataExtractions.xPopLabel(TVDefStyle, lblDefStyle);
		}
		catch
		{
		}
	}

	/// <summary>
	/// Builds a definition from the selected TV node, the selected style node and the text in
	/// txtDef.
	/// </summary>
	private void btnAddCol_Click(object sender, EventArgs e)
	{
		try
		{
			if (TV.SelectedNode == null || TV.SelectedNode.Level == 0)
			{
				MessageBox.Show("Select Node");
			}
			DataExtractions.AddCol(TV, TVDefStyle, txtDef);
			// Like the other add and delete handlers, this one finishes by calling PopDef on
			// SpSh's document after changing the definitions.
			DataExtractions.PopDef(SpSh.Document);
		}
		catch
		{
		}
	}

	private void btnDelete_Click(object sender, EventArgs e)
	{
		try
		{
			// Delete6 acts on the current TV selection, and the spreadsheet is then refreshed
			// through PopDef.
			DataExtractions.Delete6(TV);
			DataExtractions.PopDef(SpSh.Document);
		}
		catch
		{
		}
	}

	/// <summary>
	/// Maps the selected node's depth onto the three key fields. For example, a level-2 node "N"
	/// under type "T" under group "G" gives mID3 = "G", mType = "T", mName = "N". The fields are
	/// cleared first so a shallower selection never keeps keys from an earlier one; a node deeper
	/// than level 2 leaves all three empty.
	/// </summary>
	private void SetVal(TreeView TV)
	{
		try
		{
			mID3 = "";
			mType = "";
			mName = "";
			if (TV.SelectedNode == null)
			{
				return;
			}
			if (TV.SelectedNode.Level == 0)
			{
				mID3 = TV.SelectedNode.Name;
			}
			else if (TV.SelectedNode.Level == 1)
			{
				mID3 = TV.SelectedNode.Parent.Name;
				mType = TV.SelectedNode.Name;
			}
			else if (TV.SelectedNode.Level == 2)
			{
				mID3 = TV.SelectedNode.Parent.Parent.Name;
				mType = TV.SelectedNode.Parent.Name;
				mName = TV.SelectedNode.Name;
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Clears the selection, then selects the root node whose key matches mID3.
	/// TreeNodeCollection's string indexer returns null for a missing key, so an unknown key leaves
	/// nothing selected.
	/// </summary>
	private void ReSetVal(TreeView TV)
	{
		try
		{
			TV.SelectedNode = null;
			if (!(mID3 == ""))
			{
				TV.SelectedNode = TV.Nodes[mID3];
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// The input box reports through shared static state: CQBVar.Misc.Cancel tells whether it was
	/// dismissed and CQBVar.Misc.InputName holds the typed name.
	/// </summary>
	private void btnAddGrp_Click(object sender, EventArgs e)
	{
		try
		{
			KXFunctions.ShowFrmInPutBox();
			if (!CQBVar.Misc.Cancel)
			{
				// Add3 returns the key of the new group. The tree is rebuilt before that key is
				// looked up, so the new root node exists when it is selected and expanded.
				string key = DataExtractions.Add3(CQBVar.Misc.InputName);
				DataExtractions.xPopTV(TV);
				TV.SelectedNode = TV.Nodes[key];
				TV.SelectedNode.Expand();
				DataExtractions.PopDef(SpSh.Document);
			}
		}
		catch
		{
		}
	}

	private void btnDelGrp_Click(object sender, EventArgs e)
	{
		try
		{
			// Proceeds on any answer other than No.
			if (!(MessageBox.Show("Are You Sure You Want to Delete The group ?", "", MessageBoxButtons.YesNo) == DialogResult.No))
			{
				// mID3 holds the root of whatever node was last selected, so picking a type or
				// definition node still deletes its whole group.
				DataExtractions.DelGrp(mID3);
				DataExtractions.xPopTV(TV);
				DataExtractions.PopDef(SpSh.Document);
			}
		}
		catch
		{
		}
	}

	private void btnOpenFile_Click(object sender, EventArgs e)
	{
		try
		{
			// The dialog opens in CQBVar.Path.DataFile, and its filter offers CSV and Excel
			// workbook extensions under a single entry.
			mOpenFile.InitialDirectory = CQBVar.Path.DataFile;
			mOpenFile.Filter = "Excel Files|*.csv;*.xls;*.xlsx;*.xlsm";
			if (mOpenFile.ShowDialog() != DialogResult.Cancel)
			{
				mFileName = mOpenFile.FileName;
				base.Cursor = Cursors.WaitCursor;
				SpSh.LoadDocument(mFileName);
			}
		}
		catch
		{
		}
		finally
		{
			// Restores the cursor whether the load succeeds, throws or is never reached.
			base.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Takes the worksheet that is active at click time. A root selection does nothing. A level-1
	/// node named "Level" only prompts. Any other level-1 node, or a level-2 node under a non-Level
	/// type, runs ExtractParams for the whole group. A level-2 node under "Level" runs ExtractLevel
	/// for that definition alone.
	/// </summary>
	private void btnExtractData_Click(object sender, EventArgs e)
	{
		try
		{
			Worksheet activeWorksheet = SpSh.ActiveWorksheet;
			if (TV.SelectedNode == null)
			{
				return;
			}
			if (TV.SelectedNode.Level == 1)
			{
				if (TV.SelectedNode.Name == "Level")
				{
					MessageBox.Show("Select Node");
				}
				else
				{
					// For a level-1 node the group key is the node's parent's Name.
					DataExtractions.ExtractParams(TV.SelectedNode.Parent.Name, activeWorksheet);
				}
			}
			else if (TV.SelectedNode.Level == 2)
			{
				if (TV.SelectedNode.Parent.Name == "Level")
				{
					// Here the selected node's own Name is passed, so only that Level definition
					// is extracted.
					DataExtractions.ExtractLevel(TV.SelectedNode.Name, activeWorksheet);
				}
				else
				{
					// Two steps up from a level-2 node is the group, which is the same key
					// ExtractParams gets from a level-1 node.
					DataExtractions.ExtractParams(TV.SelectedNode.Parent.Parent.Name, activeWorksheet);
				}
			}
			base.Cursor = Cursors.WaitCursor;
		}
		catch
		{
		}
		finally
		{
			base.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// After confirmation, writes and loads the sample workbook, then creates a group named
	/// "DemoData" with three definitions. Their types are "Level", "Value" and "Difference", each
	/// with its own comma-separated definition text, and TV is then rebuilt to show the new group.
	/// </summary>
	private void btnDemoData_Click(object sender, EventArgs e)
	{
		try
		{
			if (!(MessageBox.Show("Existing Data May be Deleted, Are You sure ?", "Delete", MessageBoxButtons.YesNo) == DialogResult.No))
			{
				LoadDemoData(SpSh.Document);
				// The key returned by Add3 ties the three Add6 calls to the new group.
				string text = DataExtractions.Add3("DemoData");
				DataExtractions.Add6(text, "Level", "A,B,D,G,I,J,L");
				DataExtractions.Add6(text, "Value", "FRL,A,C");
				DataExtractions.Add6(text, "Difference", "W-CW,A,E,G");
				DataExtractions.xPopTV(TV);
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Builds the file path by joining CQBVar.Path.Drive, CQBVar.PrjName and "\DemoData.csv" with
	/// no separator between the first two, and deletes any existing file so the sample is always
	/// rewritten from scratch. The file has one header row and nineteen data rows, and the last
	/// eight rows end in empty fields.
	/// </summary>
	private void LoadDemoData(IWorkbook xWB)
	{
		try
		{
			string text = CQBVar.Path.Drive + CQBVar.PrjName + "\\DemoData.csv";
			if (System.IO.File.Exists(text))
			{
				System.IO.File.Delete(text);
			}
			System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(text);
			streamWriter.WriteLine("CH,Offset,FRL,OGL,Offset,Level,Offset,FRL,OGL,Offset,FRL,OGL,Offset,Level,Offset,Level,Offset,FRL,OGL,Offset,FRL,OGL,Offset,FRL,OGL,Offset,OGL,Offset,OGL,CH,Offset,FRL,OGL,Offset,Level,Offset,FRL,OGL,Offset,FRL,OGL,Offset,Level,Offset,Level,Offset,FRL,OGL,Offset,FRL,OGL,Offset,FRL,OGL,Offset,Level,Offset,Level");
			streamWriter.WriteLine("237+000,6.750,155.478,146.889,7.500,155.459,21.750,155.103,147.114,23.750,155.043,147.116,37.975,147.929,57.244,148.634,43.625,149.706,147.895,47.375,149.800,147.880,49.250,149.697,147.970,42.36,147.732,52.773,147.806,237+000,6.750,155.478,147.055,7.500,155.459,21.750,155.103,146.751,23.750,155.043,146.753,40.179,146.827,64.922,147.371,47.625,149.638,147.043,51.375,149.732,147.012,53.250,149.723,147.049,39.871,146.823,54.691,147.182");
			streamWriter.WriteLine("237+010,6.750,155.408,147.087,7.500,155.389,21.750,155.033,147.043,23.750,154.973,147.127,37.731,147.956,56.950,148.479,43.625,149.656,147.740,47.375,149.750,148.061,49.250,149.647,148.316,42.706,147.845,52.025,148.119,237+010,6.750,155.408,147.048,7.500,155.389,21.750,155.033,146.934,23.750,154.973,146.897,40.215,146.714,64.974,147.105,47.625,149.608,146.995,51.375,149.702,146.975,53.250,149.693,146.958,39.797,146.705,55.255,146.820");
			streamWriter.WriteLine("237+020,6.750,155.334,147.081,7.500,155.315,21.750,154.959,147.324,23.750,154.899,147.428,38.307,147.573,56.706,148.477,43.625,149.606,148.078,47.375,149.700,148.386,49.250,149.597,148.560,42.414,147.638,51.51,148.317,237+020,6.750,155.334,146.940,7.500,155.315,21.750,154.959,146.980,23.750,154.899,146.943,40.182,146.635,65.025,147.081,47.625,149.578,146.888,51.375,149.672,146.915,53.250,149.663,146.932,39.813,146.633,55.165,146.785");
			streamWriter.WriteLine("237+030,6.750,155.256,147.150,7.500,155.237,21.750,154.881,147.613,23.750,154.821,147.721,37.363,147.95,56.520,148.491,43.625,149.556,148.236,47.375,149.650,148.323,49.250,149.547,148.434,43.045,147.894,51.611,148.207,237+030,6.750,155.256,146.967,7.500,155.237,21.750,154.881,147.171,23.750,154.821,147.112,39.934,146.664,65.077,147.069,47.625,149.548,146.871,51.375,149.642,146.903,53.250,149.633,146.918,40.033,146.663,55.079,146.748");
			streamWriter.WriteLine("237+040,6.750,155.174,147.730,7.500,155.155,21.750,154.799,147.894,23.750,154.739,147.941,37.155,147.959,56.334,148.499,43.625,149.513,148.465,47.375,149.607,148.387,49.250,149.504,148.348,43.748,148.192,51.604,148.156,237+040,6.750,155.174,147.143,7.500,155.155,21.750,154.799,146.944,23.750,154.739,146.940,39.704,146.684,65.128,147.036,47.625,149.518,146.901,51.375,149.612,146.918,53.250,149.603,146.925,40.237,146.686,54.945,146.735");
			streamWriter.WriteLine("237+050,6.750,155.089,148.077,7.500,155.070,21.750,154.714,148.199,23.750,154.654,148.241,36.563,148.16,56.148,148.636,43.625,149.478,148.302,47.375,149.572,148.369,49.250,149.469,148.431,43.707,148.143,51.436,148.213,237+050,6.750,155.089,148.025,7.500,155.070,21.750,154.714,146.865,23.750,154.654,146.852,39.663,146.61,65.180,147.067,47.625,149.488,146.844,51.375,149.582,146.829,53.250,149.573,146.840,40.255,146.614,54.546,146.854");
			streamWriter.WriteLine("237+060,6.750,154.999,148.025,7.500,154.980,21.750,154.624,148.404,23.750,154.564,148.441,36.44,148.126,55.963,148.706,43.625,149.451,148.488,47.375,149.545,148.505,49.250,149.442,148.549,43.528,148.276,51.299,148.331,237+060,6.750,154.999,147.753,7.500,154.980,21.750,154.624,147.106,23.750,154.564,147.020,39.582,146.555,65.232,146.995,47.625,149.463,146.753,51.375,149.557,146.797,53.250,149.548,146.849,40.297,146.555,54.68,146.708");
			streamWriter.WriteLine("237+070,6.750,154.906,148.262,7.500,154.887,21.750,154.531,148.544,23.750,154.471,148.522,35.934,148.284,55.777,148.701,43.625,149.433,148.586,47.375,149.527,148.609,49.250,149.424,148.618,43.397,148.37,51.411,148.415,237+070,6.750,154.906,147.969,7.500,154.887,21.750,154.531,147.686,23.750,154.471,147.692,39.456,146.523,65.283,147.065,47.625,149.450,146.844,51.375,149.544,146.930,53.250,149.535,146.965,40.43,146.544,54.334,146.802");
			streamWriter.WriteLine("237+080,6.750,154.811,148.364,7.500,154.792,21.750,154.436,148.427,23.750,154.376,148.497,35.479,148.417,55.591,148.817,43.625,149.423,148.619,47.375,149.517,148.643,49.250,149.414,148.654,43.427,148.412,51.369,148.45,237+080,6.750,154.811,148.033,7.500,154.792,21.750,154.436,147.603,23.750,154.376,147.638,37.683,147.315,65.335,147.195,47.625,149.449,147.135,51.375,149.543,147.036,53.250,149.534,147.071,41.46,147.008,54.026,146.906");
			streamWriter.WriteLine("237+090,6.750,154.716,148.375,7.500,154.697,21.750,154.341,148.538,23.750,154.281,148.502,35.384,148.369,55.405,148.901,43.625,149.421,148.683,47.375,149.515,148.618,49.250,149.412,148.619,43.481,148.469,51.365,148.417,237+090,6.750,154.716,148.090,7.500,154.697,21.750,154.341,147.663,23.750,154.281,147.599,36.979,147.572,65.386,147.317,47.625,149.461,147.588,51.375,149.555,147.405,53.250,149.546,147.314,42.564,147.545,53.741,147.033");
			streamWriter.WriteLine("237+100,6.750,154.621,148.451,7.500,154.602,21.750,154.246,148.553,23.750,154.186,148.558,35.213,148.36,55.219,148.955,43.625,149.428,148.669,47.375,149.522,148.616,49.250,149.419,148.673,43.68,148.412,51.507,148.459,237+100,6.750,154.621,148.189,7.500,154.602,21.750,154.246,147.955,23.750,154.186,147.916,36.217,147.858,65.425,148.116,47.625,149.485,147.457,51.375,149.579,147.698,53.250,149.570,147.818,42.842,147.705,52.544,147.653");
			streamWriter.WriteLine("237+110,6.750,154.526,148.555,7.500,154.507,21.750,154.151,148.498,23.750,154.091,148.515,35.028,148.357,55.247,148.771,43.625,149.443,148.616,47.375,149.537,148.733,49.250,149.434,148.786,43.303,148.364,51.556,148.574,237+110,6.750,154.526,148.353,7.500,154.507,21.750,154.151,148.127,23.750,154.091,148.135,35.04,148.351,65.463,148.042,,,,,,,,,,,,,");
			streamWriter.WriteLine("237+120,6.750,154.431,148.468,7.500,154.412,21.750,154.056,148.475,23.750,153.996,148.485,34.813,148.37,55.276,148.740,43.625,149.466,148.678,47.375,149.560,148.716,49.250,149.457,148.760,43.204,148.464,51.892,148.557,237+120,6.750,154.431,148.502,7.500,154.412,21.750,154.056,148.229,23.750,153.996,148.205,35.077,148.238,65.500,148.152,,,,,,,,,,,,,");
			streamWriter.WriteLine("237+130,6.750,154.336,148.531,7.500,154.317,21.750,153.961,148.472,23.750,153.901,148.482,34.685,148.339,55.306,148.689,43.625,149.498,148.687,47.375,149.592,148.715,49.250,149.489,148.728,42.904,148.464,52.244,148.531,237+130,6.750,154.336,148.525,7.500,154.317,21.750,153.961,148.401,23.750,153.901,148.366,35.115,148.124,65.538,148.277,,,,,,,,,,,,,");
			streamWriter.WriteLine("237+140,6.750,154.241,148.533,7.500,154.222,21.750,153.866,148.446,23.750,153.806,148.448,34.258,148.457,55.336,148.685,43.625,149.538,148.639,47.375,149.632,148.653,49.250,149.529,148.686,42.655,148.49,52.614,148.495,237+140,6.750,154.241,148.563,7.500,154.222,21.750,153.866,148.560,23.750,153.806,148.548,34.835,148.169,65.576,148.414,,,,,,,,,,,,,");
			streamWriter.WriteLine("237+150,6.750,154.146,148.564,7.500,154.127,21.750,153.771,148.596,23.750,153.711,148.705,33.612,148.685,55.366,148.805,43.625,149.586,148.625,47.375,149.680,148.645,49.250,149.577,148.655,42.219,148.42,52.981,148.46,237+150,6.750,154.146,148.615,7.500,154.127,21.750,153.771,148.520,23.750,153.711,148.528,34.26,148.362,65.614,148.518,,,,,,,,,,,,,");
			streamWriter.WriteLine("237+160,6.750,154.051,148.673,7.500,154.032,21.750,153.676,148.597,23.750,153.616,148.629,33.644,148.574,55.395,148.767,43.625,149.636,148.706,47.375,149.730,148.712,49.250,149.627,148.707,41.915,148.405,53.171,148.503,237+160,6.750,154.051,148.685,7.500,154.032,21.750,153.676,148.591,23.750,153.616,148.666,33.958,148.417,65.651,148.692,,,,,,,,,,,,,");
			streamWriter.WriteLine("237+170,6.750,153.956,148.907,7.500,153.937,21.750,153.581,148.616,23.750,153.521,148.568,33.747,148.428,55.425,148.623,43.625,149.686,148.722,47.375,149.780,148.734,49.250,149.677,148.731,41.875,148.511,53.413,148.508,237+170,6.750,153.956,148.785,7.500,153.937,21.750,153.581,148.528,23.750,153.521,148.634,33.783,148.411,65.689,148.744,,,,,,,,,,,,,");
			streamWriter.WriteLine("237+180,6.750,153.864,148.847,7.500,153.845,21.750,153.489,148.690,23.750,153.429,148.629,33.543,148.442,55.455,148.636,43.625,149.736,148.765,47.375,149.830,148.716,49.250,149.727,148.692,41.778,148.577,53.721,148.468,237+180,6.750,153.864,148.990,7.500,153.845,21.750,153.489,148.718,23.750,153.429,148.660,33.137,148.645,65.727,148.746,,,,,,,,,,,,,");
			// Closing flushes the buffered rows to disk, so it has to come before the workbook
			// reads the file back.
			streamWriter.Close();
			xWB.LoadDocument(text);
		}
		catch
		{
		}
	}
}
