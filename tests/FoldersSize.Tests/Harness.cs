using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZENLARIX.FoldersSize;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FoldersSize.Tests
{
	/// <summary>
	/// A folder tree made for one test, removed afterwards.
	/// </summary>
	public sealed class TempTree : IDisposable
	{
		public readonly string Root = Path.Combine(Path.GetTempPath(), "fstest-" + Guid.NewGuid().ToString("N"));

		public TempTree() { Directory.CreateDirectory(Root); }

		public string File(string relative, int size)
		{
			string path = Path.Combine(Root, relative);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			System.IO.File.WriteAllBytes(path, new byte[size]);
			return path;
		}

		/// <summary>
		/// 1000 bytes: big (600, with inner 500) 60 %, a.txt 30 %, b.dat 10 %.
		/// </summary>
		public TempTree AddSample()
		{
			File("big/inner/f1.bin", 500);
			File("big/f2.bin", 100);
			File("a.txt", 300);
			File("b.dat", 100);
			return this;
		}

		public void Dispose()
		{
			if (Directory.Exists(Root))
				Directory.Delete(Root, true);
		}
	}

	/// <summary>
	/// Drives FormMain as a user would: its private handlers and controls are reached by name.
	/// </summary>
	public static class Ui
	{
		public static FormMain Open(string path)
		{
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			var form = new FormMain(path);
			form.Show();
			if (!string.IsNullOrEmpty(path))
				WaitForScan(form);
			return form;
		}

		public static T Get<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
		}

		public static void Call(object target, string handler)
		{
			target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { target, EventArgs.Empty });
		}

		public static string Status(FormMain form)
		{
			return Get<ToolStripStatusLabel>(form, "tssScanStatus").Text;
		}

		public static void Pump(Func<bool> done)
		{
			var watch = Stopwatch.StartNew();
			while (!done() && watch.Elapsed < TimeSpan.FromSeconds(20))
			{
				Application.DoEvents();
				Thread.Sleep(5);
			}
			Assert.True(done(), "timed out");
		}

		public static void WaitForScan(FormMain form)
		{
			Pump(() => Get<ToolStripButton>(form, "btScan").Enabled);
		}

		public static ListView List(FormMain form)
		{
			return Get<ListView>(form, "foldersList");
		}

		public static TreeView Tree(FormMain form)
		{
			return Get<TreeView>(form, "foldersTree");
		}

		/// <summary>
		/// The cells of the list, one string a row: name, size, share, folders, files.
		/// </summary>
		public static string[] Rows(FormMain form)
		{
			return List(form).Items.Cast<ListViewItem>()
				.Select(x => string.Join("|", x.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)))
				.ToArray();
		}

		public static void SelectRow(FormMain form, string name)
		{
			List(form).Items.Cast<ListViewItem>().Single(x => x.Text == name).Selected = true;
		}

		/// <summary>
		/// Runs the handler, which opens a modal dialog of type T, and acts on that dialog once it
		/// shows; the action must close it.
		/// </summary>
		public static void WithDialog<T>(FormMain form, string handler, Action<T> act) where T : Form
		{
			var timer = new System.Windows.Forms.Timer { Interval = 50 };
			Exception failure = null;
			timer.Tick += (s, e) =>
			{
				T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Modal);
				if (dialog == null)
					return;
				timer.Stop();
				try { act(dialog); }
				catch (Exception ex) { failure = ex; dialog.Close(); }
			};
			timer.Start();
			Call(form, handler);
			timer.Dispose();
			if (failure != null)
				throw failure;
		}

		public static Control Find(Control parent, string name)
		{
			return parent.Controls.Find(name, true).Single();
		}
	}
}
