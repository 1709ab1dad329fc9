/*
 * Helper routines for DevExpress spreadsheet workbooks: they open a file by its extension, create
 * named cell styles on demand, add, delete or reset worksheets, write a list of strings across a
 * row and turn a zero-based column number into letters. Every method works on the workbook or row
 * the caller passes in and keeps no state of its own, so the methods can be called in any order.
 * Failures are either swallowed or shown in a message box, and only OpenXls and xGetColNameFromNo
 * report success through their return value.
 */
using System;
using System.Collections.Generic;

namespace DaldaDex
{
    public static class DevExp
    {
        /// <summary>
        /// Creates the named style if the workbook lacks it and applies the formatting listed for
        /// that name. An existing style is left exactly as it is, so later edits to it are never
        /// overwritten and a repeat call costs only a lookup. Names not listed, and also NORMAL and
        /// CHTitle, still get a style added with default formatting. Any exception is swallowed,
        /// and the workbook keeps whatever was done before it.
        /// </summary>
        public static void CheckWBStyle(DevExpress.Spreadsheet.IWorkbook xWB, string StyleName)
        {
            try
            {
                if (xWB.Styles[StyleName] == null)
                {
                    DevExpress.Spreadsheet.Style xStyle = xWB.Styles.Add(StyleName);
                    // Names are matched case-sensitively, so "bold" gets a plain style rather than
                    // the BOLD formatting.
                    switch (StyleName)
                    {
                        case "BOLD":
                            xStyle.Font.Bold = true;
                            break;
                        case "BORDER":
                            xStyle.Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Center;
                            xStyle.Borders.SetAllBorders(System.Drawing.Color.Black, DevExpress.Spreadsheet.BorderLineStyle.Medium);
                            break;
                        case "BOLDBORDER":
                            xStyle.Font.Bold = true;
                            xStyle.Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Center;
                            xStyle.Borders.SetAllBorders(System.Drawing.Color.Black, DevExpress.Spreadsheet.BorderLineStyle.Medium);
                            break;
                        case "BOLD90":
                            xStyle.Font.Bold = true;
                            xStyle.Alignment.RotationAngle = 90;
                            break;
                        case "BOLDGRAY":
                            xStyle.Font.Bold = true;
                            xStyle.Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Center;
                            xStyle.Borders.SetAllBorders(System.Drawing.Color.Black, DevExpress.Spreadsheet.BorderLineStyle.Thin);
                            xStyle.Fill.BackgroundColor = System.Drawing.Color.LightGray;
                            break;
                        case "BG_GRAY":
                            xStyle.Fill.BackgroundColor = System.Drawing.Color.LightGray;
                            break;
                        case "RED":
                            xStyle.Font.Color = System.Drawing.Color.Red;
                            break;
                        case "BOLDRED":
                            xStyle.Font.Bold = true;
                            xStyle.Font.Color = System.Drawing.Color.Red;
                            break;
                        case "DARKRED":
                            xStyle.Font.Color = System.Drawing.Color.DarkRed;
                            break;
                        case "BLUE":
                            xStyle.Font.Color = System.Drawing.Color.Blue;
                            break;
                        case "BOLDBLUE":
                            xStyle.Font.Bold = true;
                            xStyle.Font.Color = System.Drawing.Color.Blue;
                            break;
                        case "DARKBLUE":
                            xStyle.Font.Color = System.Drawing.Color.DarkBlue;
                            break;
                        case "YELLOW":
                            xStyle.Font.Color = System.Drawing.Color.Yellow;
                            break;
                        case "GREEN":
                            xStyle.Font.Color = System.Drawing.Color.Green;
                            break;
                        case "LIGHTPINK":
                            xStyle.Font.Color = System.Drawing.Color.LightPink;
                            break;
                        case "NORMAL":
                            break;
                        case "Chainage":
                            xStyle.Alignment.RotationAngle = 90;
                            break;
                        case "ChainageHor":
                            xStyle.Font.Bold = true;
                            xStyle.Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Center;
                            break;
                        case "STChainage":
                            xStyle.Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Center;
                            break;
                        case "xTitle":
                            xStyle.Font.Bold = true;
                            break;
                        case "WFCH":
                            xStyle.Fill.BackgroundColor = System.Drawing.Color.LightBlue;
                            xStyle.Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Center;
                            xStyle.Borders.SetAllBorders(System.Drawing.Color.Black, DevExpress.Spreadsheet.BorderLineStyle.Thin);
                            break;
                        case "WC":
                            xStyle.Fill.BackgroundColor = System.Drawing.Color.LightCyan;
                            xStyle.Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Center;
                            xStyle.Borders.SetAllBorders(System.Drawing.Color.Black, DevExpress.Spreadsheet.BorderLineStyle.Thin);
                            break;
                        case "DPR":
                            // Fills given as RGB values; DPR, DPRReCon and DPRReCon0 differ only
                            // in this colour.
                            xStyle.Fill.BackgroundColor = System.Drawing.Color.FromArgb(200, 255, 0);
                            xStyle.Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Center;
                            xStyle.Borders.SetAllBorders(System.Drawing.Color.Black, DevExpress.Spreadsheet.BorderLineStyle.Thin);
                            break;
                        case "DPRReCon":
                            xStyle.Fill.BackgroundColor = System.Drawing.Color.FromArgb(200, 255, 200);
                            xStyle.Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Center;
                            xStyle.Borders.SetAllBorders(System.Drawing.Color.Black, DevExpress.Spreadsheet.BorderLineStyle.Thin);
                            break;
                        case "DPRReCon0":
                            xStyle.Fill.BackgroundColor = System.Drawing.Color.FromArgb(255, 200, 200);
                            xStyle.Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Center;
                            xStyle.Borders.SetAllBorders(System.Drawing.Color.Black, DevExpress.Spreadsheet.BorderLineStyle.Thin);
                            break;
                        case "DesQty":
                            // DesQty and Structure store the same green fill, but Structure also
                            // sets pattern type None and no border.
                            xStyle.Fill.BackgroundColor = System.Drawing.Color.FromArgb(0, 255, 0);
                            xStyle.Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Center;
                            xStyle.Borders.SetAllBorders(System.Drawing.Color.Black, DevExpress.Spreadsheet.BorderLineStyle.Thin);
                            break;
                        case "InValid":
                            xStyle.Fill.BackgroundColor = System.Drawing.Color.Pink;
                            xStyle.Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Center;
                            xStyle.Borders.SetAllBorders(System.Drawing.Color.Black, DevExpress.Spreadsheet.BorderLineStyle.Thin);
                            break;
                        case "CHTitle":
                            break;
                        case "Blank":
                            xStyle.Fill.BackgroundColor = System.Drawing.Color.White;
                            // The pattern type is set after the background colour, so the style
                            // ends with pattern None whatever colour is stored.
                            xStyle.Fill.PatternType = DevExpress.Spreadsheet.PatternType.None;
                            xStyle.Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Center;
                            break;
                        case "Structure":
                            xStyle.Fill.BackgroundColor = System.Drawing.Color.FromArgb(0, 255, 0);
                            xStyle.Fill.PatternType = DevExpress.Spreadsheet.PatternType.None;
                            xStyle.Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Center;
                            break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Ensures Style1 and then Style2; the single-name overload swallows its own errors, so a
        /// failure on Style1 does not stop Style2 from being tried.
        /// </summary>
        public static void CheckWBStyle(DevExpress.Spreadsheet.IWorkbook xWB, string Style1, string Style2)
        {
            try
            {
                CheckWBStyle(xWB, Style1);
                CheckWBStyle(xWB, Style2);
            }
            catch { }
        }

        /// <summary>
        /// Ensures each listed style in list order. A duplicate costs only a lookup because the
        /// second call finds the style already present. An empty list does nothing, and a null list
        /// throws on Count and is swallowed.
        /// </summary>
        public static void CheckWBStyle(DevExpress.Spreadsheet.IWorkbook xWB, List<string> xLstStyle)
        {
            try
            {
                for (int i = 0; i < xLstStyle.Count; i++)
                {
                    CheckWBStyle(xWB, xLstStyle[i]);
                }
            }
            catch { }
        }
        /// <summary>
        /// Loads the file into the given workbook in the format chosen by xExt, which must include
        /// the dot and be lower case, e.g. ".xlsx". ".XLSX" or an unlisted extension returns false
        /// without loading anything; true is returned only after LoadDocument completes.
        /// </summary>
        public static bool OpenXls(DevExpress.Spreadsheet.IWorkbook xWB, string xFileName, string xExt)
        {
            try
            {
                // FileShare.ReadWrite lets the file open while another process still holds it open
                // for writing; the stream is disposed when loading has finished.
                using (System.IO.FileStream fStream = new System.IO.FileStream(xFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                {
                    if (xExt == ".csv")
                        xWB.LoadDocument(fStream, DevExpress.Spreadsheet.DocumentFormat.Csv);
                    else if (xExt == ".xls")
                        xWB.LoadDocument(fStream, DevExpress.Spreadsheet.DocumentFormat.Xls);
                    else if (xExt == ".xlsx")
                        xWB.LoadDocument(fStream, DevExpress.Spreadsheet.DocumentFormat.Xlsx);
                    else if (xExt == ".xlsm")
                        xWB.LoadDocument(fStream, DevExpress.Spreadsheet.DocumentFormat.Xlsm);
                    else if (xExt == ".xltm")
                        xWB.LoadDocument(fStream, DevExpress.Spreadsheet.DocumentFormat.Xltm);
                    else if (xExt == ".xlt")
                        xWB.LoadDocument(fStream, DevExpress.Spreadsheet.DocumentFormat.Xlt);
                    else
                        return false;
                    return true;
                }
            }
            catch (Exception e)
            {
                // A missing or locked file or a load error ends here: the message is shown to the
                // user and false returned, so callers need only check the result.
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Adds a sheet named xName unless one with exactly that name already exists, so repeated
        /// calls create at most one sheet.
        /// </summary>
        public static void CheckWSExists(DevExpress.Spreadsheet.IWorkbook xWB, string xName)
        {
            try
            {
                bool xFound = false;
                foreach (DevExpress.Spreadsheet.Worksheet sheet in xWB.Worksheets)
                {
                    // Once a match sets xFound, the || xFound keeps it true for the remaining
                    // sheets; every sheet is still visited.
                    if (sheet.Name == xName || xFound) xFound = true;
                }
                if (!xFound) xWB.Worksheets.Add(xName);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }
        public static void WSDelete(DevExpress.Spreadsheet.IWorkbook xWB, string xName)
        {
            try
            {
                bool xFound = false;
                foreach (DevExpress.Spreadsheet.Worksheet sheet in xWB.Worksheets)
                {
                    if (sheet.Name == xName || xFound) xFound = true;
                }
                // The sheet is looked up again by name only after the scan ends, so the collection
                // is not changed while it is being enumerated; with no match nothing is removed.
                if (xFound) xWB.Worksheets.Remove(xWB.Worksheets[xName]);
            }
            catch { }
        }

        /// <summary>
        /// Turns a zero-based column number into its letter name: 0 gives "A", 25 gives "Z", 26
        /// gives "AA". It builds at most two letters, so inputs 0 through 701 ("ZZ") map to the
        /// usual names.
        /// </summary>
        public static bool xGetColNameFromNo(int xColNo, out string xColName)
        {
            xColName = "";
            try
            {
                int x;
                // Splits the number into quotient y and remainder x in base 26; e.g. 27 gives y =
                // 1 and x = 1.
                int y = Math.DivRem(xColNo, 26, out x);
                if (xColNo < 26)
                {
                    xColName = char.ConvertFromUtf32(x + 65);
                }
                else
                {
                    // Two-letter names begin at 26 with "A", so the first letter is shifted down
                    // by one: for 27, y becomes 0 and x is 1, giving "A" + "B" = "AB".
                    y = y - 1;
                    xColName = char.ConvertFromUtf32(y + 65) + char.ConvertFromUtf32(x + 65);
                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Writes the strings, one per cell, from the row's first column onward; cells beyond the
        /// list keep their contents. An exception stops the remaining writes and is swallowed, and
        /// earlier cells stay written.
        /// </summary>
        public static void xAddXlsLine(DevExpress.Spreadsheet.Row xRow, List<string> xLstData)
        {
            try
            {
                for (int i = 0; i < xLstData.Count; i++)
                {
                    xRow[i].Value = xLstData[i];
                }
            }
            catch { }
        }

        /// <summary>
        /// Resets the workbook to one empty sheet named Sheet1, reusing the first worksheet rather
        /// than creating a new one.
        /// </summary>
        public static void DeleteAllSheets(DevExpress.Spreadsheet.IWorkbook xWB)
        {
            try
            {
                // Removing from the last index down to 1 keeps the indices still to visit stable
                // and always leaves index 0 in place.
                for (int i = xWB.Worksheets.Count - 1; i > 0; i--)
                {
                    xWB.Worksheets.RemoveAt(i);
                }
                xWB.Worksheets[0].Name = "Sheet1";
                // Clears the kept sheet's used range so no earlier data remains.
                xWB.Worksheets[0].GetUsedRange().Clear();
            }
            catch (Exception e)
            {
                // Sheets removed before a failure stay removed; the error is only shown.
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }
    }
}
