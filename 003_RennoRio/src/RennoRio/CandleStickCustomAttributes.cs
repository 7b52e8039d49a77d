/*
 * Shows a candlestick series' custom attributes as typed properties for a property grid, keeping
 * every value as text in the series' string-keyed attributes. The constructor keeps the series and
 * then runs Validate, which writes defaults for any missing attribute it covers, so just building
 * the object changes the series. Getters parse the stored text on every read, and setters write
 * formatted text straight back, so nothing is cached here.
 */
using System;
using System.ComponentModel;
using Dundas.Charting.WinControl;
using System.Text.RegularExpressions;
using System.Drawing;

namespace RennoRio
{
    class CandleStickCustomAttributes : CustomAttributes
    {
        Chart chartObj;
        Series selectedSeries;

        public CandleStickCustomAttributes(Chart chartObj, Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
            // Must run before any getter: LabelValueType and the two color getters parse stored
            // text and throw on a null attribute, so the defaults are filled in first.
            Validate(selectedSeries);
        }

        /// <summary>
        /// Validates the custom attributes
        /// </summary>
        private static void Validate(Series selectedSeries)
        {
            // Only missing (null) attributes are filled. A value already on the series is kept as
            // it is, even one a getter cannot parse.
            if (selectedSeries["LabelValueType"] == null)
            {
                selectedSeries["LabelValueType"] = CandleStickLabelValueType.Close.ToString();
            }

            if (selectedSeries["OpenCloseStyle"] == null)
            {
                selectedSeries["OpenCloseStyle"] = "Line"; 
            }

            if (selectedSeries["PointWidth"] == null)
            {
                selectedSeries["PointWidth"] = "0.8";
            }

            if (selectedSeries["PriceUpColor"] == null)
            {
                // Colors are stored as "A, R, G, B" decimal text, the layout both color getters
                // parse. This default is alpha 255 with every channel 255, which is opaque white;
                // falling candles default to opaque black, so the two can be told apart.
                selectedSeries["PriceUpColor"] = "255, 255, 255, 255";
            }

            if (selectedSeries["PriceDownColor"] == null)
            {
                selectedSeries["PriceDownColor"] = "255, 0, 0, 0";
            }

        }


        [Bindable(true)]
        [Category("Custom Attributes"),
        Description("Gets or sets the Y value that is used as a data label"),
        TypeConverter("ColumnEmptyPointValue")]       
        public CandleStickLabelValueType LabelValueType
        {
            get
            {
                // Enum.Parse maps the stored text back to a member by name, so "Close" becomes
                // Close. Text that is not a member name makes it throw ArgumentException.
                CandleStickLabelValueType type = 
                    (CandleStickLabelValueType)Enum.Parse(typeof(CandleStickLabelValueType), selectedSeries["LabelValueType"]);
                return type;
            }
            set
            {
                selectedSeries["LabelValueType"] = value.ToString();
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
                // Validate gives this attribute no default. When it reads as null, Convert.ToInt32
                // of a null string returns 0, so the grid shows 0.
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
        Description("Gets or sets the relative width of data points"),
        TypeConverter(typeof(float))]
        public float PointWidth
        {
            get
            {
                // Validate supplies "0.8" when this attribute is missing, so this read normally
                // parses stored text rather than falling back to 0.
                return Convert.ToSingle(selectedSeries["PointWidth"], System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                selectedSeries["PointWidth"] = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes"),
        Description("Gets or sets the color for a candle if a data point's Close value is less that it's Open"),
        TypeConverter(typeof(Color))]
        public Color PriceDownColor
        {
            get
            {
                // The pattern expects four digit runs, separated by a comma and one space, in
                // alpha, red, green, blue order. For example, "128, 255, 0, 0" yields a
                // half-transparent red.
                Regex rx = new Regex(@"(\d*), (\d*), (\d*), (\d*)");
                MatchCollection rxmc = rx.Matches(selectedSeries["PriceDownColor"]);
                // Only the first match is used. Text that does not match makes rxmc[0] throw, and
                // a channel above 255 makes Color.FromArgb throw.
                int alpha = Convert.ToInt32(rxmc[0].Groups[1].Value);
                int red = Convert.ToInt32(rxmc[0].Groups[2].Value);
                int green = Convert.ToInt32(rxmc[0].Groups[3].Value);
                int blue = Convert.ToInt32(rxmc[0].Groups[4].Value);
                return Color.FromArgb(alpha, red, green, blue);
            }
            set
            {
                // Writes the same "A, R, G, B" layout the getter parses, so a set followed by a
                // get returns the same ARGB values. The color's name is not kept, so Color.Red
                // comes back as an unnamed color.
                selectedSeries["PriceDownColor"] = value.A.ToString() + ", " + value.R.ToString() + ", " + value.G.ToString() + ", " + value.B.ToString();
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes"),
        Description("Gets or sets the color for a candle if a data point's Close value is greater that it's Open"),
        TypeConverter(typeof(Color))]
        public Color PriceUpColor
        {
            get
            {
                Regex rx = new Regex(@"(\d*), (\d*), (\d*), (\d*)");
                MatchCollection rxmc = rx.Matches(selectedSeries["PriceUpColor"]);
                int alpha = Convert.ToInt32(rxmc[0].Groups[1].Value);
                int red = Convert.ToInt32(rxmc[0].Groups[2].Value);
                int green = Convert.ToInt32(rxmc[0].Groups[3].Value);
                int blue = Convert.ToInt32(rxmc[0].Groups[4].Value);
                return Color.FromArgb(alpha, red, green, blue);
            }
            set
            {
                selectedSeries["PriceUpColor"] = value.A.ToString() + ", " + value.R.ToString() + ", " + value.G.ToString() + ", " + value.B.ToString();
            }
        }

        /// <summary>
        /// Member names are the stored text, because LabelValueType writes value.ToString() and
        /// reads with Enum.Parse. Renaming a member breaks reading values saved under the old name.
        /// </summary>
        public enum CandleStickLabelValueType
        {
            High,
            Low,
            Open,
            Close
        }
    }
}
