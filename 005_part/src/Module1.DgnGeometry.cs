/*
 * Static helpers that wrap native reference-counted smart pointers and copy-on-write arrays used
 * to read drawing geometry, hatch patterns, models, elements, text and level records, plot
 * validators and measure vectors. Each smart pointer slot holds the raw object pointer in its
 * first field, so the Read helpers just load that field. Reset, Assign and Init helpers either
 * clear the slot and query a new object into it, release and then query, or store a raw pointer
 * and add a reference. The array helpers find a buffer header 16 bytes before the element data and
 * read its reference count; any count above one means the buffer is shared and must be copied
 * before it is written. Element vectors are indexed through a map plus a start offset.
 */
using System.Runtime.CompilerServices;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdPrimaries;

internal partial class Module1
{
	/// <summary>
	/// The smart pointer slot keeps the raw object pointer as its first field, so a single
	/// dereference yields the held object without touching its reference count.
	/// </summary>
	internal static unsafe OdDgLine3d* ReadLine3d(NativeBlock108* ptr)
	{
		return *(OdDgLine3d**)ptr;
	}

	internal static unsafe void DisposeLine3d(NativeBlock108* ptr)
	{
		// Drops whatever reference this slot holds; the slot's caller must not read the raw
		// pointer afterwards.
		ReleaseLine3dObject(ptr);
	}

	internal static unsafe NativeBlock108* ResetLine3dTo(NativeBlock108* ptr, OdRxObjectPtr* pObject)
	{
		// The slot is cleared to an empty pointer first, so the query below starts from a blank
		// state and does not release an uninitialized value.
		ResetBaseObjectPtr((OdBaseObjectPtr*)ptr);
		// The raw object comes from the source pointer; the query step decides whether it is
		// stored, so the slot can end up empty if the object is not a line.
		QueryLine3dObject(ptr, GetRxObjectFromPtr(pObject));
		return ptr;
	}

	internal static unsafe OdDgArc3d* ReadArc3d(NativeBlock080* ptr)
	{
		return *(OdDgArc3d**)ptr;
	}

	internal static unsafe OdDgArc3d* ReadArc3dHandle(NativeBlock080* ptr)
	{
		return *(OdDgArc3d**)ptr;
	}

	internal static unsafe void ReleaseArc3d(NativeBlock080* ptr)
	{
		ReleaseArc3dObject(ptr);
	}

