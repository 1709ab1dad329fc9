// Stand-in: the core of the CAD component is not in the commit; the number a document gives each object.
using System;

namespace MiviTro.Professional.vdObjects
{
    [Serializable]
    public class vdHandle
    {
        public ulong Value;
        public vdHandle() { }
        public vdHandle(ulong value) { Value = value; }
        /// <summary>The handle as upper-case hexadecimal, as written in DXF files.</summary>
        internal void InternalSetValue(ulong value) { Value = value; }
        public string ToStringValue() { return Value.ToString("X"); }
        public override string ToString() { return ToStringValue(); }
    }
}
