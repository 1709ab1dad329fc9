/*
 * Records one chainage range, from mCHFrom to mCHTo, with an item identifier, a validity flag and
 * remarks. The constructors store every value exactly as given.
 */
using System;

namespace DrareRel
{	
    [Serializable()]
    public class KXRepDeduction
    {
        #region properties

        public double mCHFrom = 0.0;
        public double mCHTo = 0.0;
        public string mRemarks;
        public string mItemID = "-";
        public bool mIsValid = true;
        #endregion


        #region constructor
        public KXRepDeduction()
        {
        }
        public KXRepDeduction(string xItemName, double xCHFrom, double xCHTo, bool xIsValid, string xRemarks)
        {
            this.mItemID = xItemName;
            this.mCHFrom = xCHFrom;
            this.mCHTo = xCHTo;
            this.mIsValid = xIsValid;
            this.mRemarks = xRemarks;
        }


        /// <summary>
        /// Leaves mItemID at its default "-". mRemarks is null only when the parameterless
        /// constructor is used.
        /// </summary>
        public KXRepDeduction(double xCHFrom, double xCHTo, bool xIsValid, string xRemarks)
        {
            this.mCHFrom = xCHFrom;
            this.mCHTo = xCHTo;
            this.mIsValid = xIsValid;
            this.mRemarks = xRemarks;
        }
        #endregion

    }
}
