/*
 * Shows a spline series' empty-point handling, label position, curve tension and tooltip offset as
 * typed properties. The constructor calls Validate to give each of the four settings a default
 * when it is absent. After that, every getter converts the series' stored string and every setter
 * writes the new value straight back. Nothing is cached, so the grid always shows what the series
 * currently holds.
 */
using System;
using System.ComponentModel;
using Dundas.Charting.WinControl;


namespace RennoRio
{
    internal class SplineCustomAttributes : CustomAttributes
    {
        Dundas.Charting.WinControl.Chart chartObj;
        Dundas.Charting.WinControl.Series selectedSeries;

        public SplineCustomAttributes(Chart chartObj, Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
            SplineCustomAttributes.Validate(selectedSeries);
        }
        /// <summary>
        /// Defaults go in only where a key is null: "Average", "Auto", "0.5" and "Auto". Without
        /// them, the first grid read of an enum property would pass null to Enum.Parse and throw.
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
            if (selectedSeries["LineTension"] == null)
            {
                selectedSeries["LineTension"] = "0.5";
            }
            if (selectedSeries["TooltipOffSet"] == null)
            {
                selectedSeries["TooltipOffSet"] = "Auto";
            }

        }


        public enum SplineEmptyPointValue
        {
            Average,
            Zero,
        }

        [DescriptionAttribute("Determines how an empty point is treated when the chart is drawn")]
        [BindableAttribute(true)]
        [CategoryAttribute("Custom Attributes")]
        [TypeConverter("ColumnEmptyPointValue")]
        public SplineEmptyPointValue EmptyPointValue
        {
            get
            {
                // Parsing is by exact member name, so "Average" yields Average. Enum.Parse is
                // case-sensitive in this overload, so "average" would throw.
                SplineEmptyPointValue enumValue = (SplineEmptyPointValue)Enum.Parse(typeof(SplineEmptyPointValue), selectedSeries["EmptyPointValue"]);
                return enumValue;
            }
            set
            {
                selectedSeries["EmptyPointValue"] = value.ToString();
            }
        }



        public enum SplineLabelStyle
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
        public SplineLabelStyle LabelStyle
        {
            get
            {
                SplineLabelStyle enumValue = (SplineLabelStyle)Enum.Parse(typeof(SplineLabelStyle), selectedSeries["LabelStyle"]);
                return enumValue;
            }
            set
            {
                selectedSeries["LabelStyle"] = value.ToString();
            }
        }




        [DescriptionAttribute("Gets or sets the tension for the drawn curve.  A curve with zero tension is a line chart.")]
        [BindableAttribute(true)]
        [CategoryAttribute("Custom Attributes")]
        [TypeConverter(typeof(float))]
        public float LineTension
        {
            get
            {
                // Reads the tension text as a float. The default "0.5" gives 0.5f.
                return Convert.ToSingle(selectedSeries["LineTension"], System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                // The value is written with the invariant culture's ToString, the same culture
                // Convert.ToSingle reads with, so edits made in the grid parse back under that
                // culture.
                selectedSeries["LineTension"] = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }



        /// <summary>
        /// Has three states rather than being a bool. Auto is the seeded default, and True and
        /// False are stored by name like the other members.
        /// </summary>
        public enum SplineTooltipOffSet
        {
            Auto,
            True,
            False,
        }

        [DescriptionAttribute("Gets or sets the tooltip behaviour for the Spline Chart")]
        [BindableAttribute(true)]
        [CategoryAttribute("Custom Attributes")]
        [TypeConverter("SplineTooltipOffSet")]
        public SplineTooltipOffSet TooltipOffSet
        {
            get
            {
                SplineTooltipOffSet enumValue = (SplineTooltipOffSet)Enum.Parse(typeof(SplineTooltipOffSet), selectedSeries["TooltipOffSet"]);
                return enumValue;
            }
            set
            {
                selectedSeries["TooltipOffSet"] = value.ToString();
            }
        }




    }
}
