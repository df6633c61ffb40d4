/*
 * Builds a ScannerItem tree for a directory and sums sizes, file counts and folder counts from the
 * leaves upward. Scan runs on the calling thread. ScanAsync runs the same recursion on a
 * BackgroundWorker, forwarding each visited folder path as progress. It then raises
 * RunWorkerCompleted with the tree, or with null after an error. The bwScan field links the
 * recursion to the running worker, and completion clears it.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace ZENLARIX.FoldersSize.Scaner
{
    public class Scanner
    {
        /// <summary>
        /// Set by the recursion when it sees a cancel request. DoWork never sets e.Cancel, so this
        /// flag is the only source of the Cancelled value in the completion event.
        /// </summary>
        private bool _cancelled = false;
        private BackgroundWorker bwScan = null;

        public event ProgressChangedEventHandler ProgressChanged;
        public event RunWorkerCompletedEventHandler RunWorkerCompleted;

        /// <summary>
        /// The tree of the last ScanAsync, partial after a cancel; null when the scan failed.
        /// </summary>
        public ScannerItem Root { get; private set; }

        public ScannerItem Scan(string Path)
        {
            ScannerItem o = ScanDirectory(new ScannerItem(Path, Path));
            // Called only after the recursion returns, so the Length it receives is the complete
            // total for the root.
            o.CalcProgressTotal(o.Length);
            return o;
        }

        private ScannerItem ScanDirectory(ScannerItem Directory)
        {
            // Checked once per folder entered. A cancelled folder returns with no children and
            // zero length. Its parent's loop keeps going, so the remaining siblings are added as
            // empty nodes.
            if (bwScan != null && bwScan.CancellationPending)
            {
                _cancelled = true;
                return Directory;
            }

            if (bwScan != null)
            {
                // The percentage is always 0; the folder path travels in UserState.
                bwScan.ReportProgress(0, Directory.FullName);
            }

            DirectoryInfo info = new DirectoryInfo(Directory.FullName);
            
            // If GetFiles is denied, the folder stays empty. If only GetDirectories is denied, the
            // files already added are kept. In both cases CalcProgress and SortChilds are skipped,
            // and the parent still adds whatever was counted.
            try
            {
                FileInfo[] files = info.GetFiles();
                foreach (FileInfo file in files)
                {
                    Directory.Childs.Add(new ScannerItem(file.Name, file.FullName) { IsDirectory = false, Length = file.Length });
                    Directory.Length += file.Length;
                }

                Directory.FilesCount += files.Length;

                DirectoryInfo[] dirs = info.GetDirectories();
                foreach (DirectoryInfo dir in dirs)
                {
                    var newDir = new ScannerItem(dir.Name, dir.FullName) { IsDirectory = true };
                    Directory.Childs.Add(newDir);
                    ScanDirectory(newDir);
                    Directory.Length += newDir.Length;
                    // Counts include everything below, so 2 files here plus 3 in subfolders gives
                    // a FilesCount of 5.
                    Directory.FilesCount += newDir.FilesCount;
                    Directory.FoldersCount += newDir.FoldersCount;
                }

                // Adding direct subfolders after the loop makes FoldersCount cover every level.
                // For example, 2 child folders holding 1 subfolder each give 2 + 2 = 4.
                Directory.FoldersCount += dirs.Length;
                // Runs only after every child has its final length.
                Directory.CalcProgress();
                Directory.SortChilds();
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (Exception ex)
            {
                // Errors other than access denied leave the recursion. Under ScanAsync they reach
                // the completion event as Error, and Root stays null.
                throw ex;
            }

            return Directory;
        }

        public void ScanAsync(string Path)
        {
            // Resetting here keeps a previous cancel from marking this run, and Root reads null
            // until the new tree is complete.
            _cancelled = false;
            Root = null;
            bwScan = new System.ComponentModel.BackgroundWorker();
            bwScan.WorkerReportsProgress = true;
            bwScan.WorkerSupportsCancellation = true;
            bwScan.DoWork += new DoWorkEventHandler(bwScan_DoWork);
            bwScan.ProgressChanged += new ProgressChangedEventHandler(bwScan_ProgressChanged);
            bwScan.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwScan_RunWorkerCompleted);
            bwScan.RunWorkerAsync(Path);
        }

        /// <summary>
        /// Only requests a stop. The recursion notices at the next folder it enters, and completion
        /// is still reported.
        /// </summary>
        public void CancelAsync()
        {
            if (bwScan != null)
                bwScan.CancelAsync();
        }

        void bwScan_DoWork(object sender, DoWorkEventArgs e)
        {
            // Root is set on the worker thread, before the completion event is raised.
            e.Result = Root = Scan(e.Argument as string);
        }

        void bwScan_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (ProgressChanged != null)
                ProgressChanged(sender, e);            
        }

        void bwScan_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A later synchronous Scan must not report to, or stop on, this finished worker.
            bwScan = null;
            if (RunWorkerCompleted != null)
                RunWorkerCompleted(sender, new RunWorkerCompletedEventArgs(e.Error == null ? e.Result : null, e.Error, _cancelled));
        }
    }
}
