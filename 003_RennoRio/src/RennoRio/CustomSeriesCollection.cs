/*
 * Keeps chart series in an untyped list and returns them through a typed add method and indexer;
 * an index out of range throws.
 */
using Dundas.Charting.WinControl;
using System.Collections;

namespace RennoRio
{
	public class CustomSeriesCollection: CollectionBase
	{
		public CustomSeriesCollection()
		{}

		public void add(Dundas.Charting.WinControl.Series series)
        {
			this.List.Add(series);
		}

		public Dundas.Charting.WinControl.Series this[int index]
        {
			get
            {
				return (Dundas.Charting.WinControl.Series) this.List[index];
			}
			set
            {
				this.List[index] = value;
			}
		}
	}
}
