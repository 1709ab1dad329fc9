/*
 * Validates a point definition entered in Windows Forms controls before it is accepted.
 * xValidation checks the form-level choices: a selected type, an existing and selected command
 * group, a selected point style, and a non-empty first box. Each Validation_* method handles one
 * way of placing a point and works on the same eleven boxes, addressed by position. It checks that
 * any reference point exists through KXBuildDefs.PointExists, and that each value box holds either
 * a name known to KXParameters.Exists or a number. It then rewrites the remaining boxes in place
 * with defaults, so a call changes what the form shows.
 */
namespace DaldaDex
{
    internal partial class KXBDPointsDef
    {
        /// <summary>
        /// Runs the form-level checks in a fixed order and stops at the first one that fails,
        /// showing one message for that failure. The order decides which message the user sees, for
        /// example "Select Type" when nothing at all is chosen. Of the text boxes, only txtPoint1
        /// is read here.
        /// </summary>
        private static bool xValidation(System.Windows.Forms.TreeView TVGroupNames, System.Windows.Forms.ComboBox CmbTypes, System.Windows.Forms.TreeView TVPointStyle, System.Windows.Forms.TextBox txtPoint1, System.Windows.Forms.TextBox txtPoint2, System.Windows.Forms.TextBox txtPoint3, System.Windows.Forms.TextBox txtPoint4, System.Windows.Forms.TextBox txtPoint5, System.Windows.Forms.TextBox txtPoint6, System.Windows.Forms.TextBox txtPoint7, System.Windows.Forms.TextBox txtPoint8, System.Windows.Forms.TextBox txtPoint9, System.Windows.Forms.TextBox txtPoint10, System.Windows.Forms.TextBox txtPoint11, bool xUpdate)
        {
            try
            {
                _ = new System.Collections.ArrayList();
                // SelectedIndex is -1 when the combo box has no item chosen, including when it
                // holds no items at all.
                if (CmbTypes.SelectedIndex == -1)
                {
                    _ = System.Windows.Forms.MessageBox.Show("Select Type");
                    return false;
                }
                // Nodes.Count counts only root-level nodes, so an empty tree fails here before the
                // selected-node check runs.
                if (TVGroupNames.Nodes.Count < 1)
                {
                    _ = System.Windows.Forms.MessageBox.Show("Add Command Group");
                    return false;
                }
                // A tree that has nodes but no selection shows a separate message, so the user is
                // told to select a group rather than to add one.
                if (TVGroupNames.SelectedNode is null)
                {
                    _ = System.Windows.Forms.MessageBox.Show("Select Command Group");
                    return false;
                }
                // Both trees must have a selection before the first text box is looked at.
                if (TVPointStyle.SelectedNode is null)
                {
                    _ = System.Windows.Forms.MessageBox.Show("Select Point Def Style");
                    return false;
                }
                return txtPoint1.Text != "" ? TVGroupNames.SelectedNode is not null : false;
            }
            catch (System.Exception)
            {
                // Any exception thrown by the checks becomes a plain false, and no message is
                // shown.
                return false;
            }
        }
        /// <summary>
        /// Handles a point given by absolute X (box 4) and Y (box 5). No reference point is used,
        /// so box 3 is forced to "0", and every box after the two scale boxes is zeroed.
        /// </summary>
        private static bool Validation_XY(System.Windows.Forms.TextBox txtPoint1, System.Windows.Forms.TextBox txtPoint2, System.Windows.Forms.TextBox txtPoint3, System.Windows.Forms.TextBox txtPoint4, System.Windows.Forms.TextBox txtPoint5, System.Windows.Forms.TextBox txtPoint6, System.Windows.Forms.TextBox txtPoint7, System.Windows.Forms.TextBox txtPoint8, System.Windows.Forms.TextBox txtPoint9, System.Windows.Forms.TextBox txtPoint10, System.Windows.Forms.TextBox txtPoint11)
        {
            try
            {
                // KXParameters.Exists is checked first, so a parameter name passes without being
                // parsed as a number. Otherwise double.TryParse decides, using the current
                // culture, which means "2,5" and "2.5" may be treated differently on different
                // machines.
                if (!KXParameters.Exists(txtPoint4.Text) && !double.TryParse(txtPoint4.Text, out double _))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid X ", "CalQuan");
                    return false;
                }
                if (!KXParameters.Exists(txtPoint5.Text) && !double.TryParse(txtPoint5.Text, out double _))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid Y ", "CalQuan");
                    return false;
                }
                // This overwrite happens only after X and Y have passed. A false return from the
                // checks above leaves box 3 as the user typed it.
                txtPoint3.Text = "0";
                // Box 6 falls back to "1" when it is the literal "0", empty, or not a number. For
                // example, "abc" becomes "1" and "2.5" stays. "0.0" also stays, because only the
                // exact text "0" is compared before parsing. Unlike boxes 4 and 5, a parameter
                // name is not accepted here and is replaced by "1".
                if (txtPoint6.Text == "0" || txtPoint6.Text == "" || !double.TryParse(txtPoint6.Text, out _))
                {
                    txtPoint6.Text = "1";
                }
                if (txtPoint7.Text == "0" || txtPoint7.Text == "" || !double.TryParse(txtPoint7.Text, out _))
                {
                    txtPoint7.Text = "1";
                }
                // Boxes 8 to 11 are set to "0" whatever the user typed in them, so this mode
                // carries no direction or extra values.
                txtPoint8.Text = "0";
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Handles an offset dx (box 4) and dy (box 5) from the reference point named in box 3.
        /// Unlike the absolute mode, box 8 is left as typed, and only boxes 9 to 11 are zeroed.
        /// </summary>
        private static bool Validation_dxdy(System.Windows.Forms.TextBox txtPoint1, System.Windows.Forms.TextBox txtPoint2, System.Windows.Forms.TextBox txtPoint3, System.Windows.Forms.TextBox txtPoint4, System.Windows.Forms.TextBox txtPoint5, System.Windows.Forms.TextBox txtPoint6, System.Windows.Forms.TextBox txtPoint7, System.Windows.Forms.TextBox txtPoint8, System.Windows.Forms.TextBox txtPoint9, System.Windows.Forms.TextBox txtPoint10, System.Windows.Forms.TextBox txtPoint11)
        {
            try
            {
                // The reference point must already be defined. It is checked before the values, so
                // an unknown point is reported even when dx or dy is also invalid.
                if (!KXBuildDefs.PointExists(txtPoint3.Text, false))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid Reference Point", "CalQuan");
                    return false;
                }
                if (!KXParameters.Exists(txtPoint4.Text) && !double.TryParse(txtPoint4.Text, out double _))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid dx ", "CalQuan");
                    return false;
                }
                if (!KXParameters.Exists(txtPoint5.Text) && !double.TryParse(txtPoint5.Text, out double _))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid dy ", "CalQuan");
                    return false;
                }
                // Uses the same fallback for boxes 6 and 7 as the other modes: the literal "0",
                // empty text, or a non-number becomes "1".
                if (txtPoint6.Text == "0" || txtPoint6.Text == "" || !double.TryParse(txtPoint6.Text, out _))
                {
                    txtPoint6.Text = "1";
                }
                if (txtPoint7.Text == "0" || txtPoint7.Text == "" || !double.TryParse(txtPoint7.Text, out _))
                {
                    txtPoint7.Text = "1";
                }
                // Box 8 is not cleared in this mode, so whatever it held passes through unchanged.
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Handles dx in box 4 and an absolute Y in box 5, both taken relative to the reference
        /// point in box 3. The checks match the dx/dy mode, but box 8 is also zeroed.
        /// </summary>
        private static bool Validation_dxY(System.Windows.Forms.TextBox txtPoint1, System.Windows.Forms.TextBox txtPoint2, System.Windows.Forms.TextBox txtPoint3, System.Windows.Forms.TextBox txtPoint4, System.Windows.Forms.TextBox txtPoint5, System.Windows.Forms.TextBox txtPoint6, System.Windows.Forms.TextBox txtPoint7, System.Windows.Forms.TextBox txtPoint8, System.Windows.Forms.TextBox txtPoint9, System.Windows.Forms.TextBox txtPoint10, System.Windows.Forms.TextBox txtPoint11)
        {
            try
            {
                if (!KXBuildDefs.PointExists(txtPoint3.Text, false))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid Reference Point", "CalQuan");
                    return false;
                }
                if (!KXParameters.Exists(txtPoint4.Text) && !double.TryParse(txtPoint4.Text, out double _))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid dx", "CalQuan");
                    return false;
                }
                if (!KXParameters.Exists(txtPoint5.Text) && !double.TryParse(txtPoint5.Text, out double _))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid Y", "CalQuan");
                    return false;
                }
                if (txtPoint6.Text == "0" || txtPoint6.Text == "" || !double.TryParse(txtPoint6.Text, out _))
                {
                    txtPoint6.Text = "1";
                }
                if (txtPoint7.Text == "0" || txtPoint7.Text == "" || !double.TryParse(txtPoint7.Text, out _))
                {
                    txtPoint7.Text = "1";
                }
                // All four trailing boxes are cleared, so nothing typed in them survives a
                // successful check.
                txtPoint8.Text = "0";
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Handles an absolute X in box 4 and dy in box 5 from the reference point in box 3. Apart
        /// from the message texts, the checks and rewrites are the same as in the dx/Y mode.
        /// </summary>
        private static bool Validation_Xdy(System.Windows.Forms.TextBox txtPoint1, System.Windows.Forms.TextBox txtPoint2, System.Windows.Forms.TextBox txtPoint3, System.Windows.Forms.TextBox txtPoint4, System.Windows.Forms.TextBox txtPoint5, System.Windows.Forms.TextBox txtPoint6, System.Windows.Forms.TextBox txtPoint7, System.Windows.Forms.TextBox txtPoint8, System.Windows.Forms.TextBox txtPoint9, System.Windows.Forms.TextBox txtPoint10, System.Windows.Forms.TextBox txtPoint11)
        {
            try
            {
                if (!KXBuildDefs.PointExists(txtPoint3.Text, false))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid Reference Point", "CalQuan");
                    return false;
                }
                if (!KXParameters.Exists(txtPoint4.Text) && !double.TryParse(txtPoint4.Text, out double _))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid X ", "CalQuan");
                    return false;
                }
                if (!KXParameters.Exists(txtPoint5.Text) && !double.TryParse(txtPoint5.Text, out double _))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid dy", "CalQuan");
                    return false;
                }
                if (txtPoint6.Text == "0" || txtPoint6.Text == "" || !double.TryParse(txtPoint6.Text, out _))
                {
                    txtPoint6.Text = "1";
                }
                if (txtPoint7.Text == "0" || txtPoint7.Text == "" || !double.TryParse(txtPoint7.Text, out _))
                {
                    txtPoint7.Text = "1";
                }
                txtPoint8.Text = "0";
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Handles dx in box 4 and a slope in box 5 from the reference point in box 3. Box 8
        /// carries a vertical direction word.
        /// </summary>
        private static bool Validation_dxSl(System.Windows.Forms.TextBox txtPoint1, System.Windows.Forms.TextBox txtPoint2, System.Windows.Forms.TextBox txtPoint3, System.Windows.Forms.TextBox txtPoint4, System.Windows.Forms.TextBox txtPoint5, System.Windows.Forms.TextBox txtPoint6, System.Windows.Forms.TextBox txtPoint7, System.Windows.Forms.TextBox txtPoint8, System.Windows.Forms.TextBox txtPoint9, System.Windows.Forms.TextBox txtPoint10, System.Windows.Forms.TextBox txtPoint11)
        {
            try
            {
                if (!KXBuildDefs.PointExists(txtPoint3.Text, false))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid Reference Point", "CalQuan");
                    return false;
                }
                if (!KXParameters.Exists(txtPoint4.Text) && !double.TryParse(txtPoint4.Text, out double _))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid dx", "CalQuan");
                    return false;
                }
                if (!KXParameters.Exists(txtPoint5.Text) && !double.TryParse(txtPoint5.Text, out double _))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid Sl", "CalQuan");
                    return false;
                }
                if (txtPoint6.Text == "0" || txtPoint6.Text == "" || !double.TryParse(txtPoint6.Text, out _))
                {
                    txtPoint6.Text = "1";
                }
                if (txtPoint7.Text == "0" || txtPoint7.Text == "" || !double.TryParse(txtPoint7.Text, out _))
                {
                    txtPoint7.Text = "1";
                }
                // The comparison is case-sensitive: "Up", "Down" and "Any" are kept, while "up",
                // "" or any other text becomes "Any".
                if (txtPoint8.Text != "Up" && txtPoint8.Text != "Down" && txtPoint8.Text != "Any")
                {
                    txtPoint8.Text = "Any";
                }

                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Handles dy in box 4 and a slope in box 5 from the reference point in box 3. Box 8
        /// carries a horizontal direction word.
        /// </summary>
        private static bool Validation_dySl(System.Windows.Forms.TextBox txtPoint1, System.Windows.Forms.TextBox txtPoint2, System.Windows.Forms.TextBox txtPoint3, System.Windows.Forms.TextBox txtPoint4, System.Windows.Forms.TextBox txtPoint5, System.Windows.Forms.TextBox txtPoint6, System.Windows.Forms.TextBox txtPoint7, System.Windows.Forms.TextBox txtPoint8, System.Windows.Forms.TextBox txtPoint9, System.Windows.Forms.TextBox txtPoint10, System.Windows.Forms.TextBox txtPoint11)
        {
            try
            {
                if (!KXBuildDefs.PointExists(txtPoint3.Text, false))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid Reference Point", "CalQuan");
                    return false;
                }
                if (!KXParameters.Exists(txtPoint4.Text) && !double.TryParse(txtPoint4.Text, out double _))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid dy", "CalQuan");
                    return false;
                }
                if (!KXParameters.Exists(txtPoint5.Text) && !double.TryParse(txtPoint5.Text, out double _))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid Sl", "CalQuan");
                    return false;
                }
                if (txtPoint6.Text == "0" || txtPoint6.Text == "" || !double.TryParse(txtPoint6.Text, out _))
                {
                    txtPoint6.Text = "1";
                }
                if (txtPoint7.Text == "0" || txtPoint7.Text == "" || !double.TryParse(txtPoint7.Text, out _))
                {
                    txtPoint7.Text = "1";
                }
                // Only "Left", "Right" and "Any" are kept, matched exactly. Anything else becomes
                // "Any".
                if (txtPoint8.Text != "Left" && txtPoint8.Text != "Right" && txtPoint8.Text != "Any")
                {
                    txtPoint8.Text = "Any";
                }

                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Handles an X value in box 4 and a slope in box 5 from the reference point in box 3. Box
        /// 9 must be supplied, and box 8 holds a horizontal direction.
        /// </summary>
        private static bool Validation_XSl(System.Windows.Forms.TextBox txtPoint1, System.Windows.Forms.TextBox txtPoint2, System.Windows.Forms.TextBox txtPoint3, System.Windows.Forms.TextBox txtPoint4, System.Windows.Forms.TextBox txtPoint5, System.Windows.Forms.TextBox txtPoint6, System.Windows.Forms.TextBox txtPoint7, System.Windows.Forms.TextBox txtPoint8, System.Windows.Forms.TextBox txtPoint9, System.Windows.Forms.TextBox txtPoint10, System.Windows.Forms.TextBox txtPoint11)
        {
            try
            {
                if (!KXBuildDefs.PointExists(txtPoint3.Text, false))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid Reference Point", "CalQuan");
                    return false;
                }
                if (!KXParameters.Exists(txtPoint4.Text) && !double.TryParse(txtPoint4.Text, out double _))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid X", "CalQuan");
                    return false;
                }
                if (!KXParameters.Exists(txtPoint5.Text) && !double.TryParse(txtPoint5.Text, out double _))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid Sl", "CalQuan");
                    return false;
                }
                if (txtPoint6.Text == "0" || txtPoint6.Text == "" || !double.TryParse(txtPoint6.Text, out _))
                {
                    txtPoint6.Text = "1";
                }
                if (txtPoint7.Text == "0" || txtPoint7.Text == "" || !double.TryParse(txtPoint7.Text, out _))
                {
                    txtPoint7.Text = "1";
                }

                // An empty box 9 fails silently, with no message. By this point boxes 6 and 7 may
                // already have been rewritten, so a false return can still leave those edits on
                // the form. Non-empty text in box 9 is kept as typed and is not parsed.
                if (txtPoint9.Text == "") { return false; }
                // Only "Left" and "Right" are kept. Any other text, including "Any" itself, is
                // written as "Any".
                if (txtPoint8.Text != "Left" && txtPoint8.Text != "Right")
                {
                    txtPoint8.Text = "Any";
                }

                // Box 9 is not touched here because it holds the required value checked above.
                // Only boxes 10 and 11 are cleared.
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Handles a Y value in box 4 and a slope in box 5 from the reference point in box 3. Box 9
        /// must be supplied, as in the X/slope mode.
        /// </summary>
        private static bool Validation_YSl(System.Windows.Forms.TextBox txtPoint1, System.Windows.Forms.TextBox txtPoint2, System.Windows.Forms.TextBox txtPoint3, System.Windows.Forms.TextBox txtPoint4, System.Windows.Forms.TextBox txtPoint5, System.Windows.Forms.TextBox txtPoint6, System.Windows.Forms.TextBox txtPoint7, System.Windows.Forms.TextBox txtPoint8, System.Windows.Forms.TextBox txtPoint9, System.Windows.Forms.TextBox txtPoint10, System.Windows.Forms.TextBox txtPoint11)
        {
            try
            {
                if (!KXBuildDefs.PointExists(txtPoint3.Text, false))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid Reference Point", "CalQuan");
                    return false;
                }
                if (!KXParameters.Exists(txtPoint4.Text) && !double.TryParse(txtPoint4.Text, out double _))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid Y", "CalQuan");
                    return false;
                }
                if (!KXParameters.Exists(txtPoint5.Text) && !double.TryParse(txtPoint5.Text, out double _))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid Sl", "CalQuan");
                    return false;
                }
                if (txtPoint6.Text == "0" || txtPoint6.Text == "" || !double.TryParse(txtPoint6.Text, out _))
                {
                    txtPoint6.Text = "1";
                }
                if (txtPoint7.Text == "0" || txtPoint7.Text == "" || !double.TryParse(txtPoint7.Text, out _))
                {
                    txtPoint7.Text = "1";
                }

                // The empty box 9 returns false without a message, after the scale boxes have
                // already been normalised.
                if (txtPoint9.Text == "") { return false; }
                // Here "Any" is accepted, but unrecognised text defaults to "Left" rather than
                // "Any". For example, "left" in lower case becomes "Left".
                if (txtPoint8.Text != "Left" && txtPoint8.Text != "Right" && txtPoint8.Text != "Any")
                {
                    txtPoint8.Text = "Left";
                }

                txtPoint10.Text = "0";
                txtPoint11.Text = "0";
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Handles a length in box 4 and a slope in box 5 from the reference point in box 3. Box 8
        /// must name one of six directions.
        /// </summary>
        private static bool Validation_LSl(System.Windows.Forms.TextBox txtPoint1, System.Windows.Forms.TextBox txtPoint2, System.Windows.Forms.TextBox txtPoint3, System.Windows.Forms.TextBox txtPoint4, System.Windows.Forms.TextBox txtPoint5, System.Windows.Forms.TextBox txtPoint6, System.Windows.Forms.TextBox txtPoint7, System.Windows.Forms.TextBox txtPoint8, System.Windows.Forms.TextBox txtPoint9, System.Windows.Forms.TextBox txtPoint10, System.Windows.Forms.TextBox txtPoint11)
        {
            try
            {
                if (!KXBuildDefs.PointExists(txtPoint3.Text, false))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid Reference Point", "CalQuan");
                    return false;
                }
                if (!KXParameters.Exists(txtPoint4.Text) && !double.TryParse(txtPoint4.Text, out double _))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid L", "CalQuan");
                    return false;
                }
                if (!KXParameters.Exists(txtPoint5.Text) && !double.TryParse(txtPoint5.Text, out double _))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid Sl", "CalQuan");
                    return false;
                }
                if (txtPoint6.Text == "0" || txtPoint6.Text == "" || !double.TryParse(txtPoint6.Text, out _))
                {
                    txtPoint6.Text = "1";
                }
                if (txtPoint7.Text == "0" || txtPoint7.Text == "" || !double.TryParse(txtPoint7.Text, out _))
                {
                    txtPoint7.Text = "1";
                }

                // An empty direction is rejected, with no message, before the default below can
                // apply. So "" fails, while "xyz" is rewritten and passes.
                if (txtPoint8.Text == "") { return false; }
                // The six accepted words are matched case-sensitively. Any other non-empty text
                // becomes "Right".
                if (txtPoint8.Text != "Left" && txtPoint8.Text != "Right" && txtPoint8.Text != "LeftUp" && txtPoint8.Text != "LeftDown" && txtPoint8.Text != "RightUp" && txtPoint8.Text != "RightDown")
                {
                    txtPoint8.Text = "Right";
                }

                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Handles a length in box 4 and a per-slope value in box 5 from the reference point in box
        /// 3. The direction rules for box 8 are the same as in the length/slope mode.
        /// </summary>
        private static bool Validation_LPerSl(System.Windows.Forms.TextBox txtPoint1, System.Windows.Forms.TextBox txtPoint2, System.Windows.Forms.TextBox txtPoint3, System.Windows.Forms.TextBox txtPoint4, System.Windows.Forms.TextBox txtPoint5, System.Windows.Forms.TextBox txtPoint6, System.Windows.Forms.TextBox txtPoint7, System.Windows.Forms.TextBox txtPoint8, System.Windows.Forms.TextBox txtPoint9, System.Windows.Forms.TextBox txtPoint10, System.Windows.Forms.TextBox txtPoint11)
        {
            try
            {
                if (!KXBuildDefs.PointExists(txtPoint3.Text, false))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid Reference Point", "CalQuan");
                    return false;
                }
                if (!KXParameters.Exists(txtPoint4.Text) && !double.TryParse(txtPoint4.Text, out double _))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid L", "CalQuan");
                    return false;
                }
                if (!KXParameters.Exists(txtPoint5.Text) && !double.TryParse(txtPoint5.Text, out double _))
                {
                    _ = System.Windows.Forms.MessageBox.Show("InValid Per-Sl", "CalQuan");
                    return false;
                }
                if (txtPoint6.Text == "0" || txtPoint6.Text == "" || !double.TryParse(txtPoint6.Text, out _))
                {
                    txtPoint6.Text = "1";
                }
                if (txtPoint7.Text == "0" || txtPoint7.Text == "" || !double.TryParse(txtPoint7.Text, out _))
                {
                    txtPoint7.Text = "1";
                }

                // The same rule applies: an empty box 8 returns false with no message, and other
                // unknown text is replaced by "Right" below.
                if (txtPoint8.Text == "") { return false; }
                if (txtPoint8.Text != "Left" && txtPoint8.Text != "Right" && txtPoint8.Text != "LeftUp" && txtPoint8.Text != "LeftDown" && txtPoint8.Text != "RightUp" && txtPoint8.Text != "RightDown")
                {
                    txtPoint8.Text = "Right";
                }

                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Handles a point defined from two reference points, in boxes 4 and 6, each followed by a
        /// value in box 5 and box 7. Every failure here returns false without any message.
        /// </summary>
        private static bool Validation_Int(System.Windows.Forms.TextBox txtPoint1, System.Windows.Forms.TextBox txtPoint2, System.Windows.Forms.TextBox txtPoint3, System.Windows.Forms.TextBox txtPoint4, System.Windows.Forms.TextBox txtPoint5, System.Windows.Forms.TextBox txtPoint6, System.Windows.Forms.TextBox txtPoint7, System.Windows.Forms.TextBox txtPoint8, System.Windows.Forms.TextBox txtPoint9, System.Windows.Forms.TextBox txtPoint10, System.Windows.Forms.TextBox txtPoint11)
        {
            try
            {
                if (!KXBuildDefs.PointExists(txtPoint4.Text, false))
                {
                    return false;
                }

                // Box 5 passes if it is a parameter name, a number, or "ver" in any letter case,
                // since the text is lower-cased before the comparison.
                if (!KXParameters.Exists(txtPoint5.Text) && !double.TryParse(txtPoint5.Text, out double _) && txtPoint5.Text.ToLower() != "ver")
                {
                    return false;
                }

                // The second reference point is checked only after the first point and its value
                // have passed.
                if (!KXBuildDefs.PointExists(txtPoint6.Text, false))
                {
                    return false;
                }

                if (!KXParameters.Exists(txtPoint7.Text) && !double.TryParse(txtPoint7.Text, out double _) && txtPoint7.Text.ToLower() != "ver")
                {
                    return false;
                }

                // Boxes 8 and 9 fall back to "1" only when they are neither a parameter name nor a
                // number. Unlike the scale checks in the other modes, "0" and parameter names are
                // kept here.
                if (!KXParameters.Exists(txtPoint8.Text) && !double.TryParse(txtPoint8.Text, out _))
                {
                    txtPoint8.Text = "1";
                }

                if (!KXParameters.Exists(txtPoint9.Text) && !double.TryParse(txtPoint9.Text, out _))
                {
                    txtPoint9.Text = "1";
                }

                // Box 3 is not read in this mode and is set to "0" only after every check has
                // passed, together with boxes 10 and 11.
                txtPoint3.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";
                return true;
            }
            catch (System.Exception)
            {
                // As in every method here, an exception from any check or assignment ends in false
                // rather than propagating to the caller.
                return false;
            }
        }
    }
}
