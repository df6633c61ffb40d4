using ZENLARIX.Sys;
using ZENLARIX.Sys.Windows;

namespace ZENLARIX.FoldersSize
{
	partial class FormMain
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.tssScanStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.foldersTree = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.foldersList = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colSize = new System.Windows.Forms.ColumnHeader();
			this.colSizeProg = new System.Windows.Forms.ColumnHeader();
			this.colFolders = new System.Windows.Forms.ColumnHeader();
			this.colFiles = new System.Windows.Forms.ColumnHeader();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openInExplorerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.autoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.gBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.kBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.imagesFoldersList = new System.Windows.Forms.ImageList(this.components);
			this.statusStrip2 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.tssTotalLenth = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.tssFolders = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.tssFiles = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.cbStartPath = new System.Windows.Forms.ToolStripComboBox();
			this.btOpen = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btScan = new System.Windows.Forms.ToolStripButton();
			this.btStop = new System.Windows.Forms.ToolStripButton();
			this.btAbout = new System.Windows.Forms.ToolStripButton();
			this.btFolderUp = new System.Windows.Forms.ToolStripButton();
			this.tbProperties = new System.Windows.Forms.ToolStripButton();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.driveScan1 = new DriveScan();
			this.statusStrip1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.statusStrip2.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tssScanStatus});
			this.statusStrip1.Location = new System.Drawing.Point(0, 530);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(843, 22);
			this.statusStrip1.TabIndex = 0;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// tssScanStatus
			// 
			this.tssScanStatus.Name = "tssScanStatus";
			this.tssScanStatus.Size = new System.Drawing.Size(0, 17);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 25);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.foldersTree);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.foldersList);
			this.splitContainer1.Panel2.Controls.Add(this.statusStrip2);
			this.splitContainer1.Size = new System.Drawing.Size(843, 505);
			this.splitContainer1.SplitterDistance = 280;
			this.splitContainer1.TabIndex = 3;
			// 
			// foldersTree
			// 
			this.foldersTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.foldersTree.FullRowSelect = true;
			this.foldersTree.HideSelection = false;
			this.foldersTree.ImageIndex = 0;
			this.foldersTree.ImageList = this.imageList1;
			this.foldersTree.Location = new System.Drawing.Point(0, 0);
			this.foldersTree.Name = "foldersTree";
			this.foldersTree.SelectedImageIndex = 2;
			this.foldersTree.Size = new System.Drawing.Size(280, 505);
			this.foldersTree.StateImageList = this.imageList1;
			this.foldersTree.TabIndex = 0;
			this.foldersTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.foldersTree_AfterSelect);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "iFolder.png");
			this.imageList1.Images.SetKeyName(1, "iNull.png");
			this.imageList1.Images.SetKeyName(2, "iFolderOpen.png");
			// 
			// foldersList
			// 
			this.foldersList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colName,
			this.colSize,
			this.colSizeProg,
			this.colFolders,
			this.colFiles});
			this.foldersList.ContextMenuStrip = this.contextMenuStrip1;
			this.foldersList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.foldersList.FullRowSelect = true;
			this.foldersList.HideSelection = false;
			this.foldersList.LargeImageList = this.imagesFoldersList;
			this.foldersList.Location = new System.Drawing.Point(0, 0);
			this.foldersList.MultiSelect = false;
			this.foldersList.Name = "foldersList";
			this.foldersList.OwnerDraw = true;
			this.foldersList.Size = new System.Drawing.Size(559, 483);
			this.foldersList.SmallImageList = this.imagesFoldersList;
			this.foldersList.StateImageList = this.imagesFoldersList;
			this.foldersList.TabIndex = 0;
			this.foldersList.UseCompatibleStateImageBehavior = false;
			this.foldersList.View = System.Windows.Forms.View.Details;
			this.foldersList.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.folderList_DrawItem);
			this.foldersList.DoubleClick += new System.EventHandler(this.foldersList_DoubleClick);
			this.foldersList.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.folderList_DrawSubItem);
			this.foldersList.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.folderList_DrawColumnHeader);
			// 
			// colName
			// 
			this.colName.Text = "Name";
			this.colName.Width = 215;
			// 
			// colSize
			// 
			this.colSize.Text = "Size";
			this.colSize.Width = 103;
			// 
			// colSizeProg
			// 
			this.colSizeProg.Text = "SizeProg";
			this.colSizeProg.Width = 93;
			// 
			// colFolders
			// 
			this.colFolders.Text = "Folders";
			this.colFolders.Width = 77;
			// 
			// colFiles
			// 
			this.colFiles.Text = "Files";
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openToolStripMenuItem,
			this.openInExplorerToolStripMenuItem,
			this.sizeToolStripMenuItem,
			this.toolStripMenuItem2,
			this.deleteToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(166, 98);
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.openToolStripMenuItem.Text = "Open";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
			// 
			// openInExplorerToolStripMenuItem
			// 
			this.openInExplorerToolStripMenuItem.Name = "openInExplorerToolStripMenuItem";
			this.openInExplorerToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.openInExplorerToolStripMenuItem.Text = "Open in Explorer";
			this.openInExplorerToolStripMenuItem.Click += new System.EventHandler(this.openInExplorerToolStripMenuItem_Click);
			// 
			// sizeToolStripMenuItem
			// 
			this.sizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.autoToolStripMenuItem,
			this.toolStripMenuItem1,
			this.gBToolStripMenuItem,
			this.mBToolStripMenuItem,
			this.kBToolStripMenuItem,
			this.bToolStripMenuItem});
			this.sizeToolStripMenuItem.Name = "sizeToolStripMenuItem";
			this.sizeToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.sizeToolStripMenuItem.Text = "Size";
			// 
			// autoToolStripMenuItem
			// 
			this.autoToolStripMenuItem.Checked = true;
			this.autoToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.autoToolStripMenuItem.Name = "autoToolStripMenuItem";
			this.autoToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
			this.autoToolStripMenuItem.Text = "Auto";
			this.autoToolStripMenuItem.Click += new System.EventHandler(this.autoToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(105, 6);
			// 
			// gBToolStripMenuItem
			// 
			this.gBToolStripMenuItem.Name = "gBToolStripMenuItem";
			this.gBToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
			this.gBToolStripMenuItem.Text = "GB";
			this.gBToolStripMenuItem.Click += new System.EventHandler(this.gBToolStripMenuItem_Click);
			// 
			// mBToolStripMenuItem
			// 
			this.mBToolStripMenuItem.Name = "mBToolStripMenuItem";
			this.mBToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
			this.mBToolStripMenuItem.Text = "MB";
			this.mBToolStripMenuItem.Click += new System.EventHandler(this.mBToolStripMenuItem_Click);
			// 
			// kBToolStripMenuItem
			// 
			this.kBToolStripMenuItem.Name = "kBToolStripMenuItem";
			this.kBToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
			this.kBToolStripMenuItem.Text = "kB";
			this.kBToolStripMenuItem.Click += new System.EventHandler(this.kBToolStripMenuItem_Click);
			// 
			// bToolStripMenuItem
			// 
			this.bToolStripMenuItem.Name = "bToolStripMenuItem";
			this.bToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
			this.bToolStripMenuItem.Text = "B";
			this.bToolStripMenuItem.Click += new System.EventHandler(this.bToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(162, 6);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.deleteToolStripMenuItem.Text = "Delete";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// imagesFoldersList
			// 
			this.imagesFoldersList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imagesFoldersList.ImageSize = new System.Drawing.Size(16, 16);
			this.imagesFoldersList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// statusStrip2
			// 
			this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel1,
			this.tssTotalLenth,
			this.toolStripStatusLabel2,
			this.tssFolders,
			this.toolStripStatusLabel3,
			this.tssFiles});
			this.statusStrip2.Location = new System.Drawing.Point(0, 483);
			this.statusStrip2.Name = "statusStrip2";
			this.statusStrip2.Size = new System.Drawing.Size(559, 22);
			this.statusStrip2.TabIndex = 1;
			this.statusStrip2.Text = "statusStrip2";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(68, 17);
			this.toolStripStatusLabel1.Text = "Total length:";
			// 
			// tssTotalLenth
			// 
			this.tssTotalLenth.Name = "tssTotalLenth";
			this.tssTotalLenth.Size = new System.Drawing.Size(0, 17);
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(46, 17);
			this.toolStripStatusLabel2.Text = "Folders:";
			// 
			// tssFolders
			// 
			this.tssFolders.Name = "tssFolders";
			this.tssFolders.Size = new System.Drawing.Size(0, 17);
			// 
			// toolStripStatusLabel3
			// 
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Size = new System.Drawing.Size(32, 17);
			this.toolStripStatusLabel3.Text = "Files:";
			// 
			// tssFiles
			// 
			this.tssFiles.Name = "tssFiles";
			this.tssFiles.Size = new System.Drawing.Size(0, 17);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cbStartPath,
			this.btOpen,
			this.toolStripSeparator1,
			this.btScan,
			this.btStop,
			this.btAbout,
			this.btFolderUp,
			this.tbProperties});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.toolStrip1.Size = new System.Drawing.Size(843, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// cbStartPath
			// 
			this.cbStartPath.Name = "cbStartPath";
			this.cbStartPath.Size = new System.Drawing.Size(200, 25);
			// 
			// btOpen
			// 
			this.btOpen.Image = global::ZENLARIX.FoldersSize.Properties.Resources.iOpen;
			this.btOpen.ImageTransparentColor = System.Drawing.Color.White;
			this.btOpen.Name = "btOpen";
			this.btOpen.Size = new System.Drawing.Size(53, 22);
			this.btOpen.Text = "Open";
			this.btOpen.Click += new System.EventHandler(this.btOpen_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// btScan
			// 
			this.btScan.Image = global::ZENLARIX.FoldersSize.Properties.Resources.iStart;
			this.btScan.ImageTransparentColor = System.Drawing.Color.White;
			this.btScan.Name = "btScan";
			this.btScan.Size = new System.Drawing.Size(50, 22);
			this.btScan.Text = "Scan";
			this.btScan.Click += new System.EventHandler(this.btScan_Click);
			// 
			// btStop
			// 
			this.btStop.Enabled = false;
			this.btStop.Image = global::ZENLARIX.FoldersSize.Properties.Resources.iStop;
			this.btStop.ImageTransparentColor = System.Drawing.Color.White;
			this.btStop.Name = "btStop";
			this.btStop.Size = new System.Drawing.Size(49, 22);
			this.btStop.Text = "Stop";
			this.btStop.Click += new System.EventHandler(this.btStop_Click);
			// 
			// btAbout
			// 
			this.btAbout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btAbout.Image = ((System.Drawing.Image)(resources.GetObject("btAbout.Image")));
			this.btAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btAbout.Name = "btAbout";
			this.btAbout.Size = new System.Drawing.Size(40, 22);
			this.btAbout.Text = "About";
			this.btAbout.Click += new System.EventHandler(this.btAbout_Click);
			// 
			// btFolderUp
			// 
			this.btFolderUp.Image = global::ZENLARIX.FoldersSize.Properties.Resources.iFolderUp;
			this.btFolderUp.ImageTransparentColor = System.Drawing.Color.White;
			this.btFolderUp.Name = "btFolderUp";
			this.btFolderUp.Size = new System.Drawing.Size(40, 22);
			this.btFolderUp.Text = "Up";
			this.btFolderUp.Click += new System.EventHandler(this.btFolderUp_Click);
			// 
			// tbProperties
			// 
			this.tbProperties.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tbProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tbProperties.Image = ((System.Drawing.Image)(resources.GetObject("tbProperties.Image")));
			this.tbProperties.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbProperties.Name = "tbProperties";
			this.tbProperties.Size = new System.Drawing.Size(60, 22);
			this.tbProperties.Text = "Properties";
			this.tbProperties.Click += new System.EventHandler(this.tbProperties_Click);
			// 
			// driveScan1
			// 
			this.driveScan1.Folder = "D:\\documents\\My Videos\\";
			this.driveScan1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.driveScan1_RunWorkerCompleted);
			this.driveScan1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.driveScan1_ProgressChanged);
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(843, 552);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStrip1);
			this.DataBindings.Add(new System.Windows.Forms.Binding("WindowState", global::ZENLARIX.FoldersSize.Properties.Settings.Default, "mainWindowState", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.Name = "FormMain";
			this.Text = "Folders Size";
			this.WindowState = global::ZENLARIX.FoldersSize.Properties.Settings.Default.mainWindowState;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			this.statusStrip2.ResumeLayout(false);
			this.statusStrip2.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DriveScan driveScan1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel tssScanStatus;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton btScan;
		private System.Windows.Forms.ToolStripButton btStop;
		private System.Windows.Forms.TreeView foldersTree;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.StatusStrip statusStrip2;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel tssTotalLenth;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.ToolStripStatusLabel tssFolders;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		private System.Windows.Forms.ToolStripStatusLabel tssFiles;
		private System.Windows.Forms.ToolStripButton btOpen;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.ImageList imagesFoldersList;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openInExplorerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sizeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem autoToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem gBToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mBToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem kBToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem bToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton btAbout;
		private System.Windows.Forms.ToolStripButton btFolderUp;
		private System.Windows.Forms.ToolStripComboBox cbStartPath;
		private System.Windows.Forms.ToolStripButton tbProperties;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.ListView foldersList;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colSize;
		private System.Windows.Forms.ColumnHeader colSizeProg;
		private System.Windows.Forms.ColumnHeader colFolders;
		private System.Windows.Forms.ColumnHeader colFiles;
	}
}
