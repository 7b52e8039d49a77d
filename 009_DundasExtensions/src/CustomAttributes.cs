/*
 * Wraps one chart series' text attributes in typed properties so heat-map settings can be edited
 * in a property grid. Each getter reads the attribute text and converts it with Convert,
 * Enum.Parse or a regex, and each setter writes the value back as text. The series therefore holds
 * the only state, and every read reflects the latest write. The HeatMapCustomAttributes
 * constructor seeds defaults for four keys before any property is read; keys it does not seed read
 * as false, zero or null until they are set.
 */
using System;
using Dundas.Charting.WinControl;
using System.ComponentModel;

namespace Dundas.Extensions
{
    /// <summary>
    /// CustomAttributes
    /// </summary>
    public class CustomAttributes
    {
        Chart chartObj;
        Series selectedSeries;
        /// <summary>
        /// Leaves both fields null; the HeatMapCustomAttributes constructor calls this one
        /// implicitly before its own body runs.
        /// </summary>
        public CustomAttributes()
        {

        }

        /// <summary>
        /// Create a new instance of the custom attributes helper
        /// </summary>
        /// <param name="chartObj">Chart control</param>
        /// <param name="selectedSeries">Selected series from the control</param>
        public CustomAttributes(Chart chartObj, Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
        }
      
    }

    /// <summary>
    /// HeatMapCustomAttributes
    /// </summary>
    public class HeatMapCustomAttributes : CustomAttributes
    {
        /// <summary>
        /// Every accessor below reads and writes attributes through this selectedSeries, so it must
        /// not be null once construction finishes.
        /// </summary>
        Chart chartObj;
        Series selectedSeries;

        /// <summary>
        /// Member names are stored verbatim as attribute text and parsed back by name, so renaming
        /// a member makes series that already store the old name unreadable.
        /// </summary>
        public enum HeatMapLayoutStyle
        {
            Horizontal,
            Vertical,
            Rectangular
        }

        /// <summary>
        /// Create a new instance of the HeatMapCustomAttributes helper
        /// </summary>
        /// <param name="chartObj">Chart control</param>
        /// <param name="selectedSeries">Selected series from the control</param>
        public HeatMapCustomAttributes(Chart chartObj, Series selectedSeries)
        {

            //Initialize the control variables
            this.chartObj = chartObj;
            // Defaults are seeded on the passed series right after this, so a null series throws
            // NullReferenceException here at construction rather than later in a getter.
            this.selectedSeries = selectedSeries;

            //Check for empty attrributes and assign default value if any.
            Validate(selectedSeries);

        }

        /// <summary>
        /// Fills only keys whose attribute reads as null, so values the series already carries are
        /// kept; the defaults are "Rectangular" for the layout and "true" for three flags.
        /// </summary>
        private static void Validate(Series selectedSeries)
        {
            // Without this default, reading LayoutStyle would pass null to Enum.Parse and throw
            // ArgumentNullException.
            if (selectedSeries["LayoutStyle"] == null)
                selectedSeries["LayoutStyle"] = HeatMapLayoutStyle.Rectangular.ToString();     //Default = Rectangular

            // The lower-case "true" parses the same as the "True" that bool.ToString writes, since
            // Convert.ToBoolean ignores case.
            if (selectedSeries["HideLargeLabels"] == null)
                selectedSeries["HideLargeLabels"] = "true";

            if (selectedSeries["ShowColorSwatch"] == null)
                selectedSeries["ShowColorSwatch"] = "true";

            if (selectedSeries["ShowTitle"] == null)
                selectedSeries["ShowTitle"] = "true";
        }

        /// <summary>
        /// Set/Get the current Layout Style of the selected HeatMap
        /// </summary>
        [Category("Custom Attributes"),
         Bindable(true),
         Description("Sets the current layout style of the HeapMap")]
        public HeatMapLayoutStyle LayoutStyle
        {
            get
            {
                // Enum.Parse is case-sensitive here and throws ArgumentException for text that is
                // not a member name, such as "rectangular"; numeric text also parses, so "1" gives
                // Vertical.
                HeatMapLayoutStyle style = (HeatMapLayoutStyle)Enum.Parse(typeof(HeatMapLayoutStyle), selectedSeries["LayoutStyle"]);
                return style;
            }
            set
            {
                selectedSeries["LayoutStyle"] = value.ToString();
            }
        }

