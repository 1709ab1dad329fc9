/*
 * Holds one cross-section point as an offset, a chainage and a level plus an integer flag, all
 * stored as given. The parameterless constructor leaves every field at 0.
 */
using System;

namespace DrareRel
{
    [Serializable()]
	public class LDTCSPoint
	{
        #region Class Local Varaibles

        public double OS = 0.0;
        public double CH = 0.0;
        public double Z = 0.0;
        public int PktFlag = 0;

        #endregion

        #region constructor
        public LDTCSPoint(double os, double ch, double z, int pktflag)
        {
            this.OS = os;
            this.CH = ch;
            this.Z = z;
            this.PktFlag = pktflag;

        }

        public LDTCSPoint()
        {
        }

        #endregion
    }
}
