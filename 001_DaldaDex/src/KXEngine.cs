/*
 * Rebuilds the generated geometry for the current chainage from worksheet definition rows, then
 * stores the result through KXCS. xBuildSingle loads the chainage's data, runs xBuild and saves;
 * it can also serialise parameter values. xBuild clears the generated collections and walks the
 * type assignments for the chainage. For each type it runs the three-digit worksheet rows in
 * sequence order, handing each one to a group handler. A group handler selects the longer keys
 * that start with its group number, then either adds points, lines, polylines or circles itself or
 * passes each row to a single-command handler. The static fields mCH and mTypeNo carry the
 * chainage and type into every handler, and each method turns exceptions into a false result or
 * ignores them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DrareRel;
using static DrareRel.BCFunctions;

namespace DaldaDex
{


    public static partial class KXEngine
    {

            internal static List<KXCondition1> mReqdConds = new List<KXCondition1>();
            /// <summary>
            /// Chainage being built: set by xBuildSingle from KXChainages.CurKM, then used to pick
            /// which points to clear and to stamp new entities.
            /// </summary>
            internal static double mCH = 0.0;
            /// <summary>
            /// Type number of the assignment currently being processed; xBuild sets it before each
            /// group handler runs, because they look up their definition rows with it.
            /// </summary>
            internal static int mTypeNo = 0;

        /// <summary>
        /// Copies the current chainage into both this class and KXParameters before loading data,
        /// then builds and saves. Passing true also serialises KXParamChValues. A failed build or
        /// any exception returns false, and the save steps after the build are skipped.
        /// </summary>
        public static Boolean xBuildSingle(Boolean xSerParam)
        {
            try
            {
                mCH = KXChainages.CurKM;
                KXParameters.mCH = mCH;
                KXCS.Deserialise(mCH);
                if (!xBuild())
                {
                    return false;
                }
                KXCS.Searilize();
                if (xSerParam == true)
					{
                    KXParamChValues.xSerialize();
                }
                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Clears the generated content, then runs every worksheet command for each type assigned
        /// to mCH, and finally aligns, evaluates conditions, drops infinite points and saves. A
        /// failing handler does not stop the loop, because handler results are ignored.
        /// </summary>
        private static Boolean xBuild()
        {
            try
            {
                KXCS.DeleteNonSurveyLine();
                // Only points at this chainage whose PtNo is not "0" are removed, so "0" points
                // survive each rebuild and can be used as base points by name lookups.
                KXCS.CS.mPoints.RemoveAll(p=> p.CH==mCH && p.PtNo!="0");
                KXCS.CS.mMiscLines.Clear();
                KXCS.CS.mMiscPLines.Clear();
                KXCS.CS.mCircles.Clear();
                KXCS.CS.mDwgBlocks.Clear();
                KXCS.CS.mConditions.Clear();
                List<KXTypeAssign> xTypeAssigns = KXTypeAssigns.GetListForCH(mCH);
                // A null assignment list ends the build with false after the clearing above has
                // already happened, so the cleared collections stay empty.
                if (xTypeAssigns == null)
					{
                    return false;
                }

                for (int j = 0; j < xTypeAssigns.Count; j++)
					{
                    mTypeNo = xTypeAssigns[j].TypeNo;
                    // Worksheet rows are the ones whose key has exactly three digits: 101
                    // qualifies, while 101005 is a command inside group 101 and is left to the
                    // group handler.
                    List<KXBuildDef> xWS = KXBuildDefs.GetListByType(xTypeAssigns[j].TypeNo).FindAll(p => p.xBDKey.ToString().Length == 3); //Open up WorkSheet
                    if (xWS.Count > 0)
						{
                        // Sorting by xSeqNo fixes the order in which groups run, so later groups
                        // can use points and levels made by earlier ones.
                        xWS = xWS.OrderBy(p => p.xSeqNo).ToList();
                        for (var n = 0; n < xWS.Count; n++)
                        {
                            if (EvaluateCondition(xWS[n].xCondition))
							{

								// Command types must match exactly, including case; a row with any
								// other type is skipped without notice.
								if (xWS[n].xCMDType == "ProcessLevelGroup")
								{
									xBuildProcessLevels(xWS[n].xBDKey);
								}
								else if (xWS[n].xCMDType == "PointGroup")
								{
									xBuildPoints(xWS[n].xBDKey);
								}
								else if (xWS[n].xCMDType == "LinesSeqGroup")
								{
									xBuildSeqLines(xWS[n].xBDKey);
								}
								else if (xWS[n].xCMDType == "LineMiscGroup")
								{
									xBuildLineMiscs(xWS[n].xBDKey);
								}
								else if (xWS[n].xCMDType == "PLineMiscGroup")
								{
									xBuildPLineMisc(xWS[n].xBDKey);
								}
								else if (xWS[n].xCMDType == "CircleGroup")
								{
									xBuildCircles(xWS[n].xBDKey);
								}
								else if (xWS[n].xCMDType == "CalculateDataGroup")
								{
									xBuildDataEdit(xWS[n].xBDKey);
								}
								else if (xWS[n].xCMDType == "ComponentDefGroup")
								{
									// Unlike the other groups, this handler gets the whole row
									// rather than only its key.
									xBuildComponent(xWS[n]);
								}
							}
						}
                    }
                }

                // Post-processing runs once, after all types are done, so alignment and filtering
                // see the points from every type together.
                xApplyAlignment();
                xCSEvaluateConditions();
                xRemoveInfVal();
                KXCS.Searilize();
                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Places every point in plan from the new LDTCLPoint's X, Y and Theta: X = AL.X −
        /// cos(Theta)·OS and Y = AL.Y − sin(Theta)·OS, rounded to 4 decimals. With AL at (1000,
        /// 2000), Theta 0 and OS 5, this gives X 995 and Y 2000.
        /// </summary>
        private static void xApplyAlignment()
        {
            try
            {
                LDTCLPoint xAL = new LDTCLPoint();
                if (xAL == null) { return; }
                for (int i = 0; i < KXCS.CS.mPoints.Count; i++)
					{
                    KXCS.CS.mPoints[i].X = Math.Round(xAL.X - Math.Cos(xAL.Theta) * KXCS.CS.mPoints[i].OS, 4);
                    KXCS.CS.mPoints[i].Y = Math.Round(xAL.Y - Math.Sin(xAL.Theta) * KXCS.CS.mPoints[i].OS, 4);
                }
            }
            catch (Exception ) { }
        }

        /// <summary>
        /// Drops points whose OS or Z is positive or negative infinity; NaN values do not count as
        /// infinite and remain.
        /// </summary>
        private static void xRemoveInfVal()
        {
            try
            {
                KXCS.CS.mPoints.RemoveAll(p => double.IsInfinity(p.OS) || double.IsInfinity(p.Z));
            }
            catch (Exception ) { }
        }



        #region Group splitted commands

        private static Boolean xBuildSeqLines(int xGrNo)
        {
            try
            {
                var xCL = Convert.ToString(xGrNo).Length + 3; // Command Length

                // Child keys are the group number followed by exactly three more digits. For group
                // 101 the length is 6, so 101001 to 101999 match, while 1010 and 102001 do not.
                List<KXBuildDef> xBDefs = KXBuildDefs.GetListByType(mTypeNo).FindAll(p => p.xBDKey.ToString().Length == xCL && p.xBDKey.ToString().Substring(0, xCL - 3) == xGrNo.ToString());

                if (xBDefs.Count == 0)
					{
                    return true;
                }
                // V2 is sorted as a string, so "10" comes before "2"; sorting puts equal line
                // numbers next to each other for the scan below.
                xBDefs = xBDefs.OrderBy(p => p.V2).ToList();
                var xLineNos = new List<string>();
                // Collects each distinct V2 once by comparing it with the previous value, which
                // works only because the list is sorted.
                string xLNo = xBDefs[0].V2;
                xLineNos.Add(xLNo);
                for (int k = 0; k < xBDefs.Count; k++)
					{
                    if (xLNo != xBDefs[k].V2)
                    {
                        xLineNos.Add(xBDefs[k].V2);
                        xLNo = xBDefs[k].V2;
                    }
                }
                for (int i = 0; i < xLineNos.Count; i++)
					{
                    List<KXBuildDef> xBDef = xBDefs.FindAll(p => p.V2 == xLineNos[i]);
                    // Only the first row of a line decides, through its condition, whether the
                    // whole line is rebuilt; the conditions on later rows are not checked.
                    if (xBDef.Count > 0 && EvaluateCondition(xBDef[0].xCondition))
					{
                        // V2 must parse as an integer; if it does not, the exception ends the
                        // whole group with false.
                        KXCS.DeleteLine(Convert.ToInt32(xLineNos[i]));
                        for (var x = 0; x < xBDef.Count; x++)
                        {
                            xBuildLineSeqLoops1(xBDef[x]);
                        }
                    }
                }
                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Adds one point to line V2 that copies the OS, CH and Z of the point named V1, using the
        /// row's xSeqNo as its sequence. If the name is not found, it returns false and adds
        /// nothing.
        /// </summary>
        private static Boolean xBuildLineSeqLoops1(KXBuildDef BD)
        {
            try
            {
                KXPoint xBasePoint = new KXPoint();
                if (!KXCS.GetPointFromName(BD.V1, BD.xType, out xBasePoint))
					{
                    return false;
                }
                int xLineNo = Convert.ToInt32(BD.V2);
                KXCS.CS.mPoints.Add(new KXPoint(xLineNo, BD.xType, true, BD.xSeqNo, BD.V1, "", xBasePoint.OS, xBasePoint.CH, xBasePoint.Z, xBasePoint.OS, xBasePoint.CH));
                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Each row with a true condition adds a line between the points named V1 and V2, with V3
        /// as its last text value. If either name is not found, that row is skipped silently and
        /// the method still returns true.
        /// </summary>
        private static Boolean xBuildLineMiscs(int xGrNo)
        {
            try
            {
                var xCL = Convert.ToString(xGrNo).Length + 3; // Command Length
                List<KXBuildDef> xBDefs = KXBuildDefs.GetListByType(mTypeNo).FindAll(p => p.xBDKey.ToString().Length == xCL && p.xBDKey.ToString().Substring(0, xCL - 3) == xGrNo.ToString());

                if (xBDefs.Count > 0)
					{
                    for (int i=0; i< xBDefs.Count; i++)
						{

                        if (EvaluateCondition(xBDefs[i].xCondition))
                        {
                            KXPoint xP1 = new KXPoint();
                            KXPoint xP2 = new KXPoint();
                            if (KXCS.GetPointFromName(xBDefs[i].V1, xBDefs[i].xType, out xP1))
                            {
                                if (KXCS.GetPointFromName(xBDefs[i].V2, xBDefs[i].xType, out xP2))
                                {
                                    KXCS.CS.mMiscLines.Add(new KXMiscLines(xP1.OS, xP1.Z, xP2.OS, xP2.Z, 0, xBDefs[i].V3, mCH));
                                }
                            }
                        }
                    }

                }
                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Builds one polyline per distinct V2 line number, with vertices in xSeqNo order, indexed
        /// from 0. It first clears the line and any polyline of this type with that number, so
        /// running it again does not duplicate vertices.
        /// </summary>
        private static Boolean xBuildPLineMisc(int xGrNo)
        {
            try
            {
                var xCL = Convert.ToString(xGrNo).Length + 3; // Command Length

                List<KXBuildDef> xBDefs = KXBuildDefs.GetListByType(mTypeNo).FindAll(p => p.xBDKey.ToString().Length == xCL && p.xBDKey.ToString().Substring(0, xCL - 3) == xGrNo.ToString());

                if (xBDefs.Count == 0)
					{
                    return true;
                }
                xBDefs = xBDefs.OrderBy(p => p.V2).ToList();

                var xLineNos = xBDefs.Select(p => p.V2).Distinct().ToList();

                for (int i = 0; i < xLineNos.Count; i++)
					{
                    // Unlike the other groups, vertex lookups below use mTypeNo rather than the
                    // row's own xType.
                    List<KXBuildDef> xBDef = xBDefs.FindAll(p => p.V2 == xLineNos[i]).OrderBy(p => p.xSeqNo).ToList();
                    if (xBDef.Count > 0 && EvaluateCondition(xBDef[0].xCondition))
					{
                        KXCS.DeleteLine(Convert.ToInt32(xLineNos[i]));
                        KXCS.CS.mMiscPLines.RemoveAll(p => p.TypeNo == mTypeNo && p.LvNo.ToString() == xLineNos[i]);
                        for (var k = 0; k < xBDef.Count; k++)
                        {
                            KXPoint xPt = new KXPoint();
                            if (!KXCS.GetPointFromName(xBDef[k].V1, mTypeNo, out xPt))
                            {
                                // A missing vertex name returns false at once, leaving this
                                // polyline partly built and the remaining line numbers
                                // unprocessed.
                                return false;
                            }
                            KXCS.CS.mMiscPLines.Add(new KXMiscPLines(Convert.ToInt32(xLineNos[i]), mTypeNo, k, xBDef[k].V1, xPt.OS, xPt.Z, Convert.ToDouble(xBDef[k].V3)));
                        }
                    }
                }
                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Adds a circle at the point named V1 for each row whose condition holds. V2, V3 and V4
        /// are each read as a number where they parse, for example "2.5", and otherwise looked up
        /// as a parameter name through GetParametervalue.
        /// </summary>
        private static Boolean xBuildCircles(int xGrNo)
        {
            try
            {
                var xCL = Convert.ToString(xGrNo).Length + 3; // Command Length

                List<KXBuildDef> xBDefs = KXBuildDefs.GetListByType(mTypeNo).FindAll(p => p.xBDKey.ToString().Length == xCL && p.xBDKey.ToString().Substring(0, xCL - 3) == xGrNo.ToString());

                if (xBDefs.Count > 0)
					{
                    for (int i=0; i< xBDefs.Count; i++)
						{

                        if (EvaluateCondition(xBDefs[i].xCondition))
                        {
                            KXPoint xP1 = new KXPoint();
                            if (KXCS.GetPointFromName(xBDefs[i].V1, xBDefs[i].xType, out xP1))
                            {
                                Double xRad = 1.0;
                                Double xPfv = 0.0;
                                Double xPlv = 0.0;
                                if (!Double.TryParse(xBDefs[i].V2, out xRad)) { xRad = GetParametervalue(xBDefs[i].V2); }
                                if (!Double.TryParse(xBDefs[i].V3, out xPfv)) { xPfv = GetParametervalue(xBDefs[i].V3); }
                                if (!Double.TryParse(xBDefs[i].V4, out xPlv)) { xPlv = GetParametervalue(xBDefs[i].V4); }
                                KXCS.CS.mCircles.Add(new KXCircle(xP1.OS, xP1.Z, xRad, xPfv, xPlv, 0, xBDefs[i].V5, mCH));
                            }
                        }
                    }

                }
                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Runs the single level commands of a group in xSeqNo order, choosing each by its exact
        /// xCMDType text. Rows with a false condition or an unknown type are skipped, and failures
        /// of individual commands are ignored.
        /// </summary>
        private static Boolean xBuildProcessLevels(int xGrNo)
        {
            try
            {
                var xCL = Convert.ToString(xGrNo).Length + 3; // Command Length

                List<KXBuildDef> xBDefs = KXBuildDefs.GetListByType(mTypeNo).FindAll(p => p.xBDKey.ToString().Length == xCL && p.xBDKey.ToString().Substring(0, xCL - 3) == xGrNo.ToString()); //Open up WorkSheet
                if (xBDefs.Count > 0)
					{
                    xBDefs = xBDefs.OrderBy(p => p.xSeqNo).ToList();
                    for (int k = 0; k < xBDefs.Count; k++)
						{
                        if(EvaluateCondition(xBDefs[k].xCondition))
						{

							if (xBDefs[k].xCMDType == "Copy Level")
							{
								xBuildProcessLevel_CopyLevel(xBDefs[k]);
							}
							else if (xBDefs[k].xCMDType == "Trim Level")
							{
								xBuildProcessLevel_TrimLevel(xBDefs[k]);
							}
							else if (xBDefs[k].xCMDType == "Trim By Int")
							{
								xBuildProcessLevel_TrimByInt(xBDefs[k]);
							}
							else if (xBDefs[k].xCMDType == "Trim By Toe")
							{
								xBuildProcessLevel_TrimByToe(xBDefs[k]);
							}
							else if (xBDefs[k].xCMDType == "Trim By Edge")
							{
								xBuildProcessLevel_TrimByEdge(xBDefs[k]);
							}
							else if (xBDefs[k].xCMDType == "Mix Level")
							{
								xBuildProcessLevel_MixLevel(xBDefs[k]);
							}
							else if (xBDefs[k].xCMDType == "Delete Level")
							{
								xBuildProcessLevel_DeleteLevel(xBDefs[k]);
							}
							else if (xBDefs[k].xCMDType == "Mix Loop")
							{
								xBuildProcessLevel_MixLoop(xBDefs[k]);
							}
							else if (xBDefs[k].xCMDType == "Add Point")
							{
								xBuildProcessLevel_AddPoint(xBDefs[k]);
							}
							else if (xBDefs[k].xCMDType == "Add Ex Point")
							{
								xBuildProcessLevel_AddExPoint(xBDefs[k]);
							}
							else if (xBDefs[k].xCMDType == "Extend For Toe")
							{
								xBuildProcessLevel_ExtendForToe(xBDefs[k]);
							}
							else if (xBDefs[k].xCMDType == "Extend Level")
							{
								xBuildProcessLevel_ExtendLevel(xBDefs[k]);
							}
							else if (xBDefs[k].xCMDType == "Read Level")
							{
								xBuildProcessLevel_ReadLevel(xBDefs[k]);
							}
							else if (xBDefs[k].xCMDType == "Trim By Entity")
							{
								xBuildProcessLevel_TrimPLSeqByEntity(xBDefs[k]);
							}
							else if (xBDefs[k].xCMDType == "Sort Level")
							{
								xBuildProcessLevel_SortLevel(xBDefs[k]);
							}
							
						}
					}
                }
                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }


		#endregion

		#region Single Commands
		private static Boolean xBuildProcessLevel_CopyLevel(KXBuildDef BD) // Copy Level
		{
			try
			{
				double xPfv = 0;
				double xPlv = 0;
				// V5 supplies the last value and V4 the first; both go through GetParametervalue,
				// and V6 is passed on unchanged.
				xPlv = GetParametervalue(BD.V5);
				xPfv = GetParametervalue(BD.V4);
				var xLNoCopy = Convert.ToInt32(BD.V2); //'Line Copy Option LineNo
				var xLevelNo = Convert.ToInt32(BD.V3); //'Level Number to be Copied
				LevelCopySingle(xLNoCopy, xLevelNo, xPfv, xPlv, BD.V6);
				return true;
			}
			catch (Exception )
			{
				return false;
			}
		}

		/// <summary>
		/// V3 selects the kind of trim. Edge options use V5 as a parameter value, while toe and
		/// intersection options pass V4 as an integer and V5 unchanged. Any other V3 does nothing
		/// and still returns true.
		/// </summary>
		private static Boolean xBuildProcessLevel_TrimLevel(KXBuildDef BD)
		{
			try
			{
				Double xEdgeVal = 0;
				int xLineNo = Convert.ToInt32(BD.V2);
				var xTrimOption = Convert.ToString(BD.V3);
				// V4 is converted before the branch, so it must be an integer even for the edge
				// options or the command fails.
				var xVL2 = Convert.ToInt32(BD.V4);
				if (BD.V3 == "Left Edge" || BD.V3 == "Right Edge")
					{
					xEdgeVal = GetParametervalue(BD.V5);
					PLSeqTrimEdgeSingle(xLineNo, xTrimOption, xEdgeVal);
				}
				else if (BD.V3 == "Left Toe" || BD.V3 == "Right Toe")
				{
					LevelTrimToeSingle(xLineNo, xTrimOption, xVL2, BD.V5);
				}
				else if (BD.V3 == "Left InterSection" || BD.V3 == "Right InterSection")
					{
					LevelTrimIntSingle(xLineNo, xTrimOption, xVL2, BD.V5);
				}
				return true;
			}
			catch (Exception )
			{
				return false;
			}
		}



		private static Boolean xBuildProcessLevel_TrimByToe(KXBuildDef BD) /// Trim By Toe
		{
			try
			{
				int xLineNo = Convert.ToInt32(BD.V2);
				// Appends " Toe" so that "Left" becomes "Left Toe", the same option text that
				// TrimLevel passes.
				var xTrimOption = Convert.ToString(BD.V3) + " Toe";
				var xVL2 = Convert.ToInt32(BD.V4);
				var xToler = BD.V5;
				LevelTrimToeSingle(xLineNo, xTrimOption, xVL2, xToler);
				return true;
			}
			catch (Exception )
			{
				return false;
			}
		}
		private static Boolean xBuildProcessLevel_TrimByInt(KXBuildDef BD) /// Trim By Int
		{
			try
			{
				var xLineNo = Convert.ToInt32(BD.V2);
				// Appends " InterSection", so "Right" becomes "Right InterSection" as in
				// TrimLevel.
				var xTrimOption = Convert.ToString(BD.V3) + " InterSection";
				var xVL2 = Convert.ToInt32(BD.V4);
				LevelTrimIntSingle(xLineNo, xTrimOption, xVL2, BD.V5);
				return true;
			}
			catch (Exception )
			{
				return false;
			}
		}
		
		private static Boolean xBuildProcessLevel_TrimByEdge(KXBuildDef BD) /// Trim By Edge
		{
			try
			{
				int xLineNo = Convert.ToInt32(BD.V2);
				var xTrimOption = Convert.ToString(BD.V3);
				// V4 must still convert to an integer, or the command returns false.
				Convert.ToInt32(BD.V4);
				var xEdgeVal = GetParametervalue(BD.V5);
				PLSeqTrimEdgeSingle(xLineNo, xTrimOption, xEdgeVal);
				return true;
			}
			catch (Exception )
			{
				return false;
			}
		}

		/// <summary>
		/// V2 and V3 are the two line numbers, V5 is the entity type text and V1 is the tolerance.
		/// </summary>
		private static Boolean xBuildProcessLevel_TrimPLSeqByEntity(KXBuildDef BD)
		{
			try
			{
				int xLNoDeEx = Convert.ToInt32(BD.V2);
				int xLNoEx = Convert.ToInt32(BD.V3);
				String xExType = Convert.ToString(BD.V5);
				String xToler = Convert.ToString(BD.V1);
				PLSeqTrimByEntity(xLNoDeEx, xLNoEx, xExType, xToler);
				return true;
			}
			catch (Exception )
			{
				return false;
			}
		}
		
		private static Boolean xBuildProcessLevel_SortLevel(KXBuildDef BD) /// Sort
		{
			try
			{
				var xLineNo = Convert.ToInt32(BD.V2);
				var xLRSP = true;
				//'Sorting option (L or R)
				if (BD.V3.Substring(0, 1).ToLower() != "l") {
					xLRSP = false;
				}
				LevelSortSingle(xLineNo, xLRSP);
				return true;
			}
			catch (Exception )
			{
				return false;
			}
		}

		 /// <summary>
		 /// Gets the points of line LNo, orders them by OS (ascending when LRDir is true) and
		 /// numbers their SeqNo from 0. For OS −3, 2 and 5 ascending, they get 0, 1 and 2;
		 /// descending, 5 gets 0. An empty line returns true.
		 /// </summary>
		 internal static Boolean LevelSortSingle(int LNo, Boolean LRDir)
		{
			try
			{
				List<KXPoint> xLvP = new List<KXPoint>();
				List<KXPoint> xLvN = new List<KXPoint>();
				if (!KXCS.GetPointsForLineNo(LNo, out xLvP))
				{
					return false;
				}
				if (xLvP.Count == 0)
					{
					return true;
				}
				if (LRDir == true)
					{
					xLvP = xLvP.OrderBy(p => p.OS).ToList();
				}
				if (LRDir == false)
				{
					xLvP = xLvP.OrderByDescending(p => p.OS).ToList();
				}
				for (int j = 0; j < xLvP.Count; j++)
					{
					xLvP[j].SeqNo = j;
				}

				return true;
			}
			catch (Exception )
			{
				return false;
			}
		}
		
		internal static Boolean xBuildProcessLevel_MixLevel(KXBuildDef BD)
		{
			try
			{
				int xLevel1 = Convert.ToInt32(BD.V2);
				int xLevel2 = Convert.ToInt32(BD.V3);
				int xMixLevelNo = Convert.ToInt32(BD.V4);
				String xToler = BD.V6;
				// The result line V4 is cleared before mixing, so a run writes it fresh.
				KXCS.DeleteLine(Convert.ToInt32(BD.V4));
				int xHL = -1;
				// Only the exact text "High" selects 1; anything else, including "high", gives −1.
				if (BD.V5 == "High")
					{
					xHL = 1;
				}

				LevelMixSingle(xLevel1, xLevel2, xMixLevelNo, xHL, BD.xType, xToler);
				return true;
			}
			catch (Exception )
			{
				return false;
			}
		}

		private static Boolean xBuildProcessLevel_DeleteLevel(KXBuildDef BD) /// Delete Level
		{
			try
			{
				KXCS.DeleteLine(Convert.ToInt32(BD.V2));
				return true;
			}
			catch (Exception )
			{
				return false;
			}
		}
		
		internal static Boolean xBuildProcessLevel_ExtendLevel(KXBuildDef BD) ///Process Levels Extend
		{
			try
			{
				var xBLvl = Convert.ToInt32(BD.V2); //Base Level
				var xELvl = Convert.ToInt32(BD.V3); //The Level to extend
				double xE = GetParametervalue(BD.V4); //Elevation
				double xDX = GetParametervalue(BD.V6); //Extra X
				double xDZ = GetParametervalue(BD.V7); // Extra Z
				double xNH = GetParametervalue(BD.V8); //Extend in to Het Level
				var xHet = Convert.ToInt32(BD.V5); // Het Level
				// A Het level of 0 means none was given, so the base level is used instead.
				if (xHet == 0) {
					xHet = xBLvl;
				}
		
				LevelExtendSingle(xBLvl, xELvl, xHet, xE, xDX, xDZ, xNH, BD.xCondition, BD.V9);
				return true;
			}
			catch (Exception )
			{
				return false;
			}
		}


		private static Boolean xBuildProcessLevel_AddPoint(KXBuildDef BD)
		{
			try
			{
				var xBLNo = Convert.ToInt32(BD.V2); //Base Level
				int xTL = Convert.ToInt32(BD.V3); //Target Line to add the Point
				// V5 holds comma-separated names, each added in turn. The names are not trimmed,
				// so "A, B" passes " B", and individual results are ignored.
				String[] xEntName = BD.V5.Split(',');
				for (int k = 0; k < xEntName.Length; k++)
					{
					LevelAddSingle(xBLNo, xTL, xEntName[k]);
				}
				return true;
			}
			catch (Exception )
			{
				return false;
			}
		}


		private static Boolean xBuildProcessLevel_AddExPoint(KXBuildDef BD)
		{
			//'add it as exact point
			//'Levelno, pointname
			try
			{
				int xLevelNo = Convert.ToInt32(BD.V2);
				List<KXPoint> xPointsList = new List<KXPoint>();
				// The target line must already have points that pass xChkLR; otherwise nothing is
				// added and the result is false.
				if (!KXCS.GetPointsForLineNo1(xLevelNo, out xPointsList))
				{
					return false;
				}
				if (xPointsList.Count == 0)
					{
					return false;
				}
				if (!xChkLR(xPointsList))
					{
					return false;
				}
				KXPoint xPoint = new KXPoint();
				if (!KXCS.GetPointFromName(BD.V3, BD.xType, out xPoint))
					{
					return false;
				}
				// The named point is copied with sequence 0 and stamped with mCH, and SortLR then
				// places it among the line's points.
				KXCS.CS.mPoints.Add(new KXPoint(xLevelNo, BD.xType, true, 0, BD.V3, "", xPoint.OS, mCH, xPoint.Z, xPoint.OS, mCH));
				KXCS.SortLR(xLevelNo, true, false);
				return true;
			}
			catch (Exception )
			{
				return false;
			}
		}

		



		/// <summary>
		/// Adds a point where a line of slope V5 from the point named V4 meets the level of line
		/// V3's end point, shifted by V6 outward (negated for the "L" side). The point is added
		/// only if it lies beyond the end point on that side.
		/// </summary>
		private static Boolean xBuildProcessLevel_ExtendForToe(KXBuildDef BD) /// Extend For Toe
		{
			try
			{
			int xLNo = Convert.ToInt32(BD.V3);
			List<KXPoint> xPointsList = new List<KXPoint>();
			if (!KXCS.GetPointsForLineNo1(xLNo, out xPointsList))
			{
				return false;
			}
			if (xPointsList.Count == 0)
				{
				return false;
			}
			if (!xChkLR(xPointsList))
				{
				return false;
			}
			double xSlp = GetParametervalue(BD.V5);
			double xExt = GetParametervalue(BD.V6);
			if (BD.V2.Substring(0, 1).ToUpper() == "L")
				{
				xExt = -1 * xExt;
			}

			KXPoint xLvPt1 = new KXPoint();
			KXPoint xPtFr = new KXPoint();
			if (!KXCS.GetPointFromName(BD.V4, BD.xType, out xPtFr))
				{
				return false;
			}
			if (!GetLevelEndPt(BD, out xLvPt1))
				{
				return false;
			}
			// A slope near zero makes the sloped line almost parallel to the level, so the
			// proportion below could divide by zero; it returns without adding anything.
			if (Math.Abs(xSlp) < 0.000000001)
			{
				return true;
			}

			// The window spans 50 either side of the end point, with both ends at the end point's
			// Z, and the sloped line is evaluated at the same two OS values.
			KXPoint xLvpt2 = new KXPoint(0, xLvPt1.OS - 50, xLvPt1.Z);
			KXPoint xLvpt3 = new KXPoint(0, xLvPt1.OS + 50, xLvPt1.Z);
			double xCh1 = xLvPt1.OS - 50;
			double xEl1 = xPtFr.Z + xSlp * (xCh1 - xPtFr.OS);
			KXPoint xLvp1 = new KXPoint(0, xCh1, xEl1);
			double xCh2 = xLvPt1.OS + 50;
			double xEl2 = xPtFr.Z + xSlp * (xCh2 - xPtFr.OS);
			KXPoint xLvp2 = new KXPoint(0, xCh2, xEl2);
			double xLvlDist = 100;
			double xChInt;
			double xDZ1 = xLvpt2.Z - xLvp1.Z;
			double xDZ2 = xLvpt3.Z - xLvp2.Z;
			// Finds the crossing by splitting the 100 width in proportion to the height gaps. With
			// the end point at OS 10, Z 100, the from-point at OS 0, Z 90 and slope 0.5, the gaps
			// are 30 and −20, so the crossing is 60 from −40, at OS 20.
			double xMID1 = xLvlDist * Math.Abs(xDZ1) / (Math.Abs(xDZ1) + Math.Abs(xDZ2));
			xChInt = xLvpt2.OS + xMID1;
			// Both window ends share one Z, so the interpolated elevation equals the end point's
			// Z, rounded to 4 decimals.
			double xElInt = Math.Round(xLvpt2.Z + (xLvpt3.Z - xLvpt2.Z) * (xChInt - xLvpt2.OS) / (xLvpt3.OS - xLvpt2.OS), 4);
			xChInt = Math.Round(xChInt + xExt, 4);
			// In the example, the "R" side with extension 2 gives 22, which lies beyond 10, so the
			// point is added. The "L" side gives 18, which is greater than 10, so nothing is
			// added.
			if (BD.V2.Substring(0, 1).ToUpper() == "L")
				{
				if (xChInt > xLvPt1.OS)
					{
					return true;
				}
			}
			else if (xChInt < xLvPt1.OS)
				{
				return true;
			}

			KXCS.CS.mPoints.Add(new KXPoint(xLNo, BD.xType, true, 0, "", "", xChInt, mCH, xElInt, xChInt, mCH));
			KXCS.SortLR(xLNo, true, false);
			return true;
			}
			catch (Exception )
			{
				return false;
			}
		}

		
		/// <summary>
		/// Reads a CSV file named by V5 from a fixed folder, then appends its rows as line V2 to
		/// each chainage's stored data, adding any new chainages to KXChainages. A missing file
		/// returns true with nothing done.
		/// </summary>
		private static Boolean xBuildProcessLevel_ReadLevel(KXBuildDef BD) /// Read a LEvel From CSV and Split by Chainages
		{
			try
			{
				string xLvlCSV = @"C:\CQ_Projects\" + BD.V5 + ".CSV";
				if (File.Exists(xLvlCSV))
					{
					int xLvlNo = Convert.ToInt32(BD.V2);
					var xFS = new FileStream(xLvlCSV, FileMode.Open, FileAccess.Read);
					var xSR = new StreamReader(xFS);
					var xLVL = new List<KXPoint>();
					while (!xSR.EndOfStream)
						{
						// A row is used only when its first three fields parse as numbers. A
						// numeric first field with fewer than three fields throws, and the whole
						// command returns false.
						string[] kD = xSR.ReadLine().ToString().Split(',');
						double xOS; double xCH; double xRL;
						if (Double.TryParse(kD[0], out xOS))
						{
							if (Double.TryParse(kD[1], out xCH)) {
								if (Double.TryParse(kD[2], out xRL)) {
									var xPt = new KXPoint(xLvlNo, 0, true, 0, "0", "", xCH, mCH, xRL, xCH, mCH);
									xLVL.Add(xPt);
								}
							}
						}
					}

					// Chainages from the file that are not already listed are appended, and the
					// combined list replaces the stored one.
					var xALCH = new List<double>();
					xALCH=KXChainages.GetList(true);
					var xDistinctCH = new List<double>();
					xDistinctCH = xLVL.Select(p => p.CH).Distinct().ToList();
					for (int j = 0; j < xDistinctCH.Count; j++)
						{
						if (!xALCH.Contains(xDistinctCH[j])) {
							xALCH.Add(xDistinctCH[j]);
						}

					}

					KXChainages.Replace(xALCH);
					// Each chainage is loaded, given its rows and saved again in turn.
					for (int i = 0; i < xDistinctCH.Count; i++)
					{
						GetFileName.MiscExt("CS\\CS-" + xDistinctCH[i].ToString());
						KXCS.Deserialise(xDistinctCH[i]);
						var xKXdata = xLVL.FindAll(p => p.CH == xDistinctCH[i]);
						KXCS.AppendCSData(xLvlNo, xKXdata, true);
						KXCS.Searilize();
					}

					xFS.Close();
					xSR.Close();

					return true;
				}
				return true;
				
			}
			catch (Exception )
			{
				return false;
			}
		}

		 /// <summary>
		 /// Mixes lines V2 and V3 into line V4 as a loop that starts at the point named V6. A V5
		 /// beginning with a capital "I" sets the flag to false, and anything else sets it to true.
		 /// </summary>
		 internal static Boolean xBuildProcessLevel_MixLoop(KXBuildDef BD)
		{
			try
			{
				int xLN1 = Convert.ToInt32(BD.V2);
				int xLN2 = Convert.ToInt32(BD.V3);
				int xMLN = Convert.ToInt32(BD.V4);
				KXCS.DeleteLine(Convert.ToInt32(BD.V4));


				var xIO = true;
				if (BD.V5.Substring(0, 1) == "I") {
					xIO = false;
				}

				KXPoint xStartPoint = new KXPoint();

				// If the start point is not found, no mixing happens but the result line has
				// already been cleared and the command still returns true.
				if (KXCS.GetPointFromName(BD.V6, BD.xType, out xStartPoint))
					{
					LoopMixSingle(mCH, xStartPoint, xLN1, xLN2, xMLN, xIO);
				}
				return true;
			}
			catch (Exception )
			{
				return false;
			}
		}
		#endregion

	}
}
