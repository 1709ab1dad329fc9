/*
 * Describes how one drawing primitive is stroked and filled: color, transparency, material
 * lighting values, line type and scale, pen width, texture binding and gradient fill. Reads go
 * through a resolution chain: when a ByBlock flag is set and previousPenStyle points to another
 * pen, the value comes from that pen; several color-related values then fall back to the palette
 * entry at IndexId once a palette is attached with SetReferencePalette, and finally to the pen's
 * own fields. Setters write the own fields and clear the matching ByBlock flag so the value stops
 * being inherited. While IsLock is true most setters and CopyFrom leave the pen unchanged.
 * GetPixelWidth turns the stored width into device pixels, and GetBrush and
 * CreateGradientFillBrush turn material or gradient settings into System.Drawing brushes.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using MiviTro.Geometry; 
using System.Drawing;
using System.Drawing.Drawing2D;
using MiviTro.Serialize;
using Matrix = MiviTro.Geometry.Matrix;


namespace MiviTro.Render
{
	/// <summary>  
	/// this class represents a GDI device penstyle
	/// </summary>  
	public class vdGdiPenStyle:IvdGdiPenStyle
	{
		/// <summary>
		/// Bit flags naming which values this pen inherits from previousPenStyle instead of its own
		/// fields; TestPreviousPen checks one bit at a time, so any combination is valid.
		/// </summary>
		[Flags(), ComVisible(true)]
		public enum ByblockTypeEnum : int
		{
			None = 0,
			Color = 1,
			AlphaBlending = 2,
			LineWeight = 4,
			LineType = 8,
			/// <summary>
			/// All is 1|2|4|8 = 15. The render-based constructor starts from this value so that
			/// every group is inherited until a setter clears its bit.
			/// </summary>
			All = Color | AlphaBlending | LineWeight | LineType 
		}
		///<summary>
		///specifies a valid gradient type.   
		/// </summary>
		///<remarks>   
		///Added for SCR 55951
		///</remarks>
		[TypeConverter(typeof(EnumTypeConverter)), Editor(typeof(FlagEnumUIEditor), typeof(System.Drawing.Design.UITypeEditor)), ComVisible(true)]
		public enum GradientType : int
		{

			/// <summary>
			/// The gradient has normal color blend.
			/// </summary>
			None = 0,
			/// <summary>
			/// Linear gradient.
			/// </summary>
			Linear = 1,
			/// <summary>
			/// Spherical gradient.
			/// </summary>
			Spherical,
			/// <summary>
			/// Linear gradient with color blending inverted.
			/// </summary>   
			LinearInverted,
			/// <summary>
			/// Spherical gradient with color blending inverted.
			/// </summary>   
			SphericalInverted,
			/// <summary>
			/// HemiSpherical gradient.
			/// </summary>   
			HemiSpherical,
			/// <summary>
			/// HemiSpherical gradient with color blending inverted.
			/// </summary>
			HemiSphericalInverted,
		};
		/// <summary>
		/// Lw widths are lineweights in hundredths of a millimetre, converted with DPI; Std widths
		/// are drawing units, converted with the current matrix scale and pixel size (see
		/// GetPixelWidth).
		/// </summary>
		public enum PenWidthType
		{
			Lw,
			Std
		}

		/// <summary>
		/// The three enum-valued properties are kept as single bytes in the underscore fields below
		/// and cast on each access; the enums involved all fit in a byte.
		/// </summary>
		ByblockTypeEnum mByBlockType
		{
			get { return (ByblockTypeEnum)_mByBlockType; }
			set { this._mByBlockType = (byte)value; }
		}
        GradientType mGradientType { get { return (GradientType)_mGradientType; } set { this._mGradientType = (byte)value; } }

		PenWidthType mWidthType { get { return (PenWidthType)_mWidthType; } set { this._mWidthType = (byte)value; } }
		/// <summary>
		/// Pen whose values are read whenever the matching ByBlock bit is set; TestPreviousPen
		/// ignores it when it is null or this same instance, which stops self-recursion.
		/// </summary>
		internal vdGdiPenStyle previousPenStyle = null;

		/// <summary>
		/// Holds color, transparency, the lighting values and the print-style values. Setters write
		/// here directly even when the getters resolve through the previous pen or the palette.
		/// </summary>
		vdGdiPenStyleMaterialExtra mExtra = vdGdiPenStyleMaterialExtra.CreateDefault(); 
        /// <summary>
        /// Packed as R | G&lt;&lt;8 | B&lt;&lt;16 with no alpha; uint.MaxValue cannot be produced
        /// by that packing, so it serves as the "no second gradient color" marker.
        /// </summary>
        uint mGradientColor2 = uint.MaxValue;
        float mGradientAngle = 0;
        bool mIsLock = false;
        Brush mGradientBrush = null;
        ImageBind mMaterialBind = null;
        Matrix mMaterialMatrix = null;
		vdGdiPenStyles mPalette = null;
		LineType mlinetype=null;
        /// <summary>
        /// Default None means a pen built without a render inherits nothing from previousPenStyle.
        /// </summary>
        byte _mByBlockType = (byte)ByblockTypeEnum.None;
        byte _mGradientType = (byte)GradientType.None;
		byte _mWidthType = (byte)PenWidthType.Std;
        /// <summary>
        /// -1 means no palette entry, so the own color is used; -2 marks the background color (see
        /// IsBackgroundColor); 0 or more selects an entry in mPalette.
        /// </summary>
        short mIndexId = -1;
        float mLinetypeScale = 1;
        /// <summary>
        /// Zero is a special case in GetPixelWidth, which then falls back to the print-style
        /// lineweight or the minimum pen width instead of scaling.
        /// </summary>
        float mwidth = 0;
		/// <summary>
		/// Creates a new instance.
		/// </summary>
		/// <param name="rgbcolor"></param>
		/// <param name="alphaBlending"></param>
		public vdGdiPenStyle(Color rgbcolor, byte alphaBlending)
        {
			// Transparency is stored inside the material extra, so AlphaBlending reads and writes
			// this same slot.
			mExtra.Transparency = alphaBlending; 
            mExtra.Color = rgbcolor; 
        }
		/// <summary>
		/// Creates a new instance.
		/// </summary>
		public vdGdiPenStyle()
        {

        }
		/// <summary>
		/// Creates a new instance.
		/// </summary>
		/// <param name="rgbcolor"></param>
		/// <param name="alphaBlending"></param>
		/// <param name="IsWidthDU"></param>
		/// <param name="width"></param>
		public vdGdiPenStyle(Color rgbcolor, byte alphaBlending, bool IsWidthDU, double width)
        {
            mExtra.Color = rgbcolor;
			mExtra.Transparency = alphaBlending;
            // True stores the width in drawing units (Std); false stores it as a lineweight, where
            // SetLwWidth clamps negative values to 0.
            if (IsWidthDU)
            {
                SetStdWidth(width);
            }
            else
            {
                SetLwWidth(width, null);
            }
        }
		/// <summary>
		/// Creates a new instance.
		/// </summary>
		/// <param name="rgbcolor"></param>
		/// <param name="linetype"></param>
		/// <param name="linetypescale"></param>
		public vdGdiPenStyle(Color rgbcolor, LineType linetype, double linetypescale)
        {
            mExtra.Color = rgbcolor;
            this.mlinetype = linetype;
            mLinetypeScale = (float)linetypescale;
        }
		/// <summary>
		/// Creates a new instance.
		/// </summary>
		/// <param name="render"></param>
		/// <param name="linetype"></param>
		/// <param name="linetypescale"></param>
		public vdGdiPenStyle(vdRender render , LineType linetype, double linetypescale):this(render)
		{
			// The chained constructor sets All only when render is non-null; the test keeps the
			// xor from turning the bit on when the flags are still None. Clearing it makes the
			// given line type and scale take effect instead of the previous pen's.
			if ((mByBlockType & ByblockTypeEnum.LineType) != 0)
			{
				mByBlockType ^= ByblockTypeEnum.LineType;
			}
            this.mlinetype = linetype;
            mLinetypeScale = (float)linetypescale;
		}
		/// <summary>
		/// Creates a new instance.
		/// </summary>
		/// <param name="render"></param>
		public vdGdiPenStyle(vdRender render)
		{          
			if (render == null) return;
			CopyFrom(render.PenStyle);
			// Set after CopyFrom because CopyFrom overwrites mByBlockType with the source pen's
			// flags; every value group starts out inherited.
			mByBlockType = vdGdiPenStyle.ByblockTypeEnum.All; 
		}
		/// <summary>
		/// Sets isbackground to color Index
		/// </summary>
		/// <param name="render"></param>
		/// <param name="isBackground"></param>
		public vdGdiPenStyle(vdRender render, bool isBackground):this(render)
		{
			// With the Color bit cleared, IndexId and color no longer resolve through
			// previousPenStyle, so the -2 marker below is what IsBackgroundColor sees.
			if (isBackground)
			{
				mByBlockType ^= ByblockTypeEnum.Color;
				mIndexId = -2;
			}
		}
		/// <summary>
		/// Copy's all properties of another vdGdiPenStyle.
		/// </summary>
		/// <param name="penstyle"></param>
		public vdGdiPenStyle(vdGdiPenStyle penstyle)
		{
			CopyFrom(penstyle); 
		}
		/// <summary>
        /// Gets or sets extra properties(Reflection,refraction e.t.c).
		/// </summary>
		public vdGdiPenStyleMaterialExtra Extra
		{
            get
            {
                // Color and material values come from the previous pen first, then from the
                // palette entry, and only then from this pen's own extra.
                if (TestPreviousPen(ByblockTypeEnum.Color))
                    return previousPenStyle.Extra;

                // The palette's entry is read through its own mExtra field, so that entry's
                // ByBlock flags and palette link are not followed.
                if (mIndexId >= 0 && mPalette != null)
                    return mPalette[mIndexId].mExtra;

                return mExtra; 
            }
            set
            {
                mExtra = value;
                if (mByBlockType != ByblockTypeEnum.None)
                {
                    // Clears only the Color and AlphaBlending bits. Example: flags All (15) &
                    // (1|2) = 3, and 15 ^ 3 = 12, so LineWeight and LineType stay inherited.
                    mByBlockType ^= mByBlockType & (ByblockTypeEnum.Color | ByblockTypeEnum.AlphaBlending);
                }
            }
		}
        public double Transmit
        {
            get
            {
                return Extra.Transmit;
            }
            set
            {
                // The lighting setters below share one pattern: ignored while locked, write the
                // own extra, then clear only the Color bit, since these values resolve through the
                // Color branch of Extra.
                if (mIsLock)
                    return;
                mExtra.Transmit = value;
                if (mByBlockType != ByblockTypeEnum.None)
                {
                    mByBlockType ^= mByBlockType & ByblockTypeEnum.Color;
                }
            }

        }
        public double Ambient
        {
            get
            {
                return Extra.Ambient;
            }
            set
            {
                if (mIsLock)
                    return;
                mExtra.Ambient = value;
                if (mByBlockType != ByblockTypeEnum.None)
                {
                    mByBlockType ^= mByBlockType & ByblockTypeEnum.Color;
                }
            }

        }
        public double Diffuse
        {
            get
            {
                return Extra.Diffuse;
            }
            set
            {
                if (mIsLock)
                    return;
                mExtra.Diffuse = value;
                if (mByBlockType != ByblockTypeEnum.None)
                {
                    mByBlockType ^= mByBlockType & ByblockTypeEnum.Color;
                }
            }

        }
        public double Specular
        {
            get
            {
                return Extra.Specular;
            }
            set
            {
                if (mIsLock)
                    return;
                mExtra.Specular = value;
                if (mByBlockType != ByblockTypeEnum.None)
                {
                    mByBlockType ^= mByBlockType & ByblockTypeEnum.Color;
                }
            }

        }
        public double Roughness
        {
            get
            {
                return Extra.Roughness;
            }
            set
            {
                if (mIsLock)
                    return;
                mExtra.Roughness = value;
                if (mByBlockType != ByblockTypeEnum.None)
                {
                    mByBlockType ^= mByBlockType & ByblockTypeEnum.Color;
                }
            }

        }
        public double Reflection
        {
            get
            {
                return Extra.Reflection;
            }
            set
            {
                if (mIsLock)
                    return;
                mExtra.Reflection = value;
                if (mByBlockType != ByblockTypeEnum.None)
                {
                    mByBlockType ^= mByBlockType & ByblockTypeEnum.Color;
                }
            }

        }
        public double Refraction
        {
            get
            {
                return Extra.Refraction;
            }
            set
            {
                if (mIsLock)
                    return;
                mExtra.Refraction = value;
                if (mByBlockType != ByblockTypeEnum.None)
                {
                    mByBlockType ^= mByBlockType & ByblockTypeEnum.Color;
                }
            }
        }
        public double Metallic
        {
            get
            {
                return Extra.Metallic;
            }
            set
            {
                if (mIsLock)
                    return;
                mExtra.Metallic = value;
                if (mByBlockType != ByblockTypeEnum.None)
                {
                    mByBlockType ^= mByBlockType & ByblockTypeEnum.Color;
                }
            }

        }

		/// <summary>
		/// Gets or sets the gradient type.
		/// </summary>
        public GradientType gradientTypeProp
        {
            get
            {
                return this.mGradientType;
            }
            set
            {
                if (mIsLock)
                    return;
                this.mGradientType = value;
            }
        }
		/// <summary>
		/// Gets or sets the gradient color.
		/// </summary>
        public Color gradientColor2
        {
            get
            {
                // The marker value maps to Color.Empty, which CreateGradientFillBrush reads as
                // "use the background color".
                if (mGradientColor2 == uint.MaxValue) return Color.Empty;
                // Unpacks through the three-byte FromArgb overload: low byte red, next green,
                // third blue, with alpha forced to 255. Example: packed 1971210 gives (10, 20,
                // 30).
                return FromArgb((byte)mGradientColor2, (byte)((ushort)mGradientColor2 >> 8), (byte)(mGradientColor2 >> 16));
            }
            set
            {
                if (mIsLock)
                    return;
                if (value == Color.Empty)
                {
                    this.mGradientColor2 = uint.MaxValue;
                    return;
                }
                // Alpha is dropped, so a translucent color reads back opaque. Example: (10, 20,
                // 30) packs to 10 + 20·256 + 30·65536 = 1971210.
                this.mGradientColor2 = (uint)value.R | ((uint)value.G << 8) | ((uint)value.B << 16);
            }
        }
		/// <summary>
		/// Gets or sets the gradient angle when the 
		/// <see cref="gradientTypeProp"/> is Linear.
		/// </summary>
        public double gradientAngle
        {
            get
            {
                return this.mGradientAngle;
            }
            set
            {
                if (mIsLock)
                    return;
                this.mGradientAngle = (float)value;
            }
        }

        public IvdPrintStyleValues PrintingExtra
        {
            get
            {
                return Extra.mPrintingExtra;
            }
            set
            {
                mExtra.mPrintingExtra = value; 
            }
        }

        public double PrintingExtraWidth
        {
            get
            {
				// -1 tells callers that no print style is attached, as opposed to a real
				// lineweight of 0.
				if (PrintingExtra == null) return -1;
                return PrintingExtra.LineWeight;
            }
        }

        /// <summary>
        /// Get or Sets the material bind.
        /// </summary>
        public ImageBind MaterialBind
        {
            get
            {
                // Same resolution order as Extra, driven by the Color bit; the palette entry's
                // bind is read from its raw field.
                if (TestPreviousPen(ByblockTypeEnum.Color))
                    return previousPenStyle.MaterialBind;
                if (mIndexId >= 0 && mPalette != null)
                    return mPalette[mIndexId].mMaterialBind;

                return this.mMaterialBind;
            }
            set
            {
                if (mIsLock)
                    return;
                this.mMaterialBind = value;

                if (mByBlockType != ByblockTypeEnum.None)
                {
                    mByBlockType ^= mByBlockType & ByblockTypeEnum.Color;
                }
            }
        }

        /// <summary>
        /// Gets or sets the material matrix applying transformations to material.
        /// </summary>
        public Matrix MaterialMatrix
        {
            get
            {
                if (TestPreviousPen(ByblockTypeEnum.Color))
                    return previousPenStyle.MaterialMatrix;
                if (mIndexId >= 0 && mPalette != null)
                    return mPalette[mIndexId].MaterialMatrix;

                // Lazily builds and caches a matrix that corrects for the image's aspect ratio; it
                // stays null when there is no bind, and a later bind change does not rebuild a
                // cached matrix.
                if (mMaterialMatrix == null )
                {
                    if( mMaterialBind != null)
                    { 
                    mMaterialMatrix = new Matrix();
                    // Example: a 200×100 image gives ratio 0.5 and scaleY 0.5, so the matrix
                    // scales Y by 2 and leaves X at 1.
                    double ratio = (double)mMaterialBind.Height / (double)mMaterialBind.Width;

                    double scaleX = 1;
                    double scaleY = scaleX * ratio;

                    mMaterialMatrix.ScaleMatrix(1 / scaleX, 1 / scaleY, 1.0);
                }
                }
                return this.mMaterialMatrix;
            }
            set
            {
                if (mIsLock)
                    return;
                this.mMaterialMatrix = value;

                if (mByBlockType != ByblockTypeEnum.None)
                {
                    mByBlockType ^= mByBlockType & ByblockTypeEnum.Color;
                }
            }
        }
		/// <summary>
		/// Gets or sets alphablending.
		/// </summary>
        public byte AlphaBlending
        {
            get
            {
                // Transparency skips the palette and only follows the previous pen through its own
                // AlphaBlending bit.
                if (TestPreviousPen(ByblockTypeEnum.AlphaBlending))
                    return previousPenStyle.AlphaBlending;
                return mExtra.Transparency;
            }
            set
            {
                if (mIsLock)
                    return;
				mExtra.Transparency = value;
                if (mByBlockType != ByblockTypeEnum.None)
                {
                    mByBlockType ^= mByBlockType & ByblockTypeEnum.AlphaBlending;
                }
            }
        }

		/// <summary>
		/// Gets or sets the linetype scale.
		/// </summary>
        public double LineTypeScale
        {
            get
            {
                if (TestPreviousPen(ByblockTypeEnum.LineType))
                    return previousPenStyle.LineTypeScale;
                return this.mLinetypeScale;
            }
            set
            {
                if (mIsLock)
                    return;
                this.mLinetypeScale = (float)value;
            }
        }

		/// <summary>
		/// Gets or sets the linetype.
		/// </summary>
        public LineType LineType
        {
            get
            {
				// A print style with a fixed pattern overrides the object's line type before the
				// ByBlock and null checks; an unlisted flag falls through to the normal
				// resolution.
				if (PrintingExtra != null && PrintingExtra.LineType != PSLineTypeFlag.UseObject)
				{
					switch (PrintingExtra.LineType)
					{
						case PSLineTypeFlag.Solid:return LineType.SolidDefault;
						case PSLineTypeFlag.Dashed:return LineType.DPI_DASH;
						case PSLineTypeFlag.Dotted:return LineType.DPI_DOT;
						case PSLineTypeFlag.DashDot:return LineType.DPI_DASHDOT;
						case PSLineTypeFlag.DashDotDot:return LineType.DPI_DASHDOTDOT;
						default: break;
					}					
				}
				// A null own line type yields the solid default before the LineType bit is tested,
				// so in that case the previous pen's line type is not used.
				if (mlinetype == null) return LineType.SolidDefault; 
                if (TestPreviousPen(ByblockTypeEnum.LineType))
                    return previousPenStyle.LineType;
				return this.mlinetype;
            }
            set
            {
                if (mIsLock)
                    return;
                this.mlinetype = value;
                if (mByBlockType != ByblockTypeEnum.None)
                {
                    mByBlockType ^= mByBlockType & ByblockTypeEnum.LineType;
                }
            }
        }
		/// <summary>
        /// Gets or sets the color. 
		/// </summary>
		public Color color
		{
			get
			{
                // The background marker (-2) takes the palette's background color instead of any
                // stored color.
                if (mPalette != null && IsBackgroundColor)
                    return mPalette.Background;

                Color incolor = Extra.Color;
                // Print styles can override the color, dim it by Intensity and convert it to gray,
                // in that order.
                if (PrintingExtra != null && !PrintingExtra.IsEmpty)
                {
					if (!PrintingExtra.color.IsEmpty) incolor = PrintingExtra.color ;
					double dr = incolor.R; double dg = incolor.G; double db = incolor.B;
					// Intensity is a percentage; 100 or more, or a negative value, leaves the
					// color unchanged. Example: (200,100,50) at 50 becomes (100,50,25).
					if (PrintingExtra.Intensity < 100 && PrintingExtra.Intensity >= 0)
					{
						double ratio = PrintingExtra.Intensity / 100.0;
						dr *= ratio; dg *= ratio; db *= ratio; 
					}
					if (PrintingExtra.GrayScale)
					{
						// Luma weights. Example: (100,50,25) gives 29.9 + 29.35 + 2.85 = 62.1,
						// which the int cast truncates to 62.
						double gray = dr * 0.299 + dg * 0.587 + db * 0.114;
						dr = gray; dg = gray; db = gray;
					}
					incolor = Color.FromArgb((int)dr, (int)dg, (int)db); ;
                }
                return incolor;
			}
			set
			{
                if (mIsLock) return;
                mExtra.Color = value;
                if (mByBlockType != ByblockTypeEnum.None)
                {
                    mByBlockType ^= mByBlockType & ByblockTypeEnum.Color;
                }
                // Setting an explicit color drops the palette link, so the new color is not hidden
                // by a palette entry.
                mIndexId = -1;
			}
		}

		/// <summary>
		/// Gets the pen width.
		/// </summary>
		public double PenWidth
		{
			get
			{
				return this.mwidth;
			}
		}

		/// <summary>
		/// Gets the <see cref="PenWidthType"/>
		/// </summary>
		public PenWidthType PenWidthTypeProp
		{
			get
			{
				return this.mWidthType;
			}
		}

		/// <summary>
		/// Get a system color from penstyle.
		/// </summary>
		public Color GetFinalColor(vdRender render)
        {
            if (render != null)
                return render.GetFinalColor(color, AlphaBlending);
			return color; 
		}
		/// <summary>
		/// Gets the pen width in pixel device.
		/// </summary>
		public float GetPixelWidth(vdRender render)
		{


			// Only lineweight widths are inherited; a Std width on this pen is used even when the
			// LineWeight bit is set.
			if (mWidthType == PenWidthType.Lw && TestPreviousPen(ByblockTypeEnum.LineWeight))
				return previousPenStyle.GetPixelWidth(render);
			// Zero width, or a lineweight while lineweight display is off, uses fallbacks instead
			// of scaling the stored width.
			if (mwidth == 0 ||
				(mWidthType == PenWidthType.Lw && !(render.GlobalProperties.LineWeightDisplay)))
			{
                // Returns 0 while a display list is being built, whatever the print settings.
                if (render.IsCreatingList)
                    return 0;
				// When printing a palette-indexed pen, a print-style lineweight in millimetres
				// becomes pixels. Example: 0.5 mm at 600 dpi gives 0.5·600/25.4 ≈ 11.8.
				if (render.IsPrinting && render.Palette != null && this.IndexId >= 0 &&
					this.IndexId < render.Palette.Count)
				{
                    if (this.PrintingExtra != null &&  this.PrintingExtra.LineWeight >= 0 && render.GlobalProperties.LineWeightDisplay)
                        return (float)(this.PrintingExtra.LineWeight * render.DpiY / 25.4);
				}
                // A negative MinPenWidth, or any print job, gives a width of DpiY·|MinPenWidth|;
                // otherwise the pen gets width 0.
                if (render.GlobalProperties.MinPenWidth < 0 || render.IsPrinting)
                    return render.DpiY * Math.Abs(render.GlobalProperties.MinPenWidth); 
		        return 0f;
			}
            if (mWidthType == PenWidthType.Std)
            {
                // Drawing-unit width scaled by the current transform and divided by the size of
                // one pixel in drawing units.
                return (float)(mwidth * render.CurrentMatrixScale() / render.PixelSize);
            }
			else if (mWidthType == PenWidthType.Lw)
			{
				// The owner supplies the print scale; the second formula is used only for a
				// paper-space print with a positive scale.
				IgrPrinterProperties pinfo = render.OwnerObject as IgrPrinterProperties;
                if (pinfo == null || !render.IsPrinting || pinfo.IsModelLayout || pinfo.PrintScaleValue <= 0)
                { //No printing
                    // mwidth is in hundredths of a millimetre. Example: 25 at 96 dpi gives
                    // 0.25·96/25.4 ≈ 0.945 pixels.
                    return (float)(mwidth / 100.0 * render.DpiY / 25.4);
                }
                else
                { //printing
                    // Scales the lineweight by the viewport scale over the print scale, then
                    // converts to pixels; Abs guards against a negative viewport scale.
                    return (float)(Math.Abs(mwidth/100.0 * render.VportScale / pinfo.PrintScaleValue) / render.PixelSize);
                }
			}
			return 0;
		}
		/// <summary>
		/// Set the width to standard size
		/// </summary>
		/// <param name="width"></param>
		public void SetStdWidth(double width)
		{
			if (mIsLock) return;
			mwidth = (float)width;
			mWidthType = PenWidthType.Std;
		}
		/// <summary>
		/// Set the width to lignweight
		/// </summary>
		/// <param name="width"></param>
		/// <param name="printerscale">obsorete</param>
		public void SetLwWidth(double width, DoubleArray printerscale)
		{
            if (mIsLock)
                return;
			// Negative lineweights are clamped to 0, which then uses the zero-width fallback in
			// GetPixelWidth.
			mwidth = (float)Math.Max(0,width);
			mWidthType = PenWidthType.Lw;
			if (mByBlockType != ByblockTypeEnum.None)
			{
				mByBlockType ^= mByBlockType & ByblockTypeEnum.LineWeight;
			}
		}

		/// <summary>
		/// While true, most setters, both width setters and CopyFrom return without changing
		/// anything.
		/// </summary>
		internal bool IsLock 
        {
            get
            {
                return mIsLock;
            }
            set
            {
                mIsLock = value;
            }
        }
		internal void SetReferencePalette(vdGdiPenStyles palette)
		{
			this.mPalette = palette;
		}
		internal bool IsForgroundColor
		{
			get
			{
				if (TestPreviousPen(ByblockTypeEnum.Color))
					return previousPenStyle.IsForgroundColor;
				// Palette slot 6 counts as foreground only when its transparency matches this
				// pen's, as resolved through AlphaBlending.
				return (IndexId == 6 && mPalette != null && mPalette[6].AlphaBlending == this.AlphaBlending);
			}
		}
        internal bool IsBackgroundColor
        {
            get
            {
                if (TestPreviousPen(ByblockTypeEnum.Color))
                    return previousPenStyle.IsBackgroundColor;
                // Reads IndexId through its getter, so an inherited color index is tested when the
                // Color bit is set.
                return (IndexId == -2);
            }
        }

		/// <summary>
		/// Gets or sets the color index in a color palete.
		/// </summary>
        public int IndexId
        {
            get
            {
                if (TestPreviousPen(ByblockTypeEnum.Color))
                    return previousPenStyle.IndexId;
                return mIndexId;
            }
            set
            {
                if (mIsLock) return;
                mIndexId = (short)value;
                if (mByBlockType != ByblockTypeEnum.None)
                {
                    mByBlockType ^= mByBlockType & ByblockTypeEnum.Color;
                }
            }
        }
		/// <summary>
		/// byblockproperties
		/// </summary>
		public ByblockTypeEnum ByBlockProperties
		{
			get
			{
				return mByBlockType; 
			}
			set
			{
				mByBlockType = value; 
			}
		}

		bool TestPreviousPen(ByblockTypeEnum testFlag)
		{
			// ReferenceEquals blocks a pen that lists itself as previous pen, which would
			// otherwise recurse in every getter.
			if (previousPenStyle != null && !ReferenceEquals(this.previousPenStyle, this) && (this.mByBlockType & testFlag) != 0)
			{
				return true;
			}
			return false;
		}
		public void CopyFrom(vdGdiPenStyle obj, bool copyMaterials)
		{
			if (mIsLock) return;

			if( obj == null) return;
			// Reads go through the public getters, so values obj inherits from its previous pen or
			// palette are copied as plain values; the line type can also come back as the
			// print-style override.
			this.mLinetypeScale = (float)obj.LineTypeScale;
			this.mlinetype = obj.LineType;
			this.mwidth = obj.mwidth;
			this.mWidthType = obj.mWidthType;
            if (copyMaterials)
            {
                this.mMaterialBind = obj.MaterialBind;
                this.mMaterialMatrix = obj.MaterialMatrix;
            }
            // The gradient brush, palette link, lock state and previous pen are not copied; only
            // the gradient settings are.
            this.mGradientType = obj.mGradientType;
            this.mGradientColor2 = obj.mGradientColor2;
            this.mGradientAngle = obj.mGradientAngle;
			// Takes the resolved extra, which may be the previous pen's or the palette entry's
			// extra rather than obj's own.
			this.mExtra = obj.Extra;
			mIndexId = (short)obj.IndexId; 
             
			// Copied raw and last, so this pen inherits the same groups obj does, while holding
			// obj's resolved values as its own fallback.
			this.mByBlockType = obj.mByBlockType;		
		}

        internal Brush GetBrush(Brush selectedbrush, vdRender render)
        {
            ImageBind bind = this.MaterialBind; 
            if (bind != null)
            {
                double imageratio = 1.0;
                // imageratio is returned by the bind and used below to scale texture pixels to the
                // unit square.
                TextureBrush brush = bind.CreateTextureBrush(this.AlphaBlending, render.FadeEffect, render.BkColor, ref imageratio);
				brush.WrapMode = WrapMode.Clamp;

				// The steps are applied in order: half-pixel offset and vertical placement, scale
				// to unit size, inverse material transform, horizontal mirror, world-to-pixel
				// mapping; reordering them changes where the texture lands.
				Matrix it = new Matrix();

				it.TranslateMatrix(0.5, bind.Height - 1.5, 0);
				it.ScaleMatrix(1.0 / (imageratio * bind.Width), 1.0 / (imageratio * bind.Height), 1.0);

				// The inverse is used because the material matrix maps drawing space into texture
				// space, while the brush needs texture to device.
				it.Multiply(this.MaterialMatrix.GetInvertion());
				// Mirrors X in texture space before the world-to-pixel step; this happens after
				// the material transform, so it does not change it.
				it.ScaleMatrix(-1, 1, 1);

				// Finishes in device pixels, so the brush must be rebuilt when the view changes.
				it.Multiply(render.World2Pixelmatrix);
				brush.Transform = it.GetSystemMatrix();
                return brush;
            }
            return GetBrush(selectedbrush);
        }

        internal Brush GetBrush(Brush selectedbrush)
        {
            // A gradient brush made by CreateGradientFillBrush takes priority over the caller's
            // brush; this pen keeps ownership and disposes it.
            if (mGradientBrush != null)
                return mGradientBrush;
            return selectedbrush;
        }

        /// <summary>
        /// Destroy allocated resources
        /// </summary>
        public void DisposeGradientFillBrush()
        {
            if (this.mGradientBrush != null)
                this.mGradientBrush.Dispose();
            this.mGradientBrush = null;

        }

        /// <summary>
        /// Create a gradient brush.
        /// </summary>
        /// <param name="render"></param>
        /// <param name="box"></param>
        public void CreateGradientFillBrush(vdRender render, Box box)
        {
			if (this.gradientTypeProp == GradientType.None)
				return;
			Matrix matrix1 = new Matrix();
            // Moves the box center to the origin and scales the box to unit size. Example: a 10×4
            // box centered at (5,2) maps (10,4) to (0.5,0.5) before rotation.
            matrix1.TranslateMatrix(box.MidPoint * (-1.0));

            matrix1.ScaleMatrix(1.0 / box.Width, 1.0 / box.Height, 1.0);
            matrix1.RotateZMatrix(Globals.DegreesToRadians(this.gradientAngle) * -1.0);
            // Goes through the MaterialMatrix setter, so it is skipped while locked and clears the
            // Color ByBlock bit.
            this.MaterialMatrix = matrix1;
		    
            // The brush is built only for the GDI+ renderer, from the box's pixel rectangle; other
            // renderers use only the material matrix.
            if (render.ActiveRender is GDIPlusRender) //gdi+ only
                CreateGradientFillBrush(render, box.GetTransformRectangle(render.World2Pixelmatrix));
       
        }
		/// <summary>
		/// Create a gradient brush.
		/// </summary>
		/// <param name="render"></param>
		/// <param name="rect1"></param>
		public void CreateGradientFillBrush(vdRender render, Rectangle rect1)
        {
            // An empty rectangle returns early and leaves any earlier brush in place, since GDI+
            // gradient brushes cannot be built on zero size.
            if (rect1.Width == 0 || rect1.Height == 0)
                return; 
            // Dispose the old brush before replacing it; GetBrush would otherwise keep handing out
            // a stale one.
            if (this.mGradientBrush != null)
                mGradientBrush.Dispose();
            this.mGradientBrush = null;

            

			// The second color is the render background unless gradientColor2 is set, which is
			// mapped to a final color with full opacity (255).
			Color gradientColor2 = render.BkColor;
            if (this.gradientColor2 != Color.Empty)
            {
                gradientColor2 = render.GetFinalColor(this.gradientColor2, 255);
            }

			if (gradientTypeProp == GradientType.Linear | gradientTypeProp == GradientType.LinearInverted)
			{
				// System.Drawing measures the angle clockwise, so 360 − angle turns the
				// counterclockwise gradientAngle into that convention. Example: 30° becomes 330°.
				LinearGradientBrush lgrad = new LinearGradientBrush(rect1, render.SystemPenColor, gradientColor2, (float)(360 - this.gradientAngle));
				lgrad.WrapMode = WrapMode.Tile;
				// A triangular blend with focus 0 puts the end color at the start and fades back
				// to the start color, which swaps the two ends.
				if (gradientTypeProp == GradientType.LinearInverted)
					lgrad.SetBlendTriangularShape(0);
				mGradientBrush = lgrad;
			}
			else if (gradientTypeProp == GradientType.Spherical || gradientTypeProp == GradientType.SphericalInverted)
			{   
				// The center uses integer halves, so odd sizes round down by half a pixel.
				PointF pt = new PointF((float)(rect1.Left + rect1.Width / 2), 
				   (float)(rect1.Top + rect1.Height / 2));
				// The circle's diameter equals the rectangle's diagonal, so it covers the corners.
				// Example: 300×400 gives 500, a circle of radius 250 around the center.
				float rd = (float)Math.Sqrt((double)rect1.Width * rect1.Width + (double)rect1.Height * rect1.Height);
				RectangleF rect2 = new RectangleF(pt.X - rd / 2, pt.Y - rd / 2, rd, rd);
				GraphicsPath path = new GraphicsPath();
				path.AddEllipse(rect2);
				PathGradientBrush pgb = new PathGradientBrush(path);
				pgb.CenterColor = render.SystemPenColor;
				pgb.SurroundColors = new Color[] { gradientColor2 };
				// Only the bell-shape focus differs between the normal and the inverted spherical
				// variant.
				if (gradientTypeProp == GradientType.SphericalInverted)
					pgb.SetSigmaBellShape(1);
				else pgb.SetSigmaBellShape(0);
				System.Drawing.Drawing2D.Matrix bgm = new System.Drawing.Drawing2D.Matrix();
				// Rotates the brush around the rectangle center with the same 360 − angle
				// conversion as the linear case.
				bgm.RotateAt((float)(360 - this.gradientAngle), pt);
				pgb.Transform = bgm;
				mGradientBrush = pgb;
			}
			else if (gradientTypeProp == GradientType.HemiSpherical || gradientTypeProp == GradientType.HemiSphericalInverted)
			{   
				PointF pt = new PointF((float)(rect1.Left + rect1.Width / 2),
					(float)(rect1.Top + rect1.Height / 2));
				float rd = (float)Math.Sqrt((double)rect1.Width * rect1.Width + (double)rect1.Height * rect1.Height);

				// The ellipse is 1.5 times the diagonal. Example: 300×400 gives a diameter of 750.
				rd *= 1.5f;
				RectangleF rect2 = new RectangleF(pt.X - rd / 2, pt.Y - rd / 2, rd, rd);
				GraphicsPath path = new GraphicsPath();
				path.AddEllipse(rect2);
				PathGradientBrush pgb = new PathGradientBrush(path);
				// The center color sits below the rectangle's bottom edge by an eighth of the
				// enlarged diameter (93.75 in the example), which gives the half-sphere look.
				pgb.CenterPoint = new PointF(rect2.Left + rect2.Width / 2, rect1.Bottom + rd / 8 );
				pgb.CenterColor = render.SystemPenColor;
				pgb.SurroundColors = new Color[] { gradientColor2 };
				if (gradientTypeProp == GradientType.HemiSphericalInverted)
					pgb.SetSigmaBellShape(1);
				else pgb.SetSigmaBellShape(0);
				System.Drawing.Drawing2D.Matrix bgm = new System.Drawing.Drawing2D.Matrix();
				bgm.RotateAt((float)(360 - this.gradientAngle), pt);
				pgb.Transform = bgm;
				mGradientBrush = pgb;
			}
		}
		/// <summary>
		/// copy individual
		/// </summary>
		/// <param name="obj"></param>
		public void CopyFrom(vdGdiPenStyle obj)
		{
			this.CopyFrom(obj, true);
		}

		#region Object Members
		public override int GetHashCode()
		{
			// Combines the fields with the multiplier 17; every field used here is also compared
			// in Equals, and a null line type adds nothing.
			int hash = 0;
			if( mlinetype!=null)
				hash = hash * 17 + mlinetype.GetHashCode();
			hash = hash * 17 + mwidth.GetHashCode();
			hash = hash * 17 + mWidthType.GetHashCode();
			hash = hash * 17 + mLinetypeScale.GetHashCode();
			hash = hash * 17 + (mExtra).GetHashCode();
			hash = hash * 17 + mIndexId.GetHashCode();
			hash = hash * 17 + mByBlockType.GetHashCode();
			return hash;
		}
		public override bool Equals(object obj)
		{
			// If parameter is null return false.
			if (obj == null)
			{
				return false;
			}
			// If parameter cannot be cast to vdGdiPenStyle return false.
			vdGdiPenStyle p = obj as vdGdiPenStyle;
			if ((System.Object)p == null)
			{
				return false;
			}
			if (ReferenceEquals(obj, this)) return true;
			// Return true if the fields match:
			return Equals(p);
		}
		public bool Equals(vdGdiPenStyle o)
		{
			// If parameter is null return false:
			if ((object)o == null)
			{
				return false;
			}
			if (ReferenceEquals(o, this)) return true;
			// Return true if the fields match:
			if (mwidth == o.mwidth && mWidthType == o.mWidthType)
			{
				// Line types match when both references are the same (both null included) or when
				// the line type's own Equals says so.
				if (ReferenceEquals(mlinetype, o.mlinetype)
					|| (mlinetype != null && mlinetype.Equals(o.mlinetype)))
				{
					// Compares raw fields, not values resolved through the previous pen or
					// palette, and the material bind only by reference.
					if ((mLinetypeScale == o.mLinetypeScale)
						&& ReferenceEquals(mMaterialBind, o.mMaterialBind)
						&& (ReferenceEquals(mMaterialMatrix, o.mMaterialMatrix)
							|| (mMaterialMatrix != null && mMaterialMatrix.Equals(o.mMaterialMatrix)))
						&& 
						(mGradientType == o.mGradientType) &&
						mGradientColor2.Equals(o.mGradientColor2) && 
						mGradientAngle == o.mGradientAngle
						&& mExtra.Equals(o.mExtra)
						&& mIndexId == o.mIndexId
						&& mByBlockType == o.mByBlockType
						
						)
					{
						return true;
					}
				}
			}
			return false;
		}
		public static bool operator ==(vdGdiPenStyle a, vdGdiPenStyle b)
		{
			// If both are null, or both are same instance, return true.
			if (System.Object.ReferenceEquals(a, b))
			{
				return true;
			}

			// If one is null, but not both, return false.
			if (((object)a == null) || ((object)b == null))
			{
				return false;
			}

			return a.Equals(b);
		}
		public static bool operator !=(vdGdiPenStyle obj1, vdGdiPenStyle obj2)
		{
			return !(obj1 == obj2);
		}

		/// <summary>
		/// Check if two penstyles have equal width.
		/// </summary>
		/// <param name="obj1"></param>
		/// <param name="obj2"></param>
		public static bool AreEqualWidth(vdGdiPenStyle obj1, vdGdiPenStyle obj2)
		{

			// Uses the overloaded ==, which returns true for a null operand without touching
			// fields; only raw width and width type are compared.
			if (obj1 == null || obj2 == null) return false;
			if (System.Object.ReferenceEquals(obj1, obj2))
			{
				return true;
			}


			if (obj1.mwidth.Equals(obj2.mwidth))
			{
				return obj1.mWidthType.Equals(obj2.mWidthType);
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Create a gray color from a color.
		/// </summary>
		/// <param name="color"></param>
		public static Color GetGrayColor(Color color)
		{
			// Same luma weights as the print-style grayscale, with the alpha kept. Example: pure
			// red (255,0,0) gives 76.245, truncated to 76.
			byte value=(byte)(color.R * 0.299 + color.G * 0.587 + color.B * 0.114);
			return vdGdiPenStyle.FromArgb(color.A, value, value, value);
		}

		/// <summary>
		/// Creates a Color from the specified 8-bit color values (alpha, red, green, and blue). 
		/// </summary>
		/// <param name="red"></param>
		/// <param name="green"></param>
		/// <param name="blue"></param>
		/// <param name="alpha"></param>
		public static Color FromArgb(byte alpha, byte red, byte green, byte blue)
		{
            // An alpha of 128 or more sets the top bit, so the packed value exceeds int range and
            // is reinterpreted as negative without an overflow error.
            unchecked
            {
				// Packs ARGB as alpha<<24 | red<<16 | green<<8 | blue. Example: (255,0,0,0) gives
				// 0xFF000000, which is -16777216 as an int.
				return Color.FromArgb(
					(int)(
					((red << 16) | (green << 8) | (blue) | ((alpha) << 24)) & 0xffffffffL));
            }
		}
		/// <summary>
		/// Create from alpha and an other color.
		/// </summary>
		/// <param name="alpha"></param>
		/// <param name="color"></param>
		public static Color FromArgb(byte alpha, Color color)
		{
			// Replaces only the alpha channel and keeps the color's RGB bytes.
			return FromArgb(alpha, color.R, color.G, color.B);
		}

		/// <summary>
		/// Creates a Color from the specified 8-bit color values (red, green, and blue). The alpha value is implicitly 255 (fully opaque). 
		/// </summary>
		/// <param name="red"></param>
		/// <param name="green"></param>
		/// <param name="blue"></param>
		public static Color FromArgb(byte red, byte green, byte blue)
		{
			// Three-byte form with alpha fixed at 255; gradientColor2 uses it to unpack its stored
			// value.
			return FromArgb(255, red, green, blue);
		}


	}
}
