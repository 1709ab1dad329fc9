/*
 * Builds fill layer lines for one cross-section at one chainage, and optionally a stepped benching
 * line where those layers meet the OGL line. CreateEmbFillLayers runs CalParam, TrimOGLEdges,
 * CreateRefLines and SaveFillLayer1 in that order, then SaveBenchingLayer, and each step reads the
 * static fields the earlier steps left behind. Each layer is a 200-unit line through a reference
 * point that is lowered by one thickness per layer and tilted by the camber. GetIntBet4Points and
 * GetIntBetPLineAndLine intersect that line with the side slopes of the V4 line and with the OGL
 * polyline. The resulting points go to KXCS.CS.mPoints under consecutive level numbers, and since
 * all state is static, each call overwrites the previous call's values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    //====================
    class KXBuildFillLayers
    {
        //====================
        static double mMinReqOS = 0;
        /// <summary>
        /// Lowest RL the layers can reach: the reference Z minus thickness times layer count, set
        /// in CalParam.
        /// </summary>
        static double mMinRL;
        static double mMaxRL;

        /// <summary>
        /// Crossings of the current layer line with the OGL line; the list is replaced for each
        /// layer and copied into that layer's points by SaveFillLayer2.
        /// </summary>
        static List<KXPoint> mOglIntPts = new List<KXPoint>();

        /// <summary>
        /// "Right" when the build definition name ends in R (any case), otherwise "Left"; it flips
        /// every offset comparison below.
        /// </summary>
        static string mSide = "";
        /// <summary>
        /// True only when V10 parses as an existing level number; mBNo then holds that level and
        /// SaveBenchingLayer runs.
        /// </summary>
        static bool mBenching = false;
        static int mBNo = 0;
        static int mOGLNo = 0;
        static string mOGLName = "-";
        static int mRevBOGLNo = 0;

        //====================
        static List<KXPoint> mLstOGL;
        /// <summary>
        /// One entry per layer line that crossed the OGL line: V is the layer number as text and P1
        /// is the crossing at mOgl_I's end. ReviseP1P2 fills in P2 and appends a closing entry
        /// tagged 999999.
        /// </summary>
        static List<KX2Points> mBenchingPts = new List<KX2Points>();

        //====================
        static KXPoint mOut_T = new KXPoint();
        static KXPoint mOut_B = new KXPoint();
        /// <summary>
        /// Outer slope extended below mOut_T by the depth of all layers plus 10, so every layer
        /// line can reach it; mIn_B_Ex is the inner counterpart.
        /// </summary>
        static KXPoint mOut_B_Ex = new KXPoint();

        static KXPoint mIn_T = new KXPoint();
        /// <summary>
        /// Copy of the inner top that is lowered one thickness per layer when there is no inner
        /// bottom point.
        /// </summary>
        static KXPoint mIn_T_Rev = new KXPoint();
        static KXPoint mIn_B = new KXPoint();
        static KXPoint mIn_B_Ex = new KXPoint();

        /// <summary>
        /// End points of the current layer line, 100 either side of mRefPoint in offset.
        /// </summary>
        static KXPoint mTop_L = new KXPoint();
        static KXPoint mTop_R = new KXPoint();

        static KXPoint mInt_O = new KXPoint();
        static KXPoint mInt_I = new KXPoint();
        /// <summary>
        /// After trimming, the OGL point with the lowest offset for Right and the highest for Left.
        /// </summary>
        static KXPoint mOgl_I = new KXPoint();

        static double mRefOS;
        /// <summary>
        /// Read from V7, then lowered by mTK for each layer in SaveFillLayer1.
        /// </summary>
        static KXPoint mRefPoint = new KXPoint();
        static int mMaxLayerCount = 1;
        static double mCamber;
        static double mTK;

        static double mLE;
        static double mRE;
        static int mGroupNo;
        /// <summary>
        /// Level number of the layer being written: the group number with 100 appended, then
        /// incremented once per layer, so group 7 gives 7101, 7102 and so on.
        /// </summary>
        static int mEmbFillLayerNo;
        static int mTypeNo;
        static List<KXPoint> mLstEmbPts;

        //====================
        public KXBuildFillLayers() { }


        //===============================
        internal static bool CreateEmbFillLayers(double xCH, KXBuildDef xBD, ref int xCount)
        //===============================
        {
            // Reset so that an early false return reports zero layers.
            xCount = 0;
            try
            {
                // Benching pairs accumulate across layers inside SaveFillLayer1, so they are
                // cleared before each build.
                mBenchingPts.Clear();
                // Order matters: CalParam loads both lines, TrimOGLEdges trims them, and
                // CreateRefLines needs mTK and mMaxLayerCount.
                if (!CalParam(xBD, xCH)) return false;
                if (!TrimOGLEdges(xBD, xCH)) return false;

                // The reference offset must lie inside the trimmed range; for example, with mLE
                // -12 and mRE 12, a reference at 15 aborts the build.
                if (mLE > mRefOS || mRE < mRefOS) return false;

                if (!CreateRefLines(xBD)) return false;
                if (!SaveFillLayer1(xBD, xCH, ref xCount)) return false;

                if (mBenching)
                {
                    SaveBenchingLayer(xBD, xCH);
                    // Called only after the benching points are stored, with the benching, OGL and
                    // paired benching level numbers.
                    KXEngine.LevelExtendSingle(mBNo, mOGLNo, mRevBOGLNo, 999, 999, 999, 999, "-", "Yes");
                }

                return true;
            }
            catch (Exception) { return false; }
        }
        //===============================
        private static bool TrimOGLEdges(KXBuildDef BD, double xCH)
        //===============================
        {
            try
            {
                // The range comes from the first and last V4 points in load order; that list is
                // sorted only later, in CreateRefLines.
                mLE = mLstEmbPts[0].OS;
                mRE = mLstEmbPts[mLstEmbPts.Count - 1].OS;
                // Drops OGL points left of mLE and adds a point on the OGL level at mLE; for
                // example, offsets -20, -15, -10 with mLE -12 keep -10 and gain -12.
                if (mLstOGL[0].OS < mLE)
                {
                    for (int i = 0; i < mLstOGL.Count; i++)
                    {
                        if (mLstOGL[i].OS < mLE)
                        {
                            // i-- keeps the index on the element that shifted into slot i after
                            // the removal.
                            mLstOGL.RemoveAt(i); i--;
                        }
                        else
                        {
                            KXPoint Low1 = new KXPoint(xCH, mLE, 0);
                            // The added point takes level, type and code fields from the list's
                            // first element and its offset and Z from the lookup at mLE; it is
                            // added only if the lookup succeeds.
                            if (KXCS.GetPointOnLevelForOS(Convert.ToInt32(BD.V3), xCH, mLE, out Low1, true))
                                mLstOGL.Add(new KXPoint(mLstOGL[0].LvNo, mLstOGL[0].TypeNo, mLstOGL[0].Status, mLstOGL[0].SeqNo, mLstOGL[0].PtNo, mLstOGL[0].Code, Low1.OS, xCH, Low1.Z, Low1.OS, xCH));
                            // Stops at the first point not left of mLE, because the list is sorted
                            // by offset.
                            break;
                        }
                    }
                }
                // Re-sorted because the boundary point was appended at the end.
                mLstOGL = mLstOGL.OrderBy(p => p.OS).ToList();
                if (mLstOGL[mLstOGL.Count - 1].OS > mRE)
                {
                    // Walks in from the right end, removing points past mRE up to the first kept
                    // one, then adds a boundary point at mRE in the same way.
                    for (int i = mLstOGL.Count - 1; i >= 0; i--)
                    {
                        if (mLstOGL[i].OS > mRE) mLstOGL.RemoveAt(i);
                        else
                        {
                            KXPoint Heigh = new KXPoint(xCH, mRE, 0);
                            if (KXCS.GetPointOnLevelForOS(Convert.ToInt32(BD.V3), xCH, mRE, out Heigh, true))
                                mLstOGL.Add(new KXPoint(mLstOGL[0].LvNo, mLstOGL[0].TypeNo, mLstOGL[0].Status, mLstOGL[0].SeqNo, mLstOGL[0].PtNo, mLstOGL[0].Code, Heigh.OS, xCH, Heigh.Z, Heigh.OS, xCH));
                            break;
                        }
                    }
                }
                if (mLstOGL.Count < 0) return false;
                mLstOGL = mLstOGL.OrderBy(p => p.OS).ToList();
                // The Left branch sorts descending only to pick the highest offset, then restores
                // ascending order, since consecutive points form the segments that are intersected
                // later.
                if (mSide == "Right") mOgl_I = new KXPoint(mLstOGL[0]);
                else
                {
                    mLstOGL = mLstOGL.OrderByDescending(p => p.OS).ToList();
                    mOgl_I = new KXPoint(mLstOGL[0]);
                    mLstOGL = mLstOGL.OrderBy(p => p.OS).ToList();
                }
                return true;
            }
            catch (Exception) { return false; }
        }
        //===============================
        private static bool CalParam(KXBuildDef xBD, double xCH)
        //===============================
        {
            try
            {
                //===========================
                mSide = "Left";
                if (xBD.xBDName.Trim().ToUpper().EndsWith("R")) mSide = "Right";
                mTypeNo = xBD.xType;
                mOGLNo = Convert.ToInt32(xBD.V3);
                mOGLName = KXLevels.GetNameByNo(mOGLNo);

                KXPoint RefP = new KXPoint();
                // The reference point is looked up by the name in V7 for this section type; its
                // offset and Z anchor every layer line.
                KXCS.GetPointFromName(xBD.V7, xBD.xType, out RefP);
                mRefPoint = new KXPoint(RefP);

                mRefOS = mRefPoint.OS;
                mMaxRL = mRefPoint.Z;
                // Thickness and camber are parameters evaluated at this chainage; V8 gives the
                // number of layers after the first.
                mTK = KXParameters.GetValue(xBD.V5, xCH);
                mCamber = KXParameters.GetValue(xBD.V6, xCH);
                mMaxLayerCount = Convert.ToInt32(xBD.V8);
                mMinRL = mMaxRL - mTK * mMaxLayerCount;
                //===========================
                int benchingNo = 0;
                mBenching = false;
                // Benching needs V10 to be non-blank, numeric and an existing level number;
                // otherwise mBenching stays false.
                if (xBD.V10 != null && xBD.V10.Trim() != "" && Int32.TryParse(xBD.V10, out benchingNo) && KXLevels.NoExists(Convert.ToInt32(xBD.V10)))
                {
                    mBenching = true;
                    mBNo = Convert.ToInt32(xBD.V10);
                    // The paired level is found by name: the OGL name, then "-Benching", then the
                    // last two characters of the definition name, so OGL "G1" and definition
                    // "ABC-R" give "G1-Benching-R".
                    mRevBOGLNo = KXLevels.GetNoByName(mOGLName + "-Benching" + xBD.xBDName.Substring(xBD.xBDName.Length - 2));
                }
                //============================
                KXCS.GetPointsForLineNo1(mOGLNo, out mLstOGL);
                // V4 gives the level whose named points CreateRefLines uses.
                KXCS.GetPointsForLineNo1(Convert.ToInt32(xBD.V4), out mLstEmbPts);
                mLstOGL = mLstOGL.OrderBy(p => p.OS).ToList();

                return true;
            }
            catch (Exception) { return false; }
        }
        //===============================
        private static bool CreateRefLines(KXBuildDef xBD)
        //===============================
        {
            try
            {
                KXLevel xEntity;
                //--------------------------
                xEntity = KXLevels.GetByNo(Convert.ToInt32(xBD.V4));
                if (xEntity == null) return false;

                //--------------------------
                string groupName = xEntity.xName + "-Fill Layers";
                KXLevel KXLvl = new KXLevel();
                KXLvl = KXLevels.GetByName(groupName);
                if (KXLvl == null) return false;
                mGroupNo = KXLvl.xNo;
                // The layer number is built as text, so group 7 becomes 7100; SaveFillLayer1
                // increments it before each layer, making the first layer 7101.
                mEmbFillLayerNo = Convert.ToInt32(Convert.ToString(mGroupNo) + "100");

                //--------------------------
                mLstEmbPts = mLstEmbPts.OrderBy(p => p.OS).ToList();
                // Find returns the object held in the list, so renaming PtNo changes the V4 point
                // list itself, and the copy taken afterwards carries the new name.
                KXPoint TmpP = mLstEmbPts.Find(p => p.PtNo == xEntity.xName + "-O-T");
                if (TmpP == null) return false;
                TmpP.PtNo = xEntity.xName + "-Layer-1-O-T";
                mOut_T = new KXPoint(TmpP);

                TmpP = mLstEmbPts.Find(p => p.PtNo == xEntity.xName + "-I-T");
                if (TmpP == null) return false;
                TmpP.PtNo = xEntity.xName + "-Layer-1-I-T";
                mIn_T = new KXPoint(TmpP);
                // A separate copy, so lowering it per layer leaves mIn_T unchanged.
                mIn_T_Rev = new KXPoint(mIn_T);

                TmpP = mLstEmbPts.Find(p => p.PtNo == xEntity.xName + "-O-B");
                if (TmpP == null) return false;
                TmpP.PtNo = xEntity.xName + "-Layer-1-O-B";
                mOut_B = new KXPoint(TmpP);

                TmpP = mLstEmbPts.Find(p => p.PtNo == xEntity.xName + "-I-B");
                // The inner bottom is optional; null switches SaveFillLayer1 to the vertical-drop
                // rule for the inner edge.
                mIn_B = null;
                if (TmpP != null)
                {
                    TmpP.PtNo = xEntity.xName + "-Layer-1-I-B";
                    mIn_B = new KXPoint(TmpP);
                }

                // Depth of the extension below the top: all layers plus 10, so mTK 0.3 with 5
                // layers gives -11.5.
                double meEx = -1 * mTK * mMaxLayerCount - 10;

                // A level outer slope cannot be extended down to a depth, so the build fails.
                if (Math.Abs(mOut_T.Z - mOut_B.Z) < 0.0000001) return false;

                if (Math.Abs(mOut_T.OS - mOut_B.OS) > 0.0000001)
                {
                    // Extends along the top-to-bottom slope: a top at (10, 100) and a bottom at
                    // (14, 98) give slope -0.5, so the extension lands at offset 10 + (-11.5 /
                    // -0.5) = 33, Z 88.5.
                    double meSlOut = (mOut_T.Z - mOut_B.Z) / (mOut_T.OS - mOut_B.OS);
                    mOut_B_Ex.OS = mOut_T.OS + (meEx / meSlOut);
                    mOut_B_Ex.Z = mOut_T.Z + meEx;
                }
                else
                {
                    // Vertical slope: the offset is kept and only Z is lowered.
                    mOut_B_Ex.Z = mOut_T.Z + meEx;
                    mOut_B_Ex.OS = mOut_T.OS;
                }

                // The inner extension is computed only when an inner bottom exists and is not
                // level with the inner top.
                if (mIn_B != null && Math.Abs(mIn_T.Z - mIn_B.Z) > 0.0000001)
                {
                    if (Math.Abs(mIn_T.OS - mIn_B.OS) > 0.0000001)
                    {
                        double meSlIn = (mIn_T.Z - mIn_B.Z) / (mIn_T.OS - mIn_B.OS);
                        mIn_B_Ex.OS = mIn_T.OS + (meEx / meSlIn);
                        mIn_B_Ex.Z = mIn_T.Z + meEx;
                    }
                    else
                    {
                        mIn_B_Ex.Z = mIn_T.Z + meEx;
                        mIn_B_Ex.OS = mIn_T.OS;
                    }
                }
            }
            catch { }
            // Exceptions in this method are ignored, and true is still returned.
            return true;
        }
        //===============================
        private static bool SaveFillLayer1(KXBuildDef xBD, double xCH, ref int xCount)
        //===============================
        {
            try
            {
                string embName = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V4));
                string op = embName + "-Layer-";
                // Layer 1 uses the original top points as its top corners.
                mInt_I = new KXPoint(mIn_T);
                mInt_I.PtNo = op + "1-I-T";
                mInt_O = new KXPoint(mOut_T);
                mInt_O.PtNo = op + "1-O-T";

                mEmbFillLayerNo++;
                mOglIntPts.Clear();
                // Writes layer 1 from the top corners alone, because mOglIntPts was just cleared.
                SaveFillLayer2(xCH);//-------Save first layer

                //======Trial Layers=========
                for (int CLayer = 0; CLayer < mMaxLayerCount; CLayer++)
                {
                    // Each pass writes the next layer, numbered CLayer + 2 in point names, so
                    // CLayer 0 gives "...-Layer-2-O-T".
                    mEmbFillLayerNo++;
                    op = embName + "-Layer-" + Convert.ToString(CLayer + 2);

                    //==========RL Trimming=
                    mRefPoint.Z = mRefPoint.Z - mTK;

                    // Example: reference (5, 99.7) and camber 0.02 give line ends (-95, 97.7) and
                    // (105, 101.7), so Z rises by the camber per unit of offset.
                    mTop_L.OS = mRefPoint.OS - 100; mTop_L.Z = mRefPoint.Z - (100 * mCamber);
                    mTop_R.OS = mRefPoint.OS + 100; mTop_R.Z = mRefPoint.Z + (100 * mCamber);
                    //--------------------------
                    KXPoint ipO = new KXPoint(); //-------Outer Int pt
                    // Outer corner: the layer line meets the outer slope running from mOut_T down
                    // to its extension.
                    if (GetIntBet4Points(mTop_L, mTop_R, mOut_T, mOut_B_Ex, out ipO))
                    {
                        // The crossing is kept only on one side of mOut_B: lower offsets for
                        // Right, higher for Left. If no crossing is found at all, mInt_O keeps the
                        // previous layer's value.
                        if (mSide == "Right" && ipO.OS < mOut_B.OS)
                        {
                            mInt_O = new KXPoint(ipO);
                            mInt_O.PtNo = op + "-O-T";
                            mOut_B.PtNo = op + "-O-B";
                        }
                        else if (mSide == "Left" && ipO.OS > mOut_B.OS)
                        {
                            mInt_O = new KXPoint(ipO);
                            mInt_O.PtNo = op + "-O-T";
                            mOut_B.PtNo = op + "-O-B";
                        }
                        else
                        {
                            mInt_O = null;
                        }
                    }

                    // Without an inner bottom, the inner top drops by mTK per layer and is kept
                    // only while it stays above mOgl_I.
                    if (mIn_B == null)
                    {
                        mIn_T_Rev.Z = mIn_T_Rev.Z - mTK;
                        if (mIn_T_Rev.Z > mOgl_I.Z)
                        {
                            mInt_I = new KXPoint(mIn_T_Rev);
                            mInt_I.PtNo = op + "-I-T";
                        }
                        else
                        {
                            mInt_I = null;
                        }
                    }
                    else if (GetIntBet4Points(mTop_L, mTop_R, mIn_T, mIn_B_Ex, out ipO))//----Inner Int pt
                    {
                        // Here the inner crossing is kept only beyond mIn_B: higher offsets for
                        // Right, lower for Left.
                        if (mSide == "Right" && ipO.OS > mIn_B.OS)
                        {
                            mInt_I = new KXPoint(ipO);
                            mInt_I.PtNo = op + "-I-T";
                        }
                        else if (mSide == "Left" && ipO.OS < mIn_B.OS)
                        {
                            mInt_I = new KXPoint(ipO);
                            mInt_I.PtNo = op + "-I-T";
                        }
                        else
                        {
                            mInt_I = null;
                        }
                    }

                    // Every crossing of the layer line with an OGL segment; the out parameter
                    // replaces the list for each layer.
                    GetIntBetPLineAndLine(mLstOGL, mTop_L, mTop_R, out mOglIntPts);
                    if (mOglIntPts.Count > 0)
                    {
                        // Sorting puts the crossing at mOgl_I's end first, and only that crossing
                        // becomes the benching point.
                        if (mSide == "Left") mOglIntPts = mOglIntPts.OrderByDescending(p => p.OS).ToList();
                        else mOglIntPts = mOglIntPts.OrderBy(p => p.OS).ToList();
                        //------------
                        mBenchingPts.Add(new KX2Points(mBenchingPts.Count, mEmbFillLayerNo.ToString(),
                            new KXPoint(mOglIntPts[0].CH, Math.Round(mOglIntPts[0].OS, 4), Math.Round(mOglIntPts[0].Z, 4))));
                    }

                    // A layer with no corners and no OGL crossings ends the build; failing at
                    // CLayer 2 gives xCount 3.
                    if (!SaveFillLayer2(xCH))
                    {
                        xCount = CLayer + 1;
                        return true;
                    }
                }
                xCount = mMaxLayerCount; return true;
            }
            catch (Exception) { return false; }
        }
        //===============================
        private static bool SaveFillLayer2(double xCH)
        //===============================
        {
            try
            {
                // Collects, in order, the outer top and bottom, the inner top and optional bottom,
                // then the OGL crossings; KXCS.SortLR reorders them afterwards.
                List<KXPoint> IntPts = new List<KXPoint>();
                //------------------
                if (mInt_O != null)
                {
                    IntPts.Add(mInt_O);
                    // mOut_B is one shared object renamed for each layer; a new point is built
                    // from its fields when it is stored below.
                    IntPts.Add(mOut_B);
                }
                //-----------------
                if (mInt_I != null)
                {
                    IntPts.Add(mInt_I);
                    if (mIn_B != null) IntPts.Add(mIn_B);
                }
                //-----------------
                for (int j = 0; j < mOglIntPts.Count; j++)
                {
                    // OGL crossings get PtNo "-" and the current layer number.
                    IntPts.Add(new KXPoint(mEmbFillLayerNo, mTypeNo, true, mOglIntPts[j].SeqNo, "-", mOglIntPts[j].Code,
                        mOglIntPts[j].OS, xCH, mOglIntPts[j].Z, mOglIntPts[j].OS, mOglIntPts[j].Z));
                }
                // False tells SaveFillLayer1 that this layer met nothing, so its loop stops.
                if (IntPts.Count == 0) return false;
                for (int j = 0; j < IntPts.Count; j++)
                {
                    // Each stored point is a new KXPoint built from field values under the current
                    // layer number and section type.
                    KXCS.CS.mPoints.Add(new KXPoint(mEmbFillLayerNo, mTypeNo, true, IntPts[j].SeqNo, IntPts[j].PtNo, IntPts[j].Code,
                        IntPts[j].OS, xCH, IntPts[j].Z, IntPts[j].OS, IntPts[j].Z));
                }
                KXCS.SortLR(mEmbFillLayerNo, true, true);
                return true;
            }
            catch (Exception) { return false; }
        }
        //===============================
        private static bool GetIntBetPLineAndLine(List<KXPoint> PLine, KXPoint PLE, KXPoint PRE, out List<KXPoint> IntPoints) 
        //===============================
        {
            // Each consecutive pair in PLine is tested as a segment, so fewer than two points give
            // an empty list. A crossing at a shared vertex can appear twice, because segment ends
            // count as hits.
            IntPoints = new List<KXPoint>();
            try
            {
                for (int i = 1; i < PLine.Count; i++)
                {
                    KXPoint ipO = new KXPoint(); //-------Outer Int pt
                    if (GetIntBet4Points(PLine[i - 1], PLine[i], PLE, PRE, out ipO))
                    {
                        IntPoints.Add(ipO);
                    }
                }
               
                return true;
            }
            catch (Exception) { return false; }
        }
        //===============================
        private static bool GetIntBet4Points(KXPoint P1, KXPoint P2, KXPoint P3, KXPoint P4, out KXPoint IntPoint) 
        //===============================
        {
            IntPoint = new KXPoint() ;
            try
            {
                // return false if are parallel
                double D = ((P1.Z - P2.Z) * (P4.OS - P3.OS)) - ((P1.OS - P2.OS) * (P4.Z - P3.Z));

                // Distances
                double Distance_AB, Distance_CD;

                // Numerators of the two segment parameters: ua runs along P3 to P4, and ub runs
                // from P2 toward P1.
                Distance_AB = (((P1.OS - P2.OS) * (P3.Z - P2.Z)) - ((P1.Z - P2.Z) * (P3.OS - P2.OS)));
                Distance_CD = (((P4.OS - P3.OS) * (P3.Z - P2.Z)) - ((P4.Z - P3.Z) * (P3.OS - P2.OS)));


                // A D near zero means parallel or collinear lines, which report no crossing.
                if (Math.Abs(D) > 0.000000000001)
                {
                    double ua = Distance_AB / D;
                    double ub = Distance_CD / D;
                    // Both parameters within [0, 1] means the crossing lies on both segments; for
                    // example, P1 (2,0), P2 (0,0), P3 (1,-1), P4 (1,1) in (OS, Z) give D -4, ua =
                    // ub = 0.5, and the point (1, 0).
                    if (ub >= 0 && ub <= 1 && ua >= 0 && ua <= 1)
                    {
                        double gX = P2.OS + (ub * (P1.OS - P2.OS));
                        double gY = P2.Z + (ub * (P1.Z - P2.Z));
                        // The first argument is the chainage slot, set here to 0.
                        IntPoint = new KXPoint(0, gX, gY);
                        return true;
                    }
                }        
                return false;
            }
            catch (Exception) { return false; }
        }
        //===============================
        private static bool SaveBenchingLayer(KXBuildDef BD, double xCH) 
        //===============================
        {
            try
            {
                mMinReqOS = 0;
                // No layer crossed the OGL line, so there is nothing to write.
                if (mBenchingPts.Count == 0) return true;
                //-----retract first point P1 to to right or left---
                ReviseP1P2(BD);

                // Each pair writes two points under the benching level, both with sequence i * 2:
                // P2 named like "Benching-Right-0-I" and P1 named with "-O".
                string op = "Benching-" + mSide + "-";
                for (int i = 0; i < mBenchingPts.Count; i++)
                {
                    KXCS.CS.mPoints.Add(new KXPoint(mBNo, mTypeNo, true, i * 2, op + i.ToString() + "-I", "-", mBenchingPts[i].P2.OS, xCH, mBenchingPts[i].P2.Z, mBenchingPts[i].P2.OS, mBenchingPts[i].P2.Z));
                    KXCS.CS.mPoints.Add(new KXPoint(mBNo, mTypeNo, true, i * 2, op + i.ToString() + "-O", "-", mBenchingPts[i].P1.OS, xCH, mBenchingPts[i].P1.Z, mBenchingPts[i].P1.OS, mBenchingPts[i].P1.Z));
                }
                // Sorted under the level number from V10, the same number held in mBNo.
                KXCS.SortLR(Convert.ToInt32(BD.V10), true, false);
                return true;
            }
            catch (Exception ex) 
            {
                // The error is shown in a message box and false is returned.
                MessageBox.Show (ex.Message);
                return false; 
            }
        }
        //===============================
        private static bool ReviseP1P2(KXBuildDef xBD)
        //===============================
        {
            try
            {
                // V11 is read as a magnitude (0 if it does not parse) and turned into an offset
                // limit from mOut_B: lower for Right, higher for Left.
                double.TryParse(xBD.V11, out mMinReqOS); mMinReqOS = Math.Abs(mMinReqOS);
                if (mSide == "Right") mMinReqOS = mOut_B.OS - mMinReqOS;
                else mMinReqOS = mOut_B.OS + mMinReqOS;

                // os places each P2 0.001 past the previous pair's P1: +0.001 in offset for Right,
                // -0.001 for Left.
                double os = -0.001; if (mSide == "Left") os = 0.001;
                double y = 0; double x = 0; double dif = 0;
                if (mBenchingPts.Count == 0) return true;
                // The first pair has no earlier step, so its P2 is a copy of its P1.
                mBenchingPts[0].P2 = new KXPoint(mBenchingPts[0].P1.CH, mBenchingPts[0].P1.OS, mBenchingPts[0].P1.Z);

                for (int i = 1; i < mBenchingPts.Count; i++)
                {
                    // Example, Right with camber 0.02: a previous P1 at 12.0 and this P1 at (15,
                    // 98) give x 12.001, dif -2.999, and y 97.94 after rounding.
                    x = Math.Round(mBenchingPts[i - 1].P1.OS - os, 4);
                    dif = x - mBenchingPts[i].P1.OS;
                    y = Math.Round(mBenchingPts[i].P1.Z + (dif * mCamber), 4);
                    mBenchingPts[i].P2 = new KXPoint(mBenchingPts[i].P1.CH, x, y);
                }

                // Closing pair: P1 sits at mOut_B's offset, one thickness below the last crossing
                // carried along the camber, and P2 sits at x, just past the last crossing.
                x = Math.Round(mBenchingPts.Last().P1.OS - os, 4);
                dif = mOut_B.OS - mBenchingPts.Last().P1.OS;
                y = mBenchingPts.Last().P1.Z - mTK + (dif * mCamber);
                // The 999999 tag marks the closing pair, so the final loop skips it.
                mBenchingPts.Add(new KX2Points(mBenchingPts.Count, "999999", new KXPoint(mBenchingPts[0].P1.CH, mOut_B.OS, y)));
                // Both branches move y from mOut_B.OS to x along the camber; each reduces to y +
                // (x - mOut_B.OS) * camber.
                if (mSide == "Right")
                {
                    dif = x - mOut_B.OS;
                    y = Math.Round(y + (dif * mCamber), 4);
                }
                else
                {
                    dif = mOut_B.OS - x;
                    y = Math.Round(y - (dif * mCamber), 4);
                }

                mBenchingPts.Last().P2 = new KXPoint(mBenchingPts[0].P1.CH, x, y);

                // The clamping pass runs unless the computed limit is exactly 0.
                if (mMinReqOS == 0) return true;
                double mChk = 0.001;
                // Reversed so that clamping starts from the closing pair and walks back toward the
                // first crossing.
                mBenchingPts.Reverse();
                for (int i = 1; i < mBenchingPts.Count; i++)
                {
                    if (mSide == "Right")
                    {
                        // A point past the limit is pulled back to it and moved along the camber;
                        // the limit steps a further 0.001 each time, so clamped points never share
                        // an offset.
                        if (mBenchingPts[i - 1].P2.OS > mMinReqOS)
                        {
                            mMinReqOS -= mChk;
                            dif = mBenchingPts[i - 1].P2.OS - mMinReqOS;
                            mBenchingPts[i - 1].P2.OS = mMinReqOS;
                            mBenchingPts[i - 1].P2.Z = mBenchingPts[i - 1].P2.Z - (mCamber * dif);
                        }
                        if (mBenchingPts[i].P1.OS > mMinReqOS)
                        {
                            mMinReqOS -= mChk;
                            dif = mBenchingPts[i].P1.OS - mMinReqOS;
                            mBenchingPts[i].P1.OS = mMinReqOS;
                            mBenchingPts[i].P1.Z = mBenchingPts[i].P1.Z - (mCamber * dif);
                            // After the reversal the last pair is the first crossing, whose P2
                            // must stay equal to its P1.
                            if (i == mBenchingPts.Count - 1)
                                mBenchingPts[i].P2 = new KXPoint(mBenchingPts[i].P1.CH, mBenchingPts[i].P1.OS, mBenchingPts[i].P1.Z);
                        }
                    }
                    else if (mSide == "Left")
                    {
                        // Mirror of the Right case, with the limit moving toward higher offsets.
                        if (mBenchingPts[i - 1].P2.OS < mMinReqOS)
                        {
                            mMinReqOS += mChk;
                            dif = mMinReqOS - mBenchingPts[i - 1].P2.OS;
                            mBenchingPts[i - 1].P2.OS = mMinReqOS;
                            mBenchingPts[i - 1].P2.Z = mBenchingPts[i - 1].P2.Z + (mCamber * dif);
                        }
                        if (mBenchingPts[i].P1.OS < mMinReqOS)
                        {
                            mMinReqOS += mChk;
                            dif = mMinReqOS - mBenchingPts[i].P1.OS;
                            mBenchingPts[i].P1.OS = mMinReqOS;
                            mBenchingPts[i].P1.Z = mBenchingPts[i].P1.Z + (mCamber * dif);
                            if (i == mBenchingPts.Count - 1)
                                mBenchingPts[i].P2 = new KXPoint(mBenchingPts[i].P1.CH, mBenchingPts[i].P1.OS, mBenchingPts[i].P1.Z);
                        }
                    }
                }
                // Restores layer order before writing.
                mBenchingPts.Reverse();
                for (int i = 0; i < mBenchingPts.Count; i++)
                {
                    // Each pair except the closing one adds its P2 to the fill layer it came from,
                    // named by that layer number, and that layer is then re-sorted.
                    if (mBenchingPts[i].V != "999999")
                    {
                        KXCS.CS.mPoints.Add(new KXPoint(Convert.ToInt32(mBenchingPts[i].V), mTypeNo, true, 0, mBenchingPts[i].V, "-", mBenchingPts[i].P2.OS, mOut_B.CH, mBenchingPts[i].P2.Z, mBenchingPts[i].P2.OS, mBenchingPts[i].P2.Z));
                        KXCS.SortLR(Convert.ToInt32(mBenchingPts[i].V), true, false);
                    }
                }
                return true;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return false; }
        }
    }
}
