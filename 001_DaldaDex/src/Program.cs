/*
 * Starts the Windows Forms application and picks its main window from the per-user registry value
 * "StartApp". Startup errors are caught and dropped.
 */
using System;
using System.Windows.Forms;
using DaldaDex;

namespace DaldaDex
{
    static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // A missing value returns the default "KX-Main", so a first run opens frmKXMain.
                // Any other stored text opens frmKXNetMain.
                if (Application.UserAppDataRegistry.GetValue("StartApp", "KX-Main").ToString() == "KX-Main")
                {
                    Application.Run(new frmKXMain());
                }
                else { Application.Run(new frmKXNetMain()); }
            }
            catch
            {
            }
        }
    }
}
