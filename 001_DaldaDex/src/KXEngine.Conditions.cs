/*
 * Decides named conditions against the current build state and uses them to assign types per
 * chainage, alongside helpers that build grouped components and place or test points in the OS-Z
 * plane. A condition has one or two operands, each a point's status, a parameter value inside or
 * outside a range, or another condition's result, joined by operator 0, 1 or 2. EvaluateCondition
 * drives the work: GetReqdConditions collects a condition and everything it refers to into the
 * shared static list mReqdConds, then EvaluateConditions writes results into that same list, which
 * GetStatus and later lookups read. EvalCondAndAssignType repeats this at each chainage of a
 * selected type and rewrites type assignments where conditions hold. Parameter values come from
 * GetParametervalue, which prefers values held for chainage mCH over a parameter's default.
 */
using System;
using System.Collections.Generic;
using DrareRel;
using MiviTro.Geometry;
using MiviTro.Generics;
using System.Linq;

namespace DaldaDex
{
    public static partial class KXEngine
    {
        /// <summary>
        /// Runs the child build steps of one group definition. Children are the definitions of type
        /// mTypeNo whose key, as text, has seven characters and starts with the group key's text;
        /// group key 123456 picks keys 1234560 to 1234569, while a group key of any other length
        /// matches none. They run in ascending xSeqNo, each handed to the builder for its command
        /// type, and a type matching none of the five names is skipped. The result is true unless a
        /// step throws, which stops the remaining children and returns false.
        /// </summary>
        private static bool xBuildComponent2(KXBuildDef xBuildDef)
        {
            try
            {
                string xGrNo = xBuildDef.xBDKey.ToString();
                List<KXBuildDef> xBuildDefs1 = KXBuildDefs.GetListByType(mTypeNo);
                
                List<KXBuildDef> lst1 = xBuildDefs1.FindAll(p => p.xBDKey.ToString().Length == 7 && p.xBDKey.ToString().Substring(0, 6) == xGrNo);
                if (lst1.Count > 0)
                {
                    lst1 = lst1.OrderBy(p => p.xSeqNo).ToList();
                    for (int i = 0; i < lst1.Count; i++)
                    {
                        if (lst1[i].xCMDType == "PointGroup")
                        {
                            xBuildPoints(lst1[i].xBDKey);
                        }
                        else if (lst1[i].xCMDType == "CalculateDataGroup")
                        {
                            xBuildDataEdit(lst1[i].xBDKey);
                        }
                        else if (lst1[i].xCMDType == "LinesSeqGroup")
                        {
                            xBuildSeqLines(lst1[i].xBDKey);
                        }
                        else 
                        if (lst1[i].xCMDType == "ProcessLevelGroup")
                        {
                            xBuildProcessLevels(lst1[i].xBDKey);
                        }
                        else if (lst1[i].xCMDType == "PLineMiscGroup")
                        {
                            xBuildPLineMisc(lst1[i].xBDKey);
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Decides one condition name by trying its forms in a fixed order. "-" is always true. A
        /// number or known parameter name is true when its value is above zero, so "0" is false and
        /// "2.5" true. Next, a point name gives that point's Status. Otherwise the condition and
        /// everything it refers to are collected and evaluated, and the named entry's final status
        /// is returned; a name found nowhere yields true, and an exception yields false.
        /// </summary>
        internal static Boolean EvaluateCondition(String CondName)
        {
            try
            {
                if (CondName == "-")
                    return true;
                double _pvalue = 0;
                if (GetParametervalueForCond(CondName, out _pvalue))
                {
                    if (_pvalue > 0)
                        return true;
                    else
                        return false;
                }
                KXPoint Pt;
                if (KXCS.GetPointFromNameAnyType(CondName, out Pt))
                {
                    return Pt.Status;
                }
                // These two calls must run in this order: GetReqdConditions rebuilds mReqdConds,
                // and EvaluateConditions then evaluates it in place. Both replace the shared list,
                // so anything it held before is lost.
                GetReqdConditions(CondName);
                EvaluateConditions();
                KXCondition1 xCond = mReqdConds.Find(p => p.CondName == CondName);
                if (xCond == null)
                    return true;
                else
                    return xCond.xFinalStatus;
            }
            catch (System.Exception ex1)
            {
                return false;
            }
        }
        /// <summary>
        /// Collects CondName and every condition it refers to through an "Existing" operand into
        /// mReqdConds, using a breadth-first queue. A condition already collected is not added or
        /// followed again.
        /// </summary>
        private static Boolean GetReqdConditions(String CondName)
        {
            try
            {
                List<KXCondition1> xTempCondition1s = new List<KXCondition1>();
                mReqdConds = new List<KXCondition1>();
                // The queue holds placeholders whose only field ever read is the condition name;
                // each is resolved below to its stored definition by that name.
                xTempCondition1s.Add(new KXCondition1("-", "-", "-", "-", "0", true, "0", "0", false, "0", "Existing", CondName, 0));
                do
                {
                    if (xTempCondition1s.Count == 0)
                        return true;
                    KXCondition1 cond = KXCondition1s.GetByName(xTempCondition1s[0].CondName);
                    xTempCondition1s.RemoveAt(0);
                    // A name with no stored definition, or one already collected, is dropped; the
                    // duplicate check also keeps reference cycles from looping forever.
                    if (cond!=null && !mReqdConds.Exists(p => p.CondName == cond.CondName))
                    {
                        mReqdConds.Add(new KXCondition1(cond.xV22, cond.xV21, cond.xV12, cond.xV11, cond.xOperator, cond.xStatus2, cond.xVar2, cond.xStyle2, cond.xStatus1, cond.xVar1, cond.xStyle1, cond.CondName, cond.SeqNo));
                        if (cond.xStyle1 == "Existing")
                        {
                            xTempCondition1s.Add(new KXCondition1("-", "-", "-", "-", "0", true, "0", "0", false, "0", "Existing", cond.xVar1, 0));
                        }
                        // The second operand is followed only for an operator of 1 or more. A
                        // non-numeric operator throws, which returns false with mReqdConds left
                        // partly filled.
                        if (Convert.ToInt32(cond.xOperator) > 0)
                        {
                            if (cond.xStyle2 == "Existing")
                            {
                                xTempCondition1s.Add(new KXCondition1("-", "-", "-", "-", "0", true, "0", "0", false, "0", "Existing", cond.xVar2, 0));
                            }
                        }
                    }
                }
                while (xTempCondition1s.Count > 0);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Evaluates the collected conditions in ascending SeqNo and writes each result back at its
        /// position. An "Existing" operand reads the referenced entry's final status from this same
        /// list, so it sees an evaluated result only when the referenced condition has a lower
        /// SeqNo than the one using it; otherwise it reads the unevaluated copy.
        /// </summary>
        private static Boolean EvaluateConditions()
        {
            try
            {
                mReqdConds = mReqdConds.OrderBy(p => p.SeqNo).ToList();
                if (mReqdConds.Count == 0)
                    return true;
                for (int i = 0; i < mReqdConds.Count; i++)
                {
                    mReqdConds[i] = EvaluateConditions1(mReqdConds[i]);
                }
                return true;
            }
            catch (System.Exception ex1)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns an evaluated copy of one condition and leaves the input object unchanged. Each
        /// side's status is only ever cleared here, never set, so a side counts as met unless a
        /// check below sets it false; its starting value comes from the KXCondition1 constructor.
        /// Any exception returns a default-constructed condition in place of the copy.
        /// </summary>
        private static KXCondition1 EvaluateConditions1(KXCondition1 xCond)
        {
            KXCondition1 xRetCond = new KXCondition1(xCond.xV22, xCond.xV21, xCond.xV12, xCond.xV11, xCond.xOperator, xCond.xStatus2, xCond.xVar2, xCond.xStyle2, xCond.xStatus1, xCond.xVar1, xCond.xStyle1, xCond.CondName, xCond.SeqNo);
            try
            {
                // Point style looks up the point among KXCS.CS.mPoints by PtNo. A missing point
                // counts as off, so it fails the side only when xStatus1 requires the point on.
                if (xRetCond.xStyle1 == "Point")
                {
                    KXPoint xPt = KXCS.CS.mPoints.Find(p => p.PtNo == xRetCond.xVar1);
                    if (xPt == null)
                    {
                        if (xRetCond.xStatus1 == true)
                            xRetCond.xFinalStatus1 = false;
                    }
                    else
                    {
                        if (xRetCond.xStatus1 != xPt.Status)
                            xRetCond.xFinalStatus1 = false;
                    }
                }
                else if (xRetCond.xStyle1 == "Variable")
                {
                    // Variable style applies only to a known parameter name. The parameter's value
                    // and the bounds V11 and V12, each a number or a parameter name, are resolved;
                    // if any one cannot be, the side is left as it is.
                    KXParameter xPara1 = new KXParameter();
                    if (KXParameters.GetByName(xRetCond.xVar1, out xPara1))
                    {
                        double xPVal = 0, xVal1 = 0, xVal2 = 0;
                        if (GetParametervalueForCond(xRetCond.xVar1, out xPVal))
                        {
                            if (GetParametervalueForCond(xRetCond.xV11, out xVal1))
                            {
                                if (GetParametervalueForCond(xRetCond.xV12, out xVal2))
                                {
                                    // With xStatus1 true the value must lie within the inclusive
                                    // range V11 to V12, and with false it must lie outside. For
                                    // value 5 with bounds 3 and 8, true passes and false fails;
                                    // for value 9, true fails and false passes. Bounds given high
                                    // to low, such as 8 and 3, make the inside test fail for every
                                    // value.
                                    if (xRetCond.xStatus1)
                                    {
                                        if (xPVal < xVal1 || xPVal > xVal2)
                                        {
                                            xRetCond.xFinalStatus1 = false;
                                        }
                                    }
                                    else
                                    {
                                        if (xVal1 <= xPVal && xPVal <= xVal2)
                                        {
                                            xRetCond.xFinalStatus1 = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (xRetCond.xStyle1 == "Existing")
                {
                    // Existing style compares the required status with the referenced condition's
                    // final status in mReqdConds; when the referenced name was never collected,
                    // the side stays as it is.
                    KXCondition1 xExCond = mReqdConds.Find(p => p.CondName == xRetCond.xVar1);
                    if (xExCond != null)
                    {
                        if (xRetCond.xStatus1 != xExCond.xFinalStatus)
                            xRetCond.xFinalStatus1 = false;
                    }
                }
                // The second side is checked only for an operator of 1 or more, by the same rules
                // using xVar2, V21, V22 and xStatus2.
                if (Convert.ToInt32(xRetCond.xOperator) > 0)
                {
                    if (xRetCond.xStyle2 == "Point")
                    {
                        KXPoint xPt = KXCS.CS.mPoints.Find(p => p.PtNo == xRetCond.xVar2);
                        if (xPt == null)
                        {
                            if (xRetCond.xStatus2 == true)
                                xRetCond.xFinalStatus2 = false;
                        }
                        else
                        {
                            if (xRetCond.xStatus2 != xPt.Status)
                                xRetCond.xFinalStatus2 = false;
                        }
                    }
                    else if (xRetCond.xStyle2 == "Variable")
                    {
                        KXParameter xPara1 = new KXParameter();
                        if (KXParameters.GetByName(xRetCond.xVar2, out xPara1))
                        {
                            double xPVal = 0, xVal1 = 0, xVal2 = 0;
                            if (GetParametervalueForCond(xRetCond.xVar2, out xPVal))
                            {
                                if (GetParametervalueForCond(xRetCond.xV21, out xVal1))
                                {
                                    if (GetParametervalueForCond(xRetCond.xV22, out xVal2))
                                    {
                                        if (xRetCond.xStatus2)
                                        {
                                            if (xPVal < xVal1 || xPVal > xVal2)
                                            {
                                                xRetCond.xFinalStatus2 = false;
                                            }
                                        }
                                        else
                                        {
                                            if (xVal1 <= xPVal && xPVal <= xVal2)
                                            {
                                                xRetCond.xFinalStatus2 = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (xRetCond.xStyle2 == "Existing")
                    {
                        KXCondition1 xExCond = mReqdConds.Find(p => p.CondName == xRetCond.xVar2);
                        if (xExCond != null)
                        {
                            if (xRetCond.xStatus2 != xExCond.xFinalStatus)
                                xRetCond.xFinalStatus2 = false;
                        }
                    }
                }
                // Operator 0 uses only the first side, 1 needs both sides and 2 needs either. Any
                // other operator value leaves xFinalStatus as constructed.
                if (Convert.ToInt32(xRetCond.xOperator) == 0)
                {
                    xRetCond.xFinalStatus = xRetCond.xFinalStatus1;
                }
                else if (Convert.ToInt32(xRetCond.xOperator) == 1)
                {
                    if (xRetCond.xFinalStatus1 == true && xRetCond.xFinalStatus2 == true)
                        xRetCond.xFinalStatus = true;
                    else
                        xRetCond.xFinalStatus = false;
                }
                else if (Convert.ToInt32(xRetCond.xOperator) == 2)
                {
                    if (xRetCond.xFinalStatus1 == true || xRetCond.xFinalStatus2 == true)
                        xRetCond.xFinalStatus = true;
                    else
                        xRetCond.xFinalStatus = false;
                }
                return xRetCond;
            }
            catch (System.Exception ex1)
            {
                return new KXCondition1();
            }
        }
        /// <summary>
        /// Decides a stored condition by comparing each side's required status with the final
        /// status of the entry of that name in mReqdConds, as GetStatus returns it, so mReqdConds
        /// must already hold evaluated results. Operators are matched as the texts "0", "1" and
        /// "2". Any other operator, or a name with no stored definition, yields true, and an
        /// exception yields false.
        /// </summary>
        private static Boolean EvaluateExCondition1(KXCondition1 xCond)
        {
            try
            {
                KXCondition1 xCond1 = KXCondition1s.GetByName(xCond.CondName);
                if (xCond1 == null)
                    return true;
                bool xStatus1 = xCond1.xStatus1;
                bool xStatus2 = xCond1.xStatus2;
                bool xType1Stat = GetStatus(xCond1.xStyle1, xCond1.xVar1);
                bool xType2Stat = true;
                if (Convert.ToInt32(xCond1.xOperator) > 0)
                    xType2Stat = GetStatus(xCond1.xStyle2, xCond1.xVar2);
                if (xCond1.xOperator == "0")
                {
                    if (xStatus1 == xType1Stat)
                        return true;
                    else
                        return false;
                }
                else if (xCond1.xOperator == "1")
                {
                    if (xStatus1 == xType1Stat && xStatus2 == xType2Stat)
                        return true;
                    else
                        return false;
                }
                else if (xCond1.xOperator == "2")
                {
                    if (xStatus1 == xType1Stat || xStatus2 == xType2Stat)
                        return true;
                    else
                        return false;
                }
                return true;
            }
            catch (System.Exception ex1)
            {
                return false;
            }
        }
        /// <summary>
        /// Recomputes type assignments at every chainage that currently has the selected type. For
        /// each distinct chainage, CurKM is set, conditions are evaluated and the types of every
        /// true condition are collected. Afterwards old assignments are deleted only at chainages
        /// that gained at least one new one, and the collected list is added in one batch. Anything
        /// thrown before that final add leaves the collected assignments unadded and returns false.
        /// </summary>
        public static Boolean EvalCondAndAssignType(int xSelTypeNo, bool RetainCurType)
        {
            try
            {
                List<KXTypeAssign> xAvblTypes = KXTypeAssigns.GetList().FindAll(p => p.TypeNo == xSelTypeNo);
                if (xAvblTypes == null)
                    return true;
                List<double> xCHList = new List<double>();
                for (int i = 0; i < xAvblTypes.Count; i++)
                {
                    if (!xCHList.Contains(xAvblTypes[i].CH))
                        xCHList.Add(xAvblTypes[i].CH);
                }
                List<KXTypeCondition> xTC;
                List<KXTypeCondition> xTypeConditions = new List<KXTypeCondition>();
                xTC = KXTypeConditions.GetList();
                if (xTC == null)
                    return true;
                List<KXTypeCondition> xTC1 = new List<KXTypeCondition>();
                List<String> xTC2 = new List<String>();
                // Keeps only the first record for each condition name, so a name linked to several
                // types is evaluated once per pass; the full list xTC is still passed on, so all
                // of its types are assigned when the condition holds.
                for (int i = 0; i < xTC.Count; i++)
                {
                    if (!xTC2.Contains(xTC[i].ConditionName))
                    {
                        xTC1.Add(xTC[i]);
                        xTC2.Add(xTC[i].ConditionName);
                    }
                }
                for (int i = 0; i < xTC1.Count; i++)
                {
                    xTypeConditions.Add(xTC1[i]);
                }
                List<KXTypeAssign> xTempTypeAssigns = new List<KXTypeAssign>();
                List<KXCondition1> xCond1 = KXCondition1s.GetList().OrderBy(p => p.SeqNo).ToList();
                List<KXTypeCondition> xUsedCond = new List<KXTypeCondition>();
                // Orders the type conditions by the SeqNo of the stored condition with the same
                // name. A type condition with no stored condition is dropped, and one whose name
                // matches several stored conditions appears once per match.
                for (int i = 0; i < xCond1.Count; i++)
                {
                    for (int j = 0; j < xTypeConditions.Count; j++)
                    {
                        if (xCond1[i].CondName == xTypeConditions[j].ConditionName)
                        {
                            xUsedCond.Add(xTypeConditions[j]);
                        }
                    }
                }
                // Each pass sets KXChainages.CurKM first, because EvalCondAndAssignType1 stamps
                // every assignment it creates with that value; all passes append to the same
                // xTempTypeAssigns.
                for (int i = 0; i < xCHList.Count; i++)
                {
                    KXChainages.CurKM = xCHList[i];
                    EvalCondAndAssignType1(xUsedCond, xTC, xTempTypeAssigns, RetainCurType);
                }
                KXParamChValues.xSerialize();
                for (int i = 0; i < xCHList.Count; i++)
                {
                    KXTypeAssign xType1 = xTempTypeAssigns.Find(p => p.CH == xCHList[i]);
                    if (xType1 != null)
                    {
                        KXTypeAssigns.DeleteByCH(xCHList[i]);   //delete existing current type
                    }
                }
                // When the current type is kept, it is added back at every chainage with first
                // argument 1. The per-chainage numbering in EvalCondAndAssignType1 starts at 2 in
                // this case, so the new entries follow it.
                if (RetainCurType)
                {
                    for (int i = 0; i < xCHList.Count; i++)
                    {
                        xTempTypeAssigns.Add(new KXTypeAssign(1, xSelTypeNo, xCHList[i]));
                    }
                }
                KXTypeAssigns.AddRange(xTempTypeAssigns,false); //add new type
                return true;
            }
            catch (System.Exception ex1)
            {
                return false;
            }
        }
        /// <summary>
        /// Works on the chainage held in KXChainages.CurKM. It calls xBuildSingle(false) before any
        /// condition is evaluated, then appends one assignment for each record in xTypeConditions
        /// whose used condition evaluates true. The first constructor argument counts up from 1, or
        /// from 2 when the current type is kept. For example, with RetainCurType true and true
        /// records for types 4 and 7, the entries are (2, 4) and (3, 7) at that chainage. A
        /// non-numeric TypeNo throws and returns false, and entries already appended stay.
        /// </summary>
        public static Boolean EvalCondAndAssignType1(List<KXTypeCondition> xUsedCond, List<KXTypeCondition> xTypeConditions, List<KXTypeAssign> xTempTypeAssigns, bool RetainCurType)
        {
            try
            {
                KXEngine.xBuildSingle(false);
                int j = 1;
                if (RetainCurType == true)
                    j = 2;
                for (int i = 0; i < xUsedCond.Count; i++)
                {
                    if (EvaluateCondition(xUsedCond[i].ConditionName))
                    {
                        List<KXTypeCondition> lstT = xTypeConditions.FindAll(p => p.ConditionName == xUsedCond[i].ConditionName);
                        for (int k = 0; k < lstT.Count; k++)
                        {
                            {
                                KXTypeAssign xType1 = new KXTypeAssign(j, Convert.ToInt32(lstT[k].TypeNo), KXChainages.CurKM);
                                xTempTypeAssigns.Add(xType1);
                                j += 1;
                            }
                        }
                    }
                }
                return true;
            }
            catch (System.Exception ex1)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the final status of the entry in mReqdConds with the given name, or true when
        /// there is none or the lookup throws.
        /// </summary>
        private static Boolean GetStatus(string xType, string xName)
        {
            try
            {
                KXCondition1 xCond = mReqdConds.Find(p => p.CondName == xName);
                if (xCond == null)
                    return true;
                else
                    return xCond.xFinalStatus;
            }
            catch (System.Exception ex1)
            {
                return true;
            }
        }
        /// <summary>
        /// Resolves a number or parameter name for condition checks. Text that parses as a number
        /// is its own value; a name unknown to KXParameters returns false with value 0; a known
        /// name takes its value from GetParametervalue.
        /// </summary>
        private static Boolean GetParametervalueForCond(string ParamName, out double xVal)
        {
            xVal = 0;
            try
            {
                if (Double.TryParse(ParamName, out xVal))
                    return true;
                if (KXParameters.Exists(ParamName) == false)
                {
                    return false;
                }
                xVal = GetParametervalue(ParamName);
                return true;
            }
            catch (System.Exception ex1)
            {
                return false;
            }
        }
        /// <summary>
        /// Refreshes KXCS.CS.mConditions from the stored list and sets each entry's final status by
        /// EvaluateCondition. Every call rebuilds mReqdConds, so afterwards that list holds only
        /// the last condition's requirements. An exception ends the loop silently, leaving later
        /// entries unevaluated.
        /// </summary>
        private static void xCSEvaluateConditions()
        {
            try
            {
                KXCS.CS.mConditions = KXCondition1s.GetList();
                for (int i = 0; i < KXCS.CS.mConditions.Count; i++)
                {
                    KXCS.CS.mConditions[i].xFinalStatus = EvaluateCondition(KXCS.CS.mConditions[i].CondName);
                }
            }
            catch (System.Exception ex1)
            {

            }
        }
        /// <summary>
        /// Collects every crossing between segments of two polylines in the OS-Z plane by pairing
        /// each segment of the first with each segment of the second. tt places the crossing along
        /// the first segment, measured from point i back toward point i-1, and ND places it along
        /// the second; a crossing counts only when both lie between 0 and 1, ends included. For
        /// segments (0,0)-(2,2) and (0,2)-(2,0), DenD is -8, while NN and ND1 are -4, giving tt =
        /// ND = 0.5 and the point (1,1).
        /// </summary>
        private static Boolean GetIntersectionsBetPLines(List<KXPoint> PLine1, List<KXPoint> PLine2, out List<KXPoint> IntPoints)
        {
            IntPoints = new List<KXPoint>();
            try
            {
                for (int i = 1; i < PLine1.Count; i++)
                {
                    for (int j = 1; j < PLine2.Count; j++)
                    {
                        double DenD = (PLine1[i - 1].Z - PLine1[i].Z) * (PLine2[j].OS - PLine2[j - 1].OS) - (PLine1[i - 1].OS - PLine1[i].OS) * (PLine2[j].Z - PLine2[j - 1].Z);
                        double ND1 = (PLine1[i - 1].OS - PLine1[i].OS) * (PLine2[j - 1].Z - PLine1[i].Z) - (PLine1[i - 1].Z - PLine1[i].Z) * (PLine2[j - 1].OS - PLine1[i].OS);
                        double NN = (PLine2[j].OS - PLine2[j - 1].OS) * (PLine2[j - 1].Z - PLine1[i].Z) - (PLine2[j].Z - PLine2[j - 1].Z) * (PLine2[j - 1].OS - PLine1[i].OS);
                        // Parallel or nearly parallel segments have a denominator near zero and
                        // are skipped, so overlapping collinear segments give no point.
                        if (Math.Abs(DenD) > 0.00000000001)
                        {
                            double ND = ND1 / DenD;
                            double tt = NN / DenD;
                            if (tt >= 0 && tt <= 1 && ND >= 0 && ND <= 1)
                            {
                                double x1 = PLine1[i].OS + tt * (PLine1[i - 1].OS - PLine1[i].OS);
                                double y1 = PLine1[i].Z + tt * (PLine1[i - 1].Z - PLine1[i].Z);
                                // A crossing at a vertex shared by two consecutive segments
                                // satisfies both segments, so it can be added twice.
                                IntPoints.Add(new KXPoint(0, x1, y1));
                            }
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns a value for a number or parameter name. Numeric text is returned as parsed, and
        /// an unknown name gives 0. For a known name, the KXParamChValues value at chainage mCH
        /// comes first, then the KXParamRangeValues value, and the parameter's default is used only
        /// when neither has one. An exception gives 0.
        /// </summary>
        internal static double GetParametervalue(String ParamName)
        {
            try
            {
                double xVal = 0, xPVal = 0;
                if (Double.TryParse(ParamName, out xVal))
                {
                    return xVal;
                }
                KXParameter xPara = new KXParameter();
                if (KXParameters.GetByName(ParamName, out xPara) == false)
                    return 0;
                xVal = xPara.ParaDefaultValue;
                {
                    if (KXParamChValues.GetValue(ParamName, mCH, out xPVal))
                    {
                        return xPVal;
                    }
                    if (KXParamRangeValues.GetValue(ParamName, mCH, out xPVal))
                    {
                        return xPVal;
                    }
                }
                return xVal;
            }
            catch (System.Exception ex1)
            {
                return 0;
            }

        }
        /// <summary>
        /// Tests whether a point lies in a convex polygon by comparing the polygon's area with the
        /// summed areas of the triangles the point forms with each edge; the two match only for a
        /// point inside or on the boundary. Edges run only between consecutive entries, so the list
        /// must repeat its first point at the end to close the polygon. For the square (0,0),
        /// (2,0), (2,2), (0,2), (0,0) the area is 4; point (1,1) gives four triangles of area 1 and
        /// passes, while (3,1) gives 6 and fails.
        /// </summary>
        private static Boolean ISPtInConvexPolygon(List<KXPoint> xPts, KXPoint xP)
        {
            try
            {
                double xArea1 = 0;
                double xArea2 = 0;
                //1.find area of the polygon
                for (int i = 1; i < xPts.Count; i++)
                {
                    // The sign of this sum depends on the direction the points run, which is why
                    // only its absolute value is compared below.
                    xArea1 += ((xPts[i].OS + xPts[i - 1].OS) * (xPts[i].Z - xPts[i - 1].Z) / 2);
                }
                //2.find area of all triangles
                for (int i = 1; i < xPts.Count; i++)
                {
                    xArea2 += Math.Abs(((xP.OS - xPts[i].OS) * (xPts[i].Z - xPts[i - 1].Z) - (xPts[i].OS - xPts[i - 1].OS) * (xP.Z - xPts[i].Z)) / 2);
                }
                //3.Compare areas
                if (Math.Abs(Math.Abs(xArea1) - xArea2) < 0.001)
                    return true;
                return false;
            }
            catch (System.Exception ex1)
            {
                return false;
            }
        }
        /// <summary>
        /// True when the points, taken in SeqNo order, have OS values that never decrease; equal
        /// neighbours pass, and so do lists with fewer than two points. The sorted list replaces
        /// only the local parameter, so the caller's list keeps its order.
        /// </summary>
        private static Boolean xChkLR(List<KXPoint> xPoints)
        {
            xPoints = xPoints.OrderBy(p => p.SeqNo).ToList();
            if (xPoints.Count < 2)
                return true;
            for (int i = 1; i < xPoints.Count; i++)
            {
                if (xPoints[i].OS < xPoints[i - 1].OS)
                {
                    return false;
                }
            }
            return true;
        }
        private static void AddPtByOSToLine(KXBuildDef BD)
        {
            try
            {
                double ResultThe1 = 0, ResultThe = 0;
                double r1 = 0, theta = 0;
                double TestX = 0; double TestY = 0;
                double OS1 = 0; double Z1 = 0;
                double OS2 = 0; double Z2 = 0;
                bool PCS1 = false;
                bool PCS2 = false;
                KXPoint Pt1 = new KXPoint();
                KXPoint Pt = new KXPoint();
                KXPoint Pt2 = new KXPoint();
                String P1 = String.Empty;
                String P = String.Empty;
                String P2 = String.Empty;
                if (KXCS.GetPointFromName(P, BD.xType, out Pt) == false)
                    return;
                OS1 = Pt.OS;
                Z1 = Pt.Z;
                if (KXCS.GetPointFromName(P1, BD.xType, out Pt1) == false)
                {
                    TestX = OS1;
                    TestY = Z1;
                }
                if (KXCS.GetPointFromName(P2, BD.xType, out Pt2) == false)
                    return;
                OS2 = OS1;
                Z2 = Z1;
                if (Math.Abs((OS1 - TestX) * (OS1 - TestX) + (Z1 - TestY) * (Z1 - TestY)) < 0.00001)
                    PCS1 = true;
                if (Math.Abs((OS1 - OS2) * (OS1 - OS2) + (Z1 - Z2) * (Z1 - Z2)) < 0.00001)
                    PCS2 = true;
                if (PCS1 && PCS2)
                    return;

                if (PCS1 == true)
                {
                    theta = Math.Atan((Z2 - Z1) / (OS2 - OS1));
                }
                else if (PCS2 == true)
                {
                    theta = Math.Atan((Z1 - TestY) / (OS1 - TestX));
                }
                else
                {
                    if (KXCS.GetPointFromName(P, BD.xType, out Pt) == false)
                        return;
                    if (KXCS.GetPointFromName(P2, BD.xType, out Pt2) == false)
                        return;
                    double OS3 = Math.Atan((Z1 - TestY) / (OS1 - TestX));
                    ResultThe = Math.Atan((Z2 - Z1) / (OS2 - OS1));
                    theta = OS3 + ResultThe;
                    theta /= 2;
                    ResultThe1 = Math.Abs(OS3 - ResultThe) / 2;
                }

                double xInput = 0;
                double xOption = 0;
                if (xOption == 1)
                    theta -= (Math.PI / 2);
                if (xOption == -1)
                    theta += (Math.PI / 2);
                r1 = xInput / Math.Cos(ResultThe1);
                double Xx = Math.Cos(theta);
                double Yy = Math.Sin(theta);
            }
            catch
            { }
        }
        private static void AddPtByRTheta(KXBuildDef BD)
        {
            try
            {
                double X1 = 0, Y1 = 0, AngleofRotation = 0, Y = 0, angle1 = 0, newradius = 0;
                double X2 = 0, Y2 = 0;
                KXPoint Pt = new KXPoint();
                if (KXCS.GetPointFromName("", BD.xType, out Pt) == false)
                    return;
                if (Y == 1)
                    AngleofRotation = 360 - AngleofRotation;
                AngleofRotation = AngleofRotation * Math.PI / 180;
                if (Y1 == 0)
                {
                    X2 = Math.Cos(AngleofRotation);
                    Y2 = Math.Sin(AngleofRotation);
                }

                else
                {
                    angle1 = 360 / Y1;
                    newradius = Math.Sqrt(Math.PI / angle1 * (1 / (Math.Sin(Math.PI / angle1) * Math.Cos(Math.PI / angle1)))) * Y2;
                    X2 = Math.Cos(AngleofRotation);
                    Y2 = Math.Sin(AngleofRotation);
                }
            }
            catch { }
        }
        /// <summary>
        /// Places a new point named V2 on the line through points V6 and V3, at distance R from V3,
        /// where R is the absolute value of V7 resolved by GetParametervalue. "In" steps back
        /// toward V6, and any other V5 value steps beyond V3, away from V6. The point gets type
        /// xType and chainage mCH and is appended to KXCS.CS.mPoints. For V6 (0,0), V3 (3,4) and R
        /// 5, the result is (6,8), or (0,0) for "In". Returns false when either point is missing or
        /// the two coincide.
        /// </summary>
        private static Boolean AddPtByRadialExt(KXBuildDef BD)
        {
            try
            {
                String xType = BD.V5;
                double R = Math.Abs(GetParametervalue(BD.V7));
                KXPoint P = new KXPoint();
                KXPoint Pt = new KXPoint();
                String NP1 = BD.V6;
                String NP2 = BD.V3;
                String PKey = BD.V2;
                if (KXCS.GetPointFromName(NP1, BD.xType, out P) == false)
                    return false;
                double X1 = P.OS;
                double Y1 = P.Z;                
                if (KXCS.GetPointFromName(NP2, BD.xType, out Pt) == false)
                    return false;
                double X2 = Pt.OS;
                double Y2 = Pt.Z;
                double X=0, Y=0;
                if (X1 == X2)                
                {
                    // Coincident points give no direction, so no point is added.
                    if (Y1 == Y2)
                        return false;
                    if (Y1 > Y2)
                    {
                        if (xType == "In")
                            Y = Y2 + R;
                        else
                            Y = Y2 - R;
                    }
                    else
                    {
                        if (xType == "In")
                            Y = Y2 - R;
                        else
                            Y = Y2 + R;
                    }
                    X = X2;
                }
                else if (Y1 == Y2)
                {
                    if (X1 < X2)
                    {
                        if (xType == "In")
                            X = X2 - R;
                        else
                            X = X2 + R;
                    }
                    else
                    {
                        if (xType == "In")
                            X = X2 + R;
                        else
                            X = X2 - R;
                    }
                    Y = Y2;
                }
                else
                {
                    // Atan2 keeps the quadrant, so the step runs along the direction from V6
                    // to V3.
                    double theta = Math.Atan2(Y2 - Y1, X2 - X1);
                    if (xType == "In")
                    {
                        X = X2 - R * Math.Cos(theta);
                        Y = Y2 - R * Math.Sin(theta);
                    }
                    else
                    {
                        X = X2 + R * Math.Cos(theta);
                        Y = Y2 + R * Math.Sin(theta);
                    }
                }                
                KXCS.CS.mPoints.Add(new KXPoint(0, BD.xType,true, 0, BD.V2, "", X, mCH, Y, X, mCH));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Builds a probe point from V3 along the direction from V6 to V3, as AddPtByRadialExt
        /// does, then looks for where the segment from V3 to the probe meets line V4 and adds point
        /// V2 at the first hit. A line vertex lying on that segment wins first, then the first
        /// crossing reported by KXTunnel.getXXSection; with neither, the point is placed on V3
        /// itself. Returns false when a point or the line's points cannot be found, or when V6 and
        /// V3 coincide.
        /// </summary>
        private static Boolean AddPtByRadialHit(KXBuildDef BD)
        {
            try
            {
                double xX = 0, xY = 0;
                String xType = BD.V5;
                double R = Math.Abs(GetParametervalue(BD.V7));
                KXPoint P = new KXPoint();
                KXPoint Pt = new KXPoint();
                String NP1 = BD.V6;
                String NP2 = BD.V3;
                String PKey = BD.V2;
                if (KXCS.GetPointFromName(NP1, BD.xType, out P) == false)
                    return false;
                double X1 = P.OS;
                double Y1 = P.Z;
                if (KXCS.GetPointFromName(NP2, BD.xType, out Pt) == false)
                    return false;
                double X2 = Pt.OS;
                double Y2 = Pt.Z;
                double X = 0, Y = 0;
                if (X1 == X2)
                {
                    if (Y1 == Y2)
                        return false;
                    if (Y1 > Y2)
                    {
                        if (xType == "In")
                            Y = Y2 + R;
                        else
                            Y = Y2 - R;
                    }
                    else
                    {
                        if (xType == "In")
                            Y = Y2 - R;
                        else
                            Y = Y2 + R;
                    }
                    X = X2;
                }
                else if (Y1 == Y2)
                {
                    if (X1 < X2)
                    {
                        if (xType == "In")
                            X = X2 - R;
                        else
                            X = X2 + R;
                    }
                    else
                    {
                        if (xType == "In")
                            X = X2 + R;
                        else
                            X = X2 - R;
                    }
                    Y = Y2;
                }
                else
                {
                    // The value here is a slope, not an angle. The vertical step is R and the
                    // horizontal step is R divided by the slope, so the ray follows the direction
                    // of the line from V6 to V3. For example, with slope 2, R 4 and V3 above V6,
                    // the probe lies 2 across and 4 up from V3.
                    double theta = (Y2 - Y1) / (X2 - X1);
                    // dir is never zero here, because equal Z values took the branch above.
                    double dir = Math.Sign(Y2 - Y1);
                    if (xType == "In")
                    {
                        X = X2 - dir * R / theta;
                        Y = Y2 - dir * R;
                    }
                    else
                    {
                        X = X2 + dir * R / theta;
                        Y = Y2 + dir * R;
                    }
                }
                List<KXPoint> LinePoints = new List<KXPoint>();
                // V4 must be text for an integer line number; other text throws and returns false.
                if (KXCS.GetPointsForLineNo1(Convert.ToInt32(BD.V4), out LinePoints) == false)
                    return false;
                KXPoint p1 = new KXPoint(0, X2, Y2);
                KXPoint p2 = new KXPoint(0, X, Y);
                // A line vertex sitting exactly at V3 also counts, since the segment's end lies on
                // the segment.
                if (IsLoopPtOnLine(LinePoints, X2, Y2, X, Y, out xX, out xY))
                {
                    KXCS.CS.mPoints.Add(new KXPoint(0, BD.xType,true, 0, BD.V2, "", xX, mCH, xY, xX, mCH));
                    return true;
                }
                if (GetXSection(LinePoints, p1, p2, out xX, out xY))
                {
                    KXCS.CS.mPoints.Add(new KXPoint(0, BD.xType,true, 0, BD.V2, "", xX, mCH, xY, xX, mCH));
                    return true;
                }                
                KXCS.CS.mPoints.Add(new KXPoint(0, BD.xType,true, 0, BD.V2, "", X2, mCH, Y2, X2, mCH));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Walks the line's segments in list order and returns the first point
        /// KXTunnel.getXXSection reports for a segment against P1-P2. Returns false with zeros when
        /// none is reported or a call throws.
        /// </summary>
        private static Boolean GetXSection(List<KXPoint> xLst, KXPoint P1, KXPoint P2, out double X, out double Y)
        {
            X = 0;
            Y = 0;
            try
            {
                for (int i = 1; i < xLst.Count; i++)
                {
                    KXPoint pt = new KXPoint();
                    if (KXTunnel.getXXSection(xLst[i - 1], xLst[i], P1, P2, out pt))
                    {
                        X = pt.OS;
                        Y = pt.Z;
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the first vertex in the list lying on the segment from (x1,y1) to (x2,y2), ends
        /// included. A vertex lies on it when the segment length minus the vertex's distances to
        /// the two ends is within 1e-6 of zero. For ends (0,0) and (4,0), vertex (1,0) gives 4 - 1
        /// - 3 = 0 and is taken, while (1,1) gives about -0.58 and is not. When nothing matches, x
        /// and Y hold the last vertex tested even though false is returned.
        /// </summary>
        private static Boolean IsLoopPtOnLine(List<KXPoint> xLst, double x1, double y1, 
            double x2, double y2, out double x, out double Y)
        {
            x = 0;
            Y = 0;
            try
            {
                if (xLst.Count == 0)
                    return false;
                for (int i = 0; i < xLst.Count; i++)
                {
                    x = xLst[i].OS;
                    Y = xLst[i].Z;
                    if (Math.Abs(Math.Sqrt((x1 - x2) * (x1 - x2) + 
                        (y1 - y2) * (y1 - y2)) - 
                        Math.Sqrt((x1 - x) * (x1 - x) + 
                        (y1 - Y) * (y1 - Y)) - 
                        Math.Sqrt((x2 - x) * (x2 - x) + 
                        (y2 - Y) * (y2 - Y))) < 0.000001)
                        return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
