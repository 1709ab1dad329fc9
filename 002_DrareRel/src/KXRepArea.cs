/*
 * Stores one area entry at a chainage, either as a single area or as a cut and fill pair, with a
 * factor and an optional name. Which form gets filled in depends on the constructor used.
 */
using System;


namespace DrareRel
{
    [Serializable()]
	public class KXRepArea
	{
        #region Properties
        public double mCH = 0.0;
        public double mArea = 0.0;
        public double mCutArea = 0.0, mFillArea = 0.0;
        public string mName = string.Empty;
        /// <summary>
        /// Defaults to 1.0, so the constructor that takes only chainage, area and name keeps a
        /// factor of one.
        /// </summary>
        public double mMF = 1.0;

        #endregion

        #region constructor
        public KXRepArea()
        {

        }
        public KXRepArea(double CH, double Area, double MF)
        {
            mCH = CH;
            mArea = Area;
            mMF = MF;
            mCutArea = 0;
            mFillArea = 0;
        }
        /// <summary>
        /// Cut and fill form: mArea is forced to 0, so the single-area form and the split form
        /// never both carry values.
        /// </summary>
        public KXRepArea(double CH, double CutArea, double FillArea, double MF)
        {
            mCH = CH;
            mArea = 0;
            mMF = MF;
            mCutArea = CutArea;
            mFillArea = FillArea;
        }
        public KXRepArea(double CH, double Area, string xName)
        {
            mCH = CH;
            mArea = Area;
            mName = xName;
        }
        public KXRepArea(double CH, double Area, double MF, string xName)
        {
            mCH = CH;
            mArea = Area;
            mMF = MF;
            mCutArea = 0;
            mFillArea = 0;
            mName = xName;
        }
        #endregion
    }
}
