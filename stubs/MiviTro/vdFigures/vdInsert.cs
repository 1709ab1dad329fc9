// Stand-in: the core of the CAD component is not in the commit; a placed reference to a block
// (optionally repeated in rows and columns) and its attribute values.
using System;
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;

namespace MiviTro.Professional.vdFigures
{
    [Serializable]
    public partial class vdInsert : vdFigure
    {
        vdBlock mBlock;
        gPoint mIns = new gPoint();
        readonly vdAttribs mAttributes = new vdAttribs();

        public vdInsert() { }
        public vdInsert(vdDocument doc) { SetUnRegisterDocument(doc); setDocumentDefaults(); }

        public vdBlock Block
        {
            get { return mBlock; }
            set
            {
                if (mBlock == value) return;
                if (mBlock != null) mBlock.RemoveReferenceObject(this);
                mBlock = value;
                if (mBlock != null) mBlock.AddReferenceObject(this);
            }
        }
        public gPoint InsertionPoint { get { return mIns; } set { mIns = new gPoint(value); } }
        public double Xscale { get; set; } = 1.0;
        public double Yscale { get; set; } = 1.0;
        public double Zscale { get; set; } = 1.0;
        /// <summary>Rotation in radians.</summary>
        public double Rotation { get; set; }
        public int Columns { get; set; } = 1;
        public int Rows { get; set; } = 1;
        public double ColumnDist { get; set; }
        public double RowDist { get; set; }
        /// <summary>An outline the insert is clipped to when drawn (not applied by this stand-in's plain drawing).</summary>
        public vdPolyline ClipBoundary { get; set; }
        public vdAttribs Attributes { get { return mAttributes; } }

        /// <summary>Block coordinates to world: minus the block origin, scaled, rotated, moved to the insertion point.</summary>
        public override Matrix ECSMatrix { get { return CellMatrix(0, 0); } }
        Matrix CellMatrix(int row, int col)
        {
            Matrix m = new Matrix();
            if (mBlock != null) m.TranslateMatrix(mBlock.Origin * -1.0);
            m.TranslateMatrix(col * ColumnDist, row * RowDist, 0);
            m.ScaleMatrix(Xscale, Yscale, Zscale);
            m.RotateZMatrix(Rotation);
            m.TranslateMatrix(mIns);
            return m;
        }

        /// <summary>Adds an attribute for each attribute definition of the block, with its default text, placed by the insert.</summary>
        public void CreateDefaultAttributes()
        {
            mAttributes.RemoveAll();
            if (mBlock == null) return;
            Matrix m = ECSMatrix;
            foreach (vdFigure f in mBlock.Entities)
            {
                vdAttribDef def = f as vdAttribDef;
                if (def == null) continue;
                vdAttrib a = new vdAttrib();
                a.SetUnRegisterDocument(Document);
                a.MatchProperties(def, Document);
                a.TagString = def.TagString; a.InVisibleMode = def.InVisibleMode; a.IsConstant = def.IsConstant; a.IsLockedPosition = def.IsLockedPosition;
                a.Transformby(m);
                mAttributes.AddItem(a);
            }
        }

        protected override void GetBounds(Box box)
        {
            if (mBlock == null) { box.AddPoint(mIns); return; }
            Box bb = mBlock.BoundingBox();
            if (bb.IsEmpty) { box.AddPoint(mIns); return; }
            for (int r = 0; r < Math.Max(1, Rows); r++)
                for (int c = 0; c < Math.Max(1, Columns); c++)
                {
                    Matrix m = CellMatrix(r, c);
                    box.AddPoint(m.Transform(bb.Min)); box.AddPoint(m.Transform(bb.Max));
                    box.AddPoint(m.Transform(new gPoint(bb.Min.x, bb.Max.y))); box.AddPoint(m.Transform(new gPoint(bb.Max.x, bb.Min.y)));
                }
            foreach (vdAttrib a in mAttributes) if (a.IsVisible() && !a.InVisibleMode) box.AddBox(a.BoundingBox);
        }

        public override vdRender.DrawStatus Draw(vdRender render)
        {
            if (!IsVisible()) return vdRender.DrawStatus.Successed;
            render.PushFigure(this);
            if (mBlock != null)
                for (int r = 0; r < Math.Max(1, Rows); r++)
                    for (int c = 0; c < Math.Max(1, Columns); c++)
                    {
                        render.PushMatrix(CellMatrix(r, c));
                        foreach (vdFigure f in mBlock.Entities) if (!(f is vdAttribDef)) f.Draw(render);
                        render.PopMatrix();
                    }
            foreach (vdAttrib a in mAttributes) if (!a.InVisibleMode) a.Draw(render);
            render.PopFigure();
            return vdRender.DrawStatus.Successed;
        }

        public override void Transformby(Matrix mat)
        {
            MatrixProperties pr = mat.Properties;
            mIns = mat.Transform(mIns);
            Xscale *= pr.Scales.x; Yscale *= pr.Scales.y; Zscale *= pr.Scales.z;
            Rotation = Globals.FixAngle(Rotation + pr.Zangle);
            foreach (vdAttrib a in mAttributes) a.Transformby(mat);
        }

        /// <summary>Copies of the block's figures (and the attributes) placed as the insert places them.</summary>
        public override vdEntities Explode()
        {
            vdEntities ents = new vdEntities();
            if (mBlock == null) return ents;
            Matrix m = ECSMatrix;
            foreach (vdFigure f in mBlock.Entities)
            {
                if (f is vdAttribDef) continue;
                vdFigure c = (vdFigure)f.Clone(Document);
                c.Transformby(m);
                ents.AddItem(c);
            }
            foreach (vdAttrib a in mAttributes)
            {
                vdText t = new vdText(); t.MatchProperties(a, Document);
                ents.AddItem(t);
            }
            return ents;
        }

        internal override bool SetDocument(vdDocument document, bool isDocumentUnregister)
        {
            if (!base.SetDocument(document, isDocumentUnregister)) return false;
            if (mBlock != null && mBlock.Document != null && mBlock.Document != document && document.Blocks != null)
                Block = document.Blocks.InsertCopyOf(mBlock);
            else if (mBlock != null) mBlock.AddReferenceObject(this);
            mAttributes.SetUnRegisterDocument(document);
            return true;
        }
        public override void GetTableDependecies(vdTableDependeciesArgs args)
        {
            base.GetTableDependecies(args);
            args.AddItem(mBlock);
            if (mBlock != null && !args.IsObjectFound) mBlock.GetTableDependecies(args);
        }
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdInsert f = _from as vdInsert;
            if (f == null) return;
            Block = f.mBlock == null || thisdocument == null || f.mBlock.Document == thisdocument ? f.mBlock : thisdocument.Blocks.InsertCopyOf(f.mBlock);
            mIns = new gPoint(f.mIns); Xscale = f.Xscale; Yscale = f.Yscale; Zscale = f.Zscale; Rotation = f.Rotation;
            Columns = f.Columns; Rows = f.Rows; ColumnDist = f.ColumnDist; RowDist = f.RowDist;
            mAttributes.RemoveAll();
            foreach (vdAttrib a in f.mAttributes) { vdAttrib n = new vdAttrib(); n.MatchProperties(a, thisdocument); mAttributes.AddItem(n); }
        }
    }
}
