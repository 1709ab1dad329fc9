/*
 * Lets the user choose one of six registration modes with radio buttons, remembers that choice in
 * the per-user application registry under "KXRegistration", and starts the matching activation
 * dialog. On load, xGetSettings reads the stored mode back, checks the matching button and builds
 * the window title, and then gAuthentication.ChkLockTime(true) is called. Each CheckedChanged
 * handler writes its own mode string only when its button becomes checked. The Register button
 * reads which button is checked and either shows a notice or opens frmActivateKey or frmResetPW
 * modally. Most handlers swallow exceptions, so failures leave the form as it was.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DrareRel;


namespace DaldaDex
{
    public class FrmLogIn:Form
    {
        private System.ComponentModel.IContainer components;

        private Label label9;
        /// <summary>
        /// All six radio buttons sit directly on the form, so checking one unchecks the others and
        /// at most one mode is active.
        /// </summary>
        private RadioButton rbtINet;
        private RadioButton rbtPortable;
        private RadioButton rbtLAN;
        private RadioButton rbtDemo;
        private RadioButton rbtNonPortable1;
        private Button btnKXRegister;
        private RadioButton rbtNonPortable2;
        private Button btnExit;
        private Button btnHelp;

        public FrmLogIn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Settings are loaded before ChkLockTime runs; an exception from either is shown as its
        /// message text instead of stopping the form from loading.
        /// </summary>
        private void FrmLogIn_Load(object sender, EventArgs e)
        {
            try {
                xGetSettings();
                gAuthentication.ChkLockTime(true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void xGetSettings()
        {
            try
            {
                string xTitle = string.Empty;
                try {
                    // Version must have at least ten characters. It is split into groups of 4, 2,
                    // 2 and 2, so "abcdefghij" gives "Release Date : abcd ef gh [ ij ] ". If it is
                    // shorter, Substring throws, and the partial title built so far is shown in a
                    // message box before loading goes on.
                    xTitle = "Release Date : " + DrareRel.CQBVar.Version.Substring(0, 4);
                    xTitle = xTitle + " " + DrareRel.CQBVar.Version.Substring(4, 2);
                    xTitle = xTitle + " " + DrareRel.CQBVar.Version.Substring(6, 2);
                    xTitle = xTitle + " [ " + DrareRel.CQBVar.Version.Substring(8, 2)+ " ] ";
                } catch {
                    MessageBox.Show(xTitle);
                }

                // When the value is missing, the default "Demo" is returned. An unrecognised value
                // checks no button, so the designer default (Demo) stays checked, but the raw
                // value still appears in the title.
                string xKXRegistration = Application.UserAppDataRegistry.GetValue("KXRegistration", "Demo").ToString();
                // Setting Checked here raises that button's CheckedChanged, which writes the same
                // value back to the registry.
                if(xKXRegistration == "Demo") {
                    this.rbtDemo.Checked = true;
                } else if(xKXRegistration == "Portable") {
                    this.rbtPortable.Checked = true;
                } else if(xKXRegistration == "NonPortable1") {
                    this.rbtNonPortable1.Checked = true;
                } else if(xKXRegistration == "NonPortable2") {
                    this.rbtNonPortable2.Checked = true;
                } else if(xKXRegistration == "LAN") {
                    this.rbtLAN.Checked = true;
                } else if(xKXRegistration == "INET") {
                    this.rbtINet.Checked = true;
                }


                xTitle = xTitle + " ( KX : " + xKXRegistration + " ) ";
                this.Text = xTitle;

            } catch {

            }

		}

        /// <summary>
        /// The finally block puts the cursor back to the default even if the dialog throws; any
        /// such exception is swallowed.
        /// </summary>
        private void RegisterINet()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                frmResetPW xForm = new frmResetPW("REG");
                xForm.ShowDialog();
                xForm.Dispose();
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

		/// <summary>
		/// xFlag12 is passed straight to frmActivateKey; btnKXRegister_Click supplies "KX1" or
		/// "KX2". The shared CQBVar.ConnString.LogInApp is set to "KX" before the dialog is
		/// created.
		/// </summary>
		private void RegisterNonPortable(string xFlag12)
        {
            try
            {
                CQBVar.ConnString.LogInApp = "KX";
                frmActivateKey xFrmActivation = new frmActivateKey(xFlag12);
                xFrmActivation.ShowDialog();
                xFrmActivation.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

		/// <summary>
		/// Same flow as RegisterNonPortable, but LogInApp and the dialog flag are both "NetWork".
		/// </summary>
		private void RegisterLANIP()
        {
            try
            {
                CQBVar.ConnString.LogInApp = "NetWork";
                frmActivateKey xFrmActivation = new frmActivateKey("NetWork");
                xFrmActivation.ShowDialog();
                xFrmActivation.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Checking a button also raises CheckedChanged on the one being unchecked. The Checked
        /// test keeps that handler from overwriting the new value.
        /// </summary>
        private void rbtDemo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtDemo.Checked == true)
                {
                    Application.UserAppDataRegistry.SetValue("KXRegistration", "Demo");
                }
            }
            catch
            {
            }
        }

        private void rbtNonPortable1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtNonPortable1.Checked == true)
                {
                    Application.UserAppDataRegistry.SetValue("KXRegistration", "NonPortable1");
                }
            }
            catch
            {
            }
        }

        private void rbtPortable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtPortable.Checked == true)
                {
                    Application.UserAppDataRegistry.SetValue("KXRegistration", "Portable");
                }
            }
            catch
            {
            }
        }

        private void rbtINet_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.rbtINet.Checked == true)
                {
                    Application.UserAppDataRegistry.SetValue("KXRegistration", "INET");
                }
            }
            catch
            {
            }
        }

        private void rbtLAN_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.rbtLAN.Checked == true)
                {
                    Application.UserAppDataRegistry.SetValue("KXRegistration", "LAN");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Demo and Portable need no dialog and only show a notice. The other modes open their
        /// registration dialog. If no button is checked, nothing happens, and exceptions are
        /// ignored.
        /// </summary>
        private void btnKXRegister_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.rbtDemo.Checked == true)
                {
                    MessageBox.Show("Use The Demo OGL Data File, No Registration Required");
                }
                else if (this.rbtNonPortable1.Checked == true)
                {
                    this.RegisterNonPortable("KX1");
                }
                else if (this.rbtNonPortable2.Checked == true)
                {
                    this.RegisterNonPortable("KX2");
                }
                else if (this.rbtPortable.Checked == true)
                {
                    MessageBox.Show("Use The Activated Dongle, No Other Registration Is Required");
                }
                else if (this.rbtINet.Checked == true)
                {
                    this.RegisterINet();
                }
                else if (this.rbtLAN.Checked == true)
                {
                    this.RegisterLANIP();
                }
            }
            catch
            {
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch
            {
            }
        }

        private void rbtNonPortable2_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtNonPortable2.Checked == true)
                {
                    Application.UserAppDataRegistry.SetValue("KXRegistration", "NonPortable2");
                }
            }
            catch
            {
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("");
            }
            catch { }
        }

        /// <summary>
        /// Frees the designer component container when it exists, then lets the base form release
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// rbtDemo is set to Checked before its CheckedChanged handler is attached, so building the
        /// form writes nothing to the registry.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogIn));
            this.label9 = new Label();
            this.rbtINet = new RadioButton();
            this.btnKXRegister = new Button();
            this.rbtLAN = new RadioButton();
            this.rbtPortable = new RadioButton();
            this.rbtNonPortable1 = new RadioButton();
            this.rbtDemo = new RadioButton();
            this.rbtNonPortable2 = new RadioButton();
            this.btnExit = new Button();
            this.btnHelp = new Button();
            this.SuspendLayout();
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = Color.Maroon;
            this.label9.Location = new Point(119, 8);
            this.label9.Name = "label9";
            this.label9.Size = new Size(152, 18);
            this.label9.TabIndex = 123;
            this.label9.Text = "Kross X Registration";
            //
            // rbtINet
            //
            this.rbtINet.AutoSize = true;
            this.rbtINet.Location = new Point(26, 41);
            this.rbtINet.Name = "rbtINet";
            this.rbtINet.Size = new Size(48, 17);
            this.rbtINet.TabIndex = 147;
            this.rbtINet.Text = "I.Net";
            this.rbtINet.UseVisualStyleBackColor = true;
            this.rbtINet.CheckedChanged += new EventHandler(this.rbtINet_CheckedChanged);
            //
            // btnKXRegister
            //
            this.btnKXRegister.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnKXRegister.Location = new Point(25, 121);
            this.btnKXRegister.Name = "btnKXRegister";
            this.btnKXRegister.Size = new Size(144, 25);
            this.btnKXRegister.TabIndex = 148;
            this.btnKXRegister.Text = "Register";
            this.btnKXRegister.UseVisualStyleBackColor = true;
            this.btnKXRegister.Click += new EventHandler(this.btnKXRegister_Click);
            //
            // rbtLAN
            //
            this.rbtLAN.AutoSize = true;
            this.rbtLAN.Location = new Point(110, 41);
            this.rbtLAN.Name = "rbtLAN";
            this.rbtLAN.Size = new Size(46, 17);
            this.rbtLAN.TabIndex = 146;
            this.rbtLAN.Text = "LAN";
            this.rbtLAN.UseVisualStyleBackColor = true;
            this.rbtLAN.CheckedChanged += new EventHandler(this.rbtLAN_CheckedChanged);
            //
            // rbtPortable
            //
            this.rbtPortable.AutoSize = true;
            this.rbtPortable.Location = new Point(196, 41);
            this.rbtPortable.Name = "rbtPortable";
            this.rbtPortable.Size = new Size(64, 17);
            this.rbtPortable.TabIndex = 145;
            this.rbtPortable.Text = "Portable";
            this.rbtPortable.UseVisualStyleBackColor = true;
            this.rbtPortable.CheckedChanged += new EventHandler(this.rbtPortable_CheckedChanged);
            //
            // rbtNonPortable1
            //
            this.rbtNonPortable1.AutoSize = true;
            this.rbtNonPortable1.Location = new Point(26, 80);
            this.rbtNonPortable1.Name = "rbtNonPortable1";
            this.rbtNonPortable1.Size = new Size(96, 17);
            this.rbtNonPortable1.TabIndex = 144;
            this.rbtNonPortable1.Text = "Non-Portable 1";
            this.rbtNonPortable1.UseVisualStyleBackColor = true;
            this.rbtNonPortable1.CheckedChanged += new EventHandler(this.rbtNonPortable1_CheckedChanged);
            //
            // rbtDemo
            //
            this.rbtDemo.AutoSize = true;
            this.rbtDemo.Checked = true;
            this.rbtDemo.Location = new Point(292, 41);
            this.rbtDemo.Name = "rbtDemo";
            this.rbtDemo.Size = new Size(53, 17);
            this.rbtDemo.TabIndex = 143;
            this.rbtDemo.TabStop = true;
            this.rbtDemo.Text = "Demo";
            this.rbtDemo.UseVisualStyleBackColor = true;
            this.rbtDemo.CheckedChanged += new EventHandler(this.rbtDemo_CheckedChanged);
            //
            // rbtNonPortable2
            //
            this.rbtNonPortable2.AutoSize = true;
            this.rbtNonPortable2.Location = new Point(196, 80);
            this.rbtNonPortable2.Name = "rbtNonPortable2";
            this.rbtNonPortable2.Size = new Size(96, 17);
            this.rbtNonPortable2.TabIndex = 149;
            this.rbtNonPortable2.Text = "Non-Portable 2";
            this.rbtNonPortable2.UseVisualStyleBackColor = true;
            this.rbtNonPortable2.CheckedChanged += new EventHandler(this.rbtNonPortable2_CheckedChanged);
            //
            // btnExit
            //
            this.btnExit.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new Point(278, 121);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(89, 25);
            this.btnExit.TabIndex = 150;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            //
            // btnHelp
            //
            this.btnHelp.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Location = new Point(175, 121);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(97, 25);
            this.btnHelp.TabIndex = 151;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            //
            // FrmLogIn
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(387, 152);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.rbtNonPortable2);
            this.Controls.Add(this.rbtINet);
            this.Controls.Add(this.rbtLAN);
            this.Controls.Add(this.rbtPortable);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.rbtDemo);
            this.Controls.Add(this.btnKXRegister);
            this.Controls.Add(this.rbtNonPortable1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogIn";
            this.Padding = new Padding(3);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "KX Registration";
            this.Load += new EventHandler(this.FrmLogIn_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
