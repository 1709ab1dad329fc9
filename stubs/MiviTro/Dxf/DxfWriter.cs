// Stand-in: the core of the CAD component is not in the commit. Writes a document as a plain ASCII
// DXF (release 2000 layout: header, tables, blocks, entities, objects): layers, line types, text
// styles, blocks, and the figures as LINE, LWPOLYLINE, CIRCLE, ARC, ELLIPSE, TEXT, POINT, INSERT
// (with ATTRIB), ATTDEF and HATCH; extra properties go out as extended data.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;

namespace MiviTro.Professional.vdObjects
{
    internal sealed partial class DxfWriter
    {
        /// <summary>The application name the extra properties are written under.</summary>
        internal const string XDataApp = "XPROPERTIES";
        readonly vdDocument mDoc;
        readonly TextWriter mOut;
        int mHandle = 0x20;

        DxfWriter(vdDocument doc, TextWriter output) { mDoc = doc; mOut = output; }

        public static void Write(vdDocument doc, string fileName)
        {
            using (StreamWriter w = new StreamWriter(fileName, false, Encoding.GetEncoding(1252))) { w.NewLine = "\r\n"; new DxfWriter(doc, w).WriteAll(); }
        }

        void P(int code, string value) { mOut.WriteLine(code.ToString(CultureInfo.InvariantCulture).PadLeft(3)); mOut.WriteLine(value ?? ""); }
        void P(int code, int value) { P(code, value.ToString(CultureInfo.InvariantCulture)); }
        void P(int code, double value) { P(code, value.ToString("0.0##############", CultureInfo.InvariantCulture)); }
        void Pt(int code, gPoint p) { P(code, p.x); P(code + 10, p.y); P(code + 20, p.z); }
        string NewHandle() { return (mHandle++).ToString("X"); }
        string H(string type, string owner) { string h = NewHandle(); P(0, type); P(5, h); P(330, owner); return h; }
        static double Deg(double rad) { return Globals.RadiansToDegrees(rad); }

