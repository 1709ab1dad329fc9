/*
 * Nine static validators check and normalize the eleven text boxes of a Toe-family point
 * definition, editing the boxes in place and returning true only when every hard check passes.
 * Hard checks stop at the first failure and return false: the reference point in the third box,
 * the level name in the fourth, and the numeric-or-parameter fields. Soft checks overwrite an
 * unrecognized choice with a default such as "Left", "RefPoint", "Limit", "No" or "1".
 * Validation_Toe treats its later boxes differently, the X/Y Max/Min variants also normalize the
 * eighth box, and the dx, dy and L variants leave it alone. Once the level name is found, each
 * method stores the level number in the shared static fields mLineNo1 and mLineName1, and any
 * exception is turned into false.
 */
using System.Data.SqlClient;
using System;
using System.Windows.Forms;

namespace DaldaDex
{
    internal partial class KXBDPointsDef
    {

        /// <summary>
        /// Validates the plain Toe definition; from the seventh box on it follows its own rules
        /// rather than the RefPoint/Limit rules of the other eight validators.
        /// </summary>
        private static bool Validation_Toe(TextBox txtPoint1, TextBox txtPoint2, TextBox txtPoint3, TextBox txtPoint4,
            TextBox txtPoint5, TextBox txtPoint6, TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10, TextBox txtPoint11)
        {
            // Any exception from the lookups below is caught and reported as false, but boxes
            // already rewritten before the throw keep their new text.
            try
            {
                // The third box must name a point known to KXBuildDefs; this runs first, so an
                // unknown point fails before any box is modified.
                if (KXBuildDefs.PointExists(txtPoint3.Text, false) == false) return false;
                // The fourth box must hold an existing level name; an unknown name returns false
                // and leaves the box unchanged.
                if (KXLevels.NameExists(txtPoint4.Text))
                {
                    // The level number is kept in the class-wide static fields, so the last
                    // successful validation of any kind overwrites what earlier calls stored
                    // there.
                    mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                    mLineName1 = Convert.ToString(mLineNo1);
                    // The box now holds the number instead of the name; for example, if
                    // GetNoByName returns 2, the text becomes "2". A second call on the same boxes
                    // then tests "2" against level names, so it passes only if NameExists accepts
                    // that text.
                    txtPoint4.Text = mLineName1;
                }
                else return false;

                // The comparison is exact and case-sensitive, so "left", "Up" or an empty box all
                // become "Left" without failing validation.
                if (txtPoint5.Text != "Left" && txtPoint5.Text != "Right" && txtPoint5.Text != "LeftUp" &&
                    txtPoint5.Text != "LeftDown" && txtPoint5.Text != "RightUp" && txtPoint5.Text != "RightDown") txtPoint5.Text = "Left";

                // The sixth box may name a known parameter; only when it does not must the text
                // parse as a number, otherwise validation fails here.
                if (KXParameters.Exists(txtPoint6.Text) == false)
                {
                    double mValue2;
                    // The parsed value is discarded; only whether parsing succeeds matters.
                    // Double.TryParse uses the current culture, so "1,5" may pass as 15 or 1.5
                    // depending on the machine settings.
                    if (Double.TryParse(txtPoint6.Text, out mValue2) == false) return false;
                }
                // For the plain Toe the seventh box is overwritten with "0" whatever the user
                // typed, where the other validators require a parameter or number here.
                txtPoint7.Text = "0";
                // Only an exactly empty string fails; a box holding just spaces passes this check.
                if (txtPoint8.Text == "") return false;
                // Anything other than exactly "No" or "Yes", including "yes", is reset to "No".
                if (txtPoint9.Text != "No" && txtPoint9.Text != "Yes") txtPoint9.Text = "No";
                // The tenth box is forced to "0" unconditionally, like the seventh.
                txtPoint10.Text = "0";
                // Unlike the sixth box, a bad value here does not fail validation: text that is
                // neither a parameter nor a number is silently replaced with "1".
                if (KXParameters.Exists(txtPoint11.Text) == false)
                {
                    double mValue2;
                    if (Double.TryParse(txtPoint11.Text, out mValue2) == false) txtPoint11.Text = "1";
                }

                // Reached only when the point, level and numeric checks all passed; every soft
                // field has been normalized by now.
                return true;
            }
            catch (System.Exception)
            {
                // The exception itself is dropped, so the caller cannot tell a thrown error from
                // an ordinary failed check.
                return false;
            }
        }

