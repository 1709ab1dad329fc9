/*
 * Stores the fill settings of a figure that can be hatched and turns them into rendered fills,
 * exported entities and polygon geometry. The settings are fill mode, colors, gradient, built-in
 * or custom pattern, block or image, scale, angle, origin and block spacing. Each public setter
 * follows one sequence: skip when unchanged, ask RaiseOnBeforeModify for permission, record
 * history, store, then RaiseOnAfterModify. GrHatch builds a grHatch from the owner's boundary and
 * caches it; FillRegion, Explode and the geometry queries all read that cache, and Update or
 * InternalUpdate empties it so the next call rebuilds it. The hatch block is assigned through
 * ModifyBlock, which keeps the block's reference registration in step with whether this object has
 * an owner.
 */
namespace MiviTro.Professional.vdObjects
{
    using System;
    using System.Runtime.InteropServices;
    using MiviTro.Geometry;
    using GpcWrapper = MiviTro.Geometry.GpcWrapper;
    using System.ComponentModel;
    using MiviTro.Generics;
    using MiviTro.Professional.Constants;
    using MiviTro.Professional.PropertyList;
    using MiviTro.Professional.vdCollections;
    using MiviTro.Professional.vdFigures;
    using MiviTro.Professional.vdPrimaries;
    using MiviTro.Professional.UndoRedo;
    using MiviTro.Render;
    using MiviTro.Serialize;


    /// <summary>
    /// A class represented the properties of a hatch.Used as a complex Figure property on figures that support hatching.
    /// </summary>
    [ComVisibleAttribute(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [GuidAttribute("C5B90957-3519-45EA-966B-7609D84D7394")]
    [ComDefaultInterfaceAttribute(typeof(IvdHatchProperties))]
    [GlobalizedCategory("Hatching")]
    [EditorAttribute(typeof(vdHatchPropertiesEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public sealed class vdHatchProperties : vdBaseObject, IvdHatchProperties, ICloneable, IUpdate, IInvalidate
    {
        /// <summary>
        /// Spacing between block copies along the grid's X and Y axes. A value of 0.0 means the
        /// scaled block's bounding-box width or height is used as the spacing in Explode and
        /// FillRegion.
        /// </summary>
        double mBlockOffsetXdir = 0.0;
        double mBlockOffsetYdir = 0.0;
        /// <summary>
        /// Hatch origin in world coordinates. GrHatch, Explode and HatchImageMatrix map it into the
        /// owner's coordinate system with the inverse ECS matrix. It may become null through the
        /// setter, and then no origin translation is applied.
        /// </summary>
        gPoint mOrigin = new gPoint();
        /// <summary>
        /// Picks the grPattern that GrHatch builds, and whether FillRegion draws blocks, an image
        /// or a background fill. The parameterless constructor leaves it at the enum's default
        /// value.
        /// </summary>
        VdConstFill mFillMode;
        /// <summary>
        /// Both fill colors start as ByBlock, and Serialize writes them only when they differ from
        /// ByBlock. FillRegion applies them to the pen only when they are neither ByBlock nor
        /// ByLayer.
        /// </summary>
        vdColor mFillColor = new vdColor(vdColor.ColorType.ByBlock);
        vdColor mFillBkColor = new vdColor(vdColor.ColorType.ByBlock);
        /// <summary>
        /// Serialize writes this only when it is false, so a missing entry on reading keeps this
        /// default of true.
        /// </summary>
        bool mDrawBoundary = true;
        /// <summary>
        /// Assigned only through ModifyBlock, apart from Dispose on an unowned instance, so the
        /// block's reference list matches this object's ownership.
        /// </summary>
        vdBlock mhatchBlock;
        /// <summary>
        /// Zero is never used as a scale: both the getter and the setter turn 0 into 1.
        /// </summary>
        double mhatchScale = 1; //used only when haching is a block or pattern
        double mhatchAngle;//used only when haching is a block or pattern
        vdImageDef mhatchImage;
        /// <summary>
        /// Holds this object's own copy of the pattern, already rotated by HatchAngle and scaled by
        /// HatchScale. The angle and scale setters therefore apply only the change from the
        /// previous value, not the full value.
        /// </summary>
        vdHatchPattern mHatchPattern = new vdHatchPattern();
        /// <summary>
        /// Cache of the boundary loops and pattern built by GrHatch. A non-empty Childs list marks
        /// it as valid, and InternalUpdate empties it.
        /// </summary>
        grHatch gr_Hatch = new grHatch();
        /// <summary>
        /// 255 is fully opaque. DrawgrHatch skips drawing a solid fill at 0, and Serialize writes
        /// the value only when it is below 255.
        /// </summary>
        byte mSolid2dTransparency = 255;//only for 2d rendering

        vdGdiPenStyle.GradientType mGradientType = vdGdiPenStyle.GradientType.None;
        vdColor mGradientColor2 = new vdColor(vdColor.ColorType.ByBlock);
        /// <summary>
        /// Stored after Globals.FixAngle normalization. FillRegion converts it with
        /// RadiansToDegrees before handing it to the pen style, and DrawgrHatch converts it back to
        /// radians when it builds the gradient matrix.
        /// </summary>
        double mGradientAngle;
        vdRender.HatchingMethod mHatchingMode = vdRender.HatchingMethod.None;

		public vdHatchProperties()
		{
		}
      
        /// <summary>
        /// Sets the fill mode directly, so no modify events or history entries are produced while
        /// the object is being built.
        /// </summary>
        public vdHatchProperties(VdConstFill fillmode)
        {
            this.mFillMode=fillmode;
        }



        /// <summary>
        /// Free resources
        /// </summary>
        public override void Dispose() 
        {
            // The base disposal runs first. An owned instance returns at once and keeps its cache,
            // block and image. An unowned one empties its cache through Update; with no owner,
            // nothing is forwarded. Its block was never registered by ModifyBlock, because
            // registration needs an owner, so dropping the field needs no RemoveReferenceObject
            // call.
            base.Dispose();
            if (Owner != null) return;
            Update();
            this.mhatchImage = null;
            this.mhatchBlock = null;
        }

        /// <summary>
        /// ICloneable interface impl
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The copy is given this object's document before CopyFrom runs. CopyFrom copies the
            // hatch block and image into the document's tables only when Document is non-null, so
            // the order matters.
            vdHatchProperties hatchprop = new vdHatchProperties();
            hatchprop.SetUnRegisterDocument(this.Document);
            hatchprop.CopyFrom(this);
            return hatchprop;
        }


        [GlobalizedDisplayName("BlockOffsetXdir")]
        [GlobalizedDescription("Controls the X offset of each blockreference for block hatch pattern generation.")]
        [GlobalizedCategory("Misc")]
        [EditorAttribute(typeof(getDistUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(DoubleLinearConverter))]
        public double BlockOffsetXdir
        {
            get
            {
                return this.mBlockOffsetXdir;
            }
            set 
            {
                // The comparison uses the length tolerance, so a change smaller than Globals'
                // length equality leaves the value as it is and raises no events.
                if (Globals.AreEqualLength(BlockOffsetXdir, value)) return;
                // A false result from the before-modify event rejects the value, and no history
                // entry is recorded.
                if (!RaiseOnBeforeModify("BlockOffsetXdir", value)) return;
                // The history entry is added while the field still holds the previous value; the
                // new value is stored on the next line.
                AddHistory("BlockOffsetXdir", value);
                this.mBlockOffsetXdir = value;
                RaiseOnAfterModify("BlockOffsetXdir");
            }
        }
        [GlobalizedDisplayName("BlockOffsetYdir")]
        [GlobalizedDescription("Controls the Y offset of each blockreference for block hatch pattern generation.")]
        [GlobalizedCategory("Misc")]
        [EditorAttribute(typeof(getDistUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(DoubleLinearConverter))]
        public double BlockOffsetYdir
        {
            get
            {
                return this.mBlockOffsetYdir;
            }
            set
            {
                // Same modify sequence as BlockOffsetXdir, applied to the Y spacing of block
                // copies.
                if (Globals.AreEqualLength(BlockOffsetYdir, value)) return;
                if (!RaiseOnBeforeModify("BlockOffsetYdir", value)) return;
                AddHistory("BlockOffsetYdir", value);
                this.mBlockOffsetYdir = value;
                RaiseOnAfterModify("BlockOffsetYdir");
            }
        }

        [GlobalizedDisplayName("HatchOrigin")]
        [GlobalizedDescription("Controls the starting location of hatch pattern generation.")]
        [GlobalizedCategory("Misc")]
        [EditorAttribute(typeof(vdPickPointDialog), typeof(System.Drawing.Design.UITypeEditor))]
        public gPoint HatchOrigin
        {
            get
            {
                return this.mOrigin;
            }
            set 
            {
                // Equal when it is the same reference, or when both points compare equal. The null
                // check keeps AreEqual from being called on a missing current origin.
                if (HatchOrigin == value || (HatchOrigin != null && HatchOrigin.AreEqual(value))) return;
                if (!RaiseOnBeforeModify("HatchOrigin", value)) return;
                AddHistory("HatchOrigin", value);
                // A non-null point is cloned, so later changes to the caller's gPoint do not move
                // the hatch origin. A null value is stored as null and disables origin
                // translation.
                if (value != null)
                    this.mOrigin = value.Clone() as gPoint;
                else
                    this.mOrigin = value;
                RaiseOnAfterModify("HatchOrigin");
            }
        }

        /// <summary>
        /// Hatch special rendering manner.See cref="vdRender.HatchingMethod" for details.
        /// </summary>
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("HatchMode")]
        [GlobalizedDescription("Controls the hatching in special occasions.")]
        public vdRender.HatchingMethod HatchMode
        {
            get { return mHatchingMode; }
            set
            {
                // Changes how GrHatch joins polyhatch curves: Linear keeps each curve as its own
                // loop. It also changes how FillRegion and DrawgrHatch draw the fill.
                if (mHatchingMode.Equals(value)) return;
                if (!RaiseOnBeforeModify("HatchMode", value)) return;
                AddHistory("HatchMode", value);
                mHatchingMode = value;
                RaiseOnAfterModify("HatchMode");
            }
        }

        /// <summary>
        /// Get/Set the gradient fill type.
        /// </summary>
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("gradientTypeProp")]
        [GlobalizedDescription("Get/Set the gradient fill type.")]
        public vdGdiPenStyle.GradientType gradientTypeProp
        {
            get { return mGradientType; }
            set
            {
                // Used by FillRegion only when the fill mode is solid; other fill modes ignore the
                // gradient.
                if (gradientTypeProp.Equals(value)) return;
                if (!RaiseOnBeforeModify("gradientTypeProp", value)) return;
                AddHistory("gradientTypeProp", value);
                mGradientType = value;
                RaiseOnAfterModify("gradientTypeProp");
            }
        }

        /// <summary>
        /// Get/Set the gradient ending color.
        /// </summary>
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("gradientColor2")]
        [GlobalizedDescription("Get/Set the gradient ending color.")]
        public vdColor gradientColor2
        {
            get { return mGradientColor2; }
            set
            {
                // No equality check comes first, so every assignment raises both modify events and
                // adds a history entry, even when the color is unchanged.
                if (!RaiseOnBeforeModify("gradientColor2", value)) return;
                AddHistory("gradientColor2", value);
                // The value is copied into the existing vdColor instance, so anyone already
                // holding mGradientColor2 sees the new color.
                mGradientColor2.CopyFrom(value);
                RaiseOnAfterModify("gradientColor2");
            }
        }

        /// <summary>
        /// Get/Set the gradient direction angle in radius.
        /// </summary>
        [EditorAttribute(typeof(getAngleUITypeEditor),typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(DoubleAngularConverter))]
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("gradientAngle")]
        [GlobalizedDescription("Get/Set the gradient direction angle in radius.")]
        public double gradientAngle
        {
            set
            {
                // The raw value is compared with the current angle using angle tolerance. The
                // value that is then normalized by FixAngle is the one passed to the events, the
                // history and the field.
                if (Globals.AreEqualAngle(gradientAngle, value)) return;

                double nAngle = Globals.FixAngle(value);
                if (!RaiseOnBeforeModify("gradientAngle", nAngle)) return;
                AddHistory("gradientAngle", nAngle);
                mGradientAngle = nAngle; RaiseOnAfterModify("gradientAngle");
            }
            get { return mGradientAngle; }
        }

        /// <summary>
        /// Get/Set a value representing the transparency when the fillmode is solid and when the Document is rendered in Wire2d using GdiPlus API.
        /// </summary>
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("Solid2dTransparency")]
        [GlobalizedDescription("Get/Set a value representing the transparency when the fillmode is solid and when the Document is rendered in Wire2d using GdiPlus API.")]
        public byte Solid2dTransparency
        {
            get { return mSolid2dTransparency; }
            set
            {
                // Read by DrawgrHatch only when the fill mode is solid and the render is in
                // Wire2d. Every other render draws the solid fill at 255.
                if (Solid2dTransparency.Equals(value)) return;
                if (!RaiseOnBeforeModify("Solid2dTransparency", value)) return;
                AddHistory("Solid2dTransparency", value);
                this.mSolid2dTransparency = value; 
                RaiseOnAfterModify("Solid2dTransparency");
            }
        }

        /// <summary>
        /// Get/Set a boolean value representing if the boundary of the hatch will be drawn.
        /// </summary>
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("DrawBoundary")]
        [GlobalizedDescription("Get/Set a boolean value representing if the boundary of the hatch will be drawn.")]
        public bool DrawBoundary
        {
            get { return mDrawBoundary; }
            set
            {
                if (DrawBoundary.Equals(value)) return;
                if (!RaiseOnBeforeModify("DrawBoundary", value)) return;
                AddHistory("DrawBoundary", value);
                this.mDrawBoundary = value; 
                RaiseOnAfterModify("DrawBoundary");
            }
        }
       

        /// <summary>
        /// Get/Set the fill back color of the hatch.
        /// </summary>
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("FillBkColor")]
        [GlobalizedDescription("Get/Set the fill back color of the hatch.")]
        public vdColor FillBkColor
        {
            get { return this.mFillBkColor; }
            set 
            {
                // Recreates the color instance when it is null, so that CopyFrom below has a
                // target to copy into.
                if (value != null && mFillBkColor == null) 
                    mFillBkColor = new vdColor();
                if (!RaiseOnBeforeModify("FillBkColor", value)) return;
                AddHistory("FillBkColor", value); 
                // Copies into the existing instance rather than replacing it, so the owner link
                // set by InternalSetOwner stays in place.
                this.mFillBkColor.CopyFrom(value);
                RaiseOnAfterModify("FillBkColor");
            }
        }

