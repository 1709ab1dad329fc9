internal partial class Module1
{
	internal static unsafe OdDb2dVertex* Read2dVertexPointer(ie* self)
	{
		// Treats the first 8 bytes of the handle as the stored object pointer and reinterprets
		// them as a 2D vertex pointer, without changing the handle or any reference count.
		OdDb2dVertex* result = (OdDb2dVertex*)*(long*)self;
		return result;
	}
	internal static unsafe ie* ReplaceWithRxObject(ie* self, OdRxObjectPtr* pObject)
	{
		// The slot is reset through ResetBaseObjectPtr before gms stores the new object. Its
		// previous content is dealt with before it is overwritten.
		ResetBaseObjectPtr((OdBaseObjectPtr*)(void*)self);
		gms(self, GetRxObjectFromPtr(pObject));
		return self;
	}
	/// <summary>
	/// Moves the curve buffer pointer from source to self, then gives source a fresh value, so the
	/// two handles no longer share the pointer that self now holds.
	/// </summary>
	internal static unsafe CurveArray* TransferCurve2dPointer(CurveArray* self, CurveArray* source)
	{
		*(long*)self = *(long*)source;
		*(long*)source = gfv(gfu());
		// Returns self so calls can be chained, as the assignment operators in this class do.
		ReleaseCurveBufferRef(GetCurveBuffer(source));
		return self;
	}
	internal static unsafe CurveArray* AssignCurve2dPointer(CurveArray* self, CurveArray* source)
	{
		*(long*)self = *(long*)source;
		ReleaseCurveBufferRef(GetCurveBuffer(self));
		return self;
	}
	internal static unsafe uint InsertCurve2dElement(CurveArray* self, OdGeCurve2d** value)
	{
		// Returns the index of the appended element, worked out by AppendCurve2dElement as the new
		// count minus one.
		uint result = AppendCurve2dElement(self, value);
		return result;
	}
	internal static unsafe OdGeCurve2d** LastCurve2dElement(CurveArray* self)
	{
		// Index is the count minus one. With 4 curves, element 3 is returned. The call to iko does
		// the actual lookup.
		OdGeCurve2d** result = iko(self, gua(self) - 1);
		return result;
	}
	internal static unsafe OdGeCurve2d** FirstCurve2dElement(CurveArray* self)
	{
		// Delegates to PopCurve2dElement. That call returns null on an empty array, and otherwise
		// unshares the buffer before returning the data pointer.
		OdGeCurve2d** result = PopCurve2dElement(self);
		return result;
	}
	internal static unsafe OdDbBaseDatabasePE* ReadDatabasePEPointer(NativeBlock007* self)
	{
		// Reinterprets the first 8 bytes of the block as the database protocol-extension pointer.
		// No ownership changes.
		OdDbBaseDatabasePE* result = (OdDbBaseDatabasePE*)*(long*)self;
		return result;
	}
	internal static unsafe void ClearDatabasePE(NativeBlock007* self)
	{
		ikq(self);
	}
	internal static unsafe NativeBlock007* AssignDatabasePE(NativeBlock007* self, OdBaseObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)(void*)self);
		// The slot is reset first, then ikr stores the object taken from the base pointer through
		// GetRxObject.
		ikr(self, GetRxObject(pObject));
		return self;
	}
	internal static unsafe OdGiRasterImage* ReadRasterImagePointer(ik* self)
	{
		OdGiRasterImage* result = (OdGiRasterImage*)*(long*)self;
		return result;
	}
	internal static unsafe ik* AssignRasterImage(ik* self, ik* pObject)
	{
		// Reads the raw image pointer from pObject and hands it to ikt together with self. The
		// assignment itself happens inside ikt.
		ikt(self, ReadRasterImageRef(pObject));
		ik* result = self;
		return result;
	}
	internal static unsafe ik* ReleaseRasterImage(ik* self)
	{
		// Resets the smart-pointer slot in place and returns the same slot.
		ResetBaseObjectPtr((OdBaseObjectPtr*)(void*)self);
		return self;
	}
	internal static unsafe uint InsertIntElement(IntArray* self, int* value)
	{
		// Returns the index at which the value was stored, which is the element count after the
		// append minus one.
		uint result = AppendIntElement(self, value);
		return result;
	}
	internal static unsafe uint InsertDoubleElement(DoubleArray2* self, double* value)
	{
		uint result = AppendDoubleElement(self, value);
		return result;
	}
	internal static unsafe double* DoubleElementsData(DoubleArray2* self)
	{
		// Unsharing must happen before the data pointer is read. The returned pointer then refers
		// to the buffer as it stands after any copy made by EnsureDoublesUnshared.
		EnsureDoublesUnshared(self);
		double* result = GetDoubleDataAlias(self);
		return result;
	}
	internal static unsafe uint InsertPoint2dElement(Point2dArray* self, OdGePoint2d* value)
	{
		uint result = AppendPoint2dElement(self, value);
		return result;
	}
	internal static unsafe OdGePoint2d* LastPoint2dElement(Point2dArray* self)
	{
		// Last element at index count minus one. With 6 points, iky is asked for index 5.
		OdGePoint2d* result = iky(self, gcx(self) - 1);
		return result;
	}
	internal static unsafe uint InsertPoint3dElement(Point3dArray2* self, OdGePoint3d* value)
	{
		uint result = AppendPoint3dElement(self, value);
		return result;
	}
	internal static unsafe OdDbLinetypeTableRecord* ReadLinetypeRecordPointer(NativeBlock030* self)
	{
		OdDbLinetypeTableRecord* result = (OdDbLinetypeTableRecord*)*(long*)self;
		return result;
	}
	internal static unsafe NativeBlock030* AssignLinetypeRecord(NativeBlock030* self, OdBaseObjectPtr* pObject)
	{
		// Takes the object out of the generic base pointer through GetRxObject, then replaces the
		// record held by self through ReplaceLinetypeRecordObject.
		ReplaceLinetypeRecordObject(self, GetRxObject(pObject));
		NativeBlock030* result = self;
		return result;
	}
	internal static unsafe NativeBlock030* AssignLinetypeRecord(NativeBlock030* self, NativeBlock030* pObject)
	{
		// This overload copies from another linetype handle. It reads that handle's raw pointer
		// instead of going through GetRxObject.
		ReplaceLinetypeRecordObject(self, ReadLinetypeRecordRef(pObject));
		NativeBlock030* result = self;
		return result;
	}
	internal static unsafe NativeBlock030* ReplaceLinetypeRecord(NativeBlock030* self, OdRxObjectPtr* pObject)
	{
		// The existing reference is reset before erw stores the object from the RX pointer. This
		// is the same order used by every Replace method here.
		ResetBaseObjectPtr((OdBaseObjectPtr*)(void*)self);
		erw(self, GetRxObjectFromPtr(pObject));
		return self;
	}
	internal static unsafe NativeBlock030* CopyLinetypeRecord(NativeBlock030* self, NativeBlock030* pObject)
	{
		// Stores the source's record pointer into self through SetBaseObjectPtr, then calls ild on
		// self. The source handle is left unchanged.
		SetBaseObjectPtr((OdBaseObjectPtr*)(void*)self, (OdRxObject*)ReadLinetypeRecordCopy(pObject));
		ild(self);
		return self;
	}
	internal static unsafe NativeBlock030* ReleaseLinetypeRecord(NativeBlock030* self)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)(void*)self);
		return self;
	}
	internal static unsafe OdDbTextStyleTableRecord* ReadTextStyleRecordPointer(NativeRecord* self)
	{
		OdDbTextStyleTableRecord* result = (OdDbTextStyleTableRecord*)*(long*)self;
		return result;
	}
	internal static unsafe NativeRecord* AssignTextStyleRecord(NativeRecord* self, NativeRecord* pObject)
	{
		// The source handle's raw text style pointer is passed to AssignTextStyleObject. Self is
		// returned for chaining.
		AssignTextStyleObject(self, ReadTextStyleRecordRef(pObject));
		NativeRecord* result = self;
		return result;
	}
	internal static unsafe NativeRecord* ReplaceTextStyleRecord(NativeRecord* self, OdRxObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)(void*)self);
		esa(self, GetRxObjectFromPtr(pObject));
		return self;
	}
	internal static unsafe OdDbDimStyleTableRecord* ReadDimStyleRecordPointer(NativeBlock017* self)
	{
		OdDbDimStyleTableRecord* result = (OdDbDimStyleTableRecord*)*(long*)self;
		return result;
	}
	internal static unsafe NativeBlock017* AssignDimStyleRecord2(NativeBlock017* self, OdBaseObjectPtr* pObject)
	{
		// Same pattern as AssignLinetypeRecord: extract the RX object, then replace through
		// ReplaceDimStyleRecordObject, which runs esc before esd.
		ReplaceDimStyleRecordObject(self, GetRxObject(pObject));
		NativeBlock017* result = self;
		return result;
	}
	internal static unsafe NativeBlock017* AssignDimStyleRecord(NativeBlock017* self, NativeBlock017* pObject)
	{
		ReplaceDimStyleRecordObject(self, ReadDimStyleRecordRef(pObject));
		NativeBlock017* result = self;
		return result;
	}
	internal static unsafe NativeBlock017* ReplaceDimStyleRecord(NativeBlock017* self, OdRxObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)(void*)self);
		esd(self, GetRxObjectFromPtr(pObject));
		return self;
	}
	internal static unsafe NativeBlock017* CopyDimStyleRecord(NativeBlock017* self, NativeBlock017* pObject)
	{
		// SetBaseObjectPtr writes the source's record pointer, and ili is called afterwards on
		// self only.
		SetBaseObjectPtr((OdBaseObjectPtr*)(void*)self, (OdRxObject*)ReadDimStyleRecordCopy(pObject));
		ili(self);
		return self;
	}
	internal static unsafe NativeBlock017* ReleaseDimStyleRecord2(NativeBlock017* self)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)(void*)self);
		return self;
	}
	internal static unsafe NativeVector* AssignBlockTableRecord(NativeVector* self, OdBaseObjectPtr* pObject)
	{
		// Forwards the extracted object to ReplaceBlockTableRecordObject, which runs esf on self
		// before esg stores pObject.
		ReplaceBlockTableRecordObject(self, GetRxObject(pObject));
		NativeVector* result = self;
		return result;
	}
	internal static unsafe NativeVector* AssignBlockTableRecord(NativeVector* self, NativeVector* pObject)
	{
		ReplaceBlockTableRecordObject(self, ReadBlockTableRecordRef(pObject));
		NativeVector* result = self;
		return result;
	}
	internal static unsafe NativeVector* ReplaceBlockTableRecord(NativeVector* self, OdRxObjectPtr* pObject)
	{
		// Reset first, then esg stores the object from the RX pointer, so the slot never holds
		// both values.
		ResetBaseObjectPtr((OdBaseObjectPtr*)(void*)self);
		esg(self, GetRxObjectFromPtr(pObject));
		return self;
	}
	internal static unsafe NativeVector* ReleaseBlockTableRecord(NativeVector* self)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)(void*)self);
		return self;
	}
	internal static unsafe OdDbRegAppTable* ReadRegAppTablePointer(NativeBlock051* self)
	{
		OdDbRegAppTable* result = (OdDbRegAppTable*)*(long*)self;
		return result;
	}
	internal static unsafe NativeBlock051* AssignRegAppTable(NativeBlock051* self, OdBaseObjectPtr* pObject)
	{
		// ReplaceRegAppTableObject runs ill on the slot before iln stores the new table object.
		ReplaceRegAppTableObject(self, GetRxObject(pObject));
		NativeBlock051* result = self;
		return result;
	}
	internal static unsafe void ClearRegAppTable(NativeBlock051* self)
	{
		// Performs only the ill step, the same first step ReplaceRegAppTableObject uses before it
		// stores a new object.
		ill(self);
	}
	internal static unsafe NativeBlock051* ReleaseRegAppTable(NativeBlock051* self)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)(void*)self);
		return self;
	}
	internal static unsafe NativeChannel* ReplaceDictionary(NativeChannel* self, OdRxObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)(void*)self);
		// Reset the dictionary slot, then store the object from the RX pointer through ete.
		ete(self, GetRxObjectFromPtr(pObject));
		return self;
	}
	internal static unsafe NativeChannel* CopyDictionary(NativeChannel* self, NativeChannel* pObject)
	{
		// Stores the source dictionary pointer into self, then calls ilp on self. Source keeps its
		// pointer.
		SetBaseObjectPtr((OdBaseObjectPtr*)(void*)self, (OdRxObject*)ReadDictionaryRef(pObject));
		ilp(self);
		return self;
	}
	internal static unsafe uint InsertByteElement(ByteArray* self, byte* value)
	{
		// Returns the new element's index: the byte count after the append minus one.
		uint result = AppendByteElement(self, value);
		return result;
	}
	internal static unsafe NativeBlock078* ReplaceObjectRef(NativeBlock078* self, OdRxObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)(void*)self);
		// Reset then store through ets, the same two-step replace used for the other handles.
		ets(self, GetRxObjectFromPtr(pObject));
		return self;
	}
	internal static unsafe OdResBuf* ReadResBufPointer(NativeCounter* self)
	{
		// Reinterprets the first 8 bytes of the counter block as a result-buffer pointer.
		OdResBuf* result = (OdResBuf*)*(long*)self;
		return result;
	}
	internal static unsafe NativeCounter* ReleaseResBuf2(NativeCounter* self)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)(void*)self);
		return self;
	}
	internal static unsafe NativeReference* AssignDbObject(NativeReference* self, OdBaseObjectPtr* pObject)
	{
		// ReplaceDbObjectValue runs eue on self and then ilw with the extracted object.
		ReplaceDbObjectValue(self, GetRxObject(pObject));
		NativeReference* result = self;
		return result;
	}
	internal static unsafe NativeReference* AssignDbObject(NativeReference* self, NativeReference* pObject)
	{
		ReplaceDbObjectValue(self, ReadDbObjectRef(pObject));
		NativeReference* result = self;
		return result;
	}
	/// <summary>
	/// Unlike the overload above, this one resets through ResetBaseObjectPtr instead of eue before
	/// calling ilw.
	/// </summary>
	internal static unsafe NativeReference* ReplaceDbObject(NativeReference* self, OdBaseObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)(void*)self);
		ilw(self, GetRxObject(pObject));
		return self;
	}
	internal static unsafe NativeReference* CopyDbObject(NativeReference* self, NativeReference* pObject)
	{
		// Copies the source handle's object pointer into self, then calls ilx on self.
		SetBaseObjectPtr((OdBaseObjectPtr*)(void*)self, (OdRxObject*)ReadDbObjectCopy(pObject));
		ilx(self);
		return self;
	}
	internal static unsafe NativeReference* ReleaseDbObject2(NativeReference* self)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)(void*)self);
		return self;
	}
	internal static unsafe bool IsPersistStorageSet(wm* self, int @null)
	{
		// Any non-zero @null raises a COM error through _com_issue_error before the slot is read.
		// Callers are expected to pass 0.
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		// True when the stored interface pointer is non-zero.
		bool result = *(long*)self != 0;
		return result;
	}
	internal static unsafe IPersistStorage** DetachPersistStorage(wm* self)
	{
		// ily runs on the current pointer before the slot is zeroed. The slot's own address is
		// then returned so a caller can write a new interface into it.
		ily(self);
		*(long*)self = 0L;
		IPersistStorage** result = (IPersistStorage**)self;
		return result;
	}
	internal static unsafe IPersistStorage* ReadPersistStorage(wm* self)
	{
		// Returns the stored interface pointer unchanged. A zero slot yields null.
		IPersistStorage* result = (IPersistStorage*)*(long*)self;
		return result;
	}
	internal static unsafe void ReleasePersistStorage(wm* self)
	{
		ily(self);
	}
	internal static unsafe wm* ResetStorageSlot(wm* self, int @null)
	{
		*(long*)self = 0L;
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		wm* result = self;
		return result;
	}
	internal static unsafe bool IsDataObjectEmpty(ru* self, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		// The reverse test of IsPersistStorageSet: true when the stored data-object pointer is
		// zero. It has the same COM error on a non-zero @null.
		bool result = *(long*)self == 0;
		return result;
	}
	internal static unsafe ru* SetDataObject(ru* self, IDataObject* pInterface)
	{
		*(long*)self = (long)pInterface;
		ilz(self);
		return self;
	}
	internal static unsafe std.TreeHeadRef* InitializeNodeIterator(std.TreeHeadRef* self, std.wn* node, std.TreeRootRef* list)
	{
		// Iterator setup runs through two layers: this one forwards to InitializeListBase, which
		// forwards to InitializeListIterator. That last call does the real work.
		InitializeListBase((std.TreeIteratorRef*)self, node, list);
		return self;
	}
	internal static unsafe std.TreeIteratorRef* InitializeListBase(std.TreeIteratorRef* self, std.wn* node, std.TreeRootRef* list)
	{
		// Reinterprets self as the innermost iterator type so node and list can be recorded there.
		InitializeListIterator((std.wr*)self, node, list);
		return self;
	}
	internal static unsafe std.TreeValueRef* ForwardSizeTPointer(std.TreeValueRef* _Arg)
	{
		// Identity forward: returns the argument unchanged. Several Forward methods below follow
		// the same pattern.
		std.TreeValueRef* result = _Arg;
		return result;
	}
	internal static unsafe OdHatchPatternLine* ForwardHatchLineValue(OdHatchPatternLine* _Val)
	{
		OdHatchPatternLine* result = _Val;
		return result;
	}
	internal static unsafe OdHatchPatternLine* ForwardHatchLineArg(OdHatchPatternLine* _Arg)
	{
		OdHatchPatternLine* result = _Arg;
		return result;
	}
	internal static unsafe void ExtendPoint2dBuffer(Point2dArray* self, uint unusedLength, uint oldLen, int diff)
	{
		// Grows the storage to oldLen + diff elements, for example 3 + 2 = 5, allowing realloc
		// when the buffer is not shared.
		ReserveAndGrowPoint2ds(self, oldLen + (uint)diff, true);
		// New elements start at oldLen * 16 bytes from the data pointer, 48 for oldLen 3, because
		// each 2D point takes 16 bytes here. DestroyPoint2dElements has an empty body, so this
		// call leaves those bytes untouched.
		DestroyPoint2dElements((OdGePoint2d*)(*(long*)self + (long)(oldLen * 16L)), (uint)diff);
	}
	internal static unsafe void ReleaseBufferRef(StyleIndexHandle.Buffer* self)
	{
		// Passes the buffer header to ktq as a reference counter.
		ktq((OdRefCounter*)(void*)self);
	}
	internal static unsafe std.wr* InitializeListIterator(std.wr* self, std.wn* _Pnode, std.TreeRootRef* _Plist)
	{
		*(long*)self = (long)_Pnode;
		ReleaseIteratorBase((std._Iterator_base0*)(void*)self, (void*)_Plist);
		return self;
	}
	internal static unsafe bool IsSameListIterator(std.TreeIteratorRef* self, std.TreeIteratorRef* _Right)
	{
		// Two iterators are equal only when they hold the same node pointer. The owning list is
		// not compared.
		bool result = *(long*)self == *(long*)_Right;
		return result;
	}
	/// <summary>
	/// The body is empty, so destroying a node through this method does nothing to its memory.
	/// </summary>
	internal static unsafe void DestroyListNode(std.TreeRootRef* self, std.wn* _Ptr)
	{
	}
	internal static unsafe std.TreeRootRef* ListHeadPointer(std.TreeContainer* self)
	{
		// Passes the container's start, reinterpreted as the root reference type, through an
		// identity forward.
		std.TreeRootRef* result = ForwardListNodePointer((std.TreeRootRef*)self);
		return result;
	}
	internal static unsafe std.wp* ListHeadAsNodePointer(std.TreeContainer* self)
	{
		// Reinterprets the container as the head node type with no offset.
		std.wp* result = CastToListHeadNode((std.wz*)self);
		return result;
	}
	internal static unsafe void ReleaseHatchBufferRef(StringHandle.Buffer* self)
	{
		// Same release path as ReleaseBufferRef, applied to the hatch-line buffer header.
		ktq((OdRefCounter*)(void*)self);
	}
	internal static unsafe bool HasSharedHatchLines(StringHandle* self)
	{
		// The reference count lives in the header just before the data. A count above 1 means
		// another handle also holds this buffer.
		bool result = ktp((OdRefCounter*)(void*)HatchBufferHeaderRef(self)) > 1;
		return result;
	}
	internal static unsafe StringHandle.Buffer* HatchBufferHeader(StringHandle* self)
	{
		// The header sits 16 bytes before the data pointer. If the data pointer is 1040, the
		// header is at 1024.
		StringHandle.Buffer* result = (StringHandle.Buffer*)(*(long*)self - 16L);
		return result;
	}
	internal static unsafe OdHatchPatternLine* GetUniqueHatchLine(StringHandle* self)
	{
		OdHatchPatternLine* result;
		// Empty buffers yield null without detaching. Non-empty ones are made unique before the
		// pointer is returned, so writes through it touch only this handle's copy.
		if (!IsHatchBufferEmpty(self))
		{
			DetachHatchBuffer(self);
			result = ReadHatchLinePointer(self);
		}
		else
		{
			result = null;
		}
		return result;
	}
	internal static unsafe void DetachHatchBuffer(StringHandle* self)
	{
		// Reallocation happens only when the buffer is shared. A sole owner keeps its buffer and
		// pointer.
		if (HasSharedHatchLines(self))
		{
			// The current length from iio is passed with the flags false, false, true, the same
			// flags DetachBuffer and ReserveAndGrowPoint2ds use for a shared buffer.
			iis(self, iio(self), false, false, true);
		}
	}
	internal static unsafe void AppendHatchLineCopy(OdHatchPatternLine* pElement, OdHatchPatternLine* value)
	{
		// Placement allocation returns pElement itself as a 48-byte slot, and ezi then builds the
		// line there from value. No heap memory is taken.
		_ = ezi((OdHatchPatternLine*)PlacementAllocate(48uL, (void*)pElement), ForwardHatchLineArg(value));
	}
	internal static unsafe void AppendHatchLineRef(OdHatchPatternLine* pElement, OdHatchPatternLine* value)
	{
		// Same as AppendHatchLineCopy but passes value directly instead of through
		// ForwardHatchLineArg.
		_ = ezi((OdHatchPatternLine*)PlacementAllocate(48uL, (void*)pElement), value);
	}
	internal static unsafe uint AppendEntityColor(EntityColorArray* self, OdCmEntityColor* value)
	{
		inn(self, ForwardEntityColor(value));
		// Index of the appended color is the new count minus one. After growing to 5 colors it
		// returns 4.
		uint result = EntityColorCount(self) - 1u;
		return result;
	}
	internal static unsafe OdCmColor* ReadColorPointer(ColorArray* self)
	{
		OdCmColor* result;
		// A zero count from gtt gives null instead of the stored data pointer.
		if (gtt(self) != 0)
		{
			result = (OdCmColor*)*(long*)self;
		}
		else
		{
			result = null;
		}
		return result;
	}
	internal static unsafe uint AppendColor(ColorArray* self, OdCmColor* value)
	{
		// inp receives the value through IdentityColor, and the index is derived from ColorCount
		// after the append.
		inp(self, IdentityColor(value));
		uint result = ColorCount(self) - 1u;
		return result;
	}
	internal static unsafe void ResetObjectReference(DimensionHandle* self, OdRxObject* pObject)
	{
		// gkl runs on the slot before gkm stores pObject. The same two-step order appears in the
		// other Replace*Object helpers.
		gkl(self);
		gkm(self, pObject);
	}
	internal static unsafe OdDbMInsertBlock* ReadMInsertBlockPointer(NativeBlock031* self)
	{
		OdDbMInsertBlock* result = (OdDbMInsertBlock*)*(long*)self;
		return result;
	}
	internal static unsafe VdDbOle2Frame* ReadOle2FramePointer(Ole2FrameHandle* self)
	{
		VdDbOle2Frame* result = (VdDbOle2Frame*)*(long*)self;
		return result;
	}
	internal static unsafe StyleIndexHandle.Buffer* ListBufferHeader(StyleIndexHandle* self)
	{
		// Same 16-byte header offset as HatchBufferHeader, applied to the style index buffer.
		StyleIndexHandle.Buffer* result = (StyleIndexHandle.Buffer*)(*(long*)self - 16L);
		return result;
	}
	internal static unsafe OdDbViewport* ReadViewportPointer(NativeBlock072* self)
	{
		OdDbViewport* result = (OdDbViewport*)*(long*)self;
		return result;
	}
	internal static unsafe OdDbViewTableRecord* ReadViewTableRecordPointer(NativeBlock071* self)
	{
		OdDbViewTableRecord* result = (OdDbViewTableRecord*)*(long*)self;
		return result;
	}
	internal static unsafe OdDbUCSTableRecord* ReadUcsTableRecordPointer(NativeBlock067* self)
	{
		OdDbUCSTableRecord* result = (OdDbUCSTableRecord*)*(long*)self;
		return result;
	}
	internal static unsafe OdDbLeader* ReadLeaderPointer(LeaderHandle* self)
	{
		OdDbLeader* result = (OdDbLeader*)*(long*)self;
		return result;
	}
	internal static unsafe OdDbLayerTableRecord* ReadLayerTableRecordPointer(NativeBlock027* self)
	{
		OdDbLayerTableRecord* result = (OdDbLayerTableRecord*)*(long*)self;
		return result;
	}
	/// <summary>
	/// Identical to ReadLayerTableRecordPointer: both read the first 8 bytes.
	/// </summary>
	internal static unsafe OdDbLayerTableRecord* ReadLayerRecordPointer(NativeBlock027* self)
	{
		OdDbLayerTableRecord* result = (OdDbLayerTableRecord*)*(long*)self;
		return result;
	}
	internal static unsafe void ReplaceLayerRecord(NativeBlock027* self, OdRxObject* pObject)
	{
		// equ runs before eqv stores the new layer record.
		equ(self);
		eqv(self, pObject);
	}
	internal static unsafe OdDbBlockReference* ReadBlockReferencePointer(AttributeRefHandle* self)
	{
		OdDbBlockReference* result = (OdDbBlockReference*)*(long*)self;
		return result;
	}
	internal static unsafe void ReplaceBlockReference(AttributeRefHandle* self, OdRxObject* pObject)
	{
		// glu runs first, then glv stores the new block reference.
		glu(self);
		glv(self, pObject);
	}
	internal static unsafe uint AppendCurve2dElement(CurveArray* self, OdGeCurve2d** value)
	{
		// The pointer-to-curve is passed through IdentityCurvePointer unchanged before iod appends
		// it.
		iod(self, IdentityCurvePointer(value));
		uint result = Curve2dCount(self) - 1u;
		return result;
	}
	internal static unsafe OdGeCurve2d** PopCurve2dElement(CurveArray* self)
	{
		OdGeCurve2d** result;
		// Empty arrays return null. Otherwise the buffer is unshared first, so the returned data
		// pointer belongs only to self.
		if (!IsCurvesEmpty(self))
		{
			EnsureCurvesUnshared(self);
			result = TakeCurve2dElementValue(self);
		}
		else
		{
			result = null;
		}
		return result;
	}
	internal static unsafe OdGiRasterImage* ReadRasterImageRef(ik* self)
	{
		OdGiRasterImage* result = (OdGiRasterImage*)*(long*)self;
		return result;
	}
	internal static unsafe uint AppendIntElement(IntArray* self, int* value)
	{
		// The value is passed through ForwardIntArg, and the index returned is IntCount minus one
		// after the append.
		iof(self, ForwardIntArg(value));
		uint result = IntCount(self) - 1u;
		return result;
	}
	internal static unsafe uint AppendDoubleElement(DoubleArray2* self, double* value)
	{
		// hpa appends the value from hpu, and the index comes from DoubleCount after the append.
		hpa(self, hpu(value));
		uint result = DoubleCount(self) - 1u;
		return result;
	}
	internal static unsafe uint AppendPoint2dElement(Point2dArray* self, OdGePoint2d* value)
	{
		// Appends, then reports index Point2dCount minus one. Appending to 2 points returns 2.
		iok(self, ForwardPoint2d(value));
		uint result = Point2dCount(self) - 1u;
		return result;
	}
	internal static unsafe uint AppendPoint3dElement(Point3dArray2* self, OdGePoint3d* value)
	{
		// Same append-then-count pattern for 3D points.
		ioo(self, ForwardPoint3d(value));
		uint result = Point3dCount(self) - 1u;
		return result;
	}
	internal static unsafe OdDbLinetypeTableRecord* ReadLinetypeRecordRef(NativeBlock030* self)
	{
		OdDbLinetypeTableRecord* result = (OdDbLinetypeTableRecord*)*(long*)self;
		return result;
	}
	internal static unsafe OdDbLinetypeTableRecord* ReadLinetypeRecordCopy(NativeBlock030* self)
	{
		// Reads exactly like ReadLinetypeRecordRef. The Copy name marks the caller, not different
		// behavior.
		OdDbLinetypeTableRecord* result = (OdDbLinetypeTableRecord*)*(long*)self;
		return result;
	}
	internal static unsafe void ReplaceLinetypeRecordObject(NativeBlock030* self, OdRxObject* pObject)
	{
		// erv runs on the slot before erw stores pObject.
		erv(self);
		erw(self, pObject);
	}
	internal static unsafe OdDbTextStyleTableRecord* ReadTextStyleRecordRef(NativeRecord* self)
	{
		OdDbTextStyleTableRecord* result = (OdDbTextStyleTableRecord*)*(long*)self;
		return result;
	}
	internal static unsafe OdDbDimStyleTableRecord* ReadDimStyleRecordRef(NativeBlock017* self)
	{
		OdDbDimStyleTableRecord* result = (OdDbDimStyleTableRecord*)*(long*)self;
		return result;
	}
	internal static unsafe OdDbDimStyleTableRecord* ReadDimStyleRecordCopy(NativeBlock017* self)
	{
		OdDbDimStyleTableRecord* result = (OdDbDimStyleTableRecord*)*(long*)self;
		return result;
	}
	internal static unsafe void ReplaceDimStyleRecordObject(NativeBlock017* self, OdRxObject* pObject)
	{
		// esc runs first, then esd stores the new dimension style record.
		esc(self);
		esd(self, pObject);
	}
	internal static unsafe OdDbBlockTableRecord* ReadBlockTableRecordRef(NativeVector* self)
	{
		OdDbBlockTableRecord* result = (OdDbBlockTableRecord*)*(long*)self;
		return result;
	}
	internal static unsafe void ReplaceBlockTableRecordObject(NativeVector* self, OdRxObject* pObject)
	{
		// esf runs first, then esg stores the new block table record.
		esf(self);
		esg(self, pObject);
	}
	internal static unsafe void ReplaceRegAppTableObject(NativeBlock051* self, OdRxObject* pObject)
	{
		ill(self);
		iln(self, pObject);
	}
	internal static unsafe OdDbDictionary* ReadDictionaryRef(NativeChannel* self)
	{
		OdDbDictionary* result = (OdDbDictionary*)*(long*)self;
		return result;
	}
	internal static unsafe uint AppendByteElement(ByteArray* self, byte* value)
	{
		// The byte is passed through ForwardBytePointer to ioq, and the index is ByteCount minus
		// one.
		ioq(self, ForwardBytePointer(value));
		uint result = ByteCount(self) - 1u;
		return result;
	}
	internal static unsafe OdDbObject* ReadDbObjectRef(NativeReference* self)
	{
		OdDbObject* result = (OdDbObject*)*(long*)self;
		return result;
	}
	internal static unsafe OdDbObject* ReadDbObjectCopy(NativeReference* self)
	{
		OdDbObject* result = (OdDbObject*)*(long*)self;
		return result;
	}
	internal static unsafe void ReplaceDbObjectValue(NativeReference* self, OdRxObject* pObject)
	{
		// eue runs on the slot, then ilw stores the object.
		eue(self);
		ilw(self, pObject);
	}
	internal static unsafe std.wn* ExchangeNodePointer(std.wn** _Val, std.wn** _New_val)
	{
		std.wn* result;
		// Reads the old node pointer before overwriting it with the new value. The old one is
		// returned, and _New_val itself is not modified.
		std.wn* ptr = (std.wn*)*(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		result = ptr;
		return result;
	}
	internal static unsafe int* ForwardIntPointer(int* _Arg)
	{
		int* result = _Arg;
		return result;
	}
	internal static unsafe std.wu* ConstructFromIntPointer(std.wu* self, int* value)
	{
		// Forwards the int through an identity call and then builds the pair with
		// ConstructFromIntArg.
		_ = ConstructFromIntArg(self, ForwardIntPointer(value));
		std.wu* result = self;
		return result;
	}
	internal static unsafe std.bw* ForwardAllocTag(std.bw* self)
	{
		std.bw* result = self;
		return result;
	}
	internal static unsafe std.TreeRootRef* ForwardListNodePointer(std.TreeRootRef* _Val)
	{
		std.TreeRootRef* result = _Val;
		return result;
	}
	internal static unsafe std.wx* ConstructPairFromValues(std.wx* self, std._One_then_variadic_args_t tag, std.ws* _Val1, std._Zero_then_variadic_args_t* args)
	{
		// The forwarded pointer is discarded. Only the node reset below changes self, using the
		// tag produced through IdentityZeroVariadic.
		_ = ForwardWsPointer(_Val1);
		_ = ResetListNode((std.wz*)self, *IdentityZeroVariadic(args));
		return self;
	}
	internal static unsafe void CopyHatchLines(StringHandle* self, OdHatchPatternLine* dest, OdHatchPatternLine* source, uint len)
	{
		// The handle is not used. iqi copies len lines from source to dest.
		iqi(dest, source, len);
	}
	internal static unsafe OdCmEntityColor* ForwardEntityColor(OdCmEntityColor* _Arg)
	{
		OdCmEntityColor* result = _Arg;
		return result;
	}
	internal static unsafe OdMLSegment* ForwardMLSegment(OdMLSegment* _Val)
	{
		OdMLSegment* result = _Val;
		return result;
	}
	internal static unsafe std.StyleIndexRef* ForwardBufferPointer(std.StyleIndexRef* _Val)
	{
		std.StyleIndexRef* result = _Val;
		return result;
	}
	internal static unsafe std.StyleIndexRef* ForwardBufferRef(std.StyleIndexRef* _Arg)
	{
		std.StyleIndexRef* result = _Arg;
		return result;
	}
	internal static unsafe int* ForwardIntArg(int* _Arg)
	{
		int* result = _Arg;
		return result;
	}
	internal static unsafe OdGePoint2d* ForwardPoint2d(OdGePoint2d* _Arg)
	{
		OdGePoint2d* result = _Arg;
		return result;
	}
	internal static unsafe OdGePoint3d* ForwardPoint3d(OdGePoint3d* _Arg)
	{
		OdGePoint3d* result = _Arg;
		return result;
	}
	internal static unsafe byte* ForwardBytePointer(byte* _Arg)
	{
		byte* result = _Arg;
		return result;
	}
	internal static unsafe std.wp* CastToListHeadNode(std.wz* self)
	{
		// Plain reinterpretation with no offset.
		std.wp* result = (std.wp*)self;
		return result;
	}
	internal static unsafe std.TreeRootRef* ListHeadNodeBase(std.TreeContainer* self)
	{
		// Identity forward of the container start, reinterpreted as the root reference type.
		std.TreeRootRef* result = ForwardListPointer((std.TreeRootRef*)self);
		return result;
	}
	internal static unsafe StringHandle.Buffer* HatchBufferHeaderRef(StringHandle* self)
	{
		// Same 16-byte step back to the header as HatchBufferHeader.
		StringHandle.Buffer* result = (StringHandle.Buffer*)(*(long*)self - 16L);
		return result;
	}
	internal static unsafe OdHatchPatternLine* ReadHatchLinePointer(StringHandle* self)
	{
		OdHatchPatternLine* result;
		// When iip reports zero, null is returned instead of the raw data pointer.
		if (iip(self) != 0)
		{
			result = (OdHatchPatternLine*)*(long*)self;
		}
		else
		{
			result = null;
		}
		return result;
	}
	internal static unsafe bool IsHatchBufferEmpty(StringHandle* self)
	{
		// Empty when iqh reports zero.
		return iqh(self) == 0;
	}
	internal static unsafe bool FalseValue()
	{
		bool result = false;
		return result;
	}
	internal static unsafe void ReleaseHatchLine(OdHatchPatternLine* pObject)
	{
		// Flags 0 leave bit 0 clear, so DeleteHatchLine runs iaz but does not free the 48 bytes.
		DeleteHatchLine(pObject, 0u);
		pObject = null;
	}
	internal static unsafe uint EntityColorCount(EntityColorArray* self)
	{
		uint result = gtp(self);
		return result;
	}
	internal static unsafe uint ColorCount(ColorArray* self)
	{
		uint result = gtt(self);
		return result;
	}
	internal static unsafe OdMLSegment* ReadMLSegmentOrNull(MLSegmentArray* self)
	{
		OdMLSegment* result;
		if (!IsMLSegmentsEmpty(self))
		{
			// Unshare happens before the segment pointer is read, so the pointer refers to self's
			// own buffer.
			EnsureMLSegmentsUnshared(self);
			result = ReadMLSegmentValue(self);
		}
		else
		{
			result = null;
		}
		return result;
	}
	internal static unsafe bool IsBufferShared(StyleIndexHandle* self)
	{
		// Uses the reference count stored in the header 16 bytes before the data. A count of 2 or
		// more counts as shared.
		bool result = ktp((OdRefCounter*)(void*)BufferHeaderRef(self)) > 1;
		return result;
	}
	internal static unsafe StyleIndexHandle.Buffer* BufferHeaderRef(StyleIndexHandle* self)
	{
		StyleIndexHandle.Buffer* result = (StyleIndexHandle.Buffer*)(*(long*)self - 16L);
		return result;
	}
	internal static unsafe std.StyleIndexRef* ReadBufferValueOrNull(StyleIndexHandle* self)
	{
		std.StyleIndexRef* result;
		// Empty buffers return null without detaching. Otherwise the buffer is made unique and
		// then read.
		if (!IsBufferEmpty(self))
		{
			DetachBuffer(self);
			result = ReadBufferValue(self);
		}
		else
		{
			result = null;
		}
		return result;
	}
	/// <summary>
	/// The body is empty, so the elements need no call here when destroyed.
	/// </summary>
	internal static unsafe void DestroyBufferElements(std.StyleIndexRef* elements, uint count)
	{
	}
	internal static unsafe void CopyBufferValue(std.StyleIndexRef* pElement, std.StyleIndexRef* value)
	{
		CopyBufferValueBytes(pElement, value);
	}
	internal static unsafe void CopyBufferValueBytes(std.StyleIndexRef* pElement, std.StyleIndexRef* value)
	{
		// Copies exactly 16 bytes, the size of one style index entry in this buffer.
		_ = memcpy((void*)pElement, (void*)ForwardBufferPointer(value), 16uL);
	}
	internal static unsafe OdGeCurve2d** TakeCurve2dElementValue(CurveArray* self)
	{
		OdGeCurve2d** result;
		// gua reporting zero means no curves, so null is returned.
		if (gua(self) != 0)
		{
			result = (OdGeCurve2d**)*(long*)self;
		}
		else
		{
			result = null;
		}
		return result;
	}
	internal static unsafe uint Curve2dCount(CurveArray* self)
	{
		uint result = gua(self);
		return result;
	}
	internal static unsafe uint IntCount(IntArray* self)
	{
		uint result = guf(self);
		return result;
	}
	internal static unsafe void MoveObjectIds(OdDbObjectId* pDestination, OdDbObjectId* pSource, uint numElements)
	{
		// memmove handles overlapping ranges. Each id takes 8 bytes, so 3 ids move 24 bytes.
		_ = memmove((void*)pDestination, (void*)pSource, (ulong)((long)(uint)(int)numElements * 8L));
	}
	internal static unsafe uint DoubleCount(DoubleArray2* self)
	{
		uint result = gcr(self);
		return result;
	}
	internal static unsafe OdGePoint2d* ReadPoint2dOrNull(Point2dArray* self)
	{
		OdGePoint2d* result;
		// With no points, null is returned instead of the stored pointer.
		if (gcx(self) != 0)
		{
			result = (OdGePoint2d*)*(long*)self;
		}
		else
		{
			result = null;
		}
		return result;
	}
	internal static unsafe uint Point2dCount(Point2dArray* self)
	{
		uint result = gcx(self);
		return result;
	}
	internal static unsafe void ReserveAndGrowPoint2ds(Point2dArray* self, uint len, bool may_use_realloc)
	{
		// A shared buffer is always reallocated with realloc disallowed. An unshared one is
		// reallocated only when len exceeds the value from gra, and only then does may_use_realloc
		// apply.
		if (IsPoint2dsShared(self))
		{
			grb(self, len, false, false, true);
		}
		else if (len > gra(self))
		{
			grb(self, len, may_use_realloc, false, true);
		}
	}
	/// <summary>
	/// Empty body: no per-element cleanup is done for 2D points.
	/// </summary>
	internal static unsafe void DestroyPoint2dElements(OdGePoint2d* elements, uint count)
	{
	}
	internal static unsafe uint Point3dCount(Point3dArray2* self)
	{
		uint result = gde(self);
		return result;
	}
	internal static unsafe uint ByteCount(ByteArray* self)
	{
		uint result = emj(self);
		return result;
	}
	internal static unsafe void ReleaseXaNode(std.xa* self)
	{
		// Passes the node, reinterpreted as std.wy, to ipz.
		ipz((std.wy*)self);
	}
	internal static unsafe void* DeleteHatchLine(OdHatchPatternLine* self, uint flags)
	{
		// iaz always runs. Memory is freed only when bit 0 of flags is set, for example flags 1
		// frees 48 bytes, and flags 0 keeps the memory. The same pointer is returned either way.
		iaz(self);
		if ((flags & 1) != 0)
		{
			delete((void*)self, 48uL);
		}
		void* result = (void*)self;
		return result;
	}
	internal static unsafe std.wz* ResetListNode(std.wz* self, std._Zero_then_variadic_args_t tag)
	{
		// Forwards the allocator part first, then calls irq on the node viewed as a root
		// reference.
		ForwardAllocator((std.wp*)self);
		irq((std.TreeRootRef*)self);
		return self;
	}
	internal static unsafe std.TreeHeadRef* ForwardListIterator(std.TreeHeadRef* _Arg)
	{
		std.TreeHeadRef* result = _Arg;
		return result;
	}
	internal static unsafe int* CastToIntPointer(std.xb* _Val)
	{
		// Reinterprets the value holder as an int pointer with no offset.
		int* result = (int*)_Val;
		return result;
	}
	internal static unsafe std.xb* ForwardXbPointer(std.xb* _Val)
	{
		std.xb* result = _Val;
		return result;
	}
	/// <summary>
	/// Empty body: nothing is destroyed for the node range.
	/// </summary>
	internal static unsafe void DestroyNodeRange(std.wp* allocator, std.xb* _Ptr)
	{
	}
	internal static unsafe void DestroyNodePointer(std.wn** _Obj)
	{
	}
	internal static unsafe std.wn** ForwardNodePointer(std.wn** _Arg)
	{
		std.wn** result = _Arg;
		return result;
	}
	internal static unsafe std.wu* ConstructFromIntArg(std.wu* self, int* _This_arg)
	{
		// A default exact-args tag selects the construction overload in InitExactArgs.
		std._Exact_args_t exact = default;
		_ = InitExactArgs(self, exact, _This_arg);
		return self;
	}
	internal static unsafe std.piecewise_construct_t* ForwardPiecewiseTag(std.piecewise_construct_t* _Arg)
	{
		std.piecewise_construct_t* result = _Arg;
		return result;
	}
	internal static unsafe std.wu* ForwardPairPointer(std.wu* _Arg)
	{
		std.wu* result = _Arg;
		return result;
	}
	internal static unsafe std.bw* ForwardBwPointer(std.bw* _Arg)
	{
		std.bw* result = _Arg;
		return result;
	}
	internal static unsafe void AssignNodePointer(std.wn** _Obj, std.wn** source)
	{
		*(long*)PlacementAllocate(8uL, (void*)ForwardPointerRef(_Obj)) = *(long*)PassThroughPointerRef(source);
	}
	internal static unsafe std.wn** ForwardNodePointerRef(std.wn** _Arg)
	{
		std.wn** result = _Arg;
		return result;
	}
	internal static unsafe std.ws* ForwardWsPointer(std.ws* _Arg)
	{
		std.ws* result = _Arg;
		return result;
	}
	internal static unsafe std.wn* ExchangeNodeValue(std.wn** _Val, void** _New_val)
	{
		std.wn* result;
		// Same exchange as ExchangeNodePointer, except that the new value is read through a void
		// pointer.
		std.wn* ptr = (std.wn*)*(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		result = ptr;
		return result;
	}
	internal static unsafe std.TreeRootRef* ForwardListPointer(std.TreeRootRef* _Val)
	{
		std.TreeRootRef* result = _Val;
		return result;
	}
	internal static unsafe OdCmEntityColor* ForwardEntityColorVal(OdCmEntityColor* _Val)
	{
		OdCmEntityColor* result = _Val;
		return result;
	}
	internal static unsafe OdCmColor* ForwardColor(OdCmColor* _Val)
	{
		OdCmColor* result = _Val;
		return result;
	}
	internal static unsafe void CopyBufferElements(StyleIndexHandle* self, std.StyleIndexRef* dest, std.StyleIndexRef* source, uint len)
	{
		// The handle is not used. CopyElementRange copies len entries.
		CopyElementRange(dest, source, len);
	}
	internal static unsafe OdGeCurve2d** ForwardCurve2dPointer(OdGeCurve2d** _Val)
	{
		OdGeCurve2d** result = _Val;
		return result;
	}
	internal static unsafe int* ForwardIntValue(int* _Val)
	{
		int* result = _Val;
		return result;
	}
	internal static unsafe OdGePoint2d* ForwardPoint2dValue(OdGePoint2d* _Val)
	{
		OdGePoint2d* result = _Val;
		return result;
	}
	internal static unsafe OdGePoint3d* ForwardPoint3dValue(OdGePoint3d* _Val)
	{
		OdGePoint3d* result = _Val;
		return result;
	}
	internal static unsafe byte* ForwardByteValue(byte* _Val)
	{
		byte* result = _Val;
		return result;
	}
	internal static unsafe void ExtendDoubleBuffer(cd* self, uint unusedLength, uint oldLen, int diff)
	{
		// Grows to oldLen + diff entries, allowing realloc. For 4 + 3 it grows to 7.
		EnsureCapacity(self, oldLen + (uint)diff, true);
		// Each entry takes 8 bytes. With oldLen 4, the 3 new entries start 32 bytes in and are
		// cleared by ClearObjectIds.
		ClearObjectIds((OdDbObjectId*)(*(long*)self + (long)(oldLen * 8L)), (uint)diff);
	}
	internal static unsafe int* CastToIntPointerValue(std.TreeValueRef* _Val)
	{
		int* result = (int*)_Val;
		return result;
	}
	internal static unsafe void DeallocateNodes(std.wp* _Al, std.wn* _Ptr, ulong _Count)
	{
		// Each node takes 40 bytes here, so 2 nodes release 80 bytes through ewl.
		ewl((void*)_Ptr, _Count * 40uL);
	}
	internal static unsafe std.ws* ListHeadValueNode(std.TreeContainer* self)
	{
		// Reinterprets the container as the pair type and casts it to the value node through
		// CastToWs.
		std.ws* result = CastToWs((std.wx*)self);
		return result;
	}
	internal static unsafe OdCmEntityColor* ReadEntityColorOrNull(EntityColorArray* self)
	{
		OdCmEntityColor* result;
		if (!IsEntityColorsEmpty(self))
		{
			// Entity colors are unshared before the pointer is read, so writes through it stay in
			// self.
			EnsureEntityColorsUnshared(self);
			result = ReadEntityColor(self);
		}
		else
		{
			result = null;
		}
		return result;
	}
	internal static unsafe void CopyEntityColor(OdCmEntityColor* pElement, OdCmEntityColor* value)
	{
		AssignEntityColor(pElement, value);
	}
	internal static unsafe OdCmColor* ReadColorOrNull(ColorArray* self)
	{
		OdCmColor* result;
		if (!IsColorsEmpty(self))
		{
			// Unshares, then reads through ReadColorPointer, which still returns null if the count
			// is zero.
			EnsureColorsUnshared(self);
			result = ReadColorPointer(self);
		}
		else
		{
			result = null;
		}
		return result;
	}
	internal static unsafe OdMLSegment* ReadMLSegmentValue(MLSegmentArray* self)
	{
		OdMLSegment* result;
		// gti reporting zero gives null.
		if (gti(self) != 0)
		{
			result = (OdMLSegment*)*(long*)self;
		}
		else
		{
			result = null;
		}
		return result;
	}
	internal static unsafe std.StyleIndexRef* ReadBufferValue(StyleIndexHandle* self)
	{
		std.StyleIndexRef* result;
		// ijv reporting zero gives null instead of the data pointer.
		if (ijv(self) != 0)
		{
			result = (std.StyleIndexRef*)*(long*)self;
		}
		else
		{
			result = null;
		}
		return result;
	}
	internal static unsafe bool IsBufferEmpty(StyleIndexHandle* self)
	{
		// Empty when irx reports zero.
		return irx(self) == 0;
	}
	internal static unsafe void DetachBuffer(StyleIndexHandle* self)
	{
		// Only a shared buffer is reallocated. It uses the length from inu and the same flag
		// pattern as DetachHatchBuffer.
		if (IsBufferShared(self))
		{
			inx(self, inu(self), false, false, true);
		}
	}
	internal static unsafe bool TrueValue()
	{
		bool result = true;
		return result;
	}
	internal static unsafe void CopyBufferRange(std.StyleIndexRef* pDestination, std.StyleIndexRef* pSource, uint numElements)
	{
		// Delegates to CopyElements16Bytes, copying numElements entries of 16 bytes each.
		CopyElements16Bytes(pDestination, pSource, numElements);
	}
	internal static unsafe int* ReadIntOrNull(IntArray* self)
	{
		int* result;
		// Empty arrays give null. Others are unshared before the int data pointer is returned.
		if (!IsIntsEmpty(self))
		{
			EnsureIntsUnshared(self);
			result = ReadIntPointer(self);
		}
		else
		{
			result = null;
		}
		return result;
	}
	internal static unsafe void CopyIntValue(int* pElement, int* value)
	{
		// The result of AssignInt is discarded. Only the write into pElement matters.
		_ = AssignInt(pElement, value);
	}
}
