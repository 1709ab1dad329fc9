/*
 * Validators for reference-point definitions, one per kind, each taking the same eleven text boxes
 * by position. Each validator first checks the boxes it reads: point names must exist in
 * KXBuildDefs, level names in KXLevels, and values must be a KXParameters name or a number. Only
 * after those checks pass does it rewrite boxes: it normalizes option words, replaces level names
 * with level numbers, and writes "0" into boxes that kind does not use. A failed check returns
 * false with the boxes unchanged, and any exception also becomes false. Boxes 1 and 2 are never
 * read or written here.
 */
using System;
using System.Windows.Forms;

namespace DaldaDex
{
    internal partial class KXBDPointsDef
    {

        private static bool Validation_OSToPLine(TextBox txtPoint1, TextBox txtPoint2, TextBox txtPoint3, TextBox txtPoint4, TextBox txtPoint5, TextBox txtPoint6, TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10, TextBox txtPoint11)
        {
            // The try covers the checks and the writes, so an exception from a lookup or an
            // assignment returns false instead of reaching the caller.
            try
            {
                // Box 3 must name an existing point; the other point checks below follow the same
                // pattern.
                if (KXBuildDefs.PointExists(txtPoint3.Text, false) == false)
                {
                    return false;
                }
                // Box 4 passes if it names an existing parameter or parses as a double, so both
                // "12.5" and a parameter name are accepted, while "abc" is rejected unless such a
                // parameter exists.
                if ((KXParameters.Exists(txtPoint4.Text) == false) && (double.TryParse(txtPoint4.Text, out _) == false))
                {
                    return false;
                }
                // An empty box 5 fails here, before any box is changed; other text is corrected
                // further down rather than rejected.
                if (txtPoint5.Text == "")
                {
                    return false;
                }
                if (KXBuildDefs.PointExists(txtPoint6.Text, false) == false)
                {
                    return false;
                }
                if (KXBuildDefs.PointExists(txtPoint7.Text, false) == false)
                {
                    return false;
                }

                // The match is exact and case-sensitive, so "Down" is kept but "down" or "Left"
                // becomes "Up".
                if ((txtPoint5.Text != "Up") && (txtPoint5.Text != "Down"))
                {
                    txtPoint5.Text = "Up";
                }

                // Boxes 8 to 11 are always overwritten with "0" for this kind, whatever they held.
                txtPoint8.Text = "0";
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        private static bool Validation_RTheta(TextBox txtPoint1, TextBox txtPoint2, TextBox txtPoint3, TextBox txtPoint4, TextBox txtPoint5, TextBox txtPoint6, TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10, TextBox txtPoint11)
        {
            try
            {
                // Box 3 is a point, and boxes 4 and 5 are each a parameter name or a number; both
                // value checks must pass.
                if (KXBuildDefs.PointExists(txtPoint3.Text, false) == false)
                {
                    return false;
                }
                if ((KXParameters.Exists(txtPoint4.Text) == false) && (double.TryParse(txtPoint4.Text, out _) == false))
                {
                    return false;
                }
                if ((KXParameters.Exists(txtPoint5.Text) == false) && (double.TryParse(txtPoint5.Text, out _) == false))
                {
                    return false;
                }

                // Only an exactly empty box 7 gets "1"; any other text, including spaces, is kept
                // as entered.
                if (txtPoint7.Text == "")
                {
                    txtPoint7.Text = "1";
                }
                // Box 6 is zeroed along with 8 to 11, leaving 3, 4, 5 and 7 as the data for this
                // kind.
                txtPoint6.Text = "0";
                txtPoint8.Text = "0";
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        private static bool Validation_ComparePoints(TextBox txtPoint1, TextBox txtPoint2, TextBox txtPoint3, TextBox txtPoint4, TextBox txtPoint5, TextBox txtPoint6, TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10, TextBox txtPoint11)
        {
            try
            {
                // Boxes 4 to 7 must all be existing points; box 3 is not a point here and is
                // zeroed below.
                if (KXBuildDefs.PointExists(txtPoint4.Text, false) == false)
                {
                    return false;
                }
                if (KXBuildDefs.PointExists(txtPoint5.Text, false) == false)
                {
                    return false;
                }
                if (KXBuildDefs.PointExists(txtPoint6.Text, false) == false)
                {
                    return false;
                }
                if (KXBuildDefs.PointExists(txtPoint7.Text, false) == false)
                {
                    return false;
                }
                if (txtPoint8.Text == "")
                {
                    return false;
                }

                // Case-sensitive as well: "top" or "Centre" becomes "Bottom", while "Top", "Left"
                // and "Right" are kept.
                if ((txtPoint8.Text != "Bottom") && (txtPoint8.Text != "Top") && (txtPoint8.Text != "Left") && (txtPoint8.Text != "Right"))
                {
                    txtPoint8.Text = "Bottom";
                }

                txtPoint3.Text = "0";
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        private static bool Validation_MultiRefPoints(TextBox txtPoint1, TextBox txtPoint2, TextBox txtPoint3, TextBox txtPoint4, TextBox txtPoint5, TextBox txtPoint6, TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10, TextBox txtPoint11)
        {
            try
            {
                // The same four point checks as the previous validator; the two kinds differ only
                // in the words allowed in box 8.
                if (KXBuildDefs.PointExists(txtPoint4.Text, false) == false)
                {
                    return false;
                }
                if (KXBuildDefs.PointExists(txtPoint5.Text, false) == false)
                {
                    return false;
                }
                if (KXBuildDefs.PointExists(txtPoint6.Text, false) == false)
                {
                    return false;
                }
                if (KXBuildDefs.PointExists(txtPoint7.Text, false) == false)
                {
                    return false;
                }
                if (txtPoint8.Text == "")
                {
                    return false;
                }

                // "First" and "Last" are kept; any other text, including "first", becomes "Last".
                if ((txtPoint8.Text != "Last") && (txtPoint8.Text != "First"))
                {
                    txtPoint8.Text = "Last";
                }

                txtPoint3.Text = "0";
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        private static bool Validation_IntPLines(TextBox txtPoint1, TextBox txtPoint2, TextBox txtPoint3, TextBox txtPoint4, TextBox txtPoint5, TextBox txtPoint6, TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10, TextBox txtPoint11)
        {
            try
            {
                // Both level names are checked before either box is rewritten, so a bad box 5
                // leaves box 4 as typed.
                if (KXLevels.NameExists(txtPoint4.Text) == false)
                {
                    return false;
                }
                if (KXLevels.NameExists(txtPoint5.Text) == false)
                {
                    return false;
                }

                // The level name is swapped for its number as text, and the number is also kept in
                // the shared static fields, which stay set after this call returns and are also
                // written by the radial-hit validator.
                mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                mLineName1 = Convert.ToString(mLineNo1);
                txtPoint4.Text = mLineName1;

                mLineNo2 = KXLevels.GetNoByName(txtPoint5.Text);
                mLineName2 = Convert.ToString(mLineNo2);
                txtPoint5.Text = mLineName2;

                if ((txtPoint6.Text == "") && (txtPoint6.Text != "Left") && (txtPoint6.Text != "Right"))
                {
                    txtPoint6.Text = "Left";
                }

                // Boxes 3 and 7 to 11 are all zeroed, leaving the two level numbers and box 6 as
                // the data.
                txtPoint7.Text = "0";
                txtPoint3.Text = "0";
                txtPoint8.Text = "0";
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        private static bool Validation_RadialHit(TextBox txtPoint1, TextBox txtPoint2, TextBox txtPoint3, TextBox txtPoint4, TextBox txtPoint5, TextBox txtPoint6, TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10, TextBox txtPoint11)
        {
            try
            {
                // Box 3 and box 6 are points, box 4 is a level name, box 7 is a parameter or
                // number, and box 5 must be non-empty.
                if (KXBuildDefs.PointExists(txtPoint3.Text, false) == false)
                {
                    return false;
                }
                if (KXLevels.NameExists(txtPoint4.Text) == false)
                {
                    return false;
                }
                if (KXBuildDefs.PointExists(txtPoint6.Text, false) == false)
                {
                    return false;
                }
                if ((KXParameters.Exists(txtPoint7.Text) == false) && (double.TryParse(txtPoint7.Text, out _) == false))
                {
                    return false;
                }
                if (txtPoint5.Text == "")
                {
                    return false;
                }

                // Field 4 is rewritten to the level number before field 5 is read. An empty
                // field 5 is rejected above, before any field is changed.
                mLineNo1 = KXLevels.GetNoByName(txtPoint4.Text);
                mLineName1 = Convert.ToString(mLineNo1);
                txtPoint4.Text = mLineName1;

                txtPoint8.Text = "0";
                // Only the first character is tested, ignoring case: "inner" or "IN" becomes "In",
                // while "Out", "up" or "x" all become "Out".
                if (txtPoint5.Text.Substring(0, 1).ToLower() == "i")
                {
                    txtPoint5.Text = "In";
                }
                else
                {
                    txtPoint5.Text = "Out";
                }

                // Box 8 was zeroed before the direction word was set, and boxes 9 to 11 are zeroed
                // here; box 3 and boxes 4 to 7 keep their data.
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        private static bool Validation_RadialExt(TextBox txtPoint1, TextBox txtPoint2, TextBox txtPoint3, TextBox txtPoint4, TextBox txtPoint5, TextBox txtPoint6, TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10, TextBox txtPoint11)
        {
            try
            {
                // Box 3 and box 6 must be points, and box 7 a parameter name or a number; box 5 is
                // not checked beyond the default below.
                if (KXBuildDefs.PointExists(txtPoint3.Text, false) == false)
                {
                    return false;
                }
                if (KXBuildDefs.PointExists(txtPoint6.Text, false) == false)
                {
                    return false;
                }
                if ((KXParameters.Exists(txtPoint7.Text) == false) && (double.TryParse(txtPoint7.Text, out _) == false))
                {
                    return false;
                }

                // An exactly empty box 5 becomes "1"; any other text passes unchecked.
                if (txtPoint5.Text == "")
                {
                    txtPoint5.Text = "1";
                }

                // Box 4 is zeroed here, unlike the radial-hit kind where it holds a level number.
                txtPoint4.Text = "0";
                txtPoint8.Text = "0";
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        private static bool Validation_Alignment(TextBox txtPoint1, TextBox txtPoint2, TextBox txtPoint3, TextBox txtPoint4, TextBox txtPoint5, TextBox txtPoint6, TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10, TextBox txtPoint11)
        {
            try
            {
                // No box is checked, so this returns true unless an assignment throws; boxes 3 to
                // 11 all become "0".
                txtPoint3.Text = "0";
                txtPoint4.Text = "0";
                txtPoint5.Text = "0";
                txtPoint6.Text = "0";
                txtPoint7.Text = "0";
                txtPoint8.Text = "0";
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        private static bool Validation_String(TextBox txtPoint1, TextBox txtPoint2, TextBox txtPoint3, TextBox txtPoint4, TextBox txtPoint5, TextBox txtPoint6, TextBox txtPoint7, TextBox txtPoint8, TextBox txtPoint9, TextBox txtPoint10, TextBox txtPoint11)
        {
            try
            {
                // Trim makes a box of only spaces count as empty and get "Str1"; non-blank text is
                // kept untrimmed.
                if (txtPoint4.Text.Trim() == "")
                {
                    txtPoint4.Text = "Str1";
                }
                // Box 4 is the only data this kind keeps besides boxes 1 and 2, so every other box
                // from 3 to 11 is zeroed.
                txtPoint3.Text = "0";
                txtPoint5.Text = "0";
                txtPoint6.Text = "0";
                txtPoint7.Text = "0";
                txtPoint8.Text = "0";
                txtPoint9.Text = "0";
                txtPoint10.Text = "0";
                txtPoint11.Text = "0";

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
