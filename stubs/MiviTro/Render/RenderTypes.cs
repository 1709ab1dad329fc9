// Stand-in: the core of the CAD component is not in the commit. The small render types that the
// slice's pen styles and hatches use, holding values only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using MiviTro.Geometry;

namespace MiviTro.Render
{
    public interface IvdGdiPenStyle { }
    public interface IgrSystemColorPalette { }
    /// <summary>What a pen needs of the layout it prints.</summary>
    public interface IgrPrinterProperties
    {
        bool IsModelLayout { get; }
        double PrintScaleValue { get; }
    }
    public enum PSLineTypeFlag { UseObject = 0, Solid = 1, Dashed = 2, Dotted = 3, DashDot = 4, DashDotDot = 5 }
    /// <summary>The overrides a print style table gives a pen.</summary>
    public interface IvdPrintStyleValues
    {
        PSLineTypeFlag LineType { get; }
        bool IsEmpty { get; }
        Color color { get; }
        int Intensity { get; }
        bool GrayScale { get; }
        double LineWeight { get; }
    }
    [Flags] public enum FLAG_ELEMENT_EX { NONE = 0, HIDE_OFF = 1, IGNORE_LIGHTING = 2 }

    /// <summary>A dash pattern in pixels (DPI_ ones) or drawing units: positive dash, negative gap, zero dot.</summary>
    public partial class LineType
    {
        public readonly double[] Segments;
        public readonly bool IsDpi;
        public LineType(double[] segments, bool isDpi) { Segments = segments ?? new double[0]; IsDpi = isDpi; }
        public bool IsSolid { get { return Segments.Length == 0; } }
        public static readonly LineType SolidDefault = new LineType(null, false);
        public static readonly LineType DPI_DASH = new LineType(new double[] { 12, -6 }, true);
        public static readonly LineType DPI_Hidden = new LineType(new double[] { 6, -3 }, true);
        public static readonly LineType DPI_DOT = new LineType(new double[] { 0, -4 }, true);
        public static readonly LineType DPI_DASHDOT = new LineType(new double[] { 12, -4, 0, -4 }, true);
        public static readonly LineType DPI_DASHDOTDOT = new LineType(new double[] { 12, -4, 0, -4, 0, -4 }, true);
    }

    /// <summary>An image used as the material of a fill.</summary>
    public partial class ImageBind : IDisposable
    {
        public enum ImageInterpolationMode { Default = 0, NearestNeighbor = 1 }
        public ImageInterpolationMode InterpolationMode { get; set; }
        public Image Image { get; private set; }
        public ImageBind() { }
        public ImageBind(Image image) { Image = image; }
        public int Width { get { return Image == null ? 0 : Image.Width; } }
        public int Height { get { return Image == null ? 0 : Image.Height; } }
        public void SelectImage(Image image) { Image = image; }
        /// <summary>Writes the image in the format (the pixel format is the encoder's).</summary>
        public void Export(System.IO.Stream stream, System.Drawing.Imaging.ImageFormat format, System.Drawing.Imaging.PixelFormat pixelFormat)
        {
            if (Image != null) Image.Save(stream, format);
        }
        public void Dispose() { }
        public static implicit operator ImageBind(Image image) { return image == null ? null : new ImageBind(image); }
        public TextureBrush CreateTextureBrush(byte alpha, bool fadeEffect, Color background, ref double imageRatio)
        {
            if (Image == null) return null;
            imageRatio = (double)Image.Width / Math.Max(1, Image.Height);
            return new TextureBrush(Image, WrapMode.Tile);
        }
    }

    /// <summary>The material values of a pen (colour, transparency and light response); a value, copied with the pen.</summary>
    public struct vdGdiPenStyleMaterialExtra
    {
        /// <summary>The print style overrides of the pen (none unless a print style table applies).</summary>
        public IvdPrintStyleValues mPrintingExtra;
        public Color Color;
        public byte Transparency;
        public double Transmit, Ambient, Diffuse, Specular, Roughness, Reflection, Refraction, Metallic;
        public static vdGdiPenStyleMaterialExtra CreateDefault() { return new vdGdiPenStyleMaterialExtra { Color = Color.White, Transparency = 255 }; }
    }

