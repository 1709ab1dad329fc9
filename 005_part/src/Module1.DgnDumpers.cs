/*
 * Low-level interop helpers on Module1 that work directly on native memory through raw pointers.
 * String elements (8-byte slots) and paper-info elements (72-byte slots) are built in storage the
 * caller already owns, and later torn down in that same storage. Native buffers get index, empty
 * and capacity checks, and many typed smart-pointer handles get read, assign and release wrappers.
 * The typed dumper releases all funnel into one release routine. A few helpers reinterpret
 * geometry pointers without copying, keep a managed vdEntities behind a GCHandle stored in native
 * memory, or work out text-size and ellipse-angle values. A GCHandle slot must be filled by one of
 * the Alloc helpers before it is read, retargeted or assigned to, and FreeEntitiesHandle ends its
 * life.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;


internal partial class Module1
{
    /// <summary>
    /// Builds a string element in place: PlacementAllocate hands back the 8-byte slot at pElement,
    /// and ect fills it from value after value goes through PassThroughStringArg. Nothing here
    /// allocates or frees the slot itself. ReleaseStringElement is the matching teardown on the
    /// same 8-byte slot.
    /// </summary>
    internal static unsafe void CopyStringInto(OdString* pElement, OdString* value)
    {
        ect((OdString*)PlacementAllocate(8ul, (void*)pElement), PassThroughStringArg(value));
    }
    /// <summary>
    /// Same in-place construction into the 8-byte slot as CopyStringInto, except that ect receives
    /// value directly instead of through PassThroughStringArg.
    /// </summary>
    internal static unsafe void PlaceStringReference(OdString* pElement, OdString* value)
    {
        ect((OdString*)PlacementAllocate(8ul, (void*)pElement), value);
    }
    /// <summary>
    /// Only dest, source and len reach joi; the buffer handle a is not read.
    /// </summary>
    internal static unsafe void CopyPaperInfoRange(PaperBufferHandle* a, OdDbPlotSettingsValidatorPE.psvPaperInfo* dest, OdDbPlotSettingsValidatorPE.psvPaperInfo* source, uint len)
    {
        joi(dest, source, len);
    }
    /// <summary>
    /// String counterpart of CopyPaperInfoRange: dest, source and len go to jon, and a is not read.
    /// </summary>
    internal static unsafe void CopyStringRange(StringBufferHandle* a, OdString* dest, OdString* source, uint len)
    {
        jon(dest, source, len);
    }
    /// <summary>
    /// Returns true only when i is below jmr(a). Because i is unsigned there is no negative case:
    /// with jmr(a) = 3, indices 0, 1 and 2 pass and 3 fails. The int flag c is then turned into the
    /// bool result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIndexInRange(PaperBufferHandle* a, uint i)
    {
        int c;
        if (i < jmr(a))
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
    /// <summary>
    /// Returns true when jmb(a) is zero. This reads jmb, while IsIndexInRange compares against jmr,
    /// so the two checks use different values from the handle.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEmpty(PaperBufferHandle* a)
    {
        int c;
        if (jmb(a) == 0u)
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
    /// <summary>
    /// Run before writing len elements. A buffer that IsPaperBufferShared reports as shared always
    /// goes to jmt, whatever len is, and may_use_realloc is forced to false. An unshared buffer
    /// reaches jmt only when len exceeds jno(a), and then the caller's flag is kept. Example: with
    /// jno(a) = 10, len 8 makes no call and len 12 calls jmt(a, 12, may_use_realloc, false, true).
    /// </summary>
    internal static unsafe void EnsureCapacity(PaperBufferHandle* a, uint len, [MarshalAs(UnmanagedType.U1)] bool may_use_realloc)
    {
        if (IsPaperBufferShared(a))
        {
            jmt(a, len, false, false, true);
        }
        else
        {
            if (len > jno(a))
            {
                jmt(a, len, may_use_realloc, false, true);
            }
        }
    }
    /// <summary>
    /// Returns the constant false; no input or state changes it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool FalseFlag()
    {
        bool a = false;
        return a;
    }
    /// <summary>
    /// Calls DeletePaperInfo with flag 0. hep still runs on the element, but bit 0 is clear, so the
    /// 72-byte block is never passed to delete and stays with its owner.
    /// </summary>
    internal static unsafe void ReleasePaperInfo(OdDbPlotSettingsValidatorPE.psvPaperInfo* pObject)
    {
        DeletePaperInfo(pObject, 0u);
        pObject = (OdDbPlotSettingsValidatorPE.psvPaperInfo*)(0L);
    }
    /// <summary>
    /// Reads the first pointer-sized field of the handle as an OdString*, but only when jmf(a) is
    /// non-zero. Otherwise it returns null, so callers must check the result before dereferencing
    /// it.
    /// </summary>
    internal static unsafe OdString* GetFirstString(StringBufferHandle* a)
    {
        long c;
        if (jmf(a) != 0u)
        {
            c = (long)(*(OdString**)a);
        }
        else
        {
            c = (long)((OdString*)(0L));
        }
        OdString* b = (OdString*)c;
        return b;
    }
    /// <summary>
    /// Same logic as GetFirstString: the same jmf(a) gate, the same stored pointer, and null when
    /// jmf(a) is zero.
    /// </summary>
    internal static unsafe OdString* PeekFirstString(StringBufferHandle* a)
    {
        long c;
        if (jmf(a) != 0u)
        {
            c = (long)(*(OdString**)a);
        }
        else
        {
            c = (long)((OdString*)(0L));
        }
        OdString* b = (OdString*)c;
        return b;
    }
    /// <summary>
    /// Returns true only when i is below jmf(a), the same value that gates GetFirstString. When
    /// jmf(a) is 0, every index fails and GetFirstString returns null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsStringIndexValid(StringBufferHandle* a, uint i)
    {
        int c;
        if (i < jmf(a))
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
    /// <summary>
    /// Returns true when jmh(a) is zero. It reads jmh, not the jmf value that IsStringIndexValid
    /// and GetFirstString use.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsStringEmpty(StringBufferHandle* a)
    {
        int c;
        if (jmh(a) == 0u)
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
    /// <summary>
    /// String mirror of EnsureCapacity. A buffer that IsStringBufferShared reports as shared always
    /// goes to jnb with realloc disallowed. An unshared one calls jnb only when len exceeds jmx(a),
    /// passing the caller's flag. Example: with jmx(a) = 4, len 4 makes no call and len 5 calls
    /// jnb(a, 5, may_use_realloc, false, true).
    /// </summary>
    internal static unsafe void EnsureStringCapacity(StringBufferHandle* a, uint len, [MarshalAs(UnmanagedType.U1)] bool may_use_realloc)
    {
        if (IsStringBufferShared(a))
        {
            jnb(a, len, false, false, true);
        }
        else
        {
            if (len > jmx(a))
            {
                jnb(a, len, may_use_realloc, false, true);
            }
        }
    }
    /// <summary>
    /// Returns the constant false, exactly like FalseFlag.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool FalseMarker()
    {
        bool a = false;
        return a;
    }
    /// <summary>
    /// Always runs hep on the element, then frees the 72-byte block only when bit 0 of A_0 is set.
    /// A_0 = 0 or 2 keeps the memory; A_0 = 1 or 3 frees it. The original address is returned
    /// either way, so after a freeing call the result must not be dereferenced. The 72-byte size
    /// matches the placement helpers below.
    /// </summary>
    internal static unsafe void* DeletePaperInfo(OdDbPlotSettingsValidatorPE.psvPaperInfo* a, uint A_0)
    {
        hep(a);
        if ((A_0 & 1u) != 0u)
        {
            delete((void*)a, 72ul);
        }
        void* b = (void*)a;
        return b;
    }
    /// <summary>
    /// Returns _Arg unchanged; CopyPaperInfoInto uses it to hand the source pointer to ojc.
    /// </summary>
    internal static unsafe OdDbPlotSettingsValidatorPE.psvPaperInfo* PassPaperInfo(OdDbPlotSettingsValidatorPE.psvPaperInfo* _Arg)
    {
        OdDbPlotSettingsValidatorPE.psvPaperInfo* a = _Arg;
        return a;
    }
    /// <summary>
    /// Copy-constructs a paper-info element in place: PlacementAllocate yields the 72-byte slot at
    /// pElement, and ojc fills it from value.
    /// </summary>
    internal static unsafe void CopyPaperInfoInto(OdDbPlotSettingsValidatorPE.psvPaperInfo* pElement, OdDbPlotSettingsValidatorPE.psvPaperInfo* value)
    {
        ojc((OdDbPlotSettingsValidatorPE.psvPaperInfo*)PlacementAllocate(72ul, (void*)pElement), PassPaperInfo(value));
    }
    /// <summary>
    /// Constructs the 72-byte slot at pElement through the one-argument form of hej.
    /// InitPaperInfoFrom uses the two-argument form, which also takes a source element.
    /// </summary>
    internal static unsafe void ConstructPaperInfo(OdDbPlotSettingsValidatorPE.psvPaperInfo* pElement)
    {
        hej((OdDbPlotSettingsValidatorPE.psvPaperInfo*)PlacementAllocate(72ul, (void*)pElement));
    }
    /// <summary>
    /// Hands the handle straight to TryGetFrontString and adds no checks of its own.
    /// </summary>
    internal static unsafe OdString* GetStringBuffer(StringBufferHandle* a)
    {
        OdString* b = TryGetFrontString(a);
        return b;
    }
    /// <summary>
    /// Runs DestroyOdString on the string in the 8-byte slot at pElement. The slot memory is left
    /// to its owner, matching the in-place construction done by CopyStringInto and
    /// PlaceStringReference.
    /// </summary>
    internal static unsafe void ReleaseStringElement(OdString* pElement)
    {
        DestroyOdString((OdString*)PlacementAllocate(8ul, (void*)pElement));
    }
    internal static unsafe void InitPaperInfoFrom(OdDbPlotSettingsValidatorPE.psvPaperInfo* pElement, OdDbPlotSettingsValidatorPE.psvPaperInfo* value)
    {
        hej((OdDbPlotSettingsValidatorPE.psvPaperInfo*)PlacementAllocate(72ul, (void*)pElement), value);
    }
    /// <summary>
    /// Passes the same address to fag, reinterpreted as OdGiSubEntityTraitsDumper; no conversion or
    /// copy takes place.
    /// </summary>
    internal static unsafe void DisposeSubEntityTraits(Dgn_OdGiSubEntityTraitsDumper* a)
    {
        fag((OdGiSubEntityTraitsDumper*)a);
    }
    /// <summary>
    /// Writes objectId into the first pointer-sized field of the id and returns the same id so
    /// calls can chain. GetElementIdStub reads that field back.
    /// </summary>
    internal static unsafe OdDgElementId* SetElementId(OdDgElementId* a, OdDbStub* objectId)
    {
        *(OdDbStub**)a = objectId;
        return a;
    }
    /// <summary>
    /// Ignores the size and tag and returns _Where, so construction happens in storage the caller
    /// already holds.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, o.__clr_placement_new_t __unnamed002)
    {
        void* a = _Where;
        return a;
    }
    /// <summary>
    /// Matching placement delete. It does nothing, because the storage handed to PlacementNew is
    /// not owned here.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1, o.__clr_placement_new_t A_2)
    {
    }
    /// <summary>
    /// Computes the absolute value through labs.
    /// </summary>
    internal static int AbsoluteValue(int _X)
    {
        int a = labs(_X);
        return a;
    }
    /// <summary>
    /// VariantInit sets the VARIANT at a to an empty variant, and a is returned so the call can
    /// chain.
    /// </summary>
    internal static unsafe _variant_t* InitVariant(_variant_t* a)
    {
        VariantInit((tagVARIANT*)a);
        return a;
    }
    /// <summary>
    /// VariantClear releases whatever the variant holds and resets its type to empty.
    /// </summary>
    internal static unsafe void ClearVariant(_variant_t* a)
    {
        VariantClear((tagVARIANT*)a);
    }
    /// <summary>
    /// GetRxObject takes the object out of source, and hbv receives it together with the target
    /// pointer a. The same a is returned for chaining.
    /// </summary>
    internal static unsafe OdRxObjectPtr* AssignObjectPtr(OdRxObjectPtr* a, OdBaseObjectPtr* source)
    {
        hbv(a, GetRxObject(source));
        OdRxObjectPtr* b = a;
        return b;
    }
    /// <summary>
    /// Both this method and GetObjectPtrValue only read the first pointer-sized field of the smart
    /// pointer; neither makes any call on the object.
    /// </summary>
    internal static unsafe OdRxObject* GetObjectPtrTarget(OdRxObjectPtr* a)
    {
        OdRxObject* b = *(OdRxObject**)a;
        return b;
    }
    internal static unsafe OdRxObject* GetObjectPtrValue(OdRxObjectPtr* a)
    {
        OdRxObject* b = *(OdRxObject**)a;
        return b;
    }
    /// <summary>
    /// These are reinterpreting casts: the same memory is seen as a vector with no copy, so writes
    /// through the result change the point. AsVector3d and ToVector3d are identical.
    /// </summary>
    internal static unsafe OdGeVector3d* AsVector3d(OdGePoint3d* a)
    {
        OdGeVector3d* b = (OdGeVector3d*)a;
        return b;
    }
    internal static unsafe OdGeVector3d* ToVector3d(OdGePoint3d* a)
    {
        OdGeVector3d* b = (OdGeVector3d*)a;
        return b;
    }
    /// <summary>
    /// Two-dimensional version: an OdGePoint2d address is reused as an OdGeVector2d, with no copy.
    /// </summary>
    internal static unsafe OdGeVector2d* AsVector2d(OdGePoint2d* a)
    {
        OdGeVector2d* b = (OdGeVector2d*)a;
        return b;
    }
    /// <summary>
    /// Returns the start of the extents' storage, read as a point, without copying.
    /// ExtentsAsPoint2d does the same for 2D extents.
    /// </summary>
    internal static unsafe OdGePoint3d* ExtentsAsPoint3d(OdGeExtents3d* a)
    {
        OdGePoint3d* b = (OdGePoint3d*)a;
        return b;
    }
    /// <summary>
    /// Reads back the pointer that SetElementId stores in the id's first field.
    /// </summary>
    internal static unsafe OdDbStub* GetElementIdStub(OdDgElementId* a)
    {
        OdDbStub* b = *(OdDbStub**)a;
        return b;
    }
    internal static unsafe OdGePoint2d* ExtentsAsPoint2d(OdGeExtents2d* a)
    {
        OdGePoint2d* b = (OdGePoint2d*)a;
        return b;
    }
    /// <summary>
    /// Hands the object to lha. Every typed dumper release below ends here by way of ReleaseDumper.
    /// </summary>
    internal static unsafe void ReleaseRxObject(RxObjectHandle* a)
    {
        lha((OdRxObject*)a);
    }
    /// <summary>
    /// Adjusts text metrics in place; Ascent and TextBoxHeight are not read. Example: height 0,
    /// HeightMultiplier 2.5 and LengthMultiplier 5 give height 2.5 and a width factor of 2. Height
    /// 4 with LengthMultiplier 0 gives a factor of 0, which becomes 1.
    /// </summary>
    internal static unsafe void FixTextSize(double HeightMultiplier, double LengthMultiplier, double Ascent, double TextBoxHeight, double* height, double* withFactor)
    {
        // The height is fixed first so that a height within 1e-8 of zero is never used as the
        // divisor.
        if (AreEqual(*height, 0d, 1E-08d))
        {
            *height = HeightMultiplier;
        }
        *withFactor = LengthMultiplier / *height;
        // A width factor within 1e-8 of zero falls back to 1.
        if (AreEqual(*withFactor, 0d, 1E-08d))
        {
            *withFactor = 1d;
        }
    }
    /// <summary>
    /// Both methods return the static dmg class pointer. GetRxClassOf ignores its argument, so
    /// every dumper reports the same class.
    /// </summary>
    internal static unsafe OdRxClass* GetRxClass()
    {
        OdRxClass* a = dmg;
        return a;
    }
    internal static unsafe OdRxClass* GetRxClassOf(OdRxObject_Dumper* a)
    {
        OdRxClass* b = dmg;
        return b;
    }
    /// <summary>
    /// Passes the dumper and the requested protocol class to kbi and returns what it gives back.
    /// </summary>
    internal static unsafe OdRxObject* GetProtocolObject(OdRxObject_Dumper* a, OdRxClass* protocolClass)
    {
        OdRxObject* b = kbi(a, protocolClass);
        return b;
    }
    /// <summary>
    /// Casts the dumper to its handle form and calls ReleaseRxObject, which calls lha.
    /// </summary>
    internal static unsafe void ReleaseDumper(OdRxObject_Dumper* a)
    {
        ReleaseRxObject((RxObjectHandle*)a);
    }
    /// <summary>
    /// Each typed release from here through ReleaseDgProxyElementDumper only casts its dumper to
    /// OdRxObject_Dumper and calls ReleaseDumper. They differ only in parameter type, and all end
    /// at lha.
    /// </summary>
    internal static unsafe void ReleaseDgDatabaseDumper(OdDgDatabase_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgModelDumper(OdDgModel_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgLine2dDumper(OdDgLine2d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgLine3dDumper(OdDgLine3d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgLineString2dDumper(OdDgLineString2d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgLineString3dDumper(OdDgLineString3d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgText2dDumper(OdDgText2d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgText3dDumper(OdDgText3d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgTextNode2dDumper(OdDgTextNode2d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgTextNode3dDumper(OdDgTextNode3d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgShape2dDumper(OdDgShape2d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgShape3dDumper(OdDgShape3d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgCurve2dDumper(OdDgCurve2d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgCurve3dDumper(OdDgCurve3d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgEllipse2dDumper(OdDgEllipse2d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgEllipse3dDumper(OdDgEllipse3d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgArc2dDumper(OdDgArc2d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgArc3dDumper(OdDgArc3d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgConeDumper(OdDgCone_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgComplexStringDumper(OdDgComplexString_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgComplexShapeDumper(OdDgComplexShape_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgPointString2dDumper(OdDgPointString2d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgPointString3dDumper(OdDgPointString3d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgDimensionDumper(OdDgDimension_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgMultilineDumper(OdDgMultiline_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgBSplineCurve2dDumper(OdDgBSplineCurve2d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgBSplineCurve3dDumper(OdDgBSplineCurve3d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgSurfaceDumper(OdDgSurface_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgSolidDumper(OdDgSolid_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgRasterAttachmentHeaderDumper(OdDgRasterAttachmentHeader_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgRasterHeader2dDumper(OdDgRasterHeader2d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgRasterHeader3dDumper(OdDgRasterHeader3d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgRasterComponentDumper(OdDgRasterComponent_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgTagElementDumper(OdDgTagElement_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgCellHeader2dDumper(OdDgCellHeader2d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgCellHeader3dDumper(OdDgCellHeader3d_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgBSplineSurfaceDumper(OdDgBSplineSurface_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgLevelTableDumper(OdDgLevelTable_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgLevelTableRecordDumper(OdDgLevelTableRecord_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgLineStyleTableDumper(OdDgLineStyleTable_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgLineStyleTableRecordDumper(OdDgLineStyleTableRecord_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgTextStyleTableDumper(OdDgTextStyleTable_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgTextStyleTableRecordDumper(OdDgTextStyleTableRecord_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgDimStyleTableDumper(OdDgDimStyleTable_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgDimStyleTableRecordDumper(OdDgDimStyleTableRecord_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgRegAppTableDumper(OdDgRegAppTable_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgRegAppTableRecordDumper(OdDgRegAppTableRecord_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgViewGroupTableDumper(OdDgViewGroupTable_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgViewGroupDumper(OdDgViewGroup_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgViewDumper(OdDgView_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgNamedViewTableDumper(OdDgNamedViewTable_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgSharedCellDefinitionTableDumper(OdDgSharedCellDefinitionTable_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgSharedCellDefinitionDumper(OdDgSharedCellDefinition_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgSharedCellReferenceDumper(OdDgSharedCellReference_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgReferenceHeaderDumper(OdDgReferenceHeader_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgMeshFaceLoopsDumper(OdDgMeshFaceLoops_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgMeshPointCloudDumper(OdDgMeshPointCloud_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgMeshTriangleListDumper(OdDgMeshTriangleList_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgMeshQuadListDumper(OdDgMeshQuadList_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgMeshTriangleGridDumper(OdDgMeshTriangleGrid_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgMeshQuadGridDumper(OdDgMeshQuadGrid_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    internal static unsafe void ReleaseDgProxyElementDumper(OdDgProxyElement_Dumper* a)
    {
        ReleaseDumper((OdRxObject_Dumper*)a);
    }
    /// <summary>
    /// Only ReleaseHaObject(element) runs here. dumper and primary are not read, so nothing is
    /// written into primary.
    /// </summary>
    internal static unsafe void DumpLinkages(OdRxObject_Dumper* dumper, vdPrimary primary, ElementHandle* element)
    {
        ReleaseHaObject(element);
    }
    /// <summary>
    /// Treats the elliptical arc as its OdGeCurve2d base and passes it to ReleaseCurve2d, which
    /// hands it to mmd as an OdGeEntity2d.
    /// </summary>
    internal static unsafe void ReleaseEllipArc2d(OdGeEllipArc2d* a)
    {
        ReleaseCurve2d((OdGeCurve2d*)a);
    }
    internal static unsafe void ReleaseCurve2d(OdGeCurve2d* a)
    {
        mmd((OdGeEntity2d*)a);
    }
    /// <summary>
    /// Turns an ellipse's start parameter and sweep into two angles. Each parameter t becomes the
    /// point (cos t · MajorLength, sin t · MinorLength), and GetAngle measures that point from the
    /// origin. Example: MajorLength 2, MinorLength 1, dgn_sang 0 and dgn_angw π/2 give a start
    /// point of (2, 0) and an end point of about (0, 1). dumper is not read.
    /// </summary>
    internal static unsafe void getellipseAngles(OdRxObject_Dumper* dumper, double MajorLength, double MinorLength, double dgn_sang, double dgn_angw, double* sang, double* eang)
    {
        // A negative sweep swaps the outputs. With dgn_sang 0 and dgn_angw −π/2, eang comes from
        // (2, 0) and sang from about (0, −1). sang therefore always comes from the smaller of the
        // two parameters; a zero sweep takes the first branch and gives equal angles.
        if (dgn_angw >= 0d)
        {
            *sang = GetAngle(0d, 0d, Math.Cos(dgn_sang) * MajorLength, Math.Sin(dgn_sang) * MinorLength);
            *eang = GetAngle(0d, 0d, Math.Cos(dgn_sang + dgn_angw) * MajorLength, Math.Sin(dgn_sang + dgn_angw) * MinorLength);
        }
        else
        {
            *eang = GetAngle(0d, 0d, Math.Cos(dgn_sang) * MajorLength, Math.Sin(dgn_sang) * MinorLength);
            *sang = GetAngle(0d, 0d, Math.Cos(dgn_sang + dgn_angw) * MajorLength, Math.Sin(dgn_sang + dgn_angw) * MinorLength);
        }
    }
    /// <summary>
    /// The body handle shows a pattern that many later typed handles repeat. Get reads the object
    /// pointer from the handle's first field, Release passes the handle to its own routine, and
    /// Assign binds a new object.
    /// </summary>
    internal static unsafe OdDbBody* GetBodyPointer(NativeBlock009* a)
    {
        OdDbBody* b = *(OdDbBody**)a;
        return b;
    }
    internal static unsafe void ReleaseBodyHandle(NativeBlock009* a)
    {
        khb(a);
    }
    /// <summary>
    /// Runs ResetBaseObjectPtr on the handle first, then gives khc the object that
    /// GetRxObjectFromPtr takes from pObject. a is returned for chaining.
    /// </summary>
    internal static unsafe NativeBlock009* AssignBodyHandle(NativeBlock009* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        khc(a, GetRxObjectFromPtr(pObject));
        return a;
    }
    internal static unsafe OdDgBRepEntityPE* GetBRepEntityPE(NativeBlock082* a)
    {
        OdDgBRepEntityPE* b = *(OdDgBRepEntityPE**)a;
        return b;
    }
    internal static unsafe void ReleaseBRepEntityPE(NativeBlock082* a)
    {
        khd(a);
    }
    /// <summary>
    /// Raw-pointer variant: after the reset, pObject goes straight to khe with no
    /// GetRxObjectFromPtr step.
    /// </summary>
    internal static unsafe NativeBlock082* AssignBRepEntityPE(NativeBlock082* a, OdRxObject* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        khe(a, pObject);
        return a;
    }
    internal static unsafe OdDgModel_Dumper* GetModelDumper(NativeBlock120* a)
    {
        OdDgModel_Dumper* b = *(OdDgModel_Dumper**)a;
        return b;
    }
    internal static unsafe void ReleaseModelHandle(NativeBlock120* a)
    {
        khf(a);
    }
    /// <summary>
    /// The source is an OdBaseObjectPtr, so GetRxObject unwraps it instead of GetRxObjectFromPtr.
    /// </summary>
    internal static unsafe NativeBlock120* AssignModelHandle(NativeBlock120* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        khg(a, GetRxObject(pObject));
        return a;
    }
    internal static unsafe OdGiContextForDgDatabase* GetGiContext(GiContextHandle* a)
    {
        OdGiContextForDgDatabase* b = *(OdGiContextForDgDatabase**)a;
        return b;
    }
    /// <summary>
    /// Identical read to GetGiContext.
    /// </summary>
    internal static unsafe OdGiContextForDgDatabase* PeekGiContext(GiContextHandle* a)
    {
        OdGiContextForDgDatabase* b = *(OdGiContextForDgDatabase**)a;
        return b;
    }
    internal static unsafe void ReleaseGiContext(GiContextHandle* a)
    {
        khh(a);
    }
    internal static unsafe GiContextHandle* AssignGiContext(GiContextHandle* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        khi(a, GetRxObjectFromPtr(pObject));
        return a;
    }
    /// <summary>
    /// Same reset-then-bind order as the other base-pointer assigns, with jbi doing the binding.
    /// </summary>
    internal static unsafe NativeBlock104* AssignLevelFilterBase(NativeBlock104* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        jbi(a, GetRxObject(pObject));
        return a;
    }
    /// <summary>
    /// Raw-pointer assign with no reset: SetBaseObjectPtr stores pObject in the handle, then khj
    /// runs on the handle alone.
    /// </summary>
    internal static unsafe NativeBlock104* AssignLevelMask(NativeBlock104* a, OdDgLevelMask* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
        khj(a);
        return a;
    }
    /// <summary>
    /// Stores the pointer with SetBaseObjectPtr and stops there, so unlike AssignLevelMask it makes
    /// no khj call. The modifier argument is not read.
    /// </summary>
    internal static unsafe NativeBlock104* AssignLevelMaskWithMod(NativeBlock104* a, OdDgLevelMask* pObject, OdRxObjMod __unnamed001)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
        return a;
    }
    internal static unsafe OdDgPropertyValue* GetPropertyValue(PropertyHandle* a)
    {
        OdDgPropertyValue* b = *(OdDgPropertyValue**)a;
        return b;
    }
    internal static unsafe PropertyHandle* AssignPropertyValue(PropertyHandle* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        khk(a, GetRxObjectFromPtr(pObject));
        return a;
    }
    /// <summary>
    /// The handle's first 8 bytes hold a GCHandle's IntPtr; turning it back into a GCHandle and
    /// reading Target yields the vdEntities. A slot made by AllocEmptyEntitiesHandle gives null.
    /// After FreeEntitiesHandle the stored value is zero, and converting IntPtr.Zero to a GCHandle
    /// throws InvalidOperationException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe vdEntities GetEntitiesFromHandle(EntitiesHandle* a)
    {
        vdEntities b;
        IntPtr c = new IntPtr(*(long*)a);
        GCHandle e = (GCHandle)c;
        b = (vdEntities)e.Target;
        return b;
    }
    /// <summary>
    /// Same read as GetEntitiesFromHandle.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe vdEntities PeekEntitiesFromHandle(EntitiesHandle* a)
    {
        vdEntities b;
        IntPtr c = new IntPtr(*(long*)a);
        GCHandle e = (GCHandle)c;
        b = (vdEntities)e.Target;
        return b;
    }
    /// <summary>
    /// Copies r's current target into a's existing GCHandle instead of allocating a new one, so a
    /// must already hold a live handle. Afterwards both slots refer to one vdEntities through
    /// separate handles, and each still needs its own FreeEntitiesHandle. Setting Target on the
    /// local GCHandle value updates the runtime's slot, because the struct only wraps the handle
    /// value.
    /// </summary>
    internal static unsafe EntitiesHandle* AssignEntitiesHandle(EntitiesHandle* a, EntitiesHandle* r)
    {
        vdEntities b = null;
        b = PeekEntitiesFromHandle(r);
        EntitiesHandle* c;
        IntPtr e = new IntPtr(*(long*)a);
        GCHandle h = (GCHandle)e;
        h.Target = (object)b;
        c = a;
        return c;
    }
    /// <summary>
    /// Points a's existing handle at t in place. Like AssignEntitiesHandle, it needs a slot that
    /// already holds a live handle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe EntitiesHandle* SetEntitiesHandleTarget(EntitiesHandle* a, vdEntities t)
    {
        EntitiesHandle* b;
        IntPtr c = new IntPtr(*(long*)a);
        GCHandle e = (GCHandle)c;
        e.Target = (object)t;
        b = a;
        return b;
    }
    /// <summary>
    /// Freeing the GCHandle ends its hold on the vdEntities. Zeroing the stored value makes the
    /// slot read as empty, so a second call fails on the IntPtr.Zero conversion.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeEntitiesHandle(EntitiesHandle* a)
    {
        IntPtr b = new IntPtr(*(long*)a);
        GCHandle c = (GCHandle)b;
        c.Free();
        *(long*)a = 0L;
    }
    /// <summary>
    /// Allocates a normal GCHandle, which keeps t from being collected until the handle is freed.
    /// The handle value is written as a 64-bit integer over the first 8 bytes of a, replacing
    /// whatever was there.
    /// </summary>
    internal static unsafe EntitiesHandle* AllocEntitiesHandle(EntitiesHandle* a, vdEntities t)
    {
        IntPtr b = (IntPtr)GCHandle.Alloc((object)t);
        *(long*)a = (long)((long)b.ToPointer());
        return a;
    }
    /// <summary>
    /// Same as AllocEntitiesHandle but with a null target. This gives a valid slot that
    /// SetEntitiesHandleTarget or AssignEntitiesHandle can fill later.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe EntitiesHandle* AllocEmptyEntitiesHandle(EntitiesHandle* a)
    {
        IntPtr b = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)a = (long)((long)b.ToPointer());
        return a;
    }
    /// <summary>
    /// Reads the dumper pointer from the handle's first field.
    /// </summary>
    internal static unsafe OdRxObject_Dumper* GetRxObjectDumper(RxDumperHandle* a)
    {
        OdRxObject_Dumper* b = *(OdRxObject_Dumper**)a;
        return b;
    }
    /// <summary>
    /// Passes the unwrapped object to AssignRxObjectOwner directly, with no ResetBaseObjectPtr
    /// step, unlike the reset-then-bind helpers.
    /// </summary>
    internal static unsafe RxDumperHandle* AssignRxDumperBase(RxDumperHandle* a, OdBaseObjectPtr* pObject)
    {
        AssignRxObjectOwner(a, GetRxObject(pObject));
        RxDumperHandle* b = a;
        return b;
    }
    internal static unsafe void ReleaseRxDumper(RxDumperHandle* a)
    {
        khl(a);
    }
    internal static unsafe RxDumperHandle* AssignRxDumperPtr(RxDumperHandle* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        khn(a, GetRxObjectFromPtr(pObject));
        return a;
    }
    /// <summary>
    /// SetBaseObjectPtr stores the dumper, then kho runs on the handle.
    /// </summary>
    internal static unsafe RxDumperHandle* AssignRxDumperObject(RxDumperHandle* a, OdRxObject_Dumper* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
        kho(a);
        return a;
    }
    /// <summary>
    /// Stores the pointer without the kho call that AssignRxDumperObject makes. The modifier is not
    /// read.
    /// </summary>
    internal static unsafe RxDumperHandle* AssignRxDumperObjectWithMod(RxDumperHandle* a, OdRxObject_Dumper* pObject, OdRxObjMod __unnamed001)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
        return a;
    }
    /// <summary>
    /// Only runs ResetBaseObjectPtr and returns the same handle.
    /// </summary>
    internal static unsafe RxDumperHandle* ResetRxDumper(RxDumperHandle* a)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        return a;
    }
    internal static unsafe void ReleaseEcHandle(NativeBlock128* a)
    {
        khp(a);
    }
    internal static unsafe NativeBlock128* AssignEcHandle(NativeBlock128* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        khq(a, GetRxObjectFromPtr(pObject));
        return a;
    }
    internal static unsafe void ReleaseEeHandle(NativeBlock084* a)
    {
        khr(a);
    }
    internal static unsafe NativeBlock084* AssignEeHandle(NativeBlock084* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        khs(a, GetRxObjectFromPtr(pObject));
        return a;
    }
    /// <summary>
    /// Reset-then-bind assign, with jbm binding the unwrapped object.
    /// </summary>
    internal static unsafe NativeFrame* AssignEfBase(NativeFrame* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        jbm(a, GetRxObject(pObject));
        return a;
    }
    /// <summary>
    /// Assignment from another frame handle: the object GetTagElement2 takes from pObject is stored
    /// with SetBaseObjectPtr, then khu runs on the target.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeFrame* AssignEfFrom(NativeFrame* a, NativeFrame* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)GetTagElement2(pObject));
        khu(a);
        return a;
    }
    internal static unsafe OdDgRasterComponent* GetRasterComponent(NativeBlock123* a)
    {
        OdDgRasterComponent* b = *(OdDgRasterComponent**)a;
        return b;
    }
    /// <summary>
    /// Binds a to pObject's raster component through khx with no ResetBaseObjectPtr first. This
    /// differs from AssignRasterComponent, which stores with SetBaseObjectPtr and then calls khy.
    /// </summary>
    internal static unsafe NativeBlock123* CopyRasterComponentRef(NativeBlock123* a, NativeBlock123* pObject)
    {
        khx(a, GetRasterComponent2(pObject));
        NativeBlock123* b = a;
        return b;
    }
    internal static unsafe void ReleaseRasterComponent(NativeBlock123* a)
    {
        khw(a);
    }
    internal static unsafe NativeBlock123* AssignRasterComponent(NativeBlock123* a, OdDgRasterComponent* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
        khy(a);
        return a;
    }
    /// <summary>
    /// Stores the component without the khy call; the modifier is not read.
    /// </summary>
    internal static unsafe NativeBlock123* AssignRasterComponentWithMod(NativeBlock123* a, OdDgRasterComponent* pObject, OdRxObjMod __unnamed001)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
        return a;
    }
    internal static unsafe NativeBlock123* ResetRasterComponent(NativeBlock123* a)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        return a;
    }
    internal static unsafe OdDgRasterHeader2d* GetRasterHeader2d(NativeBlock124* a)
    {
        OdDgRasterHeader2d* b = *(OdDgRasterHeader2d**)a;
        return b;
    }
    internal static unsafe void ReleaseRasterHeader2d(NativeBlock124* a)
    {
        khz(a);
    }
    internal static unsafe NativeBlock124* AssignRasterHeader2d(NativeBlock124* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        kia(a, GetRxObjectFromPtr(pObject));
        return a;
    }
    internal static unsafe OdDgArc2d* GetArc2d(NativeBlock079* a)
    {
        OdDgArc2d* b = *(OdDgArc2d**)a;
        return b;
    }
    internal static unsafe void ReleaseArc2d(NativeBlock079* a)
    {
        kib(a);
    }
    internal static unsafe NativeBlock079* AssignArc2d(NativeBlock079* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        kic(a, GetRxObjectFromPtr(pObject));
        return a;
    }
    internal static unsafe OdDgEllipse2d* GetEllipse2d(NativeBlock097* a)
    {
        OdDgEllipse2d* b = *(OdDgEllipse2d**)a;
        return b;
    }
    internal static unsafe void ReleaseEllipse2d(NativeBlock097* a)
    {
        kid(a);
    }
    internal static unsafe NativeBlock097* AssignEllipse2d(NativeBlock097* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        kie(a, GetRxObjectFromPtr(pObject));
        return a;
    }
    internal static unsafe OdDgShape3d* GetShape3d(NativeBlock130* a)
    {
        OdDgShape3d* b = *(OdDgShape3d**)a;
        return b;
    }
    internal static unsafe void ReleaseShape3d(NativeBlock130* a)
    {
        kif(a);
    }
    internal static unsafe NativeBlock130* AssignShape3d(NativeBlock130* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        kig(a, GetRxObjectFromPtr(pObject));
        return a;
    }
    internal static unsafe OdDgShape2d* GetShape2d(NativeBlock129* a)
    {
        OdDgShape2d* b = *(OdDgShape2d**)a;
        return b;
    }
    internal static unsafe void ReleaseShape2d(NativeBlock129* a)
    {
        kih(a);
    }
    internal static unsafe NativeBlock129* AssignShape2d(NativeBlock129* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        kii(a, GetRxObjectFromPtr(pObject));
        return a;
    }
    internal static unsafe OdDgText2d* GetText2d(NativeBlock137* a)
    {
        OdDgText2d* b = *(OdDgText2d**)a;
        return b;
    }
    internal static unsafe void ReleaseText2d(NativeBlock137* a)
    {
        kij(a);
    }
    internal static unsafe NativeBlock137* AssignText2d(NativeBlock137* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        kik(a, GetRxObjectFromPtr(pObject));
        return a;
    }
    /// <summary>
    /// Reset-then-bind assign, with jew binding the unwrapped object.
    /// </summary>
    internal static unsafe NativeBlock110* AssignElementBase(NativeBlock110* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        jew(a, GetRxObject(pObject));
        return a;
    }
    internal static unsafe OdDgLineString2d* GetLineString2d(NativeBlock109* a)
    {
        OdDgLineString2d* b = *(OdDgLineString2d**)a;
        return b;
    }
    internal static unsafe void ReleaseLineString2d(NativeBlock109* a)
    {
        kil(a);
    }
    /// <summary>
    /// Both line-string assigns bind through kim. They differ only in how the source is unwrapped:
    /// GetRxObject for an OdBaseObjectPtr and GetRxObjectFromPtr for an OdRxObjectPtr.
    /// </summary>
    internal static unsafe NativeBlock109* AssignLineString2dBase(NativeBlock109* a, OdBaseObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        kim(a, GetRxObject(pObject));
        return a;
    }
    internal static unsafe NativeBlock109* AssignLineString2dPtr(NativeBlock109* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        kim(a, GetRxObjectFromPtr(pObject));
        return a;
    }
    /// <summary>
    /// Stores the database pointer with SetBaseObjectPtr, then runs hrh on the handle.
    /// </summary>
    internal static unsafe NativeExtent* AssignDgDatabase(NativeExtent* a, OdDgDatabase* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
        hrh(a);
        return a;
    }
    internal static unsafe OdDgItemTypeXAttribute* GetItemTypeXAttribute(NativeBlock103* a)
    {
        OdDgItemTypeXAttribute* b = *(OdDgItemTypeXAttribute**)a;
        return b;
    }
    internal static unsafe void ReleaseItemTypeXAttribute(NativeBlock103* a)
    {
        kin(a);
    }
    internal static unsafe NativeBlock103* AssignItemTypeXAttribute(NativeBlock103* a, OdRxObjectPtr* pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr*)a);
        kio(a, GetRxObjectFromPtr(pObject));
        return a;
    }
    /// <summary>
    /// GetBinXmlItem and PeekBinXmlItem are identical reads of the first field; ReleaseBinXmlItem
    /// passes the handle to kip.
    /// </summary>
    internal static unsafe OdDgBinXMLItem* GetBinXmlItem(BinXmlHandle* a)
    {
        OdDgBinXMLItem* b = *(OdDgBinXMLItem**)a;
        return b;
    }
    internal static unsafe OdDgBinXMLItem* PeekBinXmlItem(BinXmlHandle* a)
    {
        OdDgBinXMLItem* b = *(OdDgBinXMLItem**)a;
        return b;
    }
    internal static unsafe void ReleaseBinXmlItem(BinXmlHandle* a)
    {
        kip(a);
    }
    /// <summary>
    /// Stores the linkage with SetBaseObjectPtr and then calls kiq. The WithMod overload below
    /// stores it and skips kiq.
    /// </summary>
    internal static unsafe NativeBlock099* AssignFillColorLinkage(NativeBlock099* a, OdDgFillColorLinkage* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
        kiq(a);
        return a;
    }
    internal static unsafe NativeBlock099* AssignFillColorLinkageWithMod(NativeBlock099* a, OdDgFillColorLinkage* pObject, OdRxObjMod __unnamed001)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
        return a;
    }
    internal static unsafe OdDgPatternLinkage* GetPatternLinkage(NativeBlock121* a)
    {
        OdDgPatternLinkage* b = *(OdDgPatternLinkage**)a;
        return b;
    }
    internal static unsafe void ReleasePatternLinkage(NativeBlock121* a)
    {
        kir(a);
    }
    /// <summary>
    /// Same store-then-call shape as the fill colour linkage, with kis as the follow-up call.
    /// </summary>
    internal static unsafe NativeBlock121* AssignPatternLinkage(NativeBlock121* a, OdDgPatternLinkage* pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr*)a, (OdRxObject*)pObject);
        kis(a);
        return a;
    }
}
