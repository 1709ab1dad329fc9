/*
 * Release, reference-slot and handle helpers for native drawing-database objects, grouped by
 * entity kind. Each Release…Handle method for an entity kind calls its Release…Dumper method,
 * which calls ReleaseEntityDumper, which ends in ReleaseRxObject, so all of these chains finish in
 * one native release call. Most pointer slots keep the native object address in their first 8
 * bytes: getters read it back, Assign… helpers call ResetBaseObjectPtr and then attach the new
 * object, and Release… helpers detach it. Leader and proxy-reader slots instead store a GCHandle
 * value in those 8 bytes. Other helpers walk a tree or pool container and index a property buffer,
 * and the Add/Remove handler pairs have empty bodies.
 */
#pragma warning disable CS0109, IDE1006, CA1401, CA1707, CA1716, CA1720, CA1721, CA1724, CA1815, CA2101

unsafe internal partial class Module1
{
    /// <summary>
    /// Two-argument form of delete, taking a pointer and a size value; DisposeDumpers calls it with
    /// 392 as the size when its flags ask for the memory to be released.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void delete(void *p0, ulong p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void delete(void *p0);

    /// <summary>
    /// Binds to the Win32 GlobalFree export. That function returns null on success and the handle
    /// on failure. SetLastError is true, so Marshal.GetLastWin32Error reports the error code right
    /// after a failed call.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("*", EntryPoint="GlobalFree", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void* GlobalFree(void *p0);

    /// <summary>
    /// Final step of every entity-dumper release chain in this class. ReleaseEntityDumper passes it
    /// the dumper address unchanged, only retyped as OdRxObject.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void ReleaseRxObject(OdRxObject *p0);

    /// <summary>
    /// Calls the ReleaseWorldDraw overload that takes OdGiWorldDraw. The pointer cast does not move
    /// the address, so the world-draw object has to start at offset 0 of the handle.
    /// </summary>
    internal static void ReleaseWorldDraw(WorldDrawHandle *self)
    {
        ReleaseWorldDraw((OdGiWorldDraw *)self);
    }

    /// <summary>
    /// Releasing a pool entry empties it: ClearContainer erases every node from the list head up to
    /// the list tail.
    /// </summary>
    internal static void ReleasePoolEntry(std.PoolEntry *self)
    {
        ClearContainer((std.StdPoHolder *)self);
    }

    /// <summary>
    /// Copies source into self through the base full-subentity-path assignment. It returns self, so
    /// an assignment can be the value of another assignment, as in a = b = c.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static OdDbFullSubentPath *AssignFullSubentPath(OdDbFullSubentPath *self, OdDbFullSubentPath *source)
    {
        AssignBaseFullSubentPath((OdDbBaseFullSubentPath *)self, (OdDbBaseFullSubentPath *)source);
        return self;
    }

    /// <summary>
    /// Releasing a full path is the same as releasing its base path, because the cast keeps the
    /// address and hands the same memory to ReleaseBaseFullSubentPath.
    /// </summary>
    internal static void ReleaseFullSubentPath(OdDbFullSubentPath *self)
    {
        ReleaseBaseFullSubentPath((OdDbBaseFullSubentPath *)self);
    }

    /// <summary>
    /// Writes 8 zero bytes at the start of the handle and returns the same pointer, so it can be
    /// used inline where the handle is created.
    /// </summary>
    internal static ZeroedHandle *ZeroHandle(ZeroedHandle *self)
    {
        *(long *)(self) = 0L;
        return self;
    }

    /// <summary>
    /// An OLE frame's global memory handle is freed only when it is non-null, so callers can pass a
    /// handle that was never allocated. The value GlobalFree returns is discarded.
    /// </summary>
    internal static void Ole2Frame_FreeHandle(void *hGlobal)
    {
        if (hGlobal == null)
        {
            return;
        }
        
        GlobalFree(hGlobal);
    }

    /// <summary>
    /// Same effect as ZeroHandle for a slot: the first 8 bytes become 0 and self is returned for
    /// chaining.
    /// </summary>
    internal static SlotHandle *ZeroSlot(SlotHandle *self)
    {
        *(long *)(self) = 0L;
        return self;
    }

    /// <summary>
    /// Both bodies are empty, so a begin/end pair around protocol-extension work reads and changes
    /// nothing.
    /// </summary>
    internal static void BeginProtocolExtension(ExProtocolExtension *self)
    {
    }

    internal static void EndProtocolExtension(ExProtocolExtension *self)
    {
    }

    /// <summary>
    /// For example, releasing a helix handle calls ReleaseHelixDumper, then ReleaseEntityDumper,
    /// then ReleaseRxObject. Every cast along the way keeps the same address.
    /// </summary>
    internal static void ReleaseHelixHandle(HelixHandle *self)
    {
        ReleaseHelixDumper((OdDbHelix_Dumper *)self);
    }

    /// <summary>
    /// Same three-step chain as the helix handle. Each per-kind handle has to be laid out so that
    /// the dumper, and through it the entity dumper, starts at offset 0.
    /// </summary>
    internal static void ReleaseLineAngularDimensionHandle(LineAngularDimensionHandle *self)
    {
        ReleaseLineAngularDimensionDumper((OdDb2LineAngularDimension_Dumper *)self);
    }

    internal static void ReleasePolyline2dHandle(Polyline2dHandle2 *self)
    {
        ReleasePolyline2dDumper((OdDb2dPolyline_Dumper *)self);
    }

    internal static void ReleasePointAngularDimensionHandle(PointAngularDimensionHandle *self)
    {
        ReleasePointAngularDimensionDumper((OdDb3PointAngularDimension_Dumper *)self);
    }

    internal static void ReleasePolyline3dHandle(Polyline3dHandle *self)
    {
        ReleasePolyline3dDumper((OdDb3dPolyline_Dumper *)self);
    }

    internal static void ReleaseSolid3dHandle(Solid3dHandle *self)
    {
        ReleaseSolid3dDumper((OdDb3dSolid_Dumper *)self);
    }

    internal static void ReleaseAlignedDimensionHandle(AlignedDimensionHandle *self)
    {
        ReleaseAlignedDimensionDumper((OdDbAlignedDimension_Dumper *)self);
    }

    internal static void ReleaseArcAlignedTextHandle(ArcAlignedTextHandle *self)
    {
        ReleaseArcAlignedTextDumper((OdDbArcAlignedText_Dumper *)self);
    }

