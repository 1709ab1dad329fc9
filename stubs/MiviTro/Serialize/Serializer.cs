// Stand-in: the core of the CAD component is not in the commit. The component's own file format is
// not rebuilt: Serializer keeps the written (name, value) pairs in a plain list, DeSerializer hands
// such pairs back to an object.
using System;
using System.Collections.Generic;

namespace MiviTro.Serialize
{
    public interface IBaseObject
    {
        int Id { get; }
    }

    public interface IVDSerialise
    {
        void Serialize(Serializer serializer);
        bool DeSerialize(DeSerializer deserializer, string fieldname, object value);
    }

    public partial class Serializer
    {
        public vdExportFlagsEnum vdExportFlags;
        public readonly List<KeyValuePair<string, object>> Fields = new List<KeyValuePair<string, object>>();
        public void Serialize(object value, string name) { Fields.Add(new KeyValuePair<string, object>(name, value)); }
        /// <summary>The format doubles are written with.</summary>
        public string DoublePrecisionFormat = "R";
        public static string DoubleToString(double value, string format) { return value.ToString(format, System.Globalization.CultureInfo.InvariantCulture); }
    }

    public partial class DeSerializer
    {
        public bool RecoverMode;
        public bool ContainsLargeRangeCharacters;
        /// <summary>Hands every pair of the serializer to obj; returns the names obj did not take.</summary>
        public List<string> DeSerialize(IVDSerialise obj, Serializer from)
        {
            List<string> skipped = new List<string>();
            foreach (KeyValuePair<string, object> f in from.Fields)
                if (!obj.DeSerialize(this, f.Key, f.Value)) skipped.Add(f.Key);
            return skipped;
        }
    }
}
