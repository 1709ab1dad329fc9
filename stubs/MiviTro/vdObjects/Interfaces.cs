// Stand-in: the core of the CAD component is not in the commit; the small interfaces its objects share.
namespace MiviTro.Professional.UndoRedo
{
    /// <summary>An object that recomputes what depends on its properties.</summary>
    public interface IUpdate
    {
        void Update();
    }
}

namespace MiviTro.Professional.vdObjects
{
    /// <summary>An object that can ask its views to paint again.</summary>
    public interface IInvalidate
    {
        void Invalidate();
    }
}
