/*
 * Holds a chainage, two end points XL, YL and XR, YR, a distance and a remark.
 */
using System;

namespace DrareRel
{
	[Serializable()]
	public class gXLine
	{
        #region Class Local Varaibles

        public string Remark;
        public double Dist=0.0;
        public double YR=0.0;
        public double XR = 0.0;
        public double YL = 0.0;
        public double XL = 0.0;
        public double CH = 0.0;
   
        #endregion

        #region constructor
        /// <summary>
        /// Dist is stored as given, not computed from the two ends, and Remark is left null.
        /// </summary>
        public gXLine(double ch, double xl, double yl, double xr, double yr, double dist)
        {
            this.CH = ch;
            this.XL = xl;
            this.YL = yl;
            this.XR = xr;
            this.YR = yr;
            this.Dist = dist;
        }
        public gXLine()
        {
        }

        #endregion
    }
}
