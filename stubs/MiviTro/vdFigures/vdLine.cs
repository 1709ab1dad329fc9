// Stand-in: the core of the CAD component is not in the commit; a straight line.
using System;
using MiviTro.Geometry;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace MiviTro.Professional.vdFigures
{
    [Serializable]
    public partial class vdLine : vdCurve
    {
        gPoint mStart = new gPoint(), mEnd = new gPoint();
        public vdLine() { }
        public vdLine(vdDocument doc) { SetUnRegisterDocument(doc); setDocumentDefaults(); }
        public vdLine(gPoint start, gPoint end) { StartPoint = start; EndPoint = end; }
        public vdLine(vdDocument doc, gPoint start, gPoint end) : this(doc) { StartPoint = start; EndPoint = end; }

        public gPoint StartPoint { get { return mStart; } set { mStart = new gPoint(value); Update(); } }
        public gPoint EndPoint { get { return mEnd; } set { mEnd = new gPoint(value); Update(); } }

        public override gPoints GetSamplePoints() { gPoints p = new gPoints(); p.Add(new gPoint(mStart)); p.Add(new gPoint(mEnd)); return p; }
        public override double Length() { return mStart.Distance3D(mEnd); }
        public override void Transformby(Matrix mat) { mStart = mat.Transform(mStart); mEnd = mat.Transform(mEnd); Update(); }
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdLine f = _from as vdLine;
            if (f != null) { mStart = new gPoint(f.mStart); mEnd = new gPoint(f.mEnd); }
        }
    }
}
