using DrareRel;
using DaldaDex.Properties;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
namespace DaldaDex
{
    public class KXLevels
    {
        /// <summary>
        /// Shared store for every group and member entry; all methods read and mutate it directly.
        /// Groups have numbers below 1000 and members have six-digit numbers that start with their
        /// group's digits, e.g. member 102101 belongs to group 102.
        /// </summary>
        public static List<KXLevel> mLst = new List<KXLevel>();

        public static List<KXLevel> GetList()
        {
            try
            {
                // AddDefaults runs on every call, so the default groups 102 to 112 and member
                // 102101 reappear even if they were removed. Because it adds only missing numbers,
                // repeated calls never add an entry twice.
                AddDefaults();
                // The live list is returned, not a copy, so a caller that adds to or removes from
                // the result changes mLst itself.
                return mLst;
            }
            catch (Exception e)
            {
                return new List<KXLevel>();
            }
        }

        /// <summary>
        /// Exact, case-sensitive name match. When the name is not found, it returns the fixed value
        /// 101101 rather than 0. ReadFile_MulLevV uses GetLevelNo instead, which returns 0 for an
        /// unknown name.
        /// </summary>
        public static int GetNoByName(string xName)
        {
            try
            {
                KXLevel xLevel = mLst.Find(p => p.xName == xName);
                if (xLevel == null)
                {
                    return 101101;
                }
                else
                {
                    return xLevel.xNo;
                }
            }
            catch (Exception e)
            {
                return 101101;
            }
        }

