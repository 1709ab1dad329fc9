using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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

    /// <summary>
    /// Settings (registry values) a test changes, put back as they were when it is disposed:
    /// another run of the suite may share this HOME.
    /// </summary>
    public sealed class KeptSettings : IDisposable
    {
        readonly string[] mNames;
        readonly object[] mValues;

        public KeptSettings(params string[] xNames)
        {
            mNames = xNames;
            mValues = Array.ConvertAll(xNames, n => Application.UserAppDataRegistry.GetValue(n));
        }

        public void Dispose()
        {
            for (int i = 0; i < mNames.Length; i++)
                if (mValues[i] == null) Application.UserAppDataRegistry.DeleteValue(mNames[i], false);
                else Application.UserAppDataRegistry.SetValue(mNames[i], mValues[i]);
        }
    }

    /// <summary>
    /// A message box would wait for a click and hang the run under Xvfb: while a test runs, any
    /// box the program shows is closed and its text kept, and the test then fails with it.
    /// </summary>
    public abstract class BoxGuarded : IDisposable
    {
        readonly Timer mTimer = new Timer { Interval = 500 };
        string mSeen;

        protected BoxGuarded()
        {
            mTimer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(p => p.GetType().Name == "MessageBoxForm").ToList())
                {
                    xAnswer(f, Convert.ToString(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f)));
                }
            };
            mTimer.Start();
        }

        /// <summary>Closes a box the program shows, keeping its caption and text for the end of the test.</summary>
        protected virtual void xAnswer(Form f, string xText) { mSeen = f.Text + ": " + xText; f.Close(); }

        /// <summary>The last message box closed, forgotten here, for a job that ends in one.</summary>
        protected string xSeen() { string s = mSeen; mSeen = null; return s; }

        public virtual void Dispose()
        {
            mTimer.Dispose();
            Assert.True(mSeen == null, "Message box shown: " + mSeen);
        }
    }

    /// <summary>Private and internal members of the program's forms and classes, reached by name.</summary>
    internal static class Priv
    {
        const BindingFlags cAny = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        public static object New(string xType, params object[] xArgs)
        {
            return Activator.CreateInstance(typeof(KXCS).Assembly.GetType(xType, true), cAny & ~BindingFlags.Static, null, xArgs, null);
        }

        /// <summary>A method of xObj, or a static one of the type xObj (a Type) or of the type named xObj.</summary>
        public static object Call(object xObj, string xName, params object[] xArgs)
        {
            Type t = xObj as Type ?? (xObj is string s ? typeof(KXCS).Assembly.GetType(s, true) : xObj.GetType());
            return t.GetMethod(xName, cAny).Invoke(xObj is Type || xObj is string ? null : xObj, xArgs);
        }

        /// <summary>An event handler run with empty arguments (none for tree and mouse events).</summary>
        public static void Click(Form xFrm, string xHandler)
        {
            MethodInfo m = xFrm.GetType().GetMethod(xHandler, cAny);
            m.Invoke(xFrm, new object[] { xFrm, m.GetParameters()[1].ParameterType == typeof(EventArgs) ? EventArgs.Empty : null });
        }

        public static T Get<T>(object xObj, string xName)
        {
            Type t = xObj as Type ?? xObj.GetType();
            return (T)t.GetField(xName, cAny).GetValue(xObj is Type ? null : xObj);
        }

        public static void Set(object xObj, string xName, object xValue)
        {
            Type t = xObj as Type ?? xObj.GetType();
            t.GetField(xName, cAny).SetValue(xObj is Type ? null : xObj, xValue);
        }
    }
}
