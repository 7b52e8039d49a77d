/*
 * Exposes two settings of a point-chart series, empty-point handling and label position, as
 * enum-typed properties for a property grid. The constructor first fills in any missing setting
 * with a default, so every getter has a stored string to parse. Each setter writes the enum name
 * straight back into the series, and nothing is kept locally.
 */
using System;
using System.ComponentModel;
using Dundas.Charting.WinControl;


namespace RennoRio
{
    internal class PointCustomAttributes : CustomAttributes
    {
        Dundas.Charting.WinControl.Chart chartObj;
        Dundas.Charting.WinControl.Series selectedSeries;

        public PointCustomAttributes(Chart chartObj, Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
            PointCustomAttributes.Validate(selectedSeries);
        }
        /// <summary>
        /// A default is written only where the series has no value, so settings already on the
        /// series survive. Without these defaults, a getter would hand null to Enum.Parse and
        /// throw.
        /// </summary>
        private static void Validate(Series selectedSeries)
        {
            if (selectedSeries["EmptyPointValue"] == null)
            {
                selectedSeries["EmptyPointValue"] = "Average";
            }
            if (selectedSeries["LabelStyle"] == null)
            {
                selectedSeries["LabelStyle"] = "Auto";
            }
        }


        public enum PointEmptyPointValue
        {
            Average,
            Zero,
        }

        [DescriptionAttribute("Custom Attributes Available")]
        [BindableAttribute(true)]
        [CategoryAttribute("Custom Attributes")]
        [TypeConverter("ColumnEmptyPointValue")]
        public PointEmptyPointValue EmptyPointValue
        {
            get
            {
                // Enum.Parse matches the stored name, so "Zero" gives Zero. Text that names no
                // member throws instead of falling back to a default.
                PointEmptyPointValue enumValue = (PointEmptyPointValue)Enum.Parse(typeof(PointEmptyPointValue), selectedSeries["EmptyPointValue"]);
                return enumValue;
            }
            set
            {
                selectedSeries["EmptyPointValue"] = value.ToString();
            }
        }



        public enum PointLabelStyle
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
        [TypeConverter("ColumnLabelStyle")]
        public PointLabelStyle LabelStyle
        {
            get
            {
                PointLabelStyle enumValue = (PointLabelStyle)Enum.Parse(typeof(PointLabelStyle), selectedSeries["LabelStyle"]);
                return enumValue;
            }
            set
            {
                // ToString yields the member name, so Center is stored as "Center", the same form
                // the getter parses back.
                selectedSeries["LabelStyle"] = value.ToString();
            }
        }




    }
}
