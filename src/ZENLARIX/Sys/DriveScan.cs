using System.ComponentModel;
using ZENLARIX.FoldersSize.Scaner;

namespace ZENLARIX.Sys
{
	/// <summary>
	/// Scans Folder in the background through a Scanner. ProgressChanged carries the folder being
	/// scanned as UserState; when RunWorkerCompleted is raised, DirInfo holds the scanned tree.
	/// </summary>
	public class DriveScan : Component
	{
		private Scanner _scanner = null;

		public event ProgressChangedEventHandler ProgressChanged;
		public event RunWorkerCompletedEventHandler RunWorkerCompleted;

		public string Folder { get; set; }

		/// <summary>
		/// The last scan: what was counted so far after Cancel, an empty folder when it failed.
		/// </summary>
		public DirInfo DirInfo { get; private set; }

		public void Scan()
		{
			_scanner = new Scanner();
			_scanner.ProgressChanged += scanner_ProgressChanged;
			_scanner.RunWorkerCompleted += scanner_RunWorkerCompleted;
			_scanner.ScanAsync(Folder);
		}

		public void Cancel()
		{
			if (_scanner != null)
				_scanner.CancelAsync();
		}

		private void scanner_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (ProgressChanged != null)
				ProgressChanged(this, e);
		}

		private void scanner_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			DirInfo = new DirInfo(_scanner.Root ?? new ScannerItem(Folder, Folder));

			if (RunWorkerCompleted != null)
				RunWorkerCompleted(this, e);
		}
	}
}
