internal unsafe partial class Module1
{
/// <summary>
/// Declared without a body and marked Unmanaged and PreserveSig, so each call goes straight to
/// native code. The int it returns is the buffer's current reference count, and every Is*Shared
/// method below compares it with 1. SuppressUnmanagedCodeSecurity skips the runtime's per-call
/// security stack walk.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]
internal static extern int ReadRefCounter(OdRefCounter* p0);


/// <summary>
/// Takes the same counter pointer as ReadRefCounter. The only caller shown, ReleaseElementIdHandle,
/// ignores the int result.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]
internal static extern int IncrementRefCounter(OdRefCounter* p0);


/// <summary>
/// FreeBuffer and FreeRawMemory both pass their pointer straight through to this native routine and
/// do nothing else.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]
internal static extern void odrxFree(void* p0);


/// <summary>
/// Stores pObject in the handle's base pointer slot and returns the same handle so assignments can
/// be chained. The mod argument does not change what happens.
/// </summary>
internal static NativeBlock121* AssignPatternLinkage(NativeBlock121* a, OdDgPatternLinkage* pObject, OdRxObjMod mod)
{
    // The typed linkage pointer is cast to OdRxObject* because SetBaseObjectPtr works on the
    // shared base-pointer layout that all these handle types are cast to.
    SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
    return a;
}


internal static OdDgDepLinkageElementId* GetDepLinkageId(NativeBlock092* a)
{
    // The handle's first eight bytes are the object pointer. This reads that pointer as it is,
    // null included, without changing any count.
    OdDgDepLinkageElementId* result = *(OdDgDepLinkageElementId**)a;
    return result;
}


internal static void ReleaseDepLinkageId(NativeBlock092* a)
{
    // All of the work is done in kit. Nothing is cleared or freed in this method's own body.
    kit(a);
}


/// <summary>
/// Two-argument form: it stores the pointer and then calls kiu on the handle. The order matters:
/// kiu runs only after the new pointer is already in place.
/// </summary>
internal static NativeBlock092* AssignDepLinkageId(NativeBlock092* a, OdDgDepLinkageElementId* pObject)
{
    SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
    kiu(a);
    return a;
}


/// <summary>
/// Same store as the two-argument overload, but it leaves out the kiu call that follows it there.
/// </summary>
internal static NativeBlock092* AssignDepLinkageId(NativeBlock092* a, OdDgDepLinkageElementId* pObject, OdRxObjMod mod)
{
    SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
    return a;
}


internal static OdDgDependencyLinkage* GetDependencyLinkage(NativeBlock093* a)
{
    // Returns the stored pointer unchanged. No count is touched, and a handle holding null gives
    // null.
    OdDgDependencyLinkage* result = *(OdDgDependencyLinkage**)a;
    return result;
}


internal static OdDgDependencyLinkage* GetDependencyLinkageCopy(NativeBlock093* a)
{
    // Reads exactly the same word as GetDependencyLinkage. No copy of the linkage is made; the
    // caller gets the same object pointer.
    OdDgDependencyLinkage* result = *(OdDgDependencyLinkage**)a;
    return result;
}


internal static void ReleaseDependencyLinkage(NativeBlock093* a)
{
    kiv(a);
}


/// <summary>
/// The store comes first and then kiw runs on the handle, in the same pattern as
/// AssignDepLinkageId.
/// </summary>
internal static NativeBlock093* AssignDependencyLinkage(NativeBlock093* a, OdDgDependencyLinkage* pObject)
{
    SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
    kiw(a);
    return a;
}


internal static NativeBlock093* AssignDependencyLinkage(NativeBlock093* a, OdDgDependencyLinkage* pObject, OdRxObjMod mod)
{
    // Matches the two-argument overload except that the kiw step is left out.
    SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
    return a;
}


internal static OdDgAttributeLinkage* GetAttributeLinkage(NativeBlock081* a)
{
    OdDgAttributeLinkage* result = *(OdDgAttributeLinkage**)a;
    return result;
}


/// <summary>
/// Reads the same pointer word as GetAttributeLinkage, and its result is identical.
/// </summary>
internal static OdDgAttributeLinkage* GetAttributeLinkageCopy(NativeBlock081* a)
{
    OdDgAttributeLinkage* result = *(OdDgAttributeLinkage**)a;
    return result;
}


internal static void ReleaseAttributeLinkage(NativeBlock081* a)
{
    kix(a);
}


/// <summary>
/// Reset-then-set form. The handle is first reset through ResetBaseObjectPtr, and then kiy receives
/// the raw object taken out of pObject by GetRxObjectFromPtr. The handle is returned for chaining.
/// </summary>
internal static NativeBlock081* AssignAttributeLinkage(NativeBlock081* a, OdRxObjectPtr* pObject)
{
    // The reset runs before the new object is handed over, so whatever the handle held before is
    // dealt with first.
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    kiy(a, GetRxObjectFromPtr(pObject));
    return a;
}


internal static OdDgLine2d* GetLine2d(NativeBlock107* a)
{
    OdDgLine2d* result = *(OdDgLine2d**)a;
    return result;
}


internal static void ReleaseLine2d(NativeBlock107* a)
{
    kiz(a);
}


/// <summary>
/// Same reset-then-set sequence as AssignAttributeLinkage, with kja receiving the object.
/// </summary>
internal static NativeBlock107* AssignLine2d(NativeBlock107* a, OdRxObjectPtr* pObject)
{
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    kja(a, GetRxObjectFromPtr(pObject));
    return a;
}


internal static OdDgMeshQuadGrid* GetMeshQuadGrid(NativeBlock115* a)
{
    OdDgMeshQuadGrid* result = *(OdDgMeshQuadGrid**)a;
    return result;
}


internal static void ReleaseMeshQuadGrid(NativeBlock115* a)
{
    kjb(a);
}


/// <summary>
/// Reset-then-set with kjc. The later mesh, text-node, cell-header and dim-style assign methods
/// follow this same two-step shape, each with its own helper.
/// </summary>
internal static NativeBlock115* AssignMeshQuadGrid(NativeBlock115* a, OdRxObjectPtr* pObject)
{
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    kjc(a, GetRxObjectFromPtr(pObject));
    return a;
}


internal static OdDgMeshTriangleGrid* GetMeshTriangleGrid(NativeBlock117* a)
{
    OdDgMeshTriangleGrid* result = *(OdDgMeshTriangleGrid**)a;
    return result;
}


internal static void ReleaseMeshTriangleGrid(NativeBlock117* a)
{
    kjd(a);
}


internal static NativeBlock117* AssignMeshTriangleGrid(NativeBlock117* a, OdRxObjectPtr* pObject)
{
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    kje(a, GetRxObjectFromPtr(pObject));
    return a;
}


internal static OdDgMeshQuadList* GetMeshQuadList(NativeBlock116* a)
{
    OdDgMeshQuadList* result = *(OdDgMeshQuadList**)a;
    return result;
}


internal static void ReleaseMeshQuadList(NativeBlock116* a)
{
    kjf(a);
}


internal static NativeBlock116* AssignMeshQuadList(NativeBlock116* a, OdRxObjectPtr* pObject)
{
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    kjg(a, GetRxObjectFromPtr(pObject));
    return a;
}


internal static OdDgMeshTriangleList* GetMeshTriangleList(NativeBlock118* a)
{
    OdDgMeshTriangleList* result = *(OdDgMeshTriangleList**)a;
    return result;
}


internal static void ReleaseMeshTriangleList(NativeBlock118* a)
{
    kjh(a);
}


internal static NativeBlock118* AssignMeshTriangleList(NativeBlock118* a, OdRxObjectPtr* pObject)
{
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    kji(a, GetRxObjectFromPtr(pObject));
    return a;
}


/// <summary>
/// Works on handles whose only field is an 8-byte pointer to element data, with a header sitting in
/// front of it. First the source header goes to ReleaseElementBuffer, then the destination header
/// goes to jby, and only then is the pointer copied. Both handles end up referring to the same
/// data.
/// </summary>
internal static ElementBufferHandle* AssignFaceLoops(ElementBufferHandle* a, ElementBufferHandle* source)
{
    // The source header is processed before the destination's, and both run before the
    // destination's pointer word is overwritten. After that the old header could no longer be
    // reached from a.
    ReleaseElementBuffer(ReadElementBufferHeader(source));
    jby(GetElementBufferHeader(a));
    *(long*)a = *(long*)source;
    // The handle is returned so the call can be chained like an assignment operator.
    ElementBufferHandle* result = a;
    return result;
}


/// <summary>
/// Calls ivz with a count one lower than jcf currently reports, and does nothing on an empty
/// buffer.
/// </summary>
internal static ElementBufferHandle* TrimFaceLoops(ElementBufferHandle* a)
{
    // The guard matters because the count is unsigned. With jcf at 0, jcf - 1 would wrap to
    // 4294967295. With jcf at 4, ivz gets 3.
    if (jcf(a) >= (uint)(1))
    {
        ivz(a, jcf(a) - 1);
    }

    ElementBufferHandle* result = a;
    return result;
}


/// <summary>
/// Adds the point through kjj and then returns the position of the last element. If the count
/// becomes 5 after kjj, the result is 4.
/// </summary>
internal static uint AppendFacePoint(ElementBufferHandle* a, OdDgMeshFaceLoops.FacePoint* value)
{
    kjj(a, value);
    uint result = jcf(a) - 1;
    return result;
}


/// <summary>
/// Simply forwards to the native odrxFree.
/// </summary>
internal static void FreeBuffer(void* p)
{
    odrxFree(p);
}


/// <summary>
/// Has the same body as FreeBuffer.
/// </summary>
internal static void FreeRawMemory(void* p)
{
    odrxFree(p);
}


/// <summary>
/// Reset-then-set, but the object comes from GetRxObject on an OdBaseObjectPtr, not from
/// GetRxObjectFromPtr.
/// </summary>
internal static NativeBlock135* AssignBaseObject(NativeBlock135* a, OdBaseObjectPtr* pObject)
{
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    jcp(a, GetRxObject(pObject));
    return a;
}


/// <summary>
/// Copies by handing kjl the raw tag definition pointer read from pObject's first word. The
/// destination is not reset first here.
/// </summary>
internal static NativeBlock134* AssignTagDefinitions(NativeBlock134* a, NativeBlock134* pObject)
{
    kjl(a, GetTagDefinition2(pObject));
    NativeBlock134* result = a;
    return result;
}


/// <summary>
/// Only resets the handle and returns it. No new object is stored.
/// </summary>
internal static NativeBlock134* ClearTagDefinitions(NativeBlock134* a)
{
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    return a;
}


/// <summary>
/// Returns a writable pointer to element index. kjn is called with the index first, then the buffer
/// is made unshared, and only after that is the data pointer read.
/// </summary>
internal static OdBinaryData* GetBinaryDataAt(BinaryDataArray* a, uint index)
{
    kjn(a, index);
    EnsureBinaryDataUnique(a);
    // Stride is 8 bytes, so index 3 points 24 bytes past the data start. The data pointer is read
    // after EnsureBinaryDataUnique, so the address is computed on whatever buffer that call leaves
    // in the array.
    OdBinaryData* result = (OdBinaryData*)(*(long*)a + ((long)index * (long)8));
    return result;
}


internal static OdTimeStamp* GetTimeStampAt(TimeStampArray* a, uint index)
{
    kjp(a, index);
    EnsureTimeStampUnique(a);
    // 8-byte stride. Index 2 gives data + 16.
    OdTimeStamp* result = (OdTimeStamp*)(*(long*)a + ((long)index * (long)8));
    return result;
}


internal static OdGePoint3d* GetPoint3dAt(Point3dArray* a, uint index)
{
    kjr(a, index);
    EnsurePoint3dUnique(a);
    // Each point is three doubles, which is 24 bytes. Index 3 gives data + 72.
    OdGePoint3d* result = (OdGePoint3d*)(*(long*)a + ((long)index * (long)24));
    return result;
}


internal static double* GetDoubleAt(DoubleArray* a, uint index)
{
    kjt(a, index);
    EnsureDoubleUnique(a);
    // 8-byte stride, so index 5 gives data + 40.
    double* result = (double*)(*(long*)a + ((long)index * (long)8));
    return result;
}


internal static long* GetInt64At(Int64Array* a, uint index)
{
    kjv(a, index);
    EnsureInt64Unique(a);
    long* result = (long*)(*(long*)a + ((long)index * (long)8));
    return result;
}


internal static int* GetInt32At(Int32Array* a, uint index)
{
    kjx(a, index);
    EnsureInt32Unique(a);
    // 4-byte stride, so index 5 gives data + 20.
    int* result = (int*)(*(long*)a + ((long)index * (long)4));
    return result;
}


internal static short* GetInt16At(Int16Array* a, uint index)
{
    kjz(a, index);
    EnsureInt16Unique(a);
    // 2-byte stride, so index 5 gives data + 10.
    short* result = (short*)(*(long*)a + ((long)index * (long)2));
    return result;
}


internal static sbyte* GetSByteAt(SByteArray* a, uint index)
{
    kkb(a, index);
    EnsureSByteUnique(a);
    // 1-byte elements, so the index is added directly as a byte offset.
    sbyte* result = (sbyte*)(*(long*)a + (long)index);
    return result;
}


internal static bool* GetBoolAt(BoolArray* a, uint index)
{
    kkd(a, index);
    EnsureBoolUnique(a);
    // Bools are stored one byte each here, so the offset equals the index.
    bool* result = (bool*)(*(long*)a + (long)index);
    return result;
}


internal static NativeBlock131* AssignObjectPointer(NativeBlock131* a, OdRxObjectPtr* pObject)
{
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    kkf(a, GetRxObjectFromPtr(pObject));
    return a;
}


/// <summary>
/// Returns the stored definition pointer without changing any count.
/// </summary>
internal static OdDgSharedCellDefinition* GetSharedCellDefinition2(NativeGate* a)
{
    OdDgSharedCellDefinition* result = *(OdDgSharedCellDefinition**)a;
    return result;
}


/// <summary>
/// Stores the definition and then calls jcz on the handle. The three-argument overload below leaves
/// out the jcz step.
/// </summary>
internal static NativeGate* AttachSharedCellDefinition(NativeGate* a, OdDgSharedCellDefinition* pObject)
{
    SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
    jcz(a);
    return a;
}


internal static NativeGate* AttachSharedCellDefinition(NativeGate* a, OdDgSharedCellDefinition* pObject, OdRxObjMod mod)
{
    SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
    return a;
}


/// <summary>
/// Reset-then-set with kkg. AssignRxObjectC and AssignRxObjectD differ from it only in the helper
/// they hand the object to.
/// </summary>
internal static RxObjectHandleB* AssignRxObjectB(RxObjectHandleB* a, OdRxObjectPtr* pObject)
{
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    kkg(a, GetRxObjectFromPtr(pObject));
    return a;
}


internal static RxObjectHandleC* AssignRxObjectC(RxObjectHandleC* a, OdRxObjectPtr* pObject)
{
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    kkh(a, GetRxObjectFromPtr(pObject));
    return a;
}


internal static RxObjectHandleD* AssignRxObjectD(RxObjectHandleD* a, OdRxObjectPtr* pObject)
{
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    kki(a, GetRxObjectFromPtr(pObject));
    return a;
}


internal static OdDgTextNode3d* GetTextNode3d(NativeBlock140* a)
{
    OdDgTextNode3d* result = *(OdDgTextNode3d**)a;
    return result;
}


internal static void ReleaseTextNode3d(NativeBlock140* a)
{
    kkj(a);
}


internal static NativeBlock140* AssignTextNode3d(NativeBlock140* a, OdRxObjectPtr* pObject)
{
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    kkk(a, GetRxObjectFromPtr(pObject));
    return a;
}


internal static OdDgTextNode2d* GetTextNode2d(NativeBlock139* a)
{
    OdDgTextNode2d* result = *(OdDgTextNode2d**)a;
    return result;
}


internal static void ReleaseTextNode2d(NativeBlock139* a)
{
    kkl(a);
}


internal static NativeBlock139* AssignTextNode2d(NativeBlock139* a, OdRxObjectPtr* pObject)
{
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    kkm(a, GetRxObjectFromPtr(pObject));
    return a;
}


internal static NativeBlock127* AssignRxObjectG(NativeBlock127* a, OdRxObjectPtr* pObject)
{
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    kkn(a, GetRxObjectFromPtr(pObject));
    return a;
}


internal static NativeBlock111* AssignRxObjectH(NativeBlock111* a, OdRxObjectPtr* pObject)
{
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    kko(a, GetRxObjectFromPtr(pObject));
    return a;
}


internal static OdDgDimStyleTable* GetDimStyleTable(NativeBlock094* a)
{
    OdDgDimStyleTable* result = *(OdDgDimStyleTable**)a;
    return result;
}


internal static void ReleaseDimStyleTable(NativeBlock094* a)
{
    kkp(a);
}


internal static NativeBlock094* AssignDimStyleTable(NativeBlock094* a, OdRxObjectPtr* pObject)
{
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    kkq(a, GetRxObjectFromPtr(pObject));
    return a;
}


internal static RxObjectHandleJ* AssignRxObjectJ(RxObjectHandleJ* a, OdRxObjectPtr* pObject)
{
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    kkr(a, GetRxObjectFromPtr(pObject));
    return a;
}


internal static NativeBlock105* AssignRxObjectL(NativeBlock105* a, OdRxObjectPtr* pObject)
{
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    kks(a, GetRxObjectFromPtr(pObject));
    return a;
}


/// <summary>
/// Only calls kkt. The matching AssignRxObjectM follows the reset-then-set shape.
/// </summary>
internal static void ReleaseRxObjectM(NativeBlock095* a)
{
    kkt(a);
}


internal static NativeBlock095* AssignRxObjectM(NativeBlock095* a, OdRxObjectPtr* pObject)
{
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    kku(a, GetRxObjectFromPtr(pObject));
    return a;
}


internal static OdDgCellHeader2d* GetCellHeader2d(NativeBlock085* a)
{
    OdDgCellHeader2d* result = *(OdDgCellHeader2d**)a;
    return result;
}


internal static void ReleaseCellHeader2d(NativeBlock085* a)
{
    kkv(a);
}


internal static NativeBlock085* AssignCellHeader2d(NativeBlock085* a, OdRxObjectPtr* pObject)
{
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    kkw(a, GetRxObjectFromPtr(pObject));
    return a;
}


/// <summary>
/// Returns the model pointer stored in the handle's first word.
/// </summary>
internal static OdDgModel* GetModel(NativeSpan* a)
{
    OdDgModel* result = *(OdDgModel**)a;
    return result;
}


/// <summary>
/// Stores the model and then runs jep. The overload that takes mod skips jep.
/// </summary>
internal static NativeSpan* AssignModel(NativeSpan* a, OdDgModel* pObject)
{
    SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
    jep(a);
    return a;
}


internal static NativeSpan* AssignModel(NativeSpan* a, OdDgModel* pObject, OdRxObjMod mod)
{
    SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
    return a;
}


internal static OdDgGeoDataInfo* GetGeoDataInfo(NativeBlock101* a)
{
    OdDgGeoDataInfo* result = *(OdDgGeoDataInfo**)a;
    return result;
}


[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal static NativeTag* AssignGraphicsElement(NativeTag* a, NativeTag* pObject)
{
    // The graphics element pointer is read from pObject's handle and stored into a, and then jfe
    // runs on a. The pointer word is shared between the two handles, not duplicated.
    SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)GetGraphicsElement(pObject));
    jfe(a);
    return a;
}


