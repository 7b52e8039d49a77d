/*
 * Lets the user drag a series onto another chart area by pressing on one of its data points and
 * releasing over the target. On press the chart areas' properties are saved to a memory stream and
 * each area able to take the series gets a dashed black border. Releasing over a compatible area
 * moves the series there; the saved stream is then reloaded to remove the borders, as it also is
 * when the pointer leaves mid-drag. Each call to enable adds another subscription.
 */
using System;
using Dundas.Charting.WinControl;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace RennoRio
{
    class SeriesSelection
    {
        private Dundas.Charting.WinControl.Chart chart1;
        /// <summary>
        /// Snapshot of chart area properties taken at each press on a data point; null until the
        /// first such press.
        /// </summary>
        private MemoryStream savedChartarea;
        private Dundas.Charting.WinControl.Series draggedSeries;
        /// <summary>
        /// Set by a press on a data point and cleared by a left release over a chart area; only the
        /// leave handler reads it.
        /// </summary>
        private bool mouseDown = false;

        /// <summary>
        /// Constructor for the SeriesSelection class. It takes a Chart object as a parameter. 
        /// 
        /// SeriesSelection intercepts mouse events on the chart area of the associated chart, allowing
        /// the user to move the selected series from one chart area to another, which results in creation
        /// of a combination chart.
        /// </summary>
        /// <param name="chart">A Chart object</param>
        public SeriesSelection(Dundas.Charting.WinControl.Chart chart)
        {
            this.chart1 = chart;
        }

        /// <summary>
        /// Enables the series selection functionality of the associated chart.
        /// </summary>
        public void enable()
        {
            chart1.MouseDown += new MouseEventHandler(chart1_MouseDown);
            chart1.MouseUp += new MouseEventHandler(chart1_MouseUp);
            chart1.MouseLeave += new EventHandler(chart1_MouseLeave);
        }

        /// <summary>
        /// Disables the series selection functionality of the associated chart.
        /// </summary>
        public void disable()
        {
            // Removing a new delegate works because delegates with the same target and method
            // compare equal, so each call drops one earlier subscription.
            chart1.MouseDown -= new MouseEventHandler(chart1_MouseDown);
            chart1.MouseUp -= new MouseEventHandler(chart1_MouseUp);
            chart1.MouseLeave -= new EventHandler(chart1_MouseLeave);
        }

        protected void chart1_MouseLeave(object sender, EventArgs e)
        {
            //If the mouse is leaving the chart area while it is being dragged, reset the chart
            //back to its original state
            if (mouseDown)
            {
                // Rewinds the stream, which a load may have read to its end, and limits loading to chart area
                // content so only the saved area properties come back.
                savedChartarea.Position = 0;
                chart1.Serializer.SerializableContent = "ChartArea.*";
                chart1.Serializer.Load(savedChartarea);
                chart1.Serializer.SerializableContent = "*.*";
            }
        }

        protected void chart1_MouseUp(object sender, MouseEventArgs e)
        {
            //If the user is dragging, check to see if the mouse is moved over an area - if so, move the selected
            //series to the target chart area.
            if (e.Button == MouseButtons.Left)
            {
                Dundas.Charting.WinControl.HitTestResult hit = chart1.HitTest(e.X, e.Y);
                
                if (hit.ChartArea != null && draggedSeries!=null)
                {
                    Utility util = new Utility();
                    Utility.SeriesType chartAreaType = util.getChartAreaType(hit.ChartArea, chart1.Series);
                    Utility.SeriesType seriesType = util.getSeriesType(draggedSeries.ChartType);
                    
                    // None means no series is in the area yet, so any series fits; otherwise types
                    // must match, and an incompatible drop leaves the series where it was.
                    if (chartAreaType == Utility.SeriesType.None || (chartAreaType == seriesType))
                    {
                        draggedSeries.ChartArea = hit.ChartArea.Name;
                        savedChartarea.Position = 0;
                    }
                    mouseDown = false;
                    draggedSeries = null;

                    //Reset chart area
                    savedChartarea.Position = 0;
                    // Reloading only chart area content clears the dashed borders set at press;
                    // the series' new ChartArea is not part of what this filter loads.
                    chart1.Serializer.SerializableContent = "ChartArea.*";
                    chart1.Serializer.Load(savedChartarea);
                    chart1.Serializer.SerializableContent = "*.*";

                    chart1.Cursor = Cursors.Default;
                }
            }
        }

        protected void chart1_MouseDown(object sender, MouseEventArgs e)
        {

            //Save the state of the chart area when the user initiates dragging,
            //mark all chart areas that can accept the dragged series


            if (e.Button == MouseButtons.Left)
            {
                Dundas.Charting.WinControl.HitTestResult hit = chart1.HitTest(e.X, e.Y);
                

                if (hit.Object is DataPoint)
                {
                    chart1.Cursor = Cursors.Hand;
                    draggedSeries = hit.Series;
                    // The snapshot is taken before any border changes, so the reload brings back
                    // the original borders; the filter is then set back to all content so other
                    // serialization is not limited to chart areas.
                    chart1.Serializer.SerializableContent = "ChartArea.*";
                    savedChartarea = new MemoryStream();
                    chart1.Serializer.Save(savedChartarea);
                    chart1.Serializer.SerializableContent = "*.*";
                    

                    foreach (ChartArea item in chart1.ChartAreas)
                    {
                        Utility util = new Utility();
                        Utility.SeriesType chartAreaType = util.getChartAreaType(item , chart1.Series);
                        Utility.SeriesType seriesType = util.getSeriesType(hit.Series.ChartType);
                        
                        // Example: with one empty area and one holding a series of the same
                        // SeriesType, both get the dashed border; an area of another type keeps
                        // its own.
                        if (chartAreaType == Utility.SeriesType.None || (chartAreaType == seriesType) )
                        {
                            item.BorderStyle = ChartDashStyle.Dash;
                            item.BorderWidth = 2;
                            item.BorderColor = Color.Black;
                        } 
                    }
                    mouseDown = true;
                }
            }
               
        }
    }
}
