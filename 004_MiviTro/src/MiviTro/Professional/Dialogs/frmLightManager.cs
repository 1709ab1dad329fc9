/*
 * Shows a modal Windows Forms dialog that lists a document's lights, shows the selected light in a
 * property grid, and lets the user add lights, revive them or flag them as deleted. The static
 * Show method gets the form, passes in the document through InitializeExtra and then calls
 * LoadDialog. That order matters because LoadDialog reads the document field. LoadDialog opens an
 * undo group, and the FormClosed handler closes it and calls Undo when the result is Cancel. A
 * static index keeps the list selection between openings of the dialog.
 */
namespace MiviTro.Professional.Dialogs
{
	#region Using directives

	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using MiviTro.Serialize;
	using MiviTro.Professional.vdCollections;
	using MiviTro.Professional.vdPrimaries;
	using MiviTro.Professional.vdFigures;
	using MiviTro.Professional.vdObjects;
	using MiviTro.Professional.ComponentModel;
	using MiviTro.Professional.Constants;
		using MiviTro.Professional.vdCommandLine;
		using MiviTro.Professional.vdCommands;
		using MiviTro.Professional.vdDialogs;

	#endregion
	///<summary>
	///
	///Class Name: frmLightManager
	///
	///Functional Description: A common dialog box that is used to manage the document Light collection
	///
	///Dependancies: vdDocument class , vdCollection class, vdLight class
	///
	///</summary>
		[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
		[System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Assert, Name = "FullTrust")]
	public class frmLightManager : System.Windows.Forms.Form
	{


		#region Members

		/// <summary>
		/// Selected row index, shared by all instances so it survives between openings; -1 means
		/// nothing chosen yet, and FillCombo resets any out-of-range value to 0.
		/// </summary>
		private static  int mcombolightsindex = -1;

		/// <summary>
		/// Holds last size
		/// </summary>
		static private System.Drawing.Size mvdFormSize = new System.Drawing.Size(-1,-1);
		MiviTro.Professional.vdObjects.vdDocument mDocument;
		MiviTro.Professional.vdFigures.vdLight mSelectedLight;

		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.Button butAdd;
		protected System.Windows.Forms.Button butRemove;
		protected System.Windows.Forms.Button butOk;
		protected System.Windows.Forms.Button butCancel;
		protected System.Windows.Forms.PropertyGrid vdPropertyGrid1;
		protected System.Windows.Forms.ListBox listLights;
		public System.Windows.Forms.ToolTip formToolTip;
		#endregion

		#region Constructor
		public frmLightManager()
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//Load all the images for the form controls
			this.butAdd.Image = MiviTro.Professional.Resources.ResourcesEx.add;
			this.butRemove.Image = MiviTro.Professional.Resources.ResourcesEx.erase;
			this.butOk.Image = MiviTro.Professional.Resources.ResourcesEx.accept;
			this.butCancel.Image = MiviTro.Professional.Resources.ResourcesEx.cancel;
		}
		#endregion

		#region Privates
		private  void InitializeExtra(MiviTro.Professional.vdObjects.vdDocument doc )
		{
			this.mDocument = doc;

		}
		private  void FixFormWithLight(MiviTro.Professional.vdFigures.vdLight light)
		{
			this.vdPropertyGrid1.SelectedObject = light;
		}
		private  void FillCombo()
		{
			this.listLights.Items.Clear();

			// The default light's name is added ahead of the collection's lights, but the list box
			// is Sorted, so rows end up in name order, not insertion order.
			this.listLights.Items.Add(mDocument.Lights.Default.Name);

			foreach( MiviTro.Professional.vdFigures.vdLight light in this.mDocument.Lights)
			{
				// Lights flagged Deleted stay in the collection and are only hidden here.
				if (!light.Deleted)this.listLights.Items.Add(light.Name);
			}

			// Example: a stored index of 5 with 3 rows becomes 0.
			if (mcombolightsindex < 0 || mcombolightsindex >= this.listLights.Items.Count) mcombolightsindex = 0;
			// Setting SelectedIndex raises SelectedIndexChanged when the index actually changes,
			// which also updates the index and the grid.
			this.listLights.SelectedIndex = mcombolightsindex;

			// The light is looked up by the row's name, so the grid gets null and shows nothing if
			// no light has that name.
			mSelectedLight = mDocument.Lights.FindName(listLights.Items[mcombolightsindex].ToString());
			this.FixFormWithLight(mSelectedLight);
		}

