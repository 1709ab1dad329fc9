using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// Master template of a rural road with a single pavement layer ("Pavement", full width), with
    /// the same switches as KXMTPMGSY.
    /// </summary>
    public static class KXMTPMGSYSingle
    {
        static readonly List<string> mLayers = new List<string> { "Pavement" };

        public static void RefreshGrid(DataGridView DGV, int xOutSwitch, int xFRLSwitch, int xDrainILSwitch)
        {
            try
            {
                KXMTRoadNoMed.xGrid(DGV, KXMTPMGSY.xSwitchRows(KXMTRoadNoMed.xRoadRows(false, mLayers), xOutSwitch, xFRLSwitch, xDrainILSwitch));
            }
            catch (Exception) { }
        }

        public static void Save(DataGridView DGV, int xOutSwitch, int xFRLSwitch, int xDrainILSwitch)
        {
            try
            {
                if (DGV.Rows.Count == 0) { RefreshGrid(DGV, xOutSwitch, xFRLSwitch, xDrainILSwitch); }
                KXMTPMGSY.xSave(DGV, new List<string>(), mLayers, xOutSwitch, xFRLSwitch, xDrainILSwitch);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
    }
}