/// <summary>
/// After the two header calls described above, both handles hold the same 8-byte data pointer, and
/// a is returned for chaining.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal static HatchLineArray* AssignHatchLines(HatchLineArray* a, HatchLineArray* source)
{
    // The source buffer takes its reference before the destination's old buffer is dropped, and
    // that old buffer is dropped before its data pointer is overwritten, as in AssignFaceLoops.
    ReleaseBufferRef2(GetHatchBufferHeader(source));
    ReleaseHatchBuffer(GetHatchBufferHeader(a));
    *(long*)a = *(long*)source;
    return a;
}


internal static DWGHatchLine* GetHatchLineAt(HatchLineArray* a, uint index)
{
    // kky is called with the index before the data pointer is read.
    kky(a, index);
    // This array calls EnsureHatchLineBuffer here, where the other typed arrays call an
    // Ensure*Unique method.
    EnsureHatchLineBuffer(a);
    // Hatch lines take 48 bytes each. Index 2 gives data + 96.
    DWGHatchLine* result = (DWGHatchLine*)(*(long*)a + ((long)index * (long)48));
    return result;
}


/// <summary>
/// Stores the pattern and then runs kkz. The symbol and cross hatch assigners use the same shape
/// with kla and klb, and their mod overloads skip that second call.
/// </summary>
internal static NativeBlock091* AssignDwgHatchPattern(NativeBlock091* a, OdDgDWGHatchPattern* pObject)
{
    SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
    kkz(a);
    return a;
}


