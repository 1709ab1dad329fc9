/*
 * Exception whose message is the given text looked up in GlobalizedDictionary, so callers pass the
 * untranslated key.
 */
namespace MiviTro.Professional.Exceptions
{
    using System;

    public sealed class vdGeneralException : Exception
    {
        public vdGeneralException(string message) : base(MiviTro.Serialize.GlobalizedDictionary.Dictionary[message])
        {
        }
    }
}
