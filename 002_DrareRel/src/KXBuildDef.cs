using System;

namespace DrareRel
{
    /// <summary>
    /// One build-definition row of a type: a point, a calculated value, a line sequence or a
    /// level process. xCMDType names the command and V1..V14 hold its arguments.
    /// </summary>
    [Serializable()]
    public class KXBuildDef
    {

        #region Constants

        // Calculate-data methods, kept in V1 of a "CalculateData" row.
        public const string gcOCLCalculateData = "CalculateData";
        public const string gcOCLFromPoints = "FromPoints";
        public const string gcOCLFromLines = "FromLines";
        public const string gcOCLAvgLevel = "AvgLevel";
        public const string gcOCLConditional = "Conditional";
        public const string gcOCLFromEqn = "FromEqn";
        public const string gcOCLFromLookUp = "FromLookUp";
        public const string gcOCLXY = "XY";
        public const string gcOCLArea = "Area";
        public const string gcOCLLength = "Length";
        public const string gcOCLCutFillWidths = "CutFillWidths";
        public const string gcOCLModifyIfBet = "ModifyIfBet";
        public const string gcOCLShiftIfBet = "ShiftIfBet";
        public const string gcOCLModifyIfNotInBet = "ModifyIfNotInBet";

        #endregion

        #region Class Local Variables

        public int xType;
        public string xBDName;
        public int xBDKey;
        public string xCMDType;
        public int xSeqNo = 0;
        public string V1;
        public string V2;
        public string V3;
        public string V4;
        public string V5;
        public string V6;
        public string V7;
        public string V8;
        public string V9;
        public string V10;
        public string V11;
        public string V12;
        public string V13;
        public string V14;
        public string xCondition;

        #endregion

        #region Class Constructor

        public KXBuildDef()
        {
        }

        public KXBuildDef(int xtype, string xbdname, int xbdkey, string xcmdtype, int xseqno, string v1, string v2, string v3, string v4, string v5, string v6, string v7, string v8, string v9, string v10, string v11, string v12, string v13, string v14, string xcondition)
        {
            this.xType = xtype;
            this.xBDName = xbdname;
            this.xBDKey = xbdkey;
            this.xCMDType = xcmdtype;
            this.xSeqNo = xseqno;
            this.V1 = v1;
            this.V2 = v2;
            this.V3 = v3;
            this.V4 = v4;
            this.V5 = v5;
            this.V6 = v6;
            this.V7 = v7;
            this.V8 = v8;
            this.V9 = v9;
            this.V10 = v10;
            this.V11 = v11;
            this.V12 = v12;
            this.V13 = v13;
            this.V14 = v14;
            this.xCondition = xcondition;
        }

        /// <summary>
        /// A copy of xBD that belongs to the type xtype, as used when a type's definitions are
        /// copied to another type.
        /// </summary>
        public KXBuildDef(int xtype, KXBuildDef xBD)
            : this(xtype, xBD.xBDName, xBD.xBDKey, xBD.xCMDType, xBD.xSeqNo, xBD.V1, xBD.V2, xBD.V3, xBD.V4, xBD.V5, xBD.V6, xBD.V7,
                  xBD.V8, xBD.V9, xBD.V10, xBD.V11, xBD.V12, xBD.V13, xBD.V14, xBD.xCondition)
        {
        }

        #endregion
    }
}
