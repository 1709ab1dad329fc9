// Stand-in: the core of the CAD component is not in the commit. Its native and outside modules that
// the slice's file conversion calls: the OpenGL module, the proxy object reader, the STL format
// and SketchUp. None is loaded here: each reports that it is missing or did nothing.
using System;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdPrimaries;

namespace MiviTro.Professional.vdObjects
{
    /// <summary>An image placed on a mesh by a matrix.</summary>
    [Serializable]
    public class vdMappedImage
    {
        public vdImageDef ImageDefinition;
        public MiviTro.Geometry.Matrix Matrix;
        public vdMappedImage() { }
        public vdMappedImage(vdImageDef image, MiviTro.Geometry.Matrix matrix) { ImageDefinition = image; Matrix = matrix; }
    }

    /// <summary>Reads the proxy objects of a drawing; the reader is native, so none are read.</summary>
    public static class ReadProxy
    {
        public static vdEntities explodeProxies(byte[] data, vdDocument document, vdFigure owner) { return new vdEntities(); }
    }

    /// <summary>The STL format: not part of this stand-in, so files are neither read nor written.</summary>
    public class vdSTL_Format
    {
        public bool Open(string fileName, vdDocument document) { document.RaiseGenericError("vdDocument.Open", "STL files are not supported"); return false; }
        public bool Save(string fileName, vdDocument document) { document.RaiseGenericError("vdDocument.SaveAs", "STL files are not supported"); return false; }
    }

    /// <summary>The SketchUp reader: its native library is not loaded (non-zero: failed).</summary>
    public class vdskupOpen
    {
        public int Open(string fileName, vdDocument document) { return 1; }
    }
    /// <summary>The SketchUp writer: its native library is not loaded (non-zero: failed).</summary>
    public static class skpRender
    {
        public static int Export(string fileName, vdDocument document) { return 1; }
    }
    /// <summary>The SketchUp library loader.</summary>
    public static class SKUPAPI
    {
        public static class API_Load
        {
            /// <summary>False: the SketchUp libraries are not present.</summary>
            public static bool IsValid() { return false; }
        }
    }
}

namespace MiviTro.Render
{
    /// <summary>The OpenGL module of the component: not loaded (no module).</summary>
    public static class vdgl
    {
        public static IntPtr ModulePtr { get { return IntPtr.Zero; } }
    }
}
