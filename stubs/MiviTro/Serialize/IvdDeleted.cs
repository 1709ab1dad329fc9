// Stand-in: the core of the CAD component is not in the commit; an object that can be marked deleted.
namespace MiviTro.Serialize
{
    public interface IvdDeleted
    {
        bool Deleted { get; set; }
    }
    /// <summary>An object that writes itself through a proxy of its own fields.</summary>
    public interface IvdProxySerializer { }
}
