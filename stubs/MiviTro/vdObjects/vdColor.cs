// Stand-in: the core of the CAD component is not in the commit. A figure colour: by layer, by block,
// a palette index or a true colour.
using System;
using System.Drawing;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Serialize;

namespace MiviTro.Professional.vdObjects
{
    [Serializable]
    public partial class vdColor : vdBaseObject
    {
        public enum ColorType { ByLayer = 0, ByBlock = 1, ByColor = 2, ByColorIndex = 3, Foreground = 4, Background = 5 }

        ColorType mColorFlag = ColorType.ByLayer;
        Color mSystemColor = Color.White;
        int mColorIndex = -1;

        public vdColor() { }
        public vdColor(Color color) { SystemColor = color; }
        public vdColor(ColorType type) { mColorFlag = type; }

        public ColorType ColorFlag { get { return mColorFlag; } set { mColorFlag = value; } }
        public bool ByLayer { get { return mColorFlag == ColorType.ByLayer; } set { if (value) mColorFlag = ColorType.ByLayer; } }
        public bool ByBlock { get { return mColorFlag == ColorType.ByBlock; } set { if (value) mColorFlag = ColorType.ByBlock; } }

        /// <summary>The true colour; for an index colour, the colour of the index.</summary>
        public Color SystemColor
        {
            get { return mColorFlag == ColorType.ByColorIndex ? PaletteColor(mColorIndex) : mSystemColor; }
            set { mSystemColor = value; mColorIndex = -1; mColorFlag = ColorType.ByColor; }
        }
        /// <summary>The palette index, or -1 for a true colour.</summary>
        public int ColorIndex
        {
            get { return mColorFlag == ColorType.ByColorIndex ? mColorIndex : -1; }
            set { mColorIndex = value; mColorFlag = ColorType.ByColorIndex; }
        }
        public byte Red { get { return SystemColor.R; } set { Color c = SystemColor; SystemColor = Color.FromArgb(c.A, value, c.G, c.B); } }
        public byte Green { get { return SystemColor.G; } set { Color c = SystemColor; SystemColor = Color.FromArgb(c.A, c.R, value, c.B); } }
        public byte Blue { get { return SystemColor.B; } set { Color c = SystemColor; SystemColor = Color.FromArgb(c.A, c.R, c.G, value); } }

        /// <summary>The colour a figure is drawn with, given the colour of its layer.</summary>
        public Color GetDrawColor(vdColor layerColor, Color foreground)
        {
            switch (mColorFlag)
            {
                case ColorType.ByLayer: return layerColor == null || layerColor.mColorFlag == ColorType.ByLayer ? foreground : layerColor.GetDrawColor(null, foreground);
                case ColorType.ByBlock: case ColorType.Foreground: return foreground;
                case ColorType.ByColorIndex: return mColorIndex == 6 ? foreground : PaletteColor(mColorIndex);
                default: return mSystemColor;
            }
        }

        /// <summary>The colour of a palette index in the document's palette (the default colours without a document).</summary>
        Color PaletteColor(int index)
        {
            if (Document != null && Document.Palette != null && index >= 0 && index < Document.Palette.Count) return Document.Palette[index].color;
            return vdPalette.IndexColor(index);
        }
        /// <summary>True for an index or true colour (not by layer/block).</summary>
        public bool IsColorIndexOrTrueColor { get { return mColorFlag == ColorType.ByColor || mColorFlag == ColorType.ByColorIndex; } }
        public Color AsSystemColor() { return SystemColor; }
        /// <summary>Gives the pen this colour (by layer/by block leave the pen's colour).</summary>
        public void CopyToPenStyle(MiviTro.Render.vdGdiPenStyle pen)
        {
            if (IsColorIndexOrTrueColor) pen.color = SystemColor;
        }
        public void CopyFrom(vdColor from)
        {
            if (from == null) return;
            mColorFlag = from.mColorFlag; mSystemColor = from.mSystemColor; mColorIndex = from.mColorIndex;
        }
        public vdColor Clone() { vdColor c = new vdColor(); c.CopyFrom(this); return c; }
        /// <summary>A colour depends on no table object in this stand-in.</summary>
        public bool IsTableObjectDependOn(vdPrimary table) { return false; }

