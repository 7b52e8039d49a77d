/*
 * Presents a line series' empty-point handling and label position as enum properties for a
 * property editor, storing each choice as text on the series. The constructor first writes
 * "Average" and "Auto" into whichever key is missing, so both getters have a name to parse.
 */
using System;
using System.ComponentModel;

namespace RennoRio
{
    internal class LineCustomAttributes : CustomAttributes
    {
        private Dundas.Charting.WinControl.Chart chartObj;
        /// <summary>
        /// Every property reads and writes this series's attribute strings; nothing is cached here.
        /// </summary>
        private Dundas.Charting.WinControl.Series selectedSeries;

        public LineCustomAttributes(Dundas.Charting.WinControl.Chart chartObj, Dundas.Charting.WinControl.Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
            // Must run before either getter, because Enum.Parse throws ArgumentNullException on a
            // missing key.
            LineCustomAttributes.Validate(selectedSeries);
        }

        /// <summary>
        /// Only null keys get a default; an existing value is kept even if it does not parse.
        /// </summary>
        private static void Validate(Dundas.Charting.WinControl.Series selectedSeries)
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

        public enum LineEmptyPointValue
        {
            Average,
            Zero,
        }
        public enum LineLabelStyle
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

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Custom Attributes Available")]
        [TypeConverter("LineEmptyPointValue")]
        public LineEmptyPointValue EmptyPointValue
        {
            get
            {
                // Accepts "Average" or "Zero" in exact case; other text throws ArgumentException.
                LineEmptyPointValue returnValue = (LineEmptyPointValue)Enum.Parse(typeof(LineEmptyPointValue), selectedSeries["EmptyPointValue"]);
                return returnValue;
            }
            set
            {
                selectedSeries["EmptyPointValue"] = value.ToString();
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Custom Attributes Available")]
        [TypeConverter("ColumnLabelStyle")]
        public LineLabelStyle LabelStyle
        {
            get
            {
                LineLabelStyle returnValue = (LineLabelStyle)Enum.Parse(typeof(LineLabelStyle), selectedSeries["LabelStyle"]);
                return returnValue;
            }
            set
            {
                // Stores the member name, so TopRight becomes "TopRight" and parses back to the
                // same member.
                selectedSeries["LabelStyle"] = value.ToString();
            }
        }
    }
}