        void WriteAll()
        {
            Box ext = mDoc.Model.Entities.GetBoundingBox(true, true);
            if (ext.IsEmpty) ext = new Box(new gPoint(), new gPoint());
            P(0, "SECTION"); P(2, "HEADER");
            P(9, "$ACADVER"); P(1, "AC1015");
            P(9, "$DWGCODEPAGE"); P(3, "ANSI_1252");
            P(9, "$INSBASE"); Pt(10, mDoc.BasePoint);
            P(9, "$EXTMIN"); Pt(10, ext.Min);
            P(9, "$EXTMAX"); Pt(10, ext.Max);
            P(9, "$INSUNITS"); P(70, (int)mDoc.InsUnits);
            P(9, "$PDMODE"); P(70, mDoc.PointStyleMode);
            P(9, "$PDSIZE"); P(40, mDoc.PointStyleSize);
            P(9, "$HANDSEED"); P(5, "FFFFF");
            P(0, "ENDSEC");
            P(0, "SECTION"); P(2, "CLASSES"); P(0, "ENDSEC");

            // Block records are numbered first: the tables and blocks refer to them.
            List<vdBlock> blocks = new List<vdBlock>();
            foreach (vdBlock b in mDoc.Blocks) if (!b.Deleted && !b.IsXref && !b.Name.StartsWith("*")) blocks.Add(b);
            Dictionary<string, string> records = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string recTable = NewHandle();
            records["*Model_Space"] = NewHandle(); records["*Paper_Space"] = NewHandle();
            foreach (vdBlock b in blocks) records[b.Name] = NewHandle();

            P(0, "SECTION"); P(2, "TABLES");
            string t = Table("VPORT", 1);
            H("VPORT", t); P(100, "AcDbSymbolTableRecord"); P(100, "AcDbViewportTableRecord"); P(2, "*Active"); P(70, 0);
            P(10, 0.0); P(20, 0.0); P(11, 1.0); P(21, 1.0); P(12, mDoc.ViewCenter.x); P(22, mDoc.ViewCenter.y); P(40, mDoc.ViewSize); P(41, 1.5);
            P(0, "ENDTAB");
            List<vdLineType> lts = new List<vdLineType>();
            foreach (vdLineType lt in mDoc.LineTypes) if (!lt.Deleted && !IsStdLineType(lt.Name)) lts.Add(lt);
            t = Table("LTYPE", lts.Count + 3);
            LType(t, "ByBlock", "", null); LType(t, "ByLayer", "", null); LType(t, "Continuous", "Solid line", null);
            foreach (vdLineType lt in lts) LType(t, lt.Name, lt.Description, lt.Segments);
            P(0, "ENDTAB");
            List<vdLayer> layers = new List<vdLayer>();
            foreach (vdLayer l in mDoc.Layers) if (!l.Deleted) layers.Add(l);
            t = Table("LAYER", layers.Count);
            foreach (vdLayer l in layers)
            {
                H("LAYER", t); P(100, "AcDbSymbolTableRecord"); P(100, "AcDbLayerTableRecord"); P(2, l.Name);
                P(70, (l.Frozen ? 1 : 0) | (l.Lock ? 4 : 0));
                int aci = Aci(l.PenColor, 7);
                P(62, l._LayerOff ? -aci : aci);
                if (l.PenColor.ColorFlag == vdColor.ColorType.ByColor) P(420, l.PenColor.SystemColor.ToArgb() & 0xFFFFFF);
                P(6, LtName(l.LineType, "Continuous"));
                P(370, l.LineWeight >= 0 ? (int)l.LineWeight : -3);
            }
            P(0, "ENDTAB");
            List<vdTextstyle> styles = new List<vdTextstyle>();
            foreach (vdTextstyle s in mDoc.TextStyles) if (!s.Deleted) styles.Add(s);
            t = Table("STYLE", styles.Count);
            foreach (vdTextstyle s in styles)
            {
                H("STYLE", t); P(100, "AcDbSymbolTableRecord"); P(100, "AcDbTextStyleTableRecord"); P(2, s.Name); P(70, 0);
                P(40, s.Height); P(41, s.WidthFactor); P(50, 0.0); P(71, 0); P(42, 2.5); P(3, FontFile(s.FontFile)); P(4, "");
            }
            P(0, "ENDTAB");
            t = Table("VIEW", 0); P(0, "ENDTAB");
            t = Table("UCS", 0); P(0, "ENDTAB");
            t = Table("APPID", 2);
            foreach (string app in new[] { "ACAD", XDataApp }) { H("APPID", t); P(100, "AcDbSymbolTableRecord"); P(100, "AcDbRegAppTableRecord"); P(2, app); P(70, 0); }
            P(0, "ENDTAB");
            t = NewHandle();
            P(0, "TABLE"); P(2, "DIMSTYLE"); P(5, t); P(330, "0"); P(100, "AcDbSymbolTable"); P(70, 1); P(100, "AcDbDimStyleTable"); P(71, 0);
            P(0, "DIMSTYLE"); P(105, NewHandle()); P(330, t); P(100, "AcDbSymbolTableRecord"); P(100, "AcDbDimStyleTableRecord"); P(2, "Standard"); P(70, 0);
            P(0, "ENDTAB");
            P(0, "TABLE"); P(2, "BLOCK_RECORD"); P(5, recTable); P(330, "0"); P(100, "AcDbSymbolTable"); P(70, records.Count);
            foreach (KeyValuePair<string, string> r in records)
            {
                P(0, "BLOCK_RECORD"); P(5, r.Value); P(330, recTable); P(100, "AcDbSymbolTableRecord"); P(100, "AcDbBlockTableRecord"); P(2, r.Key);
                // The model layout's extra properties travel on its block record.
                if (r.Key == "*Model_Space") XData(mDoc.Model);
            }
            P(0, "ENDTAB");
            P(0, "ENDSEC");

            P(0, "SECTION"); P(2, "BLOCKS");
            BlockStart("*Model_Space", records["*Model_Space"], new gPoint(), false); BlockEnd(records["*Model_Space"], false);
            BlockStart("*Paper_Space", records["*Paper_Space"], new gPoint(), true); BlockEnd(records["*Paper_Space"], true);
            foreach (vdBlock b in blocks)
            {
                BlockStart(b.Name, records[b.Name], b.Origin, false);
                foreach (vdFigure f in b.Entities) Figure(f, records[b.Name]);
                BlockEnd(records[b.Name], false);
            }
            P(0, "ENDSEC");

            P(0, "SECTION"); P(2, "ENTITIES");
            foreach (vdFigure f in mDoc.Model.Entities) Figure(f, records["*Model_Space"]);
            P(0, "ENDSEC");

            P(0, "SECTION"); P(2, "OBJECTS");
            string root = NewHandle(), groups = NewHandle();
            P(0, "DICTIONARY"); P(5, root); P(330, "0"); P(100, "AcDbDictionary"); P(281, 1); P(3, "ACAD_GROUP"); P(350, groups);
            P(0, "DICTIONARY"); P(5, groups); P(330, root); P(100, "AcDbDictionary"); P(281, 1);
            P(0, "ENDSEC");
            P(0, "EOF");
        }

