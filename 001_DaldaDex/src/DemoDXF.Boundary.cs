/*
 * Builds one complete DXF drawing in memory as a flat list of strings, one per output line, that a
 * caller can write out or read back as alternating group codes and values. LoadBoundary appends
 * the sections in file order. It mixes inline literal arrays with small private helpers, and each
 * helper emits one fixed-shape record: a linetype, layer, application id, block record, point,
 * reactor block or printer data. Records refer to each other only by hexadecimal handle strings:
 * owners through group 330, dictionary entries through 350 and layouts through 340. The helpers
 * therefore hard-code their owning table handles, while the caller supplies each record's own
 * handle. The only state is the list passed down to every helper, and each call returns a new list
 * holding 164 points with elevations and a five-vertex polyline whose last vertex repeats its
 * first.
 */
using System.Collections.Generic;

namespace DaldaDex
{
    /// <summary>
    /// Builds a fixed sample drawing as DXF text: every entry is one line, read as alternating
    /// group-code and value pairs, so the list length must always stay even.
    /// </summary>
    public static partial class DemoDXF
    {
        /// <summary>
        /// Returns the drawing sections in DXF order: HEADER, CLASSES, TABLES, BLOCKS, ENTITIES,
        /// OBJECTS, then EOF. Any exception while building yields an empty list rather than a
        /// partial drawing, so callers must treat an empty list as "no demo data".
        /// </summary>
        public static List<string> LoadBoundary()
        {
            // Wrapping the whole build means a reader never receives a truncated list without its
            // closing ENDSEC and EOF lines.
            try
            {
                // This list is the only state the build touches. Every helper below receives this
                // same instance and appends to its end, so the order of calls is exactly the line
                // order of the output. All values are string literals, and the only number
                // formatted at run time is an integer element count, so the text does not depend
                // on the current culture's decimal separator.
                List<string> lines = new List<string>();

                // HEADER
                lines.AddRange(new[]
                {
                    "0", "SECTION", "2", "HEADER",
                    "9", "$ACADVER", "1", "AC1018",
                    "9", "$ACADMAINTVER", "70", "6",
                    "9", "$DWGCODEPAGE", "3", "",
                    "9", "$TITLE", "1", "MiviTro Document",
                    "9", "$INSBASE", "10", "0", "20", "0", "30", "0",
                    "9", "$EXTMIN", "10", "12.0979", "20", "11.5584", "30", "0",
                    "9", "$EXTMAX", "10", "106.5479", "20", "105.389", "30", "0",
                    "9", "$LIMMIN", "10", "0", "20", "0",
                    "9", "$LIMMAX", "10", "1", "20", "1",
                    "9", "$ORTHOMODE", "70", "0",
                    "9", "$REGENMODE", "70", "1",
                    "9", "$FILLMODE", "70", "1",
                    "9", "$QTEXTMODE", "70", "0",
                    "9", "$MIRRTEXT", "70", "1",
                    "9", "$LTSCALE", "40", "1",
                    "9", "$ATTMODE", "70", "1",
                    "9", "$TEXTSIZE", "40", "0.2",
                    "9", "$TRACEWID", "40", "0.05",
                    "9", "$TEXTSTYLE", "7", "STANDARD",
                    "9", "$CLAYER", "8", "STR-STR1",
                    "9", "$CELTYPE", "6", "BYLAYER",
                    "9", "$CECOLOR", "62", "256",
                    "9", "$CELTSCALE", "40", "1",
                    "9", "$DISPSILH", "70", "0",
                    "9", "$DIMSCALE", "40", "1",
                    "9", "$DIMASZ", "40", "0.2",
                    "9", "$DIMEXO", "40", "0.2",
                    "9", "$DIMRND", "40", "0",
                    "9", "$DIMDLE", "40", "0",
                    "9", "$DIMEXE", "40", "0.05",
                    "9", "$DIMTP", "40", "1",
                    "9", "$DIMTM", "40", "1",
                    "9", "$DIMTXT", "40", "1",
                    "9", "$DIMTSZ", "40", "0",
                    "9", "$DIMTOL", "70", "0",
                    "9", "$DIMLIM", "70", "0",
                    "9", "$DIMTIH", "70", "0",
                    "9", "$DIMTOH", "70", "1",
                    "9", "$DIMSE1", "70", "0",
                    "9", "$DIMSE2", "70", "0",
                    "9", "$DIMTAD", "70", "0",
                    "9", "$DIMZIN", "70", "1",
                    "9", "$DIMBLK", "1", "VDDIM_DEFAULT",
                    "9", "$DIMASO", "70", "1",
                    "9", "$DIMSHO", "70", "1",
                    "9", "$DIMPOST", "1", "",
                    "9", "$DIMAPOST", "1", "",
                    "9", "$DIMALT", "70", "0",
                    "9", "$DIMBLK1", "1", "",
                    "9", "$DIMBLK2", "1", "",
                    "9", "$DIMSTYLE", "2", "STANDARD",
                    "9", "$DIMCLRD", "70", "0",
                    "9", "$DIMCLRE", "70", "0",
                    "9", "$DIMCLRT", "70", "0",
                    "9", "$DIMTFAC", "40", "1",
                    "9", "$DIMSD1", "70", "0",
                    "9", "$DIMSD2", "70", "0",
                    "9", "$DIMTOLJ", "70", "1",
                    "9", "$DIMTXSTY", "7", "STANDARD",
                    "9", "$DIMAUNIT", "70", "1",
                    "9", "$DIMADEC", "70", "4",
                    "9", "$DIMAZIN", "70", "0",
                    "9", "$DIMLUNIT", "70", "2",
                    "9", "$LUNITS", "70", "2",
                    "9", "$LUPREC", "70", "4",
                    "9", "$FILLETRAD", "40", "0.5",
                    "9", "$AUNITS", "70", "1",
                    "9", "$AUPREC", "70", "4",
                    "9", "$MENU", "1", "",
                    "9", "$ELEVATION", "40", "0",
                    "9", "$PELEVATION", "40", "0",
                    "9", "$THICKNESS", "40", "0",
                    "9", "$ANGBASE", "50", "0",
                    "9", "$ANGDIR", "70", "0",
                    "9", "$PDMODE", "70", "34",
                    "9", "$PDSIZE", "40", "0.1",
                    "9", "$PLINEWID", "40", "0",
                    "9", "$SPLFRAME", "70", "0",
                    "9", "$SPLINETYPE", "70", "6",
                    "9", "$SPLINESEGS", "70", "8",
                    "9", "$HANDSEED", "5", " 1DC",
                    "9", "$SURFTAB1", "70", "6",
                    "9", "$SURFTAB2", "70", "6",
                    "9", "$SURFTYPE", "70", "6",
                    "9", "$SURFU", "70", "6",
                    "9", "$SURFV", "70", "6",
                    "9", "$UCSBASE", "2", "",
                    "9", "$UCSNAME", "2", "",
                    "9", "$UCSORG", "10", "0", "20", "0", "30", "0",
                    "9", "$UCSXDIR", "10", "1", "20", "0", "30", "0",
                    "9", "$UCSYDIR", "10", "0", "20", "1", "30", "0"
                });
                // Each helper call writes the variable name plus a 10/20/30 point at the origin;
                // the six UCS origins here must stay between $UCSYDIR and the $PUCS block to keep
                // the header order unchanged.
                AddZeroPoint(lines, "$UCSORGTOP");
                AddZeroPoint(lines, "$UCSORGBOTTOM");
                AddZeroPoint(lines, "$UCSORGLEFT");
                AddZeroPoint(lines, "$UCSORGRIGHT");
                AddZeroPoint(lines, "$UCSORGFRONT");
                // After the six calls the list has grown by 48 lines, six times eight. It keeps an
                // even length because each call appends whole code/value pairs.
                AddZeroPoint(lines, "$UCSORGBACK");
                // The paper-space direction vectors repeat the model-space ones: $PUCSXDIR is (1,
                // 0, 0) and $PUCSYDIR is (0, 1, 0). $PUCSBASE and $PUCSNAME carry empty names
                // under group 2, just like their $UCS counterparts above.
                lines.AddRange(new[]
                {
                    "9", "$PUCSBASE", "2", "",
                    "9", "$PUCSNAME", "2", "",
                    "9", "$PUCSXDIR", "10", "1", "20", "0", "30", "0",
                    "9", "$PUCSYDIR", "10", "0", "20", "1", "30", "0"
                });
                // Same six origins again for the paper-space UCS, written after $PUCSYDIR.
                AddZeroPoint(lines, "$PUCSORGTOP");
                AddZeroPoint(lines, "$PUCSORGBOTTOM");
                AddZeroPoint(lines, "$PUCSORGLEFT");
                AddZeroPoint(lines, "$PUCSORGRIGHT");
                AddZeroPoint(lines, "$PUCSORGFRONT");
                AddZeroPoint(lines, "$PUCSORGBACK");
                // The final ENDSEC pair in this array closes HEADER, so every header variable has
                // to be appended before it; the CLASSES section opens with its own SECTION pair
                // right after. The integer user variables $USERI1..5 use group 70 and the real
                // ones $USERR1..5 use group 40, and otherwise they have the same shape.
                lines.AddRange(new[]
                {
                    "9", "$USERI1", "70", "0",
                    "9", "$USERI2", "70", "0",
                    "9", "$USERI3", "70", "0",
                    "9", "$USERI4", "70", "0",
                    "9", "$USERI5", "70", "0",
                    "9", "$USERR1", "40", "0",
                    "9", "$USERR2", "40", "0",
                    "9", "$USERR3", "40", "0",
                    "9", "$USERR4", "40", "0",
                    "9", "$USERR5", "40", "0",
                    "9", "$TILEMODE", "70", "1",
                    "9", "$PINSBASE", "10", "0", "20", "0", "30", "0",
                    "9", "$LWDISPLAY", "290", "1",
                    "9", "$INSUNITS", "70", "0",
                    "9", "$MEASUREMENT", "70", "1",
                    "0", "ENDSEC"
                });

                // CLASSES
                lines.AddRange(new[]
                {
                    "0", "SECTION", "2", "CLASSES",
                    "0", "CLASS", "1", "ACDBDICTIONARYWDFLT", "2", "AcDbDictionaryWithDefault", "3", "ObjectDBX Classes", "90", "0", "91", "1", "280", "0", "281", "0",
                    "0", "CLASS", "1", "IMAGEDEF", "2", "AcDbRasterImageDef", "3", "ISM", "90", "0", "91", "1", "280", "0", "281", "0",
                    "0", "CLASS", "1", "IMAGE", "2", "AcDbRasterImage", "3", "ISM", "90", "127", "91", "1", "280", "0", "281", "1",
                    "0", "CLASS", "1", "IMAGEDEF_REACTOR", "2", "AcDbRasterImageDefReactor", "3", "ObjectDBX Classes", "90", "1", "91", "1", "280", "0", "281", "0",
                    "0", "CLASS", "1", "ACDBPLACEHOLDER", "2", "AcDbPlaceHolder", "3", "ObjectDBX Classes", "90", "0", "91", "1", "280", "0", "281", "0",
                    "0", "CLASS", "1", "LAYOUT", "2", "AcDbLayout", "3", "ObjectDBX Classes", "90", "0", "91", "1", "280", "0", "281", "0",
                    "0", "ENDSEC"
                });

                // TABLES: VPORT
                lines.AddRange(new[]
                {
                    "0", "SECTION", "2", "TABLES",
                    "0", "TABLE", "2", "VPORT", "5", "1B1", "330", "0", "100", "AcDbSymbolTable", "70", "2",
                    "0", "VPORT", "5", "1B2", "330", "1B1", "100", "AcDbSymbolTableRecord", "100", "AcDbViewportTableRecord", "2", "*Active", "70", "0",
                    "10", "0", "20", "0", "11", "1", "21", "1", "12", "59.3229", "22", "58.4737", "13", "0", "23", "0",
                    "14", "1", "24", "1", "15", "1", "25", "1", "16", "0", "26", "0", "36", "1", "17", "0", "27", "0", "37", "0",
                    "40", "93.8306", "41", "1", "42", "1", "43", "0", "44", "0", "50", "0", "51", "0",
                    "71", "0", "72", "100", "73", "1", "74", "3", "75", "0", "76", "0", "77", "0", "78", "0", "281", "0", "65", "1",
                    "110", "0", "120", "0", "130", "0", "111", "1", "121", "0", "131", "0", "112", "0", "122", "1", "132", "0",
                    "79", "0", "146", "0",
                    "0", "ENDTAB"
                });

                // TABLES: LTYPE
                lines.AddRange(new[] { "0", "TABLE", "2", "LTYPE", "5", "1B3", "330", "0", "100", "AcDbSymbolTable", "70", "32" });
                // Each call adds one LTYPE record owned by the LTYPE table (1B3). The pattern
                // length comes before the dash elements, and the element count is computed from
                // the elements passed. For CENTER, 1.25 + 0.25 + 0.25 + 0.25 (absolute values) =
                // 2, which matches the length given. Handles must stay unique across the whole
                // drawing.
                AddLinetype(lines, "3", "CENTER", "Center ____ _ ____ _ ____ _ ____ _ ____ _ ____", "2", "1.25", "-0.25", "0.25", "-0.25");
                // A zero-length element marks a dot. DASHDOT passes 0.5, -0.25, 0 and -0.25, whose
                // absolute values sum to 1, matching its length "1". The call writes 73 = "4" and
                // four 49/74 pairs, giving 22 + 16 = 38 lines.
                AddLinetype(lines, "4", "DASHDOT", "Dashdot __ . __ . __ . __ . __ . __ . __ . __", "1", "0.5", "-0.25", "0", "-0.25");
                // Two elements give 73 = "2" and 22 + 8 = 30 lines. Their absolute values, 0.5 +
                // 0.25, make the 0.75 passed as the length.
                AddLinetype(lines, "5", "DASHED", "Dashed __ __ __ __ __ __ __ __ __ __ __ __ __ _", "0.75", "0.5", "-0.25");
                AddLinetype(lines, "6", "HIDDEN", "Hidden __ __ __ __ __ __ __ __ __ __ __ __ __ __", "0.375", "0.25", "-0.125");
                AddLinetype(lines, "7", "HIDDEN2", "Hidden2 _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ ", "0.1875", "0.125", "-0.0625");
                // Six elements, 0.5 + 0.25 + 0.5 + 0.25 + 0 + 0.25 = 1.75, produce 73 = "6" and 22
                // + 24 = 46 lines for BORDER.
                AddLinetype(lines, "8", "BORDER", "Border __ __ . __ __ . __ __ . __ __ . __ __ .", "1.75", "0.5", "-0.25", "0.5", "-0.25", "0", "-0.25");
                AddLinetype(lines, "9", "BORDER2", "Border2 __.__.__.__.__.__.__.__.__.__.__.", "0.875", "0.25", "-0.125", "0.25", "-0.125", "0", "-0.125");
                // Handles count up in hexadecimal, so "A" follows "9" and later "10" follows "F".
                // The description goes out verbatim under group 3, and nothing here reads it back,
                // so its missing space after the name has no effect on the record's shape.
                AddLinetype(lines, "A", "BORDERX2", "Borderx2________.________.___", "3.5", "1", "-0.5", "1", "-0.5", "0", "-0.5");
                AddLinetype(lines, "B", "CENTER2", "Center2___ _ ___ _ ___ _ ___ _ ___ _ ___", "1.125", "0.75", "-0.125", "0.125", "-0.125");
                // CENTERX2 sums 2.5 + 0.5 + 0.5 + 0.5 = 4, matching its length "4".
                AddLinetype(lines, "C", "CENTERX2", "Centerx2_________________________", "4", "2.5", "-0.5", "0.5", "-0.5");
                AddLinetype(lines, "D", "DASHDOT2", "Dashdot2_._._._._._._._._._._._._._._.", "0.5", "0.25", "-0.125", "0", "-0.125");
                AddLinetype(lines, "E", "DASHDOTX2", "Dashdotx2 ____.____.____.___", "2", "1", "-0.5", "0", "-0.5");
                AddLinetype(lines, "F", "DASHED2", "Dashed2 _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ ", "0.375", "0.25", "-0.125");
                AddLinetype(lines, "10", "DASHEDX2", "Dashedx2 _______________________", "1.5", "1", "-0.5");
                // DIVIDE has two dots per repeat: 0.5 + 0.25 + 0 + 0.25 + 0 + 0.25 = 1.25, with 73
                // = "6".
                AddLinetype(lines, "11", "DIVIDE", "Divide ____ . . ____ . . ____ . . ____ . . ____", "1.25", "0.5", "-0.25", "0", "-0.25", "0", "-0.25");
                AddLinetype(lines, "12", "DIVIDE2", "Divide2 __..__..__..__..__..__..__..__.._", "0.625", "0.25", "-0.125", "0", "-0.125", "0", "-0.125");
                AddLinetype(lines, "13", "DIVIDEX2", "Dividex2 ________..________.._", "2.5", "1", "-0.5", "0", "-0.5", "0", "-0.5");
                // A dot-only pattern is a zero element followed by a gap: 0 + 0.25 = 0.25.
                AddLinetype(lines, "14", "DOT", "Dot . . . . . . . . . . . . . . . . . . . . . . . .", "0.25", "0", "-0.25");
                AddLinetype(lines, "15", "DOT2", "Dot2 ........................................", "0.125", "0", "-0.125");
                AddLinetype(lines, "16", "DOTX2", "Dotx2 ..............", "0.5", "0", "-0.5");
                AddLinetype(lines, "17", "HIDDENX2", "Hiddenx2 ____ ____ ____ ____ ____ ____ ____ ", "0.75", "0.5", "-0.25");
                AddLinetype(lines, "18", "PHANTOM", "Phantom __________________________ ", "2.5", "1.25", "-0.25", "0.25", "-0.25", "0.25", "-0.25");
                // PHANTOM2 sums 0.625 + 0.125 × 5 = 1.25, half of PHANTOM's 2.5, with every
                // element likewise halved.
                AddLinetype(lines, "19", "PHANTOM2", "Phantom2 ___ _ _ ___ _ _ ___ _ _ ___ _ _", "1.25", "0.625", "-0.125", "0.125", "-0.125", "0.125", "-0.125");
                AddLinetype(lines, "1A", "PHANTOMX2", "Phantomx2 ____________________ _", "5", "2.5", "-0.5", "0.5", "-0.5", "0.5", "-0.5");
                // The LAYER records name "Continuous" under group 6, so this record has to keep
                // that exact spelling and case. With length "0" and no elements it writes only the
                // 22 fixed lines.
                AddLinetype(lines, "1B", "Continuous", "Solid line", "0");
                // BYLAYER and BYBLOCK pass no elements, so group 73 becomes "0" and no 49/74 pairs
                // follow.
                AddLinetype(lines, "1C", "BYLAYER", "BYLAYER________________________________________", "0");
                AddLinetype(lines, "1D", "BYBLOCK", "BYBLOCK________________________________________", "0");
                AddLinetype(lines, "1E", "DASHED0", "Dashed0 __ __ __ __ __ __ __ __ __ __ __ __ __ _", "1", "0.5", "-0.5");
                // DOT0 passes eight elements, 0 + 0.25 four times = 1. That gives 73 = "8" and 22
                // + 32 = 54 lines, the longest linetype record here.
                AddLinetype(lines, "1F", "DOT0", "Dot0 ........................................", "1", "0", "-0.25", "0", "-0.25", "0", "-0.25", "0", "-0.25");
                // DASHDOT0 sums 0.4 + 0.3 + 0 + 0.3 = 1.0.
                AddLinetype(lines, "20", "DASHDOT0", "Dashdot __ . __ . __ . __ . __ . __ . __ . __", "1", "0.4", "-0.3", "0", "-0.3");
                // DASHDOTDOT0 uses uneven gaps, 0.3 + 0.23 + 0 + 0.24 + 0 + 0.23 = 1.0, which
                // still matches the length "1".
                AddLinetype(lines, "21", "DASHDOTDOT0", "Dashdot __ . . __ . . __ . . __ . . __ . . __ . . __ . . __", "1", "0.3", "-0.23", "0", "-0.24", "0", "-0.23");
                // The "-1" elements are written as given; the helper does no checking that a
                // pattern sums to its length.
                AddLinetype(lines, "22", "INVISIBLE", "Invisible()", "2", "-1", "-1");
                // This ENDTAB closes the LTYPE table. The 32 records above carry handles 3 through
                // 22 in hexadecimal without a gap, which is the count the table header gives under
                // group 70.
                lines.AddRange(new[] { "0", "ENDTAB" });

                // TABLES: LAYER
                lines.AddRange(new[] { "0", "TABLE", "2", "LAYER", "5", "1B5", "330", "0", "100", "AcDbSymbolTable", "70", "3" });
                // The first argument is the record handle, not a colour; every layer gets colour
                // 7, Continuous linetype and plot style object 1B4 from the helper. PTS-PTS1 and
                // STR-STR1 must exist here because the points and the boundary reference them by
                // name.
                AddLayer(lines, "62", "0");
                // PTS-PTS1 takes handle DB, one below DC where the point handles begin. Handles
                // only need to be unique across the drawing and are not grouped by section, which
                // is why 62 and 182 sit among unrelated ranges.
                AddLayer(lines, "DB", "PTS-PTS1");
                // STR-STR1 is also the header's $CLAYER. The model-space and paper-space
                // BLOCK/ENDBLK entries and the boundary polyline are placed on it.
                AddLayer(lines, "182", "STR-STR1");
                // The three layer calls match the count 3 in the LAYER table header, and this
                // ENDTAB has to follow the last of them.
                lines.AddRange(new[] { "0", "ENDTAB" });

                // TABLES: STYLE, VIEW, UCS
                lines.AddRange(new[]
                {
                    "0", "TABLE", "2", "STYLE", "5", "1B6", "330", "0", "100", "AcDbSymbolTable", "70", "1",
                    "0", "STYLE", "5", "63", "330", "1B6", "100", "AcDbSymbolTableRecord", "100", "AcDbTextStyleTableRecord", "2", "STANDARD",
                    "70", "0", "40", "1", "41", "1", "50", "0", "71", "0", "42", "0.2", "3", "Arial", "4", "",
                    "1001", "ACAD", "1000", "Arial", "1071", "0",
                    "0", "ENDTAB",
                    "0", "TABLE", "2", "VIEW", "5", "1B7", "330", "0", "100", "AcDbSymbolTable", "70", "0",
                    "0", "ENDTAB",
                    "0", "TABLE", "2", "UCS", "5", "1B8", "330", "0", "100", "AcDbSymbolTable", "70", "0",
                    "0", "ENDTAB"
                });

                // TABLES: APPID
                lines.AddRange(new[] { "0", "TABLE", "2", "APPID", "5", "1B9", "330", "0", "100", "AcDbSymbolTable", "70", "10" });
                // Each registered name here has to match the 1001 names used later. Points and the
                // boundary attach xName data, and the layouts attach the VD_EX_PRINTER_* names, so
                // removing an entry orphans that extended data.
                AddAppId(lines, "1BA", "VDEXTRAPARAM");
                // Each call writes 14 lines, and the registered name goes under group 2, where the
                // 1001 groups elsewhere look it up by exact text.
                AddAppId(lines, "1BB", "VDEXTRASOLID2D");
                AddAppId(lines, "1BC", "VD_TEMPHATCH");
                // ACAD is also the application named by the 1001 group inside the STANDARD text
                // style record in the STYLE table.
                AddAppId(lines, "1BD", "ACAD");
                AddAppId(lines, "1BE", "PE_URL");
                AddAppId(lines, "1BF", "VD_EX_PRINTER_DWG_STYLE_SHEET");
                // The five VD_EX_PRINTER_* records, 1BF through 1C3, are the names AddPrinterData
                // writes in the same order after each layout.
                AddAppId(lines, "1C0", "VD_EX_PRINTER_SIZEX");
                AddAppId(lines, "1C1", "VD_EX_PRINTER_AVSIZEX");
                AddAppId(lines, "1C2", "VD_EX_PRINTER_SIZEY");
                AddAppId(lines, "1C3", "VD_EX_PRINTER_AVSIZEY");
                AddAppId(lines, "1C4", "xName");
                // ENDTAB closes the APPID table, and the BLOCK_RECORD table header follows
                // immediately.
                lines.AddRange(new[] { "0", "ENDTAB" });

                // TABLES: BLOCK_RECORD
                lines.AddRange(new[] { "0", "TABLE", "2", "BLOCK_RECORD", "5", "1C5", "330", "0", "100", "AcDbSymbolTable", "70", "4" });
                // The last argument is the layout handle written as group 340. 7D and 6D are the
                // LAYOUT objects defined in OBJECTS, so these two pairs must change together. The
                // VDDIM blocks get "0" because they have no layout.
                AddBlockRecord(lines, "1C6", "*Model_Space", "7D");
                // Record 1C7 owns the paper-space BLOCK/ENDBLK pair and the VIEWPORT entity
                // through group 330, and 1C6 does the same for the POINT entities and the boundary
                // polyline.
                AddBlockRecord(lines, "1C7", "*Paper_Space", "6D");
                // VDDIM_DEFAULT is also the header's $DIMBLK value, and its BLOCKS entry owned by
                // 1C8 contains a SOLID hatch built from a three-vertex edge path.
                AddBlockRecord(lines, "1C8", "VDDIM_DEFAULT", "0");
                AddBlockRecord(lines, "1C9", "VDDIM_NONE", "0");
                // The four records match the count 4 in the BLOCK_RECORD table header.
                lines.AddRange(new[] { "0", "ENDTAB" });

                // TABLES: DIMSTYLE
                lines.AddRange(new[]
                {
                    "0", "TABLE", "2", "DIMSTYLE", "5", "1CA", "330", "0", "100", "AcDbSymbolTable", "70", "1",
                    "100", "AcDbDimStyleTable", "71", "1", "340", "68",
                    "0", "DIMSTYLE", "105", "68", "330", "1CA", "100", "AcDbSymbolTableRecord", "100", "AcDbDimStyleTableRecord",
                    "2", "STANDARD", "70", "0", "41", "0.2", "3", "", "177", "0", "42", "0.05", "44", "0.2",
                    "75", "0", "76", "0", "40", "1", "281", "0", "282", "0", "275", "1", "277", "2", "179", "4",
                    "71", "0", "47", "1", "48", "1", "78", "1", "176", "0", "178", "0", "140", "1", "147", "0.09",
                    "280", "0", "77", "1", "73", "0", "271", "4", "340", "63",
                    "0", "ENDTAB",
                    "0", "ENDSEC"
                });

                // BLOCKS
                lines.AddRange(new[]
                {
                    "0", "SECTION", "2", "BLOCKS",
                    "0", "BLOCK", "5", "1CB", "330", "1C6", "100", "AcDbEntity", "8", "STR-STR1", "100", "AcDbBlockBegin",
                    "2", "*Model_Space", "70", "0", "71", "0", "10", "0", "20", "0", "30", "0", "3", "*Model_Space", "1", "",
                    "0", "ENDBLK", "5", "1CC", "330", "1C6", "100", "AcDbEntity", "67", "1", "8", "STR-STR1", "100", "AcDbBlockEnd",
                    "0", "BLOCK", "5", "1CD", "330", "1C7", "100", "AcDbEntity", "8", "STR-STR1", "100", "AcDbBlockBegin",
                    "2", "*Paper_Space", "70", "0", "71", "0", "10", "0", "20", "0", "30", "0", "3", "*Paper_Space", "1", "",
                    "0", "ENDBLK", "5", "1CE", "330", "1C7", "100", "AcDbEntity", "67", "1", "8", "STR-STR1", "100", "AcDbBlockEnd",
                    "0", "BLOCK", "5", "D6", "330", "1C8", "100", "AcDbEntity", "8", "0", "100", "AcDbBlockBegin",
                    "2", "VDDIM_DEFAULT", "70", "0", "71", "0", "10", "0", "20", "0", "30", "0", "3", "VDDIM_DEFAULT", "1", "",
                    "0", "HATCH", "5", "65", "330", "1C8", "100", "AcDbEntity", "8", "0", "62", "0", "370", "-2", "100", "AcDbHatch",
                    "10", "0", "20", "0", "30", "0", "210", "0", "220", "0", "230", "-1", "2", "SOLID",
                    "70", "1", "71", "0", "91", "1", "92", "2", "72", "0", "73", "1", "93", "3",
                    "10", "0", "20", "0", "10", "1", "20", "-0.1665", "10", "1", "20", "0.1665",
                    "97", "0", "75", "0", "76", "1", "98", "1", "10", "0", "20", "0",
                    "0", "ENDBLK", "5", "1CF", "330", "1C8", "100", "AcDbEntity", "8", "0", "100", "AcDbBlockEnd",
                    "0", "BLOCK", "5", "D8", "330", "1C9", "100", "AcDbEntity", "8", "0", "100", "AcDbBlockBegin",
                    "2", "VDDIM_NONE", "70", "0", "71", "0", "10", "0", "20", "0", "30", "0", "3", "VDDIM_NONE", "1", "",
                    "0", "ENDBLK", "5", "1D0", "330", "1C9", "100", "AcDbEntity", "8", "0", "100", "AcDbBlockEnd",
                    "0", "ENDSEC"
                });

                // ENTITIES
                lines.AddRange(new[] { "0", "SECTION", "2", "ENTITIES" });
                // Each spot height becomes a POINT in model space (owner 1C6) on layer PTS-PTS1,
                // with x, y and z given as invariant-formatted strings. Handles continue upward
                // from DC in hex and must not collide with table or object handles.
                AddPoint(lines, "DC", "12.1979", "21.998", "98.03");
                // Points are listed in nondecreasing x, so the first call holds the smallest x,
                // 12.1979, and the last holds the largest, 106.4479. Each call writes 24 lines, so
                // the 164 points add 3936 lines. The header extents equal the points' bounding box
                // widened by 0.1 on every side: 12.1979 - 0.1 = 12.0979 and 106.4479 + 0.1 =
                // 106.5479.
                AddPoint(lines, "DD", "12.1979", "90.88", "98.843");
                AddPoint(lines, "DE", "12.549", "75.4167", "98.341");
                AddPoint(lines, "DF", "12.9001", "104.9376", "98.16");
                AddPoint(lines, "E0", "15.3388", "42.9405", "98.088");
                AddPoint(lines, "E1", "17.5869", "18.0801", "99.479");
                AddPoint(lines, "E2", "17.5869", "86.9621", "98.555");
                AddPoint(lines, "E3", "17.938", "71.4988", "98.444");
                AddPoint(lines, "E4", "18.2891", "101.0196", "99.459");
                AddPoint(lines, "E5", "18.4071", "36.5187", "99.926");
                AddPoint(lines, "E6", "18.686", "31.2138", "98.061");
                AddPoint(lines, "E7", "19.5166", "46.1194", "98.652");
                AddPoint(lines, "E8", "20.6386", "51.5959", "99.265");
                // This point has the smallest y, 11.6584. Less 0.1, that gives the $EXTMIN y of
                // 11.5584.
                AddPoint(lines, "E9", "20.6552", "11.6584", "99.929");
                AddPoint(lines, "EA", "20.6552", "80.5403", "98.793");
                AddPoint(lines, "EB", "21.0063", "65.077", "99.396");
                AddPoint(lines, "EC", "21.3574", "94.5979", "99.272");
                AddPoint(lines, "ED", "21.7543", "24.792", "99.54");
                AddPoint(lines, "EE", "21.7647", "21.259", "99.235");
                AddPoint(lines, "EF", "21.7647", "90.141", "98.412");
                AddPoint(lines, "F0", "22.1158", "74.6777", "99.644");
                AddPoint(lines, "F1", "22.4669", "104.1985", "99.017");
                AddPoint(lines, "F2", "22.8638", "34.3927", "99.089");
                AddPoint(lines, "F3", "23.149", "89.2889", "99.378");
                AddPoint(lines, "F4", "23.7069", "45.1741", "99.765");
                AddPoint(lines, "F5", "24.8163", "54.7748", "98.253");
                AddPoint(lines, "F6", "26.2173", "82.8671", "98.938");
                AddPoint(lines, "F7", "26.4962", "77.5622", "99.472");
                AddPoint(lines, "F8", "27.3267", "92.4678", "98.058");
                AddPoint(lines, "F9", "28.4487", "97.9443", "99.611");
                AddPoint(lines, "FA", "28.4631", "24.7899", "99.886");
                AddPoint(lines, "FB", "29.5645", "71.1404", "99.063");
                AddPoint(lines, "FC", "30.6739", "80.7411", "98.958");
                AddPoint(lines, "FD", "31.2381", "51.0375", "99.323");
                AddPoint(lines, "FE", "31.517", "91.5225", "98.72");
                AddPoint(lines, "FF", "32.6265", "101.1232", "99.124");
                // Handles are unpadded hexadecimal, so after FF the string grows from two to three
                // digits. Sorted as plain text, 100 would come before DC, so handle order has to
                // be read numerically.
                AddPoint(lines, "100", "33.6147", "77.5254", "99.558");
                AddPoint(lines, "101", "33.852", "20.8719", "98.403");
                AddPoint(lines, "102", "34.3064", "44.6157", "99.612");
                AddPoint(lines, "103", "34.5853", "39.3108", "98.612");
                AddPoint(lines, "104", "35.4158", "54.2164", "98.825");
                AddPoint(lines, "105", "36.5378", "59.6929", "98.778");
                AddPoint(lines, "106", "36.9203", "14.4502", "98.558");
                AddPoint(lines, "107", "37.6536", "32.889", "98.122");
                AddPoint(lines, "108", "38.0298", "24.0508", "99.064");
                AddPoint(lines, "109", "38.763", "42.4897", "99.662");
                AddPoint(lines, "10A", "39.0037", "73.6074", "98.905");
                AddPoint(lines, "10B", "39.6061", "90.1265", "98.453");
                AddPoint(lines, "10C", "39.6061", "53.2712", "99.073");
                AddPoint(lines, "10D", "40.7156", "62.8718", "98.228");
                AddPoint(lines, "10E", "42.072", "67.1857", "98.417");
                AddPoint(lines, "10F", "42.6744", "83.7047", "99.45");
                AddPoint(lines, "110", "42.9533", "78.3998", "99.987");
                AddPoint(lines, "111", "43.1815", "76.7863", "98.115");
                AddPoint(lines, "112", "43.7838", "93.3054", "99.462");
                AddPoint(lines, "113", "44.6269", "48.2454", "99.71");
                AddPoint(lines, "114", "44.9059", "98.7819", "99.024");
                AddPoint(lines, "115", "45.5076", "24.7899", "98.176");
                AddPoint(lines, "116", "46.0216", "71.978", "99.199");
                AddPoint(lines, "117", "47.1311", "81.5787", "99.982");
                AddPoint(lines, "118", "47.6952", "41.8237", "99.149");
                AddPoint(lines, "119", "47.9741", "36.5187", "98.964");
                AddPoint(lines, "11A", "47.9741", "92.3601", "98.81");
                AddPoint(lines, "11B", "48.8047", "51.4243", "98.55");
                AddPoint(lines, "11C", "49.0836", "101.9608", "99.612");
                AddPoint(lines, "11D", "49.414", "100.7203", "99.097");
                AddPoint(lines, "11E", "49.9267", "56.9008", "98.178");
                AddPoint(lines, "11F", "50.8966", "20.8719", "99.69");
                AddPoint(lines, "120", "51.0424", "30.097", "99.322");
                AddPoint(lines, "121", "52.1519", "39.6976", "98.922");
                AddPoint(lines, "122", "52.9949", "50.4791", "99.597");
                AddPoint(lines, "123", "53.9648", "14.4502", "98.377");
                AddPoint(lines, "124", "54.1044", "60.0797", "98.65");
                AddPoint(lines, "125", "54.1107", "79.2374", "98.949");
                AddPoint(lines, "126", "54.803", "96.8024", "99.447");
                AddPoint(lines, "127", "55.0743", "24.0508", "99.161");
                AddPoint(lines, "128", "57.179", "72.8156", "98.432");
                AddPoint(lines, "129", "57.4579", "67.5107", "98.55");
                AddPoint(lines, "12A", "57.7368", "43.2197", "99.526");
                AddPoint(lines, "12B", "57.8713", "90.3806", "98.609");
                AddPoint(lines, "12C", "58.2884", "82.4163", "98.159");
                AddPoint(lines, "12D", "58.9808", "99.9813", "99.568");
                // This point has the largest y, 105.289. Plus 0.1, that gives the $EXTMAX y of
                // 105.389.
                AddPoint(lines, "12E", "59.2447", "105.289", "99.165");
                AddPoint(lines, "12F", "59.4104", "87.8928", "99.552");
                AddPoint(lines, "130", "60.5262", "61.089", "99.819");
                AddPoint(lines, "131", "60.8051", "36.7979", "98.814");
                AddPoint(lines, "132", "61.084", "31.493", "99.171");
                AddPoint(lines, "133", "61.6356", "70.6896", "98.656");
                AddPoint(lines, "134", "61.9146", "46.3986", "99.782");
                AddPoint(lines, "135", "62.4787", "81.4711", "98.301");
                AddPoint(lines, "136", "63.0366", "51.8751", "98.11");
                AddPoint(lines, "137", "63.5882", "91.0717", "99.251");
                AddPoint(lines, "138", "64.1523", "25.0712", "99.613");
                AddPoint(lines, "139", "64.6337", "101.3711", "99.705");
                AddPoint(lines, "13A", "65.2618", "34.6719", "98.511");
                AddPoint(lines, "13B", "66.1049", "45.4534", "99.653");
                AddPoint(lines, "13C", "66.9417", "64.9978", "99.142");
                AddPoint(lines, "13D", "67.2143", "55.054", "99.799");
                AddPoint(lines, "13E", "67.702", "94.9493", "99.226");
                AddPoint(lines, "13F", "68.8114", "104.55", "98.883");
                AddPoint(lines, "140", "70.0099", "58.5761", "99.256");
                AddPoint(lines, "141", "70.2889", "53.2712", "99.408");
                AddPoint(lines, "142", "71.1194", "68.1767", "99.231");
                AddPoint(lines, "143", "71.1944", "29.8361", "99.55");
                AddPoint(lines, "144", "72.2414", "92.3601", "99.906");
                AddPoint(lines, "145", "72.2414", "73.6533", "99.228");
                AddPoint(lines, "146", "73.3571", "46.8494", "99.222");
                AddPoint(lines, "147", "74.4666", "56.45", "99.729");
                AddPoint(lines, "148", "75.3097", "85.9384", "98.809");
                AddPoint(lines, "149", "75.3097", "67.2315", "99");
                AddPoint(lines, "14A", "75.5886", "80.6334", "98.965");
                AddPoint(lines, "14B", "76.4191", "95.539", "98.216");
                AddPoint(lines, "14C", "76.4191", "76.8322", "99.925");
                AddPoint(lines, "14D", "76.5834", "25.9182", "98.046");
                AddPoint(lines, "14E", "77.2622", "53.2712", "99.097");
                AddPoint(lines, "14F", "77.5412", "101.0156", "98.621");
                AddPoint(lines, "150", "78.6569", "74.2117", "99.385");
                AddPoint(lines, "151", "79.6517", "19.4964", "99.667");
                AddPoint(lines, "152", "79.7664", "83.8123", "99.398");
                AddPoint(lines, "153", "80.3305", "46.8494", "98.095");
                AddPoint(lines, "154", "80.6094", "41.5445", "99.475");
                AddPoint(lines, "155", "80.6094", "94.5938", "98.252");
                AddPoint(lines, "156", "80.7611", "29.0971", "99.785");
                AddPoint(lines, "157", "81.44", "56.45", "98.234");
                AddPoint(lines, "158", "81.7189", "104.1945", "99.003");
                AddPoint(lines, "159", "82.562", "61.9266", "99.618");
                AddPoint(lines, "15A", "83.6777", "35.1227", "98.297");
                AddPoint(lines, "15B", "84.7872", "44.7234", "98.975");
                AddPoint(lines, "15C", "85.0724", "92.0809", "99.881");
                AddPoint(lines, "15D", "85.6302", "55.5048", "99.45");
                AddPoint(lines, "15E", "86.7397", "65.1055", "99.528");
                AddPoint(lines, "15F", "88.1407", "85.6592", "99.735");
                AddPoint(lines, "160", "88.4196", "80.3542", "99.379");
                AddPoint(lines, "161", "89.0667", "31.2048", "98.438");
                AddPoint(lines, "162", "89.2501", "95.2598", "99.243");
                AddPoint(lines, "163", "90.3721", "100.7364", "99.651");
                AddPoint(lines, "164", "91.4879", "73.9325", "99.116");
                AddPoint(lines, "165", "92.135", "24.783", "98.932");
                AddPoint(lines, "166", "92.5973", "83.5331", "98.281");
                AddPoint(lines, "167", "93.1615", "54.9464", "99.668");
                AddPoint(lines, "168", "93.2444", "34.3837", "99.495");
                AddPoint(lines, "169", "93.4404", "94.3146", "98.05");
                AddPoint(lines, "16A", "94.5499", "103.9152", "98.285");
                AddPoint(lines, "16B", "96.2297", "48.5246", "98.295");
                AddPoint(lines, "16C", "96.2297", "92.6393", "98.877");
                AddPoint(lines, "16D", "96.5087", "43.2197", "98.899");
                AddPoint(lines, "16E", "96.8812", "23.8287", "98.299");
                AddPoint(lines, "16F", "97.3392", "58.1253", "99.15");
                AddPoint(lines, "170", "98.4612", "63.6018", "99.181");
                AddPoint(lines, "171", "99.298", "86.2176", "99.183");
                AddPoint(lines, "172", "99.577", "80.9127", "98.165");
                // Elevations run from 98.03 at handle DC up to the 100 written here. The header
                // extents keep z at 0, so they do not reflect these values.
                AddPoint(lines, "173", "99.577", "36.7979", "100");
                AddPoint(lines, "174", "100.4075", "95.8182", "99.441");
                AddPoint(lines, "175", "100.6864", "46.3986", "99.058");
                AddPoint(lines, "176", "101.5295", "101.2948", "99.248");
                AddPoint(lines, "177", "101.5295", "57.1801", "99.788");
                AddPoint(lines, "178", "102.2702", "19.9107", "98.756");
                AddPoint(lines, "179", "102.639", "66.7807", "99.34");
                AddPoint(lines, "17A", "102.6452", "74.4909", "99.621");
                AddPoint(lines, "17B", "103.7547", "84.0915", "98.19");
                AddPoint(lines, "17C", "104.5978", "94.873", "98.684");
                AddPoint(lines, "17D", "105.3385", "13.489", "98.15");
                AddPoint(lines, "17E", "105.7072", "104.4737", "99.748");
                // This is the largest x; it along with the smallest point values bounds the header
                // $EXTMIN/$EXTMAX. Adding points outside 12.0979..106.5479 by 11.5584..105.389
                // leaves those extents stale.
                AddPoint(lines, "17F", "106.4479", "23.0896", "99.477");

                // Boundary polyline and paper space viewport
                lines.AddRange(new[]
                {
                    "0", "LWPOLYLINE", "5", "184", "330", "1C6", "100", "AcDbEntity", "8", "STR-STR1", "6", "Continuous", "62", "4",
                    "100", "AcDbPolyline", "90", "5", "43", "0", "38", "0",
                    "10", "23.7867", "20", "93.6369",
                    "10", "95.0457", "20", "102.5909",
                    "10", "88.8898", "20", "30.2126",
                    "10", "24.7194", "20", "29.2799",
                    "10", "23.7867", "20", "93.6369",
                    "1001", "xName", "1000", "STR-STR1",
                    "0", "VIEWPORT", "5", "1D1", "330", "1C7", "100", "AcDbEntity", "67", "1", "8", "0", "100", "AcDbViewport",
                    "10", "105.029", "20", "148.463", "30", "0", "40", "24.97", "41", "311.7723", "68", "1", "69", "1",
                    "12", "105.029", "22", "148.463", "13", "0", "23", "0", "14", "1", "24", "1", "15", "1", "25", "1",
                    "16", "0", "26", "0", "36", "1", "17", "0", "27", "0", "37", "0",
                    "42", "50", "43", "0", "44", "0", "45", "311.7723", "50", "0", "51", "0",
                    "72", "1000", "90", "32800", "1", "", "281", "0", "71", "1", "74", "0",
                    "110", "0", "120", "0", "130", "0", "111", "1", "121", "0", "131", "0", "112", "0", "122", "1", "132", "0",
                    "79", "0", "146", "0",
                    "0", "ENDSEC"
                });

                // OBJECTS
                lines.AddRange(new[]
                {
                    "0", "SECTION", "2", "OBJECTS",
                    "0", "DICTIONARY", "5", "1D2", "330", "0", "100", "AcDbDictionary", "281", "1",
                    "3", "ACAD_GROUP", "350", "1D3",
                    "3", "ACAD_LAYOUT", "350", "1D4",
                    "3", "ACAD_MLINESTYLE", "350", "1D5",
                    "3", "ACAD_PLOTSETTINGS", "350", "1D6",
                    "3", "ACAD_PLOTSTYLENAME", "350", "1D7",
                    "3", "MIVITRO_OBJECTS", "350", "1D8",
                    "3", "DWGPROPS", "350", "1D9"
                });
                // Each dictionary below is listed as an entry in the root dictionary 1D2. It
                // carries 1D2 both as a reactor and as its owner, so changing a handle means
                // editing both the root entry and this record.
                lines.AddRange(new[] { "0", "DICTIONARY", "5", "1D3" });
                // Each object here is written as type and handle, then the eight-line reactor
                // block, then its 100 subclass data. This keeps the reactor and owner groups
                // between the handle and the first subclass marker.
                AddReactors(lines, "1D2");
                // ACAD_GROUP has no entries, so its record ends after the subclass marker and the
                // 281 flag.
                lines.AddRange(new[] { "100", "AcDbDictionary", "281", "1" });
                lines.AddRange(new[] { "0", "DICTIONARY", "5", "1D4" });
                AddReactors(lines, "1D2");
                // Layout1 and Model point at the LAYOUT objects 6D and 7D, which the block records
                // also reference.
                lines.AddRange(new[] { "100", "AcDbDictionary", "281", "1", "3", "Layout1", "350", "6D", "3", "Model", "350", "7D" });
                lines.AddRange(new[] { "0", "DICTIONARY", "5", "1D5" });
                AddReactors(lines, "1D2");
                // The Standard entry points at 1DA, the MLINESTYLE object written further down
                // whose reactor is 1D5, this dictionary.
                lines.AddRange(new[] { "100", "AcDbDictionary", "281", "1", "3", "Standard", "350", "1DA" });
                lines.AddRange(new[] { "0", "DICTIONARY", "5", "1D6" });
                AddReactors(lines, "1D2");
                // The plot-settings dictionary 1D6 is written with no entries.
                lines.AddRange(new[] { "100", "AcDbDictionary", "281", "1" });
                // The record type ACDBDICTIONARYWDFLT matches the class name declared in the
                // CLASSES section, and AcDbDictionaryWithDefault is that class's subclass marker.
                lines.AddRange(new[] { "0", "ACDBDICTIONARYWDFLT", "5", "1D7" });
                AddReactors(lines, "1D2");
                // The default-entry group 340 and the "Normal" entry both point at placeholder
                // 1B4, which the layers also use as their plot style.
                lines.AddRange(new[] { "100", "AcDbDictionary", "281", "1", "3", "Normal", "350", "1B4", "100", "AcDbDictionaryWithDefault", "340", "1B4" });
                lines.AddRange(new[] { "0", "DICTIONARY", "5", "1D8" });
                AddReactors(lines, "1D2");
                // Dictionary 1D8 holds a single entry, SERIALNO, pointing at XRECORD 1DB.
                lines.AddRange(new[] { "100", "AcDbDictionary", "281", "1", "3", "SERIALNO", "350", "1DB" });

                // Paper-space layout: it is owned by the layout dictionary 1D4, and its trailing
                // 330 ties it to the *Paper_Space block record 1C7.
                lines.AddRange(new[] { "0", "LAYOUT", "5", "6D" });
                // The layout's reactor and owner is 1D4, the ACAD_LAYOUT dictionary that lists it
                // under the key Layout1.
                AddReactors(lines, "1D4");
                // The layout name under group 1 in AcDbLayout is Layout1, the same text as its key
                // in dictionary 1D4. The paper size 210.058 by 296.926 appears under both 44/45
                // and 140/141.
                lines.AddRange(new[]
                {
                    "100", "AcDbPlotSettings", "1", "", "2", "", "4", "", "6", "",
                    "40", "0", "41", "0", "42", "0", "43", "0", "44", "210.058", "45", "296.926",
                    "46", "0", "47", "0", "48", "0", "49", "0", "140", "210.058", "141", "296.926", "142", "1", "143", "1",
                    "70", "688", "72", "1", "73", "0", "74", "4", "7", "", "75", "16", "147", "1", "148", "0", "149", "0",
                    "100", "AcDbLayout", "1", "Layout1", "70", "0", "71", "1",
                    "10", "0", "20", "0", "11", "12", "21", "9", "12", "0", "22", "0", "32", "0",
                    "14", "0", "24", "0", "34", "0", "15", "0", "25", "0", "35", "0", "146", "0",
                    "13", "0", "23", "0", "33", "0", "16", "1", "26", "0", "36", "0", "17", "0", "27", "1", "37", "0",
                    "76", "0", "330", "1C7"
                });
                // Printer extended data must follow the layout's own groups, since 1001 groups
                // close out the object's data.
                AddPrinterData(lines);

                // Model layout: its trailing 330 links it to the *Model_Space block record 1C6.
                // Its 14/24/34 and 15 values reuse the drawing extents numbers.
                lines.AddRange(new[] { "0", "LAYOUT", "5", "7D" });
                // The Model layout is also owned by 1D4, where it is listed under the key Model.
                AddReactors(lines, "1D4");
                // The plot origin values 48/49 (-11.22266402, -5) are the negatives of 148/149
                // (11.22266402, 5), and 140/141 repeat those positive numbers. Unlike the paper
                // layout, this one has no group 70 in its plot settings.
                lines.AddRange(new[]
                {
                    "100", "AcDbPlotSettings", "1", "MiviTro Printer Drawing", "2", "", "4", "", "6", "",
                    "40", "0", "41", "0", "42", "0", "43", "0", "44", "210.058", "45", "296.926",
                    "46", "0", "47", "0", "48", "-11.22266402", "49", "-5", "140", "11.22266402", "141", "5", "142", "1", "143", "0.106853",
                    "72", "1", "73", "0", "74", "4", "7", "", "75", "0", "147", "1", "148", "11.22266402", "149", "5",
                    "100", "AcDbLayout", "1", "Model", "70", "1", "71", "0",
                    "10", "1", "20", "0", "11", "0", "21", "1", "12", "0", "22", "0", "32", "0",
                    "14", "106.5479", "24", "11.5584", "34", "12.0979", "15", "105.389", "25", "0", "35", "0", "146", "0",
                    "13", "0", "23", "0", "33", "0", "16", "1", "26", "0", "36", "0", "17", "0", "27", "1", "37", "0",
                    "76", "0", "330", "1C6"
                });
                // Both layouts end with the same 20 lines of printer data, so changing the sheet
                // size here means changing the paper layout's call output too.
                AddPrinterData(lines);

                // MLINESTYLE 1DA is the Standard entry of dictionary 1D5 and lists 1D5 as its
                // reactor and owner.
                lines.AddRange(new[] { "0", "MLINESTYLE", "5", "1DA" });
                AddReactors(lines, "1D5");
                // Group 71 = 2 announces two elements, and each element follows as a 49 offset, 62
                // colour and 6 linetype triple. The offsets +0.5 and -0.5 are symmetric, so the
                // two counts must change together.
                lines.AddRange(new[]
                {
                    "100", "AcDbMlineStyle", "2", "Standard", "70", "0", "3", "", "62", "256", "51", "90", "52", "90", "71", "2",
                    "49", "0.5", "62", "256", "6", "BYLAYER",
                    "49", "-0.5", "62", "256", "6", "BYLAYER"
                });
                // Placeholder 1B4 carries only its reactor block. It is the target of each layer's
                // 390 group and of both the Normal entry and the default group 340 in dictionary
                // 1D7.
                lines.AddRange(new[] { "0", "ACDBPLACEHOLDER", "5", "1B4" });
                AddReactors(lines, "1D7");
                // The XRECORD handle 1DB is the SERIALNO entry of dictionary 1D8, which is also
                // its reactor owner.
                lines.AddRange(new[] { "0", "XRECORD", "5", "1DB" });
                // 1DB is the highest handle in the drawing, and the header's $HANDSEED holds "
                // 1DC", one past it. New handles added anywhere have to stay below that seed or
                // the seed has to move.
                AddReactors(lines, "1D8");
                // The record's data is one 1000 string followed by two 1070 integers, 5 and 1.
                lines.AddRange(new[] { "100", "AcDbXrecord", "280", "1", "1000", "SERIAL_PLACEHOLDER", "1070", "5", "1070", "1" });
                lines.AddRange(new[] { "0", "XRECORD", "5", "1D9" });
                // XRECORD 1D9 is the DWGPROPS entry of root dictionary 1D2, so it names 1D2 as
                // both reactor and owner.
                AddReactors(lines, "1D2");
                // The ENDSEC and EOF lines here close the OBJECTS section and the file; anything
                // appended after this array would fall outside the drawing.
                lines.AddRange(new[]
                {
                    "100", "AcDbXrecord", "280", "1", "1", "DWGPROPS COOKIE",
                    "2", "", "3", "", "4", "", "6", "", "7", "", "8", "", "9", "",
                    "40", "0", "41", "0", "42", "0", "1", "", "90", "0",
                    "0", "ENDSEC",
                    "999", "Created By MiviTro :6.6022.1.0",
                    "0", "EOF"
                });
                // The list reaches this point only when every step succeeded.
                return lines;
            }
            catch
            {
                // Empty means the build failed; no partial content is kept.
                return new List<string>();
            }
        }

