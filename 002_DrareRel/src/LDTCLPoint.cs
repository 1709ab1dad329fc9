/*
 * Holds one centre-line point as a chainage, coordinates and a level, with left and right
 * embankment values, two angles and a remark.
 */
using System;

namespace DrareRel
{	
    [Serializable()]
	public class LDTCLPoint
	{
        #region Class Local Varaibles

        public double CH = 0.0;
        public double X = 0.0;
        public double Y = 0.0;
        public double Z = 0.0;
        public double RE = 0.0; // Right Embankment
        public double LE = 0.0; // Left Embankment
        public double Beta = 0.0;
        public double Theta = 0.0;

        public string Remark;

        #endregion

        #region constructor
        /// <summary>
        /// Leaves RE, LE, Beta and Theta at 0.
        /// </summary>
        public LDTCLPoint(double ch, double x, double y, double z, string remark)
        {
            this.CH = ch;
            this.X = x;
            this.Y = y;
            this.Z = z;
            this.Remark = remark;

        }

        /// <summary>
        /// Takes le before re, so swapping those two arguments swaps the sides. Remark is set to
        /// "-" rather than left null, and Beta and Theta stay 0.
        /// </summary>
        public LDTCLPoint(double ch, double x, double y, double z, double le, double re)
        {
            this.RE = re;
            this.LE = le;
            this.CH = ch;
            this.X = x;
            this.Y = y;
            this.Z = z;
            this.Remark = "-";

        }

        public LDTCLPoint()
        {
        }

        #endregion
    }
}
