/*
 * Lists the external references of a drawing and lets the user attach, detach, reload, bind or
 * unload them, and add folders to the document's support path. The static Show method gets the
 * form from VdrawDialogs, binds it to the document through InitializeExtra, and shows it modally
 * in a loop. Detach, reload, bind and unload run at once through the document's CmdXref command
 * with a one-letter action code. They use the full path held in the selected row's second column.
 * Attach works differently: it closes the form with Retry, and Show then asks for an insertion
 * point, scales and rotation. Show runs the attach and reopens the same form until it closes with
 * OK or Cancel.
 */
namespace MiviTro.Professional.Dialogs
{
    #region Using directives

    using System;
    using System.IO;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Security.Permissions;
    using MiviTro.Geometry;
    using MiviTro.Professional.Utilities;
    using MiviTro.Professional.vdCollections;
    using MiviTro.Professional.vdObjects;
    using MiviTro.Professional.Resources;
    using MiviTro.Serialize;

    #endregion

    /// <summary>
    /// The assert attributes stop permission stack walks at this class for window access and full
    /// trust, so the dialog and the file and folder pickers it opens are not blocked by the
    /// permissions of its callers.
    /// </summary>
    [UIPermission(SecurityAction.Assert, Window = UIPermissionWindow.AllWindows)]
    [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
    public class frmXrefManager : System.Windows.Forms.Form
    {
        /// <summary>
        /// Document whose command action performs every xref operation and whose top-most document
        /// supplies the listed references. It is null until InitializeExtra runs, and FillList does
        /// nothing while it is null.
        /// </summary>
        private vdDocument mDocument;

        private bool mShowSupportPath;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected Button butOK;
        protected ListView listxrefs;
        protected Button butAttach;
        protected Button butDetach;
        protected Button butReload;
        protected Button butBind;
        protected Button butUnload;
        protected GroupBox groupBox1;
        public ToolTip formToolTip;
        protected Button butSupportPath;

        /// <summary>
        /// Path chosen in butAttach_Click, read by Show after the form has closed with Retry.
        /// </summary>
        private string mfilename = "";
        /// <summary>
        /// Action code that Show passes to CmdXref for the attach step; butAttach_Click sets it to
        /// "A" each time.
        /// </summary>
        private string mAction = "A";

        public frmXrefManager()
        {
            InitializeComponent();
            butSupportPath.Image = Resources.ResourcesEx.openfile;
            butUnload.Image = Resources.ResourcesEx.page_unload;
            butAttach.Image = Resources.ResourcesEx.add;
            butBind.Image = Resources.ResourcesEx.page_attach;
            butDetach.Image = Resources.ResourcesEx.erase;
            butReload.Image = Resources.ResourcesEx.reset;
            butOK.Image = Resources.ResourcesEx.accept;
        }
        /// <summary>
        /// Must run before the form is first shown: it binds the document, rebuilds the two
        /// columns, loads the rows and sets the button states.
        /// </summary>
        private void InitializeExtra(vdDocument Document, bool ShowSupportPath)
        {
            mDocument = Document;
            mShowSupportPath = ShowSupportPath;
            FillColums();
            FillList();
            FixButtons();
        }
        /// <summary>
        /// Reloads the rows each time the form appears, because Show reopens the same form after
        /// each attach and the list must then include the new reference.
        /// </summary>
        private void frmXrefManager_Shown(object sender, EventArgs e)
        {
            FillList();
            FixButtons();
            ResizeLst();
        }
        private void FillColums()
        {
            listxrefs.Columns.Clear();
            // 
            // Name
            // 
            listxrefs.Columns.Add("Name",GlobalizedDictionary.Dictionary["Reference Name"],150,HorizontalAlignment.Left, -1);
            // 
            // Filename
            // 
            listxrefs.Columns.Add("Filename", GlobalizedDictionary.Dictionary["Filename"], 305, HorizontalAlignment.Left, -1);
            // Ties the Filename column to the form width; ResizeLst keeps it in step on later
            // resizes.
            listxrefs.Columns["Filename"].Width = this.Width - 270;
        }
        private void FixButtons()
        {
            // Detach and Reload need exactly one selected row. Bind and Unload stay enabled and
            // check the selection themselves.
            if (listxrefs.SelectedItems.Count == 1)
            {
                butDetach.Enabled = true;
                butReload.Enabled = true;
            }
            else
            {
                butDetach.Enabled = false;
                butReload.Enabled = false;
            }
        }
        private void FillList()
        {
            if (mDocument == null)
                return;
            listxrefs.Items.Clear();
            vdDocuments xrefs = new vdDocuments();
            // References are collected from the top-most document rather than from mDocument
            // itself.
            mDocument.TopMostDocumet.ExternalReferences.GetAllXrefs(xrefs);
            foreach (vdDocument doc in xrefs)
            {
                // Column 0 shows the name without extension. Column 1 holds the full file name
                // that every action handler reads back through SubItems[1].
                ListViewItem item = new ListViewItem(new string[]{vdGlobals.GetFileNameWithoutExtension(doc.FileName),doc.FileName});
                listxrefs.Items.Add(item);
            }
        }
        private void ResizeLst()
        {
            // The columns may not exist yet when a resize arrives, and the keyed lookup below
            // needs the Filename column.
            if (listxrefs.Columns.Count == 0)
                FillColums();
            listxrefs.Columns["Filename"].Width = this.Width - 210;
        }
        private void frmXrefManager_Resize(object sender, EventArgs e)
        {
            ResizeLst();
        }
        private void listxrefs_SelectedIndexChanged(object sender, EventArgs e)
        {
            FixButtons();
        }
        /// <summary>
        /// WinForms applies the Exit button's designer result, Cancel, before raising Click, so the
        /// OK set here is the result Show sees, and Show then returns true.
        /// </summary>
        private void butOK_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }
        private void butCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void butAttach_Click(object sender, System.EventArgs e)
        {
            string filename = "";

            // With one row selected, Attach reuses that row's path and attaches the same file
            // again; otherwise the user picks a file.
            if (this.listxrefs.SelectedItems.Count == 1)
                filename = listxrefs.SelectedItems[0].SubItems[1].Text;
            else
                filename = mDocument.GetOpenFileNameDlg((short)0, "", (short)0) as string;
            // A cancelled or empty pick leaves the form open.
            if ((filename != null) && (filename != ""))
            {
                mfilename = filename;
                mAction = "A";
                // The attach itself does not happen here. Closing with Retry hands mfilename to
                // the loop in Show, which opens the insert dialog.
                this.DialogResult = DialogResult.Retry;
                this.Close();
            }
            FixButtons();
        }
        private void butDetach_Click(object sender, System.EventArgs e)
        {
            string filename = "";
            if (this.listxrefs.SelectedItems.Count == 1)
            {
                filename = listxrefs.SelectedItems[0].SubItems[1].Text;
                this.Cursor = Cursors.WaitCursor;
                // On failure a message is shown and the purge is skipped. On success
                // ExternalReferences.Purge runs. The list is rebuilt in both cases.
                if (!mDocument.CommandAction.CmdXref("D", filename, null, null, null, 0))
                    MessageBox.Show(GlobalizedDictionary.Dictionary["Cannot Detach External Reference"]);
                else
                {
                    mDocument.ExternalReferences.Purge();
                    Application.DoEvents();
                }
                this.Cursor = Cursors.Default;
                FillList();
                FixButtons();
            }
        }
        private void butReload_Click(object sender, System.EventArgs e)
        {
            if (this.listxrefs.SelectedItems.Count == 1)
            {
                string filename = listxrefs.SelectedItems[0].SubItems[1].Text;
                this.Cursor = Cursors.WaitCursor;
                // Reload changes no row, so the list is not rebuilt afterwards.
                bool success = mDocument.CommandAction.CmdXref("R", filename, null, null, null, 0);
                Application.DoEvents();
                this.Cursor = Cursors.Default;
                if (!success)
                    MessageBox.Show(GlobalizedDictionary.Dictionary["Cannot Reload External Reference"]);
            }
        }
        private void butBind_Click(object sender, System.EventArgs e)
        {
            if (this.listxrefs.SelectedItems.Count == 1)
            {
                string filename = listxrefs.SelectedItems[0].SubItems[1].Text;
                this.Cursor = Cursors.WaitCursor;
                bool success = mDocument.CommandAction.CmdXref("B", filename, null, null, null, 0);
                Application.DoEvents();
                this.Cursor = Cursors.Default;
                if (!success)
                    MessageBox.Show(GlobalizedDictionary.Dictionary["Cannot Bind External Reference"]);
                // The list is rebuilt after Bind whether or not it succeeded.
                FillList();
                FixButtons();
            }
        }
        /// <summary>
        /// Returns true only when the form last closed with OK. ShowSupportPathButton sets the
        /// Support Path button's visibility on every pass of the loop.
        /// </summary>
        public static bool Show(vdDocument Doc, bool ShowSupportPathButton)
        {
            // One form instance is used for every pass of the loop below, so mfilename and mAction
            // from the last Attach click are still readable after it closes.
            frmXrefManager DlgXrefManger = VdrawDialogs.getDialogRes(typeof(frmXrefManager), Doc) as frmXrefManager;
            DlgXrefManger.InitializeExtra(Doc, ShowSupportPathButton);
            DialogResult result=DialogResult.None;
            do
            {
                DlgXrefManger.butSupportPath.Visible = ShowSupportPathButton;
                VdrawDialogs.ShowDialog(DlgXrefManger, Doc, Doc.ActiveActionControl);
                result = DlgXrefManger.DialogResult;
                // Retry is set only by butAttach_Click. The form closes so that the insert
                // dialog can run, then the loop shows the same form again. Only OK or Cancel end
                // the loop.
                if (result == DialogResult.Retry)
                {
                    InsertBlockDialog dlg = InsertBlockDialog.Show(Doc, Doc.ActiveActionControl, true, DlgXrefManger.mfilename);
                    if (dlg.DialogResult == DialogResult.OK)
                    {
                        gPoint pos = new gPoint();
                        // The insert dialog may return the point as a double array. It is
                        // converted into a gPoint from its first three values before CmdXref, so
                        // the array must hold at least three.
                        if (dlg.insertionPoint is double[])
                        {
                            double[] arr = dlg.insertionPoint as double[];
                            pos.x = arr[0];
                            pos.y = arr[1];
                            pos.z = arr[2];
                            dlg.insertionPoint = pos;
                        }
                        DlgXrefManger.Cursor = Cursors.WaitCursor;
                        // Runs the attach with the mAction and mfilename left by butAttach_Click,
                        // plus the insert dialog's point, scales and rotation, then regenerates
                        // the drawing before the form is shown again.
                        Doc.CommandAction.CmdXref(DlgXrefManger.mAction, DlgXrefManger.mfilename, dlg.insertionPoint, dlg.scales, dlg.rotationAngle, 0);
                        Doc.CommandAction.RegenAll();
                        Application.DoEvents();
                        DlgXrefManger.Cursor = Cursors.Default;
                    }
                }
            }
            while (result!= DialogResult.Cancel && result!= DialogResult.OK);
            // The form's final size is kept in the static vdFormSize once the loop ends.
            vdFormSize = new Size(DlgXrefManger.Width, DlgXrefManger.Height);
            return (result== DialogResult.OK);
        }
        public static bool Show(vdDocument Doc)
        {
            // Overload that hides the Support Path button.
            return Show(Doc, false);
        }
        private void butUnload_Click(object sender, EventArgs e)
        {
            string filename = "";

            if (this.listxrefs.SelectedItems.Count == 1)
            {
                filename = listxrefs.SelectedItems[0].SubItems[1].Text;
                this.Cursor = Cursors.WaitCursor;
                // Unlike Detach, Reload and Bind, no message is shown when CmdXref returns false,
                // and the list is not rebuilt.
                mDocument.CommandAction.CmdXref("U", filename, null, null, null, 0);
                Application.DoEvents();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Holds (-1, -1) until Show has completed once. After that it holds the form's width and
        /// height from its last closing.
        /// </summary>
        private static Size mvdFormSize = new Size(-1, -1);
        public static Size vdFormSize
        {
            get
            {
                return mvdFormSize;
            }
            set
            {
                mvdFormSize = value;
            }
        }
        private void butSupportPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.RootFolder = Environment.SpecialFolder.Desktop;
            // The chosen folder is appended to SupportPath after a semicolon, and the existing
            // entries are kept.
            if (VdrawDialogs.ShowDialog(dlg, mDocument, null) == DialogResult.OK)
                mDocument.SupportPath = mDocument.SupportPath + ";" + dlg.SelectedPath;
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmXrefManager));
            this.listxrefs = new System.Windows.Forms.ListView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.butSupportPath = new System.Windows.Forms.Button();
            this.butUnload = new System.Windows.Forms.Button();
            this.butAttach = new System.Windows.Forms.Button();
            this.butBind = new System.Windows.Forms.Button();
            this.butDetach = new System.Windows.Forms.Button();
            this.butReload = new System.Windows.Forms.Button();
            this.formToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.butOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listxrefs
            // 
            this.listxrefs.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Bottom);
            this.listxrefs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.listxrefs.Location = new System.Drawing.Point(6, 50);
            this.listxrefs.Name = "listxrefs";
            this.listxrefs.Size = new System.Drawing.Size(644, 306);
            this.listxrefs.TabIndex = 70;
            this.listxrefs.UseCompatibleStateImageBehavior = false;
            this.listxrefs.View = System.Windows.Forms.View.Details;
            this.listxrefs.SelectedIndexChanged += new System.EventHandler(this.listxrefs_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Bottom);
            this.groupBox1.Controls.Add(this.butSupportPath);
            this.groupBox1.Controls.Add(this.listxrefs);
            this.groupBox1.Controls.Add(this.butUnload);
            this.groupBox1.Controls.Add(this.butAttach);
            this.groupBox1.Controls.Add(this.butBind);
            this.groupBox1.Controls.Add(this.butDetach);
            this.groupBox1.Controls.Add(this.butReload);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(656, 362);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "External References";
            // 
            // butSupportPath
            // 
            this.butSupportPath.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.butSupportPath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.butSupportPath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butSupportPath.Location = new System.Drawing.Point(547, 18);
            this.butSupportPath.Name = "butSupportPath";
            this.butSupportPath.Size = new System.Drawing.Size(103, 25);
            this.butSupportPath.TabIndex = 71;
            this.butSupportPath.Text = "Support Path";
            this.butSupportPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butSupportPath.UseVisualStyleBackColor = true;
            this.butSupportPath.Click += new System.EventHandler(this.butSupportPath_Click);
            // 
            // butUnload
            // 
            this.butUnload.ForeColor = System.Drawing.SystemColors.ControlText;
            this.butUnload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butUnload.Location = new System.Drawing.Point(310, 19);
            this.butUnload.Name = "butUnload";
            this.butUnload.Size = new System.Drawing.Size(70, 23);
            this.butUnload.TabIndex = 60;
            this.butUnload.Text = "Unload";
            this.butUnload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.formToolTip.SetToolTip(this.butUnload, "Do not show external reference in drawing");
            this.butUnload.UseVisualStyleBackColor = true;
            this.butUnload.Click += new System.EventHandler(this.butUnload_Click);
            // 
            // butAttach
            // 
            this.butAttach.ForeColor = System.Drawing.SystemColors.ControlText;
            this.butAttach.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butAttach.Location = new System.Drawing.Point(6, 19);
            this.butAttach.Name = "butAttach";
            this.butAttach.Size = new System.Drawing.Size(70, 23);
            this.butAttach.TabIndex = 20;
            this.butAttach.Text = "Attach";
            this.butAttach.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.formToolTip.SetToolTip(this.butAttach, "Add new external reference to Document");
            this.butAttach.UseVisualStyleBackColor = true;
            this.butAttach.Click += new System.EventHandler(this.butAttach_Click);
            // 
            // butBind
            // 
            this.butBind.ForeColor = System.Drawing.SystemColors.ControlText;
            this.butBind.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butBind.Location = new System.Drawing.Point(234, 19);
            this.butBind.Name = "butBind";
            this.butBind.Size = new System.Drawing.Size(70, 23);
            this.butBind.TabIndex = 50;
            this.butBind.Text = "Bind";
            this.butBind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.formToolTip.SetToolTip(this.butBind, "Add external reference to Document as block ");
            this.butBind.UseVisualStyleBackColor = true;
            this.butBind.Click += new System.EventHandler(this.butBind_Click);
            // 
            // butDetach
            // 
            this.butDetach.ForeColor = System.Drawing.SystemColors.ControlText;
            this.butDetach.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.butDetach.Location = new System.Drawing.Point(82, 19);
            this.butDetach.Name = "butDetach";
            this.butDetach.Size = new System.Drawing.Size(70, 23);
            this.butDetach.TabIndex = 30;
            this.butDetach.Text = "Detach";
            this.butDetach.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.formToolTip.SetToolTip(this.butDetach, "Remove selected external reference from Document");
            this.butDetach.UseVisualStyleBackColor = true;
            this.butDetach.Click += new System.EventHandler(this.butDetach_Click);
            // 
            // butReload
            // 
            this.butReload.ForeColor = System.Drawing.SystemColors.ControlText;
            this.butReload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butReload.Location = new System.Drawing.Point(158, 19);
            this.butReload.Name = "butReload";
            this.butReload.Size = new System.Drawing.Size(70, 23);
            this.butReload.TabIndex = 40;
            this.butReload.Text = "Reload";
            this.butReload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.formToolTip.SetToolTip(this.butReload, "Reload external reference and show it if available");
            this.butReload.UseVisualStyleBackColor = true;
            this.butReload.Click += new System.EventHandler(this.butReload_Click);
            // 
            // butOK
            // 
            this.butOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butOK.Location = new System.Drawing.Point(592, 382);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(70, 25);
            this.butOK.TabIndex = 80;
            this.butOK.Text = "Exit";
            this.formToolTip.SetToolTip(this.butOK, "Exit dialog");
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // frmXrefManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butOK;
            this.ClientSize = new System.Drawing.Size(680, 419);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.butOK);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(384, 215);
            this.Name = "frmXrefManager";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "External Reference Manager";
            this.Shown += new System.EventHandler(this.frmXrefManager_Shown);
            this.Resize += new System.EventHandler(this.frmXrefManager_Resize);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
