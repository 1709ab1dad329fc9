/*
 * Holds one segment from X1,Y1 to X2,Y2 at a chainage, with a loop number, an index No, and two
 * values V1 and V2.
 */
using System;

namespace DrareRel
{	
    [Serializable()]
	public class TunLine
	{
        public double Ch;
        public int LoopNo;
        public double X1;
        public double Y1;
        public double X2;
        public double Y2;
        public double V1;
        public double V2;
        public int No;

        public TunLine()
        { }

        /// <summary>
        /// V1 and V2 are not taken as arguments and start at 0.
        /// </summary>
        public TunLine(double xCh, int xLoopNo, double xX1, double xY1, double xX2, double xY2, int xNo)
        {
            Ch = xCh;
            LoopNo = xLoopNo;
            X1 = xX1;
            Y1 = xY1;
            X2 = xX2;
            Y2 = xY2;
            V1 = 0;
            V2 = 0;
            No = xNo;
        }
    }
     
}
