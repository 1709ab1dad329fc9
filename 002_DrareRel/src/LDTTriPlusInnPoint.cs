/*
 * Holds a point P together with three points P1, P2 and P3, storing the given references without
 * copying them.
 */
using System;

namespace DrareRel
{	
    [Serializable()]
	public class LDTTriPlusInnPoint
	{
        #region Class Local Varaibles

        public gcPoint P;
        public gcPoint P1;
        public gcPoint P2;
        public gcPoint P3;

        #endregion

        #region constructor
        public LDTTriPlusInnPoint(gcPoint xP, gcPoint xP1, gcPoint xP2, gcPoint xP3)
        {
            this.P = xP;
            this.P1 = xP1;
            this.P2 = xP2;
            this.P3 = xP3;
        }

        /// <summary>
        /// P1 to P3 become new gcPoints at 0,0,0 rather than null, so reading their fields does not
        /// throw. The parameterless constructor leaves all four null.
        /// </summary>
        public LDTTriPlusInnPoint(gcPoint xP)
        {
            this.P = xP;
            this.P1 = new gcPoint();
            this.P2 = new gcPoint();
            this.P3 = new gcPoint();

        }

        public LDTTriPlusInnPoint()
        {
        }

        #endregion
    }
}
