/*
 * Shows a range column series' drawing style, side-by-side mode, empty-point handling, label
 * position and point widths as typed properties for a property grid, stored only as text in the
 * series' attributes. The constructor calls Validate, which adds defaults for the four enum-backed
 * attributes and the relative point width, so creating the object already changes the series. Enum
 * getters parse member names on every read, numeric getters convert text, and setters write back
 * immediately with ToString.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Dundas.Charting.WinControl;

namespace RennoRio
{
    class RangeColumnCustomAttributes : CustomAttributes
    {
        Chart chartObj;
        Series selectedSeries;

        public RangeColumnCustomAttributes(Chart chartObj, Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
            // Has to run before anything reads the enum properties, because Enum.Parse throws on a
            // null attribute.
            Validate(selectedSeries);
        }

        /// <summary>
        /// Validates the custom attributes
        /// </summary>
        private static void Validate(Series selectedSeries)
        {
            // Each attribute is defaulted only when it is null, so values the series already
            // carries are kept unchanged.
            if (selectedSeries["DrawingStyle"] == null)
            {
                selectedSeries["DrawingStyle"] = RangeColumnDrawingStyle.Default.ToString();
            }

            if (selectedSeries["DrawSideBySide"] == null)
            {
                selectedSeries["DrawSideBySide"] = RangeColumnDrawSideBySide.Auto.ToString();
            }

            if (selectedSeries["EmptyPointValue"] == null)
            {
                selectedSeries["EmptyPointValue"] = RangeColumnEmptyPointValue.Average.ToString();
            }

            if (selectedSeries["LabelStyle"] == null)
            {
                // LabelStyle defaults to Auto, the first member of RangeColumnLabelStyle.
                selectedSeries["LabelStyle"] = RangeColumnLabelStyle.Auto.ToString();
            }

            if (selectedSeries["PointWidth"] == null)
            {
                // The relative point width is kept as text and read back through Convert.ToSingle
                // as 0.8.
                selectedSeries["PointWidth"] = "0.8";
            }
        }

        [Category("Custom Attributes"),
        Bindable(true),
        Description("Custom Attributes Available"),
        TypeConverter("RangeColumnDrawingStyle")]
        public RangeColumnDrawingStyle DrawingStyle
        {
            get
            {
                // Enum.Parse turns the stored name back into a member, so "Emboss" becomes Emboss.
                // A name that is not in RangeColumnDrawingStyle throws ArgumentException.
                RangeColumnDrawingStyle type = 
                    (RangeColumnDrawingStyle)Enum.Parse(typeof(RangeColumnDrawingStyle), selectedSeries["DrawingStyle"]);
                return type;
            }
            set
            {
                selectedSeries["DrawingStyle"] = value.ToString();
            }
        }

        [Category("Custom Attributes"),
        Bindable(true),
        Description("Custom Attributes Available"),
        TypeConverter("RangeColumnDrawSideBySide")]
        public RangeColumnDrawSideBySide DrawSideBySide
        {
            get
            {
                // The stored text is one of "Auto", "True" or "False", matching the member names,
                // and any other text makes this parse throw.
                RangeColumnDrawSideBySide type = 
                    (RangeColumnDrawSideBySide)Enum.Parse(typeof(RangeColumnDrawSideBySide), selectedSeries["DrawSideBySide"]);
                return type;
            }
            set
            {
                selectedSeries["DrawSideBySide"] = value.ToString();
            }
        }

        [Category("Custom Attributes"),
        Bindable(true),
        Description("Custom Attributes Available"),
        TypeConverter("RangeColumnEmptyPointValue")]
        public RangeColumnEmptyPointValue EmptyPointValue
        {
            get
            {
                // Reads the text that Validate or the setter stored; with the default, "Average"
                // parses to Average.
                RangeColumnEmptyPointValue type = 
                    (RangeColumnEmptyPointValue)Enum.Parse(typeof(RangeColumnEmptyPointValue), selectedSeries["EmptyPointValue"]);
                return type;
            }
            set
            {
                selectedSeries["EmptyPointValue"] = value.ToString();
            }
        }

        [Category("Custom Attributes"),
        Bindable(true),
        Description("Custom Attributes Available"),
        TypeConverter("RangeColumnLabelStyle")]
        public RangeColumnLabelStyle LabelStyle
        {
            get
            {
                RangeColumnLabelStyle type = 
                    (RangeColumnLabelStyle)Enum.Parse(typeof(RangeColumnLabelStyle), selectedSeries["LabelStyle"]);
                return type;
            }
            set
            {
                selectedSeries["LabelStyle"] = value.ToString();
            }
        }

        [Category("Custom Attributes"),
        Bindable(true),
        Description("Gets or sets the maximum width (in pixels) of data points"),
        TypeConverter(typeof(int))]
        public int MaxPixelPointWidth
        {
            get
            {
                // The pixel widths get no default from Validate. A null attribute reads as 0
                // through Convert.ToInt32, and the setter stores the int's decimal text.
                return Convert.ToInt32(selectedSeries["MaxPixelPointWidth"]);
            }
            set
            {
                selectedSeries["MaxPixelPointWidth"] = value.ToString();
            }
        }

        [Category("Custom Attributes"),
        Bindable(true),
        Description("Gets or sets the minimum width (in pixels) of data points"),
        TypeConverter(typeof(int))]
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

        [Category("Custom Attributes"),
        Bindable(true),
        Description("Gets or sets the width (in pixels) of data points"),
        TypeConverter(typeof(int))]
        public int PixelPointWidth
        {
            get
            {
                return Convert.ToInt32(selectedSeries["PixelPointWidth"]);
            }
            set
            {
                selectedSeries["PixelPointWidth"] = value.ToString();
            }
        }

        [Category("Custom Attributes"),
        Bindable(true),
        Description("Gets or sets the width (in pixels) of data points"),
        TypeConverter(typeof(float))]
        public float PointWidth
        {
            get
            {
                // Read as a float, unlike the three pixel widths. Validate supplies "0.8" when the
                // value was missing at construction.
                return Convert.ToSingle(selectedSeries["PointWidth"], CultureInfo.InvariantCulture);
            }
            set
            {
                selectedSeries["PointWidth"] = value.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// These member names are the stored text, so Auto, True and False must keep exactly these
        /// spellings.
        /// </summary>
        public enum RangeColumnDrawSideBySide
        {
            Auto,
            True,
            False
        }

        public enum RangeColumnDrawingStyle
        {
            Default,
            Cylinder,
            Emboss,
            LightToDark,
            Wedge,
        }

        public enum RangeColumnEmptyPointValue
        {
            Average,
            Zero
        }

        /// <summary>
        /// Stored as the member name, such as "BottomLeft". Renaming a member stops earlier saved
        /// text from parsing.
        /// </summary>
        public enum RangeColumnLabelStyle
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
            Center            
        }


    }
}
