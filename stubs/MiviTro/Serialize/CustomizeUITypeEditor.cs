// Stand-in: the core of the CAD component is not in the commit; the base of its property-grid editors.
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace MiviTro.Serialize
{
    public partial class CustomizeUITypeEditor : UITypeEditor
    {
        /// <summary>Called first by EditValue overrides; raises nothing in this stand-in.</summary>
        protected virtual void ThrowEditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) { }
    }
}
