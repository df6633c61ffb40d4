using System;
using System.Windows.Forms;

namespace ZENLARIX.FoldersSize
{
	static class Program
	{
		/// <summary>
		/// Shows the main form on the folder given as the first argument, which it scans at once,
		/// and keeps the settings that the form wrote on closing.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new FormMain(args.Length > 0 ? args[0] : string.Empty));
			Properties.Settings.Default.Save();
		}
	}
}
