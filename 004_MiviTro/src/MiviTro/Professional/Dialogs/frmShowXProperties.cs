/*
 * Shows the visible, non-deleted entries of an extended-property collection in a three-column list
 * (kind, name, formatted value) and lets the user add, edit, soft-delete or open nested entries.
 * Show gets a dialog instance from FenberelDialogs, passes it the document and collection through
 * InitializeExtra, fills the list in LoadDialog, shows it modally, then records its final size.
 * LoadDialog opens an undo group in the document's history and FormClosed closes it, calling Undo
 * when the result is Cancel, so changes recorded in between can be rolled back. getXpropType turns
 * a value's runtime type and transform kind into a type code that both the listing and the Edit
 * button rely on.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using MiviTro.Geometry;
using MiviTro.Generics;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdSnap;
using MiviTro.Professional.vdSpatialIndex;
using MiviTro.Render;
using MiviTro.Serialize;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Serialize;
using MiviTro.Generics;
using System.Collections;
using System;
using MiviTro.Professional.Resources;
using System.Security.Permissions;

namespace MiviTro.Professional.Dialogs
{
    /// <summary>
    /// Holds a figure, its parent object, display strings and three flags; every property is a
    /// plain auto-property.
    /// </summary>
    class LstItem
    {
        public vdFigure Figure
        {
            get;
            set;
        }
        public vdBaseObject Parent
        {
            get;
            set;
        }
        public string TextString
        {
            get;
            set;
        }
        public string TypeFig
        {
            get;
            set;
        }
        public string TypeParent
        {
            get;
            set;
        }
        public string PropName
        {
            get;
            set;
        }
        public bool Selected
        {
            get;
            set;
        }
        public bool Changed
        {
            get;
            set;
        }
        public bool IsXref
        {
            get;
            set;
        }
        /// <summary>
        /// Sets the figure, parent and strings, and clears all three flags.
        /// </summary>
        public LstItem(vdFigure fig, vdBaseObject parent, string text, string figtype, string parentype, string propname)
        {
            Figure = fig;
            Parent = parent;
            TextString = text;
            TypeFig = figtype;
            TypeParent = parentype;
            PropName = propname;
            Selected = false;
            Changed = false;
            IsXref = false;
        }

        /// <summary>
        /// Sets every property from the arguments, including the Selected, Changed and IsXref
        /// flags.
        /// </summary>
        public LstItem(vdFigure fig, vdBaseObject parent, string text, string figtype, string parentype, string propname, bool selected, bool changed, bool isXref)
        {
            Figure = fig;
            Parent = parent;
            TextString = text;
            TypeFig = figtype;
            TypeParent = parentype;
            PropName = propname;
            Selected = selected;
            Changed = changed;
            IsXref = isXref;
        }
    }


    [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
    [UIPermission(SecurityAction.Assert, Window = UIPermissionWindow.AllWindows)]
    public class frmShowXProperties : Form
    {
        /// <summary>
        /// Starts at (-1, -1) until Show has closed a dialog, then holds that dialog's outer width
        /// and height.
        /// </summary>
        static private Size mvdFormSize = new Size(-1, -1);
        public static Size vdFormSize
        {
            get { return frmShowXProperties.mvdFormSize; }
            set { frmShowXProperties.mvdFormSize = value; }
        }


        /// <summary>
        /// The collection being shown; Add, Edit and Remove change it and its items directly, not a
        /// copy.
        /// </summary>
        private vdXProperties mXproperties;
        private vdDocument mDocument;

        private System.ComponentModel.IContainer components;
        protected vdInternalListView listXprops;
        protected System.Windows.Forms.Button butCancel;
        protected System.Windows.Forms.Button butOK;
        protected System.Windows.Forms.Button butAdd;
        protected System.Windows.Forms.Button butRemove;
        protected System.Windows.Forms.Button butEdit;
        public System.Windows.Forms.ToolTip formToolTip;

        public frmShowXProperties()
        {
            // Button images are set after InitializeComponent because the buttons only exist once
            // it has run.
            InitializeComponent();

            this.butCancel.Image = MiviTro.Professional.Resources.ResourcesEx.cancel;
            this.butOK.Image = MiviTro.Professional.Resources.ResourcesEx.accept;
            this.butAdd.Image = MiviTro.Professional.Resources.ResourcesEx.add;
            this.butRemove.Image = MiviTro.Professional.Resources.ResourcesEx.erase;
            this.butEdit.Image = MiviTro.Professional.Resources.ResourcesEx.edit;
        }


        /// <summary>
        /// Must run before LoadDialog, which reads both fields.
        /// </summary>
        void InitializeExtra(vdDocument Doc, vdXProperties props)
        {
            mXproperties = props;
            mDocument = Doc;
        }

        /// <summary>
        /// Runs once per showing, after InitializeExtra and before the dialog becomes visible.
        /// </summary>
        void LoadDialog()
        {
            if(mDocument!=null)
            {
                // Recording is forced on just for these calls, and PopEnable restores the previous
                // state. The group opened here stays open until FormClosed ends it. The caption is
                // stored as the group's first entry.
                mDocument.UndoHistory.PushEnable(true);
                mDocument.UndoHistory.StoreUndoGroup(true);
                mDocument.UndoHistory.Store(this, "Text", this.Text);
                mDocument.UndoHistory.PopEnable();
            }
            // Columns must exist before rows are added; ResizeLst then fits the Value column to
            // the current form width.
            FillColums();
            FillList();
            ResizeLst();

            this.listXprops.DoubleClick+=listXprops_DoubleClick;
        }

        /// <summary>
        /// Opens the single selected entry when its value is itself a collection; scalar values do
        /// nothing here.
        /// </summary>
        void listXprops_DoubleClick(object sender, EventArgs e)
        {
            if(listXprops.SelectedItems.Count==1)
            {
                vdXProperty prop = listXprops.SelectedItems[0].Tag as vdXProperty;
                if (prop == null)
                    return;
                if (prop.PropValue is vdXProperties)
                {
                    // Nested property collections reopen this same dialog through Show, which
                    // records the size again when the inner dialog closes.
                    Show(mDocument, (vdXProperties)prop.PropValue);
                }
                else if(prop.PropValue is IEnumerable)
                {
                   // Any other enumerable value is shown in a collection editor; the false
                   // argument is passed through unchanged.
                   vdCollectionEditor dlg = new vdCollectionEditor((IEnumerable)prop.PropValue, false);
                   dlg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Returns the modal result; a null document is allowed and gives the dialog no owner
        /// control.
        /// </summary>
        public static DialogResult Show(vdDocument Doc, vdXProperties props)
        {
           frmShowXProperties TheDialog = FenberelDialogs.getDialogRes(typeof(frmShowXProperties),Doc) as frmShowXProperties;
           TheDialog.InitializeExtra(Doc, props);
           TheDialog.LoadDialog();
           DialogResult retValue = FenberelDialogs.ShowDialog(TheDialog, Doc, Doc == null ? null : Doc.ActiveActionControl);
           // The size is captured after the dialog closes, whatever the result.
           frmShowXProperties.vdFormSize = new Size(TheDialog.Width, TheDialog.Height);
           return retValue;
        }

        /// <summary>
        /// Fires for every way of closing. A modal form closed by the close box also reports
        /// Cancel, so it takes the Undo path too.
        /// </summary>
        private void frmShowXProperties_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (mDocument != null)
            {
                mDocument.UndoHistory.PushEnable(true);
                // Closes the undo group opened in LoadDialog, so one Undo covers everything
                // recorded while the dialog was open.
                mDocument.UndoHistory.StoreUndoGroup(false);
                mDocument.UndoHistory.PopEnable();
                if(this.DialogResult==DialogResult.Cancel)
                {
                    mDocument.UndoHistory.Undo();
                }
            }
        }

        /// <summary>
        /// prop must not be null. The checks run in order and the first match wins. A null or
        /// unrecognised value falls through to XD_NULL. For example, a double with transform
        /// WorldSpaceDist gives XD_DIST.
        /// </summary>
        static internal VdConstXPropType getXpropType(vdXProperty prop)
        {
            if (prop.PropValue is String)
            {
                return VdConstXPropType.XD_STRING;
            }
            else if (prop.PropValue is byte || prop.PropValue is sbyte || prop.PropValue is char || prop.PropValue is int || prop.PropValue is short || prop.PropValue is ushort || prop.PropValue is uint || prop.PropValue is bool)
            {
                // bool and char are grouped with the small integers, so they are listed as INT.
                return VdConstXPropType.XD_INT;
            }
            else if (prop.PropValue is Int64 || prop.PropValue is ulong)
            {
                return VdConstXPropType.XD_LONG;
            }
            else if (prop.PropValue is vdHandle)
            {
                return VdConstXPropType.XD_OBJHANDLE;
            }
            else if (prop.PropValue is ByteArray)
            {
                return VdConstXPropType.XD_BINDATA;
            }
            else if (prop.PropValue is double || prop.PropValue is decimal || prop.PropValue is float)
            {
                // Floating types are split by transform kind. Any transform not tested here falls
                // back to XD_REAL.
                if (prop.TransformID == vdXProperty.TransformationType.No)
                {
                    return VdConstXPropType.XD_REAL;
                }
                else if (prop.TransformID == vdXProperty.TransformationType.WorldSpaceDist)
                {
                    return VdConstXPropType.XD_DIST;
                }
                else if (prop.TransformID == vdXProperty.TransformationType.WorldSpaceScale)
                {
                    return VdConstXPropType.XD_SCALE;
                }
                return VdConstXPropType.XD_REAL;
            }
            else if (prop.PropValue is gPoint)
            {
                // Points are split the same way, and transform kinds with no point code here fall
                // back to XD_POINT.
                if (prop.TransformID == vdXProperty.TransformationType.No)
                {
                    return VdConstXPropType.XD_POINT;
                }
                else if (prop.TransformID == vdXProperty.TransformationType.WorldSpacePosition)
                {
                    return VdConstXPropType.XD_WORLDPOS;
                }
                else if (prop.TransformID == vdXProperty.TransformationType.WorldDirection)
                {
                    return VdConstXPropType.XD_WORLDDIR;
                }
                else if (prop.TransformID == vdXProperty.TransformationType.WorldSpaceDisplacement)
                {
                    return VdConstXPropType.XD_WORLDDISP;
                }

                return VdConstXPropType.XD_POINT;
            }
            return VdConstXPropType.XD_NULL;
        }

        /// <summary>
        /// Column widths are 80, 100 and 400 pixels, and the Value width is replaced at once by the
        /// form width minus 290.
        /// </summary>
        void FillColums()
        {
            listXprops.Columns.Clear();
            listXprops.Columns.Add("Type", "Type", 80, HorizontalAlignment.Left, -1);
            listXprops.Columns.Add("Name", "Name", 100, HorizontalAlignment.Left, -1);
            listXprops.Columns.Add("Value", "Value", 400, HorizontalAlignment.Left, -1);

            listXprops.Columns["Value"].Width = this.Width - 290;
        }

        /// <summary>
        /// Rebuilds every row from the collection each time it is called, so selection and scroll
        /// position are lost. Add, Edit and Remove all call it after changing the collection.
        /// </summary>
        void FillList()
        {
            listXprops.Items.Clear();
            String val = "";
            String typ = "";

            // Without a document, numbers are formatted with the default units converter instead
            // of the document's own.
            LUnits luc = LUnits.DefaultTypeConverter;
            if (mDocument != null)
                luc = mDocument.lunits;

            foreach (vdXProperty prop in mXproperties)
            {
                // Entries flagged Deleted are skipped, which is how Remove hides a property
                // without taking it out of the collection.
                if (prop.VisibleOnForms && !prop.Deleted)
                {
                    VdConstXPropType xpropType = getXpropType(prop);
                    switch (xpropType)
                    {
                        case VdConstXPropType.XD_STRING:
                            val = (prop.PropValue as String);
                            typ = "STRING";
                            break;
                        case VdConstXPropType.XD_BINDATA:
                            val = (prop.PropValue as ByteArray).ToHexString();
                            typ = "BINDATA";
                            break;
                        case VdConstXPropType.XD_OBJHANDLE:
                            val = (prop.PropValue as vdHandle).ToString();
                            typ = "HANDLE";
                            break;
                        case VdConstXPropType.XD_POINT:
                            gPoint pt = ((gPoint)prop.PropValue);
                            typ = "POINT";
                            // Each coordinate goes through the length formatter, so the text
                            // follows the active unit settings rather than raw doubles.
                            val = "x:" + luc.FormatLength(pt.x) + "  y:" + luc.FormatLength(pt.y) + "  z:" + luc.FormatLength(pt.z);
                            break;
                        case VdConstXPropType.XD_WORLDPOS:
                            gPoint pt1 = ((gPoint)prop.PropValue);
                            typ = "WORLDPOS";
                            val = "x:" + luc.FormatLength(pt1.x) + "  y:" + luc.FormatLength(pt1.y) + "  z:" + luc.FormatLength(pt1.z);
                            break;
                        case VdConstXPropType.XD_WORLDDISP:
                            gPoint pt2 = ((gPoint)prop.PropValue);
                            typ = "WORLDDISP";
                            val = "x:" + luc.FormatLength(pt2.x) + "  y:" + luc.FormatLength(pt2.y) + "  z:" + luc.FormatLength(pt2.z);
                            break;
                        case VdConstXPropType.XD_WORLDDIR:
                            gPoint pt3 = ((gPoint)prop.PropValue);
                            typ = "WORLDDIR";
                            val = "x:" + luc.FormatLength(pt3.x) + "  y:" + luc.FormatLength(pt3.y) + "  z:" + luc.FormatLength(pt3.z);
                            break;
                        // Only double and float go through the length formatter. A decimal is
                        // shown as its plain numeric text.
                        case VdConstXPropType.XD_REAL:
                            if (prop.PropValue is double)
                            {
                                val = luc.FormatLength((double)prop.PropValue);
                            }
                            else if (prop.PropValue is decimal)
                            {
                                val = decimal.Parse(prop.PropValue.ToString()).ToString();
                            }
                            else if (prop.PropValue is float)
                            {
                                val = luc.FormatLength((float)prop.PropValue);
                            }
                            else
                                val = luc.FormatLength((double)prop.PropValue);
                            typ = "REAL";
                            break;
                        case VdConstXPropType.XD_DIST:
                            val = luc.FormatLength(Convert.ToDouble(prop.PropValue));
                            typ = "DIST";
                            break;
                        case VdConstXPropType.XD_SCALE:
                            val = luc.FormatLength(Convert.ToDouble(prop.PropValue));
                            typ = "SCALE";
                            break;
                        case VdConstXPropType.XD_INT:
                            // Each branch turns the value to text, parses it back as its own type
                            // and prints it. A bool therefore shows as True or False.
                            if (prop.PropValue is byte)
                            {
                                val = byte.Parse(prop.PropValue.ToString()).ToString();
                            }
                            else if (prop.PropValue is sbyte)
                            {
                                val = sbyte.Parse(prop.PropValue.ToString()).ToString();
                            }
                            else if (prop.PropValue is char)
                            {
                                val = char.Parse(prop.PropValue.ToString()).ToString();
                            }
                            else if (prop.PropValue is int)
                            {
                                val = int.Parse(prop.PropValue.ToString()).ToString();
                            }
                            else if (prop.PropValue is short)
                            {
                                val = short.Parse(prop.PropValue.ToString()).ToString();
                            }
                            else if (prop.PropValue is ushort)
                            {
                                val = ushort.Parse(prop.PropValue.ToString()).ToString();
                            }
                            else if (prop.PropValue is uint)
                            {
                                val = uint.Parse(prop.PropValue.ToString()).ToString();
                            }
                            else if (prop.PropValue is bool)
                            {
                                val = bool.Parse(prop.PropValue.ToString()).ToString();
                            }
                            else
                                val = int.Parse(prop.PropValue.ToString()).ToString();
                            typ = "INT";
                            break;
                        case VdConstXPropType.XD_LONG:
                            if (prop.PropValue is Int64)
                            {
                                val = Int64.Parse(prop.PropValue.ToString()).ToString();
                            }
                            else if (prop.PropValue is ulong)
                            {
                                val = ulong.Parse(prop.PropValue.ToString()).ToString();
                            }
                            else
                                val = Int64.Parse(prop.PropValue.ToString()).ToString();
                            typ = "LONG";
                            break;
                        default:
                            // Values of other types, such as nested collections, show their CLR
                            // type name. Only a null value gets the "EMPTY" label, which the Edit
                            // button tests for.
                            if (prop.PropValue != null)
                            {
                                typ = prop.PropValue.GetType().Name;
                                val = prop.PropValue.ToString();
                            }
                            else
                            {
                                typ = "EMPTY";
                                val = "";
                            }
                            break;
                    }

                    // The property is kept in Tag so the click handlers can get back from the
                    // selected row to the object itself.
                    ListViewItem item = new ListViewItem(new String[] { typ, prop.Name, val });
                    item.Tag = prop;

                    listXprops.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Called on load and on every resize. It rebuilds the columns first if there are none,
        /// because the Value column is looked up by key.
        /// </summary>
        void ResizeLst()
        {
            if (listXprops.Columns.Count == 0)
                FillColums();

            // Gives the Value column the rest of the form width; for example, a form 640 pixels
            // wide gets a 415-pixel Value column.
            listXprops.Columns["Value"].Width = this.Width - 225;
        }

        private void frmShowXProperties_Resize(object sender, EventArgs e)
        {
            ResizeLst();
        }

        /// <summary>
        /// Closing with OK leaves the undo group in place, so the changes stay.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Cancel makes FormClosed call Undo on the group opened in LoadDialog.
        /// </summary>
        private void butCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Needs exactly one selected row; a row labelled "EMPTY" is skipped without a message.
        /// </summary>
        private void butEdit_Click(object sender, EventArgs e)
        {
            if (listXprops.SelectedItems.Count == 1)
            {
                if (listXprops.SelectedItems[0].SubItems[0].Text != "EMPTY")
                {
                    vdXProperty prop = listXprops.SelectedItems[0].Tag as vdXProperty;

                    if (prop != null)
                    {
                        VdConstXPropType xproptype = getXpropType(prop);
                        switch (xproptype)
                        {
                            // Binary data and values of unrecognised types, which map to XD_NULL,
                            // cannot be edited here, so the click does nothing.
                            case VdConstXPropType.XD_NULL:
                            case VdConstXPropType.XD_BINDATA:
                                return;
                        }

                        // The edit dialog works on the property together with its own document,
                        // not the document this dialog was opened with.
                        frmEditXproperty dlg = frmEditXproperty.Show(prop, prop.Document);
                        if (dlg.DialogResult == DialogResult.OK && dlg.mXprop != null)
                        {
                            // The edited result is copied into the existing property, so the same
                            // object stays in the collection, and the list is then rebuilt.
                            prop.CopyFrom(dlg.mXprop);
                            FillList();
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(GlobalizedDictionary.Dictionary["Please Select Xproperty to Edit"]);
            }
        }

        /// <summary>
        /// Needs exactly one selected row; the property is only flagged Deleted, and FillList then
        /// leaves it out.
        /// </summary>
        private void butRemove_Click(object sender, EventArgs e)
        {
            if (listXprops.SelectedItems.Count == 1)
            {
                vdXProperty prop = listXprops.SelectedItems[0].Tag as vdXProperty;
                if (prop != null)
                {
                    prop.Deleted = true;
                }
                FillList();
            }
            else
                MessageBox.Show(GlobalizedDictionary.Dictionary["Please Select Xproperty to Remove"]);
        }

        /// <summary>
        /// A null property asks the edit dialog for a new entry in this dialog's document.
        /// </summary>
        private void butAdd_Click(object sender, EventArgs e)
        {
           frmEditXproperty dlg = frmEditXproperty.Show(null, mDocument);
           if (dlg.DialogResult == DialogResult.OK && dlg.mXprop != null)
           {
                // A clone is added so the collection does not hold the edit dialog's own object.
                mXproperties.AddItem((vdXProperty)dlg.mXprop.Clone());
                FillList();
           }
        }

        /// <summary>
        /// Releases the components container, which owns the tooltip, before the base form
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order runs Add, Edit, Remove, list, OK, Cancel. Enter triggers OK and Escape
        /// triggers Cancel through AcceptButton and CancelButton. The list is anchored on all
        /// sides, so it grows with the form and raises the Resize handling.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShowXProperties));
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.butAdd = new System.Windows.Forms.Button();
            this.butRemove = new System.Windows.Forms.Button();
            this.butEdit = new System.Windows.Forms.Button();
            this.listXprops = new vdInternalListView();
            this.formToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // butCancel
            // 
            this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butCancel.AutoSize = true;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.butCancel.Location = new System.Drawing.Point(542, 345);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(70, 25);
            this.butCancel.TabIndex = 60;
            this.butCancel.Text = "Cancel";
            this.butCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.formToolTip.SetToolTip(this.butCancel, "Cancel changes and exit dialog");
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butOK
            // 
            this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butOK.AutoSize = true;
            this.butOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butOK.Location = new System.Drawing.Point(463, 345);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(70, 25);
            this.butOK.TabIndex = 50;
            this.butOK.Text = "OK";
            this.formToolTip.SetToolTip(this.butOK, "Keep changes and exit dialog");
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butAdd
            // 
            this.butAdd.AutoSize = true;
            this.butAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butAdd.Location = new System.Drawing.Point(12, 14);
            this.butAdd.Name = "butAdd";
            this.butAdd.Size = new System.Drawing.Size(70, 23);
            this.butAdd.TabIndex = 10;
            this.butAdd.Text = "Add";
            this.formToolTip.SetToolTip(this.butAdd, "Add new xproperty");
            this.butAdd.UseVisualStyleBackColor = true;
            this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
            // 
            // butRemove
            // 
            this.butRemove.AutoSize = true;
            this.butRemove.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.butRemove.Location = new System.Drawing.Point(170, 14);
            this.butRemove.Name = "butRemove";
            this.butRemove.Size = new System.Drawing.Size(70, 23);
            this.butRemove.TabIndex = 30;
            this.butRemove.Text = "Remove";
            this.butRemove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.formToolTip.SetToolTip(this.butRemove, "Remove selected xproperty");
            this.butRemove.UseVisualStyleBackColor = true;
            this.butRemove.Click += new System.EventHandler(this.butRemove_Click);
            // 
            // butEdit
            // 
            this.butEdit.AutoSize = true;
            this.butEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butEdit.Location = new System.Drawing.Point(91, 14);
            this.butEdit.Name = "butEdit";
            this.butEdit.Size = new System.Drawing.Size(70, 23);
            this.butEdit.TabIndex = 20;
            this.butEdit.Text = "Edit";
            this.formToolTip.SetToolTip(this.butEdit, "Edit selected xproperty");
            this.butEdit.UseVisualStyleBackColor = true;
            this.butEdit.Click += new System.EventHandler(this.butEdit_Click);
            // 
            // listXprops
            // 
            this.listXprops.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listXprops.FullRowSelect = true;
            this.listXprops.Location = new System.Drawing.Point(12, 43);
            this.listXprops.Name = "listXprops";
            this.listXprops.Size = new System.Drawing.Size(600, 296);
            this.listXprops.TabIndex = 40;
            this.listXprops.UseCompatibleStateImageBehavior = false;
            this.listXprops.View = System.Windows.Forms.View.Details;
            // 
            // frmShowXProperties
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(624, 382);
            this.Controls.Add(this.butEdit);
            this.Controls.Add(this.butRemove);
            this.Controls.Add(this.butAdd);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.listXprops);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(192, 210);
            this.Name = "frmShowXProperties";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "XProperties";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmShowXProperties_FormClosed);
            this.Resize += new System.EventHandler(this.frmShowXProperties_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
