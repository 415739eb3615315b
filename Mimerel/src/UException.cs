using System.Threading;
using System.Windows.Forms;

namespace Mimerel
{
	/// <summary>
	/// Shows an exception that reached the UI thread, with its details, instead of ending the program.
	/// </summary>
	public class UException : Form
	{
		public UException(ThreadExceptionEventArgs e)
		{
			Text = "Mimerel V-SGI";
			Width = 600;
			Height = 400;
			StartPosition = FormStartPosition.CenterScreen;
			TextBox details = new TextBox();
			details.Multiline = true;
			details.ReadOnly = true;
			details.ScrollBars = ScrollBars.Both;
			details.Dock = DockStyle.Fill;
			details.Text = e.Exception.ToString();
			Button close = new Button();
			close.Text = "OK";
			close.Dock = DockStyle.Bottom;
			close.DialogResult = DialogResult.OK;
			Controls.Add(details);
			Controls.Add(close);
			AcceptButton = close;
		}
	}
}
