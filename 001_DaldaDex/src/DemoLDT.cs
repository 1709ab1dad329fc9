/*
 * Supplies fixed sample datasets as lists of comma-separated text rows, each headed by a
 * column-name row, and hands them to WriteToFileCSV or WriteToFileDXF along with the caller's path
 * and a label string. Each xCreate method chooses which datasets to pass, and several methods pass
 * exactly the same ones. The class keeps no fields, so every call builds its lists again from
 * literals and no call depends on an earlier one. Within a method the writer calls run in the
 * order written, and each dataset gets its own label there.
 */
using System.Collections.Generic;

namespace DaldaDex
{
    /// <summary>
    /// Load points (x,y,z,code)
    /// </summary>

    public static partial class DemoLDT
    {


        /// <summary>
        /// Passes the initial point set under the label "Demo Pts Ini"; xCreateDrawPts,
        /// xCreateEditPts, xCreateContours and xCreateContoursDwgDtls make this same single call,
        /// so they give the same result for a given path.
        /// </summary>
        public static void xCreateReadFile(string xPath)
        {
            // 01. Load points (x,y,z,code)
            WriteToFileCSV(xPath, "Demo Pts Ini", LoadPtsIni());
        }


        /// <summary>
        /// Same body as xCreateReadFile: one call with the initial points and the "Demo Pts Ini"
        /// label.
        /// </summary>
        public static void xCreateDrawPts(string xPath)
        {
            // 02. Load points (x,y,z,code)
            WriteToFileCSV(xPath, "Demo Pts Ini", LoadPtsIni());
        }

        /// <summary>
        /// Same body as xCreateReadFile; a change to LoadPtsIni reaches all five methods that call
        /// it alone.
        /// </summary>
        public static void xCreateEditPts(string xPath)
        {
            // 03. Load points (x,y,z,code)
            WriteToFileCSV(xPath, "Demo Pts Ini", LoadPtsIni());
        }

        /// <summary>
        /// Makes two writer calls on the same xPath: first LoadString under "Demo String", then the
        /// initial points. The labels differ, so the two datasets can be told apart by label.
        /// </summary>
        public static void xCreatePtsFrmString(string xPath)
        {
            // 04. Load string
            WriteToFileCSV(xPath, "Demo String", LoadString());

            // 04. Load points (x,y,z,code)
            WriteToFileCSV(xPath, "Demo Pts Ini", LoadPtsIni());
        }

        /// <summary>
        /// Same single call as xCreateReadFile, with the same label and list.
        /// </summary>
        public static void xCreateContours(string xPath)
        {
            // 05. Load points (x,y,z,code)
            WriteToFileCSV(xPath, "Demo Pts Ini", LoadPtsIni());
        }

        /// <summary>
        /// Same single call as xCreateReadFile, with the same label and list.
        /// </summary>
        public static void xCreateContoursDwgDtls(string xPath)
        {
            // 06. load ldt point (x,y,z,code)
            WriteToFileCSV(xPath, "Demo Pts Ini", LoadPtsIni());
        }

        /// <summary>
        /// Pairs the initial points with the LoadTraingles rows under "Demo TIN", with the points
        /// passed first. Any relation between triangle rows and point rows rests on LoadPtsIni
        /// keeping its current row order, since the point rows carry no separate index column.
        /// </summary>
        public static void xCreateTIN(string xPath)
        {
            // 07. load point (x,y,z,code)
            WriteToFileCSV(xPath, "Demo Pts Ini", LoadPtsIni());

            // 07. load triangles
            WriteToFileCSV(xPath, "Demo TIN", LoadTraingles());
        }

        /// <summary>
        /// Passes three datasets in order: the initial points, the final points and LoadBoundray
        /// under "Demo Boundary". Every final Z (at most 94.981) is below every initial Z (at least
        /// 98.030), so any pair of matching locations differs by at least 98.030 - 94.981 = 3.049
        /// in height.
        /// </summary>
        public static void xCreateVolByGrid(string xPath)
        {
            // 08. an initial points
            WriteToFileCSV(xPath, "Demo Pts Ini", LoadPtsIni());

            // 08. an final points
            WriteToFileCSV(xPath, "Demo Pts Fin", LoadPtsFin());

            // 08. an region that calcute volume
            WriteToFileCSV(xPath, "Demo Boundary", LoadBoundray());
        }

