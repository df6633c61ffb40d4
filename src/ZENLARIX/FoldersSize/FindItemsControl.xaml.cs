/*
 * Search panel over a scanned tree. The find button walks RootNode depth-first and collects every
 * node whose name contains the mask text. It shows the matches in the list view and reports their
 * count in a message box. A command opens the selected result's path through the shell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;

using ZENLARIX;
using ZENLARIX.FoldersSize;
using ZENLARIX.FoldersSize.Scaner;

namespace ZENLARIX.FoldersSize
{
    public partial class FindItemsControl : UserControl
    {
        public ScannerItem RootNode { get; set; }

        public FindItemsControl()
        {
            InitializeComponent();
            // Gives the view an empty source before any search has run.
            lvItems.ItemsSource = new List<ScannerItem>();
        }

        private void btFind_Click(object sender, RoutedEventArgs e)
        {
            if (RootNode != null)
            {
                var list = new List<ScannerItem>();
                var mask = tbMask.Text;

                Action<ScannerItem, string> find = null;
                find = (x, m) =>
                    {
                        // Contains is ordinal and case-sensitive. An empty mask matches every
                        // node, so searching with an empty box lists the whole tree.
                        if (x.Name.Contains(m))
                            list.Add(x);

                        if (x.Childs != null)
                            x.Childs.ForEach(c => find(c, m));
                    };

                find(RootNode, mask);

                // Assigning a new list, rather than changing the old one, is what makes the view
                // reload its items.
                lvItems.ItemsSource = list;
                Refresh();
                MessageBox.Show(string.Format("Search completed. \r\nFind {0} item(s).", list.Count));
            }
        }

        /// <summary>
        /// Invokes an empty action synchronously at Render priority. Queued dispatcher work of
        /// higher priority runs first, so the list can update before the modal message box blocks.
        /// </summary>
        internal void Refresh()
        {
            lvItems.Dispatcher.Invoke(DispatcherPriority.Render, new Action(
                                 () =>
                                 {
                                 }));
        }

        private void OpenInExplorerClick(object sender, RoutedEventArgs e)
        {
            // Each With step yields null when the step before it gave null, so with no selection
            // nothing is started. Process.Start with a path opens the folder or file through the
            // shell.
            this.With(x => lvItems).With(x => x.SelectedItem as ScannerItem).Do(x => System.Diagnostics.Process.Start(x.FullName));
        }
    }
}
