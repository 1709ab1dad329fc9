/*
 * Stores the drive and project name in shared static fields, then opens frmBPro modally with them;
 * any exception is reported in a message box.
 */
using System;
using DrareRel;
using MiviTro.Professional.vdObjects;

namespace DraroRa
{
    public static class clsBProMain
    {
        internal static string gDrive;
        internal static string gProjectName;
        internal static vdDocument gvdDocument;

        public static void ShowMain(string xDrive, string xProjectName)
        {
            try
            {
                gDrive = xDrive;
                gProjectName = xProjectName;

                frmBPro frm = new frmBPro(gDrive, gProjectName);
                frm.ShowDialog();
                // Reached only when ShowDialog returns without throwing.
                frm.Dispose();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
    }
}
