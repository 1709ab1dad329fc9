using System;
using MiviTro.Geometry;
using MiviTro.Render;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdCollections;
using MiviTro.Actions;
using MiviTro.Professional.Constants;


namespace MiviTro.Professional.Dialogs
{
    /// <summary>
    /// Base action for customization (user defined action)
    /// </summary>
    class ActionScreenPaint : BaseAction
    {
        /// <summary>
        /// Subscribers get the render only after it has been switched to screen mode and drawing
        /// has started, so they draw in screen coordinates on the overlay.
        /// </summary>
        public delegate void DrawItemsDelegate(ActionWrapperRender render);
        public event DrawItemsDelegate OnDrawItems;
        
        #region BaseAction Members

        /// <summary>
        /// Returns false
        /// </summary>
        public override bool UserWaiting
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// This property should be true if action is waiting for user point (while mousemove, shows some feedback). Used for example to change cursor shape.Abstract for draw action that want's to paint a cursor (style)
        /// </summary>
        public override bool WaitingPoint
        {
            get
            {
                return false; // We don't Support pointer styles in this Action
            }
        }
        
        /// <summary>
        /// Returns true 
        /// </summary>
        public override bool ContainsScreenPaints
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Draws to actionControl, using specified render. Render Should be supported and Initialized by execute method of action. Cross-hatching and rubberband should be draw in this function
        /// </summary>
        /// <param name="render">Wrapper for vdAction render </param>
        /// <remarks>Will be called from actioncontrol repaint function for every repaint.Screenpaint of the current action. Will be called with param equal to null when action is not started</remarks>
        public override void ScreenPaint(ActionWrapperRender render)
        {
            // Nothing is painted before the action starts, even when a render is passed in.
            if (!IsStarted)
                return;
            bool wasStart = render.Started;
            // The previous screen mode is kept so it can be put back at the end, leaving the
            // render in the mode the caller had.
            bool res = render.SetScreenMode(true);
            // Clear and start only when drawing had not already begun; a render that was already
            // started keeps what it has drawn.
            if (!wasStart)
            {
                render.ClearScreen();
                render.StartDraw(true);
            }

            // StartDraw may fail to start the render, so handlers are called only when drawing is
            // really active.
            if (render.Started)
            {
                if (this.OnDrawItems != null)
                {
                    this.OnDrawItems.Invoke(render);
                }
            }

            // Ends drawing that was started here so the overlay is finished and shown.
            if (!wasStart && render.Started)
                render.EndDraw();

            // Puts the render back in its earlier screen mode even when no handler ran.
            render.SetScreenMode(res);
        }
        
        #endregion
    }
}
