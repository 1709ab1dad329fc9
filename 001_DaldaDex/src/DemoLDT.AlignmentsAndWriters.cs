/*
 * Supplies fixed sample data as lists of comma-separated strings, writes such lists to text files,
 * and fills a TreeView with a fixed menu of items. Each Load method builds a new list on every
 * call, so a caller can change its result without affecting later calls. The writer methods take a
 * folder, a base file name and a list of lines, and replace any existing file of the same name.
 * The written files are only as well formed as the strings passed in, because the writers add no
 * headers or structure. PopTVLDT works on its own and does not touch the data methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// Demo/sample data for LDT module.
    /// </summary>
    public static partial class DemoLDT
    {
        /// <summary>
        /// Returns four entries of three comma-separated numbers each, with no header row. The
        /// first field starts at 0 and increases from row to row.
        /// </summary>
        public static List<string> LoadAlnAppGridHIP()
        {
            List<string> xResult = new List<string>();
            // Only in-memory Add calls run inside this try, so the catch path would return an
            // empty list rather than a partly filled one. The other Load methods follow the same
            // pattern, so callers should treat an empty result as a failure.
            try
            {
                xResult.Add("0,-789.469,1161.366");
                xResult.Add("458.578,-347.154,1040.321");
                xResult.Add("999.921,193.452,1012.108");
                xResult.Add("1534.441,694.014,1199.591");
            }
            catch
            {
                return new List<string>();
            }
            return xResult;
        }
        
        /// <summary>
        /// Returns eight three-field entries with no header. The first and last entries have the
        /// same second and third fields, 27.386 and 101.022, and differ only in the first field, 0
        /// against 275.459.
        /// </summary>
        public static List<string> LoadBoundray()
        {
            List<string> xResult = new List<string>();
            try
            {
                xResult.Add("0,27.386,101.022");
                xResult.Add("33.571,17.559,68.922");
                xResult.Add("77.208,23.455,25.684");
                xResult.Add("110.38,56.211,20.444");
                xResult.Add("151.826,95.191,34.528");
                xResult.Add("195.598,99.448,78.093");
                xResult.Add("233.204,69.640,101.022");
                xResult.Add("275.459,27.386,101.022");
            }
            catch
            {
                return new List<string>();
            }
            return xResult;
        }

        /// <summary>
        /// This is the only Load method whose list begins with a header row, "Chainage,X,Y". Code
        /// that parses numbers must skip entry 0. If the list is passed to WriteToFileCSV, the
        /// header becomes the first line of the file.
        /// </summary>
        public static List<string> LoadHIP()
        {
            List<string> xResult = new List<string>();
            try
            {
                xResult.Add("Chainage,X,Y");
                xResult.Add("0,-798.447,1166.236");
                xResult.Add("327.428,-493.189,1047.802");
                xResult.Add("1081.416,260.781,1042.798");
                xResult.Add("1561.898,709.494,1214.610");
            }
            catch
            {
                return new List<string>();
            }
            return xResult;
        }

        /// <summary>
        /// Each entry has four fields. The first and last rows end in 0,0 and the two middle rows
        /// end in 500,50.
        /// </summary>
        public static List<string> LoadAlnXYRTL()
        {
            List<string> xResult = new List<string>();
            try
            {
                xResult.Add("-717.817,1222.287,0,0");
                xResult.Add("-385.601,984.017,500,50");
                xResult.Add("16.053,1125.617,500,50");
                xResult.Add("698.185,1101.109,0,0");
            }
            catch
            {
                return new List<string>();
            }
            return xResult;
        }

        /// <summary>
        /// Returns eleven four-field entries whose first field rises from 0.000 to 115.201.
        /// </summary>
        public static List<string> LoadString()
        {
            List<string> xResult = new List<string>();
            try
            {
                xResult.Add("0.000,20.171,20.140,99.336");
                xResult.Add("14.175,27.072,32.521,99.000");
                xResult.Add("25.531,37.018,38.001,98.768");
                xResult.Add("37.102,48.182,41.046,99.106");
                xResult.Add("46.415,56.909,44.294,99.527");
                xResult.Add("57.357,64.014,52.616,98.504");
                xResult.Add("68.984,66.644,63.942,99.220");
                xResult.Add("81.000,67.521,75.925,98.837");
                xResult.Add("90.804,71.905,84.694,98.676");
                xResult.Add("97.776,75.705,90.539,98.578");
                xResult.Add("115.201,91.781,97.262,98.849");
            }
            catch
            {
                return new List<string>();
            }
            return xResult;
        }

        /// <summary>
        /// Returns eighteen three-field entries whose first field rises from 0 to 131.745.
        /// </summary>
        public static List<string> LoadStringCL()
        {
            List<string> xResult = new List<string>();
            try
            {
                xResult.Add("0,18.503,27.537");
                xResult.Add("7.764,26.237,26.855");
                xResult.Add("13.91,32.379,27.082");
                xResult.Add("21.139,39.430,28.674");
                xResult.Add("27.967,45.344,32.087");
                xResult.Add("31.16,45.572,35.271");
                xResult.Add("39.427,46.709,43.460");
                xResult.Add("48.324,47.392,52.331");
                xResult.Add("59.133,48.984,63.022");
                xResult.Add("68.237,51.031,71.893");
                xResult.Add("76.305,53.988,79.400");
                xResult.Add("89.303,61.040,90.318");
                xResult.Add("100.033,71.048,94.185");
                xResult.Add("111.831,82.194,98.052");
                xResult.Add("118.915,89.246,98.735");
                xResult.Add("125.173,95.160,100.782");
                xResult.Add("128.585,97.207,103.512");
                xResult.Add("131.745,98.799,106.241");
            }
            catch
            {
                return new List<string>();
            }
            return xResult;
        }

        /// <summary>
        /// Returns thirteen three-field entries whose first field rises from 0 to 119.37.
        /// </summary>
        public static List<string> LoadStringRE()
        {
            List<string> xResult = new List<string>();
            try
            {
                xResult.Add("0,20.323,34.680");
                xResult.Add("8.532,28.785,33.588");
                xResult.Add("20.119,39.976,36.590");
                xResult.Add("27.534,40.795,43.960");
                xResult.Add("42.093,42.433,58.427");
                xResult.Add("54.887,44.889,70.984");
                xResult.Add("64.156,47.073,79.991");
                xResult.Add("76.247,52.805,90.637");
                xResult.Add("86.402,60.994,96.642");
                xResult.Add("95.222,69.183,99.918");
                xResult.Add("107.749,81.466,102.374");
                xResult.Add("115.698,89.109,104.558");
                xResult.Add("119.37,91.839,107.015");
            }
            catch
            {
                return new List<string>();
            }
            return xResult;
        }

        /// <summary>
        /// Returns fifteen three-field entries whose first field rises from 0 to 143.224.
        /// </summary>
        public static List<string> LoadStringLE()
        {
            List<string> xResult = new List<string>();
            try
            {
                xResult.Add("0,19.413,19.121");
                xResult.Add("10.073,29.422,17.983");
                xResult.Add("21.483,40.795,18.893");
                xResult.Add("33.392,51.259,24.580");
                xResult.Add("44.151,53.761,35.044");
                xResult.Add("55.545,54.443,46.417");
                xResult.Add("68.301,55.125,59.155");
                xResult.Add("76.468,56.945,67.117");
                xResult.Add("85.467,59.447,75.760");
                xResult.Add("95.663,65.816,83.722");
                xResult.Add("107.264,76.053,89.181");
                xResult.Add("121.553,89.928,92.593");
                xResult.Add("130.657,98.799,94.640");
                xResult.Add("137.099,103.121,99.417");
                xResult.Add("143.224,104.714,105.331");
            }
            catch
            {
                return new List<string>();
            }
            return xResult;
        }

        /// <summary>
        /// Unlike the other lists, each entry here has only two fields. There are twenty-seven
        /// entries, and the first field rises from 0 to 5000.
        /// </summary>
        public static List<string> LoadAlnVIP()
        {
            List<string> xResult = new List<string>();
            try
            {
                xResult.Add("0,564.38");
                xResult.Add("110,565.82");
                xResult.Add("180,566.66");
                xResult.Add("260,569.15");
                xResult.Add("310,570.51");
                xResult.Add("370,569.4");
                xResult.Add("410,570.27");
                xResult.Add("490,569.48");
                xResult.Add("610,568.76");
                xResult.Add("700,568.14");
                xResult.Add("840,567.41");
                xResult.Add("970,567.45");
                xResult.Add("1080,568.85");
                xResult.Add("1200,569.22");
                xResult.Add("1260,572.33");
                xResult.Add("1390,571.81");
                xResult.Add("1470,572.24");
                xResult.Add("1750,568.03");
                xResult.Add("2000,569.66");
                xResult.Add("2410,570.52");
                xResult.Add("2680,568.03");
                xResult.Add("3120,571.79");
                xResult.Add("3410,574.01");
                xResult.Add("3610,569.07");
                xResult.Add("4320,573.06");
                xResult.Add("4740,567.71");
                xResult.Add("5000,574.84");
            }
            catch
            {
                return new List<string>();
            }
            return xResult;
        }

        public static void WriteToFileCSV(string xPath, string xFileName, List<string> xData)
        {
            try
            {
                // Builds the target path with a Windows backslash and an upper-case extension. For
                // example, xPath "C:\Out" and xFileName "HIP" give "C:\Out\HIP.CSV".
                string xFileNameWithPath = xPath + "\\" + xFileName + ".CSV";
                if (File.Exists(xFileNameWithPath))
                {
                    // An existing file is removed first. If it is read-only or locked, Delete
                    // throws, the catch shows the message, and nothing is written.
                    File.Delete(xFileNameWithPath);
                }
                // This StreamWriter constructor writes UTF-8 text. The file stays open until Close
                // further down.
                StreamWriter oStreamWriter = new StreamWriter(xFileNameWithPath);

                StringBuilder xSB = new StringBuilder();
                for (int i = 0; i < xData.Count; i++)
                {
                    // Each entry is split on commas and rejoined with a comma after every piece.
                    // For example, "0,27.386,101.022" becomes "0,27.386,101.022," before trimming.
                    string[] xArray = xData[i].Split(',');
                    string xLine = "";
                    for (int j = 0; j < xArray.Length; j++)
                    {
                        xLine = xLine + xArray[j] + ",";
                    }
                    // TrimEnd removes every trailing comma, not just the one added above. So
                    // "a,b," becomes "a,b" and an empty entry "" becomes an empty line. Each line
                    // ends with Environment.NewLine.
                    xSB.AppendLine(xLine.TrimEnd(','));
                }
                // The whole file is built in memory and written in one call. Close flushes that
                // text to disk. An empty xData list produces an empty file.
                oStreamWriter.Write(xSB);
                oStreamWriter.Close();
            }
            catch (Exception xException)
            {
                // Errors are reported only in a message box and are not rethrown, so callers
                // cannot tell a failed write from a successful one. A null xData also ends up
                // here, as a NullReferenceException.
                MessageBox.Show(xException.Message);
            }
        }

        /// <summary>
        /// With no access modifier this method is private to DemoLDT. It writes each entry verbatim
        /// as one line and adds no DXF sections or header, so the file is valid DXF only if the
        /// entries already are.
        /// </summary>
        static void WriteToFileDXF(string xPath, string xFileName, List<string> xData)
        {
            try
            {
                string xFileNameWithPath = xPath + "\\" + xFileName + ".DXF";
                if (File.Exists(xFileNameWithPath))
                {
                    File.Delete(xFileNameWithPath);
                }
                StreamWriter oStreamWriter = new StreamWriter(xFileNameWithPath);

                StringBuilder xSB = new StringBuilder();
                for (int i = 0; i < xData.Count; i++)
                {
                    xSB.AppendLine(xData[i]);
                }
                oStreamWriter.Write(xSB);
                oStreamWriter.Close();
            }
            catch (Exception xException)
            {
                MessageBox.Show(xException.Message);
            }
        }
        /// <summary>
        /// The code matches WriteToFileDXF except for the ".DOC" extension. The output is plain
        /// text lines with no document formatting, whatever the extension suggests.
        /// </summary>
        public static void WriteToFileDoc(string xPath, string xFileName, List<string> xData)
        {
            try
            {
                string xFileNameWithPath = xPath + "\\" + xFileName + ".DOC";
                if (File.Exists(xFileNameWithPath))
                {
                    File.Delete(xFileNameWithPath);
                }
                StreamWriter oStreamWriter = new StreamWriter(xFileNameWithPath);

                StringBuilder xSB = new StringBuilder();
                for (int i = 0; i < xData.Count; i++)
                {
                    xSB.AppendLine(xData[i]);
                }
                oStreamWriter.Write(xSB);
                oStreamWriter.Close();
            }
            catch (Exception xException)
            {
                MessageBox.Show(xException.Message);
            }
        }

        /// <summary>
        /// Rebuilds a fixed two-level menu of ten top-level groups. Each node is added with a key
        /// as well as display text. Child keys are the parent key followed by a three-digit index
        /// starting at 101, so "203105" is the fifth child under "203". TreeNodeCollection lookups
        /// by key, such as Find or the string indexer, rely on these keys.
        /// </summary>
        public static void PopTVLDT(TreeView TV)
        {
            // Any exception here is swallowed silently, leaving the tree with whatever nodes were
            // added before the failure.
            try
            {
                // Clearing first means repeated calls replace the menu instead of adding duplicate
                // groups.
                TV.Nodes.Clear();
                TreeNode xNode101 = TV.Nodes.Add("101", "Points");
                xNode101.Nodes.Add("101101", "O-001 - Read Data From File");
                xNode101.Nodes.Add("101102", "P-004 - Draw Points, Text");
                xNode101.Nodes.Add("101103", "P-004 - Edit Points On Drawing");
                xNode101.Nodes.Add("101104", "Create Points From String");

                TreeNode xNode102 = TV.Nodes.Add("102", "Contours");
                xNode102.Nodes.Add("102101", "O-001 - Create Contours");
                xNode102.Nodes.Add("102102", "Contour Drawing Details");
                xNode102.Nodes.Add("102103", "All About TIN");

                TreeNode xNode103 = TV.Nodes.Add("103", "Volume Calculation");
                xNode103.Nodes.Add("103101", "T-001 - Volume Calculation By Grid");
                xNode103.Nodes.Add("103102", "T-001 - Volume Calculation By CS");
                xNode103.Nodes.Add("103103", "T-001 - Volume Calculation By TIN");

                TreeNode xNode104 = TV.Nodes.Add("104", "Approximate Grid");
                xNode104.Nodes.Add("104101", "R-001 - Points Grid Calculation From TIN");
                xNode104.Nodes.Add("104102", "R-002 - Points - Approximate Grid - XY");
                xNode104.Nodes.Add("104103", "R-003 - Points - Approximate Grid - Along Alignment");

                TreeNode xNode105 = TV.Nodes.Add("105", "Read From Drawing");
                xNode105.Nodes.Add("105101", "Read From Drawing - Points");
                xNode105.Nodes.Add("105102", "Read From Drawing - Text");
                xNode105.Nodes.Add("105103", "Read From Drawing - String");
                xNode105.Nodes.Add("105104", "Read From Drawing - Alignment");

                TreeNode xNode106 = TV.Nodes.Add("106", "Extract From Drawing");
                xNode106.Nodes.Add("106101", "Extract From Drawing - Points");
                xNode106.Nodes.Add("106102", "Extract From Drawing - Poly Line");
                xNode106.Nodes.Add("106103", "Extract From Drawing - Block Data");

                TreeNode xNode201 = TV.Nodes.Add("201", "HIP");
                xNode201.Nodes.Add("201101", "Read From Drawing");
                xNode201.Nodes.Add("201102", "U-001 - Read From File");
                xNode201.Nodes.Add("201103", "Edit HIP On Drawing(Plan)");
                xNode201.Nodes.Add("201104", "HIP Curves-Radius, TL");

                TreeNode xNode202 = TV.Nodes.Add("202", "VIP");
                xNode202.Nodes.Add("202101", "Read From Drawing");
                xNode202.Nodes.Add("202102", "Read From File");
                xNode202.Nodes.Add("202103", "Edit VIP On Drawing(LS)");
                xNode202.Nodes.Add("202104", "VIP Curves");

                TreeNode xNode203 = TV.Nodes.Add("203", "String");
                xNode203.Nodes.Add("203101", "Read From Drawing");
                xNode203.Nodes.Add("203102", "Read From File");
                xNode203.Nodes.Add("203103", "Edit String On Drawing(Plan)");
                xNode203.Nodes.Add("203104", "Edit String On Drawing(LS)");
                xNode203.Nodes.Add("203105", "U-002 - Calculate String Off Sets");
                xNode203.Nodes.Add("203106", "Create String From Code");
                xNode203.Nodes.Add("203107", "Create String From KX-Points");
                
                TreeNode xNode301 = TV.Nodes.Add("xNode301", "Misc");
                xNode301.Nodes.Add("301101", "Drawing Plan");
                xNode301.Nodes.Add("301102", "Drawing Profile");
                xNode301.Nodes.Add("301103", "LDT To KrossX");
            }
            catch (Exception)
            {
            }
        }

    }

}
