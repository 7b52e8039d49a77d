/*
 * Adds Ctrl+A select-all to a text box; that key press is suppressed and is not passed on to the
 * base handler.
 */
using System.Windows.Forms;

namespace RennoRio
{
	public class SelectableTextBox: TextBox  
	{
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.A)
			{
				SelectAll();
				e.SuppressKeyPress = true;
				e.Handled = true;
				return;
			}
			base.OnKeyDown (e);
		}
	}
}
