/*
 * Records one deferred assignment: vdBlocks.ResolveProperties later sets PropertyName on
 * ObjectOfProperty to the block named TableName, adding it if missing.
 */
namespace MiviTro.Professional.vdCollections
{
	internal struct resolveproperty
	{
		public object ObjectOfProperty;
		public string PropertyName;
		public string TableName;

		public resolveproperty(object _ObjectOfProperty, string _PropertyName, string _TableName)
		{
			ObjectOfProperty = _ObjectOfProperty;
			PropertyName = _PropertyName;
			TableName = _TableName;
		}

	}
}
