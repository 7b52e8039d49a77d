/*
 * Turns the positive-sized points of a chart series into tile rectangles and colours, keyed by
 * each point's position among those positive points. The constructor copies the qualifying points
 * and tags each one with that position as its "oldpos" attribute. Layout then sorts the working
 * series by size (rectangular layout only), records the sorted-index-to-oldpos map in
 * SizeSortLookup, and fills RectangleLookup through recursive rows and proportional strips. One
 * GetColors overload grades Y value 1 against fixed bounds and reads SizeSortLookup, so it must
 * follow Layout; the other re-sorts by Y value 1 and grades by distinct-value rank. Every lookup
 * is filled with Hashtable.Add, so each step may run only once per engine.
 */
using System;
using System.Collections;
using System.Drawing;

using Dundas.Charting.WinControl;
using Dundas.Charting;

namespace Dundas.Extensions
{
	public class HeatMapEngine
	{
		/// <summary>
		/// Working copy that MassageData and the rank-based GetColors reorder in place; the
		/// index-keyed lookups refer to its index order.
		/// </summary>
		Series series; 
		/// <summary>
		/// Holds the same copied points in input order; later code reads only its count.
		/// </summary>
		Series unsortedSeries;
		LayoutType layout = LayoutType.Rectangular;

		/// <summary>
		/// Maps an index in series, as ordered when Layout ran, to that point's oldpos.
		/// </summary>
		Hashtable SizeSortLookup = new Hashtable();
		/// <summary>
		/// Maps an index in series after the sort by Y value 1 to that point's oldpos.
		/// </summary>
		Hashtable ColorSortLookup = new Hashtable();
		/// <summary>
		/// Result tables keyed by oldpos, the position of a point among the base series points that
		/// have a positive size.
		/// </summary>
		public Hashtable RectangleLookup = new Hashtable();
		public Hashtable ColorLookup = new Hashtable();

		public enum LayoutType
		{
			Rectangular = 0,
			Vertical = 1,
			Horizontal = 2
		}

		public HeatMapEngine( Series baseSeries, LayoutType layout )
		{
			// create new series
			series = new Series( "sorted", 2 );
			unsortedSeries = new Series( "sorted", 2 );

			// Add data to new series, skipping ANY value that is <= 0
			int series_index = 0;
			// Points whose size (Y value 0) is zero, negative or NaN are dropped, so oldpos counts
			// only kept points: base sizes 5, 0, 3 give oldpos 0 and 1.
			foreach( DataPoint point in baseSeries.Points )
			{
				if( point.YValues[ 0 ] > 0 )
				{
					// The same DataPoint object goes into both series; a second Y value is copied
					// only when the base point has one.
					DataPoint copy = new DataPoint( unsortedSeries );
					copy.YValues[ 0 ] = point.YValues[ 0 ];
					if( point.YValues.Length > 1 )
					{
						copy.YValues[ 1 ] = point.YValues[ 1 ];
					}
					copy.AxisLabel = point.AxisLabel;
					unsortedSeries.Points.Add( copy );
					series.Points.Add( copy );
				}
				// Repeats the size test so the point just added, at series_index, is tagged with
				// its position as a string attribute that later sorts carry along with it.
				if( point.YValues[ 0 ] > 0 )
				{
					( series.Points[ series_index ] as DataPointAttributes )[ "oldpos" ] = series_index.ToString();
					series_index++;
				}
			}
			// store layout enum
			this.layout = layout;
		}
		
		#region Layout
		/// <summary>
		/// Must be called once, before the bounded GetColors; a second call adds duplicate keys to
		/// SizeSortLookup and throws.
		/// </summary>
		public void Layout( RectangleF rect )
		{
			// store sorted position in attributes
			MassageData();

			// perform layout
			switch( layout )
			{
				case LayoutType.Rectangular:
					RectangularLayout( 0, series.Points.Count - 1, rect );
					break;
				case LayoutType.Vertical:
					LinearLayout( 0, series.Points.Count - 1, rect, true );
					break;
				case LayoutType.Horizontal:
					LinearLayout( 0, series.Points.Count - 1, rect, false );
					break;
			}
		}
		#endregion