        /// <summary>
        /// Same three calls, in the same order and with the same labels, as xCreateVolByGrid.
        /// </summary>
        public static void xCreateVolByCS(string xPath)
        {
            // 09. an initial points
            WriteToFileCSV(xPath, "Demo Pts Ini", LoadPtsIni());

            // 09. an final points
            WriteToFileCSV(xPath, "Demo Pts Fin", LoadPtsFin());

            // 09. an region that calcute volume
            WriteToFileCSV(xPath, "Demo Boundary", LoadBoundray());
        }

        /// <summary>
        /// Same three calls as xCreateVolByGrid and xCreateVolByCS, so a change to any of the three
        /// loaders affects all three methods alike.
        /// </summary>
        public static void xCreateVolByTIN(string xPath)
        {
            // 10. an initial points
            WriteToFileCSV(xPath, "Demo Pts Ini", LoadPtsIni());

            // 10. an final points
            WriteToFileCSV(xPath, "Demo Pts Fin", LoadPtsFin());

            // 10. an region that calcute volume
            WriteToFileCSV(xPath, "Demo Boundary", LoadBoundray());
        }

        /// <summary>
        /// Passes only LoadPtsAppGridXY under "Demo PtsAppGridXY"; it does not use the initial or
        /// final sets.
        /// </summary>
        public static void xCreateAppGridXY(string xPath)
        {
            // 11. Load the points to create application grid
            WriteToFileCSV(xPath, "Demo PtsAppGridXY", LoadPtsAppGridXY());
        }

        /// <summary>
        /// Makes three writer calls on one path, each with its own label: the alignment grid
        /// points, the HIP rows, then the alignment grid HIP rows.
        /// </summary>
        public static void xCreateAppGridAln(string xPath)
        {
            // 12. load the point ALN to create approximate grid
            WriteToFileCSV(xPath, "Demo PtsAppGridAln", LoadPtsAppGridAln());
            // LoadHIP is also passed by xCreateReadFrmFileAlnHIP and xCreateReadFrmFileAlnVIP,
            // always under the label "Demo HIP".
            WriteToFileCSV(xPath, "Demo HIP", LoadHIP());
            // LoadAlnAppGridHIP goes here under "Demo ALN App Grid", and in xCreateEditHIPOnDwg
            // under "Demo AlnAppGid-HIP", so the same rows carry two different labels.
            WriteToFileCSV(xPath, "Demo ALN App Grid", LoadAlnAppGridHIP());
        }

        public static void xCreateReadFrmDwgPts(string xPath)
        {
            
            // Takes its rows from DemoDXF.LoadPtsIni, not from LoadPtsIni in this class, and
            // passes them to WriteToFileDXF instead of WriteToFileCSV.
            WriteToFileDXF(xPath, "Demo Pts", DemoDXF.LoadPtsIni());
        }

        public static void xCreateReadFrmDwgTxt(string xPath)
        {
            // Passes DemoDXF.LoadPtsWithTxt under "Demo PtsWithText" through the DXF writer.
            WriteToFileDXF(xPath, "Demo PtsWithText", DemoDXF.LoadPtsWithTxt());
        }

        public static void xCreateReadFrmDwgStr(string xPath)
        {
            // Passes DemoDXF.LoadString under "Demo String", the same label that
            // xCreatePtsFrmString gives to this class's LoadString on the CSV writer.
            WriteToFileDXF(xPath, "Demo String", DemoDXF.LoadString());
        }

        public static void xCreateReadFrmDwgAln(string xPath)
        {
            // Same call as xCreateReadFrmDwgStr, with the same label and the same
            // DemoDXF.LoadString list.
            WriteToFileDXF(xPath, "Demo String", DemoDXF.LoadString());
        }

