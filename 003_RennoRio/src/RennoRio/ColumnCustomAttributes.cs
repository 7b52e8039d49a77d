/*
 * Maps a column series' custom attributes onto typed properties for a property editor: drawing
 * style, side-by-side drawing, empty-point value, label position, label orientation and point
 * widths. The constructor first fills any missing key among six with a default, so the five enum
 * getters always find text to parse. The pixel-width keys get no default and read as 0 until set.
 * Every read parses the series' attribute text again and every write replaces it, so the series is
 * the only state.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace RennoRio
{
    internal class ColumnCustomAttributes : CustomAttributes
    {

        private Dundas.Charting.WinControl.Chart chartObj;
        /// <summary>
        /// Every property goes straight to this series's attribute strings; the object keeps no
        /// copy.
        /// </summary>
        private Dundas.Charting.WinControl.Series selectedSeries;

        public ColumnCustomAttributes(Dundas.Charting.WinControl.Chart chartObj, Dundas.Charting.WinControl.Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
            // Runs after the fields are set and before any property can be read; without it
            // Enum.Parse would receive null and throw ArgumentNullException.
            ColumnCustomAttributes.Validate(selectedSeries);
        }

        /// <summary>
        /// Only null keys are filled, so a value already on the series is kept whether it parses or
        /// not. A new series ends with DrawingStyle "Default", DrawSideBySide "Auto",
        /// EmptyPointValue "Average", LabelStyle "Auto", PointWidth "0.8" and ColumnLabelStyle
        /// "Horizontal".
        /// </summary>
        private static void Validate(Dundas.Charting.WinControl.Series selectedSeries)
        {
            if (selectedSeries["DrawingStyle"] == null)
            {
                selectedSeries["DrawingStyle"] = "Default";
            }

            if (selectedSeries["DrawSideBySide"] == null)
            {
                selectedSeries["DrawSideBySide"] = "Auto";
            }

            if (selectedSeries["EmptyPointValue"] == null)
            {
                selectedSeries["EmptyPointValue"] = "Average";
            }

            if (selectedSeries["LabelStyle"] == null)
            {
                selectedSeries["LabelStyle"] = "Auto";
            }

            if (selectedSeries["PointWidth"] == null)
            {
                selectedSeries["PointWidth"] = "0.8";
            }

            if (selectedSeries["ColumnLabelStyle"] == null)
            {
                selectedSeries["ColumnLabelStyle"] = "Horizontal";
            }
        }

        /// <summary>
        /// The members True and False are written as the text "True" and "False", so the stored
        /// attribute matches the member name exactly.
        /// </summary>
        public enum ColumnDrawSideBySide
        {
            Auto,
            True,
            False,
        }

        public enum ColumnDrawingStyle
        {
            Default,
            Cylinder,
            Emboss,
            LightToDark,
            Wedge,
        }

        public enum ColumnEmptyPointValue
        {
            Average,
            Zero,
        }
        /// <summary>
        /// Backs the LabelStyle property, whose names are stored under the "LabelStyle" key.
        /// </summary>
        public enum ColumnLabelPosition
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
        
        /// <summary>
        /// Backs the ColumnLabelStyle property, stored under a key of that name; a nested type
        /// cannot share a name with a property of the same class.
        /// </summary>
        public enum ColumnLabelStyleEnum
        {
            Horizontal,
            Vertical
        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Custom Attributes Available")]
        [TypeConverter("ColumnDrawingStyle")]
        public ColumnLabelStyleEnum ColumnLabelStyle
        {
            get
            {
                // With the default "Horizontal" this returns Horizontal; any name other than
                // "Horizontal" or "Vertical" in exact case throws ArgumentException.
                ColumnLabelStyleEnum returnValue = (ColumnLabelStyleEnum)Enum.Parse(typeof(ColumnLabelStyleEnum), selectedSeries["ColumnLabelStyle"]);
                return returnValue;
            }
            set
            {
                selectedSeries["ColumnLabelStyle"] = value.ToString();
            }
    

        }
        
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Custom Attributes Available")]
        [TypeConverter("ColumnDrawingStyle")]
        public ColumnDrawingStyle DrawingStyle
        {
            get
            {
                // Exact-case parse: "Cylinder" succeeds, "cylinder" throws ArgumentException.
                ColumnDrawingStyle returnValue = (ColumnDrawingStyle)Enum.Parse(typeof(ColumnDrawingStyle), selectedSeries["DrawingStyle"]);
                return returnValue;
            }
            set
            {
                selectedSeries["DrawingStyle"] = value.ToString();
            }
    

        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Custom Attributes Available")]
        [TypeConverter("ColumnDrawSideBySide")]
        public ColumnDrawSideBySide DrawSideBySide
        {
            get
            {
                // "Auto", "True" and "False" parse; lowercase "true" throws, because the parse is
                // case sensitive.
                ColumnDrawSideBySide returnValue = (ColumnDrawSideBySide)Enum.Parse(typeof(ColumnDrawSideBySide), selectedSeries["DrawSideBySide"]);
                return returnValue;
            }
            set
            {
                selectedSeries["DrawSideBySide"] = value.ToString();
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Custom Attributes Available")]
        [TypeConverter("ColumnEmptyPointValue")]
        public ColumnEmptyPointValue EmptyPointValue
        {
            get
            {
                // Reads "Average" by default; "Zero" gives the other member, and any other text
                // throws ArgumentException.
                ColumnEmptyPointValue returnValue = (ColumnEmptyPointValue)Enum.Parse(typeof(ColumnEmptyPointValue), selectedSeries["EmptyPointValue"]);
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
        public ColumnLabelPosition LabelStyle
        {
            get
            {
                // The default "Auto" gives ColumnLabelPosition.Auto; the key is shared with the
                // name that the line class in this set uses for its label position.
                ColumnLabelPosition returnValue = (ColumnLabelPosition)Enum.Parse(typeof(ColumnLabelPosition), selectedSeries["LabelStyle"]);
                return returnValue;
            }
            set
            {
                selectedSeries["LabelStyle"] = value.ToString();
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
                // No default is stored for this key, so a new series reads 0, because
                // Convert.ToInt32 turns a null string into 0; non-numeric text throws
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
                // Same null-to-0 rule as MaxPixelPointWidth, since Validate leaves this key
                // absent.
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
                // Reads 0.8f from the default; this parse and the setter's ToString both use the
                // invariant culture.
                return Convert.ToSingle(selectedSeries["PointWidth"], CultureInfo.InvariantCulture);
            }
            set
            {
                // Setting 0.5f stores "0.5" whatever the current culture.
                selectedSeries["PointWidth"] = value.ToString(CultureInfo.InvariantCulture);
            }
        }

    }
}
