// Stand-in for the template server that NetSettings calls (http …/api/KXNet/): not the real
// server, a small HttpListener on 127.0.0.1 that lists and serves a folder of templates laid out
// as <folder>\<group>\<template>\<files>. The routes and answers are the ones NetSettings asks for:
//   GetPrjGroup                                   JSON list of the group folders
//   GetProjects/<group>                           JSON list of the template folders of a group
//   GetFiles/<group>/<template>                   JSON list of its .csv and settings (.xml) files, without extension
//   DownloadFile/<group>/<template>/<name>/<kind> the text of <name>.csv, <name>.xml or <name>.dxf for kind csv, setting, dxf
// Names are matched without regard to case; anything else answers 404.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace KXNetServer
{
    public class TemplateServer : IDisposable
    {
        private readonly string mFolder;
        private readonly HttpListener mListener = new HttpListener();

        /// <summary>The base URL to put in the registry value KXNetURL.</summary>
        public readonly string mURL;

        public TemplateServer(string xFolder, int xPort)
        {
            mFolder = Path.GetFullPath(xFolder);
            mURL = "http://127.0.0.1:" + xPort + "/api/KXNet/";
            mListener.Prefixes.Add(mURL);
            mListener.Start();
            new Thread(xListen) { IsBackground = true }.Start();
        }

        private void xListen()
        {
            while (mListener.IsListening)
            {
                HttpListenerContext xCtx;
                try { xCtx = mListener.GetContext(); }
                catch (Exception) { return; } // the listener was stopped
                ThreadPool.QueueUserWorkItem(x => xAnswer(xCtx));
            }
        }

        private void xAnswer(HttpListenerContext xCtx)
        {
            string xBody = null;
            try
            {
                string xPath = xCtx.Request.Url.AbsolutePath;
                int xAt = xPath.IndexOf("/api/KXNet/", StringComparison.OrdinalIgnoreCase);
                if (xAt >= 0)
                    xBody = xRoute(xPath.Substring(xAt + 11).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray());
            }
            catch (IOException) { }
            byte[] xBytes = new UTF8Encoding(false).GetBytes(xBody ?? "Not found");
            xCtx.Response.StatusCode = xBody == null ? 404 : 200;
            xCtx.Response.ContentType = "text/plain; charset=utf-8";
            xCtx.Response.ContentLength64 = xBytes.Length;
            xCtx.Response.OutputStream.Write(xBytes, 0, xBytes.Length);
            xCtx.Response.Close();
        }

        private string xRoute(string[] S)
        {
            string xCmd = S.Length > 0 ? S[0].ToLowerInvariant() : "";
            if (xCmd == "getprjgroup" && S.Length == 1)
                return xJson(mFolder, true, null);
            if (xCmd == "getprojects" && S.Length == 2)
                return xJson(xFind(mFolder, S[1], true), true, null);
            if (xCmd == "getfiles" && S.Length == 3)
                return xJson(xFind(xFind(mFolder, S[1], true), S[2], true), false, new[] { ".csv", ".xml" });
            if (xCmd == "downloadfile" && S.Length == 5)
            {
                string xExt = S[4].ToLowerInvariant() == "csv" ? ".csv" : S[4].ToLowerInvariant() == "setting" ? ".xml" : S[4].ToLowerInvariant() == "dxf" ? ".dxf" : null;
                string xFile = xExt == null ? null : xFind(xFind(xFind(mFolder, S[1], true), S[2], true), S[3] + xExt, false);
                return xFile == null ? null : File.ReadAllText(xFile);
            }
            return null;
        }

        /// <summary>The entry of a folder whose name equals xName (any case), or null. Only real entries are found, so no name reaches outside the folder.</summary>
        private static string xFind(string xDir, string xName, bool xIsDir)
        {
            if (xDir == null)
                return null;
            string[] xAll = xIsDir ? Directory.GetDirectories(xDir) : Directory.GetFiles(xDir);
            return xAll.FirstOrDefault(p => string.Equals(Path.GetFileName(p), xName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The sorted names of the sub-folders, or of the files with one of the extensions (without it), as a JSON list.</summary>
        private static string xJson(string xDir, bool xDirs, string[] xExts)
        {
            if (xDir == null)
                return null;
            var xNames = xDirs ? Directory.GetDirectories(xDir).Select(Path.GetFileName)
                : Directory.GetFiles(xDir).Where(p => xExts.Contains(Path.GetExtension(p).ToLowerInvariant())).Select(Path.GetFileNameWithoutExtension);
            return JsonConvert.SerializeObject(xNames.OrderBy(p => p, StringComparer.OrdinalIgnoreCase).ToList());
        }

        public void Dispose()
        {
            mListener.Stop();
            mListener.Close();
        }
    }
}
