/*
 * Edits a copy of one extended property (vdXProperty) in a modal dialog. Show gets the form from
 * VdrawDialogs, InitializeExtra clones the caller's property into mXprop, and the Load handler
 * fills the type combo and writes the clone's value into the text boxes. Changing the combo
 * selection switches between the single value box and the X/Y/Z boxes. OK parses the text back
 * into mXprop according to the combo index, and Cancel closes without writing anything. The combo
 * index order set in FillTypeCombo is the shared key for the switches in FillTypeCombo,
 * comboBox1_SelectedIndexChanged and butOk_Click, so all four must be changed together.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Geometry;
using System.Security.Permissions;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.Constants;

namespace MiviTro.Professional.Dialogs
{
    [UIPermission(SecurityAction.Assert, Window = UIPermissionWindow.AllWindows)]
    [PermissionSetAttribute(SecurityAction.Assert, Name = "FullTrust")]
    public class frmEditXproperty : System.Windows.Forms.Form
    {
        /// <summary>
        /// Xproperty edited by dialog 
        /// </summary>
        public vdXProperty mXprop;


        /// <summary>
        /// Container that owns formToolTip; Dispose releases it through this field.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its SelectedIndex, from 0 to 10, is the value type code read by both the enabling logic
        /// and the OK parser.
        /// </summary>
        protected System.Windows.Forms.ComboBox comboBox1;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.TextBox textName;
        protected System.Windows.Forms.Button butCancel;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.TextBox textZ;
        protected System.Windows.Forms.TextBox textY;
        protected System.Windows.Forms.TextBox textX;
        protected System.Windows.Forms.Label labZ;
        protected System.Windows.Forms.Label labY;
        protected System.Windows.Forms.Label labX;
        /// <summary>
        /// Holds the value for every non-point type (indices 0, 1 and 6 to 10); textX, textY and
        /// textZ hold the coordinates for indices 2 to 5.
        /// </summary>
        protected System.Windows.Forms.TextBox textstrValue;
        protected System.Windows.Forms.Button butOk;
        public System.Windows.Forms.ToolTip formToolTip;


        /// <summary>
        /// Initializes form
        /// </summary>
        public frmEditXproperty()
        {
            // Must run first, because the image assignments below use buttons that
            // InitializeComponent creates.
            InitializeComponent();
            butCancel.Image = MiviTro.Professional.Resources.ResourcesEx.cancel;
            butOk.Image = MiviTro.Professional.Resources.ResourcesEx.accept;
            // Stays null until InitializeExtra receives a non-null property; if it is still null
            // when Load runs, FillTypeCombo creates an empty vdXProperty instead.
            mXprop = null;
        }

        /// <summary>
        /// Initializes extra data on form Initialization. Puts xproperty , value , type and name on form
        /// </summary>
        /// <param name="xprop">uneditable object</param>
        /// <remarks>Initializes an edit version of xprop (mXprop). Does not edits xprop unless ok button is pressed in this form</remarks>
        public void InitializeExtra(vdXProperty xprop)
        {
            // A null argument leaves mXprop null, so the dialog opens on a new, empty property.
            if (xprop == null)
                return;
            // Edits go to this clone, and the caller reads mXprop after the dialog closes to get
            // the result.
            mXprop = xprop.Clone() as vdXProperty;
        }
        private void frmEditXproperty_Load(object sender, System.EventArgs e)
        {
            // Load fires when the dialog is shown, which Show does after InitializeExtra, so the
            // combo and text boxes reflect the cloned property.
            FillTypeCombo();
        }

        /// <summary>
        /// Shows a frmEditXproperty dialog
        /// </summary>
        /// <param name="xprop">xproperty to be edited by dialog</param>
        /// <param name="document">the document which owns xproperty(used for localization only)</param>
        /// <returns>returns the instance of dialog used to edit the xproperty</returns>
        public static frmEditXproperty Show(vdXProperty xprop, vdDocument document)
        {
            // The form instance comes from VdrawDialogs.getDialogRes, keyed by this form type and
            // the document.
            frmEditXproperty mXpropFrEditXProp = VdrawDialogs.getDialogRes(typeof(frmEditXproperty), document) as frmEditXproperty;
            mXpropFrEditXProp.InitializeExtra(xprop);
            // A null document is allowed; the dialog is then shown with no action control.
            VdrawDialogs.ShowDialog(mXpropFrEditXProp, document, document != null ? document.ActiveActionControl :  null);
            // Returns the instance so the caller can check DialogResult and read the edited
            // mXprop.
            return mXpropFrEditXProp;;
        }

        /// <summary>
        /// Fills the choices of comboBox1 with xproperty types. It only contains the types that user can edit.
        /// </summary>
        private void FillTypeCombo()
        {
            // Item order fixes the index codes: String 0, Handle 1, Point 2, World Pos 3, World
            // Disp 4, World Dir 5, Real 6, Dist 7, Scale 8, Int 9, Long 10.
            comboBox1.Items.Add("String");
            comboBox1.Items.Add("Handle");
            comboBox1.Items.Add("Point");
            comboBox1.Items.Add("World Pos");
            comboBox1.Items.Add("World Disp");
            comboBox1.Items.Add("World Dir");
            comboBox1.Items.Add("Real");
            comboBox1.Items.Add("Dist");
            comboBox1.Items.Add("Scale");
            comboBox1.Items.Add("Int");
            comboBox1.Items.Add("Long");

            // Defaults to 0 (String) for types with no entry of their own.
            int selType = 0;
            if (mXprop != null)
            {
                // Document length units are used when the property has a document. Point and Dist
                // values go through these units, while Real and Scale always use the default
                // converter.
                LUnits units = LUnits.DefaultTypeConverter;
                if (mXprop.Document != null)
                {
                    units = mXprop.Document.lunits;
                }
                // Maps the property to a type constant through frmShowXProperties, and that
                // constant picks the combo index.
                VdConstXPropType type = frmShowXProperties.getXpropType(mXprop);
                switch (type)
                {
                    case VdConstXPropType.XD_STRING:
                        {
                            textstrValue.Text = mXprop.PropValue as string;
                            selType = 0;
                            break;
                        }
                    case VdConstXPropType.XD_OBJHANDLE:
                        {
                            vdHandle handle = mXprop.PropValue as vdHandle;
                            textstrValue.Text = handle.ToStringValue();
                            selType = 1;
                            break;
                        }
                    case VdConstXPropType.XD_POINT:
                        {
                            // Each coordinate is formatted with the chosen units, so the OK
                            // handler can read it back with LengthFromString using the same units.
                            gPoint value = mXprop.PropValue as gPoint;
                            textX.Text = units.FormatLength(value.x);
                            textY.Text = units.FormatLength(value.y);
                            textZ.Text = units.FormatLength(value.z);
                            selType = 2;

                            break;
                        }
                    case VdConstXPropType.XD_WORLDPOS:
                        {
                            gPoint value = mXprop.PropValue as gPoint;
                            textX.Text = units.FormatLength(value.x);
                            textY.Text = units.FormatLength(value.y);
                            textZ.Text = units.FormatLength(value.z);
                            selType = 3;
                            break;
                        }
                    case VdConstXPropType.XD_WORLDDISP:
                        {
                            gPoint value = mXprop.PropValue as gPoint;
                            textX.Text = units.FormatLength(value.x);
                            textY.Text = units.FormatLength(value.y);
                            textZ.Text = units.FormatLength(value.z);
                            selType = 4;
                            break;
                        }
                    case VdConstXPropType.XD_WORLDDIR:
                        {
                            gPoint value = mXprop.PropValue as gPoint;
                            textX.Text = units.FormatLength(value.x);
                            textY.Text = units.FormatLength(value.y);
                            textZ.Text = units.FormatLength(value.z);
                            selType = 5;
                            break;
                        }
                    case VdConstXPropType.XD_REAL:
                        {
                            // Real values keep their CLR type: a double or float is formatted with
                            // the default converter and a decimal through a parse round trip. Any
                            // other type is cast to double.
                            if (mXprop.PropValue is double)
                                textstrValue.Text = MiviTro.Geometry.LUnits.DefaultTypeConverter.FormatLength((double)mXprop.PropValue);
                            else if (mXprop.PropValue is decimal)
                                textstrValue.Text = decimal.Parse(mXprop.PropValue.ToString()).ToString();
                            else if (mXprop.PropValue is float)
                                textstrValue.Text = MiviTro.Geometry.LUnits.DefaultTypeConverter.FormatLength((float)mXprop.PropValue);
                            else
                                textstrValue.Text = MiviTro.Geometry.LUnits.DefaultTypeConverter.FormatLength((double)mXprop.PropValue);
                            selType = 6;
                            break;
                        }
                    case VdConstXPropType.XD_DIST:
                        {
                            textstrValue.Text = units.FormatLength((double)mXprop.PropValue);
                            selType = 7;
                            break;
                        }
                    case VdConstXPropType.XD_SCALE:
                        {
                            textstrValue.Text = MiviTro.Geometry.LUnits.DefaultTypeConverter.FormatLength((double)mXprop.PropValue);
                            selType = 8;
                            break;
                        }
                    case VdConstXPropType.XD_INT:
                        {
                            // XD_INT covers several CLR types, and each is shown through its own
                            // round trip. butOk_Click uses the same type tests, so the type is
                            // kept on save. For example, a short 5 shows as "5", and OK stores
                            // short.Parse("5").
                            if (mXprop.PropValue is byte)
                                textstrValue.Text = byte.Parse(mXprop.PropValue.ToString()).ToString();
                            else if (mXprop.PropValue is sbyte)
                                textstrValue.Text = sbyte.Parse(mXprop.PropValue.ToString()).ToString();
                            else if (mXprop.PropValue is char)
                                textstrValue.Text = char.Parse(mXprop.PropValue.ToString()).ToString();
                            else if (mXprop.PropValue is int)
                                textstrValue.Text = int.Parse(mXprop.PropValue.ToString()).ToString();
                            else if (mXprop.PropValue is short)
                                textstrValue.Text = short.Parse(mXprop.PropValue.ToString()).ToString();
                            else if (mXprop.PropValue is ushort)
                                textstrValue.Text = ushort.Parse(mXprop.PropValue.ToString()).ToString();
                            else if (mXprop.PropValue is uint)
                                textstrValue.Text = uint.Parse(mXprop.PropValue.ToString()).ToString();
                            else if (mXprop.PropValue is bool)
                                textstrValue.Text = bool.Parse(mXprop.PropValue.ToString()).ToString();
                            else
                                textstrValue.Text = ((int)mXprop.PropValue).ToString();
                            selType = 9;
                            break;
                        }
                    case VdConstXPropType.XD_LONG:
                        {
                            // long and ulong are printed directly; any other value is cast to
                            // long.
                            if (mXprop.PropValue is long)
                                textstrValue.Text = ((long)mXprop.PropValue).ToString();
                            else if (mXprop.PropValue is ulong)
                                textstrValue.Text = ((ulong)mXprop.PropValue).ToString();
                            else
                                textstrValue.Text = ((long)mXprop.PropValue).ToString();

                            selType = 10;
                            break;
                        }
                    // Binary data writes no text and leaves selType at 0, so the combo shows
                    // String.
                    case VdConstXPropType.XD_BINDATA:
                        break;
                    default:
                        // Unknown types show the text "Empty" under the String type.
                        textstrValue.Text = "Empty";
                        selType = 0;
                        break;
                }
                textName.Text = mXprop.Name;
                // The combo starts with no selection (index -1), so this assignment always raises
                // SelectedIndexChanged, which enables the input boxes that match the type.
                comboBox1.SelectedIndex = selType;
            }
            else
            {
                // With no property to edit, a fresh vdXProperty is created so that the OK handler
                // always has an object to write into.
                textName.Text = "Empty";
                comboBox1.SelectedIndex = 0;
                mXprop = new vdXProperty();
            }
        }

        private void butCancel_Click(object sender, System.EventArgs e)
        {
            // The designer also sets DialogResult.Cancel on this button and makes it the form's
            // CancelButton, so Escape reaches the same result. mXprop is left unparsed.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // When true, the single value box is enabled; when false, the X/Y/Z boxes are enabled
            // instead.
            bool vis = true;
            int type = comboBox1.SelectedIndex;
            switch (type)
            {
                case 0:
                case 1:
                    {
                        vis = true;
                        break;
                    }
                // Indices 2 to 5 are the point types that need three coordinates.
                case 2:
                case 3:
                case 4:
                case 5:
                    {
                        vis = false;
                        break;
                    }
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                    {
                        vis = true;
                        break;
                    }
            }
            // Controls are only enabled or disabled, so both input groups stay visible and keep
            // their text.
            if (vis)
            {
                textstrValue.Enabled = true;
                labX.Enabled = labY.Enabled = labZ.Enabled = false;
                textX.Enabled = textY.Enabled = textZ.Enabled = false;
            }
            else
            {
                textstrValue.Enabled = false;
                labX.Enabled = labY.Enabled = labZ.Enabled = true;
                textX.Enabled = textY.Enabled = textZ.Enabled = true;
            }
        }

        /// <summary>
        /// Puts value of dialog properties to mXprop fields
        /// </summary>
        /// <param name="sender">(Internal)</param>
        /// <param name="e">(Internal)</param>
        private void butOk_Click(object sender, System.EventArgs e)
        {
            // An empty name shows a localized message and returns without closing, so the dialog
            // stays open.
            if (textName.Text == "")
            {
                MessageBox.Show(MiviTro.Serialize.GlobalizedDictionary.Dictionary["Please Choose a name for the Xproperty"]);
                return;
            }
            // The name is stored before the value is parsed, so it is set even if parsing fails
            // below.
            mXprop.Name = textName.Text;
            try
            {
                MiviTro.Geometry.LUnits units;
                MiviTro.Geometry.gPoint point;
                vdHandle pHandle;
                    // Units are chosen the same way as in FillTypeCombo, so text written there
                    // parses back here.
                    units=MiviTro.Geometry.LUnits.DefaultTypeConverter;
                if (mXprop.Document != null)
                    units = mXprop.Document.lunits;
                int type = comboBox1.SelectedIndex;
                switch (type)
                {
                    case 0:
                        {
                         mXprop.PropValue=textstrValue.Text;
                            break;
                        }
                    case 1:
                        {
                            // The handle is built from the typed text.
                            pHandle = new vdHandle(textstrValue.Text);
                            mXprop.PropValue = pHandle;
                            break;
                        }
                    case 2:
                        {
                            // Each point case builds a new gPoint from the three boxes. Plain
                            // Point (index 2) leaves TransformID as it was, while indices 3 to 5
                            // set the world transformation type.
                            point = new gPoint();
                            point.x =units.LengthFromString(textX.Text);
                            point.y = units.LengthFromString(textY.Text);
                            point.z = units.LengthFromString(textZ.Text);
                            mXprop.PropValue=point;
                            break;
                        }
                    case 3:
                        {
                            point = new gPoint();
                            point.x = units.LengthFromString(textX.Text);
                            point.y = units.LengthFromString(textY.Text);
                            point.z = units.LengthFromString(textZ.Text);
                            mXprop.PropValue = point;
                            mXprop.TransformID = vdXProperty.TransformationType.WorldSpacePosition;
                            break;
                        }
                    case 4:
                        {
                            point = new gPoint();
                            point.x = units.LengthFromString(textX.Text);
                            point.y = units.LengthFromString(textY.Text);
                            point.z = units.LengthFromString(textZ.Text);
                            mXprop.PropValue = point;
                            mXprop.TransformID = vdXProperty.TransformationType.WorldSpaceDisplacement;
                            break;
                        }
                    case 5:
                        {                           
                            point = new gPoint();
                            point.x = units.LengthFromString(textX.Text);
                            point.y = units.LengthFromString(textY.Text);
                            point.z = units.LengthFromString(textZ.Text);
                            mXprop.PropValue = point;
                            mXprop.TransformID = vdXProperty.TransformationType.WorldDirection;
                            break;
                        }
                    // The type test reads the clone's current PropValue, which still has the type
                    // of the value being replaced. If the user switched from Point to Real,
                    // PropValue is a gPoint, so the else branch stores a double.
                    case 6:
                        {
                            if (mXprop.PropValue is double)
                                mXprop.PropValue = MiviTro.Geometry.LUnits.DefaultTypeConverter.LengthFromString(textstrValue.Text);
                            else if (mXprop.PropValue is decimal)
                                mXprop.PropValue = decimal.Parse(textstrValue.Text);
                            else if (mXprop.PropValue is float)
                                mXprop.PropValue = float.Parse(textstrValue.Text);
                            else
                                mXprop.PropValue = MiviTro.Geometry.LUnits.DefaultTypeConverter.LengthFromString(textstrValue.Text);
                              break;
                        }
                    case 7:
                        {
                            // Dist parses with the document units and tags the value as a world
                            // space distance.
                            mXprop.PropValue = units.LengthFromString(textstrValue.Text);
                            mXprop.TransformID = vdXProperty.TransformationType.WorldSpaceDist;
                            break;
                        }
                    case 8:
                        {
                            // Scale always parses with the default converter, not the document
                            // units.
                            mXprop.PropValue = MiviTro.Geometry.LUnits.DefaultTypeConverter.LengthFromString(textstrValue.Text);
                            mXprop.TransformID = vdXProperty.TransformationType.WorldSpaceScale;
                            break;
                        }
                    case 9:
                        {
                            // The parser is chosen by the old value's type, so an ushort stays an
                            // ushort. A value of another type, for example a gPoint after
                            // switching from Point, is stored as an int.
                            if (mXprop.PropValue is byte)
                                mXprop.PropValue = byte.Parse(textstrValue.Text);
                            else if (mXprop.PropValue is sbyte)
                                mXprop.PropValue = sbyte.Parse(textstrValue.Text);
                            else if (mXprop.PropValue is char)
                                mXprop.PropValue = char.Parse(textstrValue.Text);
                            else if (mXprop.PropValue is int)
                                mXprop.PropValue = int.Parse(textstrValue.Text);
                            else if (mXprop.PropValue is short)
                                mXprop.PropValue = short.Parse(textstrValue.Text);
                            else if (mXprop.PropValue is ushort)
                                mXprop.PropValue = ushort.Parse(textstrValue.Text);
                            else if (mXprop.PropValue is uint)
                                mXprop.PropValue = uint.Parse(textstrValue.Text);
                            else if (mXprop.PropValue is bool)
                                mXprop.PropValue = bool.Parse(textstrValue.Text);
                            else
                                mXprop.PropValue = int.Parse(textstrValue.Text);
                            break;
                        }
                    case 10:
                        {
                            // A ulong is parsed as ulong; anything else becomes a long.
                            if (mXprop.PropValue is long)
                                mXprop.PropValue = long.Parse(textstrValue.Text);
                            else if (mXprop.PropValue is ulong)
                                mXprop.PropValue = ulong.Parse(textstrValue.Text);
                            else
                                mXprop.PropValue = long.Parse(textstrValue.Text);
                            break;
                        }
                }
            }
            catch
            {
                // Any exception from the parse or unit conversion shows a localized message and
                // sets mXprop to null. Callers must therefore check mXprop for null even when
                // DialogResult is OK.
                MessageBox.Show(MiviTro.Serialize.GlobalizedDictionary.Dictionary["An Error Occured while parsing XProperty Value"]);
                mXprop = null;
            }
            // Reached both after a successful parse and after the catch block, so the dialog
            // always closes with OK here.
            DialogResult = DialogResult.OK;
            Close();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the container only when called from Dispose(), not from the finalizer; the
            // container holds the tooltip.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditXproperty));
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textName = new System.Windows.Forms.TextBox();
            this.butCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textZ = new System.Windows.Forms.TextBox();
            this.textY = new System.Windows.Forms.TextBox();
            this.textX = new System.Windows.Forms.TextBox();
            this.labZ = new System.Windows.Forms.Label();
            this.labY = new System.Windows.Forms.Label();
            this.labX = new System.Windows.Forms.Label();
            this.textstrValue = new System.Windows.Forms.TextBox();
            this.butOk = new System.Windows.Forms.Button();
            this.formToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(13, 25);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(182, 21);
            this.comboBox1.TabIndex = 0;
            this.formToolTip.SetToolTip(this.comboBox1, "Value type of xproperty");
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Type";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Name";
            // 
            // textName
            // 
            this.textName.Location = new System.Drawing.Point(13, 65);
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(182, 20);
            this.textName.TabIndex = 3;
            this.formToolTip.SetToolTip(this.textName, "Name of xproperty");
            // 
            // butCancel
            // 
            this.butCancel.AutoSize = true;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butCancel.Location = new System.Drawing.Point(125, 223);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(70, 25);
            this.butCancel.TabIndex = 4;
            this.butCancel.Text = "Cancel";
            this.butCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.formToolTip.SetToolTip(this.butCancel, "Cancel changes and exit dialog");
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textZ);
            this.groupBox1.Controls.Add(this.textY);
            this.groupBox1.Controls.Add(this.textX);
            this.groupBox1.Controls.Add(this.labZ);
            this.groupBox1.Controls.Add(this.labY);
            this.groupBox1.Controls.Add(this.labX);
            this.groupBox1.Controls.Add(this.textstrValue);
            this.groupBox1.Location = new System.Drawing.Point(3, 91);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(199, 129);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Property Value";
            // 
            // textZ
            // 
            this.textZ.Location = new System.Drawing.Point(30, 98);
            this.textZ.Name = "textZ";
            this.textZ.Size = new System.Drawing.Size(162, 20);
            this.textZ.TabIndex = 6;
            this.textZ.Text = "0.0";
            this.formToolTip.SetToolTip(this.textZ, "Z value of xproperty if point");
            // 
            // textY
            // 
            this.textY.Location = new System.Drawing.Point(30, 74);
            this.textY.Name = "textY";
            this.textY.Size = new System.Drawing.Size(162, 20);
            this.textY.TabIndex = 5;
            this.textY.Text = "0.0";
            this.formToolTip.SetToolTip(this.textY, "Y value of xproperty if point");
            // 
            // textX
            // 
            this.textX.Location = new System.Drawing.Point(30, 50);
            this.textX.Name = "textX";
            this.textX.Size = new System.Drawing.Size(162, 20);
            this.textX.TabIndex = 4;
            this.textX.Text = "0.0";
            this.formToolTip.SetToolTip(this.textX, "X value of xproperty if point");
            // 
            // labZ
            // 
            this.labZ.AutoSize = true;
            this.labZ.Location = new System.Drawing.Point(7, 101);
            this.labZ.Name = "labZ";
            this.labZ.Size = new System.Drawing.Size(17, 13);
            this.labZ.TabIndex = 3;
            this.labZ.Text = "Z:";
            this.formToolTip.SetToolTip(this.labZ, "Z value of xproperty if point");
            // 
            // labY
            // 
            this.labY.AutoSize = true;
            this.labY.Location = new System.Drawing.Point(7, 77);
            this.labY.Name = "labY";
            this.labY.Size = new System.Drawing.Size(17, 13);
            this.labY.TabIndex = 2;
            this.labY.Text = "Y:";
            this.formToolTip.SetToolTip(this.labY, "Y value of xproperty if point");
            // 
            // labX
            // 
            this.labX.AutoSize = true;
            this.labX.Location = new System.Drawing.Point(9, 53);
            this.labX.Name = "labX";
            this.labX.Size = new System.Drawing.Size(17, 13);
            this.labX.TabIndex = 1;
            this.labX.Text = "X:";
            this.formToolTip.SetToolTip(this.labX, "X value of xproperty if point");
            // 
            // textstrValue
            // 
            this.textstrValue.Location = new System.Drawing.Point(10, 20);
            this.textstrValue.Name = "textstrValue";
            this.textstrValue.Size = new System.Drawing.Size(182, 20);
            this.textstrValue.TabIndex = 0;
            this.formToolTip.SetToolTip(this.textstrValue, "Value of xproperty if not point");
            // 
            // butOk
            // 
            this.butOk.AutoSize = true;
            this.butOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butOk.Location = new System.Drawing.Point(49, 223);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(70, 25);
            this.butOk.TabIndex = 6;
            this.butOk.Text = "OK";
            this.formToolTip.SetToolTip(this.butOk, "Keep changes and exit dialog");
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // frmEditXproperty
            // 
            this.AcceptButton = this.butOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(210, 257);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditXproperty";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Xproperty";
            this.Load += new System.EventHandler(this.frmEditXproperty_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