		#region Getting Colors
		/// <summary>
		/// Note that toColor comes first here. Colours follow the series order left by Layout and
		/// are keyed through SizeSortLookup, so Layout must run first and series must not be
		/// re-sorted in between.
		/// </summary>
		public void GetColors( Color toColor, Color fromColor, Color outOfRangeColor,
			double scaleMin, double scaleMax )
		{
			int alphaDiff = toColor.A - fromColor.A;
			int redDiff = toColor.R - fromColor.R;
			int greenDiff = toColor.G - fromColor.G;
			int blueDiff = toColor.B - fromColor.B;
			int index = 0;

			foreach( DataPoint point in series.Points )
			{
				// A Y value 1 outside the inclusive range gets outOfRangeColor; for example, with
				// scaleMin 0 and scaleMax 10, a value of 12 does.
				if( (point.YValues[ 1 ] > scaleMax) || (point.YValues[ 1 ] < scaleMin ) )
				{
					ColorLookup.Add( SizeSortLookup[ index ], outOfRangeColor );
				}
				else
				{
					// get ratio of this value taken up by total diff
					double ratio = (( point.YValues[ 1 ] - scaleMin ) / ( scaleMax - scaleMin));

					// apply ratio to diff of alpha and add to original to get out new color
					int alphaOut = (int)System.Math.Round( fromColor.A + (alphaDiff * ratio), 2 );
					// Each channel moves from fromColor toward toColor by ratio: a value of 5 in
					// 0..10 gives 0.5, so red going from 0 toward 200 gives 100. Rounding to two
					// places before the int cast leaves the fraction to be truncated, so 127.5
					// becomes 127.
					int redOut = (int)System.Math.Round( fromColor.R + (redDiff * ratio), 2 );
					int greenOut = (int)System.Math.Round( fromColor.G + (greenDiff * ratio), 2 );
					int blueOut = (int)System.Math.Round( fromColor.B + (blueDiff * ratio), 2 );

					// handle the ranging of 0 - 255
					alphaOut = alphaOut > 255 ? 255 : alphaOut;
					redOut = redOut > 255 ? 255 : redOut;
					greenOut = greenOut > 255 ? 255 : greenOut;
					blueOut = blueOut > 255 ? 255 : blueOut;

					alphaOut = alphaOut < 0 ? 0 : alphaOut;
					redOut = redOut < 0 ? 0 : redOut;
					greenOut = greenOut < 0 ? 0 : greenOut;
					blueOut = blueOut < 0 ? 0 : blueOut;

					// get the color and add it into the lookup
					Color color = Color.FromArgb( alphaOut, redOut, greenOut, blueOut );
					ColorLookup.Add( SizeSortLookup[ index ], color );
				}
				index++;
			}
		}
		/// <summary>
		/// Grades by the rank of each distinct Y value 1 rather than by its magnitude: the highest
		/// value gets fromColor, the lowest gets toColor, and equal values share a colour. It does
		/// not use SizeSortLookup, but it re-sorts series in place, which changes the strip order
		/// of any linear Layout that runs afterwards.
		/// </summary>
		public void GetColors( Color fromColor, Color toColor )
		{
			int alphaDiff = toColor.A - fromColor.A;
			int redDiff = toColor.R - fromColor.R;
			int greenDiff = toColor.G - fromColor.G;
			int blueDiff = toColor.B - fromColor.B;
			int index = 0;

			// create chart to help sort
			Chart chart = new Chart();
			// DataManipulator.Sort is reached through a temporary Chart holding series, and that
			// Chart is disposed once the sort is done.
			chart.Series.Add( series );
			chart.Series[ 0 ].YValuesPerPoint = 2;
			chart.DataManipulator.Sort( new NodeCompareNodesByVal(), this.series );
			chart.Dispose();
			// After the sort, the oldpos attribute at each position tells which original point now
			// sits there.
			for( int i = 0; i < series.Points.Count; i++ )
			{
				int j = Convert.ToInt32( ( series.Points[ i ] as DataPointAttributes )[ "oldpos" ] );
				ColorSortLookup.Add( i, j );
			}

			// calculate unique values
			int maxRank = -1;
			double last_value = Double.NaN;
			foreach( DataPoint point in series.Points )
			{
				if( !point.YValues[ 1 ].Equals( last_value ) )
				{
					maxRank++;
				}
				last_value = point.YValues[ 1 ];
			}
			// calculate color positions
			last_value = Double.NaN;
			// curr is the rank of the current distinct value, so 9, 9, 5, 2 get ratios 0, 0, 0.5
			// and 1.
			int curr = -1;
			index = -1;
			foreach( DataPoint point in series.Points )
			{
				if( !point.YValues[ 1 ].Equals( last_value ) )
				{
					curr++;
				}
				index++;
				last_value = point.YValues[ 1 ];
				// get ratio of this value taken up by total diff
				double ratio = (float)curr / (float)maxRank;
                
				// With a single distinct value the ratio is 0 / 0, which is NaN, so every tile
				// then takes fromColor.
				if( Double.IsNaN( ratio ) )
				{
					ratio = 0;
				}
                // apply ratio to diff of alpha and add to original to get out new color
				int alphaOut = (int)System.Math.Round( fromColor.A + (alphaDiff * ratio), 2 );
				int redOut = (int)System.Math.Round( fromColor.R + (redDiff * ratio), 2 );
				int greenOut = (int)System.Math.Round( fromColor.G + (greenDiff * ratio), 2 );
				int blueOut = (int)System.Math.Round( fromColor.B + (blueDiff * ratio), 2 );

				// handle the ranging of 0 - 255
				alphaOut = alphaOut > 255 ? 255 : alphaOut;
				redOut = redOut > 255 ? 255 : redOut;
				greenOut = greenOut > 255 ? 255 : greenOut;
				blueOut = blueOut > 255 ? 255 : blueOut;

				alphaOut = alphaOut < 0 ? 0 : alphaOut;
				redOut = redOut < 0 ? 0 : redOut;
				greenOut = greenOut < 0 ? 0 : greenOut;
				blueOut = blueOut < 0 ? 0 : blueOut;

				// get the color and add it into the lookup
				Color color = Color.FromArgb( alphaOut, redOut, greenOut, blueOut );
				// The colour is stored under the oldpos of the point at this sorted position.
				int row = (int)ColorSortLookup[ index ];
				if( row < series.Points.Count )
				{
					if( unsortedSeries.Points.Count > index )
						ColorLookup.Add( row, color );
				}
			}
		}
		#endregion

