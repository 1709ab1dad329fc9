// Stand-in for the commercial spreadsheet suite's formats (DevExpress.Spreadsheet): named styles
// and the font, alignment, border and fill members that DaldaDex sets on styles and ranges.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DevExpress.Spreadsheet
{
    public enum SpreadsheetHorizontalAlignment { General, Left, Center, Right }
    public enum BorderLineStyle { None, Thin, Medium }
    public enum PatternType { None, Solid }

    // One format as the model keeps it; a style, a row or a cell each holds its own copy.
    internal sealed class xFmt
    {
        public string StyleName;
        public bool Bold;
        public Color FontColor = Color.Empty;
        public SpreadsheetHorizontalAlignment Horizontal;
        public int Rotation;
        public BorderLineStyle Border;
        public Color BorderColor = Color.Empty;
        public Color Back = Color.Empty;
        public PatternType Pattern;

        public xFmt Clone() => (xFmt)MemberwiseClone();
        public string Key => string.Join("|", Bold, FontColor.ToArgb(), Horizontal, Rotation, Border, BorderColor.ToArgb(), Pattern == PatternType.None ? 0 : Back.ToArgb());
    }

    public class Style
    {
        internal readonly xFmt mFmt = new xFmt();
        internal Style(string xName) { mFmt.StyleName = xName; }

        public string Name => mFmt.StyleName;
        public SpreadsheetFont Font => new SpreadsheetFont(() => mFmt, a => a(mFmt));
        public Alignment Alignment => new Alignment(() => mFmt, a => a(mFmt));
        public Borders Borders => new Borders(() => mFmt, a => a(mFmt));
        public Fill Fill => new Fill(() => mFmt, a => a(mFmt));
    }

    public class StyleCollection
    {
        private readonly List<Style> mLst = new List<Style>();
        internal StyleCollection() { }

        // A name that no style has gives null.
        public Style this[string name] => mLst.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));

        public Style Add(string name)
        {
            if (this[name] != null) throw new ArgumentException("A style named '" + name + "' already exists.");
            var xS = new Style(name);
            mLst.Add(xS);
            return xS;
        }
    }

    // The format parts below read the format shown and change it through the holder that made them.
    public class SpreadsheetFont
    {
        private readonly Func<xFmt> mGet; private readonly Action<Action<xFmt>> mSet;
        internal SpreadsheetFont(Func<xFmt> xGet, Action<Action<xFmt>> xSet) { mGet = xGet; mSet = xSet; }
        public bool Bold { get { return mGet().Bold; } set { mSet(f => f.Bold = value); } }
        public Color Color { get { return mGet().FontColor; } set { mSet(f => f.FontColor = value); } }
    }

    public class Alignment
    {
        private readonly Func<xFmt> mGet; private readonly Action<Action<xFmt>> mSet;
        internal Alignment(Func<xFmt> xGet, Action<Action<xFmt>> xSet) { mGet = xGet; mSet = xSet; }
        public SpreadsheetHorizontalAlignment Horizontal { get { return mGet().Horizontal; } set { mSet(f => f.Horizontal = value); } }
        public int RotationAngle { get { return mGet().Rotation; } set { mSet(f => f.Rotation = value); } }
    }

    public class Borders
    {
        private readonly Func<xFmt> mGet; private readonly Action<Action<xFmt>> mSet;
        internal Borders(Func<xFmt> xGet, Action<Action<xFmt>> xSet) { mGet = xGet; mSet = xSet; }
        public void SetAllBorders(Color color, BorderLineStyle style) { mSet(f => { f.BorderColor = color; f.Border = style; }); }
    }

    public class Fill
    {
        private readonly Func<xFmt> mGet; private readonly Action<Action<xFmt>> mSet;
        internal Fill(Func<xFmt> xGet, Action<Action<xFmt>> xSet) { mGet = xGet; mSet = xSet; }
        // Giving a colour makes the fill solid; PatternType.None takes the fill away.
        public Color BackgroundColor { get { return mGet().Back; } set { mSet(f => { f.Back = value; f.Pattern = PatternType.Solid; }); } }
        public PatternType PatternType { get { return mGet().Pattern; } set { mSet(f => f.Pattern = value); } }
    }
}
