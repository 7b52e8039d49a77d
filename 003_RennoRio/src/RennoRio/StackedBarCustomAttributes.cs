/*
 * Exposes a stacked bar series' custom attributes as typed properties for a property editor, and
 * the series' own attribute strings are the only state behind them. The constructor first writes
 * defaults for drawing style, label position, point width and stack group. This matters because
 * the enum getters cannot parse a missing value. Every getter parses the stored text again on each
 * call, and every setter writes the text form straight back, so changes made to the series
 * elsewhere appear on the next read.
 */
using System;
using System.ComponentModel;

namespace RennoRio
{
    internal class StackedBarCustomAttributes : CustomAttributes
    {
        private Dundas.Charting.WinControl.Chart chartObj;
        /// <summary>
        /// Series whose attribute strings every property reads and writes; this object keeps no
        /// copy of any value.
        /// </summary>
        private Dundas.Charting.WinControl.Series selectedSeries;

        /// <summary>
        /// Building the object writes defaults into the series as a side effect, even if the user
        /// then changes nothing.
        /// </summary>
        public StackedBarCustomAttributes(Dundas.Charting.WinControl.Chart chartObj, Dundas.Charting.WinControl.Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
            // Must come after the field assignments and before any property read, or DrawingStyle
            // and BarLabelStyle would hand null to Enum.Parse and throw ArgumentNullException.
            StackedBarCustomAttributes.Validate(selectedSeries);
        }

        /// <summary>
        /// Fills only keys that are null, so values already on the series are kept as they are,
        /// even ones the enums cannot parse. The pixel-width keys get no default here and stay
        /// absent.
        /// </summary>
        private static void Validate(Dundas.Charting.WinControl.Series selectedSeries)
        {
            if (selectedSeries["DrawingStyle"] == null)
            {
                selectedSeries["DrawingStyle"] = "Default";
            }

            if (selectedSeries["BarLabelStyle"] == null)
            {
                selectedSeries["BarLabelStyle"] = "Auto";
            }

            if (selectedSeries["PointWidth"] == null)
            {
                selectedSeries["PointWidth"] = "0.8";
            }

            if (selectedSeries["StackedGroupName"] == null)
            {
                selectedSeries["StackedGroupName"] = "";
            }

        }
        /// <summary>
        /// The member name is what gets stored, so renaming a member changes the attribute text,
        /// while reordering members has no effect on stored values.
        /// </summary>
        public enum StackedBarDrawingStyle
        {
            Default,
            Cylinder,
            Emboss,
            LightToDark,
            Wedge,
        }
        public enum StackedBarLabelStyle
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
        [TypeConverter("StackedBarDrawingStyle")]
        public StackedBarDrawingStyle DrawingStyle
        {
            get
            {
                // Enum.Parse is case sensitive here, so "Wedge" parses but "wedge" throws
                // ArgumentException; a numeric string such as "2" parses to Emboss.
                StackedBarDrawingStyle returnValue = (StackedBarDrawingStyle)Enum.Parse(typeof(StackedBarDrawingStyle), selectedSeries["DrawingStyle"]);
                return returnValue;
            }
            set
            {
                // Enum ToString yields the member name, so Cylinder is stored as "Cylinder", which
                // the getter parses back unchanged.
                selectedSeries["DrawingStyle"] = value.ToString();
            }
    

        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Custom Attributes Available")]
        [TypeConverter("StackedBarLabelStyle")]
        public StackedBarLabelStyle BarLabelStyle
        {
            get
            {
                StackedBarLabelStyle returnValue = (StackedBarLabelStyle)Enum.Parse(typeof(StackedBarLabelStyle), selectedSeries["BarLabelStyle"]);
                return returnValue;
            }
            set
            {
                selectedSeries["BarLabelStyle"] = value.ToString();
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Gets or sets the maximum width (in pixels) of data points")]
        [TypeConverter(typeof(System.Int32))]
        public int MaxPixelPointWidth
        {
            get
            {
                // No default is stored for this key, so an absent attribute reads as 0 because
                // Convert.ToInt32 returns 0 for a null string; non-numeric text throws
                // FormatException.
                return Convert.ToInt32(selectedSeries["MaxPixelPointWidth"]);
            }
            set
            {
                selectedSeries["MaxPixelPointWidth"] = value.ToString();
            }
        }
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Gets or sets the minimum width (in pixels) of data points")]
        [TypeConverter(typeof(System.Int32))]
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
        [Category("Custom Attributes")]
        [Description("Gets or sets the width (in pixels) of data points")]
        [TypeConverter(typeof(System.Int32))]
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
        [Category("Custom Attributes")]
        [Description("Gets or sets the width (in pixels) of data points")]
        [TypeConverter(typeof(System.Single))]
        public float PointWidth
        {
            get
            {
                // Validate stores "0.8", so a new series reads 0.8f; this parse and the setter's
                // ToString both use the invariant culture.
                return Convert.ToSingle(selectedSeries["PointWidth"], System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                selectedSeries["PointWidth"] = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Gets or sets the stacked group name")]
        [TypeConverter(typeof(System.String))]
        public string StackedGroupName
        {
            get
            {
                // Validate stores an empty string, so a new series returns that here rather than
                // null.
                return Convert.ToString(selectedSeries["StackedGroupName"]);
            }
            set
            {
                // Assigning null throws NullReferenceException from value.ToString() before the
                // series is changed.
                selectedSeries["StackedGroupName"] = value.ToString();
            }
        }
    }
}