        /// <summary>
        /// Writes one header point variable at the origin: 9, the name, then 10/20/30 all set to
        /// "0" — eight lines per call.
        /// </summary>
        private static void AddZeroPoint(List<string> lines, string variable)
        {
            // The variable name is written verbatim, so the caller must include the leading "$".
            // Each call adds eight lines and keeps the list length even.
            lines.AddRange(new[] { "9", variable, "10", "0", "20", "0", "30", "0" });
        }

        /// <summary>
        /// Group 73 is derived from the elements passed, so it can't drift from the number of 49/74
        /// pairs written. Each element is written with 74 = 0, marking a plain dash, gap or dot.
        /// The helper does not check that the elements sum to patternLength.
        /// </summary>
        private static void AddLinetype(List<string> lines, string handle, string name, string description, string patternLength, params string[] elements)
        {
            // The fixed part is 22 lines, and each element adds four more. With no element
            // arguments, params supplies an empty array, so group 73 becomes "0". An explicit null
            // instead would throw at elements.Length, and inside LoadBoundary that turns the whole
            // result into an empty list.
            lines.AddRange(new[]
            {
                "0", "LTYPE", "5", handle, "330", "1B3", "100", "AcDbSymbolTableRecord", "100", "AcDbLinetypeTableRecord",
                "2", name, "70", "0", "3", description, "72", "65", "73", elements.Length.ToString(), "40", patternLength
            });
            // Elements are written in the order passed, which sets the order of dashes, gaps and
            // dots along the line.
            foreach (string element in elements)
            {
                lines.AddRange(new[] { "49", element, "74", "0" });
            }
        }

