/*
 * Panel that lists names occurring more than once in a scanned tree. Search flattens every node
 * under RootNode, then groups the nodes by name. It adds a list box item for each group that has
 * at least one repeat. RootNode must be assigned before the click, or the click does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using ZENLARIX.FoldersSize.Scaner;

namespace ZENLARIX.FoldersSize
{
    public partial class FindDublicates : UserControl
    {
        public ScannerItem RootNode { get; set; }

        public FindDublicates()
        {
            InitializeComponent();
        }

        private void SearchButton_Click(object sender, RoutedEventArgs e)
        {
            if (RootNode == null) return;

            var list = new List<ScannerItem>();
            
            // Declared as null first so the lambda can call itself. It adds the root and every
            // descendant, files and folders alike, in depth-first order.
            Action<ScannerItem> find = null;
            find = (x) =>
                    {
                        list.Add(x);

                        if (x.Childs != null)
                            x.Childs.ForEach(c => find(c));
                    };

            find(RootNode);

            list.Sort((x, y) =>
            {
                if (x.Name.Equals(y.Name)) return 0;
                else return 1;
            });

            var l = new List<FileDublicate>();
            foreach (var it in list)
            {
                // Linear search over the groups built so far. Equals compares ordinally and is
                // case-sensitive, so "A.txt" and "a.txt" form separate groups.
                var d = l.FirstOrDefault(x => x.Name.Equals(it.Name));
                if (d != null)
                    d.Dublucates.Add(it.FullName);
                else
                    l.Add(new FileDublicate() { Name = it.Name, FullPath = it.FullName });
            }

            // Removes names seen only once, which leaves just the real duplicates.
            l.RemoveAll(x => x.DublucatesCount < 1);

            l.ForEach(x =>
            {
                ListBoxItem it = new ListBoxItem();
                // The group goes in as the item's DataContext, not as its Content.
                it.DataContext = x;
                lbDublicates.Items.Add(it);
            });
        }
    }
}
