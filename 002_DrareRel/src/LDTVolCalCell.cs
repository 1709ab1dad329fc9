/*
 * Holds one grid cell for volume work: a position, a factor, four pairs of levels and boundary
 * flags, where a level of -99999 marks a missing value. AvgHByExt fills the missing levels in each
 * set with that set's mean and then averages the four level differences, changing the cell as it
 * goes. AvgHWOExt returns 0 whenever any level is missing and leaves the cell unchanged.
 * LDTRepGridVol calls one or the other.
 */
using System;

namespace DrareRel
{	
	[Serializable()]
	public class LDTVolCalCell
	{
        #region Class Local Variables

        public double X = 0.0;
        public double Y = 0.0;
        /// <summary>
        /// No constructor sets MF, so it stays 0.0 until assigned, and a zero MF makes every
        /// LDTRepGridVol volume 0.
        /// </summary>
        public double MF = 0.0;

        public double Z11 = 0.0;
        public double Z12 = 0.0;
        public double Z21 = 0.0;
        public double Z22 = 0.0;

        public double Z31 = 0.0;
        public double Z32 = 0.0;

        public double Z41 = 0.0;
        public double Z42 = 0.0;

        public bool IsValid = true;

        public int InBnd1 = 0;
        public int InBnd2 = 0;
        public int InBnd3 = 0;
        public int InBnd4 = 0;
        public int InBndC = 0;
        #endregion

        #region constructor

        /// <summary>
        /// Always the constrcutor of these Surface - Only XY are related
        /// </summary>
        /// <param name="x1"></param>
        /// <param name="y1"></param>
        /// <param name="_Z11"></param>
        /// <param name="_Z12"></param>
        /// <param name="_InBnd1"></param>
        /// <param name="_InBndC"></param>
		public LDTVolCalCell(double x1, double y1, double _Z11, double _Z12, int _InBnd1, int _InBndC)
		{

			this.X = x1;
			this.Y = y1;
			this.Z11 = _Z11;
			this.Z12 = _Z12;
			this.IsValid = true;

			this.InBnd1 = _InBnd1;
			this.InBndC = _InBndC;

			// Only the first pair of levels is known here: InBnd2 to InBnd4 become -1, and the
			// other six levels become -99999, the missing marker.
			this.InBnd2=-1;
			this.InBnd3 = -1;
			this.InBnd4 = -1;

			this.Z21 = -99999;
			this.Z22 = -99999;

			this.Z31 = -99999;
			this.Z32 = -99999;

			this.Z41 = -99999;
			this.Z42 = -99999;
			
		}

        /// <summary>
        /// Unlike the first constructor, this one leaves Z21 to Z42 at 0.0 rather than -99999, so
        /// both average methods treat them as real levels of 0.
        /// </summary>
        public LDTVolCalCell(double x1, double y1, double _Z11, double _Z12, int _InBnd1, int _InBndC, bool _IsValid)
        {

            this.X = x1;
            this.Y = y1;
            this.Z11 = _Z11;
            this.Z12 = _Z12;
            this.IsValid = _IsValid;

            this.InBnd1 = _InBnd1;
            this.InBndC = _InBndC;

            this.InBnd2 = -1;
            this.InBnd3 = -1;
            this.InBnd4 = -1;

        }


		public LDTVolCalCell()
		{
		}

        #endregion

        #region class methods

        /// <summary>
        /// AvgH for a Cell where some points may have -99999; missing points take the average of the others
        /// </summary>
        /// <returns></returns>
        public double AvgHByExt()
        {
            int i = 0; int j = 0;
            double _TotZ = 0.0;double _TotZRef = 0.0;

            #region Zin Zout

            // Counts and sums the first-set levels above -99999. A level below -99999 is neither
            // counted nor replaced later, because replacement matches -99999 exactly.
            if (this.Z11 > -99999)
            {
                _TotZ += this.Z11;
                i++;
            }
            if (this.Z21 > -99999)
            {
                _TotZ += this.Z21;
                i++;
            }
            if (this.Z31 > -99999)
            {
                _TotZ += this.Z31;
                i++;
            }
            if (this.Z41 > -99999)
            {
                _TotZ += this.Z41;
                i++;
            }
            // No usable first-set level: returns 0 before changing anything.
            if (i == 0)
                return 0;

            // Example: Z11 10, Z21 missing, Z31 12 and Z41 11 give a mean of 11, so Z21 becomes
            // 11.
            double _Z1 = _TotZ / i;

            if(this.Z11 == -99999)
            {
                this.Z11 = _Z1;
            }
            if (this.Z21 == -99999)
            {
                this.Z21 = _Z1;
            }
            if (this.Z31 == -99999)
            {
                this.Z31 = _Z1;
            }
            if (this.Z41 == -99999)
            {
                this.Z41 = _Z1;
            }

            #endregion

            #region Reference

            if (this.Z12 > -99999)
            {
                _TotZRef += this.Z12;
                j++;
            }
            if (this.Z22 > -99999)
            {
                _TotZRef += this.Z22;
                j++;
            }
            if (this.Z32 > -99999)
            {
                _TotZRef += this.Z32;
                j++;
            }
            if (this.Z42 > -99999)
            {
                _TotZRef += this.Z42;
                j++;
            }
            // Returning here happens after the first set has already been filled in, so the cell
            // is partly changed even though no height comes out.
            if (j == 0)
                return 0;
            double _Z2 = _TotZRef / j;

            if (this.Z12 == -99999)
            {
                this.Z12 = _Z2;
            }
            if (this.Z22 == -99999)
            {
                this.Z22 = _Z2;
            }
            if (this.Z32 == -99999)
            {
                this.Z32 = _Z2;
            }
            if (this.Z42 == -99999)
            {
                this.Z42 = _Z2;
            }

            #endregion


            // Continuing the example with Z12, Z22 and Z32 at 9 and Z42 missing (filled to 9): the
            // differences 1, 2, 3 and 2 give 8 / 4 = 2.0. A positive result means the first set
            // lies above the second.
            double _AvgH = Math.Round((this.Z11 - this.Z12 + (this.Z21 - this.Z22) + (this.Z31 - this.Z32) + (this.Z41 - this.Z42)) / 4.0, 4);
            return _AvgH;
        }


        /// <summary>
        /// All-or-nothing form: any level of exactly -99999 gives 0, so a missing level looks the
        /// same as a zero height. This method never modifies the cell.
        /// </summary>
        public double AvgHWOExt()
        {
            double _AvgH  = 0;
            if (this.Z11 == -99999)
                return _AvgH;
            if (this.Z21 == -99999)
                return _AvgH;
            if (this.Z31 == -99999)
                return _AvgH;
            if (this.Z41 == -99999)
                return _AvgH;

            if (this.Z12 == -99999)
                return _AvgH;
            if (this.Z22 == -99999)
                return _AvgH;
            if (this.Z32 == -99999)
                return _AvgH;
            if (this.Z42 == -99999)
                return _AvgH;

            _AvgH = Math.Round((this.Z11 - this.Z12 + (this.Z21 - this.Z22) + (this.Z31 - this.Z32) + (this.Z41 - this.Z42)) / 4.0, 4);
            return _AvgH;

        }

        #endregion
    }
}
