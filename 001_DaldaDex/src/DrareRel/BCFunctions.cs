using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdObjects;

namespace DrareRel
{
    /// <summary>
    /// Shared helpers of the program: project names and folders, file names inside the project,
    /// list fillers for the drawing set-up, the owner-drawn tree nodes, the ordering of section
    /// drawings by chainage, and the machine registration on the licence server.
    /// </summary>
    public static class BCFunctions
    {
        /// <summary>
        /// Folders that the program keeps beside the projects under the drive folder; they are
        /// not projects.
        /// </summary>
        static readonly string[] mNonProjectFolders = { "blocks", "recyclebin", "mybook", "mybooks", "common", "masters", "books", "demofiles" };

        #region Nested

        /// <summary>
        /// Fills lists of the drawing set-up forms.
        /// </summary>
        public static class Pop
        {
            /// <summary>
            /// The corner words the drawing code tests when it places a block on its border.
            /// </summary>
            public static void BlockLocation(ComboBox Cmb)
            {
                Cmb.Items.Clear();
                Cmb.Items.AddRange(new object[] { "LeftBottom", "LeftTop", "RightBottom", "RightTop", "CentreBottom", "CentreTop" });
            }

            /// <summary>
            /// The line types of the document.
            /// </summary>
            public static void LineTypes(vdDocument xDoc, ComboBox Cmb)
            {
                try
                {
                    Cmb.Items.Clear();
                    foreach (var xLT in xDoc.LineTypes) { Cmb.Items.Add(xLT.Name); }
                }
                catch (Exception) { }
            }

            /// <summary>
            /// The line weight names, which the drawing code parses back into VdConstLineWeight.
            /// </summary>
            public static void LineWeights(ComboBox Cmb)
            {
                Cmb.Items.Clear();
                Cmb.Items.AddRange(Enum.GetNames(typeof(VdConstLineWeight)));
            }