internal static NativeBlock091* AssignDwgHatchPattern(NativeBlock091* a, OdDgDWGHatchPattern* pObject, OdRxObjMod mod)
{
    SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
    return a;
}


internal static NativeBlock133* AssignSymbolHatchPattern(NativeBlock133* a, OdDgSymbolHatchPattern* pObject)
{
    SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
    kla(a);
    return a;
}


internal static NativeBlock133* AssignSymbolHatchPattern(NativeBlock133* a, OdDgSymbolHatchPattern* pObject, OdRxObjMod mod)
{
    SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
    return a;
}


internal static NativeBlock090* AssignCrossHatchPattern(NativeBlock090* a, OdDgCrossHatchPattern* pObject)
{
    SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
    klb(a);
    return a;
}


internal static NativeBlock090* AssignCrossHatchPattern(NativeBlock090* a, OdDgCrossHatchPattern* pObject, OdRxObjMod mod)
{
    SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
    return a;
}


internal static OdDgHatchPattern* GetHatchPattern(NativeBlock102* a)
{
    OdDgHatchPattern* result = *(OdDgHatchPattern**)a;
    return result;
}


/// <summary>
/// Reads the same word as GetHatchPattern, and its result is identical.
/// </summary>
internal static OdDgHatchPattern* GetHatchPatternCopy(NativeBlock102* a)
{
    OdDgHatchPattern* result = *(OdDgHatchPattern**)a;
    return result;
}


