/*
 * Static helpers that let managed code work with native objects held behind raw pointers. Almost
 * every helper treats the first 8 bytes of the struct it is given as one 64-bit value, which may
 * be an object pointer, an id, a handle value or a GCHandle. Getters read that value and cast it.
 * Setters either clear it and then pass the source's raw pointer to a paired routine, or copy the
 * pointer and then call a routine on the destination. Destroy and Release helpers hand the slot,
 * or a buffer header derived from it, to those routines. The file also holds linetype, color,
 * point and vector conversions toward the Od types, plus GCHandle wrappers that keep vdDocument,
 * vdTextstyle, vdFigure and other managed objects reachable from native slots.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using MiviTro.Geometry;
using MiviTro.Professional.Utilities;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

internal unsafe partial class Module1
{
    /// <summary>
    /// Placement form of allocation: it allocates nothing, ignores size and placement, and returns
    /// _Where as given, so the caller must supply memory that is already large enough.
    /// </summary>
    internal static void* PlacementNew(ulong size, void* _Where, m.__clr_placement_new_t placement)
    {
        var result = _Where;
        return result;
    }
    internal static void delete(void* pointer, void* place, m.__clr_placement_new_t placement)
    {
    }
    [SpecialName]
    internal static _bstr_t* AssignBstr(_bstr_t* @this, _bstr_t* s)
    {
        *(ulong*)@this = *(ulong*)s;
        Module1.ReleaseBstr(@this);
        return @this;
    }
    /// <summary>
    /// A zero first word is an empty string, and no call is made. Any other value is passed to ebp
    /// as a 64-bit number.
    /// </summary>
    internal static void ReleaseBstr(_bstr_t* @this)
    {
        if (*(ulong*)@this != 0)
            Module1.ebp((ulong)*(ulong*)@this);
    }
    /// <summary>
    /// Like PlacementNew, this does not allocate. It hands back _Where, and _Size is not checked
    /// against the space there.
    /// </summary>
    internal static void* PlacementAllocate(ulong _Size, void* _Where)
    {
        var result = _Where;
        return result;
    }
    /// <summary>
    /// Teardown for bad_alloc reduces to ebt on its exception base. The derived types below end in
    /// this same ebt call.
    /// </summary>
    internal static void DestroyBadAlloc(std.bad_alloc* @this)
    {
        Module1.ebt((std.exception*)@this);
    }
    /// <summary>
    /// bad_array_new_length is cast to its bad_alloc base and torn down through DestroyBadAlloc, so
    /// both reach ebt the same way.
    /// </summary>
    internal static void DestroyBadArrayNewLength(std.bad_array_new_length* @this)
    {
        Module1.DestroyBadAlloc((std.bad_alloc*)@this);
    }
    internal static void* AllocateBytes(ulong _Bytes)
    {
        var result = @new(_Bytes);
        return result;
    }
    internal static void DestroyContainerBase(std._Container_base0* @this)
    {
    }
    internal static void DestroyContainerBaseWithAllocator(std._Container_base0* @this, std._Fake_allocator* allocator)
    {
    }
    /// <summary>
    /// Stores nothing from allocator or container. The fake proxy is returned as it came in, so the
    /// call leaves no state behind.
    /// </summary>
    internal static std._Fake_proxy_ptr_impl* InitFakeProxyPtr(std._Fake_proxy_ptr_impl* @this, std._Fake_allocator* allocator, std._Container_base0* container)
    {
        return @this;
    }
    internal static void DestroyFakeProxyPtr(std._Fake_proxy_ptr_impl* @this)
    {
    }
    /// <summary>
    /// runtime_error teardown goes straight to ebt through its exception base. DestroySystemError
    /// and DestroySystemErrorType chain down to this method.
    /// </summary>
    internal static void DestroyRuntimeError(std.runtime_error* @this)
    {
        Module1.ebt((std.exception*)@this);
    }
    internal static void DestroySystemError(std._System_error* @this)
    {
        Module1.DestroyRuntimeError((std.runtime_error*)@this);
    }
    /// <summary>
    /// A system_error is torn down in three steps: system_error, then _System_error, then
    /// runtime_error, then ebt on the exception base.
    /// </summary>
    internal static void DestroySystemErrorType(std.system_error* @this)
    {
        Module1.DestroySystemError((std._System_error*)@this);
    }
    internal static void DestroyBadCast(std.bad_cast* @this)
    {
        Module1.ebt((std.exception*)@this);
    }
    /// <summary>
    /// Case-insensitive comparison of two zero-terminated UTF-16 strings, with results in the
    /// -1/0/1 style.
    /// </summary>
    internal static int Od_stricmpW(ushort* str, ushort* str2)
    {
        // Flag 1 is NORM_IGNORECASE, and each length of -1 means the string ends at its
        // terminator. CompareStringW returns 1, 2 or 3 for less, equal or greater, so subtracting
        // 2 gives -1, 0 or 1; for example, "abc" against "ABC" gives 2 - 2 = 0. If the API fails
        // it returns 0, and the caller then sees -2.
        var result = Module1.CompareStringW(0u, 1u, (char*)str, -1, (char*)str2, -1) - 2;
        return result;
    }
    [SpecialName]
    internal static std.bw* AssignBw(std.bw* @this, std.bw* other)
    {
        return @this;
    }
    /// <summary>
    /// The stored pointer is moved back 16 bytes to reach the data block kept just before the
    /// character pointer. For example, a stored value of 0x1010 gives a data block at 0x1000.
    /// </summary>
    internal static OdStringDataA* GetAnsiStringData(OdAnsiString* @this)
    {
        var result = *(ulong*)@this - 16;
        return (OdStringDataA*)result;
    }
    internal static OdString* DestroyOdString(OdString* @this)
    {
        Module1.kxt(@this);
        return @this;
    }
    /// <summary>
    /// Character access goes through ecw; this wrapper only forwards the pointer and the result.
    /// </summary>
    internal static ushort* GetOdStringChars(OdString* @this)
    {
        var result = Module1.ecw(@this);
        return result;
    }
    /// <summary>
    /// The other string is first turned into its character pointer with ecw, and only that pointer
    /// reaches ecz. The result of ecz is returned unchanged.
    /// </summary>
    internal static int CompareOdStrings(OdString* @this, OdString* otherString)
    {
        var result = Module1.ecz(@this, Module1.ecw(otherString));
        return result;
    }
    /// <summary>
    /// The first word of an OdString is read as its data pointer, with no offset. This differs from
    /// the ANSI form above, which moves back 16 bytes.
    /// </summary>
    internal static OdStringData* GetOdStringData(OdString* @this)
    {
        var result = *(ulong*)@this;
        return (OdStringData*)result;
    }
    /// <summary>
    /// Equal only when ecy returns 0. The byte round-trip combined with the U1 marshal attribute
    /// makes the result a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EqualsWide(OdString* s1, ushort* s2)
    {
        var result = (byte)(Module1.ecy(s1, s2) == 0 ? 1 : 0) != 0;
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EqualsAnsi(OdString* s1, sbyte* s2)
    {
        var result = (byte)(Module1.ecy(s1, s2) == 0 ? 1 : 0) != 0;
        return result;
    }
    /// <summary>
    /// Exact negation of EqualsAnsi: any nonzero ecy result counts as different.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NotEqualsAnsi(OdString* s1, sbyte* s2)
    {
        var result = (byte)(Module1.ecy(s1, s2) != 0 ? 1 : 0) != 0;
        return result;
    }
    /// <summary>
    /// Zeroes the pointer slot directly, with no call on the object it held. Every Reset* helper
    /// and most Set* helpers in this file begin here.
    /// </summary>
    internal static OdBaseObjectPtr* ResetBaseObjectPtr(OdBaseObjectPtr* @this)
    {
        *(ulong*)@this = 0;
        return @this;
    }
    /// <summary>
    /// Writes the raw address into the slot with nothing else done. In the Assign* helpers the
    /// paired routine is called afterwards, never here.
    /// </summary>
    internal static OdBaseObjectPtr* SetBaseObjectPtr(OdBaseObjectPtr* @this, OdRxObject* pSource)
    {
        *(ulong*)@this = (ulong)pSource;
        return @this;
    }
    internal static OdRxObject* GetRxObject(OdBaseObjectPtr* @this)
    {
        var result = *(ulong*)@this;
        return (OdRxObject*)result;
    }
    /// <summary>
    /// Null means the first word is exactly zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsBaseObjectPtrNull(OdBaseObjectPtr* @this)
    {
        var result = (byte)(*(ulong*)@this == 0 ? 1 : 0) != 0;
        return result;
    }
    [SpecialName]
    internal static OdRxObjectPtr* AssignRxObjectPtr(OdRxObjectPtr* @this, OdRxObjectPtr* pSource)
    {
        Module1.SetBaseObjectPtr((OdBaseObjectPtr*)@this, Module1.GetRxObjectFromPtr(pSource));
        Module1.edl(@this);
        return @this;
    }
    /// <summary>
    /// Passes the slot to edm; the pointer value is not cleared here.
    /// </summary>
    internal static void DestroyRxObjectPtr(OdRxObjectPtr* @this)
    {
        Module1.edm(@this);
    }
    internal static OdRxObject* GetRxObjectFromPtr(OdRxObjectPtr* @this)
    {
        var result = *(ulong*)@this;
        return (OdRxObject*)result;
    }
    /// <summary>
    /// The int is widened to 64 bits with sign extension, so 5 is stored as 5, while -1 is stored
    /// as 0xFFFFFFFFFFFFFFFF, which GetDbHandleValue returns as 18446744073709551615.
    /// </summary>
    internal static OdDbHandle* SetDbHandle(OdDbHandle* @this, int value)
    {
        *(ulong*)@this = (ulong)value;
        return @this;
    }
    internal static ulong GetDbHandleValue(OdDbHandle* @this)
    {
        var result = *(ulong*)@this;
        return result;
    }
    /// <summary>
    /// An id is a single pointer-sized word; zero is the null id that IsObjectIdNull tests for.
    /// </summary>
    internal static OdDbObjectId* ResetObjectId(OdDbObjectId* @this)
    {
        *(ulong*)@this = 0;
        return @this;
    }
    internal static OdDbObjectId* SetObjectId(OdDbObjectId* @this, OdDbStub* objectId)
    {
        *(ulong*)@this = (ulong)objectId;
        return @this;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsObjectIdNull(OdDbObjectId* @this)
    {
        var result = (byte)(*(ulong*)@this == 0 ? 1 : 0) != 0;
        return result;
    }
    /// <summary>
    /// A hard pointer id shares the layout of an object id, so resetting it only zeroes the same
    /// first word.
    /// </summary>
    internal static OdDbHardPointerId* ResetHardPointerId(OdDbHardPointerId* @this)
    {
        Module1.ResetObjectId((OdDbObjectId*)@this);
        return @this;
    }
    /// <summary>
    /// Alpha is read only when the method is by-alpha; any other method gives 255. For example, a
    /// word whose top byte is kByAlpha and whose low byte is 0x80 yields 128, and the same low byte
    /// under another method yields 255.
    /// </summary>
    internal static byte GetTransparencyAlpha(OdCmTransparency* @this)
    {
        byte result;
        if (!Module1.IsTransparencyByAlpha(@this))
            result = (byte)255;
        else
            result = (byte)(*(uint*)@this & 255);
        return result;
    }
    /// <summary>
    /// The method is kept in the top 8 bits of the 32-bit word, so shifting right by 24 isolates
    /// it. The low byte holds alpha, as used above.
    /// </summary>
    internal static OdCmTransparency.transparencyMethod GetTransparencyMethod(OdCmTransparency* @this)
    {
        var result = (OdCmTransparency.transparencyMethod)(byte)(*(uint*)@this >> 24);
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsTransparencyByAlpha(OdCmTransparency* @this)
    {
        var result = (byte)(Module1.GetTransparencyMethod(@this) == OdCmTransparency.transparencyMethod.kByAlpha ? 1 : 0) != 0;
        return result;
    }
    /// <summary>
    /// Binary data is handled as a ByteArray, and its storage is released through
    /// ReleaseArrayStorage.
    /// </summary>
    internal static void DestroyBinaryData(OdBinaryData* @this)
    {
        Module1.ReleaseArrayStorage((ByteArray*)@this);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDgElementIdNull(OdDgElementId* @this)
    {
        var result = (byte)(*(ulong*)@this == 0 ? 1 : 0) != 0;
        return result;
    }
    /// <summary>
    /// Copying goes through CopyArrayStorage on the ByteArray views of both sides, so any sharing
    /// or copying follows that routine.
    /// </summary>
    [SpecialName]
    internal static OdBinaryData* AssignBinaryData(OdBinaryData* @this, OdBinaryData* other)
    {
        Module1.CopyArrayStorage((ByteArray*)@this, (ByteArray*)other);
        return @this;
    }
    internal static void DestroyEntityDumper(OdDbEntity_Dumper* @this)
    {
    }
    internal static void ResetEntityDumper(OdDbEntity_Dumper* @this)
    {
    }
    /// <summary>
    /// The creator struct is read as a DocumentHandle, and the vdDocument is resolved through its
    /// GCHandle.
    /// </summary>
    internal static vdDocument GetDocumentFromCreateObject(IvdrawDocument_CreateObject* @this)
    {
        var result = Module1.GetVdDocument((DocumentHandle*)@this);
        return result;
    }
    /// <summary>
    /// Maps a line weight to a 0–15 weight index by thresholds that are checked from the highest
    /// down, so the first bound the value reaches wins. The values -1 and -2 pass through
    /// unchanged, and -3 becomes 0.
    /// </summary>
    internal static int AsDgnLineWeight(int vdfLineWeight)
    {
        int weight;
        // Examples traced through the chain: 25 fails every test down to >= 13 and gives 1; 53
        // gives 4; 150 gives 10; 250 gives 15. Anything from 0 to 12, and any negative value other
        // than -1, -2 and -3, falls to the final else and gives 0. The codes 11 and 13 are never
        // produced.
        if (vdfLineWeight == -1)
            weight = -1;
        else if (vdfLineWeight == -2)
            weight = -2;
        else if (vdfLineWeight == -3)
            weight = 0;
        else if (vdfLineWeight >= 211)
            weight = 15;
        else if (vdfLineWeight >= 200)
            weight = 14;
        else if (vdfLineWeight >= 158)
            weight = 12;
        else if (vdfLineWeight >= 140)
            weight = 10;
        else if (vdfLineWeight >= 120)
            weight = 9;
        else if (vdfLineWeight >= 106)
            weight = 8;
        else if (vdfLineWeight >= 100)
            weight = 7;
        else if (vdfLineWeight >= 80)
            weight = 6;
        else if (vdfLineWeight >= 70)
            weight = 5;
        else if (vdfLineWeight >= 53)
            weight = 4;
        else if (vdfLineWeight >= 40)
            weight = 3;
        else if (vdfLineWeight >= 30)
            weight = 2;
        else if (vdfLineWeight >= 13)
            weight = 1;
        else
            weight = 0;
        return weight;
    }
    /// <summary>
    /// Converts a vdColor to a color index in a set order: ByBlock gives -2, ByLayer gives -1,
    /// foreground gives 0, background gives 255, and only after these does the numeric index
    /// matter.
    /// </summary>
    internal static int AsOdgColorIndex(vdColor color)
    {
        int index;
        // The order matters: a color flagged both ByBlock and ByLayer returns -2 because ByBlock
        // is tested first. Past the flags, indexes above 254 become 0, indexes below 6 are shifted
        // up by one (3 becomes 4, 5 becomes 6), and the rest pass through (10 stays 10).
        if (color.ByBlock == true)
            index = -2;
        else if (color.ByLayer == true)
            index = -1;
        else if (color.IsForGround == true)
            index = 0;
        else if (color.IsBackGround == true)
            index = 255;
        else if (color.ColorIndex > 254)
            index = 0;
        else if (color.ColorIndex < 6)
            index = color.ColorIndex + 1;
        else
            index = color.ColorIndex;
        return index;
    }
    /// <summary>
    /// Each AsOdPoint overload fills the caller's point through edx or edz and returns that same
    /// pointer. The Vertex forms first read x, y and z through a gPoint cast.
    /// </summary>
    internal static OdGePoint2d* AsOdPoint2d(OdGePoint2d* point, Vertex pt)
    {
        OdGePoint2d* result = point;
        Module1.edx(point, ((gPoint)pt).x, ((gPoint)pt).y);
        return result;
    }
    internal static OdGePoint3d* AsOdPoint3d(OdGePoint3d* point, Vertex pt)
    {
        OdGePoint3d* result = point;
        Module1.edz(point, ((gPoint)pt).x, ((gPoint)pt).y, ((gPoint)pt).z);
        return result;
    }
    internal static OdGePoint2d* AsOdPoint2d(OdGePoint2d* point, gPoint pt)
    {
        OdGePoint2d* result = point;
        Module1.edx(point, pt.x, pt.y);
        return result;
    }
    internal static OdGePoint2d* AsOdPoint2d(OdGePoint2d* point, double x, double y)
    {
        OdGePoint2d* result = point;
        Module1.edx(point, x, y);
        return result;
    }
    internal static OdGePoint3d* AsOdPoint3d(OdGePoint3d* point, gPoint pt)
    {
        OdGePoint3d* result = point;
        Module1.edz(point, pt.x, pt.y, pt.z);
        return result;
    }
    internal static OdGePoint3d* AsOdPoint3d(OdGePoint3d* point, double x, double y, double z)
    {
        OdGePoint3d* result = point;
        Module1.edz(point, x, y, z);
        return result;
    }
    /// <summary>
    /// A null Vector does not throw: the target is set to the zero vector (0, 0, 0). Otherwise the
    /// three components are copied through eeb.
    /// </summary>
    internal static OdGeVector3d* AsOdVector3d(OdGeVector3d* vector, Vector pt)
    {
        OdGeVector3d* result;
        if ((gPoint)pt == null)
        {
            result = vector;
            Module1.eeb(vector, 0, 0, 0);
        }
        else
        {
            result = vector;
            Module1.eeb(vector, ((gPoint)pt).x, ((gPoint)pt).y, ((gPoint)pt).z);
        }
        return result;
    }
    internal static void DebugPoint(double x, double y, double z)
    {
    }
    /// <summary>
    /// Forwards the components to the three-double overload. The Vector form below does the same
    /// after a gPoint cast.
    /// </summary>
    internal static void DebugPoint(gPoint pt)
    {
        Module1.DebugPoint(pt.x, pt.y, pt.z);
    }
    internal static void DebugPoint(Vector pt)
    {
        Module1.DebugPoint(((gPoint)pt).x, ((gPoint)pt).y, ((gPoint)pt).z);
    }
    /// <summary>
    /// The slot holds the IntPtr of a GCHandle. FromIntPtr rebuilds the handle, and Target is cast
    /// to GlobalUtilities. A zero slot makes FromIntPtr throw InvalidOperationException, and a
    /// target of another type makes the cast throw.
    /// </summary>
    [SecuritySafeCritical]
    internal static GlobalUtilities GetGlobalUtilities(GlobalUtilitiesHandle* @this)
    {
        GlobalUtilities result;
        var pointer = new IntPtr((long)*(ulong*)@this);
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        result = (GlobalUtilities)handle.Target;
        return result;
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static GlobalUtilitiesHandle* SetGlobalUtilities(GlobalUtilitiesHandle* @this, GlobalUtilities t)
    {
        GlobalUtilitiesHandle* result;
        var pointer = new IntPtr((long)*(ulong*)@this);
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        handle.Target = t;
        result = @this;
        return result;
    }
    /// <summary>
    /// Resolves the document the same way as GetGlobalUtilities: rebuild the GCHandle from the
    /// slot, then cast Target to vdDocument.
    /// </summary>
    [SecuritySafeCritical]
    internal static vdDocument GetVdDocument(DocumentHandle* @this)
    {
        vdDocument result;
        var pointer = new IntPtr((long)*(ulong*)@this);
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        result = (vdDocument)handle.Target;
        return result;
    }
    /// <summary>
    /// Reads the first word as the protocol-extension pointer without any null check; a cleared
    /// slot yields a null pointer.
    /// </summary>
    internal static OdDbAnnotativeObjectPE* GetAnnotativeObjectPE(NativeBlock002* @this)
    {
        var result = *(ulong*)@this;
        return (OdDbAnnotativeObjectPE*)result;
    }
    internal static void DestroyAnnotativeObjectPE(NativeBlock002* @this)
    {
        Module1.eng(@this);
    }
    /// <summary>
    /// The slot is zeroed first, so its old pointer is dropped without any call on it. Then the raw
    /// object taken from pObject goes to enh. The layer group, viewport record, UCS record and
    /// other Set helpers below follow the same two steps with their own routines.
    /// </summary>
    internal static NativeBlock002* SetAnnotativeObjectPE(NativeBlock002* @this, OdBaseObjectPtr* pObject)
    {
        Module1.ResetBaseObjectPtr((OdBaseObjectPtr*)@this);
        Module1.enh(@this, Module1.GetRxObject(pObject));
        return @this;
    }
    internal static OdLyLayerFilterManager* GetLayerFilterManager(LayerFilterManagerHandle* @this)
    {
        var result = *(ulong*)@this;
        return (OdLyLayerFilterManager*)result;
    }
    internal static void DestroyLayerFilterManager(LayerFilterManagerHandle* @this)
    {
        Module1.eni(@this);
    }
    internal static OdLyLayerGroup* GetLayerGroup(LayerGroupHandle* @this)
    {
        var result = *(ulong*)@this;
        return (OdLyLayerGroup*)result;
    }
    internal static void DestroyLayerGroup(LayerGroupHandle* @this)
    {
        Module1.enj(@this);
    }
    internal static LayerGroupHandle* SetLayerGroup(LayerGroupHandle* @this, OdBaseObjectPtr* pObject)
    {
        Module1.ResetBaseObjectPtr((OdBaseObjectPtr*)@this);
        Module1.enk(@this, Module1.GetRxObject(pObject));
        return @this;
    }
    /// <summary>
    /// Release does not act on the handle directly; it works on the buffer header that
    /// GetBufferHeader derives from it, and passes that header to enf.
    /// </summary>
    internal static void ReleaseLayerFilterHandle(LayerFilterHandle* @this)
    {
        Module1.enf(Module1.GetBufferHeader(@this));
    }
    [SpecialName]
    internal static LayerFilterHandle* AssignLayerFilterHandle(LayerFilterHandle* @this, LayerFilterHandle* source)
    {
        *(ulong*)@this = *(ulong*)source;
        Module1.ReleaseBuffer(Module1.GetBufferHeader(@this));
        return @this;
    }
    internal static OdLyLayerFilter* GetLayerFilter(NativeQueue* @this)
    {
        var result = *(ulong*)@this;
        return (OdLyLayerFilter*)result;
    }
    internal static NativeQueue* SetLayerFilter(NativeQueue* @this, NativeQueue* pObject)
    {
        Module1.enr(@this, Module1.GetLayerFilter(pObject));
        NativeQueue* result = @this;
        return result;
    }
    internal static void DestroyLayerFilter(NativeQueue* @this)
    {
        Module1.enq(@this);
    }
    [SpecialName]
    internal static NativeQueue* AssignLayerFilter(NativeQueue* @this, NativeQueue* pObject)
    {
        Module1.SetBaseObjectPtr((OdBaseObjectPtr*)@this, (OdRxObject*)Module1.GetLayerFilterPointer(pObject));
        Module1.ens(@this);
        return @this;
    }
    internal static NativeQueue* SetLayerFilterPtr(NativeQueue* @this, OdLyLayerFilter* pObject)
    {
        Module1.SetBaseObjectPtr((OdBaseObjectPtr*)@this, (OdRxObject*)pObject);
        Module1.ens(@this);
        return @this;
    }
    internal static NativeQueue* ResetLayerFilter(NativeQueue* @this)
    {
        Module1.ResetBaseObjectPtr((OdBaseObjectPtr*)@this);
        return @this;
    }
    internal static OdDbDatabaseSummaryInfo* GetDatabaseSummaryInfo(NativeBlock012* @this)
    {
        var result = *(ulong*)@this;
        return (OdDbDatabaseSummaryInfo*)result;
    }
    internal static void DestroyDatabaseSummaryInfo(NativeBlock012* @this)
    {
        Module1.ent(@this);
    }
    internal static OdDbEntity_Dumper* GetEntityDumper(NativeBlock019* @this)
    {
        var result = *(ulong*)@this;
        return (OdDbEntity_Dumper*)result;
    }
    internal static void ReleaseEntityDumper(NativeBlock019* @this)
    {
        Module1.enu(@this);
    }
    internal static NativeBlock019* SetEntityDumper(NativeBlock019* @this, OdBaseObjectPtr* pObject)
    {
        Module1.ResetBaseObjectPtr((OdBaseObjectPtr*)@this);
        Module1.env(@this, Module1.GetRxObject(pObject));
        return @this;
    }
    /// <summary>
    /// Returns Target untyped, so any managed object stored through AllocateManagedHandle comes
    /// back as it was stored. A zero slot throws in FromIntPtr.
    /// </summary>
    [SecuritySafeCritical]
    internal static object GetManagedObject(ManagedObjectHandle* @this)
    {
        object result;
        var pointer = new IntPtr((long)*(ulong*)@this);
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        result = handle.Target;
        return result;
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeManagedHandle(ManagedObjectHandle* @this)
    {
        var pointer = new IntPtr((long)*(ulong*)@this);
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        handle.Free();
        *(ulong*)@this = 0;
    }
    /// <summary>
    /// Allocates a normal, unpinned GCHandle, which keeps t alive until the handle is freed, and
    /// stores its value in the slot. Any handle already in the slot is overwritten without being
    /// freed, so a slot must be freed before it is allocated again.
    /// </summary>
    internal static ManagedObjectHandle* AllocateManagedHandle(ManagedObjectHandle* @this, object t)
    {
        var pointer = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(ulong*)@this = (ulong)pointer.ToPointer();
        return @this;
    }
    /// <summary>
    /// Text-style slots follow the same life cycle as the general handle: AllocateTextstyleHandle
    /// stores the value, GetTextstyle casts Target, and FreeTextstyleHandle frees the handle and
    /// zeroes the slot.
    /// </summary>
    [SecuritySafeCritical]
    internal static vdTextstyle GetTextstyle(TextstyleHandle* @this)
    {
        vdTextstyle result;
        var pointer = new IntPtr((long)*(ulong*)@this);
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        result = (vdTextstyle)handle.Target;
        return result;
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeTextstyleHandle(TextstyleHandle* @this)
    {
        var pointer = new IntPtr((long)*(ulong*)@this);
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        handle.Free();
        *(ulong*)@this = 0;
    }
    /// <summary>
    /// As with AllocateManagedHandle, an existing handle in the slot is overwritten, not freed.
    /// </summary>
    internal static TextstyleHandle* AllocateTextstyleHandle(TextstyleHandle* @this, vdTextstyle t)
    {
        var pointer = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(ulong*)@this = (ulong)pointer.ToPointer();
        return @this;
    }
    /// <summary>
    /// Figure slots mirror the text-style trio, with the target cast to vdFigure.
    /// </summary>
    [SecuritySafeCritical]
    internal static vdFigure GetFigure(FigureHandle* @this)
    {
        vdFigure result;
        var pointer = new IntPtr((long)*(ulong*)@this);
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        result = (vdFigure)handle.Target;
        return result;
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeFigureHandle(FigureHandle* @this)
    {
        var pointer = new IntPtr((long)*(ulong*)@this);
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        handle.Free();
        *(ulong*)@this = 0;
    }
    internal static FigureHandle* AllocateFigureHandle(FigureHandle* @this, vdFigure t)
    {
        var pointer = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(ulong*)@this = (ulong)pointer.ToPointer();
        return @this;
    }
    /// <summary>
    /// Each typed array is released through its own header accessor and routine (Fq with enw, Fr
    /// with enz, and so on). The pairings must stay matched: using one type's header with another
    /// type's routine is not what these helpers do.
    /// </summary>
    internal static void ReleaseBinaryDataArray(BinaryDataArray* @this)
    {
        Module1.enw(Module1.GetFqBufferHeader(@this));
    }
    internal static void ReleaseTimeStampArray(TimeStampArray* @this)
    {
        Module1.enz(Module1.GetFrBufferHeader(@this));
    }
    internal static void ReleasePoint3dArray(Point3dArray* @this)
    {
        Module1.eoc(Module1.GetFsBufferHeader(@this));
    }
    internal static void ReleaseDoubleArray(DoubleArray* @this)
    {
        Module1.eof(Module1.GetFtBufferHeader(@this));
    }
    internal static void ReleaseInt64Array(Int64Array* @this)
    {
        Module1.eoi(Module1.GetFuBufferHeader(@this));
    }
    internal static void ReleaseInt32Array(Int32Array* @this)
    {
        Module1.eol(Module1.GetFvBufferHeader(@this));
    }
    internal static void ReleaseInt16Array(Int16Array* @this)
    {
        Module1.eoo(Module1.GetFwBufferHeader(@this));
    }
    internal static void ReleaseSByteArray(SByteArray* @this)
    {
        Module1.eor(Module1.GetFxBufferHeader(@this));
    }
    internal static void ReleaseBoolArray(BoolArray* @this)
    {
        Module1.eou(Module1.GetFyBufferHeader(@this));
    }
    internal static OdDgLineStyleTable* GetDgLineStyleTable(NativeBlock111* @this)
    {
        var result = *(ulong*)@this;
        return (OdDgLineStyleTable*)result;
    }
    internal static void DestroyDgLineStyleTable(NativeBlock111* @this)
    {
        Module1.epg(@this);
    }
    internal static OdDgLineStyleTableRecord* GetDgLineStyleTableRecord(NativeBlock112* @this)
    {
        var result = *(ulong*)@this;
        return (OdDgLineStyleTableRecord*)result;
    }
    /// <summary>
    /// Delegates to AssignLineStyleRecord with the raw object from pObject, with no zeroing here.
    /// </summary>
    internal static NativeBlock112* SetDgLineStyleTableRecord(NativeBlock112* @this, OdBaseObjectPtr* pObject)
    {
        Module1.AssignLineStyleRecord(@this, Module1.GetRxObject(pObject));
        NativeBlock112* result = @this;
        return result;
    }
    /// <summary>
    /// Reads the record pointer from the other holder with GetLineStyleRecord, then stores it
    /// through AssignLineStyleRecord like the Set form above.
    /// </summary>
    internal static NativeBlock112* AssignDgLineStyleTableRecord(NativeBlock112* @this, NativeBlock112* pObject)
    {
        Module1.AssignLineStyleRecord(@this, Module1.GetLineStyleRecord(pObject));
        NativeBlock112* result = @this;
        return result;
    }
    internal static void DestroyDgLineStyleTableRecord(NativeBlock112* @this)
    {
        Module1.epi(@this);
    }
    /// <summary>
    /// Same clear-then-set order as the other Set helpers, but the source is an OdRxObjectPtr, so
    /// the raw object is read with GetRxObjectFromPtr and passed to epk.
    /// </summary>
    internal static NativeBlock112* SetDgLineStyleRxObject(NativeBlock112* @this, OdRxObjectPtr* pObject)
    {
        Module1.ResetBaseObjectPtr((OdBaseObjectPtr*)@this);
        Module1.epk(@this, Module1.GetRxObjectFromPtr(pObject));
        return @this;
    }
    internal static NativeBlock112* ResetDgLineStyleTableRecord(NativeBlock112* @this)
    {
        Module1.ResetBaseObjectPtr((OdBaseObjectPtr*)@this);
        return @this;
    }
    internal static void ReleaseCmObject(NativeMarker* @this)
    {
        Module1.epn(@this);
    }
    internal static NativeMarker* SetCmObject(NativeMarker* @this, OdBaseObjectPtr* pObject)
    {
        Module1.ResetBaseObjectPtr((OdBaseObjectPtr*)@this);
        Module1.epo(@this, Module1.GetRxObject(pObject));
        return @this;
    }
    [SpecialName]
    internal static NativeMarker* AssignCmObject(NativeMarker* @this, NativeMarker* pObject)
    {
        Module1.SetBaseObjectPtr((OdBaseObjectPtr*)@this, (OdRxObject*)Module1.GetDgTableRecord(pObject));
        Module1.epp(@this);
        return @this;
    }
    internal static void ReleaseHaObject(ElementHandle* @this)
    {
        Module1.epu(@this);
    }
    internal static OdDbViewportTableRecord* GetViewportTableRecord(NativeBlock074* @this)
    {
        var result = *(ulong*)@this;
        return (OdDbViewportTableRecord*)result;
    }
    internal static void DestroyViewportTableRecord(NativeBlock074* @this)
    {
        Module1.epz(@this);
    }
    internal static NativeBlock074* SetViewportTableRecord(NativeBlock074* @this, OdBaseObjectPtr* pObject)
    {
        Module1.ResetBaseObjectPtr((OdBaseObjectPtr*)@this);
        Module1.eqa(@this, Module1.GetRxObject(pObject));
        return @this;
    }
    internal static OdDbViewport* GetViewport(NativeBlock072* @this)
    {
        var result = *(ulong*)@this;
        return (OdDbViewport*)result;
    }
    /// <summary>
    /// Viewport and group setters delegate to AssignHgObject or AssignHpObject, with no zeroing
    /// done here.
    /// </summary>
    internal static NativeBlock072* SetViewport(NativeBlock072* @this, OdBaseObjectPtr* pObject)
    {
        Module1.AssignHgObject(@this, Module1.GetRxObject(pObject));
        NativeBlock072* result = @this;
        return result;
    }
    internal static void DestroyViewport(NativeBlock072* @this)
    {
        Module1.eqb(@this);
    }
    internal static NativeBlock072* ResetViewport(NativeBlock072* @this)
    {
        Module1.ResetBaseObjectPtr((OdBaseObjectPtr*)@this);
        return @this;
    }
    internal static OdDbViewTableRecord* GetViewTableRecord(NativeBlock071* @this)
    {
        var result = *(ulong*)@this;
        return (OdDbViewTableRecord*)result;
    }
    internal static void DestroyViewTableRecord(NativeBlock071* @this)
    {
        Module1.eqe(@this);
    }
    internal static NativeBlock071* SetViewTableRecord(NativeBlock071* @this, OdBaseObjectPtr* pObject)
    {
        Module1.ResetBaseObjectPtr((OdBaseObjectPtr*)@this);
        Module1.eqf(@this, Module1.GetRxObject(pObject));
        return @this;
    }
    internal static OdDbUCSTableRecord* GetUcsTableRecord(NativeBlock067* @this)
    {
        var result = *(ulong*)@this;
        return (OdDbUCSTableRecord*)result;
    }
    internal static void DestroyUcsTableRecord(NativeBlock067* @this)
    {
        Module1.eqg(@this);
    }
    internal static NativeBlock067* SetUcsTableRecord(NativeBlock067* @this, OdBaseObjectPtr* pObject)
    {
        Module1.ResetBaseObjectPtr((OdBaseObjectPtr*)@this);
        Module1.eqh(@this, Module1.GetRxObject(pObject));
        return @this;
    }
    internal static OdDbRasterImageDef* GetRasterImageDef(NativeBlock049* @this)
    {
        var result = *(ulong*)@this;
        return (OdDbRasterImageDef*)result;
    }
    internal static void DestroyRasterImageDef(NativeBlock049* @this)
    {
        Module1.eqi(@this);
    }
    internal static NativeBlock049* SetRasterImageDef(NativeBlock049* @this, OdBaseObjectPtr* pObject)
    {
        Module1.ResetBaseObjectPtr((OdBaseObjectPtr*)@this);
        Module1.eqj(@this, Module1.GetRxObject(pObject));
        return @this;
    }
    internal static OdDbMlineStyle* GetMlineStyle(NativeBlock034* @this)
    {
        var result = *(ulong*)@this;
        return (OdDbMlineStyle*)result;
    }
    internal static void DestroyMlineStyle(NativeBlock034* @this)
    {
        Module1.eqk(@this);
    }
    internal static NativeBlock034* SetMlineStyle(NativeBlock034* @this, OdDbMlineStyle* pObject)
    {
        Module1.SetBaseObjectPtr((OdBaseObjectPtr*)@this, (OdRxObject*)pObject);
        Module1.eql(@this);
        return @this;
    }
    /// <summary>
    /// Stores the pointer only. Unlike SetMlineStyle, eql is not called, and mod is not used.
    /// </summary>
    internal static NativeBlock034* SetMlineStyleWithMod(NativeBlock034* @this, OdDbMlineStyle* pObject, OdRxObjMod mod)
    {
        Module1.SetBaseObjectPtr((OdBaseObjectPtr*)@this, (OdRxObject*)pObject);
        return @this;
    }
    internal static OdDbGroup* GetGroup(NativeBlock024* @this)
    {
        var result = *(ulong*)@this;
        return (OdDbGroup*)result;
    }
    internal static NativeBlock024* SetGroup(NativeBlock024* @this, OdBaseObjectPtr* pObject)
    {
        Module1.AssignHpObject(@this, Module1.GetRxObject(pObject));
        NativeBlock024* result = @this;
        return result;
    }
    internal static void DestroyGroup(NativeBlock024* @this)
    {
        Module1.eqm(@this);
    }
    internal static NativeBlock024* ResetGroup(NativeBlock024* @this)
    {
        Module1.ResetBaseObjectPtr((OdBaseObjectPtr*)@this);
        return @this;
    }
    internal static OdDbLayout* GetLayout(NativeWindow* @this)
    {
        var result = *(ulong*)@this;
        return (OdDbLayout*)result;
    }
    /// <summary>
    /// Delegates to the AssignLayout overload that takes a raw object, not to the
    /// NativeWindow-to-NativeWindow form shown below.
    /// </summary>
    internal static NativeWindow* SetLayout(NativeWindow* @this, OdBaseObjectPtr* pObject)
    {
        Module1.AssignLayout(@this, Module1.GetRxObject(pObject));
        NativeWindow* result = @this;
        return result;
    }
    internal static void DestroyLayout(NativeWindow* @this)
    {
        Module1.eqq(@this);
    }
    internal static NativeWindow* SetLayoutObject(NativeWindow* @this, OdBaseObjectPtr* pObject)
    {
        Module1.ResetBaseObjectPtr((OdBaseObjectPtr*)@this);
        Module1.eqs(@this, Module1.GetRxObject(pObject));
        return @this;
    }
    [SpecialName]
    internal static NativeWindow* AssignLayout(NativeWindow* @this, NativeWindow* pObject)
    {
        Module1.SetBaseObjectPtr((OdBaseObjectPtr*)@this, (OdRxObject*)Module1.GetLayout(pObject));
        Module1.eqt(@this);
        return @this;
    }
    internal static NativeWindow* ResetLayout(NativeWindow* @this)
    {
        Module1.ResetBaseObjectPtr((OdBaseObjectPtr*)@this);
        return @this;
    }
    internal static OdDbLayerTableRecord* GetLayerTableRecord(NativeBlock027* @this)
    {
        var result = *(ulong*)@this;
        return (OdDbLayerTableRecord*)result;
    }
    internal static void DestroyLayerTableRecord(NativeBlock027* @this)
    {
        Module1.equ(@this);
    }
    internal static NativeBlock027* SetLayerTableRecord(NativeBlock027* @this, OdBaseObjectPtr* pObject)
    {
        Module1.ResetBaseObjectPtr((OdBaseObjectPtr*)@this);
        Module1.eqv(@this, Module1.GetRxObject(pObject));
        return @this;
    }
    internal static OdDbDictionaryIterator* GetDictionaryIterator(NativeBlock014* @this)
    {
        var result = *(ulong*)@this;
        return (OdDbDictionaryIterator*)result;
    }
    internal static void DestroyDictionaryIterator(NativeBlock014* @this)
    {
        Module1.eqw(@this);
    }
    internal static OdDbSymbolTableIterator* GetSymbolTableIterator(NativeBlock061* @this)
    {
        var result = *(ulong*)@this;
        return (OdDbSymbolTableIterator*)result;
    }
    internal static void DestroySymbolTableIterator(NativeBlock061* @this)
    {
        Module1.eqx(@this);
    }
    internal static OdDbSortentsTable* GetSortentsTable(NativeBlock057* @this)
    {
        var result = *(ulong*)@this;
        return (OdDbSortentsTable*)result;
    }
    internal static void DestroySortentsTable(NativeBlock057* @this)
    {
        Module1.eqy(@this);
    }
    internal static OdDbObjectIterator* GetObjectIterator(NativeBlock035* @this)
    {
        var result = *(ulong*)@this;
        return (OdDbObjectIterator*)result;
    }
    internal static void DestroyObjectIterator(NativeBlock035* @this)
    {
        Module1.eqz(@this);
    }
    internal static OdDbSymbolTableRecord* GetSymbolTableRecord(NativeBlock062* @this)
    {
        var result = *(ulong*)@this;
        return (OdDbSymbolTableRecord*)result;
    }
    internal static void DestroySymbolTableRecord(NativeBlock062* @this)
    {
        Module1.era(@this);
    }
    internal static NativeBlock062* SetSymbolTableRecord(NativeBlock062* @this, OdBaseObjectPtr* pObject)
    {
        Module1.ResetBaseObjectPtr((OdBaseObjectPtr*)@this);
        Module1.erb(@this, Module1.GetRxObject(pObject));
        return @this;
    }
    internal static OdDbEntity* GetEntity(NativeToken* @this)
    {
        var result = *(ulong*)@this;
        return (OdDbEntity*)result;
    }
    /// <summary>
    /// Delegates to the raw-object AssignEntity. The entity-to-entity overload below instead copies
    /// the pointer and calls erg.
    /// </summary>
    internal static NativeToken* SetEntityHandle(NativeToken* @this, OdBaseObjectPtr* pObject)
    {
        Module1.AssignEntity(@this, Module1.GetRxObject(pObject));
        NativeToken* result = @this;
        return result;
    }
    internal static void DestroyEntity(NativeToken* @this)
    {
        Module1.erd(@this);
    }
    internal static NativeToken* SetEntityObject(NativeToken* @this, OdBaseObjectPtr* pObject)
    {
        Module1.ResetBaseObjectPtr((OdBaseObjectPtr*)@this);
        Module1.erf(@this, Module1.GetRxObject(pObject));
        return @this;
    }
    [SpecialName]
    internal static NativeToken* AssignEntity(NativeToken* @this, NativeToken* pObject)
    {
        Module1.SetBaseObjectPtr((OdBaseObjectPtr*)@this, (OdRxObject*)Module1.GetEntity(pObject));
        Module1.erg(@this);
        return @this;
    }
    internal static NativeToken* ResetEntity(NativeToken* @this)
    {
        Module1.ResetBaseObjectPtr((OdBaseObjectPtr*)@this);
        return @this;
    }
    /// <summary>
    /// Release is done on the Cc buffer header derived from the holder, and that header is passed
    /// to erm.
    /// </summary>
    internal static void ReleaseCcObject(NativeBuffer* @this)
    {
        Module1.erm(Module1.GetCcBufferHeader(@this));
    }
    /// <summary>
    /// Order of steps: r takes the source's first word, then source is given the fresh value
    /// ero(ern()), and only then does ReleaseCcBuffer run on the header of source's new value. The
    /// buffer r received is not passed to the release call.
    /// </summary>
    internal static NativeBuffer* AssignCcWithRelease(NativeBuffer* r, NativeBuffer* source)
    {
        *(ulong*)r = *(ulong*)source;
        *(ulong*)source = Module1.ero(Module1.ern());
        Module1.ReleaseCcBuffer(Module1.GetCcBufferHeader(source));
        return r;
    }
    [SpecialName]
    internal static NativeBuffer* AssignCc(NativeBuffer* @this, NativeBuffer* source)
    {
        *(ulong*)@this = *(ulong*)source;
        Module1.ReleaseCcBuffer(Module1.GetCcBufferHeader(@this));
        return @this;
    }
    internal static void ReleaseCaObject(Point2dArray* @this)
    {
        Module1.epr(Module1.GetCaBufferHeader(@this));
    }
    /// <summary>
    /// Same copy-then-release order as AssignCc, using the Ca header and ReleaseCaBuffer.
    /// </summary>
    [SpecialName]
    internal static Point2dArray* AssignCa(Point2dArray* @this, Point2dArray* source)
    {
        *(ulong*)@this = *(ulong*)source;
        Module1.ReleaseCaBuffer(Module1.GetCaBufferHeader(@this));
        return @this;
    }
    internal static OdDbDatabase* GetDatabase(NativeCursor* @this)
    {
        var result = *(ulong*)@this;
        return (OdDbDatabase*)result;
    }
    /// <summary>
    /// Same read as GetDatabase: the first word is cast to OdDbDatabase.
    /// </summary>
    internal static OdDbDatabase* GetDatabaseHandle(NativeCursor* @this)
    {
        var result = *(ulong*)@this;
        return (OdDbDatabase*)result;
    }
    internal static void DestroyDatabase(NativeCursor* @this)
    {
        Module1.ert(@this);
    }
    [SpecialName]
    internal static NativeCursor* AssignDatabase(NativeCursor* @this, NativeCursor* pObject)
    {
        Module1.SetBaseObjectPtr((OdBaseObjectPtr*)@this, (OdRxObject*)Module1.GetDatabase(pObject));
        Module1.eru(@this);
        return @this;
    }
    internal static NativeCursor* SetDatabase(NativeCursor* @this, OdDbDatabase* pObject)
    {
        Module1.SetBaseObjectPtr((OdBaseObjectPtr*)@this, (OdRxObject*)pObject);
        Module1.eru(@this);
        return @this;
    }
    internal static OdDbLinetypeTableRecord* GetLinetypeTableRecord(NativeBlock030* @this)
    {
        var result = *(ulong*)@this;
        return (OdDbLinetypeTableRecord*)result;
    }
    internal static void DestroyLinetypeTableRecord(NativeBlock030* @this)
    {
        Module1.erv(@this);
    }
    internal static NativeBlock030* SetLinetypeTableRecord(NativeBlock030* @this, OdBaseObjectPtr* pObject)
    {
        Module1.ResetBaseObjectPtr((OdBaseObjectPtr*)@this);
        Module1.erw(@this, Module1.GetRxObject(pObject));
        return @this;
    }
    internal static OdDbTextStyleTableRecord* GetTextStyleTableRecord(NativeRecord* @this)
    {
        var result = *(ulong*)@this;
        return (OdDbTextStyleTableRecord*)result;
    }
    /// <summary>
    /// Delegates to AssignTextStyleObject with the raw object from pObject.
    /// </summary>
    internal static NativeRecord* SetTextStyleTableRecord(NativeRecord* @this, OdBaseObjectPtr* pObject)
    {
        Module1.AssignTextStyleObject(@this, Module1.GetRxObject(pObject));
        NativeRecord* result = @this;
        return result;
    }
    internal static void DestroyTextStyleTableRecord(NativeRecord* @this)
    {
        Module1.ery(@this);
    }
    /// <summary>
    /// Zeroes the slot and then hands pObject's raw object to esa, so the holder ends up with
    /// pObject's record and is not left empty.
    /// </summary>
    internal static NativeRecord* ResetTextStyleTableRecord(NativeRecord* @this, OdBaseObjectPtr* pObject)
    {
        Module1.ResetBaseObjectPtr((OdBaseObjectPtr*)@this);
        Module1.esa(@this, Module1.GetRxObject(pObject));
        return @this;
    }
}
