using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Professional.ComponentModel;
using MiviTro.Serialize;
using MiviTro.Professional.vdObjects;
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.Utilities;
using MiviTro.Professional.ConstDefines;
using MiviTro.Professional.Dialogs;

namespace MiviTro.Professional.Dialogs 
{
	public partial class frmPrintManager : System.Windows.Forms.Form 
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		protected System.Windows.Forms.PictureBox picPreview;
		protected System.Windows.Forms.Button butExit;
		protected System.Windows.Forms.GroupBox groupPrintArea;
		protected System.Windows.Forms.RadioButton radioWindow;
		protected System.Windows.Forms.RadioButton radioExtends;
		protected System.Windows.Forms.Button butPick;
		protected System.Windows.Forms.GroupBox groupBox1;
		protected System.Windows.Forms.CheckBox checkBnW;
		protected System.Windows.Forms.Button butPen;
		protected System.Windows.Forms.GroupBox groupScale;
		protected System.Windows.Forms.TextBox textDunits;
		protected System.Windows.Forms.TextBox textPunits;
		protected System.Windows.Forms.CheckBox checkFit;
		protected System.Windows.Forms.Label label2;
		protected System.Windows.Forms.Label label1;
		protected System.Windows.Forms.Label labScale;
		protected System.Windows.Forms.GroupBox groupBox2;
		protected System.Windows.Forms.RadioButton radioLand;
		protected System.Windows.Forms.RadioButton radioPortrait;
		protected System.Windows.Forms.GroupBox groupBox3;
		protected System.Windows.Forms.RadioButton radioinches;
		protected System.Windows.Forms.RadioButton radiomm;
		protected System.Windows.Forms.TextBox textMarTop;
		protected System.Windows.Forms.Label label3;
		protected System.Windows.Forms.Label label4;
		protected System.Windows.Forms.Label label5;
		protected System.Windows.Forms.TextBox textMarLeft;
		protected System.Windows.Forms.TextBox textMarRight;
		protected System.Windows.Forms.Label label6;
		protected System.Windows.Forms.TextBox textMarBottom;
		protected System.Windows.Forms.Button butPrint;
		protected System.Windows.Forms.Button butSelPrinter;
		protected System.Windows.Forms.Button butUpdate;
		protected System.Windows.Forms.CheckBox checkAsBitmap;
		protected System.Windows.Forms.RadioButton radioPreview;
		public System.Windows.Forms.RadioButton radioPreview1;
		protected System.Windows.Forms.GroupBox groupBox4;
		protected System.Windows.Forms.Button button1;
		protected System.Windows.Forms.GroupBox groupBox5;
		protected System.Windows.Forms.ComboBox comboPapers;
		protected System.Windows.Forms.TextBox textPaperW;
		protected System.Windows.Forms.CheckBox checkCustom;
		protected System.Windows.Forms.TextBox textBoxPaperH;
		protected System.Windows.Forms.Label labelPaperW;
		protected System.Windows.Forms.Label labelPapers;
		protected System.Windows.Forms.Button butUpsideDown;
		protected System.Windows.Forms.Label labelCopies;
		protected System.Windows.Forms.NumericUpDown textCopies;
		protected System.Windows.Forms.CheckBox checkGrayScale;
		protected System.Windows.Forms.CheckBox chkIgnoreGradientBG;
        public System.Windows.Forms.ToolTip formToolTip;
		protected System.Windows.Forms.CheckBox checkSaveToFile;
		protected System.Windows.Forms.GroupBox groupBox6;
		protected System.Windows.Forms.ComboBox comboSaveToFile;
		protected System.Windows.Forms.GroupBox groupBox7;
		protected System.Windows.Forms.ComboBox comboPens;
        System.Windows.Forms.Timer fitTimer = new System.Windows.Forms.Timer();


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( frmPrintManager ) );
			this.groupPrintArea = new System.Windows.Forms.GroupBox();
			this.butPick = new System.Windows.Forms.Button();
			this.radioWindow = new System.Windows.Forms.RadioButton();
			this.radioExtends = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkIgnoreGradientBG = new System.Windows.Forms.CheckBox();
			this.checkGrayScale = new System.Windows.Forms.CheckBox();
			this.checkAsBitmap = new System.Windows.Forms.CheckBox();
			this.checkBnW = new System.Windows.Forms.CheckBox();
			this.butPen = new System.Windows.Forms.Button();
			this.groupScale = new System.Windows.Forms.GroupBox();
			this.labScale = new System.Windows.Forms.Label();
			this.textDunits = new System.Windows.Forms.TextBox();
			this.textPunits = new System.Windows.Forms.TextBox();
			this.checkFit = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radioLand = new System.Windows.Forms.RadioButton();
			this.radioPortrait = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.butUpsideDown = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.textMarRight = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textMarBottom = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textMarLeft = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textMarTop = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.radioinches = new System.Windows.Forms.RadioButton();
			this.radiomm = new System.Windows.Forms.RadioButton();
			this.radioPreview = new System.Windows.Forms.RadioButton();
			this.radioPreview1 = new System.Windows.Forms.RadioButton();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.butUpdate = new System.Windows.Forms.Button();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.labelPapers = new System.Windows.Forms.Label();
			this.labelPaperW = new System.Windows.Forms.Label();
			this.textBoxPaperH = new System.Windows.Forms.TextBox();
			this.textPaperW = new System.Windows.Forms.TextBox();
			this.checkCustom = new System.Windows.Forms.CheckBox();
			this.comboPapers = new System.Windows.Forms.ComboBox();
			this.labelCopies = new System.Windows.Forms.Label();
			this.textCopies = new System.Windows.Forms.NumericUpDown();
			this.butExit = new System.Windows.Forms.Button();
			this.butSelPrinter = new System.Windows.Forms.Button();
			this.butPrint = new System.Windows.Forms.Button();
			this.picPreview = new System.Windows.Forms.PictureBox();
			this.formToolTip = new System.Windows.Forms.ToolTip( this.components );
			this.checkSaveToFile = new System.Windows.Forms.CheckBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.comboSaveToFile = new System.Windows.Forms.ComboBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.comboPens = new System.Windows.Forms.ComboBox();
			this.groupPrintArea.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupScale.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			( ( System.ComponentModel.ISupportInitialize )( this.textCopies ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize )( this.picPreview ) ).BeginInit();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.SuspendLayout();
			//
			// groupPrintArea
			//
			this.groupPrintArea.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.groupPrintArea.Controls.Add( this.butPick );
			this.groupPrintArea.Controls.Add( this.radioWindow );
			this.groupPrintArea.Controls.Add( this.radioExtends );
			this.groupPrintArea.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupPrintArea.Location = new System.Drawing.Point( 613, 791 );
			this.groupPrintArea.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.groupPrintArea.Name = "groupPrintArea";
			this.groupPrintArea.Padding = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.groupPrintArea.Size = new System.Drawing.Size( 338, 77 );
			this.groupPrintArea.TabIndex = 259;
			this.groupPrintArea.TabStop = false;
			this.groupPrintArea.Text = "Print Area";
			//
			// butPick
			//
			this.butPick.AutoSize = true;
			this.butPick.ForeColor = System.Drawing.SystemColors.ControlText;
			this.butPick.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butPick.Location = new System.Drawing.Point( 220, 22 );
			this.butPick.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.butPick.Name = "butPick";
			this.butPick.Size = new System.Drawing.Size( 105, 46 );
			this.butPick.TabIndex = 280;
			this.butPick.Text = "Pick";
			this.formToolTip.SetToolTip( this.butPick, "Select printable area on screen" );
			this.butPick.UseVisualStyleBackColor = true;
			this.butPick.Click += new System.EventHandler( this.butPick_Click );
			//
			// radioWindow
			//
			this.radioWindow.AutoSize = true;
			this.radioWindow.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radioWindow.Location = new System.Drawing.Point( 111, 26 );
			this.radioWindow.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.radioWindow.Name = "radioWindow";
			this.radioWindow.Size = new System.Drawing.Size( 90, 24 );
			this.radioWindow.TabIndex = 270;
			this.radioWindow.Text = "Window";
			this.formToolTip.SetToolTip( this.radioWindow, "Use existing window as printable area" );
			this.radioWindow.UseVisualStyleBackColor = true;
			//
			// radioExtends
			//
			this.radioExtends.AutoSize = true;
			this.radioExtends.Checked = true;
			this.radioExtends.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radioExtends.Location = new System.Drawing.Point( 9, 26 );
			this.radioExtends.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.radioExtends.Name = "radioExtends";
			this.radioExtends.Size = new System.Drawing.Size( 88, 24 );
			this.radioExtends.TabIndex = 260;
			this.radioExtends.TabStop = true;
			this.radioExtends.Text = "Extents";
			this.formToolTip.SetToolTip( this.radioExtends, "Set as printable area the extents of the drawing" );
			this.radioExtends.UseVisualStyleBackColor = true;
			this.radioExtends.CheckedChanged += new System.EventHandler( this.radioExtends_CheckedChanged );
			//
			// groupBox1
			//
			this.groupBox1.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.groupBox1.Controls.Add( this.chkIgnoreGradientBG );
			this.groupBox1.Controls.Add( this.checkGrayScale );
			this.groupBox1.Controls.Add( this.checkAsBitmap );
			this.groupBox1.Controls.Add( this.checkBnW );
			this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupBox1.Location = new System.Drawing.Point( 613, 634 );
			this.groupBox1.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.groupBox1.Size = new System.Drawing.Size( 338, 148 );
			this.groupBox1.TabIndex = 209;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Output Options";
			//
			// chkIgnoreGradientBG
			//
			this.chkIgnoreGradientBG.AutoSize = true;
			this.chkIgnoreGradientBG.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkIgnoreGradientBG.Location = new System.Drawing.Point( 12, 100 );
			this.chkIgnoreGradientBG.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.chkIgnoreGradientBG.Name = "chkIgnoreGradientBG";
			this.chkIgnoreGradientBG.Size = new System.Drawing.Size( 269, 24 );
			this.chkIgnoreGradientBG.TabIndex = 230;
			this.chkIgnoreGradientBG.Text = "Ignore gradient background color";
			this.formToolTip.SetToolTip( this.chkIgnoreGradientBG, "Do not print gradient background color" );
			this.chkIgnoreGradientBG.UseVisualStyleBackColor = true;
			this.chkIgnoreGradientBG.CheckedChanged += new System.EventHandler( this.chkIgnoreGradientBG_CheckedChanged );
			//
			// checkGrayScale
			//
			this.checkGrayScale.AutoSize = true;
			this.checkGrayScale.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkGrayScale.Location = new System.Drawing.Point( 12, 65 );
			this.checkGrayScale.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.checkGrayScale.Name = "checkGrayScale";
			this.checkGrayScale.Size = new System.Drawing.Size( 106, 24 );
			this.checkGrayScale.TabIndex = 220;
			this.checkGrayScale.Text = "Greyscale";
			this.formToolTip.SetToolTip( this.checkGrayScale, "Print as greyscale" );
			this.checkGrayScale.UseVisualStyleBackColor = true;
			this.checkGrayScale.CheckedChanged += new System.EventHandler( this.checkGrayScale_CheckedChanged );
			//
			// checkAsBitmap
			//
			this.checkAsBitmap.AutoSize = true;
			this.checkAsBitmap.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkAsBitmap.Location = new System.Drawing.Point( 178, 29 );
			this.checkAsBitmap.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.checkAsBitmap.Name = "checkAsBitmap";
			this.checkAsBitmap.Size = new System.Drawing.Size( 106, 24 );
			this.checkAsBitmap.TabIndex = 250;
			this.checkAsBitmap.Text = "As bitmap";
			this.formToolTip.SetToolTip( this.checkAsBitmap, "Print all elements on screen as bitmap e.g. text" );
			this.checkAsBitmap.UseVisualStyleBackColor = true;
			this.checkAsBitmap.CheckedChanged += new System.EventHandler( this.checkAsBitmap_CheckedChanged );
			//
			// checkBnW
			//
			this.checkBnW.AutoSize = true;
			this.checkBnW.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBnW.Location = new System.Drawing.Point( 12, 29 );
			this.checkBnW.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.checkBnW.Name = "checkBnW";
			this.checkBnW.Size = new System.Drawing.Size( 150, 24 );
			this.checkBnW.TabIndex = 210;
			this.checkBnW.Text = "Black and White";
			this.formToolTip.SetToolTip( this.checkBnW, "Print as black and white" );
			this.checkBnW.UseVisualStyleBackColor = true;
			this.checkBnW.CheckedChanged += new System.EventHandler( this.checkBnW_CheckedChanged );
			//
			// butPen
			//
			this.butPen.AutoSize = true;
			this.butPen.ForeColor = System.Drawing.SystemColors.ControlText;
			this.butPen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butPen.Location = new System.Drawing.Point( 243, 22 );
			this.butPen.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.butPen.Name = "butPen";
			this.butPen.Size = new System.Drawing.Size( 86, 46 );
			this.butPen.TabIndex = 240;
			this.butPen.Text = "Pens";
			this.butPen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip( this.butPen, "Open the Pen Assignment dialog" );
			this.butPen.UseVisualStyleBackColor = true;
			this.butPen.Click += new System.EventHandler( this.butPen_Click );
			//
			// groupScale
			//
			this.groupScale.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.groupScale.Controls.Add( this.labScale );
			this.groupScale.Controls.Add( this.textDunits );
			this.groupScale.Controls.Add( this.textPunits );
			this.groupScale.Controls.Add( this.checkFit );
			this.groupScale.Controls.Add( this.label2 );
			this.groupScale.Controls.Add( this.label1 );
			this.groupScale.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupScale.Location = new System.Drawing.Point( 613, 480 );
			this.groupScale.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.groupScale.Name = "groupScale";
			this.groupScale.Padding = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.groupScale.Size = new System.Drawing.Size( 338, 145 );
			this.groupScale.TabIndex = 179;
			this.groupScale.TabStop = false;
			this.groupScale.Text = "Scale";
			//
			// labScale
			//
			this.labScale.AutoSize = true;
			this.labScale.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labScale.Location = new System.Drawing.Point( 291, 34 );
			this.labScale.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
			this.labScale.Name = "labScale";
			this.labScale.Size = new System.Drawing.Size( 35, 20 );
			this.labScale.TabIndex = 5;
			this.labScale.Text = "mm";
			//
			// textDunits
			//
			this.textDunits.Enabled = false;
			this.textDunits.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textDunits.Location = new System.Drawing.Point( 128, 69 );
			this.textDunits.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.textDunits.Name = "textDunits";
			this.textDunits.Size = new System.Drawing.Size( 152, 26 );
			this.textDunits.TabIndex = 190;
			this.formToolTip.SetToolTip( this.textDunits, "Amount of drawing units to set printer units" );
			//
			// textPunits
			//
			this.textPunits.Enabled = false;
			this.textPunits.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textPunits.Location = new System.Drawing.Point( 128, 29 );
			this.textPunits.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.textPunits.Name = "textPunits";
			this.textPunits.Size = new System.Drawing.Size( 152, 26 );
			this.textPunits.TabIndex = 180;
			this.textPunits.Text = "1";
			this.formToolTip.SetToolTip( this.textPunits, "Amount of printer units to set drawing units" );
			//
			// checkFit
			//
			this.checkFit.AutoSize = true;
			this.checkFit.Checked = true;
			this.checkFit.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkFit.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkFit.Location = new System.Drawing.Point( 110, 109 );
			this.checkFit.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.checkFit.Name = "checkFit";
			this.checkFit.Size = new System.Drawing.Size( 115, 24 );
			this.checkFit.TabIndex = 200;
			this.checkFit.Text = "Scale to Fit";
			this.formToolTip.SetToolTip( this.checkFit, "Set printer and drawing units automatically for the printable area to fit in paper" );
			this.checkFit.UseVisualStyleBackColor = true;
			this.checkFit.CheckedChanged += new System.EventHandler( this.checkFit_CheckedChanged );
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Location = new System.Drawing.Point( 10, 74 );
			this.label2.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 112, 20 );
			this.label2.TabIndex = 1;
			this.label2.Text = "Drawing Units:";
			this.formToolTip.SetToolTip( this.label2, "Amount of drawing units to set printer units" );
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Location = new System.Drawing.Point( 10, 34 );
			this.label1.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 100, 20 );
			this.label1.TabIndex = 0;
			this.label1.Text = "Printer Units:";
			this.formToolTip.SetToolTip( this.label1, "Amount of printer units to set drawing units" );
			//
			// groupBox2
			//
			this.groupBox2.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.groupBox2.Controls.Add( this.radioLand );
			this.groupBox2.Controls.Add( this.radioPortrait );
			this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupBox2.Location = new System.Drawing.Point( 612, 217 );
			this.groupBox2.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.groupBox2.Size = new System.Drawing.Size( 339, 69 );
			this.groupBox2.TabIndex = 109;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Orientation";
			//
			// radioLand
			//
			this.radioLand.AutoSize = true;
			this.radioLand.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radioLand.Location = new System.Drawing.Point( 159, 29 );
			this.radioLand.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.radioLand.Name = "radioLand";
			this.radioLand.Size = new System.Drawing.Size( 113, 24 );
			this.radioLand.TabIndex = 120;
			this.radioLand.Text = "Landscape";
			this.radioLand.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.formToolTip.SetToolTip( this.radioLand, "Set paper as Landscape" );
			this.radioLand.UseVisualStyleBackColor = true;
			this.radioLand.CheckedChanged += new System.EventHandler( this.radioLand_CheckedChanged );
			//
			// radioPortrait
			//
			this.radioPortrait.AutoSize = true;
			this.radioPortrait.Checked = true;
			this.radioPortrait.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radioPortrait.Location = new System.Drawing.Point( 63, 29 );
			this.radioPortrait.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.radioPortrait.Name = "radioPortrait";
			this.radioPortrait.Size = new System.Drawing.Size( 85, 24 );
			this.radioPortrait.TabIndex = 110;
			this.radioPortrait.TabStop = true;
			this.radioPortrait.Text = "Portrait";
			this.formToolTip.SetToolTip( this.radioPortrait, "Set paper as Portrait" );
			this.radioPortrait.UseVisualStyleBackColor = true;
			//
			// groupBox3
			//
			this.groupBox3.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.groupBox3.Controls.Add( this.butUpsideDown );
			this.groupBox3.Controls.Add( this.button1 );
			this.groupBox3.Controls.Add( this.textMarRight );
			this.groupBox3.Controls.Add( this.label6 );
			this.groupBox3.Controls.Add( this.textMarBottom );
			this.groupBox3.Controls.Add( this.label5 );
			this.groupBox3.Controls.Add( this.textMarLeft );
			this.groupBox3.Controls.Add( this.label4 );
			this.groupBox3.Controls.Add( this.textMarTop );
			this.groupBox3.Controls.Add( this.label3 );
			this.groupBox3.Controls.Add( this.radioinches );
			this.groupBox3.Controls.Add( this.radiomm );
			this.groupBox3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupBox3.Location = new System.Drawing.Point( 612, 18 );
			this.groupBox3.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Padding = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.groupBox3.Size = new System.Drawing.Size( 339, 189 );
			this.groupBox3.TabIndex = 29;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Plot Margins";
			//
			// butUpsideDown
			//
			this.butUpsideDown.ForeColor = System.Drawing.SystemColors.ControlText;
			this.butUpsideDown.Location = new System.Drawing.Point( 14, 143 );
			this.butUpsideDown.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.butUpsideDown.Name = "butUpsideDown";
			this.butUpsideDown.Size = new System.Drawing.Size( 148, 35 );
			this.butUpsideDown.TabIndex = 90;
			this.butUpsideDown.Text = "Upside-Down";
			this.formToolTip.SetToolTip( this.butUpsideDown, "Invert drawing vertically" );
			this.butUpsideDown.UseVisualStyleBackColor = true;
			this.butUpsideDown.Click += new System.EventHandler( this.butUpsideDown_Click );
			//
			// button1
			//
			this.button1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.button1.Location = new System.Drawing.Point( 178, 143 );
			this.button1.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size( 148, 35 );
			this.button1.TabIndex = 100;
			this.button1.Text = "Center To Paper";
			this.formToolTip.SetToolTip( this.button1, "Center printable area to the center of the paper" );
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler( this.button1_Click );
			//
			// textMarRight
			//
			this.textMarRight.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textMarRight.Location = new System.Drawing.Point( 244, 103 );
			this.textMarRight.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.textMarRight.Name = "textMarRight";
			this.textMarRight.Size = new System.Drawing.Size( 80, 26 );
			this.textMarRight.TabIndex = 80;
			this.textMarRight.Text = "0";
			this.formToolTip.SetToolTip( this.textMarRight, "Right margin of the printable area to the paper\'s edge" );
			//
			// label6
			//
			this.label6.AutoSize = true;
			this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label6.Location = new System.Drawing.Point( 178, 109 );
			this.label6.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size( 51, 20 );
			this.label6.TabIndex = 8;
			this.label6.Text = "Right:";
			this.formToolTip.SetToolTip( this.label6, "Right margin of the printable area to the papers edge" );
			//
			// textMarBottom
			//
			this.textMarBottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textMarBottom.Location = new System.Drawing.Point( 244, 65 );
			this.textMarBottom.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.textMarBottom.Name = "textMarBottom";
			this.textMarBottom.Size = new System.Drawing.Size( 80, 26 );
			this.textMarBottom.TabIndex = 60;
			this.textMarBottom.Text = "0";
			this.formToolTip.SetToolTip( this.textMarBottom, "Bottom margin of the printable area to the paper\'s edge" );
			//
			// label5
			//
			this.label5.AutoSize = true;
			this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label5.Location = new System.Drawing.Point( 178, 71 );
			this.label5.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 65, 20 );
			this.label5.TabIndex = 6;
			this.label5.Text = "Bottom:";
			this.formToolTip.SetToolTip( this.label5, "Bottom margin of the printable area to the papers edge" );
			//
			// textMarLeft
			//
			this.textMarLeft.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textMarLeft.Location = new System.Drawing.Point( 80, 103 );
			this.textMarLeft.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.textMarLeft.Name = "textMarLeft";
			this.textMarLeft.Size = new System.Drawing.Size( 80, 26 );
			this.textMarLeft.TabIndex = 70;
			this.textMarLeft.Text = "0";
			this.formToolTip.SetToolTip( this.textMarLeft, "Left margin of the printable area to the paper\'s edge" );
			//
			// label4
			//
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label4.Location = new System.Drawing.Point( 12, 109 );
			this.label4.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 41, 20 );
			this.label4.TabIndex = 4;
			this.label4.Text = "Left:";
			this.formToolTip.SetToolTip( this.label4, "Left margin of the printable area to the papers edge" );
			//
			// textMarTop
			//
			this.textMarTop.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textMarTop.Location = new System.Drawing.Point( 80, 65 );
			this.textMarTop.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.textMarTop.Name = "textMarTop";
			this.textMarTop.Size = new System.Drawing.Size( 80, 26 );
			this.textMarTop.TabIndex = 50;
			this.textMarTop.Text = "0";
			this.formToolTip.SetToolTip( this.textMarTop, "Top margin of the printable area to the paper\'s edge" );
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label3.Location = new System.Drawing.Point( 12, 71 );
			this.label3.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 40, 20 );
			this.label3.TabIndex = 2;
			this.label3.Text = "Top:";
			this.formToolTip.SetToolTip( this.label3, "Top margin of the printable area to the papers edge" );
			//
			// radioinches
			//
			this.radioinches.AutoSize = true;
			this.radioinches.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radioinches.Location = new System.Drawing.Point( 160, 29 );
			this.radioinches.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.radioinches.Name = "radioinches";
			this.radioinches.Size = new System.Drawing.Size( 80, 24 );
			this.radioinches.TabIndex = 40;
			this.radioinches.TabStop = true;
			this.radioinches.Text = "inches";
			this.formToolTip.SetToolTip( this.radioinches, "Use inches" );
			this.radioinches.UseVisualStyleBackColor = true;
			//
			// radiomm
			//
			this.radiomm.AutoSize = true;
			this.radiomm.Checked = true;
			this.radiomm.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radiomm.Location = new System.Drawing.Point( 90, 29 );
			this.radiomm.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.radiomm.Name = "radiomm";
			this.radiomm.Size = new System.Drawing.Size( 60, 24 );
			this.radiomm.TabIndex = 30;
			this.radiomm.TabStop = true;
			this.radiomm.Text = "mm";
			this.formToolTip.SetToolTip( this.radiomm, "Use milimeters" );
			this.radiomm.UseVisualStyleBackColor = true;
			this.radiomm.CheckedChanged += new System.EventHandler( this.radiomm_CheckedChanged );
			//
			// radioPreview
			//
			this.radioPreview.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.radioPreview.AutoSize = true;
			this.radioPreview.Checked = true;
			this.radioPreview.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radioPreview.Location = new System.Drawing.Point( 14, 25 );
			this.radioPreview.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.radioPreview.Name = "radioPreview";
			this.radioPreview.Size = new System.Drawing.Size( 78, 24 );
			this.radioPreview.TabIndex = 10;
			this.radioPreview.TabStop = true;
			this.radioPreview.Text = "Partial";
			this.formToolTip.SetToolTip( this.radioPreview, "Only display the area of the paper to be printed with a rectangle" );
			this.radioPreview.UseVisualStyleBackColor = true;
			this.radioPreview.CheckedChanged += new System.EventHandler( this.radioPreview_CheckedChanged );
			//
			// radioPreview1
			//
			this.radioPreview1.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.radioPreview1.AutoSize = true;
			this.radioPreview1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radioPreview1.Location = new System.Drawing.Point( 118, 25 );
			this.radioPreview1.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.radioPreview1.Name = "radioPreview1";
			this.radioPreview1.Size = new System.Drawing.Size( 59, 24 );
			this.radioPreview1.TabIndex = 20;
			this.radioPreview1.Text = "Full";
			this.formToolTip.SetToolTip( this.radioPreview1, "Show the full preview of the print" );
			this.radioPreview1.UseVisualStyleBackColor = true;
			//
			// groupBox4
			//
			this.groupBox4.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.groupBox4.Controls.Add( this.radioPreview1 );
			this.groupBox4.Controls.Add( this.radioPreview );
			this.groupBox4.Controls.Add( this.butUpdate );
			this.groupBox4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupBox4.Location = new System.Drawing.Point( 26, 972 );
			this.groupBox4.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Padding = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.groupBox4.Size = new System.Drawing.Size( 321, 63 );
			this.groupBox4.TabIndex = 9;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Preview Options";
			//
			// butUpdate
			//
			this.butUpdate.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.butUpdate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.butUpdate.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.butUpdate.Location = new System.Drawing.Point( 188, 22 );
			this.butUpdate.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.butUpdate.Name = "butUpdate";
			this.butUpdate.Size = new System.Drawing.Size( 105, 35 );
			this.butUpdate.TabIndex = 290;
			this.butUpdate.Text = "Update";
			this.butUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip( this.butUpdate, "Update the print preview by the print properties" );
			this.butUpdate.UseVisualStyleBackColor = true;
			this.butUpdate.Click += new System.EventHandler( this.butUpdate_Click );
			//
			// groupBox5
			//
			this.groupBox5.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.groupBox5.Controls.Add( this.labelPapers );
			this.groupBox5.Controls.Add( this.labelPaperW );
			this.groupBox5.Controls.Add( this.textBoxPaperH );
			this.groupBox5.Controls.Add( this.textPaperW );
			this.groupBox5.Controls.Add( this.checkCustom );
			this.groupBox5.Controls.Add( this.comboPapers );
			this.groupBox5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupBox5.Location = new System.Drawing.Point( 612, 335 );
			this.groupBox5.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Padding = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.groupBox5.Size = new System.Drawing.Size( 339, 135 );
			this.groupBox5.TabIndex = 139;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Paper";
			//
			// labelPapers
			//
			this.labelPapers.AutoSize = true;
			this.labelPapers.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelPapers.Location = new System.Drawing.Point( 292, 78 );
			this.labelPapers.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
			this.labelPapers.Name = "labelPapers";
			this.labelPapers.Size = new System.Drawing.Size( 35, 20 );
			this.labelPapers.TabIndex = 5;
			this.labelPapers.Text = "mm";
			this.formToolTip.SetToolTip( this.labelPapers, "Paper size unit" );
			//
			// labelPaperW
			//
			this.labelPaperW.AutoSize = true;
			this.labelPaperW.Enabled = false;
			this.labelPaperW.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelPaperW.Location = new System.Drawing.Point( 186, 80 );
			this.labelPaperW.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
			this.labelPaperW.Name = "labelPaperW";
			this.labelPaperW.Size = new System.Drawing.Size( 25, 20 );
			this.labelPaperW.TabIndex = 4;
			this.labelPaperW.Text = "by";
			//
			// textBoxPaperH
			//
			this.textBoxPaperH.Enabled = false;
			this.textBoxPaperH.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textBoxPaperH.Location = new System.Drawing.Point( 224, 74 );
			this.textBoxPaperH.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.textBoxPaperH.Name = "textBoxPaperH";
			this.textBoxPaperH.Size = new System.Drawing.Size( 56, 26 );
			this.textBoxPaperH.TabIndex = 170;
			this.formToolTip.SetToolTip( this.textBoxPaperH, "Custom paper size height" );
			this.textBoxPaperH.TextChanged += new System.EventHandler( this.textBoxPaperH_TextChanged );
			//
			// textPaperW
			//
			this.textPaperW.Enabled = false;
			this.textPaperW.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textPaperW.Location = new System.Drawing.Point( 117, 74 );
			this.textPaperW.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.textPaperW.Name = "textPaperW";
			this.textPaperW.Size = new System.Drawing.Size( 56, 26 );
			this.textPaperW.TabIndex = 160;
			this.formToolTip.SetToolTip( this.textPaperW, "Custom paper size width" );
			this.textPaperW.TextChanged += new System.EventHandler( this.textPaperW_TextChanged );
			//
			// checkCustom
			//
			this.checkCustom.AutoSize = true;
			this.checkCustom.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkCustom.Location = new System.Drawing.Point( 14, 77 );
			this.checkCustom.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.checkCustom.Name = "checkCustom";
			this.checkCustom.Size = new System.Drawing.Size( 90, 24 );
			this.checkCustom.TabIndex = 150;
			this.checkCustom.Text = "Custom";
			this.formToolTip.SetToolTip( this.checkCustom, "Use custom paper size" );
			this.checkCustom.UseVisualStyleBackColor = true;
			this.checkCustom.CheckedChanged += new System.EventHandler( this.checkCustom_CheckedChanged );
			//
			// comboPapers
			//
			this.comboPapers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPapers.Location = new System.Drawing.Point( 14, 32 );
			this.comboPapers.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.comboPapers.Name = "comboPapers";
			this.comboPapers.Size = new System.Drawing.Size( 312, 28 );
			this.comboPapers.TabIndex = 140;
			this.formToolTip.SetToolTip( this.comboPapers, "Select predifined paper size" );
			this.comboPapers.SelectedIndexChanged += new System.EventHandler( this.comboPapers_SelectedIndexChanged );
			//
			// labelCopies
			//
			this.labelCopies.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.labelCopies.AutoSize = true;
			this.labelCopies.Location = new System.Drawing.Point( 630, 298 );
			this.labelCopies.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
			this.labelCopies.Name = "labelCopies";
			this.labelCopies.Size = new System.Drawing.Size( 148, 20 );
			this.labelCopies.TabIndex = 14;
			this.labelCopies.Text = "Number of Copies : ";
			this.formToolTip.SetToolTip( this.labelCopies, "Number of copies to be printed" );
			//
			// textCopies
			//
			this.textCopies.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.textCopies.Location = new System.Drawing.Point( 787, 295 );
			this.textCopies.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.textCopies.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
			this.textCopies.Name = "textCopies";
			this.textCopies.Size = new System.Drawing.Size( 62, 26 );
			this.textCopies.TabIndex = 130;
			this.formToolTip.SetToolTip( this.textCopies, "Number of copies to be printed" );
			this.textCopies.Value = new decimal( new int[] {
            1,
            0,
            0,
            0} );
			//
			// butExit
			//
			this.butExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.butExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butExit.Location = new System.Drawing.Point( 834, 991 );
			this.butExit.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size( 105, 38 );
			this.butExit.TabIndex = 320;
			this.butExit.Text = "Exit";
			this.butExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.formToolTip.SetToolTip( this.butExit, "Exit dialog" );
			this.butExit.UseVisualStyleBackColor = true;
			this.butExit.Click += new System.EventHandler( this.butExit_Click );
			//
			// butSelPrinter
			//
			this.butSelPrinter.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.butSelPrinter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butSelPrinter.Location = new System.Drawing.Point( 654, 991 );
			this.butSelPrinter.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.butSelPrinter.Name = "butSelPrinter";
			this.butSelPrinter.Size = new System.Drawing.Size( 158, 38 );
			this.butSelPrinter.TabIndex = 310;
			this.butSelPrinter.Text = "Select Printer";
			this.butSelPrinter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip( this.butSelPrinter, "Select printer to print with" );
			this.butSelPrinter.UseVisualStyleBackColor = true;
			this.butSelPrinter.Click += new System.EventHandler( this.butSelPrinter_Click );
			//
			// butPrint
			//
			this.butPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.butPrint.AutoSize = true;
			this.butPrint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.butPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butPrint.Location = new System.Drawing.Point( 527, 991 );
			this.butPrint.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.butPrint.MinimumSize = new System.Drawing.Size( 105, 38 );
			this.butPrint.Name = "butPrint";
			this.butPrint.Size = new System.Drawing.Size( 105, 38 );
			this.butPrint.TabIndex = 300;
			this.butPrint.Text = "Print";
			this.butPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.formToolTip.SetToolTip( this.butPrint, "Print with selected properties" );
			this.butPrint.UseVisualStyleBackColor = true;
			this.butPrint.Click += new System.EventHandler( this.butPrint_Click );
			//
			// picPreview
			//
			this.picPreview.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.picPreview.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.picPreview.Location = new System.Drawing.Point( 26, 14 );
			this.picPreview.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.picPreview.Name = "picPreview";
			this.picPreview.Size = new System.Drawing.Size( 565, 938 );
			this.picPreview.TabIndex = 0;
			this.picPreview.TabStop = false;
			//
			// checkSaveToFile
			//
			this.checkSaveToFile.AutoSize = true;
			this.checkSaveToFile.Location = new System.Drawing.Point( 9, 29 );
			this.checkSaveToFile.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.checkSaveToFile.Name = "checkSaveToFile";
			this.checkSaveToFile.Size = new System.Drawing.Size( 22, 21 );
			this.checkSaveToFile.TabIndex = 321;
			this.checkSaveToFile.UseVisualStyleBackColor = true;
			this.checkSaveToFile.CheckedChanged += new System.EventHandler( this.checkSaveToFile_CheckedChanged );
			//
			// groupBox6
			//
			this.groupBox6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox6.Controls.Add( this.comboSaveToFile );
			this.groupBox6.Controls.Add( this.checkSaveToFile );
			this.groupBox6.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupBox6.Location = new System.Drawing.Point( 367, 972 );
			this.groupBox6.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Padding = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.groupBox6.Size = new System.Drawing.Size( 138, 63 );
			this.groupBox6.TabIndex = 322;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Save to file";
			//
			// comboSaveToFile
			//
			this.comboSaveToFile.FormattingEnabled = true;
			this.comboSaveToFile.Location = new System.Drawing.Point( 40, 22 );
			this.comboSaveToFile.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.comboSaveToFile.Name = "comboSaveToFile";
			this.comboSaveToFile.Size = new System.Drawing.Size( 86, 28 );
			this.comboSaveToFile.TabIndex = 322;
			this.comboSaveToFile.SelectedIndexChanged += new System.EventHandler( this.comboSaveToFile_SelectedIndexChanged );
			//
			// groupBox7
			//
			this.groupBox7.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.groupBox7.Controls.Add( this.comboPens );
			this.groupBox7.Controls.Add( this.butPen );
			this.groupBox7.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupBox7.Location = new System.Drawing.Point( 613, 878 );
			this.groupBox7.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Padding = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.groupBox7.Size = new System.Drawing.Size( 338, 72 );
			this.groupBox7.TabIndex = 323;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Pen Assigments";
			//
			// comboPens
			//
			this.comboPens.FormattingEnabled = true;
			this.comboPens.Location = new System.Drawing.Point( 9, 23 );
			this.comboPens.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.comboPens.Name = "comboPens";
			this.comboPens.Size = new System.Drawing.Size( 226, 28 );
			this.comboPens.TabIndex = 241;
			this.comboPens.SelectedIndexChanged += new System.EventHandler( this.comboPens_SelectedIndexChanged );
			//
			// frmPrintManager
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF( 9F, 20F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.butExit;
			this.ClientSize = new System.Drawing.Size( 975, 1044 );
			this.Controls.Add( this.groupBox7 );
			this.Controls.Add( this.groupBox6 );
			this.Controls.Add( this.textCopies );
			this.Controls.Add( this.labelCopies );
			this.Controls.Add( this.groupBox5 );
			this.Controls.Add( this.butSelPrinter );
			this.Controls.Add( this.butPrint );
			this.Controls.Add( this.groupBox3 );
			this.Controls.Add( this.groupBox2 );
			this.Controls.Add( this.groupScale );
			this.Controls.Add( this.groupBox1 );
			this.Controls.Add( this.groupPrintArea );
			this.Controls.Add( this.butExit );
			this.Controls.Add( this.picPreview );
			this.Controls.Add( this.groupBox4 );
			this.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size( 997, 1100 );
			this.Name = "frmPrintManager";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Print Manager";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.frmPrintManager_FormClosing );
			this.Shown += new System.EventHandler( this.frmPrintManager_Shown );
			this.ResizeBegin += new System.EventHandler( this.frmPrintManager_ResizeBegin );
			this.ResizeEnd += new System.EventHandler( this.frmPrintManager_ResizeEnd );
			this.Resize += new System.EventHandler( this.frmPrintManager_Resize );
			this.groupPrintArea.ResumeLayout( false );
			this.groupPrintArea.PerformLayout();
			this.groupBox1.ResumeLayout( false );
			this.groupBox1.PerformLayout();
			this.groupScale.ResumeLayout( false );
			this.groupScale.PerformLayout();
			this.groupBox2.ResumeLayout( false );
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout( false );
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout( false );
			this.groupBox4.PerformLayout();
			this.groupBox5.ResumeLayout( false );
			this.groupBox5.PerformLayout();
			( ( System.ComponentModel.ISupportInitialize )( this.textCopies ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.picPreview ) ).EndInit();
			this.groupBox6.ResumeLayout( false );
			this.groupBox6.PerformLayout();
			this.groupBox7.ResumeLayout( false );
			this.groupBox7.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();
		}
		#endregion
	}
}
