/*
 * Loads a fixed sample road into the open project: design levels, type assignments and ground
 * levels at chainages 0 to 100 in steps of 10. LoadProject runs three loaders in order. The first
 * two each build objects for the shared KXParamChValues or KXTypeAssigns collections, add them,
 * and write the same table as CSV text. The ground levels go another way: they are only written as
 * CSV text, then read back through KXLevels.ReadFile_V. Each loader catches its own exceptions and
 * fails silently.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MiviTro.Geometry;

namespace DaldaDex
{
	/// <summary>
	/// Holds no state. Every value comes from literals, so calling LoadProject twice repeats the
	/// same AddRange and read calls and rewrites the same files.
	/// </summary>
	public static class DemoPrj_HC_003_BD_Comp_FourLane
	{
		/// <summary>
		/// Loads the sample project into the open project: the design levels, the type assignment and the ground levels (OGL).
		/// The ground levels are read back from the OGL.CSV that LoadOGL writes.
		/// </summary>
		public static void LoadProject()
		{
			// Each loader has its own empty catch, so an exception in LoadParamCH does not stop
			// the type assignment or the ground levels from loading.
			LoadParamCH();
			LoadTypeAssign();
			// The argument names both the CSV that LoadOGL writes and the file it reads back. Any
			// other name gives a separate pair of files in the same way.
			LoadOGL("OGL");
		}

		//----------------------------------------------------------------------------------------------------------------
		public static void LoadParamCH()
		{
			// Any exception is discarded and the method returns quietly. AddRange runs before the
			// write, so a throw there leaves Sectional Data.csv unwritten.
			try
			{
				List<KXParamChValue> pcvLst = new List<KXParamChValue>();
				List<string> pcvLstString = new List<string>();

				// Values Sheet
				// CH: "FRL-L"
				pcvLst.Add(new KXParamChValue(612, "FRL-L", 0));
				// Against the CSV rows below, the arguments read as level, column name, chainage.
				// Left and right match at every chainage and rise 0.1 for each 10 of chainage, so
				// the level is 612 + CH × 0.01. For example, CH 50 gives 612.5 and CH 100 gives
				// 613.
				pcvLst.Add(new KXParamChValue(612, "FRL-R", 0));
				pcvLst.Add(new KXParamChValue(612.1, "FRL-L", 10));
				pcvLst.Add(new KXParamChValue(612.1, "FRL-R", 10));
				pcvLst.Add(new KXParamChValue(612.2, "FRL-L", 20));
				pcvLst.Add(new KXParamChValue(612.2, "FRL-R", 20));
				pcvLst.Add(new KXParamChValue(612.3, "FRL-L", 30));
				pcvLst.Add(new KXParamChValue(612.3, "FRL-R", 30));
				pcvLst.Add(new KXParamChValue(612.4, "FRL-L", 40));
				pcvLst.Add(new KXParamChValue(612.4, "FRL-R", 40));
				pcvLst.Add(new KXParamChValue(612.5, "FRL-L", 50));
				pcvLst.Add(new KXParamChValue(612.5, "FRL-R", 50));
				pcvLst.Add(new KXParamChValue(612.6, "FRL-L", 60));
				pcvLst.Add(new KXParamChValue(612.6, "FRL-R", 60));
				pcvLst.Add(new KXParamChValue(612.7, "FRL-L", 70));
				pcvLst.Add(new KXParamChValue(612.7, "FRL-R", 70));
				pcvLst.Add(new KXParamChValue(612.8, "FRL-L", 80));
				pcvLst.Add(new KXParamChValue(612.8, "FRL-R", 80));
				pcvLst.Add(new KXParamChValue(612.9, "FRL-L", 90));
				pcvLst.Add(new KXParamChValue(612.9, "FRL-R", 90));
				pcvLst.Add(new KXParamChValue(613, "FRL-L", 100));
				pcvLst.Add(new KXParamChValue(613, "FRL-R", 100));

				// The text rows give the same table in wide form: a header, then one row per
				// chainage with both columns. Only the objects reach KXParamChValues and only the
				// strings reach the file, so a changed value must be edited in both lists to keep
				// them in step.
				pcvLstString.Add("CH,FRL-L,FRL-R");
				pcvLstString.Add("0,612,612");
				pcvLstString.Add("10,612.1,612.1");
				pcvLstString.Add("20,612.2,612.2");
				pcvLstString.Add("30,612.3,612.3");
				pcvLstString.Add("40,612.4,612.4");
				pcvLstString.Add("50,612.5,612.5");
				pcvLstString.Add("60,612.6,612.6");
				pcvLstString.Add("70,612.7,612.7");
				pcvLstString.Add("80,612.8,612.8");
				pcvLstString.Add("90,612.9,612.9");
				pcvLstString.Add("100,613,613");


				KXParamChValues.AddRange(pcvLst, true);

				// The name has no folder part, so WriteToFileCSV alone decides where the file
				// lands.
				KX_DemoPrj_CodeGen.WriteToFileCSV("Sectional Data.csv", pcvLstString);

			}
			catch
			{
			}
		}
		//---------------------------------------------------------------------------------
		public static void LoadTypeAssign()
		{
			// Same pattern as LoadParamCH: build the objects and the text, add the objects, then
			// write the file. Any exception is swallowed, and a throw in AddRange skips the write.
			try
			{
				List<KXTypeAssign> taLst = new List<KXTypeAssign>();
				List<string> taLstString = new List<string>();

				// Values Sheet
				// CH: TYPE:SLp1:SLp2
				taLst.Add(new KXTypeAssign(1, 1, 0));
				// Each chainage gets three assignments. The first values are 1, 2 and 3, and the
				// second values are 1, 2 and 5. All eleven chainages from 0 to 100 get the same
				// three.
				taLst.Add(new KXTypeAssign(2, 2, 0));
				taLst.Add(new KXTypeAssign(3, 5, 0));
				taLst.Add(new KXTypeAssign(1, 1, 10));
				taLst.Add(new KXTypeAssign(2, 2, 10));
				taLst.Add(new KXTypeAssign(3, 5, 10));
				taLst.Add(new KXTypeAssign(1, 1, 20));
				taLst.Add(new KXTypeAssign(2, 2, 20));
				taLst.Add(new KXTypeAssign(3, 5, 20));
				taLst.Add(new KXTypeAssign(1, 1, 30));
				taLst.Add(new KXTypeAssign(2, 2, 30));
				taLst.Add(new KXTypeAssign(3, 5, 30));
				taLst.Add(new KXTypeAssign(1, 1, 40));
				taLst.Add(new KXTypeAssign(2, 2, 40));
				taLst.Add(new KXTypeAssign(3, 5, 40));
				taLst.Add(new KXTypeAssign(1, 1, 50));
				taLst.Add(new KXTypeAssign(2, 2, 50));
				taLst.Add(new KXTypeAssign(3, 5, 50));
				taLst.Add(new KXTypeAssign(1, 1, 60));
				taLst.Add(new KXTypeAssign(2, 2, 60));
				taLst.Add(new KXTypeAssign(3, 5, 60));
				taLst.Add(new KXTypeAssign(1, 1, 70));
				taLst.Add(new KXTypeAssign(2, 2, 70));
				taLst.Add(new KXTypeAssign(3, 5, 70));
				taLst.Add(new KXTypeAssign(1, 1, 80));
				taLst.Add(new KXTypeAssign(2, 2, 80));
				taLst.Add(new KXTypeAssign(3, 5, 80));
				taLst.Add(new KXTypeAssign(1, 1, 90));
				taLst.Add(new KXTypeAssign(2, 2, 90));
				taLst.Add(new KXTypeAssign(3, 5, 90));
				taLst.Add(new KXTypeAssign(1, 1, 100));
				taLst.Add(new KXTypeAssign(2, 2, 100));
				taLst.Add(new KXTypeAssign(3, 5, 100));

				// Unlike the sectional data, no header row is written. Each row holds the
				// chainage, then three names, matching the three assignments per chainage in
				// taLst. As with the levels, rows and objects must be edited together.
				taLstString.Add("0,New-Fill-4Lane-R,New-Fill-4Lane-L,DwgSetUp");
				taLstString.Add("10,New-Fill-4Lane-R,New-Fill-4Lane-L,DwgSetUp");
				taLstString.Add("20,New-Fill-4Lane-R,New-Fill-4Lane-L,DwgSetUp");
				taLstString.Add("30,New-Fill-4Lane-R,New-Fill-4Lane-L,DwgSetUp");
				taLstString.Add("40,New-Fill-4Lane-R,New-Fill-4Lane-L,DwgSetUp");
				taLstString.Add("50,New-Fill-4Lane-R,New-Fill-4Lane-L,DwgSetUp");
				taLstString.Add("60,New-Fill-4Lane-R,New-Fill-4Lane-L,DwgSetUp");
				taLstString.Add("70,New-Fill-4Lane-R,New-Fill-4Lane-L,DwgSetUp");
				taLstString.Add("80,New-Fill-4Lane-R,New-Fill-4Lane-L,DwgSetUp");
				taLstString.Add("90,New-Fill-4Lane-R,New-Fill-4Lane-L,DwgSetUp");
				taLstString.Add("100,New-Fill-4Lane-R,New-Fill-4Lane-L,DwgSetUp");


				KXTypeAssigns.AddRange(taLst, true);

				KX_DemoPrj_CodeGen.WriteToFileCSV("Type Assign.csv", taLstString);
			}
			catch
			{
			}
		}

		//---------------------------------------------------------------------------------
		public static void LoadOGL(string xLevelName)
		{
			// Any exception is swallowed. If the write throws, the read-back is skipped and no
			// ground levels load.
			try
			{
				//RL
				List<string> xGRndOG = new List<string>();
				xGRndOG.Add("CH,OS,RL");
				xGRndOG.Add("CH, OS, RL");
				// The rows cover chainages 0 to 100 in steps of 10, each with 13 offsets from -18
				// to 18 in steps of 3, so there are 143 data rows after the two header lines. At
				// CH 0 and offset 0 the ground is 610.029, against a design level of 612: a
				// difference of 1.971. At CH 100 it is 613 − 611.445 = 1.555.
				xGRndOG.Add("0,-18,608.422");
				xGRndOG.Add("0,-15,608.48");
				xGRndOG.Add("0,-12,608.827");
				xGRndOG.Add("0,-9,609.636");
				xGRndOG.Add("0,-6,609.906");
				xGRndOG.Add("0,-3,609.968");
				xGRndOG.Add("0,0,610.029");
				xGRndOG.Add("0,3,609.968");
				xGRndOG.Add("0,6,609.853");
				xGRndOG.Add("0,9,609.645");
				xGRndOG.Add("0,12,609.267");
				xGRndOG.Add("0,15,608.747");
				xGRndOG.Add("0,18,608.573");
				xGRndOG.Add("10,-18,608.511");
				xGRndOG.Add("10,-15,608.8");
				xGRndOG.Add("10,-12,609.359");
				xGRndOG.Add("10,-9,609.954");
				xGRndOG.Add("10,-6,610.031");
				xGRndOG.Add("10,-3,610.112");
				xGRndOG.Add("10,0,610.091");
				xGRndOG.Add("10,3,610.001");
				xGRndOG.Add("10,6,609.78");
				xGRndOG.Add("10,9,609.167");
				xGRndOG.Add("10,12,608.898");
				xGRndOG.Add("10,15,608.801");
				xGRndOG.Add("10,18,608.744");
				xGRndOG.Add("20,-18,608.892");
				xGRndOG.Add("20,-15,608.969");
				xGRndOG.Add("20,-12,609.431");
				xGRndOG.Add("20,-9,610.092");
				xGRndOG.Add("20,-6,610.169");
				xGRndOG.Add("20,-3,610.208");
				xGRndOG.Add("20,0,610.149");
				xGRndOG.Add("20,3,610.041");
				xGRndOG.Add("20,6,609.856");
				xGRndOG.Add("20,9,609.741");
				xGRndOG.Add("20,12,609.2");
				xGRndOG.Add("20,15,608.93");
				xGRndOG.Add("20,18,608.892");
				xGRndOG.Add("30,-18,609.254");
				xGRndOG.Add("30,-15,609.121");
				xGRndOG.Add("30,-12,609.545");
				xGRndOG.Add("30,-9,610.179");
				xGRndOG.Add("30,-6,610.314");
				xGRndOG.Add("30,-3,610.372");
				xGRndOG.Add("30,0,610.203");
				xGRndOG.Add("30,3,610.198");
				xGRndOG.Add("30,6,609.929");
				xGRndOG.Add("30,9,609.852");
				xGRndOG.Add("30,12,609.102");
				xGRndOG.Add("30,15,608.91");
				xGRndOG.Add("30,18,608.871");
				xGRndOG.Add("40,-18,609.068");
				xGRndOG.Add("40,-15,609.165");
				xGRndOG.Add("40,-12,609.762");
				xGRndOG.Add("40,-9,610.322");
				xGRndOG.Add("40,-6,610.38");
				xGRndOG.Add("40,-3,610.501");
				xGRndOG.Add("40,0,610.326");
				xGRndOG.Add("40,3,610.289");
				xGRndOG.Add("40,6,610.13");
				xGRndOG.Add("40,9,609.666");
				xGRndOG.Add("40,12,609.223");
				xGRndOG.Add("40,15,609.049");
				xGRndOG.Add("40,18,608.991");
				xGRndOG.Add("50,-18,609.219");
				xGRndOG.Add("50,-15,609.084");
				xGRndOG.Add("50,-12,609.604");
				xGRndOG.Add("50,-9,610.45");
				xGRndOG.Add("50,-6,610.528");
				xGRndOG.Add("50,-3,610.624");
				xGRndOG.Add("50,0,610.52");
				xGRndOG.Add("50,3,610.349");
				xGRndOG.Add("50,6,610.123");
				xGRndOG.Add("50,9,610.084");
				xGRndOG.Add("50,12,609.488");
				xGRndOG.Add("50,15,609.238");
				xGRndOG.Add("50,18,609.122");
				xGRndOG.Add("60,-18,609.174");
				xGRndOG.Add("60,-15,609.386");
				xGRndOG.Add("60,-12,610.327");
				xGRndOG.Add("60,-9,610.596");
				xGRndOG.Add("60,-6,610.66");
				xGRndOG.Add("60,-3,610.737");
				xGRndOG.Add("60,0,610.701");
				xGRndOG.Add("60,3,610.65");
				xGRndOG.Add("60,6,610.429");
				xGRndOG.Add("60,9,610.294");
				xGRndOG.Add("60,12,609.579");
				xGRndOG.Add("60,15,609.424");
				xGRndOG.Add("60,18,609.232");
				xGRndOG.Add("70,-18,609.61");
				xGRndOG.Add("70,-15,609.725");
				xGRndOG.Add("70,-12,609.918");
				xGRndOG.Add("70,-9,610.695");
				xGRndOG.Add("70,-6,610.792");
				xGRndOG.Add("70,-3,610.849");
				xGRndOG.Add("70,0,610.92");
				xGRndOG.Add("70,3,610.792");
				xGRndOG.Add("70,6,610.572");
				xGRndOG.Add("70,9,610.433");
				xGRndOG.Add("70,12,610.156");
				xGRndOG.Add("70,15,609.571");
				xGRndOG.Add("70,18,609.398");
				xGRndOG.Add("80,-18,609.552");
				xGRndOG.Add("80,-15,609.571");
				xGRndOG.Add("80,-12,610.033");
				xGRndOG.Add("80,-9,610.807");
				xGRndOG.Add("80,-6,610.884");
				xGRndOG.Add("80,-3,610.942");
				xGRndOG.Add("80,0,611.148");
				xGRndOG.Add("80,3,611.076");
				xGRndOG.Add("80,6,610.879");
				xGRndOG.Add("80,9,610.73");
				xGRndOG.Add("80,12,610.518");
				xGRndOG.Add("80,15,609.706");
				xGRndOG.Add("80,18,609.629");
				xGRndOG.Add("90,-18,609.708");
				xGRndOG.Add("90,-15,609.785");
				xGRndOG.Add("90,-12,610.093");
				xGRndOG.Add("90,-9,610.99");
				xGRndOG.Add("90,-6,611.028");
				xGRndOG.Add("90,-3,611.105");
				xGRndOG.Add("90,0,611.333");
				xGRndOG.Add("90,3,611.218");
				xGRndOG.Add("90,6,610.998");
				xGRndOG.Add("90,9,610.585");
				xGRndOG.Add("90,12,610.016");
				xGRndOG.Add("90,15,609.862");
				xGRndOG.Add("90,18,609.65");
				xGRndOG.Add("100,-18,609.705");
				xGRndOG.Add("100,-15,609.782");
				xGRndOG.Add("100,-12,610.283");
				xGRndOG.Add("100,-9,611.115");
				xGRndOG.Add("100,-6,611.192");
				xGRndOG.Add("100,-3,611.211");
				xGRndOG.Add("100,0,611.445");
				xGRndOG.Add("100,3,611.351");
				xGRndOG.Add("100,6,611.027");
				xGRndOG.Add("100,9,610.825");
				xGRndOG.Add("100,12,610.244");
				xGRndOG.Add("100,15,610.032");
				xGRndOG.Add("100,18,609.878");
				// This file uses an upper-case .CSV extension, unlike the other two. The read that
				// follows builds its path from DrareRel.CQBVar.Path.xProj, so it finds this file
				// only when WriteToFileCSV has written into that project folder. The numeric code
				// and the three flags are passed to ReadFile_V as they stand.
				KX_DemoPrj_CodeGen.WriteToFileCSV(xLevelName + ".CSV", xGRndOG);
				// Read This OGL
				KXLevels.ReadFile_V(DrareRel.CQBVar.Path.xProj + "\\" + xLevelName + ".CSV", 102101, true, true, false);
			}
			catch
			{
			}
		}
	}
}
