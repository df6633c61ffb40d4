/*
 * A modal About window, opened from the main window's About command; its OK button simply closes
 * it.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZENLARIX.FoldersSize
	{
	/// <summary>
	/// Interaction logic for About.xaml
	/// </summary>
	public partial class About : Window
		{
		public About()
			{
			InitializeComponent();
			}

		#region Event handlers
		void OkClick( object sender, RoutedEventArgs e )
			{
			Close();
			}
		#endregion

		}
	}
