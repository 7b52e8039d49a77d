/*
 * Shows a Gantt series' drawing style, side-by-side mode, empty-point handling, bar label
 * placement and point widths as typed properties for a property grid, with the series' text
 * attributes as the only store. The constructor runs Validate, which writes defaults for the four
 * enum-backed attributes and the relative point width, so constructing the object already changes
 * the series. Enum getters parse the stored member name on each read, numeric getters convert the
 * text, and every setter writes formatted text back at once.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Dundas.Charting.WinControl;

namespace RennoRio
{
    class GanttCustomAttributes : CustomAttributes
    {
        Chart chartObj;
        Series selectedSeries;

        public GanttCustomAttributes(Chart chartObj, Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
            // Must come before any getter, because the four enum getters call Enum.Parse, which
            // throws on a null attribute.
            Validate(selectedSeries);
        }

        /// <summary>
        /// Validates the custom attributes
        /// </summary>
        private static void Validate(Series selectedSeries)
        {
            if (selectedSeries["DrawingStyle"] == null)
            {
                // Each default is written only when the attribute is null, so values already on
                // the series are left unchanged.
                selectedSeries["DrawingStyle"] = GanttDrawingStyle.Default.ToString();
            }

            if (selectedSeries["DrawSideBySide"] == null)
            {
                selectedSeries["DrawSideBySide"] = GanttDrawSideBySide.Auto.ToString();
            }

            if (selectedSeries["EmptyPointValue"] == null)
            {
                selectedSeries["EmptyPointValue"] = GanttEmptyPointValue.Average.ToString();
            }

            if (selectedSeries["BarLabelStyle"] == null)
            {
                // The label default is Center, not Outside, which is the first member of
                // GanttLabelStyle.
                selectedSeries["BarLabelStyle"] = GanttLabelStyle.Center.ToString();
            }

            if (selectedSeries["PointWidth"] == null)
            {
                // The relative width is stored as text; PointWidth's getter turns this default
                // into 0.8 through Convert.ToSingle.
                selectedSeries["PointWidth"] = "0.8";
            }
        }

        [Category("Custom Attributes"),
        Bindable(true),
        Description("Custom Attributes Available"),
        TypeConverter("GanttDrawingStyle")]
        public GanttDrawingStyle DrawingStyle
        {
            get
            {
                GanttDrawingStyle type = (GanttDrawingStyle)Enum.Parse(typeof(GanttDrawingStyle), selectedSeries["DrawingStyle"]);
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
        TypeConverter("GanttDrawSideBySide")]
        public GanttDrawSideBySide DrawSideBySide
        {
            get
            {
                // The stored text is "Auto", "True" or "False", the member names of
                // GanttDrawSideBySide. Any other text makes Enum.Parse throw ArgumentException.
                GanttDrawSideBySide type = (GanttDrawSideBySide)Enum.Parse(typeof(GanttDrawSideBySide), selectedSeries["DrawSideBySide"]);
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
        TypeConverter("GanttEmptyPointValue")]
        public GanttEmptyPointValue EmptyPointValue
        {
            get
            {
                GanttEmptyPointValue type = (GanttEmptyPointValue)Enum.Parse(typeof(GanttEmptyPointValue), selectedSeries["EmptyPointValue"]);
                return type;
            }
            set
            {
                selectedSeries["EmptyPointValue"] = value.ToString();
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes"),
        Description("Gets or sets the placement of data poitn labels"),
        TypeConverter("GanttLabelStyle")]
        public GanttLabelStyle BarLabelStyle
        {
            get
            {
                // Parses the member name the setter wrote, so "Outside" becomes Outside.
                GanttLabelStyle type = (GanttLabelStyle)Enum.Parse(typeof(GanttLabelStyle), selectedSeries["BarLabelStyle"]);
                return type;
            }
            set
            {
                selectedSeries["BarLabelStyle"] = value.ToString();
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes"),
        Description("Gets or sets the maximum width (in pixels) of data points"),
        TypeConverter(typeof(int))]
        public int MaxPixelPointWidth
        {
            get
            {
                // None of the three pixel widths gets a default. An unset value reads as 0,
                // because Convert.ToInt32 of a null string returns 0; the setter stores the int's
                // decimal text.
                return Convert.ToInt32(selectedSeries["MaxPixelPointWidth"]);
            }
            set
            {
                selectedSeries["MaxPixelPointWidth"] = value.ToString();
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes"),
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

        [Bindable(true)]
        [Category("Custom Attributes"),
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

        [Bindable(true)]
        [Category("Custom Attributes"),
        Description("Gets or sets the width (in pixels) of data points"),
        TypeConverter(typeof(float))]
        public float PointWidth
        {
            get
            {
                // Converted as a float, unlike the three pixel-width properties above. Validate
                // supplies "0.8" when the value was missing at construction.
                return Convert.ToSingle(selectedSeries["PointWidth"], CultureInfo.InvariantCulture);
            }
            set
            {
                selectedSeries["PointWidth"] = value.ToString(CultureInfo.InvariantCulture);
            }
        }


        /// <summary>
        /// Member names are the stored text for DrawSideBySide, so Auto, True and False must keep
        /// exactly these names.
        /// </summary>
        public enum GanttDrawSideBySide
        {
            Auto,
            True,
            False
        }

        public enum GanttDrawingStyle
        {
            Default,
            Cylinder,
            Emboss,
            LightToDark,
            Wedge,
        }

        public enum GanttEmptyPointValue
        {
            Average,
            Zero
        }

        /// <summary>
        /// Member order does not decide the default, because Validate picks Center by name.
        /// </summary>
        public enum GanttLabelStyle
        {
            Outside,
            Left,
            Center,
            Right
        }


    }
}
