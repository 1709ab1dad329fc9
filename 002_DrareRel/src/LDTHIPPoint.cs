/*
 * Describes horizontal alignment intersection points. LDTHIPPoint carries the numeric inputs of a
 * point together with further curve values and four gcPoint markers. Every constructor except the
 * parameterless one seeds all four markers at the point's own chainage and coordinates with level
 * 0, and ReSetCurveData returns a point to that state. LDTHIPPointSTR holds comparable data as
 * strings and builds a block insertion point by parsing its X and Y text.
 */
using System;

namespace DrareRel
{
    /// <summary>
    /// This Class is used to build the Class for the Horizontal Alignment
    /// </summary>
    [Serializable()]
    public class LDTHIPPoint
    {


        #region Class Local Varaibles


        public double CH = 0.0;
        public double X = 0.0;
        public double Y = 0.0;
        public double E = 0.0;
        public double LS1 = 0.0;
        /// <summary>
        /// No constructor sets LS2, so it stays 0.0 unless a caller assigns it.
        /// </summary>
        public double LS2 = 0.0;
        public double R = 0.0;
        public double FB = 0.0;
        public double V = 0.0;

        /// <summary>
        /// xSide through Theta are never taken as constructor arguments; they start at 0 and
        /// ReSetCurveData puts them back to 0.
        /// </summary>
        public int xSide = 0;
        public double TL = 0.0;
        public double AD = 0.0;
        public double Shift = 0.0;
        public double Lc = 0.0;
        public double Delta = 0.0;
        public double Theta = 0.0;

        public gcPoint mPtTanToSp;
        public gcPoint mPtSpToArc;
        public gcPoint mPtArcToSp;
        public gcPoint mPtSpToTan;

        public bool CurveOverLap = false;

        public double CLCh = 0.0;
        #endregion


        #region constructors
        /// <summary>
        /// Uses gcPoint(ch, x, y, z), whose first argument is the chainage. For example, ch 1500, x
        /// 200, y 300 gives each marker CH 1500, X 200, Y 300, Z 0. FB is always forced to 0 here.
        /// </summary>
        public LDTHIPPoint(double ch, double x, double y, double r, double ls1, double v, double e)
        {
            CH = ch;
            X = x;
            Y = y;
            E = e;
            LS1 = ls1;
            R = r;
            FB = 0;
            V = v;

            mPtTanToSp = new gcPoint(ch, x, y, 0);
            mPtSpToArc = new gcPoint(ch, x, y, 0);
            mPtArcToSp = new gcPoint(ch, x, y, 0);
            mPtSpToTan = new gcPoint(ch, x, y, 0);
            CurveOverLap = false;

        }


        public LDTHIPPoint(double ch, double x, double y, double r, double ls1)
        {
            CH = ch;
            X = x;
            Y = y;
            E = 0;
            LS1 = ls1;
            R = r;
            FB = 0;
            V = 0;

            mPtTanToSp = new gcPoint(ch, x, y, 0);
            mPtSpToArc = new gcPoint(ch, x, y, 0);
            mPtArcToSp = new gcPoint(ch, x, y, 0);
            mPtSpToTan = new gcPoint(ch, x, y, 0);
            CurveOverLap = false;

        }


        public LDTHIPPoint(double ch, double x, double y)
        {
            CH = ch;
            X = x;
            Y = y;
            E = 0;
            LS1 = 0;
            R = 0;
            FB = 0;
            V = 0;

            mPtTanToSp = new gcPoint(ch, x, y, 0);
            mPtSpToArc = new gcPoint(ch, x, y, 0);
            mPtArcToSp = new gcPoint(ch, x, y, 0);
            mPtSpToTan = new gcPoint(ch, x, y, 0);
            CurveOverLap = false;

            xSide = 0;
            TL = 0.0;
            AD = 0.0;
            Shift = 0.0;
            Lc = 0.0;
            Delta = 0.0;
            Theta = 0.0;
        }