        /// <summary>
        /// Owner 1B5 is the LAYER table handle; the table's count group (70 = 3) should match the
        /// number of calls made.
        /// </summary>
        private static void AddLayer(List<string> lines, string handle, string name)
        {
            // Every layer gets the same colour, linetype, lineweight and plot style, and only the
            // handle and name vary. Each call writes 22 lines, and linetype Continuous and object
            // 1B4 have to exist elsewhere in the drawing.
            lines.AddRange(new[]
            {
                "0", "LAYER", "5", handle, "330", "1B5", "100", "AcDbSymbolTableRecord", "100", "AcDbLayerTableRecord",
                "2", name, "70", "0", "62", "7", "6", "Continuous", "370", "-3", "390", "1B4"
            });
        }

        /// <summary>
        /// Owner 1B9 is the APPID table; the table header declares 10 while eleven records are
        /// added by the caller.
        /// </summary>
        private static void AddAppId(List<string> lines, string handle, string name)
        {
            // Each record is 14 lines, with the name under group 2 and flags 70 = "0".
            lines.AddRange(new[]
            {
                "0", "APPID", "5", handle, "330", "1B9", "100", "AcDbSymbolTableRecord", "100", "AcDbRegAppTableRecord",
                "2", name, "70", "0"
            });
        }

