/*
 * Holds a chart and one of its series as the base for chart-type attribute classes. The
 * two-argument constructor stores both references. The parameterless constructor leaves both null.
 */
namespace Dundas.Extensions
{
  using Dundas.Charting.WinControl;

  /// <summary>
  /// Attributes for ColumnPlus chart type (WINFORMS).
  /// </summary>
  public class CustomAttributes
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
    /// Public constructor.
    /// </summary>
    public CustomAttributes()
    {
    }

    /// <summary>
    /// Public constructor.
    /// </summary>
    /// <param name="chartObj">Chart object reference</param>
    /// <param name="selectedSeries">Series reference</param>
    public CustomAttributes(Chart chartObj, Series selectedSeries)
    {
      // Both references are stored exactly as passed in, with no null check.
      this.chartObj = chartObj;
      this.selectedSeries = selectedSeries;
    }
  }
}
