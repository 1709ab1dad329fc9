/*
 * Holds ten path strings in a nested static class; each starts as an empty string, and any code in
 * the process can read or reassign it.
 */
namespace DaldaDex;

public static class GNetVar
{
    public static class Path
    {
        public static string SurveyData = "";
        public static string DesData = "";
        public static string TypeAssign = "";
        public static string AreaDef = "";
        public static string LenDef = "";
        public static string GrpArea = "";
        public static string RLChart = "";
        public static string CustRep = "";
        public static string DwgSetUp = "";
        public static string DwgSetUp1 = "";
    }
}
