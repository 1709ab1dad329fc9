// Stand-in: the core of the CAD component is not in the commit. The small dialogs of the core that
// the slice's dialogs open: a colour picker, a layer filter, point style, the list of views, and
// the hatch and print set-ups. They are plain forms over the values; PDF import needs the native
// converter, which is not loaded, so it reports Cancel.
using System;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace MiviTro.Professional.Dialogs
{
    /// <summary>A form with OK and Cancel buttons along its bottom.</summary>
    public class vdPlainDialog : Form
    {
        protected readonly FlowLayoutPanel mBody = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
        public vdPlainDialog(string title)
        {
            Text = title; FormBorderStyle = FormBorderStyle.FixedDialog; MinimizeBox = MaximizeBox = false; ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent; ClientSize = new Size(320, 180);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel }, ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel); buttons.Controls.Add(ok);
            AcceptButton = ok; CancelButton = cancel;
            Controls.Add(mBody); Controls.Add(buttons);
        }
        protected TextBox AddField(string label, string value)
        {
            mBody.Controls.Add(new Label { Text = label, AutoSize = true });
            TextBox t = new TextBox { Text = value ?? "", Width = 280 };
            mBody.Controls.Add(t);
            return t;
        }
    }

    /// <summary>Picks the colour of a vdColor (a true colour) and sets it on OK.</summary>
    public class frmColor : Form
    {
        readonly vdColor mColor;
        public frmColor(vdColor color) : this(color, true) { }
        public frmColor(vdColor color, bool allowByLayer) { mColor = color; Text = "Color"; ShowInTaskbar = false; Size = new Size(1, 1); StartPosition = FormStartPosition.CenterParent; }
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            using (ColorDialog d = new ColorDialog { Color = mColor == null ? Color.White : mColor.SystemColor, FullOpen = true })
            {
                bool ok = d.ShowDialog(this) == DialogResult.OK;
                if (ok && mColor != null) mColor.SystemColor = d.Color;
                DialogResult = ok ? DialogResult.OK : DialogResult.Cancel;
            }
        }
    }

    /// <summary>Makes or edits a layer filter: its name and layer name pattern.</summary>
    public class frmCreateLayersFilter : vdPlainDialog
    {
        frmCreateLayersFilter() : base("Layers Filter") { }
        public static DialogResult Show(vdDocument doc, IWin32Window owner, ImageList images, vdPrimary groupOwner, vdLayersFilter filter)
        {
            using (frmCreateLayersFilter f = new frmCreateLayersFilter())
            {
                TextBox name = f.AddField("Name", filter == null ? doc.Layers.LayersFilters.getUniqueTableName("Filter") : filter.FilterName);
                TextBox pattern = f.AddField("Layer names (* and ? wildcards)", filter == null ? "*" : filter.LayerNamePattern);
                DialogResult r = f.ShowDialog(owner);
                if (r != DialogResult.OK || name.Text.Trim() == "") return DialogResult.Cancel;
                if (filter == null)
                {
                    filter = new vdLayersFilter(doc, name.Text.Trim()) { GroupOwner = groupOwner as vdNamedPrimary };
                    doc.Layers.LayersFilters.AddItem(filter);
                }
                else filter.FilterName = name.Text.Trim();
                filter.LayerNamePattern = pattern.Text.Trim() == "" ? "*" : pattern.Text.Trim();
                return r;
            }
        }
    }

    /// <summary>Sets how points are drawn (the mode number) and their size.</summary>
    public class frmPointStyleDialog : vdPlainDialog
    {
        frmPointStyleDialog() : base("Point Style") { }
        public static DialogResult Show(vdDocument doc)
        {
            using (frmPointStyleDialog f = new frmPointStyleDialog())
            {
                TextBox mode = f.AddField("Mode", doc.PointStyleMode.ToString());
                TextBox size = f.AddField("Size", doc.PointStyleSize.ToString(System.Globalization.CultureInfo.InvariantCulture));
                DialogResult r = f.ShowDialog();
                int m; double s;
                if (r == DialogResult.OK && int.TryParse(mode.Text, out m)) doc.PointStyleMode = m;
                if (r == DialogResult.OK && double.TryParse(size.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out s)) doc.PointStyleSize = s;
                return r;
            }
        }
    }

    /// <summary>Lists the layouts of the document (the named views of this stand-in's documents).</summary>
    public class frmViews : vdPlainDialog
    {
        frmViews() : base("Views") { }
        public static DialogResult Show(vdDocument doc)
        {
            using (frmViews f = new frmViews())
            {
                ListBox list = new ListBox { Width = 280, Height = 100 };
                list.Items.Add(doc.Model.Name);
                foreach (vdLayout l in doc.LayOuts) list.Items.Add(l.Name);
                f.mBody.Controls.Add(list);
                return f.ShowDialog();
            }
        }
    }

    /// <summary>Imports a PDF page as a block: the native converter is not loaded, so nothing is imported.</summary>
    public static class frmPDFImport
    {
        public static DialogResult Show(vdDocument doc, string fileName, bool asLayout, bool silent, out string blockName)
        {
            blockName = "";
            if (doc != null) doc.RaiseGenericError("PDF import", "The PDF converter is not available on this platform.");
            return DialogResult.Cancel;
        }
    }

    /// <summary>Picks the hatch pattern of a hatch; the changed copy, or null when cancelled.</summary>
    public static class frmGetHatchDialog
    {
        public static vdHatchProperties Show(vdHatchProperties hatch, vdDocument doc)
        {
            if (hatch == null) return null;
            GetHatchPatternsDialog dlg = GetHatchPatternsDialog.Show(doc, null, hatch.HatchPattern);
            if (dlg.DialogResult != DialogResult.OK || dlg.finalSelected == null) return null;
            hatch.HatchPattern = dlg.finalSelected;
            return hatch;
        }
    }

    /// <summary>The flags of the print dialog.</summary>
    public static class vdPrintDlg
    {
        [Flags] public enum vdPrintInitialFlags { Default = 0, OnlyDialogResult = 1 }
    }
}

