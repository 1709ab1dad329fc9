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
    /// Job 16: registration, activation and licence checks kept in force. Here there is no dongle
    /// library and no registration server, so every check and every registration mode refuses;
    /// these tests hold that, and that a wrong office key is refused. gAuthentication is internal
    /// and the activation form's steps private, so they are reached by name.
    /// </summary>
    public class LicenceTests : BoxGuarded
    {
        const string cAuth = "DaldaDex.gAuthentication";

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

                // The reports and range build open without registration only on the demo survey:
                // eleven sections with other levels at offset 0 are refused.
                KXFunctions.XMLDeserializeKXSettings();
                File.WriteAllLines(xPrj.File("ogl.csv"), new[] { "CH,OS,RL" }.Concat(Enumerable.Range(0, 11).Select(i => i * 20 + ",0,610")));
                Assert.True(KXLevels.ReadFile_V(xPrj.File("ogl.csv"), 102101, true, true, false));
                Assert.Equal(11, KXChainages.GetList(false).Count);
                Assert.False((bool)Priv.Call(cAuth, "DemoOGL"));
            }
        }

        [Fact]
        public void ActivationMakesNoKeyAndRefusesAWrongOne()
        {
            using (Form xFrm = new frmActivateKey("KX1"))
            {
                // Without the dongle no user key is made to send to the office.
                Assert.False((bool)Priv.Call(xFrm, "GenerateKey", new object[] { null }));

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
            TcpListener xServer = new TcpListener(IPAddress.Parse("127.0.16.1"), 1433);
            xServer.Start();
            Task<bool> xAsked = Task.Run(() => { using (TcpClient c = xServer.AcceptTcpClient()) { return true; } });
            Application.UserAppDataRegistry.SetValue("KXAzureServer", "127.0.16.1");
            try
            {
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
            finally
            {
                Application.UserAppDataRegistry.DeleteValue("KXAzureServer", false);
                xServer.Stop();
            }
        }

        [Fact]
        public void EveryRegistrationModeRefuses()
        {
            List<string> xDialogs = new List<string>();
            HashSet<Form> xClosed = new HashSet<Form>();
            object xReg = Application.UserAppDataRegistry.GetValue("KXRegistration");
            using (Timer xTimer = new Timer { Interval = 300 })
            {
                // The dialogs a mode opens are closed once they have loaded, and what they show is kept.
                xTimer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(p => p is frmActivateKey || p is frmResetPW).ToList())
                    {
                        if (xClosed.Add(f)) xDialogs.Add(f.GetType().Name + ":" + f.Text + ":" + (f is frmActivateKey ? Priv.Get<Label>(f, "lblKey1").Text : ""));
                        f.Close();
                    }
                };
                xTimer.Start();
                var xModes = new[] { "rbtDemo", "rbtPortable", "rbtNonPortable1", "rbtNonPortable2", "rbtLAN", "rbtINet" };
                List<string> xSeenBy = new List<string>();
                foreach (string xMode in xModes)
                {
                    // The form closes after each Register.
                    using (Form xFrm = new frmRegistration())
                    {
                        xFrm.Show();
                        Priv.Get<RadioButton>(xFrm, xMode).Checked = true;
                        Priv.Click(xFrm, "btnKXRegister_Click");
                        Assert.True(xFrm.IsDisposed);
                    }
                    xSeenBy.Add(xSeen());
                }
                Assert.EndsWith("No Registration Required", xSeenBy[0]);
                Assert.EndsWith("No Other Registration Is Required", xSeenBy[1]);
                // Without the dongle library no user key is made to send to the office.
                Assert.NotNull(xSeenBy[2]);
                Assert.NotNull(xSeenBy[3]);
                Assert.Equal(new[] { "frmActivateKey", "frmActivateKey", "frmActivateKey", "frmResetPW" }, xDialogs.Select(p => p.Split(':')[0]));
                Assert.All(xDialogs.Take(2), p => Assert.EndsWith(":-", p));
            }
            // Each mode is kept as the user's choice; the one before is put back.
            if (xReg == null) Application.UserAppDataRegistry.DeleteValue("KXRegistration", false);
            else Application.UserAppDataRegistry.SetValue("KXRegistration", xReg);
        }
    }
}
