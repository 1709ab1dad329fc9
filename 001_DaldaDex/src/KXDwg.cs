/*
 * Builds a road cross-section drawing for the current chainage into a shared vdDocument and saves
 * it as a DXF file. DrawCSSingle is the entry point. It stores the document in mDocument, loads
 * the detail lists, works out the horizontal and vertical scales, and picks a layer for the
 * chainage. It then runs a dummy pass over every level, the pre-details step, the real drawing in
 * DrawCS, and the post-details step, in that order. All drawing helpers read the static mDocument
 * and multiply offsets by a horizontal factor and elevations by a vertical factor, so mDocument
 * must be assigned before any of them runs. Each method with a body catches its own exceptions, so
 * a failure shows up only as a false return, a message box while hatches load, or entities that
 * are missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using DrareRel;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;

namespace DaldaDex
{
    public partial class KXDwg
    {
        /// <summary>
        /// Target of every drawing helper in this class. DrawCSSingle assigns it, and the helpers
        /// use it without checking for null.
        /// </summary>
        internal static vdDocument mDocument;

        /// <summary>
        /// The drawing details are reloaded on each call.
        /// </summary>
        internal static List<KXDwgDetails> mDwgDetails = new List<KXDwgDetails>();
        /// <summary>
        /// Filled from DwgDetails1.GetList each time DrawCSSingle runs, alongside mDwgDetails.
        /// </summary>
        internal static List<KXDwgDetails1> mDwgDetails1 = new List<KXDwgDetails1>();

        internal static List<KXDwgDetails> mTypeDwgDetails = new List<KXDwgDetails>();
        internal static List<KXDwgDetails1> mTypeDwgDetails1 = new List<KXDwgDetails1>();


        /// <summary>
        /// Chainage of the section being drawn. It is used for the layer name and the DXF file
        /// name.
        /// </summary>
        static double mCh;
        /// <summary>
        /// Vertical multiplier applied to elevations (Z, RL). For example, a SetUpScale V1 of 200
        /// gives 1/200 = 0.005.
        /// </summary>
        internal static double mVS;
        /// <summary>
        /// Horizontal multiplier applied to offsets (OS). It is worked out from SetUpScale V2 in
        /// the same way as mVS.
        /// </summary>
        internal static double mHS;
        static double mSideMargin;
        static bool mShowOS;
        static double mOSDist = 1;
        static bool mBoxFlag;

        /// <summary>
        /// Set back to zero by ResetDwgVariables before each section.
        /// </summary>
        static double mMinX, mMinY, mMaxX, mMaxY;
        static bool mFirst = true;
        static bool mFirstType = true;

        /// <summary>
        /// Puts the shared extents, the two first flags and both scales back to their starting
        /// values. DrawCSSingle calls it before it computes the scales, so any scale left from an
        /// earlier section is dropped.
        /// </summary>
        public static void ResetDwgVariables()
        {
            try
            {
                mMinX = 0; mMinY = 0; mMaxX = 0; mMaxX = 0; mMaxY = 0;
                mFirst = true;
                mFirstType = true;

                mVS = 1;
                mHS = 1;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Loads every .pat file from the Blocks folder on the project drive into the document's
        /// hatch patterns. Only DrawCSSingle calls it, and only when the layout is being rebuilt.
        /// </summary>
        private static void LoadDwgHatch()
        {
            try
            {
                // If the folder does not exist, GetFiles throws and the catch below reports the
                // message, so no patterns are loaded.
                List<string> mFiles = Directory.GetFiles(CQBVar.Path.Drive + "Blocks", "*.pat").ToList();

                // The document's default tables are ensured before any pattern is loaded into
                // them.
                mDocument.EnsureDefaults();
                for (int i = 0; i < mFiles.Count; i++)
                {
                    // A file that fails to load is reported by its path, and the loop goes on with
                    // the remaining files.
                    if (!mDocument.HatchPatterns.Load(mFiles[i], true))
                    {
                        MessageBox.Show(mFiles[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Puts labels on the named points of the section at chainage xCH. It reads the scales back
        /// from the layout's HorScale and VerScale properties, so it relies on a DrawCSSingle run
        /// that wrote them.
        /// </summary>
        public static void DrawPtNames(vdDocument xVDDoc, double xCH, List<string> xLstPtNames)
        {
            try
            {
                // If reading either property throws, the empty catch ends the call and no label is
                // drawn.
                string xStr = xVDDoc.ActiveLayOut.XProperties["HorScale"].ToString();
                mHS = 1;
                double.TryParse(xStr, out mHS);

                xStr = xVDDoc.ActiveLayOut.XProperties["VerScale"].ToString();
                mVS = 1;
                double.TryParse(xStr, out mVS);

                // Each name is looked up separately, and a name with no matching point is skipped
                // without notice.
                for (int j = 0; j < xLstPtNames.Count; j++)
                {
                    xDrawSelPoint(xVDDoc, xCH, mVS, mHS, xLstPtNames[j]);
                }
            }
            catch { }
        }
        /// <summary>
        /// Draws one point number as a small centred text, 0.05 high in colour index 5, at the
        /// point's scaled position.
        /// </summary>
        private static void xDrawSelPoint(vdDocument xVDDoc, double xCH, double VS, double HS, string xPtName)
        {
            try
            {
                // A point matches only when both its chainage equals xCH exactly and its point
                // number, as a string, equals xPtName.
                KXPoint p = KXCS.CS.mPoints.Find(p => p.CH == xCH && p.PtNo.ToString() == xPtName);
                if (p == null) return;
                vdText vdText1 = new vdText(mDocument);
                vdText1.HorJustify = VdConstHorJust.VdTextHorCenter;
                vdText1.Height = 0.05;
                vdText1.PenColor.ColorIndex = 5;
                // Example: OS 12.5, Z 100.2, HS 1 and VS 0.1 put the text at (12.5, 10.02).
                vdText1.InsertionPoint = new gPoint(Convert.ToDouble(p.OS) * HS, Convert.ToDouble(p.Z) * VS);
                vdText1.TextString = p.PtNo;
                xVDDoc.ActiveLayOut.Entities.AddItem(vdText1);
            }
            catch { }
        }

        /// <summary>
        /// Draws the cross-section at the current chainage and returns true when it gets through to
        /// the end. It returns false when there are no levels or when any step throws. With
        /// xSingleDwgMultiCS set, it adds to the existing layout and does not save, so a caller can
        /// collect several sections in one document. SeperateLayers puts each level on a layer
        /// named after that level.
        /// </summary>
        public static bool DrawCSSingle(vdDocument xVDDoc, bool xSingleDwgMultiCS, bool SeperateLayers = false)
        {
            // The type number is saved here and put back in finally, so whatever the steps below
            // do to it, the caller sees its own value again on every exit path.
            short xTypeNo = CQBVar.KX.TypeNo;
            try
            {
                mDocument = xVDDoc;

                // The chainage comes from KXChainages.CurKM, not from a parameter, and is copied
                // into KXParameters.mCH for other code to read.
                double xCH = KXChainages.CurKM;
                KXParameters.mCH = xCH;

                mDwgDetails = DwgDetails.GetList(); 
                mDwgDetails1 = DwgDetails1.GetList();

                // When many sections go into one drawing, the layout is not cleared and the scale
                // properties are not added again.
                if (!xSingleDwgMultiCS)
                {
                    LoadDwgHatch();

                    mDocument.ActiveLayOut.Entities.RemoveAll();
                    mDocument.Palette.Background = System.Drawing.Color.White;

                    vdXProperty vdXProp1 = new vdXProperty();
                    vdXProp1.Name = "DwgType";
                    vdXProp1.PropValue = "CS";
                    mDocument.ActiveLayOut.XProperties.AddItem(vdXProp1);
                }

                // ResetDwgVariables must run after mCh is set and before the scales are computed,
                // because it resets both scales to 1.
                mCh = xCH;
                ResetDwgVariables();

                // Deserialise runs with the chainage before any KXCS.CS data is read below.
                KXCS.Deserialise(mCh);

                // The SetUpScale entry gives the scale denominators: V1 for vertical, V2 for
                // horizontal.
                KXDwgDetails lDwgDetail = DwgDetails.GetNonTypeItem("SetUpScale");


                mVS = 1;
                mHS = 1;

                // Without a SetUpScale entry, both scales stay at 1.
                if (lDwgDetail != null)
                {

                    // Rounded to four decimals. For example, V1 = 3 gives 0.3333. A V1 of zero
                    // gives an infinite value, which the cap below turns into 1.
                    mVS = Math.Round(1 / Convert.ToDouble(lDwgDetail.V1), 4);
                    mHS = Math.Round(1 / Convert.ToDouble(lDwgDetail.V2), 4);
                    // Scales are capped at 1, so a denominator below 1 never enlarges the drawing.
                    // For example, V2 = 0.5 would give 2, which becomes 1.
                    if (mVS > 1) mVS = 1;
                    if (mHS > 1) mHS = 1;
                }
                if (!xSingleDwgMultiCS)
                {
                    vdXProperty vdXProp2 = new vdXProperty();
                    vdXProp2.Name = "HorScale";
                    // These scale values are what DrawPtNames reads back later. They are written
                    // once the scales are worked out for this chainage.
                    vdXProp2.PropValue = Convert.ToString(mHS);
                    mDocument.ActiveLayOut.XProperties.AddItem(vdXProp2);

                    vdXProperty vdXProp3 = new vdXProperty();
                    vdXProp3.Name = "VerScale";
                    vdXProp3.PropValue = Convert.ToString(mVS);
                    mDocument.ActiveLayOut.XProperties.AddItem(vdXProp3);
                }

                // With no levels, the call returns false before any layer is chosen or any file is
                // written. The clearing and property steps above have already run.
                if (KXLevels.GetList6().Count() == 0)
                {
                    return false;
                };

                // Layer name from the chainage. A whole chainage is used as it stands, for example
                // 1250 gives CS-0001250. A fractional one is multiplied by 1000, for example
                // 1250.5 gives CS-1250500.
                int xCHInt = 0;
                xCHInt = Convert.ToInt32(mCh);
                if (Convert.ToDouble(xCHInt) != mCh)
                {
                    xCHInt = Convert.ToInt32(mCh * 1000);
                }
                // The layer is reused if it already exists, which happens when several sections
                // share one document.
                vdLayer lDestLayer = mDocument.Layers.FindName("CS-" + String.Format("{0:0000000}", xCHInt));
                if (lDestLayer == null)
                {
                    lDestLayer = mDocument.Layers.Add("CS-" + String.Format("{0:0000000}", xCHInt));
                }
                mDocument.ActiveLayer = lDestLayer;


                // Order matters here. The dummy pass over all points runs first, then the
                // pre-details step, then the real drawing, then the post-details step.
                DrawCSDummy(xCH);
                xAddDwgDetailsPre(xCH);

                DrawCS(xCH, SeperateLayers);

                xAddDwgDetailsPost(xCH);

                // The chainage is padded to seven digits, and its dot is replaced with an
                // underscore so the file name has a single extension dot.
                string filename = string.Format("{0:0000000.###}", mCh).Replace('.', '_');
                string xPath = CQBVar.Path.Drive + CQBVar.PrjName + @"\DWGCS\" + "CS-" + filename + ".dxf";
                // Any existing file for this chainage is deleted even when xSingleDwgMultiCS is
                // true, and in that case no new file is written here.
                if (File.Exists(xPath)) File.Delete(xPath);

                // Saved in the DXF2000 format to the project's DWGCS folder.
                if (!xSingleDwgMultiCS) mDocument.SaveAs(xPath, null, "DXF2000"); ;

                return true;
            }
            catch (Exception ex)
            {
                // Any exception ends the drawing with false, and finally still restores the type
                // number.
                return false;
            }
            finally {
                CQBVar.KX.TypeNo = xTypeNo;

            }
        }

        /// <summary>
        /// Draws the visible levels, then the misc lines, then the circles, then the blocks, using
        /// the scales that DrawCSSingle worked out. It returns false only when an exception escapes
        /// one of these steps.
        /// </summary>
        private static bool DrawCS(double xCH, bool SeperateLayers)
        {
            try
            {
                List<KXLevel> lstKXLevels = KXLevels.GetList6();

                // The chainage layer is remembered so that it can be made active again after the
                // per-level layers.
                vdLayer ahu = mDocument.ActiveLayer;

                for (int i = 0; i < lstKXLevels.Count; i++)
                {
                    // With SeperateLayers set, each level's polylines go on a layer named after
                    // the level.
                    if (SeperateLayers) SetLayer(lstKXLevels[i].xName);
                    DrawLevels(lstKXLevels[i],SeperateLayers);
                }

                // Without this restore, misc lines, circles and blocks would land on the last
                // level's layer.
                if (SeperateLayers) mDocument.ActiveLayer = ahu;

                xDrawMiscLines(mHS, mVS);

                xDrawCircles(mHS, mVS);

                xDrawBuildDefDwgBlocks(mHS, mVS);

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Finds the layer with this name, creates it if it is missing, and makes it the active
        /// layer for the entities that follow.
        /// </summary>
        private static void SetLayer(string xName)
        {
            try
            {
                var myL = mDocument.Layers.FindName(xName);
                if (myL == null)
                {
                    myL = mDocument.Layers.Add(xName);
                }
                mDocument.ActiveLayer = myL;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Goes through every level's points without drawing anything. It returns false only on an
        /// exception, because a level that returns false does not stop the loop.
        /// </summary>
        internal static bool DrawCSDummy(double xCH)
        {
            try
            {
                List<KXLevel> xLevels = KXLevels.GetList6();

                for (int i = 0; i < xLevels.Count; i++)
                {
                    DrawLevelsDummy(xLevels[i], xCH);
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Draws one level as a polyline through its section points, plus any misc polyline stored
        /// for the same level number. A hidden level counts as success.
        /// </summary>
        internal static bool DrawLevels(KXLevel xLevel, bool SeperateLayers)
        {
            try
            {
                if (!xLevel.xShow) return true;

                List<KXPoint> lPoints = new List<KXPoint>();

                // The returned flag is ignored here. An empty point list simply draws nothing.
                KXCS.GetPointsForLineNo1(xLevel.xNo, out lPoints);

                // At least two points are needed before a polyline is drawn. The points are
                // ordered by SeqNo so the vertices follow the stored sequence.
                if (lPoints.Count > 1)
                {
                    lPoints = lPoints.OrderBy(p => p.SeqNo).ToList();

                    xDrawPolyLine(lPoints, xLevel.xLineType, xLevel.xColor, xLevel.xName
                    , xLevel.xLineWeight, mHS, mVS);
                }

                // Misc polyline points are matched by the level number and ordered by SeqNo, and
                // at least two are needed.
                List<KXMiscPLines> lMiscPLines = KXCS.CS.mMiscPLines.FindAll(p => p.LvNo == xLevel.xNo).OrderBy(p => p.SeqNo).ToList();

                if (lMiscPLines.Count > 1)
                {
                    xDrawMiscPLine(lMiscPLines, xLevel.xLineType, xLevel.xColor, xLevel.xName, xLevel.xNo
                        , xLevel.xLineWeight, mHS, mVS);
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }

        }

        /// <summary>
        /// Passes every point of a visible level to CheckForMinMax, with two zero arguments, during
        /// the pass before drawing.
        /// </summary>
        internal static bool DrawLevelsDummy(KXLevel xLevels, double xCH)
        {
            try
            {
                if (!xLevels.xShow) return true;

                List<KXPoint> lLPoints = new List<KXPoint>();

                // A level whose point lookup reports failure returns false, and nothing is checked
                // for that level.
                if (!KXCS.GetPointsForLineNo1(xLevels.xNo, out lLPoints))
                {
                    return false;
                }

                lLPoints = lLPoints.OrderBy(p => p.SeqNo).ToList();


                for (int j = 0; j < lLPoints.Count; j++)
                {
                    CheckForMinMax(lLPoints[j], 0, 0);
                }


                return true;
            }
            catch (Exception ex)
            {
                return false;
            }

        }

        /// <summary>
        /// Draws one line with both ends scaled by HS and VS. Callers therefore pass unscaled
        /// coordinates, or 1 and 1 when the coordinates are already in drawing units.
        /// </summary>
        static void xDrawLine(gPoint StartPoint, gPoint EndPoint, int xColor, double HS, double VS
            , string xLineType = "SOLID", string xLineweight = "LW_20")
        {
            try
            {
                vdLineType vdLineType = mDocument.LineTypes.FindName(xLineType);
                mDocument.ActiveLineType = vdLineType;

                // A line weight name that is not in VdConstLineWeight makes Enum.Parse throw, and
                // no line is added.
                VdConstLineWeight vdLW = (VdConstLineWeight)Enum.Parse(typeof(VdConstLineWeight), xLineweight);

                // The value -16777216 is switched to colour index 6, and every other value is read
                // as an ARGB colour. The colour and line type are set on the document, so they
                // stay active for later entities.
                if (xColor == -16777216) mDocument.ActivePenColor.ColorIndex = 6;
                else mDocument.ActivePenColor = new MiviTro.Professional.vdObjects.vdColor(System.Drawing.Color.FromArgb(xColor));

                vdLine vdLine = new vdLine(mDocument);
                vdLine.LineWeight = vdLW;
                vdLine.StartPoint = new gPoint(StartPoint.x * HS, StartPoint.y * VS);
                vdLine.EndPoint = new gPoint(EndPoint.x * HS, EndPoint.y * VS);
                mDocument.ActiveLayOut.Entities.AddItem(vdLine);

            }
            catch { }

        }

        /// <summary>
        /// Draws each misc line of the section from (OS1, RL1) to (OS2, RL2) with the default SOLID
        /// type and LW_20 weight. It returns false if any colour fails to convert.
        /// </summary>
        private static bool xDrawMiscLines(double HS, double VS)
        {
            try
            {
                for (int i = 0; i < KXCS.CS.mMiscLines.Count(); i++)
                {
                    // The stored colour is converted with Convert.ToInt32, so it must hold an
                    // integer ARGB value.
                    int xColor = Convert.ToInt32(KXCS.CS.mMiscLines[i].Color);
                    xDrawLine(new gPoint(KXCS.CS.mMiscLines[i].OS1, KXCS.CS.mMiscLines[i].RL1)
                        , new gPoint(KXCS.CS.mMiscLines[i].OS2, KXCS.CS.mMiscLines[i].RL2), xColor, HS, VS);

                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds one text styled by a gFont. A numeric string is reformatted with the font's
        /// Precision as a .NET format string. Alignment names other than the ones listed leave the
        /// default justification in place.
        /// </summary>
        internal static void xDrawText2(string TextString, gPoint xInsPoint, gFont xFont, int xColor, double mHS=1, double mVS=1)
        {
            try
            {
                vdText vdText1 = new vdText(mDocument);

                double x = 0;
                // Example: Precision 0.00 turns 12.3456 into 12.35. Text that is not numeric is
                // kept as it is.
                if (Double.TryParse(TextString, out x))
                {
                    TextString = String.Format("{0:" + xFont.Precision + "}", x);
                }

                if (xFont.HorAln == "Left")
                {
                    vdText1.HorJustify = VdConstHorJust.VdTextHorLeft;
                }
                else if (xFont.HorAln == "Center")
                {
                    vdText1.HorJustify = VdConstHorJust.VdTextHorCenter;

                }
                else if (xFont.HorAln == "Right")
                {
                    vdText1.HorJustify = VdConstHorJust.VdTextHorRight;
                }

                if (xFont.VerAln == "Bot")
                {
                    vdText1.VerJustify = VdConstVerJust.VdTextVerBaseLine;
                }
                else if (xFont.VerAln == "Center")
                {
                    vdText1.VerJustify = VdConstVerJust.VdTextVerMiddle;
                }
                else if (xFont.VerAln == "Top")
                {
                    vdText1.VerJustify = VdConstVerJust.VdTextVerTop;
                }

                vdText1.Height = xFont.Size;
                // The orientation is given in degrees and is converted to radians by multiplying
                // by pi/180.
                vdText1.Rotation = xFont.Oritentation * 0.017453292519943295;
                vdText1.PenColor = new MiviTro.Professional.vdObjects.vdColor(System.Drawing.Color.FromArgb(xColor));
                // Only the base point is scaled. The font's dX and dY are added after scaling, so
                // they stay in drawing units.
                gPoint portPoint = new gPoint(xInsPoint.x * mHS+xFont.dX, xInsPoint.y * mVS+xFont.dY, 0.0);
                vdText1.InsertionPoint = portPoint;

                // A prefix or suffix of - means none. The prefix is added after number formatting,
                // so it is never formatted itself.
                if (xFont.Prefix != "-")
                {
                    TextString = xFont.Prefix + TextString;
                }
                if (xFont.Suffix != "-")
                {
                    TextString += xFont.Suffix;
                }

                vdText1.TextString = TextString;

                mDocument.ActiveLayOut.Entities.AddItem(vdText1);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Does the same as xDrawText2 with each style value passed separately. It also rounds
        /// numbers to three decimals before applying xPrecision.
        /// </summary>
        internal static void xDrawText3(string TextString, gPoint xInsPoint
            , string xHorAln, string xVerAln, double xSize, double xOr, int xColor, double dX, double dY
            , string xPreFix, string xSuffix, string xPrecision, double HS = 1, double VS = 1)
        {
            try
            {
                vdText vdText1 = new vdText(mDocument);

                double x = 0;
                if (Double.TryParse(TextString, out x))
                {
                    // Example: 2.34567 with xPrecision 0.0000 becomes 2.346 and then 2.3460.
                    x = Math.Round(x, 3);
                    TextString = String.Format("{0:" + xPrecision + "}", x);
                }

                if (xHorAln == "Left")
                {
                    vdText1.HorJustify = VdConstHorJust.VdTextHorLeft;
                }
                else if (xHorAln == "Center")
                {
                    vdText1.HorJustify = VdConstHorJust.VdTextHorCenter;

                }
                else if (xHorAln == "Right")
                {
                    vdText1.HorJustify = VdConstHorJust.VdTextHorRight;
                }

                if (xVerAln == "Bot")
                {
                    vdText1.VerJustify = VdConstVerJust.VdTextVerBaseLine;
                }
                else if (xVerAln == "Center")
                {
                    vdText1.VerJustify = VdConstVerJust.VdTextVerMiddle;
                }
                else if (xVerAln == "Top")
                {
                    vdText1.VerJustify = VdConstVerJust.VdTextVerTop;
                }

                vdText1.Height = xSize;
                vdText1.Rotation = xOr * 0.017453292519943295;
                vdText1.PenColor = new MiviTro.Professional.vdObjects.vdColor(System.Drawing.Color.FromArgb(xColor));

                // The offsets dX and dY are added after scaling, so they stay in drawing units.
                gPoint portPoint = new gPoint(xInsPoint.x * HS + dX, xInsPoint.y * VS + dY, 0.0);
                vdText1.InsertionPoint = portPoint;

                if (xPreFix != "-")
                {
                    TextString = xPreFix + TextString;
                }
                if (xSuffix != "-")
                {
                    TextString += xSuffix;
                }

                vdText1.TextString = TextString;

                mDocument.ActiveLayOut.Entities.AddItem(vdText1);
            }
            catch (Exception ex)
            {
            }
        }

        private static void xDrawDummyPoint()
        {
        }

        /// <summary>
        /// Draws each stored circle or arc. The centre is scaled here, but the radius is passed
        /// through unscaled.
        /// </summary>
        private static bool xDrawCircles(double HS, double VS)
        {
            try
            {
                for (int i = 0; i < KXCS.CS.mCircles.Count(); i++)
                {
                    // The colour is converted with Convert.ToInt32. A value that fails to convert
                    // ends the loop through the catch, and the method returns false.
                    DrawCircle(new gPoint(KXCS.CS.mCircles[i].OS1 * HS, KXCS.CS.mCircles[i].RL1 * VS), KXCS.CS.mCircles[i].Radious, KXCS.CS.mCircles[i].StartAng, KXCS.CS.mCircles[i].EndAng, Convert.ToInt32(KXCS.CS.mCircles[i].Color));

                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Draws a full circle when both angles are zero. Otherwise it draws an arc, with the
        /// angles given in degrees. StartPoint is taken as already scaled.
        /// </summary>
        private static void DrawCircle(gPoint StartPoint, double Radious, double StartAng, double EndAng, int xColor)
        {
            try
            {
                vdLineType vdLineType = mDocument.LineTypes.FindName("SOLID");
                mDocument.ActiveLineType = vdLineType;

                if (xColor == -16777216) mDocument.ActivePenColor.ColorIndex = 6;
                else mDocument.ActivePenColor = new MiviTro.Professional.vdObjects.vdColor(System.Drawing.Color.FromArgb(xColor));

                if (StartAng == 0 && EndAng == 0)
                {
                    vdCircle vdCircle = new vdCircle(mDocument);
                    vdCircle.Radius = Radious;
                    vdCircle.Center.y = EndAng;
                    vdCircle.Center.x = StartAng;

                    // The centre comes from StartPoint, which the caller has already scaled.
                    vdCircle.Center.x = StartPoint.x;
                    vdCircle.Center.y = StartPoint.y;

                    mDocument.ActiveLayOut.Entities.AddItem(vdCircle);
                }
                else
                {
                    vdArc vdArc = new vdArc(mDocument);
                    vdArc.Radius = Radious;
                    vdArc.Center = new gPoint(StartPoint.x, StartPoint.y);
                    // The angles are converted from degrees to radians. For example, 90 becomes
                    // about 1.5708.
                    vdArc.StartAngle = StartAng * 3.1415926535898 / 180;
                    vdArc.EndAngle = EndAng * 3.1415926535898 / 180;

                    mDocument.ActiveLayOut.Entities.AddItem(vdArc);
                }

            }
            catch (Exception ex) { }

        }

        /// <summary>
        /// Builds one polyline from section points, scaled by HS on offset and by VS on elevation.
        /// It tags the polyline with the level name as an xName property and as its tooltip.
        /// </summary>
        private static void xDrawPolyLine(List<KXPoint> xPoints, string xLineType, int xColor, string xPropVal
            , string xLineWeight, double HS, double VS)
        {
            try
            {
                VdConstLineWeight vdLW = (VdConstLineWeight)Enum.Parse(typeof(VdConstLineWeight), xLineWeight);

                vdLineType vdLineType = mDocument.LineTypes.FindName(xLineType);
                // The line type and pen colour are set on the document before the polyline is
                // made, and they stay active afterwards.
                mDocument.ActiveLineType = vdLineType;

                if (xColor == -16777216) mDocument.ActivePenColor.ColorIndex = 6;
                else mDocument.ActivePenColor = new MiviTro.Professional.vdObjects.vdColor(System.Drawing.Color.FromArgb(xColor));

                vdPolyline vdPolyline = new vdPolyline(mDocument);
                vdPolyline.LineWeight = vdLW;

                for (int j = 0; j < xPoints.Count; j++)
                {
                    // Each vertex is added with zero bulge, so the segments are straight.
                    vdPolyline.VertexList.Add(Convert.ToDouble(xPoints[j].OS) * HS, Convert.ToDouble(xPoints[j].Z) * VS, 0, 0);
                }

                // A polyline shorter than 0.0001 drawing units, for example one whose points all
                // sit at the same place, is dropped without being added.
                if (vdPolyline.Length() < 0.0001) return;


                // The xName property lets the entity be matched back to its level after the
                // drawing is saved.
                vdXProperty vdXProperty = new vdXProperty();

                vdXProperty.Name = "xName";
                vdXProperty.PropValue = xPropVal;
                vdPolyline.XProperties.AddItem(vdXProperty);
                vdPolyline.ToolTip = xPropVal;

                mDocument.ActiveLayOut.Entities.AddItem(vdPolyline);
            }
            catch (Exception ex) { }

        }

        /// <summary>
        /// Works like xDrawPolyLine for misc polyline points, and also rounds the corner at each
        /// point whose R is greater than zero.
        /// </summary>
        private static void xDrawMiscPLine(List<KXMiscPLines> xPoints, string xLineType, int xColor, string xLineName, double xLineNo
            , string xLineWeight, double HS, double VS)
        {
            try
            {
                VdConstLineWeight vdLW = (VdConstLineWeight)Enum.Parse(typeof(VdConstLineWeight), xLineWeight);

                vdLineType vdLineType = mDocument.LineTypes.FindName(xLineType);
                mDocument.ActiveLineType = vdLineType;

                if (xColor == -16777216) mDocument.ActivePenColor.ColorIndex = 6;
                else mDocument.ActivePenColor = new MiviTro.Professional.vdObjects.vdColor(System.Drawing.Color.FromArgb(xColor));

                vdPolyline vdPolyline = new vdPolyline(mDocument);
                vdPolyline.LineWeight = vdLW;

                for (int j = 0; j < xPoints.Count; j++)
                {
                    vdPolyline.VertexList.Add(Convert.ToDouble(xPoints[j].OS) * HS, Convert.ToDouble(xPoints[j].Z) * VS, 0, 0);
                }

                if (vdPolyline.Length() < 0.0001) return;

                // Fillets are applied after all the vertices are in place, and each vertex is
                // looked up by its scaled position rather than by its list index.
                for (int j = 0; j < xPoints.Count; j++)
                {
                    if (xPoints[j].R > 0)
                    {
                        // The lookup uses the same scaled coordinates that were used to add the
                        // vertex. A point that is not found (-1) gets no fillet. R is used
                        // unscaled.
                        int i = vdPolyline.VertexList.FindVertexPoint(new gPoint(Convert.ToDouble(xPoints[j].OS) * HS, Convert.ToDouble(xPoints[j].Z) * VS));
                        if (i > -1)
                        {
                            vdPolyline.FilletRadiusAtIndex(xPoints[j].R, i);
                        }
                        // The polyline is updated after each point with a radius, whether or not a
                        // vertex was found.
                        vdPolyline.Update();
                    }
                }

                vdXProperty vdXProperty = new vdXProperty();

                vdXProperty.Name = "xName";
                vdXProperty.PropValue = xLineName;
                vdPolyline.XProperties.AddItem(vdXProperty);
                vdPolyline.ToolTip = xLineName;

                mDocument.ActiveLayOut.Entities.AddItem(vdPolyline);
            }
            catch (Exception ex) { }

        }

        /// <summary>
        /// Draws a grid of Rows by Cols cells with its lower-left corner at PI, in drawing units.
        /// With xTotal set, it adds a one-row strip under the last three columns. Example: PI
        /// (0,0), Rows 2, Cols 5, CellW 10, CellH 4 gives verticals at x 0 to 50 spanning y 0 to 8,
        /// and a strip at y -4 to 0 spanning x 20 to 50.
        /// </summary>
        private static bool DrawGrid(MiviTro.Geometry.gPoint PI, int Rows, int Cols, double CellH, double CellW, DrareRel.gFont xFont, bool xTotal)
        {
            try
            {
                // Grid lines use the colour value that xDrawLine maps to colour index 6.
                int xColor = -16777216;
                int i;
                MiviTro.Geometry.gPoint p1 = new MiviTro.Geometry.gPoint();
                MiviTro.Geometry.gPoint p2 = new MiviTro.Geometry.gPoint();

                for (i = 0; i <= Cols; i++)
                {
                    p1.x = PI.x + i * CellW;
                    p2.x = PI.x + i * CellW;

                    p1.y = PI.y;
                    p2.y = PI.y + Rows * CellH;
                    // The scales are 1 and 1 because the grid is laid out directly in drawing
                    // units.
                    xDrawLine(p1, p2, xColor, 1, 1);
                }

                for (i = 0; i <= Rows; i++)
                {
                    p1.y = PI.y + i * CellH;
                    p2.y = PI.y + i * CellH;

                    p1.x = PI.x;
                    p2.x = PI.x + Cols * CellW;
                    xDrawLine(p1, p2, xColor, 1, 1);
                }

                // The strip needs Cols of at least 3. With fewer columns, Cols - 3 places its
                // lines left of PI.
                if (xTotal)
                {
                    MiviTro.Geometry.gPoint p11 = new MiviTro.Geometry.gPoint();
                    MiviTro.Geometry.gPoint p22 = new MiviTro.Geometry.gPoint();
                    // The strip lies one cell height below PI, with its bottom edge first and then
                    // four vertical dividers.
                    p11.y = PI.y - CellH;
                    p22.y = PI.y - CellH;

                    p11.x = PI.x + (Cols - 3) * CellW;
                    p22.x = PI.x + Cols * CellW;
                    xDrawLine(p11, p22, xColor, 1, 1);

                    p11.y = PI.y;
                    p22.y = PI.y - CellH;

                    p11.x = PI.x + (Cols - 3) * CellW;
                    p22.x = PI.x + (Cols - 3) * CellW;
                    xDrawLine(p11, p22, xColor, 1, 1);

                    p11.x = PI.x + (Cols - 2) * CellW;
                    p22.x = PI.x + (Cols - 2) * CellW;
                    xDrawLine(p11, p22, xColor, 1, 1);

                    p11.x = PI.x + (Cols - 1) * CellW;
                    p22.x = PI.x + (Cols - 1) * CellW;
                    xDrawLine(p11, p22, xColor, 1, 1);

                    p11.x = PI.x + Cols * CellW;
                    p22.x = PI.x + Cols * CellW;
                    xDrawLine(p11, p22, xColor, 1, 1);
                }


                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Draws a grid whose first column is CellW1 wide and whose other columns are CellW wide.
        /// Example: PI (0,0), Cols 3, CellW1 15, CellW 10 gives verticals at x 0, 15, 25 and 35.
        /// </summary>
        private static bool DrawGridRLC(MiviTro.Geometry.gPoint PI, int Rows, int Cols, double CellH, double CellW, double CellW1, DrareRel.gFont xFont)
        {
            try
            {
                int xColor = -16777216;
                int i;
                MiviTro.Geometry.gPoint p1 = new MiviTro.Geometry.gPoint();
                MiviTro.Geometry.gPoint p2 = new MiviTro.Geometry.gPoint();

                for (i = 0; i <= Cols; i++)
                {
                    // The left edge sits at PI, and each later vertical is offset by the wide
                    // first column plus (i - 1) normal columns.
                    if (i == 0)
                    {
                        p1.x = PI.x;
                        p2.x = PI.x;

                    }
                    else
                    {
                        p1.x = PI.x + CellW1 + (i - 1) * CellW;
                        p2.x = PI.x + CellW1 + (i - 1) * CellW;
                    }
                    p1.y = PI.y;
                    p2.y = PI.y + Rows * CellH;
                    xDrawLine(p1, p2, xColor, 1, 1);
                }

                for (i = 0; i <= Rows; i++)
                {
                    p1.y = PI.y + i * CellH;
                    p2.y = PI.y + i * CellH;

                    p1.x = PI.x;
                    // Horizontal lines span the full width of CellW1 plus (Cols - 1) times CellW.
                    p2.x = PI.x + CellW1 + (Cols - 1) * CellW;
                    xDrawLine(p1, p2, xColor, 1, 1);
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
