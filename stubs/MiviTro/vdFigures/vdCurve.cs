// Stand-in: the core of the CAD component is not in the commit. The base of outline figures (lines,
// polylines, circles, arcs…): sample points, length, area and the hatch inside them.
using System;
using MiviTro.Geometry;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;
using MiviTro.Serialize;

namespace MiviTro.Professional.vdFigures
{
    /// <summary>A figure that can be filled by a vdHatchProperties.</summary>
    public interface IvdHatchFigure
    {
        vdHatchProperties HatchProperties { get; set; }
    }

    [Serializable]
    public abstract partial class vdCurve : vdFigure, IvdHatchFigure
    {
        vdHatchProperties mHatchProperties;

        /// <summary>The fill of a closed outline; null when not filled.</summary>
        public vdHatchProperties HatchProperties
        {
            get { return mHatchProperties; }
            set
            {
                mHatchProperties = value;
                if (value == null) return;
                value.SetUnRegisterDocument(Document);
                value.InternalSetOwner(this);
            }
        }
        public double Thickness { get { return mThickness; } set { mThickness = value; } }
        internal double mThickness;

        /// <summary>The outline as points in the figure's own coordinates (world here).</summary>
        public gPoints GetSamplePointsThis(int curveResolution, double pixelSize) { return GetSamplePoints(); }
        /// <summary>The outline as points; arcs are divided into short chords.</summary>
        public abstract gPoints GetSamplePoints();
        public virtual double Length() { return GetSamplePoints().Length(); }
        public virtual double Area() { return GetSamplePoints().Area(); }

        protected override void GetBounds(Box box)
        {
            foreach (gPoint p in GetSamplePoints()) box.AddPoint(p);
        }

        public override vdRender.DrawStatus Draw(vdRender render)
        {
            if (!IsVisible()) return vdRender.DrawStatus.Successed;
            render.PushFigure(this);
            if (mHatchProperties != null) mHatchProperties.FillRegion(render);
            if (mHatchProperties == null || mHatchProperties.DrawBoundary) render.DrawPLine(this, GetSamplePoints());
            render.PopFigure();
            return vdRender.DrawStatus.Successed;
        }

        internal override bool SetDocument(vdDocument document, bool isDocumentUnregister)
        {
            if (!base.SetDocument(document, isDocumentUnregister)) return false;
            if (mHatchProperties != null) mHatchProperties.SetDocument(document, isDocumentUnregister);
            return true;
        }
        public override void Update()
        {
            base.Update();
            if (mHatchProperties != null) mHatchProperties.InternalUpdate();
        }
        public override void GetTableDependecies(vdTableDependeciesArgs args)
        {
            base.GetTableDependecies(args);
            if (mHatchProperties != null) mHatchProperties.GetTableDependecies(args);
        }
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdCurve f = _from as vdCurve;
            if (f == null) return;
            Thickness = f.Thickness;
            if (f.mHatchProperties == null) { mHatchProperties = null; return; }
            vdHatchProperties h = new vdHatchProperties();
            h.SetUnRegisterDocument(thisdocument);
            h.CopyFrom(f.mHatchProperties);
            HatchProperties = h;
        }
        public override void Serialize(Serializer serializer)
        {
            base.Serialize(serializer);
            if (mHatchProperties != null) serializer.Serialize(mHatchProperties, "HatchProperties");
        }
        public override bool DeSerialize(DeSerializer deserializer, string fieldname, object value)
        {
            if (base.DeSerialize(deserializer, fieldname, value)) return true;
            if (fieldname != "HatchProperties") return false;
            HatchProperties = (vdHatchProperties)value;
            return true;
        }

        /// <summary>Points along the arc from a1 to a2 (radians, counter clockwise) around c.</summary>
        internal static void AddArcPoints(gPoints pts, gPoint c, double r, double a1, double a2, bool first)
        {
            double sweep = a2 - a1;
            int n = Math.Max(2, (int)Math.Ceiling(Math.Abs(sweep) / (Math.PI / 36)));
            for (int i = first ? 0 : 1; i <= n; i++)
            {
                double a = a1 + sweep * i / n;
                pts.Add(new gPoint(c.x + r * Math.Cos(a), c.y + r * Math.Sin(a), c.z));
            }
        }
    }
}