        public static void xCreateReadFrmDwgBlk(string xPath)
        {
            // Passes DemoDXF.LoadPtsWithBlk under "Demo PtsWithBlk" through the DXF writer.
            WriteToFileDXF(xPath, "Demo PtsWithBlk", DemoDXF.LoadPtsWithBlk());
        }

        public static void xCreateReadFrmDwgAlnHIP(string xPath)
        {
            // Uses the label "Demo Pts Ini", the label the CSV methods use, but the list comes
            // from DemoDXF.LoadPtsIni.
            WriteToFileDXF(xPath, "Demo Pts Ini", DemoDXF.LoadPtsIni());
            // Runs second, after the points, and passes the DemoDXF HIP list under "Demo HIP".
            WriteToFileDXF(xPath, "Demo HIP", DemoDXF.LoadDwHIP());
        }

        public static void xCreateReadFrmFileAlnHIP(string xPath)
        {
            // Uses LoadPtsDemo under "Demo Pts" rather than the initial point set, then the HIP
            // rows.
            WriteToFileCSV(xPath, "Demo Pts", LoadPtsDemo());
            WriteToFileCSV(xPath, "Demo HIP", LoadHIP());
        }

        public static void xCreateReadFrmFileAlnVIP(string xPath)
        {
            // Makes the same two calls as xCreateReadFrmFileAlnHIP, in the same order.
            WriteToFileCSV(xPath, "Demo Pts", LoadPtsDemo());
            WriteToFileCSV(xPath, "Demo HIP", LoadHIP());
            // Adds a third dataset, LoadAlnVIP under "Demo VIP", after the points and the HIP
            // rows.
            WriteToFileCSV(xPath, "Demo VIP", LoadAlnVIP());
        }

        public static void xCreateEditHIPOnDwg(string xPath)
        {
            // Passes only the alignment grid HIP rows, here labelled "Demo AlnAppGid-HIP".
            WriteToFileCSV(xPath, "Demo AlnAppGid-HIP", LoadAlnAppGridHIP());
        }

        public static void xCreatHIPCurvRTL(string xPath)
        {
            // Passes only LoadAlnXYRTL under "Demo AlnXYRTL".
            WriteToFileCSV(xPath, "Demo AlnXYRTL", LoadAlnXYRTL());
        }

