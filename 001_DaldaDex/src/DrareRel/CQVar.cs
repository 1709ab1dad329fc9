/*
 * Holds process-wide settings as static fields grouped into nested static classes, so every form
 * or module reads and writes the same values without passing them around. CQBVar carries the
 * shared MiviTro document, the version text and the path properties. LDT keeps editing flags that
 * ReSetFlags clears together. ConnString builds SQL Server connection strings from its own static
 * fields, and some of its getters overwrite those fields as they run. CQKeyValuePair is a small
 * serializable record of a key and up to three values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;



using System.Windows.Forms;
using System.Xml.Serialization;
using MiviTro.Professional.vdCollections;

using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.Constants;
using MiviTro.Geometry;
using DaldaDex;

namespace DrareRel
{
    public class CQBVar
    {
        /// <summary>
        /// Shared MiviTro document; it stays null until something assigns it.
        /// </summary>
        public static vdDocument mDocument;

        /// <summary>
        /// Built on each read: the fixed build string alone, or with "T" appended while xTesting is
        /// true, so a testing run reports a different version from a normal one.
        /// </summary>
        public static string Version
        {
            get
            {
                string version = "2026022503";
                if (!xTesting)
                {
                    return version;
                }
                return version + "T";
            }
        }

        /// <summary>
        /// These can be set only from inside this assembly but read anywhere. None is given a value
        /// here, so each reads null until assigned. They are separate members from the like-named
        /// fields of the nested Path class.
        /// </summary>
        public static string Path_Drive { get; internal set; }
        public static string Path_Proj { get; internal set; }
        public static string Path_Drawings { get; internal set; }
        public static string Path_Block { get; internal set; }
        public static string Path_Settings { get; internal set; }
        public static string Path_Hatchs { get; internal set; }
        public static string Path_LineTypes { get; internal set; }
        public static string Path_CTB { get; internal set; }
        public static string Path_BackUp { get; internal set; }
        public static string Path_UDC { get; internal set; }
        public static string Misc_InputName { get; internal set; }
        public static string FormShortTitle { get; internal set; }

        /// <summary>
        /// The constructor does nothing; every member is static, so all state lives on the type
        /// rather than on instances.
        /// </summary>
        public CQBVar()
        {
        }

        /// <summary>
        /// xTesting drives the Version suffix. This Cancel is a different field from Misc.Cancel,
        /// so setting one leaves the other unchanged.
        /// </summary>
        public static bool xTesting = false;
        public static bool Cancel = false;
        public static string PrjName = "";
        public static bool xShowMsg2 = false;
        public static bool xShowMsg3 = false;

        /// <summary>
        /// IsDirty starts true. ErrorLog is a single list created with the type, so entries added
        /// from anywhere accumulate in one place.
        /// </summary>
        public static class Misc
        {
            public static string InputValue;
            public static bool Cancel = false;
            public static string FileExt = ".XML";
            public static string ParentFormName = "";
            public static string InputName = "";
            public static string ReqdDataType = "";
            public static bool IsDirty = true;
            public static string FontID = "0";
            public static string FontName = "0";
            public static bool FontUpdateStatus = false;
            public static double StrTextSize = 1d;
            public static double XScale = 0.1;
            public static double YScale = 1d;
            public static List<string> ErrorLog = new List<string>();
            public static double ViewCenterX = 0d;
            public static double ViewCenterY = 0d;
            public static double ViewScale = 3d;
            public static string DisplayString = "";
            public static string LockNo = "";
            public static string Version = "";
        }

        public static class KX
        {
            public static string DataBlockData;
            public static string DataBlockType;
            public static int LineNoForReport;
            public static string MultiSeqLines;
            public static string MultiLRLines;

            /// <summary>
            /// Reads and writes the private xTypeNo, which starts at 1, while TypeNo2 starts at 0.
            /// </summary>
            public static short TypeNo
            {
                get { return xTypeNo; }
                set { xTypeNo = value; }
            }

            public static bool MasterParameters = false;
            public static bool MasterLevels = false;
            public static bool LevelsData = false;
            public static bool Parameters = false;
            public static string TypeName = "";
            public static string TypeName1 = "";
            public static string LineName = "";
            public static string ConVarName = "";
            public static string MulConVarName = "";
            public static string x3DFaceName = "";
            public static string Point = "";
            /// <summary>
            /// One list created with the type and shared by all callers; MinKmNo and MaxKmNo below
            /// start at 0 and 100.
            /// </summary>
            public static List<string> lstPoints = new List<string>();
            public static string CondName = "";
            public static string AreaName = "";
            private static short xTypeNo = 1;
            public static int TypeNo2 = 0;
            public static double MinKmNo = 0d;
            public static double MaxKmNo = 100d;
            public static string ParameterFlag = "-";
            public static string Cur3DModel = "-";
        }

        /// <summary>
        /// Drive and ServerDrive start as the same local folder, ending in a backslash, so text
        /// appended to them lands inside that folder. The other paths start empty.
        /// </summary>
        public static class Path
        {
            public static string xProj = "";
            public static string Settings = "";
            public static string LabTest = "";
            public static string Server = "";
            public static string Database = "";
            public static string Report = "";
            public static string DataFile = "";
            public static string Images = "";
            public static string ReCon = "";
            public static string Drawings = "";
            public static string Meetings = "";
            public static string ErrorLog = "";
            public static string Drive = "C:\\CQ_Projects\\";
            public static string ServerDrive = "C:\\CQ_Projects\\";
            public static string DWGLDT = "";
            public static string DWGLS = "";
            public static string DWGCS = "";
            public static string DWGFF = "";
            public static string DWGMI = "";
            public static string CS = "";
            public static string Data = "";
            public static string LDT = "";
            public static string Books = "";
            public static string Blocks = "";
        }

        public static class PTM
        {
            public static bool AutoReDraw = true;
            public static string TaskLinkLineType = "SOLID";
            public static string PopListOf = "";
            public static bool DelExLinks = true;

            public static class Sel
            {
                public static string Confirmation = "";
            }
        }

        public static class LDT
        {
            public static VdConstSplineFlag ContorsDrawFlag;

            /// <summary>
            /// Clears 25 mode flags in one call, so the next command starts with none of them set.
            /// gPointUpdateFlag, ContorsDrawFlag and the name and format fields keep their values
            /// across a reset. Returns true once the flags are cleared, and false only if an
            /// exception reaches the catch.
            /// </summary>
            public static bool ReSetFlags()
            {
                try
                {
                    gAddNode = false;
                    gDeleteNode = false;
                    gMoveNode = false;
                    gEditCurveNode = false;
                    gHIPAddEndNode = false;
                    gHIPPolyLineFlag = false;
                    gVIPStepMoveH = false;
                    gVIPStepMoveV = false;
                    gVIPExtPrev = false;
                    gVIPExtNext = false;
                    gVIPDeleteInBet = false;
                    gVIPDeleteInBetFirstClick = false;
                    gLsStringMoveNode = false;
                    gLsStringExtFromPrevNode = false;
                    gLsStringExtFromNextNode = false;
                    gLsStringAlignInBet = false;
                    gLsStringAlignInBetFirstClick = false;
                    gLSDrawBottomText = false;
                    gStringAddNodeByClick = false;
                    gStringAddNodeByPoint = false;
                    gStringDeleteNode = false;
                    gStringMoveNode = false;
                    gStringTrimUp = false;
                    gStringTrimDown = false;
                    gStringTrimSide = false;
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            public static bool gVIPDeleteInBetFirstClick = false;
            public static bool gLsStringMoveNode = false;
            public static bool gLsStringExtFromPrevNode = false;
            public static bool gLsStringExtFromNextNode = false;
            public static bool gLsStringAlignInBet = false;
            public static bool gLsStringAlignInBetFirstClick = false;
            public static bool gStringAddNodeByClick = false;
            public static bool gStringAddNodeByPoint = false;
            public static bool gStringDeleteNode = false;
            public static bool gStringMoveNode = false;
            public static bool gStringTrimUp = false;
            public static bool gStringTrimDown = false;
            public static bool gStringTrimSide = false;
            public static bool gLSDrawBottomText = false;
            /// <summary>
            /// These names start null rather than empty, while gPointFormat starts as "XYZ".
            /// </summary>
            public static string gAlignmentName = null;
            public static string gStringName = null;
            public static bool gAddNode = false;
            public static bool gDeleteNode = false;
            public static bool gMoveNode = false;
            public static bool gEditCurveNode = false;
            public static bool gHIPAddEndNode = false;
            public static bool gHIPPolyLineFlag = false;
            public static bool gVIPStepMoveH = false;
            public static bool gVIPStepMoveV = false;
            public static bool gVIPExtPrev = false;
            public static bool gVIPExtNext = false;
            public static bool gVIPDeleteInBet = false;
            public static bool gPointUpdateFlag = false;
            public static string gPointGroupName = null;
            public static string gPointFormat = "XYZ";
        }

        /// <summary>
        /// The getters below write to these shared fields as they build strings. The order in which
        /// properties are read therefore decides what ServerMaster produces.
        /// </summary>
        public static class ConnString
        {
            public static string LogInApp;
            public static string MCID;
            public static string RegNo;

            /// <summary>
            /// Addresses of the QualiSpace SQL server and of the Azure server, kept per user in the
            /// registry and read on each use; both default to this machine.
            /// </summary>
            public static string ServerIP { get { return Application.UserAppDataRegistry.GetValue("KXNetServerIP", "127.0.0.1").ToString(); } }
            public static string AzureServer { get { return Application.UserAppDataRegistry.GetValue("KXAzureServer", "127.0.0.1").ToString(); } }

            /// <summary>
            /// Wraps the private xPassword. The connection-string getters set it through this
            /// property, and xGetDBStrConn reads it back.
            /// </summary>
            public static string Password
            {
                get { return xPassword; }
                set { xPassword = value; }
            }

            /// <summary>
            /// Each read resets DBName, UserName and Password before building an encrypted TCP
            /// string to AzureServer on port 1433. Those values stay set afterwards, so a later
            /// ServerMaster with xServerName "Azure" logs in as cq_app_login.
            /// </summary>
            public static string KXEndUserAzure
            {
                get
                {
                    DBName = "CQ_KXPRJ";
                    UserName = "app_login";
                    Password = "<password>";
                    return "Server=tcp:" + AzureServer + ",1433;Initial Catalog=" + DBName + ";Persist Security Info=False;User ID=" + UserName + ";Password=" + Password + ";MultipleActiveResultSets=False;Encrypt=True;TrustServerCertificate=False;Connection Timeout=30;";
                }
            }

            /// <summary>
            /// Works like KXEndUserAzure, but also copies the registry ServerIP into DB_IPAddress,
            /// which xGetDBStrConn later reads. This string uses a plain Data Source with no tcp:
            /// prefix and a fixed 30-second timeout.
            /// </summary>
            public static string KXEndUserQualiSpace
            {
                get
                {
                    DB_IPAddress = ServerIP;
                    DBName = "CQ_KXPRJ";
                    UserName = "app_login";
                    Password = "<password>";
                    return "Data Source=" + DB_IPAddress + ";Initial Catalog=" + DBName + "; User ID=" + UserName + "; Password = " + Password + ";Connection Timeout=30;";
                }
            }

            /// <summary>
            /// Targets the master catalog using whatever address, user and password the fields hold
            /// at that moment. With the starting values it yields Data Source=tcp:- and User
            /// ID=cq_-.
            /// </summary>
            public static string ServerMaster
            {
                get { return xGetDBStrConn(xServerName, "master"); }
            }

            /// <summary>
            /// Only the exact, case-sensitive text "Azure" selects the Azure form, which always
            /// prefixes the user with cq_ and fixes the timeout at 30. Otherwise the user gets cq_
            /// unless it is exactly "sa": "app_login" becomes "cq_app_login", while "sa" stays
            /// "sa". The parameter hides the static xServerName inside this method.
            /// </summary>
            private static string xGetDBStrConn(string xServerName, string xCatalogName)
            {
                if (xServerName == "Azure")
                {
                    return "Server=tcp:" + AzureServer + ",1433;Initial Catalog=" + xCatalogName + ";Persist Security Info=False;User ID=cq_" + UserName + ";Password=" + Password + ";MultipleActiveResultSets=False;Encrypt=True;TrustServerCertificate=False;Connection Timeout=30;";
                }
                string dbUser = UserName;
                if (dbUser != "sa")
                {
                    dbUser = "cq_" + dbUser;
                }
                // The tcp: prefix selects TCP/IP (the Network Library keyword is refused outside
                // Windows). TimeOut is inserted as text, so it must hold a whole number of seconds
                // for the string to parse.
                return "Data Source=tcp:" + DB_IPAddress + ";Initial Catalog=" + xCatalogName + "; User ID=" + dbUser + "; Password = " + Password + ";Connection Timeout= " + TimeOut + " ;";
            }

            /// <summary>
            /// The address and credentials start as "-" until a getter or caller sets them. DBName
            /// starts as CQAuth and TimeOut as the text "30".
            /// </summary>
            public static string DB_IPAddress = "-";
            public static string UserName = "-";
            private static string xPassword = "-";
            public static string CQUserName = "-";
            public static string CQPassword = "-";
            public static string DBName = "CQAuth";
            public static string TimeOut = "30";
            /// <summary>
            /// Its starting value NonAzure selects the tcp: Data Source form in xGetDBStrConn.
            /// </summary>
            public static string xServerName = "NonAzure";
        }
    }

    /// <summary>
    /// Serializable allows runtime serialization. The empty constructor lets XmlSerializer create
    /// instances, which leaves every property null until it is set.
    /// </summary>
    [Serializable]
    public class CQKeyValuePair
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public string Value1 { get; set; }
        public string Value2 { get; set; }

        public CQKeyValuePair()
        { 

        }
        /// <summary>
        /// Value1 and Value2 default to empty strings, so they hold null only when null is passed
        /// in.
        /// </summary>
        public CQKeyValuePair(string xKey, string xValue, string xValue1 = "", string xValue2 = "")
        {
            Key = xKey;
            Value = xValue;
            Value1 = xValue1;
            Value2 = xValue2;
        }
    }


}
