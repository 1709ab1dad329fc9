/*
 * Holds one prism as three plan vertices, each with a U level and an L level, plus Cut and Fill
 * values.
 */
using System;

namespace DrareRel
{	
    [Serializable()]
	public class gPrism
	{
        #region Class Local Varaibles

        public double X1 = 0.0;
        public double Y1 = 0.0;
        public double Z1U = 0.0;
        public double Z1L = 0.0;

        public double X2 = 0.0;
        public double Y2 = 0.0;
        public double Z2U = 0.0;
        public double Z2L = 0.0;

        public double X3 = 0.0;
        public double Y3 = 0.0;
        public double Z3U = 0.0;
        public double Z3L = 0.0;

        public double Cut = 0.0;
        public double Fill = 0.0;
        #endregion

        #region constructor

        /// <summary>
        /// Cut and fill are supplied by the caller, not computed from the levels. The assignments
        /// run in reverse order, which has no effect because each field is set on its own.
        /// </summary>
        public gPrism(double x1, double y1, double z1U, double z1L, 
                      double x2, double y2, double z2U, double z2L, 
                      double x3, double y3, double z3U, double z3L, 
                      double cut, double fill)
        {

            this.Fill = fill;
            this.Cut = cut;
            this.Z3L = z3L;
            this.Z3U = z3U;
            this.Y3 = y3;
            this.X3 = x3;
            this.Z2L = z2L;
            this.Z2U = z2U;
            this.Y2 = y2;
            this.X2 = x2;
            this.Z1L = z1L;
            this.Z1U = z1U;
            this.Y1 = y1;
            this.X1 = x1;
        }

 
        /// <summary>
        /// Leaves every coordinate, level and volume at 0.
        /// </summary>
        public gPrism()
        {
        }

        #endregion
    }
}
