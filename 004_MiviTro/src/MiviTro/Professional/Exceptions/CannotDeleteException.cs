/*
 * Exception for an object that cannot be deleted; its message joins localized phrases from
 * GlobalizedDictionary with the object's short type name.
 */
namespace MiviTro.Professional.Exceptions
{
    using System;

    public sealed class CannotDeleteException : Exception
    {
        internal static string FixName(string name)
        {
            // Keeps the text after the last dot and strips leading 'v' and 'd', so
            // "MiviTro.Professional.vdFigures.vdLine" becomes "Line". With no dot, the index is -1
            // and the whole name is kept.
            int dotIndex = name.LastIndexOf(".");
            return name.Substring(dotIndex + 1).TrimStart(new char[] { 'v', 'd' });
        }

        public CannotDeleteException(object obj) : base(MiviTro.Serialize.GlobalizedDictionary.Dictionary["Object "] + FixName(obj.GetType().FullName) + " " + MiviTro.Serialize.GlobalizedDictionary.Dictionary["cannot be deleted."])
        {
        }
    }
}