/// <summary>
/// Stores the pattern and then calls klc. The mod overload leaves out klc.
/// </summary>
internal static NativeBlock102* AssignHatchPattern(NativeBlock102* a, OdDgHatchPattern* pObject)
{
    SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
    klc(a);
    return a;
}


internal static NativeBlock102* AssignHatchPattern(NativeBlock102* a, OdDgHatchPattern* pObject, OdRxObjMod mod)
{
    SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
    return a;
}


internal static NativeGrip* AssignElementIterator(NativeGrip* a, NativeGrip* pObject)
{
    // Hands klf the iterator pointer read from pObject. The destination is not reset first.
    klf(a, GetElementIterator(pObject));
    NativeGrip* result = a;
    return result;
}


[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal static NativeGrip* InitElementIterator(NativeGrip* a, NativeGrip* pObject)
{
    // Copy-construct style: stores the iterator read from pObject and then runs klg on a.
    SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)GetElementIteratorCopy(pObject));
    klg(a);
    return a;
}


internal static NativeGrip* InitElementIterator(NativeGrip* a)
{
    // One-argument form. It leaves the handle reset and holding no iterator.
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    return a;
}


internal static void ReleaseElementIdArray(ElementIdArray* a)
{
    // The header is found 16 bytes in front of the data pointer and passed to kli.
    kli(GetElementIdBuffer(a));
}


