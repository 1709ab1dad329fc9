using System;
using System.ComponentModel;
using MiviTro.Serialize;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.Utilities;

namespace MiviTro.Professional.vdPrimaries
{
    /// <summary>
    /// Same conversions as BlockTypeConverter, but built directly on TypeConverter rather than on
    /// vdPrimaryTableObjectConverter.
    /// </summary>
    public class BlockTypeConverterNoExpand : TypeConverter
    {
        
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) 
        {
            // Without a context there is no document to search, so strings are refused before
            // ConvertFrom is ever tried.
            if (context == null) return false;
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }
        #region Object Methods

        /// <summary>
        /// Converts the given object to another type.
        /// </summary>
        /// <param name="context">
        /// Stores the target and sufficient information to perform the deserialization.
        /// </param>
        /// <param name="culture">The culture to which to convert.</param>
        /// <param name="value">The object to convert.</param>
        /// <returns>The converted object.</returns>
        /// <exception cref="NotSupportedException">The value object is not of the recognized type.</exception>

        public override object ConvertFrom(ITypeDescriptorContext context,
                          System.Globalization.CultureInfo culture, object value)
        {
            // A name not found in the document's blocks falls back to VDDIM_NONE, so an unknown
            // name yields that block rather than an error.
            if (value is string)
            {
                try
                {
                    string _strValue = (string)value;
                    vdDocument _doc = TypeConverterUtilities.getDocument(context);
                    object _block = null;
                    if (_doc != null)
                    {
                        _block = _doc.Blocks.FindName(_strValue);
                    }
                    // When no document is found, this line throws, and the catch below turns that
                    // into a NotSupportedException.
                    if (_block == null)
                        _block = _doc.Blocks.VDDIM_NONE;
                    return _block;
                }
                catch
                {
                    // Any failure during lookup is reported as NotSupportedException, the
                    // exception the property grid expects from a failed conversion.
                    throw new NotSupportedException("Can not convert '" + (string)value + "' to type Block");
                }
            }
            return base.ConvertFrom(context, culture, value);
        }
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			vdDocument _doc = TypeConverterUtilities.getDocument(context);
			// With no document an empty list is returned, so the drop-down shows nothing rather
			// than failing.
			if (_doc == null)
			{
				return new TypeConverter.StandardValuesCollection(new string[0]);
			}
            // Only blocks that are not deleted and are marked visible on forms are offered for
            // selection.
            return new TypeConverter.StandardValuesCollection(_doc.Blocks.GetNotDeletedItemsAndVisibleOnForms());
		}
		#endregion
	}
    /// <summary>
    /// The name lookup and fallback here match BlockTypeConverterNoExpand; only the base class
    /// differs.
    /// </summary>
    public class BlockTypeConverter : vdPrimaryTableObjectConverter
    {
        
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) 
        {
            if (context == null) return false;
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }
        #region Object Methods

        /// <summary>
        /// Converts the given object to another type.
        /// </summary>
        /// <param name="context">
        /// Stores the target and sufficient information to perform the deserialization.
        /// </param>
        /// <param name="culture">The culture to which to convert.</param>
        /// <param name="value">The object to convert.</param>
        /// <returns>The converted object.</returns>
        /// <exception cref="NotSupportedException">The value object is not of the recognized type.</exception>

        public override object ConvertFrom(ITypeDescriptorContext context,
                          System.Globalization.CultureInfo culture, object value)
        {
            if (value is string)
            {
                try
                {
                    string _strValue = (string)value;
                    vdDocument _doc = TypeConverterUtilities.getDocument(context);
                    object _block = null;
                    if (_doc != null)
                    {
                        _block = _doc.Blocks.FindName(_strValue);
                    }
                    // When no document is found, this line throws, and the catch below turns that
                    // into a NotSupportedException.
                    if (_block == null)
                        _block = _doc.Blocks.VDDIM_NONE;
                    return _block;
                }
                catch
                {
                    throw new NotSupportedException("Can not convert '" + (string)value + "' to type Block");
                }
            }
            return base.ConvertFrom(context, culture, value);                          
        }
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			vdDocument _doc = TypeConverterUtilities.getDocument(context);
			if (_doc == null)
			{
				return new TypeConverter.StandardValuesCollection(new string[0]);
			}
            return new TypeConverter.StandardValuesCollection(_doc.Blocks.GetNotDeletedItemsAndVisibleOnForms());
		}
		#endregion
	}
}
