/*
 * Presents the custom attributes of one chart series as typed, categorized properties for the
 * property grid and for data binding. Each property reads and writes the series' string attribute
 * of the same name. Setters store value.ToString() (PointWidth in the invariant culture), and
 * getters turn the text back with Convert or Enum.Parse. The constructor first fills in default
 * text for the enum and Saturate attributes, so reading those properties later finds text that
 * parses. The other numeric and boolean attributes get no default and read as 0 or false while
 * absent.
 */
namespace Dundas.Extensions
{
  using System;
  using System.ComponentModel;
  using Dundas.Charting.WinControl;

  /// <summary>
  /// Attributes for ColumnPlus chart type (WINFORMS).
  /// </summary>
  public class ColumnPlusCustomAttributes :  CustomAttributes
  {
    /// <summary>
    /// Chart object reference.
    /// </summary>
    private Chart chartObj = null;

    /// <summary>
    /// Series reference.
    /// </summary>
    private Series selectedSeries = null;

    /// <summary>
    /// Class constructor.
    /// </summary>
    /// <param name="chartObj">Chart object reference</param>
    /// <param name="selectedSeries">Series reference</param>
    public ColumnPlusCustomAttributes(Chart chartObj, Series selectedSeries) 
    {
      // These fields hide the base class's fields of the same names. The base's parameterless
      // constructor runs implicitly, so only these copies are set, and they are the ones the
      // properties below read.
      this.chartObj = chartObj;
      // The series is the only store of values, so changes made directly on the series show up
      // through the getters at once.
      this.selectedSeries = selectedSeries;

      // Must run after the fields are set and before any enum getter is read, because Enum.Parse
      // throws on a null attribute. Only missing attributes are written, so existing values
      // survive. For example, a series with LabelStyle "Top" keeps it, while an absent
      // EmptyPointValue becomes "Average". A null series throws here on the first indexer access.
      Validate(selectedSeries);
    }

    #region Utility methods

    /// <summary>
    /// Validate that all custom attributes are initialized with default values
    /// </summary>
    /// <param name="selectedSeries">Selected series reference</param>
    private static void Validate(Series selectedSeries)
    {
      // Check the value of "EmptyPointValue" attribute
      if(selectedSeries["EmptyPointValue"] == null)
        selectedSeries["EmptyPointValue"] = ChartExEmptyPointValue.Average.ToString();

      // Check the value of "LabelStyle" attribute
      if(selectedSeries["LabelStyle"] == null)
        selectedSeries["LabelStyle"] = ChartExLabelStyle.Auto.ToString();

      // Check the value of "DrawingStyle" attribute
      if(selectedSeries["DrawingStyle"] == null)
        selectedSeries["DrawingStyle"] = ChartExDrawingStyle.Default.ToString();

      // Check the value of "ComicBookStyle" attribute
      if(selectedSeries["ComicBookStyle"] == null)
        selectedSeries["ComicBookStyle"] = ComicComicBookStyle.Mixed.ToString();

      // Check the value of "Saturate" attribute
      if(selectedSeries["Saturate"] == null)
        selectedSeries["Saturate"] = "true";
    }

    #endregion

    #region ColumnPlus custom attributes
    
    /// <summary>
    /// Available as custom attribute "DrawingStyle"
    /// </summary>
    public enum ChartExDrawingStyle
    {
      /// <summary>
      /// Comic-like look.
      /// </summary>
      ComicBook,

      /// <summary>
      /// Edged look.
      /// </summary>
      Edged,

      /// <summary>
      /// Default look.
      /// </summary>
      Default,

      /// <summary>
      /// Reflective edge look.
      /// </summary>
      Gleam,

      /// <summary>
      /// Bottom part is darker.
      /// </summary>
      Chapeau,

      /// <summary>
      /// Gem-like effect.
      /// </summary>
      Gemstone,

      /// <summary>
      /// Polished metal look.
      /// </summary>
      Polished,

      /// <summary>
      /// Light rendering.
      /// </summary>
      LightSource,

      /// <summary>
      /// Foggy look.
      /// </summary>
      Fog,

      /// <summary>
      /// Snow-like look.
      /// </summary>
      Snow,

      /// <summary>
      /// Wooden look.
      /// </summary>
      Wood,

      /// <summary>
      /// Reflective lower part.
      /// </summary>
      Glazed,

      /// <summary>
      /// Texture-like look.
      /// </summary>
      Barber,

      /// <summary>
      /// Transparent look.
      /// </summary>
      Racing
    }

