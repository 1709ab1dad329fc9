/*
 * Builds a fixed sample data set at chainages 0 to 100 in steps of 10, registers parts of it with
 * the project and writes matching CSV files. LoadProject runs the three loaders in a set order.
 * LoadParamCH and LoadTypeAssign each fill a typed list for the project store and, separately, a
 * list of CSV text lines holding the same data. LoadOGL only writes text and then reads its own
 * file back through KXLevels. Each loader catches and discards any exception, so a failure in one
 * leaves the others to run and gives the caller no signal.
 */
using System;
using System.Collections.Generic;
using DrareRel;

namespace DaldaDex
{
    public static partial class DemoPrj_HC_014_BD_Comp_Kerb
    {
        /// <summary>
        /// Loads the sample project into the open project: the design levels, the type assignment and the ground levels (OGL).
        /// The ground levels are read back from the OGL.CSV that LoadOGL writes.
        /// </summary>
        public static void LoadProject()
        {
            // Each loader has its own empty catch, so a failure here does not stop the type
            // assignments or ground levels from loading.
            LoadParamCH();
            LoadTypeAssign();
            // The argument becomes the CSV file name, so this writes and then reads OGL.CSV.
            LoadOGL("OGL");
        }

        /// <summary>
        /// Registers two level series, FRL-L and FRL-R, at eleven chainages and writes the same
        /// values as a wide CSV table with one row per chainage.
        /// </summary>
        public static void LoadParamCH()
        {
            try
            {
                // Objects for the project store; each chainage gets one entry per series, so 22
                // entries in all.
                List<KXParamChValue> xParamChValue = new List<KXParamChValue>();
                // Text lines for the CSV copy, kept separate from the objects, so both lists must
                // be edited together.
                List<string> xData = new List<string>();

                // Each call takes the level, the series name and the chainage, the same three
                // numbers the CSV rows carry. Both series start at 612 at chainage 0.
                xParamChValue.Add(new KXParamChValue(612, "FRL-L", 0));
                xParamChValue.Add(new KXParamChValue(612, "FRL-R", 0));

                // Every 10 units of chainage the level rises by 0.1, so at chainage 50 it is 612 +
                // 5 × 0.1 = 612.5.
                xParamChValue.Add(new KXParamChValue(612.1, "FRL-L", 10));
                xParamChValue.Add(new KXParamChValue(612.1, "FRL-R", 10));

                xParamChValue.Add(new KXParamChValue(612.2, "FRL-L", 20));
                xParamChValue.Add(new KXParamChValue(612.2, "FRL-R", 20));

                xParamChValue.Add(new KXParamChValue(612.3, "FRL-L", 30));
                xParamChValue.Add(new KXParamChValue(612.3, "FRL-R", 30));

                xParamChValue.Add(new KXParamChValue(612.4, "FRL-L", 40));
                xParamChValue.Add(new KXParamChValue(612.4, "FRL-R", 40));

                xParamChValue.Add(new KXParamChValue(612.5, "FRL-L", 50));
                xParamChValue.Add(new KXParamChValue(612.5, "FRL-R", 50));

                xParamChValue.Add(new KXParamChValue(612.6, "FRL-L", 60));
                xParamChValue.Add(new KXParamChValue(612.6, "FRL-R", 60));

                xParamChValue.Add(new KXParamChValue(612.7, "FRL-L", 70));
                xParamChValue.Add(new KXParamChValue(612.7, "FRL-R", 70));

                xParamChValue.Add(new KXParamChValue(612.8, "FRL-L", 80));
                xParamChValue.Add(new KXParamChValue(612.8, "FRL-R", 80));

                xParamChValue.Add(new KXParamChValue(612.9, "FRL-L", 90));
                xParamChValue.Add(new KXParamChValue(612.9, "FRL-R", 90));

                // Last pair: chainage 100, level 613, a total rise of 1 over 100 units of
                // chainage.
                xParamChValue.Add(new KXParamChValue(613, "FRL-L", 100));
                xParamChValue.Add(new KXParamChValue(613, "FRL-R", 100));


                // The header names the columns the rows below follow: chainage first, then one
                // column per series.
                xData.Add("CH,FRL-L,FRL-R");

                // Each row repeats the values given to the objects above for that chainage; left
                // and right are equal at every chainage.
                xData.Add("0,612,612");
                xData.Add("10,612.1,612.1");
                xData.Add("20,612.2,612.2");
                xData.Add("30,612.3,612.3");
                xData.Add("40,612.4,612.4");
                xData.Add("50,612.5,612.5");
                xData.Add("60,612.6,612.6");
                xData.Add("70,612.7,612.7");
                xData.Add("80,612.8,612.8");
                xData.Add("90,612.9,612.9");
                xData.Add("100,613,613");



                // The store is updated before the file is written, so if AddRange throws,
                // Sectional Data.csv is not written either.
                KXParamChValues.AddRange(xParamChValue, true);
                // Written after registration, so the file always matches what was just added when
                // both steps succeed.
                KX_DemoPrj_CodeGen.WriteToFileCSV("Sectional Data.csv", xData);
            }
            catch { }
        }