        string Table(string name, int count)
        {
            string h = NewHandle();
            P(0, "TABLE"); P(2, name); P(5, h); P(330, "0"); P(100, "AcDbSymbolTable"); P(70, count);
            return h;
        }
        static bool IsStdLineType(string n)
        {
            return string.Equals(n, "ByBlock", StringComparison.OrdinalIgnoreCase) || string.Equals(n, "ByLayer", StringComparison.OrdinalIgnoreCase)
                || string.Equals(n, "Continuous", StringComparison.OrdinalIgnoreCase) || string.Equals(n, "Solid", StringComparison.OrdinalIgnoreCase);
        }
        void LType(string table, string name, string description, List<double> segments)
        {
            H("LTYPE", table); P(100, "AcDbSymbolTableRecord"); P(100, "AcDbLinetypeTableRecord"); P(2, name); P(70, 0); P(3, description); P(72, 65);
            int n = segments == null ? 0 : segments.Count;
            double len = 0;
            if (segments != null) foreach (double d in segments) len += Math.Abs(d);
            P(73, n); P(40, len);
            for (int i = 0; i < n; i++) { P(49, segments[i]); P(74, 0); }
        }
        static string LtName(vdLineType lt, string solid)
        {
            if (lt == null) return solid;
            return string.Equals(lt.Name, "Solid", StringComparison.OrdinalIgnoreCase) ? "Continuous" : lt.Name;
        }
        static string FontFile(string font)
        {
            if (string.IsNullOrEmpty(font)) return "arial.ttf";
            return Path.HasExtension(font) ? font : font + ".ttf";
        }
        void BlockStart(string name, string record, gPoint origin, bool paper)
        {
            H("BLOCK", record); P(100, "AcDbEntity"); if (paper) P(67, 1); P(8, "0"); P(100, "AcDbBlockBegin"); P(2, name); P(70, 0); Pt(10, origin); P(3, name); P(1, "");
        }
        void BlockEnd(string record, bool paper) { H("ENDBLK", record); P(100, "AcDbEntity"); if (paper) P(67, 1); P(8, "0"); P(100, "AcDbBlockEnd"); }

        /// <summary>The CAD colour number of a colour (256 by layer, 0 by block; a true colour gives the nearest number).</summary>
        static int Aci(vdColor c, int byLayer)
        {
            switch (c.ColorFlag)
            {
                case vdColor.ColorType.ByLayer: return byLayer;
                case vdColor.ColorType.ByBlock: return 0;
                case vdColor.ColorType.Foreground: return 7;
                case vdColor.ColorType.ByColorIndex: return Math.Max(1, Math.Min(255, c.ColorIndex + 1));
            }
            Color col = c.SystemColor;
            int best = 7; double bd = double.MaxValue;
            for (int i = 1; i < 256; i++)
            {
                double d = vdRender.ColorDistance(col, vdPalette.AciColor(i));
                if (d < bd) { bd = d; best = i; }
            }
            return best;
        }

        /// <summary>The codes every entity starts with: handle, owner, layer, line type, colour, weight, visibility.</summary>
        void Common(string type, vdFigure f, string owner, string subclass)
        {
            H(type, owner); P(100, "AcDbEntity");
            P(8, f.Layer == null ? "0" : f.Layer.Name);
            if (f.LineType != null && !string.Equals(f.LineType.Name, "ByLayer", StringComparison.OrdinalIgnoreCase)) P(6, LtName(f.LineType, "Continuous"));
            WriteColor(f.PenColor);
            if (f.LineWeight != VdConstLineWeight.LW_BYLAYER) P(370, (int)f.LineWeight);
            if (f.LineTypeScale != 1.0) P(48, f.LineTypeScale);
            if (f.visibility == vdFigure.VisibilityEnum.Invisible) P(60, 1);
            if (subclass != null) P(100, subclass);
        }
        void WriteColor(vdColor c)
        {
            int aci = Aci(c, 256);
            if (aci != 256) P(62, aci);
            if (c.ColorFlag == vdColor.ColorType.ByColor) P(420, c.SystemColor.ToArgb() & 0xFFFFFF);
        }
        void XData(vdBaseObject f)
        {
            if (f.XPropertiesRef == null) return;
            P(1001, XDataApp);
            foreach (vdXProperty x in f.XProperties) { P(1000, x.Name); P(1000, x.PropValue == null ? "" : Convert.ToString(x.PropValue, CultureInfo.InvariantCulture)); }
        }

