/*
 * One row of a series editor: a label with the series name, a chart area dropdown, a chart type
 * dropdown and a Delete Series box that the owner reads through the public fields. Each row gets
 * the chart and an array of rows, and compatibility comes from that array: an area's type is the
 * SeriesType of the first row whose series sits in it, or None when none does. A series may join
 * an area whose type equals its own or is None. After any committed change, every row in the array
 * has its area list rebuilt from the chart, so moves and new areas show up everywhere.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Charting.WinControl;

namespace RennoRio
{
    public partial class BindingList : UserControl
    {
        /// <summary>
        /// The series this row edits; both handlers change its ChartArea or Type directly.
        /// </summary>
        public Dundas.Charting.WinControl.Series series;
        /// <summary>
        /// Held by reference, so rows built with the same array see each other's current series;
        /// getChartAreaType and containsSeries read only this array, not the chart's series
        /// collection.
        /// </summary>
        private BindingList[] otherSeries;
        private Dundas.Charting.WinControl.Chart chartObj;

        /// <summary>
        /// Leaves series, otherSeries and chartObj null; the Load handler dereferences series, so
        /// it must be assigned before the control loads.
        /// </summary>
        public BindingList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the arguments and builds the controls; within this class chartArea's items
        /// are set only by the refresh loops in the handlers.
        /// </summary>
        public BindingList(Dundas.Charting.WinControl.Series series, BindingList[] otherSeries,Dundas.Charting.WinControl.Chart chart)
        {
            chartObj = chart;
            //Create a new control from data
            this.series = series;
            this.otherSeries = otherSeries;
            InitializeComponent();
            
        }

        /// <summary>
        /// With DropDownList style, assigning Text selects the matching item when the list holds
        /// one.
        /// </summary>
        private void BindingList_Load(object sender, EventArgs e)
        {
            seriesName.Text = series.Name;
            Utility util = new Utility();

            chartType.Text = series.Type.ToString();
            //Events defines interaction of controls. Enable them after loading
            chartArea.Text = series.ChartArea;

            chartType.SelectionChangeCommitted += new EventHandler(chartType_SelectionChangeCommitted);
            chartArea.SelectionChangeCommitted += new EventHandler(chartArea_SelectionChangeCommitted);
        }

        /// <summary>
        /// Moves the series to the area the user picked. "New Area" is the entry
        /// getPossibleChartAreas always appends, and it yields a fresh uniquely named area. For a
        /// real area, its current type is compared with the series' type; if they differ, the
        /// series goes to a fresh area and the dropdown shows that new name.
        /// </summary>
        private void chartArea_SelectionChangeCommitted(object sender, EventArgs e)
        {
            
            Utility util = new Utility();
            string name = "";
            if (chartArea.Text.Equals("New Area"))
            {
                name = util.getUniqueChartAreaName(chartObj);
                chartObj.ChartAreas.Add(name);
                series.ChartArea = name;
            }
            else
            {
                Utility.SeriesType seriesType = util.getSeriesType(series.ChartType);
                // Example: picking an area whose first listed series has a different SeriesType
                // sends this series to a new area instead of mixing types; an empty area reports
                // None and always accepts.
                Utility.SeriesType chartAreaType = getChartAreaType(chartArea.Text, otherSeries);
                if (chartAreaType == seriesType || chartAreaType == Utility.SeriesType.None)
                {
                    series.ChartArea = chartArea.Text;
                }
                else
                {
                    name = util.getUniqueChartAreaName(chartObj);
                    chartObj.ChartAreas.Add(name);
                    chartArea.Text = name;
                    series.ChartArea = name;
                }
                


            }
            //Remove unused chart area
            ChartAreaCollection oldCharts = new ChartAreaCollection();
            foreach (BindingList item in otherSeries)
            {
                if (!containsSeries(item.series.ChartArea,otherSeries))
                {
                    oldCharts.Add(item.series.ChartArea);
                }
            }
            foreach (string item in oldCharts)
            {
                chartObj.ChartAreas.Remove(item);
            }


            // Rebuilds every row's list, not just this one, because a move changes which areas are
            // empty or typed for all series. Replacing DataSource can change the selection, so
            // Text is then set back to each series' actual area.
            foreach (BindingList item in otherSeries)
            {
                item.chartArea.DataSource = getPossibleChartAreas(item.series);
                item.chartArea.Text = item.series.ChartArea;
            }

        }

        /// <summary>
        /// Maps the chosen text to the SeriesChartType of the same name; text that matches no case
        /// leaves Type as it was, and the area check below still runs.
        /// </summary>
        private void chartType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string chartTypeString = chartType.Text;
            switch(chartTypeString){
                
                case "Area":          
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.Area;
                            break;
                case "Bar":            
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.Bar;
                            break;
                case "BoxPlot":     
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.BoxPlot;
                            break;
                case "Bubble":         
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.Bubble;
                            break;
                case "CandleStick":        
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.CandleStick;
                            break;
                case "Column":         
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                            break;
                case "Doughnut":   
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.Doughnut;
                            break;
                case "ErrorBar":   
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.ErrorBar;
                            break;
                case "FastLine":    
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.FastLine;
                            break;
                case "FastPoint": 
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.FastPoint;
                            break;
                case "Funnel":    
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.Funnel;
                            break;
                case "Gantt":  
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.Gantt;
                            break;
                case "Kagi":    
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.Kagi;
                            break;
                case "Line":    
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.Line;
                            break;
                case "Pie":  
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.Pie;
                            break;
                case "Point":  
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.Point;
                            break;
                case "PointAndFigure": 
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.PointAndFigure;
                            break;
                case "Polar": 
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.Polar;
                            break;
                case "Pyramid":  
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.Pyramid;
                            break;
                case "Radar": 
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.Radar;
                            break;
                case "Rose":  
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.Rose;
                            break;
                case "Range": 
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.Range;
                            break;
                case "RangeColumn":  
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.RangeColumn;
                            break;
                case "Renko":  
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.Renko;
                            break;
                case "Spline":    
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.Spline;
                            break;
                case "SplineArea":    
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.SplineArea;
                            break;
                case "SplineRange":    
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.SplineRange;
                            break;
                case "StackedArea":   
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.StackedArea;
                            break;
                case "StackedArea100":   
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.StackedArea100;
                            break;
                case "StackedBar":    
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.StackedBar;
                            break;
                case "StackedBar100":    
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.StackedBar100;
                            break;
                case "StackedColumn":    
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.StackedColumn;
                            break;
                case "StackedColumn100":    
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.StackedColumn100;
                            break;
                case "StepLine":    
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.StepLine;
                            break;
                case "Stock":  
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.Stock;
                            break;
                case "ThreeLineBreak":  
                            series.Type = Dundas.Charting.WinControl.SeriesChartType.ThreeLineBreak;
                            break;
            }

            // Tests whether the old area still fits the new type. The series first moves into a
            // temporary area so that, if this row is in otherSeries, its own new type does not
            // decide the old area's type. If the old area then reports the series' type or None,
            // the series goes back and the temporary area is removed; otherwise it stays in the
            // new area.
            string oldChartArea =series.ChartArea;
            Utility util = new Utility();
            string newChartArea = util.getUniqueChartAreaName(chartObj);
            chartObj.ChartAreas.Add(newChartArea);
            
            series.ChartArea = newChartArea;
            Utility.SeriesType chartAreaType = getChartAreaType(chartObj.ChartAreas[oldChartArea].Name, otherSeries);
            Utility.SeriesType seriesType = util.getSeriesType(series.ChartType);
            // Example: a series alone in its area always returns, since the area reads None
            // without it; with another series of a different SeriesType there, it stays in the new
            // area.
            if (chartAreaType == seriesType || chartAreaType == Utility.SeriesType.None)
            {
                series.ChartArea = oldChartArea;
                chartObj.ChartAreas.Remove(chartObj.ChartAreas[newChartArea]);
                
            }

            // Same refresh as after an area change, since a new area may now exist.
            foreach (BindingList item in otherSeries)
            {
                item.chartArea.DataSource = getPossibleChartAreas(item.series);
                item.chartArea.Text = item.series.ChartArea;
            }
            

        }

        /// <summary>
        /// Lists by name every chart area the given series could join, ones whose type equals the
        /// series' SeriesType or is None, then appends "New Area" last. Example: with area A
        /// holding a series of the same type and B empty, the list is A, B, New Area; an area of
        /// another type is left out.
        /// </summary>
        public ChartAreaCollection getPossibleChartAreas(Dundas.Charting.WinControl.Series ser)
        {
            Utility util = new Utility();
            //Find out which chart areas are suitable for certain series type
            ChartAreaCollection charts = new ChartAreaCollection();
            foreach (Dundas.Charting.WinControl.ChartArea item in chartObj.ChartAreas)
            {
                Utility.SeriesType seriesType = util.getSeriesType(ser.ChartType);
                if (getChartAreaType(item.Name, otherSeries) == seriesType || getChartAreaType(item.Name, otherSeries) == Utility.SeriesType.None)
                {
                    charts.Add(item.Name);
                }
            }
            charts.Add("New Area");
            return charts;
        }

        /// <summary>
        /// True as soon as any row's series has exactly this area name, compared case-sensitively;
        /// an empty list gives false.
        /// </summary>
        public bool containsSeries(string chartAreaName, BindingList[] list)
        {
            foreach (BindingList item in list)
            {
                if (item.series.ChartArea.Equals(chartAreaName))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the SeriesType of the first row in array order whose series is in the named
        /// area, so later rows there are never looked at; no match or an empty list gives None.
        /// </summary>
        private Utility.SeriesType getChartAreaType(string chartArea, BindingList[] list)
        {
            Utility util = new Utility();
            foreach (BindingList item in list)
            {
                if (item.series.ChartArea.Equals(chartArea))
                {
                        return util.getSeriesType(item.series.ChartType);
                }
            }
            return Utility.SeriesType.None;
        }
    }
}
