/*
 * Wraps one chart series in an object that a property grid can edit. Each property reads from and
 * writes to the held series, and some setters check or convert the value first. A chart type
 * change is first tried on a spare chart; if that throws, the area checks decide whether to apply
 * the type or to ask the user in a dialog whether to add a new area or replace all series, and the
 * list box of series names is then rebuilt. Converter classes below fill the grid's drop-downs
 * with sub-axis names, label keywords and label formats, and an editor paints a preview image for
 * each chart type. The constructor must supply the chart, series, grid and list box before any
 * property is used, because every member uses them.
 */
using System;
using System.Collections;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;


namespace RennoRio
{
	/// <summary>
	/// Holds no copy of the series values: every getter and setter goes straight to selectedSeries,
	/// so a grid edit changes the live chart at once.
	/// </summary>
	public class SeriesProperties
	{
		#region members
			/// <summary>
			/// List box whose DataSource is replaced with the current series names after the
			/// type-change dialog has run.
			/// </summary>
			private ListBox selectedItem;
			/// <summary>
			/// The series being edited; it is reassigned only when all series are replaced, and
			/// every property dereferences it.
			/// </summary>
			private Series selectedSeries;
			/// <summary>
			/// Grid that shows this object; it is pointed at a different object only when all
			/// series are replaced.
			/// </summary>
			private PropertyGrid grid;
			/// <summary>
			/// Public so that the sub-axis converters below can reach the chart's areas through the
			/// grid context's instance.
			/// </summary>
			public Chart chart1;
			private ArrayList list = new ArrayList();

			/// <summary>
			/// Layout kinds returned by getSeriesType, which never returns None; the ErrorDetection
			/// methods branch on them.
			/// </summary>
			public enum SeriesType
			{
				Horizontal,
				Vertical,
				Circular,
                None
			}

			/// <summary>
			/// The three 100 names here differ from the strings the Type setter stores, which begin
			/// with 100%.
			/// </summary>
			public enum SeriesTypes
			{
				/// <summary>
				/// Point chart type.
				/// </summary>
				Point,
				/// <summary>
				/// Fast point chart type. Supports fast drawing of huge number
				/// of points.
				/// </summary>
				FastPoint,
				/// <summary>
				/// Buble chart type.
				/// </summary>
				Bubble,
				/// <summary>
				/// Line chart type.
				/// </summary>
				Line,
				/// <summary>
				/// Spline chart type.
				/// </summary>
				Spline,
				/// <summary>
				/// Step line chart type.
				/// </summary>
				StepLine,
				/// <summary>
				/// Fast line chart type. Supports fast drawing of huge number of points.
				/// </summary>
				FastLine,
				/// <summary>
				/// Bar chart type.
				/// </summary>
				Bar,
				/// <summary>
				/// Stacked bar chart type.
				/// </summary>
				StackedBar,
				/// <summary>
				/// 100% stacked bar chart type.
				/// </summary>
				StackedBar100,
				/// <summary>
				/// Column chart type.
				/// </summary>
				Column,
				/// <summary>
				/// Stacked column chart type.
				/// </summary>
				StackedColumn,
				/// <summary>
				/// 100% stacked column chart type.
				/// </summary>
				StackedColumn100,
				/// <summary>
				/// Area chart type.
				/// </summary>
				Area,
				/// <summary>
				/// Spline area chart type.
				/// </summary>
				SplineArea,
				/// <summary>
				/// Stacked area chart type.
				/// </summary>
				StackedArea,
				/// <summary>
				/// 100% stacked area chart type.
				/// </summary>
				StackedArea100,
				/// <summary>
				/// Pie chart type.
				/// </summary>
				Pie,
				/// <summary>
				/// Doughnut chart type.
				/// </summary>
				Doughnut,
				/// <summary>
				/// Stock chart type.
				/// </summary>
				Stock,
				/// <summary>
				/// Candle stick chart type.
				/// </summary>
				CandleStick,
				/// <summary>
				/// Range chart type. ( Not supported )
				/// </summary>
				Range,
				/// <summary>
				/// Spline range chart type. ( Not supported )
				/// </summary>
				SplineRange,
				/// <summary>
				/// Gantt chart type.
				/// </summary>
				Gantt,
				/// <summary>
				/// Range column chart type.
				/// </summary>
				RangeColumn,
				/// <summary>
				/// Radar chart type.
				/// </summary>
				Radar,
				/// <summary>
				/// Rose chart type
				/// </summary>
				Rose,
				/// <summary>
				/// Stacked rose chart type
				/// </summary>
				StackedRose,
				/// <summary>
				/// Polar chart type.
				/// </summary>
				Polar,
				/// <summary>
				/// Error bar chart type.
				/// </summary>
				ErrorBar,
				/// <summary>
				/// Box plot chart type.
				/// </summary>
				BoxPlot,
				/// <summary>
				/// Renko chart type.
				/// </summary>
				Renko,
				/// <summary>
				/// ThreeLineBreak chart type.
				/// </summary>
				ThreeLineBreak,
				/// <summary>
				/// Kagi chart type.
				/// </summary>
				Kagi,
				/// <summary>
				/// Point & Figure chart type.
				/// </summary>
				PointAndFigure,
				/// <summary>
				/// Funnel chart type.
				/// </summary>
				Funnel,
				/// <summary>
				/// Pyramid chart type.
				/// </summary>
				Pyramid,
				/// <summary>
				/// Custom Chart Type.
				/// </summary>
				CustomChartType,
			} // end enum
		#endregion

