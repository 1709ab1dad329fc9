// Stand-in: the core of the CAD component is not in the commit; the class its controls name for
// their toolbox bitmaps (no bitmaps are embedded, so the toolbox shows its default).
namespace MiviTro.Professional.Resources
{
    public partial class toolboximage { }
}
