/*
 * Keeps one static, in-memory list of KXRepDeduction entries, each with a CH from/to pair, a
 * validity flag and remarks. The list moves between an XML file in the project folder, a CSV file
 * and a DataGridView. DeSerialize loads the list from XML, and every change path (xSave, xDelete,
 * ReadFromFile, AddRange) rewrites the whole XML file through Serialize. The grid works as a round
 * trip: PopDGV fills it from the list, and xSave and xDelete read it back by fixed column indices.
 * Most methods swallow exceptions, while Serialize and WriteToFile show the message instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DrareRel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DaldaDex {
    public class KXRepDeductions : object {
        internal KXRepDeductions() {
        }
        /// <summary>
        /// Writes every entry to XML, including those whose validity flag is false; the path is
        /// plain concatenation, so the backslash before the file name is the only separator added
        /// here.
        /// </summary>
        public static void Serialize() {
            try {
                string sFileName;
                sFileName = CQBVar.Path.Drive + CQBVar.PrjName + @"\RepDeductions.XML";
                // The old file has to be deleted first because FileMode.CreateNew throws when the
                // file already exists.
                if (File.Exists(sFileName)) {
                    File.Delete(sFileName);
                }
                FileStream XFile;
                XFile = new FileStream(sFileName, FileMode.CreateNew, FileAccess.Write);
                XmlSerializer XSer = new XmlSerializer(typeof(List<KXRepDeduction>));
                XSer.Serialize(XFile, mLst);
                XFile.Close();
            } catch (System.Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
        internal static void DeSerialize() {
            try {
                // The list is cleared before the file check, so when no XML file exists the list
                // ends up empty; on success the deserialized list replaces the mLst reference.
                mLst.Clear();
                string sFileName;
                sFileName = CQBVar.Path.Drive + CQBVar.PrjName + @"\RepDeductions.XML";
                if (File.Exists(sFileName)) {
                    FileStream XFile;
                    XFile = new FileStream(sFileName, FileMode.Open, FileAccess.Read);
                    XmlSerializer XSer = new XmlSerializer(typeof(List<KXRepDeduction>));
                    mLst = (List<KXRepDeduction>)XSer.Deserialize(XFile);
                    XFile.Close();
                }
            } catch (System.Exception ) {
            }
        }
        #region Saving
        static List<KXRepDeduction> mLst = new List<KXRepDeduction>();
        internal static List<KXRepDeduction> GetList() {
            try {
                // Returns a new list holding only entries whose mIsValid is true; mLst itself
                // keeps the invalid ones, which the grid, CSV and XML still use.
                return mLst.FindAll(p => p.mIsValid);
            } catch {
                return null;
            }
        }
        internal static void ClearList() {
            try {
                mLst.Clear();
            } catch (System.Exception) {
            }
        }
        internal static void Add(double xCHFrom, double xCHTo, bool xIsValid, string xRemarks) {
            try {
                mLst.Add(new KXRepDeduction(xCHFrom, xCHTo, xIsValid, xRemarks));
            } catch  {
            }
        }
        internal static void DelByCH(double xCHFrom, double xCHTo) {
            try {
                // Compares both ends with exact double equality and removes every entry that
                // matches the pair, so duplicates go together.
                mLst.RemoveAll(p => p.mCHFrom == xCHFrom && p.mCHTo == xCHTo);
            } catch {

            }
        }
        /// <summary>
        /// Rebuilds all columns: the checkbox for mIsValid at index 0, then CHFrom, CHTo and
        /// Remarks at 1 to 3; xSave and xDelete rely on these indices.
        /// </summary>
        internal static void PopDGV(DataGridView DGV) {
            try {
                DGV.Columns.Clear();
                DGV.Rows.Clear();

                DataGridViewCheckBoxColumn C1 = new();
                C1.Name = "Apply";
                C1.HeaderText = "Apply";
                C1.Width = 100;
                C1.FalseValue = false;
                C1.TrueValue = true;
                DGV.Columns.Add(C1);
                DGV.Columns.Add("CHFrom", "CHFrom");
                DGV.Columns.Add("CHTo", "CHTo");
                DGV.Columns.Add("Remarks", "Remarks");

                DGV.Columns["CHFrom"].Width = 150;
                DGV.Columns["CHTo"].Width = 150;
                DGV.Columns["Remarks"].Width = 500;

                int i;
                for (i = 0; i < mLst.Count; i++) {
                    DGV.Rows.Add();
                    DGV.Rows[i].Cells[0].Value = mLst[i].mIsValid;
                    DGV.Rows[i].Cells[1].Value = Convert.ToString(mLst[i].mCHFrom);
                    DGV.Rows[i].Cells[2].Value = Convert.ToString(mLst[i].mCHTo);
                    DGV.Rows[i].Cells[3].Value = Convert.ToString(mLst[i].mRemarks);
                }
                // Pads the grid to 23 rows so there are blank rows for typing new entries; with 5
                // entries, 18 empty rows are added, and with 23 or more, none.
                for (; i < 23; i++) {
                    DGV.Rows.Add();
                }
            } catch {

            }
        }
        /// <summary>
        /// Exports every entry, valid or not, as a header line plus one comma-separated line per
        /// entry, with the lines joined by "\n".
        /// </summary>
        internal static void WriteToFile() {
            try {
                string xFileName = CQBVar.Path.Drive + CQBVar.PrjName + @"\Reports\RepDeductions.csv";
                if (File.Exists(xFileName)) {
                    File.Delete(xFileName);
                }
                var xS = new StreamWriter(xFileName);

                // 3 Columns
                string strLine = "CH From,CH To,Remarks";
                for (int i = 0; i < mLst.Count; i++) {
                    string x1 = Convert.ToString(mLst[i].mCHFrom);
                    string x2 = Convert.ToString(mLst[i].mCHTo);
                    string x3 = mLst[i].mRemarks;
                    strLine = strLine + "\n" + x1 + "," + x2 + "," + x3;
                }
                MessageBox.Show("File Created : " + xFileName);
                xS.Write(strLine);
                xS.Close();
            } catch (System.Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
        internal static void ReadFromFile() {
            try {
                var xOpenFileDialog1 = new OpenFileDialog();
                xOpenFileDialog1.InitialDirectory = CQBVar.Path.Drive + CQBVar.PrjName;
                xOpenFileDialog1.Filter = "CSV|*.csv";
                if (xOpenFileDialog1.ShowDialog() == DialogResult.Cancel) { return; }
                string xFileName = xOpenFileDialog1.FileName;

                // Read From File
                double x1 = 0;
                double x2 = 0;
                string x3;

                string strLine = "";

                mLst.Clear();
                var xFSRead = new FileStream(xFileName, FileMode.Open, FileAccess.Read);
                var xSR = new StreamReader(xFSRead);

                // First Line is Col Names
                strLine = xSR.ReadLine();
                while (xSR.EndOfStream == false) {
                    // CH From, To, remarks
                    strLine = xSR.ReadLine().Trim();
                    if (strLine != "") {              
                        var xArr = strLine.Split(',');
                        // Only lines whose first two fields parse as numbers are kept, and each is
                        // added with its validity flag set to true.
                        if (double.TryParse(xArr[0].ToString(), out x1) && double.TryParse(xArr[1].ToString(), out x2)) {
                            x3 = xArr[2].ToString();
                            mLst.Add(new KXRepDeduction(x1, x2, true, x3));
                        }
                    }
                }
                xSR.Close();
                xFSRead.Close();

                // Saves the imported list to XML so that it replaces the previous saved state.
                Serialize();
            }
            catch {

            }
        }
        /// <summary>
        /// Rebuilds the list from grid rows; rows whose CH cells do not both parse, such as the
        /// blank padding rows, are skipped.
        /// </summary>
        internal static void xSave(DataGridView DGVDeduction) {
            try {
                double D;
                double E;
                string xRemarks = "";

                mLst.Clear();

                for (int i = 0; i < DGVDeduction.Rows.Count; i++) {
                    var R = DGVDeduction.Rows[i];
                    if (Double.TryParse(Convert.ToString(R.Cells[1].Value), out D) && Double.TryParse(Convert.ToString(R.Cells[2].Value), out E)) {
                        // Keeps from at or below to: a row typed as 120 to 80 is stored as 80 to
                        // 120.
                        if (D > E) { (D, E) = (E, D); } // swap
                        // An empty Remarks cell is stored as "-".
                        xRemarks = "-";
                        if (R.Cells[3].Value != null) {
                            xRemarks = R.Cells[3].Value.ToString();
                        }
                        // An untouched checkbox cell holds null, which Convert.ToBoolean turns
                        // into false.
                        bool xIsValid = Convert.ToBoolean(R.Cells[0].Value);
                        Add(D, E, xIsValid, xRemarks);
                    }
                }

                Serialize();
                // Repopulates the grid so it shows the saved entries in list order, followed by
                // the padding rows.
                PopDGV(DGVDeduction);
            } catch (System.Exception) {
            }
        }
        internal static void xDelete(DataGridView DGVDeduction) {
            try {
                DataGridViewRow R;
                R = DGVDeduction.CurrentRow;

                double D;
                double E;
                // Any selected cell outside the checkbox column marks its row. The row's parsed CH
                // pair then removes all list entries with that pair, so several selected cells in
                // one row simply repeat a removal that finds nothing.
                foreach (DataGridViewCell C in DGVDeduction.SelectedCells) {
                    if (C.ColumnIndex != 0) {
                        int i;
                        i = C.RowIndex;
                        if (Double.TryParse(Convert.ToString(DGVDeduction.Rows[i].Cells[1].Value), out D) && Double.TryParse(Convert.ToString(DGVDeduction.Rows[i].Cells[2].Value), out E)) {
                            DelByCH(D, E);
                        }
                    }
                }
                Serialize();
                PopDGV(DGVDeduction);
            } catch (System.Exception) {

            }
        }

        /// <summary>
        /// Appends the given entries, after first clearing the list when xClr is true, and then
        /// rewrites the XML file.
        /// </summary>
        public static void AddRange(List<KXRepDeduction> xEntity, bool xClr=false) {
		   try {
			  if (xClr) {mLst.Clear();}
			  mLst.AddRange(xEntity);
			  Serialize();
		   } catch (System.Exception ) {
		   }
		}
        #endregion
    }
}
