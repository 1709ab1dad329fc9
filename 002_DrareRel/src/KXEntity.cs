using System;

namespace DrareRel
{
	/// <summary>
	/// A drawing layer definition: name, type, colour, line style, point style and display flags,
	/// kept in KXSettings.mEntitys and serialized with it.
	/// </summary>
	[Serializable()]
	public class KXEntity
	{


        #region Class Local Varialbes

        public string gEntityLineWeight;

        public string gEntityType;
        public string gEntityName;

        public bool xBuild = false;

        /// <summary>
        /// Colour is stored as a 16-bit index; 0 is the value when no colour is given.
        /// </summary>
        public Int16 gEntityColor = 0;
        public string gEntityLineType;
        public string gPointStyle;
        public string gPointSize;
        public double gInc = 0.0;
        public double gLOS = 0.0;
        public double gROS = 0.0;
        public double gVerScale = 0.0;
        /// <summary>
        /// Set from the xno constructor argument; SeqNo is a separate ordering value.
        /// </summary>
        public int gEntKey = 0;
        public int SeqNo = 0;
        public bool Show = false;
        public bool Lock = false;

        public int TypeNo = 0;

        #endregion

        #region constructors

        /// <summary>
        /// This is the basic constructor that is being used to create the entity with all information
        /// </summary>
        /// <param name="gentitylinetype"></param>
        /// <param name="gentitytype"></param>
        /// <param name="typeno"></param>
        /// <param name="xlock"></param>
        /// <param name="xcolor"></param>
        /// <param name="xshow"></param>
        /// <param name="xentityname"></param>
        /// <param name="xno"></param>
        /// <param name="seqno"></param>
        
		public KXEntity(string gentitylinetype, string gentitytype, int typeno, bool xlock, Int16 xcolor, bool xshow, bool xbuild, string xentityname, int xno, int seqno)
		{

            gEntityType = gentitytype;
            gEntityName = xentityname;
            gEntityColor = xcolor;
            gEntityLineType = gentitylinetype;
            // This overload has no line-weight argument, so it always takes "LW_BYLAYER"; use the
            // overload that takes gentitylineweight to set one.
            gEntityLineWeight = "LW_BYLAYER";
            // Both full constructors set point style "34" and size "0.1" as strings, not numbers.
            gPointStyle = "34";
            gPointSize = "0.1";
            gEntKey = xno;
            SeqNo = seqno;
            Show = xshow;
            Lock = xlock;
            TypeNo = typeno;
            this.xBuild = xbuild;

        }

        /// <summary>
        /// This is the basic constructor that is being used to create the entity with all information
        /// </summary>
        /// <param name="gentitylinetype"></param>
        /// <param name="gentitytype"></param>
        /// <param name="typeno"></param>
        /// <param name="xlock"></param>
        /// <param name="xcolor"></param>
        /// <param name="xshow"></param>
        /// <param name="xentityname"></param>
        /// <param name="xno"></param>
        /// <param name="seqno"></param>
        public KXEntity(string gentitylineweight, string gentitylinetype, string gentitytype, int typeno, bool xlock, Int16 xcolor, bool xshow, bool xbuild, string xentityname, int xno, int seqno)
        {

            gEntityType = gentitytype;
            gEntityName = xentityname;
            gEntityColor = xcolor;
            gEntityLineType = gentitylinetype;
            gEntityLineWeight = gentitylineweight;
            gPointStyle = "34";
            gPointSize = "0.1";
            gEntKey = xno;
            SeqNo = seqno;
            Show = xshow;
            Lock = xlock;
            TypeNo = typeno;
            this.xBuild = xbuild;

        }



        /// <summary>
        /// This is the constructor for the Point Only Type show will add Points with symbol and Value
        /// </summary>
        /// <param name="typeno"></param>
        /// <param name="xlock"></param>
        /// <param name="xcolor"></param>
        /// <param name="xshow"></param>
        /// <param name="xentityname"></param>
        /// <param name="xno"></param>
        /// <param name="seqno"></param>
        public KXEntity(int typeno, bool xlock, Int16 xcolor, bool xshow, string xentityname, int xno, int seqno)
        {

            // The point-only constructor fixes the type to "PTS" and the line type to "SOLID". It
            // never sets gEntityLineWeight (left null) or xBuild (left false).
            gEntityType = "PTS";
            gEntityName = xentityname;
            gEntityColor = xcolor;
            gEntityLineType = "SOLID";
            gPointStyle = "34";
            gPointSize = "0.1";
            gEntKey = xno;
            SeqNo = seqno;
            Show = xshow;
            Lock = xlock;
            TypeNo = typeno;

        }


		/// <summary>
		/// Parameterless constructor for serialization; every string field stays null.
		/// </summary>
		public KXEntity()
		{
		}
		#endregion

	}
}
