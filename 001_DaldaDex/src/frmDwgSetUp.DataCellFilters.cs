/*
 * Holds per-form default colour indices, font and item labels, and four predicate classes that
 * pick "DataBlock" records whose V2 is "Data", whose xType equals the form's static mTypeNo and
 * whose V1 equals one block number. Each class keeps the block number and an index as strings,
 * then compares that index with the record's V3 (row) or V4 (column) as integers.
 */
using System;
using System.Windows.Forms;

namespace DaldaDex;

public partial class frmDwgSetUp : Form
{
    /// <summary>
    /// These colour fields are static, so every instance of the form shares and sees changes to
    /// them.
    /// </summary>
    private static int mVerNormalColorInd = -16777216;

    private static int mVerHeavyColorInd = -16777216;

    private static int mHorNormalColorInd = -16777216;

    private static int mHorHeavyColorInd = -16777216;

    private static int mVerticalColorInd = -16777216;

    private string mCurFontName = "KX-General";

    private static string mLinItem = "Dist";

    private static string mHWNItem = "HorWidth";

    private static string mPSNItem = "Slope";

    private static string mLPNItem = "RLPoint";

    private static string mVPNItem = "Vertical";

    private static string mVARItem = "Variable";

    private static string mTTRItem = "TTR";

    private string mHatchSeqOrLR = "Seq";

    private static string mCaller = "";

    private sealed class DataCellAfterRow
    {
        public string xBlkNo;

        public string xRowIndex;

        public DataCellAfterRow()
        {
        }

        internal bool IsMatch(DrareRel.KXDwgDetails1 p)
        {
            // The index test runs last, so Convert.ToInt32 parses V3 only for records that pass
            // the other checks; a non-numeric V3 or xRowIndex then throws FormatException. With
            // xRowIndex "3", V3 "4" matches but "3" does not.
            return p.xType == frmDwgSetUp.mTypeNo && p.xItem == "DataBlock" && p.V1 == this.xBlkNo && p.V2 == "Data" && System.Convert.ToInt32(p.V3) > System.Convert.ToInt32(this.xRowIndex);
        }
    }

    private sealed class DataCellAfterColumn
    {
        public string xBlkNo;

        public string xColIndex;

        public DataCellAfterColumn()
        {
        }

        internal bool IsMatch(DrareRel.KXDwgDetails1 p)
        {
            // Same filter on the column index V4, keeping only columns strictly after xColIndex.
            return p.xType == frmDwgSetUp.mTypeNo && p.xItem == "DataBlock" && p.V1 == this.xBlkNo && p.V2 == "Data" && System.Convert.ToInt32(p.V4) > System.Convert.ToInt32(this.xColIndex);
        }
    }

    private sealed class DataCellFromRow
    {
        public string xBlkNo;

        public string xRowIndex;

        public DataCellFromRow()
        {
        }

        internal bool IsMatch(DrareRel.KXDwgDetails1 p)
        {
            // The negated less-than means greater-or-equal, so unlike DataCellAfterRow the row
            // equal to xRowIndex itself also matches.
            return p.xType == frmDwgSetUp.mTypeNo && p.xItem == "DataBlock" && p.V1 == this.xBlkNo && p.V2 == "Data" && !(System.Convert.ToInt32(p.V3) < System.Convert.ToInt32(this.xRowIndex));
        }
    }

    private sealed class DataCellFromColumn
    {
        public string xBlkNo;

        public string xColIndex;

        public DataCellFromColumn()
        {
        }

        internal bool IsMatch(DrareRel.KXDwgDetails1 p)
        {
            // Greater-or-equal on V4: with xColIndex "2", columns 2 and above match.
            return p.xType == frmDwgSetUp.mTypeNo && p.xItem == "DataBlock" && p.V1 == this.xBlkNo && p.V2 == "Data" && !(System.Convert.ToInt32(p.V4) < System.Convert.ToInt32(this.xColIndex));
        }
    }
}
