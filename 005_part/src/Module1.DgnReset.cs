/*
 * Low-level helpers that move values between raw native memory and managed drawing objects. They
 * copy fixed-size points, colors and ints with memcpy, read and re-point 8-byte object handles,
 * manage shared buffers, and convert colors and angles. Most handle accessors treat the first 8
 * bytes of a block as the object pointer. So the Get and Peek variants return the same value,
 * Reset variants pass the block to a type-specific release call, and Assign variants either reset
 * the slot and attach a new object or store a pointer and then add a reference. The angle helpers
 * share FixAngle and AreEqual, which bring angles into the 0 to 2π range and snap values near a
 * quarter turn to fixed constants.
 */
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// Returns a pointer to the first point, or null for an empty array. EnsurePoint2dsUnshared
    /// runs before the pointer is read, so the pointer comes from storage that this array alone
    /// holds after that call.
    /// </summary>
    internal static OdGePoint2d* ResolveOrCreateEntry(Point2dArray* a)
    {
        OdGePoint2d* b;
        if (!IsPoint2dsEmpty(a))
        {
            EnsurePoint2dsUnshared(a);
            b = ReadPoint2dOrNull(a);
        }
        else
        {
            b = null;
        }
        return b;
    }

    /// <summary>
    /// Element assignment for point arrays. The copy size comes from CopyPoint2d (16 bytes), so
    /// both pointers must reach a full point.
    /// </summary>
    internal static void AssignPoint2d(OdGePoint2d* pElement, OdGePoint2d* value)
    {
        CopyPoint2d(pElement, value);
    }

    internal static void AssignPoint3d(OdGePoint3d* pElement, OdGePoint3d* value)
    {
        CopyPoint3d(pElement, value);
    }

    /// <summary>
    /// Same pattern as ResolveOrCreateEntry for byte arrays: null when the array is empty,
    /// otherwise the data pointer taken after EnsureArrayUnique.
    /// </summary>
    internal static byte* ResolveOrCreateBuffer(ByteArray* a)
    {
        byte* b;
        if (!IsArrayEmpty(a))
        {
            EnsureArrayUnique(a);
            b = GetByteData(a);
        }
        else
        {
            b = null;
        }
        return b;
    }

    internal static void AssignByte(byte* pElement, byte* value)
    {
        CopyByte(pElement, value);
    }

    /// <summary>
    /// Comparator for int keys. The comparator object a plays no part, and only a strict less-than
    /// gives true. Two equal keys such as 5 and 5 therefore compare false in both orders, as a
    /// strict ordering needs.
    /// </summary>
    internal static bool IsLessThanInt(std.IntLess* a, int* _Left, int* _Right)
    {
        int c;
        if (*_Left < *_Right)
        {
            c = 1;
        }
        else
        {
            c = 0;
        }
        bool b = c != 0;
        return b;
    }

    internal static std.TreeNode** PassThroughPointerRef(std.TreeNode** _Arg)
    {
        std.TreeNode** a = _Arg;
        return a;
    }

    /// <summary>
    /// Constructs the tree value in the storage at _Ptr, passing 8 as the size to PlacementAllocate
    /// and the forwarded reference a as the source.
    /// </summary>
    internal static void ConstructInPlace(std.NodeAllocator* allocator, std.TreeValue* _Ptr, TreeValueRef* a)
    {
        ConstructValue((std.TreeValue*)PlacementAllocate(8, _Ptr), ForwardSizeTPointer(a));
    }

    /// <summary>
    /// Builds a one-element tuple in place. The base step returns the tuple unchanged, then
    /// StoreIntValue puts the address held in _This_arg (not the int it points to) into the tuple's
    /// first 8 bytes, where ReadTupleHead later reads it.
    /// </summary>
    internal static std.IntTuple* InitExactArgs(std.IntTuple* a, std._Exact_args_t tag, int* _This_arg)
    {
        std._Exact_args_t b;
        ForwardExactArgs((std.TupleBase*)a, b);
        StoreIntValue((std.TupleStorage*)a, ForwardIntPointer(_This_arg));
        return a;
    }

    internal static std.TreeNode** ForwardPointerRef(std.TreeNode** _Val)
    {
        std.TreeNode** a = _Val;
        return a;
    }

    /// <summary>
    /// Copies the 8-byte node pointer stored at a into the slot at _Obj. Only the pointer value
    /// moves; the node it names is not duplicated.
    /// </summary>
    internal static void CopyPointerValue(std.TreeNode** _Obj, std.TreeNode** a)
    {
        *(long*)PlacementAllocate(8, ForwardPointerRef(_Obj)) = *(long*)ForwardNodePointer(a);
    }

    /// <summary>
    /// Reinterprets the holder's address as the comparator, so the comparator has to sit at offset
    /// 0 of the holder.
    /// </summary>
    internal static std.IntLess* CastToWs(std.IntLessHolder* a)
    {
        std.IntLess* b = (std.IntLess*)a;
        return b;
    }

    /// <summary>
    /// Upper bound on the node count. The allocator argument is not consulted, and the value is a
    /// fixed constant.
    /// </summary>
    internal static ulong MaxElementCount(std.NodeAllocator* allocator)
    {
        ulong a = 461168601842738790;
        return a;
    }

    /// <summary>
    /// Allocation size comes from ComputeBufferBytes(_Count), while DeallocateElements frees _Count
    /// * 40 bytes. The count passed back when freeing must match the one used to allocate; for 3
    /// nodes the free size is 120 bytes.
    /// </summary>
    internal static std.TreeNode* AllocateElements(std.NodeAllocator* a, ulong _Count)
    {
        std.TreeNode* b = (std.TreeNode*)AllocateBytes2(ComputeBufferBytes(_Count));
        return b;
    }

    internal static void DeallocateElements(std.NodeAllocator* a, std.TreeNode* _Ptr, ulong _Count)
    {
        FreeBytes(_Ptr, _Count * 40);
    }

    internal static std.NodeAllocator* ForwardAllocator(std.NodeAllocator* a)
    {
        return a;
    }

    /// <summary>
    /// Reinterprets the container's own address as its allocator, so the allocator is expected at
    /// offset 0 of TreeContainer.
    /// </summary>
    internal static std.NodeAllocator* GetAllocatorBase(TreeContainer* a)
    {
        std.NodeAllocator* b = CastToAllocatorBase((std.AllocatorHolder*)a);
        return b;
    }

    /// <summary>
    /// Returns the array's data pointer (its first 8 bytes), or null when the length is 0. Unlike
    /// ResolveOrCreateEntry, it does not unshare the storage first.
    /// </summary>
    internal static OdCmEntityColor* ReadEntityColor(EntityColorArray* a)
    {
        long c;
        if (EntityColorArrayLength(a) != 0u)
        {
            c = *(long*)a;
        }
        else
        {
            c = 0;
        }
        OdCmEntityColor* b = (OdCmEntityColor*)c;
        return b;
    }

    /// <summary>
    /// Entity colors are copied as 4 bytes.
    /// </summary>
    internal static void AssignEntityColor(OdCmEntityColor* pElement, OdCmEntityColor* value)
    {
        memcpy(pElement, ForwardEntityColor2(value), 4);
    }

    /// <summary>
    /// Copies numElements records of 16 bytes each; 0 elements copies nothing. memcpy expects the
    /// source and destination ranges not to overlap.
    /// </summary>
    internal static void CopyElementRange(StyleIndexRef* pDestination, StyleIndexRef* pSource, uint numElements)
    {
        CopyElements16Bytes(pDestination, pSource, numElements);
    }

    internal static void CopyElements16Bytes(StyleIndexRef* pDestination, StyleIndexRef* pSource, uint numElements)
    {
        memcpy(pDestination, pSource, numElements * 16);
    }

    /// <summary>
    /// Same as ReadEntityColor for int arrays: null on length 0, otherwise the stored data pointer
    /// with no unsharing step.
    /// </summary>
    internal static int* ReadIntPointer(IntArray* a)
    {
        long c;
        if (IntArrayLength(a) != 0u)
        {
            c = *(long*)a;
        }
        else
        {
            c = 0;
        }
        int* b = (int*)c;
        return b;
    }

    internal static void AssignInt(int* pElement, int* value)
    {
        memcpy(pElement, ForwardInt(value), 4);
    }
    #region GeExtensions

    /// <summary>
    /// A 2D point is copied as 16 bytes and a 3D point, in the next method, as 24 bytes. Callers
    /// must pass buffers of at least those sizes.
    /// </summary>
    internal static void CopyPoint2d(OdGePoint2d* pElement, OdGePoint2d* value)
    {
        memcpy(pElement, ForwardPoint2d2(value), 16);
    }

    internal static void CopyPoint3d(OdGePoint3d* pElement, OdGePoint3d* value)
    {
        memcpy(pElement, ForwardPoint3d2(value), 24);
    }

    #endregion
    #region GiExtensions

    /// <summary>
    /// A single byte is copied.
    /// </summary>
    internal static void CopyByte(byte* pElement, byte* value)
    {
        memcpy(pElement, ToBytePointer(value), 1);
    }
    #endregion

    /// <summary>
    /// Shared storage is always reallocated to len with realloc disallowed, even when its capacity
    /// already covers len. Unshared storage is reallocated only when len exceeds capacity, passing
    /// may_use_realloc through. For example, with capacity 8, a len of 10 reallocates and a len of
    /// 6 does nothing.
    /// </summary>
    internal static void EnsureCapacity(ObjectIdArray* a, uint len, bool may_use_realloc)
    {
        if (IsObjectIdArrayShared(a))
        {
            ReallocateObjectIds(a, len, false, false, true);
        }
        else if (len > ObjectIdArrayCapacity(a))
        {
            ReallocateObjectIds(a, len, may_use_realloc, false, true);
        }
    }

    /// <summary>
    /// Zeroes numElements ids of 8 bytes each; 4 ids clear 32 bytes.
    /// </summary>
    internal static void ClearObjectIds(OdDbObjectId* pDestination, uint numElements)
    {
        memset(pDestination, 0, numElements * 8);
    }

    internal static std.TupleBase* ForwardExactArgs(std.TupleBase* a, std._Exact_args_t tag)
    {
        return a;
    }

    /// <summary>
    /// Writes the pointer itself into the first 8 bytes of the tuple storage, so the int it points
    /// to must outlive the tuple.
    /// </summary>
    internal static std.TupleStorage* StoreIntValue(std.TupleStorage* a, int* _Arg)
    {
        *(long*)a = (long)ForwardIntPointer(_Arg);
        return a;
    }

    /// <summary>
    /// Reads back the pointer that StoreIntValue wrote into the tuple's first 8 bytes.
    /// </summary>
    internal static int* ReadTupleHead(std.IntTuple* _Tuple)
    {
        int* a = (int*)*(long*)_Tuple;
        return a;
    }

    internal static OdCmEntityColor* ForwardEntityColor2(OdCmEntityColor* _Val)
    {
        OdCmEntityColor* a = _Val;
        return a;
    }

    internal static int* ForwardInt(int* _Val)
    {
        int* a = _Val;
        return a;
    }

    internal static OdGePoint2d* ForwardPoint2d2(OdGePoint2d* _Val)
    {
        OdGePoint2d* a = _Val;
        return a;
    }

    internal static OdGePoint3d* ForwardPoint3d2(OdGePoint3d* _Val)
    {
        OdGePoint3d* a = _Val;
        return a;
    }

    internal static std.NodeAllocator* CastToAllocatorBase(std.AllocatorHolder* a)
    {
        std.NodeAllocator* b = (std.NodeAllocator*)a;
        return b;
    }

    internal static std.IntTuple* ForwardTuple(std.IntTuple* _Arg)
    {
        std.IntTuple* a = _Arg;
        return a;
    }

    /// <summary>
    /// The result is true exactly when CompareWithWideString returns a nonzero value, and false
    /// when it returns 0.
    /// </summary>
    internal static bool AreStringsEqual(OdString* s1, ushort* s2)
    {
        int b;
        if (CompareWithWideString(s1, s2) != 0)
        {
            b = 1;
        }
        else
        {
            b = 0;
        }
        bool a = b != 0;
        return a;
    }

    /// <summary>
    /// context is not read here; every setting of the new color comes from SetColorProperties
    /// applied to color.
    /// </summary>
    internal static MiviTro.Professional.vdObjects.vdColor CreateColor(ICreateObject* context, OdCmColor* color)
    {
        MiviTro.Professional.vdObjects.vdColor c = null;
        c = new MiviTro.Professional.vdObjects.vdColor();
        SetColorProperties(c, color);
        return c;
    }

    /// <summary>
    /// Throws when context is null, even though the point itself is built without it.
    /// </summary>
    internal static MiviTro.Geometry.gPoint CreatePoint(ICreateObject* context, double x, double y, double z)
    {
        MiviTro.Geometry.gPoint pt = null;
        if (context == null) throw new Exception("Document object is null.");
        pt = new MiviTro.Geometry.gPoint();
        pt.SetValue(x, y, z);
        return pt;
    }

    /// <summary>
    /// Converts the rotation in mat through a managed Quaternion and copies its components into a
    /// in w, x, y, z order. context is not read.
    /// </summary>
    internal static OdGeQuaternion* AsOdGeQuaternion(OdGeQuaternion* a, ICreateObject* context, MiviTro.Geometry.Matrix mat)
    {
        MiviTro.Geometry.Quaternion vdq = null;
        vdq = new MiviTro.Geometry.Quaternion();
        vdq.InitializeFrom(mat);
        SetQuaternion(a, vdq.w, vdq.x, vdq.y, vdq.z);
        return a;
    }

    /// <summary>
    /// A null axis is replaced by a default-constructed Vector before the rotation by angle is
    /// built from it.
    /// </summary>
    internal static OdGeQuaternion* AsOdGeQuaternion(OdGeQuaternion* a, ICreateObject* context, MiviTro.Geometry.Vector vector, double angle)
    {
        MiviTro.Geometry.Quaternion vdq = null;
        if (vector == null)
        {
            vector = new MiviTro.Geometry.Vector();
        }
        vdq = new MiviTro.Geometry.Quaternion();
        vdq.InitializeFrom(vector, angle);
        SetQuaternion(a, vdq.w, vdq.x, vdq.y, vdq.z);
        return a;
    }

    /// <summary>
    /// Offsets (x, y) by dst along direction ang, in radians. With x=1, y=2, ang=0 and dst=3 the
    /// result is (4, 2); with ang=π/2 it is about (1, 5).
    /// </summary>
    internal static void Polar(double x, double y, double ang, double dst, double* ox, double* oy)
    {
        *ox = Math.Cos(ang) * dst + x;
        *oy = Math.Sin(ang) * dst + y;
    }

    /// <summary>
    /// Direction from point 1 to point 2 in radians, normalized by FixAngle. Points within 1e-8 on
    /// both axes give 0 without calling Atan2. For (0,0) to (0,1), Atan2(1,0)=π/2, which FixAngle
    /// snaps to 1.5707963267948.
    /// </summary>
    internal static double GetAngle(double x1, double y1, double x2, double y2)
    {
        double v;
        if (AreEqual(x2 - x1, 0.0, 1e-8) && AreEqual(y2 - y1, 0, 1e-8))
            v = 0;
        else
        {
            v = FixAngle(Math.Atan2(y2 - y1, x2 - x1), 1e-6);
        }
        return v;
    }

    /// <summary>
    /// Sweep from ray p2→p1 to ray p2→p3. With p1=(1,0), p2=(0,0) and p3=(0,1) it gives π/2 − 0 =
    /// π/2. Swapping p1 and p3 gives −π/2, which the 2π step turns into 3π/2. Matching directions
    /// give 0 and are reported as a full turn, 6.2831853071796.
    /// </summary>
    internal static double IncludedAngle(double x1, double y1, double x2, double y2, double x3, double y3)
    {
        double v = GetAngle(x2, y2, x3, y3) - GetAngle(x2, y2, x1, y1);
        if ((v <= 0) || AreEqual(v, 0.0, 1e-6))
            v += 6.2831853071796;
        return v;
    }

    /// <summary>
    /// Normalizes the difference in both orders. This lets angles that differ by a whole turn, such
    /// as 0.1 and 0.1 + 2π, still compare equal within equality.
    /// </summary>
    internal static bool AreEqualAngle(double ang1, double ang2, double equality)
    {
        double val = ang1 - ang2;
        val = FixAngle(val, equality);
        if (AreEqual(val, 0.0, equality))
            return true;
        val = ang2 - ang1;
        val = FixAngle(val, equality);
        if (AreEqual(val, 0.0, equality))
            return true;
        return false;
    }

    /// <summary>
    /// Values within equality of 2π return 2π directly, before the remainder step could turn them
    /// into values near 0. With fmod keeping the dividend's sign, −π/2 stays negative, is shifted
    /// up by 2π to 3π/2 and then snaps to 4.7123889803844. Any result within equality of 0, π/2, π,
    /// 3π/2 or 2π is replaced by that constant.
    /// </summary>
    internal static double FixAngle(double inangle, double equality)
    {
        if (AreEqual(inangle, 6.2831853071796, equality)) return 6.2831853071796;
        double fixedAngle = inangle;

        fixedAngle = fmod(fixedAngle, 6.2831853071796);

        if (fixedAngle > 6.2831853071796 + equality)
            fixedAngle = fixedAngle - 6.2831853071796;

        if (fixedAngle + equality < 0)
            fixedAngle = fixedAngle + 6.2831853071796;

        if (AreEqual(fixedAngle, 0, equality)) return 0;
        else if (AreEqual(fixedAngle, 1.5707963267948, equality)) return 1.5707963267948;
        else if (AreEqual(fixedAngle, 3.1415926535898, equality)) return 3.1415926535898;//PI
        else if (AreEqual(fixedAngle, 4.7123889803844, equality)) return 4.7123889803844;//PI + PI/2
        else if (AreEqual(fixedAngle, 6.2831853071796, equality)) return 6.2831853071796; //PI+ PI
        return fixedAngle;
    }

    /// <summary>
    /// The tolerance is inclusive: values exactly eq apart count as equal.
    /// </summary>
    static internal bool AreEqual(double val1, double val2, double eq)
    {
        return (Math.Abs(val1 - val2) <= eq);
    }

    /// <summary>
    /// Maps a DGN color number to a managed color. 0, 255, uint.MaxValue and uint.MaxValue − 1
    /// become flags, and uint.MaxValue means foreground for a layer's own color and by-layer for
    /// anything else. pDb is used only for the true-color lookup.
    /// </summary>
    static internal MiviTro.Professional.vdObjects.vdColor Dgn_CreateColor(OdDgDatabase* pDb, ICreateObject* context, uint color, bool isLayer)
    {
        MiviTro.Professional.vdObjects.vdColor c = null;
        if (context == null) throw new Exception("Document object is null.");
        c = new MiviTro.Professional.vdObjects.vdColor();
        switch (color)
        {
            case 0: //FORGROUND
                c.IsForGround = true;
                break;
            case 255: //BACKGROUND
                c.IsBackGround = true;
                break;
            case uint.MaxValue: //BYLAYER/CURRENTLEVEL
                if (isLayer) c.IsForGround = true;
                else c.ByLayer = true;
                break;
            case uint.MaxValue - 1: //BYBLOCK
                c.ByBlock = true;
                break;
            default:
                // Numbers 1 to 6 are shifted down by one, so 3 becomes index 2. Above 255, the
                // database is asked whether the number is a true-color index, and only then is
                // TrueColor set instead of ColorIndex.
                if (color <= 6) color = color - 1;
                if (color > 255)
                {
                    if (IsTrueColorIndex(pDb, color))
                    {
                        c.TrueColor = GetTrueColorFromIndex(pDb, color);
                        break;
                    }
                }
                // Numbers above 255 that are not true colors keep only their low byte, so 300
                // becomes index 44.
                c.ColorIndex = (short)(byte)color;
                break;
        }

        return c;
    }

    /// <summary>
    /// Reads the level record pointer from the first 8 bytes of the block without taking a
    /// reference.
    /// </summary>
    internal static OdDgLevelTableRecord* ReadLevelRecord(NativeBlock106* a)
    {
        OdDgLevelTableRecord* b = (OdDgLevelTableRecord*)*(long*)a;
        return b;
    }

    internal static void ResetLevel(NativeBlock106* a)
    {
        ReleaseLevel(a);
    }

    /// <summary>
    /// The slot goes through ResetBaseObjectPtr before AttachLevel stores the object taken from
    /// pObject, so the previous object is reset first.
    /// </summary>
    internal static NativeBlock106* AssignLevelFromBase(NativeBlock106* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachLevel(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Same reset-then-attach order, with AttachLineStyle storing the object.
    /// </summary>
    internal static NativeBlock112* AssignCjFromBase(NativeBlock112* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachLineStyle(a, GetRxObject(pObject));
        return a;
    }

    /// <summary>
    /// Performs no allocation: size is ignored and the caller's address is returned unchanged, so
    /// the storage must already exist.
    /// </summary>
    internal static void* PlacementNew(ulong size, void* _Where, n.__clr_placement_new_t tag)
    {
        void* a = _Where;
        return a;
    }

    internal static void delete(void* pointer, void* place, n.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Releases the currently held object before the slot is overwritten with pObject. No AddRef
    /// call is made on pObject.
    /// </summary>
    internal static void AssignRxObjectPtr2(OdRxObjectPtr* a, OdRxObject* pObject)
    {
        ReleaseRxObjectPtr(a);
        *(long*)a = (long)pObject;
    }

    /// <summary>
    /// Sets the 8-byte id to 0 and returns it for chaining.
    /// </summary>
    internal static OdDgElementId* ClearElementId(OdDgElementId* a)
    {
        *(long*)a = 0;
        return a;
    }

    internal static void FillLineTypes(SaveDrawingContext* context, OdDgDatabase* pDb)
    {
    }

    internal static void FillDimStyles(SaveDrawingContext* context, OdDgDatabase* pDb)
    {
    }

    internal static void FillGroups(SaveDrawingContext* context, OdDgDatabase* pDb)
    {
    }

    internal static void ResetCollection(std.ElementCollection* a)
    {
        ClearElements((ElementVector*)a);
    }

    internal static void AppendCollectionItem(std.ElementCollection* a, ElementHandle* _Val)
    {
        PushElement((ElementVector*)a, PassThroughElement(_Val));
    }

    /// <summary>
    /// Passes _Val to AppendElement directly, while AppendCollectionItem first routes it through
    /// PassThroughElement and uses PushElement.
    /// </summary>
    internal static void SetCollectionItem(std.ElementCollection* a, ElementHandle* _Val)
    {
        AppendElement((ElementVector*)a, _Val);
    }

    /// <summary>
    /// Read through ReadLastElement, so the item comes from the end of the vector, not the front.
    /// </summary>
    internal static ElementHandle* GetCollectionHead(std.ElementCollection* a)
    {
        ElementHandle* b = ReadLastElement((ElementVector*)a);
        return b;
    }

    internal static bool IsCollectionEmpty(std.ElementCollection* a)
    {
        bool b = IsElementVectorEmpty((ElementVector*)a);
        return b;
    }

    internal static NativeCounter* AssignCnFromRx(NativeCounter* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachCounter(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static OdDgDocumentSummaryInformation* GetDocumentSummary(NativeBlock096* a)
    {
        OdDgDocumentSummaryInformation* b = (OdDgDocumentSummaryInformation*)*(long*)a;
        return b;
    }

    internal static void ResetDocumentSummary(NativeBlock096* a)
    {
        ReleaseDocumentSummary(a);
    }

    internal static void ReleaseObject(PropertyHandle* a)
    {
        ReleaseProperty(a);
    }

    /// <summary>
    /// Copy-assignment: the target gets the source's object through SetBaseObjectPtr and then an
    /// extra reference through AddRefProperty. The source handle itself is not changed.
    /// </summary>
    internal static PropertyHandle* AssignObject(PropertyHandle* a, PropertyHandle* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)ReadPropertyValue(pObject));
        AddRefProperty(a);
        return a;
    }

    internal static OdDgSharedCellReference* GetSharedCellReference(NativeBlock* a)
    {
        OdDgSharedCellReference* b = (OdDgSharedCellReference*)*(long*)a;
        return b;
    }

    /// <summary>
    /// Reads the same 8 bytes as GetSharedCellReference and returns the same pointer; neither adds
    /// a reference.
    /// </summary>
    internal static OdDgSharedCellReference* PeekSharedCellReference(NativeBlock* a)
    {
        OdDgSharedCellReference* b = (OdDgSharedCellReference*)*(long*)a;
        return b;
    }

    internal static void ResetSharedCell(NativeBlock* a)
    {
        ReleaseSharedCell(a);
    }

    internal static NativeBlock* AssignSharedCellFromRx(NativeBlock* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachSharedCell(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    /// <summary>
    /// Shares pObject's shared cell with a and adds a reference for a.
    /// </summary>
    internal static NativeBlock* AssignSharedCellRef(NativeBlock* a, NativeBlock* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)ReadSharedCellReference(pObject));
        AddRefSharedCell(a);
        return a;
    }

    internal static OdDgLevelMask* GetLevelMask(NativeBlock104* a)
    {
        OdDgLevelMask* b = (OdDgLevelMask*)*(long*)a;
        return b;
    }

    internal static void ResetLevelMask(NativeBlock104* a)
    {
        ReleaseLevelMask(a);
    }

    internal static NativeBlock104* AssignLevelMaskFromRx(NativeBlock104* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachLevelMask(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static OdDgReferenceAttachmentHeader* GetReferenceAttachment(NativeBlock126* a)
    {
        OdDgReferenceAttachmentHeader* b = (OdDgReferenceAttachmentHeader*)*(long*)a;
        return b;
    }

    internal static OdDgReferenceAttachmentHeader* PeekReferenceAttachment(NativeBlock126* a)
    {
        OdDgReferenceAttachmentHeader* b = (OdDgReferenceAttachmentHeader*)*(long*)a;
        return b;
    }

    internal static void ResetReferenceAttachment(NativeBlock126* a)
    {
        ReleaseReferenceAttachment(a);
    }

    internal static NativeBlock126* AssignReferenceAttachmentFromRx(NativeBlock126* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachReferenceAttachment(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static OdDgTagElement* GetTagElement(NativeFrame* a)
    {
        OdDgTagElement* b = (OdDgTagElement*)*(long*)a;
        return b;
    }

    internal static OdDgTagElement* PeekTagElement(NativeFrame* a)
    {
        OdDgTagElement* b = (OdDgTagElement*)*(long*)a;
        return b;
    }

    internal static void ResetTagElement(NativeFrame* a)
    {
        ReleaseTagElement(a);
    }

    internal static NativeFrame* AssignTagElementFromRx(NativeFrame* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachTagElement(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static OdDgRasterAttachmentHeader* GetRasterAttachment(NativeBlock122* a)
    {
        OdDgRasterAttachmentHeader* b = (OdDgRasterAttachmentHeader*)*(long*)a;
        return b;
    }

    internal static OdDgRasterAttachmentHeader* PeekRasterAttachment(NativeBlock122* a)
    {
        OdDgRasterAttachmentHeader* b = (OdDgRasterAttachmentHeader*)*(long*)a;
        return b;
    }

    internal static void ResetRasterAttachment(NativeBlock122* a)
    {
        ReleaseRasterAttachment(a);
    }

    internal static NativeBlock122* AssignRasterAttachmentFromRx(NativeBlock122* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachRasterAttachment(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static OdDgRasterHeader3d* GetRasterHeader(NativeBlock125* a)
    {
        OdDgRasterHeader3d* b = (OdDgRasterHeader3d*)*(long*)a;
        return b;
    }

    internal static OdDgRasterHeader3d* PeekRasterHeader(NativeBlock125* a)
    {
        OdDgRasterHeader3d* b = (OdDgRasterHeader3d*)*(long*)a;
        return b;
    }

    internal static void ResetRasterHeader(NativeBlock125* a)
    {
        ReleaseRasterHeader(a);
    }

    internal static NativeBlock125* AssignRasterHeaderFromRx(NativeBlock125* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachRasterHeader(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static OdDgComplexShape* GetComplexShape(NativeBlock088* a)
    {
        OdDgComplexShape* b = (OdDgComplexShape*)*(long*)a;
        return b;
    }

    internal static void ResetComplexShape(NativeBlock088* a)
    {
        ReleaseComplexShape(a);
    }

    /// <summary>
    /// The Base and Rx overloads differ only in how the object is extracted: GetRxObject for an
    /// OdBaseObjectPtr, GetRxObjectFromPtr for an OdRxObjectPtr.
    /// </summary>
    internal static NativeBlock088* AssignComplexShapeFromBase(NativeBlock088* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachComplexShape(a, GetRxObject(pObject));
        return a;
    }

    internal static NativeBlock088* AssignComplexShapeFromRx(NativeBlock088* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachComplexShape(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static OdDgFillColorLinkage* GetFillColorLinkage(NativeBlock099* a)
    {
        OdDgFillColorLinkage* b = (OdDgFillColorLinkage*)*(long*)a;
        return b;
    }

    internal static OdDgFillColorLinkage* PeekFillColorLinkage(NativeBlock099* a)
    {
        OdDgFillColorLinkage* b = (OdDgFillColorLinkage*)*(long*)a;
        return b;
    }

    internal static void ResetFillColorLinkage(NativeBlock099* a)
    {
        ReleaseFillColorLinkage(a);
    }

    internal static NativeBlock099* AssignFillColorLinkageFromRx(NativeBlock099* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachFillColorLinkage(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    /// <summary>
    /// The handle stores a data pointer. GetElementBufferHeader finds the buffer header from it,
    /// and the decrement goes to that header.
    /// </summary>
    internal static void ReleaseMeshFaces(ElementBufferHandle* a)
    {
        DecrementElementBuffer(GetElementBufferHeader(a));
    }

    /// <summary>
    /// The data pointer is stored before the header is looked up, because GetElementBufferHeader
    /// works from the value now in the handle; the handle ends up on the shared empty buffer.
    /// </summary>
    internal static ElementBufferHandle* InitMeshFaces(ElementBufferHandle* a)
    {
        *(long*)a = GetElementBufferData(EmptyElementBuffer());
        ReleaseElementBuffer(GetElementBufferHeader(a));
        return a;
    }

    /// <summary>
    /// The index is checked first, then the buffer is made unique so the returned pointer addresses
    /// storage this handle alone uses. Elements are 80 bytes apart, so index 3 lies 240 bytes past
    /// the data pointer.
    /// </summary>
    internal static OdDgMeshFaceLoops.FacePoint* GetMeshFacePoint(ElementBufferHandle* a, uint index)
    {
        CheckElementIndex(a, index);
        EnsureUniqueElementBuffer(a);
        OdDgMeshFaceLoops.FacePoint* b = (OdDgMeshFaceLoops.FacePoint*)(*(long*)a + (long)((ulong)index * 80uL));
        return b;
    }

    internal static OdDgMeshFaceLoops* GetMeshFaceLoops(NativeBlock114* a)
    {
        OdDgMeshFaceLoops* b = (OdDgMeshFaceLoops*)*(long*)a;
        return b;
    }

    internal static OdDgMeshFaceLoops* PeekMeshFaceLoops(NativeBlock114* a)
    {
        OdDgMeshFaceLoops* b = (OdDgMeshFaceLoops*)*(long*)a;
        return b;
    }

    internal static void ResetMeshFaceLoops(NativeBlock114* a)
    {
        ReleaseMeshFaceLoops(a);
    }

    internal static NativeBlock114* AssignMeshFaceLoopsFromRx(NativeBlock114* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachMeshFaceLoops(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    /// <summary>
    /// Table getters below read the table pointer from the block's first 8 bytes, and each Reset
    /// hands the block to its own release call.
    /// </summary>
    internal static OdDgColorTable* GetColorTable(NativeBlock087* a)
    {
        OdDgColorTable* b = (OdDgColorTable*)*(long*)a;
        return b;
    }

    internal static void ResetColorTable(NativeBlock087* a)
    {
        ReleaseColorTable(a);
    }

    internal static OdDgTagDefinitionSetTable* GetTagDefinitionSetTable(NativeBlock136* a)
    {
        OdDgTagDefinitionSetTable* b = (OdDgTagDefinitionSetTable*)*(long*)a;
        return b;
    }

    internal static void ResetTagDefinitionSetTable(NativeBlock136* a)
    {
        ReleaseTagDefinitionSetTable(a);
    }

    internal static OdDgTagDefinitionSet* GetTagDefinitionSet(NativeBlock135* a)
    {
        OdDgTagDefinitionSet* b = (OdDgTagDefinitionSet*)*(long*)a;
        return b;
    }

    internal static void ResetTagDefinitionSet(NativeBlock135* a)
    {
        ReleaseTagDefinitionSet(a);
    }

    internal static NativeBlock135* AssignTagDefinitionSetFromRx(NativeBlock135* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachTagDefinitionSet(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static OdDgTagDefinition* GetTagDefinition(NativeBlock134* a)
    {
        OdDgTagDefinition* b = (OdDgTagDefinition*)*(long*)a;
        return b;
    }

    internal static void ResetTagDefinition(NativeBlock134* a)
    {
        ReleaseTagDefinition(a);
    }

    internal static void ResetSharedHandle(UIntBufferHandle* a)
    {
        ReleaseUIntBufferHeader(GetUIntBufferHeader(a));
    }

    /// <summary>
    /// a takes source's data pointer. Then source is repointed at the shared empty buffer and that
    /// buffer's header goes to ReleaseUIntBuffer, leaving source usable and empty.
    /// </summary>
    internal static UIntBufferHandle* MoveSharedHandle(UIntBufferHandle* a, UIntBufferHandle* source)
    {
        *(long*)a = *(long*)source;
        *(long*)source = GetUIntBufferData(EmptyUIntBuffer());
        ReleaseUIntBuffer(GetUIntBufferHeader(source));
        return a;
    }

    /// <summary>
    /// Both handles end up on the same buffer. ReleaseUIntBuffer is called on its header, which is
    /// looked up through a after the store.
    /// </summary>
    internal static UIntBufferHandle* AssignSharedHandle(UIntBufferHandle* a, UIntBufferHandle* source)
    {
        *(long*)a = *(long*)source;
        ReleaseUIntBuffer(GetUIntBufferHeader(a));
        return a;
    }

    internal static UIntBufferHandle* InitSharedHandle(UIntBufferHandle* a)
    {
        *(long*)a = GetUIntBufferData(EmptyUIntBuffer());
        ReleaseUIntBuffer(GetUIntBufferHeader(a));
        return a;
    }

    /// <summary>
    /// Returns whatever AppendUInt returns for adding *value to the buffer.
    /// </summary>
    internal static uint GetSharedHandleIndex(UIntBufferHandle* a, uint* value)
    {
        uint b = AppendUInt(a, value);
        return b;
    }

    internal static OdDgSharedCellDefinitionTable* GetSharedCellDefinitionTable(NativeBlock131* a)
    {
        OdDgSharedCellDefinitionTable* b = (OdDgSharedCellDefinitionTable*)*(long*)a;
        return b;
    }

    internal static void ResetSharedCellDefinitionTable(NativeBlock131* a)
    {
        ReleaseSharedCellDefinitionTable(a);
    }

    internal static OdDgSharedCellDefinition* GetSharedCellDefinition(NativeGate* a)
    {
        OdDgSharedCellDefinition* b = (OdDgSharedCellDefinition*)*(long*)a;
        return b;
    }

    internal static OdDgSharedCellDefinition* PeekSharedCellDefinition(NativeGate* a)
    {
        OdDgSharedCellDefinition* b = (OdDgSharedCellDefinition*)*(long*)a;
        return b;
    }

    /// <summary>
    /// Goes through SetSharedCellDefinition with no explicit reset. AttachSharedCellDefinitionBase,
    /// below, resets the slot first and then attaches.
    /// </summary>
    internal static NativeGate* AssignSharedCellDefinitionFromBase(NativeGate* a, OdBaseObjectPtr* pObject)
    {
        SetSharedCellDefinition(a, GetRxObject(pObject));
        NativeGate* b = a;
        return b;
    }

    internal static NativeGate* AssignSharedCellDefinition(NativeGate* a, NativeGate* pObject)
    {
        SetSharedCellDefinition(a, ReadSharedCellDefinition(pObject));
        NativeGate* b = a;
        return b;
    }

    internal static void ResetSharedCellDefinition(NativeGate* a)
    {
        ReleaseSharedCellDefinition(a);
    }

    internal static NativeGate* AttachSharedCellDefinitionBase(NativeGate* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachSharedCellDefinition(a, GetRxObject(pObject));
        return a;
    }

    internal static NativeGate* AttachSharedCellDefinitionRx(NativeGate* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachSharedCellDefinition(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    /// <summary>
    /// Shares pObject's definition with a: the pointer is stored, then AddRefSharedCellDefinition
    /// adds a reference for a.
    /// </summary>
    internal static NativeGate* CopySharedCellDefinitionRef(NativeGate* a, NativeGate* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)ReadSharedCellDefinitionHandle(pObject));
        AddRefSharedCellDefinition(a);
        return a;
    }

    /// <summary>
    /// Puts the slot into its reset state through ResetBaseObjectPtr and returns it for chaining.
    /// </summary>
    internal static NativeGate* InitSharedCellDefinitionRef(NativeGate* a)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        return a;
    }

    internal static OdDgViewGroupTable* GetViewGroupTable(RxObjectHandleB* a)
    {
        OdDgViewGroupTable* b = (OdDgViewGroupTable*)*(long*)a;
        return b;
    }

    internal static void ResetViewGroupTable(RxObjectHandleB* a)
    {
        ReleaseViewGroupTable(a);
    }

    internal static OdDgViewGroup* GetViewGroup(RxObjectHandleC* a)
    {
        OdDgViewGroup* b = (OdDgViewGroup*)*(long*)a;
        return b;
    }

    internal static void ResetViewGroup(RxObjectHandleC* a)
    {
        ReleaseViewGroup(a);
    }

    /// <summary>
    /// Stores pObject and then adds a reference. The overload taking an OdRxObjMod stores the same
    /// pointer without the AddRefViewGroup call.
    /// </summary>
    internal static RxObjectHandleC* AssignViewGroup(RxObjectHandleC* a, OdDgViewGroup* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
        AddRefViewGroup(a);
        return a;
    }

    internal static RxObjectHandleC* AssignViewGroupWithMod(RxObjectHandleC* a, OdDgViewGroup* pObject, OdRxObjMod mode)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
        return a;
    }

    internal static OdDgView* GetView(RxObjectHandleD* a)
    {
        OdDgView* b = (OdDgView*)*(long*)a;
        return b;
    }

    internal static void ResetView(RxObjectHandleD* a)
    {
        ReleaseView(a);
    }

    internal static RxObjectHandleD* AssignView(RxObjectHandleD* a, OdDgView* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
        AddRefView(a);
        return a;
    }

    /// <summary>
    /// Like AssignViewWithMod's group counterpart, this stores pObject without the AddRefView call
    /// that AssignView makes.
    /// </summary>
    internal static RxObjectHandleD* AssignViewWithMod(RxObjectHandleD* a, OdDgView* pObject, OdRxObjMod mode)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
        return a;
    }

    internal static OdDgRegAppTable* GetRegAppTable(NativeBlock127* a)
    {
        OdDgRegAppTable* b = (OdDgRegAppTable*)*(long*)a;
        return b;
    }

    internal static void ResetRegAppTable(NativeBlock127* a)
    {
        ReleaseRegAppTable(a);
    }

    internal static OdDgTextStyleTable* GetTextStyleTable(RxObjectHandleJ* a)
    {
        OdDgTextStyleTable* b = (OdDgTextStyleTable*)*(long*)a;
        return b;
    }

    internal static void ResetTextStyleTable(RxObjectHandleJ* a)
    {
        ReleaseTextStyleTable(a);
    }

    internal static OdDgFontTable* GetFontTable(NativeKey* a)
    {
        OdDgFontTable* b = (OdDgFontTable*)*(long*)a;
        return b;
    }

    internal static void ResetFontTable(NativeKey* a)
    {
        ReleaseFontTable(a);
    }

    /// <summary>
    /// Shares pObject's font table with a and adds a reference for a; pObject keeps its own.
    /// </summary>
    internal static NativeKey* CopyFontTableRef(NativeKey* a, NativeKey* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)ReadFontTable(pObject));
        AddRefFontTable(a);
        return a;
    }

    internal static OdDgLevelTable* GetLevelTable(NativeBlock105* a)
    {
        OdDgLevelTable* b = (OdDgLevelTable*)*(long*)a;
        return b;
    }

    internal static OdDgLevelTable* PeekLevelTable(NativeBlock105* a)
    {
        OdDgLevelTable* b = (OdDgLevelTable*)*(long*)a;
        return b;
    }

    internal static void ResetLevelTable(NativeBlock105* a)
    {
        ReleaseLevelTable(a);
    }

    internal static OdDgFontTableRecord* GetFontTableRecord(NativeBlock100* a)
    {
        OdDgFontTableRecord* b = (OdDgFontTableRecord*)*(long*)a;
        return b;
    }

    /// <summary>
    /// Uses SetFontTableRecord with no preceding reset, unlike AssignFontTableRecordFromRx, which
    /// resets first and then attaches.
    /// </summary>
    internal static NativeBlock100* AssignFontTableRecordFromBase(NativeBlock100* a, OdBaseObjectPtr* pObject)
    {
        SetFontTableRecord(a, GetRxObject(pObject));
        NativeBlock100* b = a;
        return b;
    }

    internal static NativeBlock100* AssignFontTableRecord(NativeBlock100* a, NativeBlock100* pObject)
    {
        SetFontTableRecord(a, ReadFontTableRecord(pObject));
        NativeBlock100* b = a;
        return b;
    }

    internal static void ResetFontTableRecord(NativeBlock100* a)
    {
        ReleaseFontTableRecord(a);
    }

    internal static NativeBlock100* AssignFontTableRecordFromRx(NativeBlock100* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachFontTableRecord(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static NativeBlock100* InitFontTableRecord(NativeBlock100* a)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        return a;
    }

    internal static OdDgTextStyleTableRecord* GetTextStyleRecord(TextStyleHandle* a)
    {
        OdDgTextStyleTableRecord* b = (OdDgTextStyleTableRecord*)*(long*)a;
        return b;
    }

    internal static OdDgTextStyleTableRecord* PeekTextStyleRecord(TextStyleHandle* a)
    {
        OdDgTextStyleTableRecord* b = (OdDgTextStyleTableRecord*)*(long*)a;
        return b;
    }

    /// <summary>
    /// Same set-without-reset path as the font record version; the Attach variants below reset the
    /// slot before attaching.
    /// </summary>
    internal static TextStyleHandle* AssignTextStyleRecordFromBase(TextStyleHandle* a, OdBaseObjectPtr* pObject)
    {
        SetTextStyleRecord(a, GetRxObject(pObject));
        TextStyleHandle* b = a;
        return b;
    }

    internal static TextStyleHandle* AssignTextStyleRecord(TextStyleHandle* a, TextStyleHandle* pObject)
    {
        SetTextStyleRecord(a, ReadTextStyleRecord(pObject));
        TextStyleHandle* b = a;
        return b;
    }

    internal static void ResetTextStyleRecord(TextStyleHandle* a)
    {
        ReleaseTextStyleRecord(a);
    }

    internal static TextStyleHandle* AttachTextStyleRecordBase(TextStyleHandle* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachTextStyleRecord(a, GetRxObject(pObject));
        return a;
    }

    internal static TextStyleHandle* AttachTextStyleRecordRx(TextStyleHandle* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachTextStyleRecord(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static TextStyleHandle* InitTextStyleRecord(TextStyleHandle* a)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        return a;
    }

    internal static OdDgLevelTableRecord* PeekLevelRecord(NativeBlock106* a)
    {
        OdDgLevelTableRecord* b = (OdDgLevelTableRecord*)*(long*)a;
        return b;
    }

    /// <summary>
    /// Stores through SetLevelRecord; AssignLevelFromRx instead resets the slot and attaches
    /// through AttachLevel.
    /// </summary>
    internal static NativeBlock106* AssignLevelRecordFromBase(NativeBlock106* a, OdBaseObjectPtr* pObject)
    {
        SetLevelRecord(a, GetRxObject(pObject));
        NativeBlock106* b = a;
        return b;
    }

    internal static NativeBlock106* AssignLevelRecord(NativeBlock106* a, NativeBlock106* pObject)
    {
        SetLevelRecord(a, ReadLevelRecord2(pObject));
        NativeBlock106* b = a;
        return b;
    }

    internal static NativeBlock106* AssignLevelFromRx(NativeBlock106* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachLevel(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    /// <summary>
    /// Resets the level slot and returns it for chaining.
    /// </summary>
    internal static NativeBlock106* InitLevel(NativeBlock106* a)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        return a;
    }

    internal static OdDgComplexString* GetComplexString(NativeBlock089* a)
    {
        OdDgComplexString* b = (OdDgComplexString*)*(long*)a;
        return b;
    }

    internal static void ResetComplexString(NativeBlock089* a)
    {
        ReleaseComplexString(a);
    }

    internal static NativeBlock089* AssignComplexStringFromBase(NativeBlock089* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachComplexString(a, GetRxObject(pObject));
        return a;
    }

    internal static NativeBlock089* AssignComplexStringFromRx(NativeBlock089* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachComplexString(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static OdDgCellHeader3d* GetCellHeader3d(NativeBlock086* a)
    {
        OdDgCellHeader3d* b = (OdDgCellHeader3d*)*(long*)a;
        return b;
    }

    internal static OdDgCellHeader3d* PeekCellHeader3d(NativeBlock086* a)
    {
        OdDgCellHeader3d* b = (OdDgCellHeader3d*)*(long*)a;
        return b;
    }

    internal static void ResetCellHeader3d(NativeBlock086* a)
    {
        ReleaseCellHeader3d(a);
    }

    /// <summary>
    /// Reset-then-attach, with the object extracted through GetRxObject; the Rx overload below uses
    /// GetRxObjectFromPtr.
    /// </summary>
    internal static NativeBlock086* AssignCellHeaderFromBase(NativeBlock086* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachCellHeader3d(a, GetRxObject(pObject));
        return a;
    }

    internal static NativeBlock086* AssignCellHeaderFromRx(NativeBlock086* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachCellHeader3d(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    internal static OdDgText3d* GetText3d(NativeBlock138* a)
    {
        OdDgText3d* b = (OdDgText3d*)*(long*)a;
        return b;
    }

    internal static OdDgText3d* PeekText3d(NativeBlock138* a)
    {
        OdDgText3d* b = (OdDgText3d*)*(long*)a;
        return b;
    }

    internal static void ResetText3d(NativeBlock138* a)
    {
        ReleaseText3d(a);
    }

    internal static NativeBlock138* AssignText3dFromRx(NativeBlock138* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        AttachText3d(a, GetRxObjectFromPtr(pObject));
        return a;
    }

    /// <summary>
    /// Like the other getters, returns the stored pointer from the first 8 bytes without adding a
    /// reference.
    /// </summary>
    internal static OdDgLine3d* GetLine3d(NativeBlock108* a)
    {
        OdDgLine3d* b = (OdDgLine3d*)*(long*)a;
        return b;
    }
}
