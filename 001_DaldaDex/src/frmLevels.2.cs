using DevExpress.XtraEditors;
using System.Windows.Forms;
using KrossXADO;
using DrareRel;

namespace DaldaDex
{
    public partial class frmLevels : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so every frmLevels instance shares this one flag; starts true.
        /// </summary>
        static bool xFormLoading = true;
    }
} 
