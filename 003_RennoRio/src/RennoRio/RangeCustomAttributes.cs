/*
 * Shows a range series' empty-point handling and label position as enum properties for a property
 * grid, backed by text in the series' attributes. The constructor fills in missing values through
 * Validate before any getter can run, and each setter writes the member name straight back to the
 * series.
 */
using System;
using System.ComponentModel;
using Dundas.Charting.WinControl;

namespace RennoRio
{
    class RangeCustomAttributes : CustomAttributes
    {
        Chart chartObj;
        Series selectedSeries;

        public RangeCustomAttributes(Chart chartObj, Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
            Validate(selectedSeries);
        }

        /// <summary>
        /// Validates the custom attributes
        /// </summary>
        private static void Validate(Series selectedSeries)
        {
            // Defaults are written only when the attribute is null, so values already on the
            // series survive. Both getters depend on these values being present, because
            // Enum.Parse throws on null.
            if (selectedSeries["EmptyPointValue"] == null)
            {
                selectedSeries["EmptyPointValue"] = RangeEmptyPointValue.Average.ToString();
            }

            if (selectedSeries["LabelStyle"] == null)
            {
                selectedSeries["LabelStyle"] = RangeLabelStyle.Auto.ToString();
            }
        }

        [Category("Custom Attributes"),
        Bindable(true)]
        [Description("Determines how an empty point is treated when the chart is drawn")]
        [TypeConverter("ColumnEmptyPointValue")]
        public RangeEmptyPointValue EmptyPointValue
        {
            get
            {
                // Parses by member name, so stored "Zero" returns Zero. Text that names no member
                // throws ArgumentException.
                RangeEmptyPointValue type = (RangeEmptyPointValue)Enum.Parse(typeof(RangeEmptyPointValue), selectedSeries["EmptyPointValue"]);
                return type;
            }
            set
            {
                selectedSeries["EmptyPointValue"] = value.ToString();
            }
        }

        [Category("Custom Attributes"),
        Bindable(true)]
        [Description("Gets or sets the data point labels position")]
        [TypeConverter("RangeLabelStyle")]
        public RangeLabelStyle LabelStyle
        {
            get
            {
                RangeLabelStyle type = (RangeLabelStyle)Enum.Parse(typeof(RangeLabelStyle), selectedSeries["LabelStyle"]);
                return type;
            }
            set
            {
                selectedSeries["LabelStyle"] = value.ToString();
            }
        }

        public enum RangeEmptyPointValue
        {
            Average,
            Zero
        }

        /// <summary>
        /// Member names double as the stored strings, so renaming or removing one breaks reading
        /// series saved with that name.
        /// </summary>
        public enum RangeLabelStyle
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
