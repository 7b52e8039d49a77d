/*
 * Presents a bubble series' settings as typed properties: empty-point handling, label position,
 * bubble size limits and scale, and whether bubble size is used for point labels. The constructor
 * runs Validate, which seeds missing settings so the enum and size getters have a stored string to
 * convert. Every getter reads the series on each call and every setter writes a string back at
 * once, so the series is the only store and changes made elsewhere show on the next read.
 * BubbleScaleMax and BubbleScaleMin get no seed, so they read as 0 until set.
 */
using System;
using System.ComponentModel;
using Dundas.Charting.WinControl;


namespace RennoRio
{
    internal class BubbleCustomAttributes : CustomAttributes
    {
        Dundas.Charting.WinControl.Chart chartObj;
        Dundas.Charting.WinControl.Series selectedSeries;

        public BubbleCustomAttributes(Chart chartObj, Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
            BubbleCustomAttributes.Validate(selectedSeries);
        }
        /// <summary>
        /// Seeds only absent keys, in this order, and leaves existing values as they are. Numbers
        /// are written as text, such as "15" and "3", because the series indexer is assigned
        /// strings.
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
            if (selectedSeries["BubbleMaxSize"] == null)
            {
                selectedSeries["BubbleMaxSize"] = "15";
            }
            if (selectedSeries["BubbleMinSize"] == null)
            {
                selectedSeries["BubbleMinSize"] = "3";
            }
            if (selectedSeries["BubbleUseSizeForLabel"] == null)
            {
                selectedSeries["BubbleUseSizeForLabel"] = "False";
            }

        }

        /// <summary>
        /// The member names double as the stored text, so True and False must match the strings
        /// Validate writes, which here is "False".
        /// </summary>
        public enum BubbleBubbleUseSizeForLabel
        {
            True,
            False,
        }

        public enum BubbleEmptyPointValue
        {
            Average,
            Zero,
        }

        [DescriptionAttribute("Custom Attributes Available")]
        [BindableAttribute(true)]
        [CategoryAttribute("Custom Attributes")]
        [TypeConverter("ColumnEmptyPointValue")]
        public BubbleEmptyPointValue EmptyPointValue
        {
            get
            {
                // Parses the stored name. A stored value that names no member makes Enum.Parse
                // throw.
                BubbleEmptyPointValue enumValue = (BubbleEmptyPointValue)Enum.Parse(typeof(BubbleEmptyPointValue), selectedSeries["EmptyPointValue"]);
                return enumValue;
            }
            set
            {
                selectedSeries["EmptyPointValue"] = value.ToString();
            }
        }



        public enum BubbleLabelStyle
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
        public BubbleLabelStyle LabelStyle
        {
            get
            {
                BubbleLabelStyle enumValue = (BubbleLabelStyle)Enum.Parse(typeof(BubbleLabelStyle), selectedSeries["LabelStyle"]);
                return enumValue;
            }
            set
            {
                selectedSeries["LabelStyle"] = value.ToString();
            }
        }


        [DescriptionAttribute("Gets or sets the maximum size of the bubble radius, measured as a percentage of the chart area size")]
        [BindableAttribute(true)]
        [CategoryAttribute("Custom Attributes")]
        [TypeConverter(typeof(float))]
        public float BubbleMaxSize
        {
            get
            {
                // Converts the stored text to a float, so the default "15" reads as 15f. The
                // conversion uses the current culture, the same culture the setter's ToString
                // uses.
                return Convert.ToSingle(selectedSeries["BubbleMaxSize"]);
            }
            set
            {
                selectedSeries["BubbleMaxSize"] = value.ToString();
            }
        }


        [DescriptionAttribute("Gets or sets the minimum size of the bubble radius, measured as a percentage of the chart area size")]
        [BindableAttribute(true)]
        [CategoryAttribute("Custom Attributes")]
        [TypeConverter(typeof(float))]
        public float BubbleMinSize
        {
            get
            {
                return Convert.ToSingle(selectedSeries["BubbleMinSize"]);
            }
            set
            {
                selectedSeries["BubbleMinSize"] = value.ToString();
            }
        }




        [DescriptionAttribute("Gets or sets the bubble size that will be used as the maximum, which is a percentage of the chart area that is set by the BubbleMaxSize")]
        [BindableAttribute(true)]
        [CategoryAttribute("Custom Attributes")]
        [TypeConverter(typeof(float))]
        public float BubbleScaleMax
        {
            get
            {
                // Validate seeds no default for this key, so on a fresh series the indexer gives
                // null and Convert.ToSingle returns 0 instead of throwing.
                return Convert.ToSingle(selectedSeries["BubbleScaleMax"]);
            }
            set
            {
                selectedSeries["BubbleScaleMax"] = value.ToString();
            }
        }


        [DescriptionAttribute("Gets or sets the bubble size that will be used as the minimum, which is a percentage of the chart area that is set by the BubbleMaxSize")]
        [BindableAttribute(true)]
        [CategoryAttribute("Custom Attributes")]
        [TypeConverter(typeof(float))]
        public float BubbleScaleMin
        {
            get
            {
                // Like BubbleScaleMax, this reads as 0 while unset. Once the setter stores text,
                // later reads parse that text back.
                return Convert.ToSingle(selectedSeries["BubbleScaleMin"]);
            }
            set
            {
                selectedSeries["BubbleScaleMin"] = value.ToString();
            }
        }


        [DescriptionAttribute("Determines if the bubble size is used to generate data point labels")]
        [BindableAttribute(true)]
        [CategoryAttribute("Custom Attributes")]
        [TypeConverter("BubbleBubbleUseSizeForLabel")]
        public BubbleBubbleUseSizeForLabel BubbleUseSizeForLabel
        {
            get
            {
                // Returns False on a fresh series, because Validate stored "False". The property
                // type is the nested enum rather than bool, so the grid offers exactly its two
                // names.
                BubbleBubbleUseSizeForLabel enumValue = (BubbleBubbleUseSizeForLabel)Enum.Parse(typeof(BubbleBubbleUseSizeForLabel), selectedSeries["BubbleUseSizeForLabel"]);
                return enumValue;
            }
            set
            {
                selectedSeries["BubbleUseSizeForLabel"] = value.ToString();
            }
        }

    }
}