/// <summary>
/// Creates a new array. The data pointer that klk builds from klj's result is stored first, and
/// then the header in front of it has its reference count raised by one.
/// </summary>
internal static ElementIdArray* CreateElementIdArray(ElementIdArray* a)
{
    *(long*)a = klk(klj());
    // ReleaseElementIdHandle's body calls IncrementRefCounter, so this step adds one reference for
    // the new array rather than dropping one.
    ReleaseElementIdHandle(GetElementIdBuffer(a));
    return a;
}


internal static uint AppendElementId(ElementIdArray* a, OdDgElementId* value)
{
    // Delegates to AppendElementIdValue and returns its result, which is the new last index.
    uint result = AppendElementIdValue(a, value);
    return result;
}


internal static OdDgElementId* GetElementIdAt(ElementIdArray* a, uint index)
{
    kln(a, index);
    EnsureElementIdUnique(a);
    // Element ids are 8 bytes, so index 4 gives data + 32. The read happens after
    // EnsureElementIdUnique, for the same reason as in the other typed accessors.
    OdDgElementId* result = (OdDgElementId*)(*(long*)a + ((long)index * (long)8));
    return result;
}


/// <summary>
/// Reset-then-set form with jfw. The two overloads below instead store an OdDgElement pointer
/// directly.
/// </summary>
internal static ElementHandle* AssignElement(ElementHandle* a, OdRxObjectPtr* pObject)
{
    ResetBaseObjectPtr((OdBaseObjectPtr*)a);
    jfw(a, GetRxObjectFromPtr(pObject));
    return a;
}


internal static ElementHandle* AssignElement(ElementHandle* a, OdDgElement* pObject)
{
    // Stores the element and then calls jfx. The three-argument form omits jfx.
    SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
    jfx(a);
    return a;
}


internal static ElementHandle* AssignElement(ElementHandle* a, OdDgElement* pObject, OdRxObjMod mod)
{
    SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
    return a;
}


