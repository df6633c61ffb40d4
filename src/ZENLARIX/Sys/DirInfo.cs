using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZENLARIX.FoldersSize.Scaner;

namespace ZENLARIX.Sys
{
	/// <summary>
	/// One scanned folder, as the Scanner left it: its totals cover the whole subtree, and its
	/// folders and files come largest first.
	/// </summary>
	public class DirInfo
	{
		private readonly ScannerItem _item;

		public DirInfo(ScannerItem Item)
		{
			_item = Item;
		}

		public string Name { get { return _item.Name; } }

		public string FullPath { get { return _item.FullName; } }

		public long TotalLenght { get { return _item.Length; } }

		public int FoldersCount { get { return _item.FoldersCount; } }

		public int FilesCount { get { return _item.FilesCount; } }

		public IEnumerable<DirInfo> Folders
		{
			get { return _item.Childs.Where(x => x.IsDirectory).Select(x => new DirInfo(x)); }
		}

		public IEnumerable<FileInfo> Files
		{
			get { return _item.Childs.Where(x => !x.IsDirectory).Select(x => new FileInfo(x.FullName)); }
		}
	}
}
