/*
 * Builds the layer list for a road with a median from the form's text boxes, then passes the work
 * to the KXMTRoadNoMed helpers with the median flag set to true. RefreshGrid and SaveLevelNames
 * build the same list: fixed outer and inner names, then full-width names, then PCC names when
 * that box is checked. Save and SaveParameters first rebuild the grid if it is empty. Only Save
 * reports errors, with a message box; the other methods swallow every exception.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// Master template of a road with median: as KXMTRoadNoMed, with each carriageway starting at
    /// the median edge (MW from the centre line) and a median line from the centre line to it.
    /// The inner fixed-width layers are added to the layer list.
    /// </summary>
    public static class KXMTRoadMed
    {
        /// <summary>
        /// Outer names come before inner ones, and Distinct keeps only the first occurrence: outer
        /// [A,B] plus inner [B,C] gives [A,B,C].
        /// </summary>
        private static System.Collections.Generic.List<string> xFixed(TextBox txtFixedOuter, TextBox txtFixedInner)
        {
            return KXMTRoadNoMed.xNames(txtFixedOuter).Concat(KXMTRoadNoMed.xNames(txtFixedInner)).Distinct().ToList();
        }

        public static void RefreshGrid(DataGridView DGV, CheckBox CHKPCC, CheckBox CHKAutoDetect, CheckBox CHKInnerSh, CheckBox CHKAlignment, TextBox txtFixedOuter, TextBox txtFixedInner, TextBox txtFullWidth, TextBox txtPCC)
        {
            try
            {
                // Full-width names are appended without removing duplicates, so a name that is
                // both fixed and full-width appears twice.
                var xL = xFixed(txtFixedOuter, txtFixedInner).Concat(KXMTRoadNoMed.xNames(txtFullWidth)).ToList();
                // PCC names are added only when the box is checked, and only if they are not
                // already in the list.
                if (CHKPCC.Checked) { xL.AddRange(KXMTRoadNoMed.xNames(txtPCC).Where(p => !xL.Contains(p))); }
                KXMTRoadNoMed.xGrid(DGV, KXMTRoadNoMed.xRoadRows(true, xL));
            }
            catch (Exception) { }
        }

        public static void Save(DataGridView DGV, CheckBox CHKPCC, CheckBox CHKAutoDetect, CheckBox CHKInnerSh, CheckBox CHKAlignment, TextBox txtFixedOuter, TextBox txtFixedInner, TextBox txtFullWidth, TextBox txtPCC)
        {
            try
            {
                // Rebuilding an empty grid first gives the save some rows to read.
                if (DGV.Rows.Count == 0) { RefreshGrid(DGV, CHKPCC, CHKAutoDetect, CHKInnerSh, CHKAlignment, txtFixedOuter, txtFixedInner, txtFullWidth, txtPCC); }
                // PCC names are not passed here, only the checkbox state; fixed and full-width
                // names go as separate lists.
                KXMTRoadNoMed.xSaveRoad(DGV, true, CHKPCC.Checked, xFixed(txtFixedOuter, txtFixedInner), KXMTRoadNoMed.xNames(txtFullWidth));
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        public static void SaveParameters(DataGridView DGV, CheckBox CHKPCC, CheckBox CHKAutoDetect, CheckBox CHKInnerSh, CheckBox CHKAlignment, TextBox txtFixedOuter, TextBox txtFixedInner, TextBox txtFullWidth, TextBox txtPCC)
        {
            try
            {
                if (DGV.Rows.Count == 0) { RefreshGrid(DGV, CHKPCC, CHKAutoDetect, CHKInnerSh, CHKAlignment, txtFixedOuter, txtFixedInner, txtFullWidth, txtPCC); }
                KXMTRoadNoMed.xSaveParams(DGV);
            }
            catch (Exception) { }
        }

        public static void SaveLevelNames(DataGridView DGV, CheckBox CHKPCC, CheckBox CHKAutoDetect, CheckBox CHKInnerSh, CheckBox CHKAlignment, TextBox txtFixedOuter, TextBox txtFixedInner, TextBox txtFullWidth, TextBox txtPCC)
        {
            try
            {
                // This must build the same list as RefreshGrid, so the saved level names match the
                // grid rows.
                var xL = xFixed(txtFixedOuter, txtFixedInner).Concat(KXMTRoadNoMed.xNames(txtFullWidth)).ToList();
                if (CHKPCC.Checked) { xL.AddRange(KXMTRoadNoMed.xNames(txtPCC).Where(p => !xL.Contains(p))); }
                KXMTRoadNoMed.xSaveRoadLevels(true, xL);
            }
            catch (Exception) { }
        }
    }
}
