// What the UI tests share: reaching the program's private members, and answering the modal dialogs that its
// handlers open, as a user would answer them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Dundas.Charting.WinControl;
using RennoRio;

static class Ui
{
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	public static object Get(object o, string field) { return o.GetType().GetField(field, Any).GetValue(o); }
	public static object Call(object o, string method, params object[] args) { return o.GetType().GetMethod(method, Any).Invoke(o, args); }

	public static IEnumerable<Control> Controls(Control c)
	{
		foreach (Control k in c.Controls)
		{
			yield return k;
			foreach (Control d in Controls(k)) yield return d;
		}
	}

	// The main window shown as a user starts it; the start's own dialogs (missing help file, splash screen) closed.
	public static void Start(Form form)
	{
		EventHandler idle = (s, e) =>
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList()) f.Close();
		};
		Application.Idle += idle;
		form.Show();
		Pump();
		Application.Idle -= idle;
	}

	public static void Pump()
	{
		for (int i = 0; i < 50; i++) { Application.DoEvents(); Thread.Sleep(10); }
	}

	// Each step answers the next modal form it recognises (false for any other form); a step may open further
	// dialogs, which the next steps answer meanwhile.
	public static void Answer(params Func<Form, bool>[] steps)
	{
		int next = 0;
		EventHandler idle = null;
		idle = (s, e) =>
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
			{
				if (next >= steps.Length) break;
				int i = next++;
				if (!steps[i](f)) next = i;
			}
			if (next >= steps.Length) Application.Idle -= idle;
		};
		Application.Idle += idle;
	}

	// The file dialog: the path typed as the file name, then Save or Open.
	public static Func<Form, bool> FileName(string path)
	{
		return f =>
		{
			if (!(f.GetType().FullName.Contains("CommonDialog"))) return false;
			Controls(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
			Controls(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
			return true;
		};
	}
}

// A main window for the job tests: its chart, its menu handlers, and the program's message box.
public abstract class JobTests : IDisposable
{
	protected readonly EditingForm form = new EditingForm();
	protected readonly List<string> messages = new List<string>();
	string dir;

	protected Chart Chart { get { return (Chart)Ui.Get(form, "chart1"); } }

	// A temporary folder for the files a test writes, made when first asked for.
	protected string Dir { get { return dir ?? (dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "jobs-" + Guid.NewGuid().ToString("N"))).FullName); } }

	public void Dispose()
	{
		form.Dispose();
		if (dir != null) Directory.Delete(dir, true);
	}

	protected void Click(string handler) { Ui.Call(form, handler, this, EventArgs.Empty); }

	// The program's message box, answered yes or no (or just closed); its text is kept.
	protected Func<Form, bool> Reply(bool yes)
	{
		return f =>
		{
			DialogBox box = f as DialogBox;
			if (box == null) return false;
			messages.Add(box.customErrorText);
			box.response = yes;
			box.Close();
			return true;
		};
	}

	protected static XmlDocument Xml(string path)
	{
		XmlDocument doc = new XmlDocument();
		doc.Load(path);
		return doc;
	}
}
