// Stand-in: the core of the CAD component is not in the commit; the constant sets its figures use.
namespace MiviTro.Professional.Constants
{
    /// <summary>Line weights in hundredths of a millimetre (the DXF 370 values); negative values mean by layer/block/default.</summary>
    public enum VdConstLineWeight
    {
        LW_BYLAYER = -1, LW_BYBLOCK = -2, LW_DOCUMENTDEFAULT = -3, LW_DEFAULT = -3,
        LW_0 = 0, LW_5 = 5, LW_9 = 9, LW_13 = 13, LW_15 = 15, LW_18 = 18, LW_20 = 20, LW_25 = 25, LW_30 = 30, LW_35 = 35,
        LW_40 = 40, LW_50 = 50, LW_53 = 53, LW_60 = 60, LW_70 = 70, LW_80 = 80, LW_90 = 90, LW_100 = 100, vdLnWt100 = 100,
        LW_106 = 106, LW_120 = 120, LW_140 = 140, LW_158 = 158, LW_200 = 200, LW_211 = 211
    }
    public enum VdConstHorJust { VdTextHorLeft = 0, VdTextHorCenter = 1, VdTextHorRight = 2, VdTextHorAligned = 3, VdTextHorMiddle = 4, VdTextHorFit = 5 }
    public enum VdConstVerJust { VdTextVerBaseLine = 0, VdTextVerBottom = 1, VdTextVerCen = 2, VdTextVerMiddle = 2, VdTextVerTop = 3 }
    public enum VdConstFill
    {
        VdFillModeNone = 0, VdFillModeSolid = 1, VdFillModeHatch = 2, VdFillModePattern = 2, VdFillModeHatchBlock = 3, VdFillModeImage = 4,
        VdFillModeSingleHatch = 5, VdFillModeDoubleHatch = 6, VdFillModeHatchBDiagonal = 7, VdFillModeHatchCross = 8,
        VdFillModeHatchDiagCross = 9, VdFillModeHatchFDiagonal = 10, VdFillModeHatchHorizontal = 11, VdFillModeHatchVertical = 12
    }
    public enum VdConstPlineFlag { PlFlagOPEN = 0, PlFlagCLOSE = 1 }
    public enum VdConstSplineFlag { SFlagSTANDARD = 0 }
    public enum VdConstImg { VdImageShowImage = 1 }
    public enum VdConstFilterFig { FILTERFIG_NONE = 0, FILTERFIG_GETEPOINTNTITY = 1, FILTERFIG_MOUSE_OVER = 2 }
    public enum VdConstTextstyleFlag { LEFTTORIGHT = 0, BACKWARD = 2, UPSIDEDOWN = 4, BACKWARD_UPSIDEDOWN = 6 }
    /// <summary>The kinds of extra property values (the DXF extended data group codes).</summary>
    public enum VdConstXPropType
    {
        XD_NULL = 0, XD_STRING = 1000, XD_BINDATA = 1004, XD_OBJHANDLE = 1005, XD_POINT = 1010, XD_WORLDPOS = 1011,
        XD_WORLDDISP = 1012, XD_WORLDDIR = 1013, XD_REAL = 1040, XD_DIST = 1041, XD_SCALE = 1042, XD_INT = 1070, XD_LONG = 1071
    }
    /// <summary>The flags of a multiline style (the DXF MLINESTYLE 70 values).</summary>
    [System.Flags]
    public enum VdMultilineFlags
    {
        None = 0, Fill_on = 1, DisplayMiters = 2, Start_Square_Line = 16, Start_Inner_Arc = 32, Start_Outer_Arc = 64,
        End_Square_Line = 256, End_Inner_Arc = 512, End_Outer_Arc = 1024
    }
    /// <summary>How a table object or figure is being made.</summary>
    public enum ConstPrimaryObjectFlag { vdPrimaryDefault = 0, vdPrimaryCopyMem = 1 }
}