		#region Misc Methods
		/// <summary>
		/// Rounds each edge by adding 0.5 and truncating, so for non-negative coordinates a left of
		/// 2.4 and a right of 10.6 become 2 and 11, a width of 9. A pen wider than 1 adds one pixel
		/// to the width and the height.
		/// </summary>
		internal Rectangle RectFToRect( RectangleF r, int penWidth )
		{
			Rectangle rect = Rectangle.FromLTRB(
				(int)( (r.Left + 0.5f) ),
				(int)( (r.Top + 0.5f) ),
				(int)( (r.Right + 0.5f) ),
				(int)( (r.Bottom + 0.5f) )
				);
			if( penWidth > 1 )
			{
				rect.Width += 1;
				rect.Height += 1;
			}
			return rect;
		}
		/// <summary>
		/// Sizes go through the same edge rounding from the origin, so 10.5 by 3.2 becomes 11 by 3.
		/// </summary>
		internal Size SizeFToSize( SizeF size, int penWidth )
		{
			return RectFToRect(
					new RectangleF( new PointF( 0, 0 ), size ),
					penWidth ).Size;
		}
		/// <summary>
		/// Squarified layout of the inclusive range start..end, which Layout has sorted largest
		/// first. It takes a leading row along the shorter side of bounds, lays that row out as a
		/// strip, and recurses on the leftover rectangle. An empty range returns at once, and fewer
		/// than three points go straight into one strip along the longer side.
		/// </summary>
		internal void RectangularLayout( int start, int end, RectangleF bounds )
		{
			if( start > end )
				return;

			if( ( end - start ) < 2 )
			{
				LinearLayout( start, end, bounds );
			}
			else
			{
				// calculate total size
				double total = GetNodesSize( start, end );
				
				// if total is zero then it's unable to update chart
				if( total <= 0 )
				{
					return;
				}

				// calculate initial width - height - shortSideFixed
				RectangleF newBounds = bounds;

				// calculate current aspect ratio
				// store size of first row
				int i = start;

				// aspectRatio holds the share of total taken by the row so far, starting from the
				// first point.
				double sizeOfRow = GetRelativeSize( total, start );

				// calculate first aspect ratio
				double aspectRatio = sizeOfRow;

				// The longer and shorter sides of bounds, which GetAspectRatio uses to judge how
				// square the row's tiles are.
				double oldPercentRow = newBounds.Width > newBounds.Height ? newBounds.Width : newBounds.Height;
				double fixedSide = newBounds.Width <= newBounds.Height ? newBounds.Width : newBounds.Height;

				// go through a set of nodes until a we find a better aspect ratio
				for( i = start; i < end; i++ )
				{
					// get new aspect ratio and size with the worsened node
					double newSize = aspectRatio + GetRelativeSize( total, i + 1 );
					// The row stops growing as soon as adding the point after i makes its tiles less
					// square; i is then the last index placed in the row. Without a break, i ends
					// at end and the recursive call gets an empty range.
					if( GetAspectRatio( oldPercentRow, fixedSide, sizeOfRow / newSize, newSize ) > GetAspectRatio( oldPercentRow, fixedSide, sizeOfRow / aspectRatio, aspectRatio ) )
						break;

					// store new size and continue
					aspectRatio = newSize;
				}

				RectangleF row;
				// The row spans the full shorter side and takes aspectRatio of the longer side;
				// for example, bounds of 100 by 300 with aspectRatio 0.4 give a 100 by 120 row on
				// top and a 100 by 180 remainder below it.
				if( newBounds.Width < newBounds.Height )
				{
					// create row rectangle
					row = new RectangleF( newBounds.X, newBounds.Y, newBounds.Width, newBounds.Height * (float)aspectRatio );

					// layout this set of nodes
					LinearLayout( start, i, row );

					// update new bounds
					row.Offset( 0, row.Height );
					// Offset moves the row rectangle past itself, and the leftover length turns it
					// into the remaining area.
					row.Height = newBounds.Height - row.Height;

					// perform rectangular layout on next set
					RectangularLayout( i + 1, end, row );
				}
				else
				{
					// create row rectangle
					row = new RectangleF( newBounds.X, newBounds.Y, newBounds.Width * (float)aspectRatio, newBounds.Height );

					// layout this set of nodes
					LinearLayout( start, i, row );

					// update new bounds
					row.Offset( row.Width, 0 );
					// The same split turned sideways: the row takes the left part and the rest
					// lies to its right.
					row.Width = newBounds.Width - row.Width;

					// perform rectangular layout on next set
					RectangularLayout( i + 1, end, row );
				}
			}
		}
		/// <summary>
		/// Measures how far a tile is from square. The ratio is flipped when it is below 1, so 1
		/// means square and larger is worse; for example, sides 200 and 100 with both fractions 0.5
		/// give 2.
		/// </summary>
		private double GetAspectRatio( double bigSide, double smallSide, double propCoef, double totalArea )
		{
			double ratio = ( bigSide * totalArea ) / ( smallSide * propCoef );
			return ratio < 1 ? 1 / ratio : ratio;
		}
		/// <summary>
		/// Picks the strip direction from bounds: a rectangle taller than it is wide is cut into
		/// bands stacked downward.
		/// </summary>
		internal void LinearLayout( int start, int end, RectangleF bounds )
		{
			LinearLayout( start, end, bounds, bounds.Width < bounds.Height );
		}

