using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DaldaDex
{
    /// <summary>
    /// The drawing inputs of the read-from-drawing exercises, made from the same demo data as the
    /// CSV inputs of DemoLDT: points with their level as text, points as block inserts, the
    /// survey string as a 3D polyline and the HIP alignment as a polyline. Each is a plain DXF
    /// (header, blocks when needed, entities).
    /// </summary>
    public static partial class DemoDXF
    {
        /// <summary>
        /// Each point of DemoLDT.LoadPtsIni with its level written beside it.
        /// </summary>
        public static List<string> LoadPtsWithTxt()
        {
            try
            {
                List<string> s = xStart(false);
                foreach (double[] p in xRows(DemoLDT.LoadPtsIni()))
                {
                    xAdd(s, "POINT", "PTS-PTS1", 10, p[0], 20, p[1], 30, p[2]);
                    xAdd(s, "TEXT", "PTS-TXT", 10, p[0] + 0.25, 20, p[1], 30, p[2], 40, 0.5);
                    s.AddRange(new[] { "1", p[2].ToString("0.000", CultureInfo.InvariantCulture) });
                }
                return xEnd(s);
            }
            catch { return new List<string>(); }
        }

        /// <summary>
        /// Each point of DemoLDT.LoadPtsIni as an insert of the block "PT" (a small circle) at the
        /// point and its level.
        /// </summary>
        public static List<string> LoadPtsWithBlk()
        {
            try
            {
                List<string> s = xStart(true);
                foreach (double[] p in xRows(DemoLDT.LoadPtsIni()))
                {
                    s.AddRange(new[] { "0", "INSERT", "8", "PTS-BLK", "2", "PT" });
                    xAdd(s, null, null, 10, p[0], 20, p[1], 30, p[2], 41, 1, 42, 1, 43, 1, 50, 0);
                }
                return xEnd(s);
            }
            catch { return new List<string>(); }
        }

        /// <summary>
        /// The survey string of DemoLDT.LoadString (chainage, X, Y, Z) as a 3D polyline.
        /// </summary>
        public static List<string> LoadString()
        {
            try
            {
                List<string> s = xStart(false);
                xAdd(s, "POLYLINE", "STRING", 66, 1, 10, 0, 20, 0, 30, 0, 70, 8);
                foreach (double[] p in xRows(DemoLDT.LoadString()))
                {
                    xAdd(s, "VERTEX", "STRING", 10, p[1], 20, p[2], 30, p[3], 70, 32);
                }
                s.AddRange(new[] { "0", "SEQEND", "8", "STRING" });
                return xEnd(s);
            }
            catch { return new List<string>(); }
        }

        /// <summary>
        /// The alignment of DemoLDT.LoadHIP (chainage, X, Y; first row a header) as a polyline
        /// through its HIPs.
        /// </summary>
        public static List<string> LoadDwHIP()
        {
            try
            {
                List<double[]> xHIP = xRows(DemoLDT.LoadHIP());
                List<string> s = xStart(false);
                xAdd(s, "LWPOLYLINE", "HIP", 90, xHIP.Count, 70, 0);
                foreach (double[] p in xHIP) { xAdd(s, null, null, 10, p[1], 20, p[2]); }
                return xEnd(s);
            }
            catch { return new List<string>(); }
        }

        private static List<string> xStart(bool xWithBlock)
        {
            List<string> s = new List<string> { "0", "SECTION", "2", "HEADER", "9", "$ACADVER", "1", "AC1015", "0", "ENDSEC" };
            if (xWithBlock)
            {
                s.AddRange(new[] { "0", "SECTION", "2", "BLOCKS", "0", "BLOCK", "8", "0", "2", "PT", "70", "0", "10", "0", "20", "0", "30", "0", "3", "PT" });
                xAdd(s, "CIRCLE", "0", 10, 0, 20, 0, 30, 0, 40, 0.25);
                s.AddRange(new[] { "0", "ENDBLK", "8", "0", "0", "ENDSEC" });
            }
            s.AddRange(new[] { "0", "SECTION", "2", "ENTITIES" });
            return s;
        }

        private static List<string> xEnd(List<string> s)
        {
            s.AddRange(new[] { "0", "ENDSEC", "0", "EOF" });
            return s;
        }

        /// <summary>
        /// Adds an entity (or, with no type, only group codes) given as code/value pairs.
        /// </summary>
        private static void xAdd(List<string> s, string xType, string xLayer, params double[] xPairs)
        {
            if (xType != null) { s.AddRange(new[] { "0", xType, "8", xLayer }); }
            for (int i = 0; i + 1 < xPairs.Length; i += 2)
            {
                s.Add(((int)xPairs[i]).ToString());
                s.Add(xPairs[i + 1].ToString("0.####", CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// The numeric fields of CSV rows; a header row is skipped and a trailing code ignored.
        /// </summary>
        private static List<double[]> xRows(List<string> xLines)
        {
            List<double[]> xRet = new List<double[]>();
            foreach (string xLine in xLines)
            {
                List<double> xV = new List<double>();
                foreach (string xF in xLine.Split(','))
                {
                    double d;
                    if (double.TryParse(xF, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) { xV.Add(d); }
                    else if (xV.Count == 0) { break; }
                }
                if (xV.Count >= 3) { xRet.Add(xV.ToArray()); }
            }
            return xRet;
        }
    }
}
