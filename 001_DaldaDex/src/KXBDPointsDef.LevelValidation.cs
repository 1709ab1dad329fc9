/*
 * Validates and normalises the eleven text boxes of a point-definition row, with one static method
 * per level-based point type, each returning true when the row can be kept. Each method first
 * rejects the row when a required level, build point or numeric value is missing, then coerces
 * optional choices to defaults and replaces the level name in its box with the level's number as
 * text. A numeric field passes if it names an existing parameter or parses as a double. Every
 * method except Validation_ToeLMin and Validation_NoToe also overwrites a fixed set of boxes with
 * "0". The level number is kept in the shared static fields mLineNo1 and mLineName1, or mLineNo2
 * and mLineName2 for the RL methods, so those fields reflect the last call that got that far; any
 * exception is caught and reported as false.
 */
using DrareRel;
using DaldaDex;

using System;
using System.Windows.Forms;

namespace DaldaDex
{
    internal partial class KXBDPointsDef
    {
        /// <summary>
        /// Validates a row with a build point in box 3 and a level name in box 4, both of which
        /// must exist. The direction in box 5, the limit types in boxes 9 and 10 and the value in
        /// box 11 are coerced to defaults instead of rejecting the row. Box 8 is neither checked
        /// nor changed.
        /// </summary>
        private static bool Validation_ToeLMin(
            System.Windows.Forms.TextBox txtPoint1,
            System.Windows.Forms.TextBox txtPoint2,
            System.Windows.Forms.TextBox txtPoint3,
            System.Windows.Forms.TextBox txtPoint4,
            System.Windows.Forms.TextBox txtPoint5,
            System.Windows.Forms.TextBox txtPoint6,
            System.Windows.Forms.TextBox txtPoint7,
            System.Windows.Forms.TextBox txtPoint8,
            System.Windows.Forms.TextBox txtPoint9,
            System.Windows.Forms.TextBox txtPoint10,
            System.Windows.Forms.TextBox txtPoint11
            )
        {
            try
            {
                // A missing build point rejects the row before any box has been changed.
                if (!KXBuildDefs.PointExists(txtPoint3.Text, false))
                    return false;
                if (KXLevels.NameExists(txtPoint4.Text))
                {
                    // On success box 4 ends up holding the level number rather than its name. This
                    // rewrite happens before the numeric checks below, so a later false result
                    // still leaves box 4 changed.
                    mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                    mLineName1 = Convert.ToString(mLineNo1);
                    txtPoint4.Text = mLineName1;
                }
                else
                    return false;
                // Only the six exact, case-sensitive direction words are kept; anything else
                // becomes "Left", so "left" or an empty box both turn into "Left".
                if (
                    txtPoint5.Text != "Left" &&
                    txtPoint5.Text != "Right" &&
                    txtPoint5.Text != "LeftUp" &&
                    txtPoint5.Text != "LeftDown" &&
                    txtPoint5.Text != "RightUp" &&
                    txtPoint5.Text != "RightDown"
                    )
                    txtPoint5.Text = "Left";
                // tstVal only receives the parse result. Each value field passes if it is an
                // existing parameter name, otherwise it must parse as a double under the current
                // culture or the row is rejected. For example "2.5" passes, and "abc" passes only
                // if a parameter of that name exists.
                double tstVal;
                if (!KXParameters.Exists(txtPoint6.Text))
                {
                    if (!double.TryParse(txtPoint6.Text, out tstVal))
                        return false;
                }
                if (!KXParameters.Exists(txtPoint7.Text))
                {
                    if (!double.TryParse(txtPoint7.Text, out tstVal))
                        return false;
                }
                // Box 9 accepts only RefPoint, Limit or None; any other text, including an empty
                // box, becomes Limit.
                if (
                    txtPoint9.Text != "RefPoint" &&
                    txtPoint9.Text != "Limit" &&
                    txtPoint9.Text != "None"
                    )
                    txtPoint9.Text = "Limit";

                // Box 10 follows the same three-word rule as box 9.
                if (
                    txtPoint10.Text != "RefPoint" &&
                    txtPoint10.Text != "Limit" &&
                    txtPoint10.Text != "None"
                    )
                    txtPoint10.Text = "Limit";

                // Box 11 never rejects the row: text that IsParameterOrValue does not accept is
                // replaced by "1".
                if (!KXParameters.IsParameterOrValue(txtPoint11.Text))
                    txtPoint11.Text = "1";
                // Reaching here means the point, level and both values resolved, and every coerced
                // box now holds an accepted word or its default.
                return true;
            }
            catch (Exception exc)
            {
                // Any exception from the lookups or from the text boxes ends validation with
                // false, even after some boxes were already rewritten.
                return false;
            }
        }

