/*
 * Gathers many settings collections into one serializable object: a set of typed lists, a video
 * name and a version string. The constructor creates each list empty, so code that loads or edits
 * settings can add to any list at once without null checks. mVerNo is a plain property over a
 * private field and does no validation.
 */
#region NameSpaces

using System;
using System.Collections.Generic;

#endregion

namespace DrareRel
{
    [Serializable()]
	public	class KXSettings
	{


        #region Class Local Variable

        public List<KXLevel> mLevels; // Levels
        public List<KXBuildDef> mBuildDefs; // Build
        public List<KXParameter> mParameters; // Parameters
        public List<KXType> mTypeNames; // Type Inf
        public List<KXTypeCondition> mTypeConditions; // Type Conditions
        /// <summary>
        /// mDwgDetails and mDwgDetails1s are separate lists of different element types, so entries
        /// added to one never appear in the other.
        /// </summary>
        public List<KXDwgDetails> mDwgDetails;

        public List<KXDwgDetails1> mDwgDetails1s;
        public List<KXAreaDefn> mAreaComplexDefs;
        public List<KXLenDef> mLenComplexDefs;
        public List<KXGrpArea> mGroupAreas;// Group Areas
        public List<KXRLChart> mCQRLCharts;// CQ RL Charts
        public List<KXCustomRep> mCustomReports;
        public List<KXScript> mCQScripts;// CQ Script
        public List<KXLookUpDef> mCQDefLookUps;
        public List<KXLookUpData> mLookUpData;
        public List<gFont> mFonts;
        public List<KXCondition1> mConditions1;
        public List<gEntity> mLDTEntitys;
        public List<LSDwgDef> mLDTLSDwgDef;
        public List<LSDesDef> mLDTLSDesDef;
        public List<gPointsPlan> mLDTPointsPlan;

        /// <summary>
        /// A second KXScript list kept apart from mCQScripts; both start empty and nothing here
        /// copies between them.
        /// </summary>
        public List<KXScript> mLDTCQScripts;
        public List<KXANParameter> mANParams;
        public List<KXEntity> mEntitys;

        public string mVideoName = "";


        #endregion

        #region Properties

        /// <summary>
        /// Backing field for mVerNo; it is an empty string until set.
        /// </summary>
        private string xVerNo = "";

        public string mVerNo
        {
            get { return xVerNo; }
            set { xVerNo = value; }
        }
           
        #endregion

        #region constructor

        /// <summary>
        /// Every collection field is null until this constructor assigns it, and the Serializable
        /// attribute on its own does not create any of them.
        /// </summary>
        public KXSettings()
        {
             mLevels = new List<KXLevel>();
             mBuildDefs = new List<KXBuildDef>();
             mParameters = new List<KXParameter>();
             mTypeNames = new List<KXType>();
             mTypeConditions = new List<KXTypeCondition>();
             mDwgDetails = new List<KXDwgDetails>();
             mDwgDetails1s = new List<KXDwgDetails1>();
             mAreaComplexDefs = new List<KXAreaDefn>();
             mLenComplexDefs = new List<KXLenDef>();
             mGroupAreas = new List<KXGrpArea>();
             mCQRLCharts = new List<KXRLChart>();
             mCustomReports = new List<KXCustomRep>();
             mCQScripts = new List<KXScript>();
             mCQDefLookUps = new List<KXLookUpDef>();
             mLookUpData = new List<KXLookUpData>();
             mFonts = new List<gFont>();
             mConditions1 = new List<KXCondition1>();
             mLDTEntitys = new List<gEntity>();
             mLDTLSDwgDef = new List<LSDwgDef>();
             mLDTLSDesDef = new List<LSDesDef>();
             mLDTPointsPlan = new List<gPointsPlan>();
             mLDTCQScripts = new List<KXScript>();
             mANParams = new List<KXANParameter>();
             mEntitys = new List<KXEntity>();
             mVideoName = "";
        }

        
        #endregion
    }
}