		/// <summary>
		/// Math.Round rounds halves to even, so a height of 2.5 rounds to 2 but 2.50001 rounds to
		/// 3; such a height is nudged up by 0.00001 so that it rounds up, while 3.5, which already
		/// rounds to 4, is left alone.
		/// </summary>
		private void CheckRectBoundsToHalf( ref RectangleF r )
		{
			if( System.Math.Round( (double)(r.Height + (float)0.00001) ) != System.Math.Round( (double)r.Height ) )
			{
				r.Height += (float)0.00001;
			}
		}
		/// <summary>
		/// Splits bounds along one axis into slices proportional to each point's size, in the
		/// current series order; for example, sizes 1 and 3 in a height of 100 give bands of 25 and
		/// 75 at offsets 0 and 25. A total of zero or less leaves the points without rectangles.
		/// </summary>
		internal void LinearLayout( int start, int end, RectangleF bounds, bool vertical )
		{
			// calculate total size
			double total = GetNodesSize( start, end );

			// if total is zero then it's unable to update chart
			if( total <= 0 )
			{
				return;
			}

			// store last offset
			float lastOffset = 0;

			// store layout / sizing
			for( int i = start; i <= end; i++ )
			{
				float prop = (float)GetRelativeSize( total, i );
				RectangleF rect = bounds;
				if( vertical )
				{
					rect.Y = bounds.Y + lastOffset;
					rect.Height = bounds.Height * prop;
					CheckRectBoundsToHalf( ref rect );
					// update offset
					lastOffset += rect.Height;
				}
				else
				{
					rect.X = bounds.X + lastOffset;
					rect.Width = bounds.Width * prop;
					if( System.Math.Round( (double)(rect.Width + (float)0.00001) ) != System.Math.Round( (double)rect.Width ) )
					{
						rect.Width += (float)0.00001;
					}
					// update offset
					lastOffset += rect.Width;
				}
				SetRectangle( rect, i );
			}
		}
		/// <summary>
		/// Sums the size (Y value 0) over the inclusive range.
		/// </summary>
		internal double GetNodesSize( int start, int end )
		{
			double size = 0;
			for( int i = start; i <= end; i++ )
			{
				// update total
				size += series.Points[ i ].YValues[ 0 ];
			}
			return size;
		}
		/// <summary>
		/// The share of total taken by one point.
		/// </summary>
		internal double GetRelativeSize( double total, int index )
		{
			return series.Points[ index ].YValues[ 0 ] / total;
		}
		/// <summary>
		/// Translates the series index to oldpos; Hashtable.Add throws if that point already has a
		/// rectangle.
		/// </summary>
		internal void SetRectangle( RectangleF rect, int index )
		{
			RectangleLookup.Add( (int)SizeSortLookup[ index ], rect );
		}
		/// <summary>
		/// Only the rectangular layout sorts by size, largest first; strips keep whatever order
		/// series already has. The lookup built afterwards lets rectangles and colours be stored
		/// under each point's oldpos.
		/// </summary>
		private void MassageData()
		{
			// create chart to help sort
			if( layout == LayoutType.Rectangular )
			{
				Chart chart = new Chart();
				chart.Series.Add( series );
				chart.Series[ 0 ].YValuesPerPoint = 2;
				chart.DataManipulator.Sort( new NodeCompareNodesBySize(), this.series );
				chart.Dispose();	
			}


			// update lookup table
			for( int i = 0; i < series.Points.Count; i++ )
			{
				int row = Convert.ToInt32( ( series.Points[ i ] as DataPointAttributes )[ "oldpos" ] );
				SizeSortLookup.Add( i, row );
			}
		}
		#endregion
	}
}
