/*
 * Holds one point on a string: a chainage, coordinates, a remark, and a value V that no
 * constructor sets.
 */
using System;

namespace DrareRel
{
	[Serializable()]
	public class gStringPoint
	{
        #region Class Local Varaibles

        public double Chainage = 0.0;
        public double X = 0.0;
        public double Y = 0.0;
        public double Z = 0.0;
        public string Remark;
        public double V = 0.0;
        #endregion

        #region constructor
        public gStringPoint(double _Chainage, double _X, double _Y, double _Z, string _Remark)
        {
            this.Chainage = _Chainage;
            this.X = _X;
            this.Y = _Y;
            this.Z = _Z;
            this.Remark = _Remark;
        }
        /// <summary>
        /// Chainage stays 0 and Remark becomes "-".
        /// </summary>
        public gStringPoint(double _X, double _Y, double _Z)
        {
            this.X = _X;
            this.Y = _Y;
            this.Z = _Z;
            this.Remark = "-";
        }

        /// <summary>
        /// Copies X, Y and Z out of xPoint at call time but takes the chainage from the argument,
        /// ignoring xPoint.CH. Later changes to xPoint are not seen.
        /// </summary>
        public gStringPoint(gcPoint xPoint, double _Chainage)
        {
            this.X = xPoint.X;
            this.Y = xPoint.Y;
            this.Z = xPoint.Z;
            this.Remark = "-";
            this.Chainage = _Chainage;
        }
        public gStringPoint()
        {
        }

        #endregion
    }
}
