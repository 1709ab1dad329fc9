// Stand-in: the core of the CAD component is not in the commit. Reads an ASCII DXF into a document:
// layers, line types, text styles, blocks, and LINE, LWPOLYLINE, POLYLINE, CIRCLE, ARC, ELLIPSE,
// TEXT, MTEXT, POINT, INSERT (with ATTRIB), ATTDEF and HATCH; other entities are skipped.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;

namespace MiviTro.Professional.vdObjects
{
    internal sealed partial class DxfReader
    {
        struct Pair
        {
            public int Code; public string Value;
            public double D { get { double d; double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out d); return d; } }
            public int I { get { int i; int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out i); return i; } }
        }
        /// <summary>The codes of one entity or table entry (after its 0 code).</summary>
        sealed class Group
        {
            public string Type;
            public readonly List<Pair> Pairs = new List<Pair>();
            public bool Has(int code) { foreach (Pair p in Pairs) if (p.Code == code) return true; return false; }
            public string S(int code, string def) { foreach (Pair p in Pairs) if (p.Code == code) return p.Value; return def; }
            public double D(int code, double def) { foreach (Pair p in Pairs) if (p.Code == code) return p.D; return def; }
            public int I(int code, int def) { foreach (Pair p in Pairs) if (p.Code == code) return p.I; return def; }
            public gPoint Pt(int code) { return new gPoint(D(code, 0), D(code + 10, 0), D(code + 20, 0)); }
        }

        readonly vdDocument mDoc;
        readonly List<Pair> mPairs = new List<Pair>();
        int mPos;
        readonly List<KeyValuePair<vdInsert, string>> mPendingInserts = new List<KeyValuePair<vdInsert, string>>();

        DxfReader(vdDocument doc) { mDoc = doc; }

        public static bool Read(vdDocument doc, string fileName)
        {
            // The code page is fixed at 1252, with a byte order mark still taking precedence;
            // ReadHeader reads only $INSBASE, $PDMODE, $PDSIZE and $INSUNITS, so a $DWGCODEPAGE in
            // the file has no effect in this stub.
            using (StreamReader r = new StreamReader(fileName, Encoding.GetEncoding(1252), true)) return Read(doc, r);
        }
        public static bool Read(vdDocument doc, TextReader r)
        {
            DxfReader reader = new DxfReader(doc);
            if (!reader.Load(r)) return false;
            reader.ReadSections();
            return true;
        }

        /// <summary>Reads the code/value lines; false when the text is not DXF.</summary>
        bool Load(TextReader r)
        {
            string code;
            while ((code = r.ReadLine()) != null)
            {
                string value = r.ReadLine();
                if (value == null) break;
                int c;
                if (!int.TryParse(code.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out c)) return false;
                mPairs.Add(new Pair { Code = c, Value = c == 1 || c == 3 || c == 1000 ? value : value.Trim() });
            }
            // Only ASCII DXF is read here: a binary DXF fails the integer parse of its first line
            // and Load returns false.
            foreach (Pair p in mPairs) if (p.Code == 999) continue; else return p.Code == 0 && p.Value == "SECTION";
            return false;
        }

        bool AtEnd { get { return mPos >= mPairs.Count; } }
        Pair Cur { get { return mPairs[mPos]; } }
        bool Is(string type) { return !AtEnd && Cur.Code == 0 && Cur.Value == type; }

        /// <summary>The group starting at the current 0 code; the position moves to the next 0 code.</summary>
        Group Next()
        {
            Group g = new Group { Type = Cur.Value };
            mPos++;
            while (!AtEnd && Cur.Code != 0) { g.Pairs.Add(Cur); mPos++; }
            return g;
        }

        void ReadSections()
        {
            while (!AtEnd)
            {
                if (!Is("SECTION")) { mPos++; continue; }
                Group s = Next();
                string name = s.S(2, "");
                if (name == "HEADER") ReadHeader();
                else if (name == "TABLES") ReadTables();
                else if (name == "BLOCKS") ReadBlocks();
                else if (name == "ENTITIES") ReadEntities(mDoc.Model.Entities, "ENDSEC");
                else SkipTo("ENDSEC");
            }
            foreach (KeyValuePair<vdInsert, string> p in mPendingInserts) p.Key.Block = mDoc.Blocks.FindName(p.Value);
            mDoc.EnsureDefaults();
            mDoc.ActiveLayer = mDoc.Layers.Standard;
        }
        void SkipTo(string type) { while (!AtEnd && !Is(type)) mPos++; if (!AtEnd) mPos++; }

        void ReadHeader()
        {
            while (!AtEnd && !Is("ENDSEC"))
            {
                Pair p = Cur; mPos++;
                if (p.Code != 9) continue;
                if (p.Value == "$INSBASE") { gPoint b = new gPoint(); while (!AtEnd && Cur.Code != 9 && Cur.Code != 0) { if (Cur.Code == 10) b.x = Cur.D; if (Cur.Code == 20) b.y = Cur.D; if (Cur.Code == 30) b.z = Cur.D; mPos++; } mDoc.BasePoint = b; }
                else if (p.Value == "$PDMODE" && !AtEnd && Cur.Code == 70) mDoc.PointStyleMode = Cur.I;
                else if (p.Value == "$PDSIZE" && !AtEnd && Cur.Code == 40) mDoc.PointStyleSize = Cur.D;
                else if (p.Value == "$INSUNITS" && !AtEnd && Cur.Code == 70) { int u = Cur.I; mDoc.InsUnits = u >= 0 && u <= 7 ? (vdDocument.InsUnitsEnum)u : vdDocument.InsUnitsEnum.None; }
            }
            SkipTo("ENDSEC");
        }

        void ReadTables()
        {
            while (!AtEnd && !Is("ENDSEC"))
            {
                if (Cur.Code != 0) { mPos++; continue; }
                Group g = Next();
                if (g.Type == "LTYPE") ReadLineType(g);
                else if (g.Type == "LAYER") ReadLayer(g);
                else if (g.Type == "STYLE") ReadStyle(g);
                else if (g.Type == "BLOCK_RECORD" && string.Equals(g.S(2, ""), "*Model_Space", StringComparison.OrdinalIgnoreCase)) ReadXData(mDoc.Model, g);
            }
            SkipTo("ENDSEC");
        }
        void ReadLineType(Group g)
        {
            string name = g.S(2, "");
            if (name == "" || string.Equals(name, "ByLayer", StringComparison.OrdinalIgnoreCase) || string.Equals(name, "ByBlock", StringComparison.OrdinalIgnoreCase)
                || string.Equals(name, "Continuous", StringComparison.OrdinalIgnoreCase)) return;
            vdLineType lt = mDoc.LineTypes.Add(name);
            lt.Description = g.S(3, "");
            lt.Segments.Clear();
            foreach (Pair p in g.Pairs) if (p.Code == 49) lt.Segments.Add(p.D);
        }
        void ReadLayer(Group g)
        {
            string name = g.S(2, "");
            if (name == "") return;
            vdLayer l = mDoc.Layers.Add(name);
            int flags = g.I(70, 0), aci = g.I(62, 7);
            l.Frozen = (flags & 1) != 0; l.Lock = (flags & 4) != 0; l._LayerOff = aci < 0;
            l.PenColor = g.Has(420) ? new vdColor(Color.FromArgb(255, Color.FromArgb(g.I(420, 0)))) : IndexColor(Math.Abs(aci));
            l.LineType = LineTypeOf(g.S(6, "Continuous"));
            int lw = g.I(370, -3);
            l.LineWeight = lw >= 0 ? (VdConstLineWeight)lw : VdConstLineWeight.LW_DEFAULT;
        }
        void ReadStyle(Group g)
        {
            string name = g.S(2, "");
            if (name == "" || (g.I(70, 0) & 1) != 0) return;
            vdTextstyle s = mDoc.TextStyles.Add(name);
            s.FontFile = g.S(3, s.FontFile); s.Height = g.D(40, 0); s.WidthFactor = g.D(41, 1.0);
        }

        void ReadBlocks()
        {
            while (!AtEnd && !Is("ENDSEC"))
            {
                if (!Is("BLOCK")) { mPos++; continue; }
                Group b = Next();
                string name = b.S(2, "");
                if (name == "" || name.StartsWith("*") || (b.I(70, 0) & 4) != 0) { SkipTo("ENDBLK"); continue; }
                vdBlock block = mDoc.Blocks.Add(name);
                block.Origin = b.Pt(10);
                block.Entities.RemoveAll();
                ReadEntities(block.Entities, "ENDBLK");
            }
            SkipTo("ENDSEC");
        }

        void ReadEntities(vdEntities target, string end)
        {
            while (!AtEnd && !Is(end) && !Is("ENDSEC"))
            {
                if (Cur.Code != 0) { mPos++; continue; }
                Group g = Next();
                vdFigure f = null;
                switch (g.Type)
                {
                    case "LINE": f = new vdLine(mDoc, g.Pt(10), g.Pt(11)); break;
                    case "LWPOLYLINE": f = LwPolyline(g); break;
                    case "POLYLINE": f = Polyline(g); break;
                    case "CIRCLE": f = new vdCircle(mDoc, g.Pt(10), g.D(40, 0)); break;
                    case "ARC":
                        vdArc a = new vdArc(mDoc) { Center = g.Pt(10), Radius = g.D(40, 0) };
                        a.StartAngle = Globals.DegreesToRadians(g.D(50, 0)); a.EndAngle = Globals.DegreesToRadians(g.D(51, 0));
                        f = a; break;
                    case "ELLIPSE":
                        gPoint ax = g.Pt(11);
                        vdEllipse e = new vdEllipse(mDoc) { Center = g.Pt(10) };
                        e.MajorLength = Math.Sqrt(ax.x * ax.x + ax.y * ax.y); e.MinorLength = e.MajorLength * g.D(40, 1);
                        e.MajorAngle = Math.Atan2(ax.y, ax.x); e.StartAngle = g.D(41, 0); e.EndAngle = g.D(42, 2 * Math.PI);
                        f = e; break;
                    case "TEXT": f = Text(new vdText(mDoc), g, 73); break;
                    case "ATTDEF":
                        vdAttribDef d = (vdAttribDef)Text(new vdAttribDef(mDoc), g, 74);
                        d.TagString = g.S(2, ""); d.PromptString = g.S(3, "");
                        int df = g.I(70, 0); d.InVisibleMode = (df & 1) != 0; d.IsConstant = (df & 2) != 0; d.IsLockedPosition = (df & 16) != 0;
                        f = d; break;
                    case "MTEXT": f = MText(g); break;
                    case "POINT": f = new vdPoint(mDoc, g.Pt(10)); break;
                    case "INSERT": f = Insert(g); break;
                    case "HATCH": f = Hatch(g); break;
                }
                if (f == null) continue;
                // Group 67 = 1 marks a paper-space entity in DXF; this stub drops such entities
                // instead of placing them on a layout.
                if (g.I(67, 0) == 1) continue;
                Common(f, g);
                target.AddItem(f);
            }
        }

        vdColor IndexColor(int aci)
        {
            if (aci == 0) return new vdColor(vdColor.ColorType.ByBlock);
            if (aci == 256) return new vdColor(vdColor.ColorType.ByLayer);
            vdColor c = new vdColor(); c.ColorIndex = aci - 1; return c;
        }
        vdLineType LineTypeOf(string name)
        {
            if (string.Equals(name, "Continuous", StringComparison.OrdinalIgnoreCase)) return mDoc.LineTypes.Solid;
            if (string.Equals(name, "ByLayer", StringComparison.OrdinalIgnoreCase)) return mDoc.LineTypes.ByLayer;
            if (string.Equals(name, "ByBlock", StringComparison.OrdinalIgnoreCase)) return mDoc.LineTypes.ByBlock;
            return mDoc.LineTypes.FindName(name) ?? mDoc.LineTypes.Add(name);
        }

        /// <summary>Layer, line type, colour, weight, visibility and the extra properties of the entity.</summary>
        void Common(vdFigure f, Group g)
        {
            f.Layer = mDoc.Layers.Add(g.S(8, "0"));
            f.LineType = LineTypeOf(g.S(6, "ByLayer"));
            f.PenColor = g.Has(420) ? new vdColor(Color.FromArgb(255, Color.FromArgb(g.I(420, 0)))) : IndexColor(g.I(62, 256));
            f.LineWeight = (VdConstLineWeight)g.I(370, -1);
            f.LineTypeScale = g.D(48, 1.0);
            if (g.I(60, 0) == 1) f.visibility = vdFigure.VisibilityEnum.Invisible;
            ReadXData(f, g);
        }

        /// <summary>The extra properties written as name/value strings under this stand-in's application name.</summary>
        static void ReadXData(vdBaseObject f, Group g)
        {
            bool ours = false;
            string name = null;
            foreach (Pair p in g.Pairs)
            {
                if (p.Code == 1001) { ours = p.Value == DxfWriter.XDataApp; name = null; continue; }
                if (!ours || p.Code != 1000) continue;
                if (name == null) name = p.Value;
                else { f.XProperties.AddItem(new vdXProperty { Name = name, PropValue = p.Value }); name = null; }
            }
        }

        vdFigure LwPolyline(Group g)
        {
            vdPolyline pl = new vdPolyline(mDoc);
            double z = g.D(38, 0);
            Vertex last = null;
            foreach (Pair p in g.Pairs)
            {
                if (p.Code >= 1000) break;
                if (p.Code == 10) { last = new Vertex(p.D, 0, z, 0); pl.VertexList.Add(last); }
                else if (p.Code == 20 && last != null) last.y = p.D;
                else if (p.Code == 42 && last != null) last.Bulge = p.D;
            }
            if ((g.I(70, 0) & 1) != 0) pl.Flag = VdConstPlineFlag.PlFlagCLOSE;
            return pl;
        }
        /// <summary>An old-style polyline: its VERTEX entities follow it up to SEQEND.</summary>
        vdFigure Polyline(Group g)
        {
            vdPolyline pl = new vdPolyline(mDoc);
            while (!AtEnd && Is("VERTEX"))
            {
                Group v = Next();
                // DXF vertex flags 16 and 128 mark 3D mesh and polyface vertices; this stub skips
                // them, so such polylines keep only their plain vertices.
                if ((v.I(70, 0) & (16 | 128)) != 0) continue;
                pl.VertexList.Add(new Vertex(v.D(10, 0), v.D(20, 0), v.D(30, 0), v.D(42, 0)));
            }
            if (Is("SEQEND")) Next();
            if ((g.I(70, 0) & 1) != 0) pl.Flag = VdConstPlineFlag.PlFlagCLOSE;
            return pl;
        }
        /// <summary>The text codes: the justification point is 11 when justified, 10 otherwise.</summary>
        vdText Text(vdText t, Group g, int verCode)
        {
            t.TextString = g.S(1, ""); t.Height = g.D(40, 1.0); t.Rotation = Globals.DegreesToRadians(g.D(50, 0)); t.WidthFactor = g.D(41, 1.0);
            string style = g.S(7, null);
            if (style != null) t.Style = mDoc.TextStyles.FindName(style) ?? mDoc.TextStyles.Add(style);
            int h = g.I(72, 0), v = g.I(verCode, 0);
            if (h == 3 || h == 5) h = 0;
            t.HorJustify = (VdConstHorJust)Math.Max(0, Math.Min(4, h));
            t.VerJustify = (VdConstVerJust)Math.Max(0, Math.Min(3, v));
            t.InsertionPoint = (h != 0 || v != 0) && g.Has(11) ? g.Pt(11) : g.Pt(10);
            return t;
        }
        vdFigure MText(Group g)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Pair p in g.Pairs) if (p.Code == 3) sb.Append(p.Value);
            sb.Append(g.S(1, ""));
            // MTEXT becomes a single-line vdText in this stub: each \P paragraph break turns into
            // a space, and the inline format codes and braces are removed.
            string s = Regex.Replace(sb.ToString(), @"\\P", " ");
            s = Regex.Replace(s, @"\\[A-Za-z][^;\\{}]*;", "");
            s = s.Replace("{", "").Replace("}", "");
            vdText t = new vdText(mDoc) { TextString = s, Height = g.D(40, 1.0) };
            t.Rotation = g.Has(11) ? Math.Atan2(g.D(21, 0), g.D(11, 1)) : Globals.DegreesToRadians(g.D(50, 0));
            int at = Math.Max(1, Math.Min(9, g.I(71, 1))) - 1;
            t.HorJustify = (VdConstHorJust)(at % 3);
            t.VerJustify = at / 3 == 0 ? VdConstVerJust.VdTextVerTop : at / 3 == 1 ? VdConstVerJust.VdTextVerCen : VdConstVerJust.VdTextVerBottom;
            t.InsertionPoint = g.Pt(10);
            return t;
        }
        vdFigure Insert(Group g)
        {
            vdInsert ins = new vdInsert(mDoc);
            ins.InsertionPoint = g.Pt(10);
            ins.Xscale = g.D(41, 1.0); ins.Yscale = g.D(42, 1.0); ins.Zscale = g.D(43, 1.0);
            ins.Rotation = Globals.DegreesToRadians(g.D(50, 0));
            ins.Columns = Math.Max(1, g.I(70, 1)); ins.Rows = Math.Max(1, g.I(71, 1)); ins.ColumnDist = g.D(44, 0); ins.RowDist = g.D(45, 0);
            mPendingInserts.Add(new KeyValuePair<vdInsert, string>(ins, g.S(2, "")));
            if (g.I(66, 0) == 1)
            {
                while (!AtEnd && Is("ATTRIB"))
                {
                    Group a = Next();
                    vdAttrib at = (vdAttrib)Text(new vdAttrib(mDoc), a, 74);
                    at.TagString = a.S(2, "");
                    int fl = a.I(70, 0); at.InVisibleMode = (fl & 1) != 0; at.IsConstant = (fl & 2) != 0; at.IsLockedPosition = (fl & 16) != 0;
                    Common(at, a);
                    ins.Attributes.AddItem(at);
                }
                if (Is("SEQEND")) Next();
            }
            return ins;
        }

        /// <summary>A hatch: each boundary path becomes an outline of a vdPolyhatch; solid or with the file's pattern lines.</summary>
        vdFigure Hatch(Group g)
        {
            vdPolyhatch h = new vdPolyhatch();
            h.SetUnRegisterDocument(mDoc);
            h.setDocumentDefaults();
            List<Pair> p = g.Pairs;
            int i = p.FindIndex(x => x.Code == 91);
            int paths = i < 0 ? 0 : p[i].I;
            i++;
            for (int n = 0; n < paths && i < p.Count; n++)
            {
                while (i < p.Count && p[i].Code != 92) i++;
                if (i >= p.Count) break;
                int type = p[i++].I;
                gPoints outline = new gPoints();
                if ((type & 2) != 0)
                {
                    bool bulges = i < p.Count && p[i].Code == 72 && p[i].I != 0;
                    while (i < p.Count && p[i].Code != 93) i++;
                    int count = i < p.Count ? p[i++].I : 0;
                    Vertexes vs = new Vertexes();
                    for (int k = 0; k < count && i < p.Count; k++)
                    {
                        Vertex v = new Vertex(p[i++].D, 0, 0, 0);
                        if (i < p.Count && p[i].Code == 20) v.y = p[i++].D;
                        if (bulges && i < p.Count && p[i].Code == 42) v.Bulge = p[i++].D;
                        vs.Add(v);
                    }
                    vdPolyline pl = new vdPolyline { VertexList = vs, Flag = VdConstPlineFlag.PlFlagCLOSE };
                    outline = pl.GetSamplePoints();
                }
                else
                {
                    int edges = i < p.Count && p[i].Code == 93 ? p[i++].I : 0;
                    for (int k = 0; k < edges && i < p.Count; k++)
                    {
                        while (i < p.Count && p[i].Code != 72) i++;
                        if (i >= p.Count) break;
                        int et = p[i++].I;
                        Dictionary<int, double> v = new Dictionary<int, double>();
                        List<gPoint> ctrl = new List<gPoint>();
                        while (i < p.Count && p[i].Code != 72 && p[i].Code != 97 && p[i].Code != 92)
                        {
                            // Spline edges (type 4) keep only their control points here, so the
                            // outline follows the control polygon rather than the curve.
                            if (et == 4 && p[i].Code == 10) ctrl.Add(new gPoint(p[i].D, i + 1 < p.Count && p[i + 1].Code == 20 ? p[i + 1].D : 0));
                            if (!v.ContainsKey(p[i].Code)) v[p[i].Code] = p[i].D;
                            i++;
                        }
                        double Get(int c) { double d; return v.TryGetValue(c, out d) ? d : 0; }
                        gPoint c0 = new gPoint(Get(10), Get(20));
                        if (et == 1) { outline.Add(c0); outline.Add(new gPoint(Get(11), Get(21))); }
                        else if (et == 2)
                        {
                            double a1 = Globals.DegreesToRadians(Get(50)), a2 = Globals.DegreesToRadians(Get(51));
                            if (v.ContainsKey(73) && Get(73) == 0) { a1 = -a1; a2 = -a2; }
                            if (a2 < a1) a2 += 2 * Math.PI;
                            vdCurve.AddArcPoints(outline, c0, Get(40), a1, a2, true);
                        }
                        else if (et == 3)
                        {
                            double mx = Get(11), my = Get(21), maj = Math.Sqrt(mx * mx + my * my);
                            vdEllipse e = new vdEllipse { Center = c0, MajorLength = maj, MinorLength = maj * Get(40), MajorAngle = Math.Atan2(my, mx) };
                            e.StartAngle = Globals.DegreesToRadians(Get(50)); e.EndAngle = Globals.DegreesToRadians(Get(51));
                            foreach (gPoint q in e.GetSamplePoints()) outline.Add(q);
                        }
                        else foreach (gPoint q in ctrl) outline.Add(q);
                    }
                }
                // A boundary path that yields fewer than three points is dropped, and when no path
                // is left the whole hatch gives null and is not added.
                if (outline.Count < 3) continue;
                vdCurves cs = new vdCurves();
                cs.AddItem(new vdPolyline { VertexList = new Vertexes(outline), Flag = VdConstPlineFlag.PlFlagCLOSE });
                h.PolyCurves.AddItem(cs);
            }
            if (h.PolyCurves.Count == 0) return null;

            vdHatchProperties hp = new vdHatchProperties(VdConstFill.VdFillModeSolid);
            h.HatchProperties = hp;
            string pattern = g.S(2, "SOLID");
            if (g.I(70, 1) == 0 && !string.Equals(pattern, "SOLID", StringComparison.OrdinalIgnoreCase))
            {
                double angle = Globals.DegreesToRadians(g.D(52, 0)), scale = g.D(41, 1.0);
                if (scale == 0) scale = 1;
                // The file holds the lines already turned and scaled; the table pattern keeps them unturned.
                vdHatchPattern pat = new vdHatchPattern { Name = pattern };
                int j = p.FindIndex(x => x.Code == 78);
                int lines = j < 0 ? 0 : p[j].I;
                for (j++; lines > 0 && j < p.Count; lines--)
                {
                    while (j < p.Count && p[j].Code != 53) j++;
                    if (j >= p.Count) break;
                    grPatternLine l = new grPatternLine { Angle = Globals.DegreesToRadians(p[j++].D) };
                    for (; j < p.Count && p[j].Code != 53 && p[j].Code != 98 && p[j].Code < 1000; j++)
                    {
                        switch (p[j].Code) { case 43: l.OriginX = p[j].D; break; case 44: l.OriginY = p[j].D; break; case 45: l.OffsetX = p[j].D; break; case 46: l.OffsetY = p[j].D; break; case 49: l.Dashes.Add(p[j].D); break; }
                    }
                    pat.PatternLines.Add(l);
                }
                pat.Transform(0, 1.0 / scale);
                pat.Transform(-angle, 1.0);
                if (mDoc.HatchPatterns.FindName(pattern) == null) mDoc.HatchPatterns.AddItem((vdHatchPattern)pat.Clone(mDoc));
                hp.HatchAngle = angle;
                hp.HatchScale = scale;
                hp.HatchPattern = pat;
            }
            hp.DrawBoundary = false;
            hp.FillColor = g.Has(420) ? new vdColor(Color.FromArgb(255, Color.FromArgb(g.I(420, 0)))) : IndexColor(g.I(62, 256));
            return h;
        }
    }
}
