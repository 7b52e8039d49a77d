/*
 * A text box whose text is checked against Regular_Expression; ValidateControl only answers, and
 * the caller decides what to tell the user. An empty expression accepts any text.
 */
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RennoRio
{
	public class RegTextBox : TextBox
	{
		public string Regular_Expression { get; set; } = "";

		public RegTextBox(IContainer container)
		{
			container.Add(this);
		}

		public bool ValidateControl()
		{
			return Regex.IsMatch(Text, Regular_Expression ?? "");
		}
	}
}