        /// <summary>
        /// Owner 1C5 is the BLOCK_RECORD table; the layout argument becomes group 340.
        /// </summary>
        private static void AddBlockRecord(List<string> lines, string handle, string name, string layout)
        {
            // Each record is 14 lines. A layout of "0" writes the literal string "0" under group
            // 340, the same code that carries real layout handles.
            lines.AddRange(new[]
            {
                "0", "BLOCK_RECORD", "5", handle, "330", "1C5", "100", "AcDbSymbolTableRecord", "100", "AcDbBlockTableRecord",
                "2", name, "340", layout
            });
        }

        /// <summary>
        /// Every point repeats the layer name as xName extended data, so the APPID table must keep
        /// xName registered. Colour 1 is fixed for all points.
        /// </summary>
        private static void AddPoint(List<string> lines, string handle, string x, string y, string z)
        {
            // x, y and z are inserted as given, without parsing, so any text passed appears
            // unchanged under groups 10, 20 and 30. Each call writes 24 lines, and the xName data
            // comes last in the record.
            lines.AddRange(new[]
            {
                "0", "POINT", "5", handle, "330", "1C6", "100", "AcDbEntity", "8", "PTS-PTS1", "62", "1", "100", "AcDbPoint",
                "10", x, "20", y, "30", z, "1001", "xName", "1000", "PTS-PTS1"
            });
        }