        /// <summary>
        /// Applies the same checks as Validation_ToeLMin to boxes 3 to 7, but box 9 is not examined
        /// and box 11 is checked in the opposite order, number first and parameter name second.
        /// </summary>
        private static bool Validation_NoToe(
            TextBox txtPoint1,
            TextBox txtPoint2,
            TextBox txtPoint3,
            System.Windows.Forms.TextBox txtPoint4,
            System.Windows.Forms.TextBox txtPoint5,
            System.Windows.Forms.TextBox txtPoint6,
            System.Windows.Forms.TextBox txtPoint7,
            System.Windows.Forms.TextBox txtPoint8,
            System.Windows.Forms.TextBox txtPoint9,
            System.Windows.Forms.TextBox txtPoint10,
            System.Windows.Forms.TextBox txtPoint11
            )
        {
            try
            {
                if (!KXBuildDefs.PointExists(txtPoint3.Text, 
                    false))
                    return false;
                // As in Validation_ToeLMin, box 4 is rewritten to the level number before boxes 6
                // and 7 are checked.
                if (KXLevels.NameExists(txtPoint4.Text))
                {
                    mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                    mLineName1 = Convert.ToString(mLineNo1);
                    txtPoint4.Text = mLineName1;
                }
                else
                    return false;
                if (
                    txtPoint5.Text != "Left" &&
                    txtPoint5.Text != "Right" &&
                    txtPoint5.Text != "LeftUp" &&
                    txtPoint5.Text != "LeftDown" &&
                    txtPoint5.Text != "RightUp" &&
                    txtPoint5.Text != "RightDown"
                    )
                    txtPoint5.Text = "Left";
                double tstVal;
                // Boxes 6 and 7 use the same parameter-or-number rule, and either one can still
                // reject the row.
                if (!KXParameters.Exists(txtPoint6.Text))
                {
                    if (!double.TryParse(txtPoint6.Text, out tstVal))
                        return false;
                }
                if (!KXParameters.Exists(txtPoint7.Text))
                {
                    if (!double.TryParse(txtPoint7.Text, out tstVal))
                        return false;
                }
                // Only RefPoint and None are kept unchanged; all other text becomes Limit, which
                // also leaves Limit itself as it was.
                if (
                    txtPoint10.Text != "RefPoint" &&
                    txtPoint10.Text != "None"
                    )
                    txtPoint10.Text = "Limit";
                // A number such as "0.5" is kept, a known parameter name is kept, and anything
                // else becomes "1".
                if (!double.TryParse(txtPoint11.Text, out tstVal))
                {
                    if (!KXParameters.Exists(txtPoint11.Text))
                        txtPoint11.Text = "1";
                }
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        }

        /// <summary>
        /// Handles a point on a level: box 4 must name a level and box 5 must be non-empty, while
        /// box 6 is coerced to an integer. Once the level is resolved, boxes 3 and 7 to 11 are
        /// reset to "0".
        /// </summary>
        private static bool Validation_PointOnLevel(
            TextBox txtPoint1,
            TextBox txtPoint2,
            TextBox txtPoint3,
            System.Windows.Forms.TextBox txtPoint4,
            System.Windows.Forms.TextBox txtPoint5,
            System.Windows.Forms.TextBox txtPoint6,
            System.Windows.Forms.TextBox txtPoint7,
            System.Windows.Forms.TextBox txtPoint8,
            System.Windows.Forms.TextBox txtPoint9,
            System.Windows.Forms.TextBox txtPoint10,
            System.Windows.Forms.TextBox txtPoint11
            )
        {
            try
            {
                if (!KXLevels.NameExists(txtPoint4.Text))
                    return false;
                // Only emptiness is tested, so any non-empty text in box 5 is accepted as it
                // stands.
                if (!(txtPoint5.Text != ""))
                    return false;
                int tstVal;
                // Int32.TryParse rejects decimals and names, so "2.5" or a parameter name in box 6
                // becomes "0" instead of rejecting the row.
                if (!Int32.TryParse(txtPoint6.Text, out tstVal))
                    txtPoint6.Text = "0";
                // All rejecting checks have passed by this point, so the level lookup and the
                // writes below only run for a row that will return true, barring an exception.
                mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                mLineName1 = Convert.ToString(mLineNo1);
                txtPoint4.Text = mLineName1;
                // Boxes 3 and 7 to 11 are reset to "0" whatever they held.
                txtPoint3.Text = "0";
                txtPoint7.Text = "0";
                txtPoint8.Text = "0";
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        } // End Validation_PointOnLevel


        /// <summary>
        /// Matches Validation_PointOnLevel in every step except the way the level in box 4 is
        /// confirmed.
        /// </summary>
        private static bool Validation_PointOnPLineSeq(
            TextBox txtPoint1,
            TextBox txtPoint2,
            TextBox txtPoint3,
            System.Windows.Forms.TextBox txtPoint4,
            System.Windows.Forms.TextBox txtPoint5,
            System.Windows.Forms.TextBox txtPoint6,
            System.Windows.Forms.TextBox txtPoint7,
            System.Windows.Forms.TextBox txtPoint8,
            System.Windows.Forms.TextBox txtPoint9,
            System.Windows.Forms.TextBox txtPoint10,
            System.Windows.Forms.TextBox txtPoint11
            )
        {
            try
            {
                // The level is confirmed by fetching it and testing for null. The cast to object
                // forces a reference comparison, so no == operator defined on the returned type
                // takes part.
                if ((object)KXLevels.GetByName(txtPoint4.Text) == null)
                    return false;
                if (!(txtPoint5.Text != ""))
                    return false;
                int tstVal;
                if (!Int32.TryParse(txtPoint6.Text, out tstVal))
                    txtPoint6.Text = "0";
                mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                mLineName1 = Convert.ToString(mLineNo1);
                txtPoint4.Text = mLineName1;
                txtPoint3.Text = "0";
                txtPoint7.Text = "0";
                txtPoint8.Text = "0";
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        } // End Validation_PointOnPLineSeq


        /// <summary>
        /// Handles a tangent point on a level: box 5 selects Highest or Lowest by its first letter,
        /// and boxes 6 to 8 must each be a number or a parameter name. Boxes 3 and 9 to 11 are
        /// reset to "0".
        /// </summary>
        private static bool Validation_TangentPointOnLevel(
            TextBox txtPoint1,
            TextBox txtPoint2,
            TextBox txtPoint3,
            System.Windows.Forms.TextBox txtPoint4,
            System.Windows.Forms.TextBox txtPoint5,
            System.Windows.Forms.TextBox txtPoint6,
            System.Windows.Forms.TextBox txtPoint7,
            System.Windows.Forms.TextBox txtPoint8,
            System.Windows.Forms.TextBox txtPoint9,
            System.Windows.Forms.TextBox txtPoint10,
            System.Windows.Forms.TextBox txtPoint11
            )
        {
            try
            {
                if (!KXLevels.NameExists(txtPoint4.Text))
                    return false;
                // This emptiness check must come before the Substring(0, 1) calls below, which
                // throw on an empty string.
                if (!(txtPoint5.Text != ""))
                    return false;
                double tstVal;
                if (!KXParameters.Exists(txtPoint6.Text))
                {
                    if (!double.TryParse(txtPoint6.Text, out tstVal))
                        return false;
                }
                if (!KXParameters.Exists(txtPoint7.Text))
                {
                    if (!double.TryParse(txtPoint7.Text, out tstVal))
                        return false;
                }
                // Box 8 is a third value field here, unlike the point types that reset it to "0".
                if (!KXParameters.Exists(txtPoint8.Text))
                {
                    if (!double.TryParse(txtPoint8.Text, out tstVal))
                        return false;
                }
                // Only the first character decides the choice: "high" or "h" gives Highest, "Low"
                // gives Lowest, and any other start such as "x" also gives Highest.
                if (txtPoint5.Text.Substring(0, 1) == "h"
                    || txtPoint5.Text.Substring(0, 1) == "H")
                    txtPoint5.Text = "Highest";
                else if (txtPoint5.Text.Substring(0, 1) == "l"
                    || txtPoint5.Text.Substring(0, 1) == "L")
                    txtPoint5.Text = "Lowest";
                else
                    txtPoint5.Text = "Highest";
                mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                mLineName1 = Convert.ToString(mLineNo1);
                txtPoint4.Text = mLineName1;
                txtPoint3.Text = "0";
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        } // End Validation_TangentPointOnLevel

        /// <summary>
        /// A variant of Validation_TangentPointOnLevel in which only box 6 is a value, while boxes
        /// 7 and 8 must name existing build points and keep those names. Boxes 3 and 9 to 11 are
        /// reset to "0".
        /// </summary>
        private static bool Validation_TangentPointOnLevel2(
            TextBox txtPoint1,
            TextBox txtPoint2,
            TextBox txtPoint3,
            System.Windows.Forms.TextBox txtPoint4,
            System.Windows.Forms.TextBox txtPoint5,
            System.Windows.Forms.TextBox txtPoint6,
            System.Windows.Forms.TextBox txtPoint7,
            System.Windows.Forms.TextBox txtPoint8,
            System.Windows.Forms.TextBox txtPoint9,
            System.Windows.Forms.TextBox txtPoint10,
            System.Windows.Forms.TextBox txtPoint11
            )
        {
            try
            {
                if (!KXLevels.NameExists(txtPoint4.Text))
                    return false;
                if (!(txtPoint5.Text != ""))
                    return false;
                double tstVal;
                if (!KXParameters.Exists(txtPoint6.Text))
                {
                    if (!double.TryParse(txtPoint6.Text, out tstVal))
                        return false;
                }
                // Box 5 is normalised before the point checks below, so it may already read
                // Highest or Lowest when the method returns false.
                if (txtPoint5.Text.Substring(0, 1) == "h"
                    || txtPoint5.Text.Substring(0, 1) == "H")
                    txtPoint5.Text = "Highest";
                else if (txtPoint5.Text.Substring(0, 1) == "l"
                    || txtPoint5.Text.Substring(0, 1) == "L")
                    txtPoint5.Text = "Lowest";
                else
                    txtPoint5.Text = "Highest";
                // The shared fields receive the level number before the point checks, but box 4 is
                // rewritten only after both points pass. If a point is missing, the fields hold
                // the new number while box 4 still shows the level name.
                mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                mLineName1 = Convert.ToString(mLineNo1);
                if (!KXBuildDefs.PointExists(txtPoint7.Text,
                    false))
                    return false;
                if (!KXBuildDefs.PointExists(txtPoint8.Text, 
                    false))
                    return false;
                txtPoint4.Text = mLineName1;
                txtPoint3.Text = "0";
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        } // End Validation_TangentPointOnLevel2

        /// <summary>
        /// An extended tangent variant: boxes 6 to 9 must each be a number or a parameter name, and
        /// only boxes 3, 10 and 11 are reset to "0".
        /// </summary>
        private static bool Validation_TangentPointOnLevelExt(
            TextBox txtPoint1,
            TextBox txtPoint2,
            TextBox txtPoint3,
            System.Windows.Forms.TextBox txtPoint4,
            System.Windows.Forms.TextBox txtPoint5,
            System.Windows.Forms.TextBox txtPoint6,
            System.Windows.Forms.TextBox txtPoint7,
            System.Windows.Forms.TextBox txtPoint8,
            System.Windows.Forms.TextBox txtPoint9,
            System.Windows.Forms.TextBox txtPoint10,
            System.Windows.Forms.TextBox txtPoint11
            )
        {
            try
            {
                if (!KXLevels.NameExists(txtPoint4.Text))
                    return false;
                if (!(txtPoint5.Text != ""))
                    return false;
                double tstVal;
                if (!KXParameters.Exists(txtPoint6.Text))
                {
                    if (!double.TryParse(txtPoint6.Text, out tstVal))
                        return false;
                }
                if (!KXParameters.Exists(txtPoint7.Text))
                {
                    if (!double.TryParse(txtPoint7.Text, out tstVal))
                        return false;
                }
                if (!KXParameters.Exists(txtPoint8.Text))
                {
                    if (!double.TryParse(txtPoint8.Text, out tstVal))
                        return false;
                }
                // Box 9 is a fourth value field here, so it is validated instead of being reset as
                // it is in Validation_TangentPointOnLevel.
                if (!KXParameters.Exists(txtPoint9.Text))
                {
                    if (!double.TryParse(txtPoint9.Text, out tstVal))
                        return false;
                }
                if (txtPoint5.Text.Substring(0, 1) == "h"
                    || txtPoint5.Text.Substring(0, 1) == "H")
                    txtPoint5.Text = "Highest";
                else if (txtPoint5.Text.Substring(0, 1) == "l"
                    || txtPoint5.Text.Substring(0, 1) == "L")
                    txtPoint5.Text = "Lowest";
                else
                    txtPoint5.Text = "Highest";
                mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                mLineName1 = Convert.ToString(mLineNo1);
                txtPoint4.Text = mLineName1;
                txtPoint3.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        } // End Validation_TangentPointOnLevelExt

        /// <summary>
        /// Handles a shoulder point: box 4 must name a level, box 5 holds a side, and boxes 6 to 8
        /// must each be a number or a parameter name. Boxes 3 and 9 to 11 are reset to "0".
        /// </summary>
        private static bool Validation_ShoulderPointOnLevel(
            TextBox txtPoint1,
            TextBox txtPoint2,
            TextBox txtPoint3,
            System.Windows.Forms.TextBox txtPoint4,
            System.Windows.Forms.TextBox txtPoint5,
            System.Windows.Forms.TextBox txtPoint6,
            System.Windows.Forms.TextBox txtPoint7,
            System.Windows.Forms.TextBox txtPoint8,
            System.Windows.Forms.TextBox txtPoint9,
            System.Windows.Forms.TextBox txtPoint10,
            System.Windows.Forms.TextBox txtPoint11
            )
        {
            try
            {
                if (!KXLevels.NameExists(txtPoint4.Text))
                    return false;
                // An empty side defaults to Left.
                if (txtPoint5.Text == "" && 
                    txtPoint5.Text != "Left" && 
                    txtPoint5.Text != "Right") 
                    txtPoint5.Text = "Left";
                double tstVal;
                // Box 5 has no rejecting check, so the first reason to return false after the
                // level check is a bad value in boxes 6 to 8.
                if (!KXParameters.Exists(txtPoint6.Text))
                {
                    if (!double.TryParse(txtPoint6.Text, out tstVal))
                        return false;
                }
                if (!KXParameters.Exists(txtPoint7.Text))
                {
                    if (!double.TryParse(txtPoint7.Text, out tstVal))
                        return false;
                }
                if (!KXParameters.Exists(txtPoint8.Text))
                {
                    if (!double.TryParse(txtPoint8.Text, out tstVal))
                        return false;
                }
                mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                mLineName1 = Convert.ToString(mLineNo1);
                txtPoint4.Text = mLineName1;
                txtPoint3.Text = "0";
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        } // End Validation_ShoulderPointOnLevel


        /// <summary>
        /// The checks and rewrites here match Validation_ShoulderPointOnLevel line for line, so the
        /// two methods accept and reject the same rows.
        /// </summary>
        private static bool Validation_ExistingToePointOnLevel(
            TextBox txtPoint1,
            TextBox txtPoint2,
            TextBox txtPoint3,
            System.Windows.Forms.TextBox txtPoint4,
            System.Windows.Forms.TextBox txtPoint5,
            System.Windows.Forms.TextBox txtPoint6,
            System.Windows.Forms.TextBox txtPoint7,
            System.Windows.Forms.TextBox txtPoint8,
            System.Windows.Forms.TextBox txtPoint9,
            System.Windows.Forms.TextBox txtPoint10,
            System.Windows.Forms.TextBox txtPoint11
            )
        {
            try
            {
                if (!KXLevels.NameExists(txtPoint4.Text))
                    return false;
                if (txtPoint5.Text == "" && 
                    txtPoint5.Text != "Left" &&
                    txtPoint5.Text != "Right") 
                    txtPoint5.Text = "Left";
                double tstVal;
                if (!KXParameters.Exists(txtPoint6.Text))
                {
                    if (!double.TryParse(txtPoint6.Text, out tstVal))
                        return false;
                }
                if (!KXParameters.Exists(txtPoint7.Text))
                {
                    if (!double.TryParse(txtPoint7.Text, out tstVal))
                        return false;
                }
                if (!KXParameters.Exists(txtPoint8.Text))
                {
                    if (!double.TryParse(txtPoint8.Text, out tstVal))
                        return false;
                }
                // The level is resolved only after all three values pass, so a rejected row keeps
                // its level name in box 4.
                mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                mLineName1 = Convert.ToString(mLineNo1);
                txtPoint4.Text = mLineName1;
                txtPoint3.Text = "0";
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        } // End Validation_ExistingToePointOnLevel

        /// <summary>
        /// Box 3 must name an existing build point and box 4 a level. Box 6 is a number or a
        /// parameter name and box 7 a number that defaults to "1". Box 5 is forced to Right and
        /// boxes 8 to 11 are reset to "0", while box 3 keeps its point name.
        /// </summary>
        private static bool Validation_dxOnLevel(
            TextBox txtPoint1,
            TextBox txtPoint2,
            TextBox txtPoint3,
            System.Windows.Forms.TextBox txtPoint4,
            System.Windows.Forms.TextBox txtPoint5,
            System.Windows.Forms.TextBox txtPoint6,
            System.Windows.Forms.TextBox txtPoint7,
            System.Windows.Forms.TextBox txtPoint8,
            System.Windows.Forms.TextBox txtPoint9,
            System.Windows.Forms.TextBox txtPoint10,
            System.Windows.Forms.TextBox txtPoint11
            )
        {
            try
            {
                if (!KXBuildDefs.PointExists(txtPoint3.Text, 
                    false))
                    return false;
                // The level is checked after the point, so a missing point is reported first
                // without the level being looked at.
                if (!KXLevels.NameExists(txtPoint4.Text))
                    return false;
                double tstVal;
                if (!KXParameters.Exists(txtPoint6.Text))
                {
                    if (!double.TryParse(txtPoint6.Text, out tstVal))
                        return false;
                }
                // Unlike box 6, box 7 accepts only a literal number: a parameter name or empty
                // text is replaced by "1", so "abc" becomes "1" while "2" stays.
                if (txtPoint7.Text == "" ||
                    !double.TryParse(txtPoint7.Text, out tstVal))
                    txtPoint7.Text = "1";
                mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                mLineName1 = Convert.ToString(mLineNo1);
                txtPoint4.Text = mLineName1;
                // The side is always Right for this type, whatever was entered.
                txtPoint5.Text = "Right";
                txtPoint8.Text = "0";
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        } // End Validation_dxOnLevel

        /// <summary>
        /// Here both box 5 and box 6 are values, either a number or a parameter name. Box 7 follows
        /// the same default-to-1 rule as in Validation_dxOnLevel, and boxes 3 and 8 to 11 are reset
        /// to "0".
        /// </summary>
        private static bool Validation_XOnLevel(
            TextBox txtPoint1,
            TextBox txtPoint2,
            TextBox txtPoint3,
            System.Windows.Forms.TextBox txtPoint4,
            System.Windows.Forms.TextBox txtPoint5,
            System.Windows.Forms.TextBox txtPoint6,
            System.Windows.Forms.TextBox txtPoint7,
            System.Windows.Forms.TextBox txtPoint8,
            System.Windows.Forms.TextBox txtPoint9,
            System.Windows.Forms.TextBox txtPoint10,
            System.Windows.Forms.TextBox txtPoint11
            )
        {
            try
            {
                if (!KXLevels.NameExists(txtPoint4.Text))
                    return false;
                double tstVal;
                if (!KXParameters.Exists(txtPoint5.Text))
                {
                    if (!double.TryParse(txtPoint5.Text, out tstVal))
                        return false;
                }
                if (!KXParameters.Exists(txtPoint6.Text))
                {
                    if (!double.TryParse(txtPoint6.Text, out tstVal))
                        return false;
                }
                // A parameter name is not accepted in box 7; it is replaced by "1" instead of
                // rejecting the row.
                if (txtPoint7.Text == "" ||
                    !double.TryParse(txtPoint7.Text, out tstVal))
                    txtPoint7.Text = "1";
                mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                mLineName1 = Convert.ToString(mLineNo1);
                txtPoint4.Text = mLineName1;
                txtPoint3.Text = "0";
                txtPoint8.Text = "0";
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        } // End Validation_XOnLevel

        /// <summary>
        /// Boxes 4 and 5 must both name existing build points and box 6 a level, while boxes 7 and
        /// 8 are numbers or parameter names. The level number goes into mLineNo2 and mLineName2, so
        /// mLineNo1 and mLineName1 stay as they were.
        /// </summary>
        private static bool Validation_MinRLOnLevel(
            TextBox txtPoint1,
            TextBox txtPoint2,
            TextBox txtPoint3,
            System.Windows.Forms.TextBox txtPoint4,
            System.Windows.Forms.TextBox txtPoint5,
            System.Windows.Forms.TextBox txtPoint6,
            System.Windows.Forms.TextBox txtPoint7,
            System.Windows.Forms.TextBox txtPoint8,
            System.Windows.Forms.TextBox txtPoint9,
            System.Windows.Forms.TextBox txtPoint10,
            System.Windows.Forms.TextBox txtPoint11
            )
        {
            try
            {
                if (!KXBuildDefs.PointExists(txtPoint4.Text, 
                    false))
                    return false;
                if (!KXBuildDefs.PointExists(txtPoint5.Text, 
                    false))
                    return false;
                // The level is checked only after both points, so a missing point is reported
                // first.
                if (!KXLevels.NameExists(txtPoint6.Text))
                    return false;
                double tstVal;
                if (!KXParameters.Exists(txtPoint7.Text))
                {
                    if (!double.TryParse(txtPoint7.Text, out tstVal))
                        return false;
                }
                if (!KXParameters.Exists(txtPoint8.Text))
                {
                    if (!double.TryParse(txtPoint8.Text, out tstVal))
                        return false;
                }
                // Box 6, not box 4, receives the level number, because boxes 4 and 5 keep their
                // point names.
                mLineNo2 = KXLevels.GetNoByName(txtPoint6.Text);
                mLineName2 = Convert.ToString(mLineNo2);
                txtPoint6.Text = mLineName2;
                txtPoint3.Text = "0";
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        } // End Validation_MinRLOnLevel

        /// <summary>
        /// Makes the same checks and rewrites as Validation_MinRLOnLevel and writes the level
        /// number to the same mLineNo2 and mLineName2 fields.
        /// </summary>
        private static bool Validation_MaxRLOnLevel(
            TextBox txtPoint1,
            TextBox txtPoint2,
            TextBox txtPoint3,
            System.Windows.Forms.TextBox txtPoint4,
            System.Windows.Forms.TextBox txtPoint5,
            System.Windows.Forms.TextBox txtPoint6,
            System.Windows.Forms.TextBox txtPoint7,
            System.Windows.Forms.TextBox txtPoint8,
            System.Windows.Forms.TextBox txtPoint9,
            System.Windows.Forms.TextBox txtPoint10,
            System.Windows.Forms.TextBox txtPoint11
            )
        {
            try
            {
                if (!KXBuildDefs.PointExists(txtPoint4.Text, 
                    false))
                    return false;
                if (!KXBuildDefs.PointExists(txtPoint5.Text, 
                    false))
                    return false;
                if (!KXLevels.NameExists(txtPoint6.Text))
                    return false;
                double tstVal;
                if (!KXParameters.Exists(txtPoint7.Text))
                {
                    if (!double.TryParse(txtPoint7.Text, out tstVal))
                        return false;
                }
                if (!KXParameters.Exists(txtPoint8.Text))
                {
                    if (!double.TryParse(txtPoint8.Text, out tstVal))
                        return false;
                }
                // Because this writes the same fields as Validation_MinRLOnLevel, whichever of the
                // two ran last decides what mLineNo2 and mLineName2 hold.
                mLineNo2 = KXLevels.GetNoByName(txtPoint6.Text);
                mLineName2 = Convert.ToString(mLineNo2);
                txtPoint6.Text = mLineName2;
                txtPoint3.Text = "0";
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        } // End Validation_MaxRLOnLevel
    } // End KXBDPointsDef
} // namespace DaldaDex
