/*
 * Opens, saves and converts drawings and meshes in many file formats by trying up to three back
 * ends. When documentConverter.UseMono is true, calls go to delegates bound from the xFiles_Lnx
 * module, often through a temporary dxf file that the document reads or writes itself. Otherwise
 * vdXFiles.module may return a ManagexFiles object loaded by reflection. If it returns null,
 * GetNewPDFModule loads the native xFiles dll once, and each method binds one export by name. Most
 * back-end calls are serialized on the static lockThreadObj, inside a lock on the document. OBJ
 * and PLY data are parsed and written here by mapping render primitives to and from polyface
 * vertex and face lists.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Security;
using System.Diagnostics;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Security.Permissions;
using MiviTro.Generics ;
using MiviTro.Render;
using MiviTro.Geometry;
using MiviTro.Serialize;
using MiviTro.WinMessages;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.Utilities;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.Components;
using Activator = MiviTro.Serialize.Activator;

namespace vdxFcnv
{
    /// <summary>
    /// Contains methods for converting, opening and saving any supported file format.
    /// </summary>
    [SuppressUnmanagedCodeSecurityAttribute()]
    public static class ConversionUtilities
    {
        /// <summary>
        /// Gets or sets if use conversion utilities as mono simulation.
        /// documentConverter will be used.
        /// </summary>
        public static bool IsMonoSimulation
        {
            get
            {
                // Reading this property can load the xFiles_Lnx module, because
                // documentConverter.IsMonoSimulation calls LoadLib each time it is read.
                return documentConverter.IsMonoSimulation;
            }
            set
            {
                // Only the stored flag changes. The getter still ORs it with Kernel32.IsUnix and
                // requires LoadLib to succeed, so setting false on a Unix host leaves the
                // documentConverter path on, and setting true is ignored when xFiles_Lnx cannot be
                // loaded.
                documentConverter.IsMonoSimulation = value;
            }
        }

        /// <summary>
        /// Gets or sets if use managed xFiles assemply as default.
        /// if this propety is set to false xFiles x86/64 will be used.
        /// </summary>
        public static bool ManagedXFiles
        {
            get
            {
                return mManagedXFiles;
            }
            set
            {
                lock (lockThreadObj)
                {
                   // vdXFiles.module tests this flag on every call before its cached result, so
                   // setting it false makes later calls skip an already loaded managed object.
                   // Setting it back to true after a failed first load does not retry, because
                   // calculated stays true.
                   mManagedXFiles = value;
                }
            }
        }

        #region helper_methods
        /// <summary>
        /// helper method
        /// called by ConversionUtilities.
        /// </summary>
        /// <returns>
        /// ptr to xfiles.dll module.
        /// </returns>
        private static IntPtr GetNewDwgModule()
        {
            // Forwards to GetNewPDFModule, so the dwg and pdf methods bind their exports from the
            // same cached module handle and share one load attempt.
            return GetNewPDFModule();
        }
        /// <summary>
        /// helper method
        /// called by ConversionUtilities.
        /// </summary>
        /// <returns>
        /// ptr to xfiles.dll module.
        /// </returns>
        private static IntPtr GetNewPDFModule()
        {
            lock (lockThreadObj)
            {
                // errormoduleptr records an earlier failed load, so the dll is searched for only
                // once; every later call returns IntPtr.Zero at once without touching the disk
                // again.
                if (PDFModuleNew == errormoduleptr)
                    return IntPtr.Zero;
                if (PDFModuleNew != IntPtr.Zero) return PDFModuleNew;
                // IntPtr.Size gives the process bitness: 8 selects xFilesx64.dll and 4 selects
                // xFilesx86.dll, so the dll must match the process.
                string xFilesfile = "xFiles" + (IntPtr.Size == 8 ? "x64" : "x86") + ".dll";
                string xFilesModule = Activator.FindFile(xFilesfile);
                // When the plain lookup names no existing file, the search is repeated with the
                // bitness subfolder, \VDF_x86\ or \VDF_x64\, in front of the file name.
                if (!File.Exists(xFilesModule)) xFilesModule = Activator.FindFile((IntPtr.Size == 4 ? "\\VDF_x86\\" : "\\VDF_x64\\") + xFilesfile);
                // LoadLibrary runs even when both lookups found nothing; a zero handle then falls
                // through to the failure marker below.
                PDFModuleNew = Kernel32.LoadLibrary(xFilesModule, null);
                if (PDFModuleNew != IntPtr.Zero) return PDFModuleNew;
                // Caching the sentinel rather than zero is what makes the first check in this
                // method skip every later attempt.
                PDFModuleNew = errormoduleptr;
                return IntPtr.Zero;
            }
        }
        /// <summary>
        /// helper method
        /// called from ConversionUtilities
        /// </summary>
        /// <param name="path">string A string or InWork  that contains a path.</param>
        /// <returns>if file exists</returns>
        private static bool ISFileExist(string path)
        {
            lock (lockThreadObj)
            {
                // A null or blank path falls back to the current working directory, so a bare call
                // checks the folder the process runs in.
                if (path == null) path = "";
                path = path.Trim();
                if (path == "") path = Environment.CurrentDirectory;
                //it may be filename with no path
                try { path = Path.GetDirectoryName(path + Path.DirectorySeparatorChar); }
                catch { return false; }
                // The separator appended before GetDirectoryName keeps a directory path whole:
                // "C:\lib" becomes "C:\lib\" and yields "C:\lib", not "C:\". Invalid path
                // characters make it throw, and the method then answers false.
                if (false == Directory.Exists(path))
                    return false;
                // Only files named TD_Root*.dll are inspected. The first whose version resource
                // ProductName matches one of the product names below makes the answer true. The
                // three exact comparisons ignore case, while the two IndexOf tests are
                // case-sensitive substring matches.
                string[] files = Directory.GetFiles(path, "TD_Root*.dll");
                for (int i = 0; i < files.Length; i++)
                {
                    FileVersionInfo ver = FileVersionInfo.GetVersionInfo(files[i]);
                    if (0 == String.Compare(ver.ProductName, "DWGdirect", true)) //DWGdirect Span
                        return true;
                    else if (0 == String.Compare(ver.ProductName, "Teigha™ for .dwg files", true)) //Teigha™ for .dwg files
                        return true;
                    else if (0 == String.Compare(ver.ProductName, "ODA SDK", true)) //ODA SDK                        
                        return true;
                    else if (ver.ProductName.IndexOf("Teigha") > -1)//Other name
                        return true;
                    else if (ver.ProductName.IndexOf("ODA SDK") > -1)//Other name                        
                        return true;
                    else continue;
                }
                // Reached when the folder holds no TD_Root dll or none of their product names
                // matched.
                return false;
            }
        }
        /// <summary>
        /// helper method
        /// called by ConversionUtilities.
        /// </summary>
        public static bool ValidatePDF()
        {
            // Passing null means a failure while loading the managed object raises no document
            // error event. A non-null result is enough to report true.
            if (vdXFiles.module(null) != null)
                return true;
            // Falls back to the native module. True here means at least one of the two Windows
            // back ends is available; the documentConverter path is not checked.
            if (GetNewPDFModule() == IntPtr.Zero) return false;
            return true;
        }

        /// <summary>
        /// helper method
        /// called by ConversionUtilities.
        /// </summary>
        /// <returns>path,if exists</returns>
        internal static string GetFileConverterPath()
        {
            string path = "";
            // The LocalMachine value wins over the CurrentUser one. Each counts only if it is
            // non-empty and names an existing file, and then its folder is returned with a
            // trailing backslash.
            path = vdGlobals.getuservalue(Microsoft.Win32.Registry.LocalMachine, "DrawingConvertAppPath6_4", "");
            if ((path != null) && (path != "") && (File.Exists(path)))
                return Path.GetDirectoryName(path) + "\\";
            path = vdGlobals.getuservalue(Microsoft.Win32.Registry.CurrentUser, "DrawingConvertAppPath6_4", "");
            if ((path != null) && (path != "") && (File.Exists(path)))
                return Path.GetDirectoryName(path) + "\\";
            // Neither value named an existing file, so the CurrentUser value is returned exactly
            // as read, without the folder extraction or trailing backslash.
            return path;
        }
        /// <summary>
        /// helper method
        /// called by ConversionUtilities.
        /// </summary>
        public static bool Validate()
        {
            // Every public method below checks this first and reports "Unsupported File Format"
            // when it is false; as written it returns true, so those branches are not taken.
            return true;
        }
        #endregion

        #region public_functions
        #region convert_to_memorystream
        /// <summary>
        /// Save the document to a memory stream
        /// </summary>
        /// <param name="document">vdDocument the miviTro document</param>
        /// <param name="filetypeExtension">
        /// .dwg for AutoCAD drawing
        /// .dxf for AutoCAD Exchange drawing
        /// .dgn for microstation
        /// </param>
        /// <returns>A MemoryStream containing the drawing.</returns>
        public static MemoryStream SaveToMemoryStream(vdDocument document, string filetypeExtension)
        {
         // Other methods in this class that lock the same document cannot run on it at the same
         // time. The back-end calls inside additionally take lockThreadObj.
         lock (document)
            {
                if (!Validate())
                {
                    document.RaiseGenericError("vdDocument.Save", "Unsupported File Format");
                    return null;
                }
                // On the documentConverter path the document saves itself to a temp file carrying
                // the requested extension, and the bytes are read back. Whether that extension can
                // be written is decided by document.SaveAs.
                if (documentConverter.UseMono)
                {
                    // getTempFileName returns a fresh name in the temp folder ending in
                    // filetypeExtension; no file of that name exists yet.
                    string fl = documentConverter.getTempFileName(filetypeExtension);
                    MemoryStream stream = null;
                    try
                    {
                        if (document.SaveAs(fl))
                        {
                            // Copies in 4096-byte blocks and stops after the first short block. A
                            // file of exactly 8192 bytes therefore takes three reads, the last one
                            // returning zero bytes.
                            int bs = 4096;
                            stream = new MemoryStream();
                            BinaryReader w = new BinaryReader(File.OpenRead(fl));
                            byte[] bytes;
                            do
                            {
                                bytes = w.ReadBytes(bs);
                                stream.Write(bytes, 0, bytes.Length);
                            }
                            while (bytes.Length >= bs);
                            // The stream is rewound so the caller reads the drawing from its first
                            // byte.
                            stream.Seek(0, SeekOrigin.Begin);
                            w.Close();
                        }
                    }
                    catch (Exception e1)
                    {
                        document.RaiseGenericError("vdDocument.Save", e1.Message);
                    }
                    finally
                    {
                        // The temp file is deleted whether SaveAs succeeded, failed or threw.
                        if (File.Exists(fl))
                            File.Delete(fl);
                    }
                    // When SaveAs returned false, stream was never created, so null is returned.
                    return stream;
                }

                // Second back end: the managed xFiles object, when it could be loaded. It receives
                // the extension string unchanged and builds the stream itself.
                ManagexFiles l = vdXFiles.module(document);
                if (l != null)
                {
                    // Serializing on lockThreadObj means only one thread at a time is inside the
                    // managed save, across all documents.
                    lock (lockThreadObj)
                    {
                        return l.SaveToMemory(document, filetypeExtension);
                    }
                }
                IntPtr moduleptr = IntPtr.Zero;
                // Third back end: the native module, loaded once and cached in PDFModuleNew.
                moduleptr = GetNewDwgModule();
                if (moduleptr == IntPtr.Zero)
                {
                    document.RaiseGenericError("vdDocument.Save", "Missing Libraries");
                    return null;
                }
                // Binds the SaveToMemory export by name. A missing export returns null without
                // raising an error event.
                IntPtr fptr = Kernel32.GetProcAddress(moduleptr, "SaveToMemory");
                if (fptr == IntPtr.Zero)
                    return null;
                // The function pointer is wrapped with the Cdecl signature declared in
                // SaveToMemoryDelegate, so the export must match it exactly.
                SaveToMemoryDelegate d = (SaveToMemoryDelegate)Marshal.GetDelegateForFunctionPointer(fptr, typeof(SaveToMemoryDelegate));
               
                try
                {
                    byte[] satData = null;
                    IntPtr handler = IntPtr.Zero;
                    int filetype = 0;
                    // Maps the extension to the native filetype code: .dwg gives 0, .dxf 1 and
                    // .dgn 2, ignoring case, so ".DXF" gives 1. Any other extension keeps the
                    // default 0 and is saved as dwg.
                    if (0 == String.Compare(filetypeExtension, ".dwg", true))
                        filetype = 0;
                    else if (0 == String.Compare(filetypeExtension, ".dxf", true))
                        filetype = 1;
                    if (0 == String.Compare(filetypeExtension, ".dgn", true))
                        filetype = 2;
                    lock (lockThreadObj)
                    {
                        // The export returns a handle to a global memory block holding the file
                        // bytes, or zero on failure.
                        handler = d(document, filetype);
                    }
                    if (handler == IntPtr.Zero)
                        return null;
                    // The bytes are taken from the handle before GlobalFree releases the block,
                    // and the returned MemoryStream is built on those bytes, positioned at 0.
                    satData = Kernel32.HandleToBytes(handler);
                    Kernel32.GlobalFree(handler);
                    return new MemoryStream(satData);
                }
                catch (Exception e2)
                {
                    document.RaiseGenericError("vdDocument.Save", e2.Message);
                    return null;
                }
 
            }
        }

        /// <summary>
        /// Loads a drawing file from a memory stream.
        /// </summary>
        /// <param name="document">vdDocument the miviTro document</param>
        /// <param name="stream">MemoryStream a memory stream containing the drawing tie image</param>
        /// <param name="filetypeExtension">".dwg", ".dxf" or ".dgn"</param>
        public static bool LoadFromStream(vdDocument document, Stream stream, string filetypeExtension)
        {lock (document)
            {
                // stream must be non-null and seekable, since Seek runs before any other step; the
                // copy and read below both start from position 0.
                stream.Seek(0, SeekOrigin.Begin);
                if (!Validate())
                {
                    document.RaiseGenericError("vdDocument.Open", "Unsupported File Format");
                    return false;
                }
                // .dgn and .ply data always take the temp-file route, even off the
                // documentConverter path, so document.Open reads them by extension. All other
                // extensions go on to the back ends below.
                if (documentConverter.UseMono || (0 == String.Compare(filetypeExtension, ".dgn", true))
                       || (0 == String.Compare(filetypeExtension, ".ply", true)))
                {
                    string fl = documentConverter.getTempFileName(filetypeExtension);
                    bool ret = false;
                    try
                    {
                        // The stream is copied to the temp file in 4096-byte blocks until a short
                        // read.
                        int bs = 4096;
                        // OpenWrite does not truncate, but getTempFileName returns a name with no
                        // existing file, so the file starts empty.
                        BinaryWriter w = new BinaryWriter(File.OpenWrite(fl));
                        BinaryReader r = new BinaryReader(stream);
                        byte[] bytes;
                        do
                        {
                            bytes = r.ReadBytes(bs);
                            w.Write(bytes, 0, bytes.Length);
                        }
                        while (bytes.Length >= bs);
                        // Closing the writer flushes the last block and releases the file before
                        // document.Open reads it.
                        w.Close();
                        ret = document.Open(fl);
                    }
                    catch (Exception e1)
                    {
                        document.RaiseGenericError("vdDocument.Open", e1.Message);
                    }
                    finally
                    {
                        // The temp file is removed whether Open succeeded, failed or threw.
                        if (File.Exists(fl))
                            File.Delete(fl);
                    }
                    return ret;
                }
                // Second back end: the managed object reads directly from the stream, without a
                // temp file.
                ManagexFiles l = vdXFiles.module(document);
                if (l != null)
                {
                    if (filetypeExtension.EndsWith(".dgn", StringComparison.InvariantCultureIgnoreCase))
                    {
                        lock (lockThreadObj)
                        {
                            return l.LoadFromMemory(document, stream, filetypeExtension);
                        }
                    }
                    else
                        return l.LoadFromMemory(document, stream, filetypeExtension);
                }
                IntPtr moduleptr = IntPtr.Zero;
                // Third back end: the cached native module.
                moduleptr = GetNewDwgModule();
                if (moduleptr == IntPtr.Zero)
                {
                    document.RaiseGenericError("vdDocument.Open", "Missing Libraries");
                    return false;
                }
                // Binds LoadFromMemory; a missing export returns false without an error event.
                IntPtr fptr = Kernel32.GetProcAddress(moduleptr, "LoadFromMemory");
                if (fptr == IntPtr.Zero)
                    return false;
                LoadFromMemoryDelegate d = (LoadFromMemoryDelegate)Marshal.GetDelegateForFunctionPointer(fptr, typeof(LoadFromMemoryDelegate));

                try
                {
                    if (null == stream) return false;
                    // The whole stream is read into one array sized by its Length; the cast to int
                    // limits the data to int.MaxValue bytes.
                    int Length = (int)stream.Length;
                    stream.Seek(0, SeekOrigin.Begin);
                    byte[] Bytes = new byte[Length];
                    stream.Read(Bytes, 0, Length);
                    int filetype = 0;
                    // Same extension mapping as SaveToMemoryStream: .dwg 0, .dxf 1, .dgn 2,
                    // anything else 0.
                    if (0 == String.Compare(filetypeExtension, ".dwg", true))
                        filetype = 0;
                    else if (0 == String.Compare(filetypeExtension, ".dxf", true))
                        filetype = 1;
                    if (0 == String.Compare(filetypeExtension, ".dgn", true))
                        filetype = 2;
                    if (2 == filetype)
                    {
                        lock (lockThreadObj)
                        {
                            return d(document, Bytes, Length, filetype);
                        }
                    }
                    else
                        return d(document, Bytes, Length, filetype);
                }
                catch (Exception e2)
                {
                    document.RaiseGenericError("vdDocument.Open", e2.Message);
                }
                // Reached only after an exception; the error event has already been raised with
                // its message.
                return false;
            }
        }
        #endregion
        /// <summary>
        /// gets the image encapsulated within the drawing.
        /// </summary>
        /// <remarks>
        /// The thumbnail bitmap is stored in a dwg file as an object of type OleFrame.
        /// The unmanaged vdClrImpl library must be available at runtime to convert OleFrame 
        /// data into image data.
        /// </remarks>
        /// <param name="document">Document to get image.</param>
        /// <param name="filename">filename of drawing</param>
        /// <returns>a Bitmap representing the drawing, or null if there was no OleFrame object in the drawing.</returns>
        public static ByteArray getThumbnailImage(vdDocument document, string filename)
        {
            lock (document)
            {
                if (!Validate())
                {
                    document.RaiseGenericError("vdDocument.Open", "Unsupported File Format");
                    return null;
                }
                ByteArray ThumbnailImage = null;
                // On the documentConverter path the native call returns the thumbnail length in
                // bytes and sets dataPtr to a buffer it allocated.
                if (documentConverter.UseMono)
                {
                    IntPtr dataPtr = IntPtr.Zero;
                    // Despite its name, width is the byte count of the thumbnail data and is used
                    // as the length of the copy below.
                    int width = documentConverter.lnx_GetThumbnailImage(filename, ref dataPtr);
                    if (dataPtr != IntPtr.Zero)
                    {
                        byte[] buffer = new byte[width];
                        // The bytes are copied into a managed array before lnx_FreeMemory releases
                        // the native buffer. A failure while freeing is ignored, and the copy is
                        // still returned.
                        Marshal.Copy(dataPtr, buffer, 0, width);
                        try
                        {
                            documentConverter.lnx_FreeMemory(dataPtr);
                        }
                        catch {; }
                        return new ByteArray(buffer);
                    }
                    // A zero pointer means the drawing has no thumbnail; null is returned without
                    // an error event.
                    return null;
                }
                ManagexFiles l = vdXFiles.module(document);
                if (l != null)
                {
                    // The managed back end returns the ByteArray itself, or null when there is
                    // none.
                    return l.GetThumbnailImage(document, filename);
                }
                IntPtr moduleptr = IntPtr.Zero;
                moduleptr = GetNewDwgModule();
                if (moduleptr == IntPtr.Zero)
                {
                    document.RaiseGenericError("vdDocument.Open", "Missing Libraries");
                    return null;
                }
                string fname = "GetThumbnailImage";
                IntPtr fptr = Kernel32.GetProcAddress(moduleptr, fname);
                if (fptr == IntPtr.Zero)
                    return null;
                GetThumbnailImage d = (GetThumbnailImage)Marshal.GetDelegateForFunctionPointer(fptr, typeof(GetThumbnailImage));
                try
                {
                    // The export fills ThumbnailImage through the out parameter. A false result
                    // means no thumbnail and gives null.
                    if (!d(document, filename, out ThumbnailImage))
                    {
                        return null;
                    }
                }
                catch (Exception e)
                {
                    document.RaiseGenericError("vdDocument.Open", e.Message);
                    return null;
                }
                return ThumbnailImage;
            }
        }

        /// <summary>
        /// Wraps OpenOBJ2 so that any exception escaping it, such as a missing file when the stream
        /// is opened, yields false instead of propagating to the caller.
        /// </summary>
        public static bool OpenOBJ(vdDocument document,string filename)
        {
            lock (document)
            {
                bool flag = false;
                try
                {
                    flag = OpenOBJ2(document, filename);
                }
                catch
                {
                }
                return flag;
            }
        }
  
        //uses proxies
        public static bool OpenSAT(vdDocument document, string fileName)
        {
            lock (document)
            {
                string s = "";
                bool success = false;

                // Undo and the actions stack are suspended during the import and restored
                // afterwards.
                document.UndoHistory.PushEnable(false);
                document.FreezeActionsStack.Push(true);

                // The document is emptied before the import, so a failed import still leaves it
                // cleared rather than holding the previous drawing.
                document.ClearAll();
                try
                {
                    // StreamReader decodes the file text, and each line is encoded again as ASCII
                    // below, so any character outside ASCII becomes a '?' byte.
                    StreamReader fIn = new StreamReader(fileName);

                    vdArray<byte[]> data = new vdArray<byte[]>();
                    string line = null;
                    do
                    {
                        line = fIn.ReadLine();
                        // ReadLine strips the line break, and AcisDataToProxyRecords appends CR LF
                        // to every line again.
                        if (line == null) break;
                        data.AddItem(System.Text.Encoding.ASCII.GetBytes(line));
                    }
                    while (line != null);
                    fIn.Close();

                    // The result is null when no back end is available, and it is passed on to
                    // explodeProxies as is.
                    byte[] buffer = AcisDataToProxyRecords(data);

                    // A fresh line bound to the document and given the document defaults is passed
                    // to explodeProxies; it is not itself added to the drawing.
                    vdLine ln = new vdLine();
                    ln.SetUnRegisterDocument(document);
                    ln.setDocumentDefaults();

                    vdEntities ents = ReadProxy.explodeProxies(buffer, document, ln);
                    // Success needs at least one entity. An empty result without an exception
                    // raises the error event with an empty message.
                    if (ents != null && ents.Count > 0)
                    {
                        success = true;
                        foreach (vdFigure ent in ents)
                            document.Model.Entities.AddItem(ent);
                    }
                }
                catch (Exception e1)
                {
                    s = e1.Message;
                }
                // Popped in reverse order of the pushes. These lines run after an exception too,
                // because the catch above does not rethrow.
                document.FreezeActionsStack.Pop();
                document.UndoHistory.PopEnable();
                if (!success)
                {
                    document.RaiseGenericError(String.Format("Error Open {0} ", fileName), s);
                }
                return success;
            }
        }
        /// <summary>
        /// Open a stl file.Stereo litography format.
        /// </summary>
        /// <param name="document">vdDocument the document to load</param>
        /// <param name="filename">string the stl file</param>
        /// <returns>If succeed</returns>
        public static bool OpenSTL(vdDocument document, string filename)
        {
            lock (document)
            {
                bool ret = false;
                document.UndoHistory.PushEnable(false);
                document.FreezeActionsStack.Push(true);
                // The document is cleared first so it holds only the stl contents. If parsing
                // throws it is cleared again, dropping any partial load.
                document.ClearAll();
                vdSTL_Format stlFormat = new vdSTL_Format();
                try
                {
                    ret = stlFormat.Open(filename, document);
                }
                catch
                {
                    document.ClearAll();
                }
                // EnsureDefaults and ZoomExtents run whether the load worked or not, and before
                // undo and the actions stack are restored, so neither is recorded.
                document.EnsureDefaults();
                document.ZoomExtents();
                document.FreezeActionsStack.Pop();
                document.UndoHistory.PopEnable();
                return ret;
            }
        }

        /// <summary>
        /// Save the document as an stl file
        /// </summary>
        /// <param name="document">vdDocument the document to load</param>
        /// <param name="filename">string the stl file</param>
        /// <returns>If succeed</returns>
        public static bool SaveSTL(vdDocument document, string filename)
        {
            lock (document)
            {
                vdSTL_Format stlFormat = new vdSTL_Format();
                // No undo suspension or error handling wraps the save; an exception from
                // vdSTL_Format.Save reaches the caller.
                return stlFormat.Save(filename, document);
            }
        }
 
        /// <summary>
        /// Open a google sketchup file.skp.
        /// </summary>
        /// <param name="document">vdDocument the document to load</param>
        /// <param name="filename">string the .skp file</param>
        /// <returns>If succeed</returns>
        public static bool OpenSKP(vdDocument document, string filename)
        {
            lock (document)
            {
                // The library check comes before the document is touched, so a missing library
                // leaves the current drawing as it was.
                if (!SKUPAPI.API_Load.IsValid())
                {
                    document.RaiseGenericError("vdDocument.Open", "Missing Libraries");
                    return false;
                }
                bool ret = false;
                document.UndoHistory.PushEnable(false);
                document.FreezeActionsStack.Push(true);
                document.ClearAll();
                vdskupOpen sketchUP = new vdskupOpen();
                try
                {
                    // vdskupOpen.Open returns 0 on success; any other code gives false.
                    ret = (sketchUP.Open(filename, document) == 0);
                }
                catch
                {
                    document.ClearAll();
                }
                // Unlike OpenSTL, no ZoomExtents follows the load.
                document.EnsureDefaults();
                document.FreezeActionsStack.Pop();
                document.UndoHistory.PopEnable();
                return ret;
            }
        }

        /// <summary>
        /// Save the document to .skp file.
        /// </summary>
        /// <param name="document">vdDocument the document to save</param>
        /// <param name="filename">string the .skp file</param>
        /// <returns>If succeed</returns>
        public static bool SaveSKP(vdDocument document, string filename)
        {
            lock (document)
            {
                // Export returns 0 on success; there is no document lock beyond this one and no
                // error event here.
                return skpRender.Export(filename, document) == 0;
            }
        }

        /// <summary>
        /// internal method used to overcome the precition problem
        /// </summary>
        internal static void SetDrawingEQuality(vdDocument document, double equality)
        {
            lock (document)
            {
                // All eleven tolerances get the same value. They are members of Globals rather
                // than of this document, so the lock on document does not limit their scope, and
                // the values stay until set again.
                Globals.DefaultScaleEquality = equality;
                Globals.DefaultLinearEquality = equality;
                Globals.DefaultPointEquality = equality;
                Globals.DefaultPointOnPlaneEquality = equality;
                Globals.DefaultBulgeEquality = equality;
                Globals.DefaultIntersectEquality = equality;
                Globals.DefaultAngularEquality = equality;
                Globals.DefaultAreaEquality = equality;
                Globals.DefaultTextSizeEquality = equality;
                Globals.Default3DMatrixEquality = equality;
                Globals.Default2DMatrixEquality = equality;
            }
        }
        /// <summary>
        /// Import print style from a ctb file
        /// </summary>
        /// <param name="vdpst">IvdPrintStyleTable where the styles are to be imported.</param>
        /// <param name="filename">string The ctb file to be imported.</param>
        public static int ImportPrintStyle(IvdPrintStyleTable vdpst, string filename)
        {
            // The document is reached through the table's printer. It is what gets locked and what
            // receives the error events.
            vdDocument document = (vdpst != null && vdpst.Printer != null) ? vdpst.Printer.Document : null;
            // Result codes used below: 2 for a missing table, printer or document, 3 when Validate
            // fails, 6 on the documentConverter path, 4 when the native module is missing, 5 for a
            // missing export or an exception. Otherwise the back end's own code is returned.
            int ret = 1;
            if (null == vdpst || null == vdpst.Printer || null == document)
            {
                return 2;
            }
            lock (document)
            {
                if (!Validate())
                {
                    document.RaiseGenericError("ImportPrintStyle", "Unsupported File Format");
                    return 3;
                }
                // No documentConverter delegate exists for print styles, so that path reports an
                // unsupported format and returns 6.
                if (documentConverter.UseMono)
                {
                    document.RaiseGenericError("ImportPrintStyle", "Unsupported File Format");
                    return 6;
                }
                ManagexFiles l = vdXFiles.module(document);
                if (l != null)
                {
                    lock (lockThreadObj)
                    {
                        // The table is passed with an as cast, so a table that is not a
                        // vdPrintStyleTable reaches the managed back end as null.
                        return l.ImportPrintStyle(vdpst as vdPrintStyleTable, filename);
                    }
                }
                IntPtr moduleptr = IntPtr.Zero;
                moduleptr = GetNewDwgModule();
                if (moduleptr == IntPtr.Zero)
                {
                    document.RaiseGenericError("ImportPrintStyle", "Missing Libraries");
                    return 4;
                }
                IntPtr fptr = Kernel32.GetProcAddress(moduleptr, "ImportPrintStyle");
                if (fptr == IntPtr.Zero)
                    return 5;
                _ImportPrintStyle d = (_ImportPrintStyle)Marshal.GetDelegateForFunctionPointer(fptr, typeof(_ImportPrintStyle));
                try
                {
                    // The native export receives the table object itself, marshalled as a COM
                    // interface, together with the file name as a BSTR.
                    ret = d(vdpst, filename);
                }
                catch (Exception e1)
                {
                    document.RaiseGenericError("ImportPrintStyle", e1.Message);
                    ret = 5;
                }
                return ret;
            }
        }
        /// <summary>
        /// Export the print style to a .ctb file
        /// </summary>
        /// <param name="vdpst">vdPrintStyleTable The table that holds to style to be saved.</param>
        /// <param name="DirectoryName"> string The target filename.</param>
        public static int ExportPrintStyle(vdPrintStyleTable vdpst, string DirectoryName)
        {
            vdDocument document = (vdpst != null && vdpst.Printer != null) ? vdpst.Printer.Document : null;
            int ret = 1;
            if (null == vdpst || null == vdpst.Printer || null == document)
            {
                return 2;
            }
            lock (document)
            {
                if (!Validate())
                {
                    document.RaiseGenericError("ExportPrintStyle", "Unsupported File Format");
                    return 3;
                }
                if (documentConverter.UseMono)
                {
                    document.RaiseGenericError("ExportPrintStyle", "Unsupported File Format");
                    return 6;
                }
                if (vdpst.IsEmpty)
                    return 1; //not an error
                //the DirectoryName must be a folder.
                if (!Directory.Exists(DirectoryName))
                {
                    // DirectoryName must name an existing folder; otherwise 2 is returned, the
                    // same code as a missing table or printer.
                    return 2;
                }

                // The SortedDictionary serves as a sorted set of line weights: key and value are
                // equal, and the ContainsKey test drops duplicates.
                SortedDictionary<double, double> SortedWeights = new SortedDictionary<double, double>();
                // This fixed list is merged with every non-negative LineWeight found in the table;
                // negative weights are skipped.
                DoubleArray sortW = new DoubleArray(new double[] { 0, 0.05, 0.09, 0.1, 0.13, 0.15, 0.18, 0.2, 0.25, 0.3, 0.35, 0.4, 0.45, 0.5, 0.53, 0.6, 0.65, 0.7, 0.8, 0.9, 1.00, 1.06, 1.20, 1.40, 1.58, 2.00, 2.11 });
                for (int i = 0; i < vdpst.Count; i++)
                {
                    if (vdpst[i].LineWeight < 0) continue;
                    sortW.Add(vdpst[i].LineWeight);
                }
                // Example: if the table holds weights 0.35 and 0.33, then 0.35 is already in the
                // list and is kept once, while 0.33 is added between 0.3 and 0.35, so Ws grows by
                // one value.
                for (int i = 0; i < sortW.Count; i++)
                {
                    double val = sortW[i];
                    if (!SortedWeights.ContainsKey(val))
                        SortedWeights.Add(val, val);
                }
                // Ws comes out ascending, because SortedDictionary enumerates its keys in sorted
                // order.
                double[] Ws = new double[SortedWeights.Count];
                int j = 0;
                foreach (double w in SortedWeights.Keys)
                {
                    Ws[j++] = w;
                }               
               
                // The embedded ctb resource is handed to both back ends together with Ws.
                byte[] acad_ctb = vdxFcnv.Resources.ResourcesEx.acad_ctb;
                ManagexFiles l = vdXFiles.module(document);
                if (l != null)
                {
                    lock (lockThreadObj)
                    {
                        return l.ExportPrintStyle(vdpst, DirectoryName, acad_ctb, Ws);
                    }
                }
                IntPtr moduleptr = IntPtr.Zero;
                moduleptr = GetNewDwgModule();
                if (moduleptr == IntPtr.Zero)
                {
                    document.RaiseGenericError("ExportPrintStyle", "Missing Libraries");
                    return 4;
                }
                IntPtr fptr = Kernel32.GetProcAddress(moduleptr, "ExportPrintStyle");
                if (fptr == IntPtr.Zero)
                    return 5;
                _ExportPrintStyle d = (_ExportPrintStyle)Marshal.GetDelegateForFunctionPointer(fptr, typeof(_ExportPrintStyle));
                try
                {
                    // The array lengths are passed separately because the export receives the
                    // arrays as bare pointers.
                    ret = d(vdpst, DirectoryName,acad_ctb,acad_ctb.Length,Ws,Ws.Length);
                }
                catch (Exception e1)
                {
                    document.RaiseGenericError("ExportPrintStyle", e1.Message);
                }
                // If the export throws, ret keeps its initial value 1 after the error event.
                return ret;
            }
        }
        /// <summary>
        /// Opens a Microstation,AutoCAD Drawing File
        /// </summary>
        /// <param name="document">vdDocument the document to be opened</param>
        /// <param name="filename">string the filename</param>
        /// <returns>true if succeed</returns>
        public static bool OpenDwg(vdDocument document, string filename)
        {lock (document)
            {
                bool ret = false;
                if (!Validate())
                {
                    document.RaiseGenericError("vdDocument.Open", "Unsupported File Format");
                    return false;
                }
                //if we are at monogios or the user has asked to convert dwg format drawings e.g(R2000)
                //we are going to convert the file to dxf
                if (documentConverter.UseMono || (Path.GetExtension(filename.ToLower()) == ".dwg" && (document.TopMostDocumet.FileProperties.ImportDWGFlags & vdFileProperties.DWGImportFlags.ConvertToDxf) == vdFileProperties.DWGImportFlags.ConvertToDxf))
                {
                    // A .dxf file needs no conversion and is read directly by document.Open.
                    if (Path.GetExtension(filename.ToLower()) == ".dxf")
                    {
                        try
                        {
                            ret = document.Open(filename);
                        }
                        catch (Exception e)
                        {
                            document.RaiseGenericError("vdDocument.Open", e.Message);
                            ret = false;
                        }
                        return ret;
                    }
                    // New empties the document before the source is converted into the temp dxf.
                    document.New();//to clear document
                    string ftmp = documentConverter.getTempFileName(".dxf");
                    // SupportPath is saved so the source folder, which is appended below while the
                    // temp file is opened, can be removed again afterwards.
                    string spath = document.SupportPath;

                    try
                    {
                        // The IgnoreUnusedBlocks flag of the top-most document becomes the
                        // purgeUnusedBlocks argument; the dxf version is always Default here.
                        ret = ConvertDwg2Dxf(document, filename, ftmp, ConversionUtilities.DxfVersion.Default, (document.TopMostDocumet.FileProperties.ImportDWGFlags & vdFileProperties.DWGImportFlags.IgnoreUnusedBlocks) == vdFileProperties.DWGImportFlags.IgnoreUnusedBlocks);
                        if (ret)
                        {
                            // The source folder is added to the support path, so files beside the
                            // source can be found while the temp dxf, which sits in the temp
                            // folder, is opened.
                            document.SupportPath = document.SupportPath + ";" + Path.GetDirectoryName(filename);
                            ret = document.Open(ftmp);
                            // For .dwf on this path, ClearDocument embeds images and flags empty
                            // layouts, then model and every layout are zoomed to extents with
                            // printer paper hidden.
                            if (ret && documentConverter.UseMono && Path.GetExtension(filename.ToLower()) == ".dwf")
                            {
                                documentConverter.ClearDocument(document);
                                document.Model.ZoomExtents();
                                foreach (vdLayout iLay in document.LayOuts)
                                {
                                    iLay.ZoomExtents();
                                    iLay.DisableShowPrinterPaper = true;
                                }
                            }
                            else if (ret && documentConverter.UseMono && Path.GetExtension(filename.ToLower()) == ".dae")
                            {
                                // For .dae the active layout is cleared, ClearDocument runs, and
                                // the model is switched to Render mode and zoomed to extents.
                                document.ActiveLayOut = null;
                                documentConverter.ClearDocument(document);
                                document.Model.RenderMode = vdRender.Mode.Render;
                                document.Model.ZoomExtents();
                            }
                            else if (ret && documentConverter.UseMono)
                            {
                                // For .stp and .step, empty layouts are flagged deleted and then
                                // RemoveAll empties the layout list, before ClearDocument runs and
                                // the model is rendered and zoomed.
                                if (Path.GetExtension(filename.ToLower()) == ".stp" || Path.GetExtension(filename.ToLower()) == ".step")
                                {
                                    document.ActiveLayOut = null;
                                    foreach (vdLayout iLay in document.LayOuts)
                                    {
                                        try { if (iLay.Entities.Count == 0) iLay.Deleted = true; }
                                        catch { }
                                    }
                                    document.LayOuts.RemoveAll();
                                    documentConverter.ClearDocument(document);
                                    document.Model.RenderMode = vdRender.Mode.Render;
                                    document.Model.ZoomExtents();
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        document.RaiseGenericError("vdDocument.Open", e.Message);
                        ret = false;
                    }
                    // Restored on every outcome, because the catch above does not rethrow.
                    document.SupportPath = spath;
                    try
                    {
                        // A failure to delete the temp file raises an error event but does not
                        // change ret.
                        File.Delete(ftmp);
                    }
                    catch (Exception e)
                    {
                        document.RaiseGenericError("vdDocument.Open", e.Message);
                    }
                    return ret;
                }
                // Managed dispatch by extension, ignoring case: .dgn runs serialized on
                // lockThreadObj, while .dwf, .dae and .step/.stp have their own entries. Anything
                // else, including .dxf, goes to OpenDwg.
                ManagexFiles l = vdXFiles.module(document);
                if (l != null)
                {
                    if (Path.GetExtension(filename.ToLower()) == ".dgn")
                    {
                        lock (lockThreadObj)
                        {
                            return l.OpenDgn(document, filename);
                        }
                    }
                    else if (Path.GetExtension(filename.ToLower()) == ".dwf")
                    {
                        return l.OpenDwf(document, filename);
                    }
                    else if (Path.GetExtension(filename.ToLower()) == ".dae")
                    {
                        return l.OpenCollada(document, filename);
                    }
                    else if(Path.GetExtension(filename.ToLower()) == ".step" || Path.GetExtension(filename.ToLower()) == ".stp")
                    {
                        return l.OpenSTEP(document, filename);
                    }
                    else
                    return l.OpenDwg(document, filename);
                }
                IntPtr moduleptr = IntPtr.Zero;
                moduleptr = GetNewDwgModule();
                if (moduleptr == IntPtr.Zero)
                {
                    document.RaiseGenericError("vdDocument.Open", "Missing Libraries");
                    return false;
                }
                // The native export name is chosen the same way and defaults to OpenDwg. All of
                // these exports share the DwgToDocument signature.
                string fname = "OpenDwg";
                if (Path.GetExtension(filename.ToLower()) == ".dgn")
                {
                    fname = "OpenDgn";
                }
                else if (Path.GetExtension(filename.ToLower()) == ".dwf")
                {
                    fname = "OpenDwf";
                }
                else if (Path.GetExtension(filename.ToLower()) == ".dae")
                {
                    fname = "OpenCollada";
                }
                else if (Path.GetExtension(filename.ToLower()) == ".step" || Path.GetExtension(filename.ToLower()) == ".stp")
                {
                    fname = "OpenSTEP";
                }
                IntPtr fptr = Kernel32.GetProcAddress(moduleptr, fname);
                if (fptr == IntPtr.Zero)
                    return false;
                DwgToDocument d = (DwgToDocument)Marshal.GetDelegateForFunctionPointer(fptr, typeof(DwgToDocument));
                // ClearDoc is set only when the export throws, so a half-loaded document is
                // emptied after undo and the actions stack are restored.
                bool ClearDoc = false;
                document.UndoHistory.PushEnable(false);
                document.FreezeActionsStack.Push(true);
                // OpenDgn is the only native open export run under lockThreadObj; the other
                // formats call the export without it.
                if (fname == "OpenDgn")//uses unamaged
                {
                    lock (lockThreadObj)
                    {
                        try
                        {
                            ret = d(document, filename);
                        }
                        catch (Exception e)
                        {
                            document.RaiseGenericError("vdDocument.Open", e.Message);
                            ret = false;
                            ClearDoc = true;
                        }
                    }
                    document.FreezeActionsStack.Pop();
                    document.UndoHistory.PopEnable();
                    if (ClearDoc)
                        document.ClearAll();
                    return ret;
                }
                // The import flags are saved because the .dwf branch replaces them. They are
                // written back after the call whatever its result.
                vdFileProperties.DWGImportFlags saveflags = document.FileProperties.ImportDWGFlags;
                if (fname == "OpenDwf")
                {
                    // .dwf loads use exactly IgnoreUnusedBlocks, IgnoreXProperties and
                    // AnalyzePolylineCurves, replacing whatever flags the user had set.
                    document.FileProperties.ImportDWGFlags =vdFileProperties.DWGImportFlags.IgnoreUnusedBlocks |
                    vdFileProperties.DWGImportFlags.IgnoreXProperties |
                    vdFileProperties.DWGImportFlags.AnalyzePolylineCurves;
                    // Every global equality tolerance is set to 1E-12 before the .dwf load. Unlike
                    // the flags, they are not put back afterwards.
                    SetDrawingEQuality(document, 1E-12);
                }
                
                try
                {
                    ret = d(document, filename);
                }
                catch (Exception e)
                {
                    document.RaiseGenericError("vdDocument.Open", e.Message);
                    ret = false;
                    ClearDoc = true;
                }
                // After a good .dwf load the model and every layout are zoomed to extents, and the
                // layouts hide the printer paper.
                if (ret && fname == "OpenDwf")
                {
                    document.Model.ZoomExtents();
                    foreach (vdLayout iLay in document.LayOuts)
                    {
                        iLay.ZoomExtents();
                        iLay.DisableShowPrinterPaper = true;
                    }
                }
                else if (ret && fname == "OpenCollada")
                {
                    // For .dae, empty layouts are flagged deleted before RemoveAll empties the
                    // layout list, and the model is shown in Render mode.
                    document.ActiveLayOut = null;
                    foreach (vdLayout iLay in document.LayOuts)
                    {
                        try { if (iLay.Entities.Count == 0) iLay.Deleted = true; }
                        catch { }
                    }
                    document.LayOuts.RemoveAll();
                    document.Model.RenderMode = vdRender.Mode.Render;
                    document.Model.ZoomExtents();
                }
                // Restores what the .dwf branch replaced; for every other format it writes back
                // the unchanged value.
                document.FileProperties.ImportDWGFlags = saveflags;
                document.FreezeActionsStack.Pop();
                document.UndoHistory.PopEnable();
                if (ClearDoc)
                    document.ClearAll();
                return ret;
            }
        }
        /// <summary>
        /// SetEvery face gets its own copy of verteces to apply
        /// an screen mapping image
        /// </summary>
        /// <param name="document">vdDocument</param>
        /// <returns>A vdDocumentComponent holding the vdPolyface figures, or null if there are none.</returns>
        public static vdDocumentComponent ConvertToMeshes(vdDocument document)
        {
          // The meshes go into a new component's document, not into the source, so the caller owns
          // the component and must dispose it, as SaveDwg does.
          vdDocumentComponent comp = new vdDocumentComponent();
          vdDocument doc = comp.Document;
          // The palette is copied so colors in the new document resolve against the same palette
          // as in the source.
          doc.Palette.CopyFrom(document.Palette);
          
          // PrimitivesExport.Export returns the render primitives grouped by pen style. Each group
          // below becomes at most one vdPolyface.
          RenderFormats.PrimitiveRender3d.PrimitivesRender primitiveRender = PrimitivesExport.Export(document, RenderFormats.PrimitiveRender3d.DrawFlags.None);
            document.MeterProgress.start("Converting Entities", primitiveRender.items.Count);
            int n = 0;
            foreach (RenderFormats.PrimitiveRender3d.PenStylePrimitiveObjects list in primitiveRender.items)
            {
                n++;
                bool images = false;
                vdColor vdColor = new vdColor();
                vdColor.SetUnRegisterDocument(doc);
                vdColor.SystemColor = list.penstyle.color;
                vdColor.MaterialMatrix = list.penstyle.MaterialMatrix;
                // Transparency is scaled to a byte and truncated: 0.5 gives 127.5, stored as 127.
                vdColor.AlphaBlending =(byte)(list.penstyle.Transparency * 255);
                
                // Only groups with a valid material image get texture coordinates. The image is
                // stored in the new document as image_1, image_2 and so on, numbered by group.
                if (list.penstyle.MaterialImage != null && list.penstyle.MaterialImage.IsValid())
                {
                    vdImageDef imgCC = doc.Images.Add(string.Format("image_{0}", n));
                    imgCC.InternalSetBytes(new ByteArray(list.penstyle.MaterialImage.GetImageBytes()));
              
                    vdColor.MaterialImage = imgCC;
                    images = true;
                }
                vdPolyface poly = new vdPolyface(doc);
                poly.PenColor = vdColor;
                gPoints points=poly.VertexList;
                Int32Array faces=poly.FaceList;
                DoubleArray texcoords = new DoubleArray();
                foreach (RenderFormats.PrimitiveRender3d.Primitive item in list.items)
                {
                    if (item is RenderFormats.PrimitiveRender3d.TRIANGLE)
                    {
                        RenderFormats.PrimitiveRender3d.TRIANGLE tRIANGLE = item as RenderFormats.PrimitiveRender3d.TRIANGLE;
                        // Each triangle gets three new vertices that no other face shares. With 6
                        // points already present, the face entries 7, 8, 9, 7 and a -1 terminator
                        // are added, the first index repeated to fill four slots.
                        int count = points.Count;
                        points.Add(tRIANGLE.p1);
                        points.Add(tRIANGLE.p2);
                        points.Add(tRIANGLE.p3);

                        faces.Add(count+1);
                        faces.Add(count+2);
                        faces.Add(count+3);                        
                        faces.Add(count+1);
                        faces.Add(-1);
                        // Four texture pairs per face, the first repeated, matching the four
                        // vertex slots of the face entry.
                        if (images)
                        {
                            texcoords.Add(tRIANGLE.tp1.x);
                            texcoords.Add(tRIANGLE.tp1.y);
                            texcoords.Add(tRIANGLE.tp2.x);
                            texcoords.Add(tRIANGLE.tp2.y);
                            texcoords.Add(tRIANGLE.tp3.x);
                            texcoords.Add(tRIANGLE.tp3.y);
                            texcoords.Add(tRIANGLE.tp1.x);
                            texcoords.Add(tRIANGLE.tp1.y);
                        }
                    }
                }
                // Meshes are handled in a second pass, so their faces follow all triangles of the
                // same group.
                foreach (RenderFormats.PrimitiveRender3d.Primitive item in list.items)
                {
                    if (item is RenderFormats.PrimitiveRender3d.MESH)
                    {
                        RenderFormats.PrimitiveRender3d.MESH mesh = item as RenderFormats.PrimitiveRender3d.MESH;
                        mesh.EnsureTextures();
                        int idx=0;
                        // Mesh faces come in blocks of five entries: four 1-based vertex indices,
                        // then a fifth entry that is not read here.
                        for (int i = 0; i < mesh.FaceList.Count; i += 5)
                        {
                            // The sign of each index is kept in one bit of flags (1, 2, 4, 8) so
                            // it can be applied again to the new index.
                            int flags = 0;
                            if (mesh.FaceList[i] < 0) flags++;
                            if (mesh.FaceList[i + 1] < 0) flags += 2;
                            if (mesh.FaceList[i + 2] < 0) flags += 4;                            
                            if (mesh.FaceList[i + 3] < 0) flags += 8;
                            // Abs minus one turns a signed 1-based index into a 0-based list
                            // index: -5 gives 4.
                            int i1 = Math.Abs(mesh.FaceList[i]) - 1;
                            int i2 = Math.Abs(mesh.FaceList[i + 1]) - 1;
                            int i3 = Math.Abs(mesh.FaceList[i + 2]) - 1;
                            int i4 = Math.Abs(mesh.FaceList[i + 3]) - 1;
                            int count = points.Count;
                            // Each mesh vertex is transformed by object2view and appended, so
                            // every mesh face also gets four vertices of its own.
                            points.Add(mesh.object2view.Transform(mesh.VertexList[i1]));
                            points.Add(mesh.object2view.Transform(mesh.VertexList[i2]));
                            points.Add(mesh.object2view.Transform(mesh.VertexList[i3]));
                            points.Add(mesh.object2view.Transform(mesh.VertexList[i4]));
                            // Example: with count 10 and flags 2, the entries written are 11, -12,
                            // 13, 14 and then -1.
                            faces.Add(((count + 1) * (((flags & 1) == 1) ? -1 : 1)));
                            faces.Add(((count + 2) * (((flags & 2) == 2) ? -1 : 1)));
                            faces.Add(((count + 3) * (((flags & 4) == 4) ? -1 : 1)));
                            faces.Add(((count + 4) * (((flags & 8) == 8) ? -1 : 1)));
                            faces.Add(-1);
                            if (images)
                            {
                                // Eight texture values per face are read in order through idx;
                                // mesh.EnsureTextures is called first so that textureCoords can be
                                // read.
                                texcoords.Add(mesh.textureCoords[idx++]);
                                texcoords.Add(mesh.textureCoords[idx++]);
                                texcoords.Add(mesh.textureCoords[idx++]);
                                texcoords.Add(mesh.textureCoords[idx++]);
                                texcoords.Add(mesh.textureCoords[idx++]);
                                texcoords.Add(mesh.textureCoords[idx++]);
                                texcoords.Add(mesh.textureCoords[idx++]);
                                texcoords.Add(mesh.textureCoords[idx++]);
                            }
                        }
                    }
                }
                // Groups that produced no faces are dropped, but any image definition created for
                // them stays in the new document.
                if (faces.Count > 0)
                {
                    poly.TexCoords = texcoords;
                    // Every saved polyface carries a ColladaExport XProperty set to true.
                    poly.XProperties.Add("ColladaExport", true);
                    doc.Model.Entities.AddItem(poly);
                }

                document.MeterProgress.Progress();
            }
            document.MeterProgress.stop();
            // null when no group produced faces; SaveDwg treats that as a drawing without 3d
            // faces.
            if (doc.Model.Entities.Count == 0)
                return null;
            return comp;
        }
         
        /// <summary>
        /// Saves the document as a Wavefront obj file together with its mtl material file.
        /// </summary>
        /// <param name="document">vdDocument the document to save</param>
        /// <param name="filename">string the filename to save.</param>
        /// <returns>true if succeed.</returns>
        public static bool SaveOBJ(vdDocument document, string filename)
        {
            lock (document)
            {
                bool ret = true;
                try
                {
                    // The mtl name replaces the last four characters, so filename must end in a
                    // four-character extension such as .obj: C:\a\b.obj gives C:\a\b.mtl.
                    string mtltlib = filename.Substring(0, filename.Length - ".obj".Length)+".mtl";
                    // b collects every file written besides filename; the list is reported at the
                    // end through RaiseExportedExtraFiles.
                    StringArray b = new StringArray();
                    b.AddItem(mtltlib);

                    StreamWriter writer = new StreamWriter(mtltlib);
                    
                    StreamWriter objwriter = new StreamWriter(filename);
                    // Only the bare mtl file name is written, so the obj refers to the mtl in its
                    // own folder.
                    objwriter.WriteLine(String.Format("mtllib {0}.mtl", Path.GetFileNameWithoutExtension(filename)));
                
                    RenderFormats.PrimitiveRender3d.PrimitivesRender primitiveRender = PrimitivesExport.Export(document, RenderFormats.PrimitiveRender3d.DrawFlags.None);
                    document.MeterProgress.start("Converting Entities", primitiveRender.items.Count);
                    int n = 0;
                    // v0 counts obj vertices written by earlier groups, and t0 counts texture
                    // vertices. obj indices are 1-based and global across the file, so each face
                    // adds these offsets.
                    int v0 = 0;
                    int t0 = 0;
                    
                    foreach (RenderFormats.PrimitiveRender3d.PenStylePrimitiveObjects list in primitiveRender.items)
                    {
                        n++;
                        // One obj group and one material per pen style group, both numbered from
                        // 1.
                        objwriter.WriteLine(String.Format("g pf_{0}", n));
                        objwriter.WriteLine(String.Format("usemtl material_{0}", n));
                        Color color = list.penstyle.color;

                        //write mtl color
                        writer.WriteLine(String.Format("newmtl material_{0}", n));
                        // Colors are written as 0..1 fractions with at most two decimals: red 255
                        // gives 1 and 128 gives 0.5.
                        writer.WriteLine(String.Format(Activator.GetNumberFormat(),"Kd {0:0.##} {1:0.##} {2:0.##}",color.R/255.0,color.G/255.0,color.B/255.0));
                        // Opacity comes from the pen alpha: 255 writes d 1.
                        writer.WriteLine(String.Format(Activator.GetNumberFormat(), "d {0:0.##}", list.penstyle.alpha / 255.0));
                        // Unlike ConvertToMeshes, any non-null image counts here, without an
                        // IsValid check.
                        bool images = list.penstyle.MaterialImage != null;
                        if (images)
                        {
                            // Image files are named after the obj with spaces replaced by
                            // underscores: "my part.obj" in group 3 gives my_part_image_3.jpg in
                            // the same folder.
                            string sfilename = (Path.GetFileNameWithoutExtension(filename) + "_image_").Replace(" ", "_");
                            string dirname = Path.GetDirectoryName(filename) + "\\";
                            string imgfilename = sfilename + n.ToString() + ".jpg";
                            // mtltlib is reused to hold the image path, which is recorded in b as
                            // an extra file.
                            mtltlib = dirname + imgfilename;
                            b.AddItem(mtltlib);
                            list.penstyle.MaterialImage.Save(mtltlib);
                            
                            writer.WriteLine("map_Kd " + imgfilename);
                        }

                        // vn counts the vertices written in this group; each face refers back to
                        // the last ones written.
                        int vn = 0;

                        //save each primitive as a seperate polyface.
                        foreach (RenderFormats.PrimitiveRender3d.Primitive item in list.items)
                        {
                            if (item is RenderFormats.PrimitiveRender3d.TRIANGLE)
                            {
                                RenderFormats.PrimitiveRender3d.TRIANGLE tRIANGLE = item as RenderFormats.PrimitiveRender3d.TRIANGLE;
                                objwriter.WriteLine(String.Format(Activator.GetNumberFormat(), "v {0:0.######} {1:0.######} {2:0.######}", tRIANGLE.p1.x, tRIANGLE.p1.y, tRIANGLE.p1.z));
                                vn++;
                                objwriter.WriteLine(String.Format(Activator.GetNumberFormat(), "v {0:0.######} {1:0.######} {2:0.######}", tRIANGLE.p2.x, tRIANGLE.p2.y, tRIANGLE.p2.z));
                                vn++;
                                objwriter.WriteLine(String.Format(Activator.GetNumberFormat(), "v {0:0.######} {1:0.######} {2:0.######}", tRIANGLE.p3.x, tRIANGLE.p3.y, tRIANGLE.p3.z));
                                vn++;
                                if (images)
                                {

                                    objwriter.WriteLine(String.Format(Activator.GetNumberFormat(), "vt {0:0.######} {1:0.######}", tRIANGLE.tp1.x, tRIANGLE.tp1.y));
                                    objwriter.WriteLine(String.Format(Activator.GetNumberFormat(), "vt {0:0.######} {1:0.######}", tRIANGLE.tp2.x, tRIANGLE.tp2.y));
                                    objwriter.WriteLine(String.Format(Activator.GetNumberFormat(), "vt {0:0.######} {1:0.######}", tRIANGLE.tp3.x, tRIANGLE.tp3.y));
                                    // One vt line is written per vertex, so the texture index
                                    // follows the vertex index within the group. With v0 10, t0 4
                                    // and vn 3 the line is f 11/5 12/6 13/7; t0 lags v0 by the
                                    // vertices of earlier groups without images.
                                    objwriter.WriteLine(String.Format("f {0}/{1} {2}/{3} {4}/{5}", v0 + vn - 2, t0 + vn - 2, v0 + vn - 1, t0 + vn - 1, v0 + vn, t0 + vn) );
                                }
                                else
                                {
                                    objwriter.WriteLine(String.Format("f {0} {1} {2}",v0 + vn - 2, v0 + vn - 1, v0 + vn));
                                }
                            }
                        }
                        foreach (RenderFormats.PrimitiveRender3d.Primitive item in list.items)
                        {
                            if (item is RenderFormats.PrimitiveRender3d.MESH)
                            {
                                RenderFormats.PrimitiveRender3d.MESH mesh = item as RenderFormats.PrimitiveRender3d.MESH;
                                mesh.EnsureTextures();
                                for (int i = 0; i < mesh.FaceList.Count; i += 5)
                                {
                                    // idx is the face number in the mesh: entry 10 is face 2,
                                    // whose eight texture values start at 2 * 4 * 2 = 16.
                                    int idx = i / 5;//4 points 1 flag
                                    int i1 = Math.Abs(mesh.FaceList[i]) - 1;
                                    int i2 = Math.Abs(mesh.FaceList[i + 1]) - 1;
                                    int i3 = Math.Abs(mesh.FaceList[i + 2]) - 1;
                                    int i4 = Math.Abs(mesh.FaceList[i + 3]) - 1;
                                    gPoint p1 = mesh.object2view.Transform(mesh.VertexList[i1]);
                                    gPoint p2 = mesh.object2view.Transform(mesh.VertexList[i2]);
                                    gPoint p3 = mesh.object2view.Transform(mesh.VertexList[i3]);
                                    gPoint p4 = mesh.object2view.Transform(mesh.VertexList[i4]);

                                    objwriter.WriteLine(String.Format(Activator.GetNumberFormat(), "v {0:0.######} {1:0.######} {2:0.######}", p1.x, p1.y, p1.z));
                                    vn++;
                                    objwriter.WriteLine(String.Format(Activator.GetNumberFormat(), "v {0:0.######} {1:0.######} {2:0.######}", p2.x, p2.y, p2.z));
                                    vn++;
                                    objwriter.WriteLine(String.Format(Activator.GetNumberFormat(), "v {0:0.######} {1:0.######} {2:0.######}", p3.x, p3.y, p3.z));
                                    vn++;
                                    objwriter.WriteLine(String.Format(Activator.GetNumberFormat(), "v {0:0.######} {1:0.######} {2:0.######}", p4.x, p4.y, p4.z));
                                    vn++;
                                    if (images)
                                    {
                                        int mbidx = idx * 4 * 2;
                                        objwriter.WriteLine(String.Format(Activator.GetNumberFormat(), "vt {0:0.######} {1:0.######}", mesh.textureCoords[mbidx++], mesh.textureCoords[mbidx++]));
                                        objwriter.WriteLine(String.Format(Activator.GetNumberFormat(), "vt {0:0.######} {1:0.######}", mesh.textureCoords[mbidx++], mesh.textureCoords[mbidx++]));
                                        objwriter.WriteLine(String.Format(Activator.GetNumberFormat(), "vt {0:0.######} {1:0.######}", mesh.textureCoords[mbidx++], mesh.textureCoords[mbidx++]));
                                        objwriter.WriteLine(String.Format(Activator.GetNumberFormat(), "vt {0:0.######} {1:0.######}", mesh.textureCoords[mbidx++], mesh.textureCoords[mbidx++]));
                                         // Mesh faces are written as quads from the last four
                                         // vertices. Unlike ConvertToMeshes, index signs from
                                         // FaceList are not carried into the obj.
                                         objwriter.WriteLine(String.Format("f {0}/{1} {2}/{3} {4}/{5}  {6}/{7}", v0 + vn - 3, t0 + vn - 3, v0 + vn - 2, t0 + vn - 2, v0 + vn - 1, t0 + vn - 1,v0 + vn, t0 + vn) );
                                    }
                                    else
                                    {
                                         objwriter.WriteLine(String.Format("f {0} {1} {2} {3}",v0 + vn - 3, v0 + vn - 2, v0 + vn - 1,v0 + vn) );
                                    }
                                }
                            }
                        }
                        // t0 advances only for groups that wrote vt lines, so texture indices keep
                        // pointing at vt lines that exist.
                        v0 += vn;
                        if (images) t0 += vn;
                        document.MeterProgress.Progress();
                    }

                    document.MeterProgress.stop();
                    objwriter.Close();
                    writer.Close();
                    // The extra-files event fires only after both writers are closed, on the
                    // success path.
                    document.RaiseExportedExtraFiles(filename, b.ToStringArray());
                }
                catch (Exception e)
                {
                    document.RaiseGenericError("vdDocument.Save", e.Message);
                    // Any exception, such as a filename shorter than four characters in Substring,
                    // ends with false after the error event.
                    ret = false;
                }
          
                return ret;
            }
        }

        /// <summary>
        /// Parses an mtl file into a map from material name to a vdXProperties holding texture
        /// names, diffuse color and opacity. Any read or parse error stops parsing and returns the
        /// materials collected so far.
        /// </summary>
        private static vdXProperties readMTLTextures(string filename)
        {
            // The argument is the mtl path already found by OpenOBJ2; replacing its last four
            // characters with .mtl leaves a .mtl name unchanged.
            filename = filename.Substring(0, filename.Length - ".obj".Length) + ".mtl";
            vdXProperties dic = new vdXProperties();
            //parce file           
            vdXProperties item = null;
            TextReader reader = null;
            try
            {
                reader = new StreamReader(filename);
                string line = reader.ReadLine();
                while (line != null)
                {
                    // Spaces and tabs are trimmed at both ends so indented keywords are
                    // recognized.
                    line = line.Trim(new char[] { ' ', '\t' });
                    // Keywords are matched by prefix, ignoring case, in this order: newmtl,
                    // map_Ka, map_Kd, map_Ks, Kd, d, Tr. The first branch that matches wins, so
                    // "map_Kd x.png" is taken before the Kd and d tests.
                    if (line.StartsWith("newmtl", StringComparison.InvariantCultureIgnoreCase))
                    {
                        string[] parts = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        // A newmtl without a name sets item to null, so the lines after it are
                        // ignored until the next named newmtl. A repeated name replaces the
                        // earlier entry.
                        if (parts.Length > 1)
                        {
                            item = new vdXProperties();
                            dic[parts[1]] = item;
                        }
                        else item = null;
                    }
                    else if (item != null && line.StartsWith("map_Ka", StringComparison.InvariantCultureIgnoreCase))
                    {
                        string[] parts = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        if (parts.Length > 1)
                        {
                            // Only the first token after the keyword is kept, so a file name
                            // containing spaces is cut at the first space.
                            item["map_ka"] = parts[1];
                        }
                    }
                    else if (item != null && line.StartsWith("map_Kd", StringComparison.InvariantCultureIgnoreCase))
                    {
                        string[] parts = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        if (parts.Length > 1)
                        {
                            item["map_kd"] = parts[1];
                        }
                    }
                    else if (item != null && line.StartsWith("map_Ks", StringComparison.InvariantCultureIgnoreCase))
                    {
                        string[] parts = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        if (parts.Length > 1)
                        {
                            item["map_ks"] = parts[1];
                        }
                    }
                    else if (item != null && line.StartsWith("Kd", StringComparison.InvariantCultureIgnoreCase))
                    {
                        string[] parts = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        // Exactly three numbers are required. Each 0..1 value is scaled to a byte
                        // and truncated: 0.5 gives 127.
                        if (parts.Length == 4)
                        {
                            byte R =255;
                            byte G =255;
                            byte B = 255;
                            R = (byte)(Double.Parse(parts[1], Activator.GetNumberFormat()) * 255.0);
                            G = (byte)(Double.Parse(parts[2], Activator.GetNumberFormat()) * 255.0);
                            B = (byte)(Double.Parse(parts[3], Activator.GetNumberFormat()) * 255.0);
                            item["Kd"] = Color.FromArgb(R, G, B);
                        }
                    }
                    else if (item != null && line.StartsWith("d", StringComparison.InvariantCultureIgnoreCase))
                    {
                        string[] parts = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        if (parts.Length == 2)
                        {
                            // Opacity d is scaled to a byte and 0 is stored as 255: d 0.5 gives
                            // 127, while d 0 loads as 255.
                            byte d = (byte)(Double.Parse(parts[1], Activator.GetNumberFormat()) * 255.0);
                            if (d == 0)
                                d = 255;
                            item["d"] = d;
                        }
                    }
                    else if (item != null && line.StartsWith("Tr", StringComparison.InvariantCultureIgnoreCase))
                    {
                        string[] parts = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        if (parts.Length == 2)
                        {
                            // Tr is inverted into the same d key: Tr 0.25 gives 255 - 63 = 192. Tr
                            // 1 gives 0, which is stored as 255.
                            byte tr = (byte)(255 - (Byte)(Double.Parse(parts[1], Activator.GetNumberFormat()) * 255.0));
                            if (tr == 0)
                                tr = 255;
                            item["d"] = tr;
                        }
                    }
                    line = reader.ReadLine();
                }
            }
            catch
            {
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            // Materials parsed before any error are still returned.
            return dic;
        }
        /// <summary>
        /// Rewrites a polyface's face list from indices into the shared vertex list to indices into
        /// a compact list of only the vertices it uses, and sets that list as the polyface's
        /// VertexList. Index signs are kept.
        /// </summary>
        private static void OBJ_Set_PFace_Verts(vdPolyface pface, gPoints VertexList)
        {
            Dictionary<int, int> dictionary = new Dictionary<int, int>();
            int index = 0;

            int i =0;
            int j=0;
            gPoints _Verts = new gPoints();
            // Steps over five-entry faces and remaps the first four entries; the fifth, -1 here,
            // is left as it is.
            for (i = 0; i < pface.FaceList.Count; i += 5)
            {
                for (j = i; j < i + 4; j++)
                {
                    int sign = 1;
                    index = pface.FaceList[j];
                    if (index < 0)
                    {
                        sign = -1;
                    }
                    index = index * sign;
                    // Indices are 1-based, hence index - 1. An index past the end of the list
                    // throws, which ends OpenOBJ2 through its catch.
                    gPoint p = VertexList[index - 1];
                    if (!dictionary.ContainsKey(index))
                    {
                        _Verts.Add(p);
                        // The first use of a shared vertex appends it and records its new 1-based
                        // number, which equals the count after the add: shared indices 7, 3, 7
                        // become 1, 2, 1.
                        dictionary.Add(index,_Verts.Count);
                    }
                    // The sign is put back, so -7 becomes -1 in the example above.
                    pface.FaceList[j] = dictionary[index] * sign;
                }
            }
            pface.VertexList = _Verts;
        } 
        private static string FindObjFileItem(string ObjFileName, string FileItem)
        {
              // An empty item is returned unchanged, and callers treat the empty string as not
              // found.
              if (FileItem != "")
              {
                FileInfo fi = null;
                string Loc = Path.GetDirectoryName(ObjFileName);
                try
                {
                  // The item is resolved against the obj file's folder, or against the current
                  // folder when the obj name has none.
                  string baseDir = Path.GetFullPath(String.IsNullOrEmpty(Loc) ? "." : Loc);
                  string prefix = baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseDir : baseDir + Path.DirectorySeparatorChar;
                  Loc = Path.GetFullPath(Path.Combine(baseDir, FileItem));
                  // A result outside that folder, such as ..\x.mtl, returns an empty string, so
                  // only files in the obj's folder or below it are used.
                  if (!Loc.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                    return "";
                }
                catch
                {
                  return "";
                }
                try
                {
                  fi = new FileInfo(Loc);
                }
                catch
                {
                  fi = null;
                }
                // An existing file gives its full path. A missing one returns the item as written,
                // not empty, so callers still get a name to try.
                if (fi != null && fi.Exists)
                 FileItem = fi.FullName;
              }
            return FileItem;
        }
        /// <summary>
        /// helper method
        /// called from OpenObj(parameters)
        /// </summary>
        /// <param name="document">vdDocument the miviTro document.</param>
        /// <param name="filename">string the filename .</param>
        /// <returns>true if succeed.</returns>
        private static bool OpenOBJ2(vdDocument document, string filename)
        {
            lock (document)
            {
                // Faces collect in _FaceList until usemtl, g or the end of the file turn them into
                // a polyface. The vertex positions stay shared by all polyfaces until
                // OBJ_Set_PFace_Verts gives each its own list.
                vdArray<vdPolyface> _PolyFaceList = new vdArray<vdPolyface>();
                // _TextureList receives the v positions and _Verts the vt coordinates, as the
                // switch below shows.
                gPoints _TextureList = new gPoints();
                gPoints _Verts = new gPoints();
                DoubleArray _TexCoords = new DoubleArray();
                Int32Array _FaceList = new Int32Array();
                vdXProperties _materials = new vdXProperties();
                // The color starts ByLayer; every usemtl replaces it with a new color.
                vdColor _Colors = new vdColor(vdColor.ColorType.ByLayer);
                vdPolyface pface = null;
                _Colors.SetUnRegisterDocument(document);
                Color color = Color.Empty;
                string readLine;
                // Opening the stream is outside the try, so a missing file throws out of this
                // method and OpenOBJ returns false.
                Stream fstream = new FileStream(filename, FileMode.Open, FileAccess.Read);
                TextReader objfile = new StreamReader(fstream);
                try
                {
                    int position=0;
                    document.MeterProgress.start("Converting Entities", fstream.Length);
                    while ((readLine = objfile.ReadLine()) != null)
                    {
                        // position estimates the bytes read so far, counting the line length plus
                        // two characters for the line break.
                        position += (readLine.Length + 2);
                        document.MeterProgress.SetProgressBarPercent((position * 1.0) / (fstream.Length*1.0));
                        // Everything from the first # onward is a comment and dropped.
                        int commentIndex = readLine.IndexOf('#', 0);
                        if (commentIndex >= 0)
                        {
                            readLine = readLine.Substring(0, commentIndex);
                        }
                        readLine = readLine.Trim();
                        if (!(readLine == ""))
                        {
                            string[] strArray = readLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            int index;
                            for (index = 0; index < strArray.Length; ++index)
                            {
                                strArray[index] = strArray[index].Trim();
                            }

                            // Keywords without an argument are skipped.
                            if (strArray.Length >= 2)
                            {
                                string matname;
                                string line = strArray[0];
                                vdXProperties mat;
                                string mapname, readMap;

                                switch (line)
                                {
                                    case "mtllib":
                                        // The name is the text between mtllib and the first .mtl:
                                        // "mtllib my mat.mtl" gives "my mat.mtl", so names with
                                        // spaces work. A line without .mtl makes Substring throw,
                                        // which ends the parse through the catch below.
                                        matname = (readLine.Substring("mtllib".Length, readLine.IndexOf(".mtl") - "mtllib".Length)).Trim() + ".mtl";
                                        string mtlfile = FindObjFileItem(filename, matname);
                                        if (mtlfile != "")
                                            _materials = readMTLTextures(mtlfile);
                                        continue;
                                    case "usemtl":
                                        // A pending face list becomes a polyface with the previous
                                        // color before the new material starts.
                                        if (_FaceList.Count > 0)
                                        {
                                            pface = new vdPolyface(document);
                                            pface.PenColor = _Colors;
                                            pface.FaceList = _FaceList;
                                            pface.TexCoords = _TexCoords;
                                            _PolyFaceList.AddItem(pface);
                                        }
                                        _TexCoords = new DoubleArray();
                                        _FaceList = new Int32Array();
                                        
                                        _Colors = new vdColor(vdColor.ColorType.ByLayer);
                                        if (strArray.Length >= 2)
                                        {
                                            // An unknown material name leaves the new ByLayer
                                            // color and skips the rest.
                                            mat = (_materials[strArray[1]]) as vdXProperties;
                                            if (mat == null)
                                                continue;
                                            _Colors.SystemColor = _Colors.SystemColor;
                                            mapname = strArray[1];
                                            if (mat["Kd"] != null)
                                            {
                                                _Colors.SystemColor = (Color)mat["Kd"];
                                            }
                                            if (mat["d"] != null)
                                            {
                                                _Colors.AlphaBlending = (byte)mat["d"];
                                            }

                                            readMap = "";
                                            // The diffuse map wins over the ambient one, then the
                                            // specular one; the chosen name is then resolved by
                                            // FindObjFileItem.
                                            if (mat["map_Kd"] != null)
                                            {
                                                readMap = (string)mat["map_Kd"];
                                            }
                                            else if (mat["map_Ka"] != null)
                                            {
                                                readMap = (string)mat["map_Ka"];
                                            }
                                            else if (mat["map_Ks"] != null)
                                            {
                                                readMap = (string)mat["map_Ks"];
                                            }
                                            readMap = FindObjFileItem(filename, readMap);
                                            if (readMap != "")
                                            {
                                                // The image definition is named after the material,
                                                // not after the image file.
                                                vdImageDef imageDef = document.Images.Add(mapname);
                                                imageDef.FileName = readMap;
                                                _Colors.MaterialImage = imageDef;
                                            }
                                            // If the color has ByColor type and matches the
                                            // palette background exactly by ARGB, it is replaced
                                            // by the foreground color so the mesh does not draw in
                                            // the background color.
                                            if (_Colors.ColorFlag != vdColor.ColorType.ByColor) //skip if materials with no color
                                                continue;
                                            Color v=_Colors.SystemColor;
                                            if (v.ToArgb() != document.Palette.Background.ToArgb())
                                                continue;
                                            _Colors.SystemColor = document.Palette.Forground;
                                            continue;
                                        }
                                        continue;
                                    case "v":
                                        double x = 0.0;
                                        double y = 0.0;
                                        double z = 0.0;
                                        if (strArray.Length > 1)
                                        {
                                            x = double.Parse(strArray[1], Activator.GetNumberFormat());
                                        }
                                        if (strArray.Length > 2)
                                        {
                                            y = double.Parse(strArray[2], Activator.GetNumberFormat());
                                        }
                                        if (strArray.Length > 3)
                                        {
                                            z = double.Parse(strArray[3], Activator.GetNumberFormat());
                                        }
                                        // Missing coordinates default to 0: "v 1 2" stores (1, 2,
                                        // 0).
                                        _TextureList.Add(x, y, z);
                                        continue;
                                    case "vt":
                                        {
                                            double tu = 0.0;
                                            double tv = 0.0;
                                            double w = 1.0;
                                            if (strArray.Length > 1)
                                            {
                                                tu = double.Parse(strArray[1], Activator.GetNumberFormat());
                                            }
                                            if (strArray.Length > 2)
                                            {
                                                tv =double.Parse(strArray[2], Activator.GetNumberFormat());
                                            }
                                            if (strArray.Length > 3)
                                            {
                                                w = double.Parse(strArray[3], Activator.GetNumberFormat());
                                            }
                                            // Texture coordinates default to (0, 0, 1); only x and
                                            // y are used later.
                                            _Verts.Add(tu, tv, w);
                                            continue;
                                        }
                                    case "f":
                                        {
                                            // A face needs at least three vertices. Only the first
                                            // four are read, so a larger polygon keeps just its
                                            // first four corners.
                                            if (strArray.Length >= 4)
                                            {
                                                int fieldIndex = 1;
                                                int texIndex = 0;
                                                while ((fieldIndex < strArray.Length) && ((fieldIndex < 4) || (fieldIndex < 5)))
                                                {
                                                    string[] faceParts = strArray[fieldIndex].Split(new char[] { '/' });
                                                    if (faceParts.Length >= 1)
                                                    {
                                                        // Only the vertex part before the first slash is
                                                        // stored; any third part after a second slash is
                                                        // ignored.
                                                        int vertexIndex = int.Parse(faceParts[0]);
                                                        _FaceList.AddItem(vertexIndex);
                                                    }
                                                    if (faceParts.Length > 1)
                                                    {
                                                        string texItem = faceParts[1].Trim();
                                                        if (texItem != "")
                                                        {
                                                            texIndex = int.Parse(texItem);
                                                            // The texture index is 1-based into the vt list, and
                                                            // each referenced vt adds its x and y to _TexCoords.
                                                            gPoint op = _Verts[texIndex - 1];
                                                            _TexCoords.Add(op.x);
                                                            _TexCoords.Add(op.y);
                                                        }
                                                    }
                                                    fieldIndex++;
                                                }
                                                // A triangle is padded to four entries by repeating
                                                // its first index: f 1 2 3 adds 1, 2, 3, 1 and then
                                                // -1.
                                                if (strArray.Length == 4)
                                                {
                                                    _FaceList.AddItem(_FaceList[_FaceList.Count - 3]);
                                                    // The first vertex's texture pair is repeated too.
                                                    // After three pairs it sits six values back, and
                                                    // after the first value is added its y is again six
                                                    // back.
                                                    if (_TexCoords.Count > 5)
                                                    {
                                                        _TexCoords.Add(_TexCoords[_TexCoords.Count - 6]);
                                                        _TexCoords.Add(_TexCoords[_TexCoords.Count - 6]);
                                                    }
                                                }
                                                // -1 closes the five-entry face.
                                                _FaceList.AddItem(-1);
                                            }
                                            continue;
                                        }
                                    case "g":
                                        {
                                            // g closes the current face list like usemtl does, but
                                            // keeps the current color.
                                            if (_FaceList.Count > 0)
                                            {
                                                vdPolyface polyface = new vdPolyface(document);
                                                polyface.PenColor = _Colors;
                                                polyface.FaceList = _FaceList;
                                                polyface.TexCoords = _TexCoords;
                                                _PolyFaceList.AddItem(polyface);
                                            }
                                            _TexCoords = new DoubleArray();
                                            _FaceList = new Int32Array();
                                            continue;
                                        }
                                }
                            }
                        }
                    }
                    document.MeterProgress.stop();
                    // Faces still pending at the end of the file become the last polyface.
                    if (_FaceList.Count > 0)
                    {
                        vdPolyface polyface = new vdPolyface(document);
                        polyface.PenColor = _Colors;
                        polyface.FaceList = _FaceList;
                        polyface.TexCoords = _TexCoords;
                        _PolyFaceList.AddItem(polyface);
                    }
                    objfile.Close();
                    // Each polyface gets its own compact vertex list, built from the shared
                    // positions, before it is added to the model.
                    foreach (vdPolyface polyface in _PolyFaceList)
                    {
                        OBJ_Set_PFace_Verts(polyface, _TextureList);
                        document.Model.Entities.AddItem(polyface);
                    }
                }
                catch (Exception e)
                {
                    // Polyfaces are added to the model only after the whole file was read, so a
                    // parse error adds nothing from this file.
                    document.RaiseGenericError("vdDocument.Open", e.Message);
                }
                document.EnsureDefaults();
                // True whenever the model holds any entity after the load; the document is not
                // cleared beforehand.
                if (document.Model.Entities.Count > 0)
                {
                    document.UndoHistory.PushEnable(false);
                    document.Model.RenderMode = vdRender.Mode.Render;
                    document.Model.ZoomExtents();
                    document.UndoHistory.PopEnable();
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Saves a Microstation Drawing File,AutoCAD Drawing File or AutoCAD Exchange drawing File
        /// </summary>
        /// <param name="document">vdDocument the document to save</param>
        /// <param name="filename">string the filename to save.</param>
        /// <returns>true if succeed.</returns>
        public static bool SaveDwg(vdDocument document, string filename)
        {lock (document)
            {
                bool ret = false;
                if (!Validate())
                {
                    document.RaiseGenericError("vdDocument.Save", "Unsupported File Format");
                    return false;
                }
                //if we are at monogios or the user has asked to convert dwg format drawings e.g(R2000)
                //we are going to convert the file to dxf
                if (documentConverter.UseMono || (document.TopMostDocumet.FileProperties.ImportDWGFlags & vdFileProperties.DWGImportFlags.ConvertToDxf) == vdFileProperties.DWGImportFlags.ConvertToDxf)
                {
                    // A .dxf target is written directly by document.SaveAs.
                    if (Path.GetExtension(filename).ToLower() == ".dxf")
                    {
                        try
                        {
                            ret = document.SaveAs(filename);
                        }
                        catch (Exception e)
                        {
                            document.RaiseGenericError("vdDocument.Save", e.Message);
                            ret = false;
                        }
                        return ret;
                    }
                    string ftmp = documentConverter.getTempFileName(".dxf");
                   
                    try
                    {
                        // For .dae, the meshes built by ConvertToMeshes are saved to the temp dxf
                        // in place of the drawing.
                        if (Path.GetExtension(filename).ToLower() == ".dae")
                        {
                            vdDocumentComponent component = ConvertToMeshes(document);
                            if (null == component)
                            {
                                document.RaiseGenericError("vdDocument.Save", "Drawing does not contain 3d faces");
                                ret = false;
                            }
                            else
                            {
                                component.Document.SetUnRegisterDocument(document);
                                ret = component.Document.SaveAs(ftmp);
                                component.Dispose();
                            }
                        }
                        else
                        {
                            ret = document.SaveAs(ftmp);
                        }
                        if (ret)
                        {
                            // The temp dxf is then converted into the file named by filename.
                            ret = ConvertDxf2Dwg(document, ftmp, filename);
                        }
                    }
                    catch (Exception e)
                    {
                        document.RaiseGenericError("vdDocument.Save", e.Message);
                        ret = false;
                    }
                    try
                    {
                        File.Delete(ftmp);
                    }
                    catch (Exception e)
                    {
                        document.RaiseGenericError("vdDocument.Save", e.Message);
                    }
                    return ret;
                }
                ManagexFiles l = vdXFiles.module(document);
                if (l != null)
                {
                    // Every managed save is serialized on lockThreadObj, including the .dae mesh
                    // conversion done under it.
                    lock (lockThreadObj)
                    {
                        if (Path.GetExtension(filename.ToLower()) == ".dgn")
                        {
                            return l.SaveDgn(document, filename);
                        }
                        else if (Path.GetExtension(filename.ToLower()) == ".dae")
                        {
                            vdDocumentComponent component = ConvertToMeshes(document);
                            if (null == component)
                            {
                                document.RaiseGenericError("vdDocument.Save", "Drawing does not contain 3d faces");
                                return false;
                            }
                            component.Document.SetUnRegisterDocument(document);
                            // The mesh component's document, not the drawing, goes to SaveCollada,
                            // and the component is disposed right after.
                            bool ret1 = l.SaveCollada(component.Document, filename);
                            component.Dispose();
                            return ret1;
                        }
                        else
                            return l.SaveDwg(document, filename);
                    }
                }
                IntPtr moduleptr = IntPtr.Zero;
                moduleptr = GetNewDwgModule();
                if (moduleptr == IntPtr.Zero)
                {
                    document.RaiseGenericError("vdDocument.Save", "Missing Libraries");
                    return false;
                }
                // The native export is chosen by extension: SaveDgn, SaveCollada, or SaveDwg for
                // everything else.
                string fname = "SaveDwg";
                if (Path.GetExtension(filename.ToLower()) == ".dgn")
                {
                    fname = "SaveDgn";
                }
                else if (Path.GetExtension(filename.ToLower()) == ".dae")
                {
                    fname = "SaveCollada";
                }
                IntPtr fptr = Kernel32.GetProcAddress(moduleptr, fname);
                if (fptr == IntPtr.Zero)
                    return false;
                DocumentToDwg d = (DocumentToDwg)Marshal.GetDelegateForFunctionPointer(fptr, typeof(DocumentToDwg));
             
                try
                {
                    // Every native save export runs under lockThreadObj.
                    if (fname == "SaveDgn")
                    {
                        lock (lockThreadObj)
                        {
                            ret = d(document, filename);
                        }
                    }
                    else if (fname == "SaveCollada")
                    {
                        vdDocumentComponent component = ConvertToMeshes(document);
                        if (null == component)
                        {
                            document.RaiseGenericError("vdDocument.Save", "Drawing does not contain 3d faces");
                            ret = false;
                        }
                        else
                        {
                            component.Document.SetUnRegisterDocument(document);
                            lock (lockThreadObj)
                            {
                                ret = d(component.Document, filename);
                            }
                            component.Dispose();
                        }
                    }
                    else
                    {
                        lock (lockThreadObj)
                        {
                            ret = d(document, filename);
                        }
                    }
                }
                catch (Exception e2)
                {
                    document.RaiseGenericError("vdDocument.Save", e2.Message);
                    ret = false;
                }
                return ret;
            }
        }

        /// <summary>
        /// Converts tolerance data to proxy record bytes.
        /// </summary>
        public static byte[] ToleranceDataToProxyRecords(String text, gPoint inspt, Vector normal, Vector direction, vdColor TextColor, double TextHeight, double ScaleFactor, vdColor DimLineColor)
        {
            // Only lockThreadObj is locked, since no document is involved. Failures give null
            // without an error event.
            lock (lockThreadObj)
            {
                if (!Validate())
                {
                    return null;
                }
                byte[] buffer = null;

                if (documentConverter.UseMono)
                {
                    int dataSize = 0;
                    // The colors are passed as ints from ToInt32, and the native call sets
                    // dataSize to the byte length of the buffer it returns.
                    IntPtr dataPtr = documentConverter.lnx_ToleranceDataToProxy(text, inspt.x, inspt.y, inspt.z, normal.x, normal.y, normal.z, direction.x, direction.y, direction.z, TextColor.ToInt32(), TextHeight, ScaleFactor, DimLineColor.ToInt32(), ref dataSize);
                    if (dataPtr != IntPtr.Zero)
                    {
                        buffer = new byte[dataSize];
                        Marshal.Copy(dataPtr, buffer, 0, dataSize);
                        // The bytes are copied out before the native buffer is freed; a failure to
                        // free is ignored.
                        try{documentConverter.lnx_FreeMemory(dataPtr);}catch{;}
                    }
                }
                else
                {
                    // With a null document, a failure while loading the managed object raises no
                    // error event.
                    ManagexFiles l = vdXFiles.module(null);
                    if (l != null)
                    {
                        return l.ToleranceDataToProxy(text, inspt.x, inspt.y, inspt.z, normal.x, normal.y, normal.z, direction.x, direction.y, direction.z, TextColor.ToInt32(), TextHeight, ScaleFactor, DimLineColor.ToInt32());
                    }
                    IntPtr moduleptr = GetNewDwgModule();
                    if (moduleptr == IntPtr.Zero)
                    {
                        return null;
                    }
                    IntPtr fptr = Kernel32.GetProcAddress(moduleptr, "ToleranceDataToProxy");
                    if (fptr == IntPtr.Zero)
                        return null;
                    ToleranceDataToProxyFunc d = (ToleranceDataToProxyFunc)Marshal.GetDelegateForFunctionPointer(fptr, typeof(ToleranceDataToProxyFunc));
                    IntPtr IPtr = IntPtr.Zero;
                    try
                    {
                        IPtr = d(text, inspt.x, inspt.y, inspt.z, normal.x, normal.y, normal.z, direction.x, direction.y, direction.z, TextColor.ToInt32(), TextHeight, ScaleFactor, DimLineColor.ToInt32());
                        if (IPtr == IntPtr.Zero)
                            return null;
                        // As in SaveToMemoryStream, the bytes are taken from the global block
                        // before GlobalFree releases it.
                        buffer = Kernel32.HandleToBytes(IPtr);
                        Kernel32.GlobalFree(IPtr);
                    }
                    catch
                    {
                        buffer = null;
                    }
                }
                return buffer;
            }
        }

        /// <summary>
        /// converts OLEBytes to ImageBytes
        /// </summary>
        public unsafe static vdImageDef OleBytesToImageBytes(vdDocument document, ByteArray dxfbytes, double width, double height)
        {
            lock (lockThreadObj)
            {
                if (!Validate())
                {
                    return null;
                }
                if (documentConverter.UseMono)
                {
                    try
                    {
                        vdImageDef imgDef=null;
                        byte[] bytes = dxfbytes.ToByteArray();
                        // The OLE bytes are copied into CoTaskMem so the native call gets a plain
                        // pointer; the block is freed right after the call.
                        IntPtr ptr = Marshal.AllocCoTaskMem(bytes.Length);
                        Marshal.Copy(bytes, 0, ptr, bytes.Length);
                        IntPtr datptr = IntPtr.Zero;
                        int datasize = 0;
                        // width and height go by reference. The returned type selects the decoding
                        // below: 0 for raw image bytes, 1 for a metafile.
                        int type = documentConverter.lnx_OleBytesToImageBytes(ptr, bytes.Length, ref width, ref height, ref datptr, ref datasize);
                        Marshal.FreeCoTaskMem(ptr);
                        if (datptr != IntPtr.Zero)
                        {
                            ByteArray data = null;
                            if (type == 0)//image data
                            {
                                data = new ByteArray();
                                // The bytes are copied one by one from the native buffer through
                                // an unsafe pointer.
                                byte* bts = (byte*)datptr;
                                for (int i = 0; i < datasize; i++)
                                {
                                    data.AddItem(bts[i]);
                                }
                            }
                            else if (type == 1)// metafile clipped emf+
                            {
                                MemoryStream mstream = new MemoryStream();
                                byte[] bts = new byte[datasize];
                                Marshal.Copy(datptr, bts, 0, datasize);
                                mstream.Write(bts, 0, datasize);
                                mstream.Flush();
                                mstream.Seek(0, SeekOrigin.Begin);
                                try
                                {
                                    using (Metafile mtFile = new Metafile(mstream))
                                    {
                                        MetafileHeader mrHeader = mtFile.GetMetafileHeader();
                                        // adjustor is DpiX / 96, so a metafile at 192 dpi gives 2.
                                        float adjustor = (float)(mrHeader.DpiX / 96);
                                        // Each bitmap side is size / dpi * 100 scaled by adjustor:
                                        // Width 960 at DpiX 96 gives 1 * 960 / 96 * 100 = 1000
                                        // pixels.
                                        using (Bitmap btm = new Bitmap((int)(adjustor * mtFile.Width / mrHeader.DpiX * 100.0),
                                            (int)(adjustor * mtFile.Height / mrHeader.DpiY * 100.0)))
                                        {
                                            
                                            using (Graphics grp = Graphics.FromImage(btm))
                                            {
                                                // The background is filled white, then the metafile
                                                // is drawn scaled by adjustor on both axes.
                                                grp.Clear(Color.White);
                                                grp.ScaleTransform(adjustor , adjustor);
                                                grp.DrawImage(mtFile, 0, 0);
                                            }
                                            MemoryStream outstream = new MemoryStream();
                                            // The bitmap is encoded as BMP, so the image
                                            // definition receives a complete image file.
                                            btm.Save(outstream, System.Drawing.Imaging.ImageFormat.Bmp);
                                            data =new ByteArray(outstream.ToArray());
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    document.RaiseGenericError("OleBytesToImageBytes", ex.Message);
                                }
                                
                            }
                            // The native buffer is freed for both types. An exception here is
                            // caught by the outer catch and gives null.
                            documentConverter.lnx_FreeMemory(datptr);
                            if (data != null)
                            {
                                imgDef = new vdImageDef(document);
                                // The name is made unique among document.Images, starting from
                                // OLE2DXF.
                                imgDef.Name = document.Images.getUniqueTableName("OLE2DXF");
                                imgDef.InternalSetBytes(data);
                            }
                            return imgDef;
                        }

                    }
                    catch
                    {
                    }
                    return null;
                }
                object imgbytes = null;
                ManagexFiles l = vdXFiles.module(document);
                if (l != null)
                {
                    return l.OleBytesToImageBytes(document, dxfbytes, width, height);
                }
                IntPtr moduleptr = IntPtr.Zero;
                moduleptr = GetNewDwgModule();
                if (moduleptr == IntPtr.Zero)
                {
                    return null;
                }
                IntPtr fptr = Kernel32.GetProcAddress(moduleptr, "OleBytesToImageBytes");
                if (fptr == IntPtr.Zero)
                    return null;
                OleBytesToImageBytesFunc d = (OleBytesToImageBytesFunc)Marshal.GetDelegateForFunctionPointer(fptr, typeof(OleBytesToImageBytesFunc));
                try
                {
                    imgbytes = d(document, dxfbytes, width, height);
                }
                catch
                {
                    imgbytes = null;
                }
                // The export returns a plain object; anything that is not a vdImageDef becomes
                // null.
                return imgbytes as vdImageDef;
            }
        }
        /// <summary>
        /// converts ImageBytes to OleBytes
        /// </summary>
        /// <param name="image">vdImage</param>
        /// <returns>bytearray</returns>
        public unsafe static ByteArray OleBytesFromImageBytes(vdImage image)
        {
            lock (lockThreadObj)
            {
                if (!Validate())
                {
                    return null;
                }
                if (documentConverter.UseMono)
                {
                    try
                    {
                        // Only an image whose definition is valid is converted; otherwise null is
                        // returned.
                        if (image.ImageDefinition != null && image.ImageDefinition.IsImageValid())
                        {
                            byte[] bytes = image.ImageDefinition.InternalGetBytes().ToByteArray();
                            IntPtr ptr = Marshal.AllocCoTaskMem(bytes.Length);
                            Marshal.Copy(bytes, 0, ptr, bytes.Length);
                            IntPtr datptr = IntPtr.Zero;
                            int datasize = 0;
                            double w = image.Width;
                            double h = image.Height;
                            // The insertion point, width and height are passed along with the
                            // image bytes.
                            documentConverter.lnx_OleBytesFromImageBytes(ptr, bytes.Length, image.InsertionPoint.x,image.InsertionPoint.y,image.InsertionPoint.z, w, h, ref datptr, ref datasize);
                            if (datptr != IntPtr.Zero)
                            {
                                ByteArray data = null;
                                data = new ByteArray();
                                byte* bts = (byte*)datptr;
                                for (int i = 0; i < datasize; i++)
                                {
                                    data.AddItem(bts[i]);
                                }
                                documentConverter.lnx_FreeMemory(datptr);
                                // After a successful conversion the definition's name is recorded
                                // on the image under VD_IMAGEDEF_NAME.
                                image.XProperties["VD_IMAGEDEF_NAME"] = image.ImageDefinition.Name;
                                return data;
                            }


                        }

                    }
                    catch { ; }
                    return null;
                }
                // image.Document decides which document receives error events if the managed
                // object has to be loaded now.
                ManagexFiles l = vdXFiles.module(image.Document);
                if (l != null)
                {
                    return l.OleBytesFromImageBytes(image);
                }
                ByteArray dxfbytes = null;
                IntPtr moduleptr = IntPtr.Zero;
                moduleptr = GetNewDwgModule();
                if (moduleptr == IntPtr.Zero)
                {
                    return null;
                }
                IntPtr fptr = Kernel32.GetProcAddress(moduleptr, "OleBytesFromImageBytes");
                if (fptr == IntPtr.Zero)
                    return null;
                OleBytesFromImageBytesFunc d = (OleBytesFromImageBytesFunc)Marshal.GetDelegateForFunctionPointer(fptr, typeof(OleBytesFromImageBytesFunc));
                try
                {
                    // The export fills the new ByteArray in place and returns false on failure,
                    // which gives null.
                    dxfbytes = new ByteArray();
                    if (!d(image, dxfbytes))
                    {
                        dxfbytes = null;
                    }
                }
                catch
                {
                    dxfbytes = null;
                }
                return dxfbytes;
            }
        }

        /// <summary>
        /// Converts the lines of ACIS sat data to proxy record bytes.
        /// </summary>
        public static byte[] AcisDataToProxyRecords(vdArray<byte[]> data)
        {
            lock (lockThreadObj)
            {
                if (!Validate())
                {
                    return null;
                }
                // The first pass sizes the buffer as each line plus two bytes: lines of 3 and 5
                // bytes need 3 + 2 + 5 + 2 = 12.
                int iLen = 0;
                foreach (byte[] line in data)
                {
                    iLen += line.Length + 2; // CR LF + string length
                }
                byte[] satData = new byte[iLen];
                iLen = 0;
                // The second pass copies each line and appends CR (13) and LF (10), so the back
                // end sees the text with CRLF breaks.
                foreach (byte[] line in data)
                {
                    foreach (byte ch in line)
                    {
                        satData[iLen] = ch;
                        iLen++;
                    }
                    satData[iLen] = 13;
                    iLen++;
                    satData[iLen] = 10;
                    iLen++;
                }
                byte[] buffer = null;
                IntPtr IPtr = IntPtr.Zero;
                if (documentConverter.UseMono)
                {
                    int dataSize = 0;
                    // dataSize receives the byte length of the proxy data.
                    IPtr = documentConverter.lnx_ACISDataToProxy(satData, satData.Length, ref dataSize);
                    if (IPtr != IntPtr.Zero)
                    {
                        buffer = new byte[dataSize];
                        Marshal.Copy(IPtr, buffer, 0, dataSize);
                        try { documentConverter.lnx_FreeMemory(IPtr); }
                        catch { ; }
                    }
                }
                else
                {
                    ManagexFiles l = vdXFiles.module(null);
                    if (l != null)
                    {
                        // The managed back end takes the byte array and returns the proxy bytes
                        // directly.
                        return l.ACISDataToProxy(satData);
                    }
                    IntPtr moduleptr = GetNewDwgModule();
                    if (moduleptr == IntPtr.Zero)
                    {
                        return null;
                    }
                    IntPtr fptr = Kernel32.GetProcAddress(moduleptr, "ACISDataToProxy");
                    if (fptr == IntPtr.Zero)
                        return null;
                    ACISDataToProxyFunc d = (ACISDataToProxyFunc)Marshal.GetDelegateForFunctionPointer(fptr, typeof(ACISDataToProxyFunc));
                    try
                    {
                        IPtr = d(satData, satData.Length);
                        if (IPtr == IntPtr.Zero)
                            return null;
                        buffer = Kernel32.HandleToBytes(IPtr);
                        Kernel32.GlobalFree(IPtr);
                    }
                    catch
                    {
                        buffer = null;
                    }
                }
                // null when the back end failed or none was available.
                return buffer;
            }
        }
        /// <summary>
        /// Exports the document to FileName through the DwfExport entry of a back end, or through
        /// SaveDwg on the documentConverter path.
        /// </summary>
        public static bool ExportSVG_DWF(string FileName, vdDocument doc, Delegate Percent)
        {
            // Checked before locking: SaveDwg locks the document itself and picks its route from
            // FileName's extension.
            if (documentConverter.UseMono)
            {
                return SaveDwg(doc , FileName);
            }
            lock (doc)
            {
                if (!Validate())
                {
                    doc.RaiseGenericError("vdDocument.Save", "Unsupported File Format");
                    return false;
                }
                ManagexFiles l = vdXFiles.module(doc);
                if (l != null)
                {
                    lock (lockThreadObj)
                    {
                        return l.DwfExport(doc, FileName);
                    }
                }
                IntPtr moduleptr = GetNewDwgModule();
                string fname = "DwfExport";
                // A missing module or export returns false without raising an error event.
                if (moduleptr == IntPtr.Zero) return false;
                IntPtr fptr = Kernel32.GetProcAddress(moduleptr, fname);
                if (fptr == IntPtr.Zero) return false;
                Export d = (Export)Marshal.GetDelegateForFunctionPointer(fptr, typeof(Export));
                bool ret=false;
                try
                {
                    lock (lockThreadObj)
                    {
                        ret = d(doc, FileName);
                    }
                }
                catch (Exception e)
                {
                    doc.RaiseGenericError("vdDocument.Open", e.Message);
                    ret = false;
                }
                return ret;
            }
        }
        /// <summary>
        /// Converts a drawing from dwg to dxf format. The document must be valid
        /// </summary>
        /// <param name="document"> is the mivitro document</param>
        /// <param name="dwgfilename">is the dwg filename</param>
        /// <param name="dxffilename">is the dxf filename to be saved</param>
        /// <param name="version">is the dxf version to be saved</param>
        /// <param name="purgeUnusedBlocks">if true all unused blocks are excluded.</param>
        public static bool ConvertDwg2Dxf(vdDocument document, string dwgfilename, string dxffilename, DxfVersion version, bool purgeUnusedBlocks)
        {
            lock (document)
            {
                bool ret = false;
                if (!Validate())
                {
                    document.RaiseGenericError("vdDocument.Open", "Unsupported File Format");
                    return false;
                }
                if (documentConverter.UseMono)
                {
                    // version.ToString() passes the enum name, such as DXF2000, as the version
                    // string, with page index -1. convert returns 0 on success. purgeUnusedBlocks
                    // is not passed on this path.
                    ret = (documentConverter.convert(document, dwgfilename, dxffilename, version.ToString(), -1) == 0);
                    if (!ret) document.RaiseGenericError("vdDocument.Open", "Error converting from " + dwgfilename);
                    return ret;
                }
                ManagexFiles l = vdXFiles.module(document);
                if (l != null)
                {
                    lock (lockThreadObj)
                    {
                        return l.DWG2DXF(document, dwgfilename, dxffilename, version, purgeUnusedBlocks);
                    }
                }
                
                IntPtr moduleptr = GetNewDwgModule();
                if (moduleptr == IntPtr.Zero)
                {
                    document.RaiseGenericError("vdDocument.Open", "Missing Libraries");
                    return false;
                }
                string fname = "DWG2DXF";
                IntPtr fptr = Kernel32.GetProcAddress(moduleptr, fname);
                if (fptr == IntPtr.Zero)
                    return false;
                Dwg2Dxf d = (Dwg2Dxf)Marshal.GetDelegateForFunctionPointer(fptr, typeof(Dwg2Dxf));
                
                try
                {
                    lock (lockThreadObj)
                    {
                        // The enum crosses as its int value, Default 0 through DXF2004 3.
                        ret = d(document, dwgfilename, dxffilename, version, purgeUnusedBlocks);
                    }
                }
                catch (Exception e)
                {
                    document.RaiseGenericError("vdDocument.Open", e.Message);
                    ret = false;
                }
                return ret;
            }
        }
        /// <summary>
        /// Converts a drawing from dxf to dwg format. The document must be valid.
        /// </summary>
        /// <param name="document"> is the mivitro document</param>
        /// <param name="dxffilename">is the dxf filename</param>
        /// <param name="dwgfilename">is the dwgfilename filename to be saved</param>
        public static bool ConvertDxf2Dwg(vdDocument document, string dxffilename, string dwgfilename)
        {
            lock (document)
            {
                bool ret = false;
                if (!Validate())
                {
                    document.RaiseGenericError("vdDocument.Open", "Unsupported File Format");
                    return false;
                }
                if (documentConverter.UseMono)
                {
                    // The output version is taken from document.FileProperties.ExternalFileVersion
                    // as a string, with page index -1.
                    ret = (documentConverter.convert(document, dxffilename, dwgfilename, document.FileProperties.ExternalFileVersion, -1) == 0);
                    if (!ret) document.RaiseGenericError("vdDocument.Open", "Error converting to " + dwgfilename);
                    return ret;
                }
                ManagexFiles l = vdXFiles.module(document);
                if (l != null)
                {
                    lock (lockThreadObj)
                    {
                        return l.DXF2DWG(document, dxffilename, dwgfilename);
                    }
                }
                
                IntPtr moduleptr = GetNewDwgModule();
                if (moduleptr == IntPtr.Zero)
                {
                    document.RaiseGenericError("vdDocument.Open", "Missing Libraries");
                    return false;
                }
                string fname = "DXF2DWG";
                IntPtr fptr = Kernel32.GetProcAddress(moduleptr, fname);
                if (fptr == IntPtr.Zero)
                    return false;
                Dxf2Dwg d = (Dxf2Dwg)Marshal.GetDelegateForFunctionPointer(fptr, typeof(Dxf2Dwg));
                try
                {
                    lock (lockThreadObj)
                    {
                        ret = d(document, dxffilename, dwgfilename);
                    }
                }
                catch (Exception e)
                {
                    document.RaiseGenericError("vdDocument.Open", e.Message);
                    ret = false;
                }
                return ret;
            }
        }

        #region document_events
        /// <summary>
        /// Opens a dwf drawing.
        /// </summary>
        /// <param name="document">The destination document</param>
        /// <param name="filename">The full path to the filename.</param>
        /// <returns>true if succeed.</returns>
        public static bool OpenDwf(vdDocument document, string filename)
        {
            // Any name not ending in .dwf, in any case, is rejected; the rest goes through the
            // .dwf handling in OpenDwg.
            if (Path.GetExtension(filename.ToLower()) != ".dwf") return false;
            return OpenDwg(document, filename);
        }

        /// <summary>
        /// Opens a pdf drawing.
        /// </summary>
        /// <param name="document">The destination document</param>
        /// <param name="filename">The full path to the filename.</param>
        /// <param name="pageindex">The page to import</param>
        /// <returns>0 if succeed.</returns>
        public static int openpdf(vdDocument document, string filename, int pageindex)
        {
            lock (document)
            {
                // Result codes: 0 success; on the documentConverter path 1 when Open failed, 2 for
                // an exception, or the converter's own nonzero code; 3 for an unsupported format,
                // a missing library or export, or a failed native load.
                int ret=3;//err file not supported
                if (!Validate())
                {
                    document.RaiseGenericError("vdDocument.Open", "Unsupported File Format");
                    return 3;
                }
                if (documentConverter.UseMono)
                {
                    document.New();//to clear document
                    string ftmp = documentConverter.getTempFileName(".dxf");
                    string spath = document.SupportPath;
                    int rret = -1;
                    try
                    {
                        // pageindex goes to the converter unchanged, and the version string is
                        // empty.
                        rret = documentConverter.convert(document, filename, ftmp, "",pageindex);
                        if (rret == 0)//succeed
                        {
                            document.SupportPath = document.SupportPath + ";" + Path.GetDirectoryName(filename);//use parent dir.
                            bool bret = document.Open(ftmp);
                            if (bret)
                            {
                                documentConverter.ClearDocument(document);
                            }
                            // 0 when the temp dxf opened, otherwise 1.
                            rret = bret ? 0:1;
                        }
                        else document.RaiseGenericError("vdDocument.Open", "Error converting from " + filename);
                    }
                    catch (Exception e)
                    {
                        document.RaiseGenericError("vdDocument.Open", e.Message);
                        rret = 2;
                    }
                    document.SupportPath = spath;
                    try
                    {
                        File.Delete(ftmp);
                    }
                    catch (Exception e)
                    {
                        document.RaiseGenericError("vdDocument.Open", e.Message);
                    }
                    return rret;
                }
                ManagexFiles l = vdXFiles.module(document);
                if (l != null)
                {
                    lock (lockThreadObj)
                    {
                        return l.OpenPdf(document, filename, pageindex);
                    }
                }
                IntPtr moduleptr = IntPtr.Zero;
                // Uses the same cached native module as the dwg methods.
                moduleptr = GetNewPDFModule();
                if (moduleptr == IntPtr.Zero)
                {
                    document.RaiseGenericError("vdDocument.Open", "Missing Libraries");
                    return 3;
                }
                IntPtr fptr = Kernel32.GetProcAddress(moduleptr, "OpenPdf");
                if (fptr == IntPtr.Zero)
                    return 3;
                bool ClearDoc = false;
                OpenPdf d = (OpenPdf)Marshal.GetDelegateForFunctionPointer(fptr, typeof(OpenPdf));
                document.UndoHistory.PushEnable(false);
                document.FreezeActionsStack.Push(true);
                vdDocument.OpenFlagsEnum f = document.Openflags;
                // Both recovery flags are added for this load; the original flags are restored in
                // the finally block.
                document.Openflags |= vdDocument.OpenFlagsEnum.RecoverDublicateHandles;
                document.Openflags |= vdDocument.OpenFlagsEnum.RecoverTableNames;
                // A pageindex of -1 is replaced by vdFileProperties.DefaultPDFPage when that
                // default is -1 or more. A default of -2 or less leaves -1.
                if (pageindex == -1 && vdFileProperties.DefaultPDFPage > -2)
                    pageindex = vdFileProperties.DefaultPDFPage;
                try
                {
                    lock (lockThreadObj)
                    {
                        ret = d(document, filename, pageindex);
                    }
                }
                catch (Exception e)
                {
                    // On an exception with clipping enabled, the load is retried once with
                    // DisableClipping set. The XOR afterwards clears the flag again, since it was
                    // clear before the retry.
                    if ((document.FileProperties.PDFImportProperties & vdFileProperties.PDFImportPropertiesFlags.DisableClipping) == 0)
                    {
                        document.RaiseGenericError("vdDocument.Open", "Error with clipping.Try open with out clipping");
                        document.FileProperties.PDFImportProperties |= vdFileProperties.PDFImportPropertiesFlags.DisableClipping;
                        try
                        {
                            lock (lockThreadObj)
                            {
                                ret = d(document, filename, pageindex);
                            }
                        }
                        catch { ;}
                        document.FileProperties.PDFImportProperties ^= vdFileProperties.PDFImportPropertiesFlags.DisableClipping;
                    }
                    // If the retry was not tried or also failed, ret is still nonzero (3 when the
                    // call never returned), so the first exception's message is reported and the
                    // document is cleared.
                    if (ret != 0)
                    {
                        document.RaiseGenericError("vdDocument.Open", e.Message);
                        ret = 3;
                        ClearDoc = true;
                    }
                }
                finally
                {
                    // The finally block restores the flags and pops the undo and actions state on
                    // success too.
                    document.Openflags = f;
                    document.FreezeActionsStack.Pop();
                    document.UndoHistory.PopEnable();
                }
                if (ClearDoc)
                    document.ClearAll();
                return ret;
            }
        }
        /// <summary>
        /// Gets the pdf page preview
        /// </summary>
        /// <param name="document">The owner document.</param>
        /// <param name="pdffilename">The pdffilename.</param>
        /// <param name="pageid">The pdf pageid.</param>
        /// <param name="width">The width of the bitmap</param>
        /// <param name="height">The height of the bitmap</param>
        /// <returns>A bitmap.</returns>
        public static Bitmap PDFPageBitmapPreview(vdDocument document, string pdffilename, int pageid, int width, int height)
        {
            lock (document)
            {
                Bitmap bitmap = null;
                if (!Validate())
                {
                    document.RaiseGenericError("PDFPageBitmapPreview", "Unsupported File Format");
                    return null;
                }
                if (documentConverter.UseMono)
                {
                    try
                    {
                        // The bitmap pixels are locked as 24-bit RGB, and the native renderer
                        // writes into Scan0 using the given Stride.
                        Bitmap b = new Bitmap(width,height);
                        System.Drawing.Imaging.BitmapData data = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                        int ret = documentConverter.lnx_PDF_RenderPageToBitmap(pdffilename, pageid,b.Width, b.Height,data.Scan0, data.Stride);
                        b.UnlockBits(data);
                        // The bitmap is returned only when the renderer returned 0; otherwise null
                        // is returned.
                        if (ret == 0) bitmap = b;
                    }
                    catch (Exception e)
                    {
                        document.RaiseGenericError("PDFPageBitmapPreview", e.Message);
                    }
                    return bitmap;
                }
                ManagexFiles l = vdXFiles.module(document);
                if (l != null)
                {
                    // The managed back end builds and returns its own bitmap.
                    return l.PDF_RenderPageToBitmap(pdffilename, pageid, width, height);
                }
                IntPtr moduleptr = GetNewPDFModule();
                if (moduleptr == IntPtr.Zero)
                {
                    document.RaiseGenericError("PDFPageBitmapPreview", "Missing Libraries");
                    return null;
                }               
                string fname = "PDF_RenderPageToBitmap";
                IntPtr fptr = Kernel32.GetProcAddress(moduleptr, fname);
                if (fptr == IntPtr.Zero)
                    return bitmap;
                PDF_RenderPageToBitmap d = (PDF_RenderPageToBitmap)Marshal.GetDelegateForFunctionPointer(fptr, typeof(PDF_RenderPageToBitmap));
                try
                {
                    Bitmap b = new Bitmap(width,height);
                    System.Drawing.Imaging.BitmapData data = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    int ret = d(pdffilename, pageid,b.Width, b.Height,data.Scan0, data.Stride);
                    b.UnlockBits(data);
                    if (ret == 0) bitmap = b;
                }
                catch (Exception e)
                {
                    document.RaiseGenericError("PDFPageBitmapPreview", e.Message);
                }
                return bitmap;
            }
        }

        /// <summary>
        /// Gets the size of a pdf page.
        /// </summary>
        /// <param name="document">The owner document.</param>
        /// <param name="pdffilename">The pdffilename.</param>
        /// <param name="index">Gets that particular pdf page size.</param>
        public static double[] PDFGetPageSizeByIndex(vdDocument document, string pdffilename, int index)
        {
            lock (document)
            {
                double[] size = null;
                if (!Validate())
                {
                    document.RaiseGenericError("PDFGetPageSizeByIndex", "Unsupported File Format");
                    return null;
                }
                if (documentConverter.UseMono)
                {
                    try
                    {
                        double width = 0;
                        double height = 0;
                        // Width and height come back by reference; a nonzero result leaves size
                        // null.
                        if (documentConverter.lnx_PDF_GetPageSizeByIndex(pdffilename, index, ref width, ref height) == 0)
                        {
                            size = new double[2] { width, height };
                        }
                    }
                    catch (Exception e)
                    {
                        document.RaiseGenericError("PDFGetPageSizeByIndex", e.Message);
                    }
                    return size;
                }
                ManagexFiles l = vdXFiles.module(document);
                if (l != null)
                {
                    return l.PDF_GetPageSizeByIndex(pdffilename, index);
                }
                IntPtr moduleptr = GetNewPDFModule();
                if (moduleptr == IntPtr.Zero)
                {
                    document.RaiseGenericError("PDFGetPageSizeByIndex", "Missing Libraries");
                    return null;
                }
                string fname = "PDF_GetPageSizeByIndex";
                IntPtr fptr = Kernel32.GetProcAddress(moduleptr, fname);
                if (fptr == IntPtr.Zero)
                    return null;
                PDF_GetPageSizeByIndex d = (PDF_GetPageSizeByIndex)Marshal.GetDelegateForFunctionPointer(fptr, typeof(PDF_GetPageSizeByIndex));
                try
                {
                    double width = 0;
                    double height = 0;
                    if (d(pdffilename, index, ref width, ref height) == 0)
                    {
                        // Same contract as the documentConverter branch: a two-element array only
                        // when the export returned 0.
                        size = new double[2] { width, height };
                    }
                }
                catch (Exception e)
                {
                    document.RaiseGenericError("PDFGetPageSizeByIndex", e.Message);
                }
                return size;
            }
        }
        /// <summary>
        /// Gets the number of pages in the pdf file.
        /// </summary>
        public static int PDFGetPageCount(vdDocument document, string pdffilename)
        {
            lock (document)
            {
                // -1 means the count is unknown. A missing native module below returns 0 instead.
                int count = -1;
                if (!Validate())
                {
                    document.RaiseGenericError("PDFGetPageCount", "Unsupported File Format");
                    return -1;
                }
                if (documentConverter.UseMono)
                {
                    try
                    {
                        count = documentConverter.lnx_PDF_GetPageCount(pdffilename);
                    }
                    catch (Exception e)
                    {
                        document.RaiseGenericError("PDFGetPageCount", e.Message);
                    }
                    return count;
                }
               
                ManagexFiles l = vdXFiles.module(document);
                if (l != null)
                {
                    return l.PDF_GetPageCount(pdffilename);
                }
                IntPtr moduleptr = GetNewPDFModule();
                if (moduleptr == IntPtr.Zero)
                {
                    document.RaiseGenericError("PDFGetPageCount", "Missing Libraries");
                    return 0;
                }
                string fname = "PDF_GetPageCount";
                IntPtr fptr = Kernel32.GetProcAddress(moduleptr, fname);
                if (fptr == IntPtr.Zero)
                    return -1;
                PDF_GetPageCount d = (PDF_GetPageCount)Marshal.GetDelegateForFunctionPointer(fptr, typeof(PDF_GetPageCount));
                try
                {
                    count = d(pdffilename);
                }
                catch (Exception e)
                {
                    document.RaiseGenericError("PDFGetPageCount", e.Message);
                }
                return count;
            }
        }


        #endregion
        /// <summary>
        /// helper method
        /// checks if the file has an extension handled by the conversion libraries.
        /// </summary>
        private static bool IsOpenDesignExtension(string source)
        {
            // A case-insensitive suffix test: "A.DWG" and "a.step" pass, "a.pdf" does not.
            return source.EndsWith(".dwg", StringComparison.InvariantCultureIgnoreCase)
                || source.EndsWith(".dxf", StringComparison.InvariantCultureIgnoreCase)
                || source.EndsWith(".dgn", StringComparison.InvariantCultureIgnoreCase)
                || source.EndsWith(".dwf", StringComparison.InvariantCultureIgnoreCase)
                || source.EndsWith(".dae", StringComparison.InvariantCultureIgnoreCase)
                || source.EndsWith(".stp", StringComparison.InvariantCultureIgnoreCase)
                || source.EndsWith(".step", StringComparison.InvariantCultureIgnoreCase);
        }
        /// <summary>
        /// Converts non proprietary format that microstation supports into another format.
        /// </summary>
        /// <param name="document">
        /// The document to use.
        /// </param>
        /// <param name="source">
        /// The source filename (should have dwg, dgn or dxf extension).
        /// </param>
        /// <param name="dest">
        /// The destination filename
        /// </param>
        /// <returns>
        /// True if succeed.
        /// </returns>
        public static bool ConvertDrawingsEx(vdDocument document, string source, string dest)
        {
            // Both names must end in one of the listed extensions; this is checked before any back
            // end is touched.
            if (!IsOpenDesignExtension(source) || !IsOpenDesignExtension(dest))
            {
                return false;
            }
            // There is no documentConverter route for this conversion, so that path returns false.
            if (documentConverter.UseMono )
            {
                return false;
            }
            // No document lock is taken in this method; only the back-end call is serialized on
            // lockThreadObj.
            ManagexFiles l = vdXFiles.module(document);
            if (l != null)
            {
                lock (lockThreadObj)
                {
                    return l.Convert(document, source, dest);
                }
            }
            IntPtr moduleptr = GetNewDwgModule();
            if (moduleptr == IntPtr.Zero)
            {
                return false;
            }
            bool ret = false;
            try
            {
                IntPtr fptr = Kernel32.GetProcAddress(moduleptr, "Convert");
                if (fptr == IntPtr.Zero)
                    return false; 
                ConvertOD d = (ConvertOD)Marshal.GetDelegateForFunctionPointer(fptr, typeof(ConvertOD));
                lock (lockThreadObj)
                {
                    ret = d(document, source, dest);
                }
            }
            catch { ; }
            // Any exception, including one while binding the export, gives false without an error
            // event.
            return ret;
        }

        /// <summary>
        /// Converts simple text contents to rtf format contents
        /// </summary>
        /// <param name="_mtextContents">input simple string</param>
        public static string MtextContentsToRtf(string _mtextContents)
        {
            string s = _mtextContents;
            // The escaped braces \{ and \} are swapped for the placeholders \v0000 and \v0001
            // before conversion and swapped back on every path that returns text. A null input
            // throws here, before the lock.
            s=s.Replace("\\{", "\\v0000");
            s = s.Replace("\\}", "\\v0001");
            
            lock (lockThreadObj)
            {
                if (!Validate())
                {
                    return null;
                }
                if (documentConverter.UseMono)
                {
                    int width = 0;
                    IntPtr dataPtr = documentConverter.lnx_MtextContentsToRtf(s, ref width);
                    if (dataPtr != IntPtr.Zero)
                    {
                        byte[] buffer = new byte[width];
                        Marshal.Copy(dataPtr, buffer, 0, width);
                        try { 
                            documentConverter.lnx_FreeMemory(dataPtr); 
                        } 
                        catch {; }
                        // The native result is width bytes of UTF-8 text, decoded and then
                        // un-escaped.
                        return  System.Text.Encoding.UTF8.GetString(buffer).Replace("\\v0000", "\\{").Replace("\\v0001", "\\}");
                        
                    }
                    return String.Empty;
                }
                else
                {
                    ManagexFiles l = vdXFiles.module(null);
                    if (l != null)
                    {
                        return l.MtextContentsToRtf(s).Replace("\\v0000", "\\{").Replace("\\v0001", "\\}");
                    }
                    IntPtr moduleptr = GetNewDwgModule();
                    if (moduleptr == IntPtr.Zero)
                    {
                        return String.Empty;
                    }
                    IntPtr fptr = Kernel32.GetProcAddress(moduleptr, "MtextContentsToRtf");
                    if (fptr == IntPtr.Zero)
                        return String.Empty;
                    MtextContentsToRtfFunc d = (MtextContentsToRtfFunc)Marshal.GetDelegateForFunctionPointer(fptr, typeof(MtextContentsToRtfFunc));
                    try
                    {
                        Int32Array mtcontents = new Int32Array();
                        // The export fills mtcontents with one int per character, and each int is
                        // cast back to a char.
                        d(s, mtcontents);
                        string t = "";
                        for (int i = 0; i < mtcontents.Count; i++)
                        {
                            t += ((char)mtcontents[i]).ToString();
                        }
                        t = t.Replace("\\v0000", "\\{");
                        t = t.Replace("\\v0001", "\\}");
                        return t;
                    }
                    catch { ;}
                    return String.Empty;
                }
            }
        }
        /// <summary>
        /// Converts simple rtf format contents to text
        /// </summary>
        /// <param name="rtfContents">input rtf contents</param>
        public static string RtfToMtextContents(string rtfContents)
        {
            lock (lockThreadObj)
            {
                if (!Validate())
                {
                    return null;
                }
                if (documentConverter.UseMono)
                {
                    int width = 0;
                    IntPtr dataPtr = documentConverter.lnx_RtfToMtextContents(rtfContents, ref width);
                    if (dataPtr != IntPtr.Zero)
                    {
                        byte[] buffer = new byte[width];
                        Marshal.Copy(dataPtr, buffer, 0, width);
                        try
                        {
                            documentConverter.lnx_FreeMemory(dataPtr);
                        }
                        catch {; }
                        // Decoded as UTF-8 without a placeholder step; the brace escaping is
                        // applied only in the other direction.
                        return System.Text.Encoding.UTF8.GetString(buffer);

                    }
                    return String.Empty;
                }
                else
                {
                    ManagexFiles l = vdXFiles.module(null);
                    if (l != null)
                    {
                        return l.RtfToMtextContents(rtfContents);
                    }
                    IntPtr moduleptr = GetNewDwgModule();
                    if (moduleptr == IntPtr.Zero)
                    {
                        return String.Empty;
                    }
                    IntPtr fptr = Kernel32.GetProcAddress(moduleptr, "RtfToMtextContents");
                    if (fptr == IntPtr.Zero)
                        return String.Empty;
                    RtfToMtextContentsFunc d = (RtfToMtextContentsFunc)Marshal.GetDelegateForFunctionPointer(fptr, typeof(RtfToMtextContentsFunc));
                    try
                    {
                        Int32Array mtcontents = new Int32Array();
                        // Same reconstruction as MtextContentsToRtf: one char per int written by
                        // the export.
                        d(rtfContents, mtcontents);
                        string t = "";
                        for (int i = 0; i < mtcontents.Count; i++)
                        {
                            t += ((char)mtcontents[i]).ToString();
                        }
                        return t;
                    }
                    catch { ;}
                    return String.Empty;
                }
            }
        }
        #endregion

        #region private_fields_objects_and_classes                                                                 
        /// <summary>
        /// Serializes back-end calls and the native module load. Nested types that use the name
        /// lockThreadObj get this object unless they declare their own, as vdXFiles does.
        /// </summary>
        private static object lockThreadObj = new object();
        /// <summary>
        /// The sentinel stored in PDFModuleNew and documentConverter.lnxptr after a failed load, so
        /// the load is not retried. It is only compared, never used as a handle.
        /// </summary>
        private static IntPtr errormoduleptr = new IntPtr(0x001);
        /// <summary>
        /// The cached native module handle shared by every dwg and pdf call; zero means no load has
        /// been tried yet.
        /// </summary>
        private static IntPtr PDFModuleNew = IntPtr.Zero;
        /// <summary>
        /// true by default, so the managed back end is tried before the native dll.
        /// </summary>
        private static Boolean mManagedXFiles = true;
        private static Int32 retcase = -1;

        /// <summary>
        /// The dxf versions used when converting drawings.
        /// </summary>
        [ComVisible(true)]
        public enum DxfVersion : int
        {
            /// <summary>
            /// The values are passed as ints to the native Dwg2Dxf export and by name on the
            /// documentConverter path.
            /// </summary>
            Default = 0,
            DXF12 = 1,
            DXF2000 = 2,
            DXF2004 = 3,
        }

        #region internal_delegates
        /// <summary>
        /// All native exports use Cdecl. Documents and arrays marked Interface cross as COM
        /// interfaces, and strings marked BStr as BSTR.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr ACISDataToProxyFunc(byte[] satData, int length);
        /// <summary>
        /// Shared by the OpenDwg, OpenDgn, OpenDwf, OpenCollada and OpenSTEP exports.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool DwgToDocument([MarshalAs(UnmanagedType.Interface)]object document, [MarshalAs(UnmanagedType.BStr)]string filename);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool LoadFromMemoryDelegate([MarshalAs(UnmanagedType.Interface)]object document, byte[] satData, int length, int filetype);
        /// <summary>
        /// Returns a global memory handle that the caller frees with GlobalFree after copying the
        /// bytes.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr SaveToMemoryDelegate([MarshalAs(UnmanagedType.Interface)]object document, int filetype);
        /// <summary>
        /// Shared by the SaveDwg, SaveDgn and SaveCollada exports.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool DocumentToDwg([MarshalAs(UnmanagedType.Interface)]object document, [MarshalAs(UnmanagedType.BStr)]string filename);
        /// <summary>
        /// The result is returned by filling the Int32Array passed as an interface, one int per
        /// character.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void MtextContentsToRtfFunc([MarshalAs(UnmanagedType.BStr)] string rtfcontents, [MarshalAs(UnmanagedType.Interface)] Int32Array mtextcontents);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int OpenPdf([MarshalAs(UnmanagedType.Interface)]object document, [MarshalAs(UnmanagedType.BStr)]string pdffilename, int pageindex);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool Dwg2Dxf([MarshalAs(UnmanagedType.Interface)]object document, [MarshalAs(UnmanagedType.BStr)]string dwgfilename, [MarshalAs(UnmanagedType.BStr)]string dxffilename, DxfVersion version, bool purgeUnusedBlocks);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool Dxf2Dwg([MarshalAs(UnmanagedType.Interface)]object document, [MarshalAs(UnmanagedType.BStr)]string dxffilename, [MarshalAs(UnmanagedType.BStr)]string dwgfilename);
        /// <summary>
        /// The thumbnail comes back through the out parameter, and the bool reports whether there
        /// was one.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool GetThumbnailImage([MarshalAs(UnmanagedType.Interface)]object document, [MarshalAs(UnmanagedType.BStr)]string filename, out ByteArray bytes);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool Export([MarshalAs(UnmanagedType.Interface)]object document, [MarshalAs(UnmanagedType.BStr)]string filename);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int _ImportPrintStyle([MarshalAs(UnmanagedType.Interface)]object vdpst, [MarshalAs(UnmanagedType.BStr)]string filename);
        /// <summary>
        /// Each array is followed by its length, since arrays cross as bare pointers.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int _ExportPrintStyle([MarshalAs(UnmanagedType.Interface)]object vdpst, [MarshalAs(UnmanagedType.BStr)]string DirectoryName, byte[] ctb, int len, double[] lweights, int nlw);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool ConvertOD([MarshalAs(UnmanagedType.Interface)]object document, [MarshalAs(UnmanagedType.BStr)]string sorce, [MarshalAs(UnmanagedType.BStr)]string dest);

        /// <summary>
        /// text uses default string marshalling here, unlike the BSTR parameters of the other
        /// exports.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr ToleranceDataToProxyFunc(String text, double px, double py, double pz, double vx, double vy, double vz, 
            double dx, double dy, double dz, int TextColor, double TextHeight, double ScaleFactor, int DimLineColor);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate   bool OleBytesFromImageBytesFunc ([MarshalAs(UnmanagedType.Interface)]object image, [MarshalAs(UnmanagedType.Interface)] object dxfbytes);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.Interface)]
        private delegate   object OleBytesToImageBytesFunc ([MarshalAs(UnmanagedType.Interface)]object document, [MarshalAs(UnmanagedType.Interface)] object dxfbytes, double width, double height);

        /// <summary>
        /// Renders into pixel memory owned by the caller, given by first_scan and stride.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PDF_RenderPageToBitmap([MarshalAs(UnmanagedType.BStr)]string pdffilename, int pageid, int width, int height, IntPtr first_scan, int stride);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PDF_GetPageSizeByIndex([MarshalAs(UnmanagedType.BStr)]string pdffilename, int index, ref double width, ref double height);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PDF_GetPageCount([MarshalAs(UnmanagedType.BStr)]string pdffilename);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void RtfToMtextContentsFunc([MarshalAs(UnmanagedType.BStr)] string rtfcontents, [MarshalAs(UnmanagedType.Interface)] Int32Array mtextcontents);
        #endregion

        #region xfiles_interface
        /// <summary>
        /// Provides interface extentions from ManagedType
        /// </summary>
        public interface ManagexFiles
        {
            /// <summary>
            /// Most members match a native export of the same name but return managed results, such
            /// as MemoryStream, Bitmap or byte[], instead of handles.
            /// </summary>
            bool OpenDwg(vdDocument document, string filename);
            bool Init();
            /// <summary>
            /// Called from the vdXFiles.dump finalizer to release the loaded object.
            /// </summary>
            void UnInit();
            byte[] ToleranceDataToProxy(String Textstring, double px, double py, double pz, double vx, double vy, double vz, double dx, double dy, double dz, int TextColor, double TextHeight, double ScaleFactor, int DimLineColor);
            byte[] ACISDataToProxy(byte[] satData);
            vdImageDef OleBytesToImageBytes(vdDocument document, ByteArray dxfbytes, double width, double height);
            ByteArray OleBytesFromImageBytes(vdImage image);
            bool SaveDwg(vdDocument doc, string filename);
            bool DXF2DWG(vdDocument doc, string dxffilename, string dwgfilename);
            bool DWG2DXF(vdDocument doc, string dwgfilename, string dxffilename, DxfVersion dxfversion, bool purgeUnusedBlocks);
            ByteArray GetThumbnailImage(vdDocument doc, string filename);
            bool OpenDgn(vdDocument doc, string filename);
            bool SaveDgn(vdDocument doc, string filename);
            MemoryStream SaveToMemory(vdDocument doc, string filetypeExtension);
            bool LoadFromMemory(vdDocument doc, Stream instream, string filetypeExtension);
            bool OpenCollada(vdDocument doc, string filename);
            bool SaveCollada(vdDocument doc, string filename);
            bool OpenDwf(vdDocument doc, string filename);
            bool DwfExport(vdDocument doc, string filename);
            int ImportPrintStyle(vdPrintStyleTable vdpst, string filename);
            /// <summary>
            /// Receives the ctb resource and the sorted weights built by ExportPrintStyle; the
            /// lengths come from the arrays.
            /// </summary>
            int ExportPrintStyle(vdPrintStyleTable vdpst, string directoryname, byte[] acad_ctb, double[] lweights);
            double[] PDF_GetPageSizeByIndex(string pdffilename, int index);
            Bitmap PDF_RenderPageToBitmap(string pdffilename, int pageid, int width, int height);
            int PDF_GetPageCount(string pdffilename);
            int OpenPdf(vdDocument doc, string pdffilename, int pageindex);
            bool Convert(vdDocument doc, string source, string dest);
            string MtextContentsToRtf(string source);
            string RtfToMtextContents(string source);
            bool OpenSTEP(vdDocument doc, string filename);

        }
        #endregion
        #region xfilespointer_methods
        /// <summary>
        /// helper class
        /// called by ConversionUtilities.
        /// </summary>
        private static class vdXFiles
        {
            /// <summary>
            /// helper method.
            /// gets the managedxfiles interface or null
            /// </summary>
           public static ManagexFiles module(vdDocument doc)
            {
                // Inside vdXFiles the name lockThreadObj refers to its own private field, so
                // loading is serialized only against other module calls.
                lock (lockThreadObj)
                {
                    // Checked on every call, so turning ManagedXFiles off takes effect at once,
                    // even after a successful load.
                    if (!ManagedXFiles) return null;
                    // Loading is tried only once. calculated is set before the attempt, so a
                    // failed or throwing attempt is not repeated, and later calls return the
                    // cached null.
                    if (!calculated)
                    {
                        calculated = true;

                        // Loading is tried only on operating systems ranked above VDMONO in the
                        // enum; otherwise mxfiles stays null.
                        if ((int)MessageManager.GetOperatingSystem() > (int)MessageManager.eOperatingSystem.VDMONO)//WINDOWS-MAC
                        {
                            try
                            {
                                string mainclassname = "MiviTro.xFiles.Methods";
                                string filename = "MiviTro.Core.Files.6.dll";
                                Assembly asse = null;
                                // Without an assembly name, Type.GetType searches only the calling
                                // assembly and the core library. The Activator registry and then
                                // the file system are tried next.
                                Type type = System.Type.GetType(mainclassname);
                                if (type == null)
                                {

                                    // GetAssemply returns an assembly registered earlier under the
                                    // class name.
                                    if (!Activator.GetAssemply(mainclassname, out asse))
                                    {
                                        //find the first occurence of xfiles assemply
                                        string xfilepath = Activator.FindFile(filename);
                                        // The same lookup as for the native dll: the plain name
                                        // first, then the bitness subfolder.
                                        if (!File.Exists(xfilepath)) xfilepath = Activator.FindFile((IntPtr.Size == 4 ? "\\VDF_x86\\" : "\\VDF_x64\\") + filename);
                                        if (File.Exists(xfilepath))
                                        {
                                            try
                                            {
                                                asse = Assembly.LoadFrom(xfilepath);
                                            }
                                            catch (Exception e)
                                            {
                                                if (doc != null)
                                                {
                                                    // The message gives the OS platform, the process
                                                    // bitness (IntPtr.Size * 8) and the System.Drawing
                                                    // assembly version along with the exception text.
                                                    doc.RaiseGenericError("Error invoking ManagexFiles", String.Format("Application enviroment os={0}, {1}bit, <.net>{2} \r\n{3}", Environment.OSVersion.Platform, IntPtr.Size * 8, typeof(System.Drawing.Image).Assembly.GetName().Version.ToString(), e.Message));
                                                }
                                            }
                                            if (asse != null)
                                            {
                                                // Registered under the class name, so later lookups
                                                // reuse the same assembly.
                                                Activator.AddAssemply(mainclassname, asse);
                                            }
                                            else if (doc != null)
                                            {
                                                doc.RaiseGenericError("Error invoking ManagexFiles ", "Assemply not loaded " + xfilepath); 
                                            }
                                        }
                                    }
                                    if (asse != null)
                                    {
                                        type = asse.GetType(mainclassname);
                                    }
                                }
                                ConstructorInfo ctor = null;
                                if (type != null)
                                {
                                    // Requires a public parameterless constructor.
                                    ctor = type.GetConstructor(Activator.EmptyTypes);
                                }
                                else if (doc != null)
                                {
                                    doc.RaiseGenericError("Error invoking ManagexFiles ", "Assemply not Initialized ");
                                }
                                if (ctor != null)
                                {
                                    // The as cast means a class that does not implement
                                    // ManagexFiles leaves mxfiles null, and no error event is
                                    // raised for that.
                                    mxfiles = ctor.Invoke(null) as ManagexFiles;
                                    
                                }
                                else if (doc != null)
                                {
                                    doc.RaiseGenericError("Error invoking ManagexFiles ", "Methods not invoked ");
                                }
                            }
                            catch(Exception e2)
                            {
                                if (doc != null)
                                {
                                    doc.RaiseGenericError("Error invoking ManagexFiles ", e2.Message);
                                }
                            }
                            // Success is announced on the document's prompt line, followed by
                            // Prompt(null).
                            if (mxfiles != null && doc != null)
                            {
                                doc.Prompt("\r\nManaged Xfiles Successfully loaded");
                                doc.Prompt(null);
                            }
                        }
                    }
                    return mxfiles;
                } 
            }
            private class dump
            {
                /// <summary>
                /// The single dump instance calls UnInit on the loaded object when it is finalized,
                /// swallows any exception, and drops the reference.
                /// </summary>
                ~dump()
                {
                    try
                    {
                        if (vdXFiles.mxfiles != null)
                            vdXFiles.mxfiles.UnInit();
                    }
                    catch (Exception)
                    {;}
                    vdXFiles.mxfiles = null;
                }
            }
            /// <summary>
            /// Rooted by this static field, so the instance is not collected while vdXFiles stays
            /// loaded.
            /// </summary>
            private static dump mdump = new dump();
            private static object lockThreadObj = new object();
            private static ManagexFiles mxfiles = null;
            private static Boolean calculated = false;
        }
        #endregion

        /// <summary>
        /// Reads a ply file through the native Open export of the vdgl render module. That export
        /// calls back into the instance methods below for the header, each vertex and face
        /// property, texture values, texture ids and image names, and construct2 then builds a
        /// polyface from the collected arrays. The static Save writes an ascii ply from the
        /// document's render primitives.
        /// </summary>
        public class PLY
        {
            #region delegates
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            private unsafe delegate bool OpenDelegate([MarshalAs(UnmanagedType.LPStr)]string filename, IntPtr vertexcallback, IntPtr facecallback, IntPtr headercallback, IntPtr addimagecallback, IntPtr texturecallback, IntPtr textureidcallback);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            private unsafe delegate void addimagedelegate([MarshalAs(UnmanagedType.AnsiBStr)]string filename);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            private unsafe delegate void addpropItem(int itemid, double value, int reversedIndex, ref int cancel);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            private unsafe delegate void getheaderinfo(int nvertices, int ntriangles);
            /// <summary>
            /// The callback delegates are kept in fields so they cannot be collected while native
            /// code holds their function pointers.
            /// </summary>
            private System.Delegate d_vertexcallback;
            private System.Delegate d_facecallback;
            private System.Delegate d_headercallback;
            private System.Delegate d_addimagecallback;
            private System.Delegate d_texturecallback;
            private System.Delegate d_textureidcallback;
            /// <summary>
            /// Flat x, y, z triples, one triple per vertex.
            /// </summary>
            private DoubleArray vertexes = new DoubleArray();
            private DoubleArray texcoords = new DoubleArray();
            /// <summary>
            /// One color per vertex, filled only when the file supplies color properties.
            /// </summary>
            private vdArray<Color> colors = new vdArray<Color>();
            /// <summary>
            /// Four 0-based indices per face as delivered; a triangle repeats its first index.
            /// </summary>
            private Int32Array faces = new Int32Array();
            /// <summary>
            /// One texture id per face, when the file supplies them.
            /// </summary>
            private Int32Array textures = new Int32Array();
            private StringArray images = new StringArray();
            /// <summary>
            /// The scratch vertex: x, y, z, then red, green, blue, alpha. -1 means not given, and
            /// the array is reset after each vertex.
            /// </summary>
            private double[] vertex = new double[] { 0, 0, 0, -1, -1, -1, -1 };
            /// <summary>
            /// The scratch face indices; the fourth stays -1 until set, which marks a triangle.
            /// </summary>
            private int[] face = new int[] { 0, 0, 0, -1 };
            /// <summary>
            /// The scratch texture values, up to eight per face.
            /// </summary>
            private double[] texture = new double[] { -1, -1, -1, -1, -1, -1, -1, -1 };
            private int texid = -1;
            /// <summary>
            /// Set by headerinfo, so the progress meter is stopped only when it was started.
            /// </summary>
            private bool started = false;
            #endregion

            private MiviTro.Professional.vdObjects.vdDocument mdocument;

            private void construct2()
            {
                vdPolyface poly = new vdPolyface(mdocument);
                // With images and texture ids present, the polyface is MultiTexture, each image
                // becomes a mapped image in file order, and the texture ids fill the fifth slot of
                // the faces.
                if (images.Count > 0 && textures.Count > 0)
                {
                    poly.Flag = PolyFaceFlags.MultiTexture;
                    for (int i = 0; i < images.Count; i++)
                    {
                        // Each image name is added to document.Images, and the mapped image gets a
                        // new Matrix.
                        poly.MappedImages.AddItem(new MiviTro.Professional.vdObjects.vdMappedImage(mdocument.Images.Add(images[i]),new Matrix()));
                    }

                } 
                for (int i = 0; i < vertexes.Count; i += 3)
                {
                    poly.VertexList.Add(vertexes[i], vertexes[i + 1], vertexes[i + 2]);
                }
                // Per-vertex colors are applied only when their count equals the vertex count, so
                // partial color data is left out.
                if (colors.Count == poly.VertexList.Count)
                {
                    poly.GradientColors.IsIndexed = true;
                    for (int i = 0; i < colors.Count; i++)
                    {
                        poly.GradientColors.SetAt(i, colors[i]);
                    }
                }
                poly.TexCoords = texcoords;
                int j = 0;
                // ply indices are 0-based and polyface indices 1-based: the face 0 1 2 0 becomes 1
                // 2 3 1.
                for (int i = 0; i < faces.Count; i += 4)
                {
                    poly.FaceList.Add(faces[i] + 1);
                    poly.FaceList.Add(faces[i + 1] + 1);
                    poly.FaceList.Add(faces[i + 2] + 1);
                    poly.FaceList.Add(faces[i + 3] + 1);
                    // The fifth slot holds the face's texture id when textured, otherwise -1;
                    // textures needs one id per face.
                    if (images.Count > 0 && textures.Count > 0)
                    {
                        poly.FaceList.Add(textures[j]);
                    }
                    else
                        poly.FaceList.Add(-1);
                    j++;
                }
                // SortFaceList runs once, after all faces are in.
                poly.SortFaceList();
                mdocument.Model.Entities.AddItem(poly);
            }
            private void construct3()
            {
                // Texturing needs images, exactly one texture id per face, and eight texture
                // values per face, which is texcoords.Count = faces.Count * 2 since faces holds
                // four entries per face. Otherwise an untextured polyface is built.
                bool ok = true;
                if (images.Count == 0)
                    ok = false;
                if (ok && textures.Count != faces.Count / 4) ok = false;
                if (ok && texcoords.Count != faces.Count * 2) ok = false;
                if (ok)
                {
                    vdPolyface poly = new vdPolyface(mdocument);
                    poly.Flag = PolyFaceFlags.MultiTexture;
                    Dictionary<int, Int32Array> facesbimage = new Dictionary<int, Int32Array>();
                    Dictionary<int, DoubleArray> texturebimage = new Dictionary<int, DoubleArray>();

                    // Bucket -1 gathers faces without a texture, and buckets 0 to images.Count - 1
                    // one per image.
                    facesbimage.Add(-1, new Int32Array());
                    texturebimage.Add(-1, new DoubleArray());
                    for (int i = 0; i < images.Count; i++)
                    {
                        facesbimage.Add(i, new Int32Array());
                        texturebimage.Add(i, new DoubleArray());
                         poly.MappedImages.AddItem(new MiviTro.Professional.vdObjects.vdMappedImage(mdocument.Images.Add(images[i]),new Matrix()));
                    }

                    for (int i = 0; i < textures.Count; i++)
                    {
                        int t = textures[i];
                        // A texture id outside -1 to images.Count - 1 has no bucket, and the
                        // lookup throws KeyNotFoundException.
                        Int32Array fc = facesbimage[t];
                        int j;
                        for (j = 0; j < 4; j++)
                        {
                            fc.AddItem(faces[i * 4 + j]);
                        }
                        DoubleArray tc = texturebimage[t];
                        for (j = 0; j < 8; j++)
                        {
                            tc.Add(texcoords[i * 8 + j]);
                        }
                    }
                    DoubleArray mergedTexCoords = new DoubleArray();
                    for (int i = -1; i < images.Count; i++)
                    {
                        // Each bucket renumbers its vertices with a fresh map, so a vertex used in
                        // two buckets is copied into both.
                        Dictionary<int, int> dictionaryIndex = new Dictionary<int, int>();
                        Int32Array fc = facesbimage[i];
                        DoubleArray tc = texturebimage[i];
                        if (fc.Count == 0) continue;
                        for (int j = 0; j < fc.Count; j += 4)
                        {
                            for (int k = 0; k < 4; k++)
                            {
                                int vidx = fc[j + k];
                                int nidx;
                                if (!dictionaryIndex.ContainsKey(vidx))
                                {
                                    dictionaryIndex.Add(vidx, poly.VertexList.Count);
                                    poly.VertexList.Add(vertexes[vidx * 3], vertexes[vidx * 3 + 1], vertexes[vidx * 3 + 2]);
                                }
                                nidx = dictionaryIndex[vidx];
                                poly.FaceList.AddItem(nidx + 1);
                            }
                            // The bucket's texture id goes into the fifth slot of each face.
                            poly.FaceList.AddItem(i);
                        }
                        // Texture values are appended bucket by bucket, in the same order as the
                        // faces.
                        mergedTexCoords.AddRange(tc );
                        if (colors.Count > 0)
                        {
                            poly.GradientColors.IsIndexed = true;
                            foreach (KeyValuePair<int, int> item in dictionaryIndex)
                            {
                                // Each color is looked up by the original ply index and set at the
                                // vertex's new position.
                                poly.GradientColors.SetAt(item.Value, colors[item.Key]);
                            }
                        }
                    }
                    poly.TexCoords = mergedTexCoords;                   
                    mdocument.Model.Entities.AddItem(poly);
                }
                else
                {
                    vdPolyface poly = new vdPolyface(mdocument);
                    for (int i = 0; i < vertexes.Count; i += 3)
                    {
                        poly.VertexList.Add(vertexes[i], vertexes[i + 1], vertexes[i + 2]);
                    }
                    for (int i = 0; i < faces.Count; i += 4)
                    {
                        poly.FaceList.Add(faces[i] + 1);
                        poly.FaceList.Add(faces[i + 1] + 1);
                        poly.FaceList.Add(faces[i + 2] + 1);
                        poly.FaceList.Add(faces[i + 3] + 1);
                        poly.FaceList.Add(-1);
                    }
                    // Untextured fallback: every vertex and face is kept in file order, and colors
                    // are set one per vertex.
                    poly.GradientColors.IsIndexed = true;
                    for (int i = 0; i < colors.Count; i++)
                    {
                        poly.GradientColors.SetAt(i, colors[i]);
                    }
                    mdocument.Model.Entities.AddItem(poly);
                }
            }
            /// <summary>
            /// Uses the same bucketing as construct3, but each image bucket becomes its own
            /// polyface whose pen color carries the image as material.
            /// </summary>
            private void construct()
            {
                bool ok = true;
                if (images.Count == 0)
                    ok = false;
                if (ok && textures.Count != faces.Count / 4) ok = false;
                if (ok && texcoords.Count != faces.Count * 2) ok = false;
                if (ok)
                {
                    Dictionary<int, Int32Array> facesbimage = new Dictionary<int, Int32Array>();
                    Dictionary<int, DoubleArray> texturebimage = new Dictionary<int, DoubleArray>();

                    facesbimage.Add(-1, new Int32Array());
                    texturebimage.Add(-1, new DoubleArray());
                    for (int i = 0; i < images.Count; i++)
                    {
                        facesbimage.Add(i, new Int32Array());
                        texturebimage.Add(i, new DoubleArray());
                         mdocument.Images.Add(images[i]);
                    }

                    for (int i = 0; i < textures.Count; i++)
                    {
                        int t = textures[i];
                        Int32Array fc = facesbimage[t];
                        int j;
                        for (j = 0; j < 4; j++)
                        {
                            fc.AddItem(faces[i * 4 + j]);
                        }
                        DoubleArray tc = texturebimage[t];
                        for (j = 0; j < 8; j++)
                        {
                            tc.Add(texcoords[i * 8 + j]);
                        }
                    }
                    for (int i = -1; i < images.Count; i++)
                    {
                        Dictionary<int, int> dictionaryIndex = new Dictionary<int, int>();
                        Int32Array fc = facesbimage[i];
                        if (fc.Count == 0) continue;
                        DoubleArray tc = texturebimage[i];
                        vdPolyface poly = new vdPolyface(mdocument);
                        poly.PenColor = new MiviTro.Professional.vdObjects.vdColor(mdocument.Palette.Forground);
                        // Bucket i uses Images[i] as its material image; bucket -1 keeps only the
                        // foreground color.
                        if (i >= 0)
                            poly.PenColor.MaterialImage = mdocument.Images[i];
                        for (int j = 0; j < fc.Count; j += 4)
                        {
                            for (int k = 0; k < 4; k++)
                            {
                                int vidx = fc[j + k];
                                int nidx;
                                if (!dictionaryIndex.ContainsKey(vidx))
                                {
                                    dictionaryIndex.Add(vidx, poly.VertexList.Count);
                                    poly.VertexList.Add(vertexes[vidx * 3], vertexes[vidx * 3 + 1], vertexes[vidx * 3 + 2]);
                                }
                                nidx = dictionaryIndex[vidx];
                                poly.FaceList.AddItem(nidx + 1);
                            }
                            // Here the fifth slot is -1 for every face.
                            poly.FaceList.AddItem(-1);
                        }
                        poly.TexCoords = tc;
                        if (colors.Count > 0)
                        {
                            poly.GradientColors.IsIndexed = true;
                            foreach (KeyValuePair<int, int> item in dictionaryIndex)
                            {
                                poly.GradientColors.SetAt(item.Value, colors[item.Key]);
                            }
                        }
                        mdocument.Model.Entities.AddItem((poly));
                    }
                }
                else
                {
                    vdPolyface poly = new vdPolyface(mdocument);
                    for (int i = 0; i < vertexes.Count; i += 3)
                    {
                        poly.VertexList.Add(vertexes[i], vertexes[i + 1], vertexes[i + 2]);
                    }
                    for (int i = 0; i < faces.Count; i += 4)
                    {
                        poly.FaceList.Add(faces[i] + 1);
                        poly.FaceList.Add(faces[i + 1] + 1);
                        poly.FaceList.Add(faces[i + 2] + 1);
                        poly.FaceList.Add(faces[i + 3] + 1);
                        poly.FaceList.Add(-1);
                    }
                    poly.GradientColors.IsIndexed = true;
                    for (int i = 0; i < colors.Count; i++)
                    {
                        poly.GradientColors.SetAt(i, colors[i]);
                    }
                    mdocument.Model.Entities.AddItem(poly);
                }
            }
            /// <summary>
            /// Called by native code once per property of a vertex. reversedIndex counts down, and
            /// 0 marks the last property, when the vertex is stored.
            /// </summary>
            private void addpropItemVertex(int itemid, double value, int reversedIndex, ref int cancel)
            {
                // Negative ids are properties this callback does not store.
                if (itemid < 0) return;
                // itemid indexes the seven scratch slots: 0 to 2 for the position, 3 to 6 for red,
                // green, blue and alpha.
                vertex[itemid] = value;
                if (reversedIndex == 0)
                {
                    mdocument.MeterProgress.Progress();
                    vertexes.Add(vertex[0]);
                    vertexes.Add(vertex[1]);
                    vertexes.Add(vertex[2]);
                    // A color is stored only when red was given, and alpha defaults to 255: red
                    // 200, green 10, blue 10 with no alpha give ARGB(255, 200, 10, 10).
                    if (vertex[3] != -1)
                    {
                        Color color = System.Drawing.Color.FromArgb(vertex[6] >= 0 ? (Int32)vertex[6] : 255, (Int32)vertex[3], (Int32)vertex[4], (Int32)vertex[5]);
                        colors.AddItem(color);
                    }
                    // The scratch vertex is reset, so the next vertex starts without color.
                    int i = 0;
                    vertex[i++] = 0;
                    vertex[i++] = 0;
                    vertex[i++] = 0;
                    vertex[i++] = -1;
                    vertex[i++] = -1;
                    vertex[i++] = -1;
                    vertex[i++] = -1;
                }
            }
            private void addpropItemFace(int itemid, double value, int reversedIndex, ref int cancel)
            {
                if (itemid < 0) return;
                // Only the first four indices are kept; further polygon corners are dropped.
                if (itemid < 4)
                    face[itemid] = (int)value;
                if (reversedIndex == 0)
                {
                    mdocument.MeterProgress.Progress();
                    faces.Add(face[0]);
                    faces.Add(face[1]);
                    faces.Add(face[2]);
                    // A triangle repeats its first index: 5 6 7 stores 5, 6, 7, 5.
                    if (face[3] < 0)
                        faces.Add(face[0]);
                    else faces.Add(face[3]);
                    // Only the fourth slot is reset; the first three are overwritten by the next
                    // face's indices.
                    face[3] = -1;
                }
            }
            private void addpropItemTexture(int itemid, double value, int reversedIndex, ref int cancel)
            {
                if (itemid < 0) return;
                if (itemid < 8)
                    texture[itemid] = value;
                // On the last value, the itemid + 1 values received are written, then the entry is
                // padded to eight by repeating from the start. Six values, a triangle's three
                // pairs, get the first pair appended.
                if (reversedIndex == 0)
                {
                    for (int i = 0; i <= itemid; i++)
                    {
                        texcoords.Add(texture[i]);
                    }
                    int k = 0;
                    for (int i = itemid + 1; i < 8; i++)
                    {
                        texcoords.Add(texture[k]);
                        k++;
                    }
                }
            }
            private void addpropItemTextureId(int itemid, double value, int reversedIndex, ref int cancel)
            {
                // Each call records one face's texture id, truncated to int.
                texid = (int)value;
                textures.Add(texid);
            }
            private void addimage(string filename)
            {
                // Line breaks and spaces around the name are trimmed.
                filename = filename.Trim(new char[] { '\r', '\n', ' ' });
                images.AddItem(filename);
            }
            private void headerinfo(int nvertices, int ntriangles)
            {
                started = true;
                // The progress total is vertices plus faces, one step per stored vertex or face.
                mdocument.MeterProgress.start("Loading file", nvertices + ntriangles);
            }
            private bool OpenInternal(vdDocument document, string filename)
            {
                lock (document)
                {
                    // The ply reader is found in the vdgl render module, not in the xFiles dll.
                    IntPtr m = MiviTro.Render.vdgl.ModulePtr;
                    if (m == IntPtr.Zero)
                    {
                        document.RaiseGenericError("vdDocument.Open", "Missing Libraries");
                        return false;
                    }
                    IntPtr ptr = MiviTro.WinMessages.Kernel32.GetProcAddress(m, "Open");
                    if (ptr == IntPtr.Zero)
                        return false;
                    OpenDelegate d = (OpenDelegate)Marshal.GetDelegateForFunctionPointer(ptr, typeof(OpenDelegate));
                    //setup callback
                    d_vertexcallback = Delegate.CreateDelegate(typeof(addpropItem), this, "addpropItemVertex");
                    // The delegates are bound to this instance by method name, so renaming a
                    // callback breaks the binding at run time.
                    d_facecallback = Delegate.CreateDelegate(typeof(addpropItem), this, "addpropItemFace");
                    d_headercallback = Delegate.CreateDelegate(typeof(getheaderinfo), this, "headerinfo");
                    // The function pointers stay valid only while the delegate fields keep the
                    // delegates alive, which they do for the life of this instance.
                    IntPtr vertPtr = Marshal.GetFunctionPointerForDelegate(d_vertexcallback);
                    IntPtr facePrt = Marshal.GetFunctionPointerForDelegate(d_facecallback);
                    IntPtr headerptr = Marshal.GetFunctionPointerForDelegate(d_headercallback);
                    d_addimagecallback = Delegate.CreateDelegate(typeof(addimagedelegate), this, "addimage");
                    IntPtr addimgptr = Marshal.GetFunctionPointerForDelegate(d_addimagecallback);
                    d_texturecallback = Delegate.CreateDelegate(typeof(addpropItem), this, "addpropItemTexture");
                    IntPtr texturePtr = Marshal.GetFunctionPointerForDelegate(d_texturecallback);
                    d_textureidcallback = Delegate.CreateDelegate(typeof(addpropItem), this, "addpropItemTextureId");
                    IntPtr textureidPtr = Marshal.GetFunctionPointerForDelegate(d_textureidcallback);
                    // mdocument must be set before the native call, because every callback writes
                    // through it.
                    mdocument = document;
                    // FileName is set before the load, whatever its outcome.
                    mdocument.FileName = filename;
                    bool ret = false;
                    try
                    {
                        ret = d(filename, vertPtr, facePrt, headerptr, addimgptr, texturePtr, textureidPtr);
                    }
                    catch (Exception e1)
                    {
                        document.RaiseGenericError("vdDocument.Open", e1.Message);
                    }
                    if (started)
                        document.MeterProgress.stop();
                    // construct2 runs whatever Open returned. The result is true only if Open
                    // succeeded and the model holds entities.
                    construct2();
                    document.EnsureDefaults();
                    if (ret && document.Model.Entities.Count > 0)
                    {
                        document.UndoHistory.PushEnable(false);
                        // The saved decimal precision is capped at 8 digits.
                        document.FileProperties.DoublePrecision = Math.Min(document.FileProperties.DoublePrecision, 8);
                        Matrix mat = new Matrix();
                        // The model's view matrix is built from the direction (1, 1, 1) through
                        // ApplyWCS2ECS.
                        mat.ApplyWCS2ECS(new Vector(1, 1, 1));
                        document.Model.World2ViewMatrix = mat;
                        document.Model.RenderMode = vdRender.Mode.Render;
                        document.Model.ZoomExtents();
                        document.UndoHistory.PopEnable();
                    }
                    else ret = false;

                    return ret;
                }
            }
            /// <summary>
            /// Open a ply file.With 3DS max file format
            /// </summary>
            /// <param name="document">vdDocument the document to load</param>
            /// <param name="filename">string the ply file</param>
            /// <returns>If succeed</returns>
            public static bool Open(vdDocument document, string filename)
            {
                // A new instance per call keeps the scratch arrays and callbacks of different
                // loads apart.
                PLY ply = new PLY();
                return ply.OpenInternal(document, filename);
            }
            /// <summary>
            /// Save the document as a ply file
            /// </summary>
            /// <param name="document">vdDocument the document to save</param>
            /// <param name="filename">string the ply file</param>
            /// <returns>If succeed</returns>
            public static bool Save(vdDocument document, string filename)
            {
                try
                {
                    // FileMode.Create truncates an existing file, and FileShare.None keeps it
                    // exclusive while writing.
                    using (FileStream fstream = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                    {
                        // Passing the FileStream lets the stream overload find the folder for
                        // texture images.
                        return Save(document, fstream);
                    }
                }
                catch (Exception e)
                {
                    document.RaiseGenericError("vdDocument.Save", e.Message);
                    return false;
                }
            }
            /// <summary>
            /// Save the document as a ply file in stream.
            /// </summary>
            /// <param name="document">vdDocument the document to save</param>
            /// <param name="stream">The target stream.</param>
            /// <returns>If succeed</returns>
            public static bool Save(vdDocument document, Stream stream)
            {
                lock (document)
                {
                    bool ret = true;
                    try
                    {
                        // Precision is clamped to 2..17 digits: DoublePrecision 8 gives the format
                        // "0.########", and 20 gives seventeen #.
                        int doubleprecision = Math.Max(document.FileProperties.DoublePrecision, 2);
                        doubleprecision = Math.Min(17, doubleprecision);
                        string dprecision = String.Format("0.{0}", new string('#', doubleprecision));
                        // Each vertex line is x y z followed by the preformatted color string.
                        string xyzformat = "{0:" + dprecision + "} {1:" + dprecision + "} {2:" + dprecision + "} {3}";
                        // The writer is closed at the end, which also closes the caller's stream.
                        StreamWriter w = new StreamWriter(stream);
                        w.WriteLine("ply");
                        w.WriteLine("format ascii 1.0");
                        w.WriteLine("comment author: MiviTro");
                        int vertexCount = 0;
                        int faceCount = 0;
                        string path="";
                        // Only a FileStream gives a folder. Other streams save no texture images
                        // but still name them in header comments.
                        if(stream is FileStream) path =((FileStream) stream).Name;
                        if(path!="") path=Path.GetDirectoryName(path)+"\\";

                        // Three passes over the same groups count, write vertices and write faces.
                        // Each visits triangles before meshes in the same order, so the face
                        // indices match the vertices written.
                        RenderFormats.PrimitiveRender3d.PrimitivesRender primitiveRender = MiviTro.Render.PrimitivesExport.Export(document, RenderFormats.PrimitiveRender3d.DrawFlags.None);
                        int n = 0;
                        foreach (RenderFormats.PrimitiveRender3d.PenStylePrimitiveObjects list in primitiveRender.items)
                        {
                            // texname uses the 0-based group number n and is written as a comment
                            // line for every group, with or without an image.
                            string texname = "image_" + n.ToString() + ".png";
                            if (path != "" && list.penstyle.MaterialImage != null && list.penstyle.MaterialImage.IsValid())
                            {
                                list.penstyle.MaterialImage.Save(path + texname, System.Drawing.Imaging.ImageFormat.Png);
                            }
                            w.WriteLine("comment TextureFile " + texname);
                            foreach (RenderFormats.PrimitiveRender3d.Primitive item in list.items)
                            {
                                if (item is RenderFormats.PrimitiveRender3d.TRIANGLE)
                                {
                                    vertexCount += 3;
                                    faceCount++;
                                }
                                if (item is RenderFormats.PrimitiveRender3d.MESH)
                                {
                                    RenderFormats.PrimitiveRender3d.MESH mesh = item as RenderFormats.PrimitiveRender3d.MESH;
                                    // Each five-entry mesh face gives four vertices: a FaceList of
                                    // 10 entries counts 8 vertices and 2 faces.
                                    vertexCount += 4 * mesh.FaceList.Count / 5;
                                    faceCount += mesh.FaceList.Count / 5;
                                }
                            }
                            n++;
                        }
                        w.WriteLine(String.Format("element vertex {0}", vertexCount));
                        w.WriteLine("property double x");
                        w.WriteLine("property double y");
                        w.WriteLine("property double z");
                        w.WriteLine("property uchar red");
                        w.WriteLine("property uchar green");
                        w.WriteLine("property uchar blue");
                        w.WriteLine("property uchar alpha");
                        w.WriteLine(String.Format("element face {0}", faceCount));
                        w.WriteLine("property list uchar int vertex_indices");
                        w.WriteLine("property list uchar float texcoord");
                        w.WriteLine("property int texnumber");
                        w.WriteLine("end_header");

                        // Progress covers one step per vertex and per face written.
                        document.MeterProgress.start("Converting Entities", faceCount + vertexCount);

                        foreach (RenderFormats.PrimitiveRender3d.PenStylePrimitiveObjects list in primitiveRender.items)
                        {
                            System.Drawing.Color c = list.penstyle.color;
                            // All vertices of a group share the pen color, written as R G B A
                            // bytes.
                            string vcolor = String.Format("{0} {1} {2} {3}", c.R, c.G, c.B, c.A);
                            foreach (RenderFormats.PrimitiveRender3d.Primitive item in list.items)
                            {
                                if (item is RenderFormats.PrimitiveRender3d.TRIANGLE)
                                {
                                    RenderFormats.PrimitiveRender3d.TRIANGLE tRIANGLE = item as RenderFormats.PrimitiveRender3d.TRIANGLE;
                                    document.MeterProgress.Progress();
                                    w.WriteLine(String.Format(Activator.GetNumberFormat(), xyzformat, tRIANGLE.p1.x, tRIANGLE.p1.y, tRIANGLE.p1.z, vcolor));
                                    document.MeterProgress.Progress();
                                    w.WriteLine(String.Format(Activator.GetNumberFormat(), xyzformat, tRIANGLE.p2.x, tRIANGLE.p2.y, tRIANGLE.p2.z, vcolor));
                                    document.MeterProgress.Progress();
                                    w.WriteLine(String.Format(Activator.GetNumberFormat(), xyzformat, tRIANGLE.p3.x, tRIANGLE.p3.y, tRIANGLE.p3.z, vcolor));
                                }
                            }
                            foreach (RenderFormats.PrimitiveRender3d.Primitive item in list.items)
                            {
                                if (item is RenderFormats.PrimitiveRender3d.MESH)
                                {
                                    RenderFormats.PrimitiveRender3d.MESH mesh = item as RenderFormats.PrimitiveRender3d.MESH;
                                    for (int i = 0; i < mesh.FaceList.Count; i += 5)
                                    {
                                        int idx = i / 5;//4 points 1 flag
                                        int i1 = Math.Abs(mesh.FaceList[i]) - 1;
                                        int i2 = Math.Abs(mesh.FaceList[i + 1]) - 1;
                                        int i3 = Math.Abs(mesh.FaceList[i + 2]) - 1;
                                        int i4 = Math.Abs(mesh.FaceList[i + 3]) - 1;
                                        // Mesh vertices are transformed by object2view, as in
                                        // SaveOBJ, and written four per face.
                                        gPoint p1 = mesh.object2view.Transform(mesh.VertexList[i1]);
                                        gPoint p2 = mesh.object2view.Transform(mesh.VertexList[i2]);
                                        gPoint p3 = mesh.object2view.Transform(mesh.VertexList[i3]);
                                        gPoint p4 = mesh.object2view.Transform(mesh.VertexList[i4]);
                                        document.MeterProgress.Progress();
                                        w.WriteLine(String.Format(Activator.GetNumberFormat(), xyzformat, p1.x, p1.y, p1.z, vcolor));
                                        document.MeterProgress.Progress();
                                        w.WriteLine(String.Format(Activator.GetNumberFormat(), xyzformat, p2.x, p2.y, p2.z, vcolor));
                                        document.MeterProgress.Progress();
                                        w.WriteLine(String.Format(Activator.GetNumberFormat(), xyzformat, p3.x, p3.y, p3.z, vcolor));
                                        document.MeterProgress.Progress();
                                        w.WriteLine(String.Format(Activator.GetNumberFormat(), xyzformat, p4.x, p4.y, p4.z, vcolor));
                                    }
                                }
                            }
                        }
                        // tot counts the vertices written by earlier groups and fc those of this
                        // group; ply face indices are 0-based.
                        int tot = 0;
                        int nteximg = 0;
                        foreach (RenderFormats.PrimitiveRender3d.PenStylePrimitiveObjects list in primitiveRender.items)
                        {
                            int fc = 0;
                            foreach (RenderFormats.PrimitiveRender3d.Primitive item in list.items)
                            {
                                if (item is RenderFormats.PrimitiveRender3d.TRIANGLE)
                                {
                                    RenderFormats.PrimitiveRender3d.TRIANGLE tRIANGLE = item as RenderFormats.PrimitiveRender3d.TRIANGLE;
                                    fc += 3;
                                    document.MeterProgress.Progress();
                                    w.WriteLine(String.Format("3 {0} {1} {2}", tot + fc - 3, tot + fc - 2, tot + fc - 1));
                                    // A null tp1 marks an untextured triangle, written as six -1
                                    // values and texture number -1.
                                    if (tRIANGLE.tp1 != null)
                                    {
                                        w.WriteLine(String.Format("6 {0} {1} {2} {3} {4} {5}",
                                                tRIANGLE.tp1.x.ToString("0.0000", Activator.GetNumberFormat()), tRIANGLE.tp1.y.ToString("0.0000", Activator.GetNumberFormat()),
                                                tRIANGLE.tp2.x.ToString("0.0000", Activator.GetNumberFormat()), tRIANGLE.tp2.y.ToString("0.0000", Activator.GetNumberFormat()),
                                                 tRIANGLE.tp3.x.ToString("0.0000", Activator.GetNumberFormat()), tRIANGLE.tp3.y.ToString("0.0000", Activator.GetNumberFormat())));
                                        // The texture number is the group number, matching
                                        // image_n.png in the header comments.
                                        w.WriteLine(nteximg.ToString());
                                    }
                                    else
                                    {
                                        w.WriteLine("6 -1 -1 -1 -1 -1 -1");
                                        w.WriteLine("-1");
                                    }
                                }
                            }
                            foreach (RenderFormats.PrimitiveRender3d.Primitive item in list.items)
                            {
                                if (item is RenderFormats.PrimitiveRender3d.MESH)
                                {
                                    RenderFormats.PrimitiveRender3d.MESH mesh = item as RenderFormats.PrimitiveRender3d.MESH;
                                    mesh.EnsureTextures();
                                    for (int i = 0; i < mesh.FaceList.Count; i += 5)
                                    {
                                        fc += 4;
                                        document.MeterProgress.Progress();
                                        w.WriteLine(String.Format("4 {0} {1} {2} {3}",
                                            tot + fc - 4, tot + fc - 3, tot + fc - 2, tot + fc - 1));
                                        if (mesh.textureCoords != null)
                                        {
                                            // 8 * i / 5 maps a face block to its eight texture
                                            // values: block start 10 gives 16.
                                            int idx = 8 * i / 5;
                                            w.WriteLine(String.Format("8 {0} {1} {2} {3} {4} {5} {6} {7}",
                                               mesh.textureCoords[idx++].ToString("0.0000", Activator.GetNumberFormat()), mesh.textureCoords[idx++].ToString("0.0000", Activator.GetNumberFormat()),
                                               mesh.textureCoords[idx++].ToString("0.0000", Activator.GetNumberFormat()), mesh.textureCoords[idx++].ToString("0.0000", Activator.GetNumberFormat()),
                                               mesh.textureCoords[idx++].ToString("0.0000", Activator.GetNumberFormat()), mesh.textureCoords[idx++].ToString("0.0000", Activator.GetNumberFormat()),
                                                mesh.textureCoords[idx++].ToString("0.0000", Activator.GetNumberFormat()), mesh.textureCoords[idx++].ToString("0.0000", Activator.GetNumberFormat())));
                                            w.WriteLine(nteximg.ToString());
                                        }
                                        else
                                        {
                                            w.WriteLine("8 -1 -1 -1 -1 -1 -1 -1 -1");
                                            w.WriteLine("-1");
                                        }
                                    }
                                }
                            }
                            tot += fc;
                            // nteximg advances for every group, with or without an image, so it
                            // stays equal to n from the header.
                            nteximg++;
                        }
                        document.MeterProgress.stop();
                        w.Close();
                    }
                    catch (Exception e1)
                    {
                        document.RaiseGenericError("vdDocument.Save", e1.Message);
                        ret = false;
                    }
                    return ret;
                }
            }

        }
        #endregion

        #region temp_directory_setup

        /// <summary>
        /// Holds the delegates bound from xFiles_Lnx and the helpers of the temp-file route:
        /// getTempFileName, convert with its progress and file-lookup callbacks, and ClearDocument.
        /// </summary>
        private static class documentConverter
        {
            /// <summary>
            /// Native code asks for a file by name and receives a path back as an ANSI string.
            /// </summary>
            [return: MarshalAs(UnmanagedType.LPStr)]
            private delegate string FindFileHandler([MarshalAs(UnmanagedType.LPStr)] string file);
            private delegate void RaiseProgressHandler(int percent, [MarshalAs(UnmanagedType.LPStr)] string jobDescription);
            /// <summary>
            /// The converter receives source, dest and version as ANSI strings, plus function
            /// pointers for progress and file lookup, and the page index.
            /// </summary>
            private delegate int lnx_convertDelegate(
                [MarshalAs(UnmanagedType.LPStr)] string source,
                [MarshalAs(UnmanagedType.LPStr)] string dest,
                [MarshalAs(UnmanagedType.LPStr)] string version,
                IntPtr ProgressFuncPtr,
                IntPtr findfiledelegate,
                int pageindex
                );

            #region delegates
            private delegate int loadedDelegate();

            internal delegate int lnx_OleBytesToImageBytesDelegate(IntPtr bytes, int nbytes, ref double width, ref double height, ref IntPtr imagedata, ref int datasize);
            internal delegate int lnx_OleBytesFromImageBytesDelegate(IntPtr bytes, int nbytes, double x1,double y1,double z1, double width, double height, ref IntPtr imagedata, ref int datasize);
            internal delegate void lnx_FreeMemoryDelegate(IntPtr data);
            internal delegate IntPtr lnx_ToleranceDataToProxyDelegate(String text, double px, double py, double pz, 
                double vx, double vy, double vz, double dx, double dy, double dz, int TextColor, double TextHeight, double ScaleFactor, int DimLineColor, ref int dataSize);
            internal delegate IntPtr lnx_ACISDataToProxyDelegate(byte[] satData, int length, ref int dataSize);
            internal delegate int lnx_PDF_RenderPageToBitmapDelegate([MarshalAs(UnmanagedType.LPStr)]string pdffilename, int pageid, int width, int height, IntPtr first_scan, int stride);
            internal delegate int lnx_PDF_GetPageSizeByIndexDelegate([MarshalAs(UnmanagedType.LPStr)]string pdffilename, int index, ref double width, ref double height);
            internal delegate int lnx_PDF_GetPageCountDelegate([MarshalAs(UnmanagedType.LPStr)]string pdffilename);
            internal delegate int lnx_GetThumbnailImageDelegate([MarshalAs(UnmanagedType.LPStr)]string filename, ref IntPtr bytes);
            internal delegate IntPtr lnx_MtextContentsToRtfDelegate(string text, ref int dataSize);
            internal delegate IntPtr lnx_RtfToMtextContentsDelegate(string text, ref int dataSize);

            #endregion
            #region delagates_lnx
            private static loadedDelegate loaded;
            private static lnx_convertDelegate lnx_convert;

            /// <summary>
            /// All of these are bound together in LoadLib; each is null until that runs.
            /// </summary>
            internal static lnx_ACISDataToProxyDelegate lnx_ACISDataToProxy;
            internal static lnx_ToleranceDataToProxyDelegate lnx_ToleranceDataToProxy;
            internal static lnx_OleBytesToImageBytesDelegate lnx_OleBytesToImageBytes;
            internal static lnx_OleBytesFromImageBytesDelegate lnx_OleBytesFromImageBytes;
            internal static lnx_FreeMemoryDelegate lnx_FreeMemory;
            internal static lnx_MtextContentsToRtfDelegate lnx_MtextContentsToRtf;
            internal static lnx_RtfToMtextContentsDelegate lnx_RtfToMtextContents;
            internal static  lnx_GetThumbnailImageDelegate lnx_GetThumbnailImage;
            internal static  lnx_PDF_GetPageSizeByIndexDelegate lnx_PDF_GetPageSizeByIndex;
            internal static  lnx_PDF_GetPageCountDelegate lnx_PDF_GetPageCount;
            internal static  lnx_PDF_RenderPageToBitmapDelegate lnx_PDF_RenderPageToBitmap;

             /// <summary>
             /// Zero before the first load, errormoduleptr after a failed one, otherwise the module
             /// handle.
             /// </summary>
             private static IntPtr lnxptr = IntPtr.Zero;
            #endregion
           

 
            /// <summary>
            /// Static fields initialize in textual order, so when StartUp is computed
            /// mIsMonoSimulation is still false, and only Kernel32.IsUnix can make this first read
            /// load xFiles_Lnx.
            /// </summary>
            public static bool StartUp = IsMonoSimulation;
            /// <summary>
            /// Seeded from Kernel32.IsMonoVM; the outer IsMonoSimulation setter overwrites it.
            /// </summary>
            private static bool mIsMonoSimulation= Kernel32.IsMonoVM;
			
			public static bool UseMono
			{
				get
				{
					// UseMono is the same test as IsMonoSimulation, so each read can call LoadLib.
					return IsMonoSimulation;
				}
			}

            internal static bool IsMonoSimulation
            {
                get
                {
                    try
                    {
                        // Needs a Unix host or the flag, and a usable library; any exception reads
                        // as false.
                        return (Kernel32.IsUnix || mIsMonoSimulation) && LoadLib();
                    }
                    catch
                    {
                        return false;
                    }
                }
                set
                {
                    mIsMonoSimulation = value;
                }
            }

           
            private static bool LoadLib()
            {
                // Locks the outer ConversionUtilities.lockThreadObj, which many callers already
                // hold; a C# lock is re-entrant for the thread that owns it.
                lock  (lockThreadObj)
                {
                    if (lnxptr == IntPtr.Zero)
                    {
                        // xFiles_Lnx is loaded once. A failure stores errormoduleptr, so later
                        // calls return false at once.
                        lnxptr = Activator.DynamicLoadModule("xFiles_Lnx", null);
                        if (lnxptr == IntPtr.Zero)
                        {
                            lnxptr = errormoduleptr;
                            return false;
                        } 
                        bool ret = false;
                        try
                        {
                            // Every export is bound by name. A missing one makes
                            // GetDelegateForFunctionPointer throw, and the empty catch turns that
                            // into false.
                            loaded = (loadedDelegate)Marshal.GetDelegateForFunctionPointer(Kernel32.GetProcAddress(lnxptr, "loaded"), typeof(loadedDelegate));
                            lnx_convert = (lnx_convertDelegate)Marshal.GetDelegateForFunctionPointer(Kernel32.GetProcAddress(lnxptr, "Convert"), typeof(lnx_convertDelegate));
                            lnx_ACISDataToProxy = (lnx_ACISDataToProxyDelegate)Marshal.GetDelegateForFunctionPointer(Kernel32.GetProcAddress(lnxptr, "ACISDataToProxy"), typeof(lnx_ACISDataToProxyDelegate));
                            lnx_ToleranceDataToProxy = (lnx_ToleranceDataToProxyDelegate)Marshal.GetDelegateForFunctionPointer(Kernel32.GetProcAddress(lnxptr, "ToleranceDataToProxy"), typeof(lnx_ToleranceDataToProxyDelegate));
                            lnx_OleBytesToImageBytes = (lnx_OleBytesToImageBytesDelegate)Marshal.GetDelegateForFunctionPointer(Kernel32.GetProcAddress(lnxptr, "OleBytesToImageBytes"), typeof(lnx_OleBytesToImageBytesDelegate));
                            lnx_OleBytesFromImageBytes = (lnx_OleBytesFromImageBytesDelegate)Marshal.GetDelegateForFunctionPointer(Kernel32.GetProcAddress(lnxptr, "OleBytesFromImageBytes"), typeof(lnx_OleBytesFromImageBytesDelegate));
                            lnx_FreeMemory = (lnx_FreeMemoryDelegate)Marshal.GetDelegateForFunctionPointer(Kernel32.GetProcAddress(lnxptr, "FreeMemory"), typeof(lnx_FreeMemoryDelegate));
                            lnx_GetThumbnailImage = (ConversionUtilities.documentConverter.lnx_GetThumbnailImageDelegate)Marshal.GetDelegateForFunctionPointer(MiviTro.WinMessages.Kernel32.GetProcAddress(lnxptr, "GetThumbnailImage"), typeof(ConversionUtilities.documentConverter.lnx_GetThumbnailImageDelegate));
                            lnx_PDF_GetPageSizeByIndex = (ConversionUtilities.documentConverter.lnx_PDF_GetPageSizeByIndexDelegate)Marshal.GetDelegateForFunctionPointer(MiviTro.WinMessages.Kernel32.GetProcAddress(lnxptr, "PDF_GetPageSizeByIndex"), typeof(ConversionUtilities.documentConverter.lnx_PDF_GetPageSizeByIndexDelegate));
                            lnx_PDF_GetPageCount = (ConversionUtilities.documentConverter.lnx_PDF_GetPageCountDelegate)Marshal.GetDelegateForFunctionPointer(MiviTro.WinMessages.Kernel32.GetProcAddress(lnxptr, "PDF_GetPageCount"), typeof(ConversionUtilities.documentConverter.lnx_PDF_GetPageCountDelegate));
                            lnx_PDF_RenderPageToBitmap = (ConversionUtilities.documentConverter.lnx_PDF_RenderPageToBitmapDelegate)Marshal.GetDelegateForFunctionPointer(MiviTro.WinMessages.Kernel32.GetProcAddress(lnxptr, "PDF_RenderPageToBitmap"), typeof(ConversionUtilities.documentConverter.lnx_PDF_RenderPageToBitmapDelegate));
                            lnx_MtextContentsToRtf = (ConversionUtilities.documentConverter.lnx_MtextContentsToRtfDelegate)Marshal.GetDelegateForFunctionPointer(MiviTro.WinMessages.Kernel32.GetProcAddress(lnxptr, "MtextContentsToRtf"), typeof(ConversionUtilities.documentConverter.lnx_MtextContentsToRtfDelegate));
                            lnx_RtfToMtextContents = (ConversionUtilities.documentConverter.lnx_RtfToMtextContentsDelegate)Marshal.GetDelegateForFunctionPointer(MiviTro.WinMessages.Kernel32.GetProcAddress(lnxptr, "RtfToMtextContents"), typeof(ConversionUtilities.documentConverter.lnx_RtfToMtextContentsDelegate));
                            // loaded() must return 1 for the library to count as usable.
                            ret = loaded() == 1;
                        }
                        catch { ;}

						// True only if loaded() returned 1 and every delegate was bound.
						return ret && loaded !=null && lnx_convert != null && lnx_ACISDataToProxy != null && lnx_ToleranceDataToProxy != null && lnx_OleBytesToImageBytes != null && lnx_OleBytesFromImageBytes != null && lnx_FreeMemory != null && lnx_GetThumbnailImage != null && lnx_PDF_GetPageSizeByIndex != null && lnx_PDF_GetPageCount != null && lnx_PDF_RenderPageToBitmap != null && lnx_MtextContentsToRtf != null && lnx_RtfToMtextContents != null;
                    }
                    else
                    {
                        // On later calls a failed load stays failed, and a good load is confirmed
                        // by calling loaded() again each time.
                        if (lnxptr == errormoduleptr)
                            return false;
                        return loaded != null && loaded() == 1;
                    }
                }
            }
    
            //if we are converting from dwg to dxf 
            //we are going to delete all images and
            //plot areas.
            public static void ClearDocument(vdDocument document)
            {
                // Undo is disabled so none of this cleanup is recorded.
                document.UndoHistory.PushEnable(false);
                foreach (vdImageDef img in document.Images)
                {
                    // Each linked image is embedded into the drawing and its file is then deleted
                    // from disk; images already embedded are left alone.
                    if (!img.IsEmbeded)
                    {
                        string s = img.FileName;
                        img.EmbedImage();
                        try
                        {
                            if(File.Exists(s))
                                File.Delete(s);
                        }
                        catch { ; }
                    }
                }
                // Model and layout printers are named <layout name>.pdf, and their margins are
                // reset to a new MARGINS.
                document.Model.Printer.PrinterName = String.Format("{0}.pdf", document.Model.Name);
                document.Model.Printer.margins = new MARGINS();
                foreach (vdLayout iLay in document.LayOuts)
                {
                    // Layouts without entities are flagged deleted; a failure doing so is ignored.
                    try { if (iLay.Entities.Count == 0) iLay.Deleted = true; }
                    catch { }
                    iLay.Printer.PrinterName = String.Format("{0}.pdf", iLay.Name);
                    iLay.Printer.margins = new MARGINS();
                }
                document.UndoHistory.PopEnable();
            }
            //helper
            internal static string getTempFileName(string extension)
            {
                lock (lockThreadObj)
                {
                    // GetTempFileName creates an empty .tmp file to reserve a unique name. It is
                    // deleted at once, and its base name is reused with the wanted extension in
                    // the temp folder.
                    string lastTemp = Path.GetTempFileName();
                    File.Delete(lastTemp);//just a temp file name
                    // Only the .tmp name was reserved on disk; the returned name with the new
                    // extension does not exist yet.
                    lastTemp = Path.GetTempPath() + vdGlobals.GetFileNameWithoutExtension(lastTemp);
                    lastTemp += extension;
                    return lastTemp;
                }
            }

            public static int convert(vdDocument document, string infile, string outfile, string outver, int pageindex)
            {
                int ret = -1;
                // All conversions are serialized on the outer lock.
                lock (lockThreadObj)
                {
                    // The events object supplies the progress and file-lookup function pointers
                    // for this one call.
                    documentConverter_events ev = new documentConverter_events(document);
                    try
                    {
                        ret = lnx_convert(infile, outfile, outver, ev.fptr, ev.fptr2, pageindex);
                        // KeepAlive after the call keeps both delegates reachable until the native
                        // call has returned, so their function pointers stay valid throughout.
                        GC.KeepAlive(ev.d1);
                        GC.KeepAlive(ev.d2);
                    }
                    catch (Exception e)
                    {
                        if (!document.IsDisposed)
                        {
                            document.RaiseGenericError("vdDocument.Open", e.Message);
                        }
                        // -1 after an exception; the error event is raised only while the document
                        // is still alive.
                        return -1;
                    }
                    // Free drops the document reference, so any late callback does nothing.
                    ev.Free();
                }
                return ret;
            }



            private class documentConverter_events
            {
                private vdDocument document;
                public IntPtr fptr;
                public IntPtr fptr2;

                public Delegate d1;
                public Delegate d2;
                public documentConverter_events(vdDocument doc)
                {
                    document = doc;

                    // The delegates are bound by method name, so RaiseProgress and FindFileEx must
                    // keep these names and signatures.
                    d1 = Delegate.CreateDelegate(typeof(RaiseProgressHandler), this, "RaiseProgress");
                    d2 = Delegate.CreateDelegate(typeof(FindFileHandler), this, "FindFileEx");

                    fptr = Marshal.GetFunctionPointerForDelegate(d1);
                    fptr2 = Marshal.GetFunctionPointerForDelegate(d2);


     
                }
                public void Free()
                {
                   
                    document = null;
                    fptr = IntPtr.Zero;
                    fptr2 = IntPtr.Zero;
                    
                   
                }
                public void RaiseProgress(int percent, [MarshalAs(UnmanagedType.LPStr)] String jobDescription)
                {
                    // Ignored once Free has run or the document was disposed; progress goes to the
                    // top-most document.
                    if (document == null || document.IsDisposed) return;
                    document.TopMostDocumet.RaiseProgressEx(percent, jobDescription);
                }

                public string FindFileEx(string filename)
                {
                    string s = String.Empty;
                    if (document == null || document.IsDisposed) return s;
                    vdDocument topdocument = document.TopMostDocumet;
                    bool found = false;
                    // A name starting with * is a property request, not a file. Only
                    // *PDFIMPORT_DPIForImagePattern is answered, from the document's XProperties,
                    // and only when it is set.
                    if (filename.StartsWith("*", StringComparison.InvariantCultureIgnoreCase))
                    {
                        string prop = filename.Substring(1);
                        if (0 == String.Compare(prop, "PDFIMPORT_DPIForImagePattern", true) && document.FileProperties.XProperties[prop] != null)
                        {
                            s=document.FileProperties.XProperties[prop].ToString();
                            found = true;
                        }
                    }
                    else found = topdocument.FindFile(filename, out s);
                    // Anything not found, including other * names, yields an empty string.
                    if (found) return s.ToString();
                    return String.Empty;
                }
            }
        }
        #endregion
    }
}
