/*
 * Scanner item copied from another one so that its size can be shown as text. LengthString formats
 * Length through a file-size format provider, using a format string shared by all instances.
 */
using System;
using System.Windows;
using ZENLARIX.Sys;

namespace ZENLARIX.FoldersSize.Scaner
{
    public class ScanerItemString : ScannerItem
    {
        /// <summary>
        /// Static and public, so changing it changes the text of every instance.
        /// </summary>
        public static string FileSizeFormat = "{0}";

        private IFormatProvider _fileSizeFormatProvider = new FileSizeFormatProvider();

        /// <summary>
        /// Copies the listed scan results from the source item. The ref modifier is never used to
        /// reassign the caller's variable.
        /// </summary>
        public ScanerItemString(ref ScannerItem ScanerItem)
        {
            this.Childs = ScanerItem.Childs;
            this.FilesCount = ScanerItem.FilesCount;
            this.FoldersCount = ScanerItem.FoldersCount;
            this.FullName = ScanerItem.FullName;
            this.IsDirectory = ScanerItem.IsDirectory;
            this.Length = ScanerItem.Length;
            this.Name = ScanerItem.Name;
            this.Progress = ScanerItem.Progress;
            this.ProgressTotal = ScanerItem.ProgressTotal;
        }

        public string LengthString
        {
            get
            {
                // The output depends on how the provider handles FileSizeFormat, not on plain
                // number formatting.
                return String.Format(_fileSizeFormatProvider, FileSizeFormat, Length);
            }
        }
    }
}
