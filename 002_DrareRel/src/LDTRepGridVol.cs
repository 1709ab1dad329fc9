/*
 * Turns one LDTVolCalCell into a grid volume row. It takes the cell's average height, copies the
 * cell's levels and factor, and puts the volume into CutVol or FillVol depending on the sign of
 * that height.
 */
using System;

namespace DrareRel
{	
    [Serializable()]
    public class LDTRepGridVol
    {

        #region Class Local Variables
        
        public double Z11 = 0.0;
        public double Z12 = 0.0;
        public double Z21 = 0.0;
        public double Z22 = 0.0;

        public double Z31 = 0.0;
        public double Z32 = 0.0;

        public double Z41 = 0.0;
        public double Z42 = 0.0;

        public double CutVol = 0.0;
        public double FillVol = 0.0;
        public double AvgH = 0.0;
        public double Y = 0.0;
        public double X = 0.0;
        public double MF = 0.0;
        public double XInc = 0.0;
        public double YInc = 0.0;

        #endregion

        #region constructor
		public LDTRepGridVol(LDTVolCalCell xCell, double _XInc, double _YInc, bool Ext)
		{
			this.X = xCell.X;
			this.Y = xCell.Y;

            // With Ext, AvgHByExt writes averaged values into the cell's missing levels. That call
            // must come before the Z values are copied, so that the row gets the filled values.
            if (Ext)
                this.AvgH = xCell.AvgHByExt();
            else
                this.AvgH = xCell.AvgHWOExt();

			this.Z11 = xCell.Z11;
			this.Z12 = xCell.Z12;
			this.Z21 = xCell.Z21;
			this.Z22 = xCell.Z22;

			this.Z31 = xCell.Z31;
			this.Z32 = xCell.Z32;

			this.Z41 = xCell.Z41;
			this.Z42 = xCell.Z42;

			this.CutVol = 0.0;
			this.FillVol = 0.0;

			this.XInc  = _XInc;
			this.YInc = _YInc;
			this.MF = xCell.MF;


			// Example: AvgH 0.5, increments 5 and 5, and MF 1 give CutVol 12.5. AvgH -0.2 gives
			// FillVol -5, keeping the negative sign, and AvgH of exactly 0 lands in FillVol as 0.
			if (this.AvgH > 0)
			{
                this.CutVol = Math.Round(this.AvgH * _XInc * _YInc * xCell.MF, 4);
			}

			else
			{
                this.FillVol = Math.Round(this.AvgH * _XInc * _YInc * xCell.MF, 4);
			}         

		}

		public LDTRepGridVol()
		{
		}

        #endregion
    }
}
