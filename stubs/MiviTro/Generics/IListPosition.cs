// Stand-in: the core of the CAD component is not in the commit; the list interfaces vdArray implements.
using System.Collections;

namespace MiviTro.Generics
{
    public interface IListPosition
    {
        object Start();
        object Last();
        object Next();
        object Previous();
        bool SetPosition(object entity);
        object Current { get; }
    }

    public interface IvdArray : IEnumerable
    {
        int Count { get; }
    }

    /// <summary>A collection of values that the collection editor lists.</summary>
    public interface IvdValueTypeCollection : IEnumerable
    {
        int Count { get; }
    }
}