	internal static unsafe NativeBlock080* ResetArc3d(NativeBlock080* ptr, OdRxObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)ptr);
		QueryArc3dObject(ptr, GetRxObjectFromPtr(pObject));
		return ptr;
	}

	/// <summary>
	/// Stores the raw pointer and then adds a reference, so the slot and the caller each own one
	/// reference afterwards.
	/// </summary>
	internal static unsafe NativeBlock080* AttachArc3d(NativeBlock080* ptr, OdDgArc3d* pObject)
	{
		SetBaseObjectPtr((OdBaseObjectPtr*)ptr, (OdRxObject*)pObject);
		AddRefArc3d(ptr);
		return ptr;
	}

	/// <summary>
	/// This overload takes a mode argument and stores the pointer without adding a reference, so
	/// the slot takes over a reference the caller already holds.
	/// </summary>
	internal static unsafe NativeBlock080* AttachArc3d(NativeBlock080* ptr, OdDgArc3d* pObject, OdRxObjMod mode)
	{
		SetBaseObjectPtr((OdBaseObjectPtr*)ptr, (OdRxObject*)pObject);
		return ptr;
	}

	internal static unsafe OdDgModelTable* ReadModelTable(NativeBlock119* ptr)
	{
		return *(OdDgModelTable**)ptr;
	}

	internal static unsafe void ReleaseModelTable(NativeBlock119* ptr)
	{
		ReleaseModelTableObject(ptr);
	}

	internal static unsafe OdDgModel* ReadModel(NativeSpan* ptr)
	{
		return *(OdDgModel**)ptr;
	}

	internal static unsafe OdDgModel* ReadModelHandle(NativeSpan* ptr)
	{
		return *(OdDgModel**)ptr;
	}

	/// <summary>
	/// Assignment releases the current model first and then queries the new object into the slot.
	/// </summary>
	internal static unsafe NativeSpan* AssignModel(NativeSpan* ptr, OdBaseObjectPtr* pObject)
	{
		AssignModelObject(ptr, GetRxObject(pObject));
		return ptr;
	}

	internal static unsafe NativeSpan* AssignModel(NativeSpan* ptr, NativeSpan* pObject)
	{
		// The model is read straight from the other slot without changing its count; the
		// assignment's query step is what takes this slot's own reference.
		AssignModelObject(ptr, (OdRxObject*)ReadModelRef(pObject));
		return ptr;
	}

	internal static unsafe void ReleaseModel(NativeSpan* ptr)
	{
		ReleaseModelObject(ptr);
	}

	/// <summary>
	/// Each InitModel overload starts from an empty slot, except the copy overload, which writes
	/// the slot directly.
	/// </summary>
	internal static unsafe NativeSpan* InitModel(NativeSpan* ptr, OdBaseObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)ptr);
		QueryModelObject(ptr, GetRxObject(pObject));
		return ptr;
	}

	internal static unsafe NativeSpan* InitModel(NativeSpan* ptr, OdRxObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)ptr);
		QueryModelObject(ptr, GetRxObjectFromPtr(pObject));
		return ptr;
	}

	/// <summary>
	/// Copying from another slot stores the same raw model pointer and adds one reference, so both
	/// slots hold the object independently.
	/// </summary>
	internal static unsafe NativeSpan* InitModel(NativeSpan* ptr, NativeSpan* pObject)
	{
		SetBaseObjectPtr((OdBaseObjectPtr*)ptr, (OdRxObject*)ReadModelOwner(pObject));
		AddRefModel(ptr);
		return ptr;
	}

	/// <summary>
	/// Leaves the slot empty; nothing is released, so the slot must not already own an object.
	/// </summary>
	internal static unsafe NativeSpan* InitModel(NativeSpan* ptr)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)ptr);
		return ptr;
	}

	internal static unsafe NativeBlock101* AssignGeoData(NativeBlock101* ptr, NativeBlock101* pObject)
	{
		// The geo data pointer is read from the other block and assigned through
		// release-then-query, so this block ends up holding its own reference.
		AssignGeoDataObject(ptr, ReadGeoDataInfo(pObject));
		return ptr;
	}

	internal static unsafe void ReleaseGeoData(NativeBlock101* ptr)
	{
		ReleaseGeoDataObject(ptr);
	}

	/// <summary>
	/// Clears the slot without releasing it, which is only correct for a slot that owns nothing
	/// yet.
	/// </summary>
	internal static unsafe NativeBlock101* ClearGeoData(NativeBlock101* ptr)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)ptr);
		return ptr;
	}

	internal static unsafe OdDgLineString3d* ReadLineString3d(NativeBlock110* ptr)
	{
		return *(OdDgLineString3d**)ptr;
	}

	internal static unsafe OdDgLineString3d* ReadLineString3dHandle(NativeBlock110* ptr)
	{
		return *(OdDgLineString3d**)ptr;
	}

	internal static unsafe NativeBlock110* AssignLineString3d(NativeBlock110* ptr, NativeBlock110* pObject)
	{
		// Assignment goes through release-then-query, like the other Assign helpers.
		AssignLineString3dObject(ptr, ReadLineString3dRef(pObject));
		return ptr;
	}

	internal static unsafe void ReleaseLineString3d(NativeBlock110* ptr)
	{
		ReleaseLineString3dObject(ptr);
	}

	internal static unsafe NativeBlock110* ResetLineString3d(NativeBlock110* ptr, OdRxObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)ptr);
		QueryLineString3dObject(ptr, GetRxObjectFromPtr(pObject));
		return ptr;
	}

	internal static unsafe OdDgEllipse3d* ReadEllipse3d(NativeBlock098* ptr)
	{
		return *(OdDgEllipse3d**)ptr;
	}

	internal static unsafe OdDgEllipse3d* ReadEllipse3dHandle(NativeBlock098* ptr)
	{
		return *(OdDgEllipse3d**)ptr;
	}

	internal static unsafe void ReleaseEllipse3d(NativeBlock098* ptr)
	{
		ReleaseEllipse3dObject(ptr);
	}

	internal static unsafe NativeBlock098* ResetEllipse3d(NativeBlock098* ptr, OdRxObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)ptr);
		QueryEllipse3dObject(ptr, GetRxObjectFromPtr(pObject));
		return ptr;
	}

	internal static unsafe OdDgBSplineCurve3d* ReadBSplineCurve3d(NativeBlock083* ptr)
	{
		return *(OdDgBSplineCurve3d**)ptr;
	}

	internal static unsafe OdDgBSplineCurve3d* ReadBSplineCurve3dHandle(NativeBlock083* ptr)
	{
		return *(OdDgBSplineCurve3d**)ptr;
	}

	internal static unsafe void ReleaseBSplineCurve3d(NativeBlock083* ptr)
	{
		ReleaseBSplineCurve3dObject(ptr);
	}

	internal static unsafe NativeBlock083* ResetBSplineCurve3d(NativeBlock083* ptr, OdRxObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)ptr);
		QueryBSplineCurve3dObject(ptr, GetRxObjectFromPtr(pObject));
		return ptr;
	}

	internal static unsafe OdDgGraphicsElement* ReadGraphicsElement(NativeTag* ptr)
	{
		return *(OdDgGraphicsElement**)ptr;
	}

	internal static unsafe void ReleaseGraphicsElement(NativeTag* ptr)
	{
		ReleaseGraphicsElementObject(ptr);
	}

	/// <summary>
	/// Like AttachArc3d: this overload adds a reference after storing, and the overload with a mode
	/// argument does not.
	/// </summary>
	internal static unsafe NativeTag* AssignGraphicsElement(NativeTag* ptr, OdDgGraphicsElement* pObject)
	{
		SetBaseObjectPtr((OdBaseObjectPtr*)ptr, (OdRxObject*)pObject);
		AddRefGraphicsElement(ptr);
		return ptr;
	}

	internal static unsafe NativeTag* AssignGraphicsElement(NativeTag* ptr, OdDgGraphicsElement* pObject, OdRxObjMod mode)
	{
		SetBaseObjectPtr((OdBaseObjectPtr*)ptr, (OdRxObject*)pObject);
		return ptr;
	}

	/// <summary>
	/// The header sits 16 bytes before the element data; its reference is released rather than the
	/// data pointer itself.
	/// </summary>
	internal static unsafe void ReleaseHatchLines(HatchLineArray* ptr)
	{
		ReleaseHatchBuffer(GetHatchBufferHeader(ptr));
	}

	/// <summary>
	/// A new array shares the common empty buffer: its data pointer is taken from that buffer and
	/// the header's reference count is incremented, so later releases stay balanced.
	/// </summary>
	internal static unsafe HatchLineArray* InitHatchLines(HatchLineArray* ptr)
	{
		*(DWGHatchLine**)ptr = GetHatchBufferData(GetEmptyHatchBuffer());
		ReleaseBufferRef2(GetHatchBufferHeader(ptr));
		return ptr;
	}

	/// <summary>
	/// The returned value is the index of the appended line: after a push that leaves 3 lines, the
	/// count is 3 and the method returns 2.
	/// </summary>
	internal static unsafe uint AppendHatchLine(HatchLineArray* ptr, DWGHatchLine* value)
	{
		PushBackHatchLine(ptr, value);
		return GetHatchLineCount(ptr) - 1u;
	}

	internal static unsafe OdDgDWGHatchPattern* ReadHatchPattern(NativeBlock091* ptr)
	{
		return *(OdDgDWGHatchPattern**)ptr;
	}

	internal static unsafe void ReleaseHatchPattern(NativeBlock091* ptr)
	{
		ReleaseHatchPatternObject(ptr);
	}

	internal static unsafe NativeBlock091* ResetHatchPattern(NativeBlock091* ptr, OdRxObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)ptr);
		QueryHatchPatternObject(ptr, GetRxObjectFromPtr(pObject));
		return ptr;
	}

	internal static unsafe OdDgSymbolHatchPattern* ReadSymbolHatchPattern(NativeBlock133* ptr)
	{
		return *(OdDgSymbolHatchPattern**)ptr;
	}

	internal static unsafe void ReleaseSymbolHatchPattern(NativeBlock133* ptr)
	{
		ReleaseSymbolHatchPatternObject(ptr);
	}

	internal static unsafe NativeBlock133* ResetSymbolHatchPattern(NativeBlock133* ptr, OdRxObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)ptr);
		QuerySymbolHatchPatternObject(ptr, GetRxObjectFromPtr(pObject));
		return ptr;
	}

	internal static unsafe OdDgCrossHatchPattern* ReadCrossHatchPattern(NativeBlock090* ptr)
	{
		return *(OdDgCrossHatchPattern**)ptr;
	}

	internal static unsafe void ReleaseCrossHatchPattern(NativeBlock090* ptr)
	{
		ReleaseCrossHatchPatternObject(ptr);
	}

	internal static unsafe NativeBlock090* ResetCrossHatchPattern(NativeBlock090* ptr, OdRxObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)ptr);
		QueryCrossHatchPatternObject(ptr, GetRxObjectFromPtr(pObject));
		return ptr;
	}

	internal static unsafe OdDgLinearHatchPattern* ReadLinearHatchPattern(NativeBlock113* ptr)
	{
		return *(OdDgLinearHatchPattern**)ptr;
	}

	internal static unsafe void ReleaseLinearHatchPattern(NativeBlock113* ptr)
	{
		ReleaseLinearHatchPatternObject(ptr);
	}

	/// <summary>
	/// Unlike the other Reset helpers, this one reads the source object from a base smart pointer
	/// rather than an Rx smart pointer.
	/// </summary>
	internal static unsafe NativeBlock113* ResetLinearHatchPattern(NativeBlock113* ptr, OdBaseObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)ptr);
		QueryLinearHatchPatternObject(ptr, GetRxObject(pObject));
		return ptr;
	}

	internal static unsafe void ReleaseRecord(NativeBlock102* ptr)
	{
		ReleaseRecordObject(ptr);
	}

	internal static unsafe NativeBlock102* ResetRecord(NativeBlock102* ptr, OdBaseObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)ptr);
		QueryRecordObject(ptr, GetRxObject(pObject));
		return ptr;
	}

	internal static unsafe NativeBlock102* ResetRecord(NativeBlock102* ptr, OdRxObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)ptr);
		QueryRecordObject(ptr, GetRxObjectFromPtr(pObject));
		return ptr;
	}

	/// <summary>
	/// Returns the new element's index, which is the count after the push minus one.
	/// </summary>
	internal static unsafe uint AppendDouble(DoubleArray2* ptr, double* value)
	{
		PushBackDouble(ptr, value);
		return GetDoubleCount(ptr) - 1u;
	}

	internal static unsafe OdDgElementIterator* ReadElementIterator(NativeGrip* ptr)
	{
		return *(OdDgElementIterator**)ptr;
	}

	internal static unsafe void ReleaseElementIterator(NativeGrip* ptr)
	{
		ReleaseElementIteratorObject(ptr);
	}

	internal static unsafe OdDgElement* ReadElement(ElementHandle* ptr)
	{
		return *(OdDgElement**)ptr;
	}

	internal static unsafe OdDgElement* ReadElementHandle(ElementHandle* ptr)
	{
		return *(OdDgElement**)ptr;
	}

	internal static unsafe ElementHandle* AssignElement(ElementHandle* ptr, OdBaseObjectPtr* pObject)
	{
		AssignElementObject(ptr, GetRxObject(pObject));
		return ptr;
	}

	internal static unsafe ElementHandle* AssignElement(ElementHandle* ptr, ElementHandle* pObject)
	{
		AssignElementObject(ptr, (OdRxObject*)ReadElementRef(pObject));
		return ptr;
	}

	/// <summary>
	/// Init from a base pointer queries the element, so the slot stays empty when the object is not
	/// an element.
	/// </summary>
	internal static unsafe ElementHandle* InitElement(ElementHandle* ptr, OdBaseObjectPtr* pObject)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)ptr);
		QueryElementObject(ptr, GetRxObject(pObject));
		return ptr;
	}

	/// <summary>
	/// Copy-initialization stores the same raw element and adds one reference.
	/// </summary>
	internal static unsafe ElementHandle* InitElement(ElementHandle* ptr, ElementHandle* pObject)
	{
		SetBaseObjectPtr((OdBaseObjectPtr*)ptr, (OdRxObject*)ReadElementOwner(pObject));
		AddRefElement(ptr);
		return ptr;
	}

	internal static unsafe ElementHandle* InitElement(ElementHandle* ptr)
	{
		ResetBaseObjectPtr((OdBaseObjectPtr*)ptr);
		return ptr;
	}

	internal static unsafe ElementHandle* PassThroughElement(ElementHandle* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Grows the face point buffer to oldLen + diff and constructs only the new tail. With oldLen 4
	/// and diff 2, capacity is ensured for 6 and entries 4 and 5 are constructed.
	/// </summary>
	internal static unsafe void ExpandBuffer(ElementBufferHandle* ptr, uint unused, uint oldLen, int diff)
	{
		ReserveElements(ptr, oldLen + (uint)diff, true);
		ConstructFacePoints(*(OdDgMeshFaceLoops.FacePoint**)ptr + oldLen, (uint)diff);
	}

	/// <summary>
	/// Despite its name, this increments the reference counter at the start of the buffer header.
	/// </summary>
	internal static unsafe void ReleaseBufferRef2(HatchLineArray.Buffer* ptr)
	{
		IncrementRefCounter((OdRefCounter*)ptr);
	}

	internal static unsafe void PushElement(std.ElementVector* ptr, ElementHandle* _Val)
	{
		// Both push helpers call OrphanAll before inserting. PushElement then emplaces the handle
		// it was given, while AppendElement emplaces a copy of it.
		OrphanAll(ptr);
		EmplaceBackElement(ptr, PassThroughElement(_Val));
	}

	internal static unsafe void AppendElement(std.ElementVector* ptr, ElementHandle* _Val)
	{
		OrphanAll(ptr);
		EmplaceBackElementCopy(ptr, _Val);
	}

	/// <summary>
	/// The last element sits at count minus one, so the vector must contain at least one element;
	/// with zero elements the unsigned subtraction wraps.
	/// </summary>
	internal static unsafe ElementHandle* ReadLastElement(std.ElementVector* ptr)
	{
		return GetElementAt(ptr, *GetElementCountRef(ptr) - 1ul);
	}

	internal static unsafe OdDgPropertyValue* ReadPropertyValue(PropertyHandle* ptr)
	{
		return *(OdDgPropertyValue**)ptr;
	}

	internal static unsafe OdDgSharedCellReference* ReadSharedCellReference(NativeBlock* ptr)
	{
		return *(OdDgSharedCellReference**)ptr;
	}

	/// <summary>
	/// Like ReleaseBufferRef2, this increments the header's reference counter.
	/// </summary>
	internal static unsafe void ReleaseUIntBuffer(UIntBufferHandle.Buffer* ptr)
	{
		IncrementRefCounter((OdRefCounter*)ptr);
	}

	internal static unsafe void ReleaseElementBuffer(ElementBufferHandle.Buffer* ptr)
	{
		IncrementRefCounter((OdRefCounter*)ptr);
	}

	/// <summary>
	/// A count above one means another array shares the storage, so it must be copied before any
	/// write.
	/// </summary>
	internal static unsafe bool IsBufferShared(ElementBufferHandle* ptr)
	{
		return GetRefCount((OdRefCounter*)ReadElementBufferHeader(ptr)) > 1;
	}

	internal static unsafe ElementBufferHandle.Buffer* GetElementBufferHeader(ElementBufferHandle* ptr)
	{
		// Steps back 16 bytes from the data pointer to reach the header that holds the reference
		// counter and the array bookkeeping.
		return (ElementBufferHandle.Buffer*)(*(byte**)ptr - 16);
	}

	/// <summary>
	/// Copy-on-write: a shared buffer is copied at its current capacity, so this array gets its own
	/// storage and the other owners are unaffected.
	/// </summary>
	internal static unsafe void EnsureUniqueElementBuffer(ElementBufferHandle* ptr)
	{
		if (IsBufferShared(ptr))
		{
			CopyElementBuffer(ptr, GetElementCapacity(ptr), false, false, true);
		}
	}

	internal static unsafe UIntBufferHandle.Buffer* GetUIntBufferHeader(UIntBufferHandle* ptr)
	{
		return (UIntBufferHandle.Buffer*)(*(byte**)ptr - 16);
	}

	/// <summary>
	/// Returns the index of the appended value, which is the size minus one.
	/// </summary>
	internal static unsafe uint AppendUInt(UIntBufferHandle* ptr, uint* value)
	{
		PushBackUInt(ptr, PassThroughUInt(value));
		return GetUIntSize(ptr) - 1u;
	}

	internal static unsafe OdDgSharedCellDefinition* ReadSharedCellDefinition(NativeGate* ptr)
	{
		return *(OdDgSharedCellDefinition**)ptr;
	}

	internal static unsafe OdDgSharedCellDefinition* ReadSharedCellDefinitionHandle(NativeGate* ptr)
	{
		return *(OdDgSharedCellDefinition**)ptr;
	}

	/// <summary>
	/// Each Set helper releases the held object first and then queries the new one, so the old
	/// reference is dropped even if the query leaves the slot empty.
	/// </summary>
	internal static unsafe void SetSharedCellDefinition(NativeGate* ptr, OdRxObject* pObject)
	{
		ReleaseSharedCellDefinitionObject(ptr);
		QuerySharedCellDefinitionObject(ptr, pObject);
	}

	internal static unsafe OdDgFontTable* ReadFontTable(NativeKey* ptr)
	{
		return *(OdDgFontTable**)ptr;
	}

	internal static unsafe OdDgFontTableRecord* ReadFontTableRecord(NativeBlock100* ptr)
	{
		return *(OdDgFontTableRecord**)ptr;
	}

	internal static unsafe void SetFontTableRecord(NativeBlock100* ptr, OdRxObject* pObject)
	{
		ReleaseFontTableRecordObject(ptr);
		QueryFontTableRecordObject(ptr, pObject);
	}

	internal static unsafe OdDgTextStyleTableRecord* ReadTextStyleRecord(TextStyleHandle* ptr)
	{
		return *(OdDgTextStyleTableRecord**)ptr;
	}

	internal static unsafe void SetTextStyleRecord(TextStyleHandle* ptr, OdRxObject* pObject)
	{
		ReleaseTextStyleRecordObject(ptr);
		QueryTextStyleRecordObject(ptr, pObject);
	}

	internal static unsafe OdDgLevelTableRecord* ReadLevelRecord2(NativeBlock106* ptr)
	{
		return *(OdDgLevelTableRecord**)ptr;
	}

	internal static unsafe void SetLevelRecord(NativeBlock106* ptr, OdRxObject* pObject)
	{
		ReleaseLevelRecordObject(ptr);
		QueryLevelRecordObject(ptr, pObject);
	}

	internal static unsafe OdDgModel* ReadModelRef(NativeSpan* ptr)
	{
		return *(OdDgModel**)ptr;
	}

	internal static unsafe OdDgModel* ReadModelOwner(NativeSpan* ptr)
	{
		return *(OdDgModel**)ptr;
	}

	/// <summary>
	/// The assignment helpers for other slot types follow the same release-then-query order.
	/// </summary>
	internal static unsafe void AssignModelObject(NativeSpan* ptr, OdRxObject* pObject)
	{
		ReleaseModelObject(ptr);
		QueryModelObject(ptr, pObject);
	}

	internal static unsafe OdDgGeoDataInfo* ReadGeoDataInfo(NativeBlock101* ptr)
	{
		return *(OdDgGeoDataInfo**)ptr;
	}

	internal static unsafe OdDgLineString3d* ReadLineString3dRef(NativeBlock110* ptr)
	{
		return *(OdDgLineString3d**)ptr;
	}

	internal static unsafe HatchLineArray.Buffer* GetHatchBufferHeader(HatchLineArray* ptr)
	{
		return (HatchLineArray.Buffer*)(*(byte**)ptr - 16);
	}

	internal static unsafe OdDgElement* ReadElementRef(ElementHandle* ptr)
	{
		return *(OdDgElement**)ptr;
	}

	internal static unsafe OdDgElement* ReadElementOwner(ElementHandle* ptr)
	{
		return *(OdDgElement**)ptr;
	}

	internal static unsafe void AssignElementObject(ElementHandle* ptr, OdRxObject* pObject)
	{
		ReleaseElementObject(ptr);
		QueryElementObject(ptr, pObject);
	}

	/// <summary>
	/// The handle is not used; the range copy depends only on the destination, the source and the
	/// element count.
	/// </summary>
	internal static unsafe void CopyFacePoints(ElementBufferHandle* ptr, OdDgMeshFaceLoops.FacePoint* dest, OdDgMeshFaceLoops.FacePoint* source, uint len)
	{
		CopyFacePointRange(dest, source, len);
	}

	internal static unsafe uint* PassThroughUInt(uint* _Arg)
	{
		return _Arg;
	}

	internal static unsafe DWGHatchLine* ForwardHatchLine(DWGHatchLine* _Val)
	{
		return _Val;
	}

	internal static unsafe DWGHatchLine* ForwardHatchLineArg(DWGHatchLine* _Arg)
	{
		return _Arg;
	}

	internal static unsafe ElementHandle* GetElementAt(std.ElementVector* ptr, ulong _Pos)
	{
		// Elements are reached through a map. The stored start offset is added to the requested
		// position, so position 0 is the element at that offset.
		return GetElementAtOffset(GetElementMap(ptr), *GetElementOffsetRef(ptr) + _Pos);
	}

	internal static unsafe ElementBufferHandle.Buffer* ReadElementBufferHeader(ElementBufferHandle* ptr)
	{
		return (ElementBufferHandle.Buffer*)(*(byte**)ptr - 16);
	}

	/// <summary>
	/// Valid indices run from 0 to length minus one, so an index equal to the length is rejected.
	/// </summary>
	internal static unsafe bool IsIndexInRange(ElementBufferHandle* ptr, uint i)
	{
		return i < GetElementLength(ptr);
	}

	internal static unsafe bool IsEmpty(ElementBufferHandle* ptr)
	{
		return GetElementBufferLength(ptr) == 0u;
	}

	/// <summary>
	/// When the buffer is shared it is always copied, even if len fits, and realloc is ruled out
	/// because other owners still point at the old block. When the buffer is unshared, it is
	/// reallocated only when len exceeds capacity, and then realloc may be used.
	/// </summary>
	internal static unsafe void ReserveElements(ElementBufferHandle* ptr, uint len, bool may_use_realloc)
	{
		if (IsBufferShared(ptr))
		{
			CopyElementBuffer(ptr, len, false, false, true);
		}
		else if (len > GetElementCapacity(ptr))
		{
			CopyElementBuffer(ptr, len, may_use_realloc, false, true);
		}
	}

	internal static bool ReturnFalse()
	{
		return false;
	}

	internal static unsafe void NullifyFacePoint(OdDgMeshFaceLoops.FacePoint* pObject)
	{
		// Only the local copy of the parameter is assigned, so the caller's pointer is unchanged.
		pObject = null;
	}

	internal static unsafe uint GetUIntSize(UIntBufferHandle* ptr)
	{
		return GetUIntLength(ptr);
	}

	internal static unsafe bool IsHatchBufferShared(HatchLineArray* ptr)
	{
		return GetRefCount((OdRefCounter*)GetHatchBufferHeaderOwned(ptr)) > 1;
	}

	internal static unsafe HatchLineArray.Buffer* GetHatchBufferHeaderOwned(HatchLineArray* ptr)
	{
		return (HatchLineArray.Buffer*)(*(byte**)ptr - 16);
	}

	/// <summary>
	/// An empty array returns null. Otherwise a shared buffer is detached first, so the returned
	/// pointer can be written without affecting other owners.
	/// </summary>
	internal static unsafe DWGHatchLine* TryGetFrontHatchLine(HatchLineArray* ptr)
	{
		if (IsHatchLineEmpty(ptr))
		{
			return null;
		}
		EnsureHatchLineBuffer(ptr);
		return GetHatchLineData(ptr);
	}

	internal static unsafe void ConstructHatchLine(DWGHatchLine* pElement, DWGHatchLine* value)
	{
		// Builds a hatch line in place in a 48-byte slot at pElement, moving from value.
		MoveConstructHatchLine((DWGHatchLine*)PlacementAllocate(48ul, pElement), ForwardHatchLineArg(value));
	}

	internal static unsafe void ConstructHatchLineCopy(DWGHatchLine* pElement, DWGHatchLine* value)
	{
		// Same 48-byte placement as ConstructHatchLine, but copy-constructs from value instead of
		// moving.
		CopyConstructHatchLine((DWGHatchLine*)PlacementAllocate(48ul, pElement), value);
	}

	internal static unsafe ElementHandle* ForwardElement(ElementHandle* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructElementAt(std.ElementAllocator* allocator, ElementHandle* _Ptr, ElementHandle* value)
	{
		// Each element handle occupies 8 bytes; the slot is copy-initialized from value, which
		// adds a reference to the element.
		InitElement((ElementHandle*)PlacementAllocate(8ul, _Ptr), ForwardElement(value));
	}

	internal static unsafe ElementHandle* ForwardElementValue(ElementHandle* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructElementAtValue(std.ElementAllocator* allocator, ElementHandle* _Ptr, ElementHandle* value)
	{
		InitElement((ElementHandle*)PlacementAllocate(8ul, _Ptr), ForwardElementValue(value));
	}

	internal static unsafe OdDgMeshFaceLoops.FacePoint* ForwardFacePoint(OdDgMeshFaceLoops.FacePoint* _Arg)
	{
		return _Arg;
	}

	internal static unsafe uint* ForwardUInt(uint* _Val)
	{
		return _Val;
	}

	internal static unsafe void CopyHatchLines(HatchLineArray* ptr, DWGHatchLine* dest, DWGHatchLine* source, uint len)
	{
		CopyHatchLineRange(dest, source, len);
	}

	internal static unsafe long ComputeElementOffset(std.ElementVector* ptr, ulong _Off)
	{
		return ComputeBlockOffset(GetElementContainer(ptr), _Off);
	}

	/// <summary>
	/// The byte size is checked for overflow before allocation, so an oversized count fails instead
	/// of allocating a short block.
	/// </summary>
	internal static unsafe ElementHandle* AllocateElements(std.ElementAllocator* ptr, ulong _Count)
	{
		return (ElementHandle*)AllocateBytes2(ComputeByteSize(_Count));
	}

	internal static unsafe void AllocateFacePoint(OdDgMeshFaceLoops.FacePoint* pElement)
	{
		// Face points are constructed in place in 80-byte slots.
		InitFacePoint((OdDgMeshFaceLoops.FacePoint*)PlacementAllocate(80ul, pElement));
	}

	internal static unsafe bool IsUIntBufferShared(UIntBufferHandle* ptr)
	{
		return GetRefCount((OdRefCounter*)GetUIntBufferHeaderOwned(ptr)) > 1;
	}

	internal static unsafe uint* TryGetFrontUInt(UIntBufferHandle* ptr)
	{
		if (IsUIntBufferEmpty(ptr))
		{
			return null;
		}
		EnsureUIntBuffer(ptr);
		return GetUIntData(ptr);
	}

	internal static unsafe void NullifyUInt(uint* pObject)
	{
		pObject = null;
	}

	/// <summary>
	/// Placement into a 4-byte slot followed by a plain store; no constructor work is needed for an
	/// unsigned integer.
	/// </summary>
	internal static unsafe void ConstructUInt(uint* pElement, uint* value)
	{
		*(uint*)PlacementAllocate(4ul, pElement) = *PassThroughUInt(value);
	}

	internal static unsafe DWGHatchLine* GetHatchLineData(HatchLineArray* ptr)
	{
		// An empty array yields null, not the data pointer of the shared empty buffer.
		return GetHatchLineCount(ptr) != 0u ? *(DWGHatchLine**)ptr : null;
	}

	internal static unsafe bool IsHatchLineEmpty(HatchLineArray* ptr)
	{
		return GetHatchLineLength(ptr) == 0u;
	}

	/// <summary>
	/// A shared hatch buffer is copied at its current capacity before writes, so other owners keep
	/// the old contents.
	/// </summary>
	internal static unsafe void EnsureHatchLineBuffer(HatchLineArray* ptr)
	{
		if (IsHatchBufferShared(ptr))
		{
			CopyHatchBuffer(ptr, GetHatchCapacity(ptr), false, false, true);
		}
	}

	internal static bool ReturnFalseB()
	{
		return false;
	}

	/// <summary>
	/// Flags are 0, so the line is destroyed but its memory is not freed.
	/// </summary>
	internal static unsafe void DestroyHatchLine(DWGHatchLine* pObject)
	{
		FreeHatchLine(pObject, 0u);
		pObject = null;
	}

	/// <summary>
	/// The destructor always runs, and the 48 bytes are freed only when bit 0 of flags is set. The
	/// same pointer is returned either way.
	/// </summary>
	internal static unsafe void* FreeHatchLine(DWGHatchLine* line, uint flags)
	{
		DestructHatchLine(line);
		if ((flags & 1u) != 0u)
		{
			delete(line, 48ul);
		}
		return line;
	}

	internal static unsafe ElementHandle** AllocateElementPointers(std.ElementAllocatorRef* _Al, ulong* _Count)
	{
		return AllocateElementArray(_Al, *_Count);
	}

	internal static unsafe ElementHandle** DerefIterator(ElementHandle*** _It)
	{
		return *_It;
	}

	/// <summary>
	/// Gives the distance in elements between the two pointers held by the iterators.
	/// </summary>
	internal static unsafe long ComputeIteratorDistance(ElementHandle*** _First, ElementHandle*** _Last)
	{
		return *_Last - *_First;
	}

	internal static unsafe ElementHandle** OffsetIterator(ElementHandle*** _It, long _Off)
	{
		return *_It;
	}

	internal static unsafe void DestroyElementRange(ElementHandle** _First, ElementHandle** _Last)
	{
	}

	internal static ulong ComputeByteSize(ulong _Count)
	{
		// The limit is the largest count whose product with 8 still fits in 64 bits. Larger counts
		// throw a bad array length error, and a count of 3 gives 24 bytes.
		if (_Count > 2305843009213693951ul)
		{
			ThrowBadArrayLength();
		}
		return _Count * 8ul;
	}

	internal static unsafe void CopyUInts(UIntBufferHandle* ptr, uint* dest, uint* source, uint len)
	{
		CopyUIntRange(dest, source, len);
	}

	internal static unsafe UIntBufferHandle.Buffer* GetUIntBufferHeaderOwned(UIntBufferHandle* ptr)
	{
		return (UIntBufferHandle.Buffer*)(*(byte**)ptr - 16);
	}

	internal static unsafe uint* GetUIntData(UIntBufferHandle* ptr)
	{
		// As with hatch lines, an empty array yields null, not a data pointer.
		return GetUIntLength(ptr) != 0u ? *(uint**)ptr : null;
	}

	internal static unsafe bool IsUIntBufferEmpty(UIntBufferHandle* ptr)
	{
		return GetUIntBufferLength(ptr) == 0u;
	}

	/// <summary>
	/// A shared integer buffer is detached at its current capacity before it is written.
	/// </summary>
	internal static unsafe void EnsureUIntBuffer(UIntBufferHandle* ptr)
	{
		if (IsUIntBufferShared(ptr))
		{
			CopyUIntBuffer(ptr, GetUIntCapacity(ptr), false, false, true);
		}
	}

	internal static bool ReturnFalseC()
	{
		return false;
	}

	internal static unsafe void DestroyPointerRange(ElementHandle*** _First, ElementHandle*** _Last)
	{
	}

	internal static unsafe ElementHandle** CopyElementRange(ElementHandle** _First, ElementHandle** _Last, ElementHandle** _Dest)
	{
		return CopyElementPointers(_First, _Last, _Dest);
	}

	internal static unsafe void AssignIterator(ElementHandle*** _It, ElementHandle*** _UIt)
	{
		*_It = *PassThroughIterator(_UIt);
	}

	internal static unsafe ElementHandle** DerefElementIterator(ElementHandle*** _Val)
	{
		return *_Val;
	}

	internal static unsafe ElementHandle** AllocateElementArray(std.ElementAllocatorRef* ptr, ulong _Count)
	{
		return (ElementHandle**)AllocateBytes2(ComputeByteSize(_Count));
	}

	internal static unsafe ulong GetMaxSize(std.ElementAllocator* allocator)
	{
		// The same limit that ComputeByteSize enforces for 8-byte elements.
		return 2305843009213693951ul;
	}

	internal static unsafe std.ElementAllocator* GetAllocator(std.ElementVector* ptr)
	{
		// The vector's storage begins with its allocator, so a cast is all that is needed to get
		// it.
		return CastAllocator((std.AllocatorBase*)ptr);
	}

	internal static unsafe ElementHandle*** PassThroughIterator(ElementHandle*** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ElementAllocator* CastAllocator(std.AllocatorBase* ptr)
	{
		return (std.ElementAllocator*)ptr;
	}

	internal static unsafe void ConstructUIntValue(uint* pElement, uint* value)
	{
		*(uint*)PlacementAllocate(4ul, pElement) = *value;
	}

	internal static unsafe ElementHandle*** ForwardIterator(ElementHandle*** _Arg)
	{
		return _Arg;
	}

	internal static unsafe ElementHandle** ForwardElementPointerPtr(ElementHandle** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// The context is not used. A null figure or a null collection makes this a no-op rather than
	/// an error.
	/// </summary>
	internal static unsafe void AddFigureToCollection(DbDumperContext* context, vdFigure fig, vdEntities collection)
	{
		if (collection == null || fig == null)
		{
			return;
		}
		collection.AddItem(fig);
	}

	internal static unsafe char* wcsstr(char* _String, char* _SubStr)
	{
		return FindWideSubstring(_String, _SubStr);
	}

	internal static unsafe uint GetTempFileName(char* lpPathName, char* lpPrefixString, uint uUnique, char* lpTempFileName)
	{
		return GetTempFileNameW(lpPathName, lpPrefixString, uUnique, lpTempFileName);
	}

	/// <summary>
	/// Returns second only when first is strictly smaller. With 2 and 2, or when the comparison is
	/// false because of NaN, first is returned.
	/// </summary>
	internal static unsafe float* MaxFloatPtr(float* first, float* second)
	{
		if (*first < *second)
		{
			return second;
		}
		return first;
	}

	/// <summary>
	/// The storage's first field points at element 0, and the result is that pointer advanced by
	/// _Pos elements; there is no bounds check.
	/// </summary>
	internal static unsafe FPDF_PageMeasureDictInfo* GetMeasureDictAt(std.MeasureVector* ptr, ulong _Pos)
	{
		std.MeasureBaseAllocator* storage = (std.MeasureBaseAllocator*)ptr;
		return *(FPDF_PageMeasureDictInfo**)storage + _Pos;
	}

	internal static unsafe void ReleaseMeasureDict(std.MeasureVector* ptr)
	{
		TidyMeasureVector(ptr);
	}

	/// <summary>
	/// The allocator needs no setup, so only the base storage fields are initialized.
	/// </summary>
	internal static unsafe std.MeasureAllocatorBase* InitEmptyAllocator(std.MeasureAllocatorBase* ptr, std._Zero_then_variadic_args_t tag)
	{
		PassThroughAllocator((std.MeasureAllocator*)ptr);
		InitMeasureBase((std.MeasureBaseAllocator*)ptr);
		return ptr;
	}

	internal static unsafe void DestroyMeasureRange(FPDF_PageMeasureDictInfo* _First, FPDF_PageMeasureDictInfo* _Last, std.MeasureAllocator* _Al)
	{
	}

	internal static unsafe std.MeasureAllocator* GetMeasureAllocator(std.MeasureVector* ptr)
	{
		return CastToAllocator((std.MeasureAllocatorBase*)ptr);
	}

	internal static unsafe void DeallocateMeasureBlock(std.MeasureAllocator* ptr, FPDF_PageMeasureDictInfo* _Ptr, ulong _Count)
	{
		// Each measure entry is freed at 20 bytes, so 5 entries release 100 bytes.
		DeallocateBytes(_Ptr, _Count * 20ul);
	}

	internal static unsafe std.MeasureAllocator* PassThroughAllocator(std.MeasureAllocator* ptr)
	{
		return ptr;
	}

	internal static unsafe std.MeasureAllocator* CastToAllocator(std.MeasureAllocatorBase* ptr)
	{
		return (std.MeasureAllocator*)ptr;
	}

	/// <summary>
	/// Both validator hooks accept any input and always report eOk.
	/// </summary>
	internal static unsafe OdResult ValidateDefaultMedia(OdPlotSettingsValidatorPEImpl2* ptr, OdString* deviceName, OdString* defaultMedia)
	{
		return OdResult.eOk;
	}

	internal static unsafe OdResult ValidatePaperInfo(OdPlotSettingsValidatorPEImpl2* ptr, OdString* deviceName, OdDbPlotSettingsValidatorPE.psvPaperInfo* pMediaInfo)
	{
		return OdResult.eOk;
	}

	internal static unsafe OdRxClass* GetPlotValidatorClass()
	{
		return plotValidatorClassDesc;
	}

	/// <summary>
	/// The static and instance forms return the same class descriptor, so instances report the
	/// validator class regardless of ptr.
	/// </summary>
	internal static unsafe OdRxClass* GetPlotValidatorClassOf(OdPlotSettingsValidatorImpl2* ptr)
	{
		return plotValidatorClassDesc;
	}

	internal static unsafe OdRxObject* GetProtocolObject(OdPlotSettingsValidatorImpl2* ptr, OdRxClass* protocolClass)
	{
		return QueryProtocolObject(ptr, protocolClass);
	}

	internal static unsafe void ReleaseValidator(OdDbPlotSettingsValidator* ptr)
	{
		ReleaseRxObject((OdRxObject*)ptr);
	}

	internal static unsafe void ReleaseValidatorHandle(ValidatorHandle* ptr)
	{
		ReleaseValidatorObject(ptr);
	}

	/// <summary>
	/// This overload stores the validator without adding a reference, so the handle takes over the
	/// caller's reference.
	/// </summary>
	internal static unsafe ValidatorHandle* AssignValidator(ValidatorHandle* ptr, OdPlotSettingsValidatorImpl2* pObject, OdRxObjMod mode)
	{
		SetBaseObjectPtr((OdBaseObjectPtr*)ptr, (OdRxObject*)pObject);
		return ptr;
	}

	/// <summary>
	/// The index is checked first and the buffer is detached if shared, so the returned element
	/// pointer can be written safely.
	/// </summary>
	internal static unsafe OdDbPlotSettingsValidatorPE.psvPaperInfo* GetPaperInfoAt(PaperBufferHandle* ptr, uint index)
	{
		AssertPaperIndex(ptr, index);
		EnsurePaperBuffer(ptr);
		return *(OdDbPlotSettingsValidatorPE.psvPaperInfo**)ptr + index;
	}

	internal static unsafe StringBufferHandle* AssignStringArray(StringBufferHandle* ptr, StringBufferHandle* otherArray)
	{
		// Inserts at this array's begin position, using the other array's front and end as the
		// range. An empty source gives a null front.
		InsertStrings(ptr, GetStringData(ptr), TryGetFrontString(otherArray), GetStringEnd(otherArray));
		return ptr;
	}

	/// <summary>
	/// Follows the same pattern as GetPaperInfoAt: the index is checked and a shared buffer is
	/// copied before the pointer into the data is returned.
	/// </summary>
	internal static unsafe OdString* GetStringAt(StringBufferHandle* ptr, uint index)
	{
		AssertStringIndex(ptr, index);
		EnsureStringBuffer(ptr);
		return *(OdString**)ptr + index;
	}

	/// <summary>
	/// Ensures room for oldLen + diff paper entries and default-constructs only the diff new ones,
	/// starting at index oldLen.
	/// </summary>
	internal static unsafe void GrowPaperInfos(PaperBufferHandle* ptr, uint unused, uint oldLen, int diff)
	{
		EnsureCapacity(ptr, oldLen + (uint)diff, true);
		ConstructPaperInfos(*(OdDbPlotSettingsValidatorPE.psvPaperInfo**)ptr + oldLen, (uint)diff);
	}

	internal static unsafe void InsertStrings(StringBufferHandle* ptr, OdString* before, OdString* first, OdString* last)
	{
		InsertStringRange(ptr, before, first, last);
	}

	internal static unsafe OdString* PassThroughStringValue(OdString* _Val)
	{
		return _Val;
	}

	internal static unsafe OdString* PassThroughStringArg(OdString* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same growth pattern for strings: capacity is ensured first, and only the appended tail is
	/// constructed.
	/// </summary>
	internal static unsafe void GrowStrings(StringBufferHandle* ptr, uint unused, uint oldLen, int diff)
	{
		EnsureStringCapacity(ptr, oldLen + (uint)diff, true);
		ConstructStrings(*(OdString**)ptr + oldLen, (uint)diff);
	}

	internal static unsafe bool IsPaperBufferShared(PaperBufferHandle* ptr)
	{
		return GetRefCount((OdRefCounter*)GetPaperBufferHeaderOwned(ptr)) > 1;
	}

	internal static unsafe PaperBufferHandle.Buffer* GetPaperBufferHeader(PaperBufferHandle* ptr)
	{
		return (PaperBufferHandle.Buffer*)(*(byte**)ptr - 16);
	}

	internal static unsafe PaperBufferHandle.Buffer* GetPaperBufferHeaderOwned(PaperBufferHandle* ptr)
	{
		return (PaperBufferHandle.Buffer*)(*(byte**)ptr - 16);
	}

	internal static unsafe void EnsurePaperBuffer(PaperBufferHandle* ptr)
	{
		if (IsPaperBufferShared(ptr))
		{
			CopyPaperBuffer(ptr, GetPaperCapacity(ptr), false, false, true);
		}
	}

	internal static unsafe bool IsStringBufferShared(StringBufferHandle* ptr)
	{
		return GetRefCount((OdRefCounter*)GetStringBufferHeader(ptr)) > 1;
	}

	/// <summary>
	/// This read-only variant does not detach a shared buffer, so the returned pointer must not be
	/// used for writes.
	/// </summary>
	internal static unsafe OdString* TryGetFrontString(StringBufferHandle* ptr)
	{
		if (IsStringEmpty(ptr))
		{
			return null;
		}
		return GetFirstString(ptr);
	}

	/// <summary>
	/// This variant detaches a shared buffer before returning the first string, so the caller may
	/// modify it.
	/// </summary>
	internal static unsafe OdString* TryGetFrontStringOwned(StringBufferHandle* ptr)
	{
		if (IsStringEmpty(ptr))
		{
			return null;
		}
		EnsureStringBuffer(ptr);
		return PeekFirstString(ptr);
	}

	/// <summary>
	/// Copy-on-write for string arrays, copying at the current capacity like the other Ensure
	/// helpers.
	/// </summary>
	internal static unsafe void EnsureStringBuffer(StringBufferHandle* ptr)
	{
		if (IsStringBufferShared(ptr))
		{
			CopyStringBuffer(ptr, GetStringCapacity(ptr), false, false, true);
		}
	}

	internal static unsafe OdString* GetStringData(StringBufferHandle* ptr)
	{
		return GetStringBegin(ptr);
	}
}
