/*
 * Holds the hooks that GlobalizedDictionary.GetProperties consults while building a type's grid
 * properties. One event appends extra descriptors, and two filter events may change a property's
 * visibility and its read-only state. GlobalPropertyDescriptorEvents is the shared instance that
 * this code uses.
 */
using System;

using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using MiviTro.Serialize;

namespace MiviTro.Serialize
{
	public class PropertyDescriptorEvents
	{
		public delegate void AddExtraPropertiesDelegate(Type t, PropertyDescriptorCollection properties);
		public event AddExtraPropertiesDelegate OnAddExtraProperties;
		internal void FireOnAddExtraProperties(Type t, PropertyDescriptorCollection properties)
		{
			if (OnAddExtraProperties != null)
			{
				OnAddExtraProperties(t, properties);
			}
		}
		[ComVisible(false)]
		public delegate void FilterVisibilityPropertyDelegate(string ComponentTypeName, string PropertyName, ref bool isvisible);
		public event FilterVisibilityPropertyDelegate FilterVisibilityProperty;
		
		[ComVisible(false)]
		public delegate void FilterReadOnlyPropertyDelegate(string ComponentTypeName, string PropertyName, ref bool isreadonly);
		public event FilterReadOnlyPropertyDelegate FilterReadOnlyProperty;
		/// <summary>
		/// Starts from the passed default and lets each handler change it through the ref argument;
		/// with no handlers, the default is returned. Each handler sees the value left by the
		/// previous one, so the last handler's value wins.
		/// </summary>
		public bool IsVisible(string ComponentTypeName, string PropertyName, bool isvisible)
		{
			bool truevis = isvisible;
			if (FilterVisibilityProperty != null)
			{
				FilterVisibilityProperty(ComponentTypeName, PropertyName, ref truevis);
			}
			return truevis;
		}
		/// <summary>
		/// Follows the same rule as IsVisible, applied to the read-only state.
		/// </summary>
		public bool IsReadOnly(string ComponentTypeName, string PropertyName, bool isreadonly)
		{
			bool weReAdOnLy = isreadonly;
			if (FilterReadOnlyProperty != null)
			{
				FilterReadOnlyProperty(ComponentTypeName, PropertyName, ref weReAdOnLy);
			}
			return weReAdOnLy;
		}
		public PropertyDescriptorEvents() { }
		public static PropertyDescriptorEvents GlobalPropertyDescriptorEvents = new PropertyDescriptorEvents();

	}
}