        /// <summary>
        /// Initial demo points (x,y,z,code)
        /// </summary>
        public static List<string> LoadPtsIni()
        {
            // Builds a new list on every call, so callers may change the returned list without
            // affecting later calls. The result is one header row plus 164 data rows.
            List<string> mResult = new List<string>();

            // If any Add throws, the catch returns a new empty list, not the part already built.
            // Callers then get zero rows with no header at all, and should check for an empty list
            // before reading row 0 as column names.
            try
            {

                // The header has four columns, so every data row below has four comma-separated
                // fields. A reader can split each row on commas and expect four parts.
                mResult.Add("X,Y,Z,Code");

                // X values run from 12.198 to 106.448 in non-decreasing order, with ties such as
                // 12.198 here and on the next row. Y values span about 11.658 to 105.289, and Z
                // values span 98.030 to 100.000. Every number has exactly three decimals, and the
                // Code field is "-" for an ordinary point.
                mResult.Add("12.198,21.998,98.030,-");
                mResult.Add("12.198,90.880,98.843,-");
                mResult.Add("12.549,75.417,98.341,-");
                mResult.Add("12.900,104.938,98.160,-");
                mResult.Add("15.339,42.941,98.088,-");
                mResult.Add("17.587,18.080,99.479,-");
                mResult.Add("17.587,86.962,98.555,-");
                // This is the first of nine rows whose Code is "Pole". All nine have Y between
                // 71.140 and 74.491, so they form a band across the whole X range at roughly Y 71
                // to 75.
                mResult.Add("17.938,71.499,98.444,Pole");
                mResult.Add("18.289,101.020,99.459,-");
                mResult.Add("18.407,36.519,99.926,-");
                mResult.Add("18.686,31.214,98.061,-");
                mResult.Add("19.517,46.119,98.652,-");
                mResult.Add("20.639,51.596,99.265,-");
                mResult.Add("20.655,11.658,99.929,-");
                mResult.Add("20.655,80.540,98.793,-");
                mResult.Add("21.006,65.077,99.396,-");
                mResult.Add("21.357,94.598,99.272,-");
                mResult.Add("21.754,24.792,99.540,-");
                mResult.Add("21.765,21.259,99.235,-");
                mResult.Add("21.765,90.141,98.412,-");
                mResult.Add("22.116,74.678,99.644,-");
                mResult.Add("22.467,104.199,99.017,-");
                mResult.Add("22.864,34.393,99.089,-");
                mResult.Add("23.149,89.289,99.378,-");
                mResult.Add("23.707,45.174,99.765,-");
                mResult.Add("24.816,54.775,98.253,-");
                mResult.Add("26.217,82.867,98.938,-");
                mResult.Add("26.496,77.562,99.472,-");
                mResult.Add("27.327,92.468,98.058,-");
                mResult.Add("28.449,97.944,99.611,-");
                mResult.Add("28.463,24.790,99.886,-");
                mResult.Add("29.565,71.140,99.063,Pole");
                mResult.Add("30.674,80.741,98.958,-");
                mResult.Add("31.238,51.038,99.323,-");
                mResult.Add("31.517,91.523,98.720,-");
                mResult.Add("32.627,101.123,99.124,-");
                mResult.Add("33.615,77.525,99.558,-");
                mResult.Add("33.852,20.872,98.403,-");
                mResult.Add("34.306,44.616,99.612,-");
                mResult.Add("34.585,39.311,98.612,-");
                mResult.Add("35.416,54.216,98.825,-");
                mResult.Add("36.538,59.693,98.778,-");
                mResult.Add("36.920,14.450,98.558,-");
                mResult.Add("37.654,32.889,98.122,-");
                mResult.Add("38.030,24.051,99.064,-");
                mResult.Add("38.763,42.490,99.662,-");
                mResult.Add("39.004,73.607,98.905,Pole");
                mResult.Add("39.606,53.271,99.073,-");
                mResult.Add("39.606,90.127,98.453,-");
                mResult.Add("40.716,62.872,98.228,-");
                mResult.Add("42.072,67.186,98.417,-");
                mResult.Add("42.674,83.705,99.450,-");
                mResult.Add("42.953,78.400,99.987,-");
                mResult.Add("43.182,76.786,98.115,-");
                mResult.Add("43.784,93.305,99.462,-");
                mResult.Add("44.627,48.245,99.710,-");
                mResult.Add("44.906,98.782,99.024,-");
                mResult.Add("45.508,24.790,98.176,-");
                mResult.Add("46.022,71.978,99.199,Pole");
                mResult.Add("47.131,81.579,99.982,-");
                mResult.Add("47.695,41.824,99.149,-");
                mResult.Add("47.974,36.519,98.964,-");
                mResult.Add("47.974,92.360,98.810,-");
                mResult.Add("48.805,51.424,98.550,-");
                mResult.Add("49.084,101.961,99.612,-");
                mResult.Add("49.414,100.720,99.097,-");
                mResult.Add("49.927,56.901,98.178,-");
                mResult.Add("50.897,20.872,99.690,-");
                mResult.Add("51.042,30.097,99.322,-");
                mResult.Add("52.152,39.698,98.922,-");
                mResult.Add("52.995,50.479,99.597,-");
                mResult.Add("53.965,14.450,98.377,-");
                mResult.Add("54.104,60.080,98.650,-");
                mResult.Add("54.111,79.237,98.949,-");
                mResult.Add("54.803,96.802,99.447,-");
                mResult.Add("55.074,24.051,99.161,-");
                mResult.Add("57.179,72.816,98.432,Pole");
                mResult.Add("57.458,67.511,98.550,-");
                mResult.Add("57.737,43.220,99.526,-");
                mResult.Add("57.871,90.381,98.609,-");
                mResult.Add("58.288,82.416,98.159,-");
                mResult.Add("58.981,99.981,99.568,-");
                mResult.Add("59.245,105.289,99.165,-");
                mResult.Add("59.410,87.893,99.552,-");
                mResult.Add("60.526,61.089,99.819,-");
                mResult.Add("60.805,36.798,98.814,-");
                mResult.Add("61.084,31.493,99.171,-");
                mResult.Add("61.636,70.690,98.656,-");
                mResult.Add("61.915,46.399,99.782,-");
                mResult.Add("62.479,81.471,98.301,-");
                mResult.Add("63.037,51.875,98.110,-");
                mResult.Add("63.588,91.072,99.251,-");
                mResult.Add("64.152,25.071,99.613,-");
                mResult.Add("64.634,101.371,99.705,-");
                mResult.Add("65.262,34.672,98.511,-");
                mResult.Add("66.105,45.453,99.653,-");
                mResult.Add("66.942,64.998,99.142,-");
                mResult.Add("67.214,55.054,99.799,-");
                mResult.Add("67.702,94.949,99.226,-");
                mResult.Add("68.811,104.550,98.883,-");
                mResult.Add("70.010,58.576,99.256,-");
                mResult.Add("70.289,53.271,99.408,-");
                mResult.Add("71.119,68.177,99.231,-");
                mResult.Add("71.194,29.836,99.550,-");
                mResult.Add("72.241,73.653,99.228,Pole");
                mResult.Add("72.241,92.360,99.906,-");
                mResult.Add("73.357,46.849,99.222,-");
                mResult.Add("74.467,56.450,99.729,-");
                mResult.Add("75.310,67.232,99.000,-");
                mResult.Add("75.310,85.938,98.809,-");
                mResult.Add("75.589,80.633,98.965,-");
                mResult.Add("76.419,76.832,99.925,-");
                mResult.Add("76.419,95.539,98.216,-");
                mResult.Add("76.583,25.918,98.046,-");
                mResult.Add("77.262,53.271,99.097,-");
                mResult.Add("77.541,101.016,98.621,-");
                mResult.Add("78.657,74.212,99.385,Pole");
                mResult.Add("79.652,19.496,99.667,-");
                mResult.Add("79.766,83.812,99.398,-");
                mResult.Add("80.331,46.849,98.095,-");
                mResult.Add("80.609,94.594,98.252,-");
                mResult.Add("80.609,41.545,99.475,-");
                mResult.Add("80.761,29.097,99.785,-");
                mResult.Add("81.440,56.450,98.234,-");
                mResult.Add("81.719,104.195,99.003,-");
                mResult.Add("82.562,61.927,99.618,-");
                mResult.Add("83.678,35.123,98.297,-");
                mResult.Add("84.787,44.723,98.975,-");
                mResult.Add("85.072,92.081,99.881,-");
                mResult.Add("85.630,55.505,99.450,-");
                mResult.Add("86.740,65.106,99.528,-");
                mResult.Add("88.141,85.659,99.735,-");
                mResult.Add("88.420,80.354,99.379,-");
                mResult.Add("89.067,31.205,98.438,-");
                mResult.Add("89.250,95.260,99.243,-");
                mResult.Add("90.372,100.736,99.651,-");
                mResult.Add("91.488,73.933,99.116,Pole");
                mResult.Add("92.135,24.783,98.932,-");
                mResult.Add("92.597,83.533,98.281,-");
                mResult.Add("93.162,54.946,99.668,-");
                mResult.Add("93.244,34.384,99.495,-");
                mResult.Add("93.440,94.315,98.050,-");
                mResult.Add("94.550,103.915,98.285,-");
                mResult.Add("96.230,48.525,98.295,-");
                mResult.Add("96.230,92.639,98.877,-");
                mResult.Add("96.509,43.220,98.899,-");
                mResult.Add("96.881,23.829,98.299,-");
                mResult.Add("97.339,58.125,99.150,-");
                mResult.Add("98.461,63.602,99.181,-");
                mResult.Add("99.298,86.218,99.183,-");
                // This row holds the highest Z in the set, exactly 100.000. It is the upper end of
                // the 98.030 to 100.000 range.
                mResult.Add("99.577,36.798,100.000,-");
                mResult.Add("99.577,80.913,98.165,-");
                mResult.Add("100.408,95.818,99.441,-");
                mResult.Add("100.686,46.399,99.058,-");
                mResult.Add("101.530,57.180,99.788,-");
                mResult.Add("101.530,101.295,99.248,-");
                mResult.Add("102.270,19.911,98.756,-");
                mResult.Add("102.639,66.781,99.340,-");
                mResult.Add("102.645,74.491,99.621,Pole");
                mResult.Add("103.755,84.092,98.190,-");
                mResult.Add("104.598,94.873,98.684,-");
                mResult.Add("105.339,13.489,98.150,-");
                mResult.Add("105.707,104.474,99.748,-");
                // This is the last data row, which also has the largest X (106.448). Keeping the
                // rows in ascending X order keeps row positions stable for any dataset that refers
                // to points by position.
                mResult.Add("106.448,23.090,99.477,-");
            }
            catch
            {
                // This return skips the header too, so an empty result cannot be told apart from a
                // dataset that has no rows.
                return new List<string>();
            }

            // Only reached after every row has been added, so a non-empty result always holds the
            // header plus all 164 rows.
            return mResult;
        }

