// Stand-in: the core of the CAD component is not in the commit; the linear and angular unit
// settings values are written with.
using System;
using System.Globalization;

namespace MiviTro.Geometry
{
    public partial class LUnits
    {
        /// <summary>Reads a length written in these units (plain decimal here).</summary>
        public double LengthFromString(string value) { return double.Parse(value, CultureInfo.InvariantCulture); }
        public int Precision = 4;
        public string FormatLength(double value) { return value.ToString("F" + Precision, CultureInfo.InvariantCulture); }
    }
    public partial class AUnits
    {
        public int Precision = 2;
        /// <summary>The angle (radians) as degrees.</summary>
        public string FormatAngle(double radians) { return Globals.RadiansToDegrees(radians).ToString("F" + Precision, CultureInfo.InvariantCulture); }
    }
}
