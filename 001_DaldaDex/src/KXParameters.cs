/*
 * Keeps one static in-memory table of parameters and provides lookup, value resolution, editing,
 * reordering, and CSV import and export over it. The table holds three-digit groups and six-digit
 * children, and a child's first three digits are its group's number. The WinForms handlers take a
 * TreeView and text boxes, change mLst, and then call xPopTV to rebuild the tree. The tree's node
 * keys are the GroupNo strings that later calls read back through SelectedNode.Name. New keys and
 * sequence numbers come from the current maximums in mLst, so they depend on what has already been
 * added. AddDefault seeds the built-in groups and a few children, and both GetList and Clear call
 * it.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// Every member is static, so all forms and callers share the single table in mLst; nothing
    /// here locks it.
    /// </summary>
    public class KXParameters
    {
        public static double mCH = 0;
        /// <summary>
        /// Groups have GroupNo below 1000 (101 upward), and children have six-digit GroupNo equal
        /// to parent * 1000 + serial, for example 113101 under group 113. Many filters here recover
        /// the parent by taking the first three characters of the GroupNo string.
        /// </summary>
        static List<KXParameter> mLst = new List<KXParameter>();

        /// <summary>
        /// Returns every child entry (GroupNo above 999), in list order and not sorted.
        /// </summary>
        public static List<KXParameter> GetList6()
        {
            try
            {
                return mLst.FindAll(p => p.GroupNo > 999);
            }
            catch (Exception)
            {
                return new List<KXParameter>();
            }
        }

        /// <summary>
        /// Matches six-digit keys whose first three digits equal xNo3, so "112" returns 112101 to
        /// 112104 after AddDefault. The length test runs before Substring, so shorter keys are
        /// never cut.
        /// </summary>
        public static List<KXParameter> GetList6(string xNo3)
        {
            try
            {
                return mLst.FindAll(p => p.GroupNo.ToString().Length == 6 && p.GroupNo.ToString().Substring(0, 3) == xNo3);
            }
            catch (Exception)
            {
                return new List<KXParameter>();
            }
        }

        /// <summary>
        /// Returns only the groups, ordered by SeqNo; this is the order xPopTV uses for top-level
        /// nodes.
        /// </summary>
        public static List<KXParameter> GetList3()
        {
            try
            {
                return mLst.FindAll(p => p.GroupNo < 1000).OrderBy(p => p.SeqNo).ToList();
            }
            catch (Exception)
            {
                return new List<KXParameter>();
            }
        }

        /// <summary>
        /// Scans the whole list, groups and children alike, with a floor of 10000. After AddDefault
        /// alone the maximum is 10013, so the result is 10014; on an empty list it is 10001.
        /// </summary>
        static int GetNewSeqNo()
        {
            try
            {
                int xRet = 10000;
                for (int i = 0; i < mLst.Count; i++)
                {
                    if (mLst[i].SeqNo >= xRet)
                    {
                        xRet = mLst[i].SeqNo;
                    }
                }
                xRet++;
                return xRet;
            }
            catch (Exception)
            {
                return 10001;

            }
        }

        /// <summary>
        /// With xParentKey 0, returns the next group number: the largest GroupNo below 1000 (at
        /// least 100) plus one, so 114 after the defaults. Otherwise, returns the next child key
        /// under that parent, with a floor of parent * 1000 + 100. For parent 113 holding only
        /// 113101, that gives 113102. Any exception returns 0.
        /// </summary>
        static int GetNewEntKey(int xParentKey)
        {
            // Integer key no
            try
            {
                // new  eg is  113001+
                int maxGrNo;
                if (xParentKey == 0)
                {
                    maxGrNo = 100;
                    // check existing max no
                    List<KXParameter> xNewEntGrs = mLst.FindAll(p => p.GroupNo < 1000);
                    if (xNewEntGrs != null)
                    {
                        for (int i = 0; i < xNewEntGrs.Count; i++)
                        {
                            if (maxGrNo < xNewEntGrs[i].GroupNo)
                            {
                                maxGrNo = xNewEntGrs[i].GroupNo;
                            }
                        }
                    }
                }
                else
                {
                    // new  eg is  113001+
                    maxGrNo = (xParentKey * 1000) + 100;
                    // check existing max no
                    List<KXParameter> xNewEntGrs = mLst.FindAll(p => p.GroupNo.ToString().Substring(0, 3) == xParentKey.ToString() && p.GroupNo > 999);
                    if (xNewEntGrs != null)
                    {
                        for (int i = 0; i < xNewEntGrs.Count; i++)
                        {
                            if (maxGrNo < xNewEntGrs[i].GroupNo)
                            {
                                maxGrNo = xNewEntGrs[i].GroupNo;
                            }
                        }
                    }
                }
                // Adding one to the floor makes the first group 101 and the first child serial
                // 101, matching the numbering AddDefault uses.
                maxGrNo = maxGrNo + 1;
                return maxGrNo;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Seeds the defaults before returning. The caller gets the shared list object itself, so
        /// changes the caller makes are changes to the table, until xReOrderSeqNo replaces mLst
        /// with a new list.
        /// </summary>
        public static List<KXParameter> GetList()
        {
            try
            {
                AddDefault();
                return mLst;
            }
            catch (Exception)
            {
                return new List<KXParameter>();
            }
        }

        /// <summary>
        /// Compares names case-insensitively and returns a new empty KXParameter rather than null
        /// when nothing matches, so callers cannot tell "missing" from the result alone.
        /// </summary>
        public static KXParameter GetByName(string xName)
        {
            try
            {
                KXParameter xRet = mLst.Find(p => p.ParaName.ToLower() == xName.ToLower());
                if (xRet == null)
                {
                    return new KXParameter();
                }
                return xRet;
            }
            catch (Exception)
            {
                return new KXParameter();
            }
        }

        /// <summary>
        /// Unlike the single-argument overload, this one reports a missing name through the return
        /// value; xRet is then whatever Find returned.
        /// </summary>
        public static Boolean GetByName(string xName, out KXParameter xRet)
        {
            xRet = new KXParameter();
            try
            {
                xRet = mLst.Find(p => p.ParaName.ToLower() == xName.ToLower());
                if (xRet == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Looks up by exact GroupNo, so the same call finds a group (113) or a child (113101).
        /// </summary>
        public static Boolean GetByID(int xID, out KXParameter xRet)
        {
            xRet = new KXParameter();
            try
            {
                xRet = mLst.Find(p => p.GroupNo == xID);
                if (xRet == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Converts the text to an integer key, so both group numbers and six-digit child keys can
        /// be found by string. Text that is not a number returns false.
        /// </summary>
        public static Boolean GetByID(string xID, out KXParameter xRet)
        {
            xRet = new KXParameter();
            try
            {
                // Convert.ToInt32 throws on non-numeric or overflowing text, and the catch turns
                // that into false.
                return KXParameters.GetByID(Convert.ToInt32(xID), out xRet);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Text that parses as a number is its own value, so "2.5" yields 2.5 without any lookup.
        /// Otherwise KXParamChValues is asked first and KXParamRangeValues second, with xCH passed
        /// to both. There is no fallback to the stored default here, so a known name with neither
        /// value gives false.
        /// </summary>
        public static Boolean GetValueForCond(string ParamName, double xCH, out double xVal)
        {
            xVal = 0;
            try
            {
                // numeric not allowed as name
                if (double.TryParse(ParamName, out xVal))
                {
                    return true;
                }
                if (KXParameters.GetByName(ParamName) == null)  // check exists
                {
                    return false;
                }
                // In this Sequence Only

                if (KXParamChValues.GetValue(ParamName, xCH, out xVal))
                {
                    return true;
                }

                if (KXParamRangeValues.GetValue(ParamName, xCH, out xVal))
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Resolves a value the same way as GetValueForCond, but always returns a number. Numeric
        /// text parses to itself, an unknown name gives 0, and a known name with no channel or
        /// range value gives its ParaDefaultValue.
        /// </summary>
        public static double GetValue(string ParamName, double xCH)
        {
            try
            {
                double DefaultVal = 0;
                double xRetVal = 0;
                // numeric not allowed as name
                if (double.TryParse(ParamName, out DefaultVal))
                {
                    return DefaultVal;
                }
                KXParameter xItem = new KXParameter();
                // The name must exist before its default is read; the channel and range tables are
                // only consulted for names in this list.
                if (KXParameters.GetByName(ParamName, out xItem) == false) return 0;

                DefaultVal = xItem.ParaDefaultValue;
                // In this Sequence Only

                if (KXParamChValues.GetValue(ParamName, xCH, out xRetVal))
                {
                    return xRetVal;
                }
                if (KXParamRangeValues.GetValue(ParamName, xCH, out xRetVal))
                {
                    return xRetVal;
                }
                return DefaultVal;

            }
            catch (Exception)
            {
                return 0;
            }
        }


        /// <summary>
        /// Each entry is added only when its GroupNo is missing, so repeated calls add nothing
        /// twice and keep any values already stored. Thirteen groups, 101 to 113, get SeqNo 10001
        /// to 10013. Then 113101 and 112101 to 112104 are added as children, with the fixed
        /// starting values shown.
        /// </summary>
        static public void AddDefault()
        {
            try
            {
                if (!mLst.Exists(p => p.GroupNo == 101))
                {
                    mLst.Add(new KXParameter(101, 10001, "X", 0, true));
                }
                if (!mLst.Exists(p => p.GroupNo == 102))
                {
                    mLst.Add(new KXParameter(102, 10002, "Y", 0, true));
                }
                if (!mLst.Exists(p => p.GroupNo == 103))
                {
                    mLst.Add(new KXParameter(103, 10003, "dx", 0, true));
                }
                if (!mLst.Exists(p => p.GroupNo == 104))
                {
                    mLst.Add(new KXParameter(104, 10004, "dy", 0, true));
                }
                if (!mLst.Exists(p => p.GroupNo == 105))
                {
                    mLst.Add(new KXParameter(105, 10005, "Sl", 0, true));
                }
                if (!mLst.Exists(p => p.GroupNo == 106))
                {
                    mLst.Add(new KXParameter(106, 10006, "L", 0, true));
                }
                if (!mLst.Exists(p => p.GroupNo == 107))
                {
                    mLst.Add(new KXParameter(107, 10007, "R", 0, true));
                }
                if (!mLst.Exists(p => p.GroupNo == 108))
                {
                    mLst.Add(new KXParameter(108, 10008, "Theta", 0, true));
                }
                if (!mLst.Exists(p => p.GroupNo == 109))
                {
                    mLst.Add(new KXParameter(109, 10009, "Misc", 0, true));
                }
                if (!mLst.Exists(p => p.GroupNo == 110))
                {
                    mLst.Add(new KXParameter(110, 10010, "Condition", 0, true));
                }
                if (!mLst.Exists(p => p.GroupNo == 111))
                {
                    mLst.Add(new KXParameter(111, 10011, "Height", 0, true));
                }

                if (!mLst.Exists(p => p.GroupNo == 112))
                {
                    mLst.Add(new KXParameter(112, 10012, "Ver", 0, true));
                }

                if (!mLst.Exists(p => p.GroupNo == 113))
                {
                    mLst.Add(new KXParameter(113, 10013, "Calc", 0, true));
                }

                // Children reuse SeqNo values from 10001 upward; this does not clash with groups,
                // because SeqNo ordering is only ever applied inside one group's children or among
                // the groups.
                if (!mLst.Exists(p => p.GroupNo == 113101))
                {
                    mLst.Add(new KXParameter(113101, 10001, "Temp", 0, false));
                }

                if (!mLst.Exists(p => p.GroupNo == 112101))
                {
                    mLst.Add(new KXParameter(112101, 10001, "VerUpLeft", -999, false));
                }
                if (!mLst.Exists(p => p.GroupNo == 112102))
                {
                    mLst.Add(new KXParameter(112102, 10002, "VerUpRight", 999, false));
                }
                if (!mLst.Exists(p => p.GroupNo == 112103))
                {
                    mLst.Add(new KXParameter(112103, 10003, "VerDownLeft", 999, false));
                }
                if (!mLst.Exists(p => p.GroupNo == 112104))
                {
                    mLst.Add(new KXParameter(112104, 10004, "VerDownRight", -999, false));
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// With xClr true the table is emptied first, so the defaults are gone until AddDefault
        /// runs again. No duplicate keys or names are checked.
        /// </summary>
        public static void AddRange(List<KXParameter> xEntity, bool xClr = false)
        {
            try
            {
                if (xClr) mLst.Clear();
                mLst.AddRange(xEntity);
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Appends as given; key and name uniqueness is the caller's responsibility.
        /// </summary>
        public static void Add(KXParameter xEntity)
        {
            try
            {
                mLst.Add(xEntity);
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Creates a user group from the text box and then selects its tree node by key. A blank
        /// name does nothing. The duplicate check is case-insensitive and runs against every entry,
        /// children included.
        /// </summary>
        public static void Add3(TreeView TV, TextBox txtName)
        {
            try
            {
                string xName = txtName.Text.Trim();
                if (xName == "")
                {
                    return;
                }
                if (mLst.Exists(p => p.ParaName.ToLower() == xName.ToLower()))
                {
                    MessageBox.Show("Duplicate Group Name");
                    return;
                }
                // After the defaults, the first user group gets number 114 and a SeqNo one above
                // the largest in use, so it appears after the built-in groups.
                int xGrNo = GetNewEntKey(0);
                int xSn = GetNewSeqNo();
                var xNew = new KXParameter(xGrNo, xSn, txtName.Text, 0, false);
                mLst.Add(xNew);

                // The tree must be rebuilt before selection, because the new group's node only
                // exists after xPopTV runs.
                xPopTV(TV, 0, false);
                TV.SelectedNode = TV.Nodes[xGrNo.ToString()];

            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a variable under a named group and creates the group first if it is missing. Known
        /// built-in names keep their fixed numbers; any other name gets the next free group number
        /// and SeqNo. A name that already exists, in any group, is silently ignored.
        /// </summary>
        public static void AddNew(string xVariName, string ParentGroup, double xValue, string xParamType)
        {
            try
            {
                // Fallback parent used when the group lookup below finds nothing.
                int xParentGrNo = 101; // X

                // The group is created only when no entry of that name exists. The built-in names
                // are then compared case-sensitively, so "x" gets a new group number rather than
                // 101.
                if (mLst.Find(p => p.ParaName.ToLower() == ParentGroup.ToLower()) == null)
                {
                    int xGrpNo = GetNewEntKey(0);
                    int xSeqSn = GetNewSeqNo();
                    if (ParentGroup == "X")
                    {
                        xGrpNo = 101;
                        xSeqSn = 10001;
                    }
                    else if (ParentGroup == "Y")
                    {
                        xGrpNo = 102;
                        xSeqSn = 10002;
                    }
                    else if (ParentGroup == "dx")
                    {
                        xGrpNo = 103;
                        xSeqSn = 10003;
                    }
                    else if (ParentGroup == "dy")
                    {
                        xGrpNo = 104;
                        xSeqSn = 10004;
                    }
                    else if (ParentGroup == "Sl")
                    {
                        xGrpNo = 105;
                        xSeqSn = 10005;
                    }
                    else if (ParentGroup == "L")
                    {
                        xGrpNo = 106;
                        xSeqSn = 10006;
                    }
                    else if (ParentGroup == "R")
                    {
                        xGrpNo = 107;
                        xSeqSn = 10007;
                    }
                    else if (ParentGroup == "Theta")
                    {
                        xGrpNo = 108;
                        xSeqSn = 10008;
                    }
                    else if (ParentGroup == "Misc")
                    {
                        xGrpNo = 109;
                        xSeqSn = 10009;
                    }
                    else if (ParentGroup == "Condition")
                    {
                        xGrpNo = 110;
                        xSeqSn = 10010;
                    }
                    else if (ParentGroup == "Height")
                    {
                        xGrpNo = 111;
                        xSeqSn = 10011;
                    }
                    else if (ParentGroup == "Ver")
                    {
                        xGrpNo = 112;
                        xSeqSn = 10012;
                    }
                    else if (ParentGroup == "Calc")
                    {
                        xGrpNo = 113;
                        xSeqSn = 10013;
                    }

                    mLst.Add(new KXParameter(xGrpNo, xSeqSn, ParentGroup, 0, true));

                }
                // An existing name stops the add even when it belongs to a different group, and no
                // value is changed.
                var xItmSame = mLst.Find(p => p.ParaName.ToLower() == xVariName.ToLower());
                if (xItmSame != null)
                {
                    // exisis nothing to do
                    return;
                }
                var xItmTest = mLst.Find(p => p.ParaName.ToLower() == ParentGroup.ToLower());
                if (xItmTest != null)
                {
                    xParentGrNo = xItmTest.GroupNo;
                }

                // Maximum use seq no
                int xMaxUsedSeq = 10000;
                // Children are found by the first three digits of their key, so this only works
                // for three-digit group numbers.
                string xGrNo = Convert.ToString(xParentGrNo);
                // check existing max no
                int xNewGrNo = (xParentGrNo * 1000) + 100;
                List<KXParameter> xNewEntGrs = mLst.FindAll(p => p.GroupNo.ToString().Substring(0, 3) == xGrNo && p.GroupNo > 999);
                if (xNewEntGrs != null)
                {
                    for (int i = 0; i < xNewEntGrs.Count; i++)
                    {
                        if (xNewEntGrs[i].SeqNo > xMaxUsedSeq)
                        {
                            xMaxUsedSeq = xNewEntGrs[i].SeqNo;
                        }
                        if (xNewEntGrs[i].GroupNo > xNewGrNo)
                        {
                            xNewGrNo = xNewEntGrs[i].GroupNo;
                        }
                    }
                }
                xMaxUsedSeq = xMaxUsedSeq + 1;
                xNewGrNo = xNewGrNo + 1;

                // Add Variable
                bool xIsVar = true;
                // Only the exact string "Constant" makes a constant; any other type text produces
                // a variable.
                if (xParamType == "Constant")
                {
                    xIsVar = false;
                }

                // Record add
                mLst.Add(new KXParameter(xNewGrNo, xMaxUsedSeq, xVariName, xValue, xIsVar));

            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Expects at least a name and a value; a shorter array throws and is swallowed. The name
        /// match is case-sensitive, and unknown names are ignored rather than created. Unparsable
        /// values leave the stored default unchanged. Parsing uses the invariant culture, so "1.5"
        /// always means one and a half.
        /// </summary>
        public static void SaveValue(string[] xParameters)
        {
            try
            {
                var xItmOver = mLst.Find(p => p.ParaName == xParameters[0]);
                if (xItmOver == null) return;
                if (double.TryParse(xParameters[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double xVal))
                {
                    xItmOver.ParaDefaultValue = xVal;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Pairs each name with the value at the same index, so xValues must be at least as long as
        /// xNames; Validate produces arrays of equal length. Blank names are skipped.
        /// </summary>
        public static void Save(TreeView TV, string[] xNames, string[] xValues)
        {
            try
            {
                for (int i = 0; i < xNames.Length; i++)
                {
                    if (xNames[i].Trim() != "")
                    {
                        Save1(TV, xNames[i], xValues[i]);
                    }
                }

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Adds one constant under the group of the selected node. Taking the first three
        /// characters works whether a group or one of its children is selected.
        /// </summary>
        public static void Save1(TreeView TV, string xName, string xVal)
        {
            try
            {
                if (Validation(TV, xName) == false) return;
                // found no to save

                int xNewGrNo = GetNewEntKey(Convert.ToInt32(TV.SelectedNode.Name.Substring(0, 3)));
                // get max seq no
                int xSeqSn = GetNewSeqNo();

                bool xIsVar = false;
                // When the text does not parse, TryParse leaves xDefVal at 0, and that becomes the
                // default.
                if (double.TryParse(xVal, out double xDefVal))
                {
                    xDefVal = Convert.ToDouble(xVal);
                }

                KXParameter xNew = new KXParameter(xNewGrNo, xSeqSn, xName, xDefVal, xIsVar);
                mLst.Add(xNew);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Changes only the default value of the selected child. Group nodes (keys below 999) are
        /// refused. The name box must still hold the node's name, compared case-insensitively, so
        /// names cannot be changed here.
        /// </summary>
        public static void UpDate(TreeView TV, TextBox txtName, TextBox txtValue)
        {
            try
            {
                if (TV.SelectedNode.Name == "")
                {
                    return;
                }
                if (Convert.ToInt32(TV.SelectedNode.Name) < 999)
                {
                    // Cannot edit 
                    return;
                }

                if (TV.SelectedNode.Text.ToLower() != txtName.Text.Trim().ToLower())
                {
                    MessageBox.Show("You Cannot UpDate Parameter Names ?","CalQuan");
                    return;
                }

                string xGrNo = TV.SelectedNode.Name;
                KXParameter item = mLst.Find(p => p.GroupNo.ToString() == xGrNo);
                if (item == null) return;

                // An unparsable value is skipped silently, but the tree is still rebuilt and the
                // node reselected.
                if (double.TryParse(txtValue.Text, out double xVal))
                {
                    item.ParaDefaultValue = xVal;
                }

                // populate
                xPopTV(TV, 0, false);

                txtName.Text = item.ParaName;
                txtName.Focus();

                // After xPopTV the old nodes are gone, so the parent is found again by its
                // three-digit key and the child by its full key.
                int xFill = TV.Nodes.IndexOfKey(Convert.ToString(item.GroupNo).Substring(0, 3));
                TV.Nodes[xFill].Expand();

                int xChNdNo = TV.Nodes[xFill].Nodes.IndexOfKey(Convert.ToString(item.GroupNo));
                TV.SelectedNode = TV.Nodes[xFill].Nodes[xChNdNo];
            }
            catch
            {
            }
        }

        /// <summary>
        /// Case-sensitive name match, and unlike the TreeView overload, it does not refuse groups.
        /// </summary>
        public static void UpDate(string ParamName, double xParamVal)
        {
            try
            {
                var xItem = mLst.Find(p => p.ParaName == ParamName);
                if (xItem == null) return;
                xItem.ParaDefaultValue = xParamVal;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Renumbers each group's children consecutively in SeqNo order, starting at parent * 1000
        /// + 101. For example, children 113101 and 113105 become 113101 and 113102. Each group's
        /// child list is collected before its keys change, and the three-digit prefix is kept, so
        /// other groups are not disturbed.
        /// </summary>
        public static void UpdateGrpNo()
        {
            try
            {
                var xLst = mLst.FindAll(p => p.GroupNo < 1000).OrderBy(p => p.SeqNo).ToList();
                if (xLst == null) return;

                for (int i = 0; i < xLst.Count; i++)
                {
                    // update child
                    int xMasterGrNo = xLst[i].GroupNo;
                    string xGrNo = Convert.ToString(xLst[i].GroupNo);
                    var xChild = mLst.FindAll(p => p.GroupNo.ToString().Substring(0, 3) == xGrNo && p.GroupNo > 999).OrderBy(p => p.SeqNo).ToList();
                    int xSerial = 100;
                    for (int j = 0; j < xChild.Count; j++)
                    {
                        xSerial++;
                        xChild[j].GroupNo = xMasterGrNo * 1000 + xSerial;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes the selected group with all of its children, or a single child, after a Yes/No
        /// prompt, then rebuilds the tree and expands the affected group.
        /// </summary>
        public static void Delete(TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    MessageBox.Show("Parameter Not Selected");
                    return;
                }

                // has parameter
                string xGrNo = TV.SelectedNode.Name;
                int xGrN = Convert.ToInt32(xGrNo);

                if (xGrNo.Length == 3)  // Parent
                {
                    // Groups 101 to 111 are refused; every other group, 112 and 113 included, can
                    // be removed.
                    if (xGrN > 100 && xGrN < 112)
                    {
                        MessageBox.Show("Basic Groups Can Not Be Deleted");
                        return;
                    }

                    if (MessageBox.Show("Do You Want To Delete Group ?", "CalQuan",
                    MessageBoxButtons.YesNo) == DialogResult.No) return;

                    // The prefix match also catches the group's own three-digit entry, so the
                    // group and all its children go together.
                    mLst.RemoveAll(p => p.GroupNo.ToString().Substring(0, 3) == xGrNo.Substring(0, 3));
                }
                else
                {
                    if (MessageBox.Show("Do You Want To Delete Parameter ?", "CalQuan",
                    MessageBoxButtons.YesNo) == DialogResult.No) return;
                    mLst.RemoveAll(p => p.GroupNo.ToString() == xGrNo);
                }

                xPopTV(TV, 0, false);
                if (xGrNo.Length == 3)  // Parent
                {
                    int xGNo = TV.Nodes.IndexOfKey(Convert.ToString(xGrN));
                    TV.Nodes[xGNo].Expand();
                    TV.SelectedNode = TV.Nodes[xGNo];
                }
                else
                {
                    // For a deleted child, selection moves to its parent group node.
                    int xGNo = TV.Nodes.IndexOfKey(Convert.ToString(xGrN).Substring(0, 3));
                    TV.Nodes[xGNo].Expand();
                    int xChNdNo = TV.Nodes[xGNo].Nodes.IndexOfKey(Convert.ToString(xGrN));
                    TV.SelectedNode = TV.Nodes[xGNo];
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Removes only the children of the selected node's group and keeps the group entry itself,
        /// then reselects that group.
        /// </summary>
        public static void DeleteGroup(TreeView TVDeclare)
        {
            try
            {
                if (TVDeclare.SelectedNode == null)
                {
                    return;
                }

                if (MessageBox.Show("Do You Want To Delete All Group Members ?", "CalQuan",
                  MessageBoxButtons.YesNo) == DialogResult.No) return;
                string EntKey = TVDeclare.SelectedNode.Name.Substring(0, 3);

                // first remove decleration
                mLst.RemoveAll(p => p.GroupNo.ToString().Substring(0, 3) == EntKey && p.GroupNo > 999);

                xPopTV(TVDeclare, 0, false);

                int xItm = TVDeclare.Nodes.IndexOfKey(EntKey.ToString());
                TVDeclare.SelectedNode = TVDeclare.Nodes[xItm];
                TVDeclare.SelectedNode.Expand();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Dropping the list and reseeding restores the built-in groups and children with their
        /// fixed starting values, so every user entry and edited value is lost.
        /// </summary>
        public static void Clear()
        {
            // clear all user values
            try
            {
                mLst.Clear();
                AddDefault();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Splits the comma-separated names and values from the two text boxes into arrays of equal
        /// length. Name tokens that parse as numbers are dropped, and the rest are trimmed. Extra
        /// values are ignored and missing values become "0". For example, names "a,5,b" with values
        /// "1" give names [a, b] and values ["1", "0"]. On failure both outputs are set to a
        /// two-element array of "z".
        /// </summary>
        public static Boolean Validate(TreeView TV, TextBox txtName, TextBox txtValue, out string[] xNames, out string[] xValues)
        {
            xValues = "z,z".Split(',');
            xNames = "z,z".Split(',');
            // change as alll are both name and values
            try
            {
                if (TV.SelectedNode == null) return false;
                if (txtName.Text.Trim() == "") return false; // text = values

                string xGroupNo = TV.SelectedNode.Name.Substring(0, 3);
                // chek all names exists

                xNames = txtName.Text.Split(',');
                // Collects the non-numeric names in order before they are copied into a fixed-size
                // array.
                List<string> x = new List<string>();

                for (int i = 0; i < xNames.Length; i++)
                {
                    if (double.TryParse(xNames[i], out double xNum) == false)
                    {
                        x.Add(xNames[i].ToString().Trim());
                    }
                }

                xNames = new string[x.Count];
                for (int i = 0; i < x.Count; i++)
                {
                    xNames[i] = x[i];
                }


                // Sized from the filtered names, so each value slot lines up with a kept name by
                // index. Values are not trimmed.
                xValues = new string[xNames.Length];

                // check values
                string[] xVals0 = txtValue.Text.Split(',');
                for (int i = 0; i < xVals0.Length; i++)
                {
                    if (i < (xNames.Length))
                    {
                        xValues[i] = xVals0[i];
                    }
                }
                if (xVals0.Length < xNames.Length)
                {
                    int x4 = xNames.Length - xVals0.Length;
                    for (int i = 0; i < x4; i++)
                    {
                        xValues[xVals0.Length + i] = "0";
                    }
                }

                // params
                return true;

            }
            catch (Exception)
            {
                xValues = "z,z".Split(',');
                xNames = "z,z".Split(',');
                return false;
            }
        }

        /// <summary>
        /// Fails with a message when nothing is selected, or when the name already exists anywhere
        /// in the list; this existence check is case-sensitive.
        /// </summary>
        public static Boolean Validation(TreeView TV, string xName)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    MessageBox.Show("Group Not Selected");
                    return false;

                }
                KXParameter xItm = mLst.Find(p => p.ParaName == xName);
                if (xItm != null)
                {
                    MessageBox.Show("Name -" + xItm.ParaName + " Already Exist");
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Rebuilds the whole tree from mLst. Groups are ordered by SeqNo and their children by
        /// SeqNo. Each node's key is its GroupNo string and its text is ParaName. Other methods
        /// depend on these keys to find nodes through Nodes[key] and IndexOfKey.
        /// </summary>
        public static void xPopTV(TreeView TV, int xFlag = 0, bool xDelParentIfNoChild = false) //xFlag =0 all, 1 variables, 2 constants
        {
            try
            {
                TV.Nodes.Clear();
                List<KXParameter> xParamGroups = mLst.FindAll(p => p.GroupNo < 1000).OrderBy(p => p.SeqNo).ToList(); // null set

                if (xParamGroups == null) return;
                for (int i = 0; i < xParamGroups.Count; i++)
                {
                    TreeNode xRoot = TV.Nodes.Add(Convert.ToString(xParamGroups[i].GroupNo), xParamGroups[i].ParaName);

                    // add children

                    string xGroupNo = Convert.ToString(xParamGroups[i].GroupNo);
                    var xParams = mLst.FindAll(p => p.GroupNo.ToString().Substring(0, 3) == xGroupNo && p.GroupNo > 999);
                    // xFlag 1 keeps only variables, 2 keeps only constants, and any other value
                    // keeps all children.
                    if (xFlag == 1) // variables
                    {
                        xParams = xParams.FindAll(p => p.IsVariable).OrderBy(p => p.SeqNo).ToList();
                    }
                    else if (xFlag == 2) // constants
                    {
                        xParams = xParams.FindAll(p => p.IsVariable == false).OrderBy(p => p.SeqNo).ToList();
                    }
                    else
                    {
                        xParams = xParams.OrderBy(p => p.SeqNo).ToList();
                    }
                    if (xParams.Count > 0)
                    {
                        for (int j = 0; j < xParams.Count; j++)
                        {
                            xRoot.Nodes.Add(Convert.ToString(xParams[j].GroupNo), xParams[j].ParaName);
                        }
                    }
                    else if (xDelParentIfNoChild)    // no children
                    {
                        TV.Nodes.Remove(xRoot);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Like xPopTV, but child text also shows the default value, as " name (value )", and
        /// variables are shown checked. Because that text is not the bare name, MoveUp and
        /// MoveDown, which match node text against ParaName, cannot work on a tree built here.
        /// </summary>
        public static void xPopTVChk(TreeView TV, bool xDelParentIfNoChild)
        {
            try
            {
                TV.Nodes.Clear();
                List<KXParameter> xParamGroups = mLst.FindAll(p => p.GroupNo < 1000).OrderBy(p => p.SeqNo).ToList(); // null set

                if (xParamGroups == null) return;
                for (int i = 0; i < xParamGroups.Count; i++)
                {
                    TreeNode xRoot = TV.Nodes.Add(Convert.ToString(xParamGroups[i].GroupNo), xParamGroups[i].ParaName);

                    // add children
                    string xGroupNo = Convert.ToString(xParamGroups[i].GroupNo);
                    var xParams = mLst.FindAll(p => p.GroupNo.ToString().Substring(0, 3) == xGroupNo && p.GroupNo > 999).OrderBy(p => p.SeqNo).ToList();
                    for (int j = 0; j < xParams.Count; j++)
                    {
                        TreeNode xChild = xRoot.Nodes.Add(Convert.ToString(xParams[j].GroupNo), " " + xParams[j].ParaName + " (" + xParams[j].ParaDefaultValue.ToString() + " )");

                        if (xParams[j].IsVariable)
                        {
                            xChild.Checked = true;
                        }
                    }
                    if (xDelParentIfNoChild)
                    {
                        if (xRoot.Nodes.Count == 0)
                        {
                            TV.Nodes.Remove(xRoot);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads "name,value" lines and updates the defaults of existing parameters through
        /// SaveValue. Blank lines, short lines, and lines whose second field is not a number are
        /// skipped. This drops the "Name,Value," header that WriteToFile writes. Names not already
        /// in the list are ignored.
        /// </summary>
        public static void ReadDefaults(string xFileName)
        {
            try
            {
                FileStream xFile = new FileStream(xFileName, FileMode.Open, FileAccess.Read);
                StreamReader xSr = new StreamReader(xFile);
                string InS = "";
                while (xSr.EndOfStream == false)
                {
                    InS = xSr.ReadLine().Trim();
                    if (InS != "")
                    {
                        string[] items = InS.Split(',');
                        // check numeric

                        if (items.Length >= 2 && items[0].ToString().Trim() != "" && double.TryParse(items[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double xNo))
                        {
                            SaveValue(items);
                        }
                    }
                }
                xSr.Close();
                xFile.Close();
            }
            catch (Exception)
            {
            }
        }

        public static void WriteToFile(Boolean xOpen = true)
        {
            try
            {
                // The same file name is used by ReadFromFile, so the two methods round-trip
                // through one CSV per project.
                string xFileAdd = CQBVar.Path.Drive + CQBVar.PrjName + "\\ParamDefVal.csv";
                if (File.Exists(xFileAdd))
                {
                    File.Delete(xFileAdd);
                }
                StreamWriter xE = new StreamWriter(xFileAdd);
                // Only children are written, grouped by their parent in list order rather than by
                // SeqNo; group entries never appear as rows.
                List<KXParameter> xParamGroups = mLst.FindAll(p => p.GroupNo < 1000); // null set

                xE.Write("Name");
                xE.Write(',');
                xE.Write("Value");
                xE.Write(',');
                xE.Write(xE.NewLine);

                for (int i = 0; i < xParamGroups.Count; i++)
                {
                    // add children
                    var xParams = mLst.FindAll(p => p.GroupNo > 999 && p.GroupNo.ToString().Substring(0, 3) == xParamGroups[i].GroupNo.ToString());
                    for (int j = 0; j < xParams.Count; j++)
                    {
                        xE.Write(Convert.ToString(xParams[j].ParaName));
                        xE.Write(',');
                        // Written with the invariant culture so ReadDefaults, which parses with
                        // the invariant culture, reads the same number back. The trailing comma
                        // adds an empty third field, which the reader tolerates.
                        xE.Write(Convert.ToString(xParams[j].ParaDefaultValue, CultureInfo.InvariantCulture));
                        xE.Write(',');
                        xE.Write(xE.NewLine);
                    }
                }

                xE.Close();

                if (xOpen == true)
                {
                    BaseFunctions.OpenFile(xFileAdd);
                }
            }
            catch (Exception)
            {
            }
        }
        public static void ReadFromFile(TreeView TVDeclare)
        {
            try
            {
                // Reading only overwrites defaults of names already present, then the tree is
                // refreshed to show them.
                string FileNameTXT = CQBVar.Path.Drive + CQBVar.PrjName + "\\ParamDefVal.csv";
                if (File.Exists(FileNameTXT) == false)
                {
                    MessageBox.Show("File Not Found : " + FileNameTXT);
                    return;
                }
                ReadDefaults(FileNameTXT);
                xPopTV(TVDeclare, 0, false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds a parameter to group xGrNo unless the name already exists, compared
        /// case-insensitively. The group itself is not checked or created. The key floor here is
        /// parent * 1000 + 1, unlike AddNew's + 100. So an empty group 109 gets 109002, while a
        /// group holding 109101 gets 109102. The SeqNo is the group's largest plus one, or 10001
        /// for an empty group.
        /// </summary>
        public static void CreateIfReqd(string xName, string VorC, int xGrNo, double xDefaultValue)
        {
            try
            {
                var xItmOver = mLst.Find(p => p.ParaName.ToLower() == xName.ToLower());
                if (xItmOver != null) return;

                // create as param exist nothing to do
                int xNewGrNo = (xGrNo * 1000) + 1;
                // get max seq no
                int xSeqSn = 10000;
                // get the new sequence no to add the variables
                List<KXParameter> xEntChs = mLst.FindAll(p => p.GroupNo.ToString().Substring(0, 3) == xGrNo.ToString() && p.GroupNo > 999);
                for (int i = 0; i < xEntChs.Count; i++)
                {
                    if (xEntChs[i].SeqNo > xSeqSn) xSeqSn = xEntChs[i].SeqNo;
                    if (xEntChs[i].GroupNo > xNewGrNo) xNewGrNo = xEntChs[i].GroupNo;
                }
                xSeqSn = xSeqSn + 1;
                xNewGrNo = xNewGrNo + 1;
                // Add Variable 
                bool xIsVar = true;
                if (VorC == "Constant")
                {
                    xIsVar = false;
                }
                // Record add
                mLst.Add(new KXParameter(xNewGrNo, xSeqSn, xName, xDefaultValue, xIsVar));

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Adds xName to the same group as xNameToMirror and copies its default value. Nothing is
        /// added when the name already exists or the mirror is missing.
        /// </summary>
        public static void CreateIfReqd(string xName, string VorC, string xNameToMirror)
        {
            try
            {
                var xItmOver = mLst.Find(p => p.ParaName.ToLower() == xName.ToLower());
                if (xItmOver != null) return;
                // check if mirror exists
                var xItmMirror = mLst.Find(p => p.ParaName.ToLower() == xNameToMirror.ToLower());
                if (xItmMirror == null)
                {
                    return;
                }

                // find group
                int xGrNo = Convert.ToInt32(Convert.ToString(xItmMirror.GroupNo).Substring(0, 3));

                // create as param exist nothing to do
                int xNewGrNo = (xGrNo * 1000) + 1;
                // get max seq no
                int xSeqSn = 10000;
                // get the new sequence no to add the variables
                List<KXParameter> xEntChs = mLst.FindAll(p => p.GroupNo.ToString().Substring(0, 3) == xGrNo.ToString() && p.GroupNo > 999);
                for (int i = 0; i < xEntChs.Count; i++)
                {
                    if (xEntChs[i].SeqNo > xSeqSn) xSeqSn = xEntChs[i].SeqNo;
                    if (xEntChs[i].GroupNo > xNewGrNo) xNewGrNo = xEntChs[i].GroupNo;
                }
                xSeqSn = xSeqSn + 1;
                xNewGrNo = xNewGrNo + 1;

                // In groups 101 and 105 the copied default is negated, so a mirror holding 2.5
                // gives -2.5.
                double xDefVal = xItmMirror.ParaDefaultValue; if (xGrNo == 101 || xGrNo == 105) xDefVal = -1 * xDefVal;

                bool xIsVar = true;
                if (VorC == "Constant")
                {
                    xIsVar = false;
                }
                // Record add
                mLst.Add(new KXParameter(xNewGrNo, xSeqSn, xName, xDefVal, xIsVar));

            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Swaps SeqNo with the sibling above, so the order changes while both keys stay the same.
        /// That is why the selected node can be found again by its old key after the rebuild. Group
        /// nodes and the first child are left alone. The parent must be a top-level node, as xPopTV
        /// builds it.
        /// </summary>
        public static void MoveUp(TreeView TV)
        {
            // variables sort with seqno
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }
                if (TV.SelectedNode.Name.Length < 6)
                {
                    // only variables
                    return;
                }
                string xSrName = "";
                string xPreName = "";

                xSrName = TV.SelectedNode.Name;
                int xInd = TV.SelectedNode.Index;
                if (xInd == 0)
                {
                    return;
                }
                string CurName = TV.SelectedNode.Text;
                // Entries are found by the node text, so this expects tree text equal to ParaName
                // and the first exact-case match in the list.
                int xSrcIdx = mLst.FindIndex(p => p.ParaName == CurName);
                string xPLd = TV.SelectedNode.Parent.Name;
                xPreName = TV.Nodes[xPLd].Nodes[xInd - 1].Text;
                int xPrevIdx = mLst.FindIndex(p => p.ParaName == xPreName);

                if (xPrevIdx == -1 || xSrcIdx == -1) return;

                int xSn = mLst[xPrevIdx].SeqNo;
                mLst[xPrevIdx].SeqNo = mLst[xSrcIdx].SeqNo;
                mLst[xSrcIdx].SeqNo = xSn;

                xPopTV(TV, 0, false);
                TV.SelectedNode = TV.Nodes[xSrName.Substring(0, 3)].Nodes[xSrName];
                TV.Nodes[xSrName.Substring(0, 3)].Expand();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mirror of MoveUp: swaps SeqNo with the sibling below, and does nothing for the last
        /// child of a group.
        /// </summary>
        public static void MoveDown(TreeView TV)
        {
            // variables sort with seqno
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }
                if (TV.SelectedNode.Name.Length < 6)
                {
                    // only variables
                    return;
                }
                string xSrName = "";
                string xNextName = "";

                xSrName = TV.SelectedNode.Name;
                int xInd = TV.SelectedNode.Index;
                string CurName = TV.SelectedNode.Text;
                int xSrcIdx = mLst.FindIndex(p => p.ParaName == CurName);
                string xPLd = TV.SelectedNode.Parent.Name;
                int xMaxCh = TV.Nodes[xPLd].Nodes.Count;
                if (xInd == xMaxCh - 1)
                {
                    return;
                }
                xNextName = TV.Nodes[xPLd].Nodes[xInd + 1].Text;
                int xNextIdx = mLst.FindIndex(p => p.ParaName == xNextName);

                if (xNextIdx == -1 || xSrcIdx == -1) return;

                int xSn = mLst[xNextIdx].SeqNo;
                mLst[xNextIdx].SeqNo = mLst[xSrcIdx].SeqNo;
                mLst[xSrcIdx].SeqNo = xSn;

                xPopTV(TV, 0, false);
                TV.SelectedNode = TV.Nodes[xSrName.Substring(0, 3)].Nodes[xSrName];
                TV.Nodes[xSrName.Substring(0, 3)].Expand();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Case-sensitive, unlike IsParameterOrValue and GetByName.
        /// </summary>
        public static Boolean Exists(string xName)
        {
            try
            {
                if (mLst.Find(p => p.ParaName == xName) == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }
        /// <summary>
        /// Checks only six-digit keys, so group names never count as matches; the match is
        /// case-sensitive.
        /// </summary>
        public static Boolean Exists6(string xName) // exists 6 levels
        {
            try
            {
                if (mLst.Find(p => p.GroupNo.ToString().Length == 6 && p.ParaName == xName) == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }


        /// <summary>
        /// Returns true for any numeric text, or for a name matched case-insensitively; the parser
        /// and the expression code can use it to accept either operand form.
        /// </summary>
        public static Boolean IsParameterOrValue(string xName)
        {
            try
            {
                if (double.TryParse(xName, out double xNum))
                {
                    return true;
                }
                else
                {
                    return mLst.Exists(p => p.ParaName.ToLower() == xName.ToLower());
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// For a group key, expands and selects that group. For a child key, expands the parent and
        /// selects the parent node, not the child.
        /// </summary>
        public static void SelectName(string GroupNo, TreeView TV)
        {
            try
            {
                int xGNo;
                if (Convert.ToInt32(GroupNo) < 999)
                {
                    xGNo = TV.Nodes.IndexOfKey(GroupNo);
                    TV.Nodes[xGNo].Expand();
                    TV.SelectedNode = TV.Nodes[xGNo];
                }
                else
                {
                    xGNo = TV.Nodes.IndexOfKey(Convert.ToString(GroupNo).Substring(0, 3));
                    TV.Nodes[xGNo].Expand();
                    int xChNdNo = TV.Nodes[xGNo].Nodes.IndexOfKey(Convert.ToString(GroupNo));
                    TV.SelectedNode = TV.Nodes[xGNo];
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sorts mLst by SeqNo into a new list object, so any list obtained earlier from GetList no
        /// longer refers to the table. Then it renumbers each group's children to SeqNo 1, 2, 3 and
        /// so on in their current order. Group SeqNo values are not changed.
        /// </summary>
        public static void xReOrderSeqNo()
        {
            try
            {
                // entity
                mLst = mLst.OrderBy(p => p.SeqNo).ToList();

                // main stream
                var xLst = mLst.FindAll(p => p.GroupNo < 1000).OrderBy(p => p.SeqNo).ToList();
                if (xLst == null) return;

                for (int i = 0; i < xLst.Count; i++)
                {
                    int xChSn = 1;
                    // update child

                    string xGrNo = Convert.ToString(xLst[i].GroupNo); var xChild = mLst.FindAll(p => p.GroupNo.ToString().Substring(0, 3) == xGrNo && p.GroupNo > 999).OrderBy(p => p.SeqNo).ToList();

                    for (int j = 0; j < xChild.Count; j++)
                    {
                        xChild[j].SeqNo = xChSn;
                        xChSn++;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Matches by the GroupNo string, so it works for either a group or a child key; an unknown
        /// key does nothing.
        /// </summary>
        public static void SetAsVariable(string xGrNo, bool IsVariable)
        {
            try
            {
                int xEntIdx = mLst.FindIndex(p => p.GroupNo.ToString() == xGrNo);
                if (xEntIdx == -1) return;
                mLst[xEntIdx].IsVariable = IsVariable;
            }
            catch (Exception)
            {
            }
        }

    }
}
