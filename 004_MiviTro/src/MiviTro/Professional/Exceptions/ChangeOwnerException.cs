/*
 * Exception for a vdBaseObject whose owner cannot be changed, with a localized message that names
 * its short type name.
 */
namespace MiviTro.Professional.Exceptions
{
    using System;
    using MiviTro.Professional.vdObjects;

    public sealed class ChangeOwnerException : Exception
    {
        internal static string FixName(string name)
        {
            // With no dot in the name, the index is -1, so Substring(0) keeps the whole name
            // before the leading 'v' and 'd' characters are trimmed.
            int dotIndex = name.LastIndexOf(".");
            return name.Substring(dotIndex + 1).TrimStart(new char[] { 'v', 'd' });
        }

        public ChangeOwnerException(vdBaseObject obj) : base(MiviTro.Serialize.GlobalizedDictionary.Dictionary["Object "] + FixName(obj.GetType().FullName) + " " + MiviTro.Serialize.GlobalizedDictionary.Dictionary["cannot change owner."])
        {
        }
    }
}
