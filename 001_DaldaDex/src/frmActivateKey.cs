/*
 * Runs a WinForms dialog that binds a USB dongle to the current machine, or records the address of
 * a network lock, depending on the mode string passed to the constructor. For "KX1" or "KX2",
 * Local reads the dongle and decides from the result whether registration may go on. It then asks
 * for confirmation and shows a generated key in four groups. The user types the matching response
 * into four boxes, and RegisterKey checks it and writes four hardware-ID words to the dongle. For
 * "NetWork", the IP tab writes an ini file, checks the LAN lock and saves the address in the
 * registry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Management;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DaldaDex
{
    /// <summary>
    /// Shows only one of its two tabs at a time: Load removes both, and then either Local or NetWok
    /// adds back the one the mode needs.
    /// </summary>
    public class frmActivateKey : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.StatusStrip lblStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel SStripLabel;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Label lblKey1;
        private System.Windows.Forms.TextBox txtKey1;
        private System.Windows.Forms.TextBox txtKey2;
        private System.Windows.Forms.TextBox txtKey3;
        private System.Windows.Forms.TextBox txtKey4;
        private System.Windows.Forms.Label lblKey2;
        private System.Windows.Forms.Label lblKey3;
        private System.Windows.Forms.Label lblKey4;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabDongleReg;
        private System.Windows.Forms.TabPage tabSetNetworkIP;
        private System.Windows.Forms.TextBox txtNetworkIP;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnNetWorkExit;
        private System.Windows.Forms.Button btnNetWorkSetIP;

        /// <summary>
        /// Holds the key shown in the four labels, which RegisterKey later compares against; it
        /// stays empty if GenerateKey fails.
        /// </summary>
        string xCQUserKey = "";
        /// <summary>
        /// Holds the mode: "KX1" and "KX2" share the dongle path but use different write offsets
        /// and signature slots, and "NetWork" selects the IP path.
        /// </summary>
        string mFlagEd = "";
        public frmActivateKey(string xFlagEd)
        {
            InitializeComponent();
            mFlagEd = xFlagEd;
        }

        /// <summary>
        /// Native dongle calls, each taking a twelve-element ushort buffer; Local uses
        /// win_xread_nt95 to fill that buffer, and RegisterKey uses win_write_val_nt95 to store
        /// values by slot number.
        /// </summary>
        [DllImport("sentrydll564.dll")]
        private static extern int win_xread_nt95(ushort[] rBuff, Byte[] xChr);
        [DllImport("sentrydll564.dll")]
        private static extern int win_get_extn_nt95(ushort[] rBuff);
        [DllImport("sentrydll564.dll")]
        private static extern int win_write_val_nt95(ushort[] rBuff, int xVal, int xVal1);

        [DllImport("sentrydll564.dll")]
        private static extern int win_read_val_nt95(ushort[] rBuff, int xVal);
        [DllImport("Sentrynet.dll")]
        private static extern int net_xread_nt95(ushort[] rBuff, Byte[] xChr);
        [DllImport("Sentrynet.dll")]
        private static extern int net_get_extn_nt95(ushort[] rBuff);
        [DllImport("Sentrynet.dll")]
        private static extern int init_client(ushort[] rBuff);
        [DllImport("Sentrynet.dll")]
        private static extern int exit_client();
        [DllImport("sentrydll564.dll")]
        private static extern int win_xwrite_nt95(ushort[] rBuff, ushort[] rBuff1, Byte[] xChr);
        [DllImport("Sentrynet.dll")]
        private static extern int net_read_val_nt95(ushort[] rBuff, int xVal);
        [DllImport("Sentrynet.dll")]
        private static extern int net_read_rtctime_nt95(ushort[] rBuff, Byte[] xChr);
        /// <summary>
        /// Reads a drive's volume name, serial number and file-system name through kernel32.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern bool GetVolumeInformation(
        string Volume,
    StringBuilder VolumeName,
    uint VolumeNameSize,
    out uint SerialNumber,
    out uint SerialNumberLength,
    out uint flags,
    StringBuilder fs,
    uint fs_size);
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmActivateKey_Load(object sender, EventArgs e)
        {
            try
            {
                TC.TabPages.Remove(tabDongleReg);
                TC.TabPages.Remove(tabSetNetworkIP);

                // Any mode string other than the three handled here closes the form at once.
                if (mFlagEd == "KX1")
                {
                    Local();
                }
                else if (mFlagEd == "KX2")
                {
                    Local();
                }
                else if (mFlagEd == "NetWork")
                {
                    NetWok();
                }
                else
                    Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void NetWok()
        {
            try
            {
                TC.TabPages.Add(tabSetNetworkIP);
                // Falls back to "192.168." when no address was saved before; the empty catch
                // leaves the designer text as it is if the registry read fails.
                txtNetworkIP.Text = Application.UserAppDataRegistry.GetValue("NetWorkLockIP", "192.168.").ToString();
            }
            catch
            {
            }
        }

        private void Local()
        {
            try
            {
                TC.TabPages.Add(tabDongleReg);
                // dongle access codes (placeholders)
                Byte[] xByte = { 0x00, 0x00, 0x00, 0x00 };
                ushort[] t5 = { 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000 };
                // A result of -5 closes the form before anything else is checked; otherwise
                // element 5 of the filled buffer chooses the branch below.
                if (win_xread_nt95(t5, xByte) == -5)
                {
                    Close();
                    return;
                }
                int mLockNo = 0;
                if (!gAuthentication.GetLockNo(out mLockNo, false))
                {
                    Close();
                }
                // The element-5 values decide the outcome: 29590 always closes; 29589 allows only
                // KX1; 29591 allows KX1 or KX2; any other value is reported as an inactive dongle.
                if (t5[5] == 29590)
                {
                    Close();
                    return;
                }
                else if (t5[5] == 29589)
                {
                    if (mFlagEd == "KX1")
                    {
                        // The signature slot argument matches the write offset RegisterKey uses: 0
                        // for KX1, 4 for KX2.
                        if (gAuthentication.CheckHwSignature(0))
                        {
                            MessageBox.Show("The USB Device (Dongle) Is Already Configured To The Current Machine", "PelbeLia");
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Single Port Dongle");
                        Close();
                        return;
                    }
                }
                else if (t5[5] == 29591)
                {
                    if (mFlagEd == "KX1")
                    {
                        if (gAuthentication.CheckHwSignature(0))
                        {
                            MessageBox.Show("The USB Device (Dongle) Is Already Configured To The Current Machine", "PelbeLia");
                            Close();
                            return;
                        }
                    }
                    else if (mFlagEd == "KX2")
                    {
                        if (gAuthentication.CheckHwSignature(4))
                        {
                            MessageBox.Show("The USB Device (Dongle) Is Already Configured To The Current Machine", "PelbeLia");
                            Close();
                            return;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("InActive Dongle");
                    Close();
                    return;
                }
                string strMsg = "The USB Device (Dongle) Will Be Configured To The Current Machine,"
                        + Environment.NewLine + "Previous Configuration Will Be Deleted," + Environment.NewLine;
                strMsg = strMsg + "Do You Wish To Contnue ?";
                if (MessageBox.Show(strMsg, "PelbeLia", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    Close();
                    return;
                }
                this.Text = "For Support Call: 5550100000 / 5550100001";
                // Splits the key into four 4-character groups, so it must be at least 16
                // characters long; a shorter one throws, and the catch below reports it.
                if (GenerateKey(out xCQUserKey))
                {
                    lblKey1.Text = xCQUserKey.Substring(0, 4);
                    lblKey2.Text = xCQUserKey.Substring(4, 4);
                    lblKey3.Text = xCQUserKey.Substring(8, 4);
                    lblKey4.Text = xCQUserKey.Substring(12, 4);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnAssignKey_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                lblStatusStrip.Text = "Please Wait....";
                string xCQOfficeKeyString = "";
                // Joins the four boxes in order with no separator, so the response is read as one
                // string, sixteen digits long when each box holds four.
                xCQOfficeKeyString = txtKey1.Text + txtKey2.Text + txtKey3.Text + txtKey4.Text;
                if (mFlagEd == "KX1")
                {
                    RegisterKey(xCQOfficeKeyString, 0);
                }
                if (mFlagEd == "KX2")
                {
                    RegisterKey(xCQOfficeKeyString, 4);
                }
                this.Cursor = Cursors.Default;

            }
            catch (Exception)
            {
                this.Cursor = Cursors.Default;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds the plain text from a three-digit random number, the lock number and "0001", then
        /// encrypts it; for example, random 512 and lock 37 give "512370001". It returns false,
        /// with an empty key, if the lock number can't be read or anything throws.
        /// </summary>
        private bool GenerateKey(out string xStr)
        {
            xStr = "";
            try
            {
                Random r = new Random();
                // Next's upper bound is exclusive, so the value is between 100 and 998 and always
                // has three digits.
                int iRamdom = r.Next(100, 999);
                int xLockNo = 0;
                if (gAuthentication.GetLockNo(out xLockNo, false))
                {
                    return gAuthentication.EncryptString(iRamdom.ToString() + System.Convert.ToString(xLockNo) + "0001", out xStr);
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Flag04 shifts the dongle slots written, so KX1 writes slots 1 to 4 and KX2 writes slots
        /// 5 to 8.
        /// </summary>
        private void RegisterKey(string xCQOfficeKey, int Flag04)
        {
            try
            {
                string xTemp;
                string xCQOfficeKeyD;
                gAuthentication.DecryptString(xCQOfficeKey, out xTemp, out xCQOfficeKeyD);
                // Compares every second character of the shown key with the first eight characters
                // of the decrypted response: i=0 matches index 0, i=2 matches index 1, and so on
                // up to i=14 against index 7. A mismatch returns without writing and without any
                // message.
                for (int i = 0; i < 16; )
                {
                    if (xCQUserKey[i] != xCQOfficeKeyD[i / 2])
                    {
                        return;
                    }
                    i = i + 2;
                }
                string strHwId16 = "";
                if (!gAuthentication.GetHWId16_1(out strHwId16))
                {
                    lblStatusStrip.Text = "Invalid Hardware";
                    return;
                }
                // dongle access codes (placeholders)
                Byte[] xByte = { 0x00, 0x00, 0x00, 0x00 };
                ushort[] tr = { 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000 };
                int xVal1, xVal2, xVal3, xVal4;
                // Each 4-character group must parse as an integer; for example, "0123456789012345"
                // gives 123, 4567, 8901 and 2345. A non-numeric group throws, and the catch shows
                // the message before anything is written.
                xVal1 = System.Convert.ToInt32(strHwId16.Substring(0, 4));
                xVal2 = System.Convert.ToInt32(strHwId16.Substring(4, 4));
                xVal3 = System.Convert.ToInt32(strHwId16.Substring(8, 4));
                xVal4 = System.Convert.ToInt32(strHwId16.Substring(12, 4));

                win_write_val_nt95(tr, 1 + Flag04, xVal1);
                win_write_val_nt95(tr, 2 + Flag04, xVal2);
                win_write_val_nt95(tr, 3 + Flag04, xVal3);
                win_write_val_nt95(tr, 4 + Flag04, xVal4);
                // The title changes even though the return values of the four writes are not
                // checked.
                this.Text = "Lock Is Activated ";

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Accepts only digits and backspace (code 8). The length test sees the text as it was
        /// before this key, so pressing a key when the box holds 3 characters sends Tab to the next
        /// box, even when the key itself is rejected.
        /// </summary>
        private void txtKey1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((e.KeyChar < '0') || (e.KeyChar > '9')))
            {
                if (e.KeyChar == 8)
                {
                    return;
                }
                e.Handled = true;
            }
            if (txtKey1.Text.Length == 3)
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void txtKey2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((e.KeyChar < '0') || (e.KeyChar > '9')))
            {
                if (e.KeyChar == 8)
                {
                    return;
                }
                e.Handled = true;
            }
            if (txtKey2.Text.Length == 3)
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void txtKey3_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (((e.KeyChar < '0') || (e.KeyChar > '9')))
                {
                    if (e.KeyChar == 8)
                    {
                        return;
                    }
                    e.Handled = true;
                }
                if (txtKey3.Text.Length == 3)
                {
                    SendKeys.Send("{TAB}");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The last box has no Tab step, so focus stays on it after four digits.
        /// </summary>
        private void txtKey4_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (((e.KeyChar < '0') || (e.KeyChar > '9')))
                {
                    if (e.KeyChar == 8)
                    {
                        return;
                    }
                    e.Handled = true;
                }
            }
            catch
            {
            }
        }

        private void btnNetWorkSetIP_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletes any existing Sentry.ini in the start-up folder and writes a single
                // "IPADDR:" line with the trimmed address before the LAN check runs.
                string strStartUpPath = Application.StartupPath + "\\Sentry.ini";
                if (File.Exists(strStartUpPath))
                {
                    File.Delete(strStartUpPath);
                }
                using (StreamWriter sw = new StreamWriter(strStartUpPath))
                {
                    sw.Write("IPADDR:" + txtNetworkIP.Text.Trim());
                    sw.Close();
                }
                if (gAuthentication.Check_LAN_Lock())
                {
                    MessageBox.Show("MC Registered");
                }
                else
                {
                    MessageBox.Show("Error .......  " + gAuthentication.mErrString);
                }

                // The address is saved even when the LAN check fails, so NetWok offers it again
                // next time.
                Application.UserAppDataRegistry.SetValue("NetWorkLockIP", txtNetworkIP.Text.Trim());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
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
        /// Builds the controls; the network Exit button has only a Cancel DialogResult, so it ends
        /// the form only when the form is shown as a dialog.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmActivateKey));
            this.lblStatusStrip = new System.Windows.Forms.StatusStrip();
            this.SStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnActivate = new System.Windows.Forms.Button();
            this.lblKey1 = new System.Windows.Forms.Label();
            this.txtKey1 = new System.Windows.Forms.TextBox();
            this.txtKey2 = new System.Windows.Forms.TextBox();
            this.txtKey3 = new System.Windows.Forms.TextBox();
            this.txtKey4 = new System.Windows.Forms.TextBox();
            this.lblKey2 = new System.Windows.Forms.Label();
            this.lblKey3 = new System.Windows.Forms.Label();
            this.lblKey4 = new System.Windows.Forms.Label();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabDongleReg = new System.Windows.Forms.TabPage();
            this.tabSetNetworkIP = new System.Windows.Forms.TabPage();
            this.btnNetWorkExit = new System.Windows.Forms.Button();
            this.btnNetWorkSetIP = new System.Windows.Forms.Button();
            this.txtNetworkIP = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblStatusStrip.SuspendLayout();
            this.TC.SuspendLayout();
            this.tabDongleReg.SuspendLayout();
            this.tabSetNetworkIP.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStatusStrip
            // 
            this.lblStatusStrip.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.lblStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SStripLabel});
            this.lblStatusStrip.Location = new System.Drawing.Point(0, 150);
            this.lblStatusStrip.Name = "lblStatusStrip";
            this.lblStatusStrip.Size = new System.Drawing.Size(428, 22);
            this.lblStatusStrip.TabIndex = 80;
            this.lblStatusStrip.Text = "statusStrip1";
            // 
            // SStripLabel
            // 
            this.SStripLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SStripLabel.ForeColor = System.Drawing.Color.Red;
            this.SStripLabel.Name = "SStripLabel";
            this.SStripLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(314, 75);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 30);
            this.btnCancel.TabIndex = 79;
            this.btnCancel.Text = "Exit";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnActivate
            // 
            this.btnActivate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActivate.Location = new System.Drawing.Point(214, 75);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(98, 30);
            this.btnActivate.TabIndex = 78;
            this.btnActivate.Text = "Activate Lock";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.btnAssignKey_Click);
            // 
            // lblKey1
            // 
            this.lblKey1.BackColor = System.Drawing.Color.White;
            this.lblKey1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKey1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKey1.Location = new System.Drawing.Point(15, 18);
            this.lblKey1.Name = "lblKey1";
            this.lblKey1.Size = new System.Drawing.Size(98, 23);
            this.lblKey1.TabIndex = 81;
            this.lblKey1.Text = "-";
            this.lblKey1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtKey1
            // 
            this.txtKey1.Location = new System.Drawing.Point(15, 49);
            this.txtKey1.Name = "txtKey1";
            this.txtKey1.Size = new System.Drawing.Size(98, 20);
            this.txtKey1.TabIndex = 85;
            this.txtKey1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKey1_KeyPress);
            // 
            // txtKey2
            // 
            this.txtKey2.Location = new System.Drawing.Point(115, 49);
            this.txtKey2.Name = "txtKey2";
            this.txtKey2.Size = new System.Drawing.Size(98, 20);
            this.txtKey2.TabIndex = 86;
            this.txtKey2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKey2_KeyPress);
            // 
            // txtKey3
            // 
            this.txtKey3.Location = new System.Drawing.Point(214, 49);
            this.txtKey3.Name = "txtKey3";
            this.txtKey3.Size = new System.Drawing.Size(98, 20);
            this.txtKey3.TabIndex = 87;
            this.txtKey3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKey3_KeyPress);
            // 
            // txtKey4
            // 
            this.txtKey4.Location = new System.Drawing.Point(314, 49);
            this.txtKey4.Name = "txtKey4";
            this.txtKey4.Size = new System.Drawing.Size(98, 20);
            this.txtKey4.TabIndex = 88;
            this.txtKey4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKey4_KeyPress);
            // 
            // lblKey2
            // 
            this.lblKey2.BackColor = System.Drawing.Color.White;
            this.lblKey2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKey2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKey2.Location = new System.Drawing.Point(115, 18);
            this.lblKey2.Name = "lblKey2";
            this.lblKey2.Size = new System.Drawing.Size(98, 23);
            this.lblKey2.TabIndex = 89;
            this.lblKey2.Text = "-";
            this.lblKey2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblKey3
            // 
            this.lblKey3.BackColor = System.Drawing.Color.White;
            this.lblKey3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKey3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKey3.Location = new System.Drawing.Point(214, 18);
            this.lblKey3.Name = "lblKey3";
            this.lblKey3.Size = new System.Drawing.Size(98, 23);
            this.lblKey3.TabIndex = 90;
            this.lblKey3.Text = "-";
            this.lblKey3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblKey4
            // 
            this.lblKey4.BackColor = System.Drawing.Color.White;
            this.lblKey4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKey4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKey4.Location = new System.Drawing.Point(314, 18);
            this.lblKey4.Name = "lblKey4";
            this.lblKey4.Size = new System.Drawing.Size(98, 23);
            this.lblKey4.TabIndex = 91;
            this.lblKey4.Text = "-";
            this.lblKey4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabDongleReg);
            this.TC.Controls.Add(this.tabSetNetworkIP);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(0, 0);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(428, 150);
            this.TC.TabIndex = 92;
            // 
            // tabDongleReg
            // 
            this.tabDongleReg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabDongleReg.Controls.Add(this.lblKey1);
            this.tabDongleReg.Controls.Add(this.lblKey4);
            this.tabDongleReg.Controls.Add(this.btnActivate);
            this.tabDongleReg.Controls.Add(this.lblKey3);
            this.tabDongleReg.Controls.Add(this.btnCancel);
            this.tabDongleReg.Controls.Add(this.lblKey2);
            this.tabDongleReg.Controls.Add(this.txtKey1);
            this.tabDongleReg.Controls.Add(this.txtKey4);
            this.tabDongleReg.Controls.Add(this.txtKey2);
            this.tabDongleReg.Controls.Add(this.txtKey3);
            this.tabDongleReg.Location = new System.Drawing.Point(4, 22);
            this.tabDongleReg.Name = "tabDongleReg";
            this.tabDongleReg.Padding = new System.Windows.Forms.Padding(3);
            this.tabDongleReg.Size = new System.Drawing.Size(420, 124);
            this.tabDongleReg.TabIndex = 1;
            this.tabDongleReg.Text = "Non Portable Dongle Reg,";
            this.tabDongleReg.UseVisualStyleBackColor = true;
            // 
            // tabSetNetworkIP
            // 
            this.tabSetNetworkIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabSetNetworkIP.Controls.Add(this.btnNetWorkExit);
            this.tabSetNetworkIP.Controls.Add(this.btnNetWorkSetIP);
            this.tabSetNetworkIP.Controls.Add(this.txtNetworkIP);
            this.tabSetNetworkIP.Controls.Add(this.label4);
            this.tabSetNetworkIP.Location = new System.Drawing.Point(4, 22);
            this.tabSetNetworkIP.Name = "tabSetNetworkIP";
            this.tabSetNetworkIP.Padding = new System.Windows.Forms.Padding(3);
            this.tabSetNetworkIP.Size = new System.Drawing.Size(420, 124);
            this.tabSetNetworkIP.TabIndex = 0;
            this.tabSetNetworkIP.Text = "Set Network I.P";
            this.tabSetNetworkIP.UseVisualStyleBackColor = true;
            // 
            // btnNetWorkExit
            // 
            this.btnNetWorkExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnNetWorkExit.Location = new System.Drawing.Point(270, 75);
            this.btnNetWorkExit.Name = "btnNetWorkExit";
            this.btnNetWorkExit.Size = new System.Drawing.Size(122, 23);
            this.btnNetWorkExit.TabIndex = 32;
            this.btnNetWorkExit.Text = "Exit";
            this.btnNetWorkExit.UseVisualStyleBackColor = true;
            // 
            // btnNetWorkSetIP
            // 
            this.btnNetWorkSetIP.Location = new System.Drawing.Point(10, 75);
            this.btnNetWorkSetIP.Name = "btnNetWorkSetIP";
            this.btnNetWorkSetIP.Size = new System.Drawing.Size(122, 23);
            this.btnNetWorkSetIP.TabIndex = 31;
            this.btnNetWorkSetIP.Text = "Set I.P";
            this.btnNetWorkSetIP.UseVisualStyleBackColor = true;
            this.btnNetWorkSetIP.Click += new System.EventHandler(this.btnNetWorkSetIP_Click);
            // 
            // txtNetworkIP
            // 
            this.txtNetworkIP.Location = new System.Drawing.Point(10, 29);
            this.txtNetworkIP.Name = "txtNetworkIP";
            this.txtNetworkIP.Size = new System.Drawing.Size(382, 20);
            this.txtNetworkIP.TabIndex = 29;
            this.txtNetworkIP.Text = "192.168.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(143, 13);
            this.label4.TabIndex = 30;
            this.label4.Text = "Net Work Lock Location I.P.";
            // 
            // frmActivateKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(428, 172);
            this.Controls.Add(this.TC);
            this.Controls.Add(this.lblStatusStrip);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmActivateKey";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "To Activate USB Device Call :";
            this.Load += new System.EventHandler(this.frmActivateKey_Load);
            this.lblStatusStrip.ResumeLayout(false);
            this.lblStatusStrip.PerformLayout();
            this.TC.ResumeLayout(false);
            this.tabDongleReg.ResumeLayout(false);
            this.tabDongleReg.PerformLayout();
            this.tabSetNetworkIP.ResumeLayout(false);
            this.tabSetNetworkIP.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
