/*
 * Handles double-clicks on point parameter text boxes 6 to 11 and fills the whole dialog back from
 * a stored build record. Each handler reads the text of the selected tree node (the point style)
 * and picks one action for that style. It may cycle the box through a fixed set of values, count
 * upward, or open a picker dialog. A picker's result is copied only when CQBVar.Misc.Cancel is
 * false, and it arrives through static CQBVar.KX fields, so the form can be disposed before the
 * value is read. PopInReverse works the other way: it selects the style node named in a
 * KXBuildDef, writes its V fields into the boxes, and turns stored level numbers back into level
 * names for some styles. Every method swallows all exceptions, so a failure leaves the controls
 * exactly as far as the code had got.
 */
using System;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    internal partial class KXBDPointsDef
    {

        /// <summary>
        /// Static, so one value is shared by every caller in the process rather than held per
        /// dialog; the numbers start at zero and the names empty.
        /// </summary>
        internal static int     mLineNo1 = 0;
        internal static int     mLineNo2 = 0;
        internal static string  mLineName1 = "";
        internal static string  mLineName2 = "";

        /// <summary>
        /// Picks the sixth parameter's action by the selected style name: a sign toggle, a
        /// direction toggle, a point picker, a variable picker with a preset ParameterFlag, a
        /// running count, or a line picker.
        /// </summary>
        internal static void txtPoint6_MouseDoubleClickHandler(TreeView TVPointStyle, TextBox txtPoint6)
        {
            // A missing selected node or a failed conversion throws, and the empty catch turns
            // that into a double-click that does nothing.
            try
            {
                int iCnt = 1;
                string xNodeSelected = TVPointStyle.SelectedNode.Text;

                // For these coordinate and slope styles the value is a sign: empty or "-1" becomes
                // "1", and any other text, "1" included, becomes "-1".
                if (xNodeSelected == "X-Y" || xNodeSelected == "Y-Sl" || xNodeSelected == "X-dy" ||
                    xNodeSelected == "dx-dy" || xNodeSelected == "dx-Y" || xNodeSelected == "dx-Sl" ||
                    xNodeSelected == "dy-Sl" || xNodeSelected == "L-Sl" || xNodeSelected == "X-Sl" || 
                    xNodeSelected == "L-Per-Sl")
                {
                    if (txtPoint6.Text == "" || txtPoint6.Text == "-1")
                    {
                        txtPoint6.Text = "1";
                    }
                    else
                    {
                        txtPoint6.Text = "-1";
                    }
                }
                else if (xNodeSelected == "Int-PLines")
                {
                    // Empty or "RightToLeft" becomes "LeftToRight", and anything else becomes
                    // "RightToLeft", so repeated clicks alternate between the two.
                    if (txtPoint6.Text == "" || txtPoint6.Text == "RightToLeft")
                    {
                        txtPoint6.Text = "LeftToRight";
                    }
                    else
                    {
                        txtPoint6.Text = "RightToLeft";
                    }
                }
                else if (xNodeSelected == "Int" || xNodeSelected == "OS-To-PLine" || xNodeSelected == "Compare-Points" ||
                        xNodeSelected == "Multi-Ref-Points" || xNodeSelected == "RadialHit" || xNodeSelected == "RadialExt")
                {
                    // The dialog reports back through CQBVar rather than through the form object,
                    // which is why Dispose can come straight after ShowDialog.
                    var frm = new frmKXExistingPoints(false);
                    frm.ShowDialog(); frm.Dispose();

                    // On cancel the box keeps its old text; otherwise it takes the point chosen in
                    // the dialog.
                    if (CQBVar.Misc.Cancel == false)
                        txtPoint6.Text = CQBVar.KX.Point;

                }
                else if (xNodeSelected == "Toe" || xNodeSelected.Substring(0, 4) == "Toe-" || xNodeSelected.Substring(0, 6) == "No-Toe" || xNodeSelected == "dx-On-Level" || xNodeSelected == "X-On-Level")
                {
                    // The Substring tests in the condition above need at least four and then six
                    // characters; a shorter name that reaches them throws, and the catch leaves
                    // the box unchanged. X-On-Level sets "X", dx-On-Level sets "dx", and every Toe
                    // and No-Toe name sets "Sl".
                    if (xNodeSelected == "X-On-Level")
                    {
                        CQBVar.KX.ParameterFlag = "X";
                    }
                    else if (xNodeSelected == "dx-On-Level")
                    {
                        CQBVar.KX.ParameterFlag = "dx";
                    }
                    else
                    {
                        CQBVar.KX.ParameterFlag = "Sl";
                    }

                    // ParameterFlag is already stored in shared state when the variable dialog
                    // opens, and its chosen name comes back in CQBVar.KX.ConVarName.
                    KXFunctions.ShowFrmCV();

                    if (CQBVar.Misc.Cancel == false)
                    {
                        txtPoint6.Text = CQBVar.KX.ConVarName;
                    }
                }
                else if (xNodeSelected == "Tangent-Point-On-Level-1" || xNodeSelected == "Tangent-Point-On-Level-2" || xNodeSelected == "Tangent-Point-On-Level-Ext" ||
                           xNodeSelected == "Shoulder-Point-On-Level" || xNodeSelected == "Existing-Toe-Point-On-Level")
                {
                    // For these level-based tangent, shoulder and existing-toe styles the sixth
                    // value is always picked with the "Sl" flag.
                    CQBVar.KX.ParameterFlag = "Sl";
                    KXFunctions.ShowFrmCV();

                    if (CQBVar.Misc.Cancel == false)
                    {
                        txtPoint6.Text = CQBVar.KX.ConVarName;
                    }
                }
                else if (xNodeSelected == "Point-On-Level" || xNodeSelected == "Point-On-PLine-Seq")
                {
                    // Counts up on each click: empty gives "1" because iCnt starts at 1, and "3"
                    // gives "4". Text that is not a number throws in Convert and leaves the box
                    // unchanged.
                    if (txtPoint6.Text == "")
                        txtPoint6.Text = "1";
                    else
                        iCnt = Convert.ToInt32(txtPoint6.Text) + 1;

                    txtPoint6.Text = Convert.ToString(iCnt);

                }
                else if (xNodeSelected == "Min-RL-On-Level" || xNodeSelected == "Max-RL-On-Level")
                {
                    // The line picker returns its choice in CQBVar.KX.LineName, which is copied in
                    // only when the dialog was not cancelled.
                    var frm = new frmKXPLineLR();
                    frm.ShowDialog(); frm.Dispose();

                    if (CQBVar.Misc.Cancel == false)
                        txtPoint6.Text = CQBVar.KX.LineName;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same dispatch as the sixth-box handler, with its own groups of style names and its own
        /// actions for the seventh parameter.
        /// </summary>
        internal static void txtPoint7_MouseDoubleClickHandler(TreeView TVPointStyle, TextBox txtPoint7)
        {
            try
            {
                int iCnt = 1;
                string xNodeSelected = TVPointStyle.SelectedNode.Text;

                // Here only an exact "1" becomes "-1"; any other text, an empty box included,
                // becomes "1".
                if (xNodeSelected == "X-Y" || xNodeSelected == "dx-Y" || xNodeSelected == "dx-Sl" || xNodeSelected == "dy-Sl" ||
                    xNodeSelected == "L-Sl" || xNodeSelected == "dx-dy" || xNodeSelected == "X-dy" || xNodeSelected == "dx-On-Level" ||
                    xNodeSelected == "X-On-Level" || xNodeSelected == "R-Theta" || xNodeSelected == "X-Sl" || xNodeSelected == "Y-Sl" ||
                    xNodeSelected == "L-Per-Sl")
                {
                    if (txtPoint7.Text == "1")
                    {
                        txtPoint7.Text = "-1";
                    }
                    else
                    {
                        txtPoint7.Text = "1";
                    }
                }
                else if (xNodeSelected == "Int" || xNodeSelected == "Min-RL-On-Level" || xNodeSelected == "Max-RL-On-Level" ||
                         xNodeSelected == "RadialHit" || xNodeSelected == "RadialExt")
                {
                    // Only the two radial styles set ParameterFlag ("L"). For Int, Min-RL and
                    // Max-RL the flag keeps whatever value an earlier call left in shared state.
                    if (xNodeSelected == "RadialHit" || xNodeSelected == "RadialExt")
                    {
                        CQBVar.KX.ParameterFlag = "L";
                    }

                    // Convert variable
                    KXFunctions.ShowFrmCV();

                    if (CQBVar.Misc.Cancel == false)
                    {
                        txtPoint7.Text = CQBVar.KX.ConVarName;
                    }
                }
                else if (xNodeSelected == "Tangent-Point-On-Level-1" || xNodeSelected == "Tangent-Point-On-Level-Ext" || 
                        xNodeSelected == "Shoulder-Point-On-Level" || xNodeSelected == "Existing-Toe-Point-On-Level")
                {
                    // These level-based styles pick the seventh value with the "X" flag.
                    CQBVar.KX.ParameterFlag = "X";
                    KXFunctions.ShowFrmCV();

                    if (CQBVar.Misc.Cancel == false)
                    {
                        txtPoint7.Text = CQBVar.KX.ConVarName;
                    }
                }
                else if (xNodeSelected.Substring(0, 4) == "Toe-" || xNodeSelected.Substring(0, 6) == "No-Toe")
                {
                        // Remove(0,4) strips the first four characters, so "Toe-XMax" gives
                        // "XMax". A No-Toe name loses "No-T" instead, so for those names only the
                        // EndsWith suffix tests can match. When no test matches, ParameterFlag is
                        // left as it was.
                        if (xNodeSelected.Remove(0,4) == "XMax" || xNodeSelected.Remove(0,4) == "XMin" || xNodeSelected.EndsWith("-X"))
                        {
                            CQBVar.KX.ParameterFlag = "X";
                        }
                        else if (xNodeSelected.Remove(0,4) == "YMax" || xNodeSelected.Remove(0,4) == "YMin" || xNodeSelected.EndsWith("-Y"))
                        {
                            CQBVar.KX.ParameterFlag = "Y";
                        }
                        else if (xNodeSelected.Remove(0,4) == "dxMax" || xNodeSelected.Remove(0,4) == "dxMin" || xNodeSelected.EndsWith("-dx"))
                        {
                            CQBVar.KX.ParameterFlag = "dx";
                        }
                        else if (xNodeSelected.Remove(0,4) == "dyMax" || xNodeSelected.Remove(0,4) == "dyMin" || xNodeSelected.EndsWith("-dy"))
                        {
                            CQBVar.KX.ParameterFlag = "dy";
                        }
                        else if (xNodeSelected.Remove(0,4) == "LMax" || xNodeSelected.Remove(0,4) == "LMin" || xNodeSelected.EndsWith("-L"))
                        {
                            CQBVar.KX.ParameterFlag = "L";
                        }

                    // Runs whether or not a flag was set above, so the variable dialog opens for
                    // every Toe- and No-Toe name that reaches this branch.
                    KXFunctions.ShowFrmCV();
                    if (CQBVar.Misc.Cancel == false)
                    {
                        txtPoint7.Text = CQBVar.KX.ConVarName;
                    }
                }
                else if (xNodeSelected == "OS-To-PLine" || xNodeSelected == "Compare-Points" || xNodeSelected == "Tangent-Point-On-Level-2" ||
                         xNodeSelected == "Multi-Ref-Points")
                {
                    // Point picker for the comparison, offset, second tangent and multi-reference
                    // styles; the chosen name arrives in CQBVar.KX.Point.
                    var frm = new frmKXExistingPoints(false);
                    frm.ShowDialog(); frm.Dispose();

                    if (CQBVar.Misc.Cancel == false)
                        txtPoint7.Text = CQBVar.KX.Point;
                }
                else if (xNodeSelected == "Int-PLines")
                {
                    // An empty box is first treated as "0", so the first click shows "1".
                    if (txtPoint7.Text == "")
                    {
                        txtPoint7.Text = "0";
                    }
                    iCnt = Convert.ToInt16(txtPoint7.Text) + 1;

                    // Counts 1 to 20 and then stops: at "20" iCnt is 21, nothing is written, and
                    // the box stays "20". Text that is not a number, or that falls outside Int16,
                    // throws and is ignored.
                    if (iCnt < 21)
                    {
                        txtPoint7.Text = Convert.ToString(iCnt);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Eighth-parameter handler; most styles cycle through word values here, and only a few
        /// open a picker.
        /// </summary>
        internal static void txtPoint8_MouseDoubleClickHandler(TreeView TVPointStyle, TextBox txtPoint8)
        {
            try
            {
                string xNodeSelected = TVPointStyle.SelectedNode.Text;

                // Cycle: empty or "Right" goes to "Any", then "Left", then "Right". Any other text
                // goes straight to "Right".
                if (xNodeSelected == "X-Sl" || xNodeSelected == "dy-Sl" || xNodeSelected == "Y-Sl")
                {
                    if (txtPoint8.Text == "" || txtPoint8.Text == "Right")
                    {
                        txtPoint8.Text = "Any";
                    }
                    else 
                    {
                        if (txtPoint8.Text == "Any")
                        {
                            txtPoint8.Text = "Left";
                        }
                        else
                        {
                            txtPoint8.Text = "Right";
                        }
                    }
                }
                else if (xNodeSelected == "dx-Sl")
                {
                    // Cycle: empty or "Any" goes to "Up", then "Down", then "Any". Unrecognised
                    // text restarts at "Up".
                    if (txtPoint8.Text == "" || txtPoint8.Text == "Any")
                    {
                        txtPoint8.Text = "Up";
                    }
                    else 
                    {
                        if (txtPoint8.Text == "Up")
                        {
                            txtPoint8.Text = "Down";
                        }
                        else 
                        {
                            if (txtPoint8.Text == "Down")
                            {
                                txtPoint8.Text = "Any";
                            }
                            else
                            {
                                txtPoint8.Text = "Up";
                            }
                        }
                    }
                }
                else if (xNodeSelected == "L-Sl" || xNodeSelected == "L-Per-Sl")
                {
                    // Six-step cycle Left, LeftUp, LeftDown, Right, RightUp, RightDown and back to
                    // Left; empty or unrecognised text starts at "Left".
                    if (txtPoint8.Text == "Left")
                    {
                        txtPoint8.Text = "LeftUp";
                    }
                    else
                    {
                        if (txtPoint8.Text == "LeftUp")
                        {
                            txtPoint8.Text = "LeftDown";
                        }
                        else
                        {
                            if (txtPoint8.Text == "LeftDown")
                            {
                                txtPoint8.Text = "Right";
                            }
                            else
                            {
                                if (txtPoint8.Text == "Right")
                                {
                                    txtPoint8.Text = "RightUp";
                                }
                                else
                                {
                                    if (txtPoint8.Text == "RightUp")
                                    {
                                        txtPoint8.Text = "RightDown";
                                    }
                                    else
                                    {
                                        if (txtPoint8.Text == "RightDown")
                                        {
                                            txtPoint8.Text = "Left";
                                        }
                                        else
                                        {
                                            txtPoint8.Text = "Left";
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                else if (xNodeSelected == "Toe")
                {
                    // Tested before the "Toe-" prefix branch, so the bare "Toe" style gets a
                    // two-way RefPoint/None toggle instead of the three-way cycle.
                    if (txtPoint8.Text == "RefPoint")
                    {
                        txtPoint8.Text = "None";
                    }
                    else
                    {
                        txtPoint8.Text = "RefPoint";
                    }
                }
                else if (xNodeSelected == "Int")
                {
                    // For Int, only an exact "1" becomes "-1"; any other text becomes "1".
                    if (txtPoint8.Text == "1")
                    {
                        txtPoint8.Text = "-1";
                    }
                    else
                    {
                        txtPoint8.Text = "1";
                    }
                }
                else if (xNodeSelected.Substring(0, 4) == "Toe-")
                {
                    // Three-way cycle RefPoint, Limit, None; empty or other text starts at
                    // "RefPoint". A name shorter than four characters that gets this far throws in
                    // Substring and is ignored.
                    if (txtPoint8.Text == "RefPoint")
                    {
                        txtPoint8.Text = "Limit";
                    }
                    else if (txtPoint8.Text == "Limit")
                    {
                        txtPoint8.Text = "None";
                    }
                    else
                    {
                        txtPoint8.Text = "RefPoint";
                    }

                }
                else if (xNodeSelected == "Min-RL-On-Level" || xNodeSelected == "Max-RL-On-Level")
                {
                    // No ParameterFlag is set here, so the variable dialog runs with whatever flag
                    // is already in shared state.
                    KXFunctions.ShowFrmCV();

                    if (CQBVar.Misc.Cancel == false)
                    {
                        txtPoint8.Text = CQBVar.KX.ConVarName;
                    }
                }
                else if (xNodeSelected == "Tangent-Point-On-Level-1" || xNodeSelected == "Tangent-Point-On-Level-Ext" ||
                           xNodeSelected == "Shoulder-Point-On-Level" || xNodeSelected == "Existing-Toe-Point-On-Level")
                {
                    // These level styles pick the eighth value with the "X" flag, just like their
                    // seventh value.
                    CQBVar.KX.ParameterFlag = "X";
                    KXFunctions.ShowFrmCV();

                    if (CQBVar.Misc.Cancel == false)
                    {
                        txtPoint8.Text = CQBVar.KX.ConVarName;
                    }
                }
                else if (xNodeSelected == "Tangent-Point-On-Level-2")
                {
                    // For the second tangent style the eighth value is a point name from the
                    // existing-points dialog.
                    var frm = new frmKXExistingPoints(false);
                    frm.ShowDialog(); frm.Dispose();

                    if (CQBVar.Misc.Cancel == false)
                        txtPoint8.Text = CQBVar.KX.Point;
                }
                else if (xNodeSelected == "Compare-Points")
                {
                    // Four-way cycle Bottom, Top, Left, Right and back to Bottom; empty or other
                    // text goes to "Bottom".
                    if (txtPoint8.Text == "Bottom")
                    {
                        txtPoint8.Text = "Top";
                    }
                    else
                    {
                        if (txtPoint8.Text == "Top")
                        {
                            txtPoint8.Text = "Left";
                        }
                        else
                        {
                            if (txtPoint8.Text == "Left")
                            {
                                txtPoint8.Text = "Right";
                            }
                            else
                            {
                                txtPoint8.Text = "Bottom";
                            }
                        }
                    }
                }
                else if (xNodeSelected == "Multi-Ref-Points")
                {
                    // Exact "First" becomes "Last"; anything else, empty included, becomes
                    // "First".
                    if (txtPoint8.Text == "First")
                    {
                        txtPoint8.Text = "Last";
                    }
                    else
                    {
                        txtPoint8.Text = "First";
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Unlike the other handlers, these are separate if statements rather than an else-if
        /// chain, so one click can pass through several of them.
        /// </summary>
        internal static void txtPoint9_MouseDoubleClickHandler(TreeView TVPointStyle, TextBox txtPoint9)
        {
            try
            {
                string xNodeSelected = TVPointStyle.SelectedNode.Text;

                // Exact "No" becomes "Yes"; anything else, empty included, becomes "No".
                if (xNodeSelected == "Toe")
                {
                    if (txtPoint9.Text == "No")
                    {
                        txtPoint9.Text = "Yes";
                    }
                    else
                    {
                        txtPoint9.Text = "No";
                    }
                }
                // Sign toggle for Int: exact "1" becomes "-1", and anything else becomes "1".
                if (xNodeSelected == "Int")
                {
                    if (txtPoint9.Text == "1")
                    {
                        txtPoint9.Text = "-1";
                    }
                    else
                    {
                        txtPoint9.Text = "1";
                    }
                }
                // Runs for every name because the earlier tests are not else-if. For three-letter
                // names such as "Toe" or "Int", Substring(0, 4) throws here after their toggle
                // above has already been applied, and the catch ends the handler.
                if ((xNodeSelected.Substring(0, 4) == "Toe-") || xNodeSelected == "X-Sl" || xNodeSelected == "Y-Sl")
                {
                    if (txtPoint9.Text == "RefPoint")
                    {
                        txtPoint9.Text = "Limit";
                    }
                    else if (txtPoint9.Text == "Limit")
                    {
                        txtPoint9.Text = "None";
                    }
                    else
                    {
                        txtPoint9.Text = "RefPoint";
                    }

                }
                // The length test keeps Substring(0, 6) from throwing. Because it is strictly
                // greater than six, only longer No-Toe names get the RefPoint/None toggle.
                if (xNodeSelected.Length > 6)
                {
                    if (xNodeSelected.Substring(0, 6) == "No-Toe")
                    {
                        if (txtPoint9.Text == "RefPoint")
                        {
                            txtPoint9.Text = "None";
                        }
                        else
                        {
                            txtPoint9.Text = "RefPoint";
                        }
                    }
                }
                // Reached only if no earlier Substring call threw; it picks the ninth value for
                // this style with the "X" flag.
                if (xNodeSelected == "Tangent-Point-On-Level-Ext")
                {
                    CQBVar.KX.ParameterFlag = "X";

                    KXFunctions.ShowFrmCV();
                    if (CQBVar.Misc.Cancel == false)
                    {
                        txtPoint9.Text = CQBVar.KX.ConVarName;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Tenth-parameter handler; only Toe- and No-Toe styles change the box, and any other style
        /// leaves it alone.
        /// </summary>
        internal static void txtPoint10_MouseDoubleClickHandler(TreeView TVPointStyle, TextBox txtPoint10)
        {
            try
            {
                string xNodeSelected = TVPointStyle.SelectedNode.Text;

                // Three-way cycle RefPoint, Limit, None, starting at "RefPoint" for empty or
                // unknown text. Names shorter than four, or than six for the next test, throw and
                // are ignored.
                if (xNodeSelected.Substring(0, 4) == "Toe-")
                {
                    if (txtPoint10.Text == "RefPoint")
                    {
                        txtPoint10.Text = "Limit";

                    }
                    else if (txtPoint10.Text == "Limit")
                    {
                        txtPoint10.Text = "None";

                    }
                    else
                    {
                        txtPoint10.Text = "RefPoint";

                    }

                }
                else if (xNodeSelected.Substring(0, 6) == "No-Toe")
                {
                    // No-Toe styles have only two states: "RefPoint" becomes "None", and anything
                    // else becomes "RefPoint".
                    if (txtPoint10.Text == "RefPoint")
                    {
                        txtPoint10.Text = "None";
                    }
                    else
                    {
                        txtPoint10.Text = "RefPoint";
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Eleventh-parameter handler; it opens the variable dialog for every style.
        /// </summary>
        internal static void txtPoint11_MouseDoubleClickHandler(TreeView TVPointStyle, TextBox txtPoint11)
        {
            try
            {
                // The value is discarded, but reading it throws when no node is selected, so the
                // dialog opens only when a style is selected.
                _ = TVPointStyle.SelectedNode.Text;

                    // No ParameterFlag is set, so the dialog uses the flag last stored in shared
                    // state.
                    KXFunctions.ShowFrmCV();

                    if (CQBVar.Misc.Cancel == false)
                    {
                        txtPoint11.Text = CQBVar.KX.ConVarName;
                    }

            }
            catch (Exception)
            {
            }
        }


        // ************************************************************************************
        // Populate dialog box from the "Build Per Line" or "Codes" (XData) - "Edit Alignments"
        // ************************************************************************************
        internal static void PopInReverse(KXBuildDef xBuildDef, TreeView TVPointStyle, TextBox txtPoint1, 
                                        TextBox txtPoint3, TextBox txtPoint4, TextBox txtPoint5, TextBox txtPoint6,
                                        TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10,
                                        TextBox txtPoint11, CheckBox CHKCondition, TextBox txtCondition)
        {
            // Any exception ends the fill quietly, so the dialog can be left partly filled.
            try
            {
                // V1 holds the point style name; it is trimmed so stray spaces around it do not
                // stop the node match.
                string xPointRef = xBuildDef.V1.Trim();

                // Only second-level nodes (the children of each root node) are searched. The break
                // leaves only the inner loop, so if two roots held a child with the same text, the
                // later one would stay selected.
                TVPointStyle.CollapseAll();
                for (int i = 0; i < TVPointStyle.Nodes.Count; i++)
                {
                    foreach (TreeNode node in TVPointStyle.Nodes[i].Nodes)
                    {
                        if (node.Text == xPointRef)
                        {
                            TVPointStyle.SelectedNode = node;
                            break;
                        }
                    }
                }

                if (xBuildDef == null)
                    return;

                // For Toe styles V4 is a level number shown as its name. Since every box write in
                // each branch comes after its Convert call, text that is not a number throws
                // before any box changes, though the node selection has already been made.
                if (xPointRef == "Toe" || xPointRef == "Toe-XMax" ||
                    xPointRef == "Toe-XMin" || xPointRef == "Toe-YMax" ||
                    xPointRef == "Toe-YMin" || xPointRef == "Toe-dxMax" ||
                    xPointRef == "Toe-dxMin" || xPointRef == "Toe-dyMax" ||
                    xPointRef == "Toe-dyMin" || xPointRef == "Toe-LMax" ||
                    xPointRef == "Toe-LMin")
                {
                    txtPoint4.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBuildDef.V4));

                    txtPoint1.Text = xBuildDef.V2;

                    txtPoint5.Text = xBuildDef.V5;
                    txtPoint6.Text = xBuildDef.V6;
                    txtPoint7.Text = xBuildDef.V7;
                }
                else if (xPointRef == "Point-On-Level" || xPointRef == "Point-On-PLine-Seq" || xPointRef == "Tangent-Point-On-Level-1" ||
                         xPointRef == "Tangent-Point-On-Level-2" || xPointRef == "Tangent-Point-On-Level-Ext" ||
                         xPointRef == "dx-On-Level" || xPointRef == "X-On-Level" ||
                         xPointRef == "Shoulder-Point-On-Level" || xPointRef == "Existing-Toe-Point-On-Level")

                {
                    // Same mapping as the Toe styles, plus V8; the shared writes below set
                    // txtPoint8 from V8 again.
                    txtPoint4.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBuildDef.V4));

                    txtPoint1.Text = xBuildDef.V2;

                    txtPoint5.Text = xBuildDef.V5;
                    txtPoint6.Text = xBuildDef.V6;
                    txtPoint7.Text = xBuildDef.V7;
                    txtPoint8.Text = xBuildDef.V8;
                }
                else if (xPointRef.Length > 6 && xPointRef.Substring(0, 6) == "No-Toe")
                {
                    // The length test keeps Substring from throwing, so only names longer than six
                    // characters that begin "No-Toe" use this mapping.
                    txtPoint4.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBuildDef.V4));

                    txtPoint1.Text = xBuildDef.V2;

                    txtPoint5.Text = xBuildDef.V5;
                    txtPoint6.Text = xBuildDef.V6;
                    txtPoint7.Text = xBuildDef.V7;
                }
                else if (xPointRef == "Min-RL-On-Level" || xPointRef == "Max-RL-On-Level")
                {
                    // V4 and V5 hold point names, and V6 holds the level number.
                    txtPoint4.Text = xBuildDef.V4;

                    txtPoint1.Text = xBuildDef.V2;

                    txtPoint5.Text = xBuildDef.V5;
                    // For these two styles it is V6, not V4, that is converted from a level number
                    // to a level name.
                    txtPoint6.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBuildDef.V6));
                    txtPoint7.Text = xBuildDef.V7;
                }
                else if (xPointRef == "Int-PLines")
                {
                    // Int-PLines stores two level numbers, in V4 and V5, and both are shown as
                    // level names.
                    txtPoint4.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBuildDef.V4));
                    txtPoint5.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBuildDef.V5));

                    txtPoint1.Text = xBuildDef.V2;

                    txtPoint6.Text = xBuildDef.V6;
                    txtPoint7.Text = xBuildDef.V7;
                }
                else if (xPointRef == "RadialHit")
                {
                    // RadialHit converts only V4, and copies V5 to V7 as they are.
                    txtPoint4.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBuildDef.V4));

                    txtPoint1.Text = xBuildDef.V2;

                    txtPoint5.Text = xBuildDef.V5;
                    txtPoint6.Text = xBuildDef.V6;
                    txtPoint7.Text = xBuildDef.V7;
                }
                else
                {
                    // Other styles copy V2 and V4 to V7 as stored, with no level-name lookup.
                    txtPoint1.Text = xBuildDef.V2;
                    txtPoint4.Text = xBuildDef.V4;
                    txtPoint5.Text = xBuildDef.V5;
                    txtPoint6.Text = xBuildDef.V6;
                    txtPoint7.Text = xBuildDef.V7;
                }

                // These fields are copied the same way for every style once the branch above has
                // completed.
                txtPoint3.Text = xBuildDef.V3;
                txtPoint8.Text = xBuildDef.V8;
                txtPoint9.Text = xBuildDef.V9;
                txtPoint10.Text = xBuildDef.V10;
                txtPoint11.Text = xBuildDef.V11;

                // The box is cleared first, so a dialog reused for another record does not keep
                // the previous record's tick.
                CHKCondition.Checked = false;

                // "-" means no condition. txtCondition is written only when a condition exists,
                // and otherwise keeps its current text.
                if (xBuildDef.xCondition != "-")
                {
                    CHKCondition.Checked = true;
                    txtCondition.Text = xBuildDef.xCondition;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
