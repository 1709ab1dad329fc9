/*
 * Provides a text command line for a vdDocument, made of a prompt label, an input box and a
 * read-only history box. Typed text is matched against a command list read from a comma-separated
 * commands file or an embedded resource, and a matched command runs a static method found by
 * reflection, with the document as its first argument. While the document has more than one active
 * action, entered text goes to the document as an answer instead of being looked up as a command.
 * SelectDocument must attach a document, hooking its prompt and action-finish events, before
 * commands can run against it. On Windows, posted commands travel as BSTRs inside a registered
 * window message that WndProc handles; elsewhere they go through the document or a queue drained
 * on Application.Idle.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Design;
using System.Security.Permissions;
using Microsoft.Win32;
using MiviTro.Actions;
using MiviTro.Geometry;
using MiviTro.Generics;
using MiviTro.Render;
using MiviTro.Professional.vdObjects;
using MiviTro.WinMessages;
using Activator = MiviTro.Serialize.Activator;

namespace MiviTro.Professional.vdCommandLine
{
    using Control = System.Windows.Forms.Control;
    /// <summary>
    /// COM-visible user control. The Guid here becomes the CLSID key that ComRegister writes and
    /// ComUnregister deletes.
    /// </summary>
    [
Guid("C158C631-5CD1-4491-8259-C57AECF61289"),
ClassInterface(ClassInterfaceType.None),
ComDefaultInterface(typeof(IvdCommandLine)),
ComSourceInterfaces(typeof(IvdCommandLineEvents)),
ProgId("vdCommandLine"),
ComVisible(true),
ToolboxBitmap(typeof(MiviTro.Professional.Resources.toolboximage), "vdCommandLine"),
UIPermission(SecurityAction.Assert, Window=UIPermissionWindow.AllWindows),
PermissionSet(SecurityAction.Assert, Name="FullTrust")]
    public sealed class vdCommandLine : System.Windows.Forms.UserControl, IvdCommandLine
    {
#region Delegates
        /// <summary>
        /// Raised by OnCommandExecute before the command list is used; a handler that sets the ref
        /// flag to true claims the command, and the reflective call is skipped.
        /// </summary>
        public event CommandExecuteEventHandler CommandExecute;
        /// <summary>
        /// Raised on Enter before the text is interpreted; whatever the handler leaves in UsertText
        /// is copied back into the input box and becomes the command string.
        /// </summary>
        public event UserTextEnterPressedEventHandler UserTextEnterPressed;
#endregion

        /// <summary>
        /// Static, so shared by every instance. The Enter and Escape handlers set it during the
        /// synchronous dispatch inside vdProcessKeyMessage, which reads it right afterwards to set
        /// the message result.
        /// </summary>
        static bool mParsed = false;

        /// <summary>
        /// Registered once per process when the type initializes; PostExecuteCommand posts this id
        /// and WndProc recognises it.
        /// </summary>
        static int commandExecute = MessageManager.vdRegisterWindowMessage("CommandExecute");



        /// <summary>
        /// Null until SelectDocument attaches a document; many paths skip their document work when
        /// it is null.
        /// </summary>
        internal MiviTro.Professional.vdObjects.vdDocument mDocument;
        /// <summary>
        /// Null means no list is loaded; LoadCommands compares the cached path and file name only
        /// while this is non-null.
        /// </summary>
        internal vdArray<Command> mcommands; // Commands array
        private string mCommandsPath = ""; // avoid reloading already loaded commands
        private string mCommandsFname = ""; // avoid reloading already loaded commands
        /// <summary>
        /// Repeated when Enter is pressed on an empty input box.
        /// </summary>
        private string mLastCommand;
        /// <summary>
        /// Only used off Windows when no document is attached; Application_Idle removes one entry
        /// per idle event.
        /// </summary>
        internal Queue<string> mCommandStringQue = new Queue<string>();
        /// <summary>
        /// When false, typing no longer drives the popup list.
        /// </summary>
        internal bool mUseTextChanged = true;
        internal bool mEnablePopupForm = true;
        /// <summary>
        /// Exposed through ProcessKeyMessages; false makes vdProcessKeyMessage refuse to forward
        /// anything.
        /// </summary>
        private bool mProcessKeyMessages = true;

        /// <summary>
        /// Created lazily by the PopupForm getter, and closed and set to null by SelectDocument and
        /// Dispose.
        /// </summary>
        private PopUp mfrm;

        /// <summary>
        /// Set by LoadImageDll before the load is attempted, so it is true even when loading
        /// throws; LoadAllCommands then stores GetImage's result for the icon column without trying
        /// image files.
        /// </summary>
        private bool mIsImageResourceAssemply;
        private Assembly mImageResourceAssemply;


        /// <summary>
        /// One parsed line of the commands file; the fields hold its columns in file order.
        /// </summary>
        internal class Command
        {
            /// <summary>
            /// Type goes first to Type.GetType and then to the assembly named by DllName;
            /// FunctionName may carry '#'-separated text, which ExecuteCommand(Command) splits into
            /// arguments.
            /// </summary>
            public string MainCommand, DllName, Type, FunctionName, CultureInfo;
            /// <summary>
            /// Alternate names that FindCommand matches case-insensitively, just like MainCommand.
            /// </summary>
            public vdArray<string> ShortCuts;
            public Image Icon;
            public Command()
            {
                MainCommand = "";
                DllName = "";
                Type = "";
                FunctionName = "";
                CultureInfo = "";
                ShortCuts = new vdArray<string>();
            }
        }

        #region ComponentModel

        /// <summary>
        /// Bottom-docked strip holding the prompt and the input box; its height is
        /// CommandLineHeight.
        /// </summary>
        private System.Windows.Forms.Panel CommnadLinePanel;
        private vdUserTextBox mUserText;
        private System.Windows.Forms.Label PromptText;
        private System.Windows.Forms.TextBox history;
        private IContainer components;

        #endregion






        /// <summary>
        /// The key handlers are attached after InitializeComponent because the text boxes do not
        /// exist before it runs.
        /// </summary>
        public vdCommandLine()
        {


            InitializeComponent();
            this.mUserText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UserText_KeyDown);
            this.history.KeyDown += new System.Windows.Forms.KeyEventHandler(this.history_KeyDown);
            this.history.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.history_KeyPress);

            // Off Windows, commands queued while no document is attached are run later from the
            // idle handler.
            if (Kernel32.IsWindowsPlatform == false)
                System.Windows.Forms.Application.Idle += new EventHandler(Application_Idle);
        }

        /// <summary>
        /// Runs at most one queued command per idle event, in the order PostExecuteCommand queued
        /// them.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            if (this.mCommandStringQue.Count > 0)
            {
                // A document attached since the command was queued receives it as an action
                // string; otherwise it is looked up in the command list.
                if (this.mDocument != null)
                    this.mDocument.SendCommandActionString(this.mCommandStringQue.Dequeue());
                else
                    ExecuteCommand(this.mCommandStringQue.Dequeue());
            }
        }


        /// <summary>
        /// ResizeItems subtracts this from the control height to decide whether the history box has
        /// room.
        /// </summary>
        public int CommandLineHeight
        {
            get { return CommnadLinePanel.Height; }
        }

        public bool ProcessKeyMessages
        {
            get { return this.mProcessKeyMessages; }
            set { this.mProcessKeyMessages = value; }
        }
        public System.Windows.Forms.TextBox History
        {
            get { return this.history; }
        }
        public System.Windows.Forms.TextBox UserText
        {
            get { return this.mUserText; }
        }
        public string UserTextString
        {
            get { return this.UserText.Text; }
            set { this.UserText.Text = value; }
        }




        /// <summary>
        /// Succeed starts false, so with no subscriber, or one that leaves the flag alone, the
        /// caller falls through to the command list.
        /// </summary>
        bool OnCommandExecute(string commandname, bool isDefaultImplemented)
        {
            bool Succeed = false;
            if (this.CommandExecute != null)
                CommandExecute(commandname, isDefaultImplemented, ref Succeed);
            return Succeed;
        }

        /// <summary>
        /// Lets a host forward typed characters. Codes up to 32 are cast straight to Keys and
        /// handled as key presses: '\r' (13) becomes Keys.Enter and runs the command, and 27
        /// becomes Keys.Escape and cancels. Printable characters are appended to the input box.
        /// </summary>
        public void SendKeyPress(KeyPressEventArgs e)
        {
            if (this.Visible == false)
                return;
            this.UserText.Focus();
            if (e.KeyChar <= 32)
            {
                UserText_KeyDown(this, new KeyEventArgs((Keys)(int)e.KeyChar));
                return;
            }
            this.UserText.AppendText(new string(new char[] { e.KeyChar }));
        }

        /// <summary>
        /// Only active off Windows; on Windows history_KeyDown forwards keys instead.
        /// </summary>
        private void history_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Kernel32.IsWindowsPlatform == true)
                return;
            SendKeyPress(e);
        }

        /// <summary>
        /// On Windows, builds a message addressed to this control, not to the input box, so
        /// vdProcessKeyMessage does not reject it and readdresses it to the input box. 0x100 is the
        /// Win32 WM_KEYDOWN message and WParam carries the key code.
        /// </summary>
        private void history_KeyDown(object sender, KeyEventArgs e)
        {
            if (Kernel32.IsWindowsPlatform == false)
                return;

            System.Windows.Forms.Message msg = new System.Windows.Forms.Message();
            msg.HWnd = this.Handle;
            msg.Msg = 0x100;
            msg.WParam = (IntPtr)(int)e.KeyCode;
            vdProcessKeyMessage(ref msg);
        }

        /// <summary>
        /// Only Enter and Escape are handled here; other keys reach the input box normally.
        /// </summary>
        private void UserText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (this.UserTextEnterPressed != null)
                {
                    UserTextEnterPressedEventArgs args = new UserTextEnterPressedEventArgs();
                    args.UsertText = this.mUserText.Text;
                    this.UserTextEnterPressed(this, args);

                    // The handler may rewrite the text, so the rewritten value is what gets
                    // interpreted below.
                    this.mUserText.Text = args.UsertText;
                }

                string commandstring = this.mUserText.Text;
                commandstring.Trim();
                // Off Windows, focus goes back to the document's action control before the command
                // runs.
                if (Kernel32.IsWindowsPlatform == false && mDocument != null && this.mDocument.ActionControl != null)
                    this.mDocument.ActionControl.Focus();


                // More than one active action means a running command is waiting for input, so the
                // text is sent to the document as its answer. The box is cleared first, and the
                // result goes into mParsed so vdProcessKeyMessage can mark the message as handled.
                if (this.mDocument != null && mDocument.ActiveLayOut.OverAllActiveActions!=null && mDocument.ActiveLayOut.OverAllActiveActions.Count > 1)
                {
                    ClearUsertext();
                    mParsed= this.mDocument.SendCommandActionString(commandstring);
                }
                else
                {
                    // Otherwise the text is treated as a command name: off Windows it is posted
                    // for later, on Windows it runs right away.
                    if (Kernel32.IsWindowsPlatform == false)
                        PostExecuteCommand(commandstring);
                    else
                        ExecuteCommand(commandstring);
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                if (this.mDocument != null)
                {
                    // Suppressing the key stops the input box from handling Escape itself.
                    e.SuppressKeyPress = true;
                    // Read before Cancel1, which may change the action count. The "*Cancel*"
                    // history line is written only when exactly one action was active.
                    bool addcline = mDocument.ActiveLayOut.OverAllActiveActions != null && mDocument.ActiveLayOut.OverAllActiveActions.Count == 1;
                    this.mDocument.CommandAction.Cancel1();

                    if (addcline == true)
                    {
                        history_AppendText("\r\n" + this.PromptText.Text + this.mUserText.Text + "*Cancel*");
                        ClearUsertext();
                    }

                    // Marked as handled whenever a document is attached, even when no history line
                    // was written.
                    mParsed = true;
                }
            }
        }

        /// <summary>
        /// With TextChanged hooked, emptying the box runs mUserText_TextChanged, which hides the
        /// popup unless more than one action is active.
        /// </summary>
        private void ClearUsertext()
        {
            this.mUserText.Text = "";
        }

        // Recalculates the command line items in order to have a match at the main document
        //
        private void ResizeItems()
        {
            // Layout is skipped while hidden. The history box is shown only when the space above
            // the panel fits at least one font line: height 83, panel 22 and font height 13 give
            // 61/13 = 4, so it is visible; height 30 gives 8/13 = 0, so it is hidden.
            if (this.Visible == false)
                return;


            // resize usertext control
			this.mUserText.Size = new Size(this.CommnadLinePanel.Width - this.PromptText.Width - 10, this.mUserText.Size.Height);

            // set position for the usertext control next to the prompt label
            this.mUserText.Location = new Point(this.PromptText.Location.X + this.PromptText.Width + 5, this.mUserText.Location.Y);

            // set history box visibility
            if ((uint)((this.Height - CommandLineHeight) / this.Font.GetHeight()) == 0)
                History.Visible = false;
            else
                History.Visible = true;

        }

        /// <summary>
        /// Rearranges the prompt and input box every time the control is resized.
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            ResizeItems();
        }




        private void history_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }





        /// <summary>
        /// Writes one history line per finished action: "*Cancel*" when it was cancelled or has no
        /// value, otherwise the value formatted by GetValueString with the document's lunits and
        /// aunits.
        /// </summary>
        private void mDocument_ActionFinish(object sender, object baction)
        {
            BaseAction a = baction as BaseAction;
            vdDocument doc = sender as vdDocument;

            string text = "";

            if (a.Cancelled == true || a.Value == null)
                text = "*Cancel*";
            else
            {
                    text = a.GetValueString(doc.lunits, doc.aunits);
            }

            // A point value from an action that was not waiting for a point is not echoed at all.
            if (a.WaitingPoint == false)
            {
                if (a.Value is gPoint)
                    return;
            }
            history_AppendText("\r\n" + this.PromptText.Text + " " + text);
        }

        /// <summary>
        /// Text is dropped, not buffered, while the control or the history box is hidden.
        /// </summary>
        void history_AppendText(string text)
        {
            if (this.Visible == false || this.history.Visible==false)
                return;
            this.history.AppendText(text);
        }

        /// <summary>
        /// A prompt beginning with CRLF is treated as a history line; any other prompt, null
        /// included, replaces the label text. The layout is then redone because the auto-sized
        /// label can change width and the input box must move beside it.
        /// </summary>
        private void CommandAction_OnPrompt(object sender, ref string promptstr)
        {
			if (this.Visible == false)
                return;
            if (promptstr != null)
            {
                if (promptstr.StartsWith("\r\n"))
                {
                    history_AppendText(promptstr);
                    return;
                }
            }
            PromptText.Text = promptstr;
            ResizeItems();

        }
		
		/// <summary>
		/// While the popup is visible, Up and Down go to the popup and are consumed. Escape is also
		/// sent to the active action render window when it has a handle, and it still continues to
		/// the base handling.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (PopupForm.isFormVisible())
            {
                if ((int)msg.WParam == ((int)Keys.Down) || (int)msg.WParam == ((int)Keys.Up))
                {
                    PopupForm.Keypressed((int)msg.WParam);
                    return true;
                }
            }
            if ((int)msg.WParam == ((int)Keys.Escape))
            {
                if (this.mDocument != null)
                {
                    if (this.mDocument.ActiveActionRender.WindowControlHandle != IntPtr.Zero)
                    {
                        MessageManager.MSG cncmsg = new MessageManager.MSG();
                        cncmsg.hwnd = this.mDocument.ActiveActionRender.WindowControlHandle;
                        cncmsg.lParam = msg.LParam;
                        cncmsg.message = msg.Msg;
                        cncmsg.wParam = msg.WParam;

                        MessageManager.TranslateAndDispatchMessage(ref cncmsg);
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Builds a key-down message (0x100) for the input box with the given key code and an empty
        /// lParam, and dispatches it immediately.
        /// </summary>
        public void ProcessKeyDownMessage(int KeyCode)
        {
            MessageManager.MSG msg = new MessageManager.MSG();
            msg.hwnd = this.mUserText.Handle;
            msg.lParam = IntPtr.Zero;
            msg.message = 0x100;
            msg.wParam = new IntPtr(KeyCode);
            MessageManager.TranslateAndDispatchMessage(ref msg);

        }

        /// <summary>
        /// Entry point for a host message loop. Returns true when the message was forwarded to the
        /// input box, and sets Result to 1 when the dispatch made the Enter or Escape handler set
        /// mParsed. The static flag is reset before and after because every instance shares it.
        /// </summary>
        public bool vdProcessKeyMessage(ref System.Windows.Forms.Message msg)
        {
            if (this.Visible == false)
                return false;

            if (this.mProcessKeyMessages == false)
                return false;

            // A message already aimed at the input box is not forwarded again, which keeps it from
            // being dispatched twice.
            if (msg.HWnd == this.mUserText.Handle)//already pass msg
                return false;

            // The caller's message is readdressed through the ref parameter, so passing the same
            // message again returns false at the check above.
            msg.HWnd = this.mUserText.Handle;

            MessageManager.MSG _msg = new MessageManager.MSG();
            _msg.hwnd = this.mUserText.Handle;
            _msg.lParam = msg.LParam;
            _msg.message = msg.Msg;
            _msg.wParam = msg.WParam;

            mParsed = false;
            MessageManager.TranslateAndDispatchMessage(ref _msg);
            if (mParsed == true) msg.Result = new IntPtr(1);

            mParsed = false;
            return true;
        }




        /// <summary>
        /// Reload the command list. Call it every time you add or edit a command.
        /// </summary>
        public void ReloadCommands()
        {
            // UnLoadCommands clears the cached path, file name and list first, so LoadCommands
            // cannot return early on its cache check.
            UnLoadCommands();

            this.LoadCommands(this.mCommandsPath, this.mCommandsFname);
        }

        /// <summary>
        /// Touching PopupForm here creates the popup if none exists, so that it can drop its
        /// images.
        /// </summary>
        public void UnLoadCommands()
        {
            mcommands = null;
            mCommandsPath = "";
            mCommandsFname = "";
            PopupForm.LoadImages();
        }

        /*
         * Load Commands from file
         */
        public bool LoadCommands(string path, string filename)
        {
            // Cache hit: a list is loaded and both the path and the file name match
            // case-insensitively.
            if (mcommands != null && string.Compare(path, mCommandsPath, true) == 0
                && string.Compare(filename, mCommandsFname, true) == 0)
                return true;
                    
            // On failure the list stays null and the cached path and name keep their old values.
            this.mcommands = LoadAllCommands(path, filename);
            if (this.mcommands != null)
            {
                mCommandsPath = path;
                mCommandsFname = filename;
                return true;
            }
            
            return false;
        }

        /*
         * Load Commands from a file stream
         */
        public bool LoadCommands(StreamReader file)
        {
            this.mcommands = LoadAllCommands(file, "");

            if (this.mcommands != null)
                return true;
            return false;
        }
        /// <summary>
        /// Typed as object so COM clients can read it back.
        /// </summary>
        public object GetSelectedDocument()
        {
            return mDocument;
        }
        // Associate the commandline control with an vdDocument
        public void SelectDocument(object Document)
        {
            // The argument is cast with 'as', so anything that is not a vdDocument acts like null.
            // The previous document is fully detached first: its events, the lost-focus handlers
            // and the popup. Passing null only detaches, which is how Dispose uses it.
            MiviTro.Professional.vdObjects.vdDocument doc = Document as vdDocument;

            if (mDocument != null)
            {
                mDocument.OnPrompt -= new MiviTro.Professional.vdObjects.vdDocument.PromptEventHandler(CommandAction_OnPrompt);
                mDocument.ActionFinish -= new MiviTro.Professional.vdObjects.vdDocument.ActionFinishEventHandler(mDocument_ActionFinish);
                if (Kernel32.IsWindowsPlatform == false)
                    mDocument.OnCommandExecute -= new MiviTro.Professional.vdObjects.vdDocument.CommandExecuteEventHandler(mDocument_OnCommandExecute);


                // Runs while mfrm still exists, so the handlers on the popup and its list are
                // removed before it is closed.
                RemoveLostFocus(this);
                PopupForm.Unitialize();
                if (mfrm != null)
                {
                    mfrm.Close();
                    mfrm.Dispose();
                    mfrm = null;
                }
                mfrm = null;
                this.mUserText.TextChanged -= new EventHandler(mUserText_TextChanged);
            }
            mDocument = doc;
            // The input box is cleared whether or not a new document follows.
            ClearUsertext();

            if (mDocument == null)
                return;
            mDocument.OnPrompt += new MiviTro.Professional.vdObjects.vdDocument.PromptEventHandler(CommandAction_OnPrompt);
            mDocument.ActionFinish += new MiviTro.Professional.vdObjects.vdDocument.ActionFinishEventHandler(mDocument_ActionFinish);
            mDocument.CommandAction.Prompt("Command:");
            this.mUserText.TextChanged += new EventHandler(mUserText_TextChanged);

            if (Kernel32.IsWindowsPlatform == false)
                mDocument.OnCommandExecute += new MiviTro.Professional.vdObjects.vdDocument.CommandExecuteEventHandler(mDocument_OnCommandExecute);

            // Hooks LostFocus on every nested child, and on the popup only if it exists at this
            // moment.
            GiveLostFocus(this);
        }

        /// <summary>
        /// Off Windows the document forwards command strings here, and the result is reported back
        /// through the ref flag.
        /// </summary>
        private void mDocument_OnCommandExecute(object sender, string parseString, ref bool succeed)
        {
            succeed = ExecuteCommand(parseString);
        }

        /// <summary>
        /// On Windows, receives the registered message posted by PostExecuteCommand. The BSTR in
        /// LParam was allocated by the poster and is owned by the message, so it is copied and
        /// freed here exactly once.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (Kernel32.IsWindowsPlatform == true)
            {
                if (m.Msg == commandExecute)
                {
                    string s = Marshal.PtrToStringBSTR(m.LParam);
                    Marshal.FreeBSTR(m.LParam);
                    ExecuteCommand(s);
                }
            }
        }

        /// <summary>
        /// Shows that the command could not be loaded and reports failure.
        /// </summary>
        bool ShowCommandLoadError()
        {
            System.Windows.Forms.MessageBox.Show("Could Not Load Command From Dll");
            return false;
        }

        /// <summary>
        /// Runs the equivalent method of a command.
        /// </summary>
        /// <param name="com">Command Instance to Run</param>
        bool ExecuteCommand(Command com)
        {
            // Resolves the type in this order: Type.GetType, then a loaded assembly whose manifest
            // module name equals DllName, then an assembly loaded from the file FindFile returns.
            // Any failure shows the load-error box and returns false.
            bool succeed = false;
            if (com == null)
                return succeed;
            Type t = Type.GetType(com.Type);
            // If there is no type, try to instantiate the type from the referenced assembly
            if (t == null)
            {
                Assembly asm = null;
                try
                {
                    foreach (Assembly ad in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        if (ad.ManifestModule.Name == com.DllName)
                        {
                            asm = ad;
                            if (asm != null)
                                break;
                        }
                    }
                    if (asm == null)
                    {
                        string fname = com.DllName;
                        // fname is an out argument, so its earlier value is always replaced. If no
                        // document is attached this call throws, and the catch reports a load
                        // error.
                        mDocument.FindFile(com.DllName, out fname);
                        asm = Activator.LoadAssembly(fname);
                    }
                }
                catch
                {
                    return ShowCommandLoadError();
                }
                if (asm == null)
                    return ShowCommandLoadError();
                // throwOnError is false, so a missing type comes back as null and takes the error
                // path.
                t = asm.GetType(com.Type, false);
                if (t == null)
                    return ShowCommandLoadError();
            }


            // Search for the function with parameters

            string funcname = com.FunctionName;
            object[] param = null;
            // "Name#Arg" becomes funcname "Name" with the arguments (document, "Arg"). The lookup
            // asks for exactly a (vdDocument, string) signature, so the text must contain one '#';
            // with more parts the argument count differs, Invoke throws, and the catch shows the
            // message.
            if (funcname.Contains("#") == true)
            {
                string[] spl = funcname.Split('#');

                funcname = spl[0];
                param = new object[spl.Length];
                param[0] = mDocument;

                for (int i = 1; i < spl.Length; i++)
                    param[i] = spl[i];

                Type[] param_types = new Type[] { typeof(vdDocument), typeof(string) };
                // Invoke is called with a null target, so the method must be static; GetMethod
                // with a type array finds only public methods.
                MethodInfo mi = t.GetMethod(funcname, param_types);
                if (mi == null)
                    return ShowCommandLoadError();
                else
                {
                    try
                    {
                        // The last command and the history line are recorded before invoking, so a
                        // command that throws is still repeated by an empty Enter.
                        mLastCommand = com.MainCommand;
                        history_AppendText("\r\n" + this.PromptText.Text + " " + com.MainCommand);

                        if (mDocument != null)
                        {
                            // With no document nothing is invoked and succeed stays false.
                            mi.Invoke(null, param);
                            succeed = true;
                        }
                    }
                    catch (Exception e)
                    {
                        // Exceptions thrown inside the invoked method arrive wrapped, so the inner
                        // message is shown when there is one.
                        System.Windows.Forms.MessageBox.Show(e.InnerException != null ? e.InnerException.Message : e.Message);
                    }
                }
            }
            else
            {


                // Search for the function
                Type[] param_types = new Type[] { typeof(vdDocument) };
                // Same lookup with a single vdDocument parameter.
                MethodInfo mi = t.GetMethod(funcname, param_types);
                if (mi == null)
                    return ShowCommandLoadError();
                // Execute the method
                try
                {
                    mLastCommand = com.MainCommand;
                    history_AppendText("\r\n" + this.PromptText.Text + " " + com.MainCommand);

                    if (mDocument != null)
                    {
                        mi.Invoke(null, new object[] { mDocument });
                        succeed = true;
                    }
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.InnerException != null ? e.InnerException.Message : e.Message);
                }
            }
            return succeed;
        }

        /// <summary>
        /// Search order: the given path, or the application base when it is empty, joined with only
        /// the file part of filename; then Commands.txt in the resources directory, whatever
        /// filename is; then an embedded resource named by the file part, or Commands.txt. For
        /// example "dir" with "x\cmds.txt" opens "dir" + separator + "cmds.txt". When everything
        /// fails, a generic error goes to the document and null is returned.
        /// </summary>
        [FileIOPermission(SecurityAction.Assert, AllLocalFiles = FileIOPermissionAccess.PathDiscovery)]
        private MiviTro.Generics.vdArray<Command> LoadAllCommands(string path, string filename)
        {
            StreamReader file = null;
            string fname = filename;
            // An empty path means the application base directory.
            if (path == "") path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

            if (path.EndsWith(new string(Path.DirectorySeparatorChar, 1)) == false)
                path += Path.DirectorySeparatorChar;

            fname = path + Path.GetFileName(filename);

            if (File.Exists(fname) == true)
                file = new StreamReader(File.Open(fname, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            else
            {
                fname = filename;
                // The fallback ignores filename, and path switches to the resources directory so
                // relative image folders resolve from there.
                fname = Activator.GetResourcesDirectory() + "Commands.txt";
                path = Activator.GetResourcesDirectory();
                // Open failures are swallowed, leaving file null for the resource fallback.
                try
                {
                    file = new StreamReader(File.Open(fname, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                }
                catch
                {
                }
            }
            // protection - the file was not succesfuly loaded
            if (file == null)
            {
                if (filename == "") filename = "Commands.txt";
                Stream st = Serialize.vdResourceManager.GetResourceStream(null, Path.GetFileName(filename), "", null, true);
                if (st != null)
                    file = new StreamReader(st);
            }

            if (file == null)
            {
                if (mDocument != null)
                    mDocument.RaiseGenericError("LoadAllCommands", string.Format("Error loading file {0}",Path.GetFileName(filename)));
                return null;
            }

            // path is passed on so that "..\" image folders resolve against the directory the file
            // came from.
            return LoadAllCommands(file, path);


        }


        /// <summary>
        /// Parses the command file. Blank lines and lines starting with "//" are skipped,
        /// ImagesDll= and ImagesFolder= are directives, and every other line is comma columns:
        /// name, shortcut, dll, type, function, icon. The reader is closed at the end, including
        /// one handed in by the caller.
        /// </summary>
        private MiviTro.Generics.vdArray<Command> LoadAllCommands(StreamReader file, string path)
        {
            MiviTro.Generics.vdArray<Command> list = new MiviTro.Generics.vdArray<Command>();

            string line = "";
            string imageFolder = "";
            while (file.EndOfStream == false)
            {
                line = file.ReadLine().Trim();
                if (line == "" || line.StartsWith("//"))
                    continue;

                // Spaces are removed only for this test, so "Images Dll = x" also counts as the
                // directive.
                if (line.Replace(" ", "").StartsWith("ImagesDll="))
                {
                    // Once an image assembly is loaded, later ImagesDll lines are ignored; after a
                    // failed load a later line can try again.
                    if (mImageResourceAssemply == null)
                    {
                        if (line.IndexOf('=') != -1 && line.Substring(line.IndexOf('=') + 1).Trim() != "")
                        {
                            // The current ImagesFolder is used as a prefix, so that directive must
                            // appear before ImagesDll to affect it.
                            string assemplyName = imageFolder.Trim() + line.Substring(line.IndexOf('=') + 1).Trim();
                            LoadImageDll(assemplyName);
                        }
                    }
                    continue;
                }
                else if (line.Replace(" ", "").StartsWith("ImagesFolder="))
                {
                    // "..\icons" becomes path + "icons", and a trailing backslash is added: base
                    // path "b\" gives "b\icons\".
                    imageFolder = line.Substring(line.IndexOf('=') + 1).Trim();
                    if (imageFolder.StartsWith(@"..\"))
                    {
                        imageFolder = path + imageFolder.Substring(3);
                    }

                    if (imageFolder.EndsWith("\\") == false)
                        imageFolder += "\\";
                       
                    continue;
                }

                string[] words = line.Split(',');
                Command com = new Command();

                // parse the line - each strings are separated by commas
                int widx = 1;
                bool toAdd = true;
                foreach (string word in words)
                {
                    string trimmed = word.Trim();

                    // The columns are identified only by their position; widx counts from 1.
                    switch (widx)
                    {
                        case 1: // Main Command
                            com.MainCommand = trimmed;
                            break;
                        // If column two follows a name already in the list, it is added as a
                        // shortcut of that earlier command and this line is dropped. For example,
                        // "LINE, L, ..." followed by "LINE, LN" gives LINE the shortcuts L and LN.
                        // A line with a single column skips this check and is added.
                        case 2: // Short Cut
                            // Check first if it's a short cut of another command
                            bool bfound = false;
                            foreach (Command comm in list)
                            {
                                if (comm.MainCommand == com.MainCommand)
                                {
                                    comm.ShortCuts.AddItem(trimmed);
                                    bfound = true;
                                }
                            }
                            if (bfound == false)
                            {
                                if (trimmed != "")
                                    com.ShortCuts.AddItem(trimmed);
                            }
                            else
                                toAdd = false;
                            break;
                        case 3: // Dll Name
                            com.DllName = trimmed;
                            break;
                        case 4: // Type
                            com.Type = trimmed;
                            break;
                        case 5: // Function to call
                            com.FunctionName = trimmed;
                            break;
                        // The icon comes first from the image assembly; when that assembly is
                        // flagged or yields an image, the result is kept. Otherwise a file in
                        // imageFolder is tried (.ico, .bmp and .jpg are read, any other extension
                        // leaves no icon), and a missing file falls back to the built-in "icons"
                        // resources.
                        case 6:
                            {

                                System.Drawing.Image bitmap = null;
                                string icon_path = word.Trim();
                                if (icon_path == "")
                                    break;
                                bitmap = GetImage(icon_path);

                                if (mIsImageResourceAssemply == true || bitmap != null)
                                {
                                    com.Icon = bitmap;
                                    break;
                                }

                                string fname = imageFolder.Trim() + icon_path;
                                if (File.Exists(fname) == true)
                                {
                                    try
                                    {
                                        if (Activator.IsExtensionOf(fname, ".ico") == true)
                                        {
                                            Icon ico = new Icon(fname);
                                            bitmap = ico.ToBitmap();
                                        }
                                        else if (Activator.IsExtensionOf(fname, ".bmp") == true)
                                            bitmap = Image.FromFile(fname);
                                        else if (Activator.IsExtensionOf(fname, ".jpg") == true)
                                            bitmap = Image.FromFile(fname);

                                    }
                                    catch
                                    {
                                        bitmap = null;
                                    }
                                    com.Icon = bitmap;
                                    break;
                                }
                                else
                                {
                                    bitmap = Serialize.vdResourceManager.GetResourceBitmap(null, icon_path, "icons", null, true);
                                    if (bitmap == null)
                                        break;
                                    com.Icon = bitmap;
                                    break;
                                }
                            }
                        // A seventh or later column makes the whole line be dropped.
                        default:
                            //ignore the rest and don't add command
                            toAdd = false;
                            break;
                    }
                    widx++;
                }
                if (toAdd == true)
                    list.AddItem(com);
            }
            file.Close();
            // The popup reloads its images from the new list.
            PopupForm.LoadImages(list);
            return list;
        }

        /// <summary>
        /// Search all commands for a specific one
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        private Command FindCommand(string command)
        {
            // A linear, case-insensitive search; for each command the main name is tested before
            // its shortcuts, so the first match in file order wins.
            if (mcommands == null)
                return null;

            foreach (Command com in mcommands)
            {
                if (command.ToLower().Equals(com.MainCommand.ToLower()))
                    return com;
                foreach (string sc in com.ShortCuts)
                    if (command.ToLower().Equals(sc.ToLower()))
                        return com;
            }
            return null;
        }

        /// <summary>
        /// Defers execution. On Windows the text is copied into a BSTR and posted to this control's
        /// own window, and WndProc frees it; elsewhere it goes to the document or to the idle
        /// queue.
        /// </summary>
        public void PostExecuteCommand(string command)
        {
            if (Kernel32.IsWindowsPlatform == false)
            {
                if (mDocument != null)
                    mDocument.PostCommandActionString(null, command);
                else
                    mCommandStringQue.Enqueue(command);
                return;
            }

            IntPtr ptr = Marshal.StringToBSTR(command);
            MessageManager.PostMessage(this.Handle, commandExecute, IntPtr.Zero, ptr);
        }

        /// <summary>
        /// Execute the command contained in the string
        /// </summary>
        /// <param name="command"></param>
        public bool ExecuteCommand(string command)
        {
            // An empty entry repeats the last command: after "LINE", pressing Enter on empty text
            // runs "LINE" again.
            if (command == "" && mLastCommand != null)
                command = mLastCommand;

            ClearUsertext();
            Command com = FindCommand(command);

            // The event receives the main name when the command is known and has one, otherwise
            // the raw text, and isDefaultImplemented says whether the list knows it. If a handler
            // claims it, mLastCommand keeps the typed text, a shortcut such as "L" for example.
            if (OnCommandExecute(com != null && com.MainCommand != "" ? com.MainCommand : command, com != null) == true)
            {
                mLastCommand = command;
                return true;
            }
            if (com != null)
                return ExecuteCommand(com);

            // Unknown text writes the localized "Unknown Command!!!" entry followed by the typed
            // text.
            history_AppendText("\r\n " + MiviTro.Serialize.GlobalizedDictionary.Dictionary["Unknown Command!!!"] + command);

            return false;
        }

        /// <summary>
        /// Runs one command line in the file's column layout without adding it to the list. Icons
        /// and shortcut merging are not handled, extra columns are ignored, and the CommandExecute
        /// event is not raised.
        /// </summary>
        public void ExecuteCommandEx(string fullcommandline)
        {
            if (fullcommandline == "")
                return;

            if (fullcommandline.StartsWith("//"))
                return;

            string[] words = fullcommandline.Split(',');
            Command com = new Command();

            // parse the line - each strings are separated by commas
            int widx = 1;
            foreach (string word in words)
            {
                string trimmed = word.Trim();

                switch (widx)
                {
                    case 1: // Main Command
                        com.MainCommand = trimmed;
                        break;
                    case 2: // Short Cut
                        com.ShortCuts.AddItem(trimmed);
                        break;
                    case 3: // Dll Name
                        com.DllName = trimmed;
                        break;
                    case 4: // Type
                        com.Type = trimmed;
                        break;
                    case 5: // Function to call
                        com.FunctionName = trimmed;
                        break;

                }
                widx++;
            }
            ExecuteCommand(com);
        }

        /// <summary>
        /// Hook run by .NET COM registration. OpenSubKey returns null when the CLSID key is absent,
        /// so this depends on the registration step having created that key first; it then adds the
        /// control, misc status, server, type library, version and category subkeys.
        /// </summary>
        [ComRegisterFunction()]
        static void ComRegister(Type t)
        {
            // Do everything with the class name!
            string regpath = @"CLSID\" + t.GUID.ToString("B");

            using (RegistryKey ctrl = Registry.ClassesRoot.OpenSubKey(regpath, true))
            {
                ctrl.CreateSubKey("Control").Close();
                using (RegistryKey misc = ctrl.CreateSubKey("MiscStatus"))
                {

                    misc.SetValue("", "131473");
                    // The numbered subkey stores its value as a DWORD, while the parent stores a
                    // string.
                    RegistryKey misc64 = misc.CreateSubKey("1");

                    int l = 131457;
                    misc64.SetValue("", l, RegistryValueKind.DWord);
                    misc.Close();
                    misc64.Close();
                }

                using (RegistryKey invis = ctrl.CreateSubKey("InprocServer32"))
                {
                    // The in-process server points at mscoree.dll in the system directory.
                    invis.SetValue("", Environment.SystemDirectory + @"\mscoree.dll");
                    invis.Close();
                }


                using (RegistryKey tlb = ctrl.CreateSubKey("TypeLib"))
                {
                    // The TypeLib value comes from the assembly-level Guid attribute; without one
                    // the key stays empty.
                    object[] g = typeof(MiviTro.Professional.vdCommandLine.vdCommandLine).Assembly.GetCustomAttributes(typeof(GuidAttribute), false);
                    if (g != null)
                    {
                        if (g.Length > 0)
                        {
                            GuidAttribute gu = g[0] as GuidAttribute;
                            if (gu != null)
                                tlb.SetValue("", (string)gu.Value);
                        }
                    }

                    tlb.Close();
                }
                using (RegistryKey ver = ctrl.CreateSubKey("Version"))
                {
                    // Only the major and minor parts are written: version 3.2.x.y gives "3.2".
                    Version version = t.Assembly.GetName().Version;
                    string sver = string.Format("{0}.{1}", version.Major, version.Minor);
                    ver.SetValue("", sver);


                    ver.Close();
                }
                using (RegistryKey cat = ctrl.CreateSubKey("Implemented Categories"))
                {
                    cat.CreateSubKey("{40FC6ED4-2438-11CF-A3DB-080036F12502}").Close();
                    cat.CreateSubKey("{7DD95801-9882-11CF-9FA9-00AA006C42C4}").Close();
                    cat.CreateSubKey("{7DD95802-9882-11CF-9FA9-00AA006C42C4}").Close();
                    cat.Close();
                }

                ctrl.Close();
            }


        }
        /// <summary>
        /// Deletes the subkeys written by ComRegister, then the whole CLSID key. Each stage
        /// swallows its errors, so a missing subkey stops only the first stage and the final tree
        /// delete still runs.
        /// </summary>
        [ComUnregisterFunction()]
        static void ComUnregister(Type t)
        {
            // Do everything with the class name!
            string regpath = @"CLSID\" + t.GUID.ToString("B");

            try
            {
                RegistryKey ctrl = Registry.ClassesRoot.OpenSubKey(regpath, true);
                if (ctrl == null)
                    return;
                ctrl.DeleteSubKeyTree("Control");
                ctrl.DeleteSubKeyTree("MiscStatus");
                ctrl.DeleteSubKeyTree("TypeLib");
                ctrl.DeleteSubKeyTree("Version");
                ctrl.DeleteSubKeyTree(@"Implemented Categories\{40FC6ED4-2438-11CF-A3DB-080036F12502}");
                ctrl.DeleteSubKeyTree(@"Implemented Categories\{7DD95801-9882-11CF-9FA9-00AA006C42C4}");
                ctrl.DeleteSubKeyTree(@"Implemented Categories\{7DD95802-9882-11CF-9FA9-00AA006C42C4}");


                ctrl.Close();
            }
            catch
            {
            }
            try
            {
                Registry.ClassesRoot.DeleteSubKeyTree(regpath);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Every read creates and initializes the popup if none exists, so the property setters,
        /// UnLoadCommands and SelectDocument can all create it.
        /// </summary>
        private PopUp PopupForm
        {
            get
            {
                if (mfrm == null)
                {
                    mfrm = new PopUp();
                    mfrm.Initialize(this);
                }
                return mfrm;
            }
        }
        public Font PopupFormFont
        {
            get { return PopupForm.mPopupFormFont; }
            set { PopupForm.mPopupFormFont = value; }
        }

        public void SetPopupFormFont(string name, float size, int style)
        {
            PopupForm.mPopupFormFont = new Font(name, size, (FontStyle)style);
        }
        public Color PopuphighlightColor
        {
            get { return PopupForm.mPopuphighlightColor.Color; }
            set { PopupForm.mPopuphighlightColor = new SolidBrush(value); }
        }
        public Color PopupBackColor
        {
            get { return PopupForm.mPopupBackColor.Color; }
            set { PopupForm.mPopupBackColor = new SolidBrush(value); }
        }

        public int PopupFormWidth
        {
            get { return PopupForm.mPopupFormWidth; }
            set { PopupForm.mPopupFormWidth = value; }
        }

        /// <summary>
        /// Clamped to at least 2: setting 0 stores 2.
        /// </summary>
        public int MaxNumberOfCommandsShown
        {
            get { return PopupForm.mMaxNumberOfCommandsShown; }
            set
            {
                int ival = Math.Max(2, value);
                PopupForm.mMaxNumberOfCommandsShown = ival;
            }
        }
        public bool PopupFormShowIcons
        {
            get { return PopupForm.mPopupFormShowIcons; }
            // The images are reloaded so the change is drawn at once.
            set { PopupForm.mPopupFormShowIcons = value; PopupForm.LoadImages(); }
        }


        /// <summary>
        /// Shows or hides the popup border by switching it between FixedSingle and None.
        /// </summary>
        public bool ShowPopupFormPerigram
        {
            get { return PopupForm.mShowPopupFormPerigram; }
            set
            {
                PopupForm.mShowPopupFormPerigram = value;

                if (value == true)
                    PopupForm.FormBorderStyle = FormBorderStyle.FixedSingle;
                else
                    PopupForm.FormBorderStyle = FormBorderStyle.None;
            }
        }

        /// <summary>
        /// Always reads false off Windows, though the setter still stores the value.
        /// </summary>
        public bool EnablePopupForm
        {
            get
            {
                if (Kernel32.IsWindowsPlatform == false)
                    return false;
                return mEnablePopupForm;
            }
            set { mEnablePopupForm = value; }
        }

        /// <summary>
        /// Stored as the integer 1 or 0 on the popup.
        /// </summary>
        public bool PopupFormShowBelow
        {
            get { return PopupForm.mPopupFormShowBelow == 1; }
            set
            {
                if (value == true)
                    PopupForm.mPopupFormShowBelow = 1;
                else
                    PopupForm.mPopupFormShowBelow = 0;
            }
        }

        /// <summary>
        /// Get or Set the icon size at the left of the command
        /// </summary>
        public int PopupFormIconSize
        {
            // The images are rebuilt at the new size from the current list, which may be null.
            set { PopupForm.mIconSize = value; PopupForm.LoadImages(mcommands); }
            get { return PopupForm.mIconSize; }
        }


        public bool PopupFormCenterText
        {
            get { return PopupForm.mCenterText; }
            set { PopupForm.mCenterText = value; }
        }


        /// <summary>
        /// Drives the autocomplete popup. Nothing happens while an action is waiting for input or
        /// when mUseTextChanged is false. Empty text hides the popup, a hidden popup is shown and
        /// the method returns, and a visible one is refilled for the new text.
        /// </summary>
        private void mUserText_TextChanged(object sender, EventArgs e)
        {
            if (mDocument != null && mDocument.ActiveLayOut.OverAllActiveActions != null && mDocument.ActiveLayOut.OverAllActiveActions.Count > 1)
                return;

            if (mUseTextChanged == false)
                return;
            PopupForm.mUserString = this.mUserText.Text;

            if (this.mUserText.Text.Trim() == "")
            {
                PopupForm.HidePopupNow();

                return;
            }

            if (PopupForm.isFormVisible() == false)
            {
                PopupForm.ShowPopupForm();
                return;
            }
            PopupForm.FillCommands();
        }

        /// <summary>
        /// Load the commands images from an assemply file.
        /// </summary>
        /// <param name="imageAssemplyPath">Asemply file path</param>
        void LoadImageDll(string imageAssemplyPath)
        {
            // The flag is set before loading, so it stays true even if the load throws and is
            // swallowed.
            try
            {
                mIsImageResourceAssemply = true;
                mImageResourceAssemply = Activator.LoadAssembly(imageAssemplyPath);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Gets an image from the assemply referenced at this.mImageResourceAssemply
        /// </summary>
        /// <param name="ResourceName">Image Resource name</param>
        /// <returns>Loaded Image</returns>
        Image GetImage(string ResourceName)
        {

            // Returns null when no image assembly is loaded or on any error. A resource whose name
            // ends with the requested name, compared case-insensitively, is used; with no match,
            // the lowercased request itself is tried.
            Image returnimage = null;
            if (mImageResourceAssemply == null)
                return null;
            try
            {
                string resName = ResourceName.ToLower();
                foreach (string s in mImageResourceAssemply.GetManifestResourceNames())
                {
                    if (s.ToLower().EndsWith(resName) == true)
                    {
                        resName = s;
                        break;
                    }
                }
                System.IO.Stream data = mImageResourceAssemply.GetManifestResourceStream(resName);
                if (data == null)
                    return null;

                if (MiviTro.Serialize.Activator.IsExtensionOf(resName, ".ico") == true)
                {
                    Icon ico = new Icon(data);
                    returnimage = ico.ToBitmap();
                    ico.Dispose();
                }
                else
                {
                    // The image is copied into a new Bitmap so it stays valid after the resource
                    // stream is disposed below.
                    using (Image tmp = Image.FromStream(data))
                        returnimage = new Bitmap(tmp);
                }
                data.Dispose();
                
            }
            catch
            {
                return null;
            }
            return returnimage;

        }
        #region Focus
        /// <summary>
        /// Checks direct children first, then searches depth-first, then the popup and its list,
        /// which are a separate form and not among this control's children.
        /// </summary>
        private Control FindFocusedControl(Control container)
        {
            foreach (Control childControl in container.Controls)
            {
                if (childControl.Focused)
                {
                    return childControl;
                }
            }

            foreach (Control childControl in container.Controls)
            {
                Control focusedControl = FindFocusedControl(childControl);
                if (focusedControl != null)
                {
                    return focusedControl;
                }
            }

            if (mfrm != null)
            {
                if (mfrm.Focused == true)
                    return mfrm;
                if (mfrm.list.Focused == true)
                    return mfrm.list;
            }


            return null;
        }

        /// <summary>
        /// Fires when any hooked child loses focus. If focus has gone outside this control and the
        /// popup, the popup is hidden and OnLostFocus is raised for the whole control. Skipped when
        /// there is no popup or the popup asks not to hide.
        /// </summary>
        private void HandleLostFocus(object sender, EventArgs e)
        {
            if (mfrm == null || mfrm.disableHideFormOnLostFocus == true)
                return;

            Control focusedControl = FindFocusedControl(this);
            if (focusedControl == null)
            {
                if (mfrm != null)
                    mfrm.HidePopupNow();
                this.OnLostFocus(e);
            }
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Recursively hooks every nested child; the popup is hooked only if it already exists when
        /// this runs.
        /// </summary>
        void GiveLostFocus(Control container)
        {
            foreach (Control childControl in container.Controls)
            {
                childControl.LostFocus += new EventHandler(HandleLostFocus);
                if (childControl.Controls != null)
                    GiveLostFocus(childControl);
            }
            if (mfrm != null)
            {
                mfrm.LostFocus += new EventHandler(HandleLostFocus);
                mfrm.list.LostFocus += new EventHandler(HandleLostFocus);
            }


        }
        /// <summary>
        /// Mirrors GiveLostFocus so the same handlers are removed.
        /// </summary>
        void RemoveLostFocus(Control container)
        {
            foreach (Control childControl in container.Controls)
            {
                childControl.LostFocus -= new EventHandler(HandleLostFocus);
                if (childControl.Controls != null)
                    RemoveLostFocus(childControl);
            }
            if (mfrm != null)
            {
                mfrm.LostFocus -= new EventHandler(HandleLostFocus);
                mfrm.list.LostFocus -= new EventHandler(HandleLostFocus);
            }
        }
        #endregion

        /// <summary>
        /// When disposing is true, the control detaches from the document first, which also closes
        /// the popup, then disposes components, then closes any popup created after that.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing == false)//Need for plugins
            {
                base.Dispose(disposing);
                return;
            }

            SelectDocument(null);
            if (components != null) {
                components.Dispose();
                components = null;
            }
            if (mfrm != null)
            {
                mfrm.Close();
                mfrm.Dispose();
                mfrm = null;
            }


            base.Dispose(disposing);
        }

        #region Component Designer generated code






        /// <summary>
        /// The history box fills the space above the bottom-docked panel: the initial 83-pixel
        /// height is 61 for history plus 22 for the panel.
        /// </summary>
        private void InitializeComponent()
        {
            CommnadLinePanel = new System.Windows.Forms.Panel();
            PromptText = new System.Windows.Forms.Label();
            mUserText = new MiviTro.Professional.vdCommandLine.vdUserTextBox();
            history = new System.Windows.Forms.TextBox();
            CommnadLinePanel.SuspendLayout();
            SuspendLayout();
            // 
            // CommnadLinePanel
            // 
            CommnadLinePanel.Controls.Add(mUserText);
            CommnadLinePanel.Controls.Add(PromptText);
            CommnadLinePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            CommnadLinePanel.Location = new System.Drawing.Point(0, 61);
            CommnadLinePanel.Name = "CommnadLinePanel";
            CommnadLinePanel.Size = new System.Drawing.Size(671, 22);
            CommnadLinePanel.TabIndex = 2;
            // 
            // mUserText
            // 
            mUserText.Location = new System.Drawing.Point(71, 0);
            mUserText.Name = "mUserText";
            mUserText.Size = new System.Drawing.Size(597, 20);
            mUserText.TabIndex = 1;
            // 
            // PromptText
            // 
            PromptText.AutoSize = true;
            PromptText.Location = new System.Drawing.Point(5, 4);
            PromptText.Name = "PromptText";
            PromptText.Size = new System.Drawing.Size(57, 13);
            PromptText.TabIndex = 0;
            PromptText.Text = "Command:";
            // 
            // history
            // 
            history.BackColor = System.Drawing.SystemColors.Window;
            history.Dock = System.Windows.Forms.DockStyle.Fill;
            history.Location = new System.Drawing.Point(0, 0);
            history.Multiline = true;
            history.Name = "history";
            history.ReadOnly = true;
            history.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            history.Size = new System.Drawing.Size(671, 61);
            history.TabIndex = 3;
            history.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(history_PreviewKeyDown);
            // 
            // vdCommandLine
            // 
            AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(history);
            Controls.Add(CommnadLinePanel);
            Name = "vdCommandLine";
            Size = new System.Drawing.Size(671, 83);
            CommnadLinePanel.ResumeLayout(false);
            CommnadLinePanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion


    }
}
