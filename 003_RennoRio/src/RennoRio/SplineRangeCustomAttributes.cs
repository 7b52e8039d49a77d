/*
 * Shows a spline range series' empty-point handling, label position and curve tension as typed
 * properties for a property grid, all kept as text in the series' attributes. The constructor runs
 * Validate, so the two enum properties have stored values before they are read; LineTension gets
 * no default. Setters write straight to the series, so changes apply without any separate save
 * step.
 */
using System;
using System.ComponentModel;
using Dundas.Charting.WinControl;

namespace RennoRio
{
    class SplineRangeCustomAttributes : CustomAttributes
    {
        Chart chartObj;
        Series selectedSeries;

        public SplineRangeCustomAttributes(Chart chartObj, Series selectedSeries)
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
            // Only missing (null) attributes get a default. Existing text, valid or not, is left
            // alone.
            if (selectedSeries["EmptyPointValue"] == null)
            {
                selectedSeries["EmptyPointValue"] = SplineRangeEmptyPointValue.Average.ToString();
            }

            if (selectedSeries["LabelStyle"] == null)
            {
                selectedSeries["LabelStyle"] = SplineRangeLabelStyle.Auto.ToString();
            }
        }

        [Category("Custom Attributes"),
        Bindable(true)]
        [Description("Determines how an empty point is treated when the chart is drawn")]
        [TypeConverter("ColumnEmptyPointValue")]
        public SplineRangeEmptyPointValue EmptyPointValue
        {
            get
            {
                // Enum.Parse matches the stored text to a member name, so "Average" returns
                // Average. Unknown text throws ArgumentException.
                SplineRangeEmptyPointValue type = 
                    (SplineRangeEmptyPointValue)Enum.Parse(typeof(SplineRangeEmptyPointValue), selectedSeries["EmptyPointValue"]);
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
        [TypeConverter("SplineRangeLabelStyle")]
        public SplineRangeLabelStyle LabelStyle
        {
            get
            {
                SplineRangeLabelStyle type = 
                    (SplineRangeLabelStyle)Enum.Parse(typeof(SplineRangeLabelStyle), selectedSeries["LabelStyle"]);
                return type;
            }
            set
            {
                selectedSeries["LabelStyle"] = value.ToString();
            }
        }

        [Category("Custom Attributes"),
        Bindable(true)]
        [Description("Gets or sets the tension for the drawn curve"),
        TypeConverter(typeof(float))]
        public float LineTension
        {
            get
            {
                // Validate does not give LineTension a default. When it reads as null,
                // Convert.ToSingle returns 0, so the grid shows 0 until a value is set.
                return Convert.ToSingle(selectedSeries["LineTension"], System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                selectedSeries["LineTension"] = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        public enum SplineRangeEmptyPointValue
        {
            Average,
            Zero
        }

        /// <summary>
        /// Member names are the strings LabelStyle's setter stores, so renaming one stops values
        /// saved under the old name from parsing.
        /// </summary>
        public enum SplineRangeLabelStyle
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
