/*
 * Holds one drawing record as plain public fields. The string fields all start as empty strings
 * rather than null, and the integer record type defaults to 3. The class has no behaviour beyond
 * its empty constructor.
 */
using System;

namespace DrareRel
{
    [Serializable()]
	public class KXDwgDetails
	{
        #region Class Local Variables

        public string xGUID = "";
        public string mType = "";
        public string mDwg1 = "";
        public string mDwg2 = "";
        public string mXref = "";
        public string mRF = "";
        public string mComment = "";
        public string mFinish = "";
        public string mSno1 = "";
        public string mRev1 = "";
        public string mDwnRef = "";
        public int mRecType = 3; // integer 1 for Long Section, 2 = Cross Section, 3 = Other

        #endregion 

        #region Class Constructors

        public KXDwgDetails() { }

        #endregion
    }
}
