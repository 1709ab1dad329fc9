/*
 * Shows the layers of a layers combo's document in a popup list and applies what the user clicks.
 * ShowPopupForm starts a timer, and its tick fills the list, places the form below or above the
 * combo and shows it. Losing focus, Escape or the hide timer hide the form and raise the combo's
 * layer-selected event. Clicks are routed by horizontal position: narrow left columns toggle a
 * layer's on, frozen and lock flags, and clicks past 61 pixels pick the layer. The form reads and
 * writes the combo's fields directly, so SetDoc must run before the list is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdPrimaries;

namespace vdLayersComboBox
{
	internal class ListForm : Form
	{
		/// <summary>
		/// The Tick handlers of the show and hide timers are each attached only once, guarded by
		/// mEventLoaded and mEventHideLoaded, so repeated opens don't stack handlers.
		/// </summary>
		private System.Windows.Forms.Timer mShowTimer = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer mHideTimer = new System.Windows.Forms.Timer();
        private vdLayersCombo mLayersCombo;
		private bool isShown;
		/// <summary>
		/// Index recorded on every selection change; clicking a frozen layer restores it.
		/// </summary>
		private int mPreviousSelected;
        /// <summary>
        /// Height computed by FillLayers and applied again after the form becomes visible.
        /// </summary>
        private int mFormsHeight;
        
        /// <summary>
        /// Delay in milliseconds used by both timers.
        /// </summary>
        private int mInterval = 50;
        private bool mEventLoaded;
        private bool mEventHideLoaded;
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.ListBox MainlistBox;
		private System.Windows.Forms.ImageList imageList1;
		internal ListForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus (e);
			// isShown becomes true only at the end of the show tick, so focus lost while the form
			// is opening doesn't hide it.
			if(isShown)
                mHideTimer_Tick(this, new EventArgs());
		}
		private void MainlistBox_KeyDown(object sender, KeyEventArgs e)
		{			if(e.KeyCode == Keys.Escape && isFormVisible())
                mHideTimer_Tick(this, new EventArgs());
		}
		internal void FillLayers()
		{
			// Name of the layer the combo currently shows; the list row with that name is
			// selected, otherwise nothing is.
			string line = "";
			if(mLayersCombo.mShowingLayer!=null)
				line = mLayersCombo.mShowingLayer.Name;

			int index = -1;
			int mcounter = 0;
			MainlistBox.Items.Clear();
			if (mLayersCombo.mDoc != null)
			{
				foreach (vdLayer layer in mLayersCombo.mDoc.Layers)
				{
					// Deleted layers are skipped, so list indexes count only undeleted layers.
					if (!layer.Deleted)
					{
						MainlistBox.Items.Add(layer);
						if (layer.Name == line)
							index = mcounter;
						mcounter++;
					}
				}
			}
			if(index!=-1)
				MainlistBox.SelectedIndex = index;
			else
				MainlistBox.SelectedItem = null;

            // 15 pixels per row (the list's ItemHeight) plus 5, capped by mMaxNumberOfLayersShown;
            // e.g. 12 layers with a cap of 8 give 185, capped to 125.
            int itemHeight = mcounter * 15 + 5;
            int maxHeight = mLayersCombo.mMaxNumberOfLayersShown * 15 + 5;

            if (itemHeight > maxHeight)
                itemHeight = maxHeight;
                        
            this.Height = itemHeight;
            mFormsHeight = itemHeight;
		}
		internal void SetDoc(vdLayersCombo LayersCombo)
		{
			mLayersCombo = LayersCombo;
		}
		private void MainlistBox_MouseUp(object sender, MouseEventArgs e)
		{
			int X = e.X;
			int selected = MainlistBox.SelectedIndex;
			if(selected < 0 || selected>MainlistBox.Items.Count-1)
				return;

			vdLayer layer = MainlistBox.Items[selected] as vdLayer;
			// Clicks right of x = 61 pick the layer, and smaller x values reach the flag columns
			// below.
			if(X>61)
			{
				if(layer==null)
					return;

				// When mUserLayer is set, the click only records the picked layer and returns
				// without changing the document.
				if(mLayersCombo.mUserLayer!=null)
				{
					mLayersCombo.mUserLayer = layer;
					mLayersCombo.mShowingLayer = layer;
					mLayersCombo.FillActiveLayer();
					MainlistBox.SelectedIndex = selected;
					this.Hide();
					System.Windows.Forms.Application.DoEvents();
					mLayersCombo.RaiseLayerSelected();
					return;
				}

				// A frozen layer can't be picked, so the previous selection is restored.
				if(layer.Frozen)
				{
					MainlistBox.SelectedIndex = mPreviousSelected;
					return;
				}
				// In active-layer mode, the layer found by name in the document becomes the active
				// layer.
				if(mLayersCombo.mIsShowingActiveLayer && mLayersCombo.mDoc.ActiveLayer.Name!=layer.Name )
				{
					mLayersCombo.mDoc.ActiveLayer = mLayersCombo.mDoc.Layers.FindName(layer.Name);
					mLayersCombo.mShowingLayer = mLayersCombo.mDoc.ActiveLayer;
					mLayersCombo.mIsShowingActiveLayer = true;
					mLayersCombo.FillActiveLayer();
					MainlistBox.SelectedIndex = selected;
					this.Hide();
					System.Windows.Forms.Application.DoEvents();
				}


				// Otherwise every figure in mgripset moves to the picked layer inside one undo
				// group, with entity events suppressed during the loop. The form is hidden and
				// pending messages are processed before the figures change.
				if (!mLayersCombo.mIsShowingActiveLayer)
				{
					MainlistBox.SelectedIndex = selected;
					this.Hide();
					System.Windows.Forms.Application.DoEvents();
					mLayersCombo.mDoc.UndoHistory.StoreUndoGroup(true);//start undo
                    mLayersCombo.mDisableEntityEvents = true;
                    foreach (vdFigure fig in mLayersCombo.mgripset)
					{
						fig.Layer = layer;
						fig.Update();
                        fig.Invalidate(); 
					}
					mLayersCombo.mDisableEntityEvents = false;
					mLayersCombo.mDoc.UndoHistory.StoreUndoGroup(false);//end undo
					mLayersCombo.mShowingLayer = layer;
					mLayersCombo.mIsShowingActiveLayer = false;
					mLayersCombo.FillActiveLayer();
				}
				mLayersCombo.RaiseLayerSelected();
				return;
			}
			if(X<15)
			{
				vdEntities ents = layer.GetReferenceObjects();
				// Figures are invalidated while the layer is on, before switching off or after
				// switching on, so their area is redrawn in both directions.
				if(layer.On) foreach(vdFigure fig in ents) fig.Invalidate(); 
				layer.On = !layer.On;
				if(layer.On)foreach(vdFigure fig in ents) fig.Invalidate(); 
				this.MainlistBox.Refresh();
				mLayersCombo.FillActiveLayer();
			}
			// The document's active layer can't be frozen. Clicks at exactly 15 or 30, or from 45
			// to 61, toggle nothing.
			if(X>15 && X < 30 && layer.Name!=mLayersCombo.mDoc.ActiveLayer.Name)
			{
				vdEntities ents = layer.GetReferenceObjects();
				if(!layer.Frozen) foreach (vdFigure fig in ents) fig.Invalidate(); 
				layer.Frozen = !layer.Frozen;
				if(!layer.Frozen)foreach(vdFigure fig in ents) fig.Invalidate(); 				
				this.MainlistBox.Refresh();
				mLayersCombo.FillActiveLayer();
			}
			if(X > 30 && X < 45)
			{
				layer.Lock = !layer.Lock;
				this.MainlistBox.Refresh();
				mLayersCombo.FillActiveLayer();
			}
		}
		private void MainlistBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			if(e.Index<0)
				return;
			if(mLayersCombo.mDoc==null)
				return;
			if(e.Index>MainlistBox.Items.Count-1)
				return;
			vdLayer layer = MainlistBox.Items[e.Index] as vdLayer;

			// Row painting goes to the combo's _DrawItem, which receives null if the item isn't a
			// vdLayer.
			mLayersCombo._DrawItem(sender,layer, e);
		}
		private void MainlistBox_SelectedValueChanged(object sender, EventArgs e)
		{
			mPreviousSelected = MainlistBox.SelectedIndex;
		}
		internal bool isFormVisible()
		{
			return (isShown && this.Visible);
		}
		internal void ShowPopupForm()
		{
			// isShown stays false until the show tick finishes.
			isShown = false;
			mShowTimer.Interval = mInterval;
			if (!mEventLoaded)
			{
				mShowTimer.Tick += new System.EventHandler(this.mTimer_Tick);
				mEventLoaded = true;
			}
			mShowTimer.Enabled = true;
		}
		private void MainlistBox_LostFocus(object sender, System.EventArgs e)
		{
			if (isFormVisible())
			{
				// Hiding happens on the hide timer's next tick instead of inside the focus event.
				mHideTimer.Interval = mInterval;
				if (!mEventHideLoaded)
				{
					mHideTimer.Tick += new System.EventHandler(this.mHideTimer_Tick);
					mEventHideLoaded = true;
				}
				mHideTimer.Enabled = true;
			}
		}
		private Point CalculateFormInsertionPoint()
        {
            // The default position is 20 pixels below the combo's top-left corner, in screen
            // coordinates.
            Point pt = this.mLayersCombo.PointToScreen(new Point(0, 20));


            if (mLayersCombo.mMainForm==null)
                return pt;
            int maxy = mLayersCombo.mMainForm.Location.Y + mLayersCombo.mMainForm.Height;
            // If the form would extend past the main form's bottom, it opens above the combo. E.g.
            // with the combo at screen y 700, a height of 125 and the main form's bottom at 780,
            // 720 + 125 > 780, so the form goes to y 575.
            if(pt.Y+this.Height>maxy)
                return this.mLayersCombo.PointToScreen(new Point(0, -this.Height));

            return pt;
        }
        private void mTimer_Tick(object sender, System.EventArgs e)
		{
			// If the form is already visible, the tick only stops the timer.
			if (this.Visible)
			{
				mShowTimer.Enabled = false;
				return;
			}
			mShowTimer.Enabled = false;
			FillLayers();
			this.Location = CalculateFormInsertionPoint();
            this.Width = mLayersCombo.Width;
            TopMost = true;
            BringToFront();
            // The combo's own drop-down is closed, and if nothing is selected, its first item is
            // selected.
            mLayersCombo.MaincomboBox.DroppedDown = false;
            if (mLayersCombo.MaincomboBox.SelectedIndex == -1 && mLayersCombo.MaincomboBox.Items.Count > 0)
                mLayersCombo.MaincomboBox.SelectedIndex = 0;
            
            this.Visible = true;
            this.Height = mFormsHeight;
            MainlistBox.Focus();
            System.Windows.Forms.Application.DoEvents();
			isShown = true;
		}
		private void mHideTimer_Tick(object sender, System.EventArgs e)
		{
			// Disabling the timer first makes each arming fire only once.
			mHideTimer.Enabled = false;
			this.Hide();
			isShown = false;
            mLayersCombo.MaincomboBox.DroppedDown = false;
            if (mLayersCombo.MaincomboBox.SelectedIndex == -1 && mLayersCombo.MaincomboBox.Items.Count > 0)
                mLayersCombo.MaincomboBox.SelectedIndex = 0;
            mLayersCombo.RaiseLayerSelected();
        }
		private void ListForm_Load(object sender, System.EventArgs e)
		{
			// These list handlers are attached on Load, while MouseUp is attached in
			// InitializeComponent.
			this.MainlistBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainlistBox_KeyDown);
			this.MainlistBox.SelectedValueChanged += new System.EventHandler(this.MainlistBox_SelectedValueChanged);
            this.MainlistBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MainlistBox_DrawItem);
            this.MainlistBox.LostFocus += new System.EventHandler(this.MainlistBox_LostFocus);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListForm));
            this.MainlistBox = new System.Windows.Forms.ListBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // MainlistBox
            // 
            this.MainlistBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainlistBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.MainlistBox.FormattingEnabled = true;
            this.MainlistBox.ItemHeight = 15;
            this.MainlistBox.Location = new System.Drawing.Point(0, 0);
            this.MainlistBox.Name = "MainlistBox";
            this.MainlistBox.Size = new System.Drawing.Size(233, 184);
            this.MainlistBox.TabIndex = 2;
            this.MainlistBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainlistBox_MouseUp);
            // 
            // imageList1
            // 
            MiviTro.Professional.Resources.BlankImages.Fill(this.imageList1, 12);
            this.imageList1.TransparentColor = System.Drawing.Color.Black;
            this.imageList1.Images.SetKeyName(0, "thaw.bmp");
            this.imageList1.Images.SetKeyName(1, "freeze.bmp");
            this.imageList1.Images.SetKeyName(2, "unlock.bmp");
            this.imageList1.Images.SetKeyName(3, "lock.bmp");
            this.imageList1.Images.SetKeyName(4, "On.png");
            this.imageList1.Images.SetKeyName(5, "Off.png");
            this.imageList1.Images.SetKeyName(6, "blue_snow.ico");
            this.imageList1.Images.SetKeyName(7, "lamp_active.ico");
            this.imageList1.Images.SetKeyName(8, "lamp_inactive.ico");
            this.imageList1.Images.SetKeyName(9, "Lock Lock-01.ico");
            this.imageList1.Images.SetKeyName(10, "Lock Unlock-01.ico");
            this.imageList1.Images.SetKeyName(11, "sun.ico");
            // 
            // ListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(233, 185);
            this.Controls.Add(this.MainlistBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ListForm";
            this.Load += new System.EventHandler(this.ListForm_Load);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
