/*
 * Holds one contour vertex: a contour number, a sequence number within that contour, and X, Y, Z
 * coordinates.
 */
using System;

namespace DrareRel
{
    [Serializable()]
    public class gContourPoints
    {
        #region Class Local Varaibles

        public int ContNo = 0;
        public int SeqNo = 0;
        public double X = 0.0;
        public double Y = 0.0;
        public double Z = 0.0;
        public int V = 0;

        #endregion

        #region constructor
        /// <summary>
        /// V is not an argument and stays 0. It is an int, unlike the double coordinates.
        /// </summary>
        public gContourPoints(int xContNo, int xSeqNo, double x, double y, double z)
        {
            this.ContNo = xContNo;
            this.SeqNo = xSeqNo;
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        public gContourPoints()
        {
        }

        #endregion
    }
}
