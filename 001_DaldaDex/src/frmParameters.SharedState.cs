/*
 * Declares static flags and two ArrayLists for frmParameters; because they are static, every
 * instance of the form shares their values.
 */
using System.Collections;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmParameters : Form
    {
        private static bool mIsDirty = false;
        private static bool mShowCalVariable = true;
        private static ArrayList mList = new ArrayList();
        private static ArrayList mV2 = new ArrayList();
        private static bool mPopData = false;
        private static bool mSetRange = false;
    }
}
