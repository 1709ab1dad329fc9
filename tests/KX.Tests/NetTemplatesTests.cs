using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DaldaDex;
using DrareRel;
using KXNetServer;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// Job 17, server templates: frmKXNetMain lists the template groups and templates and downloads
    /// a template into a new project folder through NetSettings, here from the template server
    /// stand-in on a free port of this machine, which KXNetURL points at for the test.
    /// </summary>
    public class NetTemplatesTests
    {
        // NetSettings is internal to the program, so its calls are reached by name.
        private static object xNet(string xName, params object[] xArgs)
        {
            return typeof(KXFunctions).Assembly.GetType("DaldaDex.NetSettings").GetMethod(xName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, xArgs);
        }

        private static int xFreePort()
        {
            TcpListener xL = new TcpListener(IPAddress.Loopback, 0);
            xL.Start();
            int xPort = ((IPEndPoint)xL.LocalEndpoint).Port;
            xL.Stop();
            return xPort;
        }

        [Fact]
        public void TemplatesAreListedAndDownloadedIntoAProjectFolder()
        {
            using (TestProject xPrj = new TestProject())
            {
                // The server's folder: groups, their templates, and one template's files.
                string xTpl = xPrj.Drive + "templates/", xRoad = xTpl + "Roads/Road 1/";
                Directory.CreateDirectory(xRoad);
                Directory.CreateDirectory(xTpl + "Roads/Road 2");
                Directory.CreateDirectory(xTpl + "Canals/Canal 1");
                File.WriteAllText(xRoad + "SurveyData.csv", "CH,OS,RL\n0,-5,100.5\n0,5,101\n");
                File.WriteAllText(xRoad + "DesignData.csv", "CH,FRL\n0,101.25\n");
                File.WriteAllText(xRoad + "Kerb.dxf", "0\nSECTION\n0\nEOF\n");
                File.WriteAllText(xRoad + "Sign.dxf", "0\nEOF\n");
                File.WriteAllText(xRoad + "Unused.dxf", "0\nEOF\n");
                KXSettings xSet = new KXSettings { mVerNo = "SERVER" };
                xSet.mBuildDefs.Add(new KXBuildDef(1, "Kerb", 1, "Component", 1, "Dwg Block", "Kerb.dxf", "P1", "0", "1", "0", "0", "0", "", "", "", "", "", "", ""));
                xSet.mDwgDetails1s.Add(new KXDwgDetails1("-", "-", "-", "Sign.dxf", "BlockName", "Sign.dxf", "DwgBlocks", 1));
                KXFunctions.XMLSerialize(xSet, xRoad + "Settings.xml");

                object xOldURL = Application.UserAppDataRegistry.GetValue("KXNetURL");
                SynchronizationContext xOldCtx = SynchronizationContext.Current;
                TreeView TVTmpAll = new TreeView();
                // NetSettings' awaits go on on any thread, as no message loop runs here.
                SynchronizationContext.SetSynchronizationContext(null);
                try
                {
                    using (TemplateServer xServer = new TemplateServer(xTpl, xFreePort()))
                    {
                        Application.UserAppDataRegistry.SetValue("KXNetURL", xServer.mURL);

                        // btnTmpLoadList_Click: the groups.
                        xNet("PopGroup", "LT", TVTmpAll);
                        for (int i = 0; i < 200 && TVTmpAll.Nodes.Count < 2; i++)
                            Thread.Sleep(50);
                        Assert.Equal(new[] { "Canals", "Roads" }, TVTmpAll.Nodes.Cast<TreeNode>().Select(p => p.Text));

                        // TVTmpAll_AfterSelect on a group: its templates, keyed by name.
                        TreeNode xGroup = TVTmpAll.Nodes[1];
                        ((Task)xNet("PopProjects", "LT", xGroup)).Wait(20000);
                        Assert.Equal(new[] { "Road 1", "Road 2" }, xGroup.Nodes.Cast<TreeNode>().Select(p => p.Text));
                        TreeNode xTemplate = xGroup.Nodes["Road 1"];
                        Assert.NotNull(xTemplate);

                        // btnDLFiles_Click: a new folder on the project drive (GetPath), then the files.
                        string xPath = CQBVar.Path.Drive + xTemplate.Text;
                        Directory.CreateDirectory(xPath);
                        Assert.True(((Task)xNet("GetFiles", "123", xPath, xTemplate.Parent.Text, xTemplate.Text)).Wait(20000));

                        // The csv and settings files the server lists, and the blocks the settings name.
                        Assert.Equal(new[] { "DesignData.csv", "Kerb.dxf", "Settings.net", "Sign.dxf", "SurveyData.csv" },
                            Directory.GetFiles(xPath).Select(Path.GetFileName).OrderBy(p => p, StringComparer.Ordinal));
                        foreach (string xName in new[] { "SurveyData.csv", "DesignData.csv", "Kerb.dxf", "Sign.dxf" })
                            Assert.Equal(File.ReadAllText(xRoad + xName), File.ReadAllText(xPath + "/" + xName));

                        // The settings file PrjSelect reads carries "NET" + the licence ID, and the template's content.
                        KXSettings xGot = (KXSettings)KXFunctions.XMLDeserialize(new KXSettings(), (xPath + "\\" + "Settings.net").Replace('\\', '/'));
                        Assert.Equal("NET123", xGot.mVerNo);
                        Assert.Equal("Kerb.dxf", xGot.mBuildDefs.Single().V2);
                        Assert.Equal("Sign.dxf", xGot.mDwgDetails1s.Single().V1);
                    }
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(xOldCtx);
                    if (xOldURL == null)
                        Application.UserAppDataRegistry.DeleteValue("KXNetURL", false);
                    else
                        Application.UserAppDataRegistry.SetValue("KXNetURL", xOldURL);
                    TVTmpAll.Dispose();
                }
            }
        }
    }
}
