// Stand-in: the core of the CAD component is not in the commit. Its scrollable control: the drawing
// area (BaseControl) alone.
using System.Windows.Forms;
using vdControls;

namespace vdScrollableControl
{
    public partial class vdScrollableControl : UserControl
    {
        readonly vdBaseControl mBase = new vdBaseControl { Dock = DockStyle.Fill };
        public vdScrollableControl() { Controls.Add(mBase); }
        public vdBaseControl BaseControl { get { return mBase; } }
        /// <summary>Whether a right click shows the layouts menu (none is shown by this stand-in).</summary>
        public bool ShowLayoutPopupMenu { get; set; }
    }
}
