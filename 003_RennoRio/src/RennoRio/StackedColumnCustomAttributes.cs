/*
 * Exposes a stacked column series' drawing style, pixel and relative point widths and stack group
 * as typed properties for a property editor. Construction writes defaults into any missing key:
 * drawing style, label position, a point width of 0.7 and an empty stack group. After that, every
 * property reads or writes the series' attribute text directly. The enum getter depends on its
 * default being present, while the pixel-width getters fall back to 0 on their own.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace RennoRio
{
    internal class StackedColumnCustomAttributes : CustomAttributes
    {
        private Dundas.Charting.WinControl.Chart chartObj;
        /// <summary>
        /// Sole backing store; each property get and set goes to this series's attribute indexer.
        /// </summary>
        private Dundas.Charting.WinControl.Series selectedSeries;

        public StackedColumnCustomAttributes(Dundas.Charting.WinControl.Chart chartObj, Dundas.Charting.WinControl.Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
            // Has to run before DrawingStyle is read, since Enum.Parse throws
            // ArgumentNullException on a missing key. As a side effect it adds defaults to the
            // series.
            StackedColumnCustomAttributes.Validate(selectedSeries);
        }

        /// <summary>
        /// Fills only null keys and keeps existing values as they are; LabelStyle is also given
        /// "Auto" on the series.
        /// </summary>
        private static void Validate(Dundas.Charting.WinControl.Series selectedSeries)
        {
            if (selectedSeries["DrawingStyle"] == null)
            {
                selectedSeries["DrawingStyle"] = "Default";
            }

            if (selectedSeries["LabelStyle"] == null)
            {
                selectedSeries["LabelStyle"] = "Auto";
            }

            if (selectedSeries["PointWidth"] == null)
            {
                // Differs from the 0.8 that the bar and column classes in this set store, so a new
                // stacked column series reads PointWidth as 0.7f.
                selectedSeries["PointWidth"] = "0.7";
            }

            if (selectedSeries["StackedGroupName"] == null)
            {
                selectedSeries["StackedGroupName"] = "";
            }
        }
        /// <summary>
        /// Member names are stored as the attribute text, so renaming a member changes what is
        /// written while reordering does not.
        /// </summary>
        public enum StackedColumnDrawingStyle
        {
            Default,
            Cylinder,
            Emboss,
            LightToDark,
            Wedge,
        }
        public enum StackedColumnLabelStyle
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
        [TypeConverter("StackedColumnDrawingStyle")]
        public StackedColumnDrawingStyle DrawingStyle
        {
            get
            {
                // Exact-case parse: "Emboss" works, "emboss" throws ArgumentException, and a
                // number string like "1" yields Cylinder.
                StackedColumnDrawingStyle returnValue = (StackedColumnDrawingStyle)Enum.Parse(typeof(StackedColumnDrawingStyle), selectedSeries["DrawingStyle"]);
                return returnValue;
            }
            set
            {
                selectedSeries["DrawingStyle"] = value.ToString();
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
                // No default is stored for this key, so it reads 0 when absent, because
                // Convert.ToInt32 returns 0 for a null string.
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
                // A new series reads 0.7f; the parse and the setter's ToString both use the
                // invariant culture.
                return Convert.ToSingle(selectedSeries["PointWidth"], CultureInfo.InvariantCulture);
            }
            set
            {
                selectedSeries["PointWidth"] = value.ToString(CultureInfo.InvariantCulture);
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
                // Returns the empty string from Validate for a new series, never null from that
                // default.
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
