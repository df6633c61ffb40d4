using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace ZENLARIX.Sys.Windows
{
	/// <summary>
	/// The icons that the system registers for file types, kept once per extension.
	/// </summary>
	public static class RegisteredDocumentIcon
	{
		private static readonly Dictionary<string, Icon> _iconHash = new Dictionary<string, Icon>();

		/// <summary>
		/// Icons read so far, keyed by extension as Path.GetExtension gives it.
		/// </summary>
		public static Dictionary<string, Icon> IconHash
		{
			get { return _iconHash; }
		}

		/// <summary>
		/// The icon of an existing file's type; it is read from the system only for the first
		/// file of each extension.
		/// </summary>
		public static Icon GetIcon(string path)
		{
			string extension = Path.GetExtension(path);
			Icon icon;

			if (!_iconHash.TryGetValue(extension, out icon))
			{
				icon = Icon.ExtractAssociatedIcon(path);
				_iconHash.Add(extension, icon);
			}

			return icon;
		}
	}
}
