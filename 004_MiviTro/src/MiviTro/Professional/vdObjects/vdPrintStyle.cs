/*
 * Defines one print style: the overrides for one palette index, namely replacement color,
 * intensity, grayscale, line weight, fill style and line type, plus a description. A style learns
 * its slot and owning table through setIndex, which OriginColor and the default Description rely
 * on. Values are stored compactly and exchanged as a comma-separated string: ToString(string)
 * writes ten fields, FromString reads them back, and CopyFrom copies by that round trip.
 * Initialize and IsEmpty share one notion of default values.
 */
using System;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.Interfaces;
using MiviTro.Errors;
using MiviTro.Geometry;
using System.Drawing;
using MiviTro.Serialize;
using System.Runtime.InteropServices;
using System.ComponentModel;
using MiviTro.Render;
using System.Windows.Forms;

namespace MiviTro.Professional.vdObjects
{
    /// <summary>
    /// Defines a print style.
    /// </summary>
    [TypeConverterAttribute(typeof(vdBaseObjectExpandableObjectConverter))]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IvdPrintStyle))]
    [GuidAttribute("A04925EB-8EAA-4662-8238-C610202AE42D")]
    public class vdPrintStyle : IFromString, IvdPrintStyleValues, IvdPrintStyle
    {
        /// <summary>
        /// Set together with mIndex by setIndex; an index of -1 marks a style not yet placed in a
        /// table.
        /// </summary>
        vdPrintStyleTable mowner = null;
        int mIndex = -1;
        /// <summary>
        /// Nonzero means the stored RGB replaces the origin color; at 0 the red, green and blue
        /// bytes are kept, but color reports Empty.
        /// </summary>
        byte _usecolor = 0;
        byte _red = 0;
        byte _green = 0;
        byte _blue = 0;

        /// <summary>
        /// Percent, kept within 0 to 100 by the Intensity setter; FromString stores the parsed byte
        /// as is.
        /// </summary>
        byte mIntensity = 100;

        byte mGrayScale=0;

        /// <summary>
        /// -1 is the default that IsEmpty and Initialize treat as no override.
        /// </summary>
        double mLineWeight = -1;

        string mDescription = "";

        PSFillStyleFlag mFillStyle = PSFillStyleFlag.UseObject;

        PSLineTypeFlag mLineType = PSLineTypeFlag.UseObject;

        public vdPrintStyle()
        {
        }

        /// <summary>
        /// Combines the same six values that Equals compares, so equal styles hash alike;
        /// description, index and owner are left out of both.
        /// </summary>
        public override int GetHashCode()
        {
            return (((((((0 * 2 + this.color.GetHashCode()) * 2 + mIntensity) * 2 + mGrayScale) * 2 + mFillStyle.GetHashCode()) * 2 + mLineType.GetHashCode()) * 31) + mLineWeight.GetHashCode());
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            vdPrintStyle p = obj as vdPrintStyle;
            return Equals(p);
        }

        /// <summary>
        /// Compares effective print settings. color is Empty whenever the flag is off, so leftover
        /// RGB bytes do not matter in that case.
        /// </summary>
        private bool Equals(vdPrintStyle p)
        {
            if (p == null) return false;
            return (
                this.color.Equals(p.color) &&
                this.mIntensity == p.mIntensity &&
                this.mGrayScale == p.mGrayScale &&
                this.mLineWeight == p.mLineWeight &&
                this.mFillStyle == p.mFillStyle &&
                this.mLineType == p.mLineType
                );
        }

        internal void CopyFrom(vdPrintStyle from)
        {
            // Copies through the text form, with eight decimal places for the line weight. Owner
            // and index are not part of that text, so they stay as they are.
            this.FromString(from.ToString("0.00000000"));
        }

        internal void setIndex(int index, vdPrintStyleTable owner)
        {
            mowner = owner;
            mIndex = index;
        }

        [Browsable(true), GlobalizedDescription("The reference index of the document palette "), GlobalizedCategory("Origin"), GlobalizedDisplayName("Index")]
        public int Index
        {
            get
            {
                return mIndex;
            }
        }

        [Browsable(false)]
        public bool useColor
        {
            get
            {
                return _usecolor != 0x00;
            }
            set
            {
                _usecolor = value ? (byte)0x01 : (byte)0x00;
            }
        }

        [Browsable(false)]
        public int red
        {
            get
            {
                return (int)_red;
            }
            set
            {
                _red = (byte)value;
            }
        }

        [Browsable(false)]
        public int green
        {
            get
            {
                return (int)_green;
            }
            set
            {
                _green = (byte)value;
            }
        }

        [Browsable(false)]
        public int blue
        {
            get
            {
                return (int)_blue;
            }
            set
            {
                _blue = (byte)value;
            }
        }

        [Browsable(true), GlobalizedDescription("The color of the origin palette index"), GlobalizedCategory("Origin"), GlobalizedDisplayName("OriginColor")]
        public System.Drawing.Color OriginColor
        {
            get
            {
                // Needs a table binding and an index inside the document palette; otherwise Empty
                // is returned.
                if (mowner != null && mIndex>=0 && mIndex < mowner.Printer.Document.Palette.Count)
                {
                    return mowner.Printer.Document.Palette[mIndex].AsSystemColor();
                }
                return Color.Empty;
            }
        }

        [Browsable(true), GlobalizedDescription("The new color used for the origin palette index"), GlobalizedCategory("Misc"), GlobalizedDisplayName("color")]
        public System.Drawing.Color color
        {
            get
            {
                if (_usecolor==0x00)
                {
                    return System.Drawing.Color.Empty;
                }
                return System.Drawing.Color.FromArgb(_red, _green, _blue);
            }
            set
            {
                // Empty or Transparent switches the override off and keeps the old RGB. Any other
                // color turns it on and stores R, G and B without alpha, so a set color reads back
                // opaque.
                if (value == System.Drawing.Color.Empty || value == System.Drawing.Color.Transparent)
                {
                    _usecolor=0x00;
                    return;
                }
                _usecolor = 0x01;
                _red = value.R;
                _green = value.G;
                _blue = value.B;
            }
        }

        [Browsable(true), GlobalizedDescription("Intensity intensity 0 to 100"), GlobalizedCategory("Misc"), GlobalizedDisplayName("Intensity")]
        public int Intensity
        {
            get
            {
                return mIntensity;
            }
            set
            {
                // Clamped: 150 stores 100 and -5 stores 0.
                mIntensity = (byte)Math.Min(100, Math.Max(0, value));
            }
        }

        [Browsable(true), GlobalizedDescription("GrayScale on / off"), GlobalizedCategory("Misc"), GlobalizedDisplayName("GrayScale")]
        public bool GrayScale
        {
            get
            {
                // Only 1 reads as on.
                return mGrayScale == 1;
            }
            set
            {
                mGrayScale = value ? (byte)1 : (byte)0;
            }
        }

        [Browsable(true), GlobalizedDescription("LineWeight used for the origin palette index color in mm"), GlobalizedCategory("Misc"), GlobalizedDisplayName("LineWeight")]
        public double LineWeight
        {
            get
            {
                return mLineWeight;
            }
            set
            {
                mLineWeight = value;
            }
        }

        [Browsable(true), GlobalizedDescription("User defined description of this object"), GlobalizedCategory("Misc"), GlobalizedDisplayName("Description")]
        public string Description
        {
            get
            {
                // An unset description falls back to the index, so the style in slot 7 reads Color
                // 7 and an unplaced one reads Color -1.
                if (mDescription == "")
                {
                    return string.Format("Color {0}", Index);
                }
                else
                {
                    return mDescription;
                }
            }
            set
            {
                mDescription = value;
            }
        }

        [Browsable(true), GlobalizedDescription("User defined Fill Style of this object"), GlobalizedCategory("Misc"), GlobalizedDisplayName("FillStyle")]
        public PSFillStyleFlag FillStyle
        {
            get
            {
                return mFillStyle;
            }
            set
            {
                mFillStyle = value;
            }
        }

        [Browsable(true), GlobalizedDescription("User defined Line Type of this object"), GlobalizedCategory("Misc"), GlobalizedDisplayName("LineType")]
        public PSLineTypeFlag LineType
        {
            get
            {
                return mLineType;
            }
            set
            {
                mLineType = value;
            }
        }
        #region vdBaseObject
        public string ToString(MiviTro.Serialize.Serializer serializer)
        {
            // Uses the serializer's precision format for the line-weight field.
            return ToString(serializer.DoublePrecisionFormat);
        }


        public override string ToString()
        {
            return Description;
        }

        public void FromString(string str)
        {
           if (str == null) return;
            // Fields are read in the order ToString(string) writes them. A shorter string updates
            // only the leading fields and leaves the rest unchanged; a field that fails to parse
            // throws.
            string[] substr = str.Split(',');
            if (substr.Length == 0)
                return;
            _usecolor =  byte.Parse(substr[0]);
           
            if (substr.Length > 1)
            {
                _red =  byte.Parse(substr[1]);
            }
            if (substr.Length > 2)
            {
                _green =  byte.Parse(substr[2]);
            }
            if (substr.Length>3)
            {
                _blue =  byte.Parse(substr[3]);
            }
            if (substr.Length > 4)
            {
                mIntensity = (byte)byte.Parse(substr[4]);
            }
            if (substr.Length > 5)
            {
                mGrayScale = byte.Parse(substr[5]);
            }
            if (substr.Length > 6)
            {
                mLineWeight = double.Parse(substr[6], MiviTro.Serialize.Activator.GetNumberFormat());
            }
            // A description holding commas spans several fields; the last two fields are always
            // fill style and line type.
            int extra = Math.Max(0, substr.Length - 10);
            // Example: "1,255,0,0,100,0,0.25,Walls, main,2,3" splits into 11 parts, so extra is 1.
            // The description joins parts 7 and 8 back into "Walls, main", fill style reads part 9
            // as 2, and line type reads part 10 as 3.
            if (substr.Length > 7)
            {
                mDescription = string.Join(",", substr, 7, extra + 1);
            }
            if (substr.Length > 8)
            {
                mFillStyle = (PSFillStyleFlag)int.Parse(substr[8 + extra]);
            }
            if (substr.Length > 9)
            {
                mLineType = (PSLineTypeFlag)int.Parse(substr[9 + extra]);
            }

        }

        string ToString(string format)
        {
            // Writes ten comma-separated fields: the flag, red, green, blue, intensity, grayscale,
            // line weight in the given format, description, then fill style and line type as
            // numbers. A description containing commas adds fields, which FromString recovers by
            // counting from the end.
            string str="";
            str += this._usecolor + ",";
            str += _red + ",";
            str += _green + ",";
            str += _blue + ",";
            str += mIntensity + ",";
            str += mGrayScale + ",";
            str += Serializer.DoubleToString(mLineWeight, format) + ",";
            str += mDescription + ",";
            str += mFillStyle.GetHashCode() + ",";
            str += mLineType.GetHashCode();

            return str;
        }

        public void Initialize()
        {
            // Resets to exactly the values IsEmpty tests for; red, green and blue are left but
            // have no effect while the flag is 0.
            _usecolor = 0;
            mIntensity = 100;
            mGrayScale = 0;
            mLineWeight = -1;
            mDescription = "";
            mFillStyle = PSFillStyleFlag.UseObject;
            mLineType = PSLineTypeFlag.UseObject;
        }

        [Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                // RGB bytes are not checked, matching Initialize, which does not clear them.
                return this._usecolor == 0 && this.mIntensity == 100 && this.mGrayScale == 0 && this.mLineWeight == -1 && this.mDescription == "" && this.mFillStyle == PSFillStyleFlag.UseObject && this.mLineType == PSLineTypeFlag.UseObject;
            }
        }
        #endregion
    }
}
