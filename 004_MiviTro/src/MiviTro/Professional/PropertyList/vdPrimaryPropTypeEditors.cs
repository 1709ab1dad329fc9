/*
 * Property-grid editors that replace a value either by having the user pick it in the drawing or
 * by choosing it in a file or folder dialog. Each editor derives from CustomizeUITypeEditor, finds
 * the owning vdDocument through TypeConverterUtilities.getDocument, and calls the base
 * ThrowEditValue before its own work. All but the file and folder editors offer the modal button
 * only while that document has an active action control. Picks go through document.ActionUtility
 * and are wrapped in document.Prompt text, which Prompt(null) clears afterward. When a pick is
 * abandoned or the value has the wrong type, most editors return the incoming value or a copy of
 * it.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using MiviTro.Actions;
using MiviTro.Geometry;
using MiviTro.Professional.Dialogs;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.Utilities;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Serialize;

namespace MiviTro.Professional.PropertyList
{
    public class getDistUITypeEditor : CustomizeUITypeEditor
    {
        /// <summary>
        /// Returning None hides the edit button, so picking is offered only when both the document
        /// and its active action control exist for the ActionUtility calls in EditValue.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            vdDocument document = TypeConverterUtilities.getDocument(context);
            if (document == null || document.ActiveActionControl == null)
                return UITypeEditorEditStyle.None;
            return UITypeEditorEditStyle.Modal;
        }
        public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)
        {
            // A value that is not a double, null included, is returned before anything else runs.
            if (!(value is double))
                return value;

            ThrowEditValue(context, provider, value);

            vdDocument document = TypeConverterUtilities.getDocument(context);

            // getUserDist gets null, so no reference point is supplied; a null result or any
            // result that is not a double keeps the old value.
            object obj = document.ActionUtility.getUserDist(null);
            if (obj == null || !(obj is double))
                return value;
            return (double)obj;
        }
    }

    public class getAngleUITypeEditor : CustomizeUITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            vdDocument document = TypeConverterUtilities.getDocument(context);
            if (document == null || document.ActiveActionControl == null)
                return UITypeEditorEditStyle.None;
            return UITypeEditorEditStyle.Modal;
        }
        public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)
        {
            if (!(value is double))
                return value;
            ThrowEditValue(context, provider, value);

            vdDocument document = TypeConverterUtilities.getDocument(context);

            // The flow is the same as the distance editor's, but the pick goes through
            // getUserAngle.
            object obj = document.ActionUtility.getUserAngle(null);
            if (obj == null || !(obj is double))
                return value;
            return (double)obj;
        }
    }

    public class getUCSBoxUITypeEditor : CustomizeUITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            vdDocument document = TypeConverterUtilities.getDocument(context);
            if (document == null || document.ActiveActionControl == null)
                return UITypeEditorEditStyle.None;
            return UITypeEditorEditStyle.Modal;
        }
        public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)
        {
            // Only Box values are edited; anything else, null included, passes through untouched.
            if (!(value is Box))
                return value;

            ThrowEditValue(context, provider, value);

            vdDocument document = TypeConverterUtilities.getDocument(context);

            Box box = (Box)value;
            // outbox is a new Box built from the incoming one, and it is what comes back when
            // either pick is abandoned.
            Box outbox = new Box(box);
            document.Prompt("First corner:");
            // The current box minimum serves as the reference for the first corner.
            gPoint p1 = document.ActionUtility.getUserRefPoint(box.Min) as gPoint;
            document.Prompt(null);
            if (p1 == null)
                return outbox;
            document.Prompt("Other corner:");
            // getUserRect is anchored at p1 and must yield a Vector; any other result returns the
            // copy.
            Vector vct = document.ActionUtility.getUserRect(p1) as Vector;
            document.Prompt(null);
            if (vct == null)
                return outbox;

            // The second corner is reached in two Polar steps. It passes vct.x with vct.y, then
            // vct.x plus the fixed constant with vct.z, and the new Box spans p1 to the final
            // point.
            gPoint p2 = p1.Polar(vct.x, vct.y); p2 = p2.Polar(vct.x + 1.5707963267948, vct.z);

            return new Box(p1, p2);
        }
    }

    public class getDCSBoxUITypeEditor : CustomizeUITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            vdDocument document = TypeConverterUtilities.getDocument(context);
            if (document == null || document.ActiveActionControl == null)
                return UITypeEditorEditStyle.None;
            return UITypeEditorEditStyle.Modal;
        }
        public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)
        {
            if (!(value is Box))
                return value;

            ThrowEditValue(context, provider, value);

            vdDocument document = TypeConverterUtilities.getDocument(context);

            // Unlike the UCS editor, this one picks the rectangle in a single getUserRectViewCS
            // call with no reference point. The box comes back through the out parameter, and any
            // status other than Success returns the copy.
            Box outbox = new Box((Box)value);
            Box box = null;
            document.Prompt("Pick Window Points:");
            StatusCode res = document.ActionUtility.getUserRectViewCS((gPoint)null, out box);
            document.Prompt(null);
            if (res != StatusCode.Success)
                return outbox;
            return box;
        }
    }

    public class gPointsTypeEditor : CustomizeUITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            vdDocument document = TypeConverterUtilities.getDocument(context);
            if (document == null || document.ActiveActionControl == null)
                return UITypeEditorEditStyle.None;
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            ThrowEditValue(context, provider, value);
            vdDocument document = TypeConverterUtilities.getDocument(context);

            // fig stays null when there is no context or the edited object is not a vdFigure, and
            // it is passed on as is.
            vdFigure fig = null;

            if (context != null)
            {
                fig = context.Instance as vdFigure;
            }

            gPoints gPs = value as gPoints;

            // gPoints is tested before Vertexes, and the matching frmEditPointsDialog.Show
            // overload produces the returned value.
            if (gPs != null)
            {
                return frmEditPointsDialog.Show(document, gPs, document.ActiveActionControl, fig);
            }

            Vertexes vs = value as Vertexes;

            if (vs != null)
            {
                return frmEditPointsDialog.Show(document, vs, document.ActiveActionControl, fig);              
            }

            // Any other type, null included, comes back unchanged.
            return value;
            
        }
    }

    public class vdPickVectorDialog : CustomizeUITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            vdDocument document = TypeConverterUtilities.getDocument(context);
            if (document == null || document.ActiveActionControl == null)
                return UITypeEditorEditStyle.None;
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            ThrowEditValue(context, provider, value);
            vdDocument document = TypeConverterUtilities.getDocument(context);
            // This is the only picker that checks for a missing document before using it.
            if (document == null)
                return value;

            document.Prompt("Origin point:");
            gPoint p1 = document.ActionUtility.getUserPoint() as gPoint;
            document.Prompt(null);
            if (p1 == null)
                return value;
            // The origin is already in user coordinates, so it serves directly as the reference for
            // the second pick.
            document.Prompt("Target position:");
            gPoint p2 = document.ActionUtility.getUserRefPoint(p1) as gPoint;
            document.Prompt(null);
            if (p2 == null)
                return value;
            // Both points are moved back to world coordinates before the vector is built.
            p1 = document.User2WorldMatrix.Transform(p1);
            p2 = document.User2WorldMatrix.Transform(p2);
            // The vector is built from the two world points, origin first and target second.
            return new Vector(p1, p2);
        }
    }

    public class vdPickPointDialog : CustomizeUITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            vdDocument document = TypeConverterUtilities.getDocument(context);
            if (document == null || document.ActiveActionControl == null)
                return UITypeEditorEditStyle.None;
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            ThrowEditValue(context, provider, value);

            vdDocument document = TypeConverterUtilities.getDocument(context);
            // A gPoint value is converted to user coordinates and becomes the reference for the
            // pick. Any other value, null included, starts a free pick through getUserPoint.
            gPoint p1 = value as gPoint;
            object obj;
            if (p1 != null)
            {
                p1 = document.World2UserMatrix.Transform(p1);
                obj = document.ActionUtility.getUserRefPoint(p1);
            }
            else obj = document.ActionUtility.getUserPoint();
            gPoint p2 = obj as gPoint;
            if (p2 == null)
                return value;
            // The pick is returned in world coordinates, the same system the incoming value was
            // converted from, so the property never holds user coordinates.
            p2 = document.User2WorldMatrix.Transform(p2);

            return p2;
        }
    }

    public class vdFileOpenDialog : CustomizeUITypeEditor
    {
        /// <summary>
        /// The filter alternates display names and patterns separated by '|', as
        /// OpenFileDialog.Filter expects; subclasses override only this property to change the
        /// choices.
        /// </summary>
        public virtual String FileFilter
        {
            get
            {
                return "VDML files (*.vdml)|*.vdml|vdcl files(*.vdcl)|*.vdcl|VDF files (*.vdf)|*.vdf|All files (*.vdf;*.vdml;*.vdcl)|*.vdf;*.vdml;*.vdcl";
            }
        }
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            ThrowEditValue(context, provider, value);

            // A value that is not a string gives null here, and the dialog then opens with no
            // preset name.
            String fileName = value as String;
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.ShowReadOnly = false;
            dlg.Filter = FileFilter;
            dlg.RestoreDirectory = true;
            dlg.AddExtension = true;
            dlg.FileName = fileName;
            // If GetExtension throws, InitialDirectory is never set. Either exception is
            // swallowed, so the dialog still opens with whatever was already set.
            try
            {
                dlg.DefaultExt = MiviTro.Serialize.Activator.GetExtension(fileName);
                dlg.InitialDirectory = System.IO.Path.GetDirectoryName(fileName);
            }
            catch
            {
            }
            // Only OK replaces the value with the chosen path; any other result returns the
            // original.
            if (VdrawDialogs.ShowDialog(dlg, TypeConverterUtilities.getDocument(context), null) == DialogResult.OK)
                value = dlg.FileName;
            return value;
        }
    }

    public class vdFileImageOpenDialog : vdFileOpenDialog
    {
        /// <summary>
        /// The image variant changes nothing but the filter list and inherits the whole dialog
        /// flow.
        /// </summary>
        public override string FileFilter
        {
            get
            {
                return "All Images(*.bmp;*.gif;*.jpg;*.tif;*.ico;*.png)|*.bmp;*.gif;*.jpg;*.tif;*.ico;*.png|Bitmaps (*.bmp)|*.bmp|GIF Files (*.gif)|*.gif|JPEG Files (*.jpg)|*.jpg|TIFF Files (*.tif)|*.tif|ICO Files (*.ico)|*.ico|PNG Files (*.png)|*.png||";
            }
        }
    }


    public class vdFolderOpenDialog : CustomizeUITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            ThrowEditValue(context, provider, value);

            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.RootFolder = Environment.SpecialFolder.Desktop;
            if (VdrawDialogs.ShowDialog(dlg, TypeConverterUtilities.getDocument(context), null) == DialogResult.OK)
                value = value + ";" + dlg.SelectedPath;
            return value;
        }
    }

}
