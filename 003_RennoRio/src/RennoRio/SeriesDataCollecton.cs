/*
 * The rows that the data window's grid shows. SeriesDataCollecton keeps one DataCollection slot per
 * chart series; a DataCollection holds one Data row per point of its series; a Data row reads and
 * writes its DataPoint directly, so an edited cell changes the point at once.
 */
using System;
using System.ComponentModel;
using Dundas.Charting.WinControl;

namespace RennoRio
{
    /// <summary>
    /// Slots start empty (null) until the data window fills them from getSeriesData.
    /// </summary>
    public class SeriesDataCollecton
    {
        public DataCollection[] SeriesData;

        public SeriesDataCollecton(int count)
        {
            SeriesData = new DataCollection[count];
        }

        public DataCollection getSeriesData(Series series)
        {
            return new DataCollection(series);
        }
    }

    /// <summary>
    /// The rows are a BindingList, so that the grid lets them be edited (Mono's grid keeps the
    /// cells of a plain list read-only).
    /// </summary>
    public class DataCollection
    {
        public BindingList<Data> points = new BindingList<Data>();

        public DataCollection(Series series)
        {
            foreach (DataPoint point in series.Points)
            {
                points.Add(new Data(point));
            }
        }

        /// <summary>
        /// The grid's data source: its columns are the public properties of Data.
        /// </summary>
        public object getObject()
        {
            return points;
        }
    }

    /// <summary>
    /// One grid row. Y values past the series' YValuesPerPoint read as 0 and ignore writes; the
    /// data window hides those columns.
    /// </summary>
    public class Data
    {
        private DataPoint point;

        public Data(DataPoint point)
        {
            this.point = point;
        }

        public double XValue
        {
            get { return point.XValue; }
            set { point.XValue = value; }
        }

        /// <summary>
        /// The X value read as a date (OLE automation day number), as date X values are stored. A
        /// numeric X value past the date range reads as DateTime.MinValue: the data window hides
        /// this column for numeric X values.
        /// </summary>
        public DateTime XDateTime
        {
            get { return point.XValue > -657435.0 && point.XValue < 2958466.0 ? DateTime.FromOADate(point.XValue) : DateTime.MinValue; }
            set { point.XValue = value.ToOADate(); }
        }

        public double YValue
        {
            get { return getY(0); }
            set { setY(0, value); }
        }

        public double Y2Value
        {
            get { return getY(1); }
            set { setY(1, value); }
        }

        public double Y3Value
        {
            get { return getY(2); }
            set { setY(2, value); }
        }

        public double Y4Value
        {
            get { return getY(3); }
            set { setY(3, value); }
        }

        public string AxisLabel
        {
            get { return point.AxisLabel; }
            set { point.AxisLabel = value; }
        }

        private double getY(int index)
        {
            return index < point.YValues.Length ? point.YValues[index] : 0;
        }

        private void setY(int index, double value)
        {
            if (index < point.YValues.Length)
                point.YValues[index] = value;
        }
    }
}
