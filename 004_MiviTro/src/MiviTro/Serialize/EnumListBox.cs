/*
 * Borderless single-selection list that shows every member of an enum type and closes its editor
 * drop-down when clicked. A caller passes the editor service through SetWindowServiceProvider and
 * then calls SetEnumValue, which clears the items, stores the value and type, and rebuilds the
 * list. EnumValue turns the selected item back into a value of the stored enum type.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using MiviTro.Serialize;
namespace MiviTro.Serialize
{
	internal class EnumListBox : System.Windows.Forms.ListBox, IEnumDropDownControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Editor service used only to close the drop-down on click; Dispose clears it.
        /// </summary>
        private System.Windows.Forms.Design.IWindowsFormsEditorService wSvc = null;
		Type enumType;
		object enumValue;

		public EnumListBox():base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.BorderStyle = System.Windows.Forms.BorderStyle.None;
		}

		protected override void Dispose( bool disposing )
		{
            wSvc = null;
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
			base.Dispose( disposing );
		}
		public void SetWindowServiceProvider(
			IWindowsFormsEditorService edSvc)
		{
			wSvc = edSvc;
		}

		private FlagCheckedListBoxItem Add(int v, string c)
		{
			FlagCheckedListBoxItem fi = new FlagCheckedListBoxItem(v,c,enumType);
			Items.Add(fi);
			return fi;
		}

		private Enum GetCurrentValue()
		{
			if(SelectedItem == null)
				return null;
			FlagCheckedListBoxItem i = SelectedItem as FlagCheckedListBoxItem;
			Enum e;
			e = (Enum) System.Enum.ToObject(enumType, i.value);
			return e;
		}
		/// <summary>
		/// Adds one item per enum name and preselects the item whose integer value equals the
		/// current value's hash code. It also sizes the control to the widest measured name; the
		/// width only grows, because it starts from the current Width.
		/// </summary>
		private void FillEnumMembers()
		{
			int w = this.Width;
			Graphics g = CreateGraphics();
			foreach(string name in Enum.GetNames(enumType))
			{
				// The member's value as an int, which is stored in the item and compared with the
				// current value below.
				int v = (int) Convert.ChangeType(Enum.Parse(enumType,name),typeof(int));
				FlagCheckedListBoxItem i = Add(v,name);
				System.Drawing.Size dSize = g.MeasureString(i.ToString(), this.Font).ToSize();
				w= Math.Max(w, dSize.Width);
				if (enumValue !=null)
					if (enumValue.GetHashCode() == v)
					{
						SelectedItem = i;
					}
			}
			g.Dispose();
			this.Width = w;
		}

		/// <summary>
		/// Closes the drop-down after base click handling; with no service set, a click only
		/// selects.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (wSvc != null)
				wSvc.CloseDropDown();
		}

		/// <summary>
		/// Call this again to change the type or the value; the earlier items are discarded.
		/// </summary>
		public void SetEnumValue(object value,Type EnumurationType)
		{
			this.Items.Clear();
			enumValue =value;
			enumType =EnumurationType;
			FillEnumMembers();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Enum EnumValue
		{
			get{return GetCurrentValue();}
		}
	}
}
