// Stand-in: the core of the CAD component is not in the commit; the number a document gives each object.
using System;

namespace MiviTro.Professional.vdObjects
{
    [Serializable]
    public partial class vdHandle
    {
        public ulong Value;
        public vdHandle() { }
        public vdHandle(ulong value) { Value = value; }
        /// <summary>A handle from its hexadecimal text (0 when the text is not a number).</summary>
        public vdHandle(string hex) { ulong v; Value = ulong.TryParse(hex ?? "", System.Globalization.NumberStyles.HexNumber, null, out v) ? v : 0; }
        /// <summary>The handle as upper-case hexadecimal, as written in DXF files.</summary>
        internal void InternalSetValue(ulong value) { Value = value; }
        public string ToStringValue() { return Value.ToString("X"); }
        public override string ToString() { return ToStringValue(); }
    }
}
