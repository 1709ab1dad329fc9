/*
 * Sets up a point-definition form for the point style selected in a tree view. ShowControls first
 * blanks the entry boxes, then reads the selected node's text and matches it against a chain of
 * exact string tests. Each match calls PopPointLabels, which shows or hides the labels of input
 * slots 3 to 11, enables or disables their text boxes, and gives each label its caption. Some
 * branches then write default entries into particular boxes, and some call xPopMessage to append
 * thirteen lines of help text to a list box. The methods share no fields; all state passes through
 * the control arguments, and any exception inside ShowControls is swallowed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex
{
    partial class KXBDPointsDef
    {
        /// <summary>
        /// Resets and relabels the point form for the style named by the selected tree node. Slot 1
        /// is only recaptioned and blanked here. Slots 3 to 11 are driven per style. The condition
        /// check box and its text are reset once and never touched by a style branch.
        /// </summary>
        internal static void ShowControls(TreeView TVPointStyle, Label lblPoint1, Label lblPoint3, Label lblPoint4, Label lblPoint5, Label lblPoint6,
                                     Label lblPoint7, Label lblPoint8, Label lblPoint9, Label lblPoint10, Label lblPoint11, TextBox txtPoint1, TextBox txtPoint3, TextBox txtPoint4, TextBox txtPoint5,
 TextBox txtPoint6, TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10, TextBox txtPoint11, CheckBox CHKCondition, TextBox txtCondition)
        {
            // The empty catch below swallows every exception. A failure after the blanking steps,
            // such as reading the text of a null SelectedNode, leaves the boxes cleared but the
            // captions and states of slots 3 to 11 as they were before the call.
            try
            {
                // These three controls are created here rather than passed in. lstMessage is the
                // list that xPopMessage appends its help entries to.
                TextBox TextBox2 = new TextBox();
                Label lblSeqNo = new Label();
                ListBox  lstMessage = new ListBox();

                // xPopMessage never clears the list, so clearing is left to the caller and done
                // here before any branch appends.
                lstMessage.Items.Clear();
                // Only the caption of slot 1 is fixed; every style keeps New Point Name for it.
                lblPoint1.Text = "New Point Name";
                lblSeqNo.Text = "Seq No";
                // Every value box is blanked before the style branches run, so a box that a style
                // gives no default starts empty. The defaults written after PopPointLabels in some
                // branches rely on coming after this blanking, or they would be wiped.
                txtPoint1.Text = "";
                TextBox2.Text = "";
                txtPoint3.Text = "";
                txtPoint4.Text = "";
                txtPoint5.Text = "";
                txtPoint6.Text = "";
                txtPoint7.Text = "";
                txtPoint8.Text = "";
                txtPoint9.Text = "";
                txtPoint10.Text = "";
                txtPoint11.Text = "";

                // No style branch below sets the condition controls, so every style begins with
                // the condition unchecked and empty.
                CHKCondition.Checked = false;
                txtCondition.Text = "";
                // The style is identified only by the node's display text, compared with exact,
                // case-sensitive equality. A text that matches no branch falls through every test,
                // so slots 3 to 11 keep their previous captions and states while their boxes stay
                // blank.
                string tx = TVPointStyle.SelectedNode.Text;
                if (tx == "X-Y")
                {
                    // The arguments are, in order: nine flags for slots 3 to 11, nine captions for
                    // the same slots, then the nine labels and the nine boxes. For X-Y, slot 3 is
                    // hidden and its box disabled, slots 4 to 7 read X, Y, mf-X and mf-Y, and
                    // slots 8 to 11 are hidden with empty captions.
                    PopPointLabels(false, true, true, true, true, false, false, false, false, "", "X", "Y", "mf-X", "mf-Y", "", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    xPopMessage(TVPointStyle, lstMessage);
                }
                else if (tx == "dx-dy")
                {
                    // The relative styles differ from X-Y by turning slot 3 on with the caption
                    // Ref Pt No, where the reference point number is entered. dx-dy, dx-Y and X-dy
                    // share one flag pattern and change only the captions of slots 4 to 7.
                    PopPointLabels(true, true, true, true, true, false, false, false, false, "Ref Pt No", "dx", "dy", "MF-dx", "MF-dy", "", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    xPopMessage(TVPointStyle, lstMessage);
                }
                else if (tx == "dx-Y")
                {
                    PopPointLabels(true, true, true, true, true, false, false, false, false, "Ref Pt No", "dx", "Y", "MF-dx", "MF-Y", "", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    xPopMessage(TVPointStyle, lstMessage);
                }
                else if (tx == "X-dy")
                {
                    PopPointLabels(true, true, true, true, true, false, false, false, false, "Ref Pt No", "X", "dy", "MF-X", "MF-dy", "", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    xPopMessage(TVPointStyle, lstMessage);
                }
                else if (tx == "dx-Sl")
                {
                    // Slope styles enable one more slot, slot 8, captioned Direction, so slots 3
                    // to 8 are active.
                    PopPointLabels(true, true, true, true, true, true, false, false, false, "Ref Pt No", "dx", "Slope", "MF-dx", "MF-Slope", "Direction", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    xPopMessage(TVPointStyle, lstMessage);
                    // The default is written after PopPointLabels. That method only sets captions,
                    // visibility and enabled state, so it leaves box text alone.
                    txtPoint8.Text = "Any";
                }
                else if (tx == "dy-Sl")
                {
                    PopPointLabels(true, true, true, true, true, true, false, false, false, "Ref Pt No", "dy", "Slope", "MF-dy", "MF-Slope", "Direction", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    xPopMessage(TVPointStyle, lstMessage);
                    txtPoint8.Text = "Any";
                }
                else if (tx == "X-Sl")
                {
                    // X-Sl and Y-Sl also enable slot 9, captioned Dir Fail, giving slots 3 to 9.
                    // Their help text from xPopMessage adds a note that no point is created when
                    // the value lies opposite the given direction.
                    PopPointLabels(true, true, true, true, true, true, true, false, false, "Ref Pt No", "X", "Slope", "MF-X", "MF-Slope", "Direction", "Dir Fail", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    xPopMessage(TVPointStyle, lstMessage);
                    txtPoint8.Text = "Any";
                    txtPoint9.Text = "RefPoint";
                }
                else if (tx == "Y-Sl")
                {
                    PopPointLabels(true, true, true, true, true, true, true, false, false, "Ref Pt No", "Y", "Slope", "MF-Y", "MF-Slope", "Direction", "Dir Fail", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    xPopMessage(TVPointStyle, lstMessage);
                    txtPoint8.Text = "Any";
                    txtPoint9.Text = "RefPoint";
                }
                else if (tx == "L-Sl")
                {
                    // L-Sl and L-Per-Sl use the slope pattern of slots 3 to 8 but default the
                    // Direction box to Left instead of Any. Of the two, only L-Sl calls
                    // xPopMessage.
                    PopPointLabels(true, true, true, true, true, true, false, false, false, "Ref Pt No", "L", "Slope", "MF-L", "MF-Slope", "Direction", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    xPopMessage(TVPointStyle, lstMessage);
                    txtPoint8.Text = "Left";
                }
                else if (tx == "L-Per-Sl")
                {
                    PopPointLabels(true, true, true, true, true, true, false, false, false, "Ref Pt No", "L", "Per-Slope", "MF-L", "MF-Per-Slope", "Direction", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    txtPoint8.Text = "Left";
                }
                else if (tx == "Int")
                {
                    // Int hides slot 3. Slots 4 to 9 take two points, two slopes, and the MF-SL-1
                    // and MF-SL-2 entries.
                    PopPointLabels(false, true, true, true, true, true, true, false, false, "", "Point-1", "Slope-1", "Point-2", "Slope-2", "MF-SL-1", "MF-SL-2", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    xPopMessage(TVPointStyle, lstMessage);
                }
                else if (tx == "Toe")
                {
                    // In Toe, slots 7 and 10 are hidden with empty captions between active slots,
                    // so the MF-Slope entry sits in slot 11 and the Create-Toe-Condition entry in
                    // slot 8.
                    PopPointLabels(true, true, true, true, false, true, true, false, true, "Ref Pt No", "Level/Line", "Direction", "Slope", "", "Create-Toe-Condition", "Ex Level If Reqd", "", "MF-Slope", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    // The Toe defaults are Left for Direction (slot 5), RefPoint for
                    // Create-Toe-Condition (slot 8), No for Ex Level If Reqd (slot 9) and 1 for
                    // MF-Slope (slot 11).
                    txtPoint5.Text = "Left";
                    txtPoint8.Text = "RefPoint";
                    txtPoint9.Text = "No";
                    txtPoint11.Text = "1";
                    xPopMessage(TVPointStyle, lstMessage);
                }
                else if (tx == "Toe-XMax" || tx == "Toe-XMin" || tx == "Toe-YMax" || tx == "Toe-YMin")
                {
                    // All nine slots are active for these four styles. tx.Substring(4) drops the
                    // four characters of the Toe- prefix, so Toe-XMax captions slot 7 as XMax and
                    // Toe-YMin as YMin. xPopMessage has no block for these names, so it adds only
                    // its fixed first entry and twelve empty ones.
                    PopPointLabels(true, true, true, true, true, true, true, true, true, "Ref Pt No", "Level/Line", "Direction", "Slope", tx.Substring(4), "Dir Fail", "Toe Fail - Condition", "Limit Fail - Condition", "MF-Slope", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    txtPoint5.Text = "Left";
                    txtPoint8.Text = "RefPoint";
                    // Both failure slots, 9 and 10, default to Limit, while the Dir Fail box in
                    // slot 8 defaults to RefPoint.
                    txtPoint9.Text = "Limit";
                    txtPoint10.Text = "Limit";
                    txtPoint11.Text = "1";
                    xPopMessage(TVPointStyle, lstMessage);
                }
                else if (tx == "Toe-dxMax" || tx == "Toe-dxMin" || tx == "Toe-dyMax" || tx == "Toe-dyMin" || tx == "Toe-LMax" || tx == "Toe-LMin")
                {
                    // These styles follow the pattern above except that slot 8 (Dir Fail) is
                    // hidden and disabled. Slot 8 gets no default, so after the earlier blanking
                    // it stays empty. Substring(4) again yields the slot 7 caption: Toe-dxMax
                    // gives dxMax and Toe-LMin gives LMin.
                    PopPointLabels(true, true, true, true, true, false, true, true, true, "Ref Pt No", "Level/Line", "Direction", "Slope", tx.Substring(4), "", "Toe Fail - Condition", "Limit Fail - Condition", "MF-Slope", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    txtPoint5.Text = "Left";
                    txtPoint9.Text = "Limit";
                    txtPoint10.Text = "Limit";
                    txtPoint11.Text = "1";
                    xPopMessage(TVPointStyle, lstMessage);
                }
                else if (tx.Length > 6 && tx.Substring(0, 6) == "No-Toe")
                {
                    // Any text longer than six characters that starts with No-Toe lands here. The
                    // length test covers both substrings: Substring(0, 6) needs six characters and
                    // Substring(7) needs seven. Substring(7) skips No-Toe plus the one character
                    // after it, so No-Toe-XMax captions slot 7 as XMax, and a seven-character text
                    // gives an empty caption. Slot 9 reads Toe Fail, and slots 9 and 10 default to
                    // RefPoint rather than Limit.
                    PopPointLabels(true, true, true, true, true, false, true, true, true, "Ref Pt No", "Level/Line", "Direction", "Slope", tx.Substring(7), "", "Toe Fail", "Limit Fail - Condition", "MF-Slope", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    txtPoint5.Text = "Left";
                    txtPoint9.Text = "RefPoint";
                    txtPoint10.Text = "RefPoint";
                    txtPoint11.Text = "1";
                    xPopMessage(TVPointStyle, lstMessage);
                }
                else if (tx == "Point-On-Level")
                {
                    // None of the branches from here to the end calls xPopMessage, so the help
                    // list stays as cleared above. Point-On-Level and Point-On-PLine-Seq use the
                    // same slots 4 to 6 (Level/Line, Style, PtNo), and both default Style to
                    // LeftToRight.
                    PopPointLabels(false, true, true, true, false, false, false, false, false, "", "Level/Line", "Style", "PtNo", "", "", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    txtPoint5.Text = "LeftToRight";
                }
                else if (tx == "Point-On-PLine-Seq")
                {
                    PopPointLabels(false, true, true, true, false, false, false, false, false, "", "Level/Line", "Style", "PtNo", "", "", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    txtPoint5.Text = "LeftToRight";
                }
                else if (tx == "Tangent-Point-On-Level-1")
                {
                    // The three tangent styles caption slot 5 as Style and default it to Highest.
                    // Level-2 differs from Level-1 only in the captions of slots 7 and 8, and the
                    // Ext style adds slot 9, captioned X-Extention.
                    PopPointLabels(false, true, true, true, true, true, false, false, false, "", "Level/Line", "Style", "Slope", "LE", "RE", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    txtPoint5.Text = "Highest";
                }
                else if (tx == "Tangent-Point-On-Level-2")
                {
                    PopPointLabels(false, true, true, true, true, true, false, false, false, "", "Level/Line", "Style", "Slope", "LE-Point", "RE-Point", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    txtPoint5.Text = "Highest";
                }
                else if (tx == "Tangent-Point-On-Level-Ext")
                {
                    PopPointLabels(false, true, true, true, true, true, true, false, false, "", "Level/Line", "Style", "Slope", "LE", "RE", "X-Extention", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    txtPoint5.Text = "Highest";
                }
                else if (tx == "Shoulder-Point-On-Level")
                {
                    // Shoulder-Point-On-Level and Existing-Toe-Point-On-Level pass identical flags
                    // and captions and write no defaults, so all their boxes stay empty.
                    PopPointLabels(false, true, true, true, true, true, false, false, false, "", "Level/Line", "Side", "Slope", "Inner Edge", "Outer Edge", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                }
                else if (tx == "Existing-Toe-Point-On-Level")
                {
                    PopPointLabels(false, true, true, true, true, true, false, false, false, "", "Level/Line", "Side", "Slope", "Inner Edge", "Outer Edge", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                }
                else if (tx == "dx-On-Level")
                {
                    // dx-On-Level turns slot 3 on but hides slot 5 with an empty caption, so its
                    // entries sit in slots 3, 4, 6 and 7.
                    PopPointLabels(true, true, false, true, true, false, false, false, false, "Ref Pt No", "Level/Line", "", "dx", "mf-dx", "", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                }
                else if (tx == "X-On-Level")
                {
                    PopPointLabels(false, true, true, true, true, false, false, false, false, "", "Level/Line", "dy", "X", "mf-X", "", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                }
                else if (tx == "Min-RL-On-Level")
                {
                    // Min-RL-On-Level passes Ref Pt No as the slot 3 caption with a false flag, so
                    // that label is hidden. Max-RL-On-Level passes an empty caption with the same
                    // flags. Both otherwise use slots 4 to 8.
                    PopPointLabels(false, true, true, true, true, true, false, false, false, "Ref Pt No", "Point-Left", "Point-Right", "Level", "Variable", "Slope", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                }
                else if (tx == "Max-RL-On-Level")
                {
                    PopPointLabels(false, true, true, true, true, true, false, false, false, "", "Point-Left", "Point-Right", "Level", "Variable", "Slope", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                }

                else if (tx == "OS-To-PLine")
                {
                    // OS-To-PLine uses slots 3 to 7, with slot 5 captioned Direction and defaulted
                    // to Up.
                    PopPointLabels(true, true, true, true, true, false, false, false, false, "Ref Pt", "Dist", "Direction", "Left Pt", "Right Pt", "", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    txtPoint5.Text = "Up";
                }
                else if (tx == "R-Theta")
                {
                    // R-Theta hides slot 6, so its active slots are 3, 4, 5 and 7: Center Pt,
                    // Radius, Angle Degrees and mf-Radius.
                    PopPointLabels(true, true, true, false, true, false, false, false, false, "Center Pt", "Radius", "Angle Degrees", "", "mf-Radius", "", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                }
                else if (tx == "Compare-Points")
                {
                    // Compare-Points and Multi-Ref-Points share the captions of slots 4 to 8. They
                    // differ only in the default written to slot 8 (Style): Bottom here, First
                    // below.
                    PopPointLabels(false, true, true, true, true, true, false, false, false, "", "Point-1", "Point-2", "Point-3", "Point-4", "Style", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    txtPoint8.Text = "Bottom";
                }
                else if (tx == "Multi-Ref-Points")
                {
                    PopPointLabels(false, true, true, true, true, true, false, false, false, "", "Point-1", "Point-2", "Point-3", "Point-4", "Style", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    txtPoint8.Text = "First";
                }
                else if (tx == "Pt-From-Other-Type")
                {
                    // Pt-From-Other-Type and ALN pass all-false flags and empty captions. This
                    // hides every label from slot 3 to 11 and disables their boxes, leaving only
                    // the controls this method does not toggle.
                    PopPointLabels(false, false, false, false, false, false, false, false, false, "", "", "", "", "", "", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                }
                else if (tx == "Int-PLines")
                {
                    // Int-PLines enables slots 4 to 6, and its default Left goes into slot 6,
                    // captioned Dir.
                    PopPointLabels(false, true, true, true, false, false, false, false, false, "", "Level-1", "Level-2", "Dir", "", "", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                    txtPoint6.Text = "Left";
                }
                else if (tx == "RadialHit")
                {
                    // RadialHit and RadialExt share the captions of slots 3, 5 and 6. RadialExt
                    // hides slot 4, so it has no Line To Hit entry, and its slot 7 reads Ext
                    // Length instead of Max Length.
                    PopPointLabels(true, true, true, true, true, false, false, false, false, "Ref Pt No", "Line To Hit", "Dir", "Center Point", "Max Length", "", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                }
                else if (tx == "RadialExt")
                {
                    PopPointLabels(true, false, true, true, true, false, false, false, false, "Ref Pt No", "", "Dir", "Center Point", "Ext Length", "", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                }
                else if (tx == "ALN")
                {
                    PopPointLabels(false, false, false, false, false, false, false, false, false, "", "", "", "", "", "", "", "", "", lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8, lblPoint9, lblPoint10, lblPoint11, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Applies one flag per slot to both controls of that slot: it sets the label's Visible and
        /// the box's Enabled. A false flag hides the caption but leaves the box's own visibility
        /// unchanged, and the box keeps its text. Captions are assigned to every label whatever its
        /// flag, so a hidden label can still carry text. Flags, captions, labels and boxes all run
        /// in slot order 3 to 11. A swapped argument moves a caption or flag to the wrong slot
        /// without any error.
        /// </summary>
        private static void PopPointLabels(bool T3, bool T4, bool T5, bool T6, bool T7, bool T8, bool T9, bool T10, bool T11, string L3, string L4, string L5, string L6, string L7, string L8, string L9, string L10, string L11, Label lblPoint3, Label lblPoint4, Label lblPoint5, Label lblPoint6, Label lblPoint7, Label lblPoint8, Label lblPoint9, Label lblPoint10, Label lblPoint11, TextBox txtPoint3, TextBox txtPoint4, TextBox txtPoint5, TextBox txtPoint6, TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10, TextBox txtPoint11)
        {
            // The flags are applied before the captions, but the two groups touch different
            // properties, so their order does not change the result.
            lblPoint3.Visible = T3;
            txtPoint3.Enabled = T3;
            lblPoint4.Visible = T4;
            txtPoint4.Enabled = T4;

            lblPoint5.Visible = T5;
            txtPoint5.Enabled = T5;
            lblPoint6.Visible = T6;
            txtPoint6.Enabled = T6;

            lblPoint7.Visible = T7;
            txtPoint7.Enabled = T7;
            lblPoint8.Visible = T8;
            txtPoint8.Enabled = T8;
            lblPoint9.Visible = T9;
            txtPoint9.Enabled = T9;
            lblPoint10.Visible = T10;
            txtPoint10.Enabled = T10;
            lblPoint11.Visible = T11;
            txtPoint11.Enabled = T11;

            lblPoint3.Text = L3;
            lblPoint4.Text = L4;
            lblPoint5.Text = L5;
            lblPoint6.Text = L6;
            lblPoint7.Text = L7;
            lblPoint8.Text = L8;
            lblPoint9.Text = L9;
            lblPoint10.Text = L10;
            lblPoint11.Text = L11;

        }

        /// <summary>
        /// Appends a block of thirteen entries to lstMessage. The first entry is always New Point
        /// Created, and the second and ninth are always empty. The style is read again from the
        /// tree's selected node rather than passed in, so this must run while the same node is
        /// selected, and a null SelectedNode throws here. The method never clears the list, so each
        /// call adds another block after any earlier one.
        /// </summary>
        internal static void xPopMessage(TreeView TVPointStyle, ListBox lstMessage)
        {
            // Every entry starts as text or an empty string, so all thirteen Add calls below run
            // even for a style with no block. Such a style yields New Point Created followed by
            // twelve empty entries.
            string l1 = "New Point Created";
            string l2 = "";
            string l3 = "";
            string l4 = "";
            string l5 = "";
            string l6 = "";
            string l7 = "";
            string l8 = "";
            string l9 = "";
            string l10 = "";
            string l11 = "";
            string l12 = "";
            string l13 = "";

            // These are separate if statements rather than else-if, but the node text can equal
            // only one literal, so at most one block runs. Each block fills only the entries it
            // needs and leaves the rest empty.
            if (TVPointStyle.SelectedNode.Text == "X-Y")
            {
                l3 = "X = Specified Value";
                l4 = "Either Numeric Or Variable";
                l6 = "Y = Specified Value";
                l7 = "Either Numeric Or Variable";
            }
            if (TVPointStyle.SelectedNode.Text == "dx-dy")
            {
                l3 = "X = Relative Horizantal Distance 'dx' From Reference";
                l4 = "dx Either Numeric Or Variable";
                l6 = "Y = Relative Vertical Distance 'dy' From Reference";
                l7 = "dy Either Numeric Or Variable";
            }
            if (TVPointStyle.SelectedNode.Text == "dx-Y")
            {
                l3 = "X = Relative Horizantal Distance 'dx' From Reference";
                l4 = "dx Either Numeric Or Variable";
                l6 = "Y = Specified Value";
                l7 = "Either Numeric Or Variable";
            }
            if (TVPointStyle.SelectedNode.Text == "X-dy")
            {
                l3 = "X = Specified Value";
                l4 = "Either Numeric Or Variable";
                l6 = "Y = Relative Vertical Distance 'dy' From Reference";
                l7 = "dy Either Numeric Or Variable";
            }
            // dx-Sl and dy-Sl place the calculated coordinate in the fifth entry. X-Sl and Y-Sl
            // below place it in the sixth and add a four-entry note about direction in entries ten
            // to thirteen.
            if (TVPointStyle.SelectedNode.Text == "dx-Sl")
            {
                l3 = "X = Relative Horizantal Distance 'dx' From Reference";
                l4 = "dx Either Numeric Or Variable";
                l5 = "Y = Calculated at the Specified Slope <Sl>";
                l6 = "Sl Either Numeric Or Variable";
                l7 = "From The Reference Point";
            }
            if (TVPointStyle.SelectedNode.Text == "dy-Sl")
            {
                l3 = "Y = Relative Vertical Distance 'dy' From Reference";
                l4 = "dy Either Numeric Or Variable";
                l5 = "X = Calculated at the Specified Slope <Sl>";
                l6 = "Sl Either Numeric Or Variable";
                l7 = "From The Reference Point";
            }
            if (TVPointStyle.SelectedNode.Text == "X-Sl")
            {
                l3 = "X = Specified Value";
                l4 = "Either Numeric Or Variable";
                l6 = "Y = Calculated at the Specified Slope <Sl>";
                l7 = "Sl Either Numeric Or Variable";
                l8 = "From The Reference Point";
                l10 = "The Direction Is also Considered";
                l11 = "If the X is on the Opposite Side";
                l12 = "Of the Direction Specified";
                l13 = "Then No Point is Created";
            }
            if (TVPointStyle.SelectedNode.Text == "Y-Sl")
            {
                l3 = "Y = Specified Value";
                l4 = "Either Numeric Or Variable";
                l6 = "X = Calculated at the Specified Slope <Sl>";
                l7 = "Sl Either Numeric Or Variable";
                l8 = "From The Reference Point";
                l10 = "The Direction Is also Considered";
                l11 = "If the Y is on the Opposite Side";
                l12 = "Of the Direction Specified";
                l13 = "Then No Point is Created";
            }
            if (TVPointStyle.SelectedNode.Text == "L-Sl")
            {
                l3 = "X and Y Are both Calculated";
                l4 = "Using Length[L] and Slope[Sl]";
            }
            if (TVPointStyle.SelectedNode.Text == "Int")
            {
                l3 = "Two Imaginary Rays are Created";
                l4 = "With Reference to Two Points and";
                l5 = "Two Corresponding Slopes";
                l6 = "a New Point is Created at the Intersection";
                l7 = "of these two Points";
            }
            // The Toe block stops at the sixth entry. The other Toe and No-Toe styles that call
            // this method have no block, so they get only the fixed first entry.
            if (TVPointStyle.SelectedNode.Text == "Toe")
            {
                l3 = "Imaginary Ray is Created";
                l4 = "From The Reference Point";
                l5 = "at Specified Slope & Direction";
                l6 = "The Point at which it hits the level";
            }
            // Empty strings are added too, so the block length stays thirteen for every style and
            // each message keeps the same position in the list.
            lstMessage.Items.Add(l1);
            lstMessage.Items.Add(l2);
            lstMessage.Items.Add(l3);
            lstMessage.Items.Add(l4);
            lstMessage.Items.Add(l5);
            lstMessage.Items.Add(l6);
            lstMessage.Items.Add(l7);
            lstMessage.Items.Add(l8);
            lstMessage.Items.Add(l9);
            lstMessage.Items.Add(l10);
            lstMessage.Items.Add(l11);
            lstMessage.Items.Add(l12);
            lstMessage.Items.Add(l13);
        }
    }
}
