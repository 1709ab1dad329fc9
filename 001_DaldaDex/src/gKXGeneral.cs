using System;

namespace DaldaDex
{
    /// <summary>
    /// One entry of the component catalogue (KXComponents). xV lists twenty ';'-separated values,
    /// a caption and a flag for each of the ten input fields: caption 1, flag 1, caption 2, flag
    /// 2 and so on. Captions are xV01 to xV010 and flags xV101 to xV110; a missing value reads
    /// "-".
    /// </summary>
    public class gKXGeneral
    {
        public int xId;
        public string xName;
        public int xSeqNo;
        public string xV01, xV02, xV03, xV04, xV05, xV06, xV07, xV08, xV09, xV010;
        public string xV101, xV102, xV103, xV104, xV105, xV106, xV107, xV108, xV109, xV110;

        public gKXGeneral()
        {
        }

        public gKXGeneral(int xId, string xName, int xSeqNo, string xV)
        {
            this.xId = xId;
            this.xName = xName;
            this.xSeqNo = xSeqNo;
            string[] xP = (xV ?? "").Split(';');
            Func<int, string> xAt = i => i < xP.Length ? xP[i] : "-";
            xV01 = xAt(0); xV101 = xAt(1); xV02 = xAt(2); xV102 = xAt(3); xV03 = xAt(4); xV103 = xAt(5);
            xV04 = xAt(6); xV104 = xAt(7); xV05 = xAt(8); xV105 = xAt(9); xV06 = xAt(10); xV106 = xAt(11);
            xV07 = xAt(12); xV107 = xAt(13); xV08 = xAt(14); xV108 = xAt(15); xV09 = xAt(16); xV109 = xAt(17);
            xV010 = xAt(18); xV110 = xAt(19);
        }
    }
}
