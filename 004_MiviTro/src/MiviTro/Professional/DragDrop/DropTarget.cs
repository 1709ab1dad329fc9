/*
 * Lets a vdLayout accept dragged drawing data. VDML content, given as a byte array or a
 * MemoryStream under the vdDocument clipboard formats, is loaded into a temporary vdDocument and
 * placed as a block insert at the cursor. Dropped files of an openable format are attached as
 * external references. OnDragEnter builds a preview insert once per data object and starts a
 * translation action that follows the cursor in OnDragOver, and OnDragLeave ends that action.
 * OnDragDrop loads the data again and adds the real block and insert inside one undo group, while
 * Winsert, AMove and mDataObject carry the preview state between these calls.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MiviTro.Professional.CommandActions;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Actions;
using MiviTro.Geometry;
using MiviTro.Professional.Utilities;
using MiviTro.Serialize;

namespace MiviTro.Professional.DragDrop
{
    public sealed class DropTarget : BaseObject,IDropTarget
	{   
        /// <summary>
        /// Preview insert built from the current data object. It is cleared when a different data
        /// object arrives and reused while the same one is dragged out and back in.
        /// </summary>
        private vdInsert Winsert;        
        private vdLayout mLayout;
        private IDataObject mDataObject;
        /// <summary>
        /// Move action that drags the preview; it is created in OnDragEnter and finished and
        /// cleared in OnDragLeave.
        /// </summary>
        private ActionGetTranfromSelection AMove;
        /// <summary>
        /// Never changed in this class, so OnDragEnter always starts a move action once a preview
        /// exists.
        /// </summary>
        private bool useAmove = true;

        public DropTarget(vdLayout layout)
        {
            mLayout = layout;
        }

        /// <summary>
        /// Compares by reference: a new data object drops the cached preview so that the next
        /// OnDragEnter rebuilds it from the new content.
        /// </summary>
        private void UpdateDataObject(DragEventArgs e)
        {
            if (e.Data == mDataObject) return;
            mDataObject = e.Data;
            Winsert = null;
        }


        /// <summary>
        /// Control of the layout's active render, or null when there is no layout; most handlers
        /// return early when it is null.
        /// </summary>
        private System.Windows.Forms.Control control
        {
            get
            {
                if (mLayout == null)
                    return null;   
                return mLayout.ActiveActionRender.control;
            }
        }

        /// <summary>
        /// Paint callback for ScreenPaintWithDelegate that refreshes the preview's geometry before
        /// drawing it.
        /// </summary>
        private void DrawOverAll(ActionWrapperRender render)
        {
            if (mLayout == null || Winsert == null || control == null) return;
            Winsert.Update();
            Winsert.Draw(render);
        }


        /// <summary>
        /// Tries the byte format first, then the stream format, and with neither falls back to
        /// attaching dropped files. The preview insert is not reused: the data is loaded again and
        /// a block registered in Blocks is created.
        /// </summary>
        public void OnDragDrop(DragEventArgs e)
        {   
            UpdateDataObject(e);
            if (mLayout == null || control == null)
                return;
            if (e.Effect == DragDropEffects.None) return;
            MemoryStream stream = null;
            if (stream == null && e.Data.GetDataPresent(MiviTro.Professional.vdObjects.vdDocument.ClipboardVDMLBytesFormat))
            {
                byte[] bytes = (byte[])e.Data.GetData(MiviTro.Professional.vdObjects.vdDocument.ClipboardVDMLBytesFormat);
                if (bytes != null)
                    stream = new MemoryStream(bytes);
            }
            if (stream == null && e.Data.GetDataPresent(MiviTro.Professional.vdObjects.vdDocument.ClipboardVDMLFormat))
            {
                stream = e.Data.GetData(MiviTro.Professional.vdObjects.vdDocument.ClipboardVDMLFormat) as MemoryStream;
            }
            if (stream == null)
            {
                DataObject dataobject = new DataObject(e.Data);
                // Once any listed file has an openable format, each file in the list is attached
                // at a default gPoint into the layout or viewport entities.
                if (ContainsValidDropFile(dataobject,mLayout))
                {
                    System.Collections.Specialized.StringCollection coll = dataobject.GetFileDropList();
                    foreach(string filename in coll)
                    {
                        mLayout.Document.XrefAttach(filename, new gPoint(), mLayout.LayoutOrViewPortEntities());
                    }
                }
                return;
            }
            Cursor oldCursor = control.Cursor;
            control.Cursor = Cursors.WaitCursor;
            bool res = false;
            vdDocument doc = new vdDocument(true);
            // OR-ing in the top-most document's open flags makes the temporary load follow the
            // same options, such as IgnoreDublicateItems.
            doc.Openflags |= mLayout.Document.TopMostDocumet.Openflags;
            // Any exception from loading is swallowed. res then stays false, nothing is inserted,
            // and the temporary document is still disposed and the cursor restored.
            try
            {
                // Progress of the temporary load is relayed to the layout's document, and the
                // handlers are detached again right after loading.
                doc.OnProgress += doc_OnProgress;
                doc.OnProgressStart += doc_OnProgressStart;
                doc.OnProgressStop += doc_OnProgressStop;
                res = doc.LoadFromMemory(stream);
                doc.OnProgress -= doc_OnProgress;
                doc.OnProgressStart -= doc_OnProgressStart;
                doc.OnProgressStop -= doc_OnProgressStop;
            }
            catch
            {
            }
            if (res == true )
            {
                // Brackets the block and insert creation so that both undo as one step.
                mLayout.Document.UndoHistory.StoreUndoGroup(true);
                // getUniqueTableName gives a block name derived from the VDCLIP_6_ prefix that
                // does not clash with Blocks, and AddFromDocument fills that block from the loaded
                // drawing.
                vdBlock block = mLayout.Document.Blocks.AddFromDocument(mLayout.Document.Blocks.getUniqueTableName("VDCLIP_6_"), doc, true);
                if (block != null)
                {
                    vdInsert insert = new vdInsert();
                    insert.SetUnRegisterDocument(mLayout.Document);
                    insert.setDocumentDefaults();
                    insert.Block = block;
                    // The drop point is turned into user coordinates for InsertionPoint, and the
                    // whole insert, at scale 1 with no rotation, is then transformed by
                    // User2WorldMatrix back into world space.
                    insert.InsertionPoint = mLayout.Document.World2UserMatrix.Transform(GetWorldDragEventPosition(e));
                    insert.Xscale = 1.0;
                    insert.Yscale = 1.0;
                    insert.Rotation = 0.0;
                    insert.Transformby(mLayout.Document.User2WorldMatrix);
                    insert.CreateDefaultAttributes();
                    // The insert is updated and invalidated only after it has been added, so it
                    // gets drawn in the layout.
                    mLayout.LayoutOrViewPortEntities().AddItem(insert);
                    insert.Update();
                    insert.Invalidate();
                }
                mLayout.Document.UndoHistory.StoreUndoGroup(false);
            }
            doc.Dispose();
            control.Cursor = oldCursor;
        }

        /// <summary>
        /// Screen coordinates from the drag event are made client-relative (this step is skipped
        /// without a control), turned into a cursor point by CursorPosCCS, and then converted to
        /// world coordinates.
        /// </summary>
        private MiviTro.Geometry.gPoint GetWorldDragEventPosition(DragEventArgs e)
        {
            if (mLayout == null)
                return new gPoint();
            Point WinPoint = new Point(e.X, e.Y);
            if (control != null)
                WinPoint = control.PointToClient(WinPoint);
            return mLayout.Document.User2WorldMatrix.Transform(mLayout.CursorPosCCS(WinPoint));
        }

        /// <summary>
        /// Builds the drag preview. It returns null when the data, layout or control is missing,
        /// when more than one overall action is active, or when no VDML loads. The block stays
        /// unregistered, so nothing is added to Blocks; the table merge is the only change to the
        /// document.
        /// </summary>
        private vdInsert CreateInsertFromDataObject(DragEventArgs e)
        {
            IDataObject data = e.Data;
            if (data == null || mLayout == null || control == null)
                return null;
            if (mLayout.OverAllActiveActions != null && mLayout.OverAllActiveActions.Count > 1)
                return null;
            vdInsert insert = null;
            Cursor oldCursor = control.Cursor;
            control.Cursor = Cursors.WaitCursor;

            MemoryStream stream = null;
            if (stream == null && data.GetDataPresent(MiviTro.Professional.vdObjects.vdDocument.ClipboardVDMLBytesFormat))
            {
                byte[] bytes = (byte[])data.GetData(MiviTro.Professional.vdObjects.vdDocument.ClipboardVDMLBytesFormat);
                if (bytes != null)
                    stream = new MemoryStream(bytes);
            }
            if (stream == null && data.GetDataPresent(MiviTro.Professional.vdObjects.vdDocument.ClipboardVDMLFormat))
            {
                stream = data.GetData(MiviTro.Professional.vdObjects.vdDocument.ClipboardVDMLFormat) as MemoryStream;
            }
            if (stream != null)
            {
                vdDocument doc = new vdDocument(true);
                doc.Openflags |= mLayout.Document.TopMostDocumet.Openflags;
                doc.OnProgress += doc_OnProgress;
                doc.OnProgressStart += doc_OnProgressStart;
                doc.OnProgressStop += doc_OnProgressStop;
                bool res = doc.LoadFromMemory(stream);
                doc.OnProgress -= doc_OnProgress;
                doc.OnProgressStart -= doc_OnProgressStart;
                doc.OnProgressStop -= doc_OnProgressStop;

                if (res == true)
                {                    
                    mLayout.Document.UndoHistory.StoreUndoGroup(true);
                    // The dropped document's tables are merged into the layout's document, in
                    // their own undo group, before its model figures are cloned into that
                    // document.
                    mLayout.Document.MergeTables(doc, false, false);
                    mLayout.Document.UndoHistory.StoreUndoGroup(false);

                    vdBlock block = new vdBlock();
                    block.SetUnRegisterDocument(mLayout.Document);
                    block.InitializeProperties();
                    block.setDocumentDefaults();

                    foreach (vdFigure figure in doc.Model.Entities)
                    {
                        block.Entities.AddItem(figure.Clone(mLayout.Document) as vdFigure);   
                    }
                    // Combines a translation by minus the dropped drawing's BasePoint with a
                    // uniform scale from getInsUnitScale for its InsUnits, and applies it to every
                    // cloned figure; with a factor of 1000, a unit-length line becomes 1000 units
                    // long.
                    Matrix TransMatrix=new Matrix();
                    TransMatrix.TranslateMatrix(new gPoint()-doc.BasePoint);
                    double scale=mLayout.Document.getInsUnitScale(doc.InsUnits);
                    TransMatrix.ScaleMatrix(scale, scale, scale);
                    foreach (vdFigure figure in block.Entities)
                    {                        
                        figure.Transformby(TransMatrix);
                    }
                    block.Origin=new gPoint();
                    if (block != null)
                    {   
                        insert = new vdInsert();
                        insert.SetUnRegisterDocument(mLayout.Document);
                        insert.setDocumentDefaults();
                        insert.Block = block;
                        // Placement is the same as in OnDragDrop, but the insert is added to no
                        // entity list; it serves only as the preview.
                        insert.InsertionPoint = mLayout.Document.World2UserMatrix.Transform(GetWorldDragEventPosition(e));
                        insert.Xscale = 1.0;
                        insert.Yscale = 1.0;
                        insert.Rotation = 0.0;
                        insert.Transformby(mLayout.Document.User2WorldMatrix);
                        insert.CreateDefaultAttributes();
                        insert.Update();
                    }
                }
                doc.Dispose();
            }
            control.Cursor = oldCursor;
            return insert;
        }

        /// <summary>
        /// The three progress handlers relay the temporary document's events to the layout's
        /// document. They do nothing once Dispose has cleared the layout.
        /// </summary>
        private void doc_OnProgress(object sender, long percent, string jobDescription)
        {
            if (mLayout == null)
                return;
            mLayout.Document.RaiseProgress(percent, jobDescription);
        }

        private void doc_OnProgressStop(object sender, string jobDescription)
        {
            if (mLayout == null)
                return;
            mLayout.Document.RaiseProgressStop(jobDescription);
        }

        private void doc_OnProgressStart(object sender, string jobDescription, long meterLimit)
        {
            if (mLayout == null)
                return;
            mLayout.Document.RaiseProgressStart(jobDescription, meterLimit);
        }

        /// <summary>
        /// Needs Copy or Move in Effect. The preview is built once per data object, and a
        /// translation action is then started at its insertion point, in user coordinates, over a
        /// one-item selection.
        /// </summary>
        public void OnDragEnter(DragEventArgs e)
        {
            UpdateDataObject(e);
            if (e.Effect == DragDropEffects.None) return;
            if ((e.Effect & (DragDropEffects.Copy | DragDropEffects.Move)) == DragDropEffects.None) return;
            if (mLayout == null || control == null) return;
            if (Winsert == null)
                Winsert = CreateInsertFromDataObject(e);
            
            if (Winsert != null && useAmove)
            {
                mLayout.RefreshGraphicsControl(null);
                vdSelection sel=new vdSelection();
                sel.AddItem(Winsert,false, vdSelection.AddItemCheck.Nochecking);
                AMove = new ActionGetTranfromSelection(mLayout.Document.World2UserMatrix.Transform(Winsert.InsertionPoint), mLayout, sel, ActionTransformParameter.Translation);
                AMove.ValueTypeProp = MiviTro.Actions.BaseAction.valueType.POINT;
                AMove.Render = mLayout.ActiveActionRender;
                AMove.Start();
                AMove.Show();
            }
               
        }

        /// <summary>
        /// Ends the move action and repaints to remove the preview. Winsert is kept, so re-entering
        /// with the same data reuses it.
        /// </summary>
        public void OnDragLeave(EventArgs e)
        {
            if (AMove != null)
            {
                AMove.Hide();
                AMove.FinishAction(AMove);
                AMove = null;
                mLayout.RefreshGraphicsControl(null);
            }
            else if (Winsert != null)
                mLayout.RefreshGraphicsControl(null);
        }

        /// <summary>
        /// While a move action is active, the drag is forwarded to it as a left-button mouse move.
        /// Otherwise the preview's insertion point is moved directly and redrawn.
        /// </summary>
        public void OnDragOver(DragEventArgs e)
        {
            UpdateDataObject(e);
            if (e.Effect == DragDropEffects.None)
                return;
            if ((e.Effect & (DragDropEffects.Copy | DragDropEffects.Move)) == DragDropEffects.None)
                return;
            if (mLayout == null || Winsert == null)
                return;
            gPoint insertPos = GetWorldDragEventPosition(e);
            if (AMove != null)
            {
                Point WinPoint = new Point(e.X, e.Y);
                if (control != null)
                    WinPoint = control.PointToClient(WinPoint);
                System.Windows.Forms.MouseEventArgs me = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 0, WinPoint.X, WinPoint.Y, 0);
                AMove.MouseMove(me, insertPos, insertPos);
                return;
            }
            // Skips repainting when the point moved less than half a pixel; with PixelSize 0.02
            // the tolerance is 0.01 drawing units.
            if (Winsert.InsertionPoint.AreEqual(insertPos, mLayout.ActiveActionRender.PixelSize/2))
                return;
            Winsert.InsertionPoint = insertPos;
            mLayout.RefreshGraphicsControl(null);
            mLayout.ScreenPaintWithDelegate(mLayout.ActiveActionRender, DrawOverAll);
        }

        /// <summary>
        /// True only when the data has the "FIleDrop" format, the layout has a document, and at
        /// least one listed file passes the top-most document's IsvalidOpenFormat check.
        /// </summary>
        private static bool ContainsValidDropFile(DataObject dataobject, vdLayout layout)
        {
            if (!dataobject.GetDataPresent("FIleDrop"))
                return false;
            if (layout == null || layout.Document == null)
                return false;
            System.Collections.Specialized.StringCollection coll = dataobject.GetFileDropList();
            foreach (string filename in coll)
            {
                if (layout.Document.TopMostDocumet.IsvalidOpenFormat(filename))
                    return true;
            }
            return false;
        } 

        /// <summary>
        /// For VDML data or openable files, bit 8 of KeyState (the Ctrl key in Windows Forms)
        /// selects Copy when Copy is allowed, and Move otherwise. Any other data keeps the event's
        /// current Effect.
        /// </summary>
        public static DragDropEffects GetDefualtEffect(DragEventArgs  e,vdLayout layout)
        {
            DataObject dataobject = new DataObject(e.Data);
            if (dataobject.GetDataPresent(MiviTro.Professional.vdObjects.vdDocument.ClipboardVDMLFormat) ||
                dataobject.GetDataPresent(MiviTro.Professional.vdObjects.vdDocument.ClipboardVDMLBytesFormat) ||
                ContainsValidDropFile(dataobject,layout))
            {
                if ((e.AllowedEffect & DragDropEffects.Copy)!=0 && (e.KeyState & 8) == 8)
                    return DragDropEffects.Copy;
                return DragDropEffects.Move;
            }

            return e.Effect;
        }

        /// <summary>
        /// Drops the references to the layout, preview and data after base disposal, so later
        /// handlers that check the layout return early.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            mLayout = null;
            Winsert = null;
            mDataObject = null;
        }
	}
}
