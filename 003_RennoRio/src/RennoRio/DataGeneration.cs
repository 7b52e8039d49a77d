/*
 * Fills the existing points of a Dundas series with sample values in place. It can set random or
 * drifting Y values in one chosen Y slot, or X values that are sequential, random or evenly spaced
 * dates. No points are added or removed: each method loops over series.Points and overwrites one
 * value per point. Every call creates its own Random, so results differ from call to call.
 */
using System; 
using Dundas.Charting.WinControl;

namespace RennoRio
{
    public class DataGeneration
    {
        public DataGeneration()
        {

        }

        /// <summary>
        /// Picks which YValues index is written: YValue is 0, YValue2 is 1, YValue3 is 2 and
        /// YValue4 is 3.
        /// </summary>
        public enum valueType
        {
            XValue, YValue, YValue2, YValue3, YValue4
        }

        /// <summary>
        /// Produces a random walk: the starting value is drawn from min to max, and each point
        /// moves up or down from the previous one. An inverted range is replaced by 0 to 100. Only
        /// the starting value is drawn from the range; later values follow the walk.
        /// </summary>
        public void generateSmoothData(Series series, int min, int max, int sensitivity, valueType type)
        {
            if (min > max) { min = 0; max = 100; }
            Random generator = new Random();
            bool goingUp = true;
            int dataCounter = sensitivity;
            double lastValue = generator.Next(min, max);
            foreach (DataPoint point in series.Points)
            {
                
                
                // The chance of reversing direction is dataCounter percent. It starts at
                // sensitivity and grows by 2 after every step that keeps direction, so long runs
                // become less likely. It is not reset after a reversal.
                if (generator.Next(100) < dataCounter)
                {
                    goingUp = !goingUp;
                }
                else
                {
                    dataCounter += 2;
                }

                if (type == valueType.YValue)
                {
                    if (goingUp)
                    {
                        // The step size is random in [0, round(max * sensitivity / 100)). With max
                        // 100 and sensitivity 10, each step is 0 to 9.
                        point.YValues[0] = lastValue + generator.Next((int)Math.Round((double)(max * (((float)sensitivity) / 100)), 0));
                    }
                    else
                    {
                        point.YValues[0] = lastValue + generator.Next((int)Math.Round((double)(max * (((float)sensitivity) / 100)), 0)) * -1;
                    }
                    // Each point builds on the value just written, which gives the smooth shape.
                    lastValue = point.YValues[0];
                }
                if (type == valueType.YValue2)
                {
                    if (goingUp) 
                    {
                        point.YValues[1] = lastValue + generator.Next((int)Math.Round((double)(max * (((float)sensitivity) / 100)), 0));
                    }
                    else 
                    {
                        point.YValues[1] = lastValue + generator.Next((int)Math.Round((double)(max * (((float)sensitivity) / 100)), 0)) * -1; 
                    }
                    lastValue = point.YValues[1];
                }
                if (type == valueType.YValue3)
                {
                    if(goingUp)
                    {
                        point.YValues[2] = lastValue + generator.Next((int)Math.Round((double)(max * (((float)sensitivity) / 100)), 0));
                    }
                    else 
                    { 
                        point.YValues[2] = lastValue + generator.Next((int)Math.Round((double)(max * (((float)sensitivity) / 100)), 0)) * -1; 
                    }
                    lastValue = point.YValues[2];
                }
                if (type == valueType.YValue4)
                {
                    if (goingUp)
                    {
                        point.YValues[3] = lastValue + generator.Next((int)Math.Round((double)(max * (((float)sensitivity) / 100)), 0));
                    }
                    else 
                    { 
                        point.YValues[3] = lastValue + generator.Next((int)Math.Round((double)(max * (((float)sensitivity) / 100)), 0)) * -1; 
                    }
                    lastValue = point.YValues[3];
                }
            }
        }

        /// <summary>
        /// Writes a uniform integer from 0 to 99 into the selected Y slot.
        /// </summary>
        public void generateData(Series series, valueType type)
        {
            Random generator = new Random();
            foreach (DataPoint point in series.Points)
            {
                if (type == valueType.YValue) { point.YValues[0] = generator.Next(100); }
                if (type == valueType.YValue2) { point.YValues[1] = generator.Next(100); }
                if (type == valueType.YValue3) { point.YValues[2] = generator.Next(100); }
                if (type == valueType.YValue4) { point.YValues[3] = generator.Next(100); }
            }
        }

        /// <summary>
        /// Sequential mode gives X = i * interval, so interval 5 gives 0, 5, 10. Random mode draws
        /// each X from [0, interval).
        /// </summary>
        public void generateData(Series series, int interval, bool random)
        {
            Random generator = new Random();
            for (int i = 0; i < series.Points.Count; i++)
            {
                if (!random) { series.Points[i].XValue = i * interval; }
                else { series.Points[i].XValue = generator.Next(0, interval); }
            }
        }

        /// <summary>
        /// Gives the points dates that start at date and advance by interval units of type. They
        /// are stored as OLE Automation doubles, and the series is marked as DateTime.
        /// </summary>
        public void generateData(Series series, int interval, IntervalType type, DateTime date, bool includeTime)
        {
            foreach (DataPoint point in series.Points)
            {
                if (!includeTime)
                {
                    // Without time, the time of day is removed before each point is written, so
                    // the points fall on midnight.
                    date = date.AddHours(-date.Hour);
                    date = date.AddMinutes(-date.Minute);
                    date = date.AddSeconds(-date.Second);
                    date = date.AddMilliseconds(-date.Millisecond);
                }

                point.XValue = (double)date.ToOADate();
                // An IntervalType not listed here leaves the date unchanged, so every later point
                // gets the same X.
                switch (type)
                {
                    case IntervalType.Years:
                        date = date.AddYears(interval);
                        break;
                    case IntervalType.Months:
                        date = date.AddMonths(interval);
                        break;
                    case IntervalType.Days:
                        date = date.AddDays(interval);
                        break;
                    case IntervalType.Weeks:
                        date = date.AddDays(interval * 7);
                        break;
                    case IntervalType.Hours:
                        date = date.AddHours(interval);
                        break;
                    case IntervalType.Minutes:
                        date = date.AddMinutes(interval);
                        break;
                    case IntervalType.Seconds:
                        date = date.AddSeconds(interval);
                        break;
                    case IntervalType.Milliseconds:
                        date = date.AddMilliseconds(interval);
                        break;
                }
            }

            // Makes the chart read the OLE Automation doubles as dates.
            series.XValueType = ChartValueTypes.DateTime;
        }

        /// <summary>
        /// Random.Next excludes max, so the values lie in [min, max); min equal to max writes min
        /// every time.
        /// </summary>
        public void generateData(Series series, valueType type, int min, int max)
        {
            if (min > max) { min = 0; max = 100; }
            Random generator = new Random();
            foreach (DataPoint point in series.Points)
            {
                if (type == valueType.YValue) { point.YValues[0] = generator.Next(min, max); }
                if (type == valueType.YValue2) { point.YValues[1] = generator.Next(min, max); }
                if (type == valueType.YValue3) { point.YValues[2] = generator.Next(min, max); }
                if (type == valueType.YValue4) { point.YValues[3] = generator.Next(min, max); }
            }
        }
    }
}