        public override void Serialize(Serializer serializer)
        {
            base.Serialize(serializer);
            serializer.Serialize(mColorFlag, "ColorFlag");
            serializer.Serialize(mSystemColor.ToArgb(), "SystemColor");
            serializer.Serialize(mColorIndex, "ColorIndex");
        }
        public override bool DeSerialize(DeSerializer deserializer, string fieldname, object value)
        {
            if (base.DeSerialize(deserializer, fieldname, value)) return true;
            if (fieldname == "ColorFlag") mColorFlag = (ColorType)value;
            else if (fieldname == "SystemColor") mSystemColor = Color.FromArgb((int)value);
            else if (fieldname == "ColorIndex") mColorIndex = (int)value;
            else return false;
            return true;
        }
        public override string ToString()
        {
            switch (mColorFlag)
            {
                case ColorType.ByColorIndex: return mColorIndex.ToString();
                case ColorType.ByColor: return mSystemColor.R + "," + mSystemColor.G + "," + mSystemColor.B;
                default: return mColorFlag.ToString();
            }
        }
    }

    /// <summary>
    /// The colours of the palette indexes: index i is the usual CAD colour number i + 1 (so index 6,
    /// number 7, is the foreground colour).
    /// </summary>
    public static partial class vdPalette
    {
        static readonly Color[] mBase = { Color.Black, Color.Red, Color.Yellow, Color.Lime, Color.Cyan, Color.Blue, Color.Magenta, Color.White, Color.FromArgb(128, 128, 128), Color.FromArgb(192, 192, 192) };

        /// <summary>The colour of a CAD colour number: 1-9 the base colours, 10-249 hue rings, 250-255 greys.</summary>
        public static Color AciColor(int aci)
        {
            if (aci >= 0 && aci < 10) return mBase[aci];
            if (aci >= 250 && aci <= 255) { int g = Math.Min(255, 51 + (aci - 250) * 41); return Color.FromArgb(g, g, g); }
            if (aci < 0 || aci > 255) return Color.White;
            double hue = ((aci / 10) - 1) * 15.0;
            int shade = aci % 10;
            double v = new[] { 1.0, 1.0, 0.8, 0.8, 0.6, 0.6, 0.5, 0.5, 0.3, 0.3 }[shade];
            double s = shade % 2 == 0 ? 1.0 : 0.5;
            double c = v * s, x = c * (1 - Math.Abs((hue / 60.0) % 2 - 1)), m = v - c, r = 0, gg = 0, b = 0;
            if (hue < 60) { r = c; gg = x; } else if (hue < 120) { r = x; gg = c; } else if (hue < 180) { gg = c; b = x; }
            else if (hue < 240) { gg = x; b = c; } else if (hue < 300) { r = x; b = c; } else { r = c; b = x; }
            return Color.FromArgb((int)((r + m) * 255), (int)((gg + m) * 255), (int)((b + m) * 255));
        }
        /// <summary>The colour of a palette index (index + 1 is the CAD colour number).</summary>
        public static Color IndexColor(int index) { return AciColor(index + 1); }
        /// <summary>A new document palette: a pen for each of the 255 indexes, on a black background.</summary>
        public static MiviTro.Render.vdGdiPenStyles CreateDefault()
        {
            MiviTro.Render.vdGdiPenStyles p = new MiviTro.Render.vdGdiPenStyles(255);
            for (int i = 0; i < 255; i++) p.AddItem(new MiviTro.Render.vdGdiPenStyle(IndexColor(i), 255));
            p.Background = Color.Black;
            return p;
        }
    }
}