internal static byte* GetByteAt(ByteArray* a, uint index)
{
    // Only etn runs before the address is computed. No shared-buffer check happens on this path,
    // unlike the other typed accessors.
    etn(a, index);
    byte* result = (byte*)(*(long*)a + (long)index);
    return result;
}


internal static OdRxDictionaryIterator* GetDictionaryIterator(DictionaryIteratorHandle* a)
{
    OdRxDictionaryIterator* result = *(OdRxDictionaryIterator**)a;
    return result;
}


internal static void ReleaseDictionaryIterator(DictionaryIteratorHandle* a)
{
    klq(a);
}


/// <summary>
/// Extracts the raw object from pObject and passes it on to AssignObjectBaseRef, which does the
/// actual work.
/// </summary>
internal static NativeCounter* AssignObjectBase(NativeCounter* a, OdBaseObjectPtr* pObject)
{
    AssignObjectBaseRef(a, GetRxObject(pObject));
    NativeCounter* result = a;
    return result;
}


internal static OdRxDictionary* GetDictionary(DictionaryHandle* a)
{
    OdRxDictionary* result = *(OdRxDictionary**)a;
    return result;
}


internal static void AssignRxObjectOwner(RxDumperHandle* a, OdRxObject* pObject)
{
    // khl runs on the handle before khn receives the new object.
    khl(a);
    khn(a, pObject);
}


internal static OdDgTagElement* GetTagElement2(NativeFrame* a)
{
    OdDgTagElement* result = *(OdDgTagElement**)a;
    return result;
}


internal static OdDgRasterComponent* GetRasterComponent2(NativeBlock123* a)
{
    OdDgRasterComponent* result = *(OdDgRasterComponent**)a;
    return result;
}


internal static OdDgTagDefinition* GetTagDefinition2(NativeBlock134* a)
{
    OdDgTagDefinition* result = *(OdDgTagDefinition**)a;
    return result;
}


internal static BinaryDataArray.Buffer* GetBinaryDataBuffer(BinaryDataArray* a)
{
    // Every typed array stores a pointer to its first element, and its header sits 16 bytes before
    // that. If the data starts at byte 1040, the header is at byte 1024, and its reference counter
    // is read from there.
    BinaryDataArray.Buffer* result = (BinaryDataArray.Buffer*)(*(long*)a - (long)16);
    return result;
}


/// <summary>
/// Acts only when the buffer's count is above 1. In that case kly receives the array, klx's value
/// and the flags false, false, true. When the count is 1, nothing is called.
/// </summary>
internal static void EnsureBinaryDataUnique(BinaryDataArray* a)
{
    if (IsBinaryDataShared(a))
    {
        kly(a, klx(a), false, false, true);
    }
}


/// <summary>
/// Same 16-byte step back from the data pointer, as in GetBinaryDataBuffer.
/// </summary>
internal static TimeStampArray.Buffer* GetTimeStampBuffer(TimeStampArray* a)
{
    TimeStampArray.Buffer* result = (TimeStampArray.Buffer*)(*(long*)a - (long)16);
    return result;
}


/// <summary>
/// Same count-above-one test. On a shared buffer it calls kmc with kmb's value and the same three
/// flags.
/// </summary>
internal static void EnsureTimeStampUnique(TimeStampArray* a)
{
    if (IsTimeStampShared(a))
    {
        kmc(a, kmb(a), false, false, true);
    }
}


internal static Point3dArray.Buffer* GetPoint3dBuffer(Point3dArray* a)
{
    Point3dArray.Buffer* result = (Point3dArray.Buffer*)(*(long*)a - (long)16);
    return result;
}


/// <summary>
/// The same pattern again, using kmg and kmf. The double, int64, int32, int16, sbyte and bool
/// versions below differ only in their helper pairs.
/// </summary>
internal static void EnsurePoint3dUnique(Point3dArray* a)
{
    if (IsPoint3dShared(a))
    {
        kmg(a, kmf(a), false, false, true);
    }
}


internal static DoubleArray.Buffer* GetDoubleBuffer(DoubleArray* a)
{
    DoubleArray.Buffer* result = (DoubleArray.Buffer*)(*(long*)a - (long)16);
    return result;
}


internal static void EnsureDoubleUnique(DoubleArray* a)
{
    if (IsDoubleShared(a))
    {
        kmk(a, kmj(a), false, false, true);
    }
}


internal static Int64Array.Buffer* GetInt64Buffer(Int64Array* a)
{
    Int64Array.Buffer* result = (Int64Array.Buffer*)(*(long*)a - (long)16);
    return result;
}


internal static void EnsureInt64Unique(Int64Array* a)
{
    if (IsInt64Shared(a))
    {
        kmo(a, kmn(a), false, false, true);
    }
}


internal static Int32Array.Buffer* GetInt32Buffer(Int32Array* a)
{
    Int32Array.Buffer* result = (Int32Array.Buffer*)(*(long*)a - (long)16);
    return result;
}


internal static void EnsureInt32Unique(Int32Array* a)
{
    if (IsInt32Shared(a))
    {
        kms(a, kmr(a), false, false, true);
    }
}


internal static Int16Array.Buffer* GetInt16Buffer(Int16Array* a)
{
    Int16Array.Buffer* result = (Int16Array.Buffer*)(*(long*)a - (long)16);
    return result;
}


