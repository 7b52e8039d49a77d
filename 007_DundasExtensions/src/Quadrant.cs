using System.Drawing.Drawing2D;
using System.Drawing.Design;
using Dundas.Charting.WinControl;
using System.Diagnostics.CodeAnalysis;

namespace Dundas.Extensions
{
    /// <summary>
    /// Quadrant for the label anchor
    /// </summary>
    public enum Quadrant
    {
        /// <summary>
        /// Southeast
        /// </summary>
        Southeast,
        /// <summary>
        /// Southwest
        /// </summary>
        Southwest,
        /// <summary>
        /// Northwest
        /// </summary>
        Northwest,
        /// <summary>
        /// Northeast
        /// </summary>
        Northeast,
        /// <summary>
        /// East
        /// </summary>
        East,
        /// <summary>
        /// West
        /// </summary>
        West
    }
}
