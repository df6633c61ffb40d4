/*
 * Drives FormMain end to end through the Ui helpers: each test gets a fresh temporary tree, opens
 * the form, calls private handlers by name and checks the status text, tree nodes, list rows and
 * settings. The constructor pins the culture and resets the size format and the Explorer-icon
 * setting, because Settings.Default is shared and earlier tests may have changed them. Dispose
 * disposes every form left open and then deletes the tree.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZENLARIX.FoldersSize;
using ZENLARIX.FoldersSize.Properties;

namespace FoldersSize.Tests
{
	/// <summary>
	/// The jobs of the Windows Forms program, each run through FormMain.
	/// </summary>
	public sealed class FormMainTests : IDisposable
	{
		/// <summary>
		/// xUnit makes a new class instance for each test, so each test scans its own sample tree.
		/// </summary>
		private readonly TempTree _tree = new TempTree();

		public FormMainTests()
		{
			// Invariant culture makes sizes read "1,000 B" and shares "83.33", whatever the
			// machine's culture is.
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			Settings.Default.strFileSizeFormat = "{0}";
			Settings.Default.bShowIconsFromExplorer = false;
			_tree.AddSample();
		}

		public void Dispose()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
				form.Dispose();
			_tree.Dispose();
		}

		[Fact]
		public void ScanOfTheCommandLineFolderFillsTreeListAndTotals()
		{
			FormMain form = Ui.Open(_tree.Root);

			// The sample has two folders (big and big/inner) and four files, all counted under the
			// root.
			Assert.Equal("Complete. Find: folders (2), files (4)", Ui.Status(form));
			TreeNode root = Ui.Tree(form).Nodes.Cast<TreeNode>().Single();
			Assert.Equal(_tree.Root, root.Text);
			Assert.Same(root, Ui.Tree(form).SelectedNode);
			Assert.Equal(new[] { "big" }, root.Nodes.Cast<TreeNode>().Select(x => x.Text));
			// Each row is name|size|share|folders|files; file rows leave both counts empty, and
			// big's 600 of 1000 bytes gives 60.
			Assert.Equal(new[] { "big|600 B|60|1|2", "a.txt|300 B|30||", "b.dat|100 B|10||" }, Ui.Rows(form));
			// Rows are bold until the shares above them pass 70 %.
			Assert.Equal(new[] { true, true, false }, Ui.List(form).Items.Cast<ListViewItem>().Select(x => x.Font.Bold));
			Assert.Equal("1,000 B", Ui.Get<ToolStripStatusLabel>(form, "tssTotalLenth").Text);
			Assert.Equal("2", Ui.Get<ToolStripStatusLabel>(form, "tssFolders").Text);
			Assert.Equal("4", Ui.Get<ToolStripStatusLabel>(form, "tssFiles").Text);
		}

		[Fact]
		public void StopEndsTheScanWithWhatWasCounted()
		{
			// 300 one-byte files, each in its own folder, make the scan long enough for Stop to
			// land before it ends.
			for (int i = 0; i < 300; i++)
				_tree.File("many/d" + i + "/f", 1);
			FormMain form = Ui.Open(_tree.Root);
			// A child node is selected first, so the final assertion shows that Up is disabled
			// because the tree is gone.
			Ui.Tree(form).SelectedNode = Ui.Tree(form).Nodes[0].Nodes[0];

			Ui.Call(form, "btScan_Click");
			Ui.Call(form, "btStop_Click");
			Ui.WaitForScan(form);

			Assert.Matches(@"^Canceled\. Find: folders \(\d+\), files \(\d+\)$", Ui.Status(form));
			Assert.Empty(Ui.Tree(form).Nodes);
			Assert.False(Ui.Get<ToolStripButton>(form, "btStop").Enabled);
			// The tree is gone, so there is no folder to go up to.
			Assert.False(Ui.Get<ToolStripButton>(form, "btFolderUp").Enabled);
		}

		[Fact]
		public void ScanOfAMissingFolderShowsTheErrorAndGivesTheButtonsBack()
		{
			string missing = Path.Combine(_tree.Root, "missing");
			// An empty path skips the opening scan, so nothing needs waiting for here.
			FormMain form = Ui.Open(string.Empty);
			Ui.Get<ToolStripComboBox>(form, "cbStartPath").Text = missing;

			Ui.Call(form, "btScan_Click");
			Ui.WaitForScan(form);

			Assert.StartsWith("Error. ", Ui.Status(form));
			Assert.Contains(missing, Ui.Status(form));
			Assert.Empty(Ui.Tree(form).Nodes);
			Assert.True(Ui.Get<ToolStripButton>(form, "btOpen").Enabled);
			Assert.False(Ui.Get<ToolStripButton>(form, "btStop").Enabled);
		}

		[Fact]
		public void SelectingANodeListsItsFoldersAndFiles()
		{
			FormMain form = Ui.Open(_tree.Root);

			Ui.Tree(form).SelectedNode = Ui.Tree(form).Nodes[0].Nodes[0];

			// Shares are of the selected folder: inner 500 of 600 is 83.33 and f2.bin 100 of 600
			// is 16.67.
			Assert.Equal(new[] { "inner|500 B|83.33|0|1", "f2.bin|100 B|16.67||" }, Ui.Rows(form));
			Assert.Equal("600 B", Ui.Get<ToolStripStatusLabel>(form, "tssTotalLenth").Text);
			Assert.Equal("1", Ui.Get<ToolStripStatusLabel>(form, "tssFolders").Text);
		}

		[Fact]
		public void DoubleClickOpensAFolderRowAndUpGoesBack()
		{
			FormMain form = Ui.Open(_tree.Root);
			TreeView tree = Ui.Tree(form);

			Ui.SelectRow(form, "big");
			Ui.Call(form, "foldersList_DoubleClick");
			Assert.Equal("big", tree.SelectedNode.Text);
			Assert.True(Ui.Get<ToolStripButton>(form, "btFolderUp").Enabled);

			Ui.Call(form, "btFolderUp_Click");
			Assert.Same(tree.Nodes[0], tree.SelectedNode);
			Assert.False(Ui.Get<ToolStripButton>(form, "btFolderUp").Enabled);

			// A file row is no node to open.
			Ui.SelectRow(form, "a.txt");
			// The selection stays on the root, which shows the file row was ignored.
			Ui.Call(form, "foldersList_DoubleClick");
			Assert.Same(tree.Nodes[0], tree.SelectedNode);
		}

		[Fact]
		public void OpenInExplorerHandsTheRowPathToTheShell()
		{
			// An executable row is started by the shell itself: it records the path it ran as.
			string record = Path.Combine(_tree.Root, "opened");
			string tool = _tree.File("tool.sh", 0);
			// The script writes its own $0 into the record file, which proves the shell ran the
			// row's path.
			File.WriteAllText(tool, "#!/bin/sh\necho \"$0\" > '" + record + "'\n");
			System.Diagnostics.Process.Start("chmod", "+x " + tool).WaitForExit();
			FormMain form = Ui.Open(_tree.Root);

			Ui.SelectRow(form, "tool.sh");
			Ui.Call(form, "openInExplorerToolStripMenuItem_Click");

			// The shell starts the script asynchronously, so the test waits until the record has
			// content; Trim then drops echo's newline.
			Ui.Pump(() => File.Exists(record) && File.ReadAllText(record).Length > 0);
			Assert.Equal(tool, File.ReadAllText(record).Trim());
		}

		[Fact]
		public void DeleteRemovesTheRowsFileOrFolderAndScansAgain()
		{
			FormMain form = Ui.Open(_tree.Root);

			Ui.SelectRow(form, "b.dat");
			Ui.Call(form, "deleteToolStripMenuItem_Click");
			// Deleting starts a new scan, so the test waits for Scan to be enabled again; the file
			// count drops from 4 to 3 while the folder count stays at 2.
			Ui.WaitForScan(form);
			Assert.False(File.Exists(Path.Combine(_tree.Root, "b.dat")));
			Assert.Equal("Complete. Find: folders (2), files (3)", Ui.Status(form));

			Ui.SelectRow(form, "big");
			Ui.Call(form, "deleteToolStripMenuItem_Click");
			Ui.WaitForScan(form);
			Assert.False(Directory.Exists(Path.Combine(_tree.Root, "big")));
			// With big gone, a.txt holds the whole 300 bytes and shows 100.
			Assert.Equal(new[] { "a.txt|300 B|100||" }, Ui.Rows(form));
		}

		[Fact]
		public void SizeMenuChangesTheSizeColumnAndComesBackOnTheNextStart()
		{
			FormMain form = Ui.Open(_tree.Root);

			Ui.Call(form, "kBToolStripMenuItem_Click");
			// 600 / 1024 = 0.5859, which "#,##0.##" rounds to 0.59.
			Assert.Equal("big|0.59 kB|60|1|2", Ui.Rows(form)[0]);

			// The choice is saved, then overwritten in memory and reloaded, so the checked kB item
			// on the next form can only come from the stored value.
			Settings.Default.Save();
			Settings.Default.strFileSizeFormat = "{0}";
			Settings.Default.Reload();
			FormMain next = Ui.Open(string.Empty);
			Assert.True(Ui.Get<ToolStripMenuItem>(next, "kBToolStripMenuItem").Checked);
			Assert.False(Ui.Get<ToolStripMenuItem>(next, "autoToolStripMenuItem").Checked);
		}

		[Fact]
		public void OpenPutsTheChosenFolderInTheRecentListUpToItsLimit()
		{
			// A limit of 2 lets four choices show both the duplicate case and the case where the
			// oldest entry is dropped.
			Settings.Default.iMaxStoredPath = 2;
			Directory.CreateDirectory(Path.Combine(_tree.Root, "other"));
			FormMain form = Ui.Open(string.Empty);
			ToolStripComboBox combo = Ui.Get<ToolStripComboBox>(form, "cbStartPath");
			combo.Items.Clear();
			var dialog = Ui.Get<FolderBrowserDialog>(form, "folderBrowserDialog1");

			// The third choice is in the list already; the fourth pushes the oldest out.
			foreach (string name in new[] { "big", "big/inner", "big", "other" })
			{
				dialog.SelectedPath = Path.Combine(_tree.Root, name);
				// Trace: [big], then [big, big/inner]; big again leaves the list unchanged; other
				// then drops big, giving [big/inner, other].
				Ui.WithDialog<Form>(form, "btOpen_Click", d => ((Button)d.AcceptButton).PerformClick());
			}

			string other = Path.Combine(_tree.Root, "other");
			Assert.Equal(other, combo.Text);
			Assert.Equal(new[] { Path.Combine(_tree.Root, "big/inner"), other }, combo.Items.Cast<string>());
		}

		[Fact]
		public void AboutShowsTheProgramAndCloses()
		{
			FormMain form = Ui.Open(string.Empty);

			Ui.WithDialog<AboutBox>(form, "btAbout_Click", d =>
			{
				// The label joins the product attribute and the assembly version with a space.
				Assert.Equal("Folders Size 1.0.0.0", Ui.Find(d, "lbProduct").Text);
				((Button)d.AcceptButton).PerformClick();
			});

			// The OK button's DialogResult closed the dialog, so no AboutBox is left open.
			Assert.Empty(Application.OpenForms.OfType<AboutBox>());
		}

		[Fact]
		public void PropertiesChangeTheSettingsAndTheListShowsThem()
		{
			FormMain form = Ui.Open(_tree.Root);
			// With Explorer icons off, a file row uses the generic "file" image key.
			Assert.Equal("file", Ui.List(form).Items[1].ImageKey);

			Ui.WithDialog<FormProperties>(form, "tbProperties_Click", d =>
			{
				((CheckBox)Ui.Find(d, "cbShowIcons")).Checked = true;
				((Button)Ui.Find(d, "btColorFrom")).BackColor = Color.Red;
				((NumericUpDown)Ui.Find(d, "nudMaxStoredPath")).Value = 3;
				((Button)d.AcceptButton).PerformClick();
			});

			Assert.True(Settings.Default.bShowIconsFromExplorer);
			Assert.Equal(Color.Red.ToArgb(), Settings.Default.colIndicatorFrom.ToArgb());
			Assert.Equal(3, Settings.Default.iMaxStoredPath);
			// File rows now show the icon registered for their type.
			ListViewItem row = Ui.List(form).Items[1];
			// After OK the list is rebuilt, and the file row's key is now its extension, with the
			// icon added to the list's image list.
			Assert.Equal(".txt", row.ImageKey);
			Assert.True(Ui.Get<ImageList>(form, "imagesFoldersList").Images.ContainsKey(".txt"));
		}

		[Fact]
		public void RecentFoldersLastFolderAndWindowStateComeBackOnTheNextStart()
		{
			FormMain form = Ui.Open(_tree.Root);
			ToolStripComboBox combo = Ui.Get<ToolStripComboBox>(form, "cbStartPath");
			combo.Items.Clear();
			combo.Items.Add(_tree.Root);
			// Closing the form is what writes the last folder and the recent list into the
			// settings, as the assertion after Reload shows.
			form.Close();
			// Xvfb has no window manager to maximize a window: the state is set as FormClosed would.
			Settings.Default.mainWindowState = FormWindowState.Maximized;

			// The values are saved, wiped in memory and reloaded, so the next form can only get
			// them back from storage.
			Settings.Default.Save();
			Settings.Default.strOldOpenedFolders.Clear();
			Settings.Default.strLastOpenedFolder = string.Empty;
			Settings.Default.mainWindowState = FormWindowState.Normal;
			Settings.Default.Reload();

			Assert.Equal(_tree.Root, Settings.Default.strLastOpenedFolder);
			// The form is never shown, so the recent list and window state must be applied in its
			// constructor.
			using (var next = new FormMain(string.Empty))
			{
				Assert.Equal(new[] { _tree.Root }, Ui.Get<ToolStripComboBox>(next, "cbStartPath").Items.Cast<string>());
				Assert.Equal(FormWindowState.Maximized, next.WindowState);
			}
			// The saved state is put back to Normal so that later tests and starts do not open
			// maximized.
			Settings.Default.mainWindowState = FormWindowState.Normal;
			Settings.Default.Save();
		}
	}
}
