/*
 * Builds a fixed grid of ground level points for a sample project and loads it as a level set.
 * LoadProject passes the name "OGL" to LoadOGL, which puts the rows in a list of CSV text, writes
 * them to a file named after the level, and then reads that file back through KXLevels.ReadFile_V
 * from the project folder held in CQBVar.Path.xProj. The write and the read only meet if
 * WriteToFileCSV places the file in that same folder. Any exception in either step is caught and
 * dropped, so a failed load leaves no sign to the caller.
 */
using DrareRel;
using DaldaDex;
using System.Collections.Generic;

namespace DaldaDex
{
    public static partial class DemoPrj_HC_032_BD_Comp_OverlappingEmbankment
    {
        /// <summary>
        /// Loads the sample project into the open project: the ground levels (OGL).
        /// The ground levels are read back from the OGL.CSV that LoadOGL writes.
        /// </summary>
        public static void LoadProject()
        {
            // The literal serves twice: LoadOGL uses it as the file's base name, giving OGL.CSV,
            // and as the name of the file that is read back.
            LoadOGL("OGL");
        }

        public static void LoadOGL(string xLevelName)
        {
            // The empty catch below covers both the file write and the read, so a bad path or a
            // read error ends the load silently instead of stopping LoadProject.
            try
            {
                // The text is built in memory first so that one WriteToFileCSV call can write the
                // whole file before any reading starts.
                List<string> xContentCSV = new List<string>();
                // Two header rows come before the data. The second spells the same columns with
                // spaces after the commas, and both are written as they stand.
                xContentCSV.Add("CH,OS,RL");
                xContentCSV.Add("CH, OS, RL");
                // Data rows hold three comma-separated numbers in CH, OS, RL order. There are 11
                // CH values (0 to 100 in steps of 10), and each has 20 OS values (-21 to 36 in
                // steps of 3), which makes 220 rows in all. Rows are grouped by CH and sorted by
                // OS within each group.
                xContentCSV.Add("0,-21,608.364");
                xContentCSV.Add("0,-18,608.422");
                xContentCSV.Add("0,-15,608.48");
                xContentCSV.Add("0,-12,608.827");
                xContentCSV.Add("0,-9,609.636");
                xContentCSV.Add("0,-6,609.906");
                xContentCSV.Add("0,-3,609.968");
                xContentCSV.Add("0,0,610.029");
                xContentCSV.Add("0,3,609.968");
                xContentCSV.Add("0,6,609.853");
                xContentCSV.Add("0,9,609.645");
                xContentCSV.Add("0,12,609.267");
                xContentCSV.Add("0,15,608.747");
                xContentCSV.Add("0,18,608.573");
                xContentCSV.Add("0,21,608.399");
                // From OS 21 outward at CH 0, RL stays at 608.399 for the last six points, so the
                // outer edge of this section is level.
                xContentCSV.Add("0,24,608.399");
                xContentCSV.Add("0,27,608.399");
                xContentCSV.Add("0,30,608.399");
                xContentCSV.Add("0,33,608.399");
                xContentCSV.Add("0,36,608.399");
                // Each new CH block starts again at OS -21. Within each block RL rises toward a
                // peak near OS 0 or -3 and falls away on both sides. At CH 10, for example, RL
                // climbs from 608.222 at OS -21 to 610.112 at OS -3.
                xContentCSV.Add("10,-21,608.222");
                xContentCSV.Add("10,-18,608.511");
                xContentCSV.Add("10,-15,608.8");
                xContentCSV.Add("10,-12,609.359");
                xContentCSV.Add("10,-9,609.954");
                xContentCSV.Add("10,-6,610.031");
                xContentCSV.Add("10,-3,610.112");
                xContentCSV.Add("10,0,610.091");
                xContentCSV.Add("10,3,610.001");
                xContentCSV.Add("10,6,609.78");
                xContentCSV.Add("10,9,609.167");
                xContentCSV.Add("10,12,608.898");
                xContentCSV.Add("10,15,608.801");
                xContentCSV.Add("10,18,608.744");
                xContentCSV.Add("10,21,608.687");
                xContentCSV.Add("10,24,608.687");
                xContentCSV.Add("10,27,608.687");
                xContentCSV.Add("10,30,608.687");
                xContentCSV.Add("10,33,608.687");
                xContentCSV.Add("10,36,608.687");
                xContentCSV.Add("20,-21,608.815");
                xContentCSV.Add("20,-18,608.892");
                xContentCSV.Add("20,-15,608.969");
                xContentCSV.Add("20,-12,609.431");
                xContentCSV.Add("20,-9,610.092");
                xContentCSV.Add("20,-6,610.169");
                xContentCSV.Add("20,-3,610.208");
                xContentCSV.Add("20,0,610.149");
                xContentCSV.Add("20,3,610.041");
                xContentCSV.Add("20,6,609.856");
                xContentCSV.Add("20,9,609.741");
                xContentCSV.Add("20,12,609.2");
                xContentCSV.Add("20,15,608.93");
                xContentCSV.Add("20,18,608.892");
                xContentCSV.Add("20,21,608.854");
                xContentCSV.Add("20,24,608.854");
                xContentCSV.Add("20,27,608.854");
                xContentCSV.Add("20,30,608.854");
                xContentCSV.Add("20,33,608.854");
                xContentCSV.Add("20,36,608.854");
                xContentCSV.Add("30,-21,609.387");
                xContentCSV.Add("30,-18,609.254");
                xContentCSV.Add("30,-15,609.121");
                xContentCSV.Add("30,-12,609.545");
                xContentCSV.Add("30,-9,610.179");
                xContentCSV.Add("30,-6,610.314");
                xContentCSV.Add("30,-3,610.372");
                xContentCSV.Add("30,0,610.203");
                xContentCSV.Add("30,3,610.198");
                xContentCSV.Add("30,6,609.929");
                xContentCSV.Add("30,9,609.852");
                xContentCSV.Add("30,12,609.102");
                xContentCSV.Add("30,15,608.91");
                xContentCSV.Add("30,18,608.871");
                xContentCSV.Add("30,21,608.832");
                xContentCSV.Add("30,24,608.832");
                xContentCSV.Add("30,27,608.832");
                xContentCSV.Add("30,30,608.832");
                xContentCSV.Add("30,33,608.832");
                xContentCSV.Add("30,36,608.832");
                // At CH 40 the outer tail first drops by 0.058 per step (608.933, 608.875,
                // 608.817, 608.759) and then stays flat at 608.759 for OS 30 to 36.
                xContentCSV.Add("40,-21,608.971");
                xContentCSV.Add("40,-18,609.068");
                xContentCSV.Add("40,-15,609.165");
                xContentCSV.Add("40,-12,609.762");
                xContentCSV.Add("40,-9,610.322");
                xContentCSV.Add("40,-6,610.38");
                xContentCSV.Add("40,-3,610.501");
                xContentCSV.Add("40,0,610.326");
                xContentCSV.Add("40,3,610.289");
                xContentCSV.Add("40,6,610.13");
                xContentCSV.Add("40,9,609.666");
                xContentCSV.Add("40,12,609.223");
                xContentCSV.Add("40,15,609.049");
                xContentCSV.Add("40,18,608.991");
                xContentCSV.Add("40,21,608.933");
                xContentCSV.Add("40,24,608.875");
                xContentCSV.Add("40,27,608.817");
                xContentCSV.Add("40,30,608.759");
                xContentCSV.Add("40,33,608.759");
                xContentCSV.Add("40,36,608.759");
                // At CH 50 the three inner left points fall by 0.135 per step (609.354, 609.219,
                // 609.084) before RL rises toward the peak of 610.624 at OS -3.
                xContentCSV.Add("50,-21,609.354");
                xContentCSV.Add("50,-18,609.219");
                xContentCSV.Add("50,-15,609.084");
                xContentCSV.Add("50,-12,609.604");
                xContentCSV.Add("50,-9,610.45");
                xContentCSV.Add("50,-6,610.528");
                xContentCSV.Add("50,-3,610.624");
                xContentCSV.Add("50,0,610.52");
                xContentCSV.Add("50,3,610.349");
                xContentCSV.Add("50,6,610.123");
                xContentCSV.Add("50,9,610.084");
                xContentCSV.Add("50,12,609.488");
                xContentCSV.Add("50,15,609.238");
                xContentCSV.Add("50,18,609.122");
                xContentCSV.Add("50,21,609.006");
                xContentCSV.Add("50,24,608.89");
                xContentCSV.Add("50,27,608.774");
                xContentCSV.Add("50,30,608.658");
                xContentCSV.Add("50,33,608.658");
                xContentCSV.Add("50,36,608.658");
                xContentCSV.Add("60,-21,608.962");
                xContentCSV.Add("60,-18,609.174");
                xContentCSV.Add("60,-15,609.386");
                xContentCSV.Add("60,-12,610.327");
                xContentCSV.Add("60,-9,610.596");
                xContentCSV.Add("60,-6,610.66");
                xContentCSV.Add("60,-3,610.737");
                xContentCSV.Add("60,0,610.701");
                xContentCSV.Add("60,3,610.65");
                xContentCSV.Add("60,6,610.429");
                xContentCSV.Add("60,9,610.294");
                xContentCSV.Add("60,12,609.579");
                xContentCSV.Add("60,15,609.424");
                xContentCSV.Add("60,18,609.232");
                // At CH 60 the tail from OS 21 to 36 falls evenly by 0.192 per step, from 609.04
                // down to 608.08, with no flat stretch at the end.
                xContentCSV.Add("60,21,609.04");
                xContentCSV.Add("60,24,608.848");
                xContentCSV.Add("60,27,608.656");
                xContentCSV.Add("60,30,608.464");
                xContentCSV.Add("60,33,608.272");
                xContentCSV.Add("60,36,608.08");
                xContentCSV.Add("70,-21,609.495");
                xContentCSV.Add("70,-18,609.61");
                xContentCSV.Add("70,-15,609.725");
                xContentCSV.Add("70,-12,609.918");
                xContentCSV.Add("70,-9,610.695");
                xContentCSV.Add("70,-6,610.792");
                xContentCSV.Add("70,-3,610.849");
                xContentCSV.Add("70,0,610.92");
                xContentCSV.Add("70,3,610.792");
                xContentCSV.Add("70,6,610.572");
                xContentCSV.Add("70,9,610.433");
                xContentCSV.Add("70,12,610.156");
                xContentCSV.Add("70,15,609.571");
                xContentCSV.Add("70,18,609.398");
                xContentCSV.Add("70,21,609.225");
                xContentCSV.Add("70,24,609.052");
                xContentCSV.Add("70,27,608.879");
                xContentCSV.Add("70,30,608.706");
                xContentCSV.Add("70,33,608.533");
                xContentCSV.Add("70,36,608.36");
                // At CH 80 the peak moves to OS 0 at 611.148. The outer tail falls by 0.077 per
                // step, from 609.552 at OS 21 to 609.167 at OS 36.
                xContentCSV.Add("80,-21,609.533");
                xContentCSV.Add("80,-18,609.552");
                xContentCSV.Add("80,-15,609.571");
                xContentCSV.Add("80,-12,610.033");
                xContentCSV.Add("80,-9,610.807");
                xContentCSV.Add("80,-6,610.884");
                xContentCSV.Add("80,-3,610.942");
                xContentCSV.Add("80,0,611.148");
                xContentCSV.Add("80,3,611.076");
                xContentCSV.Add("80,6,610.879");
                xContentCSV.Add("80,9,610.73");
                xContentCSV.Add("80,12,610.518");
                xContentCSV.Add("80,15,609.706");
                xContentCSV.Add("80,18,609.629");
                xContentCSV.Add("80,21,609.552");
                xContentCSV.Add("80,24,609.475");
                xContentCSV.Add("80,27,609.398");
                xContentCSV.Add("80,30,609.321");
                xContentCSV.Add("80,33,609.244");
                xContentCSV.Add("80,36,609.167");
                xContentCSV.Add("90,-21,609.631");
                xContentCSV.Add("90,-18,609.708");
                xContentCSV.Add("90,-15,609.785");
                xContentCSV.Add("90,-12,610.093");
                xContentCSV.Add("90,-9,610.99");
                xContentCSV.Add("90,-6,611.028");
                xContentCSV.Add("90,-3,611.105");
                xContentCSV.Add("90,0,611.333");
                xContentCSV.Add("90,3,611.218");
                xContentCSV.Add("90,6,610.998");
                xContentCSV.Add("90,9,610.585");
                xContentCSV.Add("90,12,610.016");
                xContentCSV.Add("90,15,609.862");
                xContentCSV.Add("90,18,609.65");
                xContentCSV.Add("90,21,609.438");
                xContentCSV.Add("90,24,609.438");
                xContentCSV.Add("90,27,609.438");
                xContentCSV.Add("90,30,609.438");
                xContentCSV.Add("90,33,609.438");
                xContentCSV.Add("90,36,609.438");
                // The last CH block reaches the highest RL in the set, 611.445 at OS 0. Its tail
                // from OS 21 outward is flat at 609.724.
                xContentCSV.Add("100,-21,609.628");
                xContentCSV.Add("100,-18,609.705");
                xContentCSV.Add("100,-15,609.782");
                xContentCSV.Add("100,-12,610.283");
                xContentCSV.Add("100,-9,611.115");
                xContentCSV.Add("100,-6,611.192");
                xContentCSV.Add("100,-3,611.211");
                xContentCSV.Add("100,0,611.445");
                xContentCSV.Add("100,3,611.351");
                xContentCSV.Add("100,6,611.027");
                xContentCSV.Add("100,9,610.825");
                xContentCSV.Add("100,12,610.244");
                xContentCSV.Add("100,15,610.032");
                xContentCSV.Add("100,18,609.878");
                xContentCSV.Add("100,21,609.724");
                xContentCSV.Add("100,24,609.724");
                xContentCSV.Add("100,27,609.724");
                xContentCSV.Add("100,30,609.724");
                xContentCSV.Add("100,33,609.724");
                xContentCSV.Add("100,36,609.724");
                // Only the file name is passed here, with no folder. Where the file lands depends
                // on WriteToFileCSV, and the next line expects it in the project folder.
                KX_DemoPrj_CodeGen.WriteToFileCSV(xLevelName + ".CSV", xContentCSV);
                // The read path is built from the project folder, a backslash and the same file
                // name used for the write. The numeric code and the three flags are passed to
                // ReadFile_V unchanged. Its return value is not used, so a read that fails without
                // throwing goes unnoticed here.
                KXLevels.ReadFile_V(CQBVar.Path.xProj + "\\" + xLevelName + ".CSV", 102101, true, true, false);
            }
            catch
            {
            }
        }
    }
}
