/*
 * Fills a DevExpress worksheet with a cross-section area table built from a list of area-detail
 * records, one sheet per call. Both methods clear the sheet, write a gray bold header row, then
 * walk the records in order and turn sentinel values into text: -99999 prints as "-", -9999 starts
 * a repeated header row, and AvgH values -1, +1 and -999 become area labels. They share the static
 * row cursor mRowNo and build the level column titles from xHeaders through a running index that a
 * NET AREA record resets. Any exception stops the fill and is discarded, leaving the rows already
 * written.
 */
using System;
using System.Collections.Generic;

namespace DaldaDex;

public partial class gReportGen
{
    /// <summary>
    /// Lays out a 13-column table in which each record takes one row, with left and right offsets,
    /// levels and heights in paired columns.
    /// </summary>
    private static void Fill3ColAreaSD(string xV1, List<DrareRel.gRepAreaDetails> xTotalAreaSD, DevExpress.Spreadsheet.Worksheet WS, List<string> xHeaders, DevExpress.Spreadsheet.StyleCollection xStyles)
    {
        // The clear runs outside the try, so a failure here reaches the caller, while failures
        // during filling do not.
        DevExpress.Spreadsheet.RangeExtensions.Clear(WS.GetUsedRange());

        try
        {
            // mRowNo is the class-wide cursor for the current sheet row; resetting it to 0 makes
            // the header land in the top row.
            mRowNo = 0;

            // The index starts at -1 and each section header advances it once per level pair, so
            // the first header reads xHeaders[0] and xHeaders[1].
            int vTCount = -1;

            WS.Columns[0].Width = 200;
            WS.Columns[1].Width = 200;
            WS.Columns[2].Width = 200;
            WS.Columns[3].Width = 200;
            WS.Columns[4].Width = 200;
            WS.Columns[5].Width = 300;
            WS.Columns[6].Width = 300;
            WS.Columns[8].Width = 300;
            WS.Columns[9].Width = 300;
            WS.Columns[7].Width = 300;
            WS.Columns[10].Width = 300;
            WS.Columns[11].Width = 300;
            WS.Columns[12].Width = 300;

           

            var Row = WS.Rows[mRowNo];
            Row.Style = xStyles["BOLDGRAY"];
            WS.FreezeRows(0);
            Row[0].Value = "CH";
            Row[1].Value = "OS - L";
            Row[2].Value = "OS - R";

            vTCount += 1;

            Row[3].Value = "RL - L" + xHeaders[vTCount];
            Row[4].Value = "RL - R" + xHeaders[vTCount];

            vTCount += 1;

            Row[5].Value = "RL - L" + xHeaders[vTCount];
            Row[6].Value = "RL - R" + xHeaders[vTCount];

           

            Row[8].Value = "H - L";
            Row[9].Value = "H - R";
            Row[7].Value = "Width";
            Row[10].Value = "AvgH";
            Row[11].Value = "Cut Area";
            Row[12].Value = "Fill Area";

            
            for (int cnt = 0; cnt <= xTotalAreaSD.Count - 1; cnt++)
            {
                mRowNo += 1;
                Row = WS.Rows[mRowNo];

                // A -9999 CH marks a header record. It moves the cursor a second time, leaving a
                // blank row, and the new row becomes the header. The rest of the record's -9999
                // fields then fill in that row's titles.
                if (xTotalAreaSD[cnt].CH == -99999)
                   Row[0].Value = "-";
                else if (xTotalAreaSD[cnt].CH == -9999)
                {
                    mRowNo += 1;
                    Row = WS.Rows[mRowNo];
                    Row.Style = xStyles["BOLDGRAY"];
                    Row[0].Value = "CH";
                }
                else
                    Row[0].Value = Math.Round(xTotalAreaSD[cnt].CH, 3);

                // Each later column writes into whatever Row is current, so for a header record
                // these checks complete the new header row rather than the blank row.
                if (xTotalAreaSD[cnt].OS1 == -99999)
                    Row[1].Value = "-";
                else if (xTotalAreaSD[cnt].OS1 == -9999)
                    Row[1].Value = "OS - L";
                else
                    Row[1].Value = Math.Round(xTotalAreaSD[cnt].OS1, 3);

                if (xTotalAreaSD[cnt].OS2 == -99999)
                    Row[2].Value = "-";
                else if (xTotalAreaSD[cnt].OS2 == -9999)
                    Row[2].Value = "OS - R";
                else
                    Row[2].Value = Math.Round(xTotalAreaSD[cnt].OS2, 3);

                if (xTotalAreaSD[cnt].RL11 == -99999)
                    Row[3].Value = "-";
                else if (xTotalAreaSD[cnt].RL11 == -9999)
                {
                    // The left level title advances the header index. The right title in column 4
                    // then reuses the same value, so each xHeaders entry names one left/right
                    // pair.
                    vTCount += 1;

                    Row[3].Value = "RL - L" + xHeaders[vTCount];
                }
                else
                    Row[3].Value = Math.Round(xTotalAreaSD[cnt].RL11, 3);

                if (xTotalAreaSD[cnt].RL12 == -99999)
                    Row[4].Value = "-";
                else if (xTotalAreaSD[cnt].RL12 == -9999)
                    Row[4].Value = "RL - R" + xHeaders[vTCount];
                else
                    Row[4].Value = Math.Round(xTotalAreaSD[cnt].RL12, 3);

                // With headers ["A","B"], the second pair of the first section reads "RL - LB"/"RL
                // - RB". A further section without a NET AREA reset would read index 2 and throw
                // if xHeaders is that short.
                if (xTotalAreaSD[cnt].RL21 == -99999)
                    Row[5].Value = "-";
                else if (xTotalAreaSD[cnt].RL21 == -9999)
                {
                    vTCount += 1;

                    Row[5].Value = "RL - L" + xHeaders[vTCount];
                }
                else
                    Row[5].Value = Math.Round(xTotalAreaSD[cnt].RL21, 3);

                if (xTotalAreaSD[cnt].RL22 == -99999)
                    Row[6].Value = "-";
                else if (xTotalAreaSD[cnt].RL22 == -9999)
                    Row[6].Value = "RL - R" + xHeaders[vTCount];
                else
                    Row[6].Value = Math.Round(xTotalAreaSD[cnt].RL22, 3);

                

                if (xTotalAreaSD[cnt].Width == -99999)
                    Row[7].Value = "-";
                else if (xTotalAreaSD[cnt].Width == -9999)
                    Row[7].Value = "Width";
                else
                    Row[7].Value = Math.Round(xTotalAreaSD[cnt].Width, 3);

                if (xTotalAreaSD[cnt].H1 == -99999)
                    Row[8].Value = "-";
                else if (xTotalAreaSD[cnt].H1 == -9999)
                    Row[8].Value = "H - L";
                else
                    Row[8].Value = Math.Round(xTotalAreaSD[cnt].H1, 3);

                if (xTotalAreaSD[cnt].H2 == -99999)
                    Row[9].Value = "-";
                else if (xTotalAreaSD[cnt].H2 == -9999)
                    Row[9].Value = "H - R";
                else
                    Row[9].Value = Math.Round(xTotalAreaSD[cnt].H2, 3);

                // Exact values -1, +1, -999 and -9999 in AvgH are labels rather than heights;
                // anything else is rounded to three decimals.
                if (xTotalAreaSD[cnt].AvgH == -1)
                    Row[10].Value = "SUB.AREA";
                else if (xTotalAreaSD[cnt].AvgH == +1)
                    Row[10].Value = "ADD AREA";
                else if (xTotalAreaSD[cnt].AvgH == -999)
                {
                    Row[10].Value = "NET AREA";
                    // Resetting to -1 makes the next section header start again from xHeaders[0].
                    vTCount = -1;
                }
                else if (xTotalAreaSD[cnt].AvgH == -9999)
                    Row[10].Value = "AvgH";
                else
                    Row[10].Value = Math.Round(xTotalAreaSD[cnt].AvgH, 3);

                // Only -9999 is special for the area columns, so a -99999 here is printed as a
                // rounded number.
                if (xTotalAreaSD[cnt].ACut == -9999)
                    Row[11].Value = "CutArea";
                else
                    Row[11].Value = Math.Round(xTotalAreaSD[cnt].ACut, 3);

                if (xTotalAreaSD[cnt].AFill == -9999)
                    Row[12].Value = "FillArea";
                else
                    Row[12].Value = Math.Round(xTotalAreaSD[cnt].AFill, 3);

            }


        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Lays out a 9-column table in which each section's data rows hold one offset, two levels,
    /// width and height. Left-side values appear once per section and right-side values once per
    /// record.
    /// </summary>
    internal static void Fill3ColAreaSDA(string xV1, List<DrareRel.gRepAreaDetails> xTotalAreaSD, DevExpress.Spreadsheet.Worksheet WS, List<string> xHeaders, DevExpress.Spreadsheet.StyleCollection xStyles)
    {
        DevExpress.Spreadsheet.RangeExtensions.Clear(WS.GetUsedRange());


        try
        {
            mRowNo = 0;

            WS.Columns[0].Width = 200;
            WS.Columns[1].Width = 200;
            WS.Columns[2].Width = 300;
            WS.Columns[3].Width = 300;
            WS.Columns[4].Width = 200;
            WS.Columns[5].Width = 200;
            WS.Columns[6].Width = 300;
            WS.Columns[7].Width = 300;
            WS.Columns[8].Width = 300;

            var Row = WS.Rows[mRowNo];
            Row.Style = xStyles["BOLDGRAY"];
            WS.FreezeRows(0);
            // _First is true at the start and after every section header. It makes the first data
            // record of a section also emit a left-side row.
            var _First = true;
            var _TCount = -1;

            Row[0].Value = "CH";
            Row[1].Value = "OS";
            _TCount += 1;
            Row[2].Value = "RL" + xHeaders[_TCount];
            _TCount += 1;
            Row[3].Value = "RL" + xHeaders[_TCount];
            Row[4].Value = "Width";
            Row[5].Value = "H";
            Row[6].Value = "AvgH";
            Row[7].Value = "Cut Area";
            Row[8].Value = "Fill Area";

            for (int ss = 0; ss <= xTotalAreaSD.Count - 1; ss++)
            {
                // A -99999 CH record gets its own row of dashes in columns 0–5; its AvgH and area
                // values still land in columns 6–8 of that row.
                if (xTotalAreaSD[ss].CH == -99999)
                {
                    mRowNo += 1;
                    Row = WS.Rows[mRowNo];


                    Row[0].Value = "-";
                    Row[1].Value = "-";
                    Row[2].Value = "-";
                    Row[3].Value = "-";
                    Row[4].Value = "-";
                    Row[5].Value = "-";
                }
                else if (xTotalAreaSD[ss].CH == -9999)
                {
                    // Two increments leave a blank row before the repeated header. Both level
                    // titles advance _TCount here, and only NET AREA resets it.
                    mRowNo += 1;
                    mRowNo += 1;
                    Row = WS.Rows[mRowNo];
                    Row.Style = xStyles["BOLDGRAY"];

                    Row[0].Value = "CH";
                    Row[1].Value = "OS1";
                    _TCount += 1;
                    Row[2].Value = "RL" + xHeaders[_TCount];
                    _TCount += 1;
                    Row[3].Value = "RL" + xHeaders[_TCount];
                    Row[4].Value = "Width";
                    Row[5].Value = "H";
                    _First = true;
                }
                else
                {
                    // Example: after a header, a record at CH 10 with OS1 -5 and OS2 5 gives a row
                    // "10, -5, RL11, RL21, -, H1", then the row below with OS2, RL12, RL22, Width
                    // and H2. A later record at CH 20 gives only the second kind of row.
                    if (_First)
                    {
                        mRowNo += 1;
                        Row = WS.Rows[mRowNo];
                        Row[0].Value = Math.Round(xTotalAreaSD[ss].CH, 3);
                        Row[1].Value = Math.Round(xTotalAreaSD[ss].OS1, 3);
                        Row[2].Value = Math.Round(xTotalAreaSD[ss].RL11, 3);
                        Row[3].Value = Math.Round(xTotalAreaSD[ss].RL21, 3);
                        Row[4].Value = "-";
                        Row[5].Value = Math.Round(xTotalAreaSD[ss].H1, 3);
                        _First = false;

                    }

                    // Every data record writes its right-side row, which becomes the current Row
                    // for the columns that follow.
                    mRowNo += 1;
                    Row = WS.Rows[mRowNo];

                    Row[0].Value = Math.Round(xTotalAreaSD[ss].CH, 3);
                    Row[1].Value = Math.Round(xTotalAreaSD[ss].OS2, 3);
                    Row[2].Value = Math.Round(xTotalAreaSD[ss].RL12, 3);
                    Row[3].Value = Math.Round(xTotalAreaSD[ss].RL22, 3);
                    Row[4].Value = Math.Round(xTotalAreaSD[ss].Width, 3);
                    Row[5].Value = Math.Round(xTotalAreaSD[ss].H2, 3);
                }



                // These labels and values go onto the last row written. For a record that also
                // emitted a left-side row, that is its right-side row.
                if (xTotalAreaSD[ss].AvgH == -1)
                    Row[6].Value = "SUB.AREA";
                else if (xTotalAreaSD[ss].AvgH == +1)
                    Row[6].Value = "ADD AREA";
                else if (xTotalAreaSD[ss].AvgH == -999)
                {
                    Row[6].Value = "NET AREA";
                    // The next header's titles start again from xHeaders[0] and xHeaders[1].
                    _TCount = -1;
                }
                else if (xTotalAreaSD[ss].AvgH == -9999)
                    Row[6].Value = "AvgH";
                else
                    Row[6].Value = Math.Round(xTotalAreaSD[ss].AvgH, 3);

                // As in the 13-column layout, only -9999 turns an area value into its title text.
                if (xTotalAreaSD[ss].ACut == -9999)
                    Row[7].Value = "CutArea";
                else
                    Row[7].Value = Math.Round(xTotalAreaSD[ss].ACut, 3);

                if (xTotalAreaSD[ss].AFill == -9999)
                    Row[8].Value = "FillArea";
                else
                    Row[8].Value = Math.Round(xTotalAreaSD[ss].AFill, 3);


            }

        }
        catch (Exception)
        {
        }
    }


}
