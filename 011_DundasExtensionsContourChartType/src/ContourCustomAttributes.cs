namespace Dundas.Extensions.ContourChartType
{
	/// <summary>
	/// Contour custom attributes enum.
	/// </summary>
	public enum ContourCustomAttributes
	{
		/// <summary>
		/// Indicates if contour line is closed.
		/// </summary>
		ContourLineClosed,

		/// <summary>
		/// Sets the centre point for contour line calculation.
		/// </summary>
		ContourCentrePoint,
	}
}
