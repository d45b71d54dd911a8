using System;
using System.Windows.Forms;

namespace wmp3d
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Exceptions thrown on the UI thread are sent to the thread-exception handling of
			// Windows Forms instead of ending the process directly.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new fMain());
		}
	}
}
