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
			// The forms marshal server events themselves (InvokeRequired/Invoke). Without this, the
			// UI thread gets a WindowsFormsSynchronizationContext, and under Mono a WCF call made
			// from that thread can wait for its reply until the send timeout.
			WindowsFormsSynchronizationContext.AutoInstall = false;
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new frmMain());
		}
	}
}
