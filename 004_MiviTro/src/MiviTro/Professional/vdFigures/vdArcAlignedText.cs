using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using MiviTro.Geometry;
using MiviTro.Professional.ComplexEntities;
using MiviTro.Professional.Constants;
using MiviTro.Professional.ConstantsSerialization;
using MiviTro.Professional.EventArguments;
using MiviTro.Professional.PropertyList;
using MiviTro.Professional.Utilities;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;
using MiviTro.Serialize;
using System.Drawing.Design;

namespace MiviTro.Professional.vdFigures
{
    //*******************************************************************************
    //ArcAlignedText
    // Class vdArcAlignedText declaration.
    //
    // This class stores all the information , methods and events for the vdArcAlignedText  object.
    //*******************************************************************************
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IvdArcAlignedText))]
    [System.Runtime.InteropServices.GuidAttribute("5DFAD798-C713-48FB-98D5-7F09F45C9FEA")]
    public class vdArcAlignedText : vdFigure, IvdArcAlignedText, IAlignToView, IvdReferenceObj, ISupportResolveReferenceObjects
    {
        #region FIELDS


        private vdText.ExtraOverideFlags mExtraOveride;
        private Vector mExtrusionVector;
        private double mWidthFactor;
        [IgnoreFromObjectWalker]
        private vdTextstyle mStyle;
        private double mHeight;//this is the font's height
        private double mThickness;
        private string mTextString;
        private bool mAlignToView;
        private int mAlignToViewSize;
        private double mArcOffset;
        private double mLeftOffset;
        private double mRightOffset;
        private gPoint mCenter;
        private double mRadius;
        private double mEndAngle;
        private double mStartAngle;
        private bool mIsReversed;
        private SideEnum mSide;
        private OrientationEnum mOrientation;
        private vdFigure mReferenceObj;
        private int connections;

        #endregion
        #region ENUMERATIONS

        /// <summary>
        /// Align a vdArcText horizontal or Vertical.
        /// </summary>
        /// <remarks>Horizontal: Align the text from Left to Right.
        /// <para>Vertical: Align the text from Top to Bottom.</para>
        /// </remarks>
        [System.Runtime.InteropServices.ComVisibleAttribute(true)]
        [TypeConverter(typeof(MiviTro.Serialize.EnumTypeConverter))]
        [Editor(typeof(MiviTro.Serialize.FlagEnumUIEditor), typeof(UITypeEditor))]
        public enum OrientationEnum
        {
            /// <summary>
            /// Text is drawn from the left to the right of the ArcText.
            /// </summary>
            Left = 0,
            /// <summary>
            /// Text is drawn from the right to the left of the ArcText.
            /// </summary>
            Right = 1,
            /// <summary>
            /// All letters are centered around the ArcText Centered value.
            /// </summary>
            Center = 2,
            /// <summary>
            /// The text will fit in the arc start , end angles factoring the rightoffset and leftoffset
            /// </summary>
            FitToArc = 3,
        }

        /// <summary>
        /// Specifies the side of the text.
        /// </summary>
        [System.Runtime.InteropServices.ComVisibleAttribute(true)]
        [TypeConverter(typeof(MiviTro.Serialize.EnumTypeConverter))]
        [Editor(typeof(MiviTro.Serialize.FlagEnumUIEditor), typeof(UITypeEditor))]
        public enum SideEnum
        {
            /// <summary>
            /// Text is drawn above of the arc.
            /// </summary>
            Above = 0,
            /// <summary>
            /// Text is drawn below of the arc.
            /// </summary>
            Below = 1
        }

        #endregion
        #region PROPERTIES
        /// <summary>
        /// Get/Set the value that defines if the plane of the object will rely to the current view active at the moment.
        /// </summary>

        [GlobalizedCategoryAttribute("Misc"), GlobalizedDisplayName("AlignToView"), GlobalizedDescription("Defines if the plane of the object is relative to the current view")]
        public bool AlignToView
        {
            set
            {
                if (mAlignToView == value)
                    return;
                if (!RaiseOnBeforeModify("AlignToView", value))
                    return;
                this.AddHistory("AlignToView", value);
                mAlignToView = value;
                RaiseOnAfterModify("AlignToView");

            }
            get { return mAlignToView; }
        }


        /// <summary>
        /// Get/Set the height of the object in output Device millimeters.
        /// </summary>
        [GlobalizedCategoryAttribute("Misc"), GlobalizedDisplayName("AlignToViewSize"), GlobalizedDescription("Get/Set the height of the object in output Device millimeters")]
        [ScriptSerializeAttribute(0)]
        public int AlignToViewSize
        {
            set
            {
                if (mAlignToViewSize == value)
                    return;
                if (!RaiseOnBeforeModify("AlignToViewSize", value))
                    return;

                this.AddHistory("AlignToViewSize", value);
                mAlignToViewSize = value;
                RaiseOnAfterModify("AlignToViewSize");
            }
            get { return mAlignToViewSize; }
        }

        /// <summary>
        /// Get/Set the 3D vector extrusion direction for the object.
        /// </summary>

        [GlobalizedCategoryAttribute("Geometry"), GlobalizedDisplayName("ExtrusionVector"), GlobalizedDescription("Get/Set the 3D vector extrusion direction for the object.")]
        [ScriptSerialize]
        public Vector ExtrusionVector
        {
            set
            {
                if (this.ExtrusionVector.Equals(value))
                    return;
                if (!RaiseOnBeforeModify("ExtrusionVector", value))
                    return;
                AddHistory("ExtrusionVector", value);
                this.ExtrusionVector.CopyFrom(value);
                RaiseOnAfterModify("ExtrusionVector");
            }
            get
            {
                if (this.mExtrusionVector == null)
                    this.mExtrusionVector = new Vector();
                return this.mExtrusionVector;
            }
        }

        /// <summary>
        /// Get/Set a value used to stretch the vdText object by changing it's width.
        /// </summary>
        /// <remarks>The height of all characters in the text object will be scaled by this value. The default value is 1.0.</remarks>
        /// <example>
        /// <code>
        /// ArcAlignedText.WidthFactor = 1.5;
        /// </code>
        /// </example>
        [System.ComponentModel.TypeConverterAttribute(typeof(MiviTro.Geometry.DoubleLinearConverterDecimalDefault))]
        [GlobalizedCategoryAttribute("Text"), GlobalizedDisplayName("WidthFactor"), GlobalizedDescription("Get/Set a value used to stretch the vdText object by changing it's width.")]
        [ScriptSerializeAttribute(0.0)]
        public double WidthFactor
        {
            set
            {
                if (Globals.AreEqualScale(mWidthFactor, value)) return;
                if (double.IsInfinity(value) || double.IsNaN(value))
                    return;
                if (!RaiseOnBeforeModify("WidthFactor", value))
                    return;
                this.AddHistory("WidthFactor", value);
                mWidthFactor = value;
                RaiseOnAfterModify("WidthFactor");
            }
            get
            {
                double widthfactor = mWidthFactor;
                // A stored 0 means "use the style". A value that is still 0 or negative falls back
                // to 1.0, so the getter never returns 0 or a negative value.
                if (Globals.AreEqual(widthfactor, 0.0, Globals.DefaultLinearEquality) && Style != null)
                    widthfactor = Style.WidthFactor;
                if (Globals.AreEqual(widthfactor, 0.0, Globals.DefaultLinearEquality) || widthfactor < 0.0)
                    widthfactor = 1.0;
                return widthfactor;
            }
        }

        /// <summary>
        /// Get/Set the height of the text in drawing units.
        /// </summary>
        /// <remarks>The height of the entire text is measured in drawing units using the current ACS.</remarks>
        [System.ComponentModel.EditorAttribute(typeof(MiviTro.Professional.PropertyList.getDistUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(MiviTro.Geometry.DoubleLinearConverter))]
        [GlobalizedCategoryAttribute("Geometry"), GlobalizedDisplayName("Height"), GlobalizedDescription("Get/Set the height of the text in drawing units.")]
        [ScriptSerialize]
        public double Height
        {
            set
            {
                if (Globals.AreEqualLength(mHeight, value))
                    return;
                if (!RaiseOnBeforeModify("Height", value))
                    return;

                AddHistory("Height", value);
                mHeight = value;
                RaiseOnAfterModify("Height");
            }
            get
            {
                double height = mHeight;
                // Height follows the same fallback: 0 takes the style height, and 0 or a negative
                // value becomes 1.0. MatchProperties copies the raw mHeight so a copy keeps
                // following the style.
                if (Globals.AreEqual(height, 0.0, Globals.DefaultLinearEquality) && Style != null)
                    height = Style.Height;
                if (Globals.AreEqual(height, 0.0, Globals.DefaultLinearEquality) || (height < 0.0))
                    height = 1.0;
                return height;
            }
        }

        /// <summary>
        /// Get/Set the vdTextstyle object of the vdText.
        /// </summary>
        [System.ComponentModel.TypeConverterAttribute(typeof(MiviTro.Professional.vdPrimaries.TextstyleTypeConverterNoExpand))]
        [GlobalizedCategoryAttribute("Text"), GlobalizedDisplayName("Style"), GlobalizedDescription("Get/Set the vdTextstyle object of the vdText.")]
        [ScriptSerialize]
        public vdTextstyle Style
        {
            set
            {
                if (Style == (vdTextstyle)value)
                    return;
                if (!RaiseOnBeforeModify("Style", (vdTextstyle)value))
                    return;

                // A deleted style is restored when it is assigned to a live object, so the object
                // never refers to a deleted style.
                if (!Deleted)
                {
                    if (value != null)
                    {
                        if (value.Deleted)
                            value.Deleted = false;
                    }

                }

                this.AddHistory("Style", (vdTextstyle)value);
                mStyle = (vdTextstyle)value;
                Update();
                RaiseOnAfterModify("Style");
            }
            get { return mStyle; }
        }

        /// <summary>
        /// Get/Set the object's thickness in Drawing Units.
        /// </summary>
        /// <remarks>An object's thickness gives the object height , looking it as 3d object. Thickness is specified in Drawing Units.</remarks>
        [System.ComponentModel.EditorAttribute(typeof(MiviTro.Professional.PropertyList.getDistUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(MiviTro.Geometry.DoubleLinearConverter))]
        [GlobalizedCategoryAttribute("Geometry"), GlobalizedDisplayName("Thickness"), GlobalizedDescription("Get/Set the object's thickness in Drawing Units.")]
        [ScriptSerialize(0.0)]
        public double Thickness
        {
            set
            {
                if (Globals.AreEqualLength(Thickness, value))
                    return;
                if (!RaiseOnBeforeModify("Thickness", value))
                    return;

                AddHistory("Thickness", value);
                mThickness = value;
                RaiseOnAfterModify("Thickness");
            }
            get { return mThickness; }
        }

        /// <summary>
        /// Get/Set the string that the vdText object will draw.
        /// </summary>
        /// <example>The following example changes the inserted text for a vdText object in a loop:
        /// <code>
        /// vdMath.Randomize = -1; // Randmonize
        /// int i;
        /// for (i = 0; i < 100; ++i) 
        /// {
        ///  double ran = vdMath.Rnd;
        ///
        ///  gPoint pt = new gPoint();
        ///  pt.x = (i + 1) * ran;
        ///  pt.y = (i + 1) * ran;
        ///  vdArcAlignedText TheText  = new vdArcAlignedText(); 
        ///  TheText.TextString = "Test " + i;
        ///  ActiveDocument.ActiveLayOut.Entities.Add(TheText); 
        /// }
        /// </code></example>
        [GlobalizedCategoryAttribute("Text"), GlobalizedDisplayName("TextString"), GlobalizedDescription("Get/Set the string that the vdText object will draw.")]
        [ScriptSerialize(CharacterAnalyzer = true)]
        public string TextString
        {
            set
            {
                if (TextString.Equals(value))
                    return;
                if (!RaiseOnBeforeModify("TextString", value))
                    return;
                AddHistory("TextString", value);
                // The incoming string goes through vdfReader.ConvertString before it is stored.
                // The equality check above compares the raw value, not the converted one.
                mTextString = vdfReader.ConvertString(value);
                RaiseOnAfterModify("TextString");
            }
            get
            {
                if (mTextString == null)
                    mTextString = "";
                return mTextString;
            }
        }

        /// <summary>
        /// Get/Set a boolean value indicating if the text is bold.
        /// </summary>
        /// <example>
        /// The following example versus the boldness of the text , if it is bold then it sets it to non bold.
        /// <code>
        /// if (vdText1.Bold == true)
        /// vdText1.Bold = false;
        /// </code>
        /// </example>
        [GlobalizedCategoryAttribute("Text"), GlobalizedDisplayName("Bold"), GlobalizedDescription("Get/Set a boolean value indicating if the text is bold.")]
        [ScriptSerializeAttribute(false)]
        public bool Bold
        {
            set
            {
                if (Bold.Equals(value))
                    return;
                if (!RaiseOnBeforeModify("Bold", value))
                    return;
                AddHistory("Bold", value);
                // Setting Bold marks it as overridden, so from then on the getter ignores the
                // style value, even when it is set back to the style's own value.
                mExtraOveride |= vdText.ExtraOverideFlags.Bold;
                mExtra.Bold = value;
                RaiseOnAfterModify("Bold");
            }
            get
            {
                // Until overridden, or when there is no style, the local Extra value is used.
                // Otherwise the style's value is used. ObliqueAngle and TextLine follow the same
                // rule.
                if (Style == null || ((mExtraOveride & vdText.ExtraOverideFlags.Bold) == vdText.ExtraOverideFlags.Bold))
                    return mExtra.Bold;
                return Style.Extra.Bold;
            }
        }

        /// <summary>
        /// Oblique angle for the text in degrees.
        /// </summary>
        [System.ComponentModel.TypeConverterAttribute(typeof(MiviTro.Geometry.DoubleLinearConverterDecimalDefault))]
        [GlobalizedCategoryAttribute("Text"), GlobalizedDisplayName("ObliqueAngle"), GlobalizedDescription("Oblique angle for the text in degrees.")]
        [ScriptSerializeAttribute(0.0)]
        public double ObliqueAngle
        {
            set
            {
                if (ObliqueAngle.Equals(value))
                    return;
                if (!RaiseOnBeforeModify("ObliqueAngle", value))
                    return;
                AddHistory("ObliqueAngle", value);
                mExtraOveride |= vdText.ExtraOverideFlags.Oblique;
                mExtra.ObliquingAngle = value;
                RaiseOnAfterModify("ObliqueAngle");
            }
            get
            {

                if (Style == null || ((mExtraOveride & vdText.ExtraOverideFlags.Oblique) == vdText.ExtraOverideFlags.Oblique))
                    return mExtra.ObliquingAngle;
                return Style.ObliqueAngle;
            }
        }
        /// <summary>
        /// Specifies if any lines will be drawn with the text using TextLineFlags flag.
        /// </summary>
        [GlobalizedCategoryAttribute("Text"), GlobalizedDisplayName("TextLine"), GlobalizedDescription("Specifies if any lines will be drawn with the text using TextLineFlags flag.")]
        [ScriptSerializeAttribute(grTextStyleExtra.TextLineFlags.None)]
        public grTextStyleExtra.TextLineFlags TextLine
        {
            set
            {
                if (TextLine.Equals(value))
                    return;
                if (!RaiseOnBeforeModify("TextLine", value))
                    return;
                AddHistory("TextLine", value);
                mExtraOveride |= vdText.ExtraOverideFlags.TextLine;
                mExtra.TextLine = value;
                RaiseOnAfterModify("TextLine");
            }
            get
            {
                if (Style == null || ((mExtraOveride & vdText.ExtraOverideFlags.TextLine) == vdText.ExtraOverideFlags.TextLine))
                    return mExtra.TextLine;
                return Style.Extra.TextLine;
            }
        }
        /// <summary>
        /// Offset distance for the text from the text's arc.
        /// </summary>
        [System.ComponentModel.EditorAttribute(typeof(MiviTro.Professional.PropertyList.getDistUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(MiviTro.Geometry.DoubleLinearConverter))]
        [GlobalizedCategoryAttribute("Text"), GlobalizedDisplayName("ArcOffset"), GlobalizedDescription("Offset distance for the text from the text's arc.")]
        [ScriptSerializeAttribute(0.0)]
        public double ArcOffset
        {
            get { return mArcOffset; }
            set
            {
                if (ArcOffset.Equals(value)) return;
                if (!RaiseOnBeforeModify("ArcOffset", value)) return;
                this.AddHistory("ArcOffset", value);
                mArcOffset = value;
                RaiseOnAfterModify("ArcOffset");
            }
        }
        /// <summary>
        /// Offset distance for the beginning of the text.
        /// </summary>
        [System.ComponentModel.EditorAttribute(typeof(MiviTro.Professional.PropertyList.getDistUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(MiviTro.Geometry.DoubleLinearConverter))]
        [GlobalizedCategoryAttribute("Text"), GlobalizedDisplayName("LeftOffset"), GlobalizedDescription("Offset distance for the beginning of the text.")]
        [ScriptSerializeAttribute(0.0)]
        public double LeftOffset
        {
            get { return mLeftOffset; }
            set
            {
                if (LeftOffset.Equals(value)) return;
                if (!RaiseOnBeforeModify("LeftOffset", value)) return;
                this.AddHistory("LeftOffset", value);
                mLeftOffset = value;
                RaiseOnAfterModify("LeftOffset");
            }
        }
        /// <summary>
        /// Offset distance for the end of the text.
        /// </summary>
        [System.ComponentModel.EditorAttribute(typeof(MiviTro.Professional.PropertyList.getDistUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(MiviTro.Geometry.DoubleLinearConverter))]
        [GlobalizedCategoryAttribute("Text"), GlobalizedDisplayName("RightOffset"), GlobalizedDescription("Offset distance for the end of the text.")]
        [ScriptSerializeAttribute(0.0)]
        public double RightOffset
        {
            get { return mRightOffset; }
            set
            {
                if (RightOffset.Equals(value)) return;
                if (!RaiseOnBeforeModify("RightOffset", value)) return;
                this.AddHistory("RightOffset", value);
                mRightOffset = value;
                RaiseOnAfterModify("RightOffset");
            }
        }
        /// <summary>
        /// Get/Set the Center of the ArcText object in World Coordinate System.
        /// </summary>
        [GlobalizedCategory("Geometry"), GlobalizedDisplayName("Center"), GlobalizedDescription("Get/Set the Center of the ArcText object in World Coordinate System.")]
        [Editor(typeof(vdPickPointDialog), typeof(UITypeEditor))]
        [ScriptSerialize]
        public gPoint Center
        {
            set
            {

                if (Center.AreEqual(value))
                    return;
                if (!RaiseOnBeforeModify("Center", value))
                    return;
                AddHistory("Center", value);
                this.Center.CopyFrom(value);
                RaiseOnAfterModify("Center");

            }
            get
            {
                if (mCenter == null)
                    mCenter = new gPoint();
                return mCenter;
            }
        }

        /// <summary>
        /// Get/Set the radius of the ArcText object.
        /// </summary>
        [System.ComponentModel.EditorAttribute(typeof(MiviTro.Professional.PropertyList.getDistUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [GlobalizedDisplayName("Radius"), GlobalizedDescription("Get/Set the radius of the ArcText object.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(MiviTro.Geometry.DoubleLinearConverter))]
        [GlobalizedCategoryAttribute("Geometry")]
        [ScriptSerialize]
        public double Radius
        {
            get
            {
                return mRadius;
            }
            set
            {
                if (Globals.AreEqualLength(Radius, value)) return;
                if (!RaiseOnBeforeModify("Radius", value))
                    return;
                this.AddHistory("Radius", value);
                mRadius = value;
                RaiseOnAfterModify("Radius");
            }
        }

        /// <summary>
        /// Get/Set the end angle of the ArcText object.
        /// </summary>
        [System.ComponentModel.EditorAttribute(typeof(MiviTro.Professional.PropertyList.getAngleUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [GlobalizedDisplayName("EndAngle"), GlobalizedDescription("Get/Set the end angle of the ArcText object.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(MiviTro.Geometry.DoubleAngularConverter))]
        [GlobalizedCategoryAttribute("Geometry")]
        [ScriptSerialize]
        public double EndAngle
        {
            get { return Globals.FixAngle(mEndAngle); }
            set
            {
                if (Globals.AreEqual(EndAngle, value, Globals.DefaultAngularEquality)) return;
                if (!RaiseOnBeforeModify("EndAngle", value))
                    return;
                this.AddHistory("EndAngle", value);
                mEndAngle = value;
                RaiseOnAfterModify("EndAngle");
            }
        }
        /// <summary>
        /// Get/Set the start angle of the ArcText object.
        /// </summary>
        [System.ComponentModel.EditorAttribute(typeof(MiviTro.Professional.PropertyList.getAngleUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [GlobalizedDisplayName("StartAngle"), GlobalizedDescription("Get/Set the start angle of the ArcText object.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(MiviTro.Geometry.DoubleAngularConverter))]
        [GlobalizedCategoryAttribute("Geometry")]
        [ScriptSerialize]
        public double StartAngle
        {
            get { return Globals.FixAngle(mStartAngle); }
            set
            {
                if (Globals.AreEqual(StartAngle, value, Globals.DefaultAngularEquality)) return;
                if (!RaiseOnBeforeModify("StartAngle", value))
                    return;
                this.AddHistory("StartAngle", value);
                mStartAngle = value;
                RaiseOnAfterModify("StartAngle");
            }
        }

        /// <summary>
        /// Specifies if the arc text is reversed or not.
        /// </summary>
        [GlobalizedCategoryAttribute("Text"), GlobalizedDisplayName("IsClockWise"), GlobalizedDescription("Specifies if the arc text is reversed or not.")]
        public bool IsClockWise
        {
            get
            {
                return mIsReversed;
            }
            set
            {
                if (IsClockWise.Equals(value)) return;
                if (!RaiseOnBeforeModify("IsClockWise", value)) return;
                this.AddHistory("IsClockWise", value);
                mIsReversed = value;
                RaiseOnAfterModify("IsClockWise");
            }
        }
        /// <summary>
        /// Specifies the orientation that the arc will be drawn.
        /// </summary>
        [GlobalizedCategoryAttribute("Text"), GlobalizedDisplayName("Orientation"), GlobalizedDescription("Specifies the orientation that the arc will be drawn.")]
        public OrientationEnum Orientation
        {
            set
            {
                if (Orientation.Equals(value)) return;
                if (!RaiseOnBeforeModify("Orientation", value)) return;
                this.AddHistory("Orientation", value);
                mOrientation = value;
                RaiseOnAfterModify("Orientation");
            }
            get { return mOrientation; }
        }
        /// <summary>
        /// Specifies the side that the arc will be drawn , above or below the arc.
        /// </summary>
        [GlobalizedCategoryAttribute("Text"), GlobalizedDisplayName("Side"), GlobalizedDescription("Specifies the side that the arc will be drawn , above or below the arc.")]
        public SideEnum Side
        {
            set
            {
                if (Side.Equals(value)) return;
                if (!RaiseOnBeforeModify("Side", value)) return;
                this.AddHistory("Side", value);
                mSide = value;
                RaiseOnAfterModify("Side");
            }
            get { return mSide; }
        }

        #endregion

        #region METHODS

        private grTextStyleExtra mExtra = new grTextStyleExtra();

        #endregion
        #region CONSTRUCTOR

        public vdArcAlignedText()
            : base()
        {
        }
        /// <summary>
        /// Constructor specifing document.
        /// </summary>
        /// <param name="doc">An object of type vdDocument that will've as owner. The document defines the document that this object will belong to.</param>
        /// <remarks>
        /// Example:
        /// <code>
        /// vdrawObject1.ActiveDocument.AddItem((new MiviTro.Professional.vdFigures.vdArcAlignedText(vdrawObject1.ActiveDocument)));
        /// </code>
        /// </remarks> 
        public vdArcAlignedText(vdDocument doc)
            : this()
        {
            this.SetUnRegisterDocument(doc);
            this.setDocumentDefaults();
        }
        /// <summary>
        /// Creates a new instance of vdArcText class with the provided properties.
        /// </summary>
        /// <param name="doc">An object of type vdDocument that will've as owner. The document defines the document that this object will belong to.</param>
        /// <param name="textstring">A string representing the text string to be drawn by the vdArcText</param>
        /// <param name="height">Height of the text object to be drawn</param>
        /// <param name="center">An object of gPoint class, that defines the insertion point for the text object to be drawn.</param>
        public vdArcAlignedText(vdDocument doc, string textstring, double height, gPoint center
                    , double radius)
            : this(doc)
        {
            this.TextString = textstring;
            this.Center = center;
            this.Radius = radius;
            this.Height = height;
        }
        /// <summary>
        /// Creates a new instance of vdArcText class with the provided properties.
        /// </summary>
        /// <param name="doc">An object of type vdDocument that will've as owner. The document defines the document that this object will belong to.</param>
        /// <param name="textstring">A string representing the text string to be drawn by the vdArcText</param>
        /// <param name="height">Height of the text object to be drawn</param>
        /// <param name="center">An object of gPoint class, that defines the insertion point for the text object to be drawn.</param>
        public vdArcAlignedText(vdDocument doc, string textstring, double height, gPoint center
                              , double radius, double startangle, double endangle)
            : this(doc)
        {
            this.TextString = textstring;
            this.Center = center;
            this.Radius = radius;
            this.Height = height;
            this.StartAngle = startangle;
            this.EndAngle = endangle;
        }

        #endregion

        public override void Invalidate()
        {
            base.Invalidate();
            // A view-aligned object's on-screen extent depends on the view, so the whole document
            // area is invalidated rather than only the box.
            if (Document != null && BoundingBox.AlignToView)
                Document.Invalidate(System.Drawing.Rectangle.Empty);
        }

        public override void GetTableDependecies(vdTableDependeciesArgs args)
        {
            base.GetTableDependecies(args);
            if (args.IsObjectFound)
                return;
            if (Deleted)
                return;
            args.AddItem(Style);
            if (Style != null)
                Style.GetTableDependecies(args);
        }
        /// <summary>
        /// Initializes all properties to default. in vdArcText these are all properties that define text object's properties plus the geometrical properties.
        /// </summary>
        /// <remarks>This methods usually is called by the constructor of this object.</remarks>
        public override void InitializeProperties()
        {
            mExtraOveride = vdText.ExtraOverideFlags.None;
            mExtrusionVector = null;
            mWidthFactor = 0;
            mStyle = null;
            mHeight = 0;
            mThickness = 0;
            mTextString = "";
            mExtra = new grTextStyleExtra();
            mAlignToView = false;
            mAlignToViewSize = 0;
            mArcOffset = 0;
            mLeftOffset = 0;
            mRightOffset = 0;
            mCenter = new gPoint();
            mRadius = 0;
            mEndAngle = 0;
            mStartAngle = 0;
            mIsReversed = false;
            // Orientation and Side go through their setters, unlike the other fields, which are
            // reset directly.
            this.Orientation = OrientationEnum.Left;
            this.Side = SideEnum.Above;
            this.ExtrusionVector.CopyFrom(new Vector());
            this.mThickness = 0;
            this.mAlignToView = false;
            this.mAlignToViewSize = 0;
            base.InitializeProperties();
        }
        /// <summary>
        /// The method that this object inherits from vdBaseObject class. It sets the properties according to document's Default properties.
        /// </summary>
        internal override bool InternalsetDocumentDefaults()
        {
            if (!base.InternalsetDocumentDefaults())
                return false;
            // The default style is the active text style, falling back to the document's Standard
            // style. It is set on the field directly, so no history or events are raised.
            mStyle = Document.ActiveTextStyle;
            if (mStyle == null)
                mStyle = Document.TextStyles.Standard;
            this.Thickness = Document.ActiveThickness;
            return true;
        }
        /// <summary>
        /// Explode this object , returns the vdText objects that make up this arctext.
        /// </summary>
        public override vdEntities Explode()
        {
            if (Document == null)
                return null;
            // CalculateTexts works in object coordinates, so each letter is moved into world space
            // here. Style must not be null, since CalculateTexts reads it directly.
            if (Style == null)
                return null;
            vdEntities entities = this.CalculateTexts(true);
            foreach (vdFigure fig in entities)
                fig.Transformby(ECSMatrix);
            return entities;
        }
        /// <summary>
        /// Gets all the grip points of this object in an array.
        /// </summary>
        public override gPoints GetGripPoints()
        {
            // The grip list is cached and returned as is. MoveGripPointsAt drops the cache when
            // its count does not match.
            if (mGipPoints != null)
                return mGipPoints;
            mGipPoints = new gPoints();
            gPoint pt;

            if (RaiseOnGetGripPoints(mGipPoints))
            {
                return mGipPoints;
            }

            pt = new gPoint();
            // Grip angles use the raw offsets turned into angles. As a worked example, with a
            // radius of 10 and a right offset of 1, the first grip sits 0.1 rad past the start
            // angle. The order of the grips is fixed: 0 is the right end, 1 the left end, 2 the
            // mid-arc point and 3 the centre. MoveGripPointsAt depends on this order.
            double xt = mRightOffset / mRadius;
            double xf = mLeftOffset / mRadius;
            double start = StartAngle + xt;
            double end = EndAngle - xf;

            mGipPoints.Add(gPoint.Polar(pt, start, Radius + ArcOffset));
            mGipPoints.Add(gPoint.Polar(pt, end, Radius + ArcOffset));
            // The mid-grip uses the wrapped span, so arcs that cross angle zero still get their
            // true middle.
            mGipPoints.Add(gPoint.Polar(pt, Globals.FixAngle(start + Globals.FixAngle(end - start) / 2.0), Radius + ArcOffset));
            mGipPoints.Add(new gPoint(pt));

            // Grips are built around the origin and then moved into world space by the ECS matrix.
            this.ECSMatrix.Transform(mGipPoints);
            return mGipPoints;
        }
        /// <summary>
        /// Moves a grip point of this object by the distance specified in x y and z coordinates inside an index array.
        /// </summary>
        /// <param name="Indexes">An integer array containing the index of each grip point to be moved.</param>
        /// <param name="dx">Distance along x coordinate that the grip point will be moved </param>
        /// <param name="dy">Distance along y coordinate that the grip point will be moved </param>
        /// <param name="dz">Distance along z coordinate that the grip point will be moved </param>
        public override void MoveGripPointsAt(Int32Array Indexes, double dx, double dy, double dz)
        {
            if (Indexes == null || Indexes.Count == 0 || (dx == 0 && dy == 0 && dz == 0))
                return;
            if (RaiseOnMoveGripPointsAt(Indexes, dx, dy, dz)) return;
            if (this.mGipPoints != null)
            {
                // A cached list whose size is not the expected 4 (for example, one filled by an
                // event handler) is discarded and rebuilt.
                if (mGipPoints.Count != this.GetValidGripPointsItems())
                    mGipPoints = null;
            }
            gPoints pts = this.GetGripPoints();
            // When every grip is selected, the whole object is moved instead of being edited grip
            // by grip.
            if (Indexes.Count == pts.Count)
            {
                Matrix translateMatrix = new Matrix();
                translateMatrix.TranslateMatrix(dx, dy, dz);
                this.Transformby(translateMatrix);
            }
            else if (pts.Count >= 3)
            {
                int n;
                gPoint ptR = new gPoint(pts[0]);
                gPoint ptL = new gPoint(pts[1]);
                gPoint ptRect = new gPoint(pts[2]);
                for (int i = 0; i < Indexes.Count; ++i)
                {
                    n = Indexes[i];
                    gPoint ptDist = new gPoint(dx, dy, dz);
                    if (n == 0)
                    {
                        // Moving the right-end grip changes RightOffset by the distance moved. The
                        // sign comes from which side of the centre-to-grip line the new point
                        // falls on, so the same move along the arc grows or shrinks the offset.
                        gPoint newR = ptR + ptDist;
                        double dist = ptR.Distance2D(newR);
                        if (Globals.isLeft(this.Center, ptR, newR) > 0.0)
                            this.RightOffset += dist;
                        else this.RightOffset -= dist;
                    }
                    else
                        if (n == 1)
                        {
                            gPoint newL = ptL + ptDist;
                            double dist = ptL.Distance2D(newL);
                            // For the left-end grip the sign is inverted relative to the right-end
                            // grip, because the left offset is measured back from the end angle.
                            if (Globals.isLeft(this.Center, ptL, newL) > 0.0)
                                this.LeftOffset -= dist;
                            else this.LeftOffset += dist;
                        }
                        else
                            if (n == 2)
                            {
                                gPoint newRectPt = ptRect + ptDist;
                                double dist = ptRect.Distance2D(newRectPt);
                                // The mid-grip changes ArcOffset. Moving away from the centre
                                // increases it and moving toward the centre decreases it, by the
                                // plain 2D distance moved.
                                if (newRectPt.Distance3D(this.Center) > ptRect.Distance3D(this.Center))
                                    this.ArcOffset += dist;
                                else
                                    this.ArcOffset -= dist;
                            }
                            else
                                if (n == 3)
                                {
                                    this.Center += ptDist;
                                }
                }
            }
            // Update runs once after all the grip edits, not after each one.
            this.Update();
        }
        internal override int GetValidGripPointsItems()
        {
            return 4;
        }
        /// <summary>
        /// Matches the properties of the vdArcText object of this programm's function, basically in order to behave as current properties.
        /// </summary>
        /// <param name="_from">The querried vdPrimary object from which the matching properties will be copied in this object. </param>
        /// <param name="thisdocument">The vdDocument object to which this object will belong. </param>
        /// <remarks>
        /// Note that when MatchProperties is called with its _from argument specifying the same object, the function returns immediately.
        /// </remarks>
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            if (this == _from)
                return;
            base.MatchProperties(_from, thisdocument);
            vdArcAlignedText from = _from as vdArcAlignedText;
            if (from == null)
                return;
            // A style from another document is copied into this document's table before use.
            // Within the same document the style is shared, and a null source style leaves the
            // current one unchanged.
            if (this.Document != null && this.Document != from.Document)
                this.Style = Document.TextStyles.InsertCopyOf(from.Style);
            else if (from.Style != null)
                this.Style = from.Style;
            this.Thickness = from.Thickness;
            this.ExtrusionVector = from.ExtrusionVector;
            this.Radius = from.Radius;
            this.Center = from.Center;
            this.StartAngle = from.StartAngle;
            this.EndAngle = from.EndAngle;
            this.ArcOffset = from.ArcOffset;
            this.LeftOffset = from.LeftOffset;
            this.RightOffset = from.RightOffset;
            this.Height = from.mHeight;
            this.TextString = from.TextString;
            this.WidthFactor = from.WidthFactor;
            this.mExtra.CopyFrom(from.mExtra);
            this.mExtraOveride = from.mExtraOveride;
            this.AlignToView = from.AlignToView;
            this.AlignToViewSize = from.AlignToViewSize;
            this.IsClockWise = from.IsClockWise;
            this.Orientation = from.Orientation;
            this.Side = from.Side;
            // The reference arc is carried over only for in-memory copies.
            if (PrimaryFlag == ConstPrimaryObjectFlag.vdPrimaryCopyMem)
                ReferenceObj = from.ReferenceObj;
        }
        /// <summary>
        /// Disposes the Memeber Variables of the objects and dereference this object from its owner (if any).
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            // The reference arc's event is unhooked only when the object has no owner.
            if (Owner != null)
                return;
            this.Disconnect();
        }
        /// <summary>
        /// Transformes each point of this object by the coordinate system provided to it , into a "gScenario" class object.
        /// </summary>
        public override void Transformby(Matrix mat)
        {
            if (mat.IsUnitMatrix())
                return;
            Vector scale = mat.Properties.Scales;
            // The ECS is combined with the matrix to get the in-plane scale and rotation, so the
            // radius and angles follow the plane of the object, not the world XY plane.
            MatrixProperties ecsprop = (this.ECSMatrix * mat).Properties;
            this.Center = mat.Transform(Center);
            this.Radius *= ecsprop.GetScaleXY();
            // A mirror swaps and negates the angles, so the arc covers the mirrored span while
            // still running counter-clockwise from start to end.
            if (mat.Properties.isMirrorAngles())
            {
                // The old start angle is saved first because the next line overwrites StartAngle,
                // and the new end angle is built from it.
                double ang = StartAngle;
                this.StartAngle = 6.2831853071796 - this.EndAngle;
                this.EndAngle = 6.2831853071796 - ang;
            }
            this.StartAngle += ecsprop.Zangle;
            this.EndAngle += ecsprop.Zangle;

            // Height follows the Y scale. WidthFactor takes the X to Y ratio, so non-uniform
            // scaling stretches the letters while a uniform scale leaves WidthFactor alone.
            if (!Globals.AreEqual(scale.y, 1.0, Globals.DefaultScaleEquality))
            {
                this.Height = this.Height * Math.Abs(scale.y);
            }
            if (!Globals.AreEqual(scale.y, 1.0, Globals.DefaultScaleEquality) || !Globals.AreEqual(scale.x, 1.0, Globals.DefaultScaleEquality))
                this.WidthFactor = this.WidthFactor * Math.Abs(scale.x / scale.y);
            this.Thickness = this.Thickness * scale.z;
            // The extrusion is cloned before it is transformed, so the stored vector changes only
            // through the property setter, which records history.
            Vector v = this.ExtrusionVector.Clone() as Vector;
            mat.TransformVector(v);
            this.ExtrusionVector = v;
            // The base transform runs last, after the properties that depend on geometry have been
            // set.
            base.Transformby(mat);
        }

        /// <summary>
        /// Returns the string of the text without the special character for undeline and overscore ("%%u" and "%%o").
        /// </summary>
        public string GetDisplayString()
        {
            string move = this.TextString;
            move = move.Replace("%%u", "");
            move = move.Replace("%%U", "");
            move = move.Replace("%%o", "");
            move = move.Replace("%%O", "");
            return move;
        }
        /// <summary>
        /// Calculates the bounding box of this object, if it is not already calculated. It returns the bounding box in octal coordinates in Global Coordinate System (GCS).
        /// </summary>
        /// <remarks>If the object's bounding box has never been calculated before this function is called, it calculates it to return it.</remarks>
        public override Box BoundingBox
        {
            get
            {
                // The box is computed by a full draw into a bounding-box render, under a lock with
                // a second check. The AlignToView flag is stored so that Invalidate knows to
                // redraw the whole view.
                if (mBoundBox.IsEmpty && !mBoundBox.IsCalculated)
                {
                    lock (this)
                    {
                        if (mBoundBox.IsEmpty)
                        {
                            BoundingBoxRender render = new BoundingBoxRender(this);
                            render.StartDraw(true);
                            if (render.Started)
                            {
                                this.Draw(render);
                                render.EndDraw();
                            }
                            mBoundBox.CopyFrom(render.BoundigBox);
                            // A nonzero AlignToViewSize also marks the box as view-aligned, even
                            // when AlignToView is false.
                            mBoundBox.AlignToView = this.AlignToView || this.AlignToViewSize != 0;
                        }
                        return mBoundBox;
                    }
                }
                return mBoundBox;
            }
        }
        /// <summary>
        /// Returns the Extended Coordinate System of this object.
        /// </summary>
        /// <remarks>You can use this object's Extended Coordinate System to transform points from this object's Object coordinate system (OCS) to the World coordinate system (WCS) or vice versa.</remarks>
        public override Matrix ECSMatrix
        {
            get
            {
                // The matrix is cached. It is built from the extrusion first and then translated
                // to Center, so letters placed around the origin land around the centre.
                if (mEcsMatrix != null)
                    return mEcsMatrix;
                mEcsMatrix = new Matrix();
                mEcsMatrix.ApplyECS2WCS(this.ExtrusionVector);
                mEcsMatrix.TranslateMatrix(Center.x, Center.y, Center.z);
                return mEcsMatrix;
            }
        }
        private char getChar(int i)
        {
            // This maps a loop index to a character of the display string. When not clockwise,
            // Right walks the string backwards because its angle increases from the start. When
            // clockwise, the roles swap: Right reads forward and the other orientations read
            // backwards.
            string s = GetDisplayString();
            if (!IsClockWise)
            {
                if (Orientation == OrientationEnum.Right)
                    return s[s.Length - 1 - i];
                else
                    return s[i];
            }
            else
            {
                if (Orientation == OrientationEnum.Right)
                    return s[i];
                else
                    return s[s.Length - 1 - i];
            }
        }
        private double GetHalfCharLength(int i)
        {
            if (i < 0) return 0.0;
            if (i > GetDisplayString().Length - 1) return 0.0;
            // The character goes through getChar, so the index follows the same reversed or
            // forward order that the letter loop uses.
            string s = getChar(i).ToString();
            s = s.Trim();
            // Half the drawn width of one character, in drawing units. It returns 0 for an index
            // before the first or past the last character, so callers may pass i - 1 for the first
            // letter and i + 1 past the end without a bounds check.
            return Style.GrTextStyle.GetBaseTextBox(s, new grTextStyleExtra()).Width * ((Height / Style.GrTextStyle.Ascent)) * WidthFactor / 2.0;
        }
        private vdEntities CalculateTexts(bool isForExplode)
        {
            // The match-properties mode is pushed for the whole build and popped at the end.
            // Explode uses the document setting, while drawing forces full matching. An exception
            // in between would leave the pushed mode in place.
            if (Document != null)
                Document.PushMatchXproperties(isForExplode ? (vdDocument.MatchXpropertiesFlag)Document.MatchXproperties : vdDocument.MatchXpropertiesFlag.vdMatchXproperty_Full);
            vdEntities entities = new vdEntities();
            entities.SetUnRegisterDocument(Document);
            string str = GetDisplayString();
            int count = str.Length;
            // Letters are placed around the origin in object coordinates. The caller applies
            // ECSMatrix, which adds the extrusion and the translation to Center.
            gPoint center = new gPoint();
            // Total text width: the base text box of the string with spaces removed, scaled from
            // font units by Height / Ascent and stretched by WidthFactor. Spaces add no width here
            // even though they still take a slot in the letter loop below.
            double totallen = Style.GrTextStyle.GetBaseTextBox(str.Replace(" ", ""), new grTextStyleExtra()).Width * ((Height / Style.GrTextStyle.Ascent)) * WidthFactor;

            double charspace = 0.0;
            double spacefromLeft = 0.0;
            double spacefromRight = 0.0;
            double totalstart = 0.0;
            double totalend = 0.0;
            double arclen = 0.0;

            double percentchar = 0.0;

            double halfcharlen = 0.0;
            double lasthalfcharlength = 0.0;

            // Each orientation sets totalstart, the angle in radians of the first letter. Offsets
            // are arc lengths, so dividing by mRadius turns them into angles. For example, an
            // offset of 2 on a radius of 10 gives 0.2 rad. A zero radius makes these divisions
            // infinite or NaN.
            switch (Orientation)
            {
                case OrientationEnum.Left:
                    spacefromRight = mRightOffset / mRadius;
                    spacefromLeft = mLeftOffset / mRadius;
                    // Left starts at the end angle, less the left offset, and the loop then steps
                    // the angle downward.
                    totalstart = EndAngle - spacefromLeft;
                    break;
                case OrientationEnum.Right:
                    spacefromRight = mRightOffset / mRadius;
                    spacefromLeft = mLeftOffset / mRadius;
                    // Right starts at the start angle, plus the right offset, and the loop then
                    // steps the angle upward.
                    totalstart = StartAngle + spacefromRight;
                    break;
                case OrientationEnum.Center:
                    halfcharlen = GetHalfCharLength(0);
                    lasthalfcharlength = GetHalfCharLength(count - 1);
                    spacefromRight = mRightOffset / mRadius;
                    spacefromLeft = mLeftOffset / mRadius;
                    totalstart = StartAngle + spacefromRight;
                    totalend = EndAngle - spacefromLeft;
                    // Mid-angle of the usable span. FixAngle on the difference keeps spans that
                    // cross zero correct. For example, a start of 5.5 and an end of 0.5 give a
                    // span of about 1.28, so the mid-angle is about 6.14.
                    arclen = Globals.FixAngle(totalstart + Globals.FixAngle(totalend - totalstart) / 2.0);
                    // An exact zero is read as a full circle. A mid-angle that lands exactly on 0
                    // is also treated this way.
                    if (arclen == 0.0)
                    {
                        totalend = totalstart + 6.2831853071796;
                        arclen = 6.2831853071796;
                    }
                    // The first letter starts half the total text width (as an angle) beyond the
                    // mid-angle, so the descending steps centre the string. For example, a total
                    // width of 4 on a radius of 10 moves it 0.2 rad past the mid-angle.
                    totalstart = arclen + (totallen / 2.0) / mRadius;
                    break;

                default:
                    halfcharlen = GetHalfCharLength(0);
                    lasthalfcharlength = GetHalfCharLength(count - 1);
                    // FitToArc pulls both ends in by half the first and last character widths, so
                    // the outer letters, which are centred on their angles, stay inside the
                    // offsets.
                    spacefromRight = (mRightOffset + (halfcharlen)) / mRadius;
                    spacefromLeft = (mLeftOffset + (lasthalfcharlength)) / mRadius;
                    totalstart = StartAngle + spacefromRight;
                    totalend = EndAngle - spacefromLeft;
                    // Span left for the letters after the offsets are taken off. An exact zero
                    // means start equals end and is treated as a full circle of 2π.
                    arclen = Globals.FixAngle(totalend - totalstart);
                    if (arclen == 0.0)
                    {
                        totalend = totalstart + 6.2831853071796;
                        arclen = 6.2831853071796;
                    }
                    // One letter sits at the middle of the span. Otherwise n letters share n - 1
                    // equal gaps. For example, a span of 1.2 rad with 5 letters gives a step of
                    // 0.3 rad.
                    if (count == 1)
                        charspace = arclen / 2;
                    else
                        charspace = arclen / (str.Length - 1);
                    break;
            }

            // angstart holds the running angle. The Left, Right and Center cases change it step by
            // step, so their order must match the character order from getChar.
            double angstart = totalstart;
            for (int i = 0; i < str.Length; i++)
            {
                vdText vdtext = new vdText(this.Document);
                // MatchProperties copies the common figure properties first. The text settings set
                // after it override anything it copied.
                vdtext.MatchProperties(this, Document);
                // Colour and line weight are ByBlock, so the letters take them from whatever holds
                // them, both when drawn inside this object and after Explode.
                vdtext.PenColor = new vdColor(vdColor.ColorType.ByBlock);
                vdtext.LineWeight = VdConstLineWeight.LW_BYBLOCK;
                vdtext.Thickness = Thickness;
                vdtext.WidthFactor = WidthFactor;
                vdtext.Height = Height;
                vdtext.Style = Style;
                vdtext.Bold = Bold;
                vdtext.ObliqueAngle = ObliqueAngle;
                vdtext.TextLine = TextLine;
                vdtext.TextString = new string(getChar(i), 1);
                switch (Orientation)
                {
                    case OrientationEnum.Left:
                        // Advance by half of this letter plus half of the previous letter, which
                        // is the distance between their centres. For the first letter the previous
                        // half is 0, so it moves only its own half width off the start angle.
                        charspace = GetHalfCharLength(i) / mRadius;
                        percentchar = GetHalfCharLength(i - 1) / mRadius;
                        angstart -= charspace;
                        angstart -= percentchar;
                        break;
                    case OrientationEnum.Right:
                        charspace = GetHalfCharLength(i) / mRadius;
                        percentchar = GetHalfCharLength(i - 1) / mRadius;
                        angstart += charspace;
                        angstart += percentchar;
                        break;
                    case OrientationEnum.Center:
                        charspace = GetHalfCharLength(i) / mRadius;
                        percentchar = GetHalfCharLength(i - 1) / mRadius;
                        angstart -= charspace;
                        angstart -= percentchar;
                        break;
                    default:
                        // FitToArc puts each letter at a fixed step from the start and ignores
                        // character widths.
                        angstart = totalstart + i * charspace;
                        break;
                }
                // Horizontal centre justification makes the insertion point the middle of the
                // letter, which the half-width stepping above relies on.
                vdtext.HorJustify = VdConstHorJust.VdTextHorCenter;
                if (Side == SideEnum.Above)
                {
                    // Above: the letter sits outside the arc at radius plus ArcOffset. It is
                    // rotated a quarter turn back from the radial direction so its baseline is
                    // tangent and the letter reads upright from outside.
                    vdtext.InsertionPoint = gPoint.Polar(center, angstart, mRadius + mArcOffset);
                    vdtext.Rotation = angstart - 1.5707963267948;
                    vdtext.VerJustify = VdConstVerJust.VdTextVerBaseLine;
                }
                else
                {
                    // Below: ArcOffset moves the letter inward, and the rotation is turned the
                    // other way so the letter faces the centre.
                    vdtext.InsertionPoint = gPoint.Polar(center, angstart, mRadius - mArcOffset);
                    vdtext.Rotation = angstart + 1.5707963267948;
                    vdtext.VerJustify = VdConstVerJust.VdTextVerBaseLine;
                }
                entities.AddItem(vdtext);
            }

            if (Document != null)
                Document.PopMatchXproperties();

            return entities;
        }

        internal override bool PushAlignMatrix(vdRender render)
        {
            vdRender.MatrixPushFlag flags = vdRender.MatrixPushFlag.None;
            if (AlignToView)
                flags |= vdRender.MatrixPushFlag.AlignToView;
            if (!render.GlobalProperties.StrechText)
                flags |= vdRender.MatrixPushFlag.SupportNoStrechText;
            return render.PushAlignToView(flags, Center, ExtrusionVector, this.AlignToViewSize, this.Height, 0.0);
        }
        /// <summary>
        /// It draws the object by the render object provided to it.
        /// </summary>
        /// <param name="render">A vdRender object that the entity will be drawn from.</param>
        /// <remarks>The Draw method of the entity class is what does all the work involved in drawing an entity. Typically, at minimum, the Draw method jumps to the plineto method of vdRender object and passes the entity's pertinent properties.</remarks>
        public override vdRender.DrawStatus Draw(vdRender render)
        {
            lock (this)
            {
                // Drawing fails on an empty display string, or when there is no style or its text
                // style is clear. This also guards CalculateTexts, which reads Style.
                if (GetDisplayString().Length == 0)
                    return vdRender.DrawStatus.Failed;
                if (Style == null || Style.GrTextStyle.IsClear())
                    return vdRender.DrawStatus.Failed;

                vdRender.DrawStatus st = vdRender.DrawStatus.Successed;
                bool retval = false;
                bool started = false;
                // The align-to-view matrix is pushed here only while not building a display list.
                // Otherwise it is pushed after base.Draw. The started and retval flags make sure
                // each push is popped exactly once, on the path that made it.
                if (!render.IsCreatingList)
                {
                    started = true;
                    retval = this.PushAlignMatrix(render);
                }
                bool lst = ListStart(render);
                if (!lst)
                {
                    st = base.Draw(render);// this calls start and ends transformations set by basic class
                    if (st == vdRender.DrawStatus.Successed)
                    {
                        if (!started)
                            retval = this.PushAlignMatrix(render);
                        // The letters are built in object coordinates, so the ECS matrix is pushed
                        // around drawing them and popped before the align pop.
                        render.PushMatrix(this.ECSMatrix);
                        vdEntities ents = this.CalculateTexts(false);
                        if (ents != null)
                        {
                            foreach (vdFigure ent in ents)
                            {
                                ent.Draw(render);
                            }
                        }
                        render.PopMatrix();
                        if ((!started) & retval)
                            render.PopAlignToView();
                        st = render.StatusDraw;
                    }
                    AfterDraw(render);
                    if (ListEnd(render))
                        st = render.StatusDraw;
                }
                if (started & retval)
                    render.PopAlignToView();
                return st;
            }
        }
        /// <summary>
        /// Sets the document of the file
        /// </summary>
        /// <param name="document">The document to be set</param>
        /// <param name="isDocumentUnregister">true if the document is unregistered</param>
        internal override bool SetDocument(vdDocument document, bool isDocumentUnregister)
        {
            if (!base.SetDocument(document, isDocumentUnregister))
                return false;
            // A style that belongs to another document is replaced by a copy in this document.
            // Connect then hooks the reference arc's event.
            if (mStyle != null && mStyle.Document != Document)
                this.mStyle = Document.TextStyles.InsertCopyOf(mStyle);
            this.Connect();
            return true;
        }
        /// <summary>
        /// Returns the type of this vdPrimary object, as a string.
        /// </summary>
        /// <returns>It returns the type of this vdPrimary object as a string value. A vdArc object, for example, returns the string "vdArc" to the calling application.</returns>
        /// <remarks>The GetClassName method provides another way, in addition to using the gettype function, to determine the type of objects while they execute. You use GetClassName when you need to determine whether a variable (or an expression that returns a single value) references a vdPrimary object. This function is useful when accessing a comvdrObject whose type you may not know directly.</remarks>
        /// <example>The following example shows how the GetClassName method determines the type of vdPrimary object in a vdrawObject selected object collection.
        /// <code>
        /// short i;
        /// for (i = 0; i&lt;ActiveDocument.Selection.Count; i++)
        /// {
        ///     vdPrimary vPrim = ActiveDocument.Selection[i]; 
        ///     Console.Writeline(vPrim.GetClassName()); 
        /// }
        /// </code>
        /// </example>
        /// <seealso cref="vdPrimary.IsKindOf"/>
        public override string ToString()
        {
            return GlobalizedDictionary.Dictionary[this.GetType().Name];
        }

        /// <summary>
        /// Sets the Center , Radius and Start and End Angles of the arctext object 
        /// from another arc object.
        /// </summary>
        public void SetPropertiesFromArc(vdArc arc)
        {
            this.Center = arc.Center;
            this.Radius = arc.Radius;
            this.StartAngle = arc.StartAngle;
            this.EndAngle = arc.EndAngle;
        }

        #region SERIALIZATION

        /// <summary>
        /// Serializes the object using the provided serializer class.
        /// </summary>
        /// <param name="serializer">The serializer object that is responsible to serialize this object.</param>
        /// <seealso cref="vdArcAlignedText.DeSerialize(DeSerializer,string,object)"/>

        public override void Serialize(Serializer serializer)
        {
            base.Serialize(serializer);
            serializer.Serialize(mTextString, "TextString");
            serializer.Serialize(mStyle, "Style");
            serializer.Serialize((object)mHeight, "Height");
            // Values equal to their defaults are not written. DeSerialize leaves the matching
            // fields at their initialized values.
            if (mWidthFactor != 0.0)
                serializer.Serialize((object)mWidthFactor, "WidthFactor");
            if (Thickness != 0.0)
                serializer.Serialize((object)mThickness, "Thickness");
            if (!ExtrusionVector.Is001())
                serializer.Serialize((object)mExtrusionVector, "ExtrusionVector");
            // The Extra settings are written only when at least one override flag is set, since
            // without overrides the getters read the style instead.
            if ((int)mExtraOveride > 0)
            {
                serializer.Serialize((object)mExtraOveride, "ExtraOveride");
                serializer.Serialize((object)mExtra, "Extra");
            }
            if (mAlignToView)
                serializer.Serialize((object)mAlignToView, "AlignToView");
            if (mAlignToViewSize != 0)
                serializer.Serialize((object)mAlignToViewSize, "AlignToViewSize");
            serializer.Serialize((object)mCenter, "Center");
            serializer.Serialize((object)mRadius, "Radius");
            serializer.Serialize((object)mStartAngle, "StartAngle");
            serializer.Serialize((object)mEndAngle, "EndAngle");
            serializer.Serialize((object)mLeftOffset, "LeftOffset");
            serializer.Serialize((object)mRightOffset, "RightOffset");
            serializer.Serialize((object)this.mIsReversed, "IsClockWise");
            serializer.Serialize((object)this.mOrientation, "Orientation");
            serializer.Serialize((object)this.mSide, "Side");
            serializer.Serialize(this.mReferenceObj, "ReferenceObj");
        }

        /// <summary>
        /// DeSerializes the object using the provided deSerializer class.
        /// </summary>
        /// <param name="deserializer">The deSerializer object that is responsible to deserialize this object.</param>
        /// <param name="fieldname">The name of the value to deSerialize</param>
        /// <param name="value">The value to deSerialize</param>
        /// <seealso cref="vdArcAlignedText.Serialize(Serializer)"/>
        public override bool DeSerialize(DeSerializer deserializer, string fieldname, object value)
        {
            if (base.DeSerialize(deserializer, fieldname, value)) return true;
            switch (fieldname)
            {
                case "Thickness":
                    mThickness = (double)value;
                    break;
                case "ExtrusionVector":
                    mExtrusionVector = (Vector)value;
                    break;
                case "Height":
                    mHeight = (double)value;
                    break;
                case "TextString":
                    mTextString = (string)value;
                    break;
                case "Style":
                    mStyle = (vdTextstyle)value;
                    break;
                case "WidthFactor":
                    mWidthFactor = (double)value;
                    break;
                case "ExtraOveride":
                    mExtraOveride = (vdText.ExtraOverideFlags)value;
                    break;
                case "Extra":
                    mExtra = (grTextStyleExtra)value;
                    break;
                case "AlignToView":
                    mAlignToView = (bool)value;
                    break;
                case "AlignToViewSize":
                    mAlignToViewSize = (int)value;
                    break;
                case "Center":
                    mCenter = (gPoint)value;
                    break;
                case "Radius":
                    mRadius = (double)value;
                    break;
                case "StartAngle":
                    mStartAngle = (double)value;
                    break;
                case "EndAngle":
                    mEndAngle = (double)value;
                    break;
                case "LeftOffset":
                    mLeftOffset = (double)value;
                    break;
                case "RightOffset":
                    mRightOffset = (double)value;
                    break;
                case "IsClockWise":
                    mIsReversed = (bool)value;
                    break;
                case "Orientation":
                    mOrientation = (OrientationEnum)value;
                    break;
                case "Side":
                    mSide = (SideEnum)value;
                    break;
                case "ReferenceObj":
                    // The reference goes through the property, so it is validated as an arc and
                    // its events are hooked.
                    this.ReferenceObj = (vdFigure)value;
                    break;
                default:
                    return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Get/Set the reference object that the ArcText will inherit params.
        /// </summary>
        public vdFigure ReferenceObj
        {
            get { return mReferenceObj; }
            set
            {
                // Only an arc or null is accepted. Null clears the reference, as the Deleted
                // handler does.
                if (value != null && !(value is vdArc))
                    return;
                Disconnect();
                AddHistory("ReferenceObj", value);
                this.mReferenceObj = value;
                Connect();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public object param1
        {
            set
            {
            }
            get
            {
                return null;
            }
        }

        private void Disconnect()
        {
            // connections is a 0/1 counter, so the handler is attached at most once and detached
            // only when it was attached.
            if (connections > 0 && mReferenceObj != null)
            {
                mReferenceObj.OnAfterModifyObjectEx -= new vdDocument.AfterModifyObjectEventHandler(mReferenceObj_OnAfterModifyObjectEx);
                connections--;
            }
        }

        private void Connect()
        {
            if (connections == 0 && mReferenceObj != null)
            {
                mReferenceObj.OnAfterModifyObjectEx += new vdDocument.AfterModifyObjectEventHandler(mReferenceObj_OnAfterModifyObjectEx);
                connections++;
            }
        }

        private void mReferenceObj_OnAfterModifyObjectEx(object sender, string propertyname)
        {
            vdArc arc = sender as vdArc;
            if (arc == null)
                return;
            // When the arc's radius, centre, angles or extrusion change, the geometry is copied
            // from the arc.
            if (propertyname == "Radius" || propertyname == "Center" || propertyname == "ExtrusionVector" || propertyname == "StartAngle" || propertyname == "EndAngle")
            {
                if (arc != null)
                {
                    Invalidate();
                    this.Radius = arc.Radius;
                    this.Center = arc.Center;
                    this.StartAngle = arc.StartAngle;
                    this.EndAngle = arc.EndAngle;
                    this.ExtrusionVector = arc.ExtrusionVector;
                    Update();
                    Invalidate();
                }
            }
            else if (propertyname == "Deleted")
            {
                vdFigure pr = sender as vdFigure;
                if (pr == null)
                    return;
                if (pr.Deleted)
                {
                    this.ReferenceObj = null;
                }
            }
        }
        /// <summary>
        /// Defines a vdText that should be transformed or not by checking if it contains a reference ArcAlign Object , which is contained in the same selection set if true should be transformed else not
        /// </summary>
        public bool ShouldBeTransformed(vdSelection selset, bool Disconnect)
        {
            //if we have no reference we not check anything
            if (mReferenceObj == null)
                return true;
            //we check if the reference object is the same selection set
            if (selset.FindItem(mReferenceObj))
                //if yes we should not be transformed at this time , because we are in the same selection set , and the reference object will be transormed therefore transform
                return false;
            //else if we dont need to change anything we disconnect , and fall after
            if (Disconnect)
                this.ReferenceObj = null;
            //and you should be transformed us usual
            return true;
        }
        void ISupportResolveReferenceObjects.ResolveReferences(vdFigure sourcefigure, ResolveReferenceObjects referenceObjects)
        {
            IvdReferenceObj srefobj = sourcefigure as IvdReferenceObj;
            // The source is assumed to implement IvdReferenceObj. Its reference is mapped to the
            // matching object in the copy.
            ReferenceObj = referenceObjects.AddReference(srefobj.ReferenceObj);
        }

        void ISupportResolveReferenceObjects.OnAddToSameSelection(vdSelection selset)
        {
        }
    }
}
