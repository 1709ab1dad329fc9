/*
 * Holds one report row: a level with its cut and fill values, stored exactly as passed.
 */
using System;

namespace DrareRel
{	
    [Serializable()]
    public class LDTMultiRLReport
    {
        public double RL = 0;
        public double Cut = 0;
        public double Fill = 0;

        public LDTMultiRLReport(double _RL, double _Cut, double _Fill)
        {
            this.RL = _RL;
            this.Cut = _Cut;
            this.Fill = _Fill;
        }
    }
}
