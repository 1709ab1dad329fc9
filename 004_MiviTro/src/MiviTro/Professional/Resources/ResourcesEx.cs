/*
 * Loads the cursors, bitmaps and one image stream that the UI code uses from resources embedded
 * under a single resource path, keeping each in a static field. Each field is filled by a
 * vdResourceManager call that takes typeof(ResourcesEx), a file name and that path. The loading
 * therefore happens during type initialization, not at each use, and every caller shares the same
 * instances. The cursors are declared public while the rest are internal, but the class itself is
 * internal, so none of them is reachable outside this assembly.
 */
using System.Drawing;
using System.IO;
using MiviTro.Serialize;

namespace MiviTro.Professional.Resources
{
    /// <summary>
    /// With no access modifier the class defaults to internal. Because no static constructor is
    /// declared, the runtime may run these field initializers at any time before the first field is
    /// accessed.
    /// </summary>
    static class ResourcesEx
    {
        /// <summary>
        /// Being a const, the path is compiled into every initializer below, so it is available
        /// regardless of the order in which the static fields are set. Every lookup passes it with
        /// the file name, so moving the embedded resources means changing only this value.
        /// </summary>
        const string ResorcePath = "vdrawcore6.BusinessLogic.Professional.vdpro.Resources";
        /// <summary>
        /// Every lookup passes typeof(ResourcesEx) as its first argument, and the field names
        /// mostly match their file names without the extension, which makes a field easy to trace
        /// to its resource.
        /// </summary>
        public static System.Windows.Forms.Cursor handpan = vdResourceManager.GetResourceCursor(typeof(ResourcesEx), "HandPan.ico", ResorcePath);
        public static System.Windows.Forms.Cursor rot3d = vdResourceManager.GetResourceCursor(typeof(ResourcesEx), "rot3d.ico", ResorcePath);
        public static System.Windows.Forms.Cursor rot3d_2 = vdResourceManager.GetResourceCursor(typeof(ResourcesEx), "rot3d_2.ico", ResorcePath);
        public static System.Windows.Forms.Cursor urlhand = vdResourceManager.GetResourceCursor(typeof(ResourcesEx), "urlhand.ico", ResorcePath);
        public static System.Windows.Forms.Cursor urlhandopen = vdResourceManager.GetResourceCursor(typeof(ResourcesEx), "urlhandopen.ico", ResorcePath);
        /// <summary>
        /// The cursors are the only members loaded through GetResourceCursor; all of them come from
        /// .ico files.
        /// </summary>
        public static System.Windows.Forms.Cursor rot3d_v = vdResourceManager.GetResourceCursor(typeof(ResourcesEx), "rot3d_v.ico", ResorcePath);
        /// <summary>
        /// From here on the fields are internal and typed as Bitmap, filled through
        /// GetResourceBitmap.
        /// </summary>
        internal static System.Drawing.Bitmap accept = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "accept.png", ResorcePath);
        internal static System.Drawing.Bitmap add = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "add.png", ResorcePath);
        internal static System.Drawing.Bitmap add_nod = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "add_nod.png", ResorcePath);
        internal static System.Drawing.Bitmap cancel = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "cancel.png", ResorcePath);
        internal static System.Drawing.Bitmap click = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "click.png", ResorcePath);
        internal static System.Drawing.Bitmap color_picker = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "color_picker.png", ResorcePath);
        internal static System.Drawing.Bitmap color_picker1 = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "color_picker1.png", ResorcePath);
        internal static System.Drawing.Bitmap edit = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "edit.png", ResorcePath);
        internal static System.Drawing.Bitmap edit_group = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "edit_group.png", ResorcePath);
        internal static System.Drawing.Bitmap erase = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "erase.png", ResorcePath);
        internal static System.Drawing.Bitmap erase_nod = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "erase_nod.png", ResorcePath);
        internal static System.Drawing.Bitmap external = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "external.png", ResorcePath);
        internal static System.Drawing.Bitmap eye = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "eye.png", ResorcePath);
        internal static System.Drawing.Bitmap find = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "find.png", ResorcePath);
        internal static System.Drawing.Bitmap hand = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "hand.png", ResorcePath);
        internal static System.Drawing.Bitmap layer_redraw = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "layer_redraw.png", ResorcePath);
        /// <summary>
        /// Licval comes from a .jpg file, but it is still loaded through the same bitmap lookup as
        /// the .png entries.
        /// </summary>
        internal static System.Drawing.Bitmap Licval = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "Licval.jpg", ResorcePath);
        internal static System.Drawing.Bitmap line_types = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "line_types.png", ResorcePath);
        /// <summary>
        /// openfile.ico is read through GetResourceBitmap rather than GetResourceCursor, so this
        /// icon file is exposed as a Bitmap; PDFIcon and select below are handled the same way.
        /// </summary>
        internal static System.Drawing.Bitmap openfile = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "openfile.ico", ResorcePath);
        internal static System.Drawing.Bitmap page_attach = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "page_attach.png", ResorcePath);
        internal static System.Drawing.Bitmap page_unload = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "page_unload.png", ResorcePath);
        internal static System.Drawing.Bitmap PDFIcon = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "PDFIcon.ico", ResorcePath);
        internal static System.Drawing.Bitmap penwidth = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "penwidth.png", ResorcePath);
        internal static System.Drawing.Bitmap printer = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "printer.png", ResorcePath);
        internal static System.Drawing.Bitmap Remove = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "Remove.png", ResorcePath);
        internal static System.Drawing.Bitmap reset = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "reset.png", ResorcePath);
        /// <summary>
        /// select and select1 are separate resources from different files (.ico and .png), not two
        /// views of one image.
        /// </summary>
        internal static System.Drawing.Bitmap select = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "select.ico", ResorcePath);
        internal static System.Drawing.Bitmap select_all = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "select_all.png", ResorcePath);
        internal static System.Drawing.Bitmap select_all1 = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "select_all1.png", ResorcePath);
        internal static System.Drawing.Bitmap select_by_color = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "select_by_color.png", ResorcePath);
        internal static System.Drawing.Bitmap select_none = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "select_none.png", ResorcePath);
        internal static System.Drawing.Bitmap select_printer = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "select_printer.png", ResorcePath);
        internal static System.Drawing.Bitmap select_printer1 = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "select_printer1.png", ResorcePath);
        internal static System.Drawing.Bitmap select1 = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "select1.png", ResorcePath);
        /// <summary>
        /// Each Snap field here, like the rest, loads one .png whose name matches the field name.
        /// </summary>
        internal static System.Drawing.Bitmap SnapApaInt = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "SnapApaInt.png", ResorcePath);
        internal static System.Drawing.Bitmap SnapCancel = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "SnapCancel.png", ResorcePath);
        internal static System.Drawing.Bitmap SnapCancel1 = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "SnapCancel1.png", ResorcePath);
        internal static System.Drawing.Bitmap SnapCen = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "SnapCen.png", ResorcePath);
        internal static System.Drawing.Bitmap SnapEnd = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "SnapEnd.png", ResorcePath);
        internal static System.Drawing.Bitmap SnapExtension = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "SnapExtension.png", ResorcePath);
        internal static System.Drawing.Bitmap SnapIns = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "SnapIns.png", ResorcePath);
        internal static System.Drawing.Bitmap SnapInt = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "SnapInt.png", ResorcePath);
        internal static System.Drawing.Bitmap SnapMid = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "SnapMid.png", ResorcePath);
        internal static System.Drawing.Bitmap SnapNear = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "SnapNear.png", ResorcePath);
        internal static System.Drawing.Bitmap SnapNode = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "SnapNode.png", ResorcePath);
        internal static System.Drawing.Bitmap SnapPer = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "SnapPer.png", ResorcePath);
        internal static System.Drawing.Bitmap SnapQua = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "SnapQua.png", ResorcePath);
        internal static System.Drawing.Bitmap SnapTar = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "SnapTar.png", ResorcePath);
        internal static System.Drawing.Bitmap text_replace = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "text_replace.png", ResorcePath);
        internal static System.Drawing.Bitmap zoom_layer = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "zoom_layer.png", ResorcePath);
        /// <summary>
        /// logo is kept as a raw Stream rather than a Bitmap, so readers decode it themselves. A
        /// single Stream object is shared, so its read position carries over between callers.
        /// </summary>
        internal static System.IO.Stream logo = vdResourceManager.GetResourceStream(typeof(ResourcesEx), "logo.jpg", ResorcePath);
        /// <summary>
        /// The remaining bitmaps use the short Bitmap name from the System.Drawing using directive;
        /// the type is the same as in the fully qualified fields above.
        /// </summary>
        internal static Bitmap SnapGeoCen = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "SnapGeoCen.png", ResorcePath);
        internal static Bitmap Inline = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "Inline.png", ResorcePath);
        internal static Bitmap Equal = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "Equal.png", ResorcePath);
        /// <summary>
        /// Static field initializers run in textual order, so this one runs last, after the logo
        /// stream and every other field.
        /// </summary>
        internal static Bitmap SnapTracking = vdResourceManager.GetResourceBitmap(typeof(ResourcesEx), "SnapTracking.png", ResorcePath);
    }
}
