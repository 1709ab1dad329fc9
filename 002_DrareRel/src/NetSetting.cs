/*
 * Holds one setting record as strings that all default to "-", plus a sequence number of 0 and a
 * selection flag of false.
 */
namespace DrareRel
{
	public class NetSetting
	{

        #region Class Properties


        public string xID = "-";
        public string xName = "-";
        public string xDateTimeStamp = "-";
        public string xGUID = "-";
        public string xLicType = "-";
        public string xDescription = "-";
        public string xSetting = "-";
        public string xDrawing = "-";
        public int xSeqNo = 0;
        public bool xxSelected = false;

        #endregion
    }
}
