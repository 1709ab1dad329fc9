/*
 * Holds a drawing's file metadata and its import and export options, and moves them through the
 * document's serializer. Times are kept as Windows file-time ticks. Reset stamps them at
 * construction, DeSerialize restarts the open time on load, and Serialize calls OnSaveUpdateTime
 * first, so each save advances the modified time and adds the session span to the total editing
 * time. The preview thumbnail is stored as JPEG bytes by SetPreviewImage, either from a caller's
 * image or from a wireframe render of a layout, and is read back as an Image or as BMP and DIB
 * byte arrays. The Is...Allowed methods gate commands, properties and actions when the Edit
 * permission bit is cleared, and a stack lets callers lift the action gate for a while. Some
 * settings are static and so are shared by every instance; CopyFrom and Clone copy most of the
 * rest.
 */
using System;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Collections.Generic;
using MiviTro.Professional.Actions;
using MiviTro.Serialize;
using MiviTro.Geometry;
using MiviTro.Render;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Actions;
using MiviTro.Professional.Constants;
using MiviTro.WinMessages;
using RenderFormats;

namespace MiviTro.Professional.vdObjects
{
    /// <summary>
    /// Exposed to COM only through IvdFileProperties, since ClassInterfaceType.None generates no
    /// class interface; the expandable converter lets property grids show its members as a nested
    /// entry.
    /// </summary>
    [TypeConverter(typeof(vdBaseObjectExpandableObjectConverter))]
	[ComVisible(true),ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IvdFileProperties))]
    [Guid("8FDE61DE-74B5-47DB-A941-2785779521A5")]
	public sealed class vdFileProperties : BaseObject , IVDSerialise , IvdFileProperties
	{
		#region Variable definition
		/// <summary>
		/// Null after Reset, saved and loaded under "Gps_Map"; CopyFrom assigns it as is rather
		/// than cloning it, unlike the XProperties.
		/// </summary>
		Geometry.GPS.GPS_MAP mGps_Map;
		/// <summary>
		/// Static, so the export method is one setting for every instance; Serialize hands it to
		/// the serializer after writing the fields.
		/// </summary>
		static MiviTro.Serialize.vdExportFlagsEnum mvdExportFlags = vdExportFlagsEnum.UseStreamedArrays;
	
		/// <summary>
		/// The constructor seeds a PDF import DPI entry here, CopyFrom refills it with clones of
		/// the source's items, and DeSerialize swaps in the loaded collection.
		/// </summary>
		vdXProperties mXProperties= new vdXProperties();
		/// <summary>
		/// Created and modified times are file-time ticks as produced by DateTime.ToFileTime, and
		/// are turned back into DateTime with FromFileTimeUtc.
		/// </summary>
		long mCreatedTime;
		long mModifiedTime;
		/// <summary>
		/// Plain DateTime ticks rather than a file time, so TotalEditingTime reads it with
		/// TimeSpan.FromTicks.
		/// </summary>
		long mTotalEditingTime;
		/// <summary>
		/// Start of the current editing session as a file time; OnSaveUpdateTime measures from it
		/// and then moves it to the save time.
		/// </summary>
		long mOpenTime;
		/// <summary>
		/// JPEG bytes of the preview thumbnail written by SetPreviewImage; an empty array means no
		/// preview.
		/// </summary>
		ByteArray mImageBytes = new ByteArray();
		StringArray mCustomProperties = new StringArray();
		/// <summary>
		/// Receives the "_glcse" field on load, while Serialize writes the static _glcse below, and
		/// only when its length is exactly 10.
		/// </summary>
		string mlcse = "";
		internal static string _glcse = "";
		/// <summary>
		/// Static like mvdExportFlags, so the UseGuidHandleTable property changes it for all
		/// instances at once.
		/// </summary>
		static bool mUseGuidHandleTable = false;
		/// <summary>
		/// A public static field, so an assignment from anywhere affects every user of it.
		/// </summary>
		public static int DefaultPDFPage = -2;
		#endregion

		/// <summary>
		/// Reset fills the metadata defaults and stamps the creation, modification and open times
		/// with the current UTC time. The XProperty is added afterwards because Reset never touches
		/// mXProperties.
		/// </summary>
		public vdFileProperties()
		{
			Reset();

			mXProperties.Add("PDFIMPORT_DPIForImagePattern", 300.0);
		}



		#region GPS
        [BrowsableAttribute(true)]
        [ScriptSerialize]
        public Geometry.GPS.GPS_MAP Gps_Map
        {
            get 
            {
                return mGps_Map;
            }
            set
            {
                mGps_Map = value;
            }
        }

        #endregion
		

		#region Misc
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("vdExportFlags")]
        [GlobalizedDescription("Get/Set the method used while exporting vdml,vdcl files.")]
        public vdExportFlagsEnum vdExportFlags
        {
            // Reads and writes the static field, so a value set through one instance is seen
            // through all of them.
            get { return mvdExportFlags; }
            set { mvdExportFlags = value; }
        }

        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("XProperties")]
        [GlobalizedDescription("Gets the Collection of vdXproperties of the object.")]
        public vdXProperties XProperties
        {
            // Read-only reference; callers edit the collection in place, while DeSerialize may
            // replace it and CopyFrom refills it.
            get { return mXProperties; }
        }

        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("UseGuidHandleTable")]
        [GlobalizedDescription("Enable / Disable the Guid Table Creation.")]
        public bool UseGuidHandleTable
        {
            get { return mUseGuidHandleTable; }
            set { mUseGuidHandleTable = value; }
        }

        /// <summary>
        /// Enumerates the Clipboard data formats that are used in the application.
        /// </summary>
        [ComVisible(true), Flags, TypeConverter(typeof(EnumTypeConverter)), Editor(typeof(FlagEnumUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public enum ClipboardFormats
        {
            /// <summary>
            /// Saves the document as a vdml or vdcl data stream.
            /// </summary>
            DocumentStream = 0x1,
            /// <summary>
            /// Saves the document as a bitmap image.
            /// </summary>
            Image = 0x2,
            /// <summary>
            /// Saves the document in a temporary file, and exports the file's path.
            /// </summary>
            FileDrop = 0x4,

            /// <summary>
            /// All three formats combined, value 0x7.
            /// </summary>
            Default = DocumentStream | Image | FileDrop
        }

        /// <summary>
        /// Not serialized, not reset and not copied by CopyFrom, so each instance keeps its own
        /// value.
        /// </summary>
        ClipboardFormats mClipboardFormats = ClipboardFormats.Default;
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("ClipboardFormat")]
        [GlobalizedDescription("Get/Set the Clipboard Format that is used with CmdClipCopy and CmdClipPaste commands.")]
        public ClipboardFormats ClipboardFormat
        {
            get { return mClipboardFormats; }
            set { mClipboardFormats = value; }
        }

        /// <summary>
        /// Enumerates the Compression Methods of a document.
        /// </summary>
        [ComVisible(true), TypeConverter(typeof(EnumTypeConverter)), Editor(typeof(FlagEnumUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public enum Compression
        {
            /// <summary>
            /// Faster to compress.
            /// </summary>
            DefaultCompression = 0x1,
            /// <summary>
            /// Smaller size but slower to compress.
            /// </summary>
            BigDocumentSizeCompression = 0x2
        }
        /// <summary>
        /// Static, shared by every instance and not written by Serialize.
        /// </summary>
        static Compression mCompressionMethod = Compression.DefaultCompression;
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("CompressionMethod")]
        [GlobalizedDescription("Get/Set the method used to save compressed data.")]
        public Compression CompressionMethod
        {
            get { return mCompressionMethod; }
            set { mCompressionMethod = value; }
        }

        /// <summary>
        /// Enumerates the options that the user has when using PDFExport.
        /// </summary>
        [ComVisible(true), Flags, TypeConverter(typeof(EnumTypeConverter)), Editor(typeof(FlagEnumUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public enum PDFExportPropertiesFlags
        {
            /// <summary>
            /// Zero, so it stands for the absence of the other bits; a test such as (flags &amp;
            /// DrawOutlineText) == DrawOutlineText is true for every value.
            /// </summary>
            DrawOutlineText = 0x0,
            UsePrinterProperties = 0x1,
            DrawTextAsSelected = 0x2,
            ExportAs_PDF_A = 0x4,
            /// <summary>
            /// UsePrinterProperties | DrawOutlineText equals UsePrinterProperties (0x1), so the two
            /// names share one value.
            /// </summary>
            UsePrinterPropertiesWithOutlineText = UsePrinterProperties | DrawOutlineText,
            /// <summary>
            /// Combines 0x1 and 0x2 into 0x3.
            /// </summary>
            UsePrinterWithTextAsSelected = UsePrinterProperties | DrawTextAsSelected,
        }
        PDFExportPropertiesFlags mPDFExportProperties = PDFExportPropertiesFlags.DrawOutlineText;
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("PDFExportProperties")]
        [GlobalizedDescription("Get/Set the PDF export properties used when saving in PDF format.")]
        public PDFExportPropertiesFlags PDFExportProperties
        {
            get { return mPDFExportProperties; }
            set { mPDFExportProperties = value; }
        }


        /// <summary>
        /// Reset restores Default; Serialize writes it and CopyFrom copies it along with the PDF
        /// settings.
        /// </summary>
        RenderFormats.SvgRender.SVGExportPropertiesFlags mSVGExportProperties = RenderFormats.SvgRender.SVGExportPropertiesFlags.Default;
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("SVGExportProperties")]
        [GlobalizedDescription("Get/Set the SVG export properties used when saving in SVG format.")]
        public RenderFormats.SvgRender.SVGExportPropertiesFlags SVGExportProperties
        {
            get { return mSVGExportProperties; }
            set { mSVGExportProperties = value; }
        }

        /// <summary>
        /// Enumerates the options that the user has when importing an EMF file.
        /// </summary>
        [ComVisible(true), TypeConverter(typeof(EnumTypeConverter)), Editor(typeof(FlagEnumUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public enum EMFImportPropertiesFlags
        {
            /// <summary>
            /// Import EMF as VDF8 format.
            /// </summary>
            VDF8 = 0x0,
            /// <summary>
            /// Import EMF as an image.
            /// </summary>
            AsImage = 0x1,
            /// <summary>
            /// Import EMF as a block ref.
            /// </summary>
            AsBlockRef = 0x2,
            /// <summary>
            /// Import EMF as exploded entities.
            /// </summary>
            AsExploded = 0x3
        }
        EMFImportPropertiesFlags mEMFImportProperties = EMFImportPropertiesFlags.AsImage;
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("EMFImportProperties")]
        [GlobalizedDescription("Get/Set the EMF import properties used when opening an Emf or Wmf file.")]
        public EMFImportPropertiesFlags EMFImportProperties
        {
            get
            {
                // Under the Mono runtime the getter reports AsImage whatever is stored. The setter
                // still stores the value, and Serialize and CopyFrom use the field, so the stored
                // choice is kept for other runtimes.
                if (WinMessages.Kernel32.IsMonoVM)
                    return EMFImportPropertiesFlags.AsImage;
                return mEMFImportProperties;
            }
            set { mEMFImportProperties = value; }
        }

        /// <summary>
        /// Enumerates the options that the user has when importing a PDF file.
        /// </summary>
        [ComVisible(true), Flags, TypeConverter(typeof(EnumTypeConverter)), Editor(typeof(FlagEnumUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public enum PDFImportPropertiesFlags
        {            
            /// <summary>
            /// Zero, meaning that no option bit is set.
            /// </summary>
            Default = 0x0,
            /// <summary>
            /// Import PDF document using millimeter scale.
            /// </summary>
            ScaleToMillimeters = 0x1,
            /// <summary>
            /// Import True Type Text as geometry.
            /// </summary>
            ImportTrueTypeTextAsGeometry = 0x2,
            /// <summary>
            /// Disable clipping when importing images.
            /// </summary>
            DisableClipping = 0x4
        }
        PDFImportPropertiesFlags mPDFImportProperties = PDFImportPropertiesFlags.Default;
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("PDFImportProperties")]
        [GlobalizedDescription("Get/Set the PDF import properties used when opening a PDF file.")]
        public PDFImportPropertiesFlags PDFImportProperties
        {
            get { return mPDFImportProperties; }
            set { mPDFImportProperties = value; }
        }

        /// <summary>
        /// Enumerates the options that the user has when importing an IFC file.
        /// </summary>
        [ComVisible(true), Flags, TypeConverter(typeof(EnumTypeConverter)), Editor(typeof(FlagEnumUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public enum IFCImportPropertiesFlags
        {
            Default = 0x0,
            /// <summary>
            /// Ignore openning holes of building elements when importing IFC file.
            /// </summary>
            IgnoreOpenningHoles = 0x1,
        }
        /// <summary>
        /// Written by Serialize, yet CopyFrom copies it only when onlySerializable is false.
        /// </summary>
        IFCImportPropertiesFlags mIFCImportProperties = IFCImportPropertiesFlags.Default;
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("IFCImportProperties")]
        [GlobalizedDescription("Get/Set the IFC import properties used when opening a IFC file.")]
        public IFCImportPropertiesFlags IFCImportProperties
        {
            get { return mIFCImportProperties; }
            set { mIFCImportProperties = value; }
        }

        /// <summary>
        /// Enumerates the options that the user has when exporting to PDF
        /// </summary>
        [ComVisible(true), TypeConverter(typeof(EnumTypeConverter)), Editor(typeof(FlagEnumUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public enum PDFExportDefaultNavigationPaneEnum
        {
            /// <summary>
            /// Only document's area is seen (No window configuration).
            /// </summary>
            None = 0x0,
            /// <summary>
            /// Opens the document with thumbnails
            /// </summary>
            Thumbnails = 0x1,
            /// <summary>
            /// Opens the document with the layers of the document visible.
            /// </summary>
            Layers = 0x2,
            /// <summary>
            /// Opens the document in full screen(view) mode.
            /// </summary>
            FullScreen = 0x3
        }
        /// <summary>
        /// Not serialized, copied or reset, so each instance keeps its own value.
        /// </summary>
        PDFExportDefaultNavigationPaneEnum mPDFExportDefaultNavigationPane = PDFExportDefaultNavigationPaneEnum.Layers;
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("PDFExportDefaultNavigationPane")]
        [GlobalizedDescription("Get/Set the default navigation pane when saving in PDF format.")]
        public PDFExportDefaultNavigationPaneEnum PDFExportDefaultNavigationPane
        {
            get { return mPDFExportDefaultNavigationPane; }
            set { mPDFExportDefaultNavigationPane = value; }
        }

        /// <summary>
        /// Reset restores 255, and Serialize writes the value under "ImageSaveJPGQuality".
        /// </summary>
        byte mImageSaveJPGQuality = 255;
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("ImageSaveJPGQuality")]
        [GlobalizedDescription("Get/Set the default image quality (0=lowest to 100=highest) when saving a raster JPG image to disk.")]
        public byte ImageSaveJPGQuality
        {
            get { return mImageSaveJPGQuality; }
            set { mImageSaveJPGQuality = value; }
        }

        /// <summary>
        /// Copied by CopyFrom but neither serialized nor reset.
        /// </summary>
        double mDwgMeshTessellation = 15.0;
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("DwgMeshTessellation")]
        [GlobalizedDescription("Specify the tessellation quality of imported dwg 3d solid circular surfaces.")]
        public double DwgMeshTessellation
        {
            get { return mDwgMeshTessellation; }
            set { mDwgMeshTessellation = value; }
        }

		[ComVisible(true), Flags, TypeConverter(typeof(EnumTypeConverter)), Editor(typeof(FlagEnumUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public enum DWGExportFlags
        {
            /// <summary>
            /// Zero, meaning that no export option bit is set.
            /// </summary>
            Default = 0x00,
            IgnoreUnusedBlocks = 0x01,
            IgnoreXproperties = 0x02,
            IgnoreInvisible = 0x04,
            ExportSelectionOnly = 0x08,
            IgnoreXRefDependentLayer = 0x10,
            IgnoreExtents = 0x20,
            /// <summary>
            /// 0x37 combines 0x01, 0x02, 0x04, 0x10 and 0x20. ExportSelectionOnly (0x08) is left
            /// out, so IgnoreAll does not limit the export to the selection.
            /// </summary>
            IgnoreAll = 0x37
        }
        /// <summary>
        /// A new instance starts at 0x03, IgnoreUnusedBlocks plus IgnoreXproperties, not at the
        /// zero Default member; Reset leaves it unchanged and Serialize does not write it.
        /// </summary>
        DWGExportFlags mDWGExportFlags = DWGExportFlags.IgnoreUnusedBlocks | DWGExportFlags.IgnoreXproperties;
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("ExportDWGFlags")]
        [GlobalizedDescription("Controls the export of dwg files.")]
        public DWGExportFlags ExportDWGFlags
        {
            get { return mDWGExportFlags; }
            set { mDWGExportFlags = value; }
        }

        /// <summary>
        /// Enumerates the options that the user has when importing a dwg file.
        /// </summary>
		[ComVisible(true), Flags, TypeConverter(typeof(EnumTypeConverter)), Editor(typeof(FlagEnumUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public enum DWGImportFlags
        {
            None = 0x0000,
            IgnoreUnusedBlocks = 0x0001,
            IgnoreXProperties = 0x0002,
            /// <summary>
            /// Named combinations: IgnoreAll is 0x1|0x2, ConvertToDxf_IgnoreUnusedBlocks is 0x4|0x1
            /// and ConvertToDxf_IgnoreAll is 0x4|0x3.
            /// </summary>
            IgnoreAll = 0x0003,
            ConvertToDxf = 0x0004,
            ConvertToDxf_IgnoreUnusedBlocks = 0x0005,
            ConvertToDxf_IgnoreAll = 0x0007,
            AnalyzePolylineCurves = 0x0008,
            IgnoreSections = 0x0010,
            ReadDynamicBlockProperties = 0x0040,
            IgnoreOnePolylineHatches = 0x0080,
            IgnoreDefPoints = 0x0100,
            ConvertProxyShellToPolygons = 0x0200,
            /// <summary>
            /// Default aliases AnalyzePolylineCurves (0x0008), the same value the field below
            /// starts with.
            /// </summary>
            Default = AnalyzePolylineCurves,
            IgnoreEmptyBlocks = 0x400,
            IgnoreInvisibleEntities = 0x0800,
            ReadNamedObjectDictionaries = 0x1000,
            ValidateHatches = 0x2000,
        }
        /// <summary>
        /// Copied by CopyFrom but neither serialized nor reset.
        /// </summary>
        DWGImportFlags mDWGFlags = DWGImportFlags.AnalyzePolylineCurves;
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("ImportDWGFlags")]
        [GlobalizedDescription("Controls the import of dwg files.")]
        public DWGImportFlags ImportDWGFlags
        {
            get { return mDWGFlags; }
            set { mDWGFlags = value; }
        }

        /// <summary>
        /// Not serialized; CopyFrom copies it only when onlySerializable is false.
        /// </summary>
        int mCacheLevel = 3;
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("CacheLevel")]
        [GlobalizedDescription("Gets or sets the cache policy when opening a drawing from a url.")]
        public int CacheLevel
        {
            get { return mCacheLevel; }
            set { mCacheLevel = value; }
        }

        /// <summary>
        /// CopyFrom ORs in the source flag, so once it is true it stays true; DeSerialize also
        /// passes the loaded value on to the deserializer.
        /// </summary>
        bool mContainsLargeRangeCharacters = false;
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("ContainsLargeRangeCharacters")]
        [GlobalizedDescription("Specifies if the document contains strings with characters in range bigger than 56207.")]
        public bool ContainsLargeRangeCharacters
        {
            get { return mContainsLargeRangeCharacters; }
            set { mContainsLargeRangeCharacters = value; }
        }

        int mDoublePrecision = 8;
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("DoublePrecision")]
        [GlobalizedDescription("Get/Set the maximum number of decimal digits used when saving double values in vdml format.")]
        public int DoublePrecision
        {
            get { return mDoublePrecision; }
            set 
            { 
                // The value is clamped to 0..17: 25 becomes 17 and -3 becomes 0. DeSerialize
                // assigns through this setter, so loaded values are clamped as well, while
                // CopyFrom copies the raw field.
                mDoublePrecision = value;
                mDoublePrecision = Math.Min(17, mDoublePrecision);
                mDoublePrecision = Math.Max(0, mDoublePrecision);
            }
        }

        grTextStyle.VdConstCodePage mDefaultDrawingCodePage;
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("DefaultDrawingCodePage")]
        [GlobalizedDescription("Get/Set the Default Code Page of the drawing.")]
        [ScriptSerialize]
        public grTextStyle.VdConstCodePage DefaultDrawingCodePage
        {
            get
            {
                // Zero or DrawingDefault is resolved lazily to the system code page, and the
                // result is stored, so after the first read the field holds a concrete page.
                // Serialize reads through this getter, so saved files hold the resolved page,
                // while CopyFrom copies the field as it stands.
                if (mDefaultDrawingCodePage == 0 || mDefaultDrawingCodePage == grTextStyle.VdConstCodePage.DrawingDefault)
                    mDefaultDrawingCodePage = grTextStyle.SystemCodePage();
                return mDefaultDrawingCodePage;
            }
            set { mDefaultDrawingCodePage = value; }
        }

        /// <summary>
        /// Cleared by Reset but neither serialized nor copied.
        /// </summary>
        string mVersion = "";
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("ExternalFileVersion")]
        [GlobalizedDescription("Get/Set a string representing the version of the Document's file.")]
        public string ExternalFileVersion
        {
            get { return mVersion; }
            set { mVersion = value; }
        }



        /// <summary>
        /// The box the thumbnail must fit in: SetPreviewImage scales images to fit inside it, and
        /// SetPreviewImageFromActiveLayout renders at exactly this size.
        /// </summary>
        Size mImagePreviewSize = new Size(150, 112);
        /// <summary>
        /// Gets or sets the saved image preview size inside the file.
        /// </summary>
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("ImagePreviewSize")]
        [GlobalizedDescription("Get/Set the preview image size of the file.")]
        [TypeConverter(typeof(vdDummyExpandableConverter))]
        public Size ImagePreviewSize
        {
            get { return mImagePreviewSize; }
            set { mImagePreviewSize = value; }
        }

        /// <summary>
        /// When false, SetPreviewImage clears any stored preview and stores nothing,
        /// SetPreviewImageFromActiveLayout skips rendering, and Serialize omits the ImageBytes
        /// field.
        /// </summary>
        bool mSaveImagePreview = true;
        /// <summary>
        /// Gets or sets if the image preview will be saved within file.
        /// </summary>
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("SaveImagePreview")]
        [GlobalizedDescription("Get/Set a boolean value representing if the preview image will be saved wwhen the file is saved or not.")]
        public bool SaveImagePreview
        {
            get { return mSaveImagePreview; }
            set { mSaveImagePreview = value; }
        }

        string mTitle = "MiviTro Document";
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("Title")]
        [GlobalizedDescription("Get/Set a string representing a title for the Document's file.")]
        public string Title
        {
            get { return mTitle; }
            set { mTitle = value; }
        }

        string mSubject = "";
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("Subject")]
        [GlobalizedDescription("Get/Set a string representing a subject for the Document's file.")]
        public string Subject
        {
            get { return mSubject; }
            set { mSubject = value; }
        }

        string mAuthor = "";
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("Author")]
        [GlobalizedDescription("Get/Set a string representing the author for the Document's file.")]
        public string Author
        {
            get { return mAuthor; }
            set { mAuthor = value; }
        }

        [TypeConverter(typeof(UtcToLocalDateTimeTypeConverter))]
        [GlobalizedCategory("Misc"), GlobalizedDisplayName("CreatedTime")]
        [GlobalizedDescription("Get a DateTime object representing the date the file was created.")]
        public DateTime CreatedTime
        {
            // A zero field converts to the earliest file time instead of throwing, and the result
            // has DateTimeKind.Utc; the type converter shows it in local time.
            get { return DateTime.FromFileTimeUtc(mCreatedTime); }
        }

        [TypeConverter(typeof(UtcToLocalDateTimeTypeConverter))]
        [GlobalizedCategory("Misc"), GlobalizedDisplayName("ModifiedTime")]
        [GlobalizedDescription("Get a DateTime object representing the date the file was modified last time.")]
        public DateTime ModifiedTime
        {
            get { return DateTime.FromFileTimeUtc(mModifiedTime); }
        }

        [GlobalizedCategory("Misc"), GlobalizedDisplayName("TotalEditingTime")]
        [GlobalizedDescription("Get the total editing time of the file.")]
        public TimeSpan TotalEditingTime
        {
            get { return TimeSpan.FromTicks(mTotalEditingTime); }
        }		

        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("CustomProperties")]
        [GlobalizedDescription("Get an array of the Custom properties of the file.")]
        public StringArray CustomProperties
        {
            // Returns the live array; DeSerialize replaces the instance, so a reference taken
            // before a load does not reflect the loaded document.
            get { return mCustomProperties; }
        }

        /// <summary>
        /// Enumerates the permissions of a file.
        /// </summary>
        [ComVisible(true), Flags, TypeConverter(typeof(EnumTypeConverter)), Editor(typeof(FlagEnumUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public enum FilePermissionsEnum
        {
            /// <summary>
            /// The file can not be edited.
            /// </summary>
            None = 0x0,
            /// <summary>
            /// The file can be edited.
            /// </summary>
            Edit = 0x1,
        }
        /// <summary>
        /// Serialize writes this field only when it differs from Edit, so a load without the field
        /// keeps the value the instance already has, which is Edit after Reset.
        /// </summary>
        FilePermissionsEnum mFilePermissions = FilePermissionsEnum.Edit;
        [GlobalizedCategory("Misc"), GlobalizedDisplayName("FilePermissions")]
        [GlobalizedDescription("Get/Set the file permissions of the file.")]
        [BrowsableAttribute(false)]
        public FilePermissionsEnum FilePermissions
        {
            get { return mFilePermissions; }
            set { mFilePermissions = value; }
        }
        /// <summary>
        /// With the Edit bit set every command passes. Otherwise only the two command names below
        /// pass, matched by exact case-sensitive comparison, so "cmdArea" or "CmdDistance" would be
        /// rejected.
        /// </summary>
        internal bool IsCommandAllowed(string command)
        {
            if ((FilePermissions & FilePermissionsEnum.Edit) == FilePermissionsEnum.Edit)
                return true;

            if (command == "cmdDistance")
                return true;


            if (command == "CmdArea")
                return true;

            return false;
        }

        /// <summary>
        /// The same gate for property edits. With Edit cleared, any property of a vdPrint or
        /// vdColor passes, and for other objects only the listed property names pass, compared
        /// exactly. obj is only type-tested, so a null obj falls through to the name checks.
        /// </summary>
        internal bool IsPropertyAllowed(vdBaseObject obj, string propertyname)
        {
            if ((FilePermissions & FilePermissionsEnum.Edit) == FilePermissionsEnum.Edit)
                return true;

            if (obj is vdPrint)
                return true;

            if (obj is vdColor)
                return true;

            if (propertyname == "ViewCenter")
                return true;

            if (propertyname == "ViewSize")
                return true;

            if (propertyname == "ActiveLayOut")
                return true;

            if (propertyname == "Background")
                return true;

            if (propertyname == "osnapMode")
                return true;

            if (propertyname == "World2ViewMatrix")
                return true;

            if (propertyname == "PerspectiveMod")
                return true;

            if (propertyname == "RenderMode")
                return true;

            return false;
        }
        /// <summary>
        /// Lets callers lift the action gate for a nested stretch by pushing true before it and
        /// popping after. Only the top entry counts, so a false pushed inside turns the gate back
        /// on until it is popped.
        /// </summary>
        internal Stack<bool> DisableFilePermissions = new Stack<bool>();
        /// <summary>
        /// The gate for actions when Edit is cleared: a true on top of DisableFilePermissions
        /// bypasses it, and otherwise only the action types tested below pass. The checks use "is",
        /// so subclasses of those types pass too.
        /// </summary>
        internal bool IsActionAllowed(BaseAction action)
        {
            if ((FilePermissions & FilePermissionsEnum.Edit) == FilePermissionsEnum.Edit)
                return true;

            if (DisableFilePermissions.Count > 0 && DisableFilePermissions.Peek())
                return true;

            if (action is ActionManager)
                return true;

            if (action is ActionPan)
                return true;

            if (action is ActionGetRectFromPointSelectDCS)
                return true;

            if (action is ActionUserDynamicRot)
                return true;

            if (action is WalkThroughAction)
                return true;

            return false;
        }

		#endregion

        #region ToString

        public override string ToString()
        {
            // Shows the creation time converted to local time, formatted by the current culture.
            return CreatedTime.ToLocalTime().ToString();
        }

        #endregion

        #region Methods
        /// <summary>
        /// Strips the 14-byte BMP file header from the output of GetPreviewBitmapBytes, leaving the
        /// info header and pixel data; for example 33,954 bytes become 33,940. An empty result
        /// passes through unchanged.
        /// </summary>
        public ByteArray GetPreviewBitmapDIBBytes()
        {
            ByteArray bytes = this.GetPreviewBitmapBytes();
            if (bytes.Count == 0)
                return bytes;

            ByteArray newbytes = new ByteArray();
            for (int i = 14; i < bytes.Count; i++)
            {
                newbytes.AddItem(bytes[i]);
            }
            return newbytes;
        }

        /// <summary>
        /// Builds a complete 24-bit BMP file from the stored preview: GetPreviewImage decodes the
        /// JPEG thumbnail and ImageBind re-encodes it as BMP. Returns an empty array when there is
        /// no preview or when the export throws.
        /// </summary>
        public ByteArray GetPreviewBitmapBytes()
        {
            ByteArray bytes = new ByteArray();
            Image image = this.GetPreviewImage();
            if (image == null)
                return bytes;

            MemoryStream ms = new MemoryStream();
            try
            {
                ImageBind ib = new ImageBind();
                ib.SelectImage(image);
                ib.Export(ms, System.Drawing.Imaging.ImageFormat.Bmp, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                ib.Dispose();
            }
            catch
            {
                return bytes;
            }

            // GetBuffer returns the stream's whole backing array, which can be longer than the
            // data written, so the tail is trimmed below.
            byte[] imgBytes = ms.GetBuffer();
            foreach (byte tmp in imgBytes)
            {
                bytes.AddItem(tmp);
            }
            ms.Dispose();

            // Offset 2 of a BMP file header holds the total file size. For a 150x75 preview each
            // row pads from 450 to 452 bytes, giving 54 + 452*75 = 33,954. With 6 bytes or fewer,
            // imageSize stays 0 and every byte is removed; a size larger than the count removes
            // nothing.
            int imageSize = 0;
            if (bytes.Count > 6)
                imageSize = (int)bytes.ReadInt32(2);

            int remove = bytes.Count - imageSize;
            for (int i = 0; i < remove; i++)
            {
                bytes.RemoveLast();
            }
            return bytes;
        }

		/// <summary>
		/// gets the image
		/// </summary>
		/// <returns></returns>
		public Image GetPreviewImage()
		{
			// Returns null when no preview is stored; the caller owns the returned image and must
			// dispose it.
			if (mImageBytes.Count == 0)
				return null;

            Image image = null;
            byte[] bytes = new byte[mImageBytes.Count];
            int indx=0;

            foreach (byte tmp in mImageBytes)
            {
                bytes[indx] = tmp;
                indx++;
            }
			
			MemoryStream ms = new MemoryStream(bytes);
            if (bytes.Length != 0)
            {
                // The decoded image is copied into a new Bitmap because an Image loaded from a
                // stream needs that stream kept open, and the stream is closed just after. Invalid
                // bytes make FromStream throw, and nothing here catches it.
                using (Image tmp = System.Drawing.Image.FromStream(ms,true /*imgCode*/ , true/* config*/ ))
                    image = new Bitmap(tmp);
            }
			ms.Close();
			ms.Dispose();
            return image;
		}

        /// <summary>
        /// Stores a preview from the given image or, when image is null, first renders the layout
        /// into a bitmap of ImagePreviewSize. A render failure leaves image null, so
        /// SetPreviewImage then clears the stored preview.
        /// </summary>
        internal void SetPreviewImageFromActiveLayout(vdLayout layout, System.Drawing.Image image )
        {
            if (!SaveImagePreview)
                return;

            System.Drawing.Bitmap bmp = null;
            if (image == null)
            {
                try
                {
                    bmp = new Bitmap(this.ImagePreviewSize.Width, this.ImagePreviewSize.Height, BitmapWrapper.DefaultPixelFormat);
                    Graphics g =Graphics.FromImage(bmp);
                    vdRender.PrepareGraphicsHighSpeed(g);
                    // The render mode is switched to Wire2d just for this draw and then set back
                    // from the value read here.
                    vdRender.Mode renderMode = layout.RenderMode;
                    layout.Render.RenderMode = vdRender.Mode.Wire2d;
                    layout.InternalRenderToGraphics(vdRender.DisplayMode.PRINT_MAX, g, bmp, null, 0, 0, bmp.Width, bmp.Height, false, true, false);
                    layout.Render.RenderMode = renderMode;
                    g.Dispose();
                }
                catch
                {
                    if (bmp != null) bmp.Dispose();
                    bmp = null;
                }
                image = bmp;
            }

            SetPreviewImage(image);

            // Only the bitmap created here is disposed, and a caller's image stays with the
            // caller; SetPreviewImage has already re-encoded it, so the stored bytes do not depend
            // on it.
            if (bmp != null)
                bmp.Dispose();
        }

		/// <summary>
		/// Scales the image to fit ImagePreviewSize, keeping its aspect ratio, and stores it as
		/// JPEG bytes. The stored preview is cleared first, so a disabled preview, a null image or
		/// an exception thrown before the bytes are added leaves it empty; exceptions are
		/// swallowed.
		/// </summary>
		public void SetPreviewImage(System.Drawing.Image image)
		{
			mImageBytes.RemoveAll();
            if (!SaveImagePreview)
				return;

            if (image == null)
				return;

			try
			{
                // The smaller of the two ratios wins: a 600x300 image in the default 150x112 box
                // gives 0.25 and about 0.373, so 0.25 is used and the thumbnail is 150x75. An
                // image smaller than the box gets a ratio above 1 and is enlarged.
                double iRatio = (double)ImagePreviewSize.Width / (double)image.Width;
                double ratio2 = (double)ImagePreviewSize.Height / (double)image.Height;

                double rationToUse = Math.Min(iRatio, ratio2);
				
				int iNewWidth   = (int)(image.Width * rationToUse);
                int iNewHeight = (int)(image.Height * rationToUse);

				System.Drawing.Image thumbnail = image.GetThumbnailImage(iNewWidth, iNewHeight , null , System.IntPtr.Zero);
				MemoryStream ms = new MemoryStream();
				thumbnail.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
				byte[] bytes = ms.GetBuffer();
				foreach(byte b in bytes)
					mImageBytes.AddItem(b);
				ms.Dispose();
				thumbnail.Dispose();
			}
			catch
			{
			}
		}
		#endregion


		#region SetDefault
        /// <summary>
        /// Restores the metadata and several export settings, and stamps the creation, modification
        /// and open times with the current UTC time. The DWG flags, ClipboardFormat, CacheLevel,
        /// IFC and EMF options and the XProperties are left as they are.
        /// </summary>
        public void Reset()
        {
			this.mVersion="";
			this.mTitle="MiviTro Document";
			this.mSubject ="" ;
			this.mAuthor = "";
			mImageBytes.RemoveAll();
			mCreatedTime =0;
			mModifiedTime=0;
			mTotalEditingTime =0;
			mOpenTime =0;
			this.mCustomProperties.RemoveAll();

			DateTime time = DateTime.UtcNow;
			mCreatedTime = time.ToFileTime();
			mModifiedTime= mCreatedTime;
			mOpenTime = mCreatedTime;            

            mPDFExportProperties = PDFExportPropertiesFlags.DrawOutlineText;
            mSVGExportProperties = SvgRender.SVGExportPropertiesFlags.Default;
            mImageSaveJPGQuality = 255;
            mDoublePrecision = 8;
            mContainsLargeRangeCharacters = false;
            mFilePermissions=FilePermissionsEnum.Edit;
            mGps_Map = null;
        }

        /// <summary>
        /// Copies the metadata and most options from another instance. When onlySerializable is
        /// true, it stops before the open time, CacheLevel, ContainsLargeRangeCharacters and
        /// IFCImportProperties. ExternalFileVersion, ClipboardFormat, ImagePreviewSize and
        /// SaveImagePreview are never copied, and a null source leaves this instance unchanged.
        /// </summary>
        public void CopyFrom(vdFileProperties from, bool onlySerializable)
        {
            if (from == null)
                return;

            mTitle = from.mTitle;
            mSubject = from.mSubject;
            mAuthor = from.mAuthor;
            mCreatedTime = from.mCreatedTime;
            mModifiedTime = from.mModifiedTime;
            mTotalEditingTime= from.mTotalEditingTime;
            mDefaultDrawingCodePage = from.mDefaultDrawingCodePage;

            // The arrays are emptied and refilled rather than replaced, so references to this
            // instance's arrays stay valid; the XProperties are cloned item by item, so the two
            // instances share no entries.
            mCustomProperties.RemoveAll();
            mCustomProperties.AddRange(from.mCustomProperties);

            mImageBytes.RemoveAll();
            mImageBytes.AddRange(from.mImageBytes);
            mPDFExportProperties = from.mPDFExportProperties;
            mSVGExportProperties = from.mSVGExportProperties;
            mPDFImportProperties = from.mPDFImportProperties;
            mEMFImportProperties = from.mEMFImportProperties;
            mImageSaveJPGQuality = from.mImageSaveJPGQuality;
            mDWGFlags = from.mDWGFlags;
            mDWGExportFlags = from.mDWGExportFlags;
            mDwgMeshTessellation = from.mDwgMeshTessellation;
            mFilePermissions= from.mFilePermissions;
            mDoublePrecision = from.mDoublePrecision;
            
            mGps_Map = from.Gps_Map;
            mXProperties.RemoveAll();
            foreach (vdXProperty item in from.mXProperties)
            {
                mXProperties.AddItem((vdXProperty)item.Clone());
            }
            if (onlySerializable) return;
            
            mOpenTime = from.mOpenTime;
            mCacheLevel = from.mCacheLevel;
            // An OR rather than an assignment, so a true flag on either side is kept.
            mContainsLargeRangeCharacters = mContainsLargeRangeCharacters || from.mContainsLargeRangeCharacters;
            mIFCImportProperties = from.mIFCImportProperties;
        }

        public void CopyFrom(vdFileProperties from)
		{
            CopyFrom(from, false);
		}

		/// <summary>
		/// The new instance first gets the constructor's defaults, including its seeded XProperty.
		/// CopyFrom then clears the XProperties and clones the source's, so the clone matches this
		/// one, and fields CopyFrom skips keep the new instance's defaults.
		/// </summary>
		public vdFileProperties Clone()
		{
            vdFileProperties newone= new vdFileProperties();
            newone.CopyFrom(this);
			return newone;
		}

		#endregion
		/// <summary>
		/// Takes a file-time tick value, since CreatedTime reads the field with FromFileTimeUtc.
		/// </summary>
		public void SetCreatedTime(long binary)
		{
			mCreatedTime = binary;
		}

		public void SetModifiedTime(long binary)
		{
			mModifiedTime = binary;
		}

		public void OnSaveUpdateTime()
		{
			// The clock is read once, so the modified time and the editing-time span use the same
			// instant.
			DateTime time = DateTime.UtcNow;
			mModifiedTime = time.ToFileTime();
			// Editing time grows by the span between the open time and now, in 100-nanosecond
			// ticks. For example, a document opened ten minutes before saving adds 6,000,000,000
			// ticks. mOpenTime is set by Reset, by every DeSerialize call and by this method after
			// each save.
			mTotalEditingTime += time.Ticks - DateTime.FromFileTimeUtc(mOpenTime).Ticks;
			// Moving the open time to the save time makes the next save add only the span since
			// this one, so no time is counted twice.
			mOpenTime = mModifiedTime;
		}

		/// <summary>
		/// Calls OnSaveUpdateTime first, so every save updates the modified time and the editing
		/// total even when nothing changed. Some fields are optional: CustomProperties only when
		/// non-empty, ImageBytes only when SaveImagePreview is true, _glcse only at length 10, and
		/// FilePermissions only when it is not Edit.
		/// </summary>
		public void Serialize(Serializer serializer)
		{
			OnSaveUpdateTime();

			serializer.Serialize(mTitle , "Title");
			serializer.Serialize(mSubject, "Subject");
			serializer.Serialize(mAuthor, "Author");
			serializer.Serialize(mCreatedTime, "CreatedTime");
			serializer.Serialize(mModifiedTime, "ModifiedTime");
			serializer.Serialize(mTotalEditingTime, "TotalEditingTime");
            serializer.Serialize(DefaultDrawingCodePage, "DefaultDrawingCodePage");

            if (mCustomProperties != null && mCustomProperties.Count > 0)
                serializer.Serialize(mCustomProperties, "CustomProperties");

            if (mSaveImagePreview)
                serializer.Serialize(mImageBytes, "ImageBytes");

            serializer.Serialize(mPDFExportProperties, "PDFExportProperties");
            serializer.Serialize(mSVGExportProperties, "SVGExportProperties");
            serializer.Serialize(mPDFImportProperties, "PDFImportProperties");
            serializer.Serialize(mEMFImportProperties, "EMFImportProperties");
            serializer.Serialize(mImageSaveJPGQuality, "ImageSaveJPGQuality");
            serializer.Serialize(mIFCImportProperties, "IFCImportProperties");
            if (_glcse.Length == 10)
                serializer.Serialize(_glcse, "_glcse");

            if (mFilePermissions!= FilePermissionsEnum.Edit)
                serializer.Serialize(mFilePermissions, "FilePermissions");

            serializer.Serialize(mDoublePrecision, "DoublePrecision");
            serializer.Serialize(mContainsLargeRangeCharacters, "ContainsLargeRangeCharacters");
            serializer.Serialize(Gps_Map , "Gps_Map");

            serializer.Serialize(mXProperties , "XProperties");
            // The static export method is handed to the serializer after the fields are written.
            serializer.vdExportFlags = vdExportFlags;
			
		}

        /// <summary>
        /// Called once per loaded field. It returns true when fieldname is one of the names
        /// Serialize writes and false otherwise, so the caller can deal with unknown fields. Each
        /// value is cast directly, so a value boxed as another type throws InvalidCastException.
        /// CustomProperties, ImageBytes and XProperties are replaced by the loaded instances, not
        /// refilled.
        /// </summary>
        public bool DeSerialize(DeSerializer deserializer, string fieldname, object value)
        {
            // Each call restarts the editing session at the current time, so time spent before the
            // load finishes is not counted.
            mOpenTime = DateTime.UtcNow.ToFileTime();
            if (fieldname == "Title")
                mTitle = (string)value;
            else if (fieldname == "Subject")
                mSubject = (string)value;
            else if (fieldname == "Author")
                mAuthor = (string)value;
            else if (fieldname == "CreatedTime")
                mCreatedTime = (long)value;
            else if (fieldname == "ModifiedTime")
                mModifiedTime = (long)value;
            else if (fieldname == "TotalEditingTime")
                mTotalEditingTime = (long)value;
            else if (fieldname == "DefaultDrawingCodePage")
                mDefaultDrawingCodePage = (grTextStyle.VdConstCodePage)value;
            else if (fieldname == "CustomProperties")
                mCustomProperties = (StringArray)value;
            else if (fieldname == "ImageBytes")
                mImageBytes = (ByteArray)value;
            else if (fieldname == "PDFExportProperties")
                mPDFExportProperties = (PDFExportPropertiesFlags)value;
            else if (fieldname == "SVGExportProperties")
                mSVGExportProperties = (RenderFormats.SvgRender.SVGExportPropertiesFlags)value;
            else if (fieldname == "PDFImportProperties")
                mPDFImportProperties = (PDFImportPropertiesFlags)value;
            else if (fieldname == "EMFImportProperties")
                mEMFImportProperties = (EMFImportPropertiesFlags)value;
            else if (fieldname == "ImageSaveJPGQuality")
                mImageSaveJPGQuality = (byte)value;
            else if (fieldname == "IFCImportProperties")
                mIFCImportProperties = (IFCImportPropertiesFlags)value;
            else if (fieldname == "_glcse")
				mlcse= (String) value;
            else if (fieldname == "FilePermissions")
                mFilePermissions = (FilePermissionsEnum)value;
            else if (fieldname == "DoublePrecision")
                DoublePrecision = (int)value;
            else if (fieldname == "ContainsLargeRangeCharacters")
            {
                // Assigned through the property, then passed on to the deserializer, which
                // receives the flag as soon as this field is read.
                ContainsLargeRangeCharacters = (bool)value;
                deserializer.ContainsLargeRangeCharacters = ContainsLargeRangeCharacters;
            }
            
            else if (fieldname == "Gps_Map")
                Gps_Map = (Geometry.GPS.GPS_MAP)value;
            else if (fieldname == "XProperties")
                mXProperties = (vdXProperties)value;
            else 
                return false;
            return true;
        }

        /// <summary>
        /// Both filter getters delegate to vdOpenSaveDialog, which defines the filter strings.
        /// </summary>
        public static string GetOpenDialogFilter()
        {
            return MiviTro.Professional.Components.vdOpenSaveDialog.GetOpenDialogFilter();
        }

        public static string GetSaveDialogFilter()
        {
            return MiviTro.Professional.Components.vdOpenSaveDialog.GetSaveDialogFilter();
        }
    }    
}
