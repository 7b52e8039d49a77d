// Part of the stand-in for the chart control library: element collections (by index, name or object key).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Dundas.Charting.WinControl
{
	internal interface IChartElement
	{
		string Name { get; set; }
		void SetOwner(object owner);
	}

	// Name and key lookups live here, so that get_Item on the collections below is the int indexer alone.
	public abstract class ChartCollectionBase<T> : IList where T : class
	{
		internal readonly List<T> items = new List<T>();
		internal object owner;

		internal ChartCollectionBase(object owner) { this.owner = owner; }

		[IndexerName("NamedItem")]
		public T this[string name]
		{
			get
			{
				int i = GetIndex(name);
				if (i < 0) throw new ArgumentException("No element named '" + name + "' in the collection.");
				return items[i];
			}
		}

		[IndexerName("NamedItem")]
		public T this[object key]
		{
			get
			{
				if (key is int) return items[(int)key];
				if (key is T) return (T)key;
				return this[Convert.ToString(key)];
			}
		}

		public int Count { get { return items.Count; } }

		public int GetIndex(string name)
		{
			for (int i = 0; i < items.Count; i++)
			{
				IChartElement e = items[i] as IChartElement;
				if (e != null && e.Name == name) return i;
			}
			return -1;
		}

		public T FindByName(string name)
		{
			int i = GetIndex(name);
			return i < 0 ? null : items[i];
		}

		public int Add(T item)
		{
			Insert(items.Count, item);
			return items.Count - 1;
		}

		public void Insert(int index, T item)
		{
			if (item == null) throw new ArgumentNullException("item");
			IChartElement e = item as IChartElement;
			if (e != null && string.IsNullOrEmpty(e.Name) && NamePrefix != null)
			{
				int n = 1;
				while (GetIndex(NamePrefix + n) >= 0) n++;
				e.Name = NamePrefix + n;
			}
			// This stub inserts an element even when another element in the collection already has
			// its name, unlike the library, which throws an ArgumentException for a duplicate
			// name; name lookups here then find the earlier element.
			items.Insert(index, item);
			if (e != null && owner != null) e.SetOwner(owner);
			Changed();
		}

		public bool Remove(T item)
		{
			int i = items.IndexOf(item);
			if (i >= 0) RemoveAt(i);
			return i >= 0;
		}

		public void Remove(string name)
		{
			int i = GetIndex(name);
			if (i >= 0) RemoveAt(i);
		}

		public void RemoveAt(int index)
		{
			IChartElement e = items[index] as IChartElement;
			items.RemoveAt(index);
			if (e != null && owner != null) e.SetOwner(null);
			Changed();
		}

		public void Clear()
		{
			while (items.Count > 0) RemoveAt(items.Count - 1);
		}

		internal void SetAt(int index, T item)
		{
			IChartElement old = items[index] as IChartElement, e = item as IChartElement;
			if (old != null && owner != null) old.SetOwner(null);
			items[index] = item;
			if (e != null && owner != null) e.SetOwner(owner);
			Changed();
		}

		public int IndexOf(T item) { return items.IndexOf(item); }
		public bool Contains(T item) { return items.Contains(item); }
		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }

		internal virtual string NamePrefix { get { return null; } }
		internal virtual void Changed() { Chart.Touch(owner, true); }

		bool IList.IsReadOnly { get { return false; } }
		bool IList.IsFixedSize { get { return false; } }
		object IList.this[int index] { get { return items[index]; } set { SetAt(index, (T)value); } }
		int IList.Add(object value) { return Add((T)value); }
		bool IList.Contains(object value) { return items.Contains(value as T); }
		int IList.IndexOf(object value) { return items.IndexOf(value as T); }
		void IList.Insert(int index, object value) { Insert(index, (T)value); }
		void IList.Remove(object value) { Remove((T)value); }
		bool ICollection.IsSynchronized { get { return false; } }
		object ICollection.SyncRoot { get { return items; } }
		void ICollection.CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
	}

	public abstract class ChartCollection<T> : ChartCollectionBase<T> where T : class
	{
		internal ChartCollection(object owner) : base(owner) { }
		public T this[int index] { get { return items[index]; } set { SetAt(index, value); } }
	}

	public partial class SeriesCollection : ChartCollection<Series>
	{
		internal SeriesCollection(Chart chart) : base(chart) { }
		internal override string NamePrefix { get { return "Series"; } }
		public Series Add(string name) { Series s = new Series(name); Add(s); return s; }
	}

	public partial class ChartAreaCollection : ChartCollection<ChartArea>
	{
		public ChartAreaCollection() : base(null) { }
		internal ChartAreaCollection(Chart chart) : base(chart) { }
		internal override string NamePrefix { get { return "ChartArea"; } }
		public ChartArea Add(string name) { ChartArea a = new ChartArea(); a.Name = name; Add(a); return a; }
	}

	public partial class LegendCollection : ChartCollection<Legend>
	{
		internal LegendCollection(Chart chart) : base(chart) { }
		internal override string NamePrefix { get { return "Legend"; } }
		public Legend Add(string name) { Legend l = new Legend(name); Add(l); return l; }
	}

	public partial class TitleCollection : ChartCollection<Title>
	{
		internal TitleCollection(Chart chart) : base(chart) { }
		internal override string NamePrefix { get { return "Title"; } }
		public Title Add(string name) { Title t = new Title(name) { Name = name }; Add(t); return t; }
	}

	public partial class AnnotationCollection : ChartCollection<Annotation>
	{
		public AnnotationCollection() : base(null) { }
		internal AnnotationCollection(Chart chart) : base(chart) { }
		internal override string NamePrefix { get { return "Annotation"; } }
	}

	public partial class NamedImagesCollection : ChartCollection<NamedImage>
	{
		internal NamedImagesCollection(Chart chart) : base(chart) { }
	}

	public partial class LegendItemsCollection : ChartCollection<LegendItem>
	{
		internal LegendItemsCollection(Legend legend) : base(legend) { }
		public int Add(Color color, string name) { LegendItem item = new LegendItem(); item.Color = color; item.Name = name; return Add(item); }
	}

	public partial class CustomLabelsCollection : ChartCollection<CustomLabel>
	{
		internal CustomLabelsCollection(Axis axis) : base(axis) { }
	}

	public partial class StripLinesCollection : ChartCollection<StripLine>
	{
		internal StripLinesCollection(Axis axis) : base(axis) { }
	}

	public partial class SubAxisCollection : ChartCollection<SubAxis>
	{
		internal SubAxisCollection(Axis axis) : base(axis) { }
		internal override string NamePrefix { get { return "SubAxis"; } }
	}
}
