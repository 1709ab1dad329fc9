// Stand-in: the core of the CAD component is not in the commit; the property-grid and serialize
// attributes its classes carry, holding their values only.
using System;
using System.ComponentModel;

namespace MiviTro.Serialize
{
    [AttributeUsage(AttributeTargets.All)]
    public partial class GlobalizedCategoryAttribute : CategoryAttribute
    {
        public GlobalizedCategoryAttribute(string category) : base(category) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public partial class GlobalizedDisplayNameAttribute : DisplayNameAttribute
    {
        public GlobalizedDisplayNameAttribute(string name) : base(name) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public partial class GlobalizedDescriptionAttribute : DescriptionAttribute
    {
        public GlobalizedDescriptionAttribute(string description) : base(description) { }
    }

    /// <summary>Marks a member that a script may read and write.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public partial class ScriptSerializeAttribute : Attribute
    {
        public ScriptSerializeAttribute() { }
        /// <summary>With the value written when the member holds its default (not read by this stand-in).</summary>
        public ScriptSerializeAttribute(object defaultValue) { }
        /// <summary>The order the member is written in (-1: first).</summary>
        public int SortId { get; set; }
        /// <summary>True when the string is written character by character.</summary>
        public bool CharacterAnalyzer { get; set; }
    }

    /// <summary>Marks a field that the object walker skips.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public partial class IgnoreFromObjectWalkerAttribute : Attribute { }
}