        /// <summary>
        /// Same exact, case-sensitive match as the int-returning overload, but a miss is reported
        /// through the false return with LevelNo left at 0, so callers need no sentinel value.
        /// </summary>
        public static bool GetNoByName(string LevelName, out int LevelNo)
        {
            LevelNo = 0;
            try
            {
                KXLevel xLevel = mLst.Find(p => p.xName == LevelName);
                if (xLevel == null)
                {
                    return false;
                }
                else
                {
                    LevelNo = xLevel.xNo;
                    return true;
                }
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// A miss returns a freshly constructed KXLevel rather than null, so callers can read
        /// fields without a null check. A hit returns the stored object itself, so edits to it
        /// change the entry in mLst.
        /// </summary>
        public static KXLevel GetByNo(int LevelNo)
        {
            try
            {
                KXLevel xLevel = mLst.Find(p => p.xNo == LevelNo);
                if (xLevel == null)
                {
                    return new KXLevel();
                }
                else
                {
                    return xLevel;
                }
            }
            catch (Exception e)
            {
                return new KXLevel();
            }
        }

        public static KXLevel GetByNo(string LevelNo)
        {
            try
            {
                // The match is on the number's default string form, so the text must be exact:
                // '102101' finds member 102101, while '0102' or ' 102' find nothing and yield an
                // empty KXLevel.
                KXLevel xLevel = mLst.Find(p => p.xNo.ToString() == LevelNo);
                if (xLevel == null)
                {
                    return new KXLevel();
                }
                else
                {
                    return xLevel;
                }
            }
            catch (Exception e)
            {
                return new KXLevel();
            }
        }

        public static KXLevel GetByName(string LevelName)
        {
            try
            {
                // Case-insensitive through ToLower on both sides. Unlike GetByNo, a miss returns
                // null, because List.Find returns null for a reference type when nothing matches;
                // the empty KXLevel comes back only if the predicate throws, e.g. on a null name.
                return mLst.Find(p => p.xName.ToLower() == LevelName.ToLower());
            }
            catch (Exception e)
            {
                return new KXLevel();
            }
        }

        public static bool GetByName(string LevelName, out KXLevel xLevel)
        {
            xLevel = new KXLevel();
            try
            {
                // Find overwrites the pre-assigned instance, so on a miss the out value is null,
                // not the empty object created above; callers must rely on the false return.
                xLevel = mLst.Find(p => p.xName.ToLower() == LevelName.ToLower());
                if (xLevel == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public static string GetNameByNo(int LevelNo)
        {
            try
            {
                // '-' is what the display code gets for an unknown number.
                KXLevel xLevel = mLst.Find(p => p.xNo == LevelNo);
                if (xLevel == null)
                {
                    return "-";
                }
                else
                {
                    return xLevel.xName;
                }
            }
            catch (Exception e)
            {
                return "-";
            }
        }

        public static string GetNameByNo(string LevelNo)
        {
            try
            {
                // The string is converted inside the predicate for each element; text that is not
                // an integer makes Convert.ToInt32 throw, and the catch returns '-' exactly as a
                // miss does.
                KXLevel xLevel = mLst.Find(p => p.xNo == Convert.ToInt32(LevelNo));
                if (xLevel == null)
                {
                    return "-";
                }
                else
                {
                    return xLevel.xName;
                }
            }
            catch (Exception e)
            {
                return "-";
            }
        }

        public static List<KXLevel> GetList6()
        {
            try
            {
                // Every number above 999, i.e. the members of all groups, in list order and not
                // sorted by SeqNo.
                List<KXLevel> xLst = mLst.FindAll(p => p.xNo > 999);
                return xLst;
            }
            catch (Exception e)
            {
                return new List<KXLevel>();
            }
        }

        public static List<KXLevel> GetList6(string xNo3)
        {
            try
            {
                // Picks the members of one group: the number must have exactly six digits and
                // start with xNo3. For example, '103' selects 103101 and 103102 but not the group
                // entry 103. Sorting by SeqNo gives the order used by the tree and combo fillers.
                List<KXLevel> xLst = mLst.FindAll(p => p.xNo.ToString().Length == 6 && p.xNo.ToString().Substring(0, 3) == xNo3);
                xLst = xLst.OrderBy(p => p.SeqNo).ToList();
                return xLst;
            }
            catch (Exception e)
            {
                return new List<KXLevel>();
            }
        }

        public static List<KXLevel> GetList3()
        {
            try
            {
                // Group entries only, sorted by SeqNo for display and for the move up/down logic.
                List<KXLevel> xLst = mLst.FindAll(p => p.xNo < 1000);
                xLst = xLst.OrderBy(p => p.SeqNo).ToList();
                return xLst;
            }
            catch (Exception e)
            {
                return new List<KXLevel>();
            }
        }

        public static int GetNewEntKey(int xGroupKey)
        {
            try
            {
                // Key 0 asks for a new group number: the highest existing group plus one. With the
                // defaults 102 to 112 this returns 113; with no groups the 100 start value stays
                // and 101 is returned.
                int xNewNo = 100;
                if (xGroupKey == 0)
                {
                    List<KXLevel> xLst1 = mLst.FindAll(p => p.xNo < 1000);
                    if (xLst1.Count > 0)
                    {
                        xNewNo = xLst1.Select(p => p.xNo).Max();
                    }
                }
                else
                {
                    // For a real group, the floor is group×1000+100, so the first member ends in
                    // 101. Group 105 with no members gives 105101; with 105101 and 105103 present
                    // it gives 105104, because only the maximum is used and gaps are never
                    // refilled.
                    xNewNo = (xGroupKey * 1000) + 100;
                    string xKey = Convert.ToString(xGroupKey);
                    List<KXLevel> xLst2 = mLst.FindAll(p => p.xNo.ToString().Length == 6 && p.xNo.ToString().Substring(0, 3) == xKey && p.xNo > 999);
                    if (xLst2.Count > 0)
                    {
                        xNewNo = xLst2.Select(p => p.xNo).Max();
                    }
                }
                return xNewNo + 1;
            }
            catch (Exception e)
            {
                return 999;
            }
        }

        public static int GetNewSeqNo()
        {
            try
            {
                // The maximum is taken over groups and members together. On an empty list, Max
                // throws InvalidOperationException and the catch returns 0, so an entry added to
                // an empty list gets SeqNo 0.
                int xNewNo = mLst.Select(p => p.SeqNo).Max();
                return xNewNo + 1;
            }
            catch (Exception e)
            {
                return 0;
            }
        }

        /// <summary>
        /// Exact, case-sensitive name match that uses 0 as the not-found signal; ReadFile_MulLevV
        /// tests for that 0.
        /// </summary>
        public static int GetLevelNo(string xName)
        {
            try
            {
                KXLevel xLevel = mLst.Find(p => p.xName == xName);
                if (xLevel == null)
                {
                    return 0;
                }
                return xLevel.xNo;
            }
            catch (Exception e)
            {
                return 0;
            }
        }

        public static bool GetLevelNo(string xName, out int xId)
        {
            xId = 0;
            try
            {
                KXLevel xLevel = mLst.Find(p => p.xName == xName);
                if (xLevel == null)
                {
                    return false;
                }
                xId = xLevel.xNo;
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public static void AddDefaults()
        {
            try
            {
                int xColorIndex = -16777216;
                // Each default is added only when its number is absent, so a user entry that
                // already holds one of these numbers is kept unchanged.
                if (mLst.Exists(p => p.xNo == 102) == false)
                {
                    // The defaults take SeqNo 10000 to 10011 in this order, which fixes their
                    // display order among themselves. Entries created later through GetNewSeqNo
                    // get numbers above whatever maximum is then present.
                    mLst.Add(new KXLevel("", "", xColorIndex, "Main", 102, 10000, false, true));
                }
                if (mLst.Exists(p => p.xNo == 102101) == false)
                {
                    // The only default member: 102101 in group 102, created with the seventh
                    // constructor argument true. PopTV's survey-only filter keeps entries with
                    // that flag (xLock) set.
                    mLst.Add(new KXLevel("LW_BYLAYER", "SOLID", xColorIndex, "OGL", 102101, 10001, true, true));
                }
                if (mLst.Exists(p => p.xNo == 103) == false)
                {
                    // Groups 103 to 112 are the fixed targets of the suffixed variants that the
                    // side options in the member Add create: -L/-R go to 103/104, -SR-L/-SR-R to
                    // 105/106, -PCC-L/-PCC-R to 107/108, and the inner/outer variants to 109 to
                    // 112.
                    mLst.Add(new KXLevel("", "", xColorIndex, "Left", 103, 10002, false, true));
                }
                if (mLst.Exists(p => p.xNo == 104) == false)
                {
                    mLst.Add(new KXLevel("", "", xColorIndex, "Right", 104, 10003, false, true));
                }
                if (mLst.Exists(p => p.xNo == 105) == false)
                {
                    mLst.Add(new KXLevel("", "", xColorIndex, "SR-Left", 105, 10004, false, true));
                }
                if (mLst.Exists(p => p.xNo == 106) == false)
                {
                    mLst.Add(new KXLevel("", "", xColorIndex, "SR-Right", 106, 10005, false, true));
                }
                if (mLst.Exists(p => p.xNo == 107) == false)
                {
                    mLst.Add(new KXLevel("", "", xColorIndex, "PCC-Left", 107, 10006, false, true));
                }
                if (mLst.Exists(p => p.xNo == 108) == false)
                {
                    mLst.Add(new KXLevel("", "", xColorIndex, "PCC-Right", 108, 10007, false, true));
                }
                if (mLst.Exists(p => p.xNo == 109) == false)
                {
                    mLst.Add(new KXLevel("", "", xColorIndex, "Inner-Right", 109, 10008, false, true));
                }
                // The inner and outer split in Add files "-O-R" under 110 and "-O-L" under 112.
                if (mLst.Exists(p => p.xNo == 110) == false)
                {
                    mLst.Add(new KXLevel("", "", xColorIndex, "Outer-Right", 110, 10009, false, true));
                }
                if (mLst.Exists(p => p.xNo == 111) == false)
                {
                    mLst.Add(new KXLevel("", "", xColorIndex, "Inner-Left", 111, 10010, false, true));
                }
                if (mLst.Exists(p => p.xNo == 112) == false)
                {
                    mLst.Add(new KXLevel("", "", xColorIndex, "Outer-Left", 112, 10011, false, true));
                }
            }
            catch
            {

            }
        }

        public static void Add(KXLevel xEntity)
        {
            try
            {
                // Appends without checking the name or number for duplicates;
                // Add_FillLayersLevelBenchingOGLNames checks the name before calling this.
                mLst.Add(xEntity);
            }
            catch (Exception e)
            {
            }
        }

        public static void AddRange(List<KXLevel> xEntity, bool xClr = false)
        {
            try
            {
                // With xClr true the list is emptied first, and the defaults are not added back
                // here; they return on the next GetList or AddDefaults call.
                if (xClr == true)
                {
                    mLst.Clear();
                }
                mLst.AddRange(xEntity);
            }
            catch (Exception e)
            {
            }
        }

        public static void Add(string xName, string xLineType, string xLineWeight, int xKey, bool xLocked, bool xShow, int xColorIndex)
        {
            try
            {
                // SeqNo is taken before the duplicate check, but nothing is stored on the early
                // return, so the order has no effect.
                int xSeqNo = GetNewSeqNo();
                // The name must be unused across the whole list, exact case, not just within group
                // xKey; an existing name makes the call a silent no-op.
                KXLevel xLvl = mLst.Find(p => p.xName == xName);
                if (xLvl != null)
                {
                    return;
                }
                // xKey is the target group, so the entry gets the next member number in that
                // group, e.g. 103101 for the first member added to group 103.
                int xEntKey = GetNewEntKey(xKey);
                xLvl = new KXLevel(xLineWeight, xLineType, xColorIndex, xName, xEntKey, xSeqNo, xLocked, xShow);
                mLst.Add(xLvl);
            }
            catch (Exception e)
            {
            }
        }

        public static void Add(TreeView TV, RadioButton RBLastSlope, CheckBox chkRange, TextBox txtCondition, TextBox txtFrom, TextBox txtTo, TextBox txtCrossCh)
        {
            try
            {
                if (!KXFunctions.xValidationAdd(TV, txtCrossCh))
                {
                    return;
                }
                // The selected node's Name holds the level number, as PopTV sets it.
                int xLevelNo = Convert.ToInt32(TV.SelectedNode.Name);
                // Relation value passed to LevelAddExternal: 2 when RBLastSlope is checked,
                // otherwise 1.
                int xRelToCh = 1;
                if (RBLastSlope.Checked == true)
                {
                    xRelToCh = 2;
                }
                string xCondition = txtCondition.Text.Trim();
                List<double> xlst = new List<double>();
                xlst = KXChainages.GetList(false);
                // Without chainages there is nothing to apply, so the call ends here.
                if (xlst.Count == 0)
                {
                    return;
                }
                // The range defaults to the first and last entries of the chainage list, which
                // chkRange keeps so every chainage is processed. When it is unchecked, each box
                // that fails to parse falls back to its own end; e.g. From '120' with To blank
                // covers 120 up to the last chainage.
                double startCh = xlst[0];
                double endCh = xlst[xlst.Count - 1];
                if (chkRange.Checked == false)
                {
                    if (double.TryParse(txtFrom.Text, out startCh) == false)
                    {
                        startCh = xlst[0];
                    }
                    if (double.TryParse(txtTo.Text, out endCh) == false)
                    {
                        endCh = xlst[xlst.Count - 1];
                    }
                }
                // Both bounds are inclusive. Each section is loaded, changed by LevelAddExternal
                // and written back before the next one, because KXCS holds one section at a time.
                // The section that was current before the loop is not reloaded afterwards.
                for (int j = 0; j < xlst.Count; j++)
                {
                    double xCh = xlst[j];
                    if (xCh >= startCh && xCh <= endCh)
                    {
                        KXCS.Deserialise(xCh);
                        KXEngine.LevelAddExternal(xCh, xLevelNo, xRelToCh, txtCrossCh.Text, xCondition);
                        KXCS.Searilize();
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        public static bool Add(TextBox txtName, TreeView TVDeclare, ComboBox cmbLineType, ComboBox cmbLineWeight, CheckBox chkSurvey, CheckBox chkLevelHide, CheckBox ChkLeftRight, CheckBox ChkPCC, CheckBox ChkSR, CheckBox ChkInnerOuttr, int xColorIndex)
        {
            try
            {
                if (txtName.Text.Trim() == "")
                {
                    MessageBox.Show("Invalid Name");
                    return false;
                }
                // Several names can be entered at once, separated by commas; each is trimmed and
                // blank pieces are skipped, so 'BC, Kerb,,SG' creates BC, Kerb and SG with the
                // same settings. The result for each name is ignored, so true comes back even when
                // some are rejected.
                string[] spl = txtName.Text.Split(',');
                foreach (string item in spl)
                {
                    string xName = item.Trim();
                    if (xName != "")
                    {
                        Add(xName, TVDeclare, cmbLineType, cmbLineWeight, chkSurvey, chkLevelHide, ChkLeftRight, ChkPCC, ChkSR, ChkInnerOuttr, xColorIndex);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public static bool Add(string xLevelName, TreeView TVDeclare, ComboBox cmbLineType, ComboBox cmbLineWeight, CheckBox chkSurvey, CheckBox chkLevelHide, CheckBox ChkLeftRight, CheckBox ChkPCC, CheckBox ChkSR, CheckBox ChkInnerOuttr, int xColorIndex)
        {
            try
            {
                // Besides checking the tree selection, Validation may put a value into the line
                // weight and line type combos, which are read just below.
                if (!Validation(xLevelName, TVDeclare, ChkLeftRight, ChkPCC, ChkSR, ChkInnerOuttr, cmbLineWeight, cmbLineType))
                {
                    return false;
                }

                int EntKey = 0;
                int SeqNo = 0;
                string xLineType = System.Convert.ToString(cmbLineType.Text);
                string xLineWeight = cmbLineWeight.Text.Trim();
                bool xSurPvLocked = chkSurvey.Checked;
                bool xLevelShow = !chkLevelHide.Checked;
                // With no side option checked, a plain member is created in the group chosen in
                // the tree. The first three characters of the node's Name give the group, whether
                // a group node or a member node is selected; e.g. node '104102' targets group 104.
                if (ChkLeftRight.Checked == false && ChkPCC.Checked == false && ChkSR.Checked == false && ChkInnerOuttr.Checked == false)
                {
                    EntKey = GetNewEntKey(Convert.ToInt32(TVDeclare.SelectedNode.Name.Substring(0, 3)));
                    SeqNo = GetNewSeqNo();
                    string xKey = TVDeclare.SelectedNode.Name.Substring(0, 3);
                    // Duplicate names are checked only among members of that group, exact case; a
                    // match silently skips creation and the method still returns true.
                    KXLevel xLevNew = mLst.FindAll(p => p.xNo.ToString().Substring(0, 3) == xKey && p.xNo > 999).Find(p => p.xName == xLevelName);
                    if (xLevNew == null)
                    {
                        // ++SeqNo stores one more than GetNewSeqNo returned, i.e. two above the
                        // current maximum.
                        xLevNew = new KXLevel(xLineWeight, xLineType, xColorIndex, xLevelName, EntKey, ++SeqNo, xSurPvLocked, xLevelShow);
                        mLst.Add(xLevNew);
                    }
                }

                // Side options replace the plain member: each checked option creates suffixed
                // variants in the fixed default groups, whatever is selected in the tree. Each
                // variant is skipped if its name already exists anywhere in the list. Options
                // combine; e.g. Left/Right plus PCC for 'SG' adds SG-L, SG-R, SG-PCC-L and
                // SG-PCC-R.
                if (ChkLeftRight.Checked)
                {
                    Add(xLevelName + "-L", xLineType, xLineWeight, 103, xSurPvLocked, xLevelShow, xColorIndex);
                    Add(xLevelName + "-R", xLineType, xLineWeight, 104, xSurPvLocked, xLevelShow, xColorIndex);
                }
                if (ChkSR.Checked)
                {
                    Add(xLevelName + "-SR-L", xLineType, xLineWeight, 105, xSurPvLocked, xLevelShow, xColorIndex);
                    Add(xLevelName + "-SR-R", xLineType, xLineWeight, 106, xSurPvLocked, xLevelShow, xColorIndex);
                }
                if (ChkPCC.Checked)
                {
                    Add(xLevelName + "-PCC-L", xLineType, xLineWeight, 107, xSurPvLocked, xLevelShow, xColorIndex);
                    Add(xLevelName + "-PCC-R", xLineType, xLineWeight, 108, xSurPvLocked, xLevelShow, xColorIndex);
                }
                if (ChkInnerOuttr.Checked)
                {
                    Add(xLevelName + "-I-R", xLineType, xLineWeight, 109, xSurPvLocked, xLevelShow, xColorIndex);
                    Add(xLevelName + "-O-R", xLineType, xLineWeight, 110, xSurPvLocked, xLevelShow, xColorIndex);
                    Add(xLevelName + "-I-L", xLineType, xLineWeight, 111, xSurPvLocked, xLevelShow, xColorIndex);
                    Add(xLevelName + "-O-L", xLineType, xLineWeight, 112, xSurPvLocked, xLevelShow, xColorIndex);
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public static bool Add3(string xLevelName, ComboBox cmbLineType, ComboBox cmbLineWeight, int xColorIndex)
        {
            try
            {
                // A new group name may not repeat any existing group name, ignoring case; member
                // names are not compared.
                if (Validation3(xLevelName) == false)
                {
                    return false;
                }
                int EntKey = 0;
                int SeqNo = 0;
                string xLineType = System.Convert.ToString(cmbLineType.Text);
                string xLineWeight = cmbLineWeight.Text.Trim();
                // Key 0 makes GetNewEntKey return the next group number, e.g. 113 when the highest
                // group is 112.
                EntKey = GetNewEntKey(0);
                // One above the largest SeqNo of any entry, so the new group sorts last in
                // GetList3 and in the tree.
                SeqNo = GetNewSeqNo();
                Add3(xLevelName, EntKey, SeqNo, xLineType, xLineWeight, xColorIndex);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public static bool Add3(TextBox txtNameDeclare, ComboBox cmbLineType, ComboBox cmbLineWeight, int xColorIndex)
        {
            try
            {
                if (txtNameDeclare.Text.Trim() == "")
                {
                    MessageBox.Show("Invalid Name");
                    return false;
                }
                // Comma-separated batch, like the member Add. Names that fail Validation3 are
                // skipped silently, and true is still returned.
                string[] spl = txtNameDeclare.Text.Split(',');
                foreach (string item in spl)
                {
                    string xName = item.Trim();
                    if (xName == "")
                    {
                        continue;
                    }
                    Add3(xName, cmbLineType, cmbLineWeight, xColorIndex);
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public static void Add3(string xLevelName, int EntKey, int SeqNo, string xLineType, string xLineWeight, int xColorIndex)
        {
            try
            {
                // Groups are created unlocked and visible. This overload does no checking, so the
                // caller must supply an unused number and name.
                KXLevel xLvlNew = new KXLevel(xLineWeight, xLineType, xColorIndex, xLevelName, EntKey, SeqNo, false, true);
                mLst.Add(xLvlNew);
            }
            catch (Exception e)
            {
            }
        }

        public static bool Add_FillLayersLevelBenchingOGLNames(KXBuildDef xBD, out int xRevBOGLNo)
        {
            xRevBOGLNo = 0;
            try
            {
                // xBD.V3 is taken as a level number. The name searched for or created is that
                // level's name plus '-Benching' plus the last two characters of xBDName, so 'OGL'
                // with 'BD03' gives 'OGL-Benching03'. An xBDName shorter than two characters makes
                // Substring throw, and false is returned.
                KXLevel xLvl = GetByNo(xBD.V3);
                string xBojLevel = xLvl.xName + "-Benching" + xBD.xBDName.Substring(xBD.xBDName.Length - 2);
                KXLevel xBoKXLvl = new KXLevel();
                // An entry with that name in any letter case is reused. Otherwise a new one is
                // created in the source level's group, taken from the first three digits of its
                // number, so a source of 102101 puts it in group 102.
                if (GetByName(xBojLevel, out xBoKXLvl) == false)
                {
                    int xBoKXLvlEntKey = GetNewEntKey(Convert.ToInt32(xLvl.xNo.ToString().Substring(0, 3)));
                    int xBoKXLvlSeqNo = GetNewSeqNo();
                    xBoKXLvl = new KXLevel("LW_BYLAYER", "SOLID", -16777216, xBojLevel, xBoKXLvlEntKey, xBoKXLvlSeqNo, false, true);
                    Add(xBoKXLvl);
                }
                // Reused or new, the entry's number reaches the caller through xRevBOGLNo.
                xRevBOGLNo = xBoKXLvl.xNo;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static void Update(TextBox txtNameDeclare, TreeView TVDeclare, ComboBox cmbLineType, ComboBox cmbLineWeight, CheckBox chkSurvey, CheckBox chkLevelHide, int mColorIndex)
        {
            try
            {
                if (TVDeclare.Name == "" || txtNameDeclare.Text.Trim() == "")
                {
                    return;
                }
                // The selected node's Name is the level's number as text, written by PopTV.
                string xEntId = TVDeclare.SelectedNode.Name;

                // The duplicate check runs only when the name changes, and only among members of
                // the same group, exact case. Saving with the name unchanged still updates the
                // other fields.
                if (TVDeclare.SelectedNode.Text != txtNameDeclare.Text)
                {
                    string xKey = xEntId.Substring(0, 3);
                    List<KXLevel> xLstTmp = mLst.FindAll(p => p.xNo.ToString().Substring(0, 3) == xKey && p.xNo > 999);
                    if (xLstTmp != null)
                    {
                        KXLevel xLocat = xLstTmp.Find(p => p.xName == txtNameDeclare.Text);
                        if (xLocat != null)
                        {
                            MessageBox.Show("Name -" + xLocat.xName + " Already Exist In Cuurent Group");
                            return;
                        }
                    }
                }
                // The match is by number text, so a selected group node (three digits) is found
                // and overwritten the same way as a member.
                KXLevel xLvl = mLst.Find(p => p.xNo.ToString() == xEntId);
                if (xLvl == null)
                {
                    return;
                }
                xLvl.xName = txtNameDeclare.Text;
                xLvl.xLineType = cmbLineType.Text;
                xLvl.xLineWeight = cmbLineWeight.Text.Trim();
                // Colour, lock and visibility come straight from the dialog: xLock follows the
                // survey checkbox, and xShow is the inverse of the hide checkbox.
                xLvl.xColor = mColorIndex;
                xLvl.xLock = chkSurvey.Checked;
                xLvl.xShow = !chkLevelHide.Checked;
            }
            catch (Exception e)
            {
            }
        }

        public static void Update3(TreeView TVDeclare, TextBox txtNameDeclare)
        {
            try
            {
                if (txtNameDeclare.Text.Trim() == "")
                {
                    return;
                }
                string xName = txtNameDeclare.Text.Trim();
                // The trimmed new name must not exactly equal the name of any entry, group or
                // member; a name that differs only in case passes.
                if (mLst.Exists(p => p.xName == xName))
                {
                    MessageBox.Show("Name -" + xName + " Already Exists.");
                    return;
                }
                // Only the entry whose number equals the node's Name is renamed; the members of a
                // renamed group keep their own names.
                int xKey = Convert.ToInt32(TVDeclare.SelectedNode.Name);
                int xLvlIndex = mLst.FindIndex(p => p.xNo == xKey);
                if (xLvlIndex == -1)
                {
                    return;
                }
                mLst[xLvlIndex].xName = xName;
            }
            catch (Exception e)
            {
            }
        }

        public static void Update3Colour(TreeView TVDeclare, int xColorIndex)
        {
            try
            {
                string xID = TVDeclare.SelectedNode.Name;
                // Works from either a group node or a member node, since only the first three
                // characters are used. Every member of that group gets the colour, while the group
                // entry itself, being below 1000, keeps its own.
                xID = xID.Substring(0, 3);
                List<KXLevel> xLvlLst = mLst.FindAll(p => p.xNo.ToString().Substring(0, 3) == xID && p.xNo > 999);
                for (int i = 0; i < xLvlLst.Count; i++)
                {
                    xLvlLst[i].xColor = xColorIndex;
                }
            }
            catch (Exception e)
            {
            }
        }

        public static void UpDateColor()
        {
            try
            {
                // Non-negative colours are passed through xGetARGBColor and replaced by its
                // result; negative values are left alone. Each value goes through Convert.ToInt16,
                // so a colour above 32767 throws OverflowException and the catch ends the pass,
                // leaving earlier entries converted and later ones not.
                int xCount = mLst.FindAll(p => p.xColor >= 0).Count();
                if (xCount == 0)
                {
                    return;
                }
                for (int i = 0; i < mLst.Count; i++)
                {
                    if (mLst[i].xColor >= 0)
                    {
                        mLst[i].xColor = KXFunctions.xGetARGBColor(Convert.ToInt16(mLst[i].xColor));
                    }
                }
            }
            catch
            {

            }
        }

        public static void UpdateDefaultColors()
        {
            try
            {
                foreach (KXLevel item in mLst)
                {
                    // Prefixes are matched on the lowercased name, and continue stops at the first
                    // match, so each entry is recoloured at most once; names matching no prefix
                    // keep their colour. A null name throws, and the catch abandons the remaining
                    // entries.
                    if (item.xName.ToLower().StartsWith("bc"))
                    {
                        item.xColor = KXFunctions.xGetARGBColor(7);
                        continue;
                    }
                    if (item.xName.ToLower().StartsWith("kerb"))
                    {
                        item.xColor = KXFunctions.xGetARGBColor(249);
                        continue;
                    }
                    if (item.xName.ToLower().StartsWith("sh"))
                    {
                        item.xColor = KXFunctions.xGetARGBColor(19);
                        continue;
                    }
                    if (item.xName.ToLower().StartsWith("emb"))
                    {
                        item.xColor = KXFunctions.xGetARGBColor(15);
                        continue;
                    }
                    if (item.xName.ToLower().StartsWith("gsb"))
                    {
                        item.xColor = KXFunctions.xGetARGBColor(3);
                        continue;
                    }
                    if (item.xName.ToLower().StartsWith("sg"))
                    {
                        item.xColor = KXFunctions.xGetARGBColor(5);
                        continue;
                    }
                    if (item.xName.ToLower().StartsWith("ogl"))
                    {
                        item.xColor = KXFunctions.xGetARGBColor(103);
                        continue;
                    }
                }
            }
            catch
            {
            }
        }

        public static bool Validation(string xLevelName, TreeView TVDeclare, CheckBox ChkLeftRight, CheckBox ChkPCC, CheckBox ChkSR, CheckBox ChkInnerOuttr, ComboBox cmbLineWeight, ComboBox cmbLineType)
        {
            try
            {
                // A tree selection is required only for the plain member case; with any side
                // option checked, the targets are the fixed groups, so a null selection passes.
                if (ChkLeftRight.Checked == false && ChkPCC.Checked == false && ChkSR.Checked == false && ChkInnerOuttr.Checked == false && TVDeclare.SelectedNode == null)
                {
                    MessageBox.Show("InValid Group Name");
                    return false;
                }
                // An unselected combo is given a value instead of being rejected: an empty combo
                // gets a single 'LW_5' item, otherwise the second item (index 1) is selected. A
                // combo holding exactly one item makes that assignment throw
                // ArgumentOutOfRangeException, and the catch returns false.
                if (cmbLineWeight.SelectedIndex == -1)
                {
                    if (cmbLineWeight.Items.Count == 0)
                    {
                        cmbLineWeight.Items.Add("LW_5");
                        cmbLineWeight.Text = "LW_5";
                    }
                    else
                    {
                        cmbLineWeight.SelectedIndex = 1;
                    }
                }
                // Same fallback for line type, with 'SOLID' as the added item.
                if (cmbLineType.SelectedIndex == -1)
                {
                    if (cmbLineType.Items.Count == 0)
                    {
                        cmbLineType.Items.Add("SOLID");
                        cmbLineType.Text = "SOLID";
                    }
                    else
                    {
                        cmbLineType.SelectedIndex = 1;
                    }

                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool Validation3(string xLevelName)
        {
            try
            {
                // True means no group already has this name, ignoring case. A null name in the
                // list or a null argument throws, and the result is false.
                KXLevel xLeve3 = mLst.Find(p => p.xNo < 1000 && p.xName.ToLower() == xLevelName.ToLower());
                if (xLeve3 == null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public static void DeleteBy3(TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }
                DialogResult dialogResult = MessageBox.Show("Do You Want To Delete All Members ?", "CalQuan", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.No)
                {
                    return;
                }
                // The group comes from the first three characters of the node Name, so selecting a
                // member node deletes its whole group.
                string xID3 = TV.SelectedNode.Name.Substring(0, 3);
                // Groups numbered below 112 are refused.
                if (Convert.ToInt32(xID3) < 112)
                {
                    MessageBox.Show("Basic Groups Can Not Be Deleted");
                    return;
                }
                // Removes the group entry together with its members, because the group's own
                // three-digit text equals its first three characters.
                mLst.RemoveAll(p => p.xNo.ToString().Substring(0, 3) == xID3);
                List<double> xlst = KXChainages.GetList(false);
                // The current chainage is saved so the section shown before the delete is loaded
                // again after the loop; without that, KXCS would be left on the last chainage.
                double curCh = KXCS.mCH;
                for (int j = 0; j < xlst.Count; j++)
                {
                    // Each section is loaded, has the group's lines removed by DeleteLineGr, and
                    // is written back before the next one is loaded.
                    KXCS.Deserialise(xlst[j]);
                    KXCS.DeleteLineGr(Convert.ToInt32(xID3));
                    KXCS.Searilize();
                }
                KXCS.Deserialise(curCh);
            }
            catch (Exception e)
            {
            }
        }

        public static void DeleteByNo(int xNo)
        {
            try
            {
                // Changes only the list; point data in the cross sections stays, unlike
                // Delete(TreeView).
                mLst.RemoveAll(p => p.xNo == xNo);
            }
            catch (Exception e)
            {
            }
        }

        public static void Delete(TreeView TV)
        {
            try
            {
                // Level-0 nodes are groups, so only a member node can be deleted here.
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Level Not Selected");
                    return;
                }

                string xID6 = TV.SelectedNode.Name;
                DialogResult dialogResult = MessageBox.Show("Do You Want To Delete Level ?", "CalQuan", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.No)
                {
                    return;
                }

                // Removes the entry by number text, then removes the level's line from every
                // chainage's section and finally reloads the section that was current, as
                // DeleteBy3 does.
                mLst.RemoveAll(p => p.xNo.ToString() == xID6);
                List<double> xlst = KXChainages.GetList(false);
                double curCh = KXCS.mCH;
                for (int j = 0; j < xlst.Count; j++)
                {
                    KXCS.Deserialise(xlst[j]);
                    KXCS.DeleteLine(Convert.ToInt32(xID6));
                    KXCS.Searilize();
                }
                KXCS.Deserialise(curCh);
            }
            catch (Exception e)
            {
            }
        }

        public static void DeleteBy3(string xId3)
        {
            try
            {
                // Unlike the TreeView overload, this keeps the group entry and leaves section data
                // alone; only six-digit members with the given prefix are dropped.
                mLst.RemoveAll(p => p.xNo.ToString().Length == 6 && p.xNo.ToString().Substring(0, 3) == xId3 && p.xNo > 999);
            }
            catch (Exception e)
            {
            }
        }

        public static void DeleteAll()
        {
            try
            {
                mLst.Clear();
                // The defaults are added straight back, so afterwards the list holds only them.
                AddDefaults();
            }
            catch (Exception e)
            {

            }
        }

        // Grid Related

        public static void PopGridOsRl(List<KXPoint> xLevelChPoints, DataGridView DGV)
        {
            try
            {
                // Rebuilds the grid as an offset column and an RL column, then writes one row per
                // point in the order given; unlike xPopOSRL, it does no filtering by level and no
                // sorting.
                DGV.Columns.Clear();
                DataGridViewTextBoxColumn X1 = new DataGridViewTextBoxColumn();
                X1.HeaderText = "Os";
                X1.Width = 90;
                X1.DisplayIndex = 0;
                DGV.Columns.Add(X1);

                DataGridViewTextBoxColumn X2 = new DataGridViewTextBoxColumn();
                X2.HeaderText = "mRL";
                X2.Width = 90;
                X2.DisplayIndex = 1;
                DGV.Columns.Add(X2);
                for (int i = 0; i < xLevelChPoints.Count; i++)
                {
                    DataGridViewRow dr = new DataGridViewRow();
                    DGV.Rows.Add(dr);
                    DGV.Rows[i].Cells[0].Value = xLevelChPoints[i].OS;
                    DGV.Rows[i].Cells[1].Value = xLevelChPoints[i].Z;
                }
            }
            catch (Exception e)
            {
            }
        }

        public static void xPopOSRL(List<KXPoint> xPoints, int xLineNo, DataGridView DGV)
        {
            try
            {
                KXLevel xLvl = new KXLevel();
                // Nothing is shown unless xLineNo is an existing level number; in that case the
                // grid is left as it was.
                xLvl = mLst.Find(p => p.xNo == xLineNo);
                if (xLvl == null)
                {
                    return;
                }

                List<KXPoint> xPts = new List<KXPoint>();
                // Only the points of that level are kept, ordered by SeqNo, so the rows follow the
                // points' sequence rather than their offsets.
                xPts = xPoints.FindAll(p => p.LvNo == xLineNo);
                // PopSetGrid clears the columns, which also removes any existing rows, so row i
                // below pairs with point i.
                PopSetGrid(DGV);
                xPts = xPts.OrderBy(p => p.SeqNo).ToList();
                for (int i = 0; i < xPts.Count; i++)
                {
                    DataGridViewRow dr = new DataGridViewRow();
                    DGV.Rows.Add(dr);
                    DGV.Rows[i].Cells[0].Value = Convert.ToDouble(xPts[i].OS);
                    DGV.Rows[i].Cells[1].Value = Convert.ToDouble(xPts[i].Z);
                }
            }
            catch (Exception e)
            {
            }
        }

        public static void PopDGV(DataGridView DGV, int xLineNo)
        {
            double xCH;
            try
            {
                // Uses the current chainage from KXChainages: its section is loaded into KXCS, and
                // the points of the given level at that chainage are shown.
                xCH = KXChainages.CurKM;
                DGV.Columns.Clear();
                KXCS.Deserialise(xCH);
                List<KXPoint> xLevPts = KXCS.CS.mPoints.FindAll(p => p.LvNo == xLineNo && p.CH == xCH);
                // When the level has no points there, an empty two-column grid with ten blank rows
                // is offered for entry instead.
                if (xLevPts.Count > 0)
                {
                    xPopOSRL(xLevPts, xLineNo, DGV);
                }
                else
                {
                    PopSetGrid(DGV);
                    for (int i = 0; i < 10; i++)
                    {
                        DataGridViewRow dr = new DataGridViewRow();
                        DGV.Rows.Add(dr);
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        // Tree View Create
        public static void PopTV(TreeView TV, bool xSurveyOnly = false, bool xDelParentIfNoChild = false)
        {
            try
            {
                // Builds a two-level tree: each group, in SeqNo order, becomes a root node, and
                // its members from GetList6 become its children. Name is set to the number as text
                // and Text to the display name; the edit, delete and move methods parse Name back
                // as the level number.
                TV.Nodes.Clear();
                List<KXLevel> LvlLst3 = mLst.FindAll(p => p.xNo < 1000);
                LvlLst3 = LvlLst3.OrderBy(p => p.SeqNo).ToList();
                for (int i = 0; i < LvlLst3.Count; i++)
                {
                    TreeNode Nd = TV.Nodes.Add(Convert.ToString(LvlLst3[i].xNo), LvlLst3[i].xName);
                    List<KXLevel> Lvl6 = GetList6(Convert.ToString(LvlLst3[i].xNo));
                    // Survey-only mode keeps just the members whose lock flag is set.
                    if (xSurveyOnly)
                    {
                        Lvl6.RemoveAll(p => p.xLock == false);
                    }
                    for (int j = 0; j < Lvl6.Count; j++)
                    {
                        TreeNode Nd2 = Nd.Nodes.Add(Convert.ToString(Lvl6[j].xNo), Lvl6[j].xName);
                        // Unlocked members are drawn dark blue and locked ones dark red.
                        if (Lvl6[j].xLock == false)
                        {
                            Nd2.ForeColor = Color.DarkBlue;
                        }
                        else
                        {
                            Nd2.ForeColor = Color.DarkRed;
                        }
                    }
                    // Optionally drops groups that end up with no children; e.g. in survey-only
                    // mode, a group with no locked members disappears.
                    if (xDelParentIfNoChild == true && Nd.Nodes.Count == 0)
                    {
                        TV.Nodes.Remove(Nd);
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        public static void PopTreeNode(TreeNode xNode)
        {
            try
            {
                // Same grouping as PopTV, placed under the given node, but groups without members
                // are not added, no lock colours are set and no survey filter applies.
                xNode.Nodes.Clear();
                List<KXLevel> LvlLst3 = mLst.FindAll(p => p.xNo < 1000);
                LvlLst3 = LvlLst3.OrderBy(p => p.SeqNo).ToList();
                for (int i = 0; i < LvlLst3.Count; i++)
                {
                    List<KXLevel> Lvl6 = GetList6(LvlLst3[i].xNo.ToString());
                    if (Lvl6.Count > 0)
                    {
                        TreeNode Nd = xNode.Nodes.Add(Convert.ToString(LvlLst3[i].xNo), LvlLst3[i].xName);
                        for (int j = 0; j < Lvl6.Count; j++)
                        {
                            TreeNode Nd2 = Nd.Nodes.Add(Convert.ToString(Lvl6[j].xNo), Lvl6[j].xName);
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        public static void PopFillLayers(TreeView TV)
        {
            try
            {
                // GetList also adds back any missing defaults before the list is read.
                List<KXLevel> LvlLst = GetList();
                TV.Nodes.Clear();
                if (LvlLst.Count == 0)
                {
                    return;
                }
                for (int i = 0; i < LvlLst.Count; i++)
                {
                    // Only three-digit numbers, i.e. groups, whose name contains 'Fill Layers'
                    // with exactly that case are listed, in list order.
                    if (Convert.ToString(LvlLst[i].xNo).Length == 3 && LvlLst[i].xName.Contains("Fill Layers") == true)
                    {
                        TV.Nodes.Add(Convert.ToString(LvlLst[i].xNo), LvlLst[i].xName);
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        public static void PopFillLayers(ComboBox Cmb)
        {
            try
            {
                List<KXLevel> LvlLst = GetList();
                Cmb.Items.Clear();
                if (LvlLst.Count == 0)
                {
                    return;
                }
                for (int i = 0; i < LvlLst.Count; i++)
                {
                    // Same filter as the TreeView overload, but only names are added, so the combo
                    // items carry no level numbers.
                    if (Convert.ToString(LvlLst[i].xNo).Length == 3 && LvlLst[i].xName.Contains("Fill Layers") == true)
                    {
                        Cmb.Items.Add(LvlLst[i].xName);
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        public static void PopCmb(ComboBox Cmb)
        {
            try
            {
                // Lists member names only, ordered by group SeqNo and then by member SeqNo; group
                // names are not added, and nothing records which group an item came from.
                Cmb.Items.Clear();
                List<KXLevel> LvlLst3 = mLst.FindAll(p => p.xNo < 1000);
                LvlLst3 = LvlLst3.OrderBy(p => p.SeqNo).ToList();
                for (int i = 0; i < LvlLst3.Count; i++)
                {
                    List<KXLevel> Lvl6 = GetList6(Convert.ToString(LvlLst3[i].xNo));
                    for (int j = 0; j < Lvl6.Count; j++)
                    {
                        Cmb.Items.Add(Lvl6[j].xName);
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        public static void PopSetGrid(DataGridView DGV)
        {
            try
            {
                DGV.Columns.Clear();
                DataGridViewTextBoxColumn X1 = new DataGridViewTextBoxColumn();
                X1.HeaderText = "OS";
                X1.Width = 100;
                X1.DisplayIndex = 0;
                DGV.Columns.Add(X1);
                DataGridViewTextBoxColumn X2 = new DataGridViewTextBoxColumn();
                X2.HeaderText = "RL";
                X2.Width = 100;
                X2.DisplayIndex = 1;
                DGV.Columns.Add(X2);
                // Sorting is turned off on both columns, so clicking a header cannot change the
                // row order the caller set, such as xPopOSRL's SeqNo order.
                DGV.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                DGV.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            catch (Exception e)
            {
            }
        }
        // Write Read CSV File

        public static void Write_CSV_V(TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    MessageBox.Show("Select Level To Export");
                    return;
                }
                // Only member nodes export: their numbers have six digits, while group nodes have
                // three digits and return here without a message.
                if (Convert.ToInt32(TV.SelectedNode.Name) < 999)
                {
                    return;
                }
                int xLevelNo = Convert.ToInt32(TV.SelectedNode.Name);

                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.InitialDirectory = CQBVar.Path.Drive + CQBVar.PrjName;
                if (saveFileDialog1.ShowDialog() != DialogResult.OK || saveFileDialog1.FileName == "")
                {
                    return;
                }

                // '.csv' is appended to whatever name was chosen, so 'road' becomes 'road.csv'.
                StreamWriter xSw = new StreamWriter(saveFileDialog1.FileName + ".csv");

                List<KXPoint> xList = new List<KXPoint>();
                List<double> xlst = new List<double>();
                xlst = KXChainages.GetList(false);
                // Each chainage's section is loaded in turn. When GetPointsForLineNo1 reports
                // points for the level, they are written sorted by chainage and then by offset.
                for (int i = 0; i < xlst.Count; i++)
                {
                    KXCS.Deserialise(xlst[i]);
                    xList = new List<KXPoint>();
                    if (KXCS.GetPointsForLineNo1(xLevelNo, out xList))
                    {
                        xList = xList.OrderBy(p => p.CH).ThenBy(p => p.OS).ToList();

                        for (int j = 0; j < xList.Count; j++)
                        {
                            // Each row is chainage, offset and RL in invariant culture followed by
                            // a trailing comma, the same column order that ReadFile_V parses.
                            xSw.Write(Convert.ToString(xList[j].CH, CultureInfo.InvariantCulture));
                            xSw.Write(',');
                            xSw.Write(Convert.ToString(xList[j].OS, CultureInfo.InvariantCulture));
                            xSw.Write(',');
                            xSw.Write(Convert.ToString(xList[j].Z, CultureInfo.InvariantCulture));
                            xSw.Write(',');
                            xSw.Write(xSw.NewLine);
                        }
                    }
                }
                // The loaded section is not restored after the loop, so KXCS is left on the last
                // chainage.
                xSw.Close();
            }
            catch (Exception e)
            {

            }
        }

        public static bool ReadFile_V(string xFilePath, int LevelNo, bool SortLR, bool OverWrite, bool ApplyRange)
        {
            try
            {
                List<KXParamChValue> xList = new List<KXParamChValue>();
                FileStream fsr;
                StreamReader srPeek;
                fsr = new FileStream(xFilePath, FileMode.Open, FileAccess.Read);
                srPeek = new StreamReader(fsr);

                double xCh;
                double xOS;
                double xRL;
                List<KXPoint> xLPts = new List<KXPoint>();
                int xSeqNo = 0;
                while (!srPeek.EndOfStream)
                {
                    string xLine = srPeek.ReadLine().ToString();
                    string[] xVals = xLine.Split(',');
                    // A line is used only if its first three fields parse as chainage, offset and
                    // RL in invariant culture, so '.' is the decimal mark whatever the system
                    // culture; other lines, such as a header, are skipped. For example,
                    // '1200,-3.5,101.25' gives a point at chainage 1200, offset -3.5, RL 101.25.
                    if (xVals.Length >= 3 && double.TryParse(xVals[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out xCh) && double.TryParse(xVals[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out xOS) && double.TryParse(xVals[2], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out xRL))
                    {
                        // SeqNo counts up from 1 over the accepted lines, so it records file
                        // order.
                        xLPts.Add(new KXPoint(LevelNo, 0, true, ++xSeqNo, "0", "0", xOS, xCh, xRL, xOS, xCh));
                        // An optional fourth field that KXParameters.Exists accepts is queued as a
                        // parameter value for that chainage; the queued values are stored only
                        // after the points are saved.
                        if (xVals.Length > 3 && KXParameters.Exists(xVals[3]) == true)
                        {
                            xList.Add(new KXParamChValue(xOS, Convert.ToString(xVals[3]), xCh));
                        }
                    }
                }
                fsr.Close();
                srPeek.Close();

                // Points go through SaveReadData before any parameters are added, and the
                // parameters are serialised once, after the loop.
                SaveReadData(xLPts, LevelNo, SortLR, OverWrite, ApplyRange);
                fsr.Close();
                srPeek.Close();
                if (xList.Count > 0)
                {
                    for (int i = 0; i < xList.Count; i++)
                    {
                        KXParamChValues.Add(xList[i].CH, xList[i].ParamName, xList[i].ParamValue, false);
                    }
                    KXParamChValues.xSerialize();
                }
                return true;
            }
            catch (Exception em)
            {
                // Unlike the other readers, this one shows the exception message before returning
                // false.
                MessageBox.Show(em.Message);
                return false;
            }
        }

        public static bool ReadFile_H(string xFilePath, int LevelNo, bool SortLR, bool OverWrite, bool ApplyRange)
        {
            try
            {
                FileStream fsr;
                StreamReader srPeek;
                fsr = new FileStream(xFilePath, FileMode.Open, FileAccess.Read);
                srPeek = new StreamReader(fsr);

                // The first line is a header whose fields from index 1 onward are offsets; column
                // 0 is ignored in the header and holds the chainage in each row.
                string[] xVals1 = srPeek.ReadLine().ToString().Split(',');

                double xCH;
                double xOS;
                double xRL;
                List<KXPoint> xLPts = new List<KXPoint>();
                while (!srPeek.EndOfStream)
                {
                    string[] xVals = srPeek.ReadLine().ToString().Split(',');
                    // Each later row starts with a chainage and holds one RL per header offset;
                    // e.g. header ',-5,0,5' with row '100,10.2,10.5,10.3' gives three points at
                    // chainage 100. Parsing here uses the current culture, unlike ReadFile_V.
                    if (double.TryParse(xVals[0], out xCH))
                    {
                        for (int i = 1; i < xVals.Length; i++)
                        {
                            // Cells that are blank or unparsable in the header or the row are
                            // skipped, so rows may be sparse. A row with more fields than the
                            // header makes xVals1[i] throw, and the whole import returns false
                            // before anything is saved.
                            if (double.TryParse(xVals1[i], out xOS) && double.TryParse(xVals[i], out xRL))
                            {
                                xLPts.Add(new KXPoint(LevelNo, 0, true, 0, "0", "", xOS, xCH, xRL, xOS, xCH));
                            }
                        }
                    }
                }
                fsr.Close();
                srPeek.Close();

                SaveReadData(xLPts, LevelNo, SortLR, OverWrite, ApplyRange);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public static bool ReadFile_MulLevV(string xFilePath, bool SortLR, bool OverWrite, bool ApplyRange)
        {
            try
            {
                FileStream fsr;
                StreamReader srPeek;
                fsr = new FileStream(xFilePath, FileMode.Open, FileAccess.Read);
                srPeek = new StreamReader(fsr);
                string[] xVs;
                // Header layout: column 0 is chainage, column 1 is offset, and columns 2 onward
                // name the levels whose RLs follow.
                xVs = srPeek.ReadLine().ToString().Split(',');
                for (int i = 2; i < xVs.Length; i++)
                {
                    // Each column name must exactly match an existing level, or the column is
                    // skipped. Every matched column triggers its own full pass over the file in
                    // ReadFile_MulLevV1.
                    int xLevelNo = GetLevelNo(xVs[i]);
                    if (xLevelNo == 0)
                    {
                        continue;
                    }
                    // This reader stays open during the nested open; the FileStream constructor
                    // used shares the file for reading, so the second open succeeds. The
                    // per-column result is ignored, so a failing column does not stop later ones,
                    // and true is still returned.
                    ReadFile_MulLevV1(xFilePath, xLevelNo, i, SortLR, OverWrite, ApplyRange);
                }
                srPeek.Close();
                fsr.Close();
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        private static bool ReadFile_MulLevV1(string xFilePath, int xLevelNo, int i, bool SortLR, bool OverWrite, bool ApplyRange)
        {
            try
            {
                double xCh;
                double xOS;
                double xRL;
                List<KXPoint> xLPts = new List<KXPoint>();
                int xLevelNo1 = xLevelNo;
                FileStream fsr;
                StreamReader srPeek;
                fsr = new FileStream(xFilePath, FileMode.Open, FileAccess.Read);
                srPeek = new StreamReader(fsr);
                while (!srPeek.EndOfStream)
                {
                    string xLine = srPeek.ReadLine().ToString();
                    string[] xVals = xLine.Split(',');

                    // Column i holds this level's RL. A header whose first field is text fails the
                    // chainage parse and is skipped. A data row with fewer than i+1 fields makes
                    // the index throw and ends this column's import with false.
                    if (double.TryParse(xVals[0], out xCh) && double.TryParse(xVals[1], out xOS) && double.TryParse(xVals[i], out xRL))
                    {
                        KXPoint xPt = new KXPoint(xLevelNo1, 0, true, 0, "0", "", xOS, xCh, xRL, xOS, xCh);
                        // Only the first point for each chainage/offset pair is kept; later
                        // repeats in the file are dropped.
                        if (xLPts.Exists(p => p.CH == xCh && p.OS == xOS) == false)
                        {
                            xLPts.Add(xPt);
                        }
                    }
                }
                fsr.Close();
                srPeek.Close();

                SaveReadData(xLPts, xLevelNo1, SortLR, OverWrite, ApplyRange);
                return true;

            }
            catch (Exception e)
            {
                return false;
            }
        }

        public static bool SaveReadData(List<KXPoint> xLevelPts, int LevelNo, bool SortLR, bool OverWrite, bool ApplyRange)
        {
            try
            {
                // Points are handled one distinct chainage at a time.
                List<double> xDistinctCH = xLevelPts.Select(p => p.CH).Distinct().ToList();
                // With ApplyRange set, chainages outside MinKmNo..MaxKmNo, bounds included, are
                // dropped. When the two bounds are equal, the range counts as unset and nothing is
                // filtered.
                if (ApplyRange && CQBVar.KX.MinKmNo != CQBVar.KX.MaxKmNo)
                {
                    xDistinctCH.RemoveAll(p => p < CQBVar.KX.MinKmNo);
                    xDistinctCH.RemoveAll(p => p > CQBVar.KX.MaxKmNo);
                }
                // The remaining chainages are registered with KXChainages before their sections
                // are loaded.
                KXChainages.AddRange1(xDistinctCH, true);
                for (int i = 0; i < xDistinctCH.Count; i++)
                {
                    KXCS.Deserialise(xDistinctCH[i]);
                    List<KXPoint> xLevPts = xLevelPts.FindAll(p => p.CH == xDistinctCH[i]);
                    List<KXPoint> xLevPtsG = new List<KXPoint>();
                    // OverWrite clears the level's existing line in this section first. Without
                    // it, a section that already has points for the level is left untouched and
                    // the imported points for that chainage are discarded, so a second import only
                    // fills chainages that had no data.
                    if (OverWrite == true)
                    {
                        KXCS.DeleteLine(LevelNo);
                    }
                    else
                    {
                        KXCS.GetPointsForLineNo(LevelNo, out xLevPtsG);
                        if (xLevPtsG.Count > 0)
                        {
                            continue;
                        }
                    }
                    // SortLR chooses duplicate removal by offset through RemoveDuplicateOS;
                    // otherwise KXFunctions.DeleteDuplicateBySeqNo is applied.
                    if (SortLR == true)
                    {
                        xLevPts = KXFunctions.RemoveDuplicateOS(xLevPts);
                    }
                    else
                    {
                        xLevPts = KXFunctions.DeleteDuplicateBySeqNo(xLevPts);
                    }
                    // Each section is written back right after appending, since the next
                    // Deserialise replaces what KXCS holds. The last section loaded stays current
                    // when the method returns.
                    KXCS.AppendCSData(LevelNo, xLevPts, true);
                    KXCS.Searilize();
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public static bool NameExists(string xName)
        {
            try
            {
                // Exact, case-sensitive match over groups and members together.
                var names = mLst.Select(p => p.xName).ToList();
                return names.Contains(xName);
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public static bool NoExists(int xNo)
        {
            try
            {
                return mLst.Exists(p => p.xNo == xNo);
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public static void xMoveUpDown(TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }
                // After each move the tree is rebuilt so the new SeqNo order shows, and the moved
                // node is selected again through its number key.
                string xNode0 = "";
                string xNode1 = "";
                if (TV.SelectedNode.Level == 0)
                {
                    xNode0 = TV.SelectedNode.Name;
                    xMoveUpDown3(xNode0, MoveUp);
                    PopTV(TV, false, false);
                    // The selection is now a root node, so the level-1 branch below does not also
                    // run for the same click.
                    TV.SelectedNode = TV.Nodes[xNode0];
                }

                if (TV.SelectedNode.Level == 1)
                {
                    xNode0 = TV.SelectedNode.Parent.Name;
                    xNode1 = TV.SelectedNode.Name;
                    xMoveUpDown6(xNode1, MoveUp);
                    PopTV(TV, false, false);
                    // The parent is expanded so the reselected member is visible.
                    TV.Nodes[xNode0].Expand();
                    TV.SelectedNode = TV.Nodes[xNode0].Nodes[xNode1];
                }
            }
            catch (Exception e)
            {
            }
        }

        public static void xMoveUpDown3(string xID3, bool MoveUp)
        {
            try
            {
                List<KXLevel> xLevs = GetList3();
                if (xLevs.Select(p => p.SeqNo).ToList().Count < xLevs.Count)
                {
                    xReOrder();
                }
                // Groups in SeqNo order, reversed for a move down, so that the previous item in
                // the loop is always the neighbour in the direction of travel.
                xLevs = xLevs.OrderBy(p => Convert.ToInt32(p.SeqNo)).ToList();
                if (MoveUp == false)
                {
                    xLevs.Reverse();
                }
                // Already first in that direction, so there is nothing to swap.
                if (xLevs[0].xNo.ToString() == xID3)
                {
                    return;
                }
                // A move swaps SeqNo with that neighbour; e.g. moving up the group with 10002 past
                // the one with 10001 gives them 10001 and 10002 in reverse. These objects are the
                // ones held in mLst, so changing them is the real change.
                for (int i = 1; i < xLevs.Count; i++)
                {
                    if (xLevs[i].xNo.ToString() == xID3)
                    {
                        int xSeqNo = xLevs[i].SeqNo;
                        xLevs[i].SeqNo = xLevs[i - 1].SeqNo;
                        xLevs[i - 1].SeqNo = xSeqNo;
                    }
                }
                // Removing and re-adding the same objects only changes their position in mLst.
                // Sorted views ignore that position, but xReOrder, which numbers in list order,
                // does not.
                mLst.RemoveAll(p => p.xNo.ToString().Length == 3);
                mLst.AddRange(xLevs);
            }
            catch (Exception e)
            {

            }
        }

        public static void xMoveUpDown6(string xID6, bool MoveUp)
        {
            try
            {
                // Members move only within their own group, which is identified by the first three
                // digits of the node Name.
                string xID3 = xID6.Substring(0, 3);
                List<KXLevel> xLevs = GetList6(xID3);
                if (xLevs.Select(p => p.SeqNo).ToList().Count < xLevs.Count)
                {
                    xReOrder();
                }
                xLevs = xLevs.OrderBy(p => Convert.ToInt32(p.SeqNo)).ToList();
                if (MoveUp == false)
                {
                    xLevs.Reverse();
                }
                if (xLevs[0].xNo.ToString() == xID6)
                {
                    return;
                }
                for (int i = 1; i < xLevs.Count; i++)
                {
                    if (xLevs[i].xNo.ToString() == xID6)
                    {
                        int xSeqNo = xLevs[i].SeqNo;
                        xLevs[i].SeqNo = xLevs[i - 1].SeqNo;
                        xLevs[i - 1].SeqNo = xSeqNo;
                    }
                }
                // Same object swap as for groups: the group's members are taken out of mLst and
                // appended again with their new SeqNo values.
                mLst.RemoveAll(p => p.xNo.ToString().Length == 6 && p.xNo.ToString().Substring(0, 3) == xID3);
                mLst.AddRange(xLevs);
            }
            catch (Exception e)
            {

            }
        }

        public static void xReOrder()
        {
            try
            {
                // Renumbers SeqNo from 1 in the current list order, not in the earlier SeqNo
                // order: groups get 1, 2, 3 and so on, and members restart at 1 within each group.
                // With only the defaults, groups become 1 to 11 and the next GetNewSeqNo returns
                // 12.
                List<KXLevel> xLst3 = mLst.FindAll(p => p.xNo.ToString().Length == 3).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    xLst3[i].SeqNo = i + 1;
                    List<KXLevel> xLst6 = mLst.FindAll(p => p.xNo.ToString().Length == 6 && p.xNo.ToString().Substring(0, 3) == xLst3[i].xNo.ToString()).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        xLst6[j].SeqNo = j + 1;
                    }
                }
            }
            catch (Exception e)
            {
            }
        }
    }
}
