/*
 * Bridges managed code and native drawing-database objects held behind raw pointers. Most members
 * follow one slot pattern. A Get method reads the first 64-bit word of a handle block as a typed
 * object pointer. Most Assign methods clear the slot through ResetBaseObjectPtr and then pass the
 * slot and the source object to a per-type helper, returning the handle so calls chain. Release
 * chains for streams, OLE frames and geometry surfaces recast step by step toward a base type and
 * end in one native call. Other helpers pack transparency words, recover managed objects from
 * GCHandle values, test boxed values for exact types and compute an ellipse angle.
 */
using std;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;

internal partial class Module1
{
    /// <summary>
    /// WriteTransparencyMethod overwrites the whole 32-bit word with method 0, so the top byte and
    /// the alpha byte both end up zero. The same pointer is returned so the reset can be chained
    /// into another call.
    /// </summary>
    internal static unsafe OdCmTransparency* ResetTransparency(OdCmTransparency* a)
    {
        WriteTransparencyMethod(a, 0);
        return a;
    }

    /// <summary>
    /// WriteTransparencyAlpha packs the alpha, and the same pointer is returned for chaining. Any
    /// method or alpha written earlier is lost, because the whole int is replaced rather than one
    /// byte.
    /// </summary>
    internal static unsafe OdCmTransparency* SetTransparencyAlpha(OdCmTransparency* a, byte alpha)
    {
        WriteTransparencyAlpha(a, alpha);
        return a;
    }

    /// <summary>
    /// Writes the full int, not only the alpha byte. The low byte takes alpha and 33554432 (2
    /// &lt;&lt; 24) sets the top byte to 2, leaving the middle two bytes zero. Example: alpha 128
    /// stores 33554560 (0x02000080). This layout expects the packed word to be the first four bytes
    /// of the struct.
    /// </summary>
    internal static unsafe void WriteTransparencyAlpha(OdCmTransparency* a, byte alpha)
    {
        *((int*)a) = alpha | 33554432;
    }

    /// <summary>
    /// Puts the method value in the top byte by shifting it left 24 bits and zeroes the low 24
    /// bits, so any alpha written before is discarded. Example: method 1 stores 16777216
    /// (0x01000000). Shifts never raise overflow in C#, so method values of 128 or more simply make
    /// the stored int negative.
    /// </summary>
    internal static unsafe void WriteTransparencyMethod(OdCmTransparency* a, OdCmTransparency.transparencyMethod method)
    {
        *((int*)a) = (int)method << 24;
    }

    /// <summary>
    /// p goes straight to odrxFree with no null check or bookkeeping of its own here.
    /// </summary>
    internal static unsafe void FreeUnmanagedMemory(void* p)
    {
        odrxFree(p);
    }

    /// <summary>
    /// First link of the flat-memory-stream release chain. Each step only changes the static
    /// pointer type, from OdFlatMemStream to FlatMemStreamBase to StreamBaseHandle to OdStreamBuf,
    /// and delegates upward. The only real work is the final lha call on the OdRxObject view, so
    /// entering the chain at any level reaches the same call.
    /// </summary>
    internal static unsafe void ReleaseFlatMemStream(OdFlatMemStream* a)
    {
        ReleaseFlatMemStreamBase((FlatMemStreamBase*)a);
    }

    internal static unsafe void ReleaseFlatMemStreamBase(FlatMemStreamBase* a)
    {
        ReleaseStreamBaseHandle((StreamBaseHandle*)a);
    }

    internal static unsafe void ReleaseStreamBaseHandle(StreamBaseHandle* a)
    {
        ReleaseStreamBuffer((OdStreamBuf*)a);
    }

    /// <summary>
    /// End of the stream chain: the buffer is viewed as an OdRxObject and handed to lha.
    /// </summary>
    internal static unsafe void ReleaseStreamBuffer(OdStreamBuf* a)
    {
        lha((OdRxObject*)a);
    }

    /// <summary>
    /// Maps the ellipse angle sa to the angle of a point on a circle of radius majorlen that shares
    /// the ellipse point's x coordinate. Only the x of getEllipsePointOnAngle's result is used. The
    /// y value is rebuilt from the circle, and its sign comes from sa.
    /// </summary>
    internal static unsafe double getEllipseSpecialAngle(SaveDrawingContext* context, double sa, double majorlen, double minorlen)
    {
        double x;
        double y;
        GlobalsInterRop instance = null;
        // The GlobalsInterRop instance comes from the drawing context through iay. It is used only
        // for the getEllipsePointOnAngle call below.
        instance = iay((IvdrawDocument_CreateObject*)context);
        // sa is normalized by FixAngle with a 1e-6 tolerance before any use. Both the point lookup
        // and the later test sa > π therefore see the normalized angle, not the raw input.
        sa = FixAngle(sa, 1E-06);
        x = instance.getEllipsePointOnAngle(sa, majorlen, minorlen).x;
        y = 0.0;
        // When x matches majorlen within 1e-7, y stays 0 and sqrt is skipped. This stops a
        // rounding case where x slightly exceeds majorlen from taking the square root of a
        // negative number. Example: majorlen 2 and x 1 give y = sqrt(4 − 1) ≈ 1.732.
        if (!AreEqual(majorlen, x, 1E-07))
        {
            y = sqrt(majorlen * majorlen - x * x);
        }
        // sqrt always gives a non-negative y, so the lower half is recovered from sa itself:
        // angles past π flip y negative. Example: majorlen 2, x 1 and sa beyond π give y ≈ −1.732.
        if (sa > 3.1415926535898)
        {
            y = y * -1.0;
        }
        // Points on the vertical axis snap exactly to π/2 or 3π/2 using a 1e-8 tolerance, instead
        // of taking atan2's result near x = 0.
        if (AreEqual(x, 0.0, 1E-08))
        {
            if (y > 0.0)
            {
                return 1.5707963267948;
            }
            return 4.7123889803844;
        }
        // Points on the horizontal axis snap to 0 or π. These axis cases return values in [0, 2π).
        // The atan2 path below returns values in (−π, π], so a lower-half point off the axes comes
        // back negative.
        if (AreEqual(y, 0.0, 1E-08))
        {
            if (x > 0.0)
            {
                return 0.0;
            }
            return 3.1415926535898;
        }
        // General case. Example: majorlen 2, x 1 and y 1.732 give about 1.0472 (60 degrees). With
        // y at −1.732 the result is about −1.0472.
        return atan2(y, x);
    }

