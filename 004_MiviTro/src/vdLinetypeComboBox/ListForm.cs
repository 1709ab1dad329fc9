/*
 * Shows a popup list of the document's non-deleted line types under a vdLinetypeCombo and applies
 * the one the user clicks. ShowPopupForm only arms a timer; its tick fills the list, sizes and
 * places the form, then shows it and focuses the list. A mouse click either stores a user line
 * type, changes the document's active line type, or applies the type to the gripped figures inside
 * one undo group. Losing focus, Escape or the hide timer all end in mHideTimer_Tick, which hides
 * the form and raises the combo's selection event. SetDoc must run before any other call, since
 * nearly every method reads the combo's fields without a null check.
 */
using MiviTro.Errors;
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Render;
using MiviTro.Render.Device;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace vdLinetypeComboBox
{
    internal partial class ListForm : Form
    {
        vdLinetypeCombo mLinetypesCombo;
        /// <summary>
        /// Delay in milliseconds used by both the show and the hide timer.
        /// </summary>
        int mInterval = 50;
        Timer mShowTimer = new Timer();
        Timer mHideTimer = new Timer();
        /// <summary>
        /// Set true only at the end of the show tick and false when a show is requested or the form
        /// hides; together with Visible it gates hiding on Escape and lost focus.
        /// </summary>
        bool isShown;
        int mFormsHeight;

        /// <summary>
        /// Keep each Tick handler subscribed once, although ShowPopupForm and the list's LostFocus
        /// handler run many times.
        /// </summary>
        bool mEventLoaded;
        bool mEventHideLoaded;

        internal ListForm()
        {
            InitializeComponent();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            // Hides at once instead of waiting for the hide timer.
            if (isShown)
                mHideTimer_Tick(this, new EventArgs());    
        }

        void MainlistBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                if (isFormVisible())
                    mHideTimer_Tick(this, new EventArgs());
        }

        /// <summary>
        /// Rebuilds the list from the document and sizes the form to it, using 15 pixels per row to
        /// match the list's ItemHeight.
        /// </summary>
        internal void FillLinetypes()
        {
            string aDefault = "";
            if (mLinetypesCombo.mShowingLinetype != null)
                aDefault = mLinetypesCombo.mShowingLinetype.Name;

            int lSelected = -1;
            int lIndex = 0;

            MainlistBox.Items.Clear();
            if (mLinetypesCombo.mDoc != null)
            {
                foreach (MiviTro.Professional.vdPrimaries.vdLineType lt in mLinetypesCombo.mDoc.LineTypes)
                {
                    if (!lt.Deleted)
                    {
                        MainlistBox.Items.Add(lt);
                        if (lt.Name == aDefault)
                            lSelected = lIndex;
                        // Only non-deleted types advance the index, so it stays equal to the
                        // item's position in the list.
                        lIndex += 1;
                    }
                }
            }
            if (lSelected != -1)
                MainlistBox.SelectedIndex = lSelected;
            else
                MainlistBox.SelectedItem = null;
            // With 4 types this gives 4*15+5 = 65; with a maximum of 10 the cap is 155.
            int lHeight = lIndex * 15 + 5;
            int lMax = mLinetypesCombo.mMaxNumberOfLinetypesShown * 15 + 5;
            if (lHeight > lMax)
                lHeight = lMax;
            this.Height = lHeight;

            // Kept so the show tick can set the height again after the form becomes visible.
            mFormsHeight = lHeight;
        }

        internal void SetDoc(vdLinetypeCombo linetypeCombo)
        {
            mLinetypesCombo = linetypeCombo;
        }

        void MainlistBox_MouseUp(object sender, MouseEventArgs e)
        {
            int lIndex = MainlistBox.SelectedIndex;
            if (lIndex < 0 || lIndex > MainlistBox.Items.Count - 1)
                return;
            MiviTro.Professional.vdPrimaries.vdLineType getLinetype = MainlistBox.Items[lIndex] as MiviTro.Professional.vdPrimaries.vdLineType;
            if (getLinetype == null)
                return;
            // A non-null user line type switches the control to user-selection mode, where the
            // document is not changed.
            if (mLinetypesCombo.mUserLinetype != null)//user defined selection
            {
                mLinetypesCombo.mUserLinetype = getLinetype;
                mLinetypesCombo.mShowingLinetype = getLinetype;
                mLinetypesCombo.FillActiveLinetype();
                MainlistBox.SelectedIndex = lIndex;
                this.Hide();
                // Lets the hide repaint before the selection event's handlers run.
                System.Windows.Forms.Application.DoEvents();
                mLinetypesCombo.RaiseLinetypeSelected();
            }
            else
            {
                if (mLinetypesCombo.mIsShowingActiveLinetype)
                {
                    // When the clicked type is already active, the form stays open and only the
                    // event below is raised.
                    if (mLinetypesCombo.mDoc.ActiveLineType != getLinetype)
                    {
                        mLinetypesCombo.mDoc.ActiveLineType = getLinetype;
                        mLinetypesCombo.mShowingLinetype = mLinetypesCombo.mDoc.ActiveLineType;
                        mLinetypesCombo.mIsShowingActiveLinetype = true;
                        mLinetypesCombo.FillActiveLinetype();
                        MainlistBox.SelectedIndex = lIndex;
                        this.Hide();
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                else
                {
                    // Without active-line-type mode the type goes to every figure in mgripset; the
                    // undo group makes one undo revert them all, and the accumulated box limits
                    // the redraw to the changed area.
                    MainlistBox.SelectedIndex = lIndex;
                    this.Hide();
                    System.Windows.Forms.Application.DoEvents();
                    mLinetypesCombo.mDoc.UndoHistory.StoreUndoGroup(true);
                    mLinetypesCombo.mDisableEntityEvents = true;
                    Box bx = new Box();
                    foreach (MiviTro.Professional.vdPrimaries.vdFigure fig1 in mLinetypesCombo.mgripset)
                    {
                        fig1.LineType = getLinetype;
                        fig1.Update();
                        bx.AddBox(fig1.BoundingBox);
                    }
                    mLinetypesCombo.mDoc.Invalidate(bx);
                    mLinetypesCombo.mDisableEntityEvents = false;
                    mLinetypesCombo.mDoc.UndoHistory.StoreUndoGroup(false);
                    mLinetypesCombo.mShowingLinetype = getLinetype;
                    mLinetypesCombo.mIsShowingActiveLinetype = false;
                    mLinetypesCombo.FillActiveLinetype();
                }
                mLinetypesCombo.RaiseLinetypeSelected();
            }
        }

        void MainlistBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (mLinetypesCombo.mDoc == null)
                return;
            if (e.Index < 0)
                return;
            if (e.Index > MainlistBox.Items.Count - 1)
                return;
            MiviTro.Professional.vdPrimaries.vdLineType lType = MainlistBox.Items[e.Index] as MiviTro.Professional.vdPrimaries.vdLineType;

            // lType is null when the item is not a vdLineType; drawing is left to the combo.
            mLinetypesCombo._DrawItem(sender, lType, e);
        }

        internal bool isFormVisible()
        {
            return (this.isShown && this.Visible);
        }

        /// <summary>
        /// Arms the show timer instead of showing at once; the form appears on the first tick after
        /// mInterval.
        /// </summary>
        internal void ShowPopupForm()
        {
            isShown = false;
            mShowTimer.Interval = mInterval;
            if (!mEventLoaded)
            {
                mShowTimer.Tick += new EventHandler(mTimer_Tick);
                mEventLoaded = true;
            }
            mShowTimer.Enabled = true;
        }

        void MainlistBox_LostFocus(object sender, EventArgs e)
        {
            // Hiding is delayed by the hide timer rather than done at once.
            if (isFormVisible())
            {
                mHideTimer.Interval = mInterval;
                if (!mEventHideLoaded)
                {
                    mHideTimer.Tick += new EventHandler(mHideTimer_Tick);
                    mEventHideLoaded = true;
                }
                mHideTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Places the form under the combo, or above it if it would pass the main form's bottom;
        /// e.g. a combo at screen y 500 gives 520, and with height 65 and the main form ending at
        /// 560, 585 &gt; 560 puts the form at 435.
        /// </summary>
        System.Drawing.Point CalculateFormInsertionPoint()
        {
            Point lPt = this.mLinetypesCombo.PointToScreen(new Point(0, 20));
            if (mLinetypesCombo.mMainForm == null)
                return lPt;
            int Height = mLinetypesCombo.mMainForm.Location.Y + mLinetypesCombo.mMainForm.Height;
            if (lPt.Y + this.Height > Height)
                return mLinetypesCombo.PointToScreen(new Point(0, -this.Height));
            else
                return lPt;
        }

        void mTimer_Tick(object sender, EventArgs e)
        {
            // A tick that finds the form already visible only stops the timer.
            if (Visible)
            {
                mShowTimer.Enabled = false;
                return;
            }
            mShowTimer.Enabled = false;

            FillLinetypes();
            this.Location = CalculateFormInsertionPoint();
            Width = mLinetypesCombo.Width;
            TopMost = true;
            BringToFront();
            // Closes the combo's own dropdown so only this form is shown, and selects its first
            // item if none is selected.
            mLinetypesCombo.MaincomboBox.DroppedDown = false;
            if (mLinetypesCombo.MaincomboBox.SelectedIndex == -1 && mLinetypesCombo.MaincomboBox.Items.Count > 0)
                mLinetypesCombo.MaincomboBox.SelectedIndex = 0;
            Visible = true;
            Height = mFormsHeight;
            MainlistBox.Focus();
            System.Windows.Forms.Application.DoEvents();
            isShown = true;
        }

        void mHideTimer_Tick(object sender, EventArgs e)
        {
            mHideTimer.Enabled = false;
            Hide();
            isShown = false;
            mLinetypesCombo.MaincomboBox.DroppedDown = false;
            if (mLinetypesCombo.MaincomboBox.SelectedIndex == -1 && mLinetypesCombo.MaincomboBox.Items.Count > 0)
                mLinetypesCombo.MaincomboBox.SelectedIndex = 0;
            // Raised on every hide, including Escape and lost focus with no new choice.
            mLinetypesCombo.RaiseLinetypeSelected();
        }

        /// <summary>
        /// These list handlers are attached here at Load; only MouseUp is attached in
        /// InitializeComponent.
        /// </summary>
        void ListForm_Load(object sender, EventArgs e)
        {
            MainlistBox.KeyDown += new KeyEventHandler(MainlistBox_KeyDown);
            MainlistBox.DrawItem += new DrawItemEventHandler(MainlistBox_DrawItem);
            MainlistBox.LostFocus += new EventHandler(MainlistBox_LostFocus);
       }
    }
}
