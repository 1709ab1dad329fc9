/*
 * Collects the parameters for inserting a block into a vdDocument: the block, taken from the
 * document's block list or from a file path, and the insertion point, scales and rotation. Each of
 * these values is either fixed numbers or the string "user", meaning it is picked later on screen.
 * The static Show methods get the instance from FenberelDialogs.getDialogRes, call InitializeExtra
 * to store the document and the passed-in values, call LoadDialog to fill the combos, and then
 * show the form modally. On OK the public fields blockname, insertionPoint, scales and
 * rotationAngle hold the result, and on Cancel they are emptied. Picking a block renders a preview
 * bitmap. Changing the attributes mode writes straight to the document, and the active render is
 * redrawn when the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Geometry;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.ComponentModel;
using MiviTro.Professional.Utilities;
using System.Drawing.Design;
using System.Security.Permissions;
using MiviTro.Serialize;

namespace MiviTro.Professional.Dialogs
{
	[UIPermission(SecurityAction.Assert, Window = UIPermissionWindow.AllWindows)]
	[PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
	public class InsertBlockDialog : System.Windows.Forms.Form
    {        
	    #region Fields	    
	    /// <summary>
	    /// Result block name or file path; on OK it gains a leading "=" when Redefine is checked,
	    /// and Cancel sets it to "".
	    /// </summary>
	    public string blockname = "";
        /// <summary>
        /// Holds "user", a double[3] of parsed lengths, or "" after Cancel, so callers must test
        /// the runtime type before using it.
        /// </summary>
        public object insertionPoint = "user";
        /// <summary>
        /// Same three shapes as insertionPoint: "user", double[3] or "".
        /// </summary>
        public object scales = "user";
        /// <summary>
        /// Holds "user", a double angle parsed with the angle units, or "" after Cancel.
        /// </summary>
        public object rotationAngle = "user"; // string or double value;	    
		/// <summary>
		/// Set only when comboAttributesMode_SelectedIndexChanged really changes the document's
		/// attributes mode; read in InsertBlockDialog_FormClosed.
		/// </summary>
		bool mNeedRedraw;
	    private vdDocument mDocument=null; 
	    System.Windows.Forms.Control mParentControl = null;
        /// <summary>
        /// In xref mode the file path is fixed to mfilename and the document block list is not
        /// offered.
        /// </summary>
        bool misxref = false;
	    string mfilename = "";
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.ComboBox comboBox1;
        protected System.Windows.Forms.Button bOK;
        protected System.Windows.Forms.Button bCancel;
        protected System.Windows.Forms.RadioButton rBlockFile1;
        protected System.Windows.Forms.RadioButton rBlockFile2;
        protected System.Windows.Forms.TextBox txtFile;
        protected System.Windows.Forms.Button bSelect;
        protected System.Windows.Forms.GroupBox gBox1;
        protected System.Windows.Forms.GroupBox gBox2;
        protected System.Windows.Forms.GroupBox gBox3;
        protected System.Windows.Forms.TextBox txtInsX;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label label6;
        protected System.Windows.Forms.Label label5;
        protected System.Windows.Forms.Label label4;
        protected System.Windows.Forms.Label label7;
        protected System.Windows.Forms.TextBox txtInsZ;
        protected System.Windows.Forms.TextBox txtInsY;
        protected System.Windows.Forms.TextBox txtScaleZ;
        protected System.Windows.Forms.TextBox txtScaleY;
        protected System.Windows.Forms.TextBox txtScaleX;
        protected System.Windows.Forms.TextBox textBox4;
        protected System.Windows.Forms.CheckBox chkSelect;
        protected System.Windows.Forms.GroupBox gBox4;
        protected System.Windows.Forms.PictureBox imgblock;
        protected System.Windows.Forms.CheckBox checkInsPT;
        protected System.Windows.Forms.CheckBox checkScale;
        protected System.Windows.Forms.CheckBox checkRotation;
        protected System.Windows.Forms.Label label8;
        protected System.Windows.Forms.ComboBox comboAttributesMode;
        protected System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.ToolTip formToolTip;
	    #endregion	    
	    #region BlockPreview
	    /// <summary>
	    /// Pixel size of the preview bitmap; InitializeExtra replaces both values with the size of
	    /// imgblock.
	    /// </summary>
	    int blockwid = 100; // the picture box width
	    int blockhei = 100;
	    #endregion
        private CheckBox checkRedifine;

	    #region Constructors
	    public InsertBlockDialog()
		{
			InitializeComponent();
			this.bOK.Image=MiviTro.Professional.Resources.ResourcesEx.accept;
			this.bCancel.Image=MiviTro.Professional.Resources.ResourcesEx.cancel;
        }
	    /// <summary>
	    /// Stores the call context but leaves insertionPoint, scales and rotationAngle as they are
	    /// on the instance and does not call LoadValues.
	    /// </summary>
	    private void InitializeExtra(vdDocument Document ,System.Windows.Forms.Control parent , bool IsXref , string filename)
	    {
		    mDocument = Document ;
		    mParentControl = parent ;
		    misxref = IsXref ;
		    mfilename = filename ;
            // An xref with no file name has nothing to insert, so the result is set to Cancel and
            // the form is closed.
            if (filename == "" & IsXref)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
		    // imgblock is docked to fill gBox4, so its laid-out size is what the preview must
		    // match.
		    blockwid = imgblock.Width ;
		    blockhei = imgblock.Height;
	    }
	    #endregion
	    
	    /// <summary>
	    /// Like the four-argument overload, but it also takes the starting values and pushes them
	    /// into the controls through LoadValues.
	    /// </summary>
	    private void InitializeExtra(vdDocument Document, System.Windows.Forms.Control parent, bool IsXref, string filename, object minsertionpoint, object mscales, object mrotation)
	    {
		    mDocument = Document;
		    mParentControl = parent;
		    misxref = IsXref;
		    mfilename = filename;
            // For a normal insert, the filename argument is used as the block name that
            // Fill_ExistingBlockList tries to preselect.
            if (!IsXref)
            {
                blockname = filename;
            }
		    insertionPoint = minsertionpoint;
		    scales = mscales;
		    rotationAngle = mrotation;
		    // The designer starts chkSelect checked; clearing it raises chkSelect_CheckedChanged,
		    // which enables the three per-value checkboxes so LoadValues' choices take effect.
		    chkSelect.Checked = false;
            if (filename == "" & IsXref)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }		    
		    blockwid = imgblock.Width;
		    blockhei = imgblock.Height;
		    // LoadValues runs before LoadDialog, and LoadDialog keeps checkInsPT in line with any
		    // insertion point that was passed in.
		    LoadValues();
	    }

        /// <summary>
        /// Call order matters: InitializeExtra must set mDocument before LoadDialog reads it. The
        /// dialog is returned so the caller can read DialogResult and the result fields.
        /// </summary>
        public static InsertBlockDialog Show(vdDocument Document, System.Windows.Forms.Control parent, bool IsXref, string filename)
	    {
		    InsertBlockDialog dlg = FenberelDialogs.getDialogRes(typeof(InsertBlockDialog), Document) as InsertBlockDialog;
		    dlg.InitializeExtra(Document,parent,IsXref,filename);
		    dlg.LoadDialog();
            FenberelDialogs.ShowDialog(dlg, Document, parent);
		    return dlg;
	    }
	    public static InsertBlockDialog Show(vdDocument Document, System.Windows.Forms.Control parent, bool IsXref, string filename, object insertionpoint, object scales, object rotation)
	    {
		    InsertBlockDialog dlg = FenberelDialogs.getDialogRes(typeof(InsertBlockDialog), Document) as InsertBlockDialog;
		    dlg.InitializeExtra(Document,parent,IsXref,filename,insertionpoint,scales,rotation);
		    dlg.LoadDialog();
            FenberelDialogs.ShowDialog(dlg, Document, parent);
		    return dlg;
	    }

        /// <summary>
        /// Redefine only applies to the From File option, so it is enabled only while that radio
        /// button is checked.
        /// </summary>
        void FixEnableRedifine()
        {
            this.checkRedifine.Enabled = this.rBlockFile2.Checked;
        }
	    /// <summary>
	    /// A double[] value means fixed numbers: its first three entries are formatted into the
	    /// text boxes and "Select on screen" is cleared. Any other object, such as "user", checks
	    /// the box. Example: insertionPoint {1,2,0} fills X, Y and Z and clears checkInsPT.
	    /// </summary>
	    private void LoadValues()
	    {
		    // check insertion pt
		    if (insertionPoint is double[] )
		    {
			    checkInsPT.Checked = false;
			    double[] pt = insertionPoint as double[];
				this.txtInsX.Text = MiviTro.Geometry.LUnits.DefaultTypeConverter.FormatLength(pt[0]);
				this.txtInsY.Text = MiviTro.Geometry.LUnits.DefaultTypeConverter.FormatLength(pt[1]);
				this.txtInsZ.Text = MiviTro.Geometry.LUnits.DefaultTypeConverter.FormatLength(pt[2]);
		    }
		    else
			    checkInsPT.Checked = true;
		    // check scales
		    if (scales is double[])
		    {
			    this.checkScale.Checked = false;
			    double[] mscales = scales as double[];
			    // Scales are formatted with the default length converter, which is also the
			    // converter bOK_Click uses to parse them back.
			    this.txtScaleX.Text = MiviTro.Geometry.LUnits.DefaultTypeConverter.FormatLength(mscales[0]);
			    this.txtScaleY.Text = MiviTro.Geometry.LUnits.DefaultTypeConverter.FormatLength(mscales[1]);
			    this.txtScaleZ.Text = MiviTro.Geometry.LUnits.DefaultTypeConverter.FormatLength(mscales[2]);
		    }
		    else
			    this.checkScale.Checked = true;
		    // rotation
		    if (rotationAngle is double)
		    {
			    this.checkRotation.Checked = false;
			    double angle = (double)rotationAngle;
                // The angle is shown with the same angle converter that reads it back on OK.
                MiviTro.Geometry.AUnits aunits = (mDocument != null) ? mDocument.aunits : MiviTro.Geometry.AUnits.DefaultTypeConverter;
                this.textBox4.Text = aunits.FormatAngle(angle);
		    }
		    else
			    this.checkRotation.Checked = true;

            FixEnableRedifine();
	    }
	    /// <summary>
	    /// For a normal insert it fills the block list; for an xref it locks the dialog to the file
	    /// option with the given path.
	    /// </summary>
	    private void LoadDialog()
	    {
		    if (!misxref)
		    {
			    Fill_ExistingBlockList();
			    this.chkSelect.Checked = false;
			    this.checkInsPT.Checked = !(insertionPoint is double[]);
		    }
		    else
		    {
			    this.rBlockFile1.Enabled = false;
			    this.rBlockFile2.Enabled = true;
			    this.comboBox1.Enabled = false;
			    this.txtFile.Text = mfilename;
			    this.bSelect.Enabled = true;
			    // Setting Checked in code does not raise the radio buttons' Click handlers, so the
			    // control states above are set directly here.
			    this.rBlockFile2.Checked = true ;
			    
		    }
		    // Setting SelectedIndex here raises comboAttributesMode_SelectedIndexChanged, but the
		    // index matches the current mode, so mNeedRedraw stays false.
		    Fill_AttributesModeCheckBox();
		    FixEnableRedifine();
	    }
	    private void Fill_AttributesModeCheckBox()
	    {
		    this.comboAttributesMode.Items.Clear();
		    
		    // This method and comboAttributesMode_SelectedIndexChanged both treat indexes 0, 1 and
		    // 2 as Off, Normal and On, so the names must come out in that order.
		    foreach (string item in Enum.GetNames(typeof(vdRenderGlobalProperties.AttributesModeEnum)))
		    {
				this.comboAttributesMode.Items.Add(GlobalizedDictionary.Dictionary[item]);
		    }
		    switch (mDocument.GlobalRenderProperties.AttributesMode)
		    {
				case vdRenderGlobalProperties.AttributesModeEnum.Off:
				    this.comboAttributesMode.SelectedIndex = 0 ;
				    break ;
				case vdRenderGlobalProperties.AttributesModeEnum.Normal:
				    this.comboAttributesMode.SelectedIndex = 1;
				    break ;
				case vdRenderGlobalProperties.AttributesModeEnum.On:
				    this.comboAttributesMode.SelectedIndex = 2 ;
				    break;
				default:
				    this.comboAttributesMode.SelectedIndex = 0 ;
				    break ;
		    }
	    }
	    
	    /// <summary>
	    /// Lists blocks that are visible on forms, not deleted, not xrefs and not blank-named. An
	    /// empty list disables the combo, and bOK_Click then reads txtFile instead. Otherwise
	    /// blockname is selected if present, else index 0. Each selection renders a preview.
	    /// </summary>
	    private void Fill_ExistingBlockList()
	    {
		    this.comboBox1.Items.Clear();
		    this.comboBox1.Enabled = true;
			
            foreach (vdBlock block in mDocument.Blocks)
		    {
				if (block.VisibleOnForms && !block.Deleted && !block.IsXref && block.Name.Trim() != "")
					this.comboBox1.Items.Add(block.Name);
		    }
		    if (this.comboBox1.Items.Count < 1)
		    {
			    this.comboBox1.Enabled = false;
			    return;
		    }
		    if (blockname != "")
		    {
		        // The combo is Sorted, so this index is a position in alphabetical order and not
		        // in mDocument.Blocks.
		        int index = 0;
		        foreach (object item in this.comboBox1.Items)
			    {
			        if ((string)item == blockname)
				    {
				        this.comboBox1.SelectedIndex = index ;
				        return;
				    }
			        index ++;
			    }
			    this.comboBox1.SelectedIndex = 0;
		    }
		    else this.comboBox1.SelectedIndex = 0;
	    }

	    #region Enable Disable _ Events
	    /// <summary>
	    /// Checked means the point is picked on screen, so the X/Y/Z boxes are disabled.
	    /// </summary>
	    private void checkInsPT_CheckedChanged(object sender, System.EventArgs e)
	    {
		    this.gBox1.Enabled = !this.checkInsPT.Checked ;
	    }

	    private void checkScale_CheckedChanged(object sender, System.EventArgs e)
	    {
		    this.gBox2.Enabled = !this.checkScale.Checked ;
	    }

	    private void checkRotation_CheckedChanged(object sender, System.EventArgs e)
	    {
		    this.gBox3.Enabled = !this.checkRotation.Checked ;
	    }
	    /// <summary>
	    /// These Enabled states also choose the block source, because bOK_Click reads
	    /// comboBox1.Enabled rather than the radio buttons.
	    /// </summary>
	    private void rBlockFile2_Click(object sender, System.EventArgs e)
	    {
		    if (this.rBlockFile2.Checked)
		    {
			    this.imgblock.Visible = false;
			    this.gBox4.Enabled = false;
			    this.comboBox1.Enabled = false;
			    this.txtFile.Enabled = true;
			    this.bSelect.Enabled = true;
		    }
            FixEnableRedifine();
	    }
	    private void rBlockFile1_Click(object sender, System.EventArgs e)
	    {
		    if (this.rBlockFile1.Checked)
		    {
			    this.imgblock.Visible = true;
			    this.gBox4.Enabled = true;
			    this.comboBox1.Enabled = true;
			    this.txtFile.Enabled = false;
			    this.bSelect.Enabled = false;
		    }
            FixEnableRedifine();
	    }
	    #endregion
	    
	    /// <summary>
	    /// "" marks a cancelled dialog, distinct from "user", which means the value is picked on
	    /// screen.
	    /// </summary>
	    private void bCancel_Click(object sender, System.EventArgs e)
	    {
		    // cancel
		    this.blockname = "";
		    this.insertionPoint = "";
		    this.scales = "";
		    this.rotationAngle = "";	
		    this.Close();
		    this.DialogResult = DialogResult.Cancel ;
	    }
	    /// <summary>
	    /// Example: with the list enabled, "Door" selected and Redefine checked, blockname becomes
	    /// "=Door".
	    /// </summary>
	    private void bOK_Click(object sender, System.EventArgs e)
	    {
		    //controls validation
		    if (this.comboBox1.Enabled)
			    this.blockname = this.comboBox1.Text;
		    else this.blockname = this.txtFile.Text;

            if (this.checkRedifine.Checked)
                this.blockname = "=" + this.blockname;

		    // The master checkbox overrides the three per-value checkboxes and makes every value
		    // "user".
		    if (this.chkSelect.Checked)
		    {
			    this.insertionPoint = "user";
			    this.scales = "user";
			    this.rotationAngle = "user";
		    }
		    else
		    {
			    // A parse failure shows a message and returns with the dialog still open; fields
			    // assigned before the failing one keep their new values.
			    try
			    {
					    
					MiviTro.Geometry.LUnits lunits = MiviTro.Geometry.LUnits.DefaultTypeConverter;
					MiviTro.Geometry.AUnits aunits = MiviTro.Geometry.AUnits.DefaultTypeConverter;
                    // The insertion point and rotation use the document's units when a document is
                    // present; scales always use the default length converter.
                    if (mDocument != null)
					{
						lunits = mDocument.lunits;
						aunits = mDocument.aunits;
					}

				    if (this.checkInsPT.Checked)
					    this.insertionPoint = "user";
				    else
					    this.insertionPoint = new double[] {lunits.LengthFromString(this.txtInsX.Text), 
								                             lunits.LengthFromString(this.txtInsY.Text),
								                             lunits.LengthFromString(this.txtInsZ.Text)};
				    if (this.checkScale.Checked)
					    this.scales = "user";
				    else
					    this.scales = new double[] { MiviTro.Geometry.LUnits.DefaultTypeConverter.LengthFromString(this.txtScaleX.Text), 
									                    MiviTro.Geometry.LUnits.DefaultTypeConverter.LengthFromString(this.txtScaleY.Text), 
									                    MiviTro.Geometry.LUnits.DefaultTypeConverter.LengthFromString(this.txtScaleZ.Text) };		
				    if (this.checkRotation.Checked)
					    this.rotationAngle = "user";
				    else
					    this.rotationAngle = aunits.AngleFromString(this.textBox4.Text);
			    }
			    catch 
			    {
				    MessageBox.Show(GlobalizedDictionary.Dictionary["Please insert a number"]); 
				    return;
			    }
		    }
		    this.Close();
		    this.DialogResult = DialogResult.OK ;
	    }

	    /// <summary>
	    /// A null result from the open-file dialog means nothing was chosen. A PDF is imported into
	    /// a new document block instead of becoming a file path.
	    /// </summary>
	    private void bSelect_Click(object sender, System.EventArgs e)
	    {
		    //get filename		
		    string filename = mDocument.GetOpenFileNameDlg(0, "", 0, this) as string;
		    if (filename == null) return;

            if (MiviTro.Serialize.Activator.IsExtensionOf(filename, ".pdf"))
            {
                string blockname = "";
                if (frmPDFImport.Show(this.mDocument, filename, false, false, out blockname) == DialogResult.OK && blockname != "")
                {
                    this.Fill_ExistingBlockList();
                    // Setting Checked does not raise rBlockFile1_Click; Fill_ExistingBlockList has
                    // already enabled the combo whenever it holds items.
                    rBlockFile1.Checked = true;
                    for (int i = 0; i < this.comboBox1.Items.Count; i++)
                    {
                        if ((string)this.comboBox1.Items[i] == blockname)
                        {
                            this.comboBox1.SelectedIndex = i;
                        }
                    }
                }
                return;
            }
            this.txtFile.Text = filename;
	    }

	    //Events to render block preview

	    private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
	    {
		    // Renders the selected block into a new bitmap for imgblock: the view is first set to
		    // the bitmap, then refitted to the block's bounding box.
		    if (mDocument == null)
			    return;
		    
		    Bitmap myBitmap = new Bitmap(blockwid, blockhei );
		    MiviTro.Render.vdRender myRender = MiviTro.Render.vdRenderGlobalProperties.CreateFormsPreviewRender() ;
		    myRender.MemoryBitmap = myBitmap;
		    myRender.graphics = Graphics.FromImage(myBitmap);			
		    myRender.UpperLeft = new Point(0, 0);
		    myRender.Width = blockwid;
		    myRender.Height = blockhei;
		    myRender.ViewSize = blockhei;
		    myRender.ViewCenter = new gPoint(myRender.Width / 2.0, myRender.Height / 2.0);
            myRender.Palette = mDocument.Palette.AsSystemPalette() ;
		    myRender.Init();			
		    myRender.StartDraw(false);
		
		    if (myRender.Started)
		    {
			    myRender.Clear(mDocument.Palette.Background);
			    //
			    vdGdiPenStyle pen = new vdGdiPenStyle();
                pen.LineType = mDocument.LineTypes.Solid.GetgrLineType(); 
			    pen.color = System.Drawing.Color.Black;
			    myRender.PushPenstyle(pen);
			    //
			    vdBlock blk = mDocument.Blocks.FindName(this.comboBox1.Text);
			    vdInsert minsert = new vdInsert();
			    minsert.SetUnRegisterDocument(mDocument);
			    minsert.setDocumentDefaults();
			    minsert.Block = blk;
                // These locals shadow the pixel fields; they are in drawing units, taken from the
                // insert's bounding box.
                double blockhei = minsert.BoundingBox.Height;
                double blockwid = minsert.BoundingBox.Width;
                double rectviewsize = Math.Max(blockhei, blockwid);
                double rectminsize = Math.Min(blockhei, blockwid);
			    minsert.InsertionPoint = new gPoint(0, 0, 0);
                // Example: a block 40 wide and 20 high gives ViewSize 50, so the larger side fills
                // 80% of the view around the bounding-box midpoint.
                myRender.ViewSize = rectviewsize * 5 / 4;
			    myRender.ViewCenter = new gPoint(minsert.BoundingBox.MidPoint);
			    minsert.Update();
                // Modify events are frozen while the layer is forced on and thawed for drawing and
                // then restored, so the drawing does not mark the document changed; Push and Pop
                // must stay paired.
                mDocument.FreezeModifyEvents.Push(true);
				bool origOn = minsert.Layer.On; bool origFrz = minsert.Layer.Frozen;
				minsert.Layer.On = true; minsert.Layer.Frozen = false;
			    minsert.Draw(myRender);
				minsert.Layer.On = origOn; minsert.Layer.Frozen = origFrz;
				mDocument.FreezeModifyEvents.Pop();
			    myRender.PopPenstyle();
			    myRender.EndDraw();
		    }

		    // The graphics is disposed and detached before the bitmap is handed to the picture
		    // box.
		    myRender.graphics.Dispose();
		    myRender.graphics = null ;
		    myRender.MemoryBitmap = null;
		    imgblock.Image = myBitmap;
	    }

	    /// <summary>
	    /// Per-value group boxes are enabled only when neither the master checkbox nor their own
	    /// "Select on screen" box is checked.
	    /// </summary>
	    private void chkSelect_CheckedChanged(object sender, System.EventArgs e)
	    {
		    this.checkInsPT.Enabled = this.checkScale.Enabled = this.checkRotation.Enabled = !this.chkSelect.Checked;
		    this.gBox1.Enabled = !this.checkInsPT.Checked && !this.chkSelect.Checked;
		    this.gBox2.Enabled = !this.checkScale.Checked && !this.chkSelect.Checked;
		    this.gBox3.Enabled = !this.checkRotation.Checked && !this.chkSelect.Checked;
	    }

		/// <summary>
		/// Applies the mode to the document at once; Cancel does not undo it. The redraw is
		/// deferred to closing through mNeedRedraw.
		/// </summary>
		private void comboAttributesMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int index = this.comboAttributesMode.SelectedIndex;
			vdRenderGlobalProperties.AttributesModeEnum oldVal = mDocument.GlobalRenderProperties.AttributesMode;
			switch (index)
            {
                case 0:
					if (oldVal != vdRenderGlobalProperties.AttributesModeEnum.Off)
					{
						mDocument.GlobalRenderProperties.AttributesMode = vdRenderGlobalProperties.AttributesModeEnum.Off;
						mNeedRedraw = true;
					}
                    break;
                case 1:
					if (oldVal != vdRenderGlobalProperties.AttributesModeEnum.Normal)
					{
						mDocument.GlobalRenderProperties.AttributesMode = vdRenderGlobalProperties.AttributesModeEnum.Normal;
						mNeedRedraw = true;
					}
                    break;
                case 2:
					if (oldVal != vdRenderGlobalProperties.AttributesModeEnum.On)
					{
						mDocument.GlobalRenderProperties.AttributesMode = vdRenderGlobalProperties.AttributesModeEnum.On;
						mNeedRedraw = true;
					}
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// The attributes mode changes how the whole drawing renders, so the active render is
        /// invalidated once the dialog is gone.
        /// </summary>
        private void InsertBlockDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            //if needed redraw active render
            if(mNeedRedraw) this.mDocument.ActiveRender.Invalidate(true);
        }

        /// <summary>
        /// Disposes the designer container, which owns formToolTip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. Start state: the document-block option and chkSelect are checked, and
        /// the per-value checkboxes and gBox1 to gBox3 are disabled. The boxes hold 0 for position
        /// and rotation and 1 for scales. bCancel is both CancelButton and a Cancel-result button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertBlockDialog));
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.bOK = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.rBlockFile1 = new System.Windows.Forms.RadioButton();
            this.rBlockFile2 = new System.Windows.Forms.RadioButton();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.bSelect = new System.Windows.Forms.Button();
            this.gBox1 = new System.Windows.Forms.GroupBox();
            this.txtInsZ = new System.Windows.Forms.TextBox();
            this.txtInsY = new System.Windows.Forms.TextBox();
            this.txtInsX = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkInsPT = new System.Windows.Forms.CheckBox();
            this.gBox2 = new System.Windows.Forms.GroupBox();
            this.txtScaleZ = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtScaleY = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtScaleX = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.checkScale = new System.Windows.Forms.CheckBox();
            this.gBox3 = new System.Windows.Forms.GroupBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.checkRotation = new System.Windows.Forms.CheckBox();
            this.chkSelect = new System.Windows.Forms.CheckBox();
            this.gBox4 = new System.Windows.Forms.GroupBox();
            this.imgblock = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboAttributesMode = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkRedifine = new System.Windows.Forms.CheckBox();
            this.formToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.gBox1.SuspendLayout();
            this.gBox2.SuspendLayout();
            this.gBox3.SuspendLayout();
            this.gBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgblock)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(95, 18);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(436, 21);
            this.comboBox1.Sorted = true;
            this.comboBox1.TabIndex = 20;
            this.formToolTip.SetToolTip(this.comboBox1, "Block from Document to be inserted");
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // bOK
            // 
            this.bOK.AutoSize = true;
            this.bOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bOK.Location = new System.Drawing.Point(401, 350);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(70, 25);
            this.bOK.TabIndex = 190;
            this.bOK.Text = "OK";
            this.formToolTip.SetToolTip(this.bOK, "Exit dialog and create new Insert object");
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.AutoSize = true;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.bCancel.Location = new System.Drawing.Point(477, 350);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(70, 25);
            this.bCancel.TabIndex = 200;
            this.bCancel.Text = "Cancel";
            this.bCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.formToolTip.SetToolTip(this.bCancel, "Cancel changes and exit dialog");
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // rBlockFile1
            // 
            this.rBlockFile1.AutoSize = true;
            this.rBlockFile1.Checked = true;
            this.rBlockFile1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rBlockFile1.Location = new System.Drawing.Point(6, 19);
            this.rBlockFile1.Name = "rBlockFile1";
            this.rBlockFile1.Size = new System.Drawing.Size(83, 17);
            this.rBlockFile1.TabIndex = 10;
            this.rBlockFile1.TabStop = true;
            this.rBlockFile1.Text = "Block Name";
            this.formToolTip.SetToolTip(this.rBlockFile1, "Insert block from Document");
            this.rBlockFile1.UseVisualStyleBackColor = true;
            this.rBlockFile1.Click += new System.EventHandler(this.rBlockFile1_Click);
            // 
            // rBlockFile2
            // 
            this.rBlockFile2.AutoSize = true;
            this.rBlockFile2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rBlockFile2.Location = new System.Drawing.Point(6, 46);
            this.rBlockFile2.Name = "rBlockFile2";
            this.rBlockFile2.Size = new System.Drawing.Size(67, 17);
            this.rBlockFile2.TabIndex = 30;
            this.rBlockFile2.Text = "From File";
            this.formToolTip.SetToolTip(this.rBlockFile2, "Insert block from file");
            this.rBlockFile2.UseVisualStyleBackColor = true;
            this.rBlockFile2.Click += new System.EventHandler(this.rBlockFile2_Click);
            // 
            // txtFile
            // 
            this.txtFile.Enabled = false;
            this.txtFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtFile.Location = new System.Drawing.Point(95, 45);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(360, 20);
            this.txtFile.TabIndex = 40;
            this.txtFile.Text = "Path of file to be imported";
            // 
            // bSelect
            // 
            this.bSelect.AutoSize = true;
            this.bSelect.Enabled = false;
            this.bSelect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bSelect.Location = new System.Drawing.Point(461, 43);
            this.bSelect.Name = "bSelect";
            this.bSelect.Size = new System.Drawing.Size(70, 23);
            this.bSelect.TabIndex = 50;
            this.bSelect.Text = "Browse..";
            this.formToolTip.SetToolTip(this.bSelect, "Select file from disk to import");
            this.bSelect.UseVisualStyleBackColor = true;
            this.bSelect.Click += new System.EventHandler(this.bSelect_Click);
            // 
            // gBox1
            // 
            this.gBox1.Controls.Add(this.txtInsZ);
            this.gBox1.Controls.Add(this.txtInsY);
            this.gBox1.Controls.Add(this.txtInsX);
            this.gBox1.Controls.Add(this.label3);
            this.gBox1.Controls.Add(this.label2);
            this.gBox1.Controls.Add(this.label1);
            this.gBox1.Enabled = false;
            this.gBox1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gBox1.Location = new System.Drawing.Point(13, 204);
            this.gBox1.Name = "gBox1";
            this.gBox1.Size = new System.Drawing.Size(137, 143);
            this.gBox1.TabIndex = 79;
            this.gBox1.TabStop = false;
            this.gBox1.Text = "Insertion Point";
            // 
            // txtInsZ
            // 
            this.txtInsZ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtInsZ.Location = new System.Drawing.Point(6, 111);
            this.txtInsZ.Name = "txtInsZ";
            this.txtInsZ.Size = new System.Drawing.Size(125, 20);
            this.txtInsZ.TabIndex = 110;
            this.txtInsZ.Text = "0";
            this.formToolTip.SetToolTip(this.txtInsZ, "Z value of insertion point");
            // 
            // txtInsY
            // 
            this.txtInsY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtInsY.Location = new System.Drawing.Point(6, 72);
            this.txtInsY.Name = "txtInsY";
            this.txtInsY.Size = new System.Drawing.Size(125, 20);
            this.txtInsY.TabIndex = 100;
            this.txtInsY.Text = "0";
            this.formToolTip.SetToolTip(this.txtInsY, "Y value of insertion point");
            // 
            // txtInsX
            // 
            this.txtInsX.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtInsX.Location = new System.Drawing.Point(6, 33);
            this.txtInsX.Name = "txtInsX";
            this.txtInsX.Size = new System.Drawing.Size(125, 20);
            this.txtInsX.TabIndex = 90;
            this.txtInsX.Text = "0";
            this.formToolTip.SetToolTip(this.txtInsX, "X value of insertion point");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(6, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Z";
            this.formToolTip.SetToolTip(this.label3, "Z value of insertion point");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(6, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Y";
            this.formToolTip.SetToolTip(this.label2, "Y value of insertion point");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(6, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "X";
            this.formToolTip.SetToolTip(this.label1, "X value of insertion point");
            // 
            // checkInsPT
            // 
            this.checkInsPT.AutoSize = true;
            this.checkInsPT.Enabled = false;
            this.checkInsPT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkInsPT.Location = new System.Drawing.Point(18, 181);
            this.checkInsPT.Name = "checkInsPT";
            this.checkInsPT.Size = new System.Drawing.Size(106, 17);
            this.checkInsPT.TabIndex = 71;
            this.checkInsPT.Text = "Select on screen";
            this.formToolTip.SetToolTip(this.checkInsPT, "If checked insertion point will be set by the user on screen");
            this.checkInsPT.UseVisualStyleBackColor = true;
            this.checkInsPT.CheckedChanged += new System.EventHandler(this.checkInsPT_CheckedChanged);
            // 
            // gBox2
            // 
            this.gBox2.Controls.Add(this.txtScaleZ);
            this.gBox2.Controls.Add(this.label4);
            this.gBox2.Controls.Add(this.txtScaleY);
            this.gBox2.Controls.Add(this.label6);
            this.gBox2.Controls.Add(this.txtScaleX);
            this.gBox2.Controls.Add(this.label5);
            this.gBox2.Enabled = false;
            this.gBox2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gBox2.Location = new System.Drawing.Point(155, 204);
            this.gBox2.Name = "gBox2";
            this.gBox2.Size = new System.Drawing.Size(137, 143);
            this.gBox2.TabIndex = 119;
            this.gBox2.TabStop = false;
            this.gBox2.Text = "Scale";
            // 
            // txtScaleZ
            // 
            this.txtScaleZ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtScaleZ.Location = new System.Drawing.Point(6, 110);
            this.txtScaleZ.Name = "txtScaleZ";
            this.txtScaleZ.Size = new System.Drawing.Size(125, 20);
            this.txtScaleZ.TabIndex = 150;
            this.txtScaleZ.Text = "1";
            this.formToolTip.SetToolTip(this.txtScaleZ, "Z scale of insertion object");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(6, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "X";
            this.formToolTip.SetToolTip(this.label4, "X scale of insertion object");
            // 
            // txtScaleY
            // 
            this.txtScaleY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtScaleY.Location = new System.Drawing.Point(6, 71);
            this.txtScaleY.Name = "txtScaleY";
            this.txtScaleY.Size = new System.Drawing.Size(125, 20);
            this.txtScaleY.TabIndex = 140;
            this.txtScaleY.Text = "1";
            this.formToolTip.SetToolTip(this.txtScaleY, "Y scale of insertion object");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(6, 94);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Z";
            this.formToolTip.SetToolTip(this.label6, "Z scale of insertion object");
            // 
            // txtScaleX
            // 
            this.txtScaleX.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtScaleX.Location = new System.Drawing.Point(6, 32);
            this.txtScaleX.Name = "txtScaleX";
            this.txtScaleX.Size = new System.Drawing.Size(125, 20);
            this.txtScaleX.TabIndex = 130;
            this.txtScaleX.Text = "1";
            this.formToolTip.SetToolTip(this.txtScaleX, "X scale of insertion object");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(6, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Y";
            this.formToolTip.SetToolTip(this.label5, "Y scale of insertion object");
            // 
            // checkScale
            // 
            this.checkScale.AutoSize = true;
            this.checkScale.Enabled = false;
            this.checkScale.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkScale.Location = new System.Drawing.Point(162, 181);
            this.checkScale.Name = "checkScale";
            this.checkScale.Size = new System.Drawing.Size(106, 17);
            this.checkScale.TabIndex = 115;
            this.checkScale.Text = "Select on screen";
            this.formToolTip.SetToolTip(this.checkScale, "If checked scale will be set by the user on screen");
            this.checkScale.UseVisualStyleBackColor = true;
            this.checkScale.CheckedChanged += new System.EventHandler(this.checkScale_CheckedChanged);
            // 
            // gBox3
            // 
            this.gBox3.Controls.Add(this.textBox4);
            this.gBox3.Controls.Add(this.label7);
            this.gBox3.Enabled = false;
            this.gBox3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gBox3.Location = new System.Drawing.Point(297, 204);
            this.gBox3.Name = "gBox3";
            this.gBox3.Size = new System.Drawing.Size(120, 143);
            this.gBox3.TabIndex = 159;
            this.gBox3.TabStop = false;
            this.gBox3.Text = "Rotation";
            // 
            // textBox4
            // 
            this.textBox4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox4.Location = new System.Drawing.Point(6, 32);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(108, 20);
            this.textBox4.TabIndex = 170;
            this.textBox4.Text = "0";
            this.formToolTip.SetToolTip(this.textBox4, "The angle of rotation in degrees");
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(6, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(34, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Angle";
            this.formToolTip.SetToolTip(this.label7, "The angle of rotation in degrees");
            // 
            // checkRotation
            // 
            this.checkRotation.AutoSize = true;
            this.checkRotation.Enabled = false;
            this.checkRotation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkRotation.Location = new System.Drawing.Point(305, 181);
            this.checkRotation.Name = "checkRotation";
            this.checkRotation.Size = new System.Drawing.Size(106, 17);
            this.checkRotation.TabIndex = 155;
            this.checkRotation.Text = "Select on screen";
            this.formToolTip.SetToolTip(this.checkRotation, "If checked rotaion will be set by the user on screen");
            this.checkRotation.UseVisualStyleBackColor = true;
            this.checkRotation.CheckedChanged += new System.EventHandler(this.checkRotation_CheckedChanged);
            // 
            // chkSelect
            // 
            this.chkSelect.AutoSize = true;
            this.chkSelect.Checked = true;
            this.chkSelect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSelect.Location = new System.Drawing.Point(18, 148);
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.Size = new System.Drawing.Size(174, 17);
            this.chkSelect.TabIndex = 70;
            this.chkSelect.Text = "Select all parameters on screen";
            this.formToolTip.SetToolTip(this.chkSelect, "If checked all insert properties will be set by the user on screen");
            this.chkSelect.UseVisualStyleBackColor = true;
            this.chkSelect.CheckedChanged += new System.EventHandler(this.chkSelect_CheckedChanged);
            // 
            // gBox4
            // 
            this.gBox4.Controls.Add(this.imgblock);
            this.gBox4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gBox4.Location = new System.Drawing.Point(422, 204);
            this.gBox4.Name = "gBox4";
            this.gBox4.Size = new System.Drawing.Size(128, 143);
            this.gBox4.TabIndex = 179;
            this.gBox4.TabStop = false;
            this.gBox4.Text = "Preview";
            // 
            // imgblock
            // 
            this.imgblock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgblock.Location = new System.Drawing.Point(3, 16);
            this.imgblock.Name = "imgblock";
            this.imgblock.Size = new System.Drawing.Size(122, 124);
            this.imgblock.TabIndex = 12;
            this.imgblock.TabStop = false;
            this.formToolTip.SetToolTip(this.imgblock, "Preview of block");
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(18, 105);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(114, 13);
            this.label8.TabIndex = 21;
            this.label8.Text = "Global Attributes Mode";
            this.formToolTip.SetToolTip(this.label8, "Global attributes visibility settings");
            // 
            // comboAttributesMode
            // 
            this.comboAttributesMode.FormattingEnabled = true;
            this.comboAttributesMode.Location = new System.Drawing.Point(18, 121);
            this.comboAttributesMode.Name = "comboAttributesMode";
            this.comboAttributesMode.Size = new System.Drawing.Size(125, 21);
            this.comboAttributesMode.TabIndex = 60;
            this.formToolTip.SetToolTip(this.comboAttributesMode, "Global attributes visibility settings");
            this.comboAttributesMode.SelectedIndexChanged += new System.EventHandler(this.comboAttributesMode_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkRedifine);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.rBlockFile1);
            this.groupBox1.Controls.Add(this.rBlockFile2);
            this.groupBox1.Controls.Add(this.txtFile);
            this.groupBox1.Controls.Add(this.bSelect);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(537, 90);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Block";
            // 
            // checkRedifine
            // 
            this.checkRedifine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkRedifine.AutoSize = true;
            this.checkRedifine.ForeColor = System.Drawing.Color.Black;
            this.checkRedifine.Location = new System.Drawing.Point(386, 71);
            this.checkRedifine.Name = "checkRedifine";
            this.checkRedifine.Size = new System.Drawing.Size(69, 17);
            this.checkRedifine.TabIndex = 51;
            this.checkRedifine.Text = "Redefine";
            this.checkRedifine.UseVisualStyleBackColor = true;
            // 
            // InsertBlockDialog
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(559, 384);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkRotation);
            this.Controls.Add(this.checkScale);
            this.Controls.Add(this.comboAttributesMode);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.checkInsPT);
            this.Controls.Add(this.gBox4);
            this.Controls.Add(this.chkSelect);
            this.Controls.Add(this.gBox3);
            this.Controls.Add(this.gBox2);
            this.Controls.Add(this.gBox1);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(565, 405);
            this.Name = "InsertBlockDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Insert Block";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.InsertBlockDialog_FormClosed);
            this.gBox1.ResumeLayout(false);
            this.gBox1.PerformLayout();
            this.gBox2.ResumeLayout(false);
            this.gBox2.PerformLayout();
            this.gBox3.ResumeLayout(false);
            this.gBox3.PerformLayout();
            this.gBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgblock)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
