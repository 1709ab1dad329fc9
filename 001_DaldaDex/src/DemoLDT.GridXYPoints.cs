/*
 * Builds a fixed set of 81 sample points as text, each string holding three comma-separated
 * decimals with a dot as the decimal mark. The first two values of each triple sit within about
 * two units of a regular 9 by 9 lattice whose lines run from 20 to 100 in steps of 10. The third
 * value stays between about 98.19 and 99.74. Nothing is read from outside: each call rebuilds the
 * list from the literals below.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using MiviTro.Geometry;


namespace DaldaDex
{
    public static partial class DemoLDT
    {
        // ======= POINTS =======
        public static List<string> LoadPtsAppGridXY()
        {
            // A new list is made on every call, so a caller can change the returned list without
            // affecting later calls.
            var lines = new List<string>();
            // If anything inside throws, the catch below discards whatever was already added and
            // returns an empty list, so a caller gets either all 81 strings or none.
            try
            {
                // Strings come in groups of nine per lattice column. Within a group the first
                // value stays near one column, about 20 here, while the second visits the rows in
                // the order 80, 70, 100, 90, 60, 30, 20, 50, 40, so the list is not sorted by the
                // second value.
                lines.Add("19.939,80.328,98.771");
                lines.Add("18.802,69.331,99.061");
                lines.Add("21.561,100.741,99.314");
                lines.Add("21.114,91.489,98.488");
                lines.Add("20.240,59.834,99.232");
                lines.Add("19.771,29.064,98.567");
                lines.Add("21.957,20.666,99.345");
                lines.Add("21.041,51.977,99.068");
                lines.Add("18.320,39.722,99.738");
                // The second group starts here with the first value near 30. Each later group of
                // nine moves up by about 10 and keeps the same row order.
                lines.Add("29.733,79.228,99.081");
                lines.Add("29.432,68.111,99.045");
                lines.Add("31.836,100.544,99.326");
                lines.Add("30.572,91.757,98.680");
                lines.Add("28.997,60.372,98.822");
                lines.Add("28.183,28.584,99.095");
                lines.Add("28.073,21.508,98.732");
                lines.Add("30.602,51.425,99.400");
                lines.Add("28.473,38.800,98.977");
                lines.Add("41.345,80.617,99.667");
                lines.Add("38.802,71.737,98.655");
                lines.Add("41.573,98.454,99.108");
                lines.Add("39.246,90.846,98.561");
                lines.Add("38.755,60.106,98.508");
                lines.Add("41.153,31.455,98.190");
                lines.Add("39.055,19.171,98.545");
                lines.Add("38.708,49.383,99.295");
                lines.Add("41.906,41.127,99.303");
                lines.Add("49.490,80.083,99.499");
                lines.Add("51.896,70.321,98.969");
                lines.Add("48.056,100.838,99.129");
                lines.Add("50.558,88.835,98.975");
                lines.Add("50.547,61.872,98.397");
                lines.Add("51.462,28.930,99.133");
                lines.Add("51.405,18.948,99.526");
                lines.Add("49.004,49.623,98.951");
                lines.Add("48.609,39.429,99.008");
                lines.Add("58.918,79.415,98.281");
                lines.Add("61.675,70.355,98.603");
                lines.Add("61.140,101.551,99.575");
                lines.Add("59.723,90.957,99.032");
                lines.Add("61.156,60.254,99.496");
                lines.Add("60.737,29.032,99.176");
                lines.Add("59.132,18.291,99.047");
                lines.Add("61.724,49.530,98.971");
                lines.Add("58.341,38.100,99.157");
                lines.Add("69.461,80.628,98.741");
                lines.Add("71.214,68.584,99.144");
                lines.Add("68.565,99.934,98.973");
                lines.Add("70.112,89.377,99.345");
                lines.Add("70.108,58.188,99.248");
                lines.Add("69.775,30.301,99.441");
                lines.Add("71.044,18.841,99.384");
                lines.Add("71.198,48.264,99.423");
                lines.Add("69.670,38.572,98.885");
                lines.Add("79.575,80.228,99.392");
                lines.Add("81.331,70.072,99.327");
                lines.Add("81.290,99.456,98.632");
                lines.Add("78.747,90.513,98.721");
                lines.Add("78.808,59.425,99.596");
                lines.Add("80.286,28.514,99.556");
                lines.Add("80.057,19.917,99.654");
                lines.Add("80.522,48.859,98.306");
                lines.Add("80.394,39.507,99.391");
                lines.Add("91.609,81.905,99.060");
                lines.Add("88.212,70.711,99.279");
                lines.Add("90.499,101.640,99.575");
                lines.Add("91.920,91.493,99.121");
                lines.Add("89.774,58.124,99.596");
                lines.Add("91.187,28.963,98.612");
                lines.Add("91.281,21.250,99.057");
                lines.Add("88.051,51.637,99.232");
                lines.Add("88.165,39.677,99.193");
                // The ninth and last group has first values near 100, which brings the total to
                // nine groups of nine strings.
                lines.Add("101.627,78.776,98.371");
                lines.Add("100.032,68.520,99.343");
                lines.Add("99.252,99.771,99.147");
                lines.Add("100.414,91.763,99.240");
                lines.Add("100.734,61.618,99.495");
                lines.Add("98.795,30.218,99.349");
                lines.Add("101.897,21.250,98.683");
                lines.Add("100.998,50.293,99.112");
                lines.Add("101.037,39.413,99.674");
            }
            catch { return new List<string>(); }
            // On success the list holds exactly 81 strings in the order they were added above.
            return lines;
        }

    }
}
