/*
 * Holds one script line: an identifier, a name, a sequence number, a command identifier and ten
 * string values V1 to V10.
 */
using System;

namespace DrareRel
{
    [Serializable()]
	public class KXScript
	{


        #region Class Local Variables

        public string xID;
        public string xName;
        public int xSeqNo = 0;
        public string xCmdID;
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

        #endregion 

        #region Class Constructor

        /// <summary>
        /// The arguments run in reverse of the field order, V10 first and xId last. A call that
        /// lists its values as V1..V10 puts each value in the wrong field; for example, the first
        /// argument always lands in V10.
        /// </summary>
        public KXScript(string v10, string v9, string v8, string v7, string v6, string v5, string v4, string v3, string v2, string v1, string xCmdID, int SeqNo, string xName, string xId)
        {
            this.V10 = v10;
            this.V9 = v9;
            this.V8 = v8;
            this.V7 = v7;
            this.V6 = v6;
            this.V5 = v5;
            this.V4 = v4;
            this.V3 = v3;
            this.V2 = v2;
            this.V1 = v1;
            this.xCmdID = xCmdID;
            this.xSeqNo = SeqNo;
            this.xName = xName;
            this.xID = xId;
        }



		public KXScript()
		{
		}
		#endregion
    }
}
