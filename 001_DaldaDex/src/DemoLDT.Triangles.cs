using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DaldaDex
{
    public static partial class DemoLDT
    {
        /// <summary>
        /// The TIN of the initial demo points (LoadPtsIni): a Delaunay triangulation of their X and
        /// Y, one row per triangle with its three corners "X1,Y1,Z1,X2,Y2,Z2,X3,Y3,Z3" after a
        /// header row. Points repeated in X and Y are taken once.
        /// </summary>
        public static List<string> LoadTraingles()
        {
            List<string> xResult = new List<string>();
            try
            {
                List<double[]> xPts = new List<double[]>();
                foreach (string xLine in LoadPtsIni().Skip(1))
                {
                    string[] f = xLine.Split(',');
                    double[] p = { double.Parse(f[0], CultureInfo.InvariantCulture), double.Parse(f[1], CultureInfo.InvariantCulture), double.Parse(f[2], CultureInfo.InvariantCulture) };
                    if (!xPts.Exists(q => Math.Abs(q[0] - p[0]) < 1e-6 && Math.Abs(q[1] - p[1]) < 1e-6)) { xPts.Add(p); }
                }
                int n = xPts.Count;
                // A super triangle around all points starts the Bowyer-Watson insertion; triangles
                // that still touch it are dropped at the end.
                double xMinX = xPts.Min(p => p[0]), xMinY = xPts.Min(p => p[1]);
                double xD = Math.Max(xPts.Max(p => p[0]) - xMinX, xPts.Max(p => p[1]) - xMinY) * 20 + 1;
                xPts.Add(new[] { xMinX - xD, xMinY - xD, 0.0 });
                xPts.Add(new[] { xMinX + 2 * xD, xMinY - xD, 0.0 });
                xPts.Add(new[] { xMinX - xD, xMinY + 2 * xD, 0.0 });
                List<int[]> xTris = new List<int[]> { new[] { n, n + 1, n + 2 } };
                for (int i = 0; i < n; i++)
                {
                    List<int[]> xBad = xTris.FindAll(t => xInCircle(xPts, t, xPts[i]));
                    List<int[]> xEdges = new List<int[]>();
                    foreach (int[] t in xBad)
                    {
                        for (int k = 0; k < 3; k++)
                        {
                            int a = t[k], b = t[(k + 1) % 3];
                            int j = xEdges.FindIndex(e => (e[0] == b && e[1] == a) || (e[0] == a && e[1] == b));
                            if (j >= 0) { xEdges.RemoveAt(j); } else { xEdges.Add(new[] { a, b }); }
                        }
                    }
                    xTris.RemoveAll(t => xBad.Contains(t));
                    foreach (int[] e in xEdges) { xTris.Add(new[] { e[0], e[1], i }); }
                }
                xResult.Add("X1,Y1,Z1,X2,Y2,Z2,X3,Y3,Z3");
                foreach (int[] t in xTris.Where(t => t.All(k => k < n)))
                {
                    xResult.Add(string.Join(",", t.SelectMany(k => xPts[k]).Select(v => v.ToString("0.000", CultureInfo.InvariantCulture))));
                }
            }
            catch
            {
                return new List<string>();
            }
            return xResult;
        }

        /// <summary>
        /// True when p lies inside the circle through the corners of triangle t.
        /// </summary>
        private static bool xInCircle(List<double[]> xPts, int[] t, double[] p)
        {
            double[] a = xPts[t[0]], b = xPts[t[1]], c = xPts[t[2]];
            double ax = a[0] - p[0], ay = a[1] - p[1], bx = b[0] - p[0], by = b[1] - p[1], cx = c[0] - p[0], cy = c[1] - p[1];
            double xDet = (ax * ax + ay * ay) * (bx * cy - cx * by) - (bx * bx + by * by) * (ax * cy - cx * ay) + (cx * cx + cy * cy) * (ax * by - bx * ay);
            double xOrient = (b[0] - a[0]) * (c[1] - a[1]) - (b[1] - a[1]) * (c[0] - a[0]);
            return xOrient > 0 ? xDet > 0 : xDet < 0;
        }
    }
}
