// Part of the stand-in for the chart control library: saving and loading a chart's settings as XML.
// The root is <Chart>; an element is named after its property, or in a collection after the item's type;
// simple values are attributes, and only those that differ from a new element's (or are set at all) are written.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace Dundas.Charting.WinControl
{
	public partial class Serializer
	{
		// Members that hold no chart settings, or show one that is written under another name.
		const string hidden = "Chart.Serializer, Chart.UI, Chart.Printing, Chart.DataManipulator, Series.Type";
		static readonly Regex appearance = new Regex("Color|Font|Style|Image|Border|Back|Gradient|Hatch|Shadow|Marker|Palette|3D|Angle");
		static readonly Type[] simpleTypes = { typeof(string), typeof(bool), typeof(int), typeof(float), typeof(double), typeof(double[]), typeof(Color), typeof(Color[]), typeof(Font), typeof(Size), typeof(Image) };
		static readonly CultureInfo inv = CultureInfo.InvariantCulture;
		static readonly Dictionary<Type, PropertyInfo[]> properties = new Dictionary<Type, PropertyInfo[]>();
		readonly Chart chart;
		Regex[] skip, only;
		Dictionary<string, bool> matched;

		internal Serializer(Chart chart)
		{
			this.chart = chart;
			Content = SerializationContent.All;
			SerializableContent = "";
			NonSerializableContent = "";
		}

		public SerializationContent Content { get; set; }
		// Comma lists of "Class.Property" patterns, '*' standing for any text.
		public string SerializableContent { get; set; }
		public string NonSerializableContent { get; set; }
		public bool IgnoreUnknownXmlAttributes { get; set; }
		// Leaves the data points out.
		public bool TemplateMode { get; set; }

		public void Save(string fileName) { using (Stream s = File.Create(fileName)) Save(s); }

		public void Save(Stream stream)
		{
			Begin();
			long start = stream.CanSeek ? stream.Position : 0;
			XmlDocument doc = new XmlDocument();
			using (Chart def = new Chart()) doc.AppendChild(Write(doc, "Chart", chart, def, true));
			XmlWriterSettings settings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true, Encoding = new UTF8Encoding(false) };
			using (XmlWriter w = XmlWriter.Create(stream, settings)) doc.Save(w);
			// Left where the document starts: callers read it straight away or seek back first.
			if (stream.CanSeek) stream.Position = start;
		}

		public void Load(string fileName) { using (Stream s = File.OpenRead(fileName)) Load(s); }

		// The chart's selected content goes back to its defaults, then takes the document's values.
		public void Load(Stream stream)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(stream);
			if (doc.DocumentElement.Name != "Chart") throw new InvalidOperationException("This is no chart XML: the root element is '" + doc.DocumentElement.Name + "', not 'Chart'.");
			Reset();
			Apply(doc.DocumentElement, chart);
			Chart.Touch(chart, true);
		}

		// With all content the collections are emptied as well.
		public void Reset()
		{
			Begin();
			using (Chart def = new Chart()) Reset(chart, def);
			Chart.Touch(chart, true);
		}

		void Begin()
		{
			skip = Patterns(hidden + "," + NonSerializableContent);
			only = Patterns(SerializableContent);
			matched = new Dictionary<string, bool>();
		}

		// The element for o, or null when it holds nothing to write and need not be there.
		XmlElement Write(XmlDocument doc, string name, object o, object def, bool always)
		{
			XmlElement e = doc.CreateElement(name);
			IChartElement named = o as IChartElement;
			if (named != null && !string.IsNullOrEmpty(named.Name)) e.SetAttribute("Name", named.Name);
			foreach (PropertyInfo p in Properties(o))
			{
				if (!Selected(o, p) || NoData(p)) continue;
				object v = p.GetValue(o, null);
				if (IsCollection(p))
				{
					bool whole = Whole(o, p);
					XmlElement c = doc.CreateElement(p.Name);
					foreach (object item in (IEnumerable)v)
					{
						XmlElement i = Write(doc, item.GetType().Name, item, Activator.CreateInstance(item.GetType(), true), whole);
						if (i != null) c.AppendChild(i);
					}
					if (c.HasChildNodes) e.AppendChild(c);
				}
				else if (IsPart(p))
				{
					XmlElement c = v == null ? null : Write(doc, p.Name, v, def == null ? null : p.GetValue(def, null), false);
					if (c != null) e.AppendChild(c);
				}
				else if (IsSimple(p) && IsSet(o, p, def)) e.SetAttribute(p.Name, ToText(v));
			}
			if (!always && e.Attributes.Count == (e.HasAttribute("Name") ? 1 : 0) && !e.HasChildNodes) return null;
			return e;
		}

		void Apply(XmlElement e, object o)
		{
			foreach (XmlAttribute a in e.Attributes)
			{
				if (a.Name.StartsWith("xmlns")) continue;
				PropertyInfo p = Find(o, a.Name);
				if (p == null || !IsSimple(p)) { Unknown(a.Name); continue; }
				if (!Selected(o, p)) continue;
				try { p.SetValue(o, FromText(p.PropertyType, a.Value), null); }
				catch (Exception ex) when (!(ex is FormatException) && !(ex is TargetInvocationException))
				{
					throw new FormatException("The value '" + a.Value + "' of " + e.Name + "." + a.Name + " is no " + p.PropertyType.Name + ".", ex);
				}
			}
			foreach (XmlElement c in e.ChildNodes.OfType<XmlElement>())
			{
				PropertyInfo p = Find(o, c.Name);
				if (p == null || !(IsCollection(p) || IsPart(p))) { Unknown(c.Name); continue; }
				if (!Selected(o, p) || NoData(p)) continue;
				object v = p.GetValue(o, null);
				if (IsCollection(p)) ApplyItems(c, (IList)v, Whole(o, p), p.PropertyType);
				else
				{
					if (v == null) p.SetValue(o, v = Activator.CreateInstance(p.PropertyType, true), null);
					Apply(c, v);
				}
			}
		}

		// A whole collection gets new items (typed by element name); otherwise the items there take the values, by name or else by place.
		void ApplyItems(XmlElement e, IList list, bool whole, Type collection)
		{
			Type itemType = collection.GetMethod("get_Item", new[] { typeof(int) }).ReturnType;
			int index = 0;
			foreach (XmlElement c in e.ChildNodes.OfType<XmlElement>())
			{
				if (whole)
				{
					Type t = collection.Assembly.GetType(collection.Namespace + "." + c.Name);
					if (t == null || !itemType.IsAssignableFrom(t)) Unknown(c.Name);
					else
					{
						object item = Activator.CreateInstance(t, true);
						Apply(c, item);
						list.Add(item);
					}
				}
				else
				{
					int k = -1;
					for (int i = 0; i < list.Count && c.HasAttribute("Name"); i++)
						if (list[i] is IChartElement && ((IChartElement)list[i]).Name == c.GetAttribute("Name")) k = i;
					if (k < 0) k = index;
					if (k < list.Count) Apply(c, list[k]);
				}
				index++;
			}
		}

		void Reset(object o, object def)
		{
			foreach (PropertyInfo p in Properties(o))
			{
				if (!Selected(o, p) || (p.Name == "Size" && o is Chart) || (p.Name == "Name" && o is IChartElement)) continue;
				object v = p.GetValue(o, null);
				if (IsCollection(p))
				{
					if (Whole(o, p)) ((IList)v).Clear();
					else foreach (object item in (IList)v) Reset(item, Activator.CreateInstance(item.GetType(), true));
				}
				else if (IsPart(p))
				{
					if (v != null) Reset(v, def == null ? null : p.GetValue(def, null));
				}
				else if (IsSimple(p) && def != null && IsSet(o, p, def))
				{
					DataPointAttributes a = o as DataPointAttributes;
					double raw;
					if (Inherits(o, p))
					{
						a.values.Remove(p.Name);
						if (p.Name == "Color") a.autoColor = false;
						a.Changed(false);
					}
					else p.SetValue(o, Raw(o, p, out raw) ? double.NaN : p.GetValue(def, null), null);
				}
			}
		}

		void Unknown(string name)
		{
			if (!IgnoreUnknownXmlAttributes) throw new InvalidOperationException("Can't deserialize property. Unknown property name: " + name);
		}

		// The public properties a chart element is saved with; on the chart itself, Size and BackColor of the control too.
		static PropertyInfo[] Properties(object o)
		{
			PropertyInfo[] list;
			if (!properties.TryGetValue(o.GetType(), out list))
				properties[o.GetType()] = list = o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0 &&
					(p.DeclaringType.Assembly == typeof(Chart).Assembly || (o is Chart && (p.Name == "Size" || p.Name == "BackColor")))).ToArray();
			return list;
		}

		// A chart also takes Width and Height (web chart XML).
		static PropertyInfo Find(object o, string name)
		{
			PropertyInfo p = Properties(o).FirstOrDefault(q => q.Name == name);
			return p == null && o is Chart && (name == "Width" || name == "Height") ? typeof(Control).GetProperty(name) : p;
		}

		static bool IsCollection(PropertyInfo p)
		{
			return typeof(IList).IsAssignableFrom(p.PropertyType) && !p.PropertyType.IsArray && p.PropertyType.Assembly == typeof(Chart).Assembly;
		}

		// An object the element owns (settable references to other elements are not followed).
		static bool IsPart(PropertyInfo p)
		{
			Type t = p.PropertyType;
			return t.IsClass && !t.IsArray && t.Assembly == typeof(Chart).Assembly && !typeof(Control).IsAssignableFrom(t) && (p.GetSetMethod() == null || !typeof(IChartElement).IsAssignableFrom(t));
		}

		static bool IsSimple(PropertyInfo p)
		{
			return p.GetSetMethod() != null && (p.PropertyType.IsEnum || simpleTypes.Contains(p.PropertyType));
		}

		bool Selected(object o, PropertyInfo p)
		{
			if (Matches(skip, o, p, "-")) return false;
			if (IsCollection(p) || IsPart(p)) return true;
			if (Content == SerializationContent.Appearance && !appearance.IsMatch(p.Name)) return false;
			return only.Length == 0 || Matches(only, o, p, "+");
		}

		// Appearance alone (and template mode) leave data points out.
		bool NoData(PropertyInfo p)
		{
			return p.PropertyType == typeof(DataPointCollection) && (Content == SerializationContent.Appearance || TemplateMode);
		}

		bool Whole(object o, PropertyInfo p)
		{
			return Content == SerializationContent.All && (only.Length == 0 || Matches(only, o, p, "+"));
		}

		static Regex[] Patterns(string list)
		{
			return (list ?? "").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0)
				.Select(s => new Regex("^" + Regex.Escape(s).Replace("\\*", ".*") + "$", RegexOptions.IgnoreCase)).ToArray();
		}

		// "Class.Property", Class being the element's type or one of its base types.
		bool Matches(Regex[] patterns, object o, PropertyInfo p, string list)
		{
			string key = list + o.GetType().FullName + "." + p.Name;
			bool m;
			if (matched.TryGetValue(key, out m)) return m;
			for (Type t = o.GetType(); t != null && !m; t = t.BaseType)
				m = patterns.Any(r => r.IsMatch(t.Name + "." + p.Name));
			return matched[key] = m;
		}

		// A point's appearance reads as its series' until set.
		static bool Inherits(object o, PropertyInfo p)
		{
			return o is DataPointAttributes && p.DeclaringType == typeof(DataPointAttributes) && p.Name != "CustomAttributes";
		}

		// Axis scales and label intervals are worked out from the data until set: their fields hold NaN till then.
		static bool Raw(object o, PropertyInfo p, out double value)
		{
			AxisScale s = o as AxisScale;
			LabelStyle l = o as LabelStyle;
			value = 0;
			if (s != null && p.Name == "Minimum") value = s.minimum;
			else if (s != null && p.Name == "Maximum") value = s.maximum;
			else if (s != null && p.Name == "Interval") value = s.interval;
			else if (l != null && p.Name == "Interval") value = l.interval;
			else return false;
			return true;
		}

		// Set and unlike a new element's; positions count only when not laid out automatically.
		static bool IsSet(object o, PropertyInfo p, object def)
		{
			DataPointAttributes a = o as DataPointAttributes;
			ElementPosition position = o as ElementPosition;
			double raw;
			if (Inherits(o, p) && (!a.values.ContainsKey(p.Name) || (p.Name == "Color" && a.autoColor))) return false;
			if (position != null && position.Auto && p.Name != "Auto") return false;
			if (Raw(o, p, out raw)) return !double.IsNaN(raw);
			return def == null || ToText(p.GetValue(o, null)) != ToText(p.GetValue(def, null));
		}

		static string ToText(object v)
		{
			if (v == null) return "";
			if (v is double) return double.IsNaN((double)v) ? "Auto" : ((double)v).ToString("R", inv);
			if (v is double[]) return string.Join(", ", ((double[])v).Select(d => ToText(d)));
			if (v is Color[]) return string.Join("; ", ((Color[])v).Select(c => ToText(c)));
			if (v is Image)
			{
				MemoryStream m = new MemoryStream();
				((Image)v).Save(m, System.Drawing.Imaging.ImageFormat.Png);
				return Convert.ToBase64String(m.ToArray());
			}
			return TypeDescriptor.GetConverter(v.GetType()).ConvertToInvariantString(v);
		}

		static object FromText(Type t, string s)
		{
			if (t == typeof(double)) return s == "Auto" ? double.NaN : double.Parse(s, NumberStyles.Float, inv);
			if (t == typeof(double[])) return s.Split(',').Where(x => x.Trim().Length > 0).Select(x => (double)FromText(typeof(double), x.Trim())).ToArray();
			if (t == typeof(Color[])) return s.Split(';').Where(x => x.Trim().Length > 0).Select(x => (Color)FromText(typeof(Color), x.Trim())).ToArray();
			if (t == typeof(Image)) return Image.FromStream(new MemoryStream(Convert.FromBase64String(s)));
			return TypeDescriptor.GetConverter(t).ConvertFromInvariantString(s);
		}
	}
}
