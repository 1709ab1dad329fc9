/*
 * Lays out a multi-line formatted text figure. TextString holds text with backslash and brace
 * formatting codes, and CalculateEntities turns it into mLines: one vdEntities of vdText and
 * vdLine children per displayed line, placed in the figure's own frame. ParseMtext walks the codes
 * recursively into Command lists, MakeText builds a child per text run, and Addline closes lines
 * while filling the per-line indent and tab arrays. FtiaxeGrammes then wraps the lines, and
 * FixHeights, ClearVoidTextsandFixXprops, FixSeires, FixTextBox and FixAlligment position them, in
 * that order. A null mTextBox marks the layout as stale: Update clears it, TextBox rebuilds it,
 * and Draw and Explode map the children to world space through ECSMatrix.
 */
using System;
using System.Linq;
using System.ComponentModel;
using MiviTro.Geometry;
using MiviTro.Generics;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Render;
using MiviTro.Serialize;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Collections.Generic;

namespace MiviTro.Professional.vdFigures
{
	/// <summary>
	/// The COM attributes expose the figure to COM clients through the IvdMText interface with no
	/// generated class interface, and the Guid attribute fixes its COM class identifier.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IvdMText)),Guid("56CB5CFD-2CCB-4302-B969-1D3D6A4E25DD")]
	public sealed class vdMText : vdFigure,IvdMText, IAlignToView, IvdTextCommon
    {

        /// <summary>
        /// Chooses how FixSeires and GetLineStartPoint space the lines. TextHeightDepended uses
        /// each line's measured height from LineHeights, while Exact uses Height alone for every
        /// line.
        /// </summary>
        private LineSpaceFlag mLineSpaceStyle = LineSpaceFlag.TextHeightDepended;
        /// <summary>
        /// Finished layout, with one vdEntities per displayed line whose children sit relative to
        /// the insertion point, with y growing downward from 0. CalculateEntities fills it,
        /// FtiaxeGrammes replaces it with the wrapped lines, and ClearLines empties it on Update.
        /// It is rebuilt from TextString and is marked to be skipped by the object walker.
        /// </summary>
        [IgnoreFromObjectWalker]
        internal vdArray<vdEntities> mLines = new vdArray<vdEntities>();
        /// <summary>
        /// Created lazily by the InsertionPoint getter. DeSerialize assigns it directly, so no
        /// modify events fire for loaded values.
        /// </summary>
        gPoint mInsertionPoint;
        double mRotation;
        /// <summary>
        /// Raw text with its formatting codes. The getter turns null into an empty string, while
        /// CalculateEntities, IsMtextSimple and FindRealPosition read this field directly.
        /// </summary>
        string mTextString;
        
        [IgnoreFromObjectWalker]
		vdTextstyle mStyle;
        VdConstVerJust mVerJustify = VdConstVerJust.VdTextVerTop;
        VdConstHorJust mHorJustify = VdConstHorJust.VdTextHorLeft;
        /// <summary>
        /// Wrap width in the figure's own units. Zero, or anything within 0.01 of zero as FixWidths
        /// tests it, turns wrapping off, and FixTextBox then sizes the box from the widest line.
        /// </summary>
        double mBoxWidth;
        /// <summary>
        /// Width actually used for justification. FixTextBox sets it to mBoxWidth, or to the widest
        /// line when mBoxWidth is zero. FixAlligment reads it to offset lines and can reset it from
        /// mTextBox.Width after stretching the box.
        /// </summary>
        double mtmpBoxWidth = 0;
        Vector mExtrusionVector;
        double mThickness;
        [IgnoreFromObjectWalker]
        vdEntities mLine = new vdEntities();
        VdConstTextstyleFlag mFlag = VdConstTextstyleFlag.LEFTTORIGHT;
        [IgnoreFromObjectWalker]
        vdArray<double> LineHeights = new vdArray<double>();
        [IgnoreFromObjectWalker]
        vdArray<double> Lineparagraphs = new vdArray<double>();
        [IgnoreFromObjectWalker]
        vdArray<double> StartLines = new vdArray<double>();
        [IgnoreFromObjectWalker]
        vdArray<double> tab = new vdArray<double>();
        [IgnoreFromObjectWalker]
        vdArray<vdArray<double>> tabs = new vdArray<vdArray<double>>();

