/*
 * Runs a print dialog that mirrors the settings of a vdPrint object in form controls and draws a
 * preview bitmap of the result. Two methods carry all traffic between them: PrinterToForm copies
 * printer state into the controls, and FormToPrinter parses the controls back into the printer.
 * Nearly every control handler calls FormToPrinter and then PrintPreview, which only marks the
 * preview stale; the bitmap is rebuilt in the next Paint of the picture box. The caller must call
 * InitializeExtra with the printer before LoadDialog, because LoadDialog and most handlers read
 * that printer. Lengths on the printer side are in hundredths of an inch and are shown in the
 * fields as millimetres or inches.
 */
using System;
using System.IO;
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
using MiviTro.Render;
using MiviTro.Generics;
using System.Security.Policy;
using System.ComponentModel;

namespace MiviTro.Professional.Dialogs 
{
	/// <summary>
	/// This class is the default print manager dialog of mivitro. 
	/// It displays the customized print properties and a preview.
	/// But you can Write your own print manager. You can step and test the steps of this form to write your own.
	/// </summary>
	[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.Assert,Window=System.Security.Permissions.UIPermissionWindow.AllWindows)]
	[System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Assert,Name="FullTrust")]
	public partial class frmPrintManager : System.Windows.Forms.Form 
	{
#region Variables
		/// <summary>
		/// When true, the Print button only closes the form with OK, without printing, and the
		/// buttons read OK and Cancel.
		/// </summary>
		private bool mOnlyDialogResult=false;
		private Orientation morientation;
		/// <summary>
		/// Unit of the margin, paper and drawing-unit text fields; it starts as mm, the first enum
		/// value.
		/// </summary>
		internal Plot mplot;	
		/// <summary>
		/// Set to false by PrinterToForm while it fills the controls, so that the unit radio and
		/// paper combo handlers do nothing during the fill.
		/// </summary>
		private bool mFireChangedEvent =true;
		internal PrintArea mArea=PrintArea.Window;
		internal bool mScaleToFit;
		internal bool mPenAsigmentInches;
		/// <summary>
		/// Set by InitializeExtra; several handlers use it without a null check, so it must be set
		/// before the form is shown.
		/// </summary>
		protected vdPrint mprinter;
		/// <summary>
		/// Re-entrancy flag for the black-and-white and greyscale boxes, which clear each other.
		/// </summary>
		private bool exit;
		/// <summary>
		/// True when the preview bitmap is out of date; picPreview_Paint rebuilds the bitmap only
		/// while this is set.
		/// </summary>
		private bool mNeedNewImage =true;
		/// <summary>
		/// While true, FormToPrinter returns at once, so handlers that fire as PrinterToForm sets
		/// controls cannot write half-filled values back into the printer.
		/// </summary>
		private bool IsPrinterToForm =false;

        /// <summary>
        /// Shared by every instance of the form. A zero width or height turns off the matching
        /// custom paper size clamp in the TextChanged handlers.
        /// </summary>
        private static Rectangle mFormMaximumPaperSize = new Rectangle(0, 0, 0, 0);

		
		/// <summary>
		/// Forces a partial preview while the user drags the form's border, whatever mPartial says.
		/// </summary>
		internal bool mPartialForce=false;

		/// <summary>
		/// True for the Partial preview radio, false for Full.
		/// </summary>
		internal bool mPartial=true;
		/// <summary>
		/// Default print manager form constructor.
		/// </summary>
		public frmPrintManager()
		{
			// 
			// Required for Windows Form Designer support
			//
            if (Render.vdRenderGlobalProperties.ScreenScale == 1 && Render.vdRenderGlobalProperties.ScreenScale * Render.vdRenderGlobalProperties.ScreenDPI / 96 > 2.0)
                this.Font = new Font(this.Font.FontFamily, this.Font.Size * 0.7f);
            
			// The font must be set before the controls are built, so that they take the smaller
			// size. When the screen scale is 1 and the DPI is above 192 (twice 96), the font is
			// reduced to 70 percent.
			InitializeComponent();
         
            butPick.Image = MiviTro.Professional.Resources.ResourcesEx.click;
            butPen.Image = MiviTro.Professional.Resources.ResourcesEx.penwidth;
            butUpdate.Image = MiviTro.Professional.Resources.ResourcesEx.layer_redraw;
            butExit.Image = MiviTro.Professional.Resources.ResourcesEx.accept;
            this.butSelPrinter.Image = MiviTro.Professional.Resources.ResourcesEx.select_printer1;
            this.butPrint.Image = MiviTro.Professional.Resources.ResourcesEx.printer;
            

            // Makes sure the Exit button plus a 15 pixel gap fits in the client area. With Exit at
            // Y 991 and height 38, the offset is 1044, which equals the designed client height, so
            // nothing changes. If the offset were 1065, the distance would be -21 and the minimum
            // height would grow by 21.
            int verticalOffset = this.butExit.Location.Y + this.butExit.Size.Height + 15;
            int distance = ClientSize.Height - verticalOffset;
            if (distance < 0)
            {
                
                SuspendLayout();
                this.MinimumSize = new Size(MinimumSize.Width, Size.Height - distance);
                ResumeLayout(false);
                PerformLayout();
            }
		}
		/// <summary>
		/// Sets the printable area.
		/// </summary>
		internal PrintArea Area
		{
			get
			{
				return mArea;
			}
			set
			{
				mArea=value;
				// Checking a radio fires radioExtends_CheckedChanged, which sets Area again. It
				// then stops, because a radio that is already checked raises no further event.
				if (value==PrintArea.Extends)
				{
					this.radioExtends.Checked=true;
				}
				else
				{
					this.radioWindow.Checked=true;
				}
			}
		}

        /// <summary>
        /// Gets or sets the maximum paper size allowed
        /// </summary>
        public static Rectangle FormMaximumPaperSize
        {
            get { return mFormMaximumPaperSize; }
            // Only width and height are kept; the origin is always reset to 0,0.
            set { mFormMaximumPaperSize =new Rectangle(0,0
                ,value.Width,value.Height); }
        }
#endregion
		/// <summary>
		/// Provide extra initialization of the form.
		/// </summary>
		/// <param name="printer">printer object of your MiviTro editor</param>
		public void InitializeExtra(vdPrint printer)
		{
			mprinter=printer;
            // The timer runs one deferred refresh after the save-to-file box is toggled. The
            // handler is removed before it is added, so calling this method more than once does
            // not make each tick run twice.
            fitTimer.Interval = 50;
            fitTimer.Tick -= MTimer_Tick;
            fitTimer.Tick += MTimer_Tick;
            fitTimer.Enabled = false;
		}

		private void frmPrintManager_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
            // Detaches the tick handler so that a tick queued after closing does not touch the
            // closed form.
            fitTimer.Tick -= MTimer_Tick;
		}
		#region HideForLayoutPrinting()
		internal void HideForLayoutPrinting()
		{
			groupPrintArea.Visible=false;
			butExit.Visible=false;
			butPrint.Visible=false;
			butSelPrinter.Visible=false;
			labelCopies.Visible=false;
			textCopies.Visible=false;

			// Hides the print, copies, preview and save controls so the form can act as an
			// embedded settings panel for layouts. It then clears the minimum size so the form is
			// allowed to shrink.
			this.SuspendLayout();
			this.groupBox4.Visible=false;
			this.groupBox6.Visible=false;
            this.MinimumSize= new Size(0,0);
			// Shrinks the form by the height left below the pen group. For example, a client
			// height of 1044, a preview top of 14 and a pen group bottom of 950 gives 80 pixels to
			// remove.
			int toAdd=ClientSize.Height- picPreview.Top-this.groupBox7.Bottom;
			this.Size-= new Size(0,toAdd);
			this.ResumeLayout(false);
		}
		#endregion
		#region LoadDialog()

		public void LoadDialog()
		{
			// An empty drawing-units field is seeded from the printer's scale denominator with six
			// decimals, before any other sync runs.
			if (this.textDunits.Text=="")
			{
				this.textDunits.Text= LUnits.DefaultTypeConverter.FormatDecimalPrecision(mprinter.PrintScale.Denumerator, 6, 
                    LUnits.LZeroSuppression.DecimalTrailing);
			}
			// The printer state is pulled into the controls first. It is then pushed back so that
			// the printer holds the parsed and rounded values, and only after that is the preview
			// requested.
			PrinterToForm();
			FormToPrinter();
            PrintPreview();

            // In this state the Checked setter either makes no change or reaches the handler's
            // early return, because the save-to-file combo is still enabled.
            checkSaveToFile.Checked= mprinter.IsFileExport;
			// Passing false keeps the printer name as it is; only a user toggle may clear it.
			UpdateToFileProps(false);
			checkSaveToFile.CheckedChanged+= new EventHandler(this.checkSaveToFile_CheckedChanged);
			comboSaveToFile.Enabled=checkSaveToFile.Checked;
			FillSaveToImageCombo();
			FillPenAssigmentsCombo();
		}


		#endregion
		#region FillPenAssigmentsCombo()

		private MiviTro.Professional.vdCollections.StringArray GetFilesFromSupportPath(string path,string extension)
		{
			// Returns null when there is no printer or document; the caller treats null like an
			// empty list.
			if (mprinter==null || mprinter.Document==null)
				return null;
			
			MiviTro.Professional.vdCollections.StringArray retVal = new MiviTro.Professional.vdCollections.StringArray();
			MiviTro.Professional.vdCollections.StringArray dirs = new MiviTro.Professional.vdCollections.StringArray();
			// Path entries are separated by semicolons. Each entry is trimmed of spaces and of
			// trailing directory separators, and empty or missing folders are skipped.
			string [] cols =path.Split(';');
			foreach(string col in cols)
			{
				string dir =col.Trim();
				dir =dir.TrimEnd(Path.DirectorySeparatorChar) ;
				if (dir=="") continue;
				if (dirs.Contains(dir,true)) continue;
				if (!Directory.Exists(dir)) continue;
				// Only file names are collected, without their folder. A name found in several
				// folders is listed once, taken from the first folder in path order.
				foreach (string fileName in Directory.GetFiles(dir, extension))
				{
					string fileField=System.IO.Path.GetFileName(fileName);
					if(!retVal.Contains(fileField,true))
						retVal.AddItem(fileField);
				}
			}
			return retVal;
		}

        private void comboPens_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string file = (string) comboPens.SelectedItem;
            // Choosing None resets the style table to its initial state. This happens only when
            // real pen files are listed besides None.
            if (file.Equals("none", StringComparison.InvariantCultureIgnoreCase) && comboPens.Items.Count > 1)
            {
                mprinter.PrintStyleTable.Initialize();
                return;
            }

            if (mprinter == null || mprinter.Layout == null || mprinter.Document == null)
                return;

            // The check for the extension is case-sensitive, so "pens.CTB" gets a second ".ctb"
            // appended.
            if (!file.EndsWith(".ctb"))
                file += ".ctb";

            string valstr = "";
            // FindFile turns the bare name into a full path, using the document's search rules.
            // When it finds no file, nothing is imported and the current table stays.
            if (mprinter.Document.FindFile(file, out valstr))
                mprinter.PrintStyleTable.Import(valstr);
        }

		private void FillPenAssigmentsCombo()
		{
			if (mprinter==null || mprinter.Layout==null || mprinter.Document==null)
				return;
			// Pen files are searched in this order: the document support path, the drawing's
			// folder, the startup path and the executable's folder.
			string supportPath=mprinter.Document.SupportPath;
			supportPath += ";"+ vdGlobals.GetDirectoryName(mprinter.Document.FileName);
			supportPath+=";"+Application.StartupPath;
			supportPath+=";"+Path.GetDirectoryName(Application.ExecutablePath);
			MiviTro.Professional.vdCollections.StringArray col=GetFilesFromSupportPath(supportPath,"*.ctb");
			comboPens.Items.Clear();
			// None is always item 0, which is the fallback selection below.
			comboPens.Items.Add("None");
			if (col !=null && col.Count>0)
			{
				foreach (string field in col)
					comboPens.Items.Add(field);				
			}

			// The active table's name is added even when no file for it was found, unless the name
			// starts with an underscore.
			if  (!mprinter.PrintStyleTable.Name.StartsWith("_") && !comboPens.Items.Contains(mprinter.PrintStyleTable.Name))
				comboPens.Items.Add(mprinter.PrintStyleTable.Name);

            this.comboPens.DropDownWidth = DropDownWidth(this.comboPens);

			// A pen file name stored on the layout takes priority over the table's own name.
			// Setting SelectedIndex fires comboPens_SelectedIndexChanged, which imports the chosen
			// file or resets the table for None.
			vdXProperty mxp= mprinter.Layout.XProperties.FindName("VD_EX_PRINTER_DWG_STYLE_SHEET");
			if (mxp!=null) 
			{
				string penFile= (string)mxp.PropValue;
				// An empty stored name selects None.
				if (penFile=="")
				{
					comboPens.SelectedIndex=0;
				}
				else
				{
					
					penFile=penFile.Trim();
					int index=0;
					foreach (string conten in comboPens.Items)
					{
						if (penFile.Equals(conten,StringComparison.InvariantCultureIgnoreCase))
						{
							comboPens.SelectedIndex=index;
							return;
						}
						index++;
					}
				}
			}
			else
			{
				string penFile= mprinter.PrintStyleTable.Name;
                int index = 0;
                foreach (string nvp in comboPens.Items)
                {
                    if (penFile.Equals(nvp, StringComparison.InvariantCultureIgnoreCase))
                    {
                        comboPens.SelectedIndex = index;
                        return;
                    }
                    index++;
                }
			}
			// Reached when no item matches; selects None.
			comboPens.SelectedIndex=0;
		}

        private int DropDownWidth(ComboBox myCombo)
        {
            // Returns the pixel width of the widest item text in the combo's font, or 0 for an
            // empty combo.
            int maxWidth = 0;
            int temp = 0;
            foreach (var obj in myCombo.Items)
            {
                temp = System.Windows.Forms.TextRenderer.MeasureText(obj.ToString(), myCombo.Font).Width;
                if (temp > maxWidth)
                {
                    maxWidth = temp;
                }
            }
            return maxWidth;
        }
		#endregion
		#region FillSaveToImageCombo()

		private void FillSaveToImageCombo()
		{
			// The item order must match the index mapping below. FixPrinterNameFromCombo also
			// turns the lowercased item into the extension, so "HPG" becomes "*.hpg".
			comboSaveToFile.Items.Clear();
			comboSaveToFile.Items.Add("SVG");
			comboSaveToFile.Items.Add("PDF");
			comboSaveToFile.Items.Add("HPG");
			comboSaveToFile.Items.Add("EMF");
			comboSaveToFile.Items.Add("BMP");
			comboSaveToFile.Items.Add("GIF");
			comboSaveToFile.Items.Add("JPG");
			comboSaveToFile.Items.Add("TIF");
			comboSaveToFile.Items.Add("PNG");

			// Setting SelectedIndex fires comboSaveToFile_SelectedIndexChanged. That handler
			// rewrites the printer name only when the printer is already in file-export mode.
			if (mprinter.IsSvgExport)
			{
				comboSaveToFile.SelectedIndex =0;
			}
			else if (mprinter.IsPdfExport)
			{
				comboSaveToFile.SelectedIndex =1;
			}
			else if (mprinter.IsHPGLExport)
			{
				comboSaveToFile.SelectedIndex =2;
			}
			else if (mprinter.IsEmfExport)
			{
				comboSaveToFile.SelectedIndex =3;
			}
			else if (mprinter.IsBmpExport)
			{
				comboSaveToFile.SelectedIndex =4;
			}
			else if (mprinter.IsGifExport)
			{
				comboSaveToFile.SelectedIndex =5;
			}
			else if (mprinter.IsJpgExport)
			{
				comboSaveToFile.SelectedIndex =6;
			}
			else if (mprinter.IsTifExport)
			{
				comboSaveToFile.SelectedIndex =7;
			}
			else if (mprinter.IsPngExport)
			{
				comboSaveToFile.SelectedIndex =8;
			}
			else
			{
				// PDF is chosen when no export type matches.
				comboSaveToFile.SelectedIndex =1;
			}
		}

		private void UpdateToFileProps(bool resetPrinter)
		{
			// The title shows the printer name in parentheses, with a translated label.
			this.Text ="  (" +MiviTro.Serialize.GlobalizedDictionary.Dictionary["Printer Name: "]+ mprinter.PrinterName+")";
			butPrint.Text=MiviTro.Serialize.GlobalizedDictionary.Dictionary["Print"];
			butSelPrinter.Visible=true;
			// When saving to a file, the Print button becomes "Save to file" and printer selection
			// is hidden.
			if (checkSaveToFile.Checked)
			{
				butPrint.Text=MiviTro.Serialize.GlobalizedDictionary.Dictionary["Save to file"];
				butSelPrinter.Visible=false;
			}
			else if (resetPrinter)
			{
				// The printer name is cleared only when leaving file mode with resetPrinter set,
				// which is the case when the user unticks the box.
				mprinter.PrinterName="";
			}
			// Dialog-result-only mode replaces both button texts, whichever mode was set above.
			if (mOnlyDialogResult)
			{
				butExit.Text=MiviTro.Serialize.GlobalizedDictionary.Dictionary["Cancel"];
				butPrint.Text=MiviTro.Serialize.GlobalizedDictionary.Dictionary["OK"];
			}
		}
		#endregion
		#region Show(MiviTro.Professional.vdObjects.vdPrint printer)
		/// <summary>
		/// Show the dialog.
		/// </summary>
		/// <param name="printer">Printer of the drawing you want to print</param>
		/// <returns></returns>
		public static DialogResult Show(vdPrint printer)
		{
            return frmPrintManager.Show(printer, false);
		}
        /// <summary>
        /// Show the dialog.
        /// </summary>
        /// <param name="printer">Printer of the drawing you want to print</param>
        /// <param name="OnlyDialogResult">print will not be executed.The form wiil cotrol only the dialog result</param>
        /// <returns></returns>
        public static DialogResult Show(vdPrint printer,bool OnlyDialogResult)
		{
			// This method does not construct the form itself. It passes flags to the printer's
			// DialogPreview and maps true to OK and false to Abort.
			vdPrintDlg.vdPrintInitialFlags flags = vdPrintDlg.vdPrintInitialFlags.Default;
			if (OnlyDialogResult)
				flags |= vdPrintDlg.vdPrintInitialFlags.OnlyDialogResult;
			return printer.DialogPreview(flags)?DialogResult.OK:DialogResult.Abort;
		}
