/*
 * Builds DevExpress worksheet reports of cross-section areas and volumes along chainage. Each
 * report method clears the sheet and gathers one area per reported chainage, either from an area
 * definition or from a closed loop on a level. It then applies the stored deductions and writes
 * rows with an average-end-area volume per interval and a running total. Deductions work in two
 * stages: a per-deduction routine inserts interpolated sections at the deduction's start and end,
 * and the caller removes the sections between them, so the interval over the deduction gets a
 * factor of 0 and adds no volume. Cross-section points are read from KXCS.CS after Deserialise is
 * called for each chainage, and errors inside each try block become a false return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Spreadsheet;
using DrareRel;
using System.Windows.Forms;
using static System.Net.Mime.MediaTypeNames;
using DaldaDex;
using System.Data.Common;
using System.Drawing.Text;

namespace DaldaDex
{
    public partial class gReportGen
    {
        /// <summary>
        /// Writes the area and volume report for one area definition. Each interval's volume is the
        /// average of its two end areas times the chainage difference times the end section's mMF;
        /// for example, areas 10 and 20 at chainages 0 and 10 give 15 × 10 × 1 = 150. Rows whose
        /// mMF is not 1 show dashes in the interval columns. Returns false when no sections remain
        /// or on any error, and an error is also shown in a message box.
        /// </summary>
        public static bool Areas(string xAreaId, Worksheet WS, List<int> xTypes, StyleCollection xStyles)
        {
            // The sheet is cleared before the try block, so it is left empty even when the report
            // fails.
            WS.GetUsedRange().Clear();

            try
            {
                List<KXRepArea> RepAreas = new List<KXRepArea>();
                if (!CalAreas(xAreaId, out RepAreas, xTypes))
                {
                    return false;
                }
                // The header text of the area column is the definition's Tb1 value.
                string V1 = KXAreaDefns.GetById(xAreaId).Tb1;

                // With an empty list this call fails internally and the list stays empty, so the
                // Count check below returns false once the header is written.
                ApplyDedToAreasOrLength(ref RepAreas);
                // The deduction step leaves its last inserted sections at the end of the list, so
                // the list is sorted again before any interval is measured.
                RepAreas = RepAreas.OrderBy(p => p.mCH).ToList();
                double Var1;
                double Var2 = 0;
                double Length = 0;
                double AvgArea = 0;
                double Vol = 0;
                double TVol = 0;
                //Freeze Panes
                WS.Columns[0].Width = 200;
                WS.Columns[1].Width = 200;
                WS.Columns[2].Width = 200;
                WS.Columns[3].Width = 200;
                WS.Columns[4].Width = 200;
                WS.Columns[5].Width = 300;
                WS.FreezeRows(0);
                Row Row1 = WS.Rows[0];
                Row1.Style = xStyles["BOLDGRAY"];
                Row1[0].Value = "CH";
                Row1[1].Value = V1;
                Row1[2].Value = "Avg Area";
                Row1[3].Value = "Length";
                Row1[4].Value = "Volume";
                Row1[5].Value = "TotalVolume";
                // Reached after the header row is written, so a report with no sections still
                // shows its header.
                if (RepAreas.Count == 0)
                {
                    return false;
                }
                // The first section opens the table and has no interval, so its interval columns
                // show dashes; Var2 carries the previous section's area into the next average.
                Var1 = RepAreas[0].mArea;
                Var2 = Var1;
                Row1 = WS.Rows[1];
                Row1[0].Value = Math.Round(RepAreas[0].mCH, 3);
                Row1[1].Value = Math.Round(Var1, 3);
                Row1[2].Value = "-";
                Row1[3].Value = "-";
                Row1[4].Value = "-";
                Row1[5].Value = "-";
                for (int i = 1; i < RepAreas.Count; i++)
                {
                    Var1 = 0;
                    Var1 = RepAreas[i].mArea;
                    Row1 = WS.Rows[i + 1];
                    Row1[0].Value = Math.Round(RepAreas[i].mCH, 3);
                    Row1[1].Value = Math.Round(Var1, 3);
                    AvgArea = (Var1 + Var2) / 2;
                    // Length is the step from the previous section, which stays positive only
                    // because the list is sorted ascending by chainage.
                    Length = RepAreas[i].mCH - RepAreas[i - 1].mCH;
                    // The section at a deduction's end has mMF 0, which zeroes the volume of the
                    // interval that spans the deduction.
                    Vol = Length * AvgArea * RepAreas[i].mMF;
                    TVol += Vol;
                    if (RepAreas[i].mMF == 1)
                    {
                        Row1[2].Value = Math.Round(AvgArea, 3);
                        Row1[3].Value = Math.Round(Length, 3);
                        Row1[4].Value = Math.Round(Vol, 3);
                    }
                    else
                    {
                        Row1[2].Value = "-";
                        Row1[3].Value = "-";
                        Row1[4].Value = "-";
                    }
                    // The running total is written on every row, including rows showing dashes,
                    // where a factor of 0 leaves it unchanged.
                    Row1[5].Value = Math.Round(TVol, 3);
                    Var2 = Var1;
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Collects one area per reported chainage for the given area definition. The chainage list
        /// comes from xGetRepChainages with the selected types, and for each chainage the
        /// cross-section is deserialised and gKXArea.GetAreaOfItem supplies the area. On any
        /// exception it returns false, and the out list keeps the sections added before the
        /// failure.
        /// </summary>
        internal static bool CalAreas(string xAreaID3, out List<KXRepArea> xRepAreas, List<int> xTypes)
        {
            // C# requires the out parameter to be assigned on the catch path too, and this line
            // covers that.
            xRepAreas = new List<KXRepArea>();
            try
            {
                xRepAreas = new List<KXRepArea>();
                double Val1 = 0;
                List<double> Chain = xGetRepChainages(xTypes);
                for (int i = 0; i < Chain.Count; i++)
                {
                    KXCS.Deserialise(Chain[i]);
                    Val1 = 0;
                    gKXArea.GetAreaOfItem(Chain[i], xAreaID3, out Val1);
                    xRepAreas.Add(new KXRepArea(Chain[i], Val1, 1));
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Applies every stored deduction to a list of plain-area sections. For each deduction,
        /// ApplyDeductionsToAreas1 first adds interpolated sections at its start and end chainages,
        /// and then every section strictly between them is removed, which leaves the two adjacent.
        /// Sections strictly outside the original first and last chainages are then dropped.
        /// Example: sections at 0, 10, 20 and 30 with areas 10, 20, 30 and 40 and a deduction from
        /// 5 to 25 end as 0, 5, 25 and 30 with areas 10, 15, 35 and 40.
        /// </summary>
        internal static bool ApplyDedToAreasOrLength(ref List<KXRepArea> xRepAreas)
        {
            try
            {
                // The original range is captured before any deduction adds sections; an empty list
                // throws on the index here and the method returns false.
                xRepAreas = xRepAreas.OrderBy(p => p.mCH).ToList();
                double ChFromFirstPoint = xRepAreas[0].mCH;
                double ChToLastPoint = xRepAreas[xRepAreas.Count - 1].mCH;
                List<KXRepDeduction> AllDeductions = KXRepDeductions.GetList();
                if (AllDeductions.Count == 0)
                {
                    return true;
                }

                for (int i = 0; i < AllDeductions.Count; i++)
                {
                    // Insertion must come before removal, because the interpolation needs the
                    // sections inside the deduction. Its return value is ignored, so the removal
                    // still runs when no section was inserted.
                    ApplyDeductionsToAreas1(AllDeductions[i].mCHFrom, AllDeductions[i].mCHTo, ref xRepAreas);
                    double ChFrom = AllDeductions[i].mCHFrom;
                    double ChTo = AllDeductions[i].mCHTo;
                    // The bounds are strict, so the inserted start and end sections, and any
                    // existing sections exactly at them, stay in the list.
                    xRepAreas.RemoveAll(p => p.mCH > ChFrom && p.mCH < ChTo);
                }
                // The ±9999999 limits act as open ends, so these two removals keep only chainages
                // from the first original section to the last, which drops points interpolated for
                // deductions that reach past either end.
                double ChFromLocal = -9999999;
                double ChToLocal = ChFromFirstPoint;
                xRepAreas.RemoveAll(p => p.mCH > ChFromLocal && p.mCH < ChToLocal);
                ChFromLocal = ChToLastPoint;
                ChToLocal = 9999999;
                xRepAreas.RemoveAll(p => p.mCH > ChFromLocal && p.mCH < ChToLocal);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Same steps as ApplyDedToAreasOrLength, but for sections that carry separate cut and fill
        /// areas, with ApplyDeductionsToCutFillAreas1 interpolating both at each deduction's ends.
        /// </summary>
        internal static bool ApplyDedToCutFillAreas(ref List<KXRepArea> xRepAreas)
        {
            try
            {
                xRepAreas = xRepAreas.OrderBy(p => p.mCH).ToList();
                double ChFromFirstPoint = xRepAreas[0].mCH;
                double ChToLastPoint = xRepAreas[xRepAreas.Count - 1].mCH;
                List<KXRepDeduction> AllDeductions = KXRepDeductions.GetList();
                if (AllDeductions.Count == 0)
                {
                    return true;
                }

                for (int i = 0; i < AllDeductions.Count; i++)
                {
                    ApplyDeductionsToCutFillAreas1(AllDeductions[i].mCHFrom, AllDeductions[i].mCHTo, ref xRepAreas);
                    double ChFrom = AllDeductions[i].mCHFrom;
                    double ChTo = AllDeductions[i].mCHTo;
                    xRepAreas.RemoveAll(p => p.mCH > ChFrom && p.mCH < ChTo);
                }
                double ChFromLocal = -9999999;
                double ChToLocal = ChFromFirstPoint;
                xRepAreas.RemoveAll(p => p.mCH > ChFromLocal && p.mCH < ChToLocal);
                ChFromLocal = ChToLastPoint;
                ChToLocal = 9999999;
                xRepAreas.RemoveAll(p => p.mCH > ChFromLocal && p.mCH < ChToLocal);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Inserts sections at a deduction's start and end chainages by linear interpolation
        /// between neighbouring sections. The end section is added with 0 as its factor, or an
        /// existing section exactly at xCHTo gets mMF set to 0. The start section is added with
        /// factor 1 unless one already sits exactly at xCHFrom. New sections are appended unsorted,
        /// and any exception, such as xCHFrom at or past the last section indexing beyond the list,
        /// returns false.
        /// </summary>
        internal static bool ApplyDeductionsToAreas1(double xCHFrom, double xCHTo, ref List<KXRepArea> xRepAreas)
        {
            try
            {
                // The neighbour search needs a sorted list; the list is reassigned here, which is
                // why it is passed by ref.
                xRepAreas = xRepAreas.OrderBy(p => p.mCH).ToList();
                // Starting at index 1 keeps i - 1 a valid section. The search stops at the first
                // section beyond xCHFrom, so a start before the first section stops at index 1 and
                // extrapolates from the first two sections.
                int i = 0;
                i++;
                for (; i < xRepAreas.Count; i++)
                {
                    if (xRepAreas[i].mCH > xCHFrom)
                    {
                        break;
                    }
                }
                // Example: sections at 0 and 10 with areas 10 and 20 and xCHFrom 5 give xDiff 5
                // and an area of 10 + 5 × 10 / 10 = 15.
                double xDiff = xCHFrom - xRepAreas[i - 1].mCH;

                double AreaAtCHFrom = xRepAreas[i - 1].mArea + xDiff * (xRepAreas[i].mArea - xRepAreas[i - 1].mArea) / (xRepAreas[i].mCH - xRepAreas[i - 1].mCH);

                // Steps back one so the search for xCHTo starts at the section just before
                // xCHFrom. The search for xCHTo uses >= here, as in the cut/fill version.
                i--;
                for (; i < xRepAreas.Count; i++)
                {
                    if (xRepAreas[i].mCH >= xCHTo)
                    {
                        break;
                    }
                }
                // Example: sections at 20 and 30 with areas 30 and 40 and xCHTo 25 give xDiff1 5
                // and an area of 30 + 5 × 10 / 10 = 35. When xCHTo lies past the last section, i
                // equals Count and no end section is made, so the caller's removal clears
                // everything after the start.
                double xDiff1 = xCHTo - xRepAreas[i - 1].mCH;
                if (i != xRepAreas.Count)
                {
                    double AreaAtCHTo = xRepAreas[i - 1].mArea + xDiff1 * (xRepAreas[i].mArea - xRepAreas[i - 1].mArea) / (xRepAreas[i].mCH - xRepAreas[i - 1].mCH);
                    // Exact floating-point equality decides whether a section already sits at
                    // xCHTo.
                    KXRepArea RepArea = xRepAreas.Find(p => p.mCH == xCHTo);
                    if (RepArea == null)
                    {
                        // New sections take the name of the first section in the list.
                        xRepAreas.Add(new KXRepArea(xCHTo, AreaAtCHTo, 0, xRepAreas[0].mName));
                    }
                    else
                    {
                        RepArea.mMF = 0;
                    }

                }

                // An existing section exactly at xCHFrom keeps its own area and factor. This
                // lookup runs after the end section is added, so when xCHFrom equals xCHTo it
                // matches that section and no start section is added.
                if (xRepAreas.Find(p => p.mCH == xCHFrom) == null)
                {
                    xRepAreas.Add(new KXRepArea(xCHFrom, AreaAtCHFrom, 1, xRepAreas[0].mName));
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Cut and fill counterpart of ApplyDeductionsToAreas1. It runs the same search and
        /// interpolation separately for mCutArea and mFillArea, and builds new sections from
        /// chainage, cut area, fill area and a factor of 0 at the end or 1 at the start.
        /// </summary>
        internal static bool ApplyDeductionsToCutFillAreas1(double xCHFrom, double xCHTo, ref List<KXRepArea> xRepAreas)
        {
            try
            {
                xRepAreas = xRepAreas.OrderBy(p => p.mCH).ToList();
                int i = 0;
                i++;
                for (; i < xRepAreas.Count; i++)
                {
                    if (xRepAreas[i].mCH > xCHFrom)
                    {
                        break;
                    }
                }
                double xDiff = xCHFrom - xRepAreas[i - 1].mCH;

                // Cut and fill use the same chainage fraction; for example, xDiff 5 over a 10-unit
                // gap places each halfway between its neighbouring values.
                double AreaCAtCHFrom = xRepAreas[i - 1].mCutArea + xDiff * (xRepAreas[i].mCutArea - xRepAreas[i - 1].mCutArea) / (xRepAreas[i].mCH - xRepAreas[i - 1].mCH);
                double AreaFAtCHFrom = xRepAreas[i - 1].mFillArea + xDiff * (xRepAreas[i].mFillArea - xRepAreas[i - 1].mFillArea) / (xRepAreas[i].mCH - xRepAreas[i - 1].mCH);

                i--;
                for (; i < xRepAreas.Count; i++)
                {
                    // Uses >=, so when a section sits exactly at xCHTo, it becomes i and is
                    // found and zeroed below.
                    if (xRepAreas[i].mCH >= xCHTo)
                    {
                        break;
                    }
                }
                double xDiff1 = xCHTo - xRepAreas[i - 1].mCH;
                // As in the plain-area version, no end section is made when xCHTo lies past the
                // last section.
                if (i != xRepAreas.Count)
                {
                    double AreaCAtCHTo = xRepAreas[i - 1].mCutArea + xDiff1 * (xRepAreas[i].mCutArea - xRepAreas[i - 1].mCutArea) / (xRepAreas[i].mCH - xRepAreas[i - 1].mCH);
                    double AreaFAtCHTo = xRepAreas[i - 1].mFillArea + xDiff1 * (xRepAreas[i].mFillArea - xRepAreas[i - 1].mFillArea) / (xRepAreas[i].mCH - xRepAreas[i - 1].mCH);

                    KXRepArea RepArea = xRepAreas.Find(p => p.mCH == xCHTo);
                    if (RepArea == null)
                    {
                        xRepAreas.Add(new KXRepArea(xCHTo, AreaCAtCHTo, AreaFAtCHTo, 0));
                    }
                    else
                    {
                        RepArea.mMF = 0;
                    }

                }

                if (xRepAreas.Find(p => p.mCH == xCHFrom) == null)
                {
                    xRepAreas.Add(new KXRepArea(xCHFrom, AreaCAtCHFrom, AreaFAtCHFrom, 1));
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Writes the volume report for the closed loop on level xV1, from areas made by
        /// CalLoopAreas. It uses the same average-end-area steps as Areas, with these differences:
        /// rows show interval values whenever mMF is not 0, the previous area is carried as an
        /// absolute value, the first chainage is written unrounded, and errors return false with no
        /// message. The mRowNo field is the row cursor and is reset to 0 here.
        /// </summary>
        public static bool LoopAreas(string xV1, Worksheet WS, List<int> xTypes, StyleCollection xStyles)
        {
            WS.GetUsedRange().Clear();

            try
            {
                List<KXRepArea> RepAreas = new List<KXRepArea>();
                if (!CalLoopAreas(xV1, out RepAreas, xTypes))
                {
                    return false;
                }
                // Deductions are applied as in Areas; an empty list makes RepAreas[0] below throw,
                // which returns false.
                ApplyDedToAreasOrLength(ref RepAreas);
                RepAreas = RepAreas.OrderBy(p => p.mCH).ToList();
                mRowNo = 0;

                //Freeze Panes
                WS.Columns[0].Width = 200;
                WS.Columns[1].Width = 200;
                WS.Columns[2].Width = 200;
                WS.Columns[3].Width = 200;
                WS.Columns[4].Width = 200;
                WS.Columns[5].Width = 300;
                Row Row1 = WS.Rows[mRowNo];
                Row1.Style = xStyles["BOLDGRAY"];
                WS.FreezeRows(0);

                double Var1 = 0;
                double Var2 = 0;
                double Length = 0;
                double AvgArea = 0;
                double Vol = 0;
                double TVol = 0;
                Row1[0].Value = "CH";
                Row1[1].Value = xV1;
                Row1[2].Value = "Avg Area";
                Row1[3].Value = "Length";
                Row1[4].Value = "Volume";
                Row1[5].Value = "Total Volume";

                mRowNo++;
                Row1 = WS.Rows[mRowNo];
                Row1[0].Value = RepAreas[0].mCH;
                Row1[1].Value = Math.Round(RepAreas[0].mArea, 3);
                Row1[2].Value = "-";
                Row1[3].Value = "-";
                Row1[4].Value = "-";
                Row1[5].Value = "-";

                Var2 = RepAreas[0].mArea;
                for (int i = 1; i < RepAreas.Count; i++)
                {
                    mRowNo++;
                    Row1 = WS.Rows[mRowNo];
                    Var1 = RepAreas[i].mArea;
                    AvgArea = (Var2 + Var1) / 2;
                    Length = RepAreas[i].mCH - RepAreas[i - 1].mCH;
                    Vol = Length * AvgArea * RepAreas[i].mMF;
                    TVol += Vol;
                    Row1[0].Value = Math.Round(RepAreas[i].mCH, 3);
                    Row1[1].Value = Math.Round(Var1, 3);
                    if (RepAreas[i].mMF == 0)
                    {
                        Row1[2].Value = "-";
                        Row1[3].Value = "-";
                        Row1[4].Value = "-";
                    }
                    else
                    {
                        Row1[2].Value = Math.Round(AvgArea, 3);
                        Row1[3].Value = Math.Round(Length, 3);
                        Row1[4].Value = Math.Round(Vol, 3);
                    }
                    Row1[5].Value = Math.Round(TVol, 3);
                    Var2 = Math.Abs(Var1);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Computes one loop area per reported chainage from the points of the level named xV1. The
        /// level's xNo selects the points in KXCS.CS whose LvNo matches, read after each chainage
        /// is deserialised. Each area is stored as an absolute value. Returns false if the level is
        /// not found or on any exception.
        /// </summary>
        internal static bool CalLoopAreas(string xV1, out List<KXRepArea> xRepAreas, List<int> xTypes)
        {
            xRepAreas = new List<KXRepArea>();
            try
            {
                List<gRepAreaDetails> RepAreaDetails = new List<gRepAreaDetails>();
                double ValArea = 0;
                KXLevel Level2 = KXLevels.GetByName(xV1);
                if (Level2 == null)
                {
                    return false;
                }
                int LineNo = Level2.xNo;
                List<double> Chain = xGetRepChainages(xTypes);
                for (int i = 0; i < Chain.Count; i++)
                {
                    ValArea = 0;
                    KXCS.Deserialise(Chain[i]);
                    List<KXPoint> Points = KXCS.CS.mPoints.FindAll(p => p.LvNo == LineNo);
                    // Three points are the fewest that can enclose an area; with fewer points the
                    // section is still added, with area 0.
                    if (Points.Count > 2)
                    {
                        gKXArea.GetAreaLoop(Points, out ValArea, ref RepAreaDetails);
                    }
                    ValArea = Math.Abs(ValArea);
                    xRepAreas.Add(new KXRepArea(Chain[i], ValArea, 1));
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Writes the per-segment working behind each loop area. For each chainage it writes one
        /// row per entry that GetAreaLoop returns and then a Total Area row, followed by a gray row
        /// that repeats the header unless this is the last chainage. Points are sorted by SeqNo
        /// before the area is computed. Column setup runs before the try block, outside its error
        /// handling.
        /// </summary>
        public static bool LoopAreasDetails(string xV1, Worksheet WS, List<int> xTypes, StyleCollection xStyles)
        {
            WS.GetUsedRange().Clear();
            mRowNo = 0;
            WS.Columns[0].Width = 200;
            WS.Columns[1].Width = 200;
            WS.Columns[2].Width = 200;
            WS.Columns[3].Width = 200;
            WS.Columns[4].Width = 200;
            WS.Columns[5].Width = 300;
            WS.Columns[6].Width = 300;
            WS.Columns[7].Width = 300;
            Row Row1 = WS.Rows[mRowNo];
            Row1.Style = xStyles["BOLDGRAY"];
            //Freeze Panes
            WS.FreezeRows(0);

            try
            {
                Row1[0].Value = "CH";
                Row1[1].Value = "X1";
                Row1[2].Value = "Y1";
                Row1[3].Value = "X2";
                Row1[4].Value = "Y2";
                Row1[5].Value = "X1+X2/2";
                Row1[6].Value = "Y1-Y2";
                Row1[7].Value = "Area";
                double Total = 0;
                KXLevel Lv2 = KXLevels.GetByName(xV1);
                if (Lv2 == null)
                {
                    return false;
                }
                int VertLineNo = Lv2.xNo;
                // j counts sheet rows from the header at row 0 and is incremented before each
                // write, so the first data row is 1.
                int j = 0;
                List<double> Chain = xGetRepChainages(xTypes);
                for (int i = 0; i < Chain.Count; i++)
                {
                    Total = 0;
                    List<gRepAreaDetails> AreaDetails = new List<gRepAreaDetails>();
                    KXCS.Deserialise(Chain[i]);
                    List<KXPoint> Points = KXCS.CS.mPoints.FindAll(p => p.LvNo == VertLineNo);
                    Points = Points.OrderBy(p => p.SeqNo).ToList();
                    // There is no point-count check here, so every point on the level is passed,
                    // in SeqNo order.
                    gKXArea.GetAreaLoop(Points, out Total, ref AreaDetails);
                    for (int k = 0; k < AreaDetails.Count; k++)
                    {
                        j++;
                        Row1 = WS.Rows[j];
                        Row1[0].Value = Math.Round(Chain[i], 3);
                        Row1[1].Value = Math.Round(AreaDetails[k].OS1, 3);
                        Row1[2].Value = Math.Round(AreaDetails[k].RL11, 3);
                        Row1[3].Value = Math.Round(AreaDetails[k].OS2, 3);
                        Row1[4].Value = Math.Round(AreaDetails[k].RL12, 3);
                        // Columns 5 and 6 take RL21 and RL22 under the labels X1+X2/2 and Y1-Y2,
                        // and column 7 takes AFill.
                        Row1[5].Value = Math.Round(AreaDetails[k].RL21, 3);
                        Row1[6].Value = Math.Round(AreaDetails[k].RL22, 3);
                        Row1[7].Value = Math.Round(AreaDetails[k].AFill, 3);
                    }
                    j++;
                    Row1 = WS.Rows[j];
                    Row1[0].Value = Math.Round(Chain[i], 3);
                    Row1[6].Value = "Total Area";
                    Row1[7].Value = Math.Round(Total, 3);
                    j++;
                    Row1 = WS.Rows[j];
                    // The gray style is applied even after the last chainage, where the row stays
                    // without labels.
                    Row1.Style = xStyles["BOLDGRAY"];
                    if (i != Chain.Count - 1)
                    {
                        Row1[0].Value = "CH";
                        Row1[1].Value = "X1";
                        Row1[2].Value = "Y1";
                        Row1[3].Value = "X2";
                        Row1[4].Value = "Y2";
                        Row1[5].Value = "X1+X2/2";
                        Row1[6].Value = "Y1-Y2";
                        Row1[7].Value = "Area";
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Writes the detailed area working for one area definition in one of three layouts.
        /// Entries from AreaDetials1 for each chainage are joined into one list and its last entry
        /// is removed; an empty list makes RemoveAt throw, so the method returns false. Layer names
        /// come in pairs, one each for the levels numbered by each definition's Tb1 and Tb2, in
        /// xSeqNo order. xASDType 0, 1 and 2 pick the fill routine, and any other value writes
        /// nothing but still returns true.
        /// </summary>
        public static bool AreaDetails(int xASDType, string xAreaID3, Worksheet WS, List<int> xTypes, StyleCollection xStyles)
        {
            WS.GetUsedRange().Clear();
            try
            {
                List<string> LayerNames = new List<string>();
                List<gRepAreaDetails> RepAreaDetails = new List<gRepAreaDetails>();
                string V1 = KXAreaDefns.GetById(xAreaID3).Tb1;
                List<KXAreaDefn> LevelInfo;
                LevelInfo = KXAreaDefns.GetListByID3(xAreaID3);
                LevelInfo = LevelInfo.OrderBy(p => p.xSeqNo).ToList();
                List<double> Chain = xGetRepChainages(xTypes);
                for (int i = 0; i < Chain.Count; i++)
                {
                    List<gRepAreaDetails> RepAreaDetails1 = new List<gRepAreaDetails>();
                    AreaDetials1(xAreaID3, Chain[i], ref RepAreaDetails1);
                    RepAreaDetails.AddRange(RepAreaDetails1);
                }
                RepAreaDetails.RemoveAt(RepAreaDetails.Count - 1);
                for (int i = 0; i < LevelInfo.Count; i++)
                {
                    // Tb1 and Tb2 hold level numbers as text; a non-numeric value makes
                    // Convert.ToInt32 throw, and the method returns false.
                    KXLevel Level1 = KXLevels.GetByNo(Convert.ToInt32(LevelInfo[i].Tb1));
                    // Each name is wrapped as " ( name )", so a level named Top becomes " ( Top
                    // )".
                    LayerNames.Add(" ( " + Level1.xName + " )");
                    KXLevel Level2 = KXLevels.GetByNo(Convert.ToInt32(LevelInfo[i].Tb2));
                    LayerNames.Add(" ( " + Level2.xName + " )");
                }
                if (xASDType == 0)
                {
                    Fill3ColAreaSD(V1, RepAreaDetails, WS, LayerNames, xStyles);
                }
                else if (xASDType == 1)
                {
                    Fill3ColAreaSDA(V1, RepAreaDetails, WS, LayerNames, xStyles);
                }
                else if (xASDType == 2)
                {
                    Fill3ColAreaSDB(V1, RepAreaDetails, WS, LayerNames, xStyles);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
