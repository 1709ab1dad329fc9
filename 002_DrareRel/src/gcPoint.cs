/*
 * Holds a point with coordinates, chainage, offset, point number and code. Each constructor
 * overload fills a different subset of fields and leaves the rest at 0 or empty strings.
 */
using System;

namespace DrareRel
{
    [Serializable()]
	public class gcPoint
	{
        #region Class Local Varaibles

        public double OS = 0.0;
        public double CH = 0.0;
        public double Z = 0.0;
        public double Y = 0.0;
        public double X = 0.0;
        public string PtNo = "";
        public string Code = "";

      
        #endregion

        #region constructor
        public gcPoint(double x, double y, double z, double Ch, double Os, string ptno, string code)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
            this.CH = Ch;
            this.OS = Os;
            PtNo = ptno;
            Code = code;
        }
        /// <summary>
        /// Three doubles mean X, Y and Z; CH and OS stay 0.
        /// </summary>
        public gcPoint(double x, double y, double z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        public gcPoint(double x, double y, double z, string xCode)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
            this.Code = xCode;
        }


        public gcPoint(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        /// <summary>
        /// Four doubles put the chainage first: new gcPoint(100, 5, 6, 0) gives CH 100, X 5, Y 6, Z
        /// 0. Dropping the last argument silently switches to the X, Y, Z overload.
        /// </summary>
        public gcPoint(double ch, double x, double y, double z)
        {
            this.CH = ch;
            this.X = x;
            this.Y = y;
            this.Z = z;
        }
        public gcPoint()
        {
        }

        #endregion
    }
}
