/*
 * Declares static frmBD state shared by all instances: a string list, an off-by-default flag and a
 * name.
 */
using DaldaDex;
using System.Windows.Forms;
namespace DaldaDex
{
    internal partial class frmBD : Form
    {        private static System.Collections.Generic.List<string> mLstShowPtNames = new System.Collections.Generic.List<string>();
        private static bool mShowSelPt = false;
        /// <summary>
        /// Starts as "-", not null.
        /// </summary>
        private static string mSelPtName = "-";
}
}
