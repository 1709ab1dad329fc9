/*
 * Holds one triangle as three vertices, each stored as separate X, Y and Z values.
 */
using System;

namespace DrareRel
{	
    [Serializable()]
	public class gcTraingle
	{
        #region Class Local Varaibles

        public double X1 = 0.0;
        public double Y1 = 0.0;
        public double Z1 = 0.0;
        public double X2 = 0.0;
        public double Y2 = 0.0;
        public double Z2 = 0.0;
        public double X3 = 0.0;
        public double Y3 = 0.0;
        public double Z3 = 0.0;

        #endregion

        #region constructor
        public gcTraingle(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3)
        {
            this.X1 = x1;
            this.Y1 = y1;
            this.Z1 = z1;

            this.X2 = x2;
            this.Y2 = y2;
            this.Z2 = z2;

            this.X3 = x3;
            this.Y3 = y3;
            this.Z3 = z3;

        }
        /// <summary>
        /// Copies only X, Y and Z from each gcPoint at call time, dropping chainage, offset and
        /// code. Later changes to those points do not affect the triangle, and a null point throws
        /// NullReferenceException.
        /// </summary>
        public gcTraingle(gcPoint xP1, gcPoint xP2, gcPoint xP3)
        {
            this.X1 = xP1.X;
            this.Y1 = xP1.Y;
            this.Z1 = xP1.Z;

            this.X2 = xP2.X;
            this.Y2 = xP2.Y;
            this.Z2 = xP2.Z;

            this.X3 = xP3.X;
            this.Y3 = xP3.Y;
            this.Z3 = xP3.Z;

        }
        /// <summary>
        /// Leaves all nine values at 0.
        /// </summary>
        public gcTraingle()
        {
        }

        #endregion
    }
}
