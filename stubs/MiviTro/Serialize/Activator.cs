// Stand-in: the core of the CAD component is not in the commit; plain file and assembly look-ups.
using System;
using System.IO;
using System.Reflection;

namespace MiviTro.Serialize
{
    public static partial class Activator
    {
        /// <summary>The folder of the component's resources (the folder of this assembly), ending with a separator.</summary>
        public static string GetResourcesDirectory()
        {
            string dir = Path.GetDirectoryName(typeof(Activator).Assembly.Location) ?? "";
            return dir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? dir : dir + Path.DirectorySeparatorChar;
        }
        public static bool IsExtensionOf(string filename, string ext)
        {
            return filename != null && string.Equals(Path.GetExtension(filename), ext, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>The extension of the file name without the dot ("" when none).</summary>
        public static string GetExtension(string filename) { return (Path.GetExtension(filename ?? "") ?? "").TrimStart('.'); }
        /// <summary>The full name of the file, as given or in the resources folder; "" when not found.</summary>
        public static string FindFile(string filename)
        {
            if (string.IsNullOrEmpty(filename)) return "";
            if (File.Exists(filename)) return Path.GetFullPath(filename);
            string f = GetResourcesDirectory() + Path.GetFileName(filename);
            return File.Exists(f) ? f : "";
        }
        /// <summary>The number format values are read and written with (invariant).</summary>
        public static System.Globalization.NumberFormatInfo GetNumberFormat() { return System.Globalization.NumberFormatInfo.InvariantInfo; }
        public static readonly Type[] EmptyTypes = Type.EmptyTypes;
        static readonly System.Collections.Generic.Dictionary<string, Assembly> mAssemblies = new System.Collections.Generic.Dictionary<string, Assembly>();
        public static bool GetAssemply(string name, out Assembly assembly) { return mAssemblies.TryGetValue(name ?? "", out assembly); }
        public static void AddAssemply(string name, Assembly assembly) { mAssemblies[name ?? ""] = assembly; }
        /// <summary>Loads a native module by name: native modules are not loaded by this stand-in (IntPtr.Zero).</summary>
        public static IntPtr DynamicLoadModule(string name, string folder) { return IntPtr.Zero; }
        public static Assembly LoadAssembly(string filename)
        {
            try { return Assembly.LoadFrom(filename); } catch { return null; }
        }
    }
}
