/*
 * Runs the drop-down popup of a line weight combo. The popup is an owner-drawn list of
 * VdConstLineWeight values that appears under or above the combo and applies the clicked weight.
 * SetDoc must be called first, because the fill, draw, select, place and hide steps all read the
 * combo through mLineWeightCombo. ShowPopupForm only arms a timer; the timer's tick fills the
 * list, sizes and places the form, shows it and marks it shown. A mouse-up writes the chosen
 * weight to the combo, the document or the selected figures. Escape and loss of focus hide the
 * form through mHideTimer_Tick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Professional.CADControls;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdFigures;


namespace vdLineWeightComboBox
{
#pragma warning disable CA1416
    internal partial class ListForm : Form
    {
        /// <summary>
        /// Sentinel for a combo with no shown weight; list items equal to it are neither drawn nor
        /// selectable.
        /// </summary>
        private const VdConstLineWeight UnsetLineWeight = (VdConstLineWeight)(-5);

        /// <summary>
        /// The show and hide timers defer showing and hiding by mInterval, which is in
        /// milliseconds.
        /// </summary>
        Timer mShowTimer = new Timer();
        Timer mHideTimer = new Timer();
        int mInterval = 50;

        private vdLineWeightCombo mLineWeightCombo;
        /// <summary>
        /// Set only at the very end of mTimer_Tick, so a focus change during the show itself does
        /// not trigger OnLostFocus hiding.
        /// </summary>
        private bool isShown;

        private int mFormsHeight;

        /// <summary>
        /// These flags make sure each timer's Tick handler is attached once, however often the
        /// popup is shown or hidden.
        /// </summary>
        private bool mEventLoaded;
        private bool mEventHideLoaded;

        internal ListForm()
        {
            InitializeComponent();
        }
        private void MainlistBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape hides at once by calling the hide handler directly rather than waiting on
            // mHideTimer.
            if (e.KeyCode == Keys.Escape)
            {
                if (isFormVisible())
                    mHideTimer_Tick(this, new EventArgs());
            }                
        }
        //Fill the LineWeight
        internal void FillLineWeight()
        {
            // Returns without a document, leaving the list and height unchanged.
            if (mLineWeightCombo.mDoc == null)
                return;

            VdConstLineWeight LSelLineWeight = VdConstLineWeight.LW_DOCUMENTDEFAULT;
            // A shown weight of UnsetLineWeight falls back to the document-default entry for
            // highlighting.
            if (mLineWeightCombo.mShowingLineWeight != UnsetLineWeight)
                LSelLineWeight = mLineWeightCombo.mShowingLineWeight;

            int LSelIndex = -1;
            int i = 0;
            // The first call fills the list from every VdConstLineWeight name. Later calls keep
            // those items and only look for the index to select. In either branch, if several
            // items match, the last one wins.
            if (MainlistBox.Items.Count > 0)
            {
                foreach (object hex in MainlistBox.Items)
                {
                    if ((VdConstLineWeight)hex == LSelLineWeight)
                        LSelIndex = i;
                    i++;
                }
            }
            else
            {
                MainlistBox.Items.Clear();
                foreach (string snam in Enum.GetNames(typeof(VdConstLineWeight)))
                {
                    VdConstLineWeight invis = (VdConstLineWeight)Enum.Parse(typeof(VdConstLineWeight), snam);
                    MainlistBox.Items.Add(invis);
                    if (invis == LSelLineWeight)
                        LSelIndex = i;
                    i++;
                }
            }
            // With no match the selection is cleared rather than left on a stale row.
            if (LSelIndex != -1)
                MainlistBox.SelectedIndex = LSelIndex;
            else
                MainlistBox.SelectedItem = null;

            int lstHeight, lstHeightMax;

            // Fifteen pixels per row matches the list box's ItemHeight, plus 5. For example, 20
            // items with a maximum of 10 give 305, which is capped to 155.
            lstHeight = (i * 15) + 5;
            lstHeightMax = (mLineWeightCombo.mMaxNumberOfLineWeightsShown * 15) + 5;
            if (lstHeight > lstHeightMax)
                lstHeight = lstHeightMax;
            Height = lstHeight;
            // Kept so that mTimer_Tick can reapply the height after the form becomes visible.
            mFormsHeight = lstHeight;
        }

        //Set the owning line weight combo
        internal void SetDoc(vdLineWeightCombo LineWeight)
        {
            mLineWeightCombo = LineWeight;
        }

        //Select LineWeight from the list box
        private void MainlistBox_MouseUp(object sender, MouseEventArgs e)
        {
            int pos = e.X;
            int index = MainlistBox.SelectedIndex;
            // Both bounds are checked; the index is used as the list's SelectedIndex.
            if (index < 0 || index > MainlistBox.Items.Count - 1)
                return;

            // Branches: in user-weight mode only the combo's own weight changes. In active-weight
            // mode the document's active weight changes. Otherwise the weight goes to every figure
            // in mgripset.
            VdConstLineWeight LSelLineWeight = (VdConstLineWeight)MainlistBox.Items[index];
            if (LSelLineWeight == UnsetLineWeight)
                return;

            if (mLineWeightCombo.misUserLineWeight)
            {
                mLineWeightCombo.mUserLineWeight = LSelLineWeight;
                mLineWeightCombo.mShowingLineWeight = LSelLineWeight;
                mLineWeightCombo.FillActiveLineWeight();

                MainlistBox.SelectedIndex = index;

                // Hiding and pumping messages before the work lets the popup disappear before the
                // combo and the document update.
                Hide();

                Application.DoEvents();
                // Returns here so the event is raised only once in user mode.
                mLineWeightCombo.RaiseLineWeightSelected();
                return;
            }
            else if (mLineWeightCombo.mIsShowingActiveLineWeight)
            {
                // When the weight already equals the active one, the form stays open, but the
                // event below is still raised.
                if (mLineWeightCombo.mDoc.ActiveLineWeight != LSelLineWeight)
                {
                    mLineWeightCombo.mDoc.ActiveLineWeight = LSelLineWeight;
                    // The shown weight is read back from the document after the assignment.
                    mLineWeightCombo.mShowingLineWeight = mLineWeightCombo.mDoc.ActiveLineWeight;
                    mLineWeightCombo.mIsShowingActiveLineWeight = true;
                    mLineWeightCombo.FillActiveLineWeight();

                    MainlistBox.SelectedIndex = index;
                    Hide();
                    Application.DoEvents();
                }
            }
            else
            {
                
                MainlistBox.SelectedIndex = index;

                Hide();

                Application.DoEvents();
                // The figure changes are bracketed in one undo group, with the combo's entity
                // events off. The invalidated region is the union of the figures' updated bounding
                // boxes.
                mLineWeightCombo.mDoc.UndoHistory.StoreUndoGroup(true);
                mLineWeightCombo.mDisableEntityEvents = true;
                Box changedBox = new Box();
                foreach (vdFigure LFig in mLineWeightCombo.mgripset)
                {
                    LFig.LineWeight = LSelLineWeight;
                    LFig.Update();
                    changedBox.AddBox(LFig.BoundingBox);
                }
                mLineWeightCombo.mDoc.Invalidate(changedBox);
                mLineWeightCombo.mDisableEntityEvents = false;
                mLineWeightCombo.mDoc.UndoHistory.StoreUndoGroup(false);
                mLineWeightCombo.mShowingLineWeight = LSelLineWeight;
                mLineWeightCombo.mIsShowingActiveLineWeight = false;
                mLineWeightCombo.FillActiveLineWeight();
            }

            mLineWeightCombo.RaiseLineWeightSelected();
        }

        //Draws Each item in the main list box
        private void MainlistBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (mLineWeightCombo.mDoc == null)
                return;

            if (e.Index < 0)
                return;
            if (e.Index > MainlistBox.Items.Count - 1)
                return;

            VdConstLineWeight LSelLineWeight = (VdConstLineWeight)MainlistBox.Items[e.Index];
            if (LSelLineWeight == UnsetLineWeight)
                return;

            // Painting itself is left to the combo's _DrawItem, once the document, the index range
            // and the sentinel are checked.
            mLineWeightCombo._DrawItem(sender, LSelLineWeight, e);
        }

        //Returns true if the listform is visible.
        internal bool isFormVisible()
        {
            // True only after a completed show and while the form is still visible.
            return (isShown && Visible);
        }

        //Starts the timer that shows the form.
        internal void ShowPopupForm()
        {
            // The form counts as not shown until the timer tick finishes showing it.
            isShown = false;

            mShowTimer.Interval = mInterval;
            if (!mEventLoaded )
            {
                mShowTimer.Tick += new EventHandler(mTimer_Tick);
                mEventLoaded = true;
            }
            mShowTimer.Enabled = true;

        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            // The form loses focus directly: it hides at once, but only after a completed show.
            if (isShown)
                mHideTimer_Tick(this, new EventArgs());
        }
        /// <summary>
        /// A list focus loss, by contrast, hides after one timer interval rather than at once.
        /// </summary>
        private void MainlistBox_LostFocus(object sender, EventArgs e)
        {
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

        //Calculate the top left corner of the form to show the list properly.
        private Point CalculateFormInsertionPoint()
        {
            // The default place is 20 pixels below the combo's top-left, in screen coordinates. If
            // the form would then extend below the main form, it is placed above the combo
            // instead. For example, with the main form's bottom at 700, y 650 and height 155 give
            // 805, so the form opens upward.
            Point pos = mLineWeightCombo.PointToScreen(new Point(0, 20));

            if (mLineWeightCombo.mMainForm == null)
                return pos;

            int curs = mLineWeightCombo.mMainForm.Location.Y + mLineWeightCombo.mMainForm.Height;
            // Uses the Height set by FillLineWeight, which mTimer_Tick calls before this method.
            if (pos.Y + this.Height > curs)
                return mLineWeightCombo.PointToScreen(new Point(0, -(Height)));

            return pos;
        }

        private void mTimer_Tick(object sender, EventArgs e)
        {
            // A tick while the popup is already visible just stops the timer.
            if (Visible)
            {
                mShowTimer.Enabled = false;
                return;
            }

            mShowTimer.Enabled = false;
            FillLineWeight();

            Location = CalculateFormInsertionPoint();
            Width = mLineWeightCombo.Width;
            TopMost = true;
            BringToFront();

            // Closes the combo's own drop-down so that only this popup list shows.
            mLineWeightCombo.MaincomboBox.DroppedDown = false;

            // Gives an empty-selection combo its first item.
            if (mLineWeightCombo.MaincomboBox.SelectedIndex == -1 && mLineWeightCombo.MaincomboBox.Items.Count > 0)
                mLineWeightCombo.MaincomboBox.SelectedIndex = 0;

            Visible = true;
            Height = mFormsHeight;

            MainlistBox.Focus();

            // isShown is set after the message pump, so focus events handled during showing do not
            // hide the form.
            Application.DoEvents();

            isShown = true;
        }
        private void mHideTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so that the hide runs once per arming.
            mHideTimer.Enabled = false;

            Hide();
            isShown = false;
            mLineWeightCombo.MaincomboBox.DroppedDown = false;

            if (mLineWeightCombo.MaincomboBox.SelectedIndex == -1 && mLineWeightCombo.MaincomboBox.Items.Count > 0)
                mLineWeightCombo.MaincomboBox.SelectedIndex = 0;

            mLineWeightCombo.RaiseLineWeightSelected();
        }

        private void ListForm_Load(object sender, EventArgs e)
        {
            // These list handlers are attached at Load, while MouseUp is wired in
            // InitializeComponent.
            MainlistBox.KeyDown += new KeyEventHandler(MainlistBox_KeyDown);
            MainlistBox.DrawItem += new DrawItemEventHandler(MainlistBox_DrawItem);
            MainlistBox.LostFocus += new EventHandler(MainlistBox_LostFocus);
        }
    }
}
#pragma warning restore CA1416
