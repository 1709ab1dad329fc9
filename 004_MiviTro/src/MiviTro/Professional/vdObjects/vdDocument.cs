/*
 * Merges table objects (layers, blocks, text styles, dimension styles, line types, multiline
 * styles, hatch patterns, image definitions, lights, proxy classes) from a selection or from
 * another document into this one, reports which table objects are used or unused, and deletes
 * unused ones. Merging matches entries by name: an existing entry is undeleted and takes the
 * source's properties, and a missing one is cloned into this document. Every usage query builds a
 * vdTableDependeciesArgs that names the table kinds wanted and has GetUsedTables fill it.
 * GetUnUsedTables compares that result with the document's own collections, and Purge deletes what
 * it reports. MergeTables, Purge and DeleteUnusedTables bracket their changes in an undo group,
 * while MergeSelection pushes an action freeze that it pops before returning.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using MiviTro.Professional.Exceptions;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Serialize;
using MiviTro.Geometry;
using MiviTro.Actions;
using MiviTro.Professional.Constants;
using MiviTro.Render;
using MiviTro.Professional.UndoRedo;

namespace MiviTro.Professional.vdObjects
{
    /// <summary>
    /// <para>The vdDocument class represents a document object and manages all tables. A vdDocument object could be visible if the vdView contains this document or not. When a MiviTro application has not any vdView inserted, there is only the vdDocument object existed.</para>
    /// <para>vdDocument inherits from the <see cref="MiviTro.Professional.vdObjects.vdBaseObject" /> class and implements the <see cref="MiviTro.Actions.ISupportObjectSnaps"/>, the <see cref="IvdDocument"/>, the <see cref="IDisposable" /> and <see cref="MiviTro.Render.IDocumentProperties"/> interface</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComDefaultInterface(typeof(IvdDocument))]
    [System.Runtime.InteropServices.GuidAttribute("6DB56F9D-6F29-4C08-9DB4-26627B2176F4")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute(typeof(IvdDocumentEvents))]
    public sealed partial class vdDocument : vdBaseObject, IvdDocument, IDisposable, MiviTro.Actions.ISupportObjectSnaps, MiviTro.Render.IDocumentProperties
    {
        /// <summary>
        /// Merges all data of the vdSelection to current document.
        /// If tables are not exist then they are created and inserted to document.
        /// If data are already contained in tables their properties are matched.
        /// </summary>
        public bool MergeSelection(vdSelection set)
        {
            // The freeze pushed here is popped by PopFreezeActions just before the return, so any
            // new early return added below must pop it as well.
            PushFreezeActionsTrue();
            //create an argument with all table types
            vdTableDependeciesArgs tabledep = new vdTableDependeciesArgs(null, vdTableDependeciesArgs.TableTypes.All);

            //get the table dependecies
            long totalsize = set.Count;

            // A first progress pass, sized only by the selection count, wraps the dependency scan
            // and is stopped before the real merge meter starts.
            MeterProgress.start("Creating Drawing", totalsize);
            // Because TableTypes.All was requested, this fills tabledep with table objects of
            // every kind that the selection's figures reference, not the whole source tables.
            set.GetTableDependecies(tabledep);
            MeterProgress.stop();
            //start meter progress
            totalsize = set.Count + set.Document.ProxyClasses.Count + tabledep.Layers.Count + tabledep.Blocks.Count + tabledep.DimStyles.Count + tabledep.LineTypes.Count +
                tabledep.ImageDefs.Count + tabledep.HatchPatterns.Count + tabledep.MultilineStyles.Count;
            // The meter total adds the figures, the source proxy classes and the collected
            // dependencies; for example 10 figures, 2 proxy classes, 3 layers and 1 block, with
            // nothing else, give 16 steps.
            MeterProgress.start("Creating Drawing", totalsize);

            // Each collected layer is looked up by name in this document; a match is reused and
            // updated, otherwise a clone owned by this document is added. The same find-or-clone
            // pattern repeats for every table kind below.
            for (int i = 0; i < tabledep.Layers.Count; i++)
            {
                vdLayer tblObj = tabledep.Layers[i];
                MeterProgress.Progress();
                vdLayer newTblObj = this.Layers.FindName(tblObj.Name);
                if (newTblObj != null)
                {
                    // The same-named entry here may be flagged as deleted, so the flag is cleared
                    // first; this reuses the entry instead of adding a second one with the same
                    // name.
                    newTblObj.Deleted = false;
                    // The target takes the source layer's properties, with this document passed as
                    // the owner for whatever the properties refer to.
                    newTblObj.MatchProperties(tblObj, this);
                }
                else
                {
                    // Clone(this) makes a copy belonging to this document; the as-cast leaves null
                    // if the clone is not a vdLayer.
                    newTblObj = tblObj.Clone(this) as vdLayer;
                    this.Layers.AddItem(newTblObj);
                }
                // With the GUID handle table on, the merged entry takes the source object's GUID,
                // so its identity carries across documents; an empty GUID means the source has
                // none, and the target keeps its own.
                if (FileProperties.UseGuidHandleTable && tblObj.Document != null)
                {
                    Guid g = tblObj.Document.HandleTableGuid.GetObjectGuid(tblObj);
                    if (g != Guid.Empty)
                        HandleTableGuid.InternalReplaceGuid(newTblObj, g);
                }
            }
            // Blocks follow the same find-or-clone, undelete and GUID-copy steps as layers.
            for (int i = 0; i < tabledep.Blocks.Count; i++)
            {
                vdBlock tblObj = tabledep.Blocks[i];
                MeterProgress.Progress();
                vdBlock newTblObj = this.Blocks.FindName(tblObj.Name);
                if (newTblObj != null)
                {
                    newTblObj.Deleted = false;
                    newTblObj.MatchProperties(tblObj, this);
                }
                else
                {
                    newTblObj = tblObj.Clone(this) as vdBlock;
                    this.Blocks.AddItem(newTblObj);
                }
                if (FileProperties.UseGuidHandleTable && tblObj.Document != null)
                {
                    Guid g = tblObj.Document.HandleTableGuid.GetObjectGuid(tblObj);
                    if (g != Guid.Empty)
                        HandleTableGuid.InternalReplaceGuid(newTblObj, g);
                }
            }
            // Text styles are merged the same way. Their count is not part of the meter total, but
            // each one still ticks the meter.
            for (int i = 0; i < tabledep.TextStyles.Count; i++)
            {
                vdTextstyle tblObj = tabledep.TextStyles[i];
                MeterProgress.Progress();
                vdTextstyle newTblObj = this.TextStyles.FindName(tblObj.Name);
                if (newTblObj != null)
                {
                    newTblObj.Deleted = false;
                    newTblObj.MatchProperties(tblObj, this);
                }
                else
                {
                    newTblObj = tblObj.Clone(this) as vdTextstyle;
                    this.TextStyles.AddItem(newTblObj);
                }

                if (FileProperties.UseGuidHandleTable && tblObj.Document != null)
                {
                    Guid g = tblObj.Document.HandleTableGuid.GetObjectGuid(tblObj);
                    if (g != Guid.Empty)
                        HandleTableGuid.InternalReplaceGuid(newTblObj, g);
                }
            }
            // Dimension styles referenced by the selection are merged by name in the same way.
            for (int i = 0; i < tabledep.DimStyles.Count; i++)
            {
                vdDimstyle tblObj = tabledep.DimStyles[i];
                MeterProgress.Progress();
                vdDimstyle newTblObj = this.DimStyles.FindName(tblObj.Name);
                if (newTblObj != null)
                {
                    newTblObj.Deleted = false;
                    newTblObj.MatchProperties(tblObj, this);
                }
                else
                {
                    newTblObj = tblObj.Clone(this) as vdDimstyle;
                    this.DimStyles.AddItem(newTblObj);
                }

                if (FileProperties.UseGuidHandleTable && tblObj.Document != null)
                {
                    Guid g = tblObj.Document.HandleTableGuid.GetObjectGuid(tblObj);
                    if (g != Guid.Empty)
                        HandleTableGuid.InternalReplaceGuid(newTblObj, g);
                }
            }
            // Line types referenced by the selection are merged by name in the same way.
            for (int i = 0; i < tabledep.LineTypes.Count; i++)
            {
                vdLineType tblObj = tabledep.LineTypes[i];
                MeterProgress.Progress();
                vdLineType newTblObj = this.LineTypes.FindName(tblObj.Name);
                if (newTblObj != null)
                {
                    newTblObj.Deleted = false;
                    newTblObj.MatchProperties(tblObj, this);
                }
                else
                {
                    newTblObj = tblObj.Clone(this) as vdLineType;
                    this.LineTypes.AddItem(newTblObj);
                }


                if (FileProperties.UseGuidHandleTable && tblObj.Document != null)
                {
                    Guid g = tblObj.Document.HandleTableGuid.GetObjectGuid(tblObj);
                    if (g != Guid.Empty)
                        HandleTableGuid.InternalReplaceGuid(newTblObj, g);
                }
            }
            // Multiline styles referenced by the selection are merged by name in the same way.
            for (int i = 0; i < tabledep.MultilineStyles.Count; i++)
            {
                vdMultilineStyle tblObj = tabledep.MultilineStyles[i];
                MeterProgress.Progress();
                vdMultilineStyle newTblObj = this.MultilineStyles.FindName(tblObj.Name);
                if (newTblObj != null)
                {
                    newTblObj.Deleted = false;
                    newTblObj.MatchProperties(tblObj, this);
                }
                else
                {
                    newTblObj = tblObj.Clone(this) as vdMultilineStyle;
                    this.MultilineStyles.AddItem(newTblObj);
                }

                if (FileProperties.UseGuidHandleTable && tblObj.Document != null)
                {
                    Guid g = tblObj.Document.HandleTableGuid.GetObjectGuid(tblObj);
                    if (g != Guid.Empty)
                        HandleTableGuid.InternalReplaceGuid(newTblObj, g);
                }
            }
            // Hatch patterns referenced by the selection are merged by name in the same way.
            for (int i = 0; i < tabledep.HatchPatterns.Count; i++)
            {
                vdHatchPattern tblObj = tabledep.HatchPatterns[i];
                MeterProgress.Progress();
                vdHatchPattern newTblObj = this.HatchPatterns.FindName(tblObj.Name);
                if (newTblObj != null)
                {
                    newTblObj.Deleted = false;
                    newTblObj.MatchProperties(tblObj, this);

                }
                else
                {
                    newTblObj = tblObj.Clone(this) as vdHatchPattern;
                    this.HatchPatterns.AddItem(newTblObj);
                }
                if (FileProperties.UseGuidHandleTable && tblObj.Document != null)
                {
                    Guid g = tblObj.Document.HandleTableGuid.GetObjectGuid(tblObj);
                    if (g != Guid.Empty)
                        HandleTableGuid.InternalReplaceGuid(newTblObj, g);
                }
            }
            // Image definitions are looked up in this document's Images collection by name and
            // merged in the same way.
            for (int i = 0; i < tabledep.ImageDefs.Count; i++)
            {
                vdImageDef tblObj = tabledep.ImageDefs[i];
                MeterProgress.Progress();
                vdImageDef newTblObj = this.Images.FindName(tblObj.Name);
                if (newTblObj != null)
                {
                    newTblObj.Deleted = false;
                    newTblObj.MatchProperties(tblObj, this);
                }
                else
                {
                    newTblObj = tblObj.Clone(this) as vdImageDef;
                    this.Images.AddItem(newTblObj);
                }

                if (FileProperties.UseGuidHandleTable && tblObj.Document != null)
                {
                    Guid g = tblObj.Document.HandleTableGuid.GetObjectGuid(tblObj);
                    if (g != Guid.Empty)
                        HandleTableGuid.InternalReplaceGuid(newTblObj, g);

                }
            }

            // Lights are taken from the whole source document, not from the dependency scan, so
            // every light of set.Document is merged whether or not the selection uses it.
            for (int i = 0; i < set.Document.Lights.Count; i++)
            {
                vdLight tblObj = set.Document.Lights[i];
                MeterProgress.Progress();
                vdLight newTblObj = this.Lights.FindName(tblObj.Name);
                if (newTblObj != null)
                {
                    newTblObj.Deleted = false;
                    newTblObj.MatchProperties(tblObj, this);
                }
                else
                {
                    newTblObj = tblObj.Clone(this) as vdLight;
                    this.Lights.AddItem(newTblObj);
                }
                if (FileProperties.UseGuidHandleTable && tblObj.Document != null)
                {
                    Guid g = tblObj.Document.HandleTableGuid.GetObjectGuid(tblObj);
                    if (g != Guid.Empty)
                        HandleTableGuid.InternalReplaceGuid(newTblObj, g);
                }
            }
            // Proxy classes are matched by CommonName and only added when absent; unlike the
            // tables above, an existing one is neither updated nor undeleted.
            for (int i = 0; i < set.Document.ProxyClasses.Count; i++)
            {
                vdProxyClass pc = set.Document.ProxyClasses[i];
                MeterProgress.Progress();
                if (this.ProxyClasses.FindName(pc.CommonName) == null)
                    this.ProxyClasses.AddItem((vdProxyClass)pc.Clone());
            }
            // Runs after all tables are merged and before any figure is copied into the active
            // layout.
            this.EnsureDefaults();
            // use the entities container to resolve all the references
            ResolveReferenceObjects refobj = new ResolveReferenceObjects(ActiveLayOut.Entities, set, 0);
            //for each entity belonging to this selection get these data into the Active layer.
            for (int j = 0; j < set.Count; j++)
            {
                vdFigure current = set[j];
                MeterProgress.Progress();
                // A copy that refobj has already produced for this figure is reused, so no figure
                // is added twice. Otherwise AddReference creates one, and a null result skips the
                // figure together with its groups and GUID.
                vdFigure newFig = refobj.GetNewAddedOfItem(current);
                if (newFig == null)
                {
                    newFig = refobj.AddReference(current, false, false);
                    if (newFig == null)
                        continue;
                }
                //match entity belongs to
                if (current.BelongsTo != null && current.BelongsTo.Count != 0)
                {
                    // For each group the source figure belongs to, a same-named group is found or
                    // created here and the new figure is added to it; deleted source groups are
                    // skipped, so that membership is not recreated.
                    for (int i = 0; i < current.BelongsTo.Count; i++)
                    {
                        if (current.BelongsTo[i].Deleted)
                            continue;
                        vdGroup group = Groups.FindName(current.BelongsTo[i].Name);
                        if (group != null)
                        {
                            group.Deleted = false;
                            group.MatchProperties(current.BelongsTo[i], this);
                        }
                        else
                        {
                            // After cloning, the name, description and selectable flag are copied
                            // explicitly from the source group.
                            group = current.BelongsTo[i].Clone(this) as vdGroup;
                            group.Name = current.BelongsTo[i].Name;
                            group.Description = current.BelongsTo[i].Description;
                            group.Selectable = current.BelongsTo[i].Selectable;
                            this.Groups.AddItem(group);
                        }
                        if (FileProperties.UseGuidHandleTable && current.BelongsTo[i].Document != null)
                        {
                            Guid g = current.BelongsTo[i].Document.HandleTableGuid.GetObjectGuid(current.BelongsTo[i]);
                            if (g != Guid.Empty)
                                HandleTableGuid.InternalReplaceGuid(group, g);
                        }
                        // A figure that belongs to several groups is added to each matching group
                        // in this document.
                        group.AddItem(newFig);
                    }
                }
                // The copied figure takes the source figure's GUID under the same rule as the
                // table entries.
                if (FileProperties.UseGuidHandleTable && current.Document != null)
                {
                    Guid g = current.Document.HandleTableGuid.GetObjectGuid(current);
                    if (g != Guid.Empty)
                        HandleTableGuid.InternalReplaceGuid(newFig, g);
                }
            }

            // The merge meter is stopped, the freeze is popped and the dependency args are
            // disposed; the method returns true whenever it gets this far.
            MeterProgress.stop();
            PopFreezeActions();
            tabledep.Dispose();
            return true;
        }
		/// <summary>
        /// <para>Merges all tables of the  vdDocument to current.</para>
        /// <para>If tables are not exist then they are created and inserted to document.</para>
        /// <para>If data are already already exist in tables, there aren't affected.</para>
        /// </summary>
        /// <param name="document">The document that we want to merge</param>
        /// <param name="mergeLayouts">To merge the layouts of document</param>
        /// <param name="replaceExist">To replace the existed tables data.
        /// It will replace if the table object has the same name</param>
        /// <returns>True, if succeeds</returns>
        public bool MergeTables(vdDocument document, bool mergeLayouts, bool replaceExist)
        {
            // Merging a document into itself returns false before any undo group is opened.
            if (this == document)
                //you can't merge with yourself!
                return false;
            // Everything added or changed up to the closing StoreUndoGroup(false) forms one undo
            // group, so the two calls must stay paired.
            UndoHistory.StoreUndoGroup(true);
            // Unlike MergeSelection, every entry of the source tables is merged, not only the used
            // ones. A same-named existing entry is always undeleted, but its properties are
            // overwritten only when replaceExist is true.
            for (int i = 0; i < document.Layers.Count; i++)
            {
                vdLayer newLayer = this.Layers.FindName(document.Layers[i].Name);
                if (newLayer != null)
                {
                    newLayer.Deleted = false;
                    if (replaceExist)
                        newLayer.MatchProperties(document.Layers[i], this);
                }
                else
                    this.Layers.AddItem(document.Layers[i].Clone(this) as vdLayer);
            }
            for (int i = 0; i < document.Blocks.Count; i++)
            {
                vdBlock newBlock = this.Blocks.FindName(document.Blocks[i].Name);
                if (newBlock != null)
                {
                    newBlock.Deleted = false;
                    if (replaceExist)
                        newBlock.MatchProperties(document.Blocks[i], this);
                }
                else
                    this.Blocks.AddItem(document.Blocks[i].Clone(this) as vdBlock);
            }
            for (int i = 0; i < document.TextStyles.Count; i++)
            {
                vdTextstyle newStyle = this.TextStyles.FindName(document.TextStyles[i].Name);
                if (newStyle != null)
                {
                    newStyle.Deleted = false;
                    if (replaceExist)
                        newStyle.MatchProperties(document.TextStyles[i], this);
                }
                else
                    this.TextStyles.AddItem(document.TextStyles[i].Clone(this) as vdTextstyle);
            }
            for (int i = 0; i < document.DimStyles.Count; i++)
            {
                vdDimstyle newStyle = this.DimStyles.FindName(document.DimStyles[i].Name);
                if (newStyle != null)
                {
                    newStyle.Deleted = false;
                    if (replaceExist)
                        newStyle.MatchProperties(document.DimStyles[i], this);
                }
                else
                    this.DimStyles.AddItem(document.DimStyles[i].Clone(this) as vdDimstyle);
            }
            for (int i = 0; i < document.LineTypes.Count; i++)
            {
                vdLineType newLineType = this.LineTypes.FindName(document.LineTypes[i].Name);
                if (newLineType != null)
                {
                    newLineType.Deleted = false;
                    if (replaceExist)
                        newLineType.MatchProperties(document.LineTypes[i], this);
                }
                else
                    this.LineTypes.AddItem(document.LineTypes[i].Clone(this) as vdLineType);
            }
            for (int i = 0; i < document.MultilineStyles.Count; i++)
            {
                vdMultilineStyle newStyle = this.MultilineStyles.FindName(document.MultilineStyles[i].Name);
                if (newStyle != null)
                {
                    newStyle.Deleted = false;
                    if (replaceExist)
                        newStyle.MatchProperties(document.MultilineStyles[i], this);
                }
                else
                    this.MultilineStyles.AddItem(document.MultilineStyles[i].Clone(this) as vdMultilineStyle);
            }
            for (int i = 0; i < document.HatchPatterns.Count; i++)
            {
                vdHatchPattern pattern = this.HatchPatterns.FindName(document.HatchPatterns[i].Name);
                if (pattern != null)
                {
                    pattern.Deleted = false;
                    if (replaceExist)
                        pattern.MatchProperties(document.HatchPatterns[i], this);
                }
                else
                    this.HatchPatterns.AddItem(document.HatchPatterns[i].Clone(this) as vdHatchPattern);
            }
            for (int i = 0; i < document.Images.Count; i++)
            {
                vdImageDef def = this.Images.FindName(document.Images[i].Name);
                if (def != null)
                {
                    def.Deleted = false;
                    if (replaceExist)
                        def.MatchProperties(document.Images[i], this);
                }
                else
                    this.Images.AddItem(document.Images[i].Clone(this) as vdImageDef);
            }

            // Lights follow the same rule: existing entries are undeleted and only updated on
            // replaceExist, and missing ones are cloned.
            for (int i = 0; i < document.Lights.Count; i++)
            {
                vdLight light = this.Lights.FindName(document.Lights[i].Name);
                if (light != null)
                {
                    light.Deleted = false;
                    if (replaceExist)
                        light.MatchProperties(document.Lights[i], this);
                }
                else
                    this.Lights.AddItem(document.Lights[i].Clone(this) as vdLight);
            }

            // Proxy classes are added only when no class with the same CommonName exists,
            // regardless of replaceExist.
            for (int i = 0; i < document.ProxyClasses.Count; i++)
            {
                vdProxyClass pc = document.ProxyClasses[i];
                if (this.ProxyClasses.FindName(pc.CommonName) == null)
                    this.ProxyClasses.AddItem((vdProxyClass)pc.Clone());
            }

            // Layouts are merged only on request. The model layout is never cloned or added; it
            // only takes the source model's properties when replaceExist is true.
            if (mergeLayouts == true)
            {
                if (replaceExist)
                    Model.MatchProperties(document.Model, this);
                for (int i = 0; i < document.LayOuts.Count; i++)
                {
                    // Layouts are matched by name with the same undelete, replace-or-clone rule as
                    // the tables.
                    vdLayout layout = this.LayOuts.FindName(document.LayOuts[i].Name);
                    if (layout != null)
                    {
                        layout.Deleted = false;
                        if (replaceExist)
                            layout.MatchProperties(document.LayOuts[i], this);
                    }
                    else
                        this.LayOuts.AddItem(document.LayOuts[i].Clone(this) as vdLayout);
                }
            }
            // Closes the undo group opened at the start, so one undo step reverses the whole
            // merge.
            UndoHistory.StoreUndoGroup(false);

            return true;
        }
        /// <summary>
        /// Gets all the tables are used by current document.
        /// </summary>
        /// <returns>A vdMultiLineStyles collection, all the used multi-line styles are returned</returns>
        public vdMultilineStyles GetUsedMultiLineStyles()
        {
            // Only the multiline-style kind is requested, so GetUsedTables fills only that
            // collection. targs is not disposed here because its collection is handed back to the
            // caller.
            vdTableDependeciesArgs targs = new vdTableDependeciesArgs(null, vdTableDependeciesArgs.TableTypes.MultiLineStyles);
            this.GetUsedTables(targs);
            return targs.MultilineStyles;
        }
        /// <summary>
        /// Gets all the tables are used by current document.
        /// </summary>
        /// <returns>A vdLayers collection, all the used layers are returned</returns>
        public vdLayers GetUsedLayers()
        {
            // Requests only layers; the returned collection is the one held by targs, which stays
            // undisposed.
            vdTableDependeciesArgs targs = new vdTableDependeciesArgs(null, vdTableDependeciesArgs.TableTypes.Layers);
            this.GetUsedTables(targs);
            return targs.Layers;
        }
        /// <summary>
        /// Gets all the tables are used by current document.
        /// </summary>
        /// <returns>A vdBlocks collection, all the used blocks are returned</returns>
        public vdBlocks GetUsedBlocks()
        {
            // Requests only blocks and returns the collection filled inside targs.
            vdTableDependeciesArgs targs = new vdTableDependeciesArgs(null, vdTableDependeciesArgs.TableTypes.Blocks);
            this.GetUsedTables(targs);
            return targs.Blocks;
        }
        /// <summary>
        /// Gets all the tables are used by current document.
        /// </summary>
        /// <returns>A vdDimstyles collection, all the used dimstyles are returned</returns>
        public vdDimstyles GetUsedDimStyles()
        {
            // Requests only dimension styles and returns the collection filled inside targs.
            vdTableDependeciesArgs targs = new vdTableDependeciesArgs(null, vdTableDependeciesArgs.TableTypes.DimStyles);
            this.GetUsedTables(targs);
            return targs.DimStyles;
        }
        /// <summary>
        /// Gets all the tables are used by current document.
        /// </summary>
        /// <returns>A vdLineTypes collection, all the used line types are returned</returns>
        public vdLineTypes GetUsedLineTypes()
        {
            // Requests only line types and returns the collection filled inside targs.
            vdTableDependeciesArgs targs = new vdTableDependeciesArgs(null, vdTableDependeciesArgs.TableTypes.LineTypes);
            this.GetUsedTables(targs);
            return targs.LineTypes;
        }
        /// <summary>
        /// Gets all the tables are used by current document.
        /// </summary>
        /// <returns>A vdTextstyles collection, all the used textstyles are returned</returns>
        public vdTextstyles GetUsedTextStyles()
        {
            // Requests only text styles and returns the collection filled inside targs.
            vdTableDependeciesArgs targs = new vdTableDependeciesArgs(null, vdTableDependeciesArgs.TableTypes.TextStyles);
            this.GetUsedTables(targs);
            return targs.TextStyles;
        }

        /// <summary>
        /// Gets all the tables are used by current document.
        /// </summary>
        /// <returns>A vdImages collection, all the used image definitions are returned</returns>
        public vdImages GetUsedImages()
        {
            // Requests only image definitions and returns the collection filled inside targs.
            vdTableDependeciesArgs targs = new vdTableDependeciesArgs(null, vdTableDependeciesArgs.TableTypes.ImageDefs);
            this.GetUsedTables(targs);
            return targs.ImageDefs;
        }
        /// <summary>
        /// Gets all the tables are used by current document.
        /// </summary>
        /// <returns>A vdHatchPatterns collection, all the used hatch patterns are returned</returns>
        public vdHatchPatterns GetUsedPatterns()
        {
            // Requests only hatch patterns and returns the collection filled inside targs.
            vdTableDependeciesArgs targs = new vdTableDependeciesArgs(null, vdTableDependeciesArgs.TableTypes.HatchPatterns);
            this.GetUsedTables(targs);
            return targs.HatchPatterns;
        }
        /// <summary>
        /// Returns true if <paramref name="outer"/> depends on <paramref name="obj"/>
        /// that means that the <paramref name="outer"/> is using the <paramref name="obj"/>.
        /// </summary>
        public static bool IsObjectDependOn(vdBaseObject outer, vdPrimary obj)
        {
            // The walker collects the references to obj reachable from outer; any count above zero
            // means outer uses obj.
            MiviTro.Actions.ObjectWalker walker = MiviTro.Actions.ObjectWalker.getObjectReferences(outer, obj, true);
            return walker.Count > 0;
        }
        internal bool InternalIsTableObjectDependOn(vdPrimary obj, bool checkUndoIsInAction)
        {
            // When asked, the check is skipped during an undo or redo action, and false is
            // returned without scanning.
            if (checkUndoIsInAction && this.UndoHistory.IsInAction)
                return false;// avoid check on Undo/Redo action
            // Passing obj as the search target lets the scan over all table kinds set
            // IsObjectFound when anything references it.
            vdTableDependeciesArgs targs = new vdTableDependeciesArgs(obj, vdTableDependeciesArgs.TableTypes.All);
            this.Document.GetTableDependecies(targs);
            bool ret = targs.IsObjectFound;
            targs.Dispose();
            return ret;
        }
        /// <summary>
        /// Returns true if the object is depend on table objects. (layers, blocks, ...)
        /// </summary>
        public bool IsTableObjectDependOn(vdPrimary obj)
        {
            // The public form never skips the check during undo or redo.
            return InternalIsTableObjectDependOn(obj, false);
        }

        /// <summary>
        /// <para>Purge all the unused tables.</para>
        /// <para>Unused Tables are:</para>
        /// <para>Unused Layers.</para>
        /// <para>Unused Blocks.</para>
        /// <para>Unused LineTypes.</para>
        /// <para>Unused Textstyles.</para>
        /// <para>Unused Dimstyles.</para>
        /// <para>Unused Multilinestyles.</para>
        /// <para>Unused image definitions.</para>
        /// <para>Unused hatch patterns.</para>
        /// </summary>
        /// <returns>The purged objects counter</returns>
        public int Purge()
        {
            int counter = 0;
            // All deletions below form one undo group labelled PURGE, closed after the external
            // references are purged.
            UndoHistory.StoreUndoGroup(true, "PURGE");
            vdTableDependeciesArgs targs = new vdTableDependeciesArgs(null, vdTableDependeciesArgs.TableTypes.All);
            // targs is filled with the entries that GetUnUsedTables finds unused across all table
            // kinds.
            GetUnUsedTables(targs);
            // The meter size is the total of the unused entries found; for example 2 layers, 1
            // block and 3 line types give 6 steps.
            int max = targs.Layers.Count + targs.Blocks.Count + targs.DimStyles.Count + targs.LineTypes.Count + targs.TextStyles.Count +
                targs.ImageDefs.Count + targs.HatchPatterns.Count + targs.MultilineStyles.Count;
            this.MeterProgress.start("Purging", max);
            // Blocks are deleted first. Default entries are skipped again here and are not
            // counted, even though GetUnUsedTables already leaves them out.
            for (int i = 0; i < targs.Blocks.Count; i++)
            {
                MeterProgress.Progress();
                if (Blocks.IsDefault(targs.Blocks[i]))
                    continue;
                // InternalDeleteNoCheck deletes without a further usage check, since the scan
                // above already found no user.
                targs.Blocks[i].InternalDeleteNoCheck();
                counter++;
            }
            for (int i = 0; i < targs.DimStyles.Count; i++)
            {
                MeterProgress.Progress();
                if (DimStyles.IsDefault(targs.DimStyles[i]))
                    continue;
                targs.DimStyles[i].InternalDeleteNoCheck();
                counter++;
            }
            for (int i = 0; i < targs.Layers.Count; i++)
            {
                MeterProgress.Progress();
                if (Layers.IsDefault(targs.Layers[i]))
                    continue;
                targs.Layers[i].InternalDeleteNoCheck();
                counter++;
            }
            for (int i = 0; i < targs.LineTypes.Count; i++)
            {
                MeterProgress.Progress();
                if (LineTypes.IsDefault(targs.LineTypes[i]))
                    continue;
                targs.LineTypes[i].InternalDeleteNoCheck();
                counter++;
            }
            for (int i = 0; i < targs.MultilineStyles.Count; i++)
            {
                MeterProgress.Progress();
                if (MultilineStyles.IsDefault(targs.MultilineStyles[i]))
                    continue;
                targs.MultilineStyles[i].InternalDeleteNoCheck();
                counter++;
            }
            for (int i = 0; i < targs.TextStyles.Count; i++)
            {
                MeterProgress.Progress();
                if (TextStyles.IsDefault(targs.TextStyles[i]))
                    continue;
                targs.TextStyles[i].InternalDeleteNoCheck();
                counter++;
            }
            // Image definitions have no default entry to protect, so every unused one is deleted
            // and counted.
            for (int i = 0; i < targs.ImageDefs.Count; i++)
            {
                MeterProgress.Progress();
                targs.ImageDefs[i].InternalDeleteNoCheck();
                counter++;
            }
            for (int i = 0; i < targs.HatchPatterns.Count; i++)
            {
                MeterProgress.Progress();
                if (HatchPatterns.IsDefault(targs.HatchPatterns[i]))
                    continue;
                targs.HatchPatterns[i].InternalDeleteNoCheck();
                counter++;
            }
            MeterProgress.stop();
            // External references are purged inside the same undo group, but their removals are
            // not added to the returned counter.
            this.ExternalReferences.Purge();
            UndoHistory.StoreUndoGroup(false, "PURGE");
            targs.Dispose();
            // Returns the number of table entries deleted; for example 2 unused layers and 1
            // unused block return 3.
            return counter;
        }
        /// <summary>
        ///Marks the table objects that are not used by any figure, as deleted.
        /// </summary>
        /// <param name="layers">Layers to search whether they are used.</param>
        /// <param name="blocks">Blocks to search whether they are used.</param>
        /// <param name="dimstyles">Dimstyles to search whether they are used.</param>
        /// <param name="linetypes">Line types to search whether they are used.</param>
        /// <param name="textstyles">TextStyles to search whether they are used. </param>
        /// <param name="images">Images to search whether they are used.</param>
        /// <param name="hatchpatterns">Hatches to search whether they are used.</param>
        public void DeleteUnusedTables(vdLayers layers, vdBlocks blocks, vdDimstyles dimstyles, vdLineTypes linetypes,
                                             vdTextstyles textstyles, vdImages images, vdHatchPatterns hatchpatterns)
        {
            UndoHistory.StoreUndoGroup(true);
            // The table kinds requested are derived from the collections passed in. Kinds left
            // unrequested leave their targs collection null, and the matching block below is
            // skipped.
            vdTableDependeciesArgs targs = new vdTableDependeciesArgs(null, vdTableDependeciesArgs.GetTableTypes(layers, blocks, dimstyles, linetypes,
                                                                                                                        textstyles, images, hatchpatterns));
            this.GetUsedTables(targs);
            // A passed layer is deleted only if it is not already deleted, not a default entry,
            // and absent from the used set the scan produced.
            if (targs.Layers != null)
                foreach (vdLayer tblObj in layers)
                    if (!tblObj.Deleted && !Layers.IsDefault(tblObj) && !targs.Layers.FindItem(tblObj))
                        tblObj.InternalDeleteNoCheck();
            if (targs.Blocks != null)
                foreach (vdBlock tblObj in blocks)
                    if (!tblObj.Deleted && !Blocks.IsDefault(tblObj) && !targs.Blocks.FindItem(tblObj))
                        tblObj.InternalDeleteNoCheck();
            if (targs.DimStyles != null)
                foreach (vdDimstyle tblObj in dimstyles)
                    if (!tblObj.Deleted && !DimStyles.IsDefault(tblObj) && !targs.DimStyles.FindItem(tblObj))
                        tblObj.InternalDeleteNoCheck();
            if (targs.LineTypes != null)
                foreach (vdLineType tblObj in linetypes)
                    if (!tblObj.Deleted && !LineTypes.IsDefault(tblObj) && !targs.LineTypes.FindItem(tblObj))
                        tblObj.InternalDeleteNoCheck();
            if (targs.TextStyles != null)
                foreach (vdTextstyle tblObj in textstyles)
                    if (!tblObj.Deleted && !TextStyles.IsDefault(tblObj) && !targs.TextStyles.FindItem(tblObj))
                        tblObj.InternalDeleteNoCheck();
            // Image definitions are deleted without a default check, using the same not-deleted
            // and not-used tests.
            if (targs.ImageDefs != null)
                foreach (vdImageDef tblObj in images)
                    if (!tblObj.Deleted && !targs.ImageDefs.FindItem(tblObj))
                        tblObj.InternalDeleteNoCheck();
            if (targs.HatchPatterns != null)
                foreach (vdHatchPattern tblObj in hatchpatterns)
                    if (!tblObj.Deleted && !HatchPatterns.IsDefault(tblObj) && !targs.HatchPatterns.FindItem(tblObj))
                        tblObj.InternalDeleteNoCheck();
            // Closes the undo group, so all deletions made here undo together.
            UndoHistory.StoreUndoGroup(false);
        }

        /// <summary>
        /// Gets the table objects (layers, blocks, line types, multiline styles, texstyles, dimstyles, images and hatch patterns) that are not used.
        /// </summary>
        /// <param name="tableArgs">The table objects to be filled.</param>
        public void GetUnUsedTables(MiviTro.Professional.vdPrimaries.vdTableDependeciesArgs tableArgs)
        {
			// A private args object is built with the same kinds as tableArgs, to hold the used
			// entries. The unused ones are then appended to the caller's tableArgs collections,
			// which are added to and not cleared.
			vdTableDependeciesArgs targs = new vdTableDependeciesArgs(null, tableArgs.GetTableTypes());
            this.GetUsedTables(targs);
			
			// A layer also counts as used when its own IsUsed flag is set, even if no scanned
			// figure references it.
			if (targs.Layers != null)
			foreach (vdLayer tblObj in Layers)
				if (!tblObj.Deleted && !Layers.IsDefault(tblObj) && !tblObj.IsUsed && !targs.Layers.FindItem(tblObj))
					tableArgs.Layers.AddItem(tblObj);
			// Blocks that are not deleted, not default and absent from the used set are reported
			// as unused.
			if (targs.Blocks != null)
				foreach (vdBlock tblObj in Blocks)
					if (!tblObj.Deleted && !Blocks.IsDefault(tblObj) && !targs.Blocks.FindItem(tblObj))
						tableArgs.Blocks.AddItem(tblObj);
			if (targs.DimStyles != null)
				foreach (vdDimstyle tblObj in DimStyles)
					if (!tblObj.Deleted && !DimStyles.IsDefault(tblObj) && !targs.DimStyles.FindItem(tblObj))
						tableArgs.DimStyles.AddItem(tblObj);
			if (targs.LineTypes != null)
				foreach (vdLineType tblObj in LineTypes)
					if (!tblObj.Deleted && !LineTypes.IsDefault(tblObj) && !targs.LineTypes.FindItem(tblObj))
						tableArgs.LineTypes.AddItem(tblObj);
			// Multiline styles are compared against this document's own collection the same way.
			if (targs.MultilineStyles != null)
				foreach (vdMultilineStyle tblObj in this.MultilineStyles)
					if (!tblObj.Deleted && !MultilineStyles.IsDefault(tblObj) && !targs.MultilineStyles.FindItem(tblObj))
						tableArgs.MultilineStyles.AddItem(tblObj);
			if (targs.TextStyles != null)
				foreach (vdTextstyle tblObj in TextStyles)
					if (!tblObj.Deleted && !TextStyles.IsDefault(tblObj) && !targs.TextStyles.FindItem(tblObj))
						tableArgs.TextStyles.AddItem(tblObj);
			// Image definitions have no default exclusion, so any non-deleted, unreferenced one is
			// reported.
			if (targs.ImageDefs != null)
				foreach (vdImageDef tblObj in Images)
					if (!tblObj.Deleted && !targs.ImageDefs.FindItem(tblObj))
						tableArgs.ImageDefs.AddItem(tblObj);
			if (targs.HatchPatterns != null)
				foreach (vdHatchPattern tblObj in HatchPatterns)
					if (!tblObj.Deleted && !HatchPatterns.IsDefault(tblObj) && !targs.HatchPatterns.FindItem(tblObj))
						tableArgs.HatchPatterns.AddItem(tblObj);
			
			
            // Only the private used-set args are disposed; the caller's tableArgs keeps the unused
            // entries.
            targs.Dispose();
        }
        /// <summary>
        /// Returns the Layers, Blocks, Dimstyles, LineTypes, TextStyles, ImageDefs and HachtPatterns tables that are not used by any figure.
        /// If a table is null, then it is not used.
        /// </summary>
        public void GetUnUsedTables(vdLayers layers, vdBlocks blocks, vdDimstyles dimstyles, vdLineTypes linetypes,
                                        vdTextstyles textstyles, vdImages images, vdHatchPatterns hatchpatterns)
        {
            // The passed collections are wrapped in an args object, so the unused entries end up
            // in those same collections. That args object is not disposed here.
            vdTableDependeciesArgs targs = new vdTableDependeciesArgs(layers, blocks, dimstyles, linetypes,
                                                    textstyles, images, hatchpatterns, null, false);
            GetUnUsedTables(targs);
        }

    }
}
