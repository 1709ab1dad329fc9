// Stand-in: the core of the CAD component is not in the commit; the slice holds only the drop-down
// lists (ListForm) of its layer, line type and line weight combos. These are the combos: a plain
// combo box that shows the document's active item (or one the caller picks) and opens the list.
using System;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace vdComboBoxes
{
    /// <summary>What the three combos share: the combo box, the document, the grip figures and the form they sit on.</summary>
    public abstract partial class vdListCombo : UserControl
    {
        public ComboBox MaincomboBox;
        internal vdDocument mDoc;
        internal Form mMainForm;
        internal bool mDisableEntityEvents;
        internal vdSelection mgripset = new vdSelection();
        protected vdListCombo()
        {
            MaincomboBox = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, DrawMode = DrawMode.OwnerDrawFixed, DropDownHeight = 1, IntegralHeight = false };
            MaincomboBox.DropDown += (s, e) => { MaincomboBox.DroppedDown = false; OpenList(); };
            MaincomboBox.DrawItem += (s, e) => { if (e.Index >= 0) DrawShowing(s, e); };
            Controls.Add(MaincomboBox);
            Height = MaincomboBox.Height;
        }
        /// <summary>The document shown; the combo takes its active item.</summary>
        public vdDocument Document
        {
            get { return mDoc; }
            set { mDoc = value; mMainForm = FindForm(); FillActive(); }
        }
        /// <summary>The figures the picked item is given to (the grip selection of the caller).</summary>
        public vdSelection GripSelection { get { return mgripset; } set { mgripset = value ?? new vdSelection(); } }
        internal abstract void FillActive();
        protected abstract void OpenList();
        protected abstract void DrawShowing(object sender, DrawItemEventArgs e);
        /// <summary>Draws the item's name in the row.</summary>
        internal void DrawText(object sender, string text, DrawItemEventArgs e)
        {
            e.DrawBackground();
            using (Brush b = new SolidBrush(e.ForeColor)) e.Graphics.DrawString(text ?? "", e.Font, b, e.Bounds.Left + 2, e.Bounds.Top + 1);
        }
        protected void ShowOne(string text)
        {
            MaincomboBox.Items.Clear();
            MaincomboBox.Items.Add(text ?? "");
            MaincomboBox.SelectedIndex = 0;
        }
    }
}

namespace vdLayersComboBox
{
    public partial class vdLayersCombo : vdComboBoxes.vdListCombo
    {
        internal vdLayer mShowingLayer, mUserLayer;
        internal bool mIsShowingActiveLayer = true;
        internal int mMaxNumberOfLayersShown = 10;
        ListForm mList;
        public event EventHandler LayerSelected;
        internal override void FillActive() { FillActiveLayer(); }
        internal void FillActiveLayer()
        {
            if (mIsShowingActiveLayer && mDoc != null) mShowingLayer = mDoc.ActiveLayer;
            ShowOne(mShowingLayer == null ? "" : mShowingLayer.Name);
        }
        internal void RaiseLayerSelected() { if (LayerSelected != null) LayerSelected(this, EventArgs.Empty); }
        internal void _DrawItem(object sender, vdLayer layer, DrawItemEventArgs e) { DrawText(sender, layer == null ? "" : layer.Name, e); }
        protected override void DrawShowing(object sender, DrawItemEventArgs e) { _DrawItem(sender, mShowingLayer, e); }
        protected override void OpenList()
        {
            if (mList == null) { mList = new ListForm(); mList.SetDoc(this); }
            mList.FillLayers();
            mList.ShowPopupForm();
        }
    }
}

namespace vdLinetypeComboBox
{
    public partial class vdLinetypeCombo : vdComboBoxes.vdListCombo
    {
        internal vdLineType mShowingLinetype, mUserLinetype;
        internal bool mIsShowingActiveLinetype = true;
        internal int mMaxNumberOfLinetypesShown = 10;
        ListForm mList;
        public event EventHandler LinetypeSelected;
        internal override void FillActive() { FillActiveLinetype(); }
        internal void FillActiveLinetype()
        {
            if (mIsShowingActiveLinetype && mDoc != null) mShowingLinetype = mDoc.ActiveLineType;
            ShowOne(mShowingLinetype == null ? "" : mShowingLinetype.Name);
        }
        internal void RaiseLinetypeSelected() { if (LinetypeSelected != null) LinetypeSelected(this, EventArgs.Empty); }
        internal void _DrawItem(object sender, vdLineType lt, DrawItemEventArgs e) { DrawText(sender, lt == null ? "" : lt.Name, e); }
        protected override void DrawShowing(object sender, DrawItemEventArgs e) { _DrawItem(sender, mShowingLinetype, e); }
        protected override void OpenList()
        {
            if (mList == null) { mList = new ListForm(); mList.SetDoc(this); }
            mList.FillLinetypes();
            mList.ShowPopupForm();
        }
    }
}

namespace vdLineWeightComboBox
{
    public partial class vdLineWeightCombo : vdComboBoxes.vdListCombo
    {
        internal VdConstLineWeight mShowingLineWeight = VdConstLineWeight.LW_BYLAYER, mUserLineWeight = VdConstLineWeight.LW_BYLAYER;
        internal bool misUserLineWeight;
        internal bool mIsShowingActiveLineWeight = true;
        internal int mMaxNumberOfLineWeightsShown = 10;
        ListForm mList;
        public event EventHandler LineWeightSelected;
        internal override void FillActive() { FillActiveLineWeight(); }
        internal void FillActiveLineWeight()
        {
            if (mIsShowingActiveLineWeight && mDoc != null) mShowingLineWeight = mDoc.ActiveLineWeight;
            ShowOne(mShowingLineWeight.ToString());
        }
        internal void RaiseLineWeightSelected() { if (LineWeightSelected != null) LineWeightSelected(this, EventArgs.Empty); }
        internal void _DrawItem(object sender, VdConstLineWeight lw, DrawItemEventArgs e) { DrawText(sender, lw.ToString(), e); }
        protected override void DrawShowing(object sender, DrawItemEventArgs e) { _DrawItem(sender, mShowingLineWeight, e); }
        protected override void OpenList()
        {
            if (mList == null) { mList = new ListForm(); mList.SetDoc(this); }
            mList.FillLineWeight();
            mList.ShowPopupForm();
        }
    }
}
