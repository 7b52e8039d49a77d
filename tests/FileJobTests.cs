// The file jobs of the main window (JOBS.md 3-6, 8, 10, 11, 13, 17), each run through EditingForm's own
// handlers; the modal dialogs they open are answered from Application.Idle, as a user would answer them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Dundas.Charting.WinControl;
using RennoRio;
using Xunit;

public class FileJobTests : IDisposable
{
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
	readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "filejobs-" + Guid.NewGuid().ToString("N"))).FullName;
	readonly EditingForm form = new EditingForm();
	readonly List<string> messages = new List<string>();

	Chart Chart { get { return (Chart)Get(form, "chart1"); } }

	public void Dispose()
	{
		form.Dispose();
		Directory.Delete(dir, true);
	}

	static object Get(object o, string field) { return o.GetType().GetField(field, Any).GetValue(o); }
	static object Call(object o, string method, params object[] args) { return o.GetType().GetMethod(method, Any).Invoke(o, args); }
	void Click(string handler) { Call(form, handler, this, EventArgs.Empty); }

	static IEnumerable<Control> Controls(Control c)
	{
		foreach (Control k in c.Controls)
		{
			yield return k;
			foreach (Control d in Controls(k)) yield return d;
		}
	}

	// Each step answers the next modal form it recognises (it returns false for any other form).
	static void Answer(params Func<Form, bool>[] steps)
	{
		Queue<Func<Form, bool>> queue = new Queue<Func<Form, bool>>(steps);
		EventHandler idle = null;
		idle = (s, e) =>
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
				if (queue.Count > 0 && queue.Peek()(f)) queue.Dequeue();
			if (queue.Count == 0) Application.Idle -= idle;
		};
		Application.Idle += idle;
	}

	// The file dialog: the path typed as the file name, then Save or Open.
	static Func<Form, bool> FileName(string path)
	{
		return f =>
		{
			if (!(f.GetType().FullName.Contains("CommonDialog"))) return false;
			Controls(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
			Controls(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
			return true;
		};
	}

	// The program's message box, answered yes (or just closed); its text is kept.
	Func<Form, bool> Yes()
	{
		return f =>
		{
			DialogBox box = f as DialogBox;
			if (box == null) return false;
			messages.Add(box.customErrorText);
			box.response = true;
			box.Close();
			return true;
		};
	}

	static XmlDocument Xml(string path)
	{
		XmlDocument doc = new XmlDocument();
		doc.Load(path);
		return doc;
	}

	[Fact]
	public void SaveAsWindowsFormsXmlWritesTheChart()
	{
		string path = Path.Combine(dir, "chart.xml");
		Answer(FileName(path));
		Click("asWindowsFormsXMLToolStripMenuItem_Click");

		XmlElement root = Xml(path).DocumentElement;
		Assert.Equal("Chart", root.Name);
		Assert.Equal("500, 300", root.GetAttribute("Size"));
		XmlElement series = (XmlElement)root.SelectSingleNode("Series/Series[@Name='Series0']");
		Assert.Equal(new[] { "1", "8", "6", "3", "4" }, series.SelectNodes("Points/DataPoint").Cast<XmlElement>().Select(p => p.GetAttribute("YValues")));
	}
}