        void Figure(vdFigure f, string owner)
        {
            if (f == null || f.Deleted) return;
            if (f is vdLine)
            {
                vdLine l = (vdLine)f;
                Common("LINE", f, owner, "AcDbLine"); Pt(10, l.StartPoint); Pt(11, l.EndPoint);
            }
            else if (f is vdPolyline)
            {
                vdPolyline pl = (vdPolyline)f;
                LwPolyline(f, owner, pl.VertexList, pl.Flag == VdConstPlineFlag.PlFlagCLOSE);
            }
            else if (f is vdRect)
            {
                vdPolyline pl = ((vdRect)f).AsPolyline();
                LwPolyline(f, owner, pl.VertexList, true);
            }
            else if (f is vdCircle)
            {
                vdCircle c = (vdCircle)f;
                Common("CIRCLE", f, owner, "AcDbCircle"); Pt(10, c.Center); P(40, c.Radius);
            }
            else if (f is vdArc)
            {
                vdArc a = (vdArc)f;
                Common("ARC", f, owner, "AcDbCircle"); Pt(10, a.Center); P(40, a.Radius);
                P(100, "AcDbArc"); P(50, Deg(a.StartAngle)); P(51, Deg(a.EndAngle));
            }
            else if (f is vdEllipse)
            {
                vdEllipse e = (vdEllipse)f;
                Common("ELLIPSE", f, owner, "AcDbEllipse"); Pt(10, e.Center);
                P(11, e.MajorLength * Math.Cos(e.MajorAngle)); P(21, e.MajorLength * Math.Sin(e.MajorAngle)); P(31, 0.0);
                P(40, e.MajorLength == 0 ? 1.0 : e.MinorLength / e.MajorLength);
                double end = Globals.FixAngle(e.EndAngle - e.StartAngle);
                P(41, e.StartAngle); P(42, e.StartAngle + (end == 0 ? 2 * Math.PI : end));
            }
            else if (f is vdAttribDef)
            {
                vdAttribDef d = (vdAttribDef)f;
                Text("ATTDEF", d, owner, "AcDbAttributeDefinition");
                P(3, d.PromptString); P(2, d.TagString); P(70, (d.InVisibleMode ? 1 : 0) | (d.IsConstant ? 2 : 0) | (d.IsLockedPosition ? 16 : 0));
                if (d.VerJustify != VdConstVerJust.VdTextVerBaseLine) P(74, (int)d.VerJustify);
            }
            else if (f is vdText)
            {
                vdText tx = (vdText)f;
                Text("TEXT", tx, owner, null);
                P(100, "AcDbText");
                if (tx.VerJustify != VdConstVerJust.VdTextVerBaseLine) P(73, (int)tx.VerJustify);
            }
            else if (f is vdPoint)
            {
                Common("POINT", f, owner, "AcDbPoint"); Pt(10, ((vdPoint)f).InsertionPoint);
            }
            else if (f is vdInsert)
            {
                vdInsert ins = (vdInsert)f;
                if (ins.Block == null) return;
                Common("INSERT", f, owner, "AcDbBlockReference");
                if (ins.Attributes.Count > 0) P(66, 1);
                P(2, ins.Block.Name); Pt(10, ins.InsertionPoint);
                P(41, ins.Xscale); P(42, ins.Yscale); P(43, ins.Zscale); P(50, Deg(ins.Rotation));
                if (ins.Columns > 1 || ins.Rows > 1) { P(70, ins.Columns); P(71, ins.Rows); P(44, ins.ColumnDist); P(45, ins.RowDist); }
                XData(f);
                if (ins.Attributes.Count > 0)
                {
                    foreach (vdAttrib a in ins.Attributes)
                    {
                        Text("ATTRIB", a, owner, "AcDbAttribute");
                        P(2, a.TagString); P(70, (a.InVisibleMode ? 1 : 0) | (a.IsConstant ? 2 : 0) | (a.IsLockedPosition ? 16 : 0));
                        if (a.VerJustify != VdConstVerJust.VdTextVerBaseLine) P(74, (int)a.VerJustify);
                    }
                    H("SEQEND", owner); P(100, "AcDbEntity"); P(8, f.Layer == null ? "0" : f.Layer.Name);
                }
                return;
            }
            else if (f is vdPolyhatch)
            {
                vdPolyhatch ph = (vdPolyhatch)f;
                if (ph.HatchProperties == null || ph.HatchProperties.FillMode == VdConstFill.VdFillModeNone) return;
                List<gPoints> outlines = new List<gPoints>();
                foreach (vdCurves cs in ph.PolyCurves)
                {
                    if (cs.Deleted) continue;
                    gPoints o = new gPoints();
                    foreach (vdCurve c in cs) foreach (gPoint q in c.GetSamplePoints()) o.Add(q);
                    outlines.Add(o);
                }
                Hatch(f, ph.HatchProperties, outlines, owner);
                return;
            }
            else
            {
                // Other figures go out as the simpler figures they are made of.
                vdEntities parts = f.Explode();
                if (parts != null) foreach (vdFigure p in parts) Figure(p, owner);
                return;
            }
            XData(f);
            vdCurve curve = f as vdCurve;
            if (curve != null && curve.HatchProperties != null && curve.HatchProperties.FillMode != VdConstFill.VdFillModeNone)
                Hatch(curve, curve.HatchProperties, new List<gPoints> { curve.GetSamplePoints() }, owner);
        }

