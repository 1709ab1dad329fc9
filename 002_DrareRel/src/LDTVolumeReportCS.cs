/*
 * Holds one cross-section volume report row: a chainage, cut and fill areas, their averages, a
 * length, cut and fill volumes, and TotalCut and TotalFill.
 */
using System;

namespace DrareRel
{	
    [Serializable()]
    public class LDTVolumeReportCS
    {
        #region Class Local Varaibles

        public double CH = 0.0;
        public double CutArea = 0.0;
        public double FillArea = 0.0;
        public double AvgCutArea = 0.0;
        public double AvgFillArea = 0.0;
        public double Length = 0.0;
        public double CutVolume = 0.0;
        public double FillVolume = 0.0;
        public double TotalCut = 0.0;
        public double TotalFill = 0.0;

        #endregion

        #region constructor
        /// <summary>
        /// Nothing is computed here. The averages, volumes and totals must already be worked out by
        /// the caller, and they are stored exactly as passed, in this argument order.
        /// </summary>
        public LDTVolumeReportCS(double ch, double cutarea, double fillarea, double avgcutarea, double avgfillarea, double length, double cutvol, double fillvol, double totcut, double totfill)
        {
            this.CH = ch;
            this.CutArea = cutarea;
            this.FillArea = fillarea;
            this.AvgCutArea = avgcutarea;
            this.AvgFillArea = avgfillarea;
            this.Length = length;
            this.CutVolume = cutvol;
            this.FillVolume = fillvol;
            this.TotalCut = totcut;
            this.TotalFill = totfill;

        }
        #endregion
    }
}
