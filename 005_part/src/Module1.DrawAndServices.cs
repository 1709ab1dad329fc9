/*
 * Collects small native-interop helpers for a drawing-conversion layer: pointer casts and
 * pass-throughs, in-place copy construction, reference-counted smart-pointer assignment, packed
 * RGB colour editing, and managed GCHandle slots kept inside native structs. A set of geometry and
 * trait callbacks for the dumper types returns fixed defaults or does nothing, so a draw pass
 * through them only reports constant traits. Smart-pointer assigners first reset or overwrite the
 * held object and then add a reference or query the new one, so each holder owns exactly what it
 * last received. GCHandle helpers follow an Alloc, then Set or Get, then Free order on a single
 * IntPtr slot.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module1
{
    /// <summary>
    /// Returns the same double pointer unchanged, so callers can use it where a by-reference
    /// forwarding step is expected.
    /// </summary>
    internal static unsafe StdRvRef** PassThroughRvPtr(StdRvRef** value)
    {
        return value;
    }

    internal static unsafe StdRvRef** PassThroughRvArg(StdRvRef** argument)
    {
        return argument;
    }

    /// <summary>
    /// Converts an element count into a byte size at 40 bytes per element. The limit is the largest
    /// count whose product with 40 still fits in a ulong: 461168601842738790 * 40 =
    /// 18446744073709551600, just under ulong.MaxValue. For example, a count of 3 gives 120 bytes,
    /// while any larger count calls ThrowBadArrayLength before the multiply can wrap.
    /// </summary>
    internal static ulong ComputeBufferBytes(ulong count)
    {
        if (count > 461168601842738790ul)
        {
            ThrowBadArrayLength();
        }
        return count * 40ul;
    }

    /// <summary>
    /// Reports the same ceiling that ComputeBufferBytes enforces, so sizing checks and allocation
    /// agree; the allocator argument is not read.
    /// </summary>
    internal static unsafe ulong MaxElementCount(StdAllocatorRef* allocator)
    {
        return 461168601842738790ul;
    }

    /// <summary>
    /// Frees a block sized as count * 40 bytes, matching ComputeBufferBytes, so count must be the
    /// same value used when the block was allocated; the allocator argument is not read.
    /// </summary>
    internal static unsafe void ReleaseElements(StdAllocatorRef* allocator, StdRvRef* pointer, ulong count)
    {
        DeallocateBytes((void*)pointer, count * 40ul);
    }

    /// <summary>
    /// Routes through CastSeToRxPointer, so both holder kinds are reinterpreted by one plain
    /// pointer cast without any conversion of their contents.
    /// </summary>
    internal static unsafe StdAllocatorRef* CastToRxPointer(StdPoHolder* holder)
    {
        return CastSeToRxPointer((StdZeroHolder*)holder);
    }

    /// <summary>
    /// Copy-constructs into caller-supplied storage: PlacementAllocate yields the 8-byte slot at
    /// element, and AssignDynamicBlockProperty then fills it from value. The element memory must
    /// already exist and must not hold a live object.
    /// </summary>
    internal static unsafe void CopyConstructElement(DynamicPropertyHandle* element, DynamicPropertyHandle* value)
    {
        AssignDynamicBlockProperty((DynamicPropertyHandle*)PlacementAllocate(8ul, element), value);
    }

    /// <summary>
    /// Same in-place copy pattern as CopyConstructElement, using a 16-byte slot for the segment.
    /// </summary>
    internal static unsafe void CopyConstructSegment(OdMLSegment* element, OdMLSegment* value)
    {
        AssignSegment((OdMLSegment*)PlacementAllocate(16ul, element), value);
    }

    /// <summary>
    /// Same in-place copy pattern, using a 32-byte slot for the colour object.
    /// </summary>
    internal static unsafe void CopyConstructColor(OdCmColor* element, OdCmColor* value)
    {
        AssignColor((OdCmColor*)PlacementAllocate(32ul, element), value);
    }

    /// <summary>
    /// Copies only the curve pointer into the 8-byte slot; the curve itself is shared, not
    /// duplicated.
    /// </summary>
    internal static unsafe void CopyCurvePointer(OdGeCurve2d** element, OdGeCurve2d** value)
    {
        *(OdGeCurve2d**)PlacementAllocate(8ul, element) = *value;
    }

    /// <summary>
    /// Move assignment of the buffer word. The target's current buffer is released first, then the
    /// source's word is copied across, and finally the source is given a freshly acquired empty
    /// buffer. The source therefore stays usable and never shares the moved buffer with the target.
    /// </summary>
    internal static unsafe DoubleArray2* MoveAssignStorage(DoubleArray2* target, DoubleArray2* source)
    {
        FreeDoubleBuffer(GetDoubleBuffer(target));
        *(long*)target = *(long*)source;
        *(Buffer**)source = AcquireDoubleBuffer(EmptyDoubleBuffer());
        return target;
    }

    internal static unsafe void CopyConstructObjectPtr(OdRxObjectPtr* element, OdRxObjectPtr* value)
    {
        AssignRxObjectPtr((OdRxObjectPtr*)PlacementAllocate(8ul, element), value);
    }

    internal static unsafe int* PassThroughInt(int* argument)
    {
        return argument;
    }

    internal static unsafe StdAllocatorRef* CastSeToRxPointer(StdZeroHolder* holder)
    {
        return (StdAllocatorRef*)holder;
    }

    /// <summary>
    /// Copy assignment of the buffer pointer word: the source's buffer gains a reference and the
    /// target's old buffer is released before the word is copied.
    /// </summary>
    internal static unsafe DoubleArray2* CopyAssignStorage(DoubleArray2* target, DoubleArray2* source)
    {
        // Acquiring the source buffer before freeing the target keeps self-assignment working:
        // when both sides share one buffer, freeing first could drop its last reference before it
        // is copied.
        AcquireDoubleBuffer(GetDoubleBuffer(source));
        FreeDoubleBuffer(GetDoubleBuffer(target));
        *(long*)target = *(long*)source;
        return target;
    }

    /// <summary>
    /// Runs the string's data initializer on existing storage and returns the same pointer, so
    /// calls can be chained.
    /// </summary>
    internal static unsafe OdAnsiString* InitAnsiString(OdAnsiString* text)
    {
        InitAnsiStringData(text);
        return text;
    }

    /// <summary>
    /// Reads the first pointer-sized field of the string as its character data.
    /// </summary>
    internal static unsafe sbyte* GetAnsiChars(OdAnsiString* text)
    {
        return *(sbyte**)text;
    }

    internal static unsafe ushort GetCharAt(OdString* text, int charIndex)
    {
        return GetStringCharAt(text, charIndex);
    }

    /// <summary>
    /// Reinterprets the colour object as its packed uint word and delegates to the uint overload.
    /// </summary>
    internal static unsafe bool IsIndexedColorMethod(OdCmEntityColor* color)
    {
        return IsIndexedColorMethod((uint*)color);
    }

    /// <summary>
    /// Returns true only when the packed word's colour method equals kByColor.
    /// </summary>
    internal static unsafe bool IsIndexedColorMethod(uint* pRGBM)
    {
        return GetColorMethod(pRGBM) == OdCmEntityColor.ColorMethod.kByColor;
    }

    /// <summary>
    /// Ignores the dumper and resets the caller's matrix to identity, so every caller sees an
    /// untransformed model-to-world mapping.
    /// </summary>
    internal static unsafe OdGeMatrix3d* ApplyWorldMatrix(OdGiWorldGeometryDumper* dumper, OdGeMatrix3d* matrix)
    {
        SetMatrixToIdentity(matrix);
        return matrix;
    }

    /// <summary>
    /// Behaves the same as ApplyWorldMatrix: the supplied matrix is set to identity and returned.
    /// </summary>
    internal static unsafe OdGeMatrix3d* ApplyWorldMatrixCopy(OdGiWorldGeometryDumper* dumper, OdGeMatrix3d* matrix)
    {
        SetMatrixToIdentity(matrix);
        return matrix;
    }

    /// <summary>
    /// Writes a default-constructed colour into the caller's storage instead of reading any trait
    /// from the dumper.
    /// </summary>
    internal static unsafe OdCmEntityColor* SetEntityColorTrait(OdGiSubEntityTraitsDumper* dumper, OdCmEntityColor* color)
    {
        CreateDefaultColor(color);
        return color;
    }

    internal static unsafe OdTtfDescriptor* CastTextStyleToTtf(OdGiTextStyle* textStyle)
    {
        return (OdTtfDescriptor*)textStyle;
    }

    /// <summary>
    /// Computes the stored size of a null-terminated ANSI string, rounded up to a 4-byte boundary.
    /// The +1 counts the terminator. For example, "abc" gives 3 + 1 = 4 with no padding, so 4;
    /// "abcd" gives 5, remainder 1, padding 3, so 8.
    /// </summary>
    internal static unsafe int OdCharLength(OdAnsiString* ansi)
    {
        sbyte* chars = GetAnsiChars(ansi);
        int length = (int)strlen(chars) + 1;
        int padding = length % 4;
        if (padding > 0)
        {
            padding = 4 - padding;
        }
        return length + padding;
    }

    /// <summary>
    /// The world-draw dumper callbacks from here on return constants: regeneration type
    /// kOdGiForExplode, no abort, no caching, curve deviation 0.01, model deviation 0, and a
    /// snapshot count of 1.
    /// </summary>
    internal static unsafe OdGiRegenType GetRegenType(OdGiWorldDrawDumper* dumper)
    {
        return OdGiRegenType.kOdGiForExplode;
    }

    internal static unsafe bool IsRegenAbort(OdGiWorldDrawDumper* dumper)
    {
        return false;
    }

    internal static unsafe bool IsCacheEnabled(OdGiWorldDrawDumper* dumper)
    {
        return false;
    }

    internal static unsafe double GetCurveDeviation(OdGiWorldDrawDumper* dumper, OdGiDeviationType deviationType, OdGePoint3d* pointOnCurve)
    {
        return 0.01;
    }

    internal static unsafe double GetModelDeviation(OdGiWorldDrawDumper* dumper, OdGiDeviationType type, OdGePoint3d* modelPoint)
    {
        return 0d;
    }

    internal static unsafe uint GetSnapshotCount(OdGiWorldDrawDumper* dumper)
    {
        return 1u;
    }

    /// <summary>
    /// These geometry callbacks have empty bodies, so extents, arcs, shell data, clip boundaries,
    /// polygon ends, polyline edges and raster images sent to the dumper are all discarded.
    /// </summary>
    internal static unsafe void OnExtentsUpdate(OdGiWorldGeometryDumper* dumper, OdGePoint3d* pNewExtents)
    {
    }

    /// <summary>
    /// Only releases the label string it receives; the indent and transform are not used.
    /// </summary>
    internal static unsafe void OnTextLabel(OdGiWorldGeometryDumper* dumper, int indent, OdString* label, OdGeMatrix3d* xfm)
    {
        ReleaseString(label);
    }

    internal static unsafe void OnCachedData(OdGiWorldGeometryDumper* dumper, OdString* body, void** pCacheData)
    {
    }

    internal static unsafe void OnArc(OdGiWorldGeometryDumper* dumper, OdGePoint3d* center, OdGeVector3d* majorRadius, OdGeVector3d* minorRadius, OdGePoint3d* startPoint, OdGePoint3d* endPoint, OdGiArcType arcType)
    {
    }

    internal static unsafe void OnVertices(OdGiWorldGeometryDumper* dumper, OdGiVertexData* pVertexData, int numVertices)
    {
    }

    internal static unsafe void OnFaces(OdGiWorldGeometryDumper* dumper, OdGiFaceData* pFaceData, int numFaces)
    {
    }

    internal static unsafe void OnEdges(OdGiWorldGeometryDumper* dumper, OdGiEdgeData* pEdgeData, int numEdges)
    {
    }

    internal static unsafe void OnClipBoundary(OdGiWorldGeometryDumper* dumper, OdGiClipBoundary* pBoundary)
    {
    }

    internal static unsafe void OnPolygonEnd(OdGiWorldGeometryDumper* dumper)
    {
    }

    internal static unsafe void OnPolylineEdges(OdGiWorldGeometryDumper* dumper, EdgeArray* edges)
    {
    }

    internal static unsafe void OnRasterImage(OdGiWorldGeometryDumper* dumper, OdGiImageBGRA32* img, OdGePoint3d* origin, OdGeVector3d* uVec, OdGeVector3d* vVec, OdGiRasterImage.TransparencyMode trpMode)
    {
    }

    /// <summary>
    /// The sub-entity trait getters return fixed defaults: index 0, null layer, linetype,
    /// plot-style, material and mapper stubs, the default fill type, line weight kLnWt000, zero
    /// linetype scale and thickness, and plot style by layer. The setters store nothing.
    /// </summary>
    internal static unsafe ushort GetSubEntityIndex(OdGiSubEntityTraitsDumper* dumper)
    {
        return 0;
    }

    internal static unsafe OdDbStub* GetLayerStub(OdGiSubEntityTraitsDumper* dumper)
    {
        return null;
    }

    internal static unsafe OdDbStub* GetLinetypeStub(OdGiSubEntityTraitsDumper* dumper)
    {
        return null;
    }

    internal static unsafe void OnSelectionMarker(OdGiSubEntityTraitsDumper* dumper, long selectionMarker)
    {
    }

    internal static unsafe OdGiFillType GetFillType(OdGiSubEntityTraitsDumper* dumper)
    {
        return default(OdGiFillType);
    }

    internal static unsafe OdDb.LineWeight GetLineWeight(OdGiSubEntityTraitsDumper* dumper)
    {
        return OdDb.LineWeight.kLnWt000;
    }

    internal static unsafe double GetLineTypeScale(OdGiSubEntityTraitsDumper* dumper)
    {
        return 0d;
    }

    internal static unsafe double GetThickness(OdGiSubEntityTraitsDumper* dumper)
    {
        return 0d;
    }

    internal static unsafe void SetPlotStyle(OdGiSubEntityTraitsDumper* dumper, OdDb.PlotStyleNameType plotStyleNameType, OdDbStub* plotStyleNameId)
    {
    }

    internal static unsafe OdDb.PlotStyleNameType GetPlotStyleType(OdGiSubEntityTraitsDumper* dumper)
    {
        return OdDb.PlotStyleNameType.kPlotStyleNameByLayer;
    }

    internal static unsafe OdDbStub* GetPlotStyleId(OdGiSubEntityTraitsDumper* dumper)
    {
        return null;
    }

    internal static unsafe void SetMaterialId(OdGiSubEntityTraitsDumper* dumper, OdDbStub* materialId)
    {
    }

    internal static unsafe OdDbStub* GetMaterialId(OdGiSubEntityTraitsDumper* dumper)
    {
        return null;
    }

    internal static unsafe void SetMapper(OdGiSubEntityTraitsDumper* dumper, OdGiMapper* pMapper)
    {
    }

    internal static unsafe OdGiMapper* GetMapper(OdGiSubEntityTraitsDumper* dumper)
    {
        return null;
    }

    /// <summary>
    /// Reads the first pointer-sized field of the holder as the font pointer it carries.
    /// </summary>
    internal static unsafe OdFont* GetFontFromPointer(FontHolder* holder)
    {
        return *(OdFont**)holder;
    }

    internal static unsafe OdStreamBuf* GetStreamBuffer(StreamBufferHolder* holder)
    {
        return *(OdStreamBuf**)holder;
    }

    /// <summary>
    /// Placement-new form: no memory is allocated, and the supplied address is returned so
    /// construction happens in place.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong size, void* where, __clr_placement_new_t placement)
    {
        return where;
    }

    /// <summary>
    /// The matching placement delete does nothing, because placement new allocated nothing.
    /// </summary>
    internal static unsafe void @delete(void* pointer, void* where, __clr_placement_new_t placement)
    {
    }

    /// <summary>
    /// Thin wrapper over the Win32 DeleteFileW call. The result is nonzero on success.
    /// </summary>
    internal static unsafe int DeleteFile(char* lpFileName)
    {
        return DeleteFileW(lpFileName);
    }

    /// <summary>
    /// Thin wrapper over the Win32 MessageBoxW call. It returns the identifier of the button the
    /// user pressed.
    /// </summary>
    internal static unsafe int MessageBox(HWND__* hWnd, char* lpText, char* lpCaption, uint uType)
    {
        return MessageBoxW(hWnd, lpText, lpCaption, uType);
    }

    internal static unsafe void ReleaseContainerBase(std._Container_base12* container)
    {
    }

    internal static unsafe OdNonCopyable* PassThroughNonCopyable(OdNonCopyable* value)
    {
        return value;
    }

    internal static unsafe void ReleaseNonCopyable(OdNonCopyable* value)
    {
    }

    internal static unsafe char* GetStringChars(OdString* text)
    {
        return (char*)GetStringBuffer(text);
    }

    /// <summary>
    /// Resets the held object through the base pointer type, then returns the same holder.
    /// </summary>
    internal static unsafe OdRxObjectPtr* ReleaseObjectPtr(OdRxObjectPtr* pointer)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)pointer);
        return pointer;
    }

    /// <summary>
    /// Copy assignment: reads the raw object out of the source holder and hands it to
    /// SetRxObjectPtr on the target.
    /// </summary>
    internal static unsafe OdRxObjectPtr* CopyAssignObjectPtr(OdRxObjectPtr* target, OdRxObjectPtr* source)
    {
        SetRxObjectPtr(target, GetRxObject(source));
        return target;
    }

    internal static unsafe OdRxObject* GetRxObject(OdRxObjectPtr* pointer)
    {
        return *(OdRxObject**)pointer;
    }

    internal static unsafe void DisposeRxSystemServices(OdRxSystemServices* services)
    {
        DisposeRxObject((OdRxObject*)services);
    }

    /// <summary>
    /// Sets the colour method to kByColor, then writes the three channels through SetRgbColor,
    /// which sets the same method again before packing the bytes.
    /// </summary>
    internal static unsafe OdCmEntityColor* SetEntityColorRgb(OdCmEntityColor* color, byte red, byte green, byte blue)
    {
        SetColorMethod(color, OdCmEntityColor.ColorMethod.kByColor);
        SetRgbColor(color, red, green, blue);
        return color;
    }

    internal static unsafe void SetRgbColor(OdCmEntityColor* color, byte red, byte green, byte blue)
    {
        SetRgbColor((uint*)color, red, green, blue);
    }

    /// <summary>
    /// Packs the channels into the uint word: red at bits 16 to 23, green at 8 to 15, blue at 0 to
    /// 7. For example, red 255, green 128 and blue 0 leave the low 24 bits as 0xFF8000.
    /// </summary>
    internal static unsafe void SetRgbColor(uint* pRGBM, byte red, byte green, byte blue)
    {
        SetColorMethod(pRGBM, OdCmEntityColor.ColorMethod.kByColor);
        SetRedChannel(pRGBM, red);
        SetGreenChannel(pRGBM, green);
        SetBlueChannel(pRGBM, blue);
    }

    /// <summary>
    /// Clears the red byte first so old bits cannot survive, then ORs in the new value; the other
    /// channels are not touched.
    /// </summary>
    internal static unsafe void SetRedChannel(uint* pRGBM, byte red)
    {
        *pRGBM &= ~0xFF0000u;
        *pRGBM |= (uint)(red << 16) & 0xFF0000u;
    }

    internal static unsafe void SetGreenChannel(uint* pRGBM, byte green)
    {
        *pRGBM &= ~0xFF00u;
        *pRGBM |= (uint)(green << 8) & 0xFF00u;
    }

    internal static unsafe void SetBlueChannel(uint* pRGBM, byte blue)
    {
        *pRGBM &= ~0xFFu;
        *pRGBM |= blue & 0xFFu;
    }

    /// <summary>
    /// Despite the release wording, this runs CreateByteBuffer on the data reinterpreted as a byte
    /// array and returns it.
    /// </summary>
    internal static unsafe OdBinaryData* ReleaseBinaryData(OdBinaryData* data)
    {
        CreateByteBuffer((ByteArray*)data);
        return data;
    }

    internal static unsafe void DisposeRxServicesImpl(RxSystemServicesImpl* services)
    {
        DisposeRxSystemServices((OdRxSystemServices*)services);
    }

    internal static unsafe void ReleaseImageResource(TD_DWF_EXPORT.ImageResource* resource)
    {
        ReleaseString((OdString*)resource);
    }

    /// <summary>
    /// Stores the database pointer in the first pointer-sized field of the export parameters. No
    /// reference is added here.
    /// </summary>
    internal static unsafe void SetDwExportDb(TD_DWF_EXPORT.DwExportParams* exportParams, OdRxObject* pDb)
    {
        *(OdRxObject**)exportParams = pDb;
    }

    internal static unsafe void SetDwf3dExportDb(TD_DWF_EXPORT.Dwf3dExportParams* exportParams, OdRxObject* pDb)
    {
        *(OdRxObject**)exportParams = pDb;
    }

    /// <summary>
    /// Forwards to AssignVariant through the base variant-value type.
    /// </summary>
    internal static unsafe void SetRxVariantValue(OdRxVariantValue* variantValue, OdRxVariant* pVariant)
    {
        AssignVariant((VariantValueBase*)variantValue, pVariant);
    }

    internal static unsafe std.ElementList* ReleaseClNative(std.ElementList* list)
    {
        ReleaseElementVectorNative((ElementVector*)list);
        return list;
    }

    /// <summary>
    /// Destructor with a flags word: the contents are always released, and the 40-byte block itself
    /// is freed only when bit 0 of flags is set. For example, flags 1 releases and frees, while
    /// flags 0 only releases. The original pointer is returned either way.
    /// </summary>
    internal static unsafe void* DeleteWithFlags(std.ElementList* list, uint flags)
    {
        ReleaseCl(list);
        if ((flags & 1u) != 0u)
        {
            @delete((void*)list, 40ul);
        }
        return (void*)list;
    }

    internal static unsafe void ReleaseCl(std.ElementList* list)
    {
        ReleaseElementVector((ElementVector*)list);
    }

    internal static unsafe void DisposeValidator(OdDbPlotSettingsValidatorPE* validator)
    {
        DisposeRxObject((OdRxObject*)validator);
    }

    internal static unsafe OdCmEntityColor* GetPlotStyleColor(OdPsPlotStyleData* plotStyleData)
    {
        return (OdCmEntityColor*)plotStyleData;
    }

    internal static unsafe DbDumper* PassThroughDumper(DbDumper* dumper)
    {
        return dumper;
    }

    /// <summary>
    /// Each of these initializers fills one static field: two from their factory calls and one from
    /// a default value.
    /// </summary>
    internal static void InitChpField()
    {
        chpField = CreateChpValue();
    }

    internal static void InitCiqField()
    {
        ciqField = CreateCiqValue();
    }

    internal static void InitCjcField()
    {
        cjcField = cjcDefault;
    }

    /// <summary>
    /// An id counts as linked when it is either a direct or an indirect link.
    /// </summary>
    internal static unsafe bool IsLinkedObjectId(OdDAIObjectId* value)
    {
        return IsDirectLink(value) || IsIndirectLink(value);
    }

    /// <summary>
    /// Checks only the indirect-link case, unlike IsLinkedObjectId.
    /// </summary>
    internal static unsafe bool IsLinkedObjectOnly(OdDAIObjectId* element)
    {
        return IsIndirectLink(element);
    }

    /// <summary>
    /// Counts the values in an inclusive range: upper 5 and lower 2 give 4. Equal bounds give 1.
    /// </summary>
    internal static int ComputeRangeSize(int upper, int lower)
    {
        return upper - lower + 1;
    }

    /// <summary>
    /// The three overloads differ only by their tag type, used to choose an overload; the tag is
    /// not read, and each negates IsLinkedObjectId.
    /// </summary>
    internal static unsafe bool IsNotLinkedObjectId(OdDAIObjectId* value, OdDAI.EntityLinkTag* tag)
    {
        return !IsLinkedObjectId(value);
    }

    internal static unsafe bool IsNotLinkedObjectId(OdDAIObjectId* value, OdDAI.SelectLinkTag* tag)
    {
        return !IsLinkedObjectId(value);
    }

    internal static unsafe bool IsNotLinkedObjectId(OdDAIObjectId* value, OdDAI.AggregateLinkTag* tag)
    {
        return !IsLinkedObjectId(value);
    }

    internal static unsafe void OnProgressOverAll(IContextRef* context)
    {
    }

    internal static unsafe void OnProgressMeterSet(MyDbHostAppServices* services, OdDbHostAppProgressMeter* pProgressMeter)
    {
    }

    /// <summary>
    /// Ignores the requested paging type and always answers 0.
    /// </summary>
    internal static unsafe int GetPagingType(MyDbHostAppServices* services, int pagingType)
    {
        return 0;
    }

    internal static unsafe void OnDgProgressMeterSet(MyDgHostAppServices* services, OdDbHostAppProgressMeter* pProgressMeter)
    {
    }

    internal static unsafe void DisposeBaseHostServices(OdDbBaseHostAppServices* services)
    {
        DisposeRxObject((OdRxObject*)services);
    }

    /// <summary>
    /// Wraps a native COM IUnknown pointer in a managed object through
    /// Marshal.GetObjectForIUnknown.
    /// </summary>
    internal static unsafe object getObjectPtr(void* obj)
    {
        IntPtr pointer = new IntPtr(obj);
        return Marshal.GetObjectForIUnknown(pointer);
    }

    /// <summary>
    /// Releases the entity handle; the error text is not used.
    /// </summary>
    internal static unsafe void OutputDebugDgnEntity(ElementHandle* pEnt, OdString* error)
    {
        ReleaseHaObject(pEnt);
    }

    /// <summary>
    /// Destroys the entity passed in rather than writing any output.
    /// </summary>
    internal static unsafe void OutputDebugDwgEntity(NativeToken* pEnt)
    {
        DestroyEntity(pEnt);
    }

    internal static void OutputDebugvdFigure(MiviTro.Professional.vdPrimaries.vdFigure figure)
    {
    }

    internal static unsafe void OutputDebugDwgError(OdError* e, OdString* Comment)
    {
    }

    internal static unsafe void DisposeMyHostServices(MyDbHostAppServicesImpl* services)
    {
        DisposeMyDbHostServices((MyDbHostAppServices*)services);
    }

    internal static unsafe void DisposeMyDgHostServices(MyDgHostAppServicesImpl* services)
    {
        DisposeMyDgHostServicesBase((MyDgHostAppServices*)services);
    }

    /// <summary>
    /// Applies one tolerance to all eleven default equality settings in the geometry globals. Mixed
    /// tolerances have to be set on the individual fields after this call.
    /// </summary>
    internal static void SetDrawingEQuality(double equality)
    {
        MiviTro.Geometry.Globals.DefaultScaleEquality = equality;
        MiviTro.Geometry.Globals.DefaultLinearEquality = equality;
        MiviTro.Geometry.Globals.DefaultPointEquality = equality;
        MiviTro.Geometry.Globals.DefaultPointOnPlaneEquality = equality;
        MiviTro.Geometry.Globals.DefaultBulgeEquality = equality;
        MiviTro.Geometry.Globals.DefaultIntersectEquality = equality;
        MiviTro.Geometry.Globals.DefaultAngularEquality = equality;
        MiviTro.Geometry.Globals.DefaultAreaEquality = equality;
        MiviTro.Geometry.Globals.DefaultTextSizeEquality = equality;
        MiviTro.Geometry.Globals.Default3DMatrixEquality = equality;
        MiviTro.Geometry.Globals.Default2DMatrixEquality = equality;
    }

    internal static unsafe void OnExStepProgress(OdExStepHostAppServices2* services, OdDbHostAppProgressMeter* pProgressMeter)
    {
    }

    /// <summary>
    /// Always reports the font as unavailable, whatever descriptor or file name is passed.
    /// </summary>
    internal static unsafe bool CheckFontAvailable(OdExStepHostAppServices2* services, OdTtfDescriptor* description, OdString* filename)
    {
        return false;
    }

    /// <summary>
    /// The disposers from here down cast their object to its base type and delegate to the base
    /// disposer, so derived cleanup runs through one shared path per base.
    /// </summary>
    internal static unsafe void DisposeDAIHostServices(OdDAIHostAppServicesBase* services)
    {
        DisposeBaseHostServices((OdDbBaseHostAppServices*)services);
    }

    internal static unsafe void DisposeStdTxStorage(std.TxStorage* storage)
    {
        DisposeStdUgPair((std.UgPair*)storage);
    }

    internal static unsafe void DisposeStdTyStorage(std.TyStorage* storage)
    {
        DisposeStdUfPair((std.UfPair*)storage);
    }

    internal static unsafe void DisposeMySystemServices(MySystemServicesImpl* services)
    {
        DisposeMySystemServicesBase((MySystemServices*)services);
    }

    internal static unsafe void DisposeMySystemServicesBase(MySystemServices* services)
    {
        DisposeExSystemServices((ExSystemServices*)services);
    }

    internal static unsafe void DisposePlotValidatorImpl(PlotSettingsValidatorImpl* validator)
    {
        DisposePlotValidator((OdPlotSettingsValidatorPEImpl2*)validator);
    }

    internal static unsafe void DisposeRxVariantValue(OdRxVariantValue* variantValue)
    {
        DisposeVariantValue((VariantValueBase*)variantValue);
    }

    internal static unsafe void DisposeExStep2Services(ExStepHostAppServicesImpl* services)
    {
        DisposeExStepHostServices((OdExStepHostAppServices2*)services);
    }

    /// <summary>
    /// These handle-release hooks have empty bodies and free nothing.
    /// </summary>
    internal static unsafe void ReleaseExStepHandleA(ExStepHostAppServicesImpl* services)
    {
    }

    internal static unsafe void ReleaseExStepHandleB(ExStepHostAppServicesImpl* services)
    {
    }

    internal static unsafe void ReleaseDgHandleA(MyDgHostAppServicesImpl* services)
    {
    }

    internal static unsafe void ReleaseDgHandleB(MyDgHostAppServicesImpl* services)
    {
    }

    internal static unsafe void ReleaseHostHandleA(MyDbHostAppServicesImpl* services)
    {
    }

    internal static unsafe void ReleaseHostHandleB(MyDbHostAppServicesImpl* services)
    {
    }

    internal static unsafe void ReleasePlotHandleA(PlotSettingsValidatorImpl* validator)
    {
    }

    internal static unsafe void ReleasePlotHandleB(PlotSettingsValidatorImpl* validator)
    {
    }

    internal static unsafe void ReleaseSysHandleA(MySystemServicesImpl* services)
    {
    }

    internal static unsafe void ReleaseSysHandleB(MySystemServicesImpl* services)
    {
    }

    /// <summary>
    /// Both getters read the first pointer-sized field of the holder as the module pointer; neither
    /// adds a reference.
    /// </summary>
    internal static unsafe ModelerModule* GetModelerModule(ModelerModulePtr* pointer)
    {
        return *(ModelerModule**)pointer;
    }

    internal static unsafe ModelerModule* GetModelerModuleCopy(ModelerModulePtr* pointer)
    {
        return *(ModelerModule**)pointer;
    }

    internal static unsafe void ReleaseModelerHandle(ModelerModulePtr* pointer)
    {
        ReleaseModelerPtr(pointer);
    }

    /// <summary>
    /// Stores the object and then adds a reference, so the holder owns one count on it.
    /// </summary>
    internal static unsafe ModelerModulePtr* AssignModelerModule(ModelerModulePtr* pointer, ModelerModule* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)pointer, (OdRxObject*)pObject);
        AddRefModelerPtr(pointer);
        return pointer;
    }

    /// <summary>
    /// Stores the object without the extra AddRef call that AssignModelerModule makes; the mod
    /// argument is not read.
    /// </summary>
    internal static unsafe ModelerModulePtr* AssignModelerModuleMod(ModelerModulePtr* pointer, ModelerModule* pObject, OdRxObjMod mod)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)pointer, (OdRxObject*)pObject);
        return pointer;
    }

    /// <summary>
    /// Destroys every node between the pair's first and second members. The first node is read
    /// before the range call.
    /// </summary>
    internal static unsafe void DisposeStdUfPair(std.UfPair* pair)
    {
        std.UwNode* first = GetUfFirst(pair);
        DestroyUfRange(first, GetUfSecond(pair));
    }

    internal static unsafe void DisposeStdUgPair(std.UgPair* pair)
    {
        std.UyNode* first = GetUgFirst(pair);
        DestroyUgRange(first, GetUgSecond(pair));
    }

    internal static unsafe TD_STEP_EXPORT.OdStep2DwgModule* GetStepToDwgModule(Step2DwgModulePtr* pointer)
    {
        return *(TD_STEP_EXPORT.OdStep2DwgModule**)pointer;
    }

    /// <summary>
    /// Forwards to SetStepToDwgModule and returns the holder for chaining.
    /// </summary>
    internal static unsafe Step2DwgModulePtr* AssignStepToDwgModule(Step2DwgModulePtr* pointer, TD_STEP_EXPORT.OdStep2DwgModule* pObject)
    {
        SetStepToDwgModule(pointer, pObject);
        return pointer;
    }

    internal static unsafe void ReleaseStepToDwgHandle(Step2DwgModulePtr* pointer)
    {
        ReleaseStepToDwgPtr(pointer);
    }

    /// <summary>
    /// Releases whatever the holder has, then queries the source's raw object for the module type.
    /// The holder ends up with the result of that query.
    /// </summary>
    internal static unsafe Step2DwgModulePtr* AssignStepToDwgPtr(Step2DwgModulePtr* pointer, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)pointer);
        QueryStepToDwgModule(pointer, GetRxObject(pObject));
        return pointer;
    }

    internal static unsafe TD_STEP_EXPORT.OdStepExport* GetStepExport(StepExportPtr* pointer)
    {
        return *(TD_STEP_EXPORT.OdStepExport**)pointer;
    }

    internal static unsafe void ReleaseStepExportHandle(StepExportPtr* pointer)
    {
        ReleaseStepExportPtr(pointer);
    }

    internal static unsafe OdPsPlotStyleServices* GetPlotStyleServices(PlotStyleServicesPtr* pointer)
    {
        return *(OdPsPlotStyleServices**)pointer;
    }

    internal static unsafe OdPsPlotStyleServices* GetPlotStyleServicesCopy(PlotStyleServicesPtr* pointer)
    {
        return *(OdPsPlotStyleServices**)pointer;
    }

    internal static unsafe void ReleasePlotStyleServicesHandle(PlotStyleServicesPtr* pointer)
    {
        ReleasePlotStyleServicesPtr(pointer);
    }

    /// <summary>
    /// Same reset-then-query pattern as AssignStepToDwgPtr, for plot style services.
    /// </summary>
    internal static unsafe PlotStyleServicesPtr* AssignPlotStyleServices(PlotStyleServicesPtr* pointer, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)pointer);
        QueryPlotStyleServices(pointer, GetRxObject(pObject));
        return pointer;
    }

    internal static unsafe OdPsPlotStyleTable* GetPlotStyleTable(NativeDrawable* pointer)
    {
        return *(OdPsPlotStyleTable**)pointer;
    }

    internal static unsafe OdPsPlotStyleTable* GetPlotStyleTableCopy(NativeDrawable* pointer)
    {
        return *(OdPsPlotStyleTable**)pointer;
    }

    internal static unsafe void ReleasePlotStyleTableHandle(NativeDrawable* pointer)
    {
        ReleasePlotStyleTablePtr(pointer);
    }

    /// <summary>
    /// Takes the table object out of the other holder, stores it, then adds a reference. Both
    /// holders then own a count on the same table.
    /// </summary>
    internal static unsafe NativeDrawable* CopyAssignPlotStyleTable(NativeDrawable* pointer, NativeDrawable* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)pointer, (OdRxObject*)GetPlotStyleTableObject(pObject));
        AddRefPlotStyleTablePtr(pointer);
        return pointer;
    }

    internal static unsafe OdPsPlotStyle* GetPlotStyle(PlotStylePtr* pointer)
    {
        return *(OdPsPlotStyle**)pointer;
    }

    internal static unsafe OdPsPlotStyle* GetPlotStyleCopy(PlotStylePtr* pointer)
    {
        return *(OdPsPlotStyle**)pointer;
    }

    internal static unsafe void ReleasePlotStyleHandle(PlotStylePtr* pointer)
    {
        ReleasePlotStylePtr(pointer);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe MTextGcHandle* SetGcHandleMText(MTextGcHandle* handle, MiviTro.Professional.vdFigures.vdMText target)
    {
        // The slot must hold a handle from AllocGcHandleMText that has not been freed. Setting the
        // target replaces the referenced managed object without changing the handle value.
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Target = target;
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeGcHandleMText(MTextGcHandle* handle)
    {
        // Frees the handle and zeroes the slot. A second Free on the same slot would give
        // FromIntPtr a zero value, which it rejects.
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Free();
        *(IntPtr*)handle = IntPtr.Zero;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe MTextGcHandle* AllocGcHandleMText(MTextGcHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandleB(LeaderRefHandle* handle)
    {
        // Same free-and-zero step as FreeGcHandleMText, for the leader handle slot.
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Free();
        *(IntPtr*)handle = IntPtr.Zero;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe LeaderRefHandle* AllocGcHandleB(LeaderRefHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe SelectionGcHandle* SetGcHandleSelection(SelectionGcHandle* handle, MiviTro.Professional.vdCollections.vdSelection target)
    {
        // Points the existing handle at the selection object. The slot must hold a live handle.
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Target = target;
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeGcHandleSelection(SelectionGcHandle* handle)
    {
        // Frees the selection handle and clears the slot to zero.
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Free();
        *(IntPtr*)handle = IntPtr.Zero;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe SelectionGcHandle* AllocGcHandleSelection(SelectionGcHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandleD(ReadProxyHandle* handle)
    {
        // Frees the proxy handle and clears the slot to zero.
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Free();
        *(IntPtr*)handle = IntPtr.Zero;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ReadProxyHandle* AllocGcHandleD(ReadProxyHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe GlobalsGcHandle* SetGcHandleGlobals(GlobalsGcHandle* handle, MiviTro.Geometry.GlobalsInterRop target)
    {
        // Points the existing handle at the globals object.
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Target = target;
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandleGlobals(GlobalsGcHandle* handle)
    {
        // Frees the globals handle and clears the slot to zero.
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Free();
        *(IntPtr*)handle = IntPtr.Zero;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe GlobalsGcHandle* AllocGcHandleGlobals(GlobalsGcHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandleF(GlobalUtilitiesHandle* handle)
    {
        // Frees the utilities handle and clears the slot to zero.
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Free();
        *(IntPtr*)handle = IntPtr.Zero;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe GlobalUtilitiesHandle* AllocGcHandleF(GlobalUtilitiesHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    [SecuritySafeCritical]
    internal static unsafe MiviTro.Professional.vdObjects.vdDocument GetGcHandleDocument(DocumentHandle* handle)
    {
        // Casts the handle's target to a document; it returns null when no target has been set
        // since AllocGcHandleDocument.
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (MiviTro.Professional.vdObjects.vdDocument)gcHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe DocumentHandle* SetGcHandleDocument(DocumentHandle* handle, MiviTro.Professional.vdObjects.vdDocument target)
    {
        // Points the existing document handle at a new document.
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Target = target;
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandleDocument(DocumentHandle* handle)
    {
        // Frees the document handle and zeroes the slot so the same value is not freed twice
        // through it.
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Free();
        *(IntPtr*)handle = IntPtr.Zero;
    }

    internal static unsafe DocumentHandle* CopyGcHandleDocument(DocumentHandle* handle, DocumentHandle* other)
    {
        // Allocates a separate handle that refers to the same document, so each copy owns its own
        // handle and needs its own FreeGcHandleDocument call. The slot in handle is overwritten
        // without being freed first.
        GCHandle source = GCHandle.FromIntPtr(*(IntPtr*)other);
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(source.Target));
        return handle;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe DocumentHandle* AllocGcHandleDocument(DocumentHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    /// <summary>
    /// Reads the first pointer-sized field as the import module pointer without adding a reference.
    /// </summary>
    internal static unsafe OdPdfImportModule* GetPdfImportModule(PdfImportModulePtr* pointer)
    {
        return *(OdPdfImportModule**)pointer;
    }

    internal static unsafe void ReleasePdfImportModuleHandle(PdfImportModulePtr* pointer)
    {
        ReleasePdfImportModulePtr(pointer);
    }

    /// <summary>
    /// Releases the current module, then queries the source's raw object for the import module
    /// type.
    /// </summary>
    internal static unsafe PdfImportModulePtr* AssignPdfImportModule(PdfImportModulePtr* pointer, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)pointer);
        QueryPdfImportModule(pointer, GetRxObject(pObject));
        return pointer;
    }

    /// <summary>
    /// Reads the first pointer-sized field as the importer pointer.
    /// </summary>
    internal static unsafe OdPdfImport* GetPdfImport(PdfImportPtr* pointer)
    {
        return *(OdPdfImport**)pointer;
    }

    internal static unsafe void ReleasePdfImportHandle(PdfImportPtr* pointer)
    {
        ReleasePdfImportPtr(pointer);
    }

    /// <summary>
    /// Stores the importer and then adds a reference, matching the AssignModelerModule pattern.
    /// </summary>
    internal static unsafe PdfImportPtr* AssignPdfImport(PdfImportPtr* pointer, OdPdfImport* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)pointer, (OdRxObject*)pObject);
        AddRefPdfImportPtr(pointer);
        return pointer;
    }
}
