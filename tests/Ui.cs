// What the UI tests share: reaching the program's private members, and answering the modal dialogs that its
// handlers open, as a user would answer them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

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
