// Stand-in: the core of the CAD component is not in the commit. More table objects and the
// property-grid converters the slice names: named coordinate systems, multiline style elements,
// the layout's measured grid and scroll values; they hold values only.
using System;
using System.ComponentModel;
using System.Drawing.Design;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdObjects;

namespace MiviTro.Professional.vdPrimaries
{
    /// <summary>A named user coordinate system.</summary>
    [Serializable]
    public partial class vdNamedUCS : vdNamedPrimary
    {
        public vdNamedUCS() { }
        public vdNamedUCS(vdDocument doc) { SetUnRegisterDocument(doc); }
        public Matrix UCSMatrix { get; set; } = new Matrix();
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdNamedUCS f = _from as vdNamedUCS;
            if (f != null) UCSMatrix = new Matrix(f.UCSMatrix);
        }
    }

    /// <summary>One line of a multiline style: its offset, colour, line type and weight.</summary>
    [Serializable]
    public partial class vdMultilineStyleElement : MiviTro.Serialize.BaseObject
    {
        public double Offset { get; set; }
        public vdColor ElementColor { get; set; } = new vdColor(vdColor.ColorType.ByLayer);
        public vdLineType ElementLineType { get; set; }
        public VdConstLineWeight ElementLineWeight { get; set; } = VdConstLineWeight.LW_BYLAYER;
    }

    /// <summary>Shows a text style by its name, not expandable.</summary>
    public partial class TextstyleTypeConverterNoExpand : TypeConverter { }
    /// <summary>Shows a layout by its name.</summary>
    public partial class LayoutTypeConverter : ExpandableObjectConverter { }
    /// <summary>Shows a view by its name.</summary>
    public partial class vdViewTypeConverter : ExpandableObjectConverter { }
    /// <summary>Edits a list of frozen layers (as text in this stand-in).</summary>
    public partial class vdFrozenListEditor : UITypeEditor { }
    /// <summary>A list of table object names.</summary>
    [Serializable]
    public partial class TableNameArray : vdCollections.StringArray { }

    /// <summary>The range and position of a scroll bar.</summary>
    public struct ScrollPropereties
    {
        public int Minimum, Maximum, LargeChange, SmallChange, Value;
    }
}

namespace MiviTro.Professional.vdObjects
{
    /// <summary>The grid of a layout measured for drawing (its spacing in pixels).</summary>
    public partial class GridMeasured
    {
        /// <summary>Gets the grid ready for a drawing on the render (nothing to measure in this stand-in).</summary>
        public void StartRendering(MiviTro.Render.vdRender render) { }
    }
}

namespace MiviTro.Professional.Actions
{
    [Flags] public enum PolarTrackActionFlags { None = 0 }
}