        /// <summary>
        /// Validates the XMax variant; the first six boxes follow the same rules as Validation_Toe,
        /// then both the sixth and seventh boxes are hard numeric-or-parameter checks.
        /// </summary>
        private static bool Validation_ToeXMax(TextBox txtPoint1, TextBox txtPoint2, TextBox txtPoint3, TextBox txtPoint4,
            TextBox txtPoint5, TextBox txtPoint6, TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10, TextBox txtPoint11)
        {
            try
            {
                // Same point check as every other validator; failing here returns before the level
                // lookup touches the shared fields.
                if (KXBuildDefs.PointExists(txtPoint3.Text, false) == false) return false;
                if (KXLevels.NameExists(txtPoint4.Text))
                {
                    mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                    mLineName1 = Convert.ToString(mLineNo1);
                    // As in Validation_Toe, the level name is replaced by its number string, so
                    // the fourth box no longer shows the name after a successful lookup.
                    txtPoint4.Text = mLineName1;
                }
                else return false;

                if (txtPoint5.Text != "Left" && txtPoint5.Text != "Right" && txtPoint5.Text != "LeftUp" &&
                    txtPoint5.Text != "LeftDown" && txtPoint5.Text != "RightUp" && txtPoint5.Text != "RightDown") txtPoint5.Text = "Left";

                if (KXParameters.Exists(txtPoint6.Text) == false)
                {
                    double mValue2;
                    if (Double.TryParse(txtPoint6.Text, out mValue2) == false) return false;
                }
                // The seventh box is a required numeric-or-parameter value here, whereas
                // Validation_Toe overwrites it with "0".
                if (KXParameters.Exists(txtPoint7.Text) == false)
                {
                    double mValue2;
                    if (Double.TryParse(txtPoint7.Text, out mValue2) == false) return false;
                }
                // Each of the last three choice boxes accepts exactly "RefPoint", "Limit" or
                // "None"; the eighth defaults to "RefPoint", so a typo such as "limit" becomes
                // "RefPoint", not "Limit".
                if (txtPoint8.Text != "RefPoint" && txtPoint8.Text != "Limit" && txtPoint8.Text != "None") txtPoint8.Text = "RefPoint";
                // The ninth and tenth boxes fall back to "Limit" instead of "RefPoint".
                if (txtPoint9.Text != "RefPoint" && txtPoint9.Text != "Limit" && txtPoint9.Text != "None") txtPoint9.Text = "Limit";
                if (txtPoint10.Text != "RefPoint" && txtPoint10.Text != "Limit" && txtPoint10.Text != "None") txtPoint10.Text = "Limit";
                // A single IsParameterOrValue call replaces the Exists-then-TryParse pair used in
                // Validation_Toe; a rejected value becomes "1" and does not fail the validation.
                if (KXParameters.IsParameterOrValue(txtPoint11.Text) == false) txtPoint11.Text = "1";
                
                return true;
            }
            catch (System.Exception)
            {
                // Returns false for any thrown error, after any boxes already rewritten above keep
                // their changes.
                return false;
            }
        }

