// Stand-in: the core of the CAD component is not in the commit. The COM faces and small contracts
// that the slice's classes declare; most carry no members here, as nothing calls through them.
using System.Windows.Forms.Design;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdPrimaries;

namespace MiviTro.Professional.vdObjects
{
    public interface IvdPrintStyle { }
    public partial interface IvdPrintStyleTable { }
    /// <summary>An object that reads its values from a string.</summary>
    public interface IFromString { }
    /// <summary>An object that belongs to a document.</summary>
    public interface IHasDocument { vdDocument Document { get; } }
}

namespace MiviTro.Professional.vdPrimaries
{
    public interface IvdLayout { }
    public interface Ilayout { }
    public interface IvdView { }
    /// <summary>A view that keeps its own list of frozen layers.</summary>
    public interface IFrozenLayers { }
}

namespace MiviTro.Actions
{
    /// <summary>An object that runs user actions.</summary>
    public interface IBaseActionContainer { }
}

namespace MiviTro.Professional.vdFigures
{
    public interface IvdMText { }
    public interface IvdArcAlignedText { }
    /// <summary>What texts have in common.</summary>
    public interface IvdTextCommon { }
    /// <summary>A figure that can be drawn facing the view.</summary>
    public interface IAlignToView { }
    /// <summary>A figure that follows another one.</summary>
    public interface IvdReferenceObj { vdFigure ReferenceObj { get; set; } }
}

namespace MiviTro.Professional.vdCollections
{
    /// <summary>A figure that maps its references to the copies made with it.</summary>
    public interface ISupportResolveReferenceObjects
    {
        void ResolveReferences(vdFigure sourcefigure, ResolveReferenceObjects referenceObjects);
        void OnAddToSameSelection(vdSelection selset);
    }
}

namespace MiviTro.Professional.vdEventArgs
{
    public interface IFilterOsnapEventArgs { }
}

namespace MiviTro.Serialize
{
    /// <summary>A control the enum editors drop down.</summary>
    public interface IEnumDropDownControl
    {
        void SetWindowServiceProvider(IWindowsFormsEditorService edSvc);
    }
    /// <summary>An entry of a flags list: the value and its text.</summary>
    public partial class FlagCheckedListBoxItem
    {
        public int value;
        public string caption;
        public FlagCheckedListBoxItem(int v, string c, System.Type enumType) { value = v; caption = c; }
        public override string ToString() { return caption; }
    }
}

namespace vdRay
{
    public interface IVdVideo { }
}