        /// <summary>
        /// Registers three type assignments at each of the eleven chainages and writes a CSV whose
        /// rows list three names per chainage.
        /// </summary>
        public static void LoadTypeAssign()
        {
            try
            {
                // 33 objects in all: three per chainage times eleven chainages.
                List<KXTypeAssign> xTypeAssigns = new List<KXTypeAssign>();
                List<string> xData = new List<string>();

                // At each chainage the first two entries repeat their first number in the second
                // argument (1,1 and 2,2); the chainage is the last argument.
                xTypeAssigns.Add(new KXTypeAssign(1, 1, 0));
                xTypeAssigns.Add(new KXTypeAssign(2, 2, 0));
                // The third entry pairs 3 with 5 rather than 3 with 3, at every chainage.
                xTypeAssigns.Add(new KXTypeAssign(3, 5, 0));

                xTypeAssigns.Add(new KXTypeAssign(1, 1, 10));
                xTypeAssigns.Add(new KXTypeAssign(2, 2, 10));
                xTypeAssigns.Add(new KXTypeAssign(3, 5, 10));

                xTypeAssigns.Add(new KXTypeAssign(1, 1, 20));
                xTypeAssigns.Add(new KXTypeAssign(2, 2, 20));
                xTypeAssigns.Add(new KXTypeAssign(3, 5, 20));

                xTypeAssigns.Add(new KXTypeAssign(1, 1, 30));
                xTypeAssigns.Add(new KXTypeAssign(2, 2, 30));
                xTypeAssigns.Add(new KXTypeAssign(3, 5, 30));

                xTypeAssigns.Add(new KXTypeAssign(1, 1, 40));
                xTypeAssigns.Add(new KXTypeAssign(2, 2, 40));
                xTypeAssigns.Add(new KXTypeAssign(3, 5, 40));

                xTypeAssigns.Add(new KXTypeAssign(1, 1, 50));
                xTypeAssigns.Add(new KXTypeAssign(2, 2, 50));
                xTypeAssigns.Add(new KXTypeAssign(3, 5, 50));

                xTypeAssigns.Add(new KXTypeAssign(1, 1, 60));
                xTypeAssigns.Add(new KXTypeAssign(2, 2, 60));
                xTypeAssigns.Add(new KXTypeAssign(3, 5, 60));

                xTypeAssigns.Add(new KXTypeAssign(1, 1, 70));
                xTypeAssigns.Add(new KXTypeAssign(2, 2, 70));
                xTypeAssigns.Add(new KXTypeAssign(3, 5, 70));

                xTypeAssigns.Add(new KXTypeAssign(1, 1, 80));
                xTypeAssigns.Add(new KXTypeAssign(2, 2, 80));
                xTypeAssigns.Add(new KXTypeAssign(3, 5, 80));

                xTypeAssigns.Add(new KXTypeAssign(1, 1, 90));
                xTypeAssigns.Add(new KXTypeAssign(2, 2, 90));
                xTypeAssigns.Add(new KXTypeAssign(3, 5, 90));

                // Last block, at chainage 100, closing the same 0 to 100 range used by
                // LoadParamCH.
                xTypeAssigns.Add(new KXTypeAssign(1, 1, 100));
                xTypeAssigns.Add(new KXTypeAssign(2, 2, 100));
                xTypeAssigns.Add(new KXTypeAssign(3, 5, 100));

                // These rows have no header line. Each starts with the chainage and is followed by
                // the same three names at every chainage.
                xData.Add("0,New-Fill-R,New-Fill-L,DwgSetUp");
                xData.Add("10,New-Fill-R,New-Fill-L,DwgSetUp");
                xData.Add("20,New-Fill-R,New-Fill-L,DwgSetUp");
                xData.Add("30,New-Fill-R,New-Fill-L,DwgSetUp");
                xData.Add("40,New-Fill-R,New-Fill-L,DwgSetUp");
                xData.Add("50,New-Fill-R,New-Fill-L,DwgSetUp");
                xData.Add("60,New-Fill-R,New-Fill-L,DwgSetUp");
                xData.Add("70,New-Fill-R,New-Fill-L,DwgSetUp");
                xData.Add("80,New-Fill-R,New-Fill-L,DwgSetUp");
                xData.Add("90,New-Fill-R,New-Fill-L,DwgSetUp");
                xData.Add("100,New-Fill-R,New-Fill-L,DwgSetUp");

                // As in LoadParamCH, the store is filled before Type Assign.csv is written, so an
                // exception here also skips the file.
                KXTypeAssigns.AddRange(xTypeAssigns, true);
                KX_DemoPrj_CodeGen.WriteToFileCSV("Type Assign.csv", xData);
            }

            catch { }
        }

