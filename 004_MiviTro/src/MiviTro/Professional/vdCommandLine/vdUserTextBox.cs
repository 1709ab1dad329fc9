/*
 * A TextBox that drops window message 0x0102 for the Enter, Escape and Tab key codes and passes
 * every other message to the base handler.
 */
using System.Windows.Forms;
namespace MiviTro.Professional.vdCommandLine
{
    internal class vdUserTextBox : System.Windows.Forms.TextBox
    {
        protected override void WndProc(ref Message m)
        {
            if (m.HWnd == this.Handle && m.Msg == 0x0102)
            {
                if (m.WParam.ToInt32() == (int)Keys.Enter || (m.WParam.ToInt32() == (int)Keys.Escape || m.WParam.ToInt32() == (int)Keys.Tab))
                {
                    // Returning before base.WndProc means the TextBox never handles these three
                    // keys; other keys and messages go through unchanged.
                    return;
                }
            }
            base.WndProc(ref m); 
        }
    }
}
