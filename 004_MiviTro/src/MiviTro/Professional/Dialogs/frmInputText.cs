/*
 * Shows a modal dialog that asks for one line of text and hands it back to the caller. Both static
 * Show overloads get an instance from FenberelDialogs.getDialogRes and look up the title, prompt
 * and default text in GlobalizedDictionary. They then show the dialog through
 * FenberelDialogs.ShowDialog and return the trimmed text when the dialog ends with OK, otherwise
 * an empty string. The OK click handler stores that text in mUserInput, which UserInput exposes.
 */
using System;
using MiviTro.Professional.vdObjects;
using System.Windows.Forms;
using MiviTro.Serialize;
using MiviTro.Login.Controller;
using MiviTro.Login.CM;
using System.Security.Permissions;
using System.ComponentModel;

namespace MiviTro.Professional.Dialogs
{
	/// <summary>
	/// This class contains Text Editing features.
	/// </summary>
	[UIPermissionAttribute(SecurityAction.Assert, Window=UIPermissionWindow.AllWindows),
	PermissionSetAttribute(SecurityAction.Assert,Name="FullTrust")]
	public class frmInputText : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds text only after the OK click handler runs; otherwise it keeps the empty string set
		/// in the constructor.
		/// </summary>
		private string mUserInput;
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.TextBox textInput;
		protected System.Windows.Forms.Label labelInput;
		protected System.Windows.Forms.Button buttonOK;
		protected System.Windows.Forms.Button buttonCancel;
		public ToolTip formToolTip;
		
		public frmInputText()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Default button images
			buttonOK.Image = MiviTro.Professional.Resources.ResourcesEx.accept;
			buttonCancel.Image = MiviTro.Professional.Resources.ResourcesEx.cancel;
			mUserInput ="";
		}
		private void InitializeExtra(string Title, string InputPrompt,string defaultvalue)
		{
			this.labelInput.Text =InputPrompt;
			this.Text =Title;
			this.textInput.Text =defaultvalue;
		}
		public string UserInput
		{
			get{return mUserInput;}
		}
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Runs before the form closes, since buttonOK carries DialogResult.OK; leading and
			// trailing whitespace is dropped, so "  abc " becomes "abc".
			mUserInput =textInput.Text.Trim();
		}
		public static string Show(string Title, string InputPrompt,string defaultvalue, IWin32Window owner)
		{
			frmInputText dlg = FenberelDialogs.getDialogRes(typeof(frmInputText), null) as frmInputText;
			// The default value also passes through the dictionary, not just the title and prompt.
			dlg.InitializeExtra(GlobalizedDictionary.Dictionary[Title], GlobalizedDictionary.Dictionary[InputPrompt],GlobalizedDictionary.Dictionary[defaultvalue]);
            FenberelDialogs.ShowDialog(dlg,null, owner);
			if (dlg.DialogResult== DialogResult.OK) 
			{
				return (dlg.UserInput);
			}
			// Cancel, Escape and the close box all end here, so callers cannot tell a cancel from
			// OK with empty text.
			return "";
		}
		public static string Show(string Title, string InputPrompt,string defaultvalue, IWin32Window owner, System.Drawing.Point location)
		{
			frmInputText dlg = FenberelDialogs.getDialogRes(typeof(frmInputText), null) as frmInputText;
			dlg.InitializeExtra(GlobalizedDictionary.Dictionary[Title], GlobalizedDictionary.Dictionary[InputPrompt],GlobalizedDictionary.Dictionary[defaultvalue]);
			// A location of (0,0) equals Point.Empty, so it falls back to centring over the owner.
			if (location != System.Drawing.Point.Empty)
			{
				// Manual is required for the Location set next to take effect.
				dlg.StartPosition = FormStartPosition.Manual;
				dlg.Location = location;
			}
			else
			{
				dlg.StartPosition= FormStartPosition.CenterParent;
			}
            FenberelDialogs.ShowDialog(dlg,null, owner);
			if (dlg.DialogResult== DialogResult.OK) 
			{
				return (dlg.UserInput);
			}
			return "";
		}

		#region clean up
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
		    components = new System.ComponentModel.Container();
		    textInput = new System.Windows.Forms.TextBox();
		    labelInput = new System.Windows.Forms.Label();
		    buttonOK = new System.Windows.Forms.Button();
		    buttonCancel = new System.Windows.Forms.Button();
		    formToolTip = new System.Windows.Forms.ToolTip(components);
		    SuspendLayout();
		    textInput.Anchor = (System.Windows.Forms.AnchorStyles)((int)System.Windows.Forms.AnchorStyles.Top | (int)System.Windows.Forms.AnchorStyles.Left | (int)System.Windows.Forms.AnchorStyles.Right);
		    textInput.Location = new System.Drawing.Point(18, 38);
		    textInput.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		    textInput.Name = "textInput";
		    textInput.Size = new System.Drawing.Size(418, 26);
		    textInput.TabIndex = 10;
		    labelInput.AutoSize = true;
		    labelInput.Location = new System.Drawing.Point(18, 14);
		    labelInput.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		    labelInput.Name = "labelInput";
		    labelInput.Size = new System.Drawing.Size(51, 20);
		    labelInput.TabIndex = 1;
		    labelInput.Text = "label1";
		    buttonOK.Anchor = (System.Windows.Forms.AnchorStyles)((int)System.Windows.Forms.AnchorStyles.Bottom | (int)System.Windows.Forms.AnchorStyles.Right);
		    buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		    buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    buttonOK.Location = new System.Drawing.Point(217, 87);
		    buttonOK.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		    buttonOK.Name = "buttonOK";
		    buttonOK.Size = new System.Drawing.Size(105, 38);
		    buttonOK.TabIndex = 20;
		    buttonOK.Text = "OK";
		    formToolTip.SetToolTip(buttonOK, "Confirm text and exit dialog");
		    buttonOK.UseVisualStyleBackColor = true;
		    buttonOK.Click += new System.EventHandler(buttonOK_Click);
		    buttonCancel.Anchor = (System.Windows.Forms.AnchorStyles)((int)System.Windows.Forms.AnchorStyles.Bottom | (int)System.Windows.Forms.AnchorStyles.Right);
		    buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		    buttonCancel.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
		    buttonCancel.Location = new System.Drawing.Point(331, 87);
		    buttonCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		    buttonCancel.Name = "buttonCancel";
		    buttonCancel.Size = new System.Drawing.Size(105, 38);
		    buttonCancel.TabIndex = 30;
		    buttonCancel.Text = "Cancel";
		    buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    formToolTip.SetToolTip(buttonCancel, "Cancel action and exit dialog");
		    buttonCancel.UseVisualStyleBackColor = true;
		    AcceptButton = buttonOK;
		    AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
		    AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    AutoSize = true;
		    CancelButton = buttonCancel;
		    ClientSize = new System.Drawing.Size(456, 139);
		    Controls.Add(buttonCancel);
		    Controls.Add(buttonOK);
		    Controls.Add(textInput);
		    Controls.Add(labelInput);
		    FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		    Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		    MaximizeBox = false;
		    MinimizeBox = false;
		    Name = "frmInputText";
		    ShowInTaskbar = false;
		    StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		    ResumeLayout(false);
		    PerformLayout();
		}


		#endregion
	}
}
