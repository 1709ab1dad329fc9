/*
 * A property-grid editor that opens a modal manager dialog for drawing collections and settings.
 * EditValue checks the value's runtime type in a fixed order and calls the static Show of the
 * matching dialog. It takes the document either from the collection object itself or from the
 * grid's selected object. Palettes and all unmatched types go to the base collection editor, with
 * sorting turned off for palettes and for types whose editor attribute names the unsorted editor.
 * The dialog branches return the incoming value object itself.
 */
namespace MiviTro.Professional.Dialogs
{
    #region Using directives

    using System;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.ComponentModel;
    using MiviTro.Geometry;
    using MiviTro.Generics;
    using MiviTro.Serialize;
    using System.Drawing.Design;
    using System.Security.Permissions;
    using MiviTro.Professional.vdObjects;
    using MiviTro.Professional.vdCollections;
    using MiviTro.Professional.Utilities;
    using System.Reflection;

    #endregion

    /// <summary>
    /// The edit style is always modal and value painting is off, so the grid shows a button that
    /// opens a dialog rather than a drop-down or a preview.
    /// </summary>
    [UIPermission(SecurityAction.Assert, Window = UIPermissionWindow.AllWindows)]
    [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
    public class vdDialogEditor : vdCollectionDialogEditor
    {
        /// <summary>
        /// Returns the edit style of the editor
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <returns>Always returns <see cref="UITypeEditorEditStyle.Modal"/></returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        /// <summary>
        /// Edits the value by showing the dialog that matches its type
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="provider">Service Provider</param>
        /// <param name="value">The value to edit</param>
        /// <returns>The edited value</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // A null value comes back unchanged without any dialog. Every non-null value passes
            // through ThrowEditValue before anything else.
            if (value == null)
                return value;
            ThrowEditValue(context, provider, value);
            IWindowsFormsEditorService edSvc = null;
            if (provider != null)
                edSvc = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            // Without the Windows Forms editor service, no dialog is shown and the value is
            // returned unchanged.
            if (edSvc != null)
            {
                vdDocument doc = TypeConverterUtilities.getDocument(context);
                Form dlg = null;
                // The first matching branch wins, so the order of these tests matters, for example
                // the point-style property check comes before the tests for groups, views,
                // multiline styles and line types.
                if (value is vdDimstyles)
                {
                    frmDimStyle.Show(((vdBaseObject)value).Document);
                    dlg = null;
                }
                else if (value is vdLayers)
                {
                    dlg = null;
                    LayersDialog.Show(((vdBaseObject)value).Document);
                }
                else if (value is vdTextstyles)
                {
                    dlg = null;
                    frmTextStyle.Show(((vdBaseObject)value).Document);
                }
                else if (value is vdHatchPatterns)
                {
                    vdDocument Document = ((vdBaseObject)value).Document;
                    // The hatch pattern dialog also needs the document's active action control.
                    GetHatchPatternsDialog.Show(Document, Document.ActiveActionControl, null);
                    dlg = null;
                }
                else if (value is vdImages)
                {
                    dlg = null;
                    FrmImageDefs.Show(((vdBaseObject)value).Document);
                }

                else if (value is vdXProperties)
                {
                    dlg = null;
                    frmShowXProperties.Show(((vdBaseObject)value).Document, value as vdXProperties);
                }
                else if (value is vdDocuments)
                {
                    frmXrefManager.Show(((vdBaseObject)value).Document, true);
                    dlg = null;
                }

                else if (value is vdLights)
                {
                    frmLightManager.Show(((vdBaseObject)value).Document);
                    dlg = null;
                }
                else if (value is vdPrint)
                {
                    (value as vdPrint).DialogPreview(vdPrintDlg.vdPrintInitialFlags.OnlyDialogResult);
                    dlg = null;
                }
                else if (value is OsnapMode)
                {
                    // For OsnapMode the document comes from the grid's selected object
                    // (context.Instance) rather than from the value.
                    vdDocument Document = context.Instance as vdDocument;
                    OSnapDialog.Show(Document, Document.ActiveActionControl);
                    dlg = null;
                }
                else if (context.Instance.GetType() == typeof(vdDocument) && (context.PropertyDescriptor.Name == "PointStyleMode" || context.PropertyDescriptor.Name == "PointStyleSize"))
                {
                    dlg = null;
                    frmPointStyleDialog.Show(context.Instance as vdDocument);
                }
                else if (value is vdGroups)
                {
                    dlg = null;
                    // Groups, views, multiline styles and line types also take their document from
                    // context.Instance.
                    frmGroups.Show(context.Instance as vdDocument);
                }
                else if (value is vdViews)
                {
                    dlg = null;
                    frmViews.Show(context.Instance as vdDocument);
                }
                else if (value is vdMultilineStyles)
                {
                    dlg = null;
                    frmMultilineStyles.Show(context.Instance as vdDocument);
                }
                else if (value is vdLineTypes)
                {
                    dlg = null;
                    GetLineTypeDialog.Show(context.Instance as vdDocument, null, "", false);
                }
                else if (value is vdPalette)
                {
                    // Palettes are edited in the base collection editor with sorting off.
                    Sorted = false;
                    return base.EditValue(context, provider, value);
                }
				else
				{
                    // Only the first EditorAttribute declared directly on the value's type is
                    // examined; attributes inherited from a base type are ignored because inherit
                    // is false.
                    object[] attrs = value.GetType().GetCustomAttributes(typeof(EditorAttribute), false);
                    if ((attrs != null) && (attrs.Length > 0))
                    {
                        EditorAttribute edAttr = attrs[0] as EditorAttribute;
                        // Sorting is turned off when that editor's type name contains
                        // vdCollectionDialogEditorNOSorted. Otherwise Sorted keeps its current
                        // value.
                        if (edAttr != null && edAttr.EditorTypeName.Contains("vdCollectionDialogEditorNOSorted"))
                        {
                            Sorted = false;
                        }
                    }
                    return base.EditValue(context, provider, value);
				}
                if (dlg != null)
                    VdrawDialogs.ShowDialog(edSvc, context, dlg);
            }
            // The dialog branches hand the grid back the same reference it passed in.
            return value;
        }
        public override Boolean GetPaintValueSupported(ITypeDescriptorContext context)
        {
            // No small preview is painted next to the value in the property grid.
            return false;
        }
    }
}
