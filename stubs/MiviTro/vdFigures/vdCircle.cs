// Stand-in: the core of the CAD component is not in the commit; circles, arcs and ellipses.
using System;
using MiviTro.Geometry;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace MiviTro.Professional.vdFigures
{
    [Serializable]
    public partial class vdCircle : vdCurve
    {
        gPoint mCenter = new gPoint();
        public vdCircle() { }
        public vdCircle(vdDocument doc) { SetUnRegisterDocument(doc); setDocumentDefaults(); }
        public vdCircle(vdDocument doc, gPoint center, double radius) : this(doc) { Center = center; Radius = radius; }
        /// <summary>The centre; the point object itself is kept, so changing its x/y moves the circle.</summary>
        public gPoint Center { get { return mCenter; } set { mCenter = new gPoint(value); Update(); } }
        public double Radius { get; set; }

        public override gPoints GetSamplePoints()
        {
            gPoints p = new gPoints();
            AddArcPoints(p, mCenter, Radius, 0, 2 * Math.PI, true);
            return p;
        }
        public override double Length() { return 2 * Math.PI * Radius; }
        public override double Area() { return Math.PI * Radius * Radius; }
        public override void Transformby(Matrix mat) { mCenter = mat.Transform(mCenter); Radius *= mat.Properties.Scales.x; Update(); }
        public vdEllipse AsEllipse()
        {
            vdEllipse e = new vdEllipse { Center = mCenter, MajorLength = Radius, MinorLength = Radius };
            e.MatchProperties(this, Document);
            e.Center = mCenter; e.MajorLength = Radius; e.MinorLength = Radius;
            return e;
        }
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdCircle f = _from as vdCircle;
            if (f != null) { mCenter = new gPoint(f.mCenter); Radius = f.Radius; }
        }
    }

    /// <summary>An arc from StartAngle to EndAngle (radians, counter clockwise).</summary>
    [Serializable]
    public partial class vdArc : vdCurve
    {
        gPoint mCenter = new gPoint();
        public vdArc() { }
        public vdArc(vdDocument doc) { SetUnRegisterDocument(doc); setDocumentDefaults(); }
        public gPoint Center { get { return mCenter; } set { mCenter = new gPoint(value); Update(); } }
        public double Radius { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        double Sweep { get { double s = Globals.FixAngle(EndAngle - StartAngle); return s == 0 ? 2 * Math.PI : s; } }

        public override gPoints GetSamplePoints()
        {
            gPoints p = new gPoints();
            AddArcPoints(p, mCenter, Radius, StartAngle, StartAngle + Sweep, true);
            return p;
        }
        public override double Length() { return Radius * Sweep; }
        public override void Transformby(Matrix mat)
        {
            MatrixProperties pr = mat.Properties;
            mCenter = mat.Transform(mCenter); Radius *= pr.Scales.x;
            StartAngle = Globals.FixAngle(StartAngle + pr.Zangle); EndAngle = Globals.FixAngle(EndAngle + pr.Zangle);
            Update();
        }
        public vdEllipse AsEllipse()
        {
            vdEllipse e = new vdEllipse();
            e.MatchProperties(this, Document);
            e.Center = mCenter; e.MajorLength = Radius; e.MinorLength = Radius; e.StartAngle = StartAngle; e.EndAngle = EndAngle;
            return e;
        }
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdArc f = _from as vdArc;
            if (f != null) { mCenter = new gPoint(f.mCenter); Radius = f.Radius; StartAngle = f.StartAngle; EndAngle = f.EndAngle; }
        }
    }

    /// <summary>An ellipse (or elliptic arc) of half axes MajorLength and MinorLength, the major axis at MajorAngle.</summary>
    [Serializable]
    public partial class vdEllipse : vdCurve
    {
        gPoint mCenter = new gPoint();
        public vdEllipse() { }
        public vdEllipse(vdDocument doc) { SetUnRegisterDocument(doc); setDocumentDefaults(); }
        public gPoint Center { get { return mCenter; } set { mCenter = new gPoint(value); Update(); } }
        public double MajorLength { get; set; }
        public double MinorLength { get; set; }
        public double MajorAngle { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }

        public override gPoints GetSamplePoints()
        {
            gPoints p = new gPoints();
            double sweep = Globals.FixAngle(EndAngle - StartAngle);
            if (sweep == 0) sweep = 2 * Math.PI;
            int n = Math.Max(8, (int)(sweep / (Math.PI / 36)));
            double c = Math.Cos(MajorAngle), s = Math.Sin(MajorAngle);
            for (int i = 0; i <= n; i++)
            {
                double a = StartAngle + sweep * i / n, x = MajorLength * Math.Cos(a), y = MinorLength * Math.Sin(a);
                p.Add(new gPoint(mCenter.x + x * c - y * s, mCenter.y + x * s + y * c, mCenter.z));
            }
            return p;
        }
        public override void Transformby(Matrix mat)
        {
            // The axes are transformed as vectors; the result is kept as an ellipse with the new half axes.
            gPoint o = mat.Transform(mCenter);
            gPoint ma = mat.Transform(new gPoint(mCenter.x + MajorLength * Math.Cos(MajorAngle), mCenter.y + MajorLength * Math.Sin(MajorAngle))) - o;
            gPoint mi = mat.Transform(new gPoint(mCenter.x - MinorLength * Math.Sin(MajorAngle), mCenter.y + MinorLength * Math.Cos(MajorAngle))) - o;
            mCenter = o; MajorLength = Math.Sqrt(ma.x * ma.x + ma.y * ma.y); MinorLength = Math.Sqrt(mi.x * mi.x + mi.y * mi.y);
            MajorAngle = Math.Atan2(ma.y, ma.x);
            Update();
        }
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdEllipse f = _from as vdEllipse;
            if (f == null) return;
            mCenter = new gPoint(f.mCenter); MajorLength = f.MajorLength; MinorLength = f.MinorLength;
            MajorAngle = f.MajorAngle; StartAngle = f.StartAngle; EndAngle = f.EndAngle;
        }
    }

    /// <summary>A rectangle from InsertionPoint, Width by Height, turned by Rotation.</summary>
    [Serializable]
    public partial class vdRect : vdCurve
    {
        gPoint mIns = new gPoint();
        public vdRect() { }
        public vdRect(vdDocument doc) { SetUnRegisterDocument(doc); setDocumentDefaults(); }
        public gPoint InsertionPoint { get { return mIns; } set { mIns = new gPoint(value); Update(); } }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Rotation { get; set; }
        public override gPoints GetSamplePoints()
        {
            gPoints p = new gPoints();
            double c = Math.Cos(Rotation), s = Math.Sin(Rotation);
            double[,] xy = { { 0, 0 }, { Width, 0 }, { Width, Height }, { 0, Height }, { 0, 0 } };
            for (int i = 0; i < 5; i++) p.Add(new gPoint(mIns.x + xy[i, 0] * c - xy[i, 1] * s, mIns.y + xy[i, 0] * s + xy[i, 1] * c, mIns.z));
            return p;
        }
        public override void Transformby(Matrix mat)
        {
            MatrixProperties pr = mat.Properties;
            mIns = mat.Transform(mIns); Width *= pr.Scales.x; Height *= pr.Scales.y; Rotation += pr.Zangle;
            Update();
        }
        public vdPolyline AsPolyline()
        {
            vdPolyline pl = new vdPolyline();
            pl.MatchProperties(this, Document);
            gPoints pts = GetSamplePoints();
            pts.RemoveLast();
            pl.VertexList = new MiviTro.Geometry.Vertexes(pts);
            pl.Flag = MiviTro.Professional.Constants.VdConstPlineFlag.PlFlagCLOSE;
            return pl;
        }
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdRect f = _from as vdRect;
            if (f != null) { mIns = new gPoint(f.mIns); Width = f.Width; Height = f.Height; Rotation = f.Rotation; }
        }
    }
}
