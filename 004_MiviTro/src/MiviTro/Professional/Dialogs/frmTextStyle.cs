/*
 * A modal editor for a document's text styles: Show gets an instance, binds it to a document with
 * InitializeExtra, then LoadDialog fills the font lists and the style list before showing it.
 * Edits go straight into the selected vdTextstyle through UpdateStyle, and LoadStyle copies a
 * style back into the controls. The shared holdEvents flag stops these code-driven control changes
 * from re-entering the change handlers. LoadDialog opens an undo group and frmTextStyle_FormClosed
 * closes it, calling Undo on Cancel, so edits are live while the dialog is open. DrawPreview
 * renders a temporary text entity into a bitmap after each sync.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Render;
using MiviTro.Serialize;
using System.Security.Permissions;
using MiviTro.Professional.Exceptions;

namespace MiviTro.Professional.Dialogs
{
    [UIPermission(SecurityAction.Assert, Window = UIPermissionWindow.AllWindows)]
    [PermissionSetAttribute(SecurityAction.Assert, Name = "FullTrust")]
    public class frmTextStyle : Form
    {
        /// <summary>
        /// Document whose styles are edited. It is set only by InitializeExtra and is null before
        /// that, which is why UpdateStyle, LoadStyle and DrawPreview check it.
        /// </summary>
        vdDocument mDocument;
        /// <summary>
        /// True while the property grid panel is shown and the form is widened to hold it.
        /// </summary>
        bool more;
        /// <summary>
        /// Set to true while code itself changes control values, so the change handlers return at
        /// once. Each method that sets it clears it again before it calls DrawPreview.
        /// </summary>
        bool holdEvents;
        //UI members
        private System.ComponentModel.IContainer components;
        protected GroupBox groupBox1;
        protected Button buttonDelete;
        protected Button buttonRename;
        protected Button buttonNew;
        protected ComboBox comboStyles;
        protected ImageList imageList1;
        protected GroupBox groupBox2;
        protected CheckBox checkSHX;
        protected ComboBox comboTTF;
        protected Label label1;
        protected TextBox textHeight;
        protected Label label2;
        protected ComboBox comboBF;
        protected GroupBox groupBox3;
        protected CheckBox checkOverLine;
        protected CheckBox checkStrikeOut;
        protected CheckBox checkUnderline;
        protected CheckBox checkItalic;
        protected CheckBox checkBold;
        protected GroupBox groupBox4;
        protected Button buttonPreview;
        protected TextBox textPreview;
        protected PictureBox picturePreview;
        protected Button buttonOK;
        protected Button buttonCancel;
        protected Button buttonMore;
        protected PropertyGrid propertyStyle;
        public ToolTip formToolTip;

        public frmTextStyle():base()
        {
            InitializeComponent();
            // Images are assigned after InitializeComponent, because the buttons exist only once
            // it has run.
            this.buttonDelete.Image = MiviTro.Professional.Resources.ResourcesEx.erase;
            this.buttonRename.Image = MiviTro.Professional.Resources.ResourcesEx.edit;
            this.buttonNew.Image = MiviTro.Professional.Resources.ResourcesEx.add;
            this.buttonPreview.Image = MiviTro.Professional.Resources.ResourcesEx.zoom_layer;
            this.buttonOK.Image = MiviTro.Professional.Resources.ResourcesEx.accept;
            this.buttonCancel.Image = MiviTro.Professional.Resources.ResourcesEx.cancel;
        }
        void InitializeExtra(vdDocument doc)
        {
            if (doc == null) throw new NullReferenceException();
            mDocument = doc;
        }
        void LoadDialog()
        {
            // Recording is off while the controls are filled and UpdateStyle writes their values
            // back into the selected style, so this setup leaves no undo entries.
            this.mDocument.UndoHistory.PushEnable(false);

            StringArray a = new StringArray();
            StringArray b = new StringArray();
            StringArray ST = mDocument.GetTTFFonts();

            a = mDocument.GetSHXFonts();
            b = mDocument.GetBigSHXFonts();

            comboTTF.BeginUpdate();
            foreach (string t in ST)
            {
                comboTTF.Items.Add(t);
            }
            // SHX fonts share the sorted combo with TrueType fonts. UpdateStyle tells them apart
            // only by the .shx extension of the chosen text.
            foreach (string t in a)
            {
                comboTTF.Items.Add(t);
            }
            comboTTF.EndUpdate();

            comboBF.BeginUpdate();
            foreach (string t in b)
            {
                comboBF.Items.Add(t);
            }
            comboBF.EndUpdate();

            // Items are vdTextstyle objects. This makes the combo show their Name.
            comboStyles.DisplayMember = "Name";

            // The order matters. fillItems sets the selection that LoadStyle then copies into the
            // controls, and UpdateStyle writes those values back and draws the preview. All three
            // read comboStyles.SelectedItem.
            this.fillItems();
            this.LoadStyle();
            this.UpdateStyle();

            this.mDocument.UndoHistory.PopEnable();
            this.mDocument.UndoHistory.PushEnable(true);
            // Opens the undo group that frmTextStyle_FormClosed closes with StoreUndoGroup(false).
            // The form's Text is stored into it while recording is enabled.
            this.mDocument.UndoHistory.StoreUndoGroup(true);
            this.mDocument.UndoHistory.Store(this, "Text", this.Text);
            this.mDocument.UndoHistory.PopEnable();
        }
        /// <summary>
        /// Shows the dialog 
        /// </summary>
        /// <param name="doc">The document.</param>
        public static DialogResult Show(vdDocument doc)
        {
            frmTextStyle dlg = VdrawDialogs.getDialogRes(typeof(frmTextStyle), doc) as frmTextStyle;
            // InitializeExtra must come before LoadDialog, because LoadDialog uses mDocument from
            // its first line.
            dlg.InitializeExtra(doc);
            dlg.LoadDialog();

            DialogResult res = VdrawDialogs.ShowDialog(dlg, doc, doc.ActiveActionControl);
            // On OK the document is updated and redrawn, so drawings show the edited styles. On
            // Cancel the closing handler's Undo reverts them.
            if (res == DialogResult.OK)
            {
                doc.Update();
                doc.Redraw(false);
            }
            return res;
        }
        void fillItems()
        {
            // Events are held while the list is cleared and refilled, so SelectedValueChanged does
            // not run against a half-built list.
            holdEvents = true;

            comboStyles.Items.Clear();

            string text1 = mDocument.ActiveTextStyle.Name;
            foreach (vdTextstyle l in mDocument.TextStyles)
            {
                // Deleted styles stay in the collection but are not listed. buttonNew_Click relies
                // on this when it revives one by name.
                if (l.VisibleOnForms && !(l.Deleted))
                {
                    comboStyles.Items.Add(l);
                }
            }
            // If no style qualifies, Standard is added, so the list always has a selected item for
            // the methods that cast SelectedItem.
            if (comboStyles.Items.Count < 1)
            {
                //add standard
                vdTextstyle style = mDocument.TextStyles.Standard;
                comboStyles.Items.Add(style);
                // holdEvents is cleared before the selection is set, so
                // comboStyles_SelectedValueChanged can run and set the grid, the active style and
                // the controls.
                holdEvents = false;
                comboStyles.SelectedItem = mDocument.TextStyles.Standard;
            }
            else
            {
                holdEvents = false;
                comboStyles.SelectedItem = mDocument.ActiveTextStyle;
            }
            comboStyles.Update();
            comboStyles.Refresh();
        }
        void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (holdEvents) return;
            UpdateStyle();
        }



        /// <summary>
        /// Toggles the grid panel by changing the width by the grid width plus a 20 px margin. For
        /// example, a 230 px grid gives a 250 px change. The grid gets its object only when it
        /// opens, and the selection handler keeps it current after that.
        /// </summary>
        void buttonMore_Click(object sender, EventArgs e)
        {
            if (more)
            {
                this.Width -= (this.propertyStyle.Width + 20);
            }
            else
            {
                this.Width += (this.propertyStyle.Width + 20);
                this.propertyStyle.SelectedObject = comboStyles.SelectedItem;
            }
            more = !more;
        }
        void UpdateStyle()
        {
            if (mDocument == null) return;
            // Copies control values into the selected style, which is the reverse of LoadStyle.
            vdTextstyle style = (vdTextstyle)comboStyles.SelectedItem;
            holdEvents = true;

            // Takes the combo's text rather than its selected item, so a typed font name is
            // accepted too.
            style.FontFile = comboTTF.Text;
            // The big font box is enabled only for .shx fonts. BigFontFile is written only while
            // the box is checked and is otherwise left as it is.
            checkSHX.Enabled = MiviTro.Serialize.Activator.IsExtensionOf(style.FontFile, ".shx");
            if (checkSHX.Checked)
            {
                style.BigFontFile = comboBF.Text;
            }
            style.Bold = checkBold.Checked;
            style.IsItalic = checkItalic.Checked;
            style.IsUnderLine = checkUnderline.Checked;
            style.IsStrikeOut = checkStrikeOut.Checked;
            style.IsOverLine = checkOverLine.Checked;
            try
            {
                // Height is parsed in the document's linear units. If parsing throws, a message is
                // shown and the box is reset to the current height. Because holdEvents is still
                // true, that reset does not call back into this method.
                style.Height = mDocument.lunits.LengthFromString(textHeight.Text);
            }
            catch (System.Exception er)
            {
                MessageBox.Show(er.Message);
                textHeight.Text = mDocument.lunits.FormatLength(style.Height);
            }
            propertyStyle.Refresh();
            holdEvents = false;
            DrawPreview();
        }
        void LoadStyle()
        {
            vdTextstyle style = (vdTextstyle)comboStyles.SelectedItem;
            holdEvents = true;

            // The box is checked only for a .shx font that has a non-empty BigFontFile. For
            // example, a TrueType font with a leftover big font shows as unchecked.
            checkSHX.Checked = MiviTro.Serialize.Activator.IsExtensionOf(style.FontFile, ".shx") && style.BigFontFile != "";
            if (checkSHX.Checked)
            {
                comboBF.Enabled = true;
                comboBF.Text = style.BigFontFile;
                comboBF.Enabled = true;
            }
            else
            {
                comboBF.Text = "";
                comboBF.Enabled = false;
            }
            comboTTF.Text = style.FontFile;
            checkBold.Checked = style.Bold;
            checkItalic.Checked = style.IsItalic;
            checkUnderline.Checked = style.IsUnderLine;
            checkStrikeOut.Checked = style.IsStrikeOut;
            checkOverLine.Checked = style.IsOverLine;
            if (mDocument != null)
            {
                // Formats the height with the document's units. Without a document it falls back
                // to the plain number.
                textHeight.Text = mDocument.lunits.FormatLength(style.Height);
            }
            else
            {
                textHeight.Text = style.Height.ToString();
            }
            holdEvents = false;
            DrawPreview();
        }

        void checkSHX_CheckedChanged(object sender, EventArgs e)
        {
            if (holdEvents) return;
            vdTextstyle style = (vdTextstyle)comboStyles.SelectedItem;
            holdEvents = true;
            // When the box is unchecked, BigFontFile is cleared to an empty string and the big
            // font combo is disabled. LoadStyle treats that empty value as unchecked.
            style.FontFile = comboTTF.Text;
            if (checkSHX.Checked)
            {
                style.BigFontFile = comboBF.Text;
                comboBF.Enabled = true;
            }
            else
            {
                style.BigFontFile = "";
                comboBF.Enabled = false;
            }

            propertyStyle.Refresh();
            holdEvents = false;
            DrawPreview();
        }


        void buttonNew_Click(object sender, EventArgs e)
        {
            string name = frmInputText.Show("New Text Style", "Name", "", this);
            // An empty name ends the command without changes.
            if (name == "") return;

            // The lookup can return a deleted style. A live match is rejected, and a deleted one
            // is revived instead of adding a second style with the same name.
            vdTextstyle t = mDocument.TextStyles.FindName(name);
            if (t != null && !t.Deleted)
            {
                MessageBox.Show(GlobalizedDictionary.Dictionary["Text Style Name Must Be Unique"]);
                return;
            }
            if (t != null && t.Deleted)
            {
                t.Deleted = false;
            }
            else
            {
                t = mDocument.TextStyles.Add(name);
            }
            // The new style becomes active, so fillItems selects it and loads it. UpdateStyle then
            // writes the control values back to it and redraws the preview.
            mDocument.ActiveTextStyle = t;

            this.fillItems();
            this.UpdateStyle();
        }

        void comboStyles_SelectedValueChanged(object sender, EventArgs e)
        {
            if (holdEvents) return;
            this.propertyStyle.SelectedObject = comboStyles.SelectedItem;
            // Choosing a style in the list also makes it the document's active style. The grid and
            // the controls then follow it.
            mDocument.ActiveTextStyle = comboStyles.SelectedItem as vdTextstyle;
            LoadStyle();
        }

        void comboStyles_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        void DrawPreview()
        {
            if (mDocument == null) return;

            // Draws into an off-screen bitmap the size of the picture box. At the end the bitmap
            // becomes the picture's image.
            Bitmap bit = new Bitmap(picturePreview.Width, picturePreview.Height);
            vdRender ren = MiviTro.Render.vdRenderGlobalProperties.CreateFormsPreviewRender();
            ren.MemoryBitmap = bit;
            ren.graphics = System.Drawing.Graphics.FromImage(bit);

            ren.UpperLeft = new System.Drawing.Point(0, 0);
            ren.Width = bit.Width;
            ren.Height = bit.Height;

            vdTextstyle style = (vdTextstyle)comboStyles.SelectedItem;
            vdText t = new vdText();
            // The text entity is linked to the document for its defaults and style, but it is not
            // added to it.
            t.SetUnRegisterDocument(mDocument);
            t.setDocumentDefaults();
            t.Style = style;
            t.TextString = textPreview.Text.Trim();
            t.InsertionPoint = new MiviTro.Geometry.gPoint(1, 5);
            t.Update();
            // The preview height is fixed at 10, whatever the style's height is, because the view
            // is fitted to the bounding box below. The second Update recomputes that box after the
            // height and colour change.
            t.Height = 10;
            t.PenColor = new vdColor(vdColor.ColorType.Foreground);
            t.Update();
            // The view is the fitting size of the text's box scaled by 1.05, about a 5% margin,
            // and it is centred on the box's midpoint.
            ren.ViewSize = ren.GetFittingViewSize(t.BoundingBox) * 1.05;
            ren.ViewCenter = t.BoundingBox.MidPoint;
            ren.Init();
            ren.Palette = mDocument.Palette.AsSystemPalette();
            ren.StartDraw(false);
            if (ren.Started)
            {
                ren.Clear(mDocument.Palette.Background);
                vdGdiPenStyle ps = new vdGdiPenStyle(mDocument.Palette.Forground, 255);
                ps.LineType = mDocument.LineTypes.Solid.GetgrLineType();
                ren.PushPenstyle(ps);
                // Modify events are frozen while the layer is forced on and unfrozen, so the text
                // draws even on a hidden layer. The layer state is restored afterwards.
                mDocument.FreezeModifyEvents.Push(true);
                bool isOn = t.Layer.On;
                bool isFrozen = t.Layer.Frozen;
                t.Layer.On = true;
                t.Layer.Frozen = false;
                t.Draw(ren);
                t.Layer.On = isOn;
                t.Layer.Frozen = isFrozen;
                mDocument.FreezeModifyEvents.Pop();
                ren.PopPenstyle();
                ren.EndDraw();
            }
            // The renderer is detached from the bitmap and its graphics is disposed, but the
            // bitmap itself is kept for the picture box.
            ren.graphics.Dispose();
            ren.graphics = null;
            ren.MemoryBitmap = null;
            picturePreview.Image = bit;
        }

        void comboTTF_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (holdEvents) return;
            UpdateStyle();
        }

        void comboBF_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (holdEvents) return;
            UpdateStyle();
        }

        void checkBold_CheckedChanged(object sender, EventArgs e)
        {
            if (holdEvents) return;
            UpdateStyle();
        }

        void checkItalic_CheckedChanged(object sender, EventArgs e)
        {
            if (holdEvents) return;
            UpdateStyle();
        }

        void checkUnderline_CheckedChanged(object sender, EventArgs e)
        {
            if (holdEvents) return;
            UpdateStyle();
        }

        void checkStrikeOut_CheckedChanged(object sender, EventArgs e)
        {
            if (holdEvents) return;
            UpdateStyle();
        }

        void checkOverLine_CheckedChanged(object sender, EventArgs e)
        {
            if (holdEvents) return;
            UpdateStyle();
        }

        void propertyStyle_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            if (holdEvents) return;
            // An edit in the grid changes the style directly, so the controls are reloaded from
            // it.
            LoadStyle();
            propertyStyle.Refresh();
        }

        void buttonPreview_Click(object sender, EventArgs e)
        {
            DrawPreview();
        }

        void buttonRename_Click(object sender, EventArgs e)
        {
            vdTextstyle layer = (vdTextstyle)comboStyles.SelectedItem;
            string str = frmInputText.Show("New Text Style", "Name", layer.Name, this);
            if (str == "") return;
            // A rejected name raises CannotRenameException, and its message is shown. The list is
            // rebuilt either way, which re-sorts it under the current name.
            try
            {
                layer.Name = str;
            }
            catch (CannotRenameException er)
            {
                MessageBox.Show(er.Message);
            }
            this.fillItems();
            this.UpdateStyle();
        }

        void buttonDelete_Click(object sender, EventArgs e)
        {
            vdTextstyle oldStyle = mDocument.ActiveTextStyle;
            // Standard is made active first, so the style being deleted is not left active. If the
            // deletion throws, the previous active style is restored.
            mDocument.ActiveTextStyle = mDocument.TextStyles.Standard;
            vdTextstyle l = (vdTextstyle)comboStyles.SelectedItem;
            try
            {
                l.Deleted = true;
            }
            catch (CannotDeleteException er)
            {
                mDocument.ActiveTextStyle = oldStyle;
                MessageBox.Show(er.Message);
            }
            // The rebuilt list leaves out the deleted style and selects the active style.
            this.fillItems();
            this.UpdateStyle();
        }


        private void frmTextStyle_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closes the undo group that LoadDialog opened. Cancel, the Escape key through
            // CancelButton, and closing the window all give Cancel, and that reverts the dialog's
            // edits through Undo.
            this.mDocument.UndoHistory.PushEnable(true);
            this.mDocument.UndoHistory.StoreUndoGroup(false);
            this.mDocument.UndoHistory.PopEnable();
            if (this.DialogResult == DialogResult.Cancel)
            {
                this.mDocument.UndoHistory.Undo();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTextStyle));
            this.groupBox1 = new GroupBox();
            this.buttonDelete = new Button();
            this.buttonRename = new Button();
            this.buttonNew = new Button();
            this.comboStyles = new ComboBox();
            this.imageList1 = new ImageList(this.components);
            this.groupBox2 = new GroupBox();
            this.textHeight = new TextBox();
            this.label2 = new Label();
            this.comboBF = new ComboBox();
            this.checkSHX = new CheckBox();
            this.comboTTF = new ComboBox();
            this.label1 = new Label();
            this.groupBox3 = new GroupBox();
            this.checkOverLine = new CheckBox();
            this.checkStrikeOut = new CheckBox();
            this.checkUnderline = new CheckBox();
            this.checkItalic = new CheckBox();
            this.checkBold = new CheckBox();
            this.groupBox4 = new GroupBox();
            this.buttonPreview = new Button();
            this.textPreview = new TextBox();
            this.picturePreview = new PictureBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.buttonMore = new Button();
            this.propertyStyle = new PropertyGrid();
            this.formToolTip = new ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturePreview)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonDelete);
            this.groupBox1.Controls.Add(this.buttonRename);
            this.groupBox1.Controls.Add(this.buttonNew);
            this.groupBox1.Controls.Add(this.comboStyles);
            this.groupBox1.ForeColor = SystemColors.ControlDarkDark;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(413, 47);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Style Name";
            // 
            // buttonDelete
            // 
            this.buttonDelete.AutoSize = true;
            this.buttonDelete.ForeColor = SystemColors.ControlText;
            this.buttonDelete.Location = new System.Drawing.Point(337, 15);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(70, 23);
            this.buttonDelete.TabIndex = 40;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.formToolTip.SetToolTip(this.buttonDelete, "Delete selected text style");
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            // 
            // buttonRename
            // 
            this.buttonRename.ForeColor = SystemColors.ControlText;
            this.buttonRename.ImageAlign = ContentAlignment.TopLeft;
            this.buttonRename.Location = new System.Drawing.Point(256, 15);
            this.buttonRename.Name = "buttonRename";
            this.buttonRename.Size = new Size(72, 23);
            this.buttonRename.TabIndex = 30;
            this.buttonRename.Text = "Rename";
            this.buttonRename.TextAlign = ContentAlignment.MiddleRight;
            this.buttonRename.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.formToolTip.SetToolTip(this.buttonRename, "Rename selected text style");
            this.buttonRename.UseVisualStyleBackColor = true;
            this.buttonRename.Click += new EventHandler(this.buttonRename_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.ForeColor = SystemColors.ControlText;
            this.buttonNew.ImageAlign = ContentAlignment.TopLeft;
            this.buttonNew.Location = new System.Drawing.Point(177, 15);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new Size(70, 23);
            this.buttonNew.TabIndex = 20;
            this.buttonNew.Text = "New";
            this.buttonNew.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.formToolTip.SetToolTip(this.buttonNew, "Create new text style");
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new EventHandler(this.buttonNew_Click);
            // 
            // comboStyles
            // 
            this.comboStyles.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboStyles.ForeColor = SystemColors.ControlText;
            this.comboStyles.FormattingEnabled = true;
            this.comboStyles.Location = new System.Drawing.Point(6, 17);
            this.comboStyles.Name = "comboStyles";
            this.comboStyles.Size = new Size(165, 21);
            this.comboStyles.Sorted = true;
            this.comboStyles.TabIndex = 10;
            this.formToolTip.SetToolTip(this.comboStyles, "Text styles of the Document");
            this.comboStyles.SelectedIndexChanged += new EventHandler(this.comboStyles_SelectedIndexChanged);
            this.comboStyles.SelectedValueChanged += new EventHandler(this.comboStyles_SelectedValueChanged);
            // 
            // imageList1
            // 
            MiviTro.Professional.Resources.BlankImages.Fill(this.imageList1, 3);
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textHeight);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.comboBF);
            this.groupBox2.Controls.Add(this.checkSHX);
            this.groupBox2.Controls.Add(this.comboTTF);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.ForeColor = SystemColors.ControlDarkDark;
            this.groupBox2.Location = new System.Drawing.Point(12, 65);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(413, 110);
            this.groupBox2.TabIndex = 49;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Font";
            // 
            // textHeight
            // 
            this.textHeight.ForeColor = SystemColors.ControlText;
            this.textHeight.Location = new System.Drawing.Point(6, 72);
            this.textHeight.Name = "textHeight";
            this.textHeight.Size = new Size(115, 20);
            this.textHeight.TabIndex = 60;
            this.formToolTip.SetToolTip(this.textHeight, "Text height in drawing units");
            this.textHeight.TextChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(6, 56);
            this.label2.Name = "label2";
            this.label2.Size = new Size(38, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Height";
            this.formToolTip.SetToolTip(this.label2, "Text height in drawing units");
            // 
            // comboBF
            // 
            this.comboBF.ForeColor = SystemColors.ControlText;
            this.comboBF.FormattingEnabled = true;
            this.comboBF.Location = new System.Drawing.Point(242, 32);
            this.comboBF.Name = "comboBF";
            this.comboBF.Size = new Size(165, 21);
            this.comboBF.Sorted = true;
            this.comboBF.TabIndex = 80;
            this.formToolTip.SetToolTip(this.comboBF, "Active big font file");
            this.comboBF.SelectedIndexChanged += new EventHandler(this.comboBF_SelectedIndexChanged);
            // 
            // checkSHX
            // 
            this.checkSHX.AutoSize = true;
            this.checkSHX.ForeColor = SystemColors.ControlText;
            this.checkSHX.Location = new System.Drawing.Point(244, 14);
            this.checkSHX.Name = "checkSHX";
            this.checkSHX.Size = new Size(87, 17);
            this.checkSHX.TabIndex = 70;
            this.checkSHX.Text = "Use Big Font";
            this.formToolTip.SetToolTip(this.checkSHX, "Use big font files mainly for asian languages");
            this.checkSHX.UseVisualStyleBackColor = true;
            this.checkSHX.CheckedChanged += new EventHandler(this.checkSHX_CheckedChanged);
            // 
            // comboTTF
            // 
            this.comboTTF.ForeColor = SystemColors.ControlText;
            this.comboTTF.FormattingEnabled = true;
            this.comboTTF.Location = new System.Drawing.Point(6, 32);
            this.comboTTF.Name = "comboTTF";
            this.comboTTF.Size = new Size(165, 21);
            this.comboTTF.Sorted = true;
            this.comboTTF.TabIndex = 50;
            this.formToolTip.SetToolTip(this.comboTTF, "Active font of textstyle");
            this.comboTTF.SelectedIndexChanged += new EventHandler(this.comboTTF_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(51, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "TTF Font";
            this.formToolTip.SetToolTip(this.label1, "Active font of textstyle");
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkOverLine);
            this.groupBox3.Controls.Add(this.checkStrikeOut);
            this.groupBox3.Controls.Add(this.checkUnderline);
            this.groupBox3.Controls.Add(this.checkItalic);
            this.groupBox3.Controls.Add(this.checkBold);
            this.groupBox3.ForeColor = SystemColors.ControlDarkDark;
            this.groupBox3.Location = new System.Drawing.Point(12, 181);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(413, 46);
            this.groupBox3.TabIndex = 89;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Font Style";
            // 
            // checkOverLine
            // 
            this.checkOverLine.AutoSize = true;
            this.checkOverLine.ForeColor = SystemColors.ControlText;
            this.checkOverLine.Location = new System.Drawing.Point(338, 19);
            this.checkOverLine.Name = "checkOverLine";
            this.checkOverLine.Size = new Size(69, 17);
            this.checkOverLine.TabIndex = 130;
            this.checkOverLine.Text = "OverLine";
            this.formToolTip.SetToolTip(this.checkOverLine, "Text has a line over it");
            this.checkOverLine.UseVisualStyleBackColor = true;
            this.checkOverLine.CheckedChanged += new EventHandler(this.checkOverLine_CheckedChanged);
            // 
            // checkStrikeOut
            // 
            this.checkStrikeOut.AutoSize = true;
            this.checkStrikeOut.ForeColor = SystemColors.ControlText;
            this.checkStrikeOut.Location = new System.Drawing.Point(244, 19);
            this.checkStrikeOut.Name = "checkStrikeOut";
            this.checkStrikeOut.Size = new Size(70, 17);
            this.checkStrikeOut.TabIndex = 120;
            this.checkStrikeOut.Text = "StrikeOut";
            this.formToolTip.SetToolTip(this.checkStrikeOut, "Text is striked out");
            this.checkStrikeOut.UseVisualStyleBackColor = true;
            this.checkStrikeOut.CheckedChanged += new EventHandler(this.checkStrikeOut_CheckedChanged);
            // 
            // checkUnderline
            // 
            this.checkUnderline.AutoSize = true;
            this.checkUnderline.ForeColor = SystemColors.ControlText;
            this.checkUnderline.Location = new System.Drawing.Point(149, 19);
            this.checkUnderline.Name = "checkUnderline";
            this.checkUnderline.Size = new Size(71, 17);
            this.checkUnderline.TabIndex = 110;
            this.checkUnderline.Text = "Underline";
            this.formToolTip.SetToolTip(this.checkUnderline, "Text is underlined");
            this.checkUnderline.UseVisualStyleBackColor = true;
            this.checkUnderline.CheckedChanged += new EventHandler(this.checkUnderline_CheckedChanged);
            // 
            // checkItalic
            // 
            this.checkItalic.AutoSize = true;
            this.checkItalic.ForeColor = SystemColors.ControlText;
            this.checkItalic.Location = new System.Drawing.Point(77, 19);
            this.checkItalic.Name = "checkItalic";
            this.checkItalic.Size = new Size(48, 17);
            this.checkItalic.TabIndex = 100;
            this.checkItalic.Text = "Italic";
            this.formToolTip.SetToolTip(this.checkItalic, "Text is inclined");
            this.checkItalic.UseVisualStyleBackColor = true;
            this.checkItalic.CheckedChanged += new EventHandler(this.checkItalic_CheckedChanged);
            // 
            // checkBold
            // 
            this.checkBold.AutoSize = true;
            this.checkBold.ForeColor = SystemColors.ControlText;
            this.checkBold.Location = new System.Drawing.Point(6, 19);
            this.checkBold.Name = "checkBold";
            this.checkBold.Size = new Size(47, 17);
            this.checkBold.TabIndex = 90;
            this.checkBold.Text = "Bold";
            this.formToolTip.SetToolTip(this.checkBold, "Text is bold");
            this.checkBold.UseVisualStyleBackColor = true;
            this.checkBold.CheckedChanged += new EventHandler(this.checkBold_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.buttonPreview);
            this.groupBox4.Controls.Add(this.textPreview);
            this.groupBox4.Controls.Add(this.picturePreview);
            this.groupBox4.ForeColor = SystemColors.ControlDarkDark;
            this.groupBox4.Location = new System.Drawing.Point(12, 233);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(413, 171);
            this.groupBox4.TabIndex = 139;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Preview";
            // 
            // buttonPreview
            // 
            this.buttonPreview.AutoSize = true;
            this.buttonPreview.ForeColor = SystemColors.ControlText;
            this.buttonPreview.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonPreview.Location = new System.Drawing.Point(337, 142);
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.Size = new Size(70, 23);
            this.buttonPreview.TabIndex = 150;
            this.buttonPreview.Text = "Preview";
            this.buttonPreview.TextAlign = ContentAlignment.MiddleRight;
            this.formToolTip.SetToolTip(this.buttonPreview, "Update text preview");
            this.buttonPreview.UseVisualStyleBackColor = true;
            this.buttonPreview.Click += new EventHandler(this.buttonPreview_Click);
            // 
            // textPreview
            // 
            this.textPreview.ForeColor = SystemColors.ControlText;
            this.textPreview.Location = new System.Drawing.Point(6, 144);
            this.textPreview.Name = "textPreview";
            this.textPreview.Size = new Size(325, 20);
            this.textPreview.TabIndex = 140;
            this.textPreview.Text = "AaBbCcD";
            this.formToolTip.SetToolTip(this.textPreview, "Text for preview");
            // 
            // picturePreview
            // 
            this.picturePreview.BackColor = SystemColors.ActiveCaptionText;
            this.picturePreview.Location = new System.Drawing.Point(6, 19);
            this.picturePreview.Name = "picturePreview";
            this.picturePreview.Size = new Size(401, 117);
            this.picturePreview.TabIndex = 0;
            this.picturePreview.TabStop = false;
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonOK.Location = new System.Drawing.Point(273, 410);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(70, 25);
            this.buttonOK.TabIndex = 170;
            this.buttonOK.Text = "OK";
            this.formToolTip.SetToolTip(this.buttonOK, "Keep changes and exit dialog");
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.ImageAlign = ContentAlignment.BottomLeft;
            this.buttonCancel.Location = new System.Drawing.Point(349, 410);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(70, 25);
            this.buttonCancel.TabIndex = 180;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.TextAlign = ContentAlignment.MiddleRight;
            this.formToolTip.SetToolTip(this.buttonCancel, "Cancel changes and exit dialog");
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonMore
            // 
            this.buttonMore.AutoSize = true;
            this.buttonMore.Location = new System.Drawing.Point(185, 410);
            this.buttonMore.Name = "buttonMore";
            this.buttonMore.Size = new Size(70, 25);
            this.buttonMore.TabIndex = 160;
            this.buttonMore.Text = "More...";
            this.formToolTip.SetToolTip(this.buttonMore, "Show more properties of text style");
            this.buttonMore.UseVisualStyleBackColor = true;
            this.buttonMore.Click += new EventHandler(this.buttonMore_Click);
            // 
            // propertyStyle
            // 
            this.propertyStyle.Location = new System.Drawing.Point(441, 9);
            this.propertyStyle.Name = "propertyStyle";
            this.propertyStyle.Size = new Size(230, 426);
            this.propertyStyle.TabIndex = 9;
            this.propertyStyle.PropertyValueChanged += new PropertyValueChangedEventHandler(this.propertyStyle_PropertyValueChanged);
            // 
            // frmTextStyle
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(437, 447);
            this.Controls.Add(this.propertyStyle);
            this.Controls.Add(this.buttonMore);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTextStyle";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Text Styles";
            this.FormClosed += new FormClosedEventHandler(this.frmTextStyle_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturePreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
