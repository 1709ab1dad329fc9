/*
 * Holds a line between two gcPoint references. The constructor stores the given objects, not
 * copies, and the parameterless constructor leaves both ends null.
 */
using System;

namespace DrareRel
{
    [Serializable()]
	public class LDTLine
	{


        #region Class Local Varaibles

        public gcPoint P1 = null;
        public gcPoint P2 = null;

      
        #endregion

        #region constructor

        public LDTLine()
        {
        }

        public LDTLine(gcPoint xP1, gcPoint xP2)
        {
            this.P1 = xP1;
            this.P2 = xP2;
        }

        #endregion
    }
}
