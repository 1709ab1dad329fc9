/*
 * Holds one text style as public fields, marked serializable so the runtime's serializers can
 * write and read it whole.
 */
using System;

namespace DrareRel
{
    /// <summary>
    /// A text style of the drawing set-up: size, orientation, offsets, number format, alignment,
    /// colour, layer and the text put around the value.
    /// </summary>
    [Serializable()]
    public class gFont
    {

        #region Class Local Variables

        /// <summary>
        /// Every field is public and can be changed at any time; nothing keeps them consistent with
        /// each other.
        /// </summary>
        public string xNo;
        public string xName;
        public double Size;
        public double Oritentation;
        public double dX;
        public double dY;
        public string Precision;
        public string HorAln;
        public string VerAln;
        public int Color;
        public string Layer;
        public string Prefix;
        public string Suffix;
        public string Seprator;

        #endregion

        #region Class Constructor

        /// <summary>
        /// Leaves every string null and every number zero.
        /// </summary>
        public gFont()
        {
        }

        /// <summary>
        /// Copies each argument into its field unchanged, with no check; Precision, the alignments
        /// and the separator stay as text.
        /// </summary>
        public gFont(string xno, string xname, double size, double oritentation, double dx, double dy, string precision, string horaln, string veraln, int color, string layer, string prefix, string suffix, string seprator)
        {
            this.xNo = xno;
            this.xName = xname;
            this.Size = size;
            this.Oritentation = oritentation;
            this.dX = dx;
            this.dY = dy;
            this.Precision = precision;
            this.HorAln = horaln;
            this.VerAln = veraln;
            this.Color = color;
            this.Layer = layer;
            this.Prefix = prefix;
            this.Suffix = suffix;
            this.Seprator = seprator;
        }

        #endregion
    }
}
