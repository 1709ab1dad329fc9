using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using DaldaDex;
using DrareRel;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// Registration, activation, password change and licence checks kept in force. Here
    /// there is no dongle library and no registration server, so every check and every
    /// registration mode refuses; these tests hold that, and that a wrong office key is refused.
    /// </summary>
    public class LicenceTests : BoxGuarded
    {
        const string cAuth = "DaldaDex.gAuthentication";

        /// <summary>
        /// A listener on SqlClient's port 1433 of a loopback address that no other run on this
        /// machine holds, so two runs of the suite may go side by side.
        /// </summary>
        static TcpListener xFreeServer()
        {
            Random r = new Random(Guid.NewGuid().GetHashCode());
            for (int i = 0; ; i++)
            {
                TcpListener x = new TcpListener(new IPAddress(new byte[] { 127, (byte)r.Next(1, 255), (byte)r.Next(256), (byte)r.Next(1, 255) }), 1433);
                try { x.Start(); return x; }
                catch (SocketException) when (i < 20) { }
            }
        }

        static string xAddress(TcpListener x) { return ((IPEndPoint)x.LocalEndpoint).Address.ToString(); }

        [Fact]
        public void DongleChecksAndDemoGateRefuse()
        {
            using (TestProject xPrj = new TestProject())
            {
                foreach (string xCheck in new[] { "Check_Portable_Lock", "Check_NonPortable_Lock", "Check_LAN_Lock" })
                {
                    Assert.False((bool)Priv.Call(cAuth, xCheck));
                    Assert.False(Priv.Get<bool>(typeof(KXCS).Assembly.GetType(cAuth), "mValidRegistration"));
                }
                Assert.False((bool)Priv.Call(cAuth, "GetLockNo", 0, false));

                // Without registration the range build opens only on the demo survey: eleven
                // sections with other levels at offset 0 are refused, the form closing in its
                // constructor so the main window finds it disposed and does not show it.
                File.WriteAllLines(xPrj.File("ogl.csv"), new[] { "CH,OS,RL" }.Concat(Enumerable.Range(0, 11).Select(i => i * 20 + ",0,610")));
                Assert.True(KXLevels.ReadFile_V(xPrj.File("ogl.csv"), 102101, true, true, false));
                Assert.True(new frmKXBuildAll(CQBVar.PrjName).IsDisposed);
            }
        }

        [Fact]
        public void ActivationRefusesAWrongOfficeKey()
        {
            using (Form xFrm = new frmActivateKey("KX1"))
            {
                // A user key as shown on the form and an office key that does not answer it:
                // nothing is written to the dongle and the form does not report activation.
                Priv.Set(xFrm, "xCQUserKey", "1234567890123456");
                xFrm.Text = "Activate";
                Priv.Call(xFrm, "RegisterKey", "0000000000000000", 0);
                Assert.Equal("Activate", xFrm.Text);
            }
        }

        [Fact]
        public void RegistrationIsRefusedByTheServerTheSettingNames()
        {
            // A server at the address the setting names, which takes the connection and drops it.
            TcpListener xServer = xFreeServer();
            Task<bool> xAsked = Task.Run(() => { using (TcpClient c = xServer.AcceptTcpClient()) { return true; } });
            try
            {
                using (new KeptSettings("KXAzureServer"))
                {
                    Application.UserAppDataRegistry.SetValue("KXAzureServer", xAddress(xServer));
                    // frmRegistration's INET mode opens this dialog; its Register button.
                    using (Form xFrm = new frmResetPW("REG"))
                    {
                        Priv.Click(xFrm, "frmResetPW_Load");
                        Priv.Get<TextBox>(xFrm, "txtRegNo").Text = "KX-0001";
                        Label xLbl = Priv.Get<Label>(xFrm, "lblReg");
                        string xBefore = xLbl.Text;
                        Priv.Click(xFrm, "btnResetRegNo_Click");
                        Assert.True(xAsked.Wait(5000) && xAsked.Result);
                        Assert.NotNull(xSeen());
                        Assert.Equal(xBefore, xLbl.Text);
                    }
                }
            }
            finally { xServer.Stop(); }
        }

        [Fact]
        public void PasswordChangeAsksTheServerTheSettingNamesAndShowsItsRefusal()
        {
            // An address of this machine where nothing answers.
            TcpListener xFree = xFreeServer();
            string xIP = xAddress(xFree), xShownIP = null;
            bool xOldPWShown = false;
            xFree.Stop();
            // Waited for 2 s here, not the program's 30 s.
            string xTimeOut = CQBVar.ConnString.TimeOut;
            CQBVar.ConnString.TimeOut = "2";
            using (new KeptSettings("KXNetServerIP"))
            {
                Application.UserAppDataRegistry.SetValue("KXNetServerIP", xIP);
                using (frmKXMain xMain = new frmKXMain())
                using (Timer xTimer = new Timer { Interval = 100 })
                {
                    // The dialog the main window's Project menu opens: the new password twice, Reset.
                    xTimer.Tick += (s, e) =>
                    {
                        frmResetPW f = Application.OpenForms.OfType<frmResetPW>().FirstOrDefault(p => p.Visible);
                        if (f == null) { return; }
                        xTimer.Stop();
                        xShownIP = Priv.Get<TextBox>(f, "txtResetPWIPAddr").Text;
                        xOldPWShown = Priv.Get<TextBox>(f, "txtResetPWOldPW").Visible;
                        foreach (string xName in new[] { "txtResetPWOldPW", "txtResetPWNewPW1", "txtResetPWNewPW2" })
                            Priv.Get<TextBox>(f, xName).Text = "pw";
                        Priv.Click(f, "btnReSetPW_Click");
                        f.Close();
                    };
                    xTimer.Start();
                    try { Priv.Click(xMain, "mnuResetPW_Click"); }
                    finally { CQBVar.ConnString.TimeOut = xTimeOut; }
                }
            }
            Assert.Equal(xIP, xShownIP);
            Assert.True(xOldPWShown);
            // The connection to that server is refused, and the form shows why.
            Assert.Contains("Connect", xSeen());
        }

        [Fact]
        public void EveryRegistrationModeRefuses()
        {
            List<string> xDialogs = new List<string>(), xSeenBy = new List<string>(), xStored = new List<string>();
            HashSet<Form> xClosed = new HashSet<Form>();
            using (new KeptSettings("KXRegistration"))
            {
                using (Timer xTimer = new Timer { Interval = 300 })
                {
                    // The dialogs a mode opens are closed once they have loaded, and what they show is kept.
                    xTimer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(p => p is frmActivateKey || p is frmResetPW).ToList())
                        {
                            if (xClosed.Add(f)) xDialogs.Add(f.GetType().Name + (f is frmActivateKey ? ":" + Priv.Get<Label>(f, "lblKey1").Text : ""));
                            f.Close();
                        }
                    };
                    xTimer.Start();
                    foreach (string xMode in new[] { "rbtDemo", "rbtPortable", "rbtNonPortable1", "rbtLAN", "rbtINet" })
                    {
                        // The form closes after each Register; the mode is kept as the user's choice.
                        using (Form xFrm = new frmRegistration())
                        {
                            xFrm.Show();
                            Priv.Get<RadioButton>(xFrm, xMode).Checked = true;
                            Priv.Click(xFrm, "btnKXRegister_Click");
                            Assert.True(xFrm.IsDisposed);
                        }
                        xSeenBy.Add(xSeen());
                        xStored.Add(Application.UserAppDataRegistry.GetValue("KXRegistration", "Demo").ToString());
                    }
                }
            }
            Assert.EndsWith("No Registration Required", xSeenBy[0]);
            Assert.EndsWith("No Other Registration Is Required", xSeenBy[1]);
            // Without the dongle library no user key is made to send to the office.
            Assert.Equal(new[] { "frmActivateKey:-", "frmActivateKey:-", "frmResetPW" }, xDialogs);
            // The names the main window's licence check reads.
            Assert.Equal(new[] { "Demo", "Portable", "NonPortable1", "LAN", "INET" }, xStored);
        }
    }
}
