/*
 * Opens a modal collection editor for a property value when it is edited in a property grid.
 * EditValue calls ThrowEditValue, gets the IWindowsFormsEditorService from the provider and passes
 * the value to ShowDialog. ShowDialog builds a vdCollectionEditor from the value and the Sorted
 * flag and shows it through that service. The subclass keeps the same flow but always reads Sorted
 * as false, so its dialogs open unsorted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.Design;
using MiviTro.Generics;
using System.Collections;
using System.Security.Permissions;

namespace MiviTro.Generics
{
    [UIPermission(SecurityAction.Assert, Window = UIPermissionWindow.AllWindows)]
    [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
    public class vdCollectionDialogEditor : MiviTro.Serialize.CustomizeUITypeEditor
    {
        /// <summary>
        /// Read once per dialog, when ShowDialog builds the editor. It is virtual so a subclass can
        /// fix the value, and it defaults to true through mSorted.
        /// </summary>
        public virtual bool Sorted
        {
            get { return mSorted; }
            set
            {
                mSorted = value;
            }
        }
        bool mSorted = true;

        /// <summary>
        /// Modal makes the property grid show a button that calls EditValue, instead of a
        /// drop-down.
        /// </summary>
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
        }

        public virtual void ShowDialog(IWindowsFormsEditorService editorService, object value)
        {
            // IvdValueTypeCollection is tested first, so a value that is also IEnumerable uses the
            // first constructor. A null value, or any other type, opens no dialog.
            if (value != null && value is IvdValueTypeCollection)
            {
                vdCollectionEditor vdw = new vdCollectionEditor(value as IvdValueTypeCollection, Sorted);
                editorService.ShowDialog(vdw);
            }
            else if (value != null && value is System.Collections.IEnumerable)
            {
                vdCollectionEditor vdw = new vdCollectionEditor(value as System.Collections.IEnumerable, Sorted);
                editorService.ShowDialog(vdw);
            }
        }

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            ThrowEditValue(context, provider, value);

            IWindowsFormsEditorService editorService = null;

            // With a null provider, or one without the service, no dialog opens and the value is
            // returned unchanged.
            if (provider != null)
            {
                editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            }

            if (editorService != null)
            {
                ShowDialog(editorService, value);
            }

            // Always returns the same reference it received. This method never produces a new
            // value.
            return value;
        }

        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return false;
        }

    }
    /// <summary>
    /// The getter ignores what was set, while the setter still writes the base field, which this
    /// class never reads back.
    /// </summary>
    public class vdCollectionDialogEditorNOSorted : vdCollectionDialogEditor
    {
        public override bool Sorted
        {
            get
            {
                return false;
            }
            set
            {
                base.Sorted = value;
            }
        }
    }
}
