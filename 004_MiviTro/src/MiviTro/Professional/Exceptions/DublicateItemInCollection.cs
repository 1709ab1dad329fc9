/*
 * Reports an item added twice to a collection, either by throwing this exception or, when the
 * document allows it, by raising a generic error. Messages are built from GlobalizedDictionary
 * phrases and the short type name, plus the Handle when the item is a vdObject.
 */
namespace MiviTro.Professional.Exceptions
{
    using System;
    using MiviTro.Professional.vdObjects;

    public sealed class DublicateItemInCollection : Exception
    {
        internal static string FixName(string name)
        {
            int dotIndex = name.LastIndexOf(".");
            return name.Substring(dotIndex + 1).TrimStart(new char[] { 'v', 'd' });
        }

        /// <summary>
        /// Used for vdObject items so that the message can include the handle.
        /// </summary>
        public DublicateItemInCollection(vdObject obj) : base(MiviTro.Serialize.GlobalizedDictionary.Dictionary["Object "] + FixName(obj.GetType().FullName) + " " + MiviTro.Serialize.GlobalizedDictionary.Dictionary["with handle"] + " " + obj.Handle.ToString() + " " + MiviTro.Serialize.GlobalizedDictionary.Dictionary["has already been added in collection."])
        {
        }

        /// <summary>
        /// Used for items that are not a vdObject, so only the short type name appears.
        /// </summary>
        public DublicateItemInCollection(Type TypeOfObject) : base("Object " + FixName(TypeOfObject.FullName) + " " + MiviTro.Serialize.GlobalizedDictionary.Dictionary["has already been added in collection."])
        {
        }

        /// <summary>
        /// Looks for a document in the argument first, then the object's own Document, then
        /// vdDocument.glob_ActiveDeserializedDocument. Without a document, or when its Openflags
        /// lack IgnoreDublicateItems, it throws. Otherwise it only raises a
        /// "DublicateItemInCollection" generic error and returns, so the caller goes on.
        /// </summary>
        internal static void Execute(object obj, vdDocument document)
        {
            if ((document == null) && (obj is vdBaseObject))
            {
                document = ((vdBaseObject)obj).Document;
            }
            if (document == null)
            {
                document = vdDocument.glob_ActiveDeserializedDocument;
            }
            if ((document == null) || ((document.Openflags & vdDocument.OpenFlagsEnum.IgnoreDublicateItems) == vdDocument.OpenFlagsEnum.NONE))
            {
                if (obj is vdObject)
                {
                    throw new DublicateItemInCollection((vdObject)obj);
                }
                throw new DublicateItemInCollection(obj.GetType());
            }
            if (obj is vdObject)
            {
                document.RaiseGenericError("DublicateItemInCollection", MiviTro.Serialize.GlobalizedDictionary.Dictionary["Object "] + FixName(obj.GetType().FullName) + " " + MiviTro.Serialize.GlobalizedDictionary.Dictionary["with handle"] + " " + ((vdObject)obj).Handle.ToString() + " " + MiviTro.Serialize.GlobalizedDictionary.Dictionary["has already been added in collection."]);
            }
            else
            {
                document.RaiseGenericError("DublicateItemInCollection", "Object " + FixName(obj.GetType().FullName) + " " + MiviTro.Serialize.GlobalizedDictionary.Dictionary["has already been added in collection."]);
            }
        }
    }
}
