/*
 * Class attribute that limits which inherited properties of a type are shown in the grid.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace MiviTro.Serialize
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class VisibleInheritedProperties : System.Attribute
	{
		private string mpropertynames;
		public VisibleInheritedProperties(string propertynames)
		{
			mpropertynames = propertynames;
		}
		/// <summary>
		/// A null or empty list shows every property, and properties declared on the type itself
		/// always show. Any other property shows if its display name appears anywhere in the list
		/// text, so "Color" matches "LineColor".
		/// </summary>
		internal bool IsPropertyVisible(PropertyDescriptor property, Type componentType)
		{
			if (mpropertynames == null || mpropertynames == "") return true;
			if (property.ComponentType == componentType) return true;
			return mpropertynames.IndexOf(property.DisplayName) >= 0;
		}
	}
}
