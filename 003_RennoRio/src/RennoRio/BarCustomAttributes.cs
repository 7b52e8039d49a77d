/*
 * Presents a bar series' drawing style, side-by-side mode, empty-point handling, label position
 * and point widths as typed, grouped properties. Validate runs from the constructor and seeds five
 * of the settings, so their getters find a string to convert; the three pixel widths are not
 * seeded. Getters read the series on every call and setters write strings back at once, so the
 * series holds all state. Enum properties use member names as the stored text, the pixel widths
 * use the current culture's number format and the point width the invariant format, in both directions.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Dundas.Charting.WinControl;


namespace RennoRio
{
    internal class BarCustomAttributes : CustomAttributes
    {
        Dundas.Charting.WinControl.Chart chartObj;
        Dundas.Charting.WinControl.Series selectedSeries;

        public BarCustomAttributes(Chart chartObj, Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
            BarCustomAttributes.Validate(selectedSeries);
        }
        /// <summary>
        /// Only null keys are filled, in this order. The values must stay valid member names
        /// ("Default", "Auto", "Average", "Auto") or a parsable number ("0.8"), and values already
        /// on the series are kept.
        /// </summary>
        private static void Validate(Series selectedSeries)
        {
            if (selectedSeries["DrawingStyle"] == null)
            {
                selectedSeries["DrawingStyle"] = "Default";
            }
            if (selectedSeries["DrawSideBySide"] == null)
            {
                selectedSeries["DrawSideBySide"] = "Auto";
            }
            if (selectedSeries["EmptyPointValue"] == null)
            {
                selectedSeries["EmptyPointValue"] = "Average";
            }
            // The key here is BarLabelStyle, not LabelStyle, and the property below reads and
            // writes this same key.
            if (selectedSeries["BarLabelStyle"] == null)
            {
                selectedSeries["BarLabelStyle"] = "Auto";
            }
            if (selectedSeries["PointWidth"] == null)
            {
                selectedSeries["PointWidth"] = "0.8";
            }
        }



        public enum BarDrawingStyle
        {
            Default,
            Cylinder,
            Emboss,
            LightToDark,
            Wedge,
        }

        [DescriptionAttribute("Custom Attributes Available")]
        [BindableAttribute(true)]
        [CategoryAttribute("Custom Attributes")]
        [TypeConverter("BarDrawingStyle")]
        public BarDrawingStyle DrawingStyle
        {
            get
            {
                // Enum.Parse works by name, so the seeded "Default" gives Default. A stored name
                // outside the enum throws.
                BarDrawingStyle enumValue = (BarDrawingStyle)Enum.Parse(typeof(BarDrawingStyle), selectedSeries["DrawingStyle"]);
                return enumValue;
            }
            set
            {
                selectedSeries["DrawingStyle"] = value.ToString();
            }
        }



        /// <summary>
        /// Has three named states rather than being a bool, so "Auto" can be stored and parsed
        /// alongside "True" and "False".
        /// </summary>
        public enum BarDrawSideBySide
        {
            Auto,
            True,
            False,
        }

        [DescriptionAttribute("Custom Attributes Available")]
        [BindableAttribute(true)]
        [CategoryAttribute("Custom Attributes")]
        [TypeConverter("BarDrawSideBySide")]
        public BarDrawSideBySide DrawSideBySide
        {
            get
            {
                // Since Validate seeded "Auto", a fresh series reads as Auto here.
                BarDrawSideBySide enumValue = (BarDrawSideBySide)Enum.Parse(typeof(BarDrawSideBySide), selectedSeries["DrawSideBySide"]);

                return enumValue;
            }
            set
            {
                selectedSeries["DrawSideBySide"] = value.ToString();
            }
        }



        public enum BarEmptyPointValue
        {
            Average,
            Zero,
        }

        [DescriptionAttribute("Custom Attributes Available")]
        [BindableAttribute(true)]
        [CategoryAttribute("Custom Attributes")]
        [TypeConverter("BarEmptyPointValue")]
        public BarEmptyPointValue EmptyPointValue
        {
            get
            {
                BarEmptyPointValue enumValue = (BarEmptyPointValue)Enum.Parse(typeof(BarEmptyPointValue), selectedSeries["EmptyPointValue"]);
                return enumValue;
            }
            set
            {
                selectedSeries["EmptyPointValue"] = value.ToString();
            }
        }



        public enum BarBarLabelStyle
        {
            Auto,
            Top,
            Bottom,
            Right,
            Left,
            TopLeft,
            TopRight,
            BottomLeft,
            BottomRight,
            Center,
        }

        [DescriptionAttribute("Custom Attributes Available")]
        [BindableAttribute(true)]
        [CategoryAttribute("Custom Attributes")]
        [TypeConverter("BarLabelStyle")]
        public BarBarLabelStyle BarLabelStyle
        {
            get
            {
                BarBarLabelStyle enumValue = (BarBarLabelStyle)Enum.Parse(typeof(BarBarLabelStyle), selectedSeries["BarLabelStyle"]);
                return enumValue;
            }
            set
            {
                selectedSeries["BarLabelStyle"] = value.ToString();
            }
        }


        [DescriptionAttribute("Gets or sets the maximum width (in pixels) of data points")]
        [BindableAttribute(true)]
        [CategoryAttribute("Custom Attributes")]
        [TypeConverter(typeof(int))]
        public int MaxPixelPointWidth
        {
            get
            {
                // Validate does not seed this key, so a fresh series yields null here and
                // Convert.ToInt32 returns 0.
                return Convert.ToInt32(selectedSeries["MaxPixelPointWidth"]);
            }
            set
            {
                selectedSeries["MaxPixelPointWidth"] = value.ToString();
            }
        }


        [DescriptionAttribute("Gets or sets the minimum width (in pixels) of data points")]
        [BindableAttribute(true)]
        [CategoryAttribute("Custom Attributes")]
        [TypeConverter(typeof(int))]
        public int MinPixelPointWidth
        {
            get
            {
                return Convert.ToInt32(selectedSeries["MinPixelPointWidth"]);
            }
            set
            {
                selectedSeries["MinPixelPointWidth"] = value.ToString();
            }
        }


        [DescriptionAttribute("Gets or sets the width (in pixels) of data points")]
        [BindableAttribute(true)]
        [CategoryAttribute("Custom Attributes")]
        [TypeConverter(typeof(int))]
        public int PixelPointWidth
        {
            get
            {
                // This key is also unseeded and reads as 0 until set. Stored text that is not an
                // integer, such as "12.5", makes Convert.ToInt32 throw a FormatException.
                return Convert.ToInt32(selectedSeries["PixelPointWidth"]);
            }
            set
            {
                selectedSeries["PixelPointWidth"] = value.ToString();
            }
        }


        [DescriptionAttribute("Gets or sets the width (in pixels) of data points")]
        [BindableAttribute(true)]
        [CategoryAttribute("Custom Attributes")]
        [TypeConverter(typeof(float))]
        public float PointWidth
        {
            get
            {
                // Reads the seeded "0.8" as a float. Unlike the three pixel widths above, this key
                // always has a value once the object is constructed.
                return Convert.ToSingle(selectedSeries["PointWidth"], CultureInfo.InvariantCulture);
            }
            set
            {
                // Stored through the invariant culture's ToString, matching the culture
                // Convert.ToSingle uses when reading.
                selectedSeries["PointWidth"] = value.ToString(CultureInfo.InvariantCulture);
            }
        }




    }
}
