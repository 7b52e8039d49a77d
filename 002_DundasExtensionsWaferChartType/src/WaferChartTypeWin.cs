/*
 * Provides the shared pieces of a custom chart type: a contract that chart types implement to
 * register themselves with a Chart, enums for direction and cell sort order, an internal exception
 * type, and the ColorRange struct. ColorRange holds two range bounds, two colors and a legend
 * flag, and round-trips through a semicolon-separated name=value string. ToString writes every
 * field. The string constructor first sets defaults, then lets FromString overwrite only the keys
 * it finds.
 */
using System;
using System.Drawing;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Extensions.WaferChartType
{
    #region Custom Chart Type Interface

    /// <summary>
    /// ICustomChartType interface must be implemented by all
    /// Dundas Chart for .NET custom chart types.
    /// </summary>
    public interface ICustomChartType : IChartType
    {
        /// <summary>
        /// Registers customchart type implementation methods.
        /// </summary>
        /// <param name="chart">Chart reference to assign</param>
        void RegisterCustomChartType(Chart chart);
    }

    #endregion // Custom Chart Type Interface

    #region Private Enums

    /// <summary>
    /// Direction
    /// </summary>
    internal enum Direction { Up, Right, Down, Left }

    /// <summary>
    /// SortOrder
    /// </summary>
    public enum SortOrderType { Descending, Ascending, SpiralDescending, SpiralAscending}

    #endregion // Private Enums

    #region Exception

    /// <summary>
    /// Exception
    /// </summary>
    internal class WaferChartTypeException : System.Exception
    {
        /// <summary>
        /// The message is passed to System.Exception unchanged, so handlers can catch this type
        /// separately from other exceptions.
        /// </summary>
        public WaferChartTypeException(string msg) : base(msg)
        {
        }
    }

    #endregion // Exception

    #region Custom Structs
    
    /// <summary>
    /// Structure defines the color range settings for
    /// the WaferChart.
    /// </summary>
    public struct ColorRange
    {
        /// <summary>
        /// double ColorRange.value1
        /// </summary>
        public double value1;
        /// <summary>
        /// double ColorRange.value2
        /// </summary>
        public double value2;
        /// <summary>
        /// Color ColorRange.color1
        /// </summary>
        public Color color1;
        /// <summary>
        /// Color ColorRange.color2
        /// </summary>
        public Color color2;
        /// <summary>
        /// true to show the range in the legend, false to hide it
        /// </summary>
        public bool showInLegend;

        #region Construction
        
        /// <summary>
        /// Creates a Dundas.Extensions.WaferChartType.ColorRange from a specified string
        /// </summary>
        /// <param name="str">The string to convert from.</param>
        internal ColorRange(string str) : this(0d, 0d, Color.Empty, Color.Empty, true)
        {
            // The chained constructor has already assigned every field, which a struct needs
            // before calling an instance method; so "val1=5;" yields value1 5, value2 0, both
            // colors Color.Empty and showInLegend true.
            this.FromString(str);
        }

        /// <summary>
        /// Creates a Dundas.Extensions.WaferChartType.ColorRange from specified values
        /// </summary>
        /// <param name="x1">First range value</param>
        /// <param name="x2">Second range value</param>
        /// <param name="color1">First color</param>
        /// <param name="color2">Second color</param>
        /// <param name="showInLegend">Whether to show this range in legend</param>
        internal ColorRange(double x1, double x2, Color color1, Color color2, bool showInLegend)
        {
            // Bounds are stored in the order given; nothing here requires x1 to be smaller than
            // x2.
            value1 = x1;
            value2 = x2;
            this.color1 = color1;
            this.color2 = color2;
            this.showInLegend = showInLegend;
        }

        #endregion // Construction

        #region ToString / FromString

        /// <summary>
        /// A constant used when serializing to string the value1 value on the ColorRange.
        /// </summary>
        static readonly string strValue1 = "val1";
        /// <summary>
        /// A constant used when serializing to string the value2 value on the ColorRange.
        /// </summary>
        static readonly string strValue2 = "val2";
        /// <summary>
        /// A constant used when serializing to string the color1 value on the ColorRange.
        /// </summary>
        static readonly string strColor1 = "color1";
        /// <summary>
        /// A constant used when serializing to string the color2 value on the ColorRange.
        /// </summary>
        static readonly string strColor2 = "color2";
        /// <summary>
        /// A constant used when serializing to string the value of the will show in legend on the ColorRange.
        /// </summary>
        static readonly string strShowInLegend = "showinlegend";
        /// <summary>
        /// A constant used when serializing to string a seperator.
        /// </summary>
        static readonly string strSeparator = ";";
        /// <summary>
        /// A constant used when serializing to string a separator between 
        /// a name and a value.
        /// </summary>
        static readonly string strEqual = "=";

        /// <summary>
        /// Converts this ColorRange to a human-readable string.
        /// </summary>
        /// <returns>A string that represents this ColorRange.</returns>
        public override string ToString()
        {
            // Fields are written in a fixed order, each ending with the separator, e.g. red to
            // blue over 0..10 gives
            // "val1=0;val2=10;color1=-65536;color2=-16776961;showinlegend=True;".
            string ret = string.Empty;
            ret += strValue1 + strEqual + value1 + strSeparator;
            ret += strValue2 + strEqual + value2 + strSeparator;
            // Colors are written as signed ARGB integers, so a named color reads back as a plain
            // ARGB color, and Color.Empty writes as 0 and reads back as transparent black rather
            // than Color.Empty.
            ret += strColor1 + strEqual + color1.ToArgb() + strSeparator;
            ret += strColor2 + strEqual + color2.ToArgb() + strSeparator;
            // bool.ToString gives "True" or "False", which Convert.ToBoolean accepts when parsing.
            ret += strShowInLegend + strEqual + showInLegend.ToString() + strSeparator;
            return ret;
        }
        /// <summary>
        /// Converts the string representation of a color range value to its compiled format.
        /// Names are matched case-insensitively.
        /// </summary>
        /// <param name="str">The string to convert from.</param>
        private void FromString(string str)
        {
            // RemoveEmptyEntries drops the empty piece left by the trailing separator, and any
            // empty pieces between doubled separators.
            string[] strs = str.Split(new string[] { strSeparator }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string s in strs)
            {
                // A piece like "a=b=c" splits into three parts and only the first two are read; a
                // piece with no "=" throws IndexOutOfRangeException only if its text matches a
                // known key.
                string[] s2 = s.Split(new string[] { strEqual }, StringSplitOptions.None);
                // Only the key is lowercased, so names match in any case. Unknown keys are
                // ignored, and a repeated key keeps its last value. A value that does not parse
                // throws a FormatException out of the constructor.
                s2[0] = s2[0].ToLower();
                if (s2[0] == strValue1) value1 = Convert.ToDouble(s2[1]);
                else if (s2[0] == strValue2) value2 = Convert.ToDouble(s2[1]);
                else if (s2[0] == strColor1) color1 = Color.FromArgb(Convert.ToInt32(s2[1]));
                else if (s2[0] == strColor2) color2 = Color.FromArgb(Convert.ToInt32(s2[1]));
                else if (s2[0] == strShowInLegend) showInLegend = Convert.ToBoolean(s2[1]);
            }
        }
        #endregion // ToString / FromString
    }
    #endregion // Custom Structs
}
