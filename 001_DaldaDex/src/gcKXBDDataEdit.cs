/*
 * Drives a WinForms editor for calculate-data build definitions. The selected tree node's text
 * names the kind, and each kind uses a different subset of nine parameter text boxes. PopLabels
 * clears the boxes, then shows and captions the slots that kind uses and seeds some defaults. The
 * per-slot double-click handlers fill a box either from a modal picker, whose result comes back
 * through shared static fields in KX and Misc, or by cycling through fixed option strings. Save
 * runs xValidation, which checks references, fills default factors, zeroes unused slots and swaps
 * level names for numbers, then stores one KXBuildDef; PopInReverse loads such a record back into
 * the same controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrareRel;
using Misc = DrareRel.CQBVar.Misc;
using KX = DrareRel.CQBVar.KX;

namespace DaldaDex
{
    /// <summary>
    /// Holds no state except the two level-number fields. Every method receives the form's controls
    /// as arguments and reads or writes them directly, so callers must pass the same boxes in the
    /// same slot order for the layouts, handlers and stored fields to line up.
    /// </summary>
    class gcKXBDDataEdit
    {
        /// <summary>
        /// Level number taken from the last level name xValidation accepted: slot 5 for Point-Line,
        /// slot 6 for BetTwoOS-Line, AvgLevel and MinOrMax-RL-On-Level, and slot 4 for
        /// CutFillWidths. Being internal, it stays readable from outside after Save returns.
        /// </summary>
        internal static int mLineNo1;
        /// <summary>
        /// Second level number, set only by the CutFillWidths branch, from slot 5.
        /// </summary>
        static int mLineNo2;

        /// <summary>
        /// Resets the editor for the kind named by the selected tree node. The steps run in a fixed
        /// order: all nine boxes and the condition controls are cleared, a kind-specific default
        /// goes into some box, and then PopLabels1 sets only visibility and captions, so that
        /// default survives. With no node selected, reading Text throws and the catch leaves every
        /// control as it was. Node text that matches no branch still clears the boxes but leaves
        /// the labels in the previous kind's layout.
        /// </summary>
        internal static void PopLabels(
            TreeView TV, Label lblCDPoint3, Label lblCDPoint4, Label lblCDPoint5, Label lblCDPoint6
            , Label lblCDPoint7, Label lblCDPoint8, Label lblCDPoint9, TextBox txtCDPoint1
            , TextBox txtCDPoint2, TextBox txtCDPoint3, TextBox txtCDPoint4, TextBox txtCDPoint5, TextBox txtCDPoint6
            , TextBox txtCDPoint7, TextBox txtCDPoint8, TextBox txtCDPoint9, CheckBox CHKCDCondition, TextBox txtCDCondition)
        {
            try
            {
                // The node text is the kind key used by every method here, and all branches
                // compare against it literally.
                string S = TV.SelectedNode.Text;

                ListBox lstCDMessage = new ListBox();

                lstCDMessage.Items.Clear();
                // Clearing happens before the kind branches, so a slot the new kind uses starts
                // empty unless a branch seeds it.
                txtCDPoint1.Text = ""; txtCDPoint2.Text = "";
                txtCDPoint3.Text = ""; txtCDPoint4.Text = "";
                txtCDPoint5.Text = ""; txtCDPoint6.Text = "";
                txtCDPoint7.Text = ""; txtCDPoint8.Text = ""; txtCDPoint9.Text = "";
                // Unchecked and empty is the no-condition state, which Save stores as "-".
                CHKCDCondition.Checked = false; txtCDCondition.Text = "";

                // In every branch the seven flags and seven captions go to slots 3–9 in order.
                // Slot 3 is always hidden with no caption, and slots 1–2 are not touched by
                // PopLabels1. FromPoints uses 4 From Point, 5 To Point, 6 Style, 7 Variable and 8
                // MF, with 9 hidden, and the double-click handlers for slots 4–8 follow the same
                // meanings.
                if (S == "FromPoints")
                {
                    PopLabels1(false, true, true, true, true, true, false, "", "From Point",
                        "To Point", "Style", "Variable", "MF", "", lblCDPoint3, lblCDPoint4, lblCDPoint5, lblCDPoint6
                            , lblCDPoint7, lblCDPoint8, lblCDPoint9
                            , txtCDPoint3, txtCDPoint4, txtCDPoint5, txtCDPoint6, txtCDPoint7, txtCDPoint8, txtCDPoint9);
                }
                else if (S == "Point-Line")
                {
                    // Point-Line keeps slot 6 hidden and uncaptioned, and xValidation later writes
                    // "0" into it.
                    PopLabels1(false, true, true, false, true, true, false, "", "Point", "Line", "", "Variable", "MF", "", lblCDPoint3, lblCDPoint4, lblCDPoint5, lblCDPoint6
                            , lblCDPoint7, lblCDPoint8, lblCDPoint9
                            , txtCDPoint3, txtCDPoint4, txtCDPoint5, txtCDPoint6, txtCDPoint7, txtCDPoint8, txtCDPoint9);
                }
                else if (S == "BetTwoOS-Line")
                {
                    // Like AvgLevel and MinOrMax-RL-On-Level, BetTwoOS-Line shows every slot from
                    // 4 to 9.
                    PopLabels1(false, true, true, true, true, true, true, "", "OS 1", "OS 2", "Line", "Style", "Variable", "MF", lblCDPoint3, lblCDPoint4, lblCDPoint5, lblCDPoint6
                            , lblCDPoint7, lblCDPoint8, lblCDPoint9
                            , txtCDPoint3, txtCDPoint4, txtCDPoint5, txtCDPoint6, txtCDPoint7, txtCDPoint8, txtCDPoint9);
                }
                else if (S == "AvgLevel")
                {
                    // The style default is written before PopLabels1 runs, and PopLabels1 changes
                    // only visibility and captions, so "Simple" stays in slot 8. Double-clicking
                    // slot 8 toggles it with "Weighted".
                    txtCDPoint8.Text = "Simple";
                    PopLabels1(false, true, true, true, true, true, true, "", "Point-Left", "Point-Right", "Level", "Variable", "Style", "MF", lblCDPoint3, lblCDPoint4, lblCDPoint5, lblCDPoint6
                            , lblCDPoint7, lblCDPoint8, lblCDPoint9
                            , txtCDPoint3, txtCDPoint4, txtCDPoint5, txtCDPoint6, txtCDPoint7, txtCDPoint8, txtCDPoint9);
                }
                else if (S == "Conditional")
                {
                    // Conditional shows slots 4–7: the value used when true, the value used when
                    // false, the return variable and the factor.
                    PopLabels1(false, true, true, true, true, false, false, "", "if Cond is True",
                        "if Cond is False", "Ret-Variable", "MF", "", "", lblCDPoint3, lblCDPoint4, lblCDPoint5, lblCDPoint6
                            , lblCDPoint7, lblCDPoint8, lblCDPoint9
                            , txtCDPoint3, txtCDPoint4, txtCDPoint5, txtCDPoint6, txtCDPoint7, txtCDPoint8, txtCDPoint9);
                }
                else if (S == "FromEqn")
                {
                    // Seeds "Add", the first operator in the slot-5 double-click cycle.
                    txtCDPoint5.Text = "Add";
                    PopLabels1(false, true, true, true, true, true, false, "", "Var-1", "Operator",
                        "Var-2", "Ret Var", "MF", "", lblCDPoint3, lblCDPoint4, lblCDPoint5, lblCDPoint6
                            , lblCDPoint7, lblCDPoint8, lblCDPoint9
                            , txtCDPoint3, txtCDPoint4, txtCDPoint5, txtCDPoint6, txtCDPoint7, txtCDPoint8, txtCDPoint9);
                }
                else if (S == "FromLookUp")
                {
                    // Seeds "Interpolate", which is also where the slot-5 cycle starts from a
                    // blank box.
                    txtCDPoint5.Text = "Interpolate";
                    PopLabels1(false, true, true, false, false, false,
                        false, "", "LookUp Table", "Style", "", "", "", "", lblCDPoint3, lblCDPoint4, lblCDPoint5, lblCDPoint6
                            , lblCDPoint7, lblCDPoint8, lblCDPoint9
                            , txtCDPoint3, txtCDPoint4, txtCDPoint5, txtCDPoint6, txtCDPoint7, txtCDPoint8, txtCDPoint9);
                }
                else if (S == "XY")
                {
                    // Seeds "X"; double-clicking slot 5 toggles between X and Y.
                    txtCDPoint5.Text = "X";
                    PopLabels1(false, true, true, true, true,
                        false, false, "", "Point Name", "X or Y", "MF", "Ret Var", "", "", lblCDPoint3, lblCDPoint4, lblCDPoint5, lblCDPoint6
                            , lblCDPoint7, lblCDPoint8, lblCDPoint9
                            , txtCDPoint3, txtCDPoint4, txtCDPoint5, txtCDPoint6, txtCDPoint7, txtCDPoint8, txtCDPoint9);
                }
                else if (S == "Area")
                {
                    // Area and Length hide slot 5, and xValidation writes "0" into it.
                    PopLabels1(false, true, false, true, true, false,
                        false, "", "Area", "", "MF", "Ret Var", "", "", lblCDPoint3, lblCDPoint4, lblCDPoint5, lblCDPoint6
                            , lblCDPoint7, lblCDPoint8, lblCDPoint9
                            , txtCDPoint3, txtCDPoint4, txtCDPoint5, txtCDPoint6, txtCDPoint7, txtCDPoint8, txtCDPoint9);
                }
                else if (S == "Length")
                {
                    PopLabels1(false, true, false, true, true, false,
                        false, "", "Length", "", "MF", "Ret Var", "", "", lblCDPoint3, lblCDPoint4, lblCDPoint5, lblCDPoint6
                            , lblCDPoint7, lblCDPoint8, lblCDPoint9
                            , txtCDPoint3, txtCDPoint4, txtCDPoint5, txtCDPoint6, txtCDPoint7, txtCDPoint8, txtCDPoint9);
                }
                else if (S == "CutFillWidths")
                {
                    // Seeds "Cut", which is also what xValidation falls back to when slot 8 is
                    // neither Cut nor Fill.
                    txtCDPoint8.Text = "Cut";
                    PopLabels1(false, true, true, true, true, true,
                        false, "", "Level 1", "Level-2", "MF", "Ret Var", "Style", "", lblCDPoint3, lblCDPoint4, lblCDPoint5, lblCDPoint6
                            , lblCDPoint7, lblCDPoint8, lblCDPoint9
                            , txtCDPoint3, txtCDPoint4, txtCDPoint5, txtCDPoint6, txtCDPoint7, txtCDPoint8, txtCDPoint9);
                }
                else if (S == "ModifyIfBet")
                {
                    // ModifyIfBet and ShiftIfBet share the first three captions and differ from
                    // slot 7 on, where one takes a factor and the other a direction.
                    PopLabels1(false, true, true, true, true, true,
                        false, "", "Var", "Lower Limit", "Upper Limit", "Mul Factor", "Ret Var", "", lblCDPoint3, lblCDPoint4, lblCDPoint5, lblCDPoint6
                            , lblCDPoint7, lblCDPoint8, lblCDPoint9
                            , txtCDPoint3, txtCDPoint4, txtCDPoint5, txtCDPoint6, txtCDPoint7, txtCDPoint8, txtCDPoint9);
                }
                else if (S == "ShiftIfBet")
                {
                    PopLabels1(false, true, true, true, true, true,
                        false, "", "Var", "Lower Limit", "Upper Limit", "Direction", "Ret Var", "", lblCDPoint3, lblCDPoint4, lblCDPoint5, lblCDPoint6
                            , lblCDPoint7, lblCDPoint8, lblCDPoint9
                            , txtCDPoint3, txtCDPoint4, txtCDPoint5, txtCDPoint6, txtCDPoint7, txtCDPoint8, txtCDPoint9);
                }
                else if (S == "ModifyIfNotInBet")
                {
                    // ModifyIfNotInBet shows only slots 4–7, with slot 7 as the return variable.
                    PopLabels1(false, true, true, true, true, false,
                        false, "", "Var", "Lower Limit", "Upper Limit", "Ret Var", "", "", lblCDPoint3, lblCDPoint4, lblCDPoint5, lblCDPoint6
                            , lblCDPoint7, lblCDPoint8, lblCDPoint9
                            , txtCDPoint3, txtCDPoint4, txtCDPoint5, txtCDPoint6, txtCDPoint7, txtCDPoint8, txtCDPoint9);
                }
                else if (S == "MinOrMax-RL-On-Level")
                {
                    // Slot 7 (Style) holds Max or Min, slot 8 the slope and slot 9 the return
                    // variable.
                    PopLabels1(false, true, true, true, true, true,
                        true, "", "Point-Left", "Point-Right", "Level", "Style", "Slope", "Variable", lblCDPoint3, lblCDPoint4, lblCDPoint5, lblCDPoint6
                            , lblCDPoint7, lblCDPoint8, lblCDPoint9
                            , txtCDPoint3, txtCDPoint4, txtCDPoint5, txtCDPoint6, txtCDPoint7, txtCDPoint8, txtCDPoint9);
                }
                else if (S == "FromAlignment-RL")
                {
                    // FromAlignment-RL and FromString-RL share one layout, and only the slot-4
                    // caption differs.
                    PopLabels1(false, true, false, true, true, false,
                        false, "", "ALN", "", "MF", "Ret Var", "", "", lblCDPoint3, lblCDPoint4, lblCDPoint5, lblCDPoint6
                            , lblCDPoint7, lblCDPoint8, lblCDPoint9
                            , txtCDPoint3, txtCDPoint4, txtCDPoint5, txtCDPoint6, txtCDPoint7, txtCDPoint8, txtCDPoint9);
                }
                else if (S == "FromString-RL")
                {
                    PopLabels1(false, true, false, true, true, false,
                        false, "", "String", "", "MF", "Ret Var", "", "", lblCDPoint3, lblCDPoint4, lblCDPoint5, lblCDPoint6
                            , lblCDPoint7, lblCDPoint8, lblCDPoint9
                            , txtCDPoint3, txtCDPoint4, txtCDPoint5, txtCDPoint6, txtCDPoint7, txtCDPoint8, txtCDPoint9);
                }

                xPopCDMessages(TV, lstCDMessage);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Fills the given list with four lines describing a kind, keyed on the Text of the tree
        /// view passed in. When that text matches neither branch, four empty strings are still
        /// added, so the list always ends with exactly four items.
        /// </summary>
        private static void xPopCDMessages(TreeView TVCDPointStyle, ListBox lstCDMessage)
        {
            try
            {
                // The list is cleared first so that repeated calls do not pile up lines.
                lstCDMessage.Items.Clear();
                string S1 = "", S2 = "", S3 = "", S4 = "";

                if (TVCDPointStyle.Text == "FromLines")
                {
                    S1 = "No Point Is Created";
                    S2 = "Calculate The Minimum Vertical Distance";
                    S3 = "Between Two Lines";
                    S4 = "Returns The Value To The Variable";
                }
                else if (TVCDPointStyle.Text == "Point-Line")
                {
                    S1 = "No Point Is Created";
                    S2 = "Calculate The Vertical Distance";
                    S3 = "Between Point And Line";
                    S4 = "Returns The Value To The Variable";
                }

                lstCDMessage.Items.Add(S1);
                lstCDMessage.Items.Add(S2);
                lstCDMessage.Items.Add(S3);
                lstCDMessage.Items.Add(S4);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Applies a layout to slots 3–9. Each Tn sets the visibility of label n and text box n
        /// together, and each Sn becomes label n's caption. It never changes box contents, which is
        /// why callers can seed a default before calling it. The arguments run as seven flags,
        /// seven captions, seven labels and then seven boxes, all in slot order, so one shifted
        /// argument moves every later value by one slot.
        /// </summary>
        private static void PopLabels1(bool T3, bool T4, bool T5,
        bool T6, bool T7, bool T8, bool T9, string S3, string S4, string S5,
        string S6, string S7, string S8, string S9, Label lblCDPoint3, Label lblCDPoint4,
        Label lblCDPoint5, Label lblCDPoint6,
            Label lblCDPoint7, Label lblCDPoint8, Label lblCDPoint9, TextBox txtCDPoint3, TextBox txtCDPoint4,
            TextBox txtCDPoint5, TextBox txtCDPoint6, TextBox txtCDPoint7, TextBox txtCDPoint8,
            TextBox txtCDPoint9)
        {
            try
            {
                lblCDPoint3.Visible = T3; txtCDPoint3.Visible = T3;
                lblCDPoint4.Visible = T4; txtCDPoint4.Visible = T4;
                lblCDPoint5.Visible = T5; txtCDPoint5.Visible = T5;
                lblCDPoint6.Visible = T6; txtCDPoint6.Visible = T6;
                lblCDPoint7.Visible = T7; txtCDPoint7.Visible = T7;
                lblCDPoint8.Visible = T8; txtCDPoint8.Visible = T8;
                lblCDPoint9.Visible = T9; txtCDPoint9.Visible = T9;

                // Hidden slots still receive their caption, which is usually an empty string.
                lblCDPoint3.Text = S3; lblCDPoint4.Text = S4;
                lblCDPoint5.Text = S5; lblCDPoint6.Text = S6;
                lblCDPoint7.Text = S7; lblCDPoint8.Text = S8;
                lblCDPoint9.Text = S9;
            }
            catch (Exception) { }
        }


        /// <summary>
        /// Proposes a name for slot 1. It scans the current type's point and calculate-data
        /// entries, takes the largest V2 that parses as a number, and writes that value plus 2. If
        /// no V2 parses, the starting value 98 gives "100". For example, V2 values "10", "14" and
        /// "Pt" give 14 and then "16". A V2 such as "3.5" passes double.TryParse but makes
        /// Convert.ToInt32 throw, so the catch leaves slot 1 unchanged.
        /// </summary>
        internal static void txtCDPoint1_MouseDoubleClickHandler(TextBox txtCDPoint1, TextBox txtCDPoint2)
        {
            try
            {
                int MBD = 98;
                bool FirstF = false; double d1;

                // Both command types are scanned, so the proposed number is above every numeric V2
                // among points and calculate-data entries alike.
                List<KXBuildDef> L1 = KXBuildDefs.GetListByCurType().
                    FindAll(p => p.xCMDType == "Point"
                    || p.xCMDType == KXBuildDef.gcOCLCalculateData);

                for (int i = 0; i < L1.Count; i++)
                {
                    if (double.TryParse(L1[i].V2, out d1))
                    {
                        // The first numeric V2 replaces the starting 98, so a list whose numbers
                        // are all below 98 still yields its own maximum plus 2; for example, "5"
                        // alone gives "7".
                        if (FirstF == false)
                        {
                            MBD = Convert.ToInt32(L1[i].V2);
                            FirstF = true;
                        }
                        // Later values replace MBD only when they are larger, so MBD ends as the
                        // maximum.
                        if (MBD < Convert.ToInt32(L1[i].V2))
                        {
                            if (FirstF)
                            {
                                MBD = Convert.ToInt32(L1[i].V2);
                            }
                        }
                    }
                }
                MBD += 2;
                txtCDPoint1.Text = Convert.ToString(MBD);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Fills slot 4 according to the kind: a variable from the ShowFrmCV dialog, an existing
        /// point, a line, the next look-up name, or an area or length name. Each picker is modal
        /// and reports back through shared statics. Misc.Cancel tells whether the user cancelled,
        /// and KX.ConVarName, KX.Point, KX.LineName or KX.AreaName holds the pick. These must be
        /// read after the dialog closes and before another picker runs. On cancel the box keeps its
        /// text, and kinds not listed leave slot 4 alone.
        /// </summary>
        internal static void txtCDPoint4_MouseDoubleClickHandler(
            MiviTro.Professional.vdObjects.vdDocument xVDDoc,
            TreeView TV, TextBox txtCDPoint4)
        {
            try
            {
                string S = TV.SelectedNode.Text;

                if ((S == "ModifyIfNotInBet") || (S == "Conditional") ||
                (S == "FromEqn") || (S == "ModifyIfBet") || (S == "ShiftIfBet")
                || (S == "BetTwoOS-Line"))
                {
                    KXFunctions.ShowFrmCV();
                    if (!Misc.Cancel)
                    {
                        txtCDPoint4.Text = KX.ConVarName;
                    }
                }
                else if ((S == "FromPoints") || (S == "Point-Line") ||
                    (S == "AvgLevel") || (S == "XY") ||
                (S == "MinOrMax-RL-On-Level"))
                {
                    // ShowDialog blocks until the picker closes, and a form shown modally is not
                    // disposed when it closes, which is why Dispose is called explicitly before
                    // the shared result is read.
                    frmKXExistingPoints xfrmKXExistingPoints = new frmKXExistingPoints(false);
                    xfrmKXExistingPoints.ShowDialog();
                    xfrmKXExistingPoints.Dispose();

                    if (!Misc.Cancel)
                    {
                        txtCDPoint4.Text = KX.Point;
                    }
                }
                else if ((S == "FromLines") || (S == "CutFillWidths"))
                {
                    frmKXPLineLR xfrmKXPLineLR = new frmKXPLineLR();
                    xfrmKXPLineLR.ShowDialog();
                    xfrmKXPLineLR.Dispose();

                    if (!Misc.Cancel)
                    {
                        txtCDPoint4.Text = KX.LineName;
                    }
                }
                else if (S == "FromLookUp")
                {
                    // No dialog opens here. The current text is handed to GetNextName and replaced
                    // by whatever it returns, so each double-click derives the new name from the
                    // one already in the box.
                    txtCDPoint4.Text = KXLookUpDefs.GetNextName(txtCDPoint4.Text);
                }
                else if ((S == "Area") || (S == "Length"))
                {
                    // The kind string itself, Area or Length, is passed to the picker, and for
                    // both kinds the pick comes back in KX.AreaName.
                    frmKXAreas xfrmKXAreas = new frmKXAreas(S);
                    xfrmKXAreas.ShowDialog();
                    xfrmKXAreas.Dispose();

                    if (!Misc.Cancel)
                    {
                        txtCDPoint4.Text = KX.AreaName;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Fills slot 5 with a variable for the comparison kinds, a point or line from a picker, or
        /// the next value of a fixed cycle for XY, the RL kinds, FromEqn and FromLookUp. The
        /// FromEqn and FromLookUp cycles advance only from a value they recognise or from blank;
        /// any other typed text is left as it is.
        /// </summary>
        internal static void txtCDPoint5_MouseDoubleClickHandler(TreeView TV, TextBox txtCDPoint5)
        {
            try
            {
                string S = TV.SelectedNode.Text;

                if ((S == "Conditional") || (S == "ModifyIfBet") ||
                (S == "ShiftIfBet") || (S == "ModifyIfNotInBet") || (S == "BetTwoOS-Line"))
                {
                    KXFunctions.ShowFrmCV();
                    if (!Misc.Cancel)
                    {
                        txtCDPoint5.Text = KX.ConVarName;
                    }
                }
                else if ((S == "FromPoints") || (S == "AvgLevel") ||
                (S == "MinOrMax-RL-On-Level"))
                {
                    frmKXExistingPoints xfrmKXExistingPoints = new frmKXExistingPoints(false);
                    xfrmKXExistingPoints.ShowDialog();
                    xfrmKXExistingPoints.Dispose();
                    if (!Misc.Cancel)
                    {
                        txtCDPoint5.Text = KX.Point;
                    }
                }
                else if (S == "XY")
                {
                    // Any value other than "Y", including blank, becomes "Y". After the "X" seeded
                    // by PopLabels, one double-click gives Y and the next gives X again.
                    if (txtCDPoint5.Text == "Y")
                    {
                        txtCDPoint5.Text = "X";
                    }
                    else
                    {
                        txtCDPoint5.Text = "Y";
                    }
                }
                else if ((S == "FromAlignment-RL") || (S == "FromString-RL"))
                {
                    // Toggles between OS and RL. Anything other than "OS", including blank,
                    // becomes "OS", so the first double-click on an empty box gives OS.
                    if (txtCDPoint5.Text == "OS")
                    {
                        txtCDPoint5.Text = "RL";
                    }
                    else
                    {
                        txtCDPoint5.Text = "OS";
                    }
                }
                else if ((S == "Point-Line") || (S == "FromLines") ||
           (S == "CutFillWidths"))
                {
                    frmKXPLineLR xfrmKXPLineLR = new frmKXPLineLR();
                    xfrmKXPLineLR.ShowDialog();
                    xfrmKXPLineLR.Dispose();

                    if (!Misc.Cancel)
                    {
                        txtCDPoint5.Text = KX.LineName;
                    }
                }
                else if (S == "FromEqn")
                {
                    // Operator cycle: Add, Sub, Mul, Div, Power, Root, Bigger, Lesser, then back
                    // to Add, with blank also starting at Add. xValidation only requires slot 5 to
                    // be non-empty, so an operator typed by hand outside this cycle is saved as
                    // typed.
                    if ((txtCDPoint5.Text == "") || (txtCDPoint5.Text == "Lesser"))
                    {
                        txtCDPoint5.Text = "Add";
                    }
                    else if (txtCDPoint5.Text == "Add")
                    {
                        txtCDPoint5.Text = "Sub";
                    }
                    else if (txtCDPoint5.Text == "Sub")
                    {
                        txtCDPoint5.Text = "Mul";
                    }
                    else if (txtCDPoint5.Text == "Mul")
                    {
                        txtCDPoint5.Text = "Div";
                    }
                    else if (txtCDPoint5.Text == "Div")
                    {
                        txtCDPoint5.Text = "Power";
                    }
                    else if (txtCDPoint5.Text == "Power")
                    {
                        txtCDPoint5.Text = "Root";
                    }
                    else if (txtCDPoint5.Text == "Root")
                    {
                        txtCDPoint5.Text = "Bigger";
                    }
                    else if (txtCDPoint5.Text == "Bigger")
                    {
                        txtCDPoint5.Text = "Lesser";
                    }
                }
                else if (S == "FromLookUp")
                {
                    // Look-up style cycle: Interpolate, Nearest, Higher, Lower, ExactOnly, then
                    // Interpolate again, with blank also starting at Interpolate.
                    if ((txtCDPoint5.Text == "") || (txtCDPoint5.Text == "ExactOnly"))
                    {
                        txtCDPoint5.Text = "Interpolate";
                    }
                    else if (txtCDPoint5.Text == "Interpolate")
                    {
                        txtCDPoint5.Text = "Nearest";
                    }
                    else if (txtCDPoint5.Text == "Nearest")
                    {
                        txtCDPoint5.Text = "Higher";
                    }
                    else if (txtCDPoint5.Text == "Higher")
                    {
                        txtCDPoint5.Text = "Lower";
                    }
                    else if (txtCDPoint5.Text == "Lower")
                    {
                        txtCDPoint5.Text = "ExactOnly";
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Fills slot 6 in one of four ways: a sign toggle where slot 6 is a factor, a variable for
        /// the comparison kinds, a line for the level kinds, or the measure cycle for FromPoints.
        /// </summary>
        internal static void txtCDPoint6_MouseDoubleClickHandler(
            TreeView TV, TextBox txtCDPoint6)
        {
            try
            {
                string S = TV.SelectedNode.Text;

                if ((S == "XY") || (S == "Area") ||
                    (S == "Length") || (S == "CutFillWidths") ||
                    (S == "FromAlignment-RL") || (S == "FromString-RL"))
                {
                    // Sign toggle: blank or "-1" becomes "1", and any other text, "2" for example,
                    // becomes "-1". xValidation later turns a non-numeric value or "0" into "1".
                    if ((txtCDPoint6.Text == "") || (txtCDPoint6.Text == "-1"))
                    {
                        txtCDPoint6.Text = "1";
                    }
                    else
                    {
                        txtCDPoint6.Text = "-1";
                    }
                }
                else if ((S == "Conditional") || (S == "FromEqn") ||
                (S == "ModifyIfBet") || (S == "ShiftIfBet") || (S == "ModifyIfNotInBet"))
                {
                    // For these kinds slot 6 is an operand, a limit or the return variable, chosen
                    // in the ShowFrmCV dialog.
                    KXFunctions.ShowFrmCV();
                    if (!Misc.Cancel)
                    {
                        txtCDPoint6.Text = KX.ConVarName;
                    }
                }
                else if ((S == "AvgLevel") || (S == "MinOrMax-RL-On-Level") || (S == "BetTwoOS-Line"))
                {
                    // The chosen line name goes into the box as a name, and xValidation later
                    // replaces it with its level number.
                    frmKXPLineLR xfrmKXPLineLR = new frmKXPLineLR();
                    xfrmKXPLineLR.ShowDialog();
                    xfrmKXPLineLR.Dispose();

                    if (!Misc.Cancel)
                    {
                        txtCDPoint6.Text = KX.LineName;
                    }
                }
                else if (S == "FromPoints")
                {
                    // FromPoints measure cycle: HorDist, VerDist, AlnDist, Slope, then HorDist
                    // again. Unlike the other cycles here, unrecognised text also restarts at
                    // HorDist, so a double-click always leaves a value from the cycle.
                    if ((txtCDPoint6.Text == "") || (txtCDPoint6.Text == "Slope"))
                    {
                        txtCDPoint6.Text = "HorDist";
                    }
                    else if (txtCDPoint6.Text == "HorDist")
                    {
                        txtCDPoint6.Text = "VerDist";
                    }
                    else if (txtCDPoint6.Text == "VerDist")
                    {
                        txtCDPoint6.Text = "AlnDist";
                    }
                    else if (txtCDPoint6.Text == "AlnDist")
                    {
                        txtCDPoint6.Text = "Slope";
                    }
                    else
                    {
                        txtCDPoint6.Text = "HorDist";
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Fills slot 7. Kinds without a branch of their own, among them FromPoints, Point-Line,
        /// AvgLevel, FromEqn, ModifyIfBet and the XY/Area/Length group, fall to the last branch and
        /// get a variable from the ShowFrmCV dialog. This is the only handler with no kind that
        /// leaves its slot alone.
        /// </summary>
        internal static void txtCDPoint7_MouseDoubleClickHandler(
            TreeView TV, TextBox txtCDPoint7)
        {
            try
            {
                string S = TV.SelectedNode.Text;

                if (S == "Conditional")
                {
                    // Conditional slot 7 is the factor: "1" becomes "-1", and anything else,
                    // including blank, becomes "1".
                    if (txtCDPoint7.Text == "1")
                    {
                        txtCDPoint7.Text = "-1";
                    }
                    else
                    {
                        txtCDPoint7.Text = "1";
                    }
                }
                else if (S == "MinOrMax-RL-On-Level")
                {
                    // Max/Min toggle: any text other than "Max", including blank, becomes "Max".
                    if (txtCDPoint7.Text == "Max")
                    {
                        txtCDPoint7.Text = "Min";
                    }
                    else
                    {
                        txtCDPoint7.Text = "Max";
                    }
                }
                else if (S == "ShiftIfBet")
                {
                    // Direction: blank, or any text starting with l or L, becomes "Upper", and
                    // anything else becomes "Lower". The blank test comes first because the ||
                    // stops there, and Substring(0, 1) on an empty string would throw.
                    if ((txtCDPoint7.Text == "") ||
                        (txtCDPoint7.Text.ToLower().Substring(0, 1) == "l"))
                    {
                        txtCDPoint7.Text = "Upper";
                    }
                    else
                    {
                        txtCDPoint7.Text = "Lower";
                    }
                }
                else if (S == "BetTwoOS-Line")
                {
                    // Style cycle: Slope, VerDist, AlnDist. Unrecognised text, including blank,
                    // starts at Slope, the same fallback xValidation applies to this slot.
                    if (txtCDPoint7.Text == "Slope")
                    {
                        txtCDPoint7.Text = "VerDist";
                    }
                    else if (txtCDPoint7.Text == "VerDist")
                    {
                        txtCDPoint7.Text = "AlnDist";
                    }
                    else if (txtCDPoint7.Text == "AlnDist")
                    {
                        txtCDPoint7.Text = "Slope";
                    }
                    else
                    {
                        txtCDPoint7.Text = "Slope";
                    }
                }
                else
                {
                    KXFunctions.ShowFrmCV();
                    if (!Misc.Cancel)
                    {
                        txtCDPoint7.Text = KX.ConVarName;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Fills slot 8 with a factor toggle where slot 8 is MF, Simple/Weighted for AvgLevel,
        /// Cut/Fill, or a variable from the ShowFrmCV dialog. Kinds not listed leave it alone.
        /// </summary>
        internal static void txtCDPoint8_MouseDoubleClickHandler(
                TreeView TV, TextBox txtCDPoint8)
        {
            try
            {
                string S = TV.SelectedNode.Text;

                if ((S == "Point-Line") || (S == "FromPoints")
                || (S == "FromEqn"))
                {
                    // Only "1" becomes "-1"; any other text, including blank, becomes "1".
                    if (txtCDPoint8.Text == "1")
                    {
                        txtCDPoint8.Text = "-1";
                    }
                    else
                    {
                        txtCDPoint8.Text = "1";
                    }
                }
                else if ((S == "AvgLevel"))
                {
                    // AvgLevel style: anything other than "Simple" becomes "Simple", so after the
                    // seeded default the first double-click gives Weighted.
                    if (txtCDPoint8.Text == "Simple")
                    {
                        txtCDPoint8.Text = "Weighted";
                    }
                    else
                    {
                        txtCDPoint8.Text = "Simple";
                    }
                }
                else if ((S == "Area") || (S == "CutFillWidths"))
                {
                    // Cut/Fill toggle: any text other than "Cut", including blank, becomes "Cut".
                    if (txtCDPoint8.Text == "Cut")
                    {
                        txtCDPoint8.Text = "Fill";
                    }
                    else
                    {
                        txtCDPoint8.Text = "Cut";
                    }
                }
                else if (S == "MinOrMax-RL-On-Level" || (S == "BetTwoOS-Line"))
                {
                    // Slot 8 is the slope for MinOrMax-RL-On-Level and the return variable for
                    // BetTwoOS-Line, and both are picked as variables.
                    KXFunctions.ShowFrmCV();
                    if (!Misc.Cancel)
                    {
                        txtCDPoint8.Text = KX.ConVarName;
                    }
                }
                else if (S == "ShiftIfBet")
                {
                    // ShiftIfBet slot 8 is the return variable, which xValidation requires to be
                    // an existing parameter.
                    KXFunctions.ShowFrmCV();
                    if (!Misc.Cancel)
                    {
                        txtCDPoint8.Text = KX.ConVarName;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Fills slot 9 with a variable for MinOrMax-RL-On-Level, or with a 1/-1 factor toggle for
        /// AvgLevel and BetTwoOS-Line. Every other kind leaves it alone; slot 9 is hidden for those
        /// kinds, and xValidation sets it to "0".
        /// </summary>
        internal static void txtCDPoint9_MouseDoubleClickHandler(
            TreeView TV, TextBox txtCDPoint9)
        {
            try
            {
                string S = TV.SelectedNode.Text;

                if (S == "MinOrMax-RL-On-Level")
                {
                    KXFunctions.ShowFrmCV();
                    if (!Misc.Cancel)
                    {
                        txtCDPoint9.Text = KX.ConVarName;
                    }
                }
                else if (S == "AvgLevel" || (S == "BetTwoOS-Line"))
                {
                    // Only "1" becomes "-1"; anything else, including blank, becomes "1".
                    if (txtCDPoint9.Text == "1")
                    {
                        txtCDPoint9.Text = "-1";
                    }
                    else
                    {
                        txtCDPoint9.Text = "1";
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Checks and normalises the slot boxes for the selected kind before Save builds a record,
        /// and returns false to stop the save. It writes back into the boxes: defaults for missing
        /// factors and styles, "0" for unused slots, and level numbers in place of level names.
        /// After success the boxes therefore hold exactly what gets stored. Only the first three
        /// failures show a message and the rest return false silently. Any exception, such as
        /// having no selected kind node, also yields false.
        /// </summary>
        private static bool xValidation(ComboBox CmbTypes, TreeView TV, TreeView TVGroupNames,
            TextBox txtCDPoint1, TextBox txtCDPoint2, TextBox txtCDPoint3,
       TextBox txtCDPoint4, TextBox txtCDPoint5, TextBox txtCDPoint6, TextBox txtCDPoint7,
       TextBox txtCDPoint8, TextBox txtCDPoint9, bool xUpdate)
        {
            try
            {
                string S = TV.SelectedNode.Text;

                // The generic checks run first and in this order: a type is chosen, a group
                // exists, a group is selected, and slot 1 (the entry name) is non-empty.
                if (CmbTypes.SelectedIndex == -1)
                {
                    MessageBox.Show("Select Type");
                    return false;
                }

                if (TVGroupNames.Nodes.Count < 1)
                {
                    MessageBox.Show("Add Command Group");
                    return false;
                }

                if (TVGroupNames.SelectedNode == null)
                {
                    MessageBox.Show("Select Command Group");
                    return false;
                }

                if (S == null)
                {
                    return false;
                }

                if (txtCDPoint1.Text == "")
                {
                    return false;
                }

                // Only when adding: a calculate-data entry of the current type whose V2 equals the
                // trimmed slot 1 blocks the save. On update, the record being edited still exists
                // at this point and would match its own name.
                if (!xUpdate)
                {
                    KXBuildDef xBuildDef = KXBuildDefs.GetListByCurType().Find(
                    p => p.V2 == txtCDPoint1.Text.Trim()
                    && p.xCMDType == KXBuildDef.gcOCLCalculateData);
                    if (xBuildDef != null)
                    {
                        return false;
                    }
                }

                //FromPoints
                double D;
                // FromPoints needs both points to exist, a non-empty style and an existing
                // parameter in slot 7. Slot 8 is the factor: blank, "0" or non-numeric text
                // becomes "1", so "abc" becomes "1" while "2.5" is kept. Slots 3 and 9 are unused
                // and set to "0".
                if (S == KXBuildDef.gcOCLFromPoints)
                {
                    if (!KXBuildDefs.PointExists(txtCDPoint4.Text, false))
                    {
                        return false;
                    }

                    if (!KXBuildDefs.PointExists(txtCDPoint5.Text, false))
                    {
                        return false;
                    }

                    if (txtCDPoint6.Text == "")
                    {
                        return false;
                    }

                    if (!KXParameters.Exists(txtCDPoint7.Text))
                    {
                        return false;
                    }

                    if ((txtCDPoint8.Text == "0") || (txtCDPoint8.Text == "") ||
                    (!double.TryParse(txtCDPoint8.Text, out D)))
                    {
                        txtCDPoint8.Text = "1";
                    }

                    txtCDPoint3.Text = "0"; txtCDPoint9.Text = "0";
                    return true;
                }

                //PointInLine
                if (S == "Point-Line")
                {
                    // Point-Line needs the point and the line to exist and slot 7 to name a
                    // parameter. The line name in slot 5 is replaced by its level number only
                    // after all these checks pass, so a failed validation leaves the name the user
                    // picked.
                    if (!KXBuildDefs.PointExists(txtCDPoint4.Text, false))
                    {
                        return false;
                    }

                    if (!KXLevels.NameExists(txtCDPoint5.Text))
                    {
                        return false;
                    }

                    if (!KXParameters.Exists(txtCDPoint7.Text))
                    {
                        return false;
                    }

                    // The number is also kept in mLineNo1, and PopInReverse turns V5 back into a
                    // name with GetNameByNo.
                    mLineNo1 = KXLevels.GetNoByName(txtCDPoint5.Text);
                    txtCDPoint5.Text = Convert.ToString(mLineNo1);

                    if ((!double.TryParse(txtCDPoint8.Text, out D))
                    || (txtCDPoint8.Text == "0"))
                    {
                        txtCDPoint8.Text = "1";
                    }

                    txtCDPoint3.Text = "0"; txtCDPoint6.Text = "0"; txtCDPoint9.Text = "0";
                    return true;
                }

                //BetTwoOS-Line
                if (S == "BetTwoOS-Line")
                {
                    // Each offset in slots 4 and 5 may be an existing parameter name or a plain
                    // number such as "2.5"; text that is neither fails.
                    if (!KXParameters.Exists(txtCDPoint4.Text))
                    {
                        if (!double.TryParse(txtCDPoint4.Text, out D))
                        {
                            return false;
                        }
                    }

                    if (!KXParameters.Exists(txtCDPoint5.Text))
                    {
                        if (!double.TryParse(txtCDPoint5.Text, out D))
                        {
                            return false;
                        }
                    }

                    // The line name is turned into its level number here, before the slot-8 check.
                    // If slot 8 then fails, slot 6 already holds the number rather than the name.
                    if (!KXLevels.NameExists(txtCDPoint6.Text))
                    {
                        return false;
                    }
                    mLineNo1 = KXLevels.GetNoByName(txtCDPoint6.Text);
                    txtCDPoint6.Text = Convert.ToString(mLineNo1);

                    // A style other than Slope, VerDist or AlnDist, including blank, falls back to
                    // "Slope".
                    if (!((txtCDPoint7.Text == "Slope") || (txtCDPoint7.Text == "VerDist")
                    || (txtCDPoint7.Text == "AlnDist")))
                    {
                        txtCDPoint7.Text = "Slope";
                    }

                    if (!KXParameters.Exists(txtCDPoint8.Text))
                    {
                        return false;
                    }

                    // Slot 9 is the factor for this kind and gets the same "1" default as the
                    // factor slots of the other kinds.
                    if ((!double.TryParse(txtCDPoint9.Text, out D))
                    || (txtCDPoint9.Text == "0"))
                    {
                        txtCDPoint9.Text = "1";
                    }
                    return true;
                }

                //AvgLevel/Width
                if (S == KXBuildDef.gcOCLAvgLevel)
                {
                    // AvgLevel needs two points, a line and a parameter, and slot 6 becomes a
                    // level number only after all four pass. Slot 8 (the style) is neither checked
                    // nor defaulted here and is saved as it stands.
                    if (!KXBuildDefs.PointExists(txtCDPoint4.Text, false))
                    {
                        return false;
                    }

                    if (!KXBuildDefs.PointExists(txtCDPoint5.Text, false))
                    {
                        return false;
                    }

                    if (!KXLevels.NameExists(txtCDPoint6.Text))
                    {
                        return false;
                    }

                    if (!KXParameters.Exists(txtCDPoint7.Text))
                    {
                        return false;
                    }

                    mLineNo1 = KXLevels.GetNoByName(txtCDPoint6.Text);
                    txtCDPoint6.Text = Convert.ToString(mLineNo1);
                    txtCDPoint3.Text = "0";

                    if ((txtCDPoint9.Text == "0") || (txtCDPoint9.Text == "") ||
                    (!double.TryParse(txtCDPoint9.Text, out D)))
                    {
                        txtCDPoint9.Text = "1";
                    }
                    return true;
                }

                //Conditional
                if (S == KXBuildDef.gcOCLConditional)
                {
                    // Conditional: slots 4 and 5 are the values for true and false, and each may
                    // be a parameter or a number. Slot 6 must be an existing parameter to receive
                    // the result, and slot 7 is the factor.
                    if (!KXParameters.Exists(txtCDPoint4.Text))
                    {
                        if (!double.TryParse(txtCDPoint4.Text, out D))
                        {
                            return false;
                        }
                    }

                    if (!KXParameters.Exists(txtCDPoint5.Text))
                    {
                        if (!double.TryParse(txtCDPoint5.Text, out D))
                        {
                            return false;
                        }
                    }

                    if (!KXParameters.Exists(txtCDPoint6.Text))
                    {
                        return false;
                    }

                    if ((txtCDPoint7.Text == "0") || (txtCDPoint7.Text == "") ||
                    (!double.TryParse(txtCDPoint7.Text, out D)))
                    {
                        txtCDPoint7.Text = "1";
                    }

                    txtCDPoint3.Text = "0"; txtCDPoint8.Text = "0"; txtCDPoint9.Text = "0";
                    return true;
                }

                //FromEqn
                if (S == KXBuildDef.gcOCLFromEqn)
                {
                    // FromEqn: the operands in slots 4 and 6 and the return slot 7 may each be a
                    // parameter or a number, and the operator in slot 5 only has to be non-empty.
                    // Slot 8 is the factor.
                    if (!KXParameters.Exists(txtCDPoint4.Text))
                    {
                        if (!double.TryParse(txtCDPoint4.Text, out D))
                        {
                            return false;
                        }
                    }

                    if (txtCDPoint5.Text == "")
                    {
                        return false;
                    }


                    if (!KXParameters.Exists(txtCDPoint6.Text))
                    {
                        if (!double.TryParse(txtCDPoint6.Text, out D))
                        {
                            return false;
                        }
                    }

                    if (!KXParameters.Exists(txtCDPoint7.Text))
                    {
                        if (!double.TryParse(txtCDPoint7.Text, out D))
                        {
                            return false;
                        }
                    }

                    if ((txtCDPoint8.Text == "0") || (txtCDPoint8.Text == "") ||
                    (!double.TryParse(txtCDPoint8.Text, out D)))
                    {
                        txtCDPoint8.Text = "1";
                    }

                    txtCDPoint3.Text = "0"; txtCDPoint9.Text = "0";
                    return true;
                }

                //FromLookUp
                if (S == KXBuildDef.gcOCLFromLookUp)
                {
                    // FromLookUp needs the table in slot 4 to exist and the style in slot 5 to be
                    // non-empty. Slots 3 and 6–9 are unused and zeroed, so only these two values
                    // carry meaning in the stored record.
                    if (!KXLookUpDefs.Exists(txtCDPoint4.Text))
                    {
                        return false;
                    }
                    if (txtCDPoint5.Text == "")
                    {
                        return false;
                    }

                    txtCDPoint3.Text = "0"; txtCDPoint6.Text = "0";
                    txtCDPoint7.Text = "0"; txtCDPoint8.Text = "0"; txtCDPoint9.Text = "0";
                    return true;
                }

                //XY
                if (S == KXBuildDef.gcOCLXY)
                {
                    // XY needs the point to exist and the axis in slot 5 to be non-empty. Slot 6
                    // is the factor, and slot 7 must be an existing parameter.
                    if (!KXBuildDefs.PointExists(txtCDPoint4.Text, false))
                    {
                        return false;
                    }

                    if (txtCDPoint5.Text == "")
                    {
                        return false;
                    }

                    if ((!double.TryParse(txtCDPoint6.Text, out D))
                    || (txtCDPoint6.Text == "0"))
                    {
                        txtCDPoint6.Text = "1";
                    }

                    if (!KXParameters.Exists(txtCDPoint7.Text))
                    {
                        return false;
                    }

                    txtCDPoint3.Text = "0"; txtCDPoint8.Text = "0"; txtCDPoint9.Text = "0";
                    return true;
                }

                //Area
                if (S == KXBuildDef.gcOCLArea)
                {
                    // Area and Length differ only in which definition list must contain slot 4.
                    // Both zero slots 3, 5, 8 and 9.
                    if (!KXAreaDefns.Exists(txtCDPoint4.Text))
                    {
                        return false;
                    }

                    if ((!double.TryParse(txtCDPoint6.Text, out D))
                    || (txtCDPoint6.Text == "0"))
                    {
                        txtCDPoint6.Text = "1";
                    }

                    if (!KXParameters.Exists(txtCDPoint7.Text))
                    {
                        return false;
                    }

                    txtCDPoint3.Text = "0"; txtCDPoint5.Text = "0";
                    txtCDPoint8.Text = "0"; txtCDPoint9.Text = "0";
                    return true;
                }

                //Length
                if (S == KXBuildDef.gcOCLLength)
                {
                    // Same shape as Area, but slot 4 is checked against the length definitions.
                    if (!KXLengthDefs.Exists(txtCDPoint4.Text))
                    {
                        return false;
                    }

                    if ((!double.TryParse(txtCDPoint6.Text, out D))
                    || (txtCDPoint6.Text == "0"))
                    {
                        txtCDPoint6.Text = "1";
                    }

                    if (!KXParameters.Exists(txtCDPoint7.Text))
                    {
                        return false;
                    }

                    txtCDPoint3.Text = "0"; txtCDPoint5.Text = "0";
                    txtCDPoint8.Text = "0"; txtCDPoint9.Text = "0";
                    return true;
                }

                //CutFill
                if (S == KXBuildDef.gcOCLCutFillWidths)
                {
                    // CutFillWidths needs level names in both slot 4 and slot 5. Only after the
                    // factor, parameter and Cut/Fill steps are both names replaced by level
                    // numbers, which are kept in mLineNo1 and mLineNo2; PopInReverse converts V4
                    // and V5 back.
                    if (!KXLevels.NameExists(txtCDPoint4.Text))
                    {
                        return false;
                    }

                    if (!KXLevels.NameExists(txtCDPoint5.Text))
                    {
                        return false;
                    }

                    if ((!double.TryParse(txtCDPoint6.Text, out D))
                    || (txtCDPoint6.Text == "0"))
                    {
                        txtCDPoint6.Text = "1";
                    }

                    if (!KXParameters.Exists(txtCDPoint7.Text))
                    {
                        return false;
                    }

                    // Anything other than exactly "Cut" or "Fill" becomes "Cut". The comparison is
                    // case-sensitive, so "fill" also becomes "Cut".
                    if ((txtCDPoint8.Text != "Cut") && (txtCDPoint8.Text != "Fill"))
                    {
                        txtCDPoint8.Text = "Cut";
                    }

                    mLineNo1 = KXLevels.GetNoByName(txtCDPoint4.Text);
                    txtCDPoint4.Text = Convert.ToString(mLineNo1);
                    mLineNo2 = KXLevels.GetNoByName(txtCDPoint5.Text);
                    txtCDPoint5.Text = Convert.ToString(mLineNo2);

                    txtCDPoint3.Text = "0"; txtCDPoint9.Text = "0";
                    return true;
                }

                //ModifyIfBet
                if (S == KXBuildDef.gcOCLModifyIfBet)
                {
                    // ModifyIfBet needs slot 4 to be an existing parameter. The lower and upper
                    // limits and the factor in slots 5–7 may each be a parameter or a number.
                    if (!KXParameters.Exists(txtCDPoint4.Text))
                    {
                        return false;
                    }

                    if (!KXParameters.Exists(txtCDPoint5.Text))
                    {
                        if (!double.TryParse(txtCDPoint5.Text, out D))
                        {
                            return false;
                        }
                    }

                    if (!KXParameters.Exists(txtCDPoint6.Text))
                    {
                        if (!double.TryParse(txtCDPoint6.Text, out D))
                        {
                            return false;
                        }
                    }

                    if (!KXParameters.Exists(txtCDPoint7.Text))
                    {
                        if (!double.TryParse(txtCDPoint7.Text, out D))
                        {
                            return false;
                        }
                    }

                    txtCDPoint3.Text = "0"; txtCDPoint8.Text = "0"; txtCDPoint9.Text = "0";
                    return true;
                }

                //ShiftIfBet
                if (S == KXBuildDef.gcOCLShiftIfBet)
                {
                    // ShiftIfBet uses the same variable and limit rules as ModifyIfBet, with slot
                    // 7 as the direction and slot 8 as the return parameter.
                    if (!KXParameters.Exists(txtCDPoint4.Text))
                    {
                        return false;
                    }

                    if (!KXParameters.Exists(txtCDPoint5.Text))
                    {
                        if (!double.TryParse(txtCDPoint5.Text, out D))
                        {
                            return false;
                        }
                    }

                    if (!KXParameters.Exists(txtCDPoint6.Text))
                    {
                        if (!double.TryParse(txtCDPoint6.Text, out D))
                        {
                            return false;
                        }
                    }

                    // A blank direction is filled first so that Substring(0, 1) below cannot
                    // throw. The filler starts with l, so blank ends as "Lower". Text starting
                    // with l or L becomes "Lower" and anything else "Upper"; for example, "up"
                    // gives "Upper".
                    if (txtCDPoint7.Text.Trim() == "")
                    {
                        txtCDPoint7.Text = "Left";
                    }

                    if (txtCDPoint7.Text.Substring(0, 1).ToLower() == "l")
                    {
                        txtCDPoint7.Text = "Lower";
                    }
                    else
                    {
                        txtCDPoint7.Text = "Upper";
                    }

                    if (!KXParameters.Exists(txtCDPoint8.Text))
                    {
                        return false;
                    }

                    txtCDPoint3.Text = "0"; txtCDPoint9.Text = "0";
                    return true;
                }

                //ModifyIfNotInBet
                if (S == KXBuildDef.gcOCLModifyIfNotInBet)
                {
                    // Slot 3 is zeroed before the checks, so it holds "0" even when validation
                    // fails. Slot 7 must be an existing parameter to receive the result.
                    txtCDPoint3.Text = "0";
                    if (!KXParameters.Exists(txtCDPoint4.Text))
                    {
                        return false;
                    }

                    if (!KXParameters.Exists(txtCDPoint5.Text))
                    {
                        if (!double.TryParse(txtCDPoint5.Text, out D))
                        {
                            return false;
                        }
                    }

                    if (!KXParameters.Exists(txtCDPoint6.Text))
                    {
                        if (!double.TryParse(txtCDPoint6.Text, out D))
                        {
                            return false;
                        }
                    }

                    if (!KXParameters.Exists(txtCDPoint7.Text))
                    {
                        return false;
                    }

                    txtCDPoint8.Text = "0"; txtCDPoint9.Text = "0";
                    return true;
                }

                //MinOrMax-RL-On-Level
                if (S == "MinOrMax-RL-On-Level")
                {
                    // MinOrMax-RL-On-Level needs two points and a line. Slot 7 falls back to "Max"
                    // unless it is exactly "Max" or "Min", and the slope and return slots 8 and 9
                    // may be a parameter or a number. This branch has no return of its own: after
                    // the line name becomes a level number it reaches the final return true.
                    if (!KXBuildDefs.PointExists(txtCDPoint4.Text, false))
                    {
                        return false;
                    }

                    if (!KXBuildDefs.PointExists(txtCDPoint5.Text, false))
                    {
                        return false;
                    }

                    if (!KXLevels.NameExists(txtCDPoint6.Text))
                    {
                        return false;
                    }

                    if ((txtCDPoint7.Text != "Max") && (txtCDPoint7.Text != "Min"))
                    {
                        txtCDPoint7.Text = "Max";
                    }

                    if (!KXParameters.Exists(txtCDPoint8.Text))
                    {
                        if (!double.TryParse(txtCDPoint8.Text, out D))
                        {
                            return false;
                        }
                    }

                    if (!KXParameters.Exists(txtCDPoint9.Text))
                    {
                        if (!double.TryParse(txtCDPoint9.Text, out D))
                        {
                            return false;
                        }
                    }

                    mLineNo1 = KXLevels.GetNoByName(txtCDPoint6.Text);
                    txtCDPoint6.Text = Convert.ToString(mLineNo1);
                    txtCDPoint3.Text = "0";
                }
                else if (S == "FromAlignment-RL")
                {
                    // A blank alignment name is filled with "Aln1" rather than rejected. Slot 6 is
                    // the factor and slot 7 the return parameter.
                    if (txtCDPoint4.Text.Trim() == "")
                    {
                        txtCDPoint4.Text = "Aln1";
                    }
                    if ((!double.TryParse(txtCDPoint6.Text, out D))
                    || (txtCDPoint6.Text == "0"))
                    {
                        txtCDPoint6.Text = "1";
                    }

                    if (!KXParameters.Exists(txtCDPoint7.Text))
                    {
                        return false;
                    }

                    txtCDPoint3.Text = "0"; txtCDPoint8.Text = "0"; txtCDPoint9.Text = "0";
                    return true;
                }
                else if (S == "FromString-RL")
                {
                    // Same rules as FromAlignment-RL, with "Str1" as the fill-in name.
                    if (txtCDPoint4.Text.Trim() == "")
                    {
                        txtCDPoint4.Text = "Str1";
                    }

                    if ((!double.TryParse(txtCDPoint6.Text, out D))
                    || (txtCDPoint6.Text == "0"))
                    {
                        txtCDPoint6.Text = "1";
                    }

                    if (!KXParameters.Exists(txtCDPoint7.Text))
                    {
                        return false;
                    }

                    txtCDPoint3.Text = "0"; txtCDPoint8.Text = "0"; txtCDPoint9.Text = "0";
                    return true;
                }

                // Reached by MinOrMax-RL-On-Level and by any kind that matches no branch above;
                // the latter passes with only the generic checks applied.
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Validates the slots, assigns identity for a new entry, stores one calculate-data
        /// KXBuildDef and clears slots 1–9. On add, xBDKeyOut receives the new key and SeqNo a
        /// fresh sequence number. On update, the caller's xBDKeyIn and SeqNo are reused, the old
        /// record is deleted first and xBDKeyOut stays 0. It returns false when validation fails or
        /// anything throws, and the boxes then keep whatever xValidation wrote into them.
        /// </summary>
        internal static bool Save(ComboBox CmbTypes, TreeView TV, TreeView TVGroupNames,
            TextBox txtCDPoint1, TextBox txtCDPoint2, TextBox txtCDPoint3,
        TextBox txtCDPoint4, TextBox txtCDPoint5, TextBox txtCDPoint6, TextBox txtCDPoint7,
        TextBox txtCDPoint8, TextBox txtCDPoint9, CheckBox CHKCDCondition, TextBox txtCDCondition,
        int mTypeNo, bool xUpdate, int xBDKeyIn, out int xBDKeyOut, int SeqNo)
        {
            // An out parameter must be assigned on every path, the catch included, so it starts at
            // 0.
            xBDKeyOut = 0;
            try
            {
                if (!xValidation(CmbTypes, TV, TVGroupNames, txtCDPoint1, txtCDPoint2, txtCDPoint3,
                txtCDPoint4, txtCDPoint5, txtCDPoint6, txtCDPoint7,
                txtCDPoint8, txtCDPoint9, xUpdate))
                {
                    return false;
                }

                // The group node's Name, not its caption, carries the digits the key is built
                // from.
                string xGroupNo = TVGroupNames.SelectedNode.Name;

                if (!xUpdate)
                {
                    // Names longer than six characters use their first seven characters with
                    // GetNewID10; shorter ones use their first three with GetNewID6. For example,
                    // "1234567" gives the base 1234567. A name shorter than three characters, or a
                    // prefix that is not an integer, makes Substring or Convert throw, and Save
                    // returns false.
                    if (xGroupNo.Length > 6)
                    {
                        string S1 = xGroupNo.Substring(0, 7);
                        xBDKeyOut = KXBuildDefs.GetNewID10(Convert.ToInt32(S1));
                    }
                    else
                    {
                        string S1 = xGroupNo.Substring(0, 3);
                        xBDKeyOut = KXBuildDefs.GetNewID6(Convert.ToInt32(S1));
                    }
                    
                    // The new key is copied into xBDKeyIn because the record below is always built
                    // from xBDKeyIn, on add and on update alike.
                    SeqNo = KXBuildDefs.GetNewSeqNo();
                    xBDKeyIn = xBDKeyOut;
                }

                // "-" marks the no-condition state. It is stored when the box is unchecked or the
                // text is empty, and PopInReverse maps it back to an unchecked box.
                string xCond = "-";
                if (CHKCDCondition.Checked && (txtCDCondition.Text != ""))
                {
                    xCond = txtCDCondition.Text;
                }

                // An update is a delete followed by an add under the same key, so the edited entry
                // keeps its key and the SeqNo passed in.
                if (xUpdate)
                {
                    KXBuildDefs.DeleteByBDKey(Convert.ToInt32(xBDKeyIn));
                }

                // Field order: type, slot-1 name, key, the calculate-data command type, sequence
                // number, then the kind (read back as V1), slot 1 again (V2), slots 3–9 (V3–V9),
                // five "0" fields and the condition. PopInReverse relies on this order when it
                // reads V1–V9 and xCondition.
                KXBuildDefs.Add(new KXBuildDef(mTypeNo, txtCDPoint1.Text,  xBDKeyIn, 
                    KXBuildDef.gcOCLCalculateData,SeqNo, TV.SelectedNode.Text, txtCDPoint1.Text, txtCDPoint3.Text, txtCDPoint4.Text,
           txtCDPoint5.Text, txtCDPoint6.Text, txtCDPoint7.Text, txtCDPoint8.Text, txtCDPoint9.Text, "0", "0", "0", "0", "0", xCond));

                // Boxes are cleared only after a successful add. The kind node and the condition
                // controls keep their state for the next entry.
                txtCDPoint1.Text = ""; txtCDPoint2.Text = "";
                txtCDPoint3.Text = ""; txtCDPoint4.Text = "";
                txtCDPoint5.Text = ""; txtCDPoint6.Text = "";
                txtCDPoint7.Text = ""; txtCDPoint8.Text = ""; txtCDPoint9.Text = "";

                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Loads a stored calculate-data record back into the editor, reversing what Save writes;
        /// slot 2 is not filled. Level numbers that xValidation put into line slots become level
        /// names again for the same kinds, so the user sees names and a re-save converts them once
        /// more. A null record returns without changes. A non-numeric value in a line slot makes
        /// Convert throw, and boxes filled before that point keep their new values.
        /// </summary>
        internal static void PopInReverse(KXBuildDef xBuildDef, TreeView TV, TextBox txt1,
            TextBox txt2, TextBox txt3, TextBox txt4, TextBox txt5, TextBox txt6, TextBox txt7,
            TextBox txt8, TextBox txt9, CheckBox CHKCDCondition, TextBox txtCDCondition)
        {
            try
            {
                if (xBuildDef is null)
                {
                    return;
                }

                // The node is looked up by key, so the tree's node Names must equal the kind
                // strings stored in V1. With no such node, SelectedNode becomes null.
                TV.SelectedNode = TV.Nodes[xBuildDef.V1];
                // Raw values are copied first and the line slots overwritten afterwards, so every
                // slot gets a value even for kinds that need no conversion.
                txt1.Text = xBuildDef.V2; txt3.Text = xBuildDef.V3; txt4.Text = xBuildDef.V4;
                txt5.Text = xBuildDef.V5; txt6.Text = xBuildDef.V6; txt7.Text = xBuildDef.V7;
                txt8.Text = xBuildDef.V8; txt9.Text = xBuildDef.V9;

                // For the FromLines and CutFillWidths constants, both V4 and V5 are read as level
                // numbers. For example, V4 "3" is shown as the name GetNameByNo returns for 3.
                if (xBuildDef.V1 == KXBuildDef.gcOCLFromLines ||
                   xBuildDef.V1 == KXBuildDef.gcOCLCutFillWidths)
                {
                    txt4.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBuildDef.V4));
                    txt5.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBuildDef.V5));
                }
                else if (xBuildDef.V1 == "Point-Line")
                {
                    // Point-Line keeps its line number only in V5, the same slot xValidation
                    // converts.
                    txt5.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBuildDef.V5));
                }
                else if (xBuildDef.V1 == KXBuildDef.gcOCLAvgLevel ||
                    xBuildDef.V1 == "MinOrMax-RL-On-Level"
                    || (xBuildDef.V1 == "BetTwoOS-Line"))
                {
                    // These three kinds keep their line in slot 6.
                    txt6.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBuildDef.V6));
                }

                // Any condition other than the "-" marker checks the box and restores the
                // condition text.
                if (xBuildDef.xCondition != "-")
                {
                    CHKCDCondition.Checked = true;
                    txtCDCondition.Text = xBuildDef.xCondition;
                }
                else
                {
                    CHKCDCondition.Checked = false;
                    txtCDCondition.Text = "";
                }
            }
            catch (Exception) { }
        }
    }
}
