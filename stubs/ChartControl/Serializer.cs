// Part of the stand-in for the chart control library: saving and loading a chart's settings as XML.
using System.IO;

namespace Dundas.Charting.WinControl
{
	public partial class Serializer
	{
		readonly Chart chart;

		internal Serializer(Chart chart)
		{
			this.chart = chart;
			Content = SerializationContent.All;
			SerializableContent = "";
			NonSerializableContent = "";
		}

		public SerializationContent Content { get; set; }
		public string SerializableContent { get; set; }
		public string NonSerializableContent { get; set; }
		public bool IgnoreUnknownXmlAttributes { get; set; }
		public bool TemplateMode { get; set; }

		public void Save(string fileName) { using (Stream s = File.Create(fileName)) Save(s); }
		public void Save(Stream stream) { }
		public void Load(string fileName) { using (Stream s = File.OpenRead(fileName)) Load(s); }
		public void Load(Stream stream) { }
		public void Reset() { }
	}
}
