/*
 * Shows how disk space is spread across a folder tree. Scan starts driveScan1 on the folder named
 * in the combo box and reports status text as it goes. When the scan finishes, the DirInfo tree it
 * built is copied into TreeView nodes, and each node's Tag holds its DirInfo. Selecting a node
 * rebuilds the list with that folder's subfolders and files, sorted by size, with each row's share
 * drawn as a bar. The size unit is a format string kept in Settings. The constructor reads it, the
 * unit menu writes it, and each list rebuild uses it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using ZENLARIX.FoldersSize.Properties;
using ZENLARIX.Sys;
using ZENLARIX.Sys.Windows;
using System.IO;

namespace ZENLARIX.FoldersSize
{
	/// <summary>
	/// Основная форма
	/// </summary>
	public partial class FormMain : Form
	{
		private static int _maxChartSeries = 50;

		/// <summary>
		/// Start folder passed to the constructor; FormMain_Load puts it in the combo box and
		/// starts a scan when it is not empty.
		/// </summary>
		private string _path = string.Empty;

		public FormMain(string Path)
		{
			this._path = Path;
			InitializeComponent();
			// Previously used folders fill the drop-down; FormMain_FormClosed writes the combo's
			// items back to the same setting.
			this.cbStartPath.Items.AddRange(ZENLARIX.FoldersSize.Properties.Settings.Default.strOldOpenedFolders.ToArray());

			// These strings are the ones the unit menu handlers store and FillFolderList passes to
			// string.Format; any other stored value falls back to Auto, the same as "{0}".
			switch (ZENLARIX.FoldersSize.Properties.Settings.Default.strFileSizeFormat)
			{
				case "{0}":
					this.autoToolStripMenuItem.Checked = true;
					this.gBToolStripMenuItem.Checked = false;
					this.mBToolStripMenuItem.Checked = false;
					this.kBToolStripMenuItem.Checked = false;
					this.bToolStripMenuItem.Checked = false;
					break;
				case "{0:GB}":
					this.autoToolStripMenuItem.Checked = false;
					this.gBToolStripMenuItem.Checked = true;
					this.mBToolStripMenuItem.Checked = false;
					this.kBToolStripMenuItem.Checked = false;
					this.bToolStripMenuItem.Checked = false;
					break;
				case "{0:MB}":
					this.autoToolStripMenuItem.Checked = false;
					this.gBToolStripMenuItem.Checked = false;
					this.mBToolStripMenuItem.Checked = true;
					this.kBToolStripMenuItem.Checked = false;
					this.bToolStripMenuItem.Checked = false;
					break;
				case "{0:kB}":
					this.autoToolStripMenuItem.Checked = false;
					this.gBToolStripMenuItem.Checked = false;
					this.mBToolStripMenuItem.Checked = false;
					this.kBToolStripMenuItem.Checked = true;
					this.bToolStripMenuItem.Checked = false;
					break;
				case "{0:B}":
					this.autoToolStripMenuItem.Checked = false;
					this.gBToolStripMenuItem.Checked = false;
					this.mBToolStripMenuItem.Checked = false;
					this.kBToolStripMenuItem.Checked = false;
					this.bToolStripMenuItem.Checked = true;
					break;
				default:
					this.autoToolStripMenuItem.Checked = true;
					this.gBToolStripMenuItem.Checked = false;
					this.mBToolStripMenuItem.Checked = false;
					this.kBToolStripMenuItem.Checked = false;
					this.bToolStripMenuItem.Checked = false;
					break;
			}
		}

		private void driveScan1_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// UserState is cast to string, so the scanner has to report its status text as the
			// progress state.
			tssScanStatus.Text = (string)e.UserState;
		}

		private void driveScan1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			string str = string.Format(" Find: folders ({0}), files ({1})", driveScan1.DirInfo.FoldersCount, driveScan1.DirInfo.FilesCount);
			// The tree is filled only when the scan finished. A failed or cancelled scan leaves the
			// tree empty, since btScan_Click cleared it.
			if (e.Error != null)
			{
				tssScanStatus.Text = "Error. " + e.Error.Message;
			}
			else if (e.Cancelled)
			{				
				tssScanStatus.Text = "Canceled." + str;
			}
			else
			{
				tssScanStatus.Text = "Complete." + str;

				FillTree();
			}

			// Runs on every outcome, so Scan and Open come back and Stop goes off even after an
			// error.
			SetButtons(false);
		}

		private void OpenChildFolder()
		{
			// A row is matched to a tree child by its display text among the selected node's
			// children; setting SelectedNode fires foldersTree_AfterSelect, which refills the list
			// for that child.
			if (foldersList.SelectedItems.Count > 0 && ((FolderListItem)foldersList.SelectedItems[0].Tag).IsFolder)
			{
				string text = foldersList.SelectedItems[0].Text;

				foreach (TreeNode treeNode in foldersTree.SelectedNode.Nodes)
				{
					if (treeNode.Text == text)
					{
						foldersTree.SelectedNode = treeNode;
						break;
					}
				}
			}
		}

		private void RunProgramm()
		{
			if (foldersList.SelectedItems.Count > 0)
			{
				FolderListItem fli = (FolderListItem)foldersList.SelectedItems[0].Tag;
				// The path goes to Process.Start with no verb. Opening works the same way for a
				// file or a folder, through the shell.
				Process.Start(fli.FullPath);
			}
		}

		/// <summary>
		/// Sorts by Lenght in descending order, so the largest entries come first. Equal sizes
		/// compare as 0, and List.Sort is unstable, so rows of equal size can swap between refills.
		/// </summary>
		class comparer : IComparer<FolderListItem>
		{

			public int Compare(FolderListItem x, FolderListItem y)
			{
				if (x.Lenght == y.Lenght)
					return 0;

				if (x.Lenght > y.Lenght)
					return -1;

				return 1;
			}

		}

		/// <summary>
		/// Clears the list first, so a null node leaves an empty list while the footer labels keep
		/// their last values.
		/// </summary>
		private void FillFolderList(TreeNode treeNode)
		{
			foldersList.Items.Clear();

			if (treeNode == null)
				return;

			// The image list is rebuilt on every call: two fixed keys now, then the extension
			// icons after the rows are added.
			imagesFoldersList.Images.Clear();
			imagesFoldersList.Images.Add("folder", Resources.iFolder);
			imagesFoldersList.Images.Add("file", Resources.iFile);

			DirInfo dirInfo = (DirInfo)treeNode.Tag;

			List<FolderListItem> list = new List<FolderListItem>();

			// Folders are added before files, but the sort below mixes them by size.
			foreach (var item in dirInfo.Folders)
			{
				list.Add(new FolderListItem(item));
			}

			foreach (var item in dirInfo.Files)
			{
				list.Add(new FolderListItem(item));
			}

			list.Sort(new comparer());

			foreach (var item in list)
			{
				// Share of the parent's total as a percentage, e.g. 250 of 1000 bytes gives 25; 0 in
				// an empty folder. The bold pass and the bar drawing both depend on this value.
				double progress = dirInfo.TotalLenght == 0 ? 0 : (double)item.Lenght / dirInfo.TotalLenght * 100;
				item.Progress = progress;

				string imageKey;

				// With Explorer icons on, a file row's image key is its extension, such as ".txt".
				// That key shows an image only if RegisteredDocumentIcon.IconHash holds it when
				// the loop after the rows copies the hash into the image list.
				if (Settings.Default.bShowIconsFromExplorer)
					imageKey = item.IsFolder ? "folder" : Path.GetExtension(item.FullPath);
				else
					imageKey = item.IsFolder ? "folder" : "file";

				// Sub-item order must match the columns Name, Size, SizeProg, Folders, Files.
				// SizeProg text is parsed again by folderList_DrawSubItem, so 33.333 is stored as
				// "33.33". Null Folders or Files on file rows print as empty text.
				ListViewItem listItem = new ListViewItem(new string[] {   item.Name,
																														string.Format(
																														new ZENLARIX.Sys.FileSizeFormatProvider(),
																														ZENLARIX.FoldersSize.Properties.Settings.Default.strFileSizeFormat,
																														item.Lenght),
																														progress.ToString("#0.##"),
																														item.Folders.ToString(),
																														item.Files.ToString()},
																														imageKey)
				{
					Tag = item
				};

				foldersList.Items.Add(listItem);

				if (!item.IsFolder)
				{
					RegisteredDocumentIcon.GetIcon(item.FullPath);
				}
			}

			foreach (var item in RegisteredDocumentIcon.IconHash)
			{
				imagesFoldersList.Images.Add(item.Key, item.Value);
			}


			// Bolds rows from the top until their running share passes 70 percent. The test runs
			// before adding, so the row that crosses the mark is bold too. For shares 50, 30, 15
			// the first two are bold, because the sum is 80 when the third is reached.
			double number = 0;
			foreach (ListViewItem listItem in foldersList.Items)
			{
				if (number > 70)
					break;

				listItem.Font = new Font(listItem.Font, listItem.Font.Style | FontStyle.Bold);

				foreach (ListViewItem.ListViewSubItem subItem in listItem.SubItems)
				{
					subItem.Font = listItem.Font;
				}

				number += ((FolderListItem)listItem.Tag).Progress;
			}


			// The footer total always uses the "fs" format of the provider, not the unit chosen in
			// the menu.
			tssTotalLenth.Text = string.Format(new ZENLARIX.Sys.FileSizeFormatProvider(), "{0:fs}", dirInfo.TotalLenght);

			tssFolders.Text = dirInfo.FoldersCount.ToString();
			tssFiles.Text = dirInfo.FilesCount.ToString();
		}

		/// <summary>
		/// Adds a root node without clearing the tree, so it depends on btScan_Click having cleared
		/// it. Selecting the root fires AfterSelect, which fills the list.
		/// </summary>
		private void FillTree()
		{
			TreeNode tn = new TreeNode(driveScan1.Folder);
			tn.Tag = driveScan1.DirInfo;

			foldersTree.Nodes.Add(tn);

			FillNode(driveScan1.DirInfo, tn);

			foldersTree.SelectedNode = tn;

			tn.Expand();
		}

		/// <summary>
		/// Recurses depth-first, so the call depth equals the deepest folder nesting. Each child's
		/// Tag holds its DirInfo for FillFolderList to read.
		/// </summary>
		private void FillNode(DirInfo dirInfo, TreeNode node)
		{
			foreach (var item in dirInfo.Folders)
			{
				var tn = new TreeNode(item.Name, 0, 0);
				tn.Tag = item;
				node.Nodes.Add(tn);

				FillNode(item, tn);
			}
		}

		private void SetButtons(bool p)
		{
			// Chained assignment: p true means a scan is running, which turns Stop on and Open and
			// Scan off; false does the reverse.
			btOpen.Enabled = btScan.Enabled = !(btStop.Enabled = p);
		}

		private void btScan_Click(object sender, EventArgs e)
		{
			// Whatever text the combo box holds becomes the scan root and, later, the root node's
			// text.
			driveScan1.Folder = cbStartPath.Text;

			foldersTree.Nodes.Clear();
			foldersList.Items.Clear();

			tssTotalLenth.Text = tssFiles.Text = tssFolders.Text = "";
			// No node is left to go up from.
			btFolderUp.Enabled = false;

			SetButtons(true);

			driveScan1.Scan();
		}

		private void folderList_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			// Only the SizeProg column is drawn by hand; all other cells and the headers use
			// default drawing.
			if (e.ColumnIndex != colSizeProg.Index)
			{
				e.DrawDefault = true;
				return;
			}

			string text = e.Item.SubItems[colSizeProg.Index].Text;
			double d;

			if (double.TryParse(text, out d))
			{
				Rectangle rc = e.Bounds;
				// The bar width scales with the cell width: 25 percent of a 93-pixel cell gives 23
				// pixels after truncation.
				rc.Width = (int)((d / 100) * rc.Width);

				if (rc.Width > 0 && rc.Height > 0)
				{
					using (var brush = new LinearGradientBrush(rc, ZENLARIX.FoldersSize.Properties.Settings.Default.colIndicatorFrom, ZENLARIX.FoldersSize.Properties.Settings.Default.colIndicatorTo, LinearGradientMode.Horizontal))
						e.Graphics.FillRectangle(brush, rc);
				}

				// The dark outline is drawn even when the bar is zero pixels wide, so an empty
				// share still shows a thin mark.
				e.Graphics.DrawRectangle(Pens.DarkGray, rc);

				if (e.Bounds.Width > 1)
				{
					// The light frame covers the whole cell less one pixel, so its right edge
					// stays inside the cell.
					rc.Width = e.Bounds.Width - 1;
					e.Graphics.DrawRectangle(Pens.LightGray, rc);
				}
			}

			// Text is drawn over the bar, and it is drawn even when the cell text does not parse
			// as a number.
			e.DrawText();
		}

		private void folderList_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
		}

		private void folderList_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = true;
		}

		private void btOpen_Click(object sender, EventArgs e)
		{
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				if (!cbStartPath.Items.Contains(folderBrowserDialog1.SelectedPath))
					cbStartPath.Items.Add(folderBrowserDialog1.SelectedPath);

				// The oldest folder goes first, so the one just chosen stays in the list.
				if (cbStartPath.Items.Count > Settings.Default.iMaxStoredPath)
					cbStartPath.Items.RemoveAt(0);

				// Set last: under Mono, removing the item that was selected clears the text.
				cbStartPath.Text = folderBrowserDialog1.SelectedPath;
			}
		}

		private void foldersList_DoubleClick(object sender, EventArgs e)
		{
			// Only Ctrl alone counts; Ctrl+Shift with a double-click falls through to opening the
			// child folder.
			if (Control.ModifierKeys == Keys.Control)
				RunProgramm();
			else
				OpenChildFolder();
		}

		private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			ZENLARIX.FoldersSize.Properties.Settings.Default.strLastOpenedFolder = cbStartPath.Text;
			ZENLARIX.FoldersSize.Properties.Settings.Default.mainWindowState = this.WindowState;

			// Replaces the stored list with the combo's current items in their current order.
			ZENLARIX.FoldersSize.Properties.Settings.Default.strOldOpenedFolders.Clear();
			ZENLARIX.FoldersSize.Properties.Settings.Default.strOldOpenedFolders.AddRange(this.cbStartPath.Items);
		}

		private void foldersTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Nodes[0] is the scan root, which has no parent to go up to.
			if (e.Node == this.foldersTree.Nodes[0])
				this.btFolderUp.Enabled = false;
			else
				this.btFolderUp.Enabled = true;

			FillFolderList(e.Node);
		}

		private void btStop_Click(object sender, EventArgs e)
		{ driveScan1.Cancel(); }

		private void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenChildFolder();
		}

		private void openInExplorerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunProgramm();
		}

		private void autoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Each unit handler stores its format, checks only its own item and refills the list
			// so the sizes are shown again in the new unit.
			ZENLARIX.FoldersSize.Properties.Settings.Default.strFileSizeFormat = "{0}";
			this.autoToolStripMenuItem.Checked = true;
			this.gBToolStripMenuItem.Checked = false;
			this.mBToolStripMenuItem.Checked = false;
			this.kBToolStripMenuItem.Checked = false;
			this.bToolStripMenuItem.Checked = false;
			FillFolderList(foldersTree.SelectedNode);
		}

		private void gBToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ZENLARIX.FoldersSize.Properties.Settings.Default.strFileSizeFormat = "{0:GB}";
			this.autoToolStripMenuItem.Checked = false;
			this.gBToolStripMenuItem.Checked = true;
			this.mBToolStripMenuItem.Checked = false;
			this.kBToolStripMenuItem.Checked = false;
			this.bToolStripMenuItem.Checked = false;
			FillFolderList(foldersTree.SelectedNode);
		}

		private void mBToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ZENLARIX.FoldersSize.Properties.Settings.Default.strFileSizeFormat = "{0:MB}";
			this.autoToolStripMenuItem.Checked = false;
			this.gBToolStripMenuItem.Checked = false;
			this.mBToolStripMenuItem.Checked = true;
			this.kBToolStripMenuItem.Checked = false;
			this.bToolStripMenuItem.Checked = false;
			FillFolderList(foldersTree.SelectedNode);
		}

		private void kBToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ZENLARIX.FoldersSize.Properties.Settings.Default.strFileSizeFormat = "{0:kB}";
			this.autoToolStripMenuItem.Checked = false;
			this.gBToolStripMenuItem.Checked = false;
			this.mBToolStripMenuItem.Checked = false;
			this.kBToolStripMenuItem.Checked = true;
			this.bToolStripMenuItem.Checked = false;
			FillFolderList(foldersTree.SelectedNode);
		}

		private void bToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ZENLARIX.FoldersSize.Properties.Settings.Default.strFileSizeFormat = "{0:B}";
			this.autoToolStripMenuItem.Checked = false;
			this.gBToolStripMenuItem.Checked = false;
			this.mBToolStripMenuItem.Checked = false;
			this.kBToolStripMenuItem.Checked = false;
			this.bToolStripMenuItem.Checked = true;
			FillFolderList(foldersTree.SelectedNode);
		}

		private void btAbout_Click(object sender, EventArgs e)
		{
			using (var aboutBox = new AboutBox())
				aboutBox.ShowDialog();
		}

		private void btFolderUp_Click(object sender, EventArgs e)
		{
			// Up is turned off on the root by foldersTree_AfterSelect, so Parent is normally a
			// real node here.
			if (foldersTree.SelectedNode != null)
				foldersTree.SelectedNode = foldersTree.SelectedNode.Parent;
		}

		private void tbProperties_Click(object sender, EventArgs e)
		{
			using (var formProperties = new FormProperties())
				formProperties.ShowDialog();
			// Refills after the dialog closes so changed settings, such as icons or bar colours,
			// show at once.
			FillFolderList(foldersTree.SelectedNode);
		}

		[DllImport("Shlwapi.dll", EntryPoint = "StrFormatByteSize", CharSet = CharSet.Auto)]
		public static extern long StrFormatByteSize(
								long fileSize,
								[MarshalAs(UnmanagedType.LPTStr)]
								StringBuilder buffer,
								int bufferSize);

		public static string StrFormatByteSize(long fileSize)
		{
			StringBuilder sb = new StringBuilder(100);
			StrFormatByteSize(fileSize, sb, 100);
			return sb.ToString();
		}

		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{

			// The path is tried as a file first, then as a folder, which is removed with all its
			// contents. Either success starts a full rescan of the combo's path. Any exception is
			// shown in full in a message box, and the list is left as it was.
			try
			{
				if (foldersList.SelectedItems.Count > 0)
				{
					FolderListItem fli = (FolderListItem)foldersList.SelectedItems[0].Tag;

					FileInfo fi = new FileInfo(fli.FullPath);

					if (fi.Exists)
					{
						fi.Delete();

						this.btScan_Click(this, null);
					}
					else
					{
						DirectoryInfo di = new DirectoryInfo(fli.FullPath);

						if (di.Exists)
						{
							di.Delete(true);


							this.btScan_Click(this, null);
						}
					}

				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		private void FormMain_Load(object sender, EventArgs e)
		{
			// A path given at start-up is scanned at once, as if Scan were clicked.
			if (!string.IsNullOrEmpty(_path))
			{
				this.cbStartPath.Text = _path;
				this.btScan_Click(this, null);
			}
		}

		/// <summary>
		/// This class is only to keep the information that will use by the forlders list.
		/// </summary>
		private class FolderListItem
		{
			/// <summary>
			/// One list row, built either from a scanned folder or from a file.
			/// </summary>
			public string Name;
			public string FullPath;
			public long Lenght;
			public DirInfo DirInfo;
			public bool IsFolder;
			/// <summary>
			/// Null for files, so the Folders and Files columns stay blank on file rows.
			/// </summary>
			public long? Folders;
			public long? Files;
			/// <summary>
			/// Percentage share of the parent folder; the DirInfo and FileInfo constructors leave
			/// it 0 until FillFolderList sets it.
			/// </summary>
			public double Progress;

			public FolderListItem(string Name, string FullPath, long Lenght, DirInfo DirInfo, bool IsFolder, long Folders, long Files, double Progress)
			{
				this.Name = Name;
				this.FullPath = FullPath;
				this.Lenght = Lenght;
				this.DirInfo = DirInfo;
				this.IsFolder = IsFolder;
				this.Folders = Folders;
				this.Files = Files;
				this.Progress = Progress;
			}

			public FolderListItem(DirInfo DirInfo)
			{
				this.Name = DirInfo.Name;
				this.FullPath = DirInfo.FullPath;
				this.Lenght = DirInfo.TotalLenght;
				this.DirInfo = DirInfo;
				this.IsFolder = true;
				this.Folders = DirInfo.FoldersCount;
				this.Files = DirInfo.FilesCount;
			}

			public FolderListItem(FileInfo FileInfo)
			{
				this.Name = FileInfo.Name;
				this.FullPath = FileInfo.FullName;
				this.Lenght = FileInfo.Length;
				this.DirInfo = null;
				this.IsFolder = false;
				// Both counts are null because a file has no children.
				this.Folders = this.Files = null;
			}

		}
	}
}
