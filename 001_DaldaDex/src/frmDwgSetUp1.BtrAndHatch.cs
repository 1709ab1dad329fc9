/*
 * Manages two sections of a drawing-setup form: bottom text rows and hatch fills. Each is stored
 * as KXDwgDetails records of the current mTypeNo in DwgDetails, told apart by xItem "BotTextRow"
 * or "Hatch". Saving builds one record from the form controls and adds it, then the matching tree
 * is rebuilt from the stored list; the RePop methods go the other way and load a stored record
 * back into the controls. In the records read back here, V1 onward follow the constructor
 * arguments in reverse, so the argument just before the xItem string lands in V1. Most methods
 * swallow exceptions, so a failure leaves the form partly updated with no message.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.Constants;
using MiviTro.Professional.Utilities;


using MiviTro.Geometry;


using DrareRel;
using static DrareRel.BCFunctions;
using static DrareRel.BCFunctions.Run;

namespace DaldaDex
{
	public partial class frmDwgSetUp1 : Form
	{
		#region Bottom Row
		
		/// <summary>
		/// Written as xID with every saved row or hatch. RePopBTR sets it to "KX-BTR" and the hatch
		/// RePop methods copy it from the loaded record's xID, so a save carries whichever value
		/// was set last.
		/// </summary>
		private string mCurFontName = "";
		/// <summary>
		/// Static, so shared by every instance of the form. Only RePopHatchLR and RePopHatchSeq set
		/// it here, to "LR" or "Seq", and btnHatchSave_Click writes it to the user registry.
		/// </summary>
		private static string mHatchSeqOrLR;
		
		/// <summary>
		/// Points the bottom-row tree at the entry chosen in TV. TVBTR keys are the strings "11" to
		/// "98", so the TV node's text must equal one of them. A root-level node selects nothing,
		/// and a null TV selection throws and is caught.
		/// </summary>
		void RePopBTR()
		{
			try {
				mCurFontName = "KX-BTR";
				lblFontBTR.Text = mCurFontName;
				if(TV.SelectedNode.Level==0)
				{
					return;
				}
				
				string mSN = TV.SelectedNode.Text;
				TVBTR.SelectedNode = TVBTR.Nodes[mSN];
			} catch (Exception) {
			}
		}
		
		/// <summary>
		/// Rebuilds TVBTR as 88 fixed row slots keyed "11" to "98". It then renames each slot used
		/// by a BotTextRow record to its style and hangs one child under it, keyed by the record's
		/// EntKey. Pass "-" to leave every slot collapsed, or a slot key to expand that slot.
		/// </summary>
		internal void PopTVBTR(string xExpand)
		{
			try {
				TVBTR.Nodes.Clear();
				
				for (int i = 11; i < 99; i++) {
					TVBTR.Nodes.Add(Convert.ToString(i),Convert.ToString(i));
				}
				
				// The record's V1 is the slot key. A V1 outside 11 to 98 gives a null node, and
				// the exception ends the loop, so later records are not listed.
				List <KXDwgDetails> mList = DwgDetails.GetListType(mTypeNo).FindAll(delegate(KXDwgDetails p) {return p.xItem=="BotTextRow";});
				for (int i = 0; i < mList.Count; i++) {
					string mKey = Convert.ToString(mList[i].V1);
					string mStyle = Convert.ToString(mList[i].V2);
					
					TreeNode tn = TVBTR.Nodes[mKey];
					tn.Text = mStyle;
					
					string mTN = "";
					
					if(mStyle=="Level-RLs"||mStyle=="Level-OffSets")
					{
						// V3 holds "Line" plus the level number, as xSaveBTR writes it.
						// Substring(4) strips the four letters, so "Line1003" gives 1003, which is
						// then turned into the level name.
						mTN = KXLevels.GetNameByNo(Convert.ToInt32(mList[i].V3.Substring(4)));
					}
					else if(mStyle=="Level-Height"||mStyle=="Ht-Cut-Fill"||mStyle=="Ht-Cut-Fill-1"||mStyle.Contains("Area-SD"))
					{
						// Two-level styles show both names joined by " : ", the second taken from
						// V4 the same way.
						mTN = KXLevels.GetNameByNo(Convert.ToInt32(mList[i].V3.Substring(4)));
						mTN = mTN + " : "+ KXLevels.GetNameByNo(Convert.ToInt32(mList[i].V4.Substring(4)));
					}
					else if(mStyle=="Point-RLs"||mStyle=="Point-OffSets"||mStyle=="Text")
					{
						mTN = mList[i].V3;
					}
					else if(mStyle=="Point-Height")
					{
						mTN = mList[i].V3 +" : "+  mList[i].V4;
					}
					
					
					// Blank rows keep the renamed slot but get no child node.
					if(mStyle!="Blank")
					{
						string nName = mList[i].EntKey+"";
						tn.Nodes.Add(nName,mTN);
					}
					
				}
				
				
				if(xExpand=="-")
				{
					return;
				}
				TVBTR.Nodes[xExpand].ExpandAll();
			} catch (Exception) {
			}
		}
		
		/// <summary>
		/// Checks that a slot and a style are chosen, that the parameter trees hold what the style
		/// needs, and that the margin parses as a number; only the parameter and margin checks tell
		/// the user why. Level styles need a node whose Name is a whole number of at least 999. A
		/// Name that isn't a number throws, and the catch returns false.
		/// </summary>
		bool BottomTextRowValidation()
		{
			try {
				if(TVBTR.SelectedNode==null)
				{
					return false;
				}
				if(CmbBTRStyle.SelectedIndex==-1)
				{
					return false;
				}
				
				
				if(CmbBTRStyle.Text=="Level-RLs"||CmbBTRStyle.Text=="Level-OffSets")
				{
					if(TVBTRParam1.SelectedNode==null)
					{
						MessageBox.Show("Please Select Level");
						return false;
					}
					if(Convert.ToInt32(TVBTRParam1.SelectedNode.Name)<999)
					{
						MessageBox.Show("Please Select Level");
						return false;
					}
				}
				
				
				if(CmbBTRStyle.Text=="Point-RLs"||CmbBTRStyle.Text=="Point-OffSets"||CmbBTRStyle.Text=="Text")
				{
					if(TVBTRParam1.SelectedNode==null||!IsPoint(TVBTRParam1.SelectedNode.Text))
					{
						MessageBox.Show("Please Select Point");
						return false;
					}
				}
				
				
				if(CmbBTRStyle.Text=="Level-Height"||CmbBTRStyle.Text=="Ht-Cut-Fill"||CmbBTRStyle.Text.Contains("Area-SD"))
				{
					if(TVBTRParam1.SelectedNode==null||TVBTRParam2.SelectedNode==null)
					{
						MessageBox.Show("Please Select Both Levels");
						return false;
					}
				}
				double mMargin;
				if(!double.TryParse(txtBTRMargin.Text,out mMargin))
				{
					MessageBox.Show("Margin Not Numeric");
					return false;
				}
				return true;
			} catch (Exception) {
				return false;
			}
		}
		
		/// <summary>
		/// Called at the end of xSaveBTR and xDelBTRPoint, so the row inputs are locked after each
		/// change.
		/// </summary>
		internal void xBTRDisabled()
		{
			CmbBTRStyle.Enabled = false;
			txtBTRMargin.Enabled = false;
			txtBTRRowTitle.Enabled = false;
			txtBTRRoundOff.Enabled = false;
			chkBTRNoDataNoRow.Enabled = false;
		}
		
		/// <summary>
		/// Saves one BotTextRow record for the selected slot, then rebuilds TVBTR with that slot
		/// expanded and reselected.
		/// </summary>
		internal void xSaveBTR()
		{
			try {
				string mCode = "11";
				// A slot node gives its own key and a child row gives its parent's. At any deeper
				// level a message shows and the code stays "11".
				if(TVBTR.SelectedNode.Level==0)
				{
					mCode = TVBTR.SelectedNode.Name;
				}
				else if(TVBTR.SelectedNode.Level==1)
				{
					mCode =TVBTR.SelectedNode.Parent.Name;
				}
				else
				{
					MessageBox.Show("Error");
				}
				
				string mV1 = "-";
				string mV2 = "-";
				
				
				// Level-based parameters are stored as "Line" plus the level node Name, so
				// PopTVBTR can strip the prefix; point-based ones store the node text as it is.
				if(CmbBTRStyle.Text=="Level-RLs"||CmbBTRStyle.Text=="Level-OffSets"||CmbBTRStyle.Text=="Level-Height"||CmbBTRStyle.Text=="Ht-Cut-Fill"||CmbBTRStyle.Text=="Ht-Cut-Fill-1"||CmbBTRStyle.Text.Contains("Area-SD"))
				{
					mV1 = "Line"+TVBTRParam1.SelectedNode.Name;
				}
				else if(CmbBTRStyle.Text=="Point-RLs"||CmbBTRStyle.Text=="Point-OffSets"||CmbBTRStyle.Text=="Text"||CmbBTRStyle.Text=="Point-Height")
				{
					mV1 = TVBTRParam1.SelectedNode.Text;
				}
				
				
				if(CmbBTRStyle.Text=="Level-Height"||CmbBTRStyle.Text=="Ht-Cut-Fill"||CmbBTRStyle.Text=="Ht-Cut-Fill-1"||CmbBTRStyle.Text.Contains("Area-SD"))
				{
					mV2 = "Line"+TVBTRParam2.SelectedNode.Name;
				}
				else if(CmbBTRStyle.Text=="Point-Height")
				{
					mV2 = TVBTRParam2.SelectedNode.Text;
				}
				
				// For Text, the round-off box takes the second value's place. By the reversed
				// argument order mV2 lands in V4 and mV1 in V3.
				if(CmbBTRStyle.Text=="Text")
				{
					mV2 = txtBTRRoundOff.Text;
				}
				
				
				// Stored as "1" when the no-data-no-row box is ticked, else "0".
				string mNoData = "0";
				if(chkBTRNoDataNoRow.Checked)
				{
					mNoData = "1";
				}
				
				int mKey = GetChildEntKey(1101);
				DwgDetails.AddSingle(new KXDwgDetails("--", "--", "-", "-", "--", "-", txtBTRMargin.Text, "-", txtBTRRowTitle.Text, mNoData, mV2, mV1, CmbBTRStyle.Text, mCode, "BotTextRow", mCurFontName,mKey,mTypeNo));
				
				PopTVBTR(mCode);
				TVBTR.SelectedNode = TVBTR.Nodes[mCode];
				
				xBTRDisabled();
			} catch (Exception) {
			}
		}
		
		
		/// <summary>
		/// Only point-based rows go through this path. Level, height, area and Text styles return
		/// before anything is deleted.
		/// </summary>
		internal void xDelBTRPoint()
		{
			try {
				string mCode = "11";
				
				// A child row at Level 1 must be selected, since its Name is the EntKey passed to
				// DelSingle.
				if(TVBTR.SelectedNode == null) {return;}
				if(TVBTR.SelectedNode.Level!=1) {return;	}
				
				if(CmbBTRStyle.Text=="Level-RLs"||CmbBTRStyle.Text=="Level-OffSets"||CmbBTRStyle.Text=="Level-Height"||CmbBTRStyle.Text=="Ht-Cut-Fill"||CmbBTRStyle.Text=="Ht-Cut-Fill-1"||CmbBTRStyle.Text.Contains("Area-SD")) {return;}

				if(CmbBTRStyle.Text=="Level-Height"||CmbBTRStyle.Text=="Ht-Cut-Fill"||CmbBTRStyle.Text=="Ht-Cut-Fill-1"||CmbBTRStyle.Text.Contains("Area-SD")) {return;}
				
				if(CmbBTRStyle.Text=="Text") {return;}
				
				// The parent slot key is kept so the tree can be rebuilt with that slot expanded.
				mCode =TVBTR.SelectedNode.Parent.Name;
				
				
				string mV1 = "-";
				string mV2 = "-";
				
				
				mV1 = TVBTRParam1.SelectedNode.Text;
				if(CmbBTRStyle.Text=="Point-Height")
				{
					mV2 = TVBTRParam2.SelectedNode.Text;
				}
				
				
				
				string mNoData = "0";
				if(chkBTRNoDataNoRow.Checked)
				{
					mNoData = "1";
				}
				
				// The selected point entry is removed by its key, as the Delete Point button does.
				DwgDetails.DelSingle(mTypeNo, Convert.ToInt32(TVBTR.SelectedNode.Name));
				
				PopTVBTR(mCode);
				TVBTR.SelectedNode = TVBTR.Nodes[mCode];
				
				xBTRDisabled();
			} catch (Exception) {
			}
		}
		
		
		/// <summary>
		/// A TV node whose Name has three characters removes every BotTextRow record of the type.
		/// Any other node removes only records whose V1, the slot key, equals the node's text.
		/// </summary>
		void DeleteBTR()
		{
			try {
				
				if(TV.SelectedNode.Name.Length==3)
				{
					DwgDetails.DelByTypeAndItem(mTypeNo,"BotTextRow");
				}
				else
				{
					DwgDetails.DelByTypeAndItemV1(mTypeNo, "BotTextRow",TV.SelectedNode.Text);
				}
				// Rebuilding with "-" leaves every slot collapsed.
				PopTVBTR("-");
				xEnabled();
			} catch (Exception) {
			}
		}
		
		/// <summary>
		/// Fills the row title from the style and the first parameter's text; for example,
		/// Level-RLs with a node shown as "X" gives "RL-X", and Text gives "Off SetX". It does
		/// nothing while the title box is disabled. Ht-Cut-Fill-1 matches none of the branches and
		/// leaves the title as it was.
		/// </summary>
		internal void PopRowTitle()
		{
			try {
				if(TVBTRParam1.Name=="")
				{
					return;
				}
				if(!txtBTRRowTitle.Enabled)
				{
					return;
				}
				
				// Node Names below 999 are skipped; a Name that isn't a whole number throws and is
				// caught, so no title is set.
				if(Convert.ToInt32(TVBTRParam1.SelectedNode.Name)<999)
				{
					return;
				}
				
				if(CmbBTRStyle.Text=="Level-RLs"||CmbBTRStyle.Text=="Point-RLs")
				{
					txtBTRRowTitle.Text = "RL-"+TVBTRParam1.SelectedNode.Text;
				}
				if(CmbBTRStyle.Text=="Level-OffSets"||CmbBTRStyle.Text=="Point-OffSets"||CmbBTRStyle.Text=="Text")
				{
					txtBTRRowTitle.Text = "Off Set"+TVBTRParam1.SelectedNode.Text;
				}
				
				
				if(CmbBTRStyle.Text=="Level-Height"||CmbBTRStyle.Text=="Point-Height")
				{
					txtBTRRowTitle.Text = "Height"+TVBTRParam1.SelectedNode.Text;
				}
				if(CmbBTRStyle.Text.Contains("Area-SD"))
				{
					txtBTRRowTitle.Text = "SD"+TVBTRParam1.SelectedNode.Text;
				}
				
				
				if(CmbBTRStyle.Text=="Ht-Cut-Fill")
				{
					txtBTRRowTitle.Text = "HT-Cut-Fill"+TVBTRParam1.SelectedNode.Text;
				}
			} catch (Exception) {
			}
		}
		
		
		#endregion BottomRow
		
		#region Hatch
		/// <summary>
		/// Keeps the pattern-name box in step with the list and redraws the preview.
		/// </summary>
		void lstHatchPatterns_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			try {
				txtHatchPatternName.Text = lstHatchPatterns.Text;
				HatchPreview();
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Draws a preview by clearing the hatch control's layout and adding a unit-square polyline
		/// of five vertices, with the first repeated to close it. The square is filled with the
		/// named pattern at the given scale and angle. Limits are set to the same unit box before
		/// ZoomExtents, so the view fits the square.
		/// </summary>
		void HatchLevels1(string xPattern,double xScale,double xAngle)
		{
			try {
				VDFCHatch.BaseControl.ActiveDocument.ActiveLayOut.Entities.EraseAll();
				MiviTro.Professional.vdFigures.vdPolyline mPoly = new MiviTro.Professional.vdFigures.vdPolyline(VDFCHatch.BaseControl.ActiveDocument);
				
				MiviTro.Geometry.Vertexes mVertex = new MiviTro.Geometry.Vertexes();
				mVertex.Add(new MiviTro.Geometry.gPoint(0,0));
				mVertex.Add(new MiviTro.Geometry.gPoint(1,0));
				mVertex.Add(new MiviTro.Geometry.gPoint(1,1));
				mVertex.Add(new MiviTro.Geometry.gPoint(0,1));
				mVertex.Add(new MiviTro.Geometry.gPoint(0,0));
				mPoly.VertexList = mVertex;
				
				VDFCHatch.BaseControl.ActiveDocument.ActiveLayOut.Entities.AddItem(mPoly);
				mPoly.HatchProperties = new vdHatchProperties();
				mPoly.HatchProperties.FillMode = VdConstFill.VdFillModePattern;
				mPoly.HatchProperties.HatchPattern =VDFCHatch.BaseControl.ActiveDocument.HatchPatterns.FindName(xPattern);
				mPoly.HatchProperties.HatchScale = xScale;
				mPoly.HatchProperties.HatchAngle = xAngle;
				
				// Colour index 6 is fixed for every preview, whatever colour the user picked.
				mPoly.HatchProperties.FillColor.ColorIndex = 6;
				
				VDFCHatch.BaseControl.ActiveDocument.Limits = new Box(new gPoint(0,0),new gPoint(1,1));
				VDFCHatch.BaseControl.ActiveDocument.Redraw(true);
				VDFCHatch.BaseControl.ActiveDocument.ZoomExtents();

				
			} catch (Exception) {
			}
		}

		void txtHatchScale_TextChanged(object sender, EventArgs e)
		{
			HatchPreview();
		}
		
		void txtHatchAngle_TextChanged(object sender, EventArgs e)
		{
			HatchPreview();
		}
		
		/// <summary>
		/// Stores the colour as a packed ARGB integer; opaque red, for example, is -65536.
		/// xHatchSave writes it as text to V8, and the RePop methods turn it back with
		/// Color.FromArgb. Cancelling keeps the previous colour.
		/// </summary>
		void txtHatchColor_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			try {
				ColorDialog mCD = new ColorDialog();
				if (mCD.ShowDialog() != DialogResult.OK)
					return;

				txtHatchColor.BackColor = mCD.Color;
				mColorIndex = mCD.Color.ToArgb();
			} catch (Exception) {
			}
		}
		
		/// <summary>
		/// Seq mode uses one level, so the second level tree, the High/Low/Both choice and the
		/// colour box are hidden and only the first tree is refilled.
		/// </summary>
		void RBHatchSeq_CheckedChanged(object sender, EventArgs e)
		{
			try {
				if(RBHatchSeq.Checked)
				{
					TVHatchLevel2.Visible = false;
					RBHatchHigh.Visible = false;
					RBHatchLow.Visible = false;
					RBHatchBoth.Visible = false;
					
					txtHatchColor.Visible = false;
					lblLevelColor.Visible = false;
					
					KXLevels.PopTV(TVHatchLevel1, false, false);
					
				}
			} catch (Exception) {
			}
		}
		
		/// <summary>
		/// LR mode shows those controls again and refills both level trees, since its records store
		/// a second level in V5.
		/// </summary>
		void RBHatchLR_CheckedChanged(object sender, EventArgs e)
		{
			try {
				if(RBHatchLR.Checked)
				{
					TVHatchLevel2.Visible = true;
					RBHatchHigh.Visible = true;
					RBHatchLow.Visible = true;
					RBHatchBoth.Visible = true;
					
					txtHatchColor.Visible = true;
					lblLevelColor.Visible = true;
					
					KXLevels.PopTV(TVHatchLevel1, false, false);
					KXLevels.PopTV(TVHatchLevel2, false, false);
				}
			} catch (Exception) {
			}
		}
		
		/// <summary>
		/// Order matters: validation can rewrite the angle and scale boxes before xHatchSave reads
		/// them, and PopNodeHatch lists the new record afterwards. The registry value is built from
		/// mHatchSeqOrLR, which comes from the last record loaded by RePopHatchLR or RePopHatchSeq
		/// rather than from the radio buttons.
		/// </summary>
		void btnHatchSave_Click(object sender, EventArgs e)
		{
			try {
				if(!xHatchValidation())
				{
					return;
				}
				xHatchSave();
				PopNodeHatch();
				Application.UserAppDataRegistry.SetValue("PLineSeqOrLR","PLine-"+mHatchSeqOrLR);
				xDrawCS(false);
			} catch (Exception) {
			}
		}
		
		void chkHatchCondt_CheckedChanged(object sender, EventArgs e)
		{
			txtHatchCondt.Enabled = chkHatchCondt.Checked;
		}
		/// <summary>
		/// The condition form is shown first; the chosen name is then read from the shared
		/// CQBVar.KX.CondName.
		/// </summary>
		void txtHatchCondt_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			KXFunctions.ShowFrmKXSelCondition();
			txtHatchCondt.Text = DrareRel.CQBVar.KX.CondName;
		}
		
		
		/// <summary>
		/// Draws nothing until a pattern is selected in the list; the typed pattern name is not
		/// used here.
		/// </summary>
		void HatchPreview()
		{
			if(lstHatchPatterns.SelectedIndex==-1)
			{
				return;
			}
			string mPatternName = lstHatchPatterns.Text;
			
			double mScale = 1;
			double mAngle = 0;
			double.TryParse(txtHatchAngle.Text,out mAngle);
			double.TryParse(txtHatchScale.Text,out mScale);


			HatchLevels1(mPatternName, mScale,mAngle);
		}
		
		/// <summary>
		/// Lists the Hatch records as children of TV node "115", each keyed by EntKey. A Seq record
		/// shows its V1 level name; any other record shows the V1 and V5 names joined by a comma.
		/// </summary>
		void PopNodeHatch()
		{
			
			try {
				TV.Nodes["115"].Nodes.Clear();
				List <KXDwgDetails> mList = DwgDetails.GetListType(mTypeNo).FindAll(delegate(KXDwgDetails p) {return p.xItem=="Hatch";});
				for (int i = 0; i < mList.Count; i++) {
					if(mList[i].V6=="Seq")
					{
						string mLevelName = KXLevels.GetNameByNo(Convert.ToInt32(mList[i].V1));
						TV.Nodes["115"].Nodes.Add(Convert.ToString(mList[i].EntKey), mLevelName);
					}
					else
					{
						string mLevelName = KXLevels.GetNameByNo(Convert.ToInt32(mList[i].V1));
						string mLevelName1 = KXLevels.GetNameByNo(Convert.ToInt32(mList[i].V5));
						TV.Nodes["115"].Nodes.Add(Convert.ToString(mList[i].EntKey), mLevelName + ","+ mLevelName1);
					}
				}
			} catch (Exception) {}
		}
		
		/// <summary>
		/// Fills the level trees and the pattern list from mDocument. The second level tree is
		/// filled unless mode is "Seq", so it is also filled while mHatchSeqOrLR is still unset.
		/// </summary>
		void PopTabHatch()
		{
			try {
				
				if(mHatchSeqOrLR=="Seq")
				{
					KXLevels.PopTV(TVHatchLevel1,false,false);
					DrareRel.BCFunctions.Pop.Hatchlst(mDocument, lstHatchPatterns);
				}
				else
				{
					KXLevels.PopTV(TVHatchLevel1,false,false);
					KXLevels.PopTV(TVHatchLevel2,false,false);
					DrareRel.BCFunctions.Pop.Hatchlst(mDocument, lstHatchPatterns);
				}
			} catch (Exception) {
			}
		}
		
		/// <summary>
		/// Both level trees need a child node, not a root, and LR mode needs two different level
		/// names. The first level's Name must be a number of at least 1000. Angle and scale are
		/// repaired rather than refused: text that isn't numeric becomes "0" or "1", and a scale
		/// below 0.0001, such as "0" or "-2", becomes "1".
		/// </summary>
		bool xHatchValidation()
		{
			try {
				if(TVHatchLevel1.SelectedNode==null||TVHatchLevel1.SelectedNode.Parent==null)
				{
					MessageBox.Show("Select Level1 To Hatch.");
					return false;
				}
				
				if(RBHatchLR.Checked)
				{
					if(TVHatchLevel2.SelectedNode==null||TVHatchLevel2.SelectedNode.Parent==null)
					{
						MessageBox.Show("Select Level2 To Hatch.");
						return false;
					}
					
					if(TVHatchLevel1.SelectedNode.Text==TVHatchLevel2.SelectedNode.Text)
					{
						MessageBox.Show("Select Different Levels For Hatch.");
						return false;
					}
				}
				
				if(Convert.ToDouble(TVHatchLevel1.SelectedNode.Name)<1000)
				{
					MessageBox.Show("Select Level To Hatch.");
					return false;
				}
				// A typed pattern name is accepted even with nothing selected in the list.
				if(lstHatchPatterns.SelectedIndex==-1 && txtHatchPatternName.Text.Trim()=="")
				{
					MessageBox.Show("Select Hatch Pattern.");
					return false;
				}
				
				double mD;
				if(!double.TryParse(txtHatchAngle.Text,out mD))
				{
					txtHatchAngle.Text = "0";
				}
				if(!double.TryParse(txtHatchScale.Text,out mD))
				{
					txtHatchScale.Text = "1";
				}
				if(Convert.ToDouble(txtHatchScale.Text)<0.0001)
				{
					txtHatchScale.Text = "1";
				}
				
				return true;
			} catch (Exception) {
				return false;
			}
		}
		
		/// <summary>
		/// Builds one Hatch record. As RePopHatch reads it back, V1 is the first level, V2 the
		/// pattern, V3 the scale and V4 the angle. V5 is the second level, or "-" in Seq mode; V6
		/// is Seq or LR, V7 High, Low or Both, V8 the ARGB colour and V9 the condition. Returns
		/// false only when an exception was caught.
		/// </summary>
		bool xHatchSave()
		{
			try {
				string mC1 = TVHatchLevel1.SelectedNode.Name;
				string mPatternName = txtHatchPatternName.Text;
				string mScale = txtHatchScale.Text;
				string mAngle = txtHatchAngle.Text;
				string mC2 =  "-";
				string mSeqOrLR = "LR";
				if(RBHatchSeq.Checked)
				{
					mSeqOrLR = "Seq";
				}
				if(mSeqOrLR=="LR")
				{
					mC2 = TVHatchLevel2.SelectedNode.Name;
				}
				// High is the default; Both is tested last, so it wins when its button is checked.
				string mHighOrLow = "High";
				if(RBHatchLow.Checked)
				{
					mHighOrLow = "Low";
				}
				if(RBHatchBoth.Checked)
				{
					mHighOrLow = "Both";
				}
				
				
				// Left empty when the condition box is unticked; RePopHatch treats "" and "-"
				// alike as no condition.
				string mCond = "";
				if(chkHatchCondt.Checked)
				{
					mCond = txtHatchCondt.Text;
				}
				
				int mKey = GetChildEntKey(1151);
				DwgDetails.AddSingle(new KXDwgDetails("-", "-", "-", "-", "-", mCond, Convert.ToString(mColorIndex), mHighOrLow, mSeqOrLR, mC2, mAngle, mScale, mPatternName, mC1, "Hatch", mCurFontName,mKey,mTypeNo));
			return true;
			} catch (Exception) {
				return false;
			}
		}
		/// <summary>
		/// Resets the pattern, angle and scale boxes to defaults, then loads the first Hatch record
		/// whose V1 equals xLineNo. With no match the defaults remain.
		/// </summary>
		void xHatchPopInReverse(string xLineNo)
		{
			try {
				lstHatchPatterns.SelectedIndex = -1;
				txtHatchPatternName.Text = "";
				txtHatchAngle.Text = "0";
				txtHatchScale.Text = "1";
				TVParamPointNo1.CollapseAll();
				
				List <KXDwgDetails> mList = DwgDetails.GetListType(mTypeNo).FindAll(delegate(KXDwgDetails p) {return p.xItem=="Hatch";});
				for (int i = 0; i < mList.Count; i++) {
					if(mList[i].V1==xLineNo)
					{
						txtHatchPatternName.Text = mList[i].V2;
						lstHatchPatterns.Text = mList[i].V2;
						txtHatchAngle.Text = mList[i].V4;
						txtHatchScale.Text = mList[i].V3;
						return;
					}
				}
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Loads only the first record stored under the EntKey taken from TV's selected node, and
		/// always as an LR record, whatever its V6 holds.
		/// </summary>
		void RePopHatchPLineLR()
		{
			try {
				TVHatchLevel1.CollapseAll();
				TVHatchLevel2.CollapseAll();
				
				List <KXDwgDetails> mList1 = DwgDetails.GetListByTypeEntKey(mTypeNo,Convert.ToInt32(TV.SelectedNode.Name));
				
				for (int i = 0; i < mList1.Count; i++) {
					
					RePopHatchLR(mList1[i]);
					break;
				}
			} catch (Exception) {
			}
		}
		
		/// <summary>
		/// Restores the hatch tab from the records under a six-character key; any other length does
		/// nothing. Each record sets the mode button from V6 and is loaded through the matching
		/// RePop method, so with several records the last one shows. The condition comes from the
		/// first record; an empty list throws at mList1[0] and is caught.
		/// </summary>
		void RePopHatch(string Key)
		{
			try {
				if(Key.Length!=6)
				{
					return;
				}
				TVHatchLevel1.CollapseAll();
				TVHatchLevel2.CollapseAll();
				
				List <KXDwgDetails> mList1 = DwgDetails.GetListByTypeEntKey(mTypeNo,Key);
				
				for (int i = 0; i < mList1.Count; i++) {
					
					if(mList1[i].V6=="Seq")
					{
						RBHatchSeq.Checked = true;
						RePopHatchSeq(mList1[i]);
					}
					else
					{
						RBHatchLR.Checked = true;
						RePopHatchLR(mList1[i]);
					}
				}
				
				if(mList1[0].V9=="" || mList1[0].V9=="-")
				{
					chkHatchCondt.Checked = false;
					txtHatchCondt.Text = "";
				}
				else
				{
					chkHatchCondt.Checked = true;
					txtHatchCondt.Text = mList1[0].V9;
				}
				
			} catch (Exception) {
			}
		}
		
		/// <summary>
		/// Copies an LR record into the controls and sets mHatchSeqOrLR and mCurFontName from it.
		/// </summary>
		void RePopHatchLR(KXDwgDetails  xTypeDwgDetails)
		{
			try {
				txtHatchPatternName.Text = xTypeDwgDetails.V2;
			    lstHatchPatterns.Text = xTypeDwgDetails.V2;
			    txtHatchAngle.Text = xTypeDwgDetails.V4;
			    txtHatchScale.Text = xTypeDwgDetails.V3;
			    
			    mHatchSeqOrLR = "LR";
				// Both is checked first, so it stands when V7 holds neither High nor Low.
				RBHatchBoth.Checked = true;
				
				string mHH = xTypeDwgDetails.V7;
				if(mHH=="High"){RBHatchHigh.Checked = true;}
				if(mHH=="Low"){RBHatchLow.Checked = true;}
				
				mCurFontName = xTypeDwgDetails.xID;
				// "-" in V8 means no stored colour and shows black.
				if(xTypeDwgDetails.V8!="-")
				{
					txtHatchColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(xTypeDwgDetails.V8));
				}
				else
				{
					txtHatchColor.BackColor = System.Drawing.Color.Black;
				}
				
				
				// Searches top-level nodes and their direct children only. The inner break leaves
				// just the child loop, so scanning goes on through the remaining top-level nodes.
				foreach (TreeNode tn in TVHatchLevel1.Nodes) {
					if(tn.Name == xTypeDwgDetails.V1)
					{
						TVHatchLevel1.SelectedNode = tn;
						TVHatchLevel1.SelectedNode.Expand();
						break;
					}
					foreach (TreeNode ntn in tn.Nodes) {
						if(ntn.Name == xTypeDwgDetails.V1)
						{
							TVHatchLevel1.SelectedNode = ntn;
							break;
						}
					}
				}
				
				// The second level is found the same way, matched against V5.
				foreach (TreeNode tn in TVHatchLevel2.Nodes) {
					if(tn.Name == xTypeDwgDetails.V5)
					{
						TVHatchLevel2.SelectedNode = tn;
						TVHatchLevel2.SelectedNode.Expand();
						break;
					}
					foreach (TreeNode ntn in tn.Nodes) {
						if(ntn.Name == xTypeDwgDetails.V5)
						{
							TVHatchLevel2.SelectedNode = ntn;
							break;
						}
					}
				}
			} catch (Exception) {
			}
		}
		
		/// <summary>
		/// Works like RePopHatchLR for a Seq record, but only the first level tree is searched,
		/// because Seq records store "-" in V5.
		/// </summary>
		void RePopHatchSeq(KXDwgDetails  xTypeDwgDetails)
		{
			try {
				txtHatchPatternName.Text = xTypeDwgDetails.V2;
			    lstHatchPatterns.Text = xTypeDwgDetails.V2;
			    txtHatchAngle.Text = xTypeDwgDetails.V4;
			    txtHatchScale.Text = xTypeDwgDetails.V3;
			    
			    mHatchSeqOrLR = "Seq";
				RBHatchBoth.Checked = true;
				
				string mHH = xTypeDwgDetails.V7;
				if(mHH=="High"){RBHatchHigh.Checked = true;}
				if(mHH=="Low"){RBHatchLow.Checked = true;}
				
				mCurFontName = xTypeDwgDetails.xID;
				if(xTypeDwgDetails.V8!="-")
				{
					txtHatchColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(xTypeDwgDetails.V8));
				}
				else
				{
					txtHatchColor.BackColor = System.Drawing.Color.Black;
				}
				
				foreach (System.Windows.Forms.TreeNode tn in TVHatchLevel1.Nodes) {
					if(tn.Name == xTypeDwgDetails.V1)
					{
						TVHatchLevel1.SelectedNode = tn;
						TVHatchLevel1.SelectedNode.Expand();
						break;
					}
					foreach (System.Windows.Forms.TreeNode ntn in tn.Nodes) {
						if(ntn.Name == xTypeDwgDetails.V1)
						{
							TVHatchLevel1.SelectedNode = ntn;
							break;
						}
					}
				}
			} catch (Exception) {
			}
		}
		
		#endregion Hatch
	}
}