            /// <summary>
            /// The hatch pattern names of the document.
            /// </summary>
            public static void Hatchlst(vdDocument xDoc, ListBox Lst)
            {
                try
                {
                    Lst.Items.Clear();
                    foreach (var xHP in xDoc.HatchPatterns) { Lst.Items.Add(xHP.Name); }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Full names of the files of the current project.
        /// </summary>
        public static class GetFileName
        {
            private static string xProj()
            {
                return CQBVar.Path.Drive + CQBVar.PrjName + "\\";
            }

            /// <summary>
            /// A file below the project folder with the settings extension, e.g. "CS\CS-10"
            /// gives ...\Project1\CS\CS-10.XML.
            /// </summary>
            public static string MiscExt(string xName)
            {
                return xProj() + xName + CQBVar.Misc.FileExt;
            }

            /// <summary>
            /// A CSV file in the project folder.
            /// </summary>
            public static string CSV(string xName)
            {
                return xProj() + xName + ".CSV";
            }

            /// <summary>
            /// A data list that the managers save in the Settings folder (see
            /// KXFunctions.XMLSerializeList), e.g. "TypeAssign" gives ...\Settings\TypeAssign.xml.
            /// </summary>
            public static string Data(string xName)
            {
                return CQBVar.Path.Settings + xName + ".xml";
            }

            /// <summary>
            /// A settings file in the Settings folder with the settings extension.
            /// </summary>
            public static string Setting(string xName)
            {
                return CQBVar.Path.Settings + xName + CQBVar.Misc.FileExt;
            }
        }

        /// <summary>
        /// Named by the files that import it; it holds nothing that they call.
        /// </summary>
        public static class Run
        {
        }

        #endregion

        #region Project

        /// <summary>
        /// Makes xPrjName the current project and creates its folder under the drive folder.
        /// </summary>
        public static void SetProjectName(string xPrjName)
        {
            CQBVar.PrjName = xPrjName;
            CQBVar.Path.xProj = CQBVar.Path.Drive + xPrjName;
            if (CQBVar.Path.Drive != "") { System.IO.Directory.CreateDirectory(CQBVar.Path.xProj); }
        }

        /// <summary>
        /// True when a folder under the drive folder (name in lower case) is a project.
        /// </summary>
        public static bool xChkFolderName(string xFolderName)
        {
            if (string.IsNullOrEmpty(xFolderName) || xFolderName.StartsWith(".")) { return false; }
            return !mNonProjectFolders.Contains(xFolderName);
        }

        /// <summary>
        /// The section drawing of a chainage, as the drawing code saves it: padded to seven
        /// digits, the dot of the chainage an underscore, e.g. 10.5 gives DWGCS\CS-0000010_5.dxf.
        /// </summary>
        public static string GetDwgName(double xCH)
        {
            return CQBVar.Path.Drive + CQBVar.PrjName + @"\DWGCS\" + "CS-" + string.Format("{0:0000000.###}", xCH).Replace('.', '_') + ".dxf";
        }

        #endregion

        #region Drawing lists

        /// <summary>
        /// Orders drawing (or PDF) file names by the chainage in their name: the number after the
        /// last '-' with '_' read as the decimal point, so CS-9.dxf comes before CS-10_5.dxf.
        /// Names without a chainage follow in name order.
        /// </summary>
        public static List<string> CreateCSDwgList(List<string> xNames)
        {
            try
            {
                return xNames.OrderBy(p => xGetCH(p) == null ? 1 : 0).ThenBy(p => xGetCH(p) ?? 0).ThenBy(p => p, StringComparer.OrdinalIgnoreCase).ToList();
            }
            catch (Exception) { return xNames; }
        }

        private static double? xGetCH(string xName)
        {
            string xN = System.IO.Path.GetFileNameWithoutExtension(xName);
            int i = xN.LastIndexOf('-');
            double xCH;
            if (double.TryParse(xN.Substring(i + 1).Replace('_', '.'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out xCH)) { return xCH; }
            return null;
        }

        public static void ReOrderCSDwgList(ListBox Lst)
        {
            try
            {
                List<string> xNames = CreateCSDwgList(Lst.Items.Cast<object>().Select(p => p.ToString()).ToList());
                Lst.Items.Clear();
                Lst.Items.AddRange(xNames.ToArray());
            }
            catch (Exception) { }
        }

        public static void ReOrderCSDwgList(TreeView TV)
        {
            try
            {
                List<string> xNames = CreateCSDwgList(TV.Nodes.Cast<TreeNode>().Select(p => p.Text).ToList());
                TV.Nodes.Clear();
                foreach (string xName in xNames) { TV.Nodes.Add(xName); }
            }
            catch (Exception) { }
        }

        #endregion

        #region Trees

        /// <summary>
        /// Draws a node of an owner-drawn tree: the selected node keeps its highlight when the
        /// tree loses focus, the others draw as usual.
        /// </summary>
        public static void TVDrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                if (e.Node == null || e.Bounds.IsEmpty) { return; }
                if ((e.State & TreeNodeStates.Selected) == 0) { e.DrawDefault = true; return; }
                Font xFont = e.Node.NodeFont ?? ((TreeView)sender).Font;
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, xFont, e.Bounds, SystemColors.HighlightText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            catch (Exception) { e.DrawDefault = true; }
        }

        #endregion

        #region Registration

        /// <summary>
        /// Registers the machine id xMCID with the registration number on the licence server
        /// (stored procedure CPC.xMCRegister; the connection must be open). True only when the
        /// server accepts it; its answer is put in txtReport and lbl. Any failure returns false.
        /// </summary>
        public static bool MCRegister(SqlConnection xCn, string xMCID, string xRegNo, TextBox txtReport, Label lbl)
        {
            try
            {
                if (string.IsNullOrEmpty(xMCID) || string.IsNullOrEmpty(xRegNo)) { return false; }
                SqlCommand cmd = new SqlCommand("CPC.xMCRegister", xCn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@xMCID", xMCID));
                cmd.Parameters.Add(new SqlParameter("@xRegNo", xRegNo));
                SqlParameter p1 = new SqlParameter("@xValDate", SqlDbType.NVarChar, 50) { Direction = ParameterDirection.Output };
                SqlParameter p2 = new SqlParameter("@xMsg", SqlDbType.NVarChar, 500) { Direction = ParameterDirection.Output };
                cmd.Parameters.Add(p1);
                cmd.Parameters.Add(p2);
                cmd.ExecuteNonQuery();
                // A "0" or missing validity date means the server refused the registration.
                string xValDate = Convert.ToString(p1.Value);
                string xMsg = Convert.ToString(p2.Value);
                txtReport.Text = xMsg;
                if (xValDate == "" || xValDate == "0") { lbl.Text = "Not Registered"; return false; }
                lbl.Text = "Registered, Valid UpTo : " + xValDate;
                if (txtReport.Text == "") { txtReport.Text = lbl.Text; }
                return true;
            }
            catch (Exception ex)
            {
                txtReport.Text = ex.Message;
                return false;
            }
        }

        #endregion
    }
}
