// Stand-in: the core of the CAD component is not in the commit. The base of every drawable figure:
// layer, colour, line type and weight, visibility, bounds and the plain drawing through vdRender.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Render;
using MiviTro.Serialize;

namespace MiviTro.Professional.vdPrimaries
{
    /// <summary>How a figure takes part in 3D drawing lists.</summary>
    public enum Draw3DFlagEnum { Default = 0, ExcludeFromList = 1 }

    [Serializable]
    public abstract partial class vdFigure : vdPrimary, MiviTro.Professional.UndoRedo.IUpdate, IInvalidate
    {
        public enum VisibilityEnum { Visible = 0, Invisible = 1 }

        vdLayer mLayer;
        vdColor mPenColor = new vdColor(vdColor.ColorType.ByLayer);
        vdLineType mLineType;
        readonly List<vdGroup> mBelongsTo = new List<vdGroup>();

        public vdFigure() { }

        public vdLayer Layer { get { return mLayer; } set { mLayer = value; } }
        public vdColor PenColor { get { return mPenColor; } set { mPenColor = value ?? new vdColor(vdColor.ColorType.ByLayer); } }
        public vdLineType LineType { get { return mLineType; } set { mLineType = value; } }
        public VdConstLineWeight LineWeight { get; set; } = VdConstLineWeight.LW_BYLAYER;
        public double LineTypeScale { get; set; } = 1.0;
        /// <summary>The pen width in drawing units (0: the line weight applies).</summary>
        public double PenWidth { get; set; }
        public VisibilityEnum visibility { get; set; }
        /// <summary>Whether the figure shows its grip points (it is in the grip selection).</summary>
        public bool ShowGrips { get; set; }
        public Draw3DFlagEnum Draw3DFlag { get { return mDraw3DFlag; } set { mDraw3DFlag = value; } }
        internal Draw3DFlagEnum mDraw3DFlag;
        // The cached values of figures that keep them (the slice's texts): extent, grips and coordinate system.
        internal Box mBoundBox = new Box();
        internal gPoints mGipPoints;
        internal Matrix mEcsMatrix;
        /// <summary>The groups the figure is in.</summary>
        [Browsable(false)]
        public List<vdGroup> BelongsTo { get { return mBelongsTo; } }
        /// <summary>The figure's own coordinate system; figures of this stand-in keep world coordinates.</summary>
        [Browsable(false)]
        public virtual Matrix ECSMatrix { get { return new Matrix(); } }

        /// <summary>Takes the document's active layer, colour, line type and weight.</summary>
        public override void setDocumentDefaults() { InternalsetDocumentDefaults(); }
        /// <summary>Takes the document's settings; false when the figure has no document.</summary>
        internal virtual bool InternalsetDocumentDefaults()
        {
            vdDocument d = Document;
            if (d == null) return false;
            mLayer = d.ActiveLayer;
            mPenColor = d.ActivePenColor.Clone();
            mLineType = d.ActiveLineType;
            LineWeight = d.ActiveLineWeight;
            return true;
        }

        /// <summary>A link the figure opens.</summary>
        public string URL { get; set; }
        /// <summary>Adds the figure, or all figures of its groups, to the selection.</summary>
        public void GetGroupEntities(ref vdCollections.vdSelection entities, vdCollections.vdSelection.AddItemCheck check)
        {
            if (entities == null) entities = new vdCollections.vdSelection();
            bool any = false;
            foreach (vdGroup g in mBelongsTo)
                if (!g.Deleted && g.Selectable) for (int i = 0; i < g.Count; i++) { entities.AddItem(g[i], true, check); any = true; }
            if (!any) entities.AddItem(this, true, check);
        }
        /// <summary>The points a user can drag; the figure's bounding corners in this stand-in.</summary>
        public virtual gPoints GetGripPoints()
        {
            gPoints p = new gPoints();
            Box b = BoundingBox;
            if (!b.IsEmpty) { p.Add(b.Min); p.Add(b.Max); }
            return p;
        }
        /// <summary>Draws small squares at the grip points.</summary>
        public vdRender.DrawStatus PureDrawGrips(vdRender render)
        {
            foreach (gPoint p in GetGripPoints()) render.DrawPoint(this, p);
            return vdRender.DrawStatus.Successed;
        }
        /// <summary>Visible: not deleted, not hidden and on a layer that is on and thawed.</summary>
        public bool IsVisible()
        {
            if (Deleted || visibility == VisibilityEnum.Invisible) return false;
            return mLayer == null || (!mLayer.Frozen && !mLayer._LayerOff);
        }

