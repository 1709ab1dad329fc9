/*
 * Holds one area detail row at a chainage: two offsets, four levels RL11 to RL22, cut and fill
 * areas, and optionally a width, two heights and an average height.
 */
using System;

namespace DrareRel
{
    [Serializable()]
    public class gRepAreaDetails
    {
        #region Class Local Varaibles

        public double AvgH = 0.0;
        public double H2 = 0.0;
        public double H1 = 0.0;
        public double Width = 0.0;
        public double AFill = 0.0;
        public double ACut = 0.0;
        public double RL22 = 0.0;
        public double RL21 = 0.0;
        public double RL12 = 0.0;
        public double RL11 = 0.0;
        public double OS2 = 0.0;
        public double OS1 = 0.0;
        public double CH = 0.0;

        #endregion

        #region constructor
        /// <summary>
        /// Short form: Width, H1, H2 and AvgH stay 0, so an unsupplied value looks the same as a
        /// real zero.
        /// </summary>
        public gRepAreaDetails(double _CH, double _OS1, double _OS2, double _RL11, double _RL12, double _RL21, double _RL22, double _ACut, double _AFill)
        {
            this.CH = _CH;
            this.OS1 = _OS1;
            this.OS2 = _OS2;
            this.RL11 = _RL11;
            this.RL12 = _RL12;
            this.RL21 = _RL21;
            this.RL22 = _RL22;
            this.ACut = _ACut;
            this.AFill = _AFill;
        }

        /// <summary>
        /// Every value is stored as passed; nothing here checks that Width, H1, H2 or AvgH agree
        /// with the offsets and levels.
        /// </summary>
        public gRepAreaDetails(double _CH, double _OS1, double _OS2, double _RL11, double _RL12, double _RL21, double _RL22, double _ACut, double _AFill, double _Width, double _H1, double _H2, double _AvgH)
        {
            this.CH = _CH;
            this.OS1 = _OS1;
            this.OS2 = _OS2;
            this.RL11 = _RL11;
            this.RL12 = _RL12;
            this.RL21 = _RL21;
            this.RL22 = _RL22;
            this.ACut = _ACut;
            this.AFill = _AFill;
            this.Width = _Width;
            this.H1 = _H1;
            this.H2 = _H2;
            this.AvgH = _AvgH;
        }

        public gRepAreaDetails()
        {
        }

        #endregion
    }
}
