/*
 * Holds one value range with a start color, an end color and a legend flag, and converts it to and
 * from flat text for storage in a series attribute. ToString writes the two bounds, the two colors
 * as A;R;G;B and the flag, each followed by "|". The string constructor splits on "|" and ";" to
 * read the same fields back in the same order.
 */
using System;
using System.Drawing;

namespace Dundas.Extensions.WaferChartType
{
    /// <summary>
    /// Color range
    /// </summary>
    public class ColorRange
    {
        /// <summary>
        /// Ends each field of the text form.
        /// </summary>
        private static readonly string rangeAnchor = "|";
        /// <summary>
        /// Separates the four channels within one color.
        /// </summary>
        private static readonly string rangeSeparator = ";";

        /// <summary>
        /// From where this color range belongs.
        /// </summary>
        public double value1;

        /// <summary>
        /// To where this color range belongs.
        /// </summary>
        public double value2;

        /// <summary>
        /// Start color.
        /// </summary>
        public Color color1;

        /// <summary>
        /// End color.
        /// </summary>
        public Color color2;

        /// <summary>
        /// Show in legend variable
        /// </summary>
        public bool showInLegend;

        /// <summary>
        /// initialize's the ColorRange object.
        /// </summary>
        /// <param name="value1">From which color range valid.</param>
        /// <param name="value2">To which color range valid.</param>
        /// <param name="color1">Starting color</param>
        /// <param name="color2">Ending color</param>
        /// <param name="showInLegend">Show in legend variable</param>
        public ColorRange(double value1, double value2, Color color1, Color color2, bool showInLegend)
        {
            this.value1 = value1;
            this.value2 = value2;
            this.color1 = color1;
            this.color2 = color2;
            this.showInLegend = showInLegend;

        }

        /// <summary>
        /// initialize's the ColorRange object with string.
        /// </summary>
        /// <param name="waferColorRange">String as value / colors.</param>
        public ColorRange(string waferColorRange)
        {
            // Each field is read by splitting the whole string again: pieces 0 and 1 are the
            // bounds, 2 and 3 the colors, 4 the flag. The empty piece after the trailing "|" is
            // never read. Fewer pieces throw IndexOutOfRangeException, and non-numeric text throws
            // FormatException.
            this.value1 = double.Parse(waferColorRange.Split(rangeAnchor.ToCharArray())[0]);
            this.value2 = double.Parse(waferColorRange.Split(rangeAnchor.ToCharArray())[1]);

            // Channels are read as alpha, red, green, blue, the order ToString writes them;
            // FromArgb throws for a channel outside 0 to 255.
            this.color1 = Color.FromArgb(
                int.Parse(waferColorRange.Split(rangeAnchor.ToCharArray())[2].Split(rangeSeparator.ToCharArray())[0]),
                int.Parse(waferColorRange.Split(rangeAnchor.ToCharArray())[2].Split(rangeSeparator.ToCharArray())[1]),
                int.Parse(waferColorRange.Split(rangeAnchor.ToCharArray())[2].Split(rangeSeparator.ToCharArray())[2]),
                int.Parse(waferColorRange.Split(rangeAnchor.ToCharArray())[2].Split(rangeSeparator.ToCharArray())[3])
                );

            this.color2 = Color.FromArgb(
                int.Parse(waferColorRange.Split(rangeAnchor.ToCharArray())[3].Split(rangeSeparator.ToCharArray())[0]),
                int.Parse(waferColorRange.Split(rangeAnchor.ToCharArray())[3].Split(rangeSeparator.ToCharArray())[1]),
                int.Parse(waferColorRange.Split(rangeAnchor.ToCharArray())[3].Split(rangeSeparator.ToCharArray())[2]),
                int.Parse(waferColorRange.Split(rangeAnchor.ToCharArray())[3].Split(rangeSeparator.ToCharArray())[3])
                );

            // bool.Parse accepts the "True" or "False" that bool.ToString writes.
            this.showInLegend = bool.Parse(waferColorRange.Split(rangeAnchor.ToCharArray())[4]);
        }

        /// <summary>
        /// Converts this instance to string.
        /// </summary>
        /// <returns>String value of the instance (format: ValueFrom|ValueTo[ColorOneIn_ARGB]|ColorTwoIn_ARGB|showInLegend|)</returns>
        public override String ToString()
        {
            // For example, a range from 0 to 10, opaque red to transparent black, shown in the
            // legend, gives "0|10|255;255;0;0|0;0;0;0|True|". The numbers use the current culture,
            // as does the parsing.
            return
                value1.ToString() + rangeAnchor +
                value2.ToString() + rangeAnchor +
                color1.A.ToString() + rangeSeparator +
                color1.R.ToString() + rangeSeparator +
                color1.G.ToString() + rangeSeparator +
                color1.B.ToString() + rangeAnchor +
                color2.A.ToString() + rangeSeparator +
                color2.R.ToString() + rangeSeparator +
                color2.G.ToString() + rangeSeparator +
                color2.B.ToString() + rangeAnchor +
                showInLegend.ToString() + rangeAnchor;
        }
    }
}