    /// <summary>
    /// Returns true only when the curve is a hatch figure with non-null HatchProperties whose
    /// FillMode is VdFillModeImage. A null curve, a curve of another kind and missing properties
    /// all give false. The U1 marshalling sends the bool to native callers as a single byte, as on
    /// each predicate in this class.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsvdCurveHatchFillImage(vdCurve curve)
    {
        // The as-cast yields null both for a null curve and for a curve that is not a hatch
        // figure, so the one check below covers both cases.
        IvdHatchFigure hatchFigure = curve as IvdHatchFigure;
        if (hatchFigure == null)
        {
            return false;
        }
        // Properties are checked before FillMode is read, so a hatch without properties answers
        // false instead of throwing.
        if (hatchFigure.HatchProperties == null)
        {
            return false;
        }
        VdConstFill fillMode = hatchFigure.HatchProperties.FillMode;
        if (fillMode == VdConstFill.VdFillModeImage)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Zeroes the first eight bytes of the referenced value and returns the same pointer, so fresh
    /// storage can be initialized inside an expression.
    /// </summary>
    internal static unsafe Int64Ref* ClearInt64Value(Int64Ref* a)
    {
        *(long*)a = 0L;
        return a;
    }

    /// <summary>
    /// Returns whatever class pointer the static field cwx holds at call time.
    /// GetOle2FrameProtocolClass below reads the same field.
    /// </summary>
    internal static unsafe OdRxClass* GetProtocolClass()
    {
        OdRxClass* result = cwx;
        return result;
    }

    internal static unsafe OdRxClass* GetOle2FrameProtocolClass(VdDbOle2Frame* a)
    {
        OdRxClass* result = cwx;
        return result;
    }

    /// <summary>
    /// The frame and the protocol class go to icm, and icm's object pointer is returned unchanged.
    /// </summary>
    internal static unsafe OdRxObject* GetOle2FrameProtocolObject(VdDbOle2Frame* a, OdRxClass* protocolClass)
    {
        OdRxObject* result = icm(a, protocolClass);
        return result;
    }

    /// <summary>
    /// Release chain for OLE frames. The pointer is recast from OdDbOle2Frame to OdDbOleFrame, then
    /// OdDbFrame, then OdDbEntity, and ends in lsv on the OdDbObject view. Each level only recasts,
    /// so starting at any level reaches the same lsv call.
    /// </summary>
    internal static unsafe void ReleaseDbOle2Frame(OdDbOle2Frame* a)
    {
        ReleaseDbOleFrame((OdDbOleFrame*)a);
    }

    internal static unsafe void ReleaseDbOleFrame(OdDbOleFrame* a)
    {
        ReleaseDbFrame((OdDbFrame*)a);
    }

    internal static unsafe void ReleaseDbFrame(OdDbFrame* a)
    {
        ReleaseDbFrameEntity((OdDbEntity*)a);
    }

    internal static unsafe void ReleaseDbFrameEntity(OdDbEntity* a)
    {
        lsv((OdDbObject*)a);
    }

    /// <summary>
    /// Writes the frame to a DWG filer by recasting it to OdDbOle2Frame and calling lzv. lzv's
    /// OdResult is returned as is, so any failure shows up only through that code.
    /// </summary>
    internal static unsafe OdResult SaveOle2FrameToDwg(VdDbOle2Frame* a, OdDbDwgFiler* pFiler)
    {
        OdResult odResult = lzv((OdDbOle2Frame*)a, pFiler);
        OdResult result = odResult;
        return result;
    }

    /// <summary>
    /// DXF counterpart of the DWG writer. It calls lzx and passes its OdResult straight through.
    /// </summary>
    internal static unsafe OdResult SaveOle2FrameToDxf(VdDbOle2Frame* a, OdDbDxfFiler* pFiler)
    {
        OdResult odResult = lzx((OdDbOle2Frame*)a, pFiler);
        OdResult result = odResult;
        return result;
    }

    /// <summary>
    /// Flat stream handles join the memory-stream release chain above and end in the same lha call.
    /// </summary>
    internal static unsafe void ReleaseFlatStreamHandle(FlatStreamHandle* a)
    {
        ReleaseFlatMemStream((OdFlatMemStream*)a);
    }

    /// <summary>
    /// The map handle is treated as a TreeContainer and cleared through ClearTreeContainer.
    /// </summary>
    internal static unsafe void ClearTreeMapHandle(TreeMapHandle* a)
    {
        ClearTreeContainer((TreeContainer*)a);
    }

    /// <summary>
    /// Geometry release chain: the plane is recast to OdGePlanarEnt, then OdGeSurface, and ends in
    /// lxc on the OdGeEntity3d view.
    /// </summary>
    internal static unsafe void ReleaseGePlane(OdGePlane* a)
    {
        ReleaseGePlanarEntity((OdGePlanarEnt*)a);
    }

    internal static unsafe void ReleaseGePlanarEntity(OdGePlanarEnt* a)
    {
        ReleaseGeSurface((OdGeSurface*)a);
    }

    internal static unsafe void ReleaseGeSurface(OdGeSurface* a)
    {
        lxc((OdGeEntity3d*)a);
    }

    /// <summary>
    /// Each Is predicate in this group tests the exact runtime type of a boxed value, and no
    /// numeric conversion takes place. A boxed int 5 makes IsInt32 true but IsInt16, IsUInt32,
    /// IsDouble and IsDecimal false. A null argument gives false in every one of them.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsString(object u)
    {
        if (u is string)
        {
            return true;
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDouble(object u)
    {
        return u is double;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDecimal(object u)
    {
        return u is decimal;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInt16(object u)
    {
        return u is short;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsUInt16(object u)
    {
        return u is ushort;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsBoolean(object u)
    {
        return u is bool;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsByte(object u)
    {
        return u is byte;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSByte(object u)
    {
        return u is sbyte;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInt32(object u)
    {
        return u is int;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsUInt32(object u)
    {
        return u is uint;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsVdHandle(object u)
    {
        return u as vdHandle != null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsGPoint(object u)
    {
        return u as gPoint != null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsByteArray(object u)
    {
        return u is ByteArray;
    }

    /// <summary>
    /// ihq receives the container, the caller-supplied result slot b and the value pointer passed
    /// through ForwardSizeTPointer. b is then returned. The result is whatever ihq wrote into b's
    /// storage; this method allocates nothing itself.
    /// </summary>
    internal static unsafe TreeNodeRef* InsertIntoTreeMap(TreeMapHandle* a, TreeNodeRef* b, TreeValueRef* _Val)
    {
        ihq((TreeContainer*)a, b, ForwardSizeTPointer(_Val));
        TreeNodeRef* result = b;
        return result;
    }

    /// <summary>
    /// Inequality is the negation of IsSameListIterator, so the two comparisons can never both be
    /// true or both be false for the same pair.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsTreeIteratorNotEqual(TreeIteratorRef* a, TreeIteratorRef* _Right)
    {
        return !IsSameListIterator(a, _Right);
    }

    /// <summary>
    /// b is filled with an iterator built from the node ihr returns for the key, together with the
    /// container's head pointer from ListHeadPointer. b is then returned as the result.
    /// </summary>
    internal static unsafe TreeHeadRef* EmplaceTreeKey(TreeContainer* a, TreeHeadRef* b, int* _Keyval)
    {
        InitializeNodeIterator(b, ihr(a, _Keyval), ListHeadPointer(a));
        TreeHeadRef* result = b;
        return result;
    }

    /// <summary>
    /// The node pointer is read from the first word of the head (as a wn pointer) and passed with
    /// the head itself to InitializeNodeIterator. The iterator is written into b.
    /// </summary>
    internal static unsafe TreeHeadRef* InsertTreeHead(TreeContainer* a, TreeHeadRef* b)
    {
        TreeRootRef* root = ListHeadPointer(a);
        InitializeNodeIterator(b, *(wn**)root, root);
        TreeHeadRef* result = b;
        return result;
    }

    /// <summary>
    /// The head is passed twice to iht: once as the root pointer and once, through
    /// ListHeadAsNodePointer, as a node pointer.
    /// </summary>
    internal static unsafe void ClearTreeContainer(TreeContainer* a)
    {
        TreeRootRef* root = ListHeadPointer(a);
        iht(root, ListHeadAsNodePointer(a));
    }

    /// <summary>
    /// Reads the first 64-bit word of the block as a GCHandle in IntPtr form and casts its Target.
    /// Converting IntPtr.Zero to GCHandle throws InvalidOperationException. A Target of another
    /// type throws InvalidCastException, and a null Target returns null. The handle is only read,
    /// never freed, so ownership stays with the code that stored it.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe vdMText GetMTextFromGcHandle(MTextGcHandle* a)
    {
        vdMText vdMText;
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle gCHandle = (GCHandle)ptr;
        vdMText = (vdMText)gCHandle.Target;
        return vdMText;
    }

    /// <summary>
    /// Same steps as the vdMText reader, producing a vdSelection. GetSelectionFromGcHandleRef below
    /// performs identical steps.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe vdSelection GetSelectionFromGcHandle(SelectionGcHandle* a)
    {
        vdSelection vdSelection;
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle gCHandle = (GCHandle)ptr;
        vdSelection = (vdSelection)gCHandle.Target;
        return vdSelection;
    }

    [SecuritySafeCritical]
    internal static unsafe vdSelection GetSelectionFromGcHandleRef(SelectionGcHandle* a)
    {
        vdSelection vdSelection;
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle gCHandle = (GCHandle)ptr;
        vdSelection = (vdSelection)gCHandle.Target;
        return vdSelection;
    }

    /// <summary>
    /// Same GCHandle read, producing the GlobalsInterRop instance that other code passes around
    /// through native structures.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe GlobalsInterRop GetGlobalsFromGcHandle(GlobalsGcHandle* a)
    {
        GlobalsInterRop globalsInterRop;
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle gCHandle = (GCHandle)ptr;
        globalsInterRop = (GlobalsInterRop)gCHandle.Target;
        return globalsInterRop;
    }

    /// <summary>
    /// Slot reader: the first 64-bit word of the block is reinterpreted as the object pointer.
    /// Neither the type nor null is checked here. Each Get...Pointer method below reads its slot
    /// the same way.
    /// </summary>
    internal static unsafe OdDbSubDMesh* GetSubDMeshPointer(NativeBlock060* a)
    {
        OdDbSubDMesh* result = (OdDbSubDMesh*)*((long*)a);
        return result;
    }

    /// <summary>
    /// Slot writer: the slot is emptied with ResetBaseObjectPtr first, then ggm receives the slot
    /// and the object GetRxObjectFromPtr extracts from pObject. Every Assign...Pointer method here
    /// that takes an OdRxObjectPtr keeps this reset-then-store order, each with its own store
    /// helper.
    /// </summary>
    internal static unsafe NativeBlock060* AssignSubDMeshPointer(NativeBlock060* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        ggm(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbHatch* GetHatchPointer2(HatchHandle* a)
    {
        OdDbHatch* result = (OdDbHatch*)*((long*)a);
        return result;
    }

    internal static unsafe HatchHandle* AssignHatchPointer(HatchHandle* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        giw(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    /// <summary>
    /// The buffer header obtained by HatchBufferHeader is handed to iij.
    /// </summary>
    internal static unsafe void ReleaseStringHandle(StringHandle* a)
    {
        iij(HatchBufferHeader(a));
    }

    /// <summary>
    /// iil(iik()) is written into the first word, and whatever the slot held before is overwritten
    /// without any release call. ReleaseHatchBufferRef then runs on HatchBufferHeader(a), after the
    /// store.
    /// </summary>
    internal static unsafe StringHandle* CreateStringHandle(StringHandle* a)
    {
        *((long*)a) = iil(iik());
        ReleaseHatchBufferRef(HatchBufferHeader(a));
        return a;
    }

    /// <summary>
    /// Despite the Get name, the index comes from AppendEntityColor. Each call therefore goes
    /// through that append, and calling it twice with the same color makes two append calls.
    /// </summary>
    internal static unsafe uint GetEntityColorIndex(EntityColorArray* a, OdCmEntityColor* value)
    {
        uint result = AppendEntityColor(a, value);
        return result;
    }

    /// <summary>
    /// Same as the entity-color variant: the returned index is AppendColor's result for value.
    /// </summary>
    internal static unsafe uint GetColorIndex(ColorArray* a, OdCmColor* value)
    {
        uint result = AppendColor(a, value);
        return result;
    }

    /// <summary>
    /// The order matters here: the pointer is read only after EnsureColorsUnshared has run. It
    /// therefore reflects the buffer left in place by that call.
    /// </summary>
    internal static unsafe OdCmColor* GetColorPointer(ColorArray* a)
    {
        EnsureColorsUnshared(a);
        OdCmColor* result = ReadColorPointer(a);
        return result;
    }

    internal static unsafe NativeBlock038* AssignPqObjectPointer(NativeBlock038* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        ggf(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbUnderlayDefinition* GetUnderlayDefinitionPointer(NativeBlock068* a)
    {
        OdDbUnderlayDefinition* result = (OdDbUnderlayDefinition*)*((long*)a);
        return result;
    }

    /// <summary>
    /// The whole slot goes to ija, rather than being emptied through ResetBaseObjectPtr as the
    /// pointer-returning release methods do.
    /// </summary>
    internal static unsafe void ReleaseUnderlayDefinition(NativeBlock068* a)
    {
        ija(a);
    }

    /// <summary>
    /// Unlike the OdRxObjectPtr overloads, this one takes an OdBaseObjectPtr and extracts the
    /// object with GetRxObject. The object is handed to ijb after the reset.
    /// </summary>
    internal static unsafe NativeBlock068* AssignUnderlayDefinitionPointer(NativeBlock068* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        ijb(a, GetRxObject(pObject));
        return a;
    }

    internal static unsafe NativeBlock039* AssignUnderlayObjectRef(NativeBlock039* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        ggh(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbUnderlayReference* GetUnderlayReferencePointer(NativeBlock069* a)
    {
        OdDbUnderlayReference* result = (OdDbUnderlayReference*)*((long*)a);
        return result;
    }

    /// <summary>
    /// Reads the slot exactly as GetUnderlayReferencePointer does.
    /// </summary>
    internal static unsafe OdDbUnderlayReference* GetUnderlayReferenceHandle(NativeBlock069* a)
    {
        OdDbUnderlayReference* result = (OdDbUnderlayReference*)*((long*)a);
        return result;
    }

    internal static unsafe void ReleaseUnderlayReference(NativeBlock069* a)
    {
        ijc(a);
    }

    internal static unsafe NativeBlock069* AssignUnderlayReferencePointer(NativeBlock069* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        ijd(a, GetRxObject(pObject));
        return a;
    }

    internal static unsafe OdRxRasterServices* GetRasterServicesPointer(RasterServicesHandle* a)
    {
        OdRxRasterServices* result = (OdRxRasterServices*)*((long*)a);
        return result;
    }

    /// <summary>
    /// ije receives the whole RasterServicesHandle, in the same way ija and ijc take their underlay
    /// slots.
    /// </summary>
    internal static unsafe void ReleaseRasterServices(RasterServicesHandle* a)
    {
        ije(a);
    }

    internal static unsafe RasterServicesHandle* AssignRasterServicesPointer(RasterServicesHandle* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        ijf(a, GetRxObject(pObject));
        return a;
    }

    internal static unsafe OdDbDatabaseSummaryInfo* GetSummaryInfoPointer(NativeBlock012* a)
    {
        OdDbDatabaseSummaryInfo* result = (OdDbDatabaseSummaryInfo*)*((long*)a);
        return result;
    }

    internal static unsafe OdDbHelix* GetHelixPointer(NativeBlock025* a)
    {
        OdDbHelix* result = (OdDbHelix*)*((long*)a);
        return result;
    }

    internal static unsafe NativeBlock025* AssignHelixPointer(NativeBlock025* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        ggw(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbSpatialFilter* GetSpatialFilterPointer(NativeBlock058* a)
    {
        OdDbSpatialFilter* result = (OdDbSpatialFilter*)*((long*)a);
        return result;
    }

    internal static unsafe NativeBlock058* AssignSpatialFilterPointer(NativeBlock058* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        ghl(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdLyLayerGroup* GetLayerGroupPointer(LayerGroupHandle* a)
    {
        OdLyLayerGroup* result = (OdLyLayerGroup*)*((long*)a);
        return result;
    }

    internal static unsafe LayerGroupHandle* AssignLayerGroupPointer(LayerGroupHandle* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        enk(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdLyLayerFilter* GetLayerFilterPointer2(NativeQueue* a)
    {
        OdLyLayerFilter* result = (OdLyLayerFilter*)*((long*)a);
        return result;
    }

    internal static unsafe NativeQueue* AssignLayerFilterPointer(NativeQueue* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        ijh(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbWipeout* GetWipeoutPointer(NativeBlock075* a)
    {
        OdDbWipeout* result = (OdDbWipeout*)*((long*)a);
        return result;
    }

    internal static unsafe NativeBlock075* AssignWipeoutPointer(NativeBlock075* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        gha(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbMline* GetMlinePointer(NativeBlock033* a)
    {
        OdDbMline* result = (OdDbMline*)*((long*)a);
        return result;
    }

    internal static unsafe NativeBlock033* AssignMlinePointer(NativeBlock033* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        gil(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    /// <summary>
    /// iji takes the value, and then gti's count minus one is returned, which is the index of the
    /// last position after the call. Example: if gti reports 3, the method returns 2.
    /// </summary>
    internal static unsafe uint AddMlineSegmentIndex(MLSegmentArray* a, OdMLSegment* value)
    {
        iji(a, value);
        uint result = gti(a) - 1;
        return result;
    }

    internal static unsafe NativeBlock053* AssignEntityRef(NativeBlock053* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        ghr(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe NativeBlock048* AssignDocumentRef(NativeBlock048* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        ghv(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe NativeBlock013* AssignRefObjectPointer(NativeBlock013* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        gjv(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe RkObjectHandle* AssignRkObjectPointer(RkObjectHandle* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        gkd(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe RmObjectHandle* AssignRmObjectPointer(RmObjectHandle* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        gkh(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbDimension* GetDimensionPointer2(DimensionHandle* a)
    {
        OdDbDimension* result = (OdDbDimension*)*((long*)a);
        return result;
    }

    /// <summary>
    /// The slot is not passed through ResetBaseObjectPtr here. ResetObjectReference receives the
    /// slot together with the object GetRxObject takes from pObject.
    /// </summary>
    internal static unsafe DimensionHandle* AssignDimensionFromBase(DimensionHandle* a, OdBaseObjectPtr* pObject)
    {
        ResetObjectReference(a, GetRxObject(pObject));
        DimensionHandle* result = a;
        return result;
    }

    /// <summary>
    /// The slot is emptied through ResetBaseObjectPtr and the same handle is returned, ready to be
    /// assigned again.
    /// </summary>
    internal static unsafe DimensionHandle* ReleaseDimensionRef(DimensionHandle* a)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        return a;
    }

    internal static unsafe OdDb3dPolyline* GetPolyline3dPointer(Polyline3dHandle2* a)
    {
        OdDb3dPolyline* result = (OdDb3dPolyline*)*((long*)a);
        return result;
    }

    internal static unsafe Polyline3dHandle2* AssignPolyline3dPointer(Polyline3dHandle2* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        gkf(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbFaceRecord* GetFaceRecordPointer(NativeBlock021* a)
    {
        OdDbFaceRecord* result = (OdDbFaceRecord*)*((long*)a);
        return result;
    }

    internal static unsafe NativeBlock021* AssignFaceRecordPointer(NativeBlock021* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        gjp(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbPolyFaceMesh* GetPolyFaceMeshPointer(NativeBlock042* a)
    {
        OdDbPolyFaceMesh* result = (OdDbPolyFaceMesh*)*((long*)a);
        return result;
    }

    internal static unsafe NativeBlock042* AssignPolyFaceMeshPointer(NativeBlock042* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        gid(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbPolyFaceMeshVertex* GetPolyFaceMeshVertexPointer(NativeBlock043* a)
    {
        OdDbPolyFaceMeshVertex* result = (OdDbPolyFaceMeshVertex*)*((long*)a);
        return result;
    }

    internal static unsafe NativeBlock043* AssignPolyFaceMeshVertexPointer(NativeBlock043* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        gif(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbEllipse* GetEllipsePointer(NativeBlock018* a)
    {
        OdDbEllipse* result = (OdDbEllipse*)*((long*)a);
        return result;
    }

    internal static unsafe NativeBlock018* AssignEllipsePointer(NativeBlock018* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        gjt(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbArc* GetArcPointer(NativeBlock003* a)
    {
        OdDbArc* result = (OdDbArc*)*((long*)a);
        return result;
    }

    internal static unsafe NativeBlock003* AssignArcPointer(NativeBlock003* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        gkb(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbCircle* GetCirclePointer(NativeBlock010* a)
    {
        OdDbCircle* result = (OdDbCircle*)*((long*)a);
        return result;
    }

    internal static unsafe NativeBlock010* AssignCirclePointer(NativeBlock010* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        gjx(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbPoint* GetPointEntityPointer(NativeBlock041* a)
    {
        OdDbPoint* result = (OdDbPoint*)*((long*)a);
        return result;
    }

    internal static unsafe NativeBlock041* AssignPointEntityPointer(NativeBlock041* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        gih(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbFace* GetFacePointer(NativeBlock020* a)
    {
        OdDbFace* result = (OdDbFace*)*((long*)a);
        return result;
    }

    internal static unsafe NativeBlock020* AssignFacePointer(NativeBlock020* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        gjr(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbAttributeDefinition* GetAttributeDefinitionPointer(NativeBlock006* a)
    {
        OdDbAttributeDefinition* result = (OdDbAttributeDefinition*)*((long*)a);
        return result;
    }

    internal static unsafe NativeBlock006* AssignAttributeDefinitionPointer(NativeBlock006* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        ggu(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbRay* GetRayPointer(NativeBlock050* a)
    {
        OdDbRay* result = (OdDbRay*)*((long*)a);
        return result;
    }

    internal static unsafe NativeBlock050* AssignRayPointer(NativeBlock050* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        ght(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbXline* GetXlinePointer(NativeBlock077* a)
    {
        OdDbXline* result = (OdDbXline*)*((long*)a);
        return result;
    }

    internal static unsafe NativeBlock077* AssignXlinePointer(NativeBlock077* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        ggy(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    /// <summary>
    /// Slot-to-slot copy: ReadMInsertBlockPointer reads the raw pointer from pObject, and ijl
    /// receives the target slot with that pointer.
    /// </summary>
    internal static unsafe NativeBlock031* AssignQwFromQw(NativeBlock031* a, NativeBlock031* pObject)
    {
        ijl(a, ReadMInsertBlockPointer(pObject));
        NativeBlock031* result = a;
        return result;
    }

    internal static unsafe NativeBlock031* AssignQwObjectPointer(NativeBlock031* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        giq(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe NativeBlock031* ReleaseQwPointer(NativeBlock031* a)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        return a;
    }

    internal static unsafe OdDbLine* GetLinePointer(NativeBlock028* a)
    {
        OdDbLine* result = (OdDbLine*)*((long*)a);
        return result;
    }

    internal static unsafe NativeBlock028* AssignLinePointer(NativeBlock028* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        gis(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe VdDbOle2Frame* GetOle2FrameHandle(Ole2FrameHandle* a)
    {
        VdDbOle2Frame* result = (VdDbOle2Frame*)*((long*)a);
        return result;
    }

    /// <summary>
    /// Reads the slot exactly as GetOle2FrameHandle does.
    /// </summary>
    internal static unsafe VdDbOle2Frame* GetOle2FrameRawHandle(Ole2FrameHandle* a)
    {
        VdDbOle2Frame* result = (VdDbOle2Frame*)*((long*)a);
        return result;
    }

    /// <summary>
    /// Slot-to-slot copy for OLE frames: the pointer read by ReadOle2FramePointer from pObject goes
    /// to ijq along with the target.
    /// </summary>
    internal static unsafe Ole2FrameHandle* AssignOle2FrameFromFrame(Ole2FrameHandle* a, Ole2FrameHandle* pObject)
    {
        ijq(a, ReadOle2FramePointer(pObject));
        Ole2FrameHandle* result = a;
        return result;
    }

    internal static unsafe void ReleaseOle2FrameHandle(Ole2FrameHandle* a)
    {
        ijo(a);
    }

    internal static unsafe Ole2FrameHandle* AssignOle2FrameObjectPointer(Ole2FrameHandle* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        ijp(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    /// <summary>
    /// The frame pointer is stored with SetBaseObjectPtr directly, with no ResetBaseObjectPtr call
    /// before it.
    /// </summary>
    internal static unsafe Ole2FrameHandle* AssignOle2FrameWithMod(Ole2FrameHandle* a, VdDbOle2Frame* pObject, OdRxObjMod _)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
        return a;
    }

    internal static unsafe Ole2FrameHandle* ReleaseOle2FramePointer(Ole2FrameHandle* a)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        return a;
    }

    internal static unsafe OdDbPlotSettingsValidator* GetPlotSettingsValidatorPointer(NativeBlock040* a)
    {
        OdDbPlotSettingsValidator* result = (OdDbPlotSettingsValidator*)*((long*)a);
        return result;
    }

    internal static unsafe void ReleasePlotSettingsValidator(NativeBlock040* a)
    {
        ijs(a);
    }

    /// <summary>
    /// pObject is stored with SetBaseObjectPtr and ijt is then called on the slot. Because of this
    /// order, ijt always receives the slot already holding the new validator.
    /// </summary>
    internal static unsafe NativeBlock040* AssignPlotSettingsValidator(NativeBlock040* a, OdDbPlotSettingsValidator* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
        ijt(a);
        return a;
    }

    internal static unsafe void ClearStyleIndexHandle(StyleIndexHandle* a)
    {
        ihz(ListBufferHeader(a));
    }

    /// <summary>
    /// Same construction as CreateStringHandle: iib(iia()) overwrites the first word with no
    /// release of an earlier value, then ReleaseBufferRef runs on ListBufferHeader(a).
    /// </summary>
    internal static unsafe StyleIndexHandle* CreateStyleIndexHandle(StyleIndexHandle* a)
    {
        *((long*)a) = iib(iia());
        ReleaseBufferRef(ListBufferHeader(a));
        return a;
    }

    /// <summary>
    /// Works like AddMlineSegmentIndex: ijw takes the value, then ijv's count minus one is
    /// returned. Example: a count of 5 gives 4.
    /// </summary>
    internal static unsafe uint GetStyleIndexValue(StyleIndexHandle* a, StyleIndexRef* value)
    {
        ijw(a, value);
        uint result = ijv(a) - 1;
        return result;
    }

    internal static unsafe OdDbViewport* GetViewportPointer(NativeBlock072* a)
    {
        OdDbViewport* result = (OdDbViewport*)*((long*)a);
        return result;
    }

    /// <summary>
    /// AssignHgObject receives the target slot and the pointer that ReadViewportPointer reads from
    /// pObject.
    /// </summary>
    internal static unsafe NativeBlock072* AssignViewportFromViewport(NativeBlock072* a, NativeBlock072* pObject)
    {
        AssignHgObject(a, ReadViewportPointer(pObject));
        NativeBlock072* result = a;
        return result;
    }

    internal static unsafe NativeBlock072* AssignViewportObjectPointer(NativeBlock072* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        eqd(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbViewTableRecord* GetViewTableRecordPointer(NativeBlock071* a)
    {
        OdDbViewTableRecord* result = (OdDbViewTableRecord*)*((long*)a);
        return result;
    }

    /// <summary>
    /// Slot-to-slot copy for view records: ika receives the target and the pointer read by
    /// ReadViewTableRecordPointer.
    /// </summary>
    internal static unsafe NativeBlock071* AssignViewTableRecordFromRecord(NativeBlock071* a, NativeBlock071* pObject)
    {
        ika(a, ReadViewTableRecordPointer(pObject));
        NativeBlock071* result = a;
        return result;
    }

    internal static unsafe NativeBlock071* AssignViewTableRecordPointer(NativeBlock071* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        eqf(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbUCSTableRecord* GetUcsTableRecordPointer(NativeBlock067* a)
    {
        OdDbUCSTableRecord* result = (OdDbUCSTableRecord*)*((long*)a);
        return result;
    }

    /// <summary>
    /// Slot-to-slot copy for UCS records: ikd receives the target and the pointer read by
    /// ReadUcsTableRecordPointer.
    /// </summary>
    internal static unsafe NativeBlock067* AssignUcsTableRecordFromRecord(NativeBlock067* a, NativeBlock067* pObject)
    {
        ikd(a, ReadUcsTableRecordPointer(pObject));
        NativeBlock067* result = a;
        return result;
    }

    internal static unsafe NativeBlock067* AssignUcsTableRecordPointer(NativeBlock067* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        eqh(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbRasterImage* GetRasterImagePointer2(RasterImageHandle* a)
    {
        OdDbRasterImage* result = (OdDbRasterImage*)*((long*)a);
        return result;
    }

    internal static unsafe RasterImageHandle* AssignRasterImagePointer(RasterImageHandle* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        gky(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbRasterImageDef* GetRasterImageDefPointer(NativeBlock049* a)
    {
        OdDbRasterImageDef* result = (OdDbRasterImageDef*)*((long*)a);
        return result;
    }

    internal static unsafe NativeBlock049* AssignRasterImageDefPointer(NativeBlock049* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        eqj(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbPolyline* GetPolylinePointer(NativeBlock046* a)
    {
        OdDbPolyline* result = (OdDbPolyline*)*((long*)a);
        return result;
    }

    internal static unsafe NativeBlock046* AssignPolylinePointer(NativeBlock046* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        glb(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDb2dPolyline* GetPolyline2dPointer(Polyline2dHandle* a)
    {
        OdDb2dPolyline* result = (OdDb2dPolyline*)*((long*)a);
        return result;
    }

    internal static unsafe Polyline2dHandle* AssignPolyline2dPointer(Polyline2dHandle* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        gld(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbMlineStyle* GetMlineStylePointer(NativeBlock034* a)
    {
        OdDbMlineStyle* result = (OdDbMlineStyle*)*((long*)a);
        return result;
    }

    internal static unsafe NativeBlock034* AssignMlineStylePointer(NativeBlock034* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        gli(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbLeader* GetLeaderPointer(LeaderHandle* a)
    {
        OdDbLeader* result = (OdDbLeader*)*((long*)a);
        return result;
    }

    internal static unsafe LeaderHandle* AssignLeaderPointer(LeaderHandle* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        glk(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    [SpecialName]
    internal static unsafe LeaderHandle* AssignLeaderFromLeader(LeaderHandle* a, LeaderHandle* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)ReadLeaderPointer(pObject));
        ikg(a);
        return a;
    }

    internal static unsafe LeaderHandle* ReleaseLeaderPointer(LeaderHandle* a)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        return a;
    }

    internal static unsafe OdDbGroup* GetGroupPointer(NativeBlock024* a)
    {
        OdDbGroup* result = (OdDbGroup*)*((long*)a);
        return result;
    }

    internal static unsafe NativeBlock024* AssignGroupPointer(NativeBlock024* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        eqo(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    /// <summary>
    /// The layout pointer is read from the first word of a NativeWindow block, the same way the
    /// other slot readers work.
    /// </summary>
    internal static unsafe OdDbLayout* GetLayoutPointer(NativeWindow* a)
    {
        OdDbLayout* result = (OdDbLayout*)*((long*)a);
        return result;
    }

    internal static unsafe OdDbLayerTableRecord* GetLayerTableRecordPointer(NativeBlock027* a)
    {
        OdDbLayerTableRecord* result = (OdDbLayerTableRecord*)*((long*)a);
        return result;
    }

    /// <summary>
    /// Both this method and the next route through ReplaceLayerRecord. This one extracts the object
    /// from an OdBaseObjectPtr; the next reads it from another layer slot.
    /// </summary>
    internal static unsafe NativeBlock027* AssignLayerRecordFromBase(NativeBlock027* a, OdBaseObjectPtr* pObject)
    {
        ReplaceLayerRecord(a, GetRxObject(pObject));
        NativeBlock027* result = a;
        return result;
    }

    internal static unsafe NativeBlock027* AssignLayerRecordFromRecord(NativeBlock027* a, NativeBlock027* pObject)
    {
        ReplaceLayerRecord(a, ReadLayerTableRecordPointer(pObject));
        NativeBlock027* result = a;
        return result;
    }

    internal static unsafe NativeBlock027* AssignLayerRecordPointer(NativeBlock027* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        eqv(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    [SpecialName]
    internal static unsafe NativeBlock027* AssignLayerRecordCopy(NativeBlock027* a, NativeBlock027* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)ReadLayerRecordPointer(pObject));
        ikk(a);
        return a;
    }

    internal static unsafe NativeBlock027* ReleaseLayerRecordPointer(NativeBlock027* a)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        return a;
    }

    internal static unsafe OdDbSpline* GetSplinePointer(NativeBlock059* a)
    {
        OdDbSpline* result = (OdDbSpline*)*((long*)a);
        return result;
    }

    internal static unsafe NativeBlock059* AssignSplinePointer(NativeBlock059* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        glt(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    /// <summary>
    /// Attribute slots are updated through ReplaceBlockReference. Here the object comes from
    /// GetRxObject(pObject); the next method reads it from another attribute slot with
    /// ReadBlockReferencePointer.
    /// </summary>
    internal static unsafe AttributeRefHandle* AssignAttributeFromBase(AttributeRefHandle* a, OdBaseObjectPtr* pObject)
    {
        ReplaceBlockReference(a, GetRxObject(pObject));
        AttributeRefHandle* result = a;
        return result;
    }

    internal static unsafe AttributeRefHandle* AssignAttributeFromAttribute(AttributeRefHandle* a, AttributeRefHandle* pObject)
    {
        ReplaceBlockReference(a, ReadBlockReferencePointer(pObject));
        AttributeRefHandle* result = a;
        return result;
    }

    internal static unsafe AttributeRefHandle* AssignAttributeRefPointer(AttributeRefHandle* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        glv(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    /// <summary>
    /// Empties the attribute slot with ResetBaseObjectPtr and returns it, as ReleaseLeaderPointer
    /// and ReleaseLayerRecordPointer do for their slots.
    /// </summary>
    internal static unsafe AttributeRefHandle* ReleaseAttributeRefPointer(AttributeRefHandle* a)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        return a;
    }

    internal static unsafe OdDbAttribute* GetAttributePointer2(AttributeHandle* a)
    {
        OdDbAttribute* result = (OdDbAttribute*)*((long*)a);
        return result;
    }

    internal static unsafe AttributeHandle* AssignAttributePointer(AttributeHandle* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        glz(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDbMText* GetMTextPointer2(MTextHandle* a)
    {
        OdDbMText* result = (OdDbMText*)*((long*)a);
        return result;
    }

    /// <summary>
    /// Text slots share the slot-reader form: the first word is read as an OdDbText pointer.
    /// </summary>
    internal static unsafe OdDbText* GetTextPointer2(TextHandle* a)
    {
        OdDbText* result = (OdDbText*)*((long*)a);
        return result;
    }

    internal static unsafe TextHandle* AssignTextPointer(TextHandle* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        gml(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static unsafe OdDb3dPolylineVertex* GetPolyline3dVertexPointer(Polyline3dVertexHandle* a)
    {
        OdDb3dPolylineVertex* result = (OdDb3dPolylineVertex*)*((long*)a);
        return result;
    }

    /// <summary>
    /// Last of the reset-then-store writers: the vertex slot is emptied, then gmq receives it with
    /// the object taken from pObject.
    /// </summary>
    internal static unsafe Polyline3dVertexHandle* AssignPolyline3dVertexPointer(Polyline3dVertexHandle* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        gmq(a, GetRxObjectFromPtr(pObject));
        return a;
    }
}