        /// <summary>
        /// Writes an ACAD_REACTORS group listing the owner, followed by the 330 owner pointer. This
        /// adds eight lines, and the owner handle must already exist in the drawing.
        /// </summary>
        private static void AddReactors(List<string> lines, string owner)
        {
            // The same owner handle fills both the reactor list and the trailing 330 group, and
            // every caller in LoadBoundary uses it that way.
            lines.AddRange(new[] { "102", "{ACAD_REACTORS", "330", owner, "102", "}", "330", owner });
        }

        /// <summary>
        /// Sheet sizes are 210.058 by 296.926, matching the plot-settings paper values 44/45
        /// written just before each call.
        /// </summary>
        private static void AddPrinterData(List<string> lines)
        {
            // Each call writes 20 lines: five 1001 application names, each with one value. The
            // style sheet name is empty under 1000, and the sizes go under 1040 as real numbers.
            lines.AddRange(new[]
            {
                "1001", "VD_EX_PRINTER_DWG_STYLE_SHEET", "1000", "",
                "1001", "VD_EX_PRINTER_SIZEX", "1040", "210.058",
                "1001", "VD_EX_PRINTER_AVSIZEX", "1040", "210.058",
                "1001", "VD_EX_PRINTER_SIZEY", "1040", "296.926",
                "1001", "VD_EX_PRINTER_AVSIZEY", "1040", "296.926"
            });
        }
    }
}