		#region API
		/// <summary>
		/// Chooses the primary or secondary X axis; the choice also decides which axis isValidX
		/// searches and which sub-axes SubAxisNamesX lists.
		/// </summary>
		[	NotifyParentProperty(true),
		DefaultValueAttribute(AxisType.Primary),
		DescriptionAttribute("Type of X axes used for this series"),
		CategoryAttribute("Axes")
		]
		public AxisType XAxisType
		{
			get
			{
				return selectedSeries.XAxisType;
			}
			set 
			{
				selectedSeries.XAxisType = value;
			}
		}

		/// <summary>
		/// Chooses the primary or secondary Y axis; the choice also decides which axis isValidY
		/// searches and which sub-axes SubAxisNamesY lists.
		/// </summary>
		[	
		CategoryAttribute("Axes"),
		NotifyParentProperty(true),
		DefaultValueAttribute(AxisType.Primary),
		DescriptionAttribute("Type of Y axes used for this series")
		]
		public AxisType YAxisType
		{
			get
			{
				return selectedSeries.YAxisType;
			}
			set 
			{
				selectedSeries.YAxisType = value;
			}
		}

		/// <summary>
		/// This property exposes all of the necessary information about the points that make up the dataseries
		/// and make the chart work.  It includes things like Values, ToolTips, PointFormatType, etc.
		/// </summary>
		[NotifyParentProperty(true),
		Category("Data"),
		Description("Exposes all of the available properties that can be set at the DataPoint level")]
		public DataPointCollection Points
		{
			// The grid edits the series' own point collection through this getter; the setter does
			// nothing, so changes take effect only on the returned collection.
			get
			{
				return selectedSeries.Points;
			}
			set
			{
			}
		}

		/// <summary>
		/// Passes straight through to the series; no check ties the value type to the values
		/// already held in Points.
		/// </summary>
		[	
		CategoryAttribute("Data"),
		NotifyParentProperty(true),
		DescriptionAttribute("The type of data appearing on the X-Axis")
		]
		public ChartValueTypes XValueType
		{
			get
			{
				return selectedSeries.XValueType;
			}
			set 
			{
				selectedSeries.XValueType = value;
			}
		}

		[	
		CategoryAttribute("Data"),
		NotifyParentProperty(true),
		DescriptionAttribute("The type of data appearing on the Y-Axis")
		]
		public ChartValueTypes YValueType
		{
			get
			{
				return selectedSeries.YValueType;
			}
			set 
			{
				selectedSeries.YValueType = value;
			}
		}

