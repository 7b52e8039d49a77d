/*
 * Holds one outside label of a pie slice: the data point index, the slice's outer edge point and
 * the label angle, all set by the constructor and writable afterwards. Items sort through
 * CompareTo. It compares angles first, after each is reduced below 360. When those reduced angles
 * match, a tie rule on the raw angles applies, and then the data point index decides. Sorting a
 * list of these items therefore orders the labels by their position around the pie, with ties kept
 * in a fixed order.
 */
using System;
using System.Drawing;

namespace Dundas.Extensions
{
    /// <summary>
    /// Implements an item that is used for holding external label on a DataPoint.
    /// </summary>
    public class ExternalLabelItem : IComparable
    {
        #region Fields

        // Index of the data point associated with the label
        private int dataPointIndex;
        // The edge of the Pie slice
        private PointF sliceEdge;
        // The angle of the label
        float angle;

        #endregion // Fields

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ExternalLabelItem"/> class.
        /// </summary>
        /// <param name="angle">The angle of the label.</param>
        /// <param name="index">Index of the data point associated with the label.</param>
        /// <param name="sliceEdge">The edge of the Pie slice.</param>
        public ExternalLabelItem(float angle, int index, PointF sliceEdge)
        {
            this.Angle = angle;
            this.DataPointIndex = index;
            this.SliceEdge = sliceEdge;
        }

        #endregion // Constructor

        #region Properties

        /// <summary>
        /// Gets or sets the index of the data point.
        /// </summary>
        /// <value>The index of the data point.</value>
        public int DataPointIndex
        {
            get { return this.dataPointIndex; }
            set { this.dataPointIndex = value; }
        }

        /// <summary>
        /// Gets or sets the slice edge.
        /// </summary>
        /// <value>The slice edge.</value>
        public PointF SliceEdge
        {
            get { return this.sliceEdge; }
            set { this.sliceEdge = value; }
        }

        /// <summary>
        /// Gets or sets the angle.
        /// </summary>
        /// <value>The angle.</value>
        public float Angle
        {
            get { return this.angle; }
            set { this.angle = value; }
        }

        #endregion // Properties

        #region IComparable Interface

        /// <summary>
        /// Compare method.
        /// </summary>
        /// <param name="obj">Comparing object.</param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            if (obj is ExternalLabelItem)
            {
                ExternalLabelItem thatObj = (ExternalLabelItem)obj;

                float thatAngle = thatObj.Angle;
                float thisAngle = this.Angle;
                // Whole turns are taken off working copies, so the stored Angle never changes. For
                // example, 370 and 10 both compare as 10. Angles already below 360, negative ones
                // included, pass through unchanged.
                while (thisAngle >= 360)
                {
                    thisAngle -= 360;
                }
                while (thatAngle >= 360)
                {
                    thatAngle -= 360;
                }
                int result = thisAngle.CompareTo(thatAngle);
                if (result == 0)
                {
                    // When the reduced angles tie and the other item's raw angle is larger, this
                    // item sorts after it. For example, this 10 against that 370 returns 1.
                    // Otherwise the data point indexes decide the order.
                    if (thatObj.Angle > this.Angle)
                        return 1;
                    if (thatObj.Angle < this.Angle)
                        return -1;

                    return this.DataPointIndex.CompareTo(thatObj.DataPointIndex);
                }
                return result;
            }
            // Any argument that is not an ExternalLabelItem, null included, throws here instead of
            // being compared.
            throw new ArgumentException("Object is not a ExternalLabelItem");
        }

        #endregion // IComparable Interface
    }
}