internal static void EnsureInt16Unique(Int16Array* a)
{
    if (IsInt16Shared(a))
    {
        kmw(a, kmv(a), false, false, true);
    }
}


internal static SByteArray.Buffer* GetSByteBuffer(SByteArray* a)
{
    SByteArray.Buffer* result = (SByteArray.Buffer*)(*(long*)a - (long)16);
    return result;
}


internal static void EnsureSByteUnique(SByteArray* a)
{
    if (IsSByteShared(a))
    {
        kna(a, kmz(a), false, false, true);
    }
}


internal static BoolArray.Buffer* GetBoolBuffer(BoolArray* a)
{
    BoolArray.Buffer* result = (BoolArray.Buffer*)(*(long*)a - (long)16);
    return result;
}


internal static void EnsureBoolUnique(BoolArray* a)
{
    if (IsBoolShared(a))
    {
        kne(a, knd(a), false, false, true);
    }
}


internal static OdDgGraphicsElement* GetGraphicsElement(NativeTag* a)
{
    OdDgGraphicsElement* result = *(OdDgGraphicsElement**)a;
    return result;
}


internal static OdDgElementIterator* GetElementIterator(NativeGrip* a)
{
    OdDgElementIterator* result = *(OdDgElementIterator**)a;
    return result;
}


internal static OdDgElementIterator* GetElementIteratorCopy(NativeGrip* a)
{
    OdDgElementIterator* result = *(OdDgElementIterator**)a;
    return result;
}


/// <summary>
/// Despite the name, the body raises the count at the start of the header by calling
/// IncrementRefCounter. CreateElementIdArray relies on that.
/// </summary>
internal static void ReleaseElementIdHandle(ElementIdArray.Buffer* a)
{
    IncrementRefCounter((OdRefCounter*)a);
}


internal static ElementIdArray.Buffer* GetElementIdBuffer(ElementIdArray* a)
{
    ElementIdArray.Buffer* result = (ElementIdArray.Buffer*)(*(long*)a - (long)16);
    return result;
}


/// <summary>
/// Computes the same header address as GetElementIdBuffer. IsElementIdShared uses this form.
/// </summary>
internal static ElementIdArray.Buffer* GetElementIdBufferRaw(ElementIdArray* a)
{
    ElementIdArray.Buffer* result = (ElementIdArray.Buffer*)(*(long*)a - (long)16);
    return result;
}


internal static uint AppendElementIdValue(ElementIdArray* a, OdDgElementId* value)
{
    // The value passes unchanged through PassElementId to knk, and then the index of the last
    // element is returned. If the count is 7 after knk, the result is 6.
    knk(a, PassElementId(value));
    uint result = GetElementIdCount(a) - 1;
    return result;
}


internal static void EnsureElementIdUnique(ElementIdArray* a)
{
    if (IsElementIdShared(a))
    {
        knl(a, kni(a), false, false, true);
    }
}


internal static void SetElementIdPair(OdDgElementId* elementId, uint count)
{
}


internal static void AssignObjectBaseRef(NativeCounter* a, OdRxObject* pObject)
{
    // etv runs on the handle before jay stores pObject into it.
    etv(a);
    jay(a, pObject);
}


/// <summary>
/// Returns its argument unchanged. PassElementId and PassElementIdValue do the same for element
/// ids.
/// </summary>
internal static OdDgMeshFaceLoops.FacePoint* PassFacePoint(OdDgMeshFaceLoops.FacePoint* _Val)
{
    OdDgMeshFaceLoops.FacePoint* result = _Val;
    return result;
}


internal static OdDgElementId* PassElementId(OdDgElementId* _Arg)
{
    OdDgElementId* result = _Arg;
    return result;
}


