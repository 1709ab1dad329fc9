/*
 * Holds a table of print styles indexed by palette index and the design-time support around it.
 * vdPrintStyleTable owns an array of vdPrintStyle entries, which SetOwner fills with 255 defaults
 * when empty and numbers by slot. The table serializes them, imports and exports them through
 * Reflections, and hands each entry to the matching render pen in UpdateRenderPalette.
 * vdCollectionEditorPrintStyles is the dialog that edits a table, adding Reset, Import, Export and
 * Close buttons below the base editor's controls. The two type converters supply printer names and
 * resolution values for design-time editing. GlobalPrinters caches margin, resolution and paper
 * data per printer name and falls back to one shared default PrinterPropertiesRange.
 */
using System;

namespace MiviTro.Professional.vdObjects
{
    using Control = System.Windows.Forms.Control;
	using MiviTro.Geometry;
	using MiviTro.Serialize ;
	using System.Globalization;
	using System.Collections;
	using MiviTro.Generics ;
    using MiviTro.Professional.vdCollections;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Design;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using MiviTro.Render;
    using System.IO;
    using MiviTro.Professional.Utilities;
    using System.Collections.Generic;

    /// <summary>
    /// Implements the print style table class.
    /// </summary>
    [EditorAttribute(typeof(vdPrintStyleTableEditor), typeof(UITypeEditor))]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IvdPrintStyleTable))]
    [GuidAttribute("4D755637-4C2D-4d4b-AA5B-6D165F126B12")]
    public class vdPrintStyleTable : IVDSerialise, IvdPrintStyleTable, IEnumerable
	{
        /// <summary>
        /// Set only by SetOwner; Name and Import reach the document through it and check it for
        /// null first.
        /// </summary>
        vdPrint mprinter = null;
        /// <summary>
        /// Empty means unnamed, and the Name getter then builds a name from the document. Internal
        /// so the editor dialog can read it and swap it around Export.
        /// </summary>
        internal string mName = "";
        /// <summary>
        /// Slot i holds the style for palette index i; SetOwner keeps each entry's Index equal to
        /// its position.
        /// </summary>
        private vdArray<vdPrintStyle> mstyles = new vdArray<vdPrintStyle>();

      /// <summary>
      /// Constructs a new print style table instance.
      /// </summary>
        public vdPrintStyleTable()
        {
        }

        /// <summary>
        /// Opens the modal collection editor on this table, parented to owner when owner is a
        /// window. The result is whatever the editor set: OK when it is closed with its Close
        /// button.
        /// </summary>
        public DialogResult ShowDialogEditor(object owner)
        {
            vdCollectionEditorPrintStyles editor = new vdCollectionEditorPrintStyles(this);
            return editor.ShowDialog(owner as IWin32Window);
        }

        /// <summary>
        /// Binds the table to a printer. A table with no styles first receives 255 defaults.
        /// Entries 0 to 254 are then told their slot and owner, which OriginColor and Description
        /// depend on. Calling it again keeps the existing styles and only rebinds them.
        /// </summary>
        internal void SetOwner(vdPrint printer)
        {
            mprinter = printer;
            if (mstyles.Count == 0)
            {
                for (int i = 0; i < 255; i++)
                {
                    mstyles.AddItem(new vdPrintStyle());
                }
            }
            for (int i = 0; i < 255; i++)
            {
                mstyles[i].setIndex(i,this);
            }
        }

        /// <summary>
        /// Copies the name and then, slot by slot, each style's values through
        /// vdPrintStyle.CopyFrom. That copy round-trips through text, so this table's owner and
        /// indices stay as they are. A null source leaves the table unchanged.
        /// </summary>
        internal void CopyFrom(vdPrintStyleTable from)
        {
            if (from == null) return;
            mName = from.mName;
            for (int i = 0; i < from.mstyles.Count; i++)
            {
                mstyles[i].CopyFrom(from.mstyles[i]);
            }
        }

        [Browsable(false)]
        public vdPrint Printer
        {
            get
            {
                return mprinter;
            }
        }

        /// <summary>
        /// Attaches each style to the pen of the same index as PrintingExtra and stops at the
        /// shorter collection. With 255 styles and a 256-entry palette, pens 0 to 254 are linked
        /// and pen 255 is left as it was. A null palette does nothing.
        /// </summary>
        public void UpdateRenderPalette(vdGdiPenStyles palette)
        {
            if (palette == null) return;
            int cnt = Math.Min(this.mstyles.Count, palette.Count);
            for (int j = 0; j < cnt; j++)
            {
                palette[j].PrintingExtra = this.mstyles[j];
            }
        }

        /// <summary>
        /// Resets the name and every style to defaults, after which IsEmpty reports true; the
        /// editor's Reset button calls this before refilling its list.
        /// </summary>
        public void Initialize()
        {
            mName = "";
            for (int i = 0; i < mstyles.Count; i++)
            {
                mstyles[i].Initialize();
            }
        }

        [Browsable(false)]
        public int Count
        {
            get
            {
                return mstyles.Count;
            }
        }

        [Browsable(false)]
        public vdPrintStyle this[int index]
        {
            get
            {
                return mstyles[index];
            }
        }

        [Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                // True when every style is at its defaults, and also when there are no styles at
                // all; the name is not considered.
                for (int i = 0; i < mstyles.Count; i++)
                {
                    if (mstyles[i].IsEmpty == false)
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Imports the selected print style table from a file
        /// </summary>
        /// <param name="name">The full filename including path</param>
        /// <returns>1 successfull, 0 datafile not found, negative file read error</returns>
        public int Import(string name)
        {
            // A failed import still records a name. If the document can locate a file with the
            // same bare file name, the bare name is kept; otherwise the full path given is kept.
            // On success the name is not touched here.
            int res = Reflections.ImportPrintStyle(this, name);
            if (res <= 0)
            {
                if (mprinter!=null && mprinter.Document!=null)
                {
                    string fname = Path.GetFileName(name);
                    string newname="";
                    if (mprinter.Document.FindFile(fname, out newname))
                    {
                        mName = fname;
                        return res;
                    }
                    else
                    {
                        this.mName = name;
                    }
                }
                else
                {
                    this.mName = name;
                }
            }
            return res;
        }

        /// <summary>
        /// The file name is not a parameter, so the editor's Export button places the chosen name
        /// in mName for the duration of this call.
        /// </summary>
        public int Export(string DirectoryName)
        {
            return Reflections.ExportPrintStyle(this, DirectoryName);
        }

        public override string ToString()
        {
            return Name;
        }

        [Browsable(false)]
        public string Name
        {
            get{
                // With no stored name and a bound document, a name is derived from the document
                // file and the current layout. For example, a document file plan.dat on layout
                // Model yields plan_Model.ctb. Without a printer or document, the empty name is
                // returned as is.
                if (mName == "" && mprinter != null && mprinter.Document != null)
                {
                    return Path.GetFileNameWithoutExtension(mprinter.Document.FileName) + "_" + mprinter.Layout.Name + ".ctb";
                }
                return mName;
            }
        }

        #region IVDSerialise Members
        /// <summary>
        /// Writes the name under the field Name, then the style array; DeSerialize mirrors this
        /// order.
        /// </summary>
        public void Serialize(Serializer serializer)
        {
            serializer.Serialize(mName, "Name");
            mstyles.Serialize(serializer);
        }

        public bool DeSerialize(DeSerializer deserializer, string fieldname, object value)
        {
            if (fieldname == "Name")
            {
                mName = (string)value;
            }
            else
            {
                // Any field other than Name belongs to the array, and the array's own result is
                // returned.
                return mstyles.DeSerialize(deserializer, fieldname, value);
            }
            return true;
        }
        #endregion

        #region IEnumerable Members

        public System.Collections.IEnumerator GetEnumerator()
        {
            return mstyles.GetEnumerator();
        }
        #endregion
    }

    #region GUI Print Style

    /// <summary>
    /// Property-grid editor for a table property: it wraps the edited value in the print-style
    /// collection dialog and shows it through the editor service.
    /// </summary>
    internal class vdPrintStyleTableEditor : vdCollectionDialogEditorNOSorted
    {
        public override void ShowDialog(System.Windows.Forms.Design.IWindowsFormsEditorService editorService, object value)
        {
            vdCollectionEditorPrintStyles colEditor = new vdCollectionEditorPrintStyles(value as vdPrintStyleTable);
            editorService.ShowDialog(colEditor);
        }
    }

    /// <summary>
    /// Implements a CollectionEditor class for the vdPrintStyle class.
    /// </summary>
    internal class vdCollectionEditorPrintStyles : vdCollectionEditor
    {
        /// <summary>
        /// Created in OnInitialize and laid out in the bottom strip that the other controls give
        /// up.
        /// </summary>
        Button resetbtn;
        Button importbtn;
        Button exportbtn;
        Button closebtn;
        vdPrintStyleTable mPSTable = null;

        /// <summary>
        /// Layout unit in pixels. Buttons are 2 units tall, the reserved strip is 3 units, the
        /// right-side buttons are 3 units apart and the edge margin is 1 unit. With 12 that gives
        /// 24, 36, 36 and 12 pixels.
        /// </summary>
        int btnsize = 12;

        public vdCollectionEditorPrintStyles(vdPrintStyleTable pstable)
            : base(pstable,false)
        {
            // Keeps the typed reference that the button handlers act on.
            this.mPSTable = pstable;
        }

        #region Construction Code

        

        /// <summary>
        /// Resets the table, refreshes the list and rebuilds the title. The same title code is used
        /// in Import and OnLoad: it appends the table name unless the name is empty or none in any
        /// letter case.
        /// </summary>
        private void resetbtn_Click(System.Object sender, System.EventArgs e)
        {
            mPSTable.Initialize();
            ReFill();
            {
                this.Text = GlobalizedDictionary.Dictionary["Printer Styles Table"];
                if (mPSTable != null && mPSTable.mName != "" && !mPSTable.mName.Equals("none", StringComparison.OrdinalIgnoreCase))
                {
                    this.Text = this.Text + " :" + mPSTable.mName;
                }
            }
        }

        private void closebtn_Click(System.Object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The table is imported and the list refilled only when a file was picked. The title is
        /// rebuilt either way, so a failed import that still recorded a name shows that name.
        /// </summary>
        private void importbtn_Click(System.Object sender, System.EventArgs e)
        {
            OpenFileDialog opendlg = new OpenFileDialog();
            opendlg.Filter = "CTB Files(*.ctb)|*.ctb||";

            if (opendlg.ShowDialog() == DialogResult.OK)
            {
                mPSTable.Import(opendlg.FileName);
                ReFill();
            }
            {
                this.Text = GlobalizedDictionary.Dictionary["Printer Styles Table"];
                if (mPSTable != null && mPSTable.mName != "" && !mPSTable.mName.Equals("none", StringComparison.OrdinalIgnoreCase))
                {
                    this.Text = this.Text + " :" + mPSTable.mName;
                }
            }
        }

        private void exportbtn_Click(System.Object sender, System.EventArgs e)
        {
            SaveFileDialog savedlg = new SaveFileDialog();
            savedlg.Filter = "CTB Files(*.ctb)|*.ctb||";
            // The dialog starts at the table's current Name, which may be the derived
            // document-based one.
            savedlg.FileName = mPSTable.Name;

            if (savedlg.ShowDialog() == DialogResult.OK)
            {
                string DirectoryName = Path.GetDirectoryName(savedlg.FileName);
                string filename = Path.GetFileName(savedlg.FileName);
                // The previous value is put back after Export, so an unnamed table stays unnamed
                // and keeps deriving its name.
                string oldname=mPSTable.mName;
                mPSTable.mName = filename;
                mPSTable.Export(DirectoryName);
                mPSTable.mName = oldname;
            }
        }

        /// <summary>
        /// Sets the title after the base form has loaded, so the table name shows from the first
        /// display.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            {
                this.Text = GlobalizedDictionary.Dictionary["Printer Styles Table"];
                if (mPSTable != null && mPSTable.mName != "" && !mPSTable.mName.Equals("none", StringComparison.OrdinalIgnoreCase))
                {
                    this.Text = this.Text + " :" + mPSTable.mName;
                }
            }
        }


        /// <summary>
        /// Shrinks every non-button control by three units to free a bottom strip, then adds the
        /// four buttons into it. Reset is anchored bottom-left. Close is placed from the right
        /// edge, and Import and Export are chained leftward from it, so the creation order matters:
        /// each position reads the previous button's Left. Each TabIndex is the control count
        /// before adding, so tab order follows creation.
        /// </summary>
        public override void OnInitialize()
        {
            base.OnInitialize();

            this.SuspendLayout();
            foreach (Control ctrl in this.Controls)
            {
                if (!(ctrl is Button))
                {
                    ctrl.Height-=3*btnsize;
                }
            }

            resetbtn = new Button();
            resetbtn.Height = btnsize * 2;
            resetbtn.Text=GlobalizedDictionary.Dictionary["Reset"];
            resetbtn.TabIndex = this.Controls.Count;
            resetbtn.AutoSize=true;
            resetbtn.Location =new Point(btnsize,this.ClientSize.Height-btnsize*3);
            resetbtn.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            resetbtn.Click += new System.EventHandler(resetbtn_Click);
            this.Controls.Add(resetbtn);

            closebtn = new Button();
            closebtn.Height = btnsize * 2;
            closebtn.Text = GlobalizedDictionary.Dictionary["Close"];
            // Widens Close to fit its translated caption before its Left is computed from that
            // width.
            using (Graphics graph = this.CreateGraphics())
            {
                SizeF sz = graph.MeasureString(closebtn.Text, closebtn.Font);
                if (closebtn.Width < (int)sz.Width)
                    closebtn.Width = (int)sz.Width;
            }
            closebtn.TabIndex = this.Controls.Count;
            closebtn.AutoSize = true;
            closebtn.Location = new Point(this.ClientSize.Width - btnsize - closebtn.Width, this.ClientSize.Height - btnsize*3);
            closebtn.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            closebtn.Click += new System.EventHandler(closebtn_Click);
            this.Controls.Add(closebtn);

            importbtn = new Button();
            importbtn.Height = btnsize * 2;
            importbtn.Text = GlobalizedDictionary.Dictionary["Import"];
            importbtn.TabIndex = this.Controls.Count;
            importbtn.AutoSize = true;
            importbtn.Location = new Point(closebtn.Left - btnsize*3 - importbtn.Width, this.ClientSize.Height - btnsize * 3);
            importbtn.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            importbtn.Click += new System.EventHandler(importbtn_Click);
            this.Controls.Add(importbtn);

            exportbtn = new Button();
            exportbtn.Height = btnsize * 2;
            exportbtn.Text = GlobalizedDictionary.Dictionary["Export"];
            exportbtn.TabIndex = this.Controls.Count;
            exportbtn.AutoSize = true;
            exportbtn.Location = new Point(importbtn.Left - btnsize*3 - exportbtn.Width, this.ClientSize.Height - btnsize * 3);
            exportbtn.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            exportbtn.Click += new System.EventHandler(exportbtn_Click);
            this.Controls.Add(exportbtn);


            this.ResumeLayout(false);
        }
        #endregion


    }

    /// <summary>
    /// Offers the installed printers followed by a fixed list of built-in output names as drop-down
    /// values. Any text is accepted and converted to itself. Conversion from a string is only
    /// allowed when a context is supplied.
    /// </summary>
    internal class PrinterNameTypeConverter : TypeConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

       
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (context == null) return false;
            if (sourceType == typeof(System.String))
            {
                return true;
            }
            return false;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            return value.ToString();
        }

        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            StringArray result = new StringArray();
            foreach (string str in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                result.Add(str);
            }
            result.Add("MiviTro.PDF");
            result.Add("MiviTro.SVG");
            result.Add("MiviTro.EMF");
            result.Add("MiviTro.VDCL");
            result.Add("MiviTro.BMP");
            result.Add("MiviTro.PNG");
            result.Add("MiviTro.JPG");
            result.Add("MiviTro.GIF");
            result.Add("MiviTro.TIF");
            result.Add("MiviTro.HPG");
            return new System.ComponentModel.TypeConverter.StandardValuesCollection(result.ToStringArray());
        }
    }

    /// <summary>
    /// Maps resolution values to and from text: -4 to -1 are the named qualities High, Medium, Low
    /// and Draft, and positive values are dots per inch.
    /// </summary>
    internal class ResolutionTypeConverter : TypeConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (context == null) return false;
            if (sourceType == typeof(System.String))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Text input names a quality in any letter case and maps to its number as text, so medium
        /// gives -3; other text passes through. Integer input at or below -4 shows as High, 0 shows
        /// as 96, and positive values show as their digits.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (value.GetType() == typeof(System.String))
            {
                string val = value.ToString();
                if (string.Compare(val, "High", true) == 0) return "-4";
                if (string.Compare(val, "Medium", true) == 0) return "-3";
                if (string.Compare(val, "Low", true) == 0) return "-2";
                if (string.Compare(val, "Draft", true) == 0) return "-1";
                return val;
            }
            else
            {
                int val = (int)value;
                if (val <= -4) return "High";
                if (val == -3) return "Medium";
                if (val == -2) return "Low";
                if (val == -1) return "Draft";
                if (val == 0) return "96"; //standard display
                return val.ToString();
            }

        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (context == null) return false;
            if (destinationType == typeof(System.String))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Quality names give -4 to -1. Other text is read as an unsigned number, so 300 gives 300,
        /// while text that fails to parse, including a negative such as -7, falls back to 96.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            string val = value.ToString();
            if (string.Compare(val, "High", true) == 0) return -4;
            if (string.Compare(val, "Medium", true) == 0) return -3;
            if (string.Compare(val, "Low", true) == 0) return -2;
            if (string.Compare(val, "Draft", true) == 0) return -1;
            try
            {
                return (int)Convert.ToUInt32(val);
            }
            catch
            {
                return 96; //standard display
            }
        }

        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // When a vdPrint is being edited, its own ResolutionsInt list is offered. Otherwise a
            // fixed set of the four qualities and common DPI values is offered.
            if (context != null && context.Instance != null && context.Instance is vdPrint)
            {
                return new System.ComponentModel.TypeConverter.StandardValuesCollection(((vdPrint)context.Instance).ResolutionsInt);
            }
            else
            {
                return new System.ComponentModel.TypeConverter.StandardValuesCollection(new int[] {-4,-3,-2,-1,72,96,144,300,600,1200,2400});
            }
            
        }

    }


    /// <summary>
    /// Caches hardware limits per printer name, so each printer's settings are read once.
    /// </summary>
    internal class GlobalPrinters
    {
        Dictionary<string, PrinterPropertiesRange> printers = new Dictionary<string, PrinterPropertiesRange>();
        public GlobalPrinters()
        {
        }

        /// <summary>
        /// A known printer name returns the cached entry without re-reading settings. Otherwise
        /// left and top margins come from HardMarginX and HardMarginY. Right and bottom are what
        /// remains of the paper after the printable area and the opposite margin, with width and
        /// height swapped for landscape. For example, in portrait, paper width 850, printable width
        /// 800 and left 25 give a right margin of 25. A zero printable area yields zero right and
        /// bottom. An exception leaves the margins as far as they were set, and negative results
        /// are clamped to 0.
        /// </summary>
        public PrinterPropertiesRange AddPrinter(System.Drawing.Printing.PrinterSettings ps)
        {
            if (printers.ContainsKey(ps.PrinterName))
            {
                return printers[ps.PrinterName];
            }

            PrinterPropertiesRange ppr = new PrinterPropertiesRange();
            ppr.printername = ps.PrinterName;

            try
            {
                System.Drawing.Printing.PageSettings pgs = ps.DefaultPageSettings;
                System.Drawing.RectangleF papersz = pgs.PrintableArea;
                ppr.hardmargins.Left=(int) pgs.HardMarginX;
                ppr.hardmargins.Top=(int)pgs.HardMarginY;
                
                if (papersz.Width != 0 && papersz.Height != 0)
                {

                    System.Drawing.Printing.PaperSize sz = pgs.PaperSize ;
                    
                    if (pgs.Landscape == false)
                    {
                        ppr.hardmargins.Right = (int)(sz.Width - papersz.Width  - ppr.hardmargins.Left);
                        ppr.hardmargins.Bottom = (int)(sz.Height - papersz.Height - ppr.hardmargins.Top);

                    }
                    else
                    {
                        ppr.hardmargins.Right = (int)(sz.Height - papersz.Height - ppr.hardmargins.Left);
                        ppr.hardmargins.Bottom = (int)(sz.Width - papersz.Width - ppr.hardmargins.Top);

                    }

                }
                else 
                {
                    ppr.hardmargins.Right = 0;
                    ppr.hardmargins.Bottom = 0;

                }
                
            }catch(Exception)
            {
            }

            if (ppr.hardmargins.Right < 0) ppr.hardmargins.Right = 0;
            if (ppr.hardmargins.Bottom < 0) ppr.hardmargins.Bottom = 0;

            ppr.resolutions = ps.PrinterResolutions;
            ppr.papers = ps.PaperSizes;

            printers.Add(ppr.printername, ppr);
            return ppr;
        }

        public PrinterPropertiesRange GetPrinterPropertiesRange(string printername)
        {
            if (printers.ContainsKey(printername))
            {
                return printers[printername];
            }
            // The same shared default object is returned for every unknown name.
            return PrinterPropertiesRange.defaultPrinterRange;
        }
    }

    /// <summary>
    /// Margins, resolutions and paper sizes for one printer; a new instance starts with zero
    /// margins and the standard resolution and paper lists.
    /// </summary>
    internal class PrinterPropertiesRange
    {
        public string printername = "stddefault";
        
        public MARGINS hardmargins = new MARGINS(0, 0, 0, 0);
        public System.Drawing.Printing.PrinterSettings.PrinterResolutionCollection resolutions=stdresolutions;
        public System.Drawing.Printing.PrinterSettings.PaperSizeCollection papers = stdpapers;

        /// <summary>
        /// Four quality entries with -1 coordinates, followed by square custom resolutions from 72
        /// to 2400 DPI; ResolutionTypeConverter falls back to the same set.
        /// </summary>
        private static System.Drawing.Printing.PrinterSettings.PrinterResolutionCollection stdresolutions = new System.Drawing.Printing.PrinterSettings.PrinterResolutionCollection(new System.Drawing.Printing.PrinterResolution[]{
            new System.Drawing.Printing.PrinterResolution(){
            Kind=System.Drawing.Printing.PrinterResolutionKind.High,
            X=-1,
            Y=-1},
            new System.Drawing.Printing.PrinterResolution(){
            Kind=System.Drawing.Printing.PrinterResolutionKind.Medium,
            X=-1,
            Y=-1},
            new System.Drawing.Printing.PrinterResolution(){
            Kind=System.Drawing.Printing.PrinterResolutionKind.Low,
            X=-1,
            Y=-1},
            new System.Drawing.Printing.PrinterResolution(){
            Kind=System.Drawing.Printing.PrinterResolutionKind.Draft,
            X=-1,
            Y=-1},
            new System.Drawing.Printing.PrinterResolution(){
            Kind=System.Drawing.Printing.PrinterResolutionKind.Custom,
            X=72,
            Y=72},
            new System.Drawing.Printing.PrinterResolution(){
            Kind=System.Drawing.Printing.PrinterResolutionKind.Custom,
            X=96,
            Y=96},
            new System.Drawing.Printing.PrinterResolution(){
            Kind=System.Drawing.Printing.PrinterResolutionKind.Custom,
            X=144,
            Y=144},
            new System.Drawing.Printing.PrinterResolution(){
            Kind=System.Drawing.Printing.PrinterResolutionKind.Custom,
            X=300,
            Y=300},
            new System.Drawing.Printing.PrinterResolution(){
            Kind=System.Drawing.Printing.PrinterResolutionKind.Custom,
            X=600,
            Y=600},
            new System.Drawing.Printing.PrinterResolution(){
            Kind=System.Drawing.Printing.PrinterResolutionKind.Custom,
            X=1200,
            Y=1200},
            new System.Drawing.Printing.PrinterResolution(){
            Kind=System.Drawing.Printing.PrinterResolutionKind.Custom,
            X=2400,
            Y=2400}
        });
        private static System.Drawing.Printing.PrinterSettings.PaperSizeCollection stdpapers=vdPrint.GetStandardPaperSizes();
        /// <summary>
        /// Static fields initialize in textual order, so this instance is built after
        /// stdresolutions and stdpapers are set and picks up both lists. Moved above them, it would
        /// receive null collections.
        /// </summary>
        public static PrinterPropertiesRange defaultPrinterRange = new PrinterPropertiesRange();
   }
    #endregion
}
