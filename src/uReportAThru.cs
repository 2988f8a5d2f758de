/*
 * Builds a per-second traffic report for host pairs in one loaded capture, shown as a chart above
 * a read-only grid. When the control loads, it reads the capture's frames and segments tables from
 * the shared singleton dataset. For each segment row it adds up frame sizes into one-second
 * buckets measured from the earliest frame. Each segment row gets one chart series and a run of
 * rows in a new table, which is bound to the grid. The configure methods then localize and lay out
 * the grid, chart, menu and toolbar, and apply column order and visibility saved through cSettings
 * under the "rptappthru" key. The toolbar and menu handlers switch chart features, export the
 * grid, render the chart as an image, and save column visibility.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1Chart;
using C1.Win.C1Sizer;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;

namespace DrareDor
{
    public class uReportAThru : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        // Main data source
        private System.Resources.ResourceManager resx = DrareDor.Properties.Resources.ResourceManager;
        /// <summary>
        /// Shared connection object; its ds dataset holds the capture tables, which are named by
        /// prefixing sFilename to "_frames" and "_segments".
        /// </summary>
        private Singleton sconn = Singleton.GetSingleton();
        private string sFilename;
        /// <summary>
        /// Segment name used to filter the segments table; null means every segment row is
        /// reported.
        /// </summary>
        private string sSegment;
        private System.Windows.Forms.ToolStripSeparator menuSpace02;
        private System.Windows.Forms.ToolStripMenuItem menuSegment;
        private System.Windows.Forms.ToolStripSeparator menuSpace01;
        private System.Windows.Forms.ToolStripMenuItem menuSourceIP;
        private System.Windows.Forms.ToolStripSplitButton tbColumns;
        private System.Windows.Forms.ToolStripMenuItem menuStartTime;
        private System.Windows.Forms.ToolStripMenuItem menuThroughput;
        private System.Windows.Forms.ToolStripMenuItem menuDestinationIP;
        private System.Windows.Forms.ToolStripSeparator tbDataSpace01;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolbarMain;
        private System.Windows.Forms.ToolStripButton tbVertical;
        private System.Windows.Forms.ToolStripButton tbHorizontal;
        private System.Windows.Forms.ToolStripSeparator tbChartSpace01;
        private System.Windows.Forms.ToolStripButton tb3D;
        private System.Windows.Forms.ToolStripButton tbProperties;
        private System.Windows.Forms.ToolStripSeparator tbChartSpace02;
        private System.Windows.Forms.ToolStripButton tbExport;
        private System.Windows.Forms.ToolStripSplitButton tbClipboard;
        private System.Windows.Forms.ToolStripMenuItem menuOffice;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem menuBitmap;
        private System.Windows.Forms.ToolStripSeparator tbDataSpace02;
        private System.Windows.Forms.ToolStripButton tbPrint;
        private System.Windows.Forms.ToolStripLabel status;
        private System.Windows.Forms.Panel marginRight;
        private System.Windows.Forms.Panel marginLeft;
        private System.Windows.Forms.ImageList iExtension;
        private C1.Win.C1FlexGrid.C1FlexGrid gData;
        private System.Windows.Forms.Panel marginBottom;
		/// <summary>
		/// Holds the segments view while the data is being built, and is then replaced by the view
		/// over the generated table that the grid is bound to.
		/// </summary>
		private DataView dv = new DataView();
		private C1Chart c1Chart1;
		private ToolStripMenuItem menuSourceName;
		private ToolStripMenuItem menuTimeline;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem menuDestinationName;
		private ToolStripMenuItem menuSize;

        /// <summary>
        /// Disposes the designer component container, which owns the iExtension image list, before
        /// the base control cleanup.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Creates and wires every designer control; the column menu items use CheckOnClick, so
        /// their Checked state has already flipped when their Click handlers run.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uReportAThru));
            this.menuSpace02 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSegment = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSpace01 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSourceIP = new System.Windows.Forms.ToolStripMenuItem();
            this.tbColumns = new System.Windows.Forms.ToolStripSplitButton();
            this.menuSourceName = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDestinationName = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDestinationIP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuTimeline = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStartTime = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSize = new System.Windows.Forms.ToolStripMenuItem();
            this.menuThroughput = new System.Windows.Forms.ToolStripMenuItem();
            this.tbDataSpace01 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.c1Chart1 = new C1.Win.C1Chart.C1Chart();
            this.toolbarMain = new System.Windows.Forms.ToolStrip();
            this.tbVertical = new System.Windows.Forms.ToolStripButton();
            this.tbHorizontal = new System.Windows.Forms.ToolStripButton();
            this.tbChartSpace01 = new System.Windows.Forms.ToolStripSeparator();
            this.tb3D = new System.Windows.Forms.ToolStripButton();
            this.tbProperties = new System.Windows.Forms.ToolStripButton();
            this.tbChartSpace02 = new System.Windows.Forms.ToolStripSeparator();
            this.tbExport = new System.Windows.Forms.ToolStripButton();
            this.tbClipboard = new System.Windows.Forms.ToolStripSplitButton();
            this.menuOffice = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuBitmap = new System.Windows.Forms.ToolStripMenuItem();
            this.tbDataSpace02 = new System.Windows.Forms.ToolStripSeparator();
            this.tbPrint = new System.Windows.Forms.ToolStripButton();
            this.status = new System.Windows.Forms.ToolStripLabel();
            this.gData = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.marginRight = new System.Windows.Forms.Panel();
            this.marginLeft = new System.Windows.Forms.Panel();
            this.iExtension = new System.Windows.Forms.ImageList(this.components);
            this.marginBottom = new System.Windows.Forms.Panel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).BeginInit();
            this.toolbarMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gData)).BeginInit();
            this.SuspendLayout();
            // 
            // menuSpace02
            // 
            this.menuSpace02.Name = "menuSpace02";
            this.menuSpace02.Size = new System.Drawing.Size(189, 6);
            // 
            // menuSegment
            // 
            this.menuSegment.CheckOnClick = true;
            this.menuSegment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuSegment.Name = "menuSegment";
            this.menuSegment.Size = new System.Drawing.Size(192, 22);
            this.menuSegment.Text = "menuSegment";
            this.menuSegment.Click += new System.EventHandler(this.menuSegment_Click);
            // 
            // menuSpace01
            // 
            this.menuSpace01.Name = "menuSpace01";
            this.menuSpace01.Size = new System.Drawing.Size(189, 6);
            // 
            // menuSourceIP
            // 
            this.menuSourceIP.CheckOnClick = true;
            this.menuSourceIP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuSourceIP.Name = "menuSourceIP";
            this.menuSourceIP.Size = new System.Drawing.Size(192, 22);
            this.menuSourceIP.Text = "menuSourceIP";
            this.menuSourceIP.Click += new System.EventHandler(this.menuSourceIP_Click);
            // 
            // tbColumns
            // 
            this.tbColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbColumns.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSegment,
            this.menuSpace01,
            this.menuSourceName,
            this.menuSourceIP,
            this.menuSpace02,
            this.menuDestinationName,
            this.menuDestinationIP,
            this.toolStripSeparator2,
            this.menuTimeline,
            this.menuStartTime,
            this.toolStripSeparator1,
            this.menuSize,
            this.menuThroughput});
            this.tbColumns.Image = ((System.Drawing.Image)(resources.GetObject("tbColumns.Image")));
            this.tbColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbColumns.Name = "tbColumns";
            this.tbColumns.Size = new System.Drawing.Size(32, 22);
            this.tbColumns.Click += new System.EventHandler(this.tbColumns_Click);
            // 
            // menuSourceName
            // 
            this.menuSourceName.CheckOnClick = true;
            this.menuSourceName.Name = "menuSourceName";
            this.menuSourceName.Size = new System.Drawing.Size(192, 22);
            this.menuSourceName.Text = "menuSourceName";
            this.menuSourceName.Click += new System.EventHandler(this.menuSourceName_Click);
            // 
            // menuDestinationName
            // 
            this.menuDestinationName.CheckOnClick = true;
            this.menuDestinationName.Name = "menuDestinationName";
            this.menuDestinationName.Size = new System.Drawing.Size(192, 22);
            this.menuDestinationName.Text = "menuDestinationName";
            this.menuDestinationName.Click += new System.EventHandler(this.menuDestinationName_Click);
            // 
            // menuDestinationIP
            // 
            this.menuDestinationIP.CheckOnClick = true;
            this.menuDestinationIP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuDestinationIP.Name = "menuDestinationIP";
            this.menuDestinationIP.Size = new System.Drawing.Size(192, 22);
            this.menuDestinationIP.Text = "menuDestinationIP";
            this.menuDestinationIP.Click += new System.EventHandler(this.menuDestinationIP_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(189, 6);
            // 
            // menuTimeline
            // 
            this.menuTimeline.CheckOnClick = true;
            this.menuTimeline.Name = "menuTimeline";
            this.menuTimeline.Size = new System.Drawing.Size(192, 22);
            this.menuTimeline.Text = "menuTimeline";
            this.menuTimeline.Click += new System.EventHandler(this.menuTimeline_Click);
            // 
            // menuStartTime
            // 
            this.menuStartTime.CheckOnClick = true;
            this.menuStartTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuStartTime.Name = "menuStartTime";
            this.menuStartTime.Size = new System.Drawing.Size(192, 22);
            this.menuStartTime.Text = "menuStartTime";
            this.menuStartTime.Click += new System.EventHandler(this.menuStartTime_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(189, 6);
            // 
            // menuSize
            // 
            this.menuSize.CheckOnClick = true;
            this.menuSize.Name = "menuSize";
            this.menuSize.Size = new System.Drawing.Size(192, 22);
            this.menuSize.Text = "menuSize";
            this.menuSize.Click += new System.EventHandler(this.menuSize_Click);
            // 
            // menuThroughput
            // 
            this.menuThroughput.CheckOnClick = true;
            this.menuThroughput.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuThroughput.Name = "menuThroughput";
            this.menuThroughput.Size = new System.Drawing.Size(192, 22);
            this.menuThroughput.Text = "menuThroughput";
            this.menuThroughput.Click += new System.EventHandler(this.menuThroughput_Click);
            // 
            // tbDataSpace01
            // 
            this.tbDataSpace01.Name = "tbDataSpace01";
            this.tbDataSpace01.Size = new System.Drawing.Size(6, 25);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(2, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.c1Chart1);
            this.splitContainer1.Panel1.Controls.Add(this.toolbarMain);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gData);
            this.splitContainer1.Size = new System.Drawing.Size(675, 486);
            this.splitContainer1.SplitterDistance = 343;
            this.splitContainer1.TabIndex = 48;
            // 
            // c1Chart1
            // 
            this.c1Chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1Chart1.Interaction.RotateData = "AxesXY;Alt;Left";
            this.c1Chart1.Interaction.ScaleData = "AxesXY;Control;Left";
            this.c1Chart1.Interaction.TranslationData = "AxesXY;Shift;Left";
            this.c1Chart1.Interaction.ZoomData = "AxesXY;None;Left";
            this.c1Chart1.Location = new System.Drawing.Point(0, 25);
            this.c1Chart1.Name = "c1Chart1";
            this.c1Chart1.PropBag = resources.GetString("c1Chart1.PropBag");
            this.c1Chart1.Size = new System.Drawing.Size(675, 318);
            this.c1Chart1.TabIndex = 72;
            this.c1Chart1.DoubleClick += new System.EventHandler(this.c1Chart1_DoubleClick);
            // 
            // toolbarMain
            // 
            this.toolbarMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbarMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbVertical,
            this.tbHorizontal,
            this.tbChartSpace01,
            this.tb3D,
            this.tbProperties,
            this.tbChartSpace02,
            this.tbExport,
            this.tbClipboard,
            this.tbDataSpace02,
            this.tbPrint,
            this.tbDataSpace01,
            this.tbColumns,
            this.status});
            this.toolbarMain.Location = new System.Drawing.Point(0, 0);
            this.toolbarMain.Name = "toolbarMain";
            this.toolbarMain.Size = new System.Drawing.Size(675, 25);
            this.toolbarMain.TabIndex = 0;
            this.toolbarMain.TabStop = true;
            // 
            // tbVertical
            // 
            this.tbVertical.CheckOnClick = true;
            this.tbVertical.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbVertical.Image = ((System.Drawing.Image)(resources.GetObject("tbVertical.Image")));
            this.tbVertical.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbVertical.Name = "tbVertical";
            this.tbVertical.Size = new System.Drawing.Size(23, 22);
            this.tbVertical.Text = "toolStripButton1";
            this.tbVertical.Click += new System.EventHandler(this.tbVertical_Click);
            // 
            // tbHorizontal
            // 
            this.tbHorizontal.CheckOnClick = true;
            this.tbHorizontal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbHorizontal.Image = ((System.Drawing.Image)(resources.GetObject("tbHorizontal.Image")));
            this.tbHorizontal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbHorizontal.Name = "tbHorizontal";
            this.tbHorizontal.Size = new System.Drawing.Size(23, 22);
            this.tbHorizontal.Text = "toolStripButton2";
            this.tbHorizontal.Click += new System.EventHandler(this.tbHorizontal_Click);
            // 
            // tbChartSpace01
            // 
            this.tbChartSpace01.Name = "tbChartSpace01";
            this.tbChartSpace01.Size = new System.Drawing.Size(6, 25);
            // 
            // tb3D
            // 
            this.tb3D.CheckOnClick = true;
            this.tb3D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tb3D.Image = ((System.Drawing.Image)(resources.GetObject("tb3D.Image")));
            this.tb3D.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tb3D.Name = "tb3D";
            this.tb3D.Size = new System.Drawing.Size(23, 22);
            this.tb3D.Text = "toolStripButton3";
            this.tb3D.Click += new System.EventHandler(this.tb3D_Click);
            // 
            // tbProperties
            // 
            this.tbProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbProperties.Image = ((System.Drawing.Image)(resources.GetObject("tbProperties.Image")));
            this.tbProperties.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbProperties.Name = "tbProperties";
            this.tbProperties.Size = new System.Drawing.Size(23, 22);
            this.tbProperties.Text = "toolStripButton4";
            this.tbProperties.Click += new System.EventHandler(this.tbProperties_Click);
            // 
            // tbChartSpace02
            // 
            this.tbChartSpace02.Name = "tbChartSpace02";
            this.tbChartSpace02.Size = new System.Drawing.Size(6, 25);
            // 
            // tbExport
            // 
            this.tbExport.Image = ((System.Drawing.Image)(resources.GetObject("tbExport.Image")));
            this.tbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbExport.Name = "tbExport";
            this.tbExport.Size = new System.Drawing.Size(69, 22);
            this.tbExport.Text = "tbExport";
            this.tbExport.Click += new System.EventHandler(this.tbExport_Click);
            // 
            // tbClipboard
            // 
            this.tbClipboard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbClipboard.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOffice,
            this.toolStripMenuItem7,
            this.menuBitmap});
            this.tbClipboard.Image = ((System.Drawing.Image)(resources.GetObject("tbClipboard.Image")));
            this.tbClipboard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbClipboard.Name = "tbClipboard";
            this.tbClipboard.Size = new System.Drawing.Size(32, 22);
            this.tbClipboard.Text = "toolStripButton5";
            this.tbClipboard.Click += new System.EventHandler(this.tbClipboard_Click);
            // 
            // menuOffice
            // 
            this.menuOffice.Name = "menuOffice";
            this.menuOffice.Size = new System.Drawing.Size(184, 22);
            this.menuOffice.Text = "To Office Application";
            this.menuOffice.Click += new System.EventHandler(this.menuOffice_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(181, 6);
            // 
            // menuBitmap
            // 
            this.menuBitmap.Name = "menuBitmap";
            this.menuBitmap.Size = new System.Drawing.Size(184, 22);
            this.menuBitmap.Text = "As a Bitmap";
            this.menuBitmap.Click += new System.EventHandler(this.menuBitmap_Click);
            // 
            // tbDataSpace02
            // 
            this.tbDataSpace02.Name = "tbDataSpace02";
            this.tbDataSpace02.Size = new System.Drawing.Size(6, 25);
            // 
            // tbPrint
            // 
            this.tbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tbPrint.Image")));
            this.tbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbPrint.Name = "tbPrint";
            this.tbPrint.Size = new System.Drawing.Size(23, 22);
            this.tbPrint.Text = "toolStripButton6";
            this.tbPrint.Click += new System.EventHandler(this.tbPrint_Click);
            // 
            // status
            // 
            this.status.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(38, 22);
            this.status.Text = "Status";
            // 
            // gData
            // 
            this.gData.AllowEditing = false;
            this.gData.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.gData.ColumnInfo = "6,0,0,0,0,85,Columns:";
            this.gData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gData.ExtendLastCol = true;
            this.gData.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.gData.Location = new System.Drawing.Point(0, 0);
            this.gData.Name = "gData";
            this.gData.Rows.DefaultSize = 17;
            this.gData.Rows.MinSize = 18;
            this.gData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.gData.Size = new System.Drawing.Size(675, 139);
            this.gData.TabIndex = 66;
            this.gData.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.gData_AfterDataRefresh);
            this.gData.DoubleClick += new System.EventHandler(this.gData_DoubleClick);
            // 
            // marginRight
            // 
            this.marginRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.marginRight.Location = new System.Drawing.Point(677, 0);
            this.marginRight.Name = "marginRight";
            this.marginRight.Size = new System.Drawing.Size(2, 486);
            this.marginRight.TabIndex = 47;
            // 
            // marginLeft
            // 
            this.marginLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.marginLeft.Location = new System.Drawing.Point(0, 0);
            this.marginLeft.Name = "marginLeft";
            this.marginLeft.Size = new System.Drawing.Size(2, 486);
            this.marginLeft.TabIndex = 46;
            // 
            // iExtension
            // 
            this.iExtension.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iExtension.ImageStream")));
            this.iExtension.TransparentColor = System.Drawing.Color.Transparent;
            this.iExtension.Images.SetKeyName(0, "");
            this.iExtension.Images.SetKeyName(1, "");
            this.iExtension.Images.SetKeyName(2, "");
            this.iExtension.Images.SetKeyName(3, "");
            this.iExtension.Images.SetKeyName(4, "");
            this.iExtension.Images.SetKeyName(5, "");
            this.iExtension.Images.SetKeyName(6, "");
            this.iExtension.Images.SetKeyName(7, "");
            this.iExtension.Images.SetKeyName(8, "");
            this.iExtension.Images.SetKeyName(9, "");
            this.iExtension.Images.SetKeyName(10, "");
            this.iExtension.Images.SetKeyName(11, "");
            this.iExtension.Images.SetKeyName(12, "");
            this.iExtension.Images.SetKeyName(13, "");
            this.iExtension.Images.SetKeyName(14, "");
            this.iExtension.Images.SetKeyName(15, "");
            this.iExtension.Images.SetKeyName(16, "");
            // 
            // marginBottom
            // 
            this.marginBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.marginBottom.Location = new System.Drawing.Point(0, 486);
            this.marginBottom.Name = "marginBottom";
            this.marginBottom.Size = new System.Drawing.Size(679, 2);
            this.marginBottom.TabIndex = 45;
            // 
            // uReportAThru
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.marginRight);
            this.Controls.Add(this.marginLeft);
            this.Controls.Add(this.marginBottom);
            this.Name = "uReportAThru";
            this.Size = new System.Drawing.Size(679, 488);
            this.Load += new System.EventHandler(this.ucReportAThru_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).EndInit();
            this.toolbarMain.ResumeLayout(false);
            this.toolbarMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gData)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Stores the capture name and the segment filter; nothing is read until the Load event, so
        /// both must be set here, before the control is shown.
        /// </summary>
        public uReportAThru(string filename, string segment)
        {   
            sFilename = filename;
            sSegment = segment;
            InitializeComponent();
        } // end of constructor

        /// <summary>
        /// Runs the whole report build once, when the control first loads: gather per-second
        /// totals, fill the chart and table, bind the grid, then apply the configure methods in
        /// order.
        /// </summary>
        private void ucReportAThru_Load(object sender, System.EventArgs e)
        {   
			Cursor.Current = Cursors.WaitCursor;
			
			try
			{
				// Auto-resize and redraw are turned off while columns and rows are rebuilt; the
				// success path and the catch path both turn redraw back on.
				gData.AutoResize = false;
				gData.Redraw = false;

				// get the start and end times
				DateTime minimum = Convert.ToDateTime( sconn.ds.Tables[sFilename + "_frames"].Compute("MIN(start_time)", ""));
				DateTime maximum = Convert.ToDateTime( sconn.ds.Tables[sFilename + "_frames"].Compute("MAX(start_time)", ""));
				// If the frames table has no rows, MIN and MAX return DBNull, and converting it
				// throws, so the catch block shows the error instead of a report.
				TimeSpan interval = maximum.Subtract(minimum);
				// Whole seconds between the first and last frame, rounded to the nearest value;
				// for example, a span of 4.6 seconds gives 5, so every bucket array has 6 slots.
				int duration = Convert.ToInt32(interval.TotalSeconds);

				// get the source and destinations for each segment
				if (sSegment == null)
				{
					// No segment filter, so every segment row is used, sorted by ip1.
					dv = new DataView(sconn.ds.Tables[sFilename + "_segments"], "", "ip1", DataViewRowState.CurrentRows);
				}
				else
				{
					// Single quotes are doubled so that a segment name containing an apostrophe
					// stays a valid DataView filter literal.
					dv = new DataView(sconn.ds.Tables[sFilename + "_segments"], "segment = '" + sSegment.Replace("'", "''") + "'", "ip1", DataViewRowState.CurrentRows);
				}

				// prepare messages throughput dataset
				DataSet ds = new DataSet();
				// The generated table's ten columns are added in the order that configureGrid
				// later names by position, so both lists must change together.
				ds.Tables.Add("appthroughput"); 
				ds.Tables["appthroughput"].Columns.Add("filename", typeof(System.String));
				ds.Tables["appthroughput"].Columns.Add("segment", typeof(System.String));
				ds.Tables["appthroughput"].Columns.Add("host1", typeof(System.String));
				ds.Tables["appthroughput"].Columns.Add("ip1", typeof(System.String));
				ds.Tables["appthroughput"].Columns.Add("host2", typeof(System.String));
				ds.Tables["appthroughput"].Columns.Add("ip2", typeof(System.String));
				ds.Tables["appthroughput"].Columns.Add("timeline", typeof(System.Int32));
				ds.Tables["appthroughput"].Columns.Add("arrival", typeof(System.DateTime));
				ds.Tables["appthroughput"].Columns.Add("size", typeof(System.Double));
				ds.Tables["appthroughput"].Columns.Add("throughput", typeof(System.Double));

				// Configure Chart
				ChartDataSeriesCollection seriesCollection = c1Chart1.ChartGroups[0].ChartData.SeriesList;
				Int32 seriesIndex = 0;
				// Clearing the series list first means the index of each new series equals
				// seriesIndex, which the lookup below relies on.
				seriesCollection.Clear();

				// One pass per segment row, which yields one chart series and duration + 1 table
				// rows for each row.
				foreach (DataRowView drv in dv)
				{
					// prepare arrays
					int[] per_second_size = new int[duration + 1];
					// Bucket p covers frames whose offset from minimum rounds to p seconds; an int
					// array starts at zero, so seconds with no traffic report zero.
					int[] per_second_messages = new int[duration + 1];
					DateTime[] per_second_timestamp = new DateTime[duration + 1];
					// Each timestamp defaults to minimum plus p seconds, so a bucket with no
					// frames still shows a time in the arrival column.
					for (Int32 p = 0; p <= duration; p++) 
					{
						per_second_timestamp[p] = minimum.AddSeconds(p);
					}

					// look at every frame, sort by time
					DataView messages = new DataView(sconn.ds.Tables[sFilename + "_frames"], "(source_ip = '" + drv["ip1"] + "' or source_ip = '" + drv["ip2"] + "') and (destination_ip = '" + drv["ip1"] + "' or destination_ip = '" + drv["ip2"] + "')", "start_time", DataViewRowState.CurrentRows); 
					// The filter matches frames going either way between ip1 and ip2, and sorting
					// by start_time lets the last frame in each second set that bucket's
					// timestamp.
					foreach (DataRowView rv in messages)
					{
						// The offset is rounded to the nearest second, so a frame 2.6 s after
						// minimum lands in bucket 3; no frame is later than maximum, so the index
						// never goes past duration.
						TimeSpan span = Convert.ToDateTime(rv["start_time"]).Subtract(minimum);
						// Adds the frame's size into its second; for example, frames of 1000 and
						// 2072 bytes in the same second give 3072.
						per_second_size[Convert.ToInt32(span.TotalSeconds)] = per_second_size[Convert.ToInt32(span.TotalSeconds)] + Convert.ToInt32(rv["size"]);
						per_second_messages[Convert.ToInt32(span.TotalSeconds)] = per_second_messages[Convert.ToInt32(span.TotalSeconds)] + Convert.ToInt32(rv["size"]);
						// Overwrites the default timestamp with the actual frame time, which ends
						// up as the last frame in that second because of the sort order.
						per_second_timestamp[Convert.ToInt32(span.TotalSeconds)] = Convert.ToDateTime(rv["start_time"]);
					}

					// Adds the series for this segment row; its symbols are hidden so the XY plot
					// draws only lines.
					ChartDataSeries series1 = seriesCollection.AddNewSeries();
					series1.SymbolStyle.Shape = SymbolShapeEnum.None;
					// The X and Y arrays each hold one point per second, so a duration of 2 gives
					// points at x = 0, 1 and 2.
					Array xdata = Array.CreateInstance(typeof(double), duration + 1);
					Array ydata = Array.CreateInstance(typeof(double), duration + 1);
					for (Int32 t = 0; t <= duration; t++)
					{
						// add value to dataset
						DataRow row = ds.Tables["appthroughput"].NewRow();
						// Identifying columns are copied from the segment row onto every
						// per-second row, so the grid can be filtered or exported by host pair.
						row["filename"] = drv["filename"].ToString();
						row["segment"] = drv["segment"].ToString();
						row["host1"] = drv["host1"].ToString();
						row["ip1"] = drv["ip1"].ToString();
						row["host2"] = drv["host2"].ToString();
						row["ip2"] = drv["ip2"].ToString();
						row["timeline"] = t;
						row["arrival"] = per_second_timestamp[t];
						row["size"] = Convert.ToDouble(per_second_size[t]);
						// Bytes in the second divided by 1024. For example, 3072 bytes gives 3.0,
						// which the grid shows through the "#,##0.0 KB/s" format.
						row["throughput"] = Convert.ToDouble(per_second_size[t])/1024;
						ds.Tables["appthroughput"].Rows.Add(row);

						// add value to chart
						xdata.SetValue(Convert.ToDouble(t), t);
						// The Y value is the same KB figure stored in the throughput column, so
						// the chart and the grid agree.
						ydata.SetValue(Convert.ToDouble(per_second_size[t])/1024, t);
					}

					// add series
					ChartDataSeries ser = c1Chart1.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[seriesIndex];
					// Gets the series just added by its position and loads the point arrays into
					// it; its legend label is the segment name.
					ser.X.CopyDataIn(xdata);
					ser.Y.CopyDataIn(ydata); 
					ser.Label = drv["segment"].ToString();
					seriesIndex = seriesIndex + 1;
				}                

				// set up grid
				dv = new DataView(ds.Tables["appthroughput"]);
				// Binds the grid to a fresh view over the generated table, which raises
				// AfterDataRefresh to update the status label.
				gData.DataSource = dv;
 
				// Runs after binding, because configureGrid names and formats the columns that the
				// binding creates.
				configureGrid();
				configureChart();
				configureMenu();
				configureToolbar();

				gData.Redraw = true;
            	Cursor.Current = Cursors.Default;
			}
			catch(Exception err)
			{
            	Cursor.Current = Cursors.Default;
				gData.Redraw = true;
				// A failure at any step leaves whatever was already built in place and shows the
				// message under the RES_0005 caption.
				MessageBox.Show(err.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
        } // end of ucReportAThru_Load()
	
        /// <summary>
        /// Shows the number of chart series, which is the number of segment rows reported, in the
        /// toolbar status label, using the RES_0232 format string.
        /// </summary>
        private void gData_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
        {   
            try
            {   
           		status.Text = string.Format(resx.GetString("RES_0232"), c1Chart1.ChartGroups[0].ChartData.SeriesList.Count);
            }
            catch(Exception err)
            {
				MessageBox.Show(err.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void c1Chart1_DoubleClick(object sender, System.EventArgs e)
        {
            // This restores automatic axis ranges after a zoom, and the 45/45/10 3D view set in
            // configureChart.
            ResetAxesAndView3D();
            // Runs after the axes are reset, so label spacing is worked out against the restored
            // automatic range.
            resetLabels();
        } // end of c1Chart1_DoubleClick()

        /// <summary>
        /// The button uses CheckOnClick, so Checked already shows the new state; it switches the
        /// major gridlines of the X axis.
        /// </summary>
        private void tbVertical_Click(object sender, System.EventArgs e)
        {
            if (this.tbVertical.Checked == true)
            {
                c1Chart1.ChartArea.AxisX.GridMajor.Visible = true;
            }
            else
            {
                c1Chart1.ChartArea.AxisX.GridMajor.Visible = false;
            }
        }

        /// <summary>
        /// Switches the major gridlines of the Y axis, following the button's toggled Checked
        /// state.
        /// </summary>
        private void tbHorizontal_Click(object sender, System.EventArgs e)
        {
            if (this.tbHorizontal.Checked == true)
            {
                c1Chart1.ChartArea.AxisY.GridMajor.Visible = true;
            }
            else
            {
                c1Chart1.ChartArea.AxisY.GridMajor.Visible = false;
            }
        }

        /// <summary>
        /// Switches 3D rendering of the single chart group; the angles used are the ones set in
        /// configureChart.
        /// </summary>
        private void tb3D_Click(object sender, System.EventArgs e)
        {
            if (this.tb3D.Checked == true)
            {
                c1Chart1.ChartGroups[0].Use3D = true;
            }
            else
            {
                c1Chart1.ChartGroups[0].Use3D = false;
            }
        }

        private void tbProperties_Click(object sender, System.EventArgs e)
        {
            c1Chart1.ShowProperties();
        }
        
        private void tbPrint_Click(object sender, System.EventArgs e)
        {
            c1Chart1.PrintChart();
        }

        /// <summary>
        /// Clicking the split button's main part opens the same drop-down as its arrow, so the user
        /// always picks Office or bitmap.
        /// </summary>
        private void tbClipboard_Click(object sender, System.EventArgs e)
        {
            tbClipboard.ShowDropDown();
        }

        /// <summary>
        /// Opens the column menu, whose items each control one grid column's visibility.
        /// </summary>
        private void tbColumns_Click(object sender, System.EventArgs e)
        {
            tbColumns.ShowDropDown();
        }

        /// <summary>
        /// Saves the grid contents, headers included, to a file whose format is chosen from the
        /// extension the user enters.
        /// </summary>
        private void tbExport_Click(object sender, System.EventArgs e)
        {   
            Cursor.Current = Cursors.WaitCursor;

            try
            {   
               	Cursor.Current = Cursors.WaitCursor;
                using SaveFileDialog fd = new SaveFileDialog();
                fd.Title = resx.GetString("RES_0235");
                fd.Filter = "Microsoft Excel (*.xls)|*.xls|Comma Separated (*.csv)|*.csv|Tab Deliminated (*.txt)|*.txt";
                // Filter index 1 makes Excel the default choice in the dialog.
                fd.FilterIndex = 1;
        
                if(fd.ShowDialog() == DialogResult.OK)
                {   
    	            Cursor.Current = Cursors.WaitCursor;
                    // Lets the closed dialog repaint before the possibly long save starts.
                    Application.DoEvents();
	                Cursor.Current = Cursors.WaitCursor;
                    
                    // The extension is converted to upper case, so names such as "report.Csv"
                    // still match a case.
                    string extension = Path.GetExtension(fd.FileName).ToUpper();
                    
                    switch(extension)
                    {   
                        case ".XLS":
                            // IncludeFixedCells writes the fixed header row, so the exported file
                            // has the column captions.
                            gData.SaveGrid(fd.FileName, FileFormatEnum.Excel, FileFlags.IncludeFixedCells);
                            break;
                        
                        case ".CSV":
                            gData.SaveGrid(fd.FileName, FileFormatEnum.TextComma, FileFlags.IncludeFixedCells);
                            break;
                    
                        case ".TXT":
                            gData.SaveGrid(fd.FileName, FileFormatEnum.TextTab, FileFlags.IncludeFixedCells);
                            break;

                        default:
                            // Any other extension shows the RES_0269 message and returns before
                            // the success message.
                            MessageBox.Show(resx.GetString("RES_0269"), resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                    }
				
		           	Cursor.Current = Cursors.Default;
		            // Shown only after a save call returns without an exception, with the file
		            // name filled into the RES_0236 format string.
		            MessageBox.Show(string.Format(resx.GetString("RES_0236"), fd.FileName), resx.GetString("RES_0112"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch(Exception err)
            {   
            	Cursor.Current = Cursors.Default;
				MessageBox.Show(err.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // end of tbExport_Click()

        /// <summary>
        /// Renders the chart in WMF format without a border, then puts back the raised ControlDark
        /// border that configureChart sets.
        /// </summary>
        private void menuOffice_Click(object sender, System.EventArgs e)
        {   
            Cursor.Current = Cursors.WaitCursor;

            try
            {   
                // get rid of the Chart border before copying
                c1Chart1.Style.Border.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.None;
                // The border is set to None just before this call, so the rendered image leaves
                // out the frame.
                c1Chart1.SaveImage(System.Drawing.Imaging.ImageFormat.Wmf);   
                c1Chart1.Style.ResetBorder(); 
                c1Chart1.Style.Border.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.Raised;
                c1Chart1.Style.Border.Color = Color.FromKnownColor(KnownColor.ControlDark);
            
            	Cursor.Current = Cursors.Default;
            }
            catch(Exception err)
            {   
                Cursor.Current = Cursors.Default;
				MessageBox.Show(err.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // end of menuOffice_Click()

        /// <summary>
        /// Does the same as the Office handler but renders a BMP image; the same border is removed
        /// and then restored.
        /// </summary>
        private void menuBitmap_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            
            try
            {   
                // get rid of the Chart border before copying
                c1Chart1.Style.Border.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.None;
                c1Chart1.SaveImage(System.Drawing.Imaging.ImageFormat.Bmp); 
                c1Chart1.Style.ResetBorder(); 
                c1Chart1.Style.Border.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.Raised;
                c1Chart1.Style.Border.Color = Color.FromKnownColor(KnownColor.ControlDark);
            
            	Cursor.Current = Cursors.Default;
            }
            catch(Exception err)
            {
				Cursor.Current = Cursors.Default;
				MessageBox.Show(err.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // end of menuBitmap_Click()

		#region Private Methods
		
        /// <summary>
        /// Names the bound columns, then sets captions, widths, formats and alignment, and finally
        /// applies the saved order and visibility.
        /// </summary>
        private void configureGrid()        
        {   
            // Configure Grid
            try
            {
                // grid columns
                gData.Cols[0].Name = "filename";
                // Names are set by position and must match the order in which the generated
                // table's columns were added in the Load handler.
                gData.Cols[1].Name = "segment";
                gData.Cols[2].Name = "host1";
                gData.Cols[3].Name = "ip1";
                gData.Cols[4].Name = "host2";
                gData.Cols[5].Name = "ip2";
                gData.Cols[6].Name = "timeline";
                gData.Cols[7].Name = "arrival";
                gData.Cols[8].Name = "size";
                gData.Cols[9].Name = "throughput";
                
                // grid headings
                gData.Cols["filename"].Caption = resx.GetString("RES_0143");
                gData.Cols["segment"].Caption = resx.GetString("RES_0233");
                gData.Cols["host1"].Caption = resx.GetString("RES_0213");
                gData.Cols["ip1"].Caption = resx.GetString("RES_0211");
                gData.Cols["host2"].Caption = resx.GetString("RES_0216");
                gData.Cols["ip2"].Caption = resx.GetString("RES_0214");
                gData.Cols["timeline"].Caption = resx.GetString("RES_0234");
                gData.Cols["arrival"].Caption = resx.GetString("RES_0127");
                gData.Cols["size"].Caption = resx.GetString("RES_0209");
                gData.Cols["throughput"].Caption = resx.GetString("RES_0155");

                // Widths
                gData.Cols["filename"].Width = 200;
                gData.Cols["segment"].Width = 200;
                gData.Cols["host1"].Width = 150;
                gData.Cols["ip1"].Width = 100;
                gData.Cols["host2"].Width = 150;
                gData.Cols["ip2"].Width = 100;
                gData.Cols["timeline"].Width = 80;
                // The timeline holds whole seconds from the first frame, so 75 is shown as "75
                // sec".
                gData.Cols["timeline"].Format = "#,##0 sec";
                gData.Cols["arrival"].Width = 180;
                gData.Cols["arrival"].Format = "dd-MMM-yyyy hh:mm:ss.fff tt";
                gData.Cols["size"].Width = 80;
                gData.Cols["throughput"].Width = 80;
                // Throughput is already in KB per second, so 3.0 is shown as "3.0 KB/s".
                gData.Cols["throughput"].Format = "#,##0.0 KB/s";

                // text alignments
                gData.Cols["segment"].TextAlign = TextAlignEnum.LeftCenter;
                gData.Cols["host1"].TextAlign = TextAlignEnum.LeftCenter;
                gData.Cols["ip1"].TextAlign = TextAlignEnum.LeftCenter;
                gData.Cols["host2"].TextAlign = TextAlignEnum.LeftCenter;
                gData.Cols["ip2"].TextAlign = TextAlignEnum.LeftCenter;

                gData.Cols["timeline"].TextAlign = TextAlignEnum.RightCenter;
                gData.Cols["arrival"].TextAlign = TextAlignEnum.RightCenter;
                gData.Cols["size"].TextAlign = TextAlignEnum.RightCenter;
                gData.Cols["throughput"].TextAlign = TextAlignEnum.RightCenter;

                // Visibility
                cSettings settings = new cSettings();
                // Each saved row holds a column name in field 0, a target position in field 1 and
                // a visibility flag in field 2.
                using(DataSet ds = settings.loadColumns("rptappthru"))
                {  
                 	using(DataTableReader reader = ds.CreateDataReader(ds.Tables["rptappthru"]))
                	{
	                    if (reader.HasRows)
		                {
		                    while (reader.Read())
		                    {
		                         // The column is moved first and then shown or hidden; a saved
		                         // name that is not a grid column makes the lookup fail, and the
		                         // catch stops the remaining rows.
		                         gData.Cols[reader.GetValue(0).ToString()].Move(Convert.ToInt16(reader.GetValue(1)));
		                         gData.Cols[reader.GetValue(0).ToString()].Visible = Convert.ToBoolean(reader.GetValue(2));
		                     }
		                }
		                reader.Close();
		            }
	            }
	        settings = null;  
            }
           	catch (Exception err)
            {   
                MessageBox.Show(err.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // end of configureGrid()
        
        /// <summary>
        /// Sets the chart's look and behaviour after its series are loaded: a zero-margin XY plot
        /// with a bold header, axis titles, a top legend and drag-to-zoom.
        /// </summary>
        private void configureChart()
        {   
            // Configure Chart
            try
            {   
                // ChartArea
                c1Chart1.ChartArea.Margins.Left = 0;
                // Gridlines start hidden to match the unchecked gridline buttons, which switch
                // them on later.
                c1Chart1.ChartArea.Margins.Right = 0;
                c1Chart1.ChartArea.Margins.Top = 0;
                c1Chart1.ChartArea.Margins.Bottom = 0;

                c1Chart1.ChartArea.AxisX.GridMajor.Visible = false;
                c1Chart1.ChartArea.AxisY.GridMajor.Visible = false;
                
                // XYPlot draws each series against the numeric seconds held in the X arrays.
                c1Chart1.ChartGroups[0].ChartType = Chart2DTypeEnum.XYPlot;
                
                // Chart Header
                c1Chart1.BackColor = System.Drawing.Color.White;
                // The header font keeps its family and is one point larger and bold.
                Font font = new Font(c1Chart1.Header.Style.Font.FontFamily.Name, c1Chart1.Header.Style.Font.SizeInPoints + 1, FontStyle.Bold);
                c1Chart1.Header.Style.Font = font;
                c1Chart1.Header.Text = resx.GetString("RES_0037");                        
                c1Chart1.Header.ResetSizeDefault();
                c1Chart1.Header.Visible = true;

                // Axis Labels
                c1Chart1.ChartArea.AxisX.Text = resx.GetString("RES_0230");
                c1Chart1.ChartArea.AxisX.Thickness = 1;
                c1Chart1.ChartArea.AxisY.Text = resx.GetString("RES_0231");
                c1Chart1.ChartArea.AxisY.Thickness = 1;
                
                // 3D Configurations
                c1Chart1.ChartArea.PlotArea.View3D.Rotation = 45;
                // These angles and depth are the values that ResetAxesAndView3D puts back after a
                // double-click.
                c1Chart1.ChartArea.PlotArea.View3D.Elevation = 45;
                c1Chart1.ChartArea.PlotArea.View3D.Depth = 10;
                c1Chart1.ChartGroups[0].Use3D = false;
                
                // PlotArea Configurations
                c1Chart1.ChartArea.PlotArea.BackColor = System.Drawing.Color.White;
                c1Chart1.ChartArea.PlotArea.Boxed = true;

                // Chart Margin
                c1Chart1.Style.Border.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.Raised;
                c1Chart1.Style.Border.Color = Color.FromKnownColor(KnownColor.ControlDark);

                // Legend Configuration
                c1Chart1.Legend.Orientation = LegendOrientationEnum.North;
                c1Chart1.Legend.Compass = CompassEnum.Center;
                c1Chart1.Legend.Visible = true;
                
                // interactions
                ActionCollection actions = c1Chart1.Interaction.Actions;
                // Rotate, scale and translate get no mouse button; only a plain left-button drag,
                // with no modifier key, zooms.
                actions["Rotate"].MouseButton = MouseButtons.None;
                actions["Scale"].MouseButton = MouseButtons.None;
                actions["Translate"].MouseButton = MouseButtons.None;
                actions["Zoom"].Modifier = Keys.None;
                actions["Zoom"].MouseButton = MouseButtons.Left;
                c1Chart1.Interaction.Enabled = true;        
            }
            catch(Exception err)
            {   
				MessageBox.Show(err.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // end of configureChart()
          
        /// <summary>
        /// Puts the axes back to automatic ranges and the 3D view back to its starting angles, with
        /// repainting held off until every change is made.
        /// </summary>
        private void ResetAxesAndView3D() 
        {
            c1Chart1.Repaint = false;
            
            // autoset axes to fit all data
            AxesCollection axes = c1Chart1.ChartArea.Axes;
            // AutoMin and AutoMax make both axes fit every point again after a zoom has narrowed
            // them.
            Axis axis = axes["X"];
            axis.AutoMax = true;	// make sure we see all points
            axis.AutoMin = true;
            axis = axes["Y"];
            axis.AutoMax = true;
            axis.AutoMin = true;

            // reset viewing angle for 3D charts
            View3D view3D = c1Chart1.ChartArea.PlotArea.View3D;
            // Same depth, rotation and elevation as configureChart sets, so a double-click returns
            // to the starting view.
            view3D.Depth = 10;
            view3D.Rotation = 45;
            view3D.Elevation = 45;
            
            c1Chart1.Repaint = true;
        } // end of ResetAxesAndView3D()
                
        /// <summary>
        /// Hides crowded X-axis value labels by making them transparent, and keeps a label only
        /// when it is far enough from the last kept one.
        /// </summary>
        private void resetLabels()
        {	
            ChartGroup cg = c1Chart1.ChartGroups[0];
            Axis axis = c1Chart1.ChartArea.AxisX;

            // show labels that are at least 110% of the height of the text
            // remove others
            int labelCount = axis.ValueLabels.Count;
            // The gap is 1.1 times the font height; for example, a 13-pixel font needs a gap of at
            // least 14.3 pixels.
            float minHeight = axis.Font.Height * 1.1f;
            int topScreenCoord = 0;
            for(int i = 0; i < labelCount; i++)
            {	
                ValueLabel label = axis.ValueLabels[i];

                // label are sorted by numeric value.
                // figure out if label should be visible
                bool visible = false;
                // Labels outside the current axis range, for example after a zoom, stay hidden.
                if (label.NumericValue >= axis.Min && label.NumericValue <= axis.Max)
                {	
                    int x = 0, y = 0;
                    if (cg.DataCoordToCoord(label.NumericValue, 0, ref x, ref y))
                    {	
                        // Compares screen x positions: with a 14.3-pixel gap, labels at x 100, 110
                        // and 120 give 100 kept, 110 hidden and 120 kept; the first label in range
                        // is always kept.
                        if (topScreenCoord == 0 || Math.Abs(topScreenCoord - x) >= minHeight)
                        {	
                            visible = true;
                            topScreenCoord = x;
                        }
                    }
                }
                // A hidden label is drawn in transparent colour rather than removed, so a later
                // call can show it again.
                label.Color = (visible) ? axis.ForeColor : Color.Transparent;
            }
        } // end of resetLabels()
        
        private void DrawLabels(System.Drawing.Graphics g)
        {	
            ChartGroup cg = c1Chart1.ChartGroups[0];
            Axis axis = c1Chart1.ChartArea.AxisX;

            // show labels that are at least 110% of the height of the text
            // remove others
            int labelCount = axis.ValueLabels.Count;
            float minHeight = axis.Font.Height * 1.1f;
            var topScreenCoord = 0;
            Rectangle axisRect = axis.GetAxisRect();
            for(int i = 0; i < labelCount; i++)
            {	
                ValueLabel label = axis.ValueLabels[i];

                // label are sorted by numeric value.
                if (label.NumericValue >= axis.Min && label.NumericValue <= axis.Max)
                {	
                    var y = Convert.ToInt32(Math.Round(axisRect.Bottom - axisRect.Height * (label.NumericValue - axis.Min) / (axis.Max - axis.Min)));
                    if (topScreenCoord == 0 || Math.Abs(topScreenCoord - y) >= minHeight)
                    {   
                        // draw label
                        var format = new StringFormat();
                      	format.Alignment = StringAlignment.Far;
				       	format.LineAlignment = StringAlignment.Center;
				       	g.DrawString(label.Text, axis.Font, Brushes.Black, new PointF(axisRect.Left, y), format);
                        topScreenCoord = y;
                    }
                }
            }
        } // end of DrawLabels()

		/// <summary>
		/// Clears the designer placeholder text from the image buttons and sets localized tooltips;
		/// only Export keeps a visible text label.
		/// </summary>
		private void configureToolbar()
		{
			// Chart
			tbVertical.Text = "";
			tbVertical.ToolTipText = resx.GetString("RES_0121");
			tbHorizontal.Text = "";
			tbHorizontal.ToolTipText = resx.GetString("RES_0122");
			tb3D.Text = "";
			tb3D.ToolTipText = resx.GetString("RES_0123");
			tbProperties.Text = "";
			tbProperties.ToolTipText = resx.GetString("RES_0147");
			tbExport.Text = resx.GetString("RES_0105");
			tbExport.ToolTipText = resx.GetString("RES_0107");
			tbClipboard.Text = "";
			tbClipboard.ToolTipText = resx.GetString("RES_0125");

			// Data
			tbPrint.Text = "";
			tbPrint.ToolTipText = resx.GetString("RES_0126");
			tbColumns.Text = "";
			tbColumns.ToolTipText = resx.GetString("RES_0108");                   
		}
		#endregion	

        /// <summary>
        /// Each column menu handler passes the item's toggled Checked state to setColumn with the
        /// matching grid column name.
        /// </summary>
        private void menuSegment_Click(object sender, System.EventArgs e)
        {	
            setColumn("rptappthru", "segment", menuSegment.Checked);
        } // end of menuSegment_Click()

        private void menuSourceName_Click(object sender, System.EventArgs e)
        {	
            setColumn("rptappthru", "host1", menuSourceName.Checked);
        } // end of menuSourceName_Click()

        private void menuSourceIP_Click(object sender, System.EventArgs e)
        {	
            setColumn("rptappthru", "ip1", menuSourceIP.Checked);
        } // end of menuSourceIP_Click()

        private void menuDestinationName_Click(object sender, System.EventArgs e)
        {	
            setColumn("rptappthru", "host2", menuDestinationName.Checked);
        } // end of menuDestinationName_Click()

        private void menuDestinationIP_Click(object sender, System.EventArgs e)
        {	
            setColumn("rptappthru", "ip2", menuDestinationIP.Checked);
        } // end of menuDestinationIP_Click()

        private void menuTimeline_Click(object sender, System.EventArgs e)
        {	
            setColumn("rptappthru", "timeline", menuTimeline.Checked);
        } // end of menuTimeline_Click()

        private void menuStartTime_Click(object sender, System.EventArgs e)
        {	
            setColumn("rptappthru", "arrival", menuStartTime.Checked);
        } // end of menuStartTime_Click()
        
        private void menuSize_Click(object sender, System.EventArgs e)
        {	
            setColumn("rptappthru", "size", menuSize.Checked);
        } // end of menuSize_Click()
        
        private void menuThroughput_Click(object sender, System.EventArgs e)
        {	
            setColumn("rptappthru", "throughput", menuThroughput.Checked);
        } // end of menuThroughput_Click()
        
        /// <summary>
        /// Sets localized menu text and each item's check mark from the same saved column settings
        /// that configureGrid applies to the grid.
        /// </summary>
        private void configureMenu()
        {   
            // Loads display preferences to menu
            try
            {   
            	// The menu captions use the same resource keys as the grid column headings, so
            	// each menu item reads like its column.
            	menuSegment.Text = resx.GetString("RES_0233");
				menuSourceName.Text = resx.GetString("RES_0213");
				menuSourceIP.Text = resx.GetString("RES_0211");
				menuDestinationName.Text = resx.GetString("RES_0216");
				menuDestinationIP.Text = resx.GetString("RES_0214");
				menuTimeline.Text = resx.GetString("RES_0234");
				menuStartTime.Text = resx.GetString("RES_0127");
				menuSize.Text = resx.GetString("RES_0209");
				menuThroughput.Text = resx.GetString("RES_0155");
            	
                cSettings settings = new cSettings();
                using(DataSet ds = settings.loadColumns("rptappthru"))
                {  
                	using(DataTableReader reader = ds.CreateDataReader(ds.Tables["rptappthru"]))
                	{
		                if (reader.HasRows)
		                {
		                    while (reader.Read())
		                    {
		                        string strName = reader.GetValue(0).ToString();
		                        // Only the nine columns listed here have menu items; the filename
		                        // column has none and is skipped.
		                        switch(strName)
		                        {
		                            case "segment":
		                                // Setting Checked in code does not raise Click, so loading
		                                // the menu does not save settings again.
		                                menuSegment.Checked = Convert.ToBoolean(reader.GetValue(2));
		                                break;
		                                
		                            case "host1":
		                                menuSourceName.Checked = Convert.ToBoolean(reader.GetValue(2));
		                                break;

		                            case "ip1":
		                                menuSourceIP.Checked = Convert.ToBoolean(reader.GetValue(2));
		                                break;

		                            case "host2":
		                                menuDestinationName.Checked = Convert.ToBoolean(reader.GetValue(2));
		                                break;

		                            case "ip2":
		                                menuDestinationIP.Checked = Convert.ToBoolean(reader.GetValue(2));
		                                break;
		                            
		                            case "timeline":
		                                menuTimeline.Checked = Convert.ToBoolean(reader.GetValue(2));
		                                break;

		                            case "arrival":
		                                menuStartTime.Checked = Convert.ToBoolean(reader.GetValue(2));
		                                break;

		                            case "size":
		                                menuSize.Checked = Convert.ToBoolean(reader.GetValue(2));
		                                break;

		                            case "throughput":
		                                menuThroughput.Checked = Convert.ToBoolean(reader.GetValue(2));
		                                break;
		                        }
		                    }
	                    }
	                	reader.Close();
	                }
	            }
	        settings = null;
         	}
            catch (Exception err)
            {   
                MessageBox.Show(err.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // end of configureMenu()   
        
        /// <summary>
        /// Saves the visibility setting under the module key first, and only then shows or hides
        /// the grid column; if the save throws, the grid is left unchanged.
        /// </summary>
        private void setColumn(string module, string column, bool visible)
        {   
            // Saves the column setting and applies it to the grid.
            try
            {
                cSettings settings = new cSettings();
                settings.saveColumn(module, column, visible);
                gData.Cols[column].Visible = visible;
                settings = null;
            }
           	catch (Exception err)
            {   
                MessageBox.Show(err.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // closes setColumn()

        private void gData_DoubleClick(object sender, System.EventArgs e)
        {

        }
	}
}