		#region chartType Property
		/// <summary>
		/// RefreshProperties.All makes the grid reread every property after a change, because a
		/// type change can replace selectedSeries and add or remove series.
		/// </summary>
		[	DefaultValue("Column"),
		DisplayName("Chart Type"),
		Bindable(true),
		EditorBrowsable(EditorBrowsableState.Always),
		EditorAttribute(typeof(ChartTypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
		CategoryAttribute("Chart"),
		RefreshProperties(System.ComponentModel.RefreshProperties.All),
		DescriptionAttribute("Chart type used to draw the series.")
		]
		public string Type
		{
			get
			{
				return selectedSeries.ChartType;
			}
			set 
			{
				ChartTypeRegistry registry = (ChartTypeRegistry)chart1.GetService(typeof(ChartTypeRegistry));
				Utility util = new Utility();

				// An empty string leaves the series untouched, and the setter ends without doing
				// anything.
				if (!value.Equals(""))
				{
					if (value == "Column")
					{
						// A column keeps its DrawingStyle attribute only when it is one of the
						// five listed values; any other value, including an unset one, is reset to
						// Default before the new type is applied.
						if (selectedSeries["DrawingStyle"] != "Default" && selectedSeries["DrawingStyle"] != "Cylinder" && selectedSeries["DrawingStyle"] != "Emboss" && selectedSeries["DrawingStyle"] != "LightToDark" && selectedSeries["DrawingStyle"] != "Wedge")
						{
							selectedSeries["DrawingStyle"] = "Default";
						}
					}

					// The grid offers enum-style names, but the series is given the form with the
					// 100% prefix, so these three are renamed first; for example, StackedBar100
					// becomes 100%StackedBar and is then stored as that string.
					if (value == "StackedColumn100")
					{
						value = "100%StackedColumn";
					}

					if (value == "StackedArea100")
					{
						value = "100%StackedArea";
					}

					if (value == "StackedBar100")
					{
						value = "100%StackedBar";
					}

					// ------------------------------------------------------- VALUE CHANGE HANDLER ---------------------------------------
					try
					{						
						// i counts the series as they are visited, so selectedIndex ends as the
						// selected series' position, or stays -1 if that series is not in
						// chart1.Series.
						int i = 0;
						int selectedIndex = -1;
						Chart newChart = new Chart();


						// Each pass builds a standalone series that has the name and chart type of
						// the one visited.
						foreach(Series seriesCopy in chart1.Series)
						{
							if (seriesCopy.Equals(selectedSeries))
							{
								selectedIndex = i;
							}

							Series seriesOriginal = new Series(seriesCopy.Name);
							seriesOriginal.ChartType = seriesCopy.ChartType;
							i++;
						}

						// Applies the requested type at the selected position of the spare chart;
						// any exception thrown in this block is caught below.
						newChart.Series[selectedIndex].ChartType = value;

						newChart.Invalidate();
					}
					catch
					{
						// When the trial throws, changeType decides by comparing kinds and series
						// counts and may show the dialog; returning here skips the direct
						// assignment below.
						this.changeType(value, new SeriesQuery());
						return;
					}
					

					// Reached only when the trial block finished without an exception.
					selectedSeries.ChartType = value;

					return;
				}
			}
		}
		#endregion

		#region Axis Sub Selection
		[	
		Bindable(true),
		TypeConverter(typeof(SubAxisNamesY)),
		CategoryAttribute("Chart"),
		DescriptionAttribute("The Sub-AxisY to bind the series")
		]
		public string YSubAxisName
		{
			get
			{
				return selectedSeries.YSubAxisName;
			}
			set 
			{
				// A name not found among the sub-axes of the series' current Y axis is replaced by
				// an empty string. The grid also accepts typed text that is not in the drop-down,
				// so this check is the only filter.
				if (isValidY(value))
				{
					selectedSeries.YSubAxisName = value;
				}
				else
				{
					selectedSeries.YSubAxisName = "";
				}
			}
		}

		[
		CategoryAttribute("Chart"),
		Bindable(true),
		TypeConverter(typeof(SubAxisNamesX)),
		DescriptionAttribute("The Sub-AxisX to bind the series")
		]
		public string XSubAxisName
		{
			get
			{
				return selectedSeries.XSubAxisName;
			}
			set 
			{
				// Same rule as YSubAxisName, but against the primary or secondary X axis chosen by
				// XAxisType.
				if (isValidX(value))
				{
					selectedSeries.XSubAxisName = value;
				}
				else
				{
					selectedSeries.XSubAxisName = "";
				}
			}
		}
		#endregion

		#region Label Functions
		[
		NotifyParentProperty(true),
		CategoryAttribute("Label"),
		DefaultValueAttribute(false),
		DescriptionAttribute("If true shows point's value as a label")
		]
		public bool ShowLabelAsValue
		{
			get
			{
				// Works together with LabelFormat: the format string is applied to the point value
				// only when this is true.
				return selectedSeries.ShowLabelAsValue;
			}
			set 
			{
				selectedSeries.ShowLabelAsValue = value;
			}
		}

		[	
		NotifyParentProperty(true),
		TypeConverter(typeof(LabelFormats)),
		CategoryAttribute("Label"),
		DescriptionAttribute("Format string used to convert point value into the label.  NOTE: This works only with 'ShowLabelAsValue'")
		]
		public string LabelFormat
		{
			get
			{
				return selectedSeries.LabelFormat;
			}
			set 
			{

				// Any non-empty Label shows the notice, and the dialog's result is ignored: the
				// format below is stored whatever the user does.
				if (!selectedSeries.Label.Equals(""))
				{
					DialogBox error = new DialogBox(DialogBox.DialogType.Custom);
					error.customErrorText = "In order to make the LabelFormat work, you must use 'ShowLabelAsValue' or do this inline with your label definition Example: #VALX{C2}";
					error.ShowDialog();
				}

				// Maps each display entry offered by LabelFormats to a standard .NET format
				// string; for example, the two-decimal currency entry becomes C2 and the
				// whole-number percentage entry becomes P0. The match is exact, so any other text,
				// such as a format the user types, is stored unchanged through the default case.
				switch(value)
				{
					case "Currency [$20]" :
						selectedSeries.LabelFormat = "C0";
						break;
					case "Currency [$20.00]" :
						selectedSeries.LabelFormat = "C2";
						break;
					case "Percentage [100%]" :
						selectedSeries.LabelFormat = "P0";
						break;
					case "Percentage [100.00%]" :
						selectedSeries.LabelFormat = "P2";
						break;
					case "Scientific [1.234568E+004]" :
						selectedSeries.LabelFormat = "E";
						break;
					case "Number [12,345.68]" :
						selectedSeries.LabelFormat = "N";
						break;
					case "Short Date [9/25/2007]" :
						selectedSeries.LabelFormat = "d";
						break;
					case "Long Date [Tuesday, September 25, 2007]" :
						selectedSeries.LabelFormat = "D";
						break;
					case "Short Time [12:00 AM]" :
						selectedSeries.LabelFormat = "t";
						break;
					case "Long Time [12:00:00 AM]" :
						selectedSeries.LabelFormat = "T";
						break;
					case "Month day [September 25]" :
						selectedSeries.LabelFormat = "M";
						break;
					case "Year Month [September, 2007]" :
						selectedSeries.LabelFormat = "Y";
						break;
					default :
						selectedSeries.LabelFormat = value;
						break;
				} 
				
			}
		}

		[	
		DefaultValueAttribute(false),
		CategoryAttribute("Label"),
		NotifyParentProperty(true),
		TypeConverter(typeof(LabelPresets)),
		DescriptionAttribute("Data point label text")
		]
		public string Label
		{
			get
			{
				return selectedSeries.Label;
			}
			set 
			{
				// Stores the text as given; the LabelFormat setter later reads this value to
				// decide whether to show its notice.
				selectedSeries.Label = value;
			}
		}
		#endregion
		#endregion

		#region private

			/// <summary>
			/// Method constructer, takes the specific series, used when trying to edit the series
			/// from within the chart editor.
			/// </summary>
			/// <param name="series"></param>
			public SeriesProperties(Chart chart1, Series series, PropertyGrid grid, ListBox selectedItem)
			{
				// The references are kept, not copied, so grid edits act directly on the caller's
				// chart, series and list box.
				this.selectedItem = selectedItem;
				this.grid = grid;
				this.selectedSeries = series;
				this.chart1 = chart1;
			}

			/// <summary>
			/// Called when the series chart type is being changed --> errors are 
			/// detected here, and then distributed to the error checking 
			/// mechanism
			/// </summary>
			/// <param name="value"></param>
			/// <param name="query"></param>
			private void changeType(string value, SeriesQuery query)
			{
				// The area is looked up by the series' ChartArea name, and Utility classifies it
				// from the chart's whole series collection.
				Utility util = new Utility();
				Utility.SeriesType chartAreaType = util.getChartAreaType(chart1.ChartAreas[selectedSeries.ChartArea], chart1.Series);

				// The type is applied directly when the requested kind matches the area's kind,
				// when the area reports None, or when the series is alone in its area; every other
				// case goes to the user through specialChange.
				if (chartAreaType == util.getSeriesType(value) || chartAreaType == Utility.SeriesType.None || util.getSeriesCountForChartarea(chart1.ChartAreas[selectedSeries.ChartArea], chart1.Series) == 1)
				{
					// A circular area is stricter: even when the kinds match, a series that shares
					// the area goes to the dialog. For example, with two series in a circular area
					// the dialog opens, while with one the type is set directly.
					if (chartAreaType == Utility.SeriesType.Circular)
					{
						if (util.getSeriesCountForChartarea(chart1.ChartAreas[selectedSeries.ChartArea], chart1.Series) == 1)
						{
							selectedSeries.ChartType = value.ToString();
						}
						else
						{
							this.specialChange(value, query);
						}
					}
					else
					{
						selectedSeries.ChartType = value;
					}
				}
				else
				{
					this.specialChange(value, query);
				}

				return;
			}

			/// <summary>
			/// handles the error checking when the series starts vertical type
			/// </summary>
			/// <param name="ChartType"></param>
			/// <param name="query"></param>
			private void VerticalChartTypeErrorDetection(string ChartType, SeriesQuery query)
			{
				// Branches on the selected series' current kind, not on the requested type:
				// Vertical and Circular series take the new type directly, while a Horizontal
				// series that shares its area opens the dialog.
				if (getSeriesType(selectedSeries) == SeriesType.Vertical)
				{
					selectedSeries.ChartType = ChartType;
				}
				if (getSeriesType(selectedSeries) == SeriesType.Circular)
				{
					selectedSeries.ChartType = ChartType;
				}
				if (getSeriesType(selectedSeries) == SeriesType.Horizontal)
				{
					if (getSeriesCount(selectedSeries.ChartArea) > 1)
					{
						specialChange(ChartType, query);
					}
					else
					{
						selectedSeries.ChartType = ChartType;
					}
				}
			}

			/// <summary>
			/// handles error checking when the series starts circular
			/// </summary>
			/// <param name="ChartType"></param>
			/// <param name="query"></param>
			private void CircularChartTypeErrorDetection(string ChartType, SeriesQuery query)
			{
				// In every branch, a series that shares its area with one or more others goes to
				// the dialog and a lone series takes the type directly; the branches differ only
				// in the current kind they match.
				if (getSeriesType(selectedSeries) == SeriesType.Vertical)
				{
					if (getSeriesCount(selectedSeries.ChartArea) > 1)
						specialChange(ChartType, query);
					else
						selectedSeries.ChartType = ChartType;
				}
				if (getSeriesType(selectedSeries) == SeriesType.Horizontal)
				{
					if (getSeriesCount(selectedSeries.ChartArea) > 1)
					{
						specialChange(ChartType, query);
					}
					else
					{
						selectedSeries.ChartType = ChartType;
					}
				}
				if (getSeriesType(selectedSeries) == SeriesType.Circular)
				{
					if (getSeriesCount(selectedSeries.ChartArea) > 1)
					{
						specialChange(ChartType, query);
					}
					else
					{
						selectedSeries.ChartType = ChartType;
					}
				}
			}

			/// <summary>
			/// handles error checking when series starts horizontal
			/// </summary>
			/// <param name="ChartType"></param>
			/// <param name="query"></param>
			private void HorizontalChartTypeErrorDetection(string ChartType, SeriesQuery query)
			{
				// Only a Vertical series that shares its area is sent to the dialog; Circular and
				// Horizontal series take the new type directly.
				if (getSeriesType(selectedSeries) == SeriesType.Vertical)
				{
					if (getSeriesCount(selectedSeries.ChartArea) > 1)
						specialChange(ChartType, query);
					else
						selectedSeries.ChartType = ChartType;
				}
				if (getSeriesType(selectedSeries) == SeriesType.Circular)
				{
					selectedSeries.ChartType = ChartType;
				}
				if (getSeriesType(selectedSeries) == SeriesType.Horizontal)
				{
					selectedSeries.ChartType = ChartType;
				}
			}

			/// <summary>
			/// method to validate the sub axis before trying to add it
			/// </summary>
			/// <param name="value"></param>
			/// <returns></returns>
			private bool isValidY(string value)
			{
				// Searches only the area named by the series' ChartArea, using AxisY for a Primary
				// series and AxisY2 for any other axis type; names are compared exactly and
				// case-sensitively.
				if (selectedSeries.YAxisType == AxisType.Primary)
				{
					foreach(SubAxis subAxis in chart1.ChartAreas[selectedSeries.ChartArea].AxisY.SubAxes)
					{
						if (subAxis.Name.Equals(value))
						{
							return true;
						}
					}
					return false;
				}
				else
				{
					foreach(SubAxis subAxis in chart1.ChartAreas[selectedSeries.ChartArea].AxisY2.SubAxes)
					{
						if (subAxis.Name.Equals(value))
						{
							return true;
						}
					}
					return false;
				}
			}
			/// <summary>
			/// method to validate the subaxis before trying to add it
			/// </summary>
			/// <param name="value"></param>
			/// <returns></returns>
			private bool isValidX(string value)
			{
				// Mirrors isValidY on AxisX and AxisX2, chosen by XAxisType; a name that exists
				// only in another chart area returns false.
				if (selectedSeries.XAxisType == AxisType.Primary)
				{
					foreach(SubAxis subAxis in chart1.ChartAreas[selectedSeries.ChartArea].AxisX.SubAxes)
					{
						if (subAxis.Name.Equals(value))
						{
							return true;
						}
					}
					return false;
				}
				else
				{
					foreach(SubAxis subAxis in chart1.ChartAreas[selectedSeries.ChartArea].AxisX2.SubAxes)
					{
						if (subAxis.Name.Equals(value))
						{
							return true;
						}
					}
					return false;
				}
			}

			/// <summary>
			/// handles errors when the user attempts to replace an old series with
			/// a drastically different series, and is sent to the user's response
			/// handler
			/// </summary>
			/// <param name="ChartType"></param>
			private void specialChange(string ChartType, SeriesQuery query)
			{
				// The requested type is passed to the dialog before it is shown. After it closes,
				// newarea adds a separate area holding a new series of that type, replace removes
				// every series, and any other response leaves the chart unchanged.
				query.setLabel(ChartType);
				query.ShowDialog();
				if (query.getResponse() == SeriesQuery.userOption.newarea)
					seriesNewChartArea(ChartType);
				if (query.getResponse() == SeriesQuery.userOption.replace)
					seriesReplaceChartArea(ChartType);

				// Runs whatever the user chose, because either action can add or remove series
				// names.
				populateSeriesList();
			}
			
			/// <summary>
			/// updates the series list
			/// </summary>
			private void populateSeriesList()
			{
				// Builds a fresh array of names in chart order and assigns it as the DataSource,
				// so the list box shows the whole current set; for example, after a replace it
				// shows only Series1.
				string[] values = new string[chart1.Series.Count];
				for(int i = 0; i < chart1.Series.Count;i++)
				{
					values[i] = chart1.Series[i].Name;
				}
				selectedItem.DataSource = values;
			}

			/// <summary>
			/// returns the number of series in the chartarea to check
			/// for layout
			/// </summary>
			/// <param name="chartArea"></param>
			/// <returns></returns>
			public int getSeriesCount(string chartArea)
			{
				// Counts the series whose ChartArea string equals the given name exactly; an
				// unknown name gives 0. The ErrorDetection methods treat a count above 1 as a
				// shared area.
				int count = 0;
				
				foreach(Series series in chart1.Series)
				{
					if (series.ChartArea == chartArea)
						count++;
				}
				return count;
			}

			/// <summary>
			/// used for the selected series -- obsolete
			/// </summary>
			/// <param name="series"></param>
			/// <returns></returns>
			public SeriesType getSeriesType(Series series)
			{
				// Classifies by the series' Type enum value, not by its ChartType string. Four
				// bar-like types are Horizontal, the twelve listed below are Circular, and every
				// other type, such as Column or Line, falls through to Vertical.
				if (series.Type ==  SeriesChartType.Bar ||
					series.Type ==  SeriesChartType.StackedBar ||
					series.Type ==  SeriesChartType.StackedBar100 ||
					series.Type ==  SeriesChartType.Gantt)
				{
					return SeriesType.Horizontal;
				}
				else if (series.Type == 	SeriesChartType.Doughnut ||
					series.Type ==  SeriesChartType.Funnel ||
					series.Type ==  SeriesChartType.Pie ||
					series.Type ==  SeriesChartType.Pyramid ||
					series.Type ==  SeriesChartType.Radar ||
					series.Type ==  SeriesChartType.Kagi ||
					series.Type ==  SeriesChartType.PointAndFigure ||
					series.Type ==  SeriesChartType.Polar ||
					series.Type ==  SeriesChartType.Renko ||
					series.Type ==  SeriesChartType.ThreeLineBreak ||
					series.Type ==  SeriesChartType.Rose ||
					series.Type ==  SeriesChartType.StackedRose)
				{
					return SeriesType.Circular;
				}
				else
				{
					return SeriesType.Vertical;
				}
			}


			/// <summary>
			/// creates a new chart area from the series parameters
			/// </summary>
			/// <param name="type"></param>
			public void seriesNewChartArea(string type)
			{
				// Adds a second area rather than changing the selected series, which keeps its old
				// type and area.
				Utility util = new Utility();
				string seriesName = util.getUniqueSeriesName(chart1);
				string chartArea = util.getUniqueChartAreaName(chart1);

				ChartArea area = new ChartArea();
				area.Name = chartArea;

				chart1.ChartAreas.Add(area);
				// The series is bound to the new area by name before its type is set. The four
				// sample Y values give the added series points to draw.
				chart1.Series.Add(seriesName);
				chart1.Series[seriesName].ChartArea = chartArea;
				chart1.Series[seriesName].ChartType = type;

				chart1.Series[seriesName].Points.AddY(60);
				chart1.Series[seriesName].Points.AddY(40);
				chart1.Series[seriesName].Points.AddY(20);
				chart1.Series[seriesName].Points.AddY(35);

				// Switching every area to automatic positioning lets the chart lay out the added
				// area beside the existing ones instead of keeping fixed positions.
				foreach(ChartArea chartArea1 in chart1.ChartAreas)
				{ chartArea1.Position.Auto = true; }
			}

			/// <summary>
			/// this will replace the old series with the new series
			/// </summary>
			/// <param name="type"></param>
			public void seriesReplaceChartArea(string type)
			{
				// Removes every series in the chart, not only the selected one, then adds a single
				// Series1 with the requested type and four sample points; chart areas are left as
				// they are.
				chart1.Series.Clear();
				chart1.Series.Add("Series1");
				chart1.Series[0].ChartType = type;
				chart1.Series[0].Points.AddY(60);
				chart1.Series[0].Points.AddY(40);
				chart1.Series[0].Points.AddY(20);
				chart1.Series[0].Points.AddY(35);
				// Both the held reference and the grid's selection move to the new series. The
				// grid is given the Series itself, so from then on it shows that object's own
				// properties instead of this wrapper's.
				this.selectedSeries = chart1.Series[0];
				grid.SelectedObject = chart1.Series[0];
			}
		#endregion
	}
}

#region AxisclassOverLoads
/// <summary>
/// This class is responsible for querying the chart Axes and returning a list
/// of all of the chart axes for usage in a combobox.
/// </summary>
public class SubAxisNamesX : StringConverter
{
	/// <summary>
	/// Returning true makes the grid show a drop-down for the property.
	/// </summary>
	public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
	{
		return true;
	}
	/// <summary>
	/// False lets the user type a name that is not in the list; XSubAxisName's setter then checks
	/// it.
	/// </summary>
	public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
	{
		return false;
	}
	/// <summary>
	/// Collects names from every chart area, so a name can appear more than once, while the setter
	/// accepts only names found in the series' own area. Any other grid instance gets an empty
	/// list.
	/// </summary>
	public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
	{
		ArrayList list = new ArrayList();

		if (context.Instance is RennoRio.SeriesProperties)
		{
			RennoRio.SeriesProperties seriesProp = (RennoRio.SeriesProperties)context.Instance;

			foreach(ChartArea chartArea in seriesProp.chart1.ChartAreas)
			{
				if (seriesProp.XAxisType == AxisType.Primary)
				{
					foreach(SubAxis subAxisX in chartArea.AxisX.SubAxes)
					{
						list.Add(subAxisX.Name);
					}
				}
				if (seriesProp.XAxisType == AxisType.Secondary)
				{
					foreach(SubAxis subAxisX2 in chartArea.AxisX2.SubAxes)
					{
						list.Add(subAxisX2.Name);
					}
				}
			}
		}

		return new StandardValuesCollection(list);
	}
}

/// <summary>
/// This class is responsible for querying the chart Axes and returning a list
/// of all of the chart axes for usage in a combobox.
/// </summary>
public class SubAxisNamesY : StringConverter
{
	public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
	{
		return true;
	}
	public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
	{
		return false;
	}
	/// <summary>
	/// Same as SubAxisNamesX, but reads AxisY or AxisY2 according to the wrapper's YAxisType.
	/// </summary>
	public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
	{
		ArrayList list = new ArrayList();

		if (context.Instance is RennoRio.SeriesProperties)
		{
			RennoRio.SeriesProperties seriesProp = (RennoRio.SeriesProperties)context.Instance;

			foreach(ChartArea chartArea in seriesProp.chart1.ChartAreas)
			{
				if (seriesProp.YAxisType == AxisType.Primary)
				{
					foreach(SubAxis subAxisY in chartArea.AxisY.SubAxes)
					{
						list.Add(subAxisY.Name);
					}
				}
				if (seriesProp.YAxisType == AxisType.Secondary)
				{
					foreach(SubAxis subAxisY2 in chartArea.AxisY2.SubAxes)
					{
						list.Add(subAxisY2.Name);
					}
				}
			}
		}

		return new StandardValuesCollection(list);
	}
}
#endregion

/// <summary>
/// all of the default DataPoint label presets necessary...there is that dataPointAttribute.label class
/// </summary>
public class LabelPresets : StringConverter
{
	public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
	{
		return true;
	}
	public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
	{
		return false;
	}
	/// <summary>
	/// The keywords are offered only when the grid edits a SeriesProperties; a chosen keyword is
	/// stored unchanged as the label text, and the list allows free text as well.
	/// </summary>
	public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
	{
		ArrayList list = new ArrayList();

		if (context.Instance is RennoRio.SeriesProperties)
		{
			list.Add("#VALX");
			list.Add("#VALY");
			list.Add("#VALY2");
			list.Add("#VALY3");
			list.Add("#VALY4");
			list.Add("#SERIESNAME");
			list.Add("#LABEL");
			list.Add("#AXISLABEL");
			list.Add("#INDEX");
			list.Add("#PERCENT");
			list.Add("#TOTAL");
			list.Add("#AVG");
			list.Add("#MIN");
			list.Add("#MAX");
			list.Add("#FIRST");
			list.Add("#LAST");
		}
		return new StandardValuesCollection(list);
	}
}

/// <summary>
/// all of the default DataPoint LabelFormats
/// </summary>
public class LabelFormats : StringConverter
{
	public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
	{
		return true;
	}
	public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
	{
		return false;
	}
	/// <summary>
	/// Each entry must match a case in LabelFormat's switch exactly; an entry that did not match
	/// would be stored as the format string itself.
	/// </summary>
	public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
	{
		ArrayList list = new ArrayList();

		if (context.Instance is RennoRio.SeriesProperties)
		{
			list.Add("Currency [$20]");
			list.Add("Currency [$20.00]");
			list.Add("Percentage [100%]");
			list.Add("Percentage [100.00%]");
			list.Add("Scientific [1.234568E+004]");
			list.Add("Number [12,345.68]");
			list.Add("Short Date [9/25/2007]");
			list.Add("Long Date [Tuesday, September 25, 2007]");
			list.Add("Short Time [12:00 AM]");
			list.Add("Long Time [12:00:00 AM]");
			list.Add("Month day [September 25]");
			list.Add("Year Month [September, 2007]");
		}
		return new StandardValuesCollection(list);
	}
}

/// <summary>
/// Paints a small preview image next to a chart type value in the grid.
/// </summary>
public class ChartTypeEditorOld : System.Drawing.Design.UITypeEditor
{
	public override bool GetPaintValueSupported(ITypeDescriptorContext context)
	{
		return true;
	}

	public override void PaintValue(System.Drawing.Design.PaintValueEventArgs  e)
	{
		// Looks up an image resource named by the value followed by ChartType; for example, Pie
		// looks up PieChartType. When no such resource exists, the custom type image is drawn
		// instead, and a null value paints nothing.
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager( "RennoRio.Properties.ChartImages", System.Reflection.Assembly.GetExecutingAssembly());
		
		if (e.Value != null) 
		{
			if (resources.GetObject(e.Value + "ChartType") != null)
			{
				e.Graphics.DrawImage((System.Drawing.Image)resources.GetObject(e.Value + "ChartType"), e.Bounds);
			}
			else
			{
				e.Graphics.DrawImage(RennoRio.Properties.Resources.CustomType, e.Bounds);
			}
		}
	}
}
