using System.Drawing; 
using System.Drawing.Drawing2D; 
using MiviTro.Generics;
using MiviTro.Serialize; 
using MiviTro.Geometry; 


namespace MiviTro.Render
{
	/// <summary>  
	/// An indexed TrueColor pen styles list. This class inherits the
	///  <see cref="MiviTro.Generics.vdArray{T}"/> 
	/// </summary>  
	public class vdGdiPenStyles : vdArray<vdGdiPenStyle>, IgrSystemColorPalette
	{
		private Color mBackground; 
		/// <summary>  
		/// Create a new instance. 
		/// </summary>  
		public vdGdiPenStyles()
		{
		}
		/// <summary>  
		/// Create a new instance with initial capacity.
		/// </summary>
		/// <param name="capacity">initial capacity.</param> 
		public vdGdiPenStyles(int capacity)
			: base(capacity)
		{
		}
		/// <summary>
		/// Adds a pen style to the list.
		/// </summary>
		public override bool AddItem(vdGdiPenStyle value)
		{
			return base.AddItem(value);
		}
		/// <summary>
		/// Gets or sets background color.
		/// </summary>
		public Color Background
		{
			get
			{
				return this.mBackground;
			}
			set
			{
				this.mBackground = value;
			}
		}
		/// <summary>
		/// Gets a Color for forgroud.
		/// </summary>
		public Color Forground
		{
			get
			{
				if (Count < 7) return Background;
				// Slot 6 is taken as the foreground entry; with fewer than seven pens the
				// background colour is returned, so the foreground is never missing.
				return this[6].color;
			}
		}
		/// <summary>
		/// Sets background color and makes the forground visible against it.
		/// </summary>
		public void SetBkColorFixForground(Color incolor)
		{
			if (incolor == Color.Empty) return;
			// Alpha is forced to 255 so later ToArgb comparisons against pen colours ignore any
			// transparency in the passed colour.
			mBackground = vdGdiPenStyle.FromArgb(255, incolor);
			if (Count < 7) return;
			double distW = vdRender.ColorDistance(Background, Color.White);
			double distB = vdRender.ColorDistance(Background, Color.Black);
			// When the foreground is closer than 35 to the new background it is swapped for
			// whichever of white or black lies farther from the background, e.g. a near-black
			// background gives a white foreground.
			if (vdRender.ColorDistance(Background, Forground) < 35)
			{
				this[6].color = (distW > distB ? Color.White : Color.Black);
			}
		}
		/// <summary>
		/// Gets the forground color when the passed color is empty or equal to the background, otherwise the passed color. 
		/// </summary>
		public Color GetVisibleColor(Color incolor)
		{
			if (incolor.IsEmpty) return Forground;
			// Compared through ToArgb so that a named colour and an equal ARGB colour count as the
			// same.
			if (incolor.ToArgb() == Background.ToArgb()) return Forground;
			return incolor;
		}
		/// <summary>
		/// Gets the palette color nearest to the passed color. 
		/// </summary>
		public Color GetNearestColor(Color color)
		{
			int selectedIDx = -1;
			double difR = 0; double difR2;
			int tmpIdx = -1;
			// The search starts from the foreground distance, so a palette entry wins only when
			// strictly closer than the foreground; on a tie or an empty list the foreground is
			// returned.
			difR = vdRender.ColorDistance(Forground, color);
			difR2 = 0;
			tmpIdx = selectedIDx;
			selectedIDx = 0;
			for (; selectedIDx < Count; selectedIDx++)
			{
				difR2 = vdRender.ColorDistance(this[selectedIDx].color, color);
				if (difR2 < difR)
				{
					tmpIdx = (selectedIDx);
					difR = difR2;
				}
			}
			if (tmpIdx == -1) return Forground;
			return this[tmpIdx].color;
		}
		/// <summary>    
		/// Serialize this variable.
		/// </summary>
		/// <param name="serializer">
		/// the serializer that serializing takes place.
		/// </param>
		/// <remarks>
		/// This method supports the MiviTro library and is not
		/// intended to be called directly from your code.
		/// </remarks>
		public override void Serialize(Serializer serializer)
		{
			base.Serialize(serializer);
			serializer.Serialize(Background, "Background");
		}
		/// <summary>    
		/// DeSerialize a variable according to the fieldname provided.
		/// </summary>
		/// <param name="deserializer">
		/// the deserializer saving the data.
		/// </param>
		/// <param name="fieldname">
		/// the fieldname of the variable.
		/// </param>
		/// <param name="value">
		/// the value of the variable.
		/// </param>
		/// <returns>
		/// true if successful deserialized. otherwise false.
		/// </returns>
		/// <remarks>
		/// This method supports the MiviTro library and is not
		/// intended to be called directly from your code.
		/// </remarks>
		public override bool DeSerialize(DeSerializer deserializer, string fieldname, object value)
		{
			if (base.DeSerialize(deserializer, fieldname, value)) return true; 
			// Any field not handled by the base list or named "Background" is reported as not
			// consumed.
			if (fieldname == "Background" ) Background = (Color)value;
			else return false;
			return true;
		}

        public Color GetSystemColorAt(int i)
        {
			// Out of range indexes give Color.Empty rather than throwing.
			if(i<0 || i>=this.Count) return Color.Empty;
            return this[i].color;
        }
    }
}