        /// <summary>
        /// Writes a grid of ground levels to a CSV named after xLevelName and then loads that file
        /// through KXLevels. A null xLevelName makes the file name ".CSV" under C# string
        /// concatenation.
        /// </summary>
        public static void LoadOGL(string xLevelName)
        {
            try
            {
                // Only text is built here; unlike the other loaders, no objects go straight to a
                // store, and the data reaches the project by reading the file back.
                List<string> xData = new List<string>();
                // Column order for every data row: chainage, offset, level.
                xData.Add("CH,OS,RL");
                xData.Add("CH, OS, RL");
                // The grid covers 11 chainages × 13 offsets from -18 to 18 in steps of 3, giving
                // 143 data rows, ordered by chainage and then by offset.
                xData.Add("0,-18,608.422");
                xData.Add("0,-15,608.48");
                xData.Add("0,-12,608.827");
                xData.Add("0,-9,609.636");
                xData.Add("0,-6,609.906");
                xData.Add("0,-3,609.968");
                // Offset 0 splits each chainage's 13 rows into six points on the negative side and
                // six on the positive side.
                xData.Add("0,0,610.029");
                xData.Add("0,3,609.968");
                xData.Add("0,6,609.853");
                xData.Add("0,9,609.645");
                xData.Add("0,12,609.267");
                xData.Add("0,15,608.747");
                // Offset 18 is the last point of each chainage; the next row starts chainage 10 at
                // offset -18 again.
                xData.Add("0,18,608.573");
                xData.Add("10,-18,608.511");
                xData.Add("10,-15,608.8");
                xData.Add("10,-12,609.359");
                xData.Add("10,-9,609.954");
                xData.Add("10,-6,610.031");
                xData.Add("10,-3,610.112");
                xData.Add("10,0,610.091");
                xData.Add("10,3,610.001");
                xData.Add("10,6,609.78");
                xData.Add("10,9,609.167");
                xData.Add("10,12,608.898");
                xData.Add("10,15,608.801");
                xData.Add("10,18,608.744");
                xData.Add("20,-18,608.892");
                xData.Add("20,-15,608.969");
                xData.Add("20,-12,609.431");
                xData.Add("20,-9,610.092");
                xData.Add("20,-6,610.169");
                xData.Add("20,-3,610.208");
                xData.Add("20,0,610.149");
                xData.Add("20,3,610.041");
                xData.Add("20,6,609.856");
                xData.Add("20,9,609.741");
                xData.Add("20,12,609.2");
                xData.Add("20,15,608.93");
                xData.Add("20,18,608.892");
                xData.Add("30,-18,609.254");
                xData.Add("30,-15,609.121");
                xData.Add("30,-12,609.545");
                xData.Add("30,-9,610.179");
                xData.Add("30,-6,610.314");
                xData.Add("30,-3,610.372");
                xData.Add("30,0,610.203");
                xData.Add("30,3,610.198");
                xData.Add("30,6,609.929");
                xData.Add("30,9,609.852");
                xData.Add("30,12,609.102");
                xData.Add("30,15,608.91");
                xData.Add("30,18,608.871");
                xData.Add("40,-18,609.068");
                xData.Add("40,-15,609.165");
                xData.Add("40,-12,609.762");
                xData.Add("40,-9,610.322");
                xData.Add("40,-6,610.38");
                xData.Add("40,-3,610.501");
                xData.Add("40,0,610.326");
                xData.Add("40,3,610.289");
                xData.Add("40,6,610.13");
                xData.Add("40,9,609.666");
                xData.Add("40,12,609.223");
                xData.Add("40,15,609.049");
                xData.Add("40,18,608.991");
                xData.Add("50,-18,609.219");
                xData.Add("50,-15,609.084");
                xData.Add("50,-12,609.604");
                xData.Add("50,-9,610.45");
                xData.Add("50,-6,610.528");
                xData.Add("50,-3,610.624");
                xData.Add("50,0,610.52");
                xData.Add("50,3,610.349");
                xData.Add("50,6,610.123");
                xData.Add("50,9,610.084");
                xData.Add("50,12,609.488");
                xData.Add("50,15,609.238");
                xData.Add("50,18,609.122");
                xData.Add("60,-18,609.174");
                xData.Add("60,-15,609.386");
                xData.Add("60,-12,610.327");
                xData.Add("60,-9,610.596");
                xData.Add("60,-6,610.66");
                xData.Add("60,-3,610.737");
                xData.Add("60,0,610.701");
                xData.Add("60,3,610.65");
                xData.Add("60,6,610.429");
                xData.Add("60,9,610.294");
                xData.Add("60,12,609.579");
                xData.Add("60,15,609.424");
                xData.Add("60,18,609.232");
                xData.Add("70,-18,609.61");
                xData.Add("70,-15,609.725");
                xData.Add("70,-12,609.918");
                xData.Add("70,-9,610.695");
                xData.Add("70,-6,610.792");
                xData.Add("70,-3,610.849");
                xData.Add("70,0,610.92");
                xData.Add("70,3,610.792");
                xData.Add("70,6,610.572");
                xData.Add("70,9,610.433");
                xData.Add("70,12,610.156");
                xData.Add("70,15,609.571");
                xData.Add("70,18,609.398");
                xData.Add("80,-18,609.552");
                xData.Add("80,-15,609.571");
                xData.Add("80,-12,610.033");
                xData.Add("80,-9,610.807");
                xData.Add("80,-6,610.884");
                xData.Add("80,-3,610.942");
                xData.Add("80,0,611.148");
                xData.Add("80,3,611.076");
                xData.Add("80,6,610.879");
                xData.Add("80,9,610.73");
                xData.Add("80,12,610.518");
                xData.Add("80,15,609.706");
                xData.Add("80,18,609.629");
                xData.Add("90,-18,609.708");
                xData.Add("90,-15,609.785");
                xData.Add("90,-12,610.093");
                xData.Add("90,-9,610.99");
                xData.Add("90,-6,611.028");
                xData.Add("90,-3,611.105");
                xData.Add("90,0,611.333");
                xData.Add("90,3,611.218");
                xData.Add("90,6,610.998");
                xData.Add("90,9,610.585");
                xData.Add("90,12,610.016");
                xData.Add("90,15,609.862");
                xData.Add("90,18,609.65");
                // Final chainage block; its 13 rows end the grid at chainage 100 and offset 18.
                xData.Add("100,-18,609.705");
                xData.Add("100,-15,609.782");
                xData.Add("100,-12,610.283");
                xData.Add("100,-9,611.115");
                xData.Add("100,-6,611.192");
                xData.Add("100,-3,611.211");
                xData.Add("100,0,611.445");
                xData.Add("100,3,611.351");
                xData.Add("100,6,611.027");
                xData.Add("100,9,610.825");
                xData.Add("100,12,610.244");
                xData.Add("100,15,610.032");
                xData.Add("100,18,609.878");
                // The file has to exist before the read on the next line, which loads it back by
                // name.
                KX_DemoPrj_CodeGen.WriteToFileCSV(xLevelName + ".CSV", xData);
                // The path is built from the project folder, the name and ".CSV", so the read
                // finds the data only if WriteToFileCSV puts the file in that folder. Any
                // exception from the write or the read is swallowed.
                KXLevels.ReadFile_V(CQBVar.Path.xProj + "\\" + xLevelName + ".CSV", 102101, true, true, false);
            }
            catch { }
        }

    }
}