        /// <summary>
        /// Get/Set the fill color of the hatch.
        /// </summary>
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("FillColor")]
        [GlobalizedDescription("Get/Set the fill color of the hatch.")]
        public vdColor FillColor
        {
            get
            {
                return this.mFillColor;
            }
            set
            {
                // Same null guard and in-place copy as FillBkColor. This color is also consulted
                // by IsTableObjectDependOn and GetTableDependecies.
                if (value != null && mFillColor == null)
                    mFillColor = new vdColor();
                if (!RaiseOnBeforeModify("FillColor", value)) return;
                AddHistory("FillColor", value);
                mFillColor.CopyFrom(value);
                RaiseOnAfterModify("FillColor");
            }
        }
        /// <summary>
        /// Get/Set the fill mode of the object.
        /// </summary>
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("FillMode")]
        [GlobalizedDescription("Get/Set the fill mode of the object.")]
        public VdConstFill FillMode
        {
            get
            {
                return this.mFillMode;
            }
            set
            {
                // The value is stored without emptying the gr_Hatch cache; the cache is cleared
                // through Update or InternalUpdate.
                if (FillMode.Equals(value)) return;
                if (!RaiseOnBeforeModify("FillMode", value)) return;
                AddHistory("FillMode", value); 
                this.mFillMode = value;
                RaiseOnAfterModify("FillMode");
            }
        }
        /// <summary>
        /// Get/Set the hatch block used when fill mode is VdFillModeHatchBlock.
        /// </summary>
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("HatchBlock")]
        [GlobalizedDescription("Get/Set the hatch block used when fill mode is VdFillModeHatchBlock.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(BlockTypeConverterNoExpand))]
        public vdBlock HatchBlock
        {
            get
            {
                return this.mhatchBlock;
            }
            set
            {
                // Compared by reference only. A different block instance with the same contents
                // still counts as a change.
                if (this.HatchBlock == value) return;
                if (!RaiseOnBeforeModify("HatchBlock", value)) return;
                // A block that is marked deleted is brought back when it is chosen as the hatch
                // block, so it stays in use.
                if (value != null && value.Deleted) value.Deleted = false;
                AddHistory("HatchBlock", value);
                // ModifyBlock removes this object from the old block's references and, when an
                // owner exists, adds it to the new block's references.
                ModifyBlock(value);
                RaiseOnAfterModify("HatchBlock");
            }
        }
        /// <summary>
        /// Get/Set the hatch scale of the object.
        /// </summary>
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("HatchScale")]
        [GlobalizedDescription("Get/Set the hatch scale of the object.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(DoubleLinearConverterDecimalDefault))]
        public double HatchScale
        {
            get
            {
                // Repairs a stored zero, for example one that arrived through DeSerialize, so
                // callers always get a usable multiplier.
                if (this.mhatchScale == 0) this.mhatchScale = 1; return this.mhatchScale;
            }
            set
            {
                double nScale = value;
                // A requested scale of 0 is treated as 1, so a zero factor can never collapse the
                // pattern.
                if (nScale == 0) nScale = 1;
                if (Globals.AreEqualScale(HatchScale, nScale)) return;
                if (!RaiseOnBeforeModify("HatchScale", nScale)) return;
                AddHistory("HatchScale", nScale);
                // The stored pattern already carries the old scale, so only the ratio is applied.
                // For example, going from scale 2 to scale 3 calls Transform(0, 1.5).
                if (mHatchPattern != null)
                    mHatchPattern.Transform(0, nScale / HatchScale);
                // The new scale is stored after the pattern transform, because the ratio above
                // reads the old value through HatchScale.
                this.mhatchScale = nScale; RaiseOnAfterModify("HatchScale");
            }
        }
        /// <summary>
        /// Get/Set the hatch angle of the object.
        /// </summary>
        [EditorAttribute(typeof(getAngleUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(DoubleAngularConverter))]
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("HatchAngle")]
        [GlobalizedDescription("Get/Set the hatch angle of the object.")]
        public double HatchAngle
        {
            get
            {
                return this.mhatchAngle;
            }
            set
            {
                if (Globals.AreEqualAngle(HatchAngle, value)) return;
                if (!RaiseOnBeforeModify("HatchAngle", value)) return;
                AddHistory("HatchAngle", value);
                // Only the difference is applied to the pattern, which already carries the old
                // angle. For example, going from 0.5 to 0.8 rotates it by 0.3.
                if (mHatchPattern != null)
                    mHatchPattern.Transform(value - mhatchAngle, 1);
                this.mhatchAngle = value;
                RaiseOnAfterModify("HatchAngle");
            }
        }
        /// <summary>
        /// Get/Set the Hatch Image of the object when fillmode is VdFillModeImage.
        /// </summary>
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("HatchImage")]
        [GlobalizedDescription("Get/Set the Hatch Image of the object when fillmode is VdFillModeImage.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(ImageDefTypeConverterNoExpand))]
        public vdImageDef HatchImage
        {
            get
            {
                return this.mhatchImage;
            }
            set
            {
                // Compared by reference. A deleted image definition is restored the same way as a
                // hatch block.
                if (this.HatchImage == value) return;
                if (!RaiseOnBeforeModify("HatchImage", value)) return;
                if (value != null && value.Deleted) value.Deleted = false;
                AddHistory("HatchImage", value);
                this.mhatchImage = value;
                RaiseOnAfterModify("HatchImage");
            }
        }

        /// <summary>
        /// Get/Set the hatch pattern when fillmode is VdFillModePattern.
        /// </summary>
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("HatchPattern")]
        [GlobalizedDescription("Get/Set the hatch pattern when fillmode is VdFillModePattern.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(HatchPatternTypeConverterNoExpand))]
        public vdHatchPattern HatchPattern
        {
            get
            {
                return this.mHatchPattern;
            }
            set
            {
                // Compared by reference, so assigning the pattern's own getter value does nothing.
                if (this.HatchPattern == value) return;
                if (!RaiseOnBeforeModify("HatchPattern", value)) return;
                AddHistory("HatchPattern", value);
                if (value == null)
                {
                    this.mHatchPattern = null;
                }
                else
                {
                    // The incoming pattern is cloned without a document and then given the full
                    // current angle and scale. This restores the rule that the stored pattern
                    // already carries both, while the caller's pattern is left untouched.
                    mHatchPattern = value.Clone((vdDocument)null) as vdHatchPattern;
                    mHatchPattern.Transform(this.HatchAngle, this.HatchScale);
                    mHatchPattern.SetUnRegisterDocument(this.Document);
                }
                // Any pattern assignment, including null, switches the fill mode to pattern
                // directly. This raises no FillMode modify events and records no FillMode history.
                this.mFillMode = VdConstFill.VdFillModePattern;
                RaiseOnAfterModify("HatchPattern");
            }
        }
        /// <summary>
        /// Check if the provided VdTableObject is in use.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public bool IsTableObjectDependOn(vdPrimary table)
        {
            // Checks the block, the pattern and the image by reference, then passes the question
            // on to FillColor.
            if (table is vdBlock && this.HatchBlock == table) return true;
            if (table is vdHatchPattern && this.HatchPattern == table) return true;
            if (table is vdImageDef && this.HatchImage == table) return true;
            if (this.FillColor.IsTableObjectDependOn(table)) return true;
            return false;
        }
        /// <summary>
        /// Populates arguments with dependencies in related objects.
        /// </summary>
        /// <param name="args"></param>
        public override void GetTableDependecies(vdTableDependeciesArgs args)
        {
            // The base object's dependencies are gathered first. If the base already found the
            // searched object, this method stops there.
            base.GetTableDependecies(args);
            if (args.IsObjectFound) return;

            args.AddItem(HatchBlock);
            if (HatchBlock != null) HatchBlock.GetTableDependecies(args);
            if (HatchPattern != null)
            {
                // The stored pattern is a private clone, so for pattern fills the document's table
                // entry is looked up by the pattern's name and reported instead.
                if (Document != null && this.FillMode == VdConstFill.VdFillModePattern)
                    args.AddItem(Document.HatchPatterns.FindName(HatchPattern.Name));
                HatchPattern.GetTableDependecies(args);
            }
            // The image and the fill color add their own dependencies after the block and pattern.
            args.AddItem(HatchImage);
            if (HatchImage != null) HatchImage.GetTableDependecies(args);
            FillColor.GetTableDependecies(args);
        }

        internal override bool SetDocument(vdDocument document, bool isDocumentUnregister)
        {
            // When the base refuses the document change, the child objects are not rebound either.
            if (!base.SetDocument(document, isDocumentUnregister)) return false;
            // Every owned sub-object moves to the new document along with this one.
            if (this.mHatchPattern != null) mHatchPattern.SetUnRegisterDocument(document);
            if (this.mFillColor != null) mFillColor.SetDocument(document, isDocumentUnregister);
            if (this.mFillBkColor != null) mFillBkColor.SetDocument(document, isDocumentUnregister);
            if (this.mGradientColor2 != null) mGradientColor2.SetDocument(document, isDocumentUnregister);
            // A hatch block that belongs to another document is replaced by a copy inserted into
            // this document's Blocks. This keeps the hatch from referring to a table of a
            // different document.
            if (this.mhatchBlock != null && this.mhatchBlock.Document != Document)
                ModifyBlock(Document.Blocks.InsertCopyOf(this.mhatchBlock));
            return true;
        }
        /// <summary>
        /// represented method is used internally and not for custom use.
        /// </summary>
        /// <param name="owner"></param>
        public override void InternalSetOwner(vdBaseObject owner)
        {
            base.InternalSetOwner(owner);
            // The child colors are owned by this object only while this object has an owner.
            // Clearing the owner clears theirs too.
            vdBaseObject thisOwner = (owner == null) ? null : this;
            if (mFillColor != null)
                mFillColor.InternalSetOwner(thisOwner);
            if (mFillBkColor != null)
                mFillBkColor.InternalSetOwner(thisOwner);
            if (mGradientColor2 != null)
                mGradientColor2.InternalSetOwner(thisOwner);

        }
        /// <summary>
        /// populates current instanse with properties of the provided object
        /// </summary>
        /// <param name="from"></param>
        public void CopyFrom(vdHatchProperties from)
        {
            // A null source, or copying an object onto itself, leaves everything as it is.
            if (from == null) return;
            if ((System.Object)from == (System.Object)this) return;
            // Colors are copied into the existing instances, so owner links and outside references
            // to them are kept.
            this.mFillColor.CopyFrom(from.FillColor);
            mFillBkColor.CopyFrom(from.FillBkColor);
            this.mFillMode = from.mFillMode;
            this.mDrawBoundary = from.mDrawBoundary;
            // Without a document, mhatchBlock and mhatchImage keep whatever they held before. With
            // one, copies of the source's block and image are inserted into this document's
            // tables.
            if (Document != null)
            {   //InsertCopyOf is ok here since these should be siblings down in the Document tree.
                this.ModifyBlock(Document.Blocks.InsertCopyOf(from.mhatchBlock));
                this.mhatchImage = Document.Images.InsertCopyOf(from.mhatchImage);
            }

            // The scale is read through the source's getter, which turns a stored zero into 1.
            this.mhatchScale = from.HatchScale;
            this.mhatchAngle = from.HatchAngle;
            // The source pattern already carries the source's angle and scale, and both values are
            // copied above, so the pattern and the settings stay consistent.
            if (from.mHatchPattern == null)
            {
                this.mHatchPattern = null;
            }
            else
            {
                if (this.mHatchPattern == null) this.mHatchPattern = new vdHatchPattern();
                this.mHatchPattern.CopyFrom(from.mHatchPattern);
            }
            this.mSolid2dTransparency = from.mSolid2dTransparency;

            mGradientType = from.mGradientType;
            mGradientColor2.CopyFrom(from.mGradientColor2);
            mGradientAngle = from.mGradientAngle;
            mHatchingMode = from.mHatchingMode;
            // The field is assigned the source's gPoint object itself, so after the copy both
            // instances refer to the same origin object.
            mOrigin = from.mOrigin;
            mBlockOffsetXdir = from.mBlockOffsetXdir;
            mBlockOffsetYdir = from.mBlockOffsetYdir;
        }
        /// <summary>
        /// String representation of this class overrides the default implementation
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The fill mode name is the text shown for this object, for example in property grids.
            return FillMode.ToString();
        }

        #region IUpdate, IInvalidate Members
        /// <summary>
        /// Emptying gr_Hatch forces GrHatch to rebuild the boundary and pattern on its next call.
        /// </summary>
        internal void InternalUpdate()
        {
            gr_Hatch.Empty();
            if (HatchPattern != null) HatchPattern.Update();
        }
        /// <summary>
        /// Update display
        /// </summary>
        public void Update()
        {
            // The cache is emptied here, and then the update is forwarded to the owner when it
            // implements IUpdate.
            InternalUpdate();
            if (Owner != null && Owner is IUpdate)
            {
                ((IUpdate)Owner).Update();
            }
        }
        /// <summary>
        /// Invalidate Graphics event
        /// </summary>
        public void Invalidate()
        {
            // Only forwards to an owner that implements IInvalidate; without one, nothing happens.
            if (Owner != null && Owner is IInvalidate)
            {
                ((IInvalidate)Owner).Invalidate();
            }
        }
        #endregion
       
        /// <summary>
        /// Transform property with the provided parameters.
        /// </summary>
        /// <param name="rotation"></param>
        /// <param name="scale"></param>
        public void Transformby(double rotation, double scale)
        {
            // The change goes through the public setters, so it raises modify events, records
            // history and transforms the stored pattern by the change only. For example, an angle
            // of 0.2 with rotation 0.1 becomes 0.3, and a scale of 2 times 0.5 becomes 1.
            HatchAngle += rotation;
            HatchScale *= scale;
            Update();
        }

        /// <summary>
        /// An identity matrix changes nothing. Otherwise only the XY scale and the Z rotation of
        /// the matrix are used; any translation is ignored.
        /// </summary>
        public void Transformby(Matrix mat)
        {
            if (mat.IsUnitMatrix())
                return;
            MatrixProperties ppr = mat.Properties;
            double scale = ppr.GetScaleXY();
            double angle = ppr.Zangle;
            Transformby(angle, scale);

        }

        #region Rendering_Hatch_Methods
        /// <summary>
        /// Creates a grHatch object as a visual represantation of the current property.
        /// </summary>
        /// <param name="CurveResolution"></param>
        /// <param name="PixelSize"></param>
        /// <returns></returns>
        private grHatch GrHatch(int CurveResolution, double PixelSize)
        {
            // A filled cache is returned as it is, whatever resolution and pixel size are passed
            // now. The arguments matter only for the first build after InternalUpdate.
            if (gr_Hatch.Childs.Count > 0) return gr_Hatch;
            gr_Hatch.Empty();
            // Without an owner there is no boundary to hatch. The cache stays empty and callers
            // get null.
            if (this.Owner == null) return null;
            gPoints samples;
            // Each built-in fill mode gets a new pattern object. All of them except solid are
            // rotated and scaled by the current HatchAngle and HatchScale.
            switch (mFillMode)
            {
                case VdConstFill.VdFillModeSolid:
                    gr_Hatch._pattern = new grPatternSolid();
                    break;
                case VdConstFill.VdFillModeSingleHatch:
                    gr_Hatch._pattern = new grPatternSingle();
                    gr_Hatch._pattern._patterns.Transform(HatchAngle, this.HatchScale);
                    break;
                case VdConstFill.VdFillModeDoubleHatch:
                    gr_Hatch._pattern = new grPatternDouble();
                    gr_Hatch._pattern._patterns.Transform(HatchAngle, this.HatchScale);
                    break;
                case VdConstFill.VdFillModeHatchBDiagonal:
                    gr_Hatch._pattern = new grPatternBDiagonal();
                    gr_Hatch._pattern._patterns.Transform(HatchAngle, this.HatchScale);
                    break;
                case VdConstFill.VdFillModeHatchCross:
                    gr_Hatch._pattern = new grPatternCross();
                    gr_Hatch._pattern._patterns.Transform(HatchAngle, this.HatchScale);
                    break;
                case VdConstFill.VdFillModeHatchDiagCross:
                    gr_Hatch._pattern = new grPatternDiagCross();
                    gr_Hatch._pattern._patterns.Transform(HatchAngle, this.HatchScale);
                    break;
                case VdConstFill.VdFillModeHatchFDiagonal:
                    gr_Hatch._pattern = new grPatternFDiagonal();
                    gr_Hatch._pattern._patterns.Transform(HatchAngle, this.HatchScale);
                    break;
                case VdConstFill.VdFillModeHatchHorizontal:
                    gr_Hatch._pattern = new grPatternHorizontal();
                    gr_Hatch._pattern._patterns.Transform(HatchAngle, this.HatchScale);
                    break;
                case VdConstFill.VdFillModeHatchVertical:
                    gr_Hatch._pattern = new grPatternVertical();
                    gr_Hatch._pattern._patterns.Transform(HatchAngle, this.HatchScale);
                    break;
                case VdConstFill.VdFillModeHatchBlock:
                    // In block mode only the boundary loops are needed here. FillRegion and
                    // Explode place the block copies themselves, so the pattern drawn is
                    // invisible.
                    gr_Hatch._pattern = new grPatternInvisible();
                    break;
                default:
                    // Any other fill mode, including pattern and image, uses the grPattern of the
                    // stored HatchPattern. When there is no pattern, _pattern is not assigned
                    // here.
                    if(mHatchPattern!=null)
                    gr_Hatch._pattern = this.HatchPattern.mgrPattern;
                    break;
            }
            // The flags are cleared so that each boundary child added below gets exactly one
            // clipping operation at the same index.
            gr_Hatch.operationFlag.RemoveAll();
            if (Owner is vdMultiline)
            {
              vdMultiline thisOwner = (vdMultiline)this.Owner;
              // Every fill-point list of the multiline is cloned before the ECS transform, so the
              // multiline's own points are not changed. The loops are then combined with XOr.
              foreach(gPoints pts in thisOwner.mFillpts)
              {
               gPoints ptsa = (gPoints)pts.Clone();
               thisOwner.ECSMatrix.Transform(ptsa);
               ptsa.RemoveEqualPoints();
               gr_Hatch.Childs.AddItem(new grPLine(ptsa));
               gr_Hatch.operationFlag.AddItem(GpcWrapper.ClippingOperation.XOr);
              }
            }
            else if (Owner is vdCurve)
            {
                vdCurve thisOwner = Owner as vdCurve;
                grPLine pl = new grPLine();       
                // A null sample list returns null and leaves the cache empty, so the next call
                // tries again.
                samples = thisOwner.GetSamplePointsThis(CurveResolution, PixelSize);
                if (samples == null) return null;
                gPoints ptsb = (gPoints)samples.Clone();
                // For arcs and ellipses, the point (0,0,0) of the sample coordinates is added
                // before the loop is closed, so the filled area runs through that point.
                if ((this.Owner is vdArc) || (this.Owner is vdEllipse)) ptsb.Add(new gPoint());
                ptsb.RemoveEqualPoints();
                pl.Points.AddRange(ptsb);
                pl.Points.makeClosed();
                this.gr_Hatch.Childs.AddItem(pl);
                this.gr_Hatch.operationFlag.AddItem(GpcWrapper.ClippingOperation.Union);
                // The world-space hatch origin is brought into the curve's own coordinates, which
                // are the coordinates of the unmapped samples above.
                if (HatchOrigin != null) this.gr_Hatch.Origin = thisOwner.ECSMatrix.GetInvertion().Transform(this.HatchOrigin);
            }
            else if (Owner is vdPolyhatch)
            {
                vdPolyhatch thisOwner = (vdPolyhatch)this.Owner;
                grPLine gpts;
                foreach (vdCurves curves in thisOwner.PolyCurves)
                {
                    // Deleted curve groups add no loop and no operation flag.
                    if (!curves.Deleted)
                    {
                        gPoints pts;
                        // Linear mode stays on only for groups that fail IsHatchValid(0.01). A
                        // group that passes is chained into one closed loop, the same as in
                        // non-linear mode.
                        bool linearhatch = (HatchMode == vdRender.HatchingMethod.Linear);
                        if (linearhatch && curves.IsHatchValid(0.01))
                            linearhatch = false;
                        gpts = null;
                        foreach (vdCurve curve in curves)
                        {
                            // Each curve is sampled and mapped by its own ECS matrix, so curves
                            // with different coordinate systems end up in one shared space.
                            samples = curve.GetSamplePointsThis(CurveResolution, PixelSize);
                            if (samples != null && samples.Count != 0)
                            {
                                pts = (gPoints)samples.Clone();
                                curve.ECSMatrix.Transform(pts);
                                pts.RemoveEqualPoints();
                                if (linearhatch)
                                {
                                    // In linear mode each curve becomes its own child with the
                                    // group's clipping operation, and no orientation matching is
                                    // done.
                                    this.gr_Hatch.Childs.AddItem(new grPLine(pts));
                                    this.gr_Hatch.operationFlag.AddItem(curves.Operation);
                                }
                                else
                                {//orientation is handled only for non linear mode
                                    if (gpts == null)
                                    {
                                        gpts = new grPLine();
                                    }
                                    if (gpts.Points.Count > 0)
                                    {
                                        // The new piece ends where the chain starts, so both are
                                        // reversed. For example, chain A→B with piece C→A becomes
                                        // B→A followed by A→C.
                                        if (gpts.Points[0].AreEqual(pts.Last(), Globals.DefaultPointEquality))
                                        {
                                            gpts.Points.Reverse();
                                            pts.Reverse();
                                        }
                                        else if (gpts.Points.Last().AreEqual(pts.Last(), Globals.DefaultPointEquality))
                                        {
                                            pts.Reverse();
                                        }
                                        else if (gpts.Points[0].AreEqual(pts[0], Globals.DefaultPointEquality))
                                        {
                                            gpts.Points.Reverse();
                                        }
                                    }
                                    gpts.Points.AddRange(pts);
                                }
                            }
                        }

                        // gpts is created only on the chaining path and only after a curve gave
                        // samples, so empty groups add nothing.
                        if (gpts != null)
                        {
                            // Points shared where pieces join are removed before the loop is
                            // closed and added with the group's operation.
                            gpts.Points.RemoveEqualPoints();
                            if (!linearhatch)
                                gpts.Points.makeClosed();
                            this.gr_Hatch.Childs.AddItem(gpts);
                            this.gr_Hatch.operationFlag.AddItem(curves.Operation);
                            
                        }
                    }
                }
                if (HatchOrigin != null) this.gr_Hatch.Origin = thisOwner.ECSMatrix.GetInvertion().Transform(this.HatchOrigin);
            }
            // The current HatchMode is copied onto the cache on every build, so the drawing code
            // reads it from grHatch.
            this.gr_Hatch.HatchMode = this.HatchMode;
            return gr_Hatch;
        }
        /// <summary>
        /// Draws the provided grHatch with the provided render object.
        /// </summary>
        /// <param name="grhatch"></param>
        /// <param name="render"></param>
        /// <returns></returns>
        private vdRender.DrawStatus DrawgrHatch(grHatch grhatch, vdRender render)
        {
            // The element flag, pattern and hatching method are saved here and restored at the
            // end. Any temporary change made for one draw therefore does not leak into the cache
            // or the render.
            vdRender.DrawStatus status = vdRender.DrawStatus.Successed;
            FLAG_ELEMENT_EX elementflagex = render.ElementFlagEx;
            // When solid hatches are not meant to show in hide mode, HIDE_OFF is set for this draw
            // only.
            if (render.GlobalProperties.DrawSolidHatchesOnHide == false)
                render.ElementFlagEx |= FLAG_ELEMENT_EX.HIDE_OFF;

            RenderFormats.RenderFormat RenderFormat = render as RenderFormats.RenderFormat;
            grPattern pbk = grhatch._pattern;
            vdRender.HatchingMethod hbk = grhatch.HatchMode;

            // Scan-mode render formats get a solid, linear fill, because patterns would not come
            // out right there.
            if (RenderFormat != null && RenderFormat.IsScanMode) //then pattern will NOT draw as expected 
            {
                grhatch._pattern = null;//draw solid
                grhatch.HatchMode = vdRender.HatchingMethod.Linear;
            }
            if (this.FillMode == VdConstFill.VdFillModeSolid)
            {
                // Only display modes ordered at or below SCREEN_ACTION use the transparency and
                // gradient handling. Other modes draw the solid fill directly.
                if (render.Display <= vdRender.DisplayMode.SCREEN_ACTION)
                {
                    byte transparency = Solid2dTransparency;
                    // Transparency applies only in Wire2d. Any other render forces 255, which is
                    // fully opaque.
                    if (!render.IsWire2d)
                        transparency = 255;

                    // A transparency of 0 skips drawing altogether, and the status stays
                    // Successed.
                    if (transparency > 0)
                    {
                        vdGdiPenStyle penStyle = new vdGdiPenStyle(render);
                        bool bForce = false;
                        if (transparency < 255)
                        {
                            penStyle.color = penStyle.color;//this sets the color as ARGB. 
                            penStyle.AlphaBlending = transparency;
                            bForce = true;
                        }

                        // Gradients are built here only when the pen has no material bound. The
                        // matrix maps the fill's bounding box onto a unit square centered on the
                        // origin: a box from (0,0) to (10,4) is shifted by (-5,-2) and scaled by
                        // 0.1 and 0.25, which gives corners at ±0.5. The square is then rotated by
                        // the negative gradient angle.
                        if (render.PenStyle.gradientTypeProp != vdGdiPenStyle.GradientType.None
                            && render.PenStyle.MaterialBind == null)
                        {
                            Box b = grhatch.GetBoundingBox();
                            Matrix mat = new Matrix();
                            mat.TranslateMatrix(b.MidPoint * -1.0);
                            mat.ScaleMatrix(1.0 / b.Width, 1.0 / b.Height, 1.0);
                            double angle = -1.0 * Globals.DegreesToRadians(render.PenStyle.gradientAngle);
                            mat.RotateZMatrix(angle);
                            penStyle.MaterialMatrix = mat;
                            if (render.ActiveRender is GDIPlusRender)
                                penStyle.CreateGradientFillBrush(render, grhatch.GetViewRectangle(render));//only for gdiplusrender (not scanrender)
                            bForce = true;
                        }

                        // A pen is pushed only when transparency or a gradient changed it. The
                        // same flag controls the pop and the disposal of the gradient brush.
                        if (bForce)
                            render.PushPenstyle(penStyle);
                        status = grhatch.Draw(this.Owner, render);
                        if (bForce)
                        {
                            render.PopPenstyle();
                            penStyle.DisposeGradientFillBrush();
                        }
                    }
                }
                else
                    status = grhatch.Draw(this.Owner, render);
            }
            else
                status = grhatch.Draw(this.Owner, render);

            // The saved pattern and hatching method go back onto the cached grHatch, along with
            // the element flag.
            grhatch._pattern = pbk;
            grhatch.HatchMode = hbk;
            render.ElementFlagEx = elementflagex;
            return status;
        }
        /// <summary>
        ///  Explode does one of the following:
        ///	(a) If the current hatch lies on a figure that supports hatching (for more detail, cref = <see cref="IvdHatchFigure"/>)
        ///	    Explode converts it into a temporary block used as a view symbols.
        ///	(b) If the current hatch is a fill mode block (cref="MiviTro.Professional.Constants.VdConstFill.VdFillModeHatchBlock") 
        ///	    Explode creates block references of the pattern.
        /// </summary>
        /// <returns>vdblock as prepresentation</returns>
        public vdEntities Explode()
        {
            // Only owners that implement IvdHatchFigure and are vdFigure instances can be
            // exploded. The entities are produced through the owner's ECS matrix.
            if (!(this.Owner is IvdHatchFigure)) return null;
            vdFigure own = (this.Owner as vdFigure);
            if (own == null) return null;
            vdEntities ents = new vdEntities();
            ents.SetUnRegisterDocument(this.Document);
            Explode(own.ECSMatrix, ents);
            return ents;
        }
        internal void Explode(Matrix mat, vdEntities Entities)
        {
            // Nothing is added without a document, because the block tables, the active render and
            // the match-property stack all come from it.
            if (this.Document == null) return;
            if (FillMode == VdConstFill.VdFillModeHatchBlock || 
                FillMode == VdConstFill.VdFillModeImage)
            {
                vdBlock block = null;
                if (FillMode == VdConstFill.VdFillModeImage)
                {
                    if (HatchImage != null)
                    {
                        // Image fills are exploded by wrapping the image in a block named with the
                        // prefix plus the image name. An existing block with that name is reused,
                        // so repeated explodes do not add new blocks.
                        string blockName = "HatchImage_" + HatchImage.Name;
                        block = Document.Blocks.FindName(blockName);
                        if (block == null)
                        {
                            block = new vdBlock(Document, blockName);
                            // The image is placed at the origin with a width equal to the image's
                            // pixel width.
                            block.Entities.AddItem(new vdImage(Document, HatchImage , new gPoint(), HatchImage.Image.Width, 0) { Display =  VdConstImg.VdImageShowImage});
                            Document.Blocks.AddItem(block);
                        }
                    }
                }
                else
                    block = this.HatchBlock;

                // When no block is available, for example an image fill without an image, the code
                // falls through to the general capture path below.
                if (block != null)
                {
                    grHatch grh = GrHatch(Document.ActiveRender.CurveResolution, Document.ActiveRender.CurveResPixelSize);
                    if (grh != null)
                    {
                        vdArray<gPoints> filledpolygons = grh.GetSubPolygons(Document.ActiveRender.CurveResolution, Document.ActiveRender.CurveResPixelSize);
                        if (filledpolygons != null)
                        {
                            Box boundsblk = block.BoundingBox();
                            // Only the block's bounds are scaled, about the origin, which matches
                            // the Xscale and Yscale given to each insert.
                            Box boundsblk_scale = new Box(boundsblk.Min * this.HatchScale, boundsblk.Max * this.HatchScale);
                            double copyX = boundsblk_scale.Width;
                            double copyY = boundsblk_scale.Height;
                            if (BlockOffsetXdir != 0.0) copyX = BlockOffsetXdir;
                            if (BlockOffsetYdir != 0.0) copyY = BlockOffsetYdir;
                            foreach (gPoints pts in filledpolygons) 
                            {
                                // Polygons with no area, within DefaultAreaEquality, produce no
                                // insert.
                                if (!Globals.AreEqual(pts.Area(), 0, Globals.DefaultAreaEquality))
                                {
                                    // This matrix moves the hatch origin to (0,0) and rotates by
                                    // the negative hatch angle, so the block grid lines up with
                                    // the axes. The origin is first mapped by the inverse of mat.
                                    Matrix matrix = new Matrix();
                                    if (HatchOrigin!=null)
                                    {
                                        gPoint hp = mat.GetInvertion().Transform(this.HatchOrigin);
                                        matrix.TranslateMatrix(hp * -1.0); 
                                    }
                                    matrix.RotateZMatrix(-HatchAngle);
                                    Box mybox = matrix.Transform(pts, false).GetBox();
                                    gPoint intis = new gPoint(mybox.Min);
                                    intis -= boundsblk_scale.Min;
                                    // Moves the grid start to a multiple of the spacing at or
                                    // before the polygon's box. For example, with spacing 10 and
                                    // an offset of 23, 23 % 10 is 3 and the start is 23 - 13 = 10.
                                    // With -7, C#'s remainder is -7 and the start is -7 - 3 = -10.
                                    intis -= new gPoint((intis.x % copyX) + copyX, (intis.y % copyY) + copyY);
                                    // Match-property changes are held at None while the insert
                                    // copies the owner's properties, and the stack is popped after
                                    // each insert.
                                    Document.PushMatchXproperties(vdDocument.MatchXpropertiesFlag.None);
                                    vdInsert insert = new vdInsert() ; insert.MatchProperties(this.Owner as vdFigure, null); 
                                    insert.Block = block;
                                    insert.Xscale = this.HatchScale;
                                    insert.Yscale = this.HatchScale;
                                    insert.InsertionPoint = matrix.GetInvertion().Transform(intis);
                                    insert.Rotation = this.HatchAngle;
                                    insert.ColumnDist = copyX;
                                    insert.RowDist = copyY;
                                    // Counts are rounded to cover the polygon plus two block
                                    // sizes. For example, a box 45 wide with a block 10 wide and
                                    // spacing 10 gives (int)(0.5 + 65/10) = 7 columns.
                                    insert.Columns = (int)(0.5 + (mybox.Width + boundsblk_scale.Width * 2.0) / insert.ColumnDist);
                                    insert.Rows = (int)(0.5 + (mybox.Height + boundsblk_scale.Height * 2.0) / insert.RowDist);
                                    // The insert and its clip outline are built in the owner's
                                    // coordinates, then both are moved by mat.
                                    insert.Transformby(mat);
                                    gPoints clip = pts.Clone() as gPoints;
                                    clip.RemoveEqualPoints();
                                    clip.RemoveInLinePoints();
                                    clip.makeClosed();
                                    // An invisible polyline made from the cleaned, closed polygon
                                    // limits what each array insert shows to the hatch area.
                                    insert.ClipBoundary = new vdPolyline(Document,clip){visibility = vdFigure.VisibilityEnum.Invisible};
                                    insert.ClipBoundary.Transformby(mat);
                                    Entities.AddItem(insert);
                                    Document.PopMatchXproperties();
                                }
                            }
                        }
                        // The block path ends here once grh is available, even when it gave no
                        // polygons, so the general capture path does not run as well.
                        return;
                    }
                }
            }
            // For other fill modes, FillRegion is drawn into a GetEntitiesRender that records the
            // figures it draws, which become the exploded entities.
            GetEntitiesRender getentities = new GetEntitiesRender(null);
            getentities.MatchProperties(this.Document.ActiveRender);
            getentities.SetCurrentMatrix(new Matrix());
            getentities.MatchPropertiesFigure = this.Owner as vdFigure;
            Document.PushMatchXproperties(vdDocument.MatchXpropertiesFlag.None);
            getentities.StartDraw(true);
            if (getentities.Started) 
            {
                // The owner's pen settings are pushed so the captured figures carry the owner's
                // color and style.
                vdGdiPenStyle mpen = new vdGdiPenStyle();
                if (this.Owner is vdFigure)
                    ((vdFigure)Owner).GetGdiPenStyle(mpen, null, null);
                getentities.PushPenstyle(mpen);
                getentities.PushMatrix(mat);
                this.FillRegion(getentities);
                // Owners with a thickness get a second copy of the fill, shifted along Z by that
                // thickness.
                double thickness = 0;
                if (this.Owner is vdCurve)
                    thickness = ((vdCurve)this.Owner).Thickness;
                else if (this.Owner is vdPolyhatch)
                    thickness = ((vdPolyhatch)this.Owner).Thickness;
                if (thickness != 0.0)
                {
                    Matrix th = new Matrix();
                    th.TranslateMatrix(0, 0, thickness);
                    getentities.PushMatrix(th);
                    this.FillRegion(getentities);
                    getentities.PopMatrix();
                }
                getentities.PopMatrix();
                getentities.PopPenstyle();
                getentities.EndDraw();
            }
            Document.PopMatchXproperties();
            // The figures collected by the capture render are moved into the caller's collection.
            foreach (vdFigure fig in getentities.Entities)
                Entities.AddItem(fig);
        }
        /// <summary>
        /// returns outlines and filled polygons for the hatch
        /// </summary>
        /// <param name="FilledPolygons"></param>
        /// <param name="Outlines"></param>
        /// <param name="opers"></param>
        internal void getHatchGeometry(out vdArray<gPoints> FilledPolygons, out vdArray<gPoints> Outlines, out vdArray<GpcWrapper.ClippingOperation> opers)
        {
            // All three outputs are null when no grHatch can be built, for example when there is
            // no owner.
            FilledPolygons = null;
            Outlines = null;
            opers = null;
            // This is called with resolution 0, so a filled cache is reused as it is.
            grHatch grh = GrHatch(0,0.0);
            if (grh == null) return;
            FilledPolygons = grh.GetSubPolygons(0, 0.0);
            Outlines = grh.GetOutlineCountours(0,0.0);

            opers = grh.operationFlag;
            // When the stored operations do not line up with the outlines, one XOr per outline is
            // used instead, so indexes always match.
            if (opers == null || opers.Count != Outlines.Count)
            {
                opers = new vdArray<GpcWrapper.ClippingOperation>();
                for (int i = 0; i < Outlines.Count; i++) opers.AddItem(GpcWrapper.ClippingOperation.XOr);
            }
        }
        /// <summary>
        ///  Returns a list of gPoints(a;.list of points) describing only the outlines of the hatch, in clipping operations derived from the interaction with the underlying outlines.
        /// </summary>
        /// <param name="curveResolution">refer to the  <see cref="MiviTro.Render.vdRender.CurveResolution"/> .</param>
        /// <param name="pixelSize">refer to the  <see cref="MiviTro.Render.vdRender.CurveResPixelSize"/> .</param>
        /// <returns>a list of gPoints rp4fereseting clip outlines,.in clipping operations XOr, 
        /// to be used as tou want.
        /// </returns>
        public vdArray<gPoints> GetOutlineCountours(int curveResolution, double pixelSize)
        {
            // Because GrHatch caches its result, the resolution here affects how the boundary is
            // built only after the cache has been emptied.
            grHatch grh = GrHatch(curveResolution, pixelSize);
            if (grh == null) return null;
            return grh.GetOutlineCountours(curveResolution,pixelSize);
        }
        /// <summary>
        /// Check if whole object is 2d
        /// </summary>
        /// <param name="equality">The tolerance to compare Z values</param>
        /// <returns>true if all points have Z in between equality</returns>
        public bool Is2D(double equality)
        {
            // No hatch geometry counts as 2D.
            grHatch grh = GrHatch(0, 0.0);
            if (grh == null) return true;
            return grh.Is2D(equality);
        }
        /// <summary>
        /// Returns a list of gpoints(a list of points) corresponding to the hatch  .
        /// If the fill mode is VdFillModeNone the list will be null.
        /// </summary>
        /// <param name="curveResolution">refer to the  <see cref="MiviTro.Render.vdRender.CurveResolution"/> .</param>
        /// <param name="pixelSize">refer to the  <see cref="MiviTro.Render.vdRender.CurveResPixelSize"/> .</param>
        /// <returns>a list of gPoins describing the nesscessary points returns null if fill mode is VdFillModeNone.</returns>
        public vdArray<gPoints> GetFilledPolygons(int curveResolution, double pixelSize)
        {
            // No fill gives null, even when a boundary exists.
            if (this.FillMode == VdConstFill.VdFillModeNone) return null;
            grHatch grh = GrHatch(curveResolution, pixelSize);
            if (grh == null) return null;
            return grh.GetSubPolygons(curveResolution, pixelSize);
        }
        /// <summary>
        /// Returns a list of vdCurve objects(a list of vdCurve objects) corresponding to the hatch filled polygons.
        /// </summary>
        /// <param name="curveResolution">refer to the <see cref="MiviTro.Render.vdRender.CurveResolution"/> .</param>
        /// <param name="pixelSize">refer to the <see cref="MiviTro.Render.vdRender.CurveResPixelSize"/> .</param>
        /// <returns>a list of vdCurve objects describing the filled polygons returns null if fill mode is VdFillModeNone.</returns>
        public vdCurves GetFilledRegions(int curveResolution, double pixelSize)
        {
            // Each filled polygon becomes a closed polyline with the owner's properties. Repeated
            // points and points on a straight line are removed first.
            vdArray<gPoints> filledpolygons = this.GetFilledPolygons(curveResolution, pixelSize);
            if(filledpolygons==null) return null;
            vdCurves curves = new vdCurves();
            curves.SetUnRegisterDocument(this.Document);
            foreach (gPoints pts in filledpolygons)
            { 
                vdPolyline pl=new vdPolyline();
                pl.MatchProperties(this.Owner as vdFigure,null);
                pl.VertexList = new Vertexes(pts);
                pl.VertexList.RemoveEqualPoints();
                pl.VertexList.RemoveInLinePoints();
                pl.VertexList.makeClosed();
                pl.Flag = VdConstPlineFlag.PlFlagCLOSE;
                pl.SPlineFlag = VdConstSplineFlag.SFlagSTANDARD;
                curves.AddItem(pl);
            }
            return curves;
        }
     
        /// <summary>
        /// Maps hatch coordinates into image coordinates for image fills. Otherwise it returns the
        /// identity matrix.
        /// </summary>
        internal Matrix HatchImageMatrix(vdRender render)
        {
            Matrix mat = new Matrix();
            if (this.FillMode == VdConstFill.VdFillModeImage &&
                this.HatchImage != null && this.HatchImage.IsImageValid())
            {
                // The image covers its pixel size times HatchScale. For example, a 200 by 100
                // image at scale 0.5 covers 100 by 50 units, and is then rotated, moved to the
                // hatch origin in the owner's coordinates and mirrored on X.
                mat.ScaleMatrix(HatchImage.Image.Width * HatchScale, HatchImage.Image.Height * HatchScale, 1.0);
                mat.RotateZMatrix(HatchAngle);
                if (this.HatchOrigin != null)
                {
                    gPoint hp = this.HatchOrigin;
                    vdFigure own = this.Owner as vdFigure;
                    if (own != null)
                        hp = own.ECSMatrix.GetInvertion().Transform(this.HatchOrigin);
                    mat.TranslateMatrix(hp);
                }
                // X is mirrored with -1 for every render except RenderFormat renders, which use 1.
                double xscale = -1;
                if (render is RenderFormats.RenderFormat)
                    xscale = 1;
                mat.ScaleMatrix(xscale, 1, 1.0);
                // The placement built above is inverted, so the matrix maps from the hatch into
                // the image.
                mat.Invert();
            }
            return mat;
        }
        /// <summary>
        /// Rendering entry.
        /// </summary>
        /// <param name="render"></param>
        /// <returns>Status of the operation.</returns>
        internal vdRender.DrawStatus FillRegion(vdRender render)
        {
            // Nothing is drawn when there is no fill, when hatches are hidden globally, or when
            // osnaps ignore hatches during snap selection. All of these count as success.
            vdRender.DrawStatus status = vdRender.DrawStatus.Successed;
            if (this.FillMode == VdConstFill.VdFillModeNone) return vdRender.DrawStatus.Successed;
            if (!render.GlobalProperties.ShowHatches)
                return vdRender.DrawStatus.Successed;
            if (render.GlobalProperties.IgnoreHatchOsnaps && render is RenderSelect)
            {
                RenderSelect rselect = (RenderSelect)render;
                if (rselect.IsOnsnapSelecting)
                    return vdRender.DrawStatus.Successed;
            }
            grHatch grh = this.GrHatch(render.CurveResolution, render.CurveResPixelSize);
            // Failed is returned only when no boundary could be built.
            if (grh == null) return vdRender.DrawStatus.Failed;
            // A pattern named INVISIBLE is drawn as a solid only for selection renders, so a click
            // inside the area still picks the figure. On screen it draws nothing.
            if (this.FillMode == VdConstFill.VdFillModePattern && this.HatchPattern != null && this.HatchPattern.Name == "INVISIBLE")
            {
                if (render is RenderSelect)
                {
                    grPattern pbk = grh._pattern;//draw as solid
                    grh._pattern = null;
                    status = this.DrawgrHatch(grh, render);
                    grh._pattern = pbk;
                    return status;
                }
                else
                    return vdRender.DrawStatus.Successed;
            }
            vdRender.HatchingMethod hbk = grh.HatchMode;
            // An SVG Wire2d export with the SolidFill2d_HatchMode flag draws hatches that have no
            // hatching method as SolidFill2d. The saved hbk restores the method at the end.
            if (render is RenderFormats.SvgRender && render.IsWire2d)
            {
                if ((Document.FileProperties.SVGExportProperties & RenderFormats.SvgRender.SVGExportPropertiesFlags.SolidFill2d_HatchMode) == RenderFormats.SvgRender.SVGExportPropertiesFlags.SolidFill2d_HatchMode &&
                    this.HatchMode == vdRender.HatchingMethod.None)
                    grh.HatchMode = vdRender.HatchingMethod.SolidFill2d;
            }
            // Pattern-type fills with an explicit background color, neither ByBlock nor ByLayer,
            // first get a solid fill in that color, which the pattern is then drawn over. This is
            // skipped when grh already draws solid.
            if (this.FillMode != VdConstFill.VdFillModeImage && this.FillMode != VdConstFill.VdFillModeSolid && !this.FillBkColor.ByBlock && !this.FillBkColor.ByLayer
                && !grh.IsDrawSolid(render))
            {
                grPattern pbk = grh._pattern;
                grh._pattern = null;
                vdGdiPenStyle pbkgr = new vdGdiPenStyle(render);
                this.FillBkColor.CopyToPenStyle(pbkgr);
                render.PushPenstyle(pbkgr);
                // OpenGL renders tag this background draw with its own group id, which is popped
                // right after.
                if (render.ActiveRender is vdrawglRender)
                    ((vdrawglRender)render.ActiveRender).PushGroupIdFlag(vdrawglRender.GroupIdFlag.FillBk);
                status = this.DrawgrHatch(grh, render);
                if (render.ActiveRender is vdrawglRender)
                    ((vdrawglRender)render.ActiveRender).PopGroupIdFlag();
                render.PopPenstyle();
                grh._pattern = pbk;
            }
            // The pen starts from the render's current pen. Its line width is set to 0 unless
            // lineweight is applied to hatches.
            vdGdiPenStyle newPenStyle = new vdGdiPenStyle(render);
            if (!render.GlobalProperties.ApplyLWtoHatchProperties)
                newPenStyle.SetStdWidth(0);
            if (!this.FillColor.ByBlock && !this.FillColor.ByLayer)
            {
                this.FillColor.CopyToPenStyle(newPenStyle);
            }
            // Solid fills with a gradient use FillColor as the start color. gradientColor2 is used
            // as the end color only when it is an index or true color; otherwise the end color is
            // Empty.
            if (this.mFillMode == VdConstFill.VdFillModeSolid && (gradientTypeProp != vdGdiPenStyle.GradientType.None))
            {
                newPenStyle.gradientTypeProp = gradientTypeProp;
                newPenStyle.gradientAngle = Globals.RadiansToDegrees(gradientAngle);
                if (gradientColor2.IsColorIndexOrTrueColor)
                    newPenStyle.gradientColor2 = gradientColor2.AsSystemColor();
                else
                    newPenStyle.gradientColor2 = System.Drawing.Color.Empty;
                newPenStyle.color = FillColor.AsSystemColor();
            }

            // A valid image becomes a white pen with the image bound as material, placed through
            // HatchImageMatrix. Without a valid image, the pen is replaced by a new
            // vdGdiPenStyle(render, true).
            if (this.FillMode == VdConstFill.VdFillModeImage)
            {
                if (HatchImage != null && HatchImage.IsImageValid())
                {
                    newPenStyle.color = vdGdiPenStyle.FromArgb(255, 255, 255, 255);
                    newPenStyle.MaterialBind = this.HatchImage.Image;
                    newPenStyle.MaterialMatrix = this.HatchImageMatrix(render);
                }
                else
                    newPenStyle = new vdGdiPenStyle(render, true);
            }
            render.PushPenstyle(newPenStyle);
            // In block mode with a block, a temporary insert is drawn repeatedly across a grid
            // clipped to each filled polygon. Every other mode goes through DrawgrHatch.
            if (this.FillMode == VdConstFill.VdFillModeHatchBlock && this.HatchBlock != null)
            {
                vdArray<gPoints> filledpolygons = grh.GetSubPolygons(render.CurveResolution, render.PixelSize);
                if (filledpolygons != null)
                {
                    vdInsert insert = new vdInsert();
                    insert.SetUnRegisterDocument(this.Document);
                    insert.setDocumentDefaults();
                    // The temporary insert is kept out of the 3D list, and its pen color is
                    // ByBlock, so each copy takes the hatch's pen.
                    insert.Draw3DFlag = Draw3DFlagEnum.ExcludeFromList;
                    insert.Block = this.HatchBlock;
                    insert.Xscale = this.HatchScale;
                    insert.Yscale = this.HatchScale;
                    insert.PenColor.ByBlock = true;
                    // The insert's bounds already include HatchScale, and they give the default
                    // grid spacing unless the block offsets are set.
                    Box insertbox = insert.BoundingBox;
                    double copyX = insertbox.Width;
                    double copyY = insertbox.Height;
                    if (BlockOffsetXdir != 0.0) copyX = BlockOffsetXdir;
                    if (BlockOffsetYdir != 0.0) copyY = BlockOffsetYdir;
                    bool IsPushed = false;
                    if (render.ActiveRender is vdrawglRender)
                        ((vdrawglRender)render.ActiveRender).PushGroupIdFlag(vdrawglRender.GroupIdFlag.HatchBlock);
                    foreach (gPoints pts in filledpolygons)
                    {
                        if (!Globals.AreEqual(pts.Area(), 0, Globals.DefaultAreaEquality))
                        {
                            Matrix matrix = new Matrix();
                            if (HatchOrigin != null)
                            {
                                gPoint hp = this.HatchOrigin;
                                vdFigure own = this.Owner as vdFigure;
                                if (own != null)
                                    hp = own.ECSMatrix.GetInvertion().Transform(this.HatchOrigin);
                                matrix.TranslateMatrix(hp * -1.0);
                            }
                            // Grid space is the hatch frame with the origin at (0,0) and the hatch
                            // angle removed. The inverse of this matrix is pushed, so copies drawn
                            // in grid space land in place.
                            matrix.RotateZMatrix(-HatchAngle);
                            gPoints paths = matrix.Transform(pts, false);
                            Box mybox = paths.GetBox();
                            gPoint intis = new gPoint(mybox.Min);
                            intis -= insertbox.Min;
                            // Uses the same grid-start rule as Explode, so the first copy sits on
                            // a multiple of the spacing at or before the polygon's box.
                            intis -= new gPoint((intis.x % copyX) + copyX, (intis.y % copyY) + copyY);
                            render.PushMatrix(matrix.GetInvertion());
                            if (render.PushClipPolygon(paths))
                            {
                                IsPushed = true;
                                Matrix imat = new Matrix();
                                for (double x = intis.x; x < mybox.Max.x + copyX; x += copyX)
                                {
                                    for (double y = intis.y; y < mybox.Max.y + copyY; y += copyY)
                                    {
                                        // A pending message in the render's queue breaks both
                                        // loops with status Break. This ends the draw of the
                                        // current polygon, though the loop over polygons goes on.
                                        if (!render.IsMessageQueEmpty())
                                        {
                                            status = vdRender.DrawStatus.Break;
                                            break;
                                        }
                                        imat.IdentityMatrix();
                                        imat.TranslateMatrix(new gPoint(x, y));
                                        render.PushMatrix(imat);
                                        // Only copies whose bounds pass the render's boundary clip
                                        // test are drawn.
                                        if (render.IsBoundaryClip(insert.BoundingBox))
                                            status = insert.Draw(render);
                                        render.PopMatrix();
                                        if (status == vdRender.DrawStatus.Break) break;
                                    }
                                    if (status == vdRender.DrawStatus.Break) break;
                                }
                                render.PopClipPolygon();
                            }
                            render.PopMatrix();
                        }
                    }
                    if (render.ActiveRender is vdrawglRender)
                        ((vdrawglRender)render.ActiveRender).PopGroupIdFlag();
                    // When no polygon could push a clip, the boundary is drawn through DrawgrHatch
                    // instead, with this mode's invisible pattern.
                    if (!IsPushed) status = this.DrawgrHatch(grh, render);
                    insert.Update();
                }
            }
            else
                status = this.DrawgrHatch(grh, render);
            // Pops the pen pushed before the block or regular draw and restores the hatching
            // method that the SVG case may have changed.
            render.PopPenstyle();
            grh.HatchMode = hbk;
            return status;
        }
        #endregion
        /// <summary>
        /// Serializes current instance with the provided serializer.
        /// </summary>
        /// <param name="serializer"></param>
        public override void Serialize(Serializer serializer)
        {
            // FillMode and HatchOrigin are always written. Most other values are written only when
            // they differ from their defaults: 255, true, ByBlock, 1, 0 and None. The block, image
            // and pattern are written only for the fill mode that uses them, so on reading
            // anything missing keeps its constructor default.
            base.Serialize(serializer);
            serializer.Serialize(this.mFillMode, "FillMode");
            if (mSolid2dTransparency < 255) serializer.Serialize(this.mSolid2dTransparency, "Solid2dTransparency");
            if (!mDrawBoundary) serializer.Serialize(this.mDrawBoundary, "DrawBoundary");
            if (mFillBkColor.ColorFlag != vdColor.ColorType.ByBlock) serializer.Serialize(this.mFillBkColor, "FillBkColor");
            if (mFillColor.ColorFlag != vdColor.ColorType.ByBlock) serializer.Serialize(this.mFillColor, "FillColor");
            if (this.mFillMode == VdConstFill.VdFillModeHatchBlock) 
                serializer.Serialize(this.mhatchBlock, "HatchBlock");
            // The scale is read through the getter, so a stored zero counts as the default 1.
            if (HatchScale != 1) serializer.Serialize(this.mhatchScale, "HatchScale");
            if (HatchAngle != 0) serializer.Serialize(this.mhatchAngle, "HatchAngle");
            if (this.mFillMode == VdConstFill.VdFillModeImage) 
                serializer.Serialize(this.mhatchImage, "HatchImage");
            if (this.mFillMode == VdConstFill.VdFillModePattern) 
                serializer.Serialize(mHatchPattern, "HatchPattern");
            if (this.mGradientType != vdGdiPenStyle.GradientType.None) serializer.Serialize(this.mGradientType, "gradientType");
            if (this.mGradientAngle != 0) serializer.Serialize(this.mGradientAngle, "gradientAngle");
            if (mGradientColor2.ColorFlag != vdColor.ColorType.ByBlock) serializer.Serialize(this.mGradientColor2, "gradientColor2");
            if (this.mHatchingMode != vdRender.HatchingMethod.None) serializer.Serialize(this.mHatchingMode, "HatchMode");
            serializer.Serialize(this.mOrigin, "HatchOrigin");
            if (this.mBlockOffsetXdir != 0.0) serializer.Serialize(this.mBlockOffsetXdir, "BlockOffsetXdir");
            if (this.mBlockOffsetYdir != 0.0) serializer.Serialize(this.mBlockOffsetYdir, "BlockOffsetYdir");
        }
        /// <summary>
        /// DeSerializes current instance with the provided deserializer.
        /// Used internally by the object copy mechanism and it's not intented for custom use.
        /// </summary>
        /// <param name="deserializer"></param>
        /// <param name="fieldname">Name given for serialization</param>
        /// <param name="value">Value given for serialization</param>
        /// <returns></returns>
        public override bool DeSerialize(DeSerializer deserializer, string fieldname, object value)
        {
            // Base fields take priority. Colors and the pattern replace the current instances
            // rather than being copied into them. The pattern is stored as it was read, which
            // already includes its angle and scale. The block goes through ModifyBlock so its
            // references stay registered.
            if (base.DeSerialize(deserializer, fieldname, value)) return true;
            if (fieldname == "FillMode")
                this.mFillMode = (VdConstFill)value;
            else if (fieldname == "Solid2dTransparency")
                this.mSolid2dTransparency = (byte)value;
            else if (fieldname == "DrawBoundary")
                this.mDrawBoundary = (bool)value;
            else if (fieldname == "FillBkColor")
                this.mFillBkColor = (vdColor)value;
            else if (fieldname == "FillColor")
                this.mFillColor = (vdColor)value;
            else if (fieldname == "HatchBlock")
                ModifyBlock((vdBlock)value);
            else if (fieldname == "HatchScale")
                this.mhatchScale = (double)value;
            else if (fieldname == "HatchAngle")
                this.mhatchAngle = (double)value;
            else if (fieldname == "HatchImage")
                this.mhatchImage = (vdImageDef)value;
            else if (fieldname == "HatchPattern")
                this.mHatchPattern = (vdHatchPattern)value;
            else if (fieldname == "gradientType")
                this.mGradientType = (vdGdiPenStyle.GradientType)value;
            else if (fieldname == "gradientAngle")
                this.mGradientAngle = (double)value;
            else if (fieldname == "gradientColor2")
                this.mGradientColor2 = (vdColor)value;
            else if (fieldname == "HatchMode")
                this.mHatchingMode = (vdRender.HatchingMethod)value;
            else if (fieldname == "HatchOrigin")
                this.mOrigin = (gPoint)value;
            else if (fieldname == "BlockOffsetXdir")
                this.mBlockOffsetXdir = (double)value;
            else if (fieldname == "BlockOffsetYdir")
                this.mBlockOffsetYdir = (double)value;
            else
                return false;
            return true;
        }

        protected override void OnOwnerChanged()
        {
            base.OnOwnerChanged();
            // The hatch block lists this object as a reference only while an owner is set, and
            // this keeps the list in step as the owner changes.
            if (mhatchBlock == null) return;
            if (Owner == null)
                this.mhatchBlock.RemoveReferenceObject(this);
            else
                this.mhatchBlock.AddReferenceObject(this);
        }

        protected override void OnDocumentSelected(vdDocument document)
        {
            base.OnDocumentSelected(document);
            // Calling ModifyBlock with the current block removes and re-adds this object's
            // reference for the selected document.
            this.ModifyBlock(this.mhatchBlock);
        }
        private void ModifyBlock(vdBlock newBLock)
        {
            // The reference is taken off the old block before the switch. With the same block, the
            // reference is removed and then added back.
            if (mhatchBlock != null)
                this.mhatchBlock.RemoveReferenceObject(this);
            this.mhatchBlock = newBLock;
            // Without an owner the new block is stored but not registered. OnOwnerChanged
            // registers it once an owner is set.
            if (Owner != null && this.mhatchBlock != null)
                this.mhatchBlock.AddReferenceObject(this);
        }
    }
}
