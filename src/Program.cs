using System;
using System.Windows.Forms;

namespace WelreRel.Client.GUI
{
	static class Program
	{
		/// <summary>
		/// The start of the client: frmMain loads the settings, asks for language and server,
		/// connects and shows the main window; closing it ends the program.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new frmMain());
		}
	}
}
