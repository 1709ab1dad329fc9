/*
 * Keeps one cross-section's points and conditions in the shared static CS and offers load, save
 * and edit operations on it. Deserialise or DeserialiseXML first set mCH and fill CS, either from
 * the XML file whose path comes from mCH or, when that file is absent, from a .CQD file under the
 * project folder. Later edits act on CS.mPoints in place, grouped by level number (LvNo), and
 * Searilize writes CS back to the path built from mCH. Most methods catch their own exceptions and
 * report failure through a bool result, an empty list or an unchanged CS.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace DaldaDex;

[Serializable]
public class KXCS
{
    /// <summary>
    /// Shared by every method and every instance. Loads replace it, edits change it in place, and
    /// Searilize writes whatever it holds.
    /// </summary>
    public static DaldaDex.gcKXCS CS = new();
    /// <summary>
    /// Set only by the two load methods. Searilize builds its save path from it, and DeleteNode,
    /// MoveNode and AddNode use it to match or stamp the CH of points.
    /// </summary>
    public static double mCH = 0;
    public static string mAln = "Aln1";

    public KXCS()
    {
        // Making any instance discards the shared section held in CS.
        CS = new DaldaDex.gcKXCS();

    }

    public static void ReSet()
    {
        CS = new DaldaDex.gcKXCS();
    }

    /// <summary>
    /// Reloads the section for xCh and writes it straight back to the XML path. A section that came
    /// only from the .CQD file therefore ends up saved as XML.
    /// </summary>
    public static void UpDateOldEd(double xCh)
    {
        try
        {
            DaldaDex.KXCS.DeserialiseXML(xCh);
            Searilize();
        }
        catch
        {
            CS = new DaldaDex.gcKXCS();
        }

    }



    public static void DeserialiseXML(double xCh)
    {
        try
        {
            mCH = xCh;
            // The XML path is tried first. The .CQD path below is used only when this file does
            // not exist.
            string xFilePath = DrareRel.BCFunctions.GetFileName.MiscExt("CS\\" + "CS-" + mCH.ToString());
            CS = new DaldaDex.gcKXCS();
            if (!System.IO.File.Exists(xFilePath))
            {
                xFilePath = DrareRel.CQBVar.Path.Drive + DrareRel.CQBVar.PrjName + "\\" + "CS\\" + "CS-" + mCH.ToString() + ".CQD";
                // In this method a section read from .CQD is not saved, unlike in Deserialise.
                CS = DaldaDex.CQ_KX_DLL.DeserialiseCS(mCH, xFilePath);
                return;
            }

            System.IO.FileStream fts = new System.IO.FileStream(xFilePath, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
            try
            {
                System.Xml.Serialization.XmlSerializer m_oXML = new System.Xml.Serialization.XmlSerializer(CS.GetType());
                // The finally block closes the stream even when parsing throws, and the outer
                // catch then handles the error.
                CS = (DaldaDex.gcKXCS)m_oXML.Deserialize(fts);
            }
            finally
            {
                fts.Flush();
                fts.Dispose();
            }
        }
        catch
        {
            // A file that cannot be opened or parsed leaves no section and the failure is shown,
            // so a later save cannot write an empty section over the file.
            CS = null;
            System.Windows.Forms.MessageBox.Show("Error Reading Section CS-" + mCH);
        }
    }

    public static void Deserialise(double xCh)
    {
        try
        {
            mCH = xCh;
            // Unlike DeserialiseXML, this path resets CS to an empty section first. If neither the
            // XML file nor the .CQD file exists, CS stays empty.
            string xFilePath = DrareRel.BCFunctions.GetFileName.MiscExt("CS\\" + "CS-" + mCH.ToString());
            CS = new DaldaDex.gcKXCS();
            if (System.IO.File.Exists(xFilePath))
            {
                try
                {
                    CS = (DaldaDex.gcKXCS)DaldaDex.KXFunctions.XMLDeserialize(new DaldaDex.gcKXCS(), xFilePath);
                    // A file that cannot be read gives null. CS stays null, so a later save fails
                    // and keeps the file, and the failure is shown.
                    if (CS == null) System.Windows.Forms.MessageBox.Show("Error Reading Section CS-" + mCH);
                }
                catch (Exception ex)
                {
                }
                return;
            }
            else
            {
                string xCQDPath = DrareRel.CQBVar.Path.Drive + DrareRel.CQBVar.PrjName + "\\" + "CS\\" + "CS-" + mCH.ToString() + ".CQD";
                if (System.IO.File.Exists(xCQDPath))
                {
                    CS = DaldaDex.CQ_KX_DLL.DeserialiseCS(mCH, xCQDPath);
                    // The section converted from .CQD is saved to the XML path and then read back
                    // from it. CS then holds what was written; if the re-read throws, it keeps the
                    // converted data.
                    DaldaDex.KXCS.Searilize();
                    try
                    {

                        CS = (DaldaDex.gcKXCS)DaldaDex.KXFunctions.XMLDeserialize(new DaldaDex.gcKXCS(), xFilePath);
                    }
                    catch
                    {
                        ;
                    }
                }
            }
        }
        catch
        {
            CS = new DaldaDex.gcKXCS();
        }
    }

    public static void Searilize()
    {
        // The path depends on mCH, so a section must have been loaded before this is called, or
        // the data is saved under the wrong name. Every exception is swallowed and the caller gets
        // no signal.
        string xFilePath = DrareRel.BCFunctions.GetFileName.MiscExt("CS\\" + "CS-" + mCH.ToString());


        try
        {
            // XMLSerialize writes a temporary file first and replaces the old file only once it
            // is written, so a failed write leaves the old saved file in place.
            try
            {
                DaldaDex.KXFunctions.XMLSerialize(CS, xFilePath);
                return;
            }
            catch
            {
            }
        }
        catch
        {
        }

    }

    public static bool Clear(double xCH)
    {
        try
        {
            // Uses the value passed in rather than mCH and leaves CS in memory untouched. A
            // missing file still counts as success.
            string xFilePath = DrareRel.BCFunctions.GetFileName.MiscExt("CS\\" + "CS-" + xCH.ToString());


            if (System.IO.File.Exists(xFilePath)) System.IO.File.Delete(xFilePath);
            return true;
        }
        catch
        {
            return false;
        }

    }



    public static bool DeleteNonSurveyLine()
    {
        try
        {

            List<DrareRel.KXLevel> xLevels = new List<DrareRel.KXLevel>();
            xLevels = KXLevels.GetList();
            // Levels are kept when they are locked and their number has more than three
            // characters. For example, locked levels 12 and 1001 keep only the points of 1001.
            List<DrareRel.KXLevel> xEntitys = xLevels.FindAll(p => p.xLock == true && p.xNo.ToString().Length > 3);

            // With no such level nothing is removed, rather than every point.
            if (xEntitys.Count == 0) return true;
            List<DrareRel.KXPoint> xPointLevels = new List<DrareRel.KXPoint>();



            for (int i = 0; i < xEntitys.Count; i++)
            {

                List<DrareRel.KXPoint> xTemp = DaldaDex.KXCS.CS.mPoints.FindAll(p => p.LvNo == xEntitys[i].xNo);

                xPointLevels.AddRange(xTemp);
            }


            // CS.mPoints is replaced by the collected points, in level order. Nothing is saved
            // here.
            DaldaDex.KXCS.CS.mPoints.Clear();
            DaldaDex.KXCS.CS.mPoints.AddRange(xPointLevels);

            return true;
        }
        catch (System.Exception ex)
        {
            return false;
        }
    }


    public static bool DeleteLine(int LNo)
    {
        try
        {
            DaldaDex.KXCS.CS.mPoints.RemoveAll(p => p.LvNo == LNo);

            return true;
        }
        catch
        {
            return false;
        }
    }


    public static List<string> GetPointNames()
    {
        try
        {
            // Names are taken in list order. Empty names, "-" and "0" are dropped; AddNode gives
            // new points the name "0". Distinct then keeps the first occurrence of each name.
            List<string> xPoints = DaldaDex.KXCS.CS.mPoints.Select(p => p.PtNo).ToList();

            xPoints.RemoveAll(p => p == "" || p == "-" || p == "0");

            return xPoints.Distinct().ToList();







        }
        catch
        {
            return new List<string>();
        }
    }

    public static void RoundTo05(int LNo)
    {
        try
        {
            List<DrareRel.KXPoint> xList = DaldaDex.KXCS.CS.mPoints.FindAll(p => p.LvNo == LNo);

            for (int i = 0; i < xList.Count; i++)
            {
                // Rounds Z to a step of 0.005. For example, 10.237 becomes 20.474, then 20.47,
                // then 10.235, while 10.238 becomes 20.476, then 20.48, then 10.24. The result is
                // saved at once.
                xList[i].Z = Math.Round(xList[i].Z * 2, 2) / 2;
            }

            Searilize();

        }
        catch (Exception ex)
        {


        }
    }



    public static bool DeleteLineGr(int LNo3)
    {
        try
        {


            // Removes points whose level number has exactly six characters and starts with LNo3.
            // For example, LNo3 101 removes level 101205 but not 1012.
            DaldaDex.KXCS.CS.mPoints.RemoveAll(p => p.LvNo.ToString().Length == 6 && p.LvNo.ToString().Substring(0, 3) == LNo3.ToString());

            return true;
        }
        catch
        {
            return false;
        }
    }


    public static bool DeleteNode(int LNo, double xOS)
    {
        try
        {
            List<DrareRel.KXPoint> xList = DaldaDex.KXCS.CS.mPoints.FindAll(p => p.LvNo == LNo);
            if (xList.Count == 0) return true;
            double xSelOS = 0;
            double xMin = 999999;
            // The nearest offset among all the level's points wins. The strict < means the earlier
            // point is kept on a tie.
            for (int i = 0; i < xList.Count; i++)
            {
                if (Math.Abs(xList[i].OS - xOS) < xMin)
                {
                    xSelOS = xList[i].OS;
                    xMin = Math.Abs(xList[i].OS - xOS);
                }

            }

            // Removes every point of the level at exactly that offset whose CH equals mCH. The
            // remaining points are not renumbered.
            DaldaDex.KXCS.CS.mPoints.RemoveAll(p => p.LvNo == LNo && p.CH == mCH && p.OS == xSelOS);

            return true;
        }
        catch (Exception ex)
        {
            return false;
        }
    }


    public static bool MoveNode(int LNo, double xOS, double xRL)
    {
        try
        {
            List<DrareRel.KXPoint> xList = DaldaDex.KXCS.CS.mPoints.FindAll(p => p.LvNo == LNo);
            if (xList.Count == 0) return true;
            double xSelOS = 0;
            double xMin = 999999;
            for (int i = 0; i < xList.Count; i++)
            {
                if (Math.Abs(xList[i].OS - xOS) < xMin)
                {
                    xSelOS = xList[i].OS;
                    xMin = Math.Abs(xList[i].OS - xOS);
                }

            }

            // If no point at the chosen offset has CH equal to mCH, Find gives null and the method
            // returns false through the catch.
            DaldaDex.KXCS.CS.mPoints.Find(p => p.LvNo == LNo && p.OS == xSelOS && p.CH == mCH).Z = xRL;

            // Only Z has changed, but SortLR still renumbers SeqNo by offset.
            SortLR(LNo, true, false);

            return true;
        }
        catch (Exception ex)
        {
            return false;
        }
    }

    public static bool AddNode(int LNo, double xOS, double xRL)
    {
        try
        {
            List<DrareRel.KXPoint> xList = DaldaDex.KXCS.CS.mPoints.FindAll(p => p.LvNo == LNo);

            double xSelOs;
            if (xList.Count > 0)
            {
                double xMin = 999999;
                for (int i = 0; i < xList.Count; i++)
                {
                    if (Math.Abs(xList[i].OS - xOS) < xMin)
                    {
                        xSelOs = xList[i].OS;
                        xMin = Math.Abs(xList[i].OS - xOS);
                        // Any existing point within 0.001 of the new offset rejects the add with
                        // false. A closer point found earlier would already have returned.
                        if (xMin < 0.001) return false;
                    }

                }
            }
            // New nodes get type 0, SeqNo 0, name "0", code "-" and CH from mCH. The SortLR call
            // after it gives the node its real SeqNo.
            DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(LNo, 0, true, 0, "0", "-", xOS, mCH, xRL, xOS, mCH));
            SortLR(LNo, true, false);
            return true;

        }
        catch (System.Exception ex)
        {
            return false;
        }

    }

    public static List<DrareRel.KXPoint> GetPointsForMulLineNo(List<int> LineNo)
    {
        try
        {
            // Returns the stored point objects, so changing them changes CS. A null list throws
            // and gives an empty list.
            List<DrareRel.KXPoint> xPoints = DaldaDex.KXCS.CS.mPoints.FindAll(p => LineNo.Contains(p.LvNo));

            return xPoints;
        }
        catch (System.Exception ex)
        {
            return new List<DrareRel.KXPoint>();
        }
    }

    public static bool GetPointsForLineNo(int LineNo, out List<DrareRel.KXPoint> xPoints)
    {
        xPoints = new List<DrareRel.KXPoint>();
        try
        {


            xPoints = DaldaDex.KXCS.CS.mPoints.FindAll(p => p.LvNo == LineNo);
            if (xPoints.Count > 0)
            {
                // These are the stored objects ordered by offset. The result is true even when the
                // level has no points.
                xPoints = xPoints.OrderBy(p => p.OS).ToList();
            }



            return true;
        }
        catch (System.Exception ex)
        {
            return false;
        }

    }
    public static bool GetPointsForLineNo1(int LNo, out List<DrareRel.KXPoint> xPoints)
    {
        xPoints = new List<DrareRel.KXPoint>();
        try
        {
            List<DrareRel.KXPoint> xTemp = new List<DrareRel.KXPoint>();
            xTemp = DaldaDex.KXCS.CS.mPoints.FindAll(p => p.LvNo == LNo).OrderBy(p => p.SeqNo).ToList();
            if (xTemp.Count == 0) return false;

            for (int i = 0; i < xTemp.Count; i++)
            {
                DrareRel.KXPoint xt = xTemp[i];

                // Builds new point objects, so callers can edit them without touching CS. This one
                // passes OS and CH as the last two arguments, while GetPointsForLDT passes Y and
                // X.
                xPoints.Add(new DrareRel.KXPoint(xt.LvNo, xt.TypeNo, xt.Status, xt.SeqNo, xt.PtNo,
                                xt.Code, xt.OS, xt.CH, xt.Z,
                                xt.OS, xt.CH));

            }
            // The list is already in SeqNo order from the line above, so this sort leaves it
            // unchanged.
            xPoints = xPoints.OrderBy(p => p.SeqNo).ToList();
            return true;
        }
        catch (System.Exception ex)
        {
            return false;
        }
    }
    public static bool GetPointsForLDT(int LNo, out List<DrareRel.KXPoint> xPoints)
    {
        xPoints = new List<DrareRel.KXPoint>();
        try
        {
            List<DrareRel.KXPoint> xTemp = new List<DrareRel.KXPoint>();
            xTemp = DaldaDex.KXCS.CS.mPoints.FindAll(p => p.LvNo == LNo).OrderBy(p => p.SeqNo).ToList();
            // Returns false for an empty level, while GetPointsForLineNo returns true.
            if (xTemp.Count == 0) return false;

            for (int i = 0; i < xTemp.Count; i++)
            {
                DrareRel.KXPoint xt = xTemp[i];

                xPoints.Add(new DrareRel.KXPoint(xt.LvNo, xt.TypeNo, xt.Status, xt.SeqNo, xt.PtNo,
                                xt.Code, xt.OS, xt.CH, xt.Z,
                                xt.Y, xt.X));

            }
            xPoints = xPoints.OrderBy(p => p.SeqNo).ToList();
            return true;
        }
        catch (System.Exception ex)
        {
            return false;
        }
    }
    public static bool GetPointsForseqLineNo(int LineNo, out List<DrareRel.KXPoint> xPoints)
    {
        xPoints = new List<DrareRel.KXPoint>();
        try
        {
            List<DrareRel.KXPoint> xTemp = new List<DrareRel.KXPoint>();

            xTemp = DaldaDex.KXCS.CS.mPoints.FindAll(p => p.LvNo == LineNo);
            if (xTemp == null) return false;

            for (int i = 0; i < xTemp.Count; i++)
            {
                DrareRel.KXPoint xt = xTemp[i];

                // Same copy as GetPointsForLineNo1, but a level with no points gives true and an
                // empty list.
                xPoints.Add(new DrareRel.KXPoint(xt.LvNo, xt.TypeNo, xt.Status, xt.SeqNo, xt.PtNo,
                                xt.Code, xt.OS, xt.CH, xt.Z,
                                xt.OS, xt.CH));

            }

            if (xPoints != null) xPoints = xPoints.OrderBy(p => p.SeqNo).ToList();



            return true;
        }
        catch (System.Exception ex)
        {
            return false;
        }
    }

    public static bool GetPointFromName(string PointName, int xType, out DrareRel.KXPoint xPoint)
    {
        // Returns the stored object itself, the first one matching both name and type.
        xPoint = DaldaDex.KXCS.CS.mPoints.Find(p => p.PtNo == PointName && p.TypeNo == xType);
        if (xPoint == null)
        {
            return false;
        }
        return true;
    }

    public static bool GetPointFromNoWORef(string PointNo, int xType, out DrareRel.KXPoint xPoint)
    {
        xPoint = new DrareRel.KXPoint();
        DrareRel.KXPoint xPoint1 = DaldaDex.KXCS.CS.mPoints.Find(p => p.PtNo == PointNo && p.TypeNo == xType);
        if (xPoint1 == null)
        {
            return false;
        }

        // Returns a new object built from the match, so edits to it do not reach CS.
        xPoint = new DrareRel.KXPoint(xPoint1.LvNo, xPoint1.TypeNo, xPoint1.Status, xPoint1.SeqNo, xPoint1.PtNo,
                                        xPoint1.Code, xPoint1.OS, xPoint1.CH, xPoint1.Z,
                                        xPoint1.Y, xPoint1.X);

        return true;
    }

    public static void UpDatePointFromNo(string PointNo, int xType, double xOS, double xZ)
    {
        // Updates every point with that name and type, not just the first. OS and Y get the same
        // value, and nothing is saved.
        List<DrareRel.KXPoint> xPoints = DaldaDex.KXCS.CS.mPoints.FindAll(p => p.PtNo == PointNo && p.TypeNo == xType);



        for (int i = 0; i < xPoints.Count; i++)
        {
            xPoints[i].OS = xOS;
            xPoints[i].Y = xOS;
            xPoints[i].Z = xZ;
        }

    }


    public static bool GetPointFromNameAnyType(string PointName, out DrareRel.KXPoint xPoint)
    {
        // Matches by name alone and takes the first point of any type; it does the same as
        // GetPointFromNo.
        xPoint = DaldaDex.KXCS.CS.mPoints.Find(p => p.PtNo == PointName);
        if (xPoint == null)
        {
            return false;
        }
        return true;
    }
    public static bool GetPointFromNo(string PointNo, out DrareRel.KXPoint xPoint)
    {
        xPoint = DaldaDex.KXCS.CS.mPoints.Find(p => p.PtNo == PointNo);
        if (xPoint == null)
        {
            return false;
        }
        return true;
    }


    public static bool GetPointOnLevelForOS(int xLineNo, double xCH, double xOS, out DrareRel.KXPoint RetPoint, bool xHigh = true)
    {
        // CH and OS are set before any return, so the caller gets them even when the result is
        // false.
        RetPoint = new DrareRel.KXPoint();
        RetPoint.CH = xCH;
        RetPoint.OS = xOS;

        List<double> xZList = new List<double>();
        try
        {


            List<DrareRel.KXPoint> xPoints = new List<DrareRel.KXPoint>();
            xPoints = DaldaDex.KXCS.CS.mPoints.FindAll(p => p.LvNo == xLineNo).OrderBy(p => p.SeqNo).ToList();
            if (xPoints.Count == 0) return false;

            // The loop starts at the second point, so an exact match on the first point is checked
            // here.
            if (xOS == xPoints[0].OS) xZList.Add(xPoints[0].Z);

            // Walks the level in SeqNo order and collects Z wherever xOS equals a vertex offset or
            // lies strictly between two consecutive offsets, in either direction. A level that
            // folds back can give several values.
            for (int i = 1; i < xPoints.Count; i++)
            {
                if (xPoints[i].OS == xOS)
                {
                    xZList.Add(xPoints[i].Z);
                    continue;
                }
                else
                   if ((xPoints[i].OS < xOS) && (xOS < xPoints[i - 1].OS))
                    ;

                else if ((xPoints[i].OS > xOS) && (xOS > xPoints[i - 1].OS))
                    ;
                else continue;


                // Linear interpolation. For example, points at OS 0, Z 10 and OS 4, Z 12 with xOS
                // 1 give 10 + 2 × 1 / 4 = 10.5.
                double xDeltaZ = xPoints[i - 1].Z + (xPoints[i].Z - xPoints[i - 1].Z) * (xOS - xPoints[i - 1].OS) / (xPoints[i].OS - xPoints[i - 1].OS);
                xZList.Add(Math.Round(xDeltaZ, 3));
            }

            if (xZList.Count == 0) return false;
            if (xZList.Count > 1)
            {
                // xHigh picks the highest crossing and false picks the lowest.
                if (xHigh) xZList = xZList.OrderByDescending(p => p).ToList();
                else if (!xHigh) xZList = xZList.OrderBy(p => p).ToList();
            }

            RetPoint.Z = xZList[0];
            return true;



        }
        catch (System.Exception ex)
        {
            return false;
        }
    }


    public static bool AppendCSData(int LevelNo, List<DrareRel.KXPoint> LevelData, bool SortLR1 = false)
    {
        try
        {
            // Replaces the level's points rather than adding to them. The caller's point objects
            // go into CS directly, not as copies.
            DeleteLine(LevelNo);


            DaldaDex.KXCS.CS.mPoints.AddRange(LevelData);
            if (SortLR1) SortLR(LevelNo, true, false);
            return true;
        }
        catch (System.Exception ex)
        {
            return false;
        }
    }

    public static bool GetCondtValue(string xCondtName)
    {
        // "-" always counts as true.
        if (xCondtName == "-") return true;
        try
        {
            if (KXParameters.IsParameterOrValue(xCondtName))
            {
                // A parameter or value counts as true when its value at mCH is above zero.
                bool CondtState = (KXParameters.GetValue(xCondtName, mCH) > 0);
                if (CondtState) return true;
                else return false;
            }
            DrareRel.KXCondition1 xCondt = DaldaDex.KXCS.CS.mConditions.Find(p => p.CondName == xCondtName);
            // An unknown condition name counts as true, and so does any exception.
            if (xCondt == null) return true;
            bool xState = xCondt.xFinalStatus;
            return xState;

        }
        catch (System.Exception ex)
        {
            return true;
        }
    }

    public static void RemoveClosePoints(int xLineNo)
    {
        List<DrareRel.KXPoint> xPoints = DaldaDex.KXCS.CS.mPoints.FindAll(p => p.LvNo == xLineNo);
        try
        {


            xPoints = xPoints.OrderBy(p => p.OS).ToList();
            bool removeSomething;

            do
            {
                removeSomething = false;
                if (xPoints.Count < 2) return;

                // Points are taken in offset order. A point closer than the square root of 1e-5
                // (about 0.0032) to the point before it, in OS and Z, is removed. The same
                // predecessor is then compared with the next point.
                for (int i = 1; i < xPoints.Count; i++)
                {
                    double distSqr = (xPoints[i].OS - xPoints[i - 1].OS) * (xPoints[i].OS - xPoints[i - 1].OS) +
                                      (xPoints[i].Z - xPoints[i - 1].Z) * (xPoints[i].Z - xPoints[i - 1].Z);
                    if (distSqr < 1e-5)
                    { xPoints.RemoveAt(i); i--; removeSomething = true; }

                }

            } while (removeSomething);

            // The kept points go back at the end of CS.mPoints with their old SeqNo values.
            // Nothing is renumbered or saved.
            DaldaDex.KXCS.CS.mPoints.RemoveAll(p => p.LvNo == xLineNo);
            DaldaDex.KXCS.CS.mPoints.AddRange(xPoints);
        }
        catch (System.Exception ex)
        {

        }
    }

    public static void SortLR(int xLineNo, bool LRDir = true, bool xRoundOff = false)
    {
        List<DrareRel.KXPoint> xPoints = DaldaDex.KXCS.CS.mPoints.FindAll(p => p.LvNo == xLineNo);

        if (xPoints.Count == 0) return;

        try
        {


            // The points are the stored objects, so the new SeqNo values (1 to n by rising offset,
            // or by falling offset when LRDir is false) apply to CS directly.
            xPoints = xPoints.OrderBy(p => p.OS).ToList();
            if (!LRDir) xPoints.Reverse();

            for (int i = 0; i < xPoints.Count; i++)
            {

                xPoints[i].SeqNo = i + 1;
            }

            if (xRoundOff)
            {
                for (int i = 0; i < xPoints.Count; i++)
                {
                    // Rounding to three decimals happens only on request and also changes the
                    // stored points.
                    xPoints[i].OS = Math.Round(xPoints[i].OS, 3);
                    xPoints[i].Z = Math.Round(xPoints[i].Z, 3);
                }

            }


        }
        catch (System.Exception ex)
        {

        }
    }

    public static void DeleteByLineNoAndSeqNo(int xLineNo, int xSeqNo)
    {
        try
        {

            // SeqNo values come from SortLR, so the level should be sorted first. The remaining
            // points keep their numbers and leave a gap.
            DaldaDex.KXCS.CS.mPoints.RemoveAll(p => p.LvNo == xLineNo && p.SeqNo == xSeqNo);
        }
        catch (System.Exception ex)
        {

        }
    }


}
