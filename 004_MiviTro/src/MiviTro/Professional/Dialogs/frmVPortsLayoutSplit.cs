/*
 * Runs a modal dialog in which the user picks a split layout of viewports for a document, previews
 * it, and either adds it as a new layout or applies it to the active split layout. Show builds the
 * dialog and calls InitializeExtra, which binds the document and, when a layout is given, a
 * working copy of it. Only after that does the Load handler fill the list and combos. Choosing a
 * style or clicking in the preview changes either that working copy or a scratch layout, and each
 * change redraws the preview bitmap through DrawLayout. Chosen views are kept only as names per
 * viewport index, and GetMatrix turns them into view matrices when OK is pressed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Generics;
using MiviTro.Serialize;
using MiviTro.Render;

namespace MiviTro.Professional.Dialogs
{
    /// <summary>
    /// split layout dialog
    /// </summary>
    [System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.Assert, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Assert, Name = "FullTrust")]
	public class frmVPortsLayoutSplit : System.Windows.Forms.Form
	{
        #region Variables

        /// <summary>
        /// Document that supplies layouts, palette and the model view. It stays null until
        /// InitializeExtra runs, and Load does nothing while it is null.
        /// </summary>
        vdDocument mDocument;
        /// <summary>
        /// Working copy of the layout passed to Show, filled by MatchProperties. Edits in the
        /// dialog reach the document's layout only when OK copies them back. It is null when a new
        /// layout is being added.
        /// </summary>
        vdLayoutSplit mCurrentSplitLayout;
        /// <summary>
        /// Scratch layout for previewing a standard style from the list. It is created on the first
        /// such selection and then reused, with its name and style replaced.
        /// </summary>
        vdLayoutSplit mNewSplitLayout;

        /// <summary>
        /// View captions per viewport index for mNewSplitLayout. There are four slots, each
        /// starting as the localized "*Current*", and GetMatrix resolves them on OK.
        /// </summary>
        vdArray<string> mViewportViews = new vdArray<string>();
        /// <summary>
        /// Same per-index captions, but for the "*Current*" entry, so choices made on the working
        /// copy and on a standard style do not overwrite each other.
        /// </summary>
        vdArray<string> mCurrentViewportViews = new vdArray<string>();

        /// <summary>
        /// True when an existing layout is being edited rather than a new one added. It decides
        /// whether the list gets a "*Current*" entry and which caption array GetViewFromMatrix
        /// reads.
        /// </summary>
        private bool isediting;

        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.TextBox textName;
        protected System.Windows.Forms.ListView listSplitStyle;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.GroupBox groupPreview;
        protected System.Windows.Forms.Label label4;
        protected System.Windows.Forms.ComboBox combDisplayStyle;
        protected System.Windows.Forms.ComboBox combViews;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.PictureBox picPreview;
        protected System.Windows.Forms.Button butOK;
        protected System.Windows.Forms.Button butCancel;
        protected System.Windows.Forms.CheckBox checkCreateNew;
        protected System.Windows.Forms.CheckBox checkPerspective;
        public System.Windows.Forms.ToolTip formToolTip;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors

        public frmVPortsLayoutSplit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Button images are assigned here because InitializeComponent must first create the
            // buttons.
            this.butOK.Image = Resources.ResourcesEx.accept;
            this.butCancel.Image = Resources.ResourcesEx.cancel;
		}

        #endregion

        #region Methods

        /// <summary>
        /// Binds the dialog to a document and an optional layout. Show calls this before displaying
        /// the form, which matters because the Load handler returns early while mDocument is null.
        /// </summary>
        private void InitializeExtra(vdDocument doc, vdLayoutSplit Layout)
        {
            // A null document is rejected at once, since every later step dereferences mDocument.
            if (doc == null)
                throw new System.NullReferenceException();

            mDocument = doc;

            // Four slots per array, one for each viewport index 0 to 3 that GetMatrix,
            // GetViewFromMatrix and butOK_Click address.
            for (int i = 0; i < 4; i++)
            {
                mCurrentViewportViews.AddItem(GlobalizedDictionary.Dictionary["*Current*"]);
                mViewportViews.AddItem(GlobalizedDictionary.Dictionary["*Current*"]);
            }


            // With no layout to edit only adding makes sense, so the "Add Layout" box is forced on
            // and locked. Setting Checked raises checkCreateNew_CheckedChanged when the value
            // changes; that handler sets isediting the same way and refills the style list.
            if (Layout == null)
            {
                this.checkCreateNew.Checked = true;
                this.checkCreateNew.Enabled = false;
                this.isediting = false;
                return;
            }

            this.isediting = true;

            // A copy rather than a reference, so render mode, perspective and active viewport can
            // change in the preview without touching the document until OK.
            this.mCurrentSplitLayout = new vdLayoutSplit(doc);

            this.mCurrentSplitLayout.MatchProperties(Layout, doc);

            // The render area matches the preview box in pixels, the same size DrawLayout sets
            // each time it draws.
            this.mCurrentSplitLayout.Render.Width = this.picPreview.Width;
            this.mCurrentSplitLayout.Render.Height = this.picPreview.Height;


        }

        /// <summary>
        /// Maps each split style to a localized list caption. A value with no case gets an empty
        /// caption but still appears in the list, because FillSplitStyles adds every enum value.
        /// </summary>
        private string GetEnumStr(vdLayoutSplit.SplitStyleEnum e)
        {
            switch (e)
            {
                case vdLayoutSplit.SplitStyleEnum.Single:
                    return GlobalizedDictionary.Dictionary["Single"];
                case vdLayoutSplit.SplitStyleEnum.Two_Vertical:
                    return GlobalizedDictionary.Dictionary["Two : Vertical"];
                case vdLayoutSplit.SplitStyleEnum.Two_Horizontal:
                    return GlobalizedDictionary.Dictionary["Two : Horizontal"];
                case vdLayoutSplit.SplitStyleEnum.Three_Right:
                    return GlobalizedDictionary.Dictionary["Three : Right"];
                case vdLayoutSplit.SplitStyleEnum.Three_Left:
                    return GlobalizedDictionary.Dictionary["Three : Left"];
                case vdLayoutSplit.SplitStyleEnum.Three_Above:
                    return GlobalizedDictionary.Dictionary["Three : Above"];
                case vdLayoutSplit.SplitStyleEnum.Three_Below:
                    return GlobalizedDictionary.Dictionary["Three : Below"];
                case vdLayoutSplit.SplitStyleEnum.Three_Vertical:
                    return GlobalizedDictionary.Dictionary["Three : Vertical"];
                case vdLayoutSplit.SplitStyleEnum.Three_Horizontal:
                    return GlobalizedDictionary.Dictionary["Three : Horizontal"];
                case vdLayoutSplit.SplitStyleEnum.Four_Equal:
                    return GlobalizedDictionary.Dictionary["Four : Equal"];
                case vdLayoutSplit.SplitStyleEnum.Four_Right:
                    return GlobalizedDictionary.Dictionary["Four : Right"];
                case vdLayoutSplit.SplitStyleEnum.Four_Left:
                    return GlobalizedDictionary.Dictionary["Four : Left"];
                default:
                    return "";
            }
        }

        /// <summary>
        /// Rebuilds the style list. In editing mode an extra first item named "*Current*" stands
        /// for the working copy and is tagged with its present style; after it comes one item per
        /// SplitStyleEnum value.
        /// </summary>
        private void FillSplitStyles()
        {
            this.listSplitStyle.Items.Clear();

            if (this.isediting)
            {
                ListViewItem LVItem1 = new ListViewItem(GlobalizedDictionary.Dictionary["*Current*"]);

                LVItem1.Tag = this.mCurrentSplitLayout.SplitStyle;

                this.listSplitStyle.Items.Add(LVItem1);
            }

            foreach (vdLayoutSplit.SplitStyleEnum split in Enum.GetValues(typeof(vdLayoutSplit.SplitStyleEnum)))
            {
                ListViewItem LVItem = new ListViewItem(GetEnumStr(split));

                LVItem.Tag = split;

                this.listSplitStyle.Items.Add(LVItem);
            }



            // Selecting item 0 raises listSplitStyle_SelectedIndexChanged, which draws the
            // preview. In editing mode that item is the working copy.
            this.listSplitStyle.Focus();
            this.listSplitStyle.Items[0].Selected = true;

        }

        /// <summary>
        /// The combo holds raw enum names, not localized text, because
        /// combDisplayStyle_SelectedIndexChanged parses the selected string back with Enum.Parse
        /// and FixCombosWithActiveViewport selects items by ToString.
        /// </summary>
        private void FillDiplayStyles()
        {
            foreach (vdRender.Mode m in Enum.GetValues(typeof(vdRender.Mode)))
            {
                this.combDisplayStyle.Items.Add(m.ToString());
            }
        }

        /// <summary>
        /// These captions must match the strings GetMatrix compares against, because the selected
        /// caption is stored per viewport and resolved to a view on OK. "*User*" is offered only
        /// when an existing layout is edited; GetMatrix gives no matrix for it, so that viewport
        /// keeps its own view.
        /// </summary>
        private void FillViewsCombo()
        {
            this.combViews.Items.Add(GlobalizedDictionary.Dictionary["*Current*"]);

            if (mCurrentSplitLayout != null)
                this.combViews.Items.Add(GlobalizedDictionary.Dictionary["*User*"]);

            this.combViews.Items.Add(GlobalizedDictionary.Dictionary["Top"]);
            this.combViews.Items.Add(GlobalizedDictionary.Dictionary["Bottom"]);
            this.combViews.Items.Add(GlobalizedDictionary.Dictionary["Front"]);
            this.combViews.Items.Add(GlobalizedDictionary.Dictionary["Back"]);
            this.combViews.Items.Add(GlobalizedDictionary.Dictionary["Left"]);
            this.combViews.Items.Add(GlobalizedDictionary.Dictionary["Right"]);
            this.combViews.Items.Add(GlobalizedDictionary.Dictionary["SW Isometric"]);
            this.combViews.Items.Add(GlobalizedDictionary.Dictionary["SE Isometric"]);
            this.combViews.Items.Add(GlobalizedDictionary.Dictionary["NE Isometric"]);
            this.combViews.Items.Add(GlobalizedDictionary.Dictionary["NW Isometric"]);
        }

        #endregion

        #region Events


        /// <summary>
        /// Fill order matters here. The combos must hold their items before FillSplitStyles selects
        /// the first style, because that selection ends in FixCombosWithActiveViewport choosing
        /// items in them.
        /// </summary>
        private void frmVPortsLayoutSplit_Load(object sender, EventArgs e)
        {
            if (mDocument == null)
                return;

            FillViewsCombo();
            FillDiplayStyles();

            FillSplitStyles();
        }

        /// <summary>
        /// True when the selected list item is the "*Current*" entry, meaning edits go to
        /// mCurrentSplitLayout. It reads SelectedItems[0], so it throws when nothing is selected.
        /// </summary>
        private bool isEditingCurrent
        {
            get
            {
                return (this.listSplitStyle.SelectedItems[0].Text == GlobalizedDictionary.Dictionary["*Current*"]);
            }
        }

        //Resets all viewports of the split to 2d wire without perspective and makes the first one active
        private void ResetViewports(vdLayoutSplit split)
        {
            // i is the viewport index, so the matching slot in mViewportViews goes back to
            // "*Current*". The loop returns at the first entity that is not a viewport, which also
            // skips setting the active viewport below.
            int i = 0;
            foreach (object item in split.Entities)
            {
                vdFigures.vdViewport vp = item as vdFigures.vdViewport;

                if (vp == null)
                    return;

                vp.RenderMode = vdRender.Mode.Wire2d;

                mViewportViews[i] = GlobalizedDictionary.Dictionary["*Current*"];

                i++;

                vp.PerspectiveMod = vdRender.VdConstPerspectiveMod.PerspectOFF;
            }

            // The first entity becomes active so that, after a style change, the combos and the
            // highlight have a viewport to show.
            split.ActiveViewPort = split.Entities[0] as vdFigures.vdViewport;
        }

        /// <summary>
        /// Keeps the name box filled, then routes the selection. A standard style goes to
        /// mNewSplitLayout, which is created on first use and otherwise renamed and restyled, with
        /// all its viewports reset. The "*Current*" entry only redraws the working copy. In both
        /// cases the combos are then synced to the active viewport of the layout shown.
        /// </summary>
        private void listSplitStyle_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ListView LV = sender as ListView;

            if (LV.SelectedItems == null || LV.SelectedItems.Count == 0)
                return;

            ListViewItem item = LV.SelectedItems[0];

            if (item == null)
                return;

            string name = this.textName.Text;

            // An empty name box receives the first free default name, for example "Views" or
            // "Views_0".
            if (name == null || name == "")
            {
                name = GetDefaultViewsName();
                this.textName.Text = name;
            }

            if (!this.isEditingCurrent)
            {
                if (this.mNewSplitLayout == null)
                {
                    this.mNewSplitLayout = new vdLayoutSplit(this.mDocument, name, (vdLayoutSplit.SplitStyleEnum)item.Tag);
                    this.ResetViewports(this.mNewSplitLayout);
                }
                else
                {

                    mNewSplitLayout.Name = name;
                    mNewSplitLayout.SplitStyle = (vdLayoutSplit.SplitStyleEnum)item.Tag;
                    this.ResetViewports(this.mNewSplitLayout);
                }
            }
            else
            {
                DrawLayout(this.mCurrentSplitLayout);

                this.FixCombosWithActiveViewport(this.mCurrentSplitLayout);
                return;
            }

            // Falls back to the working copy when there is no scratch layout; DrawLayout returns
            // at once on a null layout.
            if (this.mNewSplitLayout == null)
            {
                DrawLayout(this.mCurrentSplitLayout);
                this.FixCombosWithActiveViewport(this.mCurrentSplitLayout);
            }
            else
            {
                DrawLayout(this.mNewSplitLayout);

                this.FixCombosWithActiveViewport(this.mNewSplitLayout);
            }

        }

        private void picPreview_Click(object sender, System.EventArgs e)
        {
            // When raised by the mouse, Click passes a MouseEventArgs carrying the pixel position
            // inside the preview box.
            MouseEventArgs me = e as MouseEventArgs;


            Point p = new Point(me.X, me.Y);

            vdFigures.vdViewport viewport = null;

            if (this.isEditingCurrent)
            {
                // The hit-test uses the same layout the preview shows. A click outside every
                // viewport yields null and changes nothing.
                viewport = mCurrentSplitLayout.GetViewportFromPoint(p);
            }
            else
            {
                viewport = this.mNewSplitLayout.GetViewportFromPoint(p);
            }


            if (viewport == null)
                return;

            if (this.isEditingCurrent)
            {
                this.mCurrentSplitLayout.ActiveViewPort = viewport;
                DrawLayout(this.mCurrentSplitLayout);

                this.FixCombosWithActiveViewport(this.mCurrentSplitLayout);
                return;
            }

            this.mNewSplitLayout.ActiveViewPort = viewport;
            DrawLayout(this.mNewSplitLayout);

            this.FixCombosWithActiveViewport(this.mNewSplitLayout);
        }


        private void combDisplayStyle_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The selected text is an enum name from FillDiplayStyles, parsed back to
            // vdRender.Mode for the active viewport of whichever layout is shown.
            string renderstyle = (string)combDisplayStyle.SelectedItem;

            if (this.isEditingCurrent)
            {
                if (mCurrentSplitLayout.ActiveViewPort != null)
                {
                    mCurrentSplitLayout.ActiveViewPort.RenderMode = (vdRender.Mode)Enum.Parse(typeof(vdRender.Mode), renderstyle);
                }

                DrawLayout(mCurrentSplitLayout);

            }
            else
            {
                if (this.mNewSplitLayout.ActiveViewPort != null)
                {
                    this.mNewSplitLayout.ActiveViewPort.RenderMode = (vdRender.Mode)Enum.Parse(typeof(vdRender.Mode), renderstyle);
                }
                DrawLayout(this.mNewSplitLayout);
            }

        }

        private void combViews_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only the caption is stored, in the slot of the active viewport index. No matrix is
            // built until OK, where GetMatrix resolves the caption.
            string viewtype = (string)combViews.SelectedItem;

            if (this.isEditingCurrent)
            {
                if (mCurrentSplitLayout.ActiveViewPort != null)
                {
                    mCurrentViewportViews[mCurrentSplitLayout.ActiveViewPortId] = viewtype;
                }

                DrawLayout(mCurrentSplitLayout);
            }
            else
            {
                if (this.mNewSplitLayout.ActiveViewPort != null)
                {
                    this.mViewportViews[this.mNewSplitLayout.ActiveViewPortId] = viewtype;
                }
                DrawLayout(this.mNewSplitLayout);
            }

        }

        /// <summary>
        /// Maps the check box to the perspective mode of the active viewport, then redraws so the
        /// preview label shows the new mode.
        /// </summary>
        private void checkPerspective_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.isEditingCurrent)
            {
                if (mCurrentSplitLayout.ActiveViewPort != null)
                {
                    mCurrentSplitLayout.ActiveViewPort.PerspectiveMod = checkPerspective.Checked ? vdRender.VdConstPerspectiveMod.PerspectON : vdRender.VdConstPerspectiveMod.PerspectOFF;
                }
                DrawLayout(mCurrentSplitLayout);
                return;
            }
            if (this.mNewSplitLayout.ActiveViewPort != null)
            {
                this.mNewSplitLayout.ActiveViewPort.PerspectiveMod = checkPerspective.Checked ? vdRender.VdConstPerspectiveMod.PerspectON : vdRender.VdConstPerspectiveMod.PerspectOFF;
            }
            DrawLayout(this.mNewSplitLayout);
        }

        /// <summary>
        /// Tries the localized "Views" first, then appends "_0", "_1" and so on until a name no
        /// layout uses is found. For example, with "Views" and "Views_0" taken it returns
        /// "Views_1". After 100 checks the last candidate, "Views_99", is returned without being
        /// checked.
        /// </summary>
        private string GetDefaultViewsName()
        {

            string defname = GlobalizedDictionary.Dictionary["Views"];
            for (int i = 0; i < 100; i++)
            {

                if (mDocument.LayOuts.FindName(defname) == null)
                {
                    break;
                }

                defname = GlobalizedDictionary.Dictionary["Views"] + "_" + i.ToString();
            }
            return defname;
        }

        //Returns matrix of id viewport depending on matrix combo
        private Geometry.Matrix GetMatrix(int id)
        {
            Geometry.Matrix matrix = new Geometry.Matrix();

            // The viewport's caption decides the result. "*Current*" returns the model's own view
            // matrix. "*User*" and any unmatched caption give null, which callers read as keeping
            // the viewport's present view. Each standard view gives a matrix built from a world
            // direction.
            string str = GetViewFromMatrix(id);

            Geometry.Vector dir = null;

            // The comparisons use localized strings, so the combo captions and these keys must
            // come from the same dictionary lookups.
            if (str == GlobalizedDictionary.Dictionary["*Current*"])
            {
                return mDocument.Model.World2ViewMatrix;
            }
            else
                if (str == GlobalizedDictionary.Dictionary["*User*"])
                {
                    dir = null;
                }
                else
                    if (str == GlobalizedDictionary.Dictionary["Top"])
                    {
                        dir = new Geometry.Vector(0d, 0d, 1);
                    }
                    else
                        if (str == GlobalizedDictionary.Dictionary["Bottom"])
                        {
                            dir = new Geometry.Vector(0d, 0d, -1);
                        }
                        else
                            if (str == GlobalizedDictionary.Dictionary["Front"])
                            {
                                dir = new Geometry.Vector(0d, -1, 0d);
                            }
                            else
                                if (str == GlobalizedDictionary.Dictionary["Back"])
                                {
                                    dir = new Geometry.Vector(0d, 1, 0d);
                                }
                                else
                                    if (str == GlobalizedDictionary.Dictionary["Left"])
                                    {
                                        dir = new Geometry.Vector(-1, 0d, 0d);
                                    }
                                    else
                                        if (str == GlobalizedDictionary.Dictionary["Right"])
                                        {
                                            dir = new Geometry.Vector(1, 0d, 0d);
                                        }
                                        else
                                            if (str == GlobalizedDictionary.Dictionary["SW Isometric"])
                                            {
                                                dir = new Geometry.Vector(-1, -1, 1);
                                            }
                                            else
                                                if (str == GlobalizedDictionary.Dictionary["SE Isometric"])
                                                {
                                                    dir = new Geometry.Vector(1, -1, 1);
                                                }
                                                else
                                                    if (str == GlobalizedDictionary.Dictionary["NE Isometric"])
                                                    {
                                                        dir = new Geometry.Vector(1, 1, 1);
                                                    }
                                                    else
                                                        if (str == GlobalizedDictionary.Dictionary["NW Isometric"])
                                                        {
                                                            dir = new Geometry.Vector(-1, 1, 1);
                                                        }



            // A null direction here means "*User*" or a caption that matched no standard view.
            if (dir == null)
                return null;

            // ApplyWCS2ECS builds the matrix from the world direction. For example, Top uses (0,
            // 0, 1) and SW Isometric uses (-1, -1, 1), equal in size on all three axes.
            matrix.ApplyWCS2ECS(dir);

            return matrix;
        }

        private void butOK_Click(object sender, System.EventArgs e)
        {
            // New-layout path. A fresh vdLayoutSplit is built with the selected style, and
            // per-viewport settings are copied from the scratch mNewSplitLayout by index 0 to 3,
            // so the document receives a layout the preview never drew into.
            if (this.checkCreateNew.Checked)
            {
                string name = this.textName.Text;

                // An empty or already used name is replaced by the next default name, so a typed
                // duplicate is not added.
                if (name == null || name == "" || mDocument.LayOuts.FindName(name) != null)
                {
                    name = GetDefaultViewsName();
                }

                ListView LV = this.listSplitStyle;

                if (LV.SelectedItems == null || LV.SelectedItems.Count == 0)
                {
                    this.Close();
                    return;
                }

                ListViewItem item = LV.SelectedItems[0];

                if (item == null)
                {
                    this.Close();
                    return;
                }

                vdLayoutSplit layout = new vdLayoutSplit(mDocument, name, (vdLayoutSplit.SplitStyleEnum)item.Tag);

                // Depends on mNewSplitLayout having been created by a list selection; in add mode
                // this happens when FillSplitStyles selects the first item.
                layout.ActiveViewPortId = mNewSplitLayout.ActiveViewPortId;

                for (int i = 0; i < 4; i++)
                {

                    ((vdFigures.vdViewport)layout.Entities[i]).RenderMode = ((vdFigures.vdViewport)mNewSplitLayout.Entities[i]).RenderMode;

                    ((vdFigures.vdViewport)layout.Entities[i]).PerspectiveMod = ((vdFigures.vdViewport)mNewSplitLayout.Entities[i]).PerspectiveMod;

                    // A null matrix, from "*User*" or an unmatched caption, leaves the new
                    // viewport's own view. Zoom extents then fits the drawing into each viewport.
                    Geometry.Matrix matrix = GetMatrix(i);

                    if (matrix != null)
                        ((vdFigures.vdViewport)layout.Entities[i]).World2ViewMatrix = matrix;


                    ((vdFigures.vdViewport)layout.Entities[i]).ZoomExtents();

                }


                // The new layout is added and becomes the document's active layout at once.
                mDocument.LayOuts.AddItem(layout);
                mDocument.ActiveLayOut = layout;
            }
            else
            {
                // Edit path. Settings go to the document's active layout only if it is a
                // vdLayoutSplit; otherwise nothing changes and the dialog just closes.
                vdLayoutSplit layout = this.mDocument.ActiveLayOut as vdLayoutSplit;

                if (layout != null)
                {

                    // The source is whichever layout the list currently shows: the working copy
                    // for "*Current*", or the scratch layout for a standard style.
                    if (this.isEditingCurrent)
                        layout.MatchProperties(this.mCurrentSplitLayout, mDocument);
                    else
                        layout.MatchProperties(this.mNewSplitLayout, mDocument);


                    for (int i = 0; i < 4; i++)
                    {

                        Geometry.Matrix matrix = this.GetMatrix(i);

                        if (matrix != null)
                            ((vdFigures.vdViewport)layout.Entities[i]).World2ViewMatrix = matrix;


                        // For a viewport left at "*Current*", the model matrix set above is
                        // followed by SetFromView with a new view of the model. Every other
                        // viewport is zoomed to extents instead.
                        if (this.GetViewFromMatrix(i) != GlobalizedDictionary.Dictionary["*Current*"])
                        {
                            ((vdFigures.vdViewport)layout.Entities[i]).ZoomExtents();
                        }
                        else
                        {
                            ((vdFigures.vdViewport)layout.Entities[i]).SetFromView(new vdView(this.mDocument.Model, "NoName"));
                        }

                    }


                    // Update and a forced redraw make the changed viewports visible in the
                    // document.
                    layout.Update();
                    this.mDocument.Redraw(true);
                }
            }

            this.Close();
        }

        private void butCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Checking "Add Layout" leaves editing mode and unchecking it returns to it. The list is
        /// rebuilt so the "*Current*" entry appears only while editing, and reselecting its first
        /// item redraws the preview.
        /// </summary>
        private void checkCreateNew_CheckedChanged(object sender, System.EventArgs e)
        {
            this.isediting = !this.checkCreateNew.Checked;

            this.FillSplitStyles();
        }

        #endregion

        #region Drawing

        /// <summary>
        /// Returns the view caption for viewport index id from the caption array that belongs to
        /// the layout shown. In editing mode, with "*Current*" selected and an active viewport, it
        /// reads mCurrentViewportViews; otherwise it reads mViewportViews. In add mode, when the
        /// scratch layout has no active viewport, every index reads "*Current*".
        /// </summary>
        private string GetViewFromMatrix(int id)
        {
            if (this.isediting)
            {
                if (this.isEditingCurrent)
                {
                    if (mCurrentSplitLayout.ActiveViewPort != null)
                    {
                        return mCurrentViewportViews[id];
                    }
                }

                return mViewportViews[id];

            }
            else
            {
                if (this.mNewSplitLayout.ActiveViewPort != null)
                {

                    return mViewportViews[id];
                }


                return GlobalizedDictionary.Dictionary["*Current*"];
            }

        }

        /// <summary>
        /// Pushes the active viewport's render mode, view caption and perspective into the
        /// controls. Setting them can raise their change handlers, which write the same values back
        /// and redraw.
        /// </summary>
        private void FixCombosWithActiveViewport(vdLayoutSplit split)
        {
            vdFigures.vdViewport vp = split.ActiveViewPort;

            if (vp == null)
                return;

            combDisplayStyle.SelectedItem = vp.RenderMode.ToString();

            combViews.SelectedItem = GetViewFromMatrix(split.ActiveViewPortId);

            checkPerspective.Checked = (vp.PerspectiveMod == vdRender.VdConstPerspectiveMod.PerspectON);

        }

        private void DrawLayout(vdLayoutSplit split)
        {
            if (split == null)
                return;

            // Outline pens are PixelSize * (fac + 2) wide, which is four pixels.
            int fac = 2;

            // Preview drawing works on document objects, so undo recording and modify events are
            // switched off here. They are restored after the try block even when drawing fails,
            // because the catch swallows the error.
            mDocument.UndoHistory.PushEnable(false);
            mDocument.FreezeModifyEvents.Push(true);

            // Any exception in this block is discarded, so a failed draw leaves the previous
            // preview image in place.
            try
            {
                int w = (int)picPreview.Width;
                int h = (int)picPreview.Height;

                split.Render.Width = w;
                split.Render.Height = h;

                split.PrepareRenderStartDraw();

                Bitmap bmp;
                bmp = new Bitmap(w, h);

                // A separate preview render draws into an off-screen bitmap the size of the
                // picture box.
                vdRender render = vdRenderGlobalProperties.CreateFormsPreviewRender();

                render.MemoryBitmap = bmp;

                render.graphics = Graphics.FromImage(bmp);
                render.UpperLeft = new Point(0, 0);
                render.Width = w;
                render.Height = h;
                render.ViewCenter = split.ViewCenter;
                render.ViewSize = split.ViewSize;


                BitmapWrapper.ApplyRenderQuality(render.graphics, vdRender.RenderingQualityMode.HighSpeed);

                render.Palette = mDocument.Palette.AsSystemPalette();

                render.Init();
                render.StartDraw(true);
                // Label height is ten pixels expressed in drawing units, or seven for
                // Three_Vertical. For example, with PixelSize 0.5 labels are 5 units high, or 3.5
                // for Three_Vertical.
                double size = render.PixelSize * 10;

                if (split.SplitStyle == vdLayoutSplit.SplitStyleEnum.Three_Vertical)
                {
                    size = render.PixelSize * 7;
                }

                if (render.Started)
                {
                    int i = -1;
                    render.Clear(mDocument.Palette.Background);

                    // Each visible viewport is outlined in the split color and labelled at its
                    // center with its view caption, render mode and perspective mode. Invisible
                    // viewports are skipped but still advance i, so labels stay matched to
                    // viewport indexes.
                    render.PushPenstyle(new vdGdiPenStyle(render.GlobalProperties.SplitColor, (byte)(255), true, render.PixelSize * (fac + 2)));

                    foreach (vdFigures.vdViewport viewport in split.Entities)
                    {
                        i++;

                        if (viewport.visibility != vdFigure.VisibilityEnum.Invisible)
                        {
                            render.DrawBoundBox(this, viewport.ClipBoundaryPoints.GetBox());

                            string str = GlobalizedDictionary.Dictionary["View:"] + this.GetViewFromMatrix(i) + "\\n" + GlobalizedDictionary.Dictionary["Mode:"] + viewport.RenderMode.ToString() + "\\n" + viewport.PerspectiveMod.ToString();

                            vdFigures.vdMText mText = new vdFigures.vdMText(mDocument, str, viewport.Center, size);

                            mText.HorJustify = Constants.VdConstHorJust.VdTextHorCenter;
                            mText.VerJustify = Constants.VdConstVerJust.VdTextVerCen;

                            mText.PenColor.ColorIndex = 6;

                            mText.Draw(render);
                        }
                    }

                    render.PopPenstyle();


                    // The active viewport is outlined last, in the highlight color, so it is drawn
                    // over its normal outline.
                    render.PushPenstyle(new vdGdiPenStyle(render.GlobalProperties.SplitHighLightColor, (byte)(255), true, render.PixelSize * (fac + 2)));
                    render.DrawBoundBox(this, split.ActiveViewPort.ClipBoundaryPoints.GetBox());
                    render.PopPenstyle();
                }
                render.EndDraw();

                // The graphics object is released and detached from the render, while the bitmap
                // itself goes to the preview box, which keeps displaying it.
                render.graphics.Dispose();
                render.graphics = null;
                render.MemoryBitmap = null;

                picPreview.Image = bmp;
            }
            catch
            {
            }

            mDocument.FreezeModifyEvents.Pop();
            mDocument.UndoHistory.PopEnable();
        }

        #endregion

        #region Statics

        /// <summary>
        /// Entry point. It gets the dialog from VdrawDialogs, binds the document and layout before
        /// display, and shows the dialog modally over the document's active action control. Pass
        /// null as Layout to add a new split layout.
        /// </summary>
        public static DialogResult Show(vdDocument doc, vdLayoutSplit Layout)
        {
            frmVPortsLayoutSplit dlg = VdrawDialogs.getDialogRes(typeof(frmVPortsLayoutSplit), doc) as frmVPortsLayoutSplit;

            dlg.InitializeExtra(doc, Layout);

            return VdrawDialogs.ShowDialog(dlg, doc, doc.ActiveActionControl);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// Only when disposing are the designer components released; the base form then
			// releases its own resources.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVPortsLayoutSplit));
            this.label1 = new System.Windows.Forms.Label();
            this.textName = new System.Windows.Forms.TextBox();
            this.listSplitStyle = new System.Windows.Forms.ListView();
            this.label2 = new System.Windows.Forms.Label();
            this.groupPreview = new System.Windows.Forms.GroupBox();
            this.checkPerspective = new System.Windows.Forms.CheckBox();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.combDisplayStyle = new System.Windows.Forms.ComboBox();
            this.combViews = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.checkCreateNew = new System.Windows.Forms.CheckBox();
            this.formToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            this.formToolTip.SetToolTip(this.label1, "Name of layout");
            // 
            // textName
            // 
            this.textName.Location = new System.Drawing.Point(12, 31);
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(166, 20);
            this.textName.TabIndex = 1;
            this.formToolTip.SetToolTip(this.textName, "Name of layout");
            // 
            // listSplitStyle
            // 
            this.listSplitStyle.FullRowSelect = true;
            this.listSplitStyle.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listSplitStyle.HideSelection = false;
            this.listSplitStyle.Location = new System.Drawing.Point(12, 70);
            this.listSplitStyle.MultiSelect = false;
            this.listSplitStyle.Name = "listSplitStyle";
            this.listSplitStyle.Size = new System.Drawing.Size(166, 304);
            this.listSplitStyle.TabIndex = 2;
            this.listSplitStyle.UseCompatibleStateImageBehavior = false;
            this.listSplitStyle.View = System.Windows.Forms.View.List;
            this.listSplitStyle.SelectedIndexChanged += new System.EventHandler(this.listSplitStyle_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Standard Viewports";
            // 
            // groupPreview
            // 
            this.groupPreview.Controls.Add(this.checkPerspective);
            this.groupPreview.Controls.Add(this.picPreview);
            this.groupPreview.Controls.Add(this.label4);
            this.groupPreview.Controls.Add(this.combDisplayStyle);
            this.groupPreview.Controls.Add(this.combViews);
            this.groupPreview.Controls.Add(this.label3);
            this.groupPreview.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupPreview.Location = new System.Drawing.Point(184, 12);
            this.groupPreview.Name = "groupPreview";
            this.groupPreview.Size = new System.Drawing.Size(332, 362);
            this.groupPreview.TabIndex = 4;
            this.groupPreview.TabStop = false;
            this.groupPreview.Text = "Preview";
            // 
            // checkPerspective
            // 
            this.checkPerspective.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.checkPerspective.AutoSize = true;
            this.checkPerspective.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkPerspective.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkPerspective.Location = new System.Drawing.Point(132, 317);
            this.checkPerspective.Name = "checkPerspective";
            this.checkPerspective.Size = new System.Drawing.Size(67, 31);
            this.checkPerspective.TabIndex = 5;
            this.checkPerspective.Text = "Perspective";
            this.checkPerspective.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.formToolTip.SetToolTip(this.checkPerspective, "View is perspective");
            this.checkPerspective.UseVisualStyleBackColor = true;
            this.checkPerspective.CheckedChanged += new System.EventHandler(this.checkPerspective_CheckedChanged);
            // 
            // picPreview
            // 
            this.picPreview.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picPreview.Location = new System.Drawing.Point(6, 19);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(320, 297);
            this.picPreview.TabIndex = 4;
            this.picPreview.TabStop = false;
            this.picPreview.Click += new System.EventHandler(this.picPreview_Click);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(236, 317);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Render Mode";
            this.formToolTip.SetToolTip(this.label4, "Set render mode of selected view");
            // 
            // combDisplayStyle
            // 
            this.combDisplayStyle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.combDisplayStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.combDisplayStyle.FormattingEnabled = true;
            this.combDisplayStyle.Location = new System.Drawing.Point(210, 332);
            this.combDisplayStyle.Name = "combDisplayStyle";
            this.combDisplayStyle.Size = new System.Drawing.Size(115, 21);
            this.combDisplayStyle.TabIndex = 2;
            this.formToolTip.SetToolTip(this.combDisplayStyle, "Set render mode of selected view");
            this.combDisplayStyle.SelectedIndexChanged += new System.EventHandler(this.combDisplayStyle_SelectedIndexChanged);
            // 
            // combViews
            // 
            this.combViews.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.combViews.ForeColor = System.Drawing.SystemColors.ControlText;
            this.combViews.FormattingEnabled = true;
            this.combViews.Location = new System.Drawing.Point(6, 332);
            this.combViews.Name = "combViews";
            this.combViews.Size = new System.Drawing.Size(115, 21);
            this.combViews.TabIndex = 1;
            this.formToolTip.SetToolTip(this.combViews, "Set predefined properties for selected view");
            this.combViews.SelectedIndexChanged += new System.EventHandler(this.combViews_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(48, 317);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "View";
            this.formToolTip.SetToolTip(this.label3, "Set predefined properties for selected view");
            // 
            // butOK
            // 
            this.butOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butOK.Location = new System.Drawing.Point(364, 380);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(70, 25);
            this.butOK.TabIndex = 5;
            this.butOK.Text = "OK";
            this.formToolTip.SetToolTip(this.butOK, "Exit dialog and create split view layout");
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.butCancel.Location = new System.Drawing.Point(440, 380);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(70, 25);
            this.butCancel.TabIndex = 6;
            this.butCancel.Text = "Cancel";
            this.butCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.formToolTip.SetToolTip(this.butCancel, "Cancel action and exit dialog");
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // checkCreateNew
            // 
            this.checkCreateNew.AutoSize = true;
            this.checkCreateNew.Location = new System.Drawing.Point(12, 380);
            this.checkCreateNew.Name = "checkCreateNew";
            this.checkCreateNew.Size = new System.Drawing.Size(80, 17);
            this.checkCreateNew.TabIndex = 7;
            this.checkCreateNew.Text = "Add Layout";
            this.formToolTip.SetToolTip(this.checkCreateNew, "Add new split view layout");
            this.checkCreateNew.UseVisualStyleBackColor = true;
            this.checkCreateNew.CheckedChanged += new System.EventHandler(this.checkCreateNew_CheckedChanged);
            // 
            // frmVPortsLayoutSplit
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(524, 418);
            this.Controls.Add(this.checkCreateNew);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.groupPreview);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listSplitStyle);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVPortsLayoutSplit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Split View";
            this.Load += new System.EventHandler(this.frmVPortsLayoutSplit_Load);
            this.groupPreview.ResumeLayout(false);
            this.groupPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



		#endregion

        #endregion
	}
}
