/*
 * Holds one vertical alignment intersection point by chainage and level, with a curve length,
 * start and end positions and extreme positions. Only the full constructor derives the start and
 * end chainages from the curve length.
 */
using System;

namespace DrareRel
{	
    [Serializable()]
	public class LDTVIPPoint
	{
        #region Class Local Varaibles

        public double V = 0.0;
        public string V1;
        public string V2;
        public string V3;

        public double CLen = 0.0;
        public double Z = 0.0;
        public double CH = 0.0;
        public double ChSC = 0.0;
        public double ChEC = 0.0;
        public double ZSC = 0.0;
        public double ZEC = 0.0;

        public double CHMaxOrMin = 0.0;
        public double ZMaxOrMin = 0.0;
        public double K = 0;
        public double AD = 0;

        public int xType = 0;

        #endregion

        #region constructor
        /// <summary>
        /// Zero-length form: the start, end and extreme positions all equal the point itself, and
        /// K, AD and V are 0.
        /// </summary>
        public LDTVIPPoint(double _ch, double _z)
        {
            CH = _ch;
            Z = _z;
            CLen = 0;
            ChSC = _ch;
            ChEC = _ch;
            ZSC = _z;
            ZEC = _z;
            CHMaxOrMin = _ch;
            ZMaxOrMin = _z;
            K = 0;
            AD = 0;
            V = 0;
            
        }

        /// <summary>
        /// ChSC and ChEC are set to the point's chainage even when _clen is not 0; CHMaxOrMin,
        /// ZMaxOrMin, K and AD stay 0.
        /// </summary>
        public LDTVIPPoint(double _ch, double _z, double _clen)
        {
            CH = _ch;
            Z = _z;
            CLen = _clen;
            ChSC = _ch;
            ChEC = _ch;
            ZSC = _z;
            ZEC = _z;
            V = 0;
            
        }

        public LDTVIPPoint(double _ch, double _z, double _clen, double _V)
        {
            CH = _ch;
            Z = _z;
            CLen = _clen;
            ChSC = _ch;
            ChEC = _ch;
            ZSC = _z;
            ZEC = _z;
            V = _V;
            
        }

        /// <summary>
        /// Centres the curve on the point: for _ch 1000 and _clen 200, ChSC is 900 and ChEC is
        /// 1100. The start, end and extreme levels are stored as given, not computed.
        /// </summary>
        public LDTVIPPoint(double _ch, double _z, double _clen, double _V, double _zsc, double _zec, double _chmaxormin, double _zmaxormin, double _k, double _ad)
        {
            CH = _ch;
            Z = _z;
            CLen = _clen;
            ChSC = _ch - _clen / 2;
            ChEC = _ch + _clen / 2;
            V = _V;
            ZSC = _zsc;
            ZEC = _zec;
            CHMaxOrMin = _chmaxormin;
            ZMaxOrMin = _zmaxormin;
            K = _k;
            AD = _ad;
        }


        public LDTVIPPoint()
        {
        }

        #endregion
    }
}
