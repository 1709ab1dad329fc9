/*
 * Keeps one shared, in-memory list of chainage values (doubles) plus a current-chainage cursor
 * (CurKM), and keeps both in step with disk and with WinForms controls. Most changes to the list
 * end with xSerialize, which rewrites Chainages.XML; xDeserialize reloads that file and falls back
 * to a binary settings file when the XML yields nothing. The First/Last/Next/Previous/EOF methods
 * move the cursor by position in mLst. They rely on mLst being sorted ascending, which most add
 * and load paths restore. Nearly every method swallows exceptions and returns an empty list, false
 * or the unchanged cursor instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiviTro.Geometry;
namespace DaldaDex
{
    public class KXChainages
    {
        /// <summary>
        /// Single static store shared by every caller. Its order is ascending after most
        /// operations, but AddRange1 and Replace do not sort it.
        /// </summary>
        private static List<double> mLst = new List<double>();
        /// <summary>
        /// Cursor for the navigation methods; 0 after the list is cleared. It is not always a
        /// member of mLst.
        /// </summary>
        private static double mCurKM = 0;
        public static double CurKM
        {
            get => mCurKM;
            set => mCurKM = value;
        }

        #region Serialize & Deserialize
        //================================================================================================
        internal static void xSerialize()
        {
            // Any write failure is swallowed, so callers get no signal that the file was not
            // updated.
            try
            {
                var FName = "Chainages.XML";
                KXFunctions.XMLSerializeList(mLst, FName);
            }
            catch (Exception)
            { }
        }
        //================================================================================================
        public static void xDeserialize()
        {
            try
            {
                var FName = "Chainages.XML";
                // If the XML read throws, mLst is left as this empty list rather than the previous
                // contents.
                mLst = new List<double>();
                mLst = KXFunctions.XMLDeSerializeList<double>(FName);
                // An empty XML result triggers the binary fallback; a non-empty fallback is
                // written back so the next load comes from XML.
                if(mLst.Count == 0)
                {
                    mLst = (List<double>)DrareRel.BaseFunctions.BinDeserialise(DrareRel.CQBVar.Path.Settings + "Chainages.CQB");
                    if (mLst.Count > 0) xSerialize();
                }
                mLst.Sort();
                // On an empty list this index throws, the catch swallows it and CurKM keeps its
                // old value.
                CurKM = mLst[0];
            }
            catch (Exception)
            { }
        }
        #endregion

        #region Public Functions    
        /// <summary>
        /// Returns a sorted copy, so callers cannot change mLst through it; an empty list makes
        /// mLst[0] throw, which yields an empty result.
        /// </summary>
        public static List<double> GetList(bool MoveCurKmToFirst=true)
        {
            try
            {
                // mLst[0] is the smallest value only while mLst is sorted.
                if (MoveCurKmToFirst) CurKM = mLst[0];
                return mLst.OrderBy(p => p).ToList();
            }
            catch (Exception)
            {
                var xlst = new List<double>();
                return xlst;
            }
        }
        //================================================================================================
        public static List<double> GetChainagesInRange()
        {
            try
            {
                // Works on a copy, so mLst itself is not filtered; both bounds are inclusive.
                var xlst = mLst.ToList();
                xlst.RemoveAll(p => p < DrareRel.CQBVar.KX.MinKmNo);
                xlst.RemoveAll(p => p > DrareRel.CQBVar.KX.MaxKmNo);
                // Moves the cursor to the first in-range value; when none fall in range this
                // throws and the catch returns an empty list.
                CurKM = xlst[0];
                return xlst;
            }
            catch (Exception)
            {
                var xlst = new List<double>();
                return xlst;
            }
        }
        //================================================================================================
        public static bool AddRange(TextBox txtStart, TextBox txtEnd, TextBox txtInt)
        {
            try
            {
                // Start and end must parse as doubles, but Convert.ToInt32 below needs integer
                // text, so input such as "12.5" throws and ends in the catch returning false.
                if (Double.TryParse(txtStart.Text, out var xv) == false) return false;
                if (Double.TryParse(txtEnd.Text, out xv) == false) return false;
                double xInt = 10.0;
                // The interval defaults to 10 only when the interval box does not parse; for
                // example start 0, end 25, interval 10 adds 0, 10 and 20.
                if (Double.TryParse(txtInt.Text, out xv)) xInt = Convert.ToInt32(txtInt.Text);
                if (xInt <= 0) return false;
                var xStart = Convert.ToInt32(txtStart.Text);
                var xEnd = Convert.ToInt32(txtEnd.Text);
                for (var i = xStart; i <= xEnd; i += (int)xInt)
                    mLst.Add(i);
                // Distinct drops values that were already present before the list is re-sorted and
                // saved.
                mLst = mLst.Distinct().ToList();
                mLst.Sort();
                xSerialize();
                if (mLst.Count > 0)
                {
                    // The cursor is kept if it survived; otherwise it moves to the smallest
                    // chainage.
                    if (mLst.Contains(KXChainages.CurKM) == false)
                        KXChainages.CurKM = mLst[0];
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        //================================================================================================
        public static void AddSingle(double xCH, bool xSer = true)
        {
            try
            {
                // Duplicates are skipped and not saved again, but the cursor still moves to xCH
                // and the list is re-sorted.
                if (mLst.Contains(xCH) == false)
                {
                    mLst.Add(xCH);
                    if (xSer) xSerialize();
                }
                CurKM = xCH;
                mLst.Sort();
            }
            catch (Exception)
            { }
        }
        //================================================================================================
        public static void AddRange1(List<double> xCH, bool xSer = true)
        {
            try
            {
                // Adds each new value without sorting, so a caller that needs order afterwards
                // must call xSort.
                if (xCH.Count == 0) return;
                for (var i = 0; i < xCH.Count; i++)
                {
                    if (mLst.Contains(xCH[i]) == false)
                        mLst.Add(xCH[i]);
                }
                if (xSer) xSerialize();
                // The cursor goes to the first input value even when that value was already
                // present.
                CurKM = xCH[0];
            }
            catch (Exception)
            { }
        }
        //================================================================================================
        public static void DeleteCur(bool xSer)
        {
            try
            {
                // KXCS.Clear is called with the chainage before it is removed. CurKM itself is
                // left pointing at the removed value.
                KXCS.Clear(CurKM);
                mLst.RemoveAll(p => p == CurKM);
                if (xSer) xSerialize();
            }
            catch (Exception)
            { }
        }
        //================================================================================================
        public static void DeleteRange(TextBox txtStartChBaseChainages, TextBox txtEndChBaseChainages)
        {
            try
            {
                if (double.TryParse(txtStartChBaseChainages.Text, out var xv) == false) return;
                if (double.TryParse(txtEndChBaseChainages.Text, out xv) == false) return;
                // Both bounds are exclusive, so deleting 100 to 200 keeps 100 and 200 and removes
                // 150.
                var StartCH = Convert.ToDouble(txtStartChBaseChainages.Text);
                var MaxCH = Convert.ToDouble(txtEndChBaseChainages.Text);
                var xLst1 = mLst.FindAll(p => p > StartCH && p < MaxCH);
                // KXCS.Clear is called for each chainage in the range before the chainages leave
                // the list.
                for (var i = 0; i < xLst1.Count; i++)
                    KXCS.Clear(xLst1[i]);
                mLst.RemoveAll(p => p > StartCH && p < MaxCH);
                xSerialize();
                // The cursor survives if it lay outside the range; otherwise it goes to the
                // smallest remaining value, or to 0 when nothing is left.
                if (mLst.Contains(CurKM)) return;
                if (mLst.Count == 0)
                    CurKM = 0;
                else
                    CurKM = mLst[0];
            }
            catch (Exception)
            { }
        }
        //================================================================================================
        public static void DelBaseCHAll()
        {
            try
            {
                // Same effect as Clear: empties the list, saves it and resets the cursor to 0.
                mLst.Clear();
                xSerialize();
                CurKM = 0;
            }
            catch (Exception)
            {
            }
        }
        //================================================================================================
        public static void DelOddBaseCH(double xStartCH,double xEndCH,double xInterval)
        {
            try
            {
                var xOddCh = new List<double>();
                // Builds the grid of values to keep, stepping from xStartCH to the largest stored
                // value; an empty list throws here and nothing is deleted.
                for (var d = xStartCH; d <= mLst[mLst.Count - 1]; d += xInterval)
                    xOddCh.Add(d);
                // A non-positive xEndCH leaves the grid untrimmed.
                if(xEndCH > 0) xOddCh.RemoveAll(p => p > xEndCH);
                for (var i= 0; i<mLst.Count; i++)                 
                {
                    // Only values strictly between xStartCH and xEndCH are candidates. With start
                    // 0, end 30, interval 10 and list 0, 5, 10, 15, 20, 30, the grid is 0, 10, 20,
                    // 30 and 5 and 15 are removed.
                    if (xStartCH < mLst[i] && mLst[i] < xEndCH)
                    {
                        // Contains compares exactly, so a stored value is kept only if it equals
                        // an accumulated grid value bit for bit.
                        if (xOddCh.Contains(mLst[i]) == false)
                        {
                            KXCS.Clear(mLst[i]);
                            mLst.RemoveAt(i);
                            // Stepping back after RemoveAt keeps the loop on the element that
                            // shifted into index i.
                            i--;
                        }
                    }
                }
                xSerialize();
                if (mLst.Contains(CurKM)) return;
                if (mLst.Count == 0)
                    CurKM = 0;
                else
                    CurKM = mLst[0];
            }
            catch (Exception)
            {
            }
        }
        //================================================================================================
        public static void Clear()
        {
            try
            {
                mLst.Clear();
                xSerialize();
                CurKM = 0;
            }
            catch (Exception)
            { }
        }
        //================================================================================================
        public static void WriteToFile(string xFName)
        {
            try
            {
                var fs = new StreamWriter(xFName);
                for (var i = 0; i < mLst.Count; i++)
                {
                    // Uses the current culture's number format, which ReadFromFile's TryParse
                    // reads back under the same culture.
                    fs.WriteLine(mLst[i].ToString());
                }
                fs.Close();
            }
            catch (Exception)
            { }
        }
        //================================================================================================
        public static bool ReadFromFile(string xPath)
        {
            try
            {              
                // Read values are appended to the existing list rather than replacing it; lines
                // that do not parse are skipped.
                var fs = new FileStream(xPath, FileMode.Open, FileAccess.Read);
                var sr = new StreamReader(fs);
                while (sr.EndOfStream == false)
                {
                    if (double.TryParse(sr.ReadLine().Trim(), out double v)) mLst.Add(v);
                }
                fs.Close();
                sr.Close();
                // Deduplicates and sorts after the merge, then saves.
                mLst = mLst.Distinct().ToList();
                mLst.Sort();
                xSerialize();
                // Returns true even for an empty result; false comes only from an exception such
                // as a missing file.
                if (mLst.Contains(CurKM)) return true;
                if (mLst.Count == 0) return true;
                CurKM = mLst[0];
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        //================================================================================================
        public static void xPopTV(TreeView TV)
        {
            try
            {
                // Builds a two-level tree. Values under 1000 go beneath a node keyed "0", and
                // larger values go beneath a node per thousand, so 2350 goes under key "2".
                TV.Nodes.Clear();
                if (mLst.Count == 0) return;
                var xKMi = mLst.FindAll(p => p < 1000);
                var xKM1000i = mLst.FindAll(p => p >= 1000);
                xKMi.Sort();
                if (xKMi.Count > 0)
                {
                    var KMNode = TV.Nodes.Add("0", "0");
                    for (var i = 0; i < xKMi.Count; i++)
                        KMNode.Nodes.Add(xKMi[i].ToString());
                }
                //Top Level - KM 
                if (xKM1000i.Count > 0)
                {
                    xKM1000i.Sort();
                    var xy = (xKM1000i.First() / 1000).ToString("########");
                    for (var i= 0; i<xKM1000i.Count; i++)
                    {                        
                        xy = Math.Floor(xKM1000i[i] / 1000).ToString("########");
                        // Looks the thousand node up by key, so each thousand gets one parent
                        // however many values fall into it.
                        var node = TV.Nodes[xy] ?? (TV.Nodes.Add(xy, xy));
                        node.Nodes.Add(xKM1000i[i].ToString());                       
                    }
                }
            }
            catch (Exception)
            { }
        }
        //================================================================================================
        public static void xPopTVNode(TreeNode xNode)
        {
            try
            {
                // Builds three levels under xNode: a thousand node, a hundred node keyed by
                // Math.Floor(v/100), then the value. For example, 2350 goes under "KM : 2", then
                // under node "23", which is shown as "2300".
                xNode.Nodes.Clear();
                if (mLst.Count == 0) return;
                var xKMi = mLst.FindAll(p => p < 1000);
                var xKM1000i = mLst.FindAll(p => p >= 1000);
                xKMi.Sort();
                if (xKMi.Count > 0)
                {
                    var KMNode = xNode.Nodes.Add("0", "KM : 0");
                    for (var i = 0; i < xKMi.Count; i++)
                    {                       
                        var xy0 = Math.Floor(xKMi[i] / 100);
                        var x0 = xy0.ToString("0#######");
                        // The hundred node's text is the group's lower bound; for example, 350 is
                        // listed under "300".
                        var node = KMNode.Nodes[x0] ?? KMNode.Nodes.Add(x0, (xy0 * 100).ToString());
                        node.Nodes.Add(xKMi[i].ToString());                       
                    }
                }
                //Top Level - KM 
                if (xKM1000i.Count > 0)
                {
                    xKM1000i.Sort();
                    var xy = (xKM1000i.First() / 1000).ToString("########");
                    for (var i = 0; i < xKM1000i.Count; i++)
                    {
                        xy = Math.Floor(xKM1000i[i] / 1000).ToString("########");
                        var outnode = xNode.Nodes[xy] ?? (xNode.Nodes.Add(xy, "KM : " + xy));
                        //---------------------------------------
                        var xy1 = Math.Floor(xKM1000i[i] / 100);
                        var x1 = xy1.ToString("########");
                        var node = outnode.Nodes[x1] ?? outnode.Nodes.Add(x1, (xy1 * 100).ToString());
                        node.Nodes.Add(xKM1000i[i].ToString());
                    }
                }
            }
            catch (Exception)
            { }
        }
        //================================================================================================
        public static void xSelTVNode(TreeView TV, double xCH)
        {
            try
            {           
                // Searches only the second level, which holds the value leaves in xPopTV's layout.
                // The match compares display text, so xCH must format the same way the node text
                // was written.
                foreach (TreeNode pn in TV.Nodes)
                {
                    foreach (TreeNode cn in pn.Nodes)
                    {
                        if (cn.Text == xCH.ToString())
                        {
                            TV.SelectedNode = cn;
                            return;
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }
        //================================================================================================
        public static void xPopChainages(ListBox lstBox)
        {
            try
            {
                lstBox.Items.Clear();
                if (mLst.Count == 0) return;
                // Sorts mLst in place before filling the list box, so this also restores order for
                // later navigation.
                mLst.Sort();
                for (var i = 0; i < mLst.Count; i++)
                {
                    lstBox.Items.Add(mLst[i]);
                }
                if (mLst.Contains(CurKM) == false)
                    CurKM = mLst[0];
                // Shows the cursor, which is first moved to the smallest value if it is no longer
                // in the list.
                lstBox.Text = CurKM.ToString();
            }
            catch (Exception)
            { }
        }
        //================================================================================================
        public static double Last()
        {
            try
            {
                if (mLst.Count == 0) return CurKM;
                // Takes the largest value by sorting descending, then re-sorts ascending so that
                // later index-based navigation sees ascending order.
                mLst = mLst.OrderByDescending(p => p).ToList();
                CurKM = mLst[0];
                mLst = mLst.OrderBy(p => p).ToList();
                return CurKM;
            }
            catch (Exception)
            {
                return CurKM;
            }
        }
        //================================================================================================
        public static double First()
        {
            try
            {
                if (mLst.Count == 0) return CurKM;
                // Sorts mLst ascending in place, so the cursor becomes the smallest value.
                mLst = mLst.OrderBy(p => p).ToList();
                CurKM = mLst[0];
                return CurKM;
            }
            catch (Exception)
            {
                return CurKM;
            }
        }
        //================================================================================================
        public static bool Exists(double xCH)
        {
            try
            {
                // Exact double equality, so 100.0000001 does not match 100.
                return mLst.Exists(p => p == xCH);
            }
            catch
            {
                return false;
            }
        }
        //================================================================================================
        public static void Replace(List<double> xCH)
        {
            try
            {
                mLst.Clear();
                // Stores a copy of the input without sorting it. The cursor is kept if still
                // present, and otherwise moves to the first input element.
                mLst.AddRange(xCH.ToList());
                xSerialize();
                if (mLst.Count == 0) return;
                if (mLst.Contains(CurKM) == false)
                    CurKM = mLst[0];
            }
            catch (Exception)
            { }
        }
        //================================================================================================
        public static double Previous()
        {
            try
            {               
                if (mLst.Count == 0) return CurKM;
                // Stays put at index 0. If CurKM is not in the list, i is -1, indexing throws, and
                // the catch returns CurKM unchanged.
                int i = mLst.FindIndex(p => p == CurKM);
                if (i > 0)
                    i--;
                CurKM = mLst[i];               
                return CurKM;
            }
            catch (Exception)
            {
                return CurKM;
            }
        }
        //================================================================================================
        public static bool Previous(double xChainage, out double PrevCH)
        {
            // Set before the try so that every false return still hands back the cursor's current
            // value.
            PrevCH = CurKM;
            try
            {
                if (mLst.Count == 0) 
                    return false;
                var i = mLst.FindIndex(p => p == xChainage);
                // An unknown chainage returns false without moving the cursor.
                if (i == -1) return false;
                CurKM = xChainage;
                if (i > 0) i--;
                // At index 0 the result is the chainage itself; otherwise it is the one before.
                CurKM = mLst[i];
                PrevCH = CurKM;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        //================================================================================================
        public static void xSort()
        {
            try
            {
                // Restores ascending order for the navigation methods and saves the result.
                mLst.Sort();
                xSerialize();
            }
            catch (Exception)
            { }
        }
        //================================================================================================
        public static double Next()
        {
            try 
            { 
                if (mLst.Count == 0) return CurKM;
                int i = mLst.FindIndex(p => p == CurKM);
                // Stays put on the last element. If CurKM is absent, i goes from -1 to 0, so the
                // cursor jumps to the first element.
                if (i < (mLst.Count - 1))
                    i++;
                CurKM = mLst[i];
                return CurKM;
            }
            catch (Exception)
            {
                return CurKM;
            }
        }
        //================================================================================================
        public static double Next(double xChainage)
        {             
            try
            { 
                // Unlike Next(), an unknown chainage is returned as-is and the cursor does not
                // move.
                if (mLst.Count == 0) return xChainage;
                int i = mLst.FindIndex(p => p == xChainage);
                if (i == -1) return xChainage;
                CurKM=xChainage;               
                if (i < (mLst.Count - 1))
                    i++;
                CurKM = mLst[i];
                return CurKM;
            }
            catch (Exception)
            {
                return CurKM;
            }
        }
        //================================================================================================
        public static bool EOF()
        {
            try
            {
                // True for an empty list or when the cursor sits on the last element; a cursor
                // that is not in the list gives false.
                if (mLst.Count == 0) return true;                
                var ex = mLst.FindIndex(p => p == CurKM);
                return ex == (mLst.Count - 1);
            }
            catch (Exception)
            {
                return true;
            }
        }
        #endregion
    }
}
