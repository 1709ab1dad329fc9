/*
 * Stores a named camera setup for the model or a layout (center, size, lens angle, focal length,
 * perspective and render modes, world-to-view matrix, aspect ratio) plus per-view layer freezing.
 * Most property setters follow one order: skip an unchanged value, let RaiseOnBeforeModify veto,
 * record AddHistory, store, then RaiseOnAfterModify. SetFromLayout and SetFromViewPort copy a live
 * layout or viewport through those setters, and ZoomWindow fits the view to a box. Serialize
 * writes optional fields only when they differ from defaults, and DeSerialize assigns read values
 * straight to the fields, bypassing events and history.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using MiviTro.Serialize;
using System.Runtime.InteropServices;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.Exceptions;
using MiviTro.Render;
using MiviTro.Geometry;
using MiviTro.Professional.Utilities;

namespace MiviTro.Professional.vdPrimaries
{
    /// <summary>
    /// A class representing the view of the model space or a layout space.
    /// Each vdDocument may contain objects of views(<see cref="vdViews"/>)
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None),  Guid("5CEE52C0-5E4D-4635-A8CD-374F6EF02E16"), ComDefaultInterface(typeof(IvdView))]
    [TypeConverter(typeof(vdViewTypeConverter))]
    public class vdView : vdPrimary, IFrozenLayers, IvdView
    {
        /// <summary>
        /// Stays null until read; the Name getter then stores "Anonymous", and the string-only
        /// constructor sets it without any check.
        /// </summary>
        string mName;
        string mDescription;
        /// <summary>
        /// Default of 60 degrees; Serialize skips writing the angle while it still equals this.
        /// </summary>
        double mViewLensAngle = 60.0; //In degrees
        /// <summary>
        /// Serialize compares against the same expression, 0.05, to skip writing the default.
        /// </summary>
        double mViewFocalLength = 50 / 1000.0; // 50 mm
        vdRender.VdConstPerspectiveMod mViewPerspectiveMod;
        gPoint mViewCenter = new gPoint(0, 0, 0);
        double mViewSize = 10.0;
        /// <summary>
        /// The setter copies values into this instance with CopyFrom rather than replacing the
        /// reference; DeSerialize does replace it.
        /// </summary>
        Matrix mViewWorldToViewMatrix = new Matrix();
        [IgnoreFromObjectWalker]
        vdLayout mViewLayout;
        vdRender.Mode mViewRenderMode;
        [IgnoreFromObjectWalker]
        vdNamedUCS mViewNamedUCS = null;
        bool mIgnoreFrozenLayers = false;
        /// <summary>
        /// Width over height of the render area the view was taken from, e.g. 800 by 600 gives
        /// 1.333; ZoomWindow shapes its fitting area with it.
        /// </summary>
        double mAspectRatioX = 1.0;
        bool mVisibleOnForms = true;
        /// <summary>
        /// Matched against layer names by CheckFigureVisibility; for a non-top-most document the
        /// entries take the form file name without extension, "|", layer name.
        /// </summary>
        TableNameArray mFrozenLayerList = new TableNameArray();

        [GlobalizedCategory("General"), GlobalizedDisplayName("Name"), GlobalizedDescription("Get/Set the name of the object."), ScriptSerialize("", SortId = -1)]
        public string Name
        {
            get {
                if (mName == null)
                    mName = "Anonymous";
                return mName; 
            }
            set {
                // Case-insensitive compare, so renaming "Top" to "TOP" is ignored entirely rather
                // than applied.
                if (String.Compare(value, mName, StringComparison.CurrentCultureIgnoreCase) == 0)
                    return;
                // A false result from the before-modify event cancels the change quietly, without
                // an exception.
                if (!RaiseOnBeforeModify("Name", value))
                    return; 
                if (!InvalidTableNameException.IsTableNameValid(value))
                    throw new InvalidTableNameException();
                // Name clashes are checked only when the view belongs to a vdViews collection; a
                // match that is this same view is allowed.
                if (Owner != null && Owner is vdViews)
                {
                    vdView exis = (Owner as vdViews).FindName(value);
                    if ((exis != null) && (exis != this))
                        throw new CannotRenameException(value);
                }
                // History is added only after every check has passed, so a rejected rename leaves
                // no entry.
                AddHistory("Name", value);
                if (value == null)
                    mName = null;
                else 
                    mName = new string(value.ToCharArray());

                RaiseOnAfterModify("Name");
            }
        }


        [GlobalizedCategory("General"), GlobalizedDisplayName("Description"), GlobalizedDescription("Get/Set a Description string for the object."), ScriptSerialize("")]
        public string Description
        {
            get {
                // A null is turned into "" on read, so the getter never returns null.
                if (mDescription == null)
                    mDescription = "";
                return mDescription; 
            }
            set {
                // Case-sensitive equality here, so unlike Name a case-only change is applied.
                if (mDescription == value)
                    return; 
                if (!RaiseOnBeforeModify("Description", value))
                    return; 
                AddHistory("Description", value);
                if (value == null)
                    mDescription = null;
                else
                    mDescription = new string(value.ToCharArray());
                RaiseOnAfterModify("Description");
            }
        }


        [GlobalizedCategory("View"), GlobalizedDisplayName("ViewPerspectiveMod"), GlobalizedDescription("Get/Set the PerspectiveMod of the view."), ScriptSerialize()]
        public vdRender.VdConstPerspectiveMod ViewPerspectiveMod
        {
            get {return mViewPerspectiveMod;}
            set {
                if (mViewPerspectiveMod == value)
                    return; 
                if (!RaiseOnBeforeModify("ViewPerspectiveMod", value))
                    return ; 
                AddHistory("ViewPerspectiveMod", value);
                mViewPerspectiveMod = value;
                RaiseOnAfterModify("ViewPerspectiveMod");
            }
        }


        [GlobalizedCategory("View"), GlobalizedDisplayName("ViewLayout"), GlobalizedDescription("Get/Set the Layout object of the View."), ScriptSerialize()]
        public vdLayout ViewLayout
        {
            get
            {
                // Without a document the stored layout is returned as is, which may be null.
                if (Document != null)
                {
                    if (mViewLayout == null)
                        mViewLayout = Document.Model;
                }
                return mViewLayout;
            }
            set
            {
                // With a document, a layout not found in Document.LayOuts is ignored silently;
                // without a document any layout is accepted.
                if (Document != null)
                    if(!Document.LayOuts.FindItem(value)) 
                        return ; 
                if (mViewLayout == value)
                    return ; 
                if (!RaiseOnBeforeModify("ViewLayout", value))
                    return ; 
                AddHistory("ViewLayout", value);
                mViewLayout = value;
                RaiseOnAfterModify("ViewLayout");
            }
        }


        [GlobalizedCategory("View"), GlobalizedDisplayName("ViewRenderMode"), GlobalizedDescription("Get/Set the render mode for the view."), ScriptSerialize()]
        public vdRender.Mode ViewRenderMode
        {
            get {return mViewRenderMode;}
            set {
                if (mViewRenderMode == value)
                    return;
                if (!RaiseOnBeforeModify("ViewRenderMode", value))
                    return ; 
                AddHistory("ViewRenderMode", value);
                mViewRenderMode = value;
                RaiseOnAfterModify("ViewRenderMode");
            }
        }


        [GlobalizedCategory("View"), GlobalizedDisplayName("ViewLensAngle"), GlobalizedDescription("Get/Set the Lens Angle of the View in degrees."), ScriptSerialize()]
        public double ViewLensAngle
        {
            get {return mViewLensAngle; }
            set {
                // The raw input is compared with the stored, already normalized angle, so an input
                // that normalizes to the current value still goes through events and history.
                if (mViewLensAngle.Equals(value))
                    return ; 
                if (!RaiseOnBeforeModify("ViewLensAngle", value))
                    return ; 
                AddHistory("ViewLensAngle", value);
                // Converted to radians for Globals.FixAngle and back to degrees; the history entry
                // above holds the input before this normalization.
                mViewLensAngle = MiviTro.Geometry.Globals.RadiansToDegrees((MiviTro.Geometry.Globals.FixAngle(MiviTro.Geometry.Globals.DegreesToRadians(value))));
                RaiseOnAfterModify("ViewLensAngle");
            }
        }


        [GlobalizedCategory("View"), GlobalizedDisplayName("ViewFocalLength"), GlobalizedDescription("Get/Set the Focal Length for the View."), ScriptSerialize()]
        public double ViewFocalLength
        {
            get {return mViewFocalLength; }
            set {
                if (mViewFocalLength.Equals(value))
                    return ; 
                if (!RaiseOnBeforeModify("ViewFocalLength", value))
                    return ; 
                AddHistory("ViewFocalLength", value);
                mViewFocalLength = value;
                RaiseOnAfterModify("ViewFocalLength");
            }
        }


        [GlobalizedCategory("View"), GlobalizedDisplayName("ViewCenter"), GlobalizedDescription("Get/Set the view center of the view."), ScriptSerialize()]
        public gPoint ViewCenter
        {
            get {return mViewCenter; }
            set {
                // The getter hands out the internal point, so changing that object directly skips
                // the events and history raised here.
                if (mViewCenter.Equals(value))
                    return; 
                if (!RaiseOnBeforeModify("ViewCenter", value))
                    return;
                AddHistory("ViewCenter", value);
                // Values are copied into the existing point instead of keeping the caller's
                // instance.
                mViewCenter.CopyFrom(value);
                RaiseOnAfterModify("ViewCenter");
            }
        }


        [GlobalizedCategory("View"), GlobalizedDisplayName("ViewSize"), GlobalizedDescription("Get/Set the Viewsize of the view."), ScriptSerialize()]
        public double ViewSize
        {
            get { return mViewSize; }
            set {
                if (mViewSize.Equals(value))
                    return; 
                // A size equal to zero within DefaultLinearEquality is dropped silently and the
                // previous size stays.
                if (Geometry.Globals.AreEqual(value, 0.0, Geometry.Globals.DefaultLinearEquality))
                    return;
                if (!RaiseOnBeforeModify("ViewSize", value))
                    return ;
                AddHistory("ViewSize", value);
                mViewSize = value;
                RaiseOnAfterModify("ViewSize");
            }
        }

        /// <summary>
        /// Has no ScriptSerialize attribute and Serialize does not write it, so it is set only
        /// through this setter or the SetFrom methods.
        /// </summary>
        [GlobalizedCategory("View"), GlobalizedDisplayName("AspectRatioX"), GlobalizedDescription("Get/Set the aspect ratio that determines the field of view in the x-direction.")]
        public double AspectRatioX
        {
            get { return mAspectRatioX; }
            set {
                if (AspectRatioX.Equals(value))
                    return;
                // Same zero rule as ViewSize: a ratio that equals zero within the tolerance is
                // ignored.
                if (Geometry.Globals.AreEqual(value, 0.0, Geometry.Globals.DefaultLinearEquality))
                    return;
                if (!RaiseOnBeforeModify("AspectRatioX", value))
                    return;
                AddHistory("AspectRatioX", value);
                mAspectRatioX = value;
                RaiseOnAfterModify("AspectRatioX");
            }
        }

        [GlobalizedCategory("View"), GlobalizedDisplayName("ViewWorldToViewMatrix"), GlobalizedDescription("Get/Set a Matrix that represents the WorldToView matrix of the view."), ScriptSerialize()]
        public MiviTro.Geometry.Matrix ViewWorldToViewMatrix
        {
            get { return mViewWorldToViewMatrix; }
            set {
                // Matrices equal within a 1e-06 tolerance count as unchanged, so no event or
                // history is raised.
                if (mViewWorldToViewMatrix.IsEqualMatrix(value, 1e-06))
                    return;
                if (!RaiseOnBeforeModify("ViewWorldToViewMatrix", value))
                    return; 
                AddHistory("ViewWorldToViewMatrix", value);
                mViewWorldToViewMatrix.CopyFrom(value);
                RaiseOnAfterModify("ViewWorldToViewMatrix");
            }
        }

        [GlobalizedCategory("View"), GlobalizedDisplayName("ViewNamedUCS"), GlobalizedDescription("Get/Set the named UCS for the view.")]
        public vdNamedUCS ViewNamedUCS
        {
            get
            {
                // Created on first read so the getter never returns null; a null assigned later is
                // replaced again at the next read.
                if (mViewNamedUCS == null)
                    mViewNamedUCS = new vdNamedUCS();
                
                return mViewNamedUCS; 
            }
            set
            {
                if (mViewNamedUCS == value)
                    return; 
                if (!RaiseOnBeforeModify("ViewNamedUCS", value))
                    return; 
                AddHistory("ViewNamedUCS", value);
                mViewNamedUCS = value;
                RaiseOnAfterModify("ViewNamedUCS");
            }
        }

        [Browsable(false),GlobalizedCategory("General"), GlobalizedDisplayName("VisibleOnForms"), GlobalizedDescription("Get/Set a boolean value representing if the vdView will be viewed in Mivitro forms."), ScriptSerialize(true)]
        public bool VisibleOnForms
        {
            get { return mVisibleOnForms; }
            set {
                // Plain store with no change check, events or history, unlike the other
                // properties.
                mVisibleOnForms = value;
            }
        }

        [GlobalizedCategory("View"), GlobalizedDisplayName("IgnoreFrozenLayers"), GlobalizedDescription("Get/Set a boolean value that Ignores or not the default frozen property of document layers."), ScriptSerialize()]
        public bool IgnoreFrozenLayers
        {
            get { return mIgnoreFrozenLayers; }
            set
            {
                if (IgnoreFrozenLayers.Equals(value))
                    return; 
                if (!RaiseOnBeforeModify("IgnoreFrozenLayers", value))
                    return ; 
                AddHistory("IgnoreFrozenLayers", value);
                mIgnoreFrozenLayers = value;
                RaiseOnAfterModify("IgnoreFrozenLayers");
            }
        }

        [GlobalizedCategory("View"), GlobalizedDisplayName("FrozenLayerList"), GlobalizedDescription("Get/Set a string array contaning the names of the layers to be frozen in the view."),Editor(typeof(vdFrozenListEditor), typeof(UITypeEditor)),ScriptSerialize()]
        public StringArray FrozenLayerList
        {
            get { return mFrozenLayerList; }
            set
            {
                // Only assigning the same list instance is a no-op; any other list replaces the
                // contents even when it holds the same names.
                if (value == mFrozenLayerList)
                    return;
                if (!RaiseOnBeforeModify("FrozenLayerList", value))
                    return; 
                AddHistory("FrozenLayerList", value);
                // Contents are cleared and refilled, so the field keeps its own TableNameArray
                // instance; a null value just leaves it empty.
                mFrozenLayerList.RemoveAll();
                if (value == null)
                    return ;
                foreach (string item in value)
                    mFrozenLayerList.AddItem(item);
                RaiseOnAfterModify("FrozenLayerList");
            }
        }

        /// <summary>
        /// Applies this view's freeze settings to the layers of another document. When
        /// IgnoreFrozenLayers is set, it first unfreezes every layer, then freezes each listed name
        /// found in doc.Layers; names not found are skipped.
        /// </summary>
        internal void ApplyFrozenLayers(vdDocument doc)
        {
            // The view's own Document is left unchanged.
            if (Document == doc)
                return ; 
            if (IgnoreFrozenLayers)
            {
                foreach (vdLayer item in doc.Layers)
                    item.Frozen = false;
            }
            foreach (string name in FrozenLayerList)
            {
                vdLayer l = doc.Layers.FindName(name);
                if (l != null)
                    l.Frozen = true;
            }
        }
        /// <summary>
        /// Returns true when fig should be drawn in this view, false when it is invisible or its
        /// layer is hidden for this view.
        /// </summary>
        internal bool CheckFigureVisibility(vdFigure fig)
        {
            // After this first test the local holds whether the figure is hidden, and the method
            // returns its negation.
            bool visible = fig.visibility == vdFigure.VisibilityEnum.Visible;
            if (!visible)
                return visible; 
            vdLayer l = fig.Layer;
            // A frozen layer hides the figure unless IgnoreFrozenLayers is set.
            visible = l.Frozen;
            if (visible && IgnoreFrozenLayers)
                visible = false;
            // A layer not hidden so far is still hidden if listed; names from a non-top-most
            // document are matched with the file-name prefix, e.g. "plan|Walls".
            if (!visible && FrozenLayerList != null)
            {
                if (Document.IsTopMostDocumet)
                    visible = FrozenLayerList.Contains(l.Name, true);
                else
                    visible = FrozenLayerList.Contains(vdGlobals.GetFileNameWithoutExtensionNoCopy(Document.FileName ) + "|" + l.Name, true);
            }
            return !visible;
        }
        /// <summary>
        /// Constructs a new vdView object
        /// </summary>
        public vdView()
        {

        }
        /// <summary>
        /// Constructs a new vdView object
        /// </summary>
        /// <param name="doc">the document that will own the view.</param>
        public vdView(vdDocument doc) : this()
        {
            SetUnRegisterDocument(doc);
        }
        /// <summary>
        /// Constructs a new vdView object
        /// </summary>
        /// <param name="name">the name of the view</param>
        public vdView(string name)
        {
            // Stored directly, so no validity or duplicate check and no events, unlike the
            // constructors that assign through the Name setter.
            mName = name;
        }
        /// <summary>
        /// Constructs a new vdView object
        /// </summary>
        /// <param name="doc">the document that will own the view.</param>
        /// <param name="name">the name of the view</param>
        public vdView(vdDocument doc, string name) : this(doc)
        {
            // Goes through the Name setter after the document is set, so the name is validated,
            // checked against the owner's views and raises events.
            Name = name;
        }
        /// <summary>
        /// Constructs a new vdView object
        /// </summary>
        /// <param name="layout">The layout that will set the properties of the view</param>
        /// <param name="name">The name of the view</param>
        public vdView(vdLayout layout, String name) : this()
        {
            // With a null layout no document is set and SetFromLayout returns at once, so only the
            // name is applied.
            if (layout != null)
                SetUnRegisterDocument(layout.Document);
            Name = name;
            SetFromLayout(layout);
        }
        /// <summary>
        /// Constructs a new vdView object
        /// </summary>
        /// <param name="viewport">The viewport that will set the properties of the view</param>
        /// <param name="name">The name of the view</param>
        public vdView(vdViewport viewport, String name) : this()
        {
            if (viewport != null)
                SetUnRegisterDocument(viewport.Document);
            Name = name;
            SetFromViewPort(viewport);
        }
        /// <summary>
        /// Sets the properties of the view based on the properties of the viewport.
        /// </summary>
        /// <param name="viewport">The viewport of the view.</param>
        public void SetFromViewPort(vdViewport viewport)
        {
            // viewport must not be null; the view is pointed at the model layout of the viewport's
            // document, not at the layout that holds the viewport.
            this.ViewLayout = viewport.Document.Model;
            this.ViewCenter = viewport.ViewCenter;
            this.ViewLensAngle = viewport.LensAngle;
            this.ViewFocalLength = viewport.FocalLength;
            this.ViewPerspectiveMod = viewport.PerspectiveMod;
            this.ViewRenderMode = viewport.RenderMode;
            this.ViewSize = viewport.ViewSize;
            // Width over height of the viewport's render, e.g. 1024 by 768 gives 1.333; the casts
            // to double keep integer division from truncating it.
            this.AspectRatioX = (double)viewport.Render.Width / (double)viewport.Render.Height;
            this.ViewWorldToViewMatrix = viewport.World2ViewMatrix;
            this.IgnoreFrozenLayers = viewport.IgnoreFrozenLayers;
            // Copied by contents through the FrozenLayerList setter; SetFromLayout copies no
            // freeze settings.
            this.FrozenLayerList = viewport.FrozenLayerList;
        }
        /// <summary>
        /// Sets the properties of the view based on the properties of the selected layout.
        /// </summary>
        /// <param name="lay">the layout that will set the properties of the layout. Can be either model or paper space.</param>
        public void SetFromLayout(vdLayout lay)
        {
            if (lay == null)
                return; 
            this.ViewLayout = lay;
            this.ViewCenter = lay.ViewCenter;
            this.ViewLensAngle = lay.LensAngle;
            this.ViewFocalLength = lay.FocalLength;
            this.ViewPerspectiveMod = lay.PerspectiveMod;
            this.ViewRenderMode = lay.RenderMode;
            this.ViewSize = lay.ViewSize;
            this.AspectRatioX = (double)lay.Render.Width /(double)lay.Render.Height;
            this.ViewWorldToViewMatrix = lay.World2ViewMatrix;
        }
        /// <summary>
        /// Serializes this object <see cref="Serializer"/> object.
        /// </summary>
        /// <param name="serializer">Serializer object.</param>
        public override void Serialize(Serializer serializer)
        {
            // Base fields come first; DeSerialize likewise offers each field to the base before
            // testing its own names.
            base.Serialize(serializer);
            serializer.Serialize(mName, "Name");
            // Optional fields equal to their defaults are not written, so on load the field
            // initializers stay in place; Name, ViewLayout, ViewCenter, ViewSize and ViewNamedUCS
            // are always written.
            if (mDescription != "")
                serializer.Serialize(mDescription, "Description");
            
            if (mViewPerspectiveMod != 0)
                serializer.Serialize(mViewPerspectiveMod, "ViewPerspectiveMod");
            serializer.Serialize(mViewLayout, "ViewLayout");
            if (mViewRenderMode != 0)
                serializer.Serialize(mViewRenderMode, "ViewRenderMode");
            if (mViewLensAngle != 60.0)
                serializer.Serialize(mViewLensAngle, "ViewLensAngle");
            if (mViewFocalLength != 50 / 1000.0) // 50 mm
                serializer.Serialize(mViewFocalLength, "ViewFocalLength");
            serializer.Serialize(mViewCenter, "ViewCenter");
            serializer.Serialize(mViewSize, "ViewSize");
            serializer.Serialize(mViewNamedUCS, "ViewNamedUCS");
            // An identity world-to-view matrix is not written.
            if (!mViewWorldToViewMatrix.IsUnitMatrix())
                serializer.Serialize(mViewWorldToViewMatrix, "ViewWorldToViewMatrix");
            if (mIgnoreFrozenLayers)
                serializer.Serialize(mIgnoreFrozenLayers, "IgnoreFrozenLayers");
            if (FrozenLayerList != null)
            {
                if (FrozenLayerList.Count > 0)
                {
                    // Each name is written as its own FrozenLayerName entry; DeSerialize appends
                    // them one at a time, rebuilding the list in the same order.
                    foreach (string item in FrozenLayerList)
                        serializer.Serialize(item, "FrozenLayerName");
                }                
            }
        }

        /// <summary>
        /// DeSerializes values specific to this object using the serializer.
        /// </summary>
        /// <param name="deserializer">The deserializer to supply this object with values.</param>
        /// <param name="fieldname">The name of the next field to be deserialized (if one exists).</param >
        /// <param name="value">The value of the previous field to be deserialized (if one exists).</param >
        /// <returns>True if value was assigned, false if not.</returns>
        public override bool DeSerialize(DeSerializer deserializer, string fieldname, object value)
        {
            if (base.DeSerialize(deserializer, fieldname, value)) return true;
            // Fields are assigned directly with no validation, events or history; the point and
            // matrix read here replace the field references instead of being copied in.
            if (fieldname == "Name")
                mName = (string)value;
            else if (fieldname == "Description") 
                mDescription = (string)value;
            else if (fieldname == "ViewPerspectiveMod") 
                mViewPerspectiveMod = (vdRender.VdConstPerspectiveMod)value;
            else if (fieldname == "ViewLayout") 
                mViewLayout = (vdLayout)value;
            else if (fieldname == "ViewRenderMode") 
                mViewRenderMode = (vdRender.Mode)value;
            else if (fieldname == "ViewLensAngle") 
                mViewLensAngle = (double)value;
            else if (fieldname == "ViewFocalLength") 
                mViewFocalLength = (double)value;
            else if (fieldname == "ViewCenter")
                mViewCenter = (gPoint)value;
            else if (fieldname == "ViewSize") 
                mViewSize = (double)value;
            else if (fieldname == "ViewNamedUCS") 
                mViewNamedUCS = (vdNamedUCS)value;
            else if (fieldname == "ViewWorldToViewMatrix") 
                mViewWorldToViewMatrix = (Matrix)value;
            else if (fieldname == "IgnoreFrozenLayers")
                mIgnoreFrozenLayers = (bool)value; 
            else if (fieldname == "FrozenLayerName") 
                mFrozenLayerList.AddItem((string)value);
            else
                return false;
            // Reached only when one of the names matched; any other field name returns false
            // above.
            return true;
        }

        public override string ToString()
        {
            // Goes through the Name getter, so an unnamed view shows as "Anonymous".
            return Name; 
        }

        /// <summary>
        /// Fits the rectangle spanned by w1 and w2 into the view by asking
        /// vdRender.GetFittingViewSize for a new center and size.
        /// </summary>
        public void ZoomWindow(gPoint w1, gPoint w2)
        {
            Box box = new Box(w1, w2);
            gPoint center = new gPoint(ViewCenter);
            double size = ViewSize;
            // Uses a nominal area 1000 high with width scaled by AspectRatioX, e.g. a ratio of 1.5
            // gives 1500 by 1000; when it returns false the view is left unchanged.
            if (!vdRender.GetFittingViewSize(box, (int)(1000.0 * AspectRatioX), 1000, ViewFocalLength, ViewLensAngle, out center, out size))
                return;
            // Both values go through their setters, size first, so each raises its own events and
            // history entry.
            ViewSize = size;
            ViewCenter = center;
        }
        /// <summary>
        /// Dispatches on the runtime type; any other IvdRenderingView leaves the view unchanged.
        /// </summary>
        public void SetFrom(IvdRenderingView rview)
        {
            if (rview is vdLayout)
                SetFromLayout(rview as vdLayout);
            else if (rview is vdViewport)
                SetFromViewPort(rview as vdViewport);
        }
    }
}