        void LwPolyline(vdFigure f, string owner, Vertexes v, bool closed)
        {
            Common("LWPOLYLINE", f, owner, "AcDbPolyline");
            P(90, v.Count); P(70, closed ? 1 : 0); P(43, 0.0);
            if (v.Count > 0 && v[0].z != 0) P(38, v[0].z);
            foreach (Vertex p in v) { P(10, p.x); P(20, p.y); if (p.Bulge != 0) P(42, p.Bulge); }
        }

        /// <summary>TEXT, ATTRIB and ATTDEF share the text codes: the baseline start (10), and the justification point (11) when justified.</summary>
        void Text(string type, vdText t, string owner, string subclass)
        {
            Common(type, t, owner, "AcDbText");
            Pt(10, t.BaseLineStart); P(40, t.Height); P(1, t.TextString);
            if (t.Rotation != 0) P(50, Deg(t.Rotation));
            if (t.WidthFactor != 1.0) P(41, t.WidthFactor);
            if (t.Style != null) P(7, t.Style.Name);
            bool justified = t.HorJustify != VdConstHorJust.VdTextHorLeft || t.VerJustify != VdConstVerJust.VdTextVerBaseLine;
            if (t.HorJustify != VdConstHorJust.VdTextHorLeft) P(72, (int)t.HorJustify);
            if (justified) Pt(11, t.InsertionPoint);
            if (subclass != null) P(100, subclass);
        }

        /// <summary>A fill: each outline a closed polyline path.</summary>
        void Hatch(vdFigure c, vdHatchProperties h, List<gPoints> outlines, string owner)
        {
            bool solid = h.FillMode == VdConstFill.VdFillModeSolid || h.HatchPattern == null || string.Equals(h.HatchPattern.Name, "SOLID", StringComparison.OrdinalIgnoreCase);
            List<gPoints> paths = new List<gPoints>();
            foreach (gPoints o in outlines)
            {
                gPoints outline = (gPoints)o.Clone();
                outline.RemoveEqualPoints();
                if (outline.Count > 2 && outline[0].AreEqual(outline[outline.Count - 1])) outline.RemoveLast();
                if (outline.Count >= 3) paths.Add(outline);
            }
            if (paths.Count == 0) return;
            H("HATCH", owner); P(100, "AcDbEntity"); P(8, c.Layer == null ? "0" : c.Layer.Name);
            vdColor fill = h.FillColor.ByBlock || h.FillColor.ByLayer ? c.PenColor : h.FillColor;
            WriteColor(fill);
            P(100, "AcDbHatch"); P(10, 0.0); P(20, 0.0); P(30, 0.0); P(210, 0.0); P(220, 0.0); P(230, 1.0);
            P(2, solid ? "SOLID" : h.HatchPattern.Name); P(70, solid ? 1 : 0); P(71, 0); P(91, paths.Count);
            foreach (gPoints outline in paths)
            {
                P(92, 3); P(72, 0); P(73, 1); P(93, outline.Count);
                foreach (gPoint p in outline) { P(10, p.x); P(20, p.y); }
                P(97, 0);
            }
            P(75, 0); P(76, 1);
            if (!solid)
            {
                P(52, Deg(h.HatchAngle)); P(41, h.HatchScale); P(77, 0);
                P(78, h.HatchPattern.PatternLines.Count);
                foreach (grPatternLine l in h.HatchPattern.PatternLines)
                {
                    P(53, Deg(l.Angle)); P(43, l.OriginX); P(44, l.OriginY); P(45, l.OffsetX); P(46, l.OffsetY);
                    P(79, l.Dashes.Count);
                    foreach (double d in l.Dashes) P(49, d);
                }
            }
            P(98, 0);
        }
    }
}
