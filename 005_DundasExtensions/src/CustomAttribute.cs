/*
 * Exposes the Timeline series settings TextWidth and CharacterMax as typed, bindable properties
 * over the series' string-valued custom attributes, so a property grid or data binding can edit
 * them. Each read and write goes through the series' attribute indexer. An absent attribute yields
 * the defaults 30 and 800, the same defaults Timeline.Draw applies when it reads these attributes.
 */
using System;
using System.ComponentModel;

using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Extensions 
{
    /// <summary>
    /// Holds the chart and series the attributes apply to; the parameterless constructor leaves
    /// both null.
    /// </summary>
    public class CustomAttributes
    {
        private Chart chartObj;
        private Series selectedSeries;

        public CustomAttributes()
        {

        }

        public CustomAttributes(Chart chartObj, Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
            
        }

    }

    /// <summary>
    /// Needs a non-null series, because every property getter and setter below dereferences it.
    /// </summary>
    public class TimelineCustomAttributes : CustomAttributes
    {
        private Chart chartObj;
        private Series selectedSeries;
        
        public TimelineCustomAttributes(Chart chartObj, Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
            Validate(selectedSeries);
        }

        private static void Validate(Series selectedSeries)
        {
        }


        [Category("Custom Attributes"),
        Bindable(true),
        Description("Set/Get the number of characters before text is automatically wrapped to the next line")]
        public int TextWidth
        {
            get {
                // An absent attribute returns 30 characters per line; a stored value that is not
                // an integer makes Convert.ToInt32 throw.
                return (((DataPointAttributes)selectedSeries)["TextWidth"]) == null ? 30 : Convert.ToInt32(((DataPointAttributes)selectedSeries)["TextWidth"]);
            }
            // Stored as a string because series custom attributes hold text; Draw converts it back
            // with Convert.ToInt32.
            set
            {
                ((DataPointAttributes)selectedSeries)["TextWidth"] = value.ToString();
            }
        }

        [
        Description("Sets/Get the maximum number of letters before an ellipses is added {...}"),
        Bindable(true),
        Category("Custom Attributes")
        ]
        public int CharacterMax
        {
            get
            {
                // An absent attribute returns 800; longer labels are cut to this length and get an
                // ellipsis when drawn.
                return (((DataPointAttributes)selectedSeries)["CharacterMax"]) == null ? 800 : Convert.ToInt32(((DataPointAttributes)selectedSeries)["CharacterMax"]);
            }
            set { ((DataPointAttributes)selectedSeries)["CharacterMax"] = value.ToString(); }
        }

    }
}