        /// <summary>
        /// Text extent in the figure's own frame, built by FixTextBox and adjusted by FixAlligment.
        /// Null marks the layout as stale: Update sets it to null, and CalculateEntities returns at
        /// once while it is not null.
        /// </summary>
        Box mTextBox;
        /// <summary>
        /// Indent values of the \p code currently in force during parsing. Addline copies them into
        /// Lineparagraphs and StartLines for the lines it closes.
        /// </summary>
        double paragraph;
        double startline;
        bool mAlignToView;
        int mAlignToViewSize;
        /// <summary>
        /// Background mask settings owned by this figure. While it is null, every background getter
        /// falls back to Style.mBackGroundMask. The first write through any background setter
        /// creates it, and from then on the style's mask is no longer read.
        /// </summary>
        BkMask mBackGroundMask;
        /// <summary>
        /// Tells Calcwidth how to read the indents. With 0 the Lineparagraphs and StartLines values
        /// are multiplied by the space width; with 1, set when a \p parameter starts with 'i', they
        /// are added as drawing units.
        /// </summary>
        int mParagraphType;
        /// <summary>
        /// Set by a paragraph command. After parsing, CalculateEntities writes the pending
        /// paragraph indent into the last Lineparagraphs entry when this is set.
        /// </summary>
        bool mIsLastParagraph;
        /// <summary>
        /// When set, Explode clears LeaderMText on every vdLeader in the document that points at
        /// this figure, and updates that leader.
        /// </summary>
        internal bool misLeaderMtext;
        /// <summary>
        /// Set once a \S stacked code has been parsed. FixWidths then moves a split point past the
        /// run of figures tagged 'sfactor', so the two parts of a stacked pair end up on the same
        /// line.
        /// </summary>
        bool HasSFactor;
        /// <summary>
        /// Stored height. Zero means the Height getter uses Style.Height instead.
        /// </summary>
        double mHeight = 2.5;
        /// <summary>
        /// Multiplier used in the line-gap formulas of FixSeires and GetLineStartPoint. A value of
        /// 1.0 gives a gap of two thirds of the line height between lines.
        /// </summary>
        double mLineSpacingFactor = 1.0;
        public bool isLeaderMtext { get { return misLeaderMtext; } }
        #region backgroundMask
        /// <summary>
        /// Builds a closed polyline along TextBox grown by BackGroundMaskOffset, using the border
        /// color and pen width, and moves it into world space with ECSMatrix. Returns null when the
        /// border is off, has no color, or the box yields no points. Explode adds the result to its
        /// output.
        /// </summary>
        public vdPolyline GetBackgroundBorderPolyline()
        {
            if (BackgroundMaskBorder && BackGroundMaskBorderColor != null)
            {
                // Works on a new Box so that AddWidth does not grow the cached TextBox. Reading
                // TextBox here may itself run the layout.
                Box box = new Box(TextBox);
                box.AddWidth(BackGroundMaskOffset);
                gPoints points = box.TogPoints();
                if (points != null && points.Count > 0)
                {
                    vdPolyline polyline = new vdPolyline(Document);
                    polyline.MatchProperties(this, Document);
                    polyline.Flag = VdConstPlineFlag.PlFlagCLOSE;
                    polyline.PenColor.CopyFrom(this.BackGroundMaskBorderColor);
                    polyline.VertexList.AddRange(points);
                    polyline.LineWeight = BackGroundMaskBorderPenWidth ;
                    // The corner points are in the figure's own frame, so this transform is what
                    // places the polyline correctly when it stands on its own.
                    polyline.Transformby(this.ECSMatrix);
                    return polyline;
                }
            }
            return null;
        }
        [GlobalizedCategoryAttribute("BackGround")]
        [GlobalizedDisplayNameAttribute("BackgroundMaskBorder")]
        [GlobalizedDescription("Get/Set a boolean value that represents if the BackgroundMaskBorder color will be used.")]
        [ScriptSerializeAttribute((object)false)]
        public bool BackgroundMaskBorder
        {
            // Lookup order shared by all six background getters: this figure's own mask first,
            // then the text style's mask, then a fixed default (false, LW_0, null or 0.0).
            get
            {
                if (mBackGroundMask != null)
                {
                    return mBackGroundMask.IsBorderValid;
                }
                else if (Style != null)
                {
                    if (Style.mBackGroundMask != null)
                    {
                        return Style.mBackGroundMask.IsBorderValid;
                    }
                }
                return false;
            }
            set
            {
                // Only an own mask is compared here. With no own mask the change goes ahead even
                // when the inherited value already matches, and creating mBackGroundMask below
                // detaches every background property from the style.
                if (mBackGroundMask != null && mBackGroundMask.IsBorderValid == value)
                {
                    return;
                }
                // A handler that returns false cancels the change before any history is recorded
                // or any field is touched. Every setter in this class is guarded the same way.
                if (!RaiseOnBeforeModify("BackgroundMaskBorder", value))
                {
                    return;
                }
                // The history entry is recorded before the mask is created or changed, and
                // RaiseOnAfterModify fires only after the new value is in place.
                AddHistory("BackgroundMaskBorder", value);
                if (mBackGroundMask == null)
                {
                    mBackGroundMask = new BkMask();
                }
                mBackGroundMask.IsBorderValid = value;
                RaiseOnAfterModify("BackgroundMaskBorder");
            }
        }
        [GlobalizedCategoryAttribute("BackGround")]
        [GlobalizedDisplayNameAttribute("BackGroundMaskBorderPenWidth")]
        [GlobalizedDescription("Get/Set the object's backgroundMaskBorder pen width in drawing units.")]
        [ScriptSerializeAttribute((object)VdConstLineWeight.LW_0)]
        public VdConstLineWeight BackGroundMaskBorderPenWidth
        {
            get
            {
                if (mBackGroundMask != null)
                {
                    return mBackGroundMask.BorderPenWidth;
                }
                else if (Style != null)
                {
                    if (Style.mBackGroundMask != null)
                    {
                        return Style.mBackGroundMask.BorderPenWidth;
                    }
                }
                return VdConstLineWeight.LW_0;
            }
            set
            {
                // Unlike BackgroundMaskBorder, this compares the effective value, inherited one
                // included. Writing a width equal to the inherited one therefore leaves the figure
                // without an own mask.
                if (BackGroundMaskBorderPenWidth == value)
                {
                    return;
                }
                if (!RaiseOnBeforeModify("BackGroundMaskBorderPenWidth", value))
                {
                    return;
                }
                AddHistory("BackGroundMaskBorderPenWidth", value);
                if (mBackGroundMask == null)
                {
                    mBackGroundMask = new BkMask();
                }
                mBackGroundMask.BorderPenWidth = value;
                RaiseOnAfterModify("BackGroundMaskBorderPenWidth");
                return;
            }
        }
        [GlobalizedCategoryAttribute("BackGround")]
        [GlobalizedDisplayNameAttribute("BackGroundMaskBorderColor")]
        [GlobalizedDescription("Get/Set the vdColor that the border of the mtext will be drawn.")]
		[ScriptSerializeAttribute("Empty")]
        public vdColor BackGroundMaskBorderColor
        {
            get
            {
                if (mBackGroundMask != null)
                {
                    // Returns null when neither mask exists. Draw and GetBackgroundBorderPolyline
                    // check for null before using the border color.
                    return mBackGroundMask.GetBorderColor(this);
                }
                else if (Style != null)
                {
                    if (Style.mBackGroundMask != null)
                    {
                        return Style.mBackGroundMask.GetBorderColor(this);
                    }
                }
                return null;
            }
            set
            {
                // There is no equality check here, so every assignment records history and creates
                // an own mask, even when the color is the same.
                if (!RaiseOnBeforeModify("BackGroundMaskBorderColor", value))
                {
                    return;
                }
                AddHistory("BackGroundMaskBorderColor", value);
                if (mBackGroundMask == null)
                {
                    mBackGroundMask = new BkMask();
                }
                mBackGroundMask.SetBorderColor(value);
                RaiseOnAfterModify("BackGroundMaskBorderColor");
            }
        }
        [GlobalizedCategoryAttribute("BackGround")]
        [GlobalizedDisplayNameAttribute("BackGroundMask")]
        [GlobalizedDescription("Get/Set a boolean value that represents if the backgroundmask color will be used.")]
        [ScriptSerializeAttribute((object)false)]
        public bool BackGroundMask
        {
            get
            {
                if (mBackGroundMask != null)
                {
                    return mBackGroundMask.IsValid;
                }
                else if (Style != null)
                {
                    if (Style.mBackGroundMask != null)
                    {
                        return Style.mBackGroundMask.IsValid;
                    }
                }
                return false;
            }
            set
            {
                // As in BackgroundMaskBorder, only an own mask is compared, so the first write
                // creates the mask even when the value is unchanged.
                if (mBackGroundMask != null && mBackGroundMask.IsValid == value)
                {
                    return;
                }
                if (!RaiseOnBeforeModify("BackGroundMask", value))
                {
                    return;
                }
                AddHistory("BackGroundMask", value);
                if (mBackGroundMask == null)
                {
                    mBackGroundMask = new BkMask();
                }
                mBackGroundMask.IsValid = value;
                RaiseOnAfterModify("BackGroundMask");
            }
        }
        [System.ComponentModel.Editor(typeof(MiviTro.Professional.PropertyList.getDistUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(MiviTro.Geometry.DoubleLinearConverter))]
        [GlobalizedCategoryAttribute("BackGround")]
        [GlobalizedDisplayNameAttribute("BackGroundMaskOffset")]
        [GlobalizedDescription("Get/Set the object's backgroundMask offset.")]
        [ScriptSerializeAttribute((object)0.0)]
        public double BackGroundMaskOffset
        {
            get
            {
                if (mBackGroundMask != null)
                {
                    return mBackGroundMask.Offset;
                }
                else if (Style != null)
                {
                    if (Style.mBackGroundMask != null)
                    {
                        return Style.mBackGroundMask.Offset;
                    }
                }
                return 0.0;
            }
            set
            {
                // Compares with length tolerance against the effective offset, inherited value
                // included.
                if (Globals.AreEqualLength(this.BackGroundMaskOffset, value))
                {
                    return;
                }
                if (!RaiseOnBeforeModify("BackGroundMaskOffset", value))
                {
                    return;
                }
                AddHistory("BackGroundMaskOffset", value);
                if (mBackGroundMask == null)
                {
                    mBackGroundMask = new BkMask();
                }
                mBackGroundMask.Offset = value;
                RaiseOnAfterModify("BackGroundMaskOffset");
            }
        }
        [GlobalizedCategoryAttribute("BackGround")]
        [GlobalizedDisplayNameAttribute("BackGroundMaskColor")]
        [GlobalizedDescription("Get/Set the vdColor that will fill the box of the mtext.")]
		[ScriptSerializeAttribute("Empty")]
        public vdColor BackGroundMaskColor
        {
            get
            {
                if (mBackGroundMask != null)
                {
                    // Returns null when no mask exists. Draw and Explode test the result for null
                    // before filling the box.
                    return mBackGroundMask.GetColor(this);
                }
                else if (Style != null)
                {
                    if (Style.mBackGroundMask != null)
                    {
                        return Style.mBackGroundMask.GetColor(this);
                    }
                }
                return null;
            }
            set
            {
                // No equality check, so every write records history and creates an own mask.
                if (!RaiseOnBeforeModify("BackGroundMaskColor", value))
                {
                    return;
                }
                AddHistory("BackGroundMaskColor", value);
                if (mBackGroundMask == null)
                {
                    mBackGroundMask = new BkMask();
                }
                mBackGroundMask.SetColor(value);
                RaiseOnAfterModify("BackGroundMaskColor");
            }
        }
        #endregion
        /// <summary>
        /// Get/Set the line spacing style of the vdMtext object.
        /// </summary>
        [GlobalizedCategoryAttribute("Text")]
        [GlobalizedDisplayNameAttribute("LineSpaceStyle")]
        [GlobalizedDescriptionAttribute("Get/Set the line spacing style of the vdMtext object.")]
        public LineSpaceFlag LineSpaceStyle
        {
            get { return mLineSpaceStyle; }
            set 
            {
                if (this.LineSpaceStyle.Equals(value))
                {
                    return;
                }
                if (!RaiseOnBeforeModify("LineSpaceStyle", value))
                {
                    return;
                }
                AddHistory("LineSpaceStyle", value);

                mLineSpaceStyle = value; 
                RaiseOnAfterModify("LineSpaceStyle");
            }
        }
        [System.ComponentModel.Editor(typeof(MiviTro.Professional.PropertyList.getDistUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(MiviTro.Geometry.DoubleLinearConverter))]
        [GlobalizedCategoryAttribute("Geometry")]
        [GlobalizedDisplayNameAttribute("Thickness")]
        [GlobalizedDescriptionAttribute("Get/Set the object's thickness in Drawing Units.")]
        [ScriptSerializeAttribute((object)0.0)]
        public  double Thickness 
        {
            get { 
                return mThickness; 
            }
            set 
            {
                // Compared with length tolerance. CalculateEntities copies this value onto every
                // laid-out vdText and vdCurve child, and BoundingBox grows by it.
                if (Globals.AreEqualLength(this.Thickness, value))
                {
                    return;
                }
                if (!RaiseOnBeforeModify("Thickness", value))
                {
                    return;
                }
                AddHistory("Thickness", value);
                mThickness = value; 
                RaiseOnAfterModify("Thickness");
            }
        }
        /// <summary>
        /// Get/Set a value adjusting the space be3tween the lines of the Mtext.
        /// </summary>
        [TypeConverter(typeof(MiviTro.Geometry.DoubleLinearConverterDecimalDefault))]
        [GlobalizedCategoryAttribute("Text")]
        [GlobalizedDisplayNameAttribute("LineSpacingFactor")]
        [GlobalizedDescriptionAttribute("Get/Set a value adjusting the space be3tween the lines of the Mtext.")]
        public double LineSpacingFactor
        {
            get { return mLineSpacingFactor; }
            set 
            {
                // Compared with scale tolerance rather than length tolerance, because the value is
                // a ratio and not a distance.
                if (Globals.AreEqualScale(this.LineSpacingFactor, value))
                {
                    return;
                }
                if (!RaiseOnBeforeModify("LineSpacingFactor", value))
                {
                    return;
                }
                AddHistory("LineSpacingFactor", value);
                mLineSpacingFactor = value; 
                RaiseOnAfterModify("LineSpacingFactor");
            }
        }

        /// <summary>
        /// Get/Set the extrusion vector of the Mtext object.
        /// </summary>
        [GlobalizedCategoryAttribute("Geometry")]
        [GlobalizedDisplayNameAttribute("ExtrusionVector")]
        [GlobalizedDescriptionAttribute("Get/Set the extrusion vector of the Mtext object.")]
		[ScriptSerializeAttribute()]
        public Vector ExtrusionVector
        {
            get 
            {
                // Created on first read, so the getter does not return null. The setter calls
                // CopyFrom on this instance instead of replacing the field.
                if (mExtrusionVector == null)
                {
                    mExtrusionVector = new Vector();
                }
                return mExtrusionVector; 
            }
            set 
            {
                if (this.ExtrusionVector.Equals(value))
                {
                    return;
                }
                if (!RaiseOnBeforeModify("ExtrusionVector", value))
                {
                    return;
                }
                AddHistory("ExtrusionVector", value);

                // The extrusion vector feeds ApplyECS2WCS in ECSMatrix, and Transformby replaces
                // it with the transformed vector.
                this.ExtrusionVector.CopyFrom(value); 
                RaiseOnAfterModify("ExtrusionVector");
            }
        }
        /// <summary>
        /// The width of the Mtext object in drawing units.Lines are broken if they exceed this value.
        /// </summary>
        [System.ComponentModel.Editor(typeof(MiviTro.Professional.PropertyList.getDistUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(MiviTro.Geometry.DoubleLinearConverter))]
        [GlobalizedCategoryAttribute("Geometry")]
        [GlobalizedDisplayNameAttribute("BoxWidth")]
        [GlobalizedDescriptionAttribute("The width of the Mtext object in drawing units.Lines are broken if they exceed this value.")]
        [ScriptSerializeAttribute((object)0.0)]
        public double BoxWidth 
        {
            get 
            {
                return mBoxWidth; 
            }
            set 
            {
                // Compared with length tolerance. Corner grips change it in MoveGripPointsAt, and
                // Transformby scales it by the absolute x scale.
                if (Globals.AreEqualLength(this.BoxWidth, value))
                {
                    return;
                }
                if (!RaiseOnBeforeModify("BoxWidth", value))
                {
                    return;
                }
                AddHistory("BoxWidth", value);
                mBoxWidth = value; 
                RaiseOnAfterModify("BoxWidth");
            }
        }
        /// <summary>
        /// Get/Set the insertion point of the vdMtext object in World Coordinate System(WCS).
        /// </summary>
        [System.ComponentModel.Editor(typeof(MiviTro.Professional.PropertyList.vdPickPointDialog), typeof(System.Drawing.Design.UITypeEditor))]
        [GlobalizedCategoryAttribute("Geometry")]
        [GlobalizedDisplayNameAttribute("InsertionPoint")]
        [GlobalizedDescriptionAttribute("Get/Set the insertion point of the vdMtext object in World Coordinate System(WCS).")]
		[ScriptSerializeAttribute()]
        public gPoint InsertionPoint 
        {
            get 
            {
                // Created on first read, so the getter does not return null. The setter writes
                // through CopyFrom into this point, and ECSMatrix translates by it.
                if (mInsertionPoint == null)
                {
                    mInsertionPoint = new gPoint();
                }
                return mInsertionPoint; 
            }
            set 
            {
                if (this.InsertionPoint.AreEqual(value))
                {
                    return;
                }
                if (!RaiseOnBeforeModify("InsertionPoint", value))
                {
                    return;
                }
                AddHistory("InsertionPoint", value);
                this.InsertionPoint.CopyFrom(value);
                RaiseOnAfterModify("InsertionPoint");
            }
        }
		[Browsable(false)]
        public double StringScale
        {
            // Factor from font units to drawing units. Example: Height 2.5 with a font Ascent of
            // 10 gives 0.25; the layout methods apply the same Height / Ascent scaling to glyph
            // boxes.
            get
            {
                return Height / Style.GrTextStyle.Ascent;
            }
        }
        /// <summary>
        /// The height of the texts of the Mtext object.
        /// </summary>
        [System.ComponentModel.Editor(typeof(MiviTro.Professional.PropertyList.getDistUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(MiviTro.Geometry.DoubleLinearConverter))]
        [GlobalizedCategoryAttribute("Geometry")]
        [GlobalizedDisplayNameAttribute("Height")]
        [GlobalizedDescriptionAttribute("The height of the texts of the Mtext object.")]
        [ScriptSerializeAttribute()]
        public  double Height
        {
            get
            {
                // Falls back to the style height when the stored height is zero, and to 2.5 when
                // the result is still zero or negative. Example: mHeight 0 with Style.Height 3
                // gives 3; mHeight 0 with Style.Height 0 gives 2.5; mHeight −1 gives 2.5 without
                // consulting the style.
                double height = mHeight;
                if (Globals.AreEqual(height, 0.0, Globals.DefaultTextSizeEquality) && Style != null)
                    height = Style.Height;
                if (Globals.AreEqual(height,0.0,Globals.DefaultTextSizeEquality) || height < 0)
                    height = 2.5;
                return height;
            }
            set
            {
                // Compares against the stored mHeight, not the effective height. Writing a value
                // equal to the inherited height therefore still stores it, and the figure stops
                // following the style height.
                if (Globals.AreEqualLength(this.mHeight, value))
                {
                    return;
                }
                if (!RaiseOnBeforeModify("Height", value))
                {
                    return;
                }
                AddHistory("Height", value);
                mHeight = value;
                RaiseOnAfterModify("Height");
            }
        }
        /// <summary>
        /// The rotation of the Mtext object. All texts consisting the object will be rotated using this value.
        /// </summary>
        [System.ComponentModel.Editor(typeof(MiviTro.Professional.PropertyList.getAngleUITypeEditor), typeof( System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(MiviTro.Geometry.DoubleAngularConverter))]
        [GlobalizedCategoryAttribute("Geometry")]
        [GlobalizedDisplayNameAttribute("Rotation")]
        [GlobalizedDescriptionAttribute("The rotation of the Mtext object. All texts consisting the object will be rotated using this value.")]
        [ScriptSerializeAttribute((object)0.0)]
        public double Rotation 
        {
            get 
            {
                return mRotation; 
            }
            set 
            {
                // The value is in radians: ECSMatrix rotates by it, and Transformby and
                // MoveGripPointsAt add or subtract π to it.
                if (Globals.AreEqualAngle(this.Rotation, value))
                {
                    return;
                }
                if (!RaiseOnBeforeModify("Rotation", value))
                {
                    return;
                }
                AddHistory("Rotation", value);
                mRotation = value; 
                RaiseOnAfterModify("Rotation");
            }
        }
        /// <summary>
        /// The string that describes the Mtext object.
        /// </summary>
        [GlobalizedCategoryAttribute("Text")]
        [GlobalizedDisplayNameAttribute("TextString")]
        [GlobalizedDescriptionAttribute("The string that describes the Mtext object.")]

		[ScriptSerializeAttribute(CharacterAnalyzer = true)]
        public string TextString 
        {
            get 
            {
                if (mTextString == null)
                {
                    mTextString = "";
                }
                return mTextString; 
            }
            set 
            {
                if (this.TextString.Equals(value))
                {
                    return;
                }
                if (!RaiseOnBeforeModify("TextString", value))
                {
                    return;
                }
                AddHistory("TextString", value);
                // The field holds the result of vdfReader.ConvertString rather than the assigned
                // string, while the equality check above compares against the assigned value.
                mTextString = vdfReader.ConvertString(value);
				// Resets the slow-layout counter, so CalculateEntities(true) lays the new text out
				// even if earlier passes were counted as slow.
				mbreakUpdateWhileMoving = 0;
                this.RaiseOnAfterModify("TextString");
            }
        } 
        /// <summary>
        /// This is the default vdTextstyle that the texts will inherit.
        /// </summary>
        [TypeConverter(typeof(vdPrimaries.TextstyleTypeConverterNoExpand))]
        [GlobalizedCategoryAttribute("Text")]
        [GlobalizedDisplayNameAttribute("Style")]
        [GlobalizedDescriptionAttribute("This is the default vdTextstyle that the texts will inherit.")]
		[ScriptSerializeAttribute()]
        public vdTextstyle Style 
        {
            get 
            {
                return mStyle; 
            }
            set 
            {
                if (Style == value)
                {
                    return;
                }
                if (!RaiseOnBeforeModify("Style", value))
                {
                    return;
                }
                // Assigning a deleted style to a figure that is not deleted undeletes that style.
                if (!Deleted && value != null && value.Deleted)
                {
                    value.Deleted = false;
                }
                AddHistory("Style", value);
                mStyle = value;
                // Update drops the cached layout, because fonts and metrics come from the style.
                Update();
                RaiseOnAfterModify("Style");
            }
        }
        /// <summary>
        /// Get/Set the vertical justification of the object.
        /// </summary>
        [GlobalizedCategoryAttribute("Text")]
        [GlobalizedDisplayNameAttribute("VerJustify")]
        [GlobalizedDescriptionAttribute("Get/Set the vertical justification of the object.")]
        [ScriptSerializeAttribute((object)VdConstVerJust.VdTextVerBaseLine)]
        public  VdConstVerJust VerJustify 
        {
            get { return mVerJustify; }
            set 
            {
                // Read by the vertical pass of FixAlligment, by the corner-grip rules in
                // MoveGripPointsAt and by the mirror handling in Transformby.
                if (this.VerJustify.Equals(value))
                {
                    return;
                }
                if (!RaiseOnBeforeModify("VerJustify", value))
                {
                    return;
                }
                AddHistory("VerJustify", value);
                mVerJustify = value; 
                RaiseOnAfterModify("VerJustify");
            }
        }
        /// <summary>
        /// Get/Set the Horizontal justification of the object.
        /// </summary>
        [GlobalizedCategoryAttribute("Text")]
        [GlobalizedDisplayNameAttribute("HorJustify")]
        [GlobalizedDescriptionAttribute("Get/Set the Horizontal justification of the object.")]
        [ScriptSerializeAttribute((object)VdConstHorJust.VdTextHorLeft)]
        public VdConstHorJust HorJustify 
        {
            get { return mHorJustify; }
            set 
            {
                // Read by FixAlligment, which shifts lines to the left of the insertion point for
                // Center and Right, and by GetGripPoints, MoveGripPointsAt and Transformby.
                if (this.HorJustify.Equals(value))
                {
                    return;
                }
                if (!RaiseOnBeforeModify("HorJustify", value))
                {
                    return;
                }
                AddHistory("HorJustify", value);
                mHorJustify = value; 
                RaiseOnAfterModify("HorJustify");
            }
        }
		[Browsable(false)]
        public Box TextBox
        {
            get 
            {
                // Runs the layout lazily with throttling on. The result can stay null when
                // CalculateEntities declines to run, which is why callers such as Draw and
                // GetGripPoints check for null.
                if (mTextBox == null)
                {
                    CalculateEntities(true); 
                }
                return mTextBox; 
            }
        }
        /// <summary>
        /// World-space extent: the union of the children's boxes, plus the mask box when the mask
        /// is on, grown by the mask offset and Thickness, then mapped through ECSMatrix. It is
        /// recomputed only while mBoundBox is empty.
        /// </summary>
        public override Box BoundingBox
        {
            get
            {
                if (mBoundBox.IsEmpty)
                {
				    // Draw locks the same object. The emptiness test is repeated inside the lock
				    // because another thread may have filled the box while this one was waiting.
				    lock(this)
				    {
                        // Reading TextBox may run the layout. A degenerate box, with Min equal to
                        // Max as FixTextBox returns when no line has content, leaves mBoundBox
                        // empty.
                        if (TextBox == null || TextBox.Min.Equals(TextBox.Max))
                        {
                            return mBoundBox;
                        }
                        if (mBoundBox.IsEmpty)
                        {
						    if (TextBox.IsEmpty)
						    {
							    return mBoundBox;
						    }
                            // The text box is added only while the mask is on, so a mask can make
                            // the extent larger than the glyphs.
                            if (BackGroundMask)
                            {
                                mBoundBox.AddBox(TextBox);
                            }
                            foreach (vdEntities entities in mLines)
                            {
                                foreach (vdFigure fig in entities)
                                {
                                    mBoundBox.AddBox(fig.BoundingBox);
                                }
                            }
                            if (BackGroundMask)
                            {
                                mBoundBox.AddWidth(BackGroundMaskOffset);
                            }

                            // Grows by Thickness while still in the figure's own frame, before the
                            // world transform.
                            mBoundBox.ExpandBy(Thickness);
                            mBoundBox.TransformBy(ECSMatrix);
                            // Marks the box as view-dependent when the text aligns to the view;
                            // Invalidate checks this flag.
                            mBoundBox.AlignToView = AlignToView || AlignToViewSize > 0;
                        }
                        return mBoundBox;
                    }
                }
                return mBoundBox;

            }
        }
        /// <summary>
        /// Defines if the plane of the object is relative to the current view
        /// </summary>
        [GlobalizedCategoryAttribute("Misc")]
        [GlobalizedDisplayNameAttribute("AlignToView")]
        [GlobalizedDescriptionAttribute("Defines if the plane of the object is relative to the current view")]
        public bool AlignToView
        {
            get { return mAlignToView; }
            set 
            {
                if (mAlignToView == value)
                {
                    return;
                }
                if (!RaiseOnBeforeModify("AlignToView", value))
                {
                    return;
                }
                AddHistory("AlignToView", value);
                mAlignToView = value; 
                RaiseOnAfterModify("AlignToView");
            }
        }
        /// <summary>
        /// Get/Set the height of the object in output Device millimeters
        /// </summary>
        [GlobalizedCategoryAttribute("Misc")]
        [GlobalizedDisplayNameAttribute("AlignToViewSize")]
        [GlobalizedDescriptionAttribute("Get/Set the height of the object in output Device millimeters")]
        [ScriptSerializeAttribute((object)0)]
        public int AlignToViewSize
        {
            get { return mAlignToViewSize; }
            set
            {
                if (mAlignToViewSize == value)
                {
                    return;
                }
                if (!RaiseOnBeforeModify("AlignToViewSize", value))
                {
                    return;
                }
                AddHistory("AlignToViewSize", value);
                mAlignToViewSize = value;
                RaiseOnAfterModify("AlignToViewSize");
            }
        }

        /// <summary>
        /// Get/Set a flag indicating how the letters of the text will be drawn.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [GlobalizedCategoryAttribute("Text")]
        [GlobalizedDisplayNameAttribute("Flag")]
        [GlobalizedDescriptionAttribute("Get/Set a flag indicating how the letters of the text will be drawn.")]
        [ScriptSerializeAttribute((object)VdConstTextstyleFlag.LEFTTORIGHT)]
        public VdConstTextstyleFlag Flag 
        {
            get { return VdConstTextstyleFlag.LEFTTORIGHT; }
            set 
            {
                if (mFlag.Equals(value))
                {
                    return;
                }
                if (!RaiseOnBeforeModify("Flag", value))
                {
                    return;
                }
                AddHistory("Flag", value);
                mFlag = value;
                RaiseOnAfterModify("Flag");
            }
        }
        /// <summary>
        /// Get/Set a value representing if the Mtext will cut new lines (when BoxWidth is not 0.0) for every character and not only spaces.
        /// </summary>
        [GlobalizedCategoryAttribute("Misc")]
        [GlobalizedDisplayNameAttribute("BreakCharacters")]
        [GlobalizedDescriptionAttribute("Get/Set a value representing if the Mtext will cut new lines (when BoxWidth is not 0.0) for every character and not only spaces.")]
        public bool BreakCharacters
        {
            // Read by FixWidths through mBreakCharacters. When true, a line may break after any
            // character instead of only at spaces.
            get { return mBreakCharacters; }
            set
            {
                if (mBreakCharacters == value)
                {
                    return;
                }
                if (!RaiseOnBeforeModify("BreakCharacters", value))
                {
                    return;
                }
                
                AddHistory("BreakCharacters", value);
                mBreakCharacters = value;
                
                RaiseOnAfterModify("BreakCharacters");
            }
        }

        /// <summary>
        /// Internal so that MatchProperties can copy it without the setter's events and history.
        /// </summary>
        internal bool mBreakCharacters = false;
        /// <summary>
        /// Slow-layout counter. FtiaxeGrammes adds 1 when wrapping takes more than 250 ms, unless
        /// the counter already equals 1, so it goes from 0 to 1 and then stays at 1.
        /// CalculateEntities(true) returns without laying out when the counter is above 2, the
        /// TextString setter resets it to 0, and MatchProperties copies it from the source.
        /// </summary>
        internal byte mbreakUpdateWhileMoving = 0;
		public override void InternalSetOwner(vdBaseObject owner)
		{
			base.InternalSetOwner(owner);
            
		}
        /// <summary>
        /// Attaches the document without registering the figure, then loads the document's active
        /// defaults, which InternalsetDocumentDefaults below fills in for this class.
        /// </summary>
        public vdMText(vdDocument doc)
            : this()
        {
            this.SetUnRegisterDocument(doc);
            setDocumentDefaults();
        }
        public vdMText(vdDocument doc,string textstring, gPoint insertionpoint, double height)
            : this(doc)
        {
            // Each assignment goes through its public setter, so modify events fire and history is
            // recorded for text, insertion point and height.
            TextString = textstring;
            InsertionPoint = insertionpoint;
            Height = height;
        }
        /// <summary>
        /// Leaves Document unset. Until a document is attached, CalculateEntities clears the lines
        /// and builds nothing.
        /// </summary>
        public vdMText()
        {
        }
        /// <summary>
        /// For view-aligned text, whose BoundingBox.AlignToView comes from AlignToView or
        /// AlignToViewSize, the document is also asked to redraw with an empty rectangle, because
        /// the text's extent on screen depends on the view.
        /// </summary>
        public override void Invalidate()
        {
            base.Invalidate();
            if (Document != null && BoundingBox.AlignToView)
            {
                Document.Invalidate(System.Drawing.Rectangle.Empty);
            }
        }
        /// <summary>
        /// Reports the text style and the style's own dependencies. It stops early when the base
        /// call has already found the object or when the figure is deleted.
        /// </summary>
        public override void GetTableDependecies(vdTableDependeciesArgs args)
        {
            base.GetTableDependecies(args);
            if (args.IsObjectFound)
                return;
            if (this.Deleted)
                return;

            args.AddItem(Style);
            if (Style != null)
            {
                Style.GetTableDependecies(args);
            }
        }

        /// <summary>
        /// Maps a \C color code to a pen color: 0 becomes ByBlock, 256 becomes ByLayer, and any
        /// other value becomes the index one lower. Example: \C1 gives ColorIndex 0 and \C7 gives
        /// ColorIndex 6.
        /// </summary>
        private void fixcolor(short color, vdColor textcolor)
        {
            if (color == 0)
            {
                textcolor.ByBlock = true;
            }
            else if (color == 256)
            {
                textcolor.ByLayer = true;
            }
            else
            {
                textcolor.ColorIndex = (short)(color - 1);
            }

        }
        /// <summary>
        /// One formatting instruction collected while parsing, read by MakeText according to
        /// CommandName. Valueshort carries color and alignment values; Valuedouble carries width,
        /// height, oblique, charspace and truecolor values; the font fields apply to the "font"
        /// command.
        /// </summary>
        private class Command
        {
            public short Valueshort;
            public double Valuedouble;
            /// <summary>
            /// −1 means no relative height. A \H value ending in 'x' stores its factor here instead
            /// of in Valuedouble.
            /// </summary>
            public double ValuedoubleX = -1;
            public string CommandName = "";
            public string FontName = "Arial";
            public bool Fontbold;
            public bool Fontitalic;
            public bool Fontc;
            public double Fontp = 0;
        }
        /// <summary>
        /// Finds where the brace group opened at index j ends. Depth is counted from the start of
        /// Text, so braces before j also take part. The loop stops at the first '}' after j that
        /// brings the depth back to zero. Example: Text "{ab}cd" with j 0 stops at index 3 and
        /// returns 2, the last index inside the group.
        /// </summary>
        int FindAggyles(string Text, int j)
        {
            int count = 0;
            bool start = false;
            int i = 0;
            for (i = 0; i < Text.Length; i++)
            {
                if (Text[i] == '{')
                {
                    count++;
                    start = true;
                }
                if (Text[i] == '}')
                {
                    count--;
                }
                if (start && count == 0 && i > j)
                {
                    break;
                }
            }
            // For a group that never closes the loop runs out, i equals Text.Length, and the
            // result is Text.Length − 1.
            return i - 1;
        }
        /// <summary>
        /// Checks whether opening and closing braces that are not escaped by a backslash occur
        /// equally often. Index 0 is skipped by the i &gt; 0 test. Example: "ab}" counts 0 and 1,
        /// so the result is false and CalculateEntities calls FixAggyles.
        /// </summary>
        bool FindCountAggyles(string Allstr)
        {
            int left = 0;
            int right = 0;
            for (int i = 0; i < Allstr.Length; i++)
            {
                if (Allstr[i] == '{' && i > 0 && Allstr[i - 1] != '\\')
                {
                    left++;
                }
                if (Allstr[i] == '}' && i > 0 && Allstr[i - 1] != '\\')
                {
                    right++;
                }
            }
            if (left != right)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Adds a '{' in front and a '}' at the end when either is missing; braces inside the
        /// string are left untouched. Example: "ab}" becomes "{ab}".
        /// </summary>
        string FixAggyles(string Allstr)
        {
            if (!Allstr.StartsWith("{"))
            {
                Allstr = "{" + Allstr;
            }
            if (!Allstr.EndsWith("}"))
            {
                Allstr += "}";
            }
            return Allstr;
        }
        /// <summary>
        /// Runs after FixHeights because it reads LineHeights by line index. It strips tab markers,
        /// drops empty texts and applies \A vertical alignment inside each line.
        /// </summary>
        void ClearVoidTextsandFixXprops()
        {
            int count = 0;
            foreach (vdEntities entities in mLines)
            {
                for (int j = 0; j < entities.Count; j++)
                {
                    vdFigure temp = entities[j];
                    if (temp is vdText)
                    {
                        // Strips the two-character tab marker that ParseMtext puts at the start of
                        // a run; Calcwidth has already used it to place the text at a tab stop.
                        if (((vdText)temp).TextString.StartsWith("^I"))
                        {
                            ((vdText)temp).TextString = ((vdText)temp).TextString.Substring(2, ((vdText)temp).TextString.Length - 2);
                        }
                        // Empty texts, including a tab marker that stood alone, are removed. j
                        // steps back because RemoveItem shifts the next figure into slot j.
                        if (((vdText)temp).TextString == "")
                        {
                            entities.RemoveItem(temp);
                            j--;
                            continue;
                        }
                        if (((vdText)temp).XProperties.Count != 0)
                        {
                            foreach (vdXProperty Xprop in ((vdText)temp).XProperties)
                            {
                                if (Xprop == null)
                                {
                                    continue;
                                }
                                // The value comes from \A. With 1 the text is raised by half the
                                // gap between the line height and its own height, with 2 by the
                                // whole gap, and other values leave it on the baseline. Example:
                                // line height 5, text height 3 and value 1 give y + 1.
                                if (Xprop.Name == "aligment")
                                {
                                    short aligment = (short)Xprop.PropValue;
                                    double hochangemargin = LineHeights[count] - ((vdText)temp).Height;
                                    if (hochangemargin > 0)
                                    {
                                        switch (aligment)
                                        {
                                            case 1:
                                                {
                                                    ((vdText)temp).InsertionPoint.y = ((vdText)temp).InsertionPoint.y + ((LineHeights[count] - ((vdText)temp).Height) / 2);
                                                }
                                                break;
                                            case 2:
                                                {
                                                    ((vdText)temp).InsertionPoint.y = ((vdText)temp).InsertionPoint.y + (LineHeights[count] - ((vdText)temp).Height);
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // count follows the line index, so this pass relies on FixHeights having produced
                // one LineHeights entry per line.
                count++;
            }
        }

        /// <summary>
        /// Measures each line's height into LineHeights, one entry per line in mLines order. Texts
        /// on the baseline count the top of their glyph box scaled by Height / Ascent, but at least
        /// their Height. Raised stacked parts count their y offset plus their Height.
        /// </summary>
        void FixHeights()
        {
            LineHeights.RemoveAll();
            double maxvalue = 0;
            double valuetocheck = 0;
            string text = "";
            foreach (vdEntities entities in this.mLines)
            {
                foreach (vdFigure fig in entities)
                {
                    vdText temp = fig as vdText;
                    if (temp != null)
                    {
                        if (temp.InsertionPoint.y == 0)
                        {
                            text = temp.TextString.Replace("^I", "");
                            // Example: for a raised part at 4/3 × 2.5 ≈ 3.33 with height 2.5 the
                            // other branch gives 5.83, while a baseline text gets its scaled glyph
                            // top, raised to 2.5 if it is lower.
                            valuetocheck = temp.Style.GrTextStyle.GetBaseTextBox(text, temp.CreateExtra()).Top * (temp.Height / temp.Style.GrTextStyle.Ascent);
                            if (valuetocheck < temp.Height)
                            {
                                valuetocheck = temp.Height;
                            }
                        }
                        else
                        {
                            valuetocheck = temp.InsertionPoint.y + temp.Height;
                        }
                        maxvalue = Math.Max(maxvalue, valuetocheck);
                    }
                }
                // A line with no texts still gets an entry of 0, which keeps LineHeights
                // index-aligned with mLines.
                LineHeights.AddItem(maxvalue);
                maxvalue = 0;
                valuetocheck = 0;
            }
        }
        /// <summary>
        /// Returns the right edge of the last vdText among the first theshtext figures of a line.
        /// It relies on the x positions already written by Calcwidth. A theshtext below 1 returns
        /// 0.
        /// </summary>
        double Calclinewidth(vdEntities grammh, int theshtext)
        {
            double generalwidth = 0;
            if (theshtext < 1)
            {
                return 0;
            }
            // An index past the end is clamped to Count, so the backward scan starts at the last
            // figure.
            if (theshtext > grammh.Count - 1)
            {
                theshtext = grammh.Count;
            }
            vdText temptext = null;
            int i = 1;
            double textwidth = 0;
            string text = "";
            // Walks backward to the nearest vdText and returns 0 when it reaches the front without
            // finding one.
            while (temptext == null)
            {
                if (theshtext - i < 0)
                {
                    break;
                }
                temptext = grammh[(theshtext - i)] as vdText;
                if (temptext != null)
                {
                    // Trailing spaces and tab markers do not count. The edge is the text's x plus
                    // its measured width scaled by Height / Ascent and by WidthFactor.
                    text = temptext.TextString.TrimEnd(' ');
                    text = text.Replace("^I", "");
                    textwidth = temptext.Style.GrTextStyle.GetBaseTextBox(text, temptext.CreateExtra()).Width
                                * (temptext.Height / temptext.Style.GrTextStyle.Ascent) * temptext.WidthFactor;
                    generalwidth = temptext.InsertionPoint.x + textwidth;
                }
                i++;
            }
            return generalwidth;
        }

        /// <summary>
        /// Takes the glyph metrics of the first character (isonecharstring) or the last character
        /// and returns left + TopLeftOffsetX − dLowestBottom in font units; callers scale the
        /// result by Height / Ascent. A string with no characters returns 0.
        /// </summary>
        double GetSpaceToNextChar(vdText onetext, bool isonecharstring)
        {
            char test;
            char[] test2 = onetext.Style.GrTextStyle.StringToCharArray(onetext.TextString, false);
            if (test2.Length == 0)
            {
                return 0;
            }
            if (isonecharstring)
            {
                test = test2[0];
            }
            else
            {
                test = test2[test2.Length - 1];
            }
            double left = 0;
            double bottom = 0;
            double max = 0;
            double baseline = 0;
            double dLowestBottom = 0;
            double dLowestTop = 0;
            grTextStyleExtra gExtra = onetext.CreateExtra();
            onetext.Style.GrTextStyle.getShapeInfo(test, gExtra, out left, out bottom, out max, out baseline, out dLowestBottom, out dLowestTop);
            return left + onetext.Style.GrTextStyle.TopLeftOffsetX - dLowestBottom;
        }
        /// <summary>
        /// Places one line horizontally: it writes each text's InsertionPoint.x, positions leader
        /// lines, and returns the accumulated width of the first theshtext texts. Indents, tab
        /// stops, charspace runs and stacked pairs all add to the running width. grammhcount
        /// selects the line's entries in Lineparagraphs, StartLines and tabs.
        /// </summary>
        double Calcwidth(vdEntities grammh, int theshtext, int grammhcount)
        {
            double generalwidth = 0;
            double textwidth = 0;
            double spacewidth = 0;
            double theight = 0;
            bool morespaces;
            string muststr = "";
            // allwidth counts the texts handled so far, starting at 1. It also serves as a 1-based
            // index into grammh when reading the neighbours of a stacked pair.
            int allwidth = 1;
            int tabsbefore = 0;
            // Set after a stacked pair has been placed, so the next figure, the pair's lower part
            // already positioned with the upper part, is skipped.
            bool ischoise = false;
            foreach (vdFigure fig in grammh)
            {
                #region Mtext
                vdText temptext = fig as vdText;
                if (ischoise)
                {
                    ischoise = false;
                    allwidth++;
                    continue;
                }
                if (temptext != null)
                {
                    muststr = temptext.TextString;
                    theight = temptext.Height;
                    if (temptext.InsertionPoint.y == 0)
                    {
                        // Stops once theshtext texts are placed, so the result covers only that
                        // prefix. FixWidths passes Count + 1 to measure the whole line.
                        if (allwidth > theshtext)
                        {
                            break;
                        }
                        // Space width scaled to drawing units and reduced by 5%. Example:
                        // SpaceWidth 10, Height 2.5, Ascent 10 and WidthFactor 1 give 2.375.
                        spacewidth = temptext.Style.GrTextStyle.SpaceWidth * (theight / temptext.Style.GrTextStyle.Ascent) * temptext.WidthFactor * 0.95;
                        // The first text of the line starts after the indent. Example with
                        // mParagraphType 0: Lineparagraphs 2, StartLines 1 and a space width of
                        // 0.6 give x = 1.8; with mParagraphType 1 the same entries give 3.
                        if (allwidth == 1)
                        {
                            if (mParagraphType == 0)
                            {
                                generalwidth += (Lineparagraphs[grammhcount] + StartLines[grammhcount]) * spacewidth;
                            }
                            else if (mParagraphType == 1)
                            {
                                generalwidth += (Lineparagraphs[grammhcount] + StartLines[grammhcount]);
                            }
                        }
                        // A tab marker moves the text. With no paragraph indent and the width at
                        // or past 0, it jumps to the next tab stop from CalcTab; otherwise it
                        // starts at the indent times the space width. The marker is then trimmed
                        // from the string that gets measured.
                        if (temptext.TextString.StartsWith("^I"))
                        {
                            tabsbefore++;
                            if (generalwidth >= Lineparagraphs[grammhcount] && Lineparagraphs[grammhcount] == 0)
                            {
                                generalwidth = CalcTab(generalwidth, grammhcount);
                            }
                            else
                            {
                                generalwidth = (Lineparagraphs[grammhcount]) * spacewidth;
                            }

                            muststr = muststr.TrimStart('^');
                            muststr = muststr.TrimStart('I');
                        }

                        // x is written before the text's width is added, so it marks the left edge
                        // of the run.
                        temptext.InsertionPoint.x = generalwidth;

                        morespaces = muststr.EndsWith(" ");
                        if (temptext.TextString != "")
                        {
                            // The last text of the measured range is measured without trailing
                            // spaces, so the line ends at its last glyph. Earlier texts keep their
                            // trailing spaces; one without a trailing space gets the gap from
                            // GetSpaceToNextChar after its last glyph instead.
                            if (allwidth == grammh.Count || allwidth == theshtext)
                            {
                                string str = muststr.TrimEnd(' ');
                                textwidth = temptext.Style.GrTextStyle.GetBaseTextBox(str, temptext.CreateExtra()).Width
                                         * (theight / temptext.Style.GrTextStyle.Ascent) * temptext.WidthFactor;
                                generalwidth += textwidth;
                            }
                            else
                            {
                                if (morespaces)
                                {
                                    textwidth = temptext.Style.GrTextStyle.GetBaseTextBox(muststr, temptext.CreateExtra()).Width
                           * (theight / temptext.Style.GrTextStyle.Ascent) * temptext.WidthFactor;
                                }
                                else
                                {
                                    Box test = temptext.Style.GrTextStyle.GetBaseTextBox(muststr, temptext.CreateExtra());
                                    spacewidth = GetSpaceToNextChar(temptext, false);
                                    textwidth = (test.Width + spacewidth) * (theight / temptext.Style.GrTextStyle.Ascent) * temptext.WidthFactor;
                                }
                                generalwidth += textwidth;
                            }
                            // A single-character text from a \T run replaces its measured width
                            // with a spaced one. A blank character adds its width times the factor
                            // on top; factor 1 changes nothing. Below 1 the width becomes the
                            // glyph width plus the next-character gap × (factor − 0.8); above 1
                            // both are multiplied by the factor. Example: glyph 1.0, gap 0.2 and
                            // factor 2 give 2.4.
                            if (temptext.TextString.Length == 1 && temptext.XProperties.FindName("charspace") != null)
                            {
                                double charspacemult = (double)temptext.XProperties.FindName("charspace").PropValue;
                                double OriginalTextwidth = 0;
                                double generalcharspace = 0;
                                grTextStyleExtra gExtra = null;
                                gExtra = temptext.CreateExtra();
                                if (temptext.TextString.Trim().Length == 0)
                                {
                                    OriginalTextwidth = temptext.Style.GrTextStyle.SpaceWidth * (temptext.Height / temptext.Style.GrTextStyle.Ascent)
                                                   * temptext.WidthFactor;
                                }
                                else
                                {
                                    OriginalTextwidth = temptext.Style.GrTextStyle.GetBaseTextBox(temptext.TextString, gExtra).Width
                                                   * (temptext.Height / temptext.Style.GrTextStyle.Ascent) * temptext.WidthFactor;
                                }
                                double stonext = (GetSpaceToNextChar(temptext, true))
                                                   * (temptext.Height / temptext.Style.GrTextStyle.Ascent) * temptext.WidthFactor;
                                if (temptext.TextString.Trim().Length == 0)
                                {

                                    generalcharspace += OriginalTextwidth * charspacemult;
                                }
                                else if (charspacemult == 1)
                                {
                                    generalcharspace += 0;
                                }
                                else
                                {
                                    if (charspacemult < 1)
                                    {
                                        generalcharspace += OriginalTextwidth + stonext * (charspacemult - 0.8);
                                    }
                                    else
                                    {
                                        generalcharspace += OriginalTextwidth * charspacemult + stonext * charspacemult;
                                    }
                                    generalwidth -= textwidth;
                                }
                                generalwidth += generalcharspace;
                            }
                        }
                    }
                    else if (temptext.HorJustify == VdConstHorJust.VdTextHorCenter)
                    {
                        // Center-justified stacked pair, the '/' form. Both parts are centered on
                        // the wider part, the running width grows by that width, and the lower
                        // part is skipped on the next step.
                        double firsttextwidth = 0;
                        double secondtextwidth = 0;
                        vdText temptext1 = grammh[allwidth - 1] as vdText;
                        if (temptext1 != null)
                        {
                            firsttextwidth = temptext1.Style.GrTextStyle.GetBaseTextBox(temptext1.TextString, temptext1.CreateExtra()).Width
                                                     * (temptext1.Height / temptext1.Style.GrTextStyle.Ascent) * temptext1.WidthFactor;
                        }
                        vdText temptext2 = grammh[allwidth] as vdText;
                        if (temptext2 != null)
                        {
                            secondtextwidth = temptext2.Style.GrTextStyle.GetBaseTextBox(temptext2.TextString, temptext2.CreateExtra()).Width
                                                  * (temptext2.Height / temptext2.Style.GrTextStyle.Ascent) * temptext2.WidthFactor;
                        }

                        double maxwidth = Math.Max(firsttextwidth, secondtextwidth);
                        if (temptext1 != null)
                        {
                            // A center-justified text is anchored at its middle. Example: running
                            // width 4 and part widths 2 and 3 place both parts at x = 5.5, and the
                            // running width becomes 7.
                            temptext.InsertionPoint.x = generalwidth + (maxwidth / 2);
                        }
                        if (temptext2 != null)
                        {
                            temptext2.InsertionPoint.x = generalwidth + (maxwidth / 2);
                        }
                        generalwidth += maxwidth;
                        ischoise = true;
                    }
                    else if (temptext.HorJustify == VdConstHorJust.VdTextHorRight)
                    {
                        // Right-justified upper part of the '#' form. It is anchored at its right
                        // end, so x is the running width plus its own width, followed by a gap of
                        // 1.2 × SpaceToNextChar before the slash line and the lower part.
                        vdText temptext1 = fig as vdText;
                        if (temptext1 != null)
                        {
                            spacewidth = temptext.Style.GrTextStyle.SpaceToNextChar * (temptext.Height / temptext.Style.GrTextStyle.Ascent) * temptext.WidthFactor;
                            textwidth = temptext1.Style.GrTextStyle.GetBaseTextBox(temptext1.TextString, temptext1.CreateExtra()).Width
                                                     * (temptext1.Height / temptext1.Style.GrTextStyle.Ascent) * temptext1.WidthFactor;
                            temptext.InsertionPoint.x = generalwidth + textwidth;
                            generalwidth += textwidth + (spacewidth * 1.2);
                        }
                    }
                    else
                    {
                        // Any other raised text, which is the '^' form: both parts start at the
                        // running width, one above the other, and the running width grows by the
                        // wider of the two.
                        double firsttextwidth = 0;
                        double secondtextwidth = 0;
                        vdText temptext1 = grammh[allwidth - 1] as vdText;
                        if (temptext1 != null)
                        {
                            firsttextwidth = temptext1.Style.GrTextStyle.GetBaseTextBox(temptext1.TextString, temptext1.CreateExtra()).Width
                                                     * (temptext1.Height / temptext1.Style.GrTextStyle.Ascent) * temptext1.WidthFactor;
                        }
                        vdText temptext2 = grammh[allwidth] as vdText;
                        if (temptext2 != null)
                        {
                            secondtextwidth = temptext2.Style.GrTextStyle.GetBaseTextBox(temptext2.TextString, temptext2.CreateExtra()).Width
                                                  * (temptext2.Height / temptext2.Style.GrTextStyle.Ascent) * temptext2.WidthFactor;
                        }

                        double maxwidth = Math.Max(firsttextwidth, secondtextwidth);
                        if (temptext1 != null)
                        {
                            temptext.InsertionPoint.x = generalwidth;
                        }
                        if (temptext2 != null)
                        {
                            temptext2.InsertionPoint.x = generalwidth;
                        }
                        generalwidth += maxwidth;
                        ischoise = true;
                    }
                    allwidth++;
                }
                #endregion
                else
                {
                    #region Mleader line
                    // The slash line of the '#' form runs from just before the current width, set
                    // back by the width of a "5" glyph, at a tenth of the height up, diagonally by
                    // 1.5 glyph widths and 1.5 heights. Example: height 2.5 and glyph width 1.5
                    // give start (w − 1.5, 0.25) and end (w + 0.75, 4.0).
                    vdLine templine = fig as vdLine;
                    if (templine != null)
                    {
                        vdText lasttext = null;
                        if (allwidth > 1)
                        {
                            lasttext = grammh[allwidth - 2] as vdText;
                        }
                        if (lasttext != null)
                        {
                            double textwidthtodistance = lasttext.Style.GrTextStyle.GetBaseTextBox("5", lasttext.CreateExtra()).Width
                                                     * (lasttext.Height / lasttext.Style.GrTextStyle.Ascent) * lasttext.WidthFactor;
                            templine.StartPoint.x = generalwidth - textwidthtodistance;
                            templine.StartPoint.y = theight / 10;
                            templine.EndPoint.x = templine.StartPoint.x + (textwidthtodistance * 1.5);
                            templine.EndPoint.y = templine.StartPoint.y + (theight * 1.5);
                        }
                    }
                    #endregion
                }
            }
            return generalwidth;
        }
        /// <summary>
        /// Returns the tab stop for a given width. With no stops set for the line, it uses the
        /// smallest multiple of 4 × Height above the width. Example: Height 2.5 gives stops every
        /// 10, so width 3 gives 10, width 10 gives 20 and width 0 gives 10.
        /// </summary>
        double CalcTab(double generalwidth, int grammh)
        {
            double distance = Height * 4;
            if (tabs[grammh].Count == 0)
            {
                double tmpdistance = 0;
                while (generalwidth >= tmpdistance)
                {
                    tmpdistance += distance;
                }
                return tmpdistance;
            }

            // With stops set, the first stop beyond the width is used. Past the last stop the
            // fallback loop uses '>', so a width exactly on a multiple stays there. Example: width
            // 20 gives 20.
            foreach (double dist in tabs[grammh])
            {
                if (generalwidth < dist)
                {
                    return dist;
                }
            }
            double lastdistance = 0;
            while (generalwidth > lastdistance)
            {
                lastdistance += distance;
            }
            return lastdistance;

        }
        /// <summary>
        /// Wraps one line to fit mBoxWidth and returns the resulting lines in order. One break is
        /// made per call: figures after the split move to an overflow line, the split text is cut
        /// at a space or a character, and the overflow is wrapped again recursively. grammhcount is
        /// the line's index into the per-line arrays.
        /// </summary>
        vdArray<vdEntities> FixWidths(vdEntities grammh, int grammhcount, bool isCharAWord)
        {
            vdArray<vdEntities> ultragammh = new vdArray<vdEntities>();
            // Measuring the whole line also writes every child's x, which Calclinewidth relies on
            // below.
            double generalwidth = Calcwidth(grammh, grammh.Count + 1, grammhcount);
            // No wrapping when the box width is zero, within 0.01 of zero, or equal to the line
            // width.
            if (mBoxWidth == 0)
            {
                ultragammh.AddItem(grammh);
                return ultragammh;
            }
            if (MiviTro.Geometry.Globals.AreEqual(mBoxWidth, 0.0, 0.01))
            {
                ultragammh.AddItem(grammh);
                return ultragammh;
            }
            if (MiviTro.Geometry.Globals.AreEqual(mBoxWidth, generalwidth, 0.0000001))
            {
                ultragammh.AddItem(grammh);
                return ultragammh;
            }
            double moredist = generalwidth - mBoxWidth;
            bool stillhaveSpace = false;
            // Wraps only when the line is wider than the box by more than 0.01; otherwise the line
            // comes back as one piece.
            if (generalwidth > mBoxWidth && !MiviTro.Geometry.Globals.AreEqual(moredist, 0, 0.01))
            {
                // Receives the figures cut off the end. It is owned by this figure and gets the
                // document without registration, like the lines Addline starts.
                vdEntities newgrammh = new vdEntities();
                newgrammh.InternalSetOwner(this);
                newgrammh.SetUnRegisterDocument(this.Document);
                // Scans from the last figure toward the first, looking for the rightmost place
                // where the prefix fits and a break is allowed.
                for (int j = grammh.Count - 1; j > -1; j--)
                {
                    string text = "";
                    string text1 = "";
                    string text2 = "";
                    string mustAddText = "";
                    double linewidth = Calclinewidth(grammh, j + 1);
                    bool haveSpace = false;
                    vdText temptext = null;
                    int i = j;
                    // Searches from j onward for a text containing a space. In the last text a
                    // trailing space does not count, since breaking there would move nothing.
                    for (; i < grammh.Count; i++)
                    {
                        temptext = grammh[i] as vdText;
                        if (temptext != null)
                        {
                            if (i == grammh.Count - 1)
                            {
                                if (temptext.TextString.TrimEnd().IndexOf(" ") == -1)
                                {
                                    continue;
                                }
                                haveSpace = true;
                                break;
                            }
                            if (temptext.TextString.IndexOf(" ") != -1)
                            {
                                haveSpace = true;
                                break;
                            }
                        }
                    }
                    // Breaks as soon as the prefix fits, or at figure 0 as the last resort.
                    if (linewidth < mBoxWidth || j == 0)
                    {
                        
                        // Chooses the split text i. In character mode it is the figure after j
                        // when the prefix fits, otherwise j. At figure 0, with no space found
                        // further right, it is figure 0. Otherwise it is j when the prefix is
                        // still too wide, else j + 1.
                        if (haveSpace || mBreakCharacters|| isCharAWord)   
                        {
                            if (isCharAWord || mBreakCharacters)
                            {
                                if (linewidth < mBoxWidth)
                                {
                                    i = j + 1;
                                }
                                else
                                {
                                    i = j;
                                }
                            }
                            else if (j == 0 && i == 0 && !stillhaveSpace)
                            {
                                i = j;
                            }
                            else if (linewidth > mBoxWidth)
                            {
                                i = j;
                            }
                            else
                            {
                                i = j + 1;
                            }
                            if (i >= grammh.Count) i--;
                            temptext = grammh[i] as vdText;   
                            // Moves the split point past the run of stacked figures starting at i,
                            // k figures up to the first one without the tag plus one more, clamped
                            // to the last figure, so both parts of a stacked pair stay on one
                            // line.
                            if (HasSFactor)
                            {
                                if(temptext.XProperties.FindName("sfactor")!= null)
                                {
                                    int k=0;
                                    int m;
                                    for(m=i;m<grammh.Count-1;m++)
                                    {
                                        k++;
                                        if(grammh[m].XProperties.FindName("sfactor")== null)
                                        {
                                            break;
                                        }
                                        
                                    }
                                    i=i+k+1;
                                    if(i>grammh.Count-1)
                                    {
                                        i=grammh.Count-1;
                                    }
                                    temptext = grammh[i] as vdText;
                                }
                            }
                            
                            int len = 0;
                            // Figures after i move to the overflow line. Their owner is cleared
                            // before they are added there, and they are then removed from the end
                            // of this line.
                            for (int h = i + 1; h < grammh.Count; h++)
                            {
                                grammh[h].InternalSetOwner(null);
                                newgrammh.AddItem(grammh[h]);
                                len++;
                            }
                            for (int g = 0; g < len; g++)
                            {
                                grammh.RemoveAt(grammh.Count - 1);
                            }



                            int count = 0;
                            // Cuts the split text from the right, at the last space or by one
                            // character in character mode, and puts the cut piece in front of what
                            // was cut before. This repeats until the rest fits or is empty.
                            // Example: BoxWidth 10 with "aaa bbb ccc" 13 wide first carries "
                            // ccc"; if "aaa bbb" is still too wide, the next pass carries " bbb
                            // ccc".
                            do
                            {
                                text2 = temptext.TextString;
                                if (mBreakCharacters || isCharAWord)
                                {
                                    count = text2.Length - 1;
                                    // A single character cannot be cut any further.
                                    if (count == 0 && text2.Length == 1)
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    count = text2.LastIndexOf(' ');
                                }
                                // Checked before cutting, because the no-space branch below treats
                                // a text that holds a tab marker differently.
                                bool hasTabs = text2.Contains("^I");
                                if (count >= 0)
                                {
                                    text = text2.Substring(0, count);
                                    text1 = text2.Substring(count, text2.Length - count);
                                    text1 += mustAddText;
                                    temptext.InternalSetTextString(text);
                                }
                                else
                                {
                                    // No space is left. A text that is only a tab marker becomes
                                    // empty and passes the marker on. A text that holds a marker
                                    // keeps the marker and passes the rest on. At figure 0 nothing
                                    // more moves; elsewhere the remaining string moves to the
                                    // overflow line, and ClearVoidTextsandFixXprops later removes
                                    // the emptied text.
                                    if (text2 == "^I")
                                    {
                                        text = "";
                                        text1 = "^I";
                                        temptext.InternalSetTextString(text);
                                    }
                                    else if (hasTabs)
                                    {
                                        text = "^I";
                                        text1 = text2.Replace("^I", "");
                                        text1 += mustAddText;
                                        temptext.InternalSetTextString(text);
                                    }
                                    if (i == 0)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        text1 = temptext.TextString + text1;
                                        temptext.InternalSetTextString("");
                                        break;
                                    }
                                }
                                // Measured again after the cut. Calclinewidth uses the x positions
                                // from Calcwidth, and these do not change while the text is being
                                // cut.
                                linewidth = Calclinewidth(grammh, i + 1);
                                mustAddText = text1;
                            } while (text.Trim().Length != 0 && linewidth > mBoxWidth);

                            // Only whitespace would move from the first figure, so the line is
                            // kept as it is and the scan ends.
                            if (text1.Trim().Length == 0 && i == 0)
                            {
                                break;
                            }

                            // The carried text becomes a new vdText with the split text's
                            // properties. It goes first in the overflow line, ahead of the figures
                            // already moved there.
                            vdText jtext = new vdText();
                            jtext.MatchProperties(temptext, null);
                            jtext.InternalSetTextString(text1);
                            if (newgrammh.Count != 0)
                            {
                                newgrammh.InsertAt(0, jtext);
                            }
                            else
                            {
                                newgrammh.AddItem(jtext);
                            }
                            // One break per call; the rest of the overflow is handled by the
                            // recursive call below.
                            break;
                        }

                    }
                    // Kept for the next step further left, where the rule for figure 0 reads it.
                    stillhaveSpace = haveSpace;

                }
                // The shortened line comes first in the result.
                ultragammh.AddItem(grammh);
                if (newgrammh.Count != 0)
                {
                    vdText t = null;
                    int i = 0;
                    // Finds the first text of the overflow line and trims its leading spaces, so
                    // the new line starts at its first glyph.
                    while (t == null)
                    {
                        t = newgrammh[i] as vdText;
                        i++;
                    }
                    t.InternalSetTextString(t.TextString.TrimStart());
                    // The per-line arrays get a duplicate entry at this index so they stay aligned
                    // with the extra line. The overflow line, at the next index, keeps the source
                    // line's tabs, indent and startline.
                    tabs.InsertAt(grammhcount, tabs[grammhcount]);
                    Lineparagraphs.InsertAt(grammhcount, Lineparagraphs[grammhcount]);
                    StartLines.InsertAt(grammhcount, StartLines[grammhcount]);
                    // The overflow may itself be too wide, so it is wrapped again with the next
                    // line index, and its pieces follow this line in order.
                    ultragammh.AddRange(FixWidths(newgrammh, grammhcount + 1, isCharAWord));
                }
                return ultragammh;
            }
            ultragammh.AddItem(grammh);
            return ultragammh;
        }

        /// <summary>
        /// Closes the line being built and starts a new one. Example for Lineparagraphs with
        /// paragraph = 2: starting from [0], a paragraph break gives [0, 2] because the first entry
        /// stays 0; a second paragraph break gives [0, 2, 2]; a plain break then gives [0, 2, 0,
        /// 0].
        /// </summary>
        private void Addline(bool isparagraph)
        {
            mLines.AddItem(mLine);
            mLine = new vdEntities();
            mLine.InternalSetOwner(this);
            mLine.SetUnRegisterDocument(this.Document);
            // The current line's entry is overwritten with the startline in force, and the same
            // value is appended for the next line.
            StartLines[StartLines.Count - 1] = startline;
            StartLines.AddItem(startline);
            if (isparagraph && Lineparagraphs.Count != 1)
            {
                Lineparagraphs[Lineparagraphs.Count - 1] = paragraph;
            }
            else
            {
                Lineparagraphs[Lineparagraphs.Count - 1] = 0;
            }
            if (isparagraph)
            {
                Lineparagraphs.AddItem(paragraph);
            }
            else
            {
                Lineparagraphs.AddItem(0);
            }
            // tabs gets one entry per closed line; CalculateEntities adds the entry for the last
            // line after parsing.
            tabs.AddItem(tab);
        }
        /// <summary>
        /// Returns whether the document's FindFile locates the given name. Without a document the
        /// answer is false.
        /// </summary>
        bool CheckIfIsShx(string font)
        {
            if (Document == null)
            {
                return false;
            }
            string path = "";
            return Document.FindFile(font, out path);
        }

        /// <summary>
        /// Turns one run of text into children of mLine. A vdText is set up from the figure, and
        /// the commands are applied in list order, so a later command overrides an earlier one of
        /// the same kind. The run is then added as one text, as one text per character, or as a
        /// stacked pair when Text2 is given, and the line is closed if the list asked for a break.
        /// </summary>
        private void MakeText(vdArray<Command> commands, string Text, string Text2)
        {
            bool haveenter = false;
            bool haveparenter = false;
            vdText onetext = new vdText();
            onetext.MatchProperties(this, null);
            // Pen color, line weight and line type are ByBlock, so the children follow the
            // figure's own values; Explode substitutes the figure's pen color for ByBlock. Each
            // run starts on the baseline at left justification because Calcwidth and FixSeires
            // position it afterwards.
            onetext.PenColor.ByBlock = true;
            onetext.LineWeight = VdConstLineWeight.LW_BYBLOCK;
            onetext.LineType = Document.LineTypes.ByBlock;
            onetext.VerJustify = VdConstVerJust.VdTextVerBaseLine;
            onetext.HorJustify = VdConstHorJust.VdTextHorLeft;
            onetext.InternalSetTextString(Text);
            onetext.Height = Height;
            onetext.WidthFactor = 0.0;
            onetext.AlignToView = AlignToView;
            onetext.BackGroundMask = false;
            onetext.BackgroundMaskBorder = false;
            onetext.Style = this.Style;

            // Set by a charspace command to one text per character. Commands after it in the list
            // are applied to those copies as well.
            vdEntities multitext = null;
            foreach (Command command in commands)
            {
                #region switch(string)
                string tempstring = command.CommandName;
                switch (tempstring)
                {
                    case "color":
                        // The color code is also applied to the per-character copies when a
                        // charspace command came earlier in the list.
                        fixcolor(command.Valueshort, onetext.PenColor);
                        if (multitext != null)
                        {
                            foreach (vdFigure fig in multitext)
                            {
                                fixcolor(command.Valueshort, fig.PenColor);
                            }
                        }
                        break;
                    case "font":
                        vdTextstyle tempstyle = null;
                        // A font that differs, ignoring case, from the style's FontFile gets a
                        // document mtext style named after it. The style is created from this
                        // figure's style when missing, and its font files are then set from the
                        // name.
                        if (Document != null && string.Compare(command.FontName, this.Style.FontFile, true) != 0)
                        {
                            string temp = "VDMTEXTSTYLE_" + command.FontName;
                            tempstyle = Document.MtextStyles.FindName(temp);
                            if (tempstyle == null)
                            {
                                tempstyle = Document.MtextStyles.Add(temp);
                                tempstyle.MatchProperties(this.Style, Document);
                                tempstyle.Name = temp;
                            }
                            string tempstr = command.FontName;
                            if (tempstr.IndexOf(',') >= 0)
                            {
                                string[] strings = tempstr.Split(',');
                                if (strings.Length == 2)
                                {
                                    // Each part of a "font,bigfont" pair is resolved on its own. A
                                    // name ending in .shx or .ttf is kept; a name that FindFile
                                    // locates, with or without .shx, gets .shx appended; anything
                                    // else is kept as given.
                                    if (MiviTro.Serialize.Activator.IsExtensionOf(strings[0], ".shx")
                                        || MiviTro.Serialize.Activator.IsExtensionOf(strings[0], ".ttf"))
                                    {
                                        tempstyle.FontFile = strings[0];
                                    }
                                    else if (CheckIfIsShx(strings[0]) || CheckIfIsShx(strings[0] + ".shx"))
                                    {
                                        tempstyle.FontFile = strings[0] + ".shx";
                                    }
                                    else
                                    {
                                        tempstyle.FontFile = strings[0];
                                    }
                                    if (MiviTro.Serialize.Activator.IsExtensionOf(strings[1], ".shx")
                                        || MiviTro.Serialize.Activator.IsExtensionOf(strings[1], ".ttf"))
                                    {
                                        tempstyle.BigFontFile = strings[1];
                                    }
                                    else if (CheckIfIsShx(strings[1]) || CheckIfIsShx(strings[1] + ".shx"))
                                    {
                                        tempstyle.BigFontFile = strings[1] + ".shx";
                                    }
                                    else
                                    {
                                        tempstyle.BigFontFile = strings[1];
                                    }
                                }
                                else
                                {
                                    tempstyle.FontFile = command.FontName;
                                }
                            }
                            else if (tempstr.IndexOf('.') >= 0)
                            {
                                tempstyle.FontFile = tempstr;
                            }
                            else if (MiviTro.Serialize.Activator.IsExtensionOf(tempstr, ".shx")
                                      || MiviTro.Serialize.Activator.IsExtensionOf(tempstr, ".ttf"))
                            {
                                tempstyle.FontFile = tempstr;
                            }
                            else if (CheckIfIsShx(tempstr) || CheckIfIsShx(tempstr + ".shx"))
                            {
                                tempstyle.FontFile = tempstr + ".shx";
                            }
                            else
                            {
                                tempstyle.FontFile = tempstr;
                            }

                        }
                        else
                        {
                            // The same font as the figure's style reuses that style and creates no
                            // extra one.
                            tempstyle = Style;
                        }
                        onetext.Style = tempstyle;
                        if (command.Fontbold)
                        {
                            onetext.Bold = true;
                        }
                        else
                        {
                            onetext.Bold = false;
                        }
                        // Italic sets the library's default obliquing angle. Otherwise
                        // ObliqueAngle goes back to 0, which also clears an angle set by an
                        // earlier \Q in the list.
                        if (command.Fontitalic)
                        {
                            onetext.ObliqueAngle = grTextStyleExtra.DefaultObliquingAngle;
                        }
                        else
                        {
                            onetext.ObliqueAngle = 0.0;
                        }
                        if (multitext != null)
                        {
                            foreach (vdText textt in multitext)
                            {
                                textt.Style = tempstyle;
                                if (command.Fontbold)
                                {
                                    textt.Bold = true;
                                }
                                else
                                {
                                    textt.Bold = false;
                                }
                                if (command.Fontitalic)
                                {
                                    textt.ObliqueAngle = grTextStyleExtra.DefaultObliquingAngle;
                                }
                                else
                                {
                                    textt.ObliqueAngle = 0.0;
                                }
                            }
                        }
                        break;
                    case "width":
                        onetext.WidthFactor = command.Valuedouble;
                        if (multitext != null)
                        {
                            foreach (vdText textt in multitext)
                            {
                                textt.WidthFactor = command.Valuedouble;
                            }
                        }
                        break;
                    case "height":
                        // A relative height multiplies the current height, while an absolute one
                        // replaces it. Example with Height 2.5: \H2x; gives 5 and \H3; gives 3.
                        if (command.ValuedoubleX != -1)
                        {
                            onetext.Height = onetext.Height * command.ValuedoubleX;
                            if (multitext != null)
                            {
                                foreach (vdText textt in multitext)
                                {
                                    textt.Height = textt.Height * command.ValuedoubleX;
                                }
                            }
                        }
                        else
                        {
                            onetext.Height = command.Valuedouble;
                            if (multitext != null)
                            {
                                foreach (vdText textt in multitext)
                                {
                                    textt.Height = command.Valuedouble;
                                }
                            }
                        }
                        break;
                    case "oblique":
                        onetext.ObliqueAngle = command.Valuedouble;
                        if (multitext != null)
                        {
                            foreach (vdText textt in multitext)
                            {
                                textt.ObliqueAngle = command.Valuedouble;
                            }
                        }
                        break;
                    case "overline":
                        onetext.TextLine = onetext.TextLine | grTextStyleExtra.TextLineFlags.OverLine;
                        if (multitext != null)
                        {
                            foreach (vdText textt in multitext)
                            {
                                textt.TextLine = textt.TextLine | grTextStyleExtra.TextLineFlags.OverLine;
                            }
                        }
                        break;
                    case "underline":

                        onetext.TextLine = onetext.TextLine | grTextStyleExtra.TextLineFlags.UnderLine;
                        if (multitext != null)
                        {
                            foreach (vdText textt in multitext)
                            {
                                textt.TextLine = textt.TextLine | grTextStyleExtra.TextLineFlags.UnderLine;
                            }
                        }
                        break;
                    case "strikethrough":
                        onetext.TextLine = onetext.TextLine | grTextStyleExtra.TextLineFlags.CenterLine;
                        if (multitext != null)
                        {
                            foreach (vdText textt in multitext)
                            {
                                textt.TextLine = textt.TextLine | grTextStyleExtra.TextLineFlags.CenterLine;
                            }
                        }
                        break;
                    // Both commands close the line after the run has been added, at the end of
                    // this method. A paragraph also passes the paragraph indent to Addline and
                    // sets mIsLastParagraph.
                    case "enter":
                        haveenter = true;
                        break;
                    case "paragraph":
                        haveenter = true;
                        haveparenter = true;
                        mIsLastParagraph = true;
                        break;
                    case "aligment":
                        // Alignment is not applied to stacked runs. Otherwise it is stored as the
                        // "aligment" extended property at the front of the list, where
                        // ClearVoidTextsandFixXprops reads it.
                        if (Text2 != null)
                        {
                            break;
                        }
                        vdXProperty propertyw = onetext.XProperties.FindName("aligment");
                        if (propertyw == null)
                        {
                            propertyw = new vdXProperty();
                            propertyw.Name = "aligment";
                            propertyw.PropValue = command.Valueshort;
                            if (onetext.XProperties.Count == 0)
                            {
                                onetext.XProperties.AddItem(propertyw);
                            }
                            else
                            {
                                onetext.XProperties.InsertAt(0, propertyw);
                            }
                        }
                        else
                        {
                            propertyw.PropValue = command.Valueshort;
                        }
                        break;
                    case "charspace":
                        // A factor of 1.0 means normal spacing and leaves the run whole. Any other
                        // factor tags the text and splits it into one vdText per character, which
                        // Calcwidth then spaces.
                        if (MiviTro.Geometry.Globals.AreEqualLength(command.Valuedouble, 1.0))
                        {
                            break;
                        }
                        vdXProperty property = new vdXProperty();
                        property.Name = "charspace";
                        property.PropValue = command.Valuedouble;
                        vdXProperty property2 = onetext.XProperties.FindName("charspace");
                        if (property2 != null)
                        {
                            property2.PropValue = command.Valuedouble;
                        }
                        else
                        {
                            onetext.XProperties.AddItem(property);
                        }
                        multitext = new vdEntities();
                        string text = onetext.TextString;
                        char[] chars = text.ToCharArray();
                        vdText withspacetext = null;
                        int l = 0;
                        // Properties are matched with all extended properties, so each
                        // per-character copy carries the charspace and alignment tags.
                        Document.PushMatchXproperties(vdDocument.MatchXpropertiesFlag.All);
                        foreach (char character in chars)
                        {
                            withspacetext = new vdText();
                            
                            withspacetext.MatchProperties(onetext, null);
                            withspacetext.InternalSetTextString(character.ToString());
                            withspacetext.InsertionPoint.y = onetext.InsertionPoint.y;
                            multitext.AddItem(withspacetext);
                            l++;
                            // The last character loses its charspace tag, so no extra space is
                            // added after the run.
                            if (l == text.Length)
                            {
                                vdXProperty checkprop = withspacetext.XProperties.FindName("charspace");
                                if (checkprop != null)
                                {
                                    withspacetext.XProperties.RemoveItem(checkprop);
                                }
                            }
                        }
                        Document.PopMatchXproperties();
                        break;
                    case "truecolor":
                        {
                            // The value is packed with red in the low byte, green in the next byte
                            // and blue in the third. Example: 255 gives red 255, green 0, blue 0.
                            int color = (int)command.Valuedouble;
                            onetext.PenColor.ColorFlag = vdColor.ColorType.ByColor;
                            onetext.PenColor.Blue = (byte)((color >> 16) & 0xff);
                            onetext.PenColor.Green = (byte)((color >> 8) & 0xff);
                            onetext.PenColor.Red = (byte)((color >> 0) & 0xff);
                            if (multitext != null)
                            {
                                foreach (vdText text1 in multitext)
                                {

                                    text1.PenColor.ColorFlag = vdColor.ColorType.ByColor;
                                    text1.PenColor.Blue = (byte)((color >> 16) & 0xff);
                                    text1.PenColor.Green = (byte)((color >> 8) & 0xff);
                                    text1.PenColor.Red = (byte)((color >> 0) & 0xff);
                                }
                            }
                        }
                        break;
                }
                #endregion
            }
            // When the style is missing or its font reports IsClear, nothing is added, not even
            // the line break this run carried.
            if (onetext.Style == null || onetext.Style.GrTextStyle.IsClear())
            {
                return;
            }
            if (multitext != null)
            {
                foreach (vdFigure fig in multitext)
                {
                    mLine.AddItem(fig);
                }
            }
            else if (Text2 != null)
            {
                // Stacked run: Text is the upper part and Text2 the lower part. The character at
                // the end of Text selects the form: '/' gives centered parts with a bar, '^' gives
                // left-aligned parts, and '#' gives a right-aligned upper part followed by a slash
                // line.
                bool hasforwardslash = true;
                vdText onetext1 = new vdText();
                vdLine sline = null;
                onetext1.MatchProperties(onetext, null);

                if (Text.EndsWith("/"))
                {
                    // For equal-length parts, where the upper part still carries its '/', the
                    // wider measured part gets the bar: an underline on the upper part or an
                    // overline on the lower. Otherwise the longer string gets it.
                    if ((Text.Length - 1) == Text2.Length)
                    {
                        string first = Text.TrimEnd(' ').Remove(Text.Length - 1);
                        double width1 = onetext.Style.GrTextStyle.GetBaseTextBox(first, onetext.CreateExtra()).Width
                                        * (onetext.Height / onetext.Style.GrTextStyle.Ascent) * onetext.WidthFactor;
                        first = Text2.TrimEnd(' ');
                        double width2 = onetext.Style.GrTextStyle.GetBaseTextBox(first, onetext.CreateExtra()).Width
                                        * (onetext.Height / onetext.Style.GrTextStyle.Ascent) * onetext.WidthFactor;
                        if (width1 > width2)
                        {
                            onetext.TextLine = onetext.TextLine | grTextStyleExtra.TextLineFlags.UnderLine;
                        }
                        else
                        {
                            onetext1.TextLine = onetext1.TextLine | grTextStyleExtra.TextLineFlags.OverLine;
                        }
                    }
                    else if (Text.Length > Text2.Length)
                    {
                        onetext.TextLine = onetext.TextLine | grTextStyleExtra.TextLineFlags.UnderLine;
                    }
                    else
                    {
                        onetext1.TextLine = onetext1.TextLine | grTextStyleExtra.TextLineFlags.OverLine;
                    }
                    onetext.HorJustify = VdConstHorJust.VdTextHorCenter;
                    onetext1.HorJustify = VdConstHorJust.VdTextHorCenter;
                    hasforwardslash = false;
                }
                if (Text.EndsWith("^"))
                {
                    onetext.HorJustify = VdConstHorJust.VdTextHorLeft;
                    hasforwardslash = false;
                }
                // The upper part sits 4/3 × Height above the baseline. Example: Height 2.5 gives y
                // ≈ 3.33.
                if (Text != "")
                {
                    onetext.InsertionPoint.y = (4.0 / 3.0) * onetext.Height;
                }
                // In the '#' form the upper part is right-justified at y = Height and followed by
                // a separate vdLine that Calcwidth turns into a slanted stroke.
                if (Text.EndsWith("#"))
                {
                    onetext.HorJustify = VdConstHorJust.VdTextHorRight;
                    onetext.InsertionPoint.y = onetext.Height;
                    sline = new vdLine();
                    sline.MatchProperties(onetext, null);
                    hasforwardslash = false;
                }
                if (Text != "")
                {
                    // The separator at the end of the upper text is dropped when one of the forms
                    // above matched.
                    if (!hasforwardslash)
                    {
                        Text = Text.Substring(0, Text.Length - 1);
                    }
                    onetext.InternalSetTextString(Text);
                    onetext1.InternalSetTextString(Text2);
                    // The 'sfactor' tags let FixWidths keep the two parts together when it wraps a
                    // line.
                    onetext.XProperties.AddItem("sfactor", "up");
                    onetext1.XProperties.AddItem("sfactor", "down");
                    mLine.AddItem(onetext);
                    if (sline != null)
                    {
                        sline.InternalSetOwner(null);
                        mLine.AddItem(sline);
                    }
                    mLine.AddItem(onetext1);
                }
                else
                {
                    // With an empty upper part only the lower text is added, on the baseline and
                    // tagged 'up'.
                    onetext.XProperties.AddItem("sfactor", "up");
                    onetext.InternalSetTextString(Text2);
                    mLine.AddItem(onetext);
                }
            }
            else
            {
                mLine.AddItem(onetext);
            }
            // A requested line break is applied after the run's figures are in mLine, so they end
            // the line being closed.
            if (haveenter)
            {
                Addline(haveparenter);
            }
        }
        /// <summary>
        /// Reports whether a string uses no formatting beyond line breaks. Braces, carets, tabs, an
        /// escaped backslash and the listed codes make it complex. \P, \N, \n and a raw newline are
        /// accepted only when supportnewline is true. A null string returns false. Example: "a\Pb"
        /// is simple with supportnewline true and complex with false.
        /// </summary>
        internal static bool ISMTEXTSIMPLE(String textstring, bool supportnewline)
        {
            if (textstring == null)
            {
                return false;
            }
            string Text = new string(textstring.ToCharArray());

            for (int i = 0; i < Text.Length; i++)
            {
                char ch = Text[i];
                switch (ch)
                {
                    case '{':
                    case '}':
                        {
                            return false;
                        }
                    case '\n':
                        {
                            if (!supportnewline)
                            {
                                return false;
                            }
                            break;
                        }
                    case '^':
                        {
                            return false;
                        }
                    case '\t':
                        {
                           
                            return false;
                        }
                    case '\\':
                        {

                            // A backslash as the last character is accepted.
                            if (Text.Length > i + 1)
                            {
                                i++;
                                char testcmd = Text[i];
                                switch (testcmd)
                                {
                                    case 'A':
                                    case 'C':
                                    case 'H':
                                    case 'c':
                                    case 'F':
                                    case 'w':
                                    case 'W':
                                    case 'T':
                                    case 'Q':
                                    case 'S':
                                    case '^':
                                    case 'f':
                                    case 'l':
                                    case 'o':
                                    case 'p':
                                    case '~':
                                    case 'h':
                                    case 'O':
                                    case 'L':
                                        {
                                            return false;
                                        }
                                    case 'P':
                                    case 'N':
                                    case 'n':
                                        {
                                            if (!supportnewline)
                                            {
                                                return false;
                                            }
                                            break;
                                        }
                                    case '\\':
                                        {
                                            return false;
                                        }
                                    // Letters not listed above, such as \X, do not make the text
                                    // complex.
                                    default:
                                        break;

                                }
                            }

                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            return true;
        }
        /// <summary>
        /// Reads mTextString directly, so a figure whose text was never set reports false.
        /// </summary>
        public bool IsMtextSimple()
        {
            return ISMTEXTSIMPLE(mTextString,true);
        }
        internal int FindRealPosition(int line, int position)
        {
            string Text = new string(mTextString.ToCharArray());
            char ch;
            int i;
            int columncount = 1;
            int rowcount = 0;
            string testcodes = "";
            for (i = 0; i < Text.Length; i++)
            {
                ch = Text[i];
                // For a position above 0, the index returned is that of the first character
                // reached once enough visible characters have been counted on the requested line,
                // before that character is classified.
                if (position != 0)
                {
                    if (columncount == line && rowcount >= position)
                    {
                        return i;
                    }
                }
                switch (ch)
                {
                    case '{':
                    case '}':
                        break;
                    case '\t':
                        break;
                    // A newline ends the line. If it ends the requested line, the newline's index
                    // is returned, so a position past the line's end lands there.
                    case '\n':
                        {
                            if (columncount == line && rowcount <= position)
                            {
                                return i;  
                            }
                            columncount++;
                            rowcount = 0;
                            break;
                        }
                    case '^':
                        {
                            // A caret pair counts as no visible character.
                            i++;
                            break;
                        }
                    case '\\':
                        {
                            string parameter = "";
                            if (Text.Length > i + 1)
                            {
                                i++;
                                char testcmd = Text[i];
                                switch (testcmd)
                                {
                                    case 'L':
                                    case 'O':
                                    case '^':
                                    case 'l':
                                    case 'o':
                                    case '{':
                                    case '}':
                                    case '~':
                                        break;
                                    case '\\':
                                        {
                                            // An escaped backslash counts as one visible
                                            // character.
                                            if (position == 0)
                                            {
                                                if (columncount == line && rowcount >= position)
                                                {
                                                    return i;
                                                }
                                            }
                                            rowcount++;
                                            break;
                                        }
                                    // Parameters of codes that carry one are skipped so their
                                    // characters are not counted; the loops follow the way
                                    // ParseMtext reads the same codes.
                                    case 'p':
                                        {
                                            i++;
                                            while (i < Text.Length && Text[i] != ';')
                                            {
                                                parameter += Text[i].ToString();
                                                i++;
                                            }
                                            break;
                                        }
                                    case 'T':
                                        {
                                            i++;
                                            while (Text[i] != ';')
                                            {
                                                char tmp = Text[i];
                                                if (tmp != '.' && !char.IsDigit(tmp))
                                                {
                                                    break;
                                                }
                                                parameter += tmp.ToString();
                                                i++;
                                            }
                                            break;
                                        }
                                    case 'A':
                                        {
                                            parameter = "";
                                            i++;
                                            while (i < Text.Length - 1 && Text[i] != ';')
                                            {
                                                char tmp = Text[i];
                                                if (char.IsDigit(tmp))
                                                {
                                                    parameter += tmp.ToString();
                                                    i++;
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }
                                            break;
                                        }
                                    case 'C':
                                        {
                                            i++;
                                            while (char.IsDigit(Text[i]))
                                            {
                                                parameter += Text[i].ToString();
                                                i++;
                                            }
                                            if (Text[i] == ';')
                                            {
                                                break;
                                            }
                                            i--;
                                            break;
                                        }
                                    case 'c':
                                        {
                                            i++;
                                            while (char.IsDigit(Text[i]))
                                            {
                                                parameter += Text[i].ToString();
                                                i++;
                                            }
                                            if (parameter.Length != 0)
                                            {
                                                i++;
                                            }
                                            break;
                                        }
                                    case 'H':
                                    case 'h':
                                        {
                                            i++;
                                            while (i < Text.Length - 1 && Text[i] != ';')
                                            {
                                                char tmp = Text[i];
                                                if (tmp == 'X')
                                                {
                                                    tmp = 'x';
                                                }
                                                if (tmp == 'x' || tmp == '.' || char.IsDigit(tmp))
                                                {
                                                    parameter += tmp.ToString();
                                                    i++;
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }
                                            if (Text[i] == ';')
                                            {
                                                break;
                                            }
                                            i--;
                                            break;
                                        }
                                    case 'W':
                                    case 'w':
                                        {
                                            parameter = "";
                                            i++;
                                            while (char.IsDigit(Text[i]) || Text[i] == '.')
                                            {
                                                parameter += Text[i].ToString();
                                                i++;
                                            }
                                            testcodes = Text.Substring(i);
                                            testcodes = testcodes.TrimStart(';');
                                            if (testcodes.StartsWith("x;"))
                                            {
                                                testcodes = testcodes.TrimStart('x', ';');
                                                i++;
                                            }
                                            break;
                                        }
                                    case 'F':
                                    case 'f':
                                        {
                                            if (Text.Length < 3)
                                            {
                                                i++;
                                                break;
                                            }
                                            if (Text[i + 1] != '|')
                                            {
                                                do
                                                {
                                                    i++;
                                                    parameter += Text[i].ToString();
                                                    if (Text[i + 1] == '|' || Text[i + 1] == ';')
                                                    {
                                                        break;
                                                    }
                                                } while (i + 1 < Text.Length - 1);
                                            }
                                            else
                                            {
                                                parameter = Style.FontFile;
                                            }
                                            if (i + 1 == Text.Length - 1)
                                            {
                                                i++;
                                                break;
                                            }
                                            if (parameter.Length == 0)
                                            {
                                                break;
                                            }
                                            while (Text[i + 1] != ';')
                                            {
                                                i++;
                                            }
                                            i++;
                                            break;
                                        }
                                    case 'Q':
                                        {
                                            i++;
                                            while (char.IsDigit(Text[i]) || Text[i] == '.')
                                            {
                                                parameter += Text[i].ToString();
                                                i++;
                                            }
                                            if (Text[i] == ';')
                                            {
                                                break;
                                            }
                                            i--;
                                            break;
                                        }
                                    case 'S':
                                        {
                                            // A stacked code counts each character of both parts
                                            // except the separators '/', '#' and '^', and the
                                            // index returned points into the code's parameter.
                                            i++;
                                            int testi = i;
                                            while (i < Text.Length && Text[i] != ';')
                                            {
                                                parameter += Text[i].ToString();
                                                i++;
                                            }
                                            int numofsep = 0;
                                            string first = "";
                                            string second = "";
                                            if (parameter.Length > 0)
                                            {
                                                for (int j = 0; j < parameter.Length; j++)
                                                {
                                                    if (parameter[j] == '/' || parameter[j] == '#' || parameter[j] == '^')
                                                    {
                                                        numofsep = j;
                                                        break;
                                                    }
                                                }
                                                first = parameter.Substring(0, numofsep + 1).Trim();
                                                second = "";
                                                if (first != "")
                                                {
                                                    second = parameter.Substring(numofsep + 1, parameter.Length - numofsep - 1).Trim();
                                                }
                                                else
                                                {
                                                    second = parameter;
                                                }
                                                for (int j = 0; j < first.Length; j++)
                                                {
                                                    if (first[j] != '/' && first[j] != '#' && first[j] != '^')
                                                    {
                                                        if (columncount == line && rowcount >= position)
                                                        {
                                                            return testi++;  
                                                        }
                                                        rowcount++;
                                                        testi++;
                                                    }
                                                }
                                                for (int j = 0; j < second.Length; j++)
                                                {
                                                    if (second[j] != '/' && second[j] != '#' && second[j] != '^')
                                                    {
                                                        if (columncount == line && rowcount >= position)
                                                        {
                                                            return testi++;  
                                                        }
                                                        rowcount++;
                                                        testi++;
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                    case 'N':
                                    case 'P':
                                    case 'n':
                                        {
                                            // A paragraph code ends the line. When the requested
                                            // position is on this line, the index of the backslash
                                            // is returned.
                                            if (columncount == line && rowcount >= position)
                                            {
                                                return i - 1;  
                                            }
                                            columncount++;
                                            rowcount = 0;
                                            continue;
                                        }
                                    default:
                                        {
                                            // Other escaped characters count as two visible
                                            // characters.
                                            if (position == 0)
                                            {
                                                if (columncount == line && rowcount >= position)
                                                {
                                                    return i;  
                                                }
                                            }
                                            rowcount += 2;
                                            break;
                                        }
                                }
                            }
                            break;
                        }
                    default:
                        {
                            // A plain character counts as one. With position 0 the first one on
                            // the requested line is returned.
                            if (position == 0)
                            {
                                if (columncount == line && rowcount >= position)
                                {
                                    return i;  
                                }
                            }
                            rowcount++;
                            break;
                        }
                }
            }
            return Text.Length;
        }
        /// <summary>
        /// Recursive parser. Plain characters collect in TempString, and each code first flushes
        /// that text with the current commands. A code then appends its Command and hands a copy of
        /// the list to a recursive call on the rest of the text; braces give a group its own copy,
        /// so commands from inside do not leak out. The return value tells the caller how far i
        /// should jump. Example: "{\H2;ab}cd" lays out "ab" at height 2 and "cd" at the outer
        /// height.
        /// </summary>
        private int ParseMtext(vdArray<Command> commands, string Text)
        {
            string TempString = "";
            string testcodes;
            for (int i = 0; i < Text.Length; i++)
            {
                char ch = Text[i];
                switch (ch)
                {
                    case '}':
                        {
                            // A closing brace with pending text flushes the text and returns its
                            // index, which ends this group's call. With nothing pending, the loop
                            // simply goes on.
                            if (TempString.Length > 0)
                            {
                                MakeText(commands, TempString, null);
                                return i;
                            }
                            break;
                        }
                    case '{':
                        {
                            if (TempString.Length > 0)
                            {
                                MakeText(commands, TempString, null);
                            }
                            vdArray<Command> newcommands = new vdArray<Command>();
                            newcommands.AddRange(commands);
                            // end is the index just before the group's closing brace (see
                            // FindAggyles). The substring passed down includes that brace, so the
                            // recursive call stops there.
                            int end = FindAggyles(Text, i);
                            bool parcheat = false;
                            if (Text.Length > i + 2)
                            {
                                if (Text[i + 1] == '\\')
                                {
                                    if (Text[i + 2] == 'P' || Text[i + 2] == 'N' || Text[i + 2] == 'n')
                                    {
                                        parcheat = false;
                                    }
                                }
                            }
                            // A group that runs to the end of the text passes down the rest of the
                            // string.
                            if (Text.Length <= end + 1)
                            {
                                testcodes = Text.Substring(i + 1);
                                parcheat = false;
                            }
                            else
                            {
                                testcodes = Text.Substring(i + 1, end - i + 1);
                            }
                            // The recursive call returns where it stopped inside the substring, so
                            // adding that value moves i to the end of the group.
                            i += ParseMtext(newcommands, testcodes);
                            if (parcheat)
                            {
                                i -= 1;
                            }
                            TempString = "";
      
                            break;
                        }
                    case '\n':
                        {
                            // A raw newline is a plain line break: it closes the line without
                            // carrying the paragraph indent.
                            vdArray<Command> newcommands = new vdArray<Command>();
                            newcommands.AddRange(commands);
                            Command tempp = new Command();
                            tempp.CommandName = "enter";
                            newcommands.AddItem(tempp);
                            MakeText(newcommands, TempString, null);
                            TempString = "";
                            break;
                        }
                    case '^':
                        {
                            i++;
                            char endchar = ' ';
                            if (i < Text.Length)
                            {
                                endchar = Text[i];
                                if (endchar == 'I')
                                {
                                    if (TempString.Length > 0)
                                    {
                                        MakeText(commands, TempString, null);
                                    }
                                    TempString = "^I";
                                    break;
                                }
                                if (endchar == 'J')
                                {

                                    vdArray<Command> newcommands = new vdArray<Command>();
                                    newcommands.AddRange(commands);
                                    Command tempp = new Command();
                                    tempp.CommandName = "paragraph";
                                    newcommands.AddItem(tempp);
                                    MakeText(newcommands, TempString, null);
                                    TempString = "";
                                    break;
                                }
                                TempString += ch.ToString();
                                TempString += endchar.ToString();
                            }
                            else
                            {
                                TempString += ch.ToString();
                            }
                            break;
                        }
                    case '\t':
                        {
                            if (TempString.Length > 0)
                            {
                                if (TempString.Length > 0)
                                {
                                    MakeText(commands, TempString, null);
                                }
                                TempString = "^I";
                            }
                            else
                            {
                                TempString = "^I";
                            }
                            break;
                        }
                    case '\\':
                        {
                            string parameter = "";
                            // A backslash as the last character is kept as literal text.
                            if (Text.Length <= i + 1)
                            {
                                TempString += Text[i].ToString();
                                continue;
                            }
                            i++; char testcmd = Text[i];
                            switch (testcmd)
                            {
                                // \P, \N and \n close the line as a paragraph, carrying the
                                // current paragraph indent.
                                case 'N':
                                case 'P':
                                case 'n':
                                    {
                                        vdArray<Command> newcommands = new vdArray<Command>();
                                        newcommands.AddRange(commands);
                                        Command temp = new Command();
                                        temp.CommandName = "paragraph";
                                        newcommands.AddItem(temp);
                                        MakeText(newcommands, TempString, null);
                                        TempString = "";
                                        continue;
                                    }
                                // Paragraph settings, read up to the ';'. Example: "\pxi-3,l3;"
                                // sets startline to −3 and paragraph to 3. A parameter starting
                                // with 'i' switches the indents to drawing units through
                                // mParagraphType.
                                case 'p':
                                    {
                                        if (TempString.Length > 0)
                                        {
                                            MakeText(commands, TempString, null);
                                        }
                                        i++;
                                        while (i < Text.Length && Text[i] != ';')
                                        {
                                            parameter += Text[i].ToString();
                                            i++;
                                        }
                                        string[] strings = parameter.Split(',');
                                        if (parameter.StartsWith("i"))
                                        {
                                            mParagraphType = 1;
                                        }
                                        foreach (String str in strings)
                                        {
                                            if (str.StartsWith("l"))
                                            {
                                                try
                                                {
                                                    // Parse failures are ignored and the previous value
                                                    // stays in force.
                                                    paragraph = double.Parse(str.Substring(1, str.Length - 1), MiviTro.Serialize.Activator.GetNumberFormat());
                                                }
                                                catch { }
                                            }
                                            else if (str.StartsWith("t"))
                                            {
                                                try
                                                {
                                                    tab = new vdArray<double>();
                                                    if (strings.Length != 1)
                                                    {
                                                        break;
                                                    }
                                                }
                                                catch { }
                                            }
                                            else if (str.StartsWith("xi"))
                                            {
                                                try
                                                {
                                                    startline = double.Parse(str.Substring(2, str.Length - 2), MiviTro.Serialize.Activator.GetNumberFormat());
                                                }
                                                catch { }
                                            }
                                            else if (str.StartsWith("i"))
                                            {
                                                try
                                                {
                                                    startline = double.Parse(str.Substring(1, str.Length - 1), MiviTro.Serialize.Activator.GetNumberFormat());
                                                }
                                                catch { }
                                            }
                                        }
                                        TempString = "";
                                        continue;
                                    }
                                // \T sets character spacing for the rest of the group; the digits
                                // and dot up to ';' give the factor.
                                case 'T':
                                    {
                                        if (TempString.Length > 0)
                                        {
                                            MakeText(commands, TempString, null);
                                        }
                                        parameter = "";
                                        i++;
                                        while (Text[i] != ';')
                                        {
                                            char testc = Text[i];
                                            if (testc == '.' || char.IsDigit(testc))
                                            {
                                                parameter += testc.ToString();
                                                i++;
                                            }
                                            else
                                            {
                                                TempString = "";
                                                TempString += "\\" + testcmd.ToString();
                                                break;
                                            }
                                        }
                                        Command chspcoptions = new Command();
                                        chspcoptions.CommandName = "charspace";
                                        if (parameter.Length != 0)
                                        {
                                            chspcoptions.Valuedouble = double.Parse(parameter,
                                                MiviTro.Serialize.Activator.GetNumberFormat());
                                        }
                                        // Pattern shared by the value codes below. The command is
                                        // appended to this level's list, a copy goes to a
                                        // recursive call on the text after the ';', and that call
                                        // lays out the rest of the group before i jumps past it.
                                        commands.AddItem(chspcoptions);
                                        vdArray<Command> newcommands = new vdArray<Command>();
                                        newcommands.AddRange(commands);
                                        testcodes = Text.Substring(i);
                                        testcodes = testcodes.TrimStart(';');
                                        i += ParseMtext(newcommands, testcodes);
                                        TempString = "";
                                        continue;
                                    }
                                // \A sets vertical alignment within the line from the digits up to
                                // ';'; no digits give 0.
                                case 'A':
                                    {
                                        if (TempString.Length > 0)
                                        {
                                            MakeText(commands, TempString, null);
                                        }
                                        parameter = "";
                                        i++;
                                        while (i < Text.Length - 1 && Text[i] != ';')
                                        {
                                            char tmp = Text[i];
                                            if (!char.IsDigit(tmp))
                                            {
                                                TempString = "";
                                                TempString += "\\" + testcmd.ToString();
                                                break;
                                            }
                                            parameter += tmp.ToString();
                                            i++;
                                        }
                                        Command hoptions = new Command();
                                        hoptions.CommandName = "aligment";
                                        if (parameter != "")
                                        {
                                            hoptions.Valueshort = short.Parse(parameter);
                                        }
                                        else
                                        {
                                            hoptions.Valueshort = 0;
                                        }
                                        commands.AddItem(hoptions);
                                        vdArray<Command> newcommands = new vdArray<Command>();
                                        newcommands.AddRange(commands);
                                        testcodes = Text.Substring(i);
                                        testcodes = testcodes.TrimStart(';');
                                        i += ParseMtext(newcommands, testcodes);
                                        TempString = "";
                                        continue;
                                    }
                                // \H sets the height. Example: "\H2x;" multiplies the current
                                // height by 2, while "\H3;" sets it to 3. An upper-case X is read
                                // as x.
                                case 'H':
                                case 'h':
                                    {
                                        if (TempString.Length > 0)
                                        {
                                            MakeText(commands, TempString, null);
                                        }
                                        parameter = "";
                                        i++;
                                        while (i < Text.Length - 1 && Text[i] != ';')
                                        {
                                            char tmp = Text[i];
                                            if (tmp == 'X')
                                            {
                                                tmp = 'x';
                                            }
                                            if (tmp == 'x' || tmp == '.' || char.IsDigit(tmp))
                                            {
                                                parameter += tmp.ToString();

                                                i++;
                                            }
                                            else
                                            {
                                                TempString = "";
                                                TempString += "\\" + testcmd.ToString();
                                                break;
                                            }
                                        }
                                        Command hoptions = new Command();
                                        hoptions.CommandName = "height";
                                        if (parameter.Length != 0)
                                        {
                                            if (parameter.EndsWith("x"))
                                            {
                                                parameter = parameter.TrimEnd('x');
                                                if (parameter.Length != 0)
                                                {
                                                    hoptions.ValuedoubleX = double.Parse(parameter.TrimEnd('x'),
                                                        MiviTro.Serialize.Activator.GetNumberFormat());
                                                }
                                            }
                                            else
                                            {
                                                hoptions.Valuedouble = double.Parse(parameter,
                                                    MiviTro.Serialize.Activator.GetNumberFormat());
                                            }
                                        }
                                        commands.AddItem(hoptions);
                                        vdArray<Command> newcommands = new vdArray<Command>();
                                        newcommands.AddRange(commands);
                                        testcodes = Text.Substring(i);
                                        testcodes = testcodes.TrimStart(';');
                                        i += ParseMtext(newcommands, testcodes);
                                        TempString = "";
                                        continue;
                                    }
                                // \W sets the width factor from digits and dots. An "x;" right
                                // after the number is skipped.
                                case 'W':
                                case 'w':
                                    {
                                        if (TempString.Length > 0)
                                        {
                                            MakeText(commands, TempString, null);
                                        }
                                        parameter = "";
                                        i++;
                                        while (Text.Length > i && (char.IsDigit(Text[i]) || Text[i] == '.'))
                                        {
                                            parameter += Text[i].ToString();
                                            i++;
                                        }

                                        Command Woptions = new Command();
                                        if (parameter.Length != 0)
                                        {
                                            Woptions.Valuedouble = double.Parse(parameter,
                                                MiviTro.Serialize.Activator.GetNumberFormat());
                                        }
                                        Woptions.CommandName = "width";
                                        commands.AddItem(Woptions);
                                        vdArray<Command> newcommands = new vdArray<Command>();
                                        newcommands.AddRange(commands);
                                        testcodes = Text.Substring(i);
                                        testcodes = testcodes.TrimStart(';');
                                        if (testcodes.StartsWith("x;"))
                                        {
                                            testcodes = testcodes.TrimStart('x', ';');
                                            i++;
                                        }
                                        i += ParseMtext(newcommands, testcodes);
                                        TempString = "";
                                        continue;
                                    }
                                // \F sets the font. A '|' right after the code means the style's
                                // own font file. Options after the name follow '|': b1 bold, i1
                                // italic, c and p as read below. Example: "\Farial|b1|i1;x" makes
                                // "x" bold italic in arial.
                                case 'F':
                                case 'f':
                                    {
                                        if (TempString.Length > 0)
                                        {
                                            MakeText(commands, TempString, null);
                                        }
                                        if (Text.Length < 3)
                                        {
                                            TempString = "";
                                            i++;
                                            break;
                                        }
                                        if (Text[i + 1] != '|')
                                        {
                                            do
                                            {
                                                i++;
                                                parameter += Text[i].ToString();
                                                if (Text[i + 1] == '|' || Text[i + 1] == ';')
                                                {
                                                    break;
                                                }
                                            } while (i + 1 < Text.Length - 1);
                                        }
                                        else
                                        {
                                            parameter = Style.FontFile;
                                        }
                                        Command Foptions = new Command();
                                        // A font code that reaches the end of the text has nothing
                                        // to apply to and is dropped.
                                        if (i + 1 == Text.Length - 1)
                                        {
                                            TempString = "";
                                            i++;
                                            continue;
                                        }
                                        if (parameter.Length == 0)
                                        {
                                            TempString = "";
                                            TempString += "\\" + testcmd.ToString();
                                            continue;
                                        }
                                        Foptions.FontName = parameter;
                                        Foptions.CommandName = "font";
                                        // Reads the options up to the ';' or the next backslash;
                                        // for b, i and c only the character after the letter is
                                        // checked for '1'.
                                        while (Text[i + 1] != ';' && Text[i + 1] != '\\')
                                        {
                                            i++;

                                            testcmd = Text[i];
                                            switch (testcmd)
                                            {
                                                case 'b':
                                                    {
                                                        i++;
                                                        Foptions.Fontbold = Text[i] == '1' ? true : false;
                                                        break;
                                                    }
                                                case 'i':
                                                    {
                                                        i++;
                                                        Foptions.Fontitalic = Text[i] == '1' ? true : false;
                                                        break;
                                                    }
                                                case 'c':
                                                    {
                                                        i++;
                                                        Foptions.Fontc = Text[i] == '1' ? true : false;
                                                        break;
                                                    }
                                                case 'p':
                                                    {
                                                        string temp = "";
                                                        i++;
                                                        while (Text[i] != '|' && Text[i] != ';' && Text[i] != '\\')
                                                        {
                                                            temp += Text[i].ToString();
                                                            i++;
                                                        }
                                                        Foptions.Fontp = double.Parse(temp,
                                                            MiviTro.Serialize.Activator.GetNumberFormat());
                                                        i--;
                                                        break;
                                                    }
                                            }
                                        }
                                        commands.AddItem(Foptions);
                                        vdArray<Command> newcommands = new vdArray<Command>();
                                        newcommands.AddRange(commands);
                                        i++;
                                        testcodes = Text.Substring(i);
                                        testcodes = testcodes.TrimStart(';');
                                        i += ParseMtext(newcommands, testcodes);
                                        TempString = "";
                                        continue;
                                    }
                                // \c sets a packed true color from decimal digits. Digits that do
                                // not parse give 1; no digits keep "\c" as literal text.
                                case 'c':
                                    {
                                        if (TempString.Length > 0)
                                        {
                                            MakeText(commands, TempString, null);
                                        }
                                        i++;
                                        while (char.IsDigit(Text[i]))
                                        {
                                            parameter += Text[i].ToString();
                                            i++;
                                        }
                                        Command coptions = new Command();
                                        coptions.CommandName = "truecolor";
                                        if (parameter.Length != 0)
                                        {
                                            try
                                            {
                                                coptions.Valuedouble = int.Parse(parameter);
                                            }
                                            catch
                                            {
                                                coptions.Valuedouble = 1;
                                            }
                                            commands.AddItem(coptions);
                                        }
                                        else
                                        {
                                            TempString = "";
                                            TempString += "\\" + testcmd.ToString();
                                            continue;
                                        }
                                        vdArray<Command> newcommands = new vdArray<Command>();
                                        newcommands.AddRange(commands);
                                        i++;
                                        testcodes = Text.Substring(i);
                                        testcodes = testcodes.TrimStart(';');
                                        i += ParseMtext(newcommands, testcodes);
                                        TempString = "";
                                        continue;
                                    }
                                // \C sets a color index from the digits, with an optional ';'. No
                                // digits drop the code.
                                case 'C':
                                    {
                                        if (TempString.Length > 0)
                                        {
                                            MakeText(commands, TempString, null);
                                        }
                                        i++;
                                        while (char.IsDigit(Text[i]))
                                        {
                                            parameter += Text[i].ToString();
                                            i++;
                                        }
                                        Command coptions = new Command();
                                        coptions.CommandName = "color";
                                        if (parameter.Length != 0)
                                        {
                                            coptions.Valueshort = short.Parse(parameter);
                                            commands.AddItem(coptions);
                                        }
                                        else
                                        {
                                            TempString = "";
                                            continue;
                                        }
                                        vdArray<Command> newcommands = new vdArray<Command>();
                                        newcommands.AddRange(commands);
                                        if (Text[i] == ';')
                                        {
                                            i++;
                                        }
                                        testcodes = Text.Substring(i);
                                        testcodes = testcodes.TrimStart(';');
                                        i += ParseMtext(newcommands, testcodes);
                                        TempString = "";
                                        continue;
                                    }
                                // \Q sets the oblique angle; digits, dots and a minus sign are
                                // read.
                                case 'Q':
                                    {
                                        if (TempString.Length > 0)
                                        {
                                            MakeText(commands, TempString, null);
                                        }
                                        i++;
                                        while (char.IsDigit(Text[i]) || Text[i] == '.' || Text[i] == '-')
                                        {
                                            parameter += Text[i].ToString();
                                            i++;
                                        }
                                        Command Qoptions = new Command();
                                        Qoptions.CommandName = "oblique";
                                        if (parameter.Length != 0)
                                        {
                                            Qoptions.Valuedouble = double.Parse(parameter,
                                                MiviTro.Serialize.Activator.GetNumberFormat());
                                        }
                                        commands.AddItem(Qoptions);
                                        vdArray<Command> newcommands = new vdArray<Command>();
                                        newcommands.AddRange(commands);
                                        i++;
                                        testcodes = Text.Substring(i);
                                        testcodes = testcodes.TrimStart(';');
                                        i += ParseMtext(newcommands, testcodes);
                                        TempString = "";
                                        continue;
                                    }
                                // \K, \L and \O start strike-through, underline and overline for
                                // the rest of the group.
                                case 'K':
                                case 'L':
                                case 'O':
                                    {
                                        if (TempString.Length > 0)
                                        {
                                            MakeText(commands, TempString, null);
                                        }
                                        Command Qoptions = new Command();
                                        if (testcmd == 'O')
                                        {
                                            Qoptions.CommandName = "overline";
                                        }
                                        else if (testcmd == 'L')
                                        {
                                            Qoptions.CommandName = "underline";
                                        }
                                        else
                                        {
                                            Qoptions.CommandName = "strikethrough";
                                        }
                                        commands.AddItem(Qoptions);
                                        vdArray<Command> newcommands = new vdArray<Command>();
                                        newcommands.AddRange(commands);
                                        i++;
                                        testcodes = Text.Substring(i);
                                        i += ParseMtext(newcommands, testcodes);
                                        TempString = "";
                                        continue;

                                    }
                                // \k, \l and \o end those lines by removing every matching command
                                // from this level's list; lists already copied to deeper calls are
                                // not affected.
                                case 'k':
                                case 'l':
                                case 'o':
                                    {
                                        if (TempString.Length > 0)
                                        {
                                            MakeText(commands, TempString, null);
                                        }
                                        string temp = "";
                                        if (testcmd == 'o')
                                        {
                                            temp = "overline";
                                        }
                                        else if (testcmd == 'l')
                                        {
                                            temp = "underline";
                                        }
                                        else
                                        {
                                            temp = "strikethrough";
                                        }
                                        for (int testi = commands.Count - 1; testi > -1; testi--)
                                        {
                                            if (commands[testi].CommandName == temp)
                                            {
                                                commands.RemoveAt(testi);
                                            }
                                        }
                                        TempString = "";
                                        continue;
                                    }
                                // \S builds a stacked pair from the text up to ';'. The first '/',
                                // '#' or '^' splits it, and the separator stays with the upper
                                // part. Example: "\S1/2;" gives upper "1/" and lower "2".
                                case 'S':
                                    {
                                        if (TempString.Length > 0)
                                        {
                                            MakeText(commands, TempString, null);
                                        }
                                        i++;
                                        while (i < Text.Length && Text[i] != ';')
                                        {
                                            parameter += Text[i].ToString();
                                            i++;
                                        }
                                        int numofsep = 0;
                                        string first = "";
                                        string second = "";
                                        if (parameter.Length > 0)
                                        {
                                            HasSFactor = true;
                                            for (int j = 0; j < parameter.Length; j++)
                                            {
                                                if (parameter[j] == '/' || parameter[j] == '#' || parameter[j] == '^')
                                                {
                                                    numofsep = j;
                                                    break;
                                                }
                                            }
                                            first = parameter.Substring(0, numofsep + 1).Trim();
                                            second = "";
                                            if (first != "")
                                            {
                                                second = parameter.Substring(numofsep + 1, parameter.Length - numofsep - 1).Trim();
                                            }
                                            else
                                            {
                                                second = parameter;
                                            }
                                            MakeText(commands, first, second);
                                        }
                                        TempString = "";
                                        continue;
                                    }

                                case 'M':
                                    {
                                        // \M followed by '+' appends a '?' and skips the next six
                                        // positions; otherwise "\M" stays as literal text.
                                        if (i + 1 < Text.Length)
                                        {
                                            if (Text[i + 1] == '+')
                                            {
                                                i = i + 6;
                                                TempString += "?";
                                                continue;
                                            }
                                        }
                                        TempString += "\\M";
                                        continue;
                                    }
                                case '~':
                                    {
                                        // \~ becomes a non-breaking space (U+00A0).
                                        TempString += char.ConvertFromUtf32(160);
                                        continue;
                                    }
                                case '\\':
                                case '^':
                                case '{':
                                case '}':
                                    {
                                        // Escaped backslash, caret and braces become the literal
                                        // character.
                                        TempString += testcmd.ToString();
                                        continue;
                                    }

                                default:
                                    {
                                        // Unknown codes stay in the text with their backslash.
                                        TempString += "\\" + testcmd.ToString();
                                        continue;
                                    }
                            }
                            break;
                        }
                    default:
                        {
                            TempString += ch.ToString();
                            break;
                        }
                }
            }
            // Flushes the last run and returns the full length, so a caller jumps past the text
            // handed to it.
            if (TempString.Length > 0)
            {
                MakeText(commands, TempString, null);
            }
            return Text.Length;

        }

        /// <summary>
        /// Returns the spaces needed to reach the next multiple of tabcount. Example: tabcount 4
        /// and textpos 5 give 3 spaces; textpos 8 gives 4.
        /// </summary>
        string GetLineCount(vdEntities line, int tabcount, int textpos)
        {
            string tabstring = "";
            int textcount = tabcount - (textpos % tabcount);
            for (int i = 0; i < textcount; i++)
            {
                tabstring += " ";
            }
            return tabstring;
        }

        /// <summary>
        /// Shifts lines horizontally by HorJustify combined with a paragraph orientation found in
        /// TextString, stretches mTextBox when there is no wrap width, then shifts everything
        /// vertically by VerJustify. It runs after FixTextBox, whose mtmpBoxWidth and mTextBox it
        /// reads and moves.
        /// </summary>
        void FixAlligment()
        {

            double maxwidth = 0;
            vdText valuetext = null;
            vdLine valueline = null;
            ParagraphOrientationEnum tmppo = ParagraphOrientationEnum.None;
            // The codes are searched anywhere in TextString and checked in the order left, right,
            // center, so a later match overrides an earlier one.
            if (TextString.IndexOf(@"\pxql") != -1)
            {
                tmppo = ParagraphOrientationEnum.Left;
            }
            if (TextString.IndexOf(@"\pxqr") != -1)
            {
                tmppo = ParagraphOrientationEnum.Right;
            }
            if (TextString.IndexOf(@"\pxqc") != -1)
            {
                tmppo = ParagraphOrientationEnum.Center;
            }
            switch (HorJustify)
            {
                case VdConstHorJust.VdTextHorLeft:
                case VdConstHorJust.VdTextHorAligned:
                case VdConstHorJust.VdTextHorFit:
                    {
                        double linewidth = 0;
                        double tmp = 0;
                        if (tmppo == ParagraphOrientationEnum.Center)
                        {
                            foreach (vdEntities line in mLines)
                            {
                                linewidth = Calclinewidth(line, line.Count);
                                maxwidth = Math.Max(maxwidth, linewidth);
                                tmp = (mtmpBoxWidth / 2) - (linewidth / 2);
                                foreach (vdFigure fig in line)
                                {
                                    valuetext = fig as vdText;
                                    if (valuetext != null)
                                    {
                                        valuetext.InsertionPoint.x += tmp;
                                    }
                                    else
                                    {
                                        valueline = fig as vdLine;
                                        if (valueline != null)
                                        {
                                            valueline.StartPoint.x += tmp;
                                            valueline.EndPoint.x += tmp;
                                        }
                                    }
                                }
                            }
                        }
                        else if (tmppo == ParagraphOrientationEnum.Right)
                        {
                            foreach (vdEntities line in mLines)
                            {
                                linewidth = Calclinewidth(line, line.Count);
                                maxwidth = Math.Max(maxwidth, linewidth);
                                tmp = (mtmpBoxWidth) - (linewidth);
                                foreach (vdFigure fig in line)
                                {
                                    valuetext = fig as vdText;
                                    if (valuetext != null)
                                    {
                                        valuetext.InsertionPoint.x += tmp;
                                    }
                                    else
                                    {
                                        valueline = fig as vdLine;
                                        if (valueline != null)
                                        {
                                            valueline.StartPoint.x += tmp;
                                            valueline.EndPoint.x += tmp;
                                        }
                                    }
                                }
                            }
                        }
                        // With no wrap width the box is stretched to the widest line, and that
                        // width becomes the justification width.
                        if (mBoxWidth == 0)
                        {
                            mTextBox.AddPoint(new gPoint(maxwidth, 0.0, 0.0));
                            mtmpBoxWidth = mTextBox.Width;
                        }
                        break;
                    }
                case VdConstHorJust.VdTextHorCenter:
                    {
                        double linewidth = 0;
                        double tmp = 0;
                        Matrix testmatrix = null;
                        // Center justification with left orientation moves every line left by half
                        // the box width, so the lines start at the box's left edge.
                        if (tmppo == ParagraphOrientationEnum.Left)
                        {

                            foreach (vdEntities line in mLines)
                            {
                                linewidth = Calclinewidth(line, line.Count);
                                maxwidth = Math.Max(maxwidth, linewidth);
                                tmp = -(mtmpBoxWidth / 2);
                                foreach (vdFigure fig in line)
                                {
                                    valuetext = fig as vdText;
                                    if (valuetext != null)
                                    {
                                        valuetext.InsertionPoint.x += tmp;
                                    }
                                    else
                                    {
                                        valueline = fig as vdLine;
                                        if (valueline != null)
                                        {
                                            valueline.StartPoint.x += tmp;
                                            valueline.EndPoint.x += tmp;
                                        }
                                    }
                                }
                            }
                        }
                        else if (tmppo == ParagraphOrientationEnum.Right)
                        {
                            foreach (vdEntities line in mLines)
                            {
                                linewidth = Calclinewidth(line, line.Count);
                                maxwidth = Math.Max(maxwidth, linewidth);
                                tmp = (mtmpBoxWidth / 2) - (linewidth);
                                foreach (vdFigure fig in line)
                                {
                                    valuetext = fig as vdText;
                                    if (valuetext != null)
                                    {
                                        valuetext.InsertionPoint.x += tmp;
                                    }
                                    else
                                    {
                                        valueline = fig as vdLine;
                                        if (valueline != null)
                                        {
                                            valueline.StartPoint.x += tmp;
                                            valueline.EndPoint.x += tmp;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (vdEntities line in mLines)
                            {
                                linewidth = Calclinewidth(line, line.Count);
                                maxwidth = Math.Max(maxwidth, linewidth);
                                tmp = -linewidth / 2;
                                foreach (vdFigure fig in line)
                                {
                                    valuetext = fig as vdText;
                                    if (valuetext != null)
                                    {
                                        valuetext.InsertionPoint.x += tmp;
                                    }
                                    else
                                    {
                                        valueline = fig as vdLine;
                                        if (valueline != null)
                                        {
                                            valueline.StartPoint.x += tmp;
                                            valueline.EndPoint.x += tmp;
                                        }
                                    }
                                }
                            }
                        }
                        // The box moves left by half the width used, so it stays centered on the
                        // insertion point like the lines.
                        double cyka = mBoxWidth;
                        if (mBoxWidth == 0)
                        {
                            mTextBox.AddPoint(new gPoint(maxwidth, 0.0, 0.0));
                            mtmpBoxWidth = mTextBox.Width;
                            cyka = mtmpBoxWidth;
                        }
                        testmatrix = new Matrix();
                        testmatrix.TranslateMatrix(-cyka / 2, 0, 0);
                        mTextBox.TransformBy(testmatrix);
                        break;
                    }
                case VdConstHorJust.VdTextHorRight:
                    {
                        double linewidth = 0;
                        double tmp = 0;
                        Matrix testmatrix = null;
                        foreach (vdEntities line in mLines)
                        {
                            linewidth = Calclinewidth(line, line.Count);
                            maxwidth = Math.Max(maxwidth, linewidth);
                        }
                        // Right justification with left orientation moves every line left by the
                        // whole box width.
                        if (tmppo == ParagraphOrientationEnum.Left)
                        {
                            if (mBoxWidth == 0)
                            {
                                mTextBox.AddPoint(new gPoint(maxwidth, 0.0, 0.0));
                                mtmpBoxWidth = mTextBox.Width;
                            }
                            foreach (vdEntities line in mLines)
                            {
                                tmp = -mtmpBoxWidth;
                                foreach (vdFigure fig in line)
                                {
                                    valuetext = fig as vdText;
                                    if (valuetext != null)
                                    {
                                        valuetext.InsertionPoint.x += tmp;
                                    }
                                    else
                                    {
                                        valueline = fig as vdLine;
                                        if (valueline != null)
                                        {
                                            valueline.StartPoint.x += tmp;
                                            valueline.EndPoint.x += tmp;
                                        }
                                    }
                                }
                            }
                        }
                        else if (tmppo == ParagraphOrientationEnum.Center)
                        {
                            linewidth = 0;
                            tmp = 0;
                            testmatrix = null;
                            foreach (vdEntities line in mLines)
                            {
                                linewidth = Calclinewidth(line, line.Count);
                                maxwidth = Math.Max(maxwidth, linewidth);
                                tmp = -(mtmpBoxWidth / 2) - (linewidth / 2);
                                foreach (vdFigure fig in line)
                                {
                                    valuetext = fig as vdText;
                                    if (valuetext != null)
                                    {
                                        valuetext.InsertionPoint.x += tmp;
                                    }
                                    else
                                    {
                                        valueline = fig as vdLine;
                                        if (valueline != null)
                                        {
                                            valueline.StartPoint.x += tmp;
                                            valueline.EndPoint.x += tmp;
                                        }
                                    }
                                }
                            }
                            if (mBoxWidth == 0)
                            {
                                mTextBox.AddPoint(new gPoint(maxwidth, 0.0, 0.0));
                                mtmpBoxWidth = mTextBox.Width;
                            }
                        }
                        else
                        {
                            foreach (vdEntities line in mLines)
                            {
                                linewidth = Calclinewidth(line, line.Count);
                                maxwidth = Math.Max(maxwidth, linewidth);
                                tmp = -linewidth;
                                foreach (vdFigure fig in line)
                                {
                                    valuetext = fig as vdText;
                                    if (valuetext != null)
                                    {
                                        valuetext.InsertionPoint.x += tmp;
                                    }
                                    else
                                    {
                                        valueline = fig as vdLine;
                                        if (valueline != null)
                                        {
                                            valueline.StartPoint.x += tmp;
                                            valueline.EndPoint.x += tmp;
                                        }
                                    }
                                }
                            }

                        }
                        double cyka = mBoxWidth;
                        if (mBoxWidth == 0)
                        {
                            mTextBox.AddPoint(new gPoint(maxwidth, 0.0, 0.0));
                            mtmpBoxWidth = mTextBox.Width;
                            cyka = mtmpBoxWidth;
                        }
                        // The box moves left by the full width, matching lines that end at x = 0.
                        testmatrix = new Matrix();
                        testmatrix.TranslateMatrix(-cyka, 0, 0);
                        mTextBox.TransformBy(testmatrix);
                        break;
                    }
            }
            switch (VerJustify)
            {
                // Top needs no shift, because FixSeires already put the first line's top at y = 0.
                case VdConstVerJust.VdTextVerTop:
                    {
                        break;
                    }
                case VdConstVerJust.VdTextVerCen:
                    {
                        if (mLines.Count < 1)
                        {
                            break;
                        }
                        // Searches upward from the last line for one that has figures and takes
                        // its first figure as a text. When every line is empty, the method returns
                        // without a vertical shift.
                        int i = 1;
                        vdText valuetext1 = null;
                        vdEntities templine;
                        while (valuetext1 == null)
                        {
                            templine = mLines[mLines.Count - i];
                            if (templine.Count == 0)
                            {
                                i++;
                                if (mLines.Count - i < 0)
                                {
                                    return;
                                }
                                continue;
                            }
                            valuetext1 = templine[0] as vdText;
                            i++;
                        }
                        // Moves everything up by half the last line's baseline depth. Example: a
                        // baseline at −12 gives a shift of +6.
                        double tmp = -valuetext1.InsertionPoint.y / 2;
                        foreach (vdEntities line in mLines)
                        {
                            foreach (vdFigure fig in line)
                            {
                                valuetext1 = fig as vdText;
                                if (valuetext1 != null)
                                {
                                    valuetext1.InsertionPoint.y += tmp;
                                }
                                else
                                {
                                    valueline = fig as vdLine;
                                    if (valueline != null)
                                    {
                                        valueline.StartPoint.y += tmp;
                                        valueline.EndPoint.y += tmp;
                                    }
                                }
                            }
                        }
                        Matrix testmatrix = new Matrix();
                        testmatrix.TranslateMatrix(0, tmp, 0);
                        mTextBox.TransformBy(testmatrix);
                        break;
                    }
                case VdConstVerJust.VdTextVerBottom:
                    {
                        if (mLines.Count < 1)
                        {
                            break;
                        }
                        int i = 1;
                        vdText valuetext1 = null;
                        vdEntities templine;
                        double maximumy = 0;
                        // Finds the last line that has figures. A text on it away from y = 0 sets
                        // the shift to the box height, so the box bottom moves up to the insertion
                        // point.
                        while (valuetext1 == null)
                        {
                            templine = mLines[mLines.Count - i];
                            if (templine.Count == 0)
                            {
                                i++;
                                if (mLines.Count - i < 0)
                                {
                                    return;
                                }
                                continue;
                            }
                            foreach (vdFigure fig in templine)
                            {
                                valuetext1 = fig as vdText;
                                if (valuetext1 != null)
                                {
                                    if (Math.Abs(valuetext1.InsertionPoint.y) > maximumy)
                                    {
                                        maximumy = -TextBox.Height;
                                    }
                                }
                            }
                            i++;
                        }
                        // Example: TextBox height 12 moves every child and the box up by 12.
                        double tmp = -maximumy;
                        foreach (vdEntities line in mLines)
                        {
                            foreach (vdFigure fig in line)
                            {
                                valuetext1 = fig as vdText;
                                if (valuetext1 != null)
                                {
                                    valuetext1.InsertionPoint.y += tmp;
                                }
                                else
                                {
                                    valueline = fig as vdLine;
                                    if (valueline != null)
                                    {
                                        valueline.StartPoint.y += tmp;
                                        valueline.EndPoint.y += tmp;
                                    }
                                }
                            }
                        }
                        Matrix testmatrix = new Matrix();
                        testmatrix.TranslateMatrix(0, tmp, 0);
                        mTextBox.TransformBy(testmatrix);
                        break;
                    }
            }
        }
        /// <summary>
        /// Returns true when some text ends in a character whose code is above 10000. FtiaxeGrammes
        /// passes this to FixWidths, which then breaks by character instead of at spaces. Only the
        /// last character of each text is checked.
        /// </summary>
        private bool CalculateisCharAWord()
        {
            char[] test;
            foreach (vdEntities line in mLines)
            {
                foreach (vdFigure fig in line)
                {
                    vdText aword = fig as vdText;
                    if (aword != null)
                    {
                        if (aword.TextString.Length > 0)
                        {
                            test = aword.Style.GrTextStyle.StringToCharArray(aword.TextString, false);
                            if (test[test.Length - 1] > 10000)
                            {
                                return true;
                            }
                        }
                    }
                }

            }
            return false;
        }
        /// <summary>
        /// Wraps every line with FixWidths and replaces mLines with the result, then times the pass
        /// for the slow-layout counter.
        /// </summary>
        void FtiaxeGrammes()
        {
            int tt0 = Environment.TickCount;
            bool isCharAWord = CalculateisCharAWord();
            int i = 0;
            vdArray<vdEntities> temp = new vdArray<vdEntities>();
            foreach (vdEntities line in mLines)
            {
                // newlines holds the wrapped pieces. With a single piece it contains the same line
                // object, which is kept as it is.
                vdArray<vdEntities> newlines = FixWidths(line, i, isCharAWord);
                if (newlines.Count > 1)
                {
                    temp.AddRange(newlines);
                }
                else
                {
                    temp.AddItem(line);
                }
                // The lines this one wrapped into took their own entries in the per-line arrays.
                i += newlines.Count;
            }
            mLines = temp;
            int tt1 = Environment.TickCount - tt0;
            // Example: a pass taking 300 ms raises the counter from 0 to 1; once it is 1, it is
            // not raised again.
            if (mbreakUpdateWhileMoving != 1)
            {
                mbreakUpdateWhileMoving += (byte)((tt1 > 250) ? 1 : 0);
            }
        }
        /// <summary>
        /// Returns the live line list, not a copy, so callers see the next layout in place.
        /// </summary>
        internal vdArray<vdEntities> GetLines()
        {
            return mLines;
        }
        internal gPoint GetLineStartPoint(int line)
        {
            CalculateEntities(false);
            double y = 0;
            int testcount = 0;
            gPoint temppoint = new gPoint();
            if (this.mLineSpaceStyle == LineSpaceFlag.TextHeightDepended)
            {
                for (int i = 0; i < line + 1; i++)
                {
                    // Lines beyond the measured ones, or past the end of the text, are spaced as
                    // if their height were Height.
                    if (i < LineHeights.Count)
                    {
                        y -= LineHeights[testcount];
                        temppoint.y = y;
                        // Gap = (5 × factor / 3) × line height − line height + (Height − line
                        // height) × factor / 3. Example: line height 5, Height 2.5 and factor 1
                        // give 3.333 − 0.833 = 2.5.
                        y -= (((mLineSpacingFactor * 5) / 3) * LineHeights[testcount]) - LineHeights[testcount] + ((Height - LineHeights[testcount]) * this.mLineSpacingFactor / 3);
                    }
                    else
                    {
                        y -= Height;
                        temppoint.y = y;
                        y -= (((mLineSpacingFactor * 5) / 3) * Height) - Height;
                    }
                    testcount++;
                }
            }
            else
            {
                // Exact spacing uses one gap for all lines: (5 × factor / 3 − 1) × Height.
                // Example: Height 2.5 and factor 1 give 1.667.
                double ly = ((mLineSpacingFactor * 5) / 3) * Height - Height;
                for (int i = 0; i < line + 1; i++)
                {
                    y -= Height;
                    temppoint.y = y;
                    y -= ly;
                    testcount++;
                }
            }
            return temppoint;
        }
        /// <summary>
        /// Stacks the lines downward by adding a running y to each child. Positions inside a line
        /// are kept, so a raised stacked part stays above its baseline. It reads LineHeights by
        /// line index and must run after FixHeights.
        /// </summary>
        void FixSeires()
        {
            int j = 0;
            double y = 0;
            vdText valuetext = null;
            vdLine valueline = null;
            if (this.mLineSpaceStyle == LineSpaceFlag.TextHeightDepended)
            {
                foreach (vdEntities line in mLines)
                {
                    // Each line's baseline is its height below the end of the previous line's gap,
                    // so the first line's top lands at y = 0.
                    y -= LineHeights[j];
                    foreach (vdFigure fig in line)
                    {
                        valuetext = fig as vdText;
                        if (valuetext != null)
                        {
                            valuetext.InsertionPoint.y += y;
                        }
                        else
                        {
                            valueline = fig as vdLine;
                            if (valueline != null)
                            {
                                valueline.StartPoint.y += y;
                                valueline.EndPoint.y += y;
                            }
                        }
                    }
                    y -= (((mLineSpacingFactor * 5) / 3) * LineHeights[j]) - LineHeights[j] + ((Height - LineHeights[j]) * this.mLineSpacingFactor / 3);
                    j++;
                }
            }
            else
            {
                double ly = ((mLineSpacingFactor * 5) / 3) * Height - Height;
                foreach (vdEntities entities in mLines)
                {
                    y -= Height;
                    foreach (vdFigure fig in entities)
                    {
                        valuetext = fig as vdText;
                        if (valuetext != null)
                        {
                            valuetext.InsertionPoint.y += y;
                        }
                        else
                        {
                            valueline = fig as vdLine;
                            if (valueline != null)
                            {
                                valueline.StartPoint.y += y;
                                valueline.EndPoint.y += y;
                            }
                        }
                    }
                    y -= ly;
                    j++;
                }
            }
        }

        /// <summary>
        /// Builds the text box: from the origin to (width, last baseline), extended by the glyph
        /// boxes of the last line that has figures so that descenders count. It also sets
        /// mtmpBoxWidth, which is the widest line when there is no wrap width.
        /// </summary>
        Box FixTextBox()
        {
            double x = 0;
            double y = 0;
            Box box = new Box();
            box.AddPoint(new gPoint(0.0, 0.0, 0.0));
            if (mBoxWidth == 0)
            {
                double maxwidth = 0;
                foreach (vdEntities line in mLines)
                {
                    double linewidth = Calclinewidth(line, line.Count);
                    maxwidth = Math.Max(maxwidth, linewidth);
                }
                mtmpBoxWidth = maxwidth;
            }
            else
            {
                mtmpBoxWidth = mBoxWidth;
            }
            x = mtmpBoxWidth;
            int i = 1;
            vdEntities line1 = null;
            // Finds the last line that has figures. When there is none, only the origin point is
            // in the box, which BoundingBox treats as empty.
            while (line1 == null)
            {
                if (i > mLines.Count)
                {
                    break;
                }
                line1 = mLines[mLines.Count - i];
                if (line1.Count > 0)
                {
                    break;
                }
                line1 = null;
                i++;
            }
            if (line1 == null)
            {
                return box;
            }
            foreach (vdFigure fig in line1)
            {
                vdText valuetext = fig as vdText;
                if (valuetext != null)
                {
                    y = valuetext.InsertionPoint.y;
                    box.AddPoint(new gPoint(x, y, 0.0));
                    // Each child's box is moved into the figure's frame through the child's own
                    // ECSMatrix before it is merged.
                    Box tempBox = new Box(valuetext.TextBox);
                    tempBox.TransformBy(valuetext.ECSMatrix);
                    box.AddBox(tempBox);
                }
            }
            return box;
        }
        /// <summary>
        /// Grip order: 0 is the insertion point; 1 is the rotation grip, only when the document
        /// enables ExtraTextGrips; then, when there is a wrap width and no view alignment, the
        /// corners top-left, top-right, bottom-right and bottom-left. The list is cached in
        /// mGipPoints.
        /// </summary>
        public override gPoints GetGripPoints()
        {
		    if (mGipPoints != null)
		    {
			    return mGipPoints;
		    }
            mGipPoints = new gPoints();
            // A handler that returns true supplies the grips itself, and the default ones are not
            // added.
            if (RaiseOnGetGripPoints(mGipPoints))
            {
                return mGipPoints;
            }

            mGipPoints.Add((gPoint)InsertionPoint.Clone());


            // View-aligned text returns only the insertion point.
            if (AlignToView || AlignToViewSize >0)
            {
                return mGipPoints;
            }
            if (TextBox != null && Document != null && (Document.ExtraGrips & vdDocument.ExtraGripsEnum.ExtraTextGrips) == vdDocument.ExtraGripsEnum.ExtraTextGrips)
            {
                gPoint newInsPoint = ECSMatrix.GetInvertion().Transform(InsertionPoint);

                // The rotation grip sits on the insertion point's row at four fifths of the box
                // width from the anchored side. Example: box left 0 and width 10 put it at x = 8
                // for left justification.
                if (HorJustify == VdConstHorJust.VdTextHorLeft)
                {
                    mGipPoints.Add(ECSMatrix.Transform(new gPoint(TextBox.Left + (TextBox.Width * 4.0 / 5.0), newInsPoint.y)));
                }
                else
                {
                    mGipPoints.Add(ECSMatrix.Transform(new gPoint(TextBox.Right - (TextBox.Width * 4.0 / 5.0), newInsPoint.y)));
                }
            }
            // Without a wrap width there are no corner grips, since the box follows the text.
            if (Globals.AreEqualLength(BoxWidth, 0.0))
            {
                return mGipPoints;
            }
            if (TextBox == null)
                return mGipPoints;
            mGipPoints.Add(ECSMatrix.Transform(new gPoint(TextBox.Left, TextBox.Top)));
            mGipPoints.Add(ECSMatrix.Transform(new gPoint(TextBox.Right, TextBox.Top)));
            mGipPoints.Add(ECSMatrix.Transform(new gPoint(TextBox.Right, TextBox.Bottom)));
            mGipPoints.Add(ECSMatrix.Transform(new gPoint(TextBox.Left, TextBox.Bottom)));

            return mGipPoints;
        }
        /// <summary>
        /// Expected grip count, used by MoveGripPointsAt to decide whether the cached grips are
        /// stale: 1, plus 1 with ExtraTextGrips, plus 4 corners when there is a wrap width and no
        /// view alignment.
        /// </summary>
        internal override int GetValidGripPointsItems()
        {
            int results = 1;
            if (TextBox != null && Document != null && (Document.ExtraGrips & vdDocument.ExtraGripsEnum.ExtraTextGrips) == vdDocument.ExtraGripsEnum.ExtraTextGrips)
            {
                results++;
            }

            if(AlignToView || AlignToViewSize >0)
            {
                return results;
            }
            if(MiviTro.Geometry.Globals.AreEqualLength(BoxWidth, 0.0))
            {
                return results;
            }
            return 4 + results;
        }
        /// <summary>
        /// Grip 0 is drawn as a filled box and grip 1, when ExtraTextGrips is set (notextgrip is
        /// true in that case), as a filled box in the rotation grip color. Both are skipped when
        /// their center is off screen; other grips use the base drawing.
        /// </summary>
        protected override void DrawGrip(int index, Box GripBox,  vdRender render)
        {
            bool notextgrip = Document != null && (Document.ExtraGrips & vdDocument.ExtraGripsEnum.ExtraTextGrips) == vdDocument.ExtraGripsEnum.ExtraTextGrips;
            if (index == 0)
            {
                System.Drawing.Point P = render.View2PixelMatrix.Transform2GDIPoint(GripBox.MidPoint);

                if (!render.Contains(P))
                    return;

                render.PushToViewMatrix();
                render.DrawSolidBoundBox(this, GripBox);
                render.PopMatrix();
                return;
            }
            if (index == 1 && notextgrip)
            {
                if (Document == null)
                {
                    return;
                }
                System.Drawing.Point P = render.View2PixelMatrix.Transform2GDIPoint(GripBox.MidPoint);

                if (!render.Contains(P))
                    return;

                render.PushToViewMatrix();
                 render.PushPenstyle(Document.GlobalRenderProperties.GripRotationColor, true);
                render.DrawSolidBoundBox(this, GripBox);
                render.PopPenstyle();
                render.PopMatrix();
                return;
            }

            base.DrawGrip(index, GripBox, render);
        }

		/// <summary>
		/// Returns true when every grip is selected or when the first selected index is 0. Only the
		/// first index is examined.
		/// </summary>
		internal bool isMoveGripTransformBy(Int32Array Indexes)
        {
            if (Indexes == null || Indexes.Count == 0)
            {
                return false;
            }
            if (Indexes.Count == GetGripPoints().Count)
            {
                return true;
            }

            foreach (int j in Indexes)
            {
                switch (j)
                {
                    case 0:
                        {
                            return true;
                        }
                    case 1:
                        {
                            return false;
                        }
                    case 2:
                        {
                            return false;
                        }
                    case 3:
                        {
                            return false;
                        }
                    case 4:
                        {
                            return false;
                        }
                    default:
                        return false;
                }
            }
            return false;
        }

		public override void MoveGripPointsAt(Int32Array Indexes, double dx, double dy, double dz)
		{
			// An empty selection or a zero move does nothing.
			if(Indexes == null || Indexes.Count == 0 || (dx == 0 && dy == 0 && dz == 0))
			{
				return;
			}
            if (RaiseOnMoveGripPointsAt(Indexes, dx, dy, dz))
            {
                return;
            }
			// Cached grips are dropped when their count no longer matches the expected one, so
			// GetGripPoints rebuilds them.
			if (mGipPoints != null && mGipPoints.Count != this.GetValidGripPointsItems())
			{
				mGipPoints = null;
			}
			gPoints pPoints = GetGripPoints();
			Matrix matr = new Matrix();
			matr.TranslateMatrix(dx, dy, dz);
			// Grip points and the move vector are mapped into the figure's frame, so the corner
			// logic below works on unrotated x.
			Matrix ecsMatr = ECSMatrix.GetInvertion();
			ecsMatr.Transform(pPoints);
			Vector ourvector = new Vector(dx, dy, dz);
			ecsMatr.TransformVector(ourvector, false);
			dx = ourvector.x;
			dy = ourvector.y;
			dz = ourvector.z;
			// Moving every grip moves the whole figure.
			if (Indexes.Count == pPoints.Count)
			{
				Transformby(matr);
				Update();
				return;
			}
            bool notextgrip = Document != null && (Document.ExtraGrips & vdDocument.ExtraGripsEnum.ExtraTextGrips) == vdDocument.ExtraGripsEnum.ExtraTextGrips;

			foreach (int j in Indexes)
			{
                int actualindex = j;
                // Without the rotation grip, later indexes shift up by one, so the case numbers
                // always mean 0 insertion, 1 rotation, 2 top-left, 3 top-right, 4 bottom-right and
                // 5 bottom-left.
                if (j > 0 && !notextgrip)
                {
                    actualindex++;
                }
                switch (actualindex)
				{
					case 0:
                        {
                            Transformby(matr);
                            #region Backward not needed
                            // With two grips selected and a corner justification, the method
                            // returns right after moving, without handling the other index or
                            // calling Update at the end.
                            if ((this.HorJustify == VdConstHorJust.VdTextHorLeft) && (this.VerJustify == VdConstVerJust.VdTextVerTop) && Indexes.Count == 2)
                            {
                                return;
                            }
                            if ((this.HorJustify == VdConstHorJust.VdTextHorLeft) && (this.VerJustify == VdConstVerJust.VdTextVerBottom) & Indexes.Count == 2)
                            {
                                return;
                            }
                            if ((this.HorJustify == VdConstHorJust.VdTextHorRight) && (this.VerJustify == VdConstVerJust.VdTextVerTop) && Indexes.Count == 2)
                            {
                                return;
                            }
                            if ((this.HorJustify == VdConstHorJust.VdTextHorRight) && (this.VerJustify == VdConstVerJust.VdTextVerBottom) && Indexes.Count == 2)
                            {
                                return;
                            }
							break;
							#endregion
						}
					case 1:
						{
                            if (j < pPoints.Count)
                            {
                                Vector youvector = new Vector(dx, dy, dz);
                                ecsMatr.TransformVector(youvector, false);
                                gPoint firstpoint = ecsMatr.Transform(InsertionPoint);
                                gPoint invectorpoint = new gPoint(pPoints[j]);
                                invectorpoint += youvector;
                                // The rotation grows by the angle from the insertion grip to the
                                // dragged rotation grip, turned by π when the grip lies left of
                                // the insertion point.
                                double nangle = Globals.GetAngle(pPoints[0], invectorpoint);
                                if (firstpoint.x > pPoints[j].x)
                                {
                                    nangle = Globals.FixAngle(nangle + 3.1415926535898);
                                }
                                this.Rotation += nangle;
                            }
						}
						break;
					// Corner drags change BoxWidth and never let it reach zero or below. A left
					// corner shrinks the width by dx, a right corner grows it by dx, and center
					// justification doubles the change. Where the insertion point sits on the
					// dragged side, it moves by dx as well. Example: left justification with the
					// top-right corner dragged by +2 turns width 10 into 12.
					case 2:
						{
							if (mBoxWidth - dx > 0)
							{
								if (this.HorJustify == VdConstHorJust.VdTextHorLeft)
								{
									if (this.VerJustify == VdConstVerJust.VdTextVerTop)
									{
										this.BoxWidth -= dx;
									}
									else if (this.VerJustify == VdConstVerJust.VdTextVerCen)
									{
										this.BoxWidth -= dx;
										this.InsertionPoint += new gPoint(dx, 0.0, 0.0);
									}
									else if (this.VerJustify == VdConstVerJust.VdTextVerBottom)
									{
										this.BoxWidth -= dx;
										this.InsertionPoint += new gPoint(dx, 0.0, 0.0);

									}
								}
								else if (this.HorJustify == VdConstHorJust.VdTextHorCenter)
								{
									this.BoxWidth -= ((2 * dx));
								}
								else if (this.HorJustify == VdConstHorJust.VdTextHorRight)
								{
									this.BoxWidth -= dx;
								}
							}
							break;
						}
					case 3:
						{
							if (mBoxWidth + dx > 0)
							{
								if (this.HorJustify == VdConstHorJust.VdTextHorLeft)
								{
									this.BoxWidth += dx;
								}
								else if (this.HorJustify == VdConstHorJust.VdTextHorCenter)
								{
									this.BoxWidth += ((2 * dx));
								}
								else if (this.HorJustify == VdConstHorJust.VdTextHorRight)
								{
									if (this.VerJustify == VdConstVerJust.VdTextVerTop)
									{
										this.BoxWidth += dx;
									}
									else if (this.VerJustify == VdConstVerJust.VdTextVerCen)
									{
										this.BoxWidth += dx;
										this.InsertionPoint += new gPoint(dx, 0.0, 0.0);
									}
									else if (this.VerJustify == VdConstVerJust.VdTextVerBottom)
									{
										this.BoxWidth += dx;
										this.InsertionPoint += new gPoint(dx, 0.0, 0.0);
									}
								}
							}
							break;
						}
					case 4:
						{
							if (mBoxWidth + dx > 0)
							{
								if (this.HorJustify == VdConstHorJust.VdTextHorLeft)
								{
									this.BoxWidth += dx;
								}
								else if (this.HorJustify == VdConstHorJust.VdTextHorCenter)
								{
									this.BoxWidth += ((2 * dx));
								}
								else if (this.HorJustify == VdConstHorJust.VdTextHorRight)
								{
									if (this.VerJustify == VdConstVerJust.VdTextVerTop)
									{
										this.BoxWidth += dx;
										this.InsertionPoint += new gPoint(dx, 0.0, 0.0);
									}
									else if (this.VerJustify == VdConstVerJust.VdTextVerCen)
									{
										this.BoxWidth += dx;
										this.InsertionPoint += new gPoint(dx, 0.0, 0.0);
									}
									else if (this.VerJustify == VdConstVerJust.VdTextVerBottom)
									{
										this.BoxWidth += dx;
									}
								}
							}
							break;
						}
					case 5:
						{
							if (mBoxWidth - dx > 0)
							{
								if (this.HorJustify == VdConstHorJust.VdTextHorLeft)
								{
									if (this.VerJustify == VdConstVerJust.VdTextVerTop)
									{
										this.BoxWidth -= dx;
										this.InsertionPoint += new gPoint(dx, 0.0, 0.0);
									}
									else if (this.VerJustify == VdConstVerJust.VdTextVerCen)
									{
										this.BoxWidth -= dx;
										this.InsertionPoint += new gPoint(dx, 0.0, 0.0);
									}
									else if (this.VerJustify == VdConstVerJust.VdTextVerBottom)
									{
										this.BoxWidth -= dx;
									}
								}
								else if (this.HorJustify == VdConstHorJust.VdTextHorCenter)
								{
									this.BoxWidth -= ((2 * dx));
								}
								else if (this.HorJustify == VdConstHorJust.VdTextHorRight)
								{
									this.BoxWidth -= dx;
								}
							}
							break;
						}
				}
			}
			Update();
		}
		/// <summary>
		/// Offers only the insertion point, for INS mode, and reports whether a point was added.
		/// </summary>
		public  override bool getOsnapPoints(Matrix object2viewcs, OsnapMode mode, gPoint pickPoi, gPoint LastPoi, int SegCount, OsnapPoints osnaps)
		{
			if (mode == OsnapMode.NONE)
			{
				return false;
			}
			int count = osnaps.Count;
			if (mode == OsnapMode.INS)
			{
                osnaps.AddItem(new OsnapPoint(InsertionPoint, mode, object2viewcs, this.ECSMatrix, OsnapPoint.PointCoordSystem.World, this, osnaps.RenderingObject as IvdRenderViewProperties));
			}
			if (osnaps.Count != count)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns stand-alone world-space copies: a solid-filled polyline for the mask, the border
		/// polyline, and a clone of every child moved by ECSMatrix. The copies are returned rather
		/// than added to the document. Undo and extended-property matching are suspended while they
		/// are built.
		/// </summary>
		public override vdEntities Explode()
		{
            vdEntities tempvdEntitites = new vdEntities();
            tempvdEntitites.SetUnRegisterDocument(Document);
			if (Document != null)
			{
				Document.PushMatchXproperties(vdDocument.MatchXpropertiesFlag.None);
                Document.UndoHistory.PushEnable(false);
			}
			
            // The layout is built without throttling, so the children exist even when drawing
            // skipped them.
            CalculateEntities(false);


            if (BackGroundMask && BackGroundMaskColor != null)
            {
                vdPolyline pline = new vdPolyline(Document);
                pline.MatchProperties(this, Document);
                pline.PenColor.CopyFrom(this.BackGroundMaskColor);
                Box box = new Box(TextBox);
                box.AddWidth(BackGroundMaskOffset);
                gPoints points = box.TogPoints();
                if (points != null && points.Count > 0)
                {
                    pline.VertexList.AddRange(points);
                    pline.HatchProperties = new vdObjects.vdHatchProperties(VdConstFill.VdFillModeSolid);
                    pline.HatchProperties.FillColor.CopyFrom(this.BackGroundMaskColor);
                    pline.Transformby(ECSMatrix);
                    tempvdEntitites.AddItem(pline);
                }
            }
            if (BackgroundMaskBorder)
            {
                tempvdEntitites.AddItem(GetBackgroundBorderPolyline());
            }

			foreach (vdEntities entities in mLines)
			{
				foreach (vdFigure fig in entities)
				{
                    
					vdFigure c = fig.Clone(Document) as vdFigure;
					// Children drawn ByBlock take the figure's pen color, since they no longer
					// have the figure as their parent.
					if (c.PenColor.ByBlock)
					{
						c.PenColor = PenColor;
					}
					c.Transformby(ECSMatrix);
					tempvdEntitites.AddItem(c);
				}
			}
			if (Document != null)
			{
                // Each mtext style created by \F codes is added to the regular text styles by
                // name, with its font files, so the exploded texts' style names can be found
                // there.
                foreach (vdTextstyle tstyle in Document.MtextStyles)
                {
                    vdTextstyle nstyle = Document.TextStyles.Add(tstyle.Name);
                    nstyle.FontFile = tstyle.FontFile;
                    nstyle.BigFontFile = tstyle.BigFontFile;
                }
                Document.PopMatchXproperties();
				Document.UndoHistory.PopEnable();
                // A leader whose text is exploded stops referring to it and is updated.
                if (isLeaderMtext)
                {
                    foreach (vdPrimary pr in Document.GetPrimaries(true))
                    {
                        if (pr is vdLeader)
                        {
                            vdLeader l = pr as vdLeader;
                            if (l.LeaderMText != null && l.LeaderMText == this)
                            {
                                l.LeaderMText = null;
                                l.Update();
                            }
                        }
                    }
                }
			}
            
			return tempvdEntitites;
		}
        /// <summary>
        /// Copies properties through the public setters, so events and history fire for each one.
        /// Height copies the stored mHeight, so a source that inherits the style height keeps doing
        /// so here.
        /// </summary>
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            if (this == _from)
            {
                return;
            }
            base.MatchProperties(_from, thisdocument);
            vdMText temp = _from as vdMText;
            if (temp == null)
            {
                return;
            }
            this.Thickness = temp.Thickness;
            this.ExtrusionVector = temp.ExtrusionVector;
            this.BoxWidth = temp.BoxWidth;
            this.InsertionPoint = temp.InsertionPoint;
            this.Height = temp.mHeight;
            this.Rotation = temp.Rotation;
            this.TextString = temp.TextString;
            this.VerJustify = temp.VerJustify;
            this.HorJustify = temp.HorJustify;
            this.LineSpaceStyle = temp.LineSpaceStyle;
            this.LineSpacingFactor = temp.LineSpacingFactor;
            this.AlignToView = temp.AlignToView;
            this.AlignToViewSize = temp.AlignToViewSize;
            this.Flag = temp.Flag;
            // Mask settings are copied only when the source has its own mask, so an inherited mask
            // stays inherited.
            if (temp.mBackGroundMask != null)
            {
                this.BackGroundMask = temp.BackGroundMask;
                this.BackGroundMaskOffset = temp.BackGroundMaskOffset;
                this.BackGroundMaskColor.CopyFrom(temp.BackGroundMaskColor);
                this.BackgroundMaskBorder = temp.BackgroundMaskBorder;
                this.BackGroundMaskBorderColor.CopyFrom(temp.BackGroundMaskBorderColor);
                this.BackGroundMaskBorderPenWidth = temp.BackGroundMaskBorderPenWidth;
            }
            // Across documents the style is copied into this document's text styles; within one
            // document the same style object is shared.
            if (Document != null && Document != temp.Document)
            {
                this.Style = Document.TextStyles.InsertCopyOf(temp.Style);
            }
            else if (temp.Style != null)
            {
                this.Style = temp.Style;
            }
            this.mBreakCharacters = temp.mBreakCharacters;
            Update();
            // Restored after Update, because setting TextString reset the counter.
            mbreakUpdateWhileMoving = temp.mbreakUpdateWhileMoving;
        }
		internal override bool SetDocument(vdDocument document, bool isDocumentUnregister)
		{
			if (!base.SetDocument(document,isDocumentUnregister))
			{
				return false;
			}
            // The line being built follows the new document, and a style from another document is
            // replaced by a copy inserted into this one.
            mLine.InternalSetOwner(this);
            mLine.SetUnRegisterDocument(this.Document);
            if (mStyle != null && mStyle.Document != Document)
            {
                mStyle = Document.TextStyles.InsertCopyOf(mStyle);
            }
			return true;
		}
        /// <summary>
        /// Resets the geometry and text fields directly, without events. mHeight 0 makes Height
        /// fall back to the style.
        /// </summary>
        public override void InitializeProperties()
        {
            this.InsertionPoint.CopyFrom(new gPoint());
            mHeight = 0.0;
            mRotation = 0.0;
            mTextString = "";
            mVerJustify = VdConstVerJust.VdTextVerTop;
            mHorJustify = VdConstHorJust.VdTextHorLeft;
            this.ExtrusionVector.CopyFrom(new Vector());
            mThickness = 0;
            mBoxWidth = 0;
            mAlignToView = false;
            mAlignToViewSize = 0;
            mFlag = VdConstTextstyleFlag.LEFTTORIGHT;
            base.InitializeProperties();
        }
        internal override bool InternalsetDocumentDefaults()
        {
            if (!base.InternalsetDocumentDefaults())
            {
                return false;
            }
            // Takes the document's active text style, or Standard when none is active. Style and
            // justifications are written to the fields directly, while Thickness and the line
            // spacing go through their setters.
            mStyle = this.Document.ActiveTextStyle;
            if (mStyle == null)
            {
                mStyle = this.Document.TextStyles.Standard;
            }
            Thickness = this.Document.ActiveThickness;
            mVerJustify = this.Document.ActiveTextVerJustify;
            mHorJustify = this.Document.ActiveTextHorJustify;
            this.LineSpaceStyle = Document.ActiveMTextLineSpacing;
            this.LineSpacingFactor = Document.ActiveMTextLineSpacingFactor;
            return true;
        }
        public override string ToString()
        {
            // Returns the localized name of the type from the globalized dictionary.
            return GlobalizedDictionary.Dictionary[this.GetType().Name];
        }
		/// <summary>
		/// After the base update, the lines are released and mTextBox is cleared, so the next
		/// TextBox, Draw or Explode lays the text out again.
		/// </summary>
		public override void Update()
		{
			base.Update();
			ClearLines();
			mTextBox = null;
		}
        /// <summary>
        /// Empties each line and clears its owner, empties mLines, and re-owns mLine, creating it
        /// when missing.
        /// </summary>
        void ClearLines()
        {
            foreach (vdEntities entities in mLines)
            {
                entities.RemoveAll();
                entities.InternalSetOwner(null);
            }
            mLines.RemoveAll();
            if (this.mLine != null)
            {
                mLine.InternalSetOwner(null);
            }
            else
            {
                mLine = new vdEntities();
            }
            mLine.InternalSetOwner(this);
            mLine.SetUnRegisterDocument(this.Document);
        }
        /// <summary>
        /// Built once and cached. The order is mirror scale from the Flag bits, rotation, ECS to
        /// WCS by ExtrusionVector, then translation to InsertionPoint, so the children's
        /// coordinates live in an unrotated frame at the origin.
        /// </summary>
        public override MiviTro.Geometry.Matrix ECSMatrix
        {
            get
            {
                if (this.mEcsMatrix != null)
                {
                    return mEcsMatrix;
                }
                mEcsMatrix = new Matrix();
                double xsc = (Flag & VdConstTextstyleFlag.BACKWARD) == VdConstTextstyleFlag.BACKWARD ? -1.0 : 1.0;
                double ysc = (Flag & VdConstTextstyleFlag.UPSIDEDOWN) == VdConstTextstyleFlag.UPSIDEDOWN ? -1.0 : 1.0;
                mEcsMatrix.ScaleMatrix(xsc, ysc, 1.0);
                mEcsMatrix.RotateZMatrix(Rotation);
                mEcsMatrix.ApplyECS2WCS(ExtrusionVector);
                mEcsMatrix.TranslateMatrix(InsertionPoint.x, InsertionPoint.y, InsertionPoint.z);
                return mEcsMatrix;
            }
        }
        /// <summary>
        /// Runs the full layout. The order matters: parsing fills the lines and per-line arrays,
        /// wrapping changes the line count, heights are measured on the wrapped lines, empty texts
        /// go, lines are stacked, the box is measured and lines are justified. checkBreak enables
        /// the slow-layout counter check.
        /// </summary>
        internal void CalculateEntities(bool checkBreak)
        {
            if (checkBreak && mbreakUpdateWhileMoving > 2)
            {
                return;
            }

            // A non-null mTextBox means the layout is current; Update is what clears it.
            if (mTextBox != null)
            {
                return;
            }
            if (this.mTextString == null)
            {
                return;
            }
            ClearLines();
            // Without a document the lines stay cleared and mTextBox stays null, so TextBox and
            // Draw find no layout.
            if (Document == null )
            {
                return;
            }

            
            // These pushes are popped on both exit paths below, including the early return for
            // text with no lines.
            Document.PushMatchXproperties(vdDocument.MatchXpropertiesFlag.None);
            Document.UndoHistory.PushEnable(false);
            mLine = new vdEntities();
            mLine.InternalSetOwner(this);
            mLine.SetUnRegisterDocument(this.Document);
            string Text = new string(this.mTextString.ToCharArray());
            // Windows line ends become single newlines, which ParseMtext treats as plain line
            // breaks.
            Text = Text.Replace("\r\n", "\n");
            // Brace counts that do not match make FixAggyles wrap the text in an outer group.
            if (!FindCountAggyles(Text))
            {
                Text = FixAggyles(Text);
            }
            // Each layout starts from empty per-line arrays and the default paragraph settings, so
            // nothing of an earlier text is read. Lineparagraphs and StartLines then start with one
            // entry for the first line. Addline later overwrites the last entry and appends one
            // more, so each array always holds one entry per line plus one for the line being built.
            Lineparagraphs.RemoveAll();
            StartLines.RemoveAll();
            tabs.RemoveAll();
            paragraph = 0;
            startline = 0;
            mParagraphType = 0;
            mIsLastParagraph = false;
            Lineparagraphs.AddItem(0);
            StartLines.AddItem(0);
            try
            {
                ParseMtext(new vdArray<Command>(), Text);
            }
            catch(Exception e)
            {
                // A parse error is reported through the document, and whatever was built before
                // the error is kept and laid out.
                this.Document.RaiseGenericError("vdMText.ParseMtext:" + TextString,e.Message);
            }
            // The last, unfinished line is kept only when it has figures.
            if (mLine.Count > 0)
            {
                mLines.AddItem(mLine);
            }
            if (mIsLastParagraph)
            {
                Lineparagraphs[Lineparagraphs.Count - 1] = paragraph;
            }
            // Finishes the per-line arrays for the last line, which Addline never closed.
            StartLines[StartLines.Count - 1] = startline;
            tabs.AddItem(tab);
            FtiaxeGrammes();
            FixHeights();
            ClearVoidTextsandFixXprops();
            // No lines at all: an empty box still marks the layout as current.
            if (mLines.Count == 0)
            {
                this.mTextBox = new Box();
                Document.PopMatchXproperties();
                Document.UndoHistory.PopEnable();
                return;
            }
            FixSeires();
            mTextBox = FixTextBox();
            FixAlligment();
            foreach (vdEntities line in mLines)
            {
                foreach (vdFigure fig in line)
                {
                    // Each child is updated after its coordinates were changed by the passes
                    // above.
                    fig.Update();

                }
            }

            Document.PopMatchXproperties();
            Document.UndoHistory.PopEnable();
            // Thickness is copied onto the children after undo recording is re-enabled.
            foreach (vdEntities line in this.mLines)
            {
                foreach (vdFigure fig in line)
                {
                    if (fig is vdText)
                    {
                        ((vdText)fig).Thickness = this.Thickness;
                    }
                    if (fig is vdCurve)
                    {
                        ((vdCurve)fig).Thickness = this.Thickness;
                    }
                }
            }
           
            
        }
        /// <summary>
        /// Applies a matrix by updating the stored properties rather than the children, then calls
        /// Update so the layout is rebuilt. The new rotation and scales are read from the figure's
        /// own matrix combined with mat.
        /// </summary>
        public override void Transformby(Matrix mat)
        {
            if (mat.IsUnitMatrix())
            {
                return;
            }
            var thisMatrix = this.ECSMatrix * mat;
            MatrixProperties props = thisMatrix.Properties;
            // Assigned through the setter, so events and history fire.
            InsertionPoint = mat.Transform(InsertionPoint);
            
            if (mBackGroundMask != null)
            {
                // A mask offset is scaled only when this figure owns a mask.
                BackGroundMaskOffset *= props.GetScaleXY() ;
            }
            double angle = props.Zangle ;
            if ((Flag & VdConstTextstyleFlag.BACKWARD) == VdConstTextstyleFlag.BACKWARD)
            {
                angle -= 3.1415926535898;
            }
            Rotation = Globals.FixAngle(angle);
            // Height is scaled by the absolute y scale unless it is close to 1, and BoxWidth by
            // the absolute x scale. Example: scaling x by 2 only turns BoxWidth 10 into 20 and
            // leaves Height unchanged.
            if (!Globals.AreEqual(props.Scales.y, 1.0, Globals.DefaultTextSizeEquality))
            {
                Height *= Math.Abs(props.Scales.y);
            }
            BoxWidth *= Math.Abs(props.Scales.x );
			Thickness *= props.Scales.z;
            Vector extrusion = this.ExtrusionVector.Clone() as Vector;
            mat.TransformVector(extrusion);
            ExtrusionVector = extrusion;
			base.Transformby(mat);
			bool MirrorText = true;
			if (Document != null)
			{
				MirrorText = Document.MirrorText;
			}
            Vector tempvdMatrix = mat.Properties.Scales;
			if(mat.Properties.isMirrorAngles())
			{
                // With MirrorText on, mirroring toggles BACKWARD for a negative x scale and
                // UPSIDEDOWN for a negative y scale.
                if (MirrorText)
                {
                    VdConstTextstyleFlag st = Flag;
                    if (tempvdMatrix.x < 0)
                    {
                        if ((st & VdConstTextstyleFlag.BACKWARD) == VdConstTextstyleFlag.BACKWARD)
                        {
                            st = st ^ VdConstTextstyleFlag.BACKWARD;
                        }
                        else
                        {
                            st = st | VdConstTextstyleFlag.BACKWARD;
                        }
                        Flag = st;
                    }
                    if (tempvdMatrix.y < 0)
                    {
                        if ((st & VdConstTextstyleFlag.UPSIDEDOWN) == VdConstTextstyleFlag.UPSIDEDOWN)
                        {
                            st = st ^ VdConstTextstyleFlag.UPSIDEDOWN;
                        }
                        else
                        {
                            st = st | VdConstTextstyleFlag.UPSIDEDOWN;
                        }
                        Flag = st;
                    }
                }
                else if (this.Flag == VdConstTextstyleFlag.LEFTTORIGHT)
                {
                    // With MirrorText off, the text is kept readable. When the angle lies between
                    // 90° and 270°, the rotation turns by π and left and right justification swap.
                    // Otherwise the insertion point moves along the text's up direction by an
                    // amount chosen by VerJustify.
                    if (props.Zangle > 1.5707963267948 && props.Zangle < 4.7123889803844)
                    {
                        Rotation -= 3.1415926535898;
                        if (this.HorJustify == VdConstHorJust.VdTextHorLeft)
                        {
                            this.HorJustify = VdConstHorJust.VdTextHorRight;
                        }
                        else if (this.HorJustify == VdConstHorJust.VdTextHorRight)
                        {
                            this.HorJustify = VdConstHorJust.VdTextHorLeft;
                        }
                    }
                    else
                    {
                        Matrix tempmt = new Matrix();
                        tempmt.ApplyECS2WCS(ExtrusionVector);
                        gPoint tmppoint = tempmt.GetInvertion().Transform(InsertionPoint);
                        // sizey is the box height times Height / Ascent; tempy is sizey minus
                        // Height. Top moves by +Height, Center by −tempy, BaseLine by −Height and
                        // Bottom by −(sizey + tempy).
                        double height = Height / Style.GrTextStyle.Ascent;
                        double sizey = TextBox.Height;
                        sizey *= height;
                        double tempy = sizey - Height;
                        double tempx = TextBox.Width;
                        if (this.VerJustify == VdConstVerJust.VdTextVerTop)
                        {
                            tmppoint = MiviTro.Geometry.gPoint.Polar(tmppoint, Rotation + 1.5707963267948, this.Height);
                        }
                        if (this.VerJustify == VdConstVerJust.VdTextVerCen)
                        {
                            tmppoint = MiviTro.Geometry.gPoint.Polar(tmppoint, Rotation + 1.5707963267948, -tempy);
                        }
                        if (this.VerJustify == VdConstVerJust.VdTextVerBaseLine)
                        {
                            tmppoint = MiviTro.Geometry.gPoint.Polar(tmppoint, Rotation + 1.5707963267948, -this.Height);
                        }
                        if (this.VerJustify == VdConstVerJust.VdTextVerBottom)
                        {
                            tmppoint = MiviTro.Geometry.gPoint.Polar(tmppoint, Rotation + 1.5707963267948, -sizey - tempy);
                        }
                        InsertionPoint = tempmt.Transform(tmppoint);
                    }
                }
                else if (this.Flag == VdConstTextstyleFlag.BACKWARD)
                {
                    // BACKWARD uses the opposite angle test, because that flag already turns the
                    // text around.
                    if (!(props.Zangle > 1.5707963267948) || !(props.Zangle < 4.7123889803844))
                    {
                        Rotation -= 3.1415926535898;
                        if (this.HorJustify == VdConstHorJust.VdTextHorLeft)
                        {
                            this.HorJustify = VdConstHorJust.VdTextHorRight;
                        }
                        else if (this.HorJustify == VdConstHorJust.VdTextHorRight)
                        {
                            this.HorJustify = VdConstHorJust.VdTextHorLeft;
                        }
                    }
                    else
                    {
                        Matrix tempmt = new Matrix();
                        tempmt.ApplyECS2WCS(ExtrusionVector);
                        gPoint tmppoint = tempmt.GetInvertion().Transform(InsertionPoint);
                        double height = Height / Style.GrTextStyle.Ascent;
                        double sizey = TextBox.Height;
                        sizey *= height;
                        double tempy = sizey - Height;
                        double tempx = TextBox.Width;
                        if (this.VerJustify == VdConstVerJust.VdTextVerTop)
                        {
                            tmppoint = MiviTro.Geometry.gPoint.Polar(tmppoint, Rotation + 1.5707963267948, this.Height);
                        }
                        if (this.VerJustify == VdConstVerJust.VdTextVerCen)
                        {
                            tmppoint = MiviTro.Geometry.gPoint.Polar(tmppoint, Rotation + 1.5707963267948, -tempy);
                        }
                        if (this.VerJustify == VdConstVerJust.VdTextVerBaseLine)
                        {
                            tmppoint = MiviTro.Geometry.gPoint.Polar(tmppoint, Rotation + 1.5707963267948, -this.Height);
                        }
                        if (this.VerJustify == VdConstVerJust.VdTextVerBottom)
                        {
                            tmppoint = MiviTro.Geometry.gPoint.Polar(tmppoint, Rotation + 1.5707963267948, -sizey - tempy);
                        }
                        InsertionPoint = tempmt.Transform(tmppoint);
                    }
                }
                else if (this.Flag == VdConstTextstyleFlag.UPSIDEDOWN)
                {
                    if (props.Zangle > 1.5707963267948 && props.Zangle < 4.7123889803844)
                    {
                        Rotation -= 3.1415926535898;
                        if (this.HorJustify == VdConstHorJust.VdTextHorLeft)
                        {
                            this.HorJustify = VdConstHorJust.VdTextHorRight;
                        }
                        else if (this.HorJustify == VdConstHorJust.VdTextHorRight)
                        {
                            this.HorJustify = VdConstHorJust.VdTextHorLeft;
                        }
                    }
                    else
                    {
                        Matrix tempmt = new Matrix();
                        tempmt.ApplyECS2WCS(ExtrusionVector);
                        gPoint tmppoint = tempmt.GetInvertion().Transform(InsertionPoint);
                        double height = Height / Style.GrTextStyle.Ascent;
                        double sizey = TextBox.Height;
                        sizey *= height;
                        double tempy = sizey - Height;
                        double tempx = TextBox.Width;
                        if (this.VerJustify == VdConstVerJust.VdTextVerTop)
                        {
                            // The upside-down forms move against the up direction, so Rotation −
                            // π/2 replaces Rotation + π/2.
                            tmppoint = MiviTro.Geometry.gPoint.Polar(tmppoint, Rotation - 1.5707963267948, this.Height);
                        }
                        if (this.VerJustify == VdConstVerJust.VdTextVerCen)
                        {
                            tmppoint = MiviTro.Geometry.gPoint.Polar(tmppoint, Rotation - 1.5707963267948, -tempy);
                        }
                        if (this.VerJustify == VdConstVerJust.VdTextVerBaseLine)
                        {
                            tmppoint = MiviTro.Geometry.gPoint.Polar(tmppoint, Rotation - 1.5707963267948, -this.Height);
                        }
                        if (this.VerJustify == VdConstVerJust.VdTextVerBottom)
                        {
                            tmppoint = MiviTro.Geometry.gPoint.Polar(tmppoint, Rotation - 1.5707963267948, -sizey - tempy);
                        }
                        InsertionPoint = tempmt.Transform(tmppoint);
                    }
                }
                else if (this.Flag == VdConstTextstyleFlag.BACKWARD_UPSIDEDOWN)
                {
                    if (!(props.Zangle > 1.5707963267948) || !(props.Zangle < 4.7123889803844))
                    {
                        Rotation -= 3.1415926535898;
                        if (this.HorJustify == VdConstHorJust.VdTextHorLeft)
                        {
                            this.HorJustify = VdConstHorJust.VdTextHorRight;
                        }
                        else if (this.HorJustify == VdConstHorJust.VdTextHorRight)
                        {
                            this.HorJustify = VdConstHorJust.VdTextHorLeft;
                        }
                    }
                    else
                    {
                        Matrix tempmt = new Matrix();
                        tempmt.ApplyECS2WCS(ExtrusionVector);
                        gPoint tmppoint = tempmt.GetInvertion().Transform(InsertionPoint);
                        double height = Height / Style.GrTextStyle.Ascent;
                        double sizey = TextBox.Height;
                        sizey *= height;
                        double tempy = sizey - Height;
                        double tempx = TextBox.Width;
                        if (this.VerJustify == VdConstVerJust.VdTextVerTop)
                        {
                            tmppoint = MiviTro.Geometry.gPoint.Polar(tmppoint, Rotation - 1.5707963267948, this.Height);
                        }
                        if (this.VerJustify == VdConstVerJust.VdTextVerCen)
                        {
                            tmppoint = MiviTro.Geometry.gPoint.Polar(tmppoint, Rotation - 1.5707963267948, -tempy);
                        }
                        if (this.VerJustify == VdConstVerJust.VdTextVerBaseLine)
                        {
                            tmppoint = MiviTro.Geometry.gPoint.Polar(tmppoint, Rotation - 1.5707963267948, -this.Height);
                        }
                        if (this.VerJustify == VdConstVerJust.VdTextVerBottom)
                        {
                            tmppoint = MiviTro.Geometry.gPoint.Polar(tmppoint, Rotation - 1.5707963267948, -sizey - tempy);
                        }
                        InsertionPoint = tempmt.Transform(tmppoint);
                    }
                }
			}
			Update();
		}
        /// <summary>
        /// Pushes the view-alignment matrix, asking for view alignment and for no text stretch when
        /// the render has text stretching off, with the insertion point, extrusion, size, box
        /// height and rotation.
        /// </summary>
        internal override bool PushAlignMatrix(vdRender render)
        {
            vdRender.MatrixPushFlag mFlag = vdRender.MatrixPushFlag.None;
            if (AlignToView)
            {
                mFlag = mFlag | vdRender.MatrixPushFlag.AlignToView;
            }
            if (!render.GlobalProperties.StrechText)
            {
                mFlag = mFlag | vdRender.MatrixPushFlag.SupportNoStrechText;
            }
            return render.PushAlignToView(mFlag,
                                          InsertionPoint, ExtrusionVector, AlignToViewSize, TextBox.Height, Rotation);
        }
        /// <summary>
        /// Draws the background fill, then the border, then each child, all under ECSMatrix. The
        /// lock is shared with BoundingBox. Empty text succeeds without drawing, and a layout that
        /// could not be built returns Break.
        /// </summary>
        public override vdRender.DrawStatus Draw(vdRender render)
        {
		    lock(this)
		    {
			    vdRender.DrawStatus result = vdRender.DrawStatus.Successed;
			    if (TextString.Length == 0 )
			    {
				    return vdRender.DrawStatus.Successed;
			    }
			    vdRender.DrawStatus draw = vdRender.DrawStatus.Successed;
			    CalculateEntities(true);
			    if (TextBox == null)
			    {
				    return vdRender.DrawStatus.Break;
			    }
			    bool pushalignMatrix = false;
			    bool isRenderingList = false;

			    // The align matrix is pushed here when drawing directly, or after base.Draw when a
			    // display list is being created; the matching pop follows the same split.
			    if (!render.IsCreatingList)
			    {
				    isRenderingList = true;
				    pushalignMatrix = PushAlignMatrix(render);
			    }
                bool usebk = BackGroundMask && BackGroundMaskColor != null;
			    if (ListStart(render)==false)
			    {
				    draw = base.Draw(render);
				    if (draw == vdRender.DrawStatus.Successed)
				    {
					    if (!isRenderingList)
					    {
						    pushalignMatrix = PushAlignMatrix(render);
					    }

					    render.PushMatrix(ECSMatrix);
                        if (BackGroundMask && BackGroundMaskColor != null)
                        {
                            vdGdiPenStyle pen = new vdGdiPenStyle(render);
                            BackGroundMaskColor.CopyToPenStyle(pen);
                            Box del = new Box(TextBox);
                            del.AddWidth(BackGroundMaskOffset);
                            render.PushPenstyle(pen);
                            FLAG_ELEMENT_EX fEx = render.ElementFlagEx;
                            if ((render.GlobalProperties.OpenglUseFontOutLines &
                                          vdRenderGlobalProperties.OpenGLUseFontOutLinesFlag.DisableLighting) != 0)
                            {
                                render.ElementFlagEx |= FLAG_ELEMENT_EX.IGNORE_LIGHTING;
                            }
                            render.DrawSolidBoundBox(this, del);
                            render.ElementFlagEx = fEx;
                            render.PopPenstyle();
                        }
                        if (BackgroundMaskBorder && BackGroundMaskBorderColor != null)
                        {
                            vdGdiPenStyle pen = new vdGdiPenStyle(render);
                            BackGroundMaskBorderColor.CopyToPenStyle(pen);
                            Box del = new Box(TextBox);
                            // The border box is flattened to the box's lowest z before the offset
                            // is added.
                            del = new Box(del.Min, new gPoint(del.Max.x, del.Max.y, del.ZMin));
                            del.AddWidth(BackGroundMaskOffset);
                            pen.SetLwWidth((int)this.BackGroundMaskBorderPenWidth, null);
                            render.PushPenstyle(pen);
                            FLAG_ELEMENT_EX fEx = render.ElementFlagEx;
                            if ((render.GlobalProperties.OpenglUseFontOutLines &
                                 vdRenderGlobalProperties.OpenGLUseFontOutLinesFlag.DisableLighting) != 0)
                            {
                                render.ElementFlagEx |= FLAG_ELEMENT_EX.IGNORE_LIGHTING;
                            }
                            render.DrawBoundBox(this, del);
                            render.ElementFlagEx = fEx;
                            render.PopPenstyle();
                        }

                        bool nodraw = (render is MiviTro.Render.RenderSelect && ((MiviTro.Render.RenderSelect)render).IsWindowSelectingMode);
                        // With a mask, the children are pushed back by Height / 2000 in z and
                        // their thickness is raised by Height / 1000 while they are drawn, then
                        // restored. Example: Height 2.5 gives a shift of −0.00125 and an extra
                        // thickness of 0.0025.
                        double scaledelta = Height / 1000.0;
                        if (usebk)
                        {
                            Matrix trmatrix = new Matrix();
                            trmatrix.TranslateMatrix(0, 0, -scaledelta * 0.5);
                            render.PushMatrix(trmatrix);
                        }
                        foreach (vdEntities templine in mLines)
                        {

                            foreach (vdFigure entities in templine)
                            {
                                // Drawing stops with Break as soon as a child breaks or messages
                                // are waiting in the render's queue.
                                if ((result == vdRender.DrawStatus.Break) || !render.IsMessageQueEmpty())
                                {
                                    result = vdRender.DrawStatus.Break;
                                    break;
                                }
                                // Children outside the clip are skipped, except during window
                                // selection, where each child is drawn.
                                if (nodraw || render.IsBoundaryClip(entities.BoundingBox))
                                {
                                    if (usebk)
                                    {
                                        if (entities is vdCurve)
                                        {
                                            ((vdCurve)entities).mThickness += scaledelta;
                                        }
                                        if (entities is vdText)
                                        {
                                            ((vdText)entities).mThickness += scaledelta;
                                        }
                                    }
                                    result = entities.Draw(render);
                                    if (usebk)
                                    {
                                        if (entities is vdCurve)
                                        {
                                            ((vdCurve)entities).mThickness -= scaledelta;
                                        }
                                        if (entities is vdText)
                                        {
                                            ((vdText)entities).mThickness -= scaledelta;
                                        }
                                    }
                                }
                            }
                            if (result == vdRender.DrawStatus.Break)
                            {
                                break;
                            }
                        }
                        if (usebk)
                        {
                            render.PopMatrix();
                        }
                        render.PopMatrix();
                        if (!isRenderingList && pushalignMatrix)
                            render.PopAlignToView();
                        
                    }

                    AfterDraw(render);
				    if (ListEnd(render))
				    {
					    draw = result = render.StatusDraw;
				    }

				    if (result == vdRender.DrawStatus.Break)
				    {
					    draw = result;
				    }
			    }
			    // Pops the align matrix pushed before ListStart.
			    if ( isRenderingList && pushalignMatrix)
				    render.PopAlignToView();

			    return draw;
		    }
        }
		/// <summary>
		/// Returns one string per displayed line after wrapping, joining the strings of that line's
		/// texts. The layout is built first when there are no lines.
		/// </summary>
		public vdArray<string> GetActualStringArray()
		{
            if (mLines == null || mLines.Count == 0)
            {
                CalculateEntities(false);
            }
			vdArray<string> list = new vdArray<string>();
            vdText text = null;
			foreach(vdEntities entities in mLines)
			{
                string comstr = "";
				foreach(vdFigure fig in entities)
				{
                    text = fig as vdText;
                    if (text == null)
                        continue;
					comstr += text.TextString;
				}
				list.AddItem(comstr);
			}
			return list;
		}
        /// <summary>
        /// TextHeightDepended spaces lines by their measured heights, while Exact spaces them by
        /// Height alone.
        /// </summary>
        [TypeConverter(typeof(MiviTro.Serialize.EnumTypeConverter))]
        [Editor(typeof(MiviTro.Serialize.FlagEnumUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [ComVisible(true)]
        public enum LineSpaceFlag
        {
            TextHeightDepended = 0,
            Exact = 1,
        }
		/// <summary>
		/// Writes the core fields unconditionally and the optional ones only when they differ from
		/// their defaults. Mask settings are written only when this figure owns a mask, so an
		/// inherited mask is not saved; the mask color is saved under "BackGroundMask" and its
		/// on/off flag under "UseBackGroundMask".
		/// </summary>
		public override void Serialize(Serializer serializer)
		{
			base.Serialize(serializer);
			serializer.Serialize(mTextString, "TextString");
			serializer.Serialize(mStyle, "Style");
			serializer.Serialize(mBoxWidth, "BoxWidth");
			serializer.Serialize(mLineSpaceStyle, "LineSpaceStyle");
			serializer.Serialize(mHeight, "Height");
			serializer.Serialize(mRotation, "Rotation");
			serializer.Serialize(mInsertionPoint, "InsertionPoint");
			serializer.Serialize(mVerJustify, "VerJustify");
			serializer.Serialize(mHorJustify, "HorJustify");
			serializer.Serialize(mLineSpaceStyle, "LineSpaceStyle");
            serializer.Serialize(mLineSpacingFactor, "LineSpacingFactor");
			if (mAlignToView)
			{
				serializer.Serialize(mAlignToView, "AlignToView");
			}
            if (mAlignToViewSize != 0)
            {
                serializer.Serialize(mAlignToViewSize, "AlignToViewSize");
            }
            if(Thickness != 0)
            {
                serializer.Serialize(mThickness, "Thickness");
            }
            if (!ExtrusionVector.Is001())
            {
                serializer.Serialize(mExtrusionVector, "ExtrusionVector");
            }
            if (mBackGroundMask != null)
            {
                serializer.Serialize(BackGroundMask, "UseBackGroundMask");
                serializer.Serialize(BackGroundMaskColor, "BackGroundMask");
                serializer.Serialize(BackGroundMaskOffset, "BackGroundMaskOffset");
            }
            if (mBackGroundMask != null)
            {
                serializer.Serialize(BackgroundMaskBorder, "BackgroundMaskBorder");
                serializer.Serialize(BackGroundMaskBorderColor, "BackGroundMaskBorderColor");
                serializer.Serialize(BackGroundMaskBorderPenWidth, "BackGroundMaskBorderPenWidth");
            }
		}
		/// <summary>
		/// Fields are assigned directly, without events, except the mask fields, which go through
		/// their setters so that this figure's own mask is created. Unknown names return false.
		/// </summary>
		public override bool DeSerialize(DeSerializer deserializer, string fieldname, object value)
		{
			if (base.DeSerialize(deserializer, fieldname, value))
			{
				return true;
			}
			if (fieldname == "Thickness")
			{
				mThickness = ((double)value);
			}
			else if (fieldname == "ExtrusionVector")
			{
				mExtrusionVector = ((Vector)value);
			}
			else if (fieldname == "BoxWidth")
			{
				mBoxWidth = ((double)value);
			}
			else if (fieldname == "InsertionPoint")
			{
				mInsertionPoint = ((gPoint)value);
			}
			else if (fieldname == "Height")
			{
				mHeight = ((double)value);
			}
			else if (fieldname == "Rotation")
			{
				mRotation = ((double)value);
			}
			else if (fieldname == "TextString")
			{
				mTextString = ((string)value);
			}
			else if (fieldname == "Style")
			{
				mStyle = ((vdTextstyle)value);
			}
			else if (fieldname == "VerJustify")
			{
				mVerJustify = ((VdConstVerJust)value);
			}
			else if (fieldname == "HorJustify")
			{
				mHorJustify = ((VdConstHorJust)value);
			}
			else if (fieldname == "LineSpaceStyle")
			{
				mLineSpaceStyle = ((LineSpaceFlag)value);
			}
            else if (fieldname == "LineSpacingFactor")
            {
                mLineSpacingFactor = ((double)value);
            }
			else if (fieldname == "AlignToView")
			{
				mAlignToView = ((bool)value);
			}
			else if (fieldname == "AlignToViewSize")
			{
				mAlignToViewSize = ((int)value);
			}
			else if (fieldname == "UseBackGroundMask")
			{
                this.BackGroundMask = ((bool)value);
			}
			else if (fieldname == "BackGroundMask")
			{
                this.BackGroundMaskColor = ((vdColor)value);
			}
            else if (fieldname == "BackGroundMaskOffset")
            {
                this.BackGroundMaskOffset = ((double)value);
            }
            else if (fieldname == "BackgroundMaskBorder")
            {
                this.BackgroundMaskBorder = ((bool)value);
            }
            else if (fieldname == "BackGroundMaskBorderColor")
            {
                this.BackGroundMaskBorderColor = ((vdColor)value);
            }
            else if (fieldname == "BackGroundMaskBorderPenWidth")
            {
                this.BackGroundMaskBorderPenWidth = ((VdConstLineWeight)value);
            }
            else
				return false;

			return true;
		}
        #region RtfSupport
        /// <summary>
        /// Gets contents as rtf text
        /// Height of text is set to half the height of the mtext
        /// </summary>
        /// <returns>return the rtf text</returns>
        public string contentsRTF()
        {
            try
            {
                // The font is "Txt" unless the style uses a standard TrueType font, in which case
                // its file name is used.
                string fontname = "Txt";
                if (Style.GrTextStyle.IsStandardTTF)
                    fontname = Style.FontFile;
                string text = TextString;
                double textheight = 0.5 * Height;

                // Wraps the text in a group with a relative height of half the figure's height and
                // the font code before converting it. Example: Height 2.5 and font "Txt" give
                // "{\H1.250x;\fTxt;…}". Any exception yields an empty string.
                text = string.Format("{{\\H{0}x;\\f{1};{2}}}", textheight.ToString("0.000", MiviTro.Serialize.Activator.GetNumberFormat()), fontname, text);
                return MiviTro.Professional.Utilities.Reflections.MtextContentsToRtf(text);
            }
            catch
            {

            }
            return string.Empty;
        }
        public void setContentsRTF(string text)
        {
            try
            {
                // The converted text goes through the TextString setter, so events and history
                // fire.
                TextString = MiviTro.Professional.Utilities.Reflections.RtfToMtextContents(text);
                // When the converted text has no leading height code to take over, Height becomes
                // 1. Exceptions are swallowed, so a failed conversion leaves the figure as it was.
                if (!RemoveFirstHeight())
                    Height = 1;
            }
            catch { }
        }
        /// <summary>
        /// Takes the first \H code out of a text that starts with '{' and turns its value into
        /// Height. The code must not be at index 0. Example: "{\H1.250x;abc}" becomes "{abc}" with
        /// Height 1.25.
        /// </summary>
        internal bool RemoveFirstHeight()
        {
            string Text = TextString;
            if (Text == null) return false;
            char ch;
            int testposition = Text.IndexOf(@"\H");
            if (testposition < 1) return false;
            string Allstr = new string(Text.ToCharArray());
            if (Allstr.Length < 1)
            {
                return false;
            }
            if (Allstr[0] != '{')
            {
                return false;
            }
            int i = testposition;
            int j = 0;
            string heightvalue = "";
            bool hasnumber = false;
            int stpos = testposition;
            // j counts every character from the backslash up to the ';', and the increment after
            // the loop adds the ';' itself, so the removed span covers the whole code.
            while (testposition < Allstr.Length - 1 && Allstr[testposition] != ';')
            {
                ch = Allstr[testposition];
                if (ch == 'X')
                {
                    ch = 'x';
                }
                if (ch == 'x' || ch == '.' || char.IsDigit(ch))
                {
                    heightvalue += ch.ToString();
                    testposition++;
                    j++;
                    hasnumber = true;
                }
                else
                {
                    j++;
                    testposition++;
                }
            }
            j++;
            if (heightvalue != "" && hasnumber)
            {
                if (j < 1)
                {
                    return false;
                }
                if (j + i > Allstr.Length)
                {
                    return false;
                }
                heightvalue = heightvalue.TrimEnd('x');
                double newheight = double.Parse(heightvalue, MiviTro.Serialize.Activator.GetNumberFormat());
                // The text field is written directly, without events, while Height goes through
                // its setter.
                mTextString = Allstr.Remove(stpos, j);
                Height = newheight;
                return true;
            }
            return false;
        }
        #endregion
    }
}