        /// <summary>
        /// Final demo points (x,y,z)
        /// </summary>
        public static List<string> LoadPtsFin()
        {
            // Holds one header row plus 164 data rows, the same count as LoadPtsIni. The rows are
            // not in X order, so row i here and row i there are not the same location.
            List<string> mResult = new List<string>();

            // Behaves like the catch in LoadPtsIni: if any Add fails, the caller gets an empty
            // list with no header.
            try
            {
                
                // The header has only three columns and no Code. A reader that expects four
                // fields, as in LoadPtsIni, must accept three here.
                mResult.Add("X,Y,Z");

                // X spans 11.244 to 107.541 and Y spans 10.405 to 106.425, which covers about the
                // same area as the initial points. Z stays between 93.006 and 94.981, so every
                // point lies below every initial point.
                mResult.Add("80.342,102.817,93.841");
                mResult.Add("78.204,101.678,94.097");
                mResult.Add("80.801,55.811,93.584");
                // Numbers here drop trailing zeros, as in 75.91 and 93.54 on this and the next
                // rows. Parsing must accept a varying number of decimals, not exactly three.
                mResult.Add("80.355,75.91,94.739");
                mResult.Add("74.917,79.962,93.849");
                mResult.Add("80.582,84.628,94.157");
                mResult.Add("76.178,76.591,93.54");
                mResult.Add("78.293,54.302,94.56");
                mResult.Add("76.233,95.352,94.133");
                mResult.Add("80.881,94.866,93.762");
                mResult.Add("81.046,41.981,94.625");
                mResult.Add("81.224,29.56,94.376");
                // 94.981 is the highest Z among the final points. Set against the lowest initial Z
                // of 98.030, it gives the smallest possible gap between the two surfaces, 3.049.
                mResult.Add("77.208,26.543,94.981");
                mResult.Add("79.791,19.636,93.325");
                mResult.Add("79.673,46.192,93.008");
                mResult.Add("68.944,51.927,93.293");
                mResult.Add("66.426,54.266,93.644");
                mResult.Add("68.8,57.366,93.801");
                mResult.Add("50.066,57.04,93.381");
                mResult.Add("76.413,58.396,93.565");
                mResult.Add("37.818,51.483,94.387");
                mResult.Add("34.524,53.325,93.56");
                mResult.Add("26.772,56.731,93.771");
                mResult.Add("15.227,42.829,93.457");
                mResult.Add("13.025,22.826,94.192");
                // 10.405 is the smallest Y among the final points. It lies below the initial
                // minimum of 11.658, so this set reaches slightly past the initial points' extent.
                mResult.Add("19.402,10.405,93.15");
                mResult.Add("49.139,43.268,94.733");
                mResult.Add("47.982,36.526,94.951");
                mResult.Add("46.585,25.867,94.094");
                mResult.Add("47.161,49.781,93.653");
                mResult.Add("45.388,49.006,93.724");
                mResult.Add("39.543,34.778,93.686");
                mResult.Add("19.051,31.579,94.111");
                mResult.Add("24.594,36.123,94.593");
                mResult.Add("29.384,25.71,94.955");
                mResult.Add("15.823,16.316,94.958");
                mResult.Add("22.189,21.684,94.085");
                mResult.Add("20.095,23.133,94.86");
                mResult.Add("33.162,20.182,93.596");
                mResult.Add("39.741,25.762,93.272");
                mResult.Add("37.909,15.439,94.238");
                mResult.Add("32.406,52.206,93.64");
                mResult.Add("22.3,43.767,93.262");
                mResult.Add("20.211,46.814,93.904");
                mResult.Add("20.226,38.338,93.149");
                mResult.Add("21.044,52.001,94.485");
                mResult.Add("39.885,43.612,93.6");
                mResult.Add("32.619,42.929,94.111");
                mResult.Add("36.182,40.908,93.536");
                mResult.Add("71.074,29.715,93.813");
                mResult.Add("66.039,35.449,94.699");
                mResult.Add("49.329,28.383,94.315");
                mResult.Add("59.305,29.714,94.786");
                mResult.Add("63.547,24.466,94.327");
                mResult.Add("51.232,21.207,94.059");
                mResult.Add("56.94,25.917,94.963");
                mResult.Add("55.039,15.524,93.997");
                // 93.006 is the lowest Z among the final points. Set against the highest initial Z
                // of 100.000, it gives the largest possible gap, 6.994.
                mResult.Add("62.756,51.594,93.006");
                mResult.Add("59.09,35.083,94.612");
                mResult.Add("63.269,47.753,94.699");
                mResult.Add("58.925,44.408,94.33");
                mResult.Add("50.285,37.83,94.07");
                mResult.Add("51.463,48.947,94.337");
                mResult.Add("73.452,46.944,93.506");
                mResult.Add("65.679,45.027,93.418");
                mResult.Add("11.244,103.282,94.634");
                mResult.Add("11.365,74.232,93.568");
                mResult.Add("11.718,90.4,93.012");
                mResult.Add("66.147,102.884,94.187");
                mResult.Add("70.265,106.004,94.889");
                mResult.Add("47.821,100.698,93.824");
                mResult.Add("49.238,100.544,94.473");
                mResult.Add("57.033,98.034,93.554");
                mResult.Add("33.676,102.173,93.207");
                mResult.Add("17.062,99.792,93.346");
                mResult.Add("24.151,105.882,93.631");
                mResult.Add("47.275,91.661,94.313");
                mResult.Add("47.449,81.896,94.325");
                mResult.Add("44.487,70.443,93.039");
                mResult.Add("43.165,97.041,94.499");
                mResult.Add("44.145,93.667,94.576");
                mResult.Add("44.473,79.919,93.008");
                mResult.Add("41.616,75.221,93.712");
                mResult.Add("35.502,79.413,94.373");
                mResult.Add("18.936,78.821,94.925");
                mResult.Add("27.526,78.592,93.461");
                mResult.Add("28.995,79.062,94.869");
                mResult.Add("28.131,69.706,94.95");
                mResult.Add("21.052,65.123,94.892");
                mResult.Add("23.524,76.086,93.61");
                mResult.Add("18.993,72.554,94.789");
                mResult.Add("43.812,68.926,93.35");
                mResult.Add("36.559,59.715,93.39");
                mResult.Add("39.148,61.304,94.148");
                mResult.Add("37.923,72.526,93.171");
                mResult.Add("32.658,92.664,94.385");
                mResult.Add("26.364,91.505,94.241");
                mResult.Add("27.084,96.579,93.853");
                mResult.Add("24.571,90.711,93.602");
                mResult.Add("21.928,90.304,94.754");
                mResult.Add("16.898,86.273,94.003");
                mResult.Add("25.549,82.199,94.462");
                mResult.Add("22.9,96.14,93.576");
                mResult.Add("37.63,88.15,94.775");
                mResult.Add("40.748,81.778,93.477");
                mResult.Add("52.825,77.951,93.862");
                mResult.Add("62.839,81.832,94.256");
                mResult.Add("62.233,62.795,93.949");
                mResult.Add("61.975,71.029,94.88");
                mResult.Add("57.44,67.493,93.557");
                mResult.Add("53.71,59.685,93.532");
                mResult.Add("56.266,71.903,94.477");
                mResult.Add("69.233,66.29,93.578");
                mResult.Add("66.197,64.253,93.114");
                mResult.Add("77.11,69.032,93.679");
                mResult.Add("73.491,74.903,94.662");
                mResult.Add("62.042,89.526,94.042");
                mResult.Add("60.365,88.847,93.355");
                mResult.Add("58.075,90.585,93.861");
                mResult.Add("57.635,81.763,93.707");
                mResult.Add("52.927,94.927,94.92");
                mResult.Add("70.73,90.849,93.166");
                mResult.Add("76.83,87.459,93.182");
                mResult.Add("69.416,96.664,93.824");
                // 106.425 is the largest Y among the final points, just past the initial maximum
                // of 105.289.
                mResult.Add("60.381,106.425,93.799");
                mResult.Add("96.02,56.806,94.756");
                mResult.Add("101.95,57.6,94.733");
                mResult.Add("85.675,55.549,93.652");
                mResult.Add("92.414,54.199,93.383");
                mResult.Add("87.718,29.857,94.066");
                mResult.Add("82.754,34.199,94.339");
                mResult.Add("92.318,33.457,94.108");
                mResult.Add("95.24,22.187,94.468");
                mResult.Add("93.288,25.936,94.909");
                mResult.Add("101.444,19.084,94.035");
                mResult.Add("105.032,21.674,94.178");
                mResult.Add("104.076,12.227,93.27");
                mResult.Add("97.361,44.072,94.625");
                mResult.Add("96.641,48.936,93.927");
                mResult.Add("85.015,44.951,94.304");
                mResult.Add("101.874,47.587,93.097");
                mResult.Add("100.716,37.937,93.865");
                mResult.Add("100.91,100.675,94.966");
                // 107.541 is the largest X among the final points. It also exceeds the initial
                // maximum of 106.448, so the final set reaches past the initial points at both
                // ends.
                mResult.Add("107.541,106.308,93.518");
                mResult.Add("90.617,100.981,94.337");
                mResult.Add("94.244,103.609,93.615");
                mResult.Add("101.538,82.874,94.019");
                mResult.Add("87.317,79.252,94.678");
                mResult.Add("85.072,63.438,94.871");
                mResult.Add("82.76,62.124,94.816");
                mResult.Add("93.115,75.56,93.119");
                mResult.Add("102.404,66.546,94.327");
                mResult.Add("100.172,65.312,94.096");
                mResult.Add("103.066,74.912,93.939");
                mResult.Add("93.127,84.063,93.836");
                mResult.Add("93.013,93.887,93.176");
                mResult.Add("96.452,92.862,93.952");
                mResult.Add("85.621,92.63,94.067");
                mResult.Add("88.359,85.878,93.567");
                mResult.Add("87.58,93.59,93.024");
                mResult.Add("102.597,82.934,93.925");
                mResult.Add("99.421,86.34,93.515");
                mResult.Add("104.335,94.61,93.493");
                mResult.Add("100.798,96.209,93.385");
            }
            catch
            {
                // Returns an empty list, with neither header nor rows, the same failure shape as
                // in LoadPtsIni.
                return new List<string>();
            }

            // Only reached once all 164 rows have been added after the three-column header.
            return mResult;

        }
    }
}
