/*
 * Wraps native object handles, copy-on-write arrays and COM interface pointers in small static
 * helpers. Each handle struct is used as an 8-byte slot that holds one pointer. Get methods read
 * that pointer. Assign methods clear the slot with ResetBaseObjectPtr and then pass the raw object
 * from GetRxObject to a type-specific Core routine. Copy methods store another handle's pointer
 * with SetBaseObjectPtr and then add a reference. Array wrappers keep a data pointer in their
 * first 8 bytes, with a buffer header 16 bytes before it; COM holders read, release or zero their
 * slot, and report a fixed error code through _com_issue_error.
 */
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Declared extern with MethodImplOptions.Unmanaged, so the body is native code; PreserveSig
    /// hands back the native int unchanged instead of converting it. The buffer helpers near the
    /// end cast an array header to OdRefCounter* and pass it here, which treats the start of each
    /// header as its counter. SuppressUnmanagedCodeSecurity skips the per-call security stack walk
    /// where the runtime performs one.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int UpdateRefCounter(OdRefCounter* p0);

    /// <summary>
    /// Native error reporter. The COM holder helpers below call it with one fixed negative code in
    /// two cases: when a Get finds a zero slot, and when a SetNull call receives a non-zero
    /// argument. The callers continue after the call, so if it returns they return null or the
    /// zeroed holder.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _com_issue_error(int p0);

    /// <summary>
    /// Release for a NativeBlock042 slot. All the work happens in ReleaseHandleCore, and this
    /// wrapper does not zero the slot pointer itself.
    /// </summary>
    internal static unsafe void ReleaseHandle(NativeBlock042* a)
    {
        ReleaseHandleCore(a);
    }

    /// <summary>
    /// Acts like an assignment operator. The slot is cleared first, and only then does GetRxObject
    /// pull the raw object out of pObject for AssignHandleCore to store. Returning a lets calls
    /// chain. Every Assign method that takes an OdBaseObjectPtr* below repeats this
    /// reset-then-assign order, each with its own Core routine.
    /// </summary>
    internal static unsafe NativeBlock042* AssignHandle(NativeBlock042* a, OdBaseObjectPtr* pObject)
    {
        // The slot is reinterpreted as an OdBaseObjectPtr, so its first 8 bytes must line up with
        // that type's pointer field for the reset to clear the right data.
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignHandleCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Reads the first 8 bytes of the slot as the vertex pointer. There is no null check and no
    /// added reference, so an empty slot simply yields null.
    /// </summary>
    internal static unsafe OdDbPolyFaceMeshVertex* GetPolyFaceMeshVertex(NativeBlock043* a)
    {
        OdDbPolyFaceMeshVertex* ptr = *(OdDbPolyFaceMeshVertex**)a;
        return ptr;
    }

    /// <summary>
    /// Lets ReleasePolyFaceMeshVertexCore drop the vertex held by the slot. The same slot can then
    /// be refilled through AssignPolyFaceMeshVertex.
    /// </summary>
    internal static unsafe void ReleasePolyFaceMeshVertex(NativeBlock043* a)
    {
        ReleasePolyFaceMeshVertexCore(a);
    }

    internal static unsafe NativeBlock043* AssignPolyFaceMeshVertex(NativeBlock043* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignPolyFaceMeshVertexCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Plain read of the point pointer stored at offset 0 of a NativeBlock041 slot; ownership stays
    /// with the slot.
    /// </summary>
    internal static unsafe OdDbPoint* GetPoint(NativeBlock041* a)
    {
        OdDbPoint* ptr = *(OdDbPoint**)a;
        return ptr;
    }

    internal static unsafe void ReleasePoint(NativeBlock041* a)
    {
        ReleasePointCore(a);
    }

    /// <summary>
    /// Same reset-then-assign order as the other Assign methods. The result of GetRxObject is taken
    /// before AssignPointCore stores it.
    /// </summary>
    internal static unsafe NativeBlock041* AssignPoint(NativeBlock041* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignPointCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Release for NativeBlock036; this wrapper only forwards to ReleaseHandle2Core.
    /// </summary>
    internal static unsafe void ReleaseHandle2(NativeBlock036* a)
    {
        ReleaseHandle2Core(a);
    }

    internal static unsafe NativeBlock036* AssignHandle2(NativeBlock036* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignHandle2Core(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Returns the Mline pointer held in the slot without touching any reference count.
    /// </summary>
    internal static unsafe OdDbMline* GetMline(NativeBlock033* a)
    {
        OdDbMline* ptr = *(OdDbMline**)a;
        return ptr;
    }

    internal static unsafe void ReleaseMline(NativeBlock033* a)
    {
        ReleaseMlineCore(a);
    }

    internal static unsafe NativeBlock033* AssignMline(NativeBlock033* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignMlineCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Finds the header 16 bytes before the data pointer through GetBufferHeader and hands it to
    /// ReleaseMLSegmentBufferHeader. The data pointer stored in a is left as it was.
    /// </summary>
    internal static unsafe void ReleaseBuffer(MLSegmentArray* a)
    {
        ReleaseMLSegmentBufferHeader(GetBufferHeader(a));
    }

    /// <summary>
    /// Points a fresh MLSegmentArray at the shared empty buffer's data, then passes that buffer's
    /// header to ReleaseBufferRefCount, which forwards to UpdateRefCounter. The data pointer must
    /// be written first, because GetBufferHeader finds the header by subtracting 16 from it.
    /// </summary>
    internal static unsafe MLSegmentArray* CreateBuffer(MLSegmentArray* a)
    {
        *(long*)a = GetMLSegmentBufferData(GetEmptyMLSegmentBuffer());
        ReleaseBufferRefCount(GetBufferHeader(a));
        return a;
    }

    /// <summary>
    /// Segments are 16 bytes apart, so index 3 resolves to data + 48. The index is widened to ulong
    /// before the multiply, so the offset does not wrap at 32 bits. AssertMLSegmentIndex runs
    /// before any address is formed.
    /// </summary>
    internal static unsafe OdMLSegment* IndexSegment(MLSegmentArray* a, uint index)
    {
        AssertMLSegmentIndex(a, index);
        // This runs before the data pointer is read on the next line. The returned address
        // therefore points into whichever buffer the array holds after unsharing, not into one it
        // may have left.
        EnsureMLSegmentsUnshared(a);
        return (OdMLSegment*)(*(long*)a + (long)(index * 16UL));
    }

    /// <summary>
    /// Reads the MInsertBlock pointer from offset 0 of the NativeBlock031 slot, with no reference
    /// taken.
    /// </summary>
    internal static unsafe OdDbMInsertBlock* GetMInsertBlock(NativeBlock031* a)
    {
        OdDbMInsertBlock* ptr = *(OdDbMInsertBlock**)a;
        return ptr;
    }

    internal static unsafe void ReleaseMInsertBlock(NativeBlock031* a)
    {
        ReleaseMInsertBlockCore(a);
    }

    internal static unsafe NativeBlock031* AssignMInsertBlock(NativeBlock031* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignMInsertBlockCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Returns the line object stored in the slot, or null if the slot is empty.
    /// </summary>
    internal static unsafe OdDbLine* GetLine(NativeBlock028* a)
    {
        OdDbLine* ptr = *(OdDbLine**)a;
        return ptr;
    }

    internal static unsafe void ReleaseLine(NativeBlock028* a)
    {
        ReleaseLineCore(a);
    }

    internal static unsafe NativeBlock028* AssignLine(NativeBlock028* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignLineCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Release for NativeBlock023; no Assign or Get for this slot type appears in this part.
    /// </summary>
    internal static unsafe void ReleaseHandle3(NativeBlock023* a)
    {
        ReleaseHandle3Core(a);
    }

    /// <summary>
    /// HatchHandle is read the same way as the NativeBlock slots: its first 8 bytes are the
    /// OdDbHatch pointer.
    /// </summary>
    internal static unsafe OdDbHatch* GetHatch(HatchHandle* a)
    {
        OdDbHatch* ptr = *(OdDbHatch**)a;
        return ptr;
    }

    internal static unsafe void ReleaseHatch(HatchHandle* a)
    {
        ReleaseHatchCore(a);
    }

    internal static unsafe HatchHandle* AssignHatch(HatchHandle* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignHatchCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Shares another hatch handle's object with a. SetBaseObjectPtr stores the pointer that
    /// GetHatchPointer reads from pObject, then AddRefHatch adds the extra reference on a. Unlike
    /// the Assign methods, nothing calls ResetBaseObjectPtr first, so a should not already hold an
    /// object that needs releasing.
    /// </summary>
    internal static unsafe HatchHandle* CopyHatch(HatchHandle* a, HatchHandle* pObject)
    {
        // The pointer is read from pObject before anything is written to a, so passing the same
        // handle as both arguments still reads the original pointer.
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)GetHatchPointer(pObject));
        AddRefHatch(a);
        return a;
    }

    /// <summary>
    /// Passes the entity color buffer's header, located through GetEntityColorBuffer, to
    /// ReleaseEntityColorBufferHeader.
    /// </summary>
    internal static unsafe void ReleaseHandle4(EntityColorArray* a)
    {
        ReleaseEntityColorBufferHeader(GetEntityColorBuffer(a));
    }

    /// <summary>
    /// Starts the array on the shared empty entity color buffer, then passes that buffer's header
    /// to FreeEntityColorBuffer. The pointer write must come first, since GetEntityColorBuffer
    /// derives the header from it.
    /// </summary>
    internal static unsafe EntityColorArray* CreateHandle4(EntityColorArray* a)
    {
        *(long*)a = GetEntityColorBufferData(GetEmptyEntityColorBuffer());
        FreeEntityColorBuffer(GetEntityColorBuffer(a));
        return a;
    }

    /// <summary>
    /// Entity colors are 4 bytes each: index 5 resolves to data + 20. The unshare call comes before
    /// the data pointer is read, so the address stays valid within the current buffer.
    /// </summary>
    internal static unsafe OdCmEntityColor* IndexEntityColor(EntityColorArray* a, uint index)
    {
        AssertEntityColorIndex(a, index);
        EnsureEntityColorsUnshared(a);
        return (OdCmEntityColor*)(*(long*)a + (long)(index * 4UL));
    }

    /// <summary>
    /// Releases the color array's buffer through its header; the array's data pointer is not
    /// cleared here.
    /// </summary>
    internal static unsafe void ReleaseHandle5(ColorArray* a)
    {
        ReleaseColorBufferHeader(GetColorBuffer(a));
    }

    /// <summary>
    /// Same empty-buffer start as the other Create methods. Here the header goes to
    /// ReleaseColorBuffer, which is shown below and calls UpdateRefCounter.
    /// </summary>
    internal static unsafe ColorArray* CreateHandle5(ColorArray* a)
    {
        *(long*)a = GetColorBufferData(GetEmptyColorBuffer());
        ReleaseColorBuffer(GetColorBuffer(a));
        return a;
    }

    /// <summary>
    /// Colors occupy 32 bytes each, so index 2 resolves to data + 64. The index is checked first,
    /// then the buffer is unshared, and only then is the element address computed.
    /// </summary>
    internal static unsafe OdCmColor* IndexColor(ColorArray* a, uint index)
    {
        AssertColorIndex(a, index);
        EnsureColorsUnshared(a);
        return (OdCmColor*)(*(long*)a + (long)(index * 32UL));
    }

    /// <summary>
    /// Release for NativeBlock022 through ReleaseHandle6Core.
    /// </summary>
    internal static unsafe void ReleaseHandle6(NativeBlock022* a)
    {
        ReleaseHandle6Core(a);
    }

    internal static unsafe NativeBlock022* AssignHandle6(NativeBlock022* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignHandle6Core(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Reads the face record pointer held by the NativeBlock021 slot, with no reference taken.
    /// </summary>
    internal static unsafe OdDbFaceRecord* GetFaceRecord(NativeBlock021* a)
    {
        OdDbFaceRecord* ptr = *(OdDbFaceRecord**)a;
        return ptr;
    }

    internal static unsafe void ReleaseFaceRecord(NativeBlock021* a)
    {
        ReleaseFaceRecordCore(a);
    }

    internal static unsafe NativeBlock021* AssignFaceRecord(NativeBlock021* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignFaceRecordCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Returns the stored face pointer as is; it is null when nothing has been assigned.
    /// </summary>
    internal static unsafe OdDbFace* GetFace(NativeBlock020* a)
    {
        OdDbFace* ptr = *(OdDbFace**)a;
        return ptr;
    }

    internal static unsafe void ReleaseFace(NativeBlock020* a)
    {
        ReleaseFaceCore(a);
    }

    internal static unsafe NativeBlock020* AssignFace(NativeBlock020* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignFaceCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Reads the ellipse pointer from offset 0 of NativeBlock018.
    /// </summary>
    internal static unsafe OdDbEllipse* GetEllipse(NativeBlock018* a)
    {
        OdDbEllipse* ptr = *(OdDbEllipse**)a;
        return ptr;
    }

    internal static unsafe void ReleaseEllipse(NativeBlock018* a)
    {
        ReleaseEllipseCore(a);
    }

    internal static unsafe NativeBlock018* AssignEllipse(NativeBlock018* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignEllipseCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Reads the diametric dimension pointer without adding a reference.
    /// </summary>
    internal static unsafe OdDbDiametricDimension* GetDiametricDimension(NativeBlock013* a)
    {
        OdDbDiametricDimension* ptr = *(OdDbDiametricDimension**)a;
        return ptr;
    }

    internal static unsafe void ReleaseDiametricDimension(NativeBlock013* a)
    {
        ReleaseDiametricDimensionCore(a);
    }

    internal static unsafe NativeBlock013* AssignDiametricDimension(NativeBlock013* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignDiametricDimensionCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Returns the circle held in the NativeBlock010 slot.
    /// </summary>
    internal static unsafe OdDbCircle* GetCircle(NativeBlock010* a)
    {
        OdDbCircle* ptr = *(OdDbCircle**)a;
        return ptr;
    }

    internal static unsafe void ReleaseCircle(NativeBlock010* a)
    {
        ReleaseCircleCore(a);
    }

    internal static unsafe NativeBlock010* AssignCircle(NativeBlock010* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignCircleCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Returns the arc dimension held in the NativeBlock005 slot.
    /// </summary>
    internal static unsafe OdDbArcDimension* GetArcDimension(NativeBlock005* a)
    {
        OdDbArcDimension* ptr = *(OdDbArcDimension**)a;
        return ptr;
    }

    internal static unsafe void ReleaseArcDimension(NativeBlock005* a)
    {
        ReleaseArcDimensionCore(a);
    }

    internal static unsafe NativeBlock005* AssignArcDimension(NativeBlock005* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignArcDimensionCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Reads the arc pointer stored at the start of NativeBlock003.
    /// </summary>
    internal static unsafe OdDbArc* GetArc(NativeBlock003* a)
    {
        OdDbArc* ptr = *(OdDbArc**)a;
        return ptr;
    }

    internal static unsafe void ReleaseArc(NativeBlock003* a)
    {
        ReleaseArcCore(a);
    }

    internal static unsafe NativeBlock003* AssignArc(NativeBlock003* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignArcCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// RkObjectHandle is read as a slot whose first 8 bytes hold an OdDbAlignedDimension pointer.
    /// </summary>
    internal static unsafe OdDbAlignedDimension* GetAlignedDimension(RkObjectHandle* a)
    {
        OdDbAlignedDimension* ptr = *(OdDbAlignedDimension**)a;
        return ptr;
    }

    internal static unsafe void ReleaseAlignedDimension(RkObjectHandle* a)
    {
        ReleaseAlignedDimensionCore(a);
    }

    internal static unsafe RkObjectHandle* AssignAlignedDimension(RkObjectHandle* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignAlignedDimensionCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Polyline3dHandle2 is read as a slot holding an OdDb3dPolyline pointer at offset 0.
    /// </summary>
    internal static unsafe OdDb3dPolyline* Get3dPolyline(Polyline3dHandle2* a)
    {
        OdDb3dPolyline* ptr = *(OdDb3dPolyline**)a;
        return ptr;
    }

    internal static unsafe void Release3dPolyline(Polyline3dHandle2* a)
    {
        Release3dPolylineCore(a);
    }

    internal static unsafe Polyline3dHandle2* Assign3dPolyline(Polyline3dHandle2* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        Assign3dPolylineCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Reads the 3-point angular dimension pointer from an RmObjectHandle slot.
    /// </summary>
    internal static unsafe OdDb3PointAngularDimension* Get3PointAngularDimension(RmObjectHandle* a)
    {
        OdDb3PointAngularDimension* ptr = *(OdDb3PointAngularDimension**)a;
        return ptr;
    }

    internal static unsafe void Release3PointAngularDimension(RmObjectHandle* a)
    {
        Release3PointAngularDimensionCore(a);
    }

    internal static unsafe RmObjectHandle* Assign3PointAngularDimension(RmObjectHandle* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        Assign3PointAngularDimensionCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Reads the 2-line angular dimension pointer from its handle without adding a reference.
    /// </summary>
    internal static unsafe OdDb2LineAngularDimension* Get2LineAngularDimension(LineAngularDimensionHandle* a)
    {
        OdDb2LineAngularDimension* ptr = *(OdDb2LineAngularDimension**)a;
        return ptr;
    }

    internal static unsafe void Release2LineAngularDimension(LineAngularDimensionHandle* a)
    {
        Release2LineAngularDimensionCore(a);
    }

    internal static unsafe LineAngularDimensionHandle* Assign2LineAngularDimension(LineAngularDimensionHandle* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        Assign2LineAngularDimensionCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Returns the dimension pointer held by DimensionHandle. CopyDimension below shares the same
    /// pointer between handles.
    /// </summary>
    internal static unsafe OdDbDimension* GetDimension(DimensionHandle* a)
    {
        OdDbDimension* ptr = *(OdDbDimension**)a;
        return ptr;
    }

    internal static unsafe void ReleaseDimension(DimensionHandle* a)
    {
        ReleaseDimensionCore(a);
    }

    internal static unsafe DimensionHandle* AssignDimension(DimensionHandle* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignDimensionCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Makes a hold the same dimension as pObject. The pointer is stored first, then
    /// AddRefDimension is applied to a, so both handles count as holders. There is no prior reset
    /// of a.
    /// </summary>
    internal static unsafe DimensionHandle* CopyDimension(DimensionHandle* a, DimensionHandle* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)GetDimensionPointer(pObject));
        AddRefDimension(a);
        return a;
    }

    /// <summary>
    /// Release for NativeHandle7 through ReleaseHandle7Core.
    /// </summary>
    internal static unsafe void ReleaseHandle7(NativeHandle7* a)
    {
        ReleaseHandle7Core(a);
    }

    internal static unsafe NativeHandle7* AssignHandle7(NativeHandle7* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignHandle7Core(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Release for NativeBlock052 through ReleaseHandle8Core.
    /// </summary>
    internal static unsafe void ReleaseHandle8(NativeBlock052* a)
    {
        ReleaseHandle8Core(a);
    }

    internal static unsafe NativeBlock052* AssignHandle8(NativeBlock052* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignHandle8Core(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Assign-only helper for NativeBlock072; it follows the usual reset-then-assign sequence.
    /// </summary>
    internal static unsafe NativeBlock072* AssignHandle9(NativeBlock072* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignHandle9Core(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Reads the raster image entity pointer from RasterImageHandle.
    /// </summary>
    internal static unsafe OdDbRasterImage* GetRasterImage(RasterImageHandle* a)
    {
        OdDbRasterImage* ptr = *(OdDbRasterImage**)a;
        return ptr;
    }

    internal static unsafe void ReleaseRasterImage(RasterImageHandle* a)
    {
        ReleaseRasterImageCore(a);
    }

    internal static unsafe RasterImageHandle* AssignRasterImage(RasterImageHandle* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignRasterImageCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Shares pObject's raster image with a. SetBaseObjectPtr stores it, then AddRefRasterImage
    /// counts the new holder. As with the other Copy methods, a is not reset beforehand.
    /// </summary>
    internal static unsafe RasterImageHandle* CopyRasterImage(RasterImageHandle* a, RasterImageHandle* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)GetRasterImagePointer(pObject));
        AddRefRasterImage(a);
        return a;
    }

    /// <summary>
    /// Returns the lightweight polyline pointer stored in NativeBlock046.
    /// </summary>
    internal static unsafe OdDbPolyline* GetPolyline(NativeBlock046* a)
    {
        OdDbPolyline* ptr = *(OdDbPolyline**)a;
        return ptr;
    }

    internal static unsafe void ReleasePolyline(NativeBlock046* a)
    {
        ReleasePolylineCore(a);
    }

    internal static unsafe NativeBlock046* AssignPolyline(NativeBlock046* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignPolylineCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Returns the 2D polyline pointer stored in Polyline2dHandle.
    /// </summary>
    internal static unsafe OdDb2dPolyline* Get2dPolyline(Polyline2dHandle* a)
    {
        OdDb2dPolyline* ptr = *(OdDb2dPolyline**)a;
        return ptr;
    }

    internal static unsafe void Release2dPolyline(Polyline2dHandle* a)
    {
        Release2dPolylineCore(a);
    }

    internal static unsafe Polyline2dHandle* Assign2dPolyline(Polyline2dHandle* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        Assign2dPolylineCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Reads the OLE frame pointer from Ole2FrameRef without taking a reference.
    /// </summary>
    internal static unsafe OdDbOle2Frame* GetOle2Frame(Ole2FrameRef* a)
    {
        OdDbOle2Frame* ptr = *(OdDbOle2Frame**)a;
        return ptr;
    }

    internal static unsafe void ReleaseOle2Frame(Ole2FrameRef* a)
    {
        ReleaseOle2FrameCore(a);
    }

    internal static unsafe Ole2FrameRef* AssignOle2Frame(Ole2FrameRef* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignOle2FrameCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Copy for Ole2FrameRef. The pointer is taken from pObject through GetOle2FramePointer, and
    /// then AddRefOle2Frame is applied to a.
    /// </summary>
    internal static unsafe Ole2FrameRef* CopyOle2Frame(Ole2FrameRef* a, Ole2FrameRef* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)GetOle2FramePointer(pObject));
        AddRefOle2Frame(a);
        return a;
    }

    /// <summary>
    /// Assign-only helper for NativeBlock034, using the same reset-then-assign order as the others.
    /// </summary>
    internal static unsafe NativeBlock034* AssignHandle10(NativeBlock034* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignHandle10Core(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Reads the leader pointer held by LeaderHandle.
    /// </summary>
    internal static unsafe OdDbLeader* GetLeader(LeaderHandle* a)
    {
        OdDbLeader* ptr = *(OdDbLeader**)a;
        return ptr;
    }

    internal static unsafe void ReleaseLeader(LeaderHandle* a)
    {
        ReleaseLeaderCore(a);
    }

    internal static unsafe LeaderHandle* AssignLeader(LeaderHandle* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignLeaderCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Reads the dimension association pointer stored in NativeBlock015.
    /// </summary>
    internal static unsafe OdDbDimAssoc* GetDimAssoc(NativeBlock015* a)
    {
        OdDbDimAssoc* ptr = *(OdDbDimAssoc**)a;
        return ptr;
    }

    internal static unsafe void ReleaseDimAssoc(NativeBlock015* a)
    {
        ReleaseDimAssocCore(a);
    }

    internal static unsafe NativeBlock015* AssignDimAssoc(NativeBlock015* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignDimAssocCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Reads the osnap point reference pointer from NativeBlock037; only Get and Release exist for
    /// this slot here.
    /// </summary>
    internal static unsafe OdDbOsnapPointRef* GetOsnapPointRef(NativeBlock037* a)
    {
        OdDbOsnapPointRef* ptr = *(OdDbOsnapPointRef**)a;
        return ptr;
    }

    internal static unsafe void ReleaseOsnapPointRef(NativeBlock037* a)
    {
        ReleaseOsnapPointRefCore(a);
    }

    /// <summary>
    /// Release for NativeBlock011 through ReleaseHandle11Core.
    /// </summary>
    internal static unsafe void ReleaseHandle11(NativeBlock011* a)
    {
        ReleaseHandle11Core(a);
    }

    internal static unsafe NativeBlock011* AssignHandle11(NativeBlock011* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignHandle11Core(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Returns the spline pointer stored in NativeBlock059.
    /// </summary>
    internal static unsafe OdDbSpline* GetSpline(NativeBlock059* a)
    {
        OdDbSpline* ptr = *(OdDbSpline**)a;
        return ptr;
    }

    internal static unsafe void ReleaseSpline(NativeBlock059* a)
    {
        ReleaseSplineCore(a);
    }

    internal static unsafe NativeBlock059* AssignSpline(NativeBlock059* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignSplineCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Reads offset 0 of an AttributeRefHandle as a block reference pointer.
    /// </summary>
    internal static unsafe OdDbBlockReference* GetBlockReference(AttributeRefHandle* a)
    {
        OdDbBlockReference* ptr = *(OdDbBlockReference**)a;
        return ptr;
    }

    /// <summary>
    /// Identical to GetBlockReference: it reads the same slot and returns the same pointer.
    /// </summary>
    internal static unsafe OdDbBlockReference* GetBlockReference2(AttributeRefHandle* a)
    {
        OdDbBlockReference* ptr = *(OdDbBlockReference**)a;
        return ptr;
    }

    /// <summary>
    /// A third identical reader for the same slot; any of the three gives the same result.
    /// </summary>
    internal static unsafe OdDbBlockReference* GetBlockReference3(AttributeRefHandle* a)
    {
        OdDbBlockReference* ptr = *(OdDbBlockReference**)a;
        return ptr;
    }

    internal static unsafe void ReleaseBlockReference(AttributeRefHandle* a)
    {
        ReleaseBlockReferenceCore(a);
    }

    internal static unsafe AttributeRefHandle* AssignBlockReference(AttributeRefHandle* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignBlockReferenceCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Shares pObject's block reference with a. The pointer is stored first, then
    /// AddRefBlockReference adds the reference on a.
    /// </summary>
    internal static unsafe AttributeRefHandle* CopyBlockReference(AttributeRefHandle* a, AttributeRefHandle* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)GetBlockReferencePointer(pObject));
        AddRefBlockReference(a);
        return a;
    }

    /// <summary>
    /// Reads the attribute pointer from AttributeHandle.
    /// </summary>
    internal static unsafe OdDbAttribute* GetAttribute(AttributeHandle* a)
    {
        OdDbAttribute* ptr = *(OdDbAttribute**)a;
        return ptr;
    }

    internal static unsafe void ReleaseAttribute(AttributeHandle* a)
    {
        ReleaseAttributeCore(a);
    }

    internal static unsafe AttributeHandle* AssignAttribute(AttributeHandle* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignAttributeCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Attribute copy. SetBaseObjectPtr is called before AddRefAttribute, so the reference is added
    /// to the object now stored in a.
    /// </summary>
    internal static unsafe AttributeHandle* CopyAttribute(AttributeHandle* a, AttributeHandle* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)GetAttributePointer(pObject));
        AddRefAttribute(a);
        return a;
    }

    /// <summary>
    /// Returns the MText pointer stored in MTextHandle.
    /// </summary>
    internal static unsafe OdDbMText* GetMText(MTextHandle* a)
    {
        OdDbMText* ptr = *(OdDbMText**)a;
        return ptr;
    }

    internal static unsafe void ReleaseMText(MTextHandle* a)
    {
        ReleaseMTextCore(a);
    }

    internal static unsafe MTextHandle* AssignMText(MTextHandle* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignMTextCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// MText copy. The target is overwritten without a reset, so it should start empty.
    /// </summary>
    internal static unsafe MTextHandle* CopyMText(MTextHandle* a, MTextHandle* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)GetMTextPointer(pObject));
        AddRefMText(a);
        return a;
    }

    /// <summary>
    /// Returns the text pointer stored in TextHandle.
    /// </summary>
    internal static unsafe OdDbText* GetText(TextHandle* a)
    {
        OdDbText* ptr = *(OdDbText**)a;
        return ptr;
    }

    internal static unsafe void ReleaseText(TextHandle* a)
    {
        ReleaseTextCore(a);
    }

    internal static unsafe TextHandle* AssignText(TextHandle* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignTextCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Text copy. It reads the source pointer, stores it into a, then applies AddRefText to a.
    /// </summary>
    internal static unsafe TextHandle* CopyText(TextHandle* a, TextHandle* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)GetTextPointer(pObject));
        AddRefText(a);
        return a;
    }

    /// <summary>
    /// Release for NativeBlock004 through ReleaseHandle12Core.
    /// </summary>
    internal static unsafe void ReleaseHandle12(NativeBlock004* a)
    {
        ReleaseHandle12Core(a);
    }

    internal static unsafe NativeBlock004* AssignHandle12(NativeBlock004* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignHandle12Core(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Reads the 3D polyline vertex pointer from its handle.
    /// </summary>
    internal static unsafe OdDb3dPolylineVertex* Get3dPolylineVertex(Polyline3dVertexHandle* a)
    {
        OdDb3dPolylineVertex* ptr = *(OdDb3dPolylineVertex**)a;
        return ptr;
    }

    /// <summary>
    /// Identical to Get3dPolylineVertex: it reads the same slot.
    /// </summary>
    internal static unsafe OdDb3dPolylineVertex* Get3dPolylineVertex2(Polyline3dVertexHandle* a)
    {
        OdDb3dPolylineVertex* ptr = *(OdDb3dPolylineVertex**)a;
        return ptr;
    }

    internal static unsafe void Release3dPolylineVertex(Polyline3dVertexHandle* a)
    {
        Release3dPolylineVertexCore(a);
    }

    internal static unsafe Polyline3dVertexHandle* Assign3dPolylineVertex(Polyline3dVertexHandle* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        Assign3dPolylineVertexCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Reads the 2D vertex pointer stored in Vertex2dHandle.
    /// </summary>
    internal static unsafe OdDb2dVertex* Get2dVertex(Vertex2dHandle* a)
    {
        OdDb2dVertex* ptr = *(OdDb2dVertex**)a;
        return ptr;
    }

    /// <summary>
    /// Same read as Get2dVertex.
    /// </summary>
    internal static unsafe OdDb2dVertex* Get2dVertex2(Vertex2dHandle* a)
    {
        OdDb2dVertex* ptr = *(OdDb2dVertex**)a;
        return ptr;
    }

    internal static unsafe void Release2dVertex(Vertex2dHandle* a)
    {
        Release2dVertexCore(a);
    }

    internal static unsafe Vertex2dHandle* Assign2dVertex(Vertex2dHandle* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        Assign2dVertexCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Returns the material pointer stored in NativeBlock032.
    /// </summary>
    internal static unsafe OdDbMaterial* GetMaterial(NativeBlock032* a)
    {
        OdDbMaterial* ptr = *(OdDbMaterial**)a;
        return ptr;
    }

    internal static unsafe void ReleaseMaterial(NativeBlock032* a)
    {
        ReleaseMaterialCore(a);
    }

    internal static unsafe NativeBlock032* AssignMaterial(NativeBlock032* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignMaterialCore(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Release for NativeHandle13 through ReleaseHandle13Core.
    /// </summary>
    internal static unsafe void ReleaseHandle13(NativeHandle13* a)
    {
        ReleaseHandle13Core(a);
    }

    /// <summary>
    /// Only resets the slot through ResetBaseObjectPtr and assigns nothing, so the handle is left
    /// empty.
    /// </summary>
    internal static unsafe NativeHandle13* ClearHandle13(NativeHandle13* a)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        return a;
    }

    /// <summary>
    /// Hands the curve buffer's header to ReleaseCurveBufferHeader.
    /// </summary>
    internal static unsafe void ReleaseCurveBuffer(CurveArray* a)
    {
        ReleaseCurveBufferHeader(GetCurveBuffer(a));
    }

    /// <summary>
    /// Starts the curve array on the shared empty buffer. Its header then goes to
    /// ReleaseCurveBufferRef, which calls UpdateRefCounter.
    /// </summary>
    internal static unsafe CurveArray* CreateCurveBuffer(CurveArray* a)
    {
        *(long*)a = GetCurveBufferData(GetEmptyCurveBuffer());
        ReleaseCurveBufferRef(GetCurveBuffer(a));
        return a;
    }

    /// <summary>
    /// Elements are 8-byte curve pointers, so index 4 resolves to data + 32. The result is the
    /// address of the pointer slot itself, which lets a caller replace the element.
    /// </summary>
    internal static unsafe OdGeCurve2d** IndexCurve2d(CurveArray* a, uint index)
    {
        AssertCurveIndex(a, index);
        EnsureCurvesUnshared(a);
        return (OdGeCurve2d**)(*(long*)a + (long)(index * 8UL));
    }

    /// <summary>
    /// Reads the graphics-interface raster image pointer from GiRasterImageHandle.
    /// </summary>
    internal static unsafe OdGiRasterImage* GetRasterImageGi(GiRasterImageHandle* a)
    {
        OdGiRasterImage* ptr = *(OdGiRasterImage**)a;
        return ptr;
    }

    internal static unsafe void ReleaseRasterImageGi(GiRasterImageHandle* a)
    {
        ReleaseRasterImageGiCore(a);
    }

    /// <summary>
    /// Releases the int buffer's header found through GetIntBuffer.
    /// </summary>
    internal static unsafe void ReleaseIntBuffer(IntArray* a)
    {
        ReleaseIntBufferHeader(GetIntBuffer(a));
    }

    /// <summary>
    /// Points the array at the shared empty int buffer's data, then passes that header to
    /// FreeIntBuffer.
    /// </summary>
    internal static unsafe IntArray* CreateIntBuffer(IntArray* a)
    {
        *(long*)a = GetIntBufferData(GetEmptyIntBuffer());
        FreeIntBuffer(GetIntBuffer(a));
        return a;
    }

    /// <summary>
    /// Ints are 4 bytes apart, so index 10 resolves to data + 40. The assert and the unshare both
    /// run before the data pointer is read.
    /// </summary>
    internal static unsafe int* IndexInt(IntArray* a, uint index)
    {
        AssertIntIndex(a, index);
        EnsureIntsUnshared(a);
        return (int*)(*(long*)a + (long)(index * 4UL));
    }

    /// <summary>
    /// Unlike the other Assign methods, this takes a raw OdRxObject* and passes it straight to
    /// AssignRxObjectCore, with no GetRxObject step. The slot is still reset first.
    /// </summary>
    internal static unsafe NativeToken* AssignRxObject(NativeToken* a, OdRxObject* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignRxObjectCore(a, pObject);
        return a;
    }

    /// <summary>
    /// Creates the byte array on the shared empty byte buffer, then passes its header to
    /// ReleaseArrayBuffer.
    /// </summary>
    internal static unsafe ByteArray* CreateByteBuffer(ByteArray* a)
    {
        *(long*)a = GetByteBufferData(GetEmptyByteBuffer());
        ReleaseArrayBuffer(GetArrayBufferHeader(a));
        return a;
    }

    /// <summary>
    /// EnsureArrayUnique runs before GetByteData, so the pointer returned refers to the buffer the
    /// array holds after that call. This makes it suitable for writing.
    /// </summary>
    internal static unsafe byte* ByteBufferData(ByteArray* a)
    {
        EnsureArrayUnique(a);
        byte* ptr = GetByteData(a);
        return ptr;
    }

    /// <summary>
    /// Release for NativeHandle14 through ReleaseHandle14Core.
    /// </summary>
    internal static unsafe void ReleaseHandle14(NativeHandle14* a)
    {
        ReleaseHandle14Core(a);
    }

    /// <summary>
    /// Releases the double buffer's header found through GetDoubleBuffer.
    /// </summary>
    internal static unsafe void ReleaseDoubleBuffer(DoubleArray2* a)
    {
        ReleaseDoubleBufferHeader(GetDoubleBuffer(a));
    }

    /// <summary>
    /// Starts the array on the shared empty double buffer, then passes its header to
    /// FreeDoubleBuffer.
    /// </summary>
    internal static unsafe DoubleArray2* CreateDoubleBuffer(DoubleArray2* a)
    {
        *(long*)a = GetDoubleBufferData(GetEmptyDoubleBuffer());
        FreeDoubleBuffer(GetDoubleBuffer(a));
        return a;
    }

    /// <summary>
    /// Doubles are 8 bytes apart, so index 3 resolves to data + 24.
    /// </summary>
    internal static unsafe double* IndexDouble(DoubleArray2* a, uint index)
    {
        AssertDoubleIndex(a, index);
        EnsureDoublesUnshared(a);
        return (double*)(*(long*)a + (long)(index * 8UL));
    }

    /// <summary>
    /// Returns null for an empty array instead of a data pointer. A non-empty array's data is
    /// returned without unsharing, so the result is only meant for reading.
    /// </summary>
    internal static unsafe double* GetDoublePointer(DoubleArray2* a)
    {
        double* result;
        if (!IsDoubleArrayEmpty(a))
        {
            result = GetDoubleData(a);
        }
        else
        {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Write-side variant of GetDoublePointer. EnsureDoublesUnshared runs only when the array is
    /// non-empty, and always before GetDoubleDataAlias. An empty array still yields null.
    /// </summary>
    internal static unsafe double* GetDoublePointerAlt(DoubleArray2* a)
    {
        double* result;
        if (!IsDoubleArrayEmpty(a))
        {
            EnsureDoublesUnshared(a);
            result = GetDoubleDataAlias(a);
        }
        else
        {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Creates the 2D point array on the shared empty buffer, then passes its header to
    /// ReleaseCaBuffer.
    /// </summary>
    internal static unsafe Point2dArray* CreatePoint2dBuffer(Point2dArray* a)
    {
        *(long*)a = GetPoint2dBufferData(GetEmptyPoint2dBuffer());
        ReleaseCaBuffer(GetCaBufferHeader(a));
        return a;
    }

    /// <summary>
    /// 2D points are 16 bytes each, so index 1 resolves to data + 16.
    /// </summary>
    internal static unsafe OdGePoint2d* IndexPoint2d(Point2dArray* a, uint index)
    {
        AssertPoint2dIndex(a, index);
        EnsurePoint2dsUnshared(a);
        return (OdGePoint2d*)(*(long*)a + (long)(index * 16UL));
    }

    /// <summary>
    /// Releases the 3D point buffer's header found through GetPoint3dBuffer.
    /// </summary>
    internal static unsafe void ReleasePoint3dBuffer(Point3dArray2* a)
    {
        ReleasePoint3dBufferHeader(GetPoint3dBuffer(a));
    }

    /// <summary>
    /// Points the array at the shared empty 3D point buffer, then passes its header to
    /// FreePoint3dBuffer.
    /// </summary>
    internal static unsafe Point3dArray2* CreatePoint3dBuffer(Point3dArray2* a)
    {
        *(long*)a = GetPoint3dBufferData(GetEmptyPoint3dBuffer());
        FreePoint3dBuffer(GetPoint3dBuffer(a));
        return a;
    }

    /// <summary>
    /// Requires a non-empty array. With count 0, the unsigned subtraction 0 - 1U wraps to
    /// uint.MaxValue, and that index is what reaches GetPoint3dAt. With count 5, index 4 is used.
    /// </summary>
    internal static unsafe OdGePoint3d* LastPoint3d(Point3dArray2* a)
    {
        OdGePoint3d* ptr = (OdGePoint3d*)GetPoint3dAt(a, GetPoint3dCount(a) - 1U);
        return ptr;
    }

    /// <summary>
    /// Returns the start of the data through GetPoint3dDataForWrite, which is element 0 for a
    /// non-empty array.
    /// </summary>
    internal static unsafe OdGePoint3d* FirstPoint3d(Point3dArray2* a)
    {
        OdGePoint3d* ptr = (OdGePoint3d*)GetPoint3dDataForWrite(a);
        return ptr;
    }

    /// <summary>
    /// 3D points are 24 bytes each (three doubles), so index 2 resolves to data + 48.
    /// </summary>
    internal static unsafe OdGePoint3d* IndexPoint3d(Point3dArray2* a, uint index)
    {
        AssertPoint3dIndex(a, index);
        EnsurePoint3dsUnshared(a);
        return (OdGePoint3d*)(*(long*)a + (long)(index * 24UL));
    }

    /// <summary>
    /// Reads the dictionary pointer from DictionaryHandle without adding a reference.
    /// </summary>
    internal static unsafe OdRxDictionary* GetRxDictionary(DictionaryHandle* a)
    {
        OdRxDictionary* ptr = *(OdRxDictionary**)a;
        return ptr;
    }

    internal static unsafe void ReleaseRxDictionary(DictionaryHandle* a)
    {
        ReleaseRxDictionaryCore(a);
    }

    /// <summary>
    /// Release for StreamBufferHolder through ReleaseHandle15Core.
    /// </summary>
    internal static unsafe void ReleaseHandle15(StreamBufferHolder* a)
    {
        ReleaseHandle15Core(a);
    }

    internal static unsafe StreamBufferHolder* AssignHandle15(StreamBufferHolder* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AssignHandle15Core(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Stream buffer copy. The pointer comes from pObject, is stored into a, and then
    /// AddRefHandle15 is applied to a.
    /// </summary>
    internal static unsafe StreamBufferHolder* CopyHandle15(StreamBufferHolder* a, StreamBufferHolder* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)GetStreamBufferPointer(pObject));
        AddRefHandle15(a);
        return a;
    }

    /// <summary>
    /// Releases the reference array's buffer through its header.
    /// </summary>
    internal static unsafe void ReleaseHandle16(ReferenceArray* a)
    {
        ReleaseReferenceBufferHeader(GetReferenceBuffer(a));
    }

    /// <summary>
    /// Makes a share source's buffer by copying the raw 8-byte data pointer, then passes the
    /// now-shared header to FreeReferenceBuffer. a's previous buffer is not released here.
    /// </summary>
    internal static unsafe ReferenceArray* CopyHandle16(ReferenceArray* a, ReferenceArray* source)
    {
        *(long*)a = *(long*)source;
        FreeReferenceBuffer(GetReferenceBuffer(a));
        return a;
    }

    /// <summary>
    /// Release for DrawableHandle through ReleaseHandle17Core.
    /// </summary>
    internal static unsafe void ReleaseHandle17(DrawableHandle* a)
    {
        ReleaseHandle17Core(a);
    }

    /// <summary>
    /// Stores a raw drawable pointer with SetBaseObjectPtr, then calls AddRefDrawable on a. The
    /// slot is not reset first, so it should be empty on entry.
    /// </summary>
    internal static unsafe DrawableHandle* AssignDrawable(DrawableHandle* a, OdGiDrawable* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
        AddRefDrawable(a);
        return a;
    }

    /// <summary>
    /// Releases the object pointer buffer's header.
    /// </summary>
    internal static unsafe void ReleaseObjectPtrBuffer(ObjectPtrArray* a)
    {
        ReleaseObjectPtrBufferHeader(GetObjectPtrBuffer(a));
    }

    /// <summary>
    /// Starts the array on the shared empty object pointer buffer. ReleaseObjectPtrBufferRef then
    /// updates that header's counter through UpdateRefCounter.
    /// </summary>
    internal static unsafe ObjectPtrArray* CreateObjectPtrBuffer(ObjectPtrArray* a)
    {
        *(long*)a = GetObjectPtrBufferData(GetEmptyObjectPtrBuffer());
        ReleaseObjectPtrBufferRef(GetObjectPtrBuffer(a));
        return a;
    }

    /// <summary>
    /// Elements are 8-byte object pointer holders, so index 6 resolves to data + 48.
    /// </summary>
    internal static unsafe OdRxObjectPtr* IndexObjectPtr(ObjectPtrArray* a, uint index)
    {
        AssertObjectPtrIndex(a, index);
        EnsureObjectPtrsUnshared(a);
        return (OdRxObjectPtr*)(*(long*)a + (long)(index * 8UL));
    }

    /// <summary>
    /// Checked dereference. A non-zero slot returns its interface pointer, while a zero slot goes
    /// to _com_issue_error with the fixed code. If that call returns, the default null is what the
    /// caller gets.
    /// </summary>
    internal static unsafe IViewObject2* GetViewObject2(SmartPointer* a)
    {
        IViewObject2* result = default(IViewObject2*);
        if (*(long*)a != 0L)
        {
            result = *(IViewObject2**)a;
        }
        else
        {
            _com_issue_error(-2147467261);
        }
        return result;
    }

    /// <summary>
    /// Prepares the slot to be filled as an out parameter. The old pointer is released first, and
    /// only then is the slot zeroed, so the previous object is released rather than lost. The
    /// slot's address is returned for the callee to write into.
    /// </summary>
    internal static unsafe IViewObject2** AddressOfViewObject2(SmartPointer* a)
    {
        ReleaseViewObject2Core(a);
        *(long*)a = 0L;
        return (IViewObject2**)a;
    }

    /// <summary>
    /// Release only; this wrapper does not zero the slot.
    /// </summary>
    internal static unsafe void ReleaseViewObject2(SmartPointer* a)
    {
        ReleaseViewObject2Core(a);
    }

    /// <summary>
    /// Zeroes the slot without releasing what it held, so it should be used on a fresh holder.
    /// Passing 0 sets it to null quietly; any non-zero argument also reports the fixed error code.
    /// </summary>
    internal static unsafe SmartPointer* SetNullViewObject2(SmartPointer* a, int @null)
    {
        *(long*)a = 0L;
        if (@null != 0)
        {
            _com_issue_error(-2147467261);
        }
        return a;
    }

    /// <summary>
    /// Same release-then-zero sequence as AddressOfViewObject2, for the IViewObject holder.
    /// </summary>
    internal static unsafe IViewObject** AddressOfViewObject(ViewObjectHolder* a)
    {
        ReleaseViewObjectCore(a);
        *(long*)a = 0L;
        return (IViewObject**)a;
    }

    /// <summary>
    /// Unchecked read: a zero slot returns null here, with no call to _com_issue_error.
    /// </summary>
    internal static unsafe IViewObject* GetViewObject(ViewObjectHolder* a)
    {
        IViewObject* result = *(IViewObject**)a;
        return result;
    }

    internal static unsafe void ReleaseViewObject(ViewObjectHolder* a)
    {
        ReleaseViewObjectCore(a);
    }

    /// <summary>
    /// Clears the holder without a release. A non-zero argument is reported through
    /// _com_issue_error.
    /// </summary>
    internal static unsafe ViewObjectHolder* SetNullViewObject(ViewObjectHolder* a, int @null)
    {
        *(long*)a = 0L;
        if (@null != 0)
        {
            _com_issue_error(-2147467261);
        }
        return a;
    }

    /// <summary>
    /// Reads the storage pointer. An empty Int64Ref is reported with the fixed code and leaves the
    /// result null.
    /// </summary>
    internal static unsafe IStorage* GetStorage(Int64Ref* a)
    {
        IStorage* result = default(IStorage*);
        if (*(long*)a != 0L)
        {
            result = *(IStorage**)a;
        }
        else
        {
            _com_issue_error(-2147467261);
        }
        return result;
    }

    /// <summary>
    /// The held storage is released before the slot is zeroed and its address returned, ready for a
    /// call that writes a new interface into it.
    /// </summary>
    internal static unsafe IStorage** AddressOfStorage(Int64Ref* a)
    {
        ReleaseStorageCore(a);
        *(long*)a = 0L;
        return (IStorage**)a;
    }

    /// <summary>
    /// Unchecked counterpart of GetStorage that returns whatever the slot holds, null included.
    /// </summary>
    internal static unsafe IStorage* PeekStorage(Int64Ref* a)
    {
        IStorage* result = *(IStorage**)a;
        return result;
    }

    internal static unsafe void ReleaseStorage(Int64Ref* a)
    {
        ReleaseStorageCore(a);
    }

    /// <summary>
    /// Null-initializes an Int64Ref without releasing it. Only an argument of 0 avoids the error
    /// report.
    /// </summary>
    internal static unsafe Int64Ref* SetNullStorage(Int64Ref* a, int @null)
    {
        *(long*)a = 0L;
        if (@null != 0)
        {
            _com_issue_error(-2147467261);
        }
        return a;
    }

    /// <summary>
    /// Checked read for the OLE object holder. A zero slot triggers the fixed error code instead of
    /// returning silently.
    /// </summary>
    internal static unsafe IOleObject* GetOleObject(ZeroedHandle* a)
    {
        IOleObject* result = default(IOleObject*);
        if (*(long*)a != 0L)
        {
            result = *(IOleObject**)a;
        }
        else
        {
            _com_issue_error(-2147467261);
        }
        return result;
    }

    /// <summary>
    /// Releases any held OLE object, zeroes the slot, and returns its address for an out parameter.
    /// </summary>
    internal static unsafe IOleObject** AddressOfOleObject(ZeroedHandle* a)
    {
        ReleaseOleObjectCore(a);
        *(long*)a = 0L;
        return (IOleObject**)a;
    }

    internal static unsafe void ReleaseOleObject(ZeroedHandle* a)
    {
        ReleaseOleObjectCore(a);
    }

    /// <summary>
    /// The lock-bytes holder is released and zeroed before its address is handed out.
    /// </summary>
    internal static unsafe ILockBytes** AddressOfLockBytes(SlotHandle* a)
    {
        ReleaseLockBytesCore(a);
        *(long*)a = 0L;
        return (ILockBytes**)a;
    }

    /// <summary>
    /// Reads the lock-bytes pointer with no null check.
    /// </summary>
    internal static unsafe ILockBytes* PeekLockBytes(SlotHandle* a)
    {
        ILockBytes* result = *(ILockBytes**)a;
        return result;
    }

    internal static unsafe void ReleaseLockBytes(SlotHandle* a)
    {
        ReleaseLockBytesCore(a);
    }

    /// <summary>
    /// Checked read for the data object holder, following the same zero-slot handling as
    /// GetOleObject.
    /// </summary>
    internal static unsafe IDataObject* GetDataObject(DataObjectHolder* a)
    {
        IDataObject* result = default(IDataObject*);
        if (*(long*)a != 0L)
        {
            result = *(IDataObject**)a;
        }
        else
        {
            _com_issue_error(-2147467261);
        }
        return result;
    }

    /// <summary>
    /// Release, zero, then return the slot address, so a callee can store a new data object.
    /// </summary>
    internal static unsafe IDataObject** AddressOfDataObject(DataObjectHolder* a)
    {
        ReleaseDataObjectCore(a);
        *(long*)a = 0L;
        return (IDataObject**)a;
    }

    /// <summary>
    /// Unchecked read of the data object pointer.
    /// </summary>
    internal static unsafe IDataObject* PeekDataObject(DataObjectHolder* a)
    {
        IDataObject* result = *(IDataObject**)a;
        return result;
    }

    internal static unsafe void ReleaseDataObject(DataObjectHolder* a)
    {
        ReleaseDataObjectCore(a);
    }

    /// <summary>
    /// Zeroes the data object holder without a release. A non-zero argument is reported as an
    /// error.
    /// </summary>
    internal static unsafe DataObjectHolder* SetNullDataObject(DataObjectHolder* a, int @null)
    {
        *(long*)a = 0L;
        if (@null != 0)
        {
            _com_issue_error(-2147467261);
        }
        return a;
    }

    /// <summary>
    /// The chain runs from ConstructIterator through ConstructNode to ConstructIteratorBase,
    /// reinterpreting the same memory at each level. The node pointer ends up in the first 8 bytes,
    /// and the list is passed on to ReleaseIteratorBase.
    /// </summary>
    internal static unsafe StdPpRef* ConstructIterator(StdPpRef* a, StdRvRef* node, StdIteratorRef* list)
    {
        ConstructNode((StdListNodeRef*)a, node, list);
        return a;
    }

    internal static unsafe StdListNodeRef* ConstructNode(StdListNodeRef* a, StdRvRef* node, StdIteratorRef* list)
    {
        ConstructIteratorBase((StdIteratorBaseRef*)a, node, list);
        return a;
    }

    /// <summary>
    /// Identity helper that returns its argument unchanged.
    /// </summary>
    internal static unsafe int* ForwardIntPtr(int* _Arg)
    {
        int* result = _Arg;
        return result;
    }

    /// <summary>
    /// Same identity behavior as ForwardIntPtr.
    /// </summary>
    internal static unsafe int* ForwardIntPtrAlt(int* _Arg)
    {
        int* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns the StdPjRef pointer it was given.
    /// </summary>
    internal static unsafe StdPjRef* ForwardPj(StdPjRef* _Arg)
    {
        StdPjRef* result = _Arg;
        return result;
    }

    /// <summary>
    /// Grows the buffer to oldLen + diff bytes, then passes the new tail, starting at byte oldLen
    /// and diff bytes long, to ReleaseByteRange. For example, oldLen 10 and diff 5 reserves 15
    /// bytes and hands over bytes 10 to 14. The first argument is not read.
    /// </summary>
    internal static unsafe void GrowByteBuffer(ByteArray* a, uint unused, uint oldLen, int diff)
    {
        ReserveBytes(a, oldLen + (uint)diff, true);
        ReleaseByteRange((byte*)(*(long*)a + (long)(ulong)oldLen), (uint)diff);
    }

    /// <summary>
    /// Like GrowByteBuffer, but the tail offset is scaled by 24 bytes per point. With oldLen 4 and
    /// diff 2, it reserves 6 points and the span starts at data + 96 with count 2.
    /// </summary>
    internal static unsafe void GrowPoint3dBuffer(Point3dArray2* a, uint unused, uint oldLen, int diff)
    {
        ReservePoint3ds(a, oldLen + (uint)diff, true);
        ReleasePoint3dSpan((OdGePoint3d*)(*(long*)a + (long)(oldLen * 24UL)), (uint)diff);
    }

    /// <summary>
    /// Takes an MLSegment buffer header and passes it to UpdateRefCounter as an OdRefCounter.
    /// CreateBuffer uses this after pointing an array at the empty buffer.
    /// </summary>
    internal static unsafe void ReleaseBufferRefCount(MLSegmentArray.Buffer* a)
    {
        UpdateRefCounter((OdRefCounter*)a);
    }

    /// <summary>
    /// Stores the node pointer as the first 8 bytes of the iterator, then passes the iterator with
    /// the list to ReleaseIteratorBase.
    /// </summary>
    internal static unsafe StdIteratorBaseRef* ConstructIteratorBase(StdIteratorBaseRef* a, StdRvRef* _Pnode, StdIteratorRef* _Plist)
    {
        *(long*)a = (long)_Pnode;
        ReleaseIteratorBase((std._Iterator_base0*)a, _Plist);
        return a;
    }

    /// <summary>
    /// Two nodes are equal when their first 8 bytes, the stored node pointers, match; nothing else
    /// in the structs is compared.
    /// </summary>
    internal static unsafe bool EqualNodes(StdListNodeRef* a, StdListNodeRef* _Right)
    {
        int num;
        if (*(long*)a == *(long*)_Right)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        bool result = num != 0;
        return result;
    }

    /// <summary>
    /// Casts the holder to StdIteratorRef and passes it through PassThroughStdRw, returning that
    /// helper's result.
    /// </summary>
    internal static unsafe StdIteratorRef* GetListHead(StdPoHolder* a)
    {
        StdIteratorRef* result = PassThroughStdRw((StdIteratorRef*)a);
        return result;
    }

    /// <summary>
    /// Casts the holder to StdZeroHolder and returns CastToStdRx's result.
    /// </summary>
    internal static unsafe StdAllocatorRef* GetListTail(StdPoHolder* a)
    {
        StdAllocatorRef* result = CastToStdRx((StdZeroHolder*)a);
        return result;
    }

    /// <summary>
    /// Treats the color buffer header as a reference counter and passes it to UpdateRefCounter;
    /// CreateHandle5 calls this.
    /// </summary>
    internal static unsafe void ReleaseColorBuffer(ColorArray.Buffer* a)
    {
        UpdateRefCounter((OdRefCounter*)a);
    }

    /// <summary>
    /// Same counter update for a curve buffer header, used by CreateCurveBuffer.
    /// </summary>
    internal static unsafe void ReleaseCurveBufferRef(CurveArray.Buffer* a)
    {
        UpdateRefCounter((OdRefCounter*)a);
    }

    /// <summary>
    /// Counter update for a HandleArray buffer header.
    /// </summary>
    internal static unsafe void ReleaseQbBuffer(HandleArray.Buffer* a)
    {
        UpdateRefCounter((OdRefCounter*)a);
    }

    /// <summary>
    /// Counter update for an object pointer buffer header, used by CreateObjectPtrBuffer.
    /// </summary>
    internal static unsafe void ReleaseObjectPtrBufferRef(ObjectPtrArray.Buffer* a)
    {
        UpdateRefCounter((OdRefCounter*)a);
    }

    /// <summary>
    /// The header sits 16 bytes before the data pointer. For example, data at 4112 gives a header
    /// at 4096.
    /// </summary>
    internal static unsafe HandleArray.Buffer* GetQbBuffer(HandleArray* a)
    {
        HandleArray.Buffer* ptr = (HandleArray.Buffer*)(*(long*)a - 16L);
        return ptr;
    }

    /// <summary>
    /// Same computation as GetQbBuffer.
    /// </summary>
    internal static unsafe HandleArray.Buffer* GetQbBufferAlt(HandleArray* a)
    {
        HandleArray.Buffer* ptr = (HandleArray.Buffer*)(*(long*)a - 16L);
        return ptr;
    }

    /// <summary>
    /// Acts only when IsHandlesShared reports true. In that case it calls CopyHandlesBuffer with
    /// the current handle count and the flags false, false, true; otherwise the array is left
    /// untouched.
    /// </summary>
    internal static unsafe void ReleaseIfOwned(HandleArray* a)
    {
        if (IsHandlesShared(a))
        {
            CopyHandlesBuffer(a, GetHandleCount(a), false, false, true);
        }
    }

    /// <summary>
    /// Reads the dynamic block property pointer from offset 0 of its handle.
    /// </summary>
    internal static unsafe OdDbDynBlockReferenceProperty* GetDynBlockProperty(DynamicPropertyHandle* a)
    {
        OdDbDynBlockReferenceProperty* ptr = *(OdDbDynBlockReferenceProperty**)a;
        return ptr;
    }

    /// <summary>
    /// Reads the wipeout variables pointer from NativeBlock076.
    /// </summary>
    internal static unsafe OdDbWipeoutVariables* GetWipeoutVariables2(NativeBlock076* a)
    {
        OdDbWipeoutVariables* ptr = *(OdDbWipeoutVariables**)a;
        return ptr;
    }

    /// <summary>
    /// Same read as GetWipeoutVariables2.
    /// </summary>
    internal static unsafe OdDbWipeoutVariables* GetWipeoutVariables22(NativeBlock076* a)
    {
        OdDbWipeoutVariables* ptr = *(OdDbWipeoutVariables**)a;
        return ptr;
    }

    /// <summary>
    /// The MLSegment header is found 16 bytes before the data pointer. CreateBuffer, ReleaseBuffer
    /// and the index path all reach the header this way.
    /// </summary>
    internal static unsafe MLSegmentArray.Buffer* GetBufferHeader(MLSegmentArray* a)
    {
        MLSegmentArray.Buffer* ptr = (MLSegmentArray.Buffer*)(*(long*)a - 16L);
        return ptr;
    }

    /// <summary>
    /// Same offset calculation as GetBufferHeader.
    /// </summary>
    internal static unsafe MLSegmentArray.Buffer* GetBufferHeaderAlt(MLSegmentArray* a)
    {
        MLSegmentArray.Buffer* ptr = (MLSegmentArray.Buffer*)(*(long*)a - 16L);
        return ptr;
    }
}
