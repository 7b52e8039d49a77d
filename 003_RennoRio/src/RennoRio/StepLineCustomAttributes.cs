/*
 * Exposes a step-line series' empty-point handling and label position as enum properties for a
 * property grid. The constructor seeds missing values through Validate, so both getters always
 * have a name to parse. Each setter stores the chosen member's name directly on the series.
 */
using System;
using System.ComponentModel;
using Dundas.Charting.WinControl;


namespace RennoRio
{
    internal class StepLineCustomAttributes : CustomAttributes
    {
        Dundas.Charting.WinControl.Chart chartObj;
        Dundas.Charting.WinControl.Series selectedSeries;

        public StepLineCustomAttributes(Chart chartObj, Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
            StepLineCustomAttributes.Validate(selectedSeries);
        }
        /// <summary>
        /// Fills only missing keys, with "Average" and "Auto", and leaves earlier settings intact.
        /// Both defaults must stay valid member names of the enums below, or the getters throw.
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


        public enum StepLineEmptyPointValue
        {
            Average,
            Zero,
        }

        [DescriptionAttribute("Determines how an empty point is treated when the chart is drawn")]
        [BindableAttribute(true)]
        [CategoryAttribute("Custom Attributes")]
        [TypeConverter("ColumnEmptyPointValue")]
        public StepLineEmptyPointValue EmptyPointValue
        {
            get
            {
                // Turns the stored string into the enum by name, so "Zero" becomes Zero. Unknown
                // text has no fallback.
                StepLineEmptyPointValue enumValue = (StepLineEmptyPointValue)Enum.Parse(typeof(StepLineEmptyPointValue), selectedSeries["EmptyPointValue"]);
                return enumValue;
            }
            set
            {
                selectedSeries["EmptyPointValue"] = value.ToString();
            }
        }



        public enum StepLineLabelStyle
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

        [DescriptionAttribute("Gets or sets the data point labels position")]
        [BindableAttribute(true)]
        [CategoryAttribute("Custom Attributes")]
        [TypeConverter("ColumnLabelStyle")]
        public StepLineLabelStyle LabelStyle
        {
            get
            {
                StepLineLabelStyle enumValue = (StepLineLabelStyle)Enum.Parse(typeof(StepLineLabelStyle), selectedSeries["LabelStyle"]);
                return enumValue;
            }
            set
            {
                // Stores the member name, so BottomLeft is stored as "BottomLeft", which the
                // getter parses back.
                selectedSeries["LabelStyle"] = value.ToString();
            }
        }




    }
}
