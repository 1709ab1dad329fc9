/*
 * Talks to the template server over HTTP to list project groups and their projects in a TreeView,
 * and to download a project's files into a local folder. GetFiles asks for the file list,
 * downloads each settings file and CSV, then downloads the DXF blocks. The block names come from
 * the shared mLstDLBlockNames, which xDownLoadSetting fills from the downloaded settings, so
 * settings must be fetched before the DXF loop. A download is written only if IsInsideFolder
 * confirms the target stays inside the chosen folder. Failures are shown in a message box, not
 * thrown.
 */
using DrareRel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DaldaDex
{
    internal static class NetSettings
    {
        #region PopManage
        /// <summary>
        /// Declared async void, so callers cannot await it. It clears the tree, then adds one root
        /// node per group name returned by GetPrjGroup; an HTTP error leaves the tree empty.
        /// </summary>
        internal static async void PopGroup(string xLicType, TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                using (HttpClient client = new HttpClient())
                {
                    try
                    {
                        string uri = mURL + "GetPrjGroup";
                        HttpResponseMessage response = await client.GetAsync(uri);
                        response.EnsureSuccessStatusCode();

                        string xJson = await response.Content.ReadAsStringAsync();
                        List<string> lst = JsonConvert.DeserializeObject<List<string>>(xJson);

                        for (int i = 0; i < lst.Count; i++)
                        {
                            TV.Nodes.Add(lst[i]);
                        }
                    }
                    catch (HttpRequestException ex)
                    {
                        MessageBox.Show($"Request error: {ex.Message}");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Replaces the children of xNode with the projects of the group named by its text, each
        /// keyed and labelled by project name, then expands the node. Unlike PopGroup, the caller
        /// can await it.
        /// </summary>
        internal static async Task PopProjects(string xLicType, TreeNode xNode)
        {
            try
            {
                xNode.Nodes.Clear();
                using (HttpClient client = new HttpClient())
                {
                    try
                    {
                        string uri = mURL +"GetProjects/"+ xNode.Text ;
                        HttpResponseMessage response = await client.GetAsync(uri);
                        response.EnsureSuccessStatusCode();

                        string xJson = await response.Content.ReadAsStringAsync();
                        List<string> lst = JsonConvert.DeserializeObject<List<string>>(xJson);

                        for (int i = 0; i < lst.Count; i++)
                        {
                            xNode.Nodes.Add(lst[i], lst[i]);
                        }
                        xNode.Expand();
                    }
                    catch (HttpRequestException ex)
                    {
                        MessageBox.Show($"Request error: {ex.Message}");
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region DownLoad
        /// <summary>
        /// Downloads a whole project into xPath, one file at a time. Both lists are cleared first,
        /// so blocks from an earlier project are not fetched again, and if no settings file is
        /// listed, no DXF is downloaded. Names starting with "setting", in any case, go through
        /// xDownLoadSetting; all other names are fetched as CSV.
        /// </summary>
        internal static async Task GetFiles(string xLic, string xPath , string GrpName , string PrjName)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    try
                    {
                        mLstDLFileNames.Clear();
                        mLstDLBlockNames.Clear();
                        string uri = mURL + "GetFiles/" +GrpName+"/"+PrjName;
                        HttpResponseMessage response = await client.GetAsync(uri);
                        response.EnsureSuccessStatusCode();

                        string xJson = await response.Content.ReadAsStringAsync();
                        // The list from the server replaces the cleared one, so mLstDLFileNames
                        // holds exactly this project's file names.
                        mLstDLFileNames = JsonConvert.DeserializeObject<List<string>>(xJson);

                        for (int i = 0; i < mLstDLFileNames.Count; i++)
                        {
                            string xfn = mLstDLFileNames[i];
                            if (xfn.ToLower().StartsWith("setting"))
                            {
                                await xDownLoadSetting(xLic, xPath, GrpName, PrjName, xfn);
                            }
                            else
                            {
                                await xDownLoadCSV(xLic, xPath, GrpName, PrjName, xfn);
                            }
                        }
                        // This loop must follow the file loop, because only then has
                        // xDownLoadSetting filled mLstDLBlockNames. With several settings files,
                        // the block list of the last one is used.
                        for (int i = 0; i < mLstDLBlockNames.Count; i++)
                        {
                            await xDownLoadDXF(xLic, xPath, GrpName, PrjName, mLstDLBlockNames[i]);
                        }
                    }
                    catch (HttpRequestException ex)
                    {
                        MessageBox.Show($"Request error: {ex.Message}");
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shared by GetFiles and the download helpers for the length of one GetFiles run.
        /// </summary>
        static List<string> mLstDLFileNames = new List<string>();
        static List<string> mLstDLBlockNames = new List<string>();

        /// <summary>
        /// Saves the response body as xFileName plus ".csv" in xPath, replacing any existing file.
        /// A non-success status, or a name that would land outside xPath, writes nothing.
        /// </summary>
        public static async Task xDownLoadCSV(string xLic , string xPath , string GrpName , string PrjName , string xFileName)
        {
            try
            {
                string uri = (mURL + "DownloadFile/" + GrpName+"/"+PrjName+"/"+ xFileName +"/csv");
                using(HttpClient client = new HttpClient())
                {
                    HttpResponseMessage response = await client.GetAsync(uri);
                    if(!response.IsSuccessStatusCode)
                        return;
                    string xData = await response.Content.ReadAsStringAsync();

                    string xFN = xPath + "\\" + xFileName + ".csv";
                    if (!IsInsideFolder(xPath, xFN))
                        return;
                    if (File.Exists(xFN))
                        File.Delete(xFN);

                    using (StreamWriter writer = new StreamWriter(xFN))
                    {
                        writer.Write(xData);
                        writer.Close();
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fetches a settings XML, reads it as KXSettings, sets mVerNo to "NET" followed by xLic,
        /// and saves it as xFileName plus ".net" in xPath. It also sets the block list used by
        /// GetFiles: the V2 of build definitions whose V1 is "Dwg Block", plus the distinct V1
        /// values of drawing details whose item is "DwgBlocks".
        /// </summary>
        public static async Task xDownLoadSetting(string xLic , string xPath , string GrpName, string PrjName , string xFileName)
        {
            try
            {
                string xurl = (mURL + "DownloadFile/" + GrpName + "/" + PrjName + "/" + xFileName + "/setting");
                using (HttpClient client = new HttpClient())
                {
                    HttpResponseMessage response = await client.GetAsync(xurl);
                    if (!response.IsSuccessStatusCode)
                        return;
                    string xSringData = await response.Content.ReadAsStringAsync();

                    string xFileN = xPath + "\\" + xFileName + ".net";
                    if (!IsInsideFolder(xPath, xFileN))
                        return;

                    if (File.Exists(xFileN))
                        File.Delete(xFileN);

                    MemoryStream ms = new MemoryStream();
                    StreamWriter sw = new StreamWriter(ms);
                    sw.Write(xSringData);
                    sw.Flush();
                    // The flush pushes the text into the stream, and the position reset lets the
                    // deserializer read it from the start.
                    ms.Position = 0;
                    XmlSerializer xSerializer = new XmlSerializer(typeof(KXSettings));
                    KXSettings xSetting = (KXSettings)xSerializer.Deserialize(ms);
                    xSetting.mVerNo = "NET" + xLic;
                    KXFunctions.XMLSerialize(xSetting, xFileN);

                    mLstDLBlockNames = xSetting.mBuildDefs.FindAll((KXBuildDef p) => { return p.V1 == "Dwg Block"; }).Distinct().Select((KXBuildDef p) => { return p.V2; }).ToList();
                    mLstDLBlockNames.AddRange(xSetting.mDwgDetails1s.FindAll((KXDwgDetails1 p) => { return p.xItem == "DwgBlocks"; }).Select((KXDwgDetails1 p) => { return p.V1; }).Distinct().ToList());

                    for (int i = 0; i < mLstDLBlockNames.Count; i++)
                    {
                        // Keeps the part before the first dot, so "Pole.dxf" becomes "Pole";
                        // xDownLoadDXF adds ".dxf" back when saving.
                        mLstDLBlockNames[i] = mLstDLBlockNames[i].Substring(0, mLstDLBlockNames[i].IndexOf("."));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Works like xDownLoadCSV, but asks for the dxf form and saves xBlockFileName plus ".dxf".
        /// </summary>
        public static async Task xDownLoadDXF(string xLic, string xPath, string GrpName, string PrjName, string xBlockFileName)
        {
            try
            {
                string uri = mURL + "DownloadFile/" + GrpName + "/" + PrjName + "/" + xBlockFileName + "/dxf";
                using (HttpClient client = new HttpClient())
                {
                    HttpResponseMessage response = await client.GetAsync(uri);
                    if (!response.IsSuccessStatusCode)
                        return;
                    string xData = await response.Content.ReadAsStringAsync();

                    string xFN = xPath + "\\" + xBlockFileName + ".dxf";
                    if (!IsInsideFolder(xPath, xFN))
                        return;
                    if (File.Exists(xFN))
                        File.Delete(xFN);

                    using (StreamWriter writer = new StreamWriter(xFN))
                    {
                        writer.Write(xData);
                        writer.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion


        /// <summary>
        /// Returns true only when xFile resolves to a path strictly below xPath, compared without
        /// regard to case. Both paths are made absolute first, so ".." parts are resolved: with
        /// xPath C:\Data, C:\Data\a.csv passes, while ..\a giving C:\a.csv fails. The trailing
        /// separator on the base stops C:\Data2\a.csv from matching, and the length test rejects
        /// the folder itself.
        /// </summary>
        private static bool IsInsideFolder(string xPath, string xFile)
        {
            string xBase = Path.GetFullPath(xPath + "\\");
            string xFull = Path.GetFullPath(xFile);
            return xFull.Length > xBase.Length && xFull.StartsWith(xBase, StringComparison.OrdinalIgnoreCase);
        }

        // The template server's address, kept per user in the registry; it defaults to this machine.
        private static string mURL { get { return Application.UserAppDataRegistry.GetValue("KXNetURL", "http://127.0.0.1:200/api/KXNet/").ToString(); } }

    }
}
