/*
 * Node of a scanned file-system tree, holding a name, full path, byte length, folder and file
 * counts, a child list and two percentages. Internal helpers sort children by size and fill in
 * Progress (share of the parent) and ProgressTotal (share of a given total) down the tree. Clone
 * makes a deep copy.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace ZENLARIX.FoldersSize.Scaner
	{
	public class ScannerItem : Object
		{
		#region Fields to property
		string name;
		long length;
		string fullName;
		Boolean isDirectory;
		List<ScannerItem> childs;
		int foldersCount;
		int filesCount;
		Double progress;
		Double progressTotal;
		#endregion

		#region Properties
		public String Name { get { return name; } set { name = value; } }
		public Int64 Length { get { return length; } set { length = value; } }
		public String FullName { get { return fullName; } set { fullName = value; } }
		public Boolean IsDirectory { get { return isDirectory; } set { isDirectory = value; } }
		public List<ScannerItem> Childs { get { return childs; } protected set { childs = value; } }
		public Int32 FoldersCount { get { return foldersCount; } set { foldersCount = value; } }
		public Int32 FilesCount { get { return filesCount; } set { filesCount = value; } }
		public Double Progress { get { return progress; } protected set { progress = value; } }
		public Double ProgressTotal { get { return progressTotal; } protected set { progressTotal = value; } }
		#endregion

		#region Initializations
		/// <summary>
		/// Every item starts as a directory with an empty child list, so a file must set
		/// IsDirectory to false.
		/// </summary>
		public ScannerItem()
			{
			Childs = new List<ScannerItem>();
			IsDirectory = true;
			}

		public ScannerItem( String Name, String FullName )
			: this()
			{
			this.Name = Name;
			this.FullName = FullName;
			}
		#endregion

		#region Internal methods
		internal void SortChilds()
			{
			// Largest first; List.Sort is unstable, so items with equal lengths may come out in
			// any order.
			Childs.Sort( ( x, y ) =>
				{
				if( x.Length == y.Length ) return 0;
				if( x.Length > y.Length ) return -1;
				return 1;
				} );
			}

		internal void CalcProgress()
			{
			// Only direct children get Progress; for example, a 30-byte child of a 120-byte folder
			// gets 25. When this.Length is 0, the double division gives NaN or infinity.
			Childs.ForEach( x => x.Progress = (Double)x.Length / this.Length * 100 );
			}

		internal void CalcProgressTotal( Int64 TotalLength )
			{
			// Recurses through all descendants, but the starting item keeps its own value; for
			// example, a TotalLength of 200 and a 50-byte grandchild give 25.
			Childs.ForEach( x =>
				{
				x.ProgressTotal = (Double)x.Length / TotalLength * 100;
				x.CalcProgressTotal( TotalLength );
				} );
			}
		#endregion

		public ScannerItem Clone()
			{
			var c = new ScannerItem
				{
				Name = Name,
				Length = Length,
				FullName = FullName,
				IsDirectory = IsDirectory,
				FoldersCount = FoldersCount,
				FilesCount = FilesCount,
				Progress = Progress,
				ProgressTotal = ProgressTotal,
				};
			// Recursive copy: every descendant is cloned, so the copy shares no ScannerItem with
			// the original.
			Childs.ForEach( x => c.Childs.Add( x.Clone() ) );
			return c;
			}
		}
	}
