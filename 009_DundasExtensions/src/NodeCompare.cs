/*
 * Two comparers that order chart data points from largest to smallest: one by size (Y value 0),
 * one by colour value (Y value 1).
 */
using System.Collections;

namespace Dundas.Extensions
{
	class NodeCompareNodesBySize : IComparer
	{
		#region IComparer Members

		/// <summary>
		/// Returning 1 when x is smaller puts larger values first; equal or NaN values compare as
		/// 0.
		/// </summary>
		public int Compare(object x, object y)
		{
			if( ( (Dundas.Charting.WinControl.DataPoint)x ).YValues[ 0 ] < ( (Dundas.Charting.WinControl.DataPoint)y ).YValues[ 0 ] )
			{
				return 1;
			}
			else if( ( (Dundas.Charting.WinControl.DataPoint)x ).YValues[ 0 ] > ( (Dundas.Charting.WinControl.DataPoint)y ).YValues[ 0 ] )
			{
				return -1;
			}
			else
				return 0;
		}

		#endregion
	}

	class NodeCompareNodesByVal : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			if( ( (Dundas.Charting.WinControl.DataPoint)x ).YValues[ 1 ] < ( (Dundas.Charting.WinControl.DataPoint)y ).YValues[ 1 ] )
			{
				return 1;
			}
			else if( ( (Dundas.Charting.WinControl.DataPoint)x ).YValues[ 1 ] > ( (Dundas.Charting.WinControl.DataPoint)y ).YValues[ 1 ] )
			{
				return -1;
			}
			else
				return 0;
		}

		#endregion
	}
}
