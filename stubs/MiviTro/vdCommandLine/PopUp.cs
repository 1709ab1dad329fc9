// Stand-in: the core of the CAD component is not in the commit. The drop-down list of the command
// line that shows the loaded commands starting with the typed text.
using System;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Generics;

namespace MiviTro.Professional.vdCommandLine
{
    public delegate void CommandExecuteEventHandler(string commandname, bool isDefaultImplemented, ref bool success);
    public delegate void UserTextEnterPressedEventHandler(object sender, UserTextEnterPressedEventArgs e);
    /// <summary>The COM faces of the command line.</summary>
    public interface IvdCommandLine { }
    public interface IvdCommandLineEvents { }

    internal partial class PopUp : Form
    {
        internal Font mPopupFormFont = new Font("Arial", 9f);
        internal SolidBrush mPopuphighlightColor = new SolidBrush(SystemColors.Highlight);
        internal SolidBrush mPopupBackColor = new SolidBrush(SystemColors.Window);
        internal int mPopupFormWidth = 200, mMaxNumberOfCommandsShown = 8, mPopupFormShowBelow, mIconSize = 16;
        internal bool mPopupFormShowIcons, mShowPopupFormPerigram = true, mCenterText, disableHideFormOnLostFocus;
        internal string mUserString = "";
        internal ListBox list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        vdCommandLine mOwner;

        public PopUp()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Controls.Add(list);
            list.DoubleClick += (s, e) => Choose();
        }
        internal void Initialize(vdCommandLine owner) { mOwner = owner; }
        internal void Unitialize() { HidePopupNow(); mOwner = null; }
        internal bool isFormVisible() { return Visible; }
        internal void HidePopupNow() { if (Visible) Hide(); }
        /// <summary>Icons are not shown by this stand-in.</summary>
        internal void LoadImages() { }
        internal void LoadImages(vdArray<vdCommandLine.Command> commands) { }

        /// <summary>Lists the commands (and shortcuts) that start with the typed text.</summary>
        internal void FillCommands()
        {
            list.Items.Clear();
            if (mOwner == null || mOwner.mcommands == null || mUserString == "") return;
            foreach (vdCommandLine.Command c in mOwner.mcommands)
            {
                if (list.Items.Count >= mMaxNumberOfCommandsShown) break;
                if (c.MainCommand != null && c.MainCommand.StartsWith(mUserString, StringComparison.OrdinalIgnoreCase)) list.Items.Add(c.MainCommand);
            }
            if (list.Items.Count > 0) list.SelectedIndex = 0;
            else HidePopupNow();
        }
        internal void ShowPopupForm()
        {
            if (mOwner == null || !mOwner.IsHandleCreated) return;
            list.Font = mPopupFormFont;
            Point p = mOwner.PointToScreen(new Point(0, mPopupFormShowBelow == 1 ? mOwner.Height : 0));
            Size = new Size(mPopupFormWidth, Math.Max(40, mMaxNumberOfCommandsShown * (mPopupFormFont.Height + 2)));
            Location = mPopupFormShowBelow == 1 ? p : new Point(p.X, p.Y - Height);
            Show(mOwner.FindForm());
            mOwner.Focus();
        }
        /// <summary>Up/Down move in the list, Enter takes the selected command.</summary>
        internal void Keypressed(int keyCode)
        {
            if (keyCode == (int)Keys.Down && list.SelectedIndex < list.Items.Count - 1) list.SelectedIndex++;
            else if (keyCode == (int)Keys.Up && list.SelectedIndex > 0) list.SelectedIndex--;
            else if (keyCode == (int)Keys.Enter) Choose();
            else if (keyCode == (int)Keys.Escape) HidePopupNow();
        }
        void Choose()
        {
            if (mOwner == null || list.SelectedItem == null) return;
            string cmd = list.SelectedItem.ToString();
            HidePopupNow();
            mOwner.PostExecuteCommand(cmd);
        }
    }
}