#endregion

		#region Events
		private void butExit_Click(object sender, System.EventArgs e)
		{
            // Current field values are written to the printer even on Exit, so edits are kept when
            // the dialog is cancelled.
            FormToPrinter();
			this.DialogResult=DialogResult.Cancel;
			this.Close();
		}

		private void radioExtends_CheckedChanged( object sender, System.EventArgs e )
		{
			// This handler runs on both check and uncheck, because selecting Window unchecks
			// Extents.
			if (this.radioExtends.Checked == true)
			{
				Area=PrintArea.Extends;
			}
			else
			{
				Area=PrintArea.Window;
			}
			FormToPrinter();
			PrintPreview();
		}

		private void butPick_Click(object sender, System.EventArgs e)
		{
			if (mprinter ==null )return;
			// Picking is ignored for split layouts.
			if (mprinter.IsSplitLayout) 
				return;
			// In perspective mode the current display becomes the print window, and the dialog
			// stays open.
			if (mprinter.LayoutRender.IsPerspectiveModeOn)
			{
                mprinter.PrintWindow = mprinter.GetDisplay();
				this.UpdatePicture();
				return;
			}
			// In other modes the dialog closes with Ignore, which hands window picking back to the
			// caller.
			this.DialogResult=DialogResult.Ignore;
			this.Close();
		}

		private void checkFit_CheckedChanged( object sender, System.EventArgs e )
		{
			this.mScaleToFit = checkFit.Checked;
			// Scale to fit computes the scale itself, so the manual unit fields are locked while
			// it is on.
			textPunits.Enabled = !mScaleToFit;
			textDunits.Enabled = !mScaleToFit;
			FormToPrinter();
			PrintPreview();
		}

		private void radioLand_CheckedChanged( object sender, System.EventArgs e )
		{
			if (radioLand.Checked==true)
			{
				morientation=Orientation.Landscape;
			}
			else
			{
				morientation=Orientation.Portrait;
			}
			FormToPrinter();
			PrintPreview();
		}
		private void radiomm_CheckedChanged( object sender, System.EventArgs e )
		{
			// This handler is attached only to the mm radio. It also runs when mm is unchecked,
			// because inches was chosen, and that takes the inches branch.
			if (!mFireChangedEvent) 
				return;
			mFireChangedEvent=true;
			if (radiomm.Checked==true)
			{
				mplot=Plot.mm;
				this.labScale.Text = MiviTro.Serialize.GlobalizedDictionary.Dictionary["mm"];
				this.labelPapers.Text= MiviTro.Serialize.GlobalizedDictionary.Dictionary["mm"];
				// Margins are converted from the text already in the field. For example, 10 mm
				// becomes about 0.3937 inches, and switching back multiplies by 25.4.
				this.textMarTop.Text=LUnits.DefaultTypeConverter.FormatLength(LUnits.DefaultTypeConverter.LengthFromString(textMarTop.Text)*25.4);
				this.textMarBottom.Text=LUnits.DefaultTypeConverter.FormatLength(LUnits.DefaultTypeConverter.LengthFromString(textMarBottom.Text)*25.4);
				this.textMarLeft.Text=LUnits.DefaultTypeConverter.FormatLength(LUnits.DefaultTypeConverter.LengthFromString(textMarLeft.Text)*25.4);
				this.textMarRight.Text=LUnits.DefaultTypeConverter.FormatLength(LUnits.DefaultTypeConverter.LengthFromString(textMarRight.Text)*25.4);
				this.textDunits.Text = LUnits.DefaultTypeConverter.FormatDecimalPrecision(mprinter.PrintScale.Denumerator, 6, LUnits.LZeroSuppression.DecimalTrailing);
				// Paper size is recomputed from the printer, which stores hundredths of an inch.
				// For example, 827 becomes 210.058 mm or 8.27 inches.
				this.textPaperW.Text=LUnits.DefaultTypeConverter.FormatLength(mprinter.paperSize.Width*25.4/100);
				this.textBoxPaperH.Text=LUnits.DefaultTypeConverter.FormatLength(mprinter.paperSize.Height*25.4/100);
			}
			else
			{
				mplot=Plot.inches;
				this.labScale.Text = MiviTro.Serialize.GlobalizedDictionary.Dictionary["inches"];
				this.labelPapers.Text= MiviTro.Serialize.GlobalizedDictionary.Dictionary["inches"];
				this.textMarTop.Text=LUnits.DefaultTypeConverter.FormatLength(LUnits.DefaultTypeConverter.LengthFromString(textMarTop.Text)/25.4);
				this.textMarBottom.Text=LUnits.DefaultTypeConverter.FormatLength(LUnits.DefaultTypeConverter.LengthFromString(textMarBottom.Text)/25.4);
				this.textMarLeft.Text=LUnits.DefaultTypeConverter.FormatLength(LUnits.DefaultTypeConverter.LengthFromString(textMarLeft.Text)/25.4);
				this.textMarRight.Text=LUnits.DefaultTypeConverter.FormatLength(LUnits.DefaultTypeConverter.LengthFromString(textMarRight.Text)/25.4);
				this.textDunits.Text=LUnits.DefaultTypeConverter.FormatDecimalPrecision(mprinter.PrintScale.Denumerator*25.4, 6, LUnits.LZeroSuppression.DecimalTrailing);
				this.textPaperW.Text=LUnits.DefaultTypeConverter.FormatLength(mprinter.paperSize.Width/100.0);
				this.textBoxPaperH.Text=LUnits.DefaultTypeConverter.FormatLength(mprinter.paperSize.Height/100.0);
			}
			FormToPrinter();
			PrintPreview();
		}

		private void checkBnW_CheckedChanged( object sender, System.EventArgs e )
		{
			if (exit) return;
			// Black and white and greyscale cannot both be on. Clearing the other box fires its
			// handler, which returns early because exit is set, so FormToPrinter runs only once.
			if (checkGrayScale.Checked)
			{
				exit=true;
				checkGrayScale.Checked=false;
				exit=false;
			}
			FormToPrinter();
			PrintPreview();
		}
		
		private void checkGrayScale_CheckedChanged( object sender, System.EventArgs e )
		{
			if (exit) return;
			if (checkBnW.Checked)
			{
				exit=true;
				checkBnW.Checked=false;
				exit=false;
			}
			FormToPrinter();
			PrintPreview();
		}

		private void butPen_Click(object sender, System.EventArgs e)
		{
			// The pen style editor edits the printer's table directly. Afterwards the combo is
			// refilled so that it lists and selects the current table.
			vdCollectionEditorPrintStyles dlg= new vdCollectionEditorPrintStyles(mprinter.PrintStyleTable);
			dlg.ShowDialog(this);
			FormToPrinter();
			PrintPreview();
			FillPenAssigmentsCombo();
		}


		private void butSelPrinter_Click(object sender, System.EventArgs e)
		{
			// The Select Printer button is hidden in file mode, and this check also covers that
			// case.
			if (!checkSaveToFile.Checked)
			{
				// Field values are pushed before the setup dialog, so it starts from them.
				// Afterwards the printer's changes, such as papers and orientation, are pulled
				// back into the form.
				FormToPrinter();
				mprinter.PrinterSetup(null);
				PrinterToForm();
				this.Text ="  (" + MiviTro.Serialize.GlobalizedDictionary.Dictionary["Printer Name:"] + mprinter.PrinterName+")";
                PrintPreview();
			}
		}

		private void butPrint_Click(object sender, System.EventArgs e)
		{
			FormToPrinter();
			// In dialog-result-only mode the settings are stored but nothing is printed.
			if (mOnlyDialogResult)
			{
				this.DialogResult=DialogResult.OK;
				this.Close();
				return;
			}
			if (mprinter.IsFileExport || checkSaveToFile.Checked )
			{
				// A save dialog is shown only when the printer has no existing output path yet.
				if (!mprinter.FilePathNameExist)
				{
					SaveFileDialog dlg=new SaveFileDialog();
					string Filter="";
					Filter +="SVG (*.svg)|*.svg|";
					Filter +="PDF (*.pdf)|*.pdf|";
					Filter +=String.Format("{0} (*.{1})|*.{1}|", "HP-GL", "HPG");
					Filter +="EMF (*.emf)|*.emf|";
					Filter +="BMP (*.bmp)|*.bmp|";
					Filter +="GIF (*.gif)|*.gif|";
					Filter +="JPG (*.jpg)|*.jpg|";
					Filter +="TIF (*.tif)|*.tif|";
					Filter +="PNG (*.png)|*.png|";
					Filter +="Lines (*.vdcl)|*.vdcl|";
					Filter +="|";

					dlg.Filter =Filter;
					// FilterIndex is 1-based and follows the order of the filter entries above;
					// Lines is entry 10, and PDF (2) is the fallback.
					if (mprinter.IsSvgExport)
					{
						dlg.FilterIndex=1;
					}
					else if (mprinter.IsPdfExport)
					{
						dlg.FilterIndex=2;
					}
					else if (mprinter.IsHPGLExport)	
					{
						dlg.FilterIndex=3;
					}
					else if (mprinter.IsEmfExport)
					{
						dlg.FilterIndex=4;
					}
					else if (mprinter.IsBmpExport)
					{
						dlg.FilterIndex=5;
					}
					else if (mprinter.IsGifExport)
					{
						dlg.FilterIndex=6;
					}
					else if (mprinter.IsJpgExport)
					{
						dlg.FilterIndex=7;
					}
					else if (mprinter.IsTifExport)
					{
						dlg.FilterIndex=8;
					}
					else if (mprinter.IsPngExport)
					{
						dlg.FilterIndex=9;
					}
					else if (mprinter.IsLinesExport)
					{
						dlg.FilterIndex=10;
					}
					else
					{
						dlg.FilterIndex=2;
					}		
					// The suggested file name and folder come from the drawing's file name.
					dlg.FileName=vdGlobals.GetFileNameWithoutExtension(mprinter.Document.FileName);
					dlg.InitialDirectory=vdGlobals.GetDirectoryName(mprinter.Document.FileName);
					dlg.RestoreDirectory=true;
					DialogResult res= FenberelDialogs.ShowDialog(dlg,mprinter.Document,this);
					// Cancelling reports an error through the document and leaves the dialog open
					// without printing.
					if (res!= DialogResult.OK)
					{
						mprinter.Document.RaiseGenericError(
							MiviTro.Serialize.GlobalizedDictionary.Dictionary["Exporting to file from printer."],
							MiviTro.Serialize.GlobalizedDictionary.Dictionary["User Cancelled operation."]);
						return;
					}
					// The chosen path becomes the printer name, which file export uses as its
					// target.
					mprinter.PrinterName=dlg.FileName;
				}
			}

            mprinter.PrintOut();
            this.DialogResult=DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Updates the preview of the print.
		/// </summary>
		public void UpdatePicture()
		{
			// Public entry point that pushes the field values to the printer and marks the preview
			// stale.
			FormToPrinter();
			PrintPreview();
		}

		private void butUpdate_Click(object sender, System.EventArgs e)
		{
			UpdatePicture();
		}

		private void checkAsBitmap_CheckedChanged(object sender, System.EventArgs e)
		{
			// FormToPrinter also sets this from the same box, so the assignment here only applies
			// it earlier.
			mprinter.PrintAsAPIWhenPossible= !checkAsBitmap.Checked;
			FormToPrinter();
			PrintPreview();
		}

		private void radioPreview_CheckedChanged(object sender, System.EventArgs e)
		{
			// This runs on both check and uncheck, because choosing Full unchecks Partial.
			mPartial= radioPreview.Checked;
			FormToPrinter();
			PrintPreview();
		}

		private void butUpsideDown_Click(object sender, System.EventArgs e)
		{
			// The printer changes its own state, so the form is refreshed from the printer rather
			// than the other way round.
			mprinter.UpsideDown();
			PrinterToForm();
			PrintPreview();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Margins are zeroed and pushed first, so that centring starts from a clean state. The
			// printer's resulting values are then pulled back into the fields.
			this.textMarTop.Text="0";
			this.textMarBottom.Text="0";
			this.textMarLeft.Text="0";
			this.textMarRight.Text="0";
			FormToPrinter();
			mprinter.CenterDrawingToPaper();
			PrinterToForm();
			PrintPreview();
		}

		private void UpdateSelectedPaper()
		{
			string item =(string)comboPapers.SelectedItem;
			// A paper is selected only when a name is chosen. The size fields are refreshed from
			// the printer either way.
			if (item!= null && item != "")
			{
				mprinter.SelectPaper(item);
			}
			if (mplot==Plot.mm)
			{
				textPaperW.Text=LUnits.DefaultTypeConverter.FormatLength(mprinter.paperSize.Width*25.4/100);
				textBoxPaperH.Text=LUnits.DefaultTypeConverter.FormatLength(mprinter.paperSize.Height*25.4/100);
			}
			else
			{
				textPaperW.Text=LUnits.DefaultTypeConverter.FormatLength(mprinter.paperSize.Width/100.0);
				textBoxPaperH.Text=LUnits.DefaultTypeConverter.FormatLength(mprinter.paperSize.Height/100.0);
			}
		}
		private void comboPapers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Ignored while PrinterToForm fills the list.
			if (!mFireChangedEvent) return;
			UpdateSelectedPaper();
			UpdatePicture();
			// Picking a standard paper turns off custom size. Custom size only enables the size
			// fields; it takes effect on the next FormToPrinter.
			checkCustom.Checked=false;
		}

		private void checkCustom_CheckedChanged(object sender, System.EventArgs e)
		{
			textBoxPaperH.Enabled= checkCustom.Checked;
			textPaperW.Enabled=checkCustom.Checked;
		}
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			// The Paint handler is attached here, after the base Load has run.
			PrintPreview();
			picPreview.Paint+= new PaintEventHandler(picPreview_Paint);
		}

		private void picPreview_Paint(object sender, PaintEventArgs e)
		{
			if (mprinter==null) return;
			// Rendering happens only when the image is stale. Assigning Image makes the picture
			// box repaint again, and the cleared flag stops that repaint from rendering once more.
			if (mNeedNewImage)
			{
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // The bitmap is drawn at the paint surface's vertical DPI and sized to the box's
                // display area. During a resize drag it is always drawn partial.
                picPreview.Image = mprinter.DrawToBitmap(e.Graphics.DpiY, picPreview.DisplayRectangle, mPartialForce ? true : mPartial);
                this.Cursor = System.Windows.Forms.Cursors.Default;
				mNeedNewImage =false;
            }
		}
		internal void PrintPreview()
		{
			mNeedNewImage =true;
			// Before the form is visible, this only marks the image stale; the Shown event redraws
			// it later.
			if (!this.Visible || mprinter ==null) return;
            picPreview.Invalidate();
        }
		private string mmToInchesSingle(string text)
		{
			// Returns the length divided by 25.4 (for example, 25.4 gives 1). Any parse failure
			// returns "0.00000" instead of throwing.
			string retVal = text.Clone() as string;
			try
			{				
				double dval = LUnits.DefaultTypeConverter.LengthFromString(retVal);
				dval /=25.4;
				retVal =LUnits.DefaultTypeConverter.FormatLength(dval);
			}
			catch 
			{
				retVal ="0.00000";
			}
			return retVal;
		}
		private string InchesTommSingle(string text)
		{
			// Returns the length multiplied by 25.4. Any parse failure returns "0.00000" instead
			// of throwing.
			string retVal = text.Clone() as string;
			try
			{				
				double dval = LUnits.DefaultTypeConverter.LengthFromString(retVal);
				dval *=25.4;
				retVal =LUnits.DefaultTypeConverter.FormatLength(dval);
			}
			catch 
			{
				retVal ="0.00000";
			}
			return retVal;
		}
		internal void FormToPrinter()
		{
			if (mprinter == null)
                return;
			if (this.IsPrinterToForm) 
				return;
			if (this.morientation == Orientation.Landscape)
			{
				mprinter.LandScape = true;
			}
			else
			{
				mprinter.LandScape = false;
			}
			bool setPaper=false;
			// Custom size is parsed into hundredths of an inch. The mm factor is 100/25.4, so 210
			// mm gives 826.77 + 0.5, which truncates to 827. In inches the factor is 100.
			if (checkCustom.Checked==true)
			{
				int widthMM=0,heightMM=0;
				try
				{
					double factr= 3.937007874015748d;
					if (mplot==Plot.inches) factr=100;
					widthMM=(int)(LUnits.DefaultTypeConverter.LengthFromString(this.textPaperW.Text)*factr+0.5);
				}
				catch 
				{
					// A width that cannot be parsed falls back to 210, and a height falls back to
					// 297.
					widthMM=210;
				}
				try
				{
					double factr= 3.937007874015748d;
					if (mplot==Plot.inches) factr=100;
					heightMM=(int)(LUnits.DefaultTypeConverter.LengthFromString(this.textBoxPaperH.Text)*factr+0.5);
				}
				catch 
				{
					heightMM=297;
				}
				
				mprinter.paperSize =new Rectangle(0,0,widthMM,heightMM);
				setPaper=true;
			}
			if (!setPaper)
			{
				// Without a custom size, the paper chosen in the combo is applied and the size
				// fields are refreshed from it.
				UpdateSelectedPaper();
			}
			// Repaints the form now, before the slower printer updates below.
			this.Update();
			

			// Each margin is parsed on its own, and a failure sets only that side to 0. Adding
			// 0.49 before truncating rounds halves down: 10 mm gives 39.37 + 0.49 = 39.86, which
			// becomes 39.
			MiviTro.Professional.vdObjects.MARGINS  mar	=new MiviTro.Professional.vdObjects.MARGINS();
			try
			{
                double factr = 3.9370078740157481;
                if (mplot==Plot.inches)
				{
					factr=100;
				}
				mar.Left = (int)(LUnits.DefaultTypeConverter.LengthFromString(this.textMarLeft.Text)*factr+0.49);
			}
			catch 
			{
				mar.Left = 0;
			}
			try
			{
                double factr = 3.9370078740157481;
                if (mplot==Plot.inches)
				{
					factr=100;
				}
				mar.Right = (int)(LUnits.DefaultTypeConverter.LengthFromString(this.textMarRight.Text)*factr+0.49);
			}
			catch 
			{
				mar.Right = 0;
			}
			try
			{
                double factr = 3.9370078740157481;
                if (mplot==Plot.inches)
				{
					factr=100;
				}
				mar.Top = (int)(LUnits.DefaultTypeConverter.LengthFromString(this.textMarTop.Text)*factr+0.49);
			}
			catch 
			{
				mar.Top = 0;
			}
			try
			{
                double factr = 3.9370078740157481;
                if (mplot==Plot.inches)
				{
					factr=100;
				}
				mar.Bottom = (int)(LUnits.DefaultTypeConverter.LengthFromString(this.textMarBottom.Text)*factr+0.49);
			}
			catch 
			{
				mar.Bottom = 0;
			}
			mprinter.margins = mar;
			if (checkBnW.Checked)
			{
				mprinter.OutInBlackWhite = true;
			}
			else
			{
				mprinter.OutInBlackWhite = false;
			}
			mprinter.PrintAsAPIWhenPossible= !checkAsBitmap.Checked;
			// Unchecking greyscale turns a greyscale palette back to true colour; any other palette
			// is kept.
			if (checkGrayScale.Checked)
			{
				mprinter.ColorPalette = vdRender.ColorDisplay.GrayScale;
			}
			else if (mprinter.ColorPalette == vdRender.ColorDisplay.GrayScale)
			{
				mprinter.ColorPalette = vdRender.ColorDisplay.TrueColor;
			}
			// The gradient box is enabled only when the layout has a gradient background, as
			// PrinterToForm decides. Otherwise the printer's setting is left alone.
			if (this.chkIgnoreGradientBG.Enabled)
				mprinter.IgnoreGradientBG = chkIgnoreGradientBG.Checked;

			if (mArea == PrintArea.Extends)
			{
				// Extents are applied before the printer is updated, and the fit scale below is
				// computed after both, so it sees the final area and paper.
				mprinter.PrintExtents();
			}
			mprinter.UpdatePrinterFromProperties();
			if (mScaleToFit)
			{
				mprinter.PrintScaleToFit();
				// The fields show the fitted scale. In inches mode the denominator is shown
				// multiplied by 25.4.
				textPunits.Text = LUnits.DefaultTypeConverter.FormatDecimalPrecision(mprinter.PrintScale.Numerator, 6, LUnits.LZeroSuppression.DecimalTrailing);
				if (mplot == Plot.mm)
				{
					textDunits.Text = LUnits.DefaultTypeConverter.FormatDecimalPrecision(mprinter.PrintScale.Denumerator, 6, LUnits.LZeroSuppression.DecimalTrailing);
				}
				else
				{
					textDunits.Text = InchesTommSingle(LUnits.DefaultTypeConverter.FormatDecimalPrecision(mprinter.PrintScale.Denumerator, 6, LUnits.LZeroSuppression.DecimalTrailing));
				}
			}
			else
			{
				// Manual scale fields that cannot be parsed leave the printer's previous scale
				// unchanged.
				try
				{
					mprinter.PrintScale.Numerator = LUnits.DefaultTypeConverter.LengthFromString(textPunits.Text);
				}
				catch{}
				try
				{
					if (mplot == Plot.mm)
					{
						mprinter.PrintScale.Denumerator = LUnits.DefaultTypeConverter.LengthFromString(textDunits.Text);
					}
					else
					{
						mprinter.PrintScale.Denumerator = LUnits.DefaultTypeConverter.LengthFromString(this.mmToInchesSingle(textDunits.Text));
					}
				}
				catch{}
			}
			short copies =1;
			
			try
			{
				// A copy count that cannot be parsed falls back to 1; the control itself never
				// goes below 1.
				copies = Int16.Parse(textCopies.Text);
			}
			catch
			{
				copies = 1;
			}
			mprinter.Copies = copies;
		}
		#endregion
		#region PrinterToForm()
		private void PrinterToForm()
		{
			if (mprinter == null) 
				return;

			// When a non-file printer cannot be updated and the update returns null, the printer
			// is switched to file export.
			if (!mprinter.IsFileExport)
				if (mprinter.UpdatePrinterFromProperties() == null)
					mprinter.MakeAsFileExport();

			// Both guards are raised together: FormToPrinter stops writing, and the unit and paper
			// handlers stop converting while the controls change.
			this.IsPrinterToForm =true;
			mFireChangedEvent=false;

		
			// The gradient option is offered only when the layout's gradient colour is not empty.
			this.chkIgnoreGradientBG.Enabled=false;
			this.chkIgnoreGradientBG.Checked=false;
			if (!MiviTro.Render.vdRender.IsColorEmpty(mprinter.Layout.BkGradientColor))
			{
				chkIgnoreGradientBG.Enabled=true;
				chkIgnoreGradientBG.Checked=mprinter.IgnoreGradientBG;
			}

			StringArray papers= new StringArray();
			// File export lists the standard paper sizes; a real printer lists its own papers.
			if (mprinter.IsFileExport || checkSaveToFile.Checked)
			{
				foreach (System.Drawing.Printing.PaperSize field in vdPrint.GetStandardPaperSizes())
				{
					papers.AddItem(field.PaperName);
				}
			}
			else
			{
				papers = mprinter.GetPapers();
			}

			// The list is replaced only when there are papers, and the printer's current paper is
			// selected by name. For example, with Letter as current paper and Letter as the third
			// entry, index becomes 2.
			if (papers.Count>0)
			{
				comboPapers.Items.Clear();
				
				string myString = mprinter.GetPaper(); 
				int index=0;
				int i=0;
				foreach (string field in papers)
				{
					comboPapers.Items.Add(field);
					if (myString == field)
					   index=i;
					i++;
				}
				// A current paper named "CustomFenberel" turns on custom size instead of selecting
				// an entry.
				if (myString == "CustomFenberel")
				{
					checkCustom.Checked=true;
				}
				else
				{
					if (index>comboPapers.Items.Count)  
						index =0;
					comboPapers.SelectedIndex=index;
				}
			}
			if (mplot==Plot.mm)
			{
				this.labScale.Text = MiviTro.Serialize.GlobalizedDictionary.Dictionary["mm"];
				this.labelPapers.Text= MiviTro.Serialize.GlobalizedDictionary.Dictionary["mm"];
				this.textMarTop.Text=LUnits.DefaultTypeConverter.FormatLength(mprinter.margins.Top*25.4/100);
				this.textMarBottom.Text=LUnits.DefaultTypeConverter.FormatLength(mprinter.margins.Bottom*25.4/100);
				this.textMarLeft.Text=LUnits.DefaultTypeConverter.FormatLength(mprinter.margins.Left*25.4/100);
				this.textMarRight.Text=LUnits.DefaultTypeConverter.FormatLength(mprinter.margins.Right*25.4/100);
				this.textPunits.Text = LUnits.DefaultTypeConverter.FormatDecimalPrecision(mprinter.PrintScale.Numerator, 6, LUnits.LZeroSuppression.DecimalTrailing);
				this.textDunits.Text = LUnits.DefaultTypeConverter.FormatDecimalPrecision(mprinter.PrintScale.Denumerator, 6, LUnits.LZeroSuppression.DecimalTrailing);
				this.textPaperW.Text=LUnits.DefaultTypeConverter.FormatLength(mprinter.paperSize.Width*25.4/100);
				this.textBoxPaperH.Text=LUnits.DefaultTypeConverter.FormatLength(mprinter.paperSize.Height*25.4/100);
				// This is set while the guard is down, so radiomm_CheckedChanged does not convert
				// the fields a second time.
				this.radiomm.Checked =true;
			}
			else
			{
				this.labScale.Text = MiviTro.Serialize.GlobalizedDictionary.Dictionary["inches"];
				this.labelPapers.Text= MiviTro.Serialize.GlobalizedDictionary.Dictionary["inches"];
				this.textMarTop.Text=LUnits.DefaultTypeConverter.FormatLength(mprinter.margins.Top/100.0);
				this.textMarBottom.Text=LUnits.DefaultTypeConverter.FormatLength(mprinter.margins.Bottom/100.0);
				this.textMarLeft.Text=LUnits.DefaultTypeConverter.FormatLength(mprinter.margins.Left/100.0);
				this.textMarRight.Text=LUnits.DefaultTypeConverter.FormatLength(mprinter.margins.Right/100.0);
				this.textPunits.Text = LUnits.DefaultTypeConverter.FormatDecimalPrecision(mprinter.PrintScale.Numerator, 6, LUnits.LZeroSuppression.DecimalTrailing);
				this.textDunits.Text =this.InchesTommSingle(LUnits.DefaultTypeConverter.FormatDecimalPrecision(mprinter.PrintScale.Denumerator, 6, LUnits.LZeroSuppression.DecimalTrailing));
				this.textPaperW.Text=LUnits.DefaultTypeConverter.FormatLength(mprinter.paperSize.Width/100.0);
				this.textBoxPaperH.Text=LUnits.DefaultTypeConverter.FormatLength(mprinter.paperSize.Height/100.0);
				this.radioinches.Checked =true;
			}
			// The guard is lowered before the remaining boxes are set. Their handlers still call
			// FormToPrinter, which returns at once because IsPrinterToForm is still true.
			mFireChangedEvent=true; 
			checkBnW.Checked= mprinter.OutInBlackWhite;
			checkGrayScale.Checked = (mprinter.ColorPalette == MiviTro.Render.vdRender.ColorDisplay.GrayScale);
			checkAsBitmap.Checked = !mprinter.PrintAsAPIWhenPossible;
			if (mprinter.LandScape == true)
			{
				radioLand.Checked =true;
				morientation=Orientation.Landscape;
			}
			else
			{
				radioLand.Checked=false;
				morientation=Orientation.Portrait;
			}
			if (mArea==PrintArea.Extends)
			{
				radioExtends.Checked=true;
			}
			else
			{
                // Checking Window unchecks Extents, so radioExtends_CheckedChanged sets Area to
                // Window.
                radioWindow.Checked = true;
			}
			if (mPartial)
			{
				radioPreview.Checked=true;
			}
			else
			{
				radioPreview1.Checked=true;
			}

			if (mScaleToFit)
			{
				checkFit.Checked=true;
			}
			else
			{
				checkFit.Checked=false;
			}
			textCopies.Text = mprinter.Copies.ToString(); 

			IsPrinterToForm =false;
		}
		#endregion

		private void frmPrintManager_Shown(object sender, System.EventArgs e)
		{
			// Earlier preview requests returned early while the form was hidden, so the first real
			// redraw happens here.
			PrintPreview();
		}

		private void textPaperW_TextChanged(object sender, System.EventArgs e)
		{
			// This clamp is off while the maximum width is 0.
			if (mFormMaximumPaperSize.Width==0)
				return;

			try
			{
                double factr = 3.9370078740157481;
                if (mplot==Plot.inches)
				{
					factr=100;
				}
				// The text is converted to hundredths of an inch and capped at the maximum. For
				// example, with a maximum of 1100, typing 12 inches gives 1200, and the text is
				// reset to 11 (279.4 in mm). The new text fires this handler again, but it is then
				// within the limit.
				int widthMM =(int)(LUnits.DefaultTypeConverter.LengthFromString(this.textPaperW.Text)*factr+0.5);
				if (mplot==Plot.inches)
				{
					if (widthMM>mFormMaximumPaperSize.Width) 
						this.textPaperW.Text=( mFormMaximumPaperSize.Width/100.0).ToString();
				}
				else
				{
					if (widthMM>mFormMaximumPaperSize.Width) 
						this.textPaperW.Text=(mFormMaximumPaperSize.Width*25.4/100).ToString();
				}
            
			}
			catch
			{
			}
		}

		private void textBoxPaperH_TextChanged(object sender, System.EventArgs e)
		{
			// Same clamp as for the width, applied to the height and off while the maximum height
			// is 0.
			if (mFormMaximumPaperSize.Height==0)
				return;

			try
			{
                double factr = 3.9370078740157481;
                if (mplot==Plot.inches)
				{
					factr=100;
				}
				int heightMM =(int)(LUnits.DefaultTypeConverter.LengthFromString(this.textBoxPaperH.Text)*factr+0.5);
				if (mplot==Plot.inches)
				{
					if (heightMM>mFormMaximumPaperSize.Height) 
						this.textBoxPaperH.Text=( mFormMaximumPaperSize.Height/100.0).ToString();
				}
				else
				{
					if (heightMM>mFormMaximumPaperSize.Height) 
						this.textBoxPaperH.Text=(mFormMaximumPaperSize.Height*25.4/100).ToString();
				}

			}
			catch
			{
			}
		}

		private void chkIgnoreGradientBG_CheckedChanged(object sender, System.EventArgs e)
		{
			mprinter.IgnoreGradientBG=chkIgnoreGradientBG.Checked;
			FormToPrinter();
			PrintPreview();
		}

		private void MTimer_Tick(object sender, System.EventArgs e)
		{
            // A tick that arrives after the timer has been disabled does nothing.
            if (!fitTimer.Enabled)
                return;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Pulls printer state again, because switching file mode changes which paper list
            // applies. It then sets the export extension and disables the timer, so the timer
            // fires only once per toggle.
            PrinterToForm();
            PrintPreview();
            comboSaveToFile.Enabled = checkSaveToFile.Checked;
            FixPrinterNameFromCombo();
            fitTimer.Enabled=false;
            this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		private void checkSaveToFile_CheckedChanged(object sender, System.EventArgs e)
		{
            // Returns when the combo's enabled state already matches the box, so a second call for
            // the same change does nothing.
            if (comboSaveToFile.Enabled == checkSaveToFile.Checked)
                return;
			if (!mprinter.IsFileExport)
			{
				// When file mode is turned on for a printer that is not exporting, the name
				// "*.pdf" switches the printer to PDF output.
				mprinter.PrinterName="*.pdf";
			}
			UpdateToFileProps(true);
			comboSaveToFile.Enabled = checkSaveToFile.Checked;
			// The rest of the refresh is deferred to the next 50 ms timer tick.
			fitTimer.Enabled=true;
		}

		private void FixPrinterNameFromCombo()
		{
			if (mprinter.IsFileExport && comboSaveToFile.SelectedItem != null)
            {
				// The extension is the lowercased combo item, so "PNG" becomes "*.png". This
				// happens only in file-export mode.
				string extension =((string)comboSaveToFile.SelectedItem).ToLower();
				mprinter.PrinterName="*."+extension;
			}
		}

		private void comboSaveToFile_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			FixPrinterNameFromCombo();
		}

		private void frmPrintManager_Resize(object sender, System.EventArgs e)
		{
			// The preview is rebuilt at each resize step, and is drawn partial while the border is
			// being dragged.
			UpdatePicture();
		}

		private void frmPrintManager_ResizeBegin(object sender, System.EventArgs e)
		{
			mPartialForce=true;
		}

		private void frmPrintManager_ResizeEnd(object sender, System.EventArgs e)
		{
			// When the drag ends, the forced partial mode is dropped and the preview is redrawn
			// using the user's own choice.
			mPartialForce=false;
			PrintPreview();
		}
#region Enums 
		/// <summary>
		/// Landscape or portrait.
		/// </summary>
	   private enum Orientation{
		   /// <summary>
		   /// Portrait is the zero value, so morientation starts as Portrait.
		   /// </summary>
		   Portrait,Landscape}
		/// <summary>
		/// Millimetre, Inches.
		/// </summary>
		internal enum Plot
		{
			mm,
			inches
		}
		/// <summary>
		/// Printable area as a Extends or Window.
		/// </summary>
		internal enum PrintArea
		{
			Extends,
			Window
		}
#endregion
	}
}