        /// <summary>
        /// No chainage is given, so CH and the CH of each marker are 0.
        /// </summary>
        public LDTHIPPoint(double x, double y)
        {
            X = x;
            Y = y;
            CH = 0;
            E = 0;
            LS1 = 0;
            R = 0;
            FB = 0;
            V = 0;

            mPtTanToSp = new gcPoint(0, x, y, 0);
            mPtSpToArc = new gcPoint(0, x, y, 0);
            mPtArcToSp = new gcPoint(0, x, y, 0);
            mPtSpToTan = new gcPoint(0, x, y, 0);
            CurveOverLap = false;
        }

        /// <summary>
        /// Creates the markers empty, with every coordinate 0, rather than at X and Y; CH, X and Y
        /// also stay 0.
        /// </summary>
        public LDTHIPPoint()
        {
            mPtTanToSp = new gcPoint();
            mPtSpToArc = new gcPoint();
            mPtArcToSp = new gcPoint();
            mPtSpToTan = new gcPoint();
        }

        /// <summary>
        /// Clears the curve values, re-seeds every marker from the current CH, X and Y, and sets
        /// CurveOverLap back to false. The markers are replaced with new objects, so any reference
        /// already taken to an old marker keeps its old position.
        /// </summary>
        public void ReSetCurveData()
        {
            xSide = 0;
            TL = 0.0;
            AD = 0.0;
            Shift = 0.0;
            Lc = 0.0;
            Delta = 0.0;
            Theta = 0.0;

            mPtTanToSp = new gcPoint(CH, X, Y, 0);
            mPtSpToArc = new gcPoint(CH, X, Y, 0);
            mPtArcToSp = new gcPoint(CH, X, Y, 0);
            mPtSpToTan = new gcPoint(CH, X, Y, 0);
            CurveOverLap = false;

        }
        #endregion
    }



    [Serializable()]
    public class LDTHIPPointSTR
    {
        #region Class Local Variables

		public string Speed;
		public string E;
		public string LS1;
		public string LS2;
		public string R;
		public string FB;
		public string Y;
		public string X;
		public string CH;
		public string V;

		public string xSide;
		public string xSuperE;
		public string TL;
		public string AD;
		public string Shift;
		public string Lc;
		public string Delta;
		public string Theta;

		public string mPtTanToSpCh;
		public string mPtSpToArcCh;
		public string mPtArcToSpCh;
		public string mPtSpToTanCh;
		public string CLCh;
		public string HIPNo;

        public gcPoint mBlockInsPoint;

        #endregion

        #region constructors

        /// <summary>
        /// The argument order differs from the field order (hipno, clch, x, y first, theta last),
        /// so each argument must be matched by name. Only x and y are parsed; every other value is
        /// stored as text.
        /// </summary>
        public LDTHIPPointSTR(string hipno, string clch, string x, string y, string r, string ls1, string ls2,
            string xPtTanToSpCh,string xPtSpToArcCh,string xPtArcToSpCh,string xPtSpToTanCh, 
            string speed, string delta, string lc, string shift, string e,
            string tl, string xsupere, string xside, string fb, string ch, string v, string ad, string theta)
        {

            HIPNo = hipno;
            CLCh = clch;
            X = x;
            Y = y;
            R = r;
            LS1 = ls1;
            LS2 = ls2;
            mPtTanToSpCh = xPtTanToSpCh;
            mPtSpToArcCh = xPtSpToArcCh;
            mPtArcToSpCh = xPtArcToSpCh;
            mPtSpToTanCh = xPtSpToTanCh;
            Speed = speed;
            Delta = delta;
            Lc = lc;
            Shift = shift;
            E = e;
            TL = tl;
            xSuperE = xsupere;
            xSide = xside;
            FB = fb;
            CH = ch;
            V = v;
            AD = ad;
            Theta = theta;

            mBlockInsPoint = new gcPoint(Convert.ToDouble(x), Convert.ToDouble(y), 0);

            

        }

        /// <summary>
        /// Leaves mBlockInsPoint null, so ReSetInsPoint must not be called on an object built this
        /// way until that point is assigned.
        /// </summary>
        public LDTHIPPointSTR()
        { }
        #endregion

        /// <summary>
        /// Moves the existing insertion point in place rather than creating a new one. Z is left
        /// unchanged, and the X and Y strings are not updated.
        /// </summary>
        public void ReSetInsPoint(double x, double y)
        {
        mBlockInsPoint.X = x;
        mBlockInsPoint.Y = y;
        }
        
    }

}
