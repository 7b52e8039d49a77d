/*
 * Supplies the chart wizard with shared helpers that work on a chart control passed in by the
 * caller. Name generators count upward from a fixed prefix until the chart's series, area or
 * annotation collection reports no match. Plug-in loading scans the addons folder beside the
 * executable and loads each DLL. From each it takes the first constructible exported type
 * implementing IChartType and registers it in the chart's type registry, unless that name is
 * already there. getSeriesType relies on that registration to sort a chart type into a layout
 * group, and getChartAreaType applies it to the first series on an area; the rest reset or align
 * axis intervals, compare fonts and fill series with random sample data.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;
using System.Reflection;
using System.Collections.Specialized;
using System.Drawing;

namespace RennoRio
{
    /// <summary>
    /// Holds no state that the helpers read except removeCollection, so any instance gives the same
    /// results.
    /// </summary>
    class Utility
    {
        /// <summary>
        /// Layout groups returned by getSeriesType; None is only produced by getChartAreaType when
        /// no series sits on the area.
        /// </summary>
        public enum SeriesType { Horizontal, Vertical, Circular, None };
        //List of Series that we wish to remove plugins
        public RemoveCollection removeCollection = new RemoveCollection();
        public Utility()
        {
        }

        /// <summary>
        /// This method determines wether there exists a series that is assigned to a specific chartarea.
        /// </summary>
        /// <param name="chartAreaName">chartareaname</param>
        /// <param name="seriesCollection">Series Collection of the Chart</param>
        /// <returns></returns>
        public bool containsSeries(string chartAreaName, SeriesCollection seriesCollection)
        {
            // Each series' area name is compared with Equals, so matching is exact and
            // case-sensitive; an empty collection returns false.
            foreach (Series ser in seriesCollection)
            {
                if (ser.ChartArea.Equals(chartAreaName))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Generates a Unique Series Name to add to the chart
        /// </summary>
        /// <param name="chart1">Chart called in</param>
        /// <returns></returns>
        public string getUniqueSeriesName(Chart chart1)
        {
            // Counting starts at 1, so an empty chart gets Series1; with Series1 and Series2
            // present the loop returns Series3. GetIndex returning -1 means no series has that
            // name.
            int i = 1;
            while (true)
            {
                string tempName = "Series" + i;
                if (chart1.Series.GetIndex(tempName) == -1)
                    return tempName;
                i++;
            }
        }

        /// <summary>
        /// checks if the series is indexed
        /// </summary>
        /// <param name="ser">series to check on</param>
        /// <returns></returns>
        public bool isIndexed(Series ser)
        {
            // Returns true only when every point's X value is exactly 0, so an empty series also
            // counts as indexed; a single point with X of 2 makes it false.
            foreach (DataPoint point in ser.Points)
            {
                if (point.XValue != 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Generates a unique TargetLine Name to add to the chart
        /// </summary>
        /// <param name="chart1">Chart called in</param>
        /// <returns>TargetLine#</returns>
        public string getUniqueTargetLineName(Chart chart1)
        {
            // Same counting scheme as the series name, but checked against annotations with
            // FindByName, where null means the name is free.
            int i = 1;
            
            while (true)
            {
                string tempName = "TargetLine" + i;
                if (chart1.Annotations.FindByName(tempName) == null)
                {
                    return tempName;
                }
                i++;
            }
        }

        /// <summary>
        /// Uses the caller's prefix, so with Arrow1 present getUniqueName("Arrow", chart) returns
        /// Arrow2; only the annotation collection is checked, so the result may still match a
        /// series or area name.
        /// </summary>
        public string getUniqueName(string Name,Chart chart1)
        {
            int i = 1;

            while (true)
            {
                string tempName = Name + i;
                if (chart1.Annotations.FindByName(tempName) == null)
                {
                    return tempName;
                }
                i++;
            }
        }
        /// <summary>
        /// Generates a unique ChartArea Name to add to the chart
        /// </summary>
        /// <param name="chart1">Chart called in</param>
        /// <returns>Area#</returns>
        public string getUniqueChartAreaName(Chart chart1)
        {
            // Starts at 0, unlike the series generator, so the first free area name is Area0.
            int i = 0;
            while (true)
            {
                string tempName = "Area" + i;
                if (chart1.ChartAreas.GetIndex(tempName) == -1)
                    return tempName;
                i++;
            }
        }

        /// <summary>
        /// Generates a unique ErrorBar Series Name to add to the chart
        /// </summary>
        /// <param name="chart1">Chart called in</param>
        /// <returns>ErrorSeries#</returns>
        public string getUniqueErrorSeriesName(Chart chart1)
        {
            // Also starts at 0 and is checked against the series collection, so ErrorBar names
            // never match an existing series.
            int i = 0;
            while (true)
            {
                string tempName = "ErrorBar" + i;
                if (chart1.Series.GetIndex(tempName) == -1)
                    return tempName;
                i++;
            }
        }
        /// <summary>
        /// Returns the Chart Registry from the Chart
        /// </summary>
        /// <param name="chart1">Chart called in</param>
        /// <returns></returns>
        public ChartTypeRegistry GetChartRegistry(Chart chart1)
        {
            // The registry is obtained as a service of the chart control, the same way
            // RegisterChartTypes gets it.
            return (ChartTypeRegistry)chart1.GetService(typeof(ChartTypeRegistry));
        }

        
        /// <summary>
        /// This Method loads and sets-up the Identity of the Charting Control with regards to the dlls contained in the /addons folder.
        /// </summary>
        /// <param name="chart1">Chart Control used in the Wizard</param>
        public void RegisterChartTypes(Chart chart1)
        {
            //get the registry for the Chart Control.
            ChartTypeRegistry registry = (ChartTypeRegistry)chart1.GetService(typeof(ChartTypeRegistry));

            //gets all the files of the /addons folders.
            ArrayList files = getFiles();

            // getFiles returns null when the addons folder is missing, which skips registration;
            // an existing but empty folder gives an empty list with the same effect.
            if (files != null)
            {
                foreach (string file in files)
                {
                    //gets the iChartType from the addons .dll.
                    IChartType iChartType = GetChartTypes(file);
                    // A DLL with no constructible chart type yields null and is passed over
                    // silently; exceptions raised while loading it in GetChartTypes occur outside
                    // the try below and reach the caller.
                    if (iChartType != null)
                    {
                        try
                        {
                            Type type = typeof(ChartTypeRegistry);
                            // The list of registered names is read through a non-public registry
                            // method found by reflection; if the lookup fails, method is null and
                            // the Invoke throws into the catch.
                            MethodInfo method = type.GetMethod("GetRegisteredChartTypes", BindingFlags.NonPublic | BindingFlags.Instance);
                            StringCollection registeredChartTypes = (StringCollection)method.Invoke(registry, null);
                            // A name already present is left in place, so calling this again on
                            // the same chart, or loading a plug-in whose name matches a built-in
                            // type, keeps the existing entry.
                            if (!registeredChartTypes.Contains(iChartType.Name))
                            {
                                //checks if there exists a registered chartType by the same name.  If not it continues.
                                registry.Register(iChartType.Name, iChartType.GetType());
                            }
                        }
                        catch
                        {
                            //debug...  This error could be thrown for a number of reasons.  Could find the file but didnt have the correct method.  Could not be a plugin dll.  Not sure how to debug this.
                            DialogBox db = new DialogBox(DialogBox.DialogType.Custom);
                            // Any failure in this block, from reflection or from Register, shows
                            // the same message once per failing file and then moves on to the next
                            // file.
                            db.customErrorText = "Unable to load custom chart types";
                            db.ShowDialog();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// returns filename of dll that matches the chartType
        /// </summary>
        /// <param name="ChartType">Chart Type such as ErrorBar</param>
        /// <returns></returns>
        public string getFiles(string ChartType)
        {
            // Each call loads every addon DLL through GetChartTypes to inspect its chart type.
            getFiles();
            foreach (string filename in getFiles() ?? new ArrayList())
            {
                IChartType ict = GetChartTypes(filename);
                
                if (ict != null)
                {
                    
                    // Matches on the plug-in's class name, not iChartType.Name; since Contains
                    // covers Equals, "ErrorBar" would match a class named ErrorBarChart, and the
                    // first matching file in directory order wins.
                    if (ict.GetType().Name.Equals(ChartType)||ict.GetType().Name.Contains(ChartType))
                    {
                        return filename;
                    }
                }
            }
            // Sentinel text returned when no file matches or the folder is missing; callers must
            // compare against it rather than null.
            return "FILENOTFOUND";
        }
        /// <summary>
        /// Gets the list of Addon dlls located in the /addons folder
        /// </summary>
        /// <returns>ArrayList of filenames</returns>
        public ArrayList getFiles()
        {
            ArrayList dlls = new ArrayList();

            //select files in the startuppath of the Chart Wiz exe and find the addons.
            string PluginsDir = Path.Combine(System.Windows.Forms.Application.StartupPath, "addons");

            //Set files to  get the list of all Files ending in .DLL
            if (Directory.Exists(PluginsDir))
            {
                // Paths come back in full because PluginsDir is built from the application's
                // startup path.
                string[] files = Directory.GetFiles(PluginsDir, "*.dll");

                foreach (string file in files)
                {
                    // Any path containing the chart control's own library name is excluded so that
                    // assembly is not loaded as a plug-in.
                    if (!file.Contains("DundasWinChart"))
                    {
                        //debug if the DLL happens to be the Chart Control.  currently it does seems to load twice and doesnt work.
                        dlls.Add(file);
                    }
                }
                // An existing folder always yields a list, possibly empty.
                return dlls;
            }
            // null signals a missing folder, and callers must check for it.
            return null;
        }

        /// <summary>
        /// Loads the IChartType from a DLL File
        /// </summary>
        /// <param name="filename">Filename</param>
        /// <returns>IChartType Loaded</returns>
        public IChartType GetChartTypes(string filename)
        {
            IChartType result = null;
            Assembly assembly = null;
            //load assembly from filename that was passed into this method.
            assembly = Assembly.LoadFrom(filename);

            // Only public types are examined, in the order the assembly reports them.
            foreach (Type type in assembly.GetExportedTypes())
            {
                //contains a IChartType interface.
                if (type.GetInterface("IChartType") != null)
                {
                    // The interface is matched by simple name, so a type implementing any
                    // interface called IChartType passes the test, and the as cast then yields
                    // null if it is not the chart library's interface.
                    try
                    {
                        result = Activator.CreateInstance(type) as IChartType;
                    }
                    catch (MissingMethodException)
                    {
                        // A type without a public parameterless constructor throws
                        // MissingMethodException and the search moves on to the next candidate.
                        continue;
                    }
                    // Stops at the first type that is constructed, so a DLL holding several chart
                    // types contributes only one.
                    break;
                }
            }

            // Stays null when the assembly has no usable type.
            return result;
        }
        /// <summary>
        /// AutoAxis's a ChartArea
        /// </summary>
        /// <param name="area">ChartArea to Auto</param>
        public static void AutoAxis(ChartArea area)
        {
            // Every axis of the area is reset, including the secondary ones.
            foreach (Axis ax in area.Axes)
            {
                // NaN intervals and offsets with Auto interval types hand spacing back to the
                // chart's automatic calculation; the same four settings repeat for the grids and
                // tick marks so none keeps an earlier fixed spacing.
                ax.Interval = double.NaN;
                ax.IntervalOffset = double.NaN;
                ax.IntervalOffsetType = DateTimeIntervalType.Auto;
                ax.IntervalType = DateTimeIntervalType.Auto;

                // NaN bounds let the axis scale to its data again.
                ax.Minimum = double.NaN;
                ax.Maximum = double.NaN;

                ax.MajorGrid.Interval = double.NaN;
                ax.MajorGrid.IntervalOffset = double.NaN;
                ax.MajorGrid.IntervalOffsetType = DateTimeIntervalType.Auto;
                ax.MajorGrid.IntervalType = DateTimeIntervalType.Auto;

                ax.MinorGrid.Interval = double.NaN;
                ax.MinorGrid.IntervalOffset = double.NaN;
                ax.MinorGrid.IntervalOffsetType = DateTimeIntervalType.Auto;
                ax.MinorGrid.IntervalType = DateTimeIntervalType.Auto;

                ax.MajorTickMark.Interval = double.NaN;
                ax.MajorTickMark.IntervalOffset = double.NaN;
                ax.MajorTickMark.IntervalOffsetType = DateTimeIntervalType.Auto;
                ax.MajorTickMark.IntervalType = DateTimeIntervalType.Auto;

                ax.MinorTickMark.Interval = double.NaN;
                ax.MinorTickMark.IntervalOffset = double.NaN;
                ax.MinorTickMark.IntervalOffsetType = DateTimeIntervalType.Auto;
                ax.MinorTickMark.IntervalType = DateTimeIntervalType.Auto;

                ax.LabelsAutoFit = true;

                ax.Minimum = double.NaN;
                ax.Maximum = double.NaN;
            }
        }

        /// <summary>
        /// Shifts date-axis labels so they line up with the given start date at the chosen
        /// interval. A date already on a boundary (January, the 1st, midnight and so on) leaves the
        /// axis unchanged, as does any interval value without a case below.
        /// </summary>
        public static void SetIntervalOffset(Axis xAxis, IntervalType intervalType, DateTime date)
        {
            switch (intervalType)
            {
                case IntervalType.Years:
                    if (date.Month != 1)
                    {
                        // Example: a date in April has Month 4, giving an offset of 3 months, so
                        // yearly labels fall each April.
                        xAxis.IntervalOffset = date.Month - 1;
                        xAxis.IntervalOffsetType = DateTimeIntervalType.Months;
                        xAxis.IntervalType = DateTimeIntervalType.Years;
                        xAxis.LabelStyle.Format = "";
                    }
                    break;
                case IntervalType.Months:
                    if (date.Day != 1)
                    {
                        // Example: the 15th gives an offset of 14 days, so monthly labels fall on
                        // the 15th.
                        xAxis.IntervalOffset = date.Day - 1; 
                        xAxis.IntervalOffsetType = DateTimeIntervalType.Days;
                        xAxis.IntervalType = DateTimeIntervalType.Months;
                        xAxis.LabelStyle.Format = "";
                    }
                    break;
                case IntervalType.Weeks:
                    // Unlike the other cases this one always sets the interval type and format;
                    // when DayOfYear is a multiple of 7 the offset is one day, otherwise it is the
                    // numeric day of week, Sunday being 0 and Saturday 6.
                    if (date.DayOfYear % 7 != 0)
                    {
                        xAxis.IntervalOffset = (int) date.DayOfWeek;
                        xAxis.IntervalOffsetType = DateTimeIntervalType.Days;
                    }
                    else
                    {
                        xAxis.IntervalOffset = 1;
                        xAxis.IntervalOffsetType = DateTimeIntervalType.Days;
                    }
                    xAxis.IntervalType = DateTimeIntervalType.Weeks;
                    xAxis.LabelStyle.Format = "";
                    break;
                case IntervalType.Days:
                    if (date.Hour != 0)
                    {
                        // Example: a time of 14:00 gives an offset of 14 hours.
                        xAxis.IntervalOffset = date.Hour;
                        xAxis.IntervalOffsetType = DateTimeIntervalType.Hours;
                        xAxis.IntervalType = DateTimeIntervalType.Days;
                        xAxis.LabelStyle.Format = "";
                    }
                    break;
                case IntervalType.Hours:
                    if (date.Minute != 0)
                    {
                        // Example: minute 30 gives an offset of 30 minutes; the seconds and
                        // milliseconds cases below use the same rule.
                        xAxis.IntervalOffset = date.Minute;
                        xAxis.IntervalOffsetType = DateTimeIntervalType.Minutes;
                        xAxis.IntervalType = DateTimeIntervalType.Hours;
                        // "T" is the .NET long time pattern, used for every interval of an hour or
                        // less.
                        xAxis.LabelStyle.Format = "T";
                    }
                    break;
                case IntervalType.Minutes:
                    if (date.Second != 0)
                    {
                        xAxis.IntervalOffset = date.Second;
                        xAxis.IntervalOffsetType = DateTimeIntervalType.Seconds;
                        xAxis.IntervalType = DateTimeIntervalType.Minutes;
                        xAxis.LabelStyle.Format = "T";
                    }
                    break;
                case IntervalType.Seconds:
                    if (date.Millisecond != 0)
                    {
                        xAxis.IntervalOffset = date.Millisecond;
                        xAxis.IntervalOffsetType = DateTimeIntervalType.Milliseconds;
                        xAxis.IntervalType = DateTimeIntervalType.Seconds;
                        xAxis.LabelStyle.Format = "T";
                    }
                    break;
                case IntervalType.Milliseconds:
                    // Milliseconds always get an automatic offset, whatever the date.
                    xAxis.IntervalOffset = double.NaN;
                    xAxis.IntervalOffsetType = DateTimeIntervalType.Auto;
                    xAxis.IntervalType = DateTimeIntervalType.Milliseconds;
                    xAxis.LabelStyle.Format = "T";
                    break;
            }
        }

        /// <summary>
        /// This method returns the ChartAreaType.
        /// QueryChartType uses all Vertical types.
        /// QuerySwitchValueAxes uses all Horizontal types.
        /// </summary>
        /// <param name="ChartType">chart type</param>
        /// <returns></returns>
        public SeriesType getSeriesType(string ChartType)
        {
            // A fresh chart is built and the plug-ins registered on it on every call, so each call
            // loads all addon DLLs.
            Chart chart1 = new Chart();

            RegisterChartTypes(chart1);
            ChartTypeRegistry registry = GetChartRegistry(chart1);
            //get IChartType of the ChartType passed in as a string.
            IChartType iChartType = registry.GetChartType(ChartType);
            string type = iChartType.Name;

            // SwitchValueAxes is tested first, so a type that both switches axes and uses a
            // circular area is classed Horizontal.
            if (iChartType.SwitchValueAxes)
            {
                return SeriesType.Horizontal;
            }

            if (iChartType.CircularChartArea)
            {
                return SeriesType.Circular;
            }
            //these chart types must be on their own ChartArea.
            if (type.Equals("Doughnut")
                || type.Equals("Funnel")
                || type.Equals("Pie")
                || type.Equals("Pyramid")
                || type.Equals("Radar")
                || type.Equals("Kagi")
                || type.Equals("PointAndFigure")
                || type.Equals("Polar")
                || type.Equals("Renko")
                || type.Equals("ThreeLineBreak")
                || type.Equals("Rose")
                || type.Equals("StackedRose"))
            {
                // Names are compared exactly and case-sensitively with the registered name, and a
                // listed type is classed Circular even when it does not use a circular area.
                return SeriesType.Circular;
            }
            else
            {
                //does not contain any Horizontal chart types.
                return SeriesType.Vertical;
            }
        }
        /// <summary>
        /// Counts the series whose ChartArea string equals the area's name; string == compares
        /// values, and an area with no series gives 0.
        /// </summary>
        public int getSeriesCountForChartarea(ChartArea area, SeriesCollection serCol)
        {
            int counter = 0;
            foreach (Series ser in serCol)
            {
                if (ser.ChartArea == area.Name)
                    counter++;

            }
            return counter;
        }
        public SeriesType getChartAreaType(ChartArea area, SeriesCollection serCol)
        {
            Utility util = new Utility();

            foreach (Series ser in serCol)
            {
                // The first series found on the area decides the group, so an area holding several
                // types is classed by the earliest one in collection order.
                if (ser.ChartArea == area.Name)
                {
                    return util.getSeriesType(ser.ChartType);
                }
            }
            // Reached only when no series is assigned to the area.
            return SeriesType.None;
        }
        /// <summary>
        /// Copies properties from one series to antother
        /// </summary>
        /// <param name="source"></param>
        /// <param name="dest"></param>
        public void copyProperties(Series source, Series dest)
        {
             // Only border, shadow and custom attribute settings are carried over; the points,
             // chart type and area of dest are left untouched.
             dest.BorderColor = source.BorderColor;
             dest.BorderWidth = source.BorderWidth;
             dest.BorderStyle = source.BorderStyle;
             dest.ShadowOffset = source.ShadowOffset;
             dest.ShadowColor = source.ShadowColor;
             dest.CustomAttributes = source.CustomAttributes;
        }
        public void setRandomData(Chart chart1, Series newSeries)
        {
            // The sample branch copies from Series[0], so it needs more than one series in the
            // chart and an empty new series; a chart with one series, or a new series that already
            // has points, takes the else branch, which appends ten more points.
            if (chart1.Series.Count > 1 && newSeries.Points.Count == 0)
            {
                Random rnd = new Random();

                for(int j =0;j<chart1.Series[0].Points.Count;j++)
                {
                    // X values are copied so points line up; Y falls from 0 up to but not
                    // including the integer part of Series[0]'s largest Y. Example: a maximum of
                    // 49.7 casts to 49, so rnd.Next(49) gives 0 to 48, and a maximum of 0 always
                    // gives 0.
                    newSeries.Points.AddXY(chart1.Series[0].Points[j].XValue, rnd.Next(Math.Max(0, (int)chart1.Series[0].Points.FindMaxValue("Y1").YValues[0])));
                }
            }
            else
            {
                //there are no series  generate random data
                Random rnd = new Random();
                // Ten Y-only points with values 0 to 49, positioned by index.
                for (int j = 0; j < 10; j++)
                {
                    newSeries.Points.AddY(rnd.Next(50));
                }
            }
        }

        /// <summary>
        /// Reports whether every annotation, title, axis title, axis label, legend and series uses
        /// the same font family as the first area's X-axis labels; any exception, such as a chart
        /// with no areas, gives false.
        /// </summary>
        public static bool isSameFont(Chart chart1)
        {
            try
            {
                // GetName(0) gives the family name in the neutral language, so only the family is
                // compared; differences in size or style are ignored.
                string fontStr = chart1.ChartAreas[0].AxisX.LabelStyle.Font.FontFamily.GetName(0);
                foreach (Annotation an in chart1.Annotations)
                {
                    if (!an.TextFont.FontFamily.GetName(0).Equals(fontStr))
                    {
                        return false;
                    } 
                }
                foreach (Title title in chart1.Titles)
                {
                    if (!title.Font.FontFamily.GetName(0).Equals(fontStr))
                    {
                        return false;
                    }
                }
                foreach (ChartArea area in chart1.ChartAreas)
                {
                    foreach (Axis ax in area.Axes)
                    {
                        if (!ax.TitleFont.FontFamily.GetName(0).Equals(fontStr))
                        {
                            return false;
                        }
                        // LabelsAutoFit is read before the label font check and written back
                        // unchanged afterwards.
                        bool laf = ax.LabelsAutoFit;
                        if (!ax.LabelStyle.Font.FontFamily.GetName(0).Equals(fontStr))
                        {
                            return false;
                        }
                        ax.LabelsAutoFit = laf;
                    }
                }
                foreach (Legend leg in chart1.Legends)
                {
                    if (!leg.Font.FontFamily.GetName(0).Equals(fontStr))
                    {
                        return false;
                    }
                }
                foreach (Series ser in chart1.Series)
                {
                    if (!ser.Font.FontFamily.GetName(0).Equals(fontStr))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Holds names added through Add; all other members come from CollectionBase.
    /// </summary>
    class RemoveCollection : System.Collections.CollectionBase
    {
        public RemoveCollection()
        {

        }
        public void Add(string name)
        {
            // Adding through List routes the call through CollectionBase, so its validation and
            // change hooks run.
            List.Add(name);
        }
    }
}
