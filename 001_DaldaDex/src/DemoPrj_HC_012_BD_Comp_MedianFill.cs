/*
 * Seeds a demo project with a straight design profile, type assignments for each chainage and a
 * grid of ground levels. Each loader builds its data twice, as typed records and as matching CSV
 * text lines. LoadParamCH and LoadTypeAssign add their records straight to the KXParamChValues and
 * KXTypeAssigns collections and then write their CSV. LoadOGL keeps no typed records: it writes
 * its CSV and then reads that file back through KXLevels.ReadFile_V. Each loader wraps its work in
 * a try with an empty catch, so an exception ends that loader quietly and LoadProject goes on to
 * the next call.
 */
using DaldaDex;
using DrareRel;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using static DrareRel.CQBVar;


namespace DaldaDex
{
    public static class DemoPrj_HC_012_BD_Comp_MedianFill
    {
        /// <summary>
        /// Loads the sample project into the open project: the design levels, the type assignment and the ground levels (OGL).
        /// The ground levels are read back from the OGL.CSV that LoadOGL writes.
        /// </summary>
        public static void LoadProject()
        {
            LoadParamCH();
            LoadTypeAssign();
            LoadOGL("OGL");
        }

        /// <summary>
        /// Loads design levels for the strings FRL-L and FRL-R at chainages 0 to 100 in steps of
        /// 10, rising 0.1 per step, a grade of 1 in 100. Both strings get the same level at each
        /// chainage, for example 612.500 at chainage 50.
        /// </summary>
        public static void LoadParamCH()
        {
            try
            {
                // newRecords feeds the in-memory collection and records feeds the CSV file;
                // nothing derives one from the other, so any edit must be made in both lists to
                // keep them matching.
                List<KXParamChValue> newRecords = new List<KXParamChValue>();
                List<string> records = new List<string>();

                // Each record passes the level first, then the string name, then the chainage; the
                // CSV rows below hold the same values with the chainage first.
                newRecords.Add(new KXParamChValue(612.000, "FRL-L", 0));
                newRecords.Add(new KXParamChValue(612.000, "FRL-R", 0));

                newRecords.Add(new KXParamChValue(612.100, "FRL-L", 10));
                newRecords.Add(new KXParamChValue(612.100, "FRL-R", 10));

                newRecords.Add(new KXParamChValue(612.200, "FRL-L", 20));
                newRecords.Add(new KXParamChValue(612.200, "FRL-R", 20));

                newRecords.Add(new KXParamChValue(612.300, "FRL-L", 30));
                newRecords.Add(new KXParamChValue(612.300, "FRL-R", 30));

                newRecords.Add(new KXParamChValue(612.400, "FRL-L", 40));
                newRecords.Add(new KXParamChValue(612.400, "FRL-R", 40));

                newRecords.Add(new KXParamChValue(612.500, "FRL-L", 50));
                newRecords.Add(new KXParamChValue(612.500, "FRL-R", 50));

                newRecords.Add(new KXParamChValue(612.600, "FRL-L", 60));
                newRecords.Add(new KXParamChValue(612.600, "FRL-R", 60));

                newRecords.Add(new KXParamChValue(612.700, "FRL-L", 70));
                newRecords.Add(new KXParamChValue(612.700, "FRL-R", 70));

                newRecords.Add(new KXParamChValue(612.800, "FRL-L", 80));
                newRecords.Add(new KXParamChValue(612.800, "FRL-R", 80));

                newRecords.Add(new KXParamChValue(612.900, "FRL-L", 90));
                newRecords.Add(new KXParamChValue(612.900, "FRL-R", 90));

                newRecords.Add(new KXParamChValue(613.000, "FRL-L", 100));
                newRecords.Add(new KXParamChValue(613.000, "FRL-R", 100));

                // The header sets the columns as chainage and then one level per string, so a row
                // such as "50,612.5,612.5" holds both strings at one chainage; the levels are
                // written without trailing zeros, so 612.000 appears as 612 and 613.000 as 613.
                records.Add("CH,FRL-L,FRL-R");
                records.Add("0,612,612");
                records.Add("10,612.1,612.1");
                records.Add("20,612.2,612.2");
                records.Add("30,612.3,612.3");
                records.Add("40,612.4,612.4");
                records.Add("50,612.5,612.5");
                records.Add("60,612.6,612.6");
                records.Add("70,612.7,612.7");
                records.Add("80,612.8,612.8");
                records.Add("90,612.9,612.9");
                records.Add("100,613,613");

                // The records are added before the CSV is written, so if the write throws, they
                // stay in KXParamChValues and the empty catch hides the failure.
                KXParamChValues.AddRange(newRecords, true);

                KX_DemoPrj_CodeGen.WriteToFileCSV("Sectional Data.csv", records);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Adds three assignments at each chainage from 0 to 100 in steps of 10, 33 records in all,
        /// and writes one CSV row per chainage naming New-Fill-R, New-Fill-L and DwgSetUp.
        /// </summary>
        public static void LoadTypeAssign()
        {
            try
            {
                List<KXTypeAssign> newRecords = new List<KXTypeAssign>();
                List<string> records = new List<string>();

                // The first two arguments pair 1 with 1, 2 with 2 and 3 with 5 at every chainage;
                // only the third argument, the chainage, changes from group to group.
                newRecords.Add(new KXTypeAssign(1, 1, 000));
                newRecords.Add(new KXTypeAssign(2, 2, 000));
                newRecords.Add(new KXTypeAssign(3, 5, 000));

                // C# has no octal literals, so 010 is ten and 090 is ninety; the leading zeros
                // only line up the columns, and the chainages match the CSV rows 0 to 100.
                newRecords.Add(new KXTypeAssign(1, 1, 010));
                newRecords.Add(new KXTypeAssign(2, 2, 010));
                newRecords.Add(new KXTypeAssign(3, 5, 010));

                newRecords.Add(new KXTypeAssign(1, 1, 020));
                newRecords.Add(new KXTypeAssign(2, 2, 020));
                newRecords.Add(new KXTypeAssign(3, 5, 020));

                newRecords.Add(new KXTypeAssign(1, 1, 030));
                newRecords.Add(new KXTypeAssign(2, 2, 030));
                newRecords.Add(new KXTypeAssign(3, 5, 030));

                newRecords.Add(new KXTypeAssign(1, 1, 040));
                newRecords.Add(new KXTypeAssign(2, 2, 040));
                newRecords.Add(new KXTypeAssign(3, 5, 040));

                newRecords.Add(new KXTypeAssign(1, 1, 050));
                newRecords.Add(new KXTypeAssign(2, 2, 050));
                newRecords.Add(new KXTypeAssign(3, 5, 050));

                newRecords.Add(new KXTypeAssign(1, 1, 060));
                newRecords.Add(new KXTypeAssign(2, 2, 060));
                newRecords.Add(new KXTypeAssign(3, 5, 060));

                newRecords.Add(new KXTypeAssign(1, 1, 070));
                newRecords.Add(new KXTypeAssign(2, 2, 070));
                newRecords.Add(new KXTypeAssign(3, 5, 070));

                newRecords.Add(new KXTypeAssign(1, 1, 080));
                newRecords.Add(new KXTypeAssign(2, 2, 080));
                newRecords.Add(new KXTypeAssign(3, 5, 080));

                newRecords.Add(new KXTypeAssign(1, 1, 090));
                newRecords.Add(new KXTypeAssign(2, 2, 090));
                newRecords.Add(new KXTypeAssign(3, 5, 090));

                newRecords.Add(new KXTypeAssign(1, 1, 100));
                newRecords.Add(new KXTypeAssign(2, 2, 100));
                newRecords.Add(new KXTypeAssign(3, 5, 100));

                // These rows have no header line, and each row lists a chainage followed by three
                // names that are the same for all eleven chainages.
                records.Add("0,New-Fill-R,New-Fill-L,DwgSetUp");
                records.Add("10,New-Fill-R,New-Fill-L,DwgSetUp");
                records.Add("20,New-Fill-R,New-Fill-L,DwgSetUp");
                records.Add("30,New-Fill-R,New-Fill-L,DwgSetUp");
                records.Add("40,New-Fill-R,New-Fill-L,DwgSetUp");
                records.Add("50,New-Fill-R,New-Fill-L,DwgSetUp");
                records.Add("60,New-Fill-R,New-Fill-L,DwgSetUp");
                records.Add("70,New-Fill-R,New-Fill-L,DwgSetUp");
                records.Add("80,New-Fill-R,New-Fill-L,DwgSetUp");
                records.Add("90,New-Fill-R,New-Fill-L,DwgSetUp");
                records.Add("100,New-Fill-R,New-Fill-L,DwgSetUp");

                // As with the design levels, the records are added before the file is written, so
                // a failed write leaves them in KXTypeAssigns.
                KXTypeAssigns.AddRange(newRecords, true);

                KX_DemoPrj_CodeGen.WriteToFileCSV("Type Assign.csv", records);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds ground levels as rows of chainage, offset and level, writes them to xLevelName
        /// plus ".CSV", and then loads that same file into KXLevels.
        /// </summary>
        public static void LoadOGL(string xLevelName)
        {
            try
            {
                List<string> records = new List<string>();

                records.Add("CH,OS,RL");
                records.Add("CH, OS, RL");
                // Each chainage from 0 to 100 has 13 points at offsets from -18 to 18 in steps of
                // 3, giving 143 data rows. At chainage 0 and offset 0 the level is 610.029, which
                // is 1.971 below the 612.000 loaded for both strings at that chainage.
                records.Add("0,-18,608.422");
                records.Add("0,-15,608.48");
                records.Add("0,-12,608.827");
                records.Add("0,-9,609.636");
                records.Add("0,-6,609.906");
                records.Add("0,-3,609.968");
                records.Add("0,0,610.029");
                records.Add("0,3,609.968");
                records.Add("0,6,609.853");
                records.Add("0,9,609.645");
                records.Add("0,12,609.267");
                records.Add("0,15,608.747");
                records.Add("0,18,608.573");
                records.Add("10,-18,608.511");
                records.Add("10,-15,608.8");
                records.Add("10,-12,609.359");
                records.Add("10,-9,609.954");
                records.Add("10,-6,610.031");
                records.Add("10,-3,610.112");
                records.Add("10,0,610.091");
                records.Add("10,3,610.001");
                records.Add("10,6,609.78");
                records.Add("10,9,609.167");
                records.Add("10,12,608.898");
                records.Add("10,15,608.801");
                records.Add("10,18,608.744");
                records.Add("20,-18,608.892");
                records.Add("20,-15,608.969");
                records.Add("20,-12,609.431");
                records.Add("20,-9,610.092");
                records.Add("20,-6,610.169");
                records.Add("20,-3,610.208");
                records.Add("20,0,610.149");
                records.Add("20,3,610.041");
                records.Add("20,6,609.856");
                records.Add("20,9,609.741");
                records.Add("20,12,609.2");
                records.Add("20,15,608.93");
                records.Add("20,18,608.892");
                records.Add("30,-18,609.254");
                records.Add("30,-15,609.121");
                records.Add("30,-12,609.545");
                records.Add("30,-9,610.179");
                records.Add("30,-6,610.314");
                records.Add("30,-3,610.372");
                records.Add("30,0,610.203");
                records.Add("30,3,610.198");
                records.Add("30,6,609.929");
                records.Add("30,9,609.852");
                records.Add("30,12,609.102");
                records.Add("30,15,608.91");
                records.Add("30,18,608.871");
                records.Add("40,-18,609.068");
                records.Add("40,-15,609.165");
                records.Add("40,-12,609.762");
                records.Add("40,-9,610.322");
                records.Add("40,-6,610.38");
                records.Add("40,-3,610.501");
                records.Add("40,0,610.326");
                records.Add("40,3,610.289");
                records.Add("40,6,610.13");
                records.Add("40,9,609.666");
                records.Add("40,12,609.223");
                records.Add("40,15,609.049");
                records.Add("40,18,608.991");
                records.Add("50,-18,609.219");
                records.Add("50,-15,609.084");
                records.Add("50,-12,609.604");
                records.Add("50,-9,610.45");
                records.Add("50,-6,610.528");
                records.Add("50,-3,610.624");
                records.Add("50,0,610.52");
                records.Add("50,3,610.349");
                records.Add("50,6,610.123");
                records.Add("50,9,610.084");
                records.Add("50,12,609.488");
                records.Add("50,15,609.238");
                records.Add("50,18,609.122");
                records.Add("60,-18,609.174");
                records.Add("60,-15,609.386");
                records.Add("60,-12,610.327");
                records.Add("60,-9,610.596");
                records.Add("60,-6,610.66");
                records.Add("60,-3,610.737");
                records.Add("60,0,610.701");
                records.Add("60,3,610.65");
                records.Add("60,6,610.429");
                records.Add("60,9,610.294");
                records.Add("60,12,609.579");
                records.Add("60,15,609.424");
                records.Add("60,18,609.232");
                records.Add("70,-18,609.61");
                records.Add("70,-15,609.725");
                records.Add("70,-12,609.918");
                records.Add("70,-9,610.695");
                records.Add("70,-6,610.792");
                records.Add("70,-3,610.849");
                records.Add("70,0,610.92");
                records.Add("70,3,610.792");
                records.Add("70,6,610.572");
                records.Add("70,9,610.433");
                records.Add("70,12,610.156");
                records.Add("70,15,609.571");
                records.Add("70,18,609.398");
                records.Add("80,-18,609.552");
                records.Add("80,-15,609.571");
                records.Add("80,-12,610.033");
                records.Add("80,-9,610.807");
                records.Add("80,-6,610.884");
                records.Add("80,-3,610.942");
                records.Add("80,0,611.148");
                records.Add("80,3,611.076");
                records.Add("80,6,610.879");
                records.Add("80,9,610.73");
                records.Add("80,12,610.518");
                records.Add("80,15,609.706");
                records.Add("80,18,609.629");
                records.Add("90,-18,609.708");
                records.Add("90,-15,609.785");
                records.Add("90,-12,610.093");
                records.Add("90,-9,610.99");
                records.Add("90,-6,611.028");
                records.Add("90,-3,611.105");
                records.Add("90,0,611.333");
                records.Add("90,3,611.218");
                records.Add("90,6,610.998");
                records.Add("90,9,610.585");
                records.Add("90,12,610.016");
                records.Add("90,15,609.862");
                records.Add("90,18,609.65");
                records.Add("100,-18,609.705");
                records.Add("100,-15,609.782");
                records.Add("100,-12,610.283");
                records.Add("100,-9,611.115");
                records.Add("100,-6,611.192");
                records.Add("100,-3,611.211");
                // At chainage 100 the offset 0 level is 611.445, which is 1.555 below the 613.000
                // design level. The ground rises 1.416 from chainage 0 while the design rises 1.0,
                // so the gap shrinks by 0.416.
                records.Add("100,0,611.445");
                records.Add("100,3,611.351");
                records.Add("100,6,611.027");
                records.Add("100,9,610.825");
                records.Add("100,12,610.244");
                records.Add("100,15,610.032");
                records.Add("100,18,609.878");

                // The write is given only the file name, for example "OGL.CSV" when called from
                // LoadProject. The read on the next line uses Path.xProj joined to that name by a
                // backslash, so it finds this file only if the writer stores it under Path.xProj.
                KX_DemoPrj_CodeGen.WriteToFileCSV(xLevelName + ".CSV", records);
                // ReadFile_V runs only after the write returns; if the write throws, the read is
                // skipped and the empty catch leaves KXLevels untouched.
                KXLevels.ReadFile_V(Path.xProj + "\\" + xLevelName + ".CSV", 102101, true, true, false);
            }
            catch
            {
            }
        }
    }
}
