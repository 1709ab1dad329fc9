/*
 * Merges several saved settings files into one. The first listed file that exists is read as the
 * base, and each later file is passed to LoadSettings, which folds it into the base section by
 * section; the merged object then goes to KXFunctions to be serialized and read back. In most
 * sections, incoming records are matched to the base by name, and unmatched ones are appended with
 * fresh numbers: 101 for the first, otherwise one past the highest. Each old-to-new number is
 * recorded in one of the static map lists, and later sections rewrite the level, area, length and
 * group references they hold through those maps, so the order of the loaders in LoadSettings
 * matters. Build definitions form a tree of digit-string keys in which each child key extends its
 * parent's key, by three characters or by one under a component; it is walked level by level, with
 * dispatch on command type, point method or component code.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using DrareRel;
using System.Drawing;

namespace DaldaDex
{
    public class KXMulSettings
    {
        /// <summary>
        /// Old-to-new level numbers as string pairs. LoadLevels fills it for 3- and 6-digit levels,
        /// and LoadParameter appends 6-digit parameter member numbers to the same list.
        /// xReviseLevelNo reads it and the first matching key wins, so a level pair, added first,
        /// beats a parameter pair with the same old number.
        /// </summary>
        static List<KeyValuePair<string, string>> MapKXLevels = new List<KeyValuePair<string, string>>();
        static List<KeyValuePair<string, string>> MapKXParams = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Old-to-new type numbers, only for the types LoadTypes appended. LoadBuildDef and
        /// LoadDwgSetUp loop over this list, so only those types bring their build definitions and
        /// drawing details into the merged settings.
        /// </summary>
        static List<KeyValuePair<string, string>> MapKXTypes = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Old-to-new 3-character IDs of the area definitions that LoadAreaDefn appended.
        /// xReviseAreaDef reads it when group areas and custom report rows refer to an area
        /// definition.
        /// </summary>
        static List<KeyValuePair<string, string>> MapKXAreaDef = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Old-to-new 3-character IDs of the length definitions that LoadLenDefn appended.
        /// xReviseLenDef reads it for custom report rows whose command is Length.
        /// </summary>
        static List<KeyValuePair<string, string>> MapKXLenDef = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Shared by three loaders: LoadGrpAreas, LoadCustReps and LoadLookUpDef all append their
        /// top-level old-to-new IDs here. xReviseGrpArea returns the value of the first pair whose
        /// key matches.
        /// </summary>
        static List<KeyValuePair<string, string>> MapKXGrpAreas = new List<KeyValuePair<string, string>>();


        #region Build Def
        /// <summary>
        /// Works one newly added type at a time. For each MapKXTypes pair it gathers the incoming
        /// build definitions of the old type number, revises them under the new number (Value
        /// parsed to int) and appends the result to the base list. A type whose name already
        /// existed in the base has no pair, so its incoming definitions are not merged. An
        /// exception ends the loop and is swallowed, and types handled before it stay merged.
        /// </summary>
        static void LoadBuildDef(KXSettings xSettings, KXSettings xSettingsNew)
        {
            try
            {
                List<KXBuildDef> xLst = xSettingsNew.mBuildDefs.ToList();
                for (int p = 0; p < MapKXTypes.Count; p++)
                {

                    // xType is compared as text with the map key. For example, if incoming type 3
                    // was re-added as 7, the key is "3" and every definition of type 3 is picked
                    // up here.
                    List<KXBuildDef> xLstNew = xSettingsNew.mBuildDefs.FindAll(z => z.xType.ToString() == MapKXTypes[p].Key);
                    List<KXBuildDef> xLstRevised = new List<KXBuildDef>();
                    // The bool result is not checked. xLstRevised holds whatever was built before
                    // any failure and is appended either way.
                    ReviseBuildDef(xLstNew, out xLstRevised, Convert.ToInt32(MapKXTypes[p].Value));
                    xSettings.mBuildDefs.AddRange(xLstRevised);
                }
            }
            catch { }
        }
        /// <summary>
        /// Rebuilds one type's definition tree under RevTypeNo. Roots are the entries whose key has
        /// three characters. Each root is rebuilt first, then the reviser chosen by its xCMDType
        /// gathers and revises the root's direct children. Roots keep the incoming list order. The
        /// out list is created before the try, so after an exception the caller still gets the
        /// entries finished so far, and the method returns false.
        /// </summary>
        static bool ReviseBuildDef(List<KXBuildDef> xLstNew, out List<KXBuildDef> xLstRevised, int RevTypeNo)
        {
            xLstRevised = new List<KXBuildDef>();
            try
            {
                // Only roots are picked here. Each group reviser finds its children in the full
                // xLstNew, using the root's key as a prefix.
                List<KXBuildDef> xLst = xLstNew.FindAll(p => p.xBDKey.ToString().Length == 3);
                //First get main commands........
                if (xLst.Count > 0)
                {
                    for (int p = 0; p < xLst.Count; p++)
                    {
                        // The root is added before its children, so in the output each group
                        // header comes directly ahead of its members.
                        xLstRevised.Add(new KXBuildDef(RevTypeNo, xLst[p]));
                        // The string tests are exact and case-sensitive. A root whose xCMDType
                        // matches no branch contributes only its own entry.
                        if (xLst[p].xCMDType == "ProcessLevelGroup")
                        {
                            // Level-editing commands under this root are revised with their level
                            // numbers mapped.
                            xLstRevised.AddRange(xReviseProcessLevels(xLstNew, xLst[p], RevTypeNo));
                        }
                        else if (xLst[p].xCMDType == "PointGroup")
                        {
                            // Points are revised in sequence order, with level references mapped
                            // for the methods that use them.
                            xLstRevised.AddRange(xRevisePoints(xLstNew, xLst[p], RevTypeNo));
                        }
                        else if (xLst[p].xCMDType == "LinesSeqGroup")
                        {
                            xLstRevised.AddRange(xReviseSeqLines(xLstNew, xLst[p], RevTypeNo));
                        }
                        else if (xLst[p].xCMDType == "LineMiscGroup")
                        {
                            // This reviser returns an empty list, so a LineMiscGroup keeps only
                            // the root entry added above.
                            xLstRevised.AddRange(xReviseLineMiscs(xLstNew, xLst[p], RevTypeNo));
                        }
                        else if (xLst[p].xCMDType == "PLineMiscGroup")
                        {
                            xLstRevised.AddRange(xRevisePLinesMisc(xLstNew, xLst[p], RevTypeNo));
                        }
                        else if (xLst[p].xCMDType == "CircleGroup")
                        {
                            // Like LineMiscGroup, a CircleGroup contributes only its root entry,
                            // because xReviseCircles returns nothing.
                            xLstRevised.AddRange(xReviseCircles(xLstNew, xLst[p], RevTypeNo));
                        }
                        else if (xLst[p].xCMDType == "CalculateDataGroup")
                        {
                            xLstRevised.AddRange(xReviseCalDatas(xLstNew, xLst[p], RevTypeNo));
                        }
                        else if (xLst[p].xCMDType == "ComponentDefGroup")
                        {
                            // Components are the only group that goes two levels deeper, through
                            // xReviseComponent6 and xReviseComponent7.
                            xLstRevised.AddRange(xReviseComponent(xLstNew, xLst[p], RevTypeNo));
                        }
                    }
                }
                // true only means no exception occurred. An empty input, or a type with no
                // 3-character roots, also returns true with an empty list.
                return true;
            }
            catch { return false; }
        }
        //This method to read Process Level Block.........
        static List<KXBuildDef> xReviseProcessLevels(List<KXBuildDef> xLstNew, KXBuildDef xBD, int RevTypeNo)
        {
            // Collects the direct children of a ProcessLevelGroup and revises each one by its
            // command name. Children keep the incoming list order; unlike the point group, they
            // are not sorted by xSeqNo. A child whose xCMDType matches none of the names is
            // dropped. Any exception discards the whole group's children and returns an empty
            // list.
            List<KXBuildDef> xLst = new List<KXBuildDef>();
            try
            {
                // A direct child's key is exactly three characters longer than the parent's and
                // starts with it. For parent 101, 101104 qualifies, but 101104101 and 102104 do
                // not.
                int xLen = Convert.ToString(xBD.xBDKey).Length;
                List<KXBuildDef> xLstNextLevel = xLstNew.FindAll(p => p.xBDKey.ToString().Length == xLen + 3 && p.xBDKey.ToString().Substring(0, xLen) == xBD.xBDKey.ToString());
                if (xLstNextLevel.Count > 0)
                {
                    for (int p = 0; p < xLstNextLevel.Count; p++)
                    {
                        // Each command name maps to one reviser. Names must match exactly,
                        // including their spaces and letter case.
                        if (xLstNextLevel[p].xCMDType == "Copy Level")
                        {
                            xLst.Add(xReviseLE_Copy(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].xCMDType == "Trim By Edge")
                        {
                            xLst.Add(xReviseLE_TrimByEdge(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].xCMDType == "Trim By Toe")
                        {
                            xLst.Add(xReviseLE_TrimByToe(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].xCMDType == "Trim By Int")
                        {
                            xLst.Add(xReviseLE_TrimbyInt(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].xCMDType == "Mix Level")
                        {
                            xLst.Add(xReviseLE_Mix(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].xCMDType == "Delete Level")
                        {
                            xLst.Add(xReviseLE_Delete(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].xCMDType == "Mix Loop")
                        {
                            xLst.Add(xReviseLE_MixLoop(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].xCMDType == "Add Point")
                        {
                            xLst.Add(xReviseLE_AddPoint(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].xCMDType == "Add Ex Point")
                        {
                            xLst.Add(xReviseLE_AddExPoint(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].xCMDType == "Extend Level")
                        {
                            xLst.Add(xReviseLE_Extend(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].xCMDType == "Trim PLSeq")
                        {
                            xLst.Add(xReviseLE_TrimPLSeq(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].xCMDType == "Trim By Entity")
                        {
                            xLst.Add(xReviseLE_TrimPLSeqByEntity(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].xCMDType == "Sort Level")
                        {
                            xLst.Add(xReviseSortLevel(xLstNextLevel[p], RevTypeNo));
                        }

                    }
                }
            }
            catch (Exception) { return new List<KXBuildDef>(); }
            return xLst;
        }
        /// <summary>
        /// Unlike the other level revisers, this one maps V2 on the new entry after it is built, so
        /// the incoming entry keeps its old level number. The revisers that map a field elsewhere
        /// write the mapped value into the source entry before building.
        /// </summary>
        static KXBuildDef xReviseSortLevel(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                // For example, with 112 mapped to 115, V2 "112" becomes "115", and an unmapped
                // number becomes "0".
                xBD1.V2 = xReviseLevelNo(xBD.V2);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// Collects a PointGroup's direct children, ordered by xSeqNo ascending, and revises each
        /// one by the point method in V1. Twelve of the methods map V4 through xReviseLevelNo
        /// before building the entry, and Int-PLines also maps V5. The other methods are carried
        /// over with only the new type number. A V1 that matches no branch is dropped, and any
        /// exception returns an empty list for the whole group.
        /// </summary>
        static List<KXBuildDef> xRevisePoints(List<KXBuildDef> xLstNew, KXBuildDef xBD, int RevTypeNo)
        {
            List<KXBuildDef> xLst = new List<KXBuildDef>();
            try
            {
                int xLen = Convert.ToString(xBD.xBDKey).Length;
                List<KXBuildDef> xLstNextLevel = xLstNew.FindAll(p => p.xBDKey.ToString().Length == xLen + 3 && p.xBDKey.ToString().Substring(0, xLen) == xBD.xBDKey.ToString());
                // After this sort, the output follows sequence numbers, not the order the entries
                // had in the file.
                xLstNextLevel = xLstNextLevel.OrderBy(p => p.xSeqNo).ToList();
                if (xLstNextLevel.Count > 0)
                {
                    for (int p = 0; p < xLstNextLevel.Count; p++)
                    {
                        if (xLstNextLevel[p].V1 == "X-Y")
                        {
                            xLst.Add(xRevisePoint_XY(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "dx-dy")
                        {
                            xLst.Add(xRevisePoint_dxdy(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "dx-Y")
                        {
                            xLst.Add(xRevisePoint_dxY(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "X-dy")
                        {
                            xLst.Add(xRevisePoint_Xdy(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "dx-Sl")
                        {
                            xLst.Add(xRevisePoint_dxSl(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "dy-Sl")
                        {
                            xLst.Add(xRevisePoint_dySl(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "X-Sl")
                        {
                            xLst.Add(xRevisePoint_XSl(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "Y-Sl")
                        {
                            xLst.Add(xRevisePoint_YSl(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "L-Sl")
                        {
                            xLst.Add(xRevisePoint_LSl(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1.Trim() == "L-Per-Sl")
                        {
                            xLst.Add(xRevisePoint_LPerSl(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "Int")
                        {
                            xLst.Add(xRevisePoint_Int(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "Toe")
                        {
                            xLst.Add(xRevisePoint_Toe(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1.Length > 4 && xLstNextLevel[p].V1.Substring(0, 4) == "Toe-")
                        {
                            xLst.Add(xRevisePoint_Toe_Limited(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1.Length > 6 && xLstNextLevel[p].V1.Substring(0, 6) == "No-Toe")
                        {
                            xLst.Add(xRevisePoint_No_Toe(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "Point-On-Level")
                        {
                            xLst.Add(xRevisePoint_PointOnLevel(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "Point-On-PLine-Seq")
                        {
                            xLst.Add(xRevisePoint_PointOnPLineSeq(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "Tangent-Point-On-Level-1")
                        {
                            xLst.Add(xRevisePoint_TangentPointOnLevel1(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "Tangent-Point-On-Level-2")
                        {
                            xLst.Add(xRevisePoint_TangentPointOnLevel2(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "Shoulder-Point-On-Level")
                        {
                            xLst.Add(xRevisePoint_ShoulderPointOnLevel(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "Existing-Toe-Point-On-Level")
                        {
                            xLst.Add(xRevisePoint_ExistingToePointOnLevel(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "dx-On-Level")
                        {
                            xLst.Add(xRevisePoint_dxOnLevel(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "X-On-Level")
                        {
                            xLst.Add(xRevisePoint_XOnLevel(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "Min-RL-On-Level")
                        {
                            xLst.Add(xRevisePoint_MinRLOnLevel(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "Max-RL-On-Level")
                        {
                            xLst.Add(xRevisePoint_MaxRLOnLevel(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "OS-To-PLine")
                        {
                            xLst.Add(xRevisePoint_OSToLine(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "R-Theta")
                        {
                            xLst.Add(xRevisePoint_RTheta(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "Compare-Points")
                        {
                            xLst.Add(xRevisePoint_ComparePoints(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "Multi-Ref-Points")
                        {
                            xLst.Add(xRevisePoint_MultiRefPoints(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "Pt-From-Other-Type")
                        {
                            xLst.Add(xRevisePoint_PtFromOtherType(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "Int-PLines")
                        {
                            xLst.Add(xRevisePoint_IntPLines(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "RadialHit")
                        {
                            xLst.Add(xRevisePoint_RadialHit(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "RadialExt")
                        {
                            xLst.Add(xRevisePoint_RadialExt(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "ALN")
                        {
                            xLst.Add(xRevisePoint_Alignment(xLstNextLevel[p], RevTypeNo));
                        }
                    }
                }
            }
            catch (Exception) { return new List<KXBuildDef>(); }
            return xLst;
        }

        /// <summary>
        /// The X-Y point is carried over with only the type number applied, and none of its V
        /// fields is remapped. If building throws, the catch returns a default KXBuildDef, which
        /// the caller still adds to its list.
        /// </summary>
        static KXBuildDef xRevisePoint_XY(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// Same as X-Y: only RevTypeNo is applied to the incoming entry.
        /// </summary>
        static KXBuildDef xRevisePoint_dxdy(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                return new KXBuildDef(RevTypeNo, xBD);
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xRevisePoint_dxY(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xRevisePoint_Xdy(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// The slope-based methods (dx-Sl, dy-Sl, X-Sl, Y-Sl, L-Sl and L-Per-Sl) keep every V field
        /// as read, and only the type number changes.
        /// </summary>
        static KXBuildDef xRevisePoint_dxSl(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xRevisePoint_dySl(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xRevisePoint_XSl(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xRevisePoint_YSl(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xRevisePoint_LSl(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xRevisePoint_LPerSl(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// Int keeps its fields as read. The related Int-PLines method is the one that remaps V4
        /// and V5.
        /// </summary>
        static KXBuildDef xRevisePoint_Int(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// V4 is treated as a level number and mapped before the new entry is built, so the entry
        /// refers to the merged numbering: 112 becomes 115 when that pair exists, or "0" when 112
        /// has no mapping. The assignment also changes the source entry in the incoming settings.
        /// </summary>
        static KXBuildDef xRevisePoint_Toe(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V4 = xReviseLevelNo(xBD.V4);
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// Same V4 level mapping as plain Toe. The two differ only in how V1 is matched by the
        /// caller.
        /// </summary>
        static KXBuildDef xRevisePoint_Toe_Limited(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V4 = xReviseLevelNo(xBD.V4);
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xRevisePoint_No_Toe(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V4 = xReviseLevelNo(xBD.V4);
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// V4 is treated as a level number and mapped, as in the toe methods. The same pattern
        /// repeats for the tangent, shoulder, existing-toe, dx and X on-level methods below.
        /// </summary>
        static KXBuildDef xRevisePoint_PointOnLevel(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V4 = xReviseLevelNo(xBD.V4);
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// The polyline-sequence point also takes its reference from V4 through the level map.
        /// </summary>
        static KXBuildDef xRevisePoint_PointOnPLineSeq(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V4 = xReviseLevelNo(xBD.V4);
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// Both tangent methods map V4 only. Any other V field that holds a number is carried over
        /// as read.
        /// </summary>
        static KXBuildDef xRevisePoint_TangentPointOnLevel1(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V4 = xReviseLevelNo(xBD.V4);
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xRevisePoint_TangentPointOnLevel2(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V4 = xReviseLevelNo(xBD.V4);
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// Shoulder points use the same single V4 remap.
        /// </summary>
        static KXBuildDef xRevisePoint_ShoulderPointOnLevel(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V4 = xReviseLevelNo(xBD.V4);
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// Existing-toe points use the same single V4 remap.
        /// </summary>
        static KXBuildDef xRevisePoint_ExistingToePointOnLevel(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V4 = xReviseLevelNo(xBD.V4);
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// dx-On-Level and X-On-Level below both map V4 before building the entry.
        /// </summary>
        static KXBuildDef xRevisePoint_dxOnLevel(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V4 = xReviseLevelNo(xBD.V4);
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xRevisePoint_XOnLevel(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V4 = xReviseLevelNo(xBD.V4);
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// Unlike the other on-level methods, Min-RL-On-Level and Max-RL-On-Level remap no field;
        /// the entry keeps its incoming values and gets only the new type number.
        /// </summary>
        static KXBuildDef xRevisePoint_MinRLOnLevel(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xRevisePoint_MaxRLOnLevel(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// No field is remapped for OS-To-PLine; only the type number changes.
        /// </summary>
        static KXBuildDef xRevisePoint_OSToLine(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// R-Theta, Compare-Points, Multi-Ref-Points and Pt-From-Other-Type are all carried over
        /// with only RevTypeNo applied.
        /// </summary>
        static KXBuildDef xRevisePoint_RTheta(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xRevisePoint_ComparePoints(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xRevisePoint_MultiRefPoints(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xRevisePoint_PtFromOtherType(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// Two fields, V4 and V5, are each mapped as level numbers. Either one without a mapping
        /// becomes "0", independently of the other.
        /// </summary>
        static KXBuildDef xRevisePoint_IntPLines(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V4 = xReviseLevelNo(xBD.V4);
                xBD.V5 = xReviseLevelNo(xBD.V5);
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// RadialHit, RadialExt and ALN points keep all their fields and receive only the new type
        /// number.
        /// </summary>
        static KXBuildDef xRevisePoint_RadialHit(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xRevisePoint_RadialExt(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xRevisePoint_Alignment(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }

        /// <summary>
        /// Calculated data from points has no field remapped.
        /// </summary>
        static KXBuildDef xReviseCD_FromPoints(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                return new KXBuildDef(RevTypeNo, xBD);
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// V5 is mapped as a level number before the entry is rebuilt. The other fields keep their
        /// incoming values.
        /// </summary>
        static KXBuildDef xReviseCD_PointLine(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V5 = xReviseLevelNo(xBD.V5);
                return new KXBuildDef(RevTypeNo, xBD);
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// For AvgLevel, V6 is the field mapped through the level map.
        /// </summary>
        static KXBuildDef xReviseCD_AvgLevel(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V6 = xReviseLevelNo(xBD.V6);
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xReviseCD_Conditional(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                return new KXBuildDef(RevTypeNo, xBD);
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// Equation-based and lookup-based data, like Conditional, keep every field as read.
        /// </summary>
        static KXBuildDef xReviseCD_FromEqn(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                return new KXBuildDef(RevTypeNo, xBD);
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// Lookup references are not translated here. LoadLookUpDef renumbers lookup definitions
        /// but records their IDs only in MapKXGrpAreas.
        /// </summary>
        static KXBuildDef xReviseCD_FromLookUp(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                return new KXBuildDef(RevTypeNo, xBD);

            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xReviseCD_XY(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1= new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xReviseCD_Area(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xReviseCD_CutFillWidths(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                return new KXBuildDef();
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// ModifyIfBet and ModifyIfNotInBet carry their fields over unchanged.
        /// </summary>
        static KXBuildDef xReviseCD_ModifyIfBet(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xReviseCD_ModifyIfNotInBet(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// As with AvgLevel, V6 is the level number that gets mapped.
        /// </summary>
        static KXBuildDef xReviseCD_MinOrMaxRLOnLevel(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V6 = xReviseLevelNo(xBD.V6);
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }

        #region Custom Calc Done....
        /// <summary>
        /// Collects a CalculateDataGroup's direct children in incoming order and revises each one
        /// by the method name in V1. CutFillWidths entries reach a branch that adds nothing, so
        /// they are left out, as is any V1 that matches no branch. On any exception, the group
        /// contributes nothing.
        /// </summary>
        static List<KXBuildDef> xReviseCalDatas(List<KXBuildDef> xLstNew, KXBuildDef xBD, int RevTypeNo)
        {
            List<KXBuildDef> xLst = new List<KXBuildDef>();
            try
            {
                int xLen = Convert.ToString(xBD.xBDKey).Length;
                List<KXBuildDef> xLstNextLevel = xLstNew.FindAll(p => p.xBDKey.ToString().Length == xLen + 3 && p.xBDKey.ToString().Substring(0, xLen) == xBD.xBDKey.ToString());
                if (xLstNextLevel.Count > 0)
                {
                    for (int p = 0; p < xLstNextLevel.Count; p++)
                    {
                        if (xLstNextLevel[p].V1 == "FromPoints")
                        {
                            xLst.Add(xReviseCD_FromPoints(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "Point-Line")
                        {
                            xLst.Add(xReviseCD_PointLine(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "AvgLevel")
                        {
                            xLst.Add(xReviseCD_AvgLevel(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "Conditional")
                        {
                            xLst.Add(xReviseCD_Conditional(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "FromEqn")
                        {
                            xLst.Add(xReviseCD_FromEqn(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "FromLookUp")
                        {
                            xLst.Add(xReviseCD_FromLookUp(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "XY")
                        {
                            xLst.Add(xReviseCD_XY(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "Area")
                        {
                            xLst.Add(xReviseCD_Area(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "CutFillWidths")
                        {
                        }
                        else if (xLstNextLevel[p].V1 == "ModifyIfBet")
                        {
                            xLst.Add(xReviseCD_ModifyIfBet(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "ModifyIfNotInBet")
                        {
                            xLst.Add(xReviseCD_ModifyIfNotInBet(xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].V1 == "MinOrMax-RL-On-Level")
                        {
                            xLst.Add(xReviseCD_MinOrMaxRLOnLevel(xLstNextLevel[p], RevTypeNo));
                        }
                    }
                }
            }
            catch (Exception) { return new List<KXBuildDef>(); }
            return xLst;
        }
        #endregion


        #region Level Editing Done...
        /// <summary>
        /// V2 and V3 are both level numbers here and are mapped before the entry is rebuilt. With
        /// 112 mapped to 115 and 113 to 116, V2 "112" and V3 "113" become "115" and "116".
        /// </summary>
        static KXBuildDef xReviseLE_Copy(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V2 = xReviseLevelNo(xBD.V2);
                xBD.V3 = xReviseLevelNo(xBD.V3);
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// Only V2 is mapped for Trim By Edge.
        /// </summary>
        static KXBuildDef xReviseLE_TrimByEdge(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V2 = xReviseLevelNo(xBD.V2);
                return new KXBuildDef(RevTypeNo, xBD);
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// Trim By Toe maps V2 and V4; V3 is carried over as read.
        /// </summary>
        static KXBuildDef xReviseLE_TrimByToe(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V2 = xReviseLevelNo(xBD.V2);
                xBD.V4 = xReviseLevelNo(xBD.V4);
                return new KXBuildDef(RevTypeNo, xBD);
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// Trim By Int maps the same two fields as Trim By Toe, V2 and V4.
        /// </summary>
        static KXBuildDef xReviseLE_TrimbyInt(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V2 = xReviseLevelNo(xBD.V2);
                xBD.V4 = xReviseLevelNo(xBD.V4);
                return  new KXBuildDef(RevTypeNo, xBD);
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// Mix Level maps three fields: V2, V3 and V4. Each one that is unmapped becomes "0"
        /// separately.
        /// </summary>
        static KXBuildDef xReviseLE_Mix(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V2 = xReviseLevelNo(xBD.V2);
                xBD.V3 = xReviseLevelNo(xBD.V3);
                xBD.V4 = xReviseLevelNo(xBD.V4);
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// Delete Level remaps nothing, and the entry is rebuilt with only the new type number.
        /// </summary>
        static KXBuildDef xReviseLE_Delete(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// Add Point and Add Ex Point each map V2 only.
        /// </summary>
        static KXBuildDef xReviseLE_AddPoint(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V2 = xReviseLevelNo(xBD.V2);
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xReviseLE_AddExPoint(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V2 = xReviseLevelNo(xBD.V2);
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// Mix Loop, like Delete Level, keeps its fields as read.
        /// </summary>
        static KXBuildDef xReviseLE_MixLoop(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// Extend Level maps V2 and V3, like Copy Level.
        /// </summary>
        static KXBuildDef xReviseLE_Extend(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V2 = xReviseLevelNo(xBD.V2);
                xBD.V3 = xReviseLevelNo(xBD.V3);
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        /// <summary>
        /// Trim PLSeq maps V2 only, while the By-Entity form below maps V2 and V3.
        /// </summary>
        static KXBuildDef xReviseLE_TrimPLSeq(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V2 = xReviseLevelNo(xBD.V2);
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }
        static KXBuildDef xReviseLE_TrimPLSeqByEntity(KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                xBD.V2 = xReviseLevelNo(xBD.V2);
                xBD.V3 = xReviseLevelNo(xBD.V3);
                KXBuildDef xBD1 = new KXBuildDef(RevTypeNo, xBD);
                return xBD1;
            }
            catch (Exception) { return new KXBuildDef(); }
        }

        #endregion

        /// <summary>
        /// Revises the direct children of an entry in ascending xSeqNo and maps each child's V2 as
        /// a level number. The child list is built before the loop, so reusing xBD inside the loop
        /// does not change which entries are read.
        /// </summary>
        static List<KXBuildDef> xReviseLineFromPoints(List<KXBuildDef> xLstNew, KXBuildDef xBD, int RevTypeNo)
        {
            List<KXBuildDef> xLst = new List<KXBuildDef>();
            try
            {
                int xLen = Convert.ToString(xBD.xBDKey).Length;
                List<KXBuildDef> xLstNextLevel = xLstNew.FindAll(p => p.xBDKey.ToString().Length == xLen + 3 && p.xBDKey.ToString().Substring(0, xLen) == xBD.xBDKey.ToString());
                xLstNextLevel = xLstNextLevel.OrderBy(p => p.xSeqNo).ToList();
                if (xLstNextLevel.Count > 0)
                {
                    for (int p = 0; p < xLstNextLevel.Count; p++)
                    {
                        // From here on, xBD refers to the current child, not the parent passed in.
                        xBD = xLstNextLevel[p];
                        xBD.V2 = xReviseLevelNo(xBD.V2);
                        xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    }
                }
            }
            catch (Exception) { return new List<KXBuildDef>(); }
            return xLst;
        }
        /// <summary>
        /// Like xReviseLineFromPoints but in descending xSeqNo, so the entry with the highest
        /// sequence number is written first: children with xSeqNo 1, 2 and 3 come out as 3, 2, 1.
        /// </summary>
        static List<KXBuildDef> xReviseSeqLines(List<KXBuildDef> xLstNew, KXBuildDef xBD, int RevTypeNo)
        {
            List<KXBuildDef> xLst = new List<KXBuildDef>();
            try
            {
                int xLen = Convert.ToString(xBD.xBDKey).Length;
                List<KXBuildDef> xLstNextLevel = xLstNew.FindAll(p => p.xBDKey.ToString().Length == xLen + 3 && p.xBDKey.ToString().Substring(0, xLen) == xBD.xBDKey.ToString());
                // Reversing here sets the order in which the lines appear in the merged list.
                xLstNextLevel = xLstNextLevel.OrderByDescending(p => p.xSeqNo).ToList();
                if (xLstNextLevel.Count > 0)
                {
                    for (int p = 0; p < xLstNextLevel.Count; p++)
                    {
                        xBD = xLstNextLevel[p];
                        xBD.V2 = xReviseLevelNo(xBD.V2);
                        xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    }
                }
            }
            catch (Exception) { return new List<KXBuildDef>(); }
            return xLst;
        }
        /// <summary>
        /// Uses the same descending order and V2 mapping as xReviseSeqLines.
        /// </summary>
        static List<KXBuildDef> xRevisePLinesMisc(List<KXBuildDef> xLstNew, KXBuildDef xBD, int RevTypeNo)
        {
            List<KXBuildDef> xLst = new List<KXBuildDef>();
            try
            {
                int xLen = Convert.ToString(xBD.xBDKey).Length;
                List<KXBuildDef> xLstNextLevel = xLstNew.FindAll(p => p.xBDKey.ToString().Length == xLen + 3 && p.xBDKey.ToString().Substring(0, xLen) == xBD.xBDKey.ToString());
                xLstNextLevel = xLstNextLevel.OrderByDescending(p => p.xSeqNo).ToList();
                if (xLstNextLevel.Count > 0)
                {
                    for (int p = 0; p < xLstNextLevel.Count; p++)
                    {
                        xBD = xLstNextLevel[p];
                        xBD.V2 = xReviseLevelNo(xBD.V2);
                        xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    }
                }
            }
            catch (Exception) { return new List<KXBuildDef>(); }
            return xLst;
        }
        /// <summary>
        /// Returns an empty list, so for a LineMiscGroup only the group's own root entry, added by
        /// ReviseBuildDef, reaches the merged settings.
        /// </summary>
        static List<KXBuildDef> xReviseLineMiscs(List<KXBuildDef> xLstNew, KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                return new List<KXBuildDef>();
            }
            catch (Exception) { return new List<KXBuildDef>(); }
        }
        /// <summary>
        /// Also returns an empty list, so a CircleGroup's children are not carried over.
        /// </summary>
        static List<KXBuildDef> xReviseCircles(List<KXBuildDef> xLstNew, KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                return new List<KXBuildDef>();
            }
            catch (Exception) { return new List<KXBuildDef>(); }
        }

        #region

        /// <summary>
        /// Handles a ComponentDefGroup root. Its direct children are the 6-character keys that
        /// start with the 3-character root key, processed in ascending xSeqNo. xReviseComponent6
        /// expands each child into the component and its sub-entries. A failure anywhere returns an
        /// empty list for the whole group.
        /// </summary>
        static List<KXBuildDef> xReviseComponent(List<KXBuildDef> xLstNew, KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                List<KXBuildDef> xLst = new List<KXBuildDef>();
                // The lengths 6 and 3 are fixed here rather than taken from the parent key. They
                // fit the 3-character roots that ReviseBuildDef passes in.
                List<KXBuildDef> xLstNextLevel = xLstNew.FindAll(p => p.xBDKey.ToString().Length == 6 && p.xBDKey.ToString().Substring(0, 3) == xBD.xBDKey.ToString());
                if (xLstNextLevel.Count > 0)
                {
                    xLstNextLevel = xLstNextLevel.OrderBy(p => p.xSeqNo).ToList();
                    for (int p = 0; p < xLstNextLevel.Count; p++)
                    {
                        xLst.AddRange(xReviseComponent6(xLstNew, xLstNextLevel[p], RevTypeNo));
                    }
                }
                return xLst;
            }
            catch (Exception) { return new List<KXBuildDef>(); }
        }

        /// <summary>
        /// Revises one component entry according to its code in V1. Each branch maps the fields
        /// that this code holds as level numbers (some as a dash-separated list), adds the
        /// component, and in most branches then appends its 7-character children through
        /// xReviseComponent7. A code with no branch adds nothing unless V1 is "Dwg Block". The
        /// branches differ only in which V fields they remap, so supporting a new code means
        /// listing exactly those fields. Any exception, such as a null list field, drops everything
        /// built for this component.
        /// </summary>
        static List<KXBuildDef> xReviseComponent6(List<KXBuildDef> xLstNew, KXBuildDef xBD, int RevTypeNo)
        {
            try
            {
                List<KXBuildDef> xLst = new List<KXBuildDef>();
                // A drawing block is added with no remapping and no children. It then fails every
                // later test, so it is added only once.
                if(xBD.V1== "Dwg Block") { xLst.Add(new KXBuildDef(RevTypeNo, xBD)); }
                // This branch returns early. The other branches reach the return at the end of the
                // method, which gives the same result.
                if (xBD.V1 == "101101")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                    return xLst;
                }
                else if (xBD.V1 == "101102" || xBD.V1 == "101103" || xBD.V1 == "101104" || xBD.V1 == "101105")
                {
                    // For these four codes, three fields are level numbers: V2, V8 and V9.
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V8 = xReviseLevelNo(xBD.V8);
                    xBD.V9 = xReviseLevelNo(xBD.V9);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "101109")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V10 = xReviseLevelNo(xBD.V10);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "101110")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V10 = xReviseLevelNo(xBD.V10);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "101112")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "101113")
                {
                    // V6 holds level numbers joined by '-'. Each part is mapped, and the list is
                    // rebuilt with a leading dash that Substring(1) removes. "112-113", with 112
                    // mapped to 115 and 113 to 116, gives "-115-116" and then "115-116". A part
                    // with no mapping becomes "0".
                    string[] xxLevelNos = xBD.V6.Split('-');
                    string V6New = "";
                    for (int p = 0; p < xxLevelNos.Length; p++)
                    {
                        V6New = V6New + "-" + xReviseLevelNo(xxLevelNos[p]);
                    }
                    xBD.V6 = V6New.Substring(1);
                    xBD.V7 = xReviseLevelNo(xBD.V7);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "101114")
                {
                    string[] xxLevelNos = xBD.V6.Split('-');
                    string V6New = "";
                    for (int p = 0; p < xxLevelNos.Length; p++)
                    {
                        V6New = V6New + "-" + xReviseLevelNo(xxLevelNos[p]);
                    }
                    xBD.V6 = V6New.Substring(1);
                    xBD.V7 = xReviseLevelNo(xBD.V7);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "101115" || xBD.V1 == "101116")
                {
                    string[] xxLevelNos = xBD.V6.Split('-');
                    string V6New = "";
                    for (int p = 0; p < xxLevelNos.Length; p++)
                    {
                        V6New = V6New + "-" + xReviseLevelNo(xxLevelNos[p]);
                    }
                    xBD.V6 = V6New.Substring(1);
                    xBD.V7 = xReviseLevelNo(xBD.V7);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "101117")
                {
                    string[] xxLevelNos = xBD.V6.Split('-');
                    string V6New = "";
                    for (int p = 0; p < xxLevelNos.Length; p++)
                    {
                        V6New = V6New + "-" + xReviseLevelNo(xxLevelNos[p]);
                    }
                    xBD.V6 = V6New.Substring(1);
                    xBD.V7 = xReviseLevelNo(xBD.V7);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "103101")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    // Here the dash-separated list is in V8, while V2 is a single level number.
                    string[] xxLevelNos = xBD.V8.Split('-');
                    string V8New = "";
                    for (int p = 0; p < xxLevelNos.Length; p++)
                    {
                        V8New = V8New + "-" + xReviseLevelNo(xxLevelNos[p]);
                    }
                    xBD.V8 = V8New.Substring(1);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "601102")
                {
                    // For 601102, V2, V4 and V7 are single level numbers.
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V4 = xReviseLevelNo(xBD.V4);
                    xBD.V7 = xReviseLevelNo(xBD.V7);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "103103")
                {
                    xBD.V3 = xReviseLevelNo(xBD.V3);
                    xBD.V4 = xReviseLevelNo(xBD.V4);
                    // V10 is mapped only when it holds a value. A blank or "-" would come back
                    // from xReviseLevelNo as "0", so those are kept as written, and "0" itself is
                    // skipped.
                    if (xBD.V10 != null && xBD.V10.Trim() != "" && xBD.V10 != "-" && xBD.V10 != "0")
                    {
                        xBD.V10 = xReviseLevelNo(xBD.V10);
                    }
                    // Unlike the neighbouring codes, 103103 adds no children from
                    // xReviseComponent7.
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                }
                else if (xBD.V1 == "103104")
                {
                    xBD.V4 = xReviseLevelNo(xBD.V4);
                    xBD.V9 = xReviseLevelNo(xBD.V9);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "103105")
                {
                    xBD.V3 = xReviseLevelNo(xBD.V3);
                    xBD.V4 = xReviseLevelNo(xBD.V4);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "103131")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    string[] xxLevelNos = xBD.V8.Split('-');
                    string V8New = "";
                    for (int p = 0; p < xxLevelNos.Length; p++)
                    {
                        V8New = V8New + "-" + xReviseLevelNo(xxLevelNos[p]);
                    }
                    xBD.V8 = V8New.Substring(1);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "601113")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V8 = xReviseLevelNo(xBD.V8);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "601115")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V4 = xReviseLevelNo(xBD.V4);
                    xBD.V5 = xReviseLevelNo(xBD.V5);
                    xBD.V8 = xReviseLevelNo(xBD.V8);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "601116")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V7 = xReviseLevelNo(xBD.V7);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "601109")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V4 = xReviseLevelNo(xBD.V4);
                    xBD.V5 = xReviseLevelNo(xBD.V5);
                    xBD.V10 = xReviseLevelNo(xBD.V10);
                    xBD.V11 = xReviseLevelNo(xBD.V11);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "601111")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V4 = xReviseLevelNo(xBD.V4);
                    xBD.V7 = xReviseLevelNo(xBD.V7);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "601120")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V8 = xReviseLevelNo(xBD.V8);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "103113")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    string[] xxLevelNos = xBD.V8.Split('-');
                    string V8New = "";
                    for (int p = 0; p < xxLevelNos.Length; p++)
                    {
                        V8New = V8New + "-" + xReviseLevelNo(xxLevelNos[p]);
                    }
                    xBD.V8 = V8New.Substring(1);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "103114")
                {
                    // 103114 remaps no field but still brings its children.
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "103115")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V4 = xReviseLevelNo(xBD.V4);
                    xBD.V5 = xReviseLevelNo(xBD.V5);
                    xBD.V8 = xReviseLevelNo(xBD.V8);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "103120")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V5 = xReviseLevelNo(xBD.V5);
                    string[] xxLevelNos = xBD.V8.Split('-');
                    string V8New = "";
                    for (int p = 0; p < xxLevelNos.Length; p++)
                    {
                        V8New = V8New + "-" + xReviseLevelNo(xxLevelNos[p]);
                    }
                    xBD.V8 = V8New.Substring(1);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "501101" || xBD.V1 == "501102" || xBD.V1 == "501103" || xBD.V1 == "501104" || xBD.V1 == "501111" || xBD.V1 == "501112")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V8 = xReviseLevelNo(xBD.V8);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "104101")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "104102")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "104221")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "104241")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "105141")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V8 = xReviseLevelNo(xBD.V8);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "105144")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V8 = xReviseLevelNo(xBD.V8);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "105142")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V7 = xReviseLevelNo(xBD.V7);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "105143")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V7 = xReviseLevelNo(xBD.V7);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "201101")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V9 = xReviseLevelNo(xBD.V9);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "201106")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V9 = xReviseLevelNo(xBD.V9);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "201102")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V6 = xReviseLevelNo(xBD.V6);
                    xBD.V8 = xReviseLevelNo(xBD.V8);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "201103")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V8 = xReviseLevelNo(xBD.V8);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "201104")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V9 = xReviseLevelNo(xBD.V9);
                    xBD.V10 = xReviseLevelNo(xBD.V10);
                    xBD.V11 = xReviseLevelNo(xBD.V11);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "601105")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    // 601105 keeps its dash-separated list in V4, mapped part by part like the V6
                    // and V8 lists above.
                    string[] xxLevelNos = xBD.V4.Split('-');
                    string V4New = "";
                    for (int p = 0; p < xxLevelNos.Length; p++)
                    {
                        V4New = V4New + "-" + xReviseLevelNo(xxLevelNos[p]);
                    }
                    xBD.V4 = V4New.Substring(1);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "201107")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V8 = xReviseLevelNo(xBD.V8);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "301101")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V8 = xReviseLevelNo(xBD.V8);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "301102")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V8 = xReviseLevelNo(xBD.V8);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "301103")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V9 = xReviseLevelNo(xBD.V9);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "301104")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V4 = xReviseLevelNo(xBD.V4);
                    xBD.V5 = xReviseLevelNo(xBD.V5);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "301105")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V8 = xReviseLevelNo(xBD.V8);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "401101" || xBD.V1 == "401106")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "401102" || xBD.V1 == "401103" || xBD.V1 == "401104" || xBD.V1 == "401105")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V8 = xReviseLevelNo(xBD.V8);
                    xBD.V9 = xReviseLevelNo(xBD.V9);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "401201" || xBD.V1 == "401202")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V8 = xReviseLevelNo(xBD.V8);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "401111" || xBD.V1 == "401112")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V8 = xReviseLevelNo(xBD.V8);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "401113")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V8 = xReviseLevelNo(xBD.V8);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "621101")
                {
                    // The four 621xxx codes each map the same four fields: V2, V4, V5 and V6.
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V4 = xReviseLevelNo(xBD.V4);
                    xBD.V5 = xReviseLevelNo(xBD.V5);
                    xBD.V6 = xReviseLevelNo(xBD.V6);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "621103")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V4 = xReviseLevelNo(xBD.V4);
                    xBD.V5 = xReviseLevelNo(xBD.V5);
                    xBD.V6 = xReviseLevelNo(xBD.V6);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "621102")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V4 = xReviseLevelNo(xBD.V4);
                    xBD.V5 = xReviseLevelNo(xBD.V5);
                    xBD.V6 = xReviseLevelNo(xBD.V6);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "621104")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V4 = xReviseLevelNo(xBD.V4);
                    xBD.V5 = xReviseLevelNo(xBD.V5);
                    xBD.V6 = xReviseLevelNo(xBD.V6);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "711110")
                {
                    // 711110 and 711111 keep all their fields and only bring their children along.
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1 == "711111")
                {
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                else if (xBD.V1.Substring(0, 3) == "")
                {
                    xBD.V2 = xReviseLevelNo(xBD.V2);
                    xBD.V8 = xReviseLevelNo(xBD.V8);
                    xLst.Add(new KXBuildDef(RevTypeNo, xBD));
                    xLst.AddRange(xReviseComponent7(xLstNew, xBD, RevTypeNo));
                }
                return xLst;
            }
            catch (Exception) { return new List<KXBuildDef>(); }
        }
        #endregion

        /// <summary>
        /// Gathers a component's children, whose keys are the 6-character component key plus one
        /// character, in ascending xSeqNo. Each child is added, and if it is one of the five
        /// handled group kinds, its own children are revised by the same group revisers used for
        /// roots. LineMiscGroup, CircleGroup and ComponentDefGroup children have no branch here, so
        /// only their own entry is kept.
        /// </summary>
        static List<KXBuildDef> xReviseComponent7(List<KXBuildDef> xLstNew, KXBuildDef xBuildDefs6, int RevTypeNo)
        {
            try
            {
                List<KXBuildDef> xLst = new List<KXBuildDef>();
                int xLen = Convert.ToString(xBuildDefs6.xBDKey).Length;
                // For component key 101102, a child such as 1011021 matches, while 101102101 does
                // not.
                List<KXBuildDef> xLstNextLevel = xLstNew.FindAll(p => p.xBDKey.ToString().Length == 7 && p.xBDKey.ToString().Substring(0, 6) == xBuildDefs6.xBDKey.ToString());
                if (xLstNextLevel.Count > 0)
                {
                    xLstNextLevel = xLstNextLevel.OrderBy(p => p.xSeqNo).ToList();
                    for (int p = 0; p < xLstNextLevel.Count; p++)
                    {
                        // The child is added before its own members, as with roots in
                        // ReviseBuildDef.
                        xLst.Add(new KXBuildDef(RevTypeNo, xLstNextLevel[p]));
                        if (xLstNextLevel[p].xCMDType == "PointGroup")
                        {
                            xLst.AddRange(xRevisePoints(xLstNew, xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].xCMDType == "CalculateDataGroup")
                        {
                            xLst.AddRange(xReviseCalDatas(xLstNew, xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].xCMDType == "LinesSeqGroup")
                        {
                            xLst.AddRange(xReviseSeqLines(xLstNew, xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].xCMDType == "ProcessLevelGroup")
                        {
                            xLst.AddRange(xReviseProcessLevels(xLstNew, xLstNextLevel[p], RevTypeNo));
                        }
                        else if (xLstNextLevel[p].xCMDType == "PLineMiscGroup")
                        {
                            xLst.AddRange(xRevisePLinesMisc(xLstNew, xLstNextLevel[p], RevTypeNo));
                        }
                    }
                }
                return xLst;
            }
            catch (Exception) { return new List<KXBuildDef>(); }
        }







        /// <summary>
        /// Registers areas between consecutive levels of xxInnLevelNos under OGL through
        /// KXAreaDefns.AddAreaName. For each neighbouring pair, the area named after the first
        /// level gets that level with 1, true and the next level with -1, false. The last level
        /// gets an area of its own with only 1, true. For ["112","113"], that gives the area named
        /// after 112 holding 112 and 113, then the area named after 113 holding 113. An empty array
        /// throws at the final step and returns false, and areas added before a failure stay added.
        /// </summary>
        bool xReviseAreaDefForPCC(int OGL, string[] xxInnLevelNos)
        {
            try
            {
                string xAreaName1 = "";
                int xL1No;
                int xL2No;
                string xLevelName = "";
                int p;
                // p is declared outside the loop so that, when the loop ends, it indexes the last
                // level for the closing call.
                for (p = 0; p < xxInnLevelNos.Length - 1; p++)
                {
                    // Each number is turned into a name and the name back into a number through
                    // KXLevels, so the number passed on is whatever KXLevels returns for that
                    // name.
                    xLevelName = KXLevels.GetNameByNo(Convert.ToInt32(xxInnLevelNos[p]));
                    xL1No = KXLevels.GetNoByName(xLevelName);
                    xAreaName1 = xLevelName;
                    KXAreaDefns.AddAreaName(xAreaName1, OGL, xL1No, 1, true);
                    xLevelName = KXLevels.GetNameByNo(Convert.ToInt32(xxInnLevelNos[p + 1]));
                    xL2No = KXLevels.GetNoByName(xLevelName);
                    KXAreaDefns.AddAreaName(xAreaName1, OGL, xL2No, -1, false);
                }
                // When the array has one element, the loop does not run and only this single area
                // is added.
                xLevelName = KXLevels.GetNameByNo(Convert.ToInt32(xxInnLevelNos[p]));
                xL1No = KXLevels.GetNoByName(xLevelName);
                xAreaName1 = xLevelName;
                KXAreaDefns.AddAreaName(xAreaName1, OGL, xL1No, 1, true);
                return true;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// Maps one level number through MapKXLevels, trimming surrounding spaces from both the
        /// keys and the input, so " 112" finds key "112". When nothing matches, Find returns a
        /// default pair whose Value is null, and the method returns "0". If the input is null and
        /// the map has entries, Trim throws and the input itself is returned.
        /// </summary>
        static string xReviseLevelNo(string xLevelNo)
        {
            try
            {
                string xNewLevelNo = MapKXLevels.Find(p => p.Key.Trim() == xLevelNo.Trim()).Value;
                if (xNewLevelNo == null) { return "0"; }
                return xNewLevelNo;
            }
            catch (Exception) { return xLevelNo; }
        }
        /// <summary>
        /// Exact, untrimmed match against MapKXAreaDef. An unknown ID becomes "0", including the ID
        /// of an area definition that already existed in the base and so was never mapped. An
        /// exception yields "000".
        /// </summary>
        static string xReviseAreaDef(string xID3)
        {
            try
            {
                string xNewLevelNo = MapKXAreaDef.Find(p => p.Key == xID3).Value;
                if (xNewLevelNo == null) { return "0"; }
                return xNewLevelNo;
            }
            catch (Exception) { return "000"; }
        }
        /// <summary>
        /// Same lookup rules as xReviseAreaDef, against the length-definition map.
        /// </summary>
        static string xReviseLenDef(string xID)
        {
            try
            {
                string xNewLevelNo = MapKXLenDef.Find(p => p.Key == xID).Value;
                if (xNewLevelNo == null) { return "0"; }
                return xNewLevelNo;
            }
            catch (Exception) { return "000"; }
        }
        /// <summary>
        /// Same lookup rules, against the shared group-area map. The first pair with a matching key
        /// wins, whichever loader added it.
        /// </summary>
        static string xReviseGrpArea(string xID)
        {
            try
            {
                string xNewLevelNo = MapKXGrpAreas.Find(p => p.Key == xID).Value;
                if (xNewLevelNo == null) { return "0"; }
                return xNewLevelNo;
            }
            catch (Exception) { return "000"; }
        }
        #endregion

        #region Dwg Setup
        /// <summary>
        /// For each type that LoadTypes appended, takes the incoming KXDwgDetails and KXDwgDetails1
        /// entries of the old type number, revises their level references and type, and appends
        /// them to the base lists. Both revisers change the incoming objects themselves and add
        /// those same objects. If a reviser fails partway, its partial list is still appended. An
        /// exception outside the revisers ends the loop.
        /// </summary>
        static void LoadDwgSetUp(KXSettings xSettings, KXSettings xSettingsNew)
        {
            try
            {
                List<KXDwgDetails> xLst = xSettingsNew.mDwgDetails.ToList();
                for (int p = 0; p < MapKXTypes.Count; p++)
                {
                    List<KXDwgDetails> xLstNew = new List<KXDwgDetails>();
                    List<KXDwgDetails1> xLstNew1 = new List<KXDwgDetails1>();
                    // As in LoadBuildDef, the type is matched as text against the old number in
                    // the map key.
                    List<KXDwgDetails> xLstOld = xSettingsNew.mDwgDetails.FindAll(z => z.xType.ToString() == MapKXTypes[p].Key);
                    List<KXDwgDetails1> xLstOld1 = xSettingsNew.mDwgDetails1s.FindAll(z => z.xType.ToString() == MapKXTypes[p].Key);
                    ReviseDwgDetails(xLstOld, out xLstNew, Convert.ToInt32(MapKXTypes[p].Value));
                    ReviseDwgDetails1(xLstOld1, out xLstNew1, Convert.ToInt32(MapKXTypes[p].Value));
                    xSettings.mDwgDetails.AddRange(xLstNew);
                    xSettings.mDwgDetails1s.AddRange(xLstNew1);
                }
            }
            catch { }
        }
        /// <summary>
        /// Classifies each drawing entry by the first three characters of EntKey. Keys 109 and 117
        /// are left out. Keys in the second list, and any key not listed, pass through with only
        /// xType changed, while 110, 114 and 115 have their level references remapped first. An
        /// EntKey shorter than three characters makes Substring throw, and the method returns false
        /// with the entries handled so far.
        /// </summary>
        static bool ReviseDwgDetails(List<KXDwgDetails> xLstNew, out List<KXDwgDetails> xLstRevised, int RevTypeNo)
        {
            List<String> xLst = new List<string>() { "109", "117" };
            List<String> xLst1 = new List<string>() { "101", "102", "103", "104", "105", "107", "108", "121" };
            xLstRevised = new List<KXDwgDetails>();
            try
            {
                for (int p = 0; p < xLstNew.Count; p++)
                {
                    //Skip Scetions and cont. setting...
                    if (xLst.Contains(xLstNew[p].EntKey.ToString().Substring(0, 3))) { continue; }
                    // The empty block keeps these keys away from the remapping branches below;
                    // they still receive the new type.
                    if (xLst1.Contains(xLstNew[p].EntKey.ToString().Substring(0, 3)))
                    { }
                    else if (xLstNew[p].EntKey.ToString().Substring(0, 3) == "110")
                    {
                        // For key 110, the kind in V2 decides which of V3 and V4 hold a level
                        // reference. These references are written as "Line" plus a number:
                        // Substring(4) drops the four-letter prefix, the number is mapped, and the
                        // prefix is restored. "Line112", with 112 mapped to 115, gives "Line115",
                        // and an unmapped number gives "Line0".
                        if (xLstNew[p].V2 == "Level-RLs" || xLstNew[p].V2 == "Level-OffSets")
                            xLstNew[p].V3 = "Line" + xReviseLevelNo(xLstNew[p].V3.Substring(4));
                        // Height, cut/fill and any V2 that contains "Area-SD" use two levels,
                        // stored in V3 and V4.
                        if (xLstNew[p].V2 == "Level-Height" || xLstNew[p].V2 == "Ht-Cut-Fill" || xLstNew[p].V2 == "Ht-Cut-Fill-1" || xLstNew[p].V2.Contains("Area-SD"))
                        {
                            xLstNew[p].V3 = "Line" + xReviseLevelNo(xLstNew[p].V3.Substring(4));
                            xLstNew[p].V4 = "Line" + xReviseLevelNo(xLstNew[p].V4.Substring(4));
                        }
                    }
                    else if (xLstNew[p].EntKey.ToString().Substring(0, 3) == "114")
                    {
                        // For key 114, both V1 and V2 hold "Line"-prefixed level references.
                        xLstNew[p].V1 = "Line" + xReviseLevelNo(xLstNew[p].V1.Substring(4));
                        xLstNew[p].V2 = "Line" + xReviseLevelNo(xLstNew[p].V2.Substring(4));
                    }
                    else if (xLstNew[p].EntKey.ToString().Substring(0, 3) == "115")
                    {
                        // For key 115, V1 and V5 hold plain level numbers with no prefix.
                        xLstNew[p].V1 = xReviseLevelNo(xLstNew[p].V1);
                        xLstNew[p].V5 = xReviseLevelNo(xLstNew[p].V5);
                    }
                    // Every entry that is not skipped takes the new type number, whether or not it
                    // was remapped.
                    xLstNew[p].xType = RevTypeNo;
                    xLstRevised.Add(xLstNew[p]);
                }
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Remaps V3 as a level number in three cases: "Area Sec Details" rows whose V2 is Level1
        /// or Level2, and "ASD Loop" rows whose V2 is Level1. Every row, remapped or not, takes the
        /// new type and is added as the same object.
        /// </summary>
        static bool ReviseDwgDetails1(List<KXDwgDetails1> xLstNew, out List<KXDwgDetails1> xLstRevised, int RevTypeNo)
        {
            xLstRevised = new List<KXDwgDetails1>();
            try
            {
                for (int p = 0; p < xLstNew.Count; p++)
                {
                    // The Level1 and Level2 cases do the same thing; both are listed so that other
                    // V2 values on these rows keep V3 as written.
                    if (xLstNew[p].xItem == "Area Sec Details" && xLstNew[p].V2 == "Level1")
                    {
                        xLstNew[p].V3 = xReviseLevelNo(xLstNew[p].V3);
                    }
                    else if (xLstNew[p].xItem == "Area Sec Details" && xLstNew[p].V2 == "Level2")
                    {
                        xLstNew[p].V3 = xReviseLevelNo(xLstNew[p].V3);
                    }
                    else if (xLstNew[p].xItem == "ASD Loop" && xLstNew[p].V2 == "Level1")
                    {
                        xLstNew[p].V3 = xReviseLevelNo(xLstNew[p].V3);
                    }
                    xLstNew[p].xType = RevTypeNo;
                    xLstRevised.Add(xLstNew[p]);
                }
                return true;
            }
            catch { return false; }
        }
        #endregion

        /// <summary>
        /// Merges the listed files in order. The first file found is deserialized as the base. A
        /// missing name is retried with ".XML" replaced by ".CQD" (the replace is case-sensitive),
        /// and if that is missing too, the next name is tried as the base. Each later name goes to
        /// LoadSettings, with no existence check here. Only when a base was read is the merged
        /// object passed to KXFunctions.XMLSerializeKXSettings, after which
        /// KXFunctions.XMLDeserializeKXSettings is called. Any exception ends the whole merge
        /// silently.
        /// </summary>
        public static void Load(List<string> xLstNames)
        {
            try
            {
                string xFileName = "";
                KXSettings xSettings = new KXSettings();
                bool xFirst = true;
                for (int i = 0; i < xLstNames.Count; i++)
                {
                    xFileName = xLstNames[i];
                    // Until a base has been read, missing files are skipped; after that, each name
                    // is merged.
                    if (xFirst)
                    {
                        if (!System.IO.File.Exists(xFileName))
                        {
                            // A name without the exact ".XML" text is left unchanged, and the
                            // existence test simply fails again.
                            xFileName = xFileName.Replace(".XML", ".CQD");
                            if (!System.IO.File.Exists(xFileName)) { continue; }
                        }
                        // If this read fails, the exception reaches the outer catch, and no file
                        // is merged or saved.
                        xSettings = (KXSettings)KXFunctions.XMLDeserialize(xSettings, xFileName);
                        xFirst = false;
                    }
                    else
                    {
                        LoadSettings(xSettings, xFileName);
                    }
                }
                // xFirst is still true when no listed file existed, which skips the save.
                if (!xFirst)
                {
                    KXFunctions.XMLSerializeKXSettings(xSettings);
                    KXFunctions.XMLDeserializeKXSettings();
                }
            }
            catch { }
        }
        /// <summary>
        /// Merges one file into xSettings. The maps are cleared first so that numbers from a
        /// previously merged file cannot be applied to this one. The section order is required:
        /// levels and parameters fill MapKXLevels, and types fill MapKXTypes, before build
        /// definitions and drawing setup read them. Area, length and group-area definitions fill
        /// their maps before custom reports, and area definitions come before group areas, which
        /// map their area references. Each loader swallows its own errors, so a failing section
        /// does not stop the next one.
        /// </summary>
        static void LoadSettings(KXSettings xSettings, string xFileName)
        {
            try
            {
                // Clearing the maps here is what scopes every mapping to the single file being
                // merged.
                MapKXLevels=new List<KeyValuePair<string, string>>();
                MapKXParams= new List<KeyValuePair<string, string>>();
                MapKXTypes = new List<KeyValuePair<string, string>>();
                MapKXAreaDef= new List<KeyValuePair<string, string>>();
                MapKXLenDef= new List<KeyValuePair<string, string>>();
                MapKXGrpAreas= new List<KeyValuePair<string, string>>();
                KXSettings xSettingsNew = new KXSettings();
                // A read failure goes to this method's catch and skips every section of this file.
                xSettingsNew = (KXSettings)KXFunctions.XMLDeserialize(xSettingsNew, xFileName);
                LoadLevels(xSettings, xSettingsNew);
                LoadParameter(xSettings, xSettingsNew);
                LoadTypes(xSettings, xSettingsNew);
                LoadBuildDef(xSettings, xSettingsNew);
                LoadDwgSetUp(xSettings, xSettingsNew);
                LoadAreaDefn(xSettings, xSettingsNew);
                LoadLenDefn(xSettings, xSettingsNew);
                LoadGrpAreas(xSettings, xSettingsNew);
                LoadCustReps(xSettings, xSettingsNew);
                LoadLookUpDef(xSettings, xSettingsNew);
                LoadLookUpData(xSettings, xSettingsNew);
                LoadConditions(xSettings, xSettingsNew);
                LoadRLChart(xSettings, xSettingsNew);
                LoadANParams(xSettings, xSettingsNew);
            }
            catch { }
        }
        /// <summary>
        /// Merges levels by name. Top levels have 3-digit numbers, and sub-levels have 6-digit
        /// numbers whose first three digits are the parent's. A top level found in the base by name
        /// maps to the base number; otherwise it is appended as 101 (when the base has none) or one
        /// past the highest 3-digit number. For example, an incoming level 101 whose name is absent
        /// from a base holding 101 and 102 becomes 103, and "101"-&gt;"103" is recorded. Each of
        /// its sub-levels is then handled under the mapped parent.
        /// </summary>
        static void LoadLevels(KXSettings xSettings, KXSettings xSettingsNew)
        {
            try
            {
                // Only top levels are selected here. Their sub-levels are fetched inside the loop
                // by prefix.
                List<KXLevel> xKXLevelsNew = xSettingsNew.mLevels.FindAll(p => p.xNo.ToString().Length == 3);
                for (int p = 0; p < xKXLevelsNew.Count; p++)
                {
                    string xNoNew = xKXLevelsNew[p].xNo.ToString();
                    //Read Level3 data frm Main file, if not found add it at end or increment by 1 and revise level no
                    KXLevel xLAvl = xSettings.mLevels.Find(pp => pp.xNo.ToString().Length == 3 && pp.xName == xKXLevelsNew[p].xName);
                    if (xLAvl == null)
                    {
                        List<KXLevel> xLAvl1 = xSettings.mLevels.FindAll(pp => pp.xNo.ToString().Length == 3);
                        int xNo = 0;
                        // Numbering starts at 101 when the base has no 3-digit levels.
                        if (xLAvl1.Count == 0) { xNo = 101; }
                        else { xNo = xLAvl1.Select(p => p.xNo).Max() + 1; }
                        // The added level is built from the incoming one, and then only its number
                        // is replaced.
                        KXLevel xKXLevelNew = new KXLevel(xKXLevelsNew[p]);
                        xKXLevelNew.xNo = xNo;
                        xSettings.mLevels.Add(xKXLevelNew);
                        MapKXLevels.Add(new KeyValuePair<string, string>(xNoNew, xKXLevelNew.xNo.ToString()));
                    }
                    else { MapKXLevels.Add(new KeyValuePair<string, string>(xNoNew, xLAvl.xNo.ToString())); }
                    // Sub-levels are chosen by the incoming file's own top-level number xNoNew and
                    // numbered under the number it was mapped to, xNoMap.
                    string xNoMap = MapKXLevels[MapKXLevels.Count - 1].Value;
                    // The prefix comes from the incoming number, so sub-levels are found under the
                    // parent as it was numbered in the file being merged.
                    List<KXLevel> xKXLevelsNew1 = xSettingsNew.mLevels.FindAll(p => p.xNo.ToString().Length == 6 && p.xNo.ToString().Substring(0, 3) == xNoNew);
                    for (int l = 0; l < xKXLevelsNew1.Count; l++)
                    {
                        string xNoNew1 = xKXLevelsNew1[l].xNo.ToString();
                        // The name is looked up among all base levels, not only those under the
                        // mapped parent, so a match anywhere supplies its number.
                        KXLevel xLAvl1 = xSettings.mLevels.Find(pp => pp.xName == xKXLevelsNew1[l].xName);
                        // A sub-level gets a new number when its parent was new or its name is not
                        // found. The new number is xNoMap followed by "101", or one more than the
                        // highest 6-digit number that starts with xNoMap. For example, with 102101
                        // and 102102 present, the next one is 102103.
                        if (xLAvl == null || xLAvl1 == null)
                        {
                            string xNo1 = "";
                            List<KXLevel> xLAvl2 = xSettings.mLevels.FindAll(pp => pp.xNo.ToString().Length == 6 && pp.xNo.ToString().Substring(0, 3) == xNoMap);
                            if (xLAvl2.Count == 0) { xNo1 = xNoMap + "101"; }
                            else { int xNo2 = xLAvl2.Select(p => p.xNo).Max() + 1; xNo1 = xNo2.ToString(); }
                            KXLevel xKXLevel2New = new KXLevel(xKXLevelsNew1[l]);
                            xKXLevel2New.xNo = Convert.ToInt32(xNo1);
                            xSettings.mLevels.Add(xKXLevel2New);
                            MapKXLevels.Add(new KeyValuePair<string, string>(xNoNew1, xKXLevel2New.xNo.ToString()));
                        }
                        else { MapKXLevels.Add(new KeyValuePair<string, string>(xNoNew1, xLAvl1.xNo.ToString())); }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Merges parameter groups (3-digit GroupNo) and their members (6-digit GroupNo under the
        /// group's number), matching both by ParaName. An unmatched group is appended as 101 or one
        /// past the highest group number. Only member numbers are recorded, and they go into
        /// MapKXLevels, so xReviseLevelNo also translates parameter member numbers. For example, an
        /// incoming member 102104 that is new under mapped group 105, with 105101 already present,
        /// becomes 105102, and "102104"-&gt;"105102" is recorded.
        /// </summary>
        static void LoadParameter(KXSettings xSettings, KXSettings xSettingsNew)
        {
            try
            {
                List<KXParameter> xLstNew = xSettingsNew.mParameters.FindAll(p => p.GroupNo.ToString().Length == 3);
                for (int p = 0; p < xLstNew.Count; p++)
                {
                    // The group is matched by name against every base parameter, whatever the
                    // length of its GroupNo.
                    KXParameter xLstNew3 = xSettings.mParameters.Find(pp => pp.ParaName == xLstNew[p].ParaName);
                    string xNewNo3 = xLstNew[p].GroupNo.ToString();
                    // The group's number in the merged settings; new members are numbered under it.
                    string xNoMap = xLstNew3 == null ? "" : xLstNew3.GroupNo.ToString().Substring(0, 3);
                    if (xLstNew3 == null)
                    {
                        int xGrNo = 101;
                        // Only 3-digit group numbers count toward the next group number.
                        List<KXParameter> xLst1 = xSettings.mParameters.FindAll(p => p.GroupNo.ToString().Length == 3);
                        if (xLst1.Count > 0) { xGrNo = xLst1.Select(p => p.GroupNo).Max() + 1; }
                        KXParameter xPM = new KXParameter(xLstNew[p]);
                        xPM.GroupNo = xGrNo;
                        xNoMap = xGrNo.ToString();
                        xSettings.mParameters.Add(xPM);
                    }
                    // Members are gathered under the incoming group number xNewNo3.
                    List<KXParameter> xLst2 = xSettingsNew.mParameters.FindAll(p => p.GroupNo.ToString().Length == 6 && p.GroupNo.ToString().Substring(0, 3) == xNewNo3);
                    for (int l = 0; l < xLst2.Count; l++)
                    {
                        int x1 = xLst2[l].GroupNo;
                        // A member is matched by name among all 6-digit base entries, including
                        // members of other groups.
                        KXParameter xPM1 = xSettings.mParameters.Find(pp => pp.GroupNo.ToString().Length == 6 && pp.ParaName == xLst2[l].ParaName);
                        if (xPM1 == null)
                        {
                            // A new member is numbered under xNoMap, starting at xNoMap followed
                            // by "101" or at one past the highest existing member. The mapping old
                            // -> new is recorded.
                            int xGrNo = Convert.ToInt32(xNoMap + "101");
                            List<KXParameter> xLst1 = xSettings.mParameters.FindAll(p => p.GroupNo.ToString().Length == 6 && p.GroupNo.ToString().Substring(0, 3) == xNoMap);
                            if (xLst1.Count > 0) { xGrNo = xLst1.Select(p => p.GroupNo).Max() + 1; }
                            KXParameter xPM2 = new KXParameter(xLst2[l]);
                            xPM2.GroupNo = xGrNo;
                            xSettings.mParameters.Add(xPM2);
                            // A member that already exists maps to its base number in the else
                            // branch, so each incoming member gets exactly one pair.
                            MapKXLevels.Add(new KeyValuePair<string, string>(x1.ToString(), xGrNo.ToString()));
                        }
                        else { MapKXLevels.Add(new KeyValuePair<string, string>(x1.ToString(), xPM1.GroupNo.ToString())); }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Appends each incoming type whose Name is not in the base, numbered one past the highest
        /// base No, and records old-&gt;new in MapKXTypes. Matched types are not mapped, so their
        /// build definitions and drawing details are not merged later. The incoming KXType object
        /// itself is renumbered and added. If the base has no types, Max throws and the catch ends
        /// the type merge.
        /// </summary>
        static void LoadTypes(KXSettings xSettings, KXSettings xSettingsNew)
        {
            try
            {
                List<KXType> xKXTypeNew = xSettingsNew.mTypeNames.ToList();
                for (int p = 0; p < xKXTypeNew.Count; p++)
                {
                    if (xSettings.mTypeNames.Find(pp => pp.Name == xKXTypeNew[p].Name) == null)
                    {
                        short xOldNo = xKXTypeNew[p].No;
                        // The maximum is recomputed on each pass, so two new types in one file get
                        // consecutive numbers. With base types 1 to 4, they become 5 and then 6.
                        short xNewNo = Convert.ToInt16(xSettings.mTypeNames.Select(p => p.No).Max() + 1);
                        xKXTypeNew[p].No = xNewNo;
                        xSettings.mTypeNames.Add(xKXTypeNew[p]);
                        MapKXTypes.Add(new KeyValuePair<string, string>(xOldNo.ToString(), xNewNo.ToString()));
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Merges area definitions by Tb1, ignoring case. Only unmatched top entries (3-character
        /// xID) are appended, numbered 101 or one past the highest, and their 6-character children
        /// are renumbered in sequence under the new ID. A matched definition keeps the base's
        /// children, and the incoming children are not used. Only top IDs go into MapKXAreaDef.
        /// </summary>
        static void LoadAreaDefn(KXSettings xSettings, KXSettings xSettingsNew)
        {
            try
            {
                List<KXAreaDefn> xKXAreaDefNew = xSettingsNew.mAreaComplexDefs.FindAll(p => p.xID.Length == 3);
                for (int p = 0; p < xKXAreaDefNew.Count; p++)
                {
                    KXAreaDefn xKXAreaDefNew1 = xSettings.mAreaComplexDefs.Find(pp => pp.Tb1.ToLower() == xKXAreaDefNew[p].Tb1.ToLower());
                    if (xKXAreaDefNew1 == null)
                    {
                        List<KXAreaDefn> xLst1 = xSettings.mAreaComplexDefs.FindAll(pp => pp.xID.Length == 3);
                        KXAreaDefn xKXAreaDefNew2 = new KXAreaDefn(xKXAreaDefNew[p]);
                        string xRevisedNewID = "101";
                        // IDs are parsed to int to find the highest. Existing 101, 102 and 104
                        // give 105.
                        if (xLst1.Count > 0) { int xID1 = Convert.ToInt32(xLst1.Select(p => Convert.ToInt32(p.xID)).Max() + 1); xRevisedNewID = xID1.ToString(); }
                        xKXAreaDefNew2.xID = xRevisedNewID;
                        xSettings.mAreaComplexDefs.Add(xKXAreaDefNew2);
                        MapKXAreaDef.Add(new KeyValuePair<string, string>(xKXAreaDefNew[p].xID, xRevisedNewID));
                        List<KXAreaDefn> xLst12 = xSettingsNew.mAreaComplexDefs.FindAll(pp => pp.xID.Length == 6 && pp.xID.Substring(0, 3) == xKXAreaDefNew[p].xID);
                        for (int l = 0; l < xLst12.Count; l++)
                        {
                            KXAreaDefn xLst112 = new KXAreaDefn(xLst12[l]);
                            List<KXAreaDefn> xLst121 = xSettings.mAreaComplexDefs.FindAll(pp => pp.xID.Length == 6 && pp.xID.Substring(0, 3) == xRevisedNewID);
                            // Children are renumbered in the order found, not by their incoming
                            // suffix: the first becomes the new ID followed by "101", and each
                            // later one the highest so far plus one, as in 104101 and 104102. The
                            // query runs again for each child because every added child raises the
                            // highest.
                            string xNew1ID = xRevisedNewID + "101";
                            if (xLst121.Count > 0) { int xID1 = Convert.ToInt32(xLst121.Select(p => Convert.ToInt32(p.xID)).Max() + 1); xNew1ID = xID1.ToString(); }
                            xLst112.xID = xNew1ID;
                            // Children whose xType is 0 keep Tb1 and Tb2 as written; for any other
                            // xType, both are mapped as level numbers.
                            if (xLst112.xType != 0)
                            {
                                xLst112.Tb1 = xReviseLevelNo(xLst112.Tb1);
                                xLst112.Tb2 = xReviseLevelNo(xLst112.Tb2);
                            }
                            xSettings.mAreaComplexDefs.Add(xLst112);
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Same merge as LoadAreaDefn, for length definitions: matched on Tb1 ignoring case, with
        /// top IDs recorded in MapKXLenDef and children renumbered in sequence under the new ID.
        /// </summary>
        static void LoadLenDefn(KXSettings xSettings, KXSettings xSettingsNew)
        {
            try
            {
                List<KXLenDef> xKXLenDefNew = xSettingsNew.mLenComplexDefs.FindAll(p => p.xID.Length == 3);
                for (int p = 0; p < xKXLenDefNew.Count; p++)
                {
                    KXLenDef xKXLenDefNew1 = xSettings.mLenComplexDefs.Find(pp => pp.Tb1.ToLower() == xKXLenDefNew[p].Tb1.ToLower());
                    if (xKXLenDefNew1 == null)
                    {
                        List<KXLenDef> xLst1 = xSettings.mLenComplexDefs.FindAll(pp => pp.xID.Length == 3);
                        KXLenDef xKXLenDefNew2 = new KXLenDef(xKXLenDefNew[p]);
                        string xRevisedNewID = "101";
                        if (xLst1.Count > 0) { int xID1 = Convert.ToInt32(xLst1.Select(p => Convert.ToInt32(p.xID)).Max() + 1); xRevisedNewID = xID1.ToString(); }
                        xKXLenDefNew2.xID = xRevisedNewID;
                        xSettings.mLenComplexDefs.Add(xKXLenDefNew2);
                        MapKXLenDef.Add(new KeyValuePair<string, string>(xKXLenDefNew[p].xID, xRevisedNewID));
                        List<KXLenDef> xLst12 = xSettingsNew.mLenComplexDefs.FindAll(pp => pp.xID.Length == 6 && pp.xID.Substring(0, 3) == xKXLenDefNew[p].xID);
                        for (int l = 0; l < xLst12.Count; l++)
                        {
                            KXLenDef xLst112 = new KXLenDef(xLst12[l]);
                            List<KXLenDef> xLst121 = xSettings.mLenComplexDefs.FindAll(pp => pp.xID.Length == 6 && pp.xID.Substring(0, 3) == xRevisedNewID);
                            string xNew1ID = xRevisedNewID + "101";
                            if (xLst121.Count > 0) { int xID1 = Convert.ToInt32(xLst121.Select(p => Convert.ToInt32(p.xID)).Max() + 1); xNew1ID = xID1.ToString(); }
                            xLst112.xID = xNew1ID;
                            // Here Tb1 and Tb2 are mapped as level numbers only for child types 4
                            // and 6; other types keep them as written.
                            if (xLst112.xType == 4 || xLst112.xType == 6)
                            {
                                xLst112.Tb1 = xReviseLevelNo(xLst112.Tb1);
                                xLst112.Tb2 = xReviseLevelNo(xLst112.Tb2);
                            }
                            xSettings.mLenComplexDefs.Add(xLst112);
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Same top-and-children merge for group areas, matched on xItemId ignoring case. Top IDs
        /// go into MapKXGrpAreas before LoadCustReps and LoadLookUpDef add theirs.
        /// </summary>
        static void LoadGrpAreas(KXSettings xSettings, KXSettings xSettingsNew)
        {
            try
            {
                List<KXGrpArea> xKXGrpAreaNew = xSettingsNew.mGroupAreas.FindAll(p => p.xID.Length == 3);
                for (int p = 0; p < xKXGrpAreaNew.Count; p++)
                {
                    KXGrpArea xKXAreaDefNew1 = xSettings.mGroupAreas.Find(pp => pp.xItemId.ToLower() == xKXGrpAreaNew[p].xItemId.ToLower());
                    if (xKXAreaDefNew1 == null)
                    {
                        List<KXGrpArea> xLst1 = xSettings.mGroupAreas.FindAll(pp => pp.xID.Length == 3);
                        KXGrpArea xKXAreaDefNew2 = new KXGrpArea(xKXGrpAreaNew[p]);
                        string xRevisedNewID = "101";
                        if (xLst1.Count > 0) { int xID1 = Convert.ToInt32(xLst1.Select(p => Convert.ToInt32(p.xID)).Max() + 1); xRevisedNewID = xID1.ToString(); }
                        xKXAreaDefNew2.xID = xRevisedNewID;
                        xSettings.mGroupAreas.Add(xKXAreaDefNew2);
                        MapKXGrpAreas.Add(new KeyValuePair<string, string>(xKXGrpAreaNew[p].xID, xRevisedNewID));
                        List<KXGrpArea> xLst12 = xSettingsNew.mGroupAreas.FindAll(pp => pp.xID.Length == 6 && pp.xID.Substring(0, 3) == xKXGrpAreaNew[p].xID);
                        for (int l = 0; l < xLst12.Count; l++)
                        {
                            KXGrpArea xLst112 = new KXGrpArea(xLst12[l]);
                            List<KXGrpArea> xLst121 = xSettings.mGroupAreas.FindAll(pp => pp.xID.Length == 6 && pp.xID.Substring(0, 3) == xRevisedNewID);
                            string xNew1ID = xRevisedNewID + "101";
                            if (xLst121.Count > 0) { int xID1 = Convert.ToInt32(xLst121.Select(p => Convert.ToInt32(p.xID)).Max() + 1); xNew1ID = xID1.ToString(); }
                            xLst112.xID = xNew1ID;
                            // A child's xItemId is an area-definition ID and is translated through
                            // MapKXAreaDef, which is why LoadAreaDefn must run first. An ID not
                            // added in this merge becomes "0".
                            xLst112.xItemId = xReviseAreaDef(xLst112.xItemId);
                            xSettings.mGroupAreas.Add(xLst112);
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Merges custom reports by xName, ignoring case, with the same top-and-children numbering.
        /// Top IDs are recorded in MapKXGrpAreas. Each child row's xCommandData is translated
        /// according to its xCommand, so the area, length and group-area maps must already be
        /// filled.
        /// </summary>
        static void LoadCustReps(KXSettings xSettings, KXSettings xSettingsNew)
        {
            try
            {
                List<KXCustomRep> xKXCustRepNew = xSettingsNew.mCustomReports.FindAll(p => p.ID.Length == 3);
                for (int p = 0; p < xKXCustRepNew.Count; p++)
                {
                    KXCustomRep xKXCustRepNew1 = xSettings.mCustomReports.Find(pp => pp.xName.ToLower() == xKXCustRepNew[p].xName.ToLower());
                    if (xKXCustRepNew1 == null)
                    {
                        List<KXCustomRep> xLst1 = xSettings.mCustomReports.FindAll(pp => pp.ID.Length == 3);
                        KXCustomRep xKXCustRepNew2 = new KXCustomRep(xKXCustRepNew[p]);
                        string xRevisedNewID = "101";
                        if (xLst1.Count > 0) { int xID1 = Convert.ToInt32(xLst1.Select(p => Convert.ToInt32(p.ID)).Max() + 1); xRevisedNewID = xID1.ToString(); }
                        xKXCustRepNew2.ID = xRevisedNewID;
                        xSettings.mCustomReports.Add(xKXCustRepNew2);
                        // Because report IDs are added after the group-area pairs, a Gr Area
                        // lookup finds the group-area pair first when both share an old ID, since
                        // Find returns the first match.
                        MapKXGrpAreas.Add(new KeyValuePair<string, string>(xKXCustRepNew[p].ID, xRevisedNewID));
                        List<KXCustomRep> xLst12 = xSettingsNew.mCustomReports.FindAll(pp => pp.ID.Length == 6 && pp.ID.Substring(0, 3) == xKXCustRepNew[p].ID);
                        for (int l = 0; l < xLst12.Count; l++)
                        {
                            KXCustomRep xLst112 = new KXCustomRep(xLst12[l]);
                            List<KXCustomRep> xLst121 = xSettings.mCustomReports.FindAll(pp => pp.ID.Length == 6 && pp.ID.Substring(0, 3) == xRevisedNewID);
                            string xNew1ID = xRevisedNewID + "101";
                            if (xLst121.Count > 0) { int xID1 = Convert.ToInt32(xLst121.Select(p => Convert.ToInt32(p.ID)).Max() + 1); xNew1ID = xID1.ToString(); }
                            xLst112.ID = xNew1ID;
                            // Area data goes through the area map, Length through the length map
                            // and Gr Area through the group-area map; other commands keep their
                            // data as written.
                            if (xLst112.xCommand == "Area") { xLst112.xCommandData = xReviseAreaDef(xLst112.xCommandData); }
                            if (xLst112.xCommand == "Length") { xLst112.xCommandData = xReviseLenDef(xLst112.xCommandData); }
                            if (xLst112.xCommand == "Gr Area") { xLst112.xCommandData = xReviseGrpArea(xLst112.xCommandData); }
                            xSettings.mCustomReports.Add(xLst112);
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Copies whole lookup tables. A table name is taken only when the base has no row with
        /// that name, ignoring case, and then every incoming row of that table is copied. Adding
        /// rows as it goes means a name that differs only in case from one already taken is
        /// skipped.
        /// </summary>
        static void LoadLookUpData(KXSettings xSettings, KXSettings xSettingsNew)
        {
            try
            {
                List<KXLookUpData> xLstNew = xSettingsNew.mLookUpData.ToList();
                List<string> xLstTBName = xLstNew.Select(p => p.TBName).Distinct().ToList();
                for (int p = 0; p < xLstTBName.Count; p++)
                {
                    // A base table with this name keeps its own rows, and none of the incoming
                    // rows are mixed in.
                    if (xSettings.mLookUpData.Find(pp => pp.TBName.ToLower() == xLstTBName[p].ToLower()) == null)
                    {
                        List<KXLookUpData> xLstData = xLstNew.FindAll(pp => pp.TBName == xLstTBName[p]);
                        for (int l = 0; l < xLstData.Count; l++)
                        {
                            KXLookUpData xKXLookUpData = new KXLookUpData(xLstData[l]);
                            xSettings.mLookUpData.Add(xKXLookUpData);
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Merges lookup definitions by xName, ignoring case. An unmatched top entry gets 101 or
        /// one past the highest 3-character ID, and its pair goes into MapKXGrpAreas. Its children
        /// are copied under the new prefix rather than renumbered in sequence as in the other
        /// loaders.
        /// </summary>
        static void LoadLookUpDef(KXSettings xSettings, KXSettings xSettingsNew)
        {
            try
            {
                List<KXLookUpDef> xKXLookUpdefNew = xSettingsNew.mCQDefLookUps.FindAll(p => p.xID.Length == 3);
                for (int p = 0; p < xKXLookUpdefNew.Count; p++)
                {
                    KXLookUpDef xKXLookUpdefNew1 = xSettings.mCQDefLookUps.Find(pp => pp.xName.ToLower() == xKXLookUpdefNew[p].xName.ToLower());
                    if (xKXLookUpdefNew1 == null)
                    {
                        List<KXLookUpDef> xLst1 = xSettings.mCQDefLookUps.FindAll(pp => pp.xID.Length == 3);
                        KXLookUpDef xLookUp = new KXLookUpDef(xKXLookUpdefNew[p]);
                        string xRevisedNewID = "101";
                        if (xLst1.Count > 0) { int xID1 = Convert.ToInt32(xLst1.Select(p => Convert.ToInt32(p.xID)).Max() + 1); xRevisedNewID = xID1.ToString(); }
                        xLookUp.xID = xRevisedNewID;
                        xSettings.mCQDefLookUps.Add(xLookUp);
                        MapKXGrpAreas.Add(new KeyValuePair<string, string>(xKXLookUpdefNew[p].xID, xRevisedNewID));
                        List<KXLookUpDef> xLst12 = xSettingsNew.mCQDefLookUps.FindAll(pp => pp.xID.Length == 6 && pp.xID.Substring(0, 3) == xKXLookUpdefNew[p].xID);
                        for (int l = 0; l < xLst12.Count; l++)
                        {
                            KXLookUpDef xLst112 = new KXLookUpDef(xLst12[l]);
                            List<KXLookUpDef> xLst121 = xSettings.mCQDefLookUps.FindAll(pp => pp.xID.Length == 6 && pp.xID.Substring(0, 3) == xRevisedNewID);
                            // Each child keeps its own last three characters: 102105, under a new
                            // top ID 104, becomes 104105.
                            string xL = xRevisedNewID + xLst112.xID.Substring(3);
                            xLst112.xID = xL;
                            xSettings.mCQDefLookUps.Add(xLst112);
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Adds each incoming condition whose CondName, ignoring case, is not in the base; nothing
        /// is renumbered or remapped. The check runs against the growing base list, so a name
        /// repeated in the incoming file is added only once.
        /// </summary>
        static void LoadConditions(KXSettings xSettings, KXSettings xSettingsNew)
        {
            try
            {
                List<KXCondition1> xKXConditions = xSettingsNew.mConditions1.ToList();
                for (int p = 0; p < xKXConditions.Count; p++)
                {
                    // The first incoming condition with a given name wins, and later ones with the
                    // same name are skipped.
                    if (xSettings.mConditions1.Find(pp => pp.CondName.ToLower() == xKXConditions[p].CondName.ToLower()) == null)
                    {
                        KXCondition1 xLKXCondition = new KXCondition1(xKXConditions[p]);
                        xSettings.mConditions1.Add(xLKXCondition);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Adds RL charts whose xName, ignoring case, is not in the base, and remaps the level
        /// numbers listed in their V1. A chart that already exists keeps the base version
        /// unchanged.
        /// </summary>
        static void LoadRLChart(KXSettings xSettings, KXSettings xSettingsNew)
        {
            try
            {
                List<KXRLChart> xKXRLCharts = xSettingsNew.mCQRLCharts.ToList();
                for (int p = 0; p < xKXRLCharts.Count; p++)
                {
                    KXRLChart xKXRLChart = xSettings.mCQRLCharts.Find(pp => pp.xName.ToLower() == xKXRLCharts[p].xName.ToLower());
                    if (xKXRLChart == null)
                    {
                        KXRLChart xLKXRLCharts = new KXRLChart(xKXRLCharts[p]);
                        // V1 holds comma-separated level numbers, or "-" when the chart has none,
                        // which is kept as it is. For example, with 112101->113101 and 113->112,
                        // "112101,113" becomes "113101,112".
                        if (xLKXRLCharts.V1.Trim() != "-")
                        {
                            string[] Xvs = xLKXRLCharts.V1.Split(',');
                            string xVs = "";
                            for (int k = 0; k < Xvs.Length; k++)
                            {
                                xVs = xVs + "," + xReviseLevelNo(Xvs[k]);
                            }
                            xLKXRLCharts.V1 = xVs.Substring(1);
                        }
                        xSettings.mCQRLCharts.Add(xLKXRLCharts);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Adds KXANParameter entries whose xName, ignoring case, is not in the base. They are
        /// copied without renumbering or remapping.
        /// </summary>
        static void LoadANParams(KXSettings xSettings, KXSettings xSettingsNew)
        {
            try
            {
                List<KXANParameter> xKXANParams = xSettingsNew.mANParams.ToList();
                for (int p = 0; p < xKXANParams.Count; p++)
                {
                    if (xSettings.mANParams.Find(pp => pp.xName.ToLower() == xKXANParams[p].xName.ToLower()) == null)
                    {
                        KXANParameter xKXANP = new KXANParameter(xKXANParams[p]);
                        xSettings.mANParams.Add(xKXANP);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds the file list from the tree's top-level nodes and passes it to Load. The first
        /// existing file becomes the base in Load, so the order of the checked nodes decides whose
        /// numbering is kept.
        /// </summary>
        public static void LoadSettings(TreeView TV)
        {
            try
            {
                List<string> xLstFileNames = new List<string>();
                for (int p = 0; p < TV.Nodes.Count; p++)
                {
                    if (TV.Nodes[p].Checked)
                    {
                        // Each checked node names a file in the current project folder: Drive +
                        // PrjName + "\" + node text + ".XML".
                        xLstFileNames.Add(CQBVar.Path.Drive + CQBVar.PrjName + "\\" + TV.Nodes[p].Text + ".XML");
                    }
                }
                // When no node is checked, the selected node alone is used; with neither, Load
                // receives an empty list and saves nothing.
                if (xLstFileNames.Count == 0 && TV.SelectedNode != null){ xLstFileNames.Add(CQBVar.Path.Drive + CQBVar.PrjName + "\\" + TV.SelectedNode.Text + ".XML"); }
                Load(xLstFileNames);
            }
            catch { }
        }
        /// <summary>
        /// For each checked project, switches the global drive and project to it, loads its
        /// settings, and saves a copy as KXSettings-&lt;index&gt;.XML in that project's folder. The
        /// original drive and project, with their paths, are selected again before the copies are
        /// merged. The merged result is then saved under that project. An early exception skips
        /// that restore.
        /// </summary>
        public static void LoadProjects(ComboBox cmbDrive, TreeView TV)
        {
            try
            {
                string xPrjName = CQBVar.PrjName;
                string xDrive = CQBVar.Path.Drive;
                string xfPath = CQBVar.Path.Drive + CQBVar.PrjName;
                // Returns before any project is switched, so this path needs no restore.
                if (cmbDrive.SelectedIndex == -1) { return; }
                string xDNew = cmbDrive.SelectedItem.ToString();
                List<string> xLstNames = new List<string>();
                for (int p = 0; p < TV.Nodes.Count; p++)
                {
                    if (TV.Nodes[p].Checked)
                    {
                        string xProjectName = TV.Nodes[p].Text;
                        xSelect(xDNew, xProjectName);
                        // This runs after xSelect, so it reads the project that was just selected.
                        KXFunctions.XMLDeserializeKXSettings();
                        // The node index p keeps each copy's name distinct. With nodes 0 and 2
                        // checked, the copies are KXSettings-0.XML and KXSettings-2.XML.
                        string xFileName = CQBVar.Path.Drive + CQBVar.PrjName + "\\KXSettings-" + p.ToString() + ".XML";               
                        if (System.IO.File.Exists(xFileName))
                        { System.IO.File.Delete(xFileName); }
                        KXFunctions.xSaveSettings(xFileName);
                        xLstNames.Add(xFileName);
                    }
                }
                // The original project is selected again before merging, so the merged result is
                // saved under it.
                xSelect(xDrive, xPrjName);
                // The first copy written is the base, and the others are merged into it in node
                // order.
                Load(xLstNames);
            }
            catch { }
        }
        /// <summary>
        /// Switches the global drive and project, then calls the folder check and the drawing and
        /// KXCS resets, in that order. Its catch swallows errors, so a failing step skips the
        /// remaining ones while the caller continues.
        /// </summary>
        static void xSelect(string xDrive, string xPrjName)
        {
            try
            {
                CQBVar.Path.Drive = xDrive;
                BCFunctions.SetProjectName(xPrjName);
                KXFunctions.CheckProjFolderStructure();
                KXDwg.ResetDwgVariables();
                KXCS.ReSet();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Collects one file for each checked second-level node and passes the list to Load.
        /// Top-level nodes' own check marks are not read. If a folder holds no .XML file, First
        /// throws, and the outer catch abandons the whole load, including files already collected.
        /// </summary>
        public static void LoadPublicSettings(TreeView TV)
        {
            try
            {
                List<string> xLstFileNames = new List<string>();
                for (int p = 0; p < TV.Nodes.Count; p++)
                {
                    TreeNode xTN = TV.Nodes[p];
                    for (int k = 0; k < xTN.Nodes.Count; k++)
                    {
                        if (xTN.Nodes[k].Checked)
                        {
                            string xP = xTN.Text;
                            string xTN1 = xTN.Nodes[k].Text;
                            // The file used is the first .XML file that Directory.GetFiles returns
                            // for StartupPath\DemoPrj\<parent text>\<child text>.
                            string xFilePath = System.IO.Directory.GetFiles(Application.StartupPath + "\\DemoPrj\\" + xP + "\\" + xTN1, "*.XML").First();
                            xLstFileNames.Add(xFilePath);
                        }
                    }
                }
                Load(xLstFileNames);
            }
            catch { }
        }
        public static void LoadPublicSettings1(TreeView TV)
        {
        }
    }
}
