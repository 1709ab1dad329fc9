using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DaldaDex;
using DrareRel;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// Job 16: registration, activation and licence checks kept in force. Here there is no dongle
    /// library and nothing answers at the registration server's address, so every check refuses;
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
        public void RegistrationServerIsThisMachineAndRefuses()
        {
            string xConn = CQBVar.ConnString.KXEndUserAzure;
            Assert.Contains("tcp:127.0.0.1,", xConn);
            Assert.StartsWith("Data Source=127.0.0.1;", CQBVar.ConnString.KXEndUserQualiSpace);

            // frmResetPW's Register: the connection is refused (waited for 2 s here, not the
            // program's 30 s), and so is the registration.
            using (SqlConnection xCn = new SqlConnection(new SqlConnectionStringBuilder(xConn) { ConnectTimeout = 2 }.ConnectionString))
            {
                Assert.ThrowsAny<Exception>(() => xCn.Open());
                TextBox xReport = new TextBox();
                Label xLbl = new Label { Text = "-" };
                Assert.False(BCFunctions.MCRegister(xCn, MCID.xGetValue_1(), "KX-0001", xReport, xLbl));
                Assert.Equal("-", xLbl.Text);
                Assert.NotEqual("", xReport.Text);
            }
        }
    }

    /// <summary>Job 15: the help video catalogue that the forms' video menus look codes up in.</summary>
    public class HelpVideoTests : BoxGuarded
    {
        [Fact]
        public void MenuCodesFindTheirVideos()
        {
            HelpVideos.xLoadKX();
            HelpVideos.xLoadKX();
            Dictionary<string, string> xLst = Priv.Get<Dictionary<string, string>>(typeof(HelpVideos), "mLstKX");
            Assert.Equal("https://www.youtube.com/embed/uDg_M5cbHfg", xLst["HC-001"]);
            Assert.Equal(xLst["G-006"], xLst["HM-003"]);
            Assert.All(new[] { "C-002", "I-016", "K-006-A", "HP-006", "N-001" }, p => Assert.StartsWith("https://www.youtube.com/embed/", xLst[p]));
            // A known code asks for no message (a missing one says "Video Will Be Released Shortly").
            HelpVideos.xShowKX("HC-001", false);
        }
    }
}
