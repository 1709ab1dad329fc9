/*
 * Builds DevExpress spreadsheet reports of areas and volumes along a run of chainages. Each report
 * method that takes a worksheet clears it, then calls a matching Cal method. That method walks a
 * chainage list, calls KXCS.Deserialise for each chainage, and asks gKXArea for the area of every
 * group or area definition there, collecting KXRepArea entries. The report then takes each name's
 * entries in chainage order and passes them through ApplyDedToAreasOrLength. It lays the results
 * out as a BOLDGRAY header row plus one row per chainage, with values rounded to three decimals.
 * GroupAreas and VolumeAll turn neighbouring chainages into end-area volumes, and both use the
 * class's static mRowNo field.
 */
namespace DaldaDex
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using DevExpress.Spreadsheet;
    using System.Linq;
    using DrareRel;
    using Newtonsoft.Json;
    using Microsoft.Win32;
    using System.Data.SqlClient;

    public partial class gReportGen
    {
        /// <summary>
        /// Writes a chainage-by-group table: one column per group area, headed by its xItemId, and
        /// one row per chainage. Returns false when the calculation fails or the layout throws; the
        /// sheet clear runs before the try, so an exception there reaches the caller instead.
        /// </summary>
        public static bool GroupAreasAll(List<string> xLstID3, Worksheet WS, List<int> xTypes, StyleCollection xStyles)
        {

            WS.GetUsedRange().Clear();

            try
            {

                List<KXRepArea> xRepAreas = new List<KXRepArea>();
                int mRowNo = 0;

                if (xLstID3.Count == 0)
                {
                    // An empty list means every group from KXGrpAreas.GetList3; this reassigns
                    // only the parameter, so the caller's list stays empty.
                    xLstID3 = KXGrpAreas.GetList3().Select(p => p.xID).ToList();
                }

                List<KXGrpArea> xLst = KXGrpAreas.GetListByListID(xLstID3);
                // The out list is always assigned, but here it is discarded when the calculation
                // reports false.
                if (!CalGroupAreasAll(xLst, xTypes, out xRepAreas))
                {
                    return false;
                }

                List<KXRepArea> xFixedRepAreas = new List<KXRepArea>();

                for (int i = 0; i < xRepAreas.Count; i++)
                {
                    // Each pass gathers all entries sharing the current entry's name, ordered by
                    // chainage, so ApplyDedToAreasOrLength sees one name's series in chainage
                    // order.
                    List<KXRepArea> xTemR = xRepAreas.FindAll(p => p.mName == xRepAreas[i].mName).OrderBy(p => p.mCH).ToList();

                    ApplyDedToAreasOrLength(ref xTemR);
                    xFixedRepAreas.AddRange(xTemR);
                }

                WS.Columns[0].Width = 200;

                Row rRow = WS.Rows[mRowNo];
                rRow.Style = xStyles["BOLDGRAY"];
                // FreezeRows(0) freezes through row 0, keeping the header visible while scrolling.
                WS.FreezeRows(0);
                rRow[0].Value = "CH";

                for (int i = 0; i < xLst.Count; i++)
                {
                    // Columns follow xLst order, so column j+1 lines up with xLst[j] in the lookup
                    // below.
                    rRow[i + 1].Value = xLst[i].xItemId;
                }

                // Distinct keeps first-appearance order and does not sort, so rows follow the
                // order of the adjusted entries.
                List<double> xChainages = xFixedRepAreas.Select(p => p.mCH).Distinct().ToList();

                for (int i = 0; i < xChainages.Count; i++)
                {
                    mRowNo++;
                    rRow = WS.Rows[mRowNo];
                    rRow[0].Value = Math.Round(xChainages[i], 3);

                    for (int j = 0; j < xLst.Count; j++)
                    {

                        // Exact double equality holds because these chainages came from the same
                        // entries; Find takes the first match, and a group with no entry leaves
                        // its cell blank.
                        KXRepArea xAreaForByCh = xFixedRepAreas.Find(p => p.mName == xLst[j].xItemId && p.mCH == xChainages[i]);

                        if (xAreaForByCh != null)
                        {
                            rRow[j + 1].Value = Math.Round(xAreaForByCh.mArea, 3);
                        }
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
        /// Produces one entry per chainage and group, named by the group's xItemId, in
        /// chainage-major order: 3 chainages and 2 groups give 6 entries. An exception stops the
        /// loop and returns false, leaving the partly filled list in the out parameter.
        /// </summary>
        public static bool CalGroupAreasAll(List<KXGrpArea> xLst, List<int> xTypes, out List<KXRepArea> xRepAreas)
        {
            xRepAreas = new List<KXRepArea>();

            try
            {

                double xArea = 0;
                // Every Cal method here except CalVolumeAll takes its chainages from
                // xGetRepChainages with xTypes.
                List<double> xChainages = xGetRepChainages(xTypes);

                for (int i = 0; i < xChainages.Count; i++)
                {
                    // Runs once per chainage, ahead of every area lookup at that chainage, so it
                    // must stay outside and before the inner loop.
                    KXCS.Deserialise(xChainages[i]);

                    for (int j = 0; j < xLst.Count; j++)
                    {
                        xArea = 0;
                        gKXArea.GetGroupAreas(xChainages[i], xLst[j].xID, out xArea);

                        xRepAreas.Add(new KXRepArea(xChainages[i], xArea, xLst[j].xItemId));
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
        /// Writes one group's area per chainage plus an end-area volume table. For each span it
        /// averages the two areas, takes the chainage difference as length, and adds length ×
        /// average × mMF of the later entry to a running total. Example with mMF 1: CH 0 area 10,
        /// then CH 20 area 14, gives average 12, length 20, volume 240 and total 240.
        /// </summary>
        public static bool GroupAreas(string xID3, Worksheet WS, List<int> xTypes, StyleCollection xStyles)
        {

            WS.GetUsedRange().Clear();

            try
            {
                List<DrareRel.KXRepArea> xList = new List<DrareRel.KXRepArea>();
                if (!CalGroupAreas(xID3, out xList, xTypes))
                {
                    return false;
                }

                string xAreaName = KXGrpAreas.GetByID(xID3).xItemId;

                // The whole list is one series, so it goes to ApplyDedToAreasOrLength in one call;
                // the sort afterwards makes each length the difference of neighbouring chainages.
                ApplyDedToAreasOrLength(ref xList);
                xList = xList.OrderBy(p => p.mCH).ToList();

                double xArea;
                double xPrevArea = 0;
                double xLength = 0;
                double xAvgArea = 0;
                double xTVolume = 0;
                // mRowNo here is the class's static field, not a local, so it is shared with
                // VolumeAll.
                mRowNo = 0;

                WS.Columns[0].Width = 200;
                WS.Columns[1].Width = 200;
                WS.Columns[2].Width = 200;
                WS.Columns[3].Width = 200;
                WS.Columns[4].Width = 300;
                WS.Columns[5].Width = 300;

                Row rRow = WS.Rows[mRowNo];
                rRow.Style = xStyles["BOLDGRAY"];
                WS.FreezeRows(0);
                rRow[0].Value = "CH";
                rRow[1].Value = xAreaName;
                rRow[2].Value = "Avg Area";
                rRow[3].Value = "Length";
                rRow[4].Value = "Volume";
                rRow[5].Value = "Total Volume";

                mRowNo++;
                rRow = WS.Rows[mRowNo];
                // An empty list makes xList[0] throw, and the catch turns that into false.
                rRow[0].Value = Math.Round(xList[0].mCH, 3);
                rRow[1].Value = Math.Round(xList[0].mArea, 3);

                rRow[2].Value = "-";
                rRow[3].Value = "-";
                rRow[4].Value = "-";
                rRow[5].Value = "-";

                // The first chainage has no previous section, so it shows dashes and only seeds
                // xPrevArea.
                xPrevArea = xList[0].mArea;

                for (int i = 1; i < xList.Count; i++)
                {
                    mRowNo++;
                    rRow = WS.Rows[mRowNo];

                    xArea = xList[i].mArea;
                    xAvgArea = ((xArea + xPrevArea) / 2);
                    xLength = (xList[i].mCH - xList[i - 1].mCH);
                    // The total uses the later entry's mMF, so a span whose factor is 0 adds
                    // nothing.
                    xTVolume = xTVolume + (xLength * xAvgArea * xList[i].mMF);

                    rRow[0].Value = Math.Round(xList[i].mCH, 3);
                    rRow[1].Value = Math.Round(xArea, 3);

                    // A zero factor shows dashes for the span, but the total column still shows
                    // the unchanged running value.
                    if (xList[i].mMF == 0)
                    {
                        rRow[2].Value = "-";
                        rRow[3].Value = "-";
                        rRow[4].Value = "-";
                    }
                    else
                    {
                        rRow[2].Value = Math.Round(xAvgArea, 3);
                        rRow[3].Value = Math.Round(xLength, 3);
                        // This column is length × average alone; mMF enters only the running
                        // total.
                        rRow[4].Value = Math.Round(xLength * xAvgArea, 3);
                    }

                    rRow[5].Value = Math.Round(xTVolume, 3);

                    // Updated on every row, zero-factor rows included, so each average pairs
                    // neighbouring chainages.
                    xPrevArea = xArea;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds one entry per chainage for the single group xID3, passing the literal 1 instead
        /// of a name; GroupAreas later reads mMF from these entries. An exception returns false
        /// with the partial list.
        /// </summary>
        internal static bool CalGroupAreas(string xID3, out List<KXRepArea> xRepAreas, List<int> xTypes)
        {
            xRepAreas = new List<KXRepArea>();

            try
            {
                List<double> xChainages = xGetRepChainages(xTypes);
                double xArea = 0;

                for (int i = 0; i < xChainages.Count; i++)
                {
                    xArea = 0;
                    KXCS.Deserialise(xChainages[i]);
                    gKXArea.GetGroupAreas(xChainages[i], xID3, out xArea);
                    xRepAreas.Add(new KXRepArea(xChainages[i], xArea, 1));
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Lays out the member area definitions of group xID3 side by side, one column per distinct
        /// member name and one row per chainage in ascending order. It returns nothing and swallows
        /// every exception, so a failure leaves the rows already written and the caller cannot
        /// tell.
        /// </summary>
        public static void GroupAreaMembers(string xID3, Worksheet WS, List<int> xTypes, StyleCollection xStyles)
        {
            int mRowNo = 0;
            WS.GetUsedRange().Clear();

            try
            {
                List<KXRepArea> xRepAreas = new List<KXRepArea>();
                // No success flag comes back; if the calculation stopped partway, the partial list
                // is laid out as if complete.
                CalGroupAreaMembers(xID3, out xRepAreas, xTypes);

                List<KXRepArea> xFixedRepAreas = new List<KXRepArea>();

                // Columns follow the first-appearance order of names, and each name forms its own
                // series for ApplyDedToAreasOrLength.
                List<string> xLstAreaNames = xRepAreas.Select(p => p.mName).Distinct().ToList();

                for (int i = 0; i < xLstAreaNames.Count; i++)
                {
                    List<KXRepArea> xTemR = xRepAreas.FindAll(p => p.mName == xLstAreaNames[i]).OrderBy(p => p.mCH).ToList();

                    ApplyDedToAreasOrLength(ref xTemR);
                    xFixedRepAreas.AddRange(xTemR);
                }

                List<double> xChainages = xFixedRepAreas.Select(p => p.mCH).Distinct().ToList();
                // Sorted ascending here, unlike GroupAreasAll, which keeps appearance order.
                xChainages.Sort();

                WS.Columns[0].Width = 200;

                Row rRow = WS.Rows[mRowNo];
                rRow.Style = xStyles["BOLDGRAY"];
                WS.FreezeRows(0);
                rRow[0].Value = "CH";

                for (int i = 0; i < xLstAreaNames.Count; i++)
                {
                    rRow[i + 1].Value = xLstAreaNames[i];
                }

                for (int i = 0; i < xChainages.Count; i++)
                {
                    mRowNo++;
                    rRow = WS.Rows[mRowNo];
                    rRow[0].Value = Math.Round(xChainages[i], 3);

                    for (int j = 0; j < xLstAreaNames.Count; j++)
                    {

                        KXRepArea xAreaForByCh = xFixedRepAreas.Find(p => p.mName == xLstAreaNames[j] && p.mCH == xChainages[i]);

                        if (xAreaForByCh != null)
                        {
                            rRow[j + 1].Value = Math.Round(xAreaForByCh.mArea, 3);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Resolves the members through KXGrpAreas.GetList6 and uses their xItemId values as IDs
        /// for KXAreaDefns.GetListFromListID. It then records each definition's area at each
        /// chainage under its Tb1 name. Exceptions are swallowed, and xRepAreas keeps the entries
        /// added before the failure.
        /// </summary>
        public static void CalGroupAreaMembers(string xID3, out List<KXRepArea> xRepAreas, List<int> xTypes)
        {
            xRepAreas = new List<KXRepArea>();

            try
            {
                List<double> xChainages = xGetRepChainages(xTypes);
                List<string> xLstID3 = KXGrpAreas.GetList6(xID3).Select(p => p.xItemId).ToList();
                List<KXAreaDefn> xLst = KXAreaDefns.GetListFromListID(xLstID3);

                for (int i = 0; i < xChainages.Count; i++)
                {

                    KXCS.Deserialise(xChainages[i]);

                    for (int j = 0; j < xLst.Count; j++)
                    {
                        double mArea = 0;
                        gKXArea.GetAreaOfItem(xChainages[i], xLst[j].xID, out mArea);

                        xRepAreas.Add(new KXRepArea(xChainages[i], mArea, xLst[j].Tb1));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same layout as GroupAreasAll but for area definitions: columns are headed by Tb1 in list
        /// order, and rows are the distinct chainages sorted ascending. An empty list means all
        /// definitions from KXAreaDefns.GetList3.
        /// </summary>
        public static bool AreasAll(Worksheet WS, List<KXAreaDefn> xLstAreaDefs, List<int> xTypes, StyleCollection xStyles)
        {

            WS.GetUsedRange().Clear();

            try
            {

                int mRowNo = 0;
                if (xLstAreaDefs.Count == 0)
                {
                    xLstAreaDefs = KXAreaDefns.GetList3();
                }

                List<KXRepArea> xRepAreas = new List<KXRepArea>();
                if (!CalAreasAll(xLstAreaDefs, xTypes, out xRepAreas))
                {
                    return false;
                }
                List<KXRepArea> xFixedRepAreas = new List<KXRepArea>();

                for (int i = 0; i < xLstAreaDefs.Count; i++)
                {
                    // Entries are tied to definitions by Tb1 text, the name CalAreasAll gave each
                    // entry.
                    List<KXRepArea> xTemR = xRepAreas.FindAll(p => p.mName == xLstAreaDefs[i].Tb1).OrderBy(p => p.mCH).ToList();

                    ApplyDedToAreasOrLength(ref xTemR);
                    xFixedRepAreas.AddRange(xTemR);
                }

                WS.Columns[0].Width = 200;

                Row rRow = WS.Rows[mRowNo];
                rRow.Style = xStyles["BOLDGRAY"];
                WS.FreezeRows(0);
                rRow[0].Value = "CH";

                for (int i = 0; i < xLstAreaDefs.Count; i++)
                {
                    rRow[i + 1].Value = xLstAreaDefs[i].Tb1;
                }

                List<double> xChainages = xFixedRepAreas.Select(p => p.mCH).Distinct().OrderBy(p => p).ToList();

                for (int i = 0; i < xChainages.Count; i++)
                {
                    // Gathers this chainage's entries once, so the column lookups below search
                    // only this row's entries instead of the whole list.
                    List<KXRepArea> xAreaByCh = xFixedRepAreas.FindAll(p => p.mCH == xChainages[i]);

                    if (xAreaByCh.Count != 0)
                    {
                        mRowNo++;
                        rRow = WS.Rows[mRowNo];
                        rRow[0].Value = Math.Round(xChainages[i], 3);

                        for (int j = 0; j < xLstAreaDefs.Count; j++)
                        {
                            KXRepArea xAreaForByCh = xAreaByCh.Find(p => p.mName == xLstAreaDefs[j].Tb1);

                            if (xAreaForByCh != null)
                            {
                                rRow[j + 1].Value = Math.Round(xAreaForByCh.mArea, 3);
                            }
                        }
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
        /// Builds a chainage-major list of each definition's area under its Tb1 name; 4 chainages
        /// and 3 definitions give 12 entries. An exception returns false with the partial list in
        /// xLst.
        /// </summary>
        public static bool CalAreasAll(List<KXAreaDefn> xLstAreaDefs, List<int> xTypes, out List<KXRepArea> xLst)
        {
            xLst = new List<KXRepArea>();

            try
            {
                List<double> xChainages = xGetRepChainages(xTypes);

                for (int i = 0; i < xChainages.Count; i++)
                {

                    KXCS.Deserialise(xChainages[i]);

                    for (int j = 0; j < xLstAreaDefs.Count; j++)
                    {
                        double mArea = 0;
                        gKXArea.GetAreaOfItem(xChainages[i], xLstAreaDefs[j].xID, out mArea);

                        xLst.Add(new KXRepArea(xChainages[i], mArea, xLstAreaDefs[j].Tb1));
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
        /// Writes per-span end-area volumes for each area definition, one column per definition and
        /// one row per chainage. xDistNames go to KXAreaDefns.GetListFromListID as IDs, and an
        /// empty list means all definitions. Example: CH 0 area 4, then CH 10 area 6 with mMF 1,
        /// gives 1 × 10 × (6 + 4) / 2 = 50 on the CH 10 row, while the CH 0 row shows a dash.
        /// </summary>
        public static bool VolumeAll(Worksheet WS, List<string> xDistNames, StyleCollection xStyles)
        {
            WS.GetUsedRange().Clear();

            try
            {
                // Resets the static row counter that GroupAreas also uses.
                mRowNo = 0;
                List<KXAreaDefn> xLstAreaDefs = new List<KXAreaDefn>();

                if (xDistNames.Count == 0)
                {
                    xLstAreaDefs = KXAreaDefns.GetList3();
                }
                else
                {
                    xLstAreaDefs = KXAreaDefns.GetListFromListID(xDistNames);

                }
                List<KXRepArea> xRepAreas = new List<KXRepArea>();
                // CalVolumeAll takes no xTypes and reads its own chainage list, so this report can
                // cover different chainages from the area reports.
                if (!CalVolumeAll(xLstAreaDefs, out xRepAreas))
                {
                    return false;
                }

                List<KXRepArea> xFixedRepAreas = new List<KXRepArea>();

                for (int i = 0; i < xLstAreaDefs.Count; i++)
                {
                    List<KXRepArea> xTemR = xRepAreas.FindAll(p => p.mName == xLstAreaDefs[i].Tb1).OrderBy(p => p.mCH).ToList();

                    ApplyDedToAreasOrLength(ref xTemR);
                    xFixedRepAreas.AddRange(xTemR);
                }

                WS.Columns[0].Width = 200;

                Row rRow = WS.Rows[0];
                // With mRowNo at 0, both variables are the header row: rRow gets the column names,
                // and rRow2 gets the CH label and style.
                Row rRow2 = WS.Rows[mRowNo];
                rRow2[0].Value = "CH";
                rRow2.Style = xStyles["BOLDGRAY"];
                WS.FreezeRows(0);

                List<double> xChainages = xFixedRepAreas.Select(p => p.mCH).Distinct().OrderBy(p => p).ToList();
                for (int i = 0; i < xLstAreaDefs.Count; i++)
                {
                    List<KXRepArea> xAreaByName = xFixedRepAreas.FindAll(p => p.mName == xLstAreaDefs[i].Tb1);
                    rRow[i + 1].Value = xLstAreaDefs[i].Tb1;
                    double xPreArea = 0;
                    bool xIsFirstRow = true;
                    // The counter restarts for each definition, so every column writes into rows
                    // 1..n, and column 0's CH is rewritten with the same values on each pass.
                    mRowNo = 0;

                    for (int j = 0; j < xChainages.Count; j++)
                    {
                        // Stays 0 when this definition has no entry at the chainage.
                        double xC = 0;

                        KXRepArea xAreaForByCh = xAreaByName.Find(p => p.mCH == xChainages[j]);

                        if (xAreaForByCh != null)
                        {
                            xC = xAreaForByCh.mArea;
                        }

                        // The first chainage has no earlier span, so its cell gets a dash and only
                        // seeds the previous area.
                        if (xIsFirstRow)
                        {
                            mRowNo++;
                            Row xRow = WS.Rows[mRowNo];
                            xRow[0].Value = Math.Round(xChainages[j], 3);
                            xRow[i + 1].Value = "-";

                            xPreArea = xC;
                            xIsFirstRow = false;
                        }
                        else
                        {
                            mRowNo++;
                            Row xRow = WS.Rows[mRowNo];
                            xRow[0].Value = Math.Round(xChainages[j], 3);

                            // Chainage j−1 is the neighbouring row in the sorted distinct list,
                            // and the factor is the current entry's mMF.
                            double xVol = xAreaForByCh.mMF * (xChainages[j] - xChainages[j - 1]) * (xC + xPreArea) / 2;
                            xRow[i + 1].Value = Math.Round(xVol, 3);

                            xPreArea = xC;
                        }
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
        /// Computes each definition's area at every chainage from KXChainages.GetList(true),
        /// passing the literal 1 and the Tb1 name. An exception returns false with the partial
        /// list.
        /// </summary>
        public static bool CalVolumeAll(List<KXAreaDefn> xLstAreaDefs, out List<KXRepArea> xLst)
        {
            xLst = new List<KXRepArea>();

            try
            {
                if (xLstAreaDefs.Count == 0)
                {
                    // Reassigns only the parameter, so a caller whose list is empty still holds an
                    // empty list.
                    xLstAreaDefs = KXAreaDefns.GetList3();
                }

                List<double> xChainages = KXChainages.GetList(true);

                for (int i = 0; i < xChainages.Count; i++)
                {
                    KXCS.Deserialise(xChainages[i]);

                    for (int j = 0; j < xLstAreaDefs.Count; j++)
                    {
                        double mArea = 0;
                        gKXArea.GetAreaOfItem(xChainages[i], xLstAreaDefs[j].xID, out mArea);

                        xLst.Add(new KXRepArea(xChainages[i], mArea, 1, xLstAreaDefs[j].Tb1));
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
        /// For each ID whose definition is found, ensures a worksheet named after its Tb1 exists,
        /// then passes the ID and that sheet to the Areas overload taking a single ID. IDs that
        /// GetById cannot find are skipped, and the overload's result is ignored. An exception
        /// stops the loop and returns false, with sheets for earlier IDs already filled.
        /// </summary>
        public static bool Areas(List<string> xLstAreaId, IWorkbook xWB, List<int> xTypes, StyleCollection xStyles)
        {
            try
            {
                for (int i = 0; i < xLstAreaId.Count; i++)
                {
                    KXAreaDefn xArea = new KXAreaDefn();

                    if (KXAreaDefns.GetById(xLstAreaId[i], out xArea))
                    {
                        string AreaName = xArea.Tb1;
                        bool b = false;

                        foreach (Worksheet item in xWB.Worksheets)
                        {
                            // b stays true once any sheet name matches; the comparison is exact
                            // and case-sensitive.
                            if (item.Name == AreaName || b == true)
                            {
                                b = true;
                            }
                        }

                        if (!b)
                        {
                            xWB.Worksheets.Add(AreaName);
                        }

                        // First throws if no sheet carries the name, and the catch turns that into
                        // false.
                        Worksheet ws = xWB.Worksheets.Where(p => p.Name == AreaName).First();
                        Areas(xLstAreaId[i], ws, xTypes, xStyles);

                    }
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
