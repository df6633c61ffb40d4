/*
 * Main window that scans a chosen folder in the background, shows the resulting size tree, and
 * saves it as text or HTML. A scan starts in btScanClick and reports through Scanner events.
 * Progress is throttled into the status line. Completion passes a cloned tree to SetData, which
 * stores it in root, hands it to the search controls and builds the TreeView. The Scaning property
 * drives the busy look and blocks new scans while one runs. The size-unit handlers change a shared
 * format and rebind rows, and the open handlers start the selected item's path or show it in a new
 * window.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using ZENLARIX.FoldersSize;
using ZENLARIX.FoldersSize.Scaner;
using ZENLARIX.Sys;
using MessageBox = System.Windows.MessageBox;

namespace FoldersSize
	{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
		{
		#region Fields
		/// <summary>
		/// Current scan; null until the first scan, and cleared once a completed scan yields a
		/// tree.
		/// </summary>
		Scanner scaner = null;
		/// <summary>
		/// Tree currently shown and saved; a cancelled or failed scan leaves it unchanged.
		/// </summary>
		ScannerItem root = null;
		/// <summary>
		/// Reload value for the countdown below; after the second progress event, the status is
		/// rewritten on one event in every 101.
		/// </summary>
		static private int ProgressStatusChangingStep = 100;
		private int _progressStatusChangingStep = 1;
		#endregion

		#region Initializations
		public MainWindow()
			{
			InitializeComponent();
			// Stores the Scaning resource that the getter unboxes, and puts the blur and the
			// status panel in their idle state.
			Scaning = false;
			Resources["HasData"] = false;
			// root is still null here, so the search controls start with no tree.
			findListView.RootNode = fdControl.RootNode = root;
			}

		/// <summary>
		/// Used by OpenInNewWindow; the path is set before SetData because SetData's completed
		/// message reads tbPath.
		/// </summary>
		MainWindow( ScannerItem Root ) : this()
			{
			tbPath.Text = Root.FullName;
			SetData( false, Root );
			}
		#endregion

		#region Properties
		public bool Scaning
			{
			get
				{
				// Unboxing cast: the resource must already hold a bool, which the constructor
				// ensures.
				return (bool)Resources["Scaning"];
				}
			set
				{
				Resources["Scaning"] = value;
				stStatusAdvanced.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
				// A radius of 10 blurs the path row and the control panel while busy; 0 removes
				// the blur.
				int radius = value ? 10 : 0;
				( stackPath.Effect as BlurEffect ).Radius = 
				( controlPanel.Effect as BlurEffect ).Radius = radius;
				// Set through the AnimScan field, so that its animation runs only while it shows.
				animScan.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
				}
			}

		#endregion

		#region Event handlers
		void PathButtonClick( object sender, RoutedEventArgs e )
			{
			// The dialog opens at the typed path, and the text box changes only when the user
			// confirms with OK.
			var FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog() { SelectedPath = tbPath.Text, ShowNewFolderButton = false };
			if( FolderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK )
				tbPath.Text = FolderBrowserDialog1.SelectedPath;
			}

		void btScanClick( object sender, RoutedEventArgs e )
			{
			// Clicks are ignored while a scan runs, so only one Scanner reports at a time.
			if( Scaning == false )
				{
				trFiles.Items.Clear();
				// A fresh Scanner is created for each run, and both handlers are attached before
				// ScanAsync starts it.
				scaner = new Scanner();
				scaner.ProgressChanged += scaner_ProgressChanged;
				scaner.RunWorkerCompleted += scaner_RunWorkerCompleted;
				Scaning = true;
				scaner.ScanAsync( tbPath.Text );
				}
			}

		void CancelScan( object sender, RoutedEventArgs e )
			{
			// scaner is null before any scan and after a completed one, so cancelling at those
			// times does nothing.
			if( scaner != null )
				scaner.CancelAsync();
			}

		/// <summary>
		/// Depth-first: each child gets its own tree item under Leaf, and the method recurses only
		/// into directories.
		/// </summary>
		private void FillTree( ScannerItem scanerItem, TreeViewItem Leaf )
			{
			scanerItem.Childs.ForEach( x =>
				{
				var tvi = new TreeViewItem();
				tvi.DataContext = new ScanerItemString( ref x );
				Leaf.Items.Add( tvi );
				if( x.IsDirectory ) FillTree( x, tvi );
				} );
			}

		private void scaner_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
			{
			// The result is cloned before display; on cancel there is no result and null is
			// passed. A failed scan has no result either: it ends as a cancel does, with its error
			// in the status.
			if( e.Error != null )
				{
				SetData( true, null );
				// Written after SetData so it replaces the cancel message that SetData has just
				// set.
				tbStatus.Text = string.Format( "Scan of [{0}] failed: {1}", tbPath.Text, e.Error.Message );
				}
			else
				SetData( e.Cancelled, e.Cancelled ? null : ( e.Result as ScannerItem ).Clone() );
			}
		/// <summary>
		/// Shared by scan completion and by a window opened on a subtree; on cancel, root and the
		/// search controls keep their previous node. Saving is enabled while root holds a tree.
		/// </summary>
		private void SetData( bool Cancelled, ScannerItem Node )
			{
			Scaning = false;
			// Example: a cancel with an earlier tree keeps HasData true, while a completed scan
			// with a null Node sets it false.
			Resources["HasData"] = ( Cancelled ? root : Node ) != null;
			if( Cancelled )
				{
				tbStatus.Text = string.Format( "Scan canceled.", tbPath.Text );
				// Setting Scaning to false above made the totals panel visible; a cancel hides it
				// again.
				stStatusAdvanced.Visibility = Visibility.Collapsed;
				}
			else
				{
				tbStatus.Text = string.Format( "Scan of [{0}] completed.", tbPath.Text ); 
				// One chained assignment gives the search controls, root and the tree the same
				// node.
				findListView.RootNode = fdControl.RootNode = root = Node;
				if( root != null )
					{
					// The root becomes the single top-level tree item, and FillTree then adds all
					// its descendants beneath it.
					var tvi = new TreeViewItem();
					tvi.DataContext = new ScanerItemString( ref root );
					trFiles.Items.Add( tvi );
					stStatusAdvanced.DataContext = new ScanerItemString( ref root );
					this.FillTree( root, tvi );
					scaner = null;
					}
				}
			}

		private void scaner_ProgressChanged( object sender, ProgressChangedEventArgs e )
			{
			// Trace: the countdown starts at 1. Event 1 drops it to 0. Event 2 updates the status
			// and reloads 100. Events 3 to 102 count down, and event 103 updates again.
			if( _progressStatusChangingStep == 0 )
				{
				animScan.StatusText = 
				tbStatus.Text = string.Format( "Scaning... [{0}]", e.UserState );
				_progressStatusChangingStep = ProgressStatusChangingStep;
				}
			else
				_progressStatusChangingStep--;
			}

		private void SaveToTxt( object sender, RoutedEventArgs e )
			{
			var SaveFileDialog = new System.Windows.Forms.SaveFileDialog
				{
				DefaultExt = "*.txt",
				AddExtension = true,
				Filter = "Text files|*.txt|All files|*.*",
				Title = "[Save as Txt]zenlaRix.Folders size"
				};
			if( SaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK )
				{
				// The writer uses the system default encoding and overwrites any existing file.
				using( var sw = new StreamWriter( SaveFileDialog.FileName, false, Encoding.Default ) )
					{
					SaveScanerItemToTxt( sw, root );
					sw.Close();
					}
				tbStatus.Text = string.Format( "Save to [{0}] completed.", SaveFileDialog.FileName );
				MainWindow.OpenSavedFile( SaveFileDialog.FileName );
				}
			}
		/// <summary>
		/// Pre-order walk: each item's line comes before its children's lines. Directory names are
		/// bracketed and followed by the size, formatted through FileSizeFormatProvider.
		/// </summary>
		private void SaveScanerItemToTxt( StreamWriter sw, ScannerItem Item )
			{
			sw.Write( ( Item.IsDirectory ? "[" : "" ) + Item.FullName + ( Item.IsDirectory ? "]" : "" ) );
			sw.WriteLine( string.Format( FileSizeFormatProvider.Provider, "{0}", Item.Length ) );
			Item.Childs.ForEach( x => SaveScanerItemToTxt( sw, x ) );
			}

		private void SaveToHtml( object sender, RoutedEventArgs e )
			{
			var SaveFileDialog = new System.Windows.Forms.SaveFileDialog
				{
				DefaultExt = "*.html",
				AddExtension = true,
				Filter = "HTML files|*.html|All files|*.*",
				Title = "[Save as Html]zenlaRix.Folders size"
				};
			if( SaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK )
				{
				using( var sw = new StreamWriter( SaveFileDialog.FileName, false, Encoding.Default ) )
					{
					// The tree is wrapped in a body element, and each item is written by the
					// recursive helper.
					sw.Write( "<body>\r\n" );
					SaveScanerItemToHtml( sw, root, 0 );
					sw.Write( "</body>\r\n" );
					sw.Close();
					}

				tbStatus.Text = string.Format( "Save to [{0}] completed.", SaveFileDialog.FileName );
				MainWindow.OpenSavedFile( SaveFileDialog.FileName );
				}
			}

		/// <summary>
		/// Asks the user first, then hands the saved path to Process.Start.
		/// </summary>
		private static void OpenSavedFile( String fileName )
			{
			if( MessageBox.Show( "Data has been saved.\r\nOpen file?", "zenlaRix.Folders Size", MessageBoxButton.YesNo ) == MessageBoxResult.Yes )
				System.Diagnostics.Process.Start( fileName );
			}
		private void SaveScanerItemToHtml( StreamWriter sw, ScannerItem Item, int Deep )
			{
			// Depth is shown as a prefix of dashes, one per level; for example, Deep 2 writes
			// "--".
			var dots = new StringBuilder();
			dots.Append( '-', Deep );
			sw.Write( dots );
			if( Item.IsDirectory )
				sw.Write( "<b>" );
			// The link target is the full path, and the label is the name with its formatted size;
			// both are HTML-encoded.
			sw.Write( @"<a href=""{0}"">{1} ({2})</a>", WebUtility.HtmlEncode( Item.FullName ), WebUtility.HtmlEncode( ( Item.IsDirectory ? "[" : "" ) + Item.Name + ( Item.IsDirectory ? "]" : "" ) ), string.Format( FileSizeFormatProvider.Provider, "{0}", Item.Length ) );
			if( Item.IsDirectory )
				sw.Write( "</b>" );
			sw.Write( "</p>\r\n" );
			sw.Write( sw.NewLine );
			// Children are written one level deeper, so their dash prefix grows by one.
			Item.Childs.ForEach( x => SaveScanerItemToHtml( sw, x, Deep + 1 ) );
			}

		void LengthAuto( object sender, RoutedEventArgs e )
			{
			// The static format string is read by LengthString; RefreshLength makes the rows
			// already shown read it again.
			ScanerItemString.FileSizeFormat = "{0}";
			RefreshLength();
			}

		/// <summary>
		/// A binding to a plain property is not read again by itself: setting the DataContext
		/// anew makes the totals row and every tree row bind LengthString again.
		/// </summary>
		void RefreshLength()
			{
			RebindDataContext( stStatusAdvanced );
			// Only top-level items are listed here; RebindDataContext recurses into the rest.
			foreach( TreeViewItem tvi in trFiles.Items )
				RebindDataContext( tvi );
			}

		static void RebindDataContext( FrameworkElement Element )
			{
			var context = Element.DataContext;
			// Setting null first makes the second assignment a real change, so the bindings are
			// read again.
			Element.DataContext = null;
			Element.DataContext = context;
			if( Element is TreeViewItem )
				foreach( TreeViewItem tvi in ( Element as TreeViewItem ).Items )
					RebindDataContext( tvi );
			}

		void LengthKb( object sender, RoutedEventArgs e )
			{
			// The kB, MB and GB handlers differ only in the format they store before refreshing.
			ScanerItemString.FileSizeFormat = "{0:kB}";
			RefreshLength();
			}

		void LengthMb( object sender, RoutedEventArgs e )
			{
			ScanerItemString.FileSizeFormat = "{0:MB}";
			RefreshLength();
			}

		void LengthGb( object sender, RoutedEventArgs e )
			{
			ScanerItemString.FileSizeFormat = "{0:GB}";
			RefreshLength();
			}

		void ProgressTotal( object sender, RoutedEventArgs e )
			{
			// The two visibility resources are always set opposite, so exactly one of them is
			// Visible.
			Resources["VisibleTotal"] = Visibility.Visible;
			Resources["VisibleParent"] = Visibility.Collapsed;
			}

		void ProgressParent( object sender, RoutedEventArgs e )
			{
			Resources["VisibleTotal"] = Visibility.Collapsed;
			Resources["VisibleParent"] = Visibility.Visible;
			}

		void trFileDoubleClick( object sender, MouseButtonEventArgs e )
			{
			}

		void OpenInExplorer( object sender, RoutedEventArgs e )
			{
			MainWindow.SelectedItemStartProcess( trFiles.SelectedItem as TreeViewItem );
			}

		void OpenInNewWindow( object sender, RoutedEventArgs e )
			{
			// The selected node is cloned, so the new window gets its own copy of the subtree.
			this
				.With( x => trFiles )
				.With( x => x.SelectedItem as TreeViewItem )
				.With( x => x.DataContext as ScannerItem )
				.Do( x => x.Clone() )
				.Do( x =>
					{
					MainWindow w = new MainWindow( x );
					w.Show();
					} );
			}

		void ExpandAllChild( object sender, RoutedEventArgs e )
			{
			var ti = trFiles.SelectedItem as TreeViewItem;
			if( ti != null )
				{
				}
			}
		void CollapseAllChild( object sender, RoutedEventArgs e )
			{
			var ti = trFiles.SelectedItem as TreeViewItem;
			if( ti != null )
				{
				}
			}

		void AboutClick( object sender, RoutedEventArgs e )
			{
			var about = new About();
			about.ShowDialog();
			}

		public static void SelectedItemStartProcess( TreeViewItem ti )
			{
			// The 0 only starts the chain; what runs depends on ti and its DataContext.
			0.With( x => ti )
				.With( x => x.DataContext )
				.With( x => x as ScannerItem )
				.Do( x => System.Diagnostics.Process.Start( x.FullName ) );
			}

		void trFileMRBUp( object sender, MouseButtonEventArgs e )
			{
			// The position is taken relative to trFiles, so the hit test uses the tree's own
			// coordinates.
			var pos = Mouse.GetPosition( trFiles );
			var element = trFiles.InputHitTest( pos );
			// The hit is the innermost element, such as the name's TextBlock: its nearest tree
			// item is the one opened.
			this
				.With( x => element as DependencyObject )
				.With( x => ItemsControl.ContainerFromElement( null, x ) as TreeViewItem )
				.Do( x => SelectedItemStartProcess( x ) );
			}
		#endregion

		}
	}