/// <summary>
/// Returns null when the buffer is empty. Otherwise it makes the buffer unique first and then
/// returns the data pointer.
/// </summary>
internal static OdDgMeshFaceLoops.FacePoint* GetFacePointOrNull(ElementBufferHandle* a)
{
    OdDgMeshFaceLoops.FacePoint* result = null;
    // On an empty buffer, EnsureUniqueElementBuffer is never called, and the result stays null.
    if (!IsEmpty(a))
    {
        EnsureUniqueElementBuffer(a);
        result = GetFacePointBuffer(a);
    }

    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsBinaryDataShared(BinaryDataArray* a)
{
    // A count of 1 means only this array holds the buffer, so the result is false. A count of 2 or
    // more means another array shares it. The IsTimeStampShared through IsElementIdShared checks
    // below use the same test.
    bool result = ReadRefCounter((OdRefCounter*)GetBinaryDataBuffer(a)) > 1;
    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsBinaryDataIndexValid(BinaryDataArray* a, uint i)
{
    // Unsigned comparison against kfa's count. When the count is 0, every index fails, and no
    // index can be negative. The other Is*IndexValid methods apply the same rule with their own
    // count helpers.
    bool result = i < kfa(a);
    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsTimeStampShared(TimeStampArray* a)
{
    bool result = ReadRefCounter((OdRefCounter*)GetTimeStampBuffer(a)) > 1;
    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsTimeStampIndexValid(TimeStampArray* a, uint i)
{
    bool result = i < kfc(a);
    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsPoint3dShared(Point3dArray* a)
{
    bool result = ReadRefCounter((OdRefCounter*)GetPoint3dBuffer(a)) > 1;
    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsPoint3dIndexValid(Point3dArray* a, uint i)
{
    bool result = i < kfe(a);
    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsDoubleShared(DoubleArray* a)
{
    bool result = ReadRefCounter((OdRefCounter*)GetDoubleBuffer(a)) > 1;
    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsDoubleIndexValid(DoubleArray* a, uint i)
{
    bool result = i < kfg(a);
    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsInt64Shared(Int64Array* a)
{
    bool result = ReadRefCounter((OdRefCounter*)GetInt64Buffer(a)) > 1;
    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsInt64IndexValid(Int64Array* a, uint i)
{
    bool result = i < kfi(a);
    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsInt32Shared(Int32Array* a)
{
    bool result = ReadRefCounter((OdRefCounter*)GetInt32Buffer(a)) > 1;
    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsInt32IndexValid(Int32Array* a, uint i)
{
    bool result = i < kfk(a);
    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsInt16Shared(Int16Array* a)
{
    bool result = ReadRefCounter((OdRefCounter*)GetInt16Buffer(a)) > 1;
    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsInt16IndexValid(Int16Array* a, uint i)
{
    bool result = i < kfm(a);
    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsSByteShared(SByteArray* a)
{
    bool result = ReadRefCounter((OdRefCounter*)GetSByteBuffer(a)) > 1;
    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsSByteIndexValid(SByteArray* a, uint i)
{
    bool result = i < kfo(a);
    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsBoolShared(BoolArray* a)
{
    bool result = ReadRefCounter((OdRefCounter*)GetBoolBuffer(a)) > 1;
    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsBoolIndexValid(BoolArray* a, uint i)
{
    bool result = i < kfq(a);
    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsHatchLineIndexValid(HatchLineArray* a, uint i)
{
    bool result = i < jfg(a);
    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsElementIdShared(ElementIdArray* a)
{
    bool result = ReadRefCounter((OdRefCounter*)GetElementIdBufferRaw(a)) > 1;
    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsElementIdIndexValid(ElementIdArray* a, uint i)
{
    bool result = i < kgv(a);
    return result;
}


/// <summary>
/// Returns kgv's value, which is the same value IsElementIdIndexValid compares against.
/// </summary>
internal static uint GetElementIdCount(ElementIdArray* a)
{
    uint result = kgv(a);
    return result;
}


/// <summary>
/// Only dest, source and len are passed to kqz. The other Copy* methods forward in the same way to
/// their own helpers.
/// </summary>
internal static void CopyBinaryData(BinaryDataArray* a, OdBinaryData* dest, OdBinaryData* source, uint len)
{
    kqz(dest, source, len);
}


internal static void CopyTimeStamps(TimeStampArray* a, OdTimeStamp* dest, OdTimeStamp* source, uint len)
{
    kpx(dest, source, len);
}


internal static void CopyPoint3ds(Point3dArray* a, OdGePoint3d* dest, OdGePoint3d* source, uint len)
{
    kqa(dest, source, len);
}


internal static void CopyDoubles(DoubleArray* a, double* dest, double* source, uint len)
{
    kqd(dest, source, len);
}


internal static void CopyInt64s(Int64Array* a, long* dest, long* source, uint len)
{
    kqg(dest, source, len);
}


internal static void CopyInt32s(Int32Array* a, int* dest, int* source, uint len)
{
    kqj(dest, source, len);
}


internal static void CopyInt16s(Int16Array* a, short* dest, short* source, uint len)
{
    kqm(dest, source, len);
}


internal static void CopySBytes(SByteArray* a, sbyte* dest, sbyte* source, uint len)
{
    kqp(dest, source, len);
}


internal static void CopyBools(BoolArray* a, bool* dest, bool* source, uint len)
{
    kqs(dest, source, len);
}


internal static OdDgElementId* PassElementIdValue(OdDgElementId* _Val)
{
    OdDgElementId* result = _Val;
    return result;
}


internal static void CopyElementIds(ElementIdArray* a, OdDgElementId* dest, OdDgElementId* source, uint len)
{
    // Passes the three arguments on to CopyElementIdsChecked.
    CopyElementIdsChecked(dest, source, len);
}


internal static OdDgMeshFaceLoops.FacePoint* GetFacePointBuffer(ElementBufferHandle* a)
{
    // When jcf reports 0 elements, the result is null even if the handle's pointer word is set.
    // Otherwise it is the first point's address.
    OdDgMeshFaceLoops.FacePoint* result = (OdDgMeshFaceLoops.FacePoint*)(jcf(a) != (uint)(0) ? *(long*)a : 0L);
    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsBinaryDataEmpty(BinaryDataArray* a)
{
    // True only when kpv reports exactly 0 elements.
    bool result = kpv(a) == (uint)(0);
    return result;
}


[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsTimeStampEmpty(TimeStampArray* a)
{
    // True only when kpw reports exactly 0 elements.
    bool result = kpw(a) == (uint)(0);
    return result;
}


/// <summary>
/// Takes no input and returns false on every call.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool FalseValue2()
{
    bool result = false;
    return result;
}
}