        /// <summary>The extent of the figure, computed on each call (points may be changed in place).</summary>
        [Browsable(false)]
        public virtual Box BoundingBox
        {
            get { Box b = new Box(); GetBounds(b); return b; }
        }
        /// <summary>Adds the figure's extent to box (figures that give their BoundingBox themselves add nothing here).</summary>
        protected virtual void GetBounds(Box box) { }
        /// <summary>The number of grip points the figure offers.</summary>
        internal virtual int GetValidGripPointsItems() { gPoints p = GetGripPoints(); return p == null ? 0 : p.Count; }
        /// <summary>Draws the grip at the index (the square of GripBox); the stand-in's views draw no grips.</summary>
        protected virtual void DrawGrip(int index, Box GripBox, vdRender render) { }
        /// <summary>Moves the grip points at the indexes; the figures of this stand-in keep their points.</summary>
        public virtual void MoveGripPointsAt(Int32Array Indexes, double dx, double dy, double dz) { }
        /// <summary>Adds the figure's snap points of the mode; the figures of this stand-in offer none.</summary>
        public virtual bool getOsnapPoints(Matrix object2viewcs, OsnapMode mode, gPoint pickPoi, gPoint LastPoi, int SegCount, OsnapPoints osnaps) { return false; }
        /// <summary>Pushes the matrix that turns the figure to the view; false when none was pushed.</summary>
        internal virtual bool PushAlignMatrix(vdRender render) { return false; }

        /// <summary>Recomputes what depends on the properties (nothing is cached by the figures of this stand-in).</summary>
        public override void Update() { }
        /// <summary>Asks the document's views to paint again.</summary>
        public virtual void Invalidate() { if (Document != null) Document.RequestRedraw(); }
        /// <summary>Drops cached drawing lists (none are kept in this stand-in).</summary>
        public void DeleteList() { }

        /// <summary>Moves the figure by the matrix.</summary>
        public virtual void Transformby(Matrix mat) { }
        /// <summary>The simpler figures this one is made of, or null.</summary>
        public virtual vdEntities Explode() { return null; }
        /// <summary>Draws the figure on the render.</summary>
        public virtual vdRender.DrawStatus Draw(vdRender render) { return vdRender.DrawStatus.Successed; }

        /// <summary>Sets the pen of the render from the figure's colour, line type and weight.</summary>
        public void GetGdiPenStyle(vdGdiPenStyle pen, vdRender render, vdGdiPenStyle parent)
        {
            System.Drawing.Color fg = render == null ? System.Drawing.Color.White : render.ForegroundColor;
            // By-block colours take the pen of the insert the figure is drawn through.
            pen.color = mPenColor.ByBlock && parent != null ? parent.color : mPenColor.GetDrawColor(mLayer == null ? null : mLayer.PenColor, fg);
            VdConstLineWeight lw = LineWeight == VdConstLineWeight.LW_BYLAYER && mLayer != null ? mLayer.LineWeight : LineWeight;
            if (lw > 0) pen.SetLwWidth((int)lw, null); else pen.SetStdWidth(PenWidth);
            vdLineType lt = mLineType == null || string.Equals(mLineType.Name, "ByLayer", System.StringComparison.OrdinalIgnoreCase) ? (mLayer == null ? null : mLayer.LineType) : mLineType;
            pen.LineType = lt == null || lt.Segments.Count == 0 ? MiviTro.Render.LineType.SolidDefault : new MiviTro.Render.LineType(lt.Segments.ToArray(), false);
            pen.LineTypeScale = LineTypeScale;
        }

        /// <summary>The layer's colour/line type apply through the figure; the layer and line type are table dependencies.</summary>
        public override void GetTableDependecies(vdTableDependeciesArgs args)
        {
            base.GetTableDependecies(args);
            args.AddItem(mLayer);
            args.AddItem(mLineType);
        }

        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdFigure f = _from as vdFigure;
            if (f == null) return;
            mLayer = TableOf(f.mLayer, thisdocument == null ? null : thisdocument.Layers);
            mLineType = TableOf(f.mLineType, thisdocument == null ? null : thisdocument.LineTypes);
            mPenColor = f.mPenColor.Clone();
            LineWeight = f.LineWeight; LineTypeScale = f.LineTypeScale; visibility = f.visibility;
        }
        /// <summary>The same-named object of the document's table, added there as a copy when missing.</summary>
        protected static T TableOf<T>(T obj, vdTableCollection<T> table) where T : vdNamedPrimary, new()
        {
            if (obj == null || table == null) return obj;
            return table.InsertCopyOf(obj);
        }

        public override void Serialize(Serializer serializer)
        {
            base.Serialize(serializer);
            serializer.Serialize(mLayer, "Layer");
            serializer.Serialize(mPenColor, "PenColor");
            serializer.Serialize(mLineType, "LineType");
            serializer.Serialize(LineWeight, "LineWeight");
        }
        public override bool DeSerialize(DeSerializer deserializer, string fieldname, object value)
        {
            if (base.DeSerialize(deserializer, fieldname, value)) return true;
            if (fieldname == "Layer") mLayer = (vdLayer)value;
            else if (fieldname == "PenColor") mPenColor = (vdColor)value;
            else if (fieldname == "LineType") mLineType = (vdLineType)value;
            else if (fieldname == "LineWeight") LineWeight = (VdConstLineWeight)value;
            else return false;
            return true;
        }
    }
}