    internal static void ReleaseArcDimensionHandle(ArcDimensionHandle *self)
    {
        ReleaseArcDimensionDumper((OdDbArcDimension_Dumper *)self);
    }

    internal static void ReleaseArcHandle(ArcHandle *self)
    {
        ReleaseArcDumper((OdDbArc_Dumper *)self);
    }

    internal static void ReleaseBlockReferenceHandle(BlockReferenceHandle *self)
    {
        ReleaseBlockReferenceDumper((OdDbBlockReference_Dumper *)self);
    }

    internal static void ReleaseBodyHandle(BodyHandle *self)
    {
        ReleaseBodyDumper((OdDbBody_Dumper *)self);
    }

    internal static void ReleaseCircleHandle(CircleHandle *self)
    {
        ReleaseCircleDumper((OdDbCircle_Dumper *)self);
    }

    internal static void ReleaseDiametricDimensionHandle(DiametricDimensionHandle *self)
    {
        ReleaseDiametricDimensionDumper((OdDbDiametricDimension_Dumper *)self);
    }

    internal static void ReleaseEllipseHandle(EllipseHandle *self)
    {
        ReleaseEllipseDumper((OdDbEllipse_Dumper *)self);
    }

    /// <summary>
    /// The generic entity handle skips the per-kind dumper step and goes straight to
    /// ReleaseEntityDumper.
    /// </summary>
    internal static void ReleaseEntityHandle(EntityHandle *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseFaceHandle(FaceHandle *self)
    {
        ReleaseFaceDumper((OdDbFace_Dumper *)self);
    }

    internal static void ReleaseFcfHandle(FcfHandle *self)
    {
        ReleaseFcfDumper((OdDbFcf_Dumper *)self);
    }

    /// <summary>
    /// Handle types ending in 2, such as HatchHandle2 and MTextHandle2, follow the same chain as
    /// the others; only the parameter type differs.
    /// </summary>
    internal static void ReleaseHatchHandle(HatchHandle2 *self)
    {
        ReleaseHatchDumper((OdDbHatch_Dumper *)self);
    }

    internal static void ReleaseLeaderHandle(LeaderHandle2 *self)
    {
        ReleaseLeaderDumper((OdDbLeader_Dumper *)self);
    }

    internal static void ReleaseLineHandle(LineHandle *self)
    {
        ReleaseLineDumper((OdDbLine_Dumper *)self);
    }

    internal static void ReleaseMInsertBlockHandle(MInsertBlockHandle *self)
    {
        ReleaseMInsertBlockDumper((OdDbMInsertBlock_Dumper *)self);
    }

    internal static void ReleaseMTextHandle(MTextHandle2 *self)
    {
        ReleaseMTextDumper((OdDbMText_Dumper *)self);
    }

    internal static void ReleaseMlineHandle(MlineHandle *self)
    {
        ReleaseMlineDumper((OdDbMline_Dumper *)self);
    }

    internal static void ReleaseOle2FrameHandle(Ole2FrameHandle2 *self)
    {
        ReleaseOle2FrameDumper((OdDbOle2Frame_Dumper *)self);
    }

    internal static void ReleaseOrdinateDimensionHandle(OrdinateDimensionHandle *self)
    {
        ReleaseOrdinateDimensionDumper((OdDbOrdinateDimension_Dumper *)self);
    }

    internal static void ReleasePointHandle(PointHandle *self)
    {
        ReleasePointDumper((OdDbPoint_Dumper *)self);
    }

    internal static void ReleasePolyFaceMeshHandle(PolyFaceMeshHandle *self)
    {
        ReleasePolyFaceMeshDumper((OdDbPolyFaceMesh_Dumper *)self);
    }

    internal static void ReleaseSubDMeshHandle(SubDMeshHandle *self)
    {
        ReleaseSubDMeshDumper((OdDbSubDMesh_Dumper *)self);
    }

    internal static void ReleasePdfReferenceHandle(PdfReferenceHandle *self)
    {
        ReleasePdfReferenceDumper((OdDbPdfReference_Dumper *)self);
    }

    internal static void ReleasePolygonMeshHandle(PolygonMeshHandle *self)
    {
        ReleasePolygonMeshDumper((OdDbPolygonMesh_Dumper *)self);
    }

    internal static void ReleasePolylineHandle(PolylineHandle *self)
    {
        ReleasePolylineDumper((OdDbPolyline_Dumper *)self);
    }

    internal static void ReleaseProxyEntityHandle(ProxyEntityHandle *self)
    {
        ReleaseProxyEntityDumper((OdDbProxyEntity_Dumper *)self);
    }

    internal static void ReleaseRadialDimensionHandle(RadialDimensionHandle *self)
    {
        ReleaseRadialDimensionDumper((OdDbRadialDimension_Dumper *)self);
    }

    /// <summary>
    /// Raster images are released through the generic chain as well. Nothing here frees image data
    /// separately before ReleaseRxObject runs.
    /// </summary>
    internal static void ReleaseRasterImageHandle(RasterImageHandle2 *self)
    {
        ReleaseRasterImageDumper((OdDbRasterImage_Dumper *)self);
    }

    internal static void ReleaseRayHandle(RayHandle *self)
    {
        ReleaseRayDumper((OdDbRay_Dumper *)self);
    }

    internal static void ReleaseRegionHandle(RegionHandle *self)
    {
        ReleaseRegionDumper((OdDbRegion_Dumper *)self);
    }

    internal static void ReleaseRotatedDimensionHandle(RotatedDimensionHandle *self)
    {
        ReleaseRotatedDimensionDumper((OdDbRotatedDimension_Dumper *)self);
    }

    internal static void ReleaseShapeHandle(ShapeHandle *self)
    {
        ReleaseShapeDumper((OdDbShape_Dumper *)self);
    }

    internal static void ReleaseSolidHandle(SolidHandle *self)
    {
        ReleaseSolidDumper((OdDbSolid_Dumper *)self);
    }

    internal static void ReleaseSplineHandle(SplineHandle *self)
    {
        ReleaseSplineDumper((OdDbSpline_Dumper *)self);
    }

    internal static void ReleaseTableHandle(TableHandle *self)
    {
        ReleaseTableDumper((OdDbTable_Dumper *)self);
    }

    internal static void ReleaseTextHandle(TextHandle2 *self)
    {
        ReleaseTextDumper((OdDbText_Dumper *)self);
    }

    internal static void ReleaseAttributeDefinitionHandle(AttributeDefinitionHandle *self)
    {
        ReleaseAttributeDefinitionDumper((OdDbAttributeDefinition_Dumper *)self);
    }

    internal static void ReleaseTraceHandle(TraceHandle *self)
    {
        ReleaseTraceDumper((OdDbTrace_Dumper *)self);
    }

    internal static void ReleaseViewportHandle(ViewportHandle *self)
    {
        ReleaseViewportDumper((OdDbViewport_Dumper *)self);
    }

    internal static void ReleaseWipeoutHandle(WipeoutHandle *self)
    {
        ReleaseWipeoutDumper((OdDbWipeout_Dumper *)self);
    }

    internal static void ReleaseXlineHandle(XlineHandle *self)
    {
        ReleaseXlineDumper((OdDbXline_Dumper *)self);
    }

    /// <summary>
    /// Section objects, like every other kind in this group, end at ReleaseRxObject through their
    /// dumper.
    /// </summary>
    internal static void ReleaseSectionObjectHandle(SectionObjectHandle *self)
    {
        ReleaseSectionObjectDumper((OdDbSectionObject_Dumper *)self);
    }

    /// <summary>
    /// Every per-kind dumper release below is a one-step forward to ReleaseEntityDumper. Changing
    /// ReleaseEntityDumper therefore changes how every kind is released.
    /// </summary>
    internal static void ReleaseLineAngularDimensionDumper(OdDb2LineAngularDimension_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    /// <summary>
    /// The only place in this class where a dumper reaches the native release call. The dumper
    /// pointer is handed over as an OdRxObject without any address change.
    /// </summary>
    internal static void ReleaseEntityDumper(OdDbEntity_Dumper *self)
    {
        ReleaseRxObject((OdRxObject *)self);
    }

    internal static void ReleasePolyline2dDumper(OdDb2dPolyline_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleasePointAngularDimensionDumper(OdDb3PointAngularDimension_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleasePolyline3dDumper(OdDb3dPolyline_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseSolid3dDumper(OdDb3dSolid_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseAlignedDimensionDumper(OdDbAlignedDimension_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseArcAlignedTextDumper(OdDbArcAlignedText_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseArcDimensionDumper(OdDbArcDimension_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseArcDumper(OdDbArc_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseBlockReferenceDumper(OdDbBlockReference_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseBodyDumper(OdDbBody_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseCircleDumper(OdDbCircle_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseDiametricDimensionDumper(OdDbDiametricDimension_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseEllipseDumper(OdDbEllipse_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseFaceDumper(OdDbFace_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseFcfDumper(OdDbFcf_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseHatchDumper(OdDbHatch_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseLeaderDumper(OdDbLeader_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseLineDumper(OdDbLine_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseMInsertBlockDumper(OdDbMInsertBlock_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseMTextDumper(OdDbMText_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseMlineDumper(OdDbMline_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseOle2FrameDumper(OdDbOle2Frame_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseOrdinateDimensionDumper(OdDbOrdinateDimension_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleasePointDumper(OdDbPoint_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleasePolyFaceMeshDumper(OdDbPolyFaceMesh_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseSubDMeshDumper(OdDbSubDMesh_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleasePdfReferenceDumper(OdDbPdfReference_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleasePolygonMeshDumper(OdDbPolygonMesh_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleasePolylineDumper(OdDbPolyline_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseProxyEntityDumper(OdDbProxyEntity_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseRadialDimensionDumper(OdDbRadialDimension_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseRasterImageDumper(OdDbRasterImage_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseRayDumper(OdDbRay_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseRegionDumper(OdDbRegion_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseRotatedDimensionDumper(OdDbRotatedDimension_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseShapeDumper(OdDbShape_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseSolidDumper(OdDbSolid_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseSplineDumper(OdDbSpline_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseTableDumper(OdDbTable_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseTextDumper(OdDbText_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseAttributeDefinitionDumper(OdDbAttributeDefinition_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseTraceDumper(OdDbTrace_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseViewportDumper(OdDbViewport_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseWipeoutDumper(OdDbWipeout_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseXlineDumper(OdDbXline_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    internal static void ReleaseSectionObjectDumper(OdDbSectionObject_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    /// <summary>
    /// The helix dumper release sits at the end but behaves like the others: ReleaseHelixHandle
    /// depends on it forwarding to ReleaseEntityDumper.
    /// </summary>
    internal static void ReleaseHelixDumper(OdDbHelix_Dumper *self)
    {
        ReleaseEntityDumper((OdDbEntity_Dumper *)self);
    }

    /// <summary>
    /// DestroyDumpers runs whatever the flags are; bit 0 alone decides whether the memory is then
    /// released. For example, flags 0 destroys the contents only, while flags 1 or 3 also calls
    /// delete.
    /// </summary>
    internal static void *DisposeDumpers(Dumpers *self, uint flags)
    {
        DestroyDumpers(self);
        // Only the lowest bit is tested, so higher bits in flags have no effect here.
        if ((flags & 1) != 0)
        {
            // The size passed to delete is fixed, so it does not change with the value of flags.
            delete((void *)self, (ulong)392);
        }
        
        // The original pointer value is returned in both cases, whether or not delete ran.
        return (void *)self;
    }

    /// <summary>
    /// Forwards the three range values unchanged, as pointers, to AssignIntervalRange. The array
    /// receives whatever values they point to when the call runs.
    /// </summary>
    internal static void SetIntervalRange(DoubleArray2 *self, double *before, double *first, double *last)
    {
        AssignIntervalRange(self, before, first, last);
    }

    /// <summary>
    /// The value is first passed through ForwardPj and then emplaced into the pool entry, retyped
    /// as its holder. The caller-supplied result iterator is filled by EmplacePoolValue and
    /// returned as is.
    /// </summary>
    internal static std.PoolIterator *CopyPoolValue(std.PoolEntry *self, std.PoolIterator *result, std.StdPjRef *_Val)
    {
        EmplacePoolValue((std.StdPoHolder *)self, result, ForwardPj(_Val));
        return result;
    }

    /// <summary>
    /// This and every other Add…/Remove…Handler pair below has an empty body and ignores its handle
    /// argument, so calling them in any order has no effect.
    /// </summary>
    internal static void AddHelixHandler(HelixHandle *self)
    {
    }

    internal static void RemoveHelixHandler(HelixHandle *self)
    {
    }

    internal static void AddSectionObjectHandler(SectionObjectHandle *self)
    {
    }

    internal static void RemoveSectionObjectHandler(SectionObjectHandle *self)
    {
    }

    internal static void AddXlineHandler(XlineHandle *self)
    {
    }

    internal static void RemoveXlineHandler(XlineHandle *self)
    {
    }

    internal static void AddWipeoutHandler(WipeoutHandle *self)
    {
    }

    internal static void RemoveWipeoutHandler(WipeoutHandle *self)
    {
    }

    internal static void AddViewportHandler(ViewportHandle *self)
    {
    }

    internal static void RemoveViewportHandler(ViewportHandle *self)
    {
    }

    internal static void AddTraceHandler(TraceHandle *self)
    {
    }

    internal static void RemoveTraceHandler(TraceHandle *self)
    {
    }

    internal static void AddAttributeDefinitionHandler(AttributeDefinitionHandle *self)
    {
    }

    internal static void RemoveAttributeDefinitionHandler(AttributeDefinitionHandle *self)
    {
    }

    internal static void AddTextHandler(TextHandle2 *self)
    {
    }

    internal static void RemoveTextHandler(TextHandle2 *self)
    {
    }

    internal static void AddTableHandler(TableHandle *self)
    {
    }

    internal static void RemoveTableHandler(TableHandle *self)
    {
    }

    internal static void AddSplineHandler(SplineHandle *self)
    {
    }

    internal static void RemoveSplineHandler(SplineHandle *self)
    {
    }

    internal static void AddSolidHandler(SolidHandle *self)
    {
    }

    internal static void RemoveSolidHandler(SolidHandle *self)
    {
    }

    internal static void AddShapeHandler(ShapeHandle *self)
    {
    }

    internal static void RemoveShapeHandler(ShapeHandle *self)
    {
    }

    internal static void AddRotatedDimensionHandler(RotatedDimensionHandle *self)
    {
    }

    internal static void RemoveRotatedDimensionHandler(RotatedDimensionHandle *self)
    {
    }

    internal static void AddRegionHandler(RegionHandle *self)
    {
    }

    internal static void RemoveRegionHandler(RegionHandle *self)
    {
    }

    internal static void AddRayHandler(RayHandle *self)
    {
    }

    internal static void RemoveRayHandler(RayHandle *self)
    {
    }

    internal static void AddRasterImageHandler(RasterImageHandle2 *self)
    {
    }

    internal static void RemoveRasterImageHandler(RasterImageHandle2 *self)
    {
    }

    internal static void AddRadialDimensionHandler(RadialDimensionHandle *self)
    {
    }

    internal static void RemoveRadialDimensionHandler(RadialDimensionHandle *self)
    {
    }

    internal static void AddProxyEntityHandler(ProxyEntityHandle *self)
    {
    }

    internal static void RemoveProxyEntityHandler(ProxyEntityHandle *self)
    {
    }

    internal static void AddPolylineHandler(PolylineHandle *self)
    {
    }

    internal static void RemovePolylineHandler(PolylineHandle *self)
    {
    }

    internal static void AddPolygonMeshHandler(PolygonMeshHandle *self)
    {
    }

    internal static void RemovePolygonMeshHandler(PolygonMeshHandle *self)
    {
    }

    internal static void AddPdfReferenceHandler(PdfReferenceHandle *self)
    {
    }

    internal static void RemovePdfReferenceHandler(PdfReferenceHandle *self)
    {
    }

    internal static void AddSubDMeshHandler(SubDMeshHandle *self)
    {
    }

    internal static void RemoveSubDMeshHandler(SubDMeshHandle *self)
    {
    }

    internal static void AddPolyFaceMeshHandler(PolyFaceMeshHandle *self)
    {
    }

    internal static void RemovePolyFaceMeshHandler(PolyFaceMeshHandle *self)
    {
    }

    internal static void AddPointHandler(PointHandle *self)
    {
    }

    internal static void RemovePointHandler(PointHandle *self)
    {
    }

    internal static void AddOrdinateDimensionHandler(OrdinateDimensionHandle *self)
    {
    }

    internal static void RemoveOrdinateDimensionHandler(OrdinateDimensionHandle *self)
    {
    }

    internal static void AddOle2FrameHandler(Ole2FrameHandle2 *self)
    {
    }

    internal static void RemoveOle2FrameHandler(Ole2FrameHandle2 *self)
    {
    }

    internal static void AddMlineHandler(MlineHandle *self)
    {
    }

    internal static void RemoveMlineHandler(MlineHandle *self)
    {
    }

    internal static void AddMTextHandler(MTextHandle2 *self)
    {
    }

    internal static void RemoveMTextHandler(MTextHandle2 *self)
    {
    }

    internal static void AddMInsertBlockHandler(MInsertBlockHandle *self)
    {
    }

    internal static void RemoveMInsertBlockHandler(MInsertBlockHandle *self)
    {
    }

    internal static void AddLineHandler(LineHandle *self)
    {
    }

    internal static void RemoveLineHandler(LineHandle *self)
    {
    }

    internal static void AddLeaderHandler(LeaderHandle2 *self)
    {
    }

    internal static void RemoveLeaderHandler(LeaderHandle2 *self)
    {
    }

    internal static void AddHatchHandler(HatchHandle2 *self)
    {
    }

    internal static void RemoveHatchHandler(HatchHandle2 *self)
    {
    }

    internal static void AddFcfHandler(FcfHandle *self)
    {
    }

    internal static void RemoveFcfHandler(FcfHandle *self)
    {
    }

    internal static void AddFaceHandler(FaceHandle *self)
    {
    }

    internal static void RemoveFaceHandler(FaceHandle *self)
    {
    }

    /// <summary>
    /// The generic entity pair is empty as well, so registering or removing the entity handler
    /// changes no state.
    /// </summary>
    internal static void AddEntityHandler(EntityHandle *self)
    {
    }

    internal static void RemoveEntityHandler(EntityHandle *self)
    {
    }

    internal static void AddEllipseHandler(EllipseHandle *self)
    {
    }

    internal static void RemoveEllipseHandler(EllipseHandle *self)
    {
    }

    internal static void AddDiametricDimensionHandler(DiametricDimensionHandle *self)
    {
    }

    internal static void RemoveDiametricDimensionHandler(DiametricDimensionHandle *self)
    {
    }

    internal static void AddCircleHandler(CircleHandle *self)
    {
    }

    internal static void RemoveCircleHandler(CircleHandle *self)
    {
    }

    internal static void AddBodyHandler(BodyHandle *self)
    {
    }

    internal static void RemoveBodyHandler(BodyHandle *self)
    {
    }

    internal static void AddBlockReferenceHandler(BlockReferenceHandle *self)
    {
    }

    internal static void RemoveBlockReferenceHandler(BlockReferenceHandle *self)
    {
    }

    internal static void AddArcHandler(ArcHandle *self)
    {
    }

    internal static void RemoveArcHandler(ArcHandle *self)
    {
    }

    internal static void AddArcDimensionHandler(ArcDimensionHandle *self)
    {
    }

    internal static void RemoveArcDimensionHandler(ArcDimensionHandle *self)
    {
    }

    internal static void AddArcAlignedTextHandler(ArcAlignedTextHandle *self)
    {
    }

    internal static void RemoveArcAlignedTextHandler(ArcAlignedTextHandle *self)
    {
    }

    internal static void AddAlignedDimensionHandler(AlignedDimensionHandle *self)
    {
    }

    internal static void RemoveAlignedDimensionHandler(AlignedDimensionHandle *self)
    {
    }

    internal static void AddSolid3dHandler(Solid3dHandle *self)
    {
    }

    internal static void RemoveSolid3dHandler(Solid3dHandle *self)
    {
    }

    internal static void AddPolyline3dHandler(Polyline3dHandle *self)
    {
    }

    internal static void RemovePolyline3dHandler(Polyline3dHandle *self)
    {
    }

    internal static void AddPointAngularDimensionHandler(PointAngularDimensionHandle *self)
    {
    }

    internal static void RemovePointAngularDimensionHandler(PointAngularDimensionHandle *self)
    {
    }

    internal static void AddPolyline2dHandler(Polyline2dHandle2 *self)
    {
    }

    internal static void RemovePolyline2dHandler(Polyline2dHandle2 *self)
    {
    }

    internal static void AddLineAngularDimensionHandler(LineAngularDimensionHandle *self)
    {
    }

    internal static void RemoveLineAngularDimensionHandler(LineAngularDimensionHandle *self)
    {
    }

    /// <summary>
    /// The bool result is marshaled as a single byte, which is the size a native caller reading a
    /// one-byte boolean expects.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsLessThan(std.TreeNode *self, std.TreeNode *_Right)
    {
        bool result = !EqualNodes(self, _Right);
        return result;
    }

    /// <summary>
    /// Finds the lower bound for the key and wraps that node in an iterator tied to the container's
    /// list head. The iterator is written into result, and result is returned.
    /// </summary>
    internal static std.StdPpRef *LookupByKey(std.StdPoHolder *self, std.StdPpRef *result, int *_Keyval)
    {
        ConstructIterator(result, FindLowerBound(self, _Keyval), GetListHead(self));
        return result;
    }

    /// <summary>
    /// Builds the iterator for the first element. The head node is passed along as the parent, so
    /// the iterator stays tied to this container.
    /// </summary>
    internal static std.StdPpRef *BeginIteration(std.StdPoHolder *self, std.StdPpRef *result)
    {
        std.StdIteratorRef* _Myparent = GetListHead(self);
        // The first 8 bytes of the head node hold the pointer to the first node, and that pointer
        // becomes the iterator's current node.
        ConstructIterator(result, (std.NodeRef *)*(long *)(_Myparent), _Myparent);
        return result;
    }

    /// <summary>
    /// Erases the range from the head to the tail. When the container is already empty, the range
    /// covers no elements.
    /// </summary>
    internal static void ClearContainer(std.StdPoHolder *self)
    {
        std.StdIteratorRef* _Myparent = GetListHead(self);
        EraseNodes(_Myparent, GetListTail(self));
    }

    /// <summary>
    /// Reads a managed leader back from a GCHandle whose IntPtr value is stored in the first 8
    /// bytes of the slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static MiviTro.Professional.vdFigures.vdLeader GetLeaderRef(LeaderRefHandle *self)
    {
        System.IntPtr handleValue = new System.IntPtr(*(long *)(self));
        // Converting an IntPtr to GCHandle throws InvalidOperationException when the stored value
        // is zero, so the slot must hold an allocated handle before this is called.
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handleValue;
        // A handle whose target is null gives null. A target of another type throws
        // InvalidCastException.
        return (MiviTro.Professional.vdFigures.vdLeader)gcHandle.Target;
    }

    /// <summary>
    /// Replaces the target of the existing GCHandle in place. No new handle is allocated, so the
    /// IntPtr stored in the slot stays the same.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCritical]
    internal static LeaderRefHandle *SetLeaderRef(LeaderRefHandle *self, MiviTro.Professional.vdFigures.vdLeader t)
    {
        System.IntPtr handleValue = new System.IntPtr(*(long *)(self));
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handleValue;
        // Setting Target on a handle that was already freed throws. The slot's handle must
        // therefore outlive every call that writes through it.
        gcHandle.Target = t;
        return self;
    }

    /// <summary>
    /// Same GCHandle pattern as GetLeaderRef, but the target is cast to the proxy reader type.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static MiviTro.Professional.vdObjects.ReadProxy GetReadProxy(ReadProxyHandle *self)
    {
        System.IntPtr handleValue = new System.IntPtr(*(long *)(self));
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handleValue;
        return (MiviTro.Professional.vdObjects.ReadProxy)gcHandle.Target;
    }

    /// <summary>
    /// Same as SetLeaderRef: it swaps the target object while keeping the stored handle value.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static ReadProxyHandle *SetReadProxy(ReadProxyHandle *self, MiviTro.Professional.vdObjects.ReadProxy t)
    {
        System.IntPtr handleValue = new System.IntPtr(*(long *)(self));
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handleValue;
        gcHandle.Target = t;
        return self;
    }

    /// <summary>
    /// The PDF definition's native address is the first 8 bytes of the slot. The getter reads it
    /// without changing any reference count.
    /// </summary>
    internal static OdDbPdfDefinition *GetPdfDefinition(NativeBlock038 *self)
    {
        return (OdDbPdfDefinition *)*(long *)(self);
    }

    /// <summary>
    /// Detaching goes through DetachPdfDefinition. The slot's getter reads the same 8 bytes that
    /// this detach works on.
    /// </summary>
    internal static void ReleasePdfDefinition(NativeBlock038 *self)
    {
        DetachPdfDefinition(self);
    }

    /// <summary>
    /// The slot is reset first and only then attached to the object taken from pObject through
    /// GetRxObject, so one object is never attached on top of another in the same slot.
    /// </summary>
    internal static NativeBlock038 *AssignPdfDefinition(NativeBlock038 *self, OdBaseObjectPtr *pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr *)self);
        AttachPdfDefinition(self, GetRxObject(pObject));
        return self;
    }

    /// <summary>
    /// Same layout as the PDF definition slot: the first 8 bytes hold the PDF reference pointer.
    /// </summary>
    internal static OdDbPdfReference *GetPdfReference(NativeBlock039 *self)
    {
        return (OdDbPdfReference *)*(long *)(self);
    }

    internal static void ReleasePdfReference(NativeBlock039 *self)
    {
        DetachPdfReference(self);
    }

    /// <summary>
    /// Reset-then-attach, the same order as AssignPdfDefinition, returning self for chaining.
    /// </summary>
    internal static NativeBlock039 *AssignPdfReference(NativeBlock039 *self, OdBaseObjectPtr *pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr *)self);
        AttachPdfReference(self, GetRxObject(pObject));
        return self;
    }

    /// <summary>
    /// The section pointer is read from offset 0. A slot that was reset gives whatever
    /// ResetBaseObjectPtr left there.
    /// </summary>
    internal static OdDbSection *GetSection(NativeBlock054 *self)
    {
        return (OdDbSection *)*(long *)(self);
    }

    internal static void ReleaseSection(NativeBlock054 *self)
    {
        DetachSection(self);
    }

    /// <summary>
    /// Follows the same reset, GetRxObject, attach sequence as the other Assign… helpers.
    /// </summary>
    internal static NativeBlock054 *AssignSection(NativeBlock054 *self, OdBaseObjectPtr *pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr *)self);
        AttachSection(self, GetRxObject(pObject));
        return self;
    }

    /// <summary>
    /// This getter and the next two read the same first 8 bytes and return the same pointer. They
    /// differ only in name.
    /// </summary>
    internal static OdMemoryStream *GetMemoryStream(MemoryStreamHandle *self)
    {
        return (OdMemoryStream *)*(long *)(self);
    }

    internal static OdMemoryStream *GetMemoryStreamBuffer(MemoryStreamHandle *self)
    {
        return (OdMemoryStream *)*(long *)(self);
    }

    internal static OdMemoryStream *GetMemoryStreamView(MemoryStreamHandle *self)
    {
        return (OdMemoryStream *)*(long *)(self);
    }

    /// <summary>
    /// Release is the one memory-stream helper that changes the slot, through DetachMemoryStream.
    /// </summary>
    internal static void ReleaseMemoryStream(MemoryStreamHandle *self)
    {
        DetachMemoryStream(self);
    }

    /// <summary>
    /// The subdivision-mesh pointer is read from offset 0, following the same pattern as the other
    /// entity reference slots.
    /// </summary>
    internal static OdDbSubDMesh *GetSubDMeshRef(NativeBlock060 *self)
    {
        return (OdDbSubDMesh *)*(long *)(self);
    }

    internal static void ReleaseSubDMeshRef(NativeBlock060 *self)
    {
        DetachSubDMesh(self);
    }

    /// <summary>
    /// Reset-then-attach with the object taken from pObject through GetRxObject.
    /// </summary>
    internal static NativeBlock060 *AssignSubDMeshRef(NativeBlock060 *self, OdBaseObjectPtr *pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr *)self);
        AttachSubDMesh(self, GetRxObject(pObject));
        return self;
    }

    /// <summary>
    /// The property buffer is located with GetQbBuffer and then freed with FreeQbBuffer. Nothing
    /// here checks whether the buffer is shared.
    /// </summary>
    internal static void ReleasePropertyCollection(HandleArray *self)
    {
        FreeQbBuffer(GetQbBuffer(self));
    }

    /// <summary>
    /// Points the first 8 bytes at the data of the shared empty buffer and then calls
    /// ReleaseQbBuffer on the buffer found from that pointer. The collection starts out empty.
    /// </summary>
    internal static HandleArray *CreatePropertyCollection(HandleArray *self)
    {
        *(long *)(self) = GetBufferData(GetEmptyBuffer());
        ReleaseQbBuffer(GetQbBuffer(self));
        return self;
    }

    /// <summary>
    /// The collection stores 8-byte entries starting at the data pointer held in the first 8 bytes,
    /// and the result is the address of the entry at index.
    /// </summary>
    internal static DynamicPropertyHandle *GetPropertyAt(HandleArray *self, uint index)
    {
        // The index goes to CheckPropertyIndex, and ReleaseIfOwned runs on the collection, before
        // any address is computed.
        CheckPropertyIndex(self, index);
        ReleaseIfOwned(self);
        // The offset is index times 8: index 0 gives the data pointer itself, and index 3 gives
        // the data pointer plus 24. The arithmetic is unsigned 64-bit, so a uint index cannot wrap
        // here.
        return (DynamicPropertyHandle *)(*(long *)(self) + (long)(index * 8UL));
    }

    /// <summary>
    /// The dynamic block property pointer is the first 8 bytes of the entry.
    /// </summary>
    internal static OdDbDynBlockReferenceProperty *GetDynamicBlockProperty(DynamicPropertyHandle *self)
    {
        return (OdDbDynBlockReferenceProperty *)*(long *)(self);
    }

    internal static void ReleaseDynamicBlockProperty(DynamicPropertyHandle *self)
    {
        DetachDynamicBlockProperty(self);
    }

    /// <summary>
    /// Copies pObject's property pointer into self through SetBaseObjectPtr and then adds a
    /// reference. Afterwards both entries refer to one object, and each one counts toward its
    /// references.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static DynamicPropertyHandle *AssignDynamicBlockProperty(DynamicPropertyHandle *self, DynamicPropertyHandle *pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr *)self, (OdRxObject *)GetDynBlockProperty(pObject));
        // The reference is added only after the pointer is stored, so AddRefDynamicBlockProperty
        // acts on the newly assigned object.
        AddRefDynamicBlockProperty(self);
        return self;
    }

    /// <summary>
    /// The attribute definition pointer is read from offset 0 of its slot.
    /// </summary>
    internal static OdDbAttributeDefinition *GetAttributeDefinitionRef(NativeBlock006 *self)
    {
        return (OdDbAttributeDefinition *)*(long *)(self);
    }

    internal static void ReleaseAttributeDefinitionRef(NativeBlock006 *self)
    {
        DetachAttributeDefinition(self);
    }

    /// <summary>
    /// Reset, then attach the object from pObject; the same order as every other entity Assign…
    /// helper here.
    /// </summary>
    internal static NativeBlock006 *AssignAttributeDefinitionRef(NativeBlock006 *self, OdBaseObjectPtr *pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr *)self);
        AttachAttributeDefinition(self, GetRxObject(pObject));
        return self;
    }

    /// <summary>
    /// The helix pointer is read from offset 0.
    /// </summary>
    internal static OdDbHelix *GetHelixRef(NativeBlock025 *self)
    {
        return (OdDbHelix *)*(long *)(self);
    }

    internal static void ReleaseHelixRef(NativeBlock025 *self)
    {
        DetachHelix(self);
    }

    /// <summary>
    /// Reset-then-attach for the helix slot.
    /// </summary>
    internal static NativeBlock025 *AssignHelixRef(NativeBlock025 *self, OdBaseObjectPtr *pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr *)self);
        AttachHelix(self, GetRxObject(pObject));
        return self;
    }

    /// <summary>
    /// The construction-line pointer is read from offset 0.
    /// </summary>
    internal static OdDbXline *GetXlineRef(NativeBlock077 *self)
    {
        return (OdDbXline *)*(long *)(self);
    }

    internal static void ReleaseXlineRef(NativeBlock077 *self)
    {
        DetachXline(self);
    }

    /// <summary>
    /// Reset-then-attach for the construction-line slot.
    /// </summary>
    internal static NativeBlock077 *AssignXlineRef(NativeBlock077 *self, OdBaseObjectPtr *pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr *)self);
        AttachXline(self, GetRxObject(pObject));
        return self;
    }

    /// <summary>
    /// The wipeout pointer is read from offset 0.
    /// </summary>
    internal static OdDbWipeout *GetWipeoutRef(NativeBlock075 *self)
    {
        return (OdDbWipeout *)*(long *)(self);
    }

    internal static void ReleaseWipeoutRef(NativeBlock075 *self)
    {
        DetachWipeout(self);
    }

    /// <summary>
    /// Reset-then-attach for the wipeout slot.
    /// </summary>
    internal static NativeBlock075 *AssignWipeoutRef(NativeBlock075 *self, OdBaseObjectPtr *pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr *)self);
        AttachWipeout(self, GetRxObject(pObject));
        return self;
    }

    /// <summary>
    /// This getter and GetWipeoutVariablesCopy return the same stored pointer.
    /// </summary>
    internal static OdDbWipeoutVariables *GetWipeoutVariables(NativeBlock076 *self)
    {
        return (OdDbWipeoutVariables *)*(long *)(self);
    }

    internal static OdDbWipeoutVariables *GetWipeoutVariablesCopy(NativeBlock076 *self)
    {
        return (OdDbWipeoutVariables *)*(long *)(self);
    }

    /// <summary>
    /// Unlike the other Assign… helpers, this one attaches the pointer from GetWipeoutVariables2
    /// without calling ResetBaseObjectPtr first.
    /// </summary>
    internal static NativeBlock076 *AssignWipeoutVariables(NativeBlock076 *self, NativeBlock076 *pObject)
    {
        AttachWipeoutVariables(self, GetWipeoutVariables2(pObject));
        return self;
    }

    internal static void ReleaseWipeoutVariables(NativeBlock076 *self)
    {
        DetachWipeoutVariables(self);
    }

    /// <summary>
    /// Stores pObject's wipeout-variables pointer and then adds a reference, the same
    /// store-then-addref order as AssignDynamicBlockProperty.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static NativeBlock076 *CopyWipeoutVariables(NativeBlock076 *self, NativeBlock076 *pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr *)self, (OdRxObject *)GetWipeoutVariables22(pObject));
        AddRefWipeoutVariables(self);
        return self;
    }

    /// <summary>
    /// Takes a raw native pointer instead of another slot and then adds a reference, so afterwards
    /// the slot counts as one more holder of that object.
    /// </summary>
    internal static NativeBlock076 *CopyWipeoutVariablesFromNative(NativeBlock076 *self, OdDbWipeoutVariables *pObject)
    {
        SetBaseObjectPtr((OdBaseObjectPtr *)self, (OdRxObject *)pObject);
        AddRefWipeoutVariables(self);
        return self;
    }

    /// <summary>
    /// Initializes a slot only by calling ResetBaseObjectPtr on it and returns it. Nothing is
    /// attached.
    /// </summary>
    internal static NativeBlock076 *InitWipeoutVariables(NativeBlock076 *self)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr *)self);
        return self;
    }

    /// <summary>
    /// The trace pointer is read from offset 0.
    /// </summary>
    internal static OdDbTrace *GetTraceRef(NativeBlock065 *self)
    {
        return (OdDbTrace *)*(long*)(self);
    }

    internal static void ReleaseTraceRef(NativeBlock065 *self)
    {
        DetachTrace(self);
    }

    /// <summary>
    /// Reset-then-attach for the trace slot.
    /// </summary>
    internal static NativeBlock065 *AssignTraceRef(NativeBlock065 *self, OdBaseObjectPtr *pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr *)self);
        AttachTrace(self, GetRxObject(pObject));
        return self;
    }

    /// <summary>
    /// This slot has release and assign helpers but no getter among the methods here.
    /// </summary>
    internal static void ReleaseSpatialHandle(NativeBlock063 *self)
    {
        DetachSpatialHandle(self);
    }

    internal static NativeBlock063 *AssignSpatialHandle(NativeBlock063 *self, OdBaseObjectPtr *pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr *)self);
        AttachSpatialHandle(self, GetRxObject(pObject));
        return self;
    }

    /// <summary>
    /// This getter and GetSpatialFilterCopy read the same 8 bytes and give identical results.
    /// </summary>
    internal static OdDbSpatialFilter *GetSpatialFilter(NativeBlock058 *self)
    {
        return (OdDbSpatialFilter *)*(long *)(self);
    }

    internal static OdDbSpatialFilter *GetSpatialFilterCopy(NativeBlock058 *self)
    {
        return (OdDbSpatialFilter *)*(long *)(self);
    }

    internal static void ReleaseSpatialFilter(NativeBlock058 *self)
    {
        DetachSpatialFilter(self);
    }

    /// <summary>
    /// Reset-then-attach for the spatial filter slot.
    /// </summary>
    internal static NativeBlock058 *AssignSpatialFilter(NativeBlock058 *self, OdBaseObjectPtr *pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr *)self);
        AttachSpatialFilter(self, GetRxObject(pObject));
        return self;
    }

    /// <summary>
    /// The solid pointer is read from offset 0.
    /// </summary>
    internal static OdDbSolid *GetSolidRef(NativeBlock056 *self)
    {
        return (OdDbSolid *)*(long *)(self);
    }

    internal static void ReleaseSolidRef(NativeBlock056 *self)
    {
        DetachSolid(self);
    }

    internal static NativeBlock056 *AssignSolidRef(NativeBlock056 *self, OdBaseObjectPtr *pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr *)self);
        AttachSolid(self, GetRxObject(pObject));
        return self;
    }

    /// <summary>
    /// Like the spatial handle slot, this one has release and assign helpers but no getter here.
    /// </summary>
    internal static void ReleaseSolidSlot(NativeBlock055 *self)
    {
        DetachSolidSlot(self);
    }

    internal static NativeBlock055 *AssignSolidSlot(NativeBlock055 *self, OdBaseObjectPtr *pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr *)self);
        AttachSolidSlot(self, GetRxObject(pObject));
        return self;
    }

    /// <summary>
    /// The rotated-dimension pointer is read from offset 0.
    /// </summary>
    internal static OdDbRotatedDimension *GetRotatedDimensionRef(NativeBlock053 *self)
    {
        return (OdDbRotatedDimension *)*(long *)(self);
    }

    internal static void ReleaseRotatedDimensionRef(NativeBlock053 *self)
    {
        DetachRotatedDimension(self);
    }

    internal static NativeBlock053 *AssignRotatedDimensionRef(NativeBlock053 *self, OdBaseObjectPtr *pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr *)self);
        AttachRotatedDimension(self, GetRxObject(pObject));
        return self;
    }

    /// <summary>
    /// The ray pointer is read from offset 0.
    /// </summary>
    internal static OdDbRay *GetRayRef(NativeBlock050 *self)
    {
        return (OdDbRay *)*(long *)(self);
    }

    internal static void ReleaseRayRef(NativeBlock050 *self)
    {
        DetachRay(self);
    }

    internal static NativeBlock050 *AssignRayRef(NativeBlock050 *self, OdBaseObjectPtr *pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr *)self);
        AttachRay(self, GetRxObject(pObject));
        return self;
    }

    /// <summary>
    /// The radial-dimension pointer is read from offset 0.
    /// </summary>
    internal static OdDbRadialDimension *GetRadialDimensionRef(NativeBlock048 *self)
    {
        return (OdDbRadialDimension *)*(long *)(self);
    }

    internal static void ReleaseRadialDimensionRef(NativeBlock048 *self)
    {
        DetachRadialDimension(self);
    }

    internal static NativeBlock048 *AssignRadialDimensionRef(NativeBlock048 *self, OdBaseObjectPtr *pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr *)self);
        AttachRadialDimension(self, GetRxObject(pObject));
        return self;
    }

    /// <summary>
    /// The proxy-entity pointer is read from offset 0.
    /// </summary>
    internal static OdDbProxyEntity *GetProxyEntityRef(NativeBlock047 *self)
    {
        return (OdDbProxyEntity *)*(long *)(self);
    }

    internal static void ReleaseProxyEntityRef(NativeBlock047 *self)
    {
        DetachProxyEntity(self);
    }

    internal static NativeBlock047 *AssignProxyEntityRef(NativeBlock047 *self, OdBaseObjectPtr *pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr *)self);
        AttachProxyEntity(self, GetRxObject(pObject));
        return self;
    }

    /// <summary>
    /// The polygon-mesh pointer is read from offset 0.
    /// </summary>
    internal static OdDbPolygonMesh *GetPolygonMeshRef(NativeBlock044 *self)
    {
        return (OdDbPolygonMesh *)*(long *)(self);
    }

    internal static void ReleasePolygonMeshRef(NativeBlock044 *self)
    {
        DetachPolygonMesh(self);
    }

    internal static NativeBlock044 *AssignPolygonMeshRef(NativeBlock044 *self, OdBaseObjectPtr *pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr *)self);
        AttachPolygonMesh(self, GetRxObject(pObject));
        return self;
    }

    /// <summary>
    /// This getter and GetPolygonMeshVertexCopy read the same stored pointer.
    /// </summary>
    internal static OdDbPolygonMeshVertex *GetPolygonMeshVertex(NativeBlock045 *self)
    {
        return (OdDbPolygonMeshVertex *)*(long *)(self);
    }

    internal static OdDbPolygonMeshVertex *GetPolygonMeshVertexCopy(NativeBlock045 *self)
    {
        return (OdDbPolygonMeshVertex *)*(long *)(self);
    }

    internal static void ReleasePolygonMeshVertex(NativeBlock045 *self)
    {
        DetachPolygonMeshVertex(self);
    }

    /// <summary>
    /// Reset-then-attach for the polygon-mesh vertex slot.
    /// </summary>
    internal static NativeBlock045 *AssignPolygonMeshVertex(NativeBlock045 *self, OdBaseObjectPtr *pObject)
    {
        ResetBaseObjectPtr((OdBaseObjectPtr *)self);
        AttachPolygonMeshVertex(self, GetRxObject(pObject));
        return self;
    }

    /// <summary>
    /// The polyface-mesh pointer is read from offset 0 without changing any reference count.
    /// </summary>
    internal static OdDbPolyFaceMesh *GetPolyFaceMeshRef(NativeBlock042 *self)
    {
        return (OdDbPolyFaceMesh *)*(long *)(self);
    }
}
