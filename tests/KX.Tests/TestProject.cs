using System;
using System.IO;
using DaldaDex;
using DrareRel;
using Xunit;

// The program keeps its project state in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KX.Tests
{
    /// <summary>
    /// A new project folder under a temporary drive folder, selected the way frmPrjSelKX.xSelect
    /// selects one (drive, project name, folder structure, cross-section state reset), and its
    /// settings loaded as the main window loads them, so no list of an earlier test is left.
    /// </summary>
    public class TestProject : IDisposable
    {
        public readonly string Drive = Path.Combine(Path.GetTempPath(), "kx-" + Guid.NewGuid().ToString("N")) + "/";

        public TestProject(string xPrjName = "Prj1")
        {
            Directory.CreateDirectory(Drive);
            CQBVar.Path.Drive = Drive;
            BCFunctions.SetProjectName(xPrjName);
            KXFunctions.CheckProjFolderStructure();
            KXCS.ReSet();
            KXFunctions.XMLDeserializeKXSettings();
        }

        /// <summary>A file in the project folder, the backslashes mapped as MONO_IOMAP does.</summary>
        public string File(string xName) { return (CQBVar.Path.xProj + "/" + xName).Replace('\\', '/'); }

        public void Dispose() { try { Directory.Delete(Drive, true); } catch (IOException) { } }
    }
}
