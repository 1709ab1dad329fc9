/*
 * Keeps a shared in-memory list of ranges for each parameter name. Each range maps a chainage
 * interval [ChFrom, ChTo] to a value that runs linearly from ValFrom to ValTo, and the list is
 * written back to an XML file after each change made here. Ranges come in from the active sheet of
 * a spreadsheet workbook (Save) or from a CSV file (ReadFromFile). They go out through PopSpSh,
 * which redraws that sheet, or WriteToFile, which writes a CSV. GetValue interpolates one value on
 * demand, while InterpolateVRange stores an interpolated value in KXParamChValues for every known
 * chainage inside a range. Every method catches its own exceptions, so a failure leaves the list
 * as far as it got and returns quietly.
 */
using DrareRel;
using DevExpress.Spreadsheet;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace DaldaDex
{
    public class KXParamRangeValues
    {
        /// <summary>
        /// The single store read and changed by every method here; xDeserialize replaces it
        /// wholesale.
        /// </summary>
        static List<KXParamRangeValue> mLst = new List<KXParamRangeValue>();
        static ArrayList mKmNo = new ArrayList();
        /// <summary>
        /// Writes the whole list to ParamRangeValues.XML; a failed write is ignored, so the file
        /// can lag behind the in-memory list.
        /// </summary>
        internal static void xSerialize()
        {
            try
            {
                string fNamein = "ParamRangeValues.XML";
                KXFunctions.XMLSerializeList(mLst, fNamein);
            }
            catch (Exception)
            { }
        }
        public static void xDeserialize()
        {
            try
            {
                string fNamein = "ParamRangeValues.XML";
                mLst = new List<KXParamRangeValue>();
                // If deserialization throws, mLst stays as the empty list created just above, not
                // the previous content.
                mLst = KXFunctions.XMLDeSerializeList<KXParamRangeValue>(fNamein);
            }
            catch (Exception)
            { }
        }
        public static List<KXParamRangeValue> GetList()
        {
            try
            {
                // Returns the live list, not a copy, so a caller that changes it alters shared
                // state without it being serialized.
                return mLst;
            }
            catch (Exception)
            {
                return new List<KXParamRangeValue>();
            }
        }
        public static bool GetValue(string ParamName, double CH, out double xValue)
        {
            xValue = 0;
            try
            {
                // The name match here ignores case, unlike the exact matches elsewhere; both
                // bounds are inclusive, and with overlapping ranges the first one in list order
                // wins.
                KXParamRangeValue xTemp = mLst.Find(p => p.ParamName.ToLower() == ParamName.ToLower() && CH >= p.ChFrom && CH <= p.ChTo);
                if (xTemp == null)
                    return false;
                // Example: a range of 100 to 200 with values 5 to 15 and CH 150 gives 5 + 50 * 10
                // / 100 = 10. A range with ChFrom equal to ChTo gives 0 / 0, which is NaN rather
                // than an exception, and still returns true.
                xValue = xTemp.ValFrom + (CH - xTemp.ChFrom) * (xTemp.ValTo - xTemp.ValFrom) / (xTemp.ChTo - xTemp.ChFrom);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces every range of the parameter whose ID is xID with the rows of the active sheet,
        /// then redraws the sheet from what was kept.
        /// </summary>
        public static void Save(IWorkbook xWB, string xID)
        {
            try
            {
                // Paired with EndUpdate in the finally block, so the workbook leaves update mode
                // even on the early return below.
                xWB.BeginUpdate();
                Worksheet xWSh = xWB.Worksheets.ActiveWorksheet;
                KXParameter xPara = new KXParameter();
                if (!KXParameters.GetByID(Convert.ToInt32(xID), out xPara))
                    return;
                string xName = xPara.ParaName;
                // Old ranges are removed and serialized before the sheet is read, so a failure
                // part-way through keeps only the rows added so far.
                RangeVariabexDelete(xName);
                // BottomRowIndex is zero-based, so the loop runs from row 1, skipping the header
                // that PopSpSh writes in row 0, through the last used row inclusive.
                int CntRow = xWSh.GetUsedRange().BottomRowIndex;
                for (int j = 1; j <= CntRow; j++)
                {
                    CellRange xRow = xWSh.Rows[j];
                    double CH1, CH2, V1, V2;
                    CH1 = 0; CH2 = 0; V1 = 0; V2 = 0;
                    // A row is kept only if all four cells parse in the current culture, so blank
                    // or text rows are skipped silently.
                    if (double.TryParse(((CellRange)xRow[0]).Value.ToString(), out CH1) &&
                         double.TryParse(((CellRange)xRow[1]).Value.ToString(), out CH2) &&
                         double.TryParse(((CellRange)xRow[2]).Value.ToString(), out V1) &&
                         double.TryParse(((CellRange)xRow[3]).Value.ToString(), out V2))
                    {
                        // Arguments go in the order V2, V1, CH2, CH1, name, the same reversed
                        // column order used in ReadFromFileRangeBased.
                        mLst.Add(new KXParamRangeValue(V2, V1, CH2, CH1, xName));
                    }
                }
                xSerialize();
                // Redraws the sheet so it shows only the rows that parsed.
                PopSpSh(xWB, xID);
            }
            catch
            { }
            finally { xWB.EndUpdate(); }
        }
        public static void Delete(TreeView TVRange)
        {
            try
            {
                if (TVRange.SelectedNode == null)
                    return;
                // Node names shorter than six characters are ignored; a longer name is parsed as
                // the parameter ID.
                if (TVRange.SelectedNode.Name.Length < 6)
                    return;
                string xID = TVRange.SelectedNode.Name;
                KXParameter xTemp = new KXParameter();
                if (!KXParameters.GetByID(Convert.ToInt32(xID), out xTemp))
                    return;
                // Exact, case-sensitive name match, so every range of that parameter is removed.
                mLst.RemoveAll(p => p.ParamName == xTemp.ParaName);
                xSerialize();
            }
            catch (Exception)
            { }

        }
        public static void DeleteSelectedRow(DataGridView DGVRangeParameter, string xID)
        {
            try
            {
                // Columns 0 and 1 of the current row hold the bounds; every range with that name
                // and exactly equal bounds is removed, so duplicates go together.
                int index = DGVRangeParameter.CurrentCell.RowIndex;
                KXParameter xTemp = new KXParameter();
                if (!KXParameters.GetByID(Convert.ToInt32(xID), out xTemp))
                    return;
                double xChFrom = Convert.ToDouble(DGVRangeParameter.Rows[index].Cells[0].Value);
                double xChTo = Convert.ToDouble(DGVRangeParameter.Rows[index].Cells[1].Value);
                mLst.RemoveAll(p => p.ParamName == xTemp.ParaName && p.ChFrom == xChFrom && p.ChTo == xChTo);
                xSerialize();
            }
            catch (System.Exception)
            {

            }
        }

        public static void Clear()
        {
            try
            {
                // Empties the ranges of all parameters and writes an empty list to the XML file.
                mLst.Clear();
                xSerialize();
            }
            catch (Exception)
            { }
        }
        public static void WriteToFile(TreeView TVRange, bool xOpen = true)
        {
            try
            {
                if (TVRange.SelectedNode == null)
                    return;
                if (TVRange.SelectedNode.Name.Length < 6)
                    return;
                string xID = TVRange.SelectedNode.Name;
                KXParameter xTemp = new KXParameter();
                if (!KXParameters.GetByID(Convert.ToInt32(xID), out xTemp))
                    return;

                // Any existing CSV at this path is deleted before writing.
                string FileName = CQBVar.Path.Drive + CQBVar.PrjName + "\\VRangeData-" + xTemp.ParaName + ".csv";
                if (File.Exists(FileName))
                    File.Delete(FileName);
                // The file is written with the invariant number format, so the decimal separator
                // is always a point and never clashes with the comma delimiter.
                StreamWriter stream = new StreamWriter(FileName);
                List<KXParamRangeValue> xLst = mLst.FindAll(p => p.ParamName == xTemp.ParaName);
                if (xLst == null)
                    return;
                // With no ranges for the parameter, FindAll returns an empty list and the file
                // holds only this header line.
                stream.Write("CH From,CH To,Val From,Val To");
                stream.Write(stream.NewLine);
                for (int i = 0; i < xLst.Count; i++)
                {
                    // Example line: a range of 100 to 200 with values 5 to 15 is written as
                    // 100,200,5,15.
                    string xStrin = Convert.ToString(xLst[i].ChFrom, CultureInfo.InvariantCulture) + "," + Convert.ToString(xLst[i].ChTo, CultureInfo.InvariantCulture) + "," + Convert.ToString(xLst[i].ValFrom, CultureInfo.InvariantCulture) + "," + Convert.ToString(xLst[i].ValTo, CultureInfo.InvariantCulture);
                    stream.Write(xStrin);
                    stream.Write(stream.NewLine);
                }
                stream.Close();
                // Passing false writes the file without opening it.
                if (xOpen)
                    BaseFunctions.OpenFile(FileName);
            }
            catch (System.Exception)
            {
            }
        }
        public static void ReadFromFile(TreeView TV, IWorkbook xWB)
        {
            try
            {
                if (TV.SelectedNode == null)
                    return;
                if (TV.SelectedNode.Name.Length < 6)
                    return;
                string xID = TV.SelectedNode.Name;
                KXParameter xPara = new KXParameter();
                if (!KXParameters.GetByID(Convert.ToInt32(xID), out xPara))
                    return;
                string xName = xPara.ParaName;

                OpenFileDialog OpenFileDialog = new OpenFileDialog();
                OpenFileDialog.InitialDirectory = (CQBVar.Path.Drive + CQBVar.PrjName);
                OpenFileDialog.Filter = "CSV|*.csv";
                OpenFileDialog.FileName = "VRangeDat-" + xName;
                DialogResult Result = OpenFileDialog.ShowDialog();
                if (Result == DialogResult.Cancel)
                    return;
                // Loads the chosen file into the list, then redraws the sheet from it.
                ReadFromFileRangeBased(OpenFileDialog.FileName, xName);
                PopSpSh(xWB, xID);

            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Replaces all ranges of xParanName with the lines of a CSV file in the column order CH
        /// From, CH To, Val From, Val To.
        /// </summary>
        public static void ReadFromFileRangeBased(string xFNames, string xParanName)
        {
            try
            {
                String InpS; string[] xStrArray;
                double xCd = 0;
                // The file is opened before anything is removed, so a file that cannot be opened
                // leaves the list unchanged.
                FileStream fileStream = new FileStream(xFNames, FileMode.Open, FileAccess.Read);
                StreamReader streamReader = new StreamReader(fileStream);
                mLst.RemoveAll(p => p.ParamName == xParanName);
                while (!streamReader.EndOfStream)
                {
                    // Blank lines are skipped; the header line fails the number check below and is
                    // skipped too.
                    InpS = streamReader.ReadLine().ToString().Trim();

                    if (InpS != "")
                    {
                        xStrArray = InpS.Split(',');
                        // A line needs at least four fields, and any further fields are ignored.
                        // xCd only serves as a parse check, with the values converted again below.
                        // Since lines are split on commas, a field cannot contain a thousands
                        // comma.
                        if (xStrArray.Length > 3 && double.TryParse(xStrArray[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out xCd) && double.TryParse(xStrArray[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out xCd) && double.TryParse(xStrArray[2], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out xCd) && double.TryParse(xStrArray[3], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out xCd))
                        {
                            KXParamRangeValue xTemp = new KXParamRangeValue(Convert.ToDouble(xStrArray[3], CultureInfo.InvariantCulture), Convert.ToDouble(xStrArray[2], CultureInfo.InvariantCulture), Convert.ToDouble(xStrArray[1], CultureInfo.InvariantCulture), Convert.ToDouble(xStrArray[0], CultureInfo.InvariantCulture), xParanName);
                            mLst.Add(xTemp);
                        }
                    }
                }
                streamReader.Close();
                fileStream.Close();
                // Serialized only after the whole file has been read.
                xSerialize();
            }
            catch (Exception)
            {
            }
        }
        public static void RangeVariabexDelete(string xName)
        {
            try
            {
                // Exact, case-sensitive name match.
                mLst.RemoveAll(p => p.ParamName == xName);
                xSerialize();
            }
            catch (Exception)
            { }

        }
        /// <summary>
        /// For each chainage from KXChainages.GetList(true) inside [xFrom, xTo] inclusive, adds a
        /// value interpolated between xFromValue and xToValue, rounded to five decimals.
        /// KXParamChValues is saved once after the loop.
        /// </summary>
        public static void RangeVariableInterpolae(string xName, double xFrom, double xTo, double xFromValue, double xToValue)
        {
            try
            {
                double xMNew;
                List<double> xLstKMsNo0 = KXChainages.GetList(true);
                for (int k = 0; k < xLstKMsNo0.Count; k++)
                {
                    if (xLstKMsNo0[k] >= xFrom && xLstKMsNo0[k] <= xTo)
                    {
                        // Argument order is value at start, start, value at end, end, and the
                        // point to evaluate.
                        xMNew = RangeVariableGetN(xFromValue, xFrom, xToValue, xTo, xLstKMsNo0[k]);
                        KXParamChValues.Add(xLstKMsNo0[k], xName, Math.Round(xMNew,5), false);
                    }
                }
                KXParamChValues.xSerialize();
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Straight-line interpolation. Example: N1=5, M1=100, N2=15, M2=200, M=120 gives 5 + 20 *
        /// 10 / 100 = 7. With M1 equal to M2, double division gives NaN or infinity rather than
        /// throwing, so the catch does not cover that case.
        /// </summary>
        public static double RangeVariableGetN(double N1, double M1, double N2, double M2, double M)
        {
            try
            {
                // y=f(x) = f(x₀)+(x-x₀)(f(x₁)-f(x₀))/(x₁-x₀)

                return N1 + (M - M1) * (N2 - N1) / (M2 - M1);
            }
            catch (Exception)
            {
                return 0;
            }
        }
        public static void PopSpSh(IWorkbook xWB, string xID)
        {
            try
            {
                KXParameter xPara = new KXParameter();
                if (!KXParameters.GetByID(Convert.ToInt32(xID), out xPara))
                    return;
                string xName = xPara.ParaName;

                xWB.BeginUpdate();
                DevExp.CheckWBStyle(xWB, "BOLD");
                Worksheet xWSh = xWB.Worksheets.ActiveWorksheet;
                // Clears the sheet, then writes a header in row 0 and one range per row from row
                // 1, the layout that Save reads back.
                xWSh.GetUsedRange().Clear();
                ((CellRange)xWSh.Rows[0]).Style = xWB.Styles["BOLD"];
                // Freezes the header row.
                xWSh.FreezeRows(0);
                Row row = xWSh.Rows[0];
                ((CellRange)((CellRange)row)[0]).Value = ("From");
                ((CellRange)((CellRange)row)[1]).Value = ("To");
                ((CellRange)((CellRange)row)[2]).Value = ("From Value");
                ((CellRange)((CellRange)row)[3]).Value = ("To Value");
                xWSh.Columns[0].Width = 500;
                xWSh.Columns[1].Width = 500;
                xWSh.Columns[2].Width = 500;
                xWSh.Columns[3].Width = 500;
                List<KXParamRangeValue> xLst = mLst.FindAll(p => p.ParamName == xName);
                int cnt = 0;
                for (int i = 0; i < xLst.Count; i++)
                {
                    cnt++;
                    Row row1 = xWSh.Rows[cnt];
                    ((CellRange)((CellRange)row1)[0]).Value = (xLst[i].ChFrom);
                    ((CellRange)((CellRange)row1)[1]).Value = (xLst[i].ChTo);
                    ((CellRange)((CellRange)row1)[2]).Value = (xLst[i].ValFrom);
                    ((CellRange)((CellRange)row1)[3]).Value = (xLst[i].ValTo);
                }
            }
            catch (System.Exception)
            {

            }
            finally { xWB.EndUpdate(); }
        }
        /// <summary>
        /// Runs RangeVariableInterpolae for each range of the parameter in list order. A chainage
        /// on a bound shared by two ranges is passed to KXParamChValues.Add once for each range.
        /// </summary>
        public static void InterpolateVRange(string xName)
        {
            try
            {
                List<KXParamRangeValue> xLst = mLst.FindAll(p => p.ParamName == xName);
                if (xLst == null)
                    return;
                for (int i = 0; i < xLst.Count; i++)
                {
                    double xMFrom = Convert.ToDouble(xLst[i].ChFrom);
                    double xMTo = Convert.ToDouble(xLst[i].ChTo);
                    double xValFrom = Convert.ToDouble(xLst[i].ValFrom);
                    double xValTo = Convert.ToDouble(xLst[i].ValTo);
                    RangeVariableInterpolae(xName, xMFrom, xMTo, xValFrom, xValTo);
                }
            }
            catch (Exception)
            { }
        }
    }
}