namespace MiviTro.Professional.Dialogs
{
    using System.ComponentModel;
    using System.Windows.Forms.Design;

    public static partial class VdrawDialogs
    {
        /// <summary>Shows a dialog of the property grid through its editor service (plainly, when there is none).</summary>
        public static DialogResult ShowDialog(IWindowsFormsEditorService service, ITypeDescriptorContext context, Form dialog)
        {
            return service != null ? service.ShowDialog(dialog) : dialog.ShowDialog();
        }
    }

    /// <summary>Lists the image definitions of the document.</summary>
    public class FrmImageDefs : vdPlainDialog
    {
        FrmImageDefs() : base("Images") { }
        public static DialogResult Show(vdDocument doc)
        {
            using (FrmImageDefs f = new FrmImageDefs())
            {
                ListBox list = new ListBox { Width = 280, Height = 100 };
                if (doc != null) foreach (vdImageDef i in doc.Images) list.Items.Add(i.Name + "  " + i.FileName);
                f.mBody.Controls.Add(list);
                return f.ShowDialog();
            }
        }
    }

    /// <summary>Sets the object snap modes of the document.</summary>
    public class OSnapDialog : vdPlainDialog
    {
        OSnapDialog() : base("Object Snap") { }
        public static DialogResult Show(vdDocument doc, IWin32Window owner)
        {
            using (OSnapDialog f = new OSnapDialog())
            {
                CheckedListBox list = new CheckedListBox { Width = 280, Height = 110, CheckOnClick = true };
                foreach (MiviTro.Geometry.OsnapMode m in Enum.GetValues(typeof(MiviTro.Geometry.OsnapMode)))
                    if (m != MiviTro.Geometry.OsnapMode.NONE) list.Items.Add(m, (doc.osnapMode & m) != 0);
                f.mBody.Controls.Add(list);
                DialogResult r = owner == null ? f.ShowDialog() : f.ShowDialog(owner);
                if (r != DialogResult.OK) return r;
                MiviTro.Geometry.OsnapMode mode = MiviTro.Geometry.OsnapMode.NONE;
                foreach (object o in list.CheckedItems) mode |= (MiviTro.Geometry.OsnapMode)o;
                doc.osnapMode = mode;
                return r;
            }
        }
    }
}

namespace MiviTro.Professional.vdCollections
{
    /// <summary>The named views of a document.</summary>
    [Serializable]
    public class vdViews : vdGenericCollection<MiviTro.Professional.vdPrimaries.vdView>
    {
        public MiviTro.Professional.vdPrimaries.vdView FindName(string name)
        {
            foreach (MiviTro.Professional.vdPrimaries.vdView v in mItems) if (string.Equals(v.Name, name, StringComparison.OrdinalIgnoreCase)) return v;
            return null;
        }
    }
}

namespace vdRay
{
    /// <summary>The settings of the ray-tracing module: the dialog resources file it looks for.</summary>
    public static class vdRayGlobals
    {
        public static string ResourcesDllName = "vdRayResources.dll";
    }
}
