/*
 * A dialog that holds two tabs, machine registration and database password reset. The caller
 * string passed to the constructor decides which tab stays, and the load handler removes the
 * other. The password tab fills its fields from the shared DrareRel.CQBVar.ConnString. It writes
 * the edited server, user and old password back into it before changing the password. Registration
 * sends the machine ID and the typed number to DrareRel.BCFunctions.MCRegister over its own
 * connection. It also passes the report box and status label.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DaldaDex
{
    public class frmResetPW : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtResetPWNewPW2;
        private Label label10;
        private TextBox txtResetPWNewPW1;
        private Label label9;
        private TextBox txtResetPWUserID;
        private TextBox txtResetPWOldPW;
        private Button btnReSetPW;
        private Label label7;
        private Label label8;
        private Button btnExit;
        private TextBox txtResetPWIPAddr;
        private Label label1;
        private TextBox txtReport;
        private TextBox txtRegNo;
        private Label label2;
        private Label label3;
        private Button btnRegExit;
        private Button btnResetRegNo;
        private TabControl TC;
        private TabPage tabReg;
        private TabPage tabReSetPW;
        private Label lblReg;
        private Label lblPW;

        /// <summary>
        /// Only "REG" and "PWD" are recognised. Any other value leaves both tabs and the default
        /// title.
        /// </summary>
        private string mCaller = "";
        public frmResetPW(string xCaller)
        {
            InitializeComponent();
            this.mCaller = xCaller;
        }

        private void frmResetPW_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                if (mCaller == "REG")
                {
                    TC.TabPages.Remove(tabReSetPW);
                    // With no stored "KXRegNo" the registry default "" leaves the box empty.
                    txtRegNo.Text = Application.UserAppDataRegistry.GetValue("KXRegNo", "").ToString();
                    this.Text = "Machine Registration";
                }
                else if (mCaller == "PWD")
                {
                    // The page kept is selected before the other goes, so it shows (under Mono a
                    // removed selected page leaves the tab control empty).
                    TC.SelectedTab = tabReSetPW;
                    TC.TabPages.Remove(tabReg);
                    txtResetPWIPAddr.Text = DrareRel.CQBVar.ConnString.DB_IPAddress;
                    txtResetPWUserID.Text = DrareRel.CQBVar.ConnString.UserName;
                    this.Text = "ReSet Password";
                }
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

        private void btnReSetPW_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // The trimmed text is written back, so the boxes show exactly what gets compared
                // and sent. Two empty boxes match and pass the check.
                txtResetPWNewPW1.Text = txtResetPWNewPW1.Text.Trim();
                txtResetPWNewPW2.Text = txtResetPWNewPW2.Text.Trim();
                if (txtResetPWNewPW1.Text != txtResetPWNewPW2.Text)
                {
                    MessageBox.Show("InValid PW");
                    return;
                }

                // On a mismatch the return above happens before this point, so the shared
                // connection settings stay untouched. From here on they are overwritten even if
                // the change then fails.
                DrareRel.CQBVar.ConnString.DB_IPAddress = txtResetPWIPAddr.Text.Trim();
                DrareRel.CQBVar.ConnString.UserName = txtResetPWUserID.Text.Trim();
                DrareRel.CQBVar.ConnString.Password = txtResetPWOldPW.Text.Trim();

                // ChangePassword logs in with the user and old password held in the connection
                // string given, then sets the new one.
                SqlConnection.ChangePassword(DrareRel.CQBVar.ConnString.ServerMaster, txtResetPWNewPW1.Text);
                // Only reached when ChangePassword did not throw. Later connections built from
                // ConnString then use the new password.
                DrareRel.CQBVar.ConnString.Password = txtResetPWNewPW1.Text;
                lblPW.Text = "Password Changed Successfully...";
                return;
            }
            catch (Exception i_Err)
            {
                MessageBox.Show(i_Err.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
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

        private void btnResetRegNo_Click(object sender, EventArgs e)
        {
            // The connection is created outside the try so the finally block can close it, even
            // when Open throws.
            SqlConnection xCn = new SqlConnection(DrareRel.CQBVar.ConnString.KXEndUserAzure);
            try
            {
                Cursor = Cursors.WaitCursor;

                string xMID = MCID.xGetValue_1();
                string strRegNo = txtRegNo.Text.Trim();
                xCn.Open();

                // A false result shows one message that covers every refusal reason. Detail can
                // only appear through the report box and label passed in.
                if (DrareRel.BCFunctions.MCRegister(xCn, xMID, strRegNo, txtReport, lblReg) == false)
                {
                    MessageBox.Show("License Not Available / Has Expired / Reset Count Exceeded / Cancelled.");
                }
                return;
            }
            catch (Exception i_Err)
            {
                MessageBox.Show(i_Err.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
                xCn.Close();
            }
        }

        private void btnRegExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both tab pages are built here, with tabReg at index 0 so it is selected by default. Both
        /// Exit buttons just close the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmResetPW));
            this.txtResetPWNewPW2 = new TextBox();
            this.label10 = new Label();
            this.txtResetPWNewPW1 = new TextBox();
            this.label9 = new Label();
            this.txtResetPWUserID = new TextBox();
            this.txtResetPWOldPW = new TextBox();
            this.btnReSetPW = new Button();
            this.label7 = new Label();
            this.label8 = new Label();
            this.txtResetPWIPAddr = new TextBox();
            this.label1 = new Label();
            this.btnExit = new Button();
            this.txtReport = new TextBox();
            this.txtRegNo = new TextBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.btnRegExit = new Button();
            this.btnResetRegNo = new Button();
            this.TC = new TabControl();
            this.tabReg = new TabPage();
            this.lblReg = new Label();
            this.tabReSetPW = new TabPage();
            this.lblPW = new Label();
            this.TC.SuspendLayout();
            this.tabReg.SuspendLayout();
            this.tabReSetPW.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtResetPWNewPW2
            // 
            this.txtResetPWNewPW2.Location = new System.Drawing.Point(206, 81);
            this.txtResetPWNewPW2.Name = "txtResetPWNewPW2";
            this.txtResetPWNewPW2.PasswordChar = '*';
            this.txtResetPWNewPW2.Size = new System.Drawing.Size(193, 20);
            this.txtResetPWNewPW2.TabIndex = 22;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(209, 66);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(91, 13);
            this.label10.TabIndex = 23;
            this.label10.Text = "Confirm Password";
            // 
            // txtResetPWNewPW1
            // 
            this.txtResetPWNewPW1.Location = new System.Drawing.Point(7, 81);
            this.txtResetPWNewPW1.Name = "txtResetPWNewPW1";
            this.txtResetPWNewPW1.PasswordChar = '*';
            this.txtResetPWNewPW1.Size = new System.Drawing.Size(193, 20);
            this.txtResetPWNewPW1.TabIndex = 20;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 66);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(78, 13);
            this.label9.TabIndex = 21;
            this.label9.Text = "New Password";
            // 
            // txtResetPWUserID
            // 
            this.txtResetPWUserID.Location = new System.Drawing.Point(7, 31);
            this.txtResetPWUserID.Name = "txtResetPWUserID";
            this.txtResetPWUserID.Size = new System.Drawing.Size(193, 20);
            this.txtResetPWUserID.TabIndex = 15;
            // 
            // txtResetPWOldPW
            // 
            this.txtResetPWOldPW.Location = new System.Drawing.Point(206, 31);
            this.txtResetPWOldPW.Name = "txtResetPWOldPW";
            this.txtResetPWOldPW.PasswordChar = '*';
            this.txtResetPWOldPW.Size = new System.Drawing.Size(193, 20);
            this.txtResetPWOldPW.TabIndex = 16;
            // 
            // btnReSetPW
            // 
            this.btnReSetPW.Location = new System.Drawing.Point(206, 128);
            this.btnReSetPW.Name = "btnReSetPW";
            this.btnReSetPW.Size = new System.Drawing.Size(122, 23);
            this.btnReSetPW.TabIndex = 19;
            this.btnReSetPW.Text = "Reset";
            this.btnReSetPW.UseVisualStyleBackColor = true;
            this.btnReSetPW.Click += new EventHandler(this.btnReSetPW_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "UserID";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(209, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "Old Password";
            // 
            // txtResetPWIPAddr
            // 
            this.txtResetPWIPAddr.Location = new System.Drawing.Point(7, 128);
            this.txtResetPWIPAddr.Name = "txtResetPWIPAddr";
            this.txtResetPWIPAddr.Size = new System.Drawing.Size(193, 20);
            this.txtResetPWIPAddr.TabIndex = 26;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 113);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "IP Address";
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(334, 128);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(65, 23);
            this.btnExit.TabIndex = 24;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // txtReport
            // 
            this.txtReport.Location = new System.Drawing.Point(9, 83);
            this.txtReport.Multiline = true;
            this.txtReport.Name = "txtReport";
            this.txtReport.Size = new System.Drawing.Size(392, 45);
            this.txtReport.TabIndex = 26;
            // 
            // txtRegNo
            // 
            this.txtRegNo.Location = new System.Drawing.Point(9, 33);
            this.txtRegNo.Name = "txtRegNo";
            this.txtRegNo.Size = new System.Drawing.Size(392, 20);
            this.txtRegNo.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 27;
            this.label2.Text = "Report";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Registration No.";
            // 
            // btnRegExit
            // 
            this.btnRegExit.Location = new System.Drawing.Point(279, 144);
            this.btnRegExit.Name = "btnRegExit";
            this.btnRegExit.Size = new System.Drawing.Size(122, 23);
            this.btnRegExit.TabIndex = 24;
            this.btnRegExit.Text = "Exit";
            this.btnRegExit.UseVisualStyleBackColor = true;
            this.btnRegExit.Click += new EventHandler(this.btnRegExit_Click);
            // 
            // btnResetRegNo
            // 
            this.btnResetRegNo.Location = new System.Drawing.Point(9, 144);
            this.btnResetRegNo.Name = "btnResetRegNo";
            this.btnResetRegNo.Size = new System.Drawing.Size(122, 23);
            this.btnResetRegNo.TabIndex = 19;
            this.btnResetRegNo.Text = "Register";
            this.btnResetRegNo.UseVisualStyleBackColor = true;
            this.btnResetRegNo.Click += new EventHandler(this.btnResetRegNo_Click);
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabReg);
            this.TC.Controls.Add(this.tabReSetPW);
            this.TC.Dock = DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(5, 5);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(422, 236);
            this.TC.TabIndex = 28;
            // 
            // tabReg
            // 
            this.tabReg.BorderStyle = BorderStyle.FixedSingle;
            this.tabReg.Controls.Add(this.lblReg);
            this.tabReg.Controls.Add(this.txtRegNo);
            this.tabReg.Controls.Add(this.label3);
            this.tabReg.Controls.Add(this.label2);
            this.tabReg.Controls.Add(this.btnResetRegNo);
            this.tabReg.Controls.Add(this.btnRegExit);
            this.tabReg.Controls.Add(this.txtReport);
            this.tabReg.Location = new System.Drawing.Point(4, 22);
            this.tabReg.Name = "tabReg";
            this.tabReg.Padding = new Padding(3);
            this.tabReg.Size = new System.Drawing.Size(414, 210);
            this.tabReg.TabIndex = 0;
            this.tabReg.Text = "Registration";
            this.tabReg.UseVisualStyleBackColor = true;
            // 
            // lblReg
            // 
            this.lblReg.BorderStyle = BorderStyle.FixedSingle;
            this.lblReg.Dock = DockStyle.Bottom;
            this.lblReg.Location = new System.Drawing.Point(3, 180);
            this.lblReg.Name = "lblReg";
            this.lblReg.Size = new System.Drawing.Size(406, 25);
            this.lblReg.TabIndex = 28;
            // 
            // tabReSetPW
            // 
            this.tabReSetPW.BorderStyle = BorderStyle.FixedSingle;
            this.tabReSetPW.Controls.Add(this.lblPW);
            this.tabReSetPW.Controls.Add(this.txtResetPWIPAddr);
            this.tabReSetPW.Controls.Add(this.txtResetPWUserID);
            this.tabReSetPW.Controls.Add(this.label9);
            this.tabReSetPW.Controls.Add(this.label1);
            this.tabReSetPW.Controls.Add(this.txtResetPWNewPW2);
            this.tabReSetPW.Controls.Add(this.label7);
            this.tabReSetPW.Controls.Add(this.label8);
            this.tabReSetPW.Controls.Add(this.txtResetPWNewPW1);
            this.tabReSetPW.Controls.Add(this.txtResetPWOldPW);
            this.tabReSetPW.Controls.Add(this.btnExit);
            this.tabReSetPW.Controls.Add(this.btnReSetPW);
            this.tabReSetPW.Controls.Add(this.label10);
            this.tabReSetPW.Location = new System.Drawing.Point(4, 22);
            this.tabReSetPW.Name = "tabReSetPW";
            this.tabReSetPW.Padding = new Padding(3);
            this.tabReSetPW.Size = new System.Drawing.Size(414, 210);
            this.tabReSetPW.TabIndex = 1;
            this.tabReSetPW.Text = "ReSet Password";
            this.tabReSetPW.UseVisualStyleBackColor = true;
            // 
            // lblPW
            // 
            this.lblPW.BorderStyle = BorderStyle.FixedSingle;
            this.lblPW.Dock = DockStyle.Bottom;
            this.lblPW.Location = new System.Drawing.Point(3, 180);
            this.lblPW.Name = "lblPW";
            this.lblPW.Size = new System.Drawing.Size(406, 25);
            this.lblPW.TabIndex = 29;
            // 
            // frmResetPW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(432, 246);
            this.Controls.Add(this.TC);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmResetPW";
            this.Padding = new Padding(5);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reset Password";
            this.Load += new EventHandler(this.frmResetPW_Load);
            this.TC.ResumeLayout(false);
            this.tabReg.ResumeLayout(false);
            this.tabReg.PerformLayout();
            this.tabReSetPW.ResumeLayout(false);
            this.tabReSetPW.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