    /// <summary>The settings every render shares.</summary>
    public partial class vdRenderGlobalProperties
    {
        [Flags] public enum SelectionPreviewFlags { OFF = 0, ON = 1, DEFAULT = 2, ON_HIDE_SOLID_REGIONS = 4, HIGHLIGHT_ONLY_WHEN_FINISHED = 8 }
        [Flags] public enum ActionFlags { None = 0, MultiViewDraw = 1 }
        public enum AttributesModeEnum { Normal = 0, On = 1, Off = 2 }
        [Flags] public enum OpenGLUseFontOutLinesFlag { None = 0, DisableLighting = 1 }
        public SelectionPreviewFlags SelectionPreview = SelectionPreviewFlags.DEFAULT;
        public AttributesModeEnum AttributesMode;
        public OpenGLUseFontOutLinesFlag OpenglUseFontOutLines;
        public bool StrechText = true;
        public Color GripRotationColor = Color.Magenta, SplitColor = Color.Gray, SplitHighLightColor = Color.Red, RubberBandColor = Color.Gray;
        public System.Drawing.Size MaxRenderingScreenSize = new System.Drawing.Size(4096, 4096);
        /// <summary>The progress meter of long drawings (reports to nobody unless a document gives its own).</summary>
        public MiviTro.Professional.vdObjects.vdMeterProgress MeterProgress = new MiviTro.Professional.vdObjects.vdMeterProgress(null);
        public static double ScreenScale = 1.0;
        public static double ScreenDPI = 96.0;
        public static bool IsFrontFaceClockWise = false;
        /// <summary>The render the dialogs draw their previews with.</summary>
        public static vdRender CreateFormsPreviewRender() { return new GDIPlusRender(null); }
        public void CopyFrom(vdRenderGlobalProperties from)
        {
            foreach (System.Reflection.FieldInfo f in typeof(vdRenderGlobalProperties).GetFields()) if (!f.IsStatic && !f.IsInitOnly) f.SetValue(this, f.GetValue(from));
        }
        public bool ShowHatches = true;
        public bool IgnoreHatchOsnaps;
        public bool DrawSolidHatchesOnHide = true;
        public bool ApplyLWtoHatchProperties;
        public bool LineWeightDisplay = true;
        /// <summary>The smallest pen width (negative: in inches, always applied).</summary>
        public float MinPenWidth;
        public bool ShowGripsOnActions;
        public int GripSize = 9, PickSize = 5;
        public int GripSizeScaled { get { return GripSize; } }
        public int PickSizeScaled { get { return PickSize; } }
        public Color GripColor = Color.Blue;
        public bool PickAdd;
        public System.Windows.Forms.Keys SelectActionKey = System.Windows.Forms.Keys.Shift;
        public System.Windows.Forms.Cursor StartUpActionCursor;
        /// <summary>Milliseconds a pick may run before waiting messages break it.</summary>
        public int TimerBreakForSelect = 20;
        public int MaxBmpMemorySize = 100000000;
    }
}

namespace MiviTro.Geometry
{
    [Serializable]
    public partial class DoubleArray : MiviTro.Generics.vdArray<double> { }
    [Serializable]
    public partial class Int32Array : MiviTro.Generics.vdArray<int> { }
    [Serializable]
    public partial class ByteArray : MiviTro.Generics.vdArray<byte>
    {
        /// <summary>The little-endian 32-bit integer at the index.</summary>
        public int ReadInt32(int index) { return this[index] | this[index + 1] << 8 | this[index + 2] << 16 | this[index + 3] << 24; }
    }
}

namespace MiviTro.Geometry.GpcWrapper
{
    /// <summary>How an outline combines with the ones before it.</summary>
    public enum ClippingOperation { Intersection = 1, XOr = 2, Union = 3 }
}
