// Stand-in: the core of the CAD component is not in the commit. Its dialog helpers: dialogs are
// shown plainly over the active form.
using System.Windows.Forms;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Geometry;

namespace MiviTro.Professional.Dialogs
{
    public static partial class VdrawDialogs
    {
        public static DialogResult ShowDialog(CommonDialog dialog, vdDocument document, IWin32Window owner)
        {
            return owner == null ? dialog.ShowDialog() : dialog.ShowDialog(owner);
        }
        public static DialogResult ShowDialog(Form dialog, vdDocument document, IWin32Window owner)
        {
            return owner == null ? dialog.ShowDialog() : dialog.ShowDialog(owner);
        }
    }

    /// <summary>The points editor of the property grid: the stand-in keeps the points as they are.</summary>
    public static partial class frmEditPointsDialog
    {
        public static object Show(vdDocument document, gPoints points, System.Windows.Forms.Control actionControl, vdFigure figure) { return points; }
        public static object Show(vdDocument document, Vertexes points, System.Windows.Forms.Control actionControl, vdFigure figure) { return points; }
    }
}
