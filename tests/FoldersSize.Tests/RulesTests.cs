/*
 * Checks the non-UI rules directly: Scanner totals and shares on the sample tree, a Scanner reused
 * after a cancel, how FileSizeFormatProvider picks units and falls back, ScanerItemString's format
 * switch, the per-extension icon cache and Settings persistence. The constructor pins the
 * invariant culture, so the expected strings use ',' for thousands and '.' for decimals.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using ZENLARIX.FoldersSize.Properties;
using ZENLARIX.FoldersSize.Scaner;
using ZENLARIX.Sys;
using ZENLARIX.Sys.Windows;

namespace FoldersSize.Tests
{
	/// <summary>
	/// The rules the jobs of both programs rest on: the scanner's totals and shares, the size
	/// formats and the icons kept per file type.
	/// </summary>
	public class RulesTests
	{
		public RulesTests()
		{
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		}

		[Fact]
		public void ScannerTotalsANestedTreeLargestFirstWithSharesOfParentAndTotal()
		{
			using (var tree = new TempTree().AddSample())
			{
				ScannerItem root = new Scanner().Scan(tree.Root);

				Assert.Equal(1000, root.Length);
				Assert.Equal(4, root.FilesCount);
				Assert.Equal(2, root.FoldersCount);
				Assert.Equal(new[] { "big", "a.txt", "b.dat" }, root.Childs.Select(x => x.Name));
				ScannerItem big = root.Childs[0];
				Assert.True(big.IsDirectory);
				// Progress is the share of the parent: big's 600 of 1000 bytes is 60.
				Assert.Equal(60, big.Progress, 6);
				ScannerItem inner = big.Childs[0];
				// inner is 500 of big's 600 (83.33) but 500 of the root's 1000 for ProgressTotal,
				// which is 50.
				Assert.Equal(500.0 / 600 * 100, inner.Progress, 6);
				Assert.Equal(50, inner.ProgressTotal, 6);
				Assert.Equal(1, inner.FilesCount);
			}
		}

		[Fact]
		public void ScannerUsedAgainAfterAStopReportsTheNextScanComplete()
		{
			using (var tree = new TempTree().AddSample())
			{
				for (int i = 0; i < 300; i++)
					tree.File("many/d" + i + "/f", 1);
				var scanner = new Scanner();
				RunWorkerCompletedEventArgs completed = null;
				scanner.RunWorkerCompleted += (s, e) => completed = e;

				scanner.ScanAsync(tree.Root);
				// Cancelling straight after the start stops it while the 300 extra folders are
				// still being scanned.
				scanner.CancelAsync();
				Ui.Pump(() => completed != null);
				Assert.True(completed.Cancelled);

				completed = null;
				scanner.ScanAsync(tree.Root);
				Ui.Pump(() => completed != null);
				Assert.False(completed.Cancelled);
				// 1000 sample bytes plus 300 one-byte files make 1300, so the second run on the
				// same Scanner ran to the end.
				Assert.Equal(1300, ((ScannerItem)completed.Result).Length);
			}
		}

		/// <summary>
		/// 1536 / 1024 = 1.5 kB; 1023 stays in B because it is below 1024; 5497558138880 is 5120 ×
		/// 1024³, and GB is the top unit, so it shows 5,120 GB. An int with format X, a double and
		/// a string all take the fallback path.
		/// </summary>
		[Theory]
		[InlineData("{0:B}", 1536L, "1,536 B")]
		[InlineData("{0:kB}", 1536L, "1.5 kB")]
		[InlineData("{0:MB}", 3145728L, "3 MB")]
		[InlineData("{0:GB}", 1610612736L, "1.5 GB")]
		[InlineData("{0}", 1023L, "1,023 B")]
		[InlineData("{0}", 1024L, "1 kB")]
		[InlineData("{0:fs}", 1048576L, "1 MB")]
		[InlineData("{0}", 5497558138880L, "5,120 GB")]
		[InlineData("{0:X}", 255, "FF")]
		[InlineData("{0:N1}", 1.5, "1.5")]
		[InlineData("{0}", "text", "text")]
		public void FileSizeFormats(string format, object value, string expected)
		{
			Assert.Equal(expected, string.Format(new FileSizeFormatProvider(), format, value));
		}

		[Fact]
		public void ScanerItemStringShowsTheLengthInTheChosenUnit()
		{
			ScannerItem item = new ScannerItem("a", "/a") { Length = 2048 };
			ScanerItemString shown = new ScanerItemString(ref item);
			try
			{
				Assert.Equal("2 kB", shown.LengthString);
				// FileSizeFormat is static and applies to existing instances, so the finally block
				// restores "{0}" for the other tests.
				ScanerItemString.FileSizeFormat = "{0:B}";
				Assert.Equal("2,048 B", shown.LengthString);
			}
			finally
			{
				ScanerItemString.FileSizeFormat = "{0}";
			}
		}

		[Fact]
		public void DocumentIconsAreKeptOncePerExtension()
		{
			using (var tree = new TempTree())
			{
				var first = RegisteredDocumentIcon.GetIcon(tree.File("one.rtest", 1));
				var second = RegisteredDocumentIcon.GetIcon(tree.File("two.rtest", 1));
				// A third extension gets its own entry; the cache is static, so its entries stay
				// after this test.
				RegisteredDocumentIcon.GetIcon(tree.File("three.other", 1));

				Assert.NotNull(first);
				Assert.Same(first, second);
				Assert.Same(first, RegisteredDocumentIcon.IconHash[".rtest"]);
				Assert.Contains(".other", RegisteredDocumentIcon.IconHash.Keys);
			}
		}

		[Fact]
		public void SavedSettingsComeBackWithTheirDefaultsAndInPlaceChanges()
		{
			// As at the first run, no setting is stored yet.
			Settings.Default.Save();
			// Deleting this test assembly's stored user.config files makes the next Settings start
			// from defaults only.
			string store = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			foreach (string file in Directory.GetFiles(store, "user.config", SearchOption.AllDirectories).Where(x => x.Contains("FoldersSize.Tests")))
				File.Delete(file);

			var first = new Settings();
			// Add changes the collection in place without assigning the setting, which is the case
			// the overridden Save has to write out.
			first.strOldOpenedFolders.Add("/recent");
			first.Save();

			var next = new Settings();
			Assert.Equal(new object[] { "/recent" }, next.strOldOpenedFolders.ToArray());
			// Settings that were never assigned come back with their defaults.
			Assert.Equal("{0}", next.strFileSizeFormat);
			Assert.Equal(Color.ForestGreen.ToArgb(), next.colIndicatorTo.ToArgb());
		}
	}
}
