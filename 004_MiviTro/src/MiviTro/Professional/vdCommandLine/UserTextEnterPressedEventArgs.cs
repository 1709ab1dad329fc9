/*
 * Event data holding one user-entered string, stored and returned through a plain property with no
 * validation or null check.
 */
using System;
using System.Runtime.InteropServices;
namespace MiviTro.Professional.vdCommandLine
{
    [ComVisible(true)]
    [Guid("8E9A6321-9EE5-4EB8-9E84-C9D846CC5583")]
    public class UserTextEnterPressedEventArgs:EventArgs
    {
        private string mUsertText;
        public string UsertText
        {
            get { return mUsertText; }
            set { mUsertText = value; }
        }
    }
}
