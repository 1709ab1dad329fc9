/*
 * Shows a form for choosing a registration mode, stores that choice per user in the application
 * registry value "KXRegistration", and opens the dialog for that mode. On load, xGetSettings reads
 * the stored value, which defaults to "Demo". It checks the matching radio button and puts the
 * release text and the mode into the title. Each CheckedChanged handler writes its own mode string
 * back when its button becomes checked. btnKXRegister_Click chooses the action from the checked
 * button: it shows a message, or opens an activation or reset dialog, and then closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    public class frmRegistration : Form
    {
        private IContainer components;

        private Label label9;

        private RadioButton rbtINet;

        private RadioButton rbtPortable;

        private RadioButton rbtLAN;

        private RadioButton rbtDemo;

        private RadioButton rbtNonPortable1;

        private Button btnKXRegister;

        private RadioButton rbtNonPortable2;

        private Button btnExit;

        private Button btnHelp;
        public frmRegistration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once on Load. Reading the settings comes before the lock-time check, and any
        /// exception from either is shown as a message box instead of stopping the form from
        /// opening.
        /// </summary>
        private void FrmLogIn_Load(object sender, EventArgs e)
        {
            try
            {
                xGetSettings();
                gAuthentication.ChkLockTime(true);
            }
            catch (Exception xErr)
            {
                MessageBox.Show(xErr.Message);
            }
        }

        private void xGetSettings()
        {
            try
            {
                string xRelDate = string.Empty;
                try
                {
                    // Expects CQBVar.Version to have at least 10 characters, split as 4-2-2-2. For
                    // example, "ABCDEFGHIJ" gives "Release Date : ABCD EF GH [ IJ ] ". A shorter
                    // or null value throws here, and the catch shows whatever part of the text was
                    // built so far.
                    xRelDate = "Release Date : " + CQBVar.Version.Substring(0, 4);
                    xRelDate = xRelDate + " " + CQBVar.Version.Substring(4, 2);
                    xRelDate = xRelDate + " " + CQBVar.Version.Substring(6, 2);
                    xRelDate = xRelDate + " [ " + CQBVar.Version.Substring(8, 2) + " ] ";
                }
                catch
                {
                    MessageBox.Show(xRelDate);
                }

                // If no value is stored, the default "Demo" is used. Setting Checked below also
                // fires that button's CheckedChanged handler, which writes the same string back.
                string xReg = Application.UserAppDataRegistry.GetValue("KXRegistration", "Demo").ToString();
                // An unknown stored string checks no button, so the designer default (Demo) stays
                // selected, but the raw string still appears in the title.
                if (xReg == "Demo")
                {
                    rbtDemo.Checked = true;
                }
                else if (xReg == "Portable")
                {
                    rbtPortable.Checked = true;
                }
                else if (xReg == "NonPortable1")
                {
                    rbtNonPortable1.Checked = true;
                }
                else if (xReg == "NonPortable2")
                {
                    rbtNonPortable2.Checked = true;
                }
                else if (xReg == "LAN")
                {
                    rbtLAN.Checked = true;
                }
                else if (xReg == "INET")
                {
                    rbtINet.Checked = true;
                }

                // If anything in the outer try throws, the title is never set and keeps the
                // designer text "KX Registration".
                xRelDate = xRelDate + " ( KX : " + xReg + " ) ";
                Text = xRelDate;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows a wait cursor while the modal dialog is open. The finally block puts the default
        /// cursor back whether the dialog returns normally or throws.
        /// </summary>
        private void RegisterINet()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                frmResetPW xFrm = new("REG");
                xFrm.ShowDialog();
                xFrm.Dispose();
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// LogInApp is set before the dialog is built, so that frmActivateKey can read it. The flag
        /// passed is "KX1" or "KX2" depending on the button.
        /// </summary>
        private void RegisterNonPortable(string xFlag12)
        {
            try
            {
                CQBVar.ConnString.LogInApp = "KX";
                frmActivateKey xFrm = new(xFlag12);
                xFrm.ShowDialog();
                xFrm.Dispose();
            }
            catch (Exception xErr)
            {
                MessageBox.Show(xErr.Message);
            }
        }

        /// <summary>
        /// Same as RegisterNonPortable, but LogInApp and the dialog flag are both "NetWork".
        /// </summary>
        private void RegisterLANIP()
        {
            try
            {
                CQBVar.ConnString.LogInApp = "NetWork";

                frmActivateKey xFrm = new("NetWork");
                xFrm.ShowDialog();
                xFrm.Dispose();
            }
            catch (Exception xErr)
            {
                MessageBox.Show(xErr.Message);
            }
        }
        /// <summary>
        /// The handler acts only when its button becomes checked. When another button is chosen,
        /// this one's unchecking event writes nothing, so the registry holds only the newest
        /// choice. The five other handlers follow the same pattern.
        /// </summary>
        private void rbtDemo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtDemo.Checked)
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
                if (rbtNonPortable1.Checked)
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
                if (rbtPortable.Checked)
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
                if (rbtINet.Checked)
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
                if (rbtLAN.Checked)
                {
                    Application.UserAppDataRegistry.SetValue("KXRegistration", "LAN");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checks the buttons in a fixed order and acts on the first checked one. Because the
        /// buttons share one container, only one can be checked at a time. Close runs after every
        /// branch, including the two that only show a message.
        /// </summary>
        private void btnKXRegister_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtDemo.Checked)
                {
                    MessageBox.Show("Use The Demo OGL Data File, No Registration Required");
                }
                else if (rbtNonPortable1.Checked)
                {
                    RegisterNonPortable("KX1");
                }
                else if (rbtNonPortable2.Checked)
                {
                    RegisterNonPortable("KX2");
                }
                else if (rbtPortable.Checked)
                {
                    MessageBox.Show("Use The Activated Dongle, No Other Registration Is Required");
                }
                else if (rbtINet.Checked)
                {
                    RegisterINet();
                }
                else if (rbtLAN.Checked)
                {
                    RegisterLANIP();
                }

                Close();
            }
            catch
            {
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch
            {
            }
        }

        private void rbtNonPortable2_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtNonPortable2.Checked)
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
                MessageBox.Show(string.Empty);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes the container only when it is non-null, then lets the base Form release its
        /// controls.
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
        /// The designer sets rbtDemo.Checked before it attaches rbtDemo's CheckedChanged handler,
        /// so building the form writes nothing to the registry. Load is wired to FrmLogIn_Load at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmRegistration));
            label9 = new Label();
            rbtINet = new RadioButton();
            btnKXRegister = new Button();
            rbtLAN = new RadioButton();
            rbtPortable = new RadioButton();
            rbtNonPortable1 = new RadioButton();
            rbtDemo = new RadioButton();
            rbtNonPortable2 = new RadioButton();
            btnExit = new Button();
            btnHelp = new Button();
            SuspendLayout();
            //
            // label9
            //
            label9.AutoSize = true;
            label9.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label9.ForeColor = Color.Maroon;
            label9.Location = new Point(119, 8);
            label9.Name = "label9";
            label9.Size = new Size(152, 18);
            label9.TabIndex = 123;
            label9.Text = "Kross X Registration";
            //
            // rbtINet
            //
            rbtINet.AutoSize = true;
            rbtINet.Location = new Point(26, 41);
            rbtINet.Name = "rbtINet";
            rbtINet.Size = new Size(48, 17);
            rbtINet.TabIndex = 147;
            rbtINet.Text = "I.Net";
            rbtINet.UseVisualStyleBackColor = true;
            rbtINet.CheckedChanged += rbtINet_CheckedChanged;
            //
            // btnKXRegister
            //
            btnKXRegister.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnKXRegister.Location = new Point(25, 121);
            btnKXRegister.Name = "btnKXRegister";
            btnKXRegister.Size = new Size(144, 25);
            btnKXRegister.TabIndex = 148;
            btnKXRegister.Text = "Register";
            btnKXRegister.UseVisualStyleBackColor = true;
            btnKXRegister.Click += btnKXRegister_Click;
            //
            // rbtLAN
            //
            rbtLAN.AutoSize = true;
            rbtLAN.Location = new Point(110, 41);
            rbtLAN.Name = "rbtLAN";
            rbtLAN.Size = new Size(46, 17);
            rbtLAN.TabIndex = 146;
            rbtLAN.Text = "LAN";
            rbtLAN.UseVisualStyleBackColor = true;
            rbtLAN.CheckedChanged += rbtLAN_CheckedChanged;
            //
            // rbtPortable
            //
            rbtPortable.AutoSize = true;
            rbtPortable.Location = new Point(196, 41);
            rbtPortable.Name = "rbtPortable";
            rbtPortable.Size = new Size(64, 17);
            rbtPortable.TabIndex = 145;
            rbtPortable.Text = "Portable";
            rbtPortable.UseVisualStyleBackColor = true;
            rbtPortable.CheckedChanged += rbtPortable_CheckedChanged;
            //
            // rbtNonPortable1
            //
            rbtNonPortable1.AutoSize = true;
            rbtNonPortable1.Location = new Point(26, 80);
            rbtNonPortable1.Name = "rbtNonPortable1";
            rbtNonPortable1.Size = new Size(96, 17);
            rbtNonPortable1.TabIndex = 144;
            rbtNonPortable1.Text = "Non-Portable 1";
            rbtNonPortable1.UseVisualStyleBackColor = true;
            rbtNonPortable1.CheckedChanged += rbtNonPortable1_CheckedChanged;
            //
            // rbtDemo
            //
            rbtDemo.AutoSize = true;
            rbtDemo.Checked = true;
            rbtDemo.Location = new Point(292, 41);
            rbtDemo.Name = "rbtDemo";
            rbtDemo.Size = new Size(53, 17);
            rbtDemo.TabIndex = 143;
            rbtDemo.TabStop = true;
            rbtDemo.Text = "Demo";
            rbtDemo.UseVisualStyleBackColor = true;
            rbtDemo.CheckedChanged += rbtDemo_CheckedChanged;
            //
            // rbtNonPortable2
            //
            rbtNonPortable2.AutoSize = true;
            rbtNonPortable2.Location = new Point(196, 80);
            rbtNonPortable2.Name = "rbtNonPortable2";
            rbtNonPortable2.Size = new Size(96, 17);
            rbtNonPortable2.TabIndex = 149;
            rbtNonPortable2.Text = "Non-Portable 2";
            rbtNonPortable2.UseVisualStyleBackColor = true;
            rbtNonPortable2.CheckedChanged += rbtNonPortable2_CheckedChanged;
            //
            // btnExit
            //
            btnExit.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnExit.Location = new Point(278, 121);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(89, 25);
            btnExit.TabIndex = 150;
            btnExit.Text = "Exit";
            btnExit.UseVisualStyleBackColor = true;
            btnExit.Click += btnExit_Click;
            //
            // btnHelp
            //
            btnHelp.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnHelp.Location = new Point(175, 121);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new Size(97, 25);
            btnHelp.TabIndex = 151;
            btnHelp.Text = "Help";
            btnHelp.UseVisualStyleBackColor = true;
            btnHelp.Click += btnHelp_Click;
            //
            // frmRegistration
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(387, 152);
            Controls.Add(btnHelp);
            Controls.Add(btnExit);
            Controls.Add(rbtNonPortable2);
            Controls.Add(rbtINet);
            Controls.Add(rbtLAN);
            Controls.Add(rbtPortable);
            Controls.Add(label9);
            Controls.Add(rbtDemo);
            Controls.Add(btnKXRegister);
            Controls.Add(rbtNonPortable1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmLogIn";
            Padding = new Padding(3);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "KX Registration";
            Load += FrmLogIn_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