    /// <summary>
    /// Available as custom attribute "ComicBookStyle"
    /// </summary>
    public enum ComicComicBookStyle
    {
      /// <summary>
      /// Straight shape.
      /// </summary>
      Style1,

      /// <summary>
      /// Splayed shape.
      /// </summary>
      Style2,

      /// <summary>
      /// A mixture of the two preceeding ones.
      /// </summary>
      Mixed
    }

    /// <summary>
    /// Available as custom attribute "LabelStyle"
    /// </summary>
    public enum ChartExLabelStyle
    {
      /// <summary>
      /// Default label position.
      /// </summary>
      Auto,

      /// <summary>
      /// Member names are the exact text stored in the LabelStyle attribute, because the setter
      /// writes value.ToString() and the getter parses that text back case-sensitively. Renaming a
      /// member breaks reading any series that holds the old text.
      /// </summary>
      Top,

      Bottom,

      Right,

      Left,

      TopLeft,

      TopRight,

      BottomLeft,

      BottomRight,

      /// <summary>
      /// On the center of the column.
      /// </summary>
      Center
    }

    /// <summary>
    /// Available as custom attribute "EmptyPointValue"
    /// </summary>
    public enum ChartExEmptyPointValue
    {
      /// <summary>
      /// Displayed as average between adjacent points.
      /// </summary>
      Average,

      /// <summary>
      /// Displayed as zero value.
      /// </summary>
      Zero,
    }

    #endregion

    #region ColumnPlus custom attributes implementation

    /// <summary>
    /// Adjusts the light source horizontal position. Present only if the style of the drawing used for columns drawing is "LightSource".
    /// </summary>
    [Bindable(true)]
    [Category("Custom Attributes")]
    [Description("")]
    [TypeConverter(typeof(Double))]
    public double LightSourcePositionX
    {
      get
      {
        // Parsing uses the current culture, the same culture that value.ToString() uses in the
        // setter, so a value only round-trips while that culture stays the same. For example, 1.5
        // is stored as "1,5" under a culture that uses a comma as the decimal separator.
        return Convert.ToDouble(selectedSeries["LightSourcePositionX"]);
      }
      set
      {
        selectedSeries["LightSourcePositionX"] = value.ToString();
      }
    }

    /// <summary>
    /// Adjusts the light source vertical position. Present only if the style of the drawing used for columns drawing is "LightSource".
    /// </summary>
    [Bindable(true)]
    [Category("Custom Attributes")]
    [Description("")]
    [TypeConverter(typeof(Double))]
    public double LightSourcePositionY
    {
      // Stored and read like LightSourcePositionX, under its own attribute name, and it also reads
      // 0 while absent.
      get
      {
        return Convert.ToDouble(selectedSeries["LightSourcePositionY"]);
      }
      set
      {
        selectedSeries["LightSourcePositionY"] = value.ToString();
      }
    }

    /// <summary>
    /// Adjusts the column depth to width ratio &quot;depth/width&quot;. The &quot;width&quot; of the column is
    /// adjusted with the &quot;PointWidth&quot; attribute.
    /// </summary>
    [Description("")]
    [Category("Custom Attributes")]
    [Bindable(true)]
    [TypeConverter(typeof(Single))]
    public double ColumnOffset
    {
      // Reads 0 while the attribute is absent. Text that is not a number makes this getter throw
      // FormatException.
      get
      {
        return Convert.ToDouble(selectedSeries["ColumnOffset"]);
      }
      set
      {
        selectedSeries["ColumnOffset"] = value.ToString();
      }
    }

    /// <summary>
    /// When the &quot;DrawingStyle&quot; is set to &quot;ComicBook&quot;, then this
    /// option adjusts the global style of the column, i.e. whether it is straight or splayed.
    /// </summary>
    [Description("The drawing style used to draw the columns")]
    [Category("Custom Attributes")]
    [Bindable(true)]
    [TypeConverter("ComicComicBookStyle")]
    public ComicComicBookStyle ComicBookStyle
    {
      get
      {
        // Enum.Parse also accepts a numeric string, so "1" gives Style2. Any other unknown name
        // throws ArgumentException.
        ComicComicBookStyle comicBookStyle = (ComicComicBookStyle)Enum.Parse(typeof(ComicComicBookStyle), selectedSeries["ComicBookStyle"]);
        return comicBookStyle;
      }
      set
      {
        // ToString writes the member name, such as "Mixed", which is the form both the getter and
        // Validate use.
        selectedSeries["ComicBookStyle"] = value.ToString();
      }
    }

