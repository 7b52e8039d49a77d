/*
 * Presents the attributes of a 100% stacked bar series as enum, number and text properties for a
 * property editor, reading and writing the series' attribute strings directly. Creating the object
 * writes a default into each of four keys that is still null, which are drawing style, label
 * position, point width and stack group. Only after that can the two enum getters parse. Nothing
 * is cached, so every get reflects the series as it is now, and every set replaces the stored text
 * at once.
 */
using System;
using System.ComponentModel;

namespace RennoRio
{
    internal class StackedBar100CustomAttributes : CustomAttributes
    {
        private Dundas.Charting.WinControl.Chart chartObj;
        /// <summary>
        /// Only backing store for the properties; each get and set goes straight to this series's
        /// attribute indexer.
        /// </summary>
        private Dundas.Charting.WinControl.Series selectedSeries;

        /// <summary>
        /// Has the side effect of adding default attributes to the series, whether or not any
        /// property is later edited.
        /// </summary>
        public StackedBar100CustomAttributes(Dundas.Charting.WinControl.Chart chartObj, Dundas.Charting.WinControl.Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
            // Has to run before any getter is used; Enum.Parse on a null attribute throws
            // ArgumentNullException.
            StackedBar100CustomAttributes.Validate(selectedSeries);
        }

        /// <summary>
        /// Leaves any non-null value untouched, whether or not it parses; for a new series the
        /// result is DrawingStyle "Default", BarLabelStyle "Auto", PointWidth "0.8" and
        /// StackedGroupName an empty string.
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
        /// Names, not numeric values, are written to the series, so renaming a member changes the
        /// stored text but reordering does not.
        /// </summary>
        public enum StackedBar100DrawingStyle
        {
            Default,
            Cylinder,
            Emboss,
            LightToDark,
            Wedge,
        }
        public enum StackedBar100LabelStyle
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
        [TypeConverter("StackedBar100DrawingStyle")]
        public StackedBar100DrawingStyle DrawingStyle
        {
            get
            {
                // Parsing is exact-case: "LightToDark" succeeds, "lighttodark" throws
                // ArgumentException, and a number string like "4" yields Wedge.
                StackedBar100DrawingStyle returnValue = (StackedBar100DrawingStyle)Enum.Parse(typeof(StackedBar100DrawingStyle), selectedSeries["DrawingStyle"]);
                return returnValue;
            }
            set
            {
                // Writes the member name, for example Emboss becomes "Emboss".
                selectedSeries["DrawingStyle"] = value.ToString();
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Custom Attributes Available")]
        [TypeConverter("StackedBar100LabelStyle")]
        public StackedBar100LabelStyle BarLabelStyle
        {
            get
            {
                // With the default "Auto" this returns StackedBar100LabelStyle.Auto; any name
                // outside the enum throws ArgumentException.
                StackedBar100LabelStyle returnValue = (StackedBar100LabelStyle)Enum.Parse(typeof(StackedBar100LabelStyle), selectedSeries["BarLabelStyle"]);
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
                // This key has no default, so it reads 0 until set, since Convert.ToInt32 maps a
                // null string to 0; non-numeric text throws FormatException.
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
                // Setting 12 stores "12", which the getter converts back to 12.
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
                // Reads 0.8f from the default; both this parse and the setter use the invariant
                // culture's number format.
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
                // Returns the empty string stored by Validate for a new series.
                return Convert.ToString(selectedSeries["StackedGroupName"]);
            }
            set
            {
                // A null value throws NullReferenceException at value.ToString(), leaving the
                // series unchanged.
                selectedSeries["StackedGroupName"] = value.ToString();
            }
        }
    }
}
