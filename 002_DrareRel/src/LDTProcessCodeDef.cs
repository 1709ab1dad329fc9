/*
 * Holds display settings for one code: a type, a name and a layer, then field groups prefixed
 * PtSym, PtTxt, PtNo and Pl. There is no constructor, so strings start null, numbers 0 and flags
 * false until a caller fills them.
 */
using System;

namespace DrareRel
{
	[Serializable()]
	public class LDTProcessCodeDef
	{
        #region Class Local Varaibles
       public string Type;  
	   public string Name;
	   public string Layer;
	   public int PtColIndex = 0;
	   public string PtSym;
	   public bool PtSymchk;
	   public double PtSymSca = 0.0;
	   public double PtSymOri = 0.0;
	   public double PtSymDX = 0.0;
	   public double PtSymDY = 0.0;
	   public string PtSymLay;
	   public string PtTxtLay;
	   public string PtTxtDes;
	   public bool PtTxtchk;
	   public double PtTxtSz = 0.0;
	   public double PtTxtOri = 0.0;
	   public double PtTxtDX = 0.0;
	   public double PtTxtDY = 0.0;
	   public string PtNo;
	   public string PtNoLay;
	   public bool PtNochk;
	   public double PtNoTxtSz = 0.0;
	   public double PtNoOri = 0.0;
	   public double PtNoDX = 0.0;
	   public double PtNoDY = 0.0;
	   public string PlLType;
	   public string PlHatPat;
	   public double PlHatSca = 0.0;
	   public double PlHatOri = 0.0;
	   public double PlSegLen = 0.0;
	   public bool PlClosed;
       public bool PlHat;


        #endregion
    }
}
