// Stand-in: the core of the CAD component is not in the commit; single-line text, points and the
// attribute texts of blocks.
using System;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;

namespace MiviTro.Professional.vdFigures
{
    /// <summary>A line of text; InsertionPoint is the point the justification refers to.</summary>
    [Serializable]
    public partial class vdText : vdFigure
    {
        /// <summary>The text style values a text overrides.</summary>
        [Flags] public enum ExtraOverideFlags { None = 0, Bold = 1, Oblique = 2, TextLine = 4 }
        gPoint mIns = new gPoint();
        public vdText() { }
        public vdText(vdDocument doc) { SetUnRegisterDocument(doc); setDocumentDefaults(); if (doc != null) Style = doc.ActiveTextStyle; }

        public string TextString { get; set; } = "";
        public gPoint InsertionPoint { get { return mIns; } set { mIns = new gPoint(value); } }
        public double Height { get; set; } = 1.0;
        /// <summary>Rotation in radians.</summary>
        public double Rotation { get; set; }
        double mWidthFactor = 1.0;
        /// <summary>The width factor; 0 takes the style's (1 when the style has none).</summary>
        public double WidthFactor { get { return mWidthFactor > 0 ? mWidthFactor : Style != null && Style.WidthFactor > 0 ? Style.WidthFactor : 1.0; } set { mWidthFactor = value; } }
        public VdConstHorJust HorJustify { get; set; }
        public VdConstVerJust VerJustify { get; set; }
        public vdTextstyle Style { get; set; }

        /// <summary>Estimated width of the text (the stand-in does not measure glyphs).</summary>
        public double TextWidth { get { return (TextString ?? "").Length * Height * 0.6 * WidthFactor; } }

        /// <summary>The text's left end on its baseline, from the insertion point and the justification.</summary>
        public gPoint BaseLineStart
        {
            get
            {
                double dx = 0, dy = 0, w = TextWidth;
                switch (HorJustify) { case VdConstHorJust.VdTextHorCenter: case VdConstHorJust.VdTextHorMiddle: dx = -w / 2; break; case VdConstHorJust.VdTextHorRight: dx = -w; break; }
                switch (VerJustify) { case VdConstVerJust.VdTextVerTop: dy = -Height; break; case VdConstVerJust.VdTextVerCen: dy = -Height / 2; break; case VdConstVerJust.VdTextVerBottom: dy = Height * 0.2; break; }
                double c = Math.Cos(Rotation), s = Math.Sin(Rotation);
                return new gPoint(mIns.x + dx * c - dy * s, mIns.y + dx * s + dy * c, mIns.z);
            }
        }

        protected override void GetBounds(Box box)
        {
            gPoint b = BaseLineStart;
            double c = Math.Cos(Rotation), s = Math.Sin(Rotation), w = TextWidth, h = Height;
            box.AddPoint(b);
            box.AddPoint(new gPoint(b.x + w * c, b.y + w * s));
            box.AddPoint(new gPoint(b.x - h * s, b.y + h * c));
            box.AddPoint(new gPoint(b.x + w * c - h * s, b.y + w * s + h * c));
        }
        public override vdRender.DrawStatus Draw(vdRender render)
        {
            if (!IsVisible() || string.IsNullOrEmpty(TextString)) return vdRender.DrawStatus.Successed;
            render.PushFigure(this);
            render.DrawText(this, TextString, BaseLineStart, Height, Rotation, WidthFactor, Style == null ? null : Style.FontFile);
            render.PopFigure();
            return vdRender.DrawStatus.Successed;
        }
        public override void Transformby(Matrix mat)
        {
            MatrixProperties pr = mat.Properties;
            mIns = mat.Transform(mIns); Height *= pr.Scales.y; Rotation = Globals.FixAngle(Rotation + pr.Zangle);
        }
        public override void GetTableDependecies(vdTableDependeciesArgs args)
        {
            base.GetTableDependecies(args);
            args.AddItem(Style);
        }
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdText f = _from as vdText;
            if (f == null) return;
            TextString = f.TextString; mIns = new gPoint(f.mIns); Height = f.Height; Rotation = f.Rotation; WidthFactor = f.WidthFactor;
            HorJustify = f.HorJustify; VerJustify = f.VerJustify;
            Style = TableOf(f.Style, thisdocument == null ? null : thisdocument.TextStyles);
        }
    }

    /// <summary>An attribute definition of a block: a tag whose value each insert fills in.</summary>
    [Serializable]
    public partial class vdAttribDef : vdText
    {
        public vdAttribDef() { }
        public vdAttribDef(vdDocument doc) : base(doc) { }
        public string TagString { get; set; } = "";
        public string PromptString { get; set; } = "";
        public bool InVisibleMode { get; set; }
        public bool IsConstant { get; set; }
        public bool IsLockedPosition { get; set; }
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdAttribDef f = _from as vdAttribDef;
            if (f == null) return;
            TagString = f.TagString; PromptString = f.PromptString; InVisibleMode = f.InVisibleMode; IsConstant = f.IsConstant; IsLockedPosition = f.IsLockedPosition;
        }
    }

    /// <summary>The value of an attribute on an insert.</summary>
    [Serializable]
    public partial class vdAttrib : vdText
    {
        public vdAttrib() { }
        public vdAttrib(vdDocument doc) : base(doc) { }
        public string TagString { get; set; } = "";
        public bool InVisibleMode { get; set; }
        public bool IsConstant { get; set; }
        public bool IsLockedPosition { get; set; }
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdAttrib f = _from as vdAttrib;
            if (f == null) return;
            TagString = f.TagString; InVisibleMode = f.InVisibleMode; IsConstant = f.IsConstant; IsLockedPosition = f.IsLockedPosition;
        }
    }

    [Serializable]
    public partial class vdAttribs : vdGenericCollection<vdAttrib>
    {
        public vdAttrib FindTagName(string tag)
        {
            foreach (vdAttrib a in mItems) if (string.Equals(a.TagString, tag, StringComparison.OrdinalIgnoreCase)) return a;
            return null;
        }
    }

    /// <summary>A point marker.</summary>
    [Serializable]
    public partial class vdPoint : vdFigure
    {
        gPoint mIns = new gPoint();
        public vdPoint() { }
        public vdPoint(vdDocument doc) { SetUnRegisterDocument(doc); setDocumentDefaults(); }
        public vdPoint(vdDocument doc, gPoint pt) : this(doc) { InsertionPoint = pt; }
        public gPoint InsertionPoint { get { return mIns; } set { mIns = new gPoint(value); } }
        protected override void GetBounds(Box box) { box.AddPoint(mIns); }
        public override vdRender.DrawStatus Draw(vdRender render)
        {
            if (!IsVisible()) return vdRender.DrawStatus.Successed;
            render.PushFigure(this);
            render.DrawPoint(this, mIns);
            render.PopFigure();
            return vdRender.DrawStatus.Successed;
        }
        public override void Transformby(Matrix mat) { mIns = mat.Transform(mIns); }
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdPoint f = _from as vdPoint;
            if (f != null) mIns = new gPoint(f.mIns);
        }
    }
}
