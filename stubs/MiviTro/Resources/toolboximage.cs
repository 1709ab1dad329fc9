// Stand-in: the core of the CAD component is not in the commit; the class its controls name for
// their toolbox bitmaps (no bitmaps are embedded, so the toolbox shows its default).
namespace MiviTro.Professional.Resources
{
    public partial class toolboximage { }
}

namespace MiviTro.Professional.Resources
{
    /// <summary>
    /// The images of the dialogs are not in the commit (no .resx): an image list gets as many blank,
    /// transparent placeholders of its size as its designer names, so the dialogs open and draw.
    /// </summary>
    public static class BlankImages
    {
        public static void Fill(System.Windows.Forms.ImageList list, int count)
        {
            for (int i = 0; i < count; i++) list.Images.Add(new System.Drawing.Bitmap(list.ImageSize.Width, list.ImageSize.Height));
        }
    }
}