		private  void LoadDialog()
		{
			this.FillCombo();
			// do not keep changes untill the form is closed!!
			this.mDocument.UndoHistory.PushEnable(true);
			this.mDocument.UndoHistory.StoreUndoGroup(true);
			this.mDocument.UndoHistory.PopEnable();
		}
		#endregion


		private void frmLightManager_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{

			// Stop the usage of UndoGroups
			mDocument.UndoHistory.PushEnable(true);
			mDocument.UndoHistory.StoreUndoGroup(false);
			mDocument.UndoHistory.PopEnable();
			// undo changes if the DialogResult of the form is Cancel
			if (this.DialogResult==DialogResult.Cancel)
			{
				// Closing a modal form through its title bar also yields Cancel, so that path
				// rolls back the group too.
				mDocument.UndoHistory.Undo();
			}
		}

		private void butOk_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void butCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void butAdd_Click(object sender, System.EventArgs e)
		{
			// The suggested name comes from the collection count, which includes lights flagged
			// Deleted; with 3 lights it is "Light3".
			string name= frmInputText.Show("Add Light","Light Name:","Light"+mDocument.Lights.Count.ToString(),this);
			if (name!="")
			{
			   MiviTro.Professional.vdFigures.vdLight light= mDocument.Lights.FindName(name);
				if (light==null)
				{
					mDocument.Lights.Add(name);
					// The old row count is the last row of the refilled list, which has one more
					// item, so the index stays in range; because the list is sorted, that row
					// holds the alphabetically last name.
					mcombolightsindex=listLights.Items.Count;

					this.FillCombo();

				
					return;
				}
				else
					if (light.Deleted)
					{
						// A deleted light with the same name is revived by clearing its flag
						// instead of adding a second light.
						light.Deleted=false;
						this.FillCombo();
						return;
					}
					else
						System.Windows.Forms.MessageBox.Show(MiviTro.Serialize.GlobalizedDictionary.Dictionary["Name Already Exists"]);
			}
			else
				System.Windows.Forms.MessageBox.Show(MiviTro.Serialize.GlobalizedDictionary.Dictionary["Please Type a name for the Light"]);
		}
		
		
		private void butRemove_Click(object sender, System.EventArgs e)
		{
			string name= this.listLights.SelectedItem.ToString();
			if (name!="")
			{
				MiviTro.Professional.vdFigures.vdLight light= mDocument.Lights.FindName(name);
				// The default light cannot be removed. Other lights are only flagged Deleted, so
				// Add can revive them and Undo on Cancel can restore them.
				if (light==mDocument.Lights.Default)
					System.Windows.Forms.MessageBox.Show(MiviTro.Serialize.GlobalizedDictionary.Dictionary["Cannot Delete Default Light"]);
				else
					if (light!=null)
						light.Deleted=true;
					else
						System.Windows.Forms.MessageBox.Show(MiviTro.Serialize.GlobalizedDictionary.Dictionary["Light Does Not Exist"]);
			}
			else
				System.Windows.Forms.MessageBox.Show(MiviTro.Serialize.GlobalizedDictionary.Dictionary["Please Select a Light"]);

			// The selection moves up one row, from 2 to 1 for example. From 0 it becomes -1, which
			// FillCombo resets to 0. The decrement runs on every path, including the message-box
			// ones.
			mcombolightsindex--;
			this.FillCombo();

		}