        /// <summary>
        /// Set/Get whether labels are resized to fit
        /// </summary>
        [Category("Custom Attributes"),
         Bindable(true),
         Description("Resize the labels so that they will fit in smaller nodes")]
        public bool LabelsAutoFit
        {
            get
            {
                // Convert.ToBoolean returns false for a null string, so an unset LabelsAutoFit
                // reads as false; any text other than true or false, in any casing, throws
                // FormatException.
                return Convert.ToBoolean(selectedSeries["LabelsAutoFit"]);
            }
            set
            {
                selectedSeries["LabelsAutoFit"] = value.ToString();
            }
        }

        
        /// <summary>
        /// Hide large labels
        /// </summary>
        [Category("Custom Attributes"),
         Bindable(true),
         Description("Hide the labels that do not fit within the datapoint")]
        public bool HideLargeLabels
        {
            get
            {
                return Convert.ToBoolean(selectedSeries["HideLargeLabels"]);
            }
            set
            {
                selectedSeries["HideLargeLabels"] = value.ToString();
            }
        }

        /// <summary>
        /// Margin
        /// </summary>
        [Category("Custom Attributes"),
         Bindable(true),
         Description("The width of the margin in pixels")]
        public int Margin
        {
            get
            {
                // An unset margin reads as 0, since Convert.ToInt32 maps a null string to zero;
                // non-numeric text throws FormatException.
                return Convert.ToInt32(selectedSeries["Margin"]);
            }
            set
            {
                selectedSeries["Margin"] = value.ToString();
            }
        }

        /// <summary>
        /// SaturateColors
        /// </summary>
        [Category("Custom Attributes"),
         Bindable(true),
         Description("Enhance the colors for more visual appeal")]
        public bool SaturateColors
        {
            get
            {
                return Convert.ToBoolean(selectedSeries["SaturateColors"]);
            }
            set
            {
                selectedSeries["SaturateColors"] = value.ToString();
            }
        }

        /// <summary>
        /// Get/Set the minimum font size allowed
        /// </summary>
        [Category("Custom Attributes"),
         Bindable(true),
         Description("The minimum font size used when resizing labels")]
        public float MinFontSize
        {
            get
            {
                // The setter formats and Convert.ToSingle parses with the current culture, so 7.5
                // stored as "7,5" under a comma-decimal culture round-trips only while that
                // culture stays the same.
                return Convert.ToSingle(selectedSeries["MinFontSize"]);
            }
            set
            {
                selectedSeries["MinFontSize"] = value.ToString();
            }
        }

        /// <summary>
        /// ShowColorSwatch
        /// </summary>
        [Category("Custom Attributes"),
         Bindable(true),
         Description("Show/Hide the Color Swatch")]
        public bool ShowColorSwatch
        {
            get
            {
                // Seeded to true by Validate, unlike most flags here, which read false until set.
                return Convert.ToBoolean(selectedSeries["ShowColorSwatch"]);
            }
            set
            {
                selectedSeries["ShowColorSwatch"] = value.ToString();
            }
        }

        /// <summary>
        /// ShowTitle
        /// </summary>
        [Category("Custom Attributes"),
         Bindable(true),
         Description("Show/Hide Series Name")]
        public bool ShowTitle
        {
            get
            {
                return Convert.ToBoolean(selectedSeries["ShowTitle"]);
            }
            set
            {
                selectedSeries["ShowTitle"] = value.ToString();
            }
        }

        /// <summary>
        /// Cuts labels short by adding "..."
        /// </summary>
        [Category("Custom Attributes"),
         Bindable(true),
         Description("Cuts labels short by adding ...")]
        public bool TruncateLabels
        {
            get
            {
                return Convert.ToBoolean(selectedSeries["TruncateLabels"]);
            }
            set
            {
                selectedSeries["TruncateLabels"] = value.ToString();
            }
        }

        /// <summary>
        /// The limit on the amount of charactors to display before adding '...'
        /// </summary>
        [Category("Custom Attributes"),
         Bindable(true),
         Description("The maximum numbers of character because adding '...'")]
        public byte MaxCharacters
        {
            get
            {
                // A byte spans 0 to 255, so stored text such as "300" throws OverflowException on
                // read; an unset value reads as 0.
                return Convert.ToByte(selectedSeries["MaxCharacters"]);
            }
            set
            {
                selectedSeries["MaxCharacters"] = value.ToString();
            }
        }

        /// <summary>
        /// Allow labels to rotate to fit
        /// </summary>
        [Category("Custom Attributes"),
         Bindable(true),
         Description("Allows the labels to be automatically rotated to fit")]
        public bool AllowRotation
        {
            get
            {
                return Convert.ToBoolean(selectedSeries["AllowRotation"]);
            }
            set
            {
                selectedSeries["AllowRotation"] = value.ToString();
            }
        }

