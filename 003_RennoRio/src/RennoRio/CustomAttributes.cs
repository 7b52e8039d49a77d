/*
 * Turns a chart type name into a settings object bound to a chart and one of its series. GetObject
 * maps each built-in name to its own settings class and returns null for built-in types that have
 * none. For any other name it loads the assembly path that Utility.getFiles gives for the name,
 * finds the settings class declared there and constructs it with the same chart and series. Names
 * are matched exactly and in their trailing-100 form, the same form the chart type list shows on
 * its rows.
 */
using System;
using System.Windows;
using System.Xml.Serialization;
using AF = System.Reflection.TypeAttributes;
using System.Drawing;

namespace RennoRio
{
    class CustomAttributesHelper
    {
        Dundas.Charting.WinControl.Chart chartObj;
        Dundas.Charting.WinControl.Series selectedSeries;
        /// <summary>
        /// Both references are kept and passed unchanged to every settings object that GetObject
        /// creates.
        /// </summary>
        public CustomAttributesHelper(Dundas.Charting.WinControl.Chart chartObj, Dundas.Charting.WinControl.Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
        }
        /// <summary>
        /// Returns null both for built-in types without settings and for any failure in the add-in
        /// path, so the caller cannot tell those cases apart from the result alone.
        /// </summary>
        public object GetObject(string type)
        {
            switch (type)
            {
                case "Point":
                    return new PointCustomAttributes(chartObj, selectedSeries);
                case "FastPoint":
                    return null;
                case "Bubble":
                    return new BubbleCustomAttributes(chartObj, selectedSeries);
                case "Line":

                    return new LineCustomAttributes(chartObj, selectedSeries);
                case "Spline":
                    return new SplineCustomAttributes(chartObj, selectedSeries);
                case "StepLine":

                    return new StepLineCustomAttributes(chartObj, selectedSeries);
                case "FastLine":
                    return null;
                case "Bar":
                    return new BarCustomAttributes(chartObj, selectedSeries);
                case "StackedBar":
                    return new StackedBarCustomAttributes(chartObj, selectedSeries);
                case "StackedBar100":
                    return new StackedBar100CustomAttributes(chartObj, selectedSeries);

                case "Column":
                    return new ColumnCustomAttributes(chartObj, selectedSeries);
                case "StackedColumn":
                    return new StackedColumnCustomAttributes(chartObj, selectedSeries);
                case "StackedColumn100":
                    return new StackedColumn100CustomAttributes(chartObj,selectedSeries);

                case "Area":
                    return new AreaCustomAttributes(chartObj, selectedSeries);
                case "SplineArea":
                    return new SplineAreaCustomAttributes(chartObj, selectedSeries);
                // Stacked area and 100% stacked area, like the other null cases in this switch,
                // have no settings object.
                case "StackedArea":
                    return null;
                case "StackedArea100":
                    return null;
                case "Pie":
                    return new PieCustomAttributes(chartObj, selectedSeries); 
                case "Doughnut":
                    return new DoughnutCustomAttributes(chartObj, selectedSeries);

                case "Stock":
                    return new StockCustomAttributes(chartObj, selectedSeries); 
                case "CandleStick":
                    return new CandleStickCustomAttributes(chartObj, selectedSeries); 

                case "Range":
                    return new RangeCustomAttributes(chartObj, selectedSeries); 
                case "SplineRange":
                    return new SplineRangeCustomAttributes(chartObj, selectedSeries); 
                case "Gantt":
                    return new GanttCustomAttributes(chartObj, selectedSeries); 
                case "RangeColumn":
                    return new RangeColumnCustomAttributes(chartObj, selectedSeries); 
                case "Radar":
                    return new RadarCustomAttributes(chartObj, selectedSeries); 
                case "Rose":
                    return new RoseCustomAttributes(chartObj, selectedSeries); 
                case "Polar":
                    return new PolarCustomAttributes(chartObj, selectedSeries); 
                case "ErrorBar":
                    return null;
                case "BoxPlot":
                    return null;
                case "Renko":
                    return null;
                case "ThreeLineBreak":
                    return null;
                case "Kagi":
                    return null;
                case "PointAndFigure":
                    return null;
                case "Funnel":
                    return new FunnelCustomAttributes(chartObj, selectedSeries); 
                case "Pyramid":
                    return new PyramidCustomAttributes(chartObj, selectedSeries); 

                // Any other name, including a 100% form such as 100%StackedBar, is treated as an
                // add-in chart type.
                default:
                    try
                    {
                        object obj = null;
                        System.Reflection.Assembly myDLLAssembly = null;
                        // If getFiles, LoadFrom or GetTypes throws, the catch below returns null.
                        myDLLAssembly = System.Reflection.Assembly.LoadFrom(new Utility().getFiles(type));
                        Type[] exportedTypes = myDLLAssembly.GetTypes();
                        Type ct = null;
                        // GetTypes lists every type in the assembly, not only the public ones. The
                        // base class is matched by its simple Name, so it is the add-in's own
                        // class called CustomAttributes in any namespace, not necessarily the
                        // class declared below.
                        foreach(Type t in exportedTypes)
                        {
                            if (t.Name == "CustomAttributes")
                            {
                                ct = t;
                                break;
                            }
                        }
                        if (ct != null)
                        {
                            Type myType = null;
                            // The first type in GetTypes order that derives from that base,
                            // directly or through other classes, is chosen. It needs a public
                            // constructor taking (Chart, Series); otherwise obj stays null and
                            // null is returned.
                            foreach (Type exportedType in exportedTypes)
                            {
                                if (exportedType.IsSubclassOf(ct))
                                {
                                    myType = exportedType;
                                    break;
                                }
                            }
                            if (myType != null)
                            {
                                System.Reflection.ConstructorInfo ci = myType.GetConstructor(new Type[] { typeof(Dundas.Charting.WinControl.Chart), typeof(Dundas.Charting.WinControl.Series) });
                                if (ci != null)
                                {
                                    obj = ci.Invoke(new object[] {chartObj,selectedSeries});
                                }
                            }
                        }
                       
                       return obj;
                    }
                    catch
                    {
                        return null;
                    }
                    
            }
        }

    }
    /// <summary>
    /// Settings base that holds a chart and a series. The parameterless constructor leaves both
    /// fields null.
    /// </summary>
    class CustomAttributes
    {
        Dundas.Charting.WinControl.Chart chartObj;
        Dundas.Charting.WinControl.Series selectedSeries;

        public CustomAttributes()
        {
        }
        public CustomAttributes(Dundas.Charting.WinControl.Chart chartObj, Dundas.Charting.WinControl.Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
        }
       
    }
}