		private void listLights_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Stores the row for FillCombo and the next opening; if no light matches the name, the
			// grid keeps the previous light.
			mcombolightsindex = this.listLights.SelectedIndex;
			MiviTro.Professional.vdFigures.vdLight light= mDocument.Lights.FindName(this.listLights.SelectedItem.ToString());
			if (light!=null)
			{
				mSelectedLight= light;
				this.FixFormWithLight(light);
			}
		}


		#region static function to show modal form
		public static bool Show(MiviTro.Professional.vdObjects.vdDocument Document)
		{
			frmLightManager dlg =MiviTro.Professional.Dialogs.VdrawDialogs.getDialogRes(typeof(frmLightManager),Document) as frmLightManager;
			// InitializeExtra must come before LoadDialog, which uses the document.
			dlg.InitializeExtra(Document);
			dlg.LoadDialog();
			DialogResult dr= new DialogResult();
			do
			{
				// The dialog is shown again until it closes with OK or Cancel, so any other result
				// does not end the loop.
				MiviTro.Professional.Dialogs.VdrawDialogs.ShowDialog(dlg, Document, Document.ActiveActionControl);
				dr= dlg.DialogResult;
			}while(dr != DialogResult.Cancel && dr!= DialogResult.OK);
			// The document is redrawn only when changes were kept.
			if (dr==DialogResult.OK) Document.Redraw(false);
			// keep last form size
			frmLightManager.vdFormSize = new Size(dlg.Width,dlg.Height);
			return (dr==DialogResult.OK);
		}


		/// <summary>
		/// Holds last size used for the form
		/// </summary>
		static public System.Drawing.Size vdFormSize
		{
			set
			{
				mvdFormSize = value;
			}
			get
			{
				return mvdFormSize ;
			}
		}

		#endregion

        
        

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
           if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLightManager));
            this.butAdd = new System.Windows.Forms.Button();
            this.butRemove = new System.Windows.Forms.Button();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.vdPropertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.listLights = new System.Windows.Forms.ListBox();
            this.formToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // butAdd
            // 
            this.butAdd.AutoSize = true;
            this.butAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butAdd.Location = new System.Drawing.Point(12, 12);
            this.butAdd.Name = "butAdd";
            this.butAdd.Size = new System.Drawing.Size(70, 23);
            this.butAdd.TabIndex = 1;
            this.butAdd.Text = "Add";
            this.formToolTip.SetToolTip(this.butAdd, "Add new light");
            this.butAdd.UseVisualStyleBackColor = true;
            this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
            // 
            // butRemove
            // 
            this.butRemove.AutoSize = true;
            this.butRemove.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.butRemove.Location = new System.Drawing.Point(88, 12);
            this.butRemove.Name = "butRemove";
            this.butRemove.Size = new System.Drawing.Size(70, 23);
            this.butRemove.TabIndex = 2;
            this.butRemove.Text = "Remove";
            this.butRemove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.formToolTip.SetToolTip(this.butRemove, "Remove selected light");
            this.butRemove.UseVisualStyleBackColor = true;
            this.butRemove.Click += new System.EventHandler(this.butRemove_Click);
            // 
            // butOk
            // 
            this.butOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butOk.AutoSize = true;
            this.butOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butOk.Location = new System.Drawing.Point(477, 380);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(70, 25);
            this.butOk.TabIndex = 11;
            this.butOk.Text = "OK";
            this.formToolTip.SetToolTip(this.butOk, "Keep changes and exit dialog");
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // butCancel
            // 
            this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butCancel.AutoSize = true;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.butCancel.Location = new System.Drawing.Point(553, 380);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(70, 25);
            this.butCancel.TabIndex = 12;
            this.butCancel.Text = "Cancel";
            this.butCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.formToolTip.SetToolTip(this.butCancel, "Cancel changes and exit dialog");
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // vdPropertyGrid1
            // 
            this.vdPropertyGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vdPropertyGrid1.Location = new System.Drawing.Point(184, 12);
            this.vdPropertyGrid1.Name = "vdPropertyGrid1";
            this.vdPropertyGrid1.Size = new System.Drawing.Size(439, 362);
            this.vdPropertyGrid1.TabIndex = 13;
            // 
            // listLights
            // 
            this.listLights.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listLights.FormattingEnabled = true;
            this.listLights.Location = new System.Drawing.Point(12, 41);
            this.listLights.Name = "listLights";
            this.listLights.Size = new System.Drawing.Size(166, 368);
            this.listLights.Sorted = true;
            this.listLights.TabIndex = 14;
            this.listLights.SelectedIndexChanged += new System.EventHandler(this.listLights_SelectedIndexChanged);
            // 
            // frmLightManager
            // 
            this.AcceptButton = this.butOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(638, 417);
            this.Controls.Add(this.listLights);
            this.Controls.Add(this.vdPropertyGrid1);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butRemove);
            this.Controls.Add(this.butAdd);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(550, 350);
            this.Name = "frmLightManager";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Light Manager";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLightManager_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

	}
}
