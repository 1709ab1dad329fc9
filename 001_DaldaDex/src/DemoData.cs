/*
 * Builds a fixed sample set of KXPoint values from literal numbers, with no input, no outside
 * state and nothing read at run time. The points form a regular grid. The first argument runs from
 * 0 to 100 in steps of 10. For each of those, the second runs from -18 to 18 in steps of 3, giving
 * 11 rows of 13 points, 143 in all. The third argument varies per point and stays between 608.422
 * and 611.445. Entries are listed row by row, so the list is ordered by the first argument and
 * then by the second.
 */
using System.Collections.Generic;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// The class has no fields, so nothing carries over from one call to the next and the order of
    /// calls does not matter.
    /// </summary>
    public static class DemoData
    {
        /// <summary>
        /// Each call builds and returns a new list with new point instances. A caller may add,
        /// remove or reorder entries without changing what later calls return. As written, index i
        /// holds row i / 13 and column i % 13, with first argument 10 × row and second argument -18
        /// + 3 × column. For example, index 30 gives row 2 and column 4, so the point is (20, -6,
        /// 610.169). Sorting or filtering the returned list breaks this index mapping, so code that
        /// needs it should use a fresh call.
        /// </summary>
        public static List<KXPoint> GetDemoOGL()
        {
            // Within each row the third value is highest near a second argument of 0 and lower
            // toward -18 and 18. Row 0 goes from 608.422 at -18 up to 610.029 at 0 and back down
            // to 608.573 at 18. Down the column where the second argument is 0, the third value
            // rises with every row, from 610.029 at 0 to 611.445 at 100. Both extremes of the
            // whole set sit in the first and last rows. Keeping the blank line between blocks of
            // 13 entries makes each row easy to check when values are edited.
            return new List<KXPoint>
            {
                new KXPoint(0, -18, 608.422),
                new KXPoint(0, -15, 608.480),
                new KXPoint(0, -12, 608.827),
                new KXPoint(0, -9, 609.636),
                new KXPoint(0, -6, 609.906),
                new KXPoint(0, -3, 609.968),
                new KXPoint(0, 0, 610.029),
                new KXPoint(0, 3, 609.968),
                new KXPoint(0, 6, 609.853),
                new KXPoint(0, 9, 609.645),
                new KXPoint(0, 12, 609.267),
                new KXPoint(0, 15, 608.747),
                new KXPoint(0, 18, 608.573),

                new KXPoint(10, -18, 608.511),
                new KXPoint(10, -15, 608.800),
                new KXPoint(10, -12, 609.359),
                new KXPoint(10, -9, 609.954),
                new KXPoint(10, -6, 610.031),
                new KXPoint(10, -3, 610.112),
                new KXPoint(10, 0, 610.091),
                new KXPoint(10, 3, 610.001),
                new KXPoint(10, 6, 609.780),
                new KXPoint(10, 9, 609.167),
                new KXPoint(10, 12, 608.898),
                new KXPoint(10, 15, 608.801),
                new KXPoint(10, 18, 608.744),

                new KXPoint(20, -18, 608.892),
                new KXPoint(20, -15, 608.969),
                new KXPoint(20, -12, 609.431),
                new KXPoint(20, -9, 610.092),
                new KXPoint(20, -6, 610.169),
                new KXPoint(20, -3, 610.208),
                new KXPoint(20, 0, 610.149),
                new KXPoint(20, 3, 610.041),
                new KXPoint(20, 6, 609.856),
                new KXPoint(20, 9, 609.741),
                new KXPoint(20, 12, 609.200),
                new KXPoint(20, 15, 608.930),
                new KXPoint(20, 18, 608.892),

                new KXPoint(30, -18, 609.254),
                new KXPoint(30, -15, 609.121),
                new KXPoint(30, -12, 609.545),
                new KXPoint(30, -9, 610.179),
                new KXPoint(30, -6, 610.314),
                new KXPoint(30, -3, 610.372),
                new KXPoint(30, 0, 610.203),
                new KXPoint(30, 3, 610.198),
                new KXPoint(30, 6, 609.929),
                new KXPoint(30, 9, 609.852),
                new KXPoint(30, 12, 609.102),
                new KXPoint(30, 15, 608.910),
                new KXPoint(30, 18, 608.871),

                new KXPoint(40, -18, 609.068),
                new KXPoint(40, -15, 609.165),
                new KXPoint(40, -12, 609.762),
                new KXPoint(40, -9, 610.322),
                new KXPoint(40, -6, 610.380),
                new KXPoint(40, -3, 610.501),
                new KXPoint(40, 0, 610.326),
                new KXPoint(40, 3, 610.289),
                new KXPoint(40, 6, 610.130),
                new KXPoint(40, 9, 609.666),
                new KXPoint(40, 12, 609.223),
                new KXPoint(40, 15, 609.049),
                new KXPoint(40, 18, 608.991),

                new KXPoint(50, -18, 609.219),
                new KXPoint(50, -15, 609.084),
                new KXPoint(50, -12, 609.604),
                new KXPoint(50, -9, 610.450),
                new KXPoint(50, -6, 610.528),
                new KXPoint(50, -3, 610.624),
                new KXPoint(50, 0, 610.520),
                new KXPoint(50, 3, 610.349),
                new KXPoint(50, 6, 610.123),
                new KXPoint(50, 9, 610.084),
                new KXPoint(50, 12, 609.488),
                new KXPoint(50, 15, 609.238),
                new KXPoint(50, 18, 609.122),

                new KXPoint(60, -18, 609.174),
                new KXPoint(60, -15, 609.386),
                new KXPoint(60, -12, 610.327),
                new KXPoint(60, -9, 610.596),
                new KXPoint(60, -6, 610.660),
                new KXPoint(60, -3, 610.737),
                new KXPoint(60, 0, 610.701),
                new KXPoint(60, 3, 610.650),
                new KXPoint(60, 6, 610.429),
                new KXPoint(60, 9, 610.294),
                new KXPoint(60, 12, 609.579),
                new KXPoint(60, 15, 609.424),
                new KXPoint(60, 18, 609.232),

                new KXPoint(70, -18, 609.610),
                new KXPoint(70, -15, 609.725),
                new KXPoint(70, -12, 609.918),
                new KXPoint(70, -9, 610.695),
                new KXPoint(70, -6, 610.792),
                new KXPoint(70, -3, 610.849),
                new KXPoint(70, 0, 610.920),
                new KXPoint(70, 3, 610.792),
                new KXPoint(70, 6, 610.572),
                new KXPoint(70, 9, 610.433),
                new KXPoint(70, 12, 610.156),
                new KXPoint(70, 15, 609.571),
                new KXPoint(70, 18, 609.398),

                new KXPoint(80, -18, 609.552),
                new KXPoint(80, -15, 609.571),
                new KXPoint(80, -12, 610.033),
                new KXPoint(80, -9, 610.807),
                new KXPoint(80, -6, 610.884),
                new KXPoint(80, -3, 610.942),
                new KXPoint(80, 0, 611.148),
                new KXPoint(80, 3, 611.076),
                new KXPoint(80, 6, 610.879),
                new KXPoint(80, 9, 610.730),
                new KXPoint(80, 12, 610.518),
                new KXPoint(80, 15, 609.706),
                new KXPoint(80, 18, 609.629),

                new KXPoint(90, -18, 609.708),
                new KXPoint(90, -15, 609.785),
                new KXPoint(90, -12, 610.093),
                new KXPoint(90, -9, 610.990),
                new KXPoint(90, -6, 611.028),
                new KXPoint(90, -3, 611.105),
                new KXPoint(90, 0, 611.333),
                new KXPoint(90, 3, 611.218),
                new KXPoint(90, 6, 610.998),
                new KXPoint(90, 9, 610.585),
                new KXPoint(90, 12, 610.016),
                new KXPoint(90, 15, 609.862),
                new KXPoint(90, 18, 609.650),

                new KXPoint(100, -18, 609.705),
                new KXPoint(100, -15, 609.782),
                new KXPoint(100, -12, 610.283),
                new KXPoint(100, -9, 611.115),
                new KXPoint(100, -6, 611.192),
                new KXPoint(100, -3, 611.211),
                new KXPoint(100, 0, 611.445),
                new KXPoint(100, 3, 611.351),
                new KXPoint(100, 6, 611.027),
                new KXPoint(100, 9, 610.825),
                new KXPoint(100, 12, 610.244),
                new KXPoint(100, 15, 610.032),
                new KXPoint(100, 18, 609.878)
            };
        }
    }
}
