namespace MiviTro.Professional.Exceptions
{
    using System;

    public sealed class CannotRenameException : Exception
    {
        internal static string FixName(string name)
        {
            int dotIndex = name.LastIndexOf(".");
            // Drops the namespace and any leading 'v' or 'd' characters, so "MiviTro.vdLine" gives
            // "Line"; TrimStart removes every leading v or d, so "vdDimension" gives "imension".
            return name.Substring(dotIndex + 1).TrimStart(new char[] { 'v', 'd' });
        }

        /// <summary>
        /// Used when the new name collides with an existing entry; the name itself is inserted
        /// untranslated between two localized fragments.
        /// </summary>
        public CannotRenameException(string name) : base(MiviTro.Serialize.GlobalizedDictionary.Dictionary["The name "] + name + " " + MiviTro.Serialize.GlobalizedDictionary.Dictionary["exists in the objects table.\nSelect a deferent one."])
        {
        }

        /// <summary>
        /// Used when the object refuses renaming; the type name is shortened by FixName before it
        /// is shown.
        /// </summary>
        public CannotRenameException(object obj, string name) : base(MiviTro.Serialize.GlobalizedDictionary.Dictionary["Object of type "] + FixName(obj.GetType().FullName) + " " + MiviTro.Serialize.GlobalizedDictionary.Dictionary["with name"] + " " + name + " " + MiviTro.Serialize.GlobalizedDictionary.Dictionary["cannot be renamed."])
        {
        }
    }
}
