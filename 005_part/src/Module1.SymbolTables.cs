/*
 * Unsafe helpers that bridge managed code and native drawing-database objects held through
 * pointer-sized smart-pointer holders, reference-counted arrays and packed color words. Each
 * holder's first slot is the wrapped object pointer. The getters read that slot, the release
 * helpers clear it, and the assign helpers either attach a new object after clearing the holder or
 * copy a raw pointer and then add a reference. The arrays store a data pointer whose header sits
 * 16 bytes before it, and the reference count in that header decides whether the element-address
 * helpers must first copy a shared buffer. Color and transparency helpers decode a 32-bit value
 * with shifts and masks, and the Release... chains near the end cast down an interface ladder
 * until DestroyRxObject runs on the same address.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal sealed partial class Module1
{
	[SpecialName]
	internal static unsafe NativeRecord* AssignTextStyleRecord2(NativeRecord* pointer, NativeRecord* pObject)
	{
		// Copy-assigns from another holder: the source's raw text style pointer is stored into the
		// destination first, and only then is AddRefTextStyleRecord called through the
		// destination. Afterwards both holders refer to the same object, and the destination is
		// returned so the call can be chained like an assignment.
		SetBaseObjectPtr((OdBaseObjectPtr*)pointer, (OdRxObject*)GetTextStyleRecord(pObject));
		AddRefTextStyleRecord(pointer);
		return pointer;
	}

	internal static unsafe NativeRecord* ReleaseTextStyleRecord(NativeRecord* pointer)
	{
		// Clears the holder through the shared ResetBaseObjectPtr and returns the same pointer.
		// The holder can then be reused or dropped.
		ResetBaseObjectPtr((OdBaseObjectPtr*)pointer);
		return pointer;
	}

	internal static unsafe OdDbDimStyleTableRecord* GetDimStyleRecord(NativeBlock017* pointer)
	{
		// The wrapped pointer is the holder's first pointer-sized field, so one dereference yields
		// it. No reference count is touched by this read.
		OdDbDimStyleTableRecord* result = *(OdDbDimStyleTableRecord**)pointer;
		return result;
	}

	internal static unsafe void ReleaseDimStyleRecord(NativeBlock017* pointer)
	{
		ReleaseDimStyleRecordPtr(pointer);
	}

	internal static unsafe NativeBlock017* AssignDimStyleRecord(NativeBlock017* pointer, OdBaseObjectPtr* pObject)
	{
		// The holder is reset before the new object is attached, so its old object is let go
		// before the slot is overwritten. GetRxObject pulls the raw object out of the source
		// holder.
		ResetBaseObjectPtr((OdBaseObjectPtr*)pointer);
		AttachDimStyleRecord(pointer, GetRxObject(pObject));
		return pointer;
	}

	internal static unsafe OdDbBlockTableRecord* GetBlockRecord(NativeVector* pointer)
	{
		OdDbBlockTableRecord* result = *(OdDbBlockTableRecord**)pointer;
		return result;
	}

	internal static unsafe OdDbBlockTableRecord* GetBlockRecordPointer(NativeVector* pointer)
	{
		OdDbBlockTableRecord* result = *(OdDbBlockTableRecord**)pointer;
		return result;
	}

	internal static unsafe void ReleaseBlockRecord(NativeVector* pointer)
	{
		ReleaseBlockRecordPtr(pointer);
	}

	internal static unsafe NativeVector* AssignBlockRecord(NativeVector* pointer, OdBaseObjectPtr* pObject)
	{
		// Same reset-then-attach order as for the dim style record, applied to a block table
		// record holder.
		ResetBaseObjectPtr((OdBaseObjectPtr*)pointer);
		AttachBlockRecord(pointer, GetRxObject(pObject));
		return pointer;
	}

	[SpecialName]
	internal static unsafe NativeVector* AssignBlockRecordFrom(NativeVector* pointer, NativeVector* pObject)
	{
		// Copy-assign counterpart for block records. The pointer is copied from the other holder
		// and then AddRefBlockRecord is called through the destination, so both holders share the
		// record.
		SetBaseObjectPtr((OdBaseObjectPtr*)pointer, (OdRxObject*)GetBlockRecordObject(pObject));
		AddRefBlockRecord(pointer);
		return pointer;
	}

	internal static unsafe OdDbLinetypeTable* GetLinetypeTable(NativeBlock029* pointer)
	{
		OdDbLinetypeTable* result = *(OdDbLinetypeTable**)pointer;
		return result;
	}

	internal static unsafe void ReleaseLinetypeTable(NativeBlock029* pointer)
	{
		ReleaseLinetypeTablePtr(pointer);
	}

	internal static unsafe NativeBlock029* AssignLinetypeTable(NativeBlock029* pointer, OdBaseObjectPtr* pObject)
	{
		// The linetype, dim style, viewport, UCS, view, text style, layer, block and general
		// symbol table holders below all repeat this get, release and reset-then-attach triple,
		// each with its own attach routine.
		ResetBaseObjectPtr((OdBaseObjectPtr*)pointer);
		AttachLinetypeTable(pointer, GetRxObject(pObject));
		return pointer;
	}

	internal static unsafe OdDbDimStyleTable* GetDimStyleTable(NativeBlock016* pointer)
	{
		OdDbDimStyleTable* result = *(OdDbDimStyleTable**)pointer;
		return result;
	}

	internal static unsafe void ReleaseDimStyleTable(NativeBlock016* pointer)
	{
		ReleaseDimStyleTablePtr(pointer);
	}

	internal static unsafe NativeBlock016* AssignDimStyleTable(NativeBlock016* pointer, OdBaseObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)pointer);
		AttachDimStyleTable(pointer, GetRxObject(pObject));
		return pointer;
	}

	internal static unsafe OdDbViewportTable* GetViewportTable(NativeBlock073* pointer)
	{
		OdDbViewportTable* result = *(OdDbViewportTable**)pointer;
		return result;
	}

	internal static unsafe void ReleaseViewportTable(NativeBlock073* pointer)
	{
		ReleaseViewportTablePtr(pointer);
	}

	internal static unsafe NativeBlock073* AssignViewportTable(NativeBlock073* pointer, OdBaseObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)pointer);
		AttachViewportTable(pointer, GetRxObject(pObject));
		return pointer;
	}

	internal static unsafe OdDbUCSTable* GetUcsTable(NativeBlock066* pointer)
	{
		OdDbUCSTable* result = *(OdDbUCSTable**)pointer;
		return result;
	}

	internal static unsafe void ReleaseUcsTable(NativeBlock066* pointer)
	{
		ReleaseUcsTablePtr(pointer);
	}

	internal static unsafe NativeBlock066* AssignUcsTable(NativeBlock066* pointer, OdBaseObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)pointer);
		AttachUcsTable(pointer, GetRxObject(pObject));
		return pointer;
	}

	internal static unsafe OdDbViewTable* GetViewTable(NativeBlock070* pointer)
	{
		OdDbViewTable* result = *(OdDbViewTable**)pointer;
		return result;
	}

	internal static unsafe void ReleaseViewTable(NativeBlock070* pointer)
	{
		ReleaseViewTablePtr(pointer);
	}

	internal static unsafe NativeBlock070* AssignViewTable(NativeBlock070* pointer, OdBaseObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)pointer);
		AttachViewTable(pointer, GetRxObject(pObject));
		return pointer;
	}

	internal static unsafe OdDbTextStyleTable* GetTextStyleTable(NativeBlock064* pointer)
	{
		OdDbTextStyleTable* result = *(OdDbTextStyleTable**)pointer;
		return result;
	}

	internal static unsafe void ReleaseTextStyleTable(NativeBlock064* pointer)
	{
		ReleaseTextStyleTablePtr(pointer);
	}

	internal static unsafe NativeBlock064* AssignTextStyleTable(NativeBlock064* pointer, OdBaseObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)pointer);
		AttachTextStyleTable(pointer, GetRxObject(pObject));
		return pointer;
	}

	internal static unsafe OdDbLayerTable* GetLayerTable(NativeBlock026* pointer)
	{
		OdDbLayerTable* result = *(OdDbLayerTable**)pointer;
		return result;
	}

	internal static unsafe void ReleaseLayerTable(NativeBlock026* pointer)
	{
		ReleaseLayerTablePtr(pointer);
	}

	internal static unsafe NativeBlock026* AssignLayerTable(NativeBlock026* pointer, OdBaseObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)pointer);
		AttachLayerTable(pointer, GetRxObject(pObject));
		return pointer;
	}

	internal static unsafe OdDbBlockTable* GetBlockTable(NativeBlock008* pointer)
	{
		OdDbBlockTable* result = *(OdDbBlockTable**)pointer;
		return result;
	}

	internal static unsafe void ReleaseBlockTable(NativeBlock008* pointer)
	{
		ReleaseBlockTablePtr(pointer);
	}

	internal static unsafe NativeBlock008* AssignBlockTable(NativeBlock008* pointer, OdBaseObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)pointer);
		AttachBlockTable(pointer, GetRxObject(pObject));
		return pointer;
	}

	internal static unsafe OdDbSymbolTable* GetSymbolTable(NativeContext* pointer)
	{
		OdDbSymbolTable* result = *(OdDbSymbolTable**)pointer;
		return result;
	}

	internal static unsafe void ReleaseSymbolTable(NativeContext* pointer)
	{
		ReleaseSymbolTablePtr(pointer);
	}

	internal static unsafe NativeContext* AssignSymbolTable(NativeContext* pointer, OdBaseObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)pointer);
		AttachSymbolTable(pointer, GetRxObject(pObject));
		return pointer;
	}

	[SpecialName]
	internal static unsafe NativeContext* AssignSymbolTableFrom(NativeContext* pointer, NativeContext* pObject)
	{
		// Copies the table pointer from the other holder and then adds a reference through the
		// destination, the same pattern as the text style and block record copy helpers.
		SetBaseObjectPtr((OdBaseObjectPtr*)pointer, (OdRxObject*)GetSymbolTableObject(pObject));
		AddRefSymbolTable(pointer);
		return pointer;
	}

	internal static unsafe OdDbDictionary* GetDictionary(NativeChannel* pointer)
	{
		OdDbDictionary* result = *(OdDbDictionary**)pointer;
		return result;
	}

	internal static unsafe NativeChannel* AssignDictionary(NativeChannel* pointer, OdBaseObjectPtr* pObject)
	{
		// Unlike AssignDictionaryEntry, this goes through AssignDictionaryObject, which calls
		// ReleaseDictionaryPtr rather than ResetBaseObjectPtr before attaching.
		AssignDictionaryObject(pointer, GetRxObject(pObject));
		return pointer;
	}

	internal static unsafe void ReleaseDictionary(NativeChannel* pointer)
	{
		ReleaseDictionaryPtr(pointer);
	}

	internal static unsafe NativeChannel* AssignDictionaryEntry(NativeChannel* pointer, OdBaseObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)pointer);
		AttachDictionary(pointer, GetRxObject(pObject));
		return pointer;
	}

	internal static unsafe NativeChannel* ReleaseDictionaryEntry(NativeChannel* pointer)
	{
		// Only clears the holder. The pointer is returned so callers can keep using the emptied
		// holder.
		ResetBaseObjectPtr((OdBaseObjectPtr*)pointer);
		return pointer;
	}

	internal static unsafe void ReleaseDataBuffer(StringBufferHandle* handle)
	{
		// The handle points at the character data, and GetDataBufferHeader steps back 16 bytes to
		// the header, which is what ReleaseStringBuffer receives.
		ReleaseStringBuffer(GetDataBufferHeader(handle));
	}

	internal static unsafe OdDbAnnotationScale* GetAnnotationScale(NativeBlock001* pointer)
	{
		OdDbAnnotationScale* result = *(OdDbAnnotationScale**)pointer;
		return result;
	}

	internal static unsafe void ReleaseAnnotationScale(NativeBlock001* pointer)
	{
		ReleaseAnnotationScalePtr(pointer);
	}

	internal static unsafe void ReleaseArrayStorage(ByteArray* array)
	{
		ReleaseByteBuffer(GetArrayBufferHeader(array));
	}

	/// <summary>
	/// Makes array share source's buffer. The 8-byte data pointer is copied first, then the header
	/// now reached through array goes to ReleaseArrayBuffer, which as shown increments that
	/// buffer's count, so the shared buffer gains a reference for its new holder.
	/// </summary>
	[SpecialName]
	internal static unsafe ByteArray* CopyArrayStorage(ByteArray* array, ByteArray* source)
	{
		*(long*)array = *(long*)source;
		ReleaseArrayBuffer(GetArrayBufferHeader(array));
		return array;
	}

	internal static unsafe byte* GetArrayElementAddress(ByteArray* array, uint index)
	{
		// The index is asserted first. EnsureArrayUnique may then swap in a private copy, so the
		// data pointer is read only after it; reading it earlier could give an address in the
		// shared buffer. For example, index 5 returns the data start plus 5 bytes.
		AssertArrayIndex(array, index);
		EnsureArrayUnique(array);
		byte* result = *(byte**)array + index;
		return result;
	}

	internal static unsafe OdDbXrecord* GetXrecord(NativeBlock078* pointer)
	{
		OdDbXrecord* result = *(OdDbXrecord**)pointer;
		return result;
	}

	internal static unsafe void ReleaseXrecord(NativeBlock078* pointer)
	{
		ReleaseXrecordPtr(pointer);
	}

	internal static unsafe NativeBlock078* AssignXrecord(NativeBlock078* pointer, OdBaseObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)pointer);
		AttachXrecord(pointer, GetRxObject(pObject));
		return pointer;
	}

	internal static unsafe OdResBuf* GetResBufHead(NativeCounter* pointer)
	{
		// Reads the first pointer stored in the result-buffer holder without changing any count.
		OdResBuf* result = *(OdResBuf**)pointer;
		return result;
	}

	internal static unsafe OdResBuf* GetResBufTail(NativeCounter* pointer)
	{
		OdResBuf* result = *(OdResBuf**)pointer;
		return result;
	}

	internal static unsafe NativeCounter* AssignResBuf(NativeCounter* pointer, NativeCounter* pObject)
	{
		// Takes the first result buffer out of the other holder and hands it to
		// AssignObjectBaseRef for the destination.
		AssignObjectBaseRef(pointer, (OdRxObject*)GetResBufFirst(pObject));
		return pointer;
	}

	internal static unsafe void ReleaseResBuf(NativeCounter* pointer)
	{
		ReleaseResBufPtr(pointer);
	}

	[SpecialName]
	internal static unsafe NativeCounter* CopyResBuf(NativeCounter* pointer, NativeCounter* pObject)
	{
		// Copy-assign form: the pointer is stored first and then AddRefResBuf is called through
		// the destination, leaving both holders on the same chain.
		SetBaseObjectPtr((OdBaseObjectPtr*)pointer, (OdRxObject*)GetResBufFirstPointer(pObject));
		AddRefResBuf(pointer);
		return pointer;
	}

	internal static unsafe ObjectIdArray* CopyObjectIdArray(ObjectIdArray* array, ObjectIdArray* source)
	{
		// The source buffer gains a reference (ReleaseObjectIdBuffer increments the count) before
		// the destination's old buffer is released. Because of that order, assigning an array to
		// itself never drops the only reference before it is taken again. The data pointer is
		// copied last.
		ReleaseObjectIdBuffer(GetObjectIdBufferHeaderAlt(source));
		ReleaseObjectIdArrayBuffer(GetObjectIdBufferHeader(array));
		*(long*)array = *(long*)source;
		return array;
	}

	internal static unsafe void ReleaseObjectIdArray(ObjectIdArray* array)
	{
		ReleaseObjectIdArrayBuffer(GetObjectIdBufferHeader(array));
	}

	internal static unsafe ObjectIdArray* CreateObjectIdArray(ObjectIdArray* array)
	{
		*(OdDbObjectId**)array = GetObjectIdBufferData(GetEmptyObjectIdBuffer());
		// The data pointer has just been pointed at the shared empty buffer's data, and this
		// increments that buffer's count so the new array holds a reference like any other.
		ReleaseObjectIdBuffer(GetObjectIdBufferHeader(array));
		return array;
	}

	internal static unsafe uint AppendObjectId(ObjectIdArray* array, OdDbObjectId* value)
	{
		PushObjectId(array, value);
		// PushObjectId adds one element, so the count minus one is the new element's index. An
		// array of 3 ids grows to 4, and 3 is returned.
		uint result = GetObjectIdCount(array) - 1u;
		return result;
	}

	internal static unsafe OdDbObjectId* ObjectIdAt(ObjectIdArray* array, uint index)
	{
		AssertObjectIdIndex(array, index);
		EnsureObjectIdsUnique(array);
		// Pointer arithmetic on OdDbObjectId* scales by the element size, which is 8 bytes going
		// by CopyObjectId, so index 2 lands 16 bytes past the data start. EnsureObjectIdsUnique
		// runs before the read for the same copy-on-write reason as in GetArrayElementAddress.
		OdDbObjectId* result = *(OdDbObjectId**)array + index;
		return result;
	}

	internal static unsafe OdDbObject* GetDbObject(NativeReference* pointer)
	{
		OdDbObject* result = *(OdDbObject**)pointer;
		return result;
	}

	internal static unsafe OdDbObject* GetDbObjectPointer(NativeReference* pointer)
	{
		OdDbObject* result = *(OdDbObject**)pointer;
		return result;
	}

	internal static unsafe void ReleaseDbObject(NativeReference* pointer)
	{
		ReleaseDbObjectPtr(pointer);
	}

	internal static unsafe ulong* MinPointer(ulong* _Left, ulong* _Right)
	{
		// Compares the pointed-to values, not the addresses. The right pointer is returned only
		// when its value is strictly smaller, so for equal values such as 7 and 7 the left pointer
		// comes back.
		return (*_Right < *_Left) ? _Right : _Left;
	}

	internal static unsafe void ReleaseBuffer(LayerFilterHandle.Buffer* buffer)
	{
		// The header begins with the reference counter, so it is reinterpreted as OdRefCounter and
		// passed to IncrementRefCount.
		IncrementRefCount((OdRefCounter*)buffer);
	}

	internal static unsafe LayerFilterHandle.Buffer* GetBufferHeader(LayerFilterHandle* handle)
	{
		// Element data is preceded by a 16-byte buffer header, so stepping back 16 bytes from the
		// stored data pointer reaches it. A data pointer at 1040 gives a header at 1024. Every
		// typed Get...BufferHeader helper in this file uses this same offset.
		LayerFilterHandle.Buffer* result = (LayerFilterHandle.Buffer*)(*(byte**)handle - 16);
		return result;
	}

	internal static unsafe LayerFilterHandle.Buffer* GetBufferHeaderAlt(LayerFilterHandle* handle)
	{
		LayerFilterHandle.Buffer* result = (LayerFilterHandle.Buffer*)(*(byte**)handle - 16);
		return result;
	}

	internal static unsafe NativeQueue* GetFirstElement(LayerFilterHandle* handle)
	{
		NativeQueue* result;
		// An empty filter list yields null instead of the stored data pointer, so callers can test
		// the result without reading the count again.
		if (GetLayerFilterCount(handle) != 0)
		{
			result = *(NativeQueue**)handle;
		}
		else
		{
			result = null;
		}
		return result;
	}

	internal static unsafe OdLyLayerFilter* GetLayerFilter2(NativeQueue* pointer)
	{
		// Dereferences an element slot to get the filter object it points to.
		OdLyLayerFilter* result = *(OdLyLayerFilter**)pointer;
		return result;
	}

	internal static unsafe OdLyLayerFilter* GetLayerFilterPointer(NativeQueue* pointer)
	{
		OdLyLayerFilter* result = *(OdLyLayerFilter**)pointer;
		return result;
	}

	internal static unsafe BinaryDataArray.Buffer* GetFqBufferHeader(BinaryDataArray* array)
	{
		BinaryDataArray.Buffer* result = (BinaryDataArray.Buffer*)(*(byte**)array - 16);
		return result;
	}

	internal static unsafe TimeStampArray.Buffer* GetFrBufferHeader(TimeStampArray* array)
	{
		TimeStampArray.Buffer* result = (TimeStampArray.Buffer*)(*(byte**)array - 16);
		return result;
	}

	internal static unsafe Point3dArray.Buffer* GetFsBufferHeader(Point3dArray* array)
	{
		Point3dArray.Buffer* result = (Point3dArray.Buffer*)(*(byte**)array - 16);
		return result;
	}

	internal static unsafe DoubleArray.Buffer* GetFtBufferHeader(DoubleArray* array)
	{
		DoubleArray.Buffer* result = (DoubleArray.Buffer*)(*(byte**)array - 16);
		return result;
	}

	internal static unsafe Int64Array.Buffer* GetFuBufferHeader(Int64Array* array)
	{
		Int64Array.Buffer* result = (Int64Array.Buffer*)(*(byte**)array - 16);
		return result;
	}

	internal static unsafe Int32Array.Buffer* GetFvBufferHeader(Int32Array* array)
	{
		Int32Array.Buffer* result = (Int32Array.Buffer*)(*(byte**)array - 16);
		return result;
	}

	internal static unsafe Int16Array.Buffer* GetFwBufferHeader(Int16Array* array)
	{
		Int16Array.Buffer* result = (Int16Array.Buffer*)(*(byte**)array - 16);
		return result;
	}

	internal static unsafe SByteArray.Buffer* GetFxBufferHeader(SByteArray* array)
	{
		SByteArray.Buffer* result = (SByteArray.Buffer*)(*(byte**)array - 16);
		return result;
	}

	internal static unsafe BoolArray.Buffer* GetFyBufferHeader(BoolArray* array)
	{
		BoolArray.Buffer* result = (BoolArray.Buffer*)(*(byte**)array - 16);
		return result;
	}

	internal static unsafe OdDgLineStyleTableRecord* GetLineStyleRecord(NativeBlock112* pointer)
	{
		OdDgLineStyleTableRecord* result = *(OdDgLineStyleTableRecord**)pointer;
		return result;
	}

	internal static unsafe void AssignLineStyleRecord(NativeBlock112* pointer, OdRxObject* pObject)
	{
		// The old line style record is released before the new object is attached. The layout,
		// entity, text style object and dictionary object helpers further down use the same
		// release-then-attach order.
		ReleaseLineStyleRecordPtr(pointer);
		AttachLineStyleRecord(pointer, pObject);
	}

	internal static unsafe OdDgTableRecord* GetDgTableRecord(NativeMarker* pointer)
	{
		OdDgTableRecord* result = *(OdDgTableRecord**)pointer;
		return result;
	}

	internal static unsafe void ReleaseCaBuffer(Point2dArray.Buffer* buffer)
	{
		IncrementRefCount((OdRefCounter*)buffer);
	}

	internal static unsafe void ReleaseJcBuffer(StringBufferHandle.Buffer* buffer)
	{
		IncrementRefCount((OdRefCounter*)buffer);
	}

	internal static unsafe void AssignHgObject(NativeBlock072* pointer, OdRxObject* pObject)
	{
		// Releases the current object before attaching the new one, like the other
		// release-then-attach helpers.
		ReleaseBlock072Ptr(pointer);
		AttachBlock072(pointer, pObject);
	}

	internal static unsafe void AssignHpObject(NativeBlock024* pointer, OdRxObject* pObject)
	{
		ReleaseBlock024Ptr(pointer);
		AttachBlock024(pointer, pObject);
	}

	internal static unsafe OdDbLayout* GetLayout2(NativeWindow* pointer)
	{
		OdDbLayout* result = *(OdDbLayout**)pointer;
		return result;
	}

	internal static unsafe void AssignLayout(NativeWindow* pointer, OdRxObject* pObject)
	{
		ReleaseLayoutPtr(pointer);
		AttachLayout(pointer, pObject);
	}

	internal static unsafe OdDbEntity* GetEntity2(NativeToken* pointer)
	{
		OdDbEntity* result = *(OdDbEntity**)pointer;
		return result;
	}

	internal static unsafe void AssignEntity(NativeToken* pointer, OdRxObject* pObject)
	{
		ReleaseEntityPtr(pointer);
		AttachEntity(pointer, pObject);
	}

	internal static unsafe void ReleaseObjectIdBuffer(ObjectIdArray.Buffer* buffer)
	{
		IncrementRefCount((OdRefCounter*)buffer);
	}

	internal static unsafe void ReleaseCcBuffer(NativeBuffer.Buffer* buffer)
	{
		IncrementRefCount((OdRefCounter*)buffer);
	}

	internal static unsafe NativeBuffer.Buffer* GetCcBufferHeader(NativeBuffer* array)
	{
		// Same 16-byte step back from the data pointer as the other buffer headers.
		NativeBuffer.Buffer* result = (NativeBuffer.Buffer*)(*(byte**)array - 16);
		return result;
	}

	internal static unsafe void ClearStubArray(OdDbStub** stubs, uint count)
	{
	}

	internal static unsafe Point2dArray.Buffer* GetCaBufferHeader(Point2dArray* array)
	{
		Point2dArray.Buffer* result = (Point2dArray.Buffer*)(*(byte**)array - 16);
		return result;
	}

	internal static unsafe OdDbDatabase* GetDatabase2(NativeCursor* pointer)
	{
		OdDbDatabase* result = *(OdDbDatabase**)pointer;
		return result;
	}

	internal static unsafe OdDbTextStyleTableRecord* GetTextStyleRecord(NativeRecord* pointer)
	{
		OdDbTextStyleTableRecord* result = *(OdDbTextStyleTableRecord**)pointer;
		return result;
	}

	internal static unsafe void AssignTextStyleObject(NativeRecord* pointer, OdRxObject* pObject)
	{
		ReleaseTextStyleObjectPtr(pointer);
		AttachTextStyleObject(pointer, pObject);
	}

	internal static unsafe OdDbBlockTableRecord* GetBlockRecordObject(NativeVector* pointer)
	{
		OdDbBlockTableRecord* result = *(OdDbBlockTableRecord**)pointer;
		return result;
	}

	internal static unsafe OdDbSymbolTable* GetSymbolTableObject(NativeContext* pointer)
	{
		OdDbSymbolTable* result = *(OdDbSymbolTable**)pointer;
		return result;
	}

	internal static unsafe void AssignDictionaryObject(NativeChannel* pointer, OdRxObject* pObject)
	{
		ReleaseDictionaryPtr(pointer);
		AttachDictionary(pointer, pObject);
	}

	internal static unsafe StringBufferHandle.Buffer* GetDataBufferHeader(StringBufferHandle* handle)
	{
		StringBufferHandle.Buffer* result = (StringBufferHandle.Buffer*)(*(byte**)handle - 16);
		return result;
	}

	internal static unsafe void ReleaseArrayBuffer(ByteArray.Buffer* buffer)
	{
		IncrementRefCount((OdRefCounter*)buffer);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsArrayShared(ByteArray* array)
	{
		// A count above one means another array shares the buffer. A count of exactly one means
		// writes can go in place.
		return GetRefCount((OdRefCounter*)GetArrayBufferHeaderAlt(array)) > 1;
	}

	internal static unsafe ByteArray.Buffer* GetArrayBufferHeader(ByteArray* array)
	{
		ByteArray.Buffer* result = (ByteArray.Buffer*)(*(byte**)array - 16);
		return result;
	}

	internal static unsafe ByteArray.Buffer* GetArrayBufferHeaderAlt(ByteArray* array)
	{
		ByteArray.Buffer* result = (ByteArray.Buffer*)(*(byte**)array - 16);
		return result;
	}

	internal static unsafe void EnsureArrayUnique(ByteArray* array)
	{
		if (IsArrayShared(array))
		{
			// Only a shared buffer is copied. When the count is one the call does nothing, so
			// repeated writes to an unshared array never pay for a copy. The size of the copy
			// comes from GetArrayPhysicalLength.
			CopyArrayBeforeWrite(array, GetArrayPhysicalLength(array), false, false, true);
		}
	}

	internal static unsafe void ClearByteRange(byte* bytes, uint count)
	{
	}

	internal static unsafe OdResBuf* GetResBufFirst(NativeCounter* pointer)
	{
		OdResBuf* result = *(OdResBuf**)pointer;
		return result;
	}

	internal static unsafe OdResBuf* GetResBufFirstPointer(NativeCounter* pointer)
	{
		OdResBuf* result = *(OdResBuf**)pointer;
		return result;
	}

	internal static unsafe ObjectIdArray.Buffer* GetObjectIdBufferHeader(ObjectIdArray* array)
	{
		ObjectIdArray.Buffer* result = (ObjectIdArray.Buffer*)(*(byte**)array - 16);
		return result;
	}

	internal static unsafe ObjectIdArray.Buffer* GetObjectIdBufferHeaderAlt(ObjectIdArray* array)
	{
		ObjectIdArray.Buffer* result = (ObjectIdArray.Buffer*)(*(byte**)array - 16);
		return result;
	}

	internal static unsafe OdDbObjectId* GetObjectIdFirst(ObjectIdArray* array)
	{
		OdDbObjectId* result;
		// With no elements this returns null rather than the stored data pointer.
		if (GetObjectIdCount(array) != 0)
		{
			result = *(OdDbObjectId**)array;
		}
		else
		{
			result = null;
		}
		return result;
	}

	internal static unsafe void EnsureObjectIdsUnique(ObjectIdArray* array)
	{
		if (IsObjectIdArrayShared(array))
		{
			// Same copy-on-write step as EnsureArrayUnique, applied to the object id array and its
			// own count.
			CopyObjectIdsBeforeWrite(array, GetObjectIdPhysicalLength(array), false, false, true);
		}
	}

	internal static unsafe uint* MinUintPointer(uint* left, uint* right)
	{
		// Unlike MinPointer, ties favour the right argument: left is returned only when its value
		// is strictly smaller, so for 4 and 4 right comes back.
		return (*left < *right) ? left : right;
	}

	internal static unsafe void CopyBytes(ByteArray* array, byte* dest, byte* source, uint len)
	{
		CopyBytesRange(dest, source, len);
	}

	internal static unsafe OdDbObjectId* GetObjectIdValue(OdDbObjectId* _Val)
	{
		return _Val;
	}

	internal static unsafe OdDbObjectId* GetObjectIdArg(OdDbObjectId* _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsIndexInRange(LayerFilterHandle* handle, uint i)
	{
		// Because i is unsigned there is no negative case. It is valid only below the count, and a
		// count of 0 rejects every index.
		return i < GetLayerFilterCount(handle);
	}

	internal static unsafe void ClearObjectIdRange(OdDbObjectId* ids, uint count)
	{
	}

	internal static unsafe void SetObjectId(OdDbObjectId* pElement, OdDbObjectId* value)
	{
		CopyObjectId(pElement, value);
	}

	internal static unsafe void CopyObjectId(OdDbObjectId* pElement, OdDbObjectId* value)
	{
		// An object id is copied as its 8 raw bytes. Both ids then hold the same stub pointer,
		// which GetDbStub reads from the first slot.
		memcpy((void*)pElement, (void*)GetObjectIdValue(value), 8uL);
	}

	internal static unsafe void ClearPoint2dRange(OdGePoint2d* points, uint count)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsArrayIndexValid(ByteArray* array, uint i)
	{
		// Checks i against GetArrayLength; with a length of 0 no index passes.
		return i < GetArrayLength(array);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsArrayEmpty(ByteArray* array)
	{
		// True when GetArraySize reports 0 elements.
		return GetArraySize(array) == 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ReturnTrue()
	{
		return true;
	}

	internal static unsafe void CopyByteRange(byte* pDestination, byte* pSource, uint numElements)
	{
		CopyMemoryBlock(pDestination, pSource, numElements);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsObjectIdArrayShared(ObjectIdArray* array)
	{
		// Same shared test as IsArrayShared: a count above one marks a buffer that must be copied
		// before writing.
		return GetRefCount((OdRefCounter*)GetObjectIdBufferHeaderAlt(array)) > 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsObjectIdIndexValid(ObjectIdArray* array, uint i)
	{
		return i < GetObjectIdCount(array);
	}

	internal static unsafe OdDbObjectId* GetObjectIdStart(ObjectIdArray* array)
	{
		OdDbObjectId* result;
		// An empty array returns null without triggering a copy. Otherwise the buffer is made
		// unique first, so the returned start address can be written through.
		if (!IsObjectIdEmpty(array))
		{
			EnsureObjectIdsUnique(array);
			result = GetObjectIdData(array);
		}
		else
		{
			result = null;
		}
		return result;
	}

	internal static unsafe void* AllocateBytes2(ulong _Bytes)
	{
		// A request for 0 bytes returns null without allocating. Sizes up to 4095 go to
		// AllocateBytes, and 4096 or more go to AllocateLargeBytes, so 4095 and 4096 take
		// different paths.
		return (_Bytes == 0) ? null : ((_Bytes < 4096uL) ? AllocateBytes(_Bytes) : AllocateLargeBytes(_Bytes));
	}

	internal static unsafe void CopyObjectIds(ObjectIdArray* array, OdDbObjectId* dest, OdDbObjectId* source, uint len)
	{
		CopyObjectIdBlock(dest, source, len);
	}

	internal static long GetMaxLongValue()
	{
		return long.MaxValue;
	}

	internal static unsafe void ReleaseLayerFilterRef(NativeQueue* pObject)
	{
		// Passing flags 0 runs only the destroy step in DeleteLayerFilter. The storage itself is
		// not freed here.
		DeleteLayerFilter(pObject, 0u);
	}

	internal static unsafe void ClearTimeStamp(OdTimeStamp* pObject)
	{
	}

	internal static unsafe void ClearPoint3d(OdGePoint3d* pObject)
	{
	}

	internal static unsafe void ClearDouble(double* pObject)
	{
	}

	internal static unsafe void ClearLong(long* pObject)
	{
	}

	internal static unsafe void ClearInt(int* pObject)
	{
	}

	internal static unsafe void ClearShort(short* pObject)
	{
	}

	internal static unsafe void ClearSByte(sbyte* pObject)
	{
	}

	internal static unsafe void ClearBool(bool* pObject)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ReturnTrueAlt()
	{
		return true;
	}

	internal static unsafe void CopyObjectIdRange(OdDbObjectId* pDestination, OdDbObjectId* pSource, uint numElements)
	{
		CopyObjectIdMemory(pDestination, pSource, numElements);
	}

	internal static unsafe void ReleaseString(OdString* pObject)
	{
		// Flags 0 again, so the string is destroyed in place and its memory is left for its owner.
		DeleteString(pObject, 0u);
	}

	internal static unsafe void ReleaseBinaryData2(OdBinaryData* pObject)
	{
		DeleteBinaryData(pObject, 0u);
	}

	internal static unsafe void CopyBytesRange(byte* pDestination, byte* pSource, uint numElements)
	{
		CopyMemoryBlock(pDestination, pSource, numElements);
	}

	internal static unsafe void CopyMemoryBlock(byte* pDestination, byte* pSource, uint numElements)
	{
		// numElements is a byte count here, so 12 copies exactly 12 bytes.
		memcpy((void*)pDestination, (void*)pSource, numElements);
	}

	internal static unsafe OdDbObjectId* GetObjectIdData(ObjectIdArray* array)
	{
		OdDbObjectId* result;
		if (GetObjectIdCount(array) != 0)
		{
			result = *(OdDbObjectId**)array;
		}
		else
		{
			result = null;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsObjectIdEmpty(ObjectIdArray* array)
	{
		return GetObjectIdLength(array) == 0;
	}

	internal static unsafe void* DeleteLayerFilter(NativeQueue* filter, uint flags)
	{
		DestroyLayerFilter(filter);
		// Bit 0 of flags decides whether the 8-byte block is also freed after destruction. All
		// three callers in this file (layer filter, string, binary data) pass 0, so only the
		// destroy step runs for them.
		if ((flags & 1u) != 0)
		{
			@delete((void*)filter, 8uL);
		}
		return (void*)filter;
	}

	internal static unsafe void* DeleteString(OdString* value, uint flags)
	{
		DestroyString(value);
		if ((flags & 1u) != 0)
		{
			// Freed only when bit 0 is set, after DestroyString has run.
			@delete((void*)value, 8uL);
		}
		return (void*)value;
	}

	internal static unsafe void* DeleteBinaryData(OdBinaryData* data, uint flags)
	{
		DestroyBinaryData(data);
		if ((flags & 1u) != 0)
		{
			// Freed only when bit 0 is set, after DestroyBinaryData has run.
			@delete((void*)data, 8uL);
		}
		return (void*)data;
	}

	internal static unsafe void CopyObjectIdBlock(OdDbObjectId* pDestination, OdDbObjectId* pSource, uint numElements)
	{
		CopyObjectIdMemory(pDestination, pSource, numElements);
	}

	internal static unsafe void CopyObjectIdMemory(OdDbObjectId* pDestination, OdDbObjectId* pSource, uint numElements)
	{
		// The count is multiplied as an unsigned 64-bit value, so large counts cannot wrap in 32
		// bits. Copying 5 ids moves 40 bytes.
		memcpy((void*)pDestination, (void*)pSource, numElements * 8uL);
	}

	internal static unsafe void* PlacementNew(ulong size, void* _Where, ClrPlacement.__clr_placement_new_t tag)
	{
		// Placement form: no memory is allocated, and the given address is returned unchanged as
		// the object's location.
		return _Where;
	}

	internal static unsafe void @delete(void* pointer, void* where, ClrPlacement.__clr_placement_new_t tag)
	{
	}

	internal static unsafe int GetObject(void* h, int c, void* pv)
	{
		// Forwards to the wide-character GetObjectW and returns its result unchanged.
		int num = GetObjectW(h, c, pv);
		return num;
	}

	internal static double AbsoluteValue(double _Xx)
	{
		double result = fabs(_Xx);
		return result;
	}

	internal static unsafe uint Od_strtouint(ushort* str)
	{
		// Parses decimal digits only, since the base is 10. The end pointer is not requested, so
		// trailing text is ignored; for example, "12abc" gives 12.
		return (uint)wcstoul((char*)str, null, 10);
	}

	internal static unsafe void ReleaseIteratorBase(std._Iterator_base0* iterator, void* pointer)
	{
	}

	internal static unsafe OdRxObjectPtr* AssignRxObjectPtr(OdRxObjectPtr* pointer, OdRxObject* pSource)
	{
		SetBaseObjectPtr((OdBaseObjectPtr*)pointer, pSource);
		// The raw pointer is stored first and then a reference is added through the holder, the
		// same order as the typed copy-assign helpers.
		AddRefRxObjectPtr(pointer);
		return pointer;
	}

	internal static unsafe OdRxObject* DetachRxObject(OdRxObjectPtr* pointer)
	{
		// Hands ownership to the caller: the stored pointer is returned and the holder's slot is
		// set to null with no count change here, so the caller is left holding that reference.
		OdRxObject* result = *(OdRxObject**)pointer;
		*(OdRxObject**)pointer = null;
		return result;
	}

	internal static unsafe OdRxObject* GetRxObject2(OdRxObjectPtr* pointer)
	{
		return *(OdRxObject**)pointer;
	}

	internal static unsafe void FreeMemory(void* p)
	{
		// Both FreeMemory and FreeMemoryAlt hand the block to odrxFree.
		odrxFree(p);
	}

	internal static unsafe void FreeMemoryAlt(void* p)
	{
		odrxFree(p);
	}

	internal static unsafe OdRxObject* IdentityRxObject(OdRxObject* rxObject)
	{
		return rxObject;
	}

	internal static unsafe OdDbStub* GetDbStub(OdDbObjectId* id)
	{
		// An object id's first pointer-sized field is its stub pointer.
		return *(OdDbStub**)id;
	}

	internal static unsafe OdDbHandle* GetObjectHandle(OdDbObject* dbObject, OdDbHandle* handle)
	{
		// Fills the caller's handle and returns the same pointer so the call can be used as an
		// expression.
		ReadObjectHandle(dbObject, handle);
		return handle;
	}

	internal static unsafe OdCmEntityColor* CreateDefaultColor(OdCmEntityColor* color)
	{
		*(int*)color = 0;
		// The whole packed word has just been zeroed, so after the method is set the color is
		// kByColor with red, green and blue all 0.
		SetColorMethod(color, OdCmEntityColor.ColorMethod.kByColor);
		return color;
	}

	internal static unsafe void SetColorMethod(OdCmEntityColor* color, OdCmEntityColor.ColorMethod colorMethod)
	{
		SetRawColorMethod((uint*)color, colorMethod);
	}

	internal static unsafe uint GetColorRaw(OdCmEntityColor* color)
	{
		// Returns the packed word unchanged. Method, red, green and blue are all still in it.
		return (uint)(*(int*)color);
	}

	internal static unsafe short GetColorIndex(OdCmEntityColor* color)
	{
		return GetRawColorIndex((uint*)color);
	}

	internal static unsafe byte GetColorRed(OdCmEntityColor* color)
	{
		return GetColorRedFromRaw((uint*)color);
	}

	internal static unsafe byte GetColorGreen(OdCmEntityColor* color)
	{
		return GetColorGreenFromRaw((uint*)color);
	}

	internal static unsafe byte GetColorBlue(OdCmEntityColor* color)
	{
		return GetColorBlueFromRaw((uint*)color);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsColorByLayer(OdCmEntityColor* color)
	{
		return IsRawColorByLayer((uint*)color);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsColorByBlock(OdCmEntityColor* color)
	{
		return IsRawColorByBlock((uint*)color);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsColorTrueColor(OdCmEntityColor* color)
	{
		return IsRawTrueColor((uint*)color);
	}

	internal static unsafe OdCmEntityColor.ColorMethod GetColorMethod(uint* pRGBM)
	{
		// Packed layout: bits 24 to 31 hold the method, 16 to 23 red, 8 to 15 green and 0 to 7
		// blue. For a word whose bytes from high to low are M, 200, 100 and 50, this returns M,
		// and the next three helpers return 200, 100 and 50.
		return (OdCmEntityColor.ColorMethod)((*pRGBM >> 24) & 0xFFu);
	}

	internal static unsafe byte GetColorRedFromRaw(uint* pRGBM)
	{
		return (byte)((*pRGBM >> 16) & 0xFFu);
	}

	internal static unsafe byte GetColorGreenFromRaw(uint* pRGBM)
	{
		return (byte)((*pRGBM >> 8) & 0xFFu);
	}

	internal static unsafe byte GetColorBlueFromRaw(uint* pRGBM)
	{
		return (byte)(*pRGBM & 0xFFu);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsRawColorByLayer(uint* pRGBM)
	{
		// ByLayer holds either through the method byte or through an ACI index of 256 in the low
		// 16 bits. A kByACI word with index 256 counts as ByLayer, while index 255 does not.
		return GetColorMethod(pRGBM) == OdCmEntityColor.ColorMethod.kByLayer || (GetColorMethod(pRGBM) == OdCmEntityColor.ColorMethod.kByACI && GetColorIndexFromRaw(pRGBM) == 256);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsRawColorByBlock(uint* pRGBM)
	{
		// ByBlock mirrors the ByLayer test, except that the ACI index to match is 0.
		return GetColorMethod(pRGBM) == OdCmEntityColor.ColorMethod.kByBlock || (GetColorMethod(pRGBM) == OdCmEntityColor.ColorMethod.kByACI && GetColorIndexFromRaw(pRGBM) == 0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsRawTrueColor(uint* pRGBM)
	{
		// Only the kByColor method counts as true color. ACI, ByLayer and ByBlock words return
		// false.
		return GetColorMethod(pRGBM) == OdCmEntityColor.ColorMethod.kByColor;
	}

	internal static unsafe short GetColorIndexFromRaw(uint* pRGBM)
	{
		// The index occupies the low 16 bits, overlapping the green and blue bytes. Values above
		// 32767 come back negative after the cast to short.
		return (short)(*pRGBM & 0xFFFFu);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsTransparencyDifferent(OdCmTransparency* transparency, OdCmTransparency* other)
	{
		// Compares the whole 32-bit value, so any difference in method or alpha counts.
		return *(int*)transparency != *(int*)other;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsTransparencyByAlpha2(OdCmTransparency* transparency)
	{
		return GetTransparencyMethod(transparency) == OdCmTransparency.transparencyMethod.kByAlpha;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsTransparencyOpaque(OdCmTransparency* transparency)
	{
		// Returns true when the stored method is kByLayer.
		return GetTransparencyMethod(transparency) == OdCmTransparency.transparencyMethod.kByLayer;
	}

	internal static unsafe ObjectIdArray* GetSubentPathIds(OdDbFullSubentPath* path)
	{
		// The id array is taken to sit at offset 0 of the path, so the path pointer itself is
		// reinterpreted.
		return (ObjectIdArray*)path;
	}

	internal static unsafe void DrawTraitsBase(SubEntityTraitsBase* traits)
	{
		// Teardown walks down the interface chain, from subentity traits to drawable traits, and
		// ends in DestroyRxObject on the same address.
		ReleaseSubEntityTraits((OdGiSubEntityTraits*)traits);
	}

	internal static unsafe void ReleaseSubEntityTraits(OdGiSubEntityTraits* traits)
	{
		ReleaseDrawableTraits((OdGiDrawableTraits*)traits);
	}

	internal static unsafe void ReleaseDrawableTraits(OdGiDrawableTraits* traits)
	{
		DestroyRxObject((OdRxObject*)traits);
	}

	internal static unsafe void ReleaseGeometry(OdGiGeometry* geometry)
	{
		DestroyRxObject((OdRxObject*)geometry);
	}

	internal static unsafe void ReleaseCommonDraw(OdGiCommonDraw* draw)
	{
		DestroyRxObject((OdRxObject*)draw);
	}

	internal static unsafe void ReleaseWorldGeometry(OdGiWorldGeometry* geometry)
	{
		ReleaseGeometry((OdGiGeometry*)geometry);
	}

	internal static unsafe void ReleaseWorldDraw(OdGiWorldDraw* draw)
	{
		// World draw follows the same ladder through common draw down to DestroyRxObject.
		ReleaseCommonDraw((OdGiCommonDraw*)draw);
	}

	internal static unsafe void ReleaseDrawContext(OdGiContext* context)
	{
		DestroyRxObject((OdRxObject*)context);
	}

	internal static unsafe void ReleaseWorldGeometryPointer(WorldGeometryBase* geometry)
	{
		ReleaseWorldGeometry((OdGiWorldGeometry*)geometry);
	}

	internal static unsafe void ReleaseContextDumper(OdGiContextDumper* dumper)
	{
		// The dumper is torn down through its context base and then as a plain drawing context,
		// ending in DestroyRxObject.
		ReleaseContextBase((ContextBase*)dumper);
	}

	internal static unsafe void ReleaseContextBase(ContextBase* context)
	{
		ReleaseDrawContext((OdGiContext*)context);
	}

	internal static unsafe OdRxClass* GetEntityRxClass()
	{
		// Both class getters return the static EntityDumperDescriptor. The dumper argument of
		// GetEntityDumperClass plays no part in the result.
		return EntityDumperDescriptor;
	}

	internal static unsafe OdRxClass* GetEntityDumperClass(OdDbEntity_Dumper* dumper)
	{
		return EntityDumperDescriptor;
	}

	internal static unsafe OdRxObject* GetEntityProtocolObject(OdDbEntity_Dumper* dumper, OdRxClass* protocolClass)
	{
		// Forwards the query to QueryProtocolObject with the dumper and the requested class
		// unchanged.
		return QueryProtocolObject(dumper, protocolClass);
	}
}