        /// <summary>
        /// Allow Overiding of the scale calculation
        /// </summary>
        [Category("Custom Attributes"),
         Bindable(true),
         Description("Enable/Disable the user selected scale")]
        public bool FixedScale
        {
            get
            {
                // Stores only the flag; ScaleMax and ScaleMin are separate keys, and nothing here
                // checks that ScaleMin is below ScaleMax.
                return Convert.ToBoolean(selectedSeries["FixedScale"]);
            }
            set
            {
                selectedSeries["FixedScale"] = value.ToString();
            }
        }

        /// <summary>
        /// The max value to use in calculating the color for a node
        /// </summary>
        [Category("Custom Attributes"),
         Bindable(true),
         Description("Set/Get the scale max")]
        public double ScaleMax
        {
            get
            {
                // Round-trips through current-culture text like MinFontSize; an unset value reads
                // as 0.
                return Convert.ToDouble(selectedSeries["ScaleMax"]);
            }
            set
            {
                selectedSeries["ScaleMax"] = value.ToString();
            }
        }

        /// <summary>
        /// The min value to use in calculation the color for a node
        /// </summary>
        [Category("Custom Attributes"),
         Bindable(true),
         Description("Set/Get the scale max")]
        public double ScaleMin
        {
            get
            {
                // Also reads 0 when unset, so with both bounds unset the range is 0 to 0.
                return Convert.ToDouble(selectedSeries["ScaleMin"]);
            }
            set
            {
                selectedSeries["ScaleMin"] = value.ToString();
            }
        }

        /// <summary>
        /// Color used when a node is out of scale range
        /// </summary>
        [Category("Custom Attributes"),
        Bindable(true),
        Description("Set/Get the Color used when a node is out of scale range"),
        TypeConverter(typeof(System.Drawing.Color))]
        public System.Drawing.Color OutOfRangeColor
        {
            get
            {
                int alpha;
                int r;
                int g;
                int b;
         
                // The pattern mirrors the "A, R, G, B" text the setter writes: four runs of digits
                // separated by exactly a comma and one space, where each \d* may also match empty.
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"(\d*), (\d*), (\d*), (\d*)");
                // Validate does not seed this key, so an unset colour reads as the black that the
                // chart type draws out-of-range cells with.
                if (selectedSeries["OutOfRangeColor"] == null)
                    return System.Drawing.Color.FromArgb(255, 0, 0, 0);
                System.Text.RegularExpressions.MatchCollection matches = regex.Matches(selectedSeries["OutOfRangeColor"]);
                
                // Only the first match is used; text that does not match makes matches[0] throw
                // ArgumentOutOfRangeException, and an empty group makes Convert.ToInt32 throw
                // FormatException.
                alpha = Convert.ToInt32(matches[0].Groups[1].Value.ToString());
                r= Convert.ToInt32(matches[0].Groups[2].Value.ToString());
                g= Convert.ToInt32(matches[0].Groups[3].Value.ToString());
                b= Convert.ToInt32(matches[0].Groups[4].Value.ToString());

                // For stored text "255, 128, 0, 64" this returns alpha 255, red 128, green 0 and
                // blue 64; FromArgb throws ArgumentException if any component is above 255.
                return System.Drawing.Color.FromArgb(alpha, r, g, b);
          }
            set
            {
                // Writes the components in A, R, G, B order, the same order in which the getter
                // reads back groups 1 to 4.
                selectedSeries["OutOfRangeColor"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;
            }
        }

        /// <summary>
        /// Gets/Sets the FromText white space value for swatch bar
        /// </summary>
        [Category("Custom Attributes"),
        Bindable(true),
        Description("From Text")]
        public string FromText
        {
            get
            {
                // Returns the raw attribute, so an unset FromText reads as null rather than an
                // empty string.
                return selectedSeries["FromText"];
            }
            set
            {
                // Assigning null throws NullReferenceException from value.ToString(), so clearing
                // the text needs an empty string.
                selectedSeries["FromText"] = value.ToString();
            }
        }
        
        /// <summary>
        /// Gets/Sets the ToText white space value for swatch bar
        /// </summary>
        [Category("Custom Attributes"),
        Bindable(true),
        Description("To Text")]
        public string ToText
        {
            get
            {
                // Also returns the raw attribute, so it reads null until set.
                return selectedSeries["ToText"];
            }
            set
            {
                // As with FromText, assigning null throws NullReferenceException here.
                selectedSeries["ToText"] = value.ToString();
            }
        }

    }

}
