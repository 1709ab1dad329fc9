/*
 * Static helpers for a levels and cross-section program. They read, edit and interpolate the
 * points of levels at chainages, build the project folders, and save, back up, migrate and load
 * the project settings. Every point edit follows one pattern: KXCS.Deserialise loads a chainage's
 * section into the shared KXCS.CS, its mPoints list is filtered or changed by level number (LvNo)
 * and chainage (CH), and KXCS.Searilize writes it back before the next chainage is loaded.
 * Interpolation runs from Interpolate to Interpolate1, then xInterpolate and xInterpolate1, then
 * xInterpolateEq or xInterpolateUnEq, and TransferToCS stores the new points. Settings go out
 * through xSaveSettings, which gathers every store's list into one DrareRel.KXSettings, and come
 * back through XMLDeserializeKXSettings and SplitSettings; CheckProjFolderStructure must run
 * first, because it sets the CQBVar.Path members that every path here is built from.
 */
using DrareRel;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DaldaDex
{
    /// <summary>
    /// Holds no state of its own. Everything it reads or changes lives in CQBVar, KXCS and the
    /// other static stores, so all callers share one project, one current chainage
    /// (KXChainages.CurKM) and one loaded section (KXCS.CS).
    /// </summary>
    public class KXFunctions
    {
        /// <summary>
        /// Follows Parent links up to the top of the tree and returns that node's Name; a node that
        /// is already a root returns its own name. A null node throws on the first Parent read and
        /// comes back as an empty string.
        /// </summary>
        public static string GetRootNodeName(TreeNode xNode)
        {
            try
            {
                //Since the Node is not defined as off any tree just search till Root Node
                while (xNode.Parent != null)
                    xNode = xNode.Parent;
                return xNode.Name;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Refreshes the colors held by the levels, fonts and drawing-detail stores, in that order.
        /// SplitSettings calls it last, after all three stores are filled. Any exception is
        /// dropped, so a failure in one store skips the stores after it and the caller is not told.
        /// </summary>
        private static void UpDateColor()
        {
            try
            {
                KXLevels.UpDateColor();
                gFonts.xUpDateColor();
                DwgDetails.xUpDateColor();
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Adds one drawing-detail entry of kind "Trim" that pairs two levels by name: LevelNo1 and
        /// LevelNo2 become "Line" plus the number, so 3 and 7 give "Line3" and "Line7". HighLow is
        /// passed through as the side and mTypeNo as the type number. Every header, the layer, the
        /// middle and the column are "0", every footer is "--", and the drawing color is the fixed
        /// 114100. Exceptions are ignored, so nothing is added when one occurs.
        /// </summary>
        public static void AddDwgDetailTrim(int LevelNo1, int LevelNo2, string HighLow, int mTypeNo)
        {
            try
            {
                string L1 = "Line" + System.Convert.ToString(LevelNo1);
                string Ldata = "Line" + System.Convert.ToString(LevelNo2);
                string Lside = HighLow;
                string LColumn = "0";
                string LMiddle = "0";
                string LLayer = "0";
                string L4Header = "0";
                string L3Header = "0";
                string L2Header = "0";
                string L1Header = "0";
                string L4Foot = "--";
                string L3Foot = "--";
                string L2Foot = "--";
                string L1Foot = "--";
                int LDrawingColor = 114100;
                DwgDetails.AddSingle(new DrareRel.KXDwgDetails(L1Foot, L2Foot, L3Foot, L4Foot, L1Header, L2Header, L3Header, L4Header, LLayer, LMiddle, LColumn, Lside, Ldata, L1, "Trim", "0", LDrawingColor, mTypeNo));

            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Finds the level height at offset xOS by linear interpolation between the two points that
        /// bracket it. It works on a copy sorted by OS, so the caller's list keeps its order.
        /// RetPoint always carries xCH and xOS, but its Z is set only when true is returned. The
        /// result is false for a null list, for an empty list (xLevel[0] throws and the exception
        /// is caught) and for an offset left of the first point.
        /// </summary>
        public static bool GetPointOnLevelForOS(List<KXPoint> xLevel, double xCH, double xOS, out KXPoint RetPoint)
        {
            RetPoint = new KXPoint();
            RetPoint.OS = xOS;
            RetPoint.CH = xCH;
            try
            {
                if (xLevel == null) return false;
                var sortedList = xLevel.OrderBy(p => p.OS).ToList();
                xLevel = sortedList;
                int i = 0;
                if (xLevel[0].OS > xOS) return false;
                // An exact hit on the first point is answered here, before the loop. Otherwise the
                // loop would stop at i = 0 and the interpolation would read xLevel[-1].
                if (xLevel[0].OS == xOS) { RetPoint.Z = xLevel[0].Z; return true; }
                // Advances to the first point whose OS is not below xOS, so xLevel[i - 1] is the
                // last point below it. If the offset lies beyond the last point, the indexing runs
                // past the end, and that path ends in the catch and returns false.
                while (xLevel[i].OS < RetPoint.OS)
                {
                    i++;
                    if (i > xLevel.Count) return false;
                }
                // Worked example: points at OS 0, 5 and 10 with Z 100, 105 and 110, and xOS 7,
                // stop the loop at i = 2, so Z = 105 + (110 − 105) × (7 − 5) / (10 − 5) = 107. An
                // exact hit on a later point gives a fraction of 1 and returns that point's Z.
                RetPoint.Z = xLevel[i - 1].Z + (xLevel[i].Z - xLevel[i - 1].Z) * (xOS - xLevel[i - 1].OS) / (xLevel[i].OS - xLevel[i - 1].OS);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the points sorted by OS, with near-duplicate offsets removed. A point is dropped
        /// when its OS is less than 0.0001 past the last kept OS, so each comparison is made
        /// against the kept point and not the one just removed. Example: OS 1.0, 1.00005, 1.00009
        /// and 1.0002 keep only 1.0 and 1.0002. Fewer than two points come back as the same list
        /// object; a null list throws and comes back as a new empty list.
        /// </summary>
        public static List<KXPoint> RemoveDuplicateOS(List<KXPoint> xPoints)
        {
            try
            {
                if (xPoints.Count < 2) return xPoints;
                xPoints = xPoints.OrderBy(p => p.OS).ToList();

                double xPrevOS = xPoints[0].OS;
                for (int i = 1; i < xPoints.Count; i++)
                {
                    if ((xPoints[i].OS - xPrevOS) < 0.0001)
                    {
                        xPoints.RemoveAt(i);
                        // Steps back after RemoveAt, so the element that slid into slot i is
                        // checked on the next pass instead of being skipped.
                        i--;
                    }
                    else
                    {
                        xPrevOS = xPoints[i].OS;
                    }
                }
                return xPoints;
            }
            catch (System.Exception)
            {
                return new List<KXPoint>();
            }
        }
        /// <summary>
        /// Orders the points by SeqNo and removes each one that lies within 0.01 of the point
        /// before it in that order, measured in the OS–Z plane. The test compares the squared
        /// distance with 0.0001, so no square root is needed. Example: (OS 2.000, Z 5.000) followed
        /// by (2.005, 5.005) gives 0.00005, and the second point is dropped. After a removal, the
        /// next point is compared with the kept one. Short lists come back unchanged; a null list
        /// gives a new empty list.
        /// </summary>
        public static List<KXPoint> DeleteDuplicateBySeqNo(List<KXPoint> xLst)
        {
            try
            {
                if (xLst.Count < 2) return xLst;
                xLst = xLst.OrderBy(p => p.SeqNo).ToList();
                for (int i = 1; i < xLst.Count; i++)
                {
                    if ((xLst[i].OS - xLst[i - 1].OS) * (xLst[i].OS - xLst[i - 1].OS) + (xLst[i].Z - xLst[i - 1].Z)*(xLst[i].Z - xLst[i - 1].Z) < 0.0001)
                    {
                        xLst.RemoveAt(i);
                        i--;
                    }
                }
                return xLst;
            }
            catch
            {
                return new List<KXPoint>();
            }
        }
        /// <summary>
        /// Builds xPoints1 afresh, with one point per offset in xOS at chainage xCH and Z taken
        /// from KXCS.GetPointOnLevelForOS for the level numbered by xLevel. Offsets where that
        /// lookup returns false are skipped, so the result can be shorter than xOS. xLevel must
        /// hold an integer. Text that Convert.ToInt32 rejects throws, the catch returns false, and
        /// xPoints1 keeps whatever had already been added.
        /// </summary>
        public static bool ProcessRLChartLevelSingle(double xCH, KXRLChart xRLChart, List<double> xOS, string xLevel, ref List<KXPoint> xPoints1)
        {
            try
            {
                KXLevels.GetByNo(xLevel);
                xPoints1 = new List<KXPoint>();
                for (int j = 0; j < xOS.Count; j++)
                {
                    KXPoint mPoint = new KXPoint(xCH, xOS[j], 0);
                    if (KXCS.GetPointOnLevelForOS(System.Convert.ToInt32(xLevel), xCH, xOS[j], out mPoint, true))
                    {
                        xPoints1.Add(new KXPoint(xCH, xOS[j], mPoint.Z));
                    }
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Reads the Z of level xLineNo at offset xOS from xParentPoints. It follows the points in
        /// SeqNo order rather than OS order, so a line whose offsets go back and forth is walked in
        /// sequence. Every consecutive pair whose OS span contains xOS adds candidates to mP, and
        /// RetPoint takes the Z of the last candidate after mP is ordered by SeqNo. The result is
        /// false when the level has no points, and also when no pair spans xOS, because mP is then
        /// empty and its last-element read throws into the catch.
        /// </summary>
        internal static bool GetPointOnLevelForOSSeq(int xLineNo, out KXPoint RetPoint, double xOS, List<KXPoint> xParentPoints)
        {
            RetPoint = new KXPoint();
            try
            {
                List<KXPoint> mP = new List<KXPoint>();
                List<KXPoint> xPoints = new List<KXPoint>();
                // Only points of this level are considered. An empty set returns false here,
                // before any indexing.
                xPoints = xParentPoints.FindAll(p => p.LvNo == xLineNo);
                if (xPoints.Count == 0) return false;
                xPoints = xPoints.OrderBy(p => p.SeqNo).ToList();
                for (int i = 1; i < xPoints.Count; i++)
                {
                    // The two-sided test accepts a pair whether its offsets rise or fall, since
                    // SeqNo order guarantees neither. Both ends count as inside, so an offset
                    // equal to a shared endpoint is matched by both pairs around it.
                    if ((xPoints[i].OS <= xOS && xOS <= xPoints[i - 1].OS) || (xPoints[i].OS >= xOS && xOS >= xPoints[i - 1].OS))
                    {
                        double zVal = 0;
                        // A pair whose offsets are equal within 0.0000001 is a vertical step, and
                        // interpolating across it would divide by about zero, so both end heights
                        // are added, rounded to 4 places. Example: a sequence of OS 0, 4, 4, 8
                        // with Z 10, 12, 15, 17 and xOS 4 adds 12 from the first pair, then 15 and
                        // 12 from the step, then 15 from the last pair.
                        if (Math.Abs(xPoints[i].OS - xPoints[i - 1].OS) < 0.0000001)
                        {
                            zVal = Math.Round(xPoints[i].Z, 4);
                            mP.Add(new KXPoint(xPoints[i].CH, xPoints[i].OS, zVal));
                            zVal = Math.Round(xPoints[i - 1].Z, 4);
                            mP.Add(new KXPoint(xPoints[i - 1].CH, xPoints[i - 1].OS, zVal));
                        }
                        else
                        {
                            // Linear interpolation across the pair, rounded to 4 places. For
                            // example, OS 0 to 4 with Z 10 to 12 at xOS 1 gives 10 + 2 × 1 / 4 =
                            // 10.5.
                            zVal = xPoints[i - 1].Z + (xPoints[i].Z - xPoints[i - 1].Z) * (xOS - xPoints[i - 1].OS) / (xPoints[i].OS - xPoints[i - 1].OS);
                            zVal = Math.Round(zVal, 4);
                            mP.Add(new KXPoint(xPoints[i].CH, xPoints[i].OS, zVal));
                        }

                    }
                }
                mP = mP.OrderBy(p => p.SeqNo).ToList();
                RetPoint.OS = xOS;
                RetPoint.Z = mP[mP.Count - 1].Z;
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the clipboard's text to xFileName with every tab turned into a comma, so
        /// tab-separated columns become comma-separated. Blank text returns false before the file
        /// is touched; an existing file is deleted and replaced. There is no try block, so
        /// clipboard and file errors reach the caller. The WinForms Clipboard also needs the
        /// calling thread to be single-threaded apartment.
        /// </summary>
        public static bool xCopyFromClipBoard(string xFileName)
        {
            string s = Clipboard.GetText(TextDataFormat.Text);
            if (s.Trim() == "") return false;

            s = s.Replace('\t', ',');

            System.Text.StringBuilder lPointString = new System.Text.StringBuilder();
            lPointString.Append(s);
            if (System.IO.File.Exists(xFileName)) System.IO.File.Delete(xFileName);
            System.IO.StreamWriter sw = new System.IO.StreamWriter(xFileName);
            sw.Write(lPointString);
            sw.Close();
            sw.Dispose();

            return true;
        }
        /// <summary>
        /// Saves the project settings to the standard file in the Settings folder. BackUpSettings
        /// runs first and moves the current file into the BackUp folder, so the write that follows
        /// creates a fresh file while the previous version survives as a timestamped copy. Any
        /// exception is swallowed.
        /// </summary>
        public static void xSaveSettings()
        {
            try
            {
                string sf = CQBVar.Path.Settings + "\\KXSettings-" + CQBVar.PrjName + ".XML";
                BackUpSettings();
                xSaveSettings(sf);
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Gathers the current list from every settings store into one DrareRel.KXSettings and
        /// writes it to the given path through XMLSerialize, which goes through a temporary file.
        /// mVerNo is set to "2020" on every save. Stores that SplitSettings loads through their own
        /// xDeserialize calls (type assigns, parameter values, chainages and the like) are not part
        /// of this file.
        /// </summary>
        public static void xSaveSettings(string xFileNameWithPath)
        {
            try
            {
                KXSettings lSettings = new KXSettings();
                DrareRel.KXSettings mSettings = new DrareRel.KXSettings();
                mSettings.mLevels = KXLevels.GetList();
                mSettings.mBuildDefs = KXBuildDefs.GetList();
                mSettings.mParameters = KXParameters.GetList();
                mSettings.mTypeNames = KXTypes.GetList();
                mSettings.mTypeConditions = KXTypeConditions.GetList();
                mSettings.mDwgDetails = DwgDetails.GetList();
                mSettings.mDwgDetails1s = DwgDetails1.GetList();
                mSettings.mAreaComplexDefs = KXAreaDefns.GetList();
                mSettings.mLenComplexDefs = KXLengthDefs.GetList();
                mSettings.mGroupAreas = KXGrpAreas.GetList();
                mSettings.mCQRLCharts = KXRLCharts.GetList();
                mSettings.mCustomReports = KXCustomReps.GetList();
                mSettings.mCQDefLookUps = KXLookUpDefs.GetList();
                mSettings.mLookUpData = KXLookUpDatas.GetList();
                mSettings.mFonts = gFonts.GetList(false);
                mSettings.mConditions1 = KXCondition1s.GetList();
                mSettings.mCQScripts = KXScripts.GetList();
                mSettings.mANParams = KXANParams.GetList();
                mSettings.mVerNo       = "2020";
                string lVersionNo= DateTime.Now.ToString("yyyyMMddHHmmss"); 
                XMLSerialize(mSettings, xFileNameWithPath);
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Calls the stored procedure CPC.xULSettings on DBKXEUConn. It passes the user name,
        /// password, file name, timestamp, project name, version number and settings bytes as named
        /// parameters. The connection must already be open, as ExecuteNonQuery requires. Any error,
        /// including a closed connection, is shown in a message box and not thrown.
        /// </summary>
        private static void xUploadSetting(SqlConnection DBKXEUConn, string xFileName, string xUserName, string xPW, string xPrjName, string xVerNo, byte[] xByte, string xDateTimeStamp)
        {
            try
            {
                SqlCommand sqlCommand2 = new SqlCommand("CPC.xULSettings", DBKXEUConn);
                sqlCommand2.CommandType = CommandType.StoredProcedure;

                sqlCommand2.Parameters.Add(new SqlParameter("@xUserName", xUserName));
                sqlCommand2.Parameters.Add(new SqlParameter("@xPassword", xPW));
                sqlCommand2.Parameters.Add(new SqlParameter("@xFileName", xFileName));
                sqlCommand2.Parameters.Add(new SqlParameter("@xDateTimeStamp", xDateTimeStamp));
                sqlCommand2.Parameters.Add(new SqlParameter("@xPrjName", xPrjName));
                sqlCommand2.Parameters.Add(new SqlParameter("@xVerNo", xVerNo));
                sqlCommand2.Parameters.Add(new SqlParameter("@xSettings", xByte));

                sqlCommand2.ExecuteNonQuery();
            }
            catch (System.Exception x)
            {
                System.Windows.Forms.MessageBox.Show(x.Message);
            }
        }

        /// <summary>
        /// Runs CPC.xDLSettingsPublic with the file and project names as input parameters and reads
        /// the settings bytes back through an output parameter. The connection must already be
        /// open. Errors are shown in a message box, and a new DrareRel.KXSettings is returned in
        /// that case.
        /// </summary>
        public static DrareRel.KXSettings xDownloadSetting_Public(SqlConnection DBKXEUConn, string xFileName, string xPrjName)
        {
            try
            {
                DrareRel.KXSettings mSettings = new DrareRel.KXSettings();
                SqlCommand CMD = new SqlCommand("CPC.xDLSettingsPublic", DBKXEUConn);
                CMD.CommandType = CommandType.StoredProcedure;

                CMD.Parameters.Add(new SqlParameter("@xFileName", xFileName));
                CMD.Parameters.Add(new SqlParameter("@xPrjName", xPrjName));

                // A size of -1 declares the output as varbinary(max), so the returned bytes are
                // not cut to a fixed length.
                var ls = new SqlParameter("@xSettings", SqlDbType.VarBinary, -1);
                ls.Direction = ParameterDirection.Output;
                CMD.Parameters.Add(ls);

                CMD.ExecuteNonQuery();
                // A database NULL arrives as DBNull, which this cast rejects; the exception goes
                // to the catch with its message box.
                byte[] lReceivedData = (byte[])ls.Value;

                return mSettings;  
            }
            catch (System.Exception x)
            {
                System.Windows.Forms.MessageBox.Show(x.Message);
                return new DrareRel.KXSettings();
            }
        }

        /// <summary>
        /// Looks up the KX_DemoFiles row whose xFileName equals xSettingFileName. The name is
        /// passed as a SQL parameter rather than pasted into the query text, and a null name is
        /// sent as an empty string. Only the first matching row is read, and the using block
        /// disposes the reader even on error. Errors are shown in a message box.
        /// </summary>
        public static void xDownloadDemoData_Public(SqlConnection DBKXEUConn, string xSettingFileName, string ParentFolderName)
        {
            try
            {
                string sql = "SELECT xSettingFileName, xFileName, xFileData  FROM [dbo].[KX_DemoFiles] WHERE xFileName = @xFileName";
                SqlCommand command = new SqlCommand(sql, DBKXEUConn);
                command.CommandType = CommandType.Text;
                command.Parameters.Add(new SqlParameter("@xFileName", xSettingFileName ?? ""));
                using (var reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        var str = reader["xFileData"].ToString();

                    }
                }
            }
            catch (System.Exception x)
            {
                System.Windows.Forms.MessageBox.Show(x.Message);
            }
        }
        /// <summary>
        /// Writes a timestamped copy of the settings held in the stores into the BackUp folder
        /// inside Settings, creating that folder if needed, and then keeps only the 10 newest files
        /// there. Unlike BackUpSettings, it leaves the current settings file where it is.
        /// </summary>
        public static void CreateBackUp()
        {
            try
            {
                int xMaxFilesToKeep = 10;
                string sBackUpPath = CQBVar.Path.Settings + "BackUp";
                if (!Directory.Exists(sBackUpPath))
                {
                    System.IO.Directory.CreateDirectory(sBackUpPath);
                }
                // Writes through xSaveSettings(string), so the copy holds the stores' current
                // lists, which can differ from what was last saved to disk.
                xSaveSettings(sBackUpPath + "\\KXSettings-" + CQBVar.PrjName + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".XML");

                // File names end in a yyyyMMddHHmmss stamp, so for one project a descending name
                // sort puts the newest first, and every file from index 10 on is deleted. With 12
                // files, for example, the two with the lowest names go. The count covers every
                // file in the folder.
                List<string> Files = System.IO.Directory.GetFiles(sBackUpPath).OrderByDescending(p => p).ToList();
                if (Files.Count > xMaxFilesToKeep)
                {
                    for (int i = xMaxFilesToKeep; i < Files.Count; i++)
                    {
                        File.Delete(Files[i]);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Moves the project's current settings file into the BackUp folder under a name stamped
        /// with the current time to the second, then keeps only the 10 newest files there. It
        /// returns quietly when there is no current file. If a backup with that name already
        /// exists, File.Move throws, the catch swallows it, and the current file stays where it
        /// was.
        /// </summary>
        public static void BackUpSettings()
        {
            try
            {
                string xSettingf = CQBVar.Path.Settings + "KXSettings-" + CQBVar.PrjName + ".XML";
                if (!File.Exists(xSettingf)) return;
                string sBackUpPath = CQBVar.Path.Settings + "BackUp";
                if (!Directory.Exists(sBackUpPath)) System.IO.Directory.CreateDirectory(sBackUpPath);

                string mxBackFile = sBackUpPath + "\\KXSettings-" + CQBVar.PrjName + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".XML";
                // Move to BackUp File
                File.Move(xSettingf, mxBackFile);
                //Delete Current
                File.Delete(xSettingf);

                int xMaxFilesToKeep = 10;
                // Same pruning as CreateBackUp: descending name order puts the newest timestamps
                // first, and files from index 10 on are deleted.
                List<string> Files = System.IO.Directory.GetFiles(sBackUpPath).OrderByDescending(p => p).ToList();
                if (Files.Count > xMaxFilesToKeep)
                {
                    for (int i = xMaxFilesToKeep; i < Files.Count; i++)
                    {
                        File.Delete(Files[i]);
                    }
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Shows frmKXSetRange modally and disposes it once it is closed. True means only that no
        /// exception was thrown, not what the user chose.
        /// </summary>
        public static bool ShowSetRange()
        {
            try
            {
                frmKXSetRange frm = new frmKXSetRange();
                frm.ShowDialog();
                frm.Dispose();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Shows frmKXSelCondition modally and disposes it afterwards. The dialog result is not
        /// returned; false means an exception was caught.
        /// </summary>
        public static bool ShowFrmKXSelCondition()
        {
            try
            {
                frmKXSelCondition frm = new frmKXSelCondition();
                frm.ShowDialog();
                frm.Dispose();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Shows frmKXInputBox modally and disposes it afterwards. Whatever the user entered is not
        /// returned here; false only reports an exception.
        /// </summary>
        public static bool ShowFrmInPutBox()
        {
            try
            {
                frmKXInputBox frm = new frmKXInputBox();
                frm.ShowDialog();
                frm.Dispose();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Shows frmKXConVar modally in both branches. The only difference is that a set
        /// CQBVar.KX.Parameters flag is cleared after the dialog closes, so the flag is false
        /// whenever this returns true.
        /// </summary>
        public static bool ShowFrmCV()
        {
            try
            {
                if (DrareRel.CQBVar.KX.Parameters == true)
                {
                    frmKXConVar frmConVar = new frmKXConVar();
                    frmConVar.ShowDialog();
                    frmConVar.Dispose();
                    DrareRel.CQBVar.KX.Parameters = false;
                }
                else
                {
                    frmKXConVar frmConVar = new frmKXConVar();
                    frmConVar.ShowDialog();
                    frmConVar.Dispose();
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Shows frmSelMulParameters modally for xStr, then clears CQBVar.KX.Parameters whatever
        /// happened in the dialog. It returns false only if an exception escapes.
        /// </summary>
        public static bool ShowFrmMulParam(string xStr)
        {
            try
            {
                frmSelMulParameters frm = new frmSelMulParameters(xStr);
                frm.ShowDialog();
                frm.Dispose();
                DrareRel.CQBVar.KX.Parameters = false;
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes the point in the grid's current row from level xLineNo at chainage xCH, then
        /// rebuilds the grid. The row's offset and height (columns 0 and 1) and its index are read
        /// before DGV.Columns.Clear empties the grid, because the current cell is gone after that.
        /// Every point of that level and chainage whose OS and Z both equal the row values exactly
        /// is removed, so duplicates go together.
        /// </summary>
        public static void DeletePointMain(DataGridView DGV, double xCH, int xLineNo)
        {
            try
            {
                KXCS.Deserialise(xCH);
                int li = DGV.CurrentCell.RowIndex;
                double mOS = System.Convert.ToDouble(DGV.Rows[DGV.CurrentCell.RowIndex].Cells[0].Value);
                double mZ = System.Convert.ToDouble(DGV.Rows[DGV.CurrentCell.RowIndex].Cells[1].Value);
                DGV.Columns.Clear();
                List<DrareRel.KXPoint> mPs = new List<DrareRel.KXPoint>();
                // FindAll returns a new list, so removing from mPs does not change KXCS.CS until
                // the replace step below.
                mPs = KXCS.CS.mPoints.FindAll(p => p.LvNo == xLineNo && p.CH == xCH);
                if (mPs.Count > 0)
                {
                    for (int i = 0; i < mPs.Count; i++)
                    {
                        if (mPs[i].OS == mOS && mPs[i].Z == mZ)
                        {
                            mPs.RemoveAt(i);
                            i--;
                        }
                    }
                }
                // Removes all points of this level and chainage from the loaded section and adds
                // the filtered copy back. Points of other levels and chainages are untouched.
                KXCS.CS.mPoints.RemoveAll(p => p.LvNo == xLineNo && p.CH == xCH);
                KXCS.CS.mPoints.AddRange(mPs);
                KXCS.Searilize();
                KXLevels.PopDGV(DGV, xLineNo);
                // After KXLevels.PopDGV rebuilds the grid, the selection moves up one row, so
                // deleting row 3 leaves row 2 selected. When the first row was deleted, the
                // selection stays where PopDGV put it.
                if (li != 0)
                {
                    DGV.Rows[li].Cells[0].Selected = false;
                    DGV.CurrentCell = DGV.Rows[li - 1].Cells[0];
                }
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Removes every point of level xLineNo at the current chainage KXChainages.CurKM, saves
        /// the section and refreshes the grid. Points of other levels at that chainage stay.
        /// </summary>
        public static void DeleteSectionMain(DataGridView DGV, int xLineNo)
        {
            try
            {
                double CH = KXChainages.CurKM;
                KXCS.Deserialise(CH);
                KXCS.CS.mPoints.RemoveAll(p => p.LvNo == (xLineNo) && p.CH == CH);
                KXCS.Searilize();
                KXLevels.PopDGV(DGV, xLineNo);
            }
            catch (System.Exception)
            {
            }

        }
        /// <summary>
        /// For each chainage in xNewDistCH, it loads the section, appends the points of xRetPoints
        /// with that exact CH, has KXCS.SortLR order level xLineNo, and saves before moving on.
        /// Existing points are kept. Along the interpolation path this adds nothing twice, because
        /// xInterpolate produces points only for chainages that had none for the level. The first
        /// exception stops the loop and returns false, and chainages already saved stay saved.
        /// </summary>
        public static bool TransferToCS(List<KXPoint> xRetPoints, List<double> xNewDistCH, int xLineNo)
        {
            try
            {
                for (int i = 0; i < xNewDistCH.Count; i++)
                {
                    KXCS.Deserialise(xNewDistCH[i]);
                    // The CH match is exact. It holds for the interpolation path because
                    // Interpolate1 builds xNewDistCH from the points' own CH values.
                    KXCS.CS.mPoints.AddRange(xRetPoints.FindAll(p => p.CH == xNewDistCH[i]));
                    KXCS.SortLR(xLineNo, true, false);
                    KXCS.Searilize();
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces all points of level xLineNo at the current chainage with the offset–height
        /// pairs typed into the grid. The loop stops one short of Rows.Count, so the last grid row
        /// is never read. Rows with an empty cell, or with text that double.TryParse rejects after
        /// trimming, are skipped without a message. Errors are shown in a message box; if one
        /// occurs before KXCS.Searilize, nothing is saved.
        /// </summary>
        public static void xSaveMain(DataGridView DGV, int xLineNo)
        {
            try
            {
                double CH = KXChainages.CurKM;
                KXCS.Deserialise(CH);
                List<DrareRel.KXPoint> mPointAll = new List<KXPoint>();
                for (int i = 0; i < DGV.Rows.Count - 1; i++)
                {
                    double OS, Z;
                    if (DGV.Rows[i].Cells[0].Value != null && DGV.Rows[i].Cells[1].Value != null)
                    {
                        // Both cells must parse. A row with only one valid number is dropped
                        // whole.
                        if (double.TryParse(DGV.Rows[i].Cells[0].Value.ToString().Trim(), out OS) && double.TryParse(DGV.Rows[i].Cells[1].Value.ToString().Trim(), out Z))
                        {
                            // The arguments follow the order named in xInterpolateUnEq: level
                            // xLineNo, type 0, status true, sequence 0, point number "0", an empty
                            // code, then OS, CH and Z, with Y set to the offset and X to the
                            // chainage.
                            DrareRel.KXPoint p = new DrareRel.KXPoint(xLineNo, 0, true, 0, "0", "", OS, CH, Z, OS, CH);
                            mPointAll.Add(p);
                        }
                    }
                }
                // Same replace pattern as DeletePointMain: every point of this level and chainage
                // is dropped and the grid's points are added, so the saved level holds exactly the
                // valid grid rows.
                KXCS.CS.mPoints.RemoveAll(p => p.LvNo == xLineNo && p.CH == CH);
                KXCS.CS.mPoints.AddRange(mPointAll);
                KXCS.Searilize();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Selects the node whose Name equals NewEntKey, looking only at top-level nodes and their
        /// direct children. A root is checked before its children, and the first match wins. Deeper
        /// nodes are never found, and when nothing matches the selection is left unchanged.
        /// </summary>
        public static void SelectTreeNode(string NewEntKey, TreeView xTV)
        {
            try
            {
                foreach (TreeNode n in xTV.Nodes)
                    if (n.Name == NewEntKey)
                    {
                        xTV.SelectedNode = n;
                        return;
                    }
                    else
                    {
                        foreach (TreeNode c in n.Nodes)
                            if (c.Name == NewEntKey)
                            {
                                xTV.SelectedNode = c;
                                return;
                            }
                    }
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Checks the level choice, then cleans the comma-separated offsets in txtCrossCh in place.
        /// Only tokens that KXParameters.IsParameterOrValue accepts are kept, rejoined with commas
        /// and written back; "1.5,xyz,2" becomes "1.5,2" if "xyz" is rejected. It returns true when
        /// at least one token survives. Blank text returns false with no message, and if every
        /// token is rejected the box is emptied and false is returned.
        /// </summary>
        public static bool xValidationAdd(TreeView TV, TextBox txtCrossCh)
        {
            try
            {
                // Mandatory
                if (TV.Name == "")
                {
                    MessageBox.Show("Select Level");
                    return false;
                }
                // Optional
                if ((txtCrossCh.Text.Trim()) == "") return false;

                string[] Parameters = (txtCrossCh.Text).Split(new char[] { ',' });
                string sOS = "";
                for (int i = 0; i < Parameters.Length; i++)
                    if (KXParameters.IsParameterOrValue(Parameters[i]))
                    {
                        if (sOS == "") sOS = Parameters[i]; else sOS = sOS + "," + Parameters[i];
                    }
                if (sOS == "")
                {
                    txtCrossCh.Text = sOS; return false;
                }
                txtCrossCh.Text = sOS; return true;
            }
            catch (System.Exception)
            {

                return false;
            }
        }
        /// <summary>
        /// Removes one offset from level xLineNo at every base chainage. After xValidationAdd
        /// cleans the text, the text must also parse as a single number; otherwise a message is
        /// shown and nothing is deleted. Each chainage is loaded, its points of that level with
        /// exactly that OS are removed, and it is saved before the next one is loaded.
        /// </summary>
        public static void DeleteAddOS(TreeView TV, TextBox txtCrossCh)
        {
            try
            {
                double OS;
                if (!KXFunctions.xValidationAdd(TV, txtCrossCh))
                {

                }
                else
                {
                    if (!double.TryParse(txtCrossCh.Text, out OS))
                    {
                        MessageBox.Show("Provide Single Numeric OffSet", "CalQuan");
                        return;
                    }
                    // The level number comes from the selected node's Name. A missing selection or
                    // a non-numeric name throws here, and the catch ends the call silently.
                    int xLineNo = System.Convert.ToInt32(TV.SelectedNode.Name);
                    List<double> mBaseChainges = new List<double>();
                    mBaseChainges = KXChainages.GetList(false);
                    for (int i = 0; i < mBaseChainges.Count; i++)
                    {
                        double CH = mBaseChainges[i];
                        KXCS.Deserialise(CH);
                        // The comparison is exact, so typing 1.5 does not remove a stored offset
                        // of 1.5000001.
                        KXCS.CS.mPoints.RemoveAll(p => p.LvNo == xLineNo && p.CH == CH && p.OS == OS);
                        KXCS.Searilize();
                    }
                }
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Reads the level to interpolate and the interval from the form, runs Interpolate1 in the
        /// style picked by the radio buttons, then stores the interval and style under the user's
        /// application registry key. A non-numeric interval is replaced by "1" before use. With no
        /// level selected, a message is shown and the method stops. If neither of the first two
        /// buttons is checked, the fallback style "FixedIntervalWhenOSNotMatch" is used.
        /// </summary>
        public static void Interpolate(TreeView TVLvToInterpolate, RadioButton RBOsToOsOnly, RadioButton RBFixedInterval, RadioButton RBIInCaseOfUnEqOS, TextBox txtInterval)
        {
            try
            {
                if (TVLvToInterpolate.SelectedNode == null)
                {
                    MessageBox.Show("Please Select Level To Interpolate");
                    return;
                }
                double xC;
                if (!double.TryParse(txtInterval.Text, out xC)) txtInterval.Text = "1";

                if (RBOsToOsOnly.Checked)
                    Interpolate1(TVLvToInterpolate.SelectedNode.Text, "OSToOS", System.Convert.ToDouble(txtInterval.Text));
                else if (RBFixedInterval.Checked)
                    Interpolate1(TVLvToInterpolate.SelectedNode.Text, "FixedInterval", System.Convert.ToDouble(txtInterval.Text));
                else
                    Interpolate1(TVLvToInterpolate.SelectedNode.Text, "FixedIntervalWhenOSNotMatch", System.Convert.ToDouble(txtInterval.Text));

                // The interval is always stored, but LevelIntRB is written only for the
                // unequal-offset button ("2") and the OS-to-OS button ("3"). For the
                // fixed-interval choice, any earlier LevelIntRB value is left in place.
                Application.UserAppDataRegistry.SetValue("LevelIntInc", txtInterval.Text);
                if (RBIInCaseOfUnEqOS.Checked)
                    Application.UserAppDataRegistry.SetValue("LevelIntRB", "2");
                else if (RBOsToOsOnly.Checked)
                    Application.UserAppDataRegistry.SetValue("LevelIntRB", "3");
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Interpolates level xLevelName at every base chainage that lacks it, then stores the
        /// results. The name becomes a line number, xInterpolate runs for each chainage index, all
        /// returned points are gathered, their distinct chainages are listed, and TransferToCS
        /// writes them. It returns false only for an unknown level name or an exception, so true
        /// does not mean any point was made.
        /// </summary>
        public static bool Interpolate1(string xLevelName, string xStyle, double xOSForUnEqDist)
        {
            try
            {
                int mLineno = 0;
                // GetNoByName turns the tree node's text into the level number that the points are
                // stored under.
                if (!KXLevels.GetNoByName(xLevelName, out mLineno)) return false;

                List<double> Chainges = new List<double>();
                Chainges = KXChainages.GetList(false);
                List<DrareRel.KXPoint> mRetPoints = new List<KXPoint>();
                List<DrareRel.KXPoint> mPointsFinal = new List<KXPoint>();
                for (int i = 0; i < Chainges.Count; i++)    // Traversing Chainges
                {
                    // xInterpolate resets its out list at the start, so a chainage that yields
                    // nothing adds nothing here.
                    xInterpolate(i, Chainges, mLineno, out mRetPoints, xStyle, xOSForUnEqDist);
                    mPointsFinal.AddRange(mRetPoints);
                }
                List<double> mNewDistCH = new List<double>();
                if (mPointsFinal.Count > 0)
                {
                    // Each chainage is collected once, in first-seen order, so TransferToCS loads
                    // and saves every section a single time.
                    for (int i = 0; i < mPointsFinal.Count; i++)
                        if (!mNewDistCH.Contains(mPointsFinal[i].CH))
                            mNewDistCH.Add(mPointsFinal[i].CH);
                    KXFunctions.TransferToCS(mPointsFinal, mNewDistCH, mLineno);
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Decides how to fill chainage xCurCH from the sections before and after it. Both lists
        /// are sorted by OS, and mBoo is true when they have the same count and the same OS at
        /// every position. "OSToOS" interpolates only matching sections and otherwise returns true
        /// with no points; "FixedInterval" always resamples at the xOSForUnEqDist step;
        /// "FixedIntervalWhenOSNotMatch" uses the direct method when the offsets match and
        /// resamples when they do not. Any other style yields no points, and an empty list throws
        /// at the [0] read and returns false.
        /// </summary>
        public static bool xInterpolate1(List<DrareRel.KXPoint> xPointsPrev, List<DrareRel.KXPoint> xPointsNext, double xCurCH, out List<DrareRel.KXPoint> xRetPoints, int xLineNo, string xIntStyle, double xOSForUnEqDist)
        {
            xRetPoints = new List<DrareRel.KXPoint>();
            try
            {
                double xChPrev = xPointsPrev[0].CH;
                double xChNext = xPointsNext[0].CH;
                // Sorting both lists by OS lets the position-by-position comparison below line up
                // their offsets.
                xPointsPrev = xPointsPrev.OrderBy((DrareRel.KXPoint p) => p.OS).ToList();
                xPointsNext = xPointsNext.OrderBy((DrareRel.KXPoint p) => p.OS).ToList();
                bool mBoo = true;
                if (xPointsPrev.Count != xPointsNext.Count)
                {
                    mBoo = false;
                }
                else
                {
                    for (int i = 0; i < xPointsPrev.Count; i++)
                    {
                        // The comparison is exact, so offsets that differ only in the last digit
                        // do not match. In the fallback style, such a pair is sent to resampling.
                        if (xPointsPrev[i].OS != xPointsNext[i].OS)
                        {
                            mBoo = false;
                            break;
                        }
                    }

                }
                if (xIntStyle == "OSToOS")
                {
                    if (mBoo)
                        xInterpolateEq(xPointsPrev, xPointsNext, xCurCH, out xRetPoints, xLineNo);
                    return true;
                }
                else if (xIntStyle == "FixedInterval")
                {
                    xInterpolateUnEq(xPointsPrev, xPointsNext, xCurCH, out xRetPoints, xLineNo, xOSForUnEqDist);
                }
                else if (xIntStyle == "FixedIntervalWhenOSNotMatch")
                {
                    if (mBoo)
                        xInterpolateEq(xPointsPrev, xPointsNext, xCurCH, out xRetPoints, xLineNo);
                    else
                        xInterpolateUnEq(xPointsPrev, xPointsNext, xCurCH, out xRetPoints, xLineNo, xOSForUnEqDist);
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Linear interpolation along chainage at each offset of the previous section; the next
        /// section's point with the same OS supplies the second height. Example: OS 2.0 with Z 10
        /// at CH 100 and Z 12 at CH 120, with xCurCH 105, gives 10 + (105 − 100) × (12 − 10) / (120
        /// − 100) = 10.5. Offsets missing from the next section are skipped. Heights are rounded to
        /// 3 places, and each new point carries xLineNo, xCurCH and code "-".
        /// </summary>
        public static bool xInterpolateEq(List<KXPoint> xPointsPrev, List<KXPoint> xPointsNext, double xCurCH, out List<KXPoint> xRetPoints, int xLineNo)
        {
            xRetPoints = new List<KXPoint>();
            try
            {
                for (int i = 0; i < xPointsPrev.Count; i++)
                {

                    double mOS = xPointsPrev[i].OS;
                    DrareRel.KXPoint mPoint = new KXPoint();
                    mPoint = xPointsNext.Find(p => p.CH == xPointsNext[i].CH && p.OS == mOS);
                    double mZ;
                    if (mPoint != null)
                    {
                        mZ = xPointsPrev[i].Z + (xCurCH - xPointsPrev[i].CH) * (mPoint.Z - xPointsPrev[i].Z) / (mPoint.CH - xPointsPrev[i].CH);
                        xRetPoints.Add(new KXPoint(xLineNo, 0, true, 0, "0", "-", mOS, xCurCH, System.Math.Round(mZ, 3), mOS, xCurCH));
                    }
                }

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Resamples both sections on a common grid of offsets, each a whole multiple of
        /// xOSForUnEqDist counted out from zero, then interpolates along chainage wherever both
        /// sections have a sample. Each section is sampled only inside its own OS range, using
        /// InterpolateLevelForOS. Only offsets present in both sample lists are used, so the output
        /// covers the overlap of the two ranges.
        /// </summary>
        public static bool xInterpolateUnEq(List<KXPoint> xPointsPrev, List<KXPoint> xPointsNext, double xCurCH, out List<KXPoint> xRetPoints, int xLineNo, double xOSForUnEqDist)
        {
            xRetPoints = new List<KXPoint>();
            try
            {
                List<KXPoint> xPointsPrevNew = new List<KXPoint>();
                List<KXPoint> xPointsNextNew = new List<KXPoint>();
                DrareRel.KXPoint mPoint = new DrareRel.KXPoint();
                double mOSF = xOSForUnEqDist;
                // With a step of zero the sampling loops would never advance, and with a negative
                // step they would walk the wrong way, so both cases return early with no points.
                if (mOSF <= 0) return true;
                double mMin = 0;

                // Eg 0.5
                xPointsPrev = xPointsPrev.OrderBy(p => p.OS).ToList();
                xPointsNext = xPointsNext.OrderBy(p => p.OS).ToList();

                double mMinP, mMaxP;
                double mMinN, mMaxN;

                // Each section's range is its first and last OS after sorting. An empty list
                // throws here and returns false.
                mMinP = xPointsPrev[0].OS;
                mMaxP = xPointsPrev[xPointsPrev.Count - 1].OS;
                mMinN = xPointsNext[0].OS;
                mMaxN = xPointsNext[xPointsNext.Count - 1].OS;
                mMin = 0;

                //Previous Range backwards. e.g .. 0,-0.5,-1.0
                do
                {
                    // Worked example with step 0.5 and a previous range of −1.2 to 0.8: this loop
                    // samples 0, −0.5 and −1.0, then stops because −1.5 is below −1.2, and the
                    // forward loop samples 0.5 and stops at 1.0. The body runs once before the
                    // test, so zero is always tried, and the range check skips it when the section
                    // does not reach it.
                    if (mMin >= mMinP && mMin <= mMaxP)
                    {
                        InterpolateLevelForOS(xPointsPrev, mMin, out mPoint);
                        // The resampled point keeps the first original point's level, type,
                        // status, sequence, point number, code and X. Only OS, Z and Y come from
                        // the interpolated mPoint.
                        xPointsPrevNew.Add(new KXPoint(xPointsPrev[0].LvNo, xPointsPrev[0].TypeNo, xPointsPrev[0].Status, xPointsPrev[0].SeqNo, xPointsPrev[0].PtNo, xPointsPrev[0].Code,
                            mPoint.OS, xPointsPrev[0].CH, mPoint.Z, mPoint.Y, xPointsPrev[0].X));
                    }
                    mMin -= mOSF;
                } while (mMinP <= mMin);
                //Previous Range Forwards. e.g .. 0,0.5,1.0
                mMin = mOSF;
                do
                {
                    // A range lying wholly right of zero still gets its samples here. For a range
                    // of 2 to 5 with step 0.5, the backward loop tries only 0, and this loop keeps
                    // 2.0, 2.5, and so on up to 5.0.
                    if (mMin >= mMinP && mMin <= mMaxP)
                    {
                        InterpolateLevelForOS(xPointsPrev, mMin, out mPoint);
                        xPointsPrevNew.Add(new KXPoint(xPointsPrev[0].LvNo, xPointsPrev[0].TypeNo, xPointsPrev[0].Status, xPointsPrev[0].SeqNo, xPointsPrev[0].PtNo, xPointsPrev[0].Code,
                            mPoint.OS, xPointsPrev[0].CH, mPoint.Z, mPoint.Y, xPointsPrev[0].X));
                    }
                    mMin += mOSF;
                } while (mMaxP >= mMin);

                //Next Range backwards. e.g .. 0,-0.5,-1.0
                mMin = 0;
                do
                {
                    if (mMin >= mMinN && mMin <= mMaxN)
                    {
                        InterpolateLevelForOS(xPointsNext, mMin, out mPoint);
                        xPointsNextNew.Add(new KXPoint(xPointsNext[0].LvNo, xPointsNext[0].TypeNo, xPointsNext[0].Status, xPointsNext[0].SeqNo, xPointsNext[0].PtNo, xPointsNext[0].Code,
                            mPoint.OS, xPointsNext[0].CH, mPoint.Z, mPoint.Y, xPointsNext[0].X));
                    }
                    mMin -= mOSF;
                } while (mMinN <= mMin);
                //Next Range Forwards. e.g .. 0,0.5,1.0
                mMin = mOSF;
                do
                {
                    if (mMin >= mMinN && mMin <= mMaxN)
                    {
                        InterpolateLevelForOS(xPointsNext, mMin, out mPoint);
                        xPointsNextNew.Add(new KXPoint(xPointsNext[0].LvNo, xPointsNext[0].TypeNo, xPointsNext[0].Status, xPointsNext[0].SeqNo, xPointsNext[0].PtNo, xPointsNext[0].Code,
                            mPoint.OS, xPointsNext[0].CH, mPoint.Z, mPoint.Y, xPointsNext[0].X));
                    }
                    mMin += mOSF;
                } while (mMaxN >= mMin);

                // If either section has no sample, for example because its whole range lies
                // between two grid offsets, there is nothing to pair and no points are returned.
                if (xPointsPrevNew.Count == 0) return true;
                if (xPointsNextNew.Count == 0) return true;
                for (int i = 0; i < xPointsPrevNew.Count; i++)
                {
                    double mOS = xPointsPrevNew[i].OS;
                    DrareRel.KXPoint mPointNext = new KXPoint();
                    // The exact OS match works because both sections' grid offsets are built by
                    // the same sequence of additions and subtractions from zero, so equal grid
                    // positions give the same double.
                    mPointNext = xPointsNextNew.Find(p => p.OS == mOS);
                    double mZ;
                    if (mPointNext != null)
                    {
                        // Same chainage interpolation as xInterpolateEq, applied to the resampled
                        // pair and rounded to 3 places.
                        mZ = xPointsPrevNew[i].Z + (xCurCH - xPointsPrevNew[i].CH) * (mPointNext.Z - xPointsPrevNew[i].Z) / (mPointNext.CH - xPointsPrevNew[i].CH);
                        xRetPoints.Add(new KXPoint(xLineNo, 0, true, 0, "0", "-", mOS, xCurCH, System.Math.Round(mZ, 3), mOS, xCurCH));
                    }

                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Interpolates Z at xOS from a list that must already be sorted by OS, as xInterpolateUnEq
        /// ensures. It takes the first point whose OS is at least xOS together with the point
        /// before it, rounds to 3 places and returns true. Example: (0, 10) and (2, 14) at xOS 0.5
        /// give 10 + 4 × 0.5 / 2 = 11. An offset before the first point or beyond the last returns
        /// false, and so does a single-point list, because the loop starts at index 1.
        /// </summary>
        private static bool InterpolateLevelForOS(List<KXPoint> xLevel, double xOS, out KXPoint RetPoint)
        {
            RetPoint = new KXPoint();
            RetPoint.OS = xOS;
            try
            {
                if (xLevel == null) return false;
                if (xOS < xLevel[0].OS) return false;
                for (int i = 1; i < xLevel.Count; i++)
                {
                    if (xOS <= xLevel[i].OS)
                    {
                        RetPoint.Z = xLevel[i - 1].Z + (xLevel[i].Z - xLevel[i - 1].Z) * (xOS - xLevel[i - 1].OS) / (xLevel[i].OS - xLevel[i - 1].OS);
                        RetPoint.Z = System.Math.Round(RetPoint.Z, 3);
                        return true;
                    }

                }
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Fills one base chainage for level xLineNo from its nearest neighbours that have points
        /// for that level. xBaseChainges is sorted in place, so xCurInd indexes the ascending order
        /// and the caller's list is left sorted. A chainage that already has points is left alone.
        /// Otherwise up to 10 chainages are searched on each side. If a side runs out of chainages
        /// first, no points are made but true is returned.
        /// </summary>
        public static bool xInterpolate(int xCurInd, List<double> xBaseChainges, int xLineNo, out List<DrareRel.KXPoint> xRetPoints, string xIntStyle, double xOSForUnEqDist)
        {
            xRetPoints = new List<DrareRel.KXPoint>();
            try
            {
                List<KXPoint> mPointPrev = new List<KXPoint>();
                List<KXPoint> mPointNext = new List<KXPoint>();
                xBaseChainges.Sort();

                // Each Deserialise replaces the section in KXCS.CS, so after this search the last
                // chainage looked at is loaded, not the current one. Code that edits KXCS.CS
                // afterwards loads its own chainage first, as TransferToCS does.
                KXCS.Deserialise(xBaseChainges[xCurInd]);
                if (KXCS.GetPointsForLineNo1(xLineNo, out mPointPrev) && mPointPrev.Count > 0)
                {
                    // if already Interpolated Point. 
                    return true;
                }
                int i = 0;
                //Find Previous Points
                for (int ii = xCurInd - 1; ii >= 0; ii--)
                {
                    // The counter caps the search: the 11th step on a side returns false, so a gap
                    // of more than 10 chainages without this level is never bridged.
                    i++;
                    if (i > 10) return false;

                    KXCS.Deserialise(xBaseChainges[ii]);
                    if (KXCS.GetPointsForLineNo1(xLineNo, out mPointPrev) && mPointPrev.Count > 0)
                        break;
                }
                //find Next
                i = 0;
                for (int ii = xCurInd + 1; ii < xBaseChainges.Count; ii++)
                {
                    i++;
                    if (i > 10) return false;
                    KXCS.Deserialise(xBaseChainges[ii]);
                    if (KXCS.GetPointsForLineNo1(xLineNo, out mPointNext) && mPointNext.Count > 0)
                        break;
                }
                // Points are made only when both sides found some. At the first or last base
                // chainage one side is always empty, so nothing is produced there.
                if (mPointPrev.Count > 0 && mPointNext.Count > 0)
                {
                    xInterpolate1(mPointPrev, mPointNext, xBaseChainges[xCurInd], out xRetPoints, xLineNo, xIntStyle, xOSForUnEqDist);
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Joins the Settings folder and a short file name by plain concatenation, so
        /// CQBVar.Path.Settings must end with a separator. CheckProjFolderStructure sets it that
        /// way.
        /// </summary>
        public static string GetFilePath(string xFileName)
        {
            try
            {
                return CQBVar.Path.Settings + xFileName;
            }
            catch
            {
                return "-";
            }
        }

        /// <summary>
        /// Creates the shared folders Blocks, ReCycleBin, MyBook, MyBooks, Common and Masters at
        /// the drive path when they are missing; existing folders are left as they are. It returns
        /// false for an empty drive path or any IO failure. Most names are appended straight to
        /// CQBVar.Path.Drive, so the drive path needs its trailing separator.
        /// </summary>
        public static bool CheckProjFolderStructureForServer()
        {
            try
            {
                if (CQBVar.Path.Drive == "") return false;
                string xMyBook = CQBVar.Path.Drive + @"\MyBook";
                string xBlocks = CQBVar.Path.Drive + @"Blocks";
                string xBin = CQBVar.Path.Drive + @"ReCycleBin";

                string xMyBooks = CQBVar.Path.Drive + @"MyBooks";
                string xCommon = CQBVar.Path.Drive + @"Common";
                string xMasters = CQBVar.Path.Drive + @"Masters";

                if (!Directory.Exists(xBlocks)) System.IO.Directory.CreateDirectory(xBlocks);
                if (!Directory.Exists(xBin)) System.IO.Directory.CreateDirectory(xBin);
                if (!Directory.Exists(xMyBook)) System.IO.Directory.CreateDirectory(xMyBook);

                if (!Directory.Exists(xMyBooks)) System.IO.Directory.CreateDirectory(xMyBooks);
                if (!Directory.Exists(xCommon)) System.IO.Directory.CreateDirectory(xCommon);
                if (!Directory.Exists(xMasters)) System.IO.Directory.CreateDirectory(xMasters);



                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Sets every CQBVar.Path member from the drive and project name, then creates any missing
        /// project folder. When a document is given, it also creates a blank Drawing1.DXF in the
        /// DWGLDT, DWGLS and DWGCS folders. Callers must run this before anything that reads
        /// CQBVar.Path. Errors are shown in a message box and return false.
        /// </summary>
        public static bool CheckProjFolderStructure(MiviTro.Professional.vdObjects.vdDocument xVDDoc = null)
        {
            try
            {

                CQBVar.Path.xProj = CQBVar.Path.Drive + CQBVar.PrjName;
                // These folder paths end with a backslash, so other code can append file names
                // directly, as GetFilePath does with Settings.
                CQBVar.Path.Settings = CQBVar.Path.Drive + CQBVar.PrjName + @"\Settings\";
                CQBVar.Path.Database = CQBVar.Path.Drive + CQBVar.PrjName + @"\Database\";
                CQBVar.Path.DataFile = CQBVar.Path.Drive + CQBVar.PrjName + @"\DataFile\";
                CQBVar.Path.Images = CQBVar.Path.Drive + CQBVar.PrjName + @"\Images\";
                CQBVar.Path.Data = CQBVar.Path.Drive + CQBVar.PrjName + @"\Data\";
                CQBVar.Path.CS = CQBVar.Path.Drive + CQBVar.PrjName + @"\CS\";
                CQBVar.Path.LDT = CQBVar.Path.Drive + CQBVar.PrjName + @"\LDT\";
                CQBVar.Path.Drawings = CQBVar.Path.Drive + CQBVar.PrjName + @"\Drawings\";
                CQBVar.Path.Report = CQBVar.Path.Drive + CQBVar.PrjName + @"\Reports\";
                CQBVar.Path.ReCon = CQBVar.Path.Drive + CQBVar.PrjName + @"\ReCon\";
                CQBVar.Path.DWGMI = CQBVar.Path.Drive + CQBVar.PrjName + @"\DWGMI\";
                CQBVar.Path.DWGFF = CQBVar.Path.Drive + CQBVar.PrjName + @"\DWGFF\";
                CQBVar.Path.DWGLDT = CQBVar.Path.Drive + CQBVar.PrjName + @"\DWGLDT\";
                CQBVar.Path.DWGLS = CQBVar.Path.Drive + CQBVar.PrjName + @"\DWGLS\";
                CQBVar.Path.DWGCS = CQBVar.Path.Drive + CQBVar.PrjName + @"\DWGCS\";
                CQBVar.Path.Meetings = CQBVar.Path.Drive + CQBVar.PrjName + @"\Meetings\";
                CQBVar.Path.LabTest = CQBVar.Path.Drive + CQBVar.PrjName + @"\LabTest\";
                CQBVar.Path.ErrorLog = CQBVar.Path.Drive + CQBVar.PrjName + @"\ErrorLog\";
                CQBVar.Path.Books = CQBVar.Path.Drive + @"Books\";
                CQBVar.Path.Blocks = CQBVar.Path.Drive + @"Blocks\";
                // The paths are assigned before this check, so they are updated even when false is
                // returned. A blank drive or project name stops the method before any folder is
                // created.
                if (CQBVar.Path.Drive == "" || CQBVar.PrjName == "") return false;
                if (!Directory.Exists(CQBVar.Path.xProj)) { System.IO.Directory.CreateDirectory(CQBVar.Path.xProj); }
                if (!Directory.Exists(CQBVar.Path.Settings)) { Directory.CreateDirectory(CQBVar.Path.Settings); }


                if (!Directory.Exists(CQBVar.Path.Database)) { Directory.CreateDirectory(CQBVar.Path.Database); }
                if (!Directory.Exists(CQBVar.Path.DataFile)) { Directory.CreateDirectory(CQBVar.Path.DataFile); }
                if (!Directory.Exists(CQBVar.Path.Images)) { Directory.CreateDirectory(CQBVar.Path.Images); }
                if (!Directory.Exists(CQBVar.Path.Data)) { Directory.CreateDirectory(CQBVar.Path.Data); }
                if (!Directory.Exists(CQBVar.Path.CS)) { Directory.CreateDirectory(CQBVar.Path.CS); }
                if (!Directory.Exists(CQBVar.Path.LDT)) { Directory.CreateDirectory(CQBVar.Path.LDT); }
                if (!Directory.Exists(CQBVar.Path.Drawings)) { Directory.CreateDirectory(CQBVar.Path.Drawings); }
                if (!Directory.Exists(CQBVar.Path.Report)) { Directory.CreateDirectory(CQBVar.Path.Report); }
                if (!Directory.Exists(CQBVar.Path.ReCon)) { Directory.CreateDirectory(CQBVar.Path.ReCon); }
                if (!Directory.Exists(CQBVar.Path.DWGMI)) { Directory.CreateDirectory(CQBVar.Path.DWGMI); }
                if (!Directory.Exists(CQBVar.Path.DWGFF)) { Directory.CreateDirectory(CQBVar.Path.DWGFF); }
                if (!Directory.Exists(CQBVar.Path.DWGLDT)) { Directory.CreateDirectory(CQBVar.Path.DWGLDT); }
                if (!Directory.Exists(CQBVar.Path.DWGLS)) { Directory.CreateDirectory(CQBVar.Path.DWGLS); }
                if (!Directory.Exists(CQBVar.Path.DWGCS)) { Directory.CreateDirectory(CQBVar.Path.DWGCS); }
                if (!Directory.Exists(CQBVar.Path.LabTest)) { Directory.CreateDirectory(CQBVar.Path.LabTest); }
                if (!Directory.Exists(CQBVar.Path.Meetings)) { Directory.CreateDirectory(CQBVar.Path.Meetings); }
                if (!Directory.Exists(CQBVar.Path.ErrorLog)) { Directory.CreateDirectory(CQBVar.Path.ErrorLog); }
                if (!Directory.Exists(CQBVar.Path.Books)) { Directory.CreateDirectory(CQBVar.Path.Books); }
                if (!Directory.Exists(CQBVar.Path.Blocks)) { Directory.CreateDirectory(CQBVar.Path.Blocks); }
                if (xVDDoc != null)
                {
                    string xDwgFn = CQBVar.Path.Drive + CQBVar.PrjName + @"\DWGLDT\Drawing1.DXF";
                    // New runs before SaveAs for each missing file. A file that already exists is
                    // never overwritten.
                    if (!File.Exists(xDwgFn)) { xVDDoc.New(); xVDDoc.SaveAs(xDwgFn); }
                    xDwgFn = CQBVar.Path.Drive + CQBVar.PrjName + @"\DWGLS\Drawing1.DXF";
                    if (!File.Exists(xDwgFn)) { xVDDoc.New(); xVDDoc.SaveAs(xDwgFn); }
                    xDwgFn = CQBVar.Path.Drive + CQBVar.PrjName + @"\DWGCS\Drawing1.DXF";
                    if (!File.Exists(xDwgFn)) { xVDDoc.New(); xVDDoc.SaveAs(xDwgFn); }
                    xDwgFn = CQBVar.Path.Drive + CQBVar.PrjName + @"\DWGLDT\Drawing1.DXF";
                    if (!File.Exists(xDwgFn)) { xVDDoc.New(); xVDDoc.SaveAs(xDwgFn); }
                }
                // Runs after the project folders are created. Its result is not checked, so a
                // failure there does not change the true returned here.
                CheckProjFolderStructureForServer();

                return true;
            }
            catch (System.Exception e)
            {
                MessageBox.Show("Error : " + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Maps a drawing color index from 0 to 255 to a packed ARGB integer using a fixed table;
        /// every listed entry is fully opaque. An index outside 0–255 matches no case and returns
        /// 0.
        /// </summary>
        public static int xGetARGBColor(short xVDColorIndex)
        {
            try
            {
#pragma warning disable IDE0047 // Remove unnecessary parentheses
                int xClr = 0;
                switch (xVDColorIndex)
                {
                    case (0): xClr = System.Drawing.Color.Red.ToArgb(); break;
                    case (1): xClr = System.Drawing.Color.Yellow.ToArgb(); break;
                    case (2): xClr = System.Drawing.Color.Lime.ToArgb(); break;
                    case (3): xClr = System.Drawing.Color.Aqua.ToArgb(); break;
                    case (4): xClr = System.Drawing.Color.Blue.ToArgb(); break;
                    case (5): xClr = System.Drawing.Color.Magenta.ToArgb(); break;
                    case (6): xClr = System.Drawing.Color.Black.ToArgb(); break;
                    case (7): xClr = System.Drawing.Color.Gray.ToArgb(); break;
                    case (8): xClr = System.Drawing.Color.FromArgb(255, 192, 192, 192).ToArgb(); break;
                    case (9): xClr = System.Drawing.Color.Red.ToArgb(); break;
                    case (10): xClr = System.Drawing.Color.FromArgb(255, 255, 127, 127).ToArgb(); break;
                    case (11): xClr = System.Drawing.Color.FromArgb(255, 204, 0, 0).ToArgb(); break;
                    case (12): xClr = System.Drawing.Color.FromArgb(255, 204, 102, 102).ToArgb(); break;
                    case (13): xClr = System.Drawing.Color.FromArgb(255, 153, 0, 0).ToArgb(); break;
                    case (14): xClr = System.Drawing.Color.FromArgb(255, 153, 76, 76).ToArgb(); break;
                    case (15): xClr = System.Drawing.Color.FromArgb(255, 127, 0, 0).ToArgb(); break;
                    case (16): xClr = System.Drawing.Color.FromArgb(255, 127, 63, 63).ToArgb(); break;
                    case (17): xClr = System.Drawing.Color.FromArgb(255, 76, 0, 0).ToArgb(); break;
                    case (18): xClr = System.Drawing.Color.FromArgb(255, 76, 38, 38).ToArgb(); break;
                    case (19): xClr = System.Drawing.Color.FromArgb(255, 255, 63, 0).ToArgb(); break;
                    case (20): xClr = System.Drawing.Color.FromArgb(255, 255, 159, 127).ToArgb(); break;
                    case (21): xClr = System.Drawing.Color.FromArgb(255, 204, 51, 0).ToArgb(); break;
                    case (22): xClr = System.Drawing.Color.FromArgb(255, 204, 127, 102).ToArgb(); break;
                    case (23): xClr = System.Drawing.Color.FromArgb(255, 153, 38, 0).ToArgb(); break;
                    case (24): xClr = System.Drawing.Color.FromArgb(255, 153, 95, 76).ToArgb(); break;
                    case (25): xClr = System.Drawing.Color.FromArgb(255, 127, 31, 0).ToArgb(); break;
                    case (26): xClr = System.Drawing.Color.FromArgb(255, 127, 79, 63).ToArgb(); break;
                    case (27): xClr = System.Drawing.Color.FromArgb(255, 76, 19, 0).ToArgb(); break;
                    case (28): xClr = System.Drawing.Color.FromArgb(255, 76, 47, 38).ToArgb(); break;
                    case (29): xClr = System.Drawing.Color.FromArgb(255, 255, 127, 0).ToArgb(); break;
                    case (30): xClr = System.Drawing.Color.FromArgb(255, 255, 191, 127).ToArgb(); break;
                    case (31): xClr = System.Drawing.Color.FromArgb(255, 204, 102, 0).ToArgb(); break;
                    case (32): xClr = System.Drawing.Color.FromArgb(255, 204, 153, 102).ToArgb(); break;
                    case (33): xClr = System.Drawing.Color.FromArgb(255, 153, 76, 0).ToArgb(); break;
                    case (34): xClr = System.Drawing.Color.FromArgb(255, 153, 114, 76).ToArgb(); break;
                    case (35): xClr = System.Drawing.Color.FromArgb(255, 127, 63, 0).ToArgb(); break;
                    case (36): xClr = System.Drawing.Color.FromArgb(255, 127, 95, 63).ToArgb(); break;
                    case (37): xClr = System.Drawing.Color.FromArgb(255, 76, 38, 0).ToArgb(); break;
                    case (38): xClr = System.Drawing.Color.FromArgb(255, 76, 57, 38).ToArgb(); break;
                    case (39): xClr = System.Drawing.Color.FromArgb(255, 255, 191, 0).ToArgb(); break;
                    case (40): xClr = System.Drawing.Color.FromArgb(255, 255, 223, 127).ToArgb(); break;
                    case (41): xClr = System.Drawing.Color.FromArgb(255, 204, 153, 0).ToArgb(); break;
                    case (42): xClr = System.Drawing.Color.FromArgb(255, 204, 178, 102).ToArgb(); break;
                    case (43): xClr = System.Drawing.Color.FromArgb(255, 153, 114, 0).ToArgb(); break;
                    case (44): xClr = System.Drawing.Color.FromArgb(255, 153, 133, 76).ToArgb(); break;
                    case (45): xClr = System.Drawing.Color.FromArgb(255, 127, 95, 0).ToArgb(); break;
                    case (46): xClr = System.Drawing.Color.FromArgb(255, 127, 111, 63).ToArgb(); break;
                    case (47): xClr = System.Drawing.Color.FromArgb(255, 76, 57, 0).ToArgb(); break;
                    case (48): xClr = System.Drawing.Color.FromArgb(255, 76, 66, 38).ToArgb(); break;
                    case (49): xClr = System.Drawing.Color.FromArgb(255, 255, 255, 0).ToArgb(); break;
                    case (50): xClr = System.Drawing.Color.FromArgb(255, 255, 255, 127).ToArgb(); break;
                    case (51): xClr = System.Drawing.Color.FromArgb(255, 204, 204, 0).ToArgb(); break;
                    case (52): xClr = System.Drawing.Color.FromArgb(255, 204, 204, 102).ToArgb(); break;
                    case (53): xClr = System.Drawing.Color.FromArgb(255, 153, 153, 0).ToArgb(); break;
                    case (54): xClr = System.Drawing.Color.FromArgb(255, 153, 153, 76).ToArgb(); break;
                    case (55): xClr = System.Drawing.Color.FromArgb(255, 127, 127, 0).ToArgb(); break;
                    case (56): xClr = System.Drawing.Color.FromArgb(255, 127, 127, 63).ToArgb(); break;
                    case (57): xClr = System.Drawing.Color.FromArgb(255, 76, 76, 0).ToArgb(); break;
                    case (58): xClr = System.Drawing.Color.FromArgb(255, 76, 76, 38).ToArgb(); break;
                    case (59): xClr = System.Drawing.Color.FromArgb(255, 191, 255, 0).ToArgb(); break;
                    case (60): xClr = System.Drawing.Color.FromArgb(255, 223, 255, 127).ToArgb(); break;
                    case (61): xClr = System.Drawing.Color.FromArgb(255, 153, 204, 0).ToArgb(); break;
                    case (62): xClr = System.Drawing.Color.FromArgb(255, 178, 204, 102).ToArgb(); break;
                    case (63): xClr = System.Drawing.Color.FromArgb(255, 114, 153, 0).ToArgb(); break;
                    case (64): xClr = System.Drawing.Color.FromArgb(255, 133, 153, 76).ToArgb(); break;
                    case (65): xClr = System.Drawing.Color.FromArgb(255, 95, 127, 0).ToArgb(); break;
                    case (66): xClr = System.Drawing.Color.FromArgb(255, 111, 127, 63).ToArgb(); break;
                    case (67): xClr = System.Drawing.Color.FromArgb(255, 57, 76, 0).ToArgb(); break;
                    case (68): xClr = System.Drawing.Color.FromArgb(255, 66, 76, 38).ToArgb(); break;
                    case (69): xClr = System.Drawing.Color.FromArgb(255, 127, 255, 0).ToArgb(); break;
                    case (70): xClr = System.Drawing.Color.FromArgb(255, 191, 255, 127).ToArgb(); break;
                    case (71): xClr = System.Drawing.Color.FromArgb(255, 102, 204, 0).ToArgb(); break;
                    case (72): xClr = System.Drawing.Color.FromArgb(255, 153, 204, 102).ToArgb(); break;
                    case (73): xClr = System.Drawing.Color.FromArgb(255, 76, 153, 0).ToArgb(); break;
                    case (74): xClr = System.Drawing.Color.FromArgb(255, 114, 153, 76).ToArgb(); break;
                    case (75): xClr = System.Drawing.Color.FromArgb(255, 63, 127, 0).ToArgb(); break;
                    case (76): xClr = System.Drawing.Color.FromArgb(255, 95, 127, 63).ToArgb(); break;
                    case (77): xClr = System.Drawing.Color.FromArgb(255, 38, 76, 0).ToArgb(); break;
                    case (78): xClr = System.Drawing.Color.FromArgb(255, 57, 76, 38).ToArgb(); break;
                    case (79): xClr = System.Drawing.Color.FromArgb(255, 63, 255, 0).ToArgb(); break;
                    case (80): xClr = System.Drawing.Color.FromArgb(255, 159, 255, 127).ToArgb(); break;
                    case (81): xClr = System.Drawing.Color.FromArgb(255, 51, 204, 0).ToArgb(); break;
                    case (82): xClr = System.Drawing.Color.FromArgb(255, 127, 204, 102).ToArgb(); break;
                    case (83): xClr = System.Drawing.Color.FromArgb(255, 38, 153, 0).ToArgb(); break;
                    case (84): xClr = System.Drawing.Color.FromArgb(255, 95, 153, 76).ToArgb(); break;
                    case (85): xClr = System.Drawing.Color.FromArgb(255, 31, 127, 0).ToArgb(); break;
                    case (86): xClr = System.Drawing.Color.FromArgb(255, 79, 127, 63).ToArgb(); break;
                    case (87): xClr = System.Drawing.Color.FromArgb(255, 19, 76, 0).ToArgb(); break;
                    case (88): xClr = System.Drawing.Color.FromArgb(255, 47, 76, 38).ToArgb(); break;
                    case (89): xClr = System.Drawing.Color.FromArgb(255, 0, 255, 0).ToArgb(); break;
                    case (90): xClr = System.Drawing.Color.FromArgb(255, 127, 255, 127).ToArgb(); break;
                    case (91): xClr = System.Drawing.Color.FromArgb(255, 0, 204, 0).ToArgb(); break;
                    case (92): xClr = System.Drawing.Color.FromArgb(255, 102, 204, 102).ToArgb(); break;
                    case (93): xClr = System.Drawing.Color.FromArgb(255, 0, 153, 0).ToArgb(); break;
                    case (94): xClr = System.Drawing.Color.FromArgb(255, 76, 153, 76).ToArgb(); break;
                    case (95): xClr = System.Drawing.Color.FromArgb(255, 0, 127, 0).ToArgb(); break;
                    case (96): xClr = System.Drawing.Color.FromArgb(255, 63, 127, 63).ToArgb(); break;
                    case (97): xClr = System.Drawing.Color.FromArgb(255, 0, 76, 0).ToArgb(); break;
                    case (98): xClr = System.Drawing.Color.FromArgb(255, 38, 76, 38).ToArgb(); break;
                    case (99): xClr = System.Drawing.Color.FromArgb(255, 0, 255, 63).ToArgb(); break;
                    case (100): xClr = System.Drawing.Color.FromArgb(255, 127, 255, 159).ToArgb(); break;
                    case (101): xClr = System.Drawing.Color.FromArgb(255, 0, 204, 51).ToArgb(); break;
                    case (102): xClr = System.Drawing.Color.FromArgb(255, 102, 204, 127).ToArgb(); break;
                    case (103): xClr = System.Drawing.Color.FromArgb(255, 0, 153, 38).ToArgb(); break;
                    case (104): xClr = System.Drawing.Color.FromArgb(255, 76, 153, 95).ToArgb(); break;
                    case (105): xClr = System.Drawing.Color.FromArgb(255, 0, 127, 31).ToArgb(); break;
                    case (106): xClr = System.Drawing.Color.FromArgb(255, 63, 127, 79).ToArgb(); break;
                    case (107): xClr = System.Drawing.Color.FromArgb(255, 0, 76, 19).ToArgb(); break;
                    case (108): xClr = System.Drawing.Color.FromArgb(255, 38, 76, 47).ToArgb(); break;
                    case (109): xClr = System.Drawing.Color.FromArgb(255, 0, 255, 127).ToArgb(); break;
                    case (110): xClr = System.Drawing.Color.FromArgb(255, 127, 255, 191).ToArgb(); break;
                    case (111): xClr = System.Drawing.Color.FromArgb(255, 0, 204, 102).ToArgb(); break;
                    case (112): xClr = System.Drawing.Color.FromArgb(255, 102, 204, 153).ToArgb(); break;
                    case (113): xClr = System.Drawing.Color.FromArgb(255, 0, 153, 76).ToArgb(); break;
                    case (114): xClr = System.Drawing.Color.FromArgb(255, 76, 153, 114).ToArgb(); break;
                    case (115): xClr = System.Drawing.Color.FromArgb(255, 0, 127, 63).ToArgb(); break;
                    case (116): xClr = System.Drawing.Color.FromArgb(255, 63, 127, 95).ToArgb(); break;
                    case (117): xClr = System.Drawing.Color.FromArgb(255, 0, 76, 38).ToArgb(); break;
                    case (118): xClr = System.Drawing.Color.FromArgb(255, 38, 76, 57).ToArgb(); break;
                    case (119): xClr = System.Drawing.Color.FromArgb(255, 0, 255, 191).ToArgb(); break;
                    case (120): xClr = System.Drawing.Color.FromArgb(255, 127, 255, 223).ToArgb(); break;
                    case (121): xClr = System.Drawing.Color.FromArgb(255, 0, 204, 153).ToArgb(); break;
                    case (122): xClr = System.Drawing.Color.FromArgb(255, 102, 204, 178).ToArgb(); break;
                    case (123): xClr = System.Drawing.Color.FromArgb(255, 0, 153, 114).ToArgb(); break;
                    case (124): xClr = System.Drawing.Color.FromArgb(255, 76, 153, 133).ToArgb(); break;
                    case (125): xClr = System.Drawing.Color.FromArgb(255, 0, 127, 95).ToArgb(); break;
                    case (126): xClr = System.Drawing.Color.FromArgb(255, 63, 127, 111).ToArgb(); break;
                    case (127): xClr = System.Drawing.Color.FromArgb(255, 0, 76, 57).ToArgb(); break;
                    case (128): xClr = System.Drawing.Color.FromArgb(255, 38, 76, 66).ToArgb(); break;
                    case (129): xClr = System.Drawing.Color.FromArgb(255, 0, 255, 255).ToArgb(); break;
                    case (130): xClr = System.Drawing.Color.FromArgb(255, 127, 255, 255).ToArgb(); break;
                    case (131): xClr = System.Drawing.Color.FromArgb(255, 0, 204, 204).ToArgb(); break;
                    case (132): xClr = System.Drawing.Color.FromArgb(255, 102, 204, 204).ToArgb(); break;
                    case (133): xClr = System.Drawing.Color.FromArgb(255, 0, 153, 153).ToArgb(); break;
                    case (134): xClr = System.Drawing.Color.FromArgb(255, 76, 153, 153).ToArgb(); break;
                    case (135): xClr = System.Drawing.Color.FromArgb(255, 0, 127, 127).ToArgb(); break;
                    case (136): xClr = System.Drawing.Color.FromArgb(255, 63, 127, 127).ToArgb(); break;
                    case (137): xClr = System.Drawing.Color.FromArgb(255, 0, 76, 76).ToArgb(); break;
                    case (138): xClr = System.Drawing.Color.FromArgb(255, 38, 76, 76).ToArgb(); break;
                    case (139): xClr = System.Drawing.Color.FromArgb(255, 0, 191, 255).ToArgb(); break;
                    case (140): xClr = System.Drawing.Color.FromArgb(255, 127, 223, 255).ToArgb(); break;
                    case (141): xClr = System.Drawing.Color.FromArgb(255, 0, 153, 204).ToArgb(); break;
                    case (142): xClr = System.Drawing.Color.FromArgb(255, 102, 178, 204).ToArgb(); break;
                    case (143): xClr = System.Drawing.Color.FromArgb(255, 0, 114, 153).ToArgb(); break;
                    case (144): xClr = System.Drawing.Color.FromArgb(255, 76, 133, 153).ToArgb(); break;
                    case (145): xClr = System.Drawing.Color.FromArgb(255, 0, 95, 127).ToArgb(); break;
                    case (146): xClr = System.Drawing.Color.FromArgb(255, 63, 111, 127).ToArgb(); break;
                    case (147): xClr = System.Drawing.Color.FromArgb(255, 0, 57, 76).ToArgb(); break;
                    case (148): xClr = System.Drawing.Color.FromArgb(255, 38, 66, 76).ToArgb(); break;
                    case (149): xClr = System.Drawing.Color.FromArgb(255, 0, 127, 255).ToArgb(); break;
                    case (150): xClr = System.Drawing.Color.FromArgb(255, 127, 191, 255).ToArgb(); break;
                    case (151): xClr = System.Drawing.Color.FromArgb(255, 0, 102, 204).ToArgb(); break;
                    case (152): xClr = System.Drawing.Color.FromArgb(255, 102, 153, 204).ToArgb(); break;
                    case (153): xClr = System.Drawing.Color.FromArgb(255, 0, 76, 153).ToArgb(); break;
                    case (154): xClr = System.Drawing.Color.FromArgb(255, 76, 114, 153).ToArgb(); break;
                    case (155): xClr = System.Drawing.Color.FromArgb(255, 0, 63, 127).ToArgb(); break;
                    case (156): xClr = System.Drawing.Color.FromArgb(255, 63, 95, 127).ToArgb(); break;
                    case (157): xClr = System.Drawing.Color.FromArgb(255, 0, 38, 76).ToArgb(); break;
                    case (158): xClr = System.Drawing.Color.FromArgb(255, 38, 57, 76).ToArgb(); break;
                    case (159): xClr = System.Drawing.Color.FromArgb(255, 0, 63, 255).ToArgb(); break;
                    case (160): xClr = System.Drawing.Color.FromArgb(255, 127, 159, 255).ToArgb(); break;
                    case (161): xClr = System.Drawing.Color.FromArgb(255, 0, 51, 204).ToArgb(); break;
                    case (162): xClr = System.Drawing.Color.FromArgb(255, 102, 127, 204).ToArgb(); break;
                    case (163): xClr = System.Drawing.Color.FromArgb(255, 0, 38, 153).ToArgb(); break;
                    case (164): xClr = System.Drawing.Color.FromArgb(255, 76, 95, 153).ToArgb(); break;
                    case (165): xClr = System.Drawing.Color.FromArgb(255, 0, 31, 127).ToArgb(); break;
                    case (166): xClr = System.Drawing.Color.FromArgb(255, 63, 79, 127).ToArgb(); break;
                    case (167): xClr = System.Drawing.Color.FromArgb(255, 0, 19, 76).ToArgb(); break;
                    case (168): xClr = System.Drawing.Color.FromArgb(255, 38, 47, 76).ToArgb(); break;
                    case (169): xClr = System.Drawing.Color.FromArgb(255, 0, 0, 255).ToArgb(); break;
                    case (170): xClr = System.Drawing.Color.FromArgb(255, 127, 127, 255).ToArgb(); break;
                    case (171): xClr = System.Drawing.Color.FromArgb(255, 0, 0, 204).ToArgb(); break;
                    case (172): xClr = System.Drawing.Color.FromArgb(255, 102, 102, 204).ToArgb(); break;
                    case (173): xClr = System.Drawing.Color.FromArgb(255, 0, 0, 153).ToArgb(); break;
                    case (174): xClr = System.Drawing.Color.FromArgb(255, 76, 76, 153).ToArgb(); break;
                    case (175): xClr = System.Drawing.Color.FromArgb(255, 0, 0, 127).ToArgb(); break;
                    case (176): xClr = System.Drawing.Color.FromArgb(255, 63, 63, 127).ToArgb(); break;
                    case (177): xClr = System.Drawing.Color.FromArgb(255, 0, 0, 76).ToArgb(); break;
                    case (178): xClr = System.Drawing.Color.FromArgb(255, 38, 38, 76).ToArgb(); break;
                    case (179): xClr = System.Drawing.Color.FromArgb(255, 63, 0, 255).ToArgb(); break;
                    case (180): xClr = System.Drawing.Color.FromArgb(255, 159, 127, 255).ToArgb(); break;
                    case (181): xClr = System.Drawing.Color.FromArgb(255, 51, 0, 204).ToArgb(); break;
                    case (182): xClr = System.Drawing.Color.FromArgb(255, 127, 102, 204).ToArgb(); break;
                    case (183): xClr = System.Drawing.Color.FromArgb(255, 38, 0, 153).ToArgb(); break;
                    case (184): xClr = System.Drawing.Color.FromArgb(255, 95, 76, 153).ToArgb(); break;
                    case (185): xClr = System.Drawing.Color.FromArgb(255, 31, 0, 127).ToArgb(); break;
                    case (186): xClr = System.Drawing.Color.FromArgb(255, 79, 63, 127).ToArgb(); break;
                    case (187): xClr = System.Drawing.Color.FromArgb(255, 19, 0, 76).ToArgb(); break;
                    case (188): xClr = System.Drawing.Color.FromArgb(255, 47, 38, 76).ToArgb(); break;
                    case (189): xClr = System.Drawing.Color.FromArgb(255, 127, 0, 255).ToArgb(); break;
                    case (190): xClr = System.Drawing.Color.FromArgb(255, 191, 127, 255).ToArgb(); break;
                    case (191): xClr = System.Drawing.Color.FromArgb(255, 102, 0, 204).ToArgb(); break;
                    case (192): xClr = System.Drawing.Color.FromArgb(255, 153, 102, 204).ToArgb(); break;
                    case (193): xClr = System.Drawing.Color.FromArgb(255, 76, 0, 153).ToArgb(); break;
                    case (194): xClr = System.Drawing.Color.FromArgb(255, 114, 76, 153).ToArgb(); break;
                    case (195): xClr = System.Drawing.Color.FromArgb(255, 63, 0, 127).ToArgb(); break;
                    case (196): xClr = System.Drawing.Color.FromArgb(255, 95, 63, 127).ToArgb(); break;
                    case (197): xClr = System.Drawing.Color.FromArgb(255, 38, 0, 76).ToArgb(); break;
                    case (198): xClr = System.Drawing.Color.FromArgb(255, 57, 38, 76).ToArgb(); break;
                    case (199): xClr = System.Drawing.Color.FromArgb(255, 191, 0, 255).ToArgb(); break;
                    case (200): xClr = System.Drawing.Color.FromArgb(255, 223, 127, 255).ToArgb(); break;
                    case (201): xClr = System.Drawing.Color.FromArgb(255, 153, 0, 204).ToArgb(); break;
                    case (202): xClr = System.Drawing.Color.FromArgb(255, 178, 102, 204).ToArgb(); break;
                    case (203): xClr = System.Drawing.Color.FromArgb(255, 114, 0, 153).ToArgb(); break;
                    case (204): xClr = System.Drawing.Color.FromArgb(255, 133, 76, 153).ToArgb(); break;
                    case (205): xClr = System.Drawing.Color.FromArgb(255, 95, 0, 127).ToArgb(); break;
                    case (206): xClr = System.Drawing.Color.FromArgb(255, 111, 63, 127).ToArgb(); break;
                    case (207): xClr = System.Drawing.Color.FromArgb(255, 57, 0, 76).ToArgb(); break;
                    case (208): xClr = System.Drawing.Color.FromArgb(255, 66, 38, 76).ToArgb(); break;
                    case (209): xClr = System.Drawing.Color.Magenta.ToArgb(); break;
                    case (210): xClr = System.Drawing.Color.FromArgb(255, 255, 127, 255).ToArgb(); break;
                    case (211): xClr = System.Drawing.Color.FromArgb(255, 204, 0, 204).ToArgb(); break;
                    case (212): xClr = System.Drawing.Color.FromArgb(255, 204, 102, 204).ToArgb(); break;
                    case (213): xClr = System.Drawing.Color.FromArgb(255, 153, 0, 153).ToArgb(); break;
                    case (214): xClr = System.Drawing.Color.FromArgb(255, 153, 76, 153).ToArgb(); break;
                    case (215): xClr = System.Drawing.Color.FromArgb(255, 127, 0, 127).ToArgb(); break;
                    case (216): xClr = System.Drawing.Color.FromArgb(255, 127, 63, 127).ToArgb(); break;
                    case (217): xClr = System.Drawing.Color.FromArgb(255, 76, 0, 76).ToArgb(); break;
                    case (218): xClr = System.Drawing.Color.FromArgb(255, 76, 38, 76).ToArgb(); break;
                    case (219): xClr = System.Drawing.Color.FromArgb(255, 255, 0, 191).ToArgb(); break;
                    case (220): xClr = System.Drawing.Color.FromArgb(255, 255, 127, 223).ToArgb(); break;
                    case (221): xClr = System.Drawing.Color.FromArgb(255, 204, 0, 153).ToArgb(); break;
                    case (222): xClr = System.Drawing.Color.FromArgb(255, 204, 102, 178).ToArgb(); break;
                    case (223): xClr = System.Drawing.Color.FromArgb(255, 153, 0, 114).ToArgb(); break;
                    case (224): xClr = System.Drawing.Color.FromArgb(255, 153, 76, 133).ToArgb(); break;
                    case (225): xClr = System.Drawing.Color.FromArgb(255, 127, 0, 95).ToArgb(); break;
                    case (226): xClr = System.Drawing.Color.FromArgb(255, 127, 63, 111).ToArgb(); break;
                    case (227): xClr = System.Drawing.Color.FromArgb(255, 76, 0, 57).ToArgb(); break;
                    case (228): xClr = System.Drawing.Color.FromArgb(255, 76, 38, 66).ToArgb(); break;
                    case (229): xClr = System.Drawing.Color.FromArgb(255, 255, 0, 127).ToArgb(); break;
                    case (230): xClr = System.Drawing.Color.FromArgb(255, 255, 127, 191).ToArgb(); break;
                    case (231): xClr = System.Drawing.Color.FromArgb(255, 204, 0, 102).ToArgb(); break;
                    case (232): xClr = System.Drawing.Color.FromArgb(255, 204, 102, 153).ToArgb(); break;
                    case (233): xClr = System.Drawing.Color.FromArgb(255, 153, 0, 76).ToArgb(); break;
                    case (234): xClr = System.Drawing.Color.FromArgb(255, 153, 76, 114).ToArgb(); break;
                    case (235): xClr = System.Drawing.Color.FromArgb(255, 127, 0, 63).ToArgb(); break;
                    case (236): xClr = System.Drawing.Color.FromArgb(255, 127, 63, 95).ToArgb(); break;
                    case (237): xClr = System.Drawing.Color.FromArgb(255, 76, 0, 38).ToArgb(); break;
                    case (238): xClr = System.Drawing.Color.FromArgb(255, 76, 38, 57).ToArgb(); break;
                    case (239): xClr = System.Drawing.Color.FromArgb(255, 255, 0, 63).ToArgb(); break;
                    case (240): xClr = System.Drawing.Color.FromArgb(255, 255, 127, 159).ToArgb(); break;
                    case (241): xClr = System.Drawing.Color.FromArgb(255, 204, 0, 51).ToArgb(); break;
                    case (242): xClr = System.Drawing.Color.FromArgb(255, 204, 102, 127).ToArgb(); break;
                    case (243): xClr = System.Drawing.Color.FromArgb(255, 153, 0, 38).ToArgb(); break;
                    case (244): xClr = System.Drawing.Color.FromArgb(255, 153, 76, 95).ToArgb(); break;
                    case (245): xClr = System.Drawing.Color.FromArgb(255, 127, 0, 31).ToArgb(); break;
                    case (246): xClr = System.Drawing.Color.FromArgb(255, 127, 63, 79).ToArgb(); break;
                    case (247): xClr = System.Drawing.Color.FromArgb(255, 76, 0, 19).ToArgb(); break;
                    case (248): xClr = System.Drawing.Color.FromArgb(255, 76, 38, 47).ToArgb(); break;
                    case (249): xClr = System.Drawing.Color.FromArgb(255, 51, 51, 51).ToArgb(); break;
                    case (250): xClr = System.Drawing.Color.FromArgb(255, 91, 91, 91).ToArgb(); break;
                    case (251): xClr = System.Drawing.Color.FromArgb(255, 132, 132, 132).ToArgb(); break;
                    case (252): xClr = System.Drawing.Color.FromArgb(255, 173, 173, 173).ToArgb(); break;
                    case (253): xClr = System.Drawing.Color.FromArgb(255, 214, 214, 214).ToArgb(); break;
                    case (254): xClr = Color.White.ToArgb(); break;
                    case (255): xClr = Color.White.ToArgb(); break;
                }
                return xClr;
#pragma warning restore IDE0047 // Remove unnecessary parentheses
            }
            catch
            {
                return  System.Drawing.Color.Black.ToArgb();

            }
        }
        /// <summary>
        /// Combines the project's per-category settings files into the single KXSettings file. For
        /// each category it reads the binary .CQB file with BaseFunctions.BinDeserialise and, when
        /// that list is empty, falls back to the matching .XML file. XMLSerializeKXSettings writes
        /// the combined settings, and then every per-category .CQB and .XML file is deleted,
        /// including LS-Des-Def and LS-Dwg-Def, which are never read. There is no try block, so a
        /// null from BinDeserialise would throw at Count and reach the caller before any file is
        /// deleted.
        /// </summary>
        public static KXSettings xReadFolderSettings()
        {
            KXSettings mSettings = new KXSettings();
            mSettings.mLevels = (List<KXLevel>)BaseFunctions.BinDeserialise(CQBVar.Path.Settings + "LevelNames.CQB");
            // XMLDeSerializeList returns an empty list when the file is absent, so a category
            // missing in both formats ends up empty rather than null.
            if (mSettings.mLevels.Count == 0)
                mSettings.mLevels = XMLDeSerializeList<KXLevel>("LevelNames.XML");

            mSettings.mBuildDefs = (List<KXBuildDef>)BaseFunctions.BinDeserialise(CQBVar.Path.Settings + "BuildDef.CQB");
            if (mSettings.mBuildDefs.Count == 0)
                mSettings.mBuildDefs = XMLDeSerializeList<KXBuildDef>("BuildDef.XML");

            mSettings.mParameters = (List<KXParameter>)BaseFunctions.BinDeserialise(CQBVar.Path.Settings + "Parameters.CQB");
            if (mSettings.mParameters.Count == 0)
                mSettings.mParameters = XMLDeSerializeList<KXParameter>("Parameters.XML");

            mSettings.mTypeNames = (List<KXType>)BaseFunctions.BinDeserialise(CQBVar.Path.Settings + "TypeNames.CQB");
            if (mSettings.mTypeNames.Count == 0)
                mSettings.mTypeNames = XMLDeSerializeList<KXType>("TypeNames.XML");

            mSettings.mTypeConditions = (List<KXTypeCondition>)BaseFunctions.BinDeserialise(CQBVar.Path.Settings + "TypeCondition.CQB");
            if (mSettings.mTypeConditions.Count == 0)
                mSettings.mTypeConditions = XMLDeSerializeList<KXTypeCondition>("TypeCondition.XML");

            mSettings.mDwgDetails = (List<KXDwgDetails>)BaseFunctions.BinDeserialise(CQBVar.Path.Settings + "DwgDetails.CQB");
            if (mSettings.mDwgDetails.Count == 0)
                mSettings.mDwgDetails = XMLDeSerializeList<KXDwgDetails>("DwgDetails.XML");

            mSettings.mDwgDetails1s = (List<KXDwgDetails1>)BaseFunctions.BinDeserialise(CQBVar.Path.Settings + "DwgDetails1.CQB");
            if (mSettings.mDwgDetails1s.Count == 0)
                mSettings.mDwgDetails1s = XMLDeSerializeList<KXDwgDetails1>("DwgDetails1.XML");

            mSettings.mAreaComplexDefs = (List<KXAreaDefn>)BaseFunctions.BinDeserialise(CQBVar.Path.Settings + "AreaComplexDef.CQB");
            if (mSettings.mAreaComplexDefs.Count == 0)
                mSettings.mAreaComplexDefs = XMLDeSerializeList<KXAreaDefn>("AreaComplexDef.XML");

            mSettings.mLenComplexDefs = (List<KXLenDef>)BaseFunctions.BinDeserialise(CQBVar.Path.Settings + "LenComplexDef.CQB");
            if (mSettings.mLenComplexDefs.Count == 0)
                mSettings.mLenComplexDefs = XMLDeSerializeList<KXLenDef>("LenComplexDef.XML");

            mSettings.mGroupAreas = (List<KXGrpArea>)BaseFunctions.BinDeserialise(CQBVar.Path.Settings + "GroupAreas.CQB");
            if (mSettings.mGroupAreas.Count == 0)
                mSettings.mGroupAreas = XMLDeSerializeList<KXGrpArea>("GroupAreas.XML");

            mSettings.mCQRLCharts = (List<KXRLChart>)BaseFunctions.BinDeserialise(CQBVar.Path.Settings + "CQRLChart.CQB");
            if (mSettings.mCQRLCharts.Count == 0)
                mSettings.mCQRLCharts = XMLDeSerializeList<KXRLChart>("CQRLChart.XML");

            mSettings.mCustomReports = (List<KXCustomRep>)BaseFunctions.BinDeserialise(CQBVar.Path.Settings + "CustomReport.CQB");
            if (mSettings.mCustomReports.Count == 0)
                mSettings.mCustomReports = XMLDeSerializeList<KXCustomRep>("CustomReport.XML");

            mSettings.mCQScripts = (List<KXScript>)BaseFunctions.BinDeserialise(CQBVar.Path.Settings + "CQScript.CQB");
            if (mSettings.mCQScripts.Count == 0)
                mSettings.mCQScripts = XMLDeSerializeList<KXScript>("CQScript.XML");

            mSettings.mCQDefLookUps = (List<KXLookUpDef>)BaseFunctions.BinDeserialise(CQBVar.Path.Settings + "CQDefLookUp.CQB");
            if (mSettings.mCQDefLookUps.Count == 0)
                mSettings.mCQDefLookUps = XMLDeSerializeList<KXLookUpDef>("CQDefLookUp.XML");

            mSettings.mLookUpData = (List<KXLookUpData>)BaseFunctions.BinDeserialise(CQBVar.Path.Settings + "LookUpData.CQB");
            if (mSettings.mLookUpData.Count == 0)
                mSettings.mLookUpData = XMLDeSerializeList<KXLookUpData>("LookUpData.XML");

            mSettings.mFonts = (List<gFont>)BaseFunctions.BinDeserialise(CQBVar.Path.Settings + "KXFonts.CQB");
            if (mSettings.mFonts.Count == 0)
                mSettings.mFonts = XMLDeSerializeList<gFont>("KXFonts.XML");

            mSettings.mConditions1 = (List<KXCondition1>)BaseFunctions.BinDeserialise(CQBVar.Path.Settings + "Condition1.CQB");
            if (mSettings.mConditions1.Count == 0)
                mSettings.mConditions1 = XMLDeSerializeList<KXCondition1>("Condition1.XML");

            mSettings.mANParams = (List<KXANParameter>)BaseFunctions.BinDeserialise(CQBVar.Path.Settings + "ANParams.CQB");
            if (mSettings.mANParams.Count == 0)
                mSettings.mANParams = XMLDeSerializeList<KXANParameter>("ANParams.XML");

            // Runs before the deletes below, so the combined file is written before its source
            // files go. XMLSerialize reports its own errors in a message box and does not throw,
            // so the deletes run either way.
            XMLSerializeKXSettings(mSettings);

            xDeleteFile("LevelNames.CQB");
            xDeleteFile("BuildDef.CQB");
            xDeleteFile("Parameters.CQB");
            xDeleteFile("TypeNames.CQB");
            xDeleteFile("TypeCondition.CQB");
            xDeleteFile("DwgDetails.CQB");
            xDeleteFile("DwgDetails1.CQB");
            xDeleteFile("AreaComplexDef.CQB");
            xDeleteFile("LenComplexDef.CQB");
            xDeleteFile("GroupAreas.CQB");
            xDeleteFile("CQRLChart.CQB");
            xDeleteFile("CustomReport.CQB");
            xDeleteFile("CQScript.CQB");
            xDeleteFile("CQDefLookUp.CQB");
            xDeleteFile("LookUpData.CQB");
            xDeleteFile("KXFonts.CQB");
            xDeleteFile("Condition1.CQB");
            xDeleteFile("ANParams.CQB");
            xDeleteFile("LS-Des-Def.CQB");
            xDeleteFile("LS-Dwg-Def.CQB");
                       
            xDeleteFile("LevelNames.XML");
            xDeleteFile("BuildDef.XML");
            xDeleteFile("Parameters.XML");
            xDeleteFile("TypeNames.XML");
            xDeleteFile("TypeCondition.XML");
            xDeleteFile("DwgDetails.XML");
            xDeleteFile("DwgDetails1.XML");
            xDeleteFile("AreaComplexDef.XML");
            xDeleteFile("LenComplexDef.XML");
            xDeleteFile("GroupAreas.XML");
            xDeleteFile("CQRLChart.XML");
            xDeleteFile("CustomReport.XML");
            xDeleteFile("CQScript.XML");
            xDeleteFile("CQDefLookUp.XML");
            xDeleteFile("LookUpData.XML");
            xDeleteFile("KXFonts.XML");
            xDeleteFile("Condition1.XML");
            xDeleteFile("ANParams.XML");
            xDeleteFile("LS-Des-Def.XML");
            xDeleteFile("LS-Dwg-Def.XML");
            return mSettings;
        }
        /// <summary>
        /// Deletes a file from the Settings folder by short name. Errors are ignored, and
        /// File.Delete does nothing for a file that does not exist.
        /// </summary>
        public static void xDeleteFile(string xFileName)
        {   try
            {
                File.Delete(CQBVar.Path.Settings + xFileName);
            }
            catch
            { }
        }
        /// <summary>
        /// Reads an XML file into an object of the same runtime type as xObject, which serves only
        /// as a type sample. It returns null when the file is missing, cannot be opened or cannot
        /// be parsed, so callers must cast the result and allow for null.
        /// </summary>
        public static Object XMLDeserialize(Object xObject, string xFileNameWithPath)
        {
            try
            {
                if (!File.Exists(xFileNameWithPath))
                    return null;
                FileStream fs = new FileStream(xFileNameWithPath, FileMode.Open, FileAccess.Read);
                XmlSerializer serializer = new XmlSerializer(xObject.GetType());
                Object mObj = serializer.Deserialize(fs);
                fs.Close();
                return mObj;
            }
            catch (System.Exception)
            {
                xObject = new Object();
                return null;
            }
        }
        /// <summary>
        /// Writes xObject as XML to a .tmp file beside the target, then deletes the target and
        /// moves the temporary file into its place. A failure while serializing leaves the existing
        /// file untouched; the target is absent only between the delete and the move. Errors are
        /// shown in a message box, not thrown.
        /// </summary>
        public static void XMLSerialize(Object xObject, string xFileNameWithPath)
        {
            try
            {
                string xTmpFile = xFileNameWithPath + ".tmp";
                if (System.IO.File.Exists(xTmpFile)) System.IO.File.Delete(xTmpFile);
                // FileMode.CreateNew fails if the file exists, so any leftover temporary file is
                // deleted first.
                using (FileStream fs = new FileStream(xTmpFile, FileMode.CreateNew, FileAccess.Write))
                {
                    XmlSerializer serializer = new XmlSerializer(xObject.GetType());
                    serializer.Serialize(fs, xObject);
                    fs.Close();
                }
                // File.Move does not overwrite an existing file, so the old target is deleted just
                // before the move.
                if (System.IO.File.Exists(xFileNameWithPath)) System.IO.File.Delete(xFileNameWithPath);
                System.IO.File.Move(xTmpFile, xFileNameWithPath);
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Reads a List&lt;T&gt; from a file in the Settings folder, after changing ".XML" in the
        /// name to ".xml". A missing file gives an empty list. A file that fails to parse also
        /// gives the empty list, because mLst is replaced only on success. The FileStream is opened
        /// outside the try, so an error while opening, such as a lock held elsewhere, is thrown to
        /// the caller; XMLDeSerializeList1 catches that case.
        /// </summary>
        public static List<T> XMLDeSerializeList<T>(string xShortFileName)
        {
            // Always in xml format

            string xShortFileName1 = GetFilePath(xShortFileName).Replace(".XML",".xml");
            List<T> mLst = new List<T>();

            if (!File.Exists(xShortFileName1))
            {
                mLst = new List<T>();
                return mLst;
            }
            FileStream fs = new FileStream(xShortFileName1, FileMode.Open, FileAccess.ReadWrite);
            try
            {

                XmlSerializer serializer = new XmlSerializer(mLst.GetType());
                mLst = (List<T>)serializer.Deserialize(fs);
            }
            catch
            {
            }
            finally
            {
                fs.Flush();
                fs.Dispose();
            }
            return mLst;
        }
        /// <summary>
        /// Writes a list as XML to a Settings file, changing ".XML" to ".xml" in the same way
        /// XMLDeSerializeList reads it. The file is opened with OpenOrCreate, and SetLength(0) cuts
        /// it to zero length before writing. Without that, a shorter list would leave the tail of
        /// the old content behind and break the XML. Errors are shown in a message box.
        /// </summary>
        public static void XMLSerializeList<T>(List<T> xLst, string xShortFileName)
        {
            FileStream fs = new FileStream(GetFilePath(xShortFileName).Replace(".XML", ".xml"), FileMode.OpenOrCreate, FileAccess.ReadWrite);
            try
            {
                fs.SetLength(0);
                XmlSerializer serializer = new XmlSerializer(xLst.GetType());
                serializer.Serialize(fs, xLst);
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
            finally
            {
                fs.Flush();
                fs.Dispose();
            }

        }
        /// <summary>
        /// Writes the given settings to the project's standard settings file, without the backup
        /// step that xSaveSettings adds. Errors are reported by XMLSerialize.
        /// </summary>
        public static void XMLSerializeKXSettings(DrareRel.KXSettings xSettings)
        {
            // while writting you are providing.. Full .xml file name with full Path
            try
            {
                string sXmlFileName = CQBVar.Path.Settings + "KXSettings-" + CQBVar.PrjName + ".XML";
                XMLSerialize(xSettings, sXmlFileName);
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Loads the project settings and pushes them into the stores. The project XML file is
        /// preferred. When only the old KXSettings.CQD exists, it is converted once into the XML
        /// file and read back, so later loads find the XML. With neither file, empty settings are
        /// split. If the XML cannot be parsed, the result is null, and SplitSettings shows its own
        /// error message for it.
        /// </summary>
        public static DrareRel.KXSettings XMLDeserializeKXSettings()
        {
            try
            {
                string sSettingsXML = CQBVar.Path.Settings + "KXSettings-" + CQBVar.PrjName + ".XML";
                string sSettingsOld = CQBVar.Path.Settings + "KXSettings.CQD";
                DrareRel.KXSettings mSettings = new DrareRel.KXSettings();
                // When the XML file exists it is used, even if the old CQD file is also present.
                if (File.Exists(sSettingsXML))
                    mSettings = (DrareRel.KXSettings)XMLDeserialize(mSettings, sSettingsXML);

                else if (File.Exists(sSettingsOld))
                {
                    // Converts the old binary settings straight into the new XML file, which is
                    // then read back like any other. The CQD file is left in place.
                    XMLSerialize(BaseFunctions.xBinDeSerializeKXSettings1(sSettingsOld), sSettingsXML);
                    mSettings = (DrareRel.KXSettings)XMLDeserialize(mSettings, sSettingsXML);
                }
                SplitSettings(mSettings);

                return mSettings;
            }
            catch (System.Exception)
            {
                MessageBox.Show("Error Reading Project");
                return new DrareRel.KXSettings();
            }
        }
        /// <summary>
        /// Loads each list of a KXSettings into its store. It then has the stores that keep their
        /// own files read them, loads the default fonts, updates drawing details for conditions and
        /// refreshes colors. UpDateColor touches levels, fonts and drawing details, so it runs
        /// after all of them are filled. The first exception stops the remaining steps and shows
        /// "Error Reading Project".
        /// </summary>
        public static void SplitSettings(DrareRel.KXSettings xSettings)
        {
            try
            {
                KXLevels.AddRange(xSettings.mLevels, true);
                KXBuildDefs.AddRange(xSettings.mBuildDefs);
                KXParameters.AddRange(xSettings.mParameters, true);
                KXTypes.AddRange(xSettings.mTypeNames, true);
                KXTypeConditions.AddRange(xSettings.mTypeConditions, true);
                DwgDetails.AddRange(xSettings.mDwgDetails, true);
                DwgDetails1.AddRange(xSettings.mDwgDetails1s, true);
                KXAreaDefns.AddRange(xSettings.mAreaComplexDefs, true);
                KXLengthDefs.AddRange(xSettings.mLenComplexDefs, true);
                KXGrpAreas.AddRange(xSettings.mGroupAreas, true);
                KXRLCharts.AddRange(xSettings.mCQRLCharts, true);
                KXCustomReps.AddRange(xSettings.mCustomReports, true);
                KXScripts.AddRange(xSettings.mCQScripts, true);
                KXLookUpDefs.AddRange(xSettings.mCQDefLookUps, true);
                KXLookUpDatas.AddRange(xSettings.mLookUpData, true);
                gFonts.AddRange(xSettings.mFonts, true);
                KXCondition1s.AddRange(xSettings.mConditions1, true);
                KXANParams.AddRange(xSettings.mANParams, true);
                KXTypeAssigns.xDeserialize();
                KXTypeAssignRangess.xDeserialize();
                KXParamChValues.xDeserialize();
                KXParamRangeValues.xDeserialize();
                KXChainages.xDeserialize();
                KXRepDeductions.DeSerialize();
                gFonts.LoadDefaults();
                KXANParamsRangeValues.xDeSerialize();
                DwgDetails.xUpDateForCondition();
                UpDateColor();
            }
            catch (System.Exception)
            {
                MessageBox.Show("Error Reading Project");
            }
        }
        /// <summary>
        /// Same as XMLDeSerializeList, but an exception thrown while opening the file also becomes
        /// an empty list, so callers always get a list.
        /// </summary>
        public static List<T> XMLDeSerializeList1<T>(string xShortFileName)
        {

            try
            {
                return XMLDeSerializeList<T>(xShortFileName);
            }
            catch
            {

                return new List<T>();
            }

        }
        /// <summary>
        /// Writes the collected error log to a new file in the ErrorLog folder, then empties the
        /// log; an empty log writes nothing. The name carries the time down to hundredths of a
        /// second, so two writes within one second still get different names. XMLSerialize reports
        /// errors itself and returns normally, so the log is cleared in either case.
        /// </summary>
        public static void XMLSerErrorLog()
        {
            try
            {
                if (CQBVar.Misc.ErrorLog.Count == 0) return;
                string sn = CQBVar.Path.ErrorLog + "ErrorLog" + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".XML"; ;
                XMLSerialize(CQBVar.Misc.ErrorLog, sn);
                CQBVar.Misc.ErrorLog.Clear();
            }
            catch
            { }
            return;
        }
    }
}
