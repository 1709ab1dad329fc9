/*
 * Validates and stores one point definition taken from a set of form controls, and supplies the
 * double-click helpers that fill those controls. SavePoint runs a general check, then a second
 * check chosen by the selected point style text. It then makes a new key or reuses the old one,
 * adds a KXBuildDef carrying the text of the point boxes, and clears the boxes. The double-click
 * handlers suggest the next numeric point name from the current type's definitions, or fill the
 * fourth and fifth boxes from modal pick dialogs or by cycling fixed option words. The dialogs and
 * these handlers pass values through the shared static CQBVar.KX and CQBVar.Misc fields, so a
 * dialog's result is read only after its ShowDialog or ShowFrmCV call returns.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using MiviTro.Generics;
using System.Data.SqlClient;
using System.Windows.Forms;
using MiviTro.Professional.ActionUtilities;
using MiviTro.Professional.vdCollections;
using MiviTro.Geometry;
using MiviTro.Serialize;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.Constants;

namespace DaldaDex
{
    partial class KXBDPointsDef
    {

        /// <summary>
        /// Returns true only when the point passes validation and a KXBuildDef has been added; any
        /// validation failure or exception returns false. In insert mode (xUpDate false) a new key
        /// and sequence number are made. In update mode the entry under xBDKeyIn is deleted and
        /// re-added with the same key and the caller's xSeqNo. On success the point text boxes are
        /// emptied so the form is ready for the next point.
        /// </summary>
        internal static bool SavePoint(TreeView TVGroupNames, ComboBox CmbTypes, TreeView TVPointStyle, TextBox txtPoint1,
                                  TextBox txtPoint3, TextBox txtPoint4, TextBox txtPoint5, TextBox txtPoint6,
                                  TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10,
                                  TextBox txtPoint11, CheckBox CHKCondition, TextBox txtCondition, int mTypeNo,
                                   bool xUpDate, int xBDKeyIn, out int xBDKeyOut, int xSeqNo)
        {
            // An out parameter must be assigned on every path, so callers see 0 whenever
            // validation rejects the input before a key is made.
            xBDKeyOut = 0;

            try
            {
                // There is no second point box among the parameters, so this fresh, empty TextBox
                // fills that slot in every validation call. Its text is never passed to the
                // KXBuildDef below.
                TextBox dummyTextBox = new TextBox();

                // The general check runs before any style-specific one and gets xUpDate as well,
                // so it can treat new and edited points differently. No message box is shown here
                // on failure.
                if (!(xValidation(TVGroupNames, CmbTypes, TVPointStyle, txtPoint1, dummyTextBox,
                                           txtPoint3, txtPoint4, txtPoint5, txtPoint6,
                                           txtPoint7, txtPoint8, txtPoint9, txtPoint10,
                                           txtPoint11, xUpDate)))
                {
                    return false;
                }


                // If no style node is selected, SelectedNode is null and the resulting exception
                // is caught at the end, so the method returns false without a message.
                string PointStyle = TVPointStyle.SelectedNode.Text;

                // Styles are matched by exact, case-sensitive text of the selected tree node. A
                // style text that matches no branch gets no style-specific check and goes straight
                // on to be saved.
                if (PointStyle == "X-Y")
                {
                    // For the coordinate styles from X-Y to L-Per-Sl, a failed check returns false
                    // without a message box here. From Int onward, each failure first shows
                    // "Invalid Data".
                    if (!(Validation_XY(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        return false;
                    }
                }
                else if (PointStyle == "dx-dy")
                {
                    if (!(Validation_dxdy(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        return false;
                    }
                }
                else if (PointStyle == "dx-Y")
                {
                    if (!(Validation_dxY(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        return false;
                    }
                }
                else if (PointStyle == "X-dy")
                {
                    if (!(Validation_Xdy(txtPoint1, dummyTextBox, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11)))
                    {
                        return false;
                    }
                }
                else if (PointStyle == "dx-Sl")
                {
                    if (!(Validation_dxSl(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        return false;
                    }
                }
                else if (PointStyle == "dy-Sl")
                {
                    if (!(Validation_dySl(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        return false;
                    }
                }
                else if (PointStyle == "X-Sl")
                {
                    if (!(Validation_XSl(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        return false;
                    }
                }
                else if (PointStyle == "Y-Sl")
                {
                    if (!(Validation_YSl(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        return false;
                    }
                }
                else if (PointStyle == "L-Sl")
                {
                    if (!(Validation_LSl(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        return false;
                    }
                }
                else if (PointStyle == "L-Per-Sl")
                {
                    if (!(Validation_LPerSl(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        return false;
                    }
                }
                else if (PointStyle == "Int")
                {
                    if (!(Validation_Int(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        // From this branch on, every style-specific failure shows the same generic
                        // "Invalid Data" box before returning false.
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }
                else if (PointStyle == "Toe")
                {
                    if (!(Validation_Toe(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "Toe-XMax")
                {
                    if (!(Validation_ToeXMax(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "Toe-XMin")
                {
                    if (!(Validation_ToeXMin(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "Toe-YMax")
                {
                    if (!(Validation_ToeYMax(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "Toe-YMin")
                {
                    if (!(Validation_ToeYMin(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "Toe-dxMax")
                {
                    if (!(Validation_ToedxMax(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "Toe-dxMin")
                {
                    if (!(Validation_ToedxMin(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "Toe-dyMax")
                {
                    if (!(Validation_ToedyMax(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "Toe-dyMin")
                {
                    if (!(Validation_ToedyMin(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "Toe-LMax")
                {
                    if (!(Validation_ToeLMax(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "Toe-LMin")
                {
                    if (!(Validation_ToeLMin(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle.Length > 6 && PointStyle.Substring(0, 6) == "No-Toe")
                {
                    // All No-Toe variants share one validator, whatever follows the prefix.
                    if (!(Validation_NoToe(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "Point-On-Level")
                {
                    if (!(Validation_PointOnLevel(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "Point-On-PLine-Seq")
                {
                    if (!(Validation_PointOnPLineSeq(txtPoint1, dummyTextBox, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data");
                        return false;
                    }
                }

                else if (PointStyle == "Tangent-Point-On-Level-1")
                {
                    if (!(Validation_TangentPointOnLevel(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "Tangent-Point-On-Level-2")
                {
                    if (!(Validation_TangentPointOnLevel2(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "Tangent-Point-On-Level-Ext")
                {
                    if (!(Validation_TangentPointOnLevelExt(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "Shoulder-Point-On-Level")
                {
                    if (!(Validation_ShoulderPointOnLevel(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "Existing-Toe-Point-On-Level")
                {
                    if (!(Validation_ExistingToePointOnLevel(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "dx-On-Level")
                {
                    if (!(Validation_dxOnLevel(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "X-On-Level")
                {
                    if (!(Validation_XOnLevel(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "Max-RL-On-Level")
                {
                    if (!(Validation_MaxRLOnLevel(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "Min-RL-On-Level")
                {
                    if (!(Validation_MinRLOnLevel(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "OS-To-PLine")
                {
                    if (!(Validation_OSToPLine(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "R-Theta")
                {
                    if (!(Validation_RTheta(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "Compare-Points")
                {
                    if (!(Validation_ComparePoints(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "Multi-Ref-Points")
                {
                    if (!(Validation_MultiRefPoints(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "Int-PLines")
                {
                    if (!(Validation_IntPLines(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "RadialHit")
                {
                    if (!(Validation_RadialHit(txtPoint1, dummyTextBox, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data");
                        return false;
                    }
                }

                else if (PointStyle == "RadialExt")
                {
                    if (!(Validation_RadialExt(txtPoint1, dummyTextBox, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data");
                        return false;
                    }
                }


                else if (PointStyle == "ALN")
                {
                    if (!(Validation_Alignment(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                else if (PointStyle == "String")
                {
                    if (!(Validation_String(txtPoint1, dummyTextBox,txtPoint3, txtPoint4, txtPoint5, txtPoint6,txtPoint7, txtPoint8, txtPoint9, txtPoint10,txtPoint11)))
                    {
                        MessageBox.Show("Invalid Data"); 
                        return false;
                    }
                }

                // The key is derived from the Name of the selected group node, not its displayed
                // Text. A null selection throws and ends in the catch, returning false.
                string TVText = TVGroupNames.SelectedNode.Name;
                string xToe;
                // New keys and sequence numbers are made only for inserts. An update keeps both,
                // taking the key from xBDKeyIn and the sequence from the caller's xSeqNo.
                if (!(xUpDate))
                {
                    // Names longer than six characters use their first seven characters. For
                    // example, "1234567AB" gives group number 1234567, passed to GetNewID10.
                    if (TVText.Length > 6)
                    {
                        string TVText10 = TVText.Substring(0, 7);
                        // Convert.ToInt32 throws FormatException if those seven characters are not
                        // all digits. The exception is caught below, and the method returns false
                        // with no entry added.
                        xBDKeyOut = KXBuildDefs.GetNewID10(Convert.ToInt32(TVText10));
                    }
                    else
                    {
                        // Names of three to six characters use only the first three. For example,
                        // "105X" gives 105, passed to GetNewID6. A name shorter than three
                        // characters makes Substring throw, and the catch returns false.
                        string TVText6 = TVText.Substring(0, 3);
                        xBDKeyOut = KXBuildDefs.GetNewID6(Convert.ToInt32(TVText6));
                    }

                    // xSeqNo is a value parameter, so the new sequence number is used only for the
                    // Add below and never reaches the caller.
                    xSeqNo = KXBuildDefs.GetNewSeqNo();
                }

                // "-" is the default condition stored when no condition applies. A condition is
                // stored only when the box is ticked and its text is not empty; a ticked box with
                // empty text still stores "-".
                xToe = "-";
                if (CHKCondition.Checked && txtCondition.Text != "")
                {
                    xToe = txtCondition.Text;
                }

                // The old definition is deleted before the new one is added, so the edited point
                // replaces the old entry under the same key.
                if (xUpDate)
                {
                    KXBuildDefs.DeleteByBDKey(Convert.ToInt32(xBDKeyIn));  // Delete old assignment
                    // The output key equals the input key in update mode, so the caller can keep
                    // using the key it passed in.
                    xBDKeyOut = xBDKeyIn;
                }

                // txtPoint1's text is passed twice, as the point name and as the first value. The
                // style is read from the tree node again rather than from the PointStyle variable.
                // The three "0" strings fill fixed slots, and xToe goes last.
                KXBuildDefs.Add(new KXBuildDef(mTypeNo, txtPoint1.Text, xBDKeyOut, "Point", xSeqNo, TVPointStyle.SelectedNode.Text, txtPoint1.Text, txtPoint3.Text, txtPoint4.Text, txtPoint5.Text,
                                                  txtPoint6.Text, txtPoint7.Text, txtPoint8.Text, txtPoint9.Text, txtPoint10.Text, txtPoint11.Text, "0", "0", "0", xToe));


                // The boxes are cleared only after a successful Add. On any earlier return or
                // exception, the user's input stays in place.
                txtPoint1.Text = "";
                dummyTextBox.Text = "";
                txtPoint3.Text = "";
                txtPoint4.Text = "";
                txtPoint5.Text = "";
                txtPoint6.Text = "";
                txtPoint7.Text = "";
                txtPoint8.Text = "";
                txtPoint9.Text = "";
                txtPoint10.Text = "";
                txtPoint11.Text = "";

                return true;
            }
            catch (Exception ex)
            {
                // Every exception becomes a plain false with no message. If it is thrown after a
                // new key was made, xBDKeyOut still holds that key, so callers should check the
                // return value rather than the key.
                return false;
            }

        }

        /// <summary>
        /// Suggests the next free point name: the largest number among existing names, plus 2,
        /// followed by xSuffix. Only definitions of the current type whose command type is "Point"
        /// or "CalculateData" are scanned. Any exception is swallowed and leaves the box unchanged.
        /// </summary>
        internal static void txtPoint1_MouseDoubleHandler(TextBox txtPoint1, string xSuffix)
        {
            try
            {
                // Starting the maximum at 98 makes the first suggestion 100 when no larger numeric
                // name exists. Names below 98 never lower the result.
                double xMaxPoint = 98.0;
                double xNumber = 0.0;
                string xPoint = "xxxx";
                // Only V2 of each definition is read as the candidate point name.
                List<KXBuildDef> xBDList = KXBuildDefs.GetListByCurType().FindAll(p => p.xCMDType == "Point" || p.xCMDType == "CalculateData");
                for (int i = 0; i < xBDList.Count; i++)
                {
                    xPoint = xBDList[i].V2;
                    // A name no longer than the suffix is skipped. With suffix "L", the names "L"
                    // and "" are ignored.
                    if (xPoint.Length > xSuffix.Length)
                    {
                        // The suffix is removed only when present. A name without the suffix, such
                        // as "120" with suffix "L", is still parsed and can raise the maximum.
                        if (xPoint.EndsWith(xSuffix))
                            xPoint = xPoint.Substring(0, xPoint.Length - xSuffix.Length);
                        // Names that do not parse as numbers after the suffix is removed, such as
                        // "Toe1L", are ignored. Fractional values such as "101.5L" do count.
                        if (double.TryParse(xPoint, out xNumber))
                        {
                            if (xMaxPoint < xNumber)
                                xMaxPoint = xNumber;

                        }
                    }
                }

                // Worked example: suffix "L" with names "100L", "104L" and "AbcL" gives a maximum
                // of 104, so the box gets "106L". A maximum of 101.5 would give "103.5L".
                xMaxPoint = xMaxPoint + 2.0;

                // The number is written with the current culture's formatting, so a fractional
                // result may use a comma in some locales.
                txtPoint1.Text = Convert.ToString(xMaxPoint) + xSuffix;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fills the fourth point box according to the selected style. Coordinate styles open the
        /// parameter dialog, reference-point styles open the existing-points list, and line-based
        /// styles open the line picker. The box is written only when CQBVar.Misc.Cancel is false
        /// after the dialog closes; otherwise it keeps its text. Any exception, including a null
        /// selected node, is swallowed.
        /// </summary>
        internal static void txtPoint4_MouseDoubleClickHandler(TreeView TVPointStyle, TextBox txtPoint4)
        {

            try
            {
                string PointStyle = TVPointStyle.SelectedNode.Text;

                // These coordinate-type styles share the parameter dialog, which differs only by
                // the ParameterFlag set below.
                if (PointStyle == "X-Y" || PointStyle == "dx-dy" || PointStyle == "dx-Y" || PointStyle == "X-dy" || PointStyle == "dx-Sl" || PointStyle == "dy-Sl" || PointStyle == "X-Sl" ||
                    PointStyle == "Y-Sl" || PointStyle == "L-Sl" || PointStyle == "L-Per-Sl" || PointStyle == "OS-To-PLine" || PointStyle == "R-Theta")
                {
                    // The flag names the first quantity of the style. X-Y, X-dy and X-Sl give "X";
                    // dx-dy, dx-Y, dx-Sl and OS-To-PLine give "dx"; R-Theta gives "R"; L-Sl and
                    // L-Per-Sl give "L"; Y-Sl gives "Y"; dy-Sl gives "dy".
                    if (PointStyle == "X-Y" || PointStyle == "X-dy" || PointStyle == "X-Sl")
                        CQBVar.KX.ParameterFlag = "X";
                    else if (PointStyle == "dx-dy" || PointStyle == "dx-Y" || PointStyle == "dx-Sl" || PointStyle == "OS-To-PLine")
                        CQBVar.KX.ParameterFlag = "dx";
                    else if (PointStyle == "R-Theta")
                        CQBVar.KX.ParameterFlag = "R";
                    else if (PointStyle == "L-Sl" || PointStyle == "L-Per-Sl")
                        CQBVar.KX.ParameterFlag = "L";
                    else if (PointStyle == "Y-Sl")
                        CQBVar.KX.ParameterFlag = "Y";
                    else if (PointStyle == "dy-Sl")
                        CQBVar.KX.ParameterFlag = "dy";

                    // ParameterFlag is stored in the shared CQBVar.KX state before this call. The
                    // chosen name is read back from CQBVar.KX.ConVarName after the dialog returns.
                    KXFunctions.ShowFrmCV();
                    if (!(CQBVar.Misc.Cancel))
                    {
                        txtPoint4.Text = CQBVar.KX.ConVarName;
                    }
                }

                else if (PointStyle == "Int" || PointStyle == "Min-RL-On-Level" || PointStyle == "Max-RL-On-Level" || PointStyle == "Compare-Points" || PointStyle == "Multi-Ref-Points")
                {
                    // The dialog is modal and disposed right after it closes. The picked point is
                    // then read from CQBVar.KX.Point, not from the form object.
                    frmKXExistingPoints frmKXEP = new frmKXExistingPoints(false);
                    frmKXEP.ShowDialog();
                    frmKXEP.Dispose();
                    if (!(CQBVar.Misc.Cancel))
                    {
                        txtPoint4.Text = CQBVar.KX.Point;
                    }
                }

                else if (PointStyle == "Toe" || PointStyle.Substring(0, 4) == "Toe-" || PointStyle.Substring(0, 6) == "No-Toe" || PointStyle == "Point-On-Level"
                         || PointStyle == "dx-On-Level" || PointStyle == "X-On-Level" || PointStyle == "Int-PLines" || PointStyle == "RadialHit")
                {
                    // The chosen line name comes back through CQBVar.KX.LineName once the modal
                    // picker closes.
                    frmKXPLineLR frmKXLR = new frmKXPLineLR();
                    frmKXLR.ShowDialog();
                    frmKXLR.Dispose();
                    if (!(CQBVar.Misc.Cancel))
                    {
                        txtPoint4.Text = CQBVar.KX.LineName;
                    }
                }

                else if (PointStyle == "Tangent-Point-On-Level-1" || PointStyle == "Tangent-Point-On-Level-2" || PointStyle == "Tangent-Point-On-Level-Ext"
                         || PointStyle == "Shoulder-Point-On-Level" || PointStyle == "Existing-Toe-Point-On-Level")
                {
                    frmKXPLineLR frmKXLR = new frmKXPLineLR();
                    frmKXLR.ShowDialog();
                    frmKXLR.Dispose();
                    if (!(CQBVar.Misc.Cancel))
                    {
                        txtPoint4.Text = CQBVar.KX.LineName;
                    }
                }

                else if (PointStyle == "Point-On-PLine-Seq")
                {
                    frmKXPLineLR frmKXLR = new frmKXPLineLR();
                    frmKXLR.ShowDialog();
                    frmKXLR.Dispose();
                    if (!(CQBVar.Misc.Cancel))
                    {
                        txtPoint4.Text = CQBVar.KX.LineName;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fills or toggles the fifth point box according to the selected style. Coordinate styles
        /// and Int open the parameter dialog. Several styles cycle fixed option words on each
        /// double-click, and the remaining ones open a point or line picker. Any exception is
        /// swallowed and leaves the box as it was.
        /// </summary>
        internal static void txtPoint5_MouseDoubleClickHandler(TreeView TVPointStyle, TextBox txtPoint5)
        {

            try
            {
                string PointStyle = TVPointStyle.SelectedNode.Text;

                if (PointStyle == "X-Y" || PointStyle == "dx-dy" || PointStyle == "dx-Y" || PointStyle == "X-dy" || PointStyle == "dx-Sl" || PointStyle == "dy-Sl" || PointStyle == "X-Sl" ||
                    PointStyle == "Y-Sl" || PointStyle == "L-Sl" || PointStyle == "L-Per-Sl" || PointStyle == "Int" || PointStyle == "R-Theta")
                {
                    // Slope-based styles and Int set "Sl"; X-Y and dx-Y set "Y"; dx-dy and X-dy
                    // set "dy". The dy-Sl tests in the later branches never run because the first
                    // test already catches it. R-Theta matches none of the three branches, so
                    // ParameterFlag keeps its previous value when the dialog opens.
                    if (PointStyle == "dx-Sl" || PointStyle == "dy-Sl" || PointStyle == "X-Sl" || PointStyle == "Y-Sl" || PointStyle == "L-Sl" || PointStyle == "L-Per-Sl" || PointStyle == "Int")
                        CQBVar.KX.ParameterFlag = "Sl";
                    else if (PointStyle == "X-Y" || PointStyle == "dx-Y" || PointStyle == "dy-Sl")
                        CQBVar.KX.ParameterFlag = "Y";

                    else if (PointStyle == "dx-dy" || PointStyle == "X-dy" || PointStyle == "dy-Sl")
                        CQBVar.KX.ParameterFlag = "dy";

                    // The result is copied into the box right after the dialog returns. Unlike the
                    // fourth-box handler, CQBVar.Misc.Cancel is not checked first.
                    KXFunctions.ShowFrmCV();
                    txtPoint5.Text = CQBVar.KX.ConVarName;
                }

                else if (PointStyle == "Shoulder-Point-On-Level" || PointStyle == "Existing-Toe-Point-On-Level")
                {
                    // A two-state toggle: empty or "Right" becomes "Left", and any other text,
                    // including "Left", becomes "Right".
                    if (txtPoint5.Text == "" || txtPoint5.Text == "Right")
                    {
                        txtPoint5.Text = "Left";
                    }
                    else
                    {
                        txtPoint5.Text = "Right";
                    }
                }

                else if (PointStyle == "Toe" || PointStyle.Substring(0, 4) == "Toe-" || PointStyle.Substring(0, 6) == "No-Toe")
                {
                    // The flag is set even though no dialog opens in this branch, so it stays in
                    // CQBVar.KX for whatever reads it later.
                    CQBVar.KX.ParameterFlag = "Sl";

                    // Six directions cycle in a fixed order: Left, Right, RightUp, RightDown,
                    // LeftUp, LeftDown, then back to Left. Empty or unknown text restarts the
                    // cycle at Left.
                    if (txtPoint5.Text == "Left")
                    {
                        txtPoint5.Text = "Right";
                    }
                    else if (txtPoint5.Text == "Right")
                    {
                        txtPoint5.Text = "RightUp";
                    }
                    else if (txtPoint5.Text == "RightUp")
                    {
                        txtPoint5.Text = "RightDown";
                    }
                    else if (txtPoint5.Text == "RightDown")
                    {
                        txtPoint5.Text = "LeftUp";
                    }
                    else if (txtPoint5.Text == "LeftUp")
                    {
                        txtPoint5.Text = "LeftDown";
                    }
                    else
                    {
                        txtPoint5.Text = "Left";
                    }

                }

                else if (PointStyle == "Point-On-Level")
                {
                    // Four modes cycle: LeftToRight, RightToLeft, CenterToRight, CenterToLeft.
                    // Empty or unknown text starts at LeftToRight.
                    if (txtPoint5.Text == "LeftToRight")
                    {
                        txtPoint5.Text = "RightToLeft";
                    }
                    else if (txtPoint5.Text == "RightToLeft")
                    {
                        txtPoint5.Text = "CenterToRight";
                    }
                    else if (txtPoint5.Text == "CenterToRight")
                    {
                        txtPoint5.Text = "CenterToLeft";
                    }
                    else
                    {
                        txtPoint5.Text = "LeftToRight";
                    }
                }

                else if (PointStyle == "Point-On-PLine-Seq")
                {
                    // A two-state toggle: "LeftToRight" becomes "RightToLeft", and anything else
                    // becomes "LeftToRight".
                    if (txtPoint5.Text == "LeftToRight")
                    {
                        txtPoint5.Text = "RightToLeft";
                    }
                    else
                    {
                        txtPoint5.Text = "LeftToRight";
                    }
                }
              
                else if (PointStyle == "Tangent-Point-On-Level-1" || PointStyle == "Tangent-Point-On-Level-2" || PointStyle == "Tangent-Point-On-Level-Ext")
                {
                    // The condition is true for every text except "Highest". So "Highest" becomes
                    // "Lowest", and empty, "Lowest" or any other text becomes "Highest".
                    if (txtPoint5.Text == "" || txtPoint5.Text == "Lowest" || txtPoint5.Text != "Highest")
                    {
                        txtPoint5.Text = "Highest";
                    }
                    else
                    {
                        txtPoint5.Text = "Lowest";
                    }
                }

                else if (PointStyle == "Min-RL-On-Level" || PointStyle == "Max-RL-On-Level" || PointStyle == "Multi-Ref-Points" || PointStyle == "Compare-Points")
                {
                    // These styles take a second reference point, picked the same way as in the
                    // fourth box. The box is written only when the pick was not cancelled.
                    frmKXExistingPoints frmKXEP = new frmKXExistingPoints(false);
                    frmKXEP.ShowDialog();
                    frmKXEP.Dispose();
                    if (!(CQBVar.Misc.Cancel))
                    {
                        txtPoint5.Text = CQBVar.KX.Point;
                    }
                }

                else if (PointStyle == "OS-To-PLine")
                {
                    // The condition is true for every text except "Up". So "Up" becomes "Down",
                    // and anything else becomes "Up".
                    if (txtPoint5.Text == "" || txtPoint5.Text == "Down" || txtPoint5.Text != "Up")
                    {
                        txtPoint5.Text = "Up";
                    }
                    else
                    {
                        txtPoint5.Text = "Down";
                    }
                }

                else if (PointStyle == "Int-PLines")
                {
                    // Int-PLines takes its second line from the line picker. The box is written
                    // only when the pick was not cancelled.
                    frmKXPLineLR frmKXLR = new frmKXPLineLR();
                    frmKXLR.ShowDialog();
                    frmKXLR.Dispose();
                    if (!(CQBVar.Misc.Cancel))
                    {
                        txtPoint5.Text = CQBVar.KX.LineName;
                    }
                }

                else if (PointStyle == "RadialHit" || PointStyle == "RadialExt")
                {
                    // Empty or "In" becomes "Out", and any other text, including "Out", becomes
                    // "In".
                    if (txtPoint5.Text == "" || txtPoint5.Text == "In")
                    {
                        txtPoint5.Text = "Out";
                    }
                    else
                    {
                        txtPoint5.Text = "In";
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
