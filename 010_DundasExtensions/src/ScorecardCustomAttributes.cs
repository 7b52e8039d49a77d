/*
 * Exposes the scorecard display settings of one chart series as typed properties. Each setting is
 * stored as text in the series' attribute indexer, and many are also copied onto every data point
 * the series holds at that moment. Getters turn the stored text back into values with Convert,
 * Enum.Parse, or a four-number regex for colours. Several getters first write a default into the
 * series when the attribute is absent, so reading can change the series. Setters format with
 * ToString, and colours as "A, R, G, B", which is the exact text the regex reads back. The
 * Collapsed setter is the one member that reaches other series: it copies the flag to every series
 * whose GroupName text matches. Nothing is cached, so each get reflects whatever text the series
 * holds at that moment.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Dundas.Charting.WinControl;
using System.Text.RegularExpressions;

namespace Dundas.Extensions
{
    /// <summary>
    /// Wraps one series of a chart. The instance holds no setting values of its own, so two
    /// wrappers over the same series always see the same settings.
    /// </summary>
    public class ScorecardCustomAttributes : CustomAttributes
    {

        #region Property Types

        /// <summary>
        /// Same as ContentAlignment
        /// </summary>
        public enum LabelAlignment
        {
            /// <summary>
            /// Members are written by name with ToString and read back with Enum.Parse, so renaming
            /// a member leaves stored attribute text unparseable. There is no Auto member; the
            /// getters map that text to Center themselves.
            /// </summary>
            Bottom,
            BottomLeft,
            BottomRight,
            Center,
            Left,
            Right,
            Top,
            TopLeft,
            TopRight
        }

        /// <summary>
        /// Stored by member name in the CellType attribute. When that attribute is absent the
        /// getter falls back to SparkLine, even though Basic is the enum's zero value.
        /// </summary>
        public enum CellStyle
        {
            Basic,
            SparkArea,
            SparkLine,
            SparkColumn,
            ProgressBar,
            BulletGraph
        }

        #endregion

        #region Member Variables
        /// <summary>
        /// Used only by the Collapsed setter, to reach the other series of the same chart.
        /// </summary>
        private Chart chartObj;
        /// <summary>
        /// Holds every setting as attribute text; all getters and setters read and write through
        /// its indexer.
        /// </summary>
        private Series selectedSeries;
        #endregion

        #region Constructor
        /// <summary>
        /// Both arguments are stored as references, so edits made through this object appear on the
        /// chart's own series immediately.
        /// </summary>
        public ScorecardCustomAttributes(Chart chartObj, Series selectedSeries)
            : base()
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;

            // check attributes for validation.
            Validate(selectedSeries);
        }
        #endregion

        private static void Validate(Series selectedSeries)
        {
        }


        #region Custom Scorecard Series Attributes

        /// <summary>
        /// Read from the series only, but written to the series and to every point. A per-point
        /// LabelStyle set elsewhere is therefore overwritten on each set.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Sets the position of the element in a cell")]
        public LabelAlignment LabelStyle
        {
            // Center is returned for an absent attribute and for the text Auto. Any other text
            // must match a member name exactly, since Enum.Parse is case-sensitive here: "center"
            // or "Middle" throws ArgumentException.
            get
            {
                // default block label value is Center
                if (this.selectedSeries["LabelStyle"] == null || this.selectedSeries["LabelStyle"] == "Auto")
                    return LabelAlignment.Center;
                else
                    return (LabelAlignment)Enum.Parse(typeof(LabelAlignment), this.selectedSeries["LabelStyle"]);
            }
            set
            {
                this.selectedSeries["LabelStyle"] = (value).ToString();

                // Only points already in the series receive the value. Points added afterwards
                // carry no LabelStyle until this setter runs again.
                foreach (DataPoint dataPoint in this.selectedSeries.Points)
                {
                    dataPoint["LabelStyle"] = (value).ToString();
                }
            }
        }

        /// <summary>
        /// Series-level only; the setter touches no points.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Sets width of the cells in this series.  This can not be applied at the datapoint level as all cells must be the same width.")]
        public int CellWidth
        {
            // When the attribute is absent and the indexer yields null, Convert.ToInt32 returns 0,
            // so an unset width reads as 0 rather than throwing.
            get
            {
                return Convert.ToInt32(this.selectedSeries["CellWidth"]);
            }
            set
            {
                this.selectedSeries["CellWidth"] = (value).ToString();
            }
        }

        /// <summary>
        /// Stored as four comma-separated integers in A, R, G, B order. The getter and setter must
        /// agree on the separator, because the regex requires a comma followed by exactly one
        /// space.
        /// </summary>
        [Bindable(true)]
        [TypeConverter(typeof(Color))]
        [Category("Custom Attributes")]
        [Description("Set/Get the Color for special cell types like sparkline and sparkcolumn")]
        public Color SpecialCellColor
        {
            // Reading writes the default text into the series when it is absent, so the first get
            // changes the series even if nothing is ever set.
            get
            {
                //Set default value
                if (this.selectedSeries["SpecialCellColor"] == null)
                {
                    this.selectedSeries["SpecialCellColor"] = "255, 0, 0, 0";
                }

                int A = 0, R = 0, G = 0, B = 0;

                // Each group captures a run of digits. Groups 1 to 4 of the first match feed A, R,
                // G and B: for the default "255, 0, 0, 0" this gives A=255, R=0, G=0, B=0.
                Regex myRegEx = new Regex(@"(\d*), (\d*), (\d*), (\d*)");

                MatchCollection match = myRegEx.Matches(this.selectedSeries["SpecialCellColor"]);

                A = System.Convert.ToInt32(match[0].Groups[1].Value);
                R = System.Convert.ToInt32(match[0].Groups[2].Value);
                G = System.Convert.ToInt32(match[0].Groups[3].Value);
                B = System.Convert.ToInt32(match[0].Groups[4].Value);


                // Color.FromArgb throws ArgumentException when any component is outside 0 to 255,
                // so text such as "300, 0, 0, 0" passes the regex but fails here.
                return Color.FromArgb(A, R, G, B);
            }
            set
            {
                // Color.FromArgb(128, 10, 20, 30) is stored as "128, 10, 20, 30", which matches
                // the getter's pattern. Only the series is written, not its points.
                this.selectedSeries["SpecialCellColor"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;
            }
        }

        /// <summary>
        /// Solid is returned when the attribute is absent or reads Auto. Any other text must be a
        /// ChartDashStyle member name, or Enum.Parse throws.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Sets the line type used for special cells")]
        public ChartDashStyle SpecialCellLineType
        {
            get
            {
                // default line type would be solid
                if (this.selectedSeries["SpecialCellLineType"] == null || this.selectedSeries["SpecialCellLineType"] == "Auto")
                    return ChartDashStyle.Solid;
                else
                    return (ChartDashStyle)Enum.Parse(typeof(Dundas.Charting.WinControl.ChartDashStyle), this.selectedSeries["SpecialCellLineType"]);
            }
            // Series-level only; points keep whatever line type text they already had.
            set
            {
                this.selectedSeries["SpecialCellLineType"] = (value).ToString();
            }
        }

        /// <summary>
        /// An unset width reads as 0 through Convert.ToInt32 on a null attribute. The value is
        /// written to the series alone.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("The width of the pen used to the lines in special cells")]
        public int SpecialCellLineWidth
        {
            get
            {
                return Convert.ToInt32(this.selectedSeries["SpecialCellLineWidth"]);
            }
            set
            {
                this.selectedSeries["SpecialCellLineWidth"] = (value).ToString();
            }
        }

        /// <summary>
        /// Written with float.ToString and read with Convert.ToSingle, both under the current
        /// culture. So 2.5 is stored as "2.5" or "2,5" depending on that culture, and reads back as
        /// 2.5 while the culture stays the same.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("The padding between a special series in pixels from the cell border")]
        public float SpecialCellPadding
        {
            get
            {
                return Convert.ToSingle(this.selectedSeries["SpecialCellPadding"]);
            }
            set
            {
                this.selectedSeries["SpecialCellPadding"] = value.ToString();
            }
        }

        /// <summary>
        /// Start and width are kept on the series and copied onto every existing point. The getter
        /// reads the series value only, so it never shows a per-point override.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("The start point of the normal band")]
        public float NormalBandStart
        {
            get
            {
                return Convert.ToSingle(this.selectedSeries["NormalBandStart"]);
            }
            set
            {
                this.selectedSeries["NormalBandStart"] = value.ToString();

                foreach (DataPoint dataPoint in this.selectedSeries.Points)
                {
                    dataPoint["NormalBandStart"] = value.ToString();
                }
            }
        }

        /// <summary>
        /// No range or sign check is made. A negative width is stored as given and copied to each
        /// current point.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("The width of the normal band")]
        public float NormalBandWidth
        {
            get
            {
                return Convert.ToSingle(this.selectedSeries["NormalBandWidth"]);
            }
            set
            {
                this.selectedSeries["NormalBandWidth"] = value.ToString();

                foreach (DataPoint dataPoint in this.selectedSeries.Points)
                {
                    dataPoint["NormalBandWidth"] = value.ToString();
                }
            }
        }

        /// <summary>
        /// Unlike the bullet and progress bar colours, this setter writes only the series. Points
        /// keep any earlier NormalBandColor text.
        /// </summary>
        [Bindable(true)]
        [TypeConverter(typeof(Color))]
        [Category("Custom Attributes")]
        [Description("Set/Get the Color the normal band")]
        public Color NormalBandColor
        {
            get
            {
                //Set default value
                if (this.selectedSeries["NormalBandColor"] == null)
                {
                    // This default parses to A=100, R=224, G=224, B=224, so the band colour is
                    // partly transparent on the 0 to 255 alpha scale.
                    this.selectedSeries["NormalBandColor"] = "100, 224, 224, 224";
                }

                int A = 0, R = 0, G = 0, B = 0;

                Regex myRegEx = new Regex(@"(\d*), (\d*), (\d*), (\d*)");

                MatchCollection match = myRegEx.Matches(this.selectedSeries["NormalBandColor"]);

                A = System.Convert.ToInt32(match[0].Groups[1].Value);
                R = System.Convert.ToInt32(match[0].Groups[2].Value);
                G = System.Convert.ToInt32(match[0].Groups[3].Value);
                B = System.Convert.ToInt32(match[0].Groups[4].Value);


                return Color.FromArgb(A, R, G, B);
            }
            set
            {
                this.selectedSeries["NormalBandColor"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;
            }
        }

        /// <summary>
        /// Unlike the colour defaults, the SparkLine default is returned without being written
        /// back, so an unset series stays unset after a read.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Sets the type of special cell type to use when there are multiple YValues on a datapoint")]
        public CellStyle CellType
        {
            get
            {
                // default Cell Type label value is SparkLine
                if (this.selectedSeries["CellType"] == null)
                    return CellStyle.SparkLine;
                else
                    return (CellStyle)Enum.Parse(typeof(CellStyle), this.selectedSeries["CellType"]);
            }
            // Series-level only; the member name, such as "BulletGraph", is the stored text.
            set
            {
                this.selectedSeries["CellType"] = (value).ToString();
            }
        }

        /// <summary>
        /// A separate attribute from CellWidth; it is kept on the series only and has its own
        /// default.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Sets width of the cells in this series.  This can not be applied at the datapoint level as all cells must be the same width.")]
        public float SparkColumnPointWidth
        {
            get
            {
                // Reading stores 0.8 in the current culture's format when the attribute is absent
                // and then parses the stored text. The series always holds a value after the first
                // get.
                if (this.selectedSeries["SparkColumnPointWidth"] == null)
                {
                    this.selectedSeries["SparkColumnPointWidth"] = (0.8f).ToString();
                }

                return Convert.ToSingle(this.selectedSeries["SparkColumnPointWidth"]);
            }
            set
            {
                this.selectedSeries["SparkColumnPointWidth"] = value.ToString();
            }
        }

        /// <summary>
        /// The three bullet range colours share one pattern. A get fills in a default when absent
        /// and parses A, R, G, B; a set writes the same text to the series and to every point
        /// already present.
        /// </summary>
        [Bindable(true)]
        [TypeConverter(typeof(Color))]
        [Category("Custom Attributes")]
        [Description("Set/Get the Color of the first bullet graph range")]
        public Color BulletRangeColor1
        {
            get
            {
                //Set default value
                if (this.selectedSeries["BulletRangeColor1"] == null)
                {
                    this.selectedSeries["BulletRangeColor1"] = "255, 136, 168, 160";
                }

                int A = 0, R = 0, G = 0, B = 0;

                Regex myRegEx = new Regex(@"(\d*), (\d*), (\d*), (\d*)");

                MatchCollection match = myRegEx.Matches(this.selectedSeries["BulletRangeColor1"]);

                A = System.Convert.ToInt32(match[0].Groups[1].Value);
                R = System.Convert.ToInt32(match[0].Groups[2].Value);
                G = System.Convert.ToInt32(match[0].Groups[3].Value);
                B = System.Convert.ToInt32(match[0].Groups[4].Value);


                return Color.FromArgb(A, R, G, B);
            }
            set
            {
                // Series text and point text are built the same way, so each point matches the
                // series right after a set.
                this.selectedSeries["BulletRangeColor1"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;

                foreach (DataPoint dataPoint in this.selectedSeries.Points)
                {
                    dataPoint["BulletRangeColor1"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;
                }
            }
        }

        /// <summary>
        /// The default parses to A=255, R=200, G=216, B=208. A set copies the new colour to the
        /// series and all current points, as with the first range colour.
        /// </summary>
        [Bindable(true)]
        [TypeConverter(typeof(Color))]
        [Category("Custom Attributes")]
        [Description("Set/Get the Color of the second bullet graph range")]
        public Color BulletRangeColor2
        {
            get
            {
                //Set default value
                if (this.selectedSeries["BulletRangeColor2"] == null)
                {
                    this.selectedSeries["BulletRangeColor2"] = "255, 200, 216, 208";
                }

                int A = 0, R = 0, G = 0, B = 0;

                Regex myRegEx = new Regex(@"(\d*), (\d*), (\d*), (\d*)");

                MatchCollection match = myRegEx.Matches(this.selectedSeries["BulletRangeColor2"]);

                A = System.Convert.ToInt32(match[0].Groups[1].Value);
                R = System.Convert.ToInt32(match[0].Groups[2].Value);
                G = System.Convert.ToInt32(match[0].Groups[3].Value);
                B = System.Convert.ToInt32(match[0].Groups[4].Value);


                return Color.FromArgb(A, R, G, B);
            }
            set
            {
                this.selectedSeries["BulletRangeColor2"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;

                foreach (DataPoint dataPoint in this.selectedSeries.Points)
                {
                    dataPoint["BulletRangeColor2"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;
                }
            }
        }

        /// <summary>
        /// Its default alpha is 225, not 255, as parsed from "225, 224, 236, 232". Setting a colour
        /// replaces that text on the series and on each present point.
        /// </summary>
        [Bindable(true)]
        [TypeConverter(typeof(Color))]
        [Category("Custom Attributes")]
        [Description("Set/Get the Color of the third bullet graph range")]
        public Color BulletRangeColor3
        {
            get
            {
                //Set default value
                if (this.selectedSeries["BulletRangeColor3"] == null)
                {
                    this.selectedSeries["BulletRangeColor3"] = "225, 224, 236, 232";
                }

                int A = 0, R = 0, G = 0, B = 0;

                Regex myRegEx = new Regex(@"(\d*), (\d*), (\d*), (\d*)");

                MatchCollection match = myRegEx.Matches(this.selectedSeries["BulletRangeColor3"]);

                A = System.Convert.ToInt32(match[0].Groups[1].Value);
                R = System.Convert.ToInt32(match[0].Groups[2].Value);
                G = System.Convert.ToInt32(match[0].Groups[3].Value);
                B = System.Convert.ToInt32(match[0].Groups[4].Value);


                return Color.FromArgb(A, R, G, B);
            }
            set
            {
                this.selectedSeries["BulletRangeColor3"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;

                foreach (DataPoint dataPoint in this.selectedSeries.Points)
                {
                    dataPoint["BulletRangeColor3"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;
                }
            }
        }

        /// <summary>
        /// No default is written, so an unset stop reads as 0 when the indexer yields null. Stop1
        /// and Stop2 are set independently and nothing here orders them.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("The percentage of the bulletgraph before the first color change")]
        public float BulletRangeStop1
        {
            get
            {
                return Convert.ToSingle(this.selectedSeries["BulletRangeStop1"]);
            }
            set
            {
                this.selectedSeries["BulletRangeStop1"] = value.ToString();

                foreach (DataPoint dataPoint in this.selectedSeries.Points)
                {
                    dataPoint["BulletRangeStop1"] = value.ToString();
                }
            }
        }

        /// <summary>
        /// Written like Stop1, to the series and each current point; the getter reads the series
        /// only.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("The percentage of the bulletgraph before the second color change")]
        public float BulletRangeStop2
        {
            get
            {
                return Convert.ToSingle(this.selectedSeries["BulletRangeStop2"]);
            }
            set
            {
                this.selectedSeries["BulletRangeStop2"] = value.ToString();

                foreach (DataPoint dataPoint in this.selectedSeries.Points)
                {
                    dataPoint["BulletRangeStop2"] = value.ToString();
                }
            }
        }

        /// <summary>
        /// An unset maximum reads as 0. The value is written as culture-formatted text to the
        /// series and every current point.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("The maximum value on the scale for the bulletgraph")]
        public float BulletGraphMax
        {
            get
            {
                return Convert.ToSingle(this.selectedSeries["BulletGraphMax"]);
            }
            set
            {
                this.selectedSeries["BulletGraphMax"] = value.ToString();

                foreach (DataPoint dataPoint in this.selectedSeries.Points)
                {
                    dataPoint["BulletGraphMax"] = value.ToString();
                }
            }
        }

        /// <summary>
        /// Stored as "True" or "False" by bool.ToString. Convert.ToBoolean accepts those in any
        /// case, throws FormatException on other text, and reads a null attribute as false.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Enable/Disable the labels on the bullet graph")]
        public bool BulletGraphLabels
        {
            get
            {
                return Convert.ToBoolean(this.selectedSeries["BulletGraphLabels"]);
            }
            set
            {
                this.selectedSeries["BulletGraphLabels"] = value.ToString();
                foreach (DataPoint dataPoint in this.selectedSeries.Points)
                {
                    dataPoint["BulletGraphLabels"] = value.ToString();
                }
            }
        }

        /// <summary>
        /// Returned exactly as stored, with no default filled in. The setter copies the same string
        /// to the series and to each current point.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Label format string used for bullet graph labels")]
        public string BulletLabelFormat
        {
            get
            {
                return this.selectedSeries["BulletLabelFormat"];
            }
            set
            {
                this.selectedSeries["BulletLabelFormat"] = value;
                foreach (DataPoint dataPoint in this.selectedSeries.Points)
                {
                    dataPoint["BulletLabelFormat"] = value;
                }
            }
        }

        /// <summary>
        /// Reading fills in "A" when absent, so every series whose GroupName was read but never set
        /// shares the group "A". Collapsed compares this attribute text directly.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [TypeConverter(typeof(String))]
        [Description("Set/Get the group for which this series belongs.")]
        public string GroupName
        {
            get
            {
                //Set default value
                if (this.selectedSeries["GroupName"] == null)
                {
                    this.selectedSeries["GroupName"] = "A";
                }

                return this.selectedSeries["GroupName"];
            }
            // Changing the name moves the series into another group for the Collapsed sync;
            // nothing else here is notified.
            set
            {
                this.selectedSeries["GroupName"] = value;
            }
        }

        /// <summary>
        /// Reading writes "False" when absent and then parses it. A never-read, never-set series
        /// has no attribute, while a read one holds "False". Series-level only.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [TypeConverter(typeof(Boolean))]
        [Description("Enable/Disable groupd collapsing.  All Series in a group that should be collapsible needs to have this property set.")]
        public Boolean GroupCollapsible
        {
            get
            {
                //Set default value
                if (this.selectedSeries["GroupCollapsible"] == null)
                {
                    this.selectedSeries["GroupCollapsible"] = "False";
                }

                return Convert.ToBoolean(this.selectedSeries["GroupCollapsible"]);
            }
            set
            {
                this.selectedSeries["GroupCollapsible"] = value.ToString();
            }
        }

        /// <summary>
        /// The five progress bar colours follow the same fill-on-read and copy-to-points pattern as
        /// the bullet range colours. This one's default parses to A=255, R=218, G=247, B=219.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [TypeConverter(typeof(Color))]
        [Description("Set/Get the first color of the progress bar")]
        public Color ProgressBarColor1
        {
            get
            {
                //Set default value
                if (this.selectedSeries["ProgressBarColor1"] == null)
                {
                    this.selectedSeries["ProgressBarColor1"] = "255, 218, 247, 219";
                }

                int A = 0, R = 0, G = 0, B = 0;

                Regex myRegEx = new Regex(@"(\d*), (\d*), (\d*), (\d*)");

                MatchCollection match = myRegEx.Matches(this.selectedSeries["ProgressBarColor1"]);

                A = System.Convert.ToInt32(match[0].Groups[1].Value);
                R = System.Convert.ToInt32(match[0].Groups[2].Value);
                G = System.Convert.ToInt32(match[0].Groups[3].Value);
                B = System.Convert.ToInt32(match[0].Groups[4].Value);


                return Color.FromArgb(A, R, G, B);
            }
            set
            {
                this.selectedSeries["ProgressBarColor1"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;

                foreach (DataPoint dataPoint in this.selectedSeries.Points)
                {
                    dataPoint["ProgressBarColor1"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;
                }
            }
        }

        /// <summary>
        /// A set writes the series first, then each current point. A series with no points changes
        /// only its own attribute.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [TypeConverter(typeof(Color))]
        [Description("Set/Get the second color of the progress bar")]
        public Color ProgressBarColor2
        {
            get
            {
                //Set default value
                if (this.selectedSeries["ProgressBarColor2"] == null)
                {
                    this.selectedSeries["ProgressBarColor2"] = "255, 174, 247, 186";
                }

                int A = 0, R = 0, G = 0, B = 0;

                Regex myRegEx = new Regex(@"(\d*), (\d*), (\d*), (\d*)");

                MatchCollection match = myRegEx.Matches(this.selectedSeries["ProgressBarColor2"]);

                A = System.Convert.ToInt32(match[0].Groups[1].Value);
                R = System.Convert.ToInt32(match[0].Groups[2].Value);
                G = System.Convert.ToInt32(match[0].Groups[3].Value);
                B = System.Convert.ToInt32(match[0].Groups[4].Value);


                return Color.FromArgb(A, R, G, B);
            }
            set
            {
                this.selectedSeries["ProgressBarColor2"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;
                foreach (DataPoint dataPoint in this.selectedSeries.Points)
                {
                    dataPoint["ProgressBarColor2"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;
                }
            }
        }

        /// <summary>
        /// The default parses to A=255, R=130, G=248, B=154. Like the others, a set reaches only
        /// the points present at that moment.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [TypeConverter(typeof(Color))]
        [Description("Set/Get the third color of the progress bar")]
        public Color ProgressBarColor3
        {
            get
            {
                //Set default value
                if (this.selectedSeries["ProgressBarColor3"] == null)
                {
                    this.selectedSeries["ProgressBarColor3"] = "255, 130, 248, 154";
                }

                int A = 0, R = 0, G = 0, B = 0;

                Regex myRegEx = new Regex(@"(\d*), (\d*), (\d*), (\d*)");

                MatchCollection match = myRegEx.Matches(this.selectedSeries["ProgressBarColor3"]);

                A = System.Convert.ToInt32(match[0].Groups[1].Value);
                R = System.Convert.ToInt32(match[0].Groups[2].Value);
                G = System.Convert.ToInt32(match[0].Groups[3].Value);
                B = System.Convert.ToInt32(match[0].Groups[4].Value);


                return Color.FromArgb(A, R, G, B);
            }
            set
            {
                this.selectedSeries["ProgressBarColor3"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;
                foreach (DataPoint dataPoint in this.selectedSeries.Points)
                {
                    dataPoint["ProgressBarColor3"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;
                }
            }
        }

        /// <summary>
        /// The default "255, 34, 175, 63" parses to A=255, R=34, G=175, B=63, and a set copies the
        /// new text to every present point.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [TypeConverter(typeof(Color))]
        [Description("Set/Get the fourth color of the progress bar")]
        public Color ProgressBarColor4
        {
            get
            {
                //Set default value
                if (this.selectedSeries["ProgressBarColor4"] == null)
                {
                    this.selectedSeries["ProgressBarColor4"] = "255, 34, 175, 63";
                }

                int A = 0, R = 0, G = 0, B = 0;

                Regex myRegEx = new Regex(@"(\d*), (\d*), (\d*), (\d*)");

                MatchCollection match = myRegEx.Matches(this.selectedSeries["ProgressBarColor4"]);

                A = System.Convert.ToInt32(match[0].Groups[1].Value);
                R = System.Convert.ToInt32(match[0].Groups[2].Value);
                G = System.Convert.ToInt32(match[0].Groups[3].Value);
                B = System.Convert.ToInt32(match[0].Groups[4].Value);


                return Color.FromArgb(A, R, G, B);
            }
            set
            {
                this.selectedSeries["ProgressBarColor4"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;
                foreach (DataPoint dataPoint in this.selectedSeries.Points)
                {
                    dataPoint["ProgressBarColor4"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;
                }
            }
        }

        /// <summary>
        /// Each read parses the stored text afresh, so a value written directly to the series
        /// attribute by other code is picked up on the next get.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [TypeConverter(typeof(Color))]
        [Description("Set/Get the fifth color of the progress bar")]
        public Color ProgressBarColor5
        {
            get
            {
                //Set default value
                if (this.selectedSeries["ProgressBarColor5"] == null)
                {
                    this.selectedSeries["ProgressBarColor5"] = "255, 27, 207, 57";
                }

                int A = 0, R = 0, G = 0, B = 0;

                Regex myRegEx = new Regex(@"(\d*), (\d*), (\d*), (\d*)");

                MatchCollection match = myRegEx.Matches(this.selectedSeries["ProgressBarColor5"]);

                A = System.Convert.ToInt32(match[0].Groups[1].Value);
                R = System.Convert.ToInt32(match[0].Groups[2].Value);
                G = System.Convert.ToInt32(match[0].Groups[3].Value);
                B = System.Convert.ToInt32(match[0].Groups[4].Value);


                return Color.FromArgb(A, R, G, B);
            }
            set
            {
                this.selectedSeries["ProgressBarColor5"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;

                foreach (DataPoint dataPoint in this.selectedSeries.Points)
                {
                    dataPoint["ProgressBarColor5"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;
                }
            }
        }

        /// <summary>
        /// Series-level integer with no default; an absent attribute reads as 0.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("The height of the title series (if enabled)")]
        public int TitleCellHeight
        {
            get
            {
                return Convert.ToInt32(this.selectedSeries["TitleCellHeight"]);

            }
            set
            {
                this.selectedSeries["TitleCellHeight"] = value.ToString();
            }
        }

        /// <summary>
        /// Same parse rules as LabelStyle, with absent or Auto giving Center, but the setter writes
        /// only the series, not its points.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Sets the position of the title text in a cell")]
        public LabelAlignment TitleLabelStyle
        {
            get
            {
                // default block label value is Center
                if (this.selectedSeries["TitleLabelStyle"] == null || this.selectedSeries["TitleLabelStyle"] == "Auto")
                    return LabelAlignment.Center;
                else
                    return (LabelAlignment)Enum.Parse(typeof(LabelAlignment), this.selectedSeries["TitleLabelStyle"]);

            }
            set
            {
                this.selectedSeries["TitleLabelStyle"] = (value).ToString();
            }
        }

        /// <summary>
        /// Read with Convert.ToBoolean, so only "True" or "False" in any case is accepted and an
        /// unset attribute reads as false. Series-level only.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Enable/Disable the resizing of fonts in order to fit in a given cell")]
        public bool LabelsAutoFit
        {
            get
            {
                return Convert.ToBoolean(this.selectedSeries["LabelsAutoFit"]);

            }
            set
            {
                this.selectedSeries["LabelsAutoFit"] = value.ToString();
            }
        }

        /// <summary>
        /// Series-level integer with no default; an absent attribute reads as 0.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Offset position of the collapsible icon")]
        public int CollapseIconOffset
        {
            get
            {
                return Convert.ToInt32(this.selectedSeries["CollapseIconOffset"]);

            }
            set
            {
                this.selectedSeries["CollapseIconOffset"] = value.ToString();
            }
        }

        /// <summary>
        /// Series and points are written together on each set; the getter reads the series only.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Show/Hide selected border")]
        public bool Selected
        {
            get
            {
                return Convert.ToBoolean(this.selectedSeries["Selected"]);
            }
            set
            {
                this.selectedSeries["Selected"] = value.ToString();

                foreach (DataPoint dataPoint in this.selectedSeries.Points)
                {
                    // The literal "True" or "False" matches what bool.ToString wrote to the series
                    // above, so series and points hold identical text.
                    dataPoint["Selected"] = (value ? "True" : "False");
                }
            }
        }

        /// <summary>
        /// The getter reads this series alone. The setter also copies the flag to every other
        /// series in the chart with the same GroupName text; GroupCollapsible is not consulted.
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Enable/Disable collapsing of the Series onto the title")]
        public bool Collapsed
        {
            get
            {
                return Convert.ToBoolean(this.selectedSeries["Collapsed"]);
            }
            set
            {
                // This series is written before the loop, and the loop skips it by reference, so
                // it is written exactly once.
                this.selectedSeries["Collapsed"] = value.ToString();

                // Set all other series that need to have same value
                foreach (Series s in chartObj.Series)
                {
                    if (s != selectedSeries)
                    {
                        // Compares raw attribute text with string equality, so the match is
                        // case-sensitive: with X and Y named "Sales" and Z named "sales",
                        // collapsing X also collapses Y but not Z. Two series that both lack
                        // GroupName compare null to null and count as the same group, because the
                        // "A" default is only stored once the GroupName getter has run on a
                        // series.
                        if (this.selectedSeries["GroupName"] == s["GroupName"])
                            s["Collapsed"] = (value ? "True" : "False");
                    }
                }
            }
        }

        #endregion
    }
}