        /// <summary>
        /// Runs the same checks in the same order as Validation_ToeXMax, so both return the same
        /// result and make the same edits for the same box contents.
        /// </summary>
        private static bool Validation_ToeXMin(TextBox txtPoint1, TextBox txtPoint2, TextBox txtPoint3, TextBox txtPoint4,
            TextBox txtPoint5, TextBox txtPoint6, TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10, TextBox txtPoint11)
        {
            try
            {
                if (KXBuildDefs.PointExists(txtPoint3.Text, false) == false) return false;
                if (KXLevels.NameExists(txtPoint4.Text))
                {
                    mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                    mLineName1 = Convert.ToString(mLineNo1);
                    txtPoint4.Text = mLineName1;
                }
                else return false;

                if (txtPoint5.Text != "Left" && txtPoint5.Text != "Right" && txtPoint5.Text != "LeftUp" &&
                    txtPoint5.Text != "LeftDown" && txtPoint5.Text != "RightUp" && txtPoint5.Text != "RightDown") txtPoint5.Text = "Left";

                if (KXParameters.Exists(txtPoint6.Text) == false)
                {
                    double mValue2;
                    // A parse failure on the sixth box returns false before the seventh box is
                    // examined.
                    if (Double.TryParse(txtPoint6.Text, out mValue2) == false) return false;
                }
                if (KXParameters.Exists(txtPoint7.Text) == false)
                {
                    double mValue2;
                    if (Double.TryParse(txtPoint7.Text, out mValue2) == false) return false;
                }
                // Same defaults as the XMax variant: the eighth box becomes "RefPoint", the ninth
                // and tenth become "Limit".
                if (txtPoint8.Text != "RefPoint" && txtPoint8.Text != "Limit" && txtPoint8.Text != "None") txtPoint8.Text = "RefPoint";
                if (txtPoint9.Text != "RefPoint" && txtPoint9.Text != "Limit" && txtPoint9.Text != "None") txtPoint9.Text = "Limit";
                if (txtPoint10.Text != "RefPoint" && txtPoint10.Text != "Limit" && txtPoint10.Text != "None") txtPoint10.Text = "Limit";
                if (KXParameters.IsParameterOrValue(txtPoint11.Text) == false) txtPoint11.Text = "1";

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Identical in checks and defaults to the XMax and XMin validators.
        /// </summary>
        private static bool Validation_ToeYMax(TextBox txtPoint1, TextBox txtPoint2, TextBox txtPoint3, TextBox txtPoint4,
            TextBox txtPoint5, TextBox txtPoint6, TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10, TextBox txtPoint11)
        {
            try
            {
                if (KXBuildDefs.PointExists(txtPoint3.Text, false) == false) return false;
                if (KXLevels.NameExists(txtPoint4.Text))
                {
                    mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                    mLineName1 = Convert.ToString(mLineNo1);
                    txtPoint4.Text = mLineName1;
                }
                else return false;

                if (txtPoint5.Text != "Left" && txtPoint5.Text != "Right" && txtPoint5.Text != "LeftUp" &&
                    txtPoint5.Text != "LeftDown" && txtPoint5.Text != "RightUp" && txtPoint5.Text != "RightDown") txtPoint5.Text = "Left";

                if (KXParameters.Exists(txtPoint6.Text) == false)
                {
                    double mValue2;
                    if (Double.TryParse(txtPoint6.Text, out mValue2) == false) return false;
                }
                if (KXParameters.Exists(txtPoint7.Text) == false)
                {
                    double mValue2;
                    if (Double.TryParse(txtPoint7.Text, out mValue2) == false) return false;
                }
                if (txtPoint8.Text != "RefPoint" && txtPoint8.Text != "Limit" && txtPoint8.Text != "None") txtPoint8.Text = "RefPoint";
                if (txtPoint9.Text != "RefPoint" && txtPoint9.Text != "Limit" && txtPoint9.Text != "None") txtPoint9.Text = "Limit";
                if (txtPoint10.Text != "RefPoint" && txtPoint10.Text != "Limit" && txtPoint10.Text != "None") txtPoint10.Text = "Limit";
                // Falls back to "1" rather than failing, as in the other X/Y variants.
                if (KXParameters.IsParameterOrValue(txtPoint11.Text) == false) txtPoint11.Text = "1";

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Identical in checks and defaults to the XMax, XMin and YMax validators.
        /// </summary>
        private static bool Validation_ToeYMin(TextBox txtPoint1, TextBox txtPoint2, TextBox txtPoint3, TextBox txtPoint4,
            TextBox txtPoint5, TextBox txtPoint6, TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10, TextBox txtPoint11)
        {
            try
            {
                if (KXBuildDefs.PointExists(txtPoint3.Text, false) == false) return false;
                if (KXLevels.NameExists(txtPoint4.Text))
                {
                    mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                    mLineName1 = Convert.ToString(mLineNo1);
                    txtPoint4.Text = mLineName1;
                }
                else return false;

                if (txtPoint5.Text != "Left" && txtPoint5.Text != "Right" && txtPoint5.Text != "LeftUp" &&
                    txtPoint5.Text != "LeftDown" && txtPoint5.Text != "RightUp" && txtPoint5.Text != "RightDown") txtPoint5.Text = "Left";

                if (KXParameters.Exists(txtPoint6.Text) == false)
                {
                    double mValue2;
                    if (Double.TryParse(txtPoint6.Text, out mValue2) == false) return false;
                }
                if (KXParameters.Exists(txtPoint7.Text) == false)
                {
                    double mValue2;
                    if (Double.TryParse(txtPoint7.Text, out mValue2) == false) return false;
                }
                if (txtPoint8.Text != "RefPoint" && txtPoint8.Text != "Limit" && txtPoint8.Text != "None") txtPoint8.Text = "RefPoint";
                if (txtPoint9.Text != "RefPoint" && txtPoint9.Text != "Limit" && txtPoint9.Text != "None") txtPoint9.Text = "Limit";
                if (txtPoint10.Text != "RefPoint" && txtPoint10.Text != "Limit" && txtPoint10.Text != "None") txtPoint10.Text = "Limit";
                // Same soft fallback to "1" as the other variants.
                if (KXParameters.IsParameterOrValue(txtPoint11.Text) == false) txtPoint11.Text = "1";

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The dx variant runs the XMax checks except that the eighth box is never read or
        /// normalized, so whatever it holds passes through unchanged.
        /// </summary>
        private static bool Validation_ToedxMax(TextBox txtPoint1, TextBox txtPoint2, TextBox txtPoint3, TextBox txtPoint4,
            TextBox txtPoint5, TextBox txtPoint6, TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10, TextBox txtPoint11)
        {
            try
            {
                if (KXBuildDefs.PointExists(txtPoint3.Text, false) == false) return false;
                if (KXLevels.NameExists(txtPoint4.Text))
                {
                    mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                    mLineName1 = Convert.ToString(mLineNo1);
                    txtPoint4.Text = mLineName1;
                }
                else return false;

                if (txtPoint5.Text != "Left" && txtPoint5.Text != "Right" && txtPoint5.Text != "LeftUp" &&
                    txtPoint5.Text != "LeftDown" && txtPoint5.Text != "RightUp" && txtPoint5.Text != "RightDown") txtPoint5.Text = "Left";

                if (KXParameters.Exists(txtPoint6.Text) == false)
                {
                    double mValue2;
                    // The sixth and seventh boxes are both required: each must be a known
                    // parameter or parse as a number.
                    if (Double.TryParse(txtPoint6.Text, out mValue2) == false) return false;
                }
                if (KXParameters.Exists(txtPoint7.Text) == false)
                {
                    double mValue2;
                    if (Double.TryParse(txtPoint7.Text, out mValue2) == false) return false;
                }
                // Only the ninth and tenth boxes are constrained to "RefPoint", "Limit" or "None",
                // both falling back to "Limit".
                if (txtPoint9.Text != "RefPoint" && txtPoint9.Text != "Limit" && txtPoint9.Text != "None") txtPoint9.Text = "Limit";
                if (txtPoint10.Text != "RefPoint" && txtPoint10.Text != "Limit" && txtPoint10.Text != "None") txtPoint10.Text = "Limit";
                if (KXParameters.IsParameterOrValue(txtPoint11.Text) == false) txtPoint11.Text = "1";

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same checks as Validation_ToedxMax, including leaving the eighth box untouched.
        /// </summary>
        private static bool Validation_ToedxMin(TextBox txtPoint1, TextBox txtPoint2, TextBox txtPoint3, TextBox txtPoint4,
            TextBox txtPoint5, TextBox txtPoint6, TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10, TextBox txtPoint11)
        {
            try
            {
                if (KXBuildDefs.PointExists(txtPoint3.Text, false) == false) return false;
                if (KXLevels.NameExists(txtPoint4.Text))
                {
                    mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                    mLineName1 = Convert.ToString(mLineNo1);
                    txtPoint4.Text = mLineName1;
                }
                else return false;

                if (txtPoint5.Text != "Left" && txtPoint5.Text != "Right" && txtPoint5.Text != "LeftUp" &&
                    txtPoint5.Text != "LeftDown" && txtPoint5.Text != "RightUp" && txtPoint5.Text != "RightDown") txtPoint5.Text = "Left";

                if (KXParameters.Exists(txtPoint6.Text) == false)
                {
                    double mValue2;
                    if (Double.TryParse(txtPoint6.Text, out mValue2) == false) return false;
                }
                if (KXParameters.Exists(txtPoint7.Text) == false)
                {
                    double mValue2;
                    if (Double.TryParse(txtPoint7.Text, out mValue2) == false) return false;
                }
                if (txtPoint9.Text != "RefPoint" && txtPoint9.Text != "Limit" && txtPoint9.Text != "None") txtPoint9.Text = "Limit";
                if (txtPoint10.Text != "RefPoint" && txtPoint10.Text != "Limit" && txtPoint10.Text != "None") txtPoint10.Text = "Limit";
                // An unrecognized eleventh value becomes "1" and validation still succeeds.
                if (KXParameters.IsParameterOrValue(txtPoint11.Text) == false) txtPoint11.Text = "1";

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The dy variant repeats the dx checks: eighth box untouched, ninth and tenth defaulting
        /// to "Limit".
        /// </summary>
        private static bool Validation_ToedyMax(TextBox txtPoint1, TextBox txtPoint2, TextBox txtPoint3, TextBox txtPoint4,
            TextBox txtPoint5, TextBox txtPoint6, TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10, TextBox txtPoint11)
        {
            try
            {
                if (KXBuildDefs.PointExists(txtPoint3.Text, false) == false) return false;
                if (KXLevels.NameExists(txtPoint4.Text))
                {
                    mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                    mLineName1 = Convert.ToString(mLineNo1);
                    txtPoint4.Text = mLineName1;
                }
                else return false;

                if (txtPoint5.Text != "Left" && txtPoint5.Text != "Right" && txtPoint5.Text != "LeftUp" &&
                    txtPoint5.Text != "LeftDown" && txtPoint5.Text != "RightUp" && txtPoint5.Text != "RightDown") txtPoint5.Text = "Left";

                if (KXParameters.Exists(txtPoint6.Text) == false)
                {
                    double mValue2;
                    if (Double.TryParse(txtPoint6.Text, out mValue2) == false) return false;
                }
                if (KXParameters.Exists(txtPoint7.Text) == false)
                {
                    double mValue2;
                    if (Double.TryParse(txtPoint7.Text, out mValue2) == false) return false;
                }
                if (txtPoint9.Text != "RefPoint" && txtPoint9.Text != "Limit" && txtPoint9.Text != "None") txtPoint9.Text = "Limit";
                if (txtPoint10.Text != "RefPoint" && txtPoint10.Text != "Limit" && txtPoint10.Text != "None") txtPoint10.Text = "Limit";
                // Soft fallback to "1" for the eleventh box, as in all variants except
                // Validation_Toe, which checks it with Exists and TryParse instead.
                if (KXParameters.IsParameterOrValue(txtPoint11.Text) == false) txtPoint11.Text = "1";

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same checks as Validation_ToedyMax; the eighth box is not validated.
        /// </summary>
        private static bool Validation_ToedyMin(TextBox txtPoint1, TextBox txtPoint2, TextBox txtPoint3, TextBox txtPoint4,
            TextBox txtPoint5, TextBox txtPoint6, TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10, TextBox txtPoint11)
        {
            try
            {
                if (KXBuildDefs.PointExists(txtPoint3.Text, false) == false) return false;
                if (KXLevels.NameExists(txtPoint4.Text))
                {
                    mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                    mLineName1 = Convert.ToString(mLineNo1);
                    txtPoint4.Text = mLineName1;
                }
                else return false;

                if (txtPoint5.Text != "Left" && txtPoint5.Text != "Right" && txtPoint5.Text != "LeftUp" &&
                    txtPoint5.Text != "LeftDown" && txtPoint5.Text != "RightUp" && txtPoint5.Text != "RightDown") txtPoint5.Text = "Left";

                if (KXParameters.Exists(txtPoint6.Text) == false)
                {
                    double mValue2;
                    if (Double.TryParse(txtPoint6.Text, out mValue2) == false) return false;
                }
                if (KXParameters.Exists(txtPoint7.Text) == false)
                {
                    double mValue2;
                    if (Double.TryParse(txtPoint7.Text, out mValue2) == false) return false;
                }
                if (txtPoint9.Text != "RefPoint" && txtPoint9.Text != "Limit" && txtPoint9.Text != "None") txtPoint9.Text = "Limit";
                if (txtPoint10.Text != "RefPoint" && txtPoint10.Text != "Limit" && txtPoint10.Text != "None") txtPoint10.Text = "Limit";
                if (KXParameters.IsParameterOrValue(txtPoint11.Text) == false) txtPoint11.Text = "1";

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The L variant follows the dx and dy rules: hard checks on the point, level, sixth and
        /// seventh boxes, defaults for the ninth to eleventh, and no handling of the eighth.
        /// </summary>
        private static bool Validation_ToeLMax(TextBox txtPoint1, TextBox txtPoint2, TextBox txtPoint3, TextBox txtPoint4,
            TextBox txtPoint5, TextBox txtPoint6, TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10, TextBox txtPoint11)
        {
            try
            {
                if (KXBuildDefs.PointExists(txtPoint3.Text, false) == false) return false;
                if (KXLevels.NameExists(txtPoint4.Text))
                {
                    mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                    mLineName1 = Convert.ToString(mLineNo1);
                    txtPoint4.Text = mLineName1;
                }
                else return false;

                if (txtPoint5.Text != "Left" && txtPoint5.Text != "Right" && txtPoint5.Text != "LeftUp" &&
                    txtPoint5.Text != "LeftDown" && txtPoint5.Text != "RightUp" && txtPoint5.Text != "RightDown") txtPoint5.Text = "Left";

                if (KXParameters.Exists(txtPoint6.Text) == false)
                {
                    double mValue2;
                    if (Double.TryParse(txtPoint6.Text, out mValue2) == false) return false;
                }
                if (KXParameters.Exists(txtPoint7.Text) == false)
                {
                    double mValue2;
                    if (Double.TryParse(txtPoint7.Text, out mValue2) == false) return false;
                }
                if (txtPoint9.Text != "RefPoint" && txtPoint9.Text != "Limit" && txtPoint9.Text != "None") txtPoint9.Text = "Limit";
                if (txtPoint10.Text != "RefPoint" && txtPoint10.Text != "Limit" && txtPoint10.Text != "None") txtPoint10.Text = "Limit";
                // Like every variant, the eleventh box never causes a failure; at worst it is
                // reset to "1".
                if (KXParameters.IsParameterOrValue(txtPoint11.Text) == false) txtPoint11.Text = "1";

                return true;
            }
            catch (System.Exception)
            {
                // Any exception, for example from the level or parameter lookups, ends validation
                // with false.
                return false;
            }
        }

    }
}