    /// <summary>
    /// Specifies the drawing style used to draw the columns.
    /// </summary>
    [Description("The drawing style used to draw the columns")]
    [Category("Custom Attributes")]
    [Bindable(true)]
    [TypeConverter("ColumnEmptyPointValue")]
    public ChartExDrawingStyle DrawingStyle
    {
      get 
      {
        // Throws if the attribute was removed from the series after construction. The
        // constructor's "Default" only covers a series that lacked the attribute at that time.
        ChartExDrawingStyle chartExDrawingStyle = (ChartExDrawingStyle)Enum.Parse(typeof(ChartExDrawingStyle), selectedSeries["DrawingStyle"]);
        return chartExDrawingStyle;
      }
      set
      {
        selectedSeries["DrawingStyle"] = value.ToString();
      }
    }

    /// <summary>
    /// Specifies whether the data points marked as &quot;EmptyPoints&quot; will be displayed as zero or drawn as the average between the
    /// data points preceeding and following them.
    /// </summary>
    [Description("Custom Attributes Available")]
    [Category("Custom Attributes")]
    [Bindable(true)]
    [TypeConverter("ColumnEmptyPointValue")]
    public ChartExEmptyPointValue EmptyPointValue
    {
      get
      {
        // Case must match a member name exactly, so "average" throws while "Average" parses.
        ChartExEmptyPointValue chartExEmptyPointValue = (ChartExEmptyPointValue)Enum.Parse(typeof(ChartExEmptyPointValue), selectedSeries["EmptyPointValue"]);
        return chartExEmptyPointValue;
      }
      set
      {
        selectedSeries["EmptyPointValue"] = value.ToString();
      }
    }

    /// <summary>
    /// Specifies the position of the data point labels.
    /// </summary>
    [Description("Custom Attributes Available")]
    [Category("Custom Attributes")]
    [Bindable(true)]
    [TypeConverter("ColumnLabelStyle")]
    public ChartExLabelStyle LabelStyle
    {
      get
      {
        // A value stored as a number is also accepted, so "9" reads as Center.
        ChartExLabelStyle chartExLabelStyle = (ChartExLabelStyle)Enum.Parse(typeof(ChartExLabelStyle), selectedSeries["LabelStyle"]);
        return chartExLabelStyle;
      }
      set
      {
        selectedSeries["LabelStyle"] = value.ToString();
      }
    }

    /// <summary>
    /// When specified as &quot;False&quot;, then the column edge reflection will not involve saturation
    /// through applying deep color. Drawing styles are &quot;Gleam&quot;, &quot;Polished&quot;, &quot;Wood&quot; and &quot;Glazed&quot;.
    /// </summary>
    [Bindable(true)]
    [Category("Custom Attributes")]
    [Description("")]
    [TypeConverter(typeof(Boolean))]
    public bool Saturate
    {
      get
      {
        // Convert.ToBoolean accepts "True" or "False" in any case, with surrounding whitespace.
        // The default "true" from Validate parses as true, while text such as "1" throws
        // FormatException.
        return Convert.ToBoolean(selectedSeries["Saturate"]);
      }
      set
      {
        // bool.ToString gives "True" or "False", which the getter reads back.
        selectedSeries["Saturate"] = value.ToString();
      }
    }

    /// <summary>
    /// Gets or sets the width (in pixels) of data points. Available only for columns and bars.
    /// </summary>
    [Description("Gets or sets the width (in pixels) of data points")]
    [Category("Custom Attributes")]
    [Bindable(true)]
    [TypeConverter(typeof(Single))]
    public float PointWidth
    {
      get
      {
        // Reads 0 while absent, because Validate sets no PointWidth. The setter and this parse
        // both use the invariant culture, as the chart and the other chart types do.
        return Convert.ToSingle(selectedSeries["PointWidth"], System.Globalization.CultureInfo.InvariantCulture);
      }
      set
      {
        selectedSeries["PointWidth"] = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }
    }

    /// <summary>
    /// When specified as &quot;True&quot;, then the reflection will be drawn on the column edges. The styles of drawing that support this
    /// option alone are &quot;Gleam&quot; and &quot;Polished&quot;. For the styles &quot;Wood&quot; and &quot;Glazed&quot; it is
    /// necessary to change the &quot;Saturate&quot; attribute's values to &quot;False&quot;.
    /// </summary>
    [Bindable(true)]
    [Category("Custom Attributes")]
    [Description("")]
    [TypeConverter(typeof(Boolean))]
    public bool ShowLightSource
    {
      get
      {
        // With no default from Validate, a missing attribute reads as false.
        return Convert.ToBoolean(selectedSeries["ShowLightSource"]);
      }
      set
      {
        selectedSeries["ShowLightSource"] = value.ToString();
      }
    }

    #endregion
  }
}
